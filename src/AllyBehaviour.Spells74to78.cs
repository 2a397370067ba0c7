/*
 * Runs the two-phase coroutines for spells 74 to 78 cast by the ally whose turn it is. Each
 * coroutine is entered twice, and the shared spellActivated flag picks the phase. On the first
 * entry it asks SelectAlive for targets in fixed enemy slots, marks those slots, hooks a click
 * listener onto their buttons and sets the flag. On the next entry it locks input with spellBlock,
 * redirects each target to its protector if it has one, rolls accuracy, computes and applies
 * damage and plays effects. It then waits 1.2 seconds, clears the effects, checks for deaths,
 * resets the flag and ends the turn through ChangeTurn.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public partial class AllyBehaviour : MonoBehaviour {

    /// <summary>
    /// Spell 74 can hit up to three enemies, drawn from slots 4, 5 and 6, and gives each one its
    /// own accuracy roll and damage roll.
    /// </summary>
    IEnumerator EspadonFatuo()
    {
        // First phase, target selection: nothing is damaged here, and spellActivated is set so the
        // next run of this coroutine resolves the spell.
        if (!spellActivated)
        {
            // The -1 fills the unused fourth position. Afterwards enemyObj1 to enemyObj3 hold slot
            // numbers, and -1 in any of them means that slot gives no target.
            SelectAlive(4, 5, 6, -1);

            RstAtkIndicators();
            // enemyObj values are slot numbers that index atkIndicators and charBtns directly,
            // while the enemy arrays further down use the slot minus 4.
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
            
            // Shows spell 74's info while the player chooses. The resolution phase calls it again
            // with spell.Id on its first target only.
            scriptGuiBehaviour.UpdateSpellInfo(74);

            // Without this flag the next entry would repeat the selection instead of resolving the
            // spell.
            spellActivated = true;
        }
        else
        {
            // spellBlock stays on through the whole resolution, including the 1.2 second wait, and
            // is switched off only just before ChangeTurn.
            spellBlock.SetActive(true);
            // Ensures the spell's sound is started at most once, however many of the three targets
            // are hit.
            bool sfxDone = false;
            RstAtkIndicators(); //desactivar los indicadores de ataque

            if (enemyObj1 != -1)
            {
                //comprobacion de si el enemigo esta protegido por un aliado
                target = enemyObj1 - 4;
                // Turns the slot into an enemy index and redirects it if the slot is protected.
                // For example, enemyObj1 = 5 gives target 1; if targetToProtect[5] is true and
                // targetProtector[5] is 7, target becomes 3. targetProtector holds slot numbers,
                // so 4 is subtracted again.
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                // FirstOrDefault gives null when no roster entry has Id 74, and spell.Id below
                // would then throw. The lookup is repeated in each target block and returns the
                // same entry each time.
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 74).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemyTarget = EnemyManager.enemies[target];

                // Only the first target block refreshes the spell info. The second and third
                // blocks skip it.
                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
                // The ally's accuracy plus the spell's accuracy is weighed against the target's
                // dodge, and the hit flag read below comes from this roll.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemyTarget.Dodge);

                // Both damage bounds are scaled by the ally's damage buff and debuff percentages.
                // For example, MinDamage 20 with BuffDmg 25 and DebuffDmg 10 gives 20 + 5 - 2 =
                // 23, and MaxDamage is scaled the same way.
                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                        ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));

                // The caster's attack animation stays on until after the wait. Setting it again
                // for later targets does nothing new.
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                // The hit effect and the hurt animation are switched on only when this target's
                // roll hit.
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    // All three targets use effect animation 28, played on the target's slot
                    // animator (index target + 4).
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[28];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                // Armor percentages change the damage taken. For example, dmg 40 with DebuffArmor
                // 50 and BuffArmor 25 takes 40 + 20 - 10 = 50 HP.
                enemyTarget.Hp -= dmg + (dmg * (enemyTarget.DebuffArmor) / 100) - (dmg * (enemyTarget.BuffArmor) / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);

                // Code 0 shows the combat text on the target's slot. The cleanup below clears it
                // with -1.
                ManageTexts(0, target + 4);
            }

            // Checked after each target block against the latest roll, so the sound starts with
            // the first target that is hit and sfxDone blocks it afterwards.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 74, false);
                sfxDone = true;
            }

            // Same steps for the second slot. target is overwritten here, so after the three
            // blocks it holds only the last target.
            if (enemyObj2 != -1)
            {
                //comprobacion de si el enemigo esta protegido por un aliado
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 74).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemyTarget = EnemyManager.enemies[target];

                // No UpdateSpellInfo call here; the first block already refreshed it.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemyTarget.Dodge);

                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                        ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[28];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                enemyTarget.Hp -= dmg + (dmg * (enemyTarget.DebuffArmor) / 100) - (dmg * (enemyTarget.BuffArmor) / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                
                ManageTexts(0, target + 4);
            }

            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 74, false);
                sfxDone = true;
            }

            // Third slot, handled like the first two.
            if (enemyObj3 != -1)
            {
                //comprobacion de si el enemigo esta protegido por un aliado
                target = enemyObj3 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 74).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemyTarget = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemyTarget.Dodge);

                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                        ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[28];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                enemyTarget.Hp -= dmg + (dmg * (enemyTarget.DebuffArmor) / 100) - (dmg * (enemyTarget.BuffArmor) / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                
                ManageTexts(0, target + 4);
            }

            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 74, false);
                sfxDone = true;
            }

            // Keeps the attack, hurt and effect animations and the texts on screen for 1.2 seconds
            // before cleanup.
            yield return new WaitForSeconds(1.2f);

            // The caster's attack flag is reset once for all targets.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // target is recomputed with the same protector redirection, because the field holds
            // only the last target. Each animator that was switched on is switched off again only
            // if the redirection matches the one used during the attack.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                //comprobacion de si el enemigo es el protegido por un aliado
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                enemiesAnimators[target].SetBool("hurt", false);

                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                // EnemyDead runs after the HP change and after the effects are cleared, once for
                // each resolved target.
                EnemyDead(target);
            }
            
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                //comprobacion de si el enemigo es el protegido por un aliado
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
                //comprobacion de si el enemigo es el protegido por un aliado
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

            // The flag is reset before ChangeTurn so that the next cast starts again in the
            // selection phase.
            spellActivated = false;
            // All three cancel buttons are hidden, whichever one was shown for this spell.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // Ends the turn as the very last step, after input is unlocked.
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Spell 75 hits one enemy in slot 4 or 5. On a hit it also advances certain quests and sets a
    /// damage buff on the caster.
    /// </summary>
    IEnumerator Rabia()
    {
        if (!spellActivated)
        {
            // Only two slots are offered, so enemyObj3 is not used by this spell.
            SelectAlive(4, 5, -1, -1);

            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // The marked slots get Spell2, unlike spells 74 and 77 which use Spell1.
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }

            scriptGuiBehaviour.UpdateSpellInfo(75);

            spellActivated = true;
        }
        else
        {
            // target is not set in this method: the resolution phase relies on the field already
            // holding the chosen enemy index, which is the slot minus 4.
            spellBlock.SetActive(true);

            //comprobacion de si el enemigo esta protegido por un aliado
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                // Redirects to the protector's enemy index. For example, a protector in slot 6
                // gives target 2.
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators(); //desactivar los indicadores de ataque

            // The spell lookup gives null if Id 75 is missing from the roster, and spell.Id below
            // would then throw.
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 75).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemyTarget = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemyTarget.Dodge);

            // This damage uses the caster's BuffDmg as it stands before this cast's own buff,
            // which is applied further down.
            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                    ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            if (scriptActionBehaviour.hit)
            {
                // Quest progress happens only on a hit and only when questCompleted[71] equals 1;
                // it then advances whichever quest number is active.
                if (DataBase.questCompleted[71] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                // The daily quest advances only when dqc is 1 and dqid is 14.
                if (DataBase.dqc == 1 && DataBase.dqid == 14) { scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid); }
                // Only one target, so the sound is started here directly with no sfxDone guard.
                ControlSpellSfx(TurnBehaviour.activeTurn, 75, false);

                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[34];

                // Along with the effect on the target's slot, a second effect plays on the
                // caster's own effectAnimator, which is indexed by activeTurn.
                effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[35];

                enemiesAnimators[target].SetBool("hurt", true);
            }

            // Same armor-adjusted HP loss as the other spells, for example dmg 30 with DebuffArmor
            // 0 and BuffArmor 10 takes 30 - 3 = 27.
            enemyTarget.Hp -= dmg + (dmg * (enemyTarget.DebuffArmor) / 100) - (dmg * (enemyTarget.BuffArmor) / 100);
            scriptGuiBehaviour.UpdateEnemyHP(target);
         
            ManageTexts(0, target + 4);

            // The buff is applied only on a hit and only after the damage above, so it affects
            // later attacks, not this one.
            if (scriptActionBehaviour.hit)
            {
                boost = scriptActionBehaviour.Buff(TurnBehaviour.activeTurn, spell.Boosting, "dmg");
                // Assignment replaces whatever damage buff the ally had with the value Buff
                // returns; it does not add to it.
                ally.BuffDmg = boost;
                // Shows the attack-up state icon on the caster's slot.
                scriptActionBehaviour.ActiveStatesImage(TurnBehaviour.activeTurn, "AtkUp");
            }

            // Same 1.2 second display time as the multi-target spells.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // target was not reassigned after the redirection, so the same animators switched on
            // above are switched off here.
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            // Switches off and clears the caster-side effect that only this spell turns on.
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            // The death check runs after the HP change and the cleanup.
            EnemyDead(target);

            // Same reset sequence as the other spells; ChangeTurn comes last.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Spell 76 hits up to two enemies in slots 6 and 7, each with its own accuracy roll and damage
    /// roll.
    /// </summary>
    IEnumerator PoderIndomito()
    {
        if (!spellActivated)
        {
            // Uses the rear slots 6 and 7, unlike the other spells here.
            SelectAlive(6, 7, -1, -1);

            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // The marked slots get Spell3, as for spell 78.
                charBtns[enemyObj1].onClick.AddListener(Spell3);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell3);
            }

            scriptGuiBehaviour.UpdateSpellInfo(76);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // Ensures the spell's sound starts at most once across both targets.
            bool sfxDone = false;
            RstAtkIndicators(); //desactivar los indicadores de ataque

            if (enemyObj1 != -1)
            {
                //comprobacion de si el enemigo esta protegido por un aliado
                target = enemyObj1 - 4;
                // Same slot-to-enemy conversion and protector redirection as spell 74. For
                // example, slot 6 gives target 2 unless it is redirected.
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 76).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemyTarget = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
                // Only the first target block refreshes the spell info before rolling.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemyTarget.Dodge);

                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                        ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));

                // Here HP is reduced and the text shown before the attack animation is set, unlike
                // spells 74 and 78. With no yield in between, all these steps run in the same
                // frame.
                enemyTarget.Hp -= dmg + (dmg * (enemyTarget.DebuffArmor) / 100) - (dmg * (enemyTarget.BuffArmor) / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);

                ManageTexts(0, target + 4);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    // Effect animation 39 is played on the target's slot only when the roll hit.
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[39];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
            }

            // Uses the first target's roll. If that roll missed, the check after the second block
            // can still start the sound.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 76, false);
                sfxDone = true;
            }

            if (enemyObj2 != -1)
            {
                //comprobacion de si el enemigo esta protegido por un aliado
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 76).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemyTarget = EnemyManager.enemies[target];

                // The second target gets its own roll and damage roll from the same spell and ally
                // values.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemyTarget.Dodge);

                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                        ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));

                enemyTarget.Hp -= dmg + (dmg * (enemyTarget.DebuffArmor) / 100) - (dmg * (enemyTarget.BuffArmor) / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                
                ManageTexts(0, target + 4);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[39];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
            }

            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 76, false);
                sfxDone = true;
            }

            // The effects stay visible for 1.2 seconds before cleanup.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // The redirection is recomputed because target now holds the second target's index.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                //comprobacion de si el enemigo es el protegido por un aliado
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
                //comprobacion de si el enemigo es el protegido por un aliado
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

            // Same reset sequence as the other spells; ChangeTurn comes last.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Spell 77 hits one enemy in slot 4 or 5. On a hit it makes a second roll and applies a stun.
    /// </summary>
    IEnumerator Porrazo()
    {
        if (!spellActivated)
        {
            SelectAlive(4, 5, -1, -1);

            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // Spell1 is hooked up, as for spell 74.
                charBtns[enemyObj1].onClick.AddListener(Spell1);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell1);
            }

            scriptGuiBehaviour.UpdateSpellInfo(77);

            spellActivated = true;
        }
        else
        {
            // As in spell 75, target must already hold the chosen enemy index when this branch
            // runs.
            spellBlock.SetActive(true);

            //comprobacion de si el enemigo esta protegido por un aliado
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                // Redirects to the protector's enemy index, for example slot 7 gives 3.
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators(); //desactivar los indicadores de ataque

            Spell spell = InitManager.spellRoster.Where(p => p.Id == 77).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemyTarget = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemyTarget.Dodge);

            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                    ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            // In this spell the combat text is shown before the HP reduction further down.
            ManageTexts(0, target + 4);

            // The stun path runs only when the damage roll hit.
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 77, false);

                // A second roll uses the spell's StateAcc against a dodge of 0 and replaces the
                // hit result. Nothing later in this method reads hit.
                scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);
                // Stun and the state icon take the slot number (target + 4), not the enemy index.
                scriptActionBehaviour.Stun(target + 4);

                spellsAnimators[target + 4].gameObject.SetActive(true);
                // Effect animation 1 is played on the stunned target's slot.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[1];
                enemiesAnimators[target].SetBool("hurt", true);
                // Shows the stun icon on the target's slot.
                scriptActionBehaviour.ActiveStatesImage(target + 4, "Stun");
            }

            // Damage is applied after the stun block, with the same armor adjustment, for example
            // dmg 20 with DebuffArmor 50 takes 30.
            enemyTarget.Hp -= dmg + (dmg * (enemyTarget.DebuffArmor) / 100) - (dmg * (enemyTarget.BuffArmor) / 100);
            scriptGuiBehaviour.UpdateEnemyHP(target);

            // Same 1.2 second wait before cleanup.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            // Death check after cleanup, for the redirected target.
            EnemyDead(target);

            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // Ends the turn after the flag is reset and input is unlocked.
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Spell 78 hits up to two enemies in slots 5 and 6, with the same per-target steps as spell
    /// 76.
    /// </summary>
    IEnumerator Impulso()
    {
        if (!spellActivated)
        {
            // The slot pair 5 and 6 overlaps the pairs used by spells 75, 76 and 77.
            SelectAlive(5, 6, -1, -1);

            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // Spell3 is hooked up, as for spell 76.
                charBtns[enemyObj1].onClick.AddListener(Spell3);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell3);
            }

            scriptGuiBehaviour.UpdateSpellInfo(78);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            bool sfxDone = false;
            RstAtkIndicators(); //desactivar los indicadores de ataque

            // First target. The slot minus 4 gives the enemy index, for example slot 5 gives 1,
            // before any protector redirection.
            if (enemyObj1 != -1)
            {
                //comprobacion de si el enemigo esta protegido por un aliado
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                // Gives null if Id 78 is missing, and spell.Id below would then throw.
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 78).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemyTarget = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemyTarget.Dodge);

                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                        ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    // Both targets use effect animation 13 on their slot animators.
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[13];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                enemyTarget.Hp -= dmg + (dmg * (enemyTarget.DebuffArmor) / 100) - (dmg * (enemyTarget.BuffArmor) / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                
                ManageTexts(0, target + 4);
            }

            // Starts the sound if the first target was hit; otherwise the check after the second
            // block can start it.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 78, false);
                sfxDone = true;
            }

            if (enemyObj2 != -1)
            {
                //comprobacion de si el enemigo esta protegido por un aliado
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 78).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemyTarget = EnemyManager.enemies[target];

                // The second target block skips the spell info update, as in the other
                // multi-target spells.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemyTarget.Dodge);

                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                        ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[13];
                    enemiesAnimators[target].SetBool("hurt", true);

                }

                enemyTarget.Hp -= dmg + (dmg * (enemyTarget.DebuffArmor) / 100) - (dmg * (enemyTarget.BuffArmor) / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                
                ManageTexts(0, target + 4);
            }

            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 78, false);
                sfxDone = true;
            }

            // The effects and texts stay up for 1.2 seconds.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // Recomputes each target with the same redirection so that the right animators are
            // cleared.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                //comprobacion de si el enemigo es el protegido por un aliado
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
                //comprobacion de si el enemigo es el protegido por un aliado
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


            // Same reset sequence as the other spells; ChangeTurn comes last.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
}
