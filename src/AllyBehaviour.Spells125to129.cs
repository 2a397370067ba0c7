/*
 * Implements five spell coroutines for the active ally, and each one runs in two passes. While
 * spellActivated is false, a call arms selection: it clears the indicators, lights the eligible
 * slots, adds a Spell1, Spell2 or Spell3 listener to their buttons, shows the spell info and sets
 * the flag. A call made while the flag is already true resolves the cast. It blocks the interface,
 * rolls and applies effects through scriptActionBehaviour, waits 1.2 seconds, then resets
 * animators, texts, the flag and the cancel buttons before calling ChangeTurn. Slots 0 to 3 of
 * atkIndicators, charBtns and spellsAnimators are allies and slots from 4 up are enemies, so an
 * enemy slot minus 4 indexes EnemyManager.enemies and enemiesAnimators. The shared fields target,
 * dmg, boost and enemyObj1 to enemyObj3 carry values between the steps and between the two passes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    /// <summary>
    /// Two-target attack for spell 125. The arming pass offers enemy slots 4 and 5. The resolving
    /// pass rolls, damages and animates each slot whose enemyObj is not -1, then cleans both up
    /// after one shared wait.
    /// </summary>
    IEnumerator EstocadaPerforante()
    {
        // Only the arming pass runs while the flag is false. A call with the flag already set
        // takes the else branch and resolves the spell.
        if (spellActivated == false)
        {
            // The -1 arguments leave those positions unused. Every check below treats an enemyObj
            // value of -1 as "no candidate", and such a slot gets neither an indicator nor a
            // listener.
            SelectAlive(4, 5, -1, -1);
            // Indicators are reset first, so markers left from an earlier selection do not stay
            // lit next to the new ones.
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // UnityEvent.AddListener appends to the button's listener list, so this button
                // calls Spell2 in addition to any listener it already holds.
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }
            // This call uses the literal id. The resolving pass passes thisSpell.Id instead, which
            // is the same 125 when the roster lookup finds the spell.
            scriptGuiBehaviour.UpdateSpellInfo(125);
            spellActivated = true; //Para evitar multipulsacion despues del primer click.           
        }
        else
        {
            spellBlock.SetActive(true); //Bloquear Interfaz
            // sfxDone keeps the cast sound to at most one play per resolution, however many
            // targets are hit.
            bool sfxDone = false;
            // Indicators are cleared at the start of resolution, so no slot stays highlighted
            // during the animations.
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                // Converts the chosen UI slot to an enemy index. For example, slot 5 gives target
                // 1, which indexes EnemyManager.enemies[1] and enemiesAnimators[1], while
                // spellsAnimators and ManageTexts get it back as 5.
                target = enemyObj1 - 4;
                // A slot flagged in targetToProtect sends the hit to its protector.
                // targetProtector stores a UI slot, so it is reduced by 4 as well. For example,
                // slot 4 protected by slot 6 redirects to enemy index 2.
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                // Spells
                Spell thisSpell = InitManager.spellRoster.Where(p => p.Id == 125).FirstOrDefault();
                // Players damage change conditions
                Ally caller = InitManager.allies[TurnBehaviour.activeTurn];
                // Enemy
                Enemy enemy = EnemyManager.enemies[target];

                // thisSpell comes from FirstOrDefault, so if no roster entry has id 125 it is null
                // and this member access throws. The spell info is refreshed only for the first
                // target.
                scriptGuiBehaviour.UpdateSpellInfo(thisSpell.Id);
                // The roll takes the caller's Critical, the caller's Accuracy plus the spell's
                // Accuracy, and the defending enemy's Dodge. Its outcome is read afterwards from
                // scriptActionBehaviour.hit, which the next roll overwrites.
                scriptActionBehaviour.AccuracyController(caller.Critical, (caller.Accuracy + thisSpell.Accuracy), enemy.Dodge);
                // The caller's minimum and maximum damage each gain BuffDmg percent and lose
                // DebuffDmg percent of their base value before being passed with the spell's
                // Damage. For example, MinDamage 20 with BuffDmg 25 and DebuffDmg 10 gives 20 + 5
                // - 2 = 23.
                dmg = scriptActionBehaviour.Damage(
                    thisSpell.Damage,
                    caller.MinDamage
                    + (caller.MinDamage * caller.BuffDmg / 100)
                    - (caller.MinDamage * caller.DebuffDmg / 100),
                    caller.MaxDamage
                    + (caller.MaxDamage * caller.BuffDmg / 100)
                    - (caller.MaxDamage * caller.DebuffDmg / 100));

                // The attack bool stays true through the 1.2 second wait and is cleared only in
                // the cleanup after it.
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                // Effect animation 68 and the hurt state are shown only on a hit. Both are
                // switched off again in the cleanup blocks after the wait.
                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[68];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                // Armor scales what is removed from HP: DebuffArmor adds and BuffArmor subtracts a
                // percentage of dmg. For example, dmg 40 with DebuffArmor 50 and BuffArmor 25
                // removes 40 + 20 - 10 = 50 HP. This line sits outside the hit check, so it
                // applies whatever Damage returned.
                enemy.Hp -= dmg
                    + (dmg * enemy.DebuffArmor / 100)
                    - (dmg * enemy.BuffArmor / 100);

                // The HP display is refreshed right after the change. EnemyDead is called only in
                // the cleanup after the wait.
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);

            }
            // Checked after each target block, so the sound plays for the first target whose roll
            // hit; sfxDone then skips the later checks.
            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 125, false);
                sfxDone = true;
            }
            if (enemyObj2 != -1)
            {
                // The second target goes through the same slot conversion and protector redirect.
                // Its roll and damage are computed independently, so one target can be hit while
                // the other is missed.
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                // Spells
                Spell thisSpell = InitManager.spellRoster.Where(p => p.Id == 125).FirstOrDefault();
                // Players damage change conditions
                Ally caller = InitManager.allies[TurnBehaviour.activeTurn];
                // Enemy
                Enemy enemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(caller.Critical, (caller.Accuracy + thisSpell.Accuracy), enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(
                    thisSpell.Damage,
                    caller.MinDamage
                    + (caller.MinDamage * caller.BuffDmg / 100)
                    - (caller.MinDamage * caller.DebuffDmg / 100),
                    caller.MaxDamage
                    + (caller.MaxDamage * caller.BuffDmg / 100)
                    - (caller.MaxDamage * caller.DebuffDmg / 100));

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[68];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                enemy.Hp -= dmg
                    + (dmg * enemy.DebuffArmor / 100)
                    - (dmg * enemy.BuffArmor / 100);

                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 125, false);
                sfxDone = true;
            }
            // One wait covers every target, so all animations run together and every cleanup
            // happens after it.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // target is rebuilt from enemyObj1 because the shared field now holds the last target
            // handled. The same protector redirect is applied, so this cleanup resets the animator
            // and effect that were set for this slot.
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
                // EnemyDead receives the enemy index, not the UI slot.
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
            // The reset runs in this order: the flag is cleared, the three cancel buttons are
            // hidden, the interface is unblocked, and ChangeTurn is called last.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false); //Desbloquear Interfaz
            scriptTurnBehaviour.ChangeTurn();
        }

    }

    /// <summary>
    /// Party buff for spell 126. Arming offers every non-null ally slot from 0 to 3 through Spell3.
    /// Resolution makes one roll that, on success, raises damage and critical for every ally
    /// present.
    /// </summary>
    IEnumerator Animos()
    {
        if (spellActivated == false)
        {
            RstAtkIndicators();
            // Ally slots equal their InitManager.allies index, so no offset is applied here,
            // unlike the enemy slots.
            for (int i = 0; i < 4; i++)
            {
                if (InitManager.allies[i] != null)
                {
                    atkIndicators[i].SetActive(true);
                    charBtns[i].onClick.AddListener(Spell3);
                }
            }
            scriptGuiBehaviour.UpdateSpellInfo(126);
            spellActivated = true; //Para evitar multipulsacion despues del primer click.         
        }
        else
        {
            spellBlock.SetActive(true); //Bloquear Interfaz
            RstAtkIndicators();

            // Spells
            Spell thisSpell = InitManager.spellRoster.Where(p => p.Id == 126).FirstOrDefault();
            // Players damage change conditions
            Ally caller = InitManager.allies[TurnBehaviour.activeTurn];
            // All four party entries are read, and a null entry skips that ally's buff below.
            Ally ally1 = InitManager.allies[0];
            Ally ally2 = InitManager.allies[1];
            Ally ally3 = InitManager.allies[2];
            Ally ally4 = InitManager.allies[3];

            scriptGuiBehaviour.UpdateSpellInfo(thisSpell.Id);
            // Dodge is passed as 0 because no enemy opposes this roll. A single roll decides the
            // buff for the whole party.
            scriptActionBehaviour.AccuracyController(caller.Critical, (caller.Accuracy + thisSpell.Accuracy), 0);
            // The caster's own spellsAnimators slot plays the shared spellAnimation controller
            // until the cleanup after the wait.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            // On a hit, quest progress advances when questCompleted[71] is 1, and the daily quest
            // advances when dqc is 1 and dqid is 14. A miss advances neither.
            if (scriptActionBehaviour.hit == true)
            {
                //Quest
                if (DataBase.questCompleted[71] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                if (DataBase.dqc == 1 && DataBase.dqid == 14)
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }

                // The sound plays once for the whole party, before the per-ally effects.
                ControlSpellSfx(TurnBehaviour.activeTurn, 126, false);

                if (ally1 != null)
                {
                    effectAnimators[0].gameObject.SetActive(true);
                    effectAnimators[0].runtimeAnimatorController = effectAnimations[41];
                    // Both Buff calls use the same Boosting value, once with "dmg" and once with
                    // "critic". The returned values are stored in boost and debuff and then
                    // assigned to the ally's BuffDmg and BuffCritic.
                    boost = scriptActionBehaviour.Buff(0, thisSpell.Boosting, "dmg");
                    debuff = scriptActionBehaviour.Buff(0, thisSpell.Boosting, "critic");
                    ally1.BuffDmg = boost;
                    ally1.BuffCritic = debuff;
                    scriptActionBehaviour.ActiveStatesImage(0, "AtkUp");
                    scriptActionBehaviour.ActiveStatesImage(0, "CriticUp");
                    ManageTexts(18, 0);
                }
                if (ally2 != null)
                {
                    effectAnimators[1].gameObject.SetActive(true);
                    effectAnimators[1].runtimeAnimatorController = effectAnimations[41];
                    // Each ally uses its own pair of shared fields (boost2 and debuff2 here) and
                    // the effect animator index that matches its slot.
                    boost2 = scriptActionBehaviour.Buff(1, thisSpell.Boosting, "dmg");
                    debuff2 = scriptActionBehaviour.Buff(1, thisSpell.Boosting, "critic");
                    ally2.BuffDmg = boost2;
                    ally2.BuffCritic = debuff2;
                    scriptActionBehaviour.ActiveStatesImage(1, "AtkUp");
                    scriptActionBehaviour.ActiveStatesImage(1, "CriticUp");
                    ManageTexts(18, 0);
                }
                if (ally3 != null)
                {
                    effectAnimators[2].gameObject.SetActive(true);
                    effectAnimators[2].runtimeAnimatorController = effectAnimations[41];
                    boost3 = scriptActionBehaviour.Buff(2, thisSpell.Boosting, "dmg");
                    debuff3 = scriptActionBehaviour.Buff(2, thisSpell.Boosting, "critic");
                    ally3.BuffDmg = boost3;
                    ally3.BuffCritic = debuff3;
                    scriptActionBehaviour.ActiveStatesImage(2, "AtkUp");
                    scriptActionBehaviour.ActiveStatesImage(2, "CriticUp");
                    ManageTexts(18, 0);
                }
                if (ally4 != null)
                {
                    effectAnimators[3].gameObject.SetActive(true);
                    effectAnimators[3].runtimeAnimatorController = effectAnimations[41];
                    boost4 = scriptActionBehaviour.Buff(3, thisSpell.Boosting, "dmg");
                    debuff4 = scriptActionBehaviour.Buff(3, thisSpell.Boosting, "critic");
                    ally4.BuffDmg = boost4;
                    ally4.BuffCritic = debuff4;
                    scriptActionBehaviour.ActiveStatesImage(3, "AtkUp");
                    scriptActionBehaviour.ActiveStatesImage(3, "CriticUp");
                    ManageTexts(18, 0);
                }
            }

            // The caster's spell animation and the allies' effects play during this wait.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            // All four effect animators are reset, whether or not their ally existed or the roll
            // hit.
            effectAnimators[0].gameObject.SetActive(false);
            effectAnimators[0].runtimeAnimatorController = null;
            effectAnimators[1].gameObject.SetActive(false);
            effectAnimators[1].runtimeAnimatorController = null;
            effectAnimators[2].gameObject.SetActive(false);
            effectAnimators[2].runtimeAnimatorController = null;
            effectAnimators[3].gameObject.SetActive(false);
            effectAnimators[3].runtimeAnimatorController = null;
            // Only the caster's slot is passed to ManageTexts(-1, ...).
            ManageTexts(-1, TurnBehaviour.activeTurn);
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false); //Desbloquear Interfaz
            scriptTurnBehaviour.ChangeTurn();
        }

    }

    /// <summary>
    /// Three-target attack for spell 127. Arming offers enemy slots 4, 5 and 6 through Spell1.
    /// Resolution repeats the per-target roll, damage, effect 12 and cleanup for each slot whose
    /// enemyObj is not -1.
    /// </summary>
    IEnumerator FlechaPesada()
    {
        if (spellActivated == false)
        {
            // The -1 in the fourth position leaves that slot unused, so at most three enemies can
            // be offered.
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
            scriptGuiBehaviour.UpdateSpellInfo(127);
            spellActivated = true; //Para evitar multipulsacion despues del primer click.            
        }
        else
        {
            spellBlock.SetActive(true); //Bloquear Interfaz            
            // As in the two-target attack, the sound plays at most once, after the first target
            // whose roll hit.
            bool sfxDone = false;
            RstAtkIndicators();
            // Each target block converts the slot, applies the protector redirect, rolls, computes
            // damage and subtracts it from HP with the same percentage formulas.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                // Spells
                Spell thisSpell = InitManager.spellRoster.Where(p => p.Id == 127).FirstOrDefault();
                // Players damage change conditions
                Ally caller = InitManager.allies[TurnBehaviour.activeTurn];
                // Enemy
                Enemy enemy = EnemyManager.enemies[target];

                // Only the first target refreshes the spell info.
                scriptGuiBehaviour.UpdateSpellInfo(thisSpell.Id);
                scriptActionBehaviour.AccuracyController(caller.Critical, (caller.Accuracy + thisSpell.Accuracy), enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(
                    thisSpell.Damage,
                    caller.MinDamage
                    + (caller.MinDamage * caller.BuffDmg / 100)
                    - (caller.MinDamage * caller.DebuffDmg / 100),
                    caller.MaxDamage
                    + (caller.MaxDamage * caller.BuffDmg / 100)
                    - (caller.MaxDamage * caller.DebuffDmg / 100));

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    // Effect animation 12 and the hurt state appear only on a hit.
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[12];
                    enemiesAnimators[target].SetBool("hurt", true);
                }


                // Armor adjusts the loss exactly as in the other attacks, outside the hit check.
                enemy.Hp -= dmg
                    + (dmg * enemy.DebuffArmor / 100)
                    - (dmg * enemy.BuffArmor / 100);

                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 127, false);
                sfxDone = true;
            }
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                // Spells
                Spell thisSpell = InitManager.spellRoster.Where(p => p.Id == 127).FirstOrDefault();
                // Players damage change conditions
                Ally caller = InitManager.allies[TurnBehaviour.activeTurn];
                // Enemy
                Enemy enemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(caller.Critical, (caller.Accuracy + thisSpell.Accuracy), enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(
                    thisSpell.Damage,
                    caller.MinDamage
                    + (caller.MinDamage * caller.BuffDmg / 100)
                    - (caller.MinDamage * caller.DebuffDmg / 100),
                    caller.MaxDamage
                    + (caller.MaxDamage * caller.BuffDmg / 100)
                    - (caller.MaxDamage * caller.DebuffDmg / 100));

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[12];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                enemy.Hp -= dmg
                    + (dmg * enemy.DebuffArmor / 100)
                    - (dmg * enemy.BuffArmor / 100);

                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 127, false);
                sfxDone = true;
            }
            // The third target follows the same steps with enemyObj3, so its roll is independent
            // of the first two.
            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4;
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                // Spells
                Spell thisSpell = InitManager.spellRoster.Where(p => p.Id == 127).FirstOrDefault();
                // Players damage change conditions
                Ally caller = InitManager.allies[TurnBehaviour.activeTurn];
                // Enemy
                Enemy enemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(caller.Critical, (caller.Accuracy + thisSpell.Accuracy), enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(
                    thisSpell.Damage,
                    caller.MinDamage
                    + (caller.MinDamage * caller.BuffDmg / 100)
                    - (caller.MinDamage * caller.DebuffDmg / 100),
                    caller.MaxDamage
                    + (caller.MaxDamage * caller.BuffDmg / 100)
                    - (caller.MaxDamage * caller.DebuffDmg / 100));

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[12];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                enemy.Hp -= dmg
                    + (dmg * enemy.DebuffArmor / 100)
                    - (dmg * enemy.BuffArmor / 100);

                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 127, false);
                sfxDone = true;
            }
            // All three targets share this single wait before their cleanup.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // Each cleanup block rebuilds target from its own enemyObj, because the shared field
            // still holds the last target handled.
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
            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4;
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
            // The reset runs in the same order as the other spells, with ChangeTurn last.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false); //Desbloquear Interfaz
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Single-target arrow for spell 128 that also tries to apply a status. Arming offers enemy
    /// slots 5, 6 and 7 through Spell2. Resolution damages one enemy, and on a hit makes a second
    /// roll with StateAcc for the status.
    /// </summary>
    IEnumerator FlechaAfilada()
    {
        if (spellActivated == false)
        {
            // This attack offers slots 5 to 7 and leaves slot 4 out.
            SelectAlive(5, 6, 7, -1);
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
            scriptGuiBehaviour.UpdateSpellInfo(128);
            spellActivated = true; //Para evitar multipulsacion despues del primer click.         
        }
        else
        {
            spellBlock.SetActive(true); //Bloquear Interfaz
            // Resolution starts from the current value of the shared target field, without
            // deriving it from enemyObj1 to enemyObj3. The protector redirect is applied once to
            // that value, where target + 4 is its UI slot.
            if (ActionBehaviour.targetToProtect[target + 4] == true)
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();

            // Spells
            Spell thisSpell = InitManager.spellRoster.Where(p => p.Id == 128).FirstOrDefault();
            // Players damage change conditions
            Ally caller = InitManager.allies[TurnBehaviour.activeTurn];
            // Enemy
            Enemy enemy = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(thisSpell.Id);
            // This first roll decides the damage hit and uses the enemy's Dodge.
            scriptActionBehaviour.AccuracyController(caller.Critical, (caller.Accuracy + thisSpell.Accuracy), enemy.Dodge);
            dmg = scriptActionBehaviour.Damage(
                thisSpell.Damage,
                caller.MinDamage
                + (caller.MinDamage * caller.BuffDmg / 100)
                - (caller.MinDamage * caller.DebuffDmg / 100),
                caller.MaxDamage
                + (caller.MaxDamage * caller.BuffDmg / 100)
                - (caller.MaxDamage * caller.DebuffDmg / 100));

            // HP is reduced before the attack animation and before hit is checked, using the same
            // armor formula as the other attacks.
            enemy.Hp -= dmg
                + (dmg * enemy.DebuffArmor / 100)
                - (dmg * enemy.BuffArmor / 100);

            scriptGuiBehaviour.UpdateEnemyHP(target);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            // On a damage hit the sound plays and a second roll with the spell's StateAcc and
            // dodge 0 overwrites hit. The quest checks below therefore follow the state roll, not
            // the damage roll.
            if (scriptActionBehaviour.hit == true)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 128, false);
                scriptActionBehaviour.AccuracyController(caller.Critical, thisSpell.StateAcc, 0);
                // States runs before the second roll's result is read. dmg then holds what States
                // returned rather than the direct damage already taken from Hp.
                dmg = scriptActionBehaviour.States(target + 4, thisSpell.StateDmg, thisSpell.State, thisSpell.turnsState);
                // When the state roll hits, quest progress advances if questCompleted[10] is 1,
                // and the daily quest advances if dqc is 1 and dqid is 14... correction: if dqid
                // is 12.
                if (scriptActionBehaviour.hit == true)
                {
                    //Quest
                    if (DataBase.questCompleted[10] == 1)
                    {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }
                    if (DataBase.dqc == 1 && DataBase.dqid == 12)
                    {
                        scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                    }
                }
                // Effect 64, the hurt state and the status icon appear whenever the damage roll
                // hit, even if the state roll then missed.
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[64];
                enemiesAnimators[target].SetBool("hurt", true);
                scriptActionBehaviour.ActiveStatesImage(target + 4, thisSpell.State);
            }
            // The text is shown whether or not either roll hit.
            ManageTexts(0, target + 4);
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // The cleanup reuses target as it stands, because only one enemy is involved.
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            // EnemyDead runs after the wait, with the enemy index.
            EnemyDead(target);
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false); //Desbloquear Interfaz
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Self buff for spell 129. Arming lights only the caster's own slot with a Spell3 listener.
    /// Resolution computes a damage buff for the caster.
    /// </summary>
    IEnumerator Apuntar()
    {
        if (spellActivated == false)
        {
            RstAtkIndicators();
            // The active turn index is both the caster and the only selectable slot, since ally
            // slots match the allies indexes.
            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);
            charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Spell3);
            scriptGuiBehaviour.UpdateSpellInfo(129);
            spellActivated = true; //Para evitar multipulsacion despues del primer click.     
        }
        else
        {
            spellBlock.SetActive(true); //Bloquear Interfaz
            RstAtkIndicators();

            // Spells
            Spell thisSpell = InitManager.spellRoster.Where(p => p.Id == 129).FirstOrDefault();
            // Players damage change conditions
            Ally caller = InitManager.allies[TurnBehaviour.activeTurn];
            scriptGuiBehaviour.UpdateSpellInfo(thisSpell.Id);
            // Dodge is passed as 0 because the caster is the target of the roll.
            scriptActionBehaviour.AccuracyController(caller.Critical, (caller.Accuracy + thisSpell.Accuracy), 0);
            // Buff is computed before hit is read. boost is assigned to caller.BuffDmg after the
            // hit block, so the buff, the AtkUp icon and text 11 apply whatever the roll gave.
            boost = scriptActionBehaviour.Buff(TurnBehaviour.activeTurn, thisSpell.Boosting, "dmg");
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            // On a hit, quest progress uses the same conditions as the party buff, then the sound
            // plays and effect 7 is shown on the caster's effect animator.
            if (scriptActionBehaviour.hit == true)
            {
                //Quest
                if (DataBase.questCompleted[71] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                if (DataBase.dqc == 1 && DataBase.dqid == 14)
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }
                ControlSpellSfx(TurnBehaviour.activeTurn, 129, false);
                effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[7];
            }
            // Whatever Buff returned becomes the caster's BuffDmg.
            caller.BuffDmg = boost;
            scriptActionBehaviour.ActiveStatesImage(TurnBehaviour.activeTurn, "AtkUp");
            ManageTexts(11, TurnBehaviour.activeTurn);
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            // The caster's effect animator is reset even when a miss never activated it.
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            ManageTexts(-1, TurnBehaviour.activeTurn);
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false); //Desbloquear Interfaz
            // ChangeTurn is called last, after the flag, the cancel buttons and the interface
            // block are reset.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
}
