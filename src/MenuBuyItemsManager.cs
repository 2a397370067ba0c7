/*
 * Runs an item shop that fills three item slots in turn. Items charges gold (DataBase.currency[0])
 * and ItemsHalloween charges candies (DataBase.currency[61]). Start fills each shop entry's text,
 * sprite and price from InitManager.itemRoster and a fixed price table, and highlights slot 0 as
 * the next slot to fill. The first purchase of an item puts it in the highlighted slot and in
 * InitManager.items. A repeat purchase adds a use to the slot already holding it, up to five. Both
 * shops share the slot cursor, the per-slot use counts and the acquired flags, but each reset
 * refunds only its own currency total.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class MenuBuyItemsManager : MonoBehaviour
{
    /// <summary>
    /// imgFrames[1] is the highlighted frame for the slot that takes the next new item;
    /// imgFrames[0] is the plain frame.
    /// </summary>
    public Sprite[] imgFrames;
    /// <summary>
    /// Indexed by item id. imgItems[0] is the sprite the resets put back into an emptied slot.
    /// </summary>
    public Sprite[] imgItems;
    public Image[] slotFrames;
    public Image[] itemSlot;
    public Image[] itemsScroll;
    public Image[] itemsScrollHalloween;
    public Text[] textSlots;
    public Text[] textInfoSpells;
    public Text[] textInfoSpellsHalloween;
    public Text[] textPrices;
    public Text[] textPricesHalloween;
    public Text textCandies;
    public GameObject menuInventarioScript;
    /// <summary>
    /// Set in Start from menuInventarioScript. Refreshes the lobby labels for gold and currency[1]
    /// after each purchase and reset.
    /// </summary>
    private MenuInventario menuInventario;

    /// <summary>
    /// Gold spent since the last ResetItems, which refunds all of it.
    /// </summary>
    private int spentGold;
    /// <summary>
    /// Candies spent since the last ResetItemsHalloween, which refunds all of it.
    /// </summary>
    private int spentCandy;

    /// <summary>
    /// Cursor for the next new item. At most one entry is true, and all are false once slot 2 has
    /// been filled.
    /// </summary>
    private bool[] slots = new bool[3];
    /// <summary>
    /// Indexed by item id. Set once the item has been placed in a slot, so later purchases of it go
    /// to the stacking branch.
    /// </summary>
    private bool[] itemsAccquired = new bool[15];
    /// <summary>
    /// Uses bought per slot, from 0 to 5. A count of 0 means the slot is still empty.
    /// </summary>
    private int[] usesItemsSlots = new int[3];
    /// <summary>
    /// Indexed by item id. Index 0 is never set and stays 0.
    /// </summary>
    private int[] prices = new int[15];
    private AudioSource sfxCoins;

    // Start is called before the first frame update
    void Start()
    {
        menuInventario = menuInventarioScript.gameObject.GetComponent<MenuInventario>();

        sfxCoins = GetComponent<AudioSource>();

        //Setting slots images
        slotFrames[0].sprite = imgFrames[1];
        slotFrames[1].sprite = imgFrames[0];
        slotFrames[2].sprite = imgFrames[0];

        slots[0] = true;
        slots[1] = false;
        slots[2] = false;

        //Setting the prices
        prices[1] = 100;
        prices[2] = 200;
        prices[3] = 350;
        prices[4] = 500;
        prices[5] = 500;
        prices[6] = 500;
        prices[7] = 0;
        prices[8] = 0;
        prices[9] = 0;
        prices[10] = 0;
        prices[11] = 500;
        prices[12] = 250;
        prices[13] = 250;
        prices[14] = 250;

        //Setting items image
        for (int i = 1; i < itemsScroll.Length; i++)
        {
            Item itemHere = InitManager.itemRoster.Where(p => p.Id == i).FirstOrDefault();
            // A Spanish system language shows Nombre and Descripcion; every other language uses
            // Name and Description.
            switch(Application.systemLanguage)
            {
                case SystemLanguage.English:
                    textInfoSpells[i].text = itemHere.Name + "\n" + itemHere.Description;
                    break;
                case SystemLanguage.Spanish:
                    textInfoSpells[i].text = itemHere.Nombre + "\n" + itemHere.Descripcion;
                    break;
                default:
                    textInfoSpells[i].text = itemHere.Name + "\n" + itemHere.Description;
                    break;
            }

            itemsScroll[i].sprite = imgItems[i];
            textPrices[i].text = prices[i].ToString();
        }

        // Same setup for the Halloween list, with its own UI arrays but the same item data,
        // sprites and prices.
        for (int i = 1; i < itemsScrollHalloween.Length; i++)
        {
            Item itemHere = InitManager.itemRoster.Where(p => p.Id == i).FirstOrDefault();
            switch(Application.systemLanguage)
            {
                case SystemLanguage.English:
                    textInfoSpellsHalloween[i].text = itemHere.Name + "\n" + itemHere.Description; 
                    break;
                case SystemLanguage.Spanish:
                    textInfoSpellsHalloween[i].text = itemHere.Nombre + "\n" + itemHere.Descripcion; 
                    break;
                default:
                    textInfoSpellsHalloween[i].text = itemHere.Name + "\n" + itemHere.Description;
                    break;
            }

            itemsScrollHalloween[i].sprite = imgItems[i];
            textPricesHalloween[i].text = prices[i].ToString();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Example with 500 gold: Items(2) puts item 2 in slot 0 with 1 use, leaves 300 gold, sets
    /// spentGold to 200 and moves the highlight to slot 1. A second Items(2) stacks onto slot 0,
    /// which then shows x2, and leaves 100 gold.
    /// </summary>
    public void Items(int item)
    {
        // With too little gold nothing happens, not even the label refresh at the end.
        if (DataBase.currency[0] >= prices[item])
        {
            // New-item path: the item was never placed and some slot is still empty. Once all
            // three slots are filled, a new item reaches the stacking branch, matches no slot and
            // is not charged.
            if (!itemsAccquired[item] && (usesItemsSlots[0] == 0 || usesItemsSlots[1] == 0 || usesItemsSlots[2] == 0))
            {
                if (slots[0])
                {
                    if (!DataBase.muteSFX)
                    {
                        sfxCoins.Play();
                    }

                    itemSlot[0].sprite = imgItems[item];
                    usesItemsSlots[0]++;

                    // The slot holds the roster Item object itself, so its Uses count grows
                    // together with usesItemsSlots.
                    InitManager.items[0] = InitManager.itemRoster.Where(p => p.Id == item).FirstOrDefault();

                    InitManager.items[0].Uses++;

                    // Moves the highlight and the cursor on to slot 1.
                    slotFrames[1].sprite = imgFrames[1];
                    slotFrames[0].sprite = imgFrames[0];
                    slotFrames[2].sprite = imgFrames[0];

                    slots[1] = true;
                    slots[0] = false;
                    slots[2] = false;
                }
                else if (slots[1])
                {
                    if (!DataBase.muteSFX)
                    {
                        sfxCoins.Play();
                    }

                    itemSlot[1].sprite = imgItems[item];
                    usesItemsSlots[1]++;

                    InitManager.items[1] = InitManager.itemRoster.Where(p => p.Id == item).FirstOrDefault();

                    InitManager.items[1].Uses++;

                    slotFrames[2].sprite = imgFrames[1];
                    slotFrames[0].sprite = imgFrames[0];
                    slotFrames[1].sprite = imgFrames[0];

                    slots[2] = true;
                    slots[0] = false;
                    slots[1] = false;
                }
                else if (slots[2])
                {
                    if (!DataBase.muteSFX)
                    {
                        sfxCoins.Play();
                    }

                    itemSlot[2].sprite = imgItems[item];
                    usesItemsSlots[2]++;

                    InitManager.items[2] = InitManager.itemRoster.Where(p => p.Id == item).FirstOrDefault();

                    InitManager.items[2].Uses++;

                    // After the third slot is filled, no frame is highlighted and every cursor
                    // flag is false.
                    slotFrames[0].sprite = imgFrames[0];
                    slotFrames[1].sprite = imgFrames[0];
                    slotFrames[2].sprite = imgFrames[0];

                    slots[0] = false;
                    slots[1] = false;
                    slots[2] = false;
                }

                // The item is marked and charged once, whichever slot took it.
                itemsAccquired[item] = true;
                DataBase.currency[0] -= prices[item];
                spentGold += prices[item];
            }
            else
            {
                // Stacking path: only items that are already placed can match a slot here. The
                // matching slot gains one use while it has fewer than 5, and each use is charged.
                Item itemHereOne = InitManager.items[0];
                Item itemHereTwo = InitManager.items[1];
                Item itemHereThree = InitManager.items[2];

                if (itemHereOne != null)
                {
                    if (itemHereOne.Id == item)
                    {
                        if (usesItemsSlots[0] < 5)
                        {
                            // In the gold shop, items 4, 5 and 11 cannot be stacked; buying them
                            // again costs nothing and changes nothing.
                            if (item != 4 && item != 5 && item != 11) 
                            {                                    
                                if (!DataBase.muteSFX)
                                {
                                    sfxCoins.Play();
                                }
                                usesItemsSlots[0]++;
                                DataBase.currency[0] -= prices[item];
                                spentGold += prices[item];

                                InitManager.items[0].Uses++;
                            }
                        }
                    }
                }

                if (itemHereTwo != null)
                {
                    if (itemHereTwo.Id == item)
                    {
                        if (usesItemsSlots[1] < 5)
                        {
                            if (item != 4 && item != 5 && item != 11) 
                            {                                    
                                if (!DataBase.muteSFX)
                                {
                                    sfxCoins.Play();
                                }
                                usesItemsSlots[1]++;
                                DataBase.currency[0] -= prices[item];
                                spentGold += prices[item];

                                InitManager.items[1].Uses++;
                            }
                        }
                    }
                }

                if (itemHereThree != null)
                {
                    if (itemHereThree.Id == item)
                    {
                        if (usesItemsSlots[2] < 5)
                        {
                            if (item != 4 && item != 5 && item != 11)  
                            {                                  
                                if (!DataBase.muteSFX)
                                {
                                    sfxCoins.Play();
                                }
                                usesItemsSlots[2]++;
                                DataBase.currency[0] -= prices[item];
                                spentGold += prices[item];

                                InitManager.items[2].Uses++;
                            }
                        }
                    }
                }
            }

            // Counter texts are written only for slots with at least one use, so empty slots keep
            // the blank text the resets set.
            menuInventario.ActuTextCurrencyLobby();

            if (usesItemsSlots[0] > 0)
            {
                textSlots[0].text = "x" + usesItemsSlots[0].ToString();
            }

            if (usesItemsSlots[1] > 0)
            {
                textSlots[1].text = "x" + usesItemsSlots[1].ToString();
            }

            if (usesItemsSlots[2] > 0)
            {
                textSlots[2].text = "x" + usesItemsSlots[2].ToString();
            }
        }
    }

    /// <summary>
    /// Undoes the gold purchases: refunds spentGold, zeroes Uses on the slotted roster items,
    /// clears InitManager.items and the counters, and puts the highlight back on slot 0. It also
    /// clears slots and flags filled by candy purchases, without refunding spentCandy.
    /// </summary>
    public void ResetItems()
    {
        DataBase.currency[0] += spentGold;
        spentGold = 0;

        menuInventario.ActuTextCurrencyLobby();


        itemSlot[0].sprite = imgItems[0];
        itemSlot[1].sprite = imgItems[0];
        itemSlot[2].sprite = imgItems[0];

        // Uses is reset before the slots are nulled, because after that the roster items can no
        // longer be reached through InitManager.items.
        if (InitManager.items[0] != null)
        {
            InitManager.items[0].Uses = 0;
        }

        if (InitManager.items[1] != null)
        {
            InitManager.items[1].Uses = 0;
        }

        if (InitManager.items[2] != null)
        {
            InitManager.items[2].Uses = 0;
        }

        InitManager.items[0] = null;
        InitManager.items[1] = null;
        InitManager.items[2] = null;

        slotFrames[0].sprite = imgFrames[1];
        slotFrames[1].sprite = imgFrames[0];
        slotFrames[2].sprite = imgFrames[0];

        slots[0] = true;
        slots[1] = false;
        slots[2] = false;

        for (int a = 0; a < itemsAccquired.Length; a++)
        {
            itemsAccquired[a] = false;
        }

        usesItemsSlots[0] = 0;
        usesItemsSlots[1] = 0;
        usesItemsSlots[2] = 0;

        textSlots[0].text = string.Empty;
        textSlots[1].text = string.Empty;
        textSlots[2].text = string.Empty;
    }


    //************** HALOWEEN *****************
    public void ItemsHalloween(int item)
    {
        // Same slot and stacking rules as Items, but paid from DataBase.currency[61] and shown on
        // textCandies after each charge. Items 4 to 10 cannot be stacked here, unlike the gold
        // shop's 4, 5 and 11; item 11 can be stacked here.
        if (DataBase.currency[61] >= prices[item])
        {
            if (!itemsAccquired[item] && (usesItemsSlots[0] == 0 || usesItemsSlots[1] == 0 || usesItemsSlots[2] == 0))
            {
                if (slots[0])
                {
                    if (!DataBase.muteSFX)
                    {
                        sfxCoins.Play();
                    }

                    itemSlot[0].sprite = imgItems[item];
                    usesItemsSlots[0]++;

                    InitManager.items[0] = InitManager.itemRoster.Where(p => p.Id == item).FirstOrDefault();

                    InitManager.items[0].Uses++;

                    slotFrames[1].sprite = imgFrames[1];
                    slotFrames[0].sprite = imgFrames[0];
                    slotFrames[2].sprite = imgFrames[0];

                    slots[1] = true;
                    slots[0] = false;
                    slots[2] = false;
                }
                else if (slots[1])
                {
                    if (!DataBase.muteSFX)
                    {
                        sfxCoins.Play();
                    }

                    itemSlot[1].sprite = imgItems[item];
                    usesItemsSlots[1]++;

                    InitManager.items[1] = InitManager.itemRoster.Where(p => p.Id == item).FirstOrDefault();

                    InitManager.items[1].Uses++;

                    slotFrames[2].sprite = imgFrames[1];
                    slotFrames[0].sprite = imgFrames[0];
                    slotFrames[1].sprite = imgFrames[0];

                    slots[2] = true;
                    slots[0] = false;
                    slots[1] = false;
                }
                else if (slots[2])
                {
                    if (!DataBase.muteSFX)
                    {
                        sfxCoins.Play();
                    }

                    itemSlot[2].sprite = imgItems[item];
                    usesItemsSlots[2]++;

                    InitManager.items[2] = InitManager.itemRoster.Where(p => p.Id == item).FirstOrDefault();

                    InitManager.items[2].Uses++;

                    slotFrames[0].sprite = imgFrames[0];
                    slotFrames[1].sprite = imgFrames[0];
                    slotFrames[2].sprite = imgFrames[0];

                    slots[0] = false;
                    slots[1] = false;
                    slots[2] = false;
                }

                itemsAccquired[item] = true;
                // The candy label is written here because ActuTextCurrencyLobby below refreshes
                // only gold and currency[1].
                DataBase.currency[61] -= prices[item];
                spentCandy += prices[item];
                textCandies.text = DataBase.currency[61].ToString();
            }
            else
            {
                Item itemHereOne = InitManager.items[0];
                Item itemHereTwo = InitManager.items[1];
                Item itemHereThree = InitManager.items[2];

                if (itemHereOne != null)
                {
                    if (itemHereOne.Id == item)
                    {
                        if (usesItemsSlots[0] < 5)
                        {
                            if (item != 4 && item != 5 && item != 6 && item != 7 && item != 8 && item != 9 && item != 10) 
                            {
                                if (!DataBase.muteSFX)
                                {
                                    sfxCoins.Play();
                                }
                                usesItemsSlots[0]++;
                                DataBase.currency[61] -= prices[item];
                                textCandies.text = DataBase.currency[61].ToString();
                                spentCandy += prices[item];

                                InitManager.items[0].Uses++;
                            }
                        }
                    }
                }

                if (itemHereTwo != null)
                {
                    if (itemHereTwo.Id == item)
                    {
                        if (usesItemsSlots[1] < 5)
                        {
                            if (item != 4 && item != 5 && item != 6 && item != 7 && item != 8 && item != 9 && item != 10) 
                            {
                                if (!DataBase.muteSFX)
                                {
                                    sfxCoins.Play();
                                }
                                usesItemsSlots[1]++;
                                DataBase.currency[61] -= prices[item];
                                textCandies.text = DataBase.currency[61].ToString();
                                spentCandy += prices[item];

                                InitManager.items[1].Uses++;
                            }
                        }
                    }
                }

                if (itemHereThree != null)
                {
                    if (itemHereThree.Id == item)
                    {
                        if (usesItemsSlots[2] < 5)
                        {
                            if (item != 4 && item != 5 && item != 6 && item != 7 && item != 8 && item != 9 && item != 10) 
                            {
                                if (!DataBase.muteSFX)
                                {
                                    sfxCoins.Play();
                                }
                                usesItemsSlots[2]++;
                                DataBase.currency[61] -= prices[item];
                                textCandies.text = DataBase.currency[61].ToString();
                                spentCandy += prices[item];

                                InitManager.items[2].Uses++;
                            }
                        }
                    }
                }
            }

            menuInventario.ActuTextCurrencyLobby();

            if (usesItemsSlots[0] > 0)
            {
                textSlots[0].text = "x" + usesItemsSlots[0].ToString();
            }

            if (usesItemsSlots[1] > 0)
            {
                textSlots[1].text = "x" + usesItemsSlots[1].ToString();
            }

            if (usesItemsSlots[2] > 0)
            {
                textSlots[2].text = "x" + usesItemsSlots[2].ToString();
            }
        }
    }

    /// <summary>
    /// Refunds spentCandy, updates textCandies, then clears the same shared slots, flags and
    /// counters as ResetItems. spentGold is left unchanged, so a later ResetItems still refunds it.
    /// </summary>
    public void ResetItemsHalloween()
    {
        DataBase.currency[61] += spentCandy;
        textCandies.text = DataBase.currency[61].ToString();
        spentCandy = 0;

        menuInventario.ActuTextCurrencyLobby();


        itemSlot[0].sprite = imgItems[0];
        itemSlot[1].sprite = imgItems[0];
        itemSlot[2].sprite = imgItems[0];

        if (InitManager.items[0] != null)
        {
            InitManager.items[0].Uses = 0;
        }

        if (InitManager.items[1] != null)
        {
            InitManager.items[1].Uses = 0;
        }

        if (InitManager.items[2] != null)
        {
            InitManager.items[2].Uses = 0;
        }

        InitManager.items[0] = null;
        InitManager.items[1] = null;
        InitManager.items[2] = null;

        slotFrames[0].sprite = imgFrames[1];
        slotFrames[1].sprite = imgFrames[0];
        slotFrames[2].sprite = imgFrames[0];

        slots[0] = true;
        slots[1] = false;
        slots[2] = false;

        for (int a = 0; a < itemsAccquired.Length; a++)
        {
            itemsAccquired[a] = false;
        }

        usesItemsSlots[0] = 0;
        usesItemsSlots[1] = 0;
        usesItemsSlots[2] = 0;

        textSlots[0].text = string.Empty;
        textSlots[1].text = string.Empty;
        textSlots[2].text = string.Empty;
    }
}
