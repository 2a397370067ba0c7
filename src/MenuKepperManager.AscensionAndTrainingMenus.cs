/*
 * Handles accepting an ally's ascension and opening the training screens, always acting on the
 * ally whose id is allySlotIdTemp[allyIdTemp]. Accepting ascension spends currencies and gold,
 * raises the ally's ascension level and class stats, rewrites three sets of stat labels, and sets
 * the aura and indicator sprites. It then moves quests that are in state 1 to state 2 and swaps
 * the quest board animator. The training screens show level and experience progress, and open an
 * item picker only for allies below level 50.
 */
#pragma warning disable 434

using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public partial class MenuKepperManager : MonoBehaviour
{
    public void ButtonAcceptAscension()
    {
        infoAscension.SetActive(true);

        if (DataBase.muteSFX == false)
        {
            sfxKeeper.clip = audioClipKeeper[3];
            sfxKeeper.Play();
        }
        // Starting at index 1, each entry of currencyAscendId is subtracted from the currency 21
        // slots further on, so entry 1 reduces currency[22] and entry 3 reduces currency[24].
        for (int i = 1; i < currencyAscendId.Length; i++)
        {
            DataBase.currency[i + 21] -= currencyAscendId[i];
        }
        DataBase.currency[0] -= goldAscension;


        // The selected id must exist in the roster, because the result is used without a null
        // check.
        Ally allyTemp = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();
        allyTemp.AscensionLvl += 1;
        // Only these four class strings add stats; an ally with any other class gets just the
        // ascension level increase.
        switch (allyTemp.Class)
        {
            case "STR":
                allyTemp.Hp += 10;
                allyTemp.Initiative += 2;
                allyTemp.MinDamage += 1;
                allyTemp.MaxDamage += 3;
                allyTemp.Critical += 2;
                allyTemp.Dodge += 1;
                break;


            case "DEX":
                allyTemp.Hp += 8;
                allyTemp.Initiative += 1;
                allyTemp.MinDamage += 2;
                allyTemp.MaxDamage += 5;
                allyTemp.Critical += 1;
                allyTemp.Dodge += 4;
                break;

            case "RNG":
                allyTemp.Hp += 8;
                allyTemp.Initiative += 1;
                allyTemp.MinDamage += 2;
                allyTemp.MaxDamage += 4;
                allyTemp.Critical += 4;
                allyTemp.Dodge+=1;
                break;


            case "WIS":
                allyTemp.Hp += 5;
                allyTemp.Initiative += 4;
                allyTemp.MinDamage += 1;
                allyTemp.MaxDamage += 2;
                allyTemp.Critical += 1;
                allyTemp.Dodge += 1;
                break;

        }
        
        ButtonOpenInfoInfoAscend();

        menuInventario.ActuTextCurrencyLobby();
        // All three label sets get the same values and are reset to white, so any highlight colour
        // from an earlier preview is cleared.
        for (int i = 0; i < 3; i++)
        {
            datosVida[i].color = new Color(1, 1, 1);
            datosDmg[i].color = new Color(1, 1, 1);
            datosInit[i].color = new Color(1, 1, 1);
            datosCrit[i].color = new Color(1, 1, 1);
            datosDodge[i].color = new Color(1, 1, 1);
            // Any language other than English or Spanish falls back to the English labels.
            switch (Application.systemLanguage)
            {
                case SystemLanguage.English:

                    datosVida[i].text = "HP\n" + allyTemp.Hp;
                    datosDmg[i].text = "DMG\n" + allyTemp.MinDamage + " - " + allyTemp.MaxDamage;
                    datosInit[i].text = "INI\n" + allyTemp.Initiative;
                    datosCrit[i].text = "CRIT\n" + allyTemp.Critical;
                    datosDodge[i].text = "DODGE\n" + allyTemp.Dodge;
                    break;

                case SystemLanguage.Spanish:

                    datosVida[i].text = "PV\n" + allyTemp.Hp;
                    datosDmg[i].text = "DAÑO\n" + allyTemp.MinDamage + " - " + allyTemp.MaxDamage;
                    datosInit[i].text = "INI\n" + allyTemp.Initiative;
                    datosCrit[i].text = "CRIT\n" + allyTemp.Critical;
                    datosDodge[i].text = "ESQ\n" + allyTemp.Dodge;
                    break;

                default:
                    datosVida[i].text = "HP\n" + allyTemp.Hp;
                    datosDmg[i].text = "DMG\n" + allyTemp.MinDamage + " - " + allyTemp.MaxDamage;
                    datosInit[i].text = "INI\n" + allyTemp.Initiative;
                    datosCrit[i].text = "CRIT\n" + allyTemp.Critical;
                    datosDodge[i].text = "DODGE\n" + allyTemp.Dodge;
                    break;
            }
        }
        
        buttonAcceptAscend.SetActive(false);
        // The level was just incremented, so this branch runs unless the level was negative before
        // the call.
        if(allyTemp.AscensionLvl >= 1)
        {
            for (int i = 0; i < aurasKeeper.Length; i++)
            {
                aurasKeeper[i].SetActive(true);
                // The indicator sprite depends on class: STR uses sprite 1, DEX 2, RNG 3 and WIS
                // 4, and all three indicator images get the same one. Sprite 0 is kept for the
                // unascended case below.
                switch (allyTemp.Class)
                {
                    case "STR":
                        imgIndicatorAscend[0].sprite = spritesIndicatorAscend[1];
                        imgIndicatorAscend[1].sprite = spritesIndicatorAscend[1];
                        imgIndicatorAscend[2].sprite = spritesIndicatorAscend[1];
                        break;

                    case "DEX":
                        imgIndicatorAscend[0].sprite = spritesIndicatorAscend[2];
                        imgIndicatorAscend[1].sprite = spritesIndicatorAscend[2];
                        imgIndicatorAscend[2].sprite = spritesIndicatorAscend[2];
                        break;

                    case "RNG":
                        imgIndicatorAscend[0].sprite = spritesIndicatorAscend[3];
                        imgIndicatorAscend[1].sprite = spritesIndicatorAscend[3];
                        imgIndicatorAscend[2].sprite = spritesIndicatorAscend[3];
                        break;

                    case "WIS":
                        imgIndicatorAscend[0].sprite = spritesIndicatorAscend[4];
                        imgIndicatorAscend[1].sprite = spritesIndicatorAscend[4];
                        imgIndicatorAscend[2].sprite = spritesIndicatorAscend[4];
                        break;
                }
            }
        }
        else
        {
            for (int i = 0; i < aurasKeeper.Length; i++)
            {
                aurasKeeper[i].SetActive(false);
                imgIndicatorAscend[i].sprite = spritesIndicatorAscend[0];
            }
        }
            

        // Each quest check works the same way: state 1 becomes 2 once its condition holds, and the
        // board animator is switched to controller 1.
        if (DataBase.questCompleted[7] == 1)
        {
            DataBase.questCompleted[7] = 2;
            questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
        }
        if (DataBase.questCompleted[38] == 1)
        {
            // Counts the slot allies whose ascension level is exactly 1. Slot ids with no roster
            // match are skipped, and allies above level 1 are not counted. For example, two slot
            // allies at level 1 give a count of 2, which completes this quest.
            int amountAscended = 0;
            for (int i = 0; i < DataBase.allySlotId.Length; i++)
            {
                if(InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault() != null)
                if (InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault().AscensionLvl == 1)
                        amountAscended++;
            }
            if (amountAscended >= 2)
            {
                DataBase.questCompleted[38] = 2;
                questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
            }
        }
        if (DataBase.questCompleted[81] == 1)
        {
            // This quest completes only when the ally that just ascended has one of these two ids.
            if (allySlotIdTemp[allyIdTemp] == 33 || allySlotIdTemp[allyIdTemp] == 64)
            {
                DataBase.questCompleted[81] = 2;
                questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
            }
        }
        if (DataBase.questCompleted[120] == 1)
        {
            int amountAscended = 0;
            for (int i = 0; i < DataBase.allySlotId.Length; i++)
            {
                if (InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault() != null)
                    if (InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault().AscensionLvl == 1)
                        amountAscended++;
            }
            // Same count as above, but at least ten allies at ascension level 1 are needed.
            if (amountAscended >= 10)
            {
                DataBase.questCompleted[120] = 2;
                questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
            }
        }
    }

    public void ButtonCloseInfoAscension()
    {
        infoAscension.SetActive(false);
    }

    public void ButtonOpenInfoInfoTraining()
    {
        Ally allyTemp = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();
        // The training panel replaces the ascension and spells panels.
        infoAscend.SetActive(false);
        infoSpells.SetActive(false);
        infoTraining.SetActive(true);
        // A level-up that has spent orbs but was not accepted is declined before the values below
        // are read from the ally.
        if (acceptLevelUp == false && orbsSpent > 0)
        {
            ButtonDeclineLevelUp();
        }
        textLvl.text = allyTemp.Level.ToString();
        textLvlSiguiente.text = string.Empty;
        // levelTemp and experienceTemp are seeded from the ally before ExpRemaining runs, and
        // expRequiredTemp is read only after it.
        levelTemp = allyTemp.Level;
        experienceTemp = allyTemp.Experience;
        ExpRemaining();

        textExp.text = string.Empty;
        switch (Application.systemLanguage)
        {
            case SystemLanguage.English:
                textExpRemaining.text = "Remaining Exp: " + (expRequiredTemp - allyTemp.Experience);
                break;
            case SystemLanguage.Spanish:
                textExpRemaining.text = "Exp Requerida: " + (expRequiredTemp - allyTemp.Experience);
                break;
            default:
                textExpRemaining.text = "Remaining Exp: " + (expRequiredTemp - allyTemp.Experience);
                break;
        }
        
        // Casting both values to float keeps the fraction. For example, 30 experience out of 120
        // required fills the bar to 0.25.
        barExp.fillAmount = (float)allyTemp.Experience / (float)expRequiredTemp;
    }

    public void ButtonOpenMenuSelectItemTraining(int slot)
    {
        Ally allyTemp = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();
        // Allies at level 50 or above get no item picker, and the black background is turned off
        // instead.
        if(allyTemp.Level < 50)
        {
            ActiveBlackBg(1);
            // Fills 24 text slots from currencies 43 to 68, skipping currencies 61 and 65.
            // Currencies 43–60 go to slots 0–17, 62–64 to slots 18–20 (offset 44), and 66–68 to
            // slots 21–23 (offset 45).
            for (int i = 43; i < 43 + 26; i++)
            {
                if (i < 43 + 18)
                {
                    itemsTextSlotTraining[i - 43].text = DataBase.currency[i].ToString();
                }
                if (i > 43 + 18 && i < 43 + 22)
                {
                    itemsTextSlotTraining[i - 44].text = DataBase.currency[i].ToString();
                }
                if (i > 43 + 22 && i < 43 + 26)
                {
                    itemsTextSlotTraining[i - 45].text = DataBase.currency[i].ToString();
                }
            }
            // The chosen slot is stored so later item selection knows which training slot it
            // fills.
            slotTrainingSelected = slot;
            menusItemsTraining[slot].SetActive(true);
        }
        else
        {
            DesactiveBlackBg(1);
        }
    }

    /// <summary>
    /// Closes only the picker for this slot and leaves the black background as it is.
    /// </summary>
    public void ButtonCloseMenuSelectItemTraining(int slot)
    {
        menusItemsTraining[slot].SetActive(false);
    }
}
