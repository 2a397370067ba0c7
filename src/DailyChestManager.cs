/*
 * Runs the lobby's daily chest and offer screen, keeping its state in static DataBase fields.
 * Start labels the products, picks or restores one highlighted offer, and sets the vendor,
 * empty-chest and chest animators from the collected flag (dco) and the stored roll (questInt[0]).
 * GeneradorCofre rolls a chest tier once while the chest is uncollected. ButtonChest shows that
 * tier's reward popup. AcceptReward credits currency by tier and variant (questInt[99]), marks the
 * chest collected, clears the roll and posts the new state through APIManager.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reads chest tiers from questInt[0] in three bands: 1–70, 71–90 and 91–100. A value of 0 matches
/// no band, so every tier-dependent step does nothing for it.
/// </summary>
public class DailyChestManager : MonoBehaviour
{
    public Animator animChest, animVendor;
    /// <summary>
    /// Each entry gets the animatorShop controller at the same index, so animatorShop must be at
    /// least as long as this array.
    /// </summary>
    public Animator[] animOffer;
    public RuntimeAnimatorController[] animatorChest;
    /// <summary>
    /// Indexed by dof - 1 and applied to the animOffer entry with the same index, replacing its
    /// shop controller.
    /// </summary>
    public RuntimeAnimatorController[] animatorOffer;
    public RuntimeAnimatorController[] animatorShop;
    /// <summary>
    /// Index 1 is used while the chest is uncollected (dco false), and index 0 once it has been
    /// collected.
    /// </summary>
    public RuntimeAnimatorController[] animatorVendor;
    /// <summary>
    /// Three entries, one per tier band in order. Each is shown after that tier's reward is
    /// accepted.
    /// </summary>
    public GameObject[] emptyChest;

    public GameObject objectMenuInventarioBehaviour;
    private MenuInventario scriptMenuInventarioBehaviour;

    public GameObject objectAPIBehaviour;
    private APIManager scriptAPIBehaviour;

    public Text[] textProductos, textExtra;
    public GameObject objRewardChest;
    /// <summary>
    /// Three popup images, one per tier band. ButtonChest activates exactly one of them when the
    /// roll is in range.
    /// </summary>
    public GameObject[] imgRewardChest;
    public Image rewardEpic, rewardLegendary;
    /// <summary>
    /// Indexed by questInt[99] - 1, so it needs at least four sprites for variants 1 to 4.
    /// </summary>
    public Sprite[] rewards;

    /// <summary>
    /// Needs both referenced objects to carry MenuInventario and APIManager. The later reward and
    /// generation calls use those components without a null check.
    /// </summary>
    void Start()
    {
        scriptMenuInventarioBehaviour = objectMenuInventarioBehaviour.gameObject.GetComponent<MenuInventario>();
        scriptAPIBehaviour = objectAPIBehaviour.gameObject.GetComponent<APIManager>();
        // Gives every offer slot its plain shop animation first, so the highlighted offer chosen
        // below is the only one that differs.
        for (int i = 0; i < animOffer.Length; i++)
        {
            animOffer[i].runtimeAnimatorController = animatorShop[i];
        }

        switch (Application.systemLanguage)
        {
            case SystemLanguage.English:
                textProductos[0].text = "25 Gems";
                textProductos[1].text = "70 Gems";
                textProductos[2].text = "165 Gems";
                textProductos[3].text = "420 Gems";
                textProductos[4].text = "1180 Gems";
                textProductos[5].text = "2500 Gems";
                textProductos[6].text = "50000 Gold";
                break;
            case SystemLanguage.Spanish:
                textProductos[0].text = "25 Gemas";
                textProductos[1].text = "70 Gemas";
                textProductos[2].text = "165 Gemas";
                textProductos[3].text = "420 Gemas";
                textProductos[4].text = "1180 Gemas";
                textProductos[5].text = "2500 Gemas";
                textProductos[6].text = "50000 Oro";
                break;
            default:
                textProductos[0].text = "25 Gems";
                textProductos[1].text = "70 Gems";
                textProductos[2].text = "165 Gems";
                textProductos[3].text = "420 Gems";
                textProductos[4].text = "1180 Gems";
                textProductos[5].text = "2500 Gems";
                textProductos[6].text = "50000 Gold";
                // Ingles
                break;
        }

        // Random.Range with int bounds excludes the upper bound, so dof becomes 1 to 7. A nonzero
        // value is reused, which keeps the same highlighted offer across repeated Start calls.
        if (DataBase.dof == 0)
        {
            DataBase.dof = Random.Range(1, 8);
        }

        if (DataBase.dof != 0)
        {
            // Maps dof 1–7 to slots 0–6. For example, dof 3 gives slot 2 the offer controller and
            // the "+35 Extra" label.
            animOffer[DataBase.dof - 1].runtimeAnimatorController = animatorOffer[DataBase.dof - 1];

            // All three language branches write the same strings. Only the textExtra entry at dof
            // - 1 is written; the others keep whatever text they already hold.
            switch (Application.systemLanguage)
            {
                case SystemLanguage.English:
                    switch (DataBase.dof)
                    {
                        case 1:
                            textExtra[0].text = "+5 Extra";
                            break;
                        case 2:
                            textExtra[1].text = "+15 Extra";
                            break;
                        case 3:
                            textExtra[2].text = "+35 Extra";
                            break;
                        case 4:
                            textExtra[3].text = "+85 Extra";
                            break;
                        case 5:
                            textExtra[4].text = "+235 Extra";
                            break;
                        case 6:
                            textExtra[5].text = "+500 Extra";
                            break;
                        case 7:
                            textExtra[6].text = "+10000 Extra";
                            break;
                    }
                    break;
                case SystemLanguage.Spanish:
                    switch (DataBase.dof)
                    {
                        case 1:
                            textExtra[0].text = "+5 Extra";
                            break;
                        case 2:
                            textExtra[1].text = "+15 Extra";
                            break;
                        case 3:
                            textExtra[2].text = "+35 Extra";
                            break;
                        case 4:
                            textExtra[3].text = "+85 Extra";
                            break;
                        case 5:
                            textExtra[4].text = "+235 Extra";
                            break;
                        case 6:
                            textExtra[5].text = "+500 Extra";
                            break;
                        case 7:
                            textExtra[6].text = "+10000 Extra";
                            break;
                    }
                    break;
                default:
                    switch (DataBase.dof)
                    {
                        case 1:
                            textExtra[0].text = "+5 Extra";
                            break;
                        case 2:
                            textExtra[1].text = "+15 Extra";
                            break;
                        case 3:
                            textExtra[2].text = "+35 Extra";
                            break;
                        case 4:
                            textExtra[3].text = "+85 Extra";
                            break;
                        case 5:
                            textExtra[4].text = "+235 Extra";
                            break;
                        case 6:
                            textExtra[5].text = "+500 Extra";
                            break;
                        case 7:
                            textExtra[6].text = "+10000 Extra";
                            break;
                    }
                    // Ingles
                    break;
            }
        }


        // When the chest is uncollected, the vendor gets its uncollected animation and all
        // empty-chest markers are hidden. When it is collected, clearing the roll and variant
        // makes the three band checks below match nothing, so animChest keeps its current
        // controller.
        if (DataBase.dco == false)
        {
            animVendor.runtimeAnimatorController = animatorVendor[1];
            emptyChest[0].SetActive(false);
            emptyChest[1].SetActive(false);
            emptyChest[2].SetActive(false);
        }
        else
        {
            animVendor.runtimeAnimatorController = animatorVendor[0];
            emptyChest[0].SetActive(true);
            DataBase.questInt[0] = 0;
            DataBase.questInt[99] = 0;
        }

        // The stored roll is reapplied here, so a chest rolled earlier by GeneradorCofre shows its
        // tier again when the screen reloads.
        if (DataBase.questInt[0] >= 1 && DataBase.questInt[0] <= 70)
        {
            animChest.runtimeAnimatorController = animatorChest[0];
        }
        if (DataBase.questInt[0] >= 71 && DataBase.questInt[0] <= 90)
        {
            animChest.runtimeAnimatorController = animatorChest[1];
        }
        if (DataBase.questInt[0] >= 91 && DataBase.questInt[0] <= 100)
        {
            animChest.runtimeAnimatorController = animatorChest[2];
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Does nothing once the chest is collected. If the roll is still 0, the popup opens but no
    /// tier image is switched.
    /// </summary>
    public void ButtonChest()
    {
        if (DataBase.dco == false)
        {
            objRewardChest.SetActive(true);

            if (DataBase.questInt[0] >= 1 && DataBase.questInt[0] <= 70)
            {
                imgRewardChest[0].SetActive(true);
                imgRewardChest[1].SetActive(false);
                imgRewardChest[2].SetActive(false);
            }
            if (DataBase.questInt[0] >= 71 && DataBase.questInt[0] <= 90)
            {
                imgRewardChest[0].SetActive(false);
                imgRewardChest[1].SetActive(true);
                imgRewardChest[2].SetActive(false);

                // Variants outside 1–4 leave the epic image's current sprite unchanged.
                switch (DataBase.questInt[99])
                {
                    case 1:
                        rewardEpic.sprite = rewards[0];
                        break;
                    case 2:
                        rewardEpic.sprite = rewards[1];
                        break;
                    case 3:
                        rewardEpic.sprite = rewards[2];
                        break;
                    case 4:
                        rewardEpic.sprite = rewards[3];
                        break;
                }
            }
            if (DataBase.questInt[0] >= 91 && DataBase.questInt[0] <= 100)
            {
                imgRewardChest[0].SetActive(false);
                imgRewardChest[1].SetActive(false);
                imgRewardChest[2].SetActive(true);

                // Uses the same variant-to-sprite mapping as the epic branch, but on the legendary
                // image.
                switch (DataBase.questInt[99])
                {
                    case 1:
                        rewardLegendary.sprite = rewards[0];
                        break;
                    case 2:
                        rewardLegendary.sprite = rewards[1];
                        break;
                    case 3:
                        rewardLegendary.sprite = rewards[2];
                        break;
                    case 4:
                        rewardLegendary.sprite = rewards[3];
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Does not check dco itself. Rewards come from the current roll, so the roll must be set
    /// before this runs; a roll of 0 credits nothing but still marks the chest collected.
    /// </summary>
    public void AcceptReward()
    {
        objRewardChest.SetActive(false);

        if (DataBase.questInt[0] >= 1 && DataBase.questInt[0] <= 70)
        {
            DataBase.currency[0] += 250; // gold
            DataBase.currency[1] += 2; // gems
        }
        // Worked example: a roll of 85 with variant 2 gives +500 gold, +3 gems, +1 to each of
        // currency[27] through currency[31], and shows emptyChest[1].
        if (DataBase.questInt[0] >= 71 && DataBase.questInt[0] <= 90)
        {
            DataBase.currency[0] += 500; // gold
            DataBase.currency[1] += 3; // gems

            // Each variant 1–4 maps to its own block of five consecutive currency indices,
            // starting at 22, 27, 32 and 37.
            switch (DataBase.questInt[99])
            {
                case 1:
                    DataBase.currency[22]++;
                    DataBase.currency[23]++;
                    DataBase.currency[24]++;
                    DataBase.currency[25]++;
                    DataBase.currency[26]++;
                    break;
                case 2:
                    DataBase.currency[27]++;
                    DataBase.currency[28]++;
                    DataBase.currency[29]++;
                    DataBase.currency[30]++;
                    DataBase.currency[31]++;
                    break;
                case 3:
                    DataBase.currency[32]++;
                    DataBase.currency[33]++;
                    DataBase.currency[34]++;
                    DataBase.currency[35]++;
                    DataBase.currency[36]++;
                    break;
                case 4:
                    DataBase.currency[37]++;
                    DataBase.currency[38]++;
                    DataBase.currency[39]++;
                    DataBase.currency[40]++;
                    DataBase.currency[41]++;
                    break;
            }
        }
        if (DataBase.questInt[0] >= 91 && DataBase.questInt[0] <= 100)
        {
            DataBase.currency[0] += 1000; // gold
            DataBase.currency[1] += 5; // gems

            // Uses the same variant blocks as the 71–90 band, but adds 2 to each entry instead of
            // 1.
            switch (DataBase.questInt[99])
            {
                case 1:
                    DataBase.currency[22] += 2;
                    DataBase.currency[23] += 2;
                    DataBase.currency[24] += 2;
                    DataBase.currency[25] += 2;
                    DataBase.currency[26] += 2;
                    break;
                case 2:
                    DataBase.currency[27] += 2;
                    DataBase.currency[28] += 2;
                    DataBase.currency[29] += 2;
                    DataBase.currency[30] += 2;
                    DataBase.currency[31] += 2;
                    break;
                case 3:
                    DataBase.currency[32] += 2;
                    DataBase.currency[33] += 2;
                    DataBase.currency[34] += 2;
                    DataBase.currency[35] += 2;
                    DataBase.currency[36] += 2;
                    break;
                case 4:
                    DataBase.currency[37] += 2;
                    DataBase.currency[38] += 2;
                    DataBase.currency[39] += 2;
                    DataBase.currency[40] += 2;
                    DataBase.currency[41] += 2;
                    break;
            }

            // These three entries are incremented only for the 91–100 band, on top of the variant
            // block.
            DataBase.currency[58]++;
            DataBase.currency[59]++;
            DataBase.currency[60]++;
        }

        // This must run before the roll is cleared below, because the tier is read from
        // questInt[0].
        if (DataBase.questInt[0] >= 1 && DataBase.questInt[0] <= 70)
        {
            emptyChest[0].SetActive(true);
        }
        if (DataBase.questInt[0] >= 71 && DataBase.questInt[0] <= 90)
        {
            emptyChest[1].SetActive(true);
        }
        if (DataBase.questInt[0] >= 91 && DataBase.questInt[0] <= 100)
        {
            emptyChest[2].SetActive(true);
        }

        // Collected state is set last, after every tier-dependent step has read the roll. From
        // here on, ButtonChest and GeneradorCofre do nothing until dco is false again.
        DataBase.dco = true;
        DataBase.questInt[0] = 0;
        DataBase.questInt[99] = 0;
        // Refreshes the lobby currency text so the amounts just credited appear.
        scriptMenuInventarioBehaviour.ActuTextCurrencyLobby();
        animVendor.runtimeAnimatorController = animatorVendor[0];
        // Sends the updated currency and cleared chest state to the server.
        scriptAPIBehaviour.ForcePostOnLobby();
    }

    /// <summary>
    /// Rolls only when the chest is uncollected and no roll is stored. Calling it again keeps the
    /// existing roll, so each chest is rolled at most once until it is accepted.
    /// </summary>
    public void GeneradorCofre()
    {
        if (DataBase.dco == false)
        {
            if (DataBase.questInt[0] == 0)
            {
                // The roll is 1 to 100, giving a 70, 20 and 10 percent chance for the three bands.
                DataBase.questInt[0] = Random.Range(1, 101);
                if (DataBase.questInt[0] >= 71 && DataBase.questInt[0] <= 90)
                {
                    // The variant is 1 to 4. For the 1–70 band it is left as it was, which is 0
                    // after the resets in Start or AcceptReward.
                    DataBase.questInt[99] = Random.Range(1, 5);
                }
                if (DataBase.questInt[0] >= 91 && DataBase.questInt[0] <= 100)
                {
                    DataBase.questInt[99] = Random.Range(1, 5);
                }

                // The new roll is posted before the chest animation is set, so it is sent even if
                // the animator step below fails.
                scriptAPIBehaviour.ForcePostOnLobby();

                // Uses the same band-to-controller mapping as Start, so the chest looks the same
                // now and after a reload.
                if (DataBase.questInt[0] >= 1 && DataBase.questInt[0] <= 70)
                {
                    animChest.runtimeAnimatorController = animatorChest[0];
                }
                if (DataBase.questInt[0] >= 71 && DataBase.questInt[0] <= 90)
                {
                    animChest.runtimeAnimatorController = animatorChest[1];
                }
                if (DataBase.questInt[0] >= 91 && DataBase.questInt[0] <= 100)
                {
                    animChest.runtimeAnimatorController = animatorChest[2];
                }
            }
        }
    }
}
