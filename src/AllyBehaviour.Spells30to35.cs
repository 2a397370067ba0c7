/*
 * Six two-phase coroutines on AllyBehaviour resolve spells 30 to 35 for the ally whose turn is
 * TurnBehaviour.activeTurn. When a coroutine is called with spellActivated false, it asks
 * SelectAlive for candidate enemy slots, lights their attack indicators, attaches a Spell1, Spell2
 * or Spell3 click listener to their buttons and sets spellActivated, so the next call takes the
 * resolve branch instead. The resolve branch shows spellBlock, redirects each target to its
 * protector when targetToProtect is set, rolls accuracy through scriptActionBehaviour, subtracts
 * armor-adjusted damage from the enemy and starts the attack, hurt and effect animations. After a
 * 1.2 second wait it clears those animations and texts, calls EnemyDead, resets spellActivated,
 * hides the cancel buttons and spellBlock, and calls ChangeTurn. Enemy slots start at 4, so
 * enemy-indexed arrays take slot minus 4 and slot-indexed arrays take target plus 4.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public partial class AllyBehaviour : MonoBehaviour
{
    /// <summary>
    /// Spell 30 strikes every live enemy among slots 4, 5 and 6 in one action rather than a single
    /// chosen target; each slot gets its own accuracy and damage roll, so some can hit while others
    /// miss.
    /// </summary>
    IEnumerator CorteLigero()
    {
        if (!spellActivated)
        {
            // SelectAlive gets the candidate slots, with -1 as an unused argument; afterwards
            // every enemyObjN that is not -1 is treated as a slot to strike.
            SelectAlive(4, 5, 6, -1);

            // Indicators from any earlier selection are cleared first, so only this spell's
            // candidate slots stay highlighted.
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // Clicking any lit slot runs Spell1; since the resolve branch strikes every
                // enemyObjN rather than reading target, which lit slot is clicked does not change
                // who is hit.
                charBtns[enemyObj1].onClick.AddListener(Spell1);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell1);
            }
            if (enemyObj3 != -1)
            {
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell1);
            }
            scriptGuiBehaviour.UpdateSpellInfo(30);
            // Setting the flag last makes the next call of this coroutine take the resolve branch
            // instead of repeating the selection.
            spellActivated = true;
        }
        else
        {
            // spellBlock stays shown through the whole resolution, including the wait, and is
            // hidden only just before the turn changes.
            spellBlock.SetActive(true);

            // Keeps the spell sound to a single play per cast even though up to three targets can
            // hit.
            bool sfxDone = false;

            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                // Slot to enemy index: slot 5 gives target 1. If that enemy is protected,
                // targetProtector holds the protector's slot, so a protector in slot 6 turns
                // target into 2 and the blow lands on it instead.
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                var spell = InitManager.spellRoster.Where(p => p.Id == 30).FirstOrDefault();
                var ally = InitManager.allies[TurnBehaviour.activeTurn];
                var enemy = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
                // AccuracyController takes the crit chance, the ally's accuracy plus the spell's
                // bonus, and the enemy's dodge; its outcome is read afterwards from
                // scriptActionBehaviour.hit.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

                // The damage range is the ally's min and max, each raised by BuffDmg percent and
                // lowered by DebuffDmg percent: MinDamage 20, BuffDmg 50, DebuffDmg 10 gives 20 +
                // 10 - 2 = 28. Damage gets that range together with spell.Damage.
                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                // The enemy takes dmg raised by its DebuffArmor percent and lowered by its
                // BuffArmor percent: dmg 40, DebuffArmor 25, BuffArmor 50 gives 40 + 10 - 20 = 30.
                // This line sits outside the hit check, so whatever Damage returned for this roll
                // is applied.
                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                // Mode 0 is used right after a damage change at the slot; the same slot is cleared
                // with mode -1 in the cleanup pass.
                ManageTexts(0, target + 4);
            }
            // Placed after each target block, so the sound fires right after the first block whose
            // roll hit, and sfxDone keeps later hits silent.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 30, false);
                sfxDone = true;
            }

            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                var spell = InitManager.spellRoster.Where(p => p.Id == 30).FirstOrDefault();
                var ally = InitManager.allies[TurnBehaviour.activeTurn];
                var enemy = EnemyManager.enemies[target];

                // The spell info panel is refreshed only in the first slot's block; this slot
                // repeats the rest of that sequence with its own rolls.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 30, false);
                sfxDone = true;
            }
            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                var spell = InitManager.spellRoster.Where(p => p.Id == 30).FirstOrDefault();
                var ally = InitManager.allies[TurnBehaviour.activeTurn];
                var enemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 30, false);
                sfxDone = true;
            }

            // The wait lets the attack, hurt and effect animations play before they are switched
            // off; the rest of this coroutine runs only once it ends.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // Cleanup repeats the protector redirect, so as long as the protection tables are
            // unchanged it clears the hurt flag and effect on the enemy actually struck, not the
            // one first selected.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                // EnemyDead is called for each struck enemy only after its animation and text have
                // been cleared.
                EnemyDead(target);
            }
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                EnemyDead(target);
            }
            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                EnemyDead(target);
            }
            // Resetting the flag sends the next spell call back to the selection phase; all three
            // cancel buttons are then hidden.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // ChangeTurn comes last, after every flag and object this spell set has been reset.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    /// <summary>
    /// Spell 31 hits a single enemy chosen from slots 5 and 6.
    /// </summary>
    IEnumerator CorteTangente()
    {
        if (!spellActivated)
        {
            // Only slots 5 and 6 are candidates, so an enemy in slot 4 cannot be picked with this
            // spell.
            SelectAlive(5, 6, -1, -1);

            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }
            scriptGuiBehaviour.UpdateSpellInfo(31);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            // target is read here without being assigned in this method, so it must already hold
            // the chosen enemy index (slot minus 4) when the second call starts. The redirect
            // overwrites it, which lets the cleanup below reuse the protector's index without
            // repeating the check.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 31).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            // Sound, effect and hurt animation happen only on a hit, while the HP loss below is
            // applied either way.
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 31, false); 

                spellsAnimators[target + 4].gameObject.SetActive(true);
                // Each spell selects its own entry of effectAnimations for the target's effect
                // animator; this one uses entry 14.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[14];
                enemiesAnimators[target].SetBool("hurt", true);
            }

            enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);

            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            EnemyDead(target);
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    /// <summary>
    /// Spell 32 damages one enemy from slots 4 and 5 and, when the damage roll hits, puts a state
    /// on it.
    /// </summary>
    IEnumerator GolpeProfundo()
    {
        if (!spellActivated)
        {
            SelectAlive(4, 5, -1, -1);

            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }
            scriptGuiBehaviour.UpdateSpellInfo(32);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 32).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

            // Here HP is reduced before the attack animation is started, the reverse of spell 31;
            // both happen in the same frame, before the wait.
            enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 32, false); 

                // A second roll for the state uses the ally's accuracy plus spell.StateAcc against
                // zero dodge, and it overwrites hit, so later reads of hit see this roll instead
                // of the damage roll.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.StateAcc, 0);

                if (scriptActionBehaviour.hit)
                {
                    // Quest progress counts only when the state roll hits: the active quest
                    // advances while questCompleted[10] is 1, and the daily quest advances when
                    // dqc is 1 and dqid is 12.
                    if (DataBase.questCompleted[10] == 1)
                    {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }
                    if (DataBase.dqc == 1 && DataBase.dqid == 12)
                    {
                        scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                    }
                }

                // States and its icon run whenever the damage roll hit, whether or not the state
                // roll did; the HP change above has already used dmg before States overwrites it.
                dmg = scriptActionBehaviour.States(target + 4, spell.StateDmg, spell.State, spell.turnsState);

                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[22];
                enemiesAnimators[target].SetBool("hurt", true);

                scriptActionBehaviour.ActiveStatesImage(target + 4, spell.State);
            }

            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            EnemyDead(target);
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Spell 33 hits one enemy from slot 4 or 5, is wired to Spell1, and otherwise follows the same
    /// single-target sequence as spell 31.
    /// </summary>
    IEnumerator DisparoPreciso()
    {
        if (!spellActivated)
        {
            SelectAlive(4, 5, -1, -1);

            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell1);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell1);
            }
            scriptGuiBehaviour.UpdateSpellInfo(33);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            // As in the other single-target spells, target must be set before this branch runs;
            // the protector redirect replaces it in place.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 33).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 33, false); 

                spellsAnimators[target + 4].gameObject.SetActive(true);
                // On a hit this spell shows effect entry 10 on the target's slot.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[10];
                enemiesAnimators[target].SetBool("hurt", true);
            }

            enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);

            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            EnemyDead(target);
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    /// <summary>
    /// Spell 34 damages one enemy from slots 6 and 7 and heals the casting ally in the same action.
    /// </summary>
    IEnumerator Absorcion()
    {
        if (!spellActivated)
        {
            // Candidates are slots 6 and 7 only, and clicks go to the Spell3 handler.
            SelectAlive(6, 7, -1, -1);

            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell3);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell3);
            }
            scriptGuiBehaviour.UpdateSpellInfo(34);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 34).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 34, false); 

                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[23];
                // On a hit a second effect also plays on the caster, whose animator is indexed by
                // activeTurn with no slot offset.
                effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[24];
                enemiesAnimators[target].SetBool("hurt", true);
            }

            enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);

            // A fresh roll against zero dodge comes before Healing and replaces hit; the heal is
            // applied whether or not the damage roll hit.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);

            heal = scriptActionBehaviour.Healing(spell.Healing);
            ally.Hp += heal;
            // HP is capped at DataBase.maxHP for the caster: Hp 90 plus a heal of 25 with a max of
            // 100 gives 115, clamped to 100.
            if (ally.Hp >= DataBase.maxHP[TurnBehaviour.activeTurn])
            {
                ally.Hp = DataBase.maxHP[TurnBehaviour.activeTurn];
            }
            scriptGuiBehaviour.UpdateAllyHP(TurnBehaviour.activeTurn, false);
            // Mode 1 is used for the heal on the caster's slot; both the enemy's and the caster's
            // texts are cleared with -1 after the wait.
            ManageTexts(1, TurnBehaviour.activeTurn);

            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            // The caster's effect animator is switched off and its controller cleared, just like
            // the target's.
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            ManageTexts(-1, TurnBehaviour.activeTurn);
            EnemyDead(target);
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Spell 35 strikes every live enemy among slots 5 and 6, with a damage roll and then a state
    /// for each.
    /// </summary>
    IEnumerator CorteDoble()
    {
        if (!spellActivated)
        {
            SelectAlive(5, 6, -1, -1);

            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // Clicking either lit slot runs Spell2; as in spell 30, the resolve branch strikes
                // every enemyObjN regardless of which one was clicked.
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }
            scriptGuiBehaviour.UpdateSpellInfo(35);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            // Keeps the spell sound to one play per cast across both targets.
            bool sfxDone = false;

            RstAtkIndicators();

            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 35, false);
                sfxDone = true;
            }

            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 35).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    // Unlike spell 32, the state roll here uses spell.StateAcc alone, without the
                    // ally's accuracy, against zero dodge.
                    scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);
                    if (scriptActionBehaviour.hit)
                    {
                        if (DataBase.questCompleted[10] == 1)
                        {
                            scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                        }
                        if (DataBase.dqc == 1 && DataBase.dqid == 12)
                        {
                            scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                        }
                    }

                    // The state is applied whenever the damage roll hit; the state roll only gates
                    // the quest progress above.
                    dmg = scriptActionBehaviour.States(target + 4, spell.StateDmg, spell.State, spell.turnsState);

                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[6];
                    enemiesAnimators[target].SetBool("hurt", true);

                    scriptActionBehaviour.ActiveStatesImage(target + 4, spell.State);
                }
            }
            // After the first slot's block, hit holds the state roll when the damage roll hit, so
            // this sound needs both rolls on that target to hit.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 35, false);
                sfxDone = true;
            }

            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 35).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                // The second slot repeats the first slot's damage and state sequence with its own
                // rolls and reuses effect entry 6.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);
                    if (scriptActionBehaviour.hit)
                    {
                        if (DataBase.questCompleted[10] == 1)
                        {
                            scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                        }
                        if (DataBase.dqc == 1 && DataBase.dqid == 12)
                        {
                            scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                        }
                    }

                    dmg = scriptActionBehaviour.States(target + 4, spell.StateDmg, spell.State, spell.turnsState);

                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[6];
                    enemiesAnimators[target].SetBool("hurt", true);

                    scriptActionBehaviour.ActiveStatesImage(target + 4, spell.State);
                }
            }

            // The wait lets the attack, hurt and state effects play on both targets before
            // cleanup.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // The redirect is recomputed so the cleanup reaches the same enemy that took the hit
            // when a protector stepped in.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                EnemyDead(target);
            }
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                EnemyDead(target);
            }
            // Same teardown as the other spells: flag reset, cancel buttons and spellBlock hidden.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // The turn passes only after both targets have been cleaned up and checked with
            // EnemyDead.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
}
