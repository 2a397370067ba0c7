/*
 * Runs four ally spells (ids 70 to 73) as coroutines in two phases, switched by the shared
 * spellActivated flag. The first run picks the live enemy slots among 4 to 7, lights their attack
 * indicators, wires their buttons to a Spell1, Spell2 or Spell3 handler, sets spellActivated and
 * ends. The next run casts the spell. For each chosen enemy it redirects to a protector if needed,
 * rolls accuracy, computes and applies damage, and starts the animations. It then waits 1.2
 * seconds, clears the effects, checks for deaths, resets the shared UI and flag, and passes the
 * turn. Slot-indexed arrays use the slot (4 to 7), while EnemyManager.enemies and enemiesAnimators
 * use the slot minus 4.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    // Spells

    IEnumerator Destello()
    {
        // Selecting objetives
        if (!spellActivated)
        {
            // Offers all four enemy slots. After this call each enemyObjN is read as a slot index
            // in 4 to 7, or as -1 for a slot that is skipped below.
            SelectAlive(4, 5, 6, 7);
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // Each offered enemy button gets the Spell3 handler. The casting branch runs when
                // the coroutine is entered again with spellActivated already true.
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

            scriptGuiBehaviour.UpdateSpellInfo(70);
            // Setting the flag here is what makes the next run of this coroutine cast the spell
            // instead of showing the selectors again.
            spellActivated = true;
        }

        //Activating spell
        else
        {
            // spellBlock stays visible for the whole cast, including the 1.2 second wait, and is
            // hidden only just before the turn changes.
            spellBlock.SetActive(true);
            // Makes the spell sound play at most once, after the first slot whose roll leaves hit
            // true, even though up to four enemies are struck.
            bool sfxDone = false; // temporal to avoid the sfx in every hit

            RstAtkIndicators();  // hide the objetive selector

            // Each of the four slot blocks runs the same steps on the shared field target. Only
            // this first block also refreshes the spell info.
            if (enemyObj1 != -1)
            {
                // Assign new target if protected
                target = enemyObj1 - 4;

                // Redirects the hit to the protecting unit. For example, if slot 5 is protected
                // and targetProtector[5] is 7, target goes from 1 to 3, so enemy 3 takes the hit
                // and the effects play on slot 7.
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                // Find the spell info
                Spell spell = InitManager.spellRoster.Where(
                    p => p.Id == 70).FirstOrDefault();

                // Find the stats of the alive units
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                // target has already been redirected, so these stats belong to the unit actually
                // being hit. If spell 70 is missing from spellRoster, FirstOrDefault returns null
                // and the spell accesses above throw.
                Enemy enemy = EnemyManager.enemies[target];

                // Adjusting GUI information
                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

                // Accuracy controller
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

                // Damage controller
                dmg = scriptActionBehaviour.Damage(spell.Damage,
            ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100,
            ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

                // Sequence animations
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                // The bounds passed to Damage scale the ally's base damage by buff minus debuff
                // percent. For example, MinDamage 10 with BuffDmg 20 and DebuffDmg 0 gives a lower
                // bound of 10 + 2 - 0 = 12.
                ManageTexts(0, (target + 4));

                // On a hit, a second AccuracyController call rolls the stun chance with
                // spell.StateAcc against a dodge of 0, before Stun is applied to the enemy's slot.
                if (scriptActionBehaviour.hit == true)
                {
                    // Stun
                    scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);
                    scriptActionBehaviour.Stun((target + 4));
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    // Effect animator index 1 is used for this spell on every struck slot. It is
                    // cleared to null again in the cleanup blocks.
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[1];
                    enemiesAnimators[target].SetBool("hurt", true);


                    // Shows the stun state icon on the same slot that Stun was applied to.
                    scriptActionBehaviour.ActiveStatesImage((target + 4), "Stun");
                }

                // Do damage
                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;

                // Update the info on GUI
                scriptGuiBehaviour.UpdateEnemyHP(target);
            }
            // hit here holds whatever the last AccuracyController call for this slot left. For a
            // target that was hit, that is the stun roll, not the damage roll.
            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 70, false);
                sfxDone = true;
            }

            // The second slot repeats the first block's steps except UpdateSpellInfo, so the spell
            // info is refreshed once per cast.
            if (enemyObj2 != -1)
            {
                // Assign new target if protected
                target = enemyObj2 - 4;

                // Each block redirects on its own. If two selected slots lead to the same
                // protector, that enemy is processed once per slot.
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                // Find the spell info
                Spell spell = InitManager.spellRoster.Where(
                    p => p.Id == 70).FirstOrDefault();

                // Find the stats of the alive units
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                // Ally and spell are looked up again in each block, so they reflect any change
                // made by the previous block.
                Enemy enemy = EnemyManager.enemies[target];

                // Accuracy controller
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

                // Damage controller
                dmg = scriptActionBehaviour.Damage(spell.Damage,
            ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100,
            ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

                // Sequence animations
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                ManageTexts(0, (target + 4));

                // The Hp subtraction after this branch runs whether the roll hit or not. Armor
                // then scales dmg: dmg 20 with DebuffArmor 10 and BuffArmor 25 removes 20 + 2 - 5
                // = 17 Hp.
                if (scriptActionBehaviour.hit == true)
                {
                    // Stun
                    scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);
                    scriptActionBehaviour.Stun((target + 4));
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[1];
                    enemiesAnimators[target].SetBool("hurt", true);


                    scriptActionBehaviour.ActiveStatesImage((target + 4), "Stun");
                }

                // Do damage
                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;

                // Update the info on GUI
                scriptGuiBehaviour.UpdateEnemyHP(target);
            }
            // This sound check runs even when enemyObj2 is -1, so it reads the hit left by an
            // earlier slot.
            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 70, false);
                sfxDone = true;
            }

            // The third slot repeats the same hit, stun, damage and HP update steps.
            if (enemyObj3 != -1)
            {
                // Assign new target if protected
                target = enemyObj3 - 4;

                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                // Find the spell info
                Spell spell = InitManager.spellRoster.Where(
                    p => p.Id == 70).FirstOrDefault();

                // Find the stats of the alive units
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                // Accuracy controller
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

                // Damage controller
                dmg = scriptActionBehaviour.Damage(spell.Damage,
            ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100,
            ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

                // Sequence animations
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                ManageTexts(0, (target + 4));

                if (scriptActionBehaviour.hit == true)
                {
                    // Stun
                    scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);
                    scriptActionBehaviour.Stun((target + 4));
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[1];
                    enemiesAnimators[target].SetBool("hurt", true);


                    scriptActionBehaviour.ActiveStatesImage((target + 4), "Stun");
                }

                // Do damage
                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;

                // Update the info on GUI
                scriptGuiBehaviour.UpdateEnemyHP(target);

            }
            // Once sfxDone is true, the remaining checks in this cast never replay the sound.
            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 70, false);
                sfxDone = true;
            }

            // The fourth slot repeats the same steps.
            if (enemyObj4 != -1)
            {
                // Assign new target if protected
                target = enemyObj4 - 4;

                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                // Find the spell info
                Spell spell = InitManager.spellRoster.Where(
                    p => p.Id == 70).FirstOrDefault();

                // Find the stats of the alive units
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                // Accuracy controller
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

                // Damage controller
                dmg = scriptActionBehaviour.Damage(spell.Damage,
            ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100,
            ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

                // Sequence animations
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                ManageTexts(0, (target + 4));


                // As in the other blocks, the stun attempt and the hurt animation happen only when
                // the damage roll hits.
                if (scriptActionBehaviour.hit == true)
                {
                    // Stun
                    scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);
                    scriptActionBehaviour.Stun((target + 4));
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[1];
                    enemiesAnimators[target].SetBool("hurt", true);


                    scriptActionBehaviour.ActiveStatesImage((target + 4), "Stun");
                }

                // Do damage
                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;

                // Update the info on GUI
                scriptGuiBehaviour.UpdateEnemyHP(target);

            }
            // The final sound check covers a cast where only the fourth slot hit.
            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 70, false);
                sfxDone = true;
            }

            // Lets the attack, hurt and effect animations play before they are reset. All damage
            // has already been applied at this point.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);


            // Clear the effects

            if (enemyObj1 != -1)
            {
                // target was overwritten by the later blocks, so each cleanup block recomputes it
                // from its slot with the same protector redirect. This way the effects are cleared
                // on the unit that actually received them.
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                // Clears the hurt flag and disables and unsets the effect animator that was set up
                // during the hit.
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;

                // ManageTexts is called with -1 at cleanup, where the hit phase called it with 0,
                // for the same slot. EnemyDead then runs for the redirected enemy.
                ManageTexts(-1, (target + 4));

                // Also check if theres a enemy dead
                EnemyDead(target);

            }

            // The second slot is cleaned up the same way.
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

                ManageTexts(-1, (target + 4));

                // Also check if theres a enemy dead
                EnemyDead(target);

            }

            // The third slot is cleaned up the same way.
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

                ManageTexts(-1, (target + 4));

                // Also check if theres a enemy dead
                EnemyDead(target);

            }

            // The fourth slot is cleaned up the same way. Skipped slots (-1) need no cleanup
            // because nothing was started on them.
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

                ManageTexts(-1, (target + 4));

                // Also check if theres a enemy dead
                EnemyDead(target);

            }


            // Cooldown and turn changer
            spellActivated = false;
            // Hides the three cancel buttons shared by the spells. All four coroutines end with
            // this same reset.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // The turn changes only after the flag and UI have been reset, so the next unit starts
            // from the selection phase.
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Single-target spell 71: it strikes one chosen enemy, or that enemy's protector.
    /// </summary>
    IEnumerator Canonazo()
    {
        // Selecting objetives
        if (!spellActivated)
        {
            // Offers only slots 4, 5 and 6. The -1 leaves slot 7 out of the selection.
            SelectAlive(4, 5, 6, -1);
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // The buttons are wired to Spell1. The casting branch does not read enemyObjN and
                // uses only the field target.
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

            scriptGuiBehaviour.UpdateSpellInfo(71);
            spellActivated = true;

        }

        //Activating spell
        else
        {
            spellBlock.SetActive(true);
            // Relies on target already holding the chosen enemy's index (slot minus 4) when this
            // phase starts. It is redirected once to the protector, if there is one.
            if (ActionBehaviour.targetToProtect[target + 4] == true)
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();

            // Find the spell info
            Spell spell = InitManager.spellRoster.Where(
                p => p.Id == 71).FirstOrDefault();

            // Find the stats of the alive units
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            // If spell 71 is missing from the roster, the lookup yields null and the accesses
            // below throw.
            Enemy enemy = EnemyManager.enemies[target];

            // Adjusting GUI information
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

            // Accuracy controller
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

            // Damage controller
            dmg = scriptActionBehaviour.Damage(spell.Damage,
        ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100,
        ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

            // Sequence animations
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            // Only on a hit does the sound play and the effect and hurt animation start. There is
            // no sfxDone guard, because there is a single target.
            if (scriptActionBehaviour.hit == true)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 71, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                // Effect animator index 12 marks this spell on the target slot.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[12];
                enemiesAnimators[target].SetBool("hurt", true);

            }
            // Do damage
            enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;

            // Update the info on GUI
            scriptGuiBehaviour.UpdateEnemyHP(target);

            // The text is managed after damage and the HP update here. Destello does it before
            // them.
            ManageTexts(0, (target + 4));

            // After the wait, the cleanup below uses target directly, since nothing changed it
            // during the cast.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;

            ManageTexts(-1, (target + 4));

            // Also check if theres a enemy dead
            EnemyDead(target);

            // Cooldown and turn changer
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // Resets and hands over the turn in the same order as the other spells.
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Spell 72 strikes up to two chosen enemy slots, with no stun.
    /// </summary>
    IEnumerator DisparoAtronador()
    {
        // Selecting objetives
        if (!spellActivated)
        {
            // Offers only slots 4 and 5, so enemyObj3 and enemyObj4 stay unused by this spell.
            SelectAlive(4, 5, -1, -1);
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // The buttons are wired to Spell2.
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }

            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }


            scriptGuiBehaviour.UpdateSpellInfo(72);
            spellActivated = true;
        }

        //Activating spell
        else
        {
            spellBlock.SetActive(true);
            // As in Destello, limits the spell sound to one play across both hits.
            bool sfxDone = false; // temporal to avoid the sfx in every hit

            RstAtkIndicators();  // hide the objetive selector

            // First slot: redirect, roll, damage and animation, with the spell info refreshed only
            // here.
            if (enemyObj1 != -1)
            {
                // Assign new target if protected
                target = enemyObj1 - 4;

                // Redirects to the protector in the same way as the other spells.
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                // Find the spell info
                Spell spell = InitManager.spellRoster.Where(
                    p => p.Id == 72).FirstOrDefault();

                // Find the stats of the alive units
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                // Adjusting GUI information
                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

                // Accuracy controller
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

                // Damage controller
                dmg = scriptActionBehaviour.Damage(spell.Damage,
            ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100,
            ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

                // Sequence animations
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                // A hit starts the effect and hurt animation. Damage is applied below in either
                // case.
                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    // Effect animator index 19 marks this spell.
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[19];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                // Do damage
                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;

                // Update the info on GUI
                scriptGuiBehaviour.UpdateEnemyHP(target);

                // Text is managed after the HP update, for the redirected slot.
                ManageTexts(0, (target + 4));

            }
            // Plays the sound once if the first slot hit.
            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 72, false);
                sfxDone = true;
            }

            // The second slot repeats the steps without refreshing the spell info.
            if (enemyObj2 != -1)
            {
                // Assign new target if protected
                target = enemyObj2 - 4;

                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                // Find the spell info
                Spell spell = InitManager.spellRoster.Where(
                    p => p.Id == 72).FirstOrDefault();

                // Find the stats of the alive units
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                // Accuracy controller
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

                // Damage controller
                dmg = scriptActionBehaviour.Damage(spell.Damage,
            ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100,
            ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

                // Sequence animations
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                // A hit starts the same effect on the second target.
                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[19];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                // Do damage
                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;

                // Update the info on GUI
                scriptGuiBehaviour.UpdateEnemyHP(target);

                ManageTexts(0, (target + 4));

            }
            // Plays the sound here only if the first slot did not already play it.
            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 72, false);
                sfxDone = true;
            }

            // Waits for the animations before the per-slot cleanup below.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // Clear the effects

            if (enemyObj1 != -1)
            {
                // Recomputes target for slot one, since the second block overwrote it.
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;

                ManageTexts(-1, (target + 4));

                // Also check if theres a enemy dead
                EnemyDead(target);

            }

            // Clears slot two the same way and checks it for death.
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

                ManageTexts(-1, (target + 4));

                // Also check if theres a enemy dead
                EnemyDead(target);

            }
            // Cooldown and turn changer
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // Ends the turn after resetting the shared state.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    /// <summary>
    /// Spell 73 lets the player pick any live enemy but strikes only target. On a hit, it also
    /// stuns the caster.
    /// </summary>
    IEnumerator Nuke()
    {
        // Selecting objetives
        if (!spellActivated)
        {
            // All four slots are offered. Unlike Destello, only the clicked target is hit.
            SelectAlive(4, 5, 6, 7);
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // Shares the Spell3 handler with Destello. Which coroutine runs depends on code
                // outside these methods.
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

            scriptGuiBehaviour.UpdateSpellInfo(73);
            spellActivated = true;
        }

        //Activating spell
        else
        {
            spellBlock.SetActive(true);
            // As in Canonazo, expects target to be set before this phase and redirects it once.
            if (ActionBehaviour.targetToProtect[target + 4] == true)
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();

            // Find the spell info
            Spell spell = InitManager.spellRoster.Where(
                p => p.Id == 73).FirstOrDefault();

            // Find the stats of the alive units
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];

            // Adjusting GUI information
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

            // Accuracy controller
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

            // Damage controller
            dmg = scriptActionBehaviour.Damage(spell.Damage,
        ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100,
        ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);

            // Sequence animations
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);


            // Sound, effect and hurt animation happen only on a hit.
            if (scriptActionBehaviour.hit == true)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 73, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                // Effect animator index 37 marks this spell.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[37];
                enemiesAnimators[target].SetBool("hurt", true);

                // Change his turn state
                scriptActionBehaviour.Stun(TurnBehaviour.activeTurn);
                // Stun and this state image use TurnBehaviour.activeTurn directly, not target + 4,
                // so they apply to the caster's own slot.
                scriptActionBehaviour.ActiveStatesImage(TurnBehaviour.activeTurn, "Stun");
            }

            // Do damage
            enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;

            // Update the info on GUI
            scriptGuiBehaviour.UpdateEnemyHP(target);

            ManageTexts(0, (target + 4));

            // After the wait the effects are cleared on target, and the enemy is checked for
            // death.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;

            ManageTexts(-1, (target + 4));

            // Also check if theres a enemy dead
            EnemyDead(target);

            // Cooldown and turn changer
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // The turn passes even though the caster may have just been stunned. How that stun
            // affects later turns depends on Stun.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
}
