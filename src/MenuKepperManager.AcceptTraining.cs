/*
 * Applies or discards a pending training session for the ally selected by
 * allySlotIdTemp[allyIdTemp]. Accepting charges goldTraining from DataBase.currency[0], adds
 * experience from up to three item slots, decrements each consumed item's count in
 * DataBase.currency, resets the slot UI, refreshes the level and experience display, and then
 * re-checks several quests, moving each from state 1 to state 2 and switching the quest board
 * animator when its condition holds. Cancelling clears the same slots and UI without touching
 * currency or experience, and rewrites the three stat panels in white. Both methods read
 * expRequiredTemp for the experience bar and remaining-experience text.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class MenuKepperManager : MonoBehaviour
{
    /// <summary>
    /// Order matters here: the quest 9 and quest 40 counters compare goldTraining against 4000, so
    /// they must run before goldTraining is subtracted and zeroed further down. Experience is added
    /// before ActuLvlAlly, and the level-based quest checks run last, so they see the ally's level
    /// after this training.
    /// </summary>
    public void ButtonAcceptTraining()
    {
        // Plays clip index 2 on the keeper's SFX source unless sound effects are muted; nothing
        // else depends on it.
        if (!DataBase.muteSFX)
        {
            sfxKeeper.clip = audioClipKeeper[2];
            sfxKeeper.Play();
        }

        //QUEST 9 MAIN-------------------------------------------------------------------------------------------------
        if (DataBase.questCompleted[8] == 1)
        {
            // A training counts toward this quest only when the paid gold is exactly 4000; any
            // other cost leaves questInt[8] unchanged.
            if (goldTraining == 4000)
            {
                DataBase.questInt[8] += 1;
            }

            // The threshold is checked even when the counter did not move this time. For example,
            // the fifth 4000-gold training raises questInt[8] from 4 to 5 and completes the quest.
            if (DataBase.questInt[8] >= 5)
            {
                DataBase.questCompleted[8] = 2;
                questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
            }
        }

        // Same pattern as the block above, but it tracks quest slot 40 and needs ten trainings
        // paid at exactly 4000 gold.
        if (DataBase.questCompleted[40] == 1)
        {
            if (goldTraining == 4000)
            {
                DataBase.questInt[40] += 1;
            }

            if (DataBase.questInt[40] >= 10)
            {
                DataBase.questCompleted[40] = 2;
                questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
            }
        }

        //quita el oro pagado por el entrenamiento
        DataBase.currency[0] -= goldTraining;
        // Cleared right after the charge, so the next session starts with no pending cost.
        goldTraining = 0;

        // Precondition: the selected id must exist in InitManager.allyRoster, because ally is used
        // directly below and in the quest checks.
        Ally ally = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();

        // Class picks which class-specific triple earns the bonus. The triples 55-57, 58-60, 62-64
        // and 66-68 earn it for all four classes. Any other Class value reaches default, where no
        // experience is added and no items are consumed, yet the gold has already been charged.
        switch (ally.Class)
        {
            case "STR":

                // The ids must sit in exactly this slot order; the same three items in another
                // order fall to the else branch and get no bonus.
                if (itemIdSlotTraining[0] == 43 && itemIdSlotTraining[1] == 44 && itemIdSlotTraining[2] == 45 ||
                   itemIdSlotTraining[0] == 55 && itemIdSlotTraining[1] == 56 && itemIdSlotTraining[2] == 57 ||
                    itemIdSlotTraining[0] == 58 && itemIdSlotTraining[1] == 59 && itemIdSlotTraining[2] == 60 ||
                     itemIdSlotTraining[0] == 62 && itemIdSlotTraining[1] == 63 && itemIdSlotTraining[2] == 64 || itemIdSlotTraining[0] == 66 && itemIdSlotTraining[1] == 67 && itemIdSlotTraining[2] == 68)
                {
                    Currency item1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                    Currency item2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                    Currency item3 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();

                    // The bonus adds half the summed experience. Example: three items worth 100
                    // each give 300 + 300 * 50 / 100 = 450.
                    ally.Experience += item1.Experience +
                        item2.Experience + item3.Experience +
                        (item1.Experience + item2.Experience +
                        item3.Experience) * 50 / 100;

                    // Item counts are indexed by item id, and each slot's item is consumed once.
                    DataBase.currency[itemIdSlotTraining[0]] -= 1;
                    DataBase.currency[itemIdSlotTraining[1]] -= 1;
                    DataBase.currency[itemIdSlotTraining[2]] -= 1;
                }
                else
                {
                    // An id of 0 marks an empty slot. Without a bonus triple, each filled slot
                    // adds its item's experience and consumes one unit on its own, so partial or
                    // mixed fills still work.
                    if (itemIdSlotTraining[0] != 0)
                    {
                        Currency item1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                        ally.Experience += item1.Experience;
                        DataBase.currency[itemIdSlotTraining[0]] -= 1;
                    }
                    if (itemIdSlotTraining[1] != 0)
                    {
                        Currency item2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                        ally.Experience += item2.Experience;
                        DataBase.currency[itemIdSlotTraining[1]] -= 1;
                    }
                    if (itemIdSlotTraining[2] != 0)
                    {
                        Currency item3 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();
                        ally.Experience += item3.Experience;
                        DataBase.currency[itemIdSlotTraining[2]] -= 1;
                    }
                }
                break;
            case "DEX":
                // DEX uses the same rule as STR, but its class-specific triple is 46-47-48.
                if (itemIdSlotTraining[0] == 46 && itemIdSlotTraining[1] == 47 && itemIdSlotTraining[2] == 48 ||
                    itemIdSlotTraining[0] == 55 && itemIdSlotTraining[1] == 56 && itemIdSlotTraining[2] == 57 ||
                    itemIdSlotTraining[0] == 58 && itemIdSlotTraining[1] == 59 && itemIdSlotTraining[2] == 60 ||
                    itemIdSlotTraining[0] == 62 && itemIdSlotTraining[1] == 63 && itemIdSlotTraining[2] == 64 ||
                    itemIdSlotTraining[0] == 66 && itemIdSlotTraining[1] == 67 && itemIdSlotTraining[2] == 68)
                {
                    Currency item1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                    Currency item2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                    Currency item3 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();

                    ally.Experience += item1.Experience +
                       item2.Experience + item3.Experience +
                       (item1.Experience + item2.Experience +
                       item3.Experience) * 50 / 100;

                    DataBase.currency[itemIdSlotTraining[0]] -= 1;
                    DataBase.currency[itemIdSlotTraining[1]] -= 1;
                    DataBase.currency[itemIdSlotTraining[2]] -= 1;
                }
                else
                {
                    if (itemIdSlotTraining[0] != 0)
                    {
                        Currency item1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                        ally.Experience += item1.Experience;
                        DataBase.currency[itemIdSlotTraining[0]] -= 1;
                    }
                    if (itemIdSlotTraining[1] != 0)
                    {
                        Currency item2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                        ally.Experience += item2.Experience;
                        DataBase.currency[itemIdSlotTraining[1]] -= 1;
                    }
                    if (itemIdSlotTraining[2] != 0)
                    {
                        Currency item3 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();
                        ally.Experience += item3.Experience;
                        DataBase.currency[itemIdSlotTraining[2]] -= 1;
                    }
                }
                break;
            case "RNG":
                // RNG uses the same rule, and its class-specific triple is 49-50-51.
                if (itemIdSlotTraining[0] == 49 && itemIdSlotTraining[1] == 50 && itemIdSlotTraining[2] == 51 ||
                    itemIdSlotTraining[0] == 55 && itemIdSlotTraining[1] == 56 && itemIdSlotTraining[2] == 57 ||
                    itemIdSlotTraining[0] == 58 && itemIdSlotTraining[1] == 59 && itemIdSlotTraining[2] == 60 ||
                    itemIdSlotTraining[0] == 62 && itemIdSlotTraining[1] == 63 && itemIdSlotTraining[2] == 64 ||
                     itemIdSlotTraining[0] == 66 && itemIdSlotTraining[1] == 67 && itemIdSlotTraining[2] == 68)
                {
                    Currency item1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                    Currency item2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                    Currency item3 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();

                    ally.Experience += item1.Experience +
                       item2.Experience + item3.Experience +
                       (item1.Experience + item2.Experience +
                       item3.Experience) * 50 / 100;

                    DataBase.currency[itemIdSlotTraining[0]] -= 1;
                    DataBase.currency[itemIdSlotTraining[1]] -= 1;
                    DataBase.currency[itemIdSlotTraining[2]] -= 1;
                }
                else
                {
                    if (itemIdSlotTraining[0] != 0)
                    {
                        Currency item1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                        ally.Experience += item1.Experience;
                        DataBase.currency[itemIdSlotTraining[0]] -= 1;
                    }
                    if (itemIdSlotTraining[1] != 0)
                    {
                        Currency item2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                        ally.Experience += item2.Experience;
                        DataBase.currency[itemIdSlotTraining[1]] -= 1;
                    }
                    if (itemIdSlotTraining[2] != 0)
                    {
                        Currency item3 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();
                        ally.Experience += item3.Experience;
                        DataBase.currency[itemIdSlotTraining[2]] -= 1;
                    }
                }
                break;
            case "WIS":
                // WIS uses the same rule, and its class-specific triple is 52-53-54.
                if (itemIdSlotTraining[0] == 52 && itemIdSlotTraining[1] == 53 && itemIdSlotTraining[2] == 54 ||
                    itemIdSlotTraining[0] == 55 && itemIdSlotTraining[1] == 56 && itemIdSlotTraining[2] == 57 ||
                    itemIdSlotTraining[0] == 58 && itemIdSlotTraining[1] == 59 && itemIdSlotTraining[2] == 60 ||
                    itemIdSlotTraining[0] == 62 && itemIdSlotTraining[1] == 63 && itemIdSlotTraining[2] == 64 ||
                    itemIdSlotTraining[0] == 66 && itemIdSlotTraining[1] == 67 && itemIdSlotTraining[2] == 68)
                {
                    Currency item1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                    Currency item2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                    Currency item3 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();

                    ally.Experience += item1.Experience +
                       item2.Experience + item3.Experience +
                       (item1.Experience + item2.Experience +
                       item3.Experience) * 50 / 100;

                    DataBase.currency[itemIdSlotTraining[0]] -= 1;
                    DataBase.currency[itemIdSlotTraining[1]] -= 1;
                    DataBase.currency[itemIdSlotTraining[2]] -= 1;
                }
                else
                {
                    if (itemIdSlotTraining[0] != 0)
                    {
                        Currency item1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                        ally.Experience += item1.Experience;
                        DataBase.currency[itemIdSlotTraining[0]] -= 1;
                    }
                    if (itemIdSlotTraining[1] != 0)
                    {
                        Currency item2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                        ally.Experience += item2.Experience;
                        DataBase.currency[itemIdSlotTraining[1]] -= 1;
                    }
                    if (itemIdSlotTraining[2] != 0)
                    {
                        Currency item3 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();
                        ally.Experience += item3.Experience;
                        DataBase.currency[itemIdSlotTraining[2]] -= 1;
                    }
                }
                break;
            // Unknown classes skip experience and item use, while the gold charge and all later UI
            // and quest steps still run.
            default:
                break;
        }

        //Reseteo imagenes
        itemIdSlotTraining[0] = 0;
        // Slots go back to 0, the empty marker that the per-slot checks above rely on, and their
        // images return to spritesTraining[0].
        itemIdSlotTraining[1] = 0;
        itemIdSlotTraining[2] = 0;
        imgSlotTraining[0].sprite = spritesTraining[0];
        imgSlotTraining[1].sprite = spritesTraining[0];
        imgSlotTraining[2].sprite = spritesTraining[0];

        //Guardo el lvl , el exp y el exp necesario actual y actulizo el texto
        ActuLvlAlly((allySlotIdTemp[allyIdTemp])); //actuliza el lvl actual del heroe en el diccionario y en el texto

        // The level text is read after the ActuLvlAlly call for the same id.
        textLvl.text = ally.Level.ToString(); //actuliza el lvl actual del heroe en el diccionario y en el texto
        textLvlSiguiente.text = string.Empty;
        // ExpRemaining runs before the next lines read expRequiredTemp to build the remaining text
        // and the bar.
        ExpRemaining();
        textExp.text = string.Empty;
        textExpRemaining.text = "Exp Remaining: " + (expRequiredTemp - ally.Experience).ToString();
        // The float casts make this a fractional division. For example, 150 experience of 600
        // required fills the bar to 0.25.
        barExp.fillAmount = (float)ally.Experience / (float)expRequiredTemp;

        //actulizo el mesaje de la parte de la talla del personaje
        menuInventario.ActuTextCurrencyLobby();

        //actulizo las runas, textos de exp y desaparecen los botones de confirnar o cancelar entreno
        runesImg.sprite = runesSprite[0];

        // Clears the per-slot name and experience labels; textExpSlotTraining must be at least as
        // long as textSlotTraining.
        for (int e = 0; e < textSlotTraining.Length; e++)
        {
            textSlotTraining[e].text = string.Empty;
            textExpSlotTraining[e].text = string.Empty;
        }

        goldTrainingText.text = string.Empty;

        // Hides the confirm and cancel buttons now that the session is consumed.
        acceptTraning.SetActive(false);
        cancelTraining.SetActive(false);

        //QUEST 5 MAIN---------------------------------------------------------------------------------------------------
        if (DataBase.questCompleted[4] == 1)
        {
            // Sums the levels of all allies in DataBase.allySlotId. Ids with no match in the
            // roster, such as empty slots, add nothing. For example, levels 8, 7 and 5 reach the
            // 20 needed.
            int acc = 0;

            for (int i = 0; i < DataBase.allySlotId.Length; i++)
            {
                if (InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault() != null)
                {
                    acc += InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault().Level;
                }
            }

            if (acc >= 20)
            {
                DataBase.questCompleted[4] = 2;
                questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
            }
        }

        //QUEST 6 MAIN---------------------------------------------------------------------------------------------------
        if (DataBase.questCompleted[5] == 1 && ally.Level >= 10)
        {
            // This quest looks only at the ally just trained, not the whole party.
            DataBase.questCompleted[5] = 2;
            questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
        }

        //QUEST 20 MAIN--------------------------------------------------------------------------------------------------
        if (DataBase.questCompleted[36] == 1)
        {
            // Counts party allies at level 10 or higher; any two of them complete the quest.
            int ach = 0;

            for (int i = 0; i < DataBase.allySlotId.Length; i++)
            {
                if (InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault() != null &&
                    InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault().Level >= 10)
                {
                    ach += 1;
                }
            }

            if (ach >= 2)
            {
                DataBase.questCompleted[36] = 2;
                questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
            }
        }

        //QUEST 21 MAIN--------------------------------------------------------------------------------------------------
        if (DataBase.questCompleted[37] == 1)
        {
            // Same count as above, but each ally needs level 20.
            int and = 0;

            for (int i = 0; i < DataBase.allySlotId.Length; i++)
            {
                if (InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault() != null &&
                    InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault().Level >= 20)
                {
                    and += 1;
                }
            }

            if (and >= 2)
            {
                DataBase.questCompleted[37] = 2;
                questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
            }
        }

        //QUEST 26 MAIN--------------------------------------------------------------------------------------------------
        if (DataBase.questCompleted[42] == 1)
        {
            // Same level sum as quest slot 4, but the party total must reach 50.
            int arm = 0;

            for (int i = 0; i < DataBase.allySlotId.Length; i++)
            {
                if (InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault() != null)
                {
                    arm += InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault().Level;
                }
            }

            if (arm >= 50)
            {
                DataBase.questCompleted[42] = 2;
                questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
            }
        }

        //QUEST 32 MAIN--------------------------------------------------------------------------------------------------
        if (DataBase.questCompleted[79] == 1 && ally.Level >= 30)
        {
            // Checks only the trained ally, which must reach level 30.
            DataBase.questCompleted[79] = 2;
            questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
        }

        //QUEST 42 MAIN----------------------------------------------------------------------------------------------------
        if (DataBase.questCompleted[118] == 1)
        {
            // Counts party allies at level 50 or higher; two are needed.
            int bgm = 0;

            for (int i = 0; i < DataBase.allySlotId.Length; i++)
            {
                if (InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault() != null &&
                    InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault().Level >= 50)
                {
                    bgm += 1;
                }
            }

            if (bgm >= 2)
            {
                DataBase.questCompleted[118] = 2;
                questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
            }
        }
    }

    /// <summary>
    /// Discards the pending session. Item counts, gold and experience stay as they are; only the
    /// selection state and the preview UI are reset. goldTraining is zeroed without touching
    /// DataBase.currency, so nothing was charged.
    /// </summary>
    public void ButtonCancelTraining()
    {
        //capturo el personaje seleccionado
        Ally ally = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();
        //vacio los slots de entrenamiento
        itemIdSlotTraining[0] = 0;
        itemIdSlotTraining[1] = 0;
        itemIdSlotTraining[2] = 0;

        // Restores the empty-slot sprite and hides both buttons, matching the reset done after
        // accepting.
        imgSlotTraining[0].sprite = spritesTraining[0];
        imgSlotTraining[1].sprite = spritesTraining[0];
        imgSlotTraining[2].sprite = spritesTraining[0];
        acceptTraning.SetActive(false);
        cancelTraining.SetActive(false);
        goldTraining = 0;
        goldTrainingText.text = " ";
        textExp.text = string.Empty;
        // Uses the ally's stored experience and the current expRequiredTemp, so it shows the
        // values from before any preview.
        textExpRemaining.text = "Remaining Exp : " + (expRequiredTemp - ally.Experience).ToString();
        textLvlSiguiente.text = string.Empty;
        runesImg.sprite = runesSprite[0];

        // Puts the bar back to the ally's actual progress, using the same fraction as after
        // accepting.
        barExp.fillAmount = (float)ally.Experience / (float)expRequiredTemp;

        for (int i = 0; i < textSlotTraining.Length; i++)
        {
            textSlotTraining[i].text = string.Empty;
            textExpSlotTraining[i].text = string.Empty;
        }

        // Rewrites the three stat columns, indices 0 to 2, in white from the ally's current stats.
        // Each datos array needs at least three entries.
        for (int i = 0; i < 3; i++)
        {
            datosVida[i].color = Color.white;
            datosDmg[i].color = Color.white;
            datosInit[i].color = Color.white;
            datosCrit[i].color = Color.white;
            datosDodge[i].color = Color.white;

            // Only Spanish gets its own labels; English and every other system language use the
            // English labels.
            switch (Application.systemLanguage)
            {
                case SystemLanguage.English:
                    datosVida[i].text = "HP\n" + ally.Hp;
                    datosDmg[i].text = "DMG\n" + ally.MinDamage + " - " + ally.MaxDamage;
                    datosInit[i].text = "INI\n" + ally.Initiative;
                    datosCrit[i].text = "CRIT\n" + ally.Critical;
                    datosDodge[i].text = "DODGE\n" + ally.Dodge;
                    break;
                case SystemLanguage.Spanish:
                    datosVida[i].text = "PV\n" + ally.Hp;
                    datosDmg[i].text = "DAÑO\n" + ally.MinDamage + " - " + ally.MaxDamage;
                    datosInit[i].text = "INI\n" + ally.Initiative;
                    datosCrit[i].text = "CRIT\n" + ally.Critical;
                    datosDodge[i].text = "ESQ\n" + ally.Dodge;
                    break;
                default:
                    datosVida[i].text = "HP\n" + ally.Hp;
                    datosDmg[i].text = "DMG\n" + ally.MinDamage + " - " + ally.MaxDamage;
                    datosInit[i].text = "INI\n" + ally.Initiative;
                    datosCrit[i].text = "CRIT\n" + ally.Critical;
                    datosDodge[i].text = "DODGE\n" + ally.Dodge;
                    break;
            }
        }
    }
}
