using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows an interstitial ad after a run, unless the player bought the no-ads product.
/// </summary>
public class InterstitialAds : MonoBehaviour
{
    public string gameId = "game";
    public string placementId = "video";
    public bool testMode = false;

    void Start()
    {
        Advertisement.Initialize(gameId, testMode);
    }

    public void ShowIntersitital()
    {
        if (IAPController.m_StoreController != null && IAPController.m_StoreController.products.WithID(IAPController.PRODUCT_NO_ADS).hasReceipt)
        {
            return;
        }
        Advertisement.Show(placementId);
    }
}
