/*
 * Fills the event panel with one randomly chosen encounter. ChooseEvents rolls a number from 0 to
 * 100 and uses SelecMapManager.mapSelectedNum to pick one of six act ranges; inside that act, the
 * roll picks the event. For that event it sets the picture, the title, the body and three option
 * labels, and binds each option button to AfterEvent with a fixed id. It then dims options the
 * player cannot use, reading shared static state in TurnBehaviour, InitManager, DataBase and
 * GameQuestBehaviour. The panel reset at the top must run before any wiring, because every branch
 * adds listeners rather than replacing them.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class MapBehaviour : MonoBehaviour
{
    /// <summary>
    /// num is used only as the first argument to ControlSfx. The method returns nothing: its
    /// results are the states of the panel's UI objects and of eventFlag. No guard covers a map
    /// number outside the act ranges. For a mapSelectedNum above 86 none of the act blocks run. The
    /// panel is still activated, the overlays are hidden and the buttons have no runtime listeners.
    /// The image and the texts keep their previous contents.
    /// </summary>
    private void ChooseEvents(int num)
    {
        int randomEventMap = 0;
        // Random.Range with int arguments excludes the upper bound, so the roll covers 0 to 100
        // inclusive, 101 possible values. Every act splits this range with strict greater-than
        // tests, so the lowest bucket of an act gets one more value than its neighbours. In the
        // first act, 0..25 holds 26 values and 26..50, 51..75 and 76..100 hold 25 each.
        randomEventMap = UnityEngine.Random.Range(0, 101);
        // The sound call comes before any panel work. It forwards num unchanged, with the constant
        // 4 as the second argument.
        ControlSfx(num, 4);
        // eventFlag is raised before any act test, so it ends up true even in the case where no
        // act range matches the selected map.
        eventFlag = true;
        // Both animator controllers are assigned again on every call, before their objects are
        // switched on. Each time the panel opens, the backgrounds therefore run the controllers
        // held in eventBGAnimation and ObtainedItemBGAnimation.
        eventBGAnimator.runtimeAnimatorController = eventBGAnimation;
        ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
        // Both background objects are activated unconditionally. Nothing in this method switches
        // them off again, so hiding the panel is left to other code.
        eventBG.SetActive(true);
        ObtainedItemGameObjectBG.SetActive(true);
        // Hides all three overlay objects so that no overlay from a previous event carries over.
        // Branches below activate again only the overlays for the options they dim. Some branches
        // first dim an option and then hide its overlay again once a required item or ally is
        // found.
        eventButtonsTransparente[0].SetActive(false);
        eventButtonsTransparente[1].SetActive(false);
        eventButtonsTransparente[2].SetActive(false);
        // Removing runtime listeners is required because every branch below uses AddListener.
        // Without it, a button would also fire the AfterEvent calls of every event shown earlier,
        // in addition to the current one. RemoveAllListeners leaves persistent listeners set in
        // the Inspector untouched.
        eventOptionsBtnFunction[0].onClick.RemoveAllListeners();
        eventOptionsBtnFunction[1].onClick.RemoveAllListeners();
        eventOptionsBtnFunction[2].onClick.RemoveAllListeners();

        // The six act blocks are separate if statements, not an else-if chain. Their
        // mapSelectedNum ranges do not overlap, so at most one runs: up to 20, 21 to 40, 41 to 43,
        // 44 to 63, 64 to 66 and 67 to 86. This first range also takes zero and any negative map
        // number.
        if (SelecMapManager.mapSelectedNum <= 20) //First act EVENTS
        {
            // First-act buckets: 76..100 Forgotten Knight, 51..75 Thorny Chest, 26..50 Ambush,
            // 0..25 Unknown Mage. For example, a roll of 75 fails this test and lands in the
            // Thorny Chest branch, while 76 lands here.
            if (randomEventMap > 75)
            {
                //Forgotten Knight Event
                eventImage.sprite = eventSprites[0];
                // Each option button is bound to its own event id. The first act uses ids 0
                // through 11, three per event in button order. Each delegate captures only a
                // constant, so the id it passes cannot be changed by anything after this call. The
                // third-act Forgotten Knight binds these same three ids.
                eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(0); });
                eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(1); });
                eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(2); });
                // The language switch sets strings only. English and Spanish have their own cases,
                // and the default case repeats the English text, so every other system language is
                // shown in English. The three option labels must stay in the same order as the
                // three buttons wired just above, or the text would describe the wrong id.
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventTitle.text = "Forgotten Knight";
                        eventText.text = "You found a dead knight with a few coins in his hand ... Will you remove the little fortune that remains to the memory of the forgotten knight or will you honor his memory leaving him alone?";
                        // The amounts inside the labels are plain text. This method never changes
                        // gold, candy or health, so the numbers shown here are not computed from
                        // anything.
                        eventOptions[0].text = "You steal his money and you dishonor his memory. (+150 Gold)";
                        eventOptions[1].text = "You leave his belongings and bury his remains.";
                        eventOptions[2].text = "You run away.";
                        break;
                    // The Spanish case rewrites title, body and all three options. A wording
                    // change therefore has to be made in this case, the English case and the
                    // default case separately.
                    case SystemLanguage.Spanish:
                        eventTitle.text = "Caballero Olvidado";
                        eventText.text = "Encuentras un caballero muerto con unas pocas monedas en su mano... ¿Serás capaz de quitar la poca fortuna que le queda al recuerdo del caballero olvidado u honrarás su memoría dejándole en paz?";
                        eventOptions[0].text = "Robas su dinero y deshonras su memoria. (+150 Oro)";
                        eventOptions[1].text = "Dejas sus pertenencias y entierras sus restos.";
                        eventOptions[2].text = "Huyes.";
                        break;
                    default:
                        eventTitle.text = "Forgotten Knight";
                        eventText.text = "You found a dead knight with a few coins in his hand ... Will you remove the little fortune that remains to the memory of the forgotten knight or will you honor his memory leaving him alone?";
                        eventOptions[0].text = "You steal his money and you dishonor his memory. (+150 Gold)";
                        eventOptions[1].text = "You leave his belongings and bury his remains.";
                        eventOptions[2].text = "You run away.";
                        break;
                }
            }
            else if (randomEventMap > 50 && randomEventMap <= 75)
            {
                //Thorny Chest Event
                eventImage.sprite = eventSprites[3];
                // Thorny Chest, for rolls 51 to 75, with ids 3, 4 and 5. The ally-act Thorny Chest
                // binds id 5 to its ignore button as well.
                eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(3); });
                eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(4); });
                eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(5); });
                // No availability check follows this switch, so all three chest options stay as
                // the reset at the top left them, whatever the player's gold.
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventTitle.text = "Thorny Chest";
                        eventText.text = "You find a chest among brambles. Will you be reckless enough to open it?";
                        eventOptions[0].text = "You remove all brambles by force. (-7 HP) (+100 Gold)";
                        // The 60% figure is only a description: no random draw for it happens in
                        // this method, and the roll made at the top is not reused for it.
                        eventOptions[1].text = "You try to remove the brambles without hurting yourself. (60% prob. -10 HP) (+100 Gold)";
                        eventOptions[2].text = "You ignore the chest.";
                        break;
                    case SystemLanguage.Spanish:
                        eventTitle.text = "Cofre Espinoso";
                        eventText.text = "Te encuentras un cofre entre zarzas. ¿Serás lo suficientemente imprudente como para abrirlo?";
                        eventOptions[0].text = "Quitas todas las zarzas a la fuerza. (-7 PV)(+100 Oro)";
                        eventOptions[1].text = "Intentas quitar las zarzas sin hacerte daño. (60% prob. -10 PV)(+100 Oro)";
                        eventOptions[2].text = "Ignoras el cofre.";
                        break;
                    default:
                        eventTitle.text = "Thorny Chest";
                        eventText.text = "You find a chest among brambles. Will you be reckless enough to open it?";
                        eventOptions[0].text = "You remove all brambles by force. (-7 HP) (+100 Gold)";
                        eventOptions[1].text = "You try to remove the brambles without hurting yourself. (60% prob. -10 HP) (+100 Gold)";
                        eventOptions[2].text = "You ignore the chest.";
                        break;
                }
            }
            else if (randomEventMap > 25 && randomEventMap <= 50)
            {
                //Ambush Event
                eventImage.sprite = eventSprites[1];
                // Ambush, for rolls 26 to 50, with ids 6, 7 and 8. It is the only first-act event
                // whose option text depends on the player's current gold.
                eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(6); });
                eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(7); });
                eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(8); });
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventTitle.text = "Ambush";
                        eventText.text = "Bloodthirsty eyes have been chasing you through the forest to find all your money. Will you run away in terror or will you face them?";
                        eventOptions[0].text = "You fight!";
                        // The surrender label shows the exact gold that would be handed over,
                        // built by string concatenation. With 340 gold it ends in '(-340 Gold)'.
                        // With zero or negative gold the amount is left off and the option is
                        // dimmed after the switch.
                        if (TurnBehaviour.obtainedGold <= 0)
                        {
                            eventOptions[1].text = "You gave them all of your money and you run away.";
                        }
                        else
                        {
                            eventOptions[1].text = "You gave them all of your money and you run away. (-" + TurnBehaviour.obtainedGold + " Gold)";
                        }
                        eventOptions[2].text = "You try to run away. (50% of running away)";
                        break;
                    // The Spanish case makes the same gold test with its own strings, so the
                    // amount appears only when obtainedGold is above zero in every language.
                    case SystemLanguage.Spanish:
                        eventTitle.text = "Emboscada";
                        eventText.text = "Unos ojos sedientos de sangre han estado persiguiéndote por el bosque para dar con todo tu dinero. ¿Huirás despavorido o te enfrentarás a ellos?";
                        eventOptions[0].text = "¡Luchas!";
                        if (TurnBehaviour.obtainedGold <= 0)
                        {
                            eventOptions[1].text = "Das todo tu dinero y huyes.";
                        }
                        else
                        {
                            eventOptions[1].text = "Das todo tu dinero y huyes. (-" + TurnBehaviour.obtainedGold + " Oro)";
                        }
                        eventOptions[2].text = "Intentas huir. (50% de escapar)";
                        break;
                    // The default case is identical to the English one, including the conditional
                    // amount, so any other language also gets the gold figure.
                    default:
                        eventTitle.text = "Ambush";
                        eventText.text = "Bloodthirsty eyes have been chasing you through the forest to find all your money. Will you run away in terror or will you face them?";
                        eventOptions[0].text = "You fight!";
                        if (TurnBehaviour.obtainedGold <= 0)
                        {
                            eventOptions[1].text = "You gave them all of your money and you run away.";
                        }
                        else
                        {
                            eventOptions[1].text = "You gave them all of your money and you run away. (-" + TurnBehaviour.obtainedGold + " Gold)";
                        }
                        eventOptions[2].text = "You try to run away. (50% of running away)";
                        break;
                }

                // The gold test is made again outside the language switch, so dimming is done once
                // for all languages. Zero or negative gold dims the surrender option: its overlay
                // is activated and both its button image and its label drop to half alpha. The
                // listener for id 7 bound above stays attached; only the overlay and the colours
                // change here.
                if (TurnBehaviour.obtainedGold <= 0)
                {
                    eventButtonsTransparente[1].SetActive(true);
                    // White at 0.5 alpha is the dimmed look used throughout this method. Where an
                    // option is re-enabled, the code writes white at full alpha back.
                    eventOptionsBtnFunction[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                    eventOptions[1].color = new Color(1f, 1f, 1f, 0.5f);

                }


            }
            else if (randomEventMap <= 25)
            {
                //Unknown Mage Event
                eventImage.sprite = eventSprites[2];
                // Unknown Mage, for rolls 0 to 25, with ids 9, 10 and 11. This is the largest
                // first-act bucket, with 26 values, because 0 is included.
                eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(9); });
                eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(10); });
                eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(11); });
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventTitle.text = "Unknown Mage";
                        eventText.text = "You met an old friend, the Unknown Mage. He can heal you in exchange for a few coins.";
                        // The 200-gold price in this label is the same figure tested after the
                        // switch. The two must be edited together, since nothing links them.
                        eventOptions[0].text = "You give him 200 Gold. (Heals 15)";
                        eventOptions[1].text = "You beg him. (25% prob. of Healing 10)";
                        eventOptions[2].text = "You ignore him.";
                        break;
                    case SystemLanguage.Spanish:
                        eventTitle.text = "Mago Desconocido";
                        eventText.text = "Te encuentras con un viejo amigo, el Mago Desconocido, capaz de sanarte a cambio de unas pocas monedas.";
                        eventOptions[0].text = "Le das 200 de Oro. (Cura 15)";
                        eventOptions[1].text = "Le suplicas. (25% prob. de Cura 10)";
                        eventOptions[2].text = "Le ignoras.";
                        break;
                    default:
                        eventTitle.text = "Unknown Mage";
                        eventText.text = "You met an old friend, the Unknown Mage. He can heal you in exchange for a few coins.";
                        eventOptions[0].text = "You give him 200 Gold. (Heals 15)";
                        eventOptions[1].text = "You beg him. (25% prob. of Healing 10)";
                        eventOptions[2].text = "You ignore him.";
                        break;
                }


                // Only the paid option is checked: exactly 200 gold keeps it bright and 199 dims
                // it. Begging and ignoring have no cost and are never dimmed here.
                if (TurnBehaviour.obtainedGold < 200)
                {
                    eventButtonsTransparente[0].SetActive(true);
                    eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                    eventOptions[0].color = new Color(1f, 1f, 1f, 0.5f);
                }
            }
        }

        // Second act, for map numbers 21 to 40. It uses the same four 25-value buckets as the
        // first act and ids 12 through 23. Its pictures are eventSprites 4 to 7, with the
        // Sanctuary on index 7 and the Howls on index 6.
        if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) // Second Act EVENTS
        {
            // Example: a roll of 76 or more shows the cave; 76 is also the lowest value of this
            // bucket in the first act.
            if (randomEventMap > 75)
            {
                //Mysterious Cave Event
                eventImage.sprite = eventSprites[4];
                // Mysterious Cave, with ids 12, 13 and 14. The ignore button of the fourth-act and
                // ally-act caves is also bound to id 14, so those buttons reach AfterEvent with
                // the same argument as this one. Nothing is dimmed for this event.
                eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(12); });
                eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(13); });
                eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(14); });
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventTitle.text = "Mysterious Cave";
                        eventText.text = "You discover a strange cave, there are animal tracks at the entrance and a strange sound is heard inside. Do you want to see what's inside?";
                        eventOptions[0].text = "You rush towards the suspicious noise.";
                        // The 50% chance and the 200 gold are text only; no draw or gold change
                        // happens in this method.
                        eventOptions[1].text = "You try to enter stealth (50% prob. +200 Gold)";
                        eventOptions[2].text = "You follow your way without paying attention.";
                        break;
                    case SystemLanguage.Spanish:
                        eventTitle.text = "Extraña Cueva";
                        eventText.text = "Descubres una extraña cueva, en la entrada hay huellas de animal y se escucha un extraño sonido dentro. ¿No sientes ganas de saber qué hay dentro?";
                        eventOptions[0].text = "Te avalanzas hacia el ruido sospechoso.";
                        eventOptions[1].text = "Intentas entrar en sigilo (50% prob. +200 Oro)";
                        eventOptions[2].text = "Sigues tu camino sin prestar atención.";
                        break;
                    default:
                        eventTitle.text = "Mysterious Cave";
                        eventText.text = "You discover a strange cave, there are animal tracks at the entrance and a strange sound is heard inside. Do you want to see what's inside?";
                        eventOptions[0].text = "You rush towards the suspicious noise.";
                        eventOptions[1].text = "You try to enter stealth (50% prob. +200 Gold)";
                        eventOptions[2].text = "You follow your way without paying attention.";
                        break;
                }

            }
            else if (randomEventMap > 50 && randomEventMap <= 75)
            {
                //Forgotten treasure Event
                eventImage.sprite = eventSprites[5];
                // Rolls 51 to 75 show the event titled Cursed Treasure, with ids 15, 16 and 17. No
                // availability check follows, so all three options stay as the reset left them.
                eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(15); });
                eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(16); });
                eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(17); });
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventTitle.text = "Cursed Treasure";
                        // Each language case is a separate literal. A wording change must be made
                        // in the English case, the Spanish case and the default case, which
                        // repeats English.
                        eventText.text = "You find a chest with a note: 'Everyone who tries to open this chest will be cursed for life.";
                        eventOptions[0].text = "Open the chest without hesitation (+150 Gold) (75% prob -20 HP)";
                        eventOptions[1].text = "You bury it (50% prob +50 Gold)";
                        eventOptions[2].text = "You ignore the chest.";
                        break;
                    case SystemLanguage.Spanish:
                        eventTitle.text = "Tesoro Maldito";
                        eventText.text = "Encuentras un cofre con una nota: Todo aquel que intente abrir este cofre será maldecido de por vida.";
                        eventOptions[0].text = "Abres el cofre sin dudar (+150 Oro) (75% prob. -20 PV)";
                        eventOptions[1].text = "Acabas de enterrarlo (50% prob. +50 Oro)";
                        eventOptions[2].text = "Dejas el cofre tal cual está.";
                        break;
                    default:
                        eventTitle.text = "Cursed Treasure";
                        eventText.text = "You find a chest with a note: 'Everyone who tries to open this chest will be cursed for life.";
                        eventOptions[0].text = "Open the chest without hesitation (+150 Gold) (75% prob -20 HP)";
                        eventOptions[1].text = "You bury it (50% prob +50 Gold)";
                        eventOptions[2].text = "You ignore the chest.";
                        break;
                }

            }
            else if (randomEventMap > 25 && randomEventMap <= 50)
            {
                //Sactuary Event
                eventImage.sprite = eventSprites[7];
                // Sanctuary, for rolls 26 to 50, with ids 18, 19 and 20. The fourth-act Sanctuary
                // binds ids 18 and 19 again, and the ally-act Sanctuary binds id 20 to its third
                // button.
                eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(18); });
                eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(19); });
                eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(20); });
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventTitle.text = "Sanctuary";
                        eventText.text = "You find a sanctuary next to the road, it looks like a sacred place. Do you like to pray?";
                        // The 300-gold cost in the label matches the threshold tested after the
                        // switch.
                        eventOptions[0].text = "You make an offering. (-300 Gold) (Heal 25)";
                        eventOptions[1].text = "You pray to your god. (50% prob. Heal 10)";
                        eventOptions[2].text = "You don't do anything.";
                        break;
                    case SystemLanguage.Spanish:
                        eventTitle.text = "Santuario";
                        eventText.text = "Te encuentras un santuario al lado del camino, parece un lugar sagrado. Quizás unas plegarias te irán bien, tú decides.";
                        eventOptions[0].text = "Haces una ofrenda. (-300 Oro) (Cura 25)";
                        eventOptions[1].text = "Rezas a tu dios. (50% prob. Cura 10)";
                        eventOptions[2].text = "No haces nada.";
                        break;
                    default:
                        eventTitle.text = "Sanctuary";
                        eventText.text = "You find a sanctuary next to the road, it looks like a sacred place. Do you like to pray?";
                        eventOptions[0].text = "You make an offering. (-300 Gold) (Heal 25)";
                        eventOptions[1].text = "You pray to your god. (50% prob. Heal 10)";
                        eventOptions[2].text = "You don't do anything.";
                        break;
                }

                // The offering costs 300 gold: with 299 or less it is dimmed, and with 300 it
                // stays bright. Praying and doing nothing are never dimmed here.
                if (TurnBehaviour.obtainedGold < 300)
                {
                    eventButtonsTransparente[0].SetActive(true);
                    eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                    eventOptions[0].color = new Color(1f, 1f, 1f, 0.5f);
                }


            }
            else if (randomEventMap <= 25)
            {
                //Howl Event
                eventImage.sprite = eventSprites[6];
                // Howls, for rolls 0 to 25, with ids 21, 22 and 23. No option depends on gold, so
                // no availability check follows the text.
                eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(21); });
                eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(22); });
                eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(23); });
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventTitle.text = "Howls";
                        eventText.text = "You hear a howl and when you turn you watch two wolves. Will you try to run away or will you face them?";
                        eventOptions[0].text = "I want to face them!";
                        // The health loss in this label is text only; this method does not read or
                        // change health.
                        eventOptions[1].text = "You throw food and you run away. (-15 HP)";
                        eventOptions[2].text = "You run. (50% escape)";
                        break;
                    case SystemLanguage.Spanish:
                        eventTitle.text = "Aullidos";
                        eventText.text = "Escuchas unos aullidos y al girarte observas dos lobos. ¿Intentarás huir o te enfrentarás a ellos?";
                        eventOptions[0].text = "Te enfrentas a los lobos.";
                        eventOptions[1].text = "Lanzas comida y huyes. (-15 PV)";
                        eventOptions[2].text = "Corres. (50% prob. escapar)";
                        break;
                    default:
                        eventTitle.text = "Howls";
                        eventText.text = "You hear a howl and when you turn you watch two wolves. Will you try to run away or will you face them?";
                        eventOptions[0].text = "I want to face them!";
                        eventOptions[1].text = "You throw food and you run away. (-15 HP)";
                        eventOptions[2].text = "You run. (50% escape)";
                        break;
                }

            }
        }

        // Special act, for map numbers 41 to 43 only. It splits the roll into seven events:
        // 85..100 (16 values), then five 14-value buckets (71..84, 57..70, 43..56, 29..42,
        // 15..28), and 0..14 (15 values). Pictures come from specialEventsSprites instead of
        // eventSprites, and costs are in candy (TurnBehaviour.obtainedCandy) instead of gold.
        if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43) //Special Act EVENTS
        {
            // Example: a roll of 84 misses this test and is caught by the Thorny Chest bucket; 85
            // shows the knight.
            if (randomEventMap > 84)
            {
                //Forgotten Knight Event
                eventImage.sprite = specialEventsSprites[0];
                // Special-act knight, with ids 24, 25 and 26. The fourth-act Forgotten Knight
                // binds 25 and 26 to its second and third buttons, and changes only the first
                // option.
                eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(24); });
                eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(25); });
                eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(26); });
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventTitle.text = "Forgotten Knight";
                        eventText.text = "You found a dead knight with a bag in his hand ... Will you remove the little fortune that remains to the memory of the forgotten knight or will you honor his memory leaving him alone?";
                        eventOptions[0].text = "You steal his bag and you dishonor his memory. (+150 Candy)";
                        eventOptions[1].text = "You leave his belongings and bury his remains.";
                        eventOptions[2].text = "You run away.";
                        break;
                    case SystemLanguage.Spanish:
                        eventTitle.text = "Caballero Olvidado";
                        eventText.text = "Encuentras un caballero muerto con una bolsa en su mano... ¿Serás capaz de quitar la poca fortuna que le queda al recuerdo del caballero olvidado u honrarás su memoría dejándole en paz?";
                        eventOptions[0].text = "Robas su bolsa y deshonras su memoria. (+150 Caramelos)";
                        eventOptions[1].text = "Dejas sus pertenencias y entierras sus restos.";
                        eventOptions[2].text = "Huyes.";
                        break;
                    default:
                        eventTitle.text = "Forgotten Knight";
                        eventText.text = "You found a dead knight with a bag in his hand ... Will you remove the little fortune that remains to the memory of the forgotten knight or will you honor his memory leaving him alone?";
                        eventOptions[0].text = "You steal his bag and you dishonor his memory. (+150 Candy)";
                        eventOptions[1].text = "You leave his belongings and bury his remains.";
                        eventOptions[2].text = "You run away.";
                        break;
                }
            }
            else if (randomEventMap > 70 && randomEventMap <= 84)
            {
                //Thorny Chest Event
                eventImage.sprite = specialEventsSprites[3];
                // When questCompleted[63] equals 1, a quest variant of the chest replaces the
                // ordinary one: its first two buttons call ids 45 and 46 instead of 27 and 28. The
                // Mage, Alchemist, Statue and Ritual variants also require
                // GameQuestBehaviour.checkBoolEvents to be false; this test does not. The ignore
                // button keeps id 29 in both variants.
                if (DataBase.questCompleted[63] == 1)
                {
                    eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(45); });
                    eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(46); });
                    eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(29); });
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventTitle.text = "Thorny Chest";
                            eventText.text = "You find a chest among brambles. It may be the chest that the magician indicated to you. Do you want to open it?";
                            // In this variant '(?)' takes the place of the candy amount in the
                            // labels. The code puts no number here.
                            eventOptions[0].text = "You remove all brambles by force. (-7 HP) (?)";
                            eventOptions[1].text = "You try to remove the brambles without hurting yourself. (60% prob. -10 HP) (?)";
                            eventOptions[2].text = "You ignore the chest.";
                            break;
                        case SystemLanguage.Spanish:
                            eventTitle.text = "Cofre Espinoso";
                            eventText.text = "Parece que este es el cofre del que hablaba el Mago. Puede que encuentres algo interesante dentro. ¿Quiéres abrirlo?";
                            eventOptions[0].text = "Quitas todas las zarzas a la fuerza. (-7 PV)(¿?)";
                            eventOptions[1].text = "Intentas quitar las zarzas sin hacerte daño. (60% prob. -10 PV)(¿?)";
                            eventOptions[2].text = "Ignoras el cofre.";
                            break;
                        default:
                            eventTitle.text = "Thorny Chest";
                            eventText.text = "You find a chest among brambles. It may be the chest that the magician indicated to you. Do you want to open it?";
                            eventOptions[0].text = "You remove all brambles by force. (-7 HP) (?)";
                            eventOptions[1].text = "You try to remove the brambles without hurting yourself. (60% prob. -10 HP) (?)";
                            eventOptions[2].text = "You ignore the chest.";
                            break;
                    }
                }
                else
                {
                    // Ordinary special-act chest, used whenever questCompleted[63] holds any value
                    // other than 1, including 0. Neither chest variant dims any option.
                    eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(27); });
                    eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(28); });
                    eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(29); });

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventTitle.text = "Thorny Chest";
                            eventText.text = "You find a chest among brambles. Will you be reckless enough to open it?";
                            // The reward here is written as candy rather than the gold used by the
                            // first-act chest; the text changes, the bucket structure does not.
                            eventOptions[0].text = "You remove all brambles by force. (-7 HP) (+100 Candy)";
                            eventOptions[1].text = "You try to remove the brambles without hurting yourself. (60% prob. -10 HP) (+100 Candy)";
                            eventOptions[2].text = "You ignore the chest.";
                            break;
                        case SystemLanguage.Spanish:
                            eventTitle.text = "Cofre Espinoso";
                            eventText.text = "Te encuentras un cofre entre zarzas. ¿Serás lo suficientemente imprudente como para abrirlo?";
                            eventOptions[0].text = "Quitas todas las zarzas a la fuerza. (-7 PV)(+100 Caramelos)";
                            eventOptions[1].text = "Intentas quitar las zarzas sin hacerte daño. (60% prob. -10 PV)(+100 Caramelos)";
                            eventOptions[2].text = "Ignoras el cofre.";
                            break;
                        default:
                            eventTitle.text = "Thorny Chest";
                            eventText.text = "You find a chest among brambles. Will you be reckless enough to open it?";
                            eventOptions[0].text = "You remove all brambles by force. (-7 HP) (+100 Candy)";
                            eventOptions[1].text = "You try to remove the brambles without hurting yourself. (60% prob. -10 HP) (+100 Candy)";
                            eventOptions[2].text = "You ignore the chest.";
                            break;
                    }
                }

            }
            else if (randomEventMap > 56 && randomEventMap <= 70)
            {
                //Ambush Event            
                eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(30); });
                // Ambush, for rolls 57 to 70, with ids 30, 31 and 32. This event binds its ids
                // before setting its sprite; neither step reads the other, so the order has no
                // effect. It mirrors the first-act Ambush but reads candy instead of gold, both in
                // the labels and in the dimming test.
                eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(31); });
                eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(32); });
                eventImage.sprite = specialEventsSprites[1];
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventTitle.text = "Ambush";
                        eventText.text = "Bloodthirsty eyes have been chasing you through the forest to find all your candy. Will you run away in terror or will you face them?";
                        eventOptions[0].text = "You fight!";
                        // With 120 candy the label ends in '(-120 Candy)'. With zero or less the
                        // amount is left off and the option is dimmed after the switch.
                        if (TurnBehaviour.obtainedCandy <= 0)
                        {
                            eventOptions[1].text = "You gave them all of your candy and you run away.";
                        }
                        else
                        {
                            eventOptions[1].text = "You gave them all of your candy and you run away. (-" + TurnBehaviour.obtainedCandy + " Candy)";
                        }
                        eventOptions[2].text = "You try to run away. (50% of running away)";
                        break;
                    case SystemLanguage.Spanish:
                        eventTitle.text = "Emboscada";
                        eventText.text = "Unos ojos sedientos de sangre han estado persiguiéndote por el bosque para dar con todo tus caramelos. ¿Huirás despavorido o te enfrentarás a ellos?";
                        eventOptions[0].text = "¡Luchas!";
                        if (TurnBehaviour.obtainedCandy <= 0)
                        {
                            eventOptions[1].text = "Das todo tus caramelos y huyes.";
                        }
                        else
                        {
                            eventOptions[1].text = "Das todo tus caramelos y huyes. (-" + TurnBehaviour.obtainedCandy + " Caramelos)";
                        }
                        eventOptions[2].text = "Intentas huir. (50% de escapar)";
                        break;
                    default:
                        eventTitle.text = "Ambush";
                        eventText.text = "Bloodthirsty eyes have been chasing you through the forest to find all your candy. Will you run away in terror or will you face them?";
                        eventOptions[0].text = "You fight!";
                        if (TurnBehaviour.obtainedCandy <= 0)
                        {
                            eventOptions[1].text = "You gave them all of your candy and you run away.";
                        }
                        else
                        {
                            eventOptions[1].text = "You gave them all of your candy and you run away. (-" + TurnBehaviour.obtainedCandy + " Candy)";
                        }
                        eventOptions[2].text = "You try to run away. (50% of running away)";
                        break;
                }

                // Same rule as the gold Ambush: zero or negative candy dims the surrender button,
                // and one candy or more leaves it bright.
                if (TurnBehaviour.obtainedCandy <= 0)
                {
                    eventButtonsTransparente[1].SetActive(true);
                    eventOptionsBtnFunction[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                    eventOptions[1].color = new Color(1f, 1f, 1f, 0.5f);

                }

            }
            else if (randomEventMap > 42 && randomEventMap <= 56)
            {
                //Unknown Mage Event
                eventImage.sprite = specialEventsSprites[2];
                // Unknown Mage, for rolls 43 to 56. The quest variant needs both
                // questCompleted[62] equal to 1 and checkBoolEvents false; if either test fails,
                // the ordinary Mage is shown. In the quest variant the paid healing (id 33) moves
                // from the first button to the second, and the begging option (id 34) is not
                // offered.
                if (DataBase.questCompleted[62] == 1 && !GameQuestBehaviour.checkBoolEvents)
                {
                    eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(47); });
                    eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(33); });
                    eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(35); });
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventTitle.text = "Unknown Mage";
                            eventText.text = "According to the rumors, the only person who knows the secrets of Dullahan seems to be this Mage. He may know how to get to him. Do you want to ask him? ";
                            // The costs shown here, 500 and 200 candy, match the two thresholds
                            // tested after the switch.
                            eventOptions[0].text = "You ask about Dullahan. (-500 Candies)";
                            eventOptions[1].text = "You give him 200 Candies. (Heals 15)";
                            eventOptions[2].text = "You ignore him.";
                            break;
                        case SystemLanguage.Spanish:
                            eventTitle.text = "Mago Desconocido";
                            eventText.text = "Según los rumores, la única persona que conoce los secretos de Dullahan parece ser este Mago. Puede que el sepa como llegar hasta él. ¿Quiéres preguntarle?";
                            eventOptions[0].text = "Le preguntas acerca de Dullahan (-500 Caramelos)";
                            eventOptions[1].text = "Le das 200 Caramelos. (Cura 15)";
                            eventOptions[2].text = "Le ignoras.";
                            break;
                        default:
                            eventTitle.text = "Unknown Mage";
                            eventText.text = "According to the rumors, the only person who knows the secrets of Dullahan seems to be this Mage. He may know how to get to him. Do you want to ask him? ";
                            eventOptions[0].text = "You ask about Dullahan. (-500 Candies)";
                            eventOptions[1].text = "You give him 200 Candies. (Heals 15)";
                            eventOptions[2].text = "You ignore him.";
                            break;
                    }


                    // Two independent checks: the question costs 500 and the healing 200. With 350
                    // candy only the question is dimmed, with 150 both are, and with 500 or more
                    // neither is.
                    if (TurnBehaviour.obtainedCandy < 500)
                    {
                        eventButtonsTransparente[0].SetActive(true);
                        eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                        eventOptions[0].color = new Color(1f, 1f, 1f, 0.5f);
                    }
                    if (TurnBehaviour.obtainedCandy < 200)
                    {
                        eventButtonsTransparente[1].SetActive(true);
                        eventOptionsBtnFunction[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                        eventOptions[1].color = new Color(1f, 1f, 1f, 0.5f);

                    }
                }
                else
                {
                    // Ordinary Mage: paid healing (id 33) on the first button, then begging (34)
                    // and ignoring (35).
                    eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(33); });
                    eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(34); });
                    eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(35); });
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventTitle.text = "Unknown Mage";
                            eventText.text = "You met an old friend, the Unknown Mage. He can heal you in exchange for a few candies.";
                            eventOptions[0].text = "You give him 200 Candies. (Heals 15)";
                            eventOptions[1].text = "You beg him. (25% prob. of Healing 10)";
                            eventOptions[2].text = "You ignore him.";
                            break;
                        case SystemLanguage.Spanish:
                            eventTitle.text = "Mago Desconocido";
                            eventText.text = "Te encuentras con un viejo amigo, el Mago Desconocido, capaz de sanarte a cambio de unos pocos caramelos.";
                            eventOptions[0].text = "Le das 200 Caramelos. (Cura 15)";
                            eventOptions[1].text = "Le suplicas. (25% prob. de Cura 10)";
                            eventOptions[2].text = "Le ignoras.";
                            break;
                        default:
                            eventTitle.text = "Unknown Mage";
                            eventText.text = "You met an old friend, the Unknown Mage. He can heal you in exchange for a few candies.";
                            eventOptions[0].text = "You give him 200 Candies. (Heals 15)";
                            eventOptions[1].text = "You beg him. (25% prob. of Healing 10)";
                            eventOptions[2].text = "You ignore him.";
                            break;
                    }


                    // Only the 200-candy healing is checked; begging has no cost and is never
                    // dimmed.
                    if (TurnBehaviour.obtainedCandy < 200)
                    {
                        eventButtonsTransparente[0].SetActive(true);
                        eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                        eventOptions[0].color = new Color(1f, 1f, 1f, 0.5f);
                    }
                }

            }
            else if (randomEventMap > 28 && randomEventMap <= 42)
            {
                //The voiceless alchemist event
                int recipeHasAllIngredients = 0;
                // Alchemist, for rolls 29 to 42. The recipeHasAllIngredients counter declared just
                // above is used only by the quest variant. That variant needs questCompleted[64]
                // equal to 1 and checkBoolEvents false.
                eventImage.sprite = specialEventsSprites[4];
                if (DataBase.questCompleted[64] == 1 && !GameQuestBehaviour.checkBoolEvents)
                {
                    eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(48); });
                    eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(36); });
                    eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(38); });
                    // The recipe option is dimmed before the inventory scan. It is re-enabled only
                    // if the scan finds both required items, so every other outcome leaves it
                    // dimmed.
                    eventButtonsTransparente[0].SetActive(true);
                    eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                    eventOptions[0].color = new Color(1f, 1f, 1f, 0.5f);

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventTitle.text = "The Alchemist";
                            eventText.text = "You found the Alchemist, he will be probably the one who the recipe was talking about. Do you want to have a conversation with him?";
                            // The second label's 200-candy cost matches the threshold tested after
                            // the scan.
                            eventOptions[0].text = "You show him the recipe and the hollow dust.";
                            eventOptions[1].text = "You offer a bag of Candies. (-200 Candies)";
                            eventOptions[2].text = "You ignore him.";
                            break;
                        case SystemLanguage.Spanish:
                            eventTitle.text = "El Alquimista";
                            eventText.text = "Encuentras a un hombre lleno de provetas y químicos. Te observa sin decir una palabra. Puede que sea el alquimista del que hablaba la receta. ¿Quiéres intentar conversar con él?";
                            eventOptions[0].text = "Le enseñas la receta y el polvo Hueco";
                            eventOptions[1].text = "Le ofreces una bolsa de Caramelos (-200 Caramelos)";
                            eventOptions[2].text = "Le ignoras.";
                            break;
                        default:
                            eventTitle.text = "The Alchemist";
                            eventText.text = "You found the Alchemist, he will be probably the one who the recipe was talking about. Do you want to have a conversation with him?";
                            eventOptions[0].text = "You show him the recipe and the hollow dust.";
                            eventOptions[1].text = "You offer a bag of Candies. (-200 Candies)";
                            eventOptions[2].text = "You ignore him.";
                            break;
                    }

                    // Scans the first three inventory slots and skips empty ones. It adds one for
                    // a slot whose item Id is 7 and one for a slot whose Id is 8.
                    // InitManager.items must hold at least three entries, or the index access
                    // throws. Example: slots holding Id 7, nothing and Id 8 give a count of 2.
                    for (int i = 0; i < 3; i++)
                    {
                        if (InitManager.items[i] != null)
                        {
                            if (InitManager.items[i].Id == 7)
                            {
                                recipeHasAllIngredients++;
                            }
                            if (InitManager.items[i].Id == 8)
                            {
                                recipeHasAllIngredients++;
                            }
                        }
                    }
                    // A count of exactly 2 undoes the dimming made before the scan: the overlay is
                    // hidden and both colours return to opaque white.
                    if (recipeHasAllIngredients == 2)
                    {
                        eventButtonsTransparente[0].SetActive(false);
                        eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                        eventOptions[0].color = new Color(1f, 1f, 1f, 1f);
                    }
                    // In this variant the candy offering sits on the second button. It keeps its
                    // 200-candy threshold, and id 36 carries the offering in both variants.
                    if (TurnBehaviour.obtainedCandy < 200)
                    {
                        eventButtonsTransparente[1].SetActive(true);
                        eventOptionsBtnFunction[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                        eventOptions[1].color = new Color(1f, 1f, 1f, 0.5f);
                    }
                }
                else
                {
                    // Ordinary Alchemist: the offering (id 36) first, the empty-bag option (37)
                    // second, ignore (38) third. Only the offering has a cost check.
                    eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(36); });
                    eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(37); });
                    eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(38); });
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventTitle.text = "The voiceless Alchemist";
                            eventText.text = "While you were walking, you find a man full of chemicals. He watches you without saying a word.";
                            eventOptions[0].text = "You offer a bag of Candies. (-200 Candies)";
                            // The 50% outcome named here is text only; no draw happens in this
                            // method.
                            eventOptions[1].text = "You offer an empty Candies bag. (50% prob +10 HP or -10 HP)";
                            eventOptions[2].text = "You ignore him.";
                            break;
                        case SystemLanguage.Spanish:
                            eventTitle.text = "El Alquimista mudo";
                            eventText.text = "Mientras caminabas te encuentras a un hombre lleno de provetas y químicos. Te observa sin decir una palabra.";
                            eventOptions[0].text = "Le ofreces una bolsa de Caramelos (-200 Caramelos)";
                            eventOptions[1].text = "Le ofreces una bolsa de Caramelos vacía (50% prob. +10 PV ó -10 PV)";
                            eventOptions[2].text = "Le ignoras.";
                            break;
                        default:
                            eventTitle.text = "The voiceless Alchemist";
                            eventText.text = "While you were walking, you find a man full of chemicals. He watches you without saying a word.";
                            eventOptions[0].text = "You offer a bag of Candies. (-200 Candies)";
                            eventOptions[1].text = "You offer an empty Candies bag. (50% prob +10 HP or -10 HP)";
                            eventOptions[2].text = "You ignore him.";
                            break;
                    }

                    // With fewer than 200 candy, the offering on the first button is dimmed;
                    // exactly 200 is enough.
                    if (TurnBehaviour.obtainedCandy < 200)
                    {
                        eventButtonsTransparente[0].SetActive(true);
                        eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                        eventOptions[0].color = new Color(1f, 1f, 1f, 0.5f);
                    }
                }
            }
            else if (randomEventMap > 14 && randomEventMap <= 28)
            {
                //The Ghost of the Petrified Statue event
                eventImage.sprite = specialEventsSprites[5];
                // Statue, for rolls 15 to 28. The quest variant needs questCompleted[65] equal to
                // 1 and checkBoolEvents false. Its first button, id 49, starts dimmed; the other
                // two keep the ids 40 and 41 of the ordinary statue.
                if (DataBase.questCompleted[65] == 1 && !GameQuestBehaviour.checkBoolEvents)
                {
                    eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(49); });
                    eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(40); });
                    eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(41); });
                    eventButtonsTransparente[0].SetActive(true);
                    eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                    eventOptions[0].color = new Color(1f, 1f, 1f, 0.5f);
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventTitle.text = "Petrified Statue";
                            eventText.text = "You find the petrified statue and you deduce that it is the one named by the Alchemist and his note. Do you want to do something?";
                            eventOptions[0].text = "You throw an elixir's drop.";
                            eventOptions[1].text = "You offer a bag of Candies (-250 Candies) (+150 Gold)";
                            eventOptions[2].text = "You ignore it.";
                            break;
                        case SystemLanguage.Spanish:
                            eventTitle.text = "Estatua Petrificada";
                            eventText.text = "Encuentras la estatua petrificada y deduces que es la nombrada por el Alquimista y su nota. ¿Quiéres hacer algo?";
                            eventOptions[0].text = "Echas una gota del elixir.";
                            eventOptions[1].text = "Ofreces una bolsa de Caramelos (-250 Caramelos) (+150 Oro)";
                            eventOptions[2].text = "La ignoras.";
                            break;
                        default:
                            eventTitle.text = "Petrified Statue";
                            eventText.text = "You find the petrified statue and you deduce that it is the one named by the Alchemist and his note. Do you want to do something?";
                            eventOptions[0].text = "You throw an elixir's drop.";
                            eventOptions[1].text = "You offer a bag of Candies (-250 Candies) (+150 Gold)";
                            eventOptions[2].text = "You ignore it.";
                            break;
                    }

                    // Unlike the Alchemist scan, one match is enough here: any of the first three
                    // slots holding an item with Id 9 re-enables the first option straight away. A
                    // second match only repeats the same writes.
                    for (int i = 0; i < 3; i++)
                    {
                        if (InitManager.items[i] != null)
                        {
                            if (InitManager.items[i].Id == 9)
                            {
                                eventButtonsTransparente[0].SetActive(false);
                                eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                                eventOptions[0].color = new Color(1f, 1f, 1f, 1f);
                            }
                        }
                    }
                    // The candy offering costs 250, so 249 or less dims the second button in both
                    // statue variants.
                    if (TurnBehaviour.obtainedCandy < 250)
                    {
                        eventButtonsTransparente[1].SetActive(true);
                        eventOptionsBtnFunction[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                        eventOptions[1].color = new Color(1f, 1f, 1f, 0.5f);
                    }
                }
                else
                {
                    // Ordinary statue: id 39 for trying to break it, which is never dimmed, then
                    // the 250-candy offering (40) and ignore (41).
                    eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(39); });
                    eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(40); });
                    eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(41); });
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventTitle.text = "Headless Statue";
                            eventText.text = "You are in the middle of the forest in front of a statue without a head. Do you want to do something?";
                            eventOptions[0].text = "You try to break it.";
                            // The label offers gold in exchange for candy. Both amounts are text
                            // only; no gold or candy changes here.
                            eventOptions[1].text = "You offer a bag of Candies (-250 Candies) (+150 Gold)";
                            eventOptions[2].text = "You ignore it.";
                            break;
                        case SystemLanguage.Spanish:
                            eventTitle.text = "Estatua sin cabeza";
                            eventText.text = "Te encuentras en medio del bosque con una estatua sin cabeza. ¿Quiéres hacer algo?";
                            eventOptions[0].text = "Intentas romperla.";
                            eventOptions[1].text = "Ofreces una bolsa de Caramelos (-250 Caramelos) (+150 Oro)";
                            eventOptions[2].text = "La ignoras.";
                            break;
                        default:
                            eventTitle.text = "Headless Statue";
                            eventText.text = "You are in the middle of the forest in front of a statue without a head. Do you want to do something?";
                            eventOptions[0].text = "You try to break it.";
                            eventOptions[1].text = "You offer a bag of Candies (-250 Candies) (+150 Gold)";
                            eventOptions[2].text = "You ignore it.";
                            break;
                    }

                    if (TurnBehaviour.obtainedCandy < 250)
                    {
                        eventButtonsTransparente[1].SetActive(true);
                        eventOptionsBtnFunction[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                        eventOptions[1].color = new Color(1f, 1f, 1f, 0.5f);
                    }
                }

            }
            else if (randomEventMap <= 14)
            {
                //The Ritual of Summoning Event
                eventImage.sprite = specialEventsSprites[6];
                // Ritual, for rolls 0 to 14. The quest variant needs questCompleted[66] equal to 1
                // and checkBoolEvents false. Its first button, id 50, starts dimmed and is
                // re-enabled only by an item with Id 10 in one of the first three slots. This
                // variant makes no candy check at all.
                if (DataBase.questCompleted[66] == 1 && !GameQuestBehaviour.checkBoolEvents)
                {
                    eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(50); });
                    eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(43); });
                    eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(44); });
                    eventButtonsTransparente[0].SetActive(true);
                    eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                    eventOptions[0].color = new Color(1f, 1f, 1f, 0.5f);
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventTitle.text = "The Dullahan Summon";
                            eventText.text = "You found the ritual with the same symbols that are in Dullahan's book. Are you ready?";
                            eventOptions[0].text = "You follow every step in the book.";
                            eventOptions[1].text = "You try to put out the flames.";
                            eventOptions[2].text = "You ignore the ritual.";
                            break;
                        case SystemLanguage.Spanish:
                            eventTitle.text = "La invocación de Dullahan";
                            eventText.text = "Encuentras un ritual con los mismos símbolos que hay en el libro de Dullahan. ¿Estás preparado?";
                            eventOptions[0].text = "Sigues cada uno de los pasos del libro.";
                            eventOptions[1].text = "Intentas apagar las llamas. ";
                            eventOptions[2].text = "Ignoras el ritual.";
                            break;
                        default:
                            eventTitle.text = "The Dullahan Summon";
                            eventText.text = "You found the ritual with the same symbols that are in Dullahan's book. Are you ready?";
                            eventOptions[0].text = "You follow every step in the book.";
                            eventOptions[1].text = "You try to put out the flames.";
                            eventOptions[2].text = "You ignore the ritual.";
                            break;
                    }

                    // Same single-match scan as the statue, here looking for Id 10. Empty slots
                    // are skipped before Id is read.
                    for (int i = 0; i < 3; i++)
                    {
                        if (InitManager.items[i] != null)
                        {
                            if (InitManager.items[i].Id == 10)
                            {
                                eventButtonsTransparente[0].SetActive(false);
                                eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                                eventOptions[0].color = new Color(1f, 1f, 1f, 1f);
                            }
                        }
                    }
                }
                else
                {
                    // Ordinary ritual, shown for rolls 0 to 14 when the quest test fails: the
                    // 250-candy offering (id 42) first, then ids 43 and 44, which it shares with
                    // the quest variant.
                    eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(42); });
                    eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(43); });
                    eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(44); });
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventTitle.text = "Summon Symbols";
                            eventText.text = "While walking you see a light coming from behind the trees. When approaching you observe that on the ground there are symbols of a ritual. Do you want to do something?";
                            eventOptions[0].text = "You offer a bag of Candies (-250 Candies)";
                            eventOptions[1].text = "You try to put out the flames.";
                            eventOptions[2].text = "You ignore the ritual.";
                            break;
                        case SystemLanguage.Spanish:
                            eventTitle.text = "Símbolos de Invocación";
                            eventText.text = "Mientras caminabas por un camino de piedras ves una luz que proviene de detrás de los árboles. Al acercarte observas que en el suelo hay símbolos de un ritual. ¿Quiéres hacer algo?";
                            eventOptions[0].text = "Ofreces una bolsa de Caramelos (-250 Caramelos)";
                            eventOptions[1].text = "Intentas apagar las llamas. ";
                            eventOptions[2].text = "Ignoras el ritual.";
                            break;
                        default:
                            eventTitle.text = "Summon Symbols";
                            eventText.text = "While walking you see a light coming from behind the trees. When approaching you observe that on the ground there are symbols of a ritual. Do you want to do something?";
                            eventOptions[0].text = "You offer a bag of Candies (-250 Candies)";
                            eventOptions[1].text = "You try to put out the flames.";
                            eventOptions[2].text = "You ignore the ritual.";
                            break;
                    }

                    // Candy below 250 dims the offering; the other two options are never dimmed
                    // here.
                    if (TurnBehaviour.obtainedCandy < 250)
                    {
                        eventButtonsTransparente[0].SetActive(true);
                        eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                        eventOptions[0].color = new Color(1f, 1f, 1f, 0.5f);
                    }
                }
            }
        }

        // Third act, for map numbers 44 to 63, with 20-value buckets: 81..100 door, 61..80
        // Overthrow, 41..60 Worms' nest, 21..40 The forgotten, 0..20 Forgotten Knight (21 values).
        // Costs return to gold.
        if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) //Third Act EVENTS
        {
            // A roll of exactly 80 falls to Overthrow, and 81 opens the door event.
            if (randomEventMap > 80)
            {
                //Jammed door Event
                eventImage.sprite = eventSprites[8];
                // Door, with ids 54, 55 and 56. The ally-act door binds id 56 to its ignore button
                // as well.
                eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(54); });
                eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(55); });
                eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(56); });
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventTitle.text = "The door";
                        eventText.text = "You find a door with a lock. There is nobody around and everything is silent. What do you do?";
                        eventOptions[0].text = "You use the bunch of keys.";
                        eventOptions[1].text = "You try to open the door by force.";
                        eventOptions[2].text = "You do not do anything.";
                        break;
                    case SystemLanguage.Spanish:
                        eventTitle.text = "La puerta";
                        eventText.text = "Encuentras una puerta con una cerradura. No hay nadie alrededor y está todo en silencio. ¿Qué haces?";
                        eventOptions[0].text = "Usas el manojo de llaves.";
                        eventOptions[1].text = "Intentas abrir la puerta por la fuerza";
                        eventOptions[2].text = "No haces nada.";
                        break;
                    default:
                        eventTitle.text = "The door";
                        eventText.text = "You find a door with a lock. There is nobody around and everything is silent. What do you do?";
                        eventOptions[0].text = "You use the bunch of keys.";
                        eventOptions[1].text = "You try to open the door by force.";
                        eventOptions[2].text = "You do not do anything.";
                        break;
                }

                // The key option is dimmed first, and each of the three slot checks below undoes
                // that if its slot holds an item with Id 11. The checks are written out slot by
                // slot but act like the loops of the special act: any single match is enough.
                // Slots 0 to 2 must exist in InitManager.items.
                eventButtonsTransparente[0].SetActive(true);
                eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                eventOptions[0].color = new Color(1f, 1f, 1f, 0.5f);
                // The null test comes first, so an empty slot is skipped instead of having its Id
                // read.
                if (InitManager.items[0] != null)
                {
                    if (InitManager.items[0].Id == 11)
                    {
                        eventButtonsTransparente[0].SetActive(false);
                        eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                        eventOptions[0].color = new Color(1f, 1f, 1f, 1f);
                    }
                }
                if (InitManager.items[1] != null)
                {
                    if (InitManager.items[1].Id == 11)
                    {
                        eventButtonsTransparente[0].SetActive(false);
                        eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                        eventOptions[0].color = new Color(1f, 1f, 1f, 1f);
                    }
                }
                if (InitManager.items[2] != null)
                {
                    if (InitManager.items[2].Id == 11)
                    {
                        eventButtonsTransparente[0].SetActive(false);
                        eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                        eventOptions[0].color = new Color(1f, 1f, 1f, 1f);
                    }
                }

            }
            else if (randomEventMap > 60 && randomEventMap <= 80)
            {
                //Overthrow Event
                eventImage.sprite = eventSprites[9];
                // Overthrow, with ids 57, 58 and 59. None of its options are dimmed, whatever the
                // player's gold or items.
                eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(57); });
                eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(58); });
                eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(59); });
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventTitle.text = "Overthrow";
                        eventText.text = "Walking you press a button and rocks begin to fall in front of you... The exit is obstructed. Do you push them away or try to pass between them?";
                        eventOptions[0].text = "You move a rock to continue. (-10 HP)";
                        // The chance, the damage and the '(?)' in these labels are plain text,
                        // with no draw or health change in this method.
                        eventOptions[1].text = "You break and move all stones. (25 % prob. -20 HP)(?)";
                        eventOptions[2].text = "You try to pass between some rocks. (40% prob. -15 HP)";
                        break;
                    case SystemLanguage.Spanish:
                        eventTitle.text = "Derrumbamiento";
                        eventText.text = "Sin querer, pisas un botón y empiezan a caer rocas delante de ti... La salida está obstruida. ¿Las apartas o intentas pasar entre ellas?";
                        eventOptions[0].text = "Mueves una roca para continuar (-10 PV)";
                        eventOptions[1].text = "Rompes y mueves todas las piedras  (25% prob. -20 PV)(?)";
                        eventOptions[2].text = "Intentas pasar entre rocas (40% prob. -15 PV)";
                        break;
                    default:
                        eventTitle.text = "Overthrow";
                        eventText.text = "Walking you press a button and rocks begin to fall in front of you... The exit is obstructed. Do you push them away or try to pass between them?";
                        eventOptions[0].text = "You move a rock to continue. (-10 HP)";
                        eventOptions[1].text = "You break and move all stones. (25 % prob. -20 HP)(?)";
                        eventOptions[2].text = "You try to pass between some rocks. (40% prob. -15 HP)";
                        break;
                }

            }
            else if (randomEventMap > 40 && randomEventMap <= 60)
            {
                //Worms' nest Event
                eventImage.sprite = eventSprites[10];
                // Worms' nest, with ids 60, 61 and 62. No availability checks follow, so all
                // options stay as the reset left them.
                eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(60); });
                eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(61); });
                eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(62); });
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventTitle.text = "Worms' nest";
                        eventText.text = "As you pass you find the entire hall full of eggs. Do you want to try to pass?";
                        eventOptions[0].text = "Break them to be able to pass.";
                        eventOptions[1].text = "Run for your life! (60 % prob -20 PH)";
                        eventOptions[2].text = "Pass stealthily.";
                        break;
                    case SystemLanguage.Spanish:
                        eventTitle.text = "Nido de gusanos";
                        eventText.text = "Al pasar encuentras todo el pasillo lleno de huevos. ¿Quiéres intentar pasar?";
                        eventOptions[0].text = "Romperlos para poder pasar.";
                        eventOptions[1].text = "Pasar corriendo (60% prob. -20 PV)";
                        eventOptions[2].text = "Pasar sigilosamente.";
                        break;
                    default:
                        eventTitle.text = "Worms' nest";
                        eventText.text = "As you pass you find the entire hall full of eggs. Do you want to try to pass?";
                        eventOptions[0].text = "Break them to be able to pass.";
                        eventOptions[1].text = "Run for your life! (60 % prob -20 PH)";
                        eventOptions[2].text = "Pass stealthily.";
                        break;
                }

            }
            else if (randomEventMap > 20 && randomEventMap <= 40)
            {
                //The Forgotten Event
                eventImage.sprite = eventSprites[12];
                // The forgotten: questInt[83] and questInt[84] each switch one button on its own.
                // A zero keeps the payment option (ids 63 and 64); any other value puts the potion
                // option in its place (ids 66 and 67). Example: questInt[83] = 1 and questInt[84]
                // = 0 give the healing potion on the first button and the 500-gold payment on the
                // second.
                if (DataBase.questInt[83] == 0)
                {
                    eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(63); });
                }
                else
                {
                    eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(66); });
                }
                if (DataBase.questInt[84] == 0)
                {
                    eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(64); });
                }
                else
                {
                    eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(67); });
                }
                // The ignore button always uses id 65. The fourth-act forgotten binds it to its
                // third button as well.
                eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(65); });
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventTitle.text = "The forgotten";
                        eventText.text = "You approach some bars between the rocks and from the shadows an old lady appears. He asks you... What do you want in exchange for gold?";
                        // The label tests read the same questInt entries as the wiring above, so
                        // within one call each label always matches the id bound to its button.
                        if (DataBase.questInt[83] == 0)
                        {
                            eventOptions[0].text = "You give her 200 Gold.";
                        }
                        else
                        {
                            // The potion labels carry their own costs and effects as text; no gold
                            // or health changes in this method.
                            eventOptions[0].text = "Ask for a healing potion. (-300 Gold)(Heal 15)";
                        }
                        if (DataBase.questInt[84] == 0)
                        {
                            eventOptions[1].text = "You give her 500 Gold.";
                        }
                        else
                        {
                            eventOptions[1].text = "Ask him for a strange potion. (Heal 7 or -4 PH)";
                        }
                        eventOptions[2].text = "You ignore her.";
                        break;
                    case SystemLanguage.Spanish:
                        eventTitle.text = "La olvidada";
                        eventText.text = "Te acercas a unas rejas entre las rocas y de las sombras aparece una señora mayor. Te pregunta... ¿Qué deseas a cambio de oro?";
                        if (DataBase.questInt[83] == 0)
                        {
                            eventOptions[0].text = "Le entregas 200 de Oro.";
                        }
                        else
                        {
                            eventOptions[0].text = "Pedirle una poción de cura. (-300 Oro) (Cura 15)";
                        }
                        if (DataBase.questInt[84] == 0)
                        {
                            eventOptions[1].text = "Le entregas 500 de Oro";
                        }
                        else
                        {
                            eventOptions[1].text = "Pedirle una poción extraña. (Cura 7 ó -4 PV)";
                        }
                        eventOptions[2].text = "Ignorarla.";
                        break;
                    default:
                        eventTitle.text = "The forgotten";
                        eventText.text = "You approach some bars between the rocks and from the shadows an old lady appears. He asks you... What do you want in exchange for gold?";
                        if (DataBase.questInt[83] == 0)
                        {
                            eventOptions[0].text = "You give her 200 Gold.";
                        }
                        else
                        {
                            eventOptions[0].text = "Ask for a healing potion. (-300 Gold)(Heal 15)";
                        }
                        if (DataBase.questInt[84] == 0)
                        {
                            eventOptions[1].text = "You give her 500 Gold.";
                        }
                        else
                        {
                            eventOptions[1].text = "Ask him for a strange potion. (Heal 7 or -4 PH)";
                        }
                        eventOptions[2].text = "You ignore her.";
                        break;
                }


                // Gold is checked only for the payment options, that is only while the matching
                // questInt entry is 0: 200 gold for the first and 500 for the second. With 300
                // gold and both entries 0, only the second button is dimmed. When an entry is
                // nonzero, this code does not dim that button.
                if (TurnBehaviour.obtainedGold < 200 && DataBase.questInt[83] == 0)
                {
                    eventButtonsTransparente[0].SetActive(true);
                    eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                    eventOptions[0].color = new Color(1f, 1f, 1f, 0.5f);
                }
                if (TurnBehaviour.obtainedGold < 500 && DataBase.questInt[84] == 0)
                {
                    eventButtonsTransparente[1].SetActive(true);
                    eventOptionsBtnFunction[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                    eventOptions[1].color = new Color(1f, 1f, 1f, 0.5f);

                }

            }
            else if (randomEventMap <= 20)
            {
                //Forgotten Knight Event
                eventImage.sprite = eventSprites[11];
                // The third-act Forgotten Knight binds ids 0, 1 and 2 from the first act but shows
                // its own picture, eventSprites[11]. Both knights therefore reach AfterEvent with
                // identical arguments.
                eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(0); });
                eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(1); });
                eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(2); });
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventTitle.text = "Forgotten Knight";
                        eventText.text = "You found a dead knight with a few coins in his hand ... Will you remove the little fortune that remains to the memory of the forgotten knight or will you honor his memory leaving him alone?";
                        eventOptions[0].text = "You steal his money and you dishonor his memory. (+150 Gold)";
                        eventOptions[1].text = "You leave his belongings and bury his remains.";
                        eventOptions[2].text = "You run away.";
                        break;
                    case SystemLanguage.Spanish:
                        eventTitle.text = "Caballero Olvidado";
                        eventText.text = "Encuentras un caballero muerto con unas pocas monedas en su mano... ¿Serás capaz de quitar la poca fortuna que le queda al recuerdo del caballero olvidado u honrarás su memoría dejándole en paz?";
                        eventOptions[0].text = "Robas su dinero y deshonras su memoria. (+150 Oro)";
                        eventOptions[1].text = "Dejas sus pertenencias y entierras sus restos.";
                        eventOptions[2].text = "Huyes.";
                        break;
                    default:
                        eventTitle.text = "Forgotten Knight";
                        eventText.text = "You found a dead knight with a few coins in his hand ... Will you remove the little fortune that remains to the memory of the forgotten knight or will you honor his memory leaving him alone?";
                        eventOptions[0].text = "You steal his money and you dishonor his memory. (+150 Gold)";
                        eventOptions[1].text = "You leave his belongings and bury his remains.";
                        eventOptions[2].text = "You run away.";
                        break;
                }
            }
        }

        // Fourth act, for map numbers 64 to 66. It uses the first act's four 25-value buckets and
        // pictures from specialEventsSprites 7 to 10.
        if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66) //Fourth Act EVENTS
        {
            if (randomEventMap > 75)
            {
                //Mysterious Cave Event
                eventImage.sprite = specialEventsSprites[7];
                // Cave with new ids 68 and 69 for the first two buttons and the shared ignore id
                // 14. Nothing is dimmed for this event.
                eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(68); });
                eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(69); });
                eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(14); });
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventTitle.text = "Mysterious Cave";
                        eventText.text = "You discover a strange cave, there are animal tracks at the entrance and a Frozen Gift in the entrance. Do you want to see what's inside or get the gift?";
                        eventOptions[0].text = "You get the gift (25% prob. fight)";
                        eventOptions[1].text = "You try to get even more gifts (50% prob. fight)";
                        eventOptions[2].text = "You follow your way without paying attention.";
                        break;
                    case SystemLanguage.Spanish:
                        eventTitle.text = "Extraña Cueva";
                        eventText.text = "Descubres una extraña cueva, en la entrada hay huellas de animal y un regalo helado en la entrada. ¿No sientes ganas de saber qué hay dentro o quieres únicamente coger el regalo?";
                        eventOptions[0].text = "Coges el regalo. (25% prob. luchar)";
                        eventOptions[1].text = "Te adentras un poco y coges más regalos. (50% prob. de luchar)";
                        eventOptions[2].text = "Sigues tu camino sin prestar atención.";
                        break;
                    default:
                        eventTitle.text = "Mysterious Cave";
                        eventText.text = "You discover a strange cave, there are animal tracks at the entrance and a Frozen Gift in the entrance. Do you want to see what's inside or get the gift?";
                        eventOptions[0].text = "You get the gift (25% prob. fight)";
                        eventOptions[1].text = "You try to get even more gifts (50% prob. fight)";
                        eventOptions[2].text = "You follow your way without paying attention.";
                        break;
                }


            }
            else if (randomEventMap > 50 && randomEventMap <= 75)
            {
                //Forgotten Event
                eventImage.sprite = specialEventsSprites[8];
                // The forgotten, for rolls 51 to 75. Ids 70 and 71 serve the two purchases, and
                // the ignore button takes the shared id 65.
                eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(70); });
                eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(71); });
                eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(65); });
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventTitle.text = "The forgotten";
                        eventText.text = "You meet a very strange old lady. He asks you... What do you want in exchange for gold?";
                        eventOptions[0].text = "You give her 100 Gold (+1 Frozen Gift)";
                        eventOptions[1].text = "You give her 250 Gold (+3 Frozen Gift)";
                        eventOptions[2].text = "You ignore her.";
                        break;
                    case SystemLanguage.Spanish:
                        eventTitle.text = "La olvidada";
                        eventText.text = "Te encuentras una señora mayor muy extraña. Te pregunta... ¿Qué deseas a cambio de oro?";
                        eventOptions[0].text = "Le entregas 100 de Oro (+1 Regalo Helado)";
                        eventOptions[1].text = "Le entregas 250 de Oro (+3 Regalo Helado)";
                        eventOptions[2].text = "Le ignoras.";
                        break;
                    default:
                        eventTitle.text = "The forgotten";
                        eventText.text = "You meet a very strange old lady. He asks you... What do you want in exchange for gold?";
                        eventOptions[0].text = "You give her 100 Gold (+1 Frozen Gift)";
                        eventOptions[1].text = "You give her 250 Gold (+3 Frozen Gift)";
                        eventOptions[2].text = "You ignore her.";
                        break;
                }


                // The two thresholds come from the labels: 100 gold for one gift and 250 for
                // three. With 180 gold the first option stays bright and the second dims; with 90
                // both dim.
                if (TurnBehaviour.obtainedGold < 100)
                {
                    eventButtonsTransparente[0].SetActive(true);
                    eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                    eventOptions[0].color = new Color(1f, 1f, 1f, 0.5f);
                }
                if (TurnBehaviour.obtainedGold < 250)
                {
                    eventButtonsTransparente[1].SetActive(true);
                    eventOptionsBtnFunction[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                    eventOptions[1].color = new Color(1f, 1f, 1f, 0.5f);

                }

            }
            else if (randomEventMap > 25 && randomEventMap <= 50)
            {
                //Sactuary Event
                eventImage.sprite = specialEventsSprites[10];
                // Uses the second-act Sanctuary's ids 18 and 19 and its 300-gold threshold, but
                // the third button calls id 72 instead of 20.
                eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(18); });
                eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(19); });
                eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(72); });
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventTitle.text = "Sanctuary";
                        eventText.text = "You find a sanctuary next to the road, it looks like a sacred place. Do you like to pray?";
                        eventOptions[0].text = "You make an offering. (-300 Gold) (Heal 25)";
                        eventOptions[1].text = "You pray to your god. (50% prob. Heal 10)";
                        eventOptions[2].text = "You don't do anything.";
                        break;
                    case SystemLanguage.Spanish:
                        eventTitle.text = "Santuario";
                        eventText.text = "Te encuentras un santuario al lado del camino, parece un lugar sagrado. Quizás unas plegarias te irán bien, tú decides.";
                        eventOptions[0].text = "Haces una ofrenda. (-300 Oro) (Cura 25)";
                        eventOptions[1].text = "Rezas a tu dios. (50% prob. Cura 10)";
                        eventOptions[2].text = "No haces nada.";
                        break;
                    default:
                        eventTitle.text = "Sanctuary";
                        eventText.text = "You find a sanctuary next to the road, it looks like a sacred place. Do you like to pray?";
                        eventOptions[0].text = "You make an offering. (-300 Gold) (Heal 25)";
                        eventOptions[1].text = "You pray to your god. (50% prob. Heal 10)";
                        eventOptions[2].text = "You don't do anything.";
                        break;
                }

                // Same threshold as the second-act Sanctuary: 300 gold or more keeps the offering
                // bright.
                if (TurnBehaviour.obtainedGold < 300)
                {
                    eventButtonsTransparente[0].SetActive(true);
                    eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                    eventOptions[0].color = new Color(1f, 1f, 1f, 0.5f);
                }


            }
            else if (randomEventMap <= 25)
            {
                //Forgotten Knight Event
                eventImage.sprite = specialEventsSprites[9];
                // Only the first option, id 73, differs from the special-act knight; ids 25 and 26
                // are the same.
                eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(73); });
                eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(25); });
                eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(26); });
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventTitle.text = "Forgotten Knight";
                        eventText.text = "You found a dead knight with a frozen gift in his hand ... Will you remove the little fortune that remains to the memory of the forgotten knight or will you honor his memory leaving him alone?";
                        eventOptions[0].text = "You steal his frozen gift and you dishonor his memory. (+1 Frozen Gift)";
                        eventOptions[1].text = "You leave his belongings and bury his remains.";
                        eventOptions[2].text = "You run away.";
                        break;
                    case SystemLanguage.Spanish:
                        eventTitle.text = "Caballero Olvidado";
                        eventText.text = "Encuentras un caballero muerto con un regalo helado en la mano... ¿Serás capaz de quitar la poca fortuna que le queda al recuerdo del caballero olvidado u honrarás su memoría dejándole en paz?";
                        eventOptions[0].text = "Robas su regalo helado y deshonras su memoria. (+1 Regalo Helado)";
                        eventOptions[1].text = "Dejas sus pertenencias y entierras sus restos.";
                        eventOptions[2].text = "Huyes.";
                        break;
                    default:
                        eventTitle.text = "Forgotten Knight";
                        eventText.text = "You found a dead knight with a frozen gift in his hand ... Will you remove the little fortune that remains to the memory of the forgotten knight or will you honor his memory leaving him alone?";
                        eventOptions[0].text = "You steal his frozen gift and you dishonor his memory. (+1 Frozen Gift)";
                        eventOptions[1].text = "You leave his belongings and bury his remains.";
                        eventOptions[2].text = "You run away.";
                        break;
                }
            }
        }

        // Ally act, for map numbers 67 to 86. It uses the third act's 20-value buckets and
        // eventSprites 13 to 17. Several options here depend on the class of a party member read
        // from InitManager.allies, not on gold or items.
        if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86) //ALLY EVENTS
        {
            // Buckets: 81..100 door, 61..80 cave, 41..60 sanctuary, 21..40 chest, 0..20 ambush (21
            // values).
            if (randomEventMap > 80)
            {
                //Jammed door Event
                eventImage.sprite = eventSprites[13];
                // Door, with ids 74 and 75 and the third-act ignore id 56.
                eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(74); });
                eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(75); });
                eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(56); });
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventTitle.text = "The door";
                        eventText.text = "You find a door with a lock. There is nobody around and everything is silent. What do you do?";
                        eventOptions[0].text = "You use the bunch of keys.";
                        eventOptions[1].text = "You try to open the door by force. (STR required)";
                        eventOptions[2].text = "You do not do anything.";
                        break;
                    case SystemLanguage.Spanish:
                        eventTitle.text = "La puerta";
                        eventText.text = "Encuentras una puerta con una cerradura. No hay nadie alrededor y está todo en silencio. ¿Qué haces?";
                        eventOptions[0].text = "Usas el manojo de llaves.";
                        eventOptions[1].text = "Abrir la puerta por la fuerza (FUE requerido)";
                        eventOptions[2].text = "No haces nada.";
                        break;
                    default:
                        eventTitle.text = "The door";
                        eventText.text = "You find a door with a lock. There is nobody around and everything is silent. What do you do?";
                        eventOptions[0].text = "You use the bunch of keys.";
                        eventOptions[1].text = "You try to open the door by force. (STR required)";
                        eventOptions[2].text = "You do not do anything.";
                        break;
                }

                // Key option: dimmed, then re-enabled by an item with Id 11 in any of the first
                // three slots, exactly as in the third-act door.
                eventButtonsTransparente[0].SetActive(true);
                eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                eventOptions[0].color = new Color(1f, 1f, 1f, 0.5f);
                if (InitManager.items[0] != null)
                {
                    if (InitManager.items[0].Id == 11)
                    {
                        eventButtonsTransparente[0].SetActive(false);
                        eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                        eventOptions[0].color = new Color(1f, 1f, 1f, 1f);
                    }
                }
                if (InitManager.items[1] != null)
                {
                    if (InitManager.items[1].Id == 11)
                    {
                        eventButtonsTransparente[0].SetActive(false);
                        eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                        eventOptions[0].color = new Color(1f, 1f, 1f, 1f);
                    }
                }
                if (InitManager.items[2] != null)
                {
                    if (InitManager.items[2].Id == 11)
                    {
                        eventButtonsTransparente[0].SetActive(false);
                        eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                        eventOptions[0].color = new Color(1f, 1f, 1f, 1f);
                    }
                }
                // Force option: dimmed, then re-enabled if any of the first four ally slots holds
                // an ally whose Class equals 'STR'. C# string equality is ordinal and
                // case-sensitive, so 'str' does not match. InitManager.allies must hold at least
                // four entries.
                eventButtonsTransparente[1].SetActive(true);
                eventOptionsBtnFunction[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                eventOptions[1].color = new Color(1f, 1f, 1f, 0.5f);
                for (int i = 0; i < 4; i++)
                {
                    if (InitManager.allies[i] != null)
                    {
                        if (InitManager.allies[i].Class == "STR")
                        {
                            eventButtonsTransparente[1].SetActive(false);
                            eventOptionsBtnFunction[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                            eventOptions[1].color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }

            }
            else if (randomEventMap > 60 && randomEventMap <= 80)
            {
                //Mysterious Cave Event
                eventImage.sprite = eventSprites[14];
                // Cave, with ids 76 and 77 and the shared ignore id 14. The stealth label says 250
                // gold, where the second-act cave says 200. Nothing is dimmed.
                eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(76); });
                eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(77); });
                eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(14); });
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventTitle.text = "Mysterious Cave";
                        eventText.text = "You discover a strange cave, you approach and a strange sound is heard inside. Do you want to see what's inside?";
                        eventOptions[0].text = "You rush towards the suspicious noise.";
                        eventOptions[1].text = "You try to enter stealth (50% prob. +250 Gold)";
                        eventOptions[2].text = "You follow your way without paying attention.";
                        break;
                    case SystemLanguage.Spanish:
                        eventTitle.text = "Extraña Cueva";
                        eventText.text = "Descubres una extraña cueva, te acercas y escuchas un extraño sonido dentro. ¿No sientes ganas de saber qué hay dentro?";
                        eventOptions[0].text = "Te avalanzas hacia el ruido sospechoso.";
                        eventOptions[1].text = "Intentas entrar en sigilo (50% prob. +250 Oro)";
                        eventOptions[2].text = "Sigues tu camino sin prestar atención.";
                        break;
                    default:
                        eventTitle.text = "Mysterious Cave";
                        eventText.text = "You discover a strange cave, you approach and a strange sound is heard inside. Do you want to see what's inside?";
                        eventOptions[0].text = "You rush towards the suspicious noise.";
                        eventOptions[1].text = "You try to enter stealth (50% prob. +250 Gold)";
                        eventOptions[2].text = "You follow your way without paying attention.";
                        break;
                }
            }
            else if (randomEventMap > 40 && randomEventMap <= 60)
            {
                //Sactuary Event
                eventImage.sprite = eventSprites[15];
                // Sanctuary, with ids 78 and 79 and the second-act ignore id 20.
                eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(78); });
                eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(79); });
                eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(20); });
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventTitle.text = "Sanctuary";
                        eventText.text = "You find a sanctuary next to the road, it looks like a sacred place. Do you like to pray?";
                        eventOptions[0].text = "You make an offering. (-200 Gold) (Heal 20)";
                        eventOptions[1].text = "You pray to your god. (WIS required) (Heal 10)";
                        eventOptions[2].text = "You don't do anything.";
                        break;
                    case SystemLanguage.Spanish:
                        eventTitle.text = "Santuario";
                        eventText.text = "Te encuentras un santuario al lado del camino, parece un lugar sagrado. Quizás unas plegarias te irán bien, tú decides.";
                        eventOptions[0].text = "Haces una ofrenda. (-200 Oro) (Cura 20)";
                        eventOptions[1].text = "Rezas a tu dios. (SAB requerido) (Cura 10)";
                        eventOptions[2].text = "No haces nada.";
                        break;
                    default:
                        eventTitle.text = "Sanctuary";
                        eventText.text = "You find a sanctuary next to the road, it looks like a sacred place. Do you like to pray?";
                        eventOptions[0].text = "You make an offering. (-200 Gold) (Heal 20)";
                        eventOptions[1].text = "You pray to your god. (WIS required) (Heal 10)";
                        eventOptions[2].text = "You don't do anything.";
                        break;
                }

                // The offering costs 200 here, 100 less than the other sanctuaries, and is dimmed
                // below that amount.
                if (TurnBehaviour.obtainedGold < 200)
                {
                    eventButtonsTransparente[0].SetActive(true);
                    eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                    eventOptions[0].color = new Color(1f, 1f, 1f, 0.5f);
                }
                // Praying is dimmed unless some ally has Class 'WIS'; gold plays no part in it.
                // Example: allies with classes STR, none, WIS and DEX re-enable it at the third
                // slot, and the fourth slot does not change it back.
                eventButtonsTransparente[1].SetActive(true);
                eventOptionsBtnFunction[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                eventOptions[1].color = new Color(1f, 1f, 1f, 0.5f);
                for (int i = 0; i < 4; i++)
                {
                    if (InitManager.allies[i] != null)
                    {
                        if (InitManager.allies[i].Class == "WIS")
                        {
                            eventButtonsTransparente[1].SetActive(false);
                            eventOptionsBtnFunction[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                            eventOptions[1].color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }

            }
            else if (randomEventMap > 20 && randomEventMap <= 40)
            {
                //Thorny Chest Event
                eventImage.sprite = eventSprites[16];
                // Chest, with ids 80 and 81 and the first-act ignore id 5. The force option is
                // never dimmed; the nimble option needs an ally with Class 'DEX'.
                eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(80); });
                eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(81); });
                eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(5); });
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventTitle.text = "Thorny Chest";
                        eventText.text = "You find a chest among burning brambles. Will you be reckless enough to open it?";
                        eventOptions[0].text = "You remove all brambles by force. (-7 HP) (+500 Gold)";
                        eventOptions[1].text = "You remove the brambles nimbly. (DEX required) (+200 Gold)";
                        eventOptions[2].text = "You ignore the chest.";
                        break;
                    case SystemLanguage.Spanish:
                        eventTitle.text = "Cofre Espinoso";
                        eventText.text = "Te encuentras un cofre entre zarzas ardientes. ¿Serás lo suficientemente imprudente como para abrirlo?";
                        eventOptions[0].text = "Quitas todas las zarzas a la fuerza. (-15 PV) (+500 Oro)";
                        eventOptions[1].text = "Quitas las zarzas ágilmente. (DES requerido) (+200 Oro)";
                        eventOptions[2].text = "Ignoras el cofre.";
                        break;
                    default:
                        eventTitle.text = "Thorny Chest";
                        eventText.text = "You find a chest among burning brambles. Will you be reckless enough to open it?";
                        eventOptions[0].text = "You remove all brambles by force. (-7 HP) (+500 Gold)";
                        eventOptions[1].text = "You remove the brambles nimbly. (DEX required) (+200 Gold)";
                        eventOptions[2].text = "You ignore the chest.";
                        break;
                }

                // Same pattern as the ally door and sanctuary: dim first, then undo on the first
                // matching ally. Later matches only repeat the same writes, and a null slot is
                // skipped before Class is read.
                eventButtonsTransparente[1].SetActive(true);
                eventOptionsBtnFunction[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                eventOptions[1].color = new Color(1f, 1f, 1f, 0.5f);
                for (int i = 0; i < 4; i++)
                {
                    if (InitManager.allies[i] != null)
                    {
                        if (InitManager.allies[i].Class == "DEX")
                        {
                            eventButtonsTransparente[1].SetActive(false);
                            eventOptionsBtnFunction[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                            eventOptions[1].color = new Color(1f, 1f, 1f, 1f);
                        }
                    }
                }

            }
            else if (randomEventMap <= 20)
            {
                //Ambush Event
                eventImage.sprite = eventSprites[17];
                // Ambush, with ids 82, 83 and 84. Unlike the first-act Ambush, its labels name no
                // amount.
                eventOptionsBtnFunction[0].onClick.AddListener(delegate { AfterEvent(82); });
                eventOptionsBtnFunction[1].onClick.AddListener(delegate { AfterEvent(83); });
                eventOptionsBtnFunction[2].onClick.AddListener(delegate { AfterEvent(84); });
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventTitle.text = "Ambush";
                        eventText.text = "Bloodthirsty eyes have been chasing you and have caught one of your allies. Will you face them?";
                        eventOptions[0].text = "You fight!";
                        eventOptions[1].text = "You gave them all of your money and you save your ally.";
                        eventOptions[2].text = "Enter stealthily (70% save ally)";
                        break;
                    case SystemLanguage.Spanish:
                        eventTitle.text = "Emboscada";
                        eventText.text = "Unos ojos sedientos de sangre han estado persiguiéndote y han atrapado a uno de tus aliados. ¿Te enfrentarás a ellos?";
                        eventOptions[0].text = "¡Luchas!";
                        eventOptions[1].text = "Das todo tu dinero y salvas a tu aliado.";
                        eventOptions[2].text = "Entrar sigilosamente. (70% prob. salvar aliado)";
                        break;
                    default:
                        eventTitle.text = "Ambush";
                        eventText.text = "Bloodthirsty eyes have been chasing you and have caught one of your allies. Will you face them?";
                        eventOptions[0].text = "You fight!";
                        eventOptions[1].text = "You gave them all of your money and you save your ally.";
                        eventOptions[2].text = "Enter stealthily (70% save ally)";
                        break;
                }


                // With zero or negative gold the pay option is dimmed; any positive gold, even 1,
                // keeps it bright. This is the method's last step, so the panel is complete once
                // this block ends.
                if (TurnBehaviour.obtainedGold <= 0)
                {
                    eventButtonsTransparente[1].SetActive(true);
                    eventOptionsBtnFunction[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                    eventOptions[1].color = new Color(1f, 1f, 1f, 0.5f);

                }

            }
        }


    }
}
