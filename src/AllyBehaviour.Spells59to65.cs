/*
 * Implements ally spells 59 to 65 as coroutines that each run in two phases, switched by the
 * shared spellActivated flag. The first call lights attack indicators on the eligible slots, wires
 * their buttons to Spell1, Spell2 or Spell3, shows the spell info and sets the flag. The second
 * call resolves the spell against the shared target field: it rolls accuracy through
 * scriptActionBehaviour, changes HP, plays animations and texts, and waits 1.2 seconds. It then
 * cleans up, clears the flag and ends the turn. Slots 0 to 3 are allies and slots from 4 up are
 * enemies, so an enemy index is always offset by 4 in slot-indexed arrays.
 */
using System.Linq;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    // 59 Runa ofensiva

    private IEnumerator RunaOfensiva()
    {
        // The first call only prepares target selection; the second, with spellActivated already
        // true, resolves the spell on the chosen target.
        if (!spellActivated)
        {
            // Limits the choice to enemy slots 4 and 5; enemyObj1 and enemyObj2 come back as slot
            // numbers, or -1 when unavailable, which is what the checks below test.
            SelectAlive(4, 5, -1, -1);
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // Spell1 is this spell's click handler, and the resolve branch relies on target
                // having been set before it runs.
                charBtns[enemyObj1].onClick.AddListener(Spell1);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell1);
            }
            scriptGuiBehaviour.UpdateSpellInfo(59);
            // Setting the flag here is what makes the next call take the resolve branch.
            spellActivated = true;
        }
        else
        {
            // spellBlock stays up for the whole resolution, including the 1.2-second wait, and
            // comes down only just before the turn changes.
            spellBlock.SetActive(true);
            // A protected enemy passes the hit to its protector. targetProtector holds a slot
            // number, so 4 is subtracted to get an enemy index. For example, enemy 1 (slot 5)
            // guarded by slot 4 becomes target 0.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();
            // Expects the roster to contain id 59, because spell is used without a null check.
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 59).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            // Sets scriptActionBehaviour.hit, which the visuals below read. The ally's accuracy
            // plus the spell's is weighed against the enemy's dodge.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            // Both damage bounds are scaled by percent buffs and debuffs. With MinDamage 20,
            // BuffDmg 25 and DebuffDmg 0, the minimum becomes 20 + 500/100 - 0 = 25, and MaxDamage
            // is treated the same way.
            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg) / 100 - (ally.MinDamage * ally.DebuffDmg) / 100, ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg) / 100 - (ally.MaxDamage * ally.DebuffDmg) / 100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            // Only the sound, effect and hurt animation depend on the roll; the HP subtraction
            // below runs in both cases.
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 59, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[13];
                enemiesAnimators[target].SetBool("hurt", true);
            }
            // Armor debuffs raise the damage and armor buffs lower it, each as a percent of dmg.
            // For example, dmg 40, DebuffArmor 10 and BuffArmor 25 give 40 + 4 - 10 = 34.
            enemy.Hp -= dmg + (dmg * enemy.DebuffArmor) / 100 - (dmg * enemy.BuffArmor) / 100;
            scriptGuiBehaviour.UpdateEnemyHP(target);
            // Damage texts use code 0, heal texts use 1 and clearing uses -1; enemies are
            // addressed by slot, hence target + 4.
            ManageTexts(0, target + 4);

            // Holds the attack and hurt animations visible before they are switched off below.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            // The death check runs only after the animations and texts are cleared, so a killed
            // enemy still shows its hurt frame first.
            EnemyDead(target);
            // Clearing the flag lets the next spell cast start at the selection phase.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // Changing the turn comes last, after every visual is reset and input is unblocked.
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    // 60 Brebaje

    private IEnumerator Brebaje()
    {
        if (!spellActivated)
        {
            // Indicators are reset before any are enabled, so none from an earlier selection stay
            // lit.
            RstAtkIndicators();

            // Only ally slots that exist and are below their maximum HP become selectable, so a
            // fully healed ally cannot be picked.
            if((InitManager.allies[0] != null) && (InitManager.allies[0].Hp < DataBase.maxHP[0]))
            {
                atkIndicators[0].SetActive(true);
                charBtns[0].onClick.AddListener(Spell2);
            }
            if((InitManager.allies[1] != null) && (InitManager.allies[1].Hp < DataBase.maxHP[1]))
            {
                atkIndicators[1].SetActive(true);
                charBtns[1].onClick.AddListener(Spell2);
            }
            if((InitManager.allies[2] != null) && (InitManager.allies[2].Hp < DataBase.maxHP[2]))
            {
                atkIndicators[2].SetActive(true);
                charBtns[2].onClick.AddListener(Spell2);
            }
            if((InitManager.allies[3] != null) && (InitManager.allies[3].Hp < DataBase.maxHP[3]))
            {
                atkIndicators[3].SetActive(true);
                charBtns[3].onClick.AddListener(Spell2);
            }  
            scriptGuiBehaviour.UpdateSpellInfo(60);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            bool sfxDone = false;
            RstAtkIndicators();
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 60).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            // The dodge argument is 0, so the roll depends only on the caster's accuracy for a
            // friendly target.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
            heal = scriptActionBehaviour.Healing(spell.Healing);
            // Here target is an ally index, 0 to 3, used without the +4 offset.
            InitManager.allies[target].Hp += heal;
            // Caps overhealing. With Hp 90, heal 25 and max 100, the sum of 115 is cut back to
            // 100.
            if (InitManager.allies[target].Hp >= DataBase.maxHP[target])
            {
                InitManager.allies[target].Hp = DataBase.maxHP[target];
            }
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            // The sound and the effect on the target play only for a non-zero heal; sfxDone
            // records that the sound already played.
            if (heal != 0)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 60, false);
                sfxDone = true;
                effectAnimators[target].gameObject.SetActive(true);
                effectAnimators[target].runtimeAnimatorController = effectAnimations[2];
            }
            ManageTexts(1, target);

            // The state roll uses the spell's StateAcc alone, without the ally's accuracy added.
            scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);
            // Applies the spell's state to the ally slot; the returned value overwrites dmg.
            dmg = scriptActionBehaviour.States(target, spell.StateDmg, spell.State, spell.turnsState);
            scriptActionBehaviour.ActiveStatesImage(target, spell.State);
            // The HP bar is refreshed after both the heal and the state are applied.
            scriptGuiBehaviour.UpdateAllyHP(target, false);
            // sfxDone stops the sound from playing twice. The quest progress in this block runs
            // whenever the state roll hits.
            if(scriptActionBehaviour.hit)
            {
                if (DataBase.questCompleted[10] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                if (DataBase.dqc == 1 && DataBase.dqid == 12)
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }
                if (!sfxDone)
                {
                    ControlSpellSfx(TurnBehaviour.activeTurn, 60, false);
                    sfxDone = true;
                }
            }
            // Clears the heal text, the caster's spell animation and the target's effect after the
            // wait.
            yield return new WaitForSeconds(1.2f);
            ManageTexts(-1, target);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[target].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[target].runtimeAnimatorController = null;
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    // 61 Drenaje

    private IEnumerator Drenaje()
    {
        if (!spellActivated)
        {
            // This spell can only reach enemy slots 6 and 7.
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
            scriptGuiBehaviour.UpdateSpellInfo(61);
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
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 61).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg) / 100 - (ally.MinDamage * ally.DebuffDmg) / 100, ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg) / 100 - (ally.MaxDamage * ally.DebuffDmg) / 100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 61, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[23];
                // On a hit, a second effect plays on the caster to show the drained life,
                // alongside the one on the enemy.
                effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[24];
                enemiesAnimators[target].SetBool("hurt", true);
            }
            enemy.Hp -= dmg + (dmg * enemy.DebuffArmor) / 100 - (dmg * enemy.BuffArmor) / 100;
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);
            // A separate roll decides the heal, with the dodge set to 0; it overwrites hit, but
            // the visuals above have already read it.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
            heal = scriptActionBehaviour.Healing(spell.Healing);
            // The caster, not the target, receives the heal, and it is capped at the caster's own
            // maximum HP.
            ally.Hp += heal;
            if(ally.Hp >= DataBase.maxHP[TurnBehaviour.activeTurn])
            {
                ally.Hp = DataBase.maxHP[TurnBehaviour.activeTurn];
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
            // Both texts are cleared: the damage text on the enemy slot and the heal text on the
            // caster.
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

    // 62 Puñalada

    private IEnumerator Punalada()
    {
        if (!spellActivated)
        {
            // Unlike the two-slot spells, enemy slots 4, 5 and 6 can all be chosen.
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
            scriptGuiBehaviour.UpdateSpellInfo(62);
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
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 62).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg) / 100 - (ally.MinDamage * ally.DebuffDmg) / 100, ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg) / 100 - (ally.MaxDamage * ally.DebuffDmg) / 100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 62, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                // Apart from the selectable slots and this effect clip, the resolution matches
                // spell 59.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[29];
                enemiesAnimators[target].SetBool("hurt", true);
            }
            enemy.Hp -= dmg + (dmg * enemy.DebuffArmor) / 100 - (dmg * enemy.BuffArmor) / 100;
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

    // 63 Regicida

    private IEnumerator Regicida()
    {
        if (!spellActivated)
        {
            // Slots 4 and 5 are selectable, and the click handler is Spell2.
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
            scriptGuiBehaviour.UpdateSpellInfo(63);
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
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 63).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg) / 100 - (ally.MinDamage * ally.DebuffDmg) / 100, ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg) / 100 - (ally.MaxDamage * ally.DebuffDmg) / 100);
            // HP is reduced and the text shown before the attack animation starts; it all happens
            // in the same frame, so the order is not visible.
            enemy.Hp -= dmg + (dmg * enemy.DebuffArmor) / 100 - (dmg * enemy.BuffArmor) / 100;
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 63, false);
                // A second roll, using the ally's accuracy plus StateAcc against no dodge, gates
                // the quest progress; it runs only after the first roll hit.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.StateAcc, 0);
                if (scriptActionBehaviour.hit)
                {
                    if (DataBase.questCompleted[9] == 1)
                    {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }
                    if (DataBase.dqc == 1 && DataBase.dqid == 11)
                    {
                        scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                    }
                }
                // The state is applied whenever the first roll hit, using the enemy's slot number
                // (target + 4); the result replaces dmg after the HP has already been reduced.
                dmg = scriptActionBehaviour.States(target + 4, spell.StateDmg, spell.State, spell.turnsState);
                scriptActionBehaviour.ActiveStatesImage(target + 4, spell.State);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[38];
                enemiesAnimators[target].SetBool("hurt", true);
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

    // 64 Golpe Cruzado

    private IEnumerator GolpeCruzado()
    {
        if (!spellActivated)
        {
            // Slots 5 and 6 are offered. Whichever one is clicked, the resolve branch strikes
            // every slot that SelectAlive returned, not only the chosen one.
            SelectAlive(5, 6, -1, -1);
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
            scriptGuiBehaviour.UpdateSpellInfo(64);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // sfxDone makes the sound play at most once, even when both strikes hit.
            bool sfxDone = false;
            RstAtkIndicators();
            // target is rebuilt from each slot number and then redirected through the protector,
            // so two protected enemies can send both strikes to the same protector.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell spell1 = InitManager.spellRoster.Where(p => p.Id == 64).FirstOrDefault();
                Ally ally1 = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy1 = EnemyManager.enemies[target];
                scriptGuiBehaviour.UpdateSpellInfo(spell1.Id);
                scriptActionBehaviour.AccuracyController(ally1.Critical, ally1.Accuracy + spell1.Accuracy, enemy1.Dodge);
                dmg = scriptActionBehaviour.Damage(spell1.Damage, ally1.MinDamage + (ally1.MinDamage * ally1.BuffDmg) / 100 - (ally1.MinDamage * ally1.DebuffDmg) / 100, ally1.MaxDamage + (ally1.MaxDamage * ally1.BuffDmg) / 100 - (ally1.MaxDamage * ally1.DebuffDmg) / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[27];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                enemy1.Hp -= dmg + (dmg * enemy1.DebuffArmor) / 100 - (dmg * enemy1.BuffArmor) / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            // This reads the result of the most recent roll, so the sound plays if the first
            // strike hit.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 64, false);
                sfxDone = true;
            }
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell spell2 = InitManager.spellRoster.Where(p => p.Id == 64).FirstOrDefault();
                Ally ally2 = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy2 = EnemyManager.enemies[target];
                scriptActionBehaviour.AccuracyController(ally2.Critical, ally2.Accuracy + spell2.Accuracy, enemy2.Dodge);
                dmg = scriptActionBehaviour.Damage(spell2.Damage, ally2.MinDamage + (ally2.MinDamage * ally2.BuffDmg) / 100 - (ally2.MinDamage * ally2.DebuffDmg) / 100, ally2.MaxDamage + (ally2.MaxDamage * ally2.BuffDmg) / 100 - (ally2.MaxDamage * ally2.DebuffDmg) / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[27];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                enemy2.Hp -= dmg + (dmg * enemy2.DebuffArmor) / 100 - (dmg * enemy2.BuffArmor) / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            // This plays the sound only if the first strike did not already play it and the second
            // strike hit.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 64, false);
                sfxDone = true;
            }
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // target has been overwritten by the second strike, so each slot's index and redirect
            // are worked out again to clear the right animator and text.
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
                // Each struck enemy is checked for death separately, in slot order.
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

    // 65 Espada justiciera

    private IEnumerator EspadaJusticiera()
    {
        if (!spellActivated)
        {
            // Enemy slots 4, 5 and 6 can be chosen; as with spell 62, the buttons call Spell1.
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
            scriptGuiBehaviour.UpdateSpellInfo(65);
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
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 65).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg) / 100 - (ally.MinDamage * ally.DebuffDmg) / 100, ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg) / 100 - (ally.MaxDamage * ally.DebuffDmg) / 100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 65, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[33];
                enemiesAnimators[target].SetBool("hurt", true);
            }
            // This is the same armor-adjusted subtraction as in the other single-target spells.
            enemy.Hp -= dmg + (dmg * enemy.DebuffArmor) / 100 - (dmg * enemy.BuffArmor) / 100;
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            // The death check follows the cleanup; then the flag, the cancel buttons and the block
            // are reset before the turn passes.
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
