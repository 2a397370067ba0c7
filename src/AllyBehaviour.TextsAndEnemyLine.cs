/*
 * Shows an ally's combat feedback and keeps the enemy line in order. ManageTexts picks a colour
 * and a label for the floating text over a slot, based on the result flags on
 * scriptActionBehaviour and on fields such as dmg, heal and guard. It then starts that slot's text
 * animator. Labels come from TraduccionStates, which gives Spanish on a Spanish system and English
 * otherwise. SelectAlive turns requested enemy positions into slot numbers 4 to 7 that skip null
 * entries, and MoveEnemies later slides the remaining enemies forward along positionEnemies. Every
 * method reads EnemyManager.enemies, where enemy i sits in slot i + 4.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    /// <summary>
    /// Shows one floating text over a target slot. Enemy slots are 4 and up, because the code reads
    /// EnemyManager.enemies[target - 4]. num chooses the kind of message, and -1 hides both
    /// text layers. Any value not listed does nothing.
    /// </summary>
    public void ManageTexts(int num, int target)
    {
        // Each message case sets a colour from textColors and a label on textDamage[target], then
        // activates the slot's text animator and assigns textAnimation to it. Case 9 writes to the
        // textBleed layer instead, and case -1 undoes the activation on both layers. Inside a
        // case, later assignments overwrite earlier ones, so the last test that passes decides the
        // text shown.
        switch (num)
        {
            // Attack
            case 0:
                textDamage[target].color = textColors[1];
                // hit, critic and dodge are read from scriptActionBehaviour as they stand at call
                // time, so they must already hold the result of the current action.
                if (scriptActionBehaviour.hit)
                {
                    // The shown damage is reduced by the target's Armor percentage. For dmg 20 and
                    // Armor 25 it reads 20 - 20 * 25 / 100 = 15, and a critical hit shows "15!".
                    // Because of target - 4, this case needs an enemy slot from 4 to 7.
                    textDamage[target].text = (dmg - dmg * EnemyManager.enemies[target - 4].Armor / 100).ToString();
                    if (scriptActionBehaviour.critic)
                        textDamage[target].text = (dmg - dmg * EnemyManager.enemies[target - 4].Armor / 100).ToString() + "!";
                }
                else
                {
                    // A failed hit switches to textColors[0], the colour every Miss and Dodge
                    // label in this method uses.
                    textDamage[target].color = textColors[0];
                    if (scriptActionBehaviour.dodge)
                        textDamage[target].text = TraduccionStates("Dodge");
                    if (!scriptActionBehaviour.hit)
                        textDamage[target].text = TraduccionStates("Miss");
                }
                textAnimators[target].gameObject.SetActive(true);
                // The object is made active first and the controller is assigned after it; case -1
                // reverses both steps for this slot.
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // Heal
            case 1:
                // Success is judged by heal being above zero, not by the hit flag. A heal of 0 or
                // less shows Miss in textColors[0].
                textDamage[target].color = textColors[2];
                if (heal > 0)
                {
                    // The number shown is the heal field as it stands, with "!" added on a
                    // critical.
                    textDamage[target].text = heal.ToString();
                    if (scriptActionBehaviour.critic)
                        textDamage[target].text = heal.ToString() + "!";
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");

                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // Heal self
            case 2:
                // Self heal shows a fixed "+HP" label instead of an amount. The literal does not
                // go through TraduccionStates, so it is the same in every language.
                textDamage[target].color = textColors[3];
                if (scriptActionBehaviour.hit)
                {
                    textDamage[target].text = "+HP";
                    if (scriptActionBehaviour.critic)
                        textDamage[target].text = "+HP!";
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // Guard
            case 3:
                textDamage[target].color = textColors[3];
                // Guard reads this behaviour's own guard field rather than a flag on
                // scriptActionBehaviour, so it ignores hit and dodge.
                if (guard)
                    textDamage[target].text = TraduccionStates("Guard");
                else
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // Poison
            case 4:
                textDamage[target].color = textColors[5];
                textDamage[target].text = TraduccionStates("Poison");
                if (scriptActionBehaviour.critic)
                    textDamage[target].text = TraduccionStates("Poison!");
                // The checks run one after another, so the final text has this priority: Miss,
                // then Dodge, then "Poison!", then "Poison". For example, hit false with dodge
                // true ends as Miss in textColors[0].
                if (scriptActionBehaviour.dodge)
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Dodge");
                }
                if (!scriptActionBehaviour.hit)
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // Poison tick: shows the stored amount dmgPoison[target] with no hit or critical
            // checks. It is indexed by the slot number itself, not by target - 4.
            case 5:
                textDamage[target].color = textColors[5];
                textDamage[target].text = scriptActionBehaviour.dmgPoison[target].ToString();
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // Burn
            case 6:
                // Burn uses textColors[4], the colour shared with the debuff cases and the burn
                // tick.
                textDamage[target].color = textColors[4];
                if (scriptActionBehaviour.hit)
                {
                    textDamage[target].text = TraduccionStates("Burn");
                    if (scriptActionBehaviour.critic)
                        textDamage[target].text = TraduccionStates("Burn!");
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    if (scriptActionBehaviour.dodge)
                        textDamage[target].text = TraduccionStates("Dodge");
                    if (!scriptActionBehaviour.hit)
                        textDamage[target].text = TraduccionStates("Miss");
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // Burn tick: same as case 5, but it reads dmgFire[target] and uses the burn colour.
            case 7:
                textDamage[target].color = textColors[4];
                textDamage[target].text = scriptActionBehaviour.dmgFire[target].ToString();
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // Bleed
            case 8:
                // Bleed on a hit uses textColors[1], the same colour as a damaging attack and the
                // bleed tick.
                textDamage[target].color = textColors[1];
                if (scriptActionBehaviour.hit)
                {
                    textDamage[target].text = TraduccionStates("Bleed");
                    if (scriptActionBehaviour.critic)
                        textDamage[target].text = TraduccionStates("Bleed!");
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    if (scriptActionBehaviour.dodge)
                        textDamage[target].text = TraduccionStates("Dodge");
                    if (!scriptActionBehaviour.hit)
                        textDamage[target].text = TraduccionStates("Miss");
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // The bleed tick writes to the separate textBleed text and its own textBleedAnimators
            // entry. textDamage[target] is left as it was, so both layers of one slot can be
            // active at once.
            case 9:
                textBleed[target].color = textColors[1];
                textBleed[target].text = scriptActionBehaviour.dmgBleeding[target].ToString();
                textBleedAnimators[target].gameObject.SetActive(true);
                textBleedAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // -DMG
            case 10:
                // From here, each buff and debuff label goes through TraduccionStates, so its
                // wording follows the system language.
                textDamage[target].color = textColors[4];
                if (scriptActionBehaviour.hit)
                {
                    textDamage[target].text = TraduccionStates("-DMG");
                    if (scriptActionBehaviour.critic)
                        textDamage[target].text = TraduccionStates("-DMG!");
                }
                else
                {
                    // Miss is written first and Dodge replaces it when dodge is set, so a dodged
                    // action reads Dodge.
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                    if (scriptActionBehaviour.dodge)
                        textDamage[target].text = TraduccionStates("Dodge");
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // +DMG
            case 11:
                textDamage[target].color = textColors[3];
                if (scriptActionBehaviour.hit)
                {
                    textDamage[target].text = TraduccionStates("+DMG");
                    if (scriptActionBehaviour.critic)
                        textDamage[target].text = TraduccionStates("+DMG");
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // -ARMOR
            case 12:
                textDamage[target].color = textColors[4];
                if (scriptActionBehaviour.hit)
                {
                    textDamage[target].text = TraduccionStates("-ARMOR");
                    if (scriptActionBehaviour.critic)
                        textDamage[target].text = TraduccionStates("-ARMOR");
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                    if (scriptActionBehaviour.dodge)
                        textDamage[target].text = TraduccionStates("Dodge");
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // -ARMOR +DMG
            case 13:
                // TraduccionStates has a whole-string key for "-ARMOR +DMG", so this label is
                // translated as one unit.
                textDamage[target].color = textColors[4];
                if (scriptActionBehaviour.hit)
                {
                    textDamage[target].text = TraduccionStates("-ARMOR +DMG");
                    if (scriptActionBehaviour.critic)
                        textDamage[target].text = TraduccionStates("-ARMOR +DMG!");
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                    if (scriptActionBehaviour.dodge)
                        textDamage[target].text = TraduccionStates("Dodge");
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // +ARMOR
            case 14:
                textDamage[target].color = textColors[3];
                if (scriptActionBehaviour.hit)
                {
                    textDamage[target].text = TraduccionStates("+ARMOR");
                    if (scriptActionBehaviour.critic)
                        textDamage[target].text = TraduccionStates("+ARMOR");
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // +ARMOR +DMG
            case 15:
                textDamage[target].color = textColors[4];
                if (scriptActionBehaviour.hit)
                {
                    textDamage[target].text = TraduccionStates("+ARMOR +DMG");
                    if (scriptActionBehaviour.critic)
                        textDamage[target].text = TraduccionStates("+ARMOR +DMG!");
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // -ARMOR -DMG
            case 16:
                textDamage[target].color = textColors[4];
                if (scriptActionBehaviour.hit)
                {
                    // TraduccionStates has no combined "-ARMOR -DMG" key, so the label is built
                    // from two lookups joined by a space. On a critical, only the second part
                    // carries the "!", through the "-DMG!" key.
                    textDamage[target].text = TraduccionStates("-ARMOR") + " " + TraduccionStates("-DMG");
                    if (scriptActionBehaviour.critic)
                        textDamage[target].text = TraduccionStates("-ARMOR") + " " + TraduccionStates("-DMG!");
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                    if (scriptActionBehaviour.dodge)
                        textDamage[target].text = TraduccionStates("Dodge");
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // Heal passive
            case 17:
                textDamage[target].color = textColors[2];
                // Passive healing writes the number only when heal is above zero. It has no Miss
                // label and no critical mark.
                if (heal > 0)
                    textDamage[target].text = heal.ToString();
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // +DMG CRITIC
            case 18:
                textDamage[target].color = textColors[4];
                if (scriptActionBehaviour.hit)
                {
                    // Only "+DMG" is translated. The " +CRIT" suffix is a literal, so on a Spanish
                    // system the label is "+DÑO +CRIT".
                    textDamage[target].text = TraduccionStates("+DMG") + " +CRIT";
                    if (scriptActionBehaviour.critic)
                        textDamage[target].text = TraduccionStates("+DMG") + " +CRIT!";
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;

            // Dissapears
            case -1:
                // Hides both the main text and the bleed text of the slot and detaches their
                // controllers. The next message case makes the object active again and assigns
                // textAnimation again.
                textAnimators[target].gameObject.SetActive(false);
                textAnimators[target].runtimeAnimatorController = null;
                textBleedAnimators[target].gameObject.SetActive(false);
                textBleedAnimators[target].runtimeAnimatorController = null;
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Returns the label for a state key in the system language. Spanish gets the Spanish text,
    /// while English and every other language get the English text, so a French system shows
    /// "Miss".
    /// </summary>
    string TraduccionStates(string name)
    {
        // A name with no matching case leaves this value unchanged, so the method returns
        // string.Empty rather than null.
        string state = string.Empty;
        switch (name)
        {
            // Miss
            case "Miss":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        state = "Miss";
                        break;
                    case SystemLanguage.Spanish:
                        state = "Fallo";
                        break;
                    default:
                        state = "Miss";
                        break;
                }
                break;

            case "Dodge":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        state = "Dodge";
                        break;
                    case SystemLanguage.Spanish:
                        state = "Esquiva";
                        break;
                    default:
                        state = "Dodge";
                        break;
                }
                break;

            // Keys are matched as whole strings, so "-ARMOR +DMG" has its own entry and is not
            // split into "-ARMOR" and "+DMG".
            case "-ARMOR +DMG":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        state = "-ARMOR +DMG";
                        break;
                    case SystemLanguage.Spanish:
                        state = "-AR +DÑO";
                        break;
                    default:
                        state = "-ARMOR +DMG";
                        break;
                }
                break;

            case "-ARMOR +DMG!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        state = "-ARMOR +DMG!";
                        break;
                    case SystemLanguage.Spanish:
                        state = "-AR +DÑO!";
                        break;
                    default:
                        state = "-ARMOR +DMG!";
                        break;
                }
                break;

            case "+ARMOR +DMG":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        state = "+ARMOR +DMG";
                        break;
                    case SystemLanguage.Spanish:
                        state = "+AR +DÑO";
                        break;
                    default:
                        state = "+ARMOR +DMG";
                        break;
                }
                break;

            case "+ARMOR +DMG!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        state = "+ARMOR +DMG!";
                        break;
                    case SystemLanguage.Spanish:
                        state = "+AR +DÑO!";
                        break;
                    default:
                        state = "+ARMOR +DMG!";
                        break;
                }
                break;

            case "+ARMOR":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        state = "+ARMOR";
                        break;
                    case SystemLanguage.Spanish:
                        state = "+AR";
                        break;
                    default:
                        state = "+ARMOR";
                        break;
                }
                break;

            case "+ARMOR!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        state = "+ARMOR!";
                        break;
                    case SystemLanguage.Spanish:
                        state = "+AR!";
                        break;
                    default:
                        state = "+ARMOR!";
                        break;
                }
                break;

            case "-ARMOR":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        state = "-ARMOR";
                        break;
                    case SystemLanguage.Spanish:
                        state = "-AR";
                        break;
                    default:
                        state = "-ARMOR";
                        break;
                }
                break;

            case "-ARMOR!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        state = "-ARMOR!";
                        break;
                    case SystemLanguage.Spanish:
                        state = "-AR!";
                        break;
                    default:
                        state = "-ARMOR!";
                        break;
                }
                break;

            case "+DMG":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        state = "+DMG";
                        break;
                    case SystemLanguage.Spanish:
                        state = "+DÑO";
                        break;
                    default:
                        state = "+DMG";
                        break;
                }
                break;

            case "+DMG!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        state = "+DMG!";
                        break;
                    case SystemLanguage.Spanish:
                        state = "+DÑO!";
                        break;
                    default:
                        state = "+DMG!";
                        break;
                }
                break;

            case "-DMG":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        state = "-DMG";
                        break;
                    case SystemLanguage.Spanish:
                        state = "-DÑO";
                        break;
                    default:
                        state = "-DMG";
                        break;
                }
                break;

            case "-DMG!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        state = "-DMG!";
                        break;
                    case SystemLanguage.Spanish:
                        state = "-DÑO!";
                        break;
                    default:
                        state = "-DMG!";
                        break;
                }
                break;

            // Guard
            case "Guard":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        state = "Guard";
                        break;
                    case SystemLanguage.Spanish:
                        state = "Guardia";
                        break;
                    default:
                        state = "Guard";
                        break;
                }
                break;

            case "Poison":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        state = "Poison";
                        break;
                    case SystemLanguage.Spanish:
                        state = "Veneno";
                        break;
                    default:
                        state = "Poison";
                        break;
                }
                break;

            case "Poison!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        state = "Poison!";
                        break;
                    case SystemLanguage.Spanish:
                        state = "Veneno!";
                        break;
                    default:
                        state = "Poison!";
                        break;
                }
                break;

            case "Bleed":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        state = "Bleed";
                        break;
                    case SystemLanguage.Spanish:
                        state = "Sangrado";
                        break;
                    default:
                        state = "Bleed";
                        break;
                }
                break;

            case "Bleed!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        state = "Bleed!";
                        break;
                    case SystemLanguage.Spanish:
                        state = "Sangrado!";
                        break;
                    default:
                        state = "Bleed!";
                        break;
                }
                break;

            case "Burn":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        state = "Burn";
                        break;
                    case SystemLanguage.Spanish:
                        state = "Quema";
                        break;
                    default:
                        state = "Burn";
                        break;
                }
                break;

            case "Burn!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        state = "Burn!";
                        break;
                    case SystemLanguage.Spanish:
                        state = "Quema!";
                        break;
                    default:
                        state = "Burn!";
                        break;
                }
                break;
        }

        // The result is never null: either a case assigned it or it keeps string.Empty.
        return state;
    }

    /// <summary>
    /// Turns requested enemy positions into slot numbers 4 to 7 that skip null entries in
    /// EnemyManager.enemies, and stores them in enemyObj1 to enemyObj4. Each argument counts living
    /// enemies from the front, and each null entry ahead of a target pushes it one slot further
    /// back. theEnemy3 and theEnemy4 default to -1, which marks an unused target and stays -1 to
    /// the end.
    /// </summary>
    void SelectAlive(int theEnemy1, int theEnemy2, int theEnemy3 = -1, int theEnemy4 = -1)
    {
        // All four fields start at their raw arguments and the blocks below only add to them. Each
        // result is therefore at least its argument, unless the final range check sets it to -1.
        enemyObj1 = theEnemy1;
        enemyObj2 = theEnemy2;
        enemyObj3 = theEnemy3;
        enemyObj4 = theEnemy4;

        // enemyObj1 is shifted without checking for -1, so theEnemy1 must always be a real target.
        // The other three targets are only shifted when they are not -1.
        if (EnemyManager.enemies[0] == null)
        {
            // A null enemies[0] moves every requested position up by one. SelectAlive(4, 5) with
            // only enemies[0] null gives enemyObj1 = 5 and enemyObj2 = 6, the slots of the first
            // and second living enemies.
            enemyObj1 += 1;
            if (theEnemy2 != -1)
            {
                enemyObj2 += 1;
            }
            if (theEnemy3 != -1)
            {
                enemyObj3 += 1;
            }
            if (theEnemy4 != -1)
            {
                enemyObj4 += 1;
            }
        }
        if (EnemyManager.enemies[1] == null)
        {
            // enemyObj1 moves past a null enemies[1] only if enemies[0] was null too or it already
            // sits on slot 5 or later. SelectAlive(4, 5) with only enemies[1] null keeps enemyObj1
            // at 4, since enemies[0] is alive. enemyObj2 is shifted here without a slot test and
            // becomes 6.
            if (EnemyManager.enemies[0] == null || enemyObj1 >= 5)
            {
                enemyObj1 += 1;
            }
            if (theEnemy2 != -1)
            {

                enemyObj2 += 1;
            }
            if (theEnemy3 != -1)
            {
                enemyObj3 += 1;
            }
            if (theEnemy4 != -1)
            {
                enemyObj4 += 1;
            }
        }
        if (EnemyManager.enemies[2] == null)
        {
            // The same rule one slot further on: enemyObj1 moves when both earlier entries were
            // null or it has reached slot 6.
            if ((EnemyManager.enemies[0] == null && EnemyManager.enemies[1] == null) || enemyObj1 >= 6)
            {
                enemyObj1 += 1;
            }
            if (theEnemy2 != -1)
            {

                // enemyObj2 moves when enemies[1] was null or it has reached slot 6. Trace
                // theEnemy2 = 5 with enemies[1] and enemies[2] null and the others alive: the
                // previous block gives 6 and this test gives 7, the slot of enemies[3], which is
                // the second living enemy.
                if ((EnemyManager.enemies[1] == null) || enemyObj2 >= 6)
                {
                    enemyObj2 += 1;
                }
            }
            if (theEnemy3 != -1)
            {
                // enemyObj3 is shifted by any null entry among the first three without a slot
                // test. Only the last block compares its position.
                enemyObj3 += 1;
            }
            if (theEnemy4 != -1)
            {
                enemyObj4 += 1;
            }
        }
        if (EnemyManager.enemies[3] == null)
        {
            // This is the last possible shift. A value that reaches 8 here has no living enemy
            // left at its position.
            if ((EnemyManager.enemies[0] == null && EnemyManager.enemies[1] == null && EnemyManager.enemies[2] == null) || enemyObj1 >= 7)
            {
                enemyObj1 += 1;
            }
            if (theEnemy2 != -1)
            {
                if ((EnemyManager.enemies[1] == null && EnemyManager.enemies[2] == null) || enemyObj2 >= 7)
                {
                    enemyObj2 += 1;
                }
            }
            if (theEnemy3 != -1)
            {
                if ((EnemyManager.enemies[2] == null) || enemyObj3 >= 7)
                {
                    enemyObj3 += 1;
                }
            }
            // enemyObj4 is shifted by every null entry, so theEnemy4 = 7 with any null slot goes
            // past 7 and ends as -1.
            if (theEnemy4 != -1)
            {
                enemyObj4 += 1;
            }
        }
        // Any slot above 7 (value - 4 > 3) becomes -1, while -1 itself gives -5 and is kept.
        // SelectAlive(4, 5, 6, 7) with only enemies[3] null pushes enemyObj4 to 8, which turns
        // into -1, and the other three keep their slots.
        if (enemyObj1 - 4 > 3)
        {
            enemyObj1 = -1;
        }
        if (enemyObj2 - 4 > 3)
        {
            enemyObj2 = -1;
        }
        if (enemyObj3 - 4 > 3)
        {
            enemyObj3 = -1;
        }
        if (enemyObj4 - 4 > 3)
        {
            enemyObj4 = -1;
        }
    }


    /// <summary>
    /// Coroutine that closes the gap left at index target of EnemyManager.enemies. After 0.3
    /// seconds, each living enemy behind that index steps one place forward in positionEnemies. Its
    /// death animator moves to the matching entry of positionAnimDeathEnemies, so the two stay
    /// paired. target is a 0-based array index here, not the slot number ManageTexts uses; target 3
    /// moves nothing, and enemies[0] is never moved.
    /// </summary>
    IEnumerator MoveEnemies(int target)
    {
        yield return new WaitForSeconds(0.3f);
        if (target == 0)
        {
            if (EnemyManager.enemies[3] != null)
            {
                // Positions are compared with Unity's Vector3 ==, which tests approximate
                // equality, so each branch matches an enemy standing on one of the fixed spots.
                // Enemy 3 steps from spot 1, 2 or 3 to the spot before it, and stays where it is
                // on spot 0.
                if (scriptEnemyBehaviour.enemiesGameObjects[3].transform.position == positionEnemies[1])
                {
                    scriptEnemyBehaviour.enemiesGameObjects[3].transform.position = positionEnemies[0];
                    enemyDeathAnimators[3].transform.position = positionAnimDeathEnemies[0];
                }
                else if (scriptEnemyBehaviour.enemiesGameObjects[3].transform.position == positionEnemies[2])
                {
                    scriptEnemyBehaviour.enemiesGameObjects[3].transform.position = positionEnemies[1];
                    enemyDeathAnimators[3].transform.position = positionAnimDeathEnemies[1];

                }
                else if (scriptEnemyBehaviour.enemiesGameObjects[3].transform.position == positionEnemies[3])
                {
                    scriptEnemyBehaviour.enemiesGameObjects[3].transform.position = positionEnemies[2];
                    enemyDeathAnimators[3].transform.position = positionAnimDeathEnemies[2];

                }
            }
            if (EnemyManager.enemies[2] != null)
            {
                // Enemy 2 goes to spot 0 if it stood on spot 1, and to spot 1 from anywhere else.
                // With target 0 and enemies 1 to 3 on spots 1, 2 and 3, enemy 3 goes to spot 2,
                // enemy 2 to spot 1 and enemy 1 to spot 0, leaving an unbroken line from spot 0.
                if (scriptEnemyBehaviour.enemiesGameObjects[2].transform.position == positionEnemies[1])
                {
                    scriptEnemyBehaviour.enemiesGameObjects[2].transform.position = positionEnemies[0];
                    enemyDeathAnimators[2].transform.position = positionAnimDeathEnemies[0];

                }
                else
                {

                    scriptEnemyBehaviour.enemiesGameObjects[2].transform.position = positionEnemies[1];
                    enemyDeathAnimators[2].transform.position = positionAnimDeathEnemies[1];


                }
            }
            if (EnemyManager.enemies[1] != null)
            {
                // Enemy 1 moves only when enemies[0] is the one removed, and always to spot 0.
                scriptEnemyBehaviour.enemiesGameObjects[1].transform.position = positionEnemies[0];
                enemyDeathAnimators[1].transform.position = positionAnimDeathEnemies[0];
            }
        }
        // With target 1, only enemies 2 and 3 move, by the same rules as above.
        if (target == 1)
        {
            if (EnemyManager.enemies[3] != null)
            {
                if (scriptEnemyBehaviour.enemiesGameObjects[3].transform.position == positionEnemies[1])
                {
                    scriptEnemyBehaviour.enemiesGameObjects[3].transform.position = positionEnemies[0];
                    enemyDeathAnimators[3].transform.position = positionAnimDeathEnemies[0];
                }
                else if (scriptEnemyBehaviour.enemiesGameObjects[3].transform.position == positionEnemies[2])
                {
                    scriptEnemyBehaviour.enemiesGameObjects[3].transform.position = positionEnemies[1];
                    enemyDeathAnimators[3].transform.position = positionAnimDeathEnemies[1];

                }
                else if (scriptEnemyBehaviour.enemiesGameObjects[3].transform.position == positionEnemies[3])
                {
                    scriptEnemyBehaviour.enemiesGameObjects[3].transform.position = positionEnemies[2];
                    enemyDeathAnimators[3].transform.position = positionAnimDeathEnemies[2];

                }
            }
            if (EnemyManager.enemies[2] != null)
            {
                if (scriptEnemyBehaviour.enemiesGameObjects[2].transform.position == positionEnemies[1])
                {
                    scriptEnemyBehaviour.enemiesGameObjects[2].transform.position = positionEnemies[0];
                    enemyDeathAnimators[2].transform.position = positionAnimDeathEnemies[0];

                }
                else
                {
                    scriptEnemyBehaviour.enemiesGameObjects[2].transform.position = positionEnemies[1];
                    enemyDeathAnimators[2].transform.position = positionAnimDeathEnemies[1];

                }
            }
        }
        // With target 2, only enemy 3 can move.
        if (target == 2)
        {
            if (EnemyManager.enemies[3] != null)
            {
                if (scriptEnemyBehaviour.enemiesGameObjects[3].transform.position == positionEnemies[1])
                {
                    scriptEnemyBehaviour.enemiesGameObjects[3].transform.position = positionEnemies[0];
                    enemyDeathAnimators[3].transform.position = positionAnimDeathEnemies[0];
                }
                else if (scriptEnemyBehaviour.enemiesGameObjects[3].transform.position == positionEnemies[2])
                {
                    scriptEnemyBehaviour.enemiesGameObjects[3].transform.position = positionEnemies[1];
                    enemyDeathAnimators[3].transform.position = positionAnimDeathEnemies[1];

                }
                else if (scriptEnemyBehaviour.enemiesGameObjects[3].transform.position == positionEnemies[3])
                {
                    scriptEnemyBehaviour.enemiesGameObjects[3].transform.position = positionEnemies[2];
                    enemyDeathAnimators[3].transform.position = positionAnimDeathEnemies[2];

                }
            }
        }
    }

    /// <summary>
    /// For each living enemy whose Id is 12 or 13, sets the shadow in slot i + 4 to shadows[1].
    /// Other shadows are not touched, so this never resets a sprite set earlier.
    /// </summary>
    void ChangeShadows()
    {
        for (int i = 0; i < 4; i++)
        {
            // Null entries are skipped before Id is read, so a removed enemy keeps whatever shadow
            // sprite it had.
            if (EnemyManager.enemies[i] != null)
                {
                if(EnemyManager.enemies[i].Id == 12 || EnemyManager.enemies[i].Id==13)
                {
                    shadowImage[i + 4].sprite = shadows[1];
                }
            }
        }
    }
}
