/*
 * Drives the spell-upgrade view of the ally info panel and also closes the reward info popups. The
 * selected ally is always looked up in InitManager.allyRoster by the id at
 * allySlotIdTemp[allyIdTemp]. ButtonOpenInfoSpell switches the panel to spells, records the ally's
 * three spell levels, chooses the orb currency index and orb sprite from the ally's class and
 * tier, and clears the training widgets. ActuImgSpells paints the border, icon and level sprites.
 * UpgradeSpell1 and UpgradeSpell2 then spend orbs at DataBase.currency[currencyId] plus gold at
 * DataBase.currency[0], so ButtonOpenInfoSpell must run first to set currencyId for the ally being
 * upgraded.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public partial class MenuKepperManager : MonoBehaviour
{
    /// <summary>
    /// Hides the shared reward backdrop and every popup in infoRewards, so it works whichever
    /// reward popup is open; an empty infoRewards array only hides the backdrop.
    /// </summary>
    public void CloseRewardInfo()
    {
        backReward.SetActive(false);
        for (int i = 0; i < infoRewards.Length; i++)
        {
            infoRewards[i].SetActive(false);
        }
    }

    /// <summary>
    /// Entry point of the spells view. It resets the orb and training widgets each time it opens,
    /// so values shown for the previously viewed ally do not carry over.
    /// </summary>
    public void ButtonOpenInfoSpell()
    {
        // Only one of the three info sub-panels stays visible; m_infoTraining is hidden as well,
        // so training widgets never overlap the spell view.
        infoAscend.SetActive(false);
        infoTraining.SetActive(false);
        infoSpells.SetActive(true);
        m_infoTraining.SetActive(false);

        // Icons are refreshed from the same selected id used below, so the spell row and the orb
        // cost always describe the same ally.
        ActuImgSpells(allySlotIdTemp[allyIdTemp]);

        // FirstOrDefault returns null when no roster entry has this id, and the next line would
        // then throw; the selected slot must therefore hold an id present in allyRoster.
        Ally targetAlly = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();
        // These fields store the three spell levels as they were when the view opened, before any
        // UpgradeSpell call raises them.
        initLevelSpell1 = targetAlly.LevelSpell1;
        initLevelSpell2 = targetAlly.LevelSpell2;
        initLevelSpell3 = targetAlly.LevelSpell3;

        // Each class owns a block of five consecutive currency slots, one per tier, starting at
        // index 2. Orb sprites follow the same order shifted down by 2. For example, DEX tier 3
        // gives currencyId 9 and orbsSprites[7]. A class other than these four, or a tier outside
        // 1–5, matches no branch and leaves currencyId and both sprites as they were.
        if (targetAlly.Class == "STR")
        {
            if (targetAlly.Tier == 1)
            {
                // STR tier 1 uses currency slot 2. Index 0 is gold, which the upgrade methods
                // charge separately.
                currencyId = 2;
                orbsImg.sprite = orbsSprites[0];
                orbsSpentImg.sprite =orbsSprites[0];
            }
            if (targetAlly.Tier == 2)
            {
                currencyId = 3;
                orbsImg.sprite = orbsSprites[1];
                orbsSpentImg.sprite = orbsSprites[1];
            }
            if (targetAlly.Tier == 3)
            {
                currencyId = 4;
                orbsImg.sprite = orbsSprites[2];
                orbsSpentImg.sprite = orbsSprites[2];
            }
            if (targetAlly.Tier == 4)
            {
                currencyId = 5;
                orbsImg.sprite = orbsSprites[3];
                orbsSpentImg.sprite = orbsSprites[3];
            }
            if (targetAlly.Tier == 5)
            {
                currencyId = 6;
                orbsImg.sprite = orbsSprites[4];
                orbsSpentImg.sprite = orbsSprites[4];
            }
        }
        // DEX uses currency slots 7–11 and orb sprites 5–9.
        if (targetAlly.Class == "DEX")
        {
            if (targetAlly.Tier == 1)
            {
                currencyId = 7;
                orbsImg.sprite = orbsSprites[5];
                orbsSpentImg.sprite = orbsSprites[5];
            }
            if (targetAlly.Tier == 2)
            {
                currencyId = 8;
                orbsImg.sprite = orbsSprites[6];
                orbsSpentImg.sprite = orbsSprites[6];
            }
            if (targetAlly.Tier == 3)
            {
                currencyId = 9;
                orbsImg.sprite = orbsSprites[7];
                orbsSpentImg.sprite = orbsSprites[7];
            }
            if (targetAlly.Tier == 4)
            {
                currencyId = 10;
                orbsImg.sprite = orbsSprites[8];
                orbsSpentImg.sprite = orbsSprites[8];
            }
            if (targetAlly.Tier == 5)
            {
                currencyId = 11;
                orbsImg.sprite = orbsSprites[9];
                orbsSpentImg.sprite = orbsSprites[9];
            }
        }
        // RNG uses currency slots 12–16 and orb sprites 10–14.
        if (targetAlly.Class == "RNG")
        {
            if (targetAlly.Tier == 1)
            {
                currencyId = 12;
                orbsImg.sprite = orbsSprites[10];
                orbsSpentImg.sprite = orbsSprites[10];
            }
            if (targetAlly.Tier == 2)
            {
                currencyId = 13;
                orbsImg.sprite = orbsSprites[11];
                orbsSpentImg.sprite = orbsSprites[11];
            }
            if (targetAlly.Tier == 3)
            {
                currencyId = 14;
                orbsImg.sprite = orbsSprites[12];
                orbsSpentImg.sprite = orbsSprites[12];
            }
            if (targetAlly.Tier == 4)
            {
                currencyId = 15;
                orbsImg.sprite = orbsSprites[13];
                orbsSpentImg.sprite = orbsSprites[13];
            }
            if (targetAlly.Tier == 5)
            {
                currencyId = 16;
                orbsImg.sprite = orbsSprites[14];
                orbsSpentImg.sprite = orbsSprites[14];
            }
        }
        // WIS uses currency slots 17–21 and orb sprites 15–19, so WIS tier 5 is the highest slot
        // this mapping reaches.
        if (targetAlly.Class == "WIS")
        {
            if (targetAlly.Tier == 1)
            {
                currencyId = 17;
                orbsImg.sprite = orbsSprites[15];
                orbsSpentImg.sprite = orbsSprites[15];
            }
            if (targetAlly.Tier == 2)
            {
                currencyId = 18;
                orbsImg.sprite = orbsSprites[16];
                orbsSpentImg.sprite = orbsSprites[16];
            }
            if (targetAlly.Tier == 3)
            {
                currencyId = 19;
                orbsImg.sprite = orbsSprites[17];
                orbsSpentImg.sprite = orbsSprites[17];
            }
            if (targetAlly.Tier == 4)
            {
                currencyId = 20;
                orbsImg.sprite = orbsSprites[18];
                orbsSpentImg.sprite = orbsSprites[18];
            }
            if (targetAlly.Tier == 5)
            {
                currencyId = 21;
                orbsImg.sprite = orbsSprites[19];
                orbsSpentImg.sprite = orbsSprites[19];
            }
        }
        // Shows the balance of the orb currency just chosen, which is the balance the upgrade
        // buttons will check and spend.
        textOrbes.text = DataBase.currency[currencyId].ToString();

        // Empties all three training slots by setting their item id to 0 and showing
        // spritesTraining[0]. Any half-built training selection is dropped when switching to
        // spells.
        itemIdSlotTraining[0] = 0;
        itemIdSlotTraining[1] = 0;
        itemIdSlotTraining[2] = 0;

        imgSlotTraining[0].sprite = spritesTraining[0];
        imgSlotTraining[1].sprite = spritesTraining[0];
        imgSlotTraining[2].sprite = spritesTraining[0];

        // With no items chosen, the training confirm and cancel buttons are hidden until something
        // is put in a slot again.
        acceptTraning.SetActive(false);
        cancelTraining.SetActive(false);

        goldTraining = 0;
        // A single space, not an empty string, is what the gold label shows when the cost is
        // cleared.
        goldTrainingText.text = " ";

        textExp.text = string.Empty;
        // Remaining experience is expRequiredTemp minus the ally's current experience. For
        // example, 100 required and 40 earned shows "Remaining Exp : 60". expRequiredTemp is not
        // recomputed here and must already hold the value for this ally.
        textExpRemaining.text = "Remaining Exp : " + (expRequiredTemp - targetAlly.Experience).ToString();
        textLvlSiguiente.text = string.Empty;

        runesImg.sprite = runesSprite[0];

        // The float casts keep the ratio fractional. For example, 40 of 100 fills the bar to 0.4,
        // where integer division of the same values would give 0.
        barExp.fillAmount = (float)targetAlly.Experience / (float)expRequiredTemp;

        // Indexes textExpSlotTraining with the length of textSlotTraining, so the two arrays are
        // expected to be the same length.
        for (int i = 0; i < textSlotTraining.Length; i++)
        {
            textSlotTraining[i].text = string.Empty;
            textExpSlotTraining[i].text = string.Empty;
        }
    }
    /// <summary>
    /// Repaints the three spell slots for the ally whose id is numAlly: a class-coloured border,
    /// one icon per spell, and a level badge per spell. It does not touch currencies, so it can be
    /// called on its own to refresh visuals.
    /// </summary>
    public void ActuImgSpells(int numAlly)
    {
        // As in the other lookups, an id missing from allyRoster yields null and the switch on
        // Class throws.
        Ally targetAlly = InitManager.allyRoster.Where(p => p.Id == numAlly).FirstOrDefault();

        // Border indexes run DEX 0, RNG 1, STR 2, WIS 3, which is a different class order from the
        // orb mapping in ButtonOpenInfoSpell. An unknown class leaves the previous borders in
        // place.
        switch (targetAlly.Class)
        {
            case "DEX":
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
            default:
                break;
        }

        // Maps each ally id to three indexes into spriteSpells for spell slots 1, 2 and 3. Several
        // ids reuse the same icons; for example ids 15 and 66 both show 49, 35 and 46. The cases
        // are not in numeric order, so search for an id before adding one to avoid a duplicate
        // case label, which will not compile.
        switch (targetAlly.Id)
        {
            case 1:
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

            case 33:
                imgSpells[0].sprite = spriteSpells[45];
                imgSpells[1].sprite = spriteSpells[56];
                imgSpells[2].sprite = spriteSpells[64];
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
            case 66:
                imgSpells[0].sprite = spriteSpells[49];
                imgSpells[1].sprite = spriteSpells[35];
                imgSpells[2].sprite = spriteSpells[46];
                break;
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
            case 64:
                imgSpells[0].sprite = spriteSpells[100];
                imgSpells[1].sprite = spriteSpells[94];
                imgSpells[2].sprite = spriteSpells[53];
                break;
            case 70:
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

            // An id with no case keeps whatever icons the previous ally left in imgSpells.
            default:
                break;
        }

        // The level value is used directly as a sprite index. The upgrade methods can raise a
        // spell to level 5, which reads levelSpellsSprites[5], so the array needs an entry for
        // every reachable level.
        imgLevelSpells[0].sprite = levelSpellsSprites[targetAlly.LevelSpell1];
        imgLevelSpells[1].sprite = levelSpellsSprites[targetAlly.LevelSpell2];
        imgLevelSpells[2].sprite = levelSpellsSprites[targetAlly.LevelSpell3];
    }

    #region LevelUps

    /// <summary>
    /// Raises spell 1 by one step when the spell is at the level the step expects and both balances
    /// cover the cost. The argument is a zero-based step: step n needs the spell at level n+1 and
    /// leaves it at n+2. For example, UpgradeSpell1(2) only acts on a spell at level 3, charges
    /// priceLevelSpells[2] orbs and priceGoldLevelSpells[2] gold, and leaves it at level 4.
    /// </summary>
    public void UpgradeSpell1(int level)
    {
        // The ally is looked up again on every call rather than cached, so the upgrade follows
        // whichever slot allySlotIdTemp[allyIdTemp] points to at the time of the click.
        Ally targetAlly = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();

        // Each step breaks after at most one increment, so one call never raises a spell by more
        // than one level, even though the new level would satisfy the next case.
        switch (level)
        {
            case 0:
                // Three conditions must all hold: the current level matches this step, there are
                // enough orbs of this ally's currency, and there is enough gold. Because the
                // checks use >=, a balance exactly equal to the price passes and ends at 0. If any
                // check fails, nothing is spent or changed.
                if (targetAlly.LevelSpell1 == 1 && DataBase.currency[currencyId] >= priceLevelSpells[0] && DataBase.currency[0] >= priceGoldLevelSpells[0])
                {
                    // Balances are deducted at once in DataBase.currency, not held pending, so the
                    // shown balance and any later affordability check already reflect this
                    // purchase.
                    DataBase.currency[currencyId] -= priceLevelSpells[0];
                    DataBase.currency[0] -= priceGoldLevelSpells[0];
                    // The running totals add up across calls and across both spells, and nothing
                    // here resets them. For example, two upgrades costing 10 and 20 orbs show 30
                    // spent.
                    orbsSpent += priceLevelSpells[0];
                    goldSpent += priceGoldLevelSpells[0];

                    // Mutates the roster entry in place, so the new level is what later lookups of
                    // this ally see.
                    targetAlly.LevelSpell1++;
                    currencySpentObj.SetActive(true);
                    textOrbsSpent.text = orbsSpent.ToString();
                    textGoldSpent.text = goldSpent.ToString();
                    // After any successful purchase, the spent-currency panel and the accept and
                    // decline buttons are shown, letting the player confirm or reject the
                    // accumulated spend.
                    buttonAcceptLevelUpSpell.SetActive(true);
                    buttonDeclineLevelUpSpell.SetActive(true);

                    // Refreshes the orb label to the reduced balance of the same currencyId that
                    // was charged.
                    textOrbes.text = DataBase.currency[currencyId].ToString();
                }
                break;
            case 1:
                if (targetAlly.LevelSpell1 == 2 && DataBase.currency[currencyId] >= priceLevelSpells[1] && DataBase.currency[0] >= priceGoldLevelSpells[1])
                {
                    DataBase.currency[currencyId] -= priceLevelSpells[1];
                    DataBase.currency[0] -= priceGoldLevelSpells[1];
                    orbsSpent += priceLevelSpells[1];
                    goldSpent += priceGoldLevelSpells[1];

                    targetAlly.LevelSpell1++;
                    currencySpentObj.SetActive(true);
                    textOrbsSpent.text = orbsSpent.ToString();
                    textGoldSpent.text = goldSpent.ToString();
                    buttonAcceptLevelUpSpell.SetActive(true);
                    buttonDeclineLevelUpSpell.SetActive(true);

                    textOrbes.text = DataBase.currency[currencyId].ToString();
                }
                break;
            case 2:
                if (targetAlly.LevelSpell1 == 3 && DataBase.currency[currencyId] >= priceLevelSpells[2] && DataBase.currency[0] >= priceGoldLevelSpells[2])
                {
                    DataBase.currency[currencyId] -= priceLevelSpells[2];
                    DataBase.currency[0] -= priceGoldLevelSpells[2];
                    orbsSpent += priceLevelSpells[2];
                    goldSpent += priceGoldLevelSpells[2];

                    targetAlly.LevelSpell1++;
                    currencySpentObj.SetActive(true);
                    textOrbsSpent.text = orbsSpent.ToString();
                    textGoldSpent.text = goldSpent.ToString();
                    buttonAcceptLevelUpSpell.SetActive(true);
                    buttonDeclineLevelUpSpell.SetActive(true);

                    textOrbes.text = DataBase.currency[currencyId].ToString();
                }
                break;
            case 3:
                if (targetAlly.LevelSpell1 == 4 && DataBase.currency[currencyId] >= priceLevelSpells[3] && DataBase.currency[0] >= priceGoldLevelSpells[3])
                {
                    DataBase.currency[currencyId] -= priceLevelSpells[3];
                    DataBase.currency[0] -= priceGoldLevelSpells[3];
                    orbsSpent += priceLevelSpells[3];
                    goldSpent += priceGoldLevelSpells[3];

                    targetAlly.LevelSpell1++;
                    currencySpentObj.SetActive(true);
                    textOrbsSpent.text = orbsSpent.ToString();
                    textGoldSpent.text = goldSpent.ToString();
                    buttonAcceptLevelUpSpell.SetActive(true);
                    buttonDeclineLevelUpSpell.SetActive(true);

                    textOrbes.text = DataBase.currency[currencyId].ToString();
                }
                break;
            // A step outside 0–3 spends nothing and only repaints the badge below.
            default:
                break;
        }

        // Runs whether or not an upgrade happened, so the badge for slot 0 always matches
        // LevelSpell1 after a click.
        imgLevelSpells[0].sprite = levelSpellsSprites[targetAlly.LevelSpell1];
    }
    /// <summary>
    /// Same stepping, pricing and spend tracking as UpgradeSpell1 but applied to the second spell.
    /// Both spells therefore share currencyId, the two price arrays and the orbsSpent and goldSpent
    /// totals.
    /// </summary>
    public void UpgradeSpell2(int level)
    {
        // Lookup by the current slot id; a missing id gives null and the level check throws.
        Ally targetAlly = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();

        switch (level)
        {
            case 0:
                // Step 0 needs spell 2 at level 1; a spell already past that level is left alone
                // by this case.
                if (targetAlly.LevelSpell2 == 1 && DataBase.currency[currencyId] >= priceLevelSpells[0] && DataBase.currency[0] >= priceGoldLevelSpells[0])
                {
                    DataBase.currency[currencyId] -= priceLevelSpells[0];
                    DataBase.currency[0] -= priceGoldLevelSpells[0];
                    orbsSpent += priceLevelSpells[0];
                    goldSpent += priceGoldLevelSpells[0];

                    targetAlly.LevelSpell2++;
                    currencySpentObj.SetActive(true);
                    textOrbsSpent.text = orbsSpent.ToString();
                    textGoldSpent.text = goldSpent.ToString();
                    buttonAcceptLevelUpSpell.SetActive(true);
                    buttonDeclineLevelUpSpell.SetActive(true);

                    textOrbes.text = DataBase.currency[currencyId].ToString();
                }
                break;
            case 1:
                if (targetAlly.LevelSpell2 == 2 && DataBase.currency[currencyId] >= priceLevelSpells[1] && DataBase.currency[0] >= priceGoldLevelSpells[1])
                {
                    DataBase.currency[currencyId] -= priceLevelSpells[1];
                    DataBase.currency[0] -= priceGoldLevelSpells[1];
                    orbsSpent += priceLevelSpells[1];
                    goldSpent += priceGoldLevelSpells[1];

                    targetAlly.LevelSpell2++;
                    currencySpentObj.SetActive(true);
                    textOrbsSpent.text = orbsSpent.ToString();
                    textGoldSpent.text = goldSpent.ToString();
                    buttonAcceptLevelUpSpell.SetActive(true);
                    buttonDeclineLevelUpSpell.SetActive(true);

                    textOrbes.text = DataBase.currency[currencyId].ToString();
                }
                break;
            case 2:
                if (targetAlly.LevelSpell2 == 3 && DataBase.currency[currencyId] >= priceLevelSpells[2] && DataBase.currency[0] >= priceGoldLevelSpells[2])
                {
                    DataBase.currency[currencyId] -= priceLevelSpells[2];
                    DataBase.currency[0] -= priceGoldLevelSpells[2];
                    orbsSpent += priceLevelSpells[2];
                    goldSpent += priceGoldLevelSpells[2];

                    targetAlly.LevelSpell2++;
                    currencySpentObj.SetActive(true);
                    textOrbsSpent.text = orbsSpent.ToString();
                    textGoldSpent.text = goldSpent.ToString();
                    buttonAcceptLevelUpSpell.SetActive(true);
                    buttonDeclineLevelUpSpell.SetActive(true);

                    textOrbes.text = DataBase.currency[currencyId].ToString();
                }
                break;
            case 3:
                // The last step moves a spell from 4 to 5. A spell at 5 matches no case, so it
                // cannot go higher through this method.
                if (targetAlly.LevelSpell2 == 4 && DataBase.currency[currencyId] >= priceLevelSpells[3] && DataBase.currency[0] >= priceGoldLevelSpells[3])
                {
                    DataBase.currency[currencyId] -= priceLevelSpells[3];
                    DataBase.currency[0] -= priceGoldLevelSpells[3];
                    orbsSpent += priceLevelSpells[3];
                    goldSpent += priceGoldLevelSpells[3];

                    targetAlly.LevelSpell2++;
                    currencySpentObj.SetActive(true);
                    textOrbsSpent.text = orbsSpent.ToString();
                    textGoldSpent.text = goldSpent.ToString();
                    buttonAcceptLevelUpSpell.SetActive(true);
                    buttonDeclineLevelUpSpell.SetActive(true);

                    textOrbes.text = DataBase.currency[currencyId].ToString();
                }
                break;
            default:
                break;
        }

        // Repaints only the second badge, using the same level-as-index lookup as ActuImgSpells.
        imgLevelSpells[1].sprite = levelSpellsSprites[targetAlly.LevelSpell2];
    }
    #endregion
}
