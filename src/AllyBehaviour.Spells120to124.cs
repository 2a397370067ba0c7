/*
 * Runs five two-phase ally spells as coroutines over the shared battle state of AllyBehaviour. On
 * the first call, while spellActivated is false, a spell lights the attack indicators of its
 * candidate targets, hooks a Spell1, Spell2 or Spell3 handler onto their buttons, shows the spell
 * info and sets spellActivated, so the next call takes the resolving branch. Resolution blocks
 * input with spellBlock, looks the spell up in InitManager.spellRoster, rolls accuracy and damage
 * through scriptActionBehaviour and plays animations. After a wait it clears those effects, runs
 * the death check, resets spellActivated and hands over with ChangeTurn. Enemy slots in the
 * indicator, button, protection and spell-animator arrays run 4 to 7, while EnemyManager.enemies
 * and enemiesAnimators use 0 to 3, which is why the code keeps adding and subtracting 4.
 */
using System.Collections;

using System.Collections.Generic;

using System.Linq;

using UnityEngine;

using UnityEngine.UI;



public partial class AllyBehaviour : MonoBehaviour{

	//----- NINJA ALLY NORMAL SPELL ------



	IEnumerator Latigazo(){

		// First call arms the spell. The resolving call then hits every enemy slot left in
		// enemyObj1 to enemyObj4, not only the one that was clicked.
		if (spellActivated == false) {

			//updating arrow gui object selection

			SelectAlive (4, 5, 6, 7);

			//activating btns

			RstAtkIndicators ();

			// enemyObj1 to enemyObj4 are read right after SelectAlive and hold a slot number from
			// 4 to 7, or -1 when there is no target. Each valid slot gets its indicator and the
			// Spell1 handler.
			if (enemyObj1 != -1) {

				atkIndicators [enemyObj1].SetActive (true);

				charBtns [enemyObj1].onClick.AddListener (Spell1);

			}

			if (enemyObj2 != -1) {

				atkIndicators [enemyObj2].SetActive (true);

				charBtns [enemyObj2].onClick.AddListener (Spell1);

			}

			if (enemyObj3 != -1) {

				atkIndicators [enemyObj3].SetActive (true);

				charBtns [enemyObj3].onClick.AddListener (Spell1);

			}

			if (enemyObj4 != -1) {

				atkIndicators [enemyObj4].SetActive (true);

				charBtns [enemyObj4].onClick.AddListener (Spell1);

			}

			// The flag is set last, so the rest of the arming setup is already in place when the
			// next call resolves the spell.
			scriptGuiBehaviour.UpdateSpellInfo(120);

			spellActivated = true;
		} 
		else {

			// spellBlock stays active for the whole resolution and is turned off only just before
			// ChangeTurn.
			spellBlock.SetActive (true);

			// The check after each target block plays the clash sound only while sfxDone is false,
			// so up to four hits play it at most once.
			bool sfxDone = false;



			// Indicators from the arming phase are cleared before any damage is dealt.
			RstAtkIndicators ();



			//------------Attacking the enemy corresponding to the first index---------



			if (enemyObj1 != -1) {



				// Converts a slot to an enemy index. For example, slot 6 gives target 2, which
				// indexes EnemyManager.enemies and enemiesAnimators, while target + 4 addresses
				// the slot arrays.
				target = enemyObj1 - 4;



				// A protected enemy passes the hit to its protector. If slot 6 is protected by
				// slot 4, target becomes 4 - 4 = 0.
				if (ActionBehaviour.targetToProtect [target + 4] == true) {

					target = ActionBehaviour.targetProtector [target + 4] - 4;

				}



				//retrieving spell information

				Spell currentSpell = InitManager.spellRoster.Where (p => p.Id == 120)

					.FirstOrDefault ();

				// The caster is the ally whose turn it is, and TurnBehaviour.activeTurn also
				// indexes alliesAnimators.
				Ally currentAlly = InitManager.allies [TurnBehaviour.activeTurn];

				Enemy currentEnemy = EnemyManager.enemies [target];



				// currentSpell comes from FirstOrDefault, which gives null if the roster has no
				// spell with Id 120, so this member access would then throw.
				scriptGuiBehaviour.UpdateSpellInfo(currentSpell.Id);



				//checking if effects are active on our ally to see if he can keep attacking

				scriptActionBehaviour.AccuracyController (currentAlly.Critical, currentAlly.Accuracy + currentSpell.Accuracy, currentEnemy.Dodge);



				// This runs after AccuracyController, whose outcome is read through
				// scriptActionBehaviour.hit below. The range is scaled by the caster's
				// percentages: MinDamage 20 with BuffDmg 50 and DebuffDmg 0 gives 20 + 10 - 0 =
				// 30, and MaxDamage is adjusted the same way.
				dmg = scriptActionBehaviour.Damage (currentSpell.Damage, currentAlly.MinDamage + ((currentAlly.MinDamage * currentAlly.BuffDmg) / 100) - ((currentAlly.MinDamage * currentAlly.DebuffDmg) / 100), currentAlly.MaxDamage + (currentAlly.MaxDamage * currentAlly.BuffDmg) / 100 - ((currentAlly.MaxDamage * currentAlly.DebuffDmg) / 100));



				//loading attack animation on ally selected

				alliesAnimators [TurnBehaviour.activeTurn].SetBool ("attack", true);



				//damaging the target enemy

				if (scriptActionBehaviour.hit == true) {

					// Only a hit shows effect animation 57 on the target's slot and sets hurt.
					// Both are undone after the wait.
					spellsAnimators [target + 4].gameObject.SetActive (true);

					spellsAnimators [target + 4].runtimeAnimatorController = effectAnimations [57];

					enemiesAnimators [target].SetBool ("hurt", true);

				}



				//applying damage

				currentEnemy.Hp -= dmg + (dmg * currentEnemy.DebuffArmor / 100) - ((dmg * currentEnemy.BuffArmor) / 100); ;

				// The subtraction above runs outside the hit check and uses whatever Damage
				// returned. For example, dmg 40 with DebuffArmor 25 and BuffArmor 0 removes 40 +
				// 10 - 0 = 50 HP. The HP bar then refreshes, and text code 0 appears on the target
				// slot.
				scriptGuiBehaviour.UpdateEnemyHP (target);

				ManageTexts (0, (target + 4)); 

			}



			//playing clash sfx

			if (scriptActionBehaviour.hit == true && sfxDone == false) {

				// Reads hit from the most recent AccuracyController call, so the sound follows the
				// first block whose roll hit.
				ControlSpellSfx (TurnBehaviour.activeTurn, 120, false);

				sfxDone = true;

			}



			//-------------Attacking the enemy corresponding to the second index-----------



			if (enemyObj2 != -1) {



				// This block repeats the first one for enemyObj2. Because target is a shared field
				// and gets overwritten, each block derives it again from its own slot.
				target = enemyObj2 - 4;



				if (ActionBehaviour.targetToProtect [target + 4] == true) {

					target = ActionBehaviour.targetProtector [target + 4] - 4;

				}



				//retrieving spell info

				Spell currentSpell = InitManager.spellRoster.Where (p => p.Id == 120)

					.FirstOrDefault ();

				Ally currentAlly = InitManager.allies [TurnBehaviour.activeTurn];

				Enemy currentEnemy = EnemyManager.enemies [target];



				//checking if effects are active on our ally to see if he can keep attacking

				scriptActionBehaviour.AccuracyController (currentAlly.Critical, currentAlly.Accuracy + currentSpell.Accuracy, currentEnemy.Dodge);



				dmg = scriptActionBehaviour.Damage (currentSpell.Damage, currentAlly.MinDamage + ((currentAlly.MinDamage * currentAlly.BuffDmg) / 100) - ((currentAlly.MinDamage * currentAlly.DebuffDmg) / 100), currentAlly.MaxDamage + (currentAlly.MaxDamage * currentAlly.BuffDmg) / 100 - ((currentAlly.MaxDamage * currentAlly.DebuffDmg) / 100));



				alliesAnimators [TurnBehaviour.activeTurn].SetBool ("attack", true);



				//damaging the target enemy

				if (scriptActionBehaviour.hit == true) {

					spellsAnimators [target + 4].gameObject.SetActive (true);

					spellsAnimators [target + 4].runtimeAnimatorController = effectAnimations [57];

					enemiesAnimators [target].SetBool ("hurt", true);

				}



				//applying damage

				currentEnemy.Hp -= dmg + (dmg * currentEnemy.DebuffArmor / 100) - ((dmg * currentEnemy.BuffArmor) / 100); ;

				scriptGuiBehaviour.UpdateEnemyHP (target);

				ManageTexts (0, (target + 4)); 

			}



			//playing clash sfx

			if (scriptActionBehaviour.hit == true && sfxDone == false) {

				ControlSpellSfx (TurnBehaviour.activeTurn, 120, false);

				sfxDone = true;

			}



			//-------------Attacking the enemy corresponding to the third index------------



			if (enemyObj3 != -1) {



				// The third block follows the same steps for enemyObj3.
				target = enemyObj3 - 4;



				if (ActionBehaviour.targetToProtect [target + 4] == true) {

					target = ActionBehaviour.targetProtector [target + 4] - 4;

				}



				//retrieving spell information

				Spell currentSpell = InitManager.spellRoster.Where (p => p.Id == 120)

					.FirstOrDefault ();

				Ally currentAlly = InitManager.allies [TurnBehaviour.activeTurn];

				Enemy currentEnemy = EnemyManager.enemies [target];



				//checking if effects are active on our ally to see if he can keep attacking

				scriptActionBehaviour.AccuracyController (currentAlly.Critical, currentAlly.Accuracy + currentSpell.Accuracy, currentEnemy.Dodge);



				dmg = scriptActionBehaviour.Damage (currentSpell.Damage, currentAlly.MinDamage + ((currentAlly.MinDamage * currentAlly.BuffDmg) / 100) - ((currentAlly.MinDamage * currentAlly.DebuffDmg) / 100), currentAlly.MaxDamage + (currentAlly.MaxDamage * currentAlly.BuffDmg) / 100 - ((currentAlly.MaxDamage * currentAlly.DebuffDmg) / 100));



				alliesAnimators [TurnBehaviour.activeTurn].SetBool ("attack", true);



				//damaging the target enemy

				if (scriptActionBehaviour.hit == true) {

					spellsAnimators [target + 4].gameObject.SetActive (true);

					spellsAnimators [target + 4].runtimeAnimatorController = effectAnimations [57];

					enemiesAnimators [target].SetBool ("hurt", true);

				}



				//applying damage

				currentEnemy.Hp -= dmg + (dmg * currentEnemy.DebuffArmor / 100) - ((dmg * currentEnemy.BuffArmor) / 100); ;

				scriptGuiBehaviour.UpdateEnemyHP (target);

				ManageTexts (0, (target + 4));



			}



			//playing clash sfx

			if (scriptActionBehaviour.hit == true && sfxDone == false) {

				ControlSpellSfx (TurnBehaviour.activeTurn, 120, false);

				sfxDone = true;

			}



			//---------Attacking the enemy corresponding to the fourth index-------



			if (enemyObj4 != -1) {



				// The fourth block follows the same steps for enemyObj4.
				target = enemyObj4 - 4;



				if (ActionBehaviour.targetToProtect [target + 4] == true) {

					target = ActionBehaviour.targetProtector [target + 4] - 4;

				}



				//retrieving spell info

				Spell currentSpell = InitManager.spellRoster.Where (p => p.Id == 120)

					.FirstOrDefault ();

				Ally currentAlly = InitManager.allies [TurnBehaviour.activeTurn];

				Enemy currentEnemy = EnemyManager.enemies [target];



				//checking if effects are active on our ally to see if he can keep attacking

				scriptActionBehaviour.AccuracyController (currentAlly.Critical, currentAlly.Accuracy + currentSpell.Accuracy, currentEnemy.Dodge);



				dmg = scriptActionBehaviour.Damage (currentSpell.Damage, currentAlly.MinDamage + ((currentAlly.MinDamage * currentAlly.BuffDmg) / 100) - ((currentAlly.MinDamage * currentAlly.DebuffDmg) / 100), currentAlly.MaxDamage + (currentAlly.MaxDamage * currentAlly.BuffDmg) / 100 - ((currentAlly.MaxDamage * currentAlly.DebuffDmg) / 100));



				alliesAnimators [TurnBehaviour.activeTurn].SetBool ("attack", true);



				//damaging the target enemy

				if (scriptActionBehaviour.hit == true) {

					spellsAnimators [target + 4].gameObject.SetActive (true);

					spellsAnimators [target + 4].runtimeAnimatorController = effectAnimations [57];

					enemiesAnimators [target].SetBool ("hurt", true);

				}



				//applying damage

				currentEnemy.Hp -= dmg + (dmg * currentEnemy.DebuffArmor / 100) - ((dmg * currentEnemy.BuffArmor) / 100); ;

				scriptGuiBehaviour.UpdateEnemyHP (target);

				ManageTexts (0, (target + 4)); 

			}



			//playing clash sfx

			if (scriptActionBehaviour.hit == true && sfxDone == false) {

				ControlSpellSfx (TurnBehaviour.activeTurn, 120, false);

				sfxDone = true;

			}

			// A single wait covers all the hits, so their animations and texts play at the same
			// time.
			yield return new WaitForSeconds (1.2f);



			// The caster's attack pose ends before the per-enemy cleanup.
			alliesAnimators [TurnBehaviour.activeTurn].SetBool ("attack", false);



			//---------Returning back attack animations from enemy corresponding to the first index-------

			if (enemyObj1 != -1) {



				// target still holds the value from the last hit block. It is recomputed here with
				// the same protector redirect, so the hurt flag and effect are cleared on the
				// enemy that actually took the hit.
				target = enemyObj1 - 4;



				if (ActionBehaviour.targetToProtect [target + 4] == true) {

					target = ActionBehaviour.targetProtector [target + 4] - 4;

				}

				enemiesAnimators [target].SetBool ("hurt", false);

				spellsAnimators [target + 4].gameObject.SetActive (false);

				spellsAnimators [target + 4].runtimeAnimatorController = null;



				// Code -1 clears the text shown with code 0 during the hit phase. EnemyDead then
				// runs for this enemy, once all damage from this spell has been applied.
				ManageTexts (-1, (target + 4));



				EnemyDead (target);

			}



			//---------Returning back attack animations from enemy corresponding to the second index-------

			if (enemyObj2 != -1) {



				// The same cleanup for the second slot, again redirected through its protector.
				target = enemyObj2 - 4;



				if (ActionBehaviour.targetToProtect [target + 4] == true) {

					target = ActionBehaviour.targetProtector [target + 4] - 4;

				}

				enemiesAnimators [target].SetBool ("hurt", false);

				spellsAnimators [target + 4].gameObject.SetActive (false);

				spellsAnimators [target + 4].runtimeAnimatorController = null;



				ManageTexts (-1, (target + 4));



				EnemyDead (target);

			}



			//---------Returning back attack animations from enemy corresponding to the third index-------

			if (enemyObj3 != -1) {



				// The same cleanup for the third slot.
				target = enemyObj3 - 4;



				if (ActionBehaviour.targetToProtect [target + 4] == true) {

					target = ActionBehaviour.targetProtector [target + 4] - 4;

				}

				enemiesAnimators [target].SetBool ("hurt", false);

				spellsAnimators [target + 4].gameObject.SetActive (false);

				spellsAnimators [target + 4].runtimeAnimatorController = null;



				ManageTexts (-1, (target + 4));



				EnemyDead (target);

			}



			//---------Returning back attack animations from enemy corresponding to the fourth index-------

			if (enemyObj4 != -1) {



				// The same cleanup for the fourth slot.
				target = enemyObj4 - 4;



				if (ActionBehaviour.targetToProtect [target + 4] == true) {

					target = ActionBehaviour.targetProtector [target + 4] - 4;

				}

				enemiesAnimators [target].SetBool ("hurt", false);

				spellsAnimators [target + 4].gameObject.SetActive (false);

				spellsAnimators [target + 4].runtimeAnimatorController = null;



				ManageTexts (-1, (target + 4));



				EnemyDead (target);

			}

			//resetting the spell activation to normal value

			spellActivated = false;

			// All three cancel buttons are hidden and input is unblocked. ChangeTurn comes last,
			// so the next turn starts with spellActivated already false.
			cancelSpells [0].SetActive (false);

			cancelSpells [1].SetActive (false);

			cancelSpells [2].SetActive (false);



			spellBlock.SetActive(false);

			scriptTurnBehaviour.ChangeTurn();

		}

	}

	//----- NINJA ALLY FIRST ULTIMATE ------



	IEnumerator Martillazo(){



		// This is a single-target spell, and SelectAlive is given only slots 4 and 5, with -1 for
		// the unused positions.
		if (spellActivated == false) {

			//updating arrow gui object selection

			SelectAlive (4, 5, -1, -1);

			//activating btns

			RstAtkIndicators ();

			if (enemyObj1 != -1) {

				atkIndicators [enemyObj1].SetActive (true);

				charBtns [enemyObj1].onClick.AddListener (Spell1);

			}

			if (enemyObj2 != -1) {

				atkIndicators [enemyObj2].SetActive (true);

				charBtns [enemyObj2].onClick.AddListener (Spell1);

			}



			// The spell info is shown before the player picks a target.
			scriptGuiBehaviour.UpdateSpellInfo(121);



			spellActivated = true;

		} else {



			spellBlock.SetActive (true);



			// This branch never reads enemyObj1 or enemyObj2. It relies on target already holding
			// the chosen enemy's 0 to 3 index, and applies the protector redirect to it.
			if (ActionBehaviour.targetToProtect [target + 4] == true) {

				target = ActionBehaviour.targetProtector [target + 4] - 4;

			}



			RstAtkIndicators ();



			//retrieving spell information

			Spell currentSpell = InitManager.spellRoster.Where (p => p.Id == 121)

				.FirstOrDefault ();

			Ally currentAlly = InitManager.allies [TurnBehaviour.activeTurn];

			// The protector redirect has already run, so this is the enemy that will take the
			// damage.
			Enemy currentEnemy = EnemyManager.enemies [target];



			scriptGuiBehaviour.UpdateSpellInfo(currentSpell.Id);



			//checking if effects are active on our ally to see if he can keep attacking

			scriptActionBehaviour.AccuracyController (currentAlly.Critical, currentAlly.Accuracy + currentSpell.Accuracy, currentEnemy.Dodge);



			dmg = scriptActionBehaviour.Damage (currentSpell.Damage, currentAlly.MinDamage + ((currentAlly.MinDamage * currentAlly.BuffDmg) / 100) - ((currentAlly.MinDamage * currentAlly.DebuffDmg) / 100), currentAlly.MaxDamage + (currentAlly.MaxDamage * currentAlly.BuffDmg) / 100 - ((currentAlly.MaxDamage * currentAlly.DebuffDmg) / 100));



			//loading attack animation on ally selected



			alliesAnimators [TurnBehaviour.activeTurn].SetBool ("attack", true);



			//damaging the target enemy

			if (scriptActionBehaviour.hit == true) {



				// Unlike the multi-target spells, the sound plays inside the hit check, together
				// with effect 67 on the target slot.
				ControlSpellSfx (TurnBehaviour.activeTurn, 121, false);

				spellsAnimators [target + 4].gameObject.SetActive (true);

				spellsAnimators [target + 4].runtimeAnimatorController = effectAnimations [67];

				enemiesAnimators [target].SetBool ("hurt", true);

			}



			//applying damage

			currentEnemy.Hp -= dmg + (dmg * currentEnemy.DebuffArmor / 100) - ((dmg * currentEnemy.BuffArmor) / 100);

			// HP drops by the same armor-adjusted formula whether or not the roll hit.
			scriptGuiBehaviour.UpdateEnemyHP (target);

			ManageTexts (0, (target + 4)); 



			// Once the wait ends, the effects of the single hit are cleared on the same redirected
			// target.
			yield return new WaitForSeconds (1.2f);



			alliesAnimators [TurnBehaviour.activeTurn].SetBool ("attack", false);



			enemiesAnimators [target].SetBool ("hurt", false);

			spellsAnimators [target + 4].gameObject.SetActive (false);

			spellsAnimators [target + 4].runtimeAnimatorController = null;



			ManageTexts (-1, (target + 4));



			// EnemyDead runs only after the hurt flag and text have been cleared.
			EnemyDead (target);



			//resetting the spell activation to normal value

			spellActivated = false;

			cancelSpells [0].SetActive (false);

			cancelSpells [1].SetActive (false);

			cancelSpells [2].SetActive (false);

			spellBlock.SetActive(false);

			// Turn handover comes after every flag and UI element is reset.
			scriptTurnBehaviour.ChangeTurn();

		}

	}

	//----- NINJA ALLY SECOND ULTIMATE ------



	IEnumerator Aplastacraneos(){



		// Offers the same slots as Martillazo but wires them to Spell2. Resolution then hits every
		// offered slot, as Latigazo does.
		if (spellActivated == false) {

			//updating arrow gui object selection

			SelectAlive (4, 5, -1, -1);

			//activating btns

			RstAtkIndicators ();

			if (enemyObj1 != -1) {

				atkIndicators [enemyObj1].SetActive (true);

				charBtns [enemyObj1].onClick.AddListener (Spell2);

			}

			if (enemyObj2 != -1) {

				atkIndicators [enemyObj2].SetActive (true);

				charBtns [enemyObj2].onClick.AddListener (Spell2);

			}

			scriptGuiBehaviour.UpdateSpellInfo(122);

			spellActivated = true;

		} else { 

			spellBlock.SetActive (true);

			// Same single-sound guard as in Latigazo, shared by both target blocks.
			bool sfxDone = false;



			RstAtkIndicators ();



			if (enemyObj1 != -1) {



				// The slot-to-index conversion and protector redirect are the same as in the other
				// spells.
				target = enemyObj1 - 4;



				if (ActionBehaviour.targetToProtect [target + 4] == true) {

					target = ActionBehaviour.targetProtector [target + 4] - 4;

				}



				//retrieving spell information

				Spell currentSpell = InitManager.spellRoster.Where (p => p.Id == 122)

					.FirstOrDefault ();

				Ally currentAlly = InitManager.allies [TurnBehaviour.activeTurn];

				Enemy currentEnemy = EnemyManager.enemies [target];



				// Spell info refreshes only in the first block. The second block reuses what is
				// already shown.
				scriptGuiBehaviour.UpdateSpellInfo(currentSpell.Id);



				//checking if effects are active on our ally to see if he can keep attacking

				scriptActionBehaviour.AccuracyController (currentAlly.Critical, currentAlly.Accuracy + currentSpell.Accuracy, currentEnemy.Dodge);



				dmg = scriptActionBehaviour.Damage (currentSpell.Damage, currentAlly.MinDamage + ((currentAlly.MinDamage * currentAlly.BuffDmg) / 100) - ((currentAlly.MinDamage * currentAlly.DebuffDmg) / 100), currentAlly.MaxDamage + (currentAlly.MaxDamage * currentAlly.BuffDmg) / 100 - ((currentAlly.MaxDamage * currentAlly.DebuffDmg) / 100));



				//loading attack animation on ally selected



				alliesAnimators [TurnBehaviour.activeTurn].SetBool ("attack", true);



				// Unlike the other spells, the damage text appears before the hit check.
				ManageTexts (0, (target + 4));



				//damaging the target enemy

				if (scriptActionBehaviour.hit == true) {

					//stun effect activation



					spellsAnimators [target + 4].gameObject.SetActive (true);

					// A hit shows effect animation 1 on the target's slot.
					spellsAnimators [target + 4].runtimeAnimatorController = effectAnimations [1];

					enemiesAnimators [target].SetBool ("hurt", true);



					// A hit is followed by a second AccuracyController call that uses the spell's
					// StateAcc and zero dodge. Then Stun is applied to the target's slot and the
					// Stun state icon is shown.
					scriptActionBehaviour.AccuracyController (currentAlly.Critical, currentSpell.StateAcc, 0);

					scriptActionBehaviour.Stun (target + 4);



					scriptActionBehaviour.ActiveStatesImage (target + 4, "Stun");



				}



				//applying damage

				currentEnemy.Hp -= dmg + (dmg * currentEnemy.DebuffArmor / 100) - ((dmg * currentEnemy.BuffArmor) / 100);

				// HP is reduced after the stun steps, with the same armor scaling as the other
				// spells.
				scriptGuiBehaviour.UpdateEnemyHP (target);

			}



			//playing clash sfx

			if (scriptActionBehaviour.hit == true && sfxDone == false) {

				// The sound follows the hit flag as it stands after this block's calls.
				ControlSpellSfx (TurnBehaviour.activeTurn, 122, false);

				sfxDone = true;

			}



			if (enemyObj2 != -1) {



				// The second slot goes through the same hit, stun and damage steps.
				target = enemyObj2 - 4;



				if (ActionBehaviour.targetToProtect [target + 4] == true) {

					target = ActionBehaviour.targetProtector [target + 4] - 4;

				}



				//retrieving spell information

				Spell currentSpell = InitManager.spellRoster.Where (p => p.Id == 122)

					.FirstOrDefault ();

				Ally currentAlly = InitManager.allies [TurnBehaviour.activeTurn];

				Enemy currentEnemy = EnemyManager.enemies [target];



				//checking if effects are active on our ally to see if he can keep attacking

				scriptActionBehaviour.AccuracyController (currentAlly.Critical, currentAlly.Accuracy + currentSpell.Accuracy, currentEnemy.Dodge);



				dmg = scriptActionBehaviour.Damage (currentSpell.Damage, currentAlly.MinDamage + ((currentAlly.MinDamage * currentAlly.BuffDmg) / 100) - ((currentAlly.MinDamage * currentAlly.DebuffDmg) / 100), currentAlly.MaxDamage + (currentAlly.MaxDamage * currentAlly.BuffDmg) / 100 - ((currentAlly.MaxDamage * currentAlly.DebuffDmg) / 100));



				//loading attack animation on ally selected



				alliesAnimators [TurnBehaviour.activeTurn].SetBool ("attack", true);



				ManageTexts (0, (target + 4));



				//damaging the target enemy

				if (scriptActionBehaviour.hit == true) {



					spellsAnimators [target + 4].gameObject.SetActive (true);

					spellsAnimators [target + 4].runtimeAnimatorController = effectAnimations [1];

					enemiesAnimators [target].SetBool ("hurt", true);



					// Same second roll and stun as in the first block, here on the second target.
					scriptActionBehaviour.AccuracyController (currentAlly.Critical, currentSpell.StateAcc, 0);

					scriptActionBehaviour.Stun (target + 4);



					scriptActionBehaviour.ActiveStatesImage (target + 4, "Stun");

				}



				//applying damage

				currentEnemy.Hp -= dmg + (dmg * currentEnemy.DebuffArmor / 100) - ((dmg * currentEnemy.BuffArmor) / 100);

				scriptGuiBehaviour.UpdateEnemyHP (target);

			}



			//playing clash sfx

			if (scriptActionBehaviour.hit == true && sfxDone == false) {

				ControlSpellSfx (TurnBehaviour.activeTurn, 122, false);

				sfxDone = true;

			}

			// A single wait covers both targets.
			yield return new WaitForSeconds (1.2f);



			alliesAnimators [TurnBehaviour.activeTurn].SetBool ("attack", false);



			//---------Returning back attack animations from enemy corresponding to the first index-------

			if (enemyObj1 != -1) {



				// The redirect is recomputed so cleanup reaches the enemy that was actually hit.
				target = enemyObj1 - 4;



				if (ActionBehaviour.targetToProtect [target + 4] == true) {

					target = ActionBehaviour.targetProtector [target + 4] - 4;

				}

				enemiesAnimators [target].SetBool ("hurt", false);

				spellsAnimators [target + 4].gameObject.SetActive (false);

				spellsAnimators [target + 4].runtimeAnimatorController = null;



				ManageTexts (-1, (target + 4));



				// EnemyDead runs for each slot that was hit, after its effects have been cleared.
				EnemyDead (target);

			}



			//---------Returning back attack animations from enemy corresponding to the second index-------

			if (enemyObj2 != -1) {



				target = enemyObj2 - 4;



				if (ActionBehaviour.targetToProtect [target + 4] == true) {

					target = ActionBehaviour.targetProtector [target + 4] - 4;

				}

				enemiesAnimators [target].SetBool ("hurt", false);

				spellsAnimators [target + 4].gameObject.SetActive (false);

				spellsAnimators [target + 4].runtimeAnimatorController = null;



				ManageTexts (-1, (target + 4));



				EnemyDead (target);

			}



			//resetting the spell activation to normal value

			spellActivated = false;

			cancelSpells [0].SetActive (false);

			cancelSpells [1].SetActive (false);

			cancelSpells [2].SetActive (false);

			spellBlock.SetActive(false);

			scriptTurnBehaviour.ChangeTurn();

		}

	}

	//------NINJA ALLY THIRD ULTIMATE -----



	IEnumerator Proteccion(){



		// Targets allies instead of enemies, so indices 0 to 3 are used directly with no offset of
		// 4.
		if (spellActivated == false) {

			//activating btns

			RstAtkIndicators ();

			// Each of the four ally slots that is not null gets an indicator and the Spell3
			// handler.
			for (int i = 0; i < 4; i++) {

				if (InitManager.allies [i] != null) {

					atkIndicators [i].SetActive (true);

					charBtns [i].onClick.AddListener (Spell3);

				}

			}

			// The caster's own slot is switched off and stripped of all its listeners, including
			// Spell3, so the caster cannot pick itself.
			atkIndicators [TurnBehaviour.activeTurn].SetActive (false);

			charBtns [TurnBehaviour.activeTurn].onClick.RemoveAllListeners ();



			// Shows the info for spell 123 while the player chooses an ally.
			scriptGuiBehaviour.UpdateSpellInfo(123);



			spellActivated = true;

		} else {



			// Resolution reads target directly as an ally index.
			spellBlock.SetActive (true);

			//-------PROTECCIÓN Spell--------



			RstAtkIndicators ();



			//retrieving spell information

			Spell currentSpell = InitManager.spellRoster.Where (p => p.Id == 123)

				.FirstOrDefault ();

			// currentAlly is the caster, not the protected ally.
			Ally currentAlly = InitManager.allies [TurnBehaviour.activeTurn];



			scriptGuiBehaviour.UpdateSpellInfo(currentSpell.Id);



			//checking if effects are active on our ally to see if he can keep attacking

			scriptActionBehaviour.AccuracyController (0, currentAlly.Accuracy + currentSpell.Accuracy, 0);



			// Protect receives the caster and the target after an accuracy call with zero critical
			// and zero dodge. Its result, stored in guard, gates the block below.
			guard = scriptActionBehaviour.Protect (TurnBehaviour.activeTurn, target);



			//loading attack animation on ally

			alliesAnimators [TurnBehaviour.activeTurn].SetBool ("spell", true);



			spellsAnimators [TurnBehaviour.activeTurn].gameObject.SetActive (true);

			// The caster's own spell slot plays spellAnimation, whatever guard returns.
			spellsAnimators [TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;



			if (guard == true) {

				// Quest and daily-quest progress runs only when guard succeeds and the listed
				// DataBase values match.
				if (DataBase.questCompleted [72] == 1) {

					scriptQuestBehaviour.ContinueQuest (DataBase.questActiveNum);

				}



				if (DataBase.dqc == 1 && DataBase.dqid == 15) {

					scriptQuestBehaviour.ContinueDailyQuest (DataBase.dqid);

				}



				// The sound, the guard effect and the state bookkeeping all depend on guard.
				ControlSpellSfx (TurnBehaviour.activeTurn, 123, false);



				// effectAnimators is indexed by the ally slot, so guard effect 3 shows on the
				// protected ally.
				effectAnimators [target].gameObject.SetActive (true);

				effectAnimators [target].runtimeAnimatorController = effectAnimations [3];



				scriptActionBehaviour.ActiveStatesImage (target, "Guard");

				// Besides the icon, the Guard state on the target is passed to
				// NumberTurnsStatesController.
				scriptActionBehaviour.NumberTurnsStatesController (target, "Guard");

			}



			// The armor buff runs whether or not guard succeeded, after another accuracy call that
			// uses the caster's Critical.
			scriptActionBehaviour.AccuracyController (currentAlly.Critical, currentAlly.Accuracy + currentSpell.Accuracy, 0);

			//apply increasement to the target ally ability to receive less dmg



			boost = scriptActionBehaviour.Buff (target, currentSpell.Boosting , "armor");



			// Buff receives the target index, but the value it returns is stored on currentAlly,
			// which is the caster at activeTurn.
			currentAlly.BuffArmor = boost;



			// Text 3 on the target and text 14 on the caster are both cleared after the 1.3 s
			// wait.
			ManageTexts (3, target);

			ManageTexts (14, TurnBehaviour.activeTurn);



			yield return new WaitForSeconds (1.3f);



			ManageTexts (-1, target);

			ManageTexts (-1, TurnBehaviour.activeTurn);



			// The spell pose ends, then both animators are hidden before their controllers are
			// cleared.
			alliesAnimators [TurnBehaviour.activeTurn].SetBool ("spell", false);



			spellsAnimators [TurnBehaviour.activeTurn].gameObject.SetActive (false);

			effectAnimators [target].gameObject.SetActive (false);



			spellsAnimators [TurnBehaviour.activeTurn].runtimeAnimatorController = null;

			// The target's effect animator is emptied as well, so no animator is left holding the
			// guard effect after the turn.
			effectAnimators [target].runtimeAnimatorController = null;



			//resetting the spell activation to normal value

			spellActivated = false;

			cancelSpells [0].SetActive (false);

			cancelSpells [1].SetActive (false);

			cancelSpells [2].SetActive (false);

			spellBlock.SetActive(false);

			scriptTurnBehaviour.ChangeTurn();

		}

	}

	//----ESPADACHIN ALLY NORMAL SPELL -----



	IEnumerator Punta(){



		// Offers slots 4 to 6 but resolves against one enemy only.
		if (spellActivated == false) {

			//updating arrow gui object selection

			SelectAlive (4, 5, 6, -1);

			//activating btns

			RstAtkIndicators ();

			if (enemyObj1 != -1) {

				atkIndicators [enemyObj1].SetActive (true);

				charBtns [enemyObj1].onClick.AddListener (Spell1);

			}

			if (enemyObj2 != -1) {

				atkIndicators [enemyObj2].SetActive (true);

				charBtns [enemyObj2].onClick.AddListener (Spell1);

			}

			if (enemyObj3 != -1) {

				atkIndicators [enemyObj3].SetActive (true);

				charBtns [enemyObj3].onClick.AddListener (Spell1);

			}



			// Spell info for 124 is shown during target selection.
			scriptGuiBehaviour.UpdateSpellInfo(124);



			spellActivated = true;

		} else {



			// Input stays blocked until just before ChangeTurn.
			spellBlock.SetActive (true);



			//----------POINCHAZO SPELL-----------



			if (ActionBehaviour.targetToProtect [target + 4] == true) {

				// As in Martillazo, target must already hold the chosen enemy's 0 to 3 index, and
				// a protected target is redirected to its protector.
				target = ActionBehaviour.targetProtector [target + 4] - 4;

			}



			RstAtkIndicators ();



			//retrieving spell information

			Spell currentSpell = InitManager.spellRoster.Where (p => p.Id == 124)

				.FirstOrDefault ();

			Ally currentAlly = InitManager.allies [TurnBehaviour.activeTurn];

			Enemy currentEnemy = EnemyManager.enemies [target];



			scriptGuiBehaviour.UpdateSpellInfo(currentSpell.Id);



			//checking if effects are active on our ally to see if he can keep attacking

			scriptActionBehaviour.AccuracyController (currentAlly.Critical, currentAlly.Accuracy + currentSpell.Accuracy, currentEnemy.Dodge);



			// The damage range uses the same buff and debuff scaling as the other attacks.
			dmg = scriptActionBehaviour.Damage (currentSpell.Damage, currentAlly.MinDamage + ((currentAlly.MinDamage * currentAlly.BuffDmg) / 100) - ((currentAlly.MinDamage * currentAlly.DebuffDmg) / 100), currentAlly.MaxDamage + (currentAlly.MaxDamage * currentAlly.BuffDmg) / 100 - ((currentAlly.MaxDamage * currentAlly.DebuffDmg) / 100));



			alliesAnimators [TurnBehaviour.activeTurn].SetBool ("attack", true);



			//damaging the target enemy

			if (scriptActionBehaviour.hit == true) {

				// The sound and effect 66 appear only on a hit.
				ControlSpellSfx (TurnBehaviour.activeTurn, 124, false);

				spellsAnimators [target + 4].gameObject.SetActive (true);

				spellsAnimators [target + 4].runtimeAnimatorController = effectAnimations [66];

				enemiesAnimators [target].SetBool ("hurt", true);

			}



			//applying damage

			currentEnemy.Hp -= dmg + (dmg * currentEnemy.DebuffArmor / 100) - ((dmg * currentEnemy.BuffArmor) / 100);

			scriptGuiBehaviour.UpdateEnemyHP (target);

			// Text code 0 is shown on the target slot and cleared with code -1 after the wait.
			ManageTexts (0, (target + 4)); 



			yield return new WaitForSeconds (1.2f);



			alliesAnimators [TurnBehaviour.activeTurn].SetBool ("attack", false);



			//---------Returning back attack animations from enemy corresponding to the index selected-------

			enemiesAnimators [target].SetBool ("hurt", false);

			// Cleanup reuses target unchanged, since nothing between the hit and here reassigns
			// it.
			spellsAnimators [target + 4].gameObject.SetActive (false);

			spellsAnimators [target + 4].runtimeAnimatorController = null;



			ManageTexts (-1, (target + 4));



			// The death check runs last, after the effects are cleared and before the turn
			// changes.
			EnemyDead (target);

			//resetting the spell activation to normal value

			spellActivated = false;

			cancelSpells [0].SetActive (false);

			cancelSpells [1].SetActive (false);

			cancelSpells [2].SetActive (false);

			spellBlock.SetActive(false);

			// ChangeTurn runs after spellActivated and the UI have been reset.
			scriptTurnBehaviour.ChangeTurn();

		}

	}

}
