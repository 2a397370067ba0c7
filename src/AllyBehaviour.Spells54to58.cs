/*
 * Resolves five combat spells, ids 54 to 58, for the ally whose turn it is; each spell is a
 * coroutine entered twice. On the first entry, with spellActivated false, it marks the selectable
 * slots with attack indicators, hooks their buttons to a Spell1, Spell2 or Spell3 handler and
 * shows the spell text. On the next entry, with spellActivated true, it rolls accuracy, applies
 * damage, buffs, debuffs or states, plays animations, waits 1.2 seconds, clears the visuals,
 * checks for deaths and changes the turn. The active ally is addressed by
 * TurnBehaviour.activeTurn, while enemies sit at slot 4 and up in the shared slot arrays and at
 * slot minus 4 in EnemyManager.enemies and enemiesAnimators. The shared fields spellActivated,
 * target, dmg and scriptActionBehaviour.hit carry state from step to step, so the order of calls
 * inside each branch matters.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    /// <summary>
    /// Spell 54 hits every enemy chosen from slots 4 to 7 in one cast, running the same roll,
    /// damage and animation steps once per filled enemyObj field, then cleaning up all of them
    /// after a single wait.
    /// </summary>
    IEnumerator DisparoMultiple()
    {
        if (!spellActivated)
        {
            // The blocks below treat an enemyObj value of -1 as an empty choice and otherwise use
            // it directly as a slot index into atkIndicators and charBtns.
            SelectAlive(4, 5, 6, 7);
            RstAtkIndicators();
            // Each marked enemy button gets Spell2 as a listener, so clicking any of them leads to
            // the resolving branch; the individual click does not pick the target, because the
            // resolving branch strikes all four fields.
            if (enemyObj1 != -1) { atkIndicators[enemyObj1].SetActive(true); charBtns[enemyObj1].onClick.AddListener(Spell2); }
            if (enemyObj2 != -1) { atkIndicators[enemyObj2].SetActive(true); charBtns[enemyObj2].onClick.AddListener(Spell2); }
            if (enemyObj3 != -1) { atkIndicators[enemyObj3].SetActive(true); charBtns[enemyObj3].onClick.AddListener(Spell2); }
            if (enemyObj4 != -1) { atkIndicators[enemyObj4].SetActive(true); charBtns[enemyObj4].onClick.AddListener(Spell2); }

            scriptGuiBehaviour.UpdateSpellInfo(54); // text info box
            // Flipping the flag makes the next entry into this coroutine take the resolving branch
            // instead of setting up targeting again.
            spellActivated = true;
        }
        else
        {
            // spellBlock stays active through the whole resolution and the wait, and is hidden
            // again only just before the turn changes.
            spellBlock.SetActive(true);
            // Keeps the spell sound to a single play even though up to four strikes may land.
            bool sfxDone = false;

            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                // Converts a slot number to an enemy index; for example, enemyObj1 = 6 gives
                // target 2, so the enemy is EnemyManager.enemies[2] while its slot-based visuals
                // use spellsAnimators[6].
                target = enemyObj1 - 4;
                // A protected enemy passes the strike to its protector; the protector's slot is
                // stored, so subtracting 4 again yields the protector's enemy index. If two chosen
                // enemies share one protector, that protector is hit once for each of them.
                if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }

                // The roster must contain id 54; FirstOrDefault returns null when no entry
                // matches, and the accuracy line below would then throw on spell.Accuracy.
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 54).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(spell.Id); // text info box

                // The enemy's Dodge is passed as the defence, and scriptActionBehaviour.hit is
                // read after this call to decide the visual and sound effects.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                // Both damage bounds are scaled by the ally's buff and debuff percentages; for
                // example, MinDamage 20 with BuffDmg 25 and DebuffDmg 10 gives 20 + 5 - 2 = 23 as
                // the lower bound passed to Damage.
                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100); //                    Main damage here!!!

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    // The effect played on the enemy depends on which ally casts: id 14 uses
                    // effectAnimations[19] and id 56 uses effectAnimations[57]. Any other caster
                    // shows only the enemy's hurt animation.
                    if(ally.Id == 14)
                    {
                        spellsAnimators[target + 4].gameObject.SetActive(true);
                        spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[19];
                    }
                    else if (ally.Id == 56)
                    {
                        spellsAnimators[target + 4].gameObject.SetActive(true);
                        spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[57];
                    }
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                // Armor percentages scale the damage taken; dmg 40 against DebuffArmor 25 and
                // BuffArmor 0 removes 40 + 10 - 0 = 50 HP. The subtraction is not gated on hit, so
                // whatever Damage returned is applied.
                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target); //Update Enemy HP bar
                // Code 0 shows the damage text over the enemy's slot; the matching ManageTexts(-1,
                // slot) after the wait clears it.
                ManageTexts(0, target + 4);
            }
            // hit here is the result of the most recent roll, so the sound plays after the first
            // strike that connects and is skipped by the later checks.
            if (scriptActionBehaviour.hit && !sfxDone) { ControlSpellSfx(TurnBehaviour.activeTurn, 54, false); sfxDone = true; }

            // The second to fourth blocks repeat the first one for the next enemyObj field but do
            // not refresh the spell info box.
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 54).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100); //                    Main damage here!!!

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    if (ally.Id == 14)
                    {
                        spellsAnimators[target + 4].gameObject.SetActive(true);
                        spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[19];
                    }
                    else if (ally.Id == 56)
                    {
                        spellsAnimators[target + 4].gameObject.SetActive(true);
                        spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[57];
                    }
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target); //Update Enemy HP bar
                ManageTexts(0, target + 4);
            }
            if (scriptActionBehaviour.hit && !sfxDone) { ControlSpellSfx(TurnBehaviour.activeTurn, 54, false); sfxDone = true; }

            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 54).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100); //                    Main damage here!!!

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    if (ally.Id == 14)
                    {
                        spellsAnimators[target + 4].gameObject.SetActive(true);
                        spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[19];
                    }
                    else if (ally.Id == 56)
                    {
                        spellsAnimators[target + 4].gameObject.SetActive(true);
                        spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[57];
                    }
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target); //Update Enemy HP bar
                ManageTexts(0, target + 4);
            }
            if (scriptActionBehaviour.hit && !sfxDone) { ControlSpellSfx(TurnBehaviour.activeTurn, 54, false); sfxDone = true; }

            if (enemyObj4 != -1)
            {
                target = enemyObj4 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 54).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100); //                    Main damage here!!!

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    if (ally.Id == 14)
                    {
                        spellsAnimators[target + 4].gameObject.SetActive(true);
                        spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[19];
                    }
                    else if (ally.Id == 56)
                    {
                        spellsAnimators[target + 4].gameObject.SetActive(true);
                        spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[57];
                    }
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target); //Update Enemy HP bar
                ManageTexts(0, target + 4);
            }
            if (scriptActionBehaviour.hit && !sfxDone) { ControlSpellSfx(TurnBehaviour.activeTurn, 54, false); sfxDone = true; }

            // Holds the attack, hurt and effect animations on screen for 1.2 seconds before they
            // are reset.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // Repeats the same protector redirect as the strike phase, so the cleanup resets the
            // animators of the enemy that was actually hit rather than the one that was clicked.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                // The death check runs only after the hurt flag and the effect are cleared, once
                // per struck target.
                EnemyDead(target);
            }
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                EnemyDead(target);
            }
            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                EnemyDead(target);
            }
            if (enemyObj4 != -1)
            {
                target = enemyObj4 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                EnemyDead(target);
            }
            // Resetting the flag, hiding all three cancel buttons and lifting spellBlock returns
            // the UI to its idle state before the turn passes.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // The turn changes last, after every visual has been reset and every death has been
            // checked.
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Spell 55 is a self-buff: the caster's own slot is the only selectable target, and the
    /// resolving branch raises the caster's damage buff.
    /// </summary>
    IEnumerator VistaElfica()
    {
        if (!spellActivated)
        {
            RstAtkIndicators();

            // activeTurn indexes the slot arrays directly with no offset, so the indicator and the
            // Spell3 listener go on the caster's own button.
            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);
            charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Spell3);

            scriptGuiBehaviour.UpdateSpellInfo(55); // text info box
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            RstAtkIndicators();

            Spell spell = InitManager.spellRoster.Where(p => p.Id == 55).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];

            scriptGuiBehaviour.UpdateSpellInfo(spell.Id); // text info box

            // A defence of 0 is passed because there is no enemy to dodge; the roll still sets
            // hit, which gates the quest progress, the sound and the effect below.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
            // The value returned by Buff becomes the caster's BuffDmg below, which then scales the
            // damage bounds of any later attack that uses the damage formula in this file.
            boost = scriptActionBehaviour.Buff(TurnBehaviour.activeTurn, spell.Boosting, "dmg"); //                    Main boost here!!!

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            if (scriptActionBehaviour.hit)
            {
                // Quest progress needs questCompleted[71] to equal 1, and daily progress needs an
                // active daily quest with id 14; both checks run only when the roll hit.
                if (DataBase.questCompleted[71] == 1) { scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum); }
                if (DataBase.dqc == 1 && DataBase.dqid == 14) { scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid); }

                ControlSpellSfx(TurnBehaviour.activeTurn, 55, false);
                effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[7];
            }

            // The buff is stored on the ally whether or not the roll hit; only the quest steps,
            // the sound and the effect animation depend on hit.
            ally.BuffDmg = boost;
            scriptActionBehaviour.ActiveStatesImage(target, "AtkUp");

            // Code 11 shows a buff text over the caster; it is cleared with -1 after the wait.
            ManageTexts(11, TurnBehaviour.activeTurn);

            // Caster, spell and effect animators are held for 1.2 seconds and then all reset to
            // inactive with no controller.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            ManageTexts(-1, TurnBehaviour.activeTurn);

            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    /// <summary>
    /// Spell 56 is a single-target strike on one enemy from slots 4 and 5, with a plain damage roll
    /// and a fixed hit effect.
    /// </summary>
    IEnumerator Ejecucion()
    {
        if (!spellActivated)
        {
            // Passing -1 for the last two slots leaves only enemyObj1 and enemyObj2 to be offered
            // as targets.
            SelectAlive(4, 5, -1, -1);
            RstAtkIndicators();
            if (enemyObj1 != -1) { atkIndicators[enemyObj1].SetActive(true); charBtns[enemyObj1].onClick.AddListener(Spell1); }
            if (enemyObj2 != -1) { atkIndicators[enemyObj2].SetActive(true); charBtns[enemyObj2].onClick.AddListener(Spell1); }
            scriptGuiBehaviour.UpdateSpellInfo(56); // text info box
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // This branch reads the target field as it already stands when the branch runs and
            // redirects it to a protector if the chosen slot is protected; target + 4 turns the
            // enemy index back into its slot.
            if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }
            RstAtkIndicators();

            Spell spell = InitManager.spellRoster.Where(p => p.Id == 56).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(spell.Id); // text info box

            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100); //                    Main damage here!!!

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 56, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                // effectAnimations[0] is placed on the struck enemy's slot and is removed again
                // after the wait.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                enemiesAnimators[target].SetBool("hurt", true);
            }

            // The same armor-scaled subtraction as spell 54; it runs even on a miss with the value
            // Damage returned.
            enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
            scriptGuiBehaviour.UpdateEnemyHP(target); //Update Enemy HP bar
            ManageTexts(0, target + 4);

            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            // The dead check runs after the visuals are cleared and before the turn changes.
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
    /// Spell 57 strikes up to two enemies from slots 5 and 6; each strike that connects also
    /// applies a status effect through States and shows its icon.
    /// </summary>
    IEnumerator EstocadaProfunda()
    {
        if (!spellActivated)
        {
            // Slots 5 and 6 are the ones offered here, unlike the 4 and 5 pair used by spells 56
            // and 58.
            SelectAlive(5, 6, -1, -1);
            RstAtkIndicators();
            if (enemyObj1 != -1) { atkIndicators[enemyObj1].SetActive(true); charBtns[enemyObj1].onClick.AddListener(Spell2); }
            if (enemyObj2 != -1) { atkIndicators[enemyObj2].SetActive(true); charBtns[enemyObj2].onClick.AddListener(Spell2); }

            scriptGuiBehaviour.UpdateSpellInfo(57); // text info box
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
                if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 57).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(spell.Id); // text info box

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100); //                    Main damage here!!!

                // Unlike spell 54, HP is reduced and the damage text shown before the hit check,
                // and the status steps run only inside the hit branch.
                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target); //Update Enemy HP bar
                ManageTexts(0, target + 4);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    // A second roll using the spell's StateAcc with no dodge overwrites hit; this
                    // second result gates only the quest progress.
                    scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);
                    if (scriptActionBehaviour.hit)
                    {
                        // Quest progress needs questCompleted[10] to equal 1; daily progress needs
                        // an active daily quest with id 12.
                        if (DataBase.questCompleted[10] == 1) { scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum); }
                        if (DataBase.dqc == 1 && DataBase.dqid == 12) { scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid); }
                    }
                    // States is called whenever the first roll hit, whatever the second roll gave.
                    // Its return value replaces dmg after the HP subtraction above, so it does not
                    // change the HP removed by this strike.
                    dmg = scriptActionBehaviour.States(target + 4, spell.StateDmg, spell.State, spell.turnsState);

                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[26];
                    enemiesAnimators[target].SetBool("hurt", true);
                    // The status icon is drawn on the enemy's slot using the spell's own State
                    // value as the key.
                    scriptActionBehaviour.ActiveStatesImage(target + 4, spell.State);
                }
            }
            // After a connecting strike, hit holds the second roll's result, so the sound depends
            // on the state roll rather than the damage roll.
            if (scriptActionBehaviour.hit && !sfxDone) { ControlSpellSfx(TurnBehaviour.activeTurn, 57, false); sfxDone = true; }

            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 57).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100); //                    Main damage here!!!

                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target); //Update Enemy HP bar
                ManageTexts(0, target + 4);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);
                    // For the second target only the main quest check is made; the daily quest
                    // check is absent from this block.
                    if (scriptActionBehaviour.hit && DataBase.questCompleted[10] == 1) { scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum); }
                    dmg = scriptActionBehaviour.States(target + 4, spell.StateDmg, spell.State, spell.turnsState);

                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[26];
                    enemiesAnimators[target].SetBool("hurt", true);
                    scriptActionBehaviour.ActiveStatesImage(target + 4, spell.State);
                }
            }
            if (scriptActionBehaviour.hit && !sfxDone) { ControlSpellSfx(TurnBehaviour.activeTurn, 57, false); sfxDone = true; }

            // After 1.2 seconds both strikes are cleaned up in the same order as they were dealt,
            // with the same protector redirect.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                EnemyDead(target);
            }
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }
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
    /// <summary>
    /// Spell 58 strikes one enemy from slots 4 and 5 and, on a hit, lowers its armor before the
    /// damage is applied.
    /// </summary>
    IEnumerator HojaIncapacitante()
    {
        if (!spellActivated)
        {
            SelectAlive(4, 5, -1, -1);
            RstAtkIndicators();
            if (enemyObj1 != -1) { atkIndicators[enemyObj1].SetActive(true); charBtns[enemyObj1].onClick.AddListener(Spell3); }
            if (enemyObj2 != -1) { atkIndicators[enemyObj2].SetActive(true); charBtns[enemyObj2].onClick.AddListener(Spell3); }
            scriptGuiBehaviour.UpdateSpellInfo(58); // text info box
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }
            RstAtkIndicators();

            Spell spell = InitManager.spellRoster.Where(p => p.Id == 58).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(spell.Id); // text info box

            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100); //                    Main damage here!!!

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 58, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                // Two controllers are assigned one after the other in the same frame, and the
                // second assignment replaces the first.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[17];
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[8];
                enemiesAnimators[target].SetBool("hurt", true);

                // A second roll with no dodge is made before the debuff; Debuff receives the slot
                // number and the armor stat type.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
                debuff = scriptActionBehaviour.Debuff(target + 4, spell.Debuff, "armor"); //                    Main debuff here!!!
                // Because DebuffArmor is set before the HP line below, the debuff already
                // amplifies this strike: dmg 40 with a debuff of 25 removes 50 HP instead of 40.
                enemy.DebuffArmor = debuff;
                scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");
            }

            // On a miss, the debuff steps are skipped and the enemy's existing DebuffArmor
            // applies.
            enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
            scriptGuiBehaviour.UpdateEnemyHP(target); //Update Enemy HP bar
            ManageTexts(0, target + 4);

            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            // The caster's own spell animator slot is also cleared here, alongside the enemy's
            // effect.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            EnemyDead(target);

            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // The turn changes only after the death check, so a killed enemy is processed before
            // the next turn begins.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
}
