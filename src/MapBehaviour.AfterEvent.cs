/*
 * Applies the outcome of one numbered event choice and rewrites the event panel to show it.
 * AfterEvent first clears the code-added listeners from the three option buttons, then a single
 * switch runs the chosen case. Most cases hide option buttons 0 and 1, bind button 2 to
 * CloseMenus(1), and write eventText and the label of eventOptions[2] in Spanish or English from
 * Application.systemLanguage. Effects land on shared static state: run totals on TurnBehaviour,
 * party members in InitManager.allies, items in InitManager.items, arrays on DataBase, and quest
 * progress through scriptQuestBehaviour.ContinueQuest when a questCompleted flag equals 1. HP
 * changes walk the allies array, replay a portrait animation, keep losses at 1 or above and gains
 * at DataBase.maxHP for that slot or below, then call ActuHPAlliesMap; combat choices only set
 * combate and often eventCombat.
 */
using UnityEngine;

public partial class MapBehaviour : MonoBehaviour
{
    /// <summary>
    /// Takes the index of the chosen outcome and applies it in one pass; nothing is returned, and
    /// every result lands in fields or static state. Indices 0 to 50 and 54 to 84 have cases; 51,
    /// 52, 53 and any other value reach the default branch, so such a call only clears the button
    /// listeners. Each case reads Application.systemLanguage at the moment it runs, so the text
    /// follows the device language at the time of the choice.
    /// </summary>
    public void AfterEvent(int num)
    {
        // Clears code-added listeners on all three option buttons before anything else. Branches
        // below add a fresh CloseMenus listener to button 2; without this clearing, listeners
        // bound by earlier calls would stay attached and run again on the next click. Branches
        // that bind nothing, such as a refused payment or a combat result, leave all three buttons
        // with no code-added listeners at all.
        eventOptionsBtnFunction[0].onClick.RemoveAllListeners();
        eventOptionsBtnFunction[1].onClick.RemoveAllListeners();
        eventOptionsBtnFunction[2].onClick.RemoveAllListeners();

        // Dispatches on the outcome index. Most cases hide option buttons 0 and 1, bind button 2
        // and write the outcome text; the combat cases only set combate and eventCombat and leave
        // eventText and the buttons as they were before this call.
        switch (num)
        {
            // Case 0 has no roll and no cost: it grants 150 gold to the run total and shows the
            // outcome with a single Continue button.
            case 0: // Caballero Muerto - Abrir saco - Carta 110
                // Hiding options 0 and 1 leaves button 2 as the only choice on the panel; it is
                // reused as the Continue button and its label is rewritten below.
                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                // Button 2 gets one listener that calls CloseMenus with 1. Because the top of the
                // method removed earlier listeners, this is the only code-added handler on the
                // button after this call.
                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                // Adds to TurnBehaviour.obtainedGold, the static gold total that the payment cases
                // below test and subtract from; no upper limit is applied here.
                TurnBehaviour.obtainedGold += 150;

                // Spanish devices get the Spanish strings; every other SystemLanguage value lands
                // on default and jumps to the English case, so English is the fallback for all
                // other languages. Each branch sets both the body text and the label of button 2,
                // so the two always come from the same language.
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You have sullied the knight's memory by stealing his belongings. You have obtained 150 Gold.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Has mancillado la memoria del caballero robando sus pertenencias. Has obtenido 150 de Oro.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                break;
            // Case 1 grants nothing. It advances the active quest only when
            // DataBase.questCompleted[13] equals 1; any other value of that flag skips the call,
            // and the rest of the case runs the same.
            case 1: // Caballero Muerto - Dejar Saco - Carta 110
                if (DataBase.questCompleted[13] == 1)
                {
                    // ContinueQuest receives the currently active quest number,
                    // DataBase.questActiveNum, not 13; index 13 only decides whether the call
                    // happens at all.
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You leave his belongings and honor their memory.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Dejas sus pertenencias y honras su memoria.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                break;
            // Case 2 shows the same text as case 1 but has no quest step, so choosing it never
            // advances a quest.
            case 2: // Caballero Muerto - Seguir - Carta 110
                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You leave his belongings and honor their memory.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Dejas sus pertenencias y honras su memoria.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                break;
            // Case 3 combines a quest step gated by questCompleted[14], a 7 HP loss for every ally
            // present and 100 gold. The damage applies with no roll, unlike case 4.
            case 3: // Zarzas - Atravesar - Carta 111
                if (DataBase.questCompleted[14] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                // Walks every ally slot; null slots are skipped, so an empty party slot takes no
                // damage and gets no animation. The same index i addresses allyPortraitsAnimator,
                // so that array needs at least as many entries as InitManager.allies.
                for(int i = 0; i < InitManager.allies.Length; i++)
                {
                    if(InitManager.allies[i] != null)
                    {
                        // Setting the controller to null before assigning
                        // allyPortraitsAnimations[0] gives the portrait a new assignment even when
                        // that same controller was already set. Throughout this method index 0
                        // goes with HP losses and index 1 with HP gains.
                        allyPortraitsAnimator[i].runtimeAnimatorController = null;
                        allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[0];
                        // Example: an ally at 5 Hp ends at -2 and is raised to 1. An ally at 7 Hp
                        // ends at exactly 0 and is also raised to 1, because any result of 0 or
                        // less is raised.
                        InitManager.allies[i].Hp -= 7;

                        if (InitManager.allies[i].Hp <= 0)
                        {
                            InitManager.allies[i].Hp = 1;
                        }
                    }
                }

                // Called once after the loop, so the map display refreshes with every ally's new
                // HP together rather than once per ally.
                ActuHPAlliesMap();

                // The gold is added after the damage; neither step reads the other, so their order
                // does not change the result.
                TurnBehaviour.obtainedGold += 100;

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You use all your strength to destroy the brambles. You have hurt yourself but nothing that can not cure getting 100 Gold.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Usas toda tu fuerza para destrozar las zarzas. Te has hecho daño pero nada que no pueda curar obtener 100 de Oro.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                break;
            // Case 4 rolls once to decide whether the party is hurt; the 100 gold is granted on
            // both outcomes.
            case 4: // Zarzas - Esquivar - Carta 111
                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                // UnityEngine.Random.Range with int arguments excludes the upper bound, so rand is
                // 0 to 100 inclusive, 101 values. The test rand > 40 passes for 41 through 100, 60
                // values, about 59 percent; rand = 40 means no damage, rand = 41 means 10 damage.
                int rand = UnityEngine.Random.Range(0, 101);

                // On a hit each ally present loses 10 and is raised to 1 if the result is 0 or
                // less; an ally at 8 HP ends at 1, one at 25 ends at 15.
                if (rand > 40)
                {
                    for (int i = 0; i < InitManager.allies.Length; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            allyPortraitsAnimator[i].runtimeAnimatorController = null;
                            allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[0];
                            InitManager.allies[i].Hp -= 10;

                            if (InitManager.allies[i].Hp <= 0)
                            {
                                InitManager.allies[i].Hp = 1;
                            }
                        }
                    }
                }

                // Runs on both outcomes; when the roll did not hit, no HP changed and the refresh
                // shows the same values as before.
                ActuHPAlliesMap();

                TurnBehaviour.obtainedGold += 100;

                // Tests the same stored rand a second time instead of rolling again, so the
                // message always matches whether damage was applied above.
                if (rand > 40)
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "Trying to remove the brambles without taking damage, you have become entangled and you have lost 10 health points. You have obtained 100 gold.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Intentando quitar las zarzas sin recibir daño te has enredado y has perdido 10 puntos de vida. Has obtenido 100 de Oro.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }
                }
                else
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You have removed the brambles slowly without taking damage. You have obtained 100 Gold.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Has quitado las zarzas lentamente sin recibir daño. Has obtenido 100 de Oro.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }
                }

                break;
            // Case 5 changes no state: no gold, no HP and no quest step, only the outcome text and
            // the Continue button.
            case 5: // Zarzas - Ignorar - Carta 111
                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You think it's not worth trying to remove the brambles, nor gold. You ignore the chest.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Crees que no vale la pena intentar quitar las zarzas, ni tampoco el oro. Ignoras el cofre.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                break;
            // Case 6 advances the quest when questCompleted[16] equals 1 and then only raises
            // combate. eventCombat is not assigned, so it keeps whatever value it already held;
            // the panel is not rewritten and no button is bound.
            case 6: // Esqueleto - Saquear - Carta 112
                if (DataBase.questCompleted[16] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                combate = true;

                break;
            // Case 7 acts only when the gold total is above 0. Otherwise nothing happens at all:
            // no text, no hidden buttons and no new listener, and the clearing at the top leaves
            // all three buttons without code-added listeners.
            case 7: // Esqueleto - Huir - Carta 112
                if (TurnBehaviour.obtainedGold > 0)
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You have lost all your money but at least you will not face dangerous creatures.";
                            eventOptions[2].text = "Run away";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Has perdido todo tu dinero pero al menos no te enfrentarás a criaturas peligrosas.";
                            eventOptions[2].text = "Huir";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });

                    // Sets the total to 0 instead of subtracting, so all gold is lost whatever the
                    // amount; 40 gold and 4000 gold both end at 0.
                    TurnBehaviour.obtainedGold = 0;
                }

                break;
            // Case 8 rolls for either combat or escape; no currency, HP or quest changes on either
            // outcome.
            case 8: // Esqueleto - Ignorar - Carta 112
                // rand2 is 0 to 100; rand2 > 50 covers 51 through 100, 50 of 101 values, just
                // under half. On that side only combate is set, and eventCombat keeps its previous
                // value.
                int rand2 = UnityEngine.Random.Range(0, 101);

                if (rand2 > 50)
                {
                    combate = true;
                }
                else
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "While you were fleeing, some stones fall on the road and the monsters are left behind.";
                            eventOptions[2].text = "Run away";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Mientras corrías huyendo, unas piedras caen en el camino y encierran a los monstruos.";
                            eventOptions[2].text = "Huir";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });
                }

                break;
            // Case 9 is a paid heal: 200 gold for 15 HP to every ally present. If the total is
            // below 200 the whole case is skipped, including the text and the Continue button.
            case 9: // Tienda del Druida - Pagar - Carta 107
                // The test is >= 200, so exactly 200 is enough and leaves 0 after payment; 250
                // leaves 50, and 199 is refused.
                if(TurnBehaviour.obtainedGold >= 200)
                {
                    for (int i = 0; i < InitManager.allies.Length; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            allyPortraitsAnimator[i].runtimeAnimatorController = null;
                            allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[1];
                            InitManager.allies[i].Hp += 15;

                            // Caps each ally at DataBase.maxHP with the same index as the ally
                            // slot, so maxHP needs an entry for every slot. Example: Hp 40 with
                            // maxHP 50 plus 15 gives 55, cut to 50; Hp 20 gives 35 and stays.
                            if (InitManager.allies[i].Hp > DataBase.maxHP[i])
                            {
                                InitManager.allies[i].Hp = DataBase.maxHP[i];
                            }
                        }
                    }

                    ActuHPAlliesMap();

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You give a bag of Gold to the Wizard and heals you 15 health points.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Entregas una bolsa de Oro al Mago y te cura 15 puntos de vida.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });

                    // Gold is taken only inside the branch that passed the check, so this case
                    // alone cannot push the total below 0.
                    TurnBehaviour.obtainedGold -= 200;
                }

                break;
            // Case 10 costs nothing and heals only on a low roll; both outcomes end with the
            // Continue button bound.
            case 10: // Tienda del Druida - Suplicar - Carta 107
                // rand3 < 25 passes for 0 through 24, 25 of 101 values, about a quarter of the
                // time; 25 itself already fails.
                int rand3 = UnityEngine.Random.Range(0, 101);

                if (rand3 < 25)
                {
                    for (int i = 0; i < InitManager.allies.Length; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            allyPortraitsAnimator[i].runtimeAnimatorController = null;
                            allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[1];
                            // Heal example: Hp 45 with maxHP 50 reaches 55 and is cut to 50; Hp 12
                            // with maxHP 50 ends at 22.
                            InitManager.allies[i].Hp += 10;

                            if (InitManager.allies[i].Hp > DataBase.maxHP[i])
                            {
                                InitManager.allies[i].Hp = DataBase.maxHP[i];
                            }
                        }
                    }

                    ActuHPAlliesMap();

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "It seems that your pleadings had an effect. The Wizard's prayers cure you 10 health points.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Parece que tus suplicas surgen efecto. Las plegarias del Mago te curan 10 puntos de vida.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });
                }
                else
                {
                    // The refusal branch changes no HP and no currency; only the text differs from
                    // the heal branch, and the buttons end the same way.
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "As soon as the Wizard sees you begging, he starts laughing and turns away from you.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "En cuanto el Mago te ve suplicando, empieza a reír y se da la vuelta alejándose de ti.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });
                }

                break;
            // Case 11 advances the quest when questCompleted[15] equals 1 and otherwise changes
            // nothing but the panel. Here the text is written before the buttons are hidden and
            // bound; that order does not change the end state.
            case 11: // Tienda del Druida - Ignorar - Carta 107
                if (DataBase.questCompleted[15] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "It does not seem that you need the faith of his prayers. You decide to ignore the Wizard and continue your march.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "No parece que necesites la fe de sus plegarias. Decides ignorar al Mago y continuar tu marcha.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                break;
            // Case 12 has no roll: it sets combate, selects eventCombat 1 and leaves the panel as
            // it was.
            case 12: // Necromancer - Luchar - Carta 106
                combate = true;
                eventCombat = 1;
                break;
            // Case 13 hides buttons 0 and 1 and binds button 2 before rolling, so those changes
            // stay in place even when the roll leads to combat.
            case 13: // Cueva - Merodear - Carta 103

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                // rand4 > 50 is the success side, 51 through 100, 50 of 101 values; anything from
                // 0 to 50 leads to combat with eventCombat 1.
                int rand4 = UnityEngine.Random.Range(0, 101);

                if (rand4 > 50)
                {
                    // The gate on questCompleted[32] sits inside the success branch, so a quest
                    // advance needs both the flag and a winning roll.
                    if (DataBase.questCompleted[32] == 1)
                    {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }
                    // 200 gold only on the success side; the combat side gives nothing.
                    TurnBehaviour.obtainedGold += 200;
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You carefully enter the cave and manage to plunder it without awakening the beast. You have obtained 200 Gold.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Con mucho cuidado entras en la cueva y logras saquearla sin despertar a la bestia. Has obtenido 200 de Oro ";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }
                }
                else
                {
                    // The break inside this else leaves the switch early; it has the same effect
                    // as the break after the if-else because nothing runs in between.
                    combate = true;
                    eventCombat = 1;
                    break;
                }

                break;
            // Case 14 changes no state; only the outcome text and the Continue button.
            case 14: // Cueva - Ignorar - Carta 103

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You prefer not to get into trouble and continue your way without problems.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Prefieres no meterte en lios y continuas tu camino sin problemas.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                break;
            // Case 15 always grants 150 gold and adds a curse roll that may cost 20 HP to every
            // ally present.
            case 15: // Cofre - Abrir - Carta 104

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                // rand5 > 25 is the cursed side: 26 through 100, 75 of 101 values, roughly three
                // times in four. rand5 = 25 opens the chest without damage; rand5 = 26 costs 20
                // HP.
                int rand5 = UnityEngine.Random.Range(0, 101);

                if (rand5 > 25)
                {
                    for (int i = 0; i < InitManager.allies.Length; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            allyPortraitsAnimator[i].runtimeAnimatorController = null;
                            allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[0];
                            // An ally at 15 drops to -5 and is raised to 1; one at 30 ends at 10.
                            InitManager.allies[i].Hp -= 20;

                            if (InitManager.allies[i].Hp <= 0)
                            {
                                InitManager.allies[i].Hp = 1;
                            }
                        }
                    }
                }

                ActuHPAlliesMap();

                // The gold is granted after the HP step and on both outcomes.
                TurnBehaviour.obtainedGold += 150;

                // rand5 <= 25 is the exact complement of the earlier rand5 > 25 test, so the text
                // shown always corresponds to whether damage was applied.
                if (rand5 <= 25)
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You open the chest without problems it seems that the curse was a lie. You have obtained 150 Gold.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Abres el cofre sin problemas, parece que la maldición era mentira. Has obtenido 150 de Oro.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }
                }
                else
                {
                    // Only the cursed outcome checks questCompleted[33] and advances the quest;
                    // the undamaged outcome never does.
                    if (DataBase.questCompleted[33] == 1)
                    {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "When you open the chest a black mist that immediately absorbs your body. You are cursed and you lose 20 health points. You have obtained 150 Gold.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Al abrir el cofre sale una bruma negra que inmediatamente la absorbe tu cuerpo. Quedas maldecido y pierdes 20 puntos de vida. Has obtenido 150 de Oro.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }
                }

                break;
            // Case 16 rolls for a 50 gold bonus; no HP or quest change on either side.
            case 16: // Cofre - Enterrar - Carta 104

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                // rand6 <= 50 includes 50, so the bonus side covers 0 through 50, 51 of 101
                // values, a little over half.
                int rand6 = UnityEngine.Random.Range(0, 101);

                if (rand6 <= 50)
                {
                    TurnBehaviour.obtainedGold += 50;

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You bury the chest. Making the hole you find a bag of Gold. You have obtained 50 Gold.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Entierras el cofre para que nadie sea maldecido y al hacer el agujero encuentras un saco de Oro. Has obtenido 50 de Oro";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }
                }
                else
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You bury the chest so that no one is cursed.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Entierras el cofre para que nadie sea maldecido.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }
                }

                break;
            // Case 17 changes no state; text and Continue button only.
            case 17: // Cofre - Ignorar - Carta 104

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You leave the chest where it is, you don't want to know anything about chests or curses.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Dejas el cofre donde está, no quieres saber nada de cofres ni maldiciones.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                break;
            // Case 18 is the largest paid heal here: 300 gold for 25 HP per ally present, capped
            // at each slot's maxHP. Below 300 gold nothing happens and no listener is bound.
            case 18://Altar - Rezar - Carta 108

                if (TurnBehaviour.obtainedGold >= 300)
                {

                    for (int i = 0; i < InitManager.allies.Length; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            allyPortraitsAnimator[i].runtimeAnimatorController = null;
                            allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[1];
                            // Example: Hp 10 with maxHP 60 becomes 35; Hp 50 with maxHP 60 would
                            // reach 75 and is cut to 60.
                            InitManager.allies[i].Hp += 25;

                            if (InitManager.allies[i].Hp > DataBase.maxHP[i])
                            {
                                InitManager.allies[i].Hp = DataBase.maxHP[i];
                            }
                        }
                    }

                    ActuHPAlliesMap();

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You make a great offering, you offer 300 gold and the gods bless you by healing 25 health points.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Haces una cuantiosa ofrenda, ofreces 300 de oro y los dioses te bendicen curándote 25 puntos de vida.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });

                    // With exactly 300 gold the total drops to 0; 450 drops to 150.
                    TurnBehaviour.obtainedGold -= 300;
                }

                break;
            // Case 19 is a free prayer: rand7 < 50, 0 through 49, 50 of 101 values, heals 10 per
            // ally; 50 to 100 only shows the failure text.
            case 19://Altar - Suplicar - Carta 108
                int rand7 = UnityEngine.Random.Range(0, 101);

                if (rand7 < 50)
                {
                    for (int i = 0; i < InitManager.allies.Length; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            allyPortraitsAnimator[i].runtimeAnimatorController = null;
                            allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[1];
                            // An ally at 12 with maxHP 40 ends at 22; one at 38 would reach 48 and
                            // is cut to 40.
                            InitManager.allies[i].Hp += 10;

                            if (InitManager.allies[i].Hp > DataBase.maxHP[i])
                            {
                                InitManager.allies[i].Hp = DataBase.maxHP[i];
                            }
                        }
                    }

                    ActuHPAlliesMap();

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You pray to the gods and they respond to your prayers healing you 10 health points.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Rezas a los dioses, responden a tus plegarias curándote 10 puntos de vida.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });
                }
                else
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You pray to the gods but nothing happen.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Rezas a los dioses pero no parece ocurrir nada.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });
                }
                break;
            // Case 20 changes no currency or HP; beyond the panel its only effect is a quest step
            // when questCompleted[34] equals 1.
            case 20://Dioses - Ignorar - Carta 109
                if (DataBase.questCompleted[34] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You do not need the god's blessing. You continue your way.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "No necesitas la bendición de los dioses. Continuas tu camino.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });
                break;
            // Case 21 advances the quest on questCompleted[35] and then starts combat with
            // eventCombat 2; the quest step is not tied to the fight's result.
            case 21://Goblins - Intercambiar - Carta 98
                if (DataBase.questCompleted[35] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                combate = true;
                eventCombat = 2;

                break;
            // Case 22 is a fixed HP cost with no roll and no currency change.
            case 22://Goblins - Huir comida - Carta 98

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                // Each existing ally loses 15. A result of 0 or less is raised to 1.
                for (int i = 0; i < InitManager.allies.Length; i++)
                {
                    if (InitManager.allies[i] != null)
                    {
                        allyPortraitsAnimator[i].runtimeAnimatorController = null;
                        allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[0];
                        InitManager.allies[i].Hp -= 15;

                        if (InitManager.allies[i].Hp <= 0)
                        {
                            InitManager.allies[i].Hp = 1;
                        }
                    }
                }

                ActuHPAlliesMap();

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You throw the rations that you had left and you run. You lose 15 health points.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Lanzas las raciones que te quedaban y sales corriendo como puedes. Pierdes 15 puntos de vida.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                break;
            // Case 23 rolls: rand8 > 50, 51 through 100, 50 of 101 values, leads to combat with
            // eventCombat 3; 0 through 50 escapes with a Run away label on button 2 and no other
            // change.
            case 23://Goblins - Escapar - Carta 98

                int rand8 = UnityEngine.Random.Range(0, 101);

                if (rand8 > 50)
                {
                    combate = true;
                    eventCombat = 3;

                }
                else
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You start running with all your strength and you manage to confuse them.";
                            eventOptions[2].text = "Run away";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Empiezas a correr con todas tu fuerzas y logras despistarlos.";
                            eventOptions[2].text = "Huir";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });
                }

                break;
            // Case 24 mirrors case 0 with candy instead of gold: 150 added to
            // TurnBehaviour.obtainedCandy, with no quest step.
            case 24: // Caballero Muerto - Abrir saco - Carta 114
                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                TurnBehaviour.obtainedCandy += 150;

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You have sullied the knight's memory by stealing his belongings. You have obtained 150 Candies.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Has mancillado la memoria del caballero robando sus pertenencias. Has obtenido 150 Caramelos.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                break;
            // Case 25 uses the same questCompleted[13] gate as case 1, so either case can advance
            // the quest for that flag. Here the buttons are set up before the quest step; the
            // order makes no difference to the end state.
            case 25: // Caballero Muerto - Dejar Saco - Carta 114
                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                if (DataBase.questCompleted[13] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You leave his belongings and honor their memory.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Dejas sus pertenencias y honras su memoria.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                break;
            // Case 26 changes no state, like case 2.
            case 26: // Caballero Muerto - Seguir - Carta 114
                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You leave his belongings and honor their memory.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Dejas sus pertenencias y honras su memoria.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                break;
            // Case 27 mirrors case 3 with candy: 7 HP per ally present and 100 candy, without any
            // quest step.
            case 27: // Zarzas - Atravesar - Carta 115

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                for (int i = 0; i < InitManager.allies.Length; i++)
                {
                    if (InitManager.allies[i] != null)
                    {
                        allyPortraitsAnimator[i].runtimeAnimatorController = null;
                        allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[0];
                        InitManager.allies[i].Hp -= 7;

                        if (InitManager.allies[i].Hp <= 0)
                        {
                            InitManager.allies[i].Hp = 1;
                        }
                    }
                }

                ActuHPAlliesMap();

                TurnBehaviour.obtainedCandy += 100;

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You use all your strength to destroy the brambles. You have hurt yourself but nothing that can not cure getting 100 Candies.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Usas toda tu fuerza para destrozar las zarzas. Te has hecho daño pero nada que no pueda curar obtener 100 Caramelos.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                break;
            // Case 28 mirrors case 4 with candy, but adds the candy before the roll and refreshes
            // HP only inside the damage branch.
            case 28: // Zarzas - Esquivar - Carta 115

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                // Same odds as case 4: rand9 > 40 hits on 60 of 101 values.
                int rand9 = UnityEngine.Random.Range(0, 101);
                // The candy is granted right after rolling, so the 100 arrives whichever way the
                // roll goes.
                TurnBehaviour.obtainedCandy += 100;

                if (rand9 > 40)
                {
                    for (int i = 0; i < InitManager.allies.Length; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            allyPortraitsAnimator[i].runtimeAnimatorController = null;
                            allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[0];
                            InitManager.allies[i].Hp -= 10;

                            if (InitManager.allies[i].Hp <= 0)
                            {
                                InitManager.allies[i].Hp = 1;
                            }
                        }
                    }

                    // The refresh sits inside the hit branch; the no-damage branch changes no HP
                    // and skips it.
                    ActuHPAlliesMap();

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "Trying to remove the brambles without taking damage, you have become entangled and you have lost 10 health points. You have obtained 100 Candies.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Intentando quitar las zarzas sin recibir daño te has enredado y has perdido 10 puntos de vida. Has obtenido 100 Caramelos.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }
                }
                else
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You have removed the brambles slowly without taking damage. You have obtained 100 Candies.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Has quitado las zarzas lentamente sin recibir daño. Has obtenido 100 Caramelos.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }
                }

                break;
            // Case 29 changes no state.
            case 29: // Zarzas - Ignorar - Carta 115

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You think it's not worth trying to remove the brambles, nor candies. You ignore the chest.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Crees que no vale la pena intentar quitar las zarzas, ni tampoco los caramelos. Ignoras el cofre.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                break;
            // Case 30 only sets combate, with no quest gate and without assigning eventCombat,
            // which keeps its previous value.
            case 30: // Esqueleto - Saquear - Carta 116
                combate = true;

                break;
            // Case 31 mirrors case 7 with candy: only a positive candy total triggers the outcome;
            // with no candy the call changes nothing.
            case 31: // Esqueleto - Huir - Carta 116
                if (TurnBehaviour.obtainedCandy > 0)
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You have lost all your candies but at least you will not face dangerous creatures.";
                            eventOptions[2].text = "Run away";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Has perdido todo tus caramelos pero al menos no te enfrentarás a criaturas peligrosas.";
                            eventOptions[2].text = "Huir";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });

                    // The candy total is set to 0 whatever it held; 30 candy and 900 candy both
                    // end at 0.
                    TurnBehaviour.obtainedCandy = 0;
                }

                break;
            // Case 32 repeats case 8: rand10 > 50 sets combate without choosing eventCombat;
            // otherwise the escape text is shown.
            case 32: // Esqueleto - Ignorar - Carta 116
                int rand10 = UnityEngine.Random.Range(0, 101);

                if (rand10 > 50)
                {
                    combate = true;
                }
                else
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "While you were fleeing, some stones fall on the road and the monsters are left behind.";
                            eventOptions[2].text = "Run away";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Mientras corrías huyendo, unas piedras caen en el camino y encierran a los monstruos.";
                            eventOptions[2].text = "Huir";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });
                }

                break;
            // Case 33 mirrors case 9 with candy: at least 200 candy buys 15 HP per ally present,
            // capped at maxHP, and 200 candy is then removed.
            case 33: // Yaga - Pagar - Carta 112

                if(TurnBehaviour.obtainedCandy >= 200)
                {
                    for (int i = 0; i < InitManager.allies.Length; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            allyPortraitsAnimator[i].runtimeAnimatorController = null;
                            allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[1];
                            // Example: Hp 33 with maxHP 45 reaches 48 and is cut to 45.
                            InitManager.allies[i].Hp += 15;

                            if (InitManager.allies[i].Hp > DataBase.maxHP[i])
                            {
                                InitManager.allies[i].Hp = DataBase.maxHP[i];
                            }
                        }
                    }

                    ActuHPAlliesMap();

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You give a bag of Candies to the Wizard and heals you 15 health points.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Entregas una bolsa de Caramelos al Mago y te cura 15 puntos de vida.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });

                    // With 260 candy the total becomes 60; a total of 150 never gets here.
                    TurnBehaviour.obtainedCandy -= 200;
                }

                break;
            // Case 34 repeats case 10's odds: rand11 < 25, 25 of 101 values, heals 10; otherwise
            // only the refusal text.
            case 34: // Yaga - Suplicar - Carta 112
                int rand11 = UnityEngine.Random.Range(0, 101);

                if (rand11 < 25)
                {
                    for (int i = 0; i < InitManager.allies.Length; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            allyPortraitsAnimator[i].runtimeAnimatorController = null;
                            allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[1];
                            InitManager.allies[i].Hp += 10;

                            if (InitManager.allies[i].Hp > DataBase.maxHP[i])
                            {
                                InitManager.allies[i].Hp = DataBase.maxHP[i];
                            }
                        }
                    }

                    ActuHPAlliesMap();

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "It seems that your pleadings had an effect. The Wizard's prayers cure you 10 health points.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Parece que tus suplicas surgen efecto. Las plegarias del Mago te curan 10 puntos de vida.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });
                }
                else
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "As soon as the Wizard sees you begging, he starts laughing and turns away from you.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "En cuanto el Mago te ve suplicando, empieza a reír y se da la vuelta alejándose de ti.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });
                }

                break;
            // Case 35 shows the same text as case 11 but has no quest step, so it changes nothing
            // except the panel.
            case 35: // Yaga - Ignorar - Carta 112
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "It does not seem that you need the faith of his prayers. You decide to ignore the Wizard and continue your march.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "No parece que necesites la fe de sus plegarias. Decides ignorar al Mago y continuar tu marcha.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                break;
            // Case 36 has the same price and effect as case 33, 200 candy for 15 HP per ally
            // present, with different text.
            case 36: // Hada - Pagar - Carta 113
                if (TurnBehaviour.obtainedCandy >= 200)
                {
                    for (int i = 0; i < InitManager.allies.Length; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            allyPortraitsAnimator[i].runtimeAnimatorController = null;
                            allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[1];
                            InitManager.allies[i].Hp += 15;
                            if (InitManager.allies[i].Hp > DataBase.maxHP[i])
                            {
                                InitManager.allies[i].Hp = DataBase.maxHP[i];
                            }
                        }
                    }

                    ActuHPAlliesMap();

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "Smiling he puts his hand on his jacket and pulls out a green potion. You take it and you recover 15 life points.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Sonríe, mete su mano en la chaqueta y saca una poción verde. Te la tomas y recuperas 15 puntos de vida.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });

                    TurnBehaviour.obtainedCandy -= 200;
                }

                break;
            // Case 37 always changes HP: rand14 < 50, 0 through 49, heals 10 per ally; 50 through
            // 100 takes 10 instead. No currency is spent.
            case 37: // Hada - Abrir - Carta 113
                int rand14 = UnityEngine.Random.Range(0, 101);

                if (rand14 < 50)
                {
                    for (int i = 0; i < InitManager.allies.Length; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            allyPortraitsAnimator[i].runtimeAnimatorController = null;
                            allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[1];
                            // Hp 5 with maxHP 30 ends at 15; Hp 25 with maxHP 30 reaches 35 and is
                            // cut to 30.
                            InitManager.allies[i].Hp += 10;

                            if (InitManager.allies[i].Hp > DataBase.maxHP[i])
                            {
                                InitManager.allies[i].Hp = DataBase.maxHP[i];
                            }
                        }
                    }

                    ActuHPAlliesMap();

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "Realizing that you have filled it with small stones to bulge. He quickly pulls out an orange potion from under his jacket. You take it and you recover 10 Health Points.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Se da cuenta que la has llenado de piedras pequeñas para abultar. Rápidamente saca una poción naranja de debajo de su chaqueta. Te la tomas y recuperas 10 puntos de vida.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });
                }
                else
                {
                    // On the losing side an ally at 6 HP falls to -4 and is raised to 1; one at 30
                    // ends at 20.
                    for (int i = 0; i < InitManager.allies.Length; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            allyPortraitsAnimator[i].runtimeAnimatorController = null;
                            allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[0];
                            InitManager.allies[i].Hp -= 10;

                            if (InitManager.allies[i].Hp <= 0)
                            {
                                InitManager.allies[i].Hp = 1;
                            }
                        }
                    }

                    ActuHPAlliesMap();

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "Realizing that you have filled it with small stones to bulge. He quickly pulls out an orange potion from under his jacket. You take it and you lose 10 Health Points.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Se da cuenta que la has llenado de piedras pequeñas para abultar. Rápidamente saca una poción naranja de debajo de su chaqueta. Te la tomas y pierdes 10 Puntos de Vida.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });
                }

                break;
            // Case 38 changes no state.
            case 38: // Hada - Ignorar - Carta 113
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You decide to follow his game and not say anything. You turn around and continue your way.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Decides seguir su juego y no decir nada. Te das media vuelta y continúas tu camino.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                break;
            // Case 39 sets combate and selects eventCombat 4.
            case 39://Leprechaun - Luchar - Carta 106
                combate = true;
                eventCombat = 4;
                break;
            // Case 40 trades candy for currency: it needs at least 250 candy, removes 250 and adds
            // 150 to DataBase.currency[0]. That amount goes to DataBase.currency[0], not to
            // TurnBehaviour.obtainedGold, so it does not count toward the run gold that the
            // payment cases here test.
            case 40: // Estatua - Poner saco - Carta 117

                if (TurnBehaviour.obtainedCandy >= 250)
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "Just by placing the bag at the foot of the statue, another bag exactly the same comes out of a bush from behind. When you pick it up, you turn around and your Candy bag is not there anymore. You have obtained 150 Gold.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Justo al colocar la bolsa a los pies de la estatua, otra bolsa exactamente igual sale de un arbusto justo por detrás. Al recogerla te das la vuelta y tu bolsa de Caramelos no está. Has obtenido 150 de Oro.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });

                    // Example: with 300 candy, obtainedCandy ends at 50 and DataBase.currency[0]
                    // rises by 150; obtainedGold is untouched.
                    DataBase.currency[0] += 150;
                    // The candy is subtracted after the currency is added, but both happen only
                    // inside the passed check, so a refused call changes neither.
                    TurnBehaviour.obtainedCandy -= 250;
                }

                break;
            // Case 41 changes no state.
            case 41: // Estatua - Ignorar - Carta 117

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You watch the statue for a while but nothing happens. You turn around and continue your way.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Observas la estatua durante un rato pero no pasa nada. Te das media vuelta y continúas tu camino.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                break;
            // Case 42 sets combate only; eventCombat keeps its previous value and no quest is
            // checked.
            case 42: // Coven- Luchar - Carta 118
                combate = true;
                break;
            // Case 43 costs HP only, with no roll and no currency change.
            case 43: // Coven - Apagar Fuego - Carta 118
                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                // Each existing ally loses 10. A result of 0 or less is raised to 1.
                for (int i = 0; i < InitManager.allies.Length; i++)
                {
                    if (InitManager.allies[i] != null)
                    {
                        allyPortraitsAnimator[i].runtimeAnimatorController = null;
                        allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[0];
                        InitManager.allies[i].Hp -= 10;

                        if (InitManager.allies[i].Hp <= 0)
                        {
                            InitManager.allies[i].Hp = 1;
                        }
                    }
                }

                ActuHPAlliesMap();

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "When you see the ritual, you decide to put out the flames to see if something happens. However, the only thing you get is to burn yourself while you try. You have lost 10 Health Points.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Al ver el ritual, decides apagar las llamas para ver si ocurre algo. Sin embargo, lo único que consigues es quemarte mientras lo intentas. Has perdido 10 de Puntos de Vida.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                break;
            // Case 44 changes no state.
            case 44: // Coven - Ignorar - Carta 118
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "Symbols and fire do not inspire confidence to you. You prefer to go back where you came from.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Los símbolos y el fuego no te inspiran confianza. Prefieres volver por dónde has venido.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                break;
            // Case 45 checks questCompleted[63] before anything else and then takes HP without a
            // roll.
            case 45://MonsterGrib - Pagar - Carta 110
                if (DataBase.questCompleted[63] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                // Each existing ally loses 7. A result of 0 or less is raised to 1. No gold or
                // candy is given.
                for (int i = 0; i < InitManager.allies.Length; i++)
                {
                    if (InitManager.allies[i] != null)
                    {
                        allyPortraitsAnimator[i].runtimeAnimatorController = null;
                        allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[0];
                        InitManager.allies[i].Hp -= 7;

                        if (InitManager.allies[i].Hp <= 0)
                        {
                            InitManager.allies[i].Hp = 1;
                        }
                    }
                }

                ActuHPAlliesMap();

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You use all your strength to destroy the brambles and you hurt yourself but you have found the role the Magician was talking about. It's a recipe, apparently you should find an Alchemist and bring him 'Hollow dust'.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Usas toda tu fuerza para destrozar las zarzas y te haces daño pero has encontrado el papel del que hablaba el Mago. Es una receta, al parecer debes encontrar un Alquimista y llevarle 'Polvo Hueco'.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }
                break;
            // Case 46 shares the questCompleted[63] gate with case 45, so either choice can
            // advance that quest, and the advance happens before the damage roll whatever its
            // result.
            case 46://MonsterGrib - Robar - Carta 110
                if (DataBase.questCompleted[63] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                // rand12 > 40 hurts on 60 of 101 values, the same split as case 4; 0 through 40
                // takes no HP.
                int rand12 = UnityEngine.Random.Range(0, 101);

                if (rand12 > 40)
                {
                    for (int i = 0; i < InitManager.allies.Length; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            allyPortraitsAnimator[i].runtimeAnimatorController = null;
                            allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[0];
                            InitManager.allies[i].Hp -= 10;

                            if (InitManager.allies[i].Hp <= 0)
                            {
                                InitManager.allies[i].Hp = 1;
                            }
                        }
                    }
                }

                ActuHPAlliesMap();

                // Rechecks the stored rand12, keeping the message consistent with the damage step
                // above.
                if (rand12 > 40)
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "Trying to remove the brambles without taking damage you have tangled. You have lost 10 life points but you have found the role the Wizard was talking about. It's a recipe, apparently you should find an Alchemist and bring him 'Hollow Powder'.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Intentando quitar las zarzas sin recibir daño te has enredado. Has perdido 10 puntos de vida pero has encontrado el papel del que hablaba el Mago. Es una receta, al parecer debes encontrar un Alquimista y llevarle 'Polvo Hueco'.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }
                }
                else
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You have removed the brambles slowly without taking damage. You have found the role the Magician was talking about. It's a recipe, apparently you should find an Alchemist and bring him 'Hollow Powder'.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Has quitado las zarzas lentamente sin recibir daño. Has encontrado el papel del que hablaba el Mago. Es una receta, al parecer debes encontrar un Alquimista y llevarle 'Polvo Hueco'.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }
                }
                break;
            // Case 47 needs at least 500 candy. The quest gate on questCompleted[62], the removal
            // of item 6 and the payment all happen only inside that check; with less candy the
            // call changes nothing.
            case 47://Alchemist - Pagar - Carta 120

                if (TurnBehaviour.obtainedCandy >= 500)
                {
                    if (DataBase.questCompleted[62] == 1)
                    {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You offer him a bag of Candies and while he nibbles them he explains to you in a low voice ... Apparently the only way to find Dullahan is by making a summon. There is a chest with a recipe that seems to explain the process in more detail.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Le ofreces una bolsa de Caramelos y mientras los mordisquea te explica en voz baja... Al parecer la única forma de encontrar a Dullahan es realizando una invocación. Existe un cofre con una receta que parece explicar más detalladamente el proceso. ";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    // Scans only the first three item slots, so InitManager.items needs at least
                    // three entries. Every slot holding Id 6 is emptied, not just the first: two
                    // copies in slots 0 and 2 are both removed.
                    for (int i = 0; i < 3; i++)
                    {
                        if (InitManager.items[i] != null)
                        {
                            if (InitManager.items[i].Id == 6)
                            {
                                // Uses is zeroed on the item object before the slot is cleared, so
                                // anything else still holding that object sees it with no uses
                                // left.
                                InitManager.items[i].Uses = 0;
                                InitManager.items[i] = null;
                            }
                        }
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });

                    // Example: 620 candy becomes 120; exactly 500 becomes 0.
                    TurnBehaviour.obtainedCandy -= 500;
                }

                break;
            // Case 48 has no cost and no gate on its text: the elixir message is shown on every
            // call, whether or not the matching items are carried.
            case 48://Alchemist - Entregar - Carta 120

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "When he sees the recipe and the powder, his face becomes pale and very worried. However, he gets the paper and dust and he turns around while he is preparing a blue Elixir. He gives you the elixir and a note: 'Petrified Statue'.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Al ver la receta y el polvo su rostro se vuelve pálido y muy preocupado. Aún así recoge rápidamente el papel y el polvo, se da la vuelta y allí mismo prepara un brebaje azul. Te ofrece el elixir y una nota: 'Estatua Petrificada'.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                // The quest step needs questCompleted[64] equal to 1 and at least two of the first
                // three slots holding Id 7 or Id 8.
                if (DataBase.questCompleted[64] == 1)
                {
                    // temp counts qualifying slots, not distinct ids: slots holding 7, 8 and
                    // nothing give 2 and pass; 7, 7 and 5 also give 2; a single 8 gives 1 and
                    // fails.
                    int temp = 0;

                    for (int i = 0; i < 3; i++)
                    {
                        if (InitManager.items[i] != null && (InitManager.items[i].Id == 7 || InitManager.items[i].Id == 8))
                        {
                            temp++;
                        }
                    }

                    if (temp >= 2)
                    {
                        // As elsewhere, the active quest number is passed to ContinueQuest; 64
                        // only gates the call.
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }
                }

                // Removal runs after the count; run first, it would empty the slots and temp would
                // always be 0. Items with Id 7 or 8 are removed on every call, whether or not the
                // quest step ran.
                for (int i = 0; i < 3; i++)
                {
                    if (InitManager.items[i] != null)
                    {
                        if (InitManager.items[i].Id == 7)
                        {
                            InitManager.items[i].Uses = 0;
                            InitManager.items[i] = null;
                        }
                        else if (InitManager.items[i].Id == 8)
                        {
                            InitManager.items[i].Uses = 0;
                            InitManager.items[i] = null;
                        }
                    }
                }

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                break;
            // Case 49 shows its text on every call; the quest step depends only on carrying an
            // item with Id 9, not on a questCompleted flag.
            case 49://Statue - Poner Elixir - Carta 121

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "The drop reacts with the surface of the statue. Suddenly it becomes totally blue, the book of his hands falls to the ground and the statue becomes petrified again. The book is about the summon of Dullahan, contains the steps to perform the ritual";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "La gota reacciona con la superficie de la estatua. De repente se vuelve totalmente azul, el libro de sus manos se cae al suelo y la estatua vuelve a petrificarse. El libro trata sobre la invocación de Dullahan, contiene los pasos para realizar el ritual.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                for (int i = 0; i < 3; i++)
                {
                    if (InitManager.items[i] != null)
                    {
                        // ContinueQuest runs once per slot holding Id 9, so two such items in the
                        // first three slots would call it twice before both are removed.
                        if (InitManager.items[i].Id == 9)
                        {
                            scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                            InitManager.items[i].Uses = 0;
                            InitManager.items[i] = null;
                        }
                    }
                }

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });
                break;
            // Case 50 sets combat with eventCombat 5 and also raises eventDone and the static
            // GameQuestBehaviour.checkBoolEvents; it is the only case in this method that touches
            // those two flags.
            case 50:// Dullahan - Combate - Carta 122
                combate = true;
                eventCombat = 5;
                eventDone = true;
                GameQuestBehaviour.checkBoolEvents = true;
                break;
            // Case 54 is weighted toward reward: rand15 < 20, 0 through 19, 20 of 101 values,
            // leads to combat without assigning eventCombat; 20 through 100 grants 2000 gold.
            case 54:// Cueva - Merodear - Carta 126
                int rand15 = UnityEngine.Random.Range(0, 101);

                if (rand15 < 20)
                {
                    combate = true;
                }
                else
                {
                    TurnBehaviour.obtainedGold += 2000;

                    // The gate on questCompleted[73] is checked only on the reward side, after the
                    // gold has been added.
                    if (DataBase.questCompleted[73] == 1)
                    {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "When you open the door a lot of dust comes out, as if it had been closed for a long time. You have found 2000 Gold.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Al abrir la puerta sale mucho polvo, como si hubiera estado cerrada mucho tiempo. Has encontrado 2000 de Oro.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });
                }

                break;
            // Case 55 splits almost evenly: rand16 < 50, 50 of 101 values, sets combate with
            // eventCombat unchanged; otherwise 500 gold and no quest step.
            case 55:// Cueva - Ignorar - Carta 126
                int rand16 = UnityEngine.Random.Range(0, 101);

                if (rand16 < 50)
                {
                    combate = true;
                }
                else
                {
                    TurnBehaviour.obtainedGold += 500;

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "When you open the door a lot of dust comes out, as if it had been closed for a long time. You have found 500 Gold.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Al abrir la puerta sale mucho polvo, como si hubiera estado cerrada mucho tiempo. Has encontrado 500 de Oro.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });
                }

                break;
            // Case 56 changes no state.
            case 56:// Puerta Cerrada - Analizar - Carta 124
                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You approach the door, it is closed and it has a lock. You prefer to do nothing";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Te acercas a la puerta, está cerrada y tiene una cerradura. Prefieres no hacer nada.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                break;
            // Case 57 costs HP only; no roll, no currency, no quest step.
            case 57: // Puerta Cerrada - Forzar - Carta 124
                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                // Each existing ally loses 10. A result of 0 or less is raised to 1.
                for (int i = 0; i < InitManager.allies.Length; i++)
                {
                    if (InitManager.allies[i] != null)
                    {
                        allyPortraitsAnimator[i].runtimeAnimatorController = null;
                        allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[0];
                        InitManager.allies[i].Hp -= 10;

                        if (InitManager.allies[i].Hp <= 0)
                        {
                            InitManager.allies[i].Hp = 1;
                        }
                    }
                }

                ActuHPAlliesMap();

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You moved some rocks. Crossing between them, they collapse causing some stones to hit you. You have lost 10 Health Points";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Al mover unas rocas cruzar entre ellas se derrumban haciendo que algunas piedras te golpeen. Has perdido 10 Puntos de Vida.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                break;
            // Case 58: rand17 < 25, 25 of 101 values, costs 20 HP per ally present; the other 76
            // values grant 250 gold and may advance the quest.
            case 58:// Precipicio - Continuar - Carta 125
                int rand17 = UnityEngine.Random.Range(0, 101);

                if (rand17 < 25)
                {
                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });

                    for (int i = 0; i < InitManager.allies.Length; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            allyPortraitsAnimator[i].runtimeAnimatorController = null;
                            allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[0];
                            // An ally at 18 ends at -2 and is raised to 1; one at 50 ends at 30.
                            InitManager.allies[i].Hp -= 20;

                            if (InitManager.allies[i].Hp <= 0)
                            {
                                InitManager.allies[i].Hp = 1;
                            }
                        }
                    }

                    ActuHPAlliesMap();

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You moved the stones. Trying to pass between the rocks, they collapse again. You have lost 20 Health Points.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Mueves las piedras, intentas pasar entre las rocas y se derrumban otra vez. Has perdido 20 Puntos de Vida.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }
                }
                else
                {
                    // The gold is added before the gate on questCompleted[74]; the two steps do
                    // not depend on each other.
                    TurnBehaviour.obtainedGold += 250;

                    if (DataBase.questCompleted[74] == 1)
                    {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "Moving the stones you find gold scattered on the ground. You have found 250 Gold.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Al mover las piedras encuentras oro esparcido por el suelo. Has encontrado 250 de Oro.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });
                }

                break;
            // Case 59: rand18 < 40, 0 through 39, 40 of 101 values, costs 15 HP per ally present;
            // 40 through 100 passes with no change beyond the text.
            case 59:// Precipicio - Ignorar - Carta 125
                int rand18 = UnityEngine.Random.Range(0, 101);

                if (rand18 < 40)
                {
                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });

                    for (int i = 0; i < InitManager.allies.Length; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            allyPortraitsAnimator[i].runtimeAnimatorController = null;
                            allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[0];
                            // An ally at exactly 15 ends at 0, which counts as 0 or less and is
                            // raised to 1.
                            InitManager.allies[i].Hp -= 15;

                            if (InitManager.allies[i].Hp <= 0)
                            {
                                InitManager.allies[i].Hp = 1;
                            }
                        }
                    }

                    ActuHPAlliesMap();

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You moved the stones. Trying to pass between the rocks, they collapse again. You have lost 15 Health Points.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Mueves las piedras, intentas pasar entre las rocas y se derrumban otra vez. Has perdido 15 Puntos de Vida.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }
                }
                else
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "Carefully you manage to pass between the rocks.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Con mucho cuidado, consigues pasar entre las rocas.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });
                }

                break;
            // Case 60 advances the quest on questCompleted[75] and then always starts combat with
            // eventCombat 6.
            case 60:// Araña - Atacar - Carta 123
                if (DataBase.questCompleted[75] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                combate = true;
                eventCombat = 6;
                break;
            // Case 61: rand19 < 25, 25 of 101 values, costs 20 HP per ally present; otherwise the
            // party passes unharmed. The buttons are set up inside each branch separately, which
            // gives the same end state either way.
            case 61:// Sala de Huevos - Correr - Carta 127
                int rand19 = UnityEngine.Random.Range(0, 101);
                if (rand19 < 25)
                {
                    for (int i = 0; i < InitManager.allies.Length; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            allyPortraitsAnimator[i].runtimeAnimatorController = null;
                            allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[0];
                            InitManager.allies[i].Hp -= 20;

                            if (InitManager.allies[i].Hp <= 0)
                            {
                                InitManager.allies[i].Hp = 1;
                            }
                        }
                    }

                    ActuHPAlliesMap();

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "While you are running, you step on one of the eggs splashing acid and losing 20 Health Points.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Mientras pasas corriendo pisas uno de los huevos salpicándote ácido y perdiendo 20 Puntos de Vida.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });
                }
                else
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You run by without touching an egg. You left the hall unharmed.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Pasas corriendo sin ni si quiera rozar un huevo y sales sano y salvo del pasillo.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });
                }
                break;
            // Case 62: rand20 < 30, 30 of 101 values, leads to combat with eventCombat 6, the same
            // value case 60 uses; otherwise only the unharmed text.
            case 62://  Sala Huevos - Ignorar - Carta 127
                int rand20 = UnityEngine.Random.Range(0, 101);

                if (rand20 < 30)
                {
                    combate = true;
                    eventCombat = 6;
                }
                else
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You run by without touching an egg. You left the hall unharmed.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Pasas corriendo sin ni si quiera rozar un huevo y sales sano y salvo del pasillo.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });
                }
                break;
            // Case 63 spends 200 gold to set DataBase.questInt[83] to 1; nothing is healed or
            // granted. Below 200 gold the flag stays as it was.
            case 63://Ave - Pagar - Carta 130

                if (TurnBehaviour.obtainedGold >= 200)
                {
                    // The flag is set to 1 outright, so paying again on a later call leaves it at
                    // 1 while still taking another 200 gold.
                    DataBase.questInt[83] = 1;

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You bring her a bag of 200 Gold and she gives you a mission available on the board.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Le acercas una bolsa de 200 de Oro y te entrega una misión disponible en el tablón.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });

                    TurnBehaviour.obtainedGold -= 200;
                }
                break;
            // Case 64 spends 500 gold to set both DataBase.questInt[84] and DataBase.questInt[85]
            // to 1 together.
            case 64://Ave - Pagar - Carta 130

                if (TurnBehaviour.obtainedGold >= 500)
                {
                    DataBase.questInt[84] = 1;
                    DataBase.questInt[85] = 1;

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You bring her a bag of 500 Gold and she gives you a mission available on the board.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Le acercas una bolsa de 500 de Oro y te entrega una misión disponible en el tablón.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });

                    TurnBehaviour.obtainedGold -= 500;
                }
                break;
            // Case 65 changes no state.
            case 65://Ave - Eludir - Carta 130

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "Because of her appearance, you decide not to approach her and continue your way.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Por su aspecto, decides no acercarte a ella y continuar tu camino.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });
                break;
            // Case 66 charges 300 gold for 15 HP per ally present, capped at each slot's maxHP;
            // below 300 gold nothing happens.
            case 66:// Mago de Hielo - Pagar - Carta 100
                if (TurnBehaviour.obtainedGold >= 300)
                {
                    for (int i = 0; i < InitManager.allies.Length; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            allyPortraitsAnimator[i].runtimeAnimatorController = null;
                            allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[1];
                            InitManager.allies[i].Hp += 15;

                            if (InitManager.allies[i].Hp > DataBase.maxHP[i])
                            {
                                InitManager.allies[i].Hp = DataBase.maxHP[i];
                            }
                        }
                    }

                    ActuHPAlliesMap();

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You give her 300 Gold. She starts laughing out loud and gives you a green potion. You get 15 Health Points.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Le entregas 300 de Oro. Empieza a reír a carcajadas y te entrega una poción verde. Ganas 15 Puntos de Vida.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });

                    // With 320 gold the total becomes 20.
                    TurnBehaviour.obtainedGold -= 300;
                }

                break;
            // Case 67 is free and checks questCompleted[76] on both sides of the roll, so the
            // quest step does not depend on luck. rand21 < 50, 50 of 101 values, heals 7;
            // otherwise each ally loses 4.
            case 67:// Mago de Hielo - Eludir - Carta 100
                int rand21 = UnityEngine.Random.Range(0, 101);

                if (rand21 < 50)
                {
                    if (DataBase.questCompleted[76] == 1)
                    {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }

                    for (int i = 0; i < InitManager.allies.Length; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            allyPortraitsAnimator[i].runtimeAnimatorController = null;
                            allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[1];
                            // Hp 47 with maxHP 50 reaches 54 and is cut to 50; Hp 10 ends at 17.
                            InitManager.allies[i].Hp += 7;

                            if (InitManager.allies[i].Hp > DataBase.maxHP[i])
                            {
                                InitManager.allies[i].Hp = DataBase.maxHP[i];
                            }
                        }
                    }

                    ActuHPAlliesMap();

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "She starts laughing out loud and gives you a dark potion. You get 7 Health Points";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Empieza a reír a carcajadas y te entrega un brebaje oscuro. Al bebértelo ganas 7 Puntos de Vida";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });
                }
                else
                {
                    if (DataBase.questCompleted[76] == 1)
                    {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }

                    for (int i = 0; i < InitManager.allies.Length; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            allyPortraitsAnimator[i].runtimeAnimatorController = null;
                            allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[0];
                            // An ally at 3 HP ends at -1 and is raised to 1; one at 20 ends at 16.
                            InitManager.allies[i].Hp -= 4;

                            if (InitManager.allies[i].Hp <= 0)
                            {
                                InitManager.allies[i].Hp = 1;
                            }
                        }
                    }

                    ActuHPAlliesMap();

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "She starts laughing out loud and gives you a dark potion. You lose 4 Health Points";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Empieza a reír a carcajadas y te entrega un brebaje oscuro. Al bebértelo pierdes 4 Puntos de Vida";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });
                }

                break;
            // Case 68 hides buttons 0 and 1 and binds button 2 before rolling, so those changes
            // remain even on the combat side.
            case 68:// Caja 1 - Coger regalo - Carta 128
                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                // rand22 > 25, 26 through 100, 75 of 101 values, grants one gift; 0 through 25
                // starts combat with eventCombat 1.
                int rand22 = UnityEngine.Random.Range(0, 101);

                if (rand22 > 25)
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You take the gift quickly and continue your way. (+1 Frozen Gift)";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Coges el regalo rápidamente y sigues tu camino. (+1 Regalo Helado)";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    // The run counter obtainedSpecialEvents and the stored DataBase.currency[65]
                    // rise together by the same amount here and in cases 69 to 71 and 73, keeping
                    // the two in step.
                    TurnBehaviour.obtainedSpecialEvents++;
                    DataBase.currency[65]++;
                }
                else
                {
                    combate = true;
                    eventCombat = 1;
                    break;
                }

                break;
            // Case 69 uses the same odds as case 68 but gives three gifts and may advance the
            // quest on questCompleted[94]; the losing side fights with eventCombat 7.
            case 69:// Cueva Hielo - Entrar - Carta 129
                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                int rand23 = UnityEngine.Random.Range(0, 101);

                if (rand23 > 25)
                {
                    if (DataBase.questCompleted[94] == 1)
                    {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You enter quickly picking up more gifts and run out of the cave. (+3 Frozen Gift)";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Entras rápidamente, recoges más regalos y sales corriendo de la cueva. (+3 Regalo Helado)";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    // Three gifts at once, added to both counters, on the winning side only.
                    TurnBehaviour.obtainedSpecialEvents += 3;
                    DataBase.currency[65]+=3;
                }
                else
                {
                    combate = true;
                    eventCombat = 7;
                    break;
                }

                break;
            // Case 70 converts 100 gold into one gift; below 100 gold nothing happens.
            case 70: // Growly  - Pagar - Carta 129
                if (TurnBehaviour.obtainedGold >= 100)
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You bring her a bag of 100 Gold and she gives you 1 Frozen Gift.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Le acercas una bolsa de 100 de Oro y te entrega 1 Regalo Helado.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });

                    TurnBehaviour.obtainedSpecialEvents++;
                    DataBase.currency[65]++;
                    // Example: 340 gold becomes 240, and both gift counters rise by 1.
                    TurnBehaviour.obtainedGold -= 100;
                }

                break;
            // Case 71 converts 250 gold into three gifts, and only a successful payment checks
            // questCompleted[95] for a quest step.
            case 71://Growly  - Pagar - Carta 133
                if (TurnBehaviour.obtainedGold >= 250)
                {
                    if (DataBase.questCompleted[95] == 1)
                    {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You bring her a bag of 250 Gold and she gives you 3 Frozen Gift.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Le acercas una bolsa de 250 de Oro y te entrega 3 Regalo Helado.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });

                    TurnBehaviour.obtainedSpecialEvents += 3;
                    DataBase.currency[65] += 3;
                    TurnBehaviour.obtainedGold -= 250;
                }
                break;
            // Case 72 changes no currency or HP; beyond the panel its only effect is the quest
            // step gated by questCompleted[97].
            case 72://Nieve - Return - Carta 97

                if (DataBase.questCompleted[97] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You do not need the god's blessing. You continue your way.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "No necesitas la bendición de los dioses. Continuas tu camino.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });
                break;
            // Case 73 always grants one gift with no roll or cost, then checks questCompleted[96]
            // for a quest step.
            case 73: // Caballero Muerto - Carta 131
                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                TurnBehaviour.obtainedSpecialEvents++;
                DataBase.currency[65]++;

                if (DataBase.questCompleted[96] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You have sullied the knight's memory by stealing his belongings. You have obtained 1 Frozen Gift.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Has mancillado la memoria del caballero robando sus pertenencias. Has obtenido 1 Regalo Helado.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                break;
            // Case 74 has case 54's odds with a larger reward: rand24 < 20, 20 of 101 values, sets
            // combate; the rest grant 3000 gold.
            case 74:// Puerta Cerrada - Forzar - Carta 134
                int rand24 = UnityEngine.Random.Range(0, 101);

                if (rand24 < 20)
                {
                    combate = true;
                }
                else
                {
                    // No quest gate on this side, unlike the similar case 54.
                    TurnBehaviour.obtainedGold += 3000;

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "When you open the door a lot of dust comes out, as if it had been closed for a long time. You have found 3000 Gold.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Al abrir la puerta sale mucho polvo, como si hubiera estado cerrada mucho tiempo. Has encontrado 3000 de Oro.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });
                }

                break;
            // Case 75 names the party member whose Class is exactly STR in the outcome text and
            // grants 1000 gold, with no roll.
            case 75:// Puerta Cerrada - Elfo Combate - Carta 136
                // Both names start empty; if no ally has Class STR they stay empty and the shown
                // sentence begins directly with the text after the name.
                string heroName = string.Empty;
                string heroNameEN = string.Empty;

                // Uses a fixed bound of 4 instead of allies.Length, so InitManager.allies needs at
                // least four slots. The loop does not stop on a match: with two STR allies the
                // names from the later slot are used.
                for(int i = 0; i < 4; i++)
                {
                    if (InitManager.allies[i] != null && InitManager.allies[i].Class == "STR")
                    {
                        // Nombre feeds the Spanish text and Name the English text, so both come
                        // from the same ally.
                        heroName = InitManager.allies[i].Nombre;
                        heroNameEN = InitManager.allies[i].Name;
                    }
                }

                // The gate on questCompleted[112] is checked before the gold is added; the order
                // affects neither step.
                if (DataBase.questCompleted[112] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                TurnBehaviour.obtainedGold += 1000;

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = heroNameEN + " open the door with all the strength, breaking them and entering without problems. You have found 1000 of Gold.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = heroName + " abre la puerta con todas sus fuerzas, las rompe y entráis sin problemas. Has encontrado 1000 de Oro.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                break;
            // Case 76 always fights, with eventCombat 8 and no roll.
            case 76://Cueva Escondida - Merodear - Carta 132

                combate = true;
                eventCombat = 8;
                break;
            // Case 77 mirrors case 13 with a larger reward: rand25 > 50, 50 of 101 values, grants
            // 500 gold and may advance the quest on questCompleted[114]; the rest fight with
            // eventCombat 8, the same as case 76.
            case 77://Cueva Escondida - Ignorar - Carta 132

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                int rand25 = UnityEngine.Random.Range(0, 101);

                if (rand25 > 50)
                {
                    if (DataBase.questCompleted[114] == 1)
                    {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }

                    TurnBehaviour.obtainedGold += 500;
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You carefully enter the cave and manage to plunder it without awakening the beast. You have obtained 500 Gold.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Con mucho cuidado entras en la cueva y logras saquearla sin despertar a la bestia. Has obtenido 500 de Oro ";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }
                }
                else
                {
                    combate = true;
                    eventCombat = 8;
                    break;
                }

                break;
            // Case 78 charges 200 gold for 20 HP per ally present, capped at each slot's maxHP;
            // below 200 gold nothing happens.
            case 78: // DeathCultist - Pagar - Carta 137
                if (TurnBehaviour.obtainedGold >= 200)
                {
                    for (int i = 0; i < InitManager.allies.Length; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            allyPortraitsAnimator[i].runtimeAnimatorController = null;
                            allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[1];
                            // Hp 25 with maxHP 40 would reach 45 and is cut to 40; Hp 5 ends at
                            // 25.
                            InitManager.allies[i].Hp += 20;

                            if (InitManager.allies[i].Hp > DataBase.maxHP[i])
                            {
                                InitManager.allies[i].Hp = DataBase.maxHP[i];
                            }
                        }
                    }

                    ActuHPAlliesMap();

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You make a great offering, you offer 200 gold and the gods bless you by healing 20 health points.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Haces una cuantiosa ofrenda, ofreces 200 de oro y los dioses te bendicen curándote 20 puntos de vida.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });

                    TurnBehaviour.obtainedGold -= 200;
                }

                break;
            // Case 79 heals 10 per ally present with no cost or roll and names the party member
            // whose Class is WIS in the text; the quest step is gated by questCompleted[115].
            case 79://DeathCultist - Eludir - Carta 137
                string heroName2 = string.Empty;
                string heroNameEN2 = string.Empty;

                // Same fixed bound of 4 and last-match rule as case 75, here matching WIS.
                for (int i = 0; i < 4; i++)
                {
                    if (InitManager.allies[i] != null && InitManager.allies[i].Class == "WIS")
                    {
                        heroName2 = InitManager.allies[i].Nombre;
                        heroNameEN2 = InitManager.allies[i].Name;
                    }
                }

                if (DataBase.questCompleted[115] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                for (int i = 0; i < InitManager.allies.Length; i++)
                {
                    if (InitManager.allies[i] != null)
                    {
                        allyPortraitsAnimator[i].runtimeAnimatorController = null;
                        allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[1];
                        InitManager.allies[i].Hp += 10;

                        if (InitManager.allies[i].Hp > DataBase.maxHP[i])
                        {
                            InitManager.allies[i].Hp = DataBase.maxHP[i];
                        }
                    }
                }

                ActuHPAlliesMap();

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = heroNameEN2 + " pray to the gods and they respond to the prayers healing you 10 health points.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = heroName2 + " reza a los dioses, responden a sus plegarias curándote 10 puntos de vida.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });
                break;
            // Case 80 trades HP for gold with no roll and no quest step.
            case 80://DeathCultist - Atar- Carta 137
                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                // Each existing ally loses 15. A result of 0 or less is raised to 1. Then 500
                // gold is given.
                for (int i = 0; i < InitManager.allies.Length; i++)
                {
                    if (InitManager.allies[i] != null)
                    {
                        allyPortraitsAnimator[i].runtimeAnimatorController = null;
                        allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[0];
                        InitManager.allies[i].Hp -= 15;

                        if (InitManager.allies[i].Hp <= 0)
                        {
                            InitManager.allies[i].Hp = 1;
                        }
                    }
                }

                ActuHPAlliesMap();

                // The 500 gold is added after every ally's HP has been adjusted and displayed.
                TurnBehaviour.obtainedGold += 500;

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You use all your strength to destroy the brambles. You have hurt yourself but nothing that can not cure getting 500 Gold.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Usas toda tu fuerza para destrozar las zarzas. Te has hecho daño pero nada que no pueda curar obtener 500 de Oro.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                break;
            // Case 81 names the WIS party member, grants 200 gold and may advance the quest on
            // questCompleted[113]. No HP value changes in this case.
            case 81:
                string heroName3 = string.Empty;
                string heroNameEN3 = string.Empty;

                // With no WIS ally both names stay empty and the text begins directly after the
                // empty name.
                for (int i = 0; i < 4; i++)
                {
                    if (InitManager.allies[i] != null && InitManager.allies[i].Class == "WIS")
                    {
                        heroName3 = InitManager.allies[i].Nombre;
                        heroNameEN3 = InitManager.allies[i].Name;
                    }
                }

                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);

                eventOptionsBtnFunction[2].onClick.AddListener(delegate
                {
                    CloseMenus(1);
                });

                ActuHPAlliesMap();

                if (DataBase.questCompleted[113] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                TurnBehaviour.obtainedGold += 200;

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = heroNameEN3 + " removed the brambles nimbly without taking damage. You have obtained 200 Gold.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = heroName3 + " ha quitado las zarzas ágilmente sin recibir daño. Has obtenido 200 de Oro.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        goto case SystemLanguage.English;
                }

                break;
            // Case 82 always fights, with eventCombat 9.
            case 82://DeathCultist - Combate - Carta 138
                combate = true;
                eventCombat = 9;
                break;
            // Case 83 mirrors case 7 and adds a quest step on questCompleted[116]; both the quest
            // step and the wipe to 0 need a positive gold total.
            case 83://DeathCultist - Huir - Carta 138
                if (TurnBehaviour.obtainedGold > 0)
                {
                    if (DataBase.questCompleted[116] == 1)
                    {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You have lost all your money but at least you will not face dangerous creatures.";
                            eventOptions[2].text = "Run away";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Has perdido todo tu dinero pero al menos no te enfrentarás a criaturas peligrosas.";
                            eventOptions[2].text = "Huir";
                            break;
                        default:
                            goto case SystemLanguage.English;
                    }

                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);

                    eventOptionsBtnFunction[2].onClick.AddListener(delegate
                    {
                        CloseMenus(1);
                    });

                    // The wipe comes after the quest step, so ContinueQuest runs while the gold
                    // total still holds its old value.
                    TurnBehaviour.obtainedGold = 0;
                }

                break;
            // Case 84 rolls twice up front: rand27 decides whether an ally is struck, and rand28
            // picks the first ally slot to try.
            case 84://DeathCultist - Evitar -Carta 139
                // rand27 is 0 to 100; rand27 > 70 covers 71 through 100, 30 of 101 values, about
                // three times in ten. rand28 uses Range(0, 4), so it is 0, 1, 2 or 3.
                int rand27 = UnityEngine.Random.Range(0, 101);
                int rand28 = UnityEngine.Random.Range(0, 4);
                bool result = false;

                    if (rand27 > 70)
                    {
                    // Draws slots until it hits a non-null ally, so the loop ends only once one of
                    // slots 0 to 3 holds an ally. Example: rand28 = 2 with slot 2 empty rerolls,
                    // say to 0; if slot 0 is filled, that ally is struck. Exactly one ally is
                    // affected.
                    while (!result)
                    {
                        if (InitManager.allies[rand28] != null)
                        {
                            allyPortraitsAnimator[rand28].runtimeAnimatorController = null;
                            allyPortraitsAnimator[rand28].runtimeAnimatorController = allyPortraitsAnimations[0];
                            // Sets Hp to exactly 1 instead of subtracting, so the result does not
                            // depend on the ally's current HP and no floor check is needed.
                            InitManager.allies[rand28].Hp = 1;
                            result = true;
                        }
                        else
                        {
                            rand28 = UnityEngine.Random.Range(0, 4);
                        }
                    }

                    ActuHPAlliesMap();

                    switch (Application.systemLanguage)
                        {
                            case SystemLanguage.English:
                                eventText.text = "Upon entering, enemies notice it and they attack one of your allies leaving it almost lifeless.";
                                eventOptions[2].text = "Run away";
                                break;
                            case SystemLanguage.Spanish:
                                eventText.text = "Al entrar, los enemigos se percatan, arremeten contra uno de tus aliados y lo dejan casi sin vida. ";
                                eventOptions[2].text = "Huir";
                                break;
                            default:
                                goto case SystemLanguage.English;
                        }

                        eventButtons[0].SetActive(false);
                        eventButtons[1].SetActive(false);

                        eventOptionsBtnFunction[2].onClick.AddListener(delegate
                        {
                            CloseMenus(1);
                        });
                    }
                    else
                    {
                        // The escape side changes no HP or currency; both sides label button 2 as
                        // Run away.
                        switch (Application.systemLanguage)
                        {
                            case SystemLanguage.English:
                                eventText.text = "You manage to enter stealthily, saving your ally and coming out victorious of a possible death";
                                eventOptions[2].text = "Run away";
                                break;
                            case SystemLanguage.Spanish:
                                eventText.text = "Consigues entrar sigilosamente, salvando a tu aliado y saliendo victoriosos de una posible muerte.";
                                eventOptions[2].text = "Huir";
                                break;
                            default:
                                goto case SystemLanguage.English;
                        }

                        eventButtons[0].SetActive(false);
                        eventButtons[1].SetActive(false);

                        eventOptionsBtnFunction[2].onClick.AddListener(delegate
                        {
                            CloseMenus(1);
                        });
                    }

                break;
            // Reached by 51, 52, 53 and any index outside 0 to 84; nothing happens beyond the
            // listener clearing at the top.
            default:
                break;
        }
    }
}
