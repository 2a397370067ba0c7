/*
 * Runs five ally spells, ids 109 to 113, as coroutines. Each one goes through two passes
 * controlled by the spellActivated flag. The first pass marks eligible slots, wires their buttons
 * to Spell1, Spell2 or Spell3 and shows the spell info; the next pass casts the spell. Allies use
 * slots 0-3 and enemies slots 4-7 in the shared indicator, button and spell-animator arrays, while
 * EnemyManager.enemies and enemiesAnimators use the enemy index, so target and target + 4 name one
 * enemy. Every cast raises spellBlock, rolls AccuracyController before computing its effect, waits
 * 1.2 seconds, undoes the visuals, clears the flag and calls ChangeTurn.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    //------------------------------------------//
    //------------Spells(Healing)---------------//
    //------------------------------------------//
    //Oracion Sanadora
    IEnumerator OracionSanadora()
    {
        //Heal Selection//
        if (spellActivated == false)
        {
            // Indicators are reset before any are switched on. Only allies below their
            // DataBase.maxHP entry get marked, so a party at full health leaves nothing to click,
            // though spellActivated still becomes true below.
            RstAtkIndicators();
            //Turno aliado1
            if (InitManager.allies[0] != null)
            {
                // The same slot index reads allies and DataBase.maxHP, so each ally is compared
                // with its own cap.
                if (InitManager.allies[0].Hp < DataBase.maxHP[0])
                {
                    atkIndicators[0].SetActive(true);
                    // Whichever ally is clicked through Spell3, the cast branch below heals every
                    // ally present, not only the clicked one.
                    charBtns[0].onClick.AddListener(Spell3);
                }
            }
            //Turno aliado2
            if (InitManager.allies[1] != null)
            {
                if (InitManager.allies[1].Hp < DataBase.maxHP[1])
                {
                    atkIndicators[1].SetActive(true);
                    // Same test and wiring as slot 0, using slot 1 for the ally, the cap, the
                    // indicator and the button.
                    charBtns[1].onClick.AddListener(Spell3);
                }
            }
            //Turno aliado3
            if (InitManager.allies[2] != null)
            {
                if (InitManager.allies[2].Hp < DataBase.maxHP[2])
                {
                    atkIndicators[2].SetActive(true);
                    charBtns[2].onClick.AddListener(Spell3);
                }
            }
            //Turno aliado4
            if (InitManager.allies[3] != null)
            {
                if (InitManager.allies[3].Hp < DataBase.maxHP[3])
                {
                    atkIndicators[3].SetActive(true);
                    charBtns[3].onClick.AddListener(Spell3);
                }
            }
            //Sends Id to GUI info
            scriptGuiBehaviour.UpdateSpellInfo(109);
            // Setting the flag here sends the next call into the cast branch instead of selection.
            spellActivated = true;
        }
        //Heal Action//
        else
        {
            //Block input
            spellBlock.SetActive(true);
            // Makes the spell sound play at most once, at the first check that finds a hit, even
            // though up to four heal rolls follow.
            bool sfxDone = false;
            //Shift the controllers
            RstAtkIndicators();
            //Spell's base
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 109).FirstOrDefault();
            //Character Data
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            //Info
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            //Activar animacion
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            // The caster's own spell animator plays the cast; after the wait it is switched off
            // and its controller cleared.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            //Ally1
            if (InitManager.allies[0] != null)
            {
                // Each ally gets a fresh roll with dodge 0 before Healing is called, so the
                // outcome can differ from ally to ally within one cast.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
                //Action(Heal)
                heal = scriptActionBehaviour.Healing(spell.Healing);
                // heal is a shared field that each ally block overwrites, so its value only holds
                // for the block that set it.
                InitManager.allies[0].Hp += heal;
                //Max HP limit
                if (InitManager.allies[0].Hp >= DataBase.maxHP[0])
                {
                    // The cap is applied after adding. With maxHP 100, Hp 90 and heal 25, the sum
                    // of 115 is cut back to 100; the >= test also rewrites an exact 100 with the
                    // same value.
                    InitManager.allies[0].Hp = DataBase.maxHP[0];
                }
                //Animacion de curacion
                if (heal != 0)
                {
                    // The heal effect starts only when Healing returned non-zero. Cleanup later
                    // turns off the effect animator of every ally present, whether it was started
                    // or not.
                    effectAnimators[0].gameObject.SetActive(true);
                    effectAnimators[0].runtimeAnimatorController = effectAnimations[2];
                }
                //Update info
                scriptGuiBehaviour.UpdateAllyHP(0, false);
                // The heal number stays on screen until the ManageTexts(-1, i) loop after the
                // wait.
                ManageTexts(1, 0);
            }
            //Play Sfx
            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                // hit is whatever the latest AccuracyController call set. If the slot above was
                // empty, no new roll happened, so the earlier value is read. Once the sound plays,
                // sfxDone blocks the later checks.
                ControlSpellSfx(TurnBehaviour.activeTurn, 109, false);
                sfxDone = true;
            }
            //Ally2
            if (InitManager.allies[1] != null)
            {
                // Same steps as ally 0, with slot 1 used for the cap, the effect animator and the
                // text.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
                //Action(Heal)
                heal = scriptActionBehaviour.Healing(spell.Healing);
                InitManager.allies[1].Hp += heal;
                //Max HP limit
                if (InitManager.allies[1].Hp >= DataBase.maxHP[1])
                {
                    InitManager.allies[1].Hp = DataBase.maxHP[1];
                }
                //Animacion de curacion
                if (heal != 0)
                {
                    effectAnimators[1].gameObject.SetActive(true);
                    effectAnimators[1].runtimeAnimatorController = effectAnimations[2];
                }
                //Update info
                scriptGuiBehaviour.UpdateAllyHP(1, false);
                ManageTexts(1, 1);
            }
            //Play Sfx
            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 109, false);
                sfxDone = true;
            }
            //Ally3
            if (InitManager.allies[2] != null)
            {
                // Same steps for slot 2.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
                //Action(Heal)
                heal = scriptActionBehaviour.Healing(spell.Healing);
                InitManager.allies[2].Hp += heal;
                //Max HP limit
                if (InitManager.allies[2].Hp >= DataBase.maxHP[2])
                {
                    InitManager.allies[2].Hp = DataBase.maxHP[2];
                }
                //Animacion de curacion
                if (heal != 0)
                {
                    effectAnimators[2].gameObject.SetActive(true);
                    effectAnimators[2].runtimeAnimatorController = effectAnimations[2];
                }
                //Update info
                scriptGuiBehaviour.UpdateAllyHP(2, false);
                ManageTexts(1, 2);
            }
            //Play Sfx
            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 109, false);
                sfxDone = true;
            }
            //Ally4
            if (InitManager.allies[3] != null)
            {
                // Same steps for slot 3.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
                //Action(Heal)
                heal = scriptActionBehaviour.Healing(spell.Healing);
                InitManager.allies[3].Hp += heal;
                //Max HP limit
                if (InitManager.allies[3].Hp >= DataBase.maxHP[3])
                {
                    InitManager.allies[3].Hp = DataBase.maxHP[3];
                }
                //Animacion de curacion
                if (heal != 0)
                {
                    effectAnimators[3].gameObject.SetActive(true);
                    effectAnimators[3].runtimeAnimatorController = effectAnimations[2];
                }
                //Update info
                scriptGuiBehaviour.UpdateAllyHP(3, false);
                ManageTexts(1, 3);
            }
            //Play Sfx
            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 109, false);
                sfxDone = true;
            }
            //Wait animation
            yield return new WaitForSeconds(1.2f);
            //Ocultar texto dmg
            for (int i = 0; i < 4; i++)
            {
                // Only allies present had a number shown, so only their texts are hidden. This
                // loop must stay in step with the four blocks above.
                if (InitManager.allies[i] != null)
                {
                    ManageTexts(-1, i);
                }
            }
            //Desactivar animacion
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            // The cast visuals are undone only after the 1.2 second wait, so they stay visible for
            // the whole heal.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            //Desactivar animaciones de curacion
            //Aliado1
            if (InitManager.allies[0] != null)
            {
                // Reset for every ally present, including allies whose heal was 0 and whose effect
                // never started.
                effectAnimators[0].gameObject.SetActive(false);
                effectAnimators[0].runtimeAnimatorController = null;
            }
            //Aliado2
            if (InitManager.allies[1] != null)
            {
                effectAnimators[1].gameObject.SetActive(false);
                effectAnimators[1].runtimeAnimatorController = null;
            }
            //Aliado3
            if (InitManager.allies[2] != null)
            {
                effectAnimators[2].gameObject.SetActive(false);
                effectAnimators[2].runtimeAnimatorController = null;
            }
            //Aliado4
            if (InitManager.allies[3] != null)
            {
                effectAnimators[3].gameObject.SetActive(false);
                effectAnimators[3].runtimeAnimatorController = null;
            }
            //Shift statemachine
            spellActivated = false;
            // All three cancel controls are hidden and spellBlock is lowered only after every
            // visual is undone. Input therefore returns once the screen is back to normal, and
            // ChangeTurn runs last.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            //Change Turn
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    //------------------------------------------//
    //------------Spells(Damaging)--------------//
    //------------------------------------------//
    //Gran Tiro
    IEnumerator GranTiro()
    {
        //Action selection//
        if (spellActivated == false)
        {
            // Enemy slots 4-7 are handed in. Afterwards each enemyObj field is either -1, which is
            // skipped, or a slot index used directly on atkIndicators and charBtns.
            SelectAlive(4, 5, 6, 7);
            RstAtkIndicators();
            //enemigo 1
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // Every marked enemy button goes through Spell1. The cast branch reads the chosen
                // enemy from the target field as an index from 0 to 3.
                charBtns[enemyObj1].onClick.AddListener(Spell1);
            }
            //enemigo 2
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell1);
            }
            //enemigo 3
            if (enemyObj3 != -1)
            {
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell1);
            }
            //enemigo 4
            if (enemyObj4 != -1)
            {
                atkIndicators[enemyObj4].SetActive(true);
                charBtns[enemyObj4].onClick.AddListener(Spell1);
            }
            //Sends Id to GUI info
            scriptGuiBehaviour.UpdateSpellInfo(110);
            // Setting the flag makes the next call run the attack.
            spellActivated = true;
        }
        //Ejecucion de accion//
        else
        {
            //Block input
            spellBlock.SetActive(true);
            //Selected target
            if (ActionBehaviour.targetToProtect[target + 4] == true)
            {
                // A protected enemy hands the attack to its protector. Both arrays are indexed by
                // slot and hold the protector as a slot, so 4 is subtracted: target 1 is slot 5,
                // and a protector stored as 6 makes target 2.
                target = (ActionBehaviour.targetProtector[target + 4]) - 4;
            }
            //Shift the controllers
            RstAtkIndicators();
            //Spell's base
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 110).FirstOrDefault();
            //Battle data
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            // The enemy is fetched after the redirect, so dodge, armor and Hp loss all come from
            // the protector when one steps in. The min and max passed to Damage are scaled by
            // BuffDmg and DebuffDmg as percents: MinDamage 10 with BuffDmg 20 and DebuffDmg 0
            // gives 10 + 2 - 0 = 12.
            Enemy enemy = EnemyManager.enemies[target];
            //Update info
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            //Define accuracy
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            //Calculate the damage
            dmg = scriptActionBehaviour.Damage(spell.Damage, ((ally.MinDamage) + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100)), ((ally.MaxDamage) + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100)));
            //Attack animation
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            //Play sfx
            if (scriptActionBehaviour.hit)
            {
                // The sound, the impact clip and the hurt pose play only on a hit. The Hp loss
                // that follows runs either way, using whatever Damage returned.
                ControlSpellSfx(TurnBehaviour.activeTurn, 110, false);
                //Activar impacto
                spellsAnimators[target + 4].gameObject.SetActive(true);
                // The impact plays on the enemy's slot in spellsAnimators (target + 4), while
                // enemiesAnimators takes the bare enemy index.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[12];
                //Activar enemyHurt animation
                enemiesAnimators[target].SetBool("hurt", true);
            }
            //Action
            enemy.Hp -= dmg + (dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100);
            //Update info
            scriptGuiBehaviour.UpdateEnemyHP(target);
            // The Hp loss above is dmg, plus DebuffArmor percent of it, minus BuffArmor percent of
            // it. For example, dmg 20 with DebuffArmor 25 and BuffArmor 0 removes 25 Hp.
            ManageTexts(0, target + 4);
            //Wait animation
            yield return new WaitForSeconds(1.2f);
            //Deactivate animation
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // Clearing hurt is harmless after a miss, when it was never set.
            enemiesAnimators[target].SetBool("hurt", false);
            //Desactivar impacto
            spellsAnimators[target + 4].gameObject.SetActive(false);
            // The impact animator is cleared on every cast, even one that missed and never started
            // it.
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            //Ocultar texto dmg
            ManageTexts(-1, target + 4);
            //Check Enemy HP
            EnemyDead(target);
            //Shift statemachine
            spellActivated = false;
            // EnemyDead has already run, after the text was hidden and the animations stopped.
            // Only then is the spell state cleared.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            //Change Turn
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    //Hanare
    IEnumerator Hanare()
    {
        //Action selection//
        if (spellActivated == false)
        {
            // Only slots 4 and 5 are offered, so enemyObj3 and enemyObj4 are not read anywhere in
            // this spell.
            SelectAlive(4, 5, -1, -1);
            RstAtkIndicators();
            //enemigo 1
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // Both buttons lead to Spell2, and the cast strikes both enemyObj1 and enemyObj2
                // whichever is clicked. It overwrites target instead of using the clicked one.
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }
            //enemigo 2
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }
            //Sends Id to GUI info
            scriptGuiBehaviour.UpdateSpellInfo(111);
            // Setting the flag makes the next call run both strikes.
            spellActivated = true;
        }
        //Ejecucion de accion//
        else
        {
            //Block input
            spellBlock.SetActive(true);
            // Makes the sound play once, after the first of the two strikes that hits.
            bool sfxDone = false;
            //Shift the controllers
            RstAtkIndicators();
            //Spell's base
            if (enemyObj1 != -1)
            {
                //Selected target
                target = enemyObj1 - 4;
                // Each strike derives its target from its own enemyObj and then applies
                // protection. If both front enemies are guarded by the same protector, both
                // strikes land on that one enemy.
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = (ActionBehaviour.targetProtector[target + 4]) - 4;
                }
                // Spell and caster are looked up again inside each block, so each strike has its
                // own copies.
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 111).FirstOrDefault();
                //Battle data
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                // This is the redirected enemy, so its Dodge feeds the roll and its armor values
                // scale the loss below.
                Enemy enemy = EnemyManager.enemies[target];
                //Update info
                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
                //Define accuracy
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                //Calculate the damage
                dmg = scriptActionBehaviour.Damage(spell.Damage, ((ally.MinDamage) + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100)), ((ally.MaxDamage) + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100)));
                //Attack animation
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                //On hit
                if (scriptActionBehaviour.hit)
                {
                    //Activar impacto
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    // Both strikes use effect clip 11 on the slot of the struck enemy.
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[11];
                    //Activar enemyHurt animation
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                //Action
                enemy.Hp -= dmg + (dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100);
                //Update info
                scriptGuiBehaviour.UpdateEnemyHP(target);
                // Only the first block refreshes the spell info; the second block skips that call.
                ManageTexts(0, target + 4);
            }
            //Play Sfx
            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                // The check follows each strike. A miss on the first strike and a hit on the
                // second still plays the sound once.
                ControlSpellSfx(TurnBehaviour.activeTurn, 111, false);
                sfxDone = true;
            }
            // The second strike repeats the first with enemyObj2 and rolls its own accuracy and
            // damage.
            if (enemyObj2 != -1)
            {
                //Selected target
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = (ActionBehaviour.targetProtector[target + 4]) - 4;
                }
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 111).FirstOrDefault();
                //Battle data
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                // dmg is a shared field, so this strike's value replaces the first strike's.
                Enemy enemy = EnemyManager.enemies[target];
                //Define accuracy
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                //Calculate the damage
                dmg = scriptActionBehaviour.Damage(spell.Damage, ((ally.MinDamage) + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100)), ((ally.MaxDamage) + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100)));
                //Attack animation
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                //On hit
                if (scriptActionBehaviour.hit)
                {
                    //Activar impacto
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[11];
                    //Activar enemyHurt animation
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                //Action
                enemy.Hp -= dmg + (dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100);
                //Update info
                scriptGuiBehaviour.UpdateEnemyHP(target);
                // Each struck enemy keeps its own damage text until the cleanup below hides it.
                ManageTexts(0, target + 4);
            }
            //Play Sfx
            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                // sfxDone is already true if the first strike hit, so this check plays the sound
                // only when the first strike missed.
                ControlSpellSfx(TurnBehaviour.activeTurn, 111, false);
                sfxDone = true;
            }
            //Wait animation
            yield return new WaitForSeconds(1.2f);
            //Deactivate animation
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            //Imagen/animacion del enemigo cambia a normal
            if (enemyObj1 != -1)
            {
                //Selected target
                target = enemyObj1 - 4;
                // Cleanup repeats the enemyObj and protection steps to reach the animators started
                // above. This depends on targetToProtect and targetProtector not changing during
                // the 1.2 second wait; if they changed, a hurt pose or impact clip could be left
                // running.
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = (ActionBehaviour.targetProtector[target + 4]) - 4;
                }
                // Clears the hurt pose set during the strike; on a miss it was never set.
                enemiesAnimators[target].SetBool("hurt", false);
                //Desactivar impacto
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                //Ocultar texto dmg
                ManageTexts(-1, target + 4);
                //Check enemy HP
                EnemyDead(target);
            }
            // If both strikes resolved to one enemy, this block undoes the same animators again
            // and calls EnemyDead on that enemy a second time.
            if (enemyObj2 != -1)
            {
                //Selected target
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = (ActionBehaviour.targetProtector[target + 4]) - 4;
                }
                // As above, target ends up holding the second strike's resolved enemy.
                enemiesAnimators[target].SetBool("hurt", false);
                //Desactivar impacto
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                //Ocultar texto dmg
                ManageTexts(-1, target + 4);
                //Check enemy HP
                EnemyDead(target);
            }
            //Shift statemachine
            spellActivated = false;
            // The same teardown as the other spells closes the cast: cancel controls hidden, input
            // unblocked, then the turn passes on.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            //Change Turn
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    //------------------------------------------//
    //---------Spells(Damaging + Buf)-----------//
    //------------------------------------------//
    IEnumerator PunteriaLetal()
    {
        //Action selection//
        if (spellActivated == false)
        {
            // Only the caster's own slot is marked, so the click can only confirm a buff on the
            // caster.
            RstAtkIndicators();
            //Turno aliado
            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);
            // Routed through Spell3, the same handler the heal uses.
            charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Spell3);
            //Sends Id to GUI info
            scriptGuiBehaviour.UpdateSpellInfo(112);
            // Setting the flag makes the next call apply the buff.
            spellActivated = true;
        }
        //Ejecucion de accion//
        else
        {
            //Block input
            spellBlock.SetActive(true);
            //Shift the controllers
            RstAtkIndicators();
            //Spell's base
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 112).FirstOrDefault();
            //Battle data
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            //Update info
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            //Define accuracy
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
            //Calculate the boost
            boost = scriptActionBehaviour.Buff(TurnBehaviour.activeTurn, spell.Boosting, "dmg");
            //Active spell animation
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            // The boost is computed before the hit test from the caster slot, spell.Boosting and
            // the "dmg" key, but it reaches the ally only inside the hit branch.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            //Play sfx
            if (scriptActionBehaviour.hit)
            {
                //Completar mision
                if (DataBase.questCompleted[71] == 1)
                {
                    // Quest progress is tied to landing this spell: ContinueQuest receives the
                    // active quest number when entry 71 of questCompleted equals 1.
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                //Completar mision diaria
                if (DataBase.dqc == 1)
                {
                    // Daily progress needs dqc equal to 1 and dqid equal to 14, and passes dqid
                    // on.
                    if (DataBase.dqid == 14)
                    {
                        scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                    }
                }
                // The sound plays only on a hit, unlike the effect text below, which is shown on a
                // hit or a miss.
                ControlSpellSfx(TurnBehaviour.activeTurn, 112, false);
                //Activate effect animation
                effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                // BuffDmg is replaced, not added to. The damage spells in this file then raise
                // MinDamage and MaxDamage by that percent, so a boost of 30 turns a range of 10-20
                // into 13-26.
                effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[7];
                //Action
                ally.BuffDmg = boost;
                //Set boost status image
                scriptActionBehaviour.ActiveStatesImage(TurnBehaviour.activeTurn, "AtkUp");
            }
            //Update info
            ManageTexts(11, TurnBehaviour.activeTurn);
            //Wait for spell animation
            yield return new WaitForSeconds(1.2f);
            //Deactivate spell animation
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            // The text shown with code 11 above appears on a hit or a miss; it is hidden only
            // after this wait.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            //Desactivar animacion de efecto
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            // The effect animator is cleared even after a miss, when it was never switched on.
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            //Ocultar texto
            ManageTexts(-1, TurnBehaviour.activeTurn);
            //Shift statemachine
            spellActivated = false;
            // The same teardown as the other spells runs here, ending with ChangeTurn.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            //Change Turn
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    //Corte Maldito
    IEnumerator CorteMaldito()
    {
        //Action selection//
        if (spellActivated == false)
        {
            // As with Hanare, only slots 4 and 5 are offered, and the cast strikes both whichever
            // one is clicked.
            SelectAlive(4, 5, -1, -1);
            RstAtkIndicators();
            //enemigo 1
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // Both marked buttons go through Spell2.
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }
            //enemigo 2
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }
            //Sends Id to GUI info
            scriptGuiBehaviour.UpdateSpellInfo(113);
            // Setting the flag makes the next call run both strikes.
            spellActivated = true;
        }
        //Ejecucion de accion//
        else
        {
            //Block input
            spellBlock.SetActive(true);
            // Makes the sound play once, after the first block whose final roll reports a hit.
            bool sfxDone = false;
            //Shift the controllers
            RstAtkIndicators();
            //Spell's base
            if (enemyObj1 != -1)
            {
                //Selected target
                target = enemyObj1 - 4;
                // Protection is resolved per strike in the same way as Hanare, slot minus 4.
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = (ActionBehaviour.targetProtector[target + 4]) - 4;
                }
                // Looked up inside each block, as in Hanare.
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 113).FirstOrDefault();
                //Battle data
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                // The debuff below is written onto this redirected enemy.
                Enemy enemy = EnemyManager.enemies[target];
                //Update info
                scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
                //Define accuracy
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                //Calculate the damage
                dmg = scriptActionBehaviour.Damage(spell.Damage, ((ally.MinDamage) + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100)), ((ally.MaxDamage) + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100)));
                //Action
                enemy.Hp -= dmg + (dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100);
                //Update info
                scriptGuiBehaviour.UpdateEnemyHP(target);
                // Here the Hp loss and its text come before the hit test and the animation start.
                // Neither the loss nor the text depends on the hit.
                ManageTexts(0, target + 4);
                //Attack animation
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                //On hit
                if (scriptActionBehaviour.hit)
                {
                    //Activar impacto
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    // Both strikes use effect clip 53 on the struck enemy's slot.
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[53];
                    //Activar enemyHurt animation
                    enemiesAnimators[target].SetBool("hurt", true);
                    //Calcular el debuff
                    scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
                    // A second AccuracyController call with dodge 0 rolls the debuff. It
                    // overwrites hit, so the sound check after this block reads this roll rather
                    // than the strike's.
                    debuff = scriptActionBehaviour.Debuff(target + 4, spell.Debuff, "armor");
                    //Acreditar en base de datos
                    enemy.DebuffArmor = debuff;
                    //Set debuff status image
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");
                }
            }
            //Play Sfx
            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 113, false);
                sfxDone = true;
            }
            // The DebuffArmor value set above replaces the old one and feeds every later Hp loss
            // on that enemy, including this second strike if it resolves to the same enemy: with
            // DebuffArmor 30, dmg 20 removes 26 Hp.
            if (enemyObj2 != -1)
            {
                //Selected target
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = (ActionBehaviour.targetProtector[target + 4]) - 4;
                }
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 113).FirstOrDefault();
                //Battle data
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                // This enemy's Dodge feeds the strike roll; the debuff roll below uses dodge 0.
                Enemy enemy = EnemyManager.enemies[target];
                //Define accuracy
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                //Calculate the damage
                dmg = scriptActionBehaviour.Damage(spell.Damage, ((ally.MinDamage) + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100)), ((ally.MaxDamage) + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100)));
                //Action
                enemy.Hp -= dmg + (dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100);
                //Update info
                scriptGuiBehaviour.UpdateEnemyHP(target);
                // As in the first block, the loss and its text are applied before the hit test.
                ManageTexts(0, target + 4);
                //Attack animation
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                //On hit
                if (scriptActionBehaviour.hit)
                {
                    //Activar impacto
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[53];
                    //Activar enemyHurt animation
                    enemiesAnimators[target].SetBool("hurt", true);
                    //Calcular el debuff
                    scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
                    // The same debuff roll as the first strike, now against this block's target
                    // slot.
                    debuff = scriptActionBehaviour.Debuff(target + 4, spell.Debuff, "armor");
                    //Acreditar en base de datos
                    enemy.DebuffArmor = debuff;
                    //Set debuff status image
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");
                }
            }
            //Play Sfx
            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                // If sfxDone is still false, this reads the latest roll, which is either the
                // second strike's roll or its debuff roll.
                ControlSpellSfx(TurnBehaviour.activeTurn, 113, false);
                sfxDone = true;
            }
            //Wait animation
            yield return new WaitForSeconds(1.2f);
            //Deactivate animation
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            //Imagen/animacion del enemigo cambia a normal
            if (enemyObj1 != -1)
            {
                //Selected target
                target = enemyObj1 - 4;
                // Cleanup again depends on the protection tables being unchanged since the
                // strikes, so it reaches the same animators.
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = (ActionBehaviour.targetProtector[target + 4]) - 4;
                }
                // Clears the hurt pose; on a miss it was never set.
                enemiesAnimators[target].SetBool("hurt", false);
                //Desactivar impacto
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                //Ocultar texto dmg
                ManageTexts(-1, target + 4);
                //Check enemy HP
                EnemyDead(target);
            }
            // If both strikes resolved to one enemy, its animators are reset twice and EnemyDead
            // runs on it twice.
            if (enemyObj2 != -1)
            {
                //Selected target
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                {
                    target = (ActionBehaviour.targetProtector[target + 4]) - 4;
                }
                // This resets the second strike's resolved enemy.
                enemiesAnimators[target].SetBool("hurt", false);
                //Desactivar impacto
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                //Ocultar texto dmg
                ManageTexts(-1, target + 4);
                //Check enemy HP
                EnemyDead(target);
            }
            //Shift statemachine
            spellActivated = false;
            // The same teardown as the other spells runs last, ending with ChangeTurn.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            //Change Turn
            scriptTurnBehaviour.ChangeTurn();
        }
    }
}
