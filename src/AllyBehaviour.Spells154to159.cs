/*
 * Implements six battle spells (IDs 154 to 159) as coroutines on the ally-side battle controller.
 * Each one runs in two passes, and the shared spellActivated flag chooses between them. On the
 * first pass it lights attack indicators on valid targets, attaches a click handler to their
 * buttons, shows the spell info and sets the flag. On the next pass it blocks input with
 * spellBlock, rolls accuracy and damage or healing through scriptActionBehaviour, and writes the
 * result into the InitManager and EnemyManager rosters. After a fixed 1.2 second wait it resets
 * the visuals, clears the flag and passes the turn on. Slots 0 to 3 are allies and slots from 4
 * are enemies, so enemy lists are indexed by slot minus 4.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using UnityEngine.UI;


public partial class AllyBehaviour : MonoBehaviour 
{
    /// <summary>
    /// Heals one wounded ally and then tries to put spell.State on that same ally.
    /// </summary>
    IEnumerator Avivar() // --> Spell ID: 154
    {
        if (!spellActivated) // In case the spell is not activated --> Selection state
            {
                // Clears indicators left by any earlier selection before lighting the new ones.
                RstAtkIndicators();

                // Only allies that exist and are below their DataBase.maxHP can be selected. A
                // missing or full-health slot gets neither an indicator nor a listener, so if all
                // four are full, nothing can be picked.
                if (InitManager.allies[0] != null && InitManager.allies[0].Hp < DataBase.maxHP[0])
                {
                    atkIndicators[0].SetActive(true);
                    // The button index matches the ally index, so button i is the one for
                    // allies[i]. Spell3 is the click handler added here and for the other three
                    // allies.
                    charBtns[0].onClick.AddListener(Spell3);
                }
                if (InitManager.allies[1] != null && InitManager.allies[1].Hp < DataBase.maxHP[1])
                {
                    atkIndicators[1].SetActive(true);
                    charBtns[1].onClick.AddListener(Spell3);
                }
                if (InitManager.allies[2] != null && InitManager.allies[2].Hp < DataBase.maxHP[2])
                {
                    atkIndicators[2].SetActive(true);
                    charBtns[2].onClick.AddListener(Spell3);
                }
                if (InitManager.allies[3] != null && InitManager.allies[3].Hp < DataBase.maxHP[3])
                {
                    atkIndicators[3].SetActive(true);
                    charBtns[3].onClick.AddListener(Spell3);
                }

                // Shows this spell's info while the player is choosing a target.
                scriptGuiBehaviour.UpdateSpellInfo(154);

                // With the flag set, the next run of this coroutine takes the attack branch.
                spellActivated = true;
            }
            else // In case the spell is activated --> Attack state
            {
                // Inserts a block during the spell to avoid another selection //
                spellBlock.SetActive(true);
                // Records whether the spell sound has played, so the heal path and the state path
                // together trigger it at most once.
                bool sfxDone = false;
                // Removes the target indicator on every allies //
                RstAtkIndicators();
                // Looks the spell up by ID. If 154 is not in the roster, FirstOrDefault yields
                // null and the spell.Id read below would throw.
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 154).FirstOrDefault();
                // The caster is the ally at TurnBehaviour.activeTurn, and target already holds the
                // ally index to heal when this branch runs.
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];

                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

                // Passes 0 as the last argument, where the enemy spells below pass enemy.Dodge, so
                // a friendly target has no dodge.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);

                // Healing spell //
                heal = scriptActionBehaviour.Healing(spell.Healing);
                // Adds the heal and then clamps to the maximum. For example, Hp 80, max 100 and
                // heal 30 give 110, which the check below cuts back to 100.
                InitManager.allies[target].Hp += heal;
                if (InitManager.allies[target].Hp >= DataBase.maxHP[target])
                {
                    InitManager.allies[target].Hp = DataBase.maxHP[target];
                }

                // Puts the caster in its spell pose and attaches spellAnimation to the caster's
                // spell animator.
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
                spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
                // The sound and the heal effect on the target play only when the heal is nonzero.
                // sfxDone records this so the state branch does not play the sound again.
                if (heal != 0)
                {
                    ControlSpellSfx(TurnBehaviour.activeTurn, 154, false);
                    sfxDone = true;
                    effectAnimators[target].gameObject.SetActive(true);
                    effectAnimators[target].runtimeAnimatorController = effectAnimations[79];
                }
                // Paired with ManageTexts(-1, target) after the wait. Both use the plain ally
                // index, not a +4 slot.
                ManageTexts(1, target);

                // Spell State //
                scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);
                // States receives the plain ally index here, whereas the enemy spells below pass
                // target + 4.
                dmg = scriptActionBehaviour.States(target, spell.StateDmg, spell.State, spell.turnsState);
                // Refreshes the ally HP bar after both the heal and the States call have run.
                scriptGuiBehaviour.UpdateAllyHP(target, false);
                // Only a landed state shows the state icon. Only then can the active quest or
                // daily quest advance, depending on the DataBase flags tested below.
                if (scriptActionBehaviour.hit)
                {
                    scriptActionBehaviour.ActiveStatesImage(target, spell.State);

                    if (DataBase.questCompleted[70] == 1)
                    {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }

                    if (DataBase.dqc == 1 && DataBase.dqid == 13)
                    {
                        scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                    }

                    // Plays the sound here only if the heal path did not, for example a zero heal
                    // followed by a landed state.
                    if (!sfxDone)
                    {
                        ControlSpellSfx(TurnBehaviour.activeTurn, 154, false);
                        sfxDone = true;
                    }
                }

                // Wait before closing the spell (for sprite reasons) //
                yield return new WaitForSeconds(1.2f);

                // Removes the text started before the wait.
                ManageTexts(-1, target);

                // Resets every animator used above. The target's effect animator is deactivated
                // and cleared even when the heal was zero and it was never enabled.
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
                spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
                effectAnimators[target].gameObject.SetActive(false);
                spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
                effectAnimators[target].runtimeAnimatorController = null;

                // Spell is not active anymore //
                spellActivated = false;

                // The cancel objects are hidden while spellBlock is still active, so no new
                // selection can begin during this cleanup.
                cancelSpells[0].SetActive(false);
                cancelSpells[1].SetActive(false);
                cancelSpells[2].SetActive(false);

                spellBlock.SetActive(false);

                // Runs last, after the 1.2 second wait and all resets, so the next turn starts
                // only once this spell's visuals are cleared.
                scriptTurnBehaviour.ChangeTurn();
            }
    }

    /// <summary>
    /// Strikes every live enemy in slots 4 and 5 in one cast, dealing damage and attempting a stun
    /// on each enemy that is hit.
    /// </summary>
    IEnumerator EspadaContundente() // --> Spell ID: 155
    {
        if (!spellActivated) // In case the spell is not activated --> Selection state
            {
                // Slots 4 and 5 are the candidates; the two -1 arguments leave the third and
                // fourth positions unused.
                SelectAlive(4, 5, -1, -1); // (With this method we insert inside the enemyObjs variables the enemies that are alive)
                
                RstAtkIndicators();

                // An enemyObj left at -1 means that position has no live enemy, and it is skipped
                // both here and in the attack branch.
                if (enemyObj1 != -1)
                {
                    atkIndicators[enemyObj1].SetActive(true);
                    // Either button fires Spell2. The attack branch then hits every live enemy in
                    // the pair, not only the one that was clicked.
                    charBtns[enemyObj1].onClick.AddListener(Spell2);
                }
                if (enemyObj2 != -1)
                {
                    atkIndicators[enemyObj2].SetActive(true);
                    charBtns[enemyObj2].onClick.AddListener(Spell2);
                }

                scriptGuiBehaviour.UpdateSpellInfo(155);

                spellActivated = true;
            }
            else // In case the spell is activated --> Attack state
            {
                // Input stays blocked for the whole cast, including the 1.2 second wait.
                spellBlock.SetActive(true);
                bool sfxDone = false;
                // sfxDone is shared by both enemy blocks, so the sound plays at most once even
                // when both enemies are hit.
                RstAtkIndicators();

                // First enemy //
                if (enemyObj1 != -1)
                {
                    // Converts the slot to an enemy index, so slot 5 gives enemies[1]. If that
                    // slot is protected, the hit goes to its protector instead; for example,
                    // targetProtector[5] = 4 gives target 0.
                    target = enemyObj1 - 4;
                    if (ActionBehaviour.targetToProtect[target + 4])
                    {
                        target = ActionBehaviour.targetProtector[target + 4] - 4;
                    }
                    // Spell, caster and enemy are read again inside each enemy block because they
                    // are scoped to that block.
                    Spell spell = InitManager.spellRoster.Where(p => p.Id == 155).FirstOrDefault();
                    Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                    Enemy enemy = EnemyManager.enemies[target];

                    scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

                    scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                    // Both damage bounds are scaled by the caster's percentage buff and debuff
                    // using integer division. MinDamage 50, BuffDmg 20 and DebuffDmg 10 give 50 +
                    // 10 - 5 = 55.
                    dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg) / 100 - (ally.MinDamage * ally.DebuffDmg) / 100, ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg) / 100 - (ally.MaxDamage * ally.DebuffDmg) / 100);

                    // The attack pose and the damage text start even when the roll misses.
                    alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                    ManageTexts(0, target + 4);

                    if (scriptActionBehaviour.hit)
                    {
                        // The effect plays on the enemy's slot animator (target + 4), while
                        // enemiesAnimators is indexed by the plain enemy index.
                        spellsAnimators[target + 4].gameObject.SetActive(true);
                        spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[84];
                        enemiesAnimators[target].SetBool("hurt", true);

                        // Spell State //
                        scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);
                        scriptActionBehaviour.Stun(target + 4);
                        scriptActionBehaviour.ActiveStatesImage(target + 4, "Stun");
                    }

                    // HP drops after the hit check whether or not it hit, using the dmg returned
                    // by Damage adjusted by the armor percentages. For example, dmg 100,
                    // DebuffArmor 20 and BuffArmor 10 give 100 + 20 - 10 = 110.
                    enemy.Hp -= (dmg + (dmg * enemy.DebuffArmor) / 100) - ((dmg * enemy.BuffArmor) / 100);
                    scriptGuiBehaviour.UpdateEnemyHP(target);
                }
                // Reads the hit flag as it stands after the latest AccuracyController call above.
                if (scriptActionBehaviour.hit && !sfxDone)
                {
                    ControlSpellSfx(TurnBehaviour.activeTurn, 155, false);
                    sfxDone = true;
                }

                // Second enemy //
                if (enemyObj2 != -1)
                {
                    // Repeats the first enemy's steps for the second position, except that the
                    // spell info is not updated again.
                    target = enemyObj2 - 4;
                    if (ActionBehaviour.targetToProtect[target + 4])
                    {
                        target = ActionBehaviour.targetProtector[target + 4] - 4;
                    }
                    Spell spell = InitManager.spellRoster.Where(p => p.Id == 155).FirstOrDefault();
                    Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                    Enemy enemy = EnemyManager.enemies[target];

                    scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                    dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg) / 100 - (ally.MinDamage * ally.DebuffDmg) / 100, ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg) / 100 - (ally.MaxDamage * ally.DebuffDmg) / 100);

                    alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                    ManageTexts(0, target + 4);

                    if (scriptActionBehaviour.hit)
                    {
                        spellsAnimators[target + 4].gameObject.SetActive(true);
                        spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[84];
                        enemiesAnimators[target].SetBool("hurt", true);

                        scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);
                        scriptActionBehaviour.Stun(target + 4);
                        scriptActionBehaviour.ActiveStatesImage(target + 4, "Stun");
                    }
                    enemy.Hp -= (dmg + (dmg * enemy.DebuffArmor) / 100) - ((dmg * enemy.BuffArmor) / 100);
                    scriptGuiBehaviour.UpdateEnemyHP(target);
                }
                if (scriptActionBehaviour.hit && !sfxDone)
                {
                    ControlSpellSfx(TurnBehaviour.activeTurn, 155, false);
                    sfxDone = true;
                }

                // Wait before closing the spell (for sprite reasons) //
                yield return new WaitForSeconds(1.2f);

                // Ends the caster's attack pose once for the whole cast. Each enemy is then reset
                // separately below.
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

                if (enemyObj1 != -1)
                {
                    // Cleanup repeats the protector redirect so that it resets the same animators
                    // and texts that were set during the hit.
                    target = enemyObj1 - 4;
                    if (ActionBehaviour.targetToProtect[target + 4])
                    {
                        target = ActionBehaviour.targetProtector[target + 4] - 4;
                    }
                    enemiesAnimators[target].SetBool("hurt", false);
                    spellsAnimators[target + 4].gameObject.SetActive(false);
                    spellsAnimators[target + 4].runtimeAnimatorController = null;
                    ManageTexts(-1, target + 4);

                    // Runs for each enemy after its visuals are reset.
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

                // Spell is not active anymore //
                spellActivated = false;

                cancelSpells[0].SetActive(false);
                cancelSpells[1].SetActive(false);
                cancelSpells[2].SetActive(false);

                spellBlock.SetActive(false);

                // Hands over the turn only after both enemies have been cleaned up.
                scriptTurnBehaviour.ChangeTurn();
            }
    }

    /// <summary>
    /// Strikes every live enemy in slots 5 and 6, dealing damage and, after a hit, applying
    /// spell.State.
    /// </summary>
    IEnumerator CorteAfilado() // --> Spell ID 156 
    {
        if (!spellActivated) // In case the spell is not activated --> Selection state
            {
                // This spell checks slots 5 and 6, unlike the 4 and 5 used by spell 155.
                SelectAlive(5, 6, -1, -1); // (With this method we insert inside the enemyObjs variables the enemies that are alive)
                RstAtkIndicators();

                if (enemyObj1 != -1)
                {
                    atkIndicators[enemyObj1].SetActive(true);
                    // Either button fires Spell3, and both live enemies are then struck.
                    charBtns[enemyObj1].onClick.AddListener(Spell3);
                }
                if (enemyObj2 != -1)
                {
                    atkIndicators[enemyObj2].SetActive(true);
                    charBtns[enemyObj2].onClick.AddListener(Spell3);
                }

                scriptGuiBehaviour.UpdateSpellInfo(156);

                spellActivated = true;
            }
            else // In case the spell is activated --> Attack state
            {
                spellBlock.SetActive(true);
                // sfxDone is shared by the checks in this branch, so the spell sound plays at most
                // once per cast.
                bool sfxDone = false;
                RstAtkIndicators();
                if (scriptActionBehaviour.hit && !sfxDone)
                {
                    ControlSpellSfx(TurnBehaviour.activeTurn, 156, false);
                    sfxDone = true;
                }
                // First enemy //
                if (enemyObj1 != -1)
                {
                    // Same slot-to-index conversion and protector redirect as in spell 155.
                    target = enemyObj1 - 4;
                    if (ActionBehaviour.targetToProtect[target + 4])
                    {
                        target = ActionBehaviour.targetProtector[target + 4] - 4;
                    }
                    Spell spell = InitManager.spellRoster.Where(p => p.Id == 156).FirstOrDefault();
                    Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                    Enemy enemy = EnemyManager.enemies[target];

                    scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

                    scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                    dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg) / 100 - (ally.MinDamage * ally.DebuffDmg) / 100, ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg) / 100 - (ally.MaxDamage * ally.DebuffDmg) / 100);
                    // Unlike spell 155, HP is reduced right after the damage roll, before the hit
                    // check and the animations.
                    enemy.Hp -= (dmg + (dmg * enemy.DebuffArmor) / 100) - ((dmg * enemy.BuffArmor) / 100);
                    scriptGuiBehaviour.UpdateEnemyHP(target);
                    ManageTexts(0, target + 4);

                    alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                    // Only a landed hit earns a state roll, and only when that roll also hits can
                    // quest progress advance.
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

                        // Runs after any landed hit, whatever the state roll gave. Its return
                        // value overwrites dmg, which is not subtracted from HP anywhere later in
                        // this method.
                        dmg = scriptActionBehaviour.States(target + 4, spell.StateDmg, spell.State, spell.turnsState);

                        spellsAnimators[target + 4].gameObject.SetActive(true);
                        // The first position uses effectAnimations[26]; the second position below
                        // uses effectAnimations[6].
                        spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[26];
                        enemiesAnimators[target].SetBool("hurt", true);
                        scriptActionBehaviour.ActiveStatesImage(target + 4, spell.State);
                    }
                }
                // Reads the hit flag left by the rolls in the first enemy block, or the one from
                // before if that position was empty.
                if (scriptActionBehaviour.hit && !sfxDone)
                {
                    ControlSpellSfx(TurnBehaviour.activeTurn, 156, false);
                    sfxDone = true;
                }
                // Second enemy //
                if (enemyObj2 != -1)
                {
                    // Second position: same sequence as the first, without a second
                    // UpdateSpellInfo.
                    target = enemyObj2 - 4;
                    if (ActionBehaviour.targetToProtect[target + 4])
                    {
                        target = ActionBehaviour.targetProtector[target + 4] - 4;
                    }
                    Spell spell = InitManager.spellRoster.Where(p => p.Id == 156).FirstOrDefault();
                    Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                    Enemy enemy = EnemyManager.enemies[target];

                    scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                    dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg) / 100 - (ally.MinDamage * ally.DebuffDmg) / 100, ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg) / 100 - (ally.MaxDamage * ally.DebuffDmg) / 100);
                    enemy.Hp -= (dmg + (dmg * enemy.DebuffArmor) / 100) - ((dmg * enemy.BuffArmor) / 100);
                    scriptGuiBehaviour.UpdateEnemyHP(target);
                    ManageTexts(0, target + 4);

                    alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                    if (scriptActionBehaviour.hit)
                    {
                        // The state roll for the second enemy, again with spell.StateAcc and no
                        // dodge.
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

                // Wait before closing the spell (for sprite reasons) //
                yield return new WaitForSeconds(1.2f);

                // Cleanup after the wait mirrors spell 155: each position is redirected through
                // its protector again before its animators and text are reset.
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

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

                    // Runs after each enemy's visuals are reset.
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

                // Spell is not active anymore //
                spellActivated = false;

                cancelSpells[0].SetActive(false);
                cancelSpells[1].SetActive(false);
                cancelSpells[2].SetActive(false);

                spellBlock.SetActive(false);

                // Passes the turn only after both positions are cleaned up.
                scriptTurnBehaviour.ChangeTurn();
            }
    }

    /// <summary>
    /// Damages one chosen enemy from slot 4 or 5, with no state effect.
    /// </summary>
    IEnumerator DisparoAzotador() // --> Spell ID 157 
    {
        if (!spellActivated) // In case the spell is not activated --> Selection state
            {
                // Marks live enemies among slots 4 and 5; a -1 result leaves that button without a
                // listener.
                SelectAlive(4, 5, -1, -1);
                RstAtkIndicators();

                if (enemyObj1 != -1)
                {
                    atkIndicators[enemyObj1].SetActive(true);
                    // Either button fires Spell1. Unlike the multi-target spells, only the enemy
                    // held in target is struck.
                    charBtns[enemyObj1].onClick.AddListener(Spell1);
                }
                if (enemyObj2 != -1)
                {
                    atkIndicators[enemyObj2].SetActive(true);
                    charBtns[enemyObj2].onClick.AddListener(Spell1);
                }

                scriptGuiBehaviour.UpdateSpellInfo(157);

                spellActivated = true;
            }
            else // In case the spell is activated --> Attack state
            {
                spellBlock.SetActive(true);                
                // target already holds the chosen enemy index. A protected slot redirects it to
                // the protector before EnemyManager.enemies is read, and the redirected value
                // stays in the field for cleanup.
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                RstAtkIndicators();
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 157).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

                // The hit roll subtracts nothing here itself; the enemy's Dodge is passed in
                // beside the combined accuracy of caster and spell.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                // Damage bounds use the same percentage buff and debuff scaling as the other
                // spells in this file.
                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg) / 100 - (ally.MinDamage * ally.DebuffDmg) / 100, ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg) / 100 - (ally.MaxDamage * ally.DebuffDmg) / 100);

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                // Sound, impact effect and hurt pose play only on a hit.
                if (scriptActionBehaviour.hit)
                {
                    ControlSpellSfx(TurnBehaviour.activeTurn, 157, false);
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[10];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                // HP is reduced after the hit check whether or not it hit, using the
                // armor-adjusted dmg.
                enemy.Hp -= (dmg + (dmg * enemy.DebuffArmor) / 100) - ((dmg * enemy.BuffArmor) / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);

                // Wait before closing the spell (for sprite reasons) //
                yield return new WaitForSeconds(1.2f);

                // Cleanup uses the redirected target, so it resets the enemy that actually took
                // the hit.
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);

                // Runs only after the wait and the visual reset.
                EnemyDead(target);

                // Spell is not active anymore //
                spellActivated = false;

                cancelSpells[0].SetActive(false);
                cancelSpells[1].SetActive(false);
                cancelSpells[2].SetActive(false);

                spellBlock.SetActive(false);

                scriptTurnBehaviour.ChangeTurn();
            }
    }

    /// <summary>
    /// Damages one chosen enemy from slots 4, 5 or 6, with no state effect.
    /// </summary>
    IEnumerator GolpeSagrado() // --> Spell ID: 158
    {
        if (!spellActivated) // In case the spell is not activated --> Selection state
        {
            // Three candidate slots, so a third indicator and button pair is handled through
            // enemyObj3.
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
                // All three buttons fire Spell1; the struck enemy is the one held in target.
                charBtns[enemyObj3].onClick.AddListener(Spell1);
            }

            scriptGuiBehaviour.UpdateSpellInfo(158);

            spellActivated = true;
        }
        else // In case the spell is activated --> Attack state
        {
            spellBlock.SetActive(true);
            // Redirects to the protector before the enemy is read, as in spell 157.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 158).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

            // Rolls the hit against the enemy's Dodge using the caster's and the spell's combined
            // accuracy.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg) / 100 - (ally.MinDamage * ally.DebuffDmg) / 100, ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg) / 100 - (ally.MaxDamage * ally.DebuffDmg) / 100);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            if (scriptActionBehaviour.hit)
            {
                // Sound, the impact effect and the hurt pose play only on a hit.
                ControlSpellSfx(TurnBehaviour.activeTurn, 158, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[55];
                enemiesAnimators[target].SetBool("hurt", true);
            }
            // HP is reduced after the hit check, whatever its result, by the armor-adjusted dmg.
            enemy.Hp -= (dmg + (dmg * enemy.DebuffArmor) / 100) - ((dmg * enemy.BuffArmor) / 100);
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);

            // Wait before closing the spell (for sprite reasons) //
            yield return new WaitForSeconds(1.2f);

            // Resets the animators and text set before the wait, on the same redirected target.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);

            // Runs after the visuals are reset.
            EnemyDead(target);

            // Spell is not active anymore //
            spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            spellBlock.SetActive(false);

            // The turn passes only after cleanup is complete.
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Damages one chosen enemy from slot 4 or 5 and, on a hit, applies spell.State to it.
    /// </summary>
    IEnumerator AlientoDeFuego() // --> Spell ID 159
    {
        if (!spellActivated) // In case the spell is not activated --> Selection state
            {
                // Marks live enemies among slots 4 and 5 as selectable.
                SelectAlive(4, 5, -1, -1);
                RstAtkIndicators();

                if (enemyObj1 != -1)
                {
                    atkIndicators[enemyObj1].SetActive(true);
                    // Either button fires Spell1, and the attack branch acts on target.
                    charBtns[enemyObj1].onClick.AddListener(Spell1);
                }
                if (enemyObj2 != -1)
                {
                    atkIndicators[enemyObj2].SetActive(true);
                    charBtns[enemyObj2].onClick.AddListener(Spell1);
                }

                scriptGuiBehaviour.UpdateSpellInfo(159);

                spellActivated = true;
            }
            else // In case the spell is activated --> Attack state
            {
                spellBlock.SetActive(true);
                // Protector redirect, applied before the enemy is read and kept in target for
                // cleanup.
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                RstAtkIndicators();
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 159).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg) / 100 - (ally.MinDamage * ally.DebuffDmg) / 100, ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg) / 100 - (ally.MaxDamage * ally.DebuffDmg) / 100);
                // HP is reduced right after the damage roll, before the hit check and the
                // animations.
                enemy.Hp -= (dmg + (dmg * enemy.DebuffArmor) / 100) - ((dmg * enemy.BuffArmor) / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                // The sound, state roll, state and effect all depend on this first hit.
                if (scriptActionBehaviour.hit)
                {
                    ControlSpellSfx(TurnBehaviour.activeTurn, 159, false);
                    // The state roll here adds the caster's Accuracy to spell.StateAcc. The other
                    // spells in this file pass StateAcc alone.
                    scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.StateAcc, 0);
                    if (scriptActionBehaviour.hit)
                    {
                        // Quest progress advances only when the state roll hits and either of the
                        // two quest flags is set.
                        if (DataBase.questCompleted[70] == 1 || DataBase.questCompleted[110] == 1)
                        {
                            scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                        }

                        if (DataBase.dqc == 1 && DataBase.dqid == 13)
                        {
                            scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                        }
                    }
                    // States and the state icon run after any first hit, whatever the state roll
                    // gave. The returned dmg is not applied to HP in this method.
                    dmg = scriptActionBehaviour.States(target + 4, spell.StateDmg, spell.State, spell.turnsState);
                    scriptActionBehaviour.ActiveStatesImage(target + 4, spell.State);

                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[30];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                // Wait before closing the spell (for sprite reasons) //
                yield return new WaitForSeconds(1.2f);

                // Resets the visuals on the same redirected target that was used during the hit.
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);

                // Runs after the visuals are reset.
                EnemyDead(target);

                // Spell is not active anymore //
                spellActivated = false;

                cancelSpells[0].SetActive(false);
                cancelSpells[1].SetActive(false);
                cancelSpells[2].SetActive(false);

                spellBlock.SetActive(false);

                // Passes the turn once the spell has been fully cleared.
                scriptTurnBehaviour.ChangeTurn();
            }
    }
}
