/*
 * Runs the map scene's side panels and the abandoning of a run. On start it turns on one entry of
 * Maps, chosen by DataBase.mapID, and plays the scene's music unless BGM is muted. Button handlers
 * open and close the runaway and inventory panels. Inventory fills its panel from the static
 * DataBase item counts and the loot totals on TurnBehaviour. RunAway2 undoes the leader's passive
 * bonuses, puts the party back to its stored HP, wipes the run's items and loot, and loads the
 * Lobby scene, so every value it resets is static state shared with other scripts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MapSelector : MonoBehaviour
{
    /// <summary>
    /// Panels shown and hidden only by RunAway/CloseRunaway and Inventory/CloseInventory.
    /// </summary>
    public GameObject runaway, inventory;
    /// <summary>
    /// UI slots of the inventory panel, one Image per slot. Inventory fills them in order, so slot
    /// k holds the k-th owned item, not item k. Each Image array lines up by index with the Text
    /// array of the same list.
    /// </summary>
    public Image[] goldItemsImages, expItemsImages, ascendItemsImages;
    /// <summary>
    /// Icon for each item kind, indexed by the item's position in DataBase.trashItems, expItems and
    /// ascendItems. Inventory reads indexes up to 14, 20 and 19, so these need at least 15, 21 and
    /// 20 entries.
    /// </summary>
    public Sprite[] goldItemsSprites, expItemsSprites, ascendItemsSprites;
    /// <summary>
    /// Count labels, paired by index with the Image slots of the same list.
    /// </summary>
    public Text[] goldItemsText, expItemsText, ascendItemsText;
    /// <summary>
    /// Inventory sets obtainedCurrency to obtainedCurrencySprites[0] for maps 64 to 66 and to [1]
    /// for maps 41 to 43. On every other map it leaves the sprite as the scene set it.
    /// </summary>
    public Image obtainedCurrency;
    /// <summary>
    /// obtainedEspecialCurrencySprites[0] is the icon of the extra first gold slot, which is filled
    /// only on maps 64 to 66.
    /// </summary>
    public Sprite[] obtainedCurrencySprites, obtainedEspecialCurrencySprites;
    /// <summary>
    /// Label for the currency total. It shows TurnBehaviour.obtainedCandy on maps 41 to 43 and
    /// TurnBehaviour.obtainedGold on every other map.
    /// </summary>
    public Text obtainedGold;
    // 0 archies / 1 forest1 / 2 forest2 / 3 sarpiku / 4  castle / 5 grounded / 6 archies boss / 7 forest1 boss / 8 forest2 boss
    // 9 sarpiku boss / 10 castle boss
    public GameObject[] Maps;
    /// <summary>
    /// Fetched from this same GameObject in Start. An AudioSource must be there whenever BGM is not
    /// muted, because Play is called on it.
    /// </summary>
    private AudioSource bmgMap;

    
    /// <summary>
    /// Empty. Unity creates MonoBehaviours itself, so all setup is done in Start.
    /// </summary>
    public MapSelector()
    {
    }
    

    /// <summary>
    /// Runs once when the scene starts. Several map ids share one background, and an id outside 1
    /// to 86 matches no case.
    /// </summary>
    private void Start()
    {
        // Turns on the single Maps entry for this id and leaves the others as the scene set them.
        // For example, mapID 13 turns on Maps[10] and mapID 44 turns on Maps[1].
        switch(DataBase.mapID)
        {
            case 1: Maps[4].SetActive(true); break;
            case 2: Maps[1].SetActive(true); break;
            case 3: Maps[5].SetActive(true); break;
            case 4: Maps[2].SetActive(true); break;
            case 5: Maps[3].SetActive(true); break;
            case 6: Maps[5].SetActive(true); break;
            case 7: Maps[1].SetActive(true); break;
            case 8: Maps[3].SetActive(true); break;
            case 9: Maps[2].SetActive(true); break;
            case 10: Maps[6].SetActive(true); break;
            case 11: Maps[7].SetActive(true); break;
            case 12: Maps[9].SetActive(true); break;
            case 13: Maps[10].SetActive(true); break;
            case 14: Maps[8].SetActive(true); break;
            case 15: Maps[3].SetActive(true); break;
            case 16: Maps[7].SetActive(true); break;
            case 17: Maps[6].SetActive(true); break;
            case 18: Maps[9].SetActive(true); break;
            case 19: Maps[8].SetActive(true); break;
            case 20: Maps[10].SetActive(true); break;
            // Ids 21 to 40 repeat the choices for ids 1 to 20 one for one. For example, 21 matches
            // 1, 33 matches 13 and 40 matches 20.
            case 21: Maps[4].SetActive(true); break;
            case 22: Maps[1].SetActive(true); break;
            case 23: Maps[5].SetActive(true); break;
            case 24: Maps[2].SetActive(true); break;
            case 25: Maps[3].SetActive(true); break;
            case 26: Maps[5].SetActive(true); break;
            case 27: Maps[1].SetActive(true); break;
            case 28: Maps[3].SetActive(true); break;
            case 29: Maps[2].SetActive(true); break;
            case 30: Maps[6].SetActive(true); break;
            case 31: Maps[7].SetActive(true); break;
            case 32: Maps[9].SetActive(true); break;
            case 33: Maps[10].SetActive(true); break;
            case 34: Maps[8].SetActive(true); break;
            case 35: Maps[3].SetActive(true); break;
            case 36: Maps[7].SetActive(true); break;
            case 37: Maps[6].SetActive(true); break;
            case 38: Maps[9].SetActive(true); break;
            case 39: Maps[8].SetActive(true); break;
            case 40: Maps[10].SetActive(true); break;
            // Ids 41 to 43 are the band that Inventory treats as the candy maps. Here they use
            // Maps[7], Maps[8] and Maps[10].
            case 41: Maps[7].SetActive(true); break;
            case 42: Maps[8].SetActive(true); break;
            case 43: Maps[10].SetActive(true); break;
            // Ids 44 to 53 use only Maps[1], Maps[4] and Maps[5]. Ids 54 to 66 use only Maps[6] to
            // Maps[9].
            case 44: Maps[1].SetActive(true); break;
            case 45: Maps[4].SetActive(true); break;
            case 46: Maps[5].SetActive(true); break;
            case 47: Maps[1].SetActive(true); break;
            case 48: Maps[4].SetActive(true); break;
            case 49: Maps[5].SetActive(true); break;
            case 50: Maps[4].SetActive(true); break;
            case 51: Maps[1].SetActive(true); break;
            case 52: Maps[4].SetActive(true); break;
            case 53: Maps[5].SetActive(true); break;
            case 54: Maps[9].SetActive(true); break;
            case 55: Maps[6].SetActive(true); break;
            case 56: Maps[7].SetActive(true); break;
            case 57: Maps[7].SetActive(true); break;
            case 58: Maps[6].SetActive(true); break;
            case 59: Maps[9].SetActive(true); break;
            case 60: Maps[7].SetActive(true); break;
            case 61: Maps[6].SetActive(true); break;
            case 62: Maps[6].SetActive(true); break;
            case 63: Maps[7].SetActive(true); break;
            // Ids 64 to 66 are the band whose inventory view adds the special-currency slot.
            case 64: Maps[8].SetActive(true); break;
            case 65: Maps[7].SetActive(true); break;
            case 66: Maps[6].SetActive(true); break;
            // Ids 67 to 76 use Maps[1], [2], [3] and [5]. Ids 77 to 86 use only Maps[6] to
            // Maps[10].
            case 67: Maps[1].SetActive(true); break;
            case 68: Maps[1].SetActive(true); break;
            case 69: Maps[2].SetActive(true); break;
            case 70: Maps[3].SetActive(true); break;
            case 71: Maps[5].SetActive(true); break;
            case 72: Maps[1].SetActive(true); break;
            case 73: Maps[3].SetActive(true); break;
            case 74: Maps[1].SetActive(true); break;
            case 75: Maps[5].SetActive(true); break;
            case 76: Maps[2].SetActive(true); break;
            case 77: Maps[7].SetActive(true); break;
            case 78: Maps[10].SetActive(true); break;
            case 79: Maps[8].SetActive(true); break;
            case 80: Maps[9].SetActive(true); break;
            case 81: Maps[6].SetActive(true); break;
            case 82: Maps[10].SetActive(true); break;
            case 83: Maps[7].SetActive(true); break;
            case 84: Maps[9].SetActive(true); break;
            case 85: Maps[6].SetActive(true); break;
            case 86: Maps[8].SetActive(true); break;

            // An unknown id falls through here, and no background is turned on.
            default: break;
        }

        bmgMap = GetComponent<AudioSource>();

        // The mute flag is read only once, at scene start. Changing it later neither starts nor
        // stops this source here.
        if (!DataBase.muteBGM)
            bmgMap.Play();
    }

    /// <summary>
    /// Empty, though Unity still calls it every frame.
    /// </summary>
    private void Update()
    {

    }

    /// <summary>
    /// Only shows the runaway panel. Nothing about the run is reset until RunAway2 runs.
    /// </summary>
    public void RunAway() => runaway.SetActive(true);

    /// <summary>
    /// Hides the panel again and leaves the run as it was.
    /// </summary>
    public void CloseRunaway() => runaway.SetActive(false);


    /// <summary>
    /// Abandons the run and returns to the Lobby, and the order of steps matters. Passives must
    /// come off while the allies are still in their slots, and before DataBase.maxHP is copied into
    /// Hp and set to -1. The scene load comes last so that every static reset is in place before
    /// the Lobby's scripts read it.
    /// </summary>
    public void RunAway2()
    {
        // Drops the experience earned this run and clears the boss-battle flag so neither carries
        // into the next map.
        DataBase.experience = 0;
        MapBehaviour.bossBattle = false;

        // Uses is set to 0 on each equipped item object itself, not just dropped from the slot.
        // Empty slots are skipped so that a null is not read.
        if (InitManager.items[0] != null) InitManager.items[0].Uses = 0;
        if (InitManager.items[1] != null) InitManager.items[1].Uses = 0;
        if (InitManager.items[2] != null) InitManager.items[2].Uses = 0;
        InitManager.items[0] = null;
        InitManager.items[1] = null;
        InitManager.items[2] = null;

        // Takes the leader's bonus off the allies that are in slots right now. Allies brought back
        // from alliesAlive below were not in a slot at this point, so they are not adjusted.
        RemoveAllyPassives();

        // The run's gold and candy totals are lost.
        TurnBehaviour.obtainedGold = 0;
        TurnBehaviour.obtainedCandy = 0;

        // DataBase.maxHP[i] holds the value that slot i's Hp is set back to, and -1 marks a slot
        // that has already been restored. Worked example: maxHP[i] is 60 and the leader's passive
        // lowered it by 5 above, so Hp becomes 55 and maxHP[i] becomes -1.
        for (int i = 0; i < 4; i++)
        {
            if (InitManager.allies[i] != null)
            {
                // A present ally gets its Hp set straight to the stored value, whatever damage it
                // took.
                InitManager.allies[i].Hp = DataBase.maxHP[i];
                DataBase.maxHP[i] = -1;
            }
            else if (DataBase.alliesAlive[i] != -1)
            {
                // An empty slot whose alliesAlive entry holds an id other than -1 gets that ally
                // back from allyRoster, looked up by Id, and then the same HP restore runs. An
                // empty slot whose alliesAlive is -1 keeps its maxHP entry unchanged.
                InitManager.allies[i] = InitManager.allyRoster.Where(p => p.Id == DataBase.alliesAlive[i]).FirstOrDefault();
                InitManager.allies[i].Hp = DataBase.maxHP[i];
                DataBase.maxHP[i] = -1;
            }
        }

        // Every loot count in the three lists is set to -1. Inventory shows only counts above
        // zero, so all of these drop out of the panel.
        for (int i = 0; i < DataBase.ascendItems.Length; i++)
        {
            DataBase.ascendItems[i] = -1;
        }

        for (int i = 0; i < DataBase.expItems.Length; i++)
        {
            DataBase.expItems[i] = -1;
        }

        for (int i = 0; i < DataBase.trashItems.Length; i++)
        {
            DataBase.trashItems[i] = -1;
        }

        // Clears MapBehaviour's event flag so it does not carry over to the next map.
        MapBehaviour.eventDone = false;
        // Loaded last. Static fields keep their values across scene loads, so the Lobby sees every
        // reset made above.
        SceneManager.LoadScene("Lobby");
    }


    /// <summary>
    /// Opens the inventory panel and fills it from the DataBase counts. The map band picks the
    /// currency: maps 64 to 66 show gold plus a special-currency slot, maps 41 to 43 show candy,
    /// and every other map shows gold. Each of the three lists is packed, so an item whose count is
    /// 0 or -1 takes no slot.
    /// </summary>
    public void Inventory()
    {
        // Next free UI slot in each list. It advances only when an item is shown, which packs the
        // owned items to the front.
        int goldSlots = 0, expSlots = 0, ascendSlots = 0;

        // Both bounds are exclusive below and inclusive above, so only 64, 65 and 66 match.
        if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66)
        {
            inventory.SetActive(true);

            obtainedCurrency.sprite = obtainedCurrencySprites[0];
            obtainedGold.text = TurnBehaviour.obtainedGold.ToString();

            // Gold slot 0 holds the special-currency count. In this band the trash items therefore
            // start at slot 1, and the panel needs one more gold slot than on other maps.
            goldItemsImages[goldSlots].sprite = obtainedEspecialCurrencySprites[0];
            goldItemsText[goldSlots].text = TurnBehaviour.obtainedSpecialEvents.ToString();
            goldSlots++;

            // Worked example: if trashItems starts -1, 3, 0, 2, gold slot 1 gets sprite 1 and text
            // "3", then slot 2 gets sprite 3 and text "2". The -1 and 0 entries are skipped.
            for (int i = 0; i < 15; i++)
            {
                if (DataBase.trashItems[i] > 0)
                {
                    goldItemsImages[goldSlots].sprite = goldItemsSprites[i];
                    goldItemsText[goldSlots].text = DataBase.trashItems[i].ToString();
                    goldSlots++;
                }
            }

            // The same packing runs for the 21 exp item kinds, filling the exp slots from 0.
            for (int i = 0; i < 21; i++)
            {
                if (DataBase.expItems[i] > 0)
                {
                    expItemsImages[expSlots].sprite = expItemsSprites[i];
                    expItemsText[expSlots].text = DataBase.expItems[i].ToString();
                    expSlots++;
                }
            }

            // The same packing runs for the 20 ascend item kinds. The loop counts are fixed, so
            // the DataBase arrays must be at least this long.
            for (int i = 0; i < 20; i++)
            {
                if (DataBase.ascendItems[i] > 0)
                {
                    ascendItemsImages[ascendSlots].sprite = ascendItemsSprites[i];
                    ascendItemsText[ascendSlots].text = DataBase.ascendItems[i].ToString();
                    ascendSlots++;
                }
            }
        }

        else if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43)
        {
            // On maps 41 to 43 candy replaces gold and uses currency icon 1. There is no
            // special-currency slot, so trash items start at gold slot 0.
            inventory.SetActive(true);

            obtainedCurrency.sprite = obtainedCurrencySprites[1];
            obtainedGold.text = TurnBehaviour.obtainedCandy.ToString();

            // These three loops are the same as the ones above, except that the gold list starts
            // at slot 0.
            for (int i = 0; i < 15; i++)
            {
                if (DataBase.trashItems[i] > 0)
                {
                    goldItemsImages[goldSlots].sprite = goldItemsSprites[i];
                    goldItemsText[goldSlots].text = DataBase.trashItems[i].ToString();
                    goldSlots++;
                }
            }

            for (int i = 0; i < 21; i++)
            {
                if (DataBase.expItems[i] > 0)
                {
                    expItemsImages[expSlots].sprite = expItemsSprites[i];
                    expItemsText[expSlots].text = DataBase.expItems[i].ToString();
                    expSlots++;
                }
            }

            for (int i = 0; i < 20; i++)
            {
                if (DataBase.ascendItems[i] > 0)
                {
                    ascendItemsImages[ascendSlots].sprite = ascendItemsSprites[i];
                    ascendItemsText[ascendSlots].text = DataBase.ascendItems[i].ToString();
                    ascendSlots++;
                }
            }
        }

        else //Todo lo demás
        {
            // On every other map the gold total is shown. No sprite is assigned to
            // obtainedCurrency in this branch, so it keeps whatever sprite it had.
            inventory.SetActive(true);

            obtainedGold.text = TurnBehaviour.obtainedGold.ToString();

            // The same three loops as the candy band, with the gold list starting at slot 0.
            for (int i = 0; i < 15; i++)
            {
                if (DataBase.trashItems[i] > 0)
                {
                    goldItemsImages[goldSlots].sprite = goldItemsSprites[i];
                    goldItemsText[goldSlots].text = DataBase.trashItems[i].ToString();
                    goldSlots++;
                }
            }

            for (int i = 0; i < 21; i++)
            {
                if (DataBase.expItems[i] > 0)
                {
                    expItemsImages[expSlots].sprite = expItemsSprites[i];
                    expItemsText[expSlots].text = DataBase.expItems[i].ToString();
                    expSlots++;
                }
            }

            for (int i = 0; i < 20; i++)
            {
                if (DataBase.ascendItems[i] > 0)
                {
                    ascendItemsImages[ascendSlots].sprite = ascendItemsSprites[i];
                    ascendItemsText[ascendSlots].text = DataBase.ascendItems[i].ToString();
                    ascendSlots++;
                }
            }
        }
    }

    /// <summary>
    /// Hides the panel. The filled slots stay as they are until Inventory runs again.
    /// </summary>
    public void CloseInventory() => inventory.SetActive(false);


    /// <summary>
    /// Reverses the party-wide bonus granted by the leader's passive. The leader is the ally in
    /// slot DataBase.allyLeader, and the amount is that ally's Passive value. It is subtracted from
    /// the chosen stats of every filled slot, the leader included. Nothing changes when allyLeader
    /// is 0 or less, or when the leader's Id has no case.
    /// </summary>
    private void RemoveAllyPassives()
    {
        if (DataBase.allyLeader > 0)
        {
            // The case is chosen by the leader's Id, not by slot index.
            switch (InitManager.allies[DataBase.allyLeader].Id)
            {
                // Takes Passive off Armor in each filled slot. With Passive 3, an ally at Armor 10
                // goes back to 7.
                case 1: //Minerva
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;

                // Removes the Accuracy bonus. Ids 5, 10, 14, 18, 21, 27, 36, 39 and 55 use the
                // same reversal.
                case 2: //Kuu
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;

                // Initiative and Dodge each lose the full Passive, as for ids 19, 28 and 37.
                case 3: //Zima
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;

                // A Critical-only reversal, also used by ids 11, 20, 40, 45 and 49.
                case 4: //Romum
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;

                case 5: //Siranka
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;

                // An Initiative-only reversal, as for id 22.
                case 6: //Argha
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;

                // Lowers the stored maxHP entry as well as Armor, so the HP restore in RunAway2
                // uses the reduced value. Ids 9, 13, 23, 38 and 54 do the same.
                case 7: //Adworthy
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;

                // The healing bonus is one shared value, so it is set back to 0 instead of having
                // Passive subtracted. Ids 12, 24, 26, 35 and 41 do the same.
                case 8: //Hkey Kozlov
                    DataBase.healingIncrease = 0;
                    break;

                // An Armor-only reversal, as for ids 1, 30 and 50.
                case 17://Deter 
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;


                case 18:// Zee
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;


                case 19:// Whizzy
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;


                case 20://Teaky
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;


                case 21: //Titi
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;


                case 22: //Shadow
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;


                case 23: //Obito 
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;


                case 24: //Elsa
                    DataBase.healingIncrease = 0;
                    break;


                // Lowers both maxHP and the current Hp, as id 34 also does. On the RunAway2 path
                // Hp is then overwritten from maxHP, so the stored value is the one that lasts.
                case 25: //Annr
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;


                case 26: //Lyceris
                    DataBase.healingIncrease = 0;
                    break;


                case 27: //Anax
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;


                case 28: //Natsuki
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;


                case 34: //Vowl
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;


                case 35: //Elize
                    DataBase.healingIncrease = 0;
                    break;


                case 36: //Tia
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;


                case 37: //Difeo
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;


                case 9: //Kieran
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;

                case 10: //Nyx
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;

                case 11: //Luna
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;

                case 12: //Cidney
                    DataBase.healingIncrease = 0;
                    break;

                case 38: //Winter
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;

                case 39: //Hazel
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;

                case 40: //Exodus
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;

                case 41: //Cecil
                    DataBase.healingIncrease = 0;
                    break;

                // Lowers only the stored maxHP entry and no stat on the ally itself. Ids 46 and 51
                // match.
                case 42: //Lilith
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;

                // Initiative and Accuracy both lose Passive. Id 47 matches.
                case 43: //Agatha
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;

                // Lowers both maxHP and Critical. Id 48 matches.
                case 44: //Sydney
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;

                case 45: //Giyza
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;

                case 46: //Skill
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;

                case 47: //Kisa
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;

                case 48: //Rovan
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;

                case 49: //Finch
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;


                case 13:// Kaya
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;


                case 14:// Sosra
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;


                // Critical and Dodge both lose Passive, as for ids 56, 58 and 59.
                case 15:// Yamay
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;

                // Resets the healing bonus and also takes Passive off each ally's Initiative. Ids
                // 52 and 57 do the same.
                case 16:// Sive
                    DataBase.healingIncrease = 0;
                    for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                                InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    break;
                

                case 50: //Xana
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;


                case 51: //Eio
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;


                case 52: // Ruho
                    DataBase.healingIncrease = 0;
                    for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                                InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    break;
                

                // Critical and Initiative both drop by the full Passive.
                case 53: // Eiski
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                

                case 54: //Kruso
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;


                case 55: //Bokon
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;


                case 56: //Slexx
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;


                case 57: //Lumet
                    DataBase.healingIncrease = 0;
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;


                // Dodge loses one less than Initiative. With Passive 4, Initiative drops by 4 and
                // Dodge by 3.
                case 29://Neil
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive-1;
                        }
                    }
                    break;


                case 30: //Harri
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                    }
                    break;


                // Resets healing and lowers maxHP by Passive minus 1. With Passive 6, each filled
                // slot's maxHP drops by 5.
                case 31: //Hikaru
                    DataBase.healingIncrease = 0;
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive-1;
                    }
                    break;


                // Critical drops by Passive plus 3. With Passive 4, Accuracy loses 4 and Critical
                // loses 7.
                case 32: //Gibim
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive+3;
                        }
                    }
                    break;


                case 58: // AKer
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;


                case 59: // ALec
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;


                // Three different amounts. With Passive 5, maxHP drops by 5, Armor by 7 and
                // Critical by 4.
                case 33: // Owlly
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive+2;
                            InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive - 1;
                        }
                    }
                    break;

                // Any other leader Id changes nothing.
                default: break;
            }
        } 
    }
}
