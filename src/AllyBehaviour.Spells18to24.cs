/*
 * Runs seven spell coroutines of the partial AllyBehaviour class, each entered twice under the
 * shared spellActivated flag. The first run clears attack indicators, marks the valid targets (the
 * caster, living enemies or wounded allies), wires their buttons to Spell1, Spell2 or Spell3 and
 * shows the spell info. The second run looks the spell up in InitManager.spellRoster, rolls
 * accuracy through scriptActionBehaviour, and applies damage, healing or stat changes with
 * animations and sound. It then waits 1.2 seconds, clears visuals, resets the flag and calls
 * ChangeTurn. Slots 0 to 3 are allies; enemy k sits at slot 4 + k.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;


public partial class AllyBehaviour : MonoBehaviour
{
    /// <summary>
    /// Ejecución de Hechizo "Mejoria Notable" de Hada:
    /// Mejorará el ataque del personaje que lanza el hechizo.
    /// Una vez activado se ejecutará después de un indicador de hechizo.
    /// </summary>
    /// <returns></returns>
    IEnumerator MejoriaNotable()
    {
        //lanzar el hechizo
        //indicar el orden de los enemigos
        //indicar el Id del hechizo y la acción que nos lleva a elegir un enemigo
        if (!spellActivated)
        {
            //Manage Indicators
            RstAtkIndicators();
            // Only the caster's own slot is marked, so this self-buff cannot be aimed at anyone
            // else; TurnBehaviour.activeTurn is the caster's ally index, 0 to 3.
            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);

            // The caster's button gets the Spell3 listener; the execution branch below runs only
            // when this coroutine is started again with spellActivated already true.
            charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Spell3);

            scriptGuiBehaviour.UpdateSpellInfo(18);
            // Setting the flag here is what makes the next run take the execution branch instead
            // of redrawing the indicators.
            spellActivated = true;
        }
        //ejecutar hechizo
        else if (spellActivated)
        {
            // spellBlock stays shown from here through the 1.2 second wait and is hidden only at
            // the very end.
            spellBlock.SetActive(true);
            RstAtkIndicators();
            // FirstOrDefault gives null if no roster entry has Id 18, and spell.Id two lines down
            // would then throw, so the roster must hold this spell.
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 18).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            //Accuarcy
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
            //BOOST (int index, int value, string stat)
            boost = scriptActionBehaviour.Buff(TurnBehaviour.activeTurn, spell.Boosting, "dmg");
            //Atk Animation

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);

            // The spell animator is taken from the caster's slot because the caster is also the
            // one receiving this spell.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            // hit is the result left by the AccuracyController call above, made with dodge 0; on a
            // miss the buff value is computed but never stored, and no sound, effect or quest
            // progress happens.
            if (scriptActionBehaviour.hit)
            {
                // Quest progress is tied to a successful cast: the active quest advances when
                // entry 71 of questCompleted equals 1.
                if (DataBase.questCompleted[71] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                // The daily quest advances only while dqc is 1 and dqid is 14; both values are
                // read from DataBase on every cast.
                if (DataBase.dqc == 1 && DataBase.dqid == 14)
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }

                // The caster with Id 28 gets a different sound call, sound 1 with the third
                // argument true, while every other caster plays sound 18 with false.
                if (InitManager.allies[TurnBehaviour.activeTurn].Id == 28)
                {
                    ControlSpellSfx(TurnBehaviour.activeTurn, 1, true);
                }

                else
                {
                    ControlSpellSfx(TurnBehaviour.activeTurn, 18, false);
                }

                // The effect animator on the caster's slot gets effectAnimations[7]; it is
                // switched off and its controller set to null after the wait.
                effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                // The BuffDmg stored next raises MinDamage and MaxDamage in the attack spells'
                // damage range, e.g. BuffDmg 20 turns a range of 10 to 15 into 12 to 18.
                effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[7];
                //boost atk - initGame
                ally.BuffDmg = boost;
                //GuiStates [ally of index, name for find biggui or animation and action auto remove gameobject]
                scriptActionBehaviour.ActiveStatesImage(TurnBehaviour.activeTurn, "AtkUp");
            }

            //Text DMG or Heal
            //ally or enemy of index
            //ally [ 0 ] - enemy [ 1 ]
            ManageTexts(11, TurnBehaviour.activeTurn);

            // The 1.2 second pause lets the cast pose, effect and floating text show before
            // anything is reset; all cleanup below happens after it.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            // ManageTexts with -1 clears the text that the earlier call put on the caster's slot.
            ManageTexts(-1, TurnBehaviour.activeTurn);

            // Resetting the flag before ChangeTurn matters: if it stayed true, the next spell
            // started would skip target selection and run its execution branch at once.
            spellActivated = false;
            // All three cancel buttons are hidden, whichever spell slot was used.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // ChangeTurn is the last step, so the next turn starts only after this spell's state
            // and visuals are cleared.
            scriptTurnBehaviour.ChangeTurn();
        }
    }


    /// <summary>
    /// Ejecución de hechizo "Golpe Doble" de Caballero.
    /// Muestra los tipos de ataque a enemigo para ataques simples.
    /// Aplica 2 ataques normales juntos.
    /// </summary>
    /// <returns></returns>
    IEnumerator GolpeDoble()
    {
        // Selection phase: only enemy slots 4 and 5 are offered, so this two-hit spell reaches at
        // most the first two enemies.
        if (!spellActivated)
        {
            // After SelectAlive, enemyObj1 and enemyObj2 are read as a combined slot index or -1,
            // and only slots that are not -1 get an indicator and the Spell1 listener.
            SelectAlive(4, 5, -1, -1);
            RstAtkIndicators();
            //Manage Indicators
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

            scriptGuiBehaviour.UpdateSpellInfo(19);
            spellActivated = true;
        }
        else if (spellActivated)
        {
            // Execution does not use the clicked target: both attacks are aimed from enemyObj1 and
            // enemyObj2, and the shared target field is overwritten for each.
            spellBlock.SetActive(true);
            // sfxDone makes the spell sound play at most once, after the first attack that hits.
            bool sfxDone = false;
            RstAtkIndicators();
            //ataque 1
            if (enemyObj1 != -1)
            {
                // enemyObj1 is a combined slot index, so subtracting 4 gives the index into
                // EnemyManager.enemies; slot 5 becomes enemy 1.
                target = enemyObj1 - 4;
                // If the chosen enemy is protected, the hit goes to its protector; targetProtector
                // holds a combined index, so 4 is subtracted again, e.g. protector slot 6 becomes
                // enemy 2.
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                // The spell and ally lookups are repeated inside each attack block, so each block
                // stands on its own even when the other slot is -1.
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 19).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                // eTarget is the redirected enemy, so its Dodge, armor and HP are used below; the
                // range passed to Damage scales MinDamage and MaxDamage by BuffDmg minus DebuffDmg
                // percent, e.g. MinDamage 10, BuffDmg 20, DebuffDmg 10 gives 10 + 2 - 1 = 11.
                Enemy eTarget = EnemyManager.enemies[target];
                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

                //acc
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, eTarget.Dodge);
                //dmg
                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100), ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));
                //atk ani

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                // On a hit, the effect animator on the enemy's slot (target + 4) and its hurt flag
                // are switched on; on a miss the HP line below still runs with the dmg value
                // Damage returned.
                if (scriptActionBehaviour.hit)
                {
                    //spell ani
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[19];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                //hp
                eTarget.Hp = eTarget.Hp - (dmg + (dmg * eTarget.DebuffArmor / 100) - (dmg * eTarget.BuffArmor / 100));
                // The HP line just above raises damage by the enemy's DebuffArmor percent and
                // lowers it by BuffArmor percent: dmg 30 with DebuffArmor 10 and BuffArmor 20
                // takes 30 + 3 - 6 = 27 HP.
                scriptGuiBehaviour.UpdateEnemyHP(target);
                // ManageTexts with code 0 shows the damage text on the enemy's combined slot; it
                // is cleared in the cleanup after the wait.
                ManageTexts(0, target + 4);
            }
            //ataque 2
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 19, false);
                sfxDone = true;
            }

            // The second attack repeats the first against enemyObj2 with its own accuracy and
            // damage rolls; if both slots redirect to the same protector, that enemy is hit twice.
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 19).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy eTarget = EnemyManager.enemies[target];

                //acc
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, eTarget.Dodge);
                //dmg
                dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100), ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));
                //atk ani

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    //spell ani
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[19];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                //hp
                eTarget.Hp = eTarget.Hp - (dmg + (dmg * eTarget.DebuffArmor / 100) - (dmg * eTarget.BuffArmor / 100));
                // Each attack refreshes the HP bar right after its own HP change, so the bar
                // reflects both hits in turn.
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            // Second chance for the single sound: it plays if the second attack hit and the first
            // check did not already play it.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 19, false);
                sfxDone = true;
            }
            // Both attacks share one 1.2 second wait, so their hits and texts are on screen
            // together.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // Cleanup repeats the protector redirection so it clears the same enemy animator and
            // slot that the attack switched on, as long as protection did not change during the
            // wait.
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
                // EnemyDead runs for each attacked enemy index after its visuals are cleared, so
                // it sees the HP left by both hits.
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

            // Same end sequence as every spell here: flag reset, cancel buttons and spellBlock
            // hidden, then ChangeTurn last.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }




    /// <summary>
    /// Ejecución de hechizo "Golpe seco" de Caballero.
    /// Muestra los tipos de ataque a enemigo para ataques simples.
    /// Daña al rival con un ataque Físico.
    /// </summary>
    /// <returns></returns>
    IEnumerator GolpeSeco()
    {
        // Selection phase: enemy slots 4, 5 and 6 are offered, and each of enemyObj1 to enemyObj3
        // that is not -1 gets an indicator and the Spell2 listener.
        if (!spellActivated)
        {
            SelectAlive(4, 5, 6, -1);
            RstAtkIndicators();
            //Manage Indicators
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


            scriptGuiBehaviour.UpdateSpellInfo(20);
            spellActivated = true;
        }
        //ejecutar hechizo
        else if (spellActivated)
        {
            // This branch uses the shared target field as it stands, read as an enemy index
            // (combined slot minus 4); nothing in this method assigns it before the redirection
            // below.
            spellBlock.SetActive(true);

            // A protected enemy passes the hit to its protector, e.g. target 0 protected by slot 5
            // becomes target 1.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();
            // Spell 20 must exist in the roster, since spell.Id is read right after the lookup.
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 20).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy eTarget = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

            //acc
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, eTarget.Dodge);
            //dmg
            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100), ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));
            //atk ani

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            // Only a hit plays sound 20, shows effectAnimations[0] on the enemy's slot and sets
            // hurt; the HP change below runs either way.
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 20, false);

                //spell ani
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                enemiesAnimators[target].SetBool("hurt", true);
            }

            //hp
            eTarget.Hp = eTarget.Hp - (dmg + (dmg * eTarget.DebuffArmor / 100) - (dmg * eTarget.BuffArmor / 100));
            // HP is lowered by dmg adjusted by the target's armor percentages before the bar
            // refresh, e.g. dmg 40 with DebuffArmor 25 and BuffArmor 0 costs 50 HP.
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);


            // After the wait, the attack pose, hurt flag, effect and text are cleared on the same
            // redirected target.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);

            // EnemyDead gets the final target index, so when a protector took the hit, the
            // protector is the one checked.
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
    /// Ejecución Hechizo de "Furia" de Trípode:
    /// Aumenta el daño a la par que reduce la defensa.
    /// </summary>
    /// <returns></returns>
    IEnumerator Furia()
    {
        //lanzar el hechizo
        //indicar el orden de los enemigos
        //indicar el Id del hechizo y la acción que nos lleva a elegir un enemigo
        if (!spellActivated)
        {
            //Manage Indicators
            RstAtkIndicators();
            // As in MejoriaNotable, only the caster's slot is selectable and its button calls
            // Spell3.
            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);

            charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Spell3);

            scriptGuiBehaviour.UpdateSpellInfo(21);
            spellActivated = true;
        }
        //ejecutar hechizo
        else if (spellActivated)
        {
            spellBlock.SetActive(true);
            RstAtkIndicators();
            // The lookup relies on spell 21 being in the roster, since spell.Id is read on the
            // next lines.
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 21).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            //Accuarcy
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
            //DEBUFF (int index, int value, string stat)
            debuff = scriptActionBehaviour.Debuff(target, spell.Debuff, "armor");
            // Debuff is called with the shared target index and the armor stat, and its result
            // becomes the caster's DebuffArmor; this and the boost below are stored whether or not
            // the accuracy rolls hit.
            ally.DebuffArmor = debuff;
            // ActiveStatesImage also receives target, the same index passed to Debuff and Buff.
            scriptActionBehaviour.ActiveStatesImage(target, "DefDown");

            // A second accuracy roll is made; hit from this call alone decides the quest progress,
            // sound and effect below.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
            boost = scriptActionBehaviour.Buff(target, spell.Boosting, "dmg");
            // The caster's BuffDmg is assigned, not added to, so any earlier buff value is
            // replaced by this one.
            ally.BuffDmg = boost;
            scriptActionBehaviour.ActiveStatesImage(target, "AtkUp");
            //Atk Animation

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);

            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            // On a hit, the same quest checks as MejoriaNotable run, then sound 21 and
            // effectAnimations[21] play on the caster's slot.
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

                ControlSpellSfx(TurnBehaviour.activeTurn, 21, false);

                effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[21];
            }

            //Text DMG or Heal
            //ally or enemy of index
            //ally [ 0 ] - enemy [ 1 ]
            ManageTexts(13, TurnBehaviour.activeTurn);

            // Cleanup matches MejoriaNotable: the caster's spell pose, spell and effect animators
            // and text are cleared after 1.2 seconds.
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


    /// <summary>
    /// Ejecución de hechizo "Golpe Ilusion" de Trípode.
    /// Selecciona los tipos de objetivo.
    /// Daña con un ataque mágico.
    /// </summary>
    /// <returns></returns>
    IEnumerator GolpeMagico()
    {
        // Selection mirrors GolpeSeco over slots 4 to 6, but the buttons call Spell1.
        if (!spellActivated)
        {
            SelectAlive(4, 5, 6, -1);
            RstAtkIndicators();
            //Manage Indicators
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


            scriptGuiBehaviour.UpdateSpellInfo(22);
            spellActivated = true;
        }
        //ejecutar hechizo
        else if (spellActivated)
        {
            // Execution follows the same single-target sequence as GolpeSeco, with spell 22, sound
            // 22 and effectAnimations[13] on a hit.
            spellBlock.SetActive(true);

            // The shared target is redirected to its protector when protected, e.g. target 2
            // protected by slot 4 becomes target 0.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 22).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy eTarget = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

            //acc
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, eTarget.Dodge);
            //dmg
            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100), ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));
            //atk ani

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 22, false);

                //spell ani
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[13];
                enemiesAnimators[target].SetBool("hurt", true);
            }

            //hp
            eTarget.Hp = eTarget.Hp - (dmg + (dmg * eTarget.DebuffArmor / 100) - (dmg * eTarget.BuffArmor / 100));
            // The enemy HP bar refreshes right after the armor-adjusted HP change, before the 1.2
            // second wait.
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);


            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);

            // EnemyDead runs after the visuals are cleared, on the redirected target.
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
    /// Ejecución de Hechizo de "Cura" de Djab.
    /// Muestra los aliados que se pueden curar. (Que no estén a max vida)
    /// Los cura en medida del hechizo.
    /// </summary>
    /// <returns></returns>
    IEnumerator Cura()
    {
        // Selection marks each ally slot 0 to 3 that is filled and below its DataBase.maxHP entry;
        // full-HP and empty slots cannot be picked, and if all are full no button is wired.
        if (!spellActivated)
        {
            RstAtkIndicators();
            //Manage Indicators
            if (InitManager.allies[0] != null && InitManager.allies[0].Hp < DataBase.maxHP[0])
            {
                atkIndicators[0].SetActive(true);
                charBtns[0].onClick.AddListener(Spell2);
            }

            if (InitManager.allies[1] != null && InitManager.allies[1].Hp < DataBase.maxHP[1])
            {
                atkIndicators[1].SetActive(true);
                charBtns[1].onClick.AddListener(Spell2);
            }

            if (InitManager.allies[2] != null && InitManager.allies[2].Hp < DataBase.maxHP[2])
            {
                atkIndicators[2].SetActive(true);
                charBtns[2].onClick.AddListener(Spell2);
            }

            if (InitManager.allies[3] != null && InitManager.allies[3].Hp < DataBase.maxHP[3])
            {
                atkIndicators[3].SetActive(true);
                charBtns[3].onClick.AddListener(Spell2);
            }
            // The spell info is shown and the flag set even when no ally was marked.
            scriptGuiBehaviour.UpdateSpellInfo(23);
            spellActivated = true;
        }
        //ejecutar hechizo
        else if (spellActivated)
        {
            spellBlock.SetActive(true);
            RstAtkIndicators();
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 23).FirstOrDefault();
            // ally is the caster and feeds only the accuracy roll; the healed ally is the one at
            // index target.
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

            //Accuarcy
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);

            //HEAL
            heal = scriptActionBehaviour.Healing(spell.Healing);
            // The heal is added first and capped afterwards: HP 90 plus heal 25 with maxHP 100
            // gives 115, which the check below sets back to 100.
            InitManager.allies[target].Hp = InitManager.allies[target].Hp + heal;

            //Max HP Limit
            if (InitManager.allies[target].Hp >= DataBase.maxHP[target])
            {
                // The cap uses DataBase.maxHP at the target's index, so each ally keeps its own
                // maximum.
                InitManager.allies[target].Hp = DataBase.maxHP[target];
            }

            //Atk Animation

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);

            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            // The sound and the heal effect on the target depend on heal being nonzero, not on
            // hit; a zero heal still updates the bar and shows the text.
            if (heal != 0)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 23, false);
                effectAnimators[target].gameObject.SetActive(true);
                effectAnimators[target].runtimeAnimatorController = effectAnimations[2];
            }
            //ally of index, animation active, can active text
            scriptGuiBehaviour.UpdateAllyHP(target, false);

            //ally or enemy of index
            //ally [ 0 ] - enemy [ 1 ]
            ManageTexts(1, target);


            // After the wait, the text on the healed ally is cleared first, then the caster's pose
            // and both animators.
            yield return new WaitForSeconds(1.2f);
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



    /// <summary>
    /// Ejecución de hechizo "Sanación Multiple" de Djab:
    /// Cura a todos los aliados a la vez.
    /// El máximo de vida es el de cada aliado, no el del que cura.
    /// </summary>
    /// <returns></returns>
    IEnumerator SanacionMultiple()
    {
        // Selection wires Spell3 only to filled allies below max HP, but the execution branch
        // heals every filled slot whichever button was clicked.
        if (!spellActivated)
        {
            RstAtkIndicators();
            //Manage Indicators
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

            scriptGuiBehaviour.UpdateSpellInfo(24);
            spellActivated = true;
        }
        //ejecutar hechizo
        else if (spellActivated)
        {
            spellBlock.SetActive(true);
            // sfxDone limits the spell sound to one play, at the first check following an ally
            // block whose roll hit.
            bool sfxDone = false;
            RstAtkIndicators();
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 24).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            //Atk Animation

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);

            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            // Each of the four ally slots gets its own accuracy roll and heal roll, so allies can
            // receive different amounts; an empty slot is skipped entirely.
            if (InitManager.allies[0] != null)
            {
                //Accuarcy
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);

                //HEAL
                heal = scriptActionBehaviour.Healing(spell.Healing);
                // Heal then cap at that ally's own maximum, e.g. HP 40, heal 30, maxHP 60 gives
                // 70, capped to 60.
                InitManager.allies[0].Hp = InitManager.allies[0].Hp + heal;

                //Max HP Limit
                if (InitManager.allies[0].Hp >= DataBase.maxHP[0])
                {
                    InitManager.allies[0].Hp = DataBase.maxHP[0];
                }

                // The heal effect appears only for a nonzero heal, on that ally's own effect
                // animator.
                if (heal != 0)
                {
                    effectAnimators[0].gameObject.SetActive(true);
                    effectAnimators[0].runtimeAnimatorController = effectAnimations[2];
                }
                //ally of index, animation active, can active text
                scriptGuiBehaviour.UpdateAllyHP(0, false);

                //ally or enemy of index
                //ally [ 0 ] - enemy [ 1 ]
                ManageTexts(1, 0);
            }

            // The sound check after each ally block uses the hit left by the latest roll, and
            // sfxDone stops replays once the sound has played.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 24, false);
                sfxDone = true;
            }

            // Ally 1 is handled exactly like ally 0, with its own rolls, cap, effect, HP bar and
            // text.
            if (InitManager.allies[1] != null)
            {
                //Accuarcy
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);

                //HEAL
                heal = scriptActionBehaviour.Healing(spell.Healing);
                InitManager.allies[1].Hp = InitManager.allies[1].Hp + heal;

                //Max HP Limit
                if (InitManager.allies[1].Hp >= DataBase.maxHP[1])
                {
                    InitManager.allies[1].Hp = DataBase.maxHP[1];
                }

                if (heal != 0)
                {
                    effectAnimators[1].gameObject.SetActive(true);
                    effectAnimators[1].runtimeAnimatorController = effectAnimations[2];
                }
                //ally of index, animation active, can active text
                scriptGuiBehaviour.UpdateAllyHP(1, false);

                //ally or enemy of index
                //ally [ 0 ] - enemy [ 1 ]
                ManageTexts(1, 1);
            }

            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 24, false);
                sfxDone = true;
            }

            // Ally 2 follows the same steps, capped at DataBase.maxHP[2].
            if (InitManager.allies[2] != null)
            {
                //Accuarcy
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);

                //HEAL
                heal = scriptActionBehaviour.Healing(spell.Healing);
                InitManager.allies[2].Hp = InitManager.allies[2].Hp + heal;

                //Max HP Limit
                if (InitManager.allies[2].Hp >= DataBase.maxHP[2])
                {
                    InitManager.allies[2].Hp = DataBase.maxHP[2];
                }

                if (heal != 0)
                {
                    effectAnimators[2].gameObject.SetActive(true);
                    effectAnimators[2].runtimeAnimatorController = effectAnimations[2];
                }
                //ally of index, animation active, can active text
                scriptGuiBehaviour.UpdateAllyHP(2, false);

                //ally or enemy of index
                //ally [ 0 ] - enemy [ 1 ]
                ManageTexts(1, 2);
            }

            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 24, false);
                sfxDone = true;
            }

            // Ally 3 is the last block; its sound check below is the final chance for the single
            // sound to play.
            if (InitManager.allies[3] != null)
            {
                //Accuarcy
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);

                //HEAL
                heal = scriptActionBehaviour.Healing(spell.Healing);
                InitManager.allies[3].Hp = InitManager.allies[3].Hp + heal;

                //Max HP Limit
                if (InitManager.allies[3].Hp >= DataBase.maxHP[3])
                {
                    InitManager.allies[3].Hp = DataBase.maxHP[3];
                }

                if (heal != 0)
                {
                    effectAnimators[3].gameObject.SetActive(true);
                    effectAnimators[3].runtimeAnimatorController = effectAnimations[2];
                }
                //ally of index, animation active, can active text
                scriptGuiBehaviour.UpdateAllyHP(3, false);

                //ally or enemy of index
                //ally [ 0 ] - enemy [ 1 ]
                ManageTexts(1, 3);
            }

            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 24, false);
                sfxDone = true;
            }



            // One shared 1.2 second wait covers all heals; texts are then cleared only on filled
            // slots, matching where they were shown.
            yield return new WaitForSeconds(1.2f);
            for (int i = 0; i < 4; i++)
            {
                if (InitManager.allies[i] != null)
                {
                    ManageTexts(-1, i);
                }
            }
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            // Effect animators are cleared for each filled slot, including those whose heal was
            // zero and never switched the effect on.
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
            // The end sequence matches the other spells, with ChangeTurn as the last call.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
}
