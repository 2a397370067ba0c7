/*
 * Four spell coroutines for an allied character, each run in two passes gated by the shared
 * spellActivated flag. The first pass only arms the spell: it lights attack indicators on the
 * allowed slots, hooks their buttons to Spell1, Spell2 or Spell3, and shows the spell's info. The
 * second pass resolves it. Resolving locks input with spellBlock, rolls accuracy and damage
 * through scriptActionBehaviour, plays animations, waits 1.2 seconds, clears the visuals, checks
 * for deaths and calls ChangeTurn. Slots 4 to 7 are enemies, so enemy arrays are indexed by slot
 * minus 4 throughout.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Linq;
using Random = UnityEngine.Random;

public partial class AllyBehaviour : MonoBehaviour
{
    /// <summary>
    /// Single-target attack limited to enemy slots 4 and 5. The second pass expects target to
    /// already hold the chosen enemy index (slot minus 4).
    /// </summary>
    private IEnumerator EspadazoLlameante()
    {
        if (!spellActivated)
        {
            // The slots read back from enemyObj1 and enemyObj2 come from this call. A value of -1
            // marks an empty choice, which is why each one is checked before it is used as an
            // index.
            SelectAlive(4,5,-1,-1);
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
            
            // 50 is the same Id looked up in the roster during resolution, so both passes show the
            // same spell info.
            scriptGuiBehaviour.UpdateSpellInfo(50);    
            // Setting the flag last means the next call of this coroutine takes the resolve
            // branch.
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // A protected enemy hands the hit to its protector. targetProtector holds a slot, so
            // subtracting 4 turns it back into an enemy index: a protector in slot 6 gives target
            // 2. Every later step, including cleanup and EnemyDead, uses this redirected index.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();
            var spell = InitManager.spellRoster.Where(p => p.Id == 50).FirstOrDefault();
            var ally = InitManager.allies[TurnBehaviour.activeTurn];
            var enemy = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            // The spell's accuracy is added to the ally's own accuracy. The call sets
            // scriptActionBehaviour.hit, which the branches below read.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            // Both ends of the damage range are scaled by the ally's buff and debuff percentages
            // before Damage rolls. For example, MinDamage 50 with BuffDmg 20 and DebuffDmg 10
            // gives 50 + 10 - 5 = 55, and MaxDamage is adjusted the same way.
            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg) / 100,
                ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg) / 100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            // Only the sound, the sword effect and the hurt animation depend on the hit. The HP
            // change below runs either way, using whatever Damage returned.
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn,50,false);
                //--Efecto de espada--//
                if (ally.Id == 13)
                {
                    // The effect clip depends on the caster: Id 13 uses effect 30 and Id 54 uses
                    // effect 59. Any other caster gets no effect, though the cleanup still
                    // disables this animator.
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target+4].runtimeAnimatorController = effectAnimations[30];
                }
                
                else if (ally.Id == 54)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target+4].runtimeAnimatorController = effectAnimations[59];
                }
                enemiesAnimators[target].SetBool("hurt", true);
            }

            // Enemy armor modifiers shift the damage by percentage. For example, dmg 40 with
            // DebuffArmor 25 and BuffArmor 50 removes 40 + (10 - 20) = 30 HP.
            enemy.Hp -= dmg +
                             ((dmg * enemy.DebuffArmor) / 100 -
                              (dmg * enemy.BuffArmor) / 100);

            scriptGuiBehaviour.UpdateEnemyHP(target);
            
            // The text opened here with code 0 on the target's slot is closed by the
            // ManageTexts(-1) call on the same slot after the wait.
            ManageTexts(0, target + 4);
            // The 1.2 second wait lets the attack, hurt and effect animations play before their
            // flags and controllers are reset.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target+4].gameObject.SetActive(false);
            spellsAnimators[target+4].runtimeAnimatorController = null;

            ManageTexts(-1, target + 4);
            // Death is checked only after the hurt flag and effect are cleared, so a killed
            // enemy's visuals are already reset.
            EnemyDead(target);

            // Resetting the flag before ChangeTurn makes the next spell start in its arming pass.
            // The three cancelSpells objects are hidden along with it.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            spellBlock.SetActive(false);
            // ChangeTurn comes last, after the input block is lifted, because every step above
            // still reads TurnBehaviour.activeTurn as the caster.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    
    
    /// <summary>
    /// Area attack on enemy slots 5, 6 and 7. The slot that was clicked is not read: each slot left
    /// in enemyObj1 to enemyObj3 is rolled and damaged on its own.
    /// </summary>
    private IEnumerator TorbellinoDeFuego()
    {
        if (!spellActivated)
        {
            SelectAlive(5,6,7,-1);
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
            
            scriptGuiBehaviour.UpdateSpellInfo(51);    
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // sfxDone limits the spell sound to one play even when several targets are hit.
            var sfxDone = false;
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                // target is a shared field, and each block overwrites it with its own enemy index.
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                var spell = InitManager.spellRoster.FirstOrDefault(p => p.Id == 51);
                var ally = InitManager.allies[TurnBehaviour.activeTurn];
                var enemy = EnemyManager.enemies[target];
                // Spell info is refreshed only in the first block; the later blocks skip it.
                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg) / 100,
                    ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg) / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target+4].runtimeAnimatorController = effectAnimations[31];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                // dmg is reassigned in each block, so each target takes its own roll and its own
                // armor modifiers.
                enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor) / 100 - (dmg * enemy.BuffArmor) / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            // hit still holds the outcome of the most recent AccuracyController call. The sound
            // therefore plays after the first block that hit, and a skipped block leaves the
            // previous result in place.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn,51,false);
                sfxDone = true;
            }
            

            // Two chosen slots guarded by the same protector both resolve to that protector, which
            // then takes two separate rolls.
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                var spell = InitManager.spellRoster.FirstOrDefault(p => p.Id == 51);
                var ally = InitManager.allies[TurnBehaviour.activeTurn];
                var enemy = EnemyManager.enemies[target];
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg) / 100,
                    ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg) / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target+4].runtimeAnimatorController = effectAnimations[31];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor) / 100 - (dmg * enemy.BuffArmor) / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn,51,false);
                sfxDone = true;
            }
            
            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                var spell = InitManager.spellRoster.FirstOrDefault(p => p.Id == 51);
                var ally = InitManager.allies[TurnBehaviour.activeTurn];
                var enemy = EnemyManager.enemies[target];
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg) / 100,
                    ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg) / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target+4].runtimeAnimatorController = effectAnimations[31];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor) / 100 - (dmg * enemy.BuffArmor) / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn,51,false);
                sfxDone = true;
            }
            

            // One shared wait covers all targets, so their animations play together.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // The redirect is computed again with the same rule, so the cleanup reaches the same
            // enemy indexes that were animated and damaged above.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target+4].gameObject.SetActive(false);
                spellsAnimators[target+4].runtimeAnimatorController = null;

                ManageTexts(-1, target + 4);
                // Each target is checked for death in slot order, after its own visuals are reset.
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
                spellsAnimators[target+4].gameObject.SetActive(false);
                spellsAnimators[target+4].runtimeAnimatorController = null;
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
                spellsAnimators[target+4].gameObject.SetActive(false);
                spellsAnimators[target+4].runtimeAnimatorController = null;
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
    /// Self-buff whose only selectable slot is the caster's own. Resolving it sets the ally's
    /// BuffDmg, the percentage that the attack spells apply to MinDamage and MaxDamage.
    /// </summary>
    private IEnumerator LlamaInterna()
    {
        if (!spellActivated)
        {
            RstAtkIndicators();
            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);
            // Only the caster's own button leads to the resolve pass, through Spell3.
            charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Spell3);
            scriptGuiBehaviour.UpdateSpellInfo(52);    
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            RstAtkIndicators();
            var spell = InitManager.spellRoster.FirstOrDefault(p => p.Id == 52);
            var ally = InitManager.allies[TurnBehaviour.activeTurn];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            // Dodge is passed as 0 because no enemy is involved. The call still sets hit, which
            // gates the quest progress, sound and effect below.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
            // Buff is asked for a "dmg" boost. Its return value is written to ally.BuffDmg further
            // down.
            boost = scriptActionBehaviour.Buff(TurnBehaviour.activeTurn,spell.Boosting,"dmg");
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            // spellAnimation plays on the caster whether or not the roll hit. The
            // character-specific effect uses the separate effectAnimators array.
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            if (scriptActionBehaviour.hit)
            {
                //Sistema de misiones//
                if (DataBase.questCompleted[71] == 1)
                {
                    // Progress is sent only while entry 71 of questCompleted equals 1, and it goes
                    // to whichever quest number is active.
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                
                // The daily quest advances only when dqc is 1 and the daily Id is 14.
                if (DataBase.dqc == 1 && DataBase.dqid == 14)
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }
                
                ControlSpellSfx(TurnBehaviour.activeTurn,52,false);
                // Caster Id 13 gets effect 32 and Id 54 gets effect 60. Other casters show no
                // extra effect.
                if (ally.Id == 13)
                {
                    effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                    effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[32];
                }
                
                else if (ally.Id == 54)
                {
                    effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                    effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[60];
                }
            }

            // The buff is written even when hit is false; in that case the value is whatever Buff
            // returned for that roll.
            ally.BuffDmg = boost;
            // The attack-up icon goes on the caster's own slot.
            scriptActionBehaviour.ActiveStatesImage(TurnBehaviour.activeTurn, "AtkUp");
            
            ManageTexts(11, TurnBehaviour.activeTurn);
            // After the wait, both the spell and effect animators are shut off, including an
            // effect animator that was never turned on.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            ManageTexts(-1,TurnBehaviour.activeTurn);

            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Single-target attack that can pick any of the four enemy slots. It shares the Spell1
    /// listener and the resolve steps of the sword spell, with its own Id and effect clips.
    /// </summary>
    private IEnumerator DisparoEnLaCabeza()
    {
        if (!spellActivated)
        {
            // All four enemy slots are passed in, so all four enemyObj fields are checked below.
            SelectAlive(4,5,6,7);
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
            
            if (enemyObj4 != -1)
            {
                atkIndicators[enemyObj4].SetActive(true);
                charBtns[enemyObj4].onClick.AddListener(Spell1);
            }
            
            scriptGuiBehaviour.UpdateSpellInfo(53);    
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // As in the sword spell, target must hold the picked enemy index before this pass
            // runs, and a protected enemy hands the hit to its protector.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();
            var spell = InitManager.spellRoster.Where(p => p.Id == 53).FirstOrDefault();
            var ally = InitManager.allies[TurnBehaviour.activeTurn];
            var enemy = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg) / 100,
                ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg) / 100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn,53,false);
                // Caster Id 14 uses effect 10 and Id 56 uses effect 51. Other casters get only the
                // hurt animation.
                if (ally.Id == 14)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[10];
                }
                else if (ally.Id == 56)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[51];
                }
                enemiesAnimators[target].SetBool("hurt", true);
            }
            
            

            // Same armor shift as the sword spell. For example, dmg 60 with DebuffArmor 0 and
            // BuffArmor 10 removes 60 + (0 - 6) = 54 HP.
            enemy.Hp -= dmg +
                             ((dmg * enemy.DebuffArmor) / 100 -
                              (dmg * enemy.BuffArmor) / 100);

            scriptGuiBehaviour.UpdateEnemyHP(target);
            
            ManageTexts(0, target + 4);
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target+4].runtimeAnimatorController = null;

            ManageTexts(-1, target + 4);
            // Death is handled after the visuals are reset, so a killed target's hurt flag and
            // effect are already cleared.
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
