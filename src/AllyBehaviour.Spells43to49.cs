/*
 * Seven two-phase coroutines resolve ally spells 43 to 49 in battle. While spellActivated is
 * false, a call picks enemies among fixed slots through SelectAlive, lights their attack
 * indicators, hooks Spell1, Spell2 or Spell3 onto their buttons and sets spellActivated. A later
 * call takes the else branch: it rolls accuracy, computes damage or a debuff, animates, waits 1.2
 * seconds, clears the effects, checks for deaths and passes the turn. Slots 4 to 7 are enemies, so
 * subtracting 4 from a slot gives its EnemyManager index, and a protected slot is redirected to
 * its protector first. All seven share the class fields target, dmg and enemyObj1 to enemyObj4.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    /// <summary>
    /// Two-target shot: the resolve branch attacks every enemy left in enemyObj1 and enemyObj2
    /// (slots 4 and 5), each with its own accuracy roll and damage, not only the one clicked.
    /// </summary>
    IEnumerator FlechaEnsartadora()
    {
        if (!spellActivated)
        {
            // Fills enemyObj1 and enemyObj2 from slots 4 and 5; every test below treats -1 as a
            // slot with nothing to attack.
            SelectAlive(theEnemy1: 4, theEnemy2: 5);

            RstAtkIndicators();

            //Asigna evento a un enemigo y activa su indicador
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // Both enemies get the same Spell2 listener, and the resolve branch reads
                // enemyObj1 and enemyObj2 rather than the clicked button, so which enemy is
                // clicked does not change the outcome.
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }

            // Spell info is set from the literal Id 43 here and again from the roster entry in the
            // resolve branch.
            scriptGuiBehaviour.UpdateSpellInfo(43);

            // Set last so the next entry takes the resolve branch; only the end of that branch
            // clears it, just before ChangeTurn.
            spellActivated = true;
        }
        else
        {
            // spellBlock stays active for the whole resolve, across the 1.2 second yield, and is
            // hidden only after cleanup.
            spellBlock.SetActive(true);

            // Local flag so the spell sound plays at most once even when both enemies are hit.
            bool sfxDone = false;

            // Clears the indicators lit in the selection phase before any damage is dealt.
            RstAtkIndicators();

            //Selecciona un objetivo y le aplica ?? de daño
            if (enemyObj1 != -1)
            {
                // Slot to enemy index: slot 5 gives target 1. If targetToProtect[5] is set, the
                // attack goes to the protector instead, e.g. targetProtector[5] = 4 makes target
                // 0.
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                // FirstOrDefault returns null when the roster has no spell with Id 43, and the
                // selectedSpell.Id read below would then throw, so the roster must contain that
                // Id.
                Spell selectedSpell = InitManager.spellRoster.Where(p => p.Id == 43).FirstOrDefault();
                // The caster is the ally at index TurnBehaviour.activeTurn; the same index selects
                // its animators.
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(selectedSpell.Id); 
                // The spell's accuracy is added to the ally's and set against the enemy's dodge;
                // the result is read afterwards from scriptActionBehaviour.hit.
                scriptActionBehaviour.AccuracyController(
                    ally.Critical,
                    ally.Accuracy + selectedSpell.Accuracy,
                    enemy.Dodge
                );
                // Both damage bounds are scaled the same way by the percentage buff and debuff:
                // with MinDamage 10, BuffDmg 20 and DebuffDmg 10 the lower bound is 10 + 2 - 1 =
                // 11.
                dmg = scriptActionBehaviour.Damage(
                    selectedSpell.Damage, 
                    (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                    (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100)
                );

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                // Effect animation and hurt state start only on a hit; spellsAnimators is indexed
                // by slot (target + 4), enemiesAnimators by enemy index (target).
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[16];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                // Armor percentages adjust the loss: dmg 20 with DebuffArmor 25 and BuffArmor 10
                // removes 20 + 5 - 2 = 23 HP. This runs outside the hit check, so on a miss the
                // loss is whatever Damage returned.
                enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100));
                scriptGuiBehaviour.UpdateEnemyHP(target);
                // ManageTexts is called with num 0 after damage, with 12 after Merma's debuff and
                // with -1 in every cleanup, always keyed by slot.
                ManageTexts(num: 0, target + 4);
            }
            // hit holds the first enemy's roll here, so the sound plays only if that roll hit.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 43, false);
                sfxDone = true;
            }

            // The second enemy repeats the same steps with a fresh accuracy roll, so one arrow can
            // miss while the other hits; target and dmg are overwritten.
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell selectedSpell = InitManager.spellRoster.Where(p => p.Id == 43).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(
                    ally.Critical,
                    ally.Accuracy + selectedSpell.Accuracy,
                    enemy.Dodge
                );
                dmg = scriptActionBehaviour.Damage(
                    selectedSpell.Damage,
                    (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                    (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100)
                );

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[16];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100));
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(num: 0, target + 4);
            }
            // sfxDone is still false here only when the first block played no sound, so a hit on
            // the second enemy alone still plays it once.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 43, false);
                sfxDone = true;
            }

            // Animations and texts stay visible for 1.2 seconds before they are reset.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            //Desactiva animación de ataque, particulas, y revisa si está muerto
            if (enemyObj1 != -1)
            {
                // target now holds the second enemy, so each slot's index, protector redirect
                // included, is worked out again to switch off the right animators and run
                // EnemyDead on it.
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(num: -1, target + 4);
                // EnemyDead runs after the hurt state and texts are cleared, once for each
                // attacked slot.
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
                ManageTexts(num: -1, target + 4);
                EnemyDead(target);
            }

            //Pasa turno
            spellActivated = false;

            // With spellActivated reset, the next spell starts in its selection phase; the three
            // cancel buttons and the block are hidden before the turn passes.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);

            // ChangeTurn comes last, after every HP change and death check of this spell.
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Same two-target flow as FlechaEnsartadora, but over slots 6 and 7 with spell 44 and effect
    /// animation 11.
    /// </summary>
    IEnumerator NubeDeFlechas()
    {
        if (!spellActivated)
        {
            // Only enemies in slots 6 and 7 are offered, both on the Spell3 listener.
            SelectAlive(theEnemy1: 6, theEnemy2: 7);

            RstAtkIndicators();

            //Asigna evento a un enemigo y activa su indicador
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

            scriptGuiBehaviour.UpdateSpellInfo(44);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            bool sfxDone = false;

            RstAtkIndicators();

            //Selecciona un objetivo y le aplica ?? de daño
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell selectedSpell = InitManager.spellRoster.Where(p => p.Id == 44).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(selectedSpell.Id);
                scriptActionBehaviour.AccuracyController(
                    ally.Critical,
                    ally.Accuracy + selectedSpell.Accuracy,
                    enemy.Dodge
                );
                dmg = scriptActionBehaviour.Damage(
                    selectedSpell.Damage,
                    (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                    (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100)
                );
                // Here HP and text are updated before the attack animation starts; dmg is already
                // computed, so the order does not change the values.
                enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100));
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(num: 0, target + 4);

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[11];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
            }
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 44, false);
                sfxDone = true;
            }

            if (enemyObj2 != -1)
            {
                // Second enemy: fresh roll and damage, overwriting target and dmg as in the first
                // block.
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell selectedSpell = InitManager.spellRoster.Where(p => p.Id == 44).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(
                    ally.Critical,
                    ally.Accuracy + selectedSpell.Accuracy,
                    enemy.Dodge
                );
                dmg = scriptActionBehaviour.Damage(
                    selectedSpell.Damage,
                    (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                    (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100)
                );
                enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100));
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(num: 0, target + 4);

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[11];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
            }
            // Plays the sound once when only the second enemy was hit.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 44, false);
                sfxDone = true;
            }

            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            //Desactiva animación de ataque, particulas, y revisa si está muerto
            if (enemyObj1 != -1)
            {
                // Recomputes each slot's index, protector redirect included, because target still
                // holds the second enemy.
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(num: -1, target + 4);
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
                ManageTexts(num: -1, target + 4);
                EnemyDead(target);
            }

            //Pasa turno
            spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);

            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Single-target strike: the selection phase offers slots 4 and 5 on the Spell1 listener, and
    /// the resolve branch hits only the enemy already held in target.
    /// </summary>
    IEnumerator CortePreciso()
    {
        if (!spellActivated)
        {
            SelectAlive(theEnemy1: 4, theEnemy2: 5);

            RstAtkIndicators();

            //Asigna evento a un enemigo y activa su indicador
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

            scriptGuiBehaviour.UpdateSpellInfo(45);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            // target must already hold the chosen enemy index (slot minus 4) on entry; the
            // protector redirect is applied before anything reads it.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();

            // Requires a roster entry with Id 45, since FirstOrDefault returns null otherwise and
            // selectedSpell.Id throws.
            Spell selectedSpell = InitManager.spellRoster.Where(p => p.Id == 45).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(selectedSpell.Id); 
            scriptActionBehaviour.AccuracyController(
                ally.Critical,
                ally.Accuracy + selectedSpell.Accuracy,
                enemy.Dodge
            );
            dmg = scriptActionBehaviour.Damage(
                selectedSpell.Damage,
                (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100)
            );

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit)
            {
                // Sound plays inside the hit branch, so a miss is silent.
                ControlSpellSfx(TurnBehaviour.activeTurn, 45, false);

                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[17];
                enemiesAnimators[target].SetBool("hurt", true);
            }
            // Same armor adjustment as the other spells, also applied on a miss with whatever
            // Damage returned.
            enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100));
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(num: 0, target + 4);

            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // With a single target no recompute is needed; the same target index is reset and
            // checked for death.
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(num: -1, target + 4);
            EnemyDead(target);

            //Pasa turno
            spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);

            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Single-target strike over slots 4, 5 and 6. On a hit it makes a second roll for a status
    /// effect whose damage replaces the base damage, and it can advance quest progress.
    /// </summary>
    IEnumerator CorteVisceral()
    {
        if (!spellActivated)
        {
            // Three enemy slots are offered here, all on the Spell2 listener.
            SelectAlive(theEnemy1: 4, theEnemy2: 5, theEnemy3: 6);

            RstAtkIndicators();

            //Asigna evento a un enemigo y activa su indicador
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

            scriptGuiBehaviour.UpdateSpellInfo(46);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            // target must already hold the chosen enemy index on entry; it is redirected to a
            // protector if one is set.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();

            Spell selectedSpell = InitManager.spellRoster.Where(p => p.Id == 46).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(selectedSpell.Id); 
            scriptActionBehaviour.AccuracyController(
                ally.Critical,
                ally.Accuracy + selectedSpell.Accuracy,
                enemy.Dodge
            );
            dmg = scriptActionBehaviour.Damage(
                selectedSpell.Damage,
                (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100)
            );

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 46, false);

                // The second roll uses the spell's StateAcc instead of its Accuracy and a dodge of
                // 0, so the enemy's dodge plays no part; it overwrites hit.
                scriptActionBehaviour.AccuracyController(
                    ally.Critical,
                    ally.Accuracy + selectedSpell.StateAcc,
                    0
                );
                if (scriptActionBehaviour.hit)
                {
                    // Quest progress counts only when this state roll hits: the main quest
                    // advances when questCompleted[10] is 1, and the daily quest when dqc is 1 and
                    // dqid is 12.
                    if (DataBase.questCompleted[10] == 1)
                    {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }
                    if (DataBase.dqc == 1)
                    {
                        if (DataBase.dqid == 12)
                        {
                            scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                        }
                    }
                }
                // States runs whatever the second roll gave, and its return replaces the Damage
                // result, so after a first-roll hit the HP loss below is built from the States
                // value, not the base damage.
                dmg = scriptActionBehaviour.States(
                    target + 4,
                    selectedSpell.StateDmg,
                    selectedSpell.State,
                    selectedSpell.turnsState
                );

                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[6];
                enemiesAnimators[target].SetBool("hurt", true);
                // Shows the status icon named by the spell's State on the target slot.
                scriptActionBehaviour.ActiveStatesImage(target + 4, selectedSpell.State);
            }
            // After a first-roll miss dmg is still the Damage result, adjusted by armor as
            // elsewhere.
            enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100));
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(num: 0, target + 4);

            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(num: -1, target + 4);
            EnemyDead(target);

            //Pasa turno
            spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);

            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Single-target strike on slots 4 and 5 that, on a hit, also rolls and applies a stun.
    /// </summary>
    IEnumerator Culatazo()
    {
        if (!spellActivated)
        {
            SelectAlive(theEnemy1: 4, theEnemy2: 5);

            RstAtkIndicators();

            //Asigna evento a un enemigo y activa su indicador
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

            scriptGuiBehaviour.UpdateSpellInfo(47);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            // target must already hold the chosen enemy index; the protector redirect comes first.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();

            Spell selectedSpell = InitManager.spellRoster.Where(p => p.Id == 47).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(selectedSpell.Id); 
            scriptActionBehaviour.AccuracyController(
                ally.Critical,
                ally.Accuracy + selectedSpell.Accuracy,
                enemy.Dodge
            );
            dmg = scriptActionBehaviour.Damage(
                selectedSpell.Damage,
                (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100)
            );

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            // Damage text is raised before the hit check and before HP is reduced, so it also
            // appears on a miss.
            ManageTexts(num: 0, target + 4);
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 47, false);
                //Atordamiento
                scriptActionBehaviour.AccuracyController(
                    ally.Critical,
                    selectedSpell.StateAcc, //Atordamiento
                    0
                );
                // The stun roll above uses StateAcc alone, without the ally's Accuracy, and a
                // dodge of 0; Stun is called whatever that roll returned, and the Stun icon
                // follows.
                scriptActionBehaviour.Stun(target + 4);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[1];
                enemiesAnimators[target].SetBool("hurt", true);
                scriptActionBehaviour.ActiveStatesImage(target + 4, "Stun");
            }
            // HP loss uses the first roll's dmg with the usual armor adjustment, on hit or miss.
            enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100));
            scriptGuiBehaviour.UpdateEnemyHP(target);

            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(num: -1, target + 4);
            // EnemyDead is checked on the same single target after cleanup.
            EnemyDead(target);

            //Pasa turno
            spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);

            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Single-target shot on slots 4 and 5 with the Spell1 listener, spell 48 and effect animation
    /// 13, resolved like CortePreciso.
    /// </summary>
    IEnumerator FlechaMagica()
    {
        if (!spellActivated)
        {
            SelectAlive(theEnemy1: 4, theEnemy2: 5);

            RstAtkIndicators();

            //Asigna evento a un enemigo y activa su indicador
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

            scriptGuiBehaviour.UpdateSpellInfo(48);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            // target must already hold the chosen enemy index; a protector takes the hit if one is
            // set.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();

            //Selecciona un objetivo y le aplica ?? de daño
            Spell selectedSpell = InitManager.spellRoster.Where(p => p.Id == 48).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];

            // selectedSpell.Id throws if the roster lacks Id 48, since FirstOrDefault then returns
            // null.
            scriptGuiBehaviour.UpdateSpellInfo(selectedSpell.Id);
            scriptActionBehaviour.AccuracyController(
                ally.Critical,
                ally.Accuracy + selectedSpell.Accuracy,
                enemy.Dodge
            );
            dmg = scriptActionBehaviour.Damage(
                selectedSpell.Damage,
                (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100)
            );

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit)
            {
                // Sound and effect run only on a hit.
                ControlSpellSfx(TurnBehaviour.activeTurn, 48, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[13];
                enemiesAnimators[target].SetBool("hurt", true);
            }
            // Armor-adjusted HP loss, applied whether or not the roll hit.
            enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100));
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(num: 0, target + 4);

            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(num: -1, target + 4);
            EnemyDead(target);

            //Pasa turno
            spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);

            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Armor debuff on one enemy from any of slots 4 to 7. It deals no damage, so no HP update or
    /// death check follows. A hit sets the enemy's DebuffArmor, which raises the loss from every
    /// armor-adjusted attack in this class.
    /// </summary>
    IEnumerator Merma()
    {
        if (!spellActivated)
        {
            // All four enemy slots are offered, each on the Spell3 listener.
            SelectAlive(theEnemy1: 4, theEnemy2: 5, theEnemy3: 6, theEnemy4: 7);

            RstAtkIndicators();

            //Asigna evento a un enemigo y activa su indicador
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

            scriptGuiBehaviour.UpdateSpellInfo(49);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            // target must already hold the chosen enemy index; a protector receives the debuff if
            // one is set.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();

            Spell selectedSpell = InitManager.spellRoster.Where(p => p.Id == 49).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(selectedSpell.Id);
            // Dodge is passed as 0, so only the ally's Accuracy plus the spell's decides the hit.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + selectedSpell.Accuracy, 0);
            // The value is computed from the spell's Debuff for the armor stat, but it is stored
            // on the enemy only on a hit.
            debuff = scriptActionBehaviour.Debuff(
                target + 4,
                selectedSpell.Debuff,
                "armor"
            ); //Merma de armadura

            //Animación de conjurar hechizo
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            // The cast effect plays on the caster's own slot, indexed by activeTurn, while the
            // target's effect uses effectAnimators rather than spellsAnimators.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 49, false);
                effectAnimators[target + 4].gameObject.SetActive(true);
                effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[8];
                // DebuffArmor is replaced, not added to, so casting twice keeps only the latest
                // value; with DebuffArmor 25, a later dmg of 20 removes 20 + 5 = 25 HP before
                // BuffArmor is taken off.
                enemy.DebuffArmor = debuff;
                scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");
            }
            // The num 12 text shows on the slot whether or not the debuff hit.
            ManageTexts(num: 12, target + 4);

            yield return new WaitForSeconds(1.2f);

            // Resets both the caster's cast animation and the target's effect animator; nothing
            // calls EnemyDead because HP is unchanged.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[target + 4].gameObject.SetActive(false);
            effectAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(num: -1, target + 4);

            //Pasa turno
            spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);

            // The turn passes only after the debuff and all cleanup are done.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
}
