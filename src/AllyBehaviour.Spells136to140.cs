/*
 * Implements five spell coroutines (ids 136 to 140) for the ally whose turn is active, each run in
 * two calls switched by the shared spellActivated flag. The first call clears the indicators,
 * lights up the valid targets, hooks Spell1, Spell2 or Spell3 to their buttons, shows the spell
 * info and sets the flag. The second call applies the effect, waits 1.2 seconds, resets animators
 * and texts, hides the three cancel buttons and spellBlock, clears the flag and calls ChangeTurn.
 * Enemy slots share arrays with allies at an offset of 4, so enemy index target sits at position
 * target + 4.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
	/// <summary>
	/// Self-heal: the only selectable target is the caster's own slot, and the heal is capped at
	/// DataBase.maxHP for that slot.
	/// </summary>
	private IEnumerator EspirituSanador()
	{
		if (!spellActivated)
		{
			RstAtkIndicators();
			// A missing caster or one already at full HP gets no indicator or listener, so the
			// spell cannot be confirmed on a full-health caster.
			if (InitManager.allies[TurnBehaviour.activeTurn] != null && InitManager.allies[TurnBehaviour.activeTurn].Hp < DataBase.maxHP[TurnBehaviour.activeTurn])
			{
				atkIndicators[TurnBehaviour.activeTurn].SetActive(true);
				charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Spell3);
			}
			scriptGuiBehaviour.UpdateSpellInfo(136);
			spellActivated = true;
		}
		else
		{
			// spellBlock stays visible for the whole resolution, including the 1.2 second wait,
			// and is hidden only after all cleanup.
			spellBlock.SetActive(true);
			RstAtkIndicators();
			Spell s = InitManager.spellRoster.Where((Spell p) => p.Id == 136).FirstOrDefault();
			Ally a = InitManager.allies[TurnBehaviour.activeTurn];
			scriptGuiBehaviour.UpdateSpellInfo(s.Id);
			alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
			spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
			spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
			if (InitManager.allies[TurnBehaviour.activeTurn] != null)
			{
				ControlSpellSfx(TurnBehaviour.activeTurn, 136, false);
				// Rolled with a dodge of 0, because the target is the caster, before Healing
				// computes the amount from s.Healing.
				scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, 0);
				heal = scriptActionBehaviour.Healing(s.Healing);
				InitManager.allies[TurnBehaviour.activeTurn].Hp += heal;
				// Clamp after adding: with Hp 90, maxHP 100 and heal 25, Hp becomes 115 and is
				// then set back to 100.
				if (InitManager.allies[TurnBehaviour.activeTurn].Hp >= DataBase.maxHP[TurnBehaviour.activeTurn])
				{
					InitManager.allies[TurnBehaviour.activeTurn].Hp = DataBase.maxHP[TurnBehaviour.activeTurn];
				}
				// The heal effect animation plays only for a non-zero heal, but the HP bar and
				// text are refreshed either way.
				if (heal != 0)
				{
					effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
					effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[2];
				}
				scriptGuiBehaviour.UpdateAllyHP(TurnBehaviour.activeTurn, false);
				ManageTexts(1, TurnBehaviour.activeTurn);
			}
			// The wait keeps the spell and effect animations on screen; afterwards both animators
			// lose their controllers and are disabled so the next spell starts clean.
			yield return new WaitForSeconds(1.2f);
			ManageTexts(-1, target);
			alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
			spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
			spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
			effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
			effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
			spellActivated = false;
			cancelSpells[0].SetActive(false);
			cancelSpells[1].SetActive(false);
			cancelSpells[2].SetActive(false);
			spellBlock.SetActive(false);
			scriptTurnBehaviour.ChangeTurn();
		}
	}

	/// <summary>
	/// Single-target attack on an enemy in slot 4 or 5; on a hit it also raises the caster's armor.
	/// </summary>
	private IEnumerator Persecuccion()
	{
		if (!spellActivated)
		{
			// SelectAlive fills enemyObj1 and enemyObj2 with selectable slot numbers, using -1
			// where a slot offers no target, which is why each indicator is guarded.
			SelectAlive(4, 5, -1, -1);
			RstAtkIndicators();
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
			scriptGuiBehaviour.UpdateSpellInfo(137);
			spellActivated = true;
		}
		else
		{
			spellBlock.SetActive(true);
			// A protected enemy passes the attack to its protector: targetProtector holds a slot
			// number, so 4 is subtracted to get back an enemy index.
			if (ActionBehaviour.targetToProtect[target + 4])
			{
				target = ActionBehaviour.targetProtector[target + 4] - 4;
			}
			RstAtkIndicators();
			Spell s = InitManager.spellRoster.Where((Spell p) => p.Id == 137).FirstOrDefault();
			Ally a = InitManager.allies[TurnBehaviour.activeTurn];
			Enemy e = EnemyManager.enemies[target];
			scriptGuiBehaviour.UpdateSpellInfo(s.Id);
			scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
			// Both damage bounds are scaled by buff and debuff percentages: MinDamage 40 with
			// BuffDmg 25 and DebuffDmg 10 gives 40 + 10 - 4 = 46.
			dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - a.MinDamage * a.DebuffDmg / 100, a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - a.MaxDamage * a.DebuffDmg / 100);
			alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
			if (scriptActionBehaviour.hit)
			{
				ControlSpellSfx(TurnBehaviour.activeTurn, 137, false);
				spellsAnimators[target + 4].gameObject.SetActive(true);
				spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[17];
				enemiesAnimators[target].SetBool("hurt", true);
				// Quest and daily quest progress are advanced only on a hit and only while their
				// DataBase conditions hold.
				if (DataBase.questCompleted[72] == 1)
				{
					scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
				}
				if (DataBase.dqc == 1 && DataBase.dqid == 15)
				{
					scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
				}
				spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
				spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[9];
				// The armor buff result replaces BuffArmor outright rather than adding to it, and
				// the DefUp icon marks it on the caster.
				boost = scriptActionBehaviour.Buff(TurnBehaviour.activeTurn, s.Boosting, "armor");
				a.BuffArmor = boost;
				scriptActionBehaviour.ActiveStatesImage(TurnBehaviour.activeTurn, "DefUp");
			}
			// Applied outside the hit check, so whatever Damage returned is subtracted; armor
			// percentages scale it, e.g. dmg 40 with DebuffArmor 25 and BuffArmor 0 removes 50 HP.
			e.Hp -= dmg + dmg * e.DebuffArmor / 100 - dmg * e.BuffArmor / 100;
			scriptGuiBehaviour.UpdateEnemyHP(target);
			ManageTexts(0, target + 4);
			yield return new WaitForSeconds(1.2f);
			alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
			enemiesAnimators[target].SetBool("hurt", false);
			spellsAnimators[target + 4].gameObject.SetActive(false);
			spellsAnimators[target + 4].runtimeAnimatorController = null;
			spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
			spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
			ManageTexts(-1, target + 4);
			// Death is checked only after the hurt animation and texts are reset.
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
	/// Hits both selectable enemies in slots 4 and 5 in one cast, whichever one was clicked, and on
	/// each hit lowers that enemy's armor.
	/// </summary>
	private IEnumerator CadenaHelada()
	{
		if (!spellActivated)
		{
			SelectAlive(4, 5, -1, -1);
			RstAtkIndicators();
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
			scriptGuiBehaviour.UpdateSpellInfo(138);
			spellActivated = true;
		}
		else
		{
			spellBlock.SetActive(true);
			// Makes the spell sound play once per cast even though two hits are resolved.
			bool sfxDone = false;
			RstAtkIndicators();
			// First enemy: the clicked target is ignored and target is rebuilt from enemyObj1,
			// then redirected to a protector if needed.
			if (enemyObj1 != -1)
			{
				target = enemyObj1 - 4;
				if (ActionBehaviour.targetToProtect[target + 4])
				{
					target = ActionBehaviour.targetProtector[target + 4] - 4;
				}
				Spell s = InitManager.spellRoster.Where((Spell p) => p.Id == 138).FirstOrDefault();
				Ally a = InitManager.allies[TurnBehaviour.activeTurn];
				Enemy e = EnemyManager.enemies[target];
				scriptGuiBehaviour.UpdateSpellInfo(s.Id);
				scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
				dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - a.MinDamage * a.DebuffDmg / 100, a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - a.MaxDamage * a.DebuffDmg / 100);
				e.Hp -= dmg + dmg * e.DebuffArmor / 100 - dmg * e.BuffArmor / 100;
				scriptGuiBehaviour.UpdateEnemyHP(target);
				ManageTexts(0, target + 4);
				alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
				if (scriptActionBehaviour.hit)
				{
					spellsAnimators[target + 4].gameObject.SetActive(true);
					spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[65];
					enemiesAnimators[target].SetBool("hurt", true);
					// A second roll with dodge 0 decides the debuff after the hit has landed, and
					// its result replaces DebuffArmor.
					scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, 0);
					debuff = scriptActionBehaviour.Debuff(target + 4, s.Debuff, "armor");
					e.DebuffArmor = debuff;
					scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");
				}
			}
			// Plays the sound after the first hit; the check after the second block only fires if
			// this one did not.
			if (scriptActionBehaviour.hit && !sfxDone)
			{
				ControlSpellSfx(TurnBehaviour.activeTurn, 138, false);
				sfxDone = true;
			}
			// Second enemy, resolved the same way; if both slots redirect to the same protector,
			// that enemy takes both hits.
			if (enemyObj2 != -1)
			{
				target = enemyObj2 - 4;
				if (ActionBehaviour.targetToProtect[target + 4])
				{
					target = ActionBehaviour.targetProtector[target + 4] - 4;
				}
				Spell s2 = InitManager.spellRoster.Where((Spell p) => p.Id == 138).FirstOrDefault();
				Ally a2 = InitManager.allies[TurnBehaviour.activeTurn];
				Enemy e2 = EnemyManager.enemies[target];
				scriptActionBehaviour.AccuracyController(a2.Critical, a2.Accuracy + s2.Accuracy, e2.Dodge);
				dmg = scriptActionBehaviour.Damage(s2.Damage, a2.MinDamage + a2.MinDamage * a2.BuffDmg / 100 - a2.MinDamage * a2.DebuffDmg / 100, a2.MaxDamage + a2.MaxDamage * a2.BuffDmg / 100 - a2.MaxDamage * a2.DebuffDmg / 100);
				e2.Hp -= dmg + dmg * e2.DebuffArmor / 100 - dmg * e2.BuffArmor / 100;
				scriptGuiBehaviour.UpdateEnemyHP(target);
				ManageTexts(0, target + 4);
				alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
				if (scriptActionBehaviour.hit)
				{
					spellsAnimators[target + 4].gameObject.SetActive(true);
					spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[65];
					enemiesAnimators[target].SetBool("hurt", true);
					scriptActionBehaviour.AccuracyController(a2.Critical, a2.Accuracy + s2.Accuracy, 0);
					debuff = scriptActionBehaviour.Debuff(target + 4, s2.Debuff, "armor");
					e2.DebuffArmor = debuff;
					scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");
				}
			}
			if (scriptActionBehaviour.hit && !sfxDone)
			{
				ControlSpellSfx(TurnBehaviour.activeTurn, 138, false);
				sfxDone = true;
			}
			yield return new WaitForSeconds(1.2f);
			alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
			// target was overwritten by the second hit, so each enemy's index is recomputed with
			// the same protector redirect to reset the animators it used and check its death.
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
			spellActivated = false;
			cancelSpells[0].SetActive(false);
			cancelSpells[1].SetActive(false);
			cancelSpells[2].SetActive(false);
			spellBlock.SetActive(false);
			scriptTurnBehaviour.ChangeTurn();
		}
	}

	/// <summary>
	/// Self-buff that raises the caster's damage and critical chance when its accuracy roll
	/// succeeds.
	/// </summary>
	private IEnumerator Tension()
	{
		if (!spellActivated)
		{
			RstAtkIndicators();
			// The caster's own slot is the only target, offered whenever the caster exists.
			if (InitManager.allies[TurnBehaviour.activeTurn] != null)
			{
				atkIndicators[TurnBehaviour.activeTurn].SetActive(true);
				charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Spell3);
			}
			scriptGuiBehaviour.UpdateSpellInfo(139);
			spellActivated = true;
		}
		else
		{
			spellBlock.SetActive(true);
			RstAtkIndicators();
			Spell s = InitManager.spellRoster.Where((Spell p) => p.Id == 139).FirstOrDefault();
			Ally a = InitManager.allies[TurnBehaviour.activeTurn];
			scriptGuiBehaviour.UpdateSpellInfo(s.Id);
			// Dodge 0 because the caster is the target; the hit result alone decides whether
			// quests advance and buffs apply.
			scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, 0);
			alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
			spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
			spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
			if (scriptActionBehaviour.hit)
			{
				// Quest progress advances if either of the two quest entries is marked completed,
				// and daily progress advances when the daily quest condition holds.
				if (DataBase.questCompleted[71] == 1 || DataBase.questCompleted[111] == 1)
				{
					scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
				}
				if (DataBase.dqc == 1 && DataBase.dqid == 14)
				{
					scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
				}
				ControlSpellSfx(TurnBehaviour.activeTurn, 139, false);
				if (a != null)
				{
					effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
					effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[41];
					// Both buffs use the same s.Boosting value; the debuff field is reused here to
					// hold the critical buff result.
					boost = scriptActionBehaviour.Buff(TurnBehaviour.activeTurn, s.Boosting, "dmg");
					debuff = scriptActionBehaviour.Buff(TurnBehaviour.activeTurn, s.Boosting, "critic");
					a.BuffDmg = boost;
					a.BuffCritic = debuff;
					scriptActionBehaviour.ActiveStatesImage(TurnBehaviour.activeTurn, "AtkUp");
					scriptActionBehaviour.ActiveStatesImage(TurnBehaviour.activeTurn, "CriticUp");
					ManageTexts(18, 0);
				}
			}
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
	/// Single-target attack on an enemy in slot 4, 5 or 6, with hit, damage and death handled as in
	/// Persecuccion.
	/// </summary>
	private IEnumerator EscarchaAfilada()
	{
		if (!spellActivated)
		{
			// Unlike the other attacks here, a third slot is offered, filling enemyObj3 as well.
			SelectAlive(4, 5, 6, -1);
			RstAtkIndicators();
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
			scriptGuiBehaviour.UpdateSpellInfo(140);
			spellActivated = true;
		}
		else
		{
			spellBlock.SetActive(true);
			// The protector redirect runs before the spell data is read, so every later step uses
			// the protector's index.
			if (ActionBehaviour.targetToProtect[target + 4])
			{
				target = ActionBehaviour.targetProtector[target + 4] - 4;
			}
			RstAtkIndicators();
			Spell s = InitManager.spellRoster.Where((Spell p) => p.Id == 140).FirstOrDefault();
			Ally a = InitManager.allies[TurnBehaviour.activeTurn];
			Enemy e = EnemyManager.enemies[target];
			scriptGuiBehaviour.UpdateSpellInfo(s.Id);
			scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
			dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - a.MinDamage * a.DebuffDmg / 100, a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - a.MaxDamage * a.DebuffDmg / 100);
			alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
			if (scriptActionBehaviour.hit)
			{
				// The sound is requested with id 135 rather than the spell's own id.
				ControlSpellSfx(TurnBehaviour.activeTurn, 135, false);
				spellsAnimators[target + 4].gameObject.SetActive(true);
				spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[73];
				enemiesAnimators[target].SetBool("hurt", true);
			}
			// Applied whether or not the hit animation played, with the same armor percentage
			// scaling as the other attacks.
			e.Hp -= dmg + dmg * e.DebuffArmor / 100 - dmg * e.BuffArmor / 100;
			scriptGuiBehaviour.UpdateEnemyHP(target);
			ManageTexts(0, target + 4);
			yield return new WaitForSeconds(1.2f);
			alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
			enemiesAnimators[target].SetBool("hurt", false);
			spellsAnimators[target + 4].gameObject.SetActive(false);
			spellsAnimators[target + 4].runtimeAnimatorController = null;
			ManageTexts(-1, target + 4);
			// The defeated check runs last, after the hurt and spell animations on that enemy are
			// cleared.
			EnemyDead(target);
			spellActivated = false;
			cancelSpells[0].SetActive(false);
			cancelSpells[1].SetActive(false);
			cancelSpells[2].SetActive(false);
			spellBlock.SetActive(false);
			scriptTurnBehaviour.ChangeTurn();
		}
	}
}
