using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Sets up the in-app store once, so that the Lobby can ask whether the no-ads product was bought
/// (IAPController.m_StoreController) and the Game can leave the ad out.
/// </summary>
public class IAPController : MonoBehaviour, IStoreListener
{
    public static IStoreController m_StoreController;
    public static string PRODUCT_NO_ADS = "no_ads";

    void Awake()
    {
        if (m_StoreController == null)
        {
            ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
            builder.AddProduct(PRODUCT_NO_ADS, ProductType.NonConsumable);
            UnityPurchasing.Initialize(this, builder);
        }
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        m_StoreController = controller;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("IAP initialization failed: " + error);
    }
}
