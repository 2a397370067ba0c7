/*
 * Resolves six ally spells in a turn-based battle, each as a coroutine run twice and steered by
 * the shared spellActivated flag. The first run marks valid targets, wires their buttons to a
 * Spell1, Spell2 or Spell3 handler and sets the flag. The next run rolls accuracy through
 * scriptActionBehaviour, changes the records in InitManager.allies or EnemyManager.enemies and
 * drives the animators. Shared slot arrays hold allies at 0 to 3 and enemies from 4, while
 * enemiesAnimators and EnemyManager.enemies use the plain enemy index. Each resolve run waits 1.2
 * seconds, resets animators, clears the flag and ends with ChangeTurn.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    /// <summary>
    /// Single-target attack that can pick any of enemy slots 4 to 7 and, on a hit, also lowers the
    /// struck enemy's damage. The first run only prepares targeting; the second run expects the
    /// shared target field to hold the chosen 0-based enemy index and resolves against it.
    /// </summary>
    IEnumerator Condena()
    {
        // The flag turns one coroutine into two steps: false means show and wire the targets, true
        // means resolve the spell on the chosen target.
        if (!spellActivated)
        {
            // SelectAlive receives shared slot numbers and fills enemyObj1 to enemyObj4; the
            // checks below treat -1 as no selectable enemy in that position, which is also what
            // the -1 arguments in the other spells ask for.
            SelectAlive(4, 5, 6, 7);
            // Indicators are cleared before any are switched on, so only the slots enabled below
            // stay visible.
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

            if (enemyObj3 != -1)
            {
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell3);
            }

            if (enemyObj4 != -1)
            {
                atkIndicators[enemyObj4].SetActive(true);
                charBtns[enemyObj4].onClick.AddListener(Spell3);
            }

            // 114 is the same Id looked up in spellRoster during the resolve run, so the info
            // panel and the stats used for the attack come from one spell entry.
            scriptGuiBehaviour.UpdateSpellInfo(114);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true); //Bloqueador
            // Protection redirect: targetToProtect and targetProtector are indexed by shared slot,
            // so a guarded enemy at index 1 is checked at slot 5, and a protector stored as slot 4
            // turns target into enemy 0. From here on every lookup uses the protector.
            if (ActionBehaviour.targetToProtect[target + 4] == true)
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();
            // If spellRoster holds no spell with Id 114, FirstOrDefault returns null and the
            // member access on the following lines throws a NullReferenceException.
            Spell searchSpell = InitManager.spellRoster.Where(p => p.Id == 114).FirstOrDefault();
            // The caster is the ally whose turn it is, using TurnBehaviour.activeTurn directly as
            // an index into InitManager.allies.
            Ally allySpell = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemySpell = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(searchSpell.Id);
            // Rolls hit and critical against the enemy's Dodge; the outcome is read back from
            // scriptActionBehaviour.hit, so this call must come before the Damage call and every
            // hit check below.
            scriptActionBehaviour.AccuracyController(allySpell.Critical, allySpell.Accuracy + searchSpell.Accuracy, enemySpell.Dodge);
            // The damage bounds are scaled by the caster's percentage modifiers: MinDamage 10 with
            // BuffDmg 20 and DebuffDmg 10 gives 10 + 2 - 1 = 11, and MaxDamage 20 gives 20 + 4 - 2
            // = 22. Damage gets the spell's own Damage value together with these bounds.
            dmg = scriptActionBehaviour.Damage(searchSpell.Damage, allySpell.MinDamage + ((allySpell.MinDamage * allySpell.BuffDmg) / 100) - (allySpell.MinDamage * allySpell.DebuffDmg) / 100, allySpell.MaxDamage + ((allySpell.MaxDamage * allySpell.BuffDmg) / 100) - (allySpell.MaxDamage * allySpell.DebuffDmg) / 100);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            // Only a hit plays the sound, the effect layers, the hurt state and the debuff; the Hp
            // change after this block runs on hit and miss alike.
            if (scriptActionBehaviour.hit == true)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 114, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[63];
                effectAnimators[target + 4].gameObject.SetActive(true);
                effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[4];
                enemiesAnimators[target].SetBool("hurt", true);
                // A second roll with dodge 0 comes before the debuff, so the enemy's Dodge plays
                // no part in whether it lands; it also overwrites hit from the first roll.
                scriptActionBehaviour.AccuracyController(allySpell.Critical, allySpell.Accuracy + searchSpell.Accuracy, 0);
                // Debuff gets the shared slot (target + 4) and its result replaces the enemy's
                // DebuffDmg rather than adding to it; the AtkDown icon is then shown on that slot.
                debuff = scriptActionBehaviour.Debuff(target + 4, searchSpell.Debuff, "dmg");
                enemySpell.DebuffDmg = debuff;
                scriptActionBehaviour.ActiveStatesImage(target + 4, "AtkDown");
            }
            // The enemy's armor modifiers scale the rolled damage: dmg 40 with DebuffArmor 25 and
            // BuffArmor 10 removes 40 + 10 - 4 = 46 Hp. The subtraction is not guarded by hit, so
            // whatever Damage returned after the roll is applied.
            enemySpell.Hp -= dmg + ((dmg * enemySpell.DebuffArmor) / 100) - (dmg * enemySpell.BuffArmor) / 100;
            scriptGuiBehaviour.UpdateEnemyHP(target);
            // ManageTexts(0, slot) is paired with the ManageTexts(-1, slot) call on the same slot
            // after the wait.
            ManageTexts(0, target + 4);
            // The animations stay on for 1.2 seconds of scaled game time before the resets below
            // switch them off.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            // Each controller is set back to null after the object is deactivated, so the next
            // spell on this slot has to assign its own controller.
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            effectAnimators[target + 4].gameObject.SetActive(false);
            effectAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            // EnemyDead runs only after that enemy's animators and texts are reset.
            EnemyDead(target);
            // Clearing the flag makes the next run of any spell coroutine start in the targeting
            // step again.
            spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // ChangeTurn comes last, after the flag, the three cancel buttons and spellBlock are
            // all reset.
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Attack on every live enemy in slots 4 and 5: the click only triggers the resolve run, which
    /// then strikes each marked position in turn regardless of which one was clicked.
    /// </summary>
    IEnumerator LlamaPurgadora()
    {
        if (!spellActivated)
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

            scriptGuiBehaviour.UpdateSpellInfo(115);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // Each later sound check is skipped once this is true, so the sound plays for the
            // first position whose roll hits.
            bool sfxDone = false; //Haciendo el sfx una vez
            RstAtkIndicators();

            if (enemyObj1 != -1)
            {
                // target is rebuilt from the shared slot and then redirected to a protector,
                // exactly as the single-target spells do.
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell searchSpell = InitManager.spellRoster.Where(p => p.Id == 115).FirstOrDefault();
                Ally allySpell = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemySpell = EnemyManager.enemies[target];
                scriptGuiBehaviour.UpdateSpellInfo(searchSpell.Id);
                scriptActionBehaviour.AccuracyController(allySpell.Critical, allySpell.Accuracy + searchSpell.Accuracy, enemySpell.Dodge);
                // Each position gets its own accuracy and damage roll, so one enemy can be hit
                // while the other is missed.
                dmg = scriptActionBehaviour.Damage(searchSpell.Damage, allySpell.MinDamage + ((allySpell.MinDamage * allySpell.BuffDmg) / 100) - (allySpell.MinDamage * allySpell.DebuffDmg) / 100, allySpell.MaxDamage + ((allySpell.MaxDamage * allySpell.BuffDmg) / 100) - (allySpell.MaxDamage * allySpell.DebuffDmg) / 100);

                //ANIMACIONES
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[62];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                // If both marked enemies are guarded by the same protector, both blocks land on
                // that enemy and its Hp is reduced twice.
                enemySpell.Hp -= dmg + ((dmg * enemySpell.DebuffArmor) / 100) - (dmg * enemySpell.BuffArmor) / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            // Placed between the blocks so a hit on the first position triggers the sound there
            // and a hit on the second triggers it at the next check.
            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 115, false);
                sfxDone = true;
            }

            // This block repeats the first without refreshing the spell info panel.
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell searchSpell = InitManager.spellRoster.Where(p => p.Id == 115).FirstOrDefault();
                Ally allySpell = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemySpell = EnemyManager.enemies[target];
                scriptActionBehaviour.AccuracyController(allySpell.Critical, allySpell.Accuracy + searchSpell.Accuracy, enemySpell.Dodge);
                dmg = scriptActionBehaviour.Damage(searchSpell.Damage, allySpell.MinDamage + ((allySpell.MinDamage * allySpell.BuffDmg) / 100) - (allySpell.MinDamage * allySpell.DebuffDmg) / 100, allySpell.MaxDamage + ((allySpell.MaxDamage * allySpell.BuffDmg) / 100) - (allySpell.MaxDamage * allySpell.DebuffDmg) / 100);

                //ANIMACIONES
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[62];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                enemySpell.Hp -= dmg + ((dmg * enemySpell.DebuffArmor) / 100) - (dmg * enemySpell.BuffArmor) / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 115, false);
                sfxDone = true;
            }

            // Both positions share this single 1.2 second wait before anything is reset.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // target still holds the last position processed, so cleanup recomputes each index,
            // protector redirect included, before resetting that enemy and checking its death.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4] == true)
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
                if (ActionBehaviour.targetToProtect[target + 4] == true)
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

    /// <summary>
    /// Support spell on one ally: the first run marks every occupied ally slot 0 to 3, and the
    /// second run buffs the chosen ally's damage and armor. Here target is an ally index used
    /// directly, without the 4 offset.
    /// </summary>
    IEnumerator RunaDePoder()
    {
        if (!spellActivated)
        {
            RstAtkIndicators();
            for (int i = 0; i < 4; i++)
            {
                // Only non-null entries of InitManager.allies are offered, so empty party slots
                // cannot be chosen.
                if (InitManager.allies[i] != null)
                {
                    atkIndicators[i].SetActive(true);
                    charBtns[i].onClick.AddListener(Spell3);
                }
            }
            scriptGuiBehaviour.UpdateSpellInfo(116);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            RstAtkIndicators();

            Spell searchSpell = InitManager.spellRoster.Where(p => p.Id == 116).FirstOrDefault();
            Ally allySpell = InitManager.allies[TurnBehaviour.activeTurn];

            scriptGuiBehaviour.UpdateSpellInfo(searchSpell.Id);
            // Dodge 0 is passed, so only the caster's Accuracy plus the spell's Accuracy decides
            // whether the buff lands.
            scriptActionBehaviour.AccuracyController(allySpell.Critical, allySpell.Accuracy + searchSpell.Accuracy, 0);
            // The caster's spell pose and spellAnimation on its own slot start on hit and miss
            // alike.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            if (scriptActionBehaviour.hit == true)
            {
                // Quest progress: when questCompleted holds 1 at index 71 or 72, the quest given
                // by questActiveNum is continued.
                if (DataBase.questCompleted[71] == 1 || DataBase.questCompleted[72] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                // Daily quest progress needs dqc equal to 1 and dqid equal to 14 or 15.
                if (DataBase.dqc == 1 && DataBase.dqid == 14 || (DataBase.dqc == 1 && DataBase.dqid == 15))
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }

                ControlSpellSfx(TurnBehaviour.activeTurn, 116, false);
                // Both Buff calls use the same Boosting value; the damage result goes to boost and
                // the armor result to the field named debuff.
                boost = scriptActionBehaviour.Buff(target, searchSpell.Boosting, "dmg");
                debuff = scriptActionBehaviour.Buff(target, searchSpell.Boosting, "armor");
                effectAnimators[target].gameObject.SetActive(true);
                effectAnimators[target].runtimeAnimatorController = effectAnimations[61];
                // The buffs go onto the chosen ally's record, and the effect and state icons are
                // shown at the target slot.
                InitManager.allies[target].BuffDmg = boost;
                InitManager.allies[target].BuffArmor = debuff;
                scriptActionBehaviour.ActiveStatesImage(target, "AtkUp");
                scriptActionBehaviour.ActiveStatesImage(target, "DefUp");
            }
            // ManageTexts(15, target) runs on the ally slot whether or not the buff landed.
            ManageTexts(15, target);
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[target].gameObject.SetActive(false);
            effectAnimators[target].runtimeAnimatorController = null;
            ManageTexts(-1, target);
            spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Single-target attack on slot 4 or 5 wired to Spell1; its resolve run follows Condena's path
    /// but has no debuff and no effectAnimators layer.
    /// </summary>
    IEnumerator LlamaMaldita()
    {
        if (!spellActivated)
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

            scriptGuiBehaviour.UpdateSpellInfo(117);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // The redirect uses the shared slot number, then subtracts 4 to get back to an enemy
            // index.
            if (ActionBehaviour.targetToProtect[target + 4] == true)
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();
            Spell searchSpell = InitManager.spellRoster.Where(p => p.Id == 117).FirstOrDefault();
            Ally allySpell = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemySpell = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(searchSpell.Id);
            scriptActionBehaviour.AccuracyController(allySpell.Critical, allySpell.Accuracy + searchSpell.Accuracy, enemySpell.Dodge);
            dmg = scriptActionBehaviour.Damage(searchSpell.Damage, allySpell.MinDamage + ((allySpell.MinDamage * allySpell.BuffDmg) / 100) - (allySpell.MinDamage * allySpell.DebuffDmg) / 100, allySpell.MaxDamage + ((allySpell.MaxDamage * allySpell.BuffDmg) / 100) - (allySpell.MaxDamage * allySpell.DebuffDmg) / 100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            // On a miss no sound, projectile or hurt state is shown, yet the Hp change below still
            // runs.
            if (scriptActionBehaviour.hit == true)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 117, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[54];
                enemiesAnimators[target].SetBool("hurt", true);
            }
            enemySpell.Hp -= dmg + ((dmg * enemySpell.DebuffArmor) / 100) - (dmg * enemySpell.BuffArmor) / 100;
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            // EnemyDead runs after the animators and text for that slot are reset.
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
    /// Single-target attack on slot 4 or 5 wired to Spell2 that, on a hit, also raises the caster's
    /// own armor; the projectile shown on the enemy depends on the caster's Id.
    /// </summary>
    IEnumerator GolpeMaldito()
    {
        if (!spellActivated)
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

            scriptGuiBehaviour.UpdateSpellInfo(118);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            if (ActionBehaviour.targetToProtect[target + 4] == true)
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();

            Spell searchSpell = InitManager.spellRoster.Where(p => p.Id == 118).FirstOrDefault();
            Ally allySpell = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemySpell = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(searchSpell.Id);
            scriptActionBehaviour.AccuracyController(allySpell.Critical, allySpell.Accuracy + searchSpell.Accuracy, enemySpell.Dodge);
            dmg = scriptActionBehaviour.Damage(searchSpell.Damage, allySpell.MinDamage + ((allySpell.MinDamage * allySpell.BuffDmg) / 100) - (allySpell.MinDamage * allySpell.DebuffDmg) / 100, allySpell.MaxDamage + ((allySpell.MaxDamage * allySpell.BuffDmg) / 100) - (allySpell.MaxDamage * allySpell.DebuffDmg) / 100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            if (scriptActionBehaviour.hit == true)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 118, false);

                // Only caster Ids 58 and 59 get a projectile on the enemy slot; any other caster
                // shows just the hurt state there.
                if (allySpell.Id == 58)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[55];
                }
                else if (allySpell.Id == 59)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[56];
                }

                enemiesAnimators[target].SetBool("hurt", true);
                // Quest 72 and daily quest 15 advance on every hit of this spell, not only on a
                // kill.
                if (DataBase.questCompleted[72] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                if (DataBase.dqc == 1 && DataBase.dqid == 15)
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }

                // The caster's own spellsAnimators slot gets a separate effect, which is reset
                // after the wait along with the enemy's slot.
                spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[3];
                // Buff uses the caster's slot from activeTurn, and its result replaces the
                // caster's BuffArmor rather than adding to it.
                boost = scriptActionBehaviour.Buff(TurnBehaviour.activeTurn, searchSpell.Boosting, "armor");
                allySpell.BuffArmor = boost;
                scriptActionBehaviour.ActiveStatesImage(TurnBehaviour.activeTurn, "DefUp");
            }
            enemySpell.Hp -= dmg + ((dmg * enemySpell.DebuffArmor) / 100) - (dmg * enemySpell.BuffArmor) / 100;
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            // EnemyDead runs after both the enemy's and the caster's animators are reset.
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
    /// Debuff-only spell on live enemies in slots 4 to 6 wired to Spell3: the resolve run rolls
    /// against each marked enemy's Dodge and, on a hit, lowers both its damage and its armor. It
    /// rolls no damage and leaves Hp unchanged.
    /// </summary>
    IEnumerator Terror()
    {
        if (!spellActivated)
        {
            SelectAlive(4, 5, 6, -1);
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

            if (enemyObj3 != -1)
            {
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell3);
            }
            scriptGuiBehaviour.UpdateSpellInfo(119);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            bool sfxDone = false; //Haciendo el sfx una vez
            RstAtkIndicators();

            if (enemyObj1 != -1)
            {
                // Each position rebuilds target from its shared slot and applies the protector
                // redirect before looking up the enemy.
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell searchSpell = InitManager.spellRoster.Where(p => p.Id == 119).FirstOrDefault();
                Ally allySpell = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemySpell = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(searchSpell.Id);
                scriptActionBehaviour.AccuracyController(allySpell.Critical, allySpell.Accuracy + searchSpell.Accuracy, enemySpell.Dodge);
                // The caster's spell pose and animation are started only inside the first
                // position's block.
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
                spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

                if (scriptActionBehaviour.hit == true)
                {
                    ControlSpellSfx(TurnBehaviour.activeTurn, 119, false);

                    effectAnimators[target + 4].gameObject.SetActive(true);
                    effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[58];
                    // The debuff values are written only when the enemy record is not null; the
                    // AtkDown and DefDown icons are set on every hit either way.
                    if (enemySpell != null)
                    {
                        // Both Debuff calls use the same searchSpell.Debuff value; the dmg result
                        // replaces DebuffDmg and the armor result replaces DebuffArmor.
                        debuff = scriptActionBehaviour.Debuff(target + 4, searchSpell.Debuff, "dmg");
                        debuff2 = scriptActionBehaviour.Debuff(target + 4, searchSpell.Debuff, "armor");
                        enemySpell.DebuffDmg = debuff;
                        enemySpell.DebuffArmor = debuff2;
                    }
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "AtkDown");
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");

                }
                // ManageTexts(16, slot) runs for each marked position, hit or miss.
                ManageTexts(16, target + 4);
            }

            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 119, false);
                sfxDone = true;
            }


            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell searchSpell = InitManager.spellRoster.Where(p => p.Id == 119).FirstOrDefault();
                Ally allySpell = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemySpell = EnemyManager.enemies[target];
                scriptGuiBehaviour.UpdateSpellInfo(searchSpell.Id);
                // Every position makes its own accuracy roll, so some enemies can be debuffed
                // while others are missed.
                scriptActionBehaviour.AccuracyController(allySpell.Critical, allySpell.Accuracy + searchSpell.Accuracy, enemySpell.Dodge);

                if (scriptActionBehaviour.hit == true)
                {
                    ControlSpellSfx(TurnBehaviour.activeTurn, 119, false);
                    effectAnimators[target + 4].gameObject.SetActive(true);
                    effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[58];
                    if (enemySpell != null)
                    {
                        debuff = scriptActionBehaviour.Debuff(target + 4, searchSpell.Debuff, "dmg");
                        debuff2 = scriptActionBehaviour.Debuff(target + 4, searchSpell.Debuff, "armor");
                        enemySpell.DebuffDmg = debuff;
                        enemySpell.DebuffArmor = debuff2;
                    }
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "AtkDown");
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");
                }
                ManageTexts(16, target + 4);
            }

            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 106, false);
                sfxDone = true;
            }

            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4;
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell searchSpell = InitManager.spellRoster.Where(p => p.Id == 119).FirstOrDefault();
                Ally allySpell = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemySpell = EnemyManager.enemies[target];
                scriptGuiBehaviour.UpdateSpellInfo(searchSpell.Id);
                scriptActionBehaviour.AccuracyController(allySpell.Critical, allySpell.Accuracy + searchSpell.Accuracy, enemySpell.Dodge);

                if (scriptActionBehaviour.hit == true)
                {
                    ControlSpellSfx(TurnBehaviour.activeTurn, 119, false);
                    effectAnimators[target + 4].gameObject.SetActive(true);
                    effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[58];
                    if (enemySpell != null)
                    {
                        debuff = scriptActionBehaviour.Debuff(target + 4, searchSpell.Debuff, "dmg");
                        debuff2 = scriptActionBehaviour.Debuff(target + 4, searchSpell.Debuff, "armor");
                        enemySpell.DebuffDmg = debuff;
                        enemySpell.DebuffArmor = debuff2;
                    }
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "AtkDown");
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");
                }
                ManageTexts(16, target + 4);
            }

            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 119, false);
                sfxDone = true;
            }
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // target holds the last position processed, so each cleanup block recomputes its index
            // and protector redirect before resetting that enemy and calling EnemyDead.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
                spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
                effectAnimators[target + 4].gameObject.SetActive(false);
                effectAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                EnemyDead(target);
            }

            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                enemiesAnimators[target].SetBool("hurt", false);
                effectAnimators[target + 4].gameObject.SetActive(false);
                effectAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                EnemyDead(target);
            }

            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4;
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                enemiesAnimators[target].SetBool("hurt", false);
                effectAnimators[target + 4].gameObject.SetActive(false);
                effectAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                EnemyDead(target);
            }
            // The flag, cancel buttons and spellBlock are reset only after every marked position
            // has been cleaned up, and ChangeTurn follows them.
            spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
}
