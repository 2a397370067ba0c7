/*
 * Four ally battle skills, each a two-phase coroutine on the shared AllyBehaviour partial class:
 * spell 146 hits one enemy and applies a status state, 147 hits one enemy and buffs the caster's
 * damage, 148 hits every selectable enemy and lowers their damage and armor, and 149 deals plain
 * damage. On a call with spellActivated false, a skill marks the enemy slots it can reach and
 * wires their buttons to a Spell handler. On the next call it resolves against target: it rolls
 * accuracy, rolls damage from the caster's buffed range, applies the enemy's armor modifiers, and
 * plays animations for 1.2 seconds. It then clears the visuals, checks for death, resets the
 * selection state and passes the turn. Enemy arrays are indexed 0-3 while the shared slot arrays
 * use 4-7, hence the recurring target + 4.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Linq;

public partial class AllyBehaviour : MonoBehaviour {

    //~TORBELLINO CORTANTE~[146]

    IEnumerator TorbellinoCortante(){
        // Selection phase: it only arms the UI and returns without waiting, so the effect is
        // applied on a later call once spellActivated has been set true below.
        if (!spellActivated){
            // Offers enemy slots 4, 5 and 6 (-1 fills an unused position); the checks below treat
            // an enemyObj value of -1 as a slot not offered.
            SelectAlive(4,5,6,-1);

            // Clears indicators left by any earlier selection before lighting the new ones.
            RstAtkIndicators();

            // enemyObj values are slot indices 4-7, so they index atkIndicators and charBtns
            // directly with no offset.
            if (enemyObj1 != -1){
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell1);
            }
            if (enemyObj2 != -1){
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell1);
            }
            if (enemyObj3 != -1){
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell1);
            }

            // Shows the description of spell 146 while the player is still choosing a target.
            scriptGuiBehaviour.UpdateSpellInfo(146);

            // Flipping this flag makes the next call take the resolution branch; it is cleared
            // again only at the end of that branch.
            spellActivated = true;
        }

        else if(spellActivated){

            // spellBlock stays active for the whole resolution and is hidden just before the turn
            // changes.
            spellBlock.SetActive(true);

            // A protected enemy redirects the hit to its protector: targetProtector holds a slot
            // index (4-7), so subtracting 4 turns it back into an enemy index (0-3). Example: a
            // target of 1 (slot 5) protected by slot 6 becomes target 2.
            if (ActionBehaviour.targetToProtect[target + 4]){
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();

            // Looks the spell up by id, so the roster must contain an entry with id 146 for the
            // reads of spell below.
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 146).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

            // Sets scriptActionBehaviour.hit for this cast; every later branch here reads that
            // flag instead of a return value.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

            // The min and max damage are each scaled by the caster's percentage buff and debuff
            // before the roll. Example: MinDamage 20, BuffDmg 50, DebuffDmg 10 gives 20 + 10 - 2 =
            // 28 as the low bound.
            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

            // Armor percentages are applied to the rolled damage. Example: dmg 40, DebuffArmor 25,
            // BuffArmor 10 gives 40 + 10 - 4 = 46 subtracted from Hp. This line runs whatever the
            // hit flag says.
            enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;

            // The HP bar is refreshed before the 1.2 second wait, so the new value is visible
            // during the animation.
            scriptGuiBehaviour.UpdateEnemyHP(target);

            // Paired with ManageTexts(-1, target + 4) after the wait for the same slot.
            ManageTexts(0, target + 4);

            // The attack pose is set before the hit check, so it plays on a miss as well and is
            // cleared after the wait in both cases.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            if (scriptActionBehaviour.hit){

                ControlSpellSfx(TurnBehaviour.activeTurn, 146, false);

                // Second roll with StateAcc against zero dodge; it overwrites hit, and from here
                // the flag gates only the quest progress below.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.StateAcc, 0);

                if (scriptActionBehaviour.hit){
                    // Quest and daily-quest progress depends on this second roll succeeding, not
                    // just on the first hit.
                    if (DataBase.questCompleted[10] == 1){
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }
                    if (DataBase.dqc == 1 && DataBase.dqid == 12){
                        scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                    }
                }

                // The status state is applied to slot target + 4 whenever the first roll hit,
                // whatever the second roll gave.
                dmg = scriptActionBehaviour.States(target + 4, spell.StateDmg, spell.State, spell.turnsState);
                scriptActionBehaviour.ActiveStatesImage(target + 4, spell.State);

                // The effect for this spell plays on the target's spellsAnimators slot; the same
                // slot is deactivated and its controller nulled after the wait.
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[6];
                
                enemiesAnimators[target].SetBool("hurt", true);

            }

            // The 1.2 second wait is the whole animation window; everything after it undoes the
            // visuals set above.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            enemiesAnimators[target].SetBool("hurt", false);

            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;

            ManageTexts(-1, target + 4);
            
            // Death is checked only after the target's visuals are cleared, and uses the possibly
            // redirected target.
            EnemyDead(target);

            // Resetting the flag returns the next call of this skill to the selection phase.
            spellActivated = false;
            // All three cancel buttons are hidden, matching the three fixed entries in
            // cancelSpells.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            spellBlock.SetActive(false);

            // Turn change comes last so the next actor starts with the UI and flags already reset.
            scriptTurnBehaviour.ChangeTurn();

        }
        
    }

    //~CORTE AGRESIVO~[147]

    IEnumerator CorteAgresivo(){
        // Same two-phase flow as spell 146, offering only enemy slots 4 and 5 and wiring the
        // buttons to Spell2.
        if (!spellActivated){
            SelectAlive(4,5,-1,-1);

            RstAtkIndicators();

            if (enemyObj1 != -1){
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }
            if (enemyObj2 != -1){
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }

            scriptGuiBehaviour.UpdateSpellInfo(147);

            spellActivated = true;
        }

        else if(spellActivated){

            spellBlock.SetActive(true);

            if (ActionBehaviour.targetToProtect[target + 4]){
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();

            Spell spell = InitManager.spellRoster.Where(p => p.Id == 147).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

            // Only one accuracy roll here; its hit flag gates the quest progress, effect and
            // caster buff alike.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            if (scriptActionBehaviour.hit){
                // Progress is credited only when the strike lands.
                if (DataBase.questCompleted[71] == 1){
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                if (DataBase.dqc == 1 && DataBase.dqid == 14){
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }

                ControlSpellSfx(TurnBehaviour.activeTurn, 147, false);

                effectAnimators[target + 4].gameObject.SetActive(true);
                // Unlike 146 and 149, the effect plays on effectAnimators, and the cleanup after
                // the wait targets that array to match.
                effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[77];

                enemiesAnimators[target].SetBool("hurt", true);
            }

            // Damage is subtracted outside the hit block, using the same armor formula as the
            // other spells.
            enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;

            scriptGuiBehaviour.UpdateEnemyHP(target);

            ManageTexts(0, target + 4);

            if (scriptActionBehaviour.hit){
                // The Buff result replaces ally.BuffDmg rather than adding to it. Damage for this
                // cast was already rolled above, so the boost only affects later attacks.
                boost = scriptActionBehaviour.Buff(TurnBehaviour.activeTurn, spell.Boosting, "dmg");
                ally.BuffDmg = boost;
                // Buff icons are keyed by the caster's ally index (activeTurn), not by an enemy
                // slot.
                scriptActionBehaviour.ActiveStatesImage(TurnBehaviour.activeTurn, "AtkUp");
            }

            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            enemiesAnimators[target].SetBool("hurt", false);

            effectAnimators[target + 4].gameObject.SetActive(false);
            effectAnimators[target + 4].runtimeAnimatorController = null;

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

    //~DESMEMBRAMIENTO~[148]

    IEnumerator Desmembramiento(){
        // Area version of the two-phase flow: all four enemy slots are offered and wired to
        // Spell3, and resolution then processes every offered slot, not just the clicked one.
        if (!spellActivated){
            SelectAlive(4,5,6,7);

            RstAtkIndicators();

            if (enemyObj1 != -1){
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell3);
            }
            if (enemyObj2 != -1){
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell3);
            }
            if (enemyObj3 != -1){
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell3);
            }
            if (enemyObj4 != -1){
                atkIndicators[enemyObj4].SetActive(true);
                charBtns[enemyObj4].onClick.AddListener(Spell3);
            }

            scriptGuiBehaviour.UpdateSpellInfo(148);
            
            spellActivated = true;
        }

        else if(spellActivated){

            spellBlock.SetActive(true);

            // sfxDone tracks whether the follow-up sound check after each target block has fired;
            // once set, the remaining checks skip.
            bool sfxDone = false;

            RstAtkIndicators();

            // Each enemy block rebuilds target from its own enemyObj value, so the target field
            // ends up holding the last processed enemy.
            if (enemyObj1 != -1){
                
                target = enemyObj1 - 4;

                if (ActionBehaviour.targetToProtect[target + 4]){
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 148).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

                // The caster's spell pose and the caster-side animation on
                // spellsAnimators[activeTurn] are started only in this enemyObj1 block and are
                // cleared only in the matching cleanup block after the wait.
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
                spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

                if (scriptActionBehaviour.hit){

                    ControlSpellSfx(TurnBehaviour.activeTurn, 148, false);

                    effectAnimators[target + 4].gameObject.SetActive(true);
                    effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[78];

                    // Each debuff call runs twice, once for damage and once for armor, and
                    // replaces the enemy's current DebuffDmg and DebuffArmor values.
                    if (enemy != null){
                        debuff = scriptActionBehaviour.Debuff(target + 4, spell.Debuff, "dmg");
                        debuff2 = scriptActionBehaviour.Debuff(target + 4, spell.Debuff, "armor");
                        enemy.DebuffDmg = debuff;
                        enemy.DebuffArmor = debuff2;
                    }

                    scriptActionBehaviour.ActiveStatesImage(target + 4, "AtkDown");
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");

                    enemiesAnimators[target].SetBool("hurt", true);
                    
                }

                // The armor debuff was just written, so it already raises this hit's damage.
                // Example: dmg 40 with a fresh DebuffArmor of 20 and no BuffArmor gives 40 + 8 =
                // 48.
                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;

                scriptGuiBehaviour.UpdateEnemyHP(target);

                ManageTexts(0, target + 4);

            }

            // Reads the hit flag left by the most recent accuracy roll, which is the one for this
            // enemy's block.
            if (scriptActionBehaviour.hit && sfxDone == false){
                ControlSpellSfx(TurnBehaviour.activeTurn, 148, false);
                sfxDone = true;
            }

            if (enemyObj2 != -1){

                // Enemies are processed in slot order 4, 5, 6, 7, each with its own accuracy and
                // damage roll.
                target = enemyObj2 - 4;

                if (ActionBehaviour.targetToProtect[target + 4]){
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 148).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

                // A fresh roll per enemy, so some enemies can be hit while others are missed in
                // the same cast.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

                if (scriptActionBehaviour.hit){

                    ControlSpellSfx(TurnBehaviour.activeTurn, 148, false);

                    effectAnimators[target + 4].gameObject.SetActive(true);
                    effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[78];

                    if (enemy != null){
                        debuff = scriptActionBehaviour.Debuff(target + 4, spell.Debuff, "dmg");
                        debuff2 = scriptActionBehaviour.Debuff(target + 4, spell.Debuff, "armor");
                        enemy.DebuffDmg = debuff;
                        enemy.DebuffArmor = debuff2;
                    }

                    scriptActionBehaviour.ActiveStatesImage(target + 4, "AtkDown");
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");

                    enemiesAnimators[target].SetBool("hurt", true);
                    
                }

                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;

                scriptGuiBehaviour.UpdateEnemyHP(target);

                ManageTexts(0, target + 4);

            }

            if (scriptActionBehaviour.hit && sfxDone == false){
                ControlSpellSfx(TurnBehaviour.activeTurn, 148, false);
                sfxDone = true;
            }

            if (enemyObj3 != -1){

                target = enemyObj3 - 4;

                if (ActionBehaviour.targetToProtect[target + 4]){
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 148).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

                if (scriptActionBehaviour.hit){

                    ControlSpellSfx(TurnBehaviour.activeTurn, 148, false);

                    effectAnimators[target + 4].gameObject.SetActive(true);
                    effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[78];

                    if (enemy != null){
                        debuff = scriptActionBehaviour.Debuff(target + 4, spell.Debuff, "dmg");
                        debuff2 = scriptActionBehaviour.Debuff(target + 4, spell.Debuff, "armor");
                        enemy.DebuffDmg = debuff;
                        enemy.DebuffArmor = debuff2;
                    }

                    scriptActionBehaviour.ActiveStatesImage(target + 4, "AtkDown");
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");

                    enemiesAnimators[target].SetBool("hurt", true);
                    
                }

                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;

                scriptGuiBehaviour.UpdateEnemyHP(target);

                ManageTexts(0, target + 4);

            }

            if (scriptActionBehaviour.hit && sfxDone == false){
                ControlSpellSfx(TurnBehaviour.activeTurn, 148, false);
                sfxDone = true;
            }

            if (enemyObj4 != -1){

                target = enemyObj4 - 4;

                if (ActionBehaviour.targetToProtect[target + 4]){
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 148).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

                if (scriptActionBehaviour.hit){

                    ControlSpellSfx(TurnBehaviour.activeTurn, 148, false);

                    effectAnimators[target + 4].gameObject.SetActive(true);
                    effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[78];

                    if (enemy != null){
                        debuff = scriptActionBehaviour.Debuff(target + 4, spell.Debuff, "dmg");
                        debuff2 = scriptActionBehaviour.Debuff(target + 4, spell.Debuff, "armor");
                        enemy.DebuffDmg = debuff;
                        enemy.DebuffArmor = debuff2;
                    }

                    scriptActionBehaviour.ActiveStatesImage(target + 4, "AtkDown");
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");

                    enemiesAnimators[target].SetBool("hurt", true);
                    
                }

                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;

                scriptGuiBehaviour.UpdateEnemyHP(target);

                ManageTexts(0, target + 4);

            }

            if (scriptActionBehaviour.hit && sfxDone == false){
                ControlSpellSfx(TurnBehaviour.activeTurn, 148, false);
                sfxDone = true;
            }

            // One shared wait covers the animations of all the enemies processed above.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // Cleanup repeats the protector redirect so it reaches the same enemy index that
            // received the effect, assuming targetToProtect is unchanged during the wait.
            if (enemyObj1 != -1){

                target = enemyObj1 - 4;

                if (ActionBehaviour.targetToProtect[target + 4]){
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);

                enemiesAnimators[target].SetBool("hurt", false);

                spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
                spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;

                effectAnimators[target + 4].gameObject.SetActive(false);
                effectAnimators[target + 4].runtimeAnimatorController = null;

                ManageTexts(-1, target + 4);

                // Each processed enemy gets its own death check once its visuals are cleared.
                EnemyDead(target);

            }

            if (enemyObj2 != -1){

                target = enemyObj2 - 4;

                if (ActionBehaviour.targetToProtect[target + 4]){
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                enemiesAnimators[target].SetBool("hurt", false);

                effectAnimators[target + 4].gameObject.SetActive(false);
                effectAnimators[target + 4].runtimeAnimatorController = null;

                ManageTexts(-1, target + 4);

                EnemyDead(target);

            }

            if (enemyObj3 != -1){

                target = enemyObj3 - 4;

                if (ActionBehaviour.targetToProtect[target + 4]){
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                enemiesAnimators[target].SetBool("hurt", false);

                effectAnimators[target + 4].gameObject.SetActive(false);
                effectAnimators[target + 4].runtimeAnimatorController = null;

                ManageTexts(-1, target + 4);

                EnemyDead(target);

            }

            if (enemyObj4 != -1){

                target = enemyObj4 - 4;

                if (ActionBehaviour.targetToProtect[target + 4]){
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                enemiesAnimators[target].SetBool("hurt", false);

                effectAnimators[target + 4].gameObject.SetActive(false);
                effectAnimators[target + 4].runtimeAnimatorController = null;

                ManageTexts(-1, target + 4);

                EnemyDead(target);

            }

            // Selection state is reset only after all four slot blocks are done, right before the
            // turn passes.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            spellBlock.SetActive(false);

            scriptTurnBehaviour.ChangeTurn();

        }

    }

    //~DISPARO POTENTE~[149]

    IEnumerator DisparoPotente(){
        // Single-target two-phase flow for slots 4 and 5, wired to Spell1 like spell 146, so the
        // same handler serves both skills.
        if (!spellActivated){
            SelectAlive(4,5,-1,-1);

            RstAtkIndicators();

            if (enemyObj1 != -1){
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell1);
            }
            if (enemyObj2 != -1){
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell1);
            }

            scriptGuiBehaviour.UpdateSpellInfo(149);

            spellActivated = true;
        }

        else if(spellActivated){

            spellBlock.SetActive(true);

            if (ActionBehaviour.targetToProtect[target + 4]){
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();

            Spell spell = InitManager.spellRoster.Where(p => p.Id == 149).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

            // One roll decides the effect, the sound and the hurt animation; damage is applied
            // after the block whether or not it hit.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            if (scriptActionBehaviour.hit){

                ControlSpellSfx(TurnBehaviour.activeTurn, 149, false);

                spellsAnimators[target + 4].gameObject.SetActive(true);
                // The effect plays on the target's spellsAnimators slot, as in spell 146, and is
                // cleared after the wait.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[82];

                enemiesAnimators[target].SetBool("hurt", true);

            }

            // Same armor formula as the other spells; there is no state, buff or debuff step for
            // this spell.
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

            // As in the other skills, the turn passes only after the flag, cancel buttons and
            // spellBlock are reset.
            scriptTurnBehaviour.ChangeTurn();

        }

    }

}
