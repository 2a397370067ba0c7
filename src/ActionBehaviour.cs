/*
 * Resolves combat actions for eight combatant slots: indices 0 to 3 are allies in
 * InitManager.allies and 4 to 7 are enemies in EnemyManager.enemies at index minus 4. A caller
 * first rolls an action with AccuracyController, which sets the hit, dodge and critic flags.
 * Damage, Healing, Boost, Debuff, Buff, States, Protect and Stun then read those flags to size an
 * effect, play the miss sound, or start a timed effect whose remaining turns live in per-slot
 * counter arrays, where -1 means inactive. Called with a zero amount, Debuff, Buff and States
 * instead apply a status tick or clear an expired effect, but none of them counts turns down. Each
 * combatant's status bar is five icon slots and five text slots, filled by ActiveStatesImage and
 * NumberTurnsStatesController and emptied by DesactivaNumberTurnsStates followed by
 * DesactiveStatesImage.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs an AudioSource on the same GameObject and both behaviour objects assigned in the
/// inspector, because Start reads all three and later methods use them without null checks.
/// </summary>
public class ActionBehaviour : MonoBehaviour
{
    /// <summary>
    /// Static, so every ActionBehaviour instance shares it. Indexed by the guarded combatant's
    /// slot, 0 to 7, and set true by Protect while a guard covers that slot.
    /// </summary>
    public static bool[] targetToProtect = new bool[8];
    /// <summary>
    /// Static and shared like targetToProtect. Holds the slot index of the combatant guarding each
    /// slot; Start writes -1 to every entry.
    /// </summary>
    public static int[] targetProtector = new int[8];

    /// <summary>
    /// Per-slot turn counters: -1 means inactive, a positive value is turns left, and 0 means
    /// expired and waiting for a zero-amount call that clears it. The dmg arrays hold the per-tick
    /// damage stored when a status is applied. These counters are only set or reset in this class;
    /// counting them down happens outside these methods.
    /// </summary>
    [HideInInspector]
    public int[] turnsDebuffDmg = new int[8], turnsBuffDmg = new int[8], turnsProtect = new int[8],
    turnsDebuffCritic = new int[8], turnsBuffCritic = new int[8], turnsPoison = new int[8], turnsFire = new int[8], turnsCurse = new int[8], turnsBleeding = new int[8],
    dmgPoison = new int[8], dmgCurse = new int[8], dmgFire = new int[8], dmgBleeding = new int[8], turnsDebuffArmor = new int[8], turnsBuffArmor = new int[8];
    /// <summary>
    /// Static and shared by all instances. Stun sets an entry true, and within this class only
    /// Start sets entries back to false.
    /// </summary>
    public static bool[] stuned = new bool[8];

    /// <summary>
    /// Played through thisAS on each miss or dodge, unless DataBase.muteSFX is set.
    /// </summary>
    public AudioClip missDodgeSFX;
    private AudioSource thisAS;

    /// <summary>
    /// Results of the most recent AccuracyController call, read by every effect method that
    /// follows. Damage, Debuff and States set hit to false after a dodge, so any later call for the
    /// same action, including ActiveStatesImage, treats the action as a miss.
    /// </summary>
    [HideInInspector]
    public bool hit, critic, dodge;

    /// <summary>
    /// Laid out in rows of five per combatant: slot j of combatant t sits at t * 5 + j, so all
    /// eight combatants need 40 entries. An empty slot holds the sprite debuffImg[0].
    /// </summary>
    public Image[] slotsDebuffImg;
    /// <summary>
    /// Index 0 is the sprite that marks an empty slot. In ActiveStatesImage, index 1 is Poison, 2
    /// Bleed, 3 Stun, 4 AtkDown, 5 AtkUp, 6 DefDown, 7 DefUp, 8 Guard, 9 Fire, 10 CriticDown and 11
    /// CriticUp.
    /// </summary>
    public Sprite[] debuffImg;
    /// <summary>
    /// Parallel to slotsDebuffImg: the text at t * 5 + j shows the remaining turns for the icon in
    /// the same slot.
    /// </summary>
    public Text[] textDebuff;

    /// <summary>
    /// Its AllyBehaviour receives EnemyDead from IsDead when an enemy's Hp reaches zero or below.
    /// </summary>
    public GameObject objectAllyBehaviour;
    AllyBehaviour scriptAllyBehaviour;

    /// <summary>
    /// Its EnemyBehaviour receives AllyDead from IsDead when an ally's Hp reaches zero or below.
    /// </summary>
    public GameObject objectEnemyBehaviour;
    EnemyBehaviour scriptEnemyBehaviour;

    /// <summary>
    /// Runs once when the component starts, before any combat method can use the cached components
    /// or counters.
    /// </summary>
    void Start()
    {
        // Every miss sound in this class plays through this cached source by swapping its clip, so
        // only one sound plays at a time.
        thisAS = gameObject.GetComponent<AudioSource>();

        scriptAllyBehaviour = objectAllyBehaviour.gameObject.GetComponent<AllyBehaviour>();
        scriptEnemyBehaviour = objectEnemyBehaviour.gameObject.GetComponent<EnemyBehaviour>();

        // targetProtector.Length is 8, which matches every per-slot array here, so one loop resets
        // the static arrays and this instance's arrays.
        for (int i = 0; i < targetProtector.Length; i++)
        {
            // The static arrays are reset by every instance's Start, so a second instance starting
            // mid-fight would wipe guards and stuns set through the first.
            targetProtector[i] = -1;
            targetToProtect[i] = false;

            // -1 is the inactive marker. Debuff, Buff and States treat any negative counter as
            // free to receive a new effect.
            turnsBuffDmg[i] = -1;
            turnsDebuffDmg[i] = -1;
            turnsBuffArmor[i] = -1;
            turnsDebuffArmor[i] = -1;
            turnsProtect[i] = -1;
            turnsPoison[i] = -1;
            turnsFire[i] = -1;
            turnsCurse[i] = -1;
            turnsBleeding[i] = -1;
            turnsDebuffCritic[i] = -1;
            turnsBuffCritic[i] = -1;

            // Per-tick damage starts at zero so a tick can do nothing until States stores a value.
            dmgPoison[i] = 0;
            dmgCurse[i] = 0;
            dmgFire[i] = 0;
            dmgBleeding[i] = 0;

            // No combatant starts stunned.
            stuned[i] = false;
        }
    }

    void Update()
    {

    }
    /// <summary>
    /// Takes crit, accuracy and dodge as percentages and rolls each against 0 to 100. For example,
    /// acc 90, dodg 20 and crit 10: a hit roll of 0 to 90 hits, then a dodge roll of 21 to 100
    /// lands, then a crit roll of 0 to 10 makes it critical.
    /// </summary>
    public void AccuracyController(int crit, int acc, int dodg)
    {
        // Clears all three flags so nothing from the previous action carries over when a roll
        // fails early.
        hit = false;
        critic = false;
        dodge = false;

        // UnityEngine's integer Random.Range excludes its upper bound, so this gives 0 to 100,
        // which is 101 outcomes. An acc of 100 or more always hits, and an acc of 0 still hits on
        // a roll of 0.
        int randomHit = Random.Range(0, 101);

        if (randomHit <= acc)
        {
            hit = true;

            // The dodge is only rolled for an action that hit, so a miss never counts as a dodge.
            int randomDodge = Random.Range(0, 101);

            // A roll above dodg escapes the dodge. With dodg 30, rolls 0 to 30 are dodged, which
            // is 31 of 101 outcomes; a negative dodg can never dodge.
            if (randomDodge > dodg)
            {
                // The crit roll happens only for a hit that was not dodged, so critic is never
                // true together with dodge.
                int randomCrit = Random.Range(0, 101);

                if (randomCrit <= crit)
                {
                    critic = true;
                }
            }
            else
            {
                // hit stays true on a dodge; each effect method checks dodge separately and
                // decides itself whether to clear hit.
                dodge = true;
            }
        }        
    }

    /// <summary>
    /// Turns the flags from AccuracyController into a damage number. spelldmg is a percentage of a
    /// roll between mindmg and maxdmg, a critical adds half, and any landed hit deals at least 1. A
    /// miss or dodge returns 0 and plays the miss sound.
    /// </summary>
    public int Damage(int spelldmg, int mindmg, int maxdmg)
    {
        int damage = 0, auxDmg;

        if (hit)
        {
            if (!dodge)
            {
                // maxdmg + 1 makes the upper bound inclusive, because the integer Random.Range
                // excludes its maximum.
                auxDmg = Random.Range(mindmg, maxdmg + 1);

                // spelldmg is a percentage of the rolled value, truncated by integer division. For
                // example, a roll of 50 with spelldmg 80 loses 50 * 20 / 100 = 10 and gives 40;
                // with spelldmg 150 it gains 25 and gives 75.
                if (spelldmg <= 100)                
                    auxDmg -= (auxDmg * (100 - spelldmg) / 100);            
                else
                    auxDmg += (auxDmg * (spelldmg - 100) / 100);

                // A critical adds half again with integer division, so 40 becomes 60 and 41
                // becomes 61.
                if (critic)
                {
                    damage = auxDmg + auxDmg / 2;

                    // A landed hit never deals less than 1, even when scaling or a spelldmg near
                    // zero takes the value to 0 or below.
                    if(damage <= 0)
                        damage = 1;
                }
                else 
                {
                    damage = auxDmg;
                    // Applies the same 1-point floor to a normal hit.
                    if(damage <= 0)
                        damage = 1;
                }   
            }
            else
            {
                // Only the sound is muted; the miss result is still returned.
                if (!DataBase.muteSFX)
                {
                    thisAS.clip = missDodgeSFX;
                    thisAS.Play();
                }
                
                // Clearing hit makes a dodged attack look like a miss to every later call in the
                // same action.
                hit = false;

                damage = 0;
            }           
        }
        else
        {
            // A plain miss keeps hit false, as AccuracyController left it.
            if (!DataBase.muteSFX)
            {
                thisAS.clip = missDodgeSFX;
                thisAS.Play();
            }

            damage = 0;
        }            

        return damage;
    }

    /// <summary>
    /// Adds DataBase.healingIncrease before the crit bonus, so the bonus is multiplied too. For
    /// example, heal 10 with an increase of 4 gives 14, or 14 + 7 = 21 on a crit. It checks only
    /// hit, not dodge, and has no 1-point floor.
    /// </summary>
    public int Healing (int heal)
    {
        int healSpell = 0;
        heal += DataBase.healingIncrease;

        if (hit)
        { 
            if (critic)
            {
                // Integer division rounds the extra half down, so 15 becomes 22.
                healSpell = heal + heal / 2;
            }
            else
            {
                healSpell = heal;
            }
            
        }
        else
        {
            // A failed heal plays the same sound as a missed attack.
            if (!DataBase.muteSFX)
            {
                thisAS.clip = missDodgeSFX;
                thisAS.Play();
            }

            healSpell = 0;
        }

        return healSpell;
    }

    /// <summary>
    /// Scales a boost amount by the same rule as Healing, with no flat bonus: the full amount on a
    /// hit, 1.5 times rounded down on a crit, and 0 with the miss sound on a miss. Dodge is not
    /// checked.
    /// </summary>
    public int Boost(int boosting)
    {
        int boost = 0;

        if (hit)
        {
            if (critic)
            {
                boost = boosting + boosting / 2;
            }
            else
            {
                boost = boosting;
            }

        }
        else
        {
            if (!DataBase.muteSFX)
            {
                thisAS.clip = missDodgeSFX;
                thisAS.Play();
            }

            boost = 0;
        }

        return boost;
    }

    ////////////////////////////////////////// TYPE DEBUFF //////////////////////////////////////////
    public int Debuff (int target, int debuff, string type)
    {
        // Plays three roles, chosen by the amount and the counter. A non-zero amount, or any call
        // while the counter is negative, rolls the debuff and on a landed hit starts a 3-turn
        // counter and returns the amount. A zero amount with the counter at exactly 0 clears the
        // stat and resets the counter to -1. A zero amount with turns still left does nothing and
        // returns 0.
        int debuffSpell = 0;

        // Only "dmg", "armor" and "critic" are handled; any other string returns 0 and changes
        // nothing.
        switch (type)
        {
            case "dmg":
                {
                    // A non-zero amount always enters this path, so a new debuff replaces an
                    // active one and restarts its counter at 3.
                    if (turnsDebuffDmg[target] < 0 || debuff != 0)
                    {
                        if (hit)
                        {
                            if (!dodge)
                            {
                                if (critic)
                                {
                                    debuffSpell = debuff + debuff / 2;
                                    // The duration is always 3 turns; a critical raises only the
                                    // amount, by half rounded down.
                                    turnsDebuffDmg[target] = 3;
                                }
                                else
                                {
                                    debuffSpell = debuff;
                                    // A normal hit also sets the counter to 3, so the duration
                                    // never depends on the crit roll.
                                    turnsDebuffDmg[target] = 3;
                                }
                            }
                            else
                            {
                                if (!DataBase.muteSFX)
                                {
                                    thisAS.clip = missDodgeSFX;
                                    thisAS.Play();
                                }

                                // Clearing hit stops ActiveStatesImage from showing an icon for a
                                // dodged debuff.
                                hit = false;

                                debuffSpell = 0;
                            }
                        }
                        else
                        {
                            if (!DataBase.muteSFX)
                            {
                                thisAS.clip = missDodgeSFX;
                                thisAS.Play();
                            }

                            debuffSpell = 0;
                        }
                    }
                    else if (turnsDebuffDmg[target] == 0)
                    {
                        // Enemy slots are offset by 4 into EnemyManager.enemies, so slot 5 clears
                        // enemies[1]. This branch reads no hit flag, so the clear runs whatever
                        // the last roll was.
                        if (target >= 4)
                            EnemyManager.enemies[target - 4].DebuffDmg = 0;
                        else
                            InitManager.allies[target].DebuffDmg = 0;

                        // Back to -1 so the next call with any amount can start the debuff again.
                        turnsDebuffDmg[target] = -1;
                    }

                    break;
                }
            // Same rules as the "dmg" case, using turnsDebuffArmor and DebuffArmor.
            case "armor":
                {
                    if (turnsDebuffArmor[target] < 0 || debuff != 0)
                    {
                        if (hit)
                        {
                            if (!dodge)
                            {
                                if (critic)
                                {
                                    debuffSpell = debuff + debuff / 2;
                                    // The armor debuff also lasts a fixed 3 turns, with a critical
                                    // only raising the amount.
                                    turnsDebuffArmor[target] = 3;
                                }
                                else
                                {
                                    debuffSpell = debuff;
                                    turnsDebuffArmor[target] = 3;
                                }
                            }
                            else
                            {
                                if (!DataBase.muteSFX)
                                {
                                    thisAS.clip = missDodgeSFX;
                                    thisAS.Play();
                                }

                                hit = false;

                                debuffSpell = 0;
                            }
                        }
                        else
                        {
                            if (!DataBase.muteSFX)
                            {
                                thisAS.clip = missDodgeSFX;
                                thisAS.Play();
                            }

                            debuffSpell = 0;
                        }
                    }
                    else if (turnsDebuffArmor[target] == 0)
                    {
                        // Reached only with a zero amount and a counter of exactly 0.
                        if (target >= 4)
                            EnemyManager.enemies[target - 4].DebuffArmor = 0;
                        else
                            InitManager.allies[target].DebuffArmor = 0;

                        turnsDebuffArmor[target] = -1;
                    }

                    break;
                }
            // Same rules as the "dmg" case, using turnsDebuffCritic and DebuffCritic.
            case "critic":
                {
                    if (turnsDebuffCritic[target] < 0 || debuff != 0)
                    {
                        if (hit)
                        {
                            if (!dodge)
                            {
                                if (critic)
                                {
                                    debuffSpell = debuff + debuff / 2;
                                    turnsDebuffCritic[target] = 3;
                                }
                                else
                                {
                                    debuffSpell = debuff;
                                    turnsDebuffCritic[target] = 3;
                                }
                            }
                            else
                            {
                                if (!DataBase.muteSFX)
                                {
                                    thisAS.clip = missDodgeSFX;
                                    thisAS.Play();
                                }

                                hit = false;

                                debuffSpell = 0;
                            }
                        }
                        else
                        {
                            if (!DataBase.muteSFX)
                            {
                                thisAS.clip = missDodgeSFX;
                                thisAS.Play();
                            }

                            debuffSpell = 0;
                        }
                    }
                    else if (turnsDebuffCritic[target] == 0)
                    {
                        // Clears the critic debuff on the matching combatant object, again
                        // offsetting enemy slots by 4.
                        if (target >= 4)
                            EnemyManager.enemies[target - 4].DebuffCritic = 0;
                        else
                            InitManager.allies[target].DebuffCritic = 0;

                        turnsDebuffCritic[target] = -1;
                    }

                    break;
                }
        }

        return debuffSpell;
    }

    ////////////////////////////////////////// TYPE BUFF //////////////////////////////////////////
    public int Buff (int target, int buff, string type)
    {
        // Mirrors Debuff for "dmg", "armor" and "critic", but a landed buff ignores the dodge
        // flag, so a dodged roll still applies it. On a hit the counter is set to 3 and the amount
        // is returned, plus half rounded down on a crit. A zero amount with the counter at 0
        // clears the stat and sets the counter to -1.
        int buffSpell = 0;

        switch (type)
        {
            case "dmg":
                {
                    // As in Debuff, a non-zero amount always re-applies and restarts the counter,
                    // even while a buff is active.
                    if (turnsBuffDmg[target] < 0 || buff != 0)
                    {
                        if (hit)
                        {
                            if (critic)
                            {
                                buffSpell = buff + buff / 2;
                                // The duration is fixed at 3 turns; the crit only adds half of
                                // buff, rounded down.
                                turnsBuffDmg[target] = 3;
                            }
                            else
                            {
                                buffSpell = buff;
                                turnsBuffDmg[target] = 3;
                            }
                        }
                        else
                        {
                            // Only a miss reaches here; a dodge is not checked for buffs.
                            if (!DataBase.muteSFX)
                            {
                                thisAS.clip = missDodgeSFX;
                                thisAS.Play();
                            }

                            buffSpell = 0;
                        }
                    }
                    else if (turnsBuffDmg[target] == 0)
                    {
                        // Enemy slots 4 to 7 map to EnemyManager.enemies 0 to 3.
                        if (target >= 4)
                            EnemyManager.enemies[target - 4].BuffDmg = 0;
                        else
                            InitManager.allies[target].BuffDmg = 0;

                        // Resetting to -1 lets the next buff call start a fresh counter.
                        turnsBuffDmg[target] = -1;
                    }

                    break;
                }
            // Same rules as the "dmg" case, using turnsBuffArmor and BuffArmor.
            case "armor":
                {
                    if (turnsBuffArmor[target] < 0 || buff != 0)
                    {
                        if (hit)
                        {
                            if (critic)
                            {
                                buffSpell = buff + buff / 2;
                                turnsBuffArmor[target] = 3;
                            }
                            else
                            {
                                buffSpell = buff;
                                turnsBuffArmor[target] = 3;
                            }
                        }
                        else
                        {
                            if (!DataBase.muteSFX)
                            {
                                thisAS.clip = missDodgeSFX;
                                thisAS.Play();
                            }

                            buffSpell = 0;
                        }
                    }
                    else if (turnsBuffArmor[target] == 0)
                    {
                        // Clears the armor buff on the matching combatant object.
                        if (target >= 4)
                            EnemyManager.enemies[target - 4].BuffArmor = 0;
                        else
                            InitManager.allies[target].BuffArmor = 0;

                        turnsBuffArmor[target] = -1;
                    }

                    break;
                }
            // Same rules as the "dmg" case, using turnsBuffCritic and BuffCritic.
            case "critic":
                {
                    if (turnsBuffCritic[target] < 0 || buff != 0)
                    {
                        if (hit)
                        {
                            if (critic)
                            {
                                buffSpell = buff + buff / 2;
                                turnsBuffCritic[target] = 3;
                            }
                            else
                            {
                                buffSpell = buff;
                                turnsBuffCritic[target] = 3;
                            }
                        }
                        else
                        {
                            if (!DataBase.muteSFX)
                            {
                                thisAS.clip = missDodgeSFX;
                                thisAS.Play();
                            }

                            buffSpell = 0;
                        }
                    }
                    else if (turnsBuffCritic[target] == 0)
                    {
                        // Clears the critic buff on the matching combatant object.
                        if (target >= 4)
                            EnemyManager.enemies[target - 4].BuffCritic = 0;
                        else
                            InitManager.allies[target].BuffCritic = 0;

                        turnsBuffCritic[target] = -1;
                    }

                    break;
                }
        }
        
        return buffSpell;
    }

    ////////////////////////////////////////// TYPE STATES //////////////////////////////////////////
    public int States (int target, int stateDmg, string state, int numTurns)
    {        
        // Handles damage-over-time states "Poison", "Fire", "Bleed" and "Curse" in three modes. A
        // non-zero stateDmg, or any call while the counter is negative, applies the state on a
        // landed, undodged hit: it stores the per-turn damage and sets the counter to numTurns. A
        // zero stateDmg with turns left subtracts the stored damage from the target's Hp. A zero
        // stateDmg with the counter at 0 clears the state. Only the apply mode returns non-zero.
        int dmg = 0; 

        // Other state names return 0 with no change; "Bleed" here is spelled differently from the
        // turnsBleeding and dmgBleeding arrays it uses.
        switch (state)
        {
            case "Poison":
                {                   
                    // A non-zero stateDmg always re-applies, so a second poison overwrites the
                    // stored damage and restarts the duration.
                    if (turnsPoison[target] < 0 || stateDmg != 0)
                    {
                        if (hit)
                        {
                            if (!dodge)
                            {
                                if (critic)
                                {
                                    // Unlike damage and debuffs, a critical does not raise the
                                    // damage here; it adds one turn instead.
                                    dmg = stateDmg;
                                    dmgPoison[target] = dmg;
                                    // For example, numTurns 3 sets the counter to 4 on a critical
                                    // and 3 on a normal hit.
                                    turnsPoison[target] = numTurns + 1;
                                }
                                else
                                {
                                    dmg = stateDmg;
                                    dmgPoison[target] = dmg;
                                    turnsPoison[target] = numTurns;
                                }
                            }
                            else
                            {
                                if (!DataBase.muteSFX)
                                {
                                    thisAS.clip = missDodgeSFX;
                                    thisAS.Play();
                                }

                                // Clearing hit keeps ActiveStatesImage from showing the icon for a
                                // dodged state.
                                hit = false;

                                dmg = 0;
                            }  
                        }
                        else
                        {
                            if (!DataBase.muteSFX)
                            {
                                thisAS.clip = missDodgeSFX;
                                thisAS.Play();
                            }

                            dmg = 0;
                        }                      
                    }
                    else if (turnsPoison[target] > 0 && stateDmg == 0)
                    {
                        // The tick lowers Hp directly with no floor and no death check, so the
                        // caller should follow with IsDead. It reads no hit flag and does not
                        // change the counter.
                        if(target >= 4)
                            EnemyManager.enemies[target-4].Hp -= dmgPoison[target];
                        else
                            InitManager.allies[target].Hp -= dmgPoison[target];
                    }
                    else if (turnsPoison[target] == 0 && stateDmg == 0)
                    {
                        // Once the counter reaches 0, a zero-amount call clears the stored damage
                        // and makes the state free to apply again.
                        dmgPoison[target] = 0;
                        turnsPoison[target] = -1;
                    }

                    break;
                }
            // Same rules as Poison, using turnsFire and dmgFire.
            case "Fire":
                {
                    if (turnsFire[target] < 0 || stateDmg != 0)
                    {
                        if (hit)
                        {
                            if (!dodge)
                            {
                                if (critic)
                                {
                                    dmg = stateDmg;
                                    dmgFire[target] = dmg;
                                    // A critical burn lasts one turn longer rather than hitting
                                    // harder.
                                    turnsFire[target] = numTurns + 1;
                                }
                                else
                                {
                                    dmg = stateDmg;
                                    dmgFire[target] = dmg;
                                    turnsFire[target] = numTurns;
                                }
                            }
                            else
                            {
                                if (!DataBase.muteSFX)
                                {
                                    thisAS.clip = missDodgeSFX;
                                    thisAS.Play();
                                }

                                hit = false;

                                dmg = 0;
                            }                            
                        }
                        else
                        {
                            if (!DataBase.muteSFX)
                            {
                                thisAS.clip = missDodgeSFX;
                                thisAS.Play();
                            }

                            dmg = 0;
                        }                        
                    }
                    else if (turnsFire[target] > 0 && stateDmg == 0)
                    {
                        // The burn tick subtracts the stored value every call while turns remain.
                        if (target >= 4)
                            EnemyManager.enemies[target - 4].Hp -= dmgFire[target];
                        else
                            InitManager.allies[target].Hp -= dmgFire[target];
                    }
                    else if (turnsFire[target] == 0 && stateDmg == 0)
                    {
                        // Clears the burn once the counter has reached 0.
                        dmgFire[target] = 0;
                        turnsFire[target] = -1;
                    }

                    break;
                }
            // Same rules as Poison, using turnsBleeding and dmgBleeding.
            case "Bleed":
                {
                    if (turnsBleeding[target] < 0 || stateDmg != 0)
                    {
                        if (hit)
                        {
                            if (!dodge)
                            {
                                if (critic)
                                {
                                    dmg = stateDmg;
                                    dmgBleeding[target] = dmg;
                                    // A critical bleed gets numTurns + 1.
                                    turnsBleeding[target] = numTurns + 1;
                                }
                                else
                                {
                                    dmg = stateDmg;
                                    dmgBleeding[target] = dmg;
                                    turnsBleeding[target] = numTurns;
                                }
                            }
                            else
                            {
                                if (!DataBase.muteSFX)
                                {
                                    thisAS.clip = missDodgeSFX;
                                    thisAS.Play();
                                }

                                hit = false;

                                dmg = 0;
                            }                            
                        }
                        else
                        {
                            if (!DataBase.muteSFX)
                            {
                                thisAS.clip = missDodgeSFX;
                                thisAS.Play();
                            }

                            dmg = 0;
                        }                        
                    }
                    else if (turnsBleeding[target] > 0 && stateDmg == 0)
                    {
                        // Subtracts the stored bleed damage from the target's Hp.
                        if (target >= 4)
                            EnemyManager.enemies[target - 4].Hp -= dmgBleeding[target];
                        else
                            InitManager.allies[target].Hp -= dmgBleeding[target];
                    }
                    else if (turnsBleeding[target] == 0 && stateDmg == 0)
                    {
                        // Clears the bleed once the counter has reached 0.
                        dmgBleeding[target] = 0;
                        turnsBleeding[target] = -1;
                    }

                    break;
                }
            // Same rules as Poison, using turnsCurse and dmgCurse.
            case "Curse":
                {
                    if (turnsCurse[target] < 0 || stateDmg != 0)
                    {
                        if (hit)
                        {
                            if (!dodge)
                            {
                                if (critic)
                                {
                                    dmg = stateDmg;
                                    dmgCurse[target] = dmg;
                                    // A critical curse gets numTurns + 1.
                                    turnsCurse[target] = numTurns + 1;
                                }
                                else
                                {
                                    dmg = stateDmg;
                                    dmgCurse[target] = dmg;
                                    turnsCurse[target] = numTurns;
                                }
                            }
                            else
                            {
                                if (!DataBase.muteSFX)
                                {
                                    thisAS.clip = missDodgeSFX;
                                    thisAS.Play();
                                }

                                hit = false;

                                dmg = 0;
                            }                            
                        }
                        else
                        {
                            if (!DataBase.muteSFX)
                            {
                                thisAS.clip = missDodgeSFX;
                                thisAS.Play();
                            }

                            dmg = 0;
                        }                        
                    }
                    else if (turnsCurse[target] > 0 && stateDmg == 0)
                    {
                        // Subtracts the stored curse damage from the target's Hp.
                        if (target >= 4)
                            EnemyManager.enemies[target - 4].Hp -= dmgCurse[target];
                        else
                            InitManager.allies[target].Hp -= dmgCurse[target];
                    }
                    else if (turnsCurse[target] == 0 && stateDmg == 0)
                    {
                        // Clears the curse once the counter has reached 0.
                        dmgCurse[target] = 0;
                        turnsCurse[target] = -1;
                    }

                    break;
                }
        }        

        return dmg;
    }

    /// <summary>
    /// Toggles a guard keyed by the protector's counter. When the protector is not guarding, a hit
    /// marks the target as protected, records who guards it, and sets the protector's counter to 1.
    /// When the protector is already guarding, the same call releases the target whatever the roll
    /// was. Dodge is not checked. It returns false only for a missed start.
    /// </summary>
    public bool Protect (int protector, int target)
    {
        if (turnsProtect[protector] < 0)
        {
            if (hit)
            {
                targetToProtect[target] = true;
                targetProtector[target] = protector;

                // Guarding is tracked on the protector, not the target, so one protector can hold
                // only one active guard at a time.
                turnsProtect[protector] = 1;

                return true;
            }
            else
            {
                if (!DataBase.muteSFX)
                {
                    thisAS.clip = missDodgeSFX;
                    thisAS.Play();
                }

                // Nothing is recorded on a miss, so the protector stays free to try again.
                return false;
            }
        }   
        else
        {
            // The release path relies on the caller passing the same target it protected; a
            // different target leaves the earlier one still marked in the static arrays.
            targetToProtect[target] = false;
            // On release the target is recorded as its own protector rather than the -1 that Start
            // writes.
            targetProtector[target] = target;

            // Back to -1 so the next Protect call from this protector starts a new guard.
            turnsProtect[protector] = -1;

            return true;
        }      
    }

    /// <summary>
    /// Marks the target as stunned on a hit. Dodge is not checked. An already stunned target is
    /// left alone and no sound plays, even on a miss.
    /// </summary>
    public void Stun(int target)
    {
        if (!stuned[target])
        {
            if (hit)
            {
                stuned[target] = true;
            }
            else
            {
                if (!DataBase.muteSFX)
                {
                    thisAS.clip = missDodgeSFX;
                    thisAS.Play();
                }
            }
        }
    }

    /// <summary>
    /// Returns true when any slot from 0 to i of the target's row shows this state's icon, compared
    /// by sprite name, or the empty sprite debuffImg[0]. DesactivaNumberTurnsStates uses it to find
    /// where its text shift starts. For example, with a row of A, poison, B and a search for
    /// "status_poison", i = 0 gives false and i = 1 or more gives true.
    /// </summary>
    private bool TextSlotFree(int target, int i, string spriteName)
    {
        for (int j = 0; j <= i; j++)
        {
            // Reads sprite.name on each checked slot, so every slot up to i needs a sprite
            // assigned, at least the empty one.
            if (slotsDebuffImg[target * 5 + j].sprite.name == spriteName || slotsDebuffImg[target * 5 + j].sprite == debuffImg[0])
                return true;
        }

        return false;
    }

    public void TurnController()
    {

    }

    /// <summary>
    /// Reports a death to the opposing side's behaviour: a dead enemy goes to
    /// AllyBehaviour.EnemyDead and a dead ally to EnemyBehaviour.AllyDead. Both receive the 0 to 3
    /// index inside their own list, not the 0 to 7 slot. An empty entry or Hp above 0 does nothing.
    /// </summary>
    public void IsDead(int target)
    {
        if(target >= 4)
        {
            // Converts slot 4 to 7 into the EnemyManager.enemies index 0 to 3.
            target -= 4;

            if (EnemyManager.enemies[target] != null)
            {
                if (EnemyManager.enemies[target].Hp <= 0)
                {
                    // Hp at exactly 0 also counts as dead.
                    scriptAllyBehaviour.EnemyDead(target);
                }
            }
        }
        else
        {
            if (InitManager.allies[target] != null)
            {
                if (InitManager.allies[target].Hp <= 0)
                {
                    scriptEnemyBehaviour.AllyDead(target);
                }
            }
        }        
    }

    /// <summary>
    /// Shows a state's icon in the target's row, but only when the last roll still has hit set.
    /// Call it after the effect method: Damage, Debuff and States clear hit on a dodge, and the
    /// turn count written by NumberTurnsStatesController must already be in the counters. Each case
    /// places its sprite in the first empty slot, provided no slot up to and including that one
    /// already holds it. A row already holding the icon stays unchanged, and so does a full row.
    /// </summary>
    public void ActiveStatesImage(int target, string state)
    {        
        if (hit)
        {
            switch (state)
            {
                case "Poison":
                    {
                        // Each test checks that the slot is empty and that this and every earlier
                        // slot lack the icon. Once slot 0 holds the icon, every later test fails,
                        // so re-applying a state adds no second copy. For example, a row of AtkUp,
                        // empty, empty puts Poison in slot 1.
                        if (slotsDebuffImg[target * 5].sprite == debuffImg[0] && slotsDebuffImg[target * 5].sprite != debuffImg[1])
                        {
                            slotsDebuffImg[target * 5].sprite = debuffImg[1];
                        }
                        else if (slotsDebuffImg[target * 5 + 1].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[1]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[1])
                        {
                            slotsDebuffImg[target * 5 + 1].sprite = debuffImg[1];
                        }
                        else if (slotsDebuffImg[target * 5 + 2].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[1]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[1]
                        && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[1])
                        {
                            slotsDebuffImg[target * 5 + 2].sprite = debuffImg[1];
                        }
                        else if (slotsDebuffImg[target * 5 + 3].sprite == debuffImg[0] &&
                        slotsDebuffImg[target * 5].sprite != debuffImg[1]
                        && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[1]
                        && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[1]
                        && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[1])
                        {
                            slotsDebuffImg[target * 5 + 3].sprite = debuffImg[1];
                        }
                        else if (slotsDebuffImg[target * 5 + 4].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[1]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[1]
                            && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[1]
                            && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[1]
                            && slotsDebuffImg[target * 5 + 4].sprite != debuffImg[1])
                        {
                            slotsDebuffImg[target * 5 + 4].sprite = debuffImg[1];
                        }

                        // Runs even when no slot was free, so it refreshes the count of an icon
                        // already shown and writes nothing if none is shown.
                        NumberTurnsStatesController(target, state);

                        break;
                    }
                // Same placement as Poison with debuffImg[2]; the count comes from turnsBleeding.
                case "Bleed":
                    {                        
                        if (slotsDebuffImg[target * 5].sprite == debuffImg[0] && slotsDebuffImg[target * 5].sprite != debuffImg[2])
                        {
                            slotsDebuffImg[target * 5].sprite = debuffImg[2];
                        }
                        else if (slotsDebuffImg[target * 5 + 1].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[2]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[2])
                        {
                            slotsDebuffImg[target * 5 + 1].sprite = debuffImg[2];
                        }
                        else if (slotsDebuffImg[target * 5 + 2].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[2]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[2]
                        && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[2])
                        {
                            slotsDebuffImg[target * 5 + 2].sprite = debuffImg[2];
                        }
                        else if (slotsDebuffImg[target * 5 + 3].sprite == debuffImg[0] &&
                        slotsDebuffImg[target * 5].sprite != debuffImg[2]
                        && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[2]
                        && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[2]
                        && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[2])
                        {
                            slotsDebuffImg[target * 5 + 3].sprite = debuffImg[2];
                        }
                        else if (slotsDebuffImg[target * 5 + 4].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[2]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[2]
                            && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[2]
                            && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[2]
                            && slotsDebuffImg[target * 5 + 4].sprite != debuffImg[2])
                        {
                            slotsDebuffImg[target * 5 + 4].sprite = debuffImg[2];
                        }

                        // Shows the bleed counter under its icon.
                        NumberTurnsStatesController(target, state);

                        break;
                    }
                // Same placement as Poison with debuffImg[9]; the count comes from turnsFire.
                case "Fire":
                    {                        
                        if (slotsDebuffImg[target * 5].sprite == debuffImg[0] && slotsDebuffImg[target * 5].sprite != debuffImg[9])
                        {
                            slotsDebuffImg[target * 5].sprite = debuffImg[9];
                        }
                        else if (slotsDebuffImg[target * 5 + 1].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[9]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[9])
                        {
                            slotsDebuffImg[target * 5 + 1].sprite = debuffImg[9];
                        }
                        else if (slotsDebuffImg[target * 5 + 2].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[9]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[9]
                            && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[9])
                        {
                            slotsDebuffImg[target * 5 + 2].sprite = debuffImg[9];
                        }
                        else if (slotsDebuffImg[target * 5 + 3].sprite == debuffImg[0] &&
                        slotsDebuffImg[target * 5].sprite != debuffImg[9]
                        && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[9]
                        && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[9]
                        && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[9])
                        {
                            slotsDebuffImg[target * 5 + 3].sprite = debuffImg[9];
                        }
                        else if (slotsDebuffImg[target * 5 + 4].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[9]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[9]
                            && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[9]
                            && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[9]
                            && slotsDebuffImg[target * 5 + 4].sprite != debuffImg[9])
                        {
                            slotsDebuffImg[target * 5 + 4].sprite = debuffImg[9];
                        }

                        NumberTurnsStatesController(target, state);

                        break;
                    }
                // Same placement with debuffImg[3], but this case does not call
                // NumberTurnsStatesController, so the stun icon gets no turn text.
                case "Stun":
                    {
                        if (slotsDebuffImg[target * 5].sprite == debuffImg[0] && slotsDebuffImg[target * 5].sprite != debuffImg[3])
                        {
                            slotsDebuffImg[target * 5].sprite = debuffImg[3];
                        }
                        else if (slotsDebuffImg[target * 5 + 1].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[3]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[3])
                        {
                            slotsDebuffImg[target * 5 + 1].sprite = debuffImg[3];
                        }
                        else if (slotsDebuffImg[target * 5 + 2].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[3]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[3]
                            && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[3])
                        {
                            slotsDebuffImg[target * 5 + 2].sprite = debuffImg[3];
                        }
                        else if (slotsDebuffImg[target * 5 + 3].sprite == debuffImg[0] &&
                        slotsDebuffImg[target * 5].sprite != debuffImg[3]
                        && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[3]
                        && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[3]
                        && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[3])
                        {
                            slotsDebuffImg[target * 5 + 3].sprite = debuffImg[3];
                        }
                        else if (slotsDebuffImg[target * 5 + 4].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[3]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[3]
                            && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[3]
                            && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[3]
                            && slotsDebuffImg[target * 5 + 4].sprite != debuffImg[3])
                        {
                            slotsDebuffImg[target * 5 + 4].sprite = debuffImg[3];
                        }

                        break;
                    }
                // Same placement with debuffImg[4]; the count comes from turnsDebuffDmg.
                case "AtkDown":
                    {
                        if (slotsDebuffImg[target * 5].sprite == debuffImg[0] && slotsDebuffImg[target * 5].sprite != debuffImg[4])
                        {
                            slotsDebuffImg[target * 5].sprite = debuffImg[4];
                        }
                        else if (slotsDebuffImg[target * 5 + 1].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[4]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[4])
                        {
                            slotsDebuffImg[target * 5 + 1].sprite = debuffImg[4];
                        }
                        else if (slotsDebuffImg[target * 5 + 2].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[4]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[4]
                            && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[4])
                        {
                            slotsDebuffImg[target * 5 + 2].sprite = debuffImg[4];
                        }
                        else if (slotsDebuffImg[target * 5 + 3].sprite == debuffImg[0] &&
                        slotsDebuffImg[target * 5].sprite != debuffImg[4]
                        && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[4]
                        && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[4]
                        && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[4])
                        {
                            slotsDebuffImg[target * 5 + 3].sprite = debuffImg[4];
                        }
                        else if (slotsDebuffImg[target * 5 + 4].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[4]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[4]
                            && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[4]
                            && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[4]
                            && slotsDebuffImg[target * 5 + 4].sprite != debuffImg[4])
                        {
                            slotsDebuffImg[target * 5 + 4].sprite = debuffImg[4];
                        }

                        NumberTurnsStatesController(target, state);

                        break;
                    }
                // Same placement with debuffImg[5]; the count comes from turnsBuffDmg.
                case "AtkUp":
                    {
                        if (slotsDebuffImg[target * 5].sprite == debuffImg[0] && slotsDebuffImg[target * 5].sprite != debuffImg[5])
                        {
                            slotsDebuffImg[target * 5].sprite = debuffImg[5];
                        }
                        else if (slotsDebuffImg[target * 5 + 1].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[5]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[5])
                        {
                            slotsDebuffImg[target * 5 + 1].sprite = debuffImg[5];
                        }
                        else if (slotsDebuffImg[target * 5 + 2].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[5]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[5]
                            && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[5])
                        {
                            slotsDebuffImg[target * 5 + 2].sprite = debuffImg[5];
                        }
                        else if (slotsDebuffImg[target * 5 + 3].sprite == debuffImg[0] &&
                        slotsDebuffImg[target * 5].sprite != debuffImg[5]
                        && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[5]
                        && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[5]
                        && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[5])
                        {
                            slotsDebuffImg[target * 5 + 3].sprite = debuffImg[5];
                        }
                        else if (slotsDebuffImg[target * 5 + 4].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[5]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[5]
                            && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[5]
                            && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[5]
                            && slotsDebuffImg[target * 5 + 4].sprite != debuffImg[5])
                        {
                            slotsDebuffImg[target * 5 + 4].sprite = debuffImg[5];
                        }

                        NumberTurnsStatesController(target, state);

                        break;
                    }
                // Same placement with debuffImg[6]; the count comes from turnsDebuffArmor.
                case "DefDown":
                    {
                        if (slotsDebuffImg[target * 5].sprite == debuffImg[0] && slotsDebuffImg[target * 5].sprite != debuffImg[6])
                        {
                            slotsDebuffImg[target * 5].sprite = debuffImg[6];
                        }
                        else if (slotsDebuffImg[target * 5 + 1].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[6]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[6])
                        {
                            slotsDebuffImg[target * 5 + 1].sprite = debuffImg[6];
                        }
                        else if (slotsDebuffImg[target * 5 + 2].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[6]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[6]
                            && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[6])
                        {
                            slotsDebuffImg[target * 5 + 2].sprite = debuffImg[6];
                        }
                        else if (slotsDebuffImg[target * 5 + 3].sprite == debuffImg[0] &&
                        slotsDebuffImg[target * 5].sprite != debuffImg[6]
                        && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[6]
                        && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[6]
                        && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[6])
                        {
                            slotsDebuffImg[target * 5 + 3].sprite = debuffImg[6];
                        }
                        else if (slotsDebuffImg[target * 5 + 4].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[6]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[6]
                            && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[6]
                            && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[6]
                            && slotsDebuffImg[target * 5 + 4].sprite != debuffImg[6])
                        {
                            slotsDebuffImg[target * 5 + 4].sprite = debuffImg[6];
                        }

                        NumberTurnsStatesController(target, state);

                        break;
                    }
                // Same placement with debuffImg[7]; the count comes from turnsBuffArmor.
                case "DefUp":
                    {
                        if (slotsDebuffImg[target * 5].sprite == debuffImg[0] && slotsDebuffImg[target * 5].sprite != debuffImg[7])
                        {
                            slotsDebuffImg[target * 5].sprite = debuffImg[7];
                        }
                        else if (slotsDebuffImg[target * 5 + 1].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[7]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[7])
                        {
                            slotsDebuffImg[target * 5 + 1].sprite = debuffImg[7];
                        }
                        else if (slotsDebuffImg[target * 5 + 2].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[7]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[7]
                            && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[7])
                        {
                            slotsDebuffImg[target * 5 + 2].sprite = debuffImg[7];
                        }
                        else if (slotsDebuffImg[target * 5 + 3].sprite == debuffImg[0] &&
                        slotsDebuffImg[target * 5].sprite != debuffImg[7]
                        && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[7]
                        && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[7]
                        && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[7])
                        {
                            slotsDebuffImg[target * 5 + 3].sprite = debuffImg[7];
                        }
                        else if (slotsDebuffImg[target * 5 + 4].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[7]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[7]
                            && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[7]
                            && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[7]
                            && slotsDebuffImg[target * 5 + 4].sprite != debuffImg[7])
                        {
                            slotsDebuffImg[target * 5 + 4].sprite = debuffImg[7];
                        }

                        NumberTurnsStatesController(target, state);

                        break;
                    }
                // Same placement with debuffImg[10]; the count comes from turnsDebuffCritic.
                case "CriticDown":
                    {
                        if (slotsDebuffImg[target * 5].sprite == debuffImg[0] && slotsDebuffImg[target * 5].sprite != debuffImg[10])
                        {
                            slotsDebuffImg[target * 5].sprite = debuffImg[10];
                        }
                        else if (slotsDebuffImg[target * 5 + 1].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[10]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[10])
                        {
                            slotsDebuffImg[target * 5 + 1].sprite = debuffImg[10];
                        }
                        else if (slotsDebuffImg[target * 5 + 2].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[10]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[10]
                            && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[10])
                        {
                            slotsDebuffImg[target * 5 + 2].sprite = debuffImg[10];
                        }
                        else if (slotsDebuffImg[target * 5 + 3].sprite == debuffImg[0] &&
                        slotsDebuffImg[target * 5].sprite != debuffImg[10]
                        && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[10]
                        && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[10]
                        && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[10])
                        {
                            slotsDebuffImg[target * 5 + 3].sprite = debuffImg[10];
                        }
                        else if (slotsDebuffImg[target * 5 + 4].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[10]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[10]
                            && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[10]
                            && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[10]
                            && slotsDebuffImg[target * 5 + 4].sprite != debuffImg[10])
                        {
                            slotsDebuffImg[target * 5 + 4].sprite = debuffImg[10];
                        }

                        NumberTurnsStatesController(target, state);

                        break;
                    }
                // Same placement with debuffImg[11]; the count comes from turnsBuffCritic.
                case "CriticUp":
                    {
                        if (slotsDebuffImg[target * 5].sprite == debuffImg[0] && slotsDebuffImg[target * 5].sprite != debuffImg[11])
                        {
                            slotsDebuffImg[target * 5].sprite = debuffImg[11];
                        }
                        else if (slotsDebuffImg[target * 5 + 1].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[11]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[11])
                        {
                            slotsDebuffImg[target * 5 + 1].sprite = debuffImg[11];
                        }
                        else if (slotsDebuffImg[target * 5 + 2].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[11]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[11]
                            && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[11])
                        {
                            slotsDebuffImg[target * 5 + 2].sprite = debuffImg[11];
                        }
                        else if (slotsDebuffImg[target * 5 + 3].sprite == debuffImg[0] &&
                        slotsDebuffImg[target * 5].sprite != debuffImg[11]
                        && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[11]
                        && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[11]
                        && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[11])
                        {
                            slotsDebuffImg[target * 5 + 3].sprite = debuffImg[11];
                        }
                        else if (slotsDebuffImg[target * 5 + 4].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[11]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[11]
                            && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[11]
                            && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[11]
                            && slotsDebuffImg[target * 5 + 4].sprite != debuffImg[11])
                        {
                            slotsDebuffImg[target * 5 + 4].sprite = debuffImg[11];
                        }

                        NumberTurnsStatesController(target, state);

                        break;
                    }
                // Same placement with debuffImg[8]; the count comes from the acting combatant's
                // turnsProtect, not the guarded target's.
                case "Guard":
                    {
                        if (slotsDebuffImg[target * 5].sprite == debuffImg[0] && slotsDebuffImg[target * 5].sprite != debuffImg[8])
                        {
                            slotsDebuffImg[target * 5].sprite = debuffImg[8];
                        }
                        else if (slotsDebuffImg[target * 5 + 1].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[8]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[8])
                        {
                            slotsDebuffImg[target * 5 + 1].sprite = debuffImg[8];
                        }
                        else if (slotsDebuffImg[target * 5 + 2].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[8]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[8]
                            && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[8])
                        {
                            slotsDebuffImg[target * 5 + 2].sprite = debuffImg[8];
                        }
                        else if (slotsDebuffImg[target * 5 + 3].sprite == debuffImg[0] &&
                        slotsDebuffImg[target * 5].sprite != debuffImg[8]
                        && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[8]
                        && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[8]
                        && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[8])
                        {
                            slotsDebuffImg[target * 5 + 3].sprite = debuffImg[8];
                        }
                        else if (slotsDebuffImg[target * 5 + 4].sprite == debuffImg[0] &&
                            slotsDebuffImg[target * 5].sprite != debuffImg[8]
                            && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[8]
                            && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[8]
                            && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[8]
                            && slotsDebuffImg[target * 5 + 4].sprite != debuffImg[8])
                        {
                            slotsDebuffImg[target * 5 + 4].sprite = debuffImg[8];
                        }

                        NumberTurnsStatesController(target, state);

                        break;
                    }
            }
        }
        
    }

    /// <summary>
    /// Removes a state's icon from the target's row and closes the gap. First every slot showing
    /// that sprite becomes the empty sprite. Then one left-to-right pass pulls each following slot
    /// into an empty one. The hit flag is not checked. Call DesactivaNumberTurnsStates first,
    /// because both methods look for this icon and it is gone after this runs.
    /// </summary>
    public void DesactiveStatesImage(int target, string state)
    {        
        switch (state)
        {
            case "Poison":
                {
                    // Blanks every copy of the icon, not just the first.
                    for (int i = 0; i < 5; i++)
                    {                        
                        if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[1])
                        {
                            slotsDebuffImg[target * 5 + i].sprite = debuffImg[0];
                        }
                    }

                    // A single pass moves one gap to the end: A, empty, B, C, empty becomes A, B,
                    // C, empty, empty. With two adjacent gaps, one gap is left inside the row.
                    for (int i = 0; i < 5; i++)
                    {
                        // i != 4 stops slot 4 from reading a fifth index that belongs to the next
                        // combatant's row, or lies past the array's end for the last one.
                        if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[0] && i != 4)
                        {                            
                            slotsDebuffImg[target * 5 + i].sprite = slotsDebuffImg[target * 5 + i + 1].sprite;
                            slotsDebuffImg[target * 5 + i + 1].sprite = debuffImg[0];
                        }
                    }

                    break;
                }
            // Same as Poison for debuffImg[2].
            case "Bleed":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[2])
                        {
                            slotsDebuffImg[target * 5 + i].sprite = debuffImg[0];
                        }
                    }

                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[0] && i != 4)
                        {
                            slotsDebuffImg[target * 5 + i].sprite = slotsDebuffImg[target * 5 + i + 1].sprite;
                            slotsDebuffImg[target * 5 + i + 1].sprite = debuffImg[0];
                        }
                    }

                    break;
                }
            // Same as Poison for debuffImg[9].
            case "Fire":
            {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[9])
                        {
                            slotsDebuffImg[target * 5 + i].sprite = debuffImg[0];
                        }
                    }

                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[0] && i != 4)
                        {
                            slotsDebuffImg[target * 5 + i].sprite = slotsDebuffImg[target * 5 + i + 1].sprite;
                            slotsDebuffImg[target * 5 + i + 1].sprite = debuffImg[0];
                        }
                    }

                    break;
                }
            // Same as Poison for debuffImg[3].
            case "Stun":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[3])
                        {
                            slotsDebuffImg[target * 5 + i].sprite = debuffImg[0];
                        }
                    }

                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[0] && i != 4)
                        {
                            slotsDebuffImg[target * 5 + i].sprite = slotsDebuffImg[target * 5 + i + 1].sprite;
                            slotsDebuffImg[target * 5 + i + 1].sprite = debuffImg[0];
                        }
                    }

                    break;
                }
            // Same as Poison for debuffImg[4].
            case "AtkDown":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[4])
                        {
                            slotsDebuffImg[target * 5 + i].sprite = debuffImg[0];
                        }
                    }

                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[0] && i != 4)
                        {
                            slotsDebuffImg[target * 5 + i].sprite = slotsDebuffImg[target * 5 + i + 1].sprite;
                            slotsDebuffImg[target * 5 + i + 1].sprite = debuffImg[0];
                        }
                    }

                    break;
                }
            // Same as Poison for debuffImg[5].
            case "AtkUp":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[5])
                        {
                            slotsDebuffImg[target * 5 + i].sprite = debuffImg[0];
                        }
                    }

                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[0] && i != 4)
                        {
                            slotsDebuffImg[target * 5 + i].sprite = slotsDebuffImg[target * 5 + i + 1].sprite;
                            slotsDebuffImg[target * 5 + i + 1].sprite = debuffImg[0];
                        }
                    }

                    break;
                }
            // Same as Poison for debuffImg[6].
            case "DefDown":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[6])
                        {
                            slotsDebuffImg[target * 5 + i].sprite = debuffImg[0];
                        }
                    }

                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[0] && i != 4)
                        {
                            slotsDebuffImg[target * 5 + i].sprite = slotsDebuffImg[target * 5 + i + 1].sprite;
                            slotsDebuffImg[target * 5 + i + 1].sprite = debuffImg[0];
                        }
                    }

                    break;
                }
            // Same as Poison for debuffImg[7].
            case "DefUp":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[7])
                        {
                            slotsDebuffImg[target * 5 + i].sprite = debuffImg[0];
                        }
                    }

                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[0] && i != 4)
                        {
                            slotsDebuffImg[target * 5 + i].sprite = slotsDebuffImg[target * 5 + i + 1].sprite;
                            slotsDebuffImg[target * 5 + i + 1].sprite = debuffImg[0];
                        }
                    }

                    break;
                }
            // Same as Poison for debuffImg[10].
            case "CriticDown":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[10])
                        {
                            slotsDebuffImg[target * 5 + i].sprite = debuffImg[0];
                        }
                    }

                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[0] && i != 4)
                        {
                            slotsDebuffImg[target * 5 + i].sprite = slotsDebuffImg[target * 5 + i + 1].sprite;
                            slotsDebuffImg[target * 5 + i + 1].sprite = debuffImg[0];
                        }
                    }

                    break;
                }
            // Same as Poison for debuffImg[11].
            case "CriticUp":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[11])
                        {
                            slotsDebuffImg[target * 5 + i].sprite = debuffImg[0];
                        }
                    }

                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[0] && i != 4)
                        {
                            slotsDebuffImg[target * 5 + i].sprite = slotsDebuffImg[target * 5 + i + 1].sprite;
                            slotsDebuffImg[target * 5 + i + 1].sprite = debuffImg[0];
                        }
                    }

                    break;
                }
            // Same as Poison for debuffImg[8].
            case "Guard":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[8])
                        {
                            slotsDebuffImg[target * 5 + i].sprite = debuffImg[0];
                        }
                    }

                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[0] && i != 4)
                        {
                            slotsDebuffImg[target * 5 + i].sprite = slotsDebuffImg[target * 5 + i + 1].sprite;
                            slotsDebuffImg[target * 5 + i + 1].sprite = debuffImg[0];
                        }
                    }

                    break;
                }
        }        
    }

    /// <summary>
    /// Writes a state's remaining turns into the text under its icon. Icons are found by sprite
    /// name, unlike ActiveStatesImage, which compares sprite references, so the sprites in
    /// debuffImg need the names tested here for counts to appear. The value shown is the counter at
    /// the moment of the call, so it must be called again after the counter changes.
    /// </summary>
    public void NumberTurnsStatesController(int target, string state)
    {
        switch (state)
        {
            case "Poison":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        // Checks all five slots, so any duplicate icon gets the same count.
                        if (slotsDebuffImg[target * 5 + i].sprite.name == "status_poison")
                        {
                            // A poison counter that has just been set to 4 by a critical shows
                            // "4".
                            textDebuff[target * 5 + i].text = turnsPoison[target].ToString();
                        }
                    }

                    break;
                }
            case "Bleed":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite.name == "status_bleed")
                        {
                            textDebuff[target * 5 + i].text = turnsBleeding[target].ToString();
                        }
                    }

                    break;
                }
            case "Fire":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite.name == "status_burn")
                        {
                            textDebuff[target * 5 + i].text = turnsFire[target].ToString();
                        }
                    }

                    break;
                }
            case "Stun":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite.name == "status_stun")
                        {
                            // A stun has no counter, so its text is blanked instead of showing a
                            // number.
                            textDebuff[target * 5 + i].text = "";
                        }
                    }

                    break;
                }
            case "AtkDown":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite.name == "status_atkdown")
                        {
                            // Attack-down uses the damage debuff counter.
                            textDebuff[target * 5 + i].text = turnsDebuffDmg[target].ToString();
                        }
                    }

                    break;
                }
            case "AtkUp":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite.name == "status_atkup")
                        {
                            // Attack-up uses the damage buff counter.
                            textDebuff[target * 5 + i].text = turnsBuffDmg[target].ToString();
                        }
                    }

                    break;
                }
            case "DefDown":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite.name == "status_defdown")
                        {
                            // Defence-down uses the armor debuff counter.
                            textDebuff[target * 5 + i].text = turnsDebuffArmor[target].ToString();
                        }
                    }

                    break;
                }
            case "DefUp":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite.name == "status_defup")
                        {
                            // Defence-up uses the armor buff counter.
                            textDebuff[target * 5 + i].text = turnsBuffArmor[target].ToString();
                        }
                    }

                    break;
                }
            case "CriticDown":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite.name == "status_critdown")
                        {
                            // Critic-down uses the critic debuff counter.
                            textDebuff[target * 5 + i].text = turnsDebuffCritic[target].ToString();
                        }
                    }

                    break;
                }
            case "CriticUp":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite.name == "status_critup")
                        {
                            // Critic-up uses the critic buff counter.
                            textDebuff[target * 5 + i].text = turnsBuffCritic[target].ToString();
                        }
                    }

                    break;
                }
            case "Guard":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite.name == "status_guard")
                        {
                            // The guard counter is kept per protector, so this reads the combatant
                            // whose turn it is: TurnBehaviour.activeTurn on the allies' turn, or
                            // activeTurn + 4 on the enemies' turn. It is only correct when the
                            // acting combatant is the protector.
                            if(!TurnBehaviour.enemyTurn)
                                textDebuff[target * 5 + i].text = turnsProtect[TurnBehaviour.activeTurn].ToString();
                            else
                                textDebuff[target * 5 + i].text = turnsProtect[TurnBehaviour.activeTurn + 4].ToString();
                        }
                    }

                    break;
                }
        }        
    }

    /// <summary>
    /// Clears a state's turn text and shifts the texts that follow it left so they stay under their
    /// icons. Both steps find the state by icon name, so this must run while the icon is still
    /// shown, before DesactiveStatesImage. For example, icons A, poison, B with texts a, p, b
    /// become texts a, b, empty, which matches the icons A, B, empty after DesactiveStatesImage.
    /// </summary>
    public void DesactivaNumberTurnsStates(int target, string state)
    {        
        switch (state)
        {
            case "Poison":
                {
                    // Blanks the text under every slot that still shows the poison icon.
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite.name == "status_poison")
                        {
                            textDebuff[target * 5 + i].text = "";
                        }
                    }

                    for (int i = 0; i < 5; i++)
                    {
                        // Texts are pulled from the first slot whose icon is this state or empty,
                        // as in the icon shift. Slot 4 is excluded because it has nothing after it
                        // to pull in.
                        if (TextSlotFree(target, i, "status_poison") && i != 4)
                        {
                            textDebuff[target * 5 + i].text = textDebuff[target * 5 + i + 1].text;
                            textDebuff[target * 5 + i + 1].text = "";
                        }
                    }

                    break;
                }
            case "Bleed":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite.name == "status_bleed")
                        {
                            textDebuff[target * 5 + i].text = "";
                        }
                    }

                    for (int i = 0; i < 5; i++)
                    {
                        // Same shift as Poison, started at the first bleed or empty slot.
                        if (TextSlotFree(target, i, "status_bleed") && i != 4)
                        {
                            textDebuff[target * 5 + i].text = textDebuff[target * 5 + i + 1].text;
                            textDebuff[target * 5 + i + 1].text = "";
                        }
                    }

                    break;
                }
            case "Fire":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite.name == "status_burn")
                        {
                            textDebuff[target * 5 + i].text = "";
                        }
                    }

                    for (int i = 0; i < 5; i++)
                    {
                        // Same shift as Poison, started at the first burn or empty slot.
                        if (TextSlotFree(target, i, "status_burn") && i != 4)
                        {
                            textDebuff[target * 5 + i].text = textDebuff[target * 5 + i + 1].text;
                            textDebuff[target * 5 + i + 1].text = "";
                        }
                    }

                    break;
                }
            case "Stun":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        // The stun text is usually already blank, but the shift below still has to
                        // run so later texts follow their icons.
                        if (slotsDebuffImg[target * 5 + i].sprite.name == "status_stun")
                        {
                            textDebuff[target * 5 + i].text = "";
                        }
                    }

                    for (int i = 0; i < 5; i++)
                    {
                        // Same shift as Poison, started at the first stun or empty slot.
                        if (TextSlotFree(target, i, "status_stun") && i != 4)
                        {
                            textDebuff[target * 5 + i].text = textDebuff[target * 5 + i + 1].text;
                            textDebuff[target * 5 + i + 1].text = "";
                        }
                    }

                    break;
                }
            case "AtkDown":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite.name == "status_atkdown")
                        {
                            textDebuff[target * 5 + i].text = "";
                        }
                    }

                    for (int i = 0; i < 5; i++)
                    {
                        // Same shift as Poison, started at the first attack-down or empty slot.
                        if (TextSlotFree(target, i, "status_atkdown") && i != 4)
                        {
                            textDebuff[target * 5 + i].text = textDebuff[target * 5 + i + 1].text;
                            textDebuff[target * 5 + i + 1].text = "";
                        }
                    }

                    break;
                }
            case "AtkUp":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite.name == "status_atkup")
                        {
                            textDebuff[target * 5 + i].text = "";
                        }
                    }

                    for (int i = 0; i < 5; i++)
                    {
                        // Same shift as Poison, started at the first attack-up or empty slot.
                        if (TextSlotFree(target, i, "status_atkup") && i != 4)
                        {
                            textDebuff[target * 5 + i].text = textDebuff[target * 5 + i + 1].text;
                            textDebuff[target * 5 + i + 1].text = "";
                        }
                    }

                    break;
                }
            case "DefDown":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite.name == "status_defdown")
                        {
                            textDebuff[target * 5 + i].text = "";
                        }
                    }

                    for (int i = 0; i < 5; i++)
                    {
                        // Same shift as Poison, started at the first defence-down or empty slot.
                        if (TextSlotFree(target, i, "status_defdown") && i != 4)
                        {
                            textDebuff[target * 5 + i].text = textDebuff[target * 5 + i + 1].text;
                            textDebuff[target * 5 + i + 1].text = "";
                        }
                    }

                    break;
                }
            case "DefUp":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite.name == "status_defup")
                        {
                            textDebuff[target * 5 + i].text = "";
                        }
                    }

                    for (int i = 0; i < 5; i++)
                    {
                        // Same shift as Poison, started at the first defence-up or empty slot.
                        if (TextSlotFree(target, i, "status_defup") && i != 4)
                        {
                            textDebuff[target * 5 + i].text = textDebuff[target * 5 + i + 1].text;
                            textDebuff[target * 5 + i + 1].text = "";
                        }
                    }

                    break;
                }
            case "CriticDown":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite.name == "status_critdown")
                        {
                            textDebuff[target * 5 + i].text = "";
                        }
                    }

                    for (int i = 0; i < 5; i++)
                    {
                        // Same shift as Poison, started at the first critic-down or empty slot.
                        if (TextSlotFree(target, i, "status_critdown") && i != 4)
                        {
                            textDebuff[target * 5 + i].text = textDebuff[target * 5 + i + 1].text;
                            textDebuff[target * 5 + i + 1].text = "";
                        }
                    }

                    break;
                }
            case "CriticUp":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite.name == "status_critup")
                        {
                            textDebuff[target * 5 + i].text = "";
                        }
                    }

                    for (int i = 0; i < 5; i++)
                    {
                        // Same shift as Poison, started at the first critic-up or empty slot.
                        if (TextSlotFree(target, i, "status_critup") && i != 4)
                        {
                            textDebuff[target * 5 + i].text = textDebuff[target * 5 + i + 1].text;
                            textDebuff[target * 5 + i + 1].text = "";
                        }
                    }

                    break;
                }
            case "Guard":
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (slotsDebuffImg[target * 5 + i].sprite.name == "status_guard")
                        {
                            textDebuff[target * 5 + i].text = "";
                        }
                    }

                    for (int i = 0; i < 5; i++)
                    {
                        // Same shift as Poison, started at the first guard or empty slot.
                        if (TextSlotFree(target, i, "status_guard") && i != 4)
                        {
                            textDebuff[target * 5 + i].text = textDebuff[target * 5 + i + 1].text;
                            textDebuff[target * 5 + i + 1].text = "";
                        }
                    }

                    break;
                }
        }        
    }
}
