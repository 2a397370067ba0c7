/*
 * Randomly scatters event ids across the map's slot array, swaps slot images to show event kinds
 * when a held item calls for it, and adds a candy bonus on certain maps. InitEvents writes ids 1
 * to 4 into eventSlotsId. ActuSprite later reads those ids back to choose which sprite each box
 * shows, so it only gives sensible output after the slots are filled. Both rely on the same index
 * lining up across eventSlotsId, boxesImages and boxesImagesV2. SpecialItems is separate and only
 * adds to TurnBehaviour.obtainedCandy, based on the selected map number and the held items.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MapBehaviour : MonoBehaviour
{
    /// <summary>
    /// The four parameters are counts of events to place, and inside this method they hide any
    /// same-named members. Slots must already hold 0 to be seen as free. Placement runs in the
    /// order enemies, items, traps, unknown, and each kind only writes into free slots, so no slot
    /// filled earlier is overwritten.
    /// </summary>
    void InitEvents(int enemies, int items, int traps, int unknown)
    {
        for (int i = 0; i < enemies; i++)
        {
            //enter event of enemies with id 1
            bool placed = false;
            int randomSlot;

            // Random.Range with int arguments excludes the upper bound. With a Length of 10 this
            // draws 1 to 7, so slot 0 and the last two slots never get a random event.
            randomSlot = Random.Range(1, eventSlotsId.Length - 2);

            // Keeps drawing until it hits a slot that still holds 0, so each enemy takes a
            // distinct slot.
            while (!placed)
            {
                // The boss slot is skipped even when it holds 0, which keeps it free of ordinary
                // events.
                if (eventSlotsId[randomSlot] == 0 && randomSlot != bossSlot)
                {
                    eventSlotsId[randomSlot] = 1;

                    placed = true;
                }

                // A fresh index is also drawn after a successful placement. It goes unused,
                // because the loop exits on the next check.
                randomSlot = Random.Range(1, eventSlotsId.Length - 2);

            }

        }
        // Same draw-and-retry scheme as for enemies, writing id 2 into slots the enemy pass left
        // empty.
        for (int i = 0; i < items; i++)
        {
            //enter eventof items with id 2
            bool placed = false;
            int randomSlot;

            randomSlot = Random.Range(1, eventSlotsId.Length - 2);

            while (!placed)
            {
                if (eventSlotsId[randomSlot] == 0 && randomSlot != bossSlot)
                {
                    eventSlotsId[randomSlot] = 2;

                    placed = true;
                }

                randomSlot = Random.Range(1, eventSlotsId.Length - 2);

            }

        }
        // Same scheme, writing id 3 into slots still free after enemies and items.
        for (int i = 0; i < traps; i++)
        {
            //enter even of traps with id 3
            bool placed = false;
            int randomSlot;

            randomSlot = Random.Range(1, eventSlotsId.Length - 2);

            while (!placed)
            {
                if (eventSlotsId[randomSlot] == 0 && randomSlot != bossSlot)
                {
                    eventSlotsId[randomSlot] = 3;

                    placed = true;
                }

                randomSlot = Random.Range(1, eventSlotsId.Length - 2);

            }

        }
        // Same scheme, writing id 4 last, so these take whatever free slots remain in range.
        for (int i = 0; i < unknown; i++)
        {
            // enter event of unknown with id 4
            bool placed = false;
            int randomSlot;

            randomSlot = Random.Range(1, eventSlotsId.Length - 2);

            while (!placed)
            {
                if (eventSlotsId[randomSlot] == 0 && randomSlot != bossSlot)
                {
                    eventSlotsId[randomSlot] = 4;

                    placed = true;
                }

                randomSlot = Random.Range(1, eventSlotsId.Length - 2);

            }

        }



    }
    /// <summary>
    /// Checks each of the three held-item entries separately. An entry with Id 4 and uses left
    /// reveals slots holding 2 and 4. An entry with Id 5 and uses left reveals slots holding 1 and
    /// 3. Holding both kinds reveals all four kinds, and copies of the same kind just repeat the
    /// same assignments.
    /// </summary>
    void ActuSprite()
    {
        // The null check comes before reading Id or Uses, since an empty entry would otherwise be
        // dereferenced.
        if (InitManager.items[0] != null)
        {
            // Uses must be above zero. An item with Id 4 but no uses left changes nothing.
            if (InitManager.items[0].Id == 4 && InitManager.items[0].Uses > 0)
            {
                // Walks every slot index, including the edge slots that InitEvents never fills.
                // Those keep their 0 value and match no case.
                for (int i = 0; i < eventSlotsId.Length; i++)
                {

                    if (eventSlotsId[i] == 2)
                    {
                        // The mountain flag is tested first, so it takes priority over ruins if
                        // both are set. If neither is set, no image changes.
                        if (mountain)
                        {
                            boxesImages[i].sprite = item;
                        }
                        else if(ruins)
                        {
                            boxesImagesV2[i].sprite = item;
                        }
                    }
                    // A separate if rather than else-if. Both checks run for every slot, but only
                    // one can match a given id.
                    if (eventSlotsId[i] == 4)
                    {
                        if (mountain)
                        {
                            boxesImages[i].sprite = unknown;
                        }
                        else if(ruins)
                        {
                            boxesImagesV2[i].sprite = unknown;
                        }
                    }

                }
            }

        }

        if (InitManager.items[1] != null)
        {
            if (InitManager.items[1].Id == 4 && InitManager.items[1].Uses > 0)
            {
                for (int i = 0; i < eventSlotsId.Length; i++)
                {

                    if (eventSlotsId[i] == 2)
                    {
                        if (mountain)
                        {
                            boxesImages[i].sprite = item;
                        }
                        else if(ruins)
                        {
                            boxesImagesV2[i].sprite = item;
                        }
                    }
                    if (eventSlotsId[i] == 4)
                    {
                        if (mountain)
                        {
                            boxesImages[i].sprite = unknown;
                        }
                        else if(ruins)
                        {
                            boxesImagesV2[i].sprite = unknown;
                        }
                    }

                }
            }

        }
        if (InitManager.items[2] != null)
        {
            if (InitManager.items[2].Id == 4 && InitManager.items[2].Uses > 0)
            {
                for (int i = 0; i < eventSlotsId.Length; i++)
                {

                    if (eventSlotsId[i] == 2)
                    {
                        if (mountain)
                        {
                            boxesImages[i].sprite = item;
                        }
                        else if (ruins)
                        {
                            boxesImagesV2[i].sprite = item;
                        }
                    }
                    if (eventSlotsId[i] == 4)
                    {
                        if (mountain)
                        {
                            boxesImages[i].sprite = unknown;
                        }
                        else if(ruins)
                        {
                            boxesImagesV2[i].sprite = unknown;
                        }
                    }

                }
            }

        }

        // These Id 5 blocks run after all the Id 4 blocks. They touch different slot ids, so the
        // order does not change the result.
        if (InitManager.items[0] != null)
        {
            if (InitManager.items[0].Id == 5 && InitManager.items[0].Uses > 0)
            {
                for (int i = 0; i < eventSlotsId.Length; i++)
                {


                    // The enemy field used here is the sprite member, not an InitEvents parameter.
                    if (eventSlotsId[i] == 1)
                    {
                        if (mountain)
                        {
                            boxesImages[i].sprite = enemy;
                        }
                        else if(ruins)
                        {
                            boxesImagesV2[i].sprite = enemy;
                        }
                    }
                    // In this method traps is the sprite member. The traps parameter exists only
                    // inside InitEvents.
                    if (eventSlotsId[i] == 3)
                    {
                        if (mountain)
                        {
                            boxesImages[i].sprite = traps;
                        }
                        else if (ruins)
                        {
                            boxesImagesV2[i].sprite = traps;
                        }
                    }
                }
            }

        }

        if (InitManager.items[1] != null)
        {
            if (InitManager.items[1].Id == 5 && InitManager.items[1].Uses > 0)
            {
                for (int i = 0; i < eventSlotsId.Length; i++)
                {


                    if (eventSlotsId[i] == 1)
                    {
                        if (mountain)
                        {
                            boxesImages[i].sprite = enemy;
                        }
                        else if (ruins)
                        {
                            boxesImagesV2[i].sprite = enemy;
                        }
                    }
                    if (eventSlotsId[i] == 3)
                    {
                        if (mountain)
                        {
                            boxesImages[i].sprite = traps;
                        }
                        else if (ruins)
                        {
                            boxesImagesV2[i].sprite = traps;
                        }
                    }
                }
            }

        }
        if (InitManager.items[2] != null)
        {
            if (InitManager.items[2].Id == 5 && InitManager.items[2].Uses > 0)
            {
                for (int i = 0; i < eventSlotsId.Length; i++)
                {


                    if (eventSlotsId[i] == 1)
                    {
                        if (mountain)
                        {
                            boxesImages[i].sprite = enemy;
                        }
                        else if (ruins)
                        {
                            boxesImagesV2[i].sprite = enemy;
                        }
                    }
                    if (eventSlotsId[i] == 3)
                    {
                        if (mountain)
                        {
                            boxesImages[i].sprite = traps;
                        }
                        else if (ruins)
                        {
                            boxesImagesV2[i].sprite = traps;
                        }
                    }
                }
            }

        }
    }
    /// <summary>
    /// Applies a candy bonus for held items with Id 6, and only on maps 41 to 43.
    /// </summary>
    void SpecialItems()
    {
        // The lower bound is strict and the upper bound inclusive, so map 40 is excluded and 43 is
        // included.
        if(SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43)
        {
            // Checks exactly the three entries that ActuSprite reads. An empty entry is skipped.
            for (int i = 0; i < 3; i++)
            {
                if(InitManager.items[i] != null)
                {
                    if (InitManager.items[i].Id == 6)
                    {
                        // Each matching entry adds its own 500, so two Id 6 items give 1000. Every
                        // call adds again, because nothing here records that the bonus was already
                        // paid.
                        TurnBehaviour.obtainedCandy += 500;
                    }
                }

            }
        }

    }
}
