/*
 * Runs the ally summoning screen. A pull spends 5 of DataBase.currency[1] and rolls a float from 0
 * to 100 against the odds table of the selected banner to pick an ally id. The id is shown in one
 * of five reveal slots with its animator, star sprite and tier aura. A new id goes into the first
 * empty entry of DataBase.allySlotId, while an id already held is turned into 5 orbs by GetOrbs.
 * numTemp, set by the last pull, tells the ActiveAllies coroutine how many slots to reveal once
 * ButtonAnimInvocation has started the shine effect. SelectBanner cycles bannerActive among the
 * banners it can reach, and OpenInfoBanners lights up the owned allies of that banner's pool.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds scene references wired in the inspector. Start resolves the script components that the
/// pull methods call, so every GameObject used there must be assigned before the first frame.
/// </summary>
public class InvocationManager : MonoBehaviour
{
    /// <summary>
    /// Animator controllers indexed directly by ally id, not by slot, so the array must be longer
    /// than the largest id any banner can roll (78 for bannerActive 10).
    /// </summary>
    public RuntimeAnimatorController[] animAllies;
    /// <summary>
    /// One animator per reveal slot 0 to 4; a pull into slot num swaps in the controller for the
    /// rolled id.
    /// </summary>
    public Animator[] animAllyInvoke;
    public GameObject menuAllyScript;
    /// <summary>
    /// Resolved in Start from menuAllyScript; refreshed at the end of every pull so the ally menu
    /// shows the new roster.
    /// </summary>
    MenuAlliesManager menuAlli;
    public GameObject menuKepperScript;
    MenuKepperManager menuKepper;

    //INT
    int idInvocation;

    //FLOAT
    float typeOfInvocation;

    //BOOL
    bool acquiredAlly;

    /// <summary>
    /// Root of the reveal screen; pulls activate it and ButtonCloseImgInvocation hides it.
    /// </summary>
    public GameObject m_InvokeScene;

    /// <summary>
    /// The five reveal slots, toggled by ButtonAnimInvocation, ActiveAllies and
    /// ButtonCloseImgInvocation.
    /// </summary>
    public GameObject[] alliesObj;
    public GameObject menuInventarioScript;
    MenuInventario menuInventario;
    /// <summary>
    /// Two shine effects shown while the reveal plays and hidden when ActiveAllies finishes
    /// waiting.
    /// </summary>
    public GameObject[] shineAnim;
    /// <summary>
    /// Index 0 is shown before a reveal and hidden when it starts; index 1 is shown once the allies
    /// appear and hidden on close.
    /// </summary>
    public GameObject[] buttonsObj;
    /// <summary>
    /// Last slot number passed to ButtonInvocation, or -1 after a tutorial pull. ActiveAllies reads
    /// it: 0 reveals one slot, -1 reveals three, any other value reveals five.
    /// </summary>
    int numTemp = 0;

    /// <summary>
    /// Aura object per slot; shown only for tiers 3 to 5.
    /// </summary>
    public GameObject[] auras;
    public Image[] starImages;
    /// <summary>
    /// Indexed by the ally's Tier value as it stands, so it needs entries up to index 5.
    /// </summary>
    public Sprite[] starSprites;
    public Image[] orbImages;
    /// <summary>
    /// Five sprites per class, laid out so that GetOrbs adds an offset of 0, 5, 10 or 15 to the
    /// tier for STR, DEX, RNG or WIS.
    /// </summary>
    public Sprite[] orbSprites;
    public Text[] orbTexts;
    public Text[] newTexts;
    /// <summary>
    /// Put into a slot's orb image before each pull, so only duplicate pulls end up showing an orb.
    /// </summary>
    public Sprite transparente;
    /// <summary>
    /// Aura controllers for tiers 3, 4 and 5 at indices 0, 1 and 2.
    /// </summary>
    public RuntimeAnimatorController[] animAura;
    public Animator[] animatorAura;
    /// <summary>
    /// Banner art; bannerSprites is indexed by bannerActive, so it needs 11 entries for values 0 to
    /// 10.
    /// </summary>
    public Image bannerImg;
    public Sprite[] bannerSprites;
    /// <summary>
    /// Selects which odds table ButtonInvocation uses and which info panel opens. Start overwrites
    /// the inspector value with 10.
    /// </summary>
    public int bannerActive = 0;

    /// <summary>
    /// Taken from this GameObject in Start; played by ButtonAnimInvocation unless DataBase.muteSFX
    /// is set.
    /// </summary>
    AudioSource sfxInvocation;

    public GameObject questBehaviourScript;
    QuestBehaviour questBehaviour;
    public GameObject APIBehaviourScript;
    APIManager APIBehaviour;


    /// <summary>
    /// Lock overlay shown by SelectBanner only over bannerActive 1, until
    /// DataBase.questCompleted[17] equals 3.
    /// </summary>
    public GameObject imgLocked;
    /// <summary>
    /// Parent panel for the per-banner info views; opened by OpenInfoBanners and closed by
    /// CloseInfoBanners.
    /// </summary>
    public GameObject m_InfoBanners;
    /// <summary>
    /// infoBanner1 to infoBanner11 belong to bannerActive 0 to 10 in order. OpenInfoBanners hides
    /// all of them and then shows the one that matches.
    /// </summary>
    public GameObject infoBanner1;
    public GameObject infoBanner2;
    public GameObject infoBanner3;
    public GameObject infoBanner4;
    public GameObject infoBanner5;
    public GameObject infoBanner6;
    public GameObject infoBanner7;
    public GameObject infoBanner8;
    public GameObject infoBanner9;
    public GameObject infoBanner10;
    public GameObject infoBanner11;
    /// <summary>
    /// Each imgBanner array is indexed by ally id, not by position. OpenInfoBanners writes
    /// imgBannerN[id] for each owned id in that banner's pool, so each array needs at least the
    /// largest such id plus one entries.
    /// </summary>
    public Image[] imgBanner1;
    public Image[] imgBanner2;
    public Image[] imgBanner3;
    public Image[] imgBanner4;
    public Image[] imgBanner5;
    public Image[] imgBanner6;
    public Image[] imgBanner7;
    public Image[] imgBanner8;
    public Image[] imgBanner9;
    public Image[] imgBanner10;
    public Image[] imgBanner11;
    public GameObject textPreciox25;
    public GameObject textPreciox20;
    public GameObject imgOferta;

    // Use this for initialization
    void Start()
    {
        // Opens on bannerActive 10 whatever the inspector holds. From here SelectBanner can only
        // reach 1, 2, 4 and 10.
        bannerActive = 10;
        bannerImg.sprite = bannerSprites[bannerActive];

        // Caches the script components. The pull methods end by calling menuAlli, menuKepper and
        // menuInventario, so these lookups must succeed before any pull.
        menuInventario = menuInventarioScript.gameObject.GetComponent<MenuInventario>();
        menuAlli = menuAllyScript.gameObject.GetComponent<MenuAlliesManager>();
        menuKepper = menuKepperScript.gameObject.GetComponent<MenuKepperManager>();
        questBehaviour = questBehaviourScript.gameObject.GetComponent<QuestBehaviour>();
        APIBehaviour = APIBehaviourScript.gameObject.GetComponent<APIManager>();

        // The summon sound comes from an AudioSource on this same GameObject.
        sfxInvocation = GetComponent<AudioSource>();
    }
    void Update()
    {
    }

    /// <summary>
    /// Performs one paid pull into reveal slot num (0 to 4). If DataBase.currency[1] holds less
    /// than 5 it does nothing. Otherwise it spends 5, rolls, resolves an ally id from the active
    /// banner's table, and sets up the slot's animator, aura, star and labels. It then either
    /// records the ally or converts it into orbs, and refreshes the three menus.
    /// </summary>
    public void ButtonInvocation(int num)
    {
        if (DataBase.currency[1] >= 5)
        {
            // Recorded for ActiveAllies; in a five-pull the last call leaves 4 here.
            numTemp = num;
            DataBase.currency[1] -= 5;
            // One roll chooses the tier band; a second Random.Range call then chooses within the
            // band. The integer overload excludes its max, so Range(13, 17) yields 13 to 16.
            typeOfInvocation = UnityEngine.Random.Range(0f, 100f);

            #region BANNER 1

            // bannerActive 0: rolls above 0 up to 8 (about 8%) give tier 3, above 8 up to 33 give
            // tier 2, and the rest give tier 1. A roll of exactly 0 fits no band here, so
            // idInvocation keeps its previous value.
            if (bannerActive == 0)
            {
                if (typeOfInvocation > 0 && typeOfInvocation <= 8)
                {
                    idInvocation = UnityEngine.Random.Range(13, 17); // TIER 3
                }
                if (typeOfInvocation > 8 && typeOfInvocation <= 33)
                {
                    // Tier 2 splits evenly between ids 9 to 12 and 38 to 41, so each of the eight
                    // ids gets 1/8 of the band.
                    switch (UnityEngine.Random.Range(0, 2))
                    {
                        case 0:
                            idInvocation = UnityEngine.Random.Range(9, 13); // TIER 2
                            break;
                        case 1:
                            idInvocation = UnityEngine.Random.Range(38, 42); // TIER 2
                            break;
                        default:
                            break;
                    }
                }
                if (typeOfInvocation > 33 && typeOfInvocation <= 100)
                {
                    // Picks one of four tier-1 groups evenly, then an id inside it, so ids in
                    // smaller groups come up more often. Each id in 1 to 8 gets 1/32 of the band,
                    // while each id in 25 to 28 gets 1/16.
                    switch (UnityEngine.Random.Range(0, 4))
                    {
                        case 0:
                            idInvocation = UnityEngine.Random.Range(1, 9); // TIER 1
                            break;
                        case 1:
                            idInvocation = UnityEngine.Random.Range(17, 25); // TIER 1
                            break;
                        case 2:
                            idInvocation = UnityEngine.Random.Range(25, 29); // TIER 1
                            break;
                        case 3:
                            idInvocation = UnityEngine.Random.Range(34, 38); // TIER 1
                            break;
                        default:
                            break;
                    }
                }
            }
            #endregion

            #region BANNER 2

            // bannerActive 1 tests >= 0 for its top band, so a roll of exactly 0 gives id 33.
            // Bands are about 1% id 33, 4% ids 29 to 32, 25% tier 2 and 70% tier 1.
            if (bannerActive == 1)
            {
                if (typeOfInvocation >= 0 && typeOfInvocation <= 1)
                {
                    idInvocation = 33; // TIER 5
                }
                // A roll of 3.5 is above 1 and at most 5, so it picks one of ids 29 to 32.
                if (typeOfInvocation > 1 && typeOfInvocation <= 5)
                {
                    idInvocation = UnityEngine.Random.Range(29, 33); // TIER 4
                }
                if (typeOfInvocation > 5 && typeOfInvocation <= 30)
                {
                    switch (UnityEngine.Random.Range(0, 2))
                    {
                        case 0:
                            idInvocation = UnityEngine.Random.Range(9, 13); // TIER 2
                            break;
                        case 1:
                            idInvocation = UnityEngine.Random.Range(38, 42); // TIER 2
                            break;
                        default:
                            break;
                    }
                }
                if (typeOfInvocation > 30 && typeOfInvocation <= 100)
                {
                    switch (UnityEngine.Random.Range(0, 4))
                    {
                        case 0:
                            idInvocation = UnityEngine.Random.Range(1, 9); // TIER 1
                            break;
                        case 1:
                            idInvocation = UnityEngine.Random.Range(17, 25); // TIER 1
                            break;
                        case 2:
                            idInvocation = UnityEngine.Random.Range(25, 29); // TIER 1
                            break;
                        case 3:
                            idInvocation = UnityEngine.Random.Range(34, 38); // TIER 1
                            break;
                        default:
                            break;
                    }
                }
            }
            #endregion

            #region BANNER 3

            // bannerActive 2 has no tier 4 or 5. About 8% give ids 50 to 53, 25% give ids 42 to 49
            // drawn as one range, and the rest come from the shared tier-1 groups.
            if (bannerActive == 2)
            {
                if (typeOfInvocation > 0 && typeOfInvocation <= 8)
                {
                    idInvocation = UnityEngine.Random.Range(50, 54); // TIER 3
                }
                if (typeOfInvocation > 8 && typeOfInvocation <= 33)
                {
                    idInvocation = UnityEngine.Random.Range(42, 50); // TIER 2
                }
                if (typeOfInvocation > 33 && typeOfInvocation <= 100)
                {
                    switch (UnityEngine.Random.Range(0, 4))
                    {
                        case 0:
                            idInvocation = UnityEngine.Random.Range(1, 9); // TIER 1
                            break;
                        case 1:
                            idInvocation = UnityEngine.Random.Range(17, 25); // TIER 1
                            break;
                        case 2:
                            idInvocation = UnityEngine.Random.Range(25, 29); // TIER 1
                            break;
                        case 3:
                            idInvocation = UnityEngine.Random.Range(34, 38); // TIER 1
                            break;
                        default:
                            break;
                    }
                }
            }
            #endregion

            #region BANNER 4

            // bannerActive 3: id 59 for rolls above 0 up to 4, ids 54 to 57 above 4 up to 12, tier
            // 2 from 38 to 41 or 46 to 49, and tier 1 from only two groups.
            if (bannerActive == 3)
            {
                if (typeOfInvocation > 0 && typeOfInvocation <= 4)
                {
                    idInvocation = 59; // TIER 5
                }
                if (typeOfInvocation > 4 && typeOfInvocation <= 12)
                {
                    idInvocation = UnityEngine.Random.Range(54, 58); // TIER 4
                }
                if (typeOfInvocation > 12 && typeOfInvocation <= 37)
                {
                    switch (UnityEngine.Random.Range(0, 2))
                    {
                        case 0:
                            idInvocation = UnityEngine.Random.Range(38, 42); // TIER 2
                            break;
                        case 1:
                            idInvocation = UnityEngine.Random.Range(46, 50); // TIER 2
                            break;
                        default:
                            break;
                    }
                }
                if (typeOfInvocation > 37 && typeOfInvocation <= 100)
                {
                    // With tier-1 groups of eight and four ids, each of 17 to 24 gets 1/16 of the
                    // band and each of 34 to 37 gets 1/8.
                    switch (UnityEngine.Random.Range(0, 2))
                    {
                        case 0:
                            idInvocation = UnityEngine.Random.Range(17, 25); // TIER 1
                            break;
                        case 1:
                            idInvocation = UnityEngine.Random.Range(34, 38); // TIER 1
                            break;
                        default:
                            break;
                    }
                }
            }
            #endregion

            #region BANNER 5

            // Same band widths as bannerActive 1, with id 64 on top and ids 60 to 63 as tier 4; a
            // roll of 0 gives id 64.
            if (bannerActive == 4)
            {
                if (typeOfInvocation >= 0 && typeOfInvocation <= 1)
                {
                    idInvocation = 64; // TIER 5
                }
                if (typeOfInvocation > 1 && typeOfInvocation <= 5)
                {
                    idInvocation = UnityEngine.Random.Range(60, 64); // TIER 4
                }
                if (typeOfInvocation > 5 && typeOfInvocation <= 30)
                {
                    switch (UnityEngine.Random.Range(0, 2))
                    {
                        case 0:
                            idInvocation = UnityEngine.Random.Range(9, 13); // TIER 2
                            break;
                        case 1:
                            idInvocation = UnityEngine.Random.Range(38, 42); // TIER 2
                            break;
                        default:
                            break;
                    }
                }
                if (typeOfInvocation > 30 && typeOfInvocation <= 100)
                {
                    switch (UnityEngine.Random.Range(0, 4))
                    {
                        case 0:
                            idInvocation = UnityEngine.Random.Range(1, 9); // TIER 1
                            break;
                        case 1:
                            idInvocation = UnityEngine.Random.Range(17, 25); // TIER 1
                            break;
                        case 2:
                            idInvocation = UnityEngine.Random.Range(25, 29); // TIER 1
                            break;
                        case 3:
                            idInvocation = UnityEngine.Random.Range(34, 38); // TIER 1
                            break;
                        default:
                            break;
                    }
                }
            }
            #endregion

            #region BANNER 6

            // Same layout as bannerActive 3, with id 69 and ids 65 to 68 as the top two tiers.
            if (bannerActive == 5)
            {
                if (typeOfInvocation > 0 && typeOfInvocation <= 4)
                {
                    idInvocation = 69; // TIER 5
                }
                if (typeOfInvocation > 4 && typeOfInvocation <= 12)
                {
                    idInvocation = UnityEngine.Random.Range(65, 69); // TIER 4
                }
                if (typeOfInvocation > 12 && typeOfInvocation <= 37)
                {
                    switch (UnityEngine.Random.Range(0, 2))
                    {
                        case 0:
                            idInvocation = UnityEngine.Random.Range(38, 42); // TIER 2
                            break;
                        case 1:
                            idInvocation = UnityEngine.Random.Range(46, 50); // TIER 2
                            break;
                        default:
                            break;
                    }
                }
                if (typeOfInvocation > 37 && typeOfInvocation <= 100)
                {
                    switch (UnityEngine.Random.Range(0, 2))
                    {
                        case 0:
                            idInvocation = UnityEngine.Random.Range(17, 25); // TIER 1
                            break;
                        case 1:
                            idInvocation = UnityEngine.Random.Range(34, 38); // TIER 1
                            break;
                        default:
                            break;
                    }
                }
            }
            #endregion

            #region BANNER 7
            // bannerActive 6 to 9 use fixed id lists: one tier-5 id, two tier-4, two tier-3, four
            // tier-2 and six tier-1, each equally likely within its band. For example, a roll of
            // 50 is above 38 and picks one of ids 1, 7, 17, 23, 25 and 34.
            if (bannerActive == 6)
            {
                if (typeOfInvocation >= 0 && typeOfInvocation <= 1)
                {
                    idInvocation = 70; // TIER 5
                }
                if (typeOfInvocation > 1 && typeOfInvocation <= 5)
                {
                    switch (UnityEngine.Random.Range(0, 2))
                    {
                        case 0:
                            idInvocation = 30; // TIER 4
                            break;
                        case 1:
                            idInvocation = 60; // TIER 4
                            break;
                        default:
                            break;
                    }
                }
                // The tier-3 band runs from above 5 up to 13, about 8% of rolls, split between ids
                // 13 and 50.
                if (typeOfInvocation > 5 && typeOfInvocation <= 13)
                {
                    switch (UnityEngine.Random.Range(0, 2))
                    {
                        case 0:
                            idInvocation = 13; // TIER 3
                            break;
                        case 1:
                            idInvocation = 50; // TIER 3
                            break;
                        default:
                            break;
                    }
                }
                // The tier-2 band runs from above 13 up to 38, about 25%, so each of the four ids
                // gets roughly 6.25% of all rolls.
                if (typeOfInvocation > 13 && typeOfInvocation <= 38)
                {
                    switch (UnityEngine.Random.Range(0, 4))
                    {
                        case 0:
                            idInvocation = 9; // TIER 2
                            break;
                        case 1:
                            idInvocation = 38; // TIER 2
                            break;
                        case 2:
                            idInvocation = 42; // TIER 2
                            break;
                        case 3:
                            idInvocation = 46; // TIER 2
                            break;
                        default:
                            break;
                    }
                }
                if (typeOfInvocation > 38 && typeOfInvocation <= 100)
                {
                    switch (UnityEngine.Random.Range(0, 6))
                    {
                        case 0:
                            idInvocation = 1; // TIER 1
                            break;
                        case 1:
                            idInvocation = 7; // TIER 1
                            break;
                        case 2:
                            idInvocation = 17; // TIER 1
                            break;
                        case 3:
                            idInvocation = 23; // TIER 1
                            break;
                        case 4:
                            idInvocation = 25; // TIER 1
                            break;
                        case 5:
                            idInvocation = 34; // TIER 1
                            break;
                        default:
                            break;
                    }
                }
            }
            #endregion

            #region BANNER 8
            // Same bands as bannerActive 6 with its own fifteen ids; OpenInfoBanners checks
            // exactly this set for bannerActive 7.
            if (bannerActive == 7)
            {
                if (typeOfInvocation >= 0 && typeOfInvocation <= 1)
                {
                    idInvocation = 71; // TIER 5
                }
                if (typeOfInvocation > 1 && typeOfInvocation <= 5)
                {
                    switch (UnityEngine.Random.Range(0, 2))
                    {
                        case 0:
                            idInvocation = 29; // TIER 4
                            break;
                        case 1:
                            idInvocation = 61; // TIER 4
                            break;
                        default:
                            break;
                    }
                }
                if (typeOfInvocation > 5 && typeOfInvocation <= 13)
                {
                    switch (UnityEngine.Random.Range(0, 2))
                    {
                        case 0:
                            idInvocation = 15; // TIER 3
                            break;
                        case 1:
                            idInvocation = 51; // TIER 3
                            break;
                        default:
                            break;
                    }
                }
                if (typeOfInvocation > 13 && typeOfInvocation <= 38)
                {
                    switch (UnityEngine.Random.Range(0, 4))
                    {
                        case 0:
                            idInvocation = 11; // TIER 2
                            break;
                        case 1:
                            idInvocation = 40; // TIER 2
                            break;
                        case 2:
                            idInvocation = 43; // TIER 2
                            break;
                        case 3:
                            idInvocation = 47; // TIER 2
                            break;
                        default:
                            break;
                    }
                }
                if (typeOfInvocation > 38 && typeOfInvocation <= 100)
                {
                    switch (UnityEngine.Random.Range(0, 6))
                    {
                        case 0:
                            idInvocation = 4; // TIER 1
                            break;
                        case 1:
                            idInvocation = 6; // TIER 1
                            break;
                        case 2:
                            idInvocation = 20; // TIER 1
                            break;
                        case 3:
                            idInvocation = 22; // TIER 1
                            break;
                        case 4:
                            idInvocation = 28; // TIER 1
                            break;
                        case 5:
                            idInvocation = 37; // TIER 1
                            break;
                        default:
                            break;
                    }
                }
            }
            #endregion

            #region BANNER 9
            // Same bands as bannerActive 6 with its own fifteen ids; OpenInfoBanners checks
            // exactly this set for bannerActive 8.
            if (bannerActive == 8)
            {
                if (typeOfInvocation >= 0 && typeOfInvocation <= 1)
                {
                    idInvocation = 72; // TIER 5
                }
                if (typeOfInvocation > 1 && typeOfInvocation <= 5)
                {
                    switch (UnityEngine.Random.Range(0, 2))
                    {
                        case 0:
                            idInvocation = 32; // TIER 4
                            break;
                        case 1:
                            idInvocation = 62; // TIER 4
                            break;
                        default:
                            break;
                    }
                }
                if (typeOfInvocation > 5 && typeOfInvocation <= 13)
                {
                    switch (UnityEngine.Random.Range(0, 2))
                    {
                        case 0:
                            idInvocation = 14; // TIER 3
                            break;
                        case 1:
                            idInvocation = 53; // TIER 3
                            break;
                        default:
                            break;
                    }
                }
                if (typeOfInvocation > 13 && typeOfInvocation <= 38)
                {
                    switch (UnityEngine.Random.Range(0, 4))
                    {
                        case 0:
                            idInvocation = 10; // TIER 2
                            break;
                        case 1:
                            idInvocation = 39; // TIER 2
                            break;
                        case 2:
                            idInvocation = 45; // TIER 2
                            break;
                        case 3:
                            idInvocation = 49; // TIER 2
                            break;
                        default:
                            break;
                    }
                }
                if (typeOfInvocation > 38 && typeOfInvocation <= 100)
                {
                    switch (UnityEngine.Random.Range(0, 6))
                    {
                        case 0:
                            idInvocation = 2; // TIER 1
                            break;
                        case 1:
                            idInvocation = 5; // TIER 1
                            break;
                        case 2:
                            idInvocation = 18; // TIER 1
                            break;
                        case 3:
                            idInvocation = 21; // TIER 1
                            break;
                        case 4:
                            idInvocation = 27; // TIER 1
                            break;
                        case 5:
                            idInvocation = 36; // TIER 1
                            break;
                        default:
                            break;
                    }
                }
            }
            #endregion

            #region BANNER 10
            // Same bands as bannerActive 6 with its own fifteen ids; OpenInfoBanners checks
            // exactly this set for bannerActive 9.
            if (bannerActive == 9)
            {
                if (typeOfInvocation >= 0 && typeOfInvocation <= 1)
                {
                    idInvocation = 73; // TIER 5
                }
                if (typeOfInvocation > 1 && typeOfInvocation <= 5)
                {
                    switch (UnityEngine.Random.Range(0, 2))
                    {
                        case 0:
                            idInvocation = 31; // TIER 4
                            break;
                        case 1:
                            idInvocation = 63; // TIER 4
                            break;
                        default:
                            break;
                    }
                }
                if (typeOfInvocation > 5 && typeOfInvocation <= 13)
                {
                    switch (UnityEngine.Random.Range(0, 2))
                    {
                        case 0:
                            idInvocation = 16; // TIER 3
                            break;
                        case 1:
                            idInvocation = 52; // TIER 3
                            break;
                        default:
                            break;
                    }
                }
                if (typeOfInvocation > 13 && typeOfInvocation <= 38)
                {
                    switch (UnityEngine.Random.Range(0, 4))
                    {
                        case 0:
                            idInvocation = 12; // TIER 2
                            break;
                        case 1:
                            idInvocation = 41; // TIER 2
                            break;
                        case 2:
                            idInvocation = 44; // TIER 2
                            break;
                        case 3:
                            idInvocation = 48; // TIER 2
                            break;
                        default:
                            break;
                    }
                }
                if (typeOfInvocation > 38 && typeOfInvocation <= 100)
                {
                    switch (UnityEngine.Random.Range(0, 6))
                    {
                        case 0:
                            idInvocation = 3; // TIER 1
                            break;
                        case 1:
                            idInvocation = 8; // TIER 1
                            break;
                        case 2:
                            idInvocation = 19; // TIER 1
                            break;
                        case 3:
                            idInvocation = 24; // TIER 1
                            break;
                        case 4:
                            idInvocation = 26; // TIER 1
                            break;
                        case 5:
                            idInvocation = 35; // TIER 1
                            break;
                        default:
                            break;
                    }
                }
            }
            #endregion

            #region BANNER 11 (CUSTOM)
            // bannerActive 10, the banner Start selects: id 78 for rolls above 0 up to 4, and ids
            // 74 to 77 above 4 up to 12. Below that it uses the same tier-2 and tier-1 pools as
            // bannerActive 3.
            if (bannerActive == 10)
            {
                if (typeOfInvocation > 0 && typeOfInvocation <= 4)
                {
                    idInvocation = 78; // TIER 5
                }
                if (typeOfInvocation > 4 && typeOfInvocation <= 12)
                {
                    idInvocation = UnityEngine.Random.Range(74, 78); // TIER 4
                }
                if (typeOfInvocation > 12 && typeOfInvocation <= 37)
                {
                    switch (UnityEngine.Random.Range(0, 2))
                    {
                        case 0:
                            idInvocation = UnityEngine.Random.Range(38, 42); // TIER 2
                            break;
                        case 1:
                            idInvocation = UnityEngine.Random.Range(46, 50); // TIER 2
                            break;
                        default:
                            break;
                    }
                }
                if (typeOfInvocation > 37 && typeOfInvocation <= 100)
                {
                    switch (UnityEngine.Random.Range(0, 2))
                    {
                        case 0:
                            idInvocation = UnityEngine.Random.Range(17, 25); // TIER 1
                            break;
                        case 1:
                            idInvocation = UnityEngine.Random.Range(34, 38); // TIER 1
                            break;
                        default:
                            break;
                    }
                }
            }
            #endregion

            // Shows the reveal screen and loads the rolled ally's controller into slot num, using
            // the id itself as the index into animAllies.
            m_InvokeScene.SetActive(true);
            animAllyInvoke[num].runtimeAnimatorController = animAllies[idInvocation];

            // Finds the roster entry whose Id matches the roll; its Tier drives the aura, the star
            // sprite and, for duplicates, the orb currency.
            Ally acc = InitManager.allyRoster.Where(p => p.Id == idInvocation).FirstOrDefault();

            // Tiers 1 and 2 hide the slot aura, while tiers 3 to 5 load animAura 0 to 2 and show
            // it. The aura is set on every pull, so a slot reused after a high-tier reveal is
            // hidden again for a low tier.
            switch (acc.Tier)
            {
                case 1:
                    auras[num].SetActive(false);
                    break;
                case 2:
                    auras[num].SetActive(false);
                    break;
                case 3:
                    animatorAura[num].runtimeAnimatorController = animAura[0];
                    auras[num].SetActive(true);
                    break;
                case 4:
                    animatorAura[num].runtimeAnimatorController = animAura[1];
                    auras[num].SetActive(true);
                    break;
                case 5:
                    animatorAura[num].runtimeAnimatorController = animAura[2];
                    auras[num].SetActive(true);
                    break;
                default:
                    break;
            }

            // Star sprite chosen by tier, e.g. a tier 4 ally shows starSprites[4].
            starImages[num].sprite = starSprites[acc.Tier];

            // Scans every entry instead of stopping at the first match or the first zero, and sets
            // acquiredAlly if the id appears anywhere.
            for (int add = 0; add < DataBase.allySlotId.Length; add++)
            {
                if (DataBase.allySlotId[add] == idInvocation)
                {
                    acquiredAlly = true;
                }
            }

            // Clears the slot's orb image and both labels first, so nothing from an earlier pull
            // in this slot remains. GetOrbs or the new-ally branch then fills in what applies.
            orbImages[num].sprite = transparente;
            orbTexts[num].text = String.Empty;
            newTexts[num].text = String.Empty;


            if (acquiredAlly)
            {
                // Duplicate: grants orbs and shows their image and count in this slot; the roster
                // is not changed.
                GetOrbs(idInvocation, num);
            }

            if (!acquiredAlly)
            {
                // The label follows Application.systemLanguage: Spanish gets its own text, and
                // every other language gets the English one.
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        newTexts[num].text = "New!";
                        break;
                    case SystemLanguage.Spanish:
                        newTexts[num].text = "Nuevo!";
                        break;
                    default:
                        newTexts[num].text = "New!";
                        break;
                }

                // Writes the new id into the first entry of DataBase.allySlotId that is 0. The
                // loop has no bound of its own, so it relies on at least one zero entry remaining.
                bool api = false;
                int arm = 0;
                while (api == false)
                {
                    if (DataBase.allySlotId[arm] == 0)
                    {
                        DataBase.allySlotId[arm] = idInvocation;
                        api = true;
                    }
                    arm++;
                }
            }

            // Reset because the flag is a field and the next pull's scan only ever sets it to
            // true.
            acquiredAlly = false;

            // Refreshes the ally and keeper menus and the lobby currency text so they show the new
            // roster and the reduced currency.
            menuAlli.ActuImgInvt();
            menuKepper.ActuImgInvtKepper();

            menuInventario.ActuTextCurrencyLobby();
        }
    }

    /// <summary>
    /// Five-pull. It checks for 25 up front, then runs ButtonInvocation for slots 0 to 4, and each
    /// call spends its own 5, for 25 in total. numTemp ends at 4, so ActiveAllies reveals all five
    /// slots.
    /// </summary>
    public void ButtonInvocationx5()
    {
        if (DataBase.currency[1] >= 25)
        {
            ButtonInvocation(0);
            ButtonInvocation(1);
            ButtonInvocation(2);
            ButtonInvocation(3);
            ButtonInvocation(4);

            // Refreshes the menus once more after the batch, on top of the refresh each single
            // pull already made.
            menuAlli.ActuImgInvt();
            menuKepper.ActuImgInvtKepper();

            // Quest 12 counts five-pulls on any banner while its state is 1, and switches to 2 at
            // ten, giving the quest board animator animatorTablon[1]. For example, the tenth
            // five-pull takes questInt[12] from 9 to 10 and completes it.
            if (DataBase.questCompleted[12] == 1)
            {
                DataBase.questInt[12]++;

                if (DataBase.questInt[12] >= 10)
                {
                    DataBase.questCompleted[12] = 2;
                    questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
                }
            }
            // Quests 57 and 89 follow the same pattern, but count only five-pulls on bannerActive
            // 3 and 5 respectively, and complete at five.
            if (DataBase.questCompleted[57] == 1 && bannerActive == 3)
            {
                DataBase.questInt[57]++;

                if (DataBase.questInt[57] >= 5)
                {
                    DataBase.questCompleted[57] = 2;
                    questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
                }
            }
            if (DataBase.questCompleted[89] == 1 && bannerActive == 5)
            {
                DataBase.questInt[89]++;

                if (DataBase.questInt[89] >= 5)
                {
                    DataBase.questCompleted[89] = 2;
                    questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
                }
            }
        }

    }

    /// <summary>
    /// Starts the reveal after a pull has filled the slots. It calls the API manager, plays the
    /// sound unless muted, hides the pull button, shows both shine effects and hides all five slots
    /// until ActiveAllies runs.
    /// </summary>
    public void ButtonAnimInvocation()
    {
        APIBehaviour.ForcePostOnLobby();

        if (!DataBase.muteSFX) sfxInvocation.Play();

        buttonsObj[0].SetActive(false);
        shineAnim[0].SetActive(true);
        shineAnim[1].SetActive(true);

        alliesObj[0].SetActive(false);
        alliesObj[1].SetActive(false);
        alliesObj[2].SetActive(false);
        alliesObj[3].SetActive(false);
        alliesObj[4].SetActive(false);

        StartCoroutine(ActiveAllies());
    }

    /// <summary>
    /// After 1.1 seconds it hides the shine, shows the close button and reveals slots according to
    /// numTemp. The else branch shows all five for any nonzero value; the -1 check after it then
    /// hides slots 3 and 4, so a tutorial reveal ends with three.
    /// </summary>
    IEnumerator ActiveAllies()
    {
        yield return new WaitForSeconds(1.1f);

        buttonsObj[1].SetActive(true);
        shineAnim[0].SetActive(false);
        shineAnim[1].SetActive(false);

        if (numTemp == 0)
        {
            alliesObj[0].SetActive(true);
            alliesObj[1].SetActive(false);
            alliesObj[2].SetActive(false);
            alliesObj[3].SetActive(false);
            alliesObj[4].SetActive(false);
        }
        else
        {
            alliesObj[0].SetActive(true);
            alliesObj[1].SetActive(true);
            alliesObj[2].SetActive(true);
            alliesObj[3].SetActive(true);
            alliesObj[4].SetActive(true);
        }

        if (numTemp == -1)
        {
            alliesObj[0].SetActive(true);
            alliesObj[1].SetActive(true);
            alliesObj[2].SetActive(true);
            alliesObj[3].SetActive(false);
            alliesObj[4].SetActive(false);
        }

    }

    /// <summary>
    /// Returns the screen to its state before a pull: reveal hidden, pull button back, close button
    /// and shine off, and all five slots hidden. Slot contents stay as they are until the next pull
    /// overwrites them.
    /// </summary>
    public void ButtonCloseImgInvocation()
    {
        m_InvokeScene.SetActive(false);
        buttonsObj[0].SetActive(true);
        buttonsObj[1].SetActive(false);
        shineAnim[0].SetActive(false);
        shineAnim[1].SetActive(false);

        alliesObj[0].SetActive(false);
        alliesObj[1].SetActive(false);
        alliesObj[2].SetActive(false);
        alliesObj[3].SetActive(false);
        alliesObj[4].SetActive(false);
    }

    /// <summary>
    /// Turns a duplicate into 5 orbs of the ally's class and tier. The currency index is the tier
    /// plus a class offset (STR 1, DEX 6, RNG 11, WIS 16), and the sprite uses offsets 0, 5, 10 and
    /// 15. So a tier 3 DEX ally adds 5 to DataBase.currency[9] and shows orbSprites[8].
    /// </summary>
    void GetOrbs(int idAlly, int idSlot)
    {
        int numOrbs = 5;

        Ally ally = InitManager.allyRoster.Where(p => p.Id == idAlly).FirstOrDefault();

        switch (ally.Class)
        {
            case "STR":
                DataBase.currency[ally.Tier + 1] += numOrbs;
                orbImages[idSlot].sprite = orbSprites[ally.Tier];
                break;

            case "DEX":
                DataBase.currency[ally.Tier + 6] += numOrbs;
                orbImages[idSlot].sprite = orbSprites[ally.Tier + 5];
                break;

            case "RNG":
                DataBase.currency[ally.Tier + 11] += numOrbs;
                orbImages[idSlot].sprite = orbSprites[ally.Tier + 10];
                break;

            case "WIS":
                DataBase.currency[ally.Tier + 16] += numOrbs;
                orbImages[idSlot].sprite = orbSprites[ally.Tier + 15];
                break;

            // A class not listed adds nothing and leaves the transparent image, yet the count
            // label below is still set to 5.
            default:
                break;

        }

        orbTexts[idSlot].text = numOrbs.ToString();
    }

    /// <summary>
    /// Steps bannerActive left or right, skipping 0, 3, 5, 6, 7, 8 and 9, so only 1, 2, 4 and 10
    /// are reached. The skip checks run in ascending order so chains pass through: moving right
    /// from 4 goes 5, 6, 7, 8, 9 and lands on 10.
    /// </summary>
    public void SelectBanner(bool right)
    {
        if (right)
        {
            bannerActive++;

            if (bannerActive == 0) bannerActive++;
            if (bannerActive == 3) bannerActive++;
            if (bannerActive == 5) bannerActive++;
            if (bannerActive == 6) bannerActive++;
            if (bannerActive == 7) bannerActive++;
            if (bannerActive == 8) bannerActive++;
            if (bannerActive == 9) bannerActive++;

            // Moving right from 10 gives 11, which wraps to 1.
            if (bannerActive > 10) bannerActive = 1;
        }
        else
        {
            // The left checks run from high to low for the same reason. From 10 the value falls
            // through 9 to 5 and stops at 4, from 4 it drops past 3 to 2, and from 1 it reaches 0,
            // then -1, which wraps to 10.
            bannerActive--;

            if (bannerActive == 9) bannerActive--;
            if (bannerActive == 8) bannerActive--;
            if (bannerActive == 7) bannerActive--;
            if (bannerActive == 6) bannerActive--;
            if (bannerActive == 5) bannerActive--;
            if (bannerActive == 3) bannerActive--;
            if (bannerActive == 0) bannerActive--;

            if (bannerActive < 0) bannerActive = 10;
        }

        // Banner art follows the new index; the odds used by ButtonInvocation change with it at
        // once.
        bannerImg.sprite = bannerSprites[bannerActive];

        // bannerActive 1 shows the lock overlay until DataBase.questCompleted[17] equals 3; every
        // other banner hides it.
        if (bannerActive == 1)
        {
            if (DataBase.questCompleted[17] != 3)
            {
                imgLocked.SetActive(true);
            }
            else
            {
                imgLocked.SetActive(false);
            }
        }
        else
        {
            imgLocked.SetActive(false);
        }


    }

    /// <summary>
    /// Free scripted pull for slots 0 to 2, giving ids 2, 3 and 4 in that order; any other num
    /// keeps the previous idInvocation. It charges nothing, hides the aura, always shows the new
    /// label and sets numTemp to -1 so that ActiveAllies reveals three slots.
    /// </summary>
    public void ButtonInvocationTutorial(int num)
    {
        numTemp = -1;

        if (num == 0)
        {
            idInvocation = 2;
        }

        if (num == 1)
        {
            idInvocation = 3;
        }

        if (num == 2)
        {
            idInvocation = 4;
        }

        m_InvokeScene.SetActive(true);
        // The star sprite and orb image are left as they were, since only the animator, aura and
        // label are set here.
        animAllyInvoke[num].runtimeAnimatorController = animAllies[idInvocation];

        auras[num].SetActive(false);

        switch (Application.systemLanguage)
        {
            case SystemLanguage.English:
                newTexts[num].text = "New!";
                break;
            case SystemLanguage.Spanish:
                newTexts[num].text = "Nuevo!";
                break;
            default:
                newTexts[num].text = "New!";
                break;
        }


        // An id already owned is not added again, and unlike ButtonInvocation it gives no orbs.
        for (int add = 0; add < DataBase.allySlotId.Length; add++)
        {
            if (DataBase.allySlotId[add] == idInvocation)
            {
                acquiredAlly = true;
            }
        }

        if (!acquiredAlly)
        {
            // Same first-empty-entry insert as ButtonInvocation, with the same need for a zero
            // entry in DataBase.allySlotId.
            bool api = false;
            int arm = 0;
            while (api == false)
            {
                if (DataBase.allySlotId[arm] == 0)
                {
                    DataBase.allySlotId[arm] = idInvocation;
                    api = true;
                }
                arm++;
            }
        }

        acquiredAlly = false;

        menuAlli.ActuImgInvt();
        menuKepper.ActuImgInvtKepper();

        // Refreshes the lobby currency text even though nothing was spent.
        menuInventario.ActuTextCurrencyLobby();
    }

    /// <summary>
    /// Opens the info panel for the active banner. Every per-banner panel is hidden first, then the
    /// one for bannerActive is shown, and the image of each owned ally in that banner's pool is set
    /// to opaque white. It only brightens images; anything not owned keeps whatever color it
    /// already had.
    /// </summary>
    public void OpenInfoBanners()
    {
        infoBanner1.SetActive(false);
        infoBanner2.SetActive(false);
        infoBanner3.SetActive(false);
        infoBanner4.SetActive(false);
        infoBanner5.SetActive(false);
        infoBanner6.SetActive(false);
        infoBanner7.SetActive(false);
        infoBanner8.SetActive(false);
        infoBanner9.SetActive(false);
        infoBanner10.SetActive(false);
        infoBanner11.SetActive(false);

        m_InfoBanners.SetActive(true);

        if (bannerActive == 0)
        {
            infoBanner1.SetActive(true);

            for (int a = 0; a < DataBase.allySlotId.Length; a++)
            {
                // && binds tighter than ||, so each pair of bounds forms one range; here ids 1 to
                // 28 and 34 to 41, the ids bannerActive 0 can roll.
                if (DataBase.allySlotId[a] > 0 && DataBase.allySlotId[a] < 29 || DataBase.allySlotId[a] > 33 && DataBase.allySlotId[a] < 42)
                {
                    if (DataBase.allySlotId[a] != 0)
                    {
                        // The owned id is the index, e.g. owning id 15 brightens imgBanner1[15].
                        imgBanner1[DataBase.allySlotId[a]].color = new Color(1, 1, 1, 1);
                    }
                }
            }
        }

        if (bannerActive == 1)
        {
            infoBanner2.SetActive(true);

            for (int a = 0; a < DataBase.allySlotId.Length; a++)
            {
                // Ids 1 to 12 and 17 to 41, which takes in this banner's top ids 29 to 33.
                if (DataBase.allySlotId[a] > 0 && DataBase.allySlotId[a] < 13 || DataBase.allySlotId[a] > 16 && DataBase.allySlotId[a] < 42)
                {
                    if (DataBase.allySlotId[a] != 0)
                    {
                        imgBanner2[DataBase.allySlotId[a]].color = new Color(1, 1, 1, 1);
                    }
                }
            }
        }

        if (bannerActive == 2)
        {
            infoBanner3.SetActive(true);

            for (int a = 0; a < DataBase.allySlotId.Length; a++)
            {
                // Ids 1 to 8, 17 to 28, 34 to 37 and 42 to 53.
                if (DataBase.allySlotId[a] > 0 && DataBase.allySlotId[a] < 9 || DataBase.allySlotId[a] > 16 && DataBase.allySlotId[a] < 29
                    || DataBase.allySlotId[a] > 33 && DataBase.allySlotId[a] < 38 || DataBase.allySlotId[a] > 41 && DataBase.allySlotId[a] < 54)
                {
                    if (DataBase.allySlotId[a] != 0)
                    {
                        imgBanner3[DataBase.allySlotId[a]].color = new Color(1, 1, 1, 1);
                    }
                }
            }
        }

        if (bannerActive == 3)
        {
            infoBanner4.SetActive(true);

            for (int a = 0; a < DataBase.allySlotId.Length; a++)
            {
                // Ids 17 to 24, 34 to 41, 46 to 49 and 54 to 57, plus 59, the only value above 58
                // and below 60.
                if (DataBase.allySlotId[a] > 16 && DataBase.allySlotId[a] < 25 || DataBase.allySlotId[a] > 33 && DataBase.allySlotId[a] < 42
                    || DataBase.allySlotId[a] > 45 && DataBase.allySlotId[a] < 50 || DataBase.allySlotId[a] > 53 && DataBase.allySlotId[a] < 58
                    || DataBase.allySlotId[a] > 58 && DataBase.allySlotId[a] < 60)
                {
                    if (DataBase.allySlotId[a] != 0)
                    {
                        imgBanner4[DataBase.allySlotId[a]].color = new Color(1, 1, 1, 1);
                    }
                }
            }
        }

        if (bannerActive == 4)
        {
            infoBanner5.SetActive(true);

            for (int a = 0; a < DataBase.allySlotId.Length; a++)
            {
                // Ids 1 to 12, 17 to 28, 34 to 41 and 60 to 64.
                if (DataBase.allySlotId[a] > 0 && DataBase.allySlotId[a] < 13 || DataBase.allySlotId[a] > 16 && DataBase.allySlotId[a] < 29
                    || DataBase.allySlotId[a] > 33 && DataBase.allySlotId[a] < 42 || DataBase.allySlotId[a] > 59 && DataBase.allySlotId[a] < 65)
                {
                    if (DataBase.allySlotId[a] != 0)
                    {
                        imgBanner5[DataBase.allySlotId[a]].color = new Color(1, 1, 1, 1);
                    }
                }
            }
        }

        if (bannerActive == 5)
        {
            infoBanner6.SetActive(true);

            for (int a = 0; a < DataBase.allySlotId.Length; a++)
            {
                // Ids 17 to 24, 34 to 41 and 46 to 49, plus every id above 64 with no upper bound,
                // so imgBanner6 needs an entry for each owned id that high.
                if (DataBase.allySlotId[a] > 16 && DataBase.allySlotId[a] < 25 || DataBase.allySlotId[a] > 33 && DataBase.allySlotId[a] < 42
                    || DataBase.allySlotId[a] > 45 && DataBase.allySlotId[a] < 50 || DataBase.allySlotId[a] > 64)
                {
                    if (DataBase.allySlotId[a] != 0)
                    {
                        imgBanner6[DataBase.allySlotId[a]].color = new Color(1, 1, 1, 1);
                    }
                }
            }
        }

        if (bannerActive == 6)
        {
            infoBanner7.SetActive(true);

            for (int a = 0; a < DataBase.allySlotId.Length; a++)
            {
                // Exact list of the fifteen ids bannerActive 6 can roll.
                if (DataBase.allySlotId[a] == 1 || DataBase.allySlotId[a] == 7 || DataBase.allySlotId[a] == 9 || DataBase.allySlotId[a] == 13 || DataBase.allySlotId[a] == 17
                    || DataBase.allySlotId[a] == 23 || DataBase.allySlotId[a] == 25 || DataBase.allySlotId[a] == 30 || DataBase.allySlotId[a] == 34 || DataBase.allySlotId[a] == 38
                    || DataBase.allySlotId[a] == 42 || DataBase.allySlotId[a] == 46 || DataBase.allySlotId[a] == 50 || DataBase.allySlotId[a] == 60 || DataBase.allySlotId[a] == 70)
                {
                    if (DataBase.allySlotId[a] != 0)
                    {
                        imgBanner7[DataBase.allySlotId[a]].color = new Color(1, 1, 1, 1);
                    }
                }
            }
        }

        if (bannerActive == 7)
        {
            infoBanner8.SetActive(true);

            for (int a = 0; a < DataBase.allySlotId.Length; a++)
            {
                // Exact list of the fifteen ids bannerActive 7 can roll.
                if (DataBase.allySlotId[a] == 4 || DataBase.allySlotId[a] == 6 || DataBase.allySlotId[a] == 11 || DataBase.allySlotId[a] == 15 || DataBase.allySlotId[a] == 20
                    || DataBase.allySlotId[a] == 22 || DataBase.allySlotId[a] == 28 || DataBase.allySlotId[a] == 29 || DataBase.allySlotId[a] == 37 || DataBase.allySlotId[a] == 40
                    || DataBase.allySlotId[a] == 43 || DataBase.allySlotId[a] == 47 || DataBase.allySlotId[a] == 51 || DataBase.allySlotId[a] == 61 || DataBase.allySlotId[a] == 71)
                {
                    if (DataBase.allySlotId[a] != 0)
                    {
                        imgBanner8[DataBase.allySlotId[a]].color = new Color(1, 1, 1, 1);
                    }
                }
            }
        }

        if (bannerActive == 8)
        {
            infoBanner9.SetActive(true);

            for (int a = 0; a < DataBase.allySlotId.Length; a++)
            {
                // Exact list of the fifteen ids bannerActive 8 can roll.
                if (DataBase.allySlotId[a] == 2 || DataBase.allySlotId[a] == 5 || DataBase.allySlotId[a] == 10 || DataBase.allySlotId[a] == 14 || DataBase.allySlotId[a] == 18
                    || DataBase.allySlotId[a] == 21 || DataBase.allySlotId[a] == 27 || DataBase.allySlotId[a] == 32 || DataBase.allySlotId[a] == 36 || DataBase.allySlotId[a] == 39
                    || DataBase.allySlotId[a] == 45 || DataBase.allySlotId[a] == 49 || DataBase.allySlotId[a] == 53 || DataBase.allySlotId[a] == 62 || DataBase.allySlotId[a] == 72)
                {
                    if (DataBase.allySlotId[a] != 0)
                    {
                        imgBanner9[DataBase.allySlotId[a]].color = new Color(1, 1, 1, 1);
                    }
                }
            }
        }

        if (bannerActive == 9)
        {
            infoBanner10.SetActive(true);

            for (int a = 0; a < DataBase.allySlotId.Length; a++)
            {
                // Exact list of the fifteen ids bannerActive 9 can roll.
                if (DataBase.allySlotId[a] == 3 || DataBase.allySlotId[a] == 8 || DataBase.allySlotId[a] == 12 || DataBase.allySlotId[a] == 16 || DataBase.allySlotId[a] == 19
                    || DataBase.allySlotId[a] == 24 || DataBase.allySlotId[a] == 26 || DataBase.allySlotId[a] == 31 || DataBase.allySlotId[a] == 35 || DataBase.allySlotId[a] == 41
                    || DataBase.allySlotId[a] == 44 || DataBase.allySlotId[a] == 48 || DataBase.allySlotId[a] == 52 || DataBase.allySlotId[a] == 63 || DataBase.allySlotId[a] == 73)
                {
                    if (DataBase.allySlotId[a] != 0)
                    {
                        imgBanner10[DataBase.allySlotId[a]].color = new Color(1, 1, 1, 1);
                    }
                }
            }
        }

        if (bannerActive == 10)
        {
            infoBanner11.SetActive(true);

            for (int a = 0; a < DataBase.allySlotId.Length; a++)
            {
                // The ranges here cover ids 1 to 12, 17 to 28, 34 to 41, 46 to 49 and 74 to 78.
                if (DataBase.allySlotId[a] > 0 && DataBase.allySlotId[a] < 13 || DataBase.allySlotId[a] > 16 && DataBase.allySlotId[a] < 29
                    || DataBase.allySlotId[a] > 33 && DataBase.allySlotId[a] < 42 || DataBase.allySlotId[a] > 45 && DataBase.allySlotId[a] < 50
                    || DataBase.allySlotId[a] > 73 && DataBase.allySlotId[a] < 79)
                {
                    if (DataBase.allySlotId[a] != 0)
                    {
                        // As in the other branches, the owned id indexes imgBanner11 directly, so
                        // the array needs an entry at index 78.
                        imgBanner11[DataBase.allySlotId[a]].color = new Color(1, 1, 1, 1);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Hides only the parent panel; the per-banner panels and image colors stay as set until the
    /// next OpenInfoBanners.
    /// </summary>
    public void CloseInfoBanners()
    {
        m_InfoBanners.SetActive(false);
    }

}
