/*
 * Handles a player choosing a training item for one of three slots of the ally open in the menu,
 * then rebuilds the whole training preview. It stores the item id in itemIdSlotTraining at
 * slotTrainingSelected and prices the three slots in gold. It sums the slotted items' experience,
 * adding a bonus for some complete ordered sets, and walks that total through tier-specific level
 * bands to predict a new level. goldTraining, levelTemp, experienceTemp and fillamountTemp are
 * shared scratch fields that each accepted call rewrites. Stat labels are tinted for every
 * multiple of five the prediction crosses, and no field of the ally is assigned.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public partial class MenuKepperManager : MonoBehaviour {
    /// <summary>
    /// Entry point for one item choice. Ids 43 to 54 are bound to ally classes in groups of three.
    /// Every other id takes a class-free path, which has its own sprite mapping and a longer list
    /// of set families. Before the call, allyIdTemp and allySlotIdTemp must identify the ally, and
    /// slotTrainingSelected must be 0, 1 or 2 because it indexes the three-slot arrays. Id 0 marks
    /// an empty slot. Every price, experience and rune check reads all three slots, so picks from
    /// earlier calls keep counting.
    /// </summary>
    public void ItemSelectedTraining(int item) {
        // DataBase.currency is indexed by the item id and read here as a stock count. When the
        // entry is zero or less the whole method is skipped, so slots, labels and the shared
        // preview fields stay as the previous call left them. Entry 0 of the same array is later
        // compared against the gold price.
        if (DataBase.currency[item] > 0) {
            // allySlotIdTemp turns the menu position allyIdTemp into an ally Id. Where followed by
            // FirstOrDefault yields the first roster entry with that Id, or null when none
            // matches. Every later read of Class, Level, Tier, Experience and the stat fields uses
            // this one object.
            Ally ally = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();
            // The range test splits ids in two. Ids 43 to 54 must match the ally's class in the
            // switch below. Lower and higher ids go straight to the else branch with no class
            // check at all.
            if (item >= 43 && item <= 54) {
                // Class is matched by exact, case-sensitive string comparison. Any value other
                // than STR, DEX, RNG or WIS falls to the empty default case, which places nothing.
                string Class = ally.Class;
                switch (Class) {
                    // First of the four class cases; the four bodies differ only in the three ids
                    // they accept and the rune family they test near their end.
                    case "STR":
                        // An STR ally accepts only 43, 44 and 45. Any other id from 43 to 54
                        // leaves the slot, its sprite and its item menu untouched. The
                        // level-threshold block after the whole if/else still runs in that case,
                        // using whatever levelTemp an earlier call left.
                        if (item == 43 || item == 44 || item == 45) {
                            // A second pick for the same slot overwrites the first rather than
                            // adding to it. Nothing here stops the same id from sitting in two
                            // slots at once.
                            itemIdSlotTraining[slotTrainingSelected] = item;
                            // For ids up to 60 the sprite index is the id minus 42, so 43 maps to
                            // sprite 1 and 45 to sprite 3.
                            imgSlotTraining[slotTrainingSelected].sprite = spritesTraining[item - 42];
                            // Hides the item list that belongs to the slot just filled; the lists
                            // of the other two slots keep their current state.
                            menusItemsTraining[slotTrainingSelected].SetActive(false);
                            // Both buttons are shown here, and the gold check a few lines below
                            // may hide them again, so that check must stay after these two calls.
                            acceptTraning.SetActive(true);
                            cancelTraining.SetActive(true);
                            // The rune image is reset to index 1 on every placement, before the
                            // set tests near the end decide on 2 or 3. Without the reset, a higher
                            // rune from an earlier call would remain after a change broke the set.
                            runesImg.sprite = runesSprite[1];
                            // A complete set in slot order from one of three families, 43/44/45,
                            // 55/56/57 or 58/59/60, is charged the flat priceGoldTraining[1]. Slot
                            // order counts. With 44 in slot 0, 43 in slot 1 and 45 in slot 2 no
                            // family matches, and the three items are priced one by one.
                            if ((itemIdSlotTraining[0] == 43 && itemIdSlotTraining[1] == 44 && itemIdSlotTraining[2] == 45) ||
                                (itemIdSlotTraining[0] == 55 && itemIdSlotTraining[1] == 56 && itemIdSlotTraining[2] == 57) ||
                                (itemIdSlotTraining[0] == 58 && itemIdSlotTraining[1] == 59 && itemIdSlotTraining[2] == 60)) {
                                // The set price replaces the per-item charge; it is not added on
                                // top of it.
                                goldTraining = priceGoldTraining[1];
                            } else if (itemIdSlotTraining[0] != 0 && itemIdSlotTraining[1] != 0 && itemIdSlotTraining[2] != 0) {
                                // Three filled slots that do not form a listed set pay three unit
                                // prices. If priceGoldTraining[0] were 100, the charge would be
                                // 300.
                                goldTraining = priceGoldTraining[0] * 3;
                            } else if (itemIdSlotTraining[0] != 0 && itemIdSlotTraining[1] != 0 || itemIdSlotTraining[1] != 0 && itemIdSlotTraining[2] != 0 || itemIdSlotTraining[2] != 0 && itemIdSlotTraining[0] != 0) {
                                // Because && binds tighter than ||, this reads as "some pair of
                                // slots are both filled". It is reached only after the three-slot
                                // test failed, so it means exactly two filled slots, which pay two
                                // unit prices.
                                goldTraining = priceGoldTraining[0] * 2;
                            } else if (itemIdSlotTraining[0] != 0 || itemIdSlotTraining[1] != 0 || itemIdSlotTraining[2] != 0) {
                                // One filled slot pays a single unit price. A non-zero id was just
                                // stored, so on this path one of the four price branches runs on
                                // every call.
                                goldTraining = priceGoldTraining[0];
                            }
                            // Entry 0 of DataBase.currency is the gold balance compared with the
                            // price. When the balance is short, the two buttons shown above are
                            // hidden again and the price turns red. A balance equal to the price
                            // counts as enough.
                            if (DataBase.currency[0] < goldTraining) {
                                acceptTraning.SetActive(false);
                                cancelTraining.SetActive(false);
                                goldTrainingText.color = Color.red;
                            } else {
                                // The text keeps its last colour between calls, so white has to be
                                // set explicitly to undo an earlier red.
                                goldTrainingText.color = Color.white;
                            }
                            // The price text is written after the colour, so both describe the
                            // same goldTraining value.
                            goldTrainingText.text = goldTraining.ToString();
                            // Each slot id is looked up by Id in InitManager.currencyRoster, and
                            // an empty slot looks up id 0. FirstOrDefault returns null when no
                            // entry matches. These three results feed the experience sums, the
                            // name labels and the per-slot experience labels further down.
                            Currency currency1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                            Currency currency2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                            Currency currency3 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();
                            // levelTemp starts from the ally's stored level. The band loops raise
                            // it, and the threshold block at the end compares it with ally.Level.
                            levelTemp = ally.Level;
                            // The experience bonus uses the same three families as the set price.
                            // A complete ordered set from them therefore gets the flat price and
                            // also earns half again its item experience.
                            if ((itemIdSlotTraining[0] == 43 && itemIdSlotTraining[1] == 44 && itemIdSlotTraining[2] == 45) ||
                                (itemIdSlotTraining[0] == 55 && itemIdSlotTraining[1] == 56 && itemIdSlotTraining[2] == 57) ||
                                (itemIdSlotTraining[0] == 58 && itemIdSlotTraining[1] == 59 && itemIdSlotTraining[2] == 60)) {
                                // The gain is the three item values plus half their sum, and it is
                                // added to the ally's current experience. With integer values and
                                // items worth 10, 20 and 25, the sum is 55 and 55 * 50 / 100
                                // truncates to 27. The gain is then 82, and experienceTemp becomes
                                // 82 plus ally.Experience.
                                experienceTemp = currency1.Experience + currency2.Experience + currency3.Experience + (currency1.Experience + currency2.Experience + currency3.Experience) * 50 / 100 + ally.Experience;
                                // Spanish systems get the Spanish label; English and every other
                                // language use the English text.
                                switch (Application.systemLanguage) {
                                    case SystemLanguage.Spanish:
                                        // The displayed gain leaves out ally.Experience, so the
                                        // player sees only what the items add, bonus included.
                                        textExp.text = "Exp Obtenida: " + (currency1.Experience + currency2.Experience + currency3.Experience + ((currency1.Experience + currency2.Experience + currency3.Experience) * 50 / 100)).ToString();
                                        break;
                                    case SystemLanguage.English:
                                        textExp.text = "Obtained Exp: " + (currency1.Experience + currency2.Experience + currency3.Experience + ((currency1.Experience + currency2.Experience + currency3.Experience) * 50 / 100)).ToString();
                                        break;
                                    default:
                                        textExp.text = "Obtained Exp: " + (currency1.Experience + currency2.Experience + currency3.Experience + ((currency1.Experience + currency2.Experience + currency3.Experience) * 50 / 100)).ToString();
                                        break;
                                }
                                // This method never writes a value into the remaining-experience
                                // label; every accepted pick blanks it.
                                textExpRemaining.text = string.Empty;

                                // The ratio uses the ally's total after the gain but before any
                                // level-up subtraction, divided by expRequiredTemp, which this
                                // method reads but never sets. Casting both sides to float makes
                                // 150 over 200 give 0.75 instead of the 0 that integer division
                                // would give. A zero divisor gives infinity rather than an
                                // exception.
                                fillamountTemp = (float)experienceTemp / (float)expRequiredTemp;
                                // A gain covering a level or more would push the ratio past a full
                                // bar (450 over 200 is 2.25), so it is clamped to 1. No lower
                                // bound is applied.
                                if (fillamountTemp > 1) {
                                    fillamountTemp = 1;
                                }
                                // The bar shows the clamped ratio, so any overflow beyond one
                                // level appears only through the predicted level text.
                                barExp.fillAmount = fillamountTemp;
                            } else {
                                // Outside a listed set, the gain is the plain sum. Items worth 10,
                                // 20 and 25 give 55, and experienceTemp becomes 55 plus
                                // ally.Experience. Two matching items out of three earn no bonus.
                                experienceTemp = currency1.Experience + currency2.Experience + currency3.Experience + ally.Experience;
                                switch (Application.systemLanguage) {
                                    case SystemLanguage.Spanish:
                                        // As in the set case, the label reports only what the
                                        // items contribute.
                                        textExp.text = "Exp Obtenida: " + (currency1.Experience + currency2.Experience + currency3.Experience).ToString();
                                        break;
                                    case SystemLanguage.English:
                                        textExp.text = "Obtained Exp: " + (currency1.Experience + currency2.Experience + currency3.Experience).ToString();
                                        break;
                                    default:
                                        textExp.text = "Obtained Exp: " + (currency1.Experience + currency2.Experience + currency3.Experience).ToString();
                                        break;
                                }
                                textExpRemaining.text = string.Empty;

                                // Same clamped ratio as the set path; only the size of the gain
                                // differs.
                                fillamountTemp = (float)experienceTemp / (float)expRequiredTemp;
                                if (fillamountTemp > 1) {
                                    fillamountTemp = 1;
                                }
                                barExp.fillAmount = fillamountTemp;
                            }
                            // Converts experienceTemp into levels. Each tier reads five costs from
                            // experienceRequiredforLvlUp, starting at index 4 * (Tier - 1), one
                            // cost per band of levels 1-9, 10-19, 20-29, 30-39 and 40-49. Tier 1
                            // uses indexes 0-4 and tier 2 uses 4-8, so neighbouring tiers share
                            // one index. A Tier outside 1 to 5 matches no case, and levelTemp
                            // stays at ally.Level.
                            switch (ally.Tier) {
                                // Tier 1 window: indexes 0 to 4.
                                case 1:
                                    // Band A covers levels 1 to 9. A stored level of 0 or below
                                    // fails every band's lower bound, and a stored level of 50 or
                                    // above fails every upper bound, so no level is added in
                                    // either case.
                                    if (levelTemp >= 1 && levelTemp < 10) {
                                        bool noCountExpA = false;
                                        // Each level bought in this band costs
                                        // experienceRequiredforLvlUp[0]. The guard repeats the
                                        // loop head's experience test, so too little experience
                                        // skips the band either way.
                                        if (experienceTemp >= experienceRequiredforLvlUp[0]) {
                                            // Buys one level per turn while experience covers
                                            // another, until the flag is raised at level 10. Trace
                                            // with [0] = 100 and [1] = 150: level 8 with 250 buys
                                            // level 9 (150 left) and level 10 (50 left). 50 is
                                            // below 100, so the loop ends, and band B then finds
                                            // 50 below 150. The prediction is level 10 with 50
                                            // left over.
                                            while (experienceTemp >= experienceRequiredforLvlUp[0] && noCountExpA == false) {
                                                // The cap is tested inside the loop, so even a zero
                                                // cost terminates: levels rise to 10, and then the
                                                // flag stops the loop.
                                                if (levelTemp >= 10) {
                                                    noCountExpA = true;
                                                } else {
                                                    // Subtracting before the increment keeps
                                                    // experienceTemp equal to what remains at the
                                                    // current levelTemp. A balance exactly equal to the
                                                    // cost still buys the level, because the test is >=,
                                                    // and leaves 0.
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[0];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Band B is tested after band A, so a climb that just reached
                                    // 10 continues here in the same call at the next cost. Each
                                    // band tests only its own range, so the five checks must stay
                                    // in ascending order for leftover experience to flow upward.
                                    if (levelTemp >= 10 && levelTemp < 20) {
                                        bool noCountExpB = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[1]) {
                                            // Stops at 20 even when experience remains; band C
                                            // carries on from there.
                                            while (experienceTemp >= experienceRequiredforLvlUp[1] && noCountExpB == false) {
                                                if (levelTemp >= 20) {
                                                    noCountExpB = true;
                                                } else {
                                                    // Every level from 10 through 19 costs [1].
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[1];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Band C covers levels 20 to 29, each at cost [2].
                                    if (levelTemp >= 20 && levelTemp < 30) {
                                        bool noCountExpC = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[2]) {
                                            // Trace with [2] = 200: level 28 with 600 buys level
                                            // 29 (400 left) and level 30 (200 left). The loop runs
                                            // once more, sees the cap and raises the flag, and the
                                            // remaining 200 passes to band D.
                                            while (experienceTemp >= experienceRequiredforLvlUp[2] && noCountExpC == false) {
                                                if (levelTemp >= 30) {
                                                    noCountExpC = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[2];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    // Band D covers levels 30 to 39, each at cost [3].
                                    if (levelTemp >= 30 && levelTemp < 40) {
                                        bool noCountExpD = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[3]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[3] && noCountExpD == false) {
                                                if (levelTemp >= 40) {
                                                    noCountExpD = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[3];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Band E is the last. It stops at 50, the highest level this
                                    // code can predict. Any experience still left once 50 is
                                    // reached stays in experienceTemp and buys nothing more.
                                    if (levelTemp >= 40 && levelTemp < 50) {
                                        bool noCountExpE = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[4]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[4] && noCountExpE == false) {
                                                // This test is what keeps the prediction from
                                                // passing 50; without it, the else branch would keep
                                                // buying levels for as long as [4] stays covered.
                                                if (levelTemp >= 50) {
                                                    noCountExpE = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[4];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // C# cases cannot fall through, so each tier ends with its own
                                    // break.
                                    break;
                                // Tier 2 window: indexes 4 to 8, starting at the cost that tier 1
                                // uses for its last band.
                                case 2:
                                    if (levelTemp >= 1 && levelTemp < 10) {
                                        bool noCountExpA = false;
                                        // Levels 1 to 9 of a tier 2 ally cost [4], the same cost
                                        // as levels 40 to 49 of a tier 1 ally.
                                        if (experienceTemp >= experienceRequiredforLvlUp[4]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[4] && noCountExpA == false) {
                                                if (levelTemp >= 10) {
                                                    noCountExpA = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[4];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    if (levelTemp >= 10 && levelTemp < 20) {
                                        bool noCountExpB = false;
                                        // Band B for tier 2 uses [5].
                                        if (experienceTemp >= experienceRequiredforLvlUp[5]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[5] && noCountExpB == false) {
                                                if (levelTemp >= 20) {
                                                    noCountExpB = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[5];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    if (levelTemp >= 20 && levelTemp < 30) {
                                        bool noCountExpC = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[6]) {
                                            // Band C for tier 2 uses [6].
                                            while (experienceTemp >= experienceRequiredforLvlUp[6] && noCountExpC == false) {
                                                if (levelTemp >= 30) {
                                                    noCountExpC = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[6];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    if (levelTemp >= 30 && levelTemp < 40) {
                                        bool noCountExpD = false;
                                        // Band D for tier 2 uses [7].
                                        if (experienceTemp >= experienceRequiredforLvlUp[7]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[7] && noCountExpD == false) {
                                                if (levelTemp >= 40) {
                                                    noCountExpD = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[7];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    if (levelTemp >= 40 && levelTemp < 50) {
                                        bool noCountExpE = false;
                                        // Trace with [8] = 400: a tier 2 ally at level 48 with
                                        // 1000 buys level 49 (600 left) and level 50 (200 left).
                                        // 200 is below 400, so the loop stops with levelTemp at
                                        // 50.
                                        if (experienceTemp >= experienceRequiredforLvlUp[8]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[8] && noCountExpE == false) {
                                                if (levelTemp >= 50) {
                                                    noCountExpE = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[8];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    break;
                                // Tier 3 window: indexes 8 to 12.
                                case 3:
                                    if (levelTemp >= 1 && levelTemp < 10) {
                                        bool noCountExpA = false;
                                        // A tier 3 ally's first band costs [8], the same as tier
                                        // 2's last band.
                                        if (experienceTemp >= experienceRequiredforLvlUp[8]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[8] && noCountExpA == false) {
                                                if (levelTemp >= 10) {
                                                    noCountExpA = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[8];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    if (levelTemp >= 10 && levelTemp < 20) {
                                        bool noCountExpB = false;
                                        // Band B for tier 3 uses [9]. At level 19 with experience
                                        // exactly equal to [9], one level is bought to 20 with 0
                                        // left. Band C's guard then fails unless [10] is 0 or
                                        // less.
                                        if (experienceTemp >= experienceRequiredforLvlUp[9]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[9] && noCountExpB == false) {
                                                if (levelTemp >= 20) {
                                                    noCountExpB = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[9];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    if (levelTemp >= 20 && levelTemp < 30) {
                                        bool noCountExpC = false;
                                        // Band C for tier 3 uses [10].
                                        if (experienceTemp >= experienceRequiredforLvlUp[10]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[10] && noCountExpC == false) {
                                                if (levelTemp >= 30) {
                                                    noCountExpC = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[10];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    if (levelTemp >= 30 && levelTemp < 40) {
                                        bool noCountExpD = false;
                                        // Band D for tier 3 uses [11].
                                        if (experienceTemp >= experienceRequiredforLvlUp[11]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[11] && noCountExpD == false) {
                                                if (levelTemp >= 40) {
                                                    noCountExpD = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[11];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    if (levelTemp >= 40 && levelTemp < 50) {
                                        bool noCountExpE = false;
                                        // Band E for tier 3 uses [12], which tier 4 also uses for
                                        // its first band.
                                        if (experienceTemp >= experienceRequiredforLvlUp[12]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[12] && noCountExpE == false) {
                                                if (levelTemp >= 50) {
                                                    noCountExpE = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[12];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    break;
                                // Tier 4 window: indexes 12 to 16.
                                case 4:
                                    if (levelTemp >= 1 && levelTemp < 10) {
                                        bool noCountExpA = false;
                                        // Levels 1 to 9 of a tier 4 ally cost [12].
                                        if (experienceTemp >= experienceRequiredforLvlUp[12]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[12] && noCountExpA == false) {
                                                if (levelTemp >= 10) {
                                                    noCountExpA = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[12];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    if (levelTemp >= 10 && levelTemp < 20) {
                                        bool noCountExpB = false;
                                        // Band B for tier 4 uses [13].
                                        if (experienceTemp >= experienceRequiredforLvlUp[13]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[13] && noCountExpB == false) {
                                                if (levelTemp >= 20) {
                                                    noCountExpB = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[13];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    if (levelTemp >= 20 && levelTemp < 30) {
                                        bool noCountExpC = false;
                                        // Band C for tier 4 uses [14].
                                        if (experienceTemp >= experienceRequiredforLvlUp[14]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[14] && noCountExpC == false) {
                                                if (levelTemp >= 30) {
                                                    noCountExpC = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[14];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    if (levelTemp >= 30 && levelTemp < 40) {
                                        bool noCountExpD = false;
                                        // Band D for tier 4 uses [15].
                                        if (experienceTemp >= experienceRequiredforLvlUp[15]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[15] && noCountExpD == false) {
                                                if (levelTemp >= 40) {
                                                    noCountExpD = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[15];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    if (levelTemp >= 40 && levelTemp < 50) {
                                        bool noCountExpE = false;
                                        // Band E for tier 4 uses [16], which is also tier 5's
                                        // first cost.
                                        if (experienceTemp >= experienceRequiredforLvlUp[16]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[16] && noCountExpE == false) {
                                                if (levelTemp >= 50) {
                                                    noCountExpE = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[16];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Tier 5 window: indexes 16 to 20. Reaching band E of tier 5 reads
                                // index 20, the highest index this method reads, so the array must
                                // hold at least 21 entries.
                                case 5:
                                    if (levelTemp >= 1 && levelTemp < 10) {
                                        bool noCountExpA = false;
                                        // Levels 1 to 9 of a tier 5 ally cost [16].
                                        if (experienceTemp >= experienceRequiredforLvlUp[16]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[16] && noCountExpA == false) {
                                                if (levelTemp >= 10) {
                                                    noCountExpA = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[16];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    if (levelTemp >= 10 && levelTemp < 20) {
                                        bool noCountExpB = false;
                                        // Band B for tier 5 uses [17].
                                        if (experienceTemp >= experienceRequiredforLvlUp[17]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[17] && noCountExpB == false) {
                                                if (levelTemp >= 20) {
                                                    noCountExpB = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[17];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    if (levelTemp >= 20 && levelTemp < 30) {
                                        bool noCountExpC = false;
                                        // Band C for tier 5 uses [18].
                                        if (experienceTemp >= experienceRequiredforLvlUp[18]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[18] && noCountExpC == false) {
                                                if (levelTemp >= 30) {
                                                    noCountExpC = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[18];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    if (levelTemp >= 30 && levelTemp < 40) {
                                        bool noCountExpD = false;
                                        // Band D for tier 5 uses [19].
                                        if (experienceTemp >= experienceRequiredforLvlUp[19]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[19] && noCountExpD == false) {
                                                if (levelTemp >= 40) {
                                                    noCountExpD = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[19];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    if (levelTemp >= 40 && levelTemp < 50) {
                                        bool noCountExpE = false;
                                        // Band E for tier 5 uses [20]; it is read only when
                                        // levelTemp lies between 40 and 49 after band D.
                                        if (experienceTemp >= experienceRequiredforLvlUp[20]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[20] && noCountExpE == false) {
                                                if (levelTemp >= 50) {
                                                    noCountExpE = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[20];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    break;
                            }
                            // textLvl keeps the stored level and textLvlSiguiente shows the
                            // prediction; the two match when the gain buys no level.
                            textLvl.text = ally.Level.ToString();
                            textLvlSiguiente.text = levelTemp.ToString();
                            // The STR rune test looks only at the STR family, in slot order. 43 in
                            // slot 0, 44 in slot 1 and 45 in slot 2 raise the rune to index 3.
                            if ((itemIdSlotTraining[0] == 43 && itemIdSlotTraining[1] == 44 && itemIdSlotTraining[2] == 45)) {
                                runesImg.sprite = runesSprite[3];
                            } else if ((itemIdSlotTraining[0] == 43 && itemIdSlotTraining[1] == 44) || (itemIdSlotTraining[0] == 43 && itemIdSlotTraining[2] == 45) || (itemIdSlotTraining[1] == 44 && itemIdSlotTraining[2] == 45)) {
                                runesImg.sprite = runesSprite[2];
                            }
                            // Names are written only for filled slots, so an empty slot keeps
                            // whatever text it last showed.
                            if (itemIdSlotTraining[0] != 0) {
                                switch (Application.systemLanguage) {
                                    case SystemLanguage.English:
                                        // English and unlisted languages show Name; Spanish shows
                                        // Nombre.
                                        textSlotTraining[0].text = currency1.Name;
                                        break;
                                    case SystemLanguage.Spanish:
                                        textSlotTraining[0].text = currency1.Nombre;
                                        break;
                                    default:
                                        textSlotTraining[0].text = currency1.Name;
                                        break;
                                }

                                // Shows the item's own experience value, with no set bonus
                                // applied.
                                textExpSlotTraining[0].text = "Exp: " + currency1.Experience.ToString();
                            }
                            // Slot 1's label follows the same non-zero rule as slot 0.
                            if (itemIdSlotTraining[1] != 0) {
                                switch (Application.systemLanguage) {
                                    case SystemLanguage.English:
                                        textSlotTraining[1].text = currency2.Name;
                                        break;
                                    case SystemLanguage.Spanish:
                                        textSlotTraining[1].text = currency2.Nombre;
                                        break;
                                    default:
                                        textSlotTraining[1].text = currency2.Name;
                                        break;
                                }
                                textExpSlotTraining[1].text = "Exp: " + currency2.Experience.ToString();
                            }
                            // Slot 2's label follows the same rule.
                            if (itemIdSlotTraining[2] != 0) {
                                switch (Application.systemLanguage) {
                                    case SystemLanguage.English:
                                        textSlotTraining[2].text = currency3.Name;
                                        break;
                                    case SystemLanguage.Spanish:
                                        textSlotTraining[2].text = currency3.Nombre;
                                        break;
                                    default:
                                        textSlotTraining[2].text = currency3.Name;
                                        break;
                                }
                                textExpSlotTraining[2].text = "Exp: " + currency3.Experience.ToString();
                            }
                            // Runs after every label update of a successful placement; an ignored
                            // id never reaches this call.
                            DesactiveBlackBg(1);
                        }
                        break;
                    // DEX allies accept only 46, 47 and 48. The body matches the STR case apart
                    // from the ids accepted and the rune family it tests.
                    case "DEX":
                        if (item == 46 || item == 47 || item == 48) {
                            itemIdSlotTraining[slotTrainingSelected] = item;
                            // item - 42 maps 46 to sprite 4 and 48 to sprite 6.
                            imgSlotTraining[slotTrainingSelected].sprite = spritesTraining[item - 42];
                            menusItemsTraining[slotTrainingSelected].SetActive(false);
                            acceptTraning.SetActive(true);
                            cancelTraining.SetActive(true);
                            runesImg.sprite = runesSprite[1];
                            // The set-price families are the same three as in the STR case. A
                            // complete 46/47/48 set is not among them, so it is charged as three
                            // separate items.
                            if ((itemIdSlotTraining[0] == 43 && itemIdSlotTraining[1] == 44 && itemIdSlotTraining[2] == 45) ||
                                (itemIdSlotTraining[0] == 55 && itemIdSlotTraining[1] == 56 && itemIdSlotTraining[2] == 57) ||
                                (itemIdSlotTraining[0] == 58 && itemIdSlotTraining[1] == 59 && itemIdSlotTraining[2] == 60)) {
                                goldTraining = priceGoldTraining[1];
                            } else if (itemIdSlotTraining[0] != 0 && itemIdSlotTraining[1] != 0 && itemIdSlotTraining[2] != 0) {
                                goldTraining = priceGoldTraining[0] * 3;
                            } else if (itemIdSlotTraining[0] != 0 && itemIdSlotTraining[1] != 0 || itemIdSlotTraining[1] != 0 && itemIdSlotTraining[2] != 0 || itemIdSlotTraining[2] != 0 && itemIdSlotTraining[0] != 0) {
                                goldTraining = priceGoldTraining[0] * 2;
                            } else if (itemIdSlotTraining[0] != 0 || itemIdSlotTraining[1] != 0 || itemIdSlotTraining[2] != 0) {
                                goldTraining = priceGoldTraining[0];
                            }
                            // Same affordability rule as before: a short balance hides accept and
                            // cancel and turns the price red.
                            if (DataBase.currency[0] < goldTraining) {
                                acceptTraning.SetActive(false);
                                cancelTraining.SetActive(false);
                                goldTrainingText.color = Color.red;
                            } else {
                                goldTrainingText.color = Color.white;
                            }
                            goldTrainingText.text = goldTraining.ToString();
                            // Same Id-based lookups as in the other branches, one per slot.
                            Currency currency1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                            Currency currency2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                            Currency currency3 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();
                            levelTemp = ally.Level;
                            // The bonus list again holds only 43/44/45, 55/56/57 and 58/59/60, so
                            // a complete 46/47/48 set earns no half bonus.
                            if ((itemIdSlotTraining[0] == 43 && itemIdSlotTraining[1] == 44 && itemIdSlotTraining[2] == 45) ||
                                (itemIdSlotTraining[0] == 55 && itemIdSlotTraining[1] == 56 && itemIdSlotTraining[2] == 57) ||
                                (itemIdSlotTraining[0] == 58 && itemIdSlotTraining[1] == 59 && itemIdSlotTraining[2] == 60)) {
                                // With items worth 30, 30 and 30, the sum is 90 and the half is
                                // 45, so the gain is 135 before ally.Experience is added.
                                experienceTemp = currency1.Experience + currency2.Experience + currency3.Experience + (currency1.Experience + currency2.Experience + currency3.Experience) * 50 / 100 + ally.Experience;
                                switch (Application.systemLanguage) {
                                    case SystemLanguage.Spanish:
                                        // Spanish label for the bonus gain; as elsewhere, the
                                        // ally's own experience is left out of the number.
                                        textExp.text = "Exp Obtenida: " + (currency1.Experience + currency2.Experience + currency3.Experience + ((currency1.Experience + currency2.Experience + currency3.Experience) * 50 / 100)).ToString();
                                        break;
                                    case SystemLanguage.English:
                                        textExp.text = "Obtained Exp: " + (currency1.Experience + currency2.Experience + currency3.Experience + ((currency1.Experience + currency2.Experience + currency3.Experience) * 50 / 100)).ToString();
                                        break;
                                    default:
                                        textExp.text = "Obtained Exp: " + (currency1.Experience + currency2.Experience + currency3.Experience + ((currency1.Experience + currency2.Experience + currency3.Experience) * 50 / 100)).ToString();
                                        break;
                                }
                                textExpRemaining.text = string.Empty;

                                fillamountTemp = (float)experienceTemp / (float)expRequiredTemp;
                                if (fillamountTemp > 1) {
                                    fillamountTemp = 1;
                                }
                                barExp.fillAmount = fillamountTemp;
                            } else {
                                // Plain sum: items worth 40, 15 and 5 give a gain of 60, which is
                                // added to ally.Experience.
                                experienceTemp = currency1.Experience + currency2.Experience + currency3.Experience + ally.Experience;
                                switch (Application.systemLanguage) {
                                    case SystemLanguage.Spanish:
                                        textExp.text = "Exp Obtenida: " + (currency1.Experience + currency2.Experience + currency3.Experience).ToString();
                                        break;
                                    case SystemLanguage.English:
                                        textExp.text = "Obtained Exp: " + (currency1.Experience + currency2.Experience + currency3.Experience).ToString();
                                        break;
                                    default:
                                        textExp.text = "Obtained Exp: " + (currency1.Experience + currency2.Experience + currency3.Experience).ToString();
                                        break;
                                }
                                textExpRemaining.text = string.Empty;

                                // A total exactly equal to expRequiredTemp fills the bar to 1
                                // without clamping; anything above that is cut back to 1.
                                fillamountTemp = (float)experienceTemp / (float)expRequiredTemp;
                                if (fillamountTemp > 1) {
                                    fillamountTemp = 1;
                                }
                                barExp.fillAmount = fillamountTemp;
                            }
                            // Same tier windows as before. Cross-band trace for tier 1 with [0] =
                            // 100 and [1] = 150: level 9 with 430 buys level 10 (330 left), and
                            // band A then stops at its cap. Band B buys level 11 (180 left) and
                            // level 12 (30 left). The prediction is level 12 with 30 left.
                            switch (ally.Tier) {
                                case 1:
                                    // Entry test for band A; an ally stored at level 10 or more
                                    // skips it and begins in a later band.
                                    if (levelTemp >= 1 && levelTemp < 10) {
                                        bool noCountExpA = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[0]) {
                                            // noCountExpA is declared inside this band's block, so
                                            // it is false on entry every time. The same holds for
                                            // each band's flag.
                                            while (experienceTemp >= experienceRequiredforLvlUp[0] && noCountExpA == false) {
                                                if (levelTemp >= 10) {
                                                    noCountExpA = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[0];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Band B reads the levelTemp that band A produced, not
                                    // ally.Level; that is how a single call crosses band edges.
                                    if (levelTemp >= 10 && levelTemp < 20) {
                                        bool noCountExpB = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[1]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[1] && noCountExpB == false) {
                                                if (levelTemp >= 20) {
                                                    noCountExpB = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[1];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Band C runs for levels 20 to 29 at cost [2].
                                    if (levelTemp >= 20 && levelTemp < 30) {
                                        bool noCountExpC = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[2]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[2] && noCountExpC == false) {
                                                if (levelTemp >= 30) {
                                                    noCountExpC = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[2];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    // A tier 1 ally stored at level 35 skips bands A to C and
                                    // begins here at cost [3].
                                    if (levelTemp >= 30 && levelTemp < 40) {
                                        bool noCountExpD = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[3]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[3] && noCountExpD == false) {
                                                if (levelTemp >= 40) {
                                                    noCountExpD = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[3];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // From level 40 each level costs [4], and levelTemp stops at
                                    // 50 even with experience to spare.
                                    if (levelTemp >= 40 && levelTemp < 50) {
                                        bool noCountExpE = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[4]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[4] && noCountExpE == false) {
                                                if (levelTemp >= 50) {
                                                    noCountExpE = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[4];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // For tier 2, climbing from level 1 to 10 takes nine levels at
                                // [4], then ten levels at [5] to reach 20. Each loop turn buys
                                // exactly one level.
                                case 2:
                                    if (levelTemp >= 1 && levelTemp < 10) {
                                        bool noCountExpA = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[4]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[4] && noCountExpA == false) {
                                                if (levelTemp >= 10) {
                                                    noCountExpA = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[4];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Tier 2 band B, cost [5].
                                    if (levelTemp >= 10 && levelTemp < 20) {
                                        bool noCountExpB = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[5]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[5] && noCountExpB == false) {
                                                if (levelTemp >= 20) {
                                                    noCountExpB = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[5];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Tier 2 band C, cost [6].
                                    if (levelTemp >= 20 && levelTemp < 30) {
                                        bool noCountExpC = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[6]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[6] && noCountExpC == false) {
                                                if (levelTemp >= 30) {
                                                    noCountExpC = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[6];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    // Tier 2 band D, cost [7].
                                    if (levelTemp >= 30 && levelTemp < 40) {
                                        bool noCountExpD = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[7]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[7] && noCountExpD == false) {
                                                if (levelTemp >= 40) {
                                                    noCountExpD = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[7];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Tier 2 band E, cost [8].
                                    if (levelTemp >= 40 && levelTemp < 50) {
                                        bool noCountExpE = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[8]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[8] && noCountExpE == false) {
                                                if (levelTemp >= 50) {
                                                    noCountExpE = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[8];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Tier 3 pays [8] to [12]. This method does not check that costs
                                // grow with tier or band; it uses whatever the array holds.
                                case 3:
                                    if (levelTemp >= 1 && levelTemp < 10) {
                                        bool noCountExpA = false;
                                        // Exact-cost case with [8] = 300: level 1 with 300 buys
                                        // level 2 and leaves 0, and the loop head then fails.
                                        if (experienceTemp >= experienceRequiredforLvlUp[8]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[8] && noCountExpA == false) {
                                                if (levelTemp >= 10) {
                                                    noCountExpA = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[8];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    if (levelTemp >= 10 && levelTemp < 20) {
                                        bool noCountExpB = false;
                                        // Tier 3 band B, cost [9].
                                        if (experienceTemp >= experienceRequiredforLvlUp[9]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[9] && noCountExpB == false) {
                                                if (levelTemp >= 20) {
                                                    noCountExpB = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[9];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    if (levelTemp >= 20 && levelTemp < 30) {
                                        bool noCountExpC = false;
                                        // Tier 3 band C, cost [10].
                                        if (experienceTemp >= experienceRequiredforLvlUp[10]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[10] && noCountExpC == false) {
                                                if (levelTemp >= 30) {
                                                    noCountExpC = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[10];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    if (levelTemp >= 30 && levelTemp < 40) {
                                        bool noCountExpD = false;
                                        // Tier 3 band D, cost [11].
                                        if (experienceTemp >= experienceRequiredforLvlUp[11]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[11] && noCountExpD == false) {
                                                if (levelTemp >= 40) {
                                                    noCountExpD = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[11];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    if (levelTemp >= 40 && levelTemp < 50) {
                                        bool noCountExpE = false;
                                        // Tier 3 band E, cost [12].
                                        if (experienceTemp >= experienceRequiredforLvlUp[12]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[12] && noCountExpE == false) {
                                                if (levelTemp >= 50) {
                                                    noCountExpE = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[12];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    break;
                                // Tier 4 pays [12] to [16].
                                case 4:
                                    if (levelTemp >= 1 && levelTemp < 10) {
                                        bool noCountExpA = false;
                                        // Levels 1 to 9 cost [12] here, the same cost tier 3 uses
                                        // for levels 40 to 49.
                                        if (experienceTemp >= experienceRequiredforLvlUp[12]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[12] && noCountExpA == false) {
                                                if (levelTemp >= 10) {
                                                    noCountExpA = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[12];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    if (levelTemp >= 10 && levelTemp < 20) {
                                        bool noCountExpB = false;
                                        // Tier 4 band B, cost [13].
                                        if (experienceTemp >= experienceRequiredforLvlUp[13]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[13] && noCountExpB == false) {
                                                if (levelTemp >= 20) {
                                                    noCountExpB = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[13];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    if (levelTemp >= 20 && levelTemp < 30) {
                                        bool noCountExpC = false;
                                        // Tier 4 band C, cost [14].
                                        if (experienceTemp >= experienceRequiredforLvlUp[14]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[14] && noCountExpC == false) {
                                                if (levelTemp >= 30) {
                                                    noCountExpC = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[14];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    if (levelTemp >= 30 && levelTemp < 40) {
                                        bool noCountExpD = false;
                                        // Tier 4 band D, cost [15].
                                        if (experienceTemp >= experienceRequiredforLvlUp[15]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[15] && noCountExpD == false) {
                                                if (levelTemp >= 40) {
                                                    noCountExpD = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[15];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    if (levelTemp >= 40 && levelTemp < 50) {
                                        bool noCountExpE = false;
                                        // Tier 4 band E, cost [16].
                                        if (experienceTemp >= experienceRequiredforLvlUp[16]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[16] && noCountExpE == false) {
                                                if (levelTemp >= 50) {
                                                    noCountExpE = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[16];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Tier 5 pays [16] to [20].
                                case 5:
                                    if (levelTemp >= 1 && levelTemp < 10) {
                                        bool noCountExpA = false;
                                        // Levels 1 to 9 of a tier 5 ally cost [16].
                                        if (experienceTemp >= experienceRequiredforLvlUp[16]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[16] && noCountExpA == false) {
                                                if (levelTemp >= 10) {
                                                    noCountExpA = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[16];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    if (levelTemp >= 10 && levelTemp < 20) {
                                        bool noCountExpB = false;
                                        // Tier 5 band B, cost [17].
                                        if (experienceTemp >= experienceRequiredforLvlUp[17]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[17] && noCountExpB == false) {
                                                if (levelTemp >= 20) {
                                                    noCountExpB = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[17];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    if (levelTemp >= 20 && levelTemp < 30) {
                                        bool noCountExpC = false;
                                        // Tier 5 band C, cost [18].
                                        if (experienceTemp >= experienceRequiredforLvlUp[18]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[18] && noCountExpC == false) {
                                                if (levelTemp >= 30) {
                                                    noCountExpC = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[18];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    if (levelTemp >= 30 && levelTemp < 40) {
                                        bool noCountExpD = false;
                                        // Tier 5 band D, cost [19].
                                        if (experienceTemp >= experienceRequiredforLvlUp[19]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[19] && noCountExpD == false) {
                                                if (levelTemp >= 40) {
                                                    noCountExpD = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[19];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    if (levelTemp >= 40 && levelTemp < 50) {
                                        bool noCountExpE = false;
                                        // Index 20, the highest index read anywhere in this
                                        // method.
                                        if (experienceTemp >= experienceRequiredforLvlUp[20]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[20] && noCountExpE == false) {
                                                if (levelTemp >= 50) {
                                                    noCountExpE = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[20];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    break;
                            }
                            // Written after the tier switch, so the second label shows the final
                            // prediction.
                            textLvl.text = ally.Level.ToString();
                            textLvlSiguiente.text = levelTemp.ToString();
                            // DEX rune test: 46 in slot 0, 47 in slot 1 and 48 in slot 2 give
                            // index 3.
                            if ((itemIdSlotTraining[0] == 46 && itemIdSlotTraining[1] == 47 && itemIdSlotTraining[2] == 48)) {
                                runesImg.sprite = runesSprite[3];
                            } else if ((itemIdSlotTraining[0] == 46 && itemIdSlotTraining[1] == 47) || (itemIdSlotTraining[0] == 46 && itemIdSlotTraining[2] == 48) || (itemIdSlotTraining[1] == 47 && itemIdSlotTraining[2] == 48)) {
                                runesImg.sprite = runesSprite[2];
                            }
                            // Same language rule for names: Spanish shows Nombre, and all other
                            // languages show Name.
                            if (itemIdSlotTraining[0] != 0) {
                                switch (Application.systemLanguage) {
                                    case SystemLanguage.English:
                                        textSlotTraining[0].text = currency1.Name;
                                        break;
                                    case SystemLanguage.Spanish:
                                        textSlotTraining[0].text = currency1.Nombre;
                                        break;
                                    default:
                                        textSlotTraining[0].text = currency1.Name;
                                        break;
                                }

                                textExpSlotTraining[0].text = "Exp: " + currency1.Experience.ToString();
                            }
                            // Slot 1 is relabelled only when it holds a non-zero id.
                            if (itemIdSlotTraining[1] != 0) {
                                switch (Application.systemLanguage) {
                                    case SystemLanguage.English:
                                        textSlotTraining[1].text = currency2.Name;
                                        break;
                                    case SystemLanguage.Spanish:
                                        textSlotTraining[1].text = currency2.Nombre;
                                        break;
                                    default:
                                        textSlotTraining[1].text = currency2.Name;
                                        break;
                                }
                                textExpSlotTraining[1].text = "Exp: " + currency2.Experience.ToString();
                            }
                            // Slot 2, same rule.
                            if (itemIdSlotTraining[2] != 0) {
                                switch (Application.systemLanguage) {
                                    case SystemLanguage.English:
                                        textSlotTraining[2].text = currency3.Name;
                                        break;
                                    case SystemLanguage.Spanish:
                                        textSlotTraining[2].text = currency3.Nombre;
                                        break;
                                    default:
                                        textSlotTraining[2].text = currency3.Name;
                                        break;
                                }
                                textExpSlotTraining[2].text = "Exp: " + currency3.Experience.ToString();
                            }
                            // Final call of the DEX placement, reached only when the id was one of
                            // 46 to 48.
                            DesactiveBlackBg(1);
                        }
                        break;
                    // RNG allies accept only 49, 50 and 51.
                    case "RNG":
                        if (item == 49 || item == 50 || item == 51) {
                            itemIdSlotTraining[slotTrainingSelected] = item;
                            // item - 42 maps 49 to sprite 7 and 51 to sprite 9.
                            imgSlotTraining[slotTrainingSelected].sprite = spritesTraining[item - 42];
                            menusItemsTraining[slotTrainingSelected].SetActive(false);
                            acceptTraning.SetActive(true);
                            cancelTraining.SetActive(true);
                            runesImg.sprite = runesSprite[1];
                            // As in the DEX case, the RNG family 49/50/51 is not a set-price
                            // family, so a full RNG set costs three unit prices.
                            if ((itemIdSlotTraining[0] == 43 && itemIdSlotTraining[1] == 44 && itemIdSlotTraining[2] == 45) ||
                                (itemIdSlotTraining[0] == 55 && itemIdSlotTraining[1] == 56 && itemIdSlotTraining[2] == 57) ||
                                (itemIdSlotTraining[0] == 58 && itemIdSlotTraining[1] == 59 && itemIdSlotTraining[2] == 60)) {
                                goldTraining = priceGoldTraining[1];
                            } else if (itemIdSlotTraining[0] != 0 && itemIdSlotTraining[1] != 0 && itemIdSlotTraining[2] != 0) {
                                goldTraining = priceGoldTraining[0] * 3;
                            } else if (itemIdSlotTraining[0] != 0 && itemIdSlotTraining[1] != 0 || itemIdSlotTraining[1] != 0 && itemIdSlotTraining[2] != 0 || itemIdSlotTraining[2] != 0 && itemIdSlotTraining[0] != 0) {
                                goldTraining = priceGoldTraining[0] * 2;
                            } else if (itemIdSlotTraining[0] != 0 || itemIdSlotTraining[1] != 0 || itemIdSlotTraining[2] != 0) {
                                goldTraining = priceGoldTraining[0];
                            }
                            // Balance check against entry 0, identical to the other branches.
                            if (DataBase.currency[0] < goldTraining) {
                                acceptTraning.SetActive(false);
                                cancelTraining.SetActive(false);
                                goldTrainingText.color = Color.red;
                            } else {
                                goldTrainingText.color = Color.white;
                            }
                            goldTrainingText.text = goldTraining.ToString();
                            // One roster lookup per slot, by Id.
                            Currency currency1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                            Currency currency2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                            Currency currency3 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();
                            levelTemp = ally.Level;
                            // The RNG family is absent from this bonus list as well, so RNG sets
                            // earn the plain sum.
                            if ((itemIdSlotTraining[0] == 43 && itemIdSlotTraining[1] == 44 && itemIdSlotTraining[2] == 45) ||
                                (itemIdSlotTraining[0] == 55 && itemIdSlotTraining[1] == 56 && itemIdSlotTraining[2] == 57) ||
                                (itemIdSlotTraining[0] == 58 && itemIdSlotTraining[1] == 59 && itemIdSlotTraining[2] == 60)) {
                                // Example with items worth 8, 9 and 10: the sum is 27, and 27 * 50
                                // / 100 truncates to 13, so the gain is 40.
                                experienceTemp = currency1.Experience + currency2.Experience + currency3.Experience + (currency1.Experience + currency2.Experience + currency3.Experience) * 50 / 100 + ally.Experience;
                                switch (Application.systemLanguage) {
                                    case SystemLanguage.Spanish:
                                        textExp.text = "Exp Obtenida: " + (currency1.Experience + currency2.Experience + currency3.Experience + ((currency1.Experience + currency2.Experience + currency3.Experience) * 50 / 100)).ToString();
                                        break;
                                    case SystemLanguage.English:
                                        textExp.text = "Obtained Exp: " + (currency1.Experience + currency2.Experience + currency3.Experience + ((currency1.Experience + currency2.Experience + currency3.Experience) * 50 / 100)).ToString();
                                        break;
                                    default:
                                        textExp.text = "Obtained Exp: " + (currency1.Experience + currency2.Experience + currency3.Experience + ((currency1.Experience + currency2.Experience + currency3.Experience) * 50 / 100)).ToString();
                                        break;
                                }
                                textExpRemaining.text = string.Empty;

                                fillamountTemp = (float)experienceTemp / (float)expRequiredTemp;
                                if (fillamountTemp > 1) {
                                    fillamountTemp = 1;
                                }
                                barExp.fillAmount = fillamountTemp;
                            } else {
                                // Plain sum: items worth 5, 5 and 20 give 30 on top of
                                // ally.Experience.
                                experienceTemp = currency1.Experience + currency2.Experience + currency3.Experience + ally.Experience;
                                switch (Application.systemLanguage) {
                                    case SystemLanguage.Spanish:
                                        textExp.text = "Exp Obtenida: " + (currency1.Experience + currency2.Experience + currency3.Experience).ToString();
                                        break;
                                    case SystemLanguage.English:
                                        textExp.text = "Obtained Exp: " + (currency1.Experience + currency2.Experience + currency3.Experience).ToString();
                                        break;
                                    default:
                                        textExp.text = "Obtained Exp: " + (currency1.Experience + currency2.Experience + currency3.Experience).ToString();
                                        break;
                                }
                                textExpRemaining.text = string.Empty;

                                fillamountTemp = (float)experienceTemp / (float)expRequiredTemp;
                                if (fillamountTemp > 1) {
                                    fillamountTemp = 1;
                                }
                                barExp.fillAmount = fillamountTemp;
                            }
                            // An ally whose Tier is 0, 6 or any other unlisted number matches no
                            // case. levelTemp then stays at ally.Level, and textLvlSiguiente
                            // repeats textLvl.
                            switch (ally.Tier) {
                                case 1:
                                    // A stored level of 0 fails this test and every later band, so
                                    // such an ally gains no predicted level however much
                                    // experience is slotted.
                                    if (levelTemp >= 1 && levelTemp < 10) {
                                        bool noCountExpA = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[0]) {
                                            // experienceTemp already includes ally.Experience, so
                                            // a stored balance that alone covers [0] also adds
                                            // levels here, not only the items' gain.
                                            while (experienceTemp >= experienceRequiredforLvlUp[0] && noCountExpA == false) {
                                                if (levelTemp >= 10) {
                                                    noCountExpA = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[0];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Band B begins at level 10 and costs [1].
                                    if (levelTemp >= 10 && levelTemp < 20) {
                                        bool noCountExpB = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[1]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[1] && noCountExpB == false) {
                                                if (levelTemp >= 20) {
                                                    noCountExpB = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[1];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Band C begins at level 20 and costs [2].
                                    if (levelTemp >= 20 && levelTemp < 30) {
                                        bool noCountExpC = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[2]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[2] && noCountExpC == false) {
                                                if (levelTemp >= 30) {
                                                    noCountExpC = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[2];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    // Band D begins at level 30 and costs [3].
                                    if (levelTemp >= 30 && levelTemp < 40) {
                                        bool noCountExpD = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[3]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[3] && noCountExpD == false) {
                                                if (levelTemp >= 40) {
                                                    noCountExpD = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[3];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Band E begins at level 40, costs [4] and ends at 50.
                                    if (levelTemp >= 40 && levelTemp < 50) {
                                        bool noCountExpE = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[4]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[4] && noCountExpE == false) {
                                                if (levelTemp >= 50) {
                                                    noCountExpE = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[4];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // The RNG branch's tier 2 case reads the same indexes, 4 to 8, as
                                // every other branch.
                                case 2:
                                    if (levelTemp >= 1 && levelTemp < 10) {
                                        bool noCountExpA = false;
                                        // Cost [4] per level from 1 to 9.
                                        if (experienceTemp >= experienceRequiredforLvlUp[4]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[4] && noCountExpA == false) {
                                                if (levelTemp >= 10) {
                                                    noCountExpA = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[4];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Cost [5] per level from 10 to 19.
                                    if (levelTemp >= 10 && levelTemp < 20) {
                                        bool noCountExpB = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[5]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[5] && noCountExpB == false) {
                                                if (levelTemp >= 20) {
                                                    noCountExpB = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[5];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Cost [6] per level from 20 to 29.
                                    if (levelTemp >= 20 && levelTemp < 30) {
                                        bool noCountExpC = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[6]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[6] && noCountExpC == false) {
                                                if (levelTemp >= 30) {
                                                    noCountExpC = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[6];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    // Cost [7] per level from 30 to 39.
                                    if (levelTemp >= 30 && levelTemp < 40) {
                                        bool noCountExpD = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[7]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[7] && noCountExpD == false) {
                                                if (levelTemp >= 40) {
                                                    noCountExpD = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[7];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Cost [8] per level from 40 to 49.
                                    if (levelTemp >= 40 && levelTemp < 50) {
                                        bool noCountExpE = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[8]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[8] && noCountExpE == false) {
                                                if (levelTemp >= 50) {
                                                    noCountExpE = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[8];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    break;
                                // Tier 3 again reads indexes 8 to 12.
                                case 3:
                                    if (levelTemp >= 1 && levelTemp < 10) {
                                        bool noCountExpA = false;
                                        // Cost [8] per level from 1 to 9.
                                        if (experienceTemp >= experienceRequiredforLvlUp[8]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[8] && noCountExpA == false) {
                                                if (levelTemp >= 10) {
                                                    noCountExpA = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[8];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Cost [9] per level from 10 to 19.
                                    if (levelTemp >= 10 && levelTemp < 20) {
                                        bool noCountExpB = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[9]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[9] && noCountExpB == false) {
                                                if (levelTemp >= 20) {
                                                    noCountExpB = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[9];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Cost [10] per level from 20 to 29.
                                    if (levelTemp >= 20 && levelTemp < 30) {
                                        bool noCountExpC = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[10]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[10] && noCountExpC == false) {
                                                if (levelTemp >= 30) {
                                                    noCountExpC = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[10];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    // Cost [11] per level from 30 to 39.
                                    if (levelTemp >= 30 && levelTemp < 40) {
                                        bool noCountExpD = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[11]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[11] && noCountExpD == false) {
                                                if (levelTemp >= 40) {
                                                    noCountExpD = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[11];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Cost [12] per level from 40 to 49.
                                    if (levelTemp >= 40 && levelTemp < 50) {
                                        bool noCountExpE = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[12]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[12] && noCountExpE == false) {
                                                if (levelTemp >= 50) {
                                                    noCountExpE = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[12];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    break;
                                // Tier 4 again reads indexes 12 to 16.
                                case 4:
                                    if (levelTemp >= 1 && levelTemp < 10) {
                                        bool noCountExpA = false;
                                        // Cost [12] per level from 1 to 9.
                                        if (experienceTemp >= experienceRequiredforLvlUp[12]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[12] && noCountExpA == false) {
                                                if (levelTemp >= 10) {
                                                    noCountExpA = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[12];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Cost [13] per level from 10 to 19.
                                    if (levelTemp >= 10 && levelTemp < 20) {
                                        bool noCountExpB = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[13]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[13] && noCountExpB == false) {
                                                if (levelTemp >= 20) {
                                                    noCountExpB = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[13];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Cost [14] per level from 20 to 29.
                                    if (levelTemp >= 20 && levelTemp < 30) {
                                        bool noCountExpC = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[14]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[14] && noCountExpC == false) {
                                                if (levelTemp >= 30) {
                                                    noCountExpC = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[14];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    // Cost [15] per level from 30 to 39.
                                    if (levelTemp >= 30 && levelTemp < 40) {
                                        bool noCountExpD = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[15]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[15] && noCountExpD == false) {
                                                if (levelTemp >= 40) {
                                                    noCountExpD = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[15];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Cost [16] per level from 40 to 49.
                                    if (levelTemp >= 40 && levelTemp < 50) {
                                        bool noCountExpE = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[16]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[16] && noCountExpE == false) {
                                                if (levelTemp >= 50) {
                                                    noCountExpE = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[16];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Tier 5 again reads indexes 16 to 20.
                                case 5:
                                    if (levelTemp >= 1 && levelTemp < 10) {
                                        bool noCountExpA = false;
                                        // Cost [16] per level from 1 to 9.
                                        if (experienceTemp >= experienceRequiredforLvlUp[16]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[16] && noCountExpA == false) {
                                                if (levelTemp >= 10) {
                                                    noCountExpA = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[16];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Cost [17] per level from 10 to 19.
                                    if (levelTemp >= 10 && levelTemp < 20) {
                                        bool noCountExpB = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[17]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[17] && noCountExpB == false) {
                                                if (levelTemp >= 20) {
                                                    noCountExpB = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[17];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Cost [18] per level from 20 to 29.
                                    if (levelTemp >= 20 && levelTemp < 30) {
                                        bool noCountExpC = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[18]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[18] && noCountExpC == false) {
                                                if (levelTemp >= 30) {
                                                    noCountExpC = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[18];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    // Cost [19] per level from 30 to 39.
                                    if (levelTemp >= 30 && levelTemp < 40) {
                                        bool noCountExpD = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[19]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[19] && noCountExpD == false) {
                                                if (levelTemp >= 40) {
                                                    noCountExpD = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[19];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    if (levelTemp >= 40 && levelTemp < 50) {
                                        bool noCountExpE = false;
                                        // Index 20 is read only while levelTemp lies between 40
                                        // and 49 after band D.
                                        if (experienceTemp >= experienceRequiredforLvlUp[20]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[20] && noCountExpE == false) {
                                                if (levelTemp >= 50) {
                                                    noCountExpE = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[20];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    break;
                            }
                            // Both level texts are refreshed here for the RNG branch.
                            textLvl.text = ally.Level.ToString();
                            textLvlSiguiente.text = levelTemp.ToString();
                            // RNG rune test: 49 in slot 0, 50 in slot 1 and 51 in slot 2 give
                            // index 3.
                            if ((itemIdSlotTraining[0] == 49 && itemIdSlotTraining[1] == 50 && itemIdSlotTraining[2] == 51)) {
                                runesImg.sprite = runesSprite[3];
                            } else if ((itemIdSlotTraining[0] == 49 && itemIdSlotTraining[1] == 50) || (itemIdSlotTraining[0] == 49 && itemIdSlotTraining[2] == 51) || itemIdSlotTraining[1] == 50 && itemIdSlotTraining[2] == 51) {
                                runesImg.sprite = runesSprite[2];
                            }
                            // Names and experience labels are written only for filled slots, as in
                            // the other branches.
                            if (itemIdSlotTraining[0] != 0) {
                                switch (Application.systemLanguage) {
                                    case SystemLanguage.English:
                                        textSlotTraining[0].text = currency1.Name;
                                        break;
                                    case SystemLanguage.Spanish:
                                        textSlotTraining[0].text = currency1.Nombre;
                                        break;
                                    default:
                                        textSlotTraining[0].text = currency1.Name;
                                        break;
                                }

                                textExpSlotTraining[0].text = "Exp: " + currency1.Experience.ToString();
                            }
                            // Slot 1 is relabelled only when non-zero.
                            if (itemIdSlotTraining[1] != 0) {
                                switch (Application.systemLanguage) {
                                    case SystemLanguage.English:
                                        textSlotTraining[1].text = currency2.Name;
                                        break;
                                    case SystemLanguage.Spanish:
                                        textSlotTraining[1].text = currency2.Nombre;
                                        break;
                                    default:
                                        textSlotTraining[1].text = currency2.Name;
                                        break;
                                }
                                textExpSlotTraining[1].text = "Exp: " + currency2.Experience.ToString();
                            }
                            // Slot 2 is relabelled only when non-zero.
                            if (itemIdSlotTraining[2] != 0) {
                                switch (Application.systemLanguage) {
                                    case SystemLanguage.English:
                                        textSlotTraining[2].text = currency3.Name;
                                        break;
                                    case SystemLanguage.Spanish:
                                        textSlotTraining[2].text = currency3.Nombre;
                                        break;
                                    default:
                                        textSlotTraining[2].text = currency3.Name;
                                        break;
                                }
                                textExpSlotTraining[2].text = "Exp: " + currency3.Experience.ToString();
                            }
                            // Final call of the RNG placement.
                            DesactiveBlackBg(1);
                        }
                        break;
                    // WIS allies accept only 52, 53 and 54.
                    case "WIS":
                        if (item == 52 || item == 53 || item == 54) {
                            itemIdSlotTraining[slotTrainingSelected] = item;
                            // item - 42 maps 52 to sprite 10 and 54 to sprite 12, the last of the
                            // class-bound sprites.
                            imgSlotTraining[slotTrainingSelected].sprite = spritesTraining[item - 42];
                            menusItemsTraining[slotTrainingSelected].SetActive(false);
                            acceptTraning.SetActive(true);
                            cancelTraining.SetActive(true);
                            runesImg.sprite = runesSprite[1];
                            // The WIS family 52/53/54 is not a set-price family either, so a full
                            // WIS set costs three unit prices.
                            if ((itemIdSlotTraining[0] == 43 && itemIdSlotTraining[1] == 44 && itemIdSlotTraining[2] == 45) ||
                                (itemIdSlotTraining[0] == 55 && itemIdSlotTraining[1] == 56 && itemIdSlotTraining[2] == 57) ||
                                (itemIdSlotTraining[0] == 58 && itemIdSlotTraining[1] == 59 && itemIdSlotTraining[2] == 60)) {
                                goldTraining = priceGoldTraining[1];
                            } else if (itemIdSlotTraining[0] != 0 && itemIdSlotTraining[1] != 0 && itemIdSlotTraining[2] != 0) {
                                goldTraining = priceGoldTraining[0] * 3;
                            } else if (itemIdSlotTraining[0] != 0 && itemIdSlotTraining[1] != 0 || itemIdSlotTraining[1] != 0 && itemIdSlotTraining[2] != 0 || itemIdSlotTraining[2] != 0 && itemIdSlotTraining[0] != 0) {
                                goldTraining = priceGoldTraining[0] * 2;
                            } else if (itemIdSlotTraining[0] != 0 || itemIdSlotTraining[1] != 0 || itemIdSlotTraining[2] != 0) {
                                goldTraining = priceGoldTraining[0];
                            }
                            // Balance check against entry 0; a short balance hides both buttons.
                            if (DataBase.currency[0] < goldTraining) {
                                acceptTraning.SetActive(false);
                                cancelTraining.SetActive(false);
                                goldTrainingText.color = Color.red;
                            } else {
                                goldTrainingText.color = Color.white;
                            }
                            goldTrainingText.text = goldTraining.ToString();
                            // Roster lookups for the three slots.
                            Currency currency1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                            Currency currency2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                            Currency currency3 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();
                            levelTemp = ally.Level;
                            // The WIS family is absent from the bonus list, so a full WIS set
                            // earns only the plain sum.
                            if ((itemIdSlotTraining[0] == 43 && itemIdSlotTraining[1] == 44 && itemIdSlotTraining[2] == 45) ||
                                (itemIdSlotTraining[0] == 55 && itemIdSlotTraining[1] == 56 && itemIdSlotTraining[2] == 57) ||
                                (itemIdSlotTraining[0] == 58 && itemIdSlotTraining[1] == 59 && itemIdSlotTraining[2] == 60)) {
                                // Example with items worth 100, 0 and 1: the sum is 101, and the
                                // half truncates to 50, so the gain is 151.
                                experienceTemp = currency1.Experience + currency2.Experience + currency3.Experience + (currency1.Experience + currency2.Experience + currency3.Experience) * 50 / 100 + ally.Experience;
                                switch (Application.systemLanguage) {
                                    case SystemLanguage.Spanish:
                                        textExp.text = "Exp Obtenida: " + (currency1.Experience + currency2.Experience + currency3.Experience + ((currency1.Experience + currency2.Experience + currency3.Experience) * 50 / 100)).ToString();
                                        break;
                                    case SystemLanguage.English:
                                        textExp.text = "Obtained Exp: " + (currency1.Experience + currency2.Experience + currency3.Experience + ((currency1.Experience + currency2.Experience + currency3.Experience) * 50 / 100)).ToString();
                                        break;
                                    default:
                                        textExp.text = "Obtained Exp: " + (currency1.Experience + currency2.Experience + currency3.Experience + ((currency1.Experience + currency2.Experience + currency3.Experience) * 50 / 100)).ToString();
                                        break;
                                }
                                textExpRemaining.text = string.Empty;

                                fillamountTemp = (float)experienceTemp / (float)expRequiredTemp;
                                if (fillamountTemp > 1) {
                                    fillamountTemp = 1;
                                }
                                barExp.fillAmount = fillamountTemp;
                            } else {
                                // Plain sum: three items worth 7 each give 21 on top of
                                // ally.Experience.
                                experienceTemp = currency1.Experience + currency2.Experience + currency3.Experience + ally.Experience;
                                switch (Application.systemLanguage) {
                                    case SystemLanguage.Spanish:
                                        textExp.text = "Exp Obtenida: " + (currency1.Experience + currency2.Experience + currency3.Experience).ToString();
                                        break;
                                    case SystemLanguage.English:
                                        textExp.text = "Obtained Exp: " + (currency1.Experience + currency2.Experience + currency3.Experience).ToString();
                                        break;
                                    default:
                                        textExp.text = "Obtained Exp: " + (currency1.Experience + currency2.Experience + currency3.Experience).ToString();
                                        break;
                                }
                                textExpRemaining.text = string.Empty;

                                fillamountTemp = (float)experienceTemp / (float)expRequiredTemp;
                                if (fillamountTemp > 1) {
                                    fillamountTemp = 1;
                                }
                                barExp.fillAmount = fillamountTemp;
                            }
                            // The outcome of this tier switch depends only on Tier, levelTemp and
                            // experienceTemp, never on the class.
                            switch (ally.Tier) {
                                case 1:
                                    // The band's range condition is read once; inside, the loop
                                    // re-tests only experience and the flag.
                                    if (levelTemp >= 1 && levelTemp < 10) {
                                        bool noCountExpA = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[0]) {
                                            // Trace with [0] = 50, [1] = 80 and [2] = 120: level 9
                                            // with 200 buys level 10 (150 left), and band B buys
                                            // level 11 (70 left). 70 is below 80, and level 11 is
                                            // outside band C's range, so the prediction ends at
                                            // level 11 with 70 left.
                                            while (experienceTemp >= experienceRequiredforLvlUp[0] && noCountExpA == false) {
                                                if (levelTemp >= 10) {
                                                    noCountExpA = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[0];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Band B, cost [1].
                                    if (levelTemp >= 10 && levelTemp < 20) {
                                        bool noCountExpB = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[1]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[1] && noCountExpB == false) {
                                                if (levelTemp >= 20) {
                                                    noCountExpB = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[1];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Band C, cost [2].
                                    if (levelTemp >= 20 && levelTemp < 30) {
                                        bool noCountExpC = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[2]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[2] && noCountExpC == false) {
                                                if (levelTemp >= 30) {
                                                    noCountExpC = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[2];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    // Band D, cost [3].
                                    if (levelTemp >= 30 && levelTemp < 40) {
                                        bool noCountExpD = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[3]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[3] && noCountExpD == false) {
                                                if (levelTemp >= 40) {
                                                    noCountExpD = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[3];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Band E, cost [4], capped at 50.
                                    if (levelTemp >= 40 && levelTemp < 50) {
                                        bool noCountExpE = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[4]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[4] && noCountExpE == false) {
                                                if (levelTemp >= 50) {
                                                    noCountExpE = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[4];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Tier 2 window, indexes 4 to 8.
                                case 2:
                                    if (levelTemp >= 1 && levelTemp < 10) {
                                        bool noCountExpA = false;
                                        // Levels 1 to 9 cost [4].
                                        if (experienceTemp >= experienceRequiredforLvlUp[4]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[4] && noCountExpA == false) {
                                                if (levelTemp >= 10) {
                                                    noCountExpA = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[4];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Levels 10 to 19 cost [5].
                                    if (levelTemp >= 10 && levelTemp < 20) {
                                        bool noCountExpB = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[5]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[5] && noCountExpB == false) {
                                                if (levelTemp >= 20) {
                                                    noCountExpB = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[5];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Levels 20 to 29 cost [6].
                                    if (levelTemp >= 20 && levelTemp < 30) {
                                        bool noCountExpC = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[6]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[6] && noCountExpC == false) {
                                                if (levelTemp >= 30) {
                                                    noCountExpC = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[6];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    // Levels 30 to 39 cost [7].
                                    if (levelTemp >= 30 && levelTemp < 40) {
                                        bool noCountExpD = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[7]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[7] && noCountExpD == false) {
                                                if (levelTemp >= 40) {
                                                    noCountExpD = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[7];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Levels 40 to 49 cost [8].
                                    if (levelTemp >= 40 && levelTemp < 50) {
                                        bool noCountExpE = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[8]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[8] && noCountExpE == false) {
                                                if (levelTemp >= 50) {
                                                    noCountExpE = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[8];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    break;
                                // Tier 3 window, indexes 8 to 12.
                                case 3:
                                    if (levelTemp >= 1 && levelTemp < 10) {
                                        bool noCountExpA = false;
                                        // Levels 1 to 9 cost [8].
                                        if (experienceTemp >= experienceRequiredforLvlUp[8]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[8] && noCountExpA == false) {
                                                if (levelTemp >= 10) {
                                                    noCountExpA = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[8];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Levels 10 to 19 cost [9].
                                    if (levelTemp >= 10 && levelTemp < 20) {
                                        bool noCountExpB = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[9]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[9] && noCountExpB == false) {
                                                if (levelTemp >= 20) {
                                                    noCountExpB = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[9];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Levels 20 to 29 cost [10].
                                    if (levelTemp >= 20 && levelTemp < 30) {
                                        bool noCountExpC = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[10]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[10] && noCountExpC == false) {
                                                if (levelTemp >= 30) {
                                                    noCountExpC = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[10];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    // Levels 30 to 39 cost [11].
                                    if (levelTemp >= 30 && levelTemp < 40) {
                                        bool noCountExpD = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[11]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[11] && noCountExpD == false) {
                                                if (levelTemp >= 40) {
                                                    noCountExpD = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[11];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Levels 40 to 49 cost [12].
                                    if (levelTemp >= 40 && levelTemp < 50) {
                                        bool noCountExpE = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[12]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[12] && noCountExpE == false) {
                                                if (levelTemp >= 50) {
                                                    noCountExpE = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[12];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    break;
                                // Tier 4 window, indexes 12 to 16.
                                case 4:
                                    if (levelTemp >= 1 && levelTemp < 10) {
                                        bool noCountExpA = false;
                                        // Levels 1 to 9 cost [12].
                                        if (experienceTemp >= experienceRequiredforLvlUp[12]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[12] && noCountExpA == false) {
                                                if (levelTemp >= 10) {
                                                    noCountExpA = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[12];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Levels 10 to 19 cost [13].
                                    if (levelTemp >= 10 && levelTemp < 20) {
                                        bool noCountExpB = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[13]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[13] && noCountExpB == false) {
                                                if (levelTemp >= 20) {
                                                    noCountExpB = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[13];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Levels 20 to 29 cost [14].
                                    if (levelTemp >= 20 && levelTemp < 30) {
                                        bool noCountExpC = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[14]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[14] && noCountExpC == false) {
                                                if (levelTemp >= 30) {
                                                    noCountExpC = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[14];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    // Levels 30 to 39 cost [15].
                                    if (levelTemp >= 30 && levelTemp < 40) {
                                        bool noCountExpD = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[15]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[15] && noCountExpD == false) {
                                                if (levelTemp >= 40) {
                                                    noCountExpD = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[15];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Levels 40 to 49 cost [16].
                                    if (levelTemp >= 40 && levelTemp < 50) {
                                        bool noCountExpE = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[16]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[16] && noCountExpE == false) {
                                                if (levelTemp >= 50) {
                                                    noCountExpE = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[16];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Tier 5 window, indexes 16 to 20.
                                case 5:
                                    if (levelTemp >= 1 && levelTemp < 10) {
                                        bool noCountExpA = false;
                                        // Levels 1 to 9 cost [16].
                                        if (experienceTemp >= experienceRequiredforLvlUp[16]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[16] && noCountExpA == false) {
                                                if (levelTemp >= 10) {
                                                    noCountExpA = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[16];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Levels 10 to 19 cost [17].
                                    if (levelTemp >= 10 && levelTemp < 20) {
                                        bool noCountExpB = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[17]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[17] && noCountExpB == false) {
                                                if (levelTemp >= 20) {
                                                    noCountExpB = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[17];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Levels 20 to 29 cost [18].
                                    if (levelTemp >= 20 && levelTemp < 30) {
                                        bool noCountExpC = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[18]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[18] && noCountExpC == false) {
                                                if (levelTemp >= 30) {
                                                    noCountExpC = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[18];
                                                    levelTemp++;
                                                }
                                            }
                                        }

                                    }
                                    // Levels 30 to 39 cost [19].
                                    if (levelTemp >= 30 && levelTemp < 40) {
                                        bool noCountExpD = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[19]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[19] && noCountExpD == false) {
                                                if (levelTemp >= 40) {
                                                    noCountExpD = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[19];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    // Levels 40 to 49 cost [20].
                                    if (levelTemp >= 40 && levelTemp < 50) {
                                        bool noCountExpE = false;
                                        if (experienceTemp >= experienceRequiredforLvlUp[20]) {
                                            while (experienceTemp >= experienceRequiredforLvlUp[20] && noCountExpE == false) {
                                                if (levelTemp >= 50) {
                                                    noCountExpE = true;
                                                } else {
                                                    experienceTemp = experienceTemp - experienceRequiredforLvlUp[20];
                                                    levelTemp++;
                                                }
                                            }
                                        }
                                    }
                                    break;
                            }
                            textLvl.text = ally.Level.ToString();
                            textLvlSiguiente.text = levelTemp.ToString();
                            // WIS rune test: 52 in slot 0, 53 in slot 1 and 54 in slot 2 give
                            // index 3.
                            if ((itemIdSlotTraining[0] == 52 && itemIdSlotTraining[1] == 53 && itemIdSlotTraining[2] == 54)) {
                                runesImg.sprite = runesSprite[3];
                            } else if ((itemIdSlotTraining[0] == 52 && itemIdSlotTraining[1] == 53) || (itemIdSlotTraining[0] == 52 && itemIdSlotTraining[2] == 54) || (itemIdSlotTraining[1] == 53 && itemIdSlotTraining[2] == 54)) {
                                runesImg.sprite = runesSprite[2];
                            }

                            // Slot labels for the WIS branch, written only for non-zero slots.
                            if (itemIdSlotTraining[0] != 0) {
                                switch (Application.systemLanguage) {
                                    case SystemLanguage.English:
                                        textSlotTraining[0].text = currency1.Name;
                                        break;
                                    case SystemLanguage.Spanish:
                                        textSlotTraining[0].text = currency1.Nombre;
                                        break;
                                    default:
                                        textSlotTraining[0].text = currency1.Name;
                                        break;
                                }

                                textExpSlotTraining[0].text = "Exp: " + currency1.Experience.ToString();
                            }
                            if (itemIdSlotTraining[1] != 0) {
                                switch (Application.systemLanguage) {
                                    case SystemLanguage.English:
                                        textSlotTraining[1].text = currency2.Name;
                                        break;
                                    case SystemLanguage.Spanish:
                                        textSlotTraining[1].text = currency2.Nombre;
                                        break;
                                    default:
                                        textSlotTraining[1].text = currency2.Name;
                                        break;
                                }
                                textExpSlotTraining[1].text = "Exp: " + currency2.Experience.ToString();
                            }
                            if (itemIdSlotTraining[2] != 0) {
                                switch (Application.systemLanguage) {
                                    case SystemLanguage.English:
                                        textSlotTraining[2].text = currency3.Name;
                                        break;
                                    case SystemLanguage.Spanish:
                                        textSlotTraining[2].text = currency3.Nombre;
                                        break;
                                    default:
                                        textSlotTraining[2].text = currency3.Name;
                                        break;
                                }
                                textExpSlotTraining[2].text = "Exp: " + currency3.Experience.ToString();
                            }
                            // Final call of the WIS placement.
                            DesactiveBlackBg(1);
                        }
                        break;
                    // Any other class string ends here and nothing is placed. The threshold block
                    // after the if/else still runs.
                    default:
                        break;
                }
            } else {
                // Writes a fixed trace line to the Unity console each time the class-free path
                // runs.
                Debug.Log("entra");
                // Ids here are placed without reading ally.Class, so any class can slot them. This
                // covers every held id below 43 or above 54.
                itemIdSlotTraining[slotTrainingSelected] = item;
                // Ids 62 to 64 use item - 43, landing on sprites 19 to 21, right after id 60's
                // sprite 18.
                if (item == 62 || item == 63 || item == 64) {
                    imgSlotTraining[slotTrainingSelected].sprite = spritesTraining[item - 43];
                }
                // Ids 66 to 68 use item - 44, landing on sprites 22 to 24. Together with the
                // previous rule, ids 61 and 65 get no sprite index.
                if (item == 66 || item == 67 || item == 68) {
                    imgSlotTraining[slotTrainingSelected].sprite = spritesTraining[item - 44];
                }
                // Ids below 61 keep the item - 42 rule, so 55 uses sprite 13 and 60 uses sprite
                // 18. Ids 61 and 65, and any id above 68, match none of the three tests. The slot
                // then keeps its earlier sprite, though the id is still stored.
                if (item < 61) {
                    imgSlotTraining[slotTrainingSelected].sprite = spritesTraining[item - 42];
                }
                // Closes the slot's item menu, as in the class branches.
                menusItemsTraining[slotTrainingSelected].SetActive(false);
                // Buttons appear here and may be hidden again by the gold check below.
                acceptTraning.SetActive(true);
                cancelTraining.SetActive(true);
                // Rune reset to index 1, to be raised by the four-family test at the end of this
                // path.
                runesImg.sprite = runesSprite[1];

                // This price test knows five families, adding 62/63/64 and 66/67/68 to the three
                // that the class branches list.
                if ((itemIdSlotTraining[0] == 43 && itemIdSlotTraining[1] == 44 && itemIdSlotTraining[2] == 45) ||
                    (itemIdSlotTraining[0] == 55 && itemIdSlotTraining[1] == 56 && itemIdSlotTraining[2] == 57) ||
                    (itemIdSlotTraining[0] == 58 && itemIdSlotTraining[1] == 59 && itemIdSlotTraining[2] == 60) ||
                    (itemIdSlotTraining[0] == 62 && itemIdSlotTraining[1] == 63 && itemIdSlotTraining[2] == 64) ||
                    (itemIdSlotTraining[0] == 66 && itemIdSlotTraining[1] == 67 && itemIdSlotTraining[2] == 68)) {
                    // Same flat set price, priceGoldTraining[1], as in the class branches.
                    goldTraining = priceGoldTraining[1];
                } else if (itemIdSlotTraining[0] != 0 && itemIdSlotTraining[1] != 0 && itemIdSlotTraining[2] != 0) {
                    // Three filled slots that are not a listed set pay three unit prices.
                    goldTraining = priceGoldTraining[0] * 3;
                } else if (itemIdSlotTraining[0] != 0 && itemIdSlotTraining[1] != 0 || itemIdSlotTraining[1] != 0 && itemIdSlotTraining[2] != 0 || itemIdSlotTraining[2] != 0 && itemIdSlotTraining[0] != 0) {
                    // Exactly two filled slots pay twice priceGoldTraining[0]; for example 55 in
                    // slot 0 and 62 in slot 2. The pair test ignores which ids they are.
                    goldTraining = priceGoldTraining[0] * 2;
                } else if (itemIdSlotTraining[0] != 0 || itemIdSlotTraining[1] != 0 || itemIdSlotTraining[2] != 0) {
                    // An id without a sprite, such as 61, still counts as a filled slot here,
                    // since only zero counts as empty.
                    goldTraining = priceGoldTraining[0];
                }
                // Affordability uses the same balance entry 0 and hides both buttons when it falls
                // short.
                if (DataBase.currency[0] < goldTraining) {
                    acceptTraning.SetActive(false);
                    cancelTraining.SetActive(false);
                    goldTrainingText.color = Color.red;
                } else {
                    goldTrainingText.color = Color.white;
                }
                goldTrainingText.text = goldTraining.ToString();
                // Ids such as 61 and 65 are looked up like any other, so the labels show whatever
                // roster entries carry those ids.
                Currency currency1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                Currency currency2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                Currency currency3 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();

                // The prediction starts again from the stored level; the previous call's levelTemp
                // is not carried over.
                levelTemp = ally.Level;

                // The bonus list here has four families: 55/56/57, 58/59/60, 62/63/64 and
                // 66/67/68. The 43/44/45 family that the price test includes is not listed.
                if ((itemIdSlotTraining[0] == 55 && itemIdSlotTraining[1] == 56 && itemIdSlotTraining[2] == 57) ||
                    (itemIdSlotTraining[0] == 58 && itemIdSlotTraining[1] == 59 && itemIdSlotTraining[2] == 60) ||
                    (itemIdSlotTraining[0] == 62 && itemIdSlotTraining[1] == 63 && itemIdSlotTraining[2] == 64) ||
                    (itemIdSlotTraining[0] == 66 && itemIdSlotTraining[1] == 67 && itemIdSlotTraining[2] == 68)) {
                    // Example with items worth 12, 12 and 13: the sum is 37, and the half
                    // truncates from 18.5 to 18, so the gain is 55.
                    experienceTemp = currency1.Experience + currency2.Experience + currency3.Experience + (currency1.Experience + currency2.Experience + currency3.Experience) * 50 / 100 + ally.Experience;
                    switch (Application.systemLanguage) {
                        case SystemLanguage.Spanish:
                            // The gain label excludes ally.Experience, as on the class paths.
                            textExp.text = "Exp Obtenida: " + (currency1.Experience + currency2.Experience + currency3.Experience + ((currency1.Experience + currency2.Experience + currency3.Experience) * 50 / 100)).ToString();
                            break;
                        case SystemLanguage.English:
                            textExp.text = "Obtained Exp: " + (currency1.Experience + currency2.Experience + currency3.Experience + ((currency1.Experience + currency2.Experience + currency3.Experience) * 50 / 100)).ToString();
                            break;
                        default:
                            textExp.text = "Obtained Exp: " + (currency1.Experience + currency2.Experience + currency3.Experience + ((currency1.Experience + currency2.Experience + currency3.Experience) * 50 / 100)).ToString();
                            break;
                    }
                    textExpRemaining.text = string.Empty;

                    // Same float ratio, clamped to 1, as in the class branches.
                    fillamountTemp = (float)experienceTemp / (float)expRequiredTemp;
                    if (fillamountTemp > 1) {
                        fillamountTemp = 1;
                    }
                    barExp.fillAmount = fillamountTemp;
                } else {
                    // A set broken by order, such as 56, 55, 57 across the slots, earns only the
                    // plain sum.
                    experienceTemp = currency1.Experience + currency2.Experience + currency3.Experience + ally.Experience;
                    switch (Application.systemLanguage) {
                        case SystemLanguage.Spanish:
                            textExp.text = "Exp Obtenida: " + (currency1.Experience + currency2.Experience + currency3.Experience).ToString();
                            break;
                        case SystemLanguage.English:
                            textExp.text = "Obtained Exp: " + (currency1.Experience + currency2.Experience + currency3.Experience).ToString();
                            break;
                        default:
                            textExp.text = "Obtained Exp: " + (currency1.Experience + currency2.Experience + currency3.Experience).ToString();
                            break;
                    }
                    textExpRemaining.text = string.Empty;

                    // The bar reflects the total before any level is bought.
                    fillamountTemp = (float)experienceTemp / (float)expRequiredTemp;
                    if (fillamountTemp > 1) {
                        fillamountTemp = 1;
                    }
                    barExp.fillAmount = fillamountTemp;
                }
                // Any change to which cost index a tier and band use has to be made in all five
                // copies of this tier switch in this method.
                switch (ally.Tier) {
                    case 1:
                        // Band A for tier 1 on the class-free path.
                        if (levelTemp >= 1 && levelTemp < 10) {
                            bool noCountExpA = false;
                            if (experienceTemp >= experienceRequiredforLvlUp[0]) {
                                // Trace with [0] = 100: level 1 with 950 buys levels 2 to 10, nine
                                // levels costing 900, and leaves 50. 50 is below 100, so the loop
                                // ends before the cap test is needed.
                                while (experienceTemp >= experienceRequiredforLvlUp[0] && noCountExpA == false) {
                                    if (levelTemp >= 10) {
                                        noCountExpA = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[0];
                                        levelTemp++;
                                    }
                                }
                            }
                        }
                        // Band B, cost [1].
                        if (levelTemp >= 10 && levelTemp < 20) {
                            bool noCountExpB = false;
                            if (experienceTemp >= experienceRequiredforLvlUp[1]) {
                                while (experienceTemp >= experienceRequiredforLvlUp[1] && noCountExpB == false) {
                                    if (levelTemp >= 20) {
                                        noCountExpB = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[1];
                                        levelTemp++;
                                    }
                                }
                            }
                        }
                        // Band C, cost [2].
                        if (levelTemp >= 20 && levelTemp < 30) {
                            bool noCountExpC = false;
                            if (experienceTemp >= experienceRequiredforLvlUp[2]) {
                                while (experienceTemp >= experienceRequiredforLvlUp[2] && noCountExpC == false) {
                                    if (levelTemp >= 30) {
                                        noCountExpC = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[2];
                                        levelTemp++;
                                    }
                                }
                            }

                        }
                        // Band D, cost [3].
                        if (levelTemp >= 30 && levelTemp < 40) {
                            bool noCountExpD = false;
                            if (experienceTemp >= experienceRequiredforLvlUp[3]) {
                                while (experienceTemp >= experienceRequiredforLvlUp[3] && noCountExpD == false) {
                                    if (levelTemp >= 40) {
                                        noCountExpD = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[3];
                                        levelTemp++;
                                    }
                                }
                            }
                        }
                        // Band E, cost [4].
                        if (levelTemp >= 40 && levelTemp < 50) {
                            bool noCountExpE = false;
                            if (experienceTemp >= experienceRequiredforLvlUp[4]) {
                                while (experienceTemp >= experienceRequiredforLvlUp[4] && noCountExpE == false) {
                                    if (levelTemp >= 50) {
                                        noCountExpE = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[4];
                                        levelTemp++;
                                    }
                                }
                            }
                        }
                        break;
                    // Tier 2, indexes 4 to 8.
                    case 2:
                        if (levelTemp >= 1 && levelTemp < 10) {
                            bool noCountExpA = false;
                            // Levels 1 to 9 cost [4].
                            if (experienceTemp >= experienceRequiredforLvlUp[4]) {
                                while (experienceTemp >= experienceRequiredforLvlUp[4] && noCountExpA == false) {
                                    if (levelTemp >= 10) {
                                        noCountExpA = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[4];
                                        levelTemp++;
                                    }
                                }
                            }
                        }
                        // Levels 10 to 19 cost [5].
                        if (levelTemp >= 10 && levelTemp < 20) {
                            bool noCountExpB = false;
                            if (experienceTemp >= experienceRequiredforLvlUp[5]) {
                                while (experienceTemp >= experienceRequiredforLvlUp[5] && noCountExpB == false) {
                                    if (levelTemp >= 20) {
                                        noCountExpB = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[5];
                                        levelTemp++;
                                    }
                                }
                            }
                        }
                        // Levels 20 to 29 cost [6].
                        if (levelTemp >= 20 && levelTemp < 30) {
                            bool noCountExpC = false;
                            if (experienceTemp >= experienceRequiredforLvlUp[6]) {
                                while (experienceTemp >= experienceRequiredforLvlUp[6] && noCountExpC == false) {
                                    if (levelTemp >= 30) {
                                        noCountExpC = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[6];
                                        levelTemp++;
                                    }
                                }
                            }

                        }
                        // Levels 30 to 39 cost [7].
                        if (levelTemp >= 30 && levelTemp < 40) {
                            bool noCountExpD = false;
                            if (experienceTemp >= experienceRequiredforLvlUp[7]) {
                                while (experienceTemp >= experienceRequiredforLvlUp[7] && noCountExpD == false) {
                                    if (levelTemp >= 40) {
                                        noCountExpD = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[7];
                                        levelTemp++;
                                    }
                                }
                            }
                        }
                        // Levels 40 to 49 cost [8].
                        if (levelTemp >= 40 && levelTemp < 50) {
                            bool noCountExpE = false;
                            if (experienceTemp >= experienceRequiredforLvlUp[8]) {
                                while (experienceTemp >= experienceRequiredforLvlUp[8] && noCountExpE == false) {
                                    if (levelTemp >= 50) {
                                        noCountExpE = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[8];
                                        levelTemp++;
                                    }
                                }
                            }

                        }
                        break;
                    // Tier 3, indexes 8 to 12.
                    case 3:
                        if (levelTemp >= 1 && levelTemp < 10) {
                            bool noCountExpA = false;
                            // Levels 1 to 9 cost [8].
                            if (experienceTemp >= experienceRequiredforLvlUp[8]) {
                                while (experienceTemp >= experienceRequiredforLvlUp[8] && noCountExpA == false) {
                                    if (levelTemp >= 10) {
                                        noCountExpA = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[8];
                                        levelTemp++;
                                    }
                                }
                            }
                        }
                        // Levels 10 to 19 cost [9].
                        if (levelTemp >= 10 && levelTemp < 20) {
                            bool noCountExpB = false;
                            if (experienceTemp >= experienceRequiredforLvlUp[9]) {
                                while (experienceTemp >= experienceRequiredforLvlUp[9] && noCountExpB == false) {
                                    if (levelTemp >= 20) {
                                        noCountExpB = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[9];
                                        levelTemp++;
                                    }
                                }
                            }
                        }
                        // Levels 20 to 29 cost [10].
                        if (levelTemp >= 20 && levelTemp < 30) {
                            bool noCountExpC = false;
                            if (experienceTemp >= experienceRequiredforLvlUp[10]) {
                                while (experienceTemp >= experienceRequiredforLvlUp[10] && noCountExpC == false) {
                                    if (levelTemp >= 30) {
                                        noCountExpC = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[10];
                                        levelTemp++;
                                    }
                                }
                            }

                        }
                        // Levels 30 to 39 cost [11].
                        if (levelTemp >= 30 && levelTemp < 40) {
                            bool noCountExpD = false;
                            if (experienceTemp >= experienceRequiredforLvlUp[11]) {
                                while (experienceTemp >= experienceRequiredforLvlUp[11] && noCountExpD == false) {
                                    if (levelTemp >= 40) {
                                        noCountExpD = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[11];
                                        levelTemp++;
                                    }
                                }
                            }
                        }
                        // Levels 40 to 49 cost [12].
                        if (levelTemp >= 40 && levelTemp < 50) {
                            bool noCountExpE = false;
                            if (experienceTemp >= experienceRequiredforLvlUp[12]) {
                                while (experienceTemp >= experienceRequiredforLvlUp[12] && noCountExpE == false) {
                                    if (levelTemp >= 50) {
                                        noCountExpE = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[12];
                                        levelTemp++;
                                    }
                                }
                            }
                        }
                        break;
                    // Tier 4, indexes 12 to 16.
                    case 4:
                        if (levelTemp >= 1 && levelTemp < 10) {
                            bool noCountExpA = false;
                            // Levels 1 to 9 cost [12].
                            if (experienceTemp >= experienceRequiredforLvlUp[12]) {
                                while (experienceTemp >= experienceRequiredforLvlUp[12] && noCountExpA == false) {
                                    if (levelTemp >= 10) {
                                        noCountExpA = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[12];
                                        levelTemp++;
                                    }
                                }
                            }
                        }
                        // Levels 10 to 19 cost [13].
                        if (levelTemp >= 10 && levelTemp < 20) {
                            bool noCountExpB = false;
                            if (experienceTemp >= experienceRequiredforLvlUp[13]) {
                                while (experienceTemp >= experienceRequiredforLvlUp[13] && noCountExpB == false) {
                                    if (levelTemp >= 20) {
                                        noCountExpB = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[13];
                                        levelTemp++;
                                    }
                                }
                            }
                        }
                        // Levels 20 to 29 cost [14].
                        if (levelTemp >= 20 && levelTemp < 30) {
                            bool noCountExpC = false;
                            if (experienceTemp >= experienceRequiredforLvlUp[14]) {
                                while (experienceTemp >= experienceRequiredforLvlUp[14] && noCountExpC == false) {
                                    if (levelTemp >= 30) {
                                        noCountExpC = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[14];
                                        levelTemp++;
                                    }
                                }
                            }

                        }
                        // Levels 30 to 39 cost [15].
                        if (levelTemp >= 30 && levelTemp < 40) {
                            bool noCountExpD = false;
                            if (experienceTemp >= experienceRequiredforLvlUp[15]) {
                                while (experienceTemp >= experienceRequiredforLvlUp[15] && noCountExpD == false) {
                                    if (levelTemp >= 40) {
                                        noCountExpD = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[15];
                                        levelTemp++;
                                    }
                                }
                            }
                        }
                        // Levels 40 to 49 cost [16].
                        if (levelTemp >= 40 && levelTemp < 50) {
                            bool noCountExpE = false;
                            if (experienceTemp >= experienceRequiredforLvlUp[16]) {
                                while (experienceTemp >= experienceRequiredforLvlUp[16] && noCountExpE == false) {
                                    if (levelTemp >= 50) {
                                        noCountExpE = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[16];
                                        levelTemp++;
                                    }
                                }
                            }
                        }
                        break;
                    // Tier 5, indexes 16 to 20.
                    case 5:
                        if (levelTemp >= 1 && levelTemp < 10) {
                            bool noCountExpA = false;
                            // Levels 1 to 9 cost [16].
                            if (experienceTemp >= experienceRequiredforLvlUp[16]) {
                                while (experienceTemp >= experienceRequiredforLvlUp[16] && noCountExpA == false) {
                                    if (levelTemp >= 10) {
                                        noCountExpA = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[16];
                                        levelTemp++;
                                    }
                                }
                            }
                        }
                        // Levels 10 to 19 cost [17].
                        if (levelTemp >= 10 && levelTemp < 20) {
                            bool noCountExpB = false;
                            if (experienceTemp >= experienceRequiredforLvlUp[17]) {
                                while (experienceTemp >= experienceRequiredforLvlUp[17] && noCountExpB == false) {
                                    if (levelTemp >= 20) {
                                        noCountExpB = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[17];
                                        levelTemp++;
                                    }
                                }
                            }
                        }
                        // Levels 20 to 29 cost [18].
                        if (levelTemp >= 20 && levelTemp < 30) {
                            bool noCountExpC = false;
                            if (experienceTemp >= experienceRequiredforLvlUp[18]) {
                                while (experienceTemp >= experienceRequiredforLvlUp[18] && noCountExpC == false) {
                                    if (levelTemp >= 30) {
                                        noCountExpC = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[18];
                                        levelTemp++;
                                    }
                                }
                            }

                        }
                        // Levels 30 to 39 cost [19].
                        if (levelTemp >= 30 && levelTemp < 40) {
                            bool noCountExpD = false;
                            if (experienceTemp >= experienceRequiredforLvlUp[19]) {
                                while (experienceTemp >= experienceRequiredforLvlUp[19] && noCountExpD == false) {
                                    if (levelTemp >= 40) {
                                        noCountExpD = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[19];
                                        levelTemp++;
                                    }
                                }
                            }
                        }
                        // Levels 40 to 49 cost [20]; this band caps the prediction at 50.
                        if (levelTemp >= 40 && levelTemp < 50) {
                            bool noCountExpE = false;
                            if (experienceTemp >= experienceRequiredforLvlUp[20]) {
                                while (experienceTemp >= experienceRequiredforLvlUp[20] && noCountExpE == false) {
                                    if (levelTemp >= 50) {
                                        noCountExpE = true;
                                    } else {
                                        experienceTemp = experienceTemp - experienceRequiredforLvlUp[20];
                                        levelTemp++;
                                    }
                                }
                            }
                        }
                        break;
                }

                // Texts are written after the level loops, so they show the final prediction.
                textLvl.text = ally.Level.ToString();
                textLvlSiguiente.text = levelTemp.ToString();
                // Rune index 3 here needs one of the four unbound families complete and in slot
                // order.
                if ((itemIdSlotTraining[0] == 55 && itemIdSlotTraining[1] == 56 && itemIdSlotTraining[2] == 57) ||
                    (itemIdSlotTraining[0] == 58 && itemIdSlotTraining[1] == 59 && itemIdSlotTraining[2] == 60) ||
                    (itemIdSlotTraining[0] == 62 && itemIdSlotTraining[1] == 63 && itemIdSlotTraining[2] == 64) ||
                    (itemIdSlotTraining[0] == 66 && itemIdSlotTraining[1] == 67 && itemIdSlotTraining[2] == 68)) {
                    runesImg.sprite = runesSprite[3];
                } else if ((itemIdSlotTraining[0] == 55 && itemIdSlotTraining[1] == 56) || (itemIdSlotTraining[0] == 55 && itemIdSlotTraining[2] == 57) || (itemIdSlotTraining[1] == 56 && itemIdSlotTraining[2] == 57) ||
                    (itemIdSlotTraining[0] == 58 && itemIdSlotTraining[1] == 59) || (itemIdSlotTraining[0] == 58 && itemIdSlotTraining[2] == 60) || (itemIdSlotTraining[1] == 59 && itemIdSlotTraining[2] == 60) ||
                    (itemIdSlotTraining[0] == 62 && itemIdSlotTraining[1] == 63) || (itemIdSlotTraining[0] == 62 && itemIdSlotTraining[2] == 64) || (itemIdSlotTraining[1] == 63 && itemIdSlotTraining[2] == 64) ||
                    (itemIdSlotTraining[0] == 66 && itemIdSlotTraining[1] == 67) || (itemIdSlotTraining[0] == 66 && itemIdSlotTraining[2] == 68) || (itemIdSlotTraining[1] == 67 && itemIdSlotTraining[2] == 68)) {
                    runesImg.sprite = runesSprite[2];
                }
                // Slot labels follow the same rule as elsewhere: only non-zero slots are
                // rewritten.
                if (itemIdSlotTraining[0] != 0) {
                    switch (Application.systemLanguage) {
                        case SystemLanguage.English:
                            // English and unlisted languages use Name, Spanish uses Nombre.
                            textSlotTraining[0].text = currency1.Name;
                            break;
                        case SystemLanguage.Spanish:
                            textSlotTraining[0].text = currency1.Nombre;
                            break;
                        default:
                            textSlotTraining[0].text = currency1.Name;
                            break;
                    }

                    // The per-slot experience omits any set bonus.
                    textExpSlotTraining[0].text = "Exp: " + currency1.Experience.ToString();
                }
                if (itemIdSlotTraining[1] != 0) {
                    switch (Application.systemLanguage) {
                        case SystemLanguage.English:
                            textSlotTraining[1].text = currency2.Name;
                            break;
                        case SystemLanguage.Spanish:
                            textSlotTraining[1].text = currency2.Nombre;
                            break;
                        default:
                            textSlotTraining[1].text = currency2.Name;
                            break;
                    }
                    textExpSlotTraining[1].text = "Exp: " + currency2.Experience.ToString();
                }
                if (itemIdSlotTraining[2] != 0) {
                    switch (Application.systemLanguage) {
                        case SystemLanguage.English:
                            textSlotTraining[2].text = currency3.Name;
                            break;
                        case SystemLanguage.Spanish:
                            textSlotTraining[2].text = currency3.Nombre;
                            break;
                        default:
                            textSlotTraining[2].text = currency3.Name;
                            break;
                    }
                    textExpSlotTraining[2].text = "Exp: " + currency3.Experience.ToString();
                }
                // Last step of the class-free path; the threshold previews below follow it.
                DesactiveBlackBg(1);
            }
            // Each block from here on fires when the prediction crosses a multiple of five:
            // ally.Level is below the threshold and levelTemp is at or above it. A jump from 3 to
            // 12 crosses 5 and 10, so both blocks run in order. These blocks sit outside the class
            // switch, so they also run when a class branch ignored the item, reading the levelTemp
            // an earlier call left.
            if (ally.Level < 5 && levelTemp >= 5) {
                // At level 5 every class tints HP and the low end of the damage range.
                switch (ally.Class) {
                    case "STR":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                // new Color(0.42f, 0.58f, 1) has alpha 1 by default. Only element
                                // 1 of each datos array is touched here. No line in this method
                                // restores a label's colour or text once it has been tinted.
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                // Preview values are the current stat plus one, built as text; Hp
                                // itself is not changed. With Hp 20 the label reads HP, a line
                                // break, then 21.
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                // At level 5 the minimum damage rises: with MinDamage 3 and
                                // MaxDamage 6 the text reads 4 - 6.
                                datosDmg[1].text = "DMG\n" + (ally.MinDamage + 1).ToString() + " - " + ally.MaxDamage.ToString();
                                break;
                            // The Spanish case differs only in its label words, PV and DAÑO; the
                            // numbers are built the same way.
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "PV\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DAÑO\n" + (ally.MinDamage + 1).ToString() + " - " + ally.MaxDamage.ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + (ally.MinDamage + 1).ToString() + " - " + ally.MaxDamage.ToString();
                                break;
                        }
                        break;

                    // DEX previews the same HP and minimum-damage rise as STR at level 5.
                    case "DEX":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + (ally.MinDamage + 1).ToString() + " - " + ally.MaxDamage.ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "PV\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DAÑO\n" + (ally.MinDamage + 1).ToString() + " - " + ally.MaxDamage.ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + (ally.MinDamage + 1).ToString() + " - " + ally.MaxDamage.ToString();
                                break;
                        }
                        break;
                    // RNG previews the same pair at level 5.
                    case "RNG":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + (ally.MinDamage + 1).ToString() + " - " + ally.MaxDamage.ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "PV\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DAÑO\n" + (ally.MinDamage + 1).ToString() + " - " + ally.MaxDamage.ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + (ally.MinDamage + 1).ToString() + " - " + ally.MaxDamage.ToString();
                                break;
                        }
                        break;
                    // WIS previews the same pair at level 5, the only threshold where all four
                    // classes agree.
                    case "WIS":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + (ally.MinDamage + 1).ToString() + " - " + ally.MaxDamage.ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "PV\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DAÑO\n" + (ally.MinDamage + 1).ToString() + " - " + ally.MaxDamage.ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + (ally.MinDamage + 1).ToString() + " - " + ally.MaxDamage.ToString();
                                break;
                        }
                        break;
                }
            }
            // From level 10 on the damage rise moves to the high end. Crossing 5 and 10 together
            // with MinDamage 3 and MaxDamage 6 ends with 3 - 7, because this block rewrites the
            // text after the level 5 block wrote 4 - 6.
            if (ally.Level < 10 && levelTemp >= 10) {
                switch (ally.Class) {
                    // STR, DEX and RNG preview HP and maximum damage at level 10.
                    case "STR":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "PV\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DAÑO\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                break;
                        }
                        break;

                    case "DEX":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "PV\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DAÑO\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                break;
                        }
                        break;
                    case "RNG":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "PV\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DAÑO\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                break;
                        }
                        break;
                    // WIS previews maximum damage and initiative at 10 instead of HP. A WIS HP
                    // label tinted by the level 5 block therefore keeps that block's text.
                    case "WIS":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                datosInit[1].color = new Color(0.42f, 0.58f, 1);
                                // INI is the initiative label in both languages.
                                datosInit[1].text = "INI\n" + (ally.Initiative + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DAÑO\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                datosInit[1].color = new Color(0.42f, 0.58f, 1);
                                datosInit[1].text = "INI\n" + (ally.Initiative + 1).ToString();
                                break;
                            default:
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                datosInit[1].color = new Color(0.42f, 0.58f, 1);
                                datosInit[1].text = "INI\n" + (ally.Initiative + 1).ToString();
                                break;
                        }
                        break;
                }
            }
            // Level 15 differs most between classes: STR gets HP and critical, DEX gets maximum
            // damage and dodge, RNG gets critical only, and WIS gets HP only.
            if (ally.Level < 15 && levelTemp >= 15) {
                switch (ally.Class) {
                    case "STR":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosCrit[1].color = new Color(0.42f, 0.58f, 1);
                                // CRIT is the same word in both languages.
                                datosCrit[1].text = "CRIT\n" + (ally.Critical + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "PV\n" + (ally.Hp + 1).ToString();
                                datosCrit[1].color = new Color(0.42f, 0.58f, 1);
                                datosCrit[1].text = "CRIT\n" + (ally.Critical + 1).ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosCrit[1].color = new Color(0.42f, 0.58f, 1);
                                datosCrit[1].text = "CRIT\n" + (ally.Critical + 1).ToString();
                                break;
                        }
                        break;

                    // DEX at 15 previews maximum damage and dodge.
                    case "DEX":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                datosDodge[1].color = new Color(0.42f, 0.58f, 1);
                                // Dodge reads DODGE in English and other languages, and ESQ in
                                // Spanish.
                                datosDodge[1].text = "DODGE\n" + (ally.Dodge + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DAÑO\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                datosDodge[1].color = new Color(0.42f, 0.58f, 1);
                                datosDodge[1].text = "ESQ\n" + (ally.Dodge + 1).ToString();
                                break;
                            default:
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                datosDodge[1].color = new Color(0.42f, 0.58f, 1);
                                datosDodge[1].text = "DODGE\n" + (ally.Dodge + 1).ToString();
                                break;
                        }
                        break;
                    // RNG at 15 touches only the critical label, and its three language cases
                    // write identical text.
                    case "RNG":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosCrit[1].color = new Color(0.42f, 0.58f, 1);
                                datosCrit[1].text = "CRIT\n" + (ally.Critical + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosCrit[1].color = new Color(0.42f, 0.58f, 1);
                                datosCrit[1].text = "CRIT\n" + (ally.Critical + 1).ToString();
                                break;
                            default:
                                datosCrit[1].color = new Color(0.42f, 0.58f, 1);
                                datosCrit[1].text = "CRIT\n" + (ally.Critical + 1).ToString();
                                break;
                        }
                        break;
                    // WIS at 15 previews HP only.
                    case "WIS":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "PV\n" + (ally.Hp + 1).ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                break;
                        }
                        break;
                }
            }
            // At level 20 every class previews HP; DEX adds dodge and RNG adds critical.
            if (ally.Level < 20 && levelTemp >= 20) {
                switch (ally.Class) {
                    case "STR":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "PV\n" + (ally.Hp + 1).ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                break;
                        }
                        break;

                    // DEX at 20 previews HP and dodge.
                    case "DEX":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDodge[1].color = new Color(0.42f, 0.58f, 1);
                                datosDodge[1].text = "DODGE\n" + (ally.Dodge + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "PV\n" + (ally.Hp + 1).ToString();
                                datosDodge[1].color = new Color(0.42f, 0.58f, 1);
                                datosDodge[1].text = "ESQ\n" + (ally.Dodge + 1).ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDodge[1].color = new Color(0.42f, 0.58f, 1);
                                datosDodge[1].text = "DODGE\n" + (ally.Dodge + 1).ToString();
                                break;
                        }
                        break;
                    // RNG at 20 previews HP and critical.
                    case "RNG":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosCrit[1].color = new Color(0.42f, 0.58f, 1);
                                datosCrit[1].text = "CRIT\n" + (ally.Critical + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "PV\n" + (ally.Hp + 1).ToString();
                                datosCrit[1].color = new Color(0.42f, 0.58f, 1);
                                datosCrit[1].text = "CRIT\n" + (ally.Critical + 1).ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosCrit[1].color = new Color(0.42f, 0.58f, 1);
                                datosCrit[1].text = "CRIT\n" + (ally.Critical + 1).ToString();
                                break;
                        }
                        break;
                    // WIS at 20 previews HP only, the same as STR.
                    case "WIS":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "PV\n" + (ally.Hp + 1).ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                break;
                        }
                        break;
                }
            }
            // Level 25 brings initiative to every class: STR gets it with HP, DEX and RNG with HP
            // and maximum damage, and WIS on its own.
            if (ally.Level < 25 && levelTemp >= 25) {
                switch (ally.Class) {
                    case "STR":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosInit[1].color = new Color(0.42f, 0.58f, 1);
                                datosInit[1].text = "INI\n" + (ally.Initiative + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "PV\n" + (ally.Hp + 1).ToString();
                                datosInit[1].color = new Color(0.42f, 0.58f, 1);
                                datosInit[1].text = "INI\n" + (ally.Initiative + 1).ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosInit[1].color = new Color(0.42f, 0.58f, 1);
                                datosInit[1].text = "INI\n" + (ally.Initiative + 1).ToString();
                                break;
                        }
                        break;

                    // DEX at 25 previews three labels: HP, maximum damage and initiative.
                    case "DEX":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                datosInit[1].color = new Color(0.42f, 0.58f, 1);
                                datosInit[1].text = "INI\n" + (ally.Initiative + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "PV\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DAÑO\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                datosInit[1].color = new Color(0.42f, 0.58f, 1);
                                datosInit[1].text = "INI\n" + (ally.Initiative + 1).ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                datosInit[1].color = new Color(0.42f, 0.58f, 1);
                                datosInit[1].text = "INI\n" + (ally.Initiative + 1).ToString();
                                break;
                        }
                        break;
                    // RNG at 25 previews the same three labels as DEX.
                    case "RNG":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                datosInit[1].color = new Color(0.42f, 0.58f, 1);
                                datosInit[1].text = "INI\n" + (ally.Initiative + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "PV\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DAÑO\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                datosInit[1].color = new Color(0.42f, 0.58f, 1);
                                datosInit[1].text = "INI\n" + (ally.Initiative + 1).ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                datosInit[1].color = new Color(0.42f, 0.58f, 1);
                                datosInit[1].text = "INI\n" + (ally.Initiative + 1).ToString();
                                break;
                        }
                        break;
                    // WIS at 25 previews initiative alone.
                    case "WIS":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosInit[1].color = new Color(0.42f, 0.58f, 1);
                                datosInit[1].text = "INI\n" + (ally.Initiative + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosInit[1].color = new Color(0.42f, 0.58f, 1);
                                datosInit[1].text = "INI\n" + (ally.Initiative + 1).ToString();
                                break;
                            default:
                                datosInit[1].color = new Color(0.42f, 0.58f, 1);
                                datosInit[1].text = "INI\n" + (ally.Initiative + 1).ToString();
                                break;
                        }
                        break;
                }
            }
            // At level 30, STR, DEX and RNG preview HP and critical, while WIS previews critical
            // only.
            if (ally.Level < 30 && levelTemp >= 30) {
                switch (ally.Class) {
                    case "STR":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosCrit[1].color = new Color(0.42f, 0.58f, 1);
                                datosCrit[1].text = "CRIT\n" + (ally.Critical + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "PV\n" + (ally.Hp + 1).ToString();
                                datosCrit[1].color = new Color(0.42f, 0.58f, 1);
                                datosCrit[1].text = "CRIT\n" + (ally.Critical + 1).ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosCrit[1].color = new Color(0.42f, 0.58f, 1);
                                datosCrit[1].text = "CRIT\n" + (ally.Critical + 1).ToString();
                                break;
                        }
                        break;

                    // DEX at 30 matches STR.
                    case "DEX":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosCrit[1].color = new Color(0.42f, 0.58f, 1);
                                datosCrit[1].text = "CRIT\n" + (ally.Critical + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "PV\n" + (ally.Hp + 1).ToString();
                                datosCrit[1].color = new Color(0.42f, 0.58f, 1);
                                datosCrit[1].text = "CRIT\n" + (ally.Critical + 1).ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosCrit[1].color = new Color(0.42f, 0.58f, 1);
                                datosCrit[1].text = "CRIT\n" + (ally.Critical + 1).ToString();
                                break;
                        }
                        break;
                    // RNG at 30 matches STR.
                    case "RNG":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosCrit[1].color = new Color(0.42f, 0.58f, 1);
                                datosCrit[1].text = "CRIT\n" + (ally.Critical + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "PV\n" + (ally.Hp + 1).ToString();
                                datosCrit[1].color = new Color(0.42f, 0.58f, 1);
                                datosCrit[1].text = "CRIT\n" + (ally.Critical + 1).ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosCrit[1].color = new Color(0.42f, 0.58f, 1);
                                datosCrit[1].text = "CRIT\n" + (ally.Critical + 1).ToString();
                                break;
                        }
                        break;
                    // WIS at 30 tints only the critical label.
                    case "WIS":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosCrit[1].color = new Color(0.42f, 0.58f, 1);
                                datosCrit[1].text = "CRIT\n" + (ally.Critical + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosCrit[1].color = new Color(0.42f, 0.58f, 1);
                                datosCrit[1].text = "CRIT\n" + (ally.Critical + 1).ToString();
                                break;
                            default:
                                datosCrit[1].color = new Color(0.42f, 0.58f, 1);
                                datosCrit[1].text = "CRIT\n" + (ally.Critical + 1).ToString();
                                break;
                        }
                        break;
                }
            }
            // At level 35, STR gets HP; DEX and RNG get HP and minimum damage, the damage form
            // last used at level 5; WIS gets initiative.
            if (ally.Level < 35 && levelTemp >= 35) {
                switch (ally.Class) {
                    case "STR":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "PV\n" + (ally.Hp + 1).ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                break;
                        }
                        break;

                    case "DEX":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                // The minimum-damage form returns here: MinDamage 5 and MaxDamage
                                // 9 would show 6 - 9.
                                datosDmg[1].text = "DMG\n" + (ally.MinDamage + 1).ToString() + " - " + ally.MaxDamage.ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "PV\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DAÑO\n" + (ally.MinDamage + 1).ToString() + " - " + ally.MaxDamage.ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + (ally.MinDamage + 1).ToString() + " - " + ally.MaxDamage.ToString();
                                break;
                        }
                        break;
                    // RNG at 35 matches DEX.
                    case "RNG":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + (ally.MinDamage + 1).ToString() + " - " + ally.MaxDamage.ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "PV\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DAÑO\n" + (ally.MinDamage + 1).ToString() + " - " + ally.MaxDamage.ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + (ally.MinDamage + 1).ToString() + " - " + ally.MaxDamage.ToString();
                                break;
                        }
                        break;
                    // WIS at 35 previews initiative only.
                    case "WIS":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosInit[1].color = new Color(0.42f, 0.58f, 1);
                                datosInit[1].text = "INI\n" + (ally.Initiative + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosInit[1].color = new Color(0.42f, 0.58f, 1);
                                datosInit[1].text = "INI\n" + (ally.Initiative + 1).ToString();
                                break;
                            default:
                                datosInit[1].color = new Color(0.42f, 0.58f, 1);
                                datosInit[1].text = "INI\n" + (ally.Initiative + 1).ToString();
                                break;
                        }
                        break;
                }
            }
            // Level 40 previews dodge for every class, and STR also gets HP.
            if (ally.Level < 40 && levelTemp >= 40) {
                switch (ally.Class) {
                    case "STR":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDodge[1].color = new Color(0.42f, 0.58f, 1);
                                datosDodge[1].text = "DODGE\n" + (ally.Dodge + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "PV\n" + (ally.Hp + 1).ToString();
                                datosDodge[1].color = new Color(0.42f, 0.58f, 1);
                                datosDodge[1].text = "ESQ\n" + (ally.Dodge + 1).ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDodge[1].color = new Color(0.42f, 0.58f, 1);
                                datosDodge[1].text = "DODGE\n" + (ally.Dodge + 1).ToString();
                                break;
                        }
                        break;

                    // DEX at 40 previews dodge alone.
                    case "DEX":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosDodge[1].color = new Color(0.42f, 0.58f, 1);
                                datosDodge[1].text = "DODGE\n" + (ally.Dodge + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosDodge[1].color = new Color(0.42f, 0.58f, 1);
                                datosDodge[1].text = "ESQ\n" + (ally.Dodge + 1).ToString();
                                break;
                            default:
                                datosDodge[1].color = new Color(0.42f, 0.58f, 1);
                                datosDodge[1].text = "DODGE\n" + (ally.Dodge + 1).ToString();
                                break;
                        }
                        break;
                    // RNG at 40 previews dodge alone.
                    case "RNG":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosDodge[1].color = new Color(0.42f, 0.58f, 1);
                                datosDodge[1].text = "DODGE\n" + (ally.Dodge + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosDodge[1].color = new Color(0.42f, 0.58f, 1);
                                datosDodge[1].text = "ESQ\n" + (ally.Dodge + 1).ToString();
                                break;
                            default:
                                datosDodge[1].color = new Color(0.42f, 0.58f, 1);
                                datosDodge[1].text = "DODGE\n" + (ally.Dodge + 1).ToString();
                                break;
                        }
                        break;
                    // WIS at 40 previews dodge alone.
                    case "WIS":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosDodge[1].color = new Color(0.42f, 0.58f, 1);
                                datosDodge[1].text = "DODGE\n" + (ally.Dodge + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosDodge[1].color = new Color(0.42f, 0.58f, 1);
                                datosDodge[1].text = "ESQ\n" + (ally.Dodge + 1).ToString();
                                break;
                            default:
                                datosDodge[1].color = new Color(0.42f, 0.58f, 1);
                                datosDodge[1].text = "DODGE\n" + (ally.Dodge + 1).ToString();
                                break;
                        }
                        break;
                }
            }
            // At level 45, STR previews HP and maximum damage, DEX adds dodge to those, RNG adds
            // critical, and WIS previews HP only.
            if (ally.Level < 45 && levelTemp >= 45) {
                switch (ally.Class) {
                    case "STR":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DAÑO\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                break;
                        }
                        break;

                    // DEX at 45 tints three labels: HP, maximum damage and dodge.
                    case "DEX":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                datosDodge[1].color = new Color(0.42f, 0.58f, 1);
                                datosDodge[1].text = "DODGE\n" + (ally.Dodge + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DAÑO\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                datosDodge[1].color = new Color(0.42f, 0.58f, 1);
                                datosDodge[1].text = "ESQ\n" + (ally.Dodge + 1).ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                datosDodge[1].color = new Color(0.42f, 0.58f, 1);
                                datosDodge[1].text = "DODGE\n" + (ally.Dodge + 1).ToString();
                                break;
                        }
                        break;
                    // RNG at 45 tints HP, maximum damage and critical.
                    case "RNG":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                datosCrit[1].color = new Color(0.42f, 0.58f, 1);
                                datosCrit[1].text = "CRIT\n" + (ally.Critical + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DAÑO\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                datosCrit[1].color = new Color(0.42f, 0.58f, 1);
                                datosCrit[1].text = "CRIT\n" + (ally.Critical + 1).ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                datosCrit[1].color = new Color(0.42f, 0.58f, 1);
                                datosCrit[1].text = "CRIT\n" + (ally.Critical + 1).ToString();
                                break;
                        }
                        break;
                    // WIS at 45 tints HP only.
                    case "WIS":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "PV\n" + (ally.Hp + 1).ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                break;
                        }
                        break;
                }
            }
            // Level 50 is the highest threshold and also the cap of the band loops, so it fires
            // only when the prediction lands exactly on 50. STR previews HP, maximum damage and
            // initiative. DEX and RNG preview HP and maximum damage, and WIS previews maximum
            // damage and initiative.
            if (ally.Level < 50 && levelTemp >= 50) {
                switch (ally.Class) {
                    case "STR":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                datosInit[1].color = new Color(0.42f, 0.58f, 1);
                                datosInit[1].text = "INI\n" + (ally.Initiative + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DAÑO\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                datosInit[1].color = new Color(0.42f, 0.58f, 1);
                                datosInit[1].text = "INI\n" + (ally.Initiative + 1).ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                datosInit[1].color = new Color(0.42f, 0.58f, 1);
                                datosInit[1].text = "INI\n" + (ally.Initiative + 1).ToString();
                                break;
                        }
                        break;

                    // DEX at 50 previews HP and maximum damage.
                    case "DEX":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DAÑO\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                break;
                        }
                        break;
                    // RNG at 50 previews the same pair as DEX.
                    case "RNG":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DAÑO\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                break;
                            default:
                                datosVida[1].color = new Color(0.42f, 0.58f, 1);
                                datosVida[1].text = "HP\n" + (ally.Hp + 1).ToString();
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                break;
                        }
                        break;
                    // WIS at 50 previews maximum damage and initiative, the same pair as at level
                    // 10.
                    case "WIS":
                        switch (Application.systemLanguage) {
                            case SystemLanguage.English:
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                datosInit[1].color = new Color(0.42f, 0.58f, 1);
                                datosInit[1].text = "INI\n" + (ally.Initiative + 1).ToString();
                                break;
                            case SystemLanguage.Spanish:
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DAÑO\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                datosInit[1].color = new Color(0.42f, 0.58f, 1);
                                datosInit[1].text = "INI\n" + (ally.Initiative + 1).ToString();
                                break;
                            default:
                                datosDmg[1].color = new Color(0.42f, 0.58f, 1);
                                datosDmg[1].text = "DMG\n" + ally.MinDamage.ToString() + " - " + (ally.MaxDamage + 1).ToString();
                                datosInit[1].color = new Color(0.42f, 0.58f, 1);
                                datosInit[1].text = "INI\n" + (ally.Initiative + 1).ToString();
                                break;
                        }
                        break;
                }
            }
        }

    }
}
