/*
 * Runs the turn order of a battle between up to four allies and four enemies, and starts the
 * closing coroutines when one side is gone. Update waits about three seconds and then, once only,
 * sets up the first round through Initialization, GetInitiatives and GetTurns. After that, each
 * call to ChangeTurn marks the acting slot as done, lets ResetTurns open a new round when all
 * eight slots are done, and has GetTurns pick the next fighter. The eight slots share passedTurn,
 * inits and initsIDs, with allies at 0-3 and enemies at 4-7, while the static activeTurn and
 * enemyTurn tell whose turn it is. RemoveAllyPassives subtracts leader-dependent amounts from the
 * allies' stats.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class TurnBehaviour : MonoBehaviour {

    private int mapForRewards;
    public Image[] currencyImage;
    public Sprite[] currencySprites;
    public GameObject combatBackground;
    public GameObject combatBackground2;
    public GameObject blockBG;
    public GameObject[] rewardsBtn;

    public Image imgStar;
    public Sprite[] spritesStar;

    public Image[] imgRewards;
    public Sprite[] spritesRewards;
    public Animator allyRewarded;
    public GameObject m_RewardLevelUp;


    /// <summary>
    /// Initialization sets this to false. ChangeTurn sets it to true when only enemies remain, just
    /// before the Defeat coroutine starts.
    /// </summary>
    private bool defeat = false;
    /// <summary>
    /// Highest initiative found so far in a GetTurns scan. Because it starts at int.MinValue, the
    /// first scan from Update works without a reset; ChangeTurn puts it back to this value before
    /// every later scan.
    /// </summary>
    private int initMax = int.MinValue;
    private int whileCont = 0;
    private bool whileFlag = false;
    /// <summary>
    /// Static, so other scripts can read it without a reference. It is true when activeTurn indexes
    /// an enemy. GetTurns only ever sets it to true, so Initialization and ChangeTurn are what
    /// clear it.
    /// </summary>
    public static bool enemyTurn;
    public Text turnText;
    /// <summary>
    /// Round counter shown in turnText. Update sets it to 1 when the battle starts, and ResetTurns
    /// raises it by one each time all eight slots are done.
    /// </summary>
    private int turn;
    /// <summary>
    /// Index of the fighter whose turn it is, within its own side (0-3), and read together with
    /// enemyTurn. During a GetTurns scan it briefly holds the 0-7 slot number instead, until the
    /// end of GetTurns converts it.
    /// </summary>
    public static int activeTurn;
    public GameObject[] alliesSkull;

    //Battle screens
    public GameObject continueBtn;
    public GameObject continueBtnLS;
    public GameObject separators;
    public GameObject titleObtainedItems;
    public GameObject titleObtainedExp;
    public GameObject BGLastScreen;
    public GameObject backtolobbyBtn;
    //Final Screens
    public GameObject separatorsFS;
    public GameObject titleObtainedItemsFS;
    public GameObject titleObtainedExpFS;
    public GameObject victoryFS;
    public GameObject defeatFS;
    public Image[] alliesFS;
    public Image[] obtainedItemsFS;
    public Text[] obtainedItemsTextFS;

    //PARENT
    public Image ObtainedItems;
    public Image[] ObtainedItems2;
    public Image[] ObtainedItems3;
    public Text[] obtainedExtraItems;
    public Sprite summonGem;

    //Check if the level has already been won previously
    bool levelCompleted;

    //SPRITES
    public Sprite[] goldItems;
    public Sprite[] expItems;
    public Sprite[] ascendItems;
    public Sprite[] obtainedEspecialCurrencySprites;

    //Obtained gold
    public static int obtainedGold;
    public static int obtainedCandy;
    public static int obtainedSpecialEvents;
    public Text obtainedGoldText;

    //Obtained EXP
    public Text obtainedExpText;
    private int expRequiredTemp;
    /// <summary>
    /// Experience needed for each level, filled in Start: 21 entries starting at 1000 and rising by
    /// 250, so entry 0 is 1000, entry 1 is 1250 and entry 20 is 1000 + 20 × 250 = 6000.
    /// </summary>
    private int[] experienceRequiredforLvlUp = new int[21];
    public Image[] alliesExpBar;
    public Text[] alliesLvl;
    public Text[] alliesLvlUp;
    public GameObject[] lvlUpAllies;
    private int[] alliesLvlTemp = new int[4];
    private int initExperience;

    //GameObject
    public GameObject goldImage;
    public Text obtainedExp;
    public Text goldObtained;
    public Image objetoTransparente;
    public Animator BGVictoryDefeat;
    public Animator TitleVictory;
    public Animator TitleDefeat;
    public Animator BGFinal;

    /// <summary>
    /// Each behaviour script is looked up once from its GameObject in Awake and cached in the
    /// matching private field, so the turn logic never searches for components during play.
    /// </summary>
    public GameObject objectQuestBehaviour;
    private GameQuestBehaviour scriptQuestBehaviour;

    public GameObject objectEnemyBehaviour;
    private EnemyBehaviour scriptEnemyBehaviour;

    public GameObject objectAllyBehaviour;
    private AllyBehaviour scriptAllyBehaviour;

    public GameObject objectGuiBehaviour;
    private GuiBehaviour scriptGuiBehaviour;

    public GameObject objectActionBehaviour;
    private ActionBehaviour scriptActionBehaviour;

    public GameObject objectInterstitialAds;
    private InterstitialAds scriptInterstitialAds;

    //Arrays
    private int[] inits = new int[8];
    /// <summary>
    /// Tie list for GetTurns. Entry 0 holds the slot with the highest initiative, and entries from
    /// 1 on hold the slots that equal it; -1 marks an unused entry. Update fills it with -1 before
    /// the first scan, and GetTurns clears it again after breaking a tie.
    /// </summary>
    private int[] initsIDs = new int[8];

    /// <summary>
    /// Seconds left before the battle starts. Start sets it to 3, and Update counts it down by the
    /// frame time.
    /// </summary>
    private float timer;
    /// <summary>
    /// Becomes true once Update has started the battle. This stops the countdown and keeps the
    /// setup from running a second time.
    /// </summary>
    private bool flag = false;

    /// <summary>
    /// Caches the sibling behaviour scripts from the assigned objects. Because this runs in Awake,
    /// the references exist before Start and before the first Update uses scriptGuiBehaviour or
    /// GetTurns uses the enemy and GUI scripts.
    /// </summary>
    void Awake()
    {
        scriptEnemyBehaviour = objectEnemyBehaviour.gameObject.GetComponent<EnemyBehaviour>();
        scriptQuestBehaviour = objectQuestBehaviour.gameObject.GetComponent<GameQuestBehaviour>();
        scriptAllyBehaviour = objectAllyBehaviour.gameObject.GetComponent<AllyBehaviour>();
        scriptGuiBehaviour = objectGuiBehaviour.gameObject.GetComponent<GuiBehaviour>();
        scriptActionBehaviour = objectActionBehaviour.gameObject.GetComponent<ActionBehaviour>();
        scriptInterstitialAds = objectInterstitialAds.gameObject.GetComponent<InterstitialAds>();
    }
    /// <summary>
    /// Shows both combat backgrounds, arms the three-second start delay with flag cleared, and
    /// builds the level-up experience table.
    /// </summary>
    void Start()
    {
        combatBackground.SetActive(true);
        combatBackground2.SetActive(true);
        timer = 3f;
        flag = false;

        //SET THE EXPERIENCE REQUIRED FOR EACH LVL UP
        initExperience = 1000;
        experienceRequiredforLvlUp[0] = initExperience;
        // Each entry costs 250 more than the one before it. The running total in initExperience
        // carries forward, so every entry builds on the previous value rather than on 1000.
        for (int i = 1; i < experienceRequiredforLvlUp.Length; i++)
        {
            initExperience += 250;
            experienceRequiredforLvlUp[i] = initExperience;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The countdown only runs until the battle has started. After that, flag stays true and
        // Update does no work on any later frame.
        if (flag == false)
        {
            timer -= Time.deltaTime;    
        }

        // This fires once, on the first frame where the three seconds have run out; setting flag
        // at the end closes the branch for good.
        if (timer <= 0 && flag == false)
        {
            scriptGuiBehaviour.GUIActive();
            turn = 1;
            // Only Spanish gets its own label. Every other system language, English included,
            // shows the English text.
            switch (Application.systemLanguage)
            {
                //Spanish
                case SystemLanguage.Spanish:
                    turnText.text = "Turnos: " + turn;
                    break;
                //English
                case SystemLanguage.English:
                    turnText.text = "Turns: " + turn;
                    break;
                //English in case there is no translation
                default:
                    turnText.text = "Turns: " + turn;
                    break;
            }
            // Setting every tie entry to -1 lets the draw check in GetTurns tell a real tie from
            // an empty list on the very first scan.
            for (int i = 0; i < 8; i++)
            {
                initsIDs[i] = -1;
            }
            // The order matters. Initialization must mark empty slots as done before GetTurns
            // skips them, and GetInitiatives must fill inits before the scan compares them.
            Initialization();

            GetInitiatives();
            GetTurns();
            flag = true;
        }   
    }

    /// <summary>
    /// Starts a fresh round. It clears defeat and every passedTurn flag, then marks the slot of
    /// each missing ally (0-3) or missing enemy (4-7) as already done. Marking empty slots as done
    /// keeps GetTurns from choosing them and lets ResetTurns treat a round as finished once the
    /// fighters present have all acted.
    /// </summary>
    public void Initialization()
    {
        defeat = false;

        for (int i = 0; i < passedTurn.Length; i++)
        {
            passedTurn[i] = false;
        }

        // Slot i and slot i + 4 are the same position on the ally and enemy sides, so one loop of
        // four covers all eight slots.
        for (int i = 0; i < 4; i++)
        {
            if (InitManager.allies[i] == null)
            {
                passedTurn[i] = true;
            }
            if (EnemyManager.enemies[i] == null)
            {
                passedTurn[i + 4] = true;
            }
        }
        activeTurn = 0;
        enemyTurn = false;
    }

    /// <summary>
    /// Subtracts the current leader's Passive value from stats of each present ally, with the stats
    /// chosen by the leader's Id. An Id with no case leaves every stat as it is. The order of the
    /// cases has no effect, because a switch matches by value.
    /// </summary>
    void RemoveAllyPassives()
    {
        
        // Because the test is a strict greater-than, a leader index of 0 never reaches the switch.
        // The null test keeps Id from being read out of an empty slot.
        if (DataBase.allyLeader > 0 && InitManager.allies[DataBase.allyLeader] != null)
        {
            //Passive bonus linked to the leader
            switch (InitManager.allies[DataBase.allyLeader].Id)
            {
                //Andarth
                case 1:
                    // With a Passive of 5, each present ally loses 5 Armor. Empty slots are
                    // skipped, so a null entry is never touched.
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Ulthar
                case 2:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Nyloth
                case 3:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Eldar
                case 4:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Epiklon
                case 5:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Oponix
                case 6:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Ambes
                case 7:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            // maxHP lives in DataBase and is indexed by the same slot i as the
                            // ally, so only the maxima of filled slots are lowered.
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Magnus
                case 8:
                    // These cases change no ally stat. They set the shared
                    // DataBase.healingIncrease back to 0.
                    DataBase.healingIncrease = 0;
                    break;
                //Andarth2
                case 17:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Ulthar2
                case 18:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Nyloth2
                case 19:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Eldar2
                case 20:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Epiklon2
                case 21:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Oponix2
                case 22:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Ambes2
                case 23:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Magnus2
                case 24:
                    DataBase.healingIncrease = 0;
                    break;
                //Ambes3
                case 25:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                            // Besides the maximum, current Hp drops by the same amount, so with
                            // Passive 3 both maxHP and Hp fall by 3.
                            InitManager.allies[i].Hp -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Magnus3
                case 26:
                    DataBase.healingIncrease = 0;
                    break;
                //Epiklon3
                case 27:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Nyloth3
                case 28:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Ambes4
                case 34:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Magnus4
                case 35:
                    DataBase.healingIncrease = 0;
                    break;
                //Epiklon4
                case 36:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Nyloth4
                case 37:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Ambes5
                case 9:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Epiklon5
                case 10:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Eldar5
                case 11:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Magnus5
                case 12:
                    DataBase.healingIncrease = 0;
                    break;
                //Ambes6
                case 38:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Epiklon6
                case 39:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Eldar6
                case 40:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Magnus6
                case 41:
                    DataBase.healingIncrease = 0;
                    break;
                //Ambes7
                case 42:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Nyloth7
                case 43:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Ambes8
                case 44:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Epiklon8
                case 45:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Ambes9
                case 46:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Nyloth9
                case 47:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Ambes10
                case 48:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Epiklon10
                case 49:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Ambes10
                case 13:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Epiklon9
                case 14:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Eldar9
                case 15:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Magnus9
                case 16:
                    // This is a combined case: the healing bonus is cleared and every present
                    // ally's Initiative is lowered as well.
                    DataBase.healingIncrease = 0;

                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Oponix11
                case 50:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Ambes11
                case 51:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Magnus11
                case 52:
                    DataBase.healingIncrease = 0;

                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Eldar11
                case 53:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Andarth13
                case 65:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Eldar13
                case 66:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Eldar14
                case 67:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Magnus13
                case 68:
                    DataBase.healingIncrease = 0;

                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Nyloth9
                case 29:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                            // The offset applies to Passive before the subtraction. With Passive
                            // 5, Dodge falls by 5 - 1 = 4, not 6, while Initiative falls by the
                            // full 5.
                            InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive - 1;
                        }
                    }
                    break;
                //Oponix9
                case 30:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Ambes9
                case 31:
                    DataBase.healingIncrease = 0;

                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            // After the healing bonus is cleared, each maximum falls by Passive -
                            // 1; for example, Passive 4 lowers maxHP by 3.
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive - 1;
                        }
                    }
                    break;
                //Eldar9
                case 32:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                            // With Passive 5, Accuracy drops by 5 and Critical drops by 5 + 3 = 8.
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive + 3;
                        }
                    }
                    break;
                //Oponix13
                case 60:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Nyloth13
                case 61:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Eldar13
                case 62:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                            // Here the offset is subtracted. Passive 5 lowers Critical by 2, and a
                            // Passive below 3 makes the amount negative, so Critical goes up; for
                            // example, Passive 2 raises it by 1.
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive - 3;
                        }
                    }
                    break;
                //Magnus13
                case 63:
                    DataBase.healingIncrease = 0;

                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Eldar15
                case 69:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                            // Armor uses Passive - 1, so Passive 6 lowers Critical by 6 and Armor
                            // by 5.
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive - 1;
                        }
                    }
                    break;
                //Andarth17
                case 74:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Nyloth17
                case 75:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive - 1;
                        }
                    }
                    break;
                //Eldar17
                case 76:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive + 3;
                        }
                    }
                    break;
                //Magnus17
                case 77:
                    DataBase.healingIncrease = 0;

                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive - 1;
                        }
                    }
                    break;
                //Ambes11
                case 33:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                            // Each stat has its own offset. With Passive 4, maxHP falls by 4,
                            // Armor by 6 and Critical by 3.
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive + 2;
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive - 1;
                        }
                    }
                    break;
                //Itophan13
                case 64:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                            // With Passive 4, Critical drops by 4, Initiative by 4 - 2 = 2 and
                            // Dodge by 4 + 1 = 5.
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive - 2;
                            InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive + 1;
                        }
                    }
                    break;
                //Itophan15
                case 70:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive + 3;
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive + 1;
                        }
                    }
                    break;
                //Itophan17
                case 71:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive - 2;
                        }
                    }
                    break;
                //Itophan18
                case 72:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive + 2;
                            InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                //Itophan20
                case 73:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            // Both amounts are raised. Passive 4 lowers maxHP by 5 and Initiative
                            // by 6.
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive + 1;
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive + 2;
                        }
                    }
                    break;
                //Itophan21
                case 78:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive - 2;
                            // With Passive 2, Critical and Dodge do not change at all, since 2 - 2
                            // = 0; only Accuracy falls by 2.
                            InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive - 2;
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Copies current initiatives into inits. The cast to int drops any fraction, so 7.9 becomes 7.
    /// Empty slots get -1, and GetTurns skips them because their slots are empty and marked done.
    /// </summary>
    void GetInitiatives()
    {
        for (int i = 0; i < 4; i++)
        {
            if (InitManager.allies[i] != null)
            {
                // Ties are decided on these truncated values, so initiatives of 7.2 and 7.9 both
                // become 7 and count as a draw.
                inits[i] = (int)InitManager.allies[i].Initiative;
            }
            else
            {
                inits[i] = -1;
            }
            if (EnemyManager.enemies[i] != null)
            {
                // Enemy initiatives go to slot i + 4, matching the slot layout that passedTurn and
                // GetTurns use.
                inits[i + 4] = (int)EnemyManager.enemies[i].Initiative;
            }
            else
            {
                inits[i + 4] = -1;
            }
        }
    }

    /// <summary>
    /// Picks the next fighter. Slots 0-3 are allies and 4-7 are enemies, so activeTurn comes out as
    /// a slot number and is converted back to a side index at the end. initMax is not reset here,
    /// so callers must clear it to int.MinValue first, as ChangeTurn does. Otherwise a fighter
    /// below the previous maximum could never win the scan.
    /// </summary>
    public void GetTurns()
    {
        // j is the next free entry in initsIDs. It restarts at 1 whenever a new leader is found,
        // so entries 1 to j - 1 hold the slots tied with that leader.
        int j = 1;
        int id = 0;
        // The scan runs from slot 0 to 7. On equal initiative, the earlier slot becomes the leader
        // and later ones join it as ties, so allies are always listed before enemies.
        for (int i = 0; i < 8; i++)
        {
            if (i < 4)
            {
                id = i;
            }
            else
            {
                id = i - 4;
            }
            //ASSING TURN
            if (i < 4)
            {
                // The equality test runs before the greater-than test. This way, a slot that
                // raises initMax is not also added as its own tie on the same pass.
                if (inits[i] == initMax && passedTurn[i] == false && InitManager.allies[id] != null)
                {
                    initsIDs[j] = i;
                    j++;
                }
                // initMax starts below every initiative, so the first fighter still to act
                // claims the lead even at initiative 0 or lower.
                if (inits[i] > initMax && passedTurn[i] == false && InitManager.allies[id] != null)
                {
                    initsIDs[0] = i;
                    j = 1;
                    initMax = inits[i];
                    activeTurn = i;
                }
            }
            else
            {
                // Enemy slots go through the same two tests against EnemyManager. Here id turns
                // slot 4-7 back into enemy index 0-3 for the null check.
                if (inits[i] == initMax && passedTurn[i] == false && EnemyManager.enemies[id] != null)
                {
                    initsIDs[j] = i;
                    j++;
                }
                if (inits[i] > initMax && passedTurn[i] == false && EnemyManager.enemies[id] != null)
                {
                    initsIDs[0] = i;
                    j = 1;
                    initMax = inits[i];
                    activeTurn = i;
                }
            }
        }   
        //CHECK DRAW
        if (initsIDs[0] != -1 && initsIDs[1] != -1)
        {   
            // Random.Range with int arguments excludes its upper bound, so it returns 0 to j - 1.
            // For example, if ally slot 1 and enemy slot 5 both lead with 8, slot 1 sets entry 0
            // and j = 1, then slot 5 adds entry 1 and j = 2, so each has an equal chance.
            int chosenOne = Random.Range(0, j);
            activeTurn = initsIDs[chosenOne];
            // Clearing the tie list means the next scan's draw check starts from -1 again.
            for (int i = 0; i < initsIDs.Length; i++)
            {
                initsIDs[i] = -1;
            }
        }

        //RESET BUTTONS COLORS
        StartCoroutine(DesactiveSpells());


        // Slot numbers 4-7 become enemy indexes 0-3 and set enemyTurn. Slot numbers 0-3 are
        // already ally indexes, and enemyTurn is left as the caller set it.
        if (activeTurn >= 4)
        {
            activeTurn -= 4;
            enemyTurn = true;
            if (passedTurn[activeTurn + 4] == false)
            {
                // Spells receives the enemy index, while TurnBarController expects the slot
                // number, so the second call adds 4 back.
                StartCoroutine(scriptEnemyBehaviour.Spells(activeTurn));
                scriptGuiBehaviour.TurnBarController(activeTurn + 4);
                
            }
        }
        else
        {
            
            // The passedTurn check keeps a slot that is already done from being announced again.
            if(passedTurn[activeTurn] == false)
            {
                scriptGuiBehaviour.ButtonOpenInfoAllies(activeTurn);
                scriptGuiBehaviour.TurnBarController(activeTurn);
            }
        }
    }

    /// <summary>
    /// Ends the current fighter's turn and then either picks the next fighter or, when one side has
    /// nobody left, starts the ending. A side counts as present through its non-null entries in
    /// InitManager.allies or EnemyManager.enemies; if both sides are empty, neither ending starts.
    /// </summary>
    public void ChangeTurn()
    {
        int j = 0;
        int k = 0;

        for (int i = 0; i < 4; i++)
        {
            if (InitManager.allies[i] != null)
            {
                j++;
            }
            if (EnemyManager.enemies[i] != null)
            {
                k++;
            }
        }

        if (j > 0 && k > 0)
        {
            // activeTurn is a side index here, so an enemy's slot is activeTurn + 4. enemyTurn is
            // cleared because GetTurns only ever sets it to true; without this, an ally chosen
            // next would still read as an enemy turn.
            if (enemyTurn)
            {
                passedTurn[activeTurn + 4] = true;
                enemyTurn = false;
            }
            else
            {
                passedTurn[activeTurn] = true;
            }
            // ResetTurns has to run before GetTurns. When this was the last slot of the round, it
            // clears passedTurn and reloads inits; otherwise GetTurns would find no slot left to
            // act.
            ResetTurns();

            initMax = int.MinValue;
            GetTurns();
            // itemBlock is shown during enemy turns and hidden during ally turns, following the
            // choice GetTurns has just made.
            if (enemyTurn)
            {
                scriptAllyBehaviour.itemBlock.SetActive(true);
            }
            else
            {
                scriptAllyBehaviour.itemBlock.SetActive(false);
            }

        }
        else
        {
            // Allies remain and no enemies do. A battle flagged by MapBehaviour.bossBattle ends
            // through VictoryLS, and any other battle ends through Victory.
            if (j > 0)
            {
                if (MapBehaviour.bossBattle)
                {
                    StartCoroutine(VictoryLS());
                }
                else
                {
                    StartCoroutine(Victory());
                }
            }

            // Enemies remain and no allies do, so defeat is recorded before the Defeat coroutine
            // starts.
            if (k > 0)
            {
                defeat = true;
                StartCoroutine(Defeat());
            }
        }
    }

    /// <summary>
    /// Checks whether any of the eight slots still has to act, and if none does, opens the next
    /// round. While at least one passedTurn entry is false, it returns without changing anything.
    /// </summary>
    public void ResetTurns()
    {
        bool end = false;
        int j = 0;
        while (end == false)
        {
            // j <= 7 is tested first so that passedTurn is never indexed at 8. The && stops before
            // the array is read.
            if (j <= 7 && passedTurn[j] == false)
            {
                end = true;
            }
            // All eight slots are done. Initialization clears the flags and marks empty slots
            // again, GetInitiatives reloads inits so stat changes from the last round count,
            // TurnController is called for the new round, and the round counter and its label go
            // up by one.
            if (j > 7)
            {
                Initialization();
                GetInitiatives();
                scriptActionBehaviour.TurnController();
                turn++;
                switch (Application.systemLanguage)
                {
                    //Spanish
                    case SystemLanguage.Spanish:
                        turnText.text = "Turnos: " + turn;
                        break;
                    //English
                    case SystemLanguage.English:
                        turnText.text = "Turns: " + turn;
                        break;
                    //English in case there is no translation
                    default:
                        turnText.text = "Turns: " + turn;
                        break;
                }
                end = true;
            }
            j++;
        }
    }
}
