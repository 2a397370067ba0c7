using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    //Se declara habilidad 106
    IEnumerator Miedo()
    {

        //Si no está activada, muestra un objetivo
        if (!spellActivated)
        {
            //Informa de los enemigos
            SelectAlive(4, 5, 6, 7);
            // Indicators are cleared before the living enemies are marked again, so a slot that
            // died earlier does not stay highlighted.
            RstAtkIndicators();

            //En el caso de tener un target lo pone value en la variable y muestra su objetivo
            if (enemyObj1 != -1)
            {
                // enemyObj values are slot indices (4 to 7), so they index atkIndicators and
                // charBtns directly. A value of -1 means the slot is empty and gets no indicator
                // or listener.
                atkIndicators[enemyObj1].SetActive(true);
                // Clicking any marked enemy calls Spell3, which is expected to restart this
                // coroutine in its second phase.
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

            // Shows the ability description while the player is choosing. The same id is used
            // again when the spell resolves.
            scriptGuiBehaviour.UpdateSpellInfo(106); //Actualiza la interfaz de información del hechizo

            // This flag selects the second phase on the next call, so it must be set only after
            // the listeners are in place.
            spellActivated = true;
        }
        else //En el caso de estar activado, trata de activar el hechizo
        {
            // spellBlock stays active for the whole resolution, including the 1.2 second wait, and
            // is only cleared at the end.
            spellBlock.SetActive(true);
            // Makes sure the ability sound plays at most once through the per-slot checks below,
            // even when several enemies are hit.
            bool sfxDone = false;
            // Clears the selection indicators before the effects play.
            RstAtkIndicators();
            //En el caso de tener un target lo mete en la variable y aplica los efectos
            if (enemyObj1 != -1)
            {
                // Converts a slot index into an enemy array index. For example, slot 6 becomes
                // enemies[2]. The per-slot arrays are then indexed with target + 4 again.
                target = enemyObj1 - 4;

                // If a protector guards this enemy, the effect is redirected to the protector.
                // targetProtector holds a slot index, so subtracting 4 gives the protector's enemy
                // index.
                if (ActionBehaviour.targetToProtect[target + 4]) //Si el target está siendo protegido, hay que cambiar su target al que lo protege
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                //Llama a los script con el spell y los character que se están utilizando
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 106).FirstOrDefault();
                // The caster is the ally whose turn it is. TurnBehaviour.activeTurn indexes both
                // InitManager.allies and the ally-side animator arrays.
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                //Muestra la información del spell
                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

                //Calcula la probabilidad de hacer critico y la probabilidad de atacar
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

                // Caster animation and spell overlay are started once. They are only switched off
                // in the slot-1 cleanup after the wait.
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
                spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

                // hit holds the result of the latest AccuracyController roll, so each enemy is
                // tested separately against its own Dodge.
                if (scriptActionBehaviour.hit) //Si le ha dado, le aplica los efectos
                {
                    ControlSpellSfx(TurnBehaviour.activeTurn, 106, false);
                    // The effect animation chosen depends on the caster's Id. Casters with other
                    // Ids get the debuff without an effect overlay.
                    if (ally.Id == 51) //Arturo
                    {
                        effectAnimators[target + 4].gameObject.SetActive(true);
                        effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[46];
                    }
                    else if (ally.Id == 55) //Arsenio
                    {
                        effectAnimators[target + 4].gameObject.SetActive(true);
                        effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[58];
                    }

                    //Se aplica el debuf al target
                    if (enemy != null)
                    {
                        // Both debuffs use the same spell.Debuff value. The returned totals are
                        // stored on the Enemy, where the damage formulas below read them as
                        // percentages.
                        debuff = scriptActionBehaviour.Debuff(target + 4, spell.Debuff, "dmg");
                        debuff2 = scriptActionBehaviour.Debuff(target + 4, spell.Debuff, "armor");
                        enemy.DebuffDmg = debuff;
                        enemy.DebuffArmor = debuff2;
                    }

                    //Se acrualizan los estados visuales de los characters afectados
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "AtkDown");
                    // The status icons are keyed to the slot index, not to the enemy array index.
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");
                }

                // Text 16 is shown on the resolved target, so a protector shows it in place of the
                // enemy that was chosen.
                ManageTexts(16, target + 4); //Para mostrar el texto correspondiente
            }

            // Tests the roll of the most recent slot only. Once sfxDone is set, later slots do not
            // trigger this call again.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 106, false);
                sfxDone = true;
            }
            //En el caso de tener un target lo mete en la variable y aplica los efectos
            if (enemyObj2 != -1)
            {
                // Same steps as slot 1, except that the caster and spell animators are already
                // running.
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) //Si el target está siendo protegido, hay que cambiar su target al que lo protege
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                //Llama a los script con el spell y los character que se están utilizando
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 106).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                //Muestra la información del spell
                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

                //Calcula la probabilidad de hacer critico y la probabilidad de atacar
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

                if (scriptActionBehaviour.hit) //Si le ha dado, le aplica los efectos
                {
                    ControlSpellSfx(TurnBehaviour.activeTurn, 106, false);
                    if (ally.Id == 51) //Arturo
                    {
                        effectAnimators[target + 4].gameObject.SetActive(true);
                        effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[46];
                    }
                    else if (ally.Id == 55) //Arsenio
                    {
                        effectAnimators[target + 4].gameObject.SetActive(true);
                        effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[58];
                    }

                    //Se aplica el debuf al target
                    if (enemy != null)
                    {
                        debuff = scriptActionBehaviour.Debuff(target + 4, spell.Debuff, "dmg");
                        debuff2 = scriptActionBehaviour.Debuff(target + 4, spell.Debuff, "armor");
                        enemy.DebuffDmg = debuff;
                        enemy.DebuffArmor = debuff2;
                    }

                    //Se acrualizan los estados visuales de los characters afectados
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "AtkDown");
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");
                }

                ManageTexts(16, target + 4); //Para mostrar el texto correspondiente
            }

            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 106, false);
                sfxDone = true;
            }
            //En el caso de tener un target lo mete en la variable y aplica los efectos
            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) //Si el target está siendo protegido, hay que cambiar su target al que lo protege
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                //Llama a los script con el spell y los character que se están utilizando
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 106).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                //Muestra la información del spell
                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

                //Calcula la probabilidad de hacer critico y la probabilidad de atacar
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

                if (scriptActionBehaviour.hit) //Si le ha dado, le aplica los efectos
                {
                    ControlSpellSfx(TurnBehaviour.activeTurn, 106, false);
                    if (ally.Id == 51) //Arturo
                    {
                        effectAnimators[target + 4].gameObject.SetActive(true);
                        effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[46];
                    }
                    else if (ally.Id == 55) //Arsenio
                    {
                        effectAnimators[target + 4].gameObject.SetActive(true);
                        effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[58];
                    }

                    //Se aplica el debuf al target
                    if (enemy != null)
                    {
                        debuff = scriptActionBehaviour.Debuff(target + 4, spell.Debuff, "dmg");
                        debuff2 = scriptActionBehaviour.Debuff(target + 4, spell.Debuff, "armor");
                        enemy.DebuffDmg = debuff;
                        enemy.DebuffArmor = debuff2;
                    }

                    //Se acrualizan los estados visuales de los characters afectados
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "AtkDown");
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");
                }

                ManageTexts(16, target + 4); //Para mostrar el texto correspondiente
            }

            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 106, false);
                sfxDone = true;
            }
            //En el caso de tener un target lo mete en la variable y aplica los efectos
            if (enemyObj4 != -1)
            {
                target = enemyObj4 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) //Si el target está siendo protegido, hay que cambiar su target al que lo protege
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                //Llama a los script con el spell y los character que se están utilizando
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 106).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                //Muestra la información del spell
                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

                //Calcula la probabilidad de hacer critico y la probabilidad de atacar
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

                if (scriptActionBehaviour.hit) //Si le ha dado, le aplica los efectos
                {
                    ControlSpellSfx(TurnBehaviour.activeTurn, 106, false);
                    if (ally.Id == 51) //Arturo
                    {
                        effectAnimators[target + 4].gameObject.SetActive(true);
                        effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[46];
                    }
                    else if (ally.Id == 55) //Arsenio
                    {
                        effectAnimators[target + 4].gameObject.SetActive(true);
                        effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[58];
                    }

                    //Se aplica el debuf al target
                    if (enemy != null)
                    {
                        debuff = scriptActionBehaviour.Debuff(target + 4, spell.Debuff, "dmg");
                        debuff2 = scriptActionBehaviour.Debuff(target + 4, spell.Debuff, "armor");
                        enemy.DebuffDmg = debuff;
                        enemy.DebuffArmor = debuff2;
                    }

                    //Se acrualizan los estados visuales de los characters afectados
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "AtkDown");
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");
                }

                ManageTexts(16, target + 4); //Para mostrar el texto correspondiente
            }

            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 106, false);
                sfxDone = true;
            }
            // Everything above happens in the same frame. This wait lets the animations and texts
            // play before they are reset and deaths are checked.
            yield return new WaitForSeconds(1.2f); //Duración del ataque

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // Cleanup walks the same slots and repeats the same protector redirect, so it resets
            // exactly the animators that were turned on.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) //Si el target está siendo protegido, hay que cambiar su target al que lo protege
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                // The caster's animator is reset only here. Later slots reset only the enemy-side
                // state.
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
                spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
                effectAnimators[target + 4].gameObject.SetActive(false);
                effectAnimators[target + 4].runtimeAnimatorController = null;

                // Text id -1 clears the text shown on that slot.
                ManageTexts(-1, target + 4); //Para mostrar el texto correspondiente

                // Death is checked only after the wait, so a killed enemy's effect is seen before
                // it is removed.
                EnemyDead(target); //Chequea si target está muerto
            }
            //En el caso de tener un target lo mete en la variable y aplica los efectos
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) //Si el target está siendo protegido, hay que cambiar su target al que lo protege
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                // The hurt flag is cleared even though this ability never set it. This keeps the
                // enemy's state uniform.
                enemiesAnimators[target].SetBool("hurt", false);
                effectAnimators[target + 4].gameObject.SetActive(false);
                effectAnimators[target + 4].runtimeAnimatorController = null;

                ManageTexts(-1, target + 4); //Para mostrar el texto correspondiente

                EnemyDead(target); //Chequea si target está muerto
            }
            //En el caso de tener un target lo mete en la variable y aplica los efectos
            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) //Si el target está siendo protegido, hay que cambiar su target al que lo protege
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                enemiesAnimators[target].SetBool("hurt", false);
                effectAnimators[target + 4].gameObject.SetActive(false);
                effectAnimators[target + 4].runtimeAnimatorController = null;

                ManageTexts(-1, target + 4); //Para mostrar el texto correspondiente

                EnemyDead(target); //Chequea si target está muerto
            }
            //En el caso de tener un target lo mete en la variable y aplica los efectos
            if (enemyObj4 != -1)
            {
                target = enemyObj4 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) //Si el target está siendo protegido, hay que cambiar su target al que lo protege
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                enemiesAnimators[target].SetBool("hurt", false);
                effectAnimators[target + 4].gameObject.SetActive(false);
                effectAnimators[target + 4].runtimeAnimatorController = null;

                ManageTexts(-1, target + 4); //Para mostrar el texto correspondiente

                EnemyDead(target); //Chequea si target está muerto
            }

            // Resetting the flag before ChangeTurn means the next caster's first call starts at
            // the selection phase.
            spellActivated = false;
            // All three cancel buttons are hidden because the cast can no longer be cancelled.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);

            // Ending the turn must come last, after every slot is cleaned up and checked for
            // death.
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    //Se declara habilidad 107
    IEnumerator OracionDeGuerra()
    {
        //Si no está activada, muestra un objetivo
        if (!spellActivated)
        {
            // Ally slots 0 to 3 are marked. Empty slots (null entries) get no indicator or
            // listener.
            RstAtkIndicators();

            //Buscamos los personajes aliados que están vivos y esperamos a elegirlo si es preciso
            for (int i = 0; i < 4; i++)
            {
                if (InitManager.allies[i] != null)
                {
                    atkIndicators[i].SetActive(true);
                    // Clicking any ally calls Spell1, and the effect always covers the whole team,
                    // whichever ally was clicked.
                    charBtns[i].onClick.AddListener(Spell1);
                }
            }

            scriptGuiBehaviour.UpdateSpellInfo(107); //Actualiza la interfaz de información del hechizo

            spellActivated = true;
        }
        else //En el caso de estar activado, trata de activar el hechizo
        {
            spellBlock.SetActive(true);
            RstAtkIndicators();

            //Llama a los script con el spell y los character que se están utilizando
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 107).FirstOrDefault();
            // Team members are read straight from slots 0 to 3. Any of them may be null and is
            // then skipped.
            Ally caller = InitManager.allies[TurnBehaviour.activeTurn];
            Ally a1 = InitManager.allies[0];
            Ally a2 = InitManager.allies[1];
            Ally a3 = InitManager.allies[2];
            Ally a4 = InitManager.allies[3];

            //Muestra la información del spell
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

            //Calcula la probabilidad de hacer critico y la probabilidad de atacar
            scriptActionBehaviour.AccuracyController(caller.Critical, caller.Accuracy + spell.Accuracy, 0);

            //animación del personaje
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            // Unlike the enemy abilities, the overlay plays on the caster's own spell animator.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            // Quests and buffs move forward only on a successful roll. A miss still plays the
            // animation and ends the turn.
            if (scriptActionBehaviour.hit) //Si ha salido bien, aumenta el daño de los aliados
            {
                //Quests
                if (DataBase.questCompleted[71] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                // The daily quest moves forward only when dqc is 1 and dqid is 14.
                if (DataBase.dqc == 1 && DataBase.dqid == 14)
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }
                ControlSpellSfx(TurnBehaviour.activeTurn, 107, false);
                if (a1 != null)
                {
                    effectAnimators[0].gameObject.SetActive(true);
                    effectAnimators[0].runtimeAnimatorController = effectAnimations[43];
                    // Each ally's buff is computed from its own slot index, so the totals can
                    // differ per ally. They are kept in separate boost fields.
                    boost = scriptActionBehaviour.Buff(0, spell.Boosting, "dmg");
                    a1.BuffDmg = boost;
                    scriptActionBehaviour.ActiveStatesImage(0, "AtkUp");
                    // Text 11 is the buff text, shown on each buffed ally.
                    ManageTexts(11, 0);
                }
                if (a2 != null)
                {
                    effectAnimators[1].gameObject.SetActive(true);
                    effectAnimators[1].runtimeAnimatorController = effectAnimations[43];
                    boost2 = scriptActionBehaviour.Buff(1, spell.Boosting, "dmg");
                    a2.BuffDmg = boost2;
                    scriptActionBehaviour.ActiveStatesImage(1, "AtkUp");
                    ManageTexts(11, 1);
                }
                if (a3 != null)
                {
                    effectAnimators[2].gameObject.SetActive(true);
                    effectAnimators[2].runtimeAnimatorController = effectAnimations[43];
                    boost3 = scriptActionBehaviour.Buff(2, spell.Boosting, "dmg");
                    a3.BuffDmg = boost3;
                    scriptActionBehaviour.ActiveStatesImage(2, "AtkUp");
                    ManageTexts(11, 2);
                }
                if (a4 != null)
                {
                    effectAnimators[3].gameObject.SetActive(true);
                    effectAnimators[3].runtimeAnimatorController = effectAnimations[43];
                    boost4 = scriptActionBehaviour.Buff(3, spell.Boosting, "dmg");
                    a4.BuffDmg = boost4;
                    scriptActionBehaviour.ActiveStatesImage(3, "AtkUp");
                    ManageTexts(11, 3);
                }
            }

            // Waits for the animations before resetting them.
            yield return new WaitForSeconds(1.2f); //Duración del ataque

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            // All four effect animators are reset whether or not the ally was present or the cast
            // hit. Resetting one that was never activated changes nothing visible.
            effectAnimators[0].gameObject.SetActive(false);
            effectAnimators[0].runtimeAnimatorController = null;
            effectAnimators[1].gameObject.SetActive(false);
            effectAnimators[1].runtimeAnimatorController = null;
            effectAnimators[2].gameObject.SetActive(false);
            effectAnimators[2].runtimeAnimatorController = null;
            effectAnimators[3].gameObject.SetActive(false);
            effectAnimators[3].runtimeAnimatorController = null;

            // Clears the text only on the caster's slot.
            ManageTexts(-1, TurnBehaviour.activeTurn); //Para mostrar el texto correspondiente

            // The flag is reset before ending the turn, as in the other abilities.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);

            scriptTurnBehaviour.ChangeTurn();
        }
    }

    //Se declara habilidad 108
    IEnumerator CadenaElectrica()
    {
        //Si no está activada, muestra un objetivo
        if (!spellActivated)
        {
            //Informa de los enemigos
            SelectAlive(4, 5, 6, 7);
            RstAtkIndicators();

            //En el caso de tener un target lo pone value en la variable y muestra su objetivo
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // Clicking any marked enemy calls Spell2, which resolves this ability.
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

            scriptGuiBehaviour.UpdateSpellInfo(108); //Actualiza la interfaz de información del hechizo

            spellActivated = true;
        }
        else //En el caso de estar activado, trata de activar el hechizo
        {
            spellBlock.SetActive(true);
            // Limits the slot-by-slot sound check to one playback per cast.
            bool sfxDone = false;
            RstAtkIndicators();
            //En el caso de tener un target lo mete en la variable y aplica los efectos
            if (enemyObj1 != -1)
            {
                // Converts a slot to an enemy index and applies the protector redirect, as in
                // ability 106.
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) //Si el target está siendo protegido, hay que cambiar su target al que lo protege
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                //Llama a los script con el spell y los character que se están utilizando
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 108).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                //Muestra la información del spell
                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

                //Calcula la probabilidad de hacer critico y la probabilidad de atacar, el daño con el spell
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                // The caster's damage range is scaled by its own buff and debuff percentages. For
                // example, MinDamage 20 with BuffDmg 25 and DebuffDmg 10 gives 20 + 5 - 2 = 23.
                // With whole numbers, each term is truncated on its own.
                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100); //calcula el valor del daño

                //animación del personaje
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                // Only the hit animations depend on the roll here. The lightning overlay plays on
                // the target's spell animator, at index target + 4.
                if (scriptActionBehaviour.hit) //Si le ha dado, le quita vida teniendo en cuenta la armadura y la suerte del ataque
                {
                    //Animación del personaje recibiendo daño y animación del spell
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[45];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                // The target's armour percentages scale the damage taken. For example, dmg 40 with
                // DebuffArmor 20 and BuffArmor 10 removes 40 + 8 - 4 = 44 Hp. The subtraction is
                // written here, after the hit check and outside it.
                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100; //Hace daño a la vida restando la armadura del character
                // The HP bar is refreshed at once, but death is only checked after the wait.
                scriptGuiBehaviour.UpdateEnemyHP(target); //Actualiza la información gráfica de los puntos de vida de character

                // Text 0 shows the damage number on the target's slot.
                ManageTexts(0, target + 4); //Para mostrar el daño correspondiente
            }

            // Only the latest slot's roll is tested. After the first passing check, sfxDone blocks
            // any more calls.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 108, false);
                sfxDone = true;
            }
            //En el caso de tener un target lo mete en la variable y aplica los efectos
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) //Si el target está siendo protegido, hay que cambiar su target al que lo protege
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                //Llama a los script con el spell y los character que se están utilizando
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 108).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                // Each slot gets its own AccuracyController and Damage call, so crits and misses
                // are rolled per enemy.
                Enemy enemy = EnemyManager.enemies[target];

                //Calcula la probabilidad de hacer critico y la probabilidad de atacar, el daño con el spell
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100); //calcula el valor del daño

                //animación del personaje
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit) //Si le ha dado, le quita vida teniendo en cuenta la armadura y la suerte del ataque
                {
                    //Animación del personaje recibiendo daño y animación del spell
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[45];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100; //Hace daño a la vida restando la armadura del character
                scriptGuiBehaviour.UpdateEnemyHP(target); //Actualiza la información gráfica de los puntos de vida de character

                ManageTexts(0, target + 4); //Para mostrar el daño correspondiente
            }

            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 108, false);
                sfxDone = true;
            }
            //En el caso de tener un target lo mete en la variable y aplica los efectos
            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) //Si el target está siendo protegido, hay que cambiar su target al que lo protege
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                //Llama a los script con el spell y los character que se están utilizando
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 108).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                //Calcula la probabilidad de hacer critico y la probabilidad de atacar, el daño con el spell
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100); //calcula el valor del daño

                //animación del personaje
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit) //Si le ha dado, le quita vida teniendo en cuenta la armadura y la suerte del ataque
                {
                    //Animación del personaje recibiendo daño y animación del spell
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[45];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100; //Hace daño a la vida restando la armadura del character
                scriptGuiBehaviour.UpdateEnemyHP(target); //Actualiza la información gráfica de los puntos de vida de character

                ManageTexts(0, target + 4); //Para mostrar el daño correspondiente
            }

            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 108, false);
                sfxDone = true;
            }
            //En el caso de tener un target lo mete en la variable y aplica los efectos
            if (enemyObj4 != -1)
            {
                target = enemyObj4 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) //Si el target está siendo protegido, hay que cambiar su target al que lo protege
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                //Llama a los script con el spell y los character que se están utilizando
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 108).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                //Calcula la probabilidad de hacer critico y la probabilidad de atacar, el daño con el spell
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100); //calcula el valor del daño

                //animación del personaje
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit) //Si le ha dado, le quita vida teniendo en cuenta la armadura y la suerte del ataque
                {
                    //Animación del personaje recibiendo daño y animación del spell
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[45];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100; //Hace daño a la vida restando la armadura del character
                scriptGuiBehaviour.UpdateEnemyHP(target); //Actualiza la información gráfica de los puntos de vida de character

                ManageTexts(0, target + 4); //Para mostrar el daño correspondiente
            }

            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 108, false);
                sfxDone = true;
            }
            // Lets the lightning and hurt animations play before they are reset.
            yield return new WaitForSeconds(1.2f); //Duración del ataque

            // The caster's attack flag set for every slot is cleared once here.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            if (enemyObj1 != -1)
            {
                // Repeats the same redirect so cleanup resets the slot that was actually struck.
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) //Si el target está siendo protegido, hay que cambiar su target al que lo protege
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                enemiesAnimators[target].SetBool("hurt", false);
                // Turns off the spell animator on the enemy's slot (target + 4) that was used for
                // the lightning overlay.
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;

                ManageTexts(-1, target + 4); //Para mostrar el texto correspondiente

                // Checks for death after the HP change and the animations, one slot at a time in
                // order.
                EnemyDead(target); //Chequea si target está muerto
            }
            //En el caso de tener un target lo mete en la variable y aplica los efectos
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) //Si el target está siendo protegido, hay que cambiar su target al que lo protege
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;

                ManageTexts(-1, target + 4); //Para mostrar el texto correspondiente

                EnemyDead(target); //Chequea si target está muerto
            }
            //En el caso de tener un target lo mete en la variable y aplica los efectos
            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) //Si el target está siendo protegido, hay que cambiar su target al que lo protege
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;

                ManageTexts(-1, target + 4); //Para mostrar el texto correspondiente

                EnemyDead(target); //Chequea si target está muerto
            }
            //En el caso de tener un target lo mete en la variable y aplica los efectos
            if (enemyObj4 != -1)
            {
                target = enemyObj4 - 4;
                if (ActionBehaviour.targetToProtect[target + 4]) //Si el target está siendo protegido, hay que cambiar su target al que lo protege
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;

                ManageTexts(-1, target + 4); //Para mostrar el texto correspondiente

                EnemyDead(target); //Chequea si target está muerto
            }

            // Resets the two-phase flag and hides the cancel buttons and spellBlock before the
            // turn passes.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);

            // Ending the turn must stay last so that no cleanup runs during the next character's
            // turn.
            scriptTurnBehaviour.ChangeTurn();
        }

    }

}
