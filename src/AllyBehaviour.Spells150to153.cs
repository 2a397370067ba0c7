/*
 * Runs four battle spells, looked up in the spell roster by Id 150 to 153, each as a two-pass
 * coroutine driven by the shared spellActivated flag. The first pass lights attack indicators on
 * valid slots and hooks a Spell1, Spell2 or Spell3 listener onto their buttons, then sets the
 * flag. The second pass blocks the interface and rolls accuracy and damage or buffs per target. It
 * then starts animations, waits 1.2 seconds, clears them, checks enemy deaths, clears the flag and
 * cancel markers and hands over with ChangeTurn. The passes share the target, dmg, enemyObj and
 * boost/debuff fields.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    #region Body
    //Cada funcion es la logica de cada spell del personaje 1, su nombre es muy literal.
    //Cada funcion sigue un patron en secuencia para reutilizarlo entre ellas mismas
    //1: Activa los objetivos y este metodo recibe un maximo de 4 parametros, que son los index de cada objetivo (-1 si un efecto es a solo un objetivo)
    //2: El segundo paso de la secuencia se elige el objetivo seleccionado e invocan el spell de nuevo procesando la parte logica
    #region CrackOnKiller
    private System.Collections.IEnumerator GranadaCegadora()
    {
        // The first pass only prepares the choice of target; nothing is rolled or damaged until
        // the coroutine is started again with the flag set.
        if (!spellActivated)
        {
            // Enemies occupy slots 4 to 7; here only slots 4 and 5 are offered, and -1 fills the
            // unused places.
            SelectAlive(4, 5, -1, -1);
            // Clears any indicators left from an earlier selection, so only this spell's targets
            // show arrows.
            RstAtkIndicators();
            //Ponemos los indicadores visuales de cada objetivo y a su vez le aplicamos un metodo a el click del boton
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // Clicking either marked enemy runs Spell2, and the second pass below then reads
                // both enemyObj1 and enemyObj2, so one click resolves the whole pair.
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }
            //Mostramos informacion del spell en la interfaz grafica y activamos el flag para controlar la secuencia
            scriptGuiBehaviour.UpdateSpellInfo(150);
            // Switching the flag here makes the next start of this coroutine take the resolving
            // branch.
            spellActivated = true;
        }
        else
        {
            // Stays active for the whole resolution, including the 1.2 second wait, and is only
            // released just before ChangeTurn.
            spellBlock.SetActive(true); //Prevenimos que el jugador haga click en la interfaz
            //Establecemos un punto del sonido que activamos mas adelante y removemos las flechas, guardamos referencias locales del personaje objetivo, datos ofensivos del caller y los metemos al metodo de accuracy y damage
            bool sfxDone = false;
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                // Slot numbers are turned into enemy array indexes by subtracting 4, for example
                // slot 5 becomes enemy 1.
                target = (enemyObj1 - 4);
                // Protection tables are indexed by slot, so the index goes back up by 4. If slot 5
                // is protected and its protector is slot 6, target becomes 2 and the protector
                // takes the blow.
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                #region References
                // FirstOrDefault yields null when no spell has Id 150, and the spell.Id read just
                // below would then throw.
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 150).FirstOrDefault();
                // The active turn number doubles as the ally index of the caster.
                Ally caller = InitManager.allies[TurnBehaviour.activeTurn];
                // Fetched after the protector redirect, so dodge, armor and HP all come from the
                // enemy actually struck.
                Enemy target1 = EnemyManager.enemies[target];
                #endregion
                scriptGuiBehaviour.UpdateSpellInfo(spell.Id); //Mostramos informacion del spell en la interfaz grafica
                // The caster's own accuracy is added to the spell's accuracy and weighed against
                // the target's dodge; the outcome is read back through scriptActionBehaviour.hit.
                scriptActionBehaviour.AccuracyController(caller.Critical, caller.Accuracy + spell.Accuracy, target1.Dodge); //pasamos el flag hit para validar golpe
                // Each bound is raised by BuffDmg percent and lowered by DebuffDmg percent of the
                // caster's base. MinDamage 10, BuffDmg 20 and DebuffDmg 10 give 10 + 2 - 1 = 11,
                // and MaxDamage 20 with the same values gives 20 + 4 - 2 = 22.
                dmg = scriptActionBehaviour.Damage(spell.Damage, caller.MinDamage + caller.MinDamage * caller.BuffDmg / 100 - caller.MinDamage * caller.DebuffDmg / 100, caller.MaxDamage + caller.MaxDamage * caller.BuffDmg / 100 - caller.MaxDamage * caller.DebuffDmg / 100);//pasamos los 2 valores de daño para obtener el rango maximo al que puede llegar el daño y en caso de que el damage sea fijo por favor poner los 2 al mismo valor
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true); //Activamos la animacion de atacar
                // Text mode 0 is shown on the struck slot, not on the enemy index, hence the added
                // 4.
                ManageTexts(0, target + 4); //Desplegamos un texto
                // Visual effects and the stun roll depend on the hit flag; the HP reduction
                // further down sits outside this check.
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true); //Activamos la animacion de efecto visual
                    // The effect animator array is indexed by slot, so enemy effects live at 4 and
                    // above.
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[84];
                    enemiesAnimators[target].SetBool("hurt", true); //Activamos la animacion de golpeado del personaje objetivo
                    // A separate roll for the state itself, using the spell's state accuracy and
                    // zero as dodge; it runs after the damage roll and just before Stun.
                    scriptActionBehaviour.AccuracyController(caller.Critical, spell.StateAcc, 0); //pasamos un flag para definir la preccion del estado
                    scriptActionBehaviour.Stun(target + 4); //Pasamos el estado a las propiedades estructurales del enemigo
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "Stun"); //Pasamos el nombre del estado para mostrar su icono
                }
                // Debuff armor adds to the damage and buff armor removes from it, each as a
                // percent of dmg. With dmg 50, DebuffArmor 20 and BuffArmor 10 the enemy loses 50
                // + 10 - 5 = 55 HP.
                target1.Hp -= dmg + dmg * target1.DebuffArmor / 100 - dmg * target1.BuffArmor / 100; //Se aplica el daño con las penalizaciones
                scriptGuiBehaviour.UpdateEnemyHP(target); //Actualizamos hp en la interfaz grafica     
            }
            // sfxDone makes the spell sound play at most once per cast, even when both targets are
            // hit.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 150, false); //Activamos el sonido
                sfxDone = true;
            }
            //Repetimos el mismo proceso para el siguiente objetivo
            if (enemyObj2 != -1)
            {
                // Second target, handled by the same steps; it gets its own redirect, so two picks
                // can end on the same protector.
                target = (enemyObj2 - 4);
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                #region References
                // The references are fetched again inside this block because the locals of the
                // first block are out of scope here.
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 150).FirstOrDefault();
                Ally caller = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy target1 = EnemyManager.enemies[target];
                #endregion
                // A fresh roll, so each target can be hit or missed on its own.
                scriptActionBehaviour.AccuracyController(caller.Critical, caller.Accuracy + spell.Accuracy, target1.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, caller.MinDamage + caller.MinDamage * caller.BuffDmg / 100 - caller.MinDamage * caller.DebuffDmg / 100, caller.MaxDamage + caller.MaxDamage * caller.BuffDmg / 100 - caller.MaxDamage * caller.DebuffDmg / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                ManageTexts(0, target + 4);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[84];
                    enemiesAnimators[target].SetBool("hurt", true);
                    scriptActionBehaviour.AccuracyController(caller.Critical, spell.StateAcc, 0);
                    scriptActionBehaviour.Stun(target + 4);
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "Stun");
                }
                target1.Hp -= dmg + dmg * target1.DebuffArmor / 100 - dmg * target1.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
            }
            // Covers the case where the first target was missed or absent but the second was hit.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 150, false);
                sfxDone = true;
            }
            //Esperamos unos segundos para dar paso al segundo paso de la animacion para controlar los efectos de la animaciones y limpiar el campo de batalla, reseteamos los flags y llamamos a nextTurn() pasandole el proceso de acabar el spell.
            yield return new WaitForSeconds(1.2f);
            // The caster's attack animation is turned off once for the whole cast, after both
            // targets have had their effects shown.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            if (enemyObj1 != -1)
            {
                // The target is rebuilt from enemyObj1 with the same redirect, so the cleanup
                // reaches the enemy that was struck as long as the protection tables did not
                // change during the wait.
                target = (enemyObj1 - 4);
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                // Mode -1 clears the text shown on this slot earlier.
                ManageTexts(-1, target + 4);
                // The death check runs only after the wait and after the HP change, with the
                // enemy's final HP for this cast.
                EnemyDead(target);
            }
            if (enemyObj2 != -1)
            {
                target = (enemyObj2 - 4);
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
            // Cleared before ChangeTurn, so the next spell chosen starts from its first pass.
            spellActivated = false;
            #region Resets
            //Removemos los indicadores de activacion de cancel spell
            cancelSpells[0].SetActive(false);
            // All three cancel markers are hidden whether or not they were shown.
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            #endregion
            // Handing over the turn is the last step, after every animator, text and flag has been
            // reset.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    #endregion
    #region StrokingWeakDots
    /// <summary>
    /// Area buff for every present ally: the first pass marks allies, and one accuracy roll in the
    /// second pass decides whether all of them get the damage and critic boosts.
    /// </summary>
    private System.Collections.IEnumerator PuntosDebiles()
    {
        if (!spellActivated)
        {
            // Clears old indicators before marking the ally slots 0 to 3.
            RstAtkIndicators();
            //Se pone informacion y se activa el flag y no se rellena nada mas ya que el spell es en area
            for (int i = 0; i < 4; i++)
            {
                // Empty ally slots get no indicator and no listener, so only present allies can be
                // clicked.
                if (InitManager.allies[i] != null)
                {
                    atkIndicators[i].SetActive(true);
                    // Any marked ally starts Spell3, and the target picked does not matter because
                    // the second pass affects every present ally.
                    charBtns[i].onClick.AddListener(Spell3);
                }
            }
            scriptGuiBehaviour.UpdateSpellInfo(151);
            spellActivated = true;
        }
        else
        {
            // Blocks clicks while the buffs and the wait play out.
            spellBlock.SetActive(true);
            RstAtkIndicators();
            #region References
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 151).FirstOrDefault();
            Ally caller = InitManager.allies[TurnBehaviour.activeTurn];
            // Any of these can be null; each buff block below checks its own reference before
            // touching the ally.
            Ally a1 = InitManager.allies[0];
            Ally a2 = InitManager.allies[1];
            Ally a3 = InitManager.allies[2];
            Ally a4 = InitManager.allies[3];
            #endregion
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            // Dodge is zero, so only the caster's and the spell's accuracy take part in this
            // single roll.
            scriptActionBehaviour.AccuracyController(caller.Critical, caller.Accuracy + spell.Accuracy, 0);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            // The spell animation plays on the caster's own slot, not on a target.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            // Quest progress, the sound and all buffs happen only when this roll sets hit.
            if (scriptActionBehaviour.hit)
            {
                // Quest progress is pushed when either of these quest entries reads 1.
                if (DataBase.questCompleted[71] == 1 || DataBase.questCompleted[111] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                // The daily quest only moves on when its flag is 1 and its id matches 14.
                if (DataBase.dqc == 1 && DataBase.dqid == 14)
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }
                // Played once, before the per-ally blocks, so the sound does not depend on how
                // many allies are present.
                ControlSpellSfx(TurnBehaviour.activeTurn, 151, false);
                if (a1 != null)
                {
                    effectAnimators[0].gameObject.SetActive(true);
                    effectAnimators[0].runtimeAnimatorController = effectAnimations[87];
                    // Buff receives the ally index, the spell's Boosting and a stat name, and its
                    // results are kept in fields before being written onto the ally.
                    boost = scriptActionBehaviour.Buff(0, spell.Boosting, "dmg");
                    // The result for the critic stat is held in the debuff field and then written
                    // into BuffCritic.
                    debuff = scriptActionBehaviour.Buff(0, spell.Boosting, "critic");
                    a1.BuffDmg = boost;
                    a1.BuffCritic = debuff;
                    // Two state icons are shown per ally, one per raised stat.
                    scriptActionBehaviour.ActiveStatesImage(0, "AtkUp"); //Pasamos el nombre del estado para mostrar su icono
                    scriptActionBehaviour.ActiveStatesImage(0, "CriticUp"); //Pasamos el nombre del estado para mostrar su icono
                    // This text call always uses mode 18 on slot 0.
                    ManageTexts(18, 0);
                }
                // Same steps for ally index 1, with its own boost2 and debuff2 fields.
                if (a2 != null)
                {
                    effectAnimators[1].gameObject.SetActive(true);
                    effectAnimators[1].runtimeAnimatorController = effectAnimations[87];
                    boost2 = scriptActionBehaviour.Buff(1, spell.Boosting, "dmg");
                    debuff2 = scriptActionBehaviour.Buff(1, spell.Boosting, "critic");
                    a2.BuffDmg = boost2;
                    a2.BuffCritic = debuff2;
                    scriptActionBehaviour.ActiveStatesImage(1, "AtkUp"); //Pasamos el nombre del estado para mostrar su icono
                    scriptActionBehaviour.ActiveStatesImage(1, "CriticUp"); //Pasamos el nombre del estado para mostrar su icono
                    ManageTexts(18, 0);
                }
                // Same steps for ally index 2.
                if (a3 != null)
                {
                    effectAnimators[2].gameObject.SetActive(true);
                    effectAnimators[2].runtimeAnimatorController = effectAnimations[87];
                    boost3 = scriptActionBehaviour.Buff(2, spell.Boosting, "dmg");
                    debuff3 = scriptActionBehaviour.Buff(2, spell.Boosting, "critic");
                    a3.BuffDmg = boost3;
                    a3.BuffCritic = debuff3;
                    scriptActionBehaviour.ActiveStatesImage(2, "AtkUp"); //Pasamos el nombre del estado para mostrar su icono
                    scriptActionBehaviour.ActiveStatesImage(2, "CriticUp"); //Pasamos el nombre del estado para mostrar su icono
                    ManageTexts(18, 0);
                }
                // Same steps for ally index 3.
                if (a4 != null)
                {
                    effectAnimators[3].gameObject.SetActive(true);
                    effectAnimators[3].runtimeAnimatorController = effectAnimations[87];
                    boost4 = scriptActionBehaviour.Buff(3, spell.Boosting, "dmg");
                    debuff4 = scriptActionBehaviour.Buff(3, spell.Boosting, "critic");
                    a4.BuffDmg = boost4;
                    a4.BuffCritic = debuff4;
                    scriptActionBehaviour.ActiveStatesImage(3, "AtkUp"); //Pasamos el nombre del estado para mostrar su icono
                    scriptActionBehaviour.ActiveStatesImage(3, "CriticUp"); //Pasamos el nombre del estado para mostrar su icono
                    ManageTexts(18, 0);
                }
            }
            // The wait runs even when the roll missed, so a miss still shows the caster's spell
            // animation.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            // All four ally effect animators are reset, including those of empty slots that were
            // never started.
            effectAnimators[0].gameObject.SetActive(false);
            effectAnimators[0].runtimeAnimatorController = null;
            effectAnimators[1].gameObject.SetActive(false);
            effectAnimators[1].runtimeAnimatorController = null;
            effectAnimators[2].gameObject.SetActive(false);
            effectAnimators[2].runtimeAnimatorController = null;
            effectAnimators[3].gameObject.SetActive(false);
            effectAnimators[3].runtimeAnimatorController = null;
            // Clears the text on the caster's slot.
            ManageTexts(-1, TurnBehaviour.activeTurn);
            // Reset before ChangeTurn, like in the other spells.
            spellActivated = false;
            #region Resets
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            #endregion
            // The turn ends even when no buff was applied.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    #endregion
    #region Meteorito
    /// <summary>
    /// Single-target strike: the first pass marks slots 4 and 5, and the second pass damages one
    /// enemy chosen by the shared target field.
    /// </summary>
    private System.Collections.IEnumerator Meteorito()
    {
        if (!spellActivated)
        {
            // Only enemy slots 4 and 5 can be offered.
            SelectAlive(4, 5, -1, -1);
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // Either marked enemy starts Spell1.
                charBtns[enemyObj1].onClick.AddListener(Spell1);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell1);
            }
            // Shows this spell's info while the player picks.
            scriptGuiBehaviour.UpdateSpellInfo(152);
            spellActivated = true;
        }
        else
        {
            // Blocks clicks while the strike resolves.
            spellBlock.SetActive(true);
            // Unlike the other spells, target is not rebuilt from enemyObj here; it is taken as it
            // stands on entry and then redirected to a protector if needed.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();
            #region References
            // A null result here would throw at spell.Id below.
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 152).FirstOrDefault();
            Ally caller = InitManager.allies[TurnBehaviour.activeTurn];
            // Read after the redirect, so the protector's dodge and armor apply.
            Enemy target1 = EnemyManager.enemies[target];
            #endregion
            #region References
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            // The caster's plus the spell's accuracy against the target's dodge sets hit.
            scriptActionBehaviour.AccuracyController(caller.Critical, caller.Accuracy + spell.Accuracy, target1.Dodge);
            #endregion
            // Same bounds as the other damage spells, each scaled by the caster's buff and debuff
            // percents.
            dmg = scriptActionBehaviour.Damage(spell.Damage, caller.MinDamage + caller.MinDamage * caller.BuffDmg / 100 - caller.MinDamage * caller.DebuffDmg / 100, caller.MaxDamage + caller.MaxDamage * caller.BuffDmg / 100 - caller.MaxDamage * caller.DebuffDmg / 100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            // Here the sound is tied directly to the hit, since there is only one target.
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 152, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[83];
                enemiesAnimators[target].SetBool("hurt", true);
            }
            // Same armor adjustment as the other spells, applied whether or not the hit flag is
            // set.
            target1.Hp -= dmg + dmg * target1.DebuffArmor / 100 - dmg * target1.BuffArmor / 100;
            scriptGuiBehaviour.UpdateEnemyHP(target);
            // Text mode 0 on the struck enemy's slot.
            ManageTexts(0, target + 4);
            // Same 1.2 second pause, after which the animations are cleared on the same target.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            // Checked after the pause with the HP from this strike.
            EnemyDead(target);
            spellActivated = false;
            #region Resets
            cancelSpells[0].SetActive(false); //Removemos los indicadores de activacion de cancel spell
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            #endregion
            // Turn change happens after all resets.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    #endregion
    #region BlazeStorm
    /// <summary>
    /// Strikes up to four enemies in slots 4 to 7, rolling accuracy and damage separately for each
    /// and playing the sound once at most.
    /// </summary>
    private System.Collections.IEnumerator LluviaDeFuego()
    {
        if (!spellActivated)
        {
            //Reference area
            SelectAlive(4, 5, 6, 7);
            // Clears old indicators before marking the up to four enemy slots.
            RstAtkIndicators();
            // Each enemyObj is checked, since a -1 marks a place with no target.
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
            if (enemyObj4 != -1)
            {
                atkIndicators[enemyObj4].SetActive(true);
                charBtns[enemyObj4].onClick.AddListener(Spell2);
            }
            // Shows this spell's info while the player picks.
            scriptGuiBehaviour.UpdateSpellInfo(153);
            spellActivated = true;
        }
        else
        {
            // Blocks clicks during the whole resolution.
            spellBlock.SetActive(true);
            // Keeps the sound from playing more than once when several targets are hit.
            bool sfxDone = false;
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                // Slot back to enemy index, then the redirect to a protector when the slot is
                // protected.
                target = (enemyObj1 - 4);
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                //Reference Area
                Spell s = InitManager.spellRoster.Where(p => p.Id == 153).FirstOrDefault();
                // The caster is fetched again per target block.
                Ally caller = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy target1 = EnemyManager.enemies[target];
                //Logic
                scriptGuiBehaviour.UpdateSpellInfo(s.Id);
                // Accuracy is rolled per target, so one enemy's dodge does not affect the others.
                scriptActionBehaviour.AccuracyController(caller.Critical, caller.Accuracy + s.Accuracy, target1.Dodge);
                dmg = scriptActionBehaviour.Damage(s.Damage, caller.MinDamage + caller.MinDamage * caller.BuffDmg / 100 - caller.MinDamage * caller.DebuffDmg / 100, caller.MaxDamage + caller.MaxDamage * caller.BuffDmg / 100 - caller.MaxDamage * caller.DebuffDmg / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    // Every hit target plays the same effect controller on its own slot.
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[80];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                // Same armor adjustment as above, applied outside the hit check.
                target1.Hp -= dmg + dmg * target1.DebuffArmor / 100 - dmg * target1.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            // Plays the sound after the first block that leaves hit set.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 153, false);
                sfxDone = true;
            }
            // Second target: same steps and its own protector redirect.
            if (enemyObj2 != -1)
            {
                target = (enemyObj2 - 4);
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                //Reference Area
                Spell s = InitManager.spellRoster.Where(p => p.Id == 153).FirstOrDefault();
                Ally caller = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy target1 = EnemyManager.enemies[target];
                //Logic
                scriptActionBehaviour.AccuracyController(caller.Critical, caller.Accuracy + s.Accuracy, target1.Dodge);
                // A fresh damage roll, so the targets can take different amounts.
                dmg = scriptActionBehaviour.Damage(s.Damage, caller.MinDamage + caller.MinDamage * caller.BuffDmg / 100 - caller.MinDamage * caller.DebuffDmg / 100, caller.MaxDamage + caller.MaxDamage * caller.BuffDmg / 100 - caller.MaxDamage * caller.DebuffDmg / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[80];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                target1.Hp -= dmg + dmg * target1.DebuffArmor / 100 - dmg * target1.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 153, false);
                sfxDone = true;
            }
            // Third target, handled the same way.
            if (enemyObj3 != -1)
            {
                target = (enemyObj3 - 4);
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                //Reference Area
                Spell s = InitManager.spellRoster.Where(p => p.Id == 153).FirstOrDefault();
                Ally caller = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy target1 = EnemyManager.enemies[target];
                //Logic
                scriptActionBehaviour.AccuracyController(caller.Critical, caller.Accuracy + s.Accuracy, target1.Dodge);
                dmg = scriptActionBehaviour.Damage(s.Damage, caller.MinDamage + caller.MinDamage * caller.BuffDmg / 100 - caller.MinDamage * caller.DebuffDmg / 100, caller.MaxDamage + caller.MaxDamage * caller.BuffDmg / 100 - caller.MaxDamage * caller.DebuffDmg / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[80];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                target1.Hp -= dmg + dmg * target1.DebuffArmor / 100 - dmg * target1.BuffArmor / 100; ;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 153, false);
                sfxDone = true;
            }
            // Fourth target, handled the same way.
            if (enemyObj4 != -1)
            {
                target = (enemyObj4 - 4);
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                //Reference Area
                Spell s = InitManager.spellRoster.Where(p => p.Id == 153).FirstOrDefault();
                Ally caller = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy target1 = EnemyManager.enemies[target];
                //Logic
                scriptActionBehaviour.AccuracyController(caller.Critical, caller.Accuracy + s.Accuracy, target1.Dodge);
                dmg = scriptActionBehaviour.Damage(s.Damage, caller.MinDamage + caller.MinDamage * caller.BuffDmg / 100 - caller.MinDamage * caller.DebuffDmg / 100, caller.MaxDamage + caller.MaxDamage * caller.BuffDmg / 100 - caller.MaxDamage * caller.DebuffDmg / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[80];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                target1.Hp -= dmg + dmg * target1.DebuffArmor / 100 - dmg * target1.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 153, false);
                sfxDone = true;
            }
            // One shared pause for all targets before the cleanup.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // The cleanup rebuilds each target with the same redirect so it finds the animators
            // that were started.
            if (enemyObj1 != -1)
            {
                target = (enemyObj1 - 4);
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
                target = (enemyObj2 - 4);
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
            if (enemyObj3 != -1)
            {
                target = (enemyObj3 - 4);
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
            if (enemyObj4 != -1)
            {
                target = (enemyObj4 - 4);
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
            // Flag, cancel markers and block are reset in the same order as in the other spells.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // Handing over the turn last keeps the next turn from starting before this spell's
            // cleanup.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    #endregion
    #endregion
}
