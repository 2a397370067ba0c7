/*
 * Runs the enemy side of a turn-based battle. When Spells is started for an enemy slot, it waits
 * one second and picks an ability coroutine from the enemy's Id using random rolls from 0 to 100.
 * That coroutine rolls accuracy through ActionBehaviour, changes ally or enemy stats, plays
 * animation, sound and floating text, waits 1.2 seconds, clears the visuals, removes dead allies
 * and calls TurnBehaviour.ChangeTurn. Arrays shared by both sides (spell, effect and text
 * animators, damage labels, DataBase.maxHP) use slots 0 to 3 for allies and 4 to 7 for enemies, so
 * enemy slot n appears as n + 4. Results pass between methods through fields rather than return
 * values: target holds the chosen slot, and dmg, heal, debuff, boost and guard hold what
 * ManageTexts reads to build each label. Initialitation sets up the battle once through
 * EnemyManager.flag, and Start records the ally positions that MoveAllies later reuses to close
 * gaps left by dead allies.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One component serves all four enemy slots. Per-enemy stats live in EnemyManager.enemies and
/// per-slot visuals in the arrays below, while the flag, value and target fields here are shared by
/// every enemy that acts through this component.
/// </summary>
public class EnemyBehaviour : MonoBehaviour {

    /// <summary>
    /// Played once for each ally death in AllyDead, unless DataBase.muteSFX is set.
    /// </summary>
    public AudioSource deathAS;
    /// <summary>
    /// Indexed by enemy slot 0 to 3, because every ability passes its turnActive to
    /// ControlSpellSfx. That method swaps the clip on the source before playing it, so each slot
    /// plays one ability sound at a time.
    /// </summary>
    public AudioSource[] charAS;
    /// <summary>
    /// Clip table indexed by the fixed numbers each ability passes to ControlSpellSfx. An index
    /// beyond its length throws when sound is on, so every number used in the abilities must stay
    /// within this array.
    /// </summary>
    public AudioClip[] spellSFX;
    /// <summary>
    /// Holds the last damage or status value returned by ActionBehaviour. ManageTexts cases 0, 6
    /// and 8 read this field rather than a parameter. Each ability therefore sets it right before
    /// showing a label, and multi-target abilities copy each target's value into it in turn.
    /// </summary>
    int dmg;
    /// <summary>
    /// Second target's damage in the two-target attacks. It is copied into dmg before that target's
    /// label is shown.
    /// </summary>
    int dmg2;
    /// <summary>
    /// Set only by Sanacion and read by ManageTexts case 1. A value of 0 or less shows the white
    /// Miss label instead of a number.
    /// </summary>
    int heal;
    /// <summary>
    /// Read by ManageTexts cases 2 and 12. Only a value above 0 shows the debuff label; anything
    /// else shows Miss or Dodge.
    /// </summary>
    int debuff;
    /// <summary>
    /// Armor debuff amount from Terror. It is written to the ally's DebuffArmor, while the label
    /// for Terror reads debuff.
    /// </summary>
    int debuff2;
    /// <summary>
    /// Buff amount from ActionBehaviour.Buff. ManageTexts cases 3 and 11 show +DMG or +ARMOR only
    /// when it is above 0. In the all-enemy howls it is overwritten for each enemy, so each label
    /// is shown right after that enemy's Buff call.
    /// </summary>
    int boost;
    /// <summary>
    /// Set by Spells case 6 when an enemy at or below half its max HP is found. It is cleared right
    /// after the choice and again at the end of Sanacion, so the HP scan runs fresh on each such
    /// turn.
    /// </summary>
    bool healing;
    /// <summary>
    /// Result of ActionBehaviour.Protect in Guardia. ManageTexts case 10 shows Guard when it is
    /// true and Miss otherwise, independent of the hit flag.
    /// </summary>
    bool guard;
    /// <summary>
    /// Set true only in Initialitation. The first enemy whose rules use it clears it, and all
    /// enemies share this one field. So only one opening move per battle takes a firstTurn branch,
    /// whichever Id reaches it first.
    /// </summary>
    bool firstTurn;
    /// <summary>
    /// Death effect objects for each ally slot. AllyDead shows them, and MoveAllies moves each one
    /// with its ally.
    /// </summary>
    public GameObject[] alliesDeathAnimators;
    /// <summary>
    /// Initialitation deactivates the objects for empty enemy slots. GetTargetEnemy only accepts
    /// active ones.
    /// </summary>
    public GameObject[] enemiesGameObjects;
    /// <summary>
    /// Ally animators receive the hurt bool, which is set on a hit and cleared after the 1.2 second
    /// wait.
    /// </summary>
    public Animator[] alliesAnimators;
    /// <summary>
    /// Slots 0 to 3 hold the hit effect over an ally and slots 4 to 7 the cast effect over an
    /// enemy. Each ability activates one with a controller, then deactivates it and sets the
    /// controller to null after the wait.
    /// </summary>
    public Animator[] spellsAnimators;
    /// <summary>
    /// Status effect overlays with the same 0 to 7 slot layout, driven by entries of
    /// effectAnimations.
    /// </summary>
    public Animator[] effectAnimators;
    /// <summary>
    /// These animators play textAnimation on the floating labels. ManageTexts with code -1 hides
    /// them again.
    /// </summary>
    public Animator[] textAnimators;
    /// <summary>
    /// Separate animators for bleed tick labels, used only by ManageTexts case 9 and reset by case
    /// -1.
    /// </summary>
    public Animator[] textBleedAnimators;
    /// <summary>
    /// Only entry 0 is used in this class, as the cast effect over the acting enemy.
    /// </summary>
    public RuntimeAnimatorController[] spellAnimations;
    /// <summary>
    /// Indexed by fixed numbers in each ability. Entry 0 is the hit overlay that the plain damage
    /// attacks use.
    /// </summary>
    public RuntimeAnimatorController[] effectAnimations;
    /// <summary>
    /// Floating labels, with slots 0 to 3 for allies and 4 to 7 for enemies. ManageTexts sets their
    /// text and colour.
    /// </summary>
    public Text[] textDamage;
    /// <summary>
    /// Second label per slot for bleed ticks, so a bleed number can appear beside the main label.
    /// </summary>
    public Text[] textBleed;
    /// <summary>
    /// The one controller assigned to every text animator when a label is shown.
    /// </summary>
    public RuntimeAnimatorController textAnimation;
    /// <summary>
    /// One animator per enemy slot. Its attack and spell bools are set while an ability runs and
    /// cleared after the wait.
    /// </summary>
    public Animator[] enemyAnimators;
    /// <summary>
    /// Indexed directly by enemy Id in Initialitation, so it needs an entry for every Id that
    /// EnemyManager can hold.
    /// </summary>
    public RuntimeAnimatorController[] enemyAnimations;
    /// <summary>
    /// Entry 0 replaces the controller of Ids 10 and 11, and entry 1 that of Ids 8 and 9, on maps
    /// 41 to 43.
    /// </summary>
    public RuntimeAnimatorController[] specialAnimations;
    /// <summary>
    /// Filled only in Initialitation. Index 0 is white for misses, 1 red for damage, debuffs and
    /// damage boosts, 2 green for heals, 3 blue for guard and armor, 4 orange for fire and 5 purple
    /// for poison.
    /// </summary>
    Color[] textColors = new Color[6];

    public GameObject objectTurnBehaviour;
    /// <summary>
    /// Filled in Awake from the linked object. Every ability calls ChangeTurn on it as its last
    /// step.
    /// </summary>
    private TurnBehaviour scriptTurnBehaviour;
    public GameObject objectActionBehaviour;
    /// <summary>
    /// Handles rolls and stat values. AccuracyController sets its hit, critic and dodge fields,
    /// which this class reads after each roll. Damage, Healing, Buff, Debuff, States, Stun and
    /// Protect supply the values shown, and this script also holds the per-slot turn counters that
    /// Spells and AllyDead use.
    /// </summary>
    private ActionBehaviour scriptActionBehaviour;
    public GameObject objectAllyBehaviour;
    /// <summary>
    /// Its alliesGameObjects are read for active state (targeting and two-target eligibility) and
    /// for position (MoveAllies).
    /// </summary>
    private AllyBehaviour scriptAllyBehaviour;
    public GameObject objectGuiBehaviour;
    /// <summary>
    /// Refreshes the HP bars after each HP change.
    /// </summary>
    private GuiBehaviour scriptGuiBehaviour;

    /// <summary>
    /// Positions of the four ally slots, taken once in Start before anyone has died. MoveAllies
    /// compares current positions against these to tell how far each survivor has already moved
    /// forward.
    /// </summary>
    Vector3[] positionAllies = new Vector3[4];
    /// <summary>
    /// Matching positions for the death effect objects, so each death effect moves together with
    /// its ally.
    /// </summary>
    Vector3[] positionAnimDeathAllies = new Vector3[4];
    float time;
    /// <summary>
    /// Slot chosen by GetTarget, GetTargetEnemy, Spells case 6 or a fixed multi-target setup. It is
    /// a field, so the cleanup after the wait and AllyDead read it again. It must still hold this
    /// ability's slot when the wait ends.
    /// </summary>
    int target;
    /// <summary>
    /// Extra slots: target2 is used by GolpeDoble, GarraEnvenenada, BolaDeFuego and Latigazo, while
    /// target3 and target4 are used by Latigazo alone. Any of them may be redirected to a
    /// protector.
    /// </summary>
    int target2;
    int target3;
    int target4;

    private static Dictionary<string, int> aam;
    bool seconds;

    /// <summary>
    /// Runs before any Start, so Start and every ability can use the cached components. Each linked
    /// object must carry the matching component; otherwise GetComponent leaves the field null.
    /// </summary>
    void Awake () {
        scriptTurnBehaviour = objectTurnBehaviour.gameObject.GetComponent<TurnBehaviour>();
		scriptActionBehaviour = objectActionBehaviour.gameObject.GetComponent<ActionBehaviour>();
        scriptAllyBehaviour = objectAllyBehaviour.gameObject.GetComponent<AllyBehaviour>();
        scriptGuiBehaviour = objectGuiBehaviour.gameObject.GetComponent<GuiBehaviour>();
    }
	
	/// <summary>
	/// Initialitation comes first, then the position snapshot. The snapshot must be taken before
	/// any ally dies, because MoveAllies treats these positions as the fixed place of each slot.
	/// </summary>
	void Start () {
        Initialitation();
        // Needs at least four entries in alliesGameObjects and alliesDeathAnimators. Slots of
        // allies that are absent are still read here.
        positionAllies[0] = scriptAllyBehaviour.alliesGameObjects[0].transform.position;
        positionAllies[1] = scriptAllyBehaviour.alliesGameObjects[1].transform.position;
        positionAllies[2] = scriptAllyBehaviour.alliesGameObjects[2].transform.position;
        positionAllies[3] = scriptAllyBehaviour.alliesGameObjects[3].transform.position;
        positionAnimDeathAllies[0] = alliesDeathAnimators[0].transform.position;
        positionAnimDeathAllies[1] = alliesDeathAnimators[1].transform.position;
        positionAnimDeathAllies[2] = alliesDeathAnimators[2].transform.position;
        positionAnimDeathAllies[3] = alliesDeathAnimators[3].transform.position;
    }
	
	void Update () {
		
	}

    /// <summary>
    /// Does the setup only while EnemyManager.flag is set, and clears the flag at the end. So only
    /// the first call after the flag is raised does the work. When the flag is already clear,
    /// textColors and firstTurn keep their default values.
    /// </summary>
    void Initialitation()
    {
        if (EnemyManager.flag)
        {
            healing = false;
            // This is the only place firstTurn becomes true, which arms the opening-move branches
            // in Spells.
            firstTurn = true;
            textColors[0] = new Color(1f, 1f, 1f);
            textColors[1] = new Color(0.830f, 0f, 0f);
            textColors[2] = new Color(0f, 0.830f, 0.030f);
            textColors[3] = new Color(0f, 0.750f, 1f);
            textColors[4] = new Color(1f, 0.430f, 0f);
            textColors[5] = new Color(0.740f, 0.090f, 0.97f);
            // The loop runs to enemyAnimators.Length but indexes EnemyManager.enemies, so that
            // array must be at least as long. A present enemy gets the controller whose index
            // equals its Id. An empty slot has its object turned off, which also keeps
            // GetTargetEnemy from picking it.
            for (int i = 0; i < enemyAnimators.Length; i++)
            {
                if (EnemyManager.enemies[i] != null)
                {
                    enemyAnimators[i].runtimeAnimatorController = enemyAnimations[EnemyManager.enemies[i].Id];
                }
                else
                {
                    enemiesGameObjects[i].SetActive(false);
                }
            }
            // Matches map numbers 41, 42 and 43 only: above 40 and at most 43, so 40 is excluded
            // and 43 included. On these maps the controllers chosen above for Ids 8 to 11 are
            // replaced by the special ones.
            if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43)
            {
                for (int i = 0; i < enemyAnimators.Length; i++)
                {
                    if (EnemyManager.enemies[i] != null)
                    {
                        if (EnemyManager.enemies[i].Id == 10 || EnemyManager.enemies[i].Id == 11)
                        {
                            enemyAnimators[i].runtimeAnimatorController = specialAnimations[0];
                        }
                    }
                    if (EnemyManager.enemies[i] != null)
                    {
                        if (EnemyManager.enemies[i].Id == 8 || EnemyManager.enemies[i].Id == 9)
                        {
                            enemyAnimators[i].runtimeAnimatorController = specialAnimations[1];
                        }
                    }
                }
            }
            //MaxHP
            for (int i = 0; i < 4; i++)
            {
                // Records each enemy's HP at battle start as its max in DataBase.maxHP slots 4 to
                // 7. Sanacion caps heals at this value, and Spells case 6 compares current HP
                // against half of it.
                if (EnemyManager.enemies[i] != null)
                {
                    DataBase.maxHP[i + 4] = EnemyManager.enemies[i].Hp;
                }
                else
                {
                    //We can no longer heal, we can no longer damage
                    DataBase.maxHP[i + 4] = -1;
                }
            }
            // Cleared last, so a later call finds the setup done and skips it.
            EnemyManager.flag = false;
        }
    }

    //CONTROLLER SPELLS
    public IEnumerator Spells(int num)
    {
        // Chooses the ability for enemy slot num. r and r2 come from Random.Range(0, 101), which
        // for ints returns 0 to 100 inclusive. So r > 30 passes on 70 of 101 values, r > 40 on 60,
        // r > 45 on 55, r > 60 on 40 and r > 20 on 80. The chosen ability runs as its own
        // coroutine and ends the turn itself. An Id with no case here starts nothing, and so
        // nothing calls ChangeTurn for that turn.
        int r = 0;
        int r2 = 0;
        // The one-second wait comes before the checks, so if the enemy turn ends or this enemy
        // dies during it, nothing is cast. num only gates this check; the abilities find the
        // acting enemy through TurnBehaviour.activeTurn.
        yield return new WaitForSeconds(1f);
        if (TurnBehaviour.enemyTurn && EnemyManager.enemies[num] != null)
        {
            switch (EnemyManager.enemies[num].Id)
            {
                //Tier 1________________________________________________________________________________
                case 1:
                    // Example: r = 30 picks GolpeContundente and r = 31 picks GolpeFuerte, a 70 to
                    // 31 split over the 101 values.
                    r = Random.Range(0, 101);
                    if (r > 30)
                    {
                        StartCoroutine(GolpeFuerte());
                    }
                    else
                    {
                        StartCoroutine(GolpeContundente());
                    }
                    break;
                case 2:
                    // r = 41 to 100 (60 values) gives DisparoLejano; r = 0 to 40 gives the armor
                    // debuff RompeEscudos.
                    r = Random.Range(0, 101);
                    if (r > 40)
                    {
                        StartCoroutine(DisparoLejano());
                    }
                    else
                    {
                        StartCoroutine(RompeEscudos());
                    }
                    break;
                case 3:
                    // r = 46 to 100 (55 values) gives Tajo; the other 46 values give the bleed
                    // attack CorteProfundo.
                    r = Random.Range(0, 101);
                    if (r > 45)
                    {
                        StartCoroutine(Tajo());
                    }
                    else
                    {
                        StartCoroutine(CorteProfundo());
                    }
                    break;
                case 4:
                    // Counts the filled enemy slots. Guardia can only be chosen while at least two
                    // slots are filled; a lone enemy always uses GolpeFuerte.
                    int count = 0;
                    r = Random.Range(0, 101);
                    for (int i = 0; i < 4; i++)
                    {
                        if (EnemyManager.enemies[i] != null)
                        {
                            count++;
                        }
                    }
                    if(count > 1)
                    {
                        // The first case-4 turn with a partner present casts Guardia and clears
                        // the shared firstTurn.
                        if (firstTurn)
                        {
                            StartCoroutine(Guardia());
                            firstTurn = false;
                        }
                        else
                        {
                            // turnsProtect is indexed here with the enemy slot number. Zero allows
                            // the Guardia roll (70 of 101); any other value forces GolpeFuerte.
                            if (scriptActionBehaviour.turnsProtect[TurnBehaviour.activeTurn] == 0)
                            {
                                if (r > 30)
                                {
                                    StartCoroutine(Guardia());
                                }
                                else
                                {
                                    StartCoroutine(GolpeFuerte());
                                }
                            }
                            else
                            {
                                StartCoroutine(GolpeFuerte());
                            }
                        }
                    }
                    else
                    {
                        StartCoroutine(GolpeFuerte());
                    }
                    break;
                case 5:
                    // Same 55 to 46 split as case 3, but the low rolls give the poison attack
                    // CorteVenenoso.
                    r = Random.Range(0, 101);
                    if (r > 45)
                    {
                        StartCoroutine(DisparoLejano());
                    }
                    else
                    {
                        StartCoroutine(CorteVenenoso());
                    }
                    break;
                case 6:
                    r = Random.Range(0, 101);
                    // Scans slots 0 to 3 for a present enemy at or below half its starting max.
                    // The loop does not stop at the first match, so the highest matching slot
                    // becomes target. Halving uses integer division: a max of 101 gives 50, so HP
                    // 50 qualifies and 51 does not. Slots marked -1 are skipped.
                    if (!healing)
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            if (DataBase.maxHP[i + 4] != -1 && EnemyManager.enemies[i] != null && EnemyManager.enemies[i].Hp <= DataBase.maxHP[i + 4] / 2)
                            {
                                target = i;
                                healing = true;
                            }
                        }
                    }
                    // With a wounded enemy found, 80 of 101 rolls heal it and the rest attack.
                    // healing is reset right after the coroutine starts. StartCoroutine runs
                    // Sanacion up to its first yield at once, so Sanacion has already used target
                    // by then.
                    if (healing)
                    {
                        if (r > 20)
                        {
                            StartCoroutine(Sanacion());
                        }
                        else
                        {
                            StartCoroutine(GolpeMagico());
                        }
                        healing = false;
                    }
                    else
                    {
                        StartCoroutine(GolpeMagico());
                    }
                    break;
                case 7:
                    // 60 of 101 rolls use Tajo; the rest use RompeEspadas, which lowers one ally's
                    // damage.
                    r = Random.Range(0, 101);
                    if (r > 40)
                    {
                        StartCoroutine(Tajo());
                    }
                    else
                    {
                        StartCoroutine(RompeEspadas());
                    }
                    break;
                case 8:
                    r = Random.Range(0, 101);
                    // The opening move is Grito. Later turns repeat Grito only when turnsBuffDmg
                    // for this slot is 0 and r > 60. Otherwise r2 > 40 gives GolpeFuerte, and the
                    // other r2 values give GolpeDoble when ally slots 0 and 1 are both active,
                    // since GolpeDoble always aims at those two slots.
                    if (firstTurn)
                    {
                        StartCoroutine(Grito());
                        firstTurn = false;
                    }
                    else
                    {
                        if (scriptActionBehaviour.turnsBuffDmg[TurnBehaviour.activeTurn] == 0)
                        {
                            if (r > 60)
                            {
                                StartCoroutine(Grito());
                            }
                            else
                            {
                                r2 = Random.Range(0, 101);
                                if (r2 > 40)
                                {
                                    StartCoroutine(GolpeFuerte());
                                }
                                else
                                {
                                    if (scriptAllyBehaviour.alliesGameObjects[0].activeSelf && scriptAllyBehaviour.alliesGameObjects[1].activeSelf)
                                    {
                                        StartCoroutine(GolpeDoble());
                                    }
                                    else
                                    {
                                        StartCoroutine(GolpeFuerte());
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Skips the Grito roll while a damage buff is still counting down;
                            // only the two attacks remain possible.
                            r2 = Random.Range(0, 101);
                            if (r2 > 40)
                            {
                                StartCoroutine(GolpeFuerte());
                            }
                            else
                            {
                                if (scriptAllyBehaviour.alliesGameObjects[0].activeSelf && scriptAllyBehaviour.alliesGameObjects[1].activeSelf)
                                {
                                    StartCoroutine(GolpeDoble());
                                }
                                else
                                {
                                    StartCoroutine(GolpeFuerte());
                                }
                            }
                        }
                    }
                    break;
                case 9:
                    r = Random.Range(0, 101);
                    // Same shape as case 8, with Barricada as the opening and repeat move. It is
                    // still gated on the damage-buff counter turnsBuffDmg, and the r2 outcomes are
                    // swapped: r2 > 40 tries GolpeDoble.
                    if (firstTurn)
                    {
                        StartCoroutine(Barricada());
                        firstTurn = false;
                    }
                    else
                    {
                        if (scriptActionBehaviour.turnsBuffDmg[TurnBehaviour.activeTurn] == 0)
                        {
                            if (r > 60)
                            {
                                StartCoroutine(Barricada());
                            }
                            else
                            {
                                r2 = Random.Range(0, 101);
                                if (r2 > 40)
                                {
                                    if (scriptAllyBehaviour.alliesGameObjects[0].activeSelf && scriptAllyBehaviour.alliesGameObjects[1].activeSelf)
                                    {
                                        StartCoroutine(GolpeDoble());
                                    }
                                    else
                                    {
                                        StartCoroutine(GolpeFuerte());
                                    }
                                }
                                else
                                {
                                    StartCoroutine(GolpeFuerte());
                                }
                            }
                        }
                        else
                        {
                            r2 = Random.Range(0, 101);
                            if (r2 > 40)
                            {
                                if (scriptAllyBehaviour.alliesGameObjects[0].activeSelf && scriptAllyBehaviour.alliesGameObjects[1].activeSelf)
                                {
                                    StartCoroutine(GolpeDoble());
                                }
                                else
                                {
                                    StartCoroutine(GolpeFuerte());
                                }
                            }
                            else
                            {
                                StartCoroutine(GolpeFuerte());
                            }
                        }
                    }
                    break;
                case 10:
                    r = Random.Range(0, 101);
                    // Same split and moves as case 3.
                    if (r > 45)
                    {
                        StartCoroutine(Tajo());
                    }
                    else
                    {
                        StartCoroutine(CorteProfundo());
                    }
                    break;
                case 11:
                    // Same split as case 5, with Tajo in place of DisparoLejano.
                    r = Random.Range(0, 101);
                    if (r > 45)
                    {
                        StartCoroutine(Tajo());
                    }
                    else
                    {
                        StartCoroutine(CorteVenenoso());
                    }
                    break;
                //Tier 2________________________________________________________________________________
                case 12:
                    // 70 of 101 rolls give GarraEnorme (factor 110); the rest give the stunning
                    // GarraContundente.
                    r = Random.Range(0, 101);
                    if (r > 30)
                    {
                        StartCoroutine(GarraEnorme());
                    }
                    else
                    {
                        StartCoroutine(GarraContundente());
                    }
                    break;
                case 13:
                    // Like case 12, but the low rolls give the bleed attack TajoEnorme.
                    r = Random.Range(0, 101);
                    if (r > 30)
                    {
                        StartCoroutine(GarraEnorme());
                    }
                    else
                    {
                        StartCoroutine(TajoEnorme());
                    }
                    break;
                case 14:
                    // 55 of 101 rolls attack with TajoRapido; the rest buff the armor of every
                    // enemy with AullidoDefensivo.
                    r = Random.Range(0, 101);
                    if (r > 45)
                    {
                        StartCoroutine(TajoRapido());
                    }
                    else
                    {
                        StartCoroutine(AullidoDefensivo());
                    }
                    break;
                case 15:
                    // Like case 14, but the buff is AullidoAgresivo, a damage buff on every enemy.
                    r = Random.Range(0, 101);
                    if (r > 45)
                    {
                        StartCoroutine(TajoRapido());
                    }
                    else
                    {
                        StartCoroutine(AullidoAgresivo());
                    }
                    break;
                case 16:
                    r = Random.Range(0, 101);
                    // Graznido opens and is repeated under the same turnsBuffDmg gate as case 8.
                    // The r2 > 40 branch uses GarraEnvenenada when ally slots 0 and 1 are both
                    // active, and GarraRapida otherwise.
                    if (firstTurn)
                    {
                        StartCoroutine(Graznido());
                        firstTurn = false;
                    }
                    else
                    {
                        if (scriptActionBehaviour.turnsBuffDmg[TurnBehaviour.activeTurn] == 0)
                        {
                            if (r > 60)
                            {
                                StartCoroutine(Graznido());
                            }
                            else
                            {
                                r2 = Random.Range(0, 101);
                                if (r2 > 40)
                                {
                                    if (scriptAllyBehaviour.alliesGameObjects[0].activeSelf && scriptAllyBehaviour.alliesGameObjects[1].activeSelf)
                                    {
                                        StartCoroutine(GarraEnvenenada());
                                    }
                                    else
                                    {
                                        StartCoroutine(GarraRapida());
                                    }
                                }
                                else
                                {
                                    StartCoroutine(GarraRapida());
                                }
                            }
                        }
                        else
                        {
                            r2 = Random.Range(0, 101);
                            if (r2 > 40)
                            {
                                if (scriptAllyBehaviour.alliesGameObjects[0].activeSelf && scriptAllyBehaviour.alliesGameObjects[1].activeSelf)
                                {
                                    StartCoroutine(GarraEnvenenada());
                                }
                                else
                                {
                                    StartCoroutine(GarraRapida());
                                }
                            }
                            else
                            {
                                StartCoroutine(GarraRapida());
                            }
                        }
                    }
                    break;
                case 17:
                    r = Random.Range(0, 101);
                    // There is no buff gate here. After the opening Latigazo, r > 60 repeats it;
                    // otherwise r2 > 40 (60 of 101) picks Terror, and the rest pick
                    // LatigoContundente.
                    if (firstTurn)
                    {
                        StartCoroutine(Latigazo());
                        firstTurn = false;
                    }
                    else
                    {
                        if (r > 60)
                        {
                            StartCoroutine(Latigazo());
                        }
                        else
                        {
                            r2 = Random.Range(0, 101);
                            if (r2 > 40)
                            {
                                StartCoroutine(Terror());
                            }
                            else
                            {
                                StartCoroutine(LatigoContundente());
                            }
                        }
                    }
                    break;
                //Tier 3________________________________________________________________________________
                case 18:
                    // Same split and moves as case 1.
                    r = Random.Range(0, 101);
                    if (r > 30)
                    {
                        StartCoroutine(GolpeFuerte());
                    }
                    else
                    {
                        StartCoroutine(GolpeContundente());
                    }
                    break;
                case 19:
                    // Tajo or CorteVenenoso with the 70 to 31 split, so poison is rarer than in
                    // case 11.
                    r = Random.Range(0, 101);
                    if (r > 30)
                    {
                        StartCoroutine(Tajo());
                    }
                    else
                    {
                        StartCoroutine(CorteVenenoso());
                    }
                    break;
                case 20:
                    // Same split and moves as cases 3 and 10.
                    r = Random.Range(0, 101);
                    if (r > 45)
                    {
                        StartCoroutine(Tajo());
                    }
                    else
                    {
                        StartCoroutine(CorteProfundo());
                    }
                    break;
                case 21:
                    // 55 of 101 rolls give GolpeFuerte; the rest buff the armor of every enemy.
                    r = Random.Range(0, 101);
                    if (r > 45)
                    {
                        StartCoroutine(GolpeFuerte());
                    }
                    else
                    {
                        StartCoroutine(AullidoDefensivo());
                    }
                    break;
                case 22:
                    r = Random.Range(0, 101);
                    // Guardia opens. After that, r > 60 gives GolpeContundente and the rest give
                    // GolpeFuerte; the guard is not repeated.
                    if (firstTurn)
                    {
                        StartCoroutine(Guardia());
                        firstTurn = false;
                    }
                    else
                    {
                        if (r > 60)
                        {
                            StartCoroutine(GolpeContundente());
                        }
                        else
                        {
                            StartCoroutine(GolpeFuerte());
                        }
                    }
                    break;
                case 23:
                    r = Random.Range(0, 101);
                    // Guardia opens. After that, 40 of 101 rolls try GolpeDoble (GolpeFuerte if
                    // ally slot 0 or 1 is inactive) and the rest use TajoEnorme.
                    if (firstTurn)
                    {
                        StartCoroutine(Guardia());
                        firstTurn = false;
                    }
                    else
                    {
                        if (r > 60)
                        {
                            if (scriptAllyBehaviour.alliesGameObjects[0].activeSelf && scriptAllyBehaviour.alliesGameObjects[1].activeSelf)
                            {
                                StartCoroutine(GolpeDoble());
                            }
                            else
                            {
                                StartCoroutine(GolpeFuerte());
                            }
                        }
                        else
                        {
                            StartCoroutine(TajoEnorme());
                        }
                    }
                    break;
                case 24:
                    r = Random.Range(0, 101);
                    // Opens with Terror rather than Grito. Later turns follow the case 8 rules,
                    // Grito included.
                    if (firstTurn)
                    {
                        StartCoroutine(Terror());
                        firstTurn = false;
                    }
                    else
                    {
                        if (scriptActionBehaviour.turnsBuffDmg[TurnBehaviour.activeTurn] == 0)
                        {
                            if (r > 60)
                            {
                                StartCoroutine(Grito());
                            }
                            else
                            {
                                r2 = Random.Range(0, 101);
                                if (r2 > 40)
                                {
                                    StartCoroutine(GolpeFuerte());
                                }
                                else
                                {
                                    if (scriptAllyBehaviour.alliesGameObjects[0].activeSelf && scriptAllyBehaviour.alliesGameObjects[1].activeSelf)
                                    {
                                        StartCoroutine(GolpeDoble());
                                    }
                                    else
                                    {
                                        StartCoroutine(GolpeFuerte());
                                    }
                                }
                            }
                        }
                        else
                        {
                            r2 = Random.Range(0, 101);
                            if (r2 > 40)
                            {
                                StartCoroutine(GolpeFuerte());
                            }
                            else
                            {
                                if (scriptAllyBehaviour.alliesGameObjects[0].activeSelf && scriptAllyBehaviour.alliesGameObjects[1].activeSelf)
                                {
                                    StartCoroutine(GolpeDoble());
                                }
                                else
                                {
                                    StartCoroutine(GolpeFuerte());
                                }
                            }
                        }
                    }
                    break;
                case 25:
                    r = Random.Range(0, 101);
                    // Same split and moves as case 13.
                    if (r > 30)
                    {
                        StartCoroutine(GarraEnorme());
                    }
                    else
                    {
                        StartCoroutine(TajoEnorme());
                    }
                    break;
                //Tier 4________________________________________________________________________________
                case 26:
                    // Same as case 22.
                    r = Random.Range(0, 101);
                    if (firstTurn)
                    {
                        StartCoroutine(Guardia());
                        firstTurn = false;
                    }
                    else
                    {
                        if (r > 60)
                        {
                            StartCoroutine(GolpeContundente());
                        }
                        else
                        {
                            StartCoroutine(GolpeFuerte());
                        }
                    }
                    break;
                case 27:
                    // Same as cases 1 and 18.
                    r = Random.Range(0, 101);
                    if (r > 30)
                    {
                        StartCoroutine(GolpeFuerte());
                    }
                    else
                    {
                        StartCoroutine(GolpeContundente());
                    }
                    break;
                case 28:
                    // Tajo on 70 of 101 rolls; RompeEscudos on the rest.
                    r = Random.Range(0, 101);
                    if (r > 30)
                    {
                        StartCoroutine(Tajo());
                    }
                    else
                    {
                        StartCoroutine(RompeEscudos());
                    }
                    break;
                case 29:
                    // 70 of 101 rolls give PinzaEnLlamas (fire on one ally); the rest give the
                    // stunning LatigoContundente.
                    r = Random.Range(0, 101);
                    if (r > 30)
                    {
                        StartCoroutine(PinzaEnLlamas());
                    }
                    else
                    {
                        StartCoroutine(LatigoContundente());
                    }
                    break;
                // BolaDeFuego needs ally slots 0 and 1 both active. Otherwise the 70 percent
                // branch falls back to the single-target PinzaEnLlamas.
                case 30:
                    r = Random.Range(0, 101);
                    if (r > 30)
                    {
                        if (scriptAllyBehaviour.alliesGameObjects[0].activeSelf && scriptAllyBehaviour.alliesGameObjects[1].activeSelf)
                        {
                            StartCoroutine(BolaDeFuego());
                        }
                        else
                        {
                            StartCoroutine(PinzaEnLlamas());
                        }
                    }
                    else
                    {
                        StartCoroutine(RompeEspadas());
                    }
                    break;
                case 31:
                    r = Random.Range(0, 101);
                    // Guardia opens. Then 40 of 101 rolls use GarraEnorme, and the rest use the
                    // fire attack: two targets when slots 0 and 1 are both active, one target
                    // otherwise.
                    if (firstTurn)
                    {
                        StartCoroutine(Guardia());
                        firstTurn = false;
                    }
                    else
                    {
                        if (r > 60)
                        {
                            StartCoroutine(GarraEnorme());
                        }
                        else
                        {
                            if (scriptAllyBehaviour.alliesGameObjects[0].activeSelf && scriptAllyBehaviour.alliesGameObjects[1].activeSelf)
                            {
                                StartCoroutine(BolaDeFuego());
                            }
                            else
                            {
                                StartCoroutine(PinzaEnLlamas());
                            }
                        }
                    }
                    break;
                //Factory________________________________________________________________________________
                case 32:
                    // Ids 32, 33 and 34 repeat the rules of 29, 30 and 31 exactly.
                    r = Random.Range(0, 101);
                    if (r > 30)
                    {
                        StartCoroutine(PinzaEnLlamas());
                    }
                    else
                    {
                        StartCoroutine(LatigoContundente());
                    }
                    break;
                case 33:
                    r = Random.Range(0, 101);
                    if (r > 30)
                    {
                        if (scriptAllyBehaviour.alliesGameObjects[0].activeSelf && scriptAllyBehaviour.alliesGameObjects[1].activeSelf)
                        {
                            StartCoroutine(BolaDeFuego());
                        }
                        else
                        {
                            StartCoroutine(PinzaEnLlamas());
                        }
                    }
                    else
                    {
                        StartCoroutine(RompeEspadas());
                    }
                    break;
                case 34:
                    r = Random.Range(0, 101);
                    if (firstTurn)
                    {
                        StartCoroutine(Guardia());
                        firstTurn = false;
                    }
                    else
                    {
                        if (r > 60)
                        {
                            StartCoroutine(GarraEnorme());
                        }
                        else
                        {
                            if (scriptAllyBehaviour.alliesGameObjects[0].activeSelf && scriptAllyBehaviour.alliesGameObjects[1].activeSelf)
                            {
                                StartCoroutine(BolaDeFuego());
                            }
                            else
                            {
                                StartCoroutine(PinzaEnLlamas());
                            }
                        }
                    }
                    break;
            }
        }

    }



    //Tier 1________________________________________________________________________________
    IEnumerator GolpeFuerte()
    {
        // Single-target attack, the template that most attacks below follow. turnActive is copied
        // once, so every step, including the cleanup after the 1.2 second wait, addresses the same
        // enemy slot.
        int turnActive = TurnBehaviour.activeTurn;
        // StartCoroutine runs GetTarget synchronously up to its yield, so target already holds a
        // random active ally slot on the next line.
        StartCoroutine(GetTarget());
        // A guarded ally passes the attack to its protector's slot. Everything after this point,
        // including the death check, uses the protector.
        if (ActionBehaviour.targetToProtect[target])
		{
			target = ActionBehaviour.targetProtector[target];
		}
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ally = InitManager.allies[target];
        // Accuracy receives this ability's bonus (+85 here) and the ally's Dodge. The call sets
        // hit, critic and dodge, which the hit test below and ManageTexts read afterwards.
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 85, ally.Dodge);
        // 110 is this ability's damage factor, passed with the enemy's damage range. The other
        // attacks pass their own factor, for example 95 for Tajo and 40 for GolpeContundente.
        dmg = scriptActionBehaviour.Damage(110, enemy.MinDamage, enemy.MaxDamage);
        enemyAnimators[turnActive].SetBool("attack", true);
        // Only sound and hurt visuals depend on hit. The HP change below runs either way, using
        // whatever Damage returned.
        if (scriptActionBehaviour.hit)
        {
            ControlSpellSfx(turnActive, 32);

            alliesAnimators[target].SetBool("hurt", true);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[0];
        }
        // Armor modifiers are percentages of dmg using integer division. dmg 40 with DebuffArmor
        // 25 and BuffArmor 10 gives 40 + 10 - 4 = 46 HP lost. HP can go below zero here; AllyDead
        // treats that as death and resets it to 0.
        ally.Hp -= dmg + dmg * ally.DebuffArmor / 100 - dmg * ally.BuffArmor / 100;
        scriptGuiBehaviour.UpdateAllyHP(target, true);
        // Shown after the HP change and bar update but before the wait, so the label stays up for
        // the 1.2 seconds.
        ManageTexts(0, target);
        // The pause lets the hurt, effect and text animations play before they are cleared.
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        // Death is checked after the visuals are cleared and before ChangeTurn. So a dead ally is
        // removed and its turn marked as passed before the next turn is chosen.
        AllyDead(target);
        // Hands control back to TurnBehaviour; every ability in this class ends with this call.
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator Tajo()
    {
        // Same flow as GolpeFuerte, with +5 critical, +90 accuracy and damage factor 95.
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
		if (ActionBehaviour.targetToProtect[target])
		{
			target = ActionBehaviour.targetProtector[target];
		}
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ally = InitManager.allies[target];
        scriptActionBehaviour.AccuracyController(enemy.Critical + 5, enemy.Accuracy + 90, ally.Dodge);
        dmg = scriptActionBehaviour.Damage(95, enemy.MinDamage, enemy.MaxDamage);
        enemyAnimators[turnActive].SetBool("attack", true);
        if(scriptActionBehaviour.hit)
        {
            ControlSpellSfx(turnActive, 30);

            alliesAnimators[target].SetBool("hurt", true);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[0];
        }
        ally.Hp -= dmg + dmg * ally.DebuffArmor / 100 - dmg * ally.BuffArmor / 100;
        scriptGuiBehaviour.UpdateAllyHP(target, true);
        ManageTexts(0, target);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        AllyDead(target);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator DisparoLejano()
    {
        // Same flow as GolpeFuerte, with +95 accuracy and damage factor 100.
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target])
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ally = InitManager.allies[target];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 95, ally.Dodge);
        dmg = scriptActionBehaviour.Damage(100, enemy.MinDamage, enemy.MaxDamage);
        enemyAnimators[turnActive].SetBool("attack", true);
        if (scriptActionBehaviour.hit)
        {
            ControlSpellSfx(turnActive, 43);

            alliesAnimators[target].SetBool("hurt", true);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[0];
        }
        ally.Hp -= dmg + dmg * ally.DebuffArmor / 100 - dmg * ally.BuffArmor / 100;
        scriptGuiBehaviour.UpdateAllyHP(target, true);
        ManageTexts(0, target);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        AllyDead(target);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator GolpeMagico()
    {
        // Same flow as GolpeFuerte, with +100 accuracy and damage factor 90.
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target])
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ally = InitManager.allies[target];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 100, ally.Dodge);
        dmg = scriptActionBehaviour.Damage(90, enemy.MinDamage, enemy.MaxDamage);
        enemyAnimators[turnActive].SetBool("attack", true);
        if (scriptActionBehaviour.hit)
        {
            ControlSpellSfx(turnActive, 22);

            alliesAnimators[target].SetBool("hurt", true);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[0];
        }
        ally.Hp -= dmg + dmg * ally.DebuffArmor / 100 - dmg * ally.BuffArmor / 100;
        scriptGuiBehaviour.UpdateAllyHP(target, true);
        ManageTexts(0, target);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        AllyDead(target);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator Sanacion()
    {
        // Heals the enemy slot that Spells case 6 left in target. It does not call GetTarget, so
        // it relies on that earlier choice. It rolls with dodge 0, takes Healing(5), then clamps
        // HP to DataBase.maxHP: max 100, HP 45 and a heal of 70 give 115, which is cut to 100.
        int turnActive = TurnBehaviour.activeTurn;
        Enemy enemy = EnemyManager.enemies[turnActive];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 100, 0);
        heal = scriptActionBehaviour.Healing(5);
        enemyAnimators[turnActive].SetBool("spell", true);
        // The cast effect is placed over the caster (turnActive + 4) and the heal effect over the
        // healed enemy (target + 4). These are different slots when an enemy heals someone else.
        spellsAnimators[turnActive + 4].gameObject.SetActive(true);
        spellsAnimators[turnActive + 4].runtimeAnimatorController = spellAnimations[0];
        if(scriptActionBehaviour.hit)
        {
            ControlSpellSfx(turnActive, 23);

            effectAnimators[target + 4].gameObject.SetActive(true);
            effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[2];
        }
        // HP is raised whether or not hit is set; the amount is whatever Healing returned.
        EnemyManager.enemies[target].Hp += heal;
        if(EnemyManager.enemies[target].Hp >= DataBase.maxHP[target + 4])
        {
            EnemyManager.enemies[target].Hp = DataBase.maxHP[target + 4];
        }
        // ManageTexts case 1 shows heal as a green number, or Miss when heal is 0 or less.
        ManageTexts(1, target + 4);
        scriptGuiBehaviour.UpdateEnemyHP(target);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("spell", false);
        spellsAnimators[turnActive + 4].gameObject.SetActive(false);
        spellsAnimators[turnActive + 4].runtimeAnimatorController = null;
        effectAnimators[target + 4].gameObject.SetActive(false);
        effectAnimators[target + 4].runtimeAnimatorController = null;
        ManageTexts(-1, target + 4);
        // Cleared here too, so a later turn rescans HP instead of reusing this target.
        healing = false;
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator RompeEspadas()
    {
        // Rolls, then asks Debuff for a damage debuff of strength 15 on the target. The value is
        // stored on the ally and the AtkDown icon shown only on a hit, but the label is shown
        // either way and reads debuff.
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target])
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ally = InitManager.allies[target];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 100, ally.Dodge);
        debuff = scriptActionBehaviour.Debuff(target, 15, "dmg");
        enemyAnimators[turnActive].SetBool("spell", true);
        if (scriptActionBehaviour.hit)
        {
            ControlSpellSfx(turnActive, 27);

            spellsAnimators[turnActive + 4].gameObject.SetActive(true);
            spellsAnimators[turnActive + 4].runtimeAnimatorController = spellAnimations[0];
            effectAnimators[target].gameObject.SetActive(true);
            effectAnimators[target].runtimeAnimatorController = effectAnimations[4];
            ally.DebuffDmg = debuff;
            scriptActionBehaviour.ActiveStatesImage(target, "AtkDown");
        }
        ManageTexts(2, target);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("spell", false);
        spellsAnimators[turnActive + 4].gameObject.SetActive(false);
        spellsAnimators[turnActive + 4].runtimeAnimatorController = null;
        effectAnimators[target].gameObject.SetActive(false);
        effectAnimators[target].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator RompeEscudos()
    {
        // Armor version of RompeEspadas. On a hit the value goes into DebuffArmor, which every
        // attack's HP formula adds as extra percent damage. For example, with DebuffArmor 15 a dmg
        // of 60 removes 60 + 9 = 69 HP.
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target])
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ally = InitManager.allies[target];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 100, ally.Dodge);
        debuff = scriptActionBehaviour.Debuff(target, 15, "armor");
        enemyAnimators[turnActive].SetBool("spell", true);
        if (scriptActionBehaviour.hit)
        {
            ControlSpellSfx(turnActive, 9);

            spellsAnimators[turnActive + 4].gameObject.SetActive(true);
            spellsAnimators[turnActive + 4].runtimeAnimatorController = spellAnimations[0];
            effectAnimators[target].gameObject.SetActive(true);
            effectAnimators[target].runtimeAnimatorController = effectAnimations[8];
            ally.DebuffArmor = debuff;
            scriptActionBehaviour.ActiveStatesImage(target, "DefDown");
        }
        ManageTexts(2, target);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("spell", false);
        spellsAnimators[turnActive + 4].gameObject.SetActive(false);
        spellsAnimators[turnActive + 4].runtimeAnimatorController = null;
        effectAnimators[target].gameObject.SetActive(false);
        effectAnimators[target].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator Grito()
    {
        // Self buff: Buff(turnActive + 4, 15, "dmg") targets the caster's own enemy slot, and
        // dodge is passed as 0. On a hit the value is stored in BuffDmg and the AtkUp icon shown.
        // Spells stops repeating it while turnsBuffDmg is nonzero.
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        Enemy enemy = EnemyManager.enemies[turnActive];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 100, 0);
        boost = scriptActionBehaviour.Buff(turnActive + 4, 15, "dmg");
        enemyAnimators[turnActive].SetBool("spell", true);
        spellsAnimators[turnActive + 4].gameObject.SetActive(true);
        spellsAnimators[turnActive + 4].runtimeAnimatorController = spellAnimations[0];
        if (scriptActionBehaviour.hit)
        {
            ControlSpellSfx(turnActive, 21);

            effectAnimators[turnActive + 4].gameObject.SetActive(true);
            effectAnimators[turnActive + 4].runtimeAnimatorController = effectAnimations[7];
            enemy.BuffDmg = boost;
            scriptActionBehaviour.ActiveStatesImage(turnActive + 4, "AtkUp");
        }
        ManageTexts(3, turnActive + 4);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("spell", false);
        spellsAnimators[turnActive + 4].gameObject.SetActive(false);
        spellsAnimators[turnActive + 4].runtimeAnimatorController = null;
        effectAnimators[turnActive + 4].gameObject.SetActive(false);
        effectAnimators[turnActive + 4].runtimeAnimatorController = null;
        ManageTexts(-1, turnActive + 4);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator Barricada()
    {
        // Armor version of Grito. On a hit the value goes to BuffArmor with the DefUp icon, and
        // the label uses ManageTexts case 11.
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        Enemy enemy = EnemyManager.enemies[turnActive];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 100, 0);
        boost = scriptActionBehaviour.Buff(turnActive + 4, 15, "armor");
        enemyAnimators[turnActive].SetBool("spell", true);
        spellsAnimators[turnActive + 4].gameObject.SetActive(true);
        spellsAnimators[turnActive + 4].runtimeAnimatorController = spellAnimations[0];
        if (scriptActionBehaviour.hit)
        {
            ControlSpellSfx(turnActive, 52);

            effectAnimators[turnActive + 4].gameObject.SetActive(true);
            effectAnimators[turnActive + 4].runtimeAnimatorController = effectAnimations[9];
            enemy.BuffArmor = boost;
            scriptActionBehaviour.ActiveStatesImage(turnActive + 4, "DefUp");
        }
        ManageTexts(11, turnActive + 4);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("spell", false);
        spellsAnimators[turnActive + 4].gameObject.SetActive(false);
        spellsAnimators[turnActive + 4].runtimeAnimatorController = null;
        effectAnimators[turnActive + 4].gameObject.SetActive(false);
        effectAnimators[turnActive + 4].runtimeAnimatorController = null;
        ManageTexts(-1, turnActive + 4);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator CorteVenenoso()
    {
        // Attack first, then status. The attack roll decides the damage, and a second roll at
        // fixed accuracy 70 with no dodge decides the poison. The label is shown before that
        // second roll because AccuracyController replaces hit, critic and dodge, and States
        // replaces dmg.
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target])
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Ally ally = InitManager.allies[target];
        Enemy enemy = EnemyManager.enemies[TurnBehaviour.activeTurn];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 90, ally.Dodge);
        dmg = scriptActionBehaviour.Damage(60, enemy.MinDamage, enemy.MaxDamage);
        // Damage is applied before the status roll, with the same armor percentages as
        // GolpeFuerte.
        ally.Hp -= dmg + dmg * ally.DebuffArmor / 100 - dmg * ally.BuffArmor / 100;
        ManageTexts(0, target);
        enemyAnimators[turnActive].SetBool("attack", true);
        if (scriptActionBehaviour.hit)
        {
            ControlSpellSfx(turnActive, 5);

            scriptActionBehaviour.AccuracyController(enemy.Critical, 70, 0);
            // Its return value overwrites dmg, which nothing in this ability reads afterwards.
            // Later poison ticks are shown through ManageTexts case 5, which reads
            // ActionBehaviour.dmgPoison.
            dmg = scriptActionBehaviour.States(target, 2, "Poison", 3);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[5];
            alliesAnimators[target].SetBool("hurt", true);
            scriptActionBehaviour.ActiveStatesImage(target, "Poison");
        }
        // The HP bar is refreshed only after the status roll, once the setup is complete.
        scriptGuiBehaviour.UpdateAllyHP(target, true);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        AllyDead(target);
        ManageTexts(-1, target);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator CorteProfundo()
    {
        // Bleed version of CorteVenenoso: +80 accuracy and factor 70, followed by a bleed roll at
        // accuracy 70 with strength 2.
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target])
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Ally ally = InitManager.allies[target];
        Enemy enemy = EnemyManager.enemies[TurnBehaviour.activeTurn];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 80, ally.Dodge);
        dmg = scriptActionBehaviour.Damage(70, enemy.MinDamage, enemy.MaxDamage);
        ally.Hp -= dmg + dmg * ally.DebuffArmor / 100 - dmg * ally.BuffArmor / 100;
        ManageTexts(0, target);
        enemyAnimators[turnActive].SetBool("attack", true);
        if (scriptActionBehaviour.hit)
        {
            ControlSpellSfx(turnActive, 16);

            scriptActionBehaviour.AccuracyController(enemy.Critical, 70, 0);
            dmg = scriptActionBehaviour.States(target, 2, "Bleed", 3);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[6];
            alliesAnimators[target].SetBool("hurt", true);
            scriptActionBehaviour.ActiveStatesImage(target, "Bleed");
        }
        scriptGuiBehaviour.UpdateAllyHP(target, true);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        AllyDead(target);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator Guardia()
    {
        // Makes this enemy guard another enemy. GetTargetEnemy picks a random active enemy slot.
        // If it returns the caster, the next slot is used, or the previous one for slot 3: caster
        // 1 moves to 2, and caster 3 moves to 2.
        int turnActive = TurnBehaviour.activeTurn;
        Enemy enemy = EnemyManager.enemies[turnActive];
        StartCoroutine(GetTargetEnemy());
        if(target == turnActive && target < 3)
        {
            target++;
        }
        else
        {
            if(target == turnActive)
            {
                target--;
            }
        }
        // An enemy whose Class is "WIS" overrides the random pick. The loop keeps the last such
        // slot in array order, even if that is the caster's own slot.
        for (int i = 0; i < EnemyManager.enemies.Length; i++)
        {
            if (EnemyManager.enemies[i] != null && EnemyManager.enemies[i].Class == "WIS")
            {
                target = i;
            }
        }
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 100, 0);
        // Both slots are passed with the +4 enemy offset. The returned bool, not hit, decides the
        // effects and the Guard or Miss label.
        guard = scriptActionBehaviour.Protect(TurnBehaviour.activeTurn + 4, target + 4);
        enemyAnimators[turnActive].SetBool("spell", true);
        spellsAnimators[turnActive + 4].gameObject.SetActive(true);
        spellsAnimators[turnActive + 4].runtimeAnimatorController = spellAnimations[0];
        if (guard)
        {
            ControlSpellSfx(turnActive, 3);
            effectAnimators[target + 4].gameObject.SetActive(true);
            effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[3];
            scriptActionBehaviour.ActiveStatesImage(target + 4, "Guard");
            // Starts the guard's turn counter on the protected enemy's slot.
            scriptActionBehaviour.NumberTurnsStatesController(target + 4, "Guard");
        }
        ManageTexts(10, target + 4);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("spell", false);
        spellsAnimators[turnActive + 4].gameObject.SetActive(false);
        spellsAnimators[turnActive + 4].runtimeAnimatorController = null;
        effectAnimators[target + 4].gameObject.SetActive(false);
        effectAnimators[target + 4].runtimeAnimatorController = null;
        ManageTexts(-1, target + 4);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator GolpeContundente()
    {
        // Weak hit (factor 40) with a stun chance. The label is shown before the stun roll, so it
        // reflects the attack's critic and dodge flags. The stun roll passes the ally's own
        // Critical with accuracy 60 and no dodge, then Stun receives the target slot.
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target])
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ally = InitManager.allies[target];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 90, ally.Dodge);
        dmg = scriptActionBehaviour.Damage(40, enemy.MinDamage, enemy.MaxDamage);
        enemyAnimators[turnActive].SetBool("attack", true);
        ManageTexts(0, target);
        if (scriptActionBehaviour.hit)
        {
            ControlSpellSfx(turnActive, 2);

            scriptActionBehaviour.AccuracyController(ally.Critical, 60, 0);
            scriptActionBehaviour.Stun(target);
            alliesAnimators[target].SetBool("hurt", true);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[0];
            scriptActionBehaviour.ActiveStatesImage(target, "Stun");
        }
        // HP changes after the stun roll. That roll does not touch dmg, so the attack's damage is
        // what gets applied.
        ally.Hp -= dmg + dmg * ally.DebuffArmor / 100 - dmg * ally.BuffArmor / 100;
        scriptGuiBehaviour.UpdateAllyHP(target, true);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        AllyDead(target);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator GolpeDoble()
    {
        // Hits ally slots 0 and 1 with separate rolls, each redirected to its protector. Spells
        // only picks this when both slots are active. sfxDone makes the sound play once, even when
        // only the second hit lands.
        bool sfxDone = false;
        target = 0;
        target2 = 1;
        int turnActive = TurnBehaviour.activeTurn;
        if (ActionBehaviour.targetToProtect[0])
        {
            target = ActionBehaviour.targetProtector[0];
        }
        if (ActionBehaviour.targetToProtect[1])
        {
            target2 = ActionBehaviour.targetProtector[1];
        }
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ally = InitManager.allies[target];
        Ally ally2 = InitManager.allies[target2];
        // Both values start at 0, so a missed hit subtracts nothing and its label shows Miss.
        dmg = 0;
        dmg2 = 0;
        // Dodge comes from the first target's Ally object, after any protector redirection.
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 90, ally.Dodge);
        enemyAnimators[turnActive].SetBool("attack", true);
        if (scriptActionBehaviour.hit)
        {
            ControlSpellSfx(turnActive, 19);
            sfxDone = true;

            alliesAnimators[target].SetBool("hurt", true);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[0];
            dmg = scriptActionBehaviour.Damage(75, enemy.MinDamage, enemy.MaxDamage);
            ally.Hp -= dmg + dmg * ally.DebuffArmor / 100 - dmg * ally.BuffArmor / 100;
            scriptGuiBehaviour.UpdateAllyHP(target, true);
        }
        // Text for the first target is shown before the second roll replaces hit, critic and
        // dodge. dmg still holds the first hit's value, or zero if this hit missed.
        ManageTexts(0, target);
        // Second, independent roll against the second target's Dodge. Either hit can land without
        // the other.
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 90, ally2.Dodge);
        if (scriptActionBehaviour.hit)
        {
            if (!sfxDone)
            {
                ControlSpellSfx(turnActive, 19);
                sfxDone = true;
            }

            alliesAnimators[target2].SetBool("hurt", true);
            spellsAnimators[target2].gameObject.SetActive(true);
            spellsAnimators[target2].runtimeAnimatorController = effectAnimations[0];
            // The second hit uses dmg2, which is copied into dmg before the second target's text,
            // because ManageTexts reads dmg.
            dmg2 = scriptActionBehaviour.Damage(75, enemy.MinDamage, enemy.MaxDamage);
            ally2.Hp -= dmg2 + dmg2 * ally2.DebuffArmor / 100 - dmg2 * ally2.BuffArmor / 100;
            scriptGuiBehaviour.UpdateAllyHP(target2, true);
        }
        dmg = dmg2;
        ManageTexts(0, target2);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        alliesAnimators[target2].SetBool("hurt", false);
        spellsAnimators[target2].gameObject.SetActive(false);
        spellsAnimators[target2].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        ManageTexts(-1, target2);
        // If both targets resolve to the same protector, the second AllyDead call finds that slot
        // already null and does nothing.
        AllyDead(target);
        AllyDead(target2);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator TajoRapido()
    {
        // Same numbers as Tajo (+5 critical, +90 accuracy, factor 95), with its own sound.
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target])
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ally = InitManager.allies[target];
        scriptActionBehaviour.AccuracyController(enemy.Critical + 5, enemy.Accuracy + 90, ally.Dodge);
        dmg = scriptActionBehaviour.Damage(95, enemy.MinDamage, enemy.MaxDamage);
        enemyAnimators[turnActive].SetBool("attack", true);
        if (scriptActionBehaviour.hit)
        {
            ControlSpellSfx(turnActive, 83);

            alliesAnimators[target].SetBool("hurt", true);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[0];
        }
        ally.Hp -= dmg + dmg * ally.DebuffArmor / 100 - dmg * ally.BuffArmor / 100;
        scriptGuiBehaviour.UpdateAllyHP(target, true);
        ManageTexts(0, target);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        AllyDead(target);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator GarraContundente()
    {
        // Same numbers as GolpeContundente (+90 accuracy, factor 40, stun roll at accuracy 60),
        // with its own sound.
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target])
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ally = InitManager.allies[target];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 90, ally.Dodge);
        dmg = scriptActionBehaviour.Damage(40, enemy.MinDamage, enemy.MaxDamage);
        enemyAnimators[turnActive].SetBool("attack", true);
        if (scriptActionBehaviour.hit)
        {
            ControlSpellSfx(turnActive, 79);

            scriptActionBehaviour.AccuracyController(ally.Critical, 60, 0);
            scriptActionBehaviour.Stun(target);
            alliesAnimators[target].SetBool("hurt", true);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[0];
            scriptActionBehaviour.ActiveStatesImage(target, "Stun");
        }
        ally.Hp -= dmg + dmg * ally.DebuffArmor / 100 - dmg * ally.BuffArmor / 100;
        scriptGuiBehaviour.UpdateAllyHP(target, true);
        ManageTexts(0, target);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        AllyDead(target);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator AullidoAgresivo()
    {
        // Buffs the damage of every filled enemy slot 0 to 3, each with its own roll at +85 and
        // strength 20. Buff, the icon, the label and the effect all use the fixed enemy slots 4 to
        // 7. Each label is shown right after its Buff call because boost is reused.
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        Enemy enemy = EnemyManager.enemies[turnActive];
        Enemy ea1 = EnemyManager.enemies[0];
        Enemy ea2 = EnemyManager.enemies[1];
        Enemy ea3 = EnemyManager.enemies[2];
        Enemy ea4 = EnemyManager.enemies[3];
        enemyAnimators[turnActive].SetBool("spell", true);
        if (ea1 != null)
        {
            scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 85, 0);
            if (scriptActionBehaviour.hit)
            {
                boost = scriptActionBehaviour.Buff(4, 20, "dmg");
                ea1.BuffDmg = boost;
                scriptActionBehaviour.ActiveStatesImage(4, "AtkUp");
                ManageTexts(3, 4);
                effectAnimators[4].gameObject.SetActive(true);
                effectAnimators[4].runtimeAnimatorController = effectAnimations[7];
            }
        }
        if (ea2 != null)
        {
            scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 85, 0);
            if (scriptActionBehaviour.hit)
            {
                boost = scriptActionBehaviour.Buff(5, 20, "dmg");
                ea2.BuffDmg = boost;
                scriptActionBehaviour.ActiveStatesImage(5, "AtkUp");
                ManageTexts(3, 5);
                effectAnimators[5].gameObject.SetActive(true);
                effectAnimators[5].runtimeAnimatorController = effectAnimations[7];
            }
        }
        if (ea3 != null)
        {
            scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 85, 0);
            if (scriptActionBehaviour.hit)
            {
                boost = scriptActionBehaviour.Buff(6, 20, "dmg");
                ea3.BuffDmg = boost;
                scriptActionBehaviour.ActiveStatesImage(6, "AtkUp");
                ManageTexts(3, 6);
                effectAnimators[6].gameObject.SetActive(true);
                effectAnimators[6].runtimeAnimatorController = effectAnimations[7];
            }
        }
        if (ea4 != null)
        {
            scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 85, 0);
            if (scriptActionBehaviour.hit)
            {
                boost = scriptActionBehaviour.Buff(7, 20, "dmg");
                ea4.BuffDmg = boost;
                scriptActionBehaviour.ActiveStatesImage(7, "AtkUp");
                ManageTexts(3, 7);
                effectAnimators[7].gameObject.SetActive(true);
                effectAnimators[7].runtimeAnimatorController = effectAnimations[7];
            }
        }
        // The sound and the cast effect depend only on the hit flag left by the last roll made,
        // which is the roll for the highest filled enemy slot.
        if (scriptActionBehaviour.hit)
        {
            spellsAnimators[turnActive + 4].gameObject.SetActive(true);
            spellsAnimators[turnActive + 4].runtimeAnimatorController = spellAnimations[0];

            // Ids 20 and 21 get a separate howl sound; every other Id uses the default one.
            if (EnemyManager.enemies[turnActive].Id == 20 || EnemyManager.enemies[turnActive].Id == 21)
            {
                ControlSpellSfx(turnActive, 88);
            }
            else
            {
                ControlSpellSfx(turnActive, 84);
            }
        }
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("spell", false);
        spellsAnimators[turnActive + 4].gameObject.SetActive(false);
        spellsAnimators[turnActive + 4].runtimeAnimatorController = null;
        // All four enemy effects and labels are reset, including slots that were never shown.
        effectAnimators[4].gameObject.SetActive(false);
        effectAnimators[4].runtimeAnimatorController = null;
        effectAnimators[5].gameObject.SetActive(false);
        effectAnimators[5].runtimeAnimatorController = null;
        effectAnimators[6].gameObject.SetActive(false);
        effectAnimators[6].runtimeAnimatorController = null;
        effectAnimators[7].gameObject.SetActive(false);
        effectAnimators[7].runtimeAnimatorController = null;
        ManageTexts(-1, 4);
        ManageTexts(-1, 5);
        ManageTexts(-1, 6);
        ManageTexts(-1, 7);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator AullidoDefensivo()
    {
        // Armor version of AullidoAgresivo: the same per-slot rolls with Buff(slot, 20, "armor"),
        // the DefUp icon and label case 11. Here the cast effect is shown before the rolls,
        // whether or not any roll hits.
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        Enemy enemy = EnemyManager.enemies[turnActive];
        Enemy ea1 = EnemyManager.enemies[0];
        Enemy ea2 = EnemyManager.enemies[1];
        Enemy ea3 = EnemyManager.enemies[2];
        Enemy ea4 = EnemyManager.enemies[3];
        enemyAnimators[turnActive].SetBool("spell", true);
        spellsAnimators[turnActive + 4].gameObject.SetActive(true);
        spellsAnimators[turnActive + 4].runtimeAnimatorController = spellAnimations[0];
        if (ea1 != null)
        {
            scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 85, 0);
            if (scriptActionBehaviour.hit)
            {
                boost = scriptActionBehaviour.Buff(4, 20, "armor");
                ea1.BuffArmor = boost;
                scriptActionBehaviour.ActiveStatesImage(4, "DefUp");
                ManageTexts(11, 4);
                effectAnimators[4].gameObject.SetActive(true);
                effectAnimators[4].runtimeAnimatorController = effectAnimations[9];
            }
        }
        if (ea2 != null)
        {
            scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 85, 0);
            if (scriptActionBehaviour.hit)
            {
                boost = scriptActionBehaviour.Buff(5, 20, "armor");
                ea2.BuffArmor = boost;
                scriptActionBehaviour.ActiveStatesImage(5, "DefUp");
                ManageTexts(11, 5);
                effectAnimators[5].gameObject.SetActive(true);
                effectAnimators[5].runtimeAnimatorController = effectAnimations[9];
            }
        }
        if (ea3 != null)
        {
            scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 85, 0);
            if (scriptActionBehaviour.hit)
            {
                boost = scriptActionBehaviour.Buff(6, 20, "armor");
                ea3.BuffArmor = boost;
                scriptActionBehaviour.ActiveStatesImage(6, "DefUp");
                ManageTexts(11, 6);
                effectAnimators[6].gameObject.SetActive(true);
                effectAnimators[6].runtimeAnimatorController = effectAnimations[9];
            }
        }
        if (ea4 != null)
        {
            scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 85, 0);
            if (scriptActionBehaviour.hit)
            {
                boost = scriptActionBehaviour.Buff(7, 20, "armor");
                ea4.BuffArmor = boost;
                scriptActionBehaviour.ActiveStatesImage(7, "DefUp");
                ManageTexts(11, 7);
                effectAnimators[7].gameObject.SetActive(true);
                effectAnimators[7].runtimeAnimatorController = effectAnimations[9];
            }
        }
        // As in the damage howl, only the last roll decides whether a sound plays.
        if(scriptActionBehaviour.hit)
        {
            if (EnemyManager.enemies[turnActive].Id == 20 || EnemyManager.enemies[turnActive].Id == 21)
            {
                ControlSpellSfx(turnActive, 88);
            }
            else
            {
                ControlSpellSfx(turnActive, 85);
            }
        }
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("spell", false);
        spellsAnimators[turnActive + 4].gameObject.SetActive(false);
        spellsAnimators[turnActive + 4].runtimeAnimatorController = null;
        effectAnimators[4].gameObject.SetActive(false);
        effectAnimators[4].runtimeAnimatorController = null;
        effectAnimators[5].gameObject.SetActive(false);
        effectAnimators[5].runtimeAnimatorController = null;
        effectAnimators[6].gameObject.SetActive(false);
        effectAnimators[6].runtimeAnimatorController = null;
        effectAnimators[7].gameObject.SetActive(false);
        effectAnimators[7].runtimeAnimatorController = null;
        ManageTexts(-1, 4);
        ManageTexts(-1, 5);
        ManageTexts(-1, 6);
        ManageTexts(-1, 7);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator GarraEnorme()
    {
        // +2 critical, +85 accuracy and factor 110. Ids 31 and 34 get a different sound from every
        // other Id that uses it.
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target])
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ally = InitManager.allies[target];
        scriptActionBehaviour.AccuracyController(enemy.Critical + 2, enemy.Accuracy + 85, ally.Dodge);
        dmg = scriptActionBehaviour.Damage(110, enemy.MinDamage, enemy.MaxDamage);
        enemyAnimators[turnActive].SetBool("attack", true);
        if (scriptActionBehaviour.hit)
        {
            if (EnemyManager.enemies[turnActive].Id == 31 || EnemyManager.enemies[turnActive].Id == 34)
            {
                ControlSpellSfx(turnActive, 90);
            }
            else
            {
                ControlSpellSfx(turnActive, 78);
            }
            alliesAnimators[target].SetBool("hurt", true);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[0];
        }
        ally.Hp -= dmg + dmg * ally.DebuffArmor / 100 - dmg * ally.BuffArmor / 100;
        scriptGuiBehaviour.UpdateAllyHP(target, true);
        ManageTexts(0, target);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        AllyDead(target);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator GarraRapida()
    {
        // +2 critical, +85 accuracy and factor 150, the largest damage factor among the attacks in
        // this class.
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target])
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ally = InitManager.allies[target];
        scriptActionBehaviour.AccuracyController(enemy.Critical + 2, enemy.Accuracy + 85, ally.Dodge);
        dmg = scriptActionBehaviour.Damage(150, enemy.MinDamage, enemy.MaxDamage);
        enemyAnimators[turnActive].SetBool("attack", true);
        if (scriptActionBehaviour.hit)
        {
            ControlSpellSfx(turnActive, 80);

            alliesAnimators[target].SetBool("hurt", true);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[0];
        }
        ally.Hp -= dmg + dmg * ally.DebuffArmor / 100 - dmg * ally.BuffArmor / 100;
        scriptGuiBehaviour.UpdateAllyHP(target, true);
        ManageTexts(0, target);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        AllyDead(target);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator TajoEnorme()
    {
        // Bleed attack like CorteProfundo, but the bleed roll uses accuracy 85 and strength 5, and
        // the HP bar updates before the roll.
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target])
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Ally ally = InitManager.allies[target];
        Enemy enemy = EnemyManager.enemies[TurnBehaviour.activeTurn];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 80, ally.Dodge);
        dmg = scriptActionBehaviour.Damage(70, enemy.MinDamage, enemy.MaxDamage);
        ally.Hp -= dmg + dmg * ally.DebuffArmor / 100 - dmg * ally.BuffArmor / 100;
        ManageTexts(0, target);
        scriptGuiBehaviour.UpdateAllyHP(target, true);
        enemyAnimators[turnActive].SetBool("attack", true);
        if (scriptActionBehaviour.hit)
        {
            ControlSpellSfx(turnActive, 77);

            scriptActionBehaviour.AccuracyController(enemy.Critical, 85, 0);
            dmg = scriptActionBehaviour.States(target, 5, "Bleed", 3);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[6];
            alliesAnimators[target].SetBool("hurt", true);
            scriptActionBehaviour.ActiveStatesImage(target, "Bleed");
        }
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        AllyDead(target);
        scriptTurnBehaviour.ChangeTurn();
    }
    /// <summary>
    /// GolpeDoble pattern with factor 85, and a poison roll at 85 with strength 4 on each target
    /// that is hit. Each poison roll replaces dmg and the flags, so each target's text is shown
    /// before its poison roll.
    /// </summary>
    IEnumerator GarraEnvenenada()
    {
        bool sfxDone = false;
        target = 0;
        target2 = 1;
        int turnActive = TurnBehaviour.activeTurn;
        if (ActionBehaviour.targetToProtect[0])
        {
            target = ActionBehaviour.targetProtector[0];
        }
        if (ActionBehaviour.targetToProtect[1])
        {
            target2 = ActionBehaviour.targetProtector[1];
        }
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ally = InitManager.allies[target];
        Ally ally2= InitManager.allies[target2];
        // Starts at 0 so that a miss on the first target shows Miss.
        dmg = 0;
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 90, ally.Dodge);
        enemyAnimators[turnActive].SetBool("attack", true);
        if (scriptActionBehaviour.hit)
        {
            ControlSpellSfx(turnActive, 81);
            sfxDone = true;

            alliesAnimators[target].SetBool("hurt", true);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[0];
            dmg = scriptActionBehaviour.Damage(85, enemy.MinDamage, enemy.MaxDamage);
            ally.Hp -= dmg + dmg * ally.DebuffArmor / 100 - dmg * ally.BuffArmor / 100;
            scriptGuiBehaviour.UpdateAllyHP(target, true);
            ManageTexts(0, target);
            scriptActionBehaviour.AccuracyController(enemy.Critical, 85, 0);
            dmg = scriptActionBehaviour.States(target, 4, "Poison", 3);
            scriptActionBehaviour.ActiveStatesImage(target, "Poison");
        }
        else
        {
            ManageTexts(0, target);
        }
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 90, ally2.Dodge);
        if (scriptActionBehaviour.hit)
        {
            if (!sfxDone)
            {
                ControlSpellSfx(turnActive, 81);
                sfxDone = true;
            }

            alliesAnimators[target2].SetBool("hurt", true);
            spellsAnimators[target2].gameObject.SetActive(true);
            spellsAnimators[target2].runtimeAnimatorController = effectAnimations[0];
            dmg2 = scriptActionBehaviour.Damage(85, enemy.MinDamage, enemy.MaxDamage);
            ally2.Hp -= dmg2 + dmg2 * ally2.DebuffArmor / 100 - dmg2 * ally2.BuffArmor / 100;
            scriptGuiBehaviour.UpdateAllyHP(target2, true);
            dmg = dmg2;
            ManageTexts(0, target2);
            scriptActionBehaviour.AccuracyController(enemy.Critical, 85, 0);
            dmg = scriptActionBehaviour.States(target2, 4, "Poison", 3);
            scriptActionBehaviour.ActiveStatesImage(target2, "Poison");
        }
        else
        {
            // Reset because dmg may still hold the first target's poison result; without this
            // reset, a miss on the second target could show that number as damage.
            dmg = 0;
            ManageTexts(0, target2);
        }
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        alliesAnimators[target2].SetBool("hurt", false);
        spellsAnimators[target2].gameObject.SetActive(false);
        spellsAnimators[target2].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        ManageTexts(-1, target2);
        AllyDead(target);
        AllyDead(target2);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator Graznido()
    {
        // Applies a damage debuff to all four ally slots, one roll each at +85 with no dodge. When
        // a slot is guarded, the debuff value is written to the protector's Ally object. Debuff,
        // the icon, the label and the effect still use the original slot index.
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target])
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ea1 = InitManager.allies[0];
        Ally ea2 = InitManager.allies[1];
        Ally ea3 = InitManager.allies[2];
        Ally ea4 = InitManager.allies[3];
        enemyAnimators[turnActive].SetBool("spell", true);
        // A null slot (an ally already removed) gets no roll and no label.
        if (ea1 != null)
        {
            scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 85, 0);
            if (scriptActionBehaviour.hit)
            {
                if (ActionBehaviour.targetToProtect[0])
                {
                    target = ActionBehaviour.targetProtector[0];
                    ea1 = InitManager.allies[target];
                }
                debuff = scriptActionBehaviour.Debuff(0, 20, "dmg");
                ea1.DebuffDmg = debuff;
                scriptActionBehaviour.ActiveStatesImage(0, "AtkDown");
                ManageTexts(2, 0);
                effectAnimators[0].gameObject.SetActive(true);
                effectAnimators[0].runtimeAnimatorController = effectAnimations[4];
            }
        }
        if (ea2 != null)
        {
            scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 85, 0);
            if (scriptActionBehaviour.hit)
            {
                if (ActionBehaviour.targetToProtect[1])
                {
                    target = ActionBehaviour.targetProtector[1];
                    ea2 = InitManager.allies[target];
                }
                debuff = scriptActionBehaviour.Debuff(1, 20, "dmg");
                ea2.DebuffDmg = debuff;
                scriptActionBehaviour.ActiveStatesImage(1, "AtkDown");
                ManageTexts(2, 1);
                effectAnimators[1].gameObject.SetActive(true);
                effectAnimators[1].runtimeAnimatorController = effectAnimations[4];
            }
        }
        if (ea3 != null)
        {
            scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 85, 0);
            if (scriptActionBehaviour.hit)
            {
                if (ActionBehaviour.targetToProtect[2])
                {
                    target = ActionBehaviour.targetProtector[2];
                    ea3 = InitManager.allies[target];
                }
                debuff = scriptActionBehaviour.Debuff(2, 20, "dmg");
                ea3.DebuffDmg = debuff;
                scriptActionBehaviour.ActiveStatesImage(2, "AtkDown");
                ManageTexts(2, 2);
                effectAnimators[2].gameObject.SetActive(true);
                effectAnimators[2].runtimeAnimatorController = effectAnimations[4];
            }
        }
        if (ea4 != null)
        {
            scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 85, 0);
            if (scriptActionBehaviour.hit)
            {
                if (ActionBehaviour.targetToProtect[3])
                {
                    target = ActionBehaviour.targetProtector[3];
                    ea4 = InitManager.allies[target];
                }
                debuff = scriptActionBehaviour.Debuff(3, 20, "dmg");
                ea4.DebuffDmg = debuff;
                scriptActionBehaviour.ActiveStatesImage(3, "AtkDown");
                ManageTexts(2, 3);
                effectAnimators[3].gameObject.SetActive(true);
                effectAnimators[3].runtimeAnimatorController = effectAnimations[4];
            }
        }
        // As in the howls, the cast effect and sound follow only the last roll made.
        if (scriptActionBehaviour.hit)
        {
            spellsAnimators[turnActive + 4].gameObject.SetActive(true);
            spellsAnimators[turnActive + 4].runtimeAnimatorController = spellAnimations[0];

            ControlSpellSfx(turnActive, 82);
        }
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("spell", false);
        spellsAnimators[turnActive + 4].gameObject.SetActive(false);
        spellsAnimators[turnActive + 4].runtimeAnimatorController = null;
        effectAnimators[0].gameObject.SetActive(false);
        effectAnimators[0].runtimeAnimatorController = null;
        effectAnimators[1].gameObject.SetActive(false);
        effectAnimators[1].runtimeAnimatorController = null;
        effectAnimators[2].gameObject.SetActive(false);
        effectAnimators[2].runtimeAnimatorController = null;
        effectAnimators[3].gameObject.SetActive(false);
        effectAnimators[3].runtimeAnimatorController = null;
        ManageTexts(-1, 0);
        ManageTexts(-1, 1);
        ManageTexts(-1, 2);
        ManageTexts(-1, 3);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator Latigazo()
    {
        // Attacks all four ally slots with separate rolls at +90 and factor 75. Each roll uses the
        // original slot's Dodge. Only after a hit is the target switched to its protector, who
        // then takes the damage, the label and the hurt animation. dmg is reused, so each label is
        // shown right after its own damage.
        bool sfxDone = false;
        target = 0;
        target2 = 1;
        target3 = 2;
        target4 = 3;
        int turnActive = TurnBehaviour.activeTurn;
        Enemy enemy = EnemyManager.enemies[turnActive];
        enemyAnimators[turnActive].SetBool("attack", true);
        // A removed ally's slot is null and is skipped. Its animators are still reset in the
        // cleanup, since those objects exist for all four slots.
        if (InitManager.allies[target] != null)
        {
            Ally ea1 = InitManager.allies[target];
            scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 90, ea1.Dodge);
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(turnActive, 86);
                sfxDone = true;
                // The redirect happens after the hit roll, so a guard changes who takes the damage
                // but not the chance to hit.
                if (ActionBehaviour.targetToProtect[0])
                {
                    target = ActionBehaviour.targetProtector[0];
                    ea1 = InitManager.allies[target];
                }
                dmg = scriptActionBehaviour.Damage(75, enemy.MinDamage, enemy.MaxDamage);
                ea1.Hp -= dmg + dmg * ea1.DebuffArmor / 100 - dmg * ea1.BuffArmor / 100;
                scriptGuiBehaviour.UpdateAllyHP(target, true);
                ManageTexts(0, target);
                alliesAnimators[target].SetBool("hurt", true);
                spellsAnimators[target].gameObject.SetActive(true);
                spellsAnimators[target].runtimeAnimatorController = effectAnimations[0];
            }
        }
        if (InitManager.allies[target2] != null)
        {
            Ally ea2 = InitManager.allies[target2];
            scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 90, ea2.Dodge);
            if (scriptActionBehaviour.hit)
            {
                if (!sfxDone)
                {
                    ControlSpellSfx(turnActive, 86);
                }
                sfxDone = true;
                if (ActionBehaviour.targetToProtect[1])
                {
                    target2 = ActionBehaviour.targetProtector[1];
                    ea2 = InitManager.allies[target2];
                }
                dmg = scriptActionBehaviour.Damage(75, enemy.MinDamage, enemy.MaxDamage);
                ea2.Hp -= dmg + dmg * ea2.DebuffArmor / 100 - dmg * ea2.BuffArmor / 100;
                scriptGuiBehaviour.UpdateAllyHP(target2, true);
                ManageTexts(0, target2);
                alliesAnimators[target2].SetBool("hurt", true);
                spellsAnimators[target2].gameObject.SetActive(true);
                spellsAnimators[target2].runtimeAnimatorController = effectAnimations[0];
            }
        }
        if (InitManager.allies[target3] != null)
        {
            Ally ea3 = InitManager.allies[target3];
            scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 90, ea3.Dodge);
            if (scriptActionBehaviour.hit)
            {
                if (!sfxDone)
                {
                    ControlSpellSfx(turnActive, 86);
                }
                sfxDone = true;
                if (ActionBehaviour.targetToProtect[2])
                {
                    target3 = ActionBehaviour.targetProtector[2];
                    ea3 = InitManager.allies[target3];
                }
                dmg = scriptActionBehaviour.Damage(75, enemy.MinDamage, enemy.MaxDamage);
                ea3.Hp -= dmg + dmg * ea3.DebuffArmor / 100 - dmg * ea3.BuffArmor / 100;
                scriptGuiBehaviour.UpdateAllyHP(target3, true);
                ManageTexts(0, target3);
                alliesAnimators[target3].SetBool("hurt", true);
                spellsAnimators[target3].gameObject.SetActive(true);
                spellsAnimators[target3].runtimeAnimatorController = effectAnimations[0];
            }
        }
        if (InitManager.allies[target4] != null)
        {
            Ally ea4 = InitManager.allies[target4];
            scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 90, ea4.Dodge);
            if (scriptActionBehaviour.hit)
            {
                if (!sfxDone)
                {
                    ControlSpellSfx(turnActive, 86);
                }
                sfxDone = true;
                if (ActionBehaviour.targetToProtect[3])
                {
                    target4 = ActionBehaviour.targetProtector[3];
                    ea4 = InitManager.allies[target4];
                }
                dmg = scriptActionBehaviour.Damage(75, enemy.MinDamage, enemy.MaxDamage);
                ea4.Hp -= dmg + dmg * ea4.DebuffArmor / 100 - dmg * ea4.BuffArmor / 100;
                scriptGuiBehaviour.UpdateAllyHP(target4, true);
                ManageTexts(0, target4);
                alliesAnimators[target4].SetBool("hurt", true);
                spellsAnimators[target4].gameObject.SetActive(true);
                spellsAnimators[target4].runtimeAnimatorController = effectAnimations[0];
            }
        }
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        alliesAnimators[target2].SetBool("hurt", false);
        spellsAnimators[target2].gameObject.SetActive(false);
        spellsAnimators[target2].runtimeAnimatorController = null;
        alliesAnimators[target3].SetBool("hurt", false);
        spellsAnimators[target3].gameObject.SetActive(false);
        spellsAnimators[target3].runtimeAnimatorController = null;
        alliesAnimators[target4].SetBool("hurt", false);
        spellsAnimators[target4].gameObject.SetActive(false);
        spellsAnimators[target4].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        ManageTexts(-1, target2);
        ManageTexts(-1, target3);
        ManageTexts(-1, target4);
        // AllyDead runs for each resolved slot. A slot that is null, or already removed by an
        // earlier call in this list, is ignored.
        AllyDead(target);
        AllyDead(target2);
        AllyDead(target3);
        AllyDead(target4);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator Terror()
    {
        // On a hit, lowers both damage and armor of one ally, with strength 15 each, and shows the
        // AtkDown and DefDown icons. The label is case 12, which reads debuff.
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target])
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ally = InitManager.allies[target];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 90, ally.Dodge);
        enemyAnimators[turnActive].SetBool("spell", true);
        if (scriptActionBehaviour.hit)
        {
            debuff = scriptActionBehaviour.Debuff(target, 15, "dmg");
            debuff2 = scriptActionBehaviour.Debuff(target, 15, "armor");
            ControlSpellSfx(turnActive, 87);

            effectAnimators[target].gameObject.SetActive(true);
            effectAnimators[target].runtimeAnimatorController = effectAnimations[10];
            ally.DebuffDmg = debuff;
            ally.DebuffArmor = debuff2;
            scriptActionBehaviour.ActiveStatesImage(target, "AtkDown");
            scriptActionBehaviour.ActiveStatesImage(target, "DefDown");
        }
        ManageTexts(12, target);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("spell", false);
        effectAnimators[target].gameObject.SetActive(false);
        effectAnimators[target].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator LatigoContundente()
    {
        // GolpeContundente pattern with factor 70 and a stun roll at accuracy 70.
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target])
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ally = InitManager.allies[target];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 90, ally.Dodge);
        dmg = scriptActionBehaviour.Damage(70, enemy.MinDamage, enemy.MaxDamage);
        enemyAnimators[turnActive].SetBool("attack", true);
        ManageTexts(0, target);
        if (scriptActionBehaviour.hit)
        {
            ControlSpellSfx(turnActive, 86);

            scriptActionBehaviour.AccuracyController(ally.Critical, 70, 0);
            scriptActionBehaviour.Stun(target);
            alliesAnimators[target].SetBool("hurt", true);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[0];
            scriptActionBehaviour.ActiveStatesImage(target, "Stun");
        }
        ally.Hp -= dmg + dmg * ally.DebuffArmor / 100 - dmg * ally.BuffArmor / 100;
        scriptGuiBehaviour.UpdateAllyHP(target, true);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        AllyDead(target);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator PinzaEnLlamas()
    {
        // CorteVenenoso pattern with fire: +85 accuracy and factor 80, then a Fire status at
        // accuracy 70 with strength 2.
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target])
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Ally ally = InitManager.allies[target];
        Enemy enemy = EnemyManager.enemies[TurnBehaviour.activeTurn];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 85, ally.Dodge);
        dmg = scriptActionBehaviour.Damage(80, enemy.MinDamage, enemy.MaxDamage);
        ally.Hp -= dmg + dmg * ally.DebuffArmor / 100 - dmg * ally.BuffArmor / 100;
        ManageTexts(0, target);
        enemyAnimators[turnActive].SetBool("attack", true);
        if (scriptActionBehaviour.hit)
        {
            ControlSpellSfx(turnActive, 89);

            scriptActionBehaviour.AccuracyController(enemy.Critical, 70, 0);
            dmg = scriptActionBehaviour.States(target, 2, "Fire", 3);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[6];
            alliesAnimators[target].SetBool("hurt", true);
            scriptActionBehaviour.ActiveStatesImage(target, "Fire");
        }
        scriptGuiBehaviour.UpdateAllyHP(target, true);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        AllyDead(target);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator BolaDeFuego()
    {
        // GarraEnvenenada pattern with fire: factor 85, then a Fire roll at accuracy 70 with
        // strength 2 on each target that is hit.
        bool sfxDone = false;
        target = 0;
        target2 = 1;
        int turnActive = TurnBehaviour.activeTurn;
        if (ActionBehaviour.targetToProtect[0])
        {
            target = ActionBehaviour.targetProtector[0];
        }
        if (ActionBehaviour.targetToProtect[1])
        {
            target2 = ActionBehaviour.targetProtector[1];
        }
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ally = InitManager.allies[target];
        Ally ally2 = InitManager.allies[target2];
        dmg = 0;
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 90, ally.Dodge);
        enemyAnimators[turnActive].SetBool("attack", true);
        if (scriptActionBehaviour.hit)
        {
            ControlSpellSfx(turnActive, 91);
            sfxDone = true;

            alliesAnimators[target].SetBool("hurt", true);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[0];
            dmg = scriptActionBehaviour.Damage(85, enemy.MinDamage, enemy.MaxDamage);
            ally.Hp -= dmg + dmg * ally.DebuffArmor / 100 - dmg * ally.BuffArmor / 100;
            scriptGuiBehaviour.UpdateAllyHP(target, true);
            ManageTexts(0, target);
            scriptActionBehaviour.AccuracyController(enemy.Critical, 70, 0);
            dmg = scriptActionBehaviour.States(target, 2, "Fire", 3);
            scriptActionBehaviour.ActiveStatesImage(target, "Fire");
        }
        else
        {
            ManageTexts(0, target);
        }
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 90, ally2.Dodge);
        if (scriptActionBehaviour.hit)
        {
            if (!sfxDone)
            {
                ControlSpellSfx(turnActive, 91);
                sfxDone = true;
            }

            alliesAnimators[target2].SetBool("hurt", true);
            spellsAnimators[target2].gameObject.SetActive(true);
            spellsAnimators[target2].runtimeAnimatorController = effectAnimations[0];
            dmg2 = scriptActionBehaviour.Damage(85, enemy.MinDamage, enemy.MaxDamage);
            ally2.Hp -= dmg2 + dmg2 * ally2.DebuffArmor / 100 - dmg2 * ally2.BuffArmor / 100;
            scriptGuiBehaviour.UpdateAllyHP(target2, true);
            dmg = dmg2;
            ManageTexts(0, target2);
            scriptActionBehaviour.AccuracyController(enemy.Critical, 70, 0);
            dmg = scriptActionBehaviour.States(target2, 2, "Fire", 3);
            scriptActionBehaviour.ActiveStatesImage(target2, "Fire");
        }
        else
        {
            dmg = 0;
            ManageTexts(0, target2);
        }
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        alliesAnimators[target2].SetBool("hurt", false);
        spellsAnimators[target2].gameObject.SetActive(false);
        spellsAnimators[target2].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        ManageTexts(-1, target2);
        AllyDead(target);
        AllyDead(target2);
        scriptTurnBehaviour.ChangeTurn();
    }



    /// <summary>
    /// Removes an ally whose HP fell to 0 or below. A null slot or positive HP returns at once, so
    /// calling it twice for one slot, or for a slot already removed, changes nothing.
    /// </summary>
    public void AllyDead(int target)
    {
        if (InitManager.allies[target] != null && InitManager.allies[target].Hp <= 0)
        {
            // When turnsProtect for this slot is 0 or more, each slot i that this ally protects
            // has its Guard counter and icon cleared, and Protect(target, i) is called for it.
            if (scriptActionBehaviour.turnsProtect[target] >= 0)
            {
                for (int i = 0; i < ActionBehaviour.targetProtector.Length; i++)
                {
                    if (ActionBehaviour.targetProtector[i] == target)
                    {
                        scriptActionBehaviour.DesactivaNumberTurnsStates(i, "Guard");
                        scriptActionBehaviour.DesactiveStatesImage(i, "Guard");
                        scriptActionBehaviour.Protect(target, i);
                    }
                }
            }
            // The death sound plays unless DataBase.muteSFX is set; the rest of the removal
            // happens either way.
            if (!DataBase.muteSFX)
            {
                deathAS.Play();
            }
            // Shows the death effect and records the death in alliesDeadOnce. HP is forced to 0
            // for any holder of the Ally object. The slot then becomes null, which Latigazo,
            // Graznido and this method check, and the slot's turn is marked as passed.
            alliesDeathAnimators[target].SetActive(true);
            DataBase.alliesDeadOnce[target] = true;
            InitManager.allies[target].Hp = 0;
            InitManager.allies[target] = null;
            TurnBehaviour.passedTurn[target] = true;
            //Destruimos el objeto
            scriptAllyBehaviour.alliesGameObjects[target].SetActive(false);
            //Movemos el resto de aliados
            MoveAllies(target);
            // A second pass over the protector table, made after the slot is cleared. It sets
            // turnsProtect for the dead slot to 0 and calls Protect(target, i) again for each slot
            // it was protecting.
            for (int i = 0; i < ActionBehaviour.targetProtector.Length; i++)
            {
                if (ActionBehaviour.targetProtector[i] == target)
                {
                    scriptActionBehaviour.turnsProtect[target] = 0;
                    scriptActionBehaviour.Protect(target, i);
                }
            }
            // Status counters for debuff, poison, fire, curse and bleed are set to -1 for the dead
            // slot.
            scriptActionBehaviour.turnsDebuffDmg[target] = -1;
            scriptActionBehaviour.turnsPoison[target] = -1;
            scriptActionBehaviour.turnsFire[target] = -1;
            scriptActionBehaviour.turnsCurse[target] = -1;
            scriptActionBehaviour.turnsBleeding[target] = -1;
        }
    }

    /// <summary>
    /// Rerolls 0 to 3 until an ally object is active, so it needs at least one active ally; with
    /// none, the loop never exits. The body runs inside StartCoroutine before the yield, so the
    /// caller sees target set immediately.
    /// </summary>
    IEnumerator GetTarget()
    {
        target = Random.Range(0, 4);
        while (!scriptAllyBehaviour.alliesGameObjects[target].activeSelf)
        {
            target = Random.Range(0, 4);
        }
        yield return null;
    }

    /// <summary>
    /// Same as GetTarget for enemy objects. Empty enemy slots were deactivated in Initialitation
    /// and are never picked.
    /// </summary>
    IEnumerator GetTargetEnemy()
    {
        target = Random.Range(0, 4);
        while (!enemiesGameObjects[target].activeSelf)
        {
            target = Random.Range(0, 4);
        }
        yield return null;
    }

    //0 damage, 1 heal, 2 debuff, 3 boost, 4 poison, 5 dmgPoison, 6 fire,
    //7 dmgFire, 8 bleed, 9 dmgBleed, 10 guard, 11+armor, 12 debuff dmg and armor.
    public void ManageTexts(int switchCase, int target)
    {
        //Damage
        switch (switchCase)
        {
            // Damage label: a red number when dmg is above 0, with "!" on a critic. The number
            // subtracts the ally's Armor percent from dmg, so dmg 50 with Armor 20 shows 40; this
            // is a separate figure from the HP the attacks subtract. A dmg of 0 or less shows
            // white Miss, or Dodge when dodge is set. This case reads InitManager.allies[target],
            // so it is only called with ally slots.
            case 0:
                textDamage[target].color = textColors[1];
                if (dmg > 0)
                {
                    textDamage[target].text = (dmg - dmg * InitManager.allies[target].Armor/100).ToString();
                    if (scriptActionBehaviour.critic)
                    {
                        textDamage[target].text = (dmg - dmg * InitManager.allies[target].Armor / 100).ToString() + "!";
                    }
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                    if (scriptActionBehaviour.dodge)
                    {
                        textDamage[target].text = TraduccionStates("Dodge");
                    }
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            //Heal
            case 1:
                // Green number for heals. There is no Dodge branch here, so any heal of 0 or less
                // shows Miss.
                textDamage[target].color = textColors[2];
                if (heal > 0)
                {
                    textDamage[target].text = heal.ToString();
                    if (scriptActionBehaviour.critic)
                    {
                        textDamage[target].text = heal.ToString() + "!";
                    }
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            //Debuff
            case 2:
                // Red -DMG label when debuff is above 0. Cases 2, 3, 11 and 12 share this shape,
                // differing only in the field they test and the label.
                textDamage[target].color = textColors[1];
                if (debuff > 0)
                {
                    textDamage[target].text = TraduccionStates("-DMG");
                    if (scriptActionBehaviour.critic)
                    {
                        textDamage[target].text = TraduccionStates("-DMG!");
                    }
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                    if (scriptActionBehaviour.dodge)
                    {
                        textDamage[target].text = TraduccionStates("Dodge");
                    }
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            //Boost
            case 3:
                // Damage boosts use the red colour like damage, while the armor boost in case 11
                // uses blue.
                textDamage[target].color = textColors[1];
                if (boost > 0)
                {
                    textDamage[target].text = TraduccionStates("+DMG");
                    if (scriptActionBehaviour.critic)
                    {
                        textDamage[target].text = TraduccionStates("+DMG!");
                    }
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                    if (scriptActionBehaviour.dodge)
                    {
                        textDamage[target].text = TraduccionStates("Dodge");
                    }
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            //Poison
            case 4:
                // The checks run in order and later ones win: Poison, then Poison! on a critic,
                // then Dodge, then Miss when hit is false. With hit false and dodge true, the
                // label ends as Miss.
                textDamage[target].color = textColors[5];
                textDamage[target].text = TraduccionStates("Poison");
                if (scriptActionBehaviour.critic)
                {
                    textDamage[target].text = TraduccionStates("Poison!");
                }
                if (scriptActionBehaviour.dodge)
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Dodge");
                }
                if (!scriptActionBehaviour.hit)
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;
            case 5:
                // Shows this slot's poison tick amount from ActionBehaviour.dmgPoison in purple,
                // with no roll flags involved.
                textDamage[target].color = textColors[5];
                textDamage[target].text = scriptActionBehaviour.dmgPoison[target].ToString();
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            //Fire
            case 6:
                textDamage[target].color = textColors[4];
                // Burn when dmg is above 0. Otherwise the text turns white and shows Dodge or Miss
                // from the flags; with hit true and dodge false, the text keeps whatever it held
                // before.
                if (dmg > 0)
                {
                    textDamage[target].text = TraduccionStates("Burn");
                    if (scriptActionBehaviour.critic)
                    {
                        textDamage[target].text = TraduccionStates("Burn!");
                    }
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    if (scriptActionBehaviour.dodge)
                    {
                        textDamage[target].text = TraduccionStates("Dodge");
                    }
                    if (!scriptActionBehaviour.hit)
                    {
                        textDamage[target].text = TraduccionStates("Miss");
                    }
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;
            case 7:
                textDamage[target].color = textColors[4];
                // Fire tick amount from ActionBehaviour.dmgFire in orange.
                textDamage[target].text = scriptActionBehaviour.dmgFire[target].ToString();
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            //Bleed
            case 8:
                // Same rules as the fire case, with the Bleed label in red.
                textDamage[target].color = textColors[1];
                if (dmg > 0)
                {
                    textDamage[target].text = TraduccionStates("Bleed");
                    if (scriptActionBehaviour.critic)
                    {
                        textDamage[target].text = TraduccionStates("Bleed!");
                    }
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    if (scriptActionBehaviour.dodge)
                    {
                        textDamage[target].text = TraduccionStates("Dodge");
                    }
                    if (!scriptActionBehaviour.hit)
                    {
                        textDamage[target].text = TraduccionStates("Miss");
                    }
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;
            case 9:
                // Bleed ticks use the separate textBleed label and animator, so they can appear
                // together with a case 0 number on the same slot.
                textBleed[target].color = textColors[1];
                textBleed[target].text = scriptActionBehaviour.dmgBleeding[target].ToString();
                textBleedAnimators[target].gameObject.SetActive(true);
                textBleedAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            //Guard
            case 10:
                textDamage[target].color = textColors[3];
                // Tests guard, not hit, so the label follows the result returned by Protect.
                if (guard)
                {
                    textDamage[target].text = TraduccionStates("Guard");
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            //Boost armor
            case 11:
                textDamage[target].color = textColors[3];
                if (boost > 0)
                {
                    textDamage[target].text = TraduccionStates("+ARMOR");
                    if (scriptActionBehaviour.critic)
                    {
                        textDamage[target].text = TraduccionStates("+ARMOR!");
                    }
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                    if (scriptActionBehaviour.dodge)
                    {
                        textDamage[target].text = TraduccionStates("Dodge");
                    }
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            //Debuff dmg and armor
            case 12:
                textDamage[target].color = textColors[1];
                if (debuff > 0)
                {
                    textDamage[target].text = TraduccionStates("-DMG -ARMOR");
                    if (scriptActionBehaviour.critic)
                    {
                        textDamage[target].text = TraduccionStates("-DMG -ARMOR!");
                    }
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                    if (scriptActionBehaviour.dodge)
                    {
                        textDamage[target].text = TraduccionStates("Dodge");
                    }
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            case -1:
                // Hides both the main and the bleed label of the slot and drops their controllers;
                // the next label assigns textAnimation again when it activates the animator.
                textAnimators[target].gameObject.SetActive(false);
                textAnimators[target].runtimeAnimatorController = null;
                textBleedAnimators[target].gameObject.SetActive(false);
                textBleedAnimators[target].runtimeAnimatorController = null;
                break;
            // Unknown codes leave the labels unchanged.
            default:
                break;
        }
    }

    string TraduccionStates(string name)
    {
        // Maps a label key to Spanish when the system language is Spanish, and to the English text
        // for every other language, since the English and default branches match. Keys are matched
        // exactly, including the trailing "!". A key with no case returns the initial
        // string.Empty.
        string translate = string.Empty;
        switch (name)
        {
            case "Miss":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        translate = "Miss";
                        break;
                    case SystemLanguage.Spanish:
                        translate = "Fallo";
                        break;

                    default:
                        translate = "Miss";
                        break;
                }
                break;

            case "Dodge":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        translate = "Dodge";
                        break;
                    case SystemLanguage.Spanish:
                        translate = "Esquiva";
                        break;

                    default:
                        translate = "Dodge";
                        break;
                }
                break;

            case "-ARMOR +DMG":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        translate = "-ARMOR +DMG";
                        break;
                    case SystemLanguage.Spanish:
                        translate = "-AR +DÑO";
                        break;

                    default:
                        translate = "-ARMOR +DMG";
                        break;
                }
                break;

            case "-ARMOR +DMG!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        translate = "-ARMOR +DMG!";
                        break;
                    case SystemLanguage.Spanish:
                        translate = "-AR +DÑO!";
                        break;

                    default:
                        translate = "-ARMOR +DMG!";
                        break;
                }
                break;

            case "+ARMOR +DMG":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        translate = "+ARMOR +DMG";
                        break;
                    case SystemLanguage.Spanish:
                        translate = "+AR +DÑO";
                        break;

                    default:
                        translate = "+ARMOR +DMG";
                        break;
                }
                break;

            case "+ARMOR +DMG!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        translate = "+ARMOR +DMG!";
                        break;
                    case SystemLanguage.Spanish:
                        translate = "+AR +DÑO!";
                        break;

                    default:
                        translate = "+ARMOR +DMG!";
                        break;
                }
                break;

            case "+ARMOR":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        translate = "+ARMOR";
                        break;
                    case SystemLanguage.Spanish:
                        translate = "+AR";
                        break;

                    default:
                        translate = "+ARMOR";
                        break;
                }
                break;

            case "+ARMOR!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        translate = "+ARMOR!";
                        break;
                    case SystemLanguage.Spanish:
                        translate = "+AR!";
                        break;

                    default:
                        translate = "+ARMOR!";
                        break;
                }
                break;

            case "-ARMOR":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        translate = "-ARMOR";
                        break;
                    case SystemLanguage.Spanish:
                        translate = "-AR";
                        break;

                    default:
                        translate = "-ARMOR";
                        break;
                }
                break;

            case "-ARMOR!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        translate = "-ARMOR!";
                        break;
                    case SystemLanguage.Spanish:
                        translate = "-AR!";
                        break;

                    default:
                        translate = "-ARMOR!";
                        break;
                }
                break;

            case "+DMG":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        translate = "+DMG";
                        break;
                    case SystemLanguage.Spanish:
                        translate = "+DÑO";
                        break;

                    default:
                        translate = "+DMG";
                        break;
                }
                break;

            case "+DMG!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        translate = "+DMG!";
                        break;
                    case SystemLanguage.Spanish:
                        translate = "+DÑO!";
                        break;

                    default:
                        translate = "+DMG!";
                        break;
                }
                break;

            case "-DMG":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        translate = "-DMG";
                        break;
                    case SystemLanguage.Spanish:
                        translate = "-DÑO";
                        break;

                    default:
                        translate = "-DMG";
                        break;
                }
                break;

            case "-DMG!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        translate = "-DMG!";
                        break;
                    case SystemLanguage.Spanish:
                        translate = "-DÑO!";
                        break;

                    default:
                        translate = "-DMG!";
                        break;
                }
                break;

            case "-DMG -ARMOR":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        translate = "-DMG -ARMOR";
                        break;
                    case SystemLanguage.Spanish:
                        translate = "-DÑO -AR";
                        break;

                    default:
                        translate = "-DMG -ARMOR";
                        break;
                }
                break;

            case "-DMG -ARMOR!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        translate = "-DMG -ARMOR!";
                        break;
                    case SystemLanguage.Spanish:
                        translate = "-DÑO -AR!";
                        break;

                    default:
                        translate = "-DMG -ARMOR!";
                        break;
                }
                break;

            case "Guard":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        translate = "Guard";
                        break;
                    case SystemLanguage.Spanish:
                        translate = "Guardia";
                        break;

                    default:
                        translate = "Guard";
                        break;
                }
                break;

            case "Poison":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        translate = "Poison";
                        break;
                    case SystemLanguage.Spanish:
                        translate = "Veneno";
                        break;

                    default:
                        translate = "Poison";
                        break;
                }
                break;

            case "Poison!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        translate = "Poison!";
                        break;
                    case SystemLanguage.Spanish:
                        translate = "Veneno!";
                        break;

                    default:
                        translate = "Poison!";
                        break;
                }
                break;

            case "Bleed":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        translate = "Bleed";
                        break;
                    case SystemLanguage.Spanish:
                        translate = "Sangrado";
                        break;

                    default:
                        translate = "Bleed";
                        break;
                }
                break;

            case "Bleed!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        translate = "Bleed!";
                        break;
                    case SystemLanguage.Spanish:
                        translate = "Sangrado!";
                        break;

                    default:
                        translate = "Bleed!";
                        break;
                }
                break;

            case "Burn":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        translate = "Burn";
                        break;
                    case SystemLanguage.Spanish:
                        translate = "Quema";
                        break;

                    default:
                        translate = "Burn";
                        break;
                }
                break;

            case "Burn!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        translate = "Burn!";
                        break;
                    case SystemLanguage.Spanish:
                        translate = "Quema!";
                        break;

                    default:
                        translate = "Burn!";
                        break;
                }
                break;
        }
        return translate;
    }

    /// <summary>
    /// Closes the gap left by a dead ally by moving higher-numbered survivors one place toward the
    /// front, together with their death effects. Example: ally 1 dies, so ally 3 moves from place 3
    /// to 2 and ally 2 from place 2 to 1. Then ally 0 dies, so ally 3 moves from 2 to 1 and ally 2
    /// from 1 to 0.
    /// </summary>
    private void MoveAllies(int target)
    {
        // Ally 3 moves one place forward from wherever it stands. Ally 2 goes to place 0 if it is
        // already at 1, and to place 1 otherwise. Ally 1 always goes to place 0, since it only
        // moves in this branch.
        if (target == 0)
        {
            if(InitManager.allies[3] != null)
            {
                // Unity's Vector3 == compares with a small tolerance, so tiny float differences
                // from the recorded positions still match.
                if (scriptAllyBehaviour.alliesGameObjects[3].transform.position == positionAllies[1])
                {
                    scriptAllyBehaviour.alliesGameObjects[3].transform.position = positionAllies[0];
                    alliesDeathAnimators[3].transform.position = positionAnimDeathAllies[0];
                }
                else if (scriptAllyBehaviour.alliesGameObjects[3].transform.position == positionAllies[2])
                {
                    scriptAllyBehaviour.alliesGameObjects[3].transform.position = positionAllies[1];
                    alliesDeathAnimators[3].transform.position = positionAnimDeathAllies[1];
                }
                else if (scriptAllyBehaviour.alliesGameObjects[3].transform.position == positionAllies[3])
                {
                    scriptAllyBehaviour.alliesGameObjects[3].transform.position = positionAllies[2];
                    alliesDeathAnimators[3].transform.position = positionAnimDeathAllies[2];
                }
            }
            if(InitManager.allies[2] != null)
            {
                if (scriptAllyBehaviour.alliesGameObjects[2].transform.position == positionAllies[1])
                {
                    scriptAllyBehaviour.alliesGameObjects[2].transform.position = positionAllies[0];
                    alliesDeathAnimators[2].transform.position = positionAnimDeathAllies[0];
                }
                else
                {
                    scriptAllyBehaviour.alliesGameObjects[2].transform.position = positionAllies[1];
                    alliesDeathAnimators[2].transform.position = positionAnimDeathAllies[1];
                }
            }
            if(InitManager.allies[1] != null)
            {
                scriptAllyBehaviour.alliesGameObjects[1].transform.position = positionAllies[0];
                alliesDeathAnimators[1].transform.position = positionAnimDeathAllies[0];
            }
        }
        // Only allies 2 and 3 can stand behind ally 1, so only they move, using the same rules as
        // above.
        if (target == 1)
        {
            if (InitManager.allies[3] != null)
            {
                if (scriptAllyBehaviour.alliesGameObjects[3].transform.position == positionAllies[1])
                {
                    scriptAllyBehaviour.alliesGameObjects[3].transform.position = positionAllies[0];
                    alliesDeathAnimators[3].transform.position = positionAnimDeathAllies[0];
                }
                else if (scriptAllyBehaviour.alliesGameObjects[3].transform.position == positionAllies[2])
                {
                    scriptAllyBehaviour.alliesGameObjects[3].transform.position = positionAllies[1];
                    alliesDeathAnimators[3].transform.position = positionAnimDeathAllies[1];
                }
                else if (scriptAllyBehaviour.alliesGameObjects[3].transform.position == positionAllies[3])
                {
                    scriptAllyBehaviour.alliesGameObjects[3].transform.position = positionAllies[2];
                    alliesDeathAnimators[3].transform.position = positionAnimDeathAllies[2];
                }
            }
            if (InitManager.allies[2] != null)
            {
                if (scriptAllyBehaviour.alliesGameObjects[2].transform.position == positionAllies[1])
                {
                    scriptAllyBehaviour.alliesGameObjects[2].transform.position = positionAllies[0];
                    alliesDeathAnimators[2].transform.position = positionAnimDeathAllies[0];
                }
                else
                {
                    scriptAllyBehaviour.alliesGameObjects[2].transform.position = positionAllies[1];
                    alliesDeathAnimators[2].transform.position = positionAnimDeathAllies[1];
                }
            }
        }
        // Only ally 3 can stand behind ally 2. When ally 3 dies, no branch matches, so nobody
        // moves.
        if (target == 2)
        {
            if (InitManager.allies[3] != null)
            {
                if (scriptAllyBehaviour.alliesGameObjects[3].transform.position == positionAllies[1])
                {
                    scriptAllyBehaviour.alliesGameObjects[3].transform.position = positionAllies[0];
                    alliesDeathAnimators[3].transform.position = positionAnimDeathAllies[0];
                }
                else if (scriptAllyBehaviour.alliesGameObjects[3].transform.position == positionAllies[2])
                {
                    scriptAllyBehaviour.alliesGameObjects[3].transform.position = positionAllies[1];
                    alliesDeathAnimators[3].transform.position = positionAnimDeathAllies[1];
                }
                else if (scriptAllyBehaviour.alliesGameObjects[3].transform.position == positionAllies[3])
                {
                    scriptAllyBehaviour.alliesGameObjects[3].transform.position = positionAllies[2];
                    alliesDeathAnimators[3].transform.position = positionAnimDeathAllies[2];
                }
            }
        }
    }

    /// <summary>
    /// target is the enemy slot whose AudioSource plays. The clip is replaced on each call, so a
    /// clip still playing on that source is cut off by the new Play. Nothing plays while
    /// DataBase.muteSFX is set.
    /// </summary>
    private void ControlSpellSfx(int target, int audio)
    {
        if (!DataBase.muteSFX)
        {
            charAS[target].clip = spellSFX[audio];
            charAS[target].Play();
        }
    }
}
