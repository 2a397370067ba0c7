/*
 * Refreshes the combat screen's ally spell icons and item slots, cancels a pending spell or item
 * selection, and handles the aftermath of an enemy reaching zero HP. ActuImgSpells reads one
 * ally's Class and Id from InitManager.allies and swaps the border and spell sprites. ActuImgItems
 * mirrors the first three InitManager.items entries into the item images and use counts.
 * CancelSpell and CancelItem each clear their flag, strip character-button listeners and hide the
 * attack indicators. GetTarget stores a clicked slot only while spellActivated is set. EnemyDead
 * advances quests, clears guard links, empties the enemy slot and resets its status timers,
 * addressing the enemy in the shared combatant arrays as target + 4.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    /// <summary>
    /// Takes an index into InitManager.allies and runs two independent switches. Class picks one
    /// border sprite that all three imgBorders share, and Id picks three separate spell sprites,
    /// one per imgSpells slot. A Class or Id with no matching case changes nothing in that switch,
    /// so those images keep what they showed before the call. spriteBorders needs at least four
    /// entries (indices 0 to 3), and spriteSpells needs at least 113 entries, because the highest
    /// index used is 112.
    /// </summary>
    public void ActuImgSpells(int numAlly)
    {
        // Class is matched as an exact, case-sensitive string. Each class maps to a fixed
        // spriteBorders index: DEX uses 0, RNG uses 1, STR uses 2 and WIS uses 3.
        switch (InitManager.allies[numAlly].Class)
        {
            case "DEX":
                // Every class sets all three border images to the same sprite. The border
                // therefore reflects only the class, never an individual spell.
                imgBorders[0].sprite = spriteBorders[0];
                imgBorders[1].sprite = spriteBorders[0];
                imgBorders[2].sprite = spriteBorders[0];
                break;
            case "RNG":
                imgBorders[0].sprite = spriteBorders[1];
                imgBorders[1].sprite = spriteBorders[1];
                imgBorders[2].sprite = spriteBorders[1];
                break;
            case "STR":
                imgBorders[0].sprite = spriteBorders[2];
                imgBorders[1].sprite = spriteBorders[2];
                imgBorders[2].sprite = spriteBorders[2];
                break;
            case "WIS":
                imgBorders[0].sprite = spriteBorders[3];
                imgBorders[1].sprite = spriteBorders[3];
                imgBorders[2].sprite = spriteBorders[3];
                break;
        }
        // Case labels are not in numeric order, which does not matter to a C# switch. Each Id's
        // three assignments map, in order, to imgSpells[0], [1] and [2]. For example, Id 9 shows
        // spriteSpells[3], [65] and [10] in slots 0, 1 and 2.
        switch (InitManager.allies[numAlly].Id)
        {
            case 1:
                // The spriteSpells index in each assignment selects a single sprite. Several Ids
                // reuse the same index in different slots, so one sprite can appear for many
                // allies.
                imgSpells[0].sprite = spriteSpells[22];
                imgSpells[1].sprite = spriteSpells[19];
                imgSpells[2].sprite = spriteSpells[10];
                break;
            case 2:
                imgSpells[0].sprite = spriteSpells[17];
                imgSpells[1].sprite = spriteSpells[39];
                imgSpells[2].sprite = spriteSpells[18];
                break;
            case 3:
                imgSpells[0].sprite = spriteSpells[40];
                imgSpells[1].sprite = spriteSpells[37];
                imgSpells[2].sprite = spriteSpells[5];
                break;
            case 4:
                imgSpells[0].sprite = spriteSpells[9];
                imgSpells[1].sprite = spriteSpells[26];
                imgSpells[2].sprite = spriteSpells[24];
                break;
            case 5:
                imgSpells[0].sprite = spriteSpells[32];
                imgSpells[1].sprite = spriteSpells[21];
                imgSpells[2].sprite = spriteSpells[68];
                break;
            case 6:
                imgSpells[0].sprite = spriteSpells[25];
                imgSpells[1].sprite = spriteSpells[33];
                imgSpells[2].sprite = spriteSpells[7];
                break;
            case 7:
                imgSpells[0].sprite = spriteSpells[27];
                imgSpells[1].sprite = spriteSpells[36];
                imgSpells[2].sprite = spriteSpells[29];
                break;
            case 8:
                imgSpells[0].sprite = spriteSpells[23];
                imgSpells[1].sprite = spriteSpells[16];
                imgSpells[2].sprite = spriteSpells[42];
                break;
            // Id 25 uses the same slot 1 and slot 2 sprites as Id 4 (indices 26 and 24) and
            // differs only in slot 0, where it shows 13 instead of 9.
            case 25:
                imgSpells[0].sprite = spriteSpells[13];
                imgSpells[1].sprite = spriteSpells[26];
                imgSpells[2].sprite = spriteSpells[24];
                break;
            case 26:
                imgSpells[0].sprite = spriteSpells[5];
                imgSpells[1].sprite = spriteSpells[16];
                imgSpells[2].sprite = spriteSpells[19];
                break;
            case 27:
                imgSpells[0].sprite = spriteSpells[17];
                imgSpells[1].sprite = spriteSpells[67];
                imgSpells[2].sprite = spriteSpells[5];
                break;
            case 28:
                imgSpells[0].sprite = spriteSpells[25];
                imgSpells[1].sprite = spriteSpells[24];
                imgSpells[2].sprite = spriteSpells[7];
                break;
            // Id 17 matches Id 1 in slots 0 and 2 (indices 22 and 10) and differs only in slot 1,
            // where it shows 30 instead of 19.
            case 17:
                imgSpells[0].sprite = spriteSpells[22];
                imgSpells[1].sprite = spriteSpells[30];
                imgSpells[2].sprite = spriteSpells[10];
                break;
            case 18:
                imgSpells[0].sprite = spriteSpells[20];
                imgSpells[1].sprite = spriteSpells[39];
                imgSpells[2].sprite = spriteSpells[18];
                break;
            case 19:
                imgSpells[0].sprite = spriteSpells[40];
                imgSpells[1].sprite = spriteSpells[37];
                imgSpells[2].sprite = spriteSpells[31];
                break;
            case 20:
                imgSpells[0].sprite = spriteSpells[9];
                imgSpells[1].sprite = spriteSpells[34];
                imgSpells[2].sprite = spriteSpells[24];
                break;
            case 21:
                imgSpells[0].sprite = spriteSpells[32];
                imgSpells[1].sprite = spriteSpells[21];
                imgSpells[2].sprite = spriteSpells[38];
                break;
            case 22:
                imgSpells[0].sprite = spriteSpells[35];
                imgSpells[1].sprite = spriteSpells[33];
                imgSpells[2].sprite = spriteSpells[7];
                break;
            case 23:
                imgSpells[0].sprite = spriteSpells[27];
                imgSpells[1].sprite = spriteSpells[41];
                imgSpells[2].sprite = spriteSpells[29];
                break;
            case 24:
                imgSpells[0].sprite = spriteSpells[23];
                imgSpells[1].sprite = spriteSpells[16];
                imgSpells[2].sprite = spriteSpells[28];
                break;
            case 34:
                imgSpells[0].sprite = spriteSpells[19];
                imgSpells[1].sprite = spriteSpells[26];
                imgSpells[2].sprite = spriteSpells[24];
                break;
            case 35:
                imgSpells[0].sprite = spriteSpells[5];
                imgSpells[1].sprite = spriteSpells[16];
                imgSpells[2].sprite = spriteSpells[23];
                break;
            case 36:
                imgSpells[0].sprite = spriteSpells[17];
                imgSpells[1].sprite = spriteSpells[20];
                imgSpells[2].sprite = spriteSpells[5];
                break;
            case 37:
                imgSpells[0].sprite = spriteSpells[25];
                imgSpells[1].sprite = spriteSpells[27];
                imgSpells[2].sprite = spriteSpells[7];
                break;
            case 9:
                imgSpells[0].sprite = spriteSpells[3];
                imgSpells[1].sprite = spriteSpells[65];
                imgSpells[2].sprite = spriteSpells[10];
                break;
            case 10:
                imgSpells[0].sprite = spriteSpells[2];
                imgSpells[1].sprite = spriteSpells[63];
                imgSpells[2].sprite = spriteSpells[43];
                break;
            case 11:
                imgSpells[0].sprite = spriteSpells[1];
                imgSpells[1].sprite = spriteSpells[9];
                imgSpells[2].sprite = spriteSpells[19];
                break;
            case 12:
                imgSpells[0].sprite = spriteSpells[4];
                imgSpells[1].sprite = spriteSpells[16];
                imgSpells[2].sprite = spriteSpells[11];
                break;
            // Id 42 shares its first two sprites (49 and 35) with Ids 15 and 66, while its third
            // sprite is 78.
            case 42:
                imgSpells[0].sprite = spriteSpells[49];
                imgSpells[1].sprite = spriteSpells[35];
                imgSpells[2].sprite = spriteSpells[78];
                break;
            case 43:
                imgSpells[0].sprite = spriteSpells[25];
                imgSpells[1].sprite = spriteSpells[15];
                imgSpells[2].sprite = spriteSpells[82];
                break;
            case 44:
                imgSpells[0].sprite = spriteSpells[71];
                imgSpells[1].sprite = spriteSpells[74];
                imgSpells[2].sprite = spriteSpells[53];
                break;
            case 45:
                imgSpells[0].sprite = spriteSpells[20];
                imgSpells[1].sprite = spriteSpells[30];
                imgSpells[2].sprite = spriteSpells[27];
                break;
            case 38:
                imgSpells[0].sprite = spriteSpells[3];
                imgSpells[1].sprite = spriteSpells[65];
                imgSpells[2].sprite = spriteSpells[41];
                break;
            case 39:
                imgSpells[0].sprite = spriteSpells[2];
                imgSpells[1].sprite = spriteSpells[11];
                imgSpells[2].sprite = spriteSpells[43];
                break;
            case 40:
                imgSpells[0].sprite = spriteSpells[1];
                imgSpells[1].sprite = spriteSpells[9];
                imgSpells[2].sprite = spriteSpells[7];
                break;
            case 41:
                imgSpells[0].sprite = spriteSpells[4];
                imgSpells[1].sprite = spriteSpells[16];
                imgSpells[2].sprite = spriteSpells[5];
                break;
            case 46:
                imgSpells[0].sprite = spriteSpells[49];
                imgSpells[1].sprite = spriteSpells[79];
                imgSpells[2].sprite = spriteSpells[78];
                break;
            case 47:
                imgSpells[0].sprite = spriteSpells[25];
                imgSpells[1].sprite = spriteSpells[7];
                imgSpells[2].sprite = spriteSpells[82];
                break;
            case 48:
                imgSpells[0].sprite = spriteSpells[75];
                imgSpells[1].sprite = spriteSpells[74];
                imgSpells[2].sprite = spriteSpells[53];
                break;
            case 49:
                imgSpells[0].sprite = spriteSpells[20];
                imgSpells[1].sprite = spriteSpells[70];
                imgSpells[2].sprite = spriteSpells[27];
                break;
            case 13:
                imgSpells[0].sprite = spriteSpells[51];
                imgSpells[1].sprite = spriteSpells[52];
                imgSpells[2].sprite = spriteSpells[53];
                break;
            case 14:
                imgSpells[0].sprite = spriteSpells[54];
                imgSpells[1].sprite = spriteSpells[59];
                imgSpells[2].sprite = spriteSpells[48];
                break;
            case 15:
                imgSpells[0].sprite = spriteSpells[49];
                imgSpells[1].sprite = spriteSpells[35];
                imgSpells[2].sprite = spriteSpells[46];
                break;
            case 16:
                imgSpells[0].sprite = spriteSpells[60];
                imgSpells[1].sprite = spriteSpells[62];
                imgSpells[2].sprite = spriteSpells[31];
                break;
            case 50:
                imgSpells[0].sprite = spriteSpells[84];
                imgSpells[1].sprite = spriteSpells[85];
                imgSpells[2].sprite = spriteSpells[83];
                break;
            case 51:
                imgSpells[0].sprite = spriteSpells[69];
                imgSpells[1].sprite = spriteSpells[76];
                imgSpells[2].sprite = spriteSpells[73];
                break;
            case 52:
                imgSpells[0].sprite = spriteSpells[8];
                imgSpells[1].sprite = spriteSpells[72];
                imgSpells[2].sprite = spriteSpells[16];
                break;
            case 53:
                imgSpells[0].sprite = spriteSpells[2];
                imgSpells[1].sprite = spriteSpells[21];
                imgSpells[2].sprite = spriteSpells[77];
                break;
            case 54:
                imgSpells[0].sprite = spriteSpells[51];
                imgSpells[1].sprite = spriteSpells[90];
                imgSpells[2].sprite = spriteSpells[53];
                break;
            case 55:
                imgSpells[0].sprite = spriteSpells[69];
                imgSpells[1].sprite = spriteSpells[86];
                imgSpells[2].sprite = spriteSpells[73];
                break;
            case 56:
                imgSpells[0].sprite = spriteSpells[54];
                imgSpells[1].sprite = spriteSpells[59];
                imgSpells[2].sprite = spriteSpells[91];
                break;
            case 57:
                imgSpells[0].sprite = spriteSpells[60];
                imgSpells[1].sprite = spriteSpells[62];
                imgSpells[2].sprite = spriteSpells[89];
                break;
            case 65:
                imgSpells[0].sprite = spriteSpells[84];
                imgSpells[1].sprite = spriteSpells[85];
                imgSpells[2].sprite = spriteSpells[16];
                break;
            // Id 66 assigns exactly the same triple as Id 15 (49, 35, 46). An edit to one of them
            // is not reflected in the other unless it is made in both places.
            case 66:
                imgSpells[0].sprite = spriteSpells[49];
                imgSpells[1].sprite = spriteSpells[35];
                imgSpells[2].sprite = spriteSpells[46];
                break;
            // Id 67 repeats the triple of Id 53 (2, 21, 77) in the same slot order.
            case 67:
                imgSpells[0].sprite = spriteSpells[2];
                imgSpells[1].sprite = spriteSpells[21];
                imgSpells[2].sprite = spriteSpells[77];
                break;
            case 68:
                imgSpells[0].sprite = spriteSpells[8];
                imgSpells[1].sprite = spriteSpells[96];
                imgSpells[2].sprite = spriteSpells[16];
                break;
            case 29:
                imgSpells[0].sprite = spriteSpells[47];
                imgSpells[1].sprite = spriteSpells[61];
                imgSpells[2].sprite = spriteSpells[44];
                break;
            case 30:
                imgSpells[0].sprite = spriteSpells[55];
                imgSpells[1].sprite = spriteSpells[58];
                imgSpells[2].sprite = spriteSpells[66];
                break;
            case 31:
                imgSpells[0].sprite = spriteSpells[57];
                imgSpells[1].sprite = spriteSpells[42];
                imgSpells[2].sprite = spriteSpells[19];
                break;
            case 32:
                imgSpells[0].sprite = spriteSpells[22];
                imgSpells[1].sprite = spriteSpells[27];
                imgSpells[2].sprite = spriteSpells[50];
                break;
            case 58:
                imgSpells[0].sprite = spriteSpells[93];
                imgSpells[1].sprite = spriteSpells[88];
                imgSpells[2].sprite = spriteSpells[92];
                break;
            case 59:
                imgSpells[0].sprite = spriteSpells[87];
                imgSpells[1].sprite = spriteSpells[88];
                imgSpells[2].sprite = spriteSpells[92];
                break;
            case 60:
                imgSpells[0].sprite = spriteSpells[65];
                imgSpells[1].sprite = spriteSpells[19];
                imgSpells[2].sprite = spriteSpells[10];
                break;
            case 61:
                imgSpells[0].sprite = spriteSpells[97];
                imgSpells[1].sprite = spriteSpells[98];
                imgSpells[2].sprite = spriteSpells[66];
                break;
            case 62:
                imgSpells[0].sprite = spriteSpells[95];
                imgSpells[1].sprite = spriteSpells[9];
                imgSpells[2].sprite = spriteSpells[77];
                break;
            case 63:
                imgSpells[0].sprite = spriteSpells[74];
                imgSpells[1].sprite = spriteSpells[96];
                imgSpells[2].sprite = spriteSpells[99];
                break;
            case 69:
                imgSpells[0].sprite = spriteSpells[103];
                imgSpells[1].sprite = spriteSpells[102];
                imgSpells[2].sprite = spriteSpells[101];
                break;
            case 74:
                imgSpells[0].sprite = spriteSpells[55];
                imgSpells[1].sprite = spriteSpells[19];
                imgSpells[2].sprite = spriteSpells[66];
                break;
            case 75:
                imgSpells[0].sprite = spriteSpells[47];
                imgSpells[1].sprite = spriteSpells[61];
                imgSpells[2].sprite = spriteSpells[33];
                break;
            // Id 76 repeats Id 32's triple (22, 27, 50), and Id 77 below repeats Id 31's triple
            // (57, 42, 19).
            case 76:
                imgSpells[0].sprite = spriteSpells[22];
                imgSpells[1].sprite = spriteSpells[27];
                imgSpells[2].sprite = spriteSpells[50];
                break;
            case 77:
                imgSpells[0].sprite = spriteSpells[57];
                imgSpells[1].sprite = spriteSpells[42];
                imgSpells[2].sprite = spriteSpells[19];
                break;
            case 33:
                imgSpells[0].sprite = spriteSpells[45];
                imgSpells[1].sprite = spriteSpells[56];
                imgSpells[2].sprite = spriteSpells[64];
                break;
            case 64:
                imgSpells[0].sprite = spriteSpells[100];
                imgSpells[1].sprite = spriteSpells[94];
                imgSpells[2].sprite = spriteSpells[53];
                break;
            case 70:
                // Index 112 here is the largest spriteSpells index referenced anywhere in this
                // switch. It sets the minimum length of that array.
                imgSpells[0].sprite = spriteSpells[112];
                imgSpells[1].sprite = spriteSpells[111];
                imgSpells[2].sprite = spriteSpells[108];
                break;
            case 71:
                imgSpells[0].sprite = spriteSpells[9];
                imgSpells[1].sprite = spriteSpells[104];
                imgSpells[2].sprite = spriteSpells[105];
                break;
            case 72:
                imgSpells[0].sprite = spriteSpells[109];
                imgSpells[1].sprite = spriteSpells[41];
                imgSpells[2].sprite = spriteSpells[77];
                break;
            case 73:
                imgSpells[0].sprite = spriteSpells[110];
                imgSpells[1].sprite = spriteSpells[106];
                imgSpells[2].sprite = spriteSpells[107];
                break;
            case 78:
                imgSpells[0].sprite = spriteSpells[94];
                imgSpells[1].sprite = spriteSpells[74];
                imgSpells[2].sprite = spriteSpells[52];
                break;
        }
    }
    /// <summary>
    /// Walks a fixed three slots. InitManager.items, imgItems, itemsUses and spriteItems must each
    /// be long enough for these indices. An item's Id is used directly as its index into
    /// spriteItems.
    /// </summary>
    public void ActuImgItems()
    {
        for (int i = 0; i < 3; i++)
        {
            // The nested if has no braces, so the else belongs to the inner Uses test and runs
            // only for non-null items.
            if (InitManager.items[i] != null)
                if (InitManager.items[i].Uses > 0)
                {
                    // For example, an item with Id 5 and Uses 2 shows spriteItems[5] with the text
                    // "x2", built by string concatenation of "x" and the integer.
                    imgItems[i].sprite = spriteItems[InitManager.items[i].Id];
                    itemsUses[i].text = "x" + InitManager.items[i].Uses;
                }
                else
                {
                    // When Uses is zero or negative, the slot shows the transparente sprite and an
                    // empty count. The item stays in InitManager.items, and only its display is
                    // blanked.
                    imgItems[i].sprite = transparente;
                    itemsUses[i].text = string.Empty;
                }
        }
    }
    //cancelar hechizos
    public void CancelSpell()
    {
        // The flag is cleared before the buttons are reset, so GetTarget ignores any further slot
        // clicks from this point.
        spellActivated = false;
        for (int i = 0; i < charBtns.Length; i++)
        {
            // RemoveAllListeners drops listeners added at runtime through onClick.AddListener, not
            // those set in the Inspector. The buttons therefore stop applying the pending spell.
            charBtns[i].onClick.RemoveAllListeners();
            // atkIndicators is indexed with charBtns.Length, so it must have at least as many
            // entries as charBtns.
            atkIndicators[i].SetActive(false);
        }
        // All three spell cancel buttons are hidden, whichever spell slot started the selection.
        cancelSpells[0].SetActive(false);
        cancelSpells[1].SetActive(false);
        cancelSpells[2].SetActive(false);
    }
    //cancelar items
    public void CancelItem()
    {
        // Mirrors CancelSpell but clears itemActivated and hides the three item cancel buttons
        // instead of the spell ones. It shares the same button and indicator reset.
        itemActivated = false;
        for (int i = 0; i < charBtns.Length; i++)
        {
            charBtns[i].onClick.RemoveAllListeners();
            atkIndicators[i].SetActive(false);
        }
        // All three item cancel buttons are hidden, whichever item slot started the selection.
        cancelItems[0].SetActive(false);
        cancelItems[1].SetActive(false);
        cancelItems[2].SetActive(false);
    }
    /// <summary>
    /// Records the clicked slot in the target field only while a spell is pending. Otherwise the
    /// click is ignored, and target keeps its previous value.
    /// </summary>
    public void GetTarget(int numSlot)
    {
        if (spellActivated)
        {
            target = numSlot;
        }
    }

    /// <summary>
    /// Does nothing while the enemy's Hp is above zero, so it can follow any damage step. The
    /// parameter shadows the target field and is an index into EnemyManager.enemies. That slot must
    /// still hold an enemy, because it is read before the Hp check and set to null at the end of
    /// this method.
    /// </summary>
    public void EnemyDead(int target)
    {
        if (EnemyManager.enemies[target].Hp <= 0)
        {
            // Each enemy-Id group below is a separate if, and the groups do not share Ids, so at
            // most one group runs per death. In a group, the story quest continues when the listed
            // questCompleted flag equals 1. The daily quest continues when dqc is 1 and dqid
            // equals that group's number.
            if (EnemyManager.enemies[target].Id == 1 || EnemyManager.enemies[target].Id == 2 || EnemyManager.enemies[target].Id == 3)
            {
                if (DataBase.questCompleted[1] == 1)
                {
                    // The flag index only gates the call, and the argument is questActiveNum. For
                    // example, killing enemy Id 2 with questCompleted[1] == 1 calls
                    // ContinueQuest(DataBase.questActiveNum).
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                if (DataBase.dqc == 1 && DataBase.dqid == 1)
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }

            }
            // Enemy Ids 4 to 7 share questCompleted[2] and daily quest 2. For example, killing Id
            // 6 while dqc == 1 and dqid == 2 calls ContinueDailyQuest(2).
            if (EnemyManager.enemies[target].Id == 4 || EnemyManager.enemies[target].Id == 5 || EnemyManager.enemies[target].Id == 6 || EnemyManager.enemies[target].Id == 7)
            {
                if (DataBase.questCompleted[2] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                if (DataBase.dqc == 1 && DataBase.dqid == 2)
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }
            }
            if (EnemyManager.enemies[target].Id == 8 || EnemyManager.enemies[target].Id == 9)
            {
                // Either of two separate quest flags is enough to continue the active quest for
                // enemy Ids 8 and 9.
                if (DataBase.questCompleted[19] == 1 || DataBase.questCompleted[83] == 1)// continuar quests
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                if (DataBase.dqc == 1 && DataBase.dqid == 3)
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }
            }
            if (EnemyManager.enemies[target].Id == 14 || EnemyManager.enemies[target].Id == 15)
            {
                if (DataBase.questCompleted[29] == 1)// continuar quests
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                if (DataBase.dqc == 1 && DataBase.dqid == 5)
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }
            }
            // This group (Ids 12 and 13) uses daily quest 4, and the earlier group for Ids 14 and
            // 15 uses daily quest 5. The daily numbers follow the group, not the order of the if
            // blocks.
            if (EnemyManager.enemies[target].Id == 12 || EnemyManager.enemies[target].Id == 13)
            {
                if (DataBase.questCompleted[30] == 1)// continuar quests
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                if (DataBase.dqc == 1 && DataBase.dqid == 4)
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }
            }
            if (EnemyManager.enemies[target].Id == 16)
            {
                // Enemy Id 16 alone continues the active quest when either questCompleted[84] or
                // questCompleted[44] equals 1.
                if (DataBase.questCompleted[84] == 1 || DataBase.questCompleted[44] == 1)// continuar quests
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                if (DataBase.dqc == 1 && DataBase.dqid == 6)
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }
            }
            if (EnemyManager.enemies[target].Id == 18 || EnemyManager.enemies[target].Id == 19)
            {
                if (DataBase.questCompleted[68] == 1)// continuar quests
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                if (DataBase.dqc == 1 && DataBase.dqid == 7)
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }
            }
            if (EnemyManager.enemies[target].Id == 20 || EnemyManager.enemies[target].Id == 21)
            {
                if (DataBase.questCompleted[100] == 1)// continuar quests
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                if (DataBase.dqc == 1 && DataBase.dqid == 8)
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }
            }
            if (EnemyManager.enemies[target].Id == 22 || EnemyManager.enemies[target].Id == 23)
            {
                if (DataBase.questCompleted[69] == 1)// continuar quests
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                if (DataBase.dqc == 1 && DataBase.dqid == 9)
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }
            }
            if (EnemyManager.enemies[target].Id == 24)
            {
                if (DataBase.questCompleted[85] == 1)// continuar quests
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                if (DataBase.dqc == 1 && DataBase.dqid == 10)
                {
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                }
            }
            // Groups from here on check only a story quest flag and have no daily quest branch.
            if (EnemyManager.enemies[target].Id == 28)
            {
                if (DataBase.questCompleted[108] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
            }
            if (EnemyManager.enemies[target].Id == 29 || EnemyManager.enemies[target].Id == 32)
            {
                if (DataBase.questCompleted[109] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
            }
            // Enemies occupy combatant indices 4 and up, so enemy slot target is combatant target
            // + 4 in the turn and status arrays. A turnsProtect value of 0 or more means this
            // enemy has a protect timer. Each targetProtector entry j that points at it gets its
            // Guard turn count and Guard icon removed, and then Protect is called with this
            // combatant and j.
            if (scriptActionBehaviour.turnsProtect[target + 4] >= 0)
                for (int j = 0; j < ActionBehaviour.targetProtector.Length; j++)
                {
                    if (ActionBehaviour.targetProtector[j] == target + 4)
                    {
                        scriptActionBehaviour.DesactivaNumberTurnsStates(j, "Guard");
                        scriptActionBehaviour.DesactiveStatesImage(j, "Guard");
                        scriptActionBehaviour.Protect(target + 4, j);
                    }
                }
            // The death sound plays only when sound effects are not muted. The rest of the cleanup
            // runs either way.
            if (!DataBase.muteSFX)
            {
                deathAS.Play();
            }
            // enemyDeathAnimators is indexed by enemy slot, the same index as
            // EnemyManager.enemies.
            enemyDeathAnimators[target].SetActive(true);
            // Hp is set to 0 before the slot is cleared, so overkill damage leaves 0 rather than a
            // negative value on this enemy object. Other holders of a reference to the object see
            // that 0.
            EnemyManager.enemies[target].Hp = 0;
            EnemyManager.enemies[target] = null;
            // Marks the dead enemy's combatant index as having passed its turn in the shared
            // TurnBehaviour array.
            TurnBehaviour.passedTurn[target + 4] = true;
            scriptEnemyBehaviour.enemiesGameObjects[target].SetActive(false);
            // MoveEnemies runs as a coroutine over later frames. The protect and status resets
            // below finish in this frame, before it completes.
            StartCoroutine(MoveEnemies(target));
            // This second pass compares targetProtector against target + 4, like the first pass.
            // Matching entries get turnsProtect[target + 4] set to 0 before Protect is called with
            // the same index.
            for (int i = 0; i < ActionBehaviour.targetProtector.Length; i++)
            {
                if (ActionBehaviour.targetProtector[i] == target + 4)
                {
                    scriptActionBehaviour.turnsProtect[target + 4] = 0;
                    scriptActionBehaviour.Protect(target + 4, i);
                }
            }
            // Sets the dead enemy's damage-debuff, poison, fire, curse and bleeding timers to -1,
            // the value below the >= 0 test used for turnsProtect above. As a result, none of that
            // slot's timers remains at 0 or above after the death.
            scriptActionBehaviour.turnsDebuffDmg[target + 4]=-1;
            scriptActionBehaviour.turnsPoison[target + 4]=-1;
            scriptActionBehaviour.turnsFire[target + 4]=-1;
            scriptActionBehaviour.turnsCurse[target + 4]=-1;
            scriptActionBehaviour.turnsBleeding[target + 4]=-1;
        }
    }

}
