/*
 * Seven ally skill coroutines, for spell ids 36 to 42, each run in two passes keyed on the shared
 * spellActivated flag. The first pass only prepares target choice: it lights the candidates'
 * attack indicators, hooks their character buttons to Spell1, Spell2 or Spell3, shows the spell
 * info and sets the flag. A later run, with target already set, resolves the action. It looks up
 * the Spell, Ally and Enemy records, rolls accuracy through scriptActionBehaviour, applies damage,
 * buffs, debuffs or states, and plays animators for 1.2 seconds. It then clears them, checks
 * damaged enemies with EnemyDead and hands the turn on with ChangeTurn. Allies use slots 0 to 3 in
 * the UI arrays while enemy n sits at slot n + 4, which is why enemy code keeps adding and
 * subtracting 4.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour {

    //FLECHA PARALIZANTE, SWIFT ARROW
    #region
    private IEnumerator FlechaParalizante() {

        // The first pass ends by setting spellActivated, so the next run of this coroutine goes to
        // the else branch. The resolving branch clears the flag again just before ChangeTurn.
        if (spellActivated == false) {//first activation to choose objetives

            // Only enemyObj1 and enemyObj2 are read after this call, so at most two enemies can be
            // picked for this spell, from the candidate slots 6 and 7.
            SelectAlive(6,7,-1,-1);

            RstAtkIndicators();

            // enemyObj values are UI slot indices, and -1 means the slot held nothing to target.
            // Each real candidate gets its indicator shown and Spell3 added as its click listener.
            if(enemyObj1 !=-1){ //to avoid no-targets errors
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell3);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators [enemyObj2].SetActive (true);
                charBtns [enemyObj2].onClick.AddListener(Spell3);
            }

            // Shows id 36's info while the player chooses; the resolving pass shows it again from
            // the looked-up record.
            scriptGuiBehaviour.UpdateSpellInfo (36);
            spellActivated = true;

		}

		else {//second activation to run params and trigger animations
            #region //PART 1//VARIABLES SECTION
            spellBlock.SetActive(true);
            // Protection redirect. target is an enemy index, so it is shifted by 4 to read the
            // UI-indexed protection tables, and the protector's UI index is shifted back. For
            // example, target 1 with targetProtector[5] = 4 becomes target 0.
            if (ActionBehaviour.targetToProtect[target + 4]) {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();

		    // FirstOrDefault gives null when no roster entry has id 36, and s.Id would then throw.
		    Spell s = InitManager.spellRoster.Where(p => p.Id == 36).FirstOrDefault();
		    Enemy e = EnemyManager.enemies[target];

		    Ally a =InitManager.allies [TurnBehaviour.activeTurn];
            #endregion

            #region //PART 2// UPDATE SPELL INFO AT FIGHT SCREEN
            scriptGuiBehaviour.UpdateSpellInfo (s.Id);
            #endregion

            #region //PART 3// ACTION PARAMS SECTION (ACC, CRITIC, DAMAGE, BUFFER, DEBUFF)
            // The roll takes the caster's critical chance, caster accuracy plus the spell's
            // accuracy bonus, and the enemy's dodge. Its outcome is read afterwards from
            // scriptActionBehaviour.hit.
            scriptActionBehaviour.AccuracyController (a.Critical, a.Accuracy + s.Accuracy, e.Dodge);

            // The debuff strength is computed for the enemy's UI slot before the hit is known, but
            // it is only written into e.DebuffDmg inside the hit branch below.
            debuff = scriptActionBehaviour.Debuff (target + 4, s.Debuff, "dmg");

		    #endregion

		    #region //PART 4// ANIMATIONS SECTION
            // This spell drives the caster's "spell" animator bool and the caster's own spell
            // animator, where the damaging skills set "attack" instead.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            //this spell does a debuff, so you need only 1 if for animations
            if (scriptActionBehaviour.hit) {
                ControlSpellSfx (TurnBehaviour.activeTurn, 36, false);
                effectAnimators[target + 4].gameObject.SetActive(true);
                effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[4];
                // On a miss e.DebuffDmg is not written, so whatever damage debuff the enemy
                // already had stays in place.
                e.DebuffDmg = debuff;
                scriptActionBehaviour.ActiveStatesImage(target + 4, "AtkDown");
            }
            // The floating text, code 10, is requested whether or not the roll hit.
            ManageTexts (10, target + 4);
            #endregion

            // The pause lets the animators started above play before everything is switched off.
            // The turn does not change until the wait ends.
            yield return new WaitForSeconds(1.2f); //1.2f is the result of anim length

            #region //PART 5// END SPELL SECTION (SUCCESS AND CLEANER)

			    // Cleanup mirrors the setup. The effect animator is disabled and cleared even
			    // after a miss, where it was never enabled, and ManageTexts with -1 takes the text
			    // down.
			    alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
                spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
                spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
                effectAnimators[target + 4].gameObject.SetActive(false);
                effectAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts (-1, target + 4);

			// Clearing the flag makes the next use of a spell start again at target selection.
			spellActivated = false;

            // All three cancel controls are hidden because the action is already committed.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

			spellBlock.SetActive(false);

			// ChangeTurn comes last, so the next actor starts only after every animator, text and
			// flag of this spell has been reset.
			scriptTurnBehaviour.ChangeTurn ();

            #endregion
        }
	}
    #endregion

    //TAJO SGRANTE, BLOODY CUT
    #region
    private IEnumerator TajoSangrante() {
        if (spellActivated == false) {//primera vez que se activa el turno del aliado en que se invocó la habilidad

            // Three candidate slots, 4 to 6, fill enemyObj1 to enemyObj3, and this spell answers
            // clicks through Spell1.
            SelectAlive (4,5,6,-1);

            RstAtkIndicators ();

            if (enemyObj1 != -1) { //to avoid no-targets errors
                atkIndicators [enemyObj1].SetActive (true);
                charBtns[enemyObj1].onClick.AddListener(Spell1);
            }

            if (enemyObj2 != -1) {
                atkIndicators [enemyObj2].SetActive (true);
                charBtns[enemyObj2].onClick.AddListener(Spell1);
            }

            if (enemyObj3 != -1) {
                atkIndicators [enemyObj3].SetActive (true);
                charBtns[enemyObj3].onClick.AddListener(Spell1);
            }

            scriptGuiBehaviour.UpdateSpellInfo (37);
            spellActivated = true;

		}

		else {//segundavez que se activa el turno 
            #region //PART 1//VARIABLES SECTION
            spellBlock.SetActive(true);
            if (ActionBehaviour.targetToProtect[target + 4]) {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();

            Spell s = InitManager.spellRoster.Where(p => p.Id == 37).FirstOrDefault();

		    Ally a =InitManager.allies [TurnBehaviour.activeTurn];
            Enemy e = EnemyManager.enemies [target];
            #endregion

            #region //PART 2// UPDATE SPELL INFO AT FIGHT SCREEN
            scriptGuiBehaviour.UpdateSpellInfo (s.Id);
            #endregion

            #region //PART 3// ACTION PARAMS SECTION (ACC, CRITIC, DAMAGE, BUFFER, DEBUFF)
            scriptActionBehaviour.AccuracyController (a.Critical,a.Accuracy +s.Accuracy,e.Dodge);

		    // Before the roll, the caster's damage range is scaled in whole percent by its buffs
		    // and debuffs: minimum = MinDamage + MinDamage*BuffDmg/100 - MinDamage*DebuffDmg/100,
		    // and likewise for the maximum. For example, MinDamage 20 with BuffDmg 25 and
		    // DebuffDmg 10 gives 20 + 5 - 2 = 23.
		    dmg = scriptActionBehaviour.Damage (s.Damage, a.MinDamage + (a.MinDamage* a.BuffDmg)/100 - (a.MinDamage * a.DebuffDmg)/100, a.MaxDamage + (a.MaxDamage* a.BuffDmg)/100 - (a.MaxDamage * a.DebuffDmg)/100);

		    // The enemy's armor modifiers then scale the rolled damage: DebuffArmor raises it and
		    // BuffArmor lowers it. With dmg 40, DebuffArmor 20 and BuffArmor 10 the enemy loses 40
		    // + 8 - 4 = 44 HP. This runs outside the hit check, so whatever Damage returned is
		    // subtracted on a miss too.
		    e.Hp -= dmg + (dmg* e.DebuffArmor)/100 - (dmg* e.BuffArmor)/100;
		    // The HP bar is refreshed right after the subtraction, well before EnemyDead looks at
		    // this enemy during cleanup.
		    scriptGuiBehaviour.UpdateEnemyHP (target);
            ManageTexts (0, target + 4);
            #endregion

            #region //PART 4// ANIMATIONS SECTION
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
			if (scriptActionBehaviour.hit) {
                ControlSpellSfx (TurnBehaviour.activeTurn, 37, false);

                // A second roll, for the state, uses caster accuracy plus the spell's StateAcc
                // against zero dodge. It overwrites scriptActionBehaviour.hit, so from here on hit
                // holds the state roll.
                scriptActionBehaviour.AccuracyController (a.Critical,a.Accuracy +s.StateAcc,0);

                if (scriptActionBehaviour.hit) {
                    // Only the quest progress depends on the second roll. questCompleted[10] and
                    // daily quest id 12 are the entries this spell advances.
                    if (DataBase.questCompleted [10] == 1) {
                        scriptQuestBehaviour.ContinueQuest (DataBase.questActiveNum);
                    }

                    if (DataBase.dqc == 1 && DataBase.dqid == 12) {
                        scriptQuestBehaviour.ContinueDailyQuest (DataBase.dqid);
                    }
                }


			    // States and the state icon run whenever the first roll hit, whatever the second
			    // roll gave. The value States returns is stored in dmg only after HP and the
			    // damage text were updated, so it does not change the damage dealt here.
			    dmg = scriptActionBehaviour.States (target + 4, s.StateDmg, s.State, s.turnsState);
	
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[6];
                enemiesAnimators[target].SetBool("hurt", true);
                scriptActionBehaviour.ActiveStatesImage(target + 4, s.State);
            }
            #endregion

            yield return new WaitForSeconds(1.2f); //1.2f is the result of anim length

            #region //PART 5// END SPELL SECTION (SUCCESS AND CLEANER)
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
                // enemiesAnimators is indexed by enemy index, while the spell animator and text
                // arrays take target + 4.
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts (-1, target + 4);

			// EnemyDead runs once the animators are cleared and the HP change is final.
			EnemyDead (target);

			spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

			spellBlock.SetActive(false);

			scriptTurnBehaviour.ChangeTurn ();
            #endregion
        }
	}
    #endregion

    //GOLPE ATURDIDOR, STUNNING BLOW
    #region
    private IEnumerator GolpeAturdidor() {
        if (spellActivated == false) {//primera vez que se activa el turno del aliado en que se invocó la habilidad

            // There are two candidate slots, 4 and 5, and this spell answers clicks through
            // Spell2.
            SelectAlive (4,5,-1,-1);

            RstAtkIndicators ();

            if (enemyObj1 != -1) { //to avoid no-targets errors
                atkIndicators [enemyObj1].SetActive (true);
                charBtns [enemyObj1].onClick.AddListener(Spell2);
            }

            if (enemyObj2 != -1) {
                atkIndicators [enemyObj2].SetActive (true);
                charBtns [enemyObj2].onClick.AddListener(Spell2);
            }

            scriptGuiBehaviour.UpdateSpellInfo (38);
            spellActivated = true;

		}

		else {//segundavez que se activa el turno 
            #region //PART 1//VARIABLES SECTION
            spellBlock.SetActive(true);
            if (ActionBehaviour.targetToProtect[target + 4]) {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators ();

		    Spell s = InitManager.spellRoster.Where(p => p.Id == 38).FirstOrDefault();

		    Ally a =InitManager.allies [TurnBehaviour.activeTurn];
            Enemy e = EnemyManager.enemies [target];
            #endregion

            #region //PART 2// UPDATE SPELL INFO AT FIGHT SCREEN
            scriptGuiBehaviour.UpdateSpellInfo (s.Id);
            #endregion

            #region //PART 3// ACTION PARAMS SECTION (ACC, CRITIC, DAMAGE, BUFFER, DEBUFF)
            scriptActionBehaviour.AccuracyController (a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
		    // Damage is rolled before the stun branch, but HP is only subtracted after it, and
		    // still outside any hit check.
		    dmg = scriptActionBehaviour.Damage (s.Damage, a.MinDamage + (a.MinDamage* a.BuffDmg)/100 - (a.MinDamage * a.DebuffDmg)/100, a.MaxDamage + (a.MaxDamage* a.BuffDmg)/100 - (a.MaxDamage * a.DebuffDmg)/100);
            #endregion

            #region //PART 4// ANIMATIONS SECTION
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
			if (scriptActionBehaviour.hit) {
                ControlSpellSfx (TurnBehaviour.activeTurn, 38, false);

                // The stun roll uses s.StateAcc alone, without the caster's accuracy, against zero
                // dodge. It replaces the damage roll's result in hit before Stun is called with
                // the enemy's UI slot.
                scriptActionBehaviour.AccuracyController (a.Critical, s.StateAcc, 0);
                scriptActionBehaviour.Stun (target + 4);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                enemiesAnimators[target].SetBool("hurt", true);
                scriptActionBehaviour.ActiveStatesImage(target + 4, "Stun");
            }

		    // The armor scaling is the same as in the other attacks. From this point hit reflects
		    // the stun roll, but the subtraction does not check it.
		    e.Hp -= dmg + (dmg* e.DebuffArmor)/100 - (dmg* e.BuffArmor)/100;
		    scriptGuiBehaviour.UpdateEnemyHP (target);
            ManageTexts (0, target + 4);
            #endregion

            yield return new WaitForSeconds(1.2f); //1.2f is the result of anim length

            #region //PART 5// END SPELL SECTION (SUCCESS AND CLEANER)
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts (-1, target + 4);

			EnemyDead (target);

			spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

			spellBlock.SetActive(false);

			scriptTurnBehaviour.ChangeTurn ();
            #endregion
        }
	}
    #endregion

    //AUMENTO MÁGICO, SPARK OF STRENGTH
    #region
    private IEnumerator AumentoMagico() {

        if (spellActivated == false) {//first activation to choose objetives

            RstAtkIndicators();

            // The targets are allies. Each non-null ally in slots 0 to 3 becomes clickable, the
            // caster included, and no SelectAlive call or protection redirect is involved.
            for (int n = 0; n < 4; n++) { //to avoid no-targets errors
                if (InitManager.allies [n] != null) { //to manage as it counts for all alive allies
                    atkIndicators[n].SetActive(true);
                    charBtns[n].onClick.AddListener(Spell3);
                }
            }

            scriptGuiBehaviour.UpdateSpellInfo (39);
            spellActivated = true;

		}

		else {//second activation to run params and trigger animations
            #region //PART 1//VARIABLES SECTION
            spellBlock.SetActive(true);
            // target is used without the +4 shift throughout this spell because it already names
            // an ally slot.
            RstAtkIndicators ();

            Spell s = InitManager.spellRoster.Where(p => p.Id == 39).FirstOrDefault();
		    Ally a =InitManager.allies [TurnBehaviour.activeTurn];
            #endregion

            #region //PART 2// UPDATE SPELL INFO AT FIGHT SCREEN
            scriptGuiBehaviour.UpdateSpellInfo (s.Id);
            #endregion

            #region //PART 3// ACTION PARAMS SECTION (ACC, CRITIC, DAMAGE, BUFFER, DEBUFF)
            // Dodge is passed as 0, so only the critical chance and caster accuracy plus the spell
            // bonus shape the roll.
            scriptActionBehaviour.AccuracyController (a.Critical, a.Accuracy + s.Accuracy, 0);
            // Both buffs use the same s.Boosting strength. The armor result is held in the debuff
            // field until it is written to BuffArmor below.
            boost = scriptActionBehaviour.Buff (target, s.Boosting, "dmg");
            debuff = scriptActionBehaviour.Buff (target, s.Boosting, "armor");
		    #endregion

            #region //PART 4// ANIMATIONS SECTION
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            //this spell set 2 buffs so you need only 1 if for animations
            if (scriptActionBehaviour.hit) {
                // Quest entries 71 and 72, and daily quest ids 14 and 15, advance only when the
                // roll hit.
                if (DataBase.questCompleted [71] == 1 ||DataBase.questCompleted [72] == 1) {
                    scriptQuestBehaviour.ContinueQuest (DataBase.questActiveNum);
                }

                // && binds tighter than ||, so this reads as dqc == 1 with dqid 14, or dqc == 1
                // with dqid 15.
                if (DataBase.dqc == 1 && DataBase.dqid == 14 || DataBase.dqc == 1 && DataBase.dqid == 15) {
                    scriptQuestBehaviour.ContinueDailyQuest (DataBase.dqid);
                }

                ControlSpellSfx (TurnBehaviour.activeTurn, 39, false);
                effectAnimators[target].gameObject.SetActive(true);
                effectAnimators[target].runtimeAnimatorController = effectAnimations[20];
            }
            // The buff values and their icons are applied after the hit branch, so they are set on
            // a miss as well. Only quest progress, sound and the effect animation depend on hit.
            InitManager.allies [target].BuffDmg = boost;
            scriptActionBehaviour.ActiveStatesImage (target, "AtkUp");
            InitManager.allies [target].BuffArmor = debuff;
            scriptActionBehaviour.ActiveStatesImage (target, "DefUp");
            // Text code 15 goes on the ally slot itself, with no +4 shift.
            ManageTexts (15, target);
            #endregion

            yield return new WaitForSeconds(1.2f); //1.2f is the result of anim length

            #region //PART 5// END SPELL SECTION (SUCCESS AND CLEANER)
			    alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
                spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
                spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
                effectAnimators[target].gameObject.SetActive(false);
                effectAnimators[target].runtimeAnimatorController = null;
                ManageTexts (-1, target);

			spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

			spellBlock.SetActive(false);

			scriptTurnBehaviour.ChangeTurn ();
            #endregion
        } 
	} 
    #endregion

    //ESPADAZO, SWORD BLOW
    #region
    private IEnumerator Espadazo() {
        if (spellActivated == false) {//primera vez que se activa el turno del aliado en que se invocó la habilidad

            // The candidates are the same two slots as in Golpe Aturdidor, but clicks go to
            // Spell1.
            SelectAlive (4,5,-1,-1);

            RstAtkIndicators ();

            if (enemyObj1 != -1) { //to avoid no-targets errors
                atkIndicators [enemyObj1].SetActive (true);
                charBtns [enemyObj1].onClick.AddListener(Spell1);
            }

            if (enemyObj2 != -1) {
                atkIndicators [enemyObj2].SetActive (true);
                charBtns [enemyObj2].onClick.AddListener(Spell1);
            }

            scriptGuiBehaviour.UpdateSpellInfo (40);
            spellActivated = true;

		}

		else {//segundavez que se activa el turno 
            #region //PART 1//VARIABLES SECTION
            spellBlock.SetActive(true);
            if (ActionBehaviour.targetToProtect[target + 4]) {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators ();

		    Spell s = InitManager.spellRoster.Where(p => p.Id == 40).FirstOrDefault();

		    Ally a =InitManager.allies [TurnBehaviour.activeTurn];
            Enemy e = EnemyManager.enemies [target];
            #endregion

            #region //PART 2// UPDATE SPELL INFO AT FIGHT SCREEN
            scriptGuiBehaviour.UpdateSpellInfo (s.Id);
            #endregion

            #region //PART 3// ACTION PARAMS SECTION (ACC, CRITIC, DAMAGE, BUFFER, DEBUFF)
            scriptActionBehaviour.AccuracyController (a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
		    dmg = scriptActionBehaviour.Damage (s.Damage, a.MinDamage + (a.MinDamage* a.BuffDmg)/100 - (a.MinDamage * a.DebuffDmg)/100, a.MaxDamage + (a.MaxDamage* a.BuffDmg)/100 - (a.MaxDamage * a.DebuffDmg)/100);
            #endregion

            #region //PART 4// ANIMATIONS SECTION
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
			if (scriptActionBehaviour.hit) {
                ControlSpellSfx (TurnBehaviour.activeTurn, 40, false);

                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                enemiesAnimators[target].SetBool("hurt", true);
            }
            // HP loss and the damage text follow the hit branch unconditionally, as in the other
            // single-target attacks.
            e.Hp -= dmg + (dmg* e.DebuffArmor)/100 - (dmg* e.BuffArmor)/100;
		    scriptGuiBehaviour.UpdateEnemyHP (target);
            ManageTexts (0, target + 4);
            #endregion

            yield return new WaitForSeconds(1.2f); //1.2f is the result of anim length

            #region //PART 5// END SPELL SECTION (SUCCESS AND CLEANER)
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts (-1, target + 4);

			EnemyDead (target);

			spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

			spellBlock.SetActive(false);

			scriptTurnBehaviour.ChangeTurn ();
            #endregion
        }
	}
    #endregion

    //APLASTAR, CRUSH
    #region
    private IEnumerator Aplastar() {
        // Selection works like the other two-target skills, but the resolving pass ignores the
        // clicked target and strikes every candidate found.
        if (spellActivated == false) {//primera vez que se activa el turno del aliado en que se invocó la habilidad

            SelectAlive (4,5,-1,-1);

            RstAtkIndicators ();

            if (enemyObj1 != -1) { //to avoid no-targets errors
                atkIndicators [enemyObj1].SetActive (true);
                charBtns [enemyObj1].onClick.AddListener(Spell2);
            }

            if (enemyObj2 != -1) {
                atkIndicators [enemyObj2].SetActive (true);
                charBtns [enemyObj2].onClick.AddListener(Spell2);
            }

            scriptGuiBehaviour.UpdateSpellInfo (41);
            spellActivated = true;

		}

		else {//segundavez que se activa el turno 
            #region //PART 1//VARIABLES SECTION
            spellBlock.SetActive(true);
            // sfxDone limits the sound to one play even when both enemies are hit.
            bool sfxDone = false;
		    RstAtkIndicators ();
            #endregion

            #region //PART 3// ACTION PARAMS SECTION (ACC, CRITIC, DAMAGE, BUFFER, DEBUFF)
            // Each candidate is handled in turn. Its UI index minus 4 gives the enemy index, then
            // the protection redirect applies. If both candidates share one protector, that
            // protector is struck twice.
            if (enemyObj1 != -1) {
                target = enemyObj1-4;
                if (ActionBehaviour.targetToProtect[target + 4]) {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
		        // The record is looked up again inside each candidate's block, both times with id
		        // 41.
		        Spell f = InitManager.spellRoster.Where(p => p.Id == 41).FirstOrDefault();

		        Ally a =InitManager.allies [TurnBehaviour.activeTurn];
                Enemy e = EnemyManager.enemies [target];

                // The spell info is refreshed only inside the first candidate's block, so without
                // enemyObj1 it is not shown.
                scriptGuiBehaviour.UpdateSpellInfo (f.Id);
                scriptActionBehaviour.AccuracyController (a.Critical, a.Accuracy + f.Accuracy, e.Dodge);

		        dmg = scriptActionBehaviour.Damage (f.Damage, a.MinDamage + (a.MinDamage* a.BuffDmg)/100 - (a.MinDamage * a.DebuffDmg)/100, a.MaxDamage + (a.MaxDamage* a.BuffDmg)/100 - (a.MaxDamage * a.DebuffDmg)/100);
                #region //ANIMATIONS SECTION
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
				if (scriptActionBehaviour.hit) {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[40];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

				// The HP loss is armor-scaled as in the single attacks and applied per candidate,
				// whether or not that candidate's roll hit.
				e.Hp -= dmg + (dmg* e.DebuffArmor)/100 - (dmg* e.BuffArmor)/100;
				scriptGuiBehaviour.UpdateEnemyHP (target);
                ManageTexts (0, target + 4);
                #endregion
            }
            //only for VFX also sequence needs to be as it can generate bugs btw HP and name of attack
            if (scriptActionBehaviour.hit && !sfxDone) {
                ControlSpellSfx (TurnBehaviour.activeTurn, 41, false);
                sfxDone = true;
            }

            if (enemyObj2 != -1) {
                target = enemyObj2-4;
                if (ActionBehaviour.targetToProtect[target + 4]) {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell s = InitManager.spellRoster.Where(p => p.Id == 41).FirstOrDefault();

                Ally a =InitManager.allies [TurnBehaviour.activeTurn];
                Enemy e = EnemyManager.enemies [target];

                // This roll overwrites hit from the first candidate, so the animation check below
                // reflects the second candidate only.
                scriptActionBehaviour.AccuracyController (a.Critical, a.Accuracy + s.Accuracy, e.Dodge);

		        dmg = scriptActionBehaviour.Damage (s.Damage, a.MinDamage + (a.MinDamage* a.BuffDmg)/100 - (a.MinDamage * a.DebuffDmg)/100, a.MaxDamage + (a.MaxDamage* a.BuffDmg)/100 - (a.MaxDamage * a.DebuffDmg)/100);
                #region //ANIMATIONS SECTION
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
				if (scriptActionBehaviour.hit) {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[40];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

				e.Hp -= dmg + (dmg* e.DebuffArmor)/100 - (dmg* e.BuffArmor)/100;
				scriptGuiBehaviour.UpdateEnemyHP (target);
                ManageTexts (0, target + 4);
                #endregion
            }
            //only for VFX and sequence needs to be as it can generate bugs btw HP and name of attack
            if (scriptActionBehaviour.hit && !sfxDone) {
                ControlSpellSfx (TurnBehaviour.activeTurn, 41, false);
                sfxDone = true;
            }
            #endregion

            yield return new WaitForSeconds(1.2f); //1.2f is the result of anim length

            #region //PART 5// END SPELL SECTION (SUCCESS AND CLEANER)
            // Cleanup rebuilds each target from enemyObj1 and enemyObj2 with the same redirect,
            // because target now holds only the last one handled.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            if (enemyObj1 != -1) {
                target = enemyObj1-4;
                if (ActionBehaviour.targetToProtect[target + 4]) {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts (-1, target + 4);

				// EnemyDead is called for each candidate's final, possibly redirected, target.
				EnemyDead (target);
            }

            if (enemyObj2 != -1) {
                target = enemyObj2-4;
                if (ActionBehaviour.targetToProtect[target + 4]) {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts (-1, target + 4);

				EnemyDead (target);
            }

			spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

			spellBlock.SetActive(false);

			scriptTurnBehaviour.ChangeTurn ();
            #endregion
        }
	}
    #endregion

    //FLECHA VORAZ, SWIFT ARROW
    #region
    private IEnumerator FlechaVoraz() {
        // Selection matches Tajo Sangrante: three candidate slots, with clicks going to Spell1.
        if (spellActivated == false) {//primera vez que se activa el turno del aliado en que se invocó la habilidad

            SelectAlive (4,5,6,-1);

            RstAtkIndicators ();

            if (enemyObj1 != -1) { //to avoid no-targets errors
                atkIndicators [enemyObj1].SetActive (true);
                charBtns[enemyObj1].onClick.AddListener(Spell1);
            }

            if (enemyObj2 != -1) {
                atkIndicators [enemyObj2].SetActive (true);
                charBtns[enemyObj2].onClick.AddListener(Spell1);
            }

            if (enemyObj3 != -1) {
                atkIndicators [enemyObj3].SetActive (true);
                charBtns[enemyObj3].onClick.AddListener(Spell1);
            }

            scriptGuiBehaviour.UpdateSpellInfo (42);
            spellActivated = true;

		}

		else {//segundavez que se activa el turno 
            #region //PART 1//VARIABLES SECTION
            spellBlock.SetActive(true);
            if (ActionBehaviour.targetToProtect[target + 4]) {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators ();

		    Spell s = InitManager.spellRoster.Where(p => p.Id == 42).FirstOrDefault();

		    Ally a =InitManager.allies [TurnBehaviour.activeTurn];
            Enemy e = EnemyManager.enemies [target];
            #endregion

            #region //PART 2// UPDATE SPELL INFO AT FIGHT SCREEN
            scriptGuiBehaviour.UpdateSpellInfo (s.Id);
            #endregion

            #region //PART 3// ACTION PARAMS SECTION (ACC, CRITIC, DAMAGE, BUFFER, DEBUFF)
            scriptActionBehaviour.AccuracyController (a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
		    // There is no state roll here. The spell only rolls damage over the buff-scaled range.
		    dmg = scriptActionBehaviour.Damage (s.Damage, a.MinDamage + (a.MinDamage* a.BuffDmg)/100 - (a.MinDamage * a.DebuffDmg)/100, a.MaxDamage + (a.MaxDamage* a.BuffDmg)/100 - (a.MaxDamage * a.DebuffDmg)/100);
            #endregion

            #region //PART 4// ANIMATIONS SECTION
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
			if (scriptActionBehaviour.hit) {
                ControlSpellSfx (TurnBehaviour.activeTurn, 42, false);

                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                enemiesAnimators[target].SetBool("hurt", true);
            }
            // The subtraction is armor-scaled and happens outside the hit check, then the HP bar
            // and the damage text for the enemy's slot are updated.
            e.Hp -= dmg + (dmg* e.DebuffArmor)/100 - (dmg* e.BuffArmor)/100;
		    scriptGuiBehaviour.UpdateEnemyHP (target);
            ManageTexts (0, target + 4);
            #endregion

            yield return new WaitForSeconds(1.2f); //1.2f is the result of anim length

            #region //PART 5// END SPELL SECTION (SUCCESS AND CLEANER)
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts (-1, target + 4);

			// The kill check comes after the animators are reset and before the flag and turn
			// change.
			EnemyDead (target);

			spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

			spellBlock.SetActive(false);

			scriptTurnBehaviour.ChangeTurn ();
            #endregion
        }
	}
    #endregion

}
