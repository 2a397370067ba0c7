/*
 * Runs five ally spell coroutines of the battle scene, each in two passes keyed on the shared
 * spellActivated flag. The first pass marks the eligible slots with attack indicators, hooks their
 * buttons to one of the Spell1–Spell3 handlers, shows the spell's info and sets the flag. The
 * second pass, entered while the flag is set, raises spellBlock and rolls accuracy plus damage, a
 * buff or healing through scriptActionBehaviour for each target. It then starts the animations and
 * texts, waits 1.2 seconds, clears those visuals, checks enemy deaths, resets the flag and the
 * cancel buttons, and calls ChangeTurn. Slots 0–3 are allies and slots 4–7 are enemies in the
 * shared indicator, button and spell-animator arrays, while enemy-only arrays are indexed by the
 * slot minus 4.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    #region Spells

    #region Spell1
    /// <summary>
    /// Hits up to four enemies in a single cast: every entry of enemyObj1–enemyObj4 that is not -1
    /// is damaged in the hit pass and visited again in the cleanup pass, and an entry of -1 is
    /// skipped in both.
    /// </summary>
    IEnumerator FrioInvernal()
    {
        if (!spellActivated)
        {
            // Enemy slots 4 to 7 are the candidates; the lines below read enemyObj1–enemyObj4 and
            // treat -1 as an empty entry.
            SelectAlive(4, 5, 6, 7);

            // Indicators are reset before any is switched on, so only the slots eligible for this
            // spell show one.
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // Every eligible enemy button gets the same Spell2 listener, and the resolve pass
                // hits all listed enemies, not only the one whose button was clicked.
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
            if (enemyObj4 != -1)
            {
                atkIndicators[enemyObj4].SetActive(true);
                charBtns[enemyObj4].onClick.AddListener(Spell2);
            }
            scriptGuiBehaviour.UpdateSpellInfo(141);

            // With the flag set, the next entry into this coroutine takes the resolve branch
            // instead of repeating the selection.
            spellActivated = true;
        }
        else
        {
            // spellBlock stays active from here through the wait until the end of the cast.
            spellBlock.SetActive(true);
            // Lets the cast sound play at most once even though up to four targets can be hit.
            bool sfxDone = false;

            RstAtkIndicators();
            //Primer objetivo
            if (enemyObj1 != -1)
            {
                // Converts a slot to an enemy index: slot 6 gives target 2, which indexes
                // EnemyManager.enemies and enemiesAnimators, while target + 4 goes back to the
                // slot for the slot-wide arrays.
                target = enemyObj1 - 4;

                // A protected slot passes the hit to its protector: if slot 5 is protected by slot
                // 7, target becomes 7 - 4 = 3, and every later line, damage included, applies to
                // enemy 3.
                if(ActionBehaviour.targetToProtect[target+4] == true)
                {
                    target = ActionBehaviour.targetProtector[target+4] - 4;
                }

                // FirstOrDefault takes the first roster entry whose Id is 141; this lookup and the
                // caster lookup are repeated in each target block.
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 141).FirstOrDefault();
                // The caster is the ally at index TurnBehaviour.activeTurn.
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
                // The roll uses the caster's Critical, its Accuracy plus the spell's Accuracy, and
                // the target's Dodge; the later lines read the outcome from
                // scriptActionBehaviour.hit.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                // Both bounds of the damage range are scaled by the caster's BuffDmg and DebuffDmg
                // percentages: MinDamage 20 with BuffDmg 50 and DebuffDmg 10 gives 20 + 10 - 2 =
                // 28, the max bound is scaled the same way, and Damage then picks the value stored
                // in dmg.
                dmg = scriptActionBehaviour.Damage(spell.Damage, (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100), (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));
                // The attack animation stays on through all the target blocks and is switched off
                // once, after the wait.
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                // The effect animation on the target slot and the enemy's hurt animation start
                // only on a hit.
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[74];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                // Armor percentages adjust the damage: dmg 40 with DebuffArmor 25 and BuffArmor 50
                // removes 40 + 10 - 20 = 30 HP. This subtraction is outside the hit check, so
                // whatever Damage returned is applied even when hit is false.
                enemy.Hp -= dmg + dmg * enemy.DebuffArmor/100 - dmg * enemy.BuffArmor / 100;
                // The HP display is refreshed right after the change, so each target shows its own
                // result.
                scriptGuiBehaviour.UpdateEnemyHP(target);
                // Mode 0 puts a text on the hit slot; the same slot receives ManageTexts(-1, ...)
                // after the wait.
                ManageTexts(0, target + 4);
            }
            // This check runs after the target block whether or not that block ran, using the last
            // value of hit. The first true result plays sound 136, and sfxDone stops the later
            // checks from playing it again.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 136, false);
                sfxDone = true;
            }
            //Segundo objetivo
            if (enemyObj2 != -1)
            {
                // The second target repeats the first block with its own protector redirect and
                // its own accuracy roll.
                target = enemyObj2 - 4;

                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 141).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                // The roll is made again for this target, so one enemy can be hit while another is
                // missed.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100), (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[74];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 136, false);
                sfxDone = true;
            }
            //Tercer objetivo
            if (enemyObj3 != -1)
            {
                // The third target goes through the same steps and the same slot arithmetic.
                target = enemyObj3 - 4;

                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 141).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100), (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[74];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 136, false);
                sfxDone = true;
            }
            //Cuarto objetivo
            if (enemyObj4 != -1)
            {
                // The fourth target block matches the others, and its sound check below is the
                // last chance for sound 136.
                target = enemyObj4 - 4;

                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 141).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100), (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[74];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 136, false);
                sfxDone = true;
            }


            // The pause lets the attack, hurt and effect animations and the texts play before they
            // are cleared.
            yield return new WaitForSeconds(1.2f);
            //Primer objetivo
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // The redirect is worked out again because the target field still holds the last hit
            // block's value. It has to resolve to the same enemy that took the damage, or the
            // wrong hurt animation and effect slot would be turned off.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;

                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                // Clearing the controller as well as hiding the object leaves the slot empty for
                // the next spell to assign its own effect.
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                // Death is checked per target only after the pause and after that target's visuals
                // are cleared.
                EnemyDead(target);
            }
            //Segundo objetivo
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
            //Tercer objetivo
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
            //Cuarto objetivo
            if (enemyObj4 != -1)
            {
                target = enemyObj4 - 4;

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

            // Clearing the flag sends the next entry into a spell back to its selection branch.
            spellActivated = false;
            // All three cancelSpells objects are hidden before spellBlock is lowered and the turn
            // passes.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // ChangeTurn runs last, after every reset, so the next actor starts with the flag
            // cleared and no block active.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    #endregion

    #region Spell2
    /// <summary>
    /// Buffs the armor of one ally. The selection offers every non-null ally in slots 0–3, and the
    /// resolve pass buffs the ally at the current target index.
    /// </summary>
    IEnumerator VientoHelado()
    {
        if (!spellActivated)
        {
            RstAtkIndicators();

            // Allies occupy slots 0–3, so the loop index is both the ally index and the slot in
            // atkIndicators and charBtns.
            for (int i = 0; i < 4; i++)
            {
                if (InitManager.allies[i] != null)
                {
                    atkIndicators[i].SetActive(true);
                    // The listener attached for this spell is Spell3.
                    charBtns[i].onClick.AddListener(Spell3);
                }
            }
            scriptGuiBehaviour.UpdateSpellInfo(142);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            RstAtkIndicators();

            // Spell 142 supplies the accuracy bonus and the Boosting amount used for the buff.
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 142).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];

            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            // A friendly target has no dodge, so 0 is passed; hit then decides whether the buff,
            // the quest progress and the sound happen.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);

            // The caster plays its spell animation and its own spell-animator slot runs
            // spellAnimation, while the target's effect animator shows the buff.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            if (scriptActionBehaviour.hit)
            {
                //QueryQuest - Niveles altos
                if(DataBase.questCompleted[72] == 1)
                {
                    // Advances the active quest only while entry 72 of questCompleted equals 1,
                    // and only on a successful roll.
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                //Query Daily Quest - Combates
                if (DataBase.dqc == 1 && DataBase.dqid == 15)
                {
                    // Advances daily quest 15 only while dqc is 1 and the current daily id is 15.
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }

                // Sound 137 plays on every successful cast because there is only one target.
                ControlSpellSfx(TurnBehaviour.activeTurn, 137, false);
                // The value returned by Buff is stored as the chosen ally's BuffArmor, and the DefUp
                // icon is shown on slot target.
                debuff = scriptActionBehaviour.Buff(target, spell.Boosting, "armor");
                effectAnimators[target].gameObject.SetActive(true);
                effectAnimators[target].runtimeAnimatorController = effectAnimations[75];
                InitManager.allies[target].BuffArmor = debuff;
                // The DefUp state icon appears on the same slot whose BuffArmor was just set.
                scriptActionBehaviour.ActiveStatesImage(target, "DefUp");
            }
            // Text mode 14 is shown on the target slot whether or not the buff landed.
            ManageTexts(14, target);

            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            // Only the target's effect animator was started, so it is the only one cleared besides
            // the caster's spell animator.
            effectAnimators[target].gameObject.SetActive(false);
            effectAnimators[target].runtimeAnimatorController = null;
            ManageTexts(-1, target);

            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // The turn passes only after the flag, the cancel buttons and spellBlock are reset.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    #endregion

    #region Spell3
    /// <summary>
    /// Attacks a single enemy from slots 4 and 5; this spell reads only enemyObj1 and enemyObj2.
    /// </summary>
    IEnumerator EspadaElectrica()
    {
        if (!spellActivated)
        {
            SelectAlive(4, 5, -1, -1);

            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // The listener for this spell's selection is Spell1.
                charBtns[enemyObj1].onClick.AddListener(Spell1);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell1);
            }
            scriptGuiBehaviour.UpdateSpellInfo(143);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            // Here no slot is derived from enemyObj: the current target field is used, and a
            // protected slot hands the hit to its protector before the enemy lookup.
            if (ActionBehaviour.targetToProtect[target+4] == true)
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();

            Spell spell = InitManager.spellRoster.Where(p => p.Id == 143).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            // The caster's damage range gets the same buff and debuff scaling as the other
            // attacks, written without grouping: MaxDamage 30 with BuffDmg 20 and DebuffDmg 0
            // gives 30 + 6 - 0 = 36.
            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100 , ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            // Sound 143, effect controller 86 and the hurt animation start only on a hit.
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 143, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[86];
                enemiesAnimators[target].SetBool("hurt", true);
            }
            // The armor-adjusted damage is removed outside the hit check, as in the multi-target
            // spells.
            enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);

            yield return new WaitForSeconds(1.2f);

            // The attack and hurt animations are switched off after the 1.2 second wait.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false); ;
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            // The death check follows the visual cleanup on the same resolved target.
            EnemyDead(target);

            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // The turn passes after every reset, the same way the other spells end.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    #endregion

    #region Spell4
    /// <summary>
    /// Hits the enemies in slots 4 and 5 using the same per-target block as the four-target spell,
    /// but the caster plays the spell animation instead of attack, with effect controller 85.
    /// </summary>
    IEnumerator LanzaElectrica()
    {
        if (!spellActivated)
        {
            SelectAlive(4, 5, -1, -1);

            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // Both eligible buttons get the Spell2 listener, and the resolve pass hits both
                // listed enemies.
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }
            scriptGuiBehaviour.UpdateSpellInfo(144);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // Keeps sound 144 to one play across the two targets.
            bool sfxDone = false;

            RstAtkIndicators();
            //Primer objetivo
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;

                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 144).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                // The same buff and debuff scaling of the damage range as the other attacks;
                // Damage picks the value stored in dmg.
                dmg = scriptActionBehaviour.Damage(spell.Damage, (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100), (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));
                // The spell animation is set again in each block and switched off once, after the
                // wait.
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[85];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            // The first true hit after either block plays sound 144; sfxDone blocks the second
            // play.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 144, false);
                sfxDone = true;
            }
            //Segundo objetivo
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;

                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell spell = InitManager.spellRoster.Where(p => p.Id == 144).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                // This roll and its damage are independent of the first target's.
                dmg = scriptActionBehaviour.Damage(spell.Damage, (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100), (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[85];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 144, false);
                sfxDone = true;
            }


            // The pause covers the spell, hurt and effect animations and the texts of both
            // targets.
            yield return new WaitForSeconds(1.2f);
            //Primer objetivo
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            if (enemyObj1 != -1)
            {
                // The redirect is resolved again so the cleanup reaches the same enemy that took
                // the damage.
                target = enemyObj1 - 4;

                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                // Enemy deaths are checked only after the visuals for that target are cleared.
                EnemyDead(target);
            }
            //Segundo objetivo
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
            // The turn ends here, once the flag and spellBlock are reset.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    #endregion

    #region Spell5
    /// <summary>
    /// Heals the group: the selection marks only allies below their maximum HP, but the resolve
    /// pass heals every non-null ally in slots 0–3.
    /// </summary>
    IEnumerator OracionSolar()
    {
        if (!spellActivated)
        {
            RstAtkIndicators();

            // An ally whose Hp is not below DataBase.maxHP for its slot gets no indicator; if
            // every ally is full, none is shown, yet spellActivated is still set below.
            if (InitManager.allies[0] != null && InitManager.allies[0].Hp < DataBase.maxHP[0])
            {
                atkIndicators[0].SetActive(true);
                charBtns[0].onClick.AddListener(Spell3);
            }
            if (InitManager.allies[1] != null && InitManager.allies[1].Hp < DataBase.maxHP[1])
            {
                atkIndicators[1].SetActive(true);
                charBtns[1].onClick.AddListener(Spell3);
            }
            if (InitManager.allies[2] != null && InitManager.allies[2].Hp < DataBase.maxHP[2])
            {
                atkIndicators[2].SetActive(true);
                charBtns[2].onClick.AddListener(Spell3);
            }
            if (InitManager.allies[3] != null && InitManager.allies[3].Hp < DataBase.maxHP[3])
            {
                atkIndicators[3].SetActive(true);
                charBtns[3].onClick.AddListener(Spell3);
            }
            scriptGuiBehaviour.UpdateSpellInfo(145);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            bool sfxDone = false;

            RstAtkIndicators();
            // Spell 145 supplies the accuracy bonus and the Healing value used for every ally.
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 145).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];

            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            if (InitManager.allies[0] != null)
            {
                // The roll is made per ally with dodge 0, so hit can differ between allies;
                // Healing is called right after it.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
                // The amount from Healing is stored in heal and added to the ally's Hp before any
                // limit is applied.
                heal = scriptActionBehaviour.Healing(spell.Healing);
                InitManager.allies[0].Hp += heal;
                // Hp is clamped to the slot's maximum: 80 Hp plus a heal of 30 with maxHP 100
                // gives 110, then 100.
                if (InitManager.allies[0].Hp >= DataBase.maxHP[0])
                {
                    InitManager.allies[0].Hp = DataBase.maxHP[0];
                }

                // The heal effect, controller 81, appears only for a nonzero heal.
                if (heal != 0)
                {
                    effectAnimators[0].gameObject.SetActive(true);
                    effectAnimators[0].runtimeAnimatorController = effectAnimations[81];
                }
                // The HP bar is refreshed after the clamp, so it never shows more than the
                // maximum.
                scriptGuiBehaviour.UpdateAllyHP(0, false);

                // Mode 1 puts a text on this ally's slot.
                ManageTexts(1, 0);
            }
            // The first true hit after any ally block plays sound 145, and sfxDone blocks the
            // rest.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 145, false);
                sfxDone = true;
            }

            // Ally 1 goes through the same steps, with its own roll and its own maximum.
            if (InitManager.allies[1] != null)
            {
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
                heal = scriptActionBehaviour.Healing(spell.Healing);
                InitManager.allies[1].Hp += heal;
                if (InitManager.allies[1].Hp >= DataBase.maxHP[1])
                {
                    InitManager.allies[1].Hp = DataBase.maxHP[1];
                }

                if (heal != 0)
                {
                    effectAnimators[1].gameObject.SetActive(true);
                    effectAnimators[1].runtimeAnimatorController = effectAnimations[81];
                }
                scriptGuiBehaviour.UpdateAllyHP(1, false);

                ManageTexts(1, 1);
            }
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 145, false);
                sfxDone = true;
            }
            // Ally 2 goes through the same steps, with its own roll and its own maximum.
            if (InitManager.allies[2] != null)
            {
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
                heal = scriptActionBehaviour.Healing(spell.Healing);
                InitManager.allies[2].Hp += heal;
                if (InitManager.allies[2].Hp >= DataBase.maxHP[2])
                {
                    InitManager.allies[2].Hp = DataBase.maxHP[2];
                }

                if (heal != 0)
                {
                    effectAnimators[2].gameObject.SetActive(true);
                    effectAnimators[2].runtimeAnimatorController = effectAnimations[81];
                }
                scriptGuiBehaviour.UpdateAllyHP(2, false);

                ManageTexts(1, 2);
            }
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 145, false);
                sfxDone = true;
            }
            // Ally 3, the last slot, goes through the same steps.
            if (InitManager.allies[3] != null)
            {
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
                heal = scriptActionBehaviour.Healing(spell.Healing);
                InitManager.allies[3].Hp += heal;
                if (InitManager.allies[3].Hp >= DataBase.maxHP[3])
                {
                    InitManager.allies[3].Hp = DataBase.maxHP[3];
                }

                if (heal != 0)
                {
                    effectAnimators[3].gameObject.SetActive(true);
                    effectAnimators[3].runtimeAnimatorController = effectAnimations[81];
                }
                scriptGuiBehaviour.UpdateAllyHP(3, false);

                ManageTexts(1, 3);
            }
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 145, false);
                sfxDone = true;
            }
            // The pause lets the heal effects and the texts play before cleanup.
            yield return new WaitForSeconds(1.2f);

            ManageTexts(-1, target);

            // The caster's spell animation and its spell-animator slot are cleared first.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            // The effect animator of every non-null ally is hidden and its controller cleared,
            // including allies that got no effect because their heal was 0.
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

            // The flag is cleared so the next spell entry starts at its selection branch.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // The turn passes after all heal visuals and the shared state are reset.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    #endregion

    #endregion
}
