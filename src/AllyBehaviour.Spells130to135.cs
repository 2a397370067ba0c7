/*
 * Implements six ally spells as coroutines, one for each spell id from 130 to 135, and each
 * coroutine runs in two passes that share the spellActivated field. On the first pass it lights
 * the attack indicators of eligible characters, routes their buttons to Spell1, Spell2 or Spell3,
 * shows the spell info and sets the flag. On the second pass it resolves the spell: it redirects
 * to a protector where needed, rolls accuracy, subtracts armor-adjusted damage and applies buffs,
 * debuffs, states or stun. It also starts animations and sound and may advance quests. It then
 * waits 1.2 seconds, clears visuals and texts, checks for deaths, resets the flag, hides the
 * cancel and block objects and calls ChangeTurn. Enemies are addressed in two index spaces: slot =
 * target + 4 in per-character arrays such as atkIndicators, spellsAnimators and ManageTexts, and
 * plain target in enemies and enemiesAnimators.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    /// <summary>
    /// Single-target strike on slot 4, 5 or 6 that also raises the caster's damage buff and can
    /// inflict the spell's state. The Hp subtraction runs whether or not the attack roll hit, while
    /// the buff, state, quest hooks and effect animation run only on a hit.
    /// </summary>
    IEnumerator Piroexplosion()
    {
        // spellActivated false means the spell was only chosen, so targets are offered here and
        // nothing is resolved yet.
        if (!spellActivated)
        {
            // After this call enemyObj1 to enemyObj3 are used as slot indices, with -1 meaning
            // there is no slot to arm.
            SelectAlive(4, 5, 6);
            // Clear indicators left from an earlier choice before lighting the ones for this
            // spell.
            RstAtkIndicators();

            // Each available slot shows its indicator and routes its button clicks to Spell1.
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
            scriptGuiBehaviour.UpdateSpellInfo(130);

            // Arms the spell so that the next run of this coroutine takes the resolving branch
            // below.
            spellActivated = true;
        }
        else
        {
            // spellBlock stays active through the whole resolution, including the 1.2 second wait,
            // and is switched off only just before ChangeTurn.
            spellBlock.SetActive(true);
            // Protection redirect: the lookup uses slot target + 4, and the protector's slot is
            // turned back into an enemy index by subtracting 4. Example: target 1 (slot 5) guarded
            // by slot 4 becomes target 0.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();
            // FirstOrDefault yields null when no roster spell has id 130, so the roster must
            // contain it or the s.Id access below throws.
            Spell s = InitManager.spellRoster.Where(p => p.Id == 130).FirstOrDefault();
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy e = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(s.Id);
            // The hit flag read below comes from this roll, built from the caster's critical
            // value, the sum of caster and spell accuracy, and the enemy's dodge.
            scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
            // The damage range is the caster's min and max, each scaled by its damage buff minus
            // its damage debuff, in percent. Example: MinDamage 10, BuffDmg 20, DebuffDmg 10 gives
            // 10 + 2 - 1 = 11.
            dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - (a.MinDamage * a.DebuffDmg / 100),
                a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - (a.MaxDamage * a.DebuffDmg / 100));
            // Armor percentages scale the dealt damage: the enemy's armor debuff adds to it and
            // its armor buff subtracts. Example: dmg 20, DebuffArmor 25, BuffArmor 10 removes 20 +
            // 5 - 2 = 23 Hp.
            e.Hp -= dmg + (dmg * e.DebuffArmor / 100) - (dmg * e.BuffArmor / 100);
            scriptGuiBehaviour.UpdateEnemyHP(target);
            // The text shown with code 0 on the enemy slot is cleared by ManageTexts(-1, target +
            // 4) after the wait.
            ManageTexts(0, target + 4);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit == true)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 130);
                // Quest hooks: the active quest advances when questCompleted entry 71 or 110
                // equals 1, and the daily quest advances when dqc is 1 and dqid is 14.
                if (DataBase.questCompleted[71] == 1 || DataBase.questCompleted[110] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                if (DataBase.dqc == 1 && DataBase.dqid == 14)
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }
                // Re-rolls with zero dodge for the self buff, which overwrites hit; the value
                // returned by Buff is stored in BuffDmg regardless of this roll.
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, 0);
                boost = scriptActionBehaviour.Buff(TurnBehaviour.activeTurn, s.Boosting, "dmg");
                a.BuffDmg = boost;
                scriptActionBehaviour.ActiveStatesImage(TurnBehaviour.activeTurn, "AtkUp");
                ManageTexts(11, TurnBehaviour.activeTurn);
                // Rolls again with the caster's accuracy plus StateAcc. Its hit result gates only
                // the quest counters inside the next block, because States is called right after
                // either way.
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.StateAcc, 0);
                if (scriptActionBehaviour.hit == true)
                {
                    if (DataBase.questCompleted[70] == 1)
                    {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }
                    if (DataBase.dqc == 1 && DataBase.dqid == 13)
                    {
                        scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                    }
                }
                // Applies the spell's state, its state damage and its turn count to the enemy
                // slot; the return value goes into the dmg field.
                dmg = scriptActionBehaviour.States(target + 4, s.StateDmg, s.State, s.turnsState);
                scriptActionBehaviour.ActiveStatesImage(target + 4, s.State);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[47];
                enemiesAnimators[target].SetBool("hurt", true);
            }
            // Animations and texts stay up for 1.2 seconds, and target and activeTurn are read
            // again after the wait, so both must keep their values meanwhile.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            ManageTexts(-1, TurnBehaviour.activeTurn);
            // Death handling for the target runs only after its hurt animation and effect have
            // been cleared.
            EnemyDead(target);
            // Disarm the spell and hide the three cancel objects and the block before ChangeTurn,
            // so the next turn starts with no spell pending.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Two-target strike: both slots armed in the first pass (4 and 5) are struck, whichever one
    /// was clicked, and each landed strike lowers that enemy's armor through a debuff.
    /// </summary>
    IEnumerator GolpeHelado()
    {
        if (!spellActivated)
        {
            // Only slots 4 and 5 are offered, and the resolving pass reuses the same enemyObj1 and
            // enemyObj2.
            SelectAlive(4, 5);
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
            scriptGuiBehaviour.UpdateSpellInfo(131);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // sfxDone keeps the spell sound to a single play even though two targets are resolved.
            bool sfxDone = false;
            RstAtkIndicators();
            // The first victim comes from enemyObj1 rather than from target, and then goes through
            // the same protection redirect.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell s = InitManager.spellRoster.Where(p => p.Id == 131).FirstOrDefault();
                Ally a = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy e = EnemyManager.enemies[target];
                scriptGuiBehaviour.UpdateSpellInfo(s.Id);
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
                dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - (a.MinDamage * a.DebuffDmg / 100),
                    a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - (a.MaxDamage * a.DebuffDmg / 100));
                e.Hp -= dmg + (dmg * e.DebuffArmor / 100) - (dmg * e.BuffArmor / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[65];
                    enemiesAnimators[target].SetBool("hurt", true);
                    // Re-rolls with zero dodge for the armor debuff. Debuff's result replaces the
                    // enemy's DebuffArmor, which later damage against that enemy reads in the
                    // armor formula.
                    scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, 0);
                    debuff = scriptActionBehaviour.Debuff(target + 4, s.Debuff, "armor");
                    e.DebuffArmor = debuff;
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");
                }
            }
            // hit holds the latest roll, which after a landed strike is the debuff re-roll, so the
            // sound may play after the second target instead of the first.
            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 131);
                sfxDone = true;
            }
            // The second victim repeats the same steps without calling UpdateSpellInfo again. If
            // both slots redirect to the same protector, that enemy is struck twice.
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell s = InitManager.spellRoster.Where(p => p.Id == 131).FirstOrDefault();
                Ally a = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy e = EnemyManager.enemies[target];
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
                dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - (a.MinDamage * a.DebuffDmg / 100),
                    a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - (a.MaxDamage * a.DebuffDmg / 100));
                e.Hp -= dmg + (dmg * e.DebuffArmor / 100) - (dmg * e.BuffArmor / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[65];
                    enemiesAnimators[target].SetBool("hurt", true);
                    scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, 0);
                    debuff = scriptActionBehaviour.Debuff(target + 4, s.Debuff, "armor");
                    e.DebuffArmor = debuff;
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");
                }
            }
            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 131);
                sfxDone = true;
            }
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // target currently holds the second victim, so each slot's redirect is worked out
            // again to find which animators and texts to clear and which enemy to check for death.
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
    /// Two-target strike on slots 5 and 6 that, for each enemy struck, also calls Stun after a stun
    /// roll.
    /// </summary>
    IEnumerator Rayo()
    {
        if (!spellActivated)
        {
            SelectAlive(5, 6);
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
            scriptGuiBehaviour.UpdateSpellInfo(132);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            bool sfxDone = false;
            RstAtkIndicators();
            // As in the previous spell, the victims come from enemyObj1 and enemyObj2 and not from
            // the clicked target.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell s = InitManager.spellRoster.Where(p => p.Id == 132).FirstOrDefault();
                Ally a = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy e = EnemyManager.enemies[target];
                scriptGuiBehaviour.UpdateSpellInfo(s.Id);
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
                dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - (a.MinDamage * a.DebuffDmg / 100),
                    a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - (a.MaxDamage * a.DebuffDmg / 100));
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true); 
                e.Hp -= dmg + (dmg * e.DebuffArmor / 100) - (dmg * e.BuffArmor / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[69];
                    enemiesAnimators[target].SetBool("hurt", true);
                    // The stun roll uses StateAcc alone, without the caster's Accuracy, and zero
                    // dodge; Stun is then called whatever that roll gave.
                    scriptActionBehaviour.AccuracyController(a.Critical, s.StateAcc, 0);
                    scriptActionBehaviour.Stun(target + 4);
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "Stun");
                }

            }
            // hit here is the stun roll's result when the strike landed, so the single sound may
            // move to the second target.
            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 132);
                sfxDone = true;
            }
            // For the second victim the stun block runs before the Hp subtraction, the reverse of
            // the first; the Hp lost follows the same armor formula.
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell s = InitManager.spellRoster.Where(p => p.Id == 132).FirstOrDefault();
                Ally a = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy e = EnemyManager.enemies[target];
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
                dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - (a.MinDamage * a.DebuffDmg / 100),
                    a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - (a.MaxDamage * a.DebuffDmg / 100));
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[69];
                    enemiesAnimators[target].SetBool("hurt", true);
                    scriptActionBehaviour.AccuracyController(a.Critical, s.StateAcc, 0);
                    scriptActionBehaviour.Stun(target + 4);
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "Stun");
                }
                e.Hp -= dmg + (dmg * e.DebuffArmor / 100) - (dmg * e.BuffArmor / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 132);
                sfxDone = true;
            }
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // target was overwritten by the second victim, so the redirect is recomputed per slot
            // before clearing and checking for death.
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
    /// Single-target strike on slot 4 or 5 that only deals damage; the victim is the clicked target
    /// after the protection redirect.
    /// </summary>
    IEnumerator Venganza()
    {
        if (!spellActivated)
        {
            SelectAlive(4, 5);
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
            scriptGuiBehaviour.UpdateSpellInfo(133);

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
            Spell s = InitManager.spellRoster.Where(p => p.Id == 133).FirstOrDefault();
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy e = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(s.Id);
            scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
            dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - (a.MinDamage * a.DebuffDmg / 100),
                a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - (a.MaxDamage * a.DebuffDmg / 100));
            // Animation, sound and effect start before the Hp subtraction here, and the
            // subtraction itself does not depend on hit.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit == true)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 133);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[72];
                enemiesAnimators[target].SetBool("hurt", true);
            }
            e.Hp -= dmg + (dmg * e.DebuffArmor / 100) - (dmg * e.BuffArmor / 100);
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);
            // Same 1.2 second display window and cleanup order as the other single-target spells.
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
    /// Single-target strike on slots 4 to 6: damage first, then on a hit a state roll that gates
    /// quest progress, followed by the spell's state.
    /// </summary>
    IEnumerator CorteLlameante()
    {
        if (!spellActivated)
        {
            SelectAlive(4, 5, 6);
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
            scriptGuiBehaviour.UpdateSpellInfo(134);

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
            Spell s = InitManager.spellRoster.Where(p => p.Id == 134).FirstOrDefault();
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy e = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(s.Id);
            scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
            dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - (a.MinDamage * a.DebuffDmg / 100),
                a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - (a.MaxDamage * a.DebuffDmg / 100));
            e.Hp -= dmg + (dmg * e.DebuffArmor / 100) - (dmg * e.BuffArmor / 100);
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit == true)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 134);
                // State roll with caster accuracy plus StateAcc and zero dodge. Its hit gates only
                // the quest hooks, keyed on entries 70 or 110 and on daily quest 13.
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.StateAcc, 0);
                if (scriptActionBehaviour.hit == true)
                {
                    if (DataBase.questCompleted[70] == 1 || DataBase.questCompleted[110] == 1)
                    {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }
                    if (DataBase.dqc == 1 && DataBase.dqid == 13)
                    {
                        scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                    }
                } 
                // States is applied on any landed strike, whatever the state roll gave, and the
                // result is stored in dmg.
                dmg = scriptActionBehaviour.States(target + 4, s.StateDmg, s.State, s.turnsState);
                scriptActionBehaviour.ActiveStatesImage(target + 4, s.State);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[70];
                enemiesAnimators[target].SetBool("hurt", true); ;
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
    /// Self-targeted spell: the caster pays a random Hp cost that cannot drop it below 1 Hp, and
    /// gains damage and critical buffs.
    /// </summary>
    IEnumerator UltimoAliento()
    {
        if (!spellActivated)
        {
            // Only the active ally's own slot is armed, with Spell3 as the click handler, so no
            // enemy selection or protection redirect is involved.
            RstAtkIndicators();
            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);
            charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Spell3);
            scriptGuiBehaviour.UpdateSpellInfo(135);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            RstAtkIndicators();
            Spell s = InitManager.spellRoster.Where(p => p.Id == 135).FirstOrDefault();
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];
            scriptGuiBehaviour.UpdateSpellInfo(s.Id);
            // Random.Range with int arguments excludes the maximum, so the cost is 2 to 19 Hp.
            int r = Random.Range(2, 20);
            // The cost is skipped at 1 Hp or less and clamped to 1 otherwise. Example: Hp 10 and r
            // 15 gives -5, which becomes 1; Hp 30 and r 15 leaves 15.
            if (InitManager.allies[TurnBehaviour.activeTurn].Hp > 1)
            {
                InitManager.allies[TurnBehaviour.activeTurn].Hp -= r;
                if (InitManager.allies[TurnBehaviour.activeTurn].Hp <= 1)
                {
                    InitManager.allies[TurnBehaviour.activeTurn].Hp = 1;
                }
            }
            // The ally HP display is refreshed even when the cost was skipped.
            scriptGuiBehaviour.UpdateAllyHP(TurnBehaviour.activeTurn);
            // With zero dodge the roll depends only on accuracy. Its hit gates the quest hooks,
            // sound and effect overlay, while both buffs below are stored either way.
            scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, 0);
            boost = scriptActionBehaviour.Buff(TurnBehaviour.activeTurn, s.Boosting, "dmg");
            // The critical buff, computed from the same s.Boosting, is kept in the debuff field
            // until it is assigned to BuffCritic.
            debuff = scriptActionBehaviour.Buff(TurnBehaviour.activeTurn, s.Boosting, "critic");
            // This spell drives the caster's "spell" animator flag and its own spellsAnimators
            // entry with spellAnimation, instead of an enemy hurt animation.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            if (scriptActionBehaviour.hit == true)
            {
                // Quest hooks keyed on entries 71 or 111, and on daily quest 14 when dqc is 1.
                if (DataBase.questCompleted[71] == 1 || DataBase.questCompleted[111] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                if (DataBase.dqc == 1 && DataBase.dqid == 14)
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }
                ControlSpellSfx(TurnBehaviour.activeTurn, 135);
                effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[71];
            }
            a.BuffDmg = boost;
            scriptActionBehaviour.ActiveStatesImage(TurnBehaviour.activeTurn, "AtkUp");
            a.BuffCritic = debuff;
            scriptActionBehaviour.ActiveStatesImage(TurnBehaviour.activeTurn, "CriticUp");
            ManageTexts(18, TurnBehaviour.activeTurn);
            // After the wait the spell and effect animators are cleared even if the effect overlay
            // was never enabled because the roll missed.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            ManageTexts(-1, TurnBehaviour.activeTurn);
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
}
