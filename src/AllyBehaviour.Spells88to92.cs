/*
 * Runs five attack spells as coroutines. Each coroutine is entered twice. On the first pass, while
 * spellActivated is false, it finds candidate enemy slots, lights their attack indicators, wires
 * their buttons to Spell1, Spell2 or Spell3, shows the spell's info and flips the flag. On the
 * second pass it resolves the attack: it redirects each target to its protector if it has one,
 * rolls accuracy through scriptActionBehaviour, scales damage by the caster's buffs and the
 * target's armor, plays hit effects, waits 1.2 seconds, clears the effects, checks for deaths and
 * hands the turn on. Buttons, indicators, effect animators and protection flags are indexed by
 * slot numbers starting at 4, while EnemyManager.enemies and enemiesAnimators use the slot minus
 * 4. The fields target, dmg and spellActivated carry state between calls, so the two passes must
 * alternate.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour {

  #region "Mago"

  #region "Spell: Hoja Cortante (1)"

  /// <summary>
  /// Single-target spell with id 88. The preparing call covers slots 4 and 5 and ends without
  /// yielding. A later call made while spellActivated is true strikes the enemy held in target.
  /// </summary>
  private IEnumerator HojaCertera() {

    // The flag is flipped at the end of either branch, so successive calls alternate between
    // choosing a target and resolving the spell.
    if (!spellActivated) {

      // Afterwards enemyObj1 and enemyObj2 are read as slot numbers, and -1 in either one means
      // that slot gets no indicator and no click listener.
      SelectAlive(4, 5);

      RstAtkIndicators();

      if (enemyObj1 != -1) {
        // Indicators and buttons are indexed by slot directly, without subtracting 4.
        atkIndicators[enemyObj1].SetActive(true);
        charBtns[enemyObj1].onClick.AddListener(Spell1);
      }
      if (enemyObj2 != -1) {
        atkIndicators[enemyObj2].SetActive(true);
        charBtns[enemyObj2].onClick.AddListener(Spell1);
      }

      scriptGuiBehaviour.UpdateSpellInfo(88);

      spellActivated = !spellActivated;

    } else {

      // spellBlock stays active from here until just before ChangeTurn, so it covers the whole 1.2
      // second wait.
      spellBlock.SetActive(true);

      // target is not assigned in this method, so it must already hold an enemy index (slot minus
      // 4) when this branch runs. If that slot is protected, the hit moves to the protector's
      // slot, converted back by subtracting 4. For example, target 1 is slot 5, and a protector in
      // slot 4 makes target 0.
      if (ActionBehaviour.targetToProtect[target + 4]) target = ActionBehaviour.targetProtector[target + 4] - 4;

      RstAtkIndicators();

      // FirstOrDefault gives null if the roster has no spell 88, and reading spell.Id below would
      // then throw a NullReferenceException, so the roster must contain this id.
      Spell spell = InitManager.spellRoster.Where(p => p.Id == 88).FirstOrDefault();
      Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
      Enemy enemy = EnemyManager.enemies[target];

      scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
      // scriptActionBehaviour.hit is read after this call and decides whether the sound, effect
      // and hurt animation play.
      scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

      // Each bound is raised by BuffDmg percent and lowered by DebuffDmg percent of its base
      // value, not compounded. For example, MinDamage 20 with BuffDmg 50 and DebuffDmg 25 gives 20
      // + 10 - 5 = 25. The result goes into the shared dmg field.
      dmg = scriptActionBehaviour.Damage(
        spell.Damage,
        ((ally.MinDamage + ((ally.MinDamage * ally.BuffDmg) / 100)) - ((ally.MinDamage * ally.DebuffDmg) / 100)),
        ((ally.MaxDamage + ((ally.MaxDamage * ally.BuffDmg) / 100)) - ((ally.MaxDamage * ally.DebuffDmg) / 100))
      );

      alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

      // Only the sound, effect animation and hurt state depend on hit; the HP reduction below runs
      // whether or not hit is true.
      if (scriptActionBehaviour.hit) {

        ControlSpellSfx(TurnBehaviour.activeTurn, 88);
        spellsAnimators[target + 4].gameObject.SetActive(true);
        // The effectAnimations index selects this spell's effect clip: 17 here, 15 for HojaDoble,
        // 49 for DanzaDeCuchillas, 44 for Combustion and 47 for MuroDeFuego.
        spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[17];
        enemiesAnimators[target].SetBool("hurt", true);

      }

      // Armor terms are percentages of dmg. For example, dmg 40 with DebuffArmor 25 and BuffArmor
      // 50 removes 40 + 10 - 20 = 30 HP. Nothing here clamps Hp at zero; death is checked only
      // after the wait.
      enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor) / 100) - ((dmg * enemy.BuffArmor) / 100);

      scriptGuiBehaviour.UpdateEnemyHP(target);
      // ManageTexts is called with 0 right after the damage and with -1 in cleanup, both times for
      // the same slot.
      ManageTexts(0, target + 4);

      // The 1.2 second pause lets the attack, hurt and effect animations play before they are
      // switched off.
      yield return new WaitForSeconds(1.2f);

      alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
      enemiesAnimators[target].SetBool("hurt", false);
      spellsAnimators[target + 4].gameObject.SetActive(false);
      spellsAnimators[target + 4].runtimeAnimatorController = null;
      ManageTexts(-1, target + 4);
      // EnemyDead runs only after this enemy's hurt flag and effect animator have been cleared.
      EnemyDead(target);

      // Flips the flag back to false so the next cast starts again with target selection.
      spellActivated = !spellActivated;
      cancelSpells[0].SetActive(false);
      cancelSpells[1].SetActive(false);
      cancelSpells[2].SetActive(false);
      spellBlock.SetActive(false);
      // ChangeTurn comes last, after the input block has been lifted.
      scriptTurnBehaviour.ChangeTurn();

    }
  }
  #endregion //SPELL: HOJA CORTANTE

  #region "Spell: Hojas Bobles (2)"

  /// <summary>
  /// Two-target spell with id 89. The resolving pass strikes every slot found among 4 and 5,
  /// rolling accuracy and damage separately for each one, and does not rely on a single chosen
  /// target.
  /// </summary>
  private IEnumerator HojaDoble() {
    if (!spellActivated) {

      SelectAlive(4, 5);

      RstAtkIndicators();

      if (enemyObj1 != -1) {
        atkIndicators[enemyObj1].SetActive(true);
        charBtns[enemyObj1].onClick.AddListener(Spell2);
      }
      if (enemyObj2 != -1) {
        atkIndicators[enemyObj2].SetActive(true);
        charBtns[enemyObj2].onClick.AddListener(Spell2);
      }

      scriptGuiBehaviour.UpdateSpellInfo(89);

      spellActivated = !spellActivated;

    } else {

      spellBlock.SetActive(true);

      // sfxDone makes the spell sound play at most once, at the first check that finds a hit,
      // however many enemies are struck.
      bool sfxDone = false;

      RstAtkIndicators();

      if (enemyObj1 != -1) {

        // The resolving pass rebuilds target from enemyObj1 instead of using a clicked target, so
        // enemyObj1 and enemyObj2 must still hold the values from the preparing pass.
        target = enemyObj1 - 4;

        if (ActionBehaviour.targetToProtect[target + 4]) target = ActionBehaviour.targetProtector[target + 4] - 4;

        Spell spell = InitManager.spellRoster.Where(p => p.Id == 89).FirstOrDefault();
        Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
        Enemy enemy = EnemyManager.enemies[target];

        // Spell info is refreshed only in the first target's block; the second block skips this
        // call.
        scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
        scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

        dmg = scriptActionBehaviour.Damage(
          spell.Damage,
          ((ally.MinDamage + ((ally.MinDamage * ally.BuffDmg) / 100)) - ((ally.MinDamage * ally.DebuffDmg) / 100)),
          ((ally.MaxDamage + ((ally.MaxDamage * ally.BuffDmg) / 100)) - ((ally.MaxDamage * ally.DebuffDmg) / 100))
        );

        alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

        if (scriptActionBehaviour.hit) {

          spellsAnimators[target + 4].gameObject.SetActive(true);
          spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[15];
          enemiesAnimators[target].SetBool("hurt", true);

        }

        enemy.Hp -= dmg +((dmg * enemy.DebuffArmor) / 100) - ((dmg * enemy.BuffArmor) / 100);

        scriptGuiBehaviour.UpdateEnemyHP(target);
        ManageTexts(0, target + 4);

      }

      // hit still holds the result of the most recent AccuracyController call, so this check
      // reflects the roll just made for the first slot.
      if (scriptActionBehaviour.hit && !sfxDone) {

        ControlSpellSfx(TurnBehaviour.activeTurn, 89);
        sfxDone = true;

      }

      if (enemyObj2 != -1) {

        target = enemyObj2 - 4;

        // If both selected slots are guarded by the same protector, that enemy takes both rolls
        // and its effect animator is set twice.
        if (ActionBehaviour.targetToProtect[target + 4]) target = ActionBehaviour.targetProtector[target + 4] - 4;

        Spell spell = InitManager.spellRoster.Where(p => p.Id == 89).FirstOrDefault();
        Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
        Enemy enemy = EnemyManager.enemies[target];

        scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

        // dmg is overwritten here; the first enemy's HP has already been reduced by its own roll,
        // so nothing is lost.
        dmg = scriptActionBehaviour.Damage(
          spell.Damage,
          ((ally.MinDamage + ((ally.MinDamage * ally.BuffDmg) / 100)) - ((ally.MinDamage * ally.DebuffDmg) / 100)),
          ((ally.MaxDamage + ((ally.MaxDamage * ally.BuffDmg) / 100)) - ((ally.MaxDamage * ally.DebuffDmg) / 100))
        );

        alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

        if (scriptActionBehaviour.hit) {

          spellsAnimators[target + 4].gameObject.SetActive(true);
          spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[15];
          enemiesAnimators[target].SetBool("hurt", true);

        }

        enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor) / 100) - ((dmg * enemy.BuffArmor) / 100);

        scriptGuiBehaviour.UpdateEnemyHP(target);
        ManageTexts(0, target + 4);

      }

      if (scriptActionBehaviour.hit && !sfxDone) {

        ControlSpellSfx(TurnBehaviour.activeTurn, 89);
        sfxDone = true;

      }

      // One shared wait covers the animations of both targets.
      yield return new WaitForSeconds(1.2f);

      // The caster's attack flag is cleared once, before the per-target cleanup.
      alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

      if (enemyObj1 != -1) {

        // target is rebuilt with the same protector redirect as in the damage step, so cleanup
        // clears the slot that received the effect, as long as the protection tables have not
        // changed during the wait.
        target = enemyObj1 - 4;

        if (ActionBehaviour.targetToProtect[target + 4]) target = ActionBehaviour.targetProtector[target + 4] - 4;

        enemiesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target + 4].gameObject.SetActive(false);
        spellsAnimators[target + 4].runtimeAnimatorController = null;
        ManageTexts(-1, target + 4);
        EnemyDead(target);
      }
      if (enemyObj2 != -1) {

        target = enemyObj2 - 4;

        if (ActionBehaviour.targetToProtect[target + 4]) target = ActionBehaviour.targetProtector[target + 4] - 4;

        enemiesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target + 4].gameObject.SetActive(false);
        spellsAnimators[target + 4].runtimeAnimatorController = null;
        ManageTexts(-1, target + 4);
        // Each enemy's death check follows its own cleanup, so the first slot is checked before
        // the second.
        EnemyDead(target);

      }

      spellActivated = !spellActivated;
      cancelSpells[0].SetActive(false);
      cancelSpells[1].SetActive(false);
      cancelSpells[2].SetActive(false);
      spellBlock.SetActive(false);
      // The turn changes only after every present slot has been cleaned up and checked.
      scriptTurnBehaviour.ChangeTurn();

    }
  }
  #endregion //SPELL: HOJA DOBLE

  #region "Spell: Danza de Cuchillas (3)"

  /// <summary>
  /// Three-target version of the same flow for spell 90. It covers slots 4, 5 and 6, wires Spell3,
  /// and gives each present slot its own accuracy and damage roll.
  /// </summary>
  private IEnumerator DanzaDeCuchillas() {
    if (!spellActivated) {

      // A third slot is passed here, and enemyObj3 is read along with the first two.
      SelectAlive(4, 5, 6);

      RstAtkIndicators();

      if (enemyObj1 != -1) {
        atkIndicators[enemyObj1].SetActive(true);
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

      scriptGuiBehaviour.UpdateSpellInfo(90);

      spellActivated = !spellActivated;

    } else {

      spellBlock.SetActive(true);

      // Declared false for each resolving pass, so the sound can play at most once per cast.
      bool sfxDone = false;

      RstAtkIndicators();

      if (enemyObj1 != -1) {

        // As in HojaDoble, targets come from the stored slot numbers, not from a clicked button.
        target = enemyObj1 - 4;

        if (ActionBehaviour.targetToProtect[target + 4]) target = ActionBehaviour.targetProtector[target + 4] - 4;

        Spell spell = InitManager.spellRoster.Where(p => p.Id == 90).FirstOrDefault();
        Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
        Enemy enemy = EnemyManager.enemies[target];

        scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
        scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

        dmg = scriptActionBehaviour.Damage(
          spell.Damage,
          ((ally.MinDamage + ((ally.MinDamage * ally.BuffDmg) / 100)) - ((ally.MinDamage * ally.DebuffDmg) / 100)),
          ((ally.MaxDamage + ((ally.MaxDamage * ally.BuffDmg) / 100)) - ((ally.MaxDamage * ally.DebuffDmg) / 100))
        );

        alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

        if (scriptActionBehaviour.hit) {

          spellsAnimators[target + 4].gameObject.SetActive(true);
          spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[49];
          enemiesAnimators[target].SetBool("hurt", true);

        }

        enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor) / 100) - ((dmg * enemy.BuffArmor) / 100);

        scriptGuiBehaviour.UpdateEnemyHP(target);
        ManageTexts(0, target + 4);

      }

      // The sound plays at the first of the three checks that sees a hit; once sfxDone is set, the
      // later checks do nothing.
      if (scriptActionBehaviour.hit && !sfxDone) {

        ControlSpellSfx(TurnBehaviour.activeTurn, 90);
        sfxDone = true;

      }

      if (enemyObj2 != -1) {

        target = enemyObj2 - 4;

        if (ActionBehaviour.targetToProtect[target + 4]) target = ActionBehaviour.targetProtector[target + 4] - 4;

        Spell spell = InitManager.spellRoster.Where(p => p.Id == 90).FirstOrDefault();
        Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
        Enemy enemy = EnemyManager.enemies[target];

        scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

        dmg = scriptActionBehaviour.Damage(
          spell.Damage,
          ((ally.MinDamage + ((ally.MinDamage * ally.BuffDmg) / 100)) - ((ally.MinDamage * ally.DebuffDmg) / 100)),
          ((ally.MaxDamage + ((ally.MaxDamage * ally.BuffDmg) / 100)) - ((ally.MaxDamage * ally.DebuffDmg) / 100))
        );

        alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

        if (scriptActionBehaviour.hit) {

          spellsAnimators[target + 4].gameObject.SetActive(true);
          spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[49];
          enemiesAnimators[target].SetBool("hurt", true);

        }

        enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor) / 100) - ((dmg * enemy.BuffArmor) / 100);

        scriptGuiBehaviour.UpdateEnemyHP(target);
        ManageTexts(0, target + 4);

      }

      if (scriptActionBehaviour.hit && !sfxDone) {

        ControlSpellSfx(TurnBehaviour.activeTurn, 90);
        sfxDone = true;

      }

      // The third slot repeats the roll, damage and text steps, with its own redirect through
      // targetProtector.
      if (enemyObj3 != -1) {

        target = enemyObj3 - 4;

        if (ActionBehaviour.targetToProtect[target + 4]) target = ActionBehaviour.targetProtector[target + 4] - 4;

        Spell spell = InitManager.spellRoster.Where(p => p.Id == 90).FirstOrDefault();
        Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
        Enemy enemy = EnemyManager.enemies[target];

        scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

        dmg = scriptActionBehaviour.Damage(
          spell.Damage,
          ((ally.MinDamage + ((ally.MinDamage * ally.BuffDmg) / 100)) - ((ally.MinDamage * ally.DebuffDmg) / 100)),
          ((ally.MaxDamage + ((ally.MaxDamage * ally.BuffDmg) / 100)) - ((ally.MaxDamage * ally.DebuffDmg) / 100))
        );

        alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

        if (scriptActionBehaviour.hit) {

          spellsAnimators[target + 4].gameObject.SetActive(true);
          spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[49];
          enemiesAnimators[target].SetBool("hurt", true);

        }

        enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor) / 100) - ((dmg * enemy.BuffArmor) / 100);

        scriptGuiBehaviour.UpdateEnemyHP(target);
        ManageTexts(0, target + 4);

      }

      if (scriptActionBehaviour.hit && !sfxDone) {

        ControlSpellSfx(TurnBehaviour.activeTurn, 90);
        sfxDone = true;

      }

      // One wait covers all three targets before any of them is cleaned up.
      yield return new WaitForSeconds(1.2f);

      // The attack flag is cleared once here, even though each target block set it again.
      alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

      if (enemyObj1 != -1) {

        target = enemyObj1 - 4;

        if (ActionBehaviour.targetToProtect[target + 4]) target = ActionBehaviour.targetProtector[target + 4] - 4;

        enemiesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target + 4].gameObject.SetActive(false);
        spellsAnimators[target + 4].runtimeAnimatorController = null;
        ManageTexts(-1, target + 4);
        EnemyDead(target);

      }
      if (enemyObj2 != -1) {

        target = enemyObj2 - 4;

        if (ActionBehaviour.targetToProtect[target + 4]) target = ActionBehaviour.targetProtector[target + 4] - 4;

        enemiesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target + 4].gameObject.SetActive(false);
        spellsAnimators[target + 4].runtimeAnimatorController = null;
        ManageTexts(-1, target + 4);
        EnemyDead(target);

      }
      if (enemyObj3 != -1) {

        // The redirect is recomputed so the cleanup finds the same enemy whose animator was set
        // during the damage step.
        target = enemyObj3 - 4;

        if (ActionBehaviour.targetToProtect[target + 4]) target = ActionBehaviour.targetProtector[target + 4] - 4;

        enemiesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target + 4].gameObject.SetActive(false);
        spellsAnimators[target + 4].runtimeAnimatorController = null;
        ManageTexts(-1, target + 4);
        EnemyDead(target);

      }

      // The flag is reset only after all three cleanups, so a new cast cannot start its preparing
      // pass while effects are still being cleared.
      spellActivated = !spellActivated;
      cancelSpells[0].SetActive(false);
      cancelSpells[1].SetActive(false);
      cancelSpells[2].SetActive(false);
      spellBlock.SetActive(false);
      // The turn changes only after spellBlock is off and every death check has run.
      scriptTurnBehaviour.ChangeTurn();

    }
  }
  #endregion //SPELL: DANZA DE CUCHILLAS

  #endregion //MAGO

  #region "Donkey Kong"

  #region "Spell: Combustion (1)"

  /// <summary>
  /// Single-target spell with id 91. It follows the same two-pass flow as HojaCertera over slots 4
  /// and 5, with Spell1 as the click handler.
  /// </summary>
  private IEnumerator Combustion() {

    if (!spellActivated) {

      SelectAlive(4, 5);

      RstAtkIndicators();

      if (enemyObj1 != -1) {
        atkIndicators[enemyObj1].SetActive(true);
        charBtns[enemyObj1].onClick.AddListener(Spell1);
      }
      if (enemyObj2 != -1) {
        atkIndicators[enemyObj2].SetActive(true);
        charBtns[enemyObj2].onClick.AddListener(Spell1);
      }

      scriptGuiBehaviour.UpdateSpellInfo(91);

      spellActivated = !spellActivated;

    } else {

      spellBlock.SetActive(true);

      // target must already hold the chosen enemy index; a protected slot sends the hit to its
      // protector, converted from slot to enemy index by subtracting 4.
      if (ActionBehaviour.targetToProtect[target + 4]) target = ActionBehaviour.targetProtector[target + 4] - 4;

      RstAtkIndicators();

      // The roster must contain spell 91, or reading spell.Id throws on the null that
      // FirstOrDefault returns.
      Spell spell = InitManager.spellRoster.Where(p => p.Id == 91).FirstOrDefault();
      Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
      Enemy enemy = EnemyManager.enemies[target];

      scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
      scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

      // Same percentage scaling as the other spells: base 30 with BuffDmg 10 and DebuffDmg 20
      // gives 30 + 3 - 6 = 27 for either bound.
      dmg = scriptActionBehaviour.Damage(
        spell.Damage,
        ((ally.MinDamage + ((ally.MinDamage * ally.BuffDmg) / 100)) - ((ally.MinDamage * ally.DebuffDmg) / 100)),
        ((ally.MaxDamage + ((ally.MaxDamage * ally.BuffDmg) / 100)) - ((ally.MaxDamage * ally.DebuffDmg) / 100))
      );

      alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

      if (scriptActionBehaviour.hit) {

        // On a hit the sound is started before the effect animator is enabled, all in the same
        // frame.
        ControlSpellSfx(TurnBehaviour.activeTurn, 91);
        spellsAnimators[target + 4].gameObject.SetActive(true);
        spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[44];
        enemiesAnimators[target].SetBool("hurt", true);

      }

      // HP drops even when hit is false; armor percentages are taken from dmg before it is
      // subtracted.
      enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor) / 100) - ((dmg * enemy.BuffArmor) / 100);

      scriptGuiBehaviour.UpdateEnemyHP(target);
      ManageTexts(0, target + 4);

      // The wait keeps spellBlock active while the effect plays.
      yield return new WaitForSeconds(1.2f);

      alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
      enemiesAnimators[target].SetBool("hurt", false);
      spellsAnimators[target + 4].gameObject.SetActive(false);
      spellsAnimators[target + 4].runtimeAnimatorController = null;
      ManageTexts(-1, target + 4);
      // EnemyDead is checked only after the visual state for this enemy has been reset.
      EnemyDead(target);

      spellActivated = !spellActivated;
      cancelSpells[0].SetActive(false);
      cancelSpells[1].SetActive(false);
      cancelSpells[2].SetActive(false);
      spellBlock.SetActive(false);
      // ChangeTurn follows the reset of spellActivated and the cancel buttons, so the next turn
      // starts with no spell pending.
      scriptTurnBehaviour.ChangeTurn();

    }
  }

  #endregion //SPELL: COMBUSTION

  #region "Spell: Muro de Fuego (2)"

  /// <summary>
  /// Three-target spell with id 92. It wires Spell2, so it shares that click handler with HojaDoble
  /// while covering three slots.
  /// </summary>
  private IEnumerator MuroDeFuego() {
    if (!spellActivated) {

      // Candidate slots here are 5, 6 and 7 instead of starting at 4; a slot 7 would map to enemy
      // index 3 and to spellsAnimators[7].
      SelectAlive(5, 6, 7);

      RstAtkIndicators();

      if (enemyObj1 != -1) {
        atkIndicators[enemyObj1].SetActive(true);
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

      scriptGuiBehaviour.UpdateSpellInfo(92);

      spellActivated = !spellActivated;

    } else {

      spellBlock.SetActive(true);

      // Keeps the cast to a single sound, played at the first check that finds a hit.
      bool sfxDone = false;

      RstAtkIndicators();

      if (enemyObj1 != -1) {

        // target is rebuilt from the stored slot, so the preparing pass's enemyObj values must
        // still be in place.
        target = enemyObj1 - 4;

        if (ActionBehaviour.targetToProtect[target + 4]) target = ActionBehaviour.targetProtector[target + 4] - 4;

        // The roster must contain spell 92, or reading spell.Id throws on a null result.
        Spell spell = InitManager.spellRoster.Where(p => p.Id == 92).FirstOrDefault();
        Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
        Enemy enemy = EnemyManager.enemies[target];

        scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
        scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

        dmg = scriptActionBehaviour.Damage(
          spell.Damage,
          ((ally.MinDamage + ((ally.MinDamage * ally.BuffDmg) / 100)) - ((ally.MinDamage * ally.DebuffDmg) / 100)),
          ((ally.MaxDamage + ((ally.MaxDamage * ally.BuffDmg) / 100)) - ((ally.MaxDamage * ally.DebuffDmg) / 100))
        );

        alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

        if (scriptActionBehaviour.hit) {

          spellsAnimators[target + 4].gameObject.SetActive(true);
          spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[47];
          enemiesAnimators[target].SetBool("hurt", true);

        }

        // Each target's HP is reduced by its own roll, scaled by that enemy's own armor
        // percentages.
        enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor) / 100) - ((dmg * enemy.BuffArmor) / 100);

        scriptGuiBehaviour.UpdateEnemyHP(target);
        ManageTexts(0, target + 4);

      }
      if (scriptActionBehaviour.hit && !sfxDone) {

        ControlSpellSfx(TurnBehaviour.activeTurn, 92);
        sfxDone = true;

      }

      if (enemyObj2 != -1) {

        target = enemyObj2 - 4;

        if (ActionBehaviour.targetToProtect[target + 4]) target = ActionBehaviour.targetProtector[target + 4] - 4;

        Spell spell = InitManager.spellRoster.Where(p => p.Id == 92).FirstOrDefault();
        Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
        Enemy enemy = EnemyManager.enemies[target];

        scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

        dmg = scriptActionBehaviour.Damage(
          spell.Damage,
          ((ally.MinDamage + ((ally.MinDamage * ally.BuffDmg) / 100)) - ((ally.MinDamage * ally.DebuffDmg) / 100)),
          ((ally.MaxDamage + ((ally.MaxDamage * ally.BuffDmg) / 100)) - ((ally.MaxDamage * ally.DebuffDmg) / 100))
        );

        alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

        if (scriptActionBehaviour.hit) {

          spellsAnimators[target + 4].gameObject.SetActive(true);
          spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[47];
          enemiesAnimators[target].SetBool("hurt", true);

        }

        enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor) / 100) - ((dmg * enemy.BuffArmor) / 100);

        scriptGuiBehaviour.UpdateEnemyHP(target);
        ManageTexts(0, target + 4);

      }

      // hit now holds the second target's roll, so the sound can still play here if the first
      // target was missed.
      if (scriptActionBehaviour.hit && !sfxDone) {

        ControlSpellSfx(TurnBehaviour.activeTurn, 92);
        sfxDone = true;

      }

      if (enemyObj3 != -1) {

        target = enemyObj3 - 4;

        if (ActionBehaviour.targetToProtect[target + 4]) target = ActionBehaviour.targetProtector[target + 4] - 4;

        Spell spell = InitManager.spellRoster.Where(p => p.Id == 92).FirstOrDefault();
        Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
        Enemy enemy = EnemyManager.enemies[target];

        scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);

        dmg = scriptActionBehaviour.Damage(
          spell.Damage,
          ((ally.MinDamage + ((ally.MinDamage * ally.BuffDmg) / 100)) - ((ally.MinDamage * ally.DebuffDmg) / 100)),
          ((ally.MaxDamage + ((ally.MaxDamage * ally.BuffDmg) / 100)) - ((ally.MaxDamage * ally.DebuffDmg) / 100))
        );

        alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

        if (scriptActionBehaviour.hit) {

          spellsAnimators[target + 4].gameObject.SetActive(true);
          spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[47];
          enemiesAnimators[target].SetBool("hurt", true);

        }

        enemy.Hp -= dmg + ((dmg * enemy.DebuffArmor) / 100) - ((dmg * enemy.BuffArmor) / 100);

        scriptGuiBehaviour.UpdateEnemyHP(target);
        ManageTexts(0, target + 4);

      }

      if (scriptActionBehaviour.hit && !sfxDone) {

        ControlSpellSfx(TurnBehaviour.activeTurn, 92);
        sfxDone = true;

      }

      // One shared 1.2 second wait covers all targets' effects.
      yield return new WaitForSeconds(1.2f);

      alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

      if (enemyObj1 != -1) {

        target = enemyObj1 - 4;

        if (ActionBehaviour.targetToProtect[target + 4]) target = ActionBehaviour.targetProtector[target + 4] - 4;

        enemiesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target + 4].gameObject.SetActive(false);
        spellsAnimators[target + 4].runtimeAnimatorController = null;
        ManageTexts(-1, target + 4);
        EnemyDead(target);
      }
      if (enemyObj2 != -1) {

        target = enemyObj2 - 4;

        if (ActionBehaviour.targetToProtect[target + 4]) target = ActionBehaviour.targetProtector[target + 4] - 4;

        enemiesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target + 4].gameObject.SetActive(false);
        spellsAnimators[target + 4].runtimeAnimatorController = null;
        ManageTexts(-1, target + 4);
        EnemyDead(target);
      }
      if (enemyObj3 != -1) {

        target = enemyObj3 - 4;

        // The redirect is applied again so that the hurt flag and effect animator are cleared on
        // the enemy that actually took the hit.
        if (ActionBehaviour.targetToProtect[target + 4]) target = ActionBehaviour.targetProtector[target + 4] - 4;

        enemiesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target + 4].gameObject.SetActive(false);
        spellsAnimators[target + 4].runtimeAnimatorController = null;
        ManageTexts(-1, target + 4);
        EnemyDead(target);
      }

      // Resetting the flag returns the next call to the preparing branch.
      spellActivated = !spellActivated;
      cancelSpells[0].SetActive(false);
      cancelSpells[1].SetActive(false);
      cancelSpells[2].SetActive(false);
      spellBlock.SetActive(false);
      // The turn passes only after all cleanup and death checks for the three slots are done.
      scriptTurnBehaviour.ChangeTurn();

    }
  }

  #endregion //SPELL: MURO DE FUEGO

  #endregion //DONKY KONG

}
