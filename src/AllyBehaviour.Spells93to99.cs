/*
 * Runs seven ally spells as coroutines, one each for spell ids 93 to 99. Each runs in two phases
 * keyed on the shared spellActivated flag. With the flag clear, a call highlights the valid
 * targets through atkIndicators, attaches a Spell1, Spell2 or Spell3 click listener to their
 * charBtns, shows the spell info and sets the flag. A call with the flag set resolves the spell:
 * it rolls accuracy, applies damage, a state or a buff, plays animations and sound, waits 1.2
 * seconds, clears the visuals, checks for deaths and passes the turn through ChangeTurn. Ally
 * slots are 0 to 3 and enemy slots 4 to 7 in the shared per-slot arrays, while
 * EnemyManager.enemies and enemiesAnimators are indexed by target without the offset of 4.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
//Importar paquete para interactar con la interfaz gráfica 
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    /// <summary>
    /// Damage buff that the acting ally casts on itself.
    /// </summary>
    IEnumerator CuerpoEnLlamas()
    {
        // In setup only the acting ally's own slot is highlighted, so the spell can only be
        // confirmed on the caster.
        if (!spellActivated)
        {
            RstAtkIndicators();

            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);
            charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Spell3);

            scriptGuiBehaviour.UpdateSpellInfo(93);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            RstAtkIndicators();

            // The spell data must exist in spellRoster under Id 93. If it does not, FirstOrDefault
            // yields null and s.Id throws before any effect runs.
            Spell s = InitManager.spellRoster.Where(p => p.Id == 93).FirstOrDefault();
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];
            scriptGuiBehaviour.UpdateSpellInfo(s.Id);
            // Dodge is passed as 0 because the caster is the target. The branches below read
            // scriptActionBehaviour.hit after this call to decide whether the buff lands.
            scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, 0);
            // The buff is computed before the hit check, but it is written to a.BuffDmg only when
            // the roll succeeds, so a miss leaves the ally's current buff unchanged.
            boost = scriptActionBehaviour.Buff(TurnBehaviour.activeTurn, s.Boosting, "dmg");

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            if (scriptActionBehaviour.hit)
            {
                // Quest progress needs a successful cast. The active quest advances when
                // questCompleted[71] is 1, and the daily quest advances when dqc is 1 and dqid is
                // 14.
                if (DataBase.questCompleted[71] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                if (DataBase.dqc == 1 && DataBase.dqid == 14)
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }

                ControlSpellSfx(TurnBehaviour.activeTurn, 93, false);

                effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[32];

                a.BuffDmg = boost;
                scriptActionBehaviour.ActiveStatesImage(TurnBehaviour.activeTurn, "AtkUp");
            }
            ManageTexts(11, TurnBehaviour.activeTurn);
            // Visuals stay on screen for 1.2 seconds. After the wait, everything turned on above
            // is switched off and its controller is set to null, so the slot animators start empty
            // for the next spell.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);

            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            ManageTexts(-1, TurnBehaviour.activeTurn);

            // Every spell here closes the same way. The flag is cleared so the next call runs
            // setup again, the three cancel buttons are hidden and spellBlock is released. Only
            // then does ChangeTurn pass control on.
            spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();

        }
    }

    /// <summary>
    /// Single-target damage spell that can aim at the enemies in slots 4, 5 and 6.
    /// </summary>
    IEnumerator LanzamientoCertero()
    {
        if (!spellActivated)
        {
            // The code below treats -1 in enemyObj1 to enemyObj3 as an empty choice and skips that
            // slot.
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

            scriptGuiBehaviour.UpdateSpellInfo(94);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // If the chosen enemy is protected, the attack goes to its protector instead. Both
            // tables are indexed by slot (4 to 7) and hold a slot, so 4 is subtracted again. For
            // example, choosing target 0 (slot 4) whose protector is slot 6 gives target 2.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();

            Spell s = InitManager.spellRoster.Where(p => p.Id == 94).FirstOrDefault();
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy e = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(s.Id);
            scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
            // Each damage bound is scaled by the ally's BuffDmg and DebuffDmg percentages. With
            // MinDamage 40, BuffDmg 25 and DebuffDmg 10, the lower bound is 40 + 10 - 4 = 46. The
            // upper bound is scaled from MaxDamage in the same way.
            dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + ((a.MinDamage * a.BuffDmg) / 100) - ((a.MinDamage * a.DebuffDmg) / 100), a.MaxDamage + ((a.MaxDamage * a.BuffDmg) / 100) - ((a.MaxDamage * a.DebuffDmg) / 100));

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 94, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[10];
                enemiesAnimators[target].SetBool("hurt", true);
            }

            // Armor adjusts the rolled damage: DebuffArmor raises it and BuffArmor lowers it. A
            // dmg of 50 with DebuffArmor 20 and BuffArmor 10 removes 50 + 10 - 5 = 55 HP. This
            // line runs whether or not hit was set.
            e.Hp -= dmg + ((dmg * e.DebuffArmor) / 100) - ((dmg * e.BuffArmor) / 100);
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);

            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);

            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);

            // EnemyDead runs after the wait and after the effect is cleared, and it receives the
            // target as possibly redirected by protection.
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
    /// Single-target damage spell limited to slots 4 and 5 that can also apply the spell's state.
    /// </summary>
    IEnumerator HachaSangrante()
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

            scriptGuiBehaviour.UpdateSpellInfo(95);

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

            Spell s = InitManager.spellRoster.Where(p => p.Id == 95).FirstOrDefault();
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy e = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(s.Id);
            scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
            dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + ((a.MinDamage * a.BuffDmg) / 100) - ((a.MinDamage * a.DebuffDmg) / 100), a.MaxDamage + ((a.MaxDamage * a.BuffDmg) / 100) - ((a.MaxDamage * a.DebuffDmg) / 100));

            // Here HP is reduced and the damage text shown before the attack animation starts and
            // before the hit check.
            e.Hp -= dmg + ((dmg * e.DebuffArmor) / 100) - ((dmg * e.BuffArmor) / 100);
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 95, false);
                // A second roll uses the spell's StateAcc in place of its base Accuracy, ignores
                // dodge and overwrites hit. The quest checks just below depend on this second
                // roll, not on the first.
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.StateAcc, 0);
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
                // States runs whenever the first roll hit. Its return value replaces dmg after HP
                // has already been reduced above.
                dmg = scriptActionBehaviour.States(target + 4, s.StateDmg, s.State, s.turnsState);
                scriptActionBehaviour.ActiveStatesImage(target + 4, s.State);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[22];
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

    /// <summary>
    /// Hits the enemies in slots 6 and 7 with one cast. The click only confirms the spell, because
    /// the targets come from enemyObj1 and enemyObj2.
    /// </summary>
    IEnumerator Rebote()
    {
        if (!spellActivated)
        {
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

            scriptGuiBehaviour.UpdateSpellInfo(96);

            spellActivated = true;
        }
        else
        {
            // This phase reuses the enemyObj1 and enemyObj2 values that SelectAlive left during
            // setup, so they must stay unchanged between the two calls. sfxDone makes the spell
            // sound play at most once, even when both strikes hit.
            spellBlock.SetActive(true);
            bool sfxDone = false;
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                // Each strike turns its slot back into an enemy index and checks protection on its
                // own, so a protector can take one strike or both.
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell s = InitManager.spellRoster.Where(p => p.Id == 96).FirstOrDefault();
                Ally a = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy e = EnemyManager.enemies[target];
                scriptGuiBehaviour.UpdateSpellInfo(s.Id);
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
                dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + ((a.MinDamage * a.BuffDmg) / 100) - ((a.MinDamage * a.DebuffDmg) / 100), a.MaxDamage + ((a.MaxDamage * a.BuffDmg) / 100) - ((a.MaxDamage * a.DebuffDmg) / 100));

                e.Hp -= dmg + ((dmg * e.DebuffArmor) / 100) - ((dmg * e.BuffArmor) / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[19];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
            }
            // This check follows each strike, so the sound plays after the first strike that hits.
            // It reads hit as left by the most recent accuracy roll.
            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 96, false);
                sfxDone = true;
            }

            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                // The spell and ally are looked up again because the variables above exist only
                // inside the first if block. UpdateSpellInfo is not repeated for the second
                // strike.
                Spell s = InitManager.spellRoster.Where(p => p.Id == 96).FirstOrDefault();
                Ally a = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy e = EnemyManager.enemies[target];
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
                dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + ((a.MinDamage * a.BuffDmg) / 100) - ((a.MinDamage * a.DebuffDmg) / 100), a.MaxDamage + ((a.MaxDamage * a.BuffDmg) / 100) - ((a.MaxDamage * a.DebuffDmg) / 100));

                e.Hp -= dmg + ((dmg * e.DebuffArmor) / 100) - ((dmg * e.BuffArmor) / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[19];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
            }
            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 96, false);
                sfxDone = true;
            }

            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // Cleanup recomputes each target with the same redirection, so it resets the animators
            // and texts the strikes used. EnemyDead is then called once for each strike's target.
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

    /// <summary>
    /// Single-target attack on slot 4 or 5 that also stuns the target when the attack hits.
    /// </summary>
    IEnumerator GolpeDeEscudo()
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

            scriptGuiBehaviour.UpdateSpellInfo(97);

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

            Spell s = InitManager.spellRoster.Where(p => p.Id == 97).FirstOrDefault();
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy e = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(s.Id);
            scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
            dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + ((a.MinDamage * a.BuffDmg) / 100) - ((a.MinDamage * a.DebuffDmg) / 100), a.MaxDamage + ((a.MaxDamage * a.BuffDmg) / 100) - ((a.MaxDamage * a.DebuffDmg) / 100));

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            // Unlike the other attacks, the damage text is shown before the hit check, and HP is
            // reduced only after the stun handling.
            ManageTexts(0, target + 4);

            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 97, false);
                // This second roll passes StateAcc alone, without the ally's Accuracy, and uses no
                // dodge.
                scriptActionBehaviour.AccuracyController(a.Critical, s.StateAcc, 0);
                scriptActionBehaviour.Stun(target + 4);

                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[1];
                enemiesAnimators[target].SetBool("hurt", true);
                scriptActionBehaviour.ActiveStatesImage(target + 4, "Stun");
            }

            e.Hp -= dmg + ((dmg * e.DebuffArmor) / 100) - ((dmg * e.BuffArmor) / 100);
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

    /// <summary>
    /// Damage buff that the acting ally casts on any ally present.
    /// </summary>
    IEnumerator Liderazgo()
    {
        if (!spellActivated)
        {
            RstAtkIndicators();
            // Every ally slot from 0 to 3 that holds a non-null ally is offered, the caster
            // included.
            for (int i = 0; i < 4; i++)
            {
                if (InitManager.allies[i] != null)
                {
                    atkIndicators[i].SetActive(true);
                    charBtns[i].onClick.AddListener(Spell2);
                }
            }
            scriptGuiBehaviour.UpdateSpellInfo(98);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            RstAtkIndicators();
            Spell s = InitManager.spellRoster.Where(p => p.Id == 98).FirstOrDefault();
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];
            scriptGuiBehaviour.UpdateSpellInfo(s.Id);
            // The accuracy roll uses the caster's stats with no dodge. Here target is used
            // directly as an ally slot (0 to 3), with no offset of 4 and no protection check.
            scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, 0);
            boost = scriptActionBehaviour.Buff(target, s.Boosting, "dmg");

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            if (scriptActionBehaviour.hit)
            {
                if (DataBase.questCompleted[71] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                if (DataBase.dqc == 1 && DataBase.dqid == 14)
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }

                ControlSpellSfx(TurnBehaviour.activeTurn, 98, false);
                // The spell animation plays on the caster, while the effect animation, the new
                // BuffDmg and the AtkUp icon go to the chosen ally. A miss leaves that ally's
                // BuffDmg unchanged.
                effectAnimators[target].gameObject.SetActive(true);
                effectAnimators[target].runtimeAnimatorController = effectAnimations[7];
                InitManager.allies[target].BuffDmg = boost;
                scriptActionBehaviour.ActiveStatesImage(target, "AtkUp");
            }
            // The floating text goes to the chosen ally and is cleared there after the wait.
            ManageTexts(11, target);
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
    /// Single-target damage spell that can aim at any of the four enemy slots, 4 to 7.
    /// </summary>
    IEnumerator BolaDeFuego()
    {
        if (!spellActivated)
        {
            // All four enemy slots are passed, so enemyObj4 is filled as well and checked below
            // with the others.
            SelectAlive(4, 5, 6, 7);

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

            scriptGuiBehaviour.UpdateSpellInfo(99);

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

            Spell s = InitManager.spellRoster.Where(p => p.Id == 99).FirstOrDefault();
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy e = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(s.Id);
            scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
            dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + ((a.MinDamage * a.BuffDmg) / 100) - ((a.MinDamage * a.DebuffDmg) / 100), a.MaxDamage + ((a.MaxDamage * a.BuffDmg) / 100) - ((a.MaxDamage * a.DebuffDmg) / 100));

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 99, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[30];
                enemiesAnimators[target].SetBool("hurt", true);
            }

            // The armor formula matches the other attacks. The HP bar and the damage text update
            // before the wait.
            e.Hp -= dmg + ((dmg * e.DebuffArmor) / 100) - ((dmg * e.BuffArmor) / 100);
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
}
