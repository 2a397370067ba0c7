/*
 * Implements ally spells 6 to 11 as two-phase coroutines that share state through AllyBehaviour's
 * fields. On a run with spellActivated false, a spell marks its possible targets by turning on
 * their attack indicators and wiring their buttons to Spell1, Spell2 or Spell3, shows the spell
 * info, and sets spellActivated. On the next run it resolves the spell, waits 1.2 seconds for the
 * animations, switches the effects off, clears spellActivated and calls ChangeTurn. In the shared
 * slot arrays, slots 0 to 3 are allies and 4 to 7 are enemies, so an index into
 * EnemyManager.enemies is the slot minus 4. Enemy-target spells send a hit on a protected enemy to
 * its protector, and damage is scaled first by the caster's damage percentages and then by the
 * enemy's armor percentages.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    //Shares the same name with the spell's identifier.
    //All spells must be initialized inside this class.

    IEnumerator SoplidoToxico()
    {
        /*
            SPELL 6
            SOPLIDO TOXICO.

            CONTINUES QUEST 9

            Al ser un ataque en area de efecto seleccionar dos enemigos y aplicar dmg a ambos.
            Dañan la armadura enemiga causando un 45% mas de daño.
            Acc(length valor=100) por defecto 

            Daño mínimo 10
            Daño máximo 20
            Hechizo ofensivo en área de efecto.       
        */

        if (!spellActivated)
        {
            // Candidate slots 6 and 7 are passed to SelectAlive, which fills enemyObj1 and
            // enemyObj2. Later code treats -1 in either field as no target for that position.
            SelectAlive(6, 7, -1, -1);
            RstAtkIndicators();

            // Each available slot gets its indicator and a Spell3 listener. Resolution strikes
            // every available slot through enemyObj1 and enemyObj2, so the clicked slot does not
            // pick a single target here.
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(() => Spell3());
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(() => Spell3());
            }

            scriptGuiBehaviour.UpdateSpellInfo(6);
            // With spellActivated set, the next run of this coroutine takes the resolution branch
            // below.
            spellActivated = true;
        }
        else
        {
            // spellBlock stays active through the whole resolution, including the 1.2 second wait,
            // and is turned off just before ChangeTurn.
            spellBlock.SetActive(true);
            // sfxDone lets the spell sound play at most once, even though two targets are
            // resolved.
            bool sfxDone = false;
            RstAtkIndicators();

            if (enemyObj1 != -1)
            {
                // Converts the slot (4 to 7) into an enemy index (0 to 3). If that slot is marked
                // in targetToProtect, the hit goes to the slot stored in targetProtector,
                // converted the same way. For example, slot 6 protected by slot 4 resolves to
                // enemy 0. Two protected targets with the same protector both land on that
                // protector.
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                // Accuracy, Damage, StateAcc, StateDmg, State and turnsState all come from the
                // roster entry whose Id is 6.
                var spell = InitManager.spellRoster.Where(p => p.Id == 6).FirstOrDefault();

                var ally = InitManager.allies[TurnBehaviour.activeTurn];

                var enemy = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
                // The roll uses the caster's Critical and Accuracy plus the spell's Accuracy,
                // against the enemy's Dodge. Its outcome is read afterwards from
                // scriptActionBehaviour.hit.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

                // Both ends of the damage range are raised by BuffDmg percent and lowered by
                // DebuffDmg percent of the caster's base value. For example, MinDamage 10 with
                // BuffDmg 20 and DebuffDmg 10 gives 10 + 2 - 1 = 11 for the low end.
                dmg = scriptActionBehaviour.Damage(spell.Damage, (ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100)) - (ally.MinDamage * ally.DebuffDmg / 100), (ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100)) - (ally.MaxDamage * ally.DebuffDmg / 100));
                // Armor then scales the rolled damage: DebuffArmor adds a share and BuffArmor
                // removes one. For example, 20 damage against DebuffArmor 45 and BuffArmor 0 takes
                // 20 + 9 = 29 Hp. This line runs before hit is checked, so it runs on a miss too.
                enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100));

                scriptGuiBehaviour.UpdateEnemyHP(target);
                // ManageTexts code 0 follows every damage hit in this file. The same slot gets
                // code -1 after the wait.
                ManageTexts(0, target + 4);

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit == true)
                {
                    // The second roll uses spell.StateAcc alone and zero dodge. It overwrites hit
                    // and gates only the quest progress; States and the effect animation below run
                    // after any first hit.
                    scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);

                    if (scriptActionBehaviour.hit == true)
                    {
                        // The active quest advances when questCompleted[9] is 1. The daily quest
                        // advances when dqc is 1 and dqid is 11.
                        if (DataBase.questCompleted[9] == 1)
                        {
                            scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                        }
                        if (DataBase.dqc == 1 && DataBase.dqid == 11)
                        {
                            scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                        }
                    }

                    // States receives the enemy slot, StateDmg, State and turnsState. Its return
                    // value replaces dmg, which has already been taken off Hp above.
                    dmg = scriptActionBehaviour.States(target + 4, spell.StateDmg, spell.State, spell.turnsState);

                    // The effect animator at the enemy slot gets effectAnimations[5], and the
                    // enemy's hurt flag is set. Both are undone for the same slot after the wait.
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[5];
                    enemiesAnimators[target].SetBool("hurt", true);

                    scriptActionBehaviour.ActiveStatesImage(target + 4, spell.State);
                }
            }

            // At this point hit holds the last roll made for the first target: the state roll if
            // the first roll hit, otherwise the missed first roll. If the sound does not play
            // here, the second target's outcome gets another chance below.
            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 6, false);
                sfxDone = true;
            }

            // The second target repeats the first target's steps in the shared target field, so
            // target ends on the second enemy. UpdateSpellInfo is not called again.
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                var spell = InitManager.spellRoster.Where(p => p.Id == 6).FirstOrDefault();

                var ally = InitManager.allies[TurnBehaviour.activeTurn];

                var enemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

                dmg = scriptActionBehaviour.Damage(spell.Damage, (ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100)) - (ally.MinDamage * ally.DebuffDmg / 100), (ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100)) - (ally.MaxDamage * ally.DebuffDmg / 100));
                enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100));

                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit == true)
                {
                    scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);

                    if (scriptActionBehaviour.hit == true)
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

                    dmg = scriptActionBehaviour.States(target + 4, spell.StateDmg, spell.State, spell.turnsState);

                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[5];
                    enemiesAnimators[target].SetBool("hurt", true);

                    scriptActionBehaviour.ActiveStatesImage(target + 4, spell.State);
                }
            }

            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 6, false);
                sfxDone = true;
            }

            // The wait gives the attack, hurt and effect animations time to play before they are
            // switched off.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // target now refers to the second enemy, so each slot is converted and redirected
            // again. This reaches the enemy that was animated, as long as targetToProtect and
            // targetProtector are the same as before the wait.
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

                // EnemyDead is called for each struck enemy only after its animations have been
                // switched off.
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

            // spellActivated is cleared before ChangeTurn, so the next cast starts in the
            // targeting branch.
            spellActivated = false;

            // All three cancelSpells objects are hidden, whichever one was shown for this cast.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);

            scriptTurnBehaviour.ChangeTurn();
        }
    }

    IEnumerator SentenciaVenenosa()
    {
        /*
            ID 7
            SENTENCIA VENENOSA

            Ataque melee == ids 5 6 7
            Dañan la armadura enemiga causando un 50% mas de daño.
            Pueden aplicar veneno debilitando al enemigo 5 turnos con un 60%.
            El daño es un 10% mas que el ataque normal.
            Acc(length valor=120) por defecto 
        */

        if (!spellActivated)
        {
            // Slots 4, 5 and 6 are the candidates; slot 7 is never offered to this spell.
            SelectAlive(4, 5, 6, -1);
            RstAtkIndicators();

            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // Every available slot is wired to Spell1, but resolution below strikes only one
                // enemy, through target.
                charBtns[enemyObj1].onClick.AddListener(() => Spell1());
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(() => Spell1());
            }
            if (enemyObj3 != -1)
            {
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(() => Spell1());
            }

            scriptGuiBehaviour.UpdateSpellInfo(7);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // target already holds the chosen enemy index when this branch runs; this method never
            // assigns it from enemyObj. Only the protector redirect is applied here, using slot =
            // target + 4.
            if (ActionBehaviour.targetToProtect[target + 4] == true)
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();

            var spell = InitManager.spellRoster.Where(p => p.Id == 7).FirstOrDefault();

            var ally = InitManager.allies[TurnBehaviour.activeTurn];

            var enemy = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

            dmg = scriptActionBehaviour.Damage(spell.Damage, (ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100)) - (ally.MinDamage * ally.DebuffDmg / 100), (ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100)) - (ally.MaxDamage * ally.DebuffDmg / 100));
            enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100));

            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            // On a hit the sound plays at once. A second roll then adds the caster's Accuracy to
            // StateAcc with zero dodge, and only that roll gates progress for quest 9 and daily
            // quest 11.
            if (scriptActionBehaviour.hit == true)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 22, false);

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.StateAcc, 0);

                if (scriptActionBehaviour.hit == true)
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

                // As in spell 6, States and effectAnimations[5] run for any first hit, whatever
                // the second roll gave.
                dmg = scriptActionBehaviour.States(target + 4, spell.StateDmg, spell.State, spell.turnsState);

                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[5];
                enemiesAnimators[target].SetBool("hurt", true);

                scriptActionBehaviour.ActiveStatesImage(target + 4, spell.State);
            }

            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // Cleanup uses the same redirected target as the hit, because nothing reassigns it
            // during the wait in this method.
            enemiesAnimators[target].SetBool("hurt", false);

            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;

            ManageTexts(-1, target + 4);
            // EnemyDead runs whether the attack hit or missed.
            EnemyDead(target);

            spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);

            scriptTurnBehaviour.ChangeTurn();
        }
    }

    IEnumerator BrisaSanadora()
    {
        /*
            SPELL 8
            BRISA SANADORA
            Cura a un objetivo, Probabilidad 100%.
            El valor se calcula en base al Daño total + 10% del daño
            ACC 0
        */
        if (!spellActivated)
        {
            // Targets are ally slots 0 to 3, and no SelectAlive call is made. An ally is offered
            // only if it exists and its Hp is below DataBase.maxHP for that slot, so when every
            // ally is at full health no button is wired.
            RstAtkIndicators();

            if (InitManager.allies[0] != null)
            {
                if (InitManager.allies[0].Hp < DataBase.maxHP[0])
                {
                    atkIndicators[0].SetActive(true);
                    charBtns[0].onClick.AddListener(() => Spell2());
                }
            }
            if (InitManager.allies[1] != null)
            {
                if (InitManager.allies[1].Hp < DataBase.maxHP[1])
                {
                    atkIndicators[1].SetActive(true);
                    charBtns[1].onClick.AddListener(() => Spell2());
                }
            }
            if (InitManager.allies[2] != null)
            {
                if (InitManager.allies[2].Hp < DataBase.maxHP[2])
                {
                    atkIndicators[2].SetActive(true);
                    charBtns[2].onClick.AddListener(() => Spell2());
                }
            }
            if (InitManager.allies[3] != null)
            {
                if (InitManager.allies[3].Hp < DataBase.maxHP[3])
                {
                    atkIndicators[3].SetActive(true);
                    charBtns[3].onClick.AddListener(() => Spell2());
                }
            }

            // Setting spellActivated here does not depend on any ally having been offered.
            scriptGuiBehaviour.UpdateSpellInfo(8);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            RstAtkIndicators();

            var spell = InitManager.spellRoster.Where(p => p.Id == 8).FirstOrDefault();

            var ally = InitManager.allies[TurnBehaviour.activeTurn];

            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            // The roll uses zero dodge. This method never reads hit; the heal amount alone decides
            // the feedback below.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);

            heal = scriptActionBehaviour.Healing(spell.Healing);

            // target is an ally index here, so there is no slot offset and no protector redirect.
            // Hp is clamped to maxHP: an ally at 80 of 100 healed for 30 ends at 100.
            InitManager.allies[target].Hp += heal;

            if (InitManager.allies[target].Hp >= DataBase.maxHP[target])
            {
                InitManager.allies[target].Hp = DataBase.maxHP[target];
            }

            // The caster plays the spell pose, and spellAnimation runs on the caster's own spell
            // animator, not on the target.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);

            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            // A heal of 0 skips the sound and the effectAnimations[2] effect on the target, but
            // the HP bar and ManageTexts code 1 are still updated.
            if (heal != 0)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 23, false);

                effectAnimators[target].gameObject.SetActive(true);
                effectAnimators[target].runtimeAnimatorController = effectAnimations[2];
            }

            scriptGuiBehaviour.UpdateAllyHP(target, false);
            ManageTexts(1, target);

            yield return new WaitForSeconds(1.2f);
            // Unlike the damage spells, the text is cleared straight after the wait, and EnemyDead
            // is not called because no enemy Hp changed.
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

    IEnumerator Reduccion()
    {
        /*
            Id 9
            REDUCCIÓN
            Reduce el daño del enemigo en base al ataque, probabilidad 100% acc 140
            Reduce un 50% del total de su ataque.
        */

        if (!spellActivated)
        {
            // All four enemy slots are candidates, and each available one is wired to Spell3.
            SelectAlive(4, 5, 6, 7);
            RstAtkIndicators();

            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(() => Spell3());
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(() => Spell3());
            }
            if (enemyObj3 != -1)
            {
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(() => Spell3());
            }
            if (enemyObj4 != -1)
            {
                atkIndicators[enemyObj4].SetActive(true);
                charBtns[enemyObj4].onClick.AddListener(() => Spell3());
            }

            scriptGuiBehaviour.UpdateSpellInfo(9);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // Same redirect as the other single-target spells: a protected enemy passes the debuff
            // to its protector.
            if (ActionBehaviour.targetToProtect[target + 4] == true)
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();

            var spell = InitManager.spellRoster.Where(p => p.Id == 9).FirstOrDefault();

            var enemy = EnemyManager.enemies[target];

            var ally = InitManager.allies[TurnBehaviour.activeTurn];

            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

            // Debuff is computed for the enemy slot from spell.Debuff with the "dmg" kind before
            // hit is checked. It reaches the enemy only on a hit.
            debuff = scriptActionBehaviour.Debuff(target + 4, spell.Debuff, "dmg");

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);

            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            // The caster's spell pose and spellAnimation start on hit and miss alike; only the
            // sound, the effectAnimations[4] effect and the debuff itself depend on hit.
            if (scriptActionBehaviour.hit == true)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 9, false);

                effectAnimators[target + 4].gameObject.SetActive(true);
                effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[4];
                // Assigning the value replaces any DebuffDmg the enemy already had rather than
                // adding to it. The AtkDown state image is shown alongside.
                enemy.DebuffDmg = debuff;

                scriptActionBehaviour.ActiveStatesImage(target + 4, "AtkDown");
            }

            // ManageTexts code 10 runs on a hit and on a miss.
            ManageTexts(10, target + 4);

            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);

            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;

            effectAnimators[target + 4].gameObject.SetActive(false);
            effectAnimators[target + 4].runtimeAnimatorController = null;

            // Reduccion changes no Hp, so no EnemyDead check follows the cleanup.
            ManageTexts(-1, target + 4);

            spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);

            scriptTurnBehaviour.ChangeTurn();
        }
    }

    IEnumerator CorteSangrante()
    {
        /*
            SPELL 10
            CORTE SANGRANTE

            Dañan la armadura enemiga causando un 30% mas de daño.
            Pueden aplicar veneno debilitando al enemigo 5 turnos con un 50%.
            El daño es un 10% mas que el ataque normal.
            Acc(length valor=120) por defecto 
        */

        if (!spellActivated)
        {
            // Only slots 4 and 5 are candidates, each wired to Spell1.
            SelectAlive(4, 5, -1, -1);
            RstAtkIndicators();

            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(() => Spell1());
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(() => Spell1());
            }

            scriptGuiBehaviour.UpdateSpellInfo(10);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // target arrives already set; a protected enemy passes the hit to its protector.
            if (ActionBehaviour.targetToProtect[target + 4] == true)
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();

            var spell = InitManager.spellRoster.Where(p => p.Id == 10).FirstOrDefault();

            var ally = InitManager.allies[TurnBehaviour.activeTurn];

            var enemy = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

            // This uses the same buff, debuff and armor scaling as the other damage spells, with
            // spell 10's Damage value.
            dmg = scriptActionBehaviour.Damage(spell.Damage, (ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100)) - (ally.MinDamage * ally.DebuffDmg / 100), (ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100)) - (ally.MaxDamage * ally.DebuffDmg / 100));
            enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100));

            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            // On a hit the sound plays. A second roll of Accuracy plus StateAcc with zero dodge
            // then gates progress for quest 10 and daily quest 12.
            if (scriptActionBehaviour.hit == true)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 10, false);

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.StateAcc, 0);

                if (scriptActionBehaviour.hit == true)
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

                // States runs for any first hit, independent of the second roll, and overwrites
                // dmg after the Hp subtraction.
                dmg = scriptActionBehaviour.States(target + 4, spell.StateDmg, spell.State, spell.turnsState);

                spellsAnimators[target + 4].gameObject.SetActive(true);
                // This spell's effect at the enemy slot is effectAnimations[6].
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[6];
                enemiesAnimators[target].SetBool("hurt", true);

                scriptActionBehaviour.ActiveStatesImage(target + 4, spell.State);
            }

            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            enemiesAnimators[target].SetBool("hurt", false);

            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;

            ManageTexts(-1, target + 4);
            // EnemyDead checks the struck enemy after the wait, on a hit or a miss.
            EnemyDead(target);

            spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);

            scriptTurnBehaviour.ChangeTurn();
        }
    }

    IEnumerator CortePerforante()
    {
        /*
            SPELL 11
            CORTE PERFORANTE

            Dañan la armadura enemiga causando un 50% mas de daño.
            El daño es un 30% mas que el ataque normal.
            Acc(length valor=120) por defecto 
        */

        if (!spellActivated)
        {
            // Candidates are slots 5 and 6, wired to Spell2. Confirming strikes every available
            // one of them.
            SelectAlive(5, 6, -1, -1);
            RstAtkIndicators();

            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(() => Spell2());
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(() => Spell2());
            }

            scriptGuiBehaviour.UpdateSpellInfo(11);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // As in spell 6, sfxDone keeps the sound to a single play across both targets.
            bool sfxDone = false;
            RstAtkIndicators();

            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                var spell = InitManager.spellRoster.Where(p => p.Id == 11).FirstOrDefault();

                var ally = InitManager.allies[TurnBehaviour.activeTurn];

                var enemy = EnemyManager.enemies[target];

                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

                // This spell has no state roll, no States call and no quest progress. The effect
                // and hurt animations start before the Hp reduction.
                dmg = scriptActionBehaviour.Damage(spell.Damage, (ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100)) - (ally.MinDamage * ally.DebuffDmg / 100), (ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100)) - (ally.MaxDamage * ally.DebuffDmg / 100));
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    // effectAnimations[18] marks each target that was hit. A missed target still
                    // takes the Hp reduction below.
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[18];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                // Hp is reduced regardless of the hit result, with the usual armor scaling. For
                // example, 30 damage against BuffArmor 50 and DebuffArmor 0 removes 30 - 15 = 15.
                enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100));

                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            // hit here comes from the first target's single roll, so the sound plays if that
            // target was hit. Otherwise the second target's roll decides.
            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 11, false);
                sfxDone = true;
            }

            // The second target repeats the lookup and roll in the shared target field, again
            // without calling UpdateSpellInfo.
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                var spell = InitManager.spellRoster.Where(p => p.Id == 11).FirstOrDefault();

                var ally = InitManager.allies[TurnBehaviour.activeTurn];

                var enemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

                dmg = scriptActionBehaviour.Damage(spell.Damage, (ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100)) - (ally.MinDamage * ally.DebuffDmg / 100), (ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100)) - (ally.MaxDamage * ally.DebuffDmg / 100));

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[18];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100));

                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 11, false);
                sfxDone = true;
            }

            // After the wait, the caster's attack pose is cleared once for both targets.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // Each slot is converted and redirected again because target now holds the second
            // enemy. The cleanup then reaches the same enemies whose hurt flags and effects were
            // set.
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

                // EnemyDead is called for the second enemy after its effect is switched off, as it
                // was for the first.
                EnemyDead(target);
            }

            // Clearing the flag, hiding the cancel buttons and spellBlock, then ChangeTurn,
            // follows the same closing order as every spell here.
            spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);

            scriptTurnBehaviour.ChangeTurn();
        }
    }
}
