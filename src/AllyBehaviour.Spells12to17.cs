/*
 * Implements six ally skills as two-phase coroutines that share the class's selection state. On
 * the first run, while spellActivated is false, a skill marks the live enemies in the slots it can
 * reach, wires their buttons to Spell1, Spell2 or Spell3 and shows the skill's info. On the next
 * run it resolves against target, or against every marked slot, and shows animations and texts. It
 * then waits 1.2 seconds, clears the visuals, checks for deaths and passes the turn on. Slots 4 to
 * 7 index the UI arrays, while target and the enemy lists use the slot minus 4.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    //Methods are executed by pressing the corresponding action button
    //Skills executed: OneTarget separated by rows, All, Double target, OneTarget with dmg and debuff, OneTarget with dmg and state

    //Atacks an individual target of the view range of the selected skill
    IEnumerator CorteVertical()
    {
        // spellActivated is the phase switch shared by every skill here. False means the skill
        // button was just pressed and targets must be offered; true means a choice was made and
        // the skill now resolves.
        if(!spellActivated){
            // Only slots 4 and 5 are offered. SelectAlive fills enemyObj1 to enemyObj4 from the
            // given slots, and the checks below treat -1 as no target, which also covers the -1
            // arguments.
            SelectAlive(4,5,-1,-1);
            // Indicators left from an earlier selection are cleared before the new ones are lit,
            // so only this skill's reachable enemies show as targets.
            RstAtkIndicators();
            if(enemyObj1 != -1){
                atkIndicators[enemyObj1].SetActive(true);
                // The click is routed to Spell3. The resolve branch reads target without setting
                // it, so by then target must already hold the chosen enemy index (0 to 3).
                charBtns[enemyObj1].onClick.AddListener(Spell3);
            }
            if(enemyObj2 != -1){
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell3);
            }
            scriptGuiBehaviour.UpdateSpellInfo(12);
            // Set last so the next run of this coroutine takes the resolve branch instead of
            // offering targets again.
            spellActivated = true;
        }else{
            // spellBlock stays active for the whole resolve phase, including the 1.2 second wait,
            // and is turned off only in the shared tail at the end.
            spellBlock.SetActive(true);
            // Protection redirect: both arrays are indexed by slot, and targetProtector holds the
            // protector's slot, so subtracting 4 gives an enemy index again. Example: target 1
            // (slot 5) guarded by slot 4 becomes target 0.
            if(ActionBehaviour.targetToProtect[target+4]){
                target = ActionBehaviour.targetProtector[target+4] - 4;
            }
            RstAtkIndicators();
            // FirstOrDefault yields null when no spell has Id 12, and spell.Id below would then
            // throw, so the roster must contain this Id.
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 12).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            // AccuracyController takes the ally's critical stat, the summed ally and spell
            // accuracy and the enemy's dodge. It leaves its outcome in scriptActionBehaviour.hit,
            // which the branches below read.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            // Both ends of the damage range are scaled by the ally's buff and debuff percentages
            // before Damage picks the value. Example: MinDamage 10, BuffDmg 20, DebuffDmg 0 gives
            // 10 + 200/100 - 0 = 12.
            dmg = scriptActionBehaviour.Damage(spell.Damage,ally.MinDamage + ally.MinDamage * ally.BuffDmg/100 - ally.MinDamage * ally.DebuffDmg/100,
            ally.MaxDamage + ally.MaxDamage * ally.BuffDmg/100 - ally.MaxDamage * ally.DebuffDmg/100);
            // The attack animation starts whether or not the roll hit. Only the sound, the effect
            // on the enemy and its hurt animation depend on hit.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if(scriptActionBehaviour.hit){
                ControlSpellSfx(TurnBehaviour.activeTurn, 12, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                // The effect plays on the spell animator at the enemy's slot, which is why the
                // index is target + 4 while enemiesAnimators uses target.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[14];
                enemiesAnimators[target].SetBool("hurt", true);
            }
            // Armor percentages scale the damage taken: DebuffArmor adds and BuffArmor subtracts.
            // Example: dmg 20, DebuffArmor 25, BuffArmor 0 removes 20 + 500/100 = 25 HP. The line
            // sits outside the hit check, so it runs with whatever Damage returned.
            enemy.Hp = enemy.Hp - (dmg + dmg*enemy.DebuffArmor/100 - dmg*enemy.BuffArmor/100);
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0,target + 4);
            // The pause keeps the attack, the effect and the floating text on screen before they
            // are reset.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            // Clearing the controller leaves this slot's spell animator empty for the next skill
            // that reuses it.
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1,target + 4);
            // EnemyDead runs after the hurt animation and effect are cleared, and after the HP
            // change above, so it sees the final HP of this cast.
            EnemyDead(target);
            
            // Shared tail of every skill here: reset the phase, hide the three cancel buttons and
            // spellBlock, then let ChangeTurn move on. Leaving any of these out would keep the
            // next skill in the resolve phase or leave the block up.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    //Atacks an individual target of the view range of the selected skill
    IEnumerator FlechaCertera()
    {
        if(!spellActivated){
            // All four enemy slots are reachable, so up to four indicators can be lit, each wired
            // to Spell1.
            SelectAlive(4,5,6,7);
            RstAtkIndicators();
            if(enemyObj1 != -1){
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell1);
            }
            if(enemyObj2 != -1){
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell1);
            }
            if(enemyObj3 != -1){
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell1);
            }
            if(enemyObj4 != -1){
                atkIndicators[enemyObj4].SetActive(true);
                charBtns[enemyObj4].onClick.AddListener(Spell1);
            }
            scriptGuiBehaviour.UpdateSpellInfo(13);
            spellActivated = true;
        }else{
            spellBlock.SetActive(true);
            // Same redirect as in CorteVertical; a guarded enemy passes the hit to its protector's
            // index.
            if(ActionBehaviour.targetToProtect[target+4]){
                target = ActionBehaviour.targetProtector[target+4] - 4;
            }
            RstAtkIndicators();
            // The resolve steps match CorteVertical; only spell Id 13 and effect animation 10
            // differ.
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 13).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg/100 - ally.MinDamage * ally.DebuffDmg/100,
            ally.MaxDamage + ally.MaxDamage * ally.BuffDmg/100 - ally.MaxDamage * ally.DebuffDmg/100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if(scriptActionBehaviour.hit){
                ControlSpellSfx(TurnBehaviour.activeTurn, 13, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[10];
                enemiesAnimators[target].SetBool("hurt", true);
            }
            // Same armor scaling as above, for example dmg 10 with BuffArmor 50 removes 10 -
            // 500/100 = 5 HP.
            enemy.Hp = enemy.Hp - (dmg + dmg*enemy.DebuffArmor/100 - dmg*enemy.BuffArmor/100);
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0,target + 4);
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1,target + 4);
            // Death handling follows the cleanup so the dying enemy no longer shows the hurt
            // state.
            EnemyDead(target);
            
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    //Atacks the three enemies in the field
    IEnumerator LluviaDeFlechas()
    {
        if(!spellActivated){
            // Slots 5, 6 and 7 are offered; slot 4 is never part of this skill.
            SelectAlive(5,6,7,-1);
            RstAtkIndicators();
            if(enemyObj1 != -1){
                atkIndicators[enemyObj1].SetActive(true);
                // Clicking any marked enemy triggers the skill through Spell2. The resolve branch
                // ignores which one was clicked and strikes every slot in enemyObj1 to enemyObj3.
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }
            if(enemyObj2 != -1){
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }
            if(enemyObj3 != -1){
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell2);
            }
            scriptGuiBehaviour.UpdateSpellInfo(14);
            spellActivated = true;
        }else{
            spellBlock.SetActive(true);
            // sfxDone lets the spell sound play at most once per cast, at the first check that
            // finds a hit.
            bool sfxDone = false;
            RstAtkIndicators();
            if(enemyObj1 != -1){
                // enemyObj values are slots, so subtracting 4 gives the enemy index that target,
                // the enemy list and enemiesAnimators use. Example: slot 6 becomes target 2.
                target = enemyObj1 - 4;
                if(ActionBehaviour.targetToProtect[target+4]){
                    target = ActionBehaviour.targetProtector[target+4] - 4;
                }
                // Each block looks the spell and ally up again and rolls its own hit and damage,
                // so each enemy can be hit or missed independently.
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 14).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];
                // Spell info is refreshed only in this first block; the later blocks describe the
                // same spell.
                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage,ally.MinDamage + ally.MinDamage * ally.BuffDmg/100 - ally.MinDamage * ally.DebuffDmg/100,
                ally.MaxDamage + ally.MaxDamage * ally.BuffDmg/100 - ally.MaxDamage * ally.DebuffDmg/100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if(scriptActionBehaviour.hit){
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[11];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                enemy.Hp = enemy.Hp - (dmg + dmg*enemy.DebuffArmor/100 - dmg*enemy.BuffArmor/100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0,target + 4);
            }
            // hit holds the most recent roll. If enemyObj1 was -1, this is a value left from
            // before the block. Once the sound has played, the later checks skip it.
            if(scriptActionBehaviour.hit && !sfxDone){
                ControlSpellSfx(TurnBehaviour.activeTurn, 14, false);
                sfxDone = true;
            }
            if(enemyObj2 != -1){
                target = enemyObj2 - 4;
                if(ActionBehaviour.targetToProtect[target+4]){
                    target = ActionBehaviour.targetProtector[target+4] - 4;
                }
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 14).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];
                // Same per-enemy roll and damage as the first block, against this enemy's own
                // dodge.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg/100 - ally.MinDamage * ally.DebuffDmg/100,
                ally.MaxDamage + ally.MaxDamage * ally.BuffDmg/100 - ally.MaxDamage * ally.DebuffDmg/100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if(scriptActionBehaviour.hit){
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[11];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                enemy.Hp = enemy.Hp - (dmg + dmg*enemy.DebuffArmor/100 - dmg*enemy.BuffArmor/100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0,target + 4);
            }
            if(scriptActionBehaviour.hit && !sfxDone){
                ControlSpellSfx(TurnBehaviour.activeTurn, 14, false);
                sfxDone = true;
            }
            // Third and last reachable slot, resolved the same way as the two before it.
            if(enemyObj3 != -1){
                target = enemyObj3 - 4;
                if(ActionBehaviour.targetToProtect[target+4]){
                    target = ActionBehaviour.targetProtector[target+4] - 4;
                }
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 14).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg/100 - ally.MinDamage * ally.DebuffDmg/100,
                ally.MaxDamage + ally.MaxDamage * ally.BuffDmg/100 - ally.MaxDamage * ally.DebuffDmg/100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if(scriptActionBehaviour.hit){
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[11];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                enemy.Hp = enemy.Hp - (dmg + dmg*enemy.DebuffArmor/100 - dmg*enemy.BuffArmor/100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0,target + 4);
            }
            if(scriptActionBehaviour.hit && !sfxDone){
                ControlSpellSfx(TurnBehaviour.activeTurn, 14, false);
                sfxDone = true;
            }
            // A single wait covers all targets, so their effects, hurt animations and texts play
            // at the same time.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // Cleanup works out target from each slot again, with the same protector redirect, so
            // it resets exactly the animators and texts used above and runs EnemyDead for each.
            if(enemyObj1 != -1){
                target = enemyObj1 - 4;
                if(ActionBehaviour.targetToProtect[target+4]){
                    target = ActionBehaviour.targetProtector[target+4] - 4;
                }
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1,target + 4);
                EnemyDead(target);
            }
            if(enemyObj2 != -1){
                target = enemyObj2 - 4;
                if(ActionBehaviour.targetToProtect[target+4]){
                    target = ActionBehaviour.targetProtector[target+4] - 4;
                }
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1,target + 4);
                EnemyDead(target);
            }
            if(enemyObj3 != -1){
                target = enemyObj3 - 4;
                if(ActionBehaviour.targetToProtect[target+4]){
                    target = ActionBehaviour.targetProtector[target+4] - 4;
                }
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1,target + 4);
                EnemyDead(target);
            }
            
            // Same shared tail as the single-target skills; target is left at the last enemy
            // processed.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    //Reduces the armor stat of an individual target
    IEnumerator Diana()
    {
        if(!spellActivated){
            // Only slots 6 and 7 can be targeted by this skill.
            SelectAlive(6,7,-1,-1);
            RstAtkIndicators();
            if(enemyObj1 != -1){
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell3);
            }
            if(enemyObj2 != -1){
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell3);
            }
            scriptGuiBehaviour.UpdateSpellInfo(15);
            spellActivated = true;
        }else{
            spellBlock.SetActive(true);
            // Redirect to the protector, as in the damage skills; the protector receives the armor
            // debuff.
            if(ActionBehaviour.targetToProtect[target+4]){
                target = ActionBehaviour.targetProtector[target+4] - 4;
            }
            RstAtkIndicators();
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 15).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            // Dodge is passed as 0, so the target's evasion plays no part in this roll.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
            // The debuff value is worked out before the roll, but it is stored on the enemy only
            // when hit is true.
            debuff = scriptActionBehaviour.Debuff(target + 4,spell.Debuff,"armor");
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            // Here spellsAnimators is indexed by the caster's turn index, so the cast shows on the
            // ally. The target's effect uses effectAnimators at slot target + 4.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            if(scriptActionBehaviour.hit){
                ControlSpellSfx(TurnBehaviour.activeTurn, 15, false);
                effectAnimators[target + 4].gameObject.SetActive(true);
                effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[8];
                enemy.DebuffArmor = debuff;
                // Marks the enemy's slot with the DefDown icon alongside the stored armor debuff.
                scriptActionBehaviour.ActiveStatesImage(target+4, "DefDown");
            }
            // The text is shown even on a miss, and the -1 call after the wait is its paired
            // cleanup.
            ManageTexts(12,target + 4);
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[target + 4].gameObject.SetActive(false);
            effectAnimators[target + 4].runtimeAnimatorController = null;
            // No EnemyDead call follows, since this skill changes no HP.
            ManageTexts(-1, target + 4);
            
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    //Attacks an individual target of the view range of the selected skill
    IEnumerator Corte()
    {
        if(!spellActivated){
            // Slots 4 to 6 are reachable, each wired to Spell1.
            SelectAlive(4,5,6,-1);
            RstAtkIndicators();
            if(enemyObj1 != -1){
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell1);
            }
            if(enemyObj2 != -1){
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell1);
            }
            if(enemyObj3 != -1){
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell1);
            }
            scriptGuiBehaviour.UpdateSpellInfo(16);
            spellActivated = true;
        }else{
            spellBlock.SetActive(true);
            if(ActionBehaviour.targetToProtect[target+4]){
                target = ActionBehaviour.targetProtector[target+4] - 4;
            }
            RstAtkIndicators();
            // The resolve steps match CorteVertical, with spell Id 16 and effect animation 17.
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 16).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg/100 - ally.MinDamage * ally.DebuffDmg/100,
            ally.MaxDamage + ally.MaxDamage * ally.BuffDmg/100 - ally.MaxDamage * ally.DebuffDmg/100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if(scriptActionBehaviour.hit){
                ControlSpellSfx(TurnBehaviour.activeTurn, 10, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[17];
                enemiesAnimators[target].SetBool("hurt", true);
            }
            // Same armor scaling and unconditional HP update as the other single-target attacks.
            enemy.Hp = enemy.Hp - (dmg + dmg*enemy.DebuffArmor/100 - dmg*enemy.BuffArmor/100);
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0,target + 4);
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1,target + 4);
            EnemyDead(target);
            
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    //Attacks the targets of the first view range of the selected skill and applies a specific state
    IEnumerator CorteSuperficial()
    {
        if(!spellActivated){
            // Slots 4 and 5 are offered. As in LluviaDeFlechas, the resolve branch strikes every
            // marked slot, whichever button was clicked.
            SelectAlive(4,5,-1,-1);
            RstAtkIndicators();
            if(enemyObj1 != -1){
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }
            if(enemyObj2 != -1){
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }
            scriptGuiBehaviour.UpdateSpellInfo(17);
            spellActivated = true;
        }else{
            spellBlock.SetActive(true);
            bool sfxDone = false;
            RstAtkIndicators();
            if(enemyObj1 != -1){
                target = enemyObj1 - 4;
                if(ActionBehaviour.targetToProtect[target+4]){
                    target = ActionBehaviour.targetProtector[target+4] - 4;
                }
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 17).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];
                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage,ally.MinDamage + ally.MinDamage * ally.BuffDmg/100 - ally.MinDamage * ally.DebuffDmg/100,
                ally.MaxDamage + ally.MaxDamage * ally.BuffDmg/100 - ally.MaxDamage * ally.DebuffDmg/100);
                // In this skill the HP change and damage text come before the attack animation
                // flag is set, within the same frame.
                enemy.Hp = enemy.Hp - (dmg + dmg*enemy.DebuffArmor/100 - dmg*enemy.BuffArmor/100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0,target + 4);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                
                if(scriptActionBehaviour.hit){
                    // A second roll, with the spell's StateAcc and zero dodge, overwrites hit. It
                    // gates the quest hooks just below.
                    scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);
                    if(scriptActionBehaviour.hit){
                        // The quest hooks sit inside the state roll's hit check and run once per
                        // enemy, so a cast on two enemies can call them twice.
                        if(DataBase.questCompleted[10] == 1){
                            scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                        }
                        if(DataBase.dqc == 1 && DataBase.dqid == 12){
                            scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                        }
                    }
                    // States receives the slot, StateDmg, State and turnsState, and its return
                    // value replaces dmg. The call is outside the inner hit check, so it runs
                    // whenever the damage roll hit.
                    dmg = scriptActionBehaviour.States(target+4, spell.StateDmg, spell.State, spell.turnsState);
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[6];
                    enemiesAnimators[target].SetBool("hurt", true);
                    // The state icon is set on the same condition as States, keeping the display
                    // in step with what States received.
                    scriptActionBehaviour.ActiveStatesImage(target+4,spell.State);
                }
            }
            // When the first enemy was hit, hit now holds the state roll. So in that case the
            // sound plays here only if both rolls hit.
            if(scriptActionBehaviour.hit && !sfxDone){
                ControlSpellSfx(TurnBehaviour.activeTurn, 17, false);
                sfxDone = true;
            }
            // Second enemy, resolved with fresh damage and state rolls; its own checks decide its
            // state and quest hooks.
            if(enemyObj2 != -1){
                target = enemyObj2 - 4;
                if(ActionBehaviour.targetToProtect[target+4]){
                    target = ActionBehaviour.targetProtector[target+4] - 4;
                }
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 17).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg/100 - ally.MinDamage * ally.DebuffDmg/100,
                ally.MaxDamage + ally.MaxDamage * ally.BuffDmg/100 - ally.MaxDamage * ally.DebuffDmg/100);
                enemy.Hp = enemy.Hp - (dmg + dmg*enemy.DebuffArmor/100 - dmg*enemy.BuffArmor/100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0,target + 4);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                
                if(scriptActionBehaviour.hit){
                    scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);
                    if(scriptActionBehaviour.hit){
                        if(DataBase.questCompleted[10] == 1){
                            scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                        }
                        if(DataBase.dqc == 1 && DataBase.dqid == 12){
                            scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                        }
                    }
                    dmg = scriptActionBehaviour.States(target+4, spell.StateDmg, spell.State, spell.turnsState);
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[6];
                    enemiesAnimators[target].SetBool("hurt", true);
                    scriptActionBehaviour.ActiveStatesImage(target+4,spell.State);
                }
            }
            if(scriptActionBehaviour.hit && !sfxDone){
                ControlSpellSfx(TurnBehaviour.activeTurn, 17, false);
                sfxDone = true;
            }
            // One wait covers both targets, so their effects and texts play together.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // Cleanup repeats the slot-to-index step and the redirect so it resets the same
            // animators, then runs EnemyDead for each target.
            if(enemyObj1 != -1){
                target = enemyObj1 - 4;
                if(ActionBehaviour.targetToProtect[target+4]){
                    target = ActionBehaviour.targetProtector[target+4] - 4;
                }
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1,target + 4);
                EnemyDead(target);
            }
            if(enemyObj2 != -1){
                target = enemyObj2 - 4;
                if(ActionBehaviour.targetToProtect[target+4]){
                    target = ActionBehaviour.targetProtector[target+4] - 4;
                }
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1,target + 4);
                EnemyDead(target);
            }
            
            // Same shared tail as the other skills: reset the phase, hide the cancel buttons and
            // spellBlock, and pass the turn.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
}
