/*
 * Drives the player side of a turn-based battle. On Awake it caches the turn, quest, action, enemy
 * and GUI scripts from their scene objects. On Start it sets up each party slot from
 * InitManager.allies and records where four enemies and four enemy death animators start. Empty
 * slots are hidden; filled slots get an animator controller chosen by the ally's Id, and an aura
 * controller when AscensionLvl is 1. Sound helpers play item or spell clips on a per-slot
 * AudioSource unless DataBase.muteSFX is set, and Spell1 turns a first-spell click into the
 * coroutine matching the active ally's Id.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    //--------------------------------Gameobjects & Animators-----------------------------------
    public Animator[] ascendAuraAnimator;
    /// <summary>
    /// Assigned to an entry of ascendAuraAnimator during Initialitation only when that slot's ally
    /// has AscensionLvl equal to 1; slots at any other level keep whatever controller the scene
    /// gave them.
    /// </summary>
    public RuntimeAnimatorController ascendAura;
    public Image[] shadowImage;
    public Sprite[] shadows;
    public GameObject spellBlock;
    public GameObject itemBlock;

    //-------------------------------------Sounds------------------------------------
    public AudioClip[] itemSFX;
    public AudioSource deathAS;
    /// <summary>
    /// Indexed by party slot: ControlItemsSfx and ControlSpellSfx put a clip on charAS[target] and
    /// play it. Playing a new clip on one entry replaces whatever that entry was playing, so two
    /// sounds sent to the same slot in quick succession cut each other off.
    /// </summary>
    public AudioSource[] charAS;
    /// <summary>
    /// Read as spellSFX[audio] by ControlSpellSfx when its repetido argument is false, which is the
    /// default.
    /// </summary>
    public AudioClip[] spellSFX;
    /// <summary>
    /// Read instead of spellSFX when ControlSpellSfx is called with repetido true; both arrays are
    /// indexed by the same audio argument, so that index must exist in whichever array the flag
    /// selects.
    /// </summary>
    public AudioClip[] spellSFXRepetidos;

    public Text[] textDamage;
    public Text[] textBleed;

    public Sprite transparente;

    /// <summary>
    /// Must hold at least four entries, because Start reads indices 0 to 3 and stores their
    /// positions in positionAnimDeathEnemies.
    /// </summary>
    public GameObject[] enemyDeathAnimators;
    /// <summary>
    /// Filled once in Start with the positions of the first four enemy objects; the array is fixed
    /// at four entries, so enemy indices above 3 have no stored position here.
    /// </summary>
    private Vector3[] positionEnemies = new Vector3[4];
    /// <summary>
    /// Filled once in Start from enemyDeathAnimators 0 to 3, pairing index for index with
    /// positionEnemies.
    /// </summary>
    private Vector3[] positionAnimDeathEnemies = new Vector3[4];

    public Image attackRangeImage;
    public Sprite[] attackRangeSprites;
    public GameObject[] attackRangeIndicators;
    /// <summary>
    /// Indexed by the same slot number as alliesAnimators: Initialitation deactivates
    /// alliesGameObjects[i] when InitManager.allies[i] is null, so this needs at least as many
    /// entries as alliesAnimators.
    /// </summary>
    public GameObject[] alliesGameObjects;
    /// <summary>
    /// Its Length sets how many party slots Initialitation visits; InitManager.allies,
    /// alliesGameObjects and ascendAuraAnimator are all read with the same index, so each must be
    /// at least this long.
    /// </summary>
    public Animator[] alliesAnimators;
    public Animator[] enemiesAnimators;
    public Animator[] spellsAnimators;
    public Animator[] effectAnimators;
    public Animator[] textAnimators;
    public Animator[] textBleedAnimators;
    /// <summary>
    /// Indexed by ally Id, not by slot: an ally with Id 45 needs an entry at index 45, so this
    /// array must be longer than the largest Id that can appear in InitManager.allies.
    /// </summary>
    public RuntimeAnimatorController[] alliesAnimations;
    public RuntimeAnimatorController[] effectAnimations;
    public RuntimeAnimatorController spellAnimation;
    public RuntimeAnimatorController textAnimation;
    public Button[] itemBtns;
    public Button[] spellsBtns;
    /// <summary>
    /// Spell1 clears the runtime click listeners of each of these buttons, after the stun check and
    /// before its turn checks.
    /// </summary>
    public Button[] charBtns;

    //Variables
    /// <summary>
    /// PlayerToPlayer
    /// </summary>
    private int dmg;//Daño
    private int heal;//Curacion
    private int boost;//Incremento de Daño
    private int boost2;
    private int boost3;
    private int boost4;
    private int debuff;//Disminucion/Debilidad
    private int debuff2;
    private int debuff3;
    private int debuff4;
    /// <summary>
    /// Not read or written by the shown methods.
    /// </summary>
    private bool guard;
    /// <summary>
    /// ControlItemsSfx and ControlSpellSfx each have a parameter also named target, which hides
    /// this field inside them, so those two methods never touch it.
    /// </summary>
    private int target;

    //'Comprobacion'
    /// <summary>
    /// Para saber si el usuario activo una habilidad
    /// </summary>
    private bool spellActivated1;
    /// <summary>
    /// Spell1 clears spellActivated2 and spellActivated3 together (after calling CancelSpell)
    /// whenever either is set, so after Spell1 passes its stun check, spellActivated1 is the only
    /// one of the three that is true.
    /// </summary>
    private bool spellActivated2;
    private bool spellActivated3;
    /// <summary>
    /// Para saber si el usuario activo el objeto
    /// </summary>
    private bool itemActivated1;
    private bool itemActivated2;
    private bool itemActivated3;
    private bool item1;
    private bool item2;
    private bool item3;
    /// <summary>
    /// Para saber si el usuario activo una Habilidad/o No activa nada
    /// </summary>
    public static bool spellActivated;
    /// <summary>
    /// Static, so spellActivated and itemActivated are single values shared by every AllyBehaviour
    /// instance and readable from other classes without a reference; static fields also keep their
    /// value when a new scene loads.
    /// </summary>
    public static bool itemActivated;

    //Object
    public GameObject[] atkIndicators;
    /// <summary>
    /// Spell1 only ever shows index 0, in every case that starts a coroutine, and never hides it.
    /// </summary>
    public GameObject[] cancelSpells;
    public GameObject[] cancelItems;
    public GameObject objectQuestBehaviour;
    private GameQuestBehaviour scriptQuestBehaviour;
    public GameObject objectTurnBehaviour;
    private TurnBehaviour scriptTurnBehaviour;
    public GameObject objectActionBehaviour;
    private ActionBehaviour scriptActionBehaviour;
    public GameObject objectEnemyBehaviour;
    /// <summary>
    /// Start reads enemiesGameObjects through this reference, so it has to be assigned in Awake
    /// before Start runs.
    /// </summary>
    private EnemyBehaviour scriptEnemyBehaviour;    
    public GameObject objectGuiBehaviour;
    private GuiBehaviour scriptGuiBehaviour;

    //Item Value & Image
    public Image[] imgItems;
    public Image[] imgSpells;
    public Image[] imgBorders;
    public Text[] itemsUses;
    public Sprite[] spriteItems;
    public Sprite[] spriteSpells;
    public Sprite[] spriteBorders;

    //Al enemigo que le pegas
    private int enemyObj1;
    private int enemyObj2;
    private int enemyObj3;
    private int enemyObj4;

    //Cambiar color de texto

    private Color[] textColors = new Color[6];

    // ~~~~ Achievements ~~~~
    private static Dictionary<string, int> aal;

    //..............Start / Update...............
    private void Awake()
    {
        // Unity runs Awake on active objects before their Start, so caching these references here
        // lets Start and Initialitation use them. GetComponent returns null when the object lacks
        // that component, and any later member access through such a field would throw.
        scriptTurnBehaviour = objectTurnBehaviour.gameObject.GetComponent<TurnBehaviour>();
        scriptQuestBehaviour = objectQuestBehaviour.gameObject.GetComponent<GameQuestBehaviour>();
        scriptActionBehaviour = objectActionBehaviour.gameObject.GetComponent<ActionBehaviour>();
        // Start depends on this one in particular to read enemy positions.
        scriptEnemyBehaviour = objectEnemyBehaviour.gameObject.GetComponent<EnemyBehaviour>();
        scriptGuiBehaviour = objectGuiBehaviour.gameObject.GetComponent<GuiBehaviour>();
    }

    /// <summary>
    /// Initialitation runs first, then the position reads; those reads need scriptEnemyBehaviour
    /// from Awake and enemiesGameObjects holding at least four objects.
    /// </summary>
    void Start()
    {
        Initialitation();
        #region PositionEnemies
        // Vector3 is a struct, so these are snapshots of the starting positions: later movement of
        // the enemy objects does not change the stored values.
        positionEnemies[0] = scriptEnemyBehaviour.enemiesGameObjects[0].transform.position;
        positionEnemies[1] = scriptEnemyBehaviour.enemiesGameObjects[1].transform.position;
        positionEnemies[2] = scriptEnemyBehaviour.enemiesGameObjects[2].transform.position;
        positionEnemies[3] = scriptEnemyBehaviour.enemiesGameObjects[3].transform.position;

        // Saved in the same way as the enemy positions, one per death animator, indices 0 to 3
        // matching the enemy indices above.
        positionAnimDeathEnemies[0] = enemyDeathAnimators[0].transform.position;
        positionAnimDeathEnemies[1] = enemyDeathAnimators[1].transform.position;
        positionAnimDeathEnemies[2] = enemyDeathAnimators[2].transform.position;
        positionAnimDeathEnemies[3] = enemyDeathAnimators[3].transform.position;
        #endregion
    }

    void Update()
    {

    }

    /// <summary>
    /// Called once from Start. ChangeShadows is called only after the loop has shown or hidden
    /// every slot and assigned its controllers.
    /// </summary>
    private void Initialitation()
    {
        // Stores this scene's name in the shared DataBase field as part of battle setup.
        DataBase.lastSceneLoaded = "Game";
        // Six preset colours, RGB from 0 to 1 with alpha 1 from the three-argument constructor: 0
        // white, 1 red (0.83, 0, 0), 2 green (0, 0.83, 0.03), 3 sky blue (0, 0.75, 1), 4 orange
        // (1, 0.43, 0), 5 purple (0.74, 0.09, 0.97).
        textColors[0] = new Color(1, 1, 1);
        textColors[1] = new Color(.83f, 0, 0);
        textColors[2] = new Color(0, .83f, .03f);
        textColors[3] = new Color(0, .75f, 1);
        textColors[4] = new Color(1, .43f, 0);
        textColors[5] = new Color(.74f, .09f, .97f);

        // The loop count comes from alliesAnimators.Length; InitManager.allies must have at least
        // that many entries, and any entries beyond it are not visited.
        for (int i = 0; i < alliesAnimators.Length; i++)
        {
            // A null entry marks an empty slot: its GameObject is switched off and none of its
            // animators are changed.
            if (InitManager.allies[i] != null)
            {

                // Only ascension level exactly 1 gets the aura controller; any other level leaves
                // ascendAuraAnimator[i] as the scene set it.
                if (InitManager.allies[i].AscensionLvl == 1)
                    ascendAuraAnimator[i].runtimeAnimatorController = ascendAura;
                // The controller is picked by Id, independent of slot: an ally with Id 8 sitting
                // in slot 2 gets alliesAnimations[8] on alliesAnimators[2].
                alliesAnimators[i].runtimeAnimatorController = alliesAnimations[InitManager.allies[i].Id];
            }
            else
            {
                // Deactivating the slot hides it and stops its components from updating.
                alliesGameObjects[i].SetActive(false);
            }
        }

        ChangeShadows();
    }

    #region Sounds
    /// <summary>
    /// Plays itemSFX[audio] on charAS[target]. When DataBase.muteSFX is true nothing changes, not
    /// even the assigned clip. Setting clip and then calling Play restarts that source from the
    /// start. Example: ControlItemsSfx(1, 3) plays itemSFX[3] on charAS[1], cutting off anything
    /// slot 1 was playing.
    /// </summary>
    private void ControlItemsSfx(int target, int audio)
    {
        if (!DataBase.muteSFX)
        {
            charAS[target].clip = itemSFX[audio];
            charAS[target].Play();
        }
    }
    /// <summary>
    /// Same pattern as ControlItemsSfx, but repetido picks the clip array: false (the default)
    /// reads spellSFX[audio], true reads spellSFXRepetidos[audio]. So ControlSpellSfx(0, 2) plays
    /// spellSFX[2] on charAS[0], and ControlSpellSfx(0, 2, true) plays spellSFXRepetidos[2] on the
    /// same source.
    /// </summary>
    private void ControlSpellSfx(int target, int audio, bool repetido = false)
    {
        // The mute check is repeated inside both branches, so a muted game leaves the source and
        // its clip untouched whichever array was requested.
        if (!repetido)
        {
            if (!DataBase.muteSFX)
            {
                charAS[target].clip = spellSFX[audio];
                charAS[target].Play();
            }
        }
        else
        {
            if (!DataBase.muteSFX)
            {
                charAS[target].clip = spellSFXRepetidos[audio];
                charAS[target].Play();
            }
        }
    }
    #endregion

    #region Atacks

    /// <summary>
    /// ***********************************************
    /// ***********************************************
    /// 
    ///                 PLAYER TO PLAYER
    ///                 ---ATACKS---
    /// 
    /// ***********************************************
    /// ***********************************************
    /// </summary>
    public void Spell1()
    {
        // The whole handler is skipped while the active ally is stunned. ActionBehaviour.stuned is
        // indexed by TurnBehaviour.activeTurn, the same index used for InitManager.allies below,
        // so a stunned ally's click changes no flags and no listeners.
        if (!ActionBehaviour.stuned[TurnBehaviour.activeTurn])
        {
            // Set before the enemy-turn and notYourTurn checks, so the flag is on even when those
            // checks keep the coroutine from starting.
            spellActivated1 = true;

            // A single | on two bools evaluates both sides and gives the same result as ||.
            // Switching from spell two or three to spell one calls CancelSpell first and then
            // clears both flags.
            if (spellActivated2 | spellActivated3)
            {

                CancelSpell();
                spellActivated2 = spellActivated3 = false;

            }

            // Runs for every character button before the turn checks, so any click on spell one
            // clears earlier runtime click handlers even when no spell coroutine starts.
            for (int i = 0; i < charBtns.Length; i++)
            {

                // RemoveAllListeners drops only listeners added from script; ones wired in the
                // Inspector stay attached.
                charBtns[i].onClick.RemoveAllListeners();

            }

            // During the enemy turn nothing is started, although the flag and listener changes
            // above still stand.
            if (!TurnBehaviour.enemyTurn)
            {
                // Dispatch is on the active ally's Id, not its slot. Case labels are not in
                // numeric order; C# matching does not depend on order, and each Id may appear only
                // once. Several Ids share a coroutine, for example 1 and 17 both start
                // GolpeFuerte. An Id with no case reaches default and starts nothing.
                switch (InitManager.allies[TurnBehaviour.activeTurn].Id)
                {
                    #region warrior
                    // Every case repeats one guard: when GuiBehaviour.notYourTurn is true it does
                    // nothing, otherwise it starts its coroutine and shows cancelSpells[0]. The
                    // coroutine belongs to this MonoBehaviour, so deactivating its GameObject or
                    // destroying the component stops it.
                    case 1:
                        {
                            //GOLPE FUERTE--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // StartCoroutine runs the coroutine body up to its first yield
                                // before returning, so that first stretch executes before
                                // cancelSpells[0] is shown on the next line.
                                StartCoroutine(GolpeFuerte());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region hunter
                    // Id 2 shares DisparoPerforante with Ids 27 and 36.
                    case 2:
                        {
                            //DISPARO PERFORANTE--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(DisparoPerforante());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region assasin
                    // Id 3 shares SentenciaVenenosa with Id 19.
                    case 3:
                        {
                            //SENTENCIA VENENOSA--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(SentenciaVenenosa());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region knight
                    // Id 4 shares CorteSangrante with Id 20.
                    case 4:
                        {
                            //Corte Sangrante--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(CorteSangrante());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region ranger
                    // Id 5 shares FlechaCertera with Id 21.
                    case 5:
                        {
                            //Flecha Certera--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(FlechaCertera());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region chaos knight 
                    // Corte is started by Id 6 alone.
                    case 6:
                        {
                            //Corte--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(Corte());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region barbaric
                    // Id 7 shares GolpeDoble with Id 23.
                    case 7:
                        {
                            //Golpe Doble--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(GolpeDoble());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region dark wizard
                    // Id 8 shares GolpeMagico with Id 24.
                    case 8:
                        {
                            //Golpe Magico--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(GolpeMagico());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region priest
                    // Meditacion is started by Id 25 alone.
                    case 25:
                        {
                            //Meditacion--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(Meditacion());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region cleric
                    // Id 26 shares Anulacion with Id 35.
                    case 26:
                        {
                            //Anulacion--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(Anulacion());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region heavy hunter
                    // Id 27 uses the same DisparoPerforante coroutine as Ids 2 and 36.
                    case 27:
                        {
                            //Disparo Perforante--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(DisparoPerforante());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region holy knight
                    // Id 28 shares CorteLigero with Id 37.
                    case 28:
                        {
                            //Corte Ligero--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(CorteLigero());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region hero
                    // Id 9 shares Espadazo with Id 38.
                    case 9:
                        {
                            //Espadazo--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(Espadazo());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region mercenary
                    // Id 10 shares FlechaVoraz with Id 39.
                    case 10:
                        {
                            //FlechaVoraz--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(FlechaVoraz());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region temple knight
                    // Id 11 shares CortePreciso with Id 40.
                    case 11:
                        {
                            //Corte Preciso--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(CortePreciso());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region enchanter
                    // Id 12 shares FlechaMagica with Id 41.
                    case 12:
                        {
                            //FlechaMagica--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(FlechaMagica());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conqueror
                    // Id 42 shares Chop with Id 46.
                    case 42:
                        {
                            //Chop--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(Chop());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region ninja
                    // Id 43 shares HojaCertera with Id 47.
                    case 43:
                        {
                            //Hoja Certera--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(HojaCertera());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region sr lancer
                    // Combustion is started by Id 44 alone.
                    case 44:
                        {
                            //Combustion--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(Combustion());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region paladin
                    // Id 45 shares LanzamientoCertero with Id 49.
                    case 45:
                        {
                            //Lanzamiento Certero--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(LanzamientoCertero());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region flame dancer
                    // Id 13 shares EspadazoLlameante with Id 54.
                    case 13:
                        {
                            //Espadazo Llameante--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(EspadazoLlameante());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region sniper
                    // Id 14 shares DisparoEnLaCabeza with Id 56.
                    case 14:
                        {
                            //Disparo En La Cabeza--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(DisparoEnLaCabeza());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region executioner
                    // Id 15 shares Ejecucion with Id 66.
                    case 15:
                        {
                            //Ejecucion--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(Ejecucion());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region summoner
                    // Id 16 shares RunaOfensiva with Id 57.
                    case 16:
                        {
                            //Runa Ofesniva--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(RunaOfensiva());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region ex ninja
                    // Id 50 shares Yokogiri with Id 65.
                    case 50:
                        {
                            //Yokogiri
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(Yokogiri());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region mad hunter
                    // Id 51 shares Segador with Id 55.
                    case 51:
                        {
                            //Segador
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(Segador());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region ex priest
                    // Id 52 shares OracionDeGuerra with Id 68.
                    case 52:
                        {
                            //OracionDeGuerra
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(OracionDeGuerra());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region ex ranger
                    // Id 53 shares GranTiro with Id 67.
                    case 53:
                        {
                            //Gran Tiro
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(GranTiro());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region ex lancer
                    // Id 29 shares Punalada with Id 75.
                    case 29:
                        {
                            //Punalada
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(Punalada());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region ex priest
                    // Id 30 shares EspadaJusticiera with Id 74.
                    case 30:
                        {
                            //Espada Justiciera
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(EspadaJusticiera());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region ex fire enchanter
                    // RafagaMagica is started by Id 31 alone.
                    case 31:
                        {
                            //Rafaga Magica
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(RafagaMagica());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region alather
                    // Canonazo is started by Id 32 alone.
                    case 32:
                        {
                            //Canonazo
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(Canonazo());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region ex satyr
                    // Latigazo is started by Id 58 alone.
                    case 58:
                        {
                            //Latigazo
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(Latigazo());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region ex silver priest
                    // Martillazo is started by Id 60 alone.
                    case 60:
                        {
                            //Martillazo
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(Martillazo());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region achilles
                    // EspadonFatuo is started by Id 33 alone.
                    case 33:
                        {
                            //Espadon Fatuo
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(EspadonFatuo());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region ex gunner
                    // Punta is started by Id 61 alone.
                    case 61:
                        {
                            //Punta
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(Punta());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region thief
                    // FlechaPesada is started by Id 62 alone.
                    case 62:
                        {
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(FlechaPesada());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region ex  puppet jockey
                    // Piroexplosion is started by Id 63 alone.
                    case 63:
                        {
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(Piroexplosion());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region eternalknight
                    // EscarchaAfilada is started by Id 69 alone.
                    case 69:
                        {
                            //EscarchaAfilada
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(EscarchaAfilada());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region vengeance leader
                    // Venganza is started by Id 64 alone.
                    case 64:
                        {
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(Venganza());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region trinity
                    // EspadaElectrica is started by Id 70 alone.
                    case 70:
                        {
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(EspadaElectrica());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region dread
                    // TorbellinoCortante is started by Id 71 alone.
                    case 71:
                        {
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(TorbellinoCortante());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region ex dwarven
                    // DisparoPotente is started by Id 72 alone.
                    case 72:
                        {
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(DisparoPotente());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region ex flame
                    // Meteorito is started by Id 73 alone.
                    case 73:
                        {
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(Meteorito());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region Paparo de taido
                    // AlientoDeFuego is started by Id 78 alone.
                    case 78:
                        {
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(AlientoDeFuego());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion


                    //**********************************************************************
                    //**********************************************************************
                    //**********************************************************************
                    /*              concursantes                    */
                    #region conc1
                    case 17:
                        {
                            // Id 17 reuses GolpeFuerte from Id 1, so changing that coroutine
                            // changes both.
                            if (!GuiBehaviour.notYourTurn)
                            {
                                StartCoroutine(GolpeFuerte());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc2
                    case 18:
                        {
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // DisparoPreciso is started by Id 18 alone.
                                StartCoroutine(DisparoPreciso());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc3
                    case 19:
                        {
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 19 reuses SentenciaVenenosa from Id 3.
                                StartCoroutine(SentenciaVenenosa());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc4
                    case 20:
                        {
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 20 reuses CorteSangrante from Id 4.
                                StartCoroutine(CorteSangrante());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc5
                    case 21:
                        {
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 21 reuses FlechaCertera from Id 5.
                                StartCoroutine(FlechaCertera());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc6
                    case 22:
                        {
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // TajoSangrante is started by Id 22 alone.
                                StartCoroutine(TajoSangrante());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc7
                    case 23:
                        {
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 23 reuses GolpeDoble from Id 7.
                                StartCoroutine(GolpeDoble());
                                cancelSpells[0].SetActive(true);
                            }

                        }
                        break;
                    #endregion
                    #region conc8
                    case 24:
                        {
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 24 reuses GolpeMagico from Id 8.
                                StartCoroutine(GolpeMagico());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc9
                    case 34:
                        {
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Porrazo is started by Id 34 alone.
                                StartCoroutine(Porrazo());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc10
                    case 35:
                        {
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 35 reuses Anulacion from Id 26.
                                StartCoroutine(Anulacion());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc11
                    case 36:
                        {
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 36 is the third Id, with 2 and 27, that starts
                                // DisparoPerforante.
                                StartCoroutine(DisparoPerforante());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc12
                    case 37:
                        {
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 37 reuses CorteLigero from Id 28.
                                StartCoroutine(CorteLigero());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc13
                    case 38:
                        {
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 38 reuses Espadazo from Id 9.
                                StartCoroutine(Espadazo());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc14
                    case 39:
                        {
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 39 reuses FlechaVoraz from Id 10.
                                StartCoroutine(FlechaVoraz());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc15
                    case 40:
                        {
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 40 reuses CortePreciso from Id 11.
                                StartCoroutine(CortePreciso());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc16
                    case 41:
                        {
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 41 reuses FlechaMagica from Id 12.
                                StartCoroutine(FlechaMagica());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc 17
                    case 46:
                        {
                            //Chop--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 46 reuses Chop from Id 42.
                                StartCoroutine(Chop());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc18
                    case 47:
                        {
                            //Hoja Certera--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 47 reuses HojaCertera from Id 43.
                                StartCoroutine(HojaCertera());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc19
                    case 48:
                        {
                            //Bola De Fuego--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // BolaDeFuego is started by Id 48 alone.
                                StartCoroutine(BolaDeFuego());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc20
                    case 49:
                        {
                            //Lanzamiento Certero--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 49 reuses LanzamientoCertero from Id 45.
                                StartCoroutine(LanzamientoCertero());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc21
                    case 54:
                        {
                            //Espadazo Llameante--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 54 reuses EspadazoLlameante from Id 13.
                                StartCoroutine(EspadazoLlameante());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc22
                    case 55:
                        {
                            //Segador--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 55 reuses Segador from Id 51.
                                StartCoroutine(Segador());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc23
                    case 56:
                        {
                            //Disparo En La Cabeza--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 56 reuses DisparoEnLaCabeza from Id 14.
                                StartCoroutine(DisparoEnLaCabeza());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region  conc24
                    case 57:
                        {
                            //Runa Ofesniva--------------------------------------------------------------------------
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 57 reuses RunaOfensiva from Id 16.
                                StartCoroutine(RunaOfensiva());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc25
                    case 65:
                        {
                            //Yokogiri
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 65 reuses Yokogiri from Id 50.
                                StartCoroutine(Yokogiri());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc26
                    case 66:
                        {
                            //Ejecucion
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 66 reuses Ejecucion from Id 15.
                                StartCoroutine(Ejecucion());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc27
                    case 67:
                        {
                            //Gran Tiro
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 67 reuses GranTiro from Id 53.
                                StartCoroutine(GranTiro());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region conc28
                    case 68:
                        {
                            //OracionDeGuerra
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 68 reuses OracionDeGuerra from Id 52.
                                StartCoroutine(OracionDeGuerra());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region sr priest
                    case 59:
                        {
                            //Llama maldita
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // LlamaMaldita is started by Id 59 alone.
                                StartCoroutine(LlamaMaldita());
                                cancelSpells[0].SetActive(true);
                            }
                        }
                        break;
                    #endregion
                    #region sr knight
                    case 74:
                        {
                            //EspadaJusticiera
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 74 reuses EspadaJusticiera from Id 30.
                                StartCoroutine(EspadaJusticiera());
                                cancelSpells[0].SetActive(true);
                            }

                        }
                        break;
                    #endregion
                    #region sr lancer
                    case 75:
                        {
                            //Punalada
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // Id 75 reuses Punalada from Id 29.
                                StartCoroutine(Punalada());
                                cancelSpells[0].SetActive(true);
                            }

                        }
                        break;
                    #endregion
                    #region sr archer
                    case 76:
                        {
                            //Azotador
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // DisparoAzotador is started by Id 76 alone.
                                StartCoroutine(DisparoAzotador());
                                cancelSpells[0].SetActive(true);
                            }

                        }
                        break;
                    #endregion
                    #region sr priest
                    case 77:
                        {
                            //sagrado
                            if (!GuiBehaviour.notYourTurn)
                            {
                                // GolpeSagrado is started by Id 77 alone.
                                StartCoroutine(GolpeSagrado());
                                cancelSpells[0].SetActive(true);
                            }

                        }
                        break;
                    #endregion
                    //**********************************************************************
                    //**********************************************************************
                    //**********************************************************************
                    default:

                        // Any Id without a case, such as 0, ends here. No coroutine starts and
                        // cancelSpells[0] is not shown, but spellActivated1 and the cleared button
                        // listeners from before the switch remain.
                        break;

                }
            }
        }
    }
    #endregion
}
