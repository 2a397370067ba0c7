/*
 * Resolves two enemy-targeting spells (ids 160 and 161) and two self-healing items (ids 1 and 2)
 * for the ally whose turn it is, each as a two-phase coroutine. The first entry, with
 * spellActivated or itemActivated false, lights target indicators, binds click listeners and sets
 * the flag. The next entry, with the flag set, rolls accuracy, applies damage, debuffs, states or
 * healing, waits 1.2 seconds, clears the animations and calls ChangeTurn. Shared fields such as
 * target, dmg, debuff2 and heal carry values between steps. Enemies sit at battle slots 4 and up
 * but at index slot minus 4 in EnemyManager.enemies.
 */
using System.Collections;
using UnityEngine;
using System.Linq;


public partial class AllyBehaviour : MonoBehaviour
{
    // 1.- EscudoDeFuego
    IEnumerator EscudoDeFuego()
    {
        // Phase one only prepares targeting; nothing is damaged until the coroutine runs again
        // with spellActivated true.
        if (!spellActivated)
        {
            // Fills enemyObj1..enemyObj3 with the chosen enemy battle slots, or -1 for a slot with
            // no target; this spell passes -1 as the fourth argument and uses only three enemy
            // fields.
            SelectAlive(4,5,6,-1);
            // Clears every indicator first, so only the slots picked here end up highlighted.
            RstAtkIndicators();

            // Each valid slot gets a visible indicator and the Spell2 click listener; a -1 slot is
            // skipped, because -1 cannot index atkIndicators.
            if (enemyObj1 != -1) {
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }
            if (enemyObj2 != -1) {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }
            if (enemyObj3 != -1)
            {
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell2);
            }

            // Shows the info panel for spell 160 while the player is still choosing.
            scriptGuiBehaviour.UpdateSpellInfo(160);

            // With this flag set, the next entry into this coroutine takes the resolution branch
            // below.
            spellActivated = true;
        }
        else
        {
            // spellBlock stays active for the whole resolution, including the 1.2 second wait, and
            // is hidden again just before the turn changes.
            spellBlock.SetActive(true);

            // Makes the cast sound play at most once, even when several enemies are hit.
            bool sfxDone = false;
            
            RstAtkIndicators();

            // Enemigo 1
            if (enemyObj1 != -1) {         
                // Converts a battle slot into an EnemyManager.enemies index, for example slot 5
                // becomes enemy 1.
                target = enemyObj1-4;

                // Redirects the hit to a protector. For example, slot 5 flagged in targetToProtect
                // with targetProtector[5] = 6 makes target 2, so enemy 2 takes the damage instead
                // of enemy 1.
                if(ActionBehaviour.targetToProtect[target+4]) {
                    target = ActionBehaviour.targetProtector[target+4]-4;
                }

                // The roster must contain id 160; if it does not, FirstOrDefault yields null and
                // reading spell.Id throws.
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 160).FirstOrDefault();
                
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                // Only the first enemy block refreshes the spell info; the other blocks skip this
                // call.
                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
                // Rolls using the caster's accuracy plus the spell's bonus against the enemy's
                // dodge; the outcome is read back through scriptActionBehaviour.hit.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy+spell.Accuracy, enemy.Dodge);
                // The damage range is each bound raised by BuffDmg percent and lowered by
                // DebuffDmg percent. For example, MinDamage 20, BuffDmg 25 and DebuffDmg 10 give
                // 20 + 5 − 2 = 23.
                dmg = scriptActionBehaviour.Damage(spell.Damage, (ally.MinDamage+(ally.MinDamage*ally.BuffDmg/100))-(ally.MinDamage*ally.DebuffDmg/100), (ally.MaxDamage+(ally.MaxDamage*ally.BuffDmg/100))-(ally.MaxDamage*ally.DebuffDmg/100));
            
                // Hacemos la animación que corresponde
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                // The effect animation and the enemy's hurt pose appear only on a hit.
                if (scriptActionBehaviour.hit)
                {
                    // Effect animators are indexed by battle slot, hence target+4, while enemy
                    // animators use the 0-based enemy index.
                    spellsAnimators[target+4].gameObject.SetActive(true);
                    spellsAnimators[target+4].runtimeAnimatorController = effectAnimations[31];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                // Armor scales the damage. For example, dmg 40 with DebuffArmor 25 and BuffArmor
                // 10 removes 40 + 10 − 4 = 46 HP.
                enemy.Hp -= (dmg+((dmg*enemy.DebuffArmor)/100))-((dmg*enemy.BuffArmor)/100);

                // Gestionamos texto
                scriptGuiBehaviour.UpdateEnemyHP(target);
                // Shows the combat text for type 0 over the enemy's battle slot; it is cleared
                // with -1 after the wait.
                ManageTexts(0,target+4);
            }

            // Uses the hit flag from the most recent roll, so the sound fires after the first
            // block whose roll hit, and sfxDone suppresses later repeats.
            if (scriptActionBehaviour.hit && !sfxDone) {
                ControlSpellSfx(TurnBehaviour.activeTurn,160,false);
                sfxDone = true;
            }

            // Enemigo 2
            if (enemyObj2 != -1) {
                // Same steps as the first enemy, but for the second selected slot, with its own
                // lookup and rolls.
                target = enemyObj2-4;

                if(ActionBehaviour.targetToProtect[target+4]) {
                    target = ActionBehaviour.targetProtector[target+4]-4;
                }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 160).FirstOrDefault();
                
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                // A fresh roll, so each enemy can be hit or missed on its own.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy+spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, (ally.MinDamage+(ally.MinDamage*ally.BuffDmg/100))-(ally.MinDamage*ally.DebuffDmg/100), (ally.MaxDamage+(ally.MaxDamage*ally.BuffDmg/100))-(ally.MaxDamage*ally.DebuffDmg/100));
            
                // Hacemos la animación que corresponde
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target+4].gameObject.SetActive(true);
                    spellsAnimators[target+4].runtimeAnimatorController = effectAnimations[31];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                // Same armor scaling as the first enemy, using this enemy's own buff and debuff
                // percentages.
                enemy.Hp -= (dmg+((dmg*enemy.DebuffArmor)/100))-((dmg*enemy.BuffArmor)/100);

                // Gestionamos texto
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0,target+4);
            }

            // If enemyObj2 was -1, hit still holds whatever the earlier roll left there.
            if (scriptActionBehaviour.hit && !sfxDone) {
                ControlSpellSfx(TurnBehaviour.activeTurn,160,false);
                sfxDone = true;
            }

            // Enemigo 3
            if (enemyObj3 != -1) {
                // Third selected slot, handled like the first two.
                target = enemyObj3-4;

                if(ActionBehaviour.targetToProtect[target+4]) {
                    target = ActionBehaviour.targetProtector[target+4]-4;
                }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 160).FirstOrDefault();
                
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy+spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, (ally.MinDamage+(ally.MinDamage*ally.BuffDmg/100))-(ally.MinDamage*ally.DebuffDmg/100), (ally.MaxDamage+(ally.MaxDamage*ally.BuffDmg/100))-(ally.MaxDamage*ally.DebuffDmg/100));
            
                // Hacemos la animación que corresponde
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target+4].gameObject.SetActive(true);
                    spellsAnimators[target+4].runtimeAnimatorController = effectAnimations[31];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                // Applies this enemy's armor scaling.
                enemy.Hp -= (dmg+((dmg*enemy.DebuffArmor)/100))-((dmg*enemy.BuffArmor)/100);

                // Gestionamos texto
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0,target+4);
            }

            // Last chance for the cast sound in this spell.
            if (scriptActionBehaviour.hit && !sfxDone) {
                ControlSpellSfx(TurnBehaviour.activeTurn,160,false);
                sfxDone = true;
            }            

            // Lets the attack, effect and hurt animations play before they are reset.
            yield return new WaitForSeconds(1.2f);

            // Cleared once here, since every block set the same caster flag.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // Enemigo 1
            if (enemyObj1 != -1) {
                // Repeats the protector redirect so that cleanup reaches the same enemy that
                // actually took the damage.
                target = enemyObj1-4;

                if(ActionBehaviour.targetToProtect[target+4]) {
                    target = ActionBehaviour.targetProtector[target+4]-4;
                }

                enemiesAnimators[target].SetBool("hurt", false);
                // Hides the effect object and drops its controller, so a later spell starts from
                // an empty animator.
                spellsAnimators[target+4].gameObject.SetActive(false);
                spellsAnimators[target+4].runtimeAnimatorController = null;

                // Clears the combat text before the death check runs.
                ManageTexts(-1,target+4);
                // Checks for death only after the wait, so the damage animation finishes first.
                EnemyDead(target);
            }

            // Enemigo 2
            if (enemyObj2 != -1) {
                target = enemyObj2-4;

                if(ActionBehaviour.targetToProtect[target+4]) {
                    target = ActionBehaviour.targetProtector[target+4]-4;
                }

                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target+4].gameObject.SetActive(false);
                spellsAnimators[target+4].runtimeAnimatorController = null;

                ManageTexts(-1,target+4);
                EnemyDead(target);
            }

            // Enemigo 3
            if (enemyObj3 != -1) {
                target = enemyObj3-4;

                if(ActionBehaviour.targetToProtect[target+4]) {
                    target = ActionBehaviour.targetProtector[target+4]-4;
                }

                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target+4].gameObject.SetActive(false);
                spellsAnimators[target+4].runtimeAnimatorController = null;
                
                ManageTexts(-1,target+4);
                EnemyDead(target);
            }

            // Resets the flag, so the next cast starts again at target selection.
            spellActivated = false;

            // Hides all three cancel buttons, since the spell can no longer be cancelled.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            spellBlock.SetActive(false);

            // Hands control to the next turn only after every cleanup step above.
            scriptTurnBehaviour.ChangeTurn(); 

        }
    }


    // 2.- AlientoPesado
    IEnumerator AlientoPesado()
    {
        // Phase one for spell 161 selects up to four enemy slots and binds the Spell3 listener.
        if (!spellActivated)
        {
            SelectAlive(4,5,6,7);
            RstAtkIndicators();

            if (enemyObj1 != -1) {
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell3);
            }
            if (enemyObj2 != -1) {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell3);
            }
            if (enemyObj3 != -1)
            {
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell3);
            }
            // Unlike spell 160, this spell also uses a fourth enemy slot.
            if (enemyObj4 != -1)
            {
                atkIndicators[enemyObj4].SetActive(true);
                charBtns[enemyObj4].onClick.AddListener(Spell3);
            }

            // Previews spell 161's info while the player picks a target.
            scriptGuiBehaviour.UpdateSpellInfo(161);

            spellActivated = true;
        }
        else
        {
            // Blocks other spell input until the turn changes.
            spellBlock.SetActive(true);

            bool sfxDone = false;

            RstAtkIndicators();

            // Enemigo 1
            if (enemyObj1 != -1) {
                // Same slot to enemy-index conversion and protector redirect as in spell 160.
                target = enemyObj1-4;

                if(ActionBehaviour.targetToProtect[target+4]) {
                    target = ActionBehaviour.targetProtector[target+4]-4;
                }

                // The roster must contain id 161, or spell.Id throws.
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 161).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

                // The first roll decides whether the armor debuff lands.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy+spell.Accuracy, enemy.Dodge);
                
                // Hacemos la animación que corresponde
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
                // Only the first enemy block starts the caster's spell animation, and the first
                // cleanup block is the only place it is stopped.
                spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

                if (scriptActionBehaviour.hit)
                {
                    // Effect animation 47 marks a successful debuff on the target's battle slot.
                    effectAnimators[target+4].gameObject.SetActive(true);
                    effectAnimators[target+4].runtimeAnimatorController = effectAnimations[47];

                    if (enemy != null) {
                        // The Debuff result is kept in debuff2 and written to DebuffArmor; a later
                        // spell 160 hit then adds that percentage to its damage through the armor
                        // formula.
                        debuff2 = scriptActionBehaviour.Debuff(target+4, spell.Debuff, "armor");
                        enemy.DebuffArmor = debuff2;
                    }
                    // Shows the defence-down icon on the enemy's slot.
                    scriptActionBehaviour.ActiveStatesImage(target+4, "DefDown");
                }
                // Shows text type 12 whether or not the debuff landed.
                ManageTexts(12,target+4);          

                // The second roll uses the spell's StateAcc against zero dodge, so the enemy's
                // dodge plays no part in whether the state applies.
                scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);
                // Applies the spell's status, its per-turn damage and its duration to the battle
                // slot; the returned value goes into dmg.
                dmg = scriptActionBehaviour.States(target+4, spell.StateDmg, spell.State, spell.turnsState);
                
                if (scriptActionBehaviour.hit) {
                    // Shows the icon for the specific state the spell inflicts.
                    scriptActionBehaviour.ActiveStatesImage(target+4, spell.State);

                    // Advances the active quest only while questCompleted[70] equals 1.
                    if (DataBase.questCompleted[70] == 1) {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }
                        
                    // Advances the daily quest only when dqc is 1 and dqid is 13.
                    if (DataBase.dqc == 1 && DataBase.dqid == 13) {
                        scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                    }
                }

                // Refreshes the HP display after any state effects.
                scriptGuiBehaviour.UpdateEnemyHP(target);                
            }

            // Here hit reflects the state roll, not the debuff roll, so the sound depends on the
            // state landing.
            if (scriptActionBehaviour.hit && !sfxDone) {
                ControlSpellSfx(TurnBehaviour.activeTurn,161,false);
                sfxDone = true;
            }

            // Enemigo 2
            if (enemyObj2 != -1) {
                // Second slot: the same debuff and state steps, without the caster animation.
                target = enemyObj2-4;

                if(ActionBehaviour.targetToProtect[target+4]) {
                    target = ActionBehaviour.targetProtector[target+4]-4;
                }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 161).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy+spell.Accuracy, enemy.Dodge);
                
                if (scriptActionBehaviour.hit)
                {
                    effectAnimators[target+4].gameObject.SetActive(true);
                    effectAnimators[target+4].runtimeAnimatorController = effectAnimations[47];

                    if (enemy != null) {
                        debuff2 = scriptActionBehaviour.Debuff(target+4, spell.Debuff, "armor");
                        enemy.DebuffArmor = debuff2;
                    }
                    scriptActionBehaviour.ActiveStatesImage(target+4, "DefDown");
                }
                ManageTexts(12,target+4);

                scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);
                // Runs its own state roll, independent of the debuff roll.
                dmg = scriptActionBehaviour.States(target+4, spell.StateDmg, spell.State, spell.turnsState);
                
                if (scriptActionBehaviour.hit) {
                    scriptActionBehaviour.ActiveStatesImage(target+4, spell.State);

                    // Quest progress can advance once for each enemy the state lands on.
                    if (DataBase.questCompleted[70] == 1) {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }
                        
                    if (DataBase.dqc == 1 && DataBase.dqid == 13) {
                        scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                    }
                }

                scriptGuiBehaviour.UpdateEnemyHP(target);
            }

            if (scriptActionBehaviour.hit && !sfxDone) {
                ControlSpellSfx(TurnBehaviour.activeTurn,161,false);
                sfxDone = true;
            }

            // Enemigo 3
            if (enemyObj3 != -1) {
                // Third slot, following the same sequence.
                target = enemyObj3-4;

                if(ActionBehaviour.targetToProtect[target+4]) {
                    target = ActionBehaviour.targetProtector[target+4]-4;
                }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 161).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy+spell.Accuracy, enemy.Dodge);

                if (scriptActionBehaviour.hit)
                {
                    effectAnimators[target+4].gameObject.SetActive(true);
                    effectAnimators[target+4].runtimeAnimatorController = effectAnimations[47];

                    if (enemy != null) {
                        debuff2 = scriptActionBehaviour.Debuff(target+4, spell.Debuff, "armor");
                        enemy.DebuffArmor = debuff2;
                    }
                    scriptActionBehaviour.ActiveStatesImage(target+4, "DefDown");
                }
                ManageTexts(12,target+4);

                scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);
                // Applies the state to the third target.
                dmg = scriptActionBehaviour.States(target+4, spell.StateDmg, spell.State, spell.turnsState);
                
                if (scriptActionBehaviour.hit) {
                    scriptActionBehaviour.ActiveStatesImage(target+4, spell.State);
                    
                    // The same quest gate as the earlier blocks.
                    if (DataBase.questCompleted[70] == 1) {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }
                        
                    if (DataBase.dqc == 1 && DataBase.dqid == 13) {
                        scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                    }
                }

                scriptGuiBehaviour.UpdateEnemyHP(target);
            }

            if (scriptActionBehaviour.hit && !sfxDone) {
                ControlSpellSfx(TurnBehaviour.activeTurn,161,false);
                sfxDone = true;
            }

            // Enemigo 4
            if (enemyObj4 != -1) {
                // The fourth slot is used only by this spell.
                target = enemyObj4-4;

                if(ActionBehaviour.targetToProtect[target+4]) {
                    target = ActionBehaviour.targetProtector[target+4]-4;
                }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 161).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy+spell.Accuracy, enemy.Dodge);
                
                if (scriptActionBehaviour.hit)
                {
                    effectAnimators[target+4].gameObject.SetActive(true);
                    effectAnimators[target+4].runtimeAnimatorController = effectAnimations[47];

                    if (enemy != null) {
                        debuff2 = scriptActionBehaviour.Debuff(target+4, spell.Debuff, "armor");
                        enemy.DebuffArmor = debuff2;
                    }
                    scriptActionBehaviour.ActiveStatesImage(target+4, "DefDown");
                }
                ManageTexts(12,target+4);

                scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);
                // Applies the state to the fourth target.
                dmg = scriptActionBehaviour.States(target+4, spell.StateDmg, spell.State, spell.turnsState);
                if (scriptActionBehaviour.hit) {
                    scriptActionBehaviour.ActiveStatesImage(target+4, spell.State);

                    if (DataBase.questCompleted[70] == 1) {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }
                        
                    // Checks the daily quest again for the fourth target.
                    if (DataBase.dqc == 1 && DataBase.dqid == 13) {
                        scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                    }
                }

                scriptGuiBehaviour.UpdateEnemyHP(target);
            }

            // Final sound check for spell 161.
            if (scriptActionBehaviour.hit && !sfxDone) {
                ControlSpellSfx(TurnBehaviour.activeTurn,161,false);
                sfxDone = true;
            }            

            // The wait gives the debuff and state animations time to show.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // Enemigo 1
            if (enemyObj1 != -1) {
                target = enemyObj1-4;

                if(ActionBehaviour.targetToProtect[target+4]) {
                    target = ActionBehaviour.targetProtector[target+4]-4;
                }

                // Stopped here only, because only the first block started the caster's spell
                // animation.
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
                enemiesAnimators[target].SetBool("hurt", false);

                // Releases the caster's spell effect object and controller.
                spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
                spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;

                // Clears the debuff effect that was set on a hit.
                effectAnimators[target+4].gameObject.SetActive(false);
                effectAnimators[target+4].runtimeAnimatorController = null;

                ManageTexts(-1,target+4);
                // Each cleanup block ends with a death check after its text is cleared.
                EnemyDead(target);
            }

            // Enemigo 2
            if (enemyObj2 != -1) {
                target = enemyObj2-4;

                if(ActionBehaviour.targetToProtect[target+4]) {
                    target = ActionBehaviour.targetProtector[target+4]-4;
                }

                // Other slots only reset their own enemy and effect animators.
                enemiesAnimators[target].SetBool("hurt", false);
                effectAnimators[target+4].gameObject.SetActive(false);
                effectAnimators[target+4].runtimeAnimatorController = null;

                ManageTexts(-1,target+4);
                EnemyDead(target);
            }

            // Enemigo 3
            if (enemyObj3 != -1) {
                target = enemyObj3-4;

                if(ActionBehaviour.targetToProtect[target+4]) {
                    target = ActionBehaviour.targetProtector[target+4]-4;
                }

                enemiesAnimators[target].SetBool("hurt", false);
                effectAnimators[target+4].gameObject.SetActive(false);
                effectAnimators[target+4].runtimeAnimatorController = null;

                ManageTexts(-1,target+4);
                EnemyDead(target);
            }

            // Enemigo 4
            if (enemyObj4 != -1) {
                // Redirects again so the fourth slot's cleanup reaches the right enemy.
                target = enemyObj4-4;

                if(ActionBehaviour.targetToProtect[target+4]) {
                    target = ActionBehaviour.targetProtector[target+4]-4;
                }

                enemiesAnimators[target].SetBool("hurt", false);
                effectAnimators[target+4].gameObject.SetActive(false);
                effectAnimators[target+4].runtimeAnimatorController = null;

                ManageTexts(-1,target+4);
                EnemyDead(target);
            }

            // Returns the spell to its selection phase for the next cast.
            spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            spellBlock.SetActive(false);

            // Changes the turn after all four slots are cleaned up.
            scriptTurnBehaviour.ChangeTurn();
        }
    }


    // 3.- ManojoSetus
    IEnumerator ManojoSetus()
    {
        // The item phase targets only the acting ally, so only that ally's indicator and button
        // are armed.
        if (!itemActivated)
        {
            RstAtkIndicators();

            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);

            // Only listeners whose item1..item3 flags are set get bound; the flags are cleared
            // after use.
            if (item1) {
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item1);
            }
            if (item2) {
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item2);
            }
            if (item3) {
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item3);
            }

            // Previews item 1's info during selection.
            scriptGuiBehaviour.UpdateItemInfo(1);

            itemActivated = true;
        }
        else
        {
            // itemBlock is shown during resolution and hidden before the turn changes.
            itemBlock.SetActive(true);

            RstAtkIndicators();

            // The item list must contain id 1, or item.Id throws.
            Item item = InitManager.items.Where(p => p.Id == 1).FirstOrDefault();

            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];

            scriptGuiBehaviour.UpdateItemInfo(item.Id);

            // The heal amount is stored in a shared field rather than a local variable.
            heal = item.Heal;

            // Hacemos la animación
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            // The caster uses the spell pose; effect animation 2 plays on the ally's own slot.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[2];

            // Healing is applied first and capped afterwards.
            ally.Hp += heal;

            ControlItemsSfx(TurnBehaviour.activeTurn,0);

            // Caps HP at the ally's maximum. For example, Hp 80 + 30 with max 100 becomes 110,
            // then is clamped to 100.
            if (ally.Hp >= DataBase.maxHP[TurnBehaviour.activeTurn]) {
                ally.Hp = DataBase.maxHP[TurnBehaviour.activeTurn];
            }

            // Redraws the ally's HP bar after the cap, so it never shows more than the maximum.
            scriptGuiBehaviour.UpdateAllyHP(TurnBehaviour.activeTurn,false);
            ManageTexts(17, TurnBehaviour.activeTurn);
            // Spends one use, and the item images are refreshed right after.
            item.Uses--;

            // Updates the item icons to match the new use count.
            ActuImgItems();

            // Lets the heal animation play before the reset.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;

            // Clears text type 17, shown above.
            ManageTexts(-1,TurnBehaviour.activeTurn);

            // Resets the flag, so the next item use starts at selection.
            itemActivated = false;

            // Hides all three item cancel buttons.
            cancelItems[0].SetActive(false);
            cancelItems[1].SetActive(false);
            cancelItems[2].SetActive(false);

            itemBlock.SetActive(false);

            // Clears all three item slot flags, so no listener is rebound by stale flags.
            item1 = item2 = item3 = false;

            // Using an item consumes the turn.
            scriptTurnBehaviour.ChangeTurn();
        }

    }
    
    // 4.- MiniPocionSetus
    IEnumerator MiniPocionSetus()
    {
        // Same two-phase flow as the previous item, but for item id 2.
        if (!itemActivated)
        {
            RstAtkIndicators();

            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);

            if (item1) {
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item1);
            }
            if (item2) {
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item2);
            }
            if (item3) {
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item3);
            }

            // Previews item 2's info during selection.
            scriptGuiBehaviour.UpdateItemInfo(2);

            itemActivated = true;
        }
        else
        {
            itemBlock.SetActive(true);

            RstAtkIndicators();

            // The item list must contain id 2, or item.Id throws.
            Item item = InitManager.items.Where(p => p.Id == 2).FirstOrDefault();

            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];

            scriptGuiBehaviour.UpdateItemInfo(item.Id);

            heal = item.Heal;

            // Hacemos la animación
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[2];

            // Plays item sound 1, before the heal rather than after it as in the previous item.
            ControlItemsSfx(TurnBehaviour.activeTurn,1);
            
            ally.Hp += heal;
            // The same clamp to DataBase.maxHP as the previous item.
            if (ally.Hp >= DataBase.maxHP[TurnBehaviour.activeTurn]) {
                ally.Hp = DataBase.maxHP[TurnBehaviour.activeTurn];
            }

            scriptGuiBehaviour.UpdateAllyHP(TurnBehaviour.activeTurn,false);
            ManageTexts(17, TurnBehaviour.activeTurn);
            // Spends one use of item 2.
            item.Uses--;

            ActuImgItems();

            // Keeps the heal effect on screen before it is cleared.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;

            ManageTexts(-1,TurnBehaviour.activeTurn);

            itemActivated = false;

            cancelItems[0].SetActive(false);
            cancelItems[1].SetActive(false);
            cancelItems[2].SetActive(false);

            itemBlock.SetActive(false);

            // Clears the item slot flags before the turn changes.
            item1 = item2 = item3 = false;

            // Ends the ally's turn.
            scriptTurnBehaviour.ChangeTurn();
        }

    }

}
