/*
 * Resolves five ally spells (ids 25 to 29) as coroutines that each run in two calls and share the
 * spellActivated flag. While the flag is false, a call only highlights the legal targets, hooks
 * their buttons to Spell1, Spell2 or Spell3, shows the spell info and sets the flag. The next
 * call, with the flag true, resolves the cast: it looks the spell up in InitManager.spellRoster by
 * id, rolls accuracy through scriptActionBehaviour, applies a buff, debuff, stun or damage, drives
 * the animators, waits 1.2 seconds, resets everything and calls ChangeTurn. The shared slot arrays
 * (atkIndicators, charBtns, spellsAnimators, effectAnimators) number enemy slots from 4, so enemy
 * index target is slot target + 4, while enemiesAnimators and EnemyManager.enemies take target
 * directly. spellBlock is raised when resolution starts and lowered only just before the turn
 * changes.
 */
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{

    //Hechizos de Apoyo
    IEnumerator Meditacion()
    {
        // Meditacion is self-cast, so the first call enables only the active ally's own indicator
        // and button rather than calling SelectAlive.
        if (!spellActivated)
        {
            RstAtkIndicators();
            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);
            // The caster's button is wired to Spell1, the same handler Anulacion wires for
            // enemies; the spellActivated flag is what sends the next call into the resolving
            // branch.
            charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Spell1);
            scriptGuiBehaviour.UpdateSpellInfo(25);
            spellActivated = true;
        }
        else
        {
            // spellBlock stays active for the whole resolution, including the 1.2 second wait, and
            // is lowered only just before ChangeTurn.
            spellBlock.SetActive(true);
            RstAtkIndicators();
            // The spell is looked up by its fixed id; if the roster has no entry 25,
            // FirstOrDefault yields null and the spell.Id access on the next lines throws.
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 25).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            //Calcular ataque
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
            // Buff runs whether or not the accuracy roll hit, and its return value is held in the
            // shared boost field until it is stored on the ally below.
            boost = scriptActionBehaviour.Buff(TurnBehaviour.activeTurn, spell.Boosting, "armor");
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            // Only a hit advances quests, plays the spell sound and shows the effect animation;
            // the armor buff below is applied either way.
            if (scriptActionBehaviour.hit)
            {
                // Advances the active quest only while questCompleted[72] equals 1.
                if (DataBase.questCompleted[72] == 1) { scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum); }
                // Daily quest progress happens only when dqc is 1 and the current daily id is 15.
                if (DataBase.dqc == 1 && DataBase.dqid == 15) { scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid); }
                ControlSpellSfx(TurnBehaviour.activeTurn, 25, false);
                effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[9];
            }
            // Stored after the hit check, so the ally keeps whatever Buff returned even when the
            // roll missed.
            ally.BuffArmor = boost;
            scriptActionBehaviour.ActiveStatesImage(target, "DefUp");
            ManageTexts(14, TurnBehaviour.activeTurn);
            // The pause lets the spell and effect animations play before their controllers are
            // cleared; every spell in this file uses the same 1.2 second delay.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            // Each spell here passes -1 after the wait for the slot it earlier passed a text index
            // for.
            ManageTexts(-1, TurnBehaviour.activeTurn);
            // Clearing the flag before ChangeTurn means the next spell call for the new turn
            // starts in the target-selection branch.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // ChangeTurn is the last step so that animators, texts, cancel buttons and spellBlock
            // are all reset before the next actor starts.
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    IEnumerator Anulacion()
    {
        if (!spellActivated)
        {
            // Anulacion may target only enemy slots 4 and 5; each enemyObj value left at -1 is
            // skipped, and any other value is used as a slot index.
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
            scriptGuiBehaviour.UpdateSpellInfo(26);
            spellActivated = true;
        }
        else
        {
            // In the resolving branch target already holds the chosen enemy index (slot minus 4).
            spellBlock.SetActive(true);
            //Asignar protección
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                // A protected target is redirected to its protector; targetProtector holds a slot
                // number, hence the -4. This must happen before the enemy lookup so damage,
                // animation and death checks all land on the protector.
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 26).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            // The damage roll uses the enemy's Dodge, while the debuff roll below passes 0.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            // Both damage bounds are scaled by the ally's damage percentages, for example
            // MinDamage 20 with BuffDmg 50 and DebuffDmg 10 gives 20 + 10 - 2 = 28, and MaxDamage
            // 30 gives 30 + 15 - 3 = 42.
            dmg = scriptActionBehaviour.Damage(spell.Damage,
                ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            // Sound, spell and effect animations, the hurt pose and the debuff all depend on the
            // hit result of the damage roll.
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 26, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                effectAnimators[target + 4].gameObject.SetActive(true);
                effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[4];
                enemiesAnimators[target].SetBool("hurt", true);
                //Debufo
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
                // The new DebuffDmg lowers the enemy's own damage stat; it does not change this
                // hit, whose Hp loss reads only the armor percentages.
                debuff = scriptActionBehaviour.Debuff(target + 4, spell.Debuff, "dmg");
                enemy.DebuffDmg = debuff;
                scriptActionBehaviour.ActiveStatesImage(target + 4, "AtkDown");
            }
            //Asignar daño
            enemy.Hp -= dmg + (dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100);
            // Hp has just dropped by dmg scaled by the enemy's armor percentages, for example dmg
            // 40 with DebuffArmor 25 and BuffArmor 0 removes 40 + 10 - 0 = 50; the HP display is
            // refreshed only after that.
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            effectAnimators[target + 4].gameObject.SetActive(false);
            effectAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            // EnemyDead runs after the animators are reset, using the possibly redirected target.
            EnemyDead(target);
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    IEnumerator Sentencia()
    {
        if (!spellActivated)
        {
            // Sentencia may target only enemy slots 6 and 7, and wires their buttons to Spell3.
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
            scriptGuiBehaviour.UpdateSpellInfo(27);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            //Asignar protección
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 27).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            dmg = scriptActionBehaviour.Damage(spell.Damage,
                ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            // The damage text is shown before the hit check, so it appears whether or not the roll
            // hit, unlike Anulacion, which shows it after applying damage.
            ManageTexts(0, target + 4);
            if (scriptActionBehaviour.hit)
            {
                //Aturdir
                scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);
                // The stun roll uses only spell.StateAcc with zero dodge, not ally.Accuracy or the
                // enemy's Dodge as the damage roll does.
                scriptActionBehaviour.Stun(target + 4);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                enemiesAnimators[target].SetBool("hurt", true);
                scriptActionBehaviour.ActiveStatesImage(target + 4, "Stun");
            }
            //Asignar daño
            enemy.Hp -= dmg + (dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100);
            scriptGuiBehaviour.UpdateEnemyHP(target);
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

    //Hechizos de Asalto
    IEnumerator TripleDisparo()
    {
        if (!spellActivated)
        {
            // Triple shot offers enemy slots 4, 5 and 6 and wires every offered button to Spell2.
            SelectAlive(4, 5, 6, -1);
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
            scriptGuiBehaviour.UpdateSpellInfo(28);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // sfxDone lets the spell sound play at most once even though up to three separate hits
            // are rolled.
            bool sfxDone = false;
            RstAtkIndicators();

            //Ataque al primer enemigo seleccionado
            if (enemyObj1 != -1)
            {
                // Each selected slot is turned back into an enemy index and then redirected to a
                // protector if needed, exactly as the single-target spells do.
                target = enemyObj1 - 4;
                //Asignar protección
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 28).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];
                // The spell info panel is updated only in the first block; the second and third
                // blocks repeat the lookup and roll without touching the GUI.
                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage,
                    ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                    ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                //Asignar daño
                enemy.Hp -= dmg + (dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            // This checks the hit result of the most recent roll, so the sound comes from the
            // first shot that hits, or never if all miss.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 28, false);
                sfxDone = true;
            }

            //Ataque al segundo enemigo seleccionado
            if (enemyObj2 != -1)
            {
                // Shares the same dmg, target and hit fields as the first shot, so each block
                // overwrites them before use.
                target = enemyObj2 - 4;
                //Asignar protección
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 28).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage,
                    ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                    ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                //Asignar daño
                enemy.Hp -= dmg + (dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            // If the first shot missed but this one hit, the sound plays here instead.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 28, false);
                sfxDone = true;
            }

            //Ataque al tercer enemigo seleccionado
            if (enemyObj3 != -1)
            {
                // If two selected slots redirect to the same protector, that protector is damaged
                // once per slot.
                target = enemyObj3 - 4;
                //Asignar protección
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 28).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage,
                    ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                    ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                //Asignar daño
                enemy.Hp -= dmg + (dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            // Last chance for the sound; sfxDone prevents a second play.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 28, false);
                sfxDone = true;
            }

            // One wait covers all three shots, so their hurt and spell animations overlap.
            yield return new WaitForSeconds(1.2f);
            // The attack pose was set up to three times but is cleared once here.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            //Revert primer enemigo seleccionado
            if (enemyObj1 != -1)
            {
                // The redirect is recomputed so cleanup and EnemyDead address the same enemy the
                // first shot actually hit.
                target = enemyObj1 - 4;
                //Asignar protección
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                // EnemyDead is called per slot after that slot's cleanup, so a protector reached
                // through two slots is checked twice.
                EnemyDead(target);
            }

            //Revert segundo enemigo seleccionado
            if (enemyObj2 != -1)
            {
                // Recomputed redirect for the second slot, matching the attack phase.
                target = enemyObj2 - 4;
                //Asignar protección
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

            //Revert tercer enemigo seleccionado
            if (enemyObj3 != -1)
            {
                // Recomputed redirect for the third slot, matching the attack phase.
                target = enemyObj3 - 4;
                //Asignar protección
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

            // Shared reset happens only after all three slots are cleaned up.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    IEnumerator Senalar()
    {
        if (!spellActivated)
        {
            // Senalar offers the same slots 6 and 7 and the same Spell3 handler as Sentencia.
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
            scriptGuiBehaviour.UpdateSpellInfo(29);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            //Asignar protección
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 29).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            // The damage roll includes the enemy's Dodge; the debuff roll inside the hit branch
            // passes 0.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            dmg = scriptActionBehaviour.Damage(spell.Damage,
                ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 29, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                effectAnimators[target + 4].gameObject.SetActive(true);
                effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[8];
                enemiesAnimators[target].SetBool("hurt", true);
                //Debufo
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
                // Debuff runs with armor as its stat, and its value is stored on the enemy before
                // the Hp line below.
                debuff = scriptActionBehaviour.Debuff(target + 4, spell.Debuff, "armor");
                enemy.DebuffArmor = debuff;
                scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");
            }
            //Asignar daño
            enemy.Hp -= dmg + (dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100);
            // Because DebuffArmor was set before the Hp loss, a hit is amplified by its own
            // debuff, for example dmg 40 with a new DebuffArmor of 20 removes 40 + 8 = 48.
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            effectAnimators[target + 4].gameObject.SetActive(false);
            effectAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            // Death is checked after cleanup, on the possibly redirected target.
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
