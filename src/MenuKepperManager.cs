/*
 * Drives a keeper menu that lists the player's allies and shows a detail panel for the one picked.
 * Start caches components, clamps gold, fills the spell-level, training and ascension price tables
 * and the experience table, redraws the inventory slots and may advance quest 81 once ally 33 or
 * 64 has ascended. ActuImgInvtKepper copies each slot's ally id into allySlotIdTemp.
 * ButtonOpenInfo reads those ids and stores the chosen slot in allyIdTemp, and ButtonCloseInfo
 * reads that index to find the same ally again while it resets the training state.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;



public partial class MenuKepperManager : MonoBehaviour
{
    public GameObject infoSpells;
    public GameObject infoAscend;
    public GameObject infoTraining;
    public GameObject buttonAcceptLevelUpSpell;
    public GameObject buttonDeclineLevelUpSpell;
    public GameObject menuSort;

    public Sprite[] imgAllies;

    public Image[] slotsInvtAllies;
    /// <summary>
    /// Per-slot copy of DataBase.allySlotId, refreshed by ActuImgInvtKepper; with 78 entries,
    /// slotsInvtAllies can hold at most 78 images before the copy loop runs past the end.
    /// </summary>
    int[] allySlotIdTemp = new int[78];

    public Animator[] animSlots;
    public RuntimeAnimatorController[] animAllies;

    /// <summary>
    /// Slot index last passed to ButtonOpenInfo, not an ally Id; the ally Id comes from
    /// allySlotIdTemp at this index.
    /// </summary>
    int allyIdTemp;

    //Infospells

    public Image[] imgSpells;
    public Image[] imgBorders;
    public Image[] starImgs;
    public Image[] imgLevelSpells;
    public Sprite[] spriteSpells;
    public Sprite[] spriteBorders;
    public Sprite[] starsSprites;
    public Sprite[] levelSpellsSprites;
    bool acceptLevelUp;
    /// <summary>
    /// Orb cost per spell level step, four entries set in Start (5, 5, 5, 10); priceGoldLevelSpells
    /// holds the matching gold costs.
    /// </summary>
    int[] priceLevelSpells = new int[4];
    int[] priceGoldLevelSpells = new int[4];
    /// <summary>
    /// While this is above zero and acceptLevelUp is false, ButtonCloseInfo calls
    /// ButtonDeclineLevelUp.
    /// </summary>
    int orbsSpent = 0;
    int goldSpent = 0;

    int initLevelSpell1 = 0;
    int initLevelSpell2 = 0;
    int initLevelSpell3 = 0;
    int currencyId = 0;


    public Text textOrbes;
    public Text textOrbsSpent;
    public Text textGoldSpent;
    public Text textNombreSpell;
    public Text textDescripcionSpell;

    public Sprite transparente;
    public Sprite[] orbsSprites;
    public Image orbsImg;
    public Image orbsSpentImg;

    public GameObject currencySpentObj;



    //Inforascend

    public Image[] imgSlotsAscend;
    public Sprite[] spritesCurrencyAscend;

    public GameObject buttonAcceptAscend;

    public GameObject textLevelRequiredAscend;

    public GameObject textAscensionDone;
    int[] currencyAscendId = new int[22];
    int goldAscension;

    public Text[] textPriceT;
    public Text textPriceAscend;
    public Text[] textAcc;
    public Text[] textCrit;
    public Text[] textDmg;
    public Text[] textHeal;
    public Text[] textBoost;
    public Text[] textDebuff;
    public Text[] textStateAcc;
    public Text[] textStatDmg;
    public Text[] textStateTurns;

    public GameObject infoSpellsObj;

    //indicator

    public Image attackRangeImage;
    public Sprite[] attackRangeSprites;
    public GameObject[] attackRangeIndicators;

    public GameObject self;
    public GameObject rangeIndicators;

    //Infotraining
    public GameObject[] menusItemsTraining;

    public GameObject acceptTraning;
    public GameObject cancelTraining;

    public Image[] imgSlotTraining;
    public Sprite[] spritesTraining;

    int slotTrainingSelected;

    /// <summary>
    /// Item id for each of the three training slots; ButtonCloseInfo sets all three back to 0.
    /// </summary>
    int[] itemIdSlotTraining = new int[3];
    public Text[] itemsTextSlotTraining;
    public Text[] textSlotTraining;
    public Text[] textExpSlotTraining;
    int goldTraining;
    /// <summary>
    /// Two gold prices for training, set in Start to 1000 and 4000.
    /// </summary>
    int[] priceGoldTraining = new int[2];
    public Text goldTrainingText;

    public Text textLvl;
    public Text textLvlSiguiente;
    public Text textExp;
    public Text textExpRemaining;
    public Image barExp;
    int initExperience;
    int experienceTemp;
    int levelTemp;
    public Image runesImg;
    public Sprite[] runesSprite;
    int expRequiredTemp;
    float fillamountTemp;

    public GameObject menuInventarioScript;

    MenuInventario menuInventario;

    public Text[] datosVida;
    public Text[] datosDmg;
    public Text[] datosInit;
    public Text[] datosCrit;
    public Text[] datosDodge;

    public GameObject m_infoTraining;

    public GameObject[] marcaLvl;

    public GameObject bgBlack;
    public GameObject bgBlack2;
    public GameObject bgBlack3;

    public Image imgInfoSpells;
    public Image imgInfoBorderSpells;

    public GameObject m_RewardLevelUp;

    public Image[] imgRewards;
    public Sprite[] spritesRewards;
    public Sprite[] spritesStar;
    public Image imgStar;


    /// <summary>
    /// Experience needed for each level step, 21 entries built in Start starting at 1000 and
    /// growing by 250.
    /// </summary>
    int[] experienceRequiredforLvlUp = new int[21];
    int priceAscend;
    AudioSource sfxKeeper;
    public AudioClip[] audioClipKeeper;

    public GameObject[] imageLockReward;

    public GameObject[] infoRewards;
    public Image[] imageRewardsInfo;
    public Text[] textInfoRewards;

    public GameObject questBehaviourScript;


    public GameObject backReward;
    QuestBehaviour questBehaviour;


    public GameObject[] aurasKeeper;
    public Image[] imgIndicatorAscend;
    public Sprite[] spritesIndicatorAscend;

    public GameObject infoAscension;

    /// <summary>
    /// The component lookups run first because the quest 81 check at the end writes through
    /// questBehaviour.
    /// </summary>
    void Start()
    {
       

        sfxKeeper = GetComponent<AudioSource>();

        menuInventario = menuInventarioScript.gameObject.GetComponent<MenuInventario>();
        questBehaviour = questBehaviourScript.gameObject.GetComponent<QuestBehaviour>();

        // Caps stored gold at 999999 so higher values are cut back on every scene start.
        if (DataBase.currency[0] >= 999999)
        {
            DataBase.currency[0] = 999999;
        }
        // Slot 0 always holds ally id 1, set before the refresh so the first slot is drawn with
        // that ally.
        DataBase.allySlotId[0] = 1;

        ActuImgInvtKepper();

        priceLevelSpells[0] = 5;
        priceLevelSpells[1] = 5;
        priceLevelSpells[2] = 5;
        priceLevelSpells[3] = 10;

        priceGoldLevelSpells[0] = 200;
        priceGoldLevelSpells[1] = 400;
        priceGoldLevelSpells[2] = 600;
        priceGoldLevelSpells[3] = 800;

        priceGoldTraining[0] = 1000;
        priceGoldTraining[1] = 4000;

        priceAscend = 10000;

        // Worked example: index 0 = 1000, index 1 = 1250, and index 20 = 1000 + 20 × 250 = 6000.
        initExperience = 1000;
        experienceRequiredforLvlUp[0] = initExperience;
        for (int i = 1; i < experienceRequiredforLvlUp.Length; i++)
        {
            initExperience += 250;
            experienceRequiredforLvlUp[i] = initExperience;
        }

        // State 1 of quest 81 moves to 2 once ally 33 or ally 64 has at least one ascension level,
        // and the board animator switches to its second controller; both checks can set it, with
        // the same result.
        if (DataBase.questCompleted[81] == 1)
        {
            Ally ally = InitManager.allyRoster.Where(p => p.Id == 33).FirstOrDefault();
            Debug.Log("o.AscensionLvl" + ally.AscensionLvl);

            if (ally.AscensionLvl >= 1)
            {
                DataBase.questCompleted[81] = 2;
                questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];

            }
            ally = InitManager.allyRoster.Where(p => p.Id == 64).FirstOrDefault();
            if (ally.AscensionLvl >= 1)
            {
                DataBase.questCompleted[81] = 2;
                questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
            }
        }

    }

    void Update()
    {

    }


    /// <summary>
    /// The stored ally id is used as the sprite index, so imgAllies must be ordered by ally id and
    /// hold an entry for every id that can sit in a slot.
    /// </summary>
    public void ActuImgInvtKepper()
    {

        for (int i=0;i< slotsInvtAllies.Length; i++)
        {
            allySlotIdTemp[i] = DataBase.allySlotId[i];

            slotsInvtAllies[i].sprite = imgAllies[allySlotIdTemp[i]];

        }

    }

    /// <summary>
    /// allyId is a slot index; all four slot animators get the controller for the ally stored in
    /// that slot, and the roster lookup uses the same stored id.
    /// </summary>
    public void ButtonOpenInfo(int allyId)
    {


        allyIdTemp = allyId;

        animSlots[0].runtimeAnimatorController = animAllies[allySlotIdTemp[allyId]];
        animSlots[1].runtimeAnimatorController = animAllies[allySlotIdTemp[allyId]];
        animSlots[2].runtimeAnimatorController = animAllies[allySlotIdTemp[allyId]];
        animSlots[3].runtimeAnimatorController = animAllies[allySlotIdTemp[allyId]];
        Ally ally = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyId]).FirstOrDefault();
        // An ascended ally gets its auras turned on and every ascension indicator set to its class
        // sprite: 1 for STR, 2 for DEX, 3 for RNG, 4 for WIS. Any other class leaves the
        // indicators as they were. The switch sits inside the aura loop, so it runs once per aura
        // and gives the same result each time.
        if (ally.AscensionLvl >= 1)
        {

            for (int i=0;i< aurasKeeper.Length; i++)
            {
                aurasKeeper[i].SetActive(true);
                switch (ally.Class)
                {
                    case "STR":
                        imgIndicatorAscend[0].sprite = spritesIndicatorAscend[1];
                        imgIndicatorAscend[1].sprite = spritesIndicatorAscend[1];
                        imgIndicatorAscend[2].sprite = spritesIndicatorAscend[1];
                        break;
                    case "DEX":
                        imgIndicatorAscend[0].sprite = spritesIndicatorAscend[2];
                        imgIndicatorAscend[1].sprite = spritesIndicatorAscend[2];
                        imgIndicatorAscend[2].sprite = spritesIndicatorAscend[2];
                        break;
                    case "RNG":
                        imgIndicatorAscend[0].sprite = spritesIndicatorAscend[3];
                        imgIndicatorAscend[1].sprite = spritesIndicatorAscend[3];
                        imgIndicatorAscend[2].sprite = spritesIndicatorAscend[3];
                        break;
                    case "WIS":
                        imgIndicatorAscend[0].sprite = spritesIndicatorAscend[4];
                        imgIndicatorAscend[1].sprite = spritesIndicatorAscend[4];
                        imgIndicatorAscend[2].sprite = spritesIndicatorAscend[4];
                        break;
                    default:
                        break;
                }
                
            }

            
        }

        else
        {
            // Without ascension, the auras turn off and the indicators go back to sprite 0; this
            // loop indexes imgIndicatorAscend by aura count, so that array needs at least as many
            // entries as aurasKeeper.
            for (int i = 0; i < aurasKeeper.Length; i++)
            {
                aurasKeeper[i].SetActive(false);
                imgIndicatorAscend[i].sprite = spritesIndicatorAscend[0];
            }
        }
        

        // Tier is used directly as the index into starsSprites, and all three star images show the
        // same value.
        starImgs[0].sprite = starsSprites[ally.Tier];
        starImgs[1].sprite = starsSprites[ally.Tier];
        starImgs[2].sprite = starsSprites[ally.Tier];

       

        infoTraining.SetActive(true);
        textLvl.text = ally.Level.ToString();
        textLvlSiguiente.text = string.Empty;

        // expRequiredTemp is read right after this call for both the remaining-experience text and
        // the bar. Example: with 1250 required and 500 experience, the text reads "Remaining Exp :
        // 750" and the bar fills to 0.4.
        ExpRemaining();

        textExp.text = string.Empty;
        textExpRemaining.text = "Remaining Exp : " + (expRequiredTemp - ally.Experience);
        barExp.fillAmount = (float)ally.Experience / (float)expRequiredTemp;
       


        menuSort.SetActive(false);
        // Three copies of the stat block are reset to white and filled in. Spanish systems get
        // Spanish labels and every other language gets the English ones.
        for (int i = 0; i < 3; i++)
        {
            datosVida[i].color=Color.white;
            datosDmg[i].color= Color.white;
            datosInit[i].color= Color.white;
            datosCrit[i].color= Color.white;
            datosDodge[i].color= Color.white;
            switch (Application.systemLanguage)
            {
              
                case SystemLanguage.Spanish:

                    datosVida[i].text = "PV\n" + ally.Hp;
                    datosDmg[i].text = "DAÑO\n" + ally.MinDamage + " - " + ally.MaxDamage;
                    datosInit[i].text = "INI\n" + ally.Initiative;
                    datosCrit[i].text = "CRIT\n" + ally.Critical;
                    datosDodge[i].text = "ESQ\n" + ally.Dodge;
                    break;
                case SystemLanguage.English:
                    datosVida[i].text = "HP\n" + ally.Hp;
                    datosDmg[i].text = "DMG\n" + ally.MinDamage + " - " + ally.MaxDamage;
                    datosInit[i].text = "INI\n" + ally.Initiative;
                    datosCrit[i].text = "CRIT\n" + ally.Critical;
                    datosDodge[i].text = "DODGE\n" + ally.Dodge;
                    break;
                default:

                    datosVida[i].text = "HP\n" + ally.Hp;
                    datosDmg[i].text = "DMG\n" + ally.MinDamage + " - " + ally.MaxDamage;
                    datosInit[i].text = "INI\n" + ally.Initiative;
                    datosCrit[i].text = "CRIT\n" + ally.Critical;
                    datosDodge[i].text = "DODGE\n" + ally.Dodge;
                    break;
            }

        }


        // Clears the training slot texts; textExpSlotTraining is indexed by this loop too, so it
        // must be at least as long as textSlotTraining.
        for (int i=0;i< textSlotTraining.Length;++i)
        {
            textSlotTraining[i].text = string.Empty;
            textExpSlotTraining[i].text = string.Empty;
        }
       

    }

    /// <summary>
    /// Hides all four detail panels first, then rolls back any spell level-up that was paid for but
    /// not accepted, before the training state is reset.
    /// </summary>
    public void ButtonCloseInfo()
    {
        infoAscend.SetActive(false);
        infoTraining.SetActive(false);
        infoSpells.SetActive(false);
        m_infoTraining.SetActive(false);

        if (acceptLevelUp == false && orbsSpent > 0)
        {
            ButtonDeclineLevelUp();
        }

        // Finds the ally again from the slot saved by ButtonOpenInfo; the training reset below is
        // skipped when no roster entry matches.
        Ally ally = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();

        if (ally != null)
        {
            // Empties the three training slots and hides their accept and cancel buttons, so a new
            // opening starts with no items and no gold cost.
            itemIdSlotTraining[0] = 0;
            itemIdSlotTraining[1] = 0;
            itemIdSlotTraining[2] = 0;

            imgSlotTraining[0].sprite = spritesTraining[0];
            imgSlotTraining[1].sprite = spritesTraining[0];
            imgSlotTraining[2].sprite = spritesTraining[0];
            acceptTraning.SetActive(false);
            cancelTraining.SetActive(false);
            goldTraining = 0;
            goldTrainingText.text = " ";

            

            textExp.text = string.Empty;
            // Reuses expRequiredTemp from the last ExpRemaining call, so the text and bar go back
            // to the values shown before any training preview.
            textExpRemaining.text = "Remaining Exp : " + (expRequiredTemp - ally.Experience);
            textLvlSiguiente.text = string.Empty;

            // Runes go back to their first sprite together with the experience display.
            runesImg.sprite = runesSprite[0];
            barExp.fillAmount = (float)ally.Experience / (float)expRequiredTemp;

            for (int i = 0; i < textSlotTraining.Length; ++i)
            {
                textSlotTraining[i].text = string.Empty;
                textExpSlotTraining[i].text = string.Empty;
            }
        }


    }


}
