/*
 * Handles the player's use of one of three item slots and of the first five ally skills in a
 * turn-based battle. Each item entry point keeps at most one slot flagged as activated and clears
 * every character button's listeners. For known item ids, and only on the player's turn with uses
 * left, it starts that item's coroutine and shows the slot's cancel button. Each skill coroutine
 * runs in two phases that share the spellActivated flag: the first call lights valid targets and
 * binds their buttons to Spell1, Spell2 or Spell3, and a later call made while the flag is set
 * resolves the action against the target field. Resolution rolls accuracy and applies damage,
 * buffs or states through scriptActionBehaviour, then waits a fixed delay. It then resets visuals
 * and flags and calls ChangeTurn; slots 0-3 address allies and 4-7 enemies, so enemy index target
 * maps to slot target + 4.
 */
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    /// <summary>
    /// Entry point for item slot 0. itemActivated1 is set before the check, so if slot 1 or 2 was
    /// active, CancelItem runs and those flags are cleared, leaving only slot 0 flagged. With no
    /// other slot active, nothing is cancelled.
    /// </summary>
    public void Item1()
    {
        itemActivated1 = true;

        if (itemActivated2 || itemActivated3)
        {
            CancelItem();
            itemActivated2 = itemActivated3 = false;
        }

        // Listeners are stripped from every character button before the switch, so targets armed
        // by an earlier item or skill stop responding. This happens even when the id matches no
        // case or the guard in its case fails.
        for (int i = 0; i < charBtns.Length; i++) { charBtns[i].onClick.RemoveAllListeners(); }

        // Only ids 1, 2, 3, 12, 13 and 14 start a coroutine; any other id falls to default and
        // starts nothing. Each case requires that it is the player's turn and that Uses is above
        // 0, so an item with 0 uses does nothing here.
        switch (InitManager.items[0].Id)
        {
            case 1:
                if (!GuiBehaviour.notYourTurn && InitManager.items[0].Uses > 0)
                {
                    // item1, item2 and item3 record which slot the started coroutine belongs to;
                    // after a successful start exactly one of them is true.
                    item1 = true;
                    item2 = false;
                    item3 = false;
                    StartCoroutine(ManojoSetus());
                    // The slot's cancel button appears only once a coroutine has actually been
                    // started.
                    cancelItems[0].SetActive(true);
                }
                break;
            case 2:
                if (!GuiBehaviour.notYourTurn && InitManager.items[0].Uses > 0)
                {
                    item1 = true;
                    item2 = false;
                    item3 = false;
                    StartCoroutine(MiniPocionSetus());
                    cancelItems[0].SetActive(true);
                }
                break;
            case 3:
                if (!GuiBehaviour.notYourTurn && InitManager.items[0].Uses > 0)
                {
                    item1 = true;
                    item2 = false;
                    item3 = false;
                    StartCoroutine(PocionSetus());
                    cancelItems[0].SetActive(true);
                }
                break;
            case 12:
                if (!GuiBehaviour.notYourTurn && InitManager.items[0].Uses > 0)
                {
                    item1 = true;
                    item2 = false;
                    item3 = false;
                    StartCoroutine(Vendaje());
                    cancelItems[0].SetActive(true);
                }
                break;
            case 13:
                if (!GuiBehaviour.notYourTurn && InitManager.items[0].Uses > 0)
                {
                    item1 = true;
                    item2 = false;
                    item3 = false;
                    StartCoroutine(Antidoto());
                    cancelItems[0].SetActive(true);
                }
                break;
            case 14:
                if (!GuiBehaviour.notYourTurn && InitManager.items[0].Uses > 0)
                {
                    item1 = true;
                    item2 = false;
                    item3 = false;
                    StartCoroutine(Antiquemaduras());
                    cancelItems[0].SetActive(true);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Same flow as Item1 for slot 1: it reads items[1], shows cancelItems[1] and sets item2,
    /// cancelling slot 0 or 2 first if either was active.
    /// </summary>
    public void Item2()
    {
        itemActivated2 = true;

        if (itemActivated1 || itemActivated3)
        {
            CancelItem();
            itemActivated1 = itemActivated3 = false;
        }

        for (int i = 0; i < charBtns.Length; i++) { charBtns[i].onClick.RemoveAllListeners(); }

        // The cases and their guard mirror Item1, only the slot index differs.
        switch (InitManager.items[1].Id)
        {
            case 1:
                if (!GuiBehaviour.notYourTurn && InitManager.items[1].Uses > 0)
                {
                    item2 = true;
                    item1 = false;
                    item3 = false;
                    StartCoroutine(ManojoSetus());
                    cancelItems[1].SetActive(true);
                }
                break;
            case 2:
                if (!GuiBehaviour.notYourTurn && InitManager.items[1].Uses > 0)
                {
                    item2 = true;
                    item1 = false;
                    item3 = false;
                    StartCoroutine(MiniPocionSetus());
                    cancelItems[1].SetActive(true);
                }
                break;
            case 3:
                if (!GuiBehaviour.notYourTurn && InitManager.items[1].Uses > 0)
                {
                    item2 = true;
                    item1 = false;
                    item3 = false;
                    StartCoroutine(PocionSetus());
                    cancelItems[1].SetActive(true);
                }
                break;
            case 12:
                if (!GuiBehaviour.notYourTurn && InitManager.items[1].Uses > 0)
                {
                    item2 = true;
                    item1 = false;
                    item3 = false;
                    StartCoroutine(Vendaje());
                    cancelItems[1].SetActive(true);
                }
                break;
            case 13:
                if (!GuiBehaviour.notYourTurn && InitManager.items[1].Uses > 0)
                {
                    item2 = true;
                    item1 = false;
                    item3 = false;
                    StartCoroutine(Antidoto());
                    cancelItems[1].SetActive(true);
                }
                break;
            case 14:
                if (!GuiBehaviour.notYourTurn && InitManager.items[1].Uses > 0)
                {
                    item2 = true;
                    item1 = false;
                    item3 = false;
                    StartCoroutine(Antiquemaduras());
                    cancelItems[1].SetActive(true);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Same flow as Item1 for slot 2: it reads items[2], shows cancelItems[2] and sets item3,
    /// cancelling slot 0 or 1 first if either was active.
    /// </summary>
    public void Item3()
    {
        itemActivated3 = true;

        if (itemActivated1 || itemActivated2)
        {
            CancelItem();
            itemActivated1 = itemActivated2 = false;
        }

        for (int i = 0; i < charBtns.Length; i++) { charBtns[i].onClick.RemoveAllListeners(); }

        // The item id read from slot 2 picks the coroutine exactly as in the other two slots.
        switch (InitManager.items[2].Id)
        {
            case 1:
                if (!GuiBehaviour.notYourTurn && InitManager.items[2].Uses > 0)
                {
                    item3 = true;
                    item1 = false;
                    item2 = false;
                    StartCoroutine(ManojoSetus());
                    cancelItems[2].SetActive(true);
                }
                break;
            case 2:
                if (!GuiBehaviour.notYourTurn && InitManager.items[2].Uses > 0)
                {
                    item3 = true;
                    item1 = false;
                    item2 = false;
                    StartCoroutine(MiniPocionSetus());
                    cancelItems[2].SetActive(true);
                }
                break;
            case 3:
                if (!GuiBehaviour.notYourTurn && InitManager.items[2].Uses > 0)
                {
                    item3 = true;
                    item1 = false;
                    item2 = false;
                    StartCoroutine(PocionSetus());
                    cancelItems[2].SetActive(true);
                }
                break;
            case 12:
                if (!GuiBehaviour.notYourTurn && InitManager.items[2].Uses > 0)
                {
                    item3 = true;
                    item1 = false;
                    item2 = false;
                    StartCoroutine(Vendaje());
                    cancelItems[2].SetActive(true);
                }
                break;
            case 13:
                if (!GuiBehaviour.notYourTurn && InitManager.items[2].Uses > 0)
                {
                    item3 = true;
                    item1 = false;
                    item2 = false;
                    StartCoroutine(Antidoto());
                    cancelItems[2].SetActive(true);
                }
                break;
            case 14:
                if (!GuiBehaviour.notYourTurn && InitManager.items[2].Uses > 0)
                {
                    item3 = true;
                    item1 = false;
                    item2 = false;
                    StartCoroutine(Antiquemaduras());
                    cancelItems[2].SetActive(true);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Hides all eight target markers, allies in slots 0-3 and enemies in 4-7; atkIndicators must
    /// hold at least eight entries. Every selection phase calls this first so markers from an
    /// earlier skill vanish, and every resolution calls it so no marker stays lit during the
    /// animation.
    /// </summary>
    private void RstAtkIndicators()
    {
        for (int i = 0; i < 8; i++)
        {
            atkIndicators[i].SetActive(false);
        }
    }

    /// <summary>
    /// Single-target skill with roster id 1. The first call passes slots 4 and 5 to SelectAlive and
    /// arms whichever of enemyObj1 and enemyObj2 it leaves other than -1. The resolution call hits
    /// the enemy whose 0-based index is in target.
    /// </summary>
    private IEnumerator GolpeFuerte()
    {
        if (!spellActivated)
        {
            SelectAlive(4, 5, -1, -1);
            RstAtkIndicators();

            // A value of -1 means no usable slot, so that marker and button stay off.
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

            scriptGuiBehaviour.UpdateSpellInfo(1);
            // Setting the flag makes the next run of this coroutine take the resolution branch.
            spellActivated = true;
        }
        else
        {
            // spellBlock stays active from here until just before ChangeTurn.
            spellBlock.SetActive(true);

            // A protected enemy passes the hit to its protector. targetProtector holds a slot
            // number, so subtracting 4 turns it back into an enemy index. Example: target 1 is
            // slot 5; if slot 5 is protected by slot 6, target becomes 2, and all later damage,
            // animation and EnemyDead calls use enemy 2.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4]-4;
            }

            RstAtkIndicators();
            // The roster must contain a spell with id 1; otherwise FirstOrDefault yields null and
            // the next access to spell throws.
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 1).FirstOrDefault();
            // The caster is the ally at TurnBehaviour.activeTurn, and that value is also its slot
            // index for animators and texts.
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            // Accuracy is the ally's plus the spell's, opposed by the enemy's dodge. The hit flag
            // is read only after this roll and the Damage call.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            // Each damage bound is scaled by the buff and debuff percentages. Example: MinDamage
            // 10, BuffDmg 20 and DebuffDmg 0 give a lower bound of 10 + 2 - 0 = 12, and MaxDamage
            // 15 gives 15 + 3 = 18.
            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage*ally.BuffDmg/100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 1, false);
                // spellsAnimators is indexed by slot, so the enemy effect uses target + 4, while
                // enemiesAnimators uses the plain enemy index.
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[12];
                enemiesAnimators[target].SetBool("hurt", true);
            }

            // Armor percentages adjust the damage taken. Example: dmg 20, DebuffArmor 10 and
            // BuffArmor 25 give 20 + 2 - 5 = 17 HP lost. The subtraction sits outside the hit
            // check, so whatever Damage returned is applied either way.
            enemy.Hp -= dmg + (dmg * enemy.DebuffArmor) / 100 - (dmg * enemy.BuffArmor) / 100;
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);
            // The 1.2 second pause lets the attack, hurt and effect animations and the floating
            // text play before they are reset.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            // EnemyDead runs only after HP has been lowered and the visuals reset.
            EnemyDead(target);
            // Clearing the flag sends the next skill back to its selection phase. All three cancel
            // buttons and spellBlock are hidden before ChangeTurn passes the turn on.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Roster id 2 uses the same targeting as GolpeFuerte but binds Spell2, and on a hit it also
    /// tries to stun.
    /// </summary>
    private IEnumerator GolpeContundente()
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

            scriptGuiBehaviour.UpdateSpellInfo(2);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 2).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            // The damage text is shown before the hit check here, whereas GolpeFuerte shows it
            // after the HP update.
            ManageTexts(0, target + 4);

            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 2, false);
                // A second roll with the spell's StateAcc and zero dodge is made before Stun is
                // called, so the stun chance is rolled apart from the hit.
                scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);
                scriptActionBehaviour.Stun(target + 4);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                enemiesAnimators[target].SetBool("hurt", true);
                // The Stun state icon is shown on every hit, whatever the second roll gave.
                scriptActionBehaviour.ActiveStatesImage(target + 4, "Stun");
            }

            // Same armor formula as GolpeFuerte, applied whether or not the attack hit.
            enemy.Hp -= dmg + (dmg * enemy.DebuffArmor) / 100 - (dmg * enemy.BuffArmor) / 100;
            scriptGuiBehaviour.UpdateEnemyHP(target);
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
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
    /// Roster id 3 is an ally-targeted guard. The first phase marks every occupied ally slot 0-3
    /// and binds it to Spell3. The resolution asks Protect to let the caster guard target, then
    /// applies an armor buff.
    /// </summary>
    private IEnumerator Guardia()
    {
        if (!spellActivated)
        {
            RstAtkIndicators();

            for (int i = 0; i < 4; i++)
            {
                if (InitManager.allies[i] != null)
                {
                    atkIndicators[i].SetActive(true);
                    charBtns[i].onClick.AddListener(Spell3);
                }
            }

            // The caster's own marker and listeners are removed after the loop, so an ally cannot
            // pick itself.
            atkIndicators[TurnBehaviour.activeTurn].SetActive(false);
            charBtns[TurnBehaviour.activeTurn].onClick.RemoveAllListeners();
            scriptGuiBehaviour.UpdateSpellInfo(3);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            RstAtkIndicators();
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 3).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            // Critical and dodge are passed as 0 for the guard roll, leaving only the ally's and
            // spell's accuracy.
            scriptActionBehaviour.AccuracyController(0, ally.Accuracy + spell.Accuracy, 0);
            // Protect returns whether the guard took effect. target here is an ally slot, so no +4
            // offset is applied anywhere in this coroutine.
            guard = scriptActionBehaviour.Protect(TurnBehaviour.activeTurn, target);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            // The caster's slot plays the cast animation, while the guard effect goes on the
            // target's effectAnimators entry.
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            // Quest progress, the guard sound, the effect on the target, the Guard icon and its
            // turn counter are applied only when the guard succeeded.
            if (guard)
            {
                // Story quest progress needs questCompleted[72] equal to 1; daily progress needs
                // dqc equal to 1 and daily quest id 15.
                if (DataBase.questCompleted[72] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                if (DataBase.dqc == 1 && DataBase.dqid == 15)
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }

                ControlSpellSfx(TurnBehaviour.activeTurn, 3, false);
                effectAnimators[target].gameObject.SetActive(true);
                effectAnimators[target].runtimeAnimatorController = effectAnimations[3];
                scriptActionBehaviour.ActiveStatesImage(target, "Guard");
                scriptActionBehaviour.NumberTurnsStatesController(target, "Guard");
            }

            // The armor buff has its own roll, made whether or not the guard succeeded, this time
            // using the caster's critical. Buff is given target, but its return value is stored in
            // the caster's BuffArmor, since ally is the active-turn ally.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
            boost = scriptActionBehaviour.Buff(target, spell.Boosting, "armor");
            ally.BuffArmor = boost;
            // Text 3 appears over the guarded ally and text 14 over the caster during the 1.3
            // second pause.
            ManageTexts(3, target);
            ManageTexts(14, TurnBehaviour.activeTurn);
            yield return new WaitForSeconds(1.3f);
            ManageTexts(-1, target);
            ManageTexts(-1, TurnBehaviour.activeTurn);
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
    /// Roster id 4. Selection mirrors GolpeFuerte and binds Spell1, but the resolution ignores
    /// which enemy was clicked. It hits every slot left in enemyObj1 and enemyObj2, each passed
    /// through the protector redirect.
    /// </summary>
    private IEnumerator DisparoPerforante()
    {
        if (!spellActivated)
        {
            SelectAlive(4, 5, -1, -1);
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

            scriptGuiBehaviour.UpdateSpellInfo(4);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // sfxDone starts false on each resolution.
            bool sfxDone = false;
            RstAtkIndicators();

            if (enemyObj1 != -1)
            {
                // target is rebuilt from the slot kept since selection, so enemyObj1 and enemyObj2
                // must not change between the two phases.
                target = enemyObj1 - 4;

                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell spell1 = InitManager.spellRoster.Where(p => p.Id == 4).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy1 = EnemyManager.enemies[target];
                scriptGuiBehaviour.UpdateSpellInfo(spell1.Id);
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell1.Accuracy, enemy1.Dodge);
                dmg = scriptActionBehaviour.Damage(spell1.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[16];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                // Each target gets its own accuracy roll, damage roll and armor adjustment.
                enemy1.Hp -= dmg + (dmg * enemy1.DebuffArmor) / 100 - (dmg * enemy1.BuffArmor) / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            // hit here is whatever the last roll left, which is the first target's roll when that
            // slot was used. Both branches set sfxDone, so it is true after this block.
            if (InitManager.allies[TurnBehaviour.activeTurn].Id == 27 && scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 0, true);
                sfxDone = true;
            }

            else
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 4, false);
                sfxDone = true;
            }

            // The second target repeats the first target's steps with the same spell id 4; the
            // spell info panel is not updated again.
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;

                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell spell2 = InitManager.spellRoster.Where(p => p.Id == 4).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy2 = EnemyManager.enemies[target];
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell2.Accuracy, enemy2.Dodge);
                dmg = scriptActionBehaviour.Damage(spell2.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[16];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                enemy2.Hp -= dmg + (dmg * enemy2.DebuffArmor) / 100 - (dmg * enemy2.BuffArmor) / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            // sfxDone is true by now, so this condition is false on every run, and the else branch
            // calls ControlSpellSfx with sound 4.
            if (InitManager.allies[TurnBehaviour.activeTurn].Id == 27 && scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 0, true);
                sfxDone = true;
            }

            else
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 4, false);
                sfxDone = true;
            }

            // One shared pause covers the animations on both targets.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // Cleanup recomputes each target from its slot and repeats the protector redirect, so
            // it resets the same enemy that was hit, provided the protection tables are unchanged.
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
    /// Roster id 5. Slots 5, 6 and 7 are passed to SelectAlive, and up to three returned slots are
    /// armed with Spell2. The resolution deals damage and, on a hit, tries to apply the spell's
    /// state.
    /// </summary>
    private IEnumerator DisparoVenenoso()
    {
        if (!spellActivated)
        {
            SelectAlive(5, 6, 7, -1);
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

            if (enemyObj3 != -1)
            {
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell2);
            }

            scriptGuiBehaviour.UpdateSpellInfo(5);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            if (ActionBehaviour.targetToProtect[target + 4])
            {
                // The redirect to a protector happens before the roster lookup, so damage, state
                // and EnemyDead all go to the protector.
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 5).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            dmg = scriptActionBehaviour.Damage(spell.Damage, ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100, ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);
            // HP and its text are updated before the hit check and before any animation starts.
            enemy.Hp -= dmg + (dmg * enemy.DebuffArmor) / 100 - (dmg * enemy.BuffArmor) / 100;
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 5, false);
                // The state roll uses StateAcc with zero dodge. States receives the enemy slot,
                // spell.StateDmg, spell.State and spell.turnsState, and its return value replaces
                // dmg.
                scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);
                dmg = scriptActionBehaviour.States(target + 4, spell.StateDmg, spell.State, spell.turnsState);

                // Checked again after the state roll and States. When set, story progress needs
                // questCompleted[9] equal to 1, and daily progress needs dqc equal to 1 with daily
                // quest id 11.
                if (scriptActionBehaviour.hit)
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

                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[5];
                enemiesAnimators[target].SetBool("hurt", true);
                // The state icon depends only on the outer hit check, not the inner one.
                scriptActionBehaviour.ActiveStatesImage(target + 4, spell.State);
            }

            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            // As in the other skills, EnemyDead and the flag and button reset come after the
            // pause, and ChangeTurn ends the action.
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
