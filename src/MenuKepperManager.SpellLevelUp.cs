/*
 * Spends orbs and gold to raise an ally's third spell one level at a time, and lets the player
 * confirm or undo the pending upgrades. UpgradeSpell3 takes both currencies at once, adds them to
 * the running orbsSpent and goldSpent totals and shows the accept and decline buttons.
 * ButtonAcceptLevelUp clears those totals and stores the current levels as the new baseline in
 * initLevelSpell1 to 3. ButtonDeclineLevelUp refunds the totals and restores the levels from that
 * baseline. Every method finds the ally by matching allySlotIdTemp[allyIdTemp] in
 * InitManager.allyRoster, so the selection must stay the same between an upgrade and its accept or
 * decline.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using UnityEngine.SceneManagement;


public partial class MenuKepperManager : MonoBehaviour
{
    /// <summary>
    /// The upgrade applies only when the current LevelSpell3 equals level + 1. For example,
    /// UpgradeSpell3(1) moves 2 to 3 for priceLevelSpells[1] orbs and priceGoldLevelSpells[1] gold.
    /// A mismatched level, a level outside 0 to 3, or too little of either currency changes nothing
    /// but the sprite refresh below.
    /// </summary>
    public void UpgradeSpell3(int level)
    {
        Ally theAlly = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();
        switch (level)
        {
            case 0:
                // Both balances are checked before anything is deducted, so a failed check never
                // takes one currency without the other. currency[currencyId] pays the orbs and
                // currency[0] pays the gold.
                if (theAlly.LevelSpell3 == 1 && DataBase.currency[currencyId] >= priceLevelSpells[0] && DataBase.currency[0] >= priceGoldLevelSpells[0])
                {
                    DataBase.currency[currencyId] -= priceLevelSpells[0];
                    DataBase.currency[0] -= priceGoldLevelSpells[0];
                    // The totals keep growing across repeated upgrades, so decline can refund all
                    // of them at once. For example, upgrades costing 10 and then 20 orbs leave
                    // orbsSpent at 30.
                    orbsSpent += priceLevelSpells[0];
                    goldSpent += priceGoldLevelSpells[0];
                    theAlly.LevelSpell3++;
                    currencySpentObj.SetActive(true);
                    textOrbsSpent.text = orbsSpent.ToString();
                    textGoldSpent.text = goldSpent.ToString();
                    buttonAcceptLevelUpSpell.SetActive(true);
                    buttonDeclineLevelUpSpell.SetActive(true);
                    textOrbes.text = DataBase.currency[currencyId].ToString();
                }
                break;
            case 1:
                if (theAlly.LevelSpell3 == 2 && DataBase.currency[currencyId] >= priceLevelSpells[1] && DataBase.currency[0] >= priceGoldLevelSpells[1])
                {
                    DataBase.currency[currencyId] -= priceLevelSpells[1];
                    DataBase.currency[0] -= priceGoldLevelSpells[1];
                    orbsSpent += priceLevelSpells[1];
                    goldSpent += priceGoldLevelSpells[1];
                    theAlly.LevelSpell3++;
                    currencySpentObj.SetActive(true);
                    textOrbsSpent.text = orbsSpent.ToString();
                    textGoldSpent.text = goldSpent.ToString();
                    buttonAcceptLevelUpSpell.SetActive(true);
                    buttonDeclineLevelUpSpell.SetActive(true);
                    textOrbes.text = DataBase.currency[currencyId].ToString();
                }
                break;
            case 2:
                if (theAlly.LevelSpell3 == 3 && DataBase.currency[currencyId] >= priceLevelSpells[2] && DataBase.currency[0] >= priceGoldLevelSpells[2])
                {
                    DataBase.currency[currencyId] -= priceLevelSpells[2];
                    DataBase.currency[0] -= priceGoldLevelSpells[2];
                    orbsSpent += priceLevelSpells[2];
                    goldSpent += priceGoldLevelSpells[2];
                    theAlly.LevelSpell3++;
                    currencySpentObj.SetActive(true);
                    textOrbsSpent.text = orbsSpent.ToString();
                    textGoldSpent.text = goldSpent.ToString();
                    buttonAcceptLevelUpSpell.SetActive(true);
                    buttonDeclineLevelUpSpell.SetActive(true);
                    textOrbes.text = DataBase.currency[currencyId].ToString();
                }
                break;
            case 3:
                if (theAlly.LevelSpell3 == 4 && DataBase.currency[currencyId] >= priceLevelSpells[3] && DataBase.currency[0] >= priceGoldLevelSpells[3])
                {
                    DataBase.currency[currencyId] -= priceLevelSpells[3];
                    DataBase.currency[0] -= priceGoldLevelSpells[3];
                    orbsSpent += priceLevelSpells[3];
                    goldSpent += priceGoldLevelSpells[3];
                    theAlly.LevelSpell3++;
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
        // The level is used directly as the sprite index, so levelSpellsSprites needs entries up
        // to index 5, the highest level case 3 can reach.
        imgLevelSpells[2].sprite = levelSpellsSprites[theAlly.LevelSpell3];
    }
    public void ButtonAcceptLevelUp()
    {
        if (!DataBase.muteSFX)
        {
            sfxKeeper.clip = audioClipKeeper[1];
            sfxKeeper.Play();
        }
        // Zeroing the totals commits the purchase, so a later decline refunds only upgrades made
        // after this accept.
        orbsSpent = 0;
        goldSpent = 0;
        currencySpentObj.SetActive(false);
        Ally theAlly = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();

        // This snapshot is the point ButtonDeclineLevelUp rolls back to.
        initLevelSpell1 = theAlly.LevelSpell1;
        initLevelSpell2 = theAlly.LevelSpell2;
        initLevelSpell3 = theAlly.LevelSpell3;


        ActuLvlSpells();
        menuInventario.ActuTextCurrencyLobby();
        // Accept sets this flag to true and decline sets it back to false.
        acceptLevelUp = true;
        buttonAcceptLevelUpSpell.SetActive(false);
        buttonDeclineLevelUpSpell.SetActive(false);
    }

    public void ButtonDeclineLevelUp()
    {
        // The refund uses the running totals, so every upgrade since the last accept or decline is
        // returned in one step.
        DataBase.currency[currencyId] += orbsSpent;
        DataBase.currency[0] += goldSpent;
        orbsSpent = 0;
        goldSpent = 0;
        currencySpentObj.SetActive(false);
        textOrbes.text = DataBase.currency[currencyId].ToString();
        Ally theAlly = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();
        // All three levels are restored from the baseline, not only spell 3, and the sprites are
        // then redrawn to match.
        theAlly.LevelSpell1 = initLevelSpell1;
        theAlly.LevelSpell2 = initLevelSpell2;
        theAlly.LevelSpell3 = initLevelSpell3;
        imgLevelSpells[0].sprite = levelSpellsSprites[theAlly.LevelSpell1];
        imgLevelSpells[1].sprite = levelSpellsSprites[theAlly.LevelSpell2];
        imgLevelSpells[2].sprite = levelSpellsSprites[theAlly.LevelSpell3];
        acceptLevelUp = false;
        buttonAcceptLevelUpSpell.SetActive(false);
        buttonDeclineLevelUpSpell.SetActive(false);
    }


}
