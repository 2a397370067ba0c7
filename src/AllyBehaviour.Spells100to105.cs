/*
 * Six coroutine spell handlers for the ally side of combat, each run in two calls that share the
 * `spellActivated` flag. The first call only prepares: it marks valid targets with
 * `atkIndicators`, attaches a `Spell1`, `Spell2` or `Spell3` listener to their `charBtns`, shows
 * the spell info and sets the flag. The next call resolves the spell. It holds `spellBlock` up,
 * rolls through `scriptActionBehaviour`, changes HP or buffs and starts animations. It then waits
 * 1.2 seconds, resets every visual it turned on, checks for deaths, clears the flag and finally
 * calls `ChangeTurn`. The class fields `target`, `dmg`, `boost`, `heal` and `enemyObj1` to
 * `enemyObj4` carry values between these steps.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    //Ofensivo
    IEnumerator Rafaga() //Disparo múltiple
    {
        // Two-phase entry: with `spellActivated` false this call only sets up target selection.
        // Once the flag is true, the next call resolves the spell on both candidate enemies,
        // whichever one was clicked.
        if (spellActivated == false)
        {
            // After `SelectAlive` each `enemyObjN` holds either a slot index or -1, and every -1
            // is skipped below, both here and in the resolving branch.
            SelectAlive(4, 5, -1, -1);
            RstAtkIndicators();

            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // A click on either marked enemy fires `Spell2`. The damage itself happens on a
                // later call of this coroutine, once `spellActivated` is true.
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }

            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }

            scriptGuiBehaviour.UpdateSpellInfo(100);

            // This flag switches the next call into the resolving branch. Only the end of that
            // branch clears it again.
            spellActivated = true;
        }
        else
        {
            // `spellBlock` stays active through the whole resolution, including the 1.2 second
            // wait, and is hidden just before the turn changes.
            spellBlock.SetActive(true);
            // `sfxDone` limits the spell sound to a single play even when both enemies are hit.
            bool sfxDone = false;
            RstAtkIndicators();

            if (enemyObj1 != -1)
            {
                // Enemy slots start at 4 in the shared per-slot arrays, while
                // `EnemyManager.enemies` and `enemiesAnimators` are zero-based. Slot 5 gives
                // `target` 1, and `target + 4` maps back to slot 5 for `spellsAnimators`,
                // `ManageTexts` and the protection arrays.
                target = enemyObj1 - 4;

                // A protected enemy passes the blow to its protector. `targetProtector` stores a
                // slot index, so 4 is subtracted again to get the zero-based enemy.
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                // The roster must contain spell 100, because the result of `FirstOrDefault` is
                // dereferenced on the following lines.
                Spell activeSpell = InitManager.spellRoster.Where(p => p.Id == 100).FirstOrDefault();
                Ally activeAlly = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy activeEnemy = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(activeSpell.Id);

                // `AccuracyController` sets `scriptActionBehaviour.hit`, which is read further
                // down, so it must run first. The accuracy passed in is the ally's base plus the
                // spell's bonus, checked against the enemy's dodge.
                scriptActionBehaviour.AccuracyController(activeAlly.Critical, activeAlly.Accuracy + activeSpell.Accuracy, activeEnemy.Dodge);
                // Both damage bounds are scaled by the ally's percentage buff and debuff.
                // `MinDamage` 20 with `BuffDmg` 25 and `DebuffDmg` 10 gives 20 + 5 - 2 = 23, and
                // `MaxDamage` is adjusted the same way before `Damage` picks the result.
                dmg = scriptActionBehaviour.Damage(activeSpell.Damage, activeAlly.MinDamage + (activeAlly.MinDamage * activeAlly.BuffDmg) / 100 - (activeAlly.MinDamage * activeAlly.DebuffDmg) / 100, activeAlly.MaxDamage + (activeAlly.MaxDamage * activeAlly.BuffDmg) / 100 - (activeAlly.MaxDamage * activeAlly.DebuffDmg) / 100);

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                // Only the effect and hurt animations depend on `hit`; the HP subtraction below
                // runs either way.
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                // Armor percentages change the rolled damage. `dmg` 40 with `DebuffArmor` 25 and
                // `BuffArmor` 0 removes 40 + 10 = 50 HP, while a `BuffArmor` of 25 instead would
                // remove 40 - 10 = 30.
                activeEnemy.Hp -= dmg + ((dmg * activeEnemy.DebuffArmor) / 100 - (dmg * activeEnemy.BuffArmor) / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            // This reads the first enemy's roll, so the sound plays here only if that hit landed.
            // Otherwise the second enemy's roll gets its own chance at the same check below.
            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 100, false);
                sfxDone = true;
            }

            // The second enemy repeats the same protector redirect, lookup, roll and damage. The
            // locals are redeclared because each `if` block has its own scope, and `target` is
            // overwritten here.
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;

                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell activeSpell = InitManager.spellRoster.Where(p => p.Id == 100).FirstOrDefault();
                Ally activeAlly = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy activeEnemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(activeAlly.Critical, activeAlly.Accuracy + activeSpell.Accuracy, activeEnemy.Dodge);
                dmg = scriptActionBehaviour.Damage(activeSpell.Damage, activeAlly.MinDamage + (activeAlly.MinDamage * activeAlly.BuffDmg) / 100 - (activeAlly.MinDamage * activeAlly.DebuffDmg) / 100, activeAlly.MaxDamage + (activeAlly.MaxDamage * activeAlly.BuffDmg) / 100 - (activeAlly.MaxDamage * activeAlly.DebuffDmg) / 100);

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                activeEnemy.Hp -= dmg + ((dmg * activeEnemy.DebuffArmor) / 100 - (dmg * activeEnemy.BuffArmor) / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 100, false);
                sfxDone = true;
            }

            // The pause lets the attack, hurt and effect animations and the damage texts show
            // before anything is reset.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // `target` now holds the second enemy, so each slot's index is derived again, with the
            // same protector redirect, before its animators and text are reset and its death is
            // checked.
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
                // The death check for each enemy runs only after the wait and after its visuals
                // have been reset.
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

            // Teardown order: clear the flag, hide the three cancel buttons, release `spellBlock`
            // and only then call `ChangeTurn`, so the next turn starts with nothing left over from
            // this spell.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    IEnumerator Yokogiri() //Golpe invadido
    {
        // Same two-phase flow, targeting and arithmetic as `Rafaga`, but with spell 101, and
        // clicks on the marked enemies fire `Spell1`. Both candidate enemies are again struck in
        // the resolving call.
        if (spellActivated == false)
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

            scriptGuiBehaviour.UpdateSpellInfo(101);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            bool sfxDone = false;
            RstAtkIndicators();

            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;

                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                // The roster must contain spell 101, because its fields are read without a null
                // check.
                Spell activeSpell = InitManager.spellRoster.Where(p => p.Id == 101).FirstOrDefault();
                Ally activeAlly = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy activeEnemy = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(activeSpell.Id);

                scriptActionBehaviour.AccuracyController(activeAlly.Critical, activeAlly.Accuracy + activeSpell.Accuracy, activeEnemy.Dodge);
                dmg = scriptActionBehaviour.Damage(activeSpell.Damage, activeAlly.MinDamage + (activeAlly.MinDamage * activeAlly.BuffDmg) / 100 - (activeAlly.MinDamage * activeAlly.DebuffDmg) / 100, activeAlly.MaxDamage + (activeAlly.MaxDamage * activeAlly.BuffDmg) / 100 - (activeAlly.MaxDamage * activeAlly.DebuffDmg) / 100);

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                activeEnemy.Hp -= dmg + ((dmg * activeEnemy.DebuffArmor) / 100 - (dmg * activeEnemy.BuffArmor) / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            // As in `Rafaga`, the sound is tied to the first enemy's roll here and falls back to
            // the second roll below.
            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 101, false);
                sfxDone = true;
            }

            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;

                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell activeSpell = InitManager.spellRoster.Where(p => p.Id == 101).FirstOrDefault();
                Ally activeAlly = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy activeEnemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(activeAlly.Critical, activeAlly.Accuracy + activeSpell.Accuracy, activeEnemy.Dodge);
                dmg = scriptActionBehaviour.Damage(activeSpell.Damage, activeAlly.MinDamage + (activeAlly.MinDamage * activeAlly.BuffDmg) / 100 - (activeAlly.MinDamage * activeAlly.DebuffDmg) / 100, activeAlly.MaxDamage + (activeAlly.MaxDamage * activeAlly.BuffDmg) / 100 - (activeAlly.MaxDamage * activeAlly.DebuffDmg) / 100);

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                activeEnemy.Hp -= dmg + ((dmg * activeEnemy.DebuffArmor) / 100 - (dmg * activeEnemy.BuffArmor) / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 101, false);
                sfxDone = true;
            }

            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // The slots are recomputed because `target` was left pointing at the second enemy.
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

            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    IEnumerator Zantetsuken() //Cuchillada
    {
        // Single target: the preparing call marks up to two enemies, but the resolving call
        // strikes only the enemy whose zero-based index is already in `target` when it runs.
        if (spellActivated == false)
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

            scriptGuiBehaviour.UpdateSpellInfo(102);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            // The redirect rewrites `target` itself, so the protector is used for the rest of the
            // call, including the cleanup after the wait.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();

            Spell activeSpell = InitManager.spellRoster.Where(p => p.Id == 102).FirstOrDefault();
            Ally activeAlly = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy activeEnemy = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(activeSpell.Id);

            scriptActionBehaviour.AccuracyController(activeAlly.Critical, activeAlly.Accuracy + activeSpell.Accuracy, activeEnemy.Dodge);
            dmg = scriptActionBehaviour.Damage(activeSpell.Damage, activeAlly.MinDamage + (activeAlly.MinDamage * activeAlly.BuffDmg) / 100 - (activeAlly.MinDamage * activeAlly.DebuffDmg) / 100, activeAlly.MaxDamage + (activeAlly.MaxDamage * activeAlly.BuffDmg) / 100 - (activeAlly.MaxDamage * activeAlly.DebuffDmg) / 100);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            if (scriptActionBehaviour.hit)
            {
                // With one target, the sound needs no `sfxDone` guard and plays directly on a hit,
                // with `effectAnimations[50]` on the enemy's spell slot.
                ControlSpellSfx(TurnBehaviour.activeTurn, 102, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[50];
                enemiesAnimators[target].SetBool("hurt", true);
            }

            activeEnemy.Hp -= dmg + ((dmg * activeEnemy.DebuffArmor) / 100 - (dmg * activeEnemy.BuffArmor) / 100);
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);

            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // No recomputation is needed here, since `target` is not reassigned between the strike
            // and this cleanup.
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



    //De potencia
    IEnumerator EspirituGuerrero() //Aumenta su armadura
    {
        // Self-cast: only the caster's own slot, indexed by `activeTurn`, gets an indicator and
        // the `Spell3` listener. The ally slots therefore share indices with `activeTurn`.
        if (spellActivated == false)
        {
            RstAtkIndicators();
            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);

            charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Spell3);

            scriptGuiBehaviour.UpdateSpellInfo(103);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            RstAtkIndicators();

            Spell activeSpell = InitManager.spellRoster.Where(p => p.Id == 103).FirstOrDefault();
            Ally activeAlly = InitManager.allies[TurnBehaviour.activeTurn];

            scriptGuiBehaviour.UpdateSpellInfo(activeSpell.Id);

            // Dodge 0 makes the roll depend only on the caster's critical and accuracy values.
            scriptActionBehaviour.AccuracyController(activeAlly.Critical, activeAlly.Accuracy + activeSpell.Accuracy, 0);
            // The value returned by `Buff` is assigned to `BuffArmor` below, so it replaces any
            // earlier armor buff instead of adding to it.
            boost = scriptActionBehaviour.Buff(TurnBehaviour.activeTurn, activeSpell.Boosting, "armor");

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);

            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            if (scriptActionBehaviour.hit == true) //Beneficios si aciertas
            {
                // Quest progress happens only on a hit and only while `questCompleted[72]` equals
                // 1. Daily progress also needs `dqc` 1 and daily quest id 15.
                if (DataBase.questCompleted[72] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                if (DataBase.dqc == 1 && DataBase.dqid == 15)
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }

                //Efecto sonoro
                ControlSpellSfx(TurnBehaviour.activeTurn, 103, false);

                effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[9];
            }

            // The armor buff, its state icon and its text are applied whatever the roll. The hit
            // only gates quest progress, the sound and the effect animation.
            InitManager.allies[TurnBehaviour.activeTurn].BuffArmor = boost;
            scriptActionBehaviour.ActiveStatesImage(target, "DefUp");
            ManageTexts(14, TurnBehaviour.activeTurn);

            yield return new WaitForSeconds(1.2f);


            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);

            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;

            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;

            // The caster's own text slot is cleared, since that is where `ManageTexts(14, ...)`
            // wrote.
            ManageTexts(-1, TurnBehaviour.activeTurn);

            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    //De potencia
    IEnumerator Segador() //Caída secundaria
    {
        if (spellActivated == false)
        {
            // Three candidate enemy slots (4 to 6) are offered, but the resolving call strikes
            // only the enemy in `target`.
            SelectAlive(4, 5, 6, -1);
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

            if (enemyObj3 != -1)
            {
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell1);
            }

            scriptGuiBehaviour.UpdateSpellInfo(104);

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

            Spell activeSpell = InitManager.spellRoster.Where(p => p.Id == 104).FirstOrDefault();
            Ally activeAlly = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy activeEnemy = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(activeSpell.Id);

            scriptActionBehaviour.AccuracyController(activeAlly.Critical, activeAlly.Accuracy + activeSpell.Accuracy, activeEnemy.Dodge);
            dmg = scriptActionBehaviour.Damage(activeSpell.Damage, activeAlly.MinDamage + (activeAlly.MinDamage * activeAlly.BuffDmg) / 100 - (activeAlly.MinDamage * activeAlly.DebuffDmg) / 100, activeAlly.MaxDamage + (activeAlly.MaxDamage * activeAlly.BuffDmg) / 100 - (activeAlly.MaxDamage * activeAlly.DebuffDmg) / 100);

            // Here HP is subtracted before the attack animation starts. No yield lies between
            // these steps, so the order makes no visible difference.
            activeEnemy.Hp -= dmg + ((dmg * activeEnemy.DebuffArmor) / 100 - (dmg * activeEnemy.BuffArmor) / 100);
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            if (scriptActionBehaviour.hit == true) //Beneficios si aciertas
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 104, false);

                // A second roll uses the spell's `StateAcc` with dodge 0 and overwrites `hit`. It
                // decides only the quest progress, because `States` below runs whenever the first
                // roll hit.
                scriptActionBehaviour.AccuracyController(activeAlly.Critical, activeAlly.Accuracy + activeSpell.StateAcc, 0);

                if (scriptActionBehaviour.hit == true)
                {
                    // Quest progress needs `questCompleted[10]` to equal 1, and daily progress
                    // needs `dqc` 1 with daily quest id 12.
                    if (DataBase.questCompleted[10] == 1)
                    {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }

                    if (DataBase.dqc == 1 && DataBase.dqid == 12)
                    {
                        scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                    }
                }

                // `dmg` is reused for the value `States` returns. The HP was already reduced
                // above, so nothing is subtracted with it here.
                dmg = scriptActionBehaviour.States(target + 4, activeSpell.StateDmg, activeSpell.State, activeSpell.turnsState);
                scriptActionBehaviour.ActiveStatesImage(target + 4, activeSpell.State);

                // The effect animation depends on the caster's id: 51 uses `effectAnimations[6]`
                // and 55 uses `[52]`. Any other caster shows no effect, but the enemy still plays
                // its hurt animation.
                if (activeAlly.Id == 51)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[6];
                }
                else if (activeAlly.Id == 55)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[52];
                }

                enemiesAnimators[target].SetBool("hurt", true);
            }

            // The cleanup that follows deactivates the spell slot even when no effect was shown,
            // which does no harm.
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

    IEnumerator Chupavidas() //Absorber vidas
    {
        if (spellActivated == false)
        {
            // All four enemy slots (4 to 7) are offered as candidates. The resolving call damages
            // the enemy in `target` and heals the caster.
            SelectAlive(4, 5, 6, 7);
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

            if (enemyObj3 != -1)
            {
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell2);
            }

            if (enemyObj4 != -1)
            {
                atkIndicators[enemyObj4].SetActive(true);
                charBtns[enemyObj4].onClick.AddListener(Spell2);
            }

            scriptGuiBehaviour.UpdateSpellInfo(105);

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

            Spell activeSpell = InitManager.spellRoster.Where(p => p.Id == 105).FirstOrDefault();
            Ally activeAlly = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy activeEnemy = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(activeSpell.Id);


            scriptActionBehaviour.AccuracyController(activeAlly.Critical, activeAlly.Accuracy + activeSpell.Accuracy, activeEnemy.Dodge);
            dmg = scriptActionBehaviour.Damage(activeSpell.Damage, activeAlly.MinDamage + (activeAlly.MinDamage * activeAlly.BuffDmg) / 100 - (activeAlly.MinDamage * activeAlly.DebuffDmg) / 100, activeAlly.MaxDamage + (activeAlly.MaxDamage * activeAlly.BuffDmg) / 100 - (activeAlly.MaxDamage * activeAlly.DebuffDmg) / 100);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            if (scriptActionBehaviour.hit == true) //Beneficios si aciertas
            {
                // A hit shows two effects at once: one on the target's spell slot and one on the
                // caster's own effect animator.
                ControlSpellSfx(TurnBehaviour.activeTurn, 105, false);

                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[48];

                effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[24];

                enemiesAnimators[target].SetBool("hurt", true);
            }

            // As in the other attacks, the HP subtraction and the damage text run whether or not
            // the roll hit.
            activeEnemy.Hp -= dmg + ((dmg * activeEnemy.DebuffArmor) / 100 - (dmg * activeEnemy.BuffArmor) / 100);
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);

            // A separate roll with dodge 0 comes before `Healing` and replaces the `hit` result of
            // the attack roll.
            scriptActionBehaviour.AccuracyController(activeAlly.Critical, activeAlly.Accuracy + activeSpell.Accuracy, 0);
            heal = scriptActionBehaviour.Healing(activeSpell.Healing);
            activeAlly.Hp += heal;
            // Healing is capped at `DataBase.maxHP` for the caster's turn index. `Hp` 90 plus
            // `heal` 20 with a maximum of 100 becomes 110, then is set back to 100.
            if (activeAlly.Hp >= DataBase.maxHP[TurnBehaviour.activeTurn])
            {
                activeAlly.Hp = DataBase.maxHP[TurnBehaviour.activeTurn];
            }
            scriptGuiBehaviour.UpdateAllyHP(TurnBehaviour.activeTurn, false);
            ManageTexts(1, TurnBehaviour.activeTurn);

            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            // Both text slots are cleared: the target's damage text and the caster's healing text.
            ManageTexts(-1, TurnBehaviour.activeTurn);
            // Death is checked only for the damaged enemy; the caster's HP was only raised.
            EnemyDead(target);

            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
}
