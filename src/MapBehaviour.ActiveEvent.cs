/*
 * Resolves the event held in map slot num for MapBehaviour. The event is one of four kinds: a
 * fight, a find of loot, a trap, or a re-roll that either starts a fight or passes the slot to
 * ChooseEvents. SelecMapManager.mapSelectedNum picks one of three map groups (64 to 66, 41 to 43,
 * any other number), and the exact DataBase.difficulty string then picks one of three cases in
 * that group. That gives nine blocks with the same shape, differing only in item indices, ascend
 * bases and trap damage. Results go into shared static state (DataBase counters,
 * InitManager.allies HP) and into fields of this class: combate, eventFlag, obtainedItemFlag,
 * bossFinal, bossBattle and the obtained-item popup. Each event clears eventSlotsId[num] to 0, so
 * one call handles at most one event id, and the boss test on btnMap runs after it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public partial class MapBehaviour : MonoBehaviour
{
    /// <summary>
    /// Handles the id stored in eventSlotsId[num]. Ids 1 to 4 each have their own branch, and each
    /// branch ends by clearing the slot. A separate test on btnMap then starts the boss fight. num
    /// indexes eventSlotsId and, depending on the map flags, animatorSlots or animatorSlotsV2, so
    /// it has to be a valid index for every array that gets touched. The method returns nothing:
    /// the outcome is left in fields, DataBase counters, ally HP and the popup.
    /// </summary>
    private void ActiveEvent(int num)
    {
        // These are the rolls for this call. random1 has two uses: the loot tier in event 2 and
        // the fight roll in event 4. Each event clears the slot before the next id test, so both
        // uses never happen in the same call.
        int random1 = 0;
        int random2 = 0;
        int random3 = 0;
        // Holds a currency id from 43 to 54 once the general experience branch draws one. It stays
        // 0 otherwise, and only that branch reads it.
        int randomExp = 0;
        // Base currency id for ascend loot, set inside event 2: 22 or 23 on Fácil, 24 on Normal,
        // 25 on Difícil. The awarded id is this base plus the step n.
        int randomAscend = 0;
        // Step added to randomAscend: 0, 5, 10, 15 or 20. The starting 0 matters, because a
        // random2 of exactly 20, 40, 60 or 80 meets none of the step tests and keeps n at 0.
        int n = 0;
        // Maps 64, 65 and 66 use this first group of blocks, 41 to 43 use the second, and every
        // other map number uses the third. For a given difficulty, the groups share gold items,
        // trap damage, ascend rules and the fight threshold. They differ only in the fixed
        // experience items: the second one on Normal and both on Difícil.
        if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66)
        {
            // The strings are compared exactly, accents included. A difficulty value other than
            // these three runs no case: the slot keeps its id and the boss test is skipped as
            // well.
            switch (DataBase.difficulty)
            {
                // Fácil gives silver gold items at indices 2 and 3, experience currencies 55 and
                // 56, an ascend base of 22 or 23, and trap damage of 1 to 5.
                case ("Fácil"):
                    // Event 1 is a plain fight. The slot is set to 0 before the later tests, so
                    // events 2, 3 and 4 read 0 and do not run in this call.
                    if (eventSlotsId[num] == 1)
                    {
                        // Sound 2 goes with each fight start in this method, including the one
                        // reached through event 4.
                        ControlSfx(num, 2);
                        eventSlotsId[num] = 0;
                        // The flag is only raised. No branch in this method lowers combate, so a
                        // true value left by an earlier call stays true.
                        combate = true;
                    }
                    // Event 2 is a find. It runs the optional quest step, then the slot animation,
                    // then a full popup reset, and finally three rolls. The rolls pick one item,
                    // which is added to the DataBase counters and shown in the popup.
                    if (eventSlotsId[num] == 2)
                    {
                        // When DataBase.questCompleted[20] is exactly 1, every find calls
                        // ContinueQuest with the active quest number, whichever quest that is. Any
                        // other value skips the call.
                        if (DataBase.questCompleted[20] == 1)
                        {
                            scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                        }
                        // mountain and ruins choose between two animator arrays for the slot.
                        // mountain is checked first, so it wins when both are true. With neither
                        // set, the slot animation is left as it was.
                        if (mountain)
                        {
                            // Assigning null before the controller forces a real change, so the
                            // find animation starts over even if the slot already held
                            // eventAnimations[1].
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        // The popup is reset before any roll: both animators, the flag, the sprite
                        // and both texts. Every award branch below fills all of these again, so
                        // nothing from an earlier find stays visible.
                        ObtainedItemAnimator.runtimeAnimatorController = null;
                        ObtainedItemBGAnimator.runtimeAnimatorController = null;
                        obtainedItemFlag = false;
                        // The reset sprite is transparente. Each award replaces it with the item's
                        // own sprite.
                        ObtainedItem.sprite = transparente;
                        ObtainedItemText.text = string.Empty;
                        ObtainedItemDescriptionText.text = string.Empty;
                        // Three independent rolls, each from 0 to 100 inclusive, because the
                        // integer Random.Range leaves out its upper bound. random1 picks the tier;
                        // random2 and random3 pick the item inside it.
                        random1 = UnityEngine.Random.Range(0, 101);
                        random2 = UnityEngine.Random.Range(0, 101);
                        random3 = UnityEngine.Random.Range(0, 101);
                        // The integer Range(22, 24) returns only 22 or 23, so on Fácil an ascend
                        // drop comes from one of two lines with equal odds.
                        randomAscend = UnityEngine.Random.Range(22, 24);
                        // This roll is stored in DataBase, not locally. Each award compares it
                        // with DataBase.extraLoot: a roll above gives 1 item, a roll at or below
                        // gives 2. With extraLoot 10, the rolls 0 to 10 (11 of 101) double the
                        // award. With extraLoot below 0, nothing doubles.
                        DataBase.randomExtraLoot = UnityEngine.Random.Range(0, 101);
                        // Sound 0 plays for every find, before the tier is known.
                        ControlSfx(num, 0);
                        // random1 sets the tier. 61 to 100 (40 of 101 values) gives a gold item,
                        // 21 to 60 (40 values) an experience item, and 0 to 20 (21 values) an
                        // ascend item.
                        if (random1 > 60)
                        {
                            // random2 from 26 to 100 (75 values) gives the pendant at index 2; 0
                            // to 25 (26 values) gives the crown at index 3.
                            if (random2 > 25)
                            {
                                // Only a roll strictly greater than extraLoot gives the single
                                // award, so a roll equal to extraLoot counts toward the double.
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    // Gold items are counted in DataBase.trashItems, at the same
                                    // index that the sprite array uses below.
                                    DataBase.trashItems[2] += 1;
                                }
                                else
                                {
                                    DataBase.trashItems[2] += 2;
                                }
                                // goldItems is this class's sprite array. Index 2 here has to stay
                                // in step with trashItems[2] above, or the popup would show a
                                // different item from the one counted.
                                ObtainedItem.sprite = goldItems[2];
                                // The popup animators get their controllers only now, after the
                                // reset cleared them, so the reveal plays fresh for this item.
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                // Gold names are literal strings, passed to Traduccion as an
                                // English text and a Spanish text. The experience and ascend tiers
                                // read both names from InitManager.currencyRoster instead.
                                Traduccion(ObtainedItemText, "Silver Treasure Pendant", "Colgante Plateado");
                                Traduccion(ObtainedItemDescriptionText, "Gold item", "Objeto de oro");
                                // The flag and both popup objects are raised last, once the
                                // sprite, animators and texts are all in place.
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                            else
                            {
                                // The crown branch has the same shape as the pendant, using index
                                // 3 for the counter, the sprite and the labels.
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.trashItems[3] += 1;
                                }
                                else
                                {
                                    DataBase.trashItems[3] += 2;
                                }
                                // Crown sprite at index 3, matching the trashItems[3] counter
                                // above.
                                ObtainedItem.sprite = goldItems[3];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                Traduccion(ObtainedItemText, "Silver Treasure Crown", "Corona Plateada");
                                Traduccion(ObtainedItemDescriptionText, "Gold item", "Objeto de oro");
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                        }
                        else if (random1 <= 60 && random1 > 20)
                        {
                            // random2 from 0 to 39 (40 values) picks one of this difficulty's two
                            // fixed experience items. 40 to 100 goes to the twelve general ones
                            // below.
                            if (random2 < 40)
                            {
                                // random3 from 26 to 100 gives currency 55 with expItems index 0;
                                // 0 to 25 gives currency 56 with index 1.
                                if (random3 > 25)
                                {
                                    // An experience award raises two counters by the same amount:
                                    // the currency entry and its matching DataBase.expItems entry.
                                    if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                    {
                                        DataBase.currency[55] += 1;
                                        DataBase.expItems[0] += 1;
                                    }
                                    else
                                    {
                                        DataBase.currency[55] += 2;
                                        DataBase.expItems[0] += 2;
                                    }
                                    // expItems here is this class's sprite array, separate from
                                    // the DataBase.expItems counter. Both are read at index 0 for
                                    // currency 55.
                                    ObtainedItem.sprite = expItems[0];
                                    ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                    ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                    // Name and description come from the currencyRoster entry
                                    // whose Id equals the awarded currency index. That entry has
                                    // to exist: FirstOrDefault gives the default when nothing
                                    // matches, and its members are read directly. Each of the four
                                    // lookups scans the roster again.
                                    Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 55).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 55).FirstOrDefault().Nombre);
                                    Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 55).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 55).FirstOrDefault().Descripcion);
                                    obtainedItemFlag = true;
                                    ObtainedItemGameObject.SetActive(true);
                                    ObtainedItemGameObjectBG.SetActive(true);
                                }
                                else
                                {
                                    // The random3 0 to 25 outcome: currency 56, paired with
                                    // expItems index 1 for both the counter and the sprite.
                                    if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                    {
                                        DataBase.currency[56] += 1;
                                        DataBase.expItems[1] += 1;
                                    }
                                    else
                                    {
                                        DataBase.currency[56] += 2;
                                        DataBase.expItems[1] += 2;
                                    }
                                    // Sprite index 1 has to agree with DataBase.expItems[1] above.
                                    ObtainedItem.sprite = expItems[1];
                                    ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                    ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                    Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 56).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 56).FirstOrDefault().Nombre);
                                    Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 56).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 56).FirstOrDefault().Descripcion);
                                    obtainedItemFlag = true;
                                    ObtainedItemGameObject.SetActive(true);
                                    ObtainedItemGameObjectBG.SetActive(true);
                                }
                            }
                            else
                            {
                                // Range(43, 55) gives ids 43 to 54, and subtracting 37 maps them
                                // onto expItems indices 6 to 17. Example: a draw of 50 raises
                                // currency[50] and DataBase.expItems[13], and the popup shows
                                // expItems[13].
                                randomExp = UnityEngine.Random.Range(43, 55);
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    // This general draw does not depend on difficulty or map; the
                                    // same twelve ids appear in all nine blocks.
                                    DataBase.currency[randomExp] += 1;
                                    DataBase.expItems[randomExp - 37] += 1;
                                }
                                else
                                {
                                    DataBase.currency[randomExp] += 2;
                                    DataBase.expItems[randomExp - 37] += 2;
                                }
                                // The sprite and the counter both use randomExp - 37. Keeping them
                                // equal is what makes the popup show the item that was counted.
                                ObtainedItem.sprite = expItems[randomExp - 37];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                // The roster lookups use randomExp itself, the currency id, not
                                // the index after subtracting 37.
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Descripcion);
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                        }
                        else if (random1 <= 20)
                        {
                            // random2 sets the step: 81 to 100 gives 0, 61 to 79 gives 5, 41 to 59
                            // gives 10, 21 to 39 gives 15, and 0 to 19 gives 20. Every test is
                            // strict, so 20, 40, 60 and 80 match nothing and n keeps its initial
                            // 0. Step 0 therefore covers 24 of the 101 values.
                            if (random2 > 80)
                            {
                                n = 0;
                            }
                            else if (random2 < 80 && random2 > 60)
                            {
                                n = 5;
                            }
                            else if (random2 < 60 && random2 > 40)
                            {
                                n = 10;
                            }
                            else if (random2 < 40 && random2 > 20)
                            {
                                n = 15;
                            }
                            else if (random2 < 20)
                            {
                                n = 20;
                            }

                            // Steps 0 to 15 award currency randomAscend + n, with ascendItems
                            // index randomAscend + n - 22. Example: randomAscend 23 with random2
                            // 50 gives n 10, so currency 33 and ascendItems[11]. On Fácil the
                            // reachable ids are 22, 23, 27, 28, 32, 33, 37 and 38.
                            if (n != 20)
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    // The counter index is the currency id minus 22, so ids 22 to
                                    // 40 land on ascendItems 0 to 18.
                                    DataBase.currency[randomAscend + n] += 1;
                                    DataBase.ascendItems[randomAscend + n - 22] += 1;

                                }
                                else
                                {
                                    DataBase.currency[randomAscend + n] += 2;
                                    DataBase.ascendItems[randomAscend + n - 22] += 2;
                                }
                                // The sprite reads this class's ascendItems array at the same
                                // computed index as the counter.
                                ObtainedItem.sprite = ascendItems[randomAscend + n - 22];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                // The roster is searched by the currency id randomAscend + n,
                                // which is computed again inside each lambda.
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Descripcion);
                            }
                            else
                            {
                                // Step 20 ignores randomAscend: currency 42 with ascendItems[20]
                                // is the same in every difficulty and map group.
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    // The currency and ascendItems counters always move together,
                                    // by 1 or by 2.
                                    DataBase.currency[42] += 1;
                                    DataBase.ascendItems[20] += 1;
                                }
                                else
                                {
                                    DataBase.currency[42] += 2;
                                    DataBase.ascendItems[20] += 2;
                                }
                                // ascendItems[20] is the sprite for this shared item in every
                                // block.
                                ObtainedItem.sprite = ascendItems[20];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Descripcion);
                            }
                            // In the ascend tier, the flag and popup objects are raised once,
                            // after the if/else, and serve both outcomes.
                            obtainedItemFlag = true;
                            ObtainedItemGameObject.SetActive(true);
                            ObtainedItemGameObjectBG.SetActive(true);
                        }
                        // The slot is cleared only after the award is complete. This also makes
                        // the event 3 and 4 tests below skip.
                        eventSlotsId[num] = 0;
                    }
                    // Event 3 is a trap. It makes one avoidance roll for the whole party, damages
                    // each present ally when the roll fails, refreshes the HP display, then plays
                    // the slot animation.
                    if (eventSlotsId[num] == 3)
                    {
                        // Sound 1 plays for the trap whether or not the roll avoids it.
                        ControlSfx(num, 1);
                        // A hit needs a roll above DataBase.avoidTrap. With avoidTrap 30, the
                        // values 31 to 100 hit (70 of 101). With avoidTrap 100 or more, no roll
                        // can hit.
                        DataBase.randomAvoidTrap = UnityEngine.Random.Range(0, 101);
                        // Four party slots are visited. allyPortraitsAnimator is read at the same
                        // index as allies, so it needs an entry for each slot that holds an ally.
                        for (int k = 0; k < 4; k++)
                        {
                            // A null entry is an empty party slot and is skipped, so a party of
                            // two takes two hits.
                            if (InitManager.allies[k] != null)
                            {
                                // The roll is made once, before the loop, so every present ally
                                // gets the same result: all are hit, or none is.
                                if (DataBase.randomAvoidTrap > DataBase.avoidTrap)
                                {
                                    // The portrait hit animation is restarted with a null
                                    // assignment, the same way as the slot animators.
                                    allyPortraitsAnimator[k].runtimeAnimatorController = null;
                                    allyPortraitsAnimator[k].runtimeAnimatorController = allyPortraitsAnimations[0];
                                    // A positive lessDmgTrap turns the roll into a percentage of
                                    // itself. Zero or a negative value leaves the roll as it is.
                                    if (DataBase.lessDmgTrap > 0)
                                    {
                                        // Fácil rolls 1 to 5, and each ally gets its own roll
                                        // because Range is called inside the loop. The product
                                        // comes before the division: a roll of 4 with lessDmgTrap
                                        // 50 removes 200/100 = 2 HP. A value above 100 removes
                                        // more than the roll.
                                        InitManager.allies[k].Hp -= UnityEngine.Random.Range(1, 6) * DataBase.lessDmgTrap / 100;
                                        // An ally pushed to zero or below is set to 1, so a trap on
                                        // its own leaves a non-positive total at 1 HP.
                                        if (InitManager.allies[k].Hp <= 0)
                                        {
                                            InitManager.allies[k].Hp = 1;
                                        }
                                    }
                                    else
                                    {
                                        // Without the percentage, the whole roll of 1 to 5 is
                                        // subtracted.
                                        InitManager.allies[k].Hp -= UnityEngine.Random.Range(1, 6);
                                        if (InitManager.allies[k].Hp <= 0)
                                        {
                                            InitManager.allies[k].Hp = 1;
                                        }
                                    }
                                }
                            }
                        }
                        // The display is refreshed after the loop, even when the trap was avoided
                        // and no HP changed.
                        ActuHPAlliesMap();
                        // The trap uses eventAnimations[0], while finds and the re-roll use
                        // eventAnimations[1].
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[0];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[0];
                        }
                        // Cleared so the event 4 test below reads 0.
                        eventSlotsId[num] = 0;
                    }
                    // Event 4 re-rolls the slot. It resets the slot animation and the popup
                    // background, lowers eventFlag, then either starts a fight or hands the slot
                    // to ChooseEvents.
                    if (eventSlotsId[num] == 4)
                    {
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        // Only the popup background animator is cleared; the item animator and
                        // both popup objects keep their current state.
                        ObtainedItemBGAnimator.runtimeAnimatorController = null;
                        // Lowered before the roll, so it ends false on both outcomes.
                        eventFlag = false;
                        // On Fácil, only random1 is drawn for the re-roll.
                        random1 = UnityEngine.Random.Range(0, 101);
                        // A fight starts when random1 exceeds 80 + noCombatAfterEvent -
                        // combatAfterEvent. With both at 0, the values 81 to 100 fight (20 of
                        // 101). With combatAfterEvent 10, the threshold is 70 and 30 values fight.
                        // A threshold of 100 or more rules the fight out; one below 0 makes it
                        // certain.
                        if (random1 > 80 + DataBase.noCombatAfterEvent - DataBase.combatAfterEvent)
                        {
                            ControlSfx(num, 2);
                            // The slot is cleared here and again after the if/else. The second
                            // clear is the one that covers the ChooseEvents path.
                            eventSlotsId[num] = 0;
                            combate = true;
                        }
                        else
                        {
                            // ChooseEvents gets the same slot index. The clear right after the
                            // if/else then sets eventSlotsId[num] to 0, whatever ChooseEvents left
                            // there.
                            ChooseEvents(num);
                        }
                        eventSlotsId[num] = 0;
                    }
                    // This test runs after the events and does not depend on the slot id, so a
                    // boss slot can also trigger one of the events above in the same call.
                    if (btnMap == bossSlot)
                    {
                        // Sound 3 marks the boss. bossFinal and bossBattle are both raised, and
                        // nothing here lowers them.
                        ControlSfx(num, 3);
                        bossFinal = true;
                        bossBattle = true;
                    }
                    break;

                // Normal on maps 64 to 66 gives gold indices 7 and 8, experience currencies 57 and
                // 66, a fixed ascend base of 24, and trap damage of 3 to 7. The event order and
                // the slot clearing match the Fácil case.
                case ("Normal"):
                    // As in every case, event 1 clears the slot before anything else runs, so a
                    // fight slot never also yields loot or a trap.
                    if (eventSlotsId[num] == 1)
                    {
                        ControlSfx(num, 2);
                        eventSlotsId[num] = 0;
                        combate = true;
                    }
                    // A find on Normal runs the same quest check, slot animation and popup reset
                    // as on Fácil before any roll.
                    if (eventSlotsId[num] == 2)
                    {
                        // The quest step reads questCompleted[20] here too; on every difficulty it
                        // depends on that single entry.
                        if (DataBase.questCompleted[20] == 1)
                        {
                            scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                        }
                        // The slot animator is chosen by map flag in the same order: mountain
                        // first, then ruins.
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        // Here obtainedItemFlag is cleared after the texts. Nothing in between
                        // reads it, so the order does not change the result.
                        ObtainedItemAnimator.runtimeAnimatorController = null;
                        ObtainedItemBGAnimator.runtimeAnimatorController = null;
                        ObtainedItem.sprite = transparente;
                        ObtainedItemText.text = string.Empty;
                        ObtainedItemDescriptionText.text = string.Empty;
                        obtainedItemFlag = false;
                        // The same three 0 to 100 rolls as on Fácil drive the tier and item
                        // choice.
                        random1 = UnityEngine.Random.Range(0, 101);
                        random2 = UnityEngine.Random.Range(0, 101);
                        random3 = UnityEngine.Random.Range(0, 101);
                        // Fixed at 24 instead of drawn, so Normal ascend loot is currency 24, 29,
                        // 34 or 39 (ascendItems 2, 7, 12, 17), or 42 on step 20.
                        randomAscend = 24;
                        // The same doubling rule applies. With extraLoot 0, only a roll of exactly
                        // 0 gives two items.
                        DataBase.randomExtraLoot = UnityEngine.Random.Range(0, 101);
                        ControlSfx(num, 0);
                        // Same tier split: 61 to 100 gold, 21 to 60 experience, 0 to 20 ascend.
                        if (random1 > 60)
                        {
                            // Normal gold: random2 above 25 gives the pendant at trash index 7,
                            // otherwise the crown at 8.
                            if (random2 > 25)
                            {
                                // trashItems[7] and goldItems[7] refer to the same item; both
                                // indices have to change together.
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.trashItems[7] += 1;
                                }
                                else
                                {
                                    DataBase.trashItems[7] += 2;
                                }
                                ObtainedItem.sprite = goldItems[7];
                                // Here the labels are set before the animators. In either order,
                                // all of them are in place before the popup objects are shown.
                                Traduccion(ObtainedItemText, "Gold Treasure Pendant", "Pendiente de Oro");
                                Traduccion(ObtainedItemDescriptionText, "Gold item", "Objeto de Oro");
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                            else
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.trashItems[8] += 1;
                                }
                                else
                                {
                                    DataBase.trashItems[8] += 2;
                                }
                                ObtainedItem.sprite = goldItems[8];
                                // The crown keeps index 8 in both trashItems and goldItems.
                                Traduccion(ObtainedItemText, "Gold Treasure Crown", "Corona de Oro");
                                Traduccion(ObtainedItemDescriptionText, "Gold item", "Objeto de Oro");
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                        }
                        else if (random1 <= 60 && random1 > 20)
                        {
                            // random2 from 0 to 39 chooses between currency 57 and currency 66;
                            // from 40 to 100 it goes to the general draw.
                            if (random2 < 40)
                            {
                                // random3 from 26 to 100 gives currency 57 with expItems 2; 0 to
                                // 25 gives currency 66 with expItems 21. Currency 66 at index 21
                                // is what sets maps 64 to 66 apart from the other groups on
                                // Normal.
                                if (random3 > 25)
                                {
                                    // Doubling here adds 2 to both currency[57] and expItems[2];
                                    // the two counters never move apart.
                                    if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                    {
                                        DataBase.currency[57] += 1;
                                        DataBase.expItems[2] += 1;
                                    }
                                    else
                                    {
                                        DataBase.currency[57] += 2;
                                        DataBase.expItems[2] += 2;
                                    }
                                    // Sprite index 2 matches the counter raised above.
                                    ObtainedItem.sprite = expItems[2];
                                    Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 57).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 57).FirstOrDefault().Nombre);
                                    Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 57).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 57).FirstOrDefault().Descripcion);
                                    ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                    ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                    obtainedItemFlag = true;
                                    ObtainedItemGameObject.SetActive(true);
                                    ObtainedItemGameObjectBG.SetActive(true);
                                }
                                else
                                {
                                    // Currency 66 uses counter and sprite index 21. Unlike 55 to
                                    // 57, its index is not the id minus 55, so each pair has to be
                                    // kept by hand.
                                    if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                    {
                                        DataBase.currency[66] += 1;
                                        DataBase.expItems[21] += 1;
                                    }
                                    else
                                    {
                                        DataBase.currency[66] += 2;
                                        DataBase.expItems[21] += 2;
                                    }
                                    // The sprite at index 21 pairs with currency 66, looked up by
                                    // Id just below.
                                    ObtainedItem.sprite = expItems[21];
                                    Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 66).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 66).FirstOrDefault().Nombre);
                                    Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 66).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 66).FirstOrDefault().Descripcion);
                                    ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                    ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                    obtainedItemFlag = true;
                                    ObtainedItemGameObject.SetActive(true);
                                    ObtainedItemGameObjectBG.SetActive(true);
                                }
                            }
                            else
                            {
                                // The same twelve general ids as on Fácil. The counters are raised
                                // expItems first here, and the order makes no difference.
                                randomExp = UnityEngine.Random.Range(43, 55);
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.expItems[randomExp - 37] += 1;
                                    DataBase.currency[randomExp] += 1;
                                }
                                else
                                {
                                    DataBase.expItems[randomExp - 37] += 2;
                                    DataBase.currency[randomExp] += 2;
                                }
                                // Example: a draw of 43 shows expItems[6], the lowest index in
                                // this range.
                                ObtainedItem.sprite = expItems[randomExp - 37];
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Descripcion);
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                        }
                        else if (random1 <= 20)
                        {
                            // Same step table as Fácil. Example: random2 65 gives n 5, so currency
                            // 29 and ascendItems[7]. random2 60 meets no test and gives n 0, so
                            // currency 24.
                            if (random2 > 80)
                            {
                                n = 0;
                            }
                            else if (random2 < 80 && random2 > 60)
                            {
                                n = 5;
                            }
                            else if (random2 < 60 && random2 > 40)
                            {
                                n = 10;
                            }
                            else if (random2 < 40 && random2 > 20)
                            {
                                n = 15;
                            }
                            else if (random2 < 20)
                            {
                                n = 20;
                            }

                            // With the base fixed at 24, steps 0, 5, 10 and 15 all land in this
                            // branch.
                            if (n != 20)
                            {
                                // randomAscend + n - 22 is 2, 7, 12 or 17 on Normal.
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.currency[randomAscend + n] += 1;
                                    DataBase.ascendItems[randomAscend + n - 22] += 1;
                                }
                                else
                                {
                                    DataBase.currency[randomAscend + n] += 2;
                                    DataBase.ascendItems[randomAscend + n - 22] += 2;
                                }
                                // The sprite reads the same index that the counter used.
                                ObtainedItem.sprite = ascendItems[randomAscend + n - 22];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Descripcion);
                            }
                            else
                            {
                                // Step 20 again gives currency 42 and ascendItems[20], as on every
                                // difficulty.
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.currency[42] += 1;
                                    DataBase.ascendItems[20] += 1;
                                }
                                else
                                {
                                    DataBase.currency[42] += 2;
                                    DataBase.ascendItems[20] += 2;
                                }
                                ObtainedItem.sprite = ascendItems[20];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Descripcion);
                            }
                            obtainedItemFlag = true;
                            ObtainedItemGameObject.SetActive(true);
                            ObtainedItemGameObjectBG.SetActive(true);
                        }
                        eventSlotsId[num] = 0;
                    }
                    // The Normal trap differs from Fácil only in its damage roll.
                    if (eventSlotsId[num] == 3)
                    {
                        // The trap sound plays before the avoidance roll, so it is heard on
                        // avoided traps too.
                        ControlSfx(num, 1);
                        // One roll for the whole party, compared with DataBase.avoidTrap. With
                        // avoidTrap 0, every roll from 1 to 100 hits and only 0 avoids.
                        DataBase.randomAvoidTrap = UnityEngine.Random.Range(0, 101);
                        for (int k = 0; k < 4; k++)
                        {
                            if (InitManager.allies[k] != null)
                            {
                                // A hit means every present ally runs the damage step below.
                                if (DataBase.randomAvoidTrap > DataBase.avoidTrap)
                                {
                                    allyPortraitsAnimator[k].runtimeAnimatorController = null;
                                    allyPortraitsAnimator[k].runtimeAnimatorController = allyPortraitsAnimations[0];
                                    if (DataBase.lessDmgTrap > 0)
                                    {
                                        // Range(3, 8) gives 3 to 7. Example: a roll of 6 with
                                        // lessDmgTrap 50 removes 300/100 = 3 HP. With lessDmgTrap
                                        // 100, the full roll is removed.
                                        InitManager.allies[k].Hp -= UnityEngine.Random.Range(3, 8) * DataBase.lessDmgTrap / 100;
                                        if (InitManager.allies[k].Hp <= 0)
                                        {
                                            InitManager.allies[k].Hp = 1;
                                        }
                                    }
                                    else
                                    {
                                        // Unscaled, 3 to 7 HP are removed from each ally that is
                                        // hit.
                                        InitManager.allies[k].Hp -= UnityEngine.Random.Range(3, 8);
                                        if (InitManager.allies[k].Hp <= 0)
                                        {
                                            // A result of zero or below is set to 1.
                                            InitManager.allies[k].Hp = 1;
                                        }
                                    }
                                }
                            }
                        }
                        // The HP display refresh follows the loop on both the avoided and the hit
                        // path.
                        ActuHPAlliesMap();
                        // The trap animation on the slot follows the same map-flag choice as the
                        // find.
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[0];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[0];
                        }
                        // Clearing here keeps the event 4 test below from running.
                        eventSlotsId[num] = 0;
                    }
                    // The re-roll on Normal matches Fácil: same animation, same popup background
                    // reset, same threshold.
                    if (eventSlotsId[num] == 4)
                    {
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        // The popup background loses its controller while the item animator keeps
                        // its own.
                        ObtainedItemBGAnimator.runtimeAnimatorController = null;
                        // eventFlag ends false whichever way the roll goes.
                        eventFlag = false;
                        random1 = UnityEngine.Random.Range(0, 101);
                        random2 = UnityEngine.Random.Range(0, 101);
                        // Same threshold as Fácil. Example: noCombatAfterEvent 15 and
                        // combatAfterEvent 0 give 95, so only 96 to 100 (5 of 101 values) start a
                        // fight.
                        if (random1 > 80 + DataBase.noCombatAfterEvent - DataBase.combatAfterEvent)
                        {
                            ControlSfx(num, 2);
                            eventSlotsId[num] = 0;
                            combate = true;
                        }
                        else
                        {
                            // With no fight, the slot index goes to ChooseEvents; the clear just
                            // below then sets eventSlotsId[num] to 0.
                            ChooseEvents(num);
                        }
                        // The slot ends at 0 on both outcomes.
                        eventSlotsId[num] = 0;
                    }
                    // The boss test is the same in every difficulty case.
                    if (btnMap == bossSlot)
                    {
                        ControlSfx(num, 3);
                        bossFinal = true;
                        bossBattle = true;
                    }
                    break;
                // Difícil on maps 64 to 66 gives diamond gold at indices 12 and 13, experience
                // currencies 67 and 68, an ascend base of 25, and trap damage of 5 to 10.
                case ("Difícil"):
                    // A fight slot behaves the same on every difficulty: sound 2, slot cleared,
                    // combate raised.
                    if (eventSlotsId[num] == 1)
                    {
                        ControlSfx(num, 2);
                        eventSlotsId[num] = 0;
                        combate = true;
                    }
                    // The find runs the usual order: quest step, slot animation, popup reset,
                    // rolls, then the award.
                    if (eventSlotsId[num] == 2)
                    {
                        // Entry 20 gates the quest step here as in the other cases.
                        if (DataBase.questCompleted[20] == 1)
                        {
                            scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                        }
                        // mountain takes priority over ruins for the slot animator.
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        // The popup parts are cleared in the same set as the other cases, only in
                        // a different order.
                        ObtainedItemAnimator.runtimeAnimatorController = null;
                        ObtainedItemBGAnimator.runtimeAnimatorController = null;
                        ObtainedItem.sprite = transparente;
                        ObtainedItemText.text = string.Empty;
                        ObtainedItemDescriptionText.text = string.Empty;
                        obtainedItemFlag = false;
                        // These three rolls pick tier and item just as on the easier difficulties;
                        // the odds do not change.
                        random1 = UnityEngine.Random.Range(0, 101);
                        random2 = UnityEngine.Random.Range(0, 101);
                        random3 = UnityEngine.Random.Range(0, 101);
                        // Fixed at 25, so Difícil ascend loot is currency 25, 30, 35 or 40
                        // (ascendItems 3, 8, 13, 18), or 42 on step 20.
                        randomAscend = 25;
                        // The extra-loot roll is stored in DataBase again and compared with
                        // extraLoot in each award below.
                        DataBase.randomExtraLoot = UnityEngine.Random.Range(0, 101);
                        ControlSfx(num, 0);
                        // Same tier split: 61 to 100 gold, 21 to 60 experience, 0 to 20 ascend.
                        if (random1 > 60)
                        {
                            // random2 above 25 gives the diamond pendant at index 12; otherwise
                            // the crown at 13.
                            if (random2 > 25)
                            {
                                // trashItems[12] moves by 1 or by 2 depending on the stored
                                // extra-loot roll.
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.trashItems[12] += 1;
                                }
                                else
                                {
                                    DataBase.trashItems[12] += 2;
                                }
                                ObtainedItem.sprite = goldItems[12];
                                // The description passed for diamond items is the same gold-item
                                // label used on the other difficulties.
                                Traduccion(ObtainedItemText, "Diamond Treasure Pendant", "Colgante Diamante");
                                Traduccion(ObtainedItemDescriptionText, "Gold item", "Objeto de oro");
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                            else
                            {
                                // The crown follows the pendant pattern with index 13 throughout.
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.trashItems[13] += 1;
                                }
                                else
                                {
                                    DataBase.trashItems[13] += 2;
                                }
                                ObtainedItem.sprite = goldItems[13];
                                // Both language versions are passed, and Traduccion sets
                                // ObtainedItemText from them.
                                Traduccion(ObtainedItemText, "Diamond Treasure Crown", "Corona Diamante");
                                Traduccion(ObtainedItemDescriptionText, "Gold item", "Objeto de oro");
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                        }

                        else if (random1 <= 60 && random1 > 20)
                        {
                            // random2 from 0 to 39 picks one of the two Difícil experience items
                            // of this map group.
                            if (random2 < 40)
                            {
                                // random3 from 26 to 100 gives currency 67 with expItems 22; 0 to
                                // 25 gives currency 68 with expItems 23. These two are specific to
                                // maps 64 to 66.
                                if (random3 > 25)
                                {
                                    // Doubling adds 2 to currency[67] and expItems[22] together.
                                    if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                    {
                                        DataBase.currency[67] += 1;
                                        DataBase.expItems[22] += 1;
                                    }
                                    else
                                    {
                                        DataBase.currency[67] += 2;
                                        DataBase.expItems[22] += 2;
                                    }
                                    // Sprite index 22 matches the counter above.
                                    ObtainedItem.sprite = expItems[22];
                                    // Both lookups use 67, the currency id, while the counters and
                                    // the sprite use index 22.
                                    Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 67).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 67).FirstOrDefault().Nombre);
                                    Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 67).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 67).FirstOrDefault().Descripcion);
                                    ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                    ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                    obtainedItemFlag = true;
                                    ObtainedItemGameObject.SetActive(true);
                                    ObtainedItemGameObjectBG.SetActive(true);
                                }
                                else
                                {
                                    // Currency 68 pairs with index 23 for both the counter and the
                                    // sprite.
                                    if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                    {
                                        DataBase.currency[68] += 1;
                                        DataBase.expItems[23] += 1;
                                    }
                                    else
                                    {
                                        DataBase.currency[68] += 2;
                                        DataBase.expItems[23] += 2;
                                    }
                                    // Sprite 23 shows the item counted in expItems[23].
                                    ObtainedItem.sprite = expItems[23];
                                    Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 68).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 68).FirstOrDefault().Nombre);
                                    Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 68).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 68).FirstOrDefault().Descripcion);
                                    ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                    ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                    obtainedItemFlag = true;
                                    ObtainedItemGameObject.SetActive(true);
                                    ObtainedItemGameObjectBG.SetActive(true);
                                }
                            }
                            else
                            {
                                // The general draw is again 43 to 54, mapped to expItems 6 to 17
                                // and shared by every difficulty.
                                randomExp = UnityEngine.Random.Range(43, 55);
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    // Index randomExp - 37 stays between 6 and 17 for every draw.
                                    DataBase.expItems[randomExp - 37] += 1;
                                    DataBase.currency[randomExp] += 1;
                                }
                                else
                                {
                                    DataBase.expItems[randomExp - 37] += 2;
                                    DataBase.currency[randomExp] += 2;
                                }
                                // The popup shows the sprite at the same computed index.
                                ObtainedItem.sprite = expItems[randomExp - 37];
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Descripcion);
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                        }
                        else if (random1 <= 20)
                        {
                            // Example: random2 30 gives n 15, so currency 40 and ascendItems[18],
                            // the highest index below the step-20 item.
                            if (random2 > 80)
                            {
                                n = 0;
                            }
                            else if (random2 < 80 && random2 > 60)
                            {
                                n = 5;
                            }
                            else if (random2 < 60 && random2 > 40)
                            {
                                n = 10;
                            }
                            else if (random2 < 40 && random2 > 20)
                            {
                                n = 15;
                            }
                            else if (random2 < 20)
                            {
                                n = 20;
                            }

                            // Base 25 with steps 0 to 15 gives ascendItems 3, 8, 13 or 18.
                            if (n != 20)
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.currency[randomAscend + n] += 1;
                                    DataBase.ascendItems[randomAscend + n - 22] += 1;
                                }
                                else
                                {
                                    DataBase.currency[randomAscend + n] += 2;
                                    // Doubling adds 2 to the currency and to the ascendItems entry
                                    // at once.
                                    DataBase.ascendItems[randomAscend + n - 22] += 2;
                                }
                                ObtainedItem.sprite = ascendItems[randomAscend + n - 22];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Descripcion);
                            }
                            else
                            {
                                // Step 20 gives the shared currency 42 here as well.
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.currency[42] += 1;
                                    DataBase.ascendItems[20] += 1;
                                }
                                else
                                {
                                    DataBase.currency[42] += 2;
                                    DataBase.ascendItems[20] += 2;
                                }
                                ObtainedItem.sprite = ascendItems[20];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Descripcion);
                            }
                            // The flag and popup objects are raised after the step-20 if/else,
                            // covering both outcomes.
                            obtainedItemFlag = true;
                            ObtainedItemGameObject.SetActive(true);
                            ObtainedItemGameObjectBG.SetActive(true);
                        }
                        // Cleared after the award so that events 3 and 4 are skipped.
                        eventSlotsId[num] = 0;
                    }
                    // The Difícil trap keeps the single party roll and deals heavier damage.
                    if (eventSlotsId[num] == 3)
                    {
                        ControlSfx(num, 1);
                        // One stored roll decides for all four party slots.
                        DataBase.randomAvoidTrap = UnityEngine.Random.Range(0, 101);
                        for (int k = 0; k < 4; k++)
                        {
                            if (InitManager.allies[k] != null)
                            {
                                // Allies are hit only when the roll exceeds DataBase.avoidTrap.
                                if (DataBase.randomAvoidTrap > DataBase.avoidTrap)
                                {
                                    allyPortraitsAnimator[k].runtimeAnimatorController = null;
                                    allyPortraitsAnimator[k].runtimeAnimatorController = allyPortraitsAnimations[0];
                                    if (DataBase.lessDmgTrap > 0)
                                    {
                                        // Range(5, 11) gives 5 to 10. Example: a roll of 8 with
                                        // lessDmgTrap 25 removes 200/100 = 2 HP. A roll of 10 with
                                        // lessDmgTrap 50 removes 5.
                                        InitManager.allies[k].Hp -= UnityEngine.Random.Range(5, 11) * DataBase.lessDmgTrap / 100;
                                        if (InitManager.allies[k].Hp <= 0)
                                        {
                                            InitManager.allies[k].Hp = 1;
                                        }
                                    }
                                    else
                                    {
                                        // Unscaled, 5 to 10 HP are removed from each ally that is
                                        // hit, and the floor of 1 HP still applies.
                                        InitManager.allies[k].Hp -= UnityEngine.Random.Range(5, 11);
                                        if (InitManager.allies[k].Hp <= 0)
                                        {
                                            InitManager.allies[k].Hp = 1;
                                        }
                                    }
                                }
                            }
                        }
                        // Refreshed whether or not any ally lost HP.
                        ActuHPAlliesMap();
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[0];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[0];
                        }
                        // The slot clear keeps the event 4 test from running after a trap.
                        eventSlotsId[num] = 0;
                    }
                    // The Difícil re-roll uses the same threshold as the easier cases; difficulty
                    // does not shift it.
                    if (eventSlotsId[num] == 4)
                    {
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        // Only the popup background animator is reset before the roll.
                        ObtainedItemBGAnimator.runtimeAnimatorController = null;
                        eventFlag = false;
                        random1 = UnityEngine.Random.Range(0, 101);
                        random2 = UnityEngine.Random.Range(0, 101);
                        // Example: noCombatAfterEvent 0 and combatAfterEvent 20 give 60, so rolls
                        // 61 to 100 (40 of 101) start a fight.
                        if (random1 > 80 + DataBase.noCombatAfterEvent - DataBase.combatAfterEvent)
                        {
                            ControlSfx(num, 2);
                            eventSlotsId[num] = 0;
                            combate = true;
                        }
                        else
                        {
                            // The slot goes to ChooseEvents when no fight is rolled.
                            ChooseEvents(num);
                        }
                        eventSlotsId[num] = 0;
                    }
                    // The boss test follows the events in this case too.
                    if (btnMap == bossSlot)
                    {
                        ControlSfx(num, 3);
                        bossFinal = true;
                        bossBattle = true;
                    }
                    // The end of the last case for maps 64 to 66; the other groups are not checked
                    // once this one matched.
                    break;
            }

        }

        else if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43)
        {
            // An unknown difficulty string skips this switch entirely, as in the first group.
            switch (DataBase.difficulty)
            {
                // Fácil here gives the same items as Fácil on maps 64 to 66: silver gold 2 and 3,
                // currencies 55 and 56.
                case ("Fácil"):
                    // A fight slot is cleared first, so no other event runs in the same call.
                    if (eventSlotsId[num] == 1)
                    {
                        ControlSfx(num, 2);
                        eventSlotsId[num] = 0;
                        combate = true;
                    }
                    // The find on this group starts with the same quest step as everywhere else.
                    if (eventSlotsId[num] == 2)
                    {
                        // questCompleted[20] equal to 1 advances the active quest once per find.
                        if (DataBase.questCompleted[20] == 1)
                        {
                            scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                        }
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        // Popup reset before the rolls, with the flag cleared among the sprite and
                        // texts.
                        ObtainedItemAnimator.runtimeAnimatorController = null;
                        ObtainedItemBGAnimator.runtimeAnimatorController = null;
                        obtainedItemFlag = false;
                        ObtainedItem.sprite = transparente;
                        ObtainedItemText.text = string.Empty;
                        ObtainedItemDescriptionText.text = string.Empty;
                        // These three rolls use the same ranges and thresholds as in the first
                        // group.
                        random1 = UnityEngine.Random.Range(0, 101);
                        random2 = UnityEngine.Random.Range(0, 101);
                        random3 = UnityEngine.Random.Range(0, 101);
                        // Draws 22 or 23, as in the first group.
                        randomAscend = UnityEngine.Random.Range(22, 24);
                        // The doubling roll is stored in DataBase and checked against extraLoot in
                        // each award.
                        DataBase.randomExtraLoot = UnityEngine.Random.Range(0, 101);
                        ControlSfx(num, 0);
                        // Gold for random1 from 61 to 100.
                        if (random1 > 60)
                        {
                            // Pendant for random2 above 25, crown otherwise; the indices match the
                            // first group's Fácil.
                            if (random2 > 25)
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.trashItems[2] += 1;
                                }
                                else
                                {
                                    DataBase.trashItems[2] += 2;
                                }
                                ObtainedItem.sprite = goldItems[2];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                // Silver item names are fixed strings, as in the first group.
                                Traduccion(ObtainedItemText, "Silver Treasure Pendant", "Colgante Plateado");
                                Traduccion(ObtainedItemDescriptionText, "Gold item", "Objeto de oro");
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                            else
                            {
                                // Crown at trashItems[3], counted once or twice.
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.trashItems[3] += 1;
                                }
                                else
                                {
                                    DataBase.trashItems[3] += 2;
                                }
                                ObtainedItem.sprite = goldItems[3];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                Traduccion(ObtainedItemText, "Silver Treasure Crown", "Corona Plateada");
                                Traduccion(ObtainedItemDescriptionText, "Gold item", "Objeto de oro");
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                        }
                        else if (random1 <= 60 && random1 > 20)
                        {
                            // random2 below 40 picks between currencies 55 and 56.
                            if (random2 < 40)
                            {
                                // random3 from 26 to 100 gives currency 55 with expItems 0; 0 to
                                // 25 gives currency 56 with expItems 1.
                                if (random3 > 25)
                                {
                                    // Counters for currency 55 and expItems 0 move by the same
                                    // amount.
                                    if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                    {
                                        DataBase.currency[55] += 1;
                                        DataBase.expItems[0] += 1;
                                    }
                                    else
                                    {
                                        DataBase.currency[55] += 2;
                                        DataBase.expItems[0] += 2;
                                    }
                                    ObtainedItem.sprite = expItems[0];
                                    ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                    ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                    Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 55).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 55).FirstOrDefault().Nombre);
                                    Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 55).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 55).FirstOrDefault().Descripcion);
                                    obtainedItemFlag = true;
                                    ObtainedItemGameObject.SetActive(true);
                                    ObtainedItemGameObjectBG.SetActive(true);
                                }
                                else
                                {
                                    // Currency 56 with expItems 1; the sprite and lookups below
                                    // use the same pair.
                                    if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                    {
                                        DataBase.currency[56] += 1;
                                        DataBase.expItems[1] += 1;
                                    }
                                    else
                                    {
                                        DataBase.currency[56] += 2;
                                        DataBase.expItems[1] += 2;
                                    }
                                    ObtainedItem.sprite = expItems[1];
                                    ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                    ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                    Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 56).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 56).FirstOrDefault().Nombre);
                                    Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 56).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 56).FirstOrDefault().Descripcion);
                                    obtainedItemFlag = true;
                                    ObtainedItemGameObject.SetActive(true);
                                    ObtainedItemGameObjectBG.SetActive(true);
                                }
                            }
                            else
                            {
                                // Example: a draw of 54 gives currency[54] and expItems[17], the
                                // top of the general range.
                                randomExp = UnityEngine.Random.Range(43, 55);
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.currency[randomExp] += 1;
                                    DataBase.expItems[randomExp - 37] += 1;
                                }
                                else
                                {
                                    DataBase.currency[randomExp] += 2;
                                    DataBase.expItems[randomExp - 37] += 2;
                                }
                                // The sprite index follows the counter index, randomExp - 37.
                                ObtainedItem.sprite = expItems[randomExp - 37];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Descripcion);
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                        }
                        else if (random1 <= 20)
                        {
                            // Example on Fácil: randomAscend 22 with random2 90 gives n 0, so
                            // currency 22 and ascendItems[0].
                            if (random2 > 80)
                            {
                                n = 0;
                            }
                            else if (random2 < 80 && random2 > 60)
                            {
                                n = 5;
                            }
                            else if (random2 < 60 && random2 > 40)
                            {
                                n = 10;
                            }
                            else if (random2 < 40 && random2 > 20)
                            {
                                n = 15;
                            }
                            else if (random2 < 20)
                            {
                                n = 20;
                            }

                            // With a base of 22 or 23, steps 0 to 15 reach ascendItems 0, 1, 5, 6,
                            // 10, 11, 15 or 16.
                            if (n != 20)
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.currency[randomAscend + n] += 1;
                                    DataBase.ascendItems[randomAscend + n - 22] += 1;
                                }
                                else
                                {
                                    DataBase.currency[randomAscend + n] += 2;
                                    DataBase.ascendItems[randomAscend + n - 22] += 2;
                                }
                                // The sprite follows the same computed index.
                                ObtainedItem.sprite = ascendItems[randomAscend + n - 22];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Descripcion);
                            }
                            else
                            {
                                // Step 20 again ignores the base and gives currency 42 and
                                // ascendItems[20].
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.currency[42] += 1;
                                    DataBase.ascendItems[20] += 1;
                                }
                                else
                                {
                                    DataBase.currency[42] += 2;
                                    DataBase.ascendItems[20] += 2;
                                }
                                ObtainedItem.sprite = ascendItems[20];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Descripcion);
                            }
                            // The flag and popup objects come after the step choice and cover both
                            // outcomes.
                            obtainedItemFlag = true;
                            ObtainedItemGameObject.SetActive(true);
                            ObtainedItemGameObjectBG.SetActive(true);
                        }
                        // The slot is cleared after the find so that the trap and re-roll tests
                        // skip.
                        eventSlotsId[num] = 0;
                    }
                    // Trap handling on this group is the same as Fácil on maps 64 to 66.
                    if (eventSlotsId[num] == 3)
                    {
                        ControlSfx(num, 1);
                        // With avoidTrap 50, the rolls 51 to 100 (50 of 101) hit the whole party.
                        DataBase.randomAvoidTrap = UnityEngine.Random.Range(0, 101);
                        // Damage is rolled inside the loop, so three allies who are hit each lose
                        // their own roll of 1 to 5.
                        for (int k = 0; k < 4; k++)
                        {
                            if (InitManager.allies[k] != null)
                            {
                                // The same stored roll is checked for each ally, so the outcome is
                                // the same for all.
                                if (DataBase.randomAvoidTrap > DataBase.avoidTrap)
                                {
                                    allyPortraitsAnimator[k].runtimeAnimatorController = null;
                                    allyPortraitsAnimator[k].runtimeAnimatorController = allyPortraitsAnimations[0];
                                    if (DataBase.lessDmgTrap > 0)
                                    {
                                        // Example: a roll of 5 with lessDmgTrap 100 removes the
                                        // full 5. With lessDmgTrap 40 it removes 200/100 = 2.
                                        InitManager.allies[k].Hp -= UnityEngine.Random.Range(1, 6) * DataBase.lessDmgTrap / 100;
                                        if (InitManager.allies[k].Hp <= 0)
                                        {
                                            InitManager.allies[k].Hp = 1;
                                        }
                                    }
                                    else
                                    {
                                        // Unscaled, the 1 to 5 roll is subtracted directly.
                                        InitManager.allies[k].Hp -= UnityEngine.Random.Range(1, 6);
                                        if (InitManager.allies[k].Hp <= 0)
                                        {
                                            InitManager.allies[k].Hp = 1;
                                        }
                                    }
                                }
                            }
                        }
                        // The map HP display is refreshed after all four slots are handled.
                        ActuHPAlliesMap();
                        // The trap slot animation uses eventAnimations[0] for whichever map flag
                        // is set.
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[0];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[0];
                        }
                        eventSlotsId[num] = 0;
                    }
                    // The Fácil re-roll draws only random1, as in the first group.
                    if (eventSlotsId[num] == 4)
                    {
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        ObtainedItemBGAnimator.runtimeAnimatorController = null;
                        // eventFlag is lowered before the fight roll.
                        eventFlag = false;
                        random1 = UnityEngine.Random.Range(0, 101);
                        // Example: noCombatAfterEvent 0 and combatAfterEvent 30 give 50, so rolls
                        // 51 to 100 start a fight.
                        if (random1 > 80 + DataBase.noCombatAfterEvent - DataBase.combatAfterEvent)
                        {
                            ControlSfx(num, 2);
                            eventSlotsId[num] = 0;
                            combate = true;
                        }
                        else
                        {
                            // Otherwise ChooseEvents handles the slot, and the clear below follows
                            // it.
                            ChooseEvents(num);
                        }
                        eventSlotsId[num] = 0;
                    }
                    // The boss test runs after the events for this case as well.
                    if (btnMap == bossSlot)
                    {
                        ControlSfx(num, 3);
                        bossFinal = true;
                        bossBattle = true;
                    }
                    break;
                // Normal on maps 41 to 43 uses currencies 57 and 62 where the first group used 57
                // and 66.
                case ("Normal"):
                    // A fight slot: sound 2, clear, combate raised.
                    if (eventSlotsId[num] == 1)
                    {
                        ControlSfx(num, 2);
                        eventSlotsId[num] = 0;
                        combate = true;
                    }
                    // The find starts with the quest step, then the slot animation and popup
                    // reset.
                    if (eventSlotsId[num] == 2)
                    {
                        if (DataBase.questCompleted[20] == 1)
                        {
                            scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                        }
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        // The popup is wiped before the rolls, as in the other Normal blocks.
                        ObtainedItemAnimator.runtimeAnimatorController = null;
                        ObtainedItemBGAnimator.runtimeAnimatorController = null;
                        ObtainedItem.sprite = transparente;
                        ObtainedItemText.text = string.Empty;
                        ObtainedItemDescriptionText.text = string.Empty;
                        obtainedItemFlag = false;
                        random1 = UnityEngine.Random.Range(0, 101);
                        random2 = UnityEngine.Random.Range(0, 101);
                        random3 = UnityEngine.Random.Range(0, 101);
                        // Fixed at 24, as in every Normal block.
                        randomAscend = 24;
                        // The extra-loot roll decides between 1 and 2 for whichever item is
                        // chosen.
                        DataBase.randomExtraLoot = UnityEngine.Random.Range(0, 101);
                        ControlSfx(num, 0);
                        if (random1 > 60)
                        {
                            // Pendant at index 7 for random2 above 25, crown at 8 otherwise.
                            if (random2 > 25)
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.trashItems[7] += 1;
                                }
                                else
                                {
                                    DataBase.trashItems[7] += 2;
                                }
                                ObtainedItem.sprite = goldItems[7];
                                // The Normal gold names are the same fixed strings as in the first
                                // group.
                                Traduccion(ObtainedItemText, "Gold Treasure Pendant", "Pendiente de Oro");
                                Traduccion(ObtainedItemDescriptionText, "Gold item", "Objeto de Oro");
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                            else
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.trashItems[8] += 1;
                                }
                                else
                                {
                                    DataBase.trashItems[8] += 2;
                                }
                                ObtainedItem.sprite = goldItems[8];
                                Traduccion(ObtainedItemText, "Gold Treasure Crown", "Corona de Oro");
                                Traduccion(ObtainedItemDescriptionText, "Gold item", "Objeto de Oro");
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                        }
                        else if (random1 <= 60 && random1 > 20)
                        {
                            // random2 from 0 to 39 picks between currencies 57 and 62.
                            if (random2 < 40)
                            {
                                // random3 from 26 to 100 gives currency 57 with expItems 2; 0 to
                                // 25 gives currency 62 with expItems 18.
                                if (random3 > 25)
                                {
                                    if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                    {
                                        DataBase.currency[57] += 1;
                                        DataBase.expItems[2] += 1;
                                    }
                                    else
                                    {
                                        DataBase.currency[57] += 2;
                                        DataBase.expItems[2] += 2;
                                    }
                                    ObtainedItem.sprite = expItems[2];
                                    Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 57).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 57).FirstOrDefault().Nombre);
                                    Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 57).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 57).FirstOrDefault().Descripcion);
                                    ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                    ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                    obtainedItemFlag = true;
                                    ObtainedItemGameObject.SetActive(true);
                                    ObtainedItemGameObjectBG.SetActive(true);
                                }
                                else
                                {
                                    // Currency 62 pairs with counter and sprite index 18; this
                                    // pair is specific to maps 41 to 43.
                                    if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                    {
                                        DataBase.currency[62] += 1;
                                        DataBase.expItems[18] += 1;
                                    }
                                    else
                                    {
                                        DataBase.currency[62] += 2;
                                        DataBase.expItems[18] += 2;
                                    }
                                    // Sprite 18 matches DataBase.expItems[18] above.
                                    ObtainedItem.sprite = expItems[18];
                                    Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 62).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 62).FirstOrDefault().Nombre);
                                    Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 62).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 62).FirstOrDefault().Descripcion);
                                    ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                    ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                    obtainedItemFlag = true;
                                    ObtainedItemGameObject.SetActive(true);
                                    ObtainedItemGameObjectBG.SetActive(true);
                                }
                            }
                            else
                            {
                                // The general draw of 43 to 54 is unchanged in this group.
                                randomExp = UnityEngine.Random.Range(43, 55);
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.expItems[randomExp - 37] += 1;
                                    DataBase.currency[randomExp] += 1;
                                }
                                else
                                {
                                    DataBase.expItems[randomExp - 37] += 2;
                                    DataBase.currency[randomExp] += 2;
                                }
                                ObtainedItem.sprite = expItems[randomExp - 37];
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Descripcion);
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                        }
                        else if (random1 <= 20)
                        {
                            // Example: random2 20 meets no step test, so n stays 0 and currency 24
                            // with ascendItems[2] is awarded.
                            if (random2 > 80)
                            {
                                n = 0;
                            }
                            else if (random2 < 80 && random2 > 60)
                            {
                                n = 5;
                            }
                            else if (random2 < 60 && random2 > 40)
                            {
                                n = 10;
                            }
                            else if (random2 < 40 && random2 > 20)
                            {
                                n = 15;
                            }
                            else if (random2 < 20)
                            {
                                n = 20;
                            }

                            // Steps 0 to 15 give currency 24, 29, 34 or 39 here.
                            if (n != 20)
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.currency[randomAscend + n] += 1;
                                    DataBase.ascendItems[randomAscend + n - 22] += 1;
                                }
                                else
                                {
                                    DataBase.currency[randomAscend + n] += 2;
                                    DataBase.ascendItems[randomAscend + n - 22] += 2;
                                }
                                ObtainedItem.sprite = ascendItems[randomAscend + n - 22];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Descripcion);
                            }
                            else
                            {
                                // Step 20 gives currency 42 and ascendItems[20].
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.currency[42] += 1;
                                    DataBase.ascendItems[20] += 1;
                                }
                                else
                                {
                                    DataBase.currency[42] += 2;
                                    DataBase.ascendItems[20] += 2;
                                }
                                ObtainedItem.sprite = ascendItems[20];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Descripcion);
                            }
                            obtainedItemFlag = true;
                            ObtainedItemGameObject.SetActive(true);
                            ObtainedItemGameObjectBG.SetActive(true);
                        }
                        // The slot is cleared after the award.
                        eventSlotsId[num] = 0;
                    }
                    // The Normal trap deals 3 to 7 per ally, as in the first group.
                    if (eventSlotsId[num] == 3)
                    {
                        ControlSfx(num, 1);
                        // One roll for the party, checked against DataBase.avoidTrap.
                        DataBase.randomAvoidTrap = UnityEngine.Random.Range(0, 101);
                        for (int k = 0; k < 4; k++)
                        {
                            if (InitManager.allies[k] != null)
                            {
                                if (DataBase.randomAvoidTrap > DataBase.avoidTrap)
                                {
                                    allyPortraitsAnimator[k].runtimeAnimatorController = null;
                                    allyPortraitsAnimator[k].runtimeAnimatorController = allyPortraitsAnimations[0];
                                    if (DataBase.lessDmgTrap > 0)
                                    {
                                        // Example: a roll of 5 with lessDmgTrap 60 removes 300/100
                                        // = 3 HP.
                                        InitManager.allies[k].Hp -= UnityEngine.Random.Range(3, 8) * DataBase.lessDmgTrap / 100;
                                        if (InitManager.allies[k].Hp <= 0)
                                        {
                                            InitManager.allies[k].Hp = 1;
                                        }
                                    }
                                    else
                                    {
                                        // Unscaled, the full 3 to 7 is removed.
                                        InitManager.allies[k].Hp -= UnityEngine.Random.Range(3, 8);
                                        if (InitManager.allies[k].Hp <= 0)
                                        {
                                            InitManager.allies[k].Hp = 1;
                                        }
                                    }
                                }
                            }
                        }
                        // The HP display is refreshed after the loop.
                        ActuHPAlliesMap();
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[0];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[0];
                        }
                        eventSlotsId[num] = 0;
                    }
                    // The re-roll resets the slot animation to eventAnimations[1] before deciding.
                    if (eventSlotsId[num] == 4)
                    {
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        ObtainedItemBGAnimator.runtimeAnimatorController = null;
                        eventFlag = false;
                        random1 = UnityEngine.Random.Range(0, 101);
                        random2 = UnityEngine.Random.Range(0, 101);
                        // The same threshold formula; with noCombatAfterEvent 5 and
                        // combatAfterEvent 5 it stays at 80.
                        if (random1 > 80 + DataBase.noCombatAfterEvent - DataBase.combatAfterEvent)
                        {
                            ControlSfx(num, 2);
                            eventSlotsId[num] = 0;
                            combate = true;
                        }
                        else
                        {
                            // ChooseEvents receives the slot when no fight is rolled.
                            ChooseEvents(num);
                        }
                        eventSlotsId[num] = 0;
                    }
                    // The boss test follows.
                    if (btnMap == bossSlot)
                    {
                        ControlSfx(num, 3);
                        bossFinal = true;
                        bossBattle = true;
                    }
                    break;
                // Difícil on maps 41 to 43 uses currencies 63 and 64 as its fixed experience
                // items.
                case ("Difícil"):
                    // A fight slot is handled the same on every difficulty.
                    if (eventSlotsId[num] == 1)
                    {
                        ControlSfx(num, 2);
                        eventSlotsId[num] = 0;
                        combate = true;
                    }
                    // The find repeats the quest step, slot animation and popup reset.
                    if (eventSlotsId[num] == 2)
                    {
                        if (DataBase.questCompleted[20] == 1)
                        {
                            scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                        }
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        ObtainedItemAnimator.runtimeAnimatorController = null;
                        ObtainedItemBGAnimator.runtimeAnimatorController = null;
                        ObtainedItem.sprite = transparente;
                        ObtainedItemText.text = string.Empty;
                        ObtainedItemDescriptionText.text = string.Empty;
                        obtainedItemFlag = false;
                        random1 = UnityEngine.Random.Range(0, 101);
                        random2 = UnityEngine.Random.Range(0, 101);
                        random3 = UnityEngine.Random.Range(0, 101);
                        // Fixed at 25 for Difícil ascend loot.
                        randomAscend = 25;
                        DataBase.randomExtraLoot = UnityEngine.Random.Range(0, 101);
                        ControlSfx(num, 0);
                        // Same tier split: 61 to 100 gold, 21 to 60 experience, 0 to 20 ascend.
                        if (random1 > 60)
                        {
                            // Diamond pendant at index 12 for random2 above 25, crown at 13
                            // otherwise.
                            if (random2 > 25)
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.trashItems[12] += 1;
                                }
                                else
                                {
                                    DataBase.trashItems[12] += 2;
                                }
                                ObtainedItem.sprite = goldItems[12];
                                // Diamond names are fixed strings, as in the first group.
                                Traduccion(ObtainedItemText, "Diamond Treasure Pendant", "Colgante Diamante");
                                Traduccion(ObtainedItemDescriptionText, "Gold item", "Objeto de oro");
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                            else
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.trashItems[13] += 1;
                                }
                                else
                                {
                                    DataBase.trashItems[13] += 2;

                                }
                                ObtainedItem.sprite = goldItems[13];
                                Traduccion(ObtainedItemText, "Diamond Treasure Crown", "Corona Diamante");
                                Traduccion(ObtainedItemDescriptionText, "Gold item", "Objeto de oro");
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                        }

                        else if (random1 <= 60 && random1 > 20)
                        {
                            // random2 below 40 picks between currencies 63 and 64.
                            if (random2 < 40)
                            {
                                // random3 from 26 to 100 gives currency 63 with expItems 19; 0 to
                                // 25 gives currency 64 with expItems 20.
                                if (random3 > 25)
                                {
                                    if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                    {
                                        DataBase.currency[63] += 1;
                                        DataBase.expItems[19] += 1;
                                    }
                                    else
                                    {
                                        DataBase.currency[63] += 2;
                                        DataBase.expItems[19] += 2;
                                    }
                                    ObtainedItem.sprite = expItems[19];
                                    Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 63).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 63).FirstOrDefault().Nombre);
                                    Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 63).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 63).FirstOrDefault().Descripcion);
                                    ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                    ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                    obtainedItemFlag = true;
                                    ObtainedItemGameObject.SetActive(true);
                                    ObtainedItemGameObjectBG.SetActive(true);
                                }
                                else
                                {
                                    // Currency 64 with index 20 for the counter and the sprite.
                                    if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                    {
                                        DataBase.currency[64] += 1;
                                        DataBase.expItems[20] += 1;
                                    }
                                    else
                                    {
                                        DataBase.currency[64] += 2;
                                        DataBase.expItems[20] += 2;
                                    }
                                    // Sprite 20 matches the counter raised just above.
                                    ObtainedItem.sprite = expItems[20];
                                    Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 64).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 64).FirstOrDefault().Nombre);
                                    Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 64).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 64).FirstOrDefault().Descripcion);
                                    ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                    ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                    obtainedItemFlag = true;
                                    ObtainedItemGameObject.SetActive(true);
                                    ObtainedItemGameObjectBG.SetActive(true);
                                }
                            }
                            else
                            {
                                // The same general draw: ids 43 to 54, expItems 6 to 17.
                                randomExp = UnityEngine.Random.Range(43, 55);
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.expItems[randomExp - 37] += 1;
                                    DataBase.currency[randomExp] += 1;
                                }
                                else
                                {
                                    DataBase.expItems[randomExp - 37] += 2;
                                    DataBase.currency[randomExp] += 2;
                                }
                                ObtainedItem.sprite = expItems[randomExp - 37];
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Descripcion);
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                        }

                        else if (random1 <= 20)
                        {
                            // Example: random2 45 gives n 10, so currency 35 and ascendItems[13].
                            if (random2 > 80)
                            {
                                n = 0;
                            }
                            else if (random2 < 80 && random2 > 60)
                            {
                                n = 5;
                            }
                            else if (random2 < 60 && random2 > 40)
                            {
                                n = 10;
                            }
                            else if (random2 < 40 && random2 > 20)
                            {
                                n = 15;
                            }
                            else if (random2 < 20)
                            {
                                n = 20;
                            }

                            // Base 25 gives ascendItems 3, 8, 13 or 18 for steps 0 to 15.
                            if (n != 20)
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.currency[randomAscend + n] += 1;
                                    DataBase.ascendItems[randomAscend + n - 22] += 1;
                                }
                                else
                                {
                                    DataBase.currency[randomAscend + n] += 2;
                                    DataBase.ascendItems[randomAscend + n - 22] += 2;
                                }
                                ObtainedItem.sprite = ascendItems[randomAscend + n - 22];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Descripcion);
                            }
                            else
                            {
                                // Step 20 gives the shared currency 42.
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.currency[42] += 1;
                                    DataBase.ascendItems[20] += 1;
                                }
                                else
                                {
                                    DataBase.currency[42] += 2;
                                    DataBase.ascendItems[20] += 2;
                                }
                                ObtainedItem.sprite = ascendItems[20];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Descripcion);
                            }
                            obtainedItemFlag = true;
                            ObtainedItemGameObject.SetActive(true);
                            ObtainedItemGameObjectBG.SetActive(true);
                        }
                        eventSlotsId[num] = 0;
                    }
                    // The Difícil trap deals 5 to 10 per ally.
                    if (eventSlotsId[num] == 3)
                    {
                        ControlSfx(num, 1);
                        DataBase.randomAvoidTrap = UnityEngine.Random.Range(0, 101);
                        for (int k = 0; k < 4; k++)
                        {
                            if (InitManager.allies[k] != null)
                            {
                                // Every present ally is hit when the single roll exceeds
                                // avoidTrap.
                                if (DataBase.randomAvoidTrap > DataBase.avoidTrap)
                                {
                                    allyPortraitsAnimator[k].runtimeAnimatorController = null;
                                    allyPortraitsAnimator[k].runtimeAnimatorController = allyPortraitsAnimations[0];
                                    if (DataBase.lessDmgTrap > 0)
                                    {
                                        // Example: a roll of 8 with lessDmgTrap 75 removes 600/100
                                        // = 6 HP.
                                        InitManager.allies[k].Hp -= UnityEngine.Random.Range(5, 11) * DataBase.lessDmgTrap / 100;
                                        if (InitManager.allies[k].Hp <= 0)
                                        {
                                            InitManager.allies[k].Hp = 1;
                                        }
                                    }
                                    else
                                    {
                                        // Unscaled, 5 to 10 HP are removed.
                                        InitManager.allies[k].Hp -= UnityEngine.Random.Range(5, 11);
                                        if (InitManager.allies[k].Hp <= 0)
                                        {
                                            InitManager.allies[k].Hp = 1;
                                        }
                                    }
                                }
                            }
                        }
                        // The HP display is refreshed after the loop.
                        ActuHPAlliesMap();
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[0];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[0];
                        }
                        eventSlotsId[num] = 0;
                    }
                    // The re-roll on this group matches the others.
                    if (eventSlotsId[num] == 4)
                    {
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        ObtainedItemBGAnimator.runtimeAnimatorController = null;
                        eventFlag = false;
                        random1 = UnityEngine.Random.Range(0, 101);
                        random2 = UnityEngine.Random.Range(0, 101);
                        // Example: noCombatAfterEvent 25 and combatAfterEvent 5 give 100, so no
                        // roll can start a fight and ChooseEvents always runs.
                        if (random1 > 80 + DataBase.noCombatAfterEvent - DataBase.combatAfterEvent)
                        {
                            ControlSfx(num, 2);
                            eventSlotsId[num] = 0;
                            combate = true;
                        }
                        else
                        {
                            ChooseEvents(num);
                        }
                        // The slot ends at 0 on both outcomes.
                        eventSlotsId[num] = 0;
                    }
                    // The boss test for Difícil on maps 41 to 43.
                    if (btnMap == bossSlot)
                    {
                        ControlSfx(num, 3);
                        bossFinal = true;
                        bossBattle = true;
                    }
                    break;
            }

        }
        else
        {
            // Every map outside 41 to 43 and 64 to 66 lands here, including numbers at or below 0.
            // Normal gives currencies 57 and 58 and Difícil 59 and 60; Fácil matches the other
            // groups.
            switch (DataBase.difficulty)
            {
                case ("Fácil"):
                    // A fight slot is cleared before the other tests.
                    if (eventSlotsId[num] == 1)
                    {
                        ControlSfx(num, 2);
                        eventSlotsId[num] = 0;
                        combate = true;
                    }
                    // The find runs the same quest step and popup reset as in the other groups.
                    if (eventSlotsId[num] == 2)
                    {
                        // The quest step depends on questCompleted[20] in this group too.
                        if (DataBase.questCompleted[20] == 1)
                        {
                            scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                        }
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        // Both popup animators lose their controllers before the rolls.
                        ObtainedItemAnimator.runtimeAnimatorController = null;
                        ObtainedItemBGAnimator.runtimeAnimatorController = null;
                        obtainedItemFlag = false;
                        ObtainedItem.sprite = transparente;
                        ObtainedItemText.text = string.Empty;
                        ObtainedItemDescriptionText.text = string.Empty;
                        random1 = UnityEngine.Random.Range(0, 101);
                        random2 = UnityEngine.Random.Range(0, 101);
                        random3 = UnityEngine.Random.Range(0, 101);
                        // Draws 22 or 23 for Fácil ascend loot.
                        randomAscend = UnityEngine.Random.Range(22, 24);
                        // The doubling roll, compared with DataBase.extraLoot in each award.
                        DataBase.randomExtraLoot = UnityEngine.Random.Range(0, 101);
                        ControlSfx(num, 0);
                        // Gold for random1 from 61 to 100.
                        if (random1 > 60)
                        {
                            // Pendant at index 2 for random2 above 25, crown at 3 otherwise.
                            if (random2 > 25)
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.trashItems[2] += 1;
                                }
                                else
                                {
                                    DataBase.trashItems[2] += 2;
                                }
                                ObtainedItem.sprite = goldItems[2];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                // Fixed silver names, the same as in the other Fácil blocks.
                                Traduccion(ObtainedItemText, "Silver Treasure Pendant", "Colgante Plateado");
                                Traduccion(ObtainedItemDescriptionText, "Gold item", "Objeto de oro");
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                            else
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.trashItems[3] += 1;
                                }
                                else
                                {
                                    DataBase.trashItems[3] += 2;
                                }
                                ObtainedItem.sprite = goldItems[3];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                Traduccion(ObtainedItemText, "Silver Treasure Crown", "Corona Plateada");
                                Traduccion(ObtainedItemDescriptionText, "Gold item", "Objeto de oro");
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                        }
                        else if (random1 <= 60 && random1 > 20)
                        {
                            // random2 below 40 picks between currencies 55 and 56.
                            if (random2 < 40)
                            {
                                // Currencies 55 and 56 pair with expItems 0 and 1, as in the other
                                // Fácil blocks.
                                if (random3 > 25)
                                {
                                    if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                    {
                                        DataBase.currency[55] += 1;
                                        DataBase.expItems[0] += 1;
                                    }
                                    else
                                    {
                                        DataBase.currency[55] += 2;
                                        DataBase.expItems[0] += 2;
                                    }
                                    ObtainedItem.sprite = expItems[0];
                                    ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                    ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                    Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 55).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 55).FirstOrDefault().Nombre);
                                    Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 55).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 55).FirstOrDefault().Descripcion);
                                    obtainedItemFlag = true;
                                    ObtainedItemGameObject.SetActive(true);
                                    ObtainedItemGameObjectBG.SetActive(true);
                                }
                                else
                                {
                                    if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                    {
                                        DataBase.currency[56] += 1;
                                        DataBase.expItems[1] += 1;
                                    }
                                    else
                                    {
                                        DataBase.currency[56] += 2;
                                        DataBase.expItems[1] += 2;
                                    }
                                    ObtainedItem.sprite = expItems[1];
                                    ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                    ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                    Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 56).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 56).FirstOrDefault().Nombre);
                                    Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 56).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 56).FirstOrDefault().Descripcion);
                                    obtainedItemFlag = true;
                                    ObtainedItemGameObject.SetActive(true);
                                    ObtainedItemGameObjectBG.SetActive(true);
                                }
                            }
                            else
                            {
                                // The general draw of 43 to 54, mapped to expItems 6 to 17.
                                randomExp = UnityEngine.Random.Range(43, 55);
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.currency[randomExp] += 1;
                                    DataBase.expItems[randomExp - 37] += 1;
                                }
                                else
                                {
                                    DataBase.currency[randomExp] += 2;
                                    DataBase.expItems[randomExp - 37] += 2;
                                }
                                ObtainedItem.sprite = expItems[randomExp - 37];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Descripcion);
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                        }
                        else if (random1 <= 20)
                        {
                            // Example: random2 100 gives n 0; with randomAscend 23 that is
                            // currency 23 and ascendItems[1].
                            if (random2 > 80)
                            {
                                n = 0;
                            }
                            else if (random2 < 80 && random2 > 60)
                            {
                                n = 5;
                            }
                            else if (random2 < 60 && random2 > 40)
                            {
                                n = 10;
                            }
                            else if (random2 < 40 && random2 > 20)
                            {
                                n = 15;
                            }
                            else if (random2 < 20)
                            {
                                n = 20;
                            }

                            // Steps 0 to 15 on Fácil reach ascendItems 0, 1, 5, 6, 10, 11, 15 or
                            // 16.
                            if (n != 20)
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.currency[randomAscend + n] += 1;
                                    DataBase.ascendItems[randomAscend + n - 22] += 1;
                                }
                                else
                                {
                                    DataBase.currency[randomAscend + n] += 2;
                                    DataBase.ascendItems[randomAscend + n - 22] += 2;
                                }
                                ObtainedItem.sprite = ascendItems[randomAscend + n - 22];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Descripcion);
                            }
                            else
                            {
                                // Step 20 gives currency 42 and ascendItems[20].
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.currency[42] += 1;
                                    DataBase.ascendItems[20] += 1;
                                }
                                else
                                {
                                    DataBase.currency[42] += 2;
                                    DataBase.ascendItems[20] += 2;
                                }
                                ObtainedItem.sprite = ascendItems[20];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Descripcion);
                            }
                            obtainedItemFlag = true;
                            ObtainedItemGameObject.SetActive(true);
                            ObtainedItemGameObjectBG.SetActive(true);
                        }
                        // The slot is cleared after the award.
                        eventSlotsId[num] = 0;
                    }
                    // The Fácil trap deals 1 to 5 per ally.
                    if (eventSlotsId[num] == 3)
                    {
                        ControlSfx(num, 1);
                        // One roll for the whole party.
                        DataBase.randomAvoidTrap = UnityEngine.Random.Range(0, 101);
                        for (int k = 0; k < 4; k++)
                        {
                            if (InitManager.allies[k] != null)
                            {
                                if (DataBase.randomAvoidTrap > DataBase.avoidTrap)
                                {
                                    allyPortraitsAnimator[k].runtimeAnimatorController = null;
                                    allyPortraitsAnimator[k].runtimeAnimatorController = allyPortraitsAnimations[0];
                                    if (DataBase.lessDmgTrap > 0)
                                    {
                                        // Example: a roll of 2 with lessDmgTrap 50 removes 100/100
                                        // = 1 HP.
                                        InitManager.allies[k].Hp -= UnityEngine.Random.Range(1, 6) * DataBase.lessDmgTrap / 100;
                                        if (InitManager.allies[k].Hp <= 0)
                                        {
                                            InitManager.allies[k].Hp = 1;
                                        }
                                    }
                                    else
                                    {
                                        // Unscaled, the full 1 to 5 is removed.
                                        InitManager.allies[k].Hp -= UnityEngine.Random.Range(1, 6);
                                        if (InitManager.allies[k].Hp <= 0)
                                        {
                                            InitManager.allies[k].Hp = 1;
                                        }
                                    }
                                }
                            }
                        }
                        // The HP display is refreshed after the loop.
                        ActuHPAlliesMap();
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[0];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[0];
                        }
                        eventSlotsId[num] = 0;
                    }
                    // The Fácil re-roll draws only random1.
                    if (eventSlotsId[num] == 4)
                    {
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        ObtainedItemBGAnimator.runtimeAnimatorController = null;
                        eventFlag = false;
                        random1 = UnityEngine.Random.Range(0, 101);
                        // Example: noCombatAfterEvent 10 and combatAfterEvent 0 give 90, so rolls
                        // 91 to 100 (10 of 101) start a fight.
                        if (random1 > 80 + DataBase.noCombatAfterEvent - DataBase.combatAfterEvent)
                        {
                            ControlSfx(num, 2);
                            eventSlotsId[num] = 0;
                            combate = true;
                        }
                        else
                        {
                            // ChooseEvents receives the slot when no fight is rolled.
                            ChooseEvents(num);
                        }
                        eventSlotsId[num] = 0;
                    }
                    // The boss test follows the events.
                    if (btnMap == bossSlot)
                    {
                        ControlSfx(num, 3);
                        bossFinal = true;
                        bossBattle = true;
                    }
                    break;
                // Normal here uses currencies 57 and 58 as its fixed experience items.
                case ("Normal"):
                    if (eventSlotsId[num] == 1)
                    {
                        ControlSfx(num, 2);
                        eventSlotsId[num] = 0;
                        combate = true;
                    }
                    // The find repeats the usual setup before any roll.
                    if (eventSlotsId[num] == 2)
                    {
                        if (DataBase.questCompleted[20] == 1)
                        {
                            scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                        }
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        ObtainedItemAnimator.runtimeAnimatorController = null;
                        ObtainedItemBGAnimator.runtimeAnimatorController = null;
                        ObtainedItem.sprite = transparente;
                        ObtainedItemText.text = string.Empty;
                        ObtainedItemDescriptionText.text = string.Empty;
                        obtainedItemFlag = false;
                        random1 = UnityEngine.Random.Range(0, 101);
                        random2 = UnityEngine.Random.Range(0, 101);
                        random3 = UnityEngine.Random.Range(0, 101);
                        // Fixed at 24 for Normal ascend loot.
                        randomAscend = 24;
                        DataBase.randomExtraLoot = UnityEngine.Random.Range(0, 101);
                        ControlSfx(num, 0);
                        // Same tier split as every block.
                        if (random1 > 60)
                        {
                            // Pendant at index 7 for random2 above 25, crown at 8 otherwise.
                            if (random2 > 25)
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.trashItems[7] += 1;
                                }
                                else
                                {
                                    DataBase.trashItems[7] += 2;
                                }
                                ObtainedItem.sprite = goldItems[7];
                                Traduccion(ObtainedItemText, "Gold Treasure Pendant", "Pendiente de Oro");
                                Traduccion(ObtainedItemDescriptionText, "Gold item", "Objeto de Oro");
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                            else
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.trashItems[8] += 1;
                                }
                                else
                                {
                                    DataBase.trashItems[8] += 2;
                                }
                                ObtainedItem.sprite = goldItems[8];
                                Traduccion(ObtainedItemText, "Gold Treasure Crown", "Corona de Oro");
                                Traduccion(ObtainedItemDescriptionText, "Gold item", "Objeto de Oro");
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                        }
                        else if (random1 <= 60 && random1 > 20)
                        {
                            // random2 below 40 picks between currencies 57 and 58.
                            if (random2 < 40)
                            {
                                // Currency 57 goes with expItems 2 and 58 with expItems 3. In this
                                // group, every fixed experience item's index is its currency id
                                // minus 55.
                                if (random3 > 25)
                                {
                                    if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                    {
                                        DataBase.currency[57] += 1;
                                        DataBase.expItems[2] += 1;
                                    }
                                    else
                                    {
                                        DataBase.currency[57] += 2;
                                        DataBase.expItems[2] += 2;
                                    }
                                    ObtainedItem.sprite = expItems[2];
                                    Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 57).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 57).FirstOrDefault().Nombre);
                                    Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 57).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 57).FirstOrDefault().Descripcion);
                                    ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                    ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                    obtainedItemFlag = true;
                                    ObtainedItemGameObject.SetActive(true);
                                    ObtainedItemGameObjectBG.SetActive(true);
                                }
                                else
                                {
                                    // Currency 58 with index 3 for the counter and the sprite.
                                    if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                    {
                                        DataBase.currency[58] += 1;
                                        DataBase.expItems[3] += 1;
                                    }
                                    else
                                    {
                                        DataBase.currency[58] += 2;
                                        DataBase.expItems[3] += 2;
                                    }
                                    ObtainedItem.sprite = expItems[3];
                                    Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 58).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 58).FirstOrDefault().Nombre);
                                    Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 58).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 58).FirstOrDefault().Descripcion);
                                    ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                    ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                    obtainedItemFlag = true;
                                    ObtainedItemGameObject.SetActive(true);
                                    ObtainedItemGameObjectBG.SetActive(true);
                                }
                            }
                            else
                            {
                                // The general draw is unchanged.
                                randomExp = UnityEngine.Random.Range(43, 55);
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.expItems[randomExp - 37] += 1;
                                    DataBase.currency[randomExp] += 1;
                                }
                                else
                                {
                                    DataBase.expItems[randomExp - 37] += 2;
                                    DataBase.currency[randomExp] += 2;
                                }
                                ObtainedItem.sprite = expItems[randomExp - 37];
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Descripcion);
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                        }
                        else if (random1 <= 20)
                        {
                            // Example: random2 79 gives n 5, so currency 29 and ascendItems[7];
                            // random2 80 gives n 0 and currency 24.
                            if (random2 > 80)
                            {
                                n = 0;
                            }
                            else if (random2 < 80 && random2 > 60)
                            {
                                n = 5;
                            }
                            else if (random2 < 60 && random2 > 40)
                            {
                                n = 10;
                            }
                            else if (random2 < 40 && random2 > 20)
                            {
                                n = 15;
                            }
                            else if (random2 < 20)
                            {
                                n = 20;
                            }

                            // Steps 0 to 15 give currency 24, 29, 34 or 39.
                            if (n != 20)
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.currency[randomAscend + n] += 1;
                                    DataBase.ascendItems[randomAscend + n - 22] += 1;
                                }
                                else
                                {
                                    DataBase.currency[randomAscend + n] += 2;
                                    DataBase.ascendItems[randomAscend + n - 22] += 2;
                                }
                                ObtainedItem.sprite = ascendItems[randomAscend + n - 22];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Descripcion);
                            }
                            else
                            {
                                // Step 20 gives currency 42 and ascendItems[20].
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.currency[42] += 1;
                                    DataBase.ascendItems[20] += 1;
                                }
                                else
                                {
                                    DataBase.currency[42] += 2;
                                    DataBase.ascendItems[20] += 2;
                                }
                                ObtainedItem.sprite = ascendItems[20];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Descripcion);
                            }
                            obtainedItemFlag = true;
                            ObtainedItemGameObject.SetActive(true);
                            ObtainedItemGameObjectBG.SetActive(true);
                        }
                        // The slot is cleared after the award.
                        eventSlotsId[num] = 0;
                    }
                    // The Normal trap deals 3 to 7 per ally.
                    if (eventSlotsId[num] == 3)
                    {
                        ControlSfx(num, 1);
                        // With avoidTrap 90, only rolls 91 to 100 hit the party.
                        DataBase.randomAvoidTrap = UnityEngine.Random.Range(0, 101);
                        for (int k = 0; k < 4; k++)
                        {
                            if (InitManager.allies[k] != null)
                            {
                                if (DataBase.randomAvoidTrap > DataBase.avoidTrap)
                                {
                                    allyPortraitsAnimator[k].runtimeAnimatorController = null;
                                    allyPortraitsAnimator[k].runtimeAnimatorController = allyPortraitsAnimations[0];
                                    if (DataBase.lessDmgTrap > 0)
                                    {
                                        // Example: a roll of 4 with lessDmgTrap 25 removes 100/100
                                        // = 1 HP.
                                        InitManager.allies[k].Hp -= UnityEngine.Random.Range(3, 8) * DataBase.lessDmgTrap / 100;
                                        if (InitManager.allies[k].Hp <= 0)
                                        {
                                            InitManager.allies[k].Hp = 1;
                                        }
                                    }
                                    else
                                    {
                                        // Unscaled, the full 3 to 7 is removed.
                                        InitManager.allies[k].Hp -= UnityEngine.Random.Range(3, 8);
                                        if (InitManager.allies[k].Hp <= 0)
                                        {
                                            InitManager.allies[k].Hp = 1;
                                        }
                                    }
                                }
                            }
                        }
                        // The HP display is refreshed after the loop.
                        ActuHPAlliesMap();
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[0];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[0];
                        }
                        eventSlotsId[num] = 0;
                    }
                    // The re-roll follows the same steps as in every other case.
                    if (eventSlotsId[num] == 4)
                    {
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        ObtainedItemBGAnimator.runtimeAnimatorController = null;
                        eventFlag = false;
                        random1 = UnityEngine.Random.Range(0, 101);
                        random2 = UnityEngine.Random.Range(0, 101);
                        // Same threshold formula: 80 + noCombatAfterEvent - combatAfterEvent.
                        if (random1 > 80 + DataBase.noCombatAfterEvent - DataBase.combatAfterEvent)
                        {
                            ControlSfx(num, 2);
                            eventSlotsId[num] = 0;
                            combate = true;
                        }
                        else
                        {
                            // ChooseEvents receives the slot when no fight is rolled.
                            ChooseEvents(num);
                        }
                        eventSlotsId[num] = 0;
                    }
                    // The boss test follows.
                    if (btnMap == bossSlot)
                    {
                        ControlSfx(num, 3);
                        bossFinal = true;
                        bossBattle = true;
                    }
                    break;
                // Difícil here uses currencies 59 and 60 as its fixed experience items.
                case ("Difícil"):
                    if (eventSlotsId[num] == 1)
                    {
                        ControlSfx(num, 2);
                        eventSlotsId[num] = 0;
                        combate = true;
                    }
                    // The find repeats the usual setup before any roll.
                    if (eventSlotsId[num] == 2)
                    {
                        if (DataBase.questCompleted[20] == 1)
                        {
                            scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                        }
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        ObtainedItemAnimator.runtimeAnimatorController = null;
                        ObtainedItemBGAnimator.runtimeAnimatorController = null;
                        ObtainedItem.sprite = transparente;
                        ObtainedItemText.text = string.Empty;
                        ObtainedItemDescriptionText.text = string.Empty;
                        obtainedItemFlag = false;
                        random1 = UnityEngine.Random.Range(0, 101);
                        random2 = UnityEngine.Random.Range(0, 101);
                        random3 = UnityEngine.Random.Range(0, 101);
                        // Fixed at 25 for Difícil ascend loot.
                        randomAscend = 25;
                        DataBase.randomExtraLoot = UnityEngine.Random.Range(0, 101);
                        ControlSfx(num, 0);
                        // Same tier split as every block.
                        if (random1 > 60)
                        {
                            // Diamond pendant at index 12 for random2 above 25, crown at 13
                            // otherwise.
                            if (random2 > 25)
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.trashItems[12] += 1;
                                }
                                else
                                {
                                    DataBase.trashItems[12] += 2;
                                }
                                ObtainedItem.sprite = goldItems[12];
                                Traduccion(ObtainedItemText, "Diamond Treasure Pendant", "Colgante Diamante");
                                Traduccion(ObtainedItemDescriptionText, "Gold item", "Objeto de oro");
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                            else
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.trashItems[13] += 1;
                                }
                                else
                                {
                                    DataBase.trashItems[13] += 2;

                                }
                                ObtainedItem.sprite = goldItems[13];
                                Traduccion(ObtainedItemText, "Diamond Treasure Crown", "Corona Diamante");
                                Traduccion(ObtainedItemDescriptionText, "Gold item", "Objeto de oro");
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                        }

                        else if (random1 <= 60 && random1 > 20)
                        {
                            // random2 below 40 picks between currencies 59 and 60.
                            if (random2 < 40)
                            {
                                // random3 from 26 to 100 gives currency 59 with expItems 4; 0 to
                                // 25 gives currency 60 with expItems 5.
                                if (random3 > 25)
                                {
                                    if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                    {
                                        DataBase.currency[59] += 1;
                                        DataBase.expItems[4] += 1;
                                    }
                                    else
                                    {
                                        DataBase.currency[59] += 2;
                                        DataBase.expItems[4] += 2;
                                    }
                                    ObtainedItem.sprite = expItems[4];
                                    Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 59).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 59).FirstOrDefault().Nombre);
                                    Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 59).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 59).FirstOrDefault().Descripcion);
                                    ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                    ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                    obtainedItemFlag = true;
                                    ObtainedItemGameObject.SetActive(true);
                                    ObtainedItemGameObjectBG.SetActive(true);
                                }
                                else
                                {
                                    // Currency 60 with index 5 for the counter and the sprite.
                                    if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                    {
                                        DataBase.currency[60] += 1;
                                        DataBase.expItems[5] += 1;
                                    }
                                    else
                                    {
                                        DataBase.currency[60] += 2;
                                        DataBase.expItems[5] += 2;
                                    }
                                    ObtainedItem.sprite = expItems[5];
                                    Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 60).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 60).FirstOrDefault().Nombre);
                                    Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 60).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 60).FirstOrDefault().Descripcion);
                                    ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                    ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                    obtainedItemFlag = true;
                                    ObtainedItemGameObject.SetActive(true);
                                    ObtainedItemGameObjectBG.SetActive(true);
                                }
                            }
                            else
                            {
                                // The general draw is unchanged.
                                randomExp = UnityEngine.Random.Range(43, 55);
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.expItems[randomExp - 37] += 1;
                                    DataBase.currency[randomExp] += 1;
                                }
                                else
                                {
                                    DataBase.expItems[randomExp - 37] += 2;
                                    DataBase.currency[randomExp] += 2;
                                }
                                ObtainedItem.sprite = expItems[randomExp - 37];
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Descripcion);
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                        }

                        else if (random1 <= 20)
                        {
                            // Example: random2 10 gives n 20, so the shared currency 42 with
                            // ascendItems[20].
                            if (random2 > 80)
                            {
                                n = 0;
                            }
                            else if (random2 < 80 && random2 > 60)
                            {
                                n = 5;
                            }
                            else if (random2 < 60 && random2 > 40)
                            {
                                n = 10;
                            }
                            else if (random2 < 40 && random2 > 20)
                            {
                                n = 15;
                            }
                            else if (random2 < 20)
                            {
                                n = 20;
                            }

                            // Steps 0 to 15 give currency 25, 30, 35 or 40.
                            if (n != 20)
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.currency[randomAscend + n] += 1;
                                    DataBase.ascendItems[randomAscend + n - 22] += 1;
                                }
                                else
                                {
                                    DataBase.currency[randomAscend + n] += 2;
                                    DataBase.ascendItems[randomAscend + n - 22] += 2;
                                }
                                ObtainedItem.sprite = ascendItems[randomAscend + n - 22];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == randomAscend + n).FirstOrDefault().Descripcion);
                            }
                            else
                            {
                                // Step 20 gives currency 42 and ascendItems[20].
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.currency[42] += 1;
                                    DataBase.ascendItems[20] += 1;
                                }
                                else
                                {
                                    DataBase.currency[42] += 2;
                                    DataBase.ascendItems[20] += 2;
                                }
                                ObtainedItem.sprite = ascendItems[20];
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Descripcion);
                            }
                            obtainedItemFlag = true;
                            ObtainedItemGameObject.SetActive(true);
                            ObtainedItemGameObjectBG.SetActive(true);
                        }
                        // The slot is cleared after the award.
                        eventSlotsId[num] = 0;
                    }
                    // The Difícil trap deals 5 to 10 per ally.
                    if (eventSlotsId[num] == 3)
                    {
                        ControlSfx(num, 1);
                        // One stored roll for the party.
                        DataBase.randomAvoidTrap = UnityEngine.Random.Range(0, 101);
                        for (int k = 0; k < 4; k++)
                        {
                            if (InitManager.allies[k] != null)
                            {
                                if (DataBase.randomAvoidTrap > DataBase.avoidTrap)
                                {
                                    allyPortraitsAnimator[k].runtimeAnimatorController = null;
                                    allyPortraitsAnimator[k].runtimeAnimatorController = allyPortraitsAnimations[0];
                                    if (DataBase.lessDmgTrap > 0)
                                    {
                                        // Example: a roll of 6 with lessDmgTrap 50 removes 300/100
                                        // = 3 HP.
                                        InitManager.allies[k].Hp -= UnityEngine.Random.Range(5, 11) * DataBase.lessDmgTrap / 100;
                                        if (InitManager.allies[k].Hp <= 0)
                                        {
                                            InitManager.allies[k].Hp = 1;
                                        }
                                    }
                                    else
                                    {
                                        // Unscaled, the full 5 to 10 is removed.
                                        InitManager.allies[k].Hp -= UnityEngine.Random.Range(5, 11);
                                        if (InitManager.allies[k].Hp <= 0)
                                        {
                                            InitManager.allies[k].Hp = 1;
                                        }
                                    }
                                }
                            }
                        }
                        // The HP display is refreshed after the loop.
                        ActuHPAlliesMap();
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[0];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[0];
                        }
                        eventSlotsId[num] = 0;
                    }
                    // The re-roll resets the slot animation and the popup background, then rolls.
                    if (eventSlotsId[num] == 4)
                    {
                        if (mountain)
                        {
                            animatorSlots[num].runtimeAnimatorController = null;
                            animatorSlots[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        else if (ruins)
                        {
                            animatorSlotsV2[num].runtimeAnimatorController = null;
                            animatorSlotsV2[num].runtimeAnimatorController = eventAnimations[1];
                        }
                        ObtainedItemBGAnimator.runtimeAnimatorController = null;
                        eventFlag = false;
                        random1 = UnityEngine.Random.Range(0, 101);
                        random2 = UnityEngine.Random.Range(0, 101);
                        // Same threshold formula as in every case.
                        if (random1 > 80 + DataBase.noCombatAfterEvent - DataBase.combatAfterEvent)
                        {
                            ControlSfx(num, 2);
                            eventSlotsId[num] = 0;
                            combate = true;
                        }
                        else
                        {
                            // ChooseEvents receives the slot when no fight is rolled.
                            ChooseEvents(num);
                        }
                        // The slot always ends at 0 after event 4.
                        eventSlotsId[num] = 0;
                    }
                    // The last boss test. It is reached for every recognised difficulty in every
                    // map group, after that case's events.
                    if (btnMap == bossSlot)
                    {
                        ControlSfx(num, 3);
                        bossFinal = true;
                        bossBattle = true;
                    }
                    break;
            }
        }
    }

}
