/*
 * Runs four battle spells as coroutines on the ally controller, and each spell works in two phases
 * keyed on the shared spellActivated flag. In the first call the spell lights attack indicators on
 * the slots it may target, hooks their buttons to a spell handler, shows the spell's info and sets
 * spellActivated. In the second call it shows spellBlock, rolls accuracy through
 * scriptActionBehaviour, applies damage, buffs or healing, and starts animators, texts and sound.
 * It then waits 1.2 seconds, resets everything it started, hides the cancel buttons and
 * spellBlock, and hands the turn on with ChangeTurn. Slots 0 to 3 are allies and slots 4 and up
 * are enemies in the shared arrays (atkIndicators, charBtns, spellsAnimators), while
 * EnemyManager.enemies and enemiesAnimators are indexed by slot minus 4.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    /// <summary>
    /// Spell 66 strikes up to two enemies in slots 4 and 5, with a separate accuracy and damage
    /// roll for each target.
    /// </summary>
    IEnumerator GolpeMaestro()
    {
        if (spellActivated == false)
        {
            // SelectAlive leaves enemyObj1 and enemyObj2 holding either a slot index or -1, and
            // each of them is checked against -1 below before it is used as an index.
            SelectAlive(4, 5, -1, -1);
            // Indicators are cleared first so that only the slots enabled below stay lit.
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
            scriptGuiBehaviour.UpdateSpellInfo(66);
            // Set last, so the next call to this coroutine skips selection and runs the resolve
            // branch.
            spellActivated = true;
        }
        else
        {
            // spellBlock stays active for the whole resolution and is turned off again just before
            // ChangeTurn.
            spellBlock.SetActive(true);
            // sfxDone makes the spell sound play at most once per cast, on the first target whose
            // roll left hit true, however many targets are struck.
            bool sfxDone = false;
            RstAtkIndicators();

            if (enemyObj1 != -1)
            {
                // Converts the slot into an enemy index, so slot 5 becomes enemies[1], while the
                // slot-indexed arrays use target + 4 again.
                target = enemyObj1 - 4;
                // A protected enemy passes the blow to its protector: if slot 5 is protected by
                // slot 4, target becomes 4 - 4 = 0 and enemies[0] takes the hit.
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell s = InitManager.spellRoster.Where(p => p.Id == 66).FirstOrDefault();
                Ally a = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy e = EnemyManager.enemies[target];
                scriptGuiBehaviour.UpdateSpellInfo(s.Id);

                // Sets scriptActionBehaviour.hit, which the lines below read, using the Dodge of
                // the enemy after any redirect.
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);

                // Both ends of the damage range are scaled by the caster's buff and debuff
                // percentages, so MinDamage 10 with BuffDmg 20 and DebuffDmg 0 gives 10 + 2 - 0 =
                // 12.
                dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - a.MinDamage * a.DebuffDmg / 100, a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - a.MaxDamage * a.DebuffDmg / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                // Only the visual hit effect depends on hit, and the HP reduction below runs
                // either way using whatever Damage returned.
                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[25];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                // Armor modifiers scale the damage taken, so dmg 20 with DebuffArmor 10 and
                // BuffArmor 25 removes 20 + 2 - 5 = 17 HP.
                e.Hp -= dmg + dmg * e.DebuffArmor / 100 - dmg * e.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                // Shows a text over the enemy's slot, which the cleanup step clears later with
                // ManageTexts(-1, same slot).
                ManageTexts(0, target + 4);
            }

            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 66);
                sfxDone = true;
            }

            // The second target repeats the same steps with fresh rolls, and if both chosen slots
            // redirect to the same protector, that enemy takes both hits.
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell s = InitManager.spellRoster.Where(p => p.Id == 66).FirstOrDefault();
                Ally a = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy e = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);

                dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - a.MinDamage * a.DebuffDmg / 100, a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - a.MaxDamage * a.DebuffDmg / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[25];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                e.Hp -= dmg + dmg * e.DebuffArmor / 100 - dmg * e.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 66);
                sfxDone = true;
            }

            // The pause lets the attack, hurt and effect animations and the texts stay on screen
            // before they are reset.
            yield return new WaitForSeconds(1.2f);

            // The caster's attack flag is cleared once, since both targets shared a single attack
            // animation.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // The redirect is worked out again in the same way, so cleanup resets the enemy that
            // was actually hit, provided targetToProtect did not change during the wait.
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

                // EnemyDead runs only after the wait, once the damage for this target has already
                // been subtracted.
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
            // Resets the two-phase flag and hides all three cancel buttons, so the next spell
            // starts again at selection.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // The turn passes only after the UI has been unlocked and every effect has been reset.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    /// <summary>
    /// Spell 67 buffs one ally's damage and armor, and any slot from 0 to 3 that holds an ally may
    /// be chosen.
    /// </summary>
    IEnumerator GritoDeGuerra()
    {
        if (spellActivated == false)
        {
            RstAtkIndicators();
            // A null entry in InitManager.allies is an empty slot and gets neither an indicator
            // nor a button hook.
            for (int i = 0; i < 4; i++)
            {
                if (InitManager.allies[i] != null)
                {
                    atkIndicators[i].SetActive(true);

                    charBtns[i].onClick.AddListener(Spell3);
                }
            }
            scriptGuiBehaviour.UpdateSpellInfo(67);
            // The next call resolves the buff on the ally held in the shared target field.
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            RstAtkIndicators();

            // target is read in this branch but never assigned in this method, so it holds
            // whatever index was last stored in the shared field before this call.
            Spell s = InitManager.spellRoster.Where(p => p.Id == 67).FirstOrDefault();
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];
            scriptGuiBehaviour.UpdateSpellInfo(s.Id);

            // Dodge is passed as 0 because an ally is the target, but hit still depends on the
            // accuracy roll.
            scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, 0);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            if (scriptActionBehaviour.hit == true)
            {
                // A successful cast moves the active quest forward when quest entry 71 or 72 is
                // marked 1, and moves the daily quest forward when dqc is 1 and dqid is 14 or 15.
                if (DataBase.questCompleted[71] == 1 || DataBase.questCompleted[72] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                if ((DataBase.dqc == 1 && DataBase.dqid == 14) || (DataBase.dqc == 1 && DataBase.dqid == 15))
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }

                ControlSpellSfx(TurnBehaviour.activeTurn, 67);
                
                // Buff is called twice with the same Boosting value, and its two results replace
                // the target's BuffDmg and BuffArmor instead of adding to them.
                boost = scriptActionBehaviour.Buff(target, s.Boosting, "dmg");
                debuff = scriptActionBehaviour.Buff(target, s.Boosting, "armor");
                effectAnimators[target].gameObject.SetActive(true);
                effectAnimators[target].runtimeAnimatorController = effectAnimations[41];
                InitManager.allies[target].BuffDmg = boost;
                InitManager.allies[target].BuffArmor = debuff;
                // Both state icons are shown only when the buff actually landed.
                scriptActionBehaviour.ActiveStatesImage(target, "AtkUp");
                scriptActionBehaviour.ActiveStatesImage(target, "DefUp");
            }
            // The text appears on the target even on a miss, because it sits outside the hit
            // check.
            ManageTexts(15, target);

            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            // The target's effect animator is reset whether or not the hit branch turned it on.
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
    /// Spell 68 strikes up to three enemies in slots 4 to 6, with the same per-target steps as
    /// spell 66 but its own effect animation.
    /// </summary>
    IEnumerator RafagaMagica()
    {
        if (spellActivated == false)
        {
            // SelectAlive also fills enemyObj3 here, and each of the three values may come back as
            // -1.
            SelectAlive(4, 5, 6, -1);
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);

                // These enemy slots are hooked to Spell1, while spell 66 uses Spell2 for its
                // targets.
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
            scriptGuiBehaviour.UpdateSpellInfo(68);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            bool sfxDone = false;
            RstAtkIndicators();

            // Every target gets its own accuracy roll, damage roll and protector redirect, so one
            // enemy can be missed while another is hit.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell s = InitManager.spellRoster.Where(p => p.Id == 68).FirstOrDefault();
                Ally a = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy e = EnemyManager.enemies[target];
                scriptGuiBehaviour.UpdateSpellInfo(s.Id);

                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);

                dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - a.MinDamage * a.DebuffDmg / 100, a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - a.MaxDamage * a.DebuffDmg / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[36];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                e.Hp -= dmg + dmg * e.DebuffArmor / 100 - dmg * e.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            // After the first target this check uses that target's hit value, and later checks use
            // the roll of the target just resolved.
            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 68);
                sfxDone = true;
            }

            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell s = InitManager.spellRoster.Where(p => p.Id == 68).FirstOrDefault();
                Ally a = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy e = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);

                dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - a.MinDamage * a.DebuffDmg / 100, a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - a.MaxDamage * a.DebuffDmg / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[36];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                e.Hp -= dmg + dmg * e.DebuffArmor / 100 - dmg * e.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 68);
                sfxDone = true;
            }

            // The third target follows the same steps and is skipped when SelectAlive returned -1
            // for slot 6.
            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell s = InitManager.spellRoster.Where(p => p.Id == 68).FirstOrDefault();
                Ally a = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy e = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);

                dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - a.MinDamage * a.DebuffDmg / 100, a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - a.MaxDamage * a.DebuffDmg / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[36];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                e.Hp -= dmg + dmg * e.DebuffArmor / 100 - dmg * e.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 68);
                sfxDone = true;
            }

            // The same 1.2 second pause as the other spells, before any enemy is checked for
            // death.
            yield return new WaitForSeconds(1.2f);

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
            // The third target is cleaned up and checked for death like the first two, using the
            // same redirect.
            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4;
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
            // Same reset and turn change as the other spells.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    /// <summary>
    /// Spell 69 heals every ally present, with a separate heal roll for each one.
    /// </summary>
    IEnumerator CuraSagrada()
    {
        if (spellActivated == false)
        {
            RstAtkIndicators();

            // In selection only allies below their maximum HP get an indicator and a Spell2 hook,
            // so a party at full health offers no button to click.
            if (InitManager.allies[0] != null)
            {
                if (InitManager.allies[0].Hp < DataBase.maxHP[0])
                {
                    atkIndicators[0].SetActive(true);

                    charBtns[0].onClick.AddListener(Spell2);
                }
            }
            if (InitManager.allies[1] != null)
            {
                if (InitManager.allies[1].Hp < DataBase.maxHP[1])
                {
                    atkIndicators[1].SetActive(true);

                    charBtns[1].onClick.AddListener(Spell2);
                }
            }
            if (InitManager.allies[2] != null)
            {
                if (InitManager.allies[2].Hp < DataBase.maxHP[2])
                {
                    atkIndicators[2].SetActive(true);

                    charBtns[2].onClick.AddListener(Spell2);
                }
            }
            if (InitManager.allies[3] != null)
            {
                if (InitManager.allies[3].Hp < DataBase.maxHP[3])
                {
                    atkIndicators[3].SetActive(true);

                    charBtns[3].onClick.AddListener(Spell2);
                }
            }
            scriptGuiBehaviour.UpdateSpellInfo(69);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            bool sfxDone = false;
            RstAtkIndicators();
            // In resolution the heal reaches every non-null ally, including those already at full
            // HP, and not only the one that was clicked.
            Spell s = InitManager.spellRoster.Where(p => p.Id == 69).FirstOrDefault();
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];
            scriptGuiBehaviour.UpdateSpellInfo(s.Id);

            // The cast animation plays on the caster's own slot, and each healed ally gets its own
            // effect animator below.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            if (InitManager.allies[0] != null)
            {
                // Accuracy is rolled again for each ally with Dodge 0, so hit can differ from one
                // ally to the next.
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, 0);
                // The rolled heal is added first and then capped, so Hp 80 plus heal 30 with max
                // 100 gives 110, which is set to 100.
                heal = scriptActionBehaviour.Healing(s.Healing);
                InitManager.allies[0].Hp += heal;
                if (InitManager.allies[0].Hp >= DataBase.maxHP[0])
                {
                    InitManager.allies[0].Hp = DataBase.maxHP[0];
                }
                // The heal effect is shown only when the roll gave a nonzero amount, but the HP
                // bar and text update either way.
                if (heal != 0)
                {
                    effectAnimators[0].gameObject.SetActive(true);
                    effectAnimators[0].runtimeAnimatorController = effectAnimations[2];
                }
                scriptGuiBehaviour.UpdateAllyHP(0, false);
                ManageTexts(1, 0);
            }

            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 69);
                sfxDone = true;
            }

            if (InitManager.allies[1] != null)
            {
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, 0);
                heal = scriptActionBehaviour.Healing(s.Healing);
                InitManager.allies[1].Hp += heal;
                if (InitManager.allies[1].Hp >= DataBase.maxHP[1])
                {
                    InitManager.allies[1].Hp = DataBase.maxHP[1];
                }
                if (heal != 0)
                {
                    effectAnimators[1].gameObject.SetActive(true);
                    effectAnimators[1].runtimeAnimatorController = effectAnimations[2];
                }
                scriptGuiBehaviour.UpdateAllyHP(1, false);
                ManageTexts(1, 1);
            }

            // The sound check runs after every ally, so it plays once, on the first ally whose
            // roll set hit.
            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 69);
                sfxDone = true;
            }

            if (InitManager.allies[2] != null)
            {
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, 0);
                heal = scriptActionBehaviour.Healing(s.Healing);
                InitManager.allies[2].Hp += heal;
                if (InitManager.allies[2].Hp >= DataBase.maxHP[2])
                {
                    InitManager.allies[2].Hp = DataBase.maxHP[2];
                }
                if (heal != 0)
                {
                    effectAnimators[2].gameObject.SetActive(true);
                    effectAnimators[2].runtimeAnimatorController = effectAnimations[2];
                }
                scriptGuiBehaviour.UpdateAllyHP(2, false);
                ManageTexts(1, 2);
            }

            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 69);
                sfxDone = true;
            }

            if (InitManager.allies[3] != null)
            {
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, 0);
                heal = scriptActionBehaviour.Healing(s.Healing);
                InitManager.allies[3].Hp += heal;
                if (InitManager.allies[3].Hp >= DataBase.maxHP[3])
                {
                    InitManager.allies[3].Hp = DataBase.maxHP[3];
                }
                if (heal != 0)
                {
                    effectAnimators[3].gameObject.SetActive(true);
                    effectAnimators[3].runtimeAnimatorController = effectAnimations[2];
                }
                scriptGuiBehaviour.UpdateAllyHP(3, false);
                ManageTexts(1, 3);
            }

            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 69);
                sfxDone = true;
            }

            yield return new WaitForSeconds(1.2f);

            // Clears the text only on the slot held in the shared target field, which this method
            // never sets.
            ManageTexts(-1, target);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            // Same null checks as the resolve step, so the effect animator of every present ally
            // is reset even where it was never turned on.
            if (InitManager.allies[0] != null)
            {
                effectAnimators[0].gameObject.SetActive(false);
                effectAnimators[0].runtimeAnimatorController = null;
            }
            if (InitManager.allies[1] != null)
            {
                effectAnimators[1].gameObject.SetActive(false);
                effectAnimators[1].runtimeAnimatorController = null;
            }
            if (InitManager.allies[2] != null)
            {
                effectAnimators[2].gameObject.SetActive(false);
                effectAnimators[2].runtimeAnimatorController = null;
            }
            if (InitManager.allies[3] != null)
            {
                effectAnimators[3].gameObject.SetActive(false);
                effectAnimators[3].runtimeAnimatorController = null;
            }
            // Same reset and turn change as the other three spells, done only after the effects
            // are cleared.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
}
