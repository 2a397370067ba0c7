using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;


public partial class AllyBehaviour : MonoBehaviour {

    /// <summary>
    /// Two-phase coroutine for Disparo Exacto (spell 79). When spellActivated is false, the first
    /// run marks the selectable enemies and wires their buttons to Spell2. The next run, with
    /// spellActivated already true, resolves the hit against the field target.
    /// </summary>
    IEnumerator DisparoExacto() {                                                                         // Enunmerador de la habilidad Disparo Exacto (ID: 79).
        if (spellActivated == false) {
            // The 4 and 5 are slots in the shared character arrays, where enemies start at slot 4.
            // A -1 leaves that position unused, so only the first two enemy slots can be picked.
            SelectAlive(4, 5, -1, -1);                                                                    // Obtenemos los enemigos que están vivos.
            // The old indicators are cleared before new ones are shown, so markers from an earlier
            // skill selection don't stay visible.
            RstAtkIndicators();                                                                                 

            // A -1 means SelectAlive found no living enemy for this position, so no indicator or
            // listener is added for it.
            if (enemyObj1 != -1) {                                                                        // Si todavía hay enemigos que no han sido derrotados.
                atkIndicators[enemyObj1].SetActive(true);                                                 // Activarán un indicador sobre su sprite.
                // The listener is added on every arming, so the same Spell2 handler can stack on a
                // button if it is armed more than once.
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }
            if (enemyObj2 != -1) {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }

            scriptGuiBehaviour.UpdateSpellInfo(79);                                                        // Se actualiza la información de la habilidad en específico
            // This flag is what sends the next run of this coroutine into the resolve branch
            // below.
            spellActivated = true;                                                                        // y se confirma de que se ha ejecutado la habilidad.
        } else {
            // spellBlock stays active for the whole resolution, including the 1.2 second wait, and
            // is only turned off just before the turn changes.
            spellBlock.SetActive(true);

            // target is an enemy index, and the protection tables use the shared slot space, so
            // they are read at target + 4.
            if (ActionBehaviour.targetToProtect[target + 4]) {                                                  // Si la habilidad es detectada en usar target guardia.
                // targetProtector holds a shared slot index, so subtracting 4 turns it back into
                // an enemy index. For example, a protector in slot 5 gives target 1. This must run
                // before the enemy is fetched below, so the damage lands on the protector.
                target = ActionBehaviour.targetProtector[target + 4] - 4;                                       // EL target protector cargará todo el daño.
            }

            RstAtkIndicators();                                                                               // Al llegar al target, eliminamos los indicadores.
            // FirstOrDefault gives null if the roster has no spell with this id, and the later
            // reads of spellInfo depend on it being found.
            Spell spellInfo = InitManager.spellRoster.Where(p => p.Id == 79).FirstOrDefault();            // Gracias a LINQ, podemos obtener todos los datos del ataque mediante su ID
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];                                       // Hacemos una copia del personaje el cual es activo en aquel momento.             
            Enemy eny = EnemyManager.enemies[target];                                                       // Hacemos una copia del personaje objetivo para la habilidad.

            scriptGuiBehaviour.UpdateSpellInfo(spellInfo.Id);                                               // Actualizamos la información de esa habilidad activa.
            // The hit roll puts the skill's accuracy on top of the ally's accuracy and sets
            // scriptActionBehaviour.hit, which the block below reads.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spellInfo.Accuracy, eny.Dodge);    // Comprobamos si el ataque acierta.
            // The ally's damage range is scaled by percentage buffs and debuffs on both ends. For
            // example, MinDamage 10 with BuffDmg 20 and DebuffDmg 10 gives 10 + 2 - 1 = 11.
            dmg = scriptActionBehaviour.Damage(spellInfo.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);                              // Se activa la animación de ataque del personaje activo.

            if (scriptActionBehaviour.hit) {                                                                // Si el target recibe el daño correctamente, se ejecutarán los siguientes cambios:
                ControlSpellSfx(TurnBehaviour.activeTurn, 79, false);                                       // Controlamos los sonidos del personaje activo.
                spellsAnimators[target + 4].gameObject.SetActive(true);                                     // Animación de ataque.                                  
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[10];
                enemiesAnimators[target].SetBool("hurt", true);                                             // Se activa su animación de recibir daño.
            }

            // Armor modifiers work as percentages of the rolled damage: the enemy's DebuffArmor
            // raises it and BuffArmor lowers it. For example, dmg 50 with DebuffArmor 20 and
            // BuffArmor 10 gives 50 + 10 - 5 = 55.
            eny.Hp -= dmg + dmg * eny.DebuffArmor / 100 - dmg * eny.BuffArmor / 100;                        // El enemigo recibe el daño y es menos por los buffos normales y debuffs si los tiene.
            scriptGuiBehaviour.UpdateEnemyHP(target);                                                       // Se actualiza la vida de los enemigos.
            // Text mode 0 is shown over the target's shared slot. The later call with -1 on the
            // same slot is what removes it.
            ManageTexts(0, target + 4);
            // The hold lets the attack and hurt animations play before they are reset.
            yield return new WaitForSeconds(1.2f);

            // The animator flags and effect controllers are reset after the wait, so each skill
            // use starts from idle animators.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);                             // Una vez la animación de ataque es activada, se desactiva. 
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);                                                  // Los efectos visuales se eliminan de la escena.
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            // The death check runs after the HP change and after the visuals are cleared.
            EnemyDead(target);                                                                                // Se comprueba si el personaje al que se le a aplicado el ataque ha muerto.                                                                                        
            // The flag is reset before ChangeTurn, so the next skill chosen starts again in the
            // arming branch.
            spellActivated = false;                                                                         // Se confirma que la habilidad ya no está activa.

            /*Se desactivan los campos centellantes con la información de ataque que pueden ser cancelados.*/
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // The turn passes last, after all input blockers and cancel prompts are off.
            scriptTurnBehaviour.ChangeTurn();                                                               // Y por último, se cambia de turno.
        }
    }
    /// <summary>
    /// Hoja Danzante (spell 80) follows the same arming and resolving pattern as Disparo Exacto. It
    /// uses a different effect animation and the same two selectable enemy slots.
    /// </summary>
    IEnumerator HojaDanzante() {                                                                          // Enunmerador de la habilidad Hoja Danzante (ID: 80).
        if (spellActivated == false) {
            SelectAlive(4, 5, -1, -1);                                                                    // Obtenemos los enemigos que están vivos.
            RstAtkIndicators();

            if (enemyObj1 != -1) {                                                                        // Si todavía hay enemigos que no han sido derrotados.
                atkIndicators[enemyObj1].SetActive(true);                                                 // Activarán un indicador sobre su sprite.
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }
            if (enemyObj2 != -1) {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }

            scriptGuiBehaviour.UpdateSpellInfo(80);                                                       // Se actualiza la información de la habilidad en específico
            spellActivated = true;                                                                        // y se confirma de que se ha ejecutado la habilidad.
        } else {
            spellBlock.SetActive(true);

            // The guard redirect converts the shared slot back to an enemy index, and it must
            // happen before the enemy is read.
            if (ActionBehaviour.targetToProtect[target + 4]) {                                                  // Si la habilidad es detectada en usar target guardia.
                target = ActionBehaviour.targetProtector[target + 4] - 4;                                       // EL target protector cargará todo el daño.
            }

            RstAtkIndicators();                                                                              // Al llegar al target, eliminamos los indicadores.                                                        
            Spell spellInfo = InitManager.spellRoster.Where(p => p.Id == 80).FirstOrDefault();            // Gracias a LINQ, podemos obtener todos los datos del ataque mediante su ID
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];                                       // Hacemos una copia del personaje el cual es activo en aquel momento.             
            Enemy eny = EnemyManager.enemies[target];                                                       // Hacemos una copia del personaje objetivo para la habilidad.

            scriptGuiBehaviour.UpdateSpellInfo(spellInfo.Id);                                               // Actualizamos la información de esa habilidad activa.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spellInfo.Accuracy, eny.Dodge);
            // This uses the same buff and debuff scaling of the ally's min and max damage, with
            // percentages applied on each end.
            dmg = scriptActionBehaviour.Damage(spellInfo.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);                              // Se activa la animación de ataque del personaje activo.

            if (scriptActionBehaviour.hit) {                                                                // Si el target recibe el daño correctamente, se ejecutarán los siguientes cambios:
                ControlSpellSfx(TurnBehaviour.activeTurn, 80, false);                                       // Controlamos los sonidos del personaje activo.
                spellsAnimators[target + 4].gameObject.SetActive(true);                                     // Animación de ataque.
                // The effect controller index picks this skill's hit visual.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[19];
                enemiesAnimators[target].SetBool("hurt", true);                                             // Se activa su animación de recibir daño.
            }

            // The armor percentages change the rolled damage before it is taken from the enemy's
            // HP.
            eny.Hp -= dmg + dmg * eny.DebuffArmor / 100 - dmg * eny.BuffArmor / 100;                        // El enemigo recibe el daño y es menos por los buffos normales y debuffs si los tiene.
            scriptGuiBehaviour.UpdateEnemyHP(target);                                                       // Se actualiza la vida de los enemigos.
            ManageTexts(0, target + 4);
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);                             // Una vez la animación de ataque es activada, se desactiva. 
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);                                                  // Los efectos visuales se eliminan de la escena.
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            EnemyDead(target);                                                                               // Se comprueba si el personaje al que se le a aplicado el ataque ha muerto.        
            spellActivated = false;                                                                          // Se confirma que la habilidad ya no está activa.

            /*Se desactivan los campos centellantes con la información de ataque que pueden ser cancelados.*/
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();                                                               // Y por último, se cambia de turno.
        }

    }
    /// <summary>
    /// Estruendo (spell 81) deals damage and also tries to stun. It is armed on the first two enemy
    /// slots and resolved through Spell3.
    /// </summary>
    IEnumerator Estruendo() {
        if (spellActivated == false) {
            SelectAlive(4, 5, -1, -1);                                                                   // Obtenemos los enemigos que están vivos.
            RstAtkIndicators();

            if (enemyObj1 != -1) {                                                                       // Si todavía hay enemigos que no han sido derrotados.
                atkIndicators[enemyObj1].SetActive(true);                                                // Activarán un indicador sobre su sprite.
                charBtns[enemyObj1].onClick.AddListener(Spell3);
            }
            if (enemyObj2 != -1) {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell3);
            }

            scriptGuiBehaviour.UpdateSpellInfo(81);                                                      // Se actualiza la información de la habilidad en específico
            spellActivated = true;                                                                       // y se confirma de que se ha ejecutado la habilidad.
        } else {
            spellBlock.SetActive(true);

            if (ActionBehaviour.targetToProtect[target + 4]) {                                                 // Si la habilidad es detectada en usar target guardia.
                target = ActionBehaviour.targetProtector[target + 4] - 4;                                      // EL target protector cargará todo el daño.
            }

            RstAtkIndicators();                                                                                // Al llegar al target, eliminamos los indicadores.
            Spell spellInfo = InitManager.spellRoster.Where(p => p.Id == 81).FirstOrDefault();            // Gracias a LINQ, podemos obtener todos los datos del ataque mediante su ID
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];                                       // Hacemos una copia del personaje el cual es activo en aquel momento.             
            Enemy eny = EnemyManager.enemies[target];                                                       // Hacemos una copia del personaje objetivo para la habilidad.

            scriptGuiBehaviour.UpdateSpellInfo(spellInfo.Id);                                              // Actualizamos la información de esa habilidad activa.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spellInfo.Accuracy, eny.Dodge);
            dmg = scriptActionBehaviour.Damage(spellInfo.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);                              // Se activa la animación de ataque del personaje activo.

            // The damage text is shown before the hit check here, so it appears whether or not the
            // attack connects.
            ManageTexts(0, target + 4);
            if (scriptActionBehaviour.hit) {                                                                // Si el target recibe el daño correctamente, se ejecutarán los siguientes cambios:
                ControlSpellSfx(TurnBehaviour.activeTurn, 81, false);                                       // Controlamos los sonidos del personaje activo.
                // This second roll uses the spell's StateAcc against zero dodge and overwrites
                // hit. Code after it that reads hit sees the state roll, not the damage roll.
                scriptActionBehaviour.AccuracyController(ally.Critical, spellInfo.StateAcc, 0);             // Comprobamos si el estado recibido tiene éxito.

                // The stun is keyed by the shared slot, so it is called with target + 4 rather
                // than the enemy index.
                scriptActionBehaviour.Stun(target + 4);                                                     // Se le aplica el estado aturdimiento al enemigo.
                spellsAnimators[target + 4].gameObject.SetActive(true);                                     // Animación de ataque.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[1];
                enemiesAnimators[target].SetBool("hurt", true);                                             // Se activa su animación de recibir daño.
                // The status icon is also set by the shared slot, using the state name "Stun".
                scriptActionBehaviour.ActiveStatesImage(target + 4, "Stun");                                // Se activarán los indicadores del estado.
            }

            // The damage taken is the same armor-adjusted value as in the other strike skills.
            eny.Hp -= dmg + dmg * eny.DebuffArmor / 100 - dmg * eny.BuffArmor / 100;                     // El enemigo recibe el daño y es menos por los buffos normales y debuffs si los tiene.
            scriptGuiBehaviour.UpdateEnemyHP(target);                                                    // Se actualiza la vida de los enemigos.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);                          // Una vez la animación de ataque es activada, se desactiva. 
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);                                               // Los efectos visuales se eliminan de la escena.
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            EnemyDead(target);                                                                             // Se comprueba si el personaje al que se le a aplicado el ataque ha muerto.                                                                                                           
            spellActivated = false;                                                                        // Se confirma que la habilidad ya no está activa.

            /*Se desactivan los campos centellantes con la información de ataque que pueden ser cancelados.*/
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();                                                            // Y por último, se cambia de turno.
        }

    }
    /// <summary>
    /// Desmotivacion (spell 82) lowers an enemy's armor and does no damage. It can target the first
    /// three enemy slots.
    /// </summary>
    IEnumerator Desmotivacion() {
        if (spellActivated == false) {
            // Slot 6 is included here, so a third enemy can be chosen, unlike the single-target
            // strikes.
            SelectAlive(4, 5, 6, -1);                                                                    // Obtenemos los enemigos que están vivos.
            RstAtkIndicators();

            if (enemyObj1 != -1) {                                                                       // Si todavía hay enemigos que no han sido derrotados.
                atkIndicators[enemyObj1].SetActive(true);                                                // Activarán un indicador sobre su sprite.
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }
            if (enemyObj2 != -1) {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }
            if (enemyObj3 != -1) {
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell2);
            }

            scriptGuiBehaviour.UpdateSpellInfo(82);                                                      // Se actualiza la información de la habilidad en específico
            spellActivated = true;                                                                       // y se confirma de que se ha ejecutado la habilidad.
        } else {
            spellBlock.SetActive(true);

            if (ActionBehaviour.targetToProtect[target + 4]) {                                                 // Si la habilidad es detectada en usar target guardia.
                target = ActionBehaviour.targetProtector[target + 4] - 4;                                      // EL target protector cargará todo el daño.
            }

            RstAtkIndicators();                                                                               // Al llegar al target, eliminamos los indicadores.
            Spell spellInfo = InitManager.spellRoster.Where(p => p.Id == 82).FirstOrDefault();            // Gracias a LINQ, podemos obtener todos los datos del ataque mediante su ID
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];                                       // Hacemos una copia del personaje el cual es activo en aquel momento.             
            Enemy eny = EnemyManager.enemies[target];                                                       // Hacemos una copia del personaje objetivo para la habilidad.

            scriptGuiBehaviour.UpdateSpellInfo(spellInfo.Id);                                              // Actualizamos la información de esa habilidad activa.
            // The hit roll for this debuff is made against zero dodge, so the target's Dodge has
            // no effect on it.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spellInfo.Accuracy, 0);
         
            /*Desmotivación es un debuff de armadura. Se guarda el debuff base + debuff porcentaje de acierto.*/
            debuff = scriptActionBehaviour.Debuff(target + 4, spellInfo.Debuff, "armor");              // Se calcula la reducción de armadura del enemigo.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);                              // Se activa la animación de ataque del personaje activo.
            // The casting effect plays on the caster's own slot, so this index has no + 4.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;


            if (scriptActionBehaviour.hit) {                                                                // Si el target recibe el daño correctamente, se ejecutarán los siguientes cambios:
                ControlSpellSfx(TurnBehaviour.activeTurn, 82, false);                                       // Controlamos los sonidos del personaje activo.
                // The debuff visual uses effectAnimators at the enemy's shared slot, not
                // spellsAnimators.
                effectAnimators[target + 4].gameObject.SetActive(true);                                     // Animación de ataque.     
                effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[8];
                /*Modificamos los datos del enemigo receptor acorde al debuff conseguido.*/
                eny.DebuffArmor = debuff;
                scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");                             // Se activarán los indicadores del estado.
            }

            // Text mode 12 is shown whether the debuff lands or not.
            ManageTexts(12, target + 4);                                                                // Mostramos el texto en pantalla del estado aplicado.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);                              // Una vez la animación de ataque es activada, se desactiva. 
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[target + 4].gameObject.SetActive(false);                                                  // Los efectos visuales se eliminan de la escena.
            effectAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            // No death check runs here because this skill does not change HP.
            spellActivated = false;                                                                         // Se confirma que la habilidad ya no está activa.

            /*Se desactivan los campos centellantes con la información de ataque que pueden ser cancelados.*/
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();                                                               // Y por último, se cambia de turno.
        }

    }
    /// <summary>
    /// Emboscar (spell 83) is a self buff. The only valid target is the active ally, and the arming
    /// branch does not call SelectAlive.
    /// </summary>
    IEnumerator Emboscar() {
        if (spellActivated == false) {                                                                    // Enunmerador de la habilidad Emboscar (ID: 83).

            RstAtkIndicators();                                                                            // Eliminamos los indicadores.
            // Ally indices are used directly in the shared arrays, so the caster's slot has no
            // offset.
            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);                                        // Activarán un indicador sobre el sprite del personaje activo.
            charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Spell3);

            scriptGuiBehaviour.UpdateSpellInfo(83);                                                       // Se actualiza la información de la habilidad en específico
            spellActivated = true;                                                                       // y se confirma de que se ha ejecutado la habilidad.
        } else {
            spellBlock.SetActive(true);

            RstAtkIndicators();                                                                               // Al llegar al target, eliminamos los indicadores.
            Spell spellInfo = InitManager.spellRoster.Where(p => p.Id == 83).FirstOrDefault();            // Gracias a LINQ, podemos obtener todos los datos del ataque mediante su ID
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];                                       // Hacemos una copia del personaje el cual es activo en aquel momento.          

            scriptGuiBehaviour.UpdateSpellInfo(spellInfo.Id);                                               // Actualizamos la información de esa habilidad activa.
            // The hit roll for the self buff also uses zero dodge, so only the accuracy values
            // decide it.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spellInfo.Accuracy, 0);

            /*En Emboscar vemos algo parecido a Desmotivación, solo que esta vez aplicaremos un buff al target sobre su fuerza. Este se guarda el buff base + buff porcentaje.*/
            boost = scriptActionBehaviour.Buff(TurnBehaviour.activeTurn, spellInfo.Boosting, "dmg");              // Se calcula el aumento de fuerza del personaje activo.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);                                           // Se activa la animación de ataque del personaje activo.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
   

            if (scriptActionBehaviour.hit) {                                                                            // Si el target recibe la habilidad correctamente, se ejecutarán los siguientes cambios:
                // Quest progress is advanced only when questCompleted holds 1 at index 71, and
                // only on a successful cast.
                if (DataBase.questCompleted[71] == 1) {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                // Daily quest progress moves only when dqc is 1 and the active daily id is 14.
                if (DataBase.dqc == 1 && DataBase.dqid == 14) {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }

                ControlSpellSfx(TurnBehaviour.activeTurn, 83, false);                                                   // Controlamos los sonidos del personaje activo
                effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);                                   // Animación de ataque.               
                effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[7];
                // This overwrites BuffDmg, and that value feeds the damage scaling in this ally's
                // later strikes. For example, a boost of 20 raises MinDamage 10 to 12.
                ally.BuffDmg = boost;                                                                             // Modificamos los datos del personaje receptor acorde al buff conseguido.
                scriptActionBehaviour.ActiveStatesImage(TurnBehaviour.activeTurn, "AtkUp");                             // Se activarán los indicadores del estado.
            }

            // Text mode 11 is shown on the caster's slot whether the cast succeeds or not.
            ManageTexts(11, TurnBehaviour.activeTurn);                                                              // Mostramos el texto en pantalla del estado aplicado.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);                                      // Una vez la animación de ataque es activada, se desactiva.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);                                          // Los efectos visuales se eliminan de la escena.
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            ManageTexts(-1, TurnBehaviour.activeTurn);
            spellActivated = false;                                                                                 // Se confirma que la habilidad ya no está activa.

            /*Se desactivan los campos centellantes con la información de ataque que pueden ser cancelados.*/
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();                                                               // Y por último, se cambia de turno.
        }

    }
    /// <summary>
    /// Lentitud (spell 84) lowers an enemy's damage. It can target any of the four enemy slots.
    /// </summary>
    IEnumerator Lentitud() {
        if (spellActivated == false) {                                                                     // Enunmerador de la habilidad Lentitud (ID: 84).
            // All four enemy slots from 4 to 7 are passed, so every living enemy can be chosen.
            SelectAlive(4, 5, 6, 7);                                                                       // Obtenemos los enemigos que están vivos.
            RstAtkIndicators();

            if (enemyObj1 != -1) {                                                                         // Si todavía hay enemigos que no han sido derrotados.
                atkIndicators[enemyObj1].SetActive(true);                                                  // Activarán un indicador sobre su sprite.
                charBtns[enemyObj1].onClick.AddListener(Spell3);
            }
            if (enemyObj2 != -1) {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell3);
            }
            if (enemyObj3 != -1) {
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell3);
            }
            if (enemyObj4 != -1) {
                atkIndicators[enemyObj4].SetActive(true);
                charBtns[enemyObj4].onClick.AddListener(Spell3);
            }

            scriptGuiBehaviour.UpdateSpellInfo(84);                                                        // Se actualiza la información de la habilidad en específico
            spellActivated = true;                                                                         // y se confirma de que se ha ejecutado la habilidad.
        } else {
            spellBlock.SetActive(true);

            if (ActionBehaviour.targetToProtect[target + 4]) {                                                   // Si la habilidad es detectada en usar target guardia.
                target = ActionBehaviour.targetProtector[target + 4] - 4;                                        // EL target protector cargará todo el daño.
            }
            RstAtkIndicators();                                                                                // Al llegar al target, eliminamos los indicadores.
            Spell spellInfo = InitManager.spellRoster.Where(p => p.Id == 84).FirstOrDefault();             // Gracias a LINQ, podemos obtener todos los datos del ataque mediante su ID.  
            Enemy eny = EnemyManager.enemies[target];                                                      // Hacemos una copia del personaje objetivo para la habilidad.
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];                                      // Hacemos una copia del personaje el cual es activo en aquel momento.

            scriptGuiBehaviour.UpdateSpellInfo(spellInfo.Id);                                               // Actualizamos la información de esa habilidad activa.
            // Unlike the other debuff, this roll includes the target's Dodge, so evasive enemies
            // can avoid it.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spellInfo.Accuracy, eny.Dodge);

            /*Lentitud es un debuff ofensivo, esto quiere decir que tanto con alcance como probabilidad aplicará el estado. Este se guarda el debuff base + debuff porcentaje de acierto.*/
            debuff = scriptActionBehaviour.Debuff(target + 4, spellInfo.Debuff, "dmg");                       // Se calcula la reducción de fuerza del enemigo.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);                                  // Se activa la animación de ataque del personaje activo.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            if (scriptActionBehaviour.hit) {                                                                  // Si el target recibe el daño correctamente, se ejecutarán los siguientes cambios:
                ControlSpellSfx(TurnBehaviour.activeTurn, 84, false);                                         // Controlamos los sonidos del personaje activo.
                effectAnimators[target + 4].gameObject.SetActive(true);                                       // Animación de ataque.         
                effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[4];
                /*Modificamos los datos del enemigo receptor acorde al debuff conseguido.*/
                eny.DebuffDmg = debuff;
                scriptActionBehaviour.ActiveStatesImage(target + 4, "AtkDown");                               // Se activarán los indicadores del estado.
            }

            // Text mode 10 is shown for the damage-down state.
            ManageTexts(10, target + 4);                                                                      // Mostramos el texto en pantalla del estado aplicado.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);                                // Una vez la animación de ataque es activada, se desactiva.              
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[target + 4].gameObject.SetActive(false);                                                // Los efectos visuales se eliminan de la escena.
            effectAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            spellActivated = false;                                                                               // Se confirma que la habilidad ya no está activa.

            /*Se desactivan los campos centellantes con la información de ataque que pueden ser cancelados.*/
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();                                                                 // Y por último, se cambia de turno.
        }
    }
    /// <summary>
    /// Chop (spell 85) is a plain strike on the first two enemy slots, resolved through Spell1.
    /// </summary>
    IEnumerator Chop() {
        if (spellActivated == false) {                                                                      // Enunmerador de la habilidad Chop (ID: 85).
            SelectAlive(4, 5, -1, -1);                                                                      // Obtenemos los enemigos que están vivos.
            RstAtkIndicators();

            if (enemyObj1 != -1) {                                                                          // Si todavía hay enemigos que no han sido derrotados.
                atkIndicators[enemyObj1].SetActive(true);                                                   // Activarán un indicador sobre su sprite.
                charBtns[enemyObj1].onClick.AddListener(Spell1);
            }
            if (enemyObj2 != -1) {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell1);
            }

            scriptGuiBehaviour.UpdateSpellInfo(85);                                                        // Se actualiza la información de la habilidad en específico
            spellActivated = true;                                                                         // y se confirma de que se ha ejecutado la habilidad.
        } else {
            spellBlock.SetActive(true);

            if (ActionBehaviour.targetToProtect[target + 4]) {                                                   // Si la habilidad es detectada en usar target guardia.
                target = ActionBehaviour.targetProtector[target + 4] - 4;                                        // EL target protector cargará todo el daño.
            }
            RstAtkIndicators();                                                                                // Al llegar al target, eliminamos los indicadores.
            Spell spellInfo = InitManager.spellRoster.Where(p => p.Id == 85).FirstOrDefault();             // Obtenemos el daño del ataque mediante su ID
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];                                      // Hacemos una copia del personaje el cual es activo en aquel momento.             
            Enemy eny = EnemyManager.enemies[target];                                                      // Hacemos una copia del personaje objetivo para la habilidad.

            scriptGuiBehaviour.UpdateSpellInfo(spellInfo.Id);                                               // Actualizamos la información de esa habilidad activa.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spellInfo.Accuracy, eny.Dodge);
            // This uses the same scaling, where the ally's buff and debuff percentages adjust both
            // ends of the damage range.
            dmg = scriptActionBehaviour.Damage(spellInfo.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);                              // Se activa la animación de ataque del personaje activo.

            if (scriptActionBehaviour.hit) {                                                                // Si el target recibe el daño correctamente, se ejecutarán los siguientes cambios:
                ControlSpellSfx(TurnBehaviour.activeTurn, 85, false);                                       // Controlamos los sonidos del personaje activo.
                spellsAnimators[target + 4].gameObject.SetActive(true);                                     // Animación de ataque. 
                // Effect animation 0 is this skill's hit visual.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                enemiesAnimators[target].SetBool("hurt", true);                                             // Se activa su animación de recibir daño.
            }
            eny.Hp -= dmg + dmg * eny.DebuffArmor / 100 - dmg * eny.BuffArmor / 100;                        // El enemigo recibe el daño y es menos por los buffos normales y debuffs si los tiene.
            scriptGuiBehaviour.UpdateEnemyHP(target);                                                       // Se actualiza la vida de los enemigos.
            ManageTexts(0, target + 4);
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);                             // Una vez la animación de ataque es activada, se desactiva. 
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);                                                  // Los efectos visuales se eliminan de la escena.
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            EnemyDead(target);                                                                               // Se comprueba si el personaje al que se le a aplicado el ataque ha muerto.                                                                          
            spellActivated = false;                                                                          // Se confirma que la habilidad ya no está activa.

            /*Se desactivan los campos centellantes con la información de ataque que pueden ser cancelados.*/
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();                                                               // Y por último, se cambia de turno.
        }
    }
    /// <summary>
    /// Golpe Afilado (spell 86) deals damage and then rolls a status effect. It can target the
    /// first three enemy slots.
    /// </summary>
    IEnumerator GolpeAfilado() {
        if (spellActivated == false) {                                                                      // Enunmerador de la habilidad Golpe Afilado (ID: 86).
            SelectAlive(4, 5, 6, -1);                                                                       // Obtenemos los enemigos que están vivos.
            RstAtkIndicators();

            if (enemyObj1 != -1) {                                                                          // Si todavía hay enemigos que no han sido derrotados.
                atkIndicators[enemyObj1].SetActive(true);                                                   // Activarán un indicador sobre su sprite.
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }
            if (enemyObj2 != -1) {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }
            if (enemyObj3 != -1) {
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell2);
            }

            scriptGuiBehaviour.UpdateSpellInfo(86);                                                        // Se actualiza la información de la habilidad en específico
            spellActivated = true;                                                                         // y se confirma de que se ha ejecutado la habilidad.
        } else {
            spellBlock.SetActive(true);

            if (ActionBehaviour.targetToProtect[target + 4]) {                                                   // Si la habilidad es detectada en usar target guardia.
                target = ActionBehaviour.targetProtector[target + 4] - 4;                                        // EL target protector cargará todo el daño.
            }
            RstAtkIndicators();                                                                                // Al llegar al target, eliminamos los indicadores.
            Spell spellInfo = InitManager.spellRoster.Where(p => p.Id == 86).FirstOrDefault();             // Obtenemos el daño del ataque mediante su ID
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];                                      // Hacemos una copia del personaje el cual es activo en aquel momento.             
            Enemy eny = EnemyManager.enemies[target];                                                      // Hacemos una copia del personaje objetivo para la habilidad.

            scriptGuiBehaviour.UpdateSpellInfo(spellInfo.Id);                                               // Actualizamos la información de esa habilidad activa.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spellInfo.Accuracy, eny.Dodge);
            dmg = scriptActionBehaviour.Damage(spellInfo.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);
            // HP is reduced before any hit check and before the state roll, so the state roll
            // below can't change the damage already dealt.
            eny.Hp -= dmg + dmg * eny.DebuffArmor / 100 - dmg * eny.BuffArmor / 100;                        // El enemigo recibe el daño y es menos por los buffos normales y debuffs si los tiene.
            scriptGuiBehaviour.UpdateEnemyHP(target);                                                       // Se actualiza la vida de los enemigos.
            ManageTexts(0, target + 4);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);                              // Se activa la animación de ataque del personaje activo.

            if (scriptActionBehaviour.hit) {                                                                // Si el target recibe el estado correctamente, se ejecutarán los siguientes cambios:
                ControlSpellSfx(TurnBehaviour.activeTurn, 86, false);                                       // Controlamos los sonidos del personaje activo.
                // The state roll adds StateAcc to the ally's accuracy, against zero dodge, and it
                // overwrites hit. The nested check below reads this second result.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spellInfo.StateAcc, 0);             // Comprobamos si el estado recibido tiene éxito.

                if (scriptActionBehaviour.hit) {
                    // Quest progress requires both rolls to succeed and questCompleted to hold 1
                    // at index 10.
                    if (DataBase.questCompleted[10] == 1) {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }

                    // Daily progress requires dqc to be 1 and the active daily id to be 12.
                    if (DataBase.dqc == 1 && DataBase.dqid == 12) {
                        scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                    }
                }

                // dmg is reused to hold what States returns, after the strike damage has already
                // been applied. The state's name, damage and turn count come from the spell data.
                dmg = scriptActionBehaviour.States(target + 4, spellInfo.StateDmg, spellInfo.State, spellInfo.turnsState);        // En caso de tenerlo, comprobará si tiene daño por estado y lo guarda.
                // The status icon uses the spell's State string, so it has to match the names
                // ActiveStatesImage expects.
                scriptActionBehaviour.ActiveStatesImage(target + 4, spellInfo.State);                                                // Se activarán los indicadores del estado.
                spellsAnimators[target + 4].gameObject.SetActive(true);                                                              // Animación de ataque.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[6];
                enemiesAnimators[target].SetBool("hurt", true);                                                                      // Se activa su animación de recibir daño.
            }

            // In this skill the text and HP update happen before the wait, and the hurt animation
            // only starts if the first roll hits.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);                             // Una vez la animación de ataque es activada, se desactiva. 
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);                                                  // Los efectos visuales se eliminan de la escena.
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            EnemyDead(target);                                                                               // Se comprueba si el personaje al que se le a aplicado el ataque ha muerto.                                                                               
            spellActivated = false;                                                                          // Se confirma que la habilidad ya no está activa.

            /*Se desactivan los campos centellantes con la información de ataque que pueden ser cancelados.*/
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();                                                               // Y por último, se cambia de turno.
        }
    }
    /// <summary>
    /// Vientos Nordicos (spell 87) is a self damage buff that works like Emboscar. It shares the
    /// same quest hooks and uses a different effect animation.
    /// </summary>
    IEnumerator VientosNordicos() {
        if (spellActivated == false) {
            RstAtkIndicators();                                                                            // Eliminamos los indicadores.
            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);                                        // Activarán un indicador sobre el sprite del personaje activo.
            charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Spell3);

            scriptGuiBehaviour.UpdateSpellInfo(87);                                                       // Se actualiza la información de la habilidad en específico
            spellActivated = true;                                                                       // y se confirma de que se ha ejecutado la habilidad.
        } else {
            spellBlock.SetActive(true);

            RstAtkIndicators();                                                                            // Al llegar al target, eliminamos los indicadores.
            Spell spellInfo = InitManager.spellRoster.Where(p => p.Id == 87).FirstOrDefault();          // Gracias a LINQ, podemos obtener todos los datos del ataque mediante su ID
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];                                   // Hacemos una copia del personaje el cual es activo en aquel momento.          

            scriptGuiBehaviour.UpdateSpellInfo(spellInfo.Id);                                               // Actualizamos la información de esa habilidad activa.
            // The roll is made against zero dodge, since the caster is the target.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spellInfo.Accuracy, 0);
            boost = scriptActionBehaviour.Buff(TurnBehaviour.activeTurn, spellInfo.Boosting, "dmg"); // Se calcula el aumento de fuerza del personaje activo.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);                                // Se activa la animación de ataque del personaje activo.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            if (scriptActionBehaviour.hit) {                                                                // Si el target recibe la habilidad correctamente, se ejecutarán los siguientes cambios:
                // This uses the same quest conditions as Emboscar: index 71, and daily id 14, so
                // either skill advances them.
                if (DataBase.questCompleted[71] == 1) {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                if (DataBase.dqc == 1 && DataBase.dqid == 14) {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }

                ControlSpellSfx(TurnBehaviour.activeTurn, 87, false);                                       // Controlamos los sonidos del personaje activo
                effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);                                   // Animación de ataque.        
                effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[42];
                // This overwrites the caster's BuffDmg, which replaces any boost from Emboscar.
                ally.BuffDmg = boost;                                                                       // Modificamos los datos del personaje receptor acorde al buff conseguido.
                scriptActionBehaviour.ActiveStatesImage(TurnBehaviour.activeTurn, "AtkUp");                             // Se activarán los indicadores del estado.
            }

            // Text mode 11 on the caster's slot is shown whether the buff lands or not.
            ManageTexts(11, TurnBehaviour.activeTurn);                                                              // Mostramos el texto en pantalla del estado aplicado.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);                                      // Una vez la animación de ataque es activada, se desactiva.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);                                          // Los efectos visuales se eliminan de la escena.
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            ManageTexts(-1, TurnBehaviour.activeTurn);
            spellActivated = false;                                                                                 // Se confirma que la habilidad ya no está activa.

            /*Se desactivan los campos centellantes con la información de ataque que pueden ser cancelados.*/
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();                                                               // Y por último, se cambia de turno.
        }
    }
}
