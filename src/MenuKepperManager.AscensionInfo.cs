/*
 * Fills the ascension info panel for the ally picked in the menu, and resets the training panel
 * that shares the same screen. ButtonOpenInfoInfoAscend first clears all ascension state: labels,
 * colours, goldAscension and currencyAscendId. It then switches the visible info panel, looks up
 * the ally, and only while its AscensionLvl is 0 picks one cost table from its Class string and
 * Tier. Each table writes owned/required labels from DataBase.currency, paints any short item red
 * and sets the slot icons. When every item, the gold and level 50 are met, it records the cost in
 * goldAscension and currencyAscendId and shows the accept button. Training slots, training gold
 * and the experience bar are reset last.
 */
using System.Linq;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public partial class MenuKepperManager : MonoBehaviour {

	/// <summary>
	/// Button handler for opening the ascension tab. It reads allySlotIdTemp, allyIdTemp and
	/// expRequiredTemp, which must already describe the selected ally. goldAscension and
	/// currencyAscendId end up holding the full cost only when the ally qualifies, and stay all
	/// zero otherwise.
	/// </summary>
	public void ButtonOpenInfoInfoAscend(){
		// Everything starts hidden. The level warning, the done label and the accept button are
		// switched on below only by the branch that applies, so a button shown for a previously
		// viewed ally can't stay visible.
		textLevelRequiredAscend.SetActive (false);
		textAscensionDone.SetActive (false);
		buttonAcceptAscend.SetActive (false);
		// Clearing the cost before any branch runs means every fall-through leaves the recorded
		// cost at zero rather than at the last ally's price. That covers an already ascended ally,
		// missing funds, and an unknown class or tier.
		goldAscension = 0;
		// Only colours are reset here, not texts. Each tier branch rewrites all five labels, and
		// red is then applied per item that falls short.
		for(int i = 0; i < textPriceT.Length; i++){
			textPriceT [i].color = Color.white;
		}
		textPriceAscend.color = Color.white;
		// currencyAscendId is indexed like spritesCurrencyAscend, so entry n holds an amount of
		// DataBase.currency[n + 21]: 1 pairs with 22, and 21 pairs with 42. Zeroing every entry
		// matters because each tier writes only its own few indices.
		for (int i = 0; i < currencyAscendId.Length; i++) {
			currencyAscendId [i] = 0;
		}
		// Only the ascension panel is shown; the training and spell info panels are hidden so the
		// tabs don't overlap.
		infoTraining.SetActive (false);
		infoSpells.SetActive (false);
		infoAscend.SetActive (true);
		m_infoTraining.SetActive (false);
		// A level-up that used orbs but was not accepted is handed to ButtonDeclineLevelUp before
		// the ally is read. Whatever that call changes is therefore already in place when level
		// and experience are checked below.
		if (!acceptLevelUp && orbsSpent > 0) {
			ButtonDeclineLevelUp ();
		}
		// The ally is found by matching the roster Id against the slot id at allyIdTemp.
		// FirstOrDefault yields null when nothing matches, and the AscensionLvl read on the next
		// line would then throw. The slot must therefore name an ally that is in
		// InitManager.allyRoster.
		Ally allyTemp = InitManager.allyRoster.Where (p => p.Id == allySlotIdTemp [allyIdTemp]).FirstOrDefault ();
		// Costs are shown only for an ally whose AscensionLvl is 0. Any other value takes the else
		// branch, which blanks the slots.
		if (allyTemp.AscensionLvl == 0) {
			// The level warning is shown independently of the funds. It is hidden again only if a
			// tier's full check passes, and that check already includes Level >= 50.
			if (allyTemp.Level < 50) {
				textLevelRequiredAscend.SetActive (true);
			}
			// Gold is currency index 0, and priceAscend is the same for every class and tier. Its
			// label turns red when the player holds less, but only the per-tier check decides
			// whether the button appears. A class string other than the four handled, or a tier
			// outside 1 to 5, matches no branch: labels and icons keep their previous contents and
			// the button stays hidden.
			if (DataBase.currency [0] < priceAscend) {
				textPriceAscend.color = Color.red;
			}
			// -------------------------------------------------- ASCEND STR -----------------------------------------------------
			if (allyTemp.Class == "STR") {
				// Every class repeats one tier pattern. Tiers 1 to 4 start with the shared item
				// DataBase.currency[42] (icon 21) and add one more class item per tier. Tier t
				// needs 5t of the shared item and of the first class item, then 5 less for each
				// following slot, e.g. tier 3 asks 15, 15, 10, 5 of currency 42, 22, 23, 24. For
				// STR the class items are currency 22 to 26, icons 1 to 5.
				if (allyTemp.Tier == 1) {
					//Cost
					textPriceAscend.text = priceAscend.ToString ();
					// Each label reads owned/required, e.g. 3/5 when the player holds 3 of
					// currency 42. The count comes straight from DataBase.currency, so it can
					// exceed the requirement, as in 8/5.
					textPriceT[0].text = DataBase.currency [42].ToString () + "/5";
					if (DataBase.currency [42] < 5) {
						textPriceT[0].color = Color.red;
					}
					// Second slot: the first STR item, currency 22, paired with icon 1 and
					// currencyAscendId[1].
					textPriceT[1].text = DataBase.currency [22].ToString () + "/5";
					if (DataBase.currency [22] < 5) {
						textPriceT[1].color = Color.red;
					}
					// Tier 1 uses only two slots, so the other three labels are blanked, and their
					// icons are set to icon 0 just below.
					textPriceT[2].text = "";
					textPriceT[3].text = "";
					textPriceT[4].text = "";
					//Sprites
					imgSlotsAscend [0].sprite = spritesCurrencyAscend [21];
					imgSlotsAscend [1].sprite = spritesCurrencyAscend [1];
					// Icon 0 fills every slot the current tier does not use.
					imgSlotsAscend [2].sprite = spritesCurrencyAscend [0];
					imgSlotsAscend [3].sprite = spritesCurrencyAscend [0];
					imgSlotsAscend [4].sprite = spritesCurrencyAscend [0];
					//Coin Check

					if (DataBase.currency [42] >= 5 && DataBase.currency [22] >= 5 &&
					    DataBase.currency [0] >= priceAscend && allyTemp.Level >= 50) {
						// Reached only when every item, the gold and the level all meet the
						// requirement at once. The cost recorded here matches the labels above:
						// priceAscend gold, 5 of currency 42 under index 21, and 5 of currency 22
						// under index 1.
						goldAscension = priceAscend;
						currencyAscendId [21] = 5;
						currencyAscendId [1] = 5;
						buttonAcceptAscend.SetActive (true);
						textLevelRequiredAscend.SetActive (false);
					}
				}
				// Tier 2 adds the second STR item at 5 and raises the first two items to 10, so it
				// fills three slots and blanks two.
				if (allyTemp.Tier == 2) {
					//Cost
					textPriceAscend.text = priceAscend.ToString ();
					textPriceT[0].text = DataBase.currency [42].ToString () + "/10";
					if (DataBase.currency [42] < 10) {
						textPriceT[0].color = Color.red;
					}
					textPriceT[1].text = DataBase.currency [22].ToString () + "/10";
					if (DataBase.currency [22] < 10) {
						textPriceT[1].color = Color.red;
					}
					// Third slot: currency 23, the next STR item, paired with icon 2 and
					// currencyAscendId[2].
					textPriceT[2].text = DataBase.currency [23].ToString () + "/5";
					if (DataBase.currency [23] < 5) {
						textPriceT[2].color = Color.red;
					}
					textPriceT[3].text = "";
					textPriceT[4].text = "";
					//Sprites
					imgSlotsAscend [0].sprite = spritesCurrencyAscend [21];
					imgSlotsAscend [1].sprite = spritesCurrencyAscend [1];
					imgSlotsAscend [2].sprite = spritesCurrencyAscend [2];
					imgSlotsAscend [3].sprite = spritesCurrencyAscend [0];
					imgSlotsAscend [4].sprite = spritesCurrencyAscend [0];
					//Coin Check

					if (DataBase.currency [42] >= 10 && DataBase.currency [22] >= 10 && DataBase.currency [23] >= 5 &&
					    DataBase.currency [0] >= priceAscend && allyTemp.Level >= 50) {
						// Example: holding 12, 10 and 5 of currencies 42, 22 and 23, plus enough
						// gold at level 50, passes. Holding 9 of currency 22 instead turns its
						// label red, keeps the button hidden and leaves goldAscension at 0.
						goldAscension = priceAscend;
						currencyAscendId [21] = 10;
						currencyAscendId [1] = 10;
						currencyAscendId [2] = 5;
						buttonAcceptAscend.SetActive (true);
						textLevelRequiredAscend.SetActive (false);
					}
				}
				// Tier 3 fills four slots with 15, 15, 10 and 5, leaving only the fifth label
				// blank.
				if (allyTemp.Tier == 3) {
					//Cost
					textPriceAscend.text = priceAscend.ToString ();
					textPriceT[0].text = DataBase.currency [42].ToString () + "/15";
					if (DataBase.currency [42] < 15) {
						textPriceT[0].color = Color.red;
					}
					textPriceT[1].text = DataBase.currency [22].ToString () + "/15";
					if (DataBase.currency [22] < 15) {
						textPriceT[1].color = Color.red;
					}
					textPriceT[2].text = DataBase.currency [23].ToString () + "/10";
					if (DataBase.currency [23] < 10) {
						textPriceT[2].color = Color.red;
					}
					// Fourth slot: currency 24, icon 3.
					textPriceT[3].text = DataBase.currency [24].ToString () + "/5";
					if (DataBase.currency [24] < 5) {
						textPriceT[3].color = Color.red;
					}
					textPriceT[4].text = "";
					//Sprites
					imgSlotsAscend [0].sprite = spritesCurrencyAscend [21];
					imgSlotsAscend [1].sprite = spritesCurrencyAscend [1];
					imgSlotsAscend [2].sprite = spritesCurrencyAscend [2];
					imgSlotsAscend [3].sprite = spritesCurrencyAscend [3];
					imgSlotsAscend [4].sprite = spritesCurrencyAscend [0];
					//Coin Check

					if (DataBase.currency [42] >= 15 && DataBase.currency [22] >= 15 && DataBase.currency [23] >= 10 &&
					    DataBase.currency [24] >= 5 && DataBase.currency [0] >= priceAscend && allyTemp.Level >= 50) {
						// The four recorded amounts total 45 items, plus priceAscend gold.
						goldAscension = priceAscend;
						currencyAscendId [21] = 15;
						currencyAscendId [1] = 15;
						currencyAscendId [2] = 10;
						currencyAscendId [3] = 5;
						buttonAcceptAscend.SetActive (true);
						textLevelRequiredAscend.SetActive (false);
					}
				}
				// Tier 4 is the first tier to use all five slots, so no label is blanked: 20, 20,
				// 15, 10 and 5 across currency 42 and 22 to 25.
				if (allyTemp.Tier == 4) {
					//Cost
					textPriceAscend.text = priceAscend.ToString ();
					textPriceT[0].text = DataBase.currency [42].ToString () + "/20";
					if (DataBase.currency [42] < 20) {
						textPriceT[0].color = Color.red;
					}
					textPriceT[1].text = DataBase.currency [22].ToString () + "/20";
					if (DataBase.currency [22] < 20) {
						textPriceT[1].color = Color.red;
					}
					textPriceT[2].text = DataBase.currency [23].ToString () + "/15";
					if (DataBase.currency [23] < 15) {
						textPriceT[2].color = Color.red;
					}
					textPriceT[3].text = DataBase.currency [24].ToString () + "/10";
					if (DataBase.currency [24] < 10) {
						textPriceT[3].color = Color.red;
					}
					// Fifth slot: currency 25, icon 4.
					textPriceT[4].text = DataBase.currency [25].ToString () + "/5";
					if (DataBase.currency [25] < 5) {
						textPriceT[4].color = Color.red;
					}
					//Sprites
					imgSlotsAscend [0].sprite = spritesCurrencyAscend [21];
					imgSlotsAscend [1].sprite = spritesCurrencyAscend [1];
					imgSlotsAscend [2].sprite = spritesCurrencyAscend [2];
					imgSlotsAscend [3].sprite = spritesCurrencyAscend [3];
					imgSlotsAscend [4].sprite = spritesCurrencyAscend [4];
					//Coin Check
					if (DataBase.currency [42] >= 20 && DataBase.currency [22] >= 20 && DataBase.currency [23] >= 15 &&
					    DataBase.currency [24] >= 10 && DataBase.currency [25] >= 5 && DataBase.currency [0] >= priceAscend && allyTemp.Level >= 50) {
						// For STR, currencyAscendId[4] is written only from tier 4 up. Lower tiers
						// rely on the reset at the top to keep it zero.
						goldAscension = priceAscend;
						currencyAscendId [21] = 20;
						currencyAscendId [1] = 20;
						currencyAscendId [2] = 15;
						currencyAscendId [3] = 10;
						currencyAscendId [4] = 5;
						buttonAcceptAscend.SetActive (true);
						textLevelRequiredAscend.SetActive (false);
					}
				}
				// Tier 5 shifts every slot. The shared currency 42 is no longer asked for, slot 0
				// now holds the first STR item, and the fifth slot brings in currency 26. All five
				// labels are written, so none is blanked.
				if (allyTemp.Tier == 5) {
					//Cost
					textPriceAscend.text = priceAscend.ToString ();
					// Here all labels are written before any colour check. The order differs from
					// tiers 1 to 4, but the result is the same because colours were reset to white
					// at the top.
					textPriceT[0].text = DataBase.currency [22].ToString () + "/25";
					textPriceT[1].text = DataBase.currency [23].ToString () + "/20";
					textPriceT[2].text = DataBase.currency [24].ToString () + "/15";
					textPriceT[3].text = DataBase.currency [25].ToString () + "/10";
					textPriceT[4].text = DataBase.currency [26].ToString () + "/5";
					if (DataBase.currency [22] < 25) {
						textPriceT[0].color = Color.red;
					}
					if (DataBase.currency [23] < 20) {
						textPriceT[1].color = Color.red;
					}
					if (DataBase.currency [24] < 15) {
						textPriceT[2].color = Color.red;
					}
					if (DataBase.currency [25] < 10) {
						textPriceT[3].color = Color.red;
					}
					if (DataBase.currency [26] < 5) {
						textPriceT[4].color = Color.red;
					}
					//Sprites
					imgSlotsAscend [0].sprite = spritesCurrencyAscend [1];
					imgSlotsAscend [1].sprite = spritesCurrencyAscend [2];
					imgSlotsAscend [2].sprite = spritesCurrencyAscend [3];
					imgSlotsAscend [3].sprite = spritesCurrencyAscend [4];
					imgSlotsAscend [4].sprite = spritesCurrencyAscend [5];
					//Coin Check
					if (DataBase.currency [22] >= 25 && DataBase.currency [23] >= 20 && DataBase.currency [24] >= 15 &&
					    DataBase.currency [25] >= 10 && DataBase.currency [26] >= 5 && DataBase.currency [0] >= priceAscend && allyTemp.Level >= 50) {
						// Recorded amounts are 25, 20, 15, 10 and 5 under indices 1 to 5, while
						// currencyAscendId[21] stays 0.
						goldAscension = priceAscend;
						currencyAscendId [1] = 25;
						currencyAscendId [2] = 20;
						currencyAscendId [3] = 15;
						currencyAscendId [4] = 10;
						currencyAscendId [5] = 5;
						buttonAcceptAscend.SetActive (true);
						textLevelRequiredAscend.SetActive (false);
					}
				}
			}
			// -------------------------------------------------- ASCEND DEX -----------------------------------------------------

			if (allyTemp.Class == "DEX") {
				// DEX repeats the STR layout with class items currency 27 to 31, and icons and
				// currencyAscendId indices 6 to 10. Only the indices differ.
				if (allyTemp.Tier == 1) {
					//Cost
					textPriceAscend.text = priceAscend.ToString ();
					textPriceT[0].text = DataBase.currency [42].ToString () + "/5";
					// At tier 1 the second slot is currency 27, matched to icon 6 (27 - 21).
					textPriceT[1].text = DataBase.currency [27].ToString () + "/5";
					textPriceT[2].text = "";
					textPriceT[3].text = "";
					textPriceT[4].text = "";
					if (DataBase.currency [42] < 5) {
						textPriceT[0].color = Color.red;
					}
					if (DataBase.currency [27] < 5) {
						textPriceT[1].color = Color.red;
					}
					//Sprites
					imgSlotsAscend [0].sprite = spritesCurrencyAscend [21];
					imgSlotsAscend [1].sprite = spritesCurrencyAscend [6];
					imgSlotsAscend [2].sprite = spritesCurrencyAscend [0];
					imgSlotsAscend [3].sprite = spritesCurrencyAscend [0];
					imgSlotsAscend [4].sprite = spritesCurrencyAscend [0];
					//Coin Check
					if (DataBase.currency [42] >= 5 && DataBase.currency [27] >= 5 &&
					    DataBase.currency [0] >= priceAscend && allyTemp.Level >= 50) {
						goldAscension = priceAscend;
						currencyAscendId [21] = 5;
						currencyAscendId [6] = 5;
						buttonAcceptAscend.SetActive (true);
						textLevelRequiredAscend.SetActive (false);
					}
				}
				// Tier 2 adds currency 28 (icon 7) at 5 and raises the first two items to 10.
				if (allyTemp.Tier == 2) {
					//Cost
					textPriceAscend.text = priceAscend.ToString ();
					textPriceT[0].text = DataBase.currency [42].ToString () + "/10";
					textPriceT[1].text = DataBase.currency [27].ToString () + "/10";
					textPriceT[2].text = DataBase.currency [28].ToString () + "/5";
					textPriceT[3].text = "";
					textPriceT[4].text = "";
					if (DataBase.currency [42] < 10) {
						textPriceT[0].color = Color.red;
					}
					if (DataBase.currency [27] < 10) {
						textPriceT[1].color = Color.red;
					}
					if (DataBase.currency [28] < 5) {
						textPriceT[2].color = Color.red;
					}
					//Sprites
					imgSlotsAscend [0].sprite = spritesCurrencyAscend [21];
					imgSlotsAscend [1].sprite = spritesCurrencyAscend [6];
					// Icon 7 pairs with currency 28, the same item recorded in currencyAscendId[7]
					// below.
					imgSlotsAscend [2].sprite = spritesCurrencyAscend [7];
					imgSlotsAscend [3].sprite = spritesCurrencyAscend [0];
					imgSlotsAscend [4].sprite = spritesCurrencyAscend [0];
					//Coin Check
					if (DataBase.currency [42] >= 10 && DataBase.currency [27] >= 10 && DataBase.currency [28] >= 5 &&
					    DataBase.currency [0] >= priceAscend && allyTemp.Level >= 50) {
						goldAscension = priceAscend;
						currencyAscendId [21] = 10;
						currencyAscendId [6] = 10;
						currencyAscendId [7] = 5;
						buttonAcceptAscend.SetActive (true);
						textLevelRequiredAscend.SetActive (false);
					}
				}
				// Tier 3 adds currency 29 (icon 8) at 5.
				if (allyTemp.Tier == 3) {
					//Cost
					textPriceAscend.text = priceAscend.ToString ();
					textPriceT[0].text = DataBase.currency [42].ToString () + "/15";
					textPriceT[1].text = DataBase.currency [27].ToString () + "/15";
					textPriceT[2].text = DataBase.currency [28].ToString () + "/10";
					textPriceT[3].text = DataBase.currency [29].ToString () + "/5";
					textPriceT[4].text = "";
					if (DataBase.currency [42] < 15) {
						textPriceT[0].color = Color.red;
					}
					if (DataBase.currency [27] < 15) {
						textPriceT[1].color = Color.red;
					}
					if (DataBase.currency [28] < 10) {
						textPriceT[2].color = Color.red;
					}
					if (DataBase.currency [29] < 5) {
						textPriceT[3].color = Color.red;
					}
					//Sprites
					imgSlotsAscend [0].sprite = spritesCurrencyAscend [21];
					imgSlotsAscend [1].sprite = spritesCurrencyAscend [6];
					imgSlotsAscend [2].sprite = spritesCurrencyAscend [7];
					imgSlotsAscend [3].sprite = spritesCurrencyAscend [8];
					imgSlotsAscend [4].sprite = spritesCurrencyAscend [0];
					//Coin Check
					if (DataBase.currency [42] >= 15 && DataBase.currency [27] >= 15 && DataBase.currency [28] >= 10 &&
					    DataBase.currency [29] >= 5 && DataBase.currency [0] >= priceAscend && allyTemp.Level >= 50) {
						goldAscension = priceAscend;
						currencyAscendId [21] = 15;
						currencyAscendId [6] = 15;
						currencyAscendId [7] = 10;
						currencyAscendId [8] = 5;
						buttonAcceptAscend.SetActive (true);
						textLevelRequiredAscend.SetActive (false);
					}
				}
				// Tier 4 adds currency 30 (icon 9) and fills all five slots.
				if (allyTemp.Tier == 4) {
					textPriceAscend.text = priceAscend.ToString ();
					textPriceT[0].text = DataBase.currency [42].ToString () + "/20";
					textPriceT[1].text = DataBase.currency [27].ToString () + "/20";
					textPriceT[2].text = DataBase.currency [28].ToString () + "/15";
					textPriceT[3].text = DataBase.currency [29].ToString () + "/10";
					textPriceT[4].text = DataBase.currency [30].ToString () + "/5";
					if (DataBase.currency [42] < 20) {
						textPriceT[0].color = Color.red;
					}
					if (DataBase.currency [27] < 20) {
						textPriceT[1].color = Color.red;
					}
					if (DataBase.currency [28] < 15) {
						textPriceT[2].color = Color.red;
					}
					if (DataBase.currency [29] < 10) {
						textPriceT[3].color = Color.red;
					}
					if (DataBase.currency [30] < 5) {
						textPriceT[4].color = Color.red;
					}
					//Sprites
					imgSlotsAscend [0].sprite = spritesCurrencyAscend [21];
					imgSlotsAscend [1].sprite = spritesCurrencyAscend [6];
					imgSlotsAscend [2].sprite = spritesCurrencyAscend [7];
					imgSlotsAscend [3].sprite = spritesCurrencyAscend [8];
					imgSlotsAscend [4].sprite = spritesCurrencyAscend [9];
					//Coin Check
					if (DataBase.currency [42] >= 20 && DataBase.currency [27] >= 20 && DataBase.currency [28] >= 15 &&
					    DataBase.currency [29] >= 10 && DataBase.currency [30] >= 5 && DataBase.currency [0] >= priceAscend && allyTemp.Level >= 50) {
						goldAscension = priceAscend;
						currencyAscendId [21] = 20;
						currencyAscendId [6] = 20;
						currencyAscendId [7] = 15;
						currencyAscendId [8] = 10;
						currencyAscendId [9] = 5;
						buttonAcceptAscend.SetActive (true);
						textLevelRequiredAscend.SetActive (false);
					}
				}
				// Tier 5 drops currency 42, moves slot 0 to currency 27, and ends with currency 31
				// (icon 10) at 5.
				if (allyTemp.Tier == 5) {
					//Cost
					textPriceAscend.text = priceAscend.ToString ();
					textPriceT[0].text = DataBase.currency [27].ToString () + "/25";
					textPriceT[1].text = DataBase.currency [28].ToString () + "/20";
					textPriceT[2].text = DataBase.currency [29].ToString () + "/15";
					textPriceT[3].text = DataBase.currency [30].ToString () + "/10";
					textPriceT[4].text = DataBase.currency [31].ToString () + "/5";
					if (DataBase.currency [27] < 25) {
						textPriceT[0].color = Color.red;
					}
					if (DataBase.currency [28] < 20) {
						textPriceT[1].color = Color.red;
					}
					if (DataBase.currency [29] < 15) {
						textPriceT[2].color = Color.red;
					}
					if (DataBase.currency [30] < 10) {
						textPriceT[3].color = Color.red;
					}
					if (DataBase.currency [31] < 5) {
						textPriceT[4].color = Color.red;
					}
					//Sprites
					imgSlotsAscend [0].sprite = spritesCurrencyAscend [6];
					// Icons 6 to 10 follow the DEX items in order, one per slot.
					imgSlotsAscend [1].sprite = spritesCurrencyAscend [7];
					imgSlotsAscend [2].sprite = spritesCurrencyAscend [8];
					imgSlotsAscend [3].sprite = spritesCurrencyAscend [9];
					imgSlotsAscend [4].sprite = spritesCurrencyAscend [10];
					//Coin Check
					if (DataBase.currency [27] >= 25 && DataBase.currency [28] >= 20 && DataBase.currency [29] >= 15 &&
					    DataBase.currency [30] >= 10 && DataBase.currency [31] >= 5 && DataBase.currency [0] >= priceAscend && allyTemp.Level >= 50) {
						goldAscension = priceAscend;
						currencyAscendId [6] = 25;
						currencyAscendId [7] = 20;
						currencyAscendId [8] = 15;
						currencyAscendId [9] = 10;
						currencyAscendId [10] = 5;
						buttonAcceptAscend.SetActive (true);
						textLevelRequiredAscend.SetActive (false);
					}
				}
			}
			// -------------------------------------------------- ASCEND RNG -----------------------------------------------------

			if (allyTemp.Class == "RNG") {
				// RNG follows the same tier pattern with class items currency 32 to 36, and icons
				// and currencyAscendId indices 11 to 15.
				if (allyTemp.Tier == 1) {
					//Cost
					textPriceAscend.text = priceAscend.ToString ();
					textPriceT[0].text = DataBase.currency [42].ToString () + "/5";
					// Tier 1 pairs currency 42 with currency 32, each at 5.
					textPriceT[1].text = DataBase.currency [32].ToString () + "/5";
					textPriceT[2].text = "";
					textPriceT[3].text = "";
					textPriceT[4].text = "";
					if (DataBase.currency [42] < 5) {
						textPriceT[0].color = Color.red;
					}
					if (DataBase.currency [32] < 5) {
						textPriceT[1].color = Color.red;
					}
					//Sprites
					imgSlotsAscend [0].sprite = spritesCurrencyAscend [21];
					// Icon 11 corresponds to currency 32 under the offset of 21.
					imgSlotsAscend [1].sprite = spritesCurrencyAscend [11];
					imgSlotsAscend [2].sprite = spritesCurrencyAscend [0];
					imgSlotsAscend [3].sprite = spritesCurrencyAscend [0];
					imgSlotsAscend [4].sprite = spritesCurrencyAscend [0];
					//Coin Check
					if (DataBase.currency [42] >= 5 && DataBase.currency [32] >= 5 &&
					    DataBase.currency [0] >= priceAscend && allyTemp.Level >= 50) {
						goldAscension = priceAscend;
						currencyAscendId [21] = 5;
						currencyAscendId [11] = 5;
						buttonAcceptAscend.SetActive (true);
						textLevelRequiredAscend.SetActive (false);
					}
				}
				if (allyTemp.Tier == 2) {
					//Cost
					textPriceAscend.text = priceAscend.ToString ();
					textPriceT[0].text = DataBase.currency [42].ToString () + "/10";
					textPriceT[1].text = DataBase.currency [32].ToString () + "/10";
					// Tier 2 adds currency 33 (icon 12) at 5.
					textPriceT[2].text = DataBase.currency [33].ToString () + "/5";
					textPriceT[3].text = "";
					textPriceT[4].text = "";
					if (DataBase.currency [42] < 10) {
						textPriceT[0].color = Color.red;
					}
					if (DataBase.currency [32] < 10) {
						textPriceT[1].color = Color.red;
					}
					if (DataBase.currency [33] < 5) {
						textPriceT[2].color = Color.red;
					}
					//Sprites
					imgSlotsAscend [0].sprite = spritesCurrencyAscend [21];
					imgSlotsAscend [1].sprite = spritesCurrencyAscend [11];
					imgSlotsAscend [2].sprite = spritesCurrencyAscend [12];
					imgSlotsAscend [3].sprite = spritesCurrencyAscend [0];
					imgSlotsAscend [4].sprite = spritesCurrencyAscend [0];
					//Coin Check
					if (DataBase.currency [42] >= 10 && DataBase.currency [32] >= 10 && DataBase.currency [33] >= 5 &&
					    DataBase.currency [0] >= priceAscend && allyTemp.Level >= 50) {
						goldAscension = priceAscend;
						currencyAscendId [21] = 10;
						currencyAscendId [11] = 10;
						currencyAscendId [12] = 5;
						buttonAcceptAscend.SetActive (true);
						textLevelRequiredAscend.SetActive (false);
					}
				}
				if (allyTemp.Tier == 3) {
					//Cost
					textPriceAscend.text = priceAscend.ToString ();
					textPriceT[0].text = DataBase.currency [42].ToString () + "/15";
					textPriceT[1].text = DataBase.currency [32].ToString () + "/15";
					textPriceT[2].text = DataBase.currency [33].ToString () + "/10";
					// Tier 3 adds currency 34 (icon 13) at 5.
					textPriceT[3].text = DataBase.currency [34].ToString () + "/5";
					textPriceT[4].text = "";
					if (DataBase.currency [42] < 15) {
						textPriceT[0].color = Color.red;
					}
					if (DataBase.currency [32] < 15) {
						textPriceT[1].color = Color.red;
					}
					if (DataBase.currency [33] < 10) {
						textPriceT[2].color = Color.red;
					}
					if (DataBase.currency [34] < 5) {
						textPriceT[3].color = Color.red;
					}
					//Sprites
					imgSlotsAscend [0].sprite = spritesCurrencyAscend [21];
					imgSlotsAscend [1].sprite = spritesCurrencyAscend [11];
					imgSlotsAscend [2].sprite = spritesCurrencyAscend [12];
					imgSlotsAscend [3].sprite = spritesCurrencyAscend [13];
					imgSlotsAscend [4].sprite = spritesCurrencyAscend [0];
					//Coin Check
					if (DataBase.currency [42] >= 15 && DataBase.currency [32] >= 15 && DataBase.currency [33] >= 10 &&
					    DataBase.currency [34] >= 5 && DataBase.currency [0] >= priceAscend && allyTemp.Level >= 50) {
						goldAscension = priceAscend;
						currencyAscendId [21] = 15;
						currencyAscendId [11] = 15;
						currencyAscendId [12] = 10;
						currencyAscendId [13] = 5;
						buttonAcceptAscend.SetActive (true);
						textLevelRequiredAscend.SetActive (false);
					}
				}
				if (allyTemp.Tier == 4) {
					textPriceAscend.text = priceAscend.ToString ();
					textPriceT[0].text = DataBase.currency [42].ToString () + "/20";
					textPriceT[1].text = DataBase.currency [32].ToString () + "/20";
					textPriceT[2].text = DataBase.currency [33].ToString () + "/15";
					textPriceT[3].text = DataBase.currency [34].ToString () + "/10";
					// Tier 4 adds currency 35 (icon 14), filling all five slots.
					textPriceT[4].text = DataBase.currency [35].ToString () + "/5";
					if (DataBase.currency [42] < 20) {
						textPriceT[0].color = Color.red;
					}
					if (DataBase.currency [32] < 20) {
						textPriceT[1].color = Color.red;
					}
					if (DataBase.currency [33] < 15) {
						textPriceT[2].color = Color.red;
					}
					if (DataBase.currency [34] < 10) {
						textPriceT[3].color = Color.red;
					}
					if (DataBase.currency [35] < 5) {
						textPriceT[4].color = Color.red;
					}
					//Sprites
					imgSlotsAscend [0].sprite = spritesCurrencyAscend [21];
					imgSlotsAscend [1].sprite = spritesCurrencyAscend [11];
					imgSlotsAscend [2].sprite = spritesCurrencyAscend [12];
					imgSlotsAscend [3].sprite = spritesCurrencyAscend [13];
					imgSlotsAscend [4].sprite = spritesCurrencyAscend [14];
					//Coin Check
					if (DataBase.currency [42] >= 20 && DataBase.currency [32] >= 20 && DataBase.currency [33] >= 15 &&
					    DataBase.currency [34] >= 10 && DataBase.currency [35] >= 5 && DataBase.currency [0] >= priceAscend && allyTemp.Level >= 50) {
						goldAscension = priceAscend;
						currencyAscendId [21] = 20;
						currencyAscendId [11] = 20;
						currencyAscendId [12] = 15;
						currencyAscendId [13] = 10;
						currencyAscendId [14] = 5;
						buttonAcceptAscend.SetActive (true);
						textLevelRequiredAscend.SetActive (false);
					}
				}
				// Tier 5 for RNG asks 25, 20, 15, 10 and 5 of currencies 32 to 36, with no shared
				// item.
				if (allyTemp.Tier == 5) {
					textPriceAscend.text = priceAscend.ToString ();
					textPriceT[0].text = DataBase.currency [32].ToString () + "/25";
					textPriceT[1].text = DataBase.currency [33].ToString () + "/20";
					textPriceT[2].text = DataBase.currency [34].ToString () + "/15";
					textPriceT[3].text = DataBase.currency [35].ToString () + "/10";
					textPriceT[4].text = DataBase.currency [36].ToString () + "/5";
					if (DataBase.currency [32] < 25) {
						textPriceT[0].color = Color.red;
					}
					if (DataBase.currency [33] < 20) {
						textPriceT[1].color = Color.red;
					}
					if (DataBase.currency [34] < 15) {
						textPriceT[2].color = Color.red;
					}
					if (DataBase.currency [35] < 10) {
						textPriceT[3].color = Color.red;
					}
					if (DataBase.currency [36] < 5) {
						textPriceT[4].color = Color.red;
					}
					// Icons 11 to 15: slots 0 to 4 each map to one RNG item in order.
					imgSlotsAscend [0].sprite = spritesCurrencyAscend [11];
					imgSlotsAscend [1].sprite = spritesCurrencyAscend [12];
					imgSlotsAscend [2].sprite = spritesCurrencyAscend [13];
					imgSlotsAscend [3].sprite = spritesCurrencyAscend [14];
					imgSlotsAscend [4].sprite = spritesCurrencyAscend [15];
					//Coin Check
					if (DataBase.currency [32] >= 25 && DataBase.currency [33] >= 20 && DataBase.currency [34] >= 15 &&
					    DataBase.currency [35] >= 10 && DataBase.currency [36] >= 5 && DataBase.currency [0] >= priceAscend && allyTemp.Level >= 50) {
						goldAscension = priceAscend;
						currencyAscendId [11] = 25;
						currencyAscendId [12] = 20;
						currencyAscendId [13] = 15;
						currencyAscendId [14] = 10;
						currencyAscendId [15] = 5;
						buttonAcceptAscend.SetActive (true);
						textLevelRequiredAscend.SetActive (false);
					}
				}
			}
			// -------------------------------------------------- ASCEND WIS -----------------------------------------------------
			if (allyTemp.Class == "WIS") {
				// WIS uses currency 37 to 41, with indices 16 to 20. This is the last class block
				// before the shared item at 42 (index 21).
				if (allyTemp.Tier == 1) {
					//Cost
					textPriceAscend.text = priceAscend.ToString ();
					textPriceT[0].text = DataBase.currency [42].ToString () + "/5";
					// Tier 1 asks 5 of currency 42 and 5 of currency 37.
					textPriceT[1].text = DataBase.currency [37].ToString () + "/5";
					textPriceT[2].text = "";
					textPriceT[3].text = "";
					textPriceT[4].text = "";
					if (DataBase.currency [42] < 5) {
						textPriceT[0].color = Color.red;
					}
					if (DataBase.currency [37] < 5) {
						textPriceT[1].color = Color.red;
					}
					//Sprites
					imgSlotsAscend [0].sprite = spritesCurrencyAscend [21];
					imgSlotsAscend [1].sprite = spritesCurrencyAscend [16];
					imgSlotsAscend [2].sprite = spritesCurrencyAscend [0];
					imgSlotsAscend [3].sprite = spritesCurrencyAscend [0];
					imgSlotsAscend [4].sprite = spritesCurrencyAscend [0];
					//Coin Check
					if (DataBase.currency [42] >= 5 && DataBase.currency [37] >= 5 &&
					    DataBase.currency [0] >= priceAscend && allyTemp.Level >= 50) {
						goldAscension = priceAscend;
						currencyAscendId [21] = 5;
						currencyAscendId [16] = 5;
						buttonAcceptAscend.SetActive (true);
						textLevelRequiredAscend.SetActive (false);
					}
				}
				if (allyTemp.Tier == 2) {
					//Cost
					textPriceAscend.text = priceAscend.ToString ();
					textPriceT[0].text = DataBase.currency [42].ToString () + "/10";
					textPriceT[1].text = DataBase.currency [37].ToString () + "/10";
					// Tier 2 adds currency 38 (icon 17) at 5.
					textPriceT[2].text = DataBase.currency [38].ToString () + "/5";
					textPriceT[3].text = "";
					textPriceT[4].text = "";
					if (DataBase.currency [42] < 10) {
						textPriceT[0].color = Color.red;
					}
					if (DataBase.currency [37] < 10) {
						textPriceT[1].color = Color.red;
					}
					if (DataBase.currency [38] < 5) {
						textPriceT[2].color = Color.red;
					}
					//Sprites
					imgSlotsAscend [0].sprite = spritesCurrencyAscend [21];
					imgSlotsAscend [1].sprite = spritesCurrencyAscend [16];
					imgSlotsAscend [2].sprite = spritesCurrencyAscend [17];
					imgSlotsAscend [3].sprite = spritesCurrencyAscend [0];
					imgSlotsAscend [4].sprite = spritesCurrencyAscend [0];
					//Coin Check
					if (DataBase.currency [42] >= 10 && DataBase.currency [37] >= 10 && DataBase.currency [38] >= 5 &&
					    DataBase.currency [0] >= priceAscend && allyTemp.Level >= 50) {
						goldAscension = priceAscend;
						currencyAscendId [21] = 10;
						currencyAscendId [16] = 10;
						currencyAscendId [17] = 5;
						buttonAcceptAscend.SetActive (true);
						textLevelRequiredAscend.SetActive (false);
					}
				}
				if (allyTemp.Tier == 3) {
					//Cost
					textPriceAscend.text = priceAscend.ToString ();
					textPriceT[0].text = DataBase.currency [42].ToString () + "/15";
					textPriceT[1].text = DataBase.currency [37].ToString () + "/15";
					textPriceT[2].text = DataBase.currency [38].ToString () + "/10";
					// Tier 3 adds currency 39 (icon 18) at 5.
					textPriceT[3].text = DataBase.currency [39].ToString () + "/5";
					textPriceT[4].text = "";
					if (DataBase.currency [42] < 15) {
						textPriceT[0].color = Color.red;
					}
					if (DataBase.currency [37] < 15) {
						textPriceT[1].color = Color.red;
					}
					if (DataBase.currency [38] < 10) {
						textPriceT[2].color = Color.red;
					}
					if (DataBase.currency [39] < 5) {
						textPriceT[3].color = Color.red;
					}
					//Sprites
					imgSlotsAscend [0].sprite = spritesCurrencyAscend [21];
					imgSlotsAscend [1].sprite = spritesCurrencyAscend [16];
					imgSlotsAscend [2].sprite = spritesCurrencyAscend [17];
					imgSlotsAscend [3].sprite = spritesCurrencyAscend [18];
					imgSlotsAscend [4].sprite = spritesCurrencyAscend [0];
					//Coin Check
					if (DataBase.currency [42] >= 15 && DataBase.currency [37] >= 15 && DataBase.currency [38] >= 10 &&
					    DataBase.currency [39] >= 5 && DataBase.currency [0] >= priceAscend && allyTemp.Level >= 50) {
						goldAscension = priceAscend;
						currencyAscendId [21] = 15;
						currencyAscendId [16] = 15;
						currencyAscendId [17] = 10;
						currencyAscendId [18] = 5;
						buttonAcceptAscend.SetActive (true);
						textLevelRequiredAscend.SetActive (false);
					}
				}
				if (allyTemp.Tier == 4) {
					textPriceAscend.text = priceAscend.ToString ();
					textPriceT[0].text = DataBase.currency [42].ToString () + "/20";
					textPriceT[1].text = DataBase.currency [37].ToString () + "/20";
					textPriceT[2].text = DataBase.currency [38].ToString () + "/15";
					textPriceT[3].text = DataBase.currency [39].ToString () + "/10";
					// Tier 4 adds currency 40 (icon 19) in the fifth slot.
					textPriceT[4].text = DataBase.currency [40].ToString () + "/5";
					if (DataBase.currency [42] < 20) {
						textPriceT[0].color = Color.red;
					}
					if (DataBase.currency [37] < 20) {
						textPriceT[1].color = Color.red;
					}
					if (DataBase.currency [38] < 15) {
						textPriceT[2].color = Color.red;
					}
					if (DataBase.currency [39] < 10) {
						textPriceT[3].color = Color.red;
					}
					if (DataBase.currency [40] < 5) {
						textPriceT[4].color = Color.red;
					}
					//Sprites
					imgSlotsAscend [0].sprite = spritesCurrencyAscend [21];
					imgSlotsAscend [1].sprite = spritesCurrencyAscend [16];
					imgSlotsAscend [2].sprite = spritesCurrencyAscend [17];
					imgSlotsAscend [3].sprite = spritesCurrencyAscend [18];
					imgSlotsAscend [4].sprite = spritesCurrencyAscend [19];
					//Coin Check
					if (DataBase.currency [42] >= 20 && DataBase.currency [37] >= 20 && DataBase.currency [38] >= 15 &&
					    DataBase.currency [39] >= 10 && DataBase.currency [40] >= 5 && DataBase.currency [0] >= priceAscend && allyTemp.Level >= 50) {
						goldAscension = priceAscend;
						currencyAscendId [21] = 20;
						currencyAscendId [16] = 20;
						currencyAscendId [17] = 15;
						currencyAscendId [18] = 10;
						currencyAscendId [19] = 5;
						buttonAcceptAscend.SetActive (true);
						textLevelRequiredAscend.SetActive (false);
					}
				}
				// Tier 5 for WIS reaches currency 41, the highest class index this method reads,
				// paired with icon and currencyAscendId index 20.
				if (allyTemp.Tier == 5) {
					textPriceAscend.text = priceAscend.ToString ();
					textPriceT[0].text = DataBase.currency [37].ToString () + "/25";
					textPriceT[1].text = DataBase.currency [38].ToString () + "/20";
					textPriceT[2].text = DataBase.currency [39].ToString () + "/15";
					textPriceT[3].text = DataBase.currency [40].ToString () + "/10";
					textPriceT[4].text = DataBase.currency [41].ToString () + "/5";
					if (DataBase.currency [37] < 25) {
						textPriceT[0].color = Color.red;
					}
					if (DataBase.currency [38] < 20) {
						textPriceT[1].color = Color.red;
					}
					if (DataBase.currency [39] < 15) {
						textPriceT[2].color = Color.red;
					}
					if (DataBase.currency [40] < 10) {
						textPriceT[3].color = Color.red;
					}
					if (DataBase.currency [41] < 5) {
						textPriceT[4].color = Color.red;
					}
					imgSlotsAscend [0].sprite = spritesCurrencyAscend [16];
					imgSlotsAscend [1].sprite = spritesCurrencyAscend [17];
					imgSlotsAscend [2].sprite = spritesCurrencyAscend [18];
					imgSlotsAscend [3].sprite = spritesCurrencyAscend [19];
					imgSlotsAscend [4].sprite = spritesCurrencyAscend [20];
					//Coin Check
					if (DataBase.currency [37] >= 25 && DataBase.currency [38] >= 20 && DataBase.currency [39] >= 15 &&
					    DataBase.currency [40] >= 10 && DataBase.currency [41] >= 5 && DataBase.currency [0] >= priceAscend && allyTemp.Level >= 50) {
						goldAscension = priceAscend;
						currencyAscendId [16] = 25;
						currencyAscendId [17] = 20;
						currencyAscendId [18] = 15;
						currencyAscendId [19] = 10;
						currencyAscendId [20] = 5;
						buttonAcceptAscend.SetActive (true);
						textLevelRequiredAscend.SetActive (false);
					}
				}
			}
		
		} else {
			//Cost
			textPriceAscend.text = "";
			// An ally whose AscensionLvl is not 0 gets no cost: every label is blanked and every
			// slot shows icon 0. The accept button, goldAscension and currencyAscendId stay as
			// reset at the top.
			textPriceT[0].text = "";
			textPriceT[1].text = "";
			textPriceT[2].text = "";
			textPriceT[3].text = "";
			textPriceT[4].text = "";
			//Sprites
			imgSlotsAscend [0].sprite = spritesCurrencyAscend [0];
			imgSlotsAscend [1].sprite = spritesCurrencyAscend [0];
			imgSlotsAscend [2].sprite = spritesCurrencyAscend [0];
			imgSlotsAscend [3].sprite = spritesCurrencyAscend [0];
			imgSlotsAscend [4].sprite = spritesCurrencyAscend [0];
		}
		// Only AscensionLvl exactly 1 shows the done label. A higher value leaves the blanked
		// panel with neither label visible.
		if (allyTemp.AscensionLvl == 1) {
			textAscensionDone.SetActive (true);
		}


		// Opening the ascension tab also drops any training selection: the three item slots go
		// back to id 0 and icon spritesTraining[0].
		itemIdSlotTraining [0] = 0;
		itemIdSlotTraining [1] = 0;
		itemIdSlotTraining [2] = 0;
		imgSlotTraining [0].sprite = spritesTraining[0];
		imgSlotTraining [1].sprite = spritesTraining[0];
		imgSlotTraining [2].sprite = spritesTraining[0];
		// With no training items chosen, both training buttons are hidden and the training gold is
		// cleared to match.
		acceptTraning.SetActive (false);
		cancelTraining.SetActive (false);
		goldTraining = 0;
		goldTrainingText.text = " ";
		textExp.text = "";
		// Remaining experience is expRequiredTemp minus the ally's Experience, e.g. 1200 - 300
		// shows Remaining Exp : 900. expRequiredTemp is not recomputed here, so it must already
		// belong to this ally.
		textExpRemaining.text = "Remaining Exp : " + (expRequiredTemp - allyTemp.Experience).ToString ();
		textLvlSiguiente.text = "";
		runesImg.sprite = runesSprite [0];
		// Both operands are cast to float, so the ratio is not truncated by integer division: 300
		// / 1200 fills a quarter of the bar. A zero expRequiredTemp gives a float infinity or NaN
		// rather than an exception.
		barExp.fillAmount = (float)allyTemp.Experience / (float)expRequiredTemp;

		// The loop bound is textSlotTraining.Length, but the loop also indexes
		// textExpSlotTraining, so that array must be at least as long.
		for (int i = 0; i < textSlotTraining.Length; i++) {
			textSlotTraining [i].text = "";
			textExpSlotTraining [i].text = "";
		}
	}
}
