/*
 * Applies an ally's banked experience to its level, in bands of ten levels up to a cap of 50, then
 * pays out the rewards for every multiple of five that the level crossed during the call. The ally
 * comes from the shared InitManager.allyRoster. Its Tier picks which five entries of
 * experienceRequiredforLvlUp price the bands, and its Class string picks which DataBase.currency
 * slots and which stats grow. Rewards come from comparing the level saved before any change with
 * the level after leveling and clamping, so each milestone pays once per crossing, and a call that
 * jumps several milestones pays all of them. For each milestone crossed it also calls
 * ImgRewardsInfo, shows the matching infoRewards object and rewrites three sets of stat labels in
 * the device language.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class MenuKepperManager : MonoBehaviour {
	/// <summary>
	/// Takes an ally Id, which is matched against each roster entry's Id rather than used as a
	/// position. Nothing is returned. The outcome is written into the ally's Level, Experience and
	/// stat fields, into the static DataBase.currency array, and into the reward and label UI.
	/// Leveling and currency payouts happen only for Tier values 1 to 5. Any other tier leaves
	/// Level unchanged, so none of the milestone blocks after the tier switch can fire either.
	/// </summary>
	private void ActuLvlAlly(int ally){
		// FirstOrDefault gives the type's default when no ally carries this Id. For a reference
		// type that is null, and reading Level on the next line throws NullReferenceException.
		// When several allies share an Id, only the first in roster order is processed.
		var obj = InitManager.allyRoster.Where(p=>p.Id == ally).FirstOrDefault();
		// This is the level before the call changes anything. Every reward test in the method has
		// the form lvl < milestone && obj.Level >= milestone, so a reward fires only when this
		// call moved the level across it. Calling again with no new experience grants nothing a
		// second time.
		var lvl = obj.Level;
		// Tier chooses a window of five thresholds, one per ten-level band: tier t reads
		// experienceRequiredforLvlUp[4t - 4] up to [4t]. Neighbouring tiers share their edge
		// entry; for example, index 4 prices tier 1's band 40-49 and tier 2's band 1-9. Tier 5
		// reads index 20, so the array must hold at least 21 entries.
		switch (obj.Tier)
		{
			// Tier 1 reads thresholds 0 to 4 for leveling and pays currency into slots 2, 7, 12,
			// 17 and 22, 27, 32, 37, depending on class.
			case 1:
				// This is the band of levels 1 to 9. An ally with Level 0 or below matches no
				// band, so its experience is never spent here. A Level of 50 or above skips every
				// band and is caught by the clamp further down. Level exactly 10 belongs to the
				// next band, not this one.
				if (obj.Level >= 1 && obj.Level < 10)
				{
					// salir stops the loop once the band's top level is reached, even if
					// experience remains, so the surplus is left for the next band to spend at its
					// own price. It is also what ends the loop if a threshold is zero or negative,
					// since Experience would then never drop below it.
					bool salir = false;
					// This is the same test as the loop condition. When experience is short, the
					// band does nothing and the later bands see the same Level, so none of them
					// match either.
					if (obj.Experience >= experienceRequiredforLvlUp[0])
					{
						// Each pass raises Level by exactly one, so within this band the loop runs
						// at most nine times before the top check below sets salir.
						while (obj.Experience >= experienceRequiredforLvlUp[0] && !salir)
						{
							// The top check comes before the subtraction, so reaching level 10 is
							// never charged an extra threshold. The pass that finds Level 10 only
							// sets the flag and spends nothing.
							if (obj.Level >= 10)
							{
								// Setting salir ends this band's loop without touching Experience.
								salir = true;
							}
							else
							{
								// One level costs the band's full threshold, taken from the
								// running total. Because this runs only while Experience is at
								// least the threshold, a positive threshold never drives
								// Experience below zero. Any remainder smaller than the threshold
								// stays banked for a later call.
								obj.Experience -= experienceRequiredforLvlUp[0];
								// Level rises one step per threshold paid and no level is skipped,
								// so every milestone is crossed in order even when many are passed
								// at once.
								obj.Level++;
							}
						}
					}
				}
				// The bands are separate ifs in rising order rather than else-ifs, which lets a
				// level that just reached 10 keep climbing here in the same call with the leftover
				// experience. Example with thresholds [0] = 100 and [1] = 150: Level 8 with 350
				// experience goes to 9 (250 left), then 10 (150 left), band 1 stops, and this band
				// takes it to 11 (0 left).
				if (obj.Level >= 10 && obj.Level < 20)
				{
					bool salir = false;
					if (obj.Experience >= experienceRequiredforLvlUp[1])
					{
						// This loop charges experienceRequiredforLvlUp[1] per level, so within a
						// tier the price of a level changes only at multiples of ten.
						while (obj.Experience >= experienceRequiredforLvlUp[1] && !salir)
						{
							if (obj.Level >= 20)
							{
								salir = true;
							}
							else
							{
								obj.Experience -= experienceRequiredforLvlUp[1];
								obj.Level++;
							}
						}
					}
				}
				// This is band 20 to 29 for tier 1, priced by index 2. It runs after band 10-19,
				// so experience that survived that band is spent here.
				if (obj.Level >= 20 && obj.Level < 30)
				{
					bool salir = false;
					if (obj.Experience >= experienceRequiredforLvlUp[2])
					{
						while (obj.Experience >= experienceRequiredforLvlUp[2] && !salir)
						{
							if (obj.Level >= 30)
							{
								salir = true;
							}
							else
							{
								// Levels 20 to 29 of tier 1 cost experienceRequiredforLvlUp[2]
								// each.
								obj.Experience -= experienceRequiredforLvlUp[2];
								obj.Level++;
							}
						}
					}
				}
				// This is band 30 to 39 for tier 1, priced by index 3.
				if (obj.Level >= 30 && obj.Level < 40)
				{
					bool salir = false;
					if (obj.Experience >= experienceRequiredforLvlUp[3])
					{
						while (obj.Experience >= experienceRequiredforLvlUp[3] && !salir)
						{
							if (obj.Level >= 40)
							{
								salir = true;
							}
							else
							{
								obj.Experience -= experienceRequiredforLvlUp[3];
								obj.Level++;
							}
						}
					}
				}
				// This is the final band for tier 1, priced by index 4, the same entry tier 2 uses
				// for its first band. Its loop halts at 50, so no band ever carries the level past
				// the cap.
				if (obj.Level >= 40 && obj.Level < 50)
				{
					bool salir = false;
					if (obj.Experience >= experienceRequiredforLvlUp[4])
					{
						while (obj.Experience >= experienceRequiredforLvlUp[4] && !salir)
						{
							if (obj.Level >= 50)
							{
								salir = true;
							}
							else
							{
								// Spending stops at Level 50 through salir, even when experience
								// still covers another threshold. The clamp below then discards
								// that surplus.
								obj.Experience -= experienceRequiredforLvlUp[4];
								obj.Level++;
							}
						}
					}
				}
				// Cap and reset. An ally brought to 50 by the last band loses its leftover
				// experience. One that arrived with a Level above 50 is pulled back to 50 with
				// Experience zeroed; such an ally has lvl above 50, so none of the reward tests
				// fire for it.
				if (obj.Level >= 50)
				{
					obj.Level = 50;
					obj.Experience = 0;
				}
				//Rewards 
				switch (obj.Class)
				{					
					// These are the currency rewards for tier 1. Each class has a main slot and a
					// secondary slot 20 higher: STR 2 and 22, DEX 7 and 27, RNG 12 and 32, WIS 17
					// and 37. Later tiers shift both slots up by one per tier, while currency[1]
					// is shared by every class and tier.
					case "STR":
						// Milestones are tested one by one, not as a chain. A jump from 3 to 12 in
						// one call runs both the 5 and the 10 block, adding 5 to currency[2] and 5
						// to currency[1].
						if (lvl < 5 && obj.Level >= 5)
						{
							// Slot 2 is tier 1 STR's main slot. The same level 5 block in tier 2
							// writes slot 3, and so on up to slot 6 in tier 5.
							DataBase.currency[2] = DataBase.currency[2] + 5;
						}
						if (lvl < 10 && obj.Level >= 10)
						{
							// currency[1] is paid at three milestones only: 5 at level 10, 10 at
							// level 25 and 20 at level 50. The amounts are the same in every class
							// and tier block.
							DataBase.currency[1] = DataBase.currency[1] + 5;
                        }
						if (lvl < 15 && obj.Level >= 15)
						{
							// The secondary slot is paid only at 15 (2) and 35 (3).
							DataBase.currency[22] = DataBase.currency[22] + 2;
						}
						if (lvl < 20 && obj.Level >= 20)
						{
							DataBase.currency[2] = DataBase.currency[2] + 5;
						}
						if (lvl < 25 && obj.Level >= 25)
						{
							DataBase.currency[1] = DataBase.currency[1] + 10;
						}
						if (lvl < 30 && obj.Level >= 30)
						{
							// The main slot gets 5 at levels 5, 20, 30, 40 and 45.
							DataBase.currency[2] = DataBase.currency[2] + 5;
						}
						if (lvl < 35 && obj.Level >= 35)
						{
							DataBase.currency[22] = DataBase.currency[22] + 3;
						}
						if (lvl < 40 && obj.Level >= 40)
						{
							DataBase.currency[2] = DataBase.currency[2] + 5;
						}
						if (lvl < 45 && obj.Level >= 45)
						{
							DataBase.currency[2] = DataBase.currency[2] + 5;
						}
						// Levels 40 and 45 each pay 5 to the main slot, so a climb from 38 to 47
						// adds 10 to currency[2].
						if (lvl < 50 && obj.Level >= 50)
						{
							// Over a full climb from below 5 to 50, a tier 1 STR ally adds 25 to
							// currency[2], 5 to currency[22] and 35 to currency[1]. Every other
							// class and tier block follows the same totals in its own slots.
							DataBase.currency[1] = DataBase.currency[1] + 20;
						}

						break;
					// DEX for tier 1 has the same schedule and amounts as STR, in slots 7 and 27.
					case "DEX":
						if (lvl < 5 && obj.Level >= 5)
						{
							DataBase.currency[7] = DataBase.currency[7] + 5;
                        }
						if (lvl < 10 && obj.Level >= 10)
						{
							DataBase.currency[1] = DataBase.currency[1] + 5;
                        }
						if (lvl < 15 && obj.Level >= 15)
						{
							DataBase.currency[27] = DataBase.currency[27] + 2;
                        }
						if (lvl < 20 && obj.Level >= 20)
						{
							DataBase.currency[7] = DataBase.currency[7] + 5;
                        }
						if (lvl < 25 && obj.Level >= 25)
						{
							DataBase.currency[1] = DataBase.currency[1] + 10;
                        }
						if (lvl < 30 && obj.Level >= 30)
						{
							DataBase.currency[7] = DataBase.currency[7] + 5;
                        }
						if (lvl < 35 && obj.Level >= 35)
						{
							DataBase.currency[27] = DataBase.currency[27] + 3;
                        }
						if (lvl < 40 && obj.Level >= 40)
						{
							DataBase.currency[7] = DataBase.currency[7] + 5;
                        }
						if (lvl < 45 && obj.Level >= 45)
						{
							DataBase.currency[7] = DataBase.currency[7] + 5;
                        }
						if (lvl < 50 && obj.Level >= 50)
						{
							DataBase.currency[1] = DataBase.currency[1] + 20;
                        }

						break;
					// RNG for tier 1 has the same schedule, in slots 12 and 32.
					case "RNG":
						if (lvl < 5 && obj.Level >= 5)
						{
							DataBase.currency[12] = DataBase.currency[12] + 5;
						}
						if (lvl < 10 && obj.Level >= 10)
						{
							DataBase.currency[1] = DataBase.currency[1] + 5;
						}
						if (lvl < 15 && obj.Level >= 15)
						{
							DataBase.currency[32] = DataBase.currency[32] + 2;
						}
						if (lvl < 20 && obj.Level >= 20)
						{
							DataBase.currency[12] = DataBase.currency[12] + 5;
						}
						if (lvl < 25 && obj.Level >= 25)
						{
							DataBase.currency[1] = DataBase.currency[1] + 10;
						}
						if (lvl < 30 && obj.Level >= 30)
						{
							DataBase.currency[12] = DataBase.currency[12] + 5;
						}
						if (lvl < 35 && obj.Level >= 35)
						{
							DataBase.currency[32] = DataBase.currency[32] + 3;
						}
						if (lvl < 40 && obj.Level >= 40)
						{
							DataBase.currency[12] = DataBase.currency[12] + 5;
						}
						if (lvl < 45 && obj.Level >= 45)
						{
							DataBase.currency[12] = DataBase.currency[12] + 5;
						}
						if (lvl < 50 && obj.Level >= 50)
						{
							DataBase.currency[1] = DataBase.currency[1] + 20;
						}

						break;
					// WIS for tier 1 has the same schedule, in slots 17 and 37. A Class string
					// matching none of the four cases leaves this switch with no currency paid,
					// even though it still leveled above.
					case "WIS":
						if (lvl < 5 && obj.Level >= 5)
						{
							DataBase.currency[17] = DataBase.currency[17] + 5;
                        }
						if (lvl < 10 && obj.Level >= 10)
						{
							DataBase.currency[1] = DataBase.currency[1] + 5;
                        }
						if (lvl < 15 && obj.Level >= 15)
						{
							DataBase.currency[37] = DataBase.currency[37] + 2;
                        }
						if (lvl < 20 && obj.Level >= 20)
						{
							DataBase.currency[17] = DataBase.currency[17] + 5;
                        }
						if (lvl < 25 && obj.Level >= 25)
						{
							DataBase.currency[1] = DataBase.currency[1] + 10;
                        }
						if (lvl < 30 && obj.Level >= 30)
						{
							DataBase.currency[17] = DataBase.currency[17] + 5;
                        }
						if (lvl < 35 && obj.Level >= 35)
						{
							DataBase.currency[37] = DataBase.currency[37] + 3;
                        }
						if (lvl < 40 && obj.Level >= 40)
						{
							DataBase.currency[17] = DataBase.currency[17] + 5;
                        }
						if (lvl < 45 && obj.Level >= 45)
						{
							DataBase.currency[17] = DataBase.currency[17] + 5;
                        }
						if (lvl < 50 && obj.Level >= 50)
						{
							DataBase.currency[1] = DataBase.currency[1] + 20;
                        }

						break;

				}
				// This ends tier 1. The stat rewards and label updates after the outer switch are
				// the same for every tier and depend only on class and milestone.
				break;
            // Tier 2 runs the same five bands with thresholds shifted by four, reading indices 4
            // to 8.
            case 2:
				if (obj.Level >= 1 && obj.Level < 10)
				{
					bool salir = false;
					// Tier 2's band 1-9 reuses index 4, the price tier 1 pays for levels 40-49.
					if (obj.Experience >= experienceRequiredforLvlUp[4])
					{
						while (obj.Experience >= experienceRequiredforLvlUp[4] && !salir)
						{
							if (obj.Level >= 10)
							{
								salir = true;
							}
							else
							{
								// As in tier 1, the subtraction happens only after the top check,
								// so leaving the band costs nothing extra.
								obj.Experience -= experienceRequiredforLvlUp[4];
								obj.Level++;
							}
						}
					}
				}
				// This is band 10 to 19 for tier 2, priced by index 5. It is entered in the same
				// call if the band above reached 10.
				if (obj.Level >= 10 && obj.Level < 20)
				{
					
					bool salir = false;
					if (obj.Experience >= experienceRequiredforLvlUp[5])
					{
						while (obj.Experience >= experienceRequiredforLvlUp[5] && !salir)
						{
							if (obj.Level >= 20)
							{
								salir = true;
							}
							else
							{
								obj.Experience -= experienceRequiredforLvlUp[5];
								obj.Level++;
							}
						}
					}
				}
				if (obj.Level >= 20 && obj.Level < 30)
				{
					
					bool salir = false;
					if (obj.Experience >= experienceRequiredforLvlUp[6])
					{
						while (obj.Experience >= experienceRequiredforLvlUp[6] && !salir)
						{
							if (obj.Level >= 30)
							{
								salir = true;
							}
							else
							{
								obj.Experience -= experienceRequiredforLvlUp[6];
								obj.Level++;
							}
						}
					}
				}
				if (obj.Level >= 30 && obj.Level < 40)
				{
					
					bool salir = false;
					if (obj.Experience >= experienceRequiredforLvlUp[7])
					{
						while (obj.Experience >= experienceRequiredforLvlUp[7] && !salir)
						{
							if (obj.Level >= 40)
							{
								salir = true;
							}
							else
							{
								obj.Experience -= experienceRequiredforLvlUp[7];
								obj.Level++;
							}
						}
					}
				}
				if (obj.Level >= 40 && obj.Level < 50)
				{
					
					bool salir = false;
					if (obj.Experience >= experienceRequiredforLvlUp[8])
					{
						while (obj.Experience >= experienceRequiredforLvlUp[8] && !salir)
						{
							if (obj.Level >= 50)
							{
								salir = true;
							}
							else
							{
								obj.Experience -= experienceRequiredforLvlUp[8];
								obj.Level++;
							}
						}
					}
				}
				// This is the same cap and reset as tier 1. It runs before the currency checks
				// read obj.Level, so a capped level still counts as reaching 50.
				if (obj.Level >= 50)
				{
					obj.Level = 50;
					obj.Experience = 0;
				}
				
				// Tier 2 currency slots are STR 3 and 23, DEX 8 and 28, RNG 13 and 33, WIS 18 and
				// 38, with the same milestones and amounts as tier 1.
				switch (obj.Class)
				{
                        case "STR":
						if (lvl < 5 && obj.Level >= 5)
						{
							DataBase.currency[3] = DataBase.currency[3] + 5;
						}
						if (lvl < 10 && obj.Level >= 10)
						{
							DataBase.currency[1] = DataBase.currency[1] + 5;
						}
						if (lvl < 15 && obj.Level >= 15)
						{
							DataBase.currency[23] = DataBase.currency[23] + 2;
						}
						if (lvl < 20 && obj.Level >= 20)
						{
							DataBase.currency[3] = DataBase.currency[3] + 5;
						}
						if (lvl < 25 && obj.Level >= 25)
						{
							DataBase.currency[1] = DataBase.currency[1] + 10;
						}
						if (lvl < 30 && obj.Level >= 30)
						{
							DataBase.currency[3] = DataBase.currency[3] + 5;
						}
						if (lvl < 35 && obj.Level >= 35)
						{
							DataBase.currency[23] = DataBase.currency[23] + 3;
						}
						if (lvl < 40 && obj.Level >= 40)
						{
							DataBase.currency[3] = DataBase.currency[3] + 5;
						}
						if (lvl < 45 && obj.Level >= 45)
						{
							DataBase.currency[3] = DataBase.currency[3] + 5;
						}
						if (lvl < 50 && obj.Level >= 50)
						{
							DataBase.currency[1] = DataBase.currency[1] + 20;
						}

						break;
                        case "DEX":
						if (lvl < 5 && obj.Level >= 5)
						{
							DataBase.currency[8] = DataBase.currency[8] + 5;
                        }
						if (lvl < 10 && obj.Level >= 10)
						{
							DataBase.currency[1] = DataBase.currency[1] + 5;
                        }
						if (lvl < 15 && obj.Level >= 15)
						{
							DataBase.currency[28] = DataBase.currency[28] + 2;
                        }
						if (lvl < 20 && obj.Level >= 20)
						{
							DataBase.currency[8] = DataBase.currency[8] + 5;
                        }
						if (lvl < 25 && obj.Level >= 25)
						{
							DataBase.currency[1] = DataBase.currency[1] + 10;
                        }
						if (lvl < 30 && obj.Level >= 30)
						{
							DataBase.currency[8] = DataBase.currency[8] + 5;
                        }
						if (lvl < 35 && obj.Level >= 35)
						{
							DataBase.currency[28] = DataBase.currency[28] + 3;
                        }
						if (lvl < 40 && obj.Level >= 40)
						{
							DataBase.currency[8] = DataBase.currency[8] + 5;
                        }
						if (lvl < 45 && obj.Level >= 45)
						{
							DataBase.currency[8] = DataBase.currency[8] + 5;
                        }
						if (lvl < 50 && obj.Level >= 50)
						{
							DataBase.currency[1] = DataBase.currency[1] + 20;
                        }

						break;
					case "RNG":
						if (lvl < 5 && obj.Level >= 5)
						{
							DataBase.currency[13] = DataBase.currency[13] + 5;
						}
						if (lvl < 10 && obj.Level >= 10)
						{
							DataBase.currency[1] = DataBase.currency[1] + 5;
						}
						if (lvl < 15 && obj.Level >= 15)
						{
							DataBase.currency[33] = DataBase.currency[33] + 2;
						}
						if (lvl < 20 && obj.Level >= 20)
						{
							DataBase.currency[13] = DataBase.currency[13] + 5;
						}
						if (lvl < 25 && obj.Level >= 25)
						{
							DataBase.currency[1] = DataBase.currency[1] + 10;
						}
						if (lvl < 30 && obj.Level >= 30)
						{
							DataBase.currency[13] = DataBase.currency[13] + 5;
						}
						if (lvl < 35 && obj.Level >= 35)
						{
							DataBase.currency[33] = DataBase.currency[33] + 3;
						}
						if (lvl < 40 && obj.Level >= 40)
						{
							DataBase.currency[13] = DataBase.currency[13] + 5;
						}
						if (lvl < 45 && obj.Level >= 45)
						{
							DataBase.currency[13] = DataBase.currency[13] + 5;
						}
						if (lvl < 50 && obj.Level >= 50)
						{
							DataBase.currency[1] = DataBase.currency[1] + 20;
						}

						break;
                        case "WIS":
						if (lvl < 5 && obj.Level >= 5)
						{
							DataBase.currency[18] = DataBase.currency[18] + 5;
                        }
						if (lvl < 10 && obj.Level >= 10)
						{
							DataBase.currency[1] = DataBase.currency[1] + 5;
                        }
						if (lvl < 15 && obj.Level >= 15)
						{
							DataBase.currency[38] = DataBase.currency[38] + 2;
                        }
						if (lvl < 20 && obj.Level >= 20)
						{
							DataBase.currency[18] = DataBase.currency[18] + 5;
                        }
						if (lvl < 25 && obj.Level >= 25)
						{
							DataBase.currency[1] = DataBase.currency[1] + 10;
                        }
						if (lvl < 30 && obj.Level >= 30)
						{
							DataBase.currency[18] = DataBase.currency[18] + 5;
                        }
						if (lvl < 35 && obj.Level >= 35)
						{
							DataBase.currency[38] = DataBase.currency[38] + 3;
                        }
						if (lvl < 40 && obj.Level >= 40)
						{
							DataBase.currency[18] = DataBase.currency[18] + 5;
                        }
						if (lvl < 45 && obj.Level >= 45)
						{
							DataBase.currency[18] = DataBase.currency[18] + 5;
                        }
						if (lvl < 50 && obj.Level >= 50)
						{
							DataBase.currency[1] = DataBase.currency[1] + 20;
                        }

						break;

				}
				break;

				// Tier 3 reads thresholds 8 to 12. Index 8 is shared with tier 2's last band and
				// index 12 with tier 4's first.
				case 3:
				if (obj.Level >= 1 && obj.Level < 10)
				{
					
					bool salir = false;
					// The check and the loop read index 8, which tier 2 used for levels 40-49.
					if (obj.Experience >= experienceRequiredforLvlUp[8])
					{
						while (obj.Experience >= experienceRequiredforLvlUp[8] && !salir)
						{
							if (obj.Level >= 10)
							{
								salir = true;
							}
							else
							{
								obj.Experience -= experienceRequiredforLvlUp[8];
								obj.Level++;
							}
						}
					}
				}
				// This is tier 3's band 10 to 19, priced by index 9.
				if (obj.Level >= 10 && obj.Level < 20)
				{
					
					bool salir = false;
					if (obj.Experience >= experienceRequiredforLvlUp[9])
					{
						while (obj.Experience >= experienceRequiredforLvlUp[9] && !salir)
						{
							if (obj.Level >= 20)
							{
								salir = true;
							}
							else
							{
								obj.Experience -= experienceRequiredforLvlUp[9];
								obj.Level++;
							}
						}
					}
				}
				if (obj.Level >= 20 && obj.Level < 30)
				{
					
					bool salir = false;
					if (obj.Experience >= experienceRequiredforLvlUp[10])
					{
						while (obj.Experience >= experienceRequiredforLvlUp[10] && !salir)
						{
							if (obj.Level >= 30)
							{
								salir = true;
							}
							else
							{
								obj.Experience -= experienceRequiredforLvlUp[10];
								obj.Level++;
							}
						}
					}
				}
				if (obj.Level >= 30 && obj.Level < 40)
				{
					
					bool salir = false;
					if (obj.Experience >= experienceRequiredforLvlUp[11])
					{
						while (obj.Experience >= experienceRequiredforLvlUp[11] && !salir)
						{
							if (obj.Level >= 40)
							{
								salir = true;
							}
							else
							{
								obj.Experience -= experienceRequiredforLvlUp[11];
								obj.Level++;
							}
						}
					}
				}
				if (obj.Level >= 40 && obj.Level < 50)
				{
					
					bool salir = false;
					if (obj.Experience >= experienceRequiredforLvlUp[12])
					{
						while (obj.Experience >= experienceRequiredforLvlUp[12] && !salir)
						{
							if (obj.Level >= 50)
							{
								salir = true;
							}
							else
							{
								obj.Experience -= experienceRequiredforLvlUp[12];
								obj.Level++;
							}
						}
					}
				}
				if (obj.Level >= 50)
				{
					obj.Level = 50;
					obj.Experience = 0;
				}
				
				// Tier 3 currency slots are STR 4 and 24, DEX 9 and 29, RNG 14 and 34, WIS 19 and
				// 39.
				switch (obj.Class)
				{
                        case "STR":
						if (lvl < 5 && obj.Level >= 5)
						{
							DataBase.currency[4] = DataBase.currency[4] + 5;
						}
						if (lvl < 10 && obj.Level >= 10)
						{
							DataBase.currency[1] = DataBase.currency[1] + 5;
						}
						if (lvl < 15 && obj.Level >= 15)
						{
							DataBase.currency[24] = DataBase.currency[24] + 2;
						}
						if (lvl < 20 && obj.Level >= 20)
						{
							DataBase.currency[4] = DataBase.currency[4] + 5;
						}
						if (lvl < 25 && obj.Level >= 25)
						{
							DataBase.currency[1] = DataBase.currency[1] + 10;
						}
						if (lvl < 30 && obj.Level >= 30)
						{
							DataBase.currency[4] = DataBase.currency[4] + 5;
						}
						if (lvl < 35 && obj.Level >= 35)
						{
							DataBase.currency[24] = DataBase.currency[24] + 3;
						}
						if (lvl < 40 && obj.Level >= 40)
						{
							DataBase.currency[4] = DataBase.currency[4] + 5;
						}
						if (lvl < 45 && obj.Level >= 45)
						{
							DataBase.currency[4] = DataBase.currency[4] + 5;
						}
						if (lvl < 50 && obj.Level >= 50)
						{
							DataBase.currency[1] = DataBase.currency[1] + 20;
						}

						break;
                        case "DEX":
						if (lvl < 5 && obj.Level >= 5)
						{
							DataBase.currency[9] = DataBase.currency[9] + 5;
                        }
						if (lvl < 10 && obj.Level >= 10)
						{
							DataBase.currency[1] = DataBase.currency[1] + 5;
                        }
						if (lvl < 15 && obj.Level >= 15)
						{
							DataBase.currency[29] = DataBase.currency[29] + 2;
                        }
						if (lvl < 20 && obj.Level >= 20)
						{
							DataBase.currency[9] = DataBase.currency[9] + 5;
                        }
						if (lvl < 25 && obj.Level >= 25)
						{
							DataBase.currency[1] = DataBase.currency[1] + 10;
                        }
						if (lvl < 30 && obj.Level >= 30)
						{
							DataBase.currency[9] = DataBase.currency[9] + 5;
                        }
						if (lvl < 35 && obj.Level >= 35)
						{
							DataBase.currency[29] = DataBase.currency[29] + 3;
                        }
						if (lvl < 40 && obj.Level >= 40)
						{
							DataBase.currency[9] = DataBase.currency[9] + 5;
                        }
						if (lvl < 45 && obj.Level >= 45)
						{
							DataBase.currency[9] = DataBase.currency[9] + 5;
                        }
						if (lvl < 50 && obj.Level >= 50)
						{
							DataBase.currency[1] = DataBase.currency[1] + 20;
                        }

						break;
					case "RNG":
						if (lvl < 5 && obj.Level >= 5)
						{
							DataBase.currency[14] = DataBase.currency[14] + 5;
						}
						if (lvl < 10 && obj.Level >= 10)
						{
							DataBase.currency[1] = DataBase.currency[1] + 5;
						}
						if (lvl < 15 && obj.Level >= 15)
						{
							DataBase.currency[34] = DataBase.currency[34] + 2;
						}
						if (lvl < 20 && obj.Level >= 20)
						{
							DataBase.currency[14] = DataBase.currency[14] + 5;
						}
						if (lvl < 25 && obj.Level >= 25)
						{
							DataBase.currency[1] = DataBase.currency[1] + 10;
						}
						if (lvl < 30 && obj.Level >= 30)
						{
							DataBase.currency[14] = DataBase.currency[14] + 5;
						}
						if (lvl < 35 && obj.Level >= 35)
						{
							DataBase.currency[34] = DataBase.currency[34] + 3;
						}
						if (lvl < 40 && obj.Level >= 40)
						{
							DataBase.currency[14] = DataBase.currency[14] + 5;
						}
						if (lvl < 45 && obj.Level >= 45)
						{
							DataBase.currency[14] = DataBase.currency[14] + 5;
						}
						if (lvl < 50 && obj.Level >= 50)
						{
							DataBase.currency[1] = DataBase.currency[1] + 20;
						}

						break;
                        case "WIS":
						if (lvl < 5 && obj.Level >= 5)
						{
							DataBase.currency[19] = DataBase.currency[19] + 5;
                        }
						if (lvl < 10 && obj.Level >= 10)
						{
							DataBase.currency[1] = DataBase.currency[1] + 5;
                        }
						if (lvl < 15 && obj.Level >= 15)
						{
							DataBase.currency[39] = DataBase.currency[39] + 2;
                        }
						if (lvl < 20 && obj.Level >= 20)
						{
							DataBase.currency[19] = DataBase.currency[19] + 5;
                        }
						if (lvl < 25 && obj.Level >= 25)
						{
							DataBase.currency[1] = DataBase.currency[1] + 10;
                        }
						if (lvl < 30 && obj.Level >= 30)
						{
							DataBase.currency[19] = DataBase.currency[19] + 5;
                        }
						if (lvl < 35 && obj.Level >= 35)
						{
							DataBase.currency[39] = DataBase.currency[39] + 3;
                        }
						if (lvl < 40 && obj.Level >= 40)
						{
							DataBase.currency[19] = DataBase.currency[19] + 5;
                        }
						if (lvl < 45 && obj.Level >= 45)
						{
							DataBase.currency[19] = DataBase.currency[19] + 5;
                        }
						if (lvl < 50 && obj.Level >= 50)
						{
							DataBase.currency[1] = DataBase.currency[1] + 20;
                        }

						break;

				}
				break;

				// Tier 4 reads thresholds 12 to 16.
				case 4:
				if (obj.Level >= 1 && obj.Level < 10)
				{
					
					bool salir = false;
					// Index 12 also prices tier 3's band 40 to 49.
					if (obj.Experience >= experienceRequiredforLvlUp[12])
					{
						while (obj.Experience >= experienceRequiredforLvlUp[12] && !salir)
						{
							if (obj.Level >= 10)
							{
								salir = true;
							}
							else
							{
								obj.Experience -= experienceRequiredforLvlUp[12];
								obj.Level++;
							}
						}
					}
				}
				if (obj.Level >= 10 && obj.Level < 20)
				{
					
					bool salir = false;
					if (obj.Experience >= experienceRequiredforLvlUp[13])
					{
						while (obj.Experience >= experienceRequiredforLvlUp[13] && !salir)
						{
							if (obj.Level >= 20)
							{
								salir = true;
							}
							else
							{
								obj.Experience -= experienceRequiredforLvlUp[13];
								obj.Level++;
							}
						}
					}
				}
				if (obj.Level >= 20 && obj.Level < 30)
				{
					
					bool salir = false;
					if (obj.Experience >= experienceRequiredforLvlUp[14])
					{
						while (obj.Experience >= experienceRequiredforLvlUp[14] && !salir)
						{
							if (obj.Level >= 30)
							{
								salir = true;
							}
							else
							{
								obj.Experience -= experienceRequiredforLvlUp[14];
								obj.Level++;
							}
						}
					}
				}
				if (obj.Level >= 30 && obj.Level < 40)
				{
					
					bool salir = false;
					if (obj.Experience >= experienceRequiredforLvlUp[15])
					{
						while (obj.Experience >= experienceRequiredforLvlUp[15] && !salir)
						{
							if (obj.Level >= 40)
							{
								salir = true;
							}
							else
							{
								obj.Experience -= experienceRequiredforLvlUp[15];
								obj.Level++;
							}
						}
					}
				}
				if (obj.Level >= 40 && obj.Level < 50)
				{
					

					bool salir = false;
					if (obj.Experience >= experienceRequiredforLvlUp[16])
					{
						while (obj.Experience >= experienceRequiredforLvlUp[16] && !salir)
						{
							if (obj.Level >= 50)
							{
								salir = true;
							}
							else
							{
								obj.Experience -= experienceRequiredforLvlUp[16];
								obj.Level++;
							}
						}
					}
				}
				if (obj.Level >= 50)
				{
					obj.Level = 50;
					obj.Experience = 0;
				}
				
				// Tier 4 currency slots are STR 5 and 25, DEX 10 and 30, RNG 15 and 35, WIS 20 and
				// 40.
				switch (obj.Class)
				{
                        case "STR":
						if (lvl < 5 && obj.Level >= 5)
						{
							DataBase.currency[5] = DataBase.currency[5] + 5;
						}
						if (lvl < 10 && obj.Level >= 10)
						{
							DataBase.currency[1] = DataBase.currency[1] + 5;
						}
						if (lvl < 15 && obj.Level >= 15)
						{
							DataBase.currency[25] = DataBase.currency[25] + 2;
						}
						if (lvl < 20 && obj.Level >= 20)
						{
							DataBase.currency[5] = DataBase.currency[5] + 5;
						}
						if (lvl < 25 && obj.Level >= 25)
						{
							DataBase.currency[1] = DataBase.currency[1] + 10;
						}
						if (lvl < 30 && obj.Level >= 30)
						{
							DataBase.currency[5] = DataBase.currency[5] + 5;
						}
						if (lvl < 35 && obj.Level >= 35)
						{
							DataBase.currency[25] = DataBase.currency[25] + 3;
						}
						if (lvl < 40 && obj.Level >= 40)
						{
							DataBase.currency[5] = DataBase.currency[5] + 5;
						}
						if (lvl < 45 && obj.Level >= 45)
						{
							DataBase.currency[5] = DataBase.currency[5] + 5;
						}
						if (lvl < 50 && obj.Level >= 50)
						{
							DataBase.currency[1] = DataBase.currency[1] + 20;
						}

						break;
                        case "DEX":
						if (lvl < 5 && obj.Level >= 5)
						{
							DataBase.currency[10] = DataBase.currency[10] + 5;
                        }
						if (lvl < 10 && obj.Level >= 10)
						{
							DataBase.currency[1] = DataBase.currency[1] + 5;
                        }
						if (lvl < 15 && obj.Level >= 15)
						{
							DataBase.currency[30] = DataBase.currency[30] + 2;
                        }
						if (lvl < 20 && obj.Level >= 20)
						{
							DataBase.currency[10] = DataBase.currency[10] + 5;
                        }
						if (lvl < 25 && obj.Level >= 25)
						{
							DataBase.currency[1] = DataBase.currency[1] + 10;
                        }
						if (lvl < 30 && obj.Level >= 30)
						{
							DataBase.currency[10] = DataBase.currency[10] + 5;
                        }
						if (lvl < 35 && obj.Level >= 35)
						{
							DataBase.currency[30] = DataBase.currency[30] + 3;
                        }
						if (lvl < 40 && obj.Level >= 40)
						{
							DataBase.currency[10] = DataBase.currency[10] + 5;
                        }
						if (lvl < 45 && obj.Level >= 45)
						{
							DataBase.currency[10] = DataBase.currency[10] + 5;
                        }
						if (lvl < 50 && obj.Level >= 50)
						{
							DataBase.currency[1] = DataBase.currency[1] + 20;
                        }

						break;
					case "RNG":
						if (lvl < 5 && obj.Level >= 5)
						{
							DataBase.currency[15] = DataBase.currency[15] + 5;
						}
						if (lvl < 10 && obj.Level >= 10)
						{
							DataBase.currency[1] = DataBase.currency[1] + 5;
						}
						if (lvl < 15 && obj.Level >= 15)
						{
							DataBase.currency[35] = DataBase.currency[35] + 2;
						}
						if (lvl < 20 && obj.Level >= 20)
						{
							DataBase.currency[15] = DataBase.currency[15] + 5;
						}
						if (lvl < 25 && obj.Level >= 25)
						{
							DataBase.currency[1] = DataBase.currency[1] + 10;
						}
						if (lvl < 30 && obj.Level >= 30)
						{
							DataBase.currency[15] = DataBase.currency[15] + 5;
						}
						if (lvl < 35 && obj.Level >= 35)
						{
							DataBase.currency[35] = DataBase.currency[35] + 3;
						}
						if (lvl < 40 && obj.Level >= 40)
						{
							DataBase.currency[15] = DataBase.currency[15] + 5;
						}
						if (lvl < 45 && obj.Level >= 45)
						{
							DataBase.currency[15] = DataBase.currency[15] + 5;
						}
						if (lvl < 50 && obj.Level >= 50)
						{
							DataBase.currency[1] = DataBase.currency[1] + 20;
						}

						break;
                        case "WIS":
						if (lvl < 5 && obj.Level >= 5)
						{
							DataBase.currency[20] = DataBase.currency[20] + 5;
                        }
						if (lvl < 10 && obj.Level >= 10)
						{
							DataBase.currency[1] = DataBase.currency[1] + 5;
                        }
						if (lvl < 15 && obj.Level >= 15)
						{
							DataBase.currency[40] = DataBase.currency[40] + 2;
                        }
						if (lvl < 20 && obj.Level >= 20)
						{
							DataBase.currency[20] = DataBase.currency[20] + 5;
                        }
						if (lvl < 25 && obj.Level >= 25)
						{
							DataBase.currency[1] = DataBase.currency[1] + 10;
                        }
						if (lvl < 30 && obj.Level >= 30)
						{
							DataBase.currency[20] = DataBase.currency[20] + 5;
                        }
						if (lvl < 35 && obj.Level >= 35)
						{
							DataBase.currency[40] = DataBase.currency[40] + 3;
                        }
						if (lvl < 40 && obj.Level >= 40)
						{
							DataBase.currency[20] = DataBase.currency[20] + 5;
                        }
						if (lvl < 45 && obj.Level >= 45)
						{
							DataBase.currency[20] = DataBase.currency[20] + 5;
                        }
						if (lvl < 50 && obj.Level >= 50)
						{
							DataBase.currency[1] = DataBase.currency[1] + 20;
                        }

						break;

				}
				break;

			// Tier 5 reads thresholds 16 to 20, the highest index this method reads from
			// experienceRequiredforLvlUp.
			case 5:
				if (obj.Level >= 1 && obj.Level < 10)
				{
					

					bool salir = false;
					// Index 16 also prices tier 4's band 40 to 49.
					if (obj.Experience >= experienceRequiredforLvlUp[16])
					{
						while (obj.Experience >= experienceRequiredforLvlUp[16] && !salir)
						{
							if (obj.Level >= 10)
							{
								salir = true;
							}
							else
							{
								obj.Experience -= experienceRequiredforLvlUp[16];
								obj.Level++;
							}
						}
					}
				}
				if (obj.Level >= 10 && obj.Level < 20)
				{
					
					bool salir = false;
					if (obj.Experience >= experienceRequiredforLvlUp[17])
					{
						while (obj.Experience >= experienceRequiredforLvlUp[17] && !salir)
						{
							if (obj.Level >= 20)
							{
								salir = true;
							}
							else
							{
								obj.Experience -= experienceRequiredforLvlUp[17];
								obj.Level++;
							}
						}
					}
				}
				if (obj.Level >= 20 && obj.Level < 30)
				{
					
					bool salir = false;
					if (obj.Experience >= experienceRequiredforLvlUp[18])
					{
						while (obj.Experience >= experienceRequiredforLvlUp[18] && !salir)
						{
							if (obj.Level >= 30)
							{
								salir = true;
							}
							else
							{
								obj.Experience -= experienceRequiredforLvlUp[18];
								obj.Level++;
							}
						}
					}
				}
				if (obj.Level >= 30 && obj.Level < 40)
				{
					
					bool salir = false;
					if (obj.Experience >= experienceRequiredforLvlUp[19])
					{
						while (obj.Experience >= experienceRequiredforLvlUp[19] && !salir)
						{
							if (obj.Level >= 40)
							{
								salir = true;
							}
							else
							{
								obj.Experience -= experienceRequiredforLvlUp[19];
								obj.Level++;
							}
						}
					}
				}
				if (obj.Level >= 40 && obj.Level < 50)
				{
					
					bool salir = false;
					// Band 40 to 49 for tier 5 is priced by index 20.
					if (obj.Experience >= experienceRequiredforLvlUp[20])
					{
						while (obj.Experience >= experienceRequiredforLvlUp[20] && !salir)
						{
							if (obj.Level >= 50)
							{
								salir = true;
							}
							else
							{
								obj.Experience -= experienceRequiredforLvlUp[20];
								obj.Level++;
							}
						}
					}
				}
				// This is the same cap. Any experience left after tier 5's last band reaches 50 is
				// dropped here.
				if (obj.Level >= 50)
				{
					obj.Level = 50;
					obj.Experience = 0;
				}
				
				// Tier 5 currency slots are STR 6 and 26, DEX 11 and 31, RNG 16 and 36, WIS 21 and
				// 41. Slot 41 is the highest index written, so DataBase.currency must hold at
				// least 42 entries.
				switch (obj.Class)
				{
                        case "STR":
						if (lvl < 5 && obj.Level >= 5)
						{
							DataBase.currency[6] = DataBase.currency[6] + 5;
						}
						if (lvl < 10 && obj.Level >= 10)
						{
							DataBase.currency[1] = DataBase.currency[1] + 5;
						}
						if (lvl < 15 && obj.Level >= 15)
						{
							DataBase.currency[26] = DataBase.currency[26] + 2;
						}
						if (lvl < 20 && obj.Level >= 20)
						{
							DataBase.currency[6] = DataBase.currency[6] + 5;
						}
						if (lvl < 25 && obj.Level >= 25)
						{
							DataBase.currency[1] = DataBase.currency[1] + 10;
						}
						if (lvl < 30 && obj.Level >= 30)
						{
							DataBase.currency[6] = DataBase.currency[6] + 5;
						}
						if (lvl < 35 && obj.Level >= 35)
						{
							DataBase.currency[26] = DataBase.currency[26] + 3;
						}
						if (lvl < 40 && obj.Level >= 40)
						{
							DataBase.currency[6] = DataBase.currency[6] + 5;
						}
						if (lvl < 45 && obj.Level >= 45)
						{
							DataBase.currency[6] = DataBase.currency[6] + 5;
						}
						if (lvl < 50 && obj.Level >= 50)
						{
							DataBase.currency[1] = DataBase.currency[1] + 20;
						}

						break;
                        case "DEX":
						if (lvl < 5 && obj.Level >= 5)
						{
							DataBase.currency[11] = DataBase.currency[11] + 5;
                        }
						if (lvl < 10 && obj.Level >= 10)
						{
							DataBase.currency[1] = DataBase.currency[1] + 5;
                        }
						if (lvl < 15 && obj.Level >= 15)
						{
							DataBase.currency[31] = DataBase.currency[31] + 2;
                        }
						if (lvl < 20 && obj.Level >= 20)
						{
							DataBase.currency[11] = DataBase.currency[11] + 5;
                        }
						if (lvl < 25 && obj.Level >= 25)
						{
							DataBase.currency[1] = DataBase.currency[1] + 10;
                        }
						if (lvl < 30 && obj.Level >= 30)
						{
							DataBase.currency[11] = DataBase.currency[11] + 5;
                        }
						if (lvl < 35 && obj.Level >= 35)
						{
							DataBase.currency[31] = DataBase.currency[31] + 3;
                        }
						if (lvl < 40 && obj.Level >= 40)
						{
							DataBase.currency[11] = DataBase.currency[11] + 5;
                        }
						if (lvl < 45 && obj.Level >= 45)
						{
							DataBase.currency[11] = DataBase.currency[11] + 5;
                        }
						if (lvl < 50 && obj.Level >= 50)
						{
							DataBase.currency[1] = DataBase.currency[1] + 20;
                        }

						break;
					case "RNG":
						if (lvl < 5 && obj.Level >= 5)
						{
							DataBase.currency[16] = DataBase.currency[16] + 5;
						}
						if (lvl < 10 && obj.Level >= 10)
						{
							DataBase.currency[1] = DataBase.currency[1] + 5;
						}
						if (lvl < 15 && obj.Level >= 15)
						{
							DataBase.currency[36] = DataBase.currency[36] + 2;
						}
						if (lvl < 20 && obj.Level >= 20)
						{
							DataBase.currency[16] = DataBase.currency[16] + 5;
						}
						if (lvl < 25 && obj.Level >= 25)
						{
							DataBase.currency[1] = DataBase.currency[1] + 10;
						}
						if (lvl < 30 && obj.Level >= 30)
						{
							DataBase.currency[16] = DataBase.currency[16] + 5;
						}
						if (lvl < 35 && obj.Level >= 35)
						{
							DataBase.currency[36] = DataBase.currency[36] + 3;
						}
						if (lvl < 40 && obj.Level >= 40)
						{
							DataBase.currency[16] = DataBase.currency[16] + 5;
						}
						if (lvl < 45 && obj.Level >= 45)
						{
							DataBase.currency[16] = DataBase.currency[16] + 5;
						}
						if (lvl < 50 && obj.Level >= 50)
						{
							DataBase.currency[1] = DataBase.currency[1] + 20;
						}

						break;
                        case "WIS":
						if (lvl < 5 && obj.Level >= 5)
						{
							DataBase.currency[21] = DataBase.currency[21] + 5;
                        }
						if (lvl < 10 && obj.Level >= 10)
						{
							DataBase.currency[1] = DataBase.currency[1] + 5;
                        }
						if (lvl < 15 && obj.Level >= 15)
						{
							DataBase.currency[41] = DataBase.currency[41] + 2;
                        }
						if (lvl < 20 && obj.Level >= 20)
						{
							DataBase.currency[21] = DataBase.currency[21] + 5;
                        }
						if (lvl < 25 && obj.Level >= 25)
						{
							DataBase.currency[1] = DataBase.currency[1] + 10;
                        }
						if (lvl < 30 && obj.Level >= 30)
						{
							DataBase.currency[21] = DataBase.currency[21] + 5;
                        }
						if (lvl < 35 && obj.Level >= 35)
						{
							DataBase.currency[41] = DataBase.currency[41] + 3;
                        }
						if (lvl < 40 && obj.Level >= 40)
						{
							DataBase.currency[21] = DataBase.currency[21] + 5;
                        }
						if (lvl < 45 && obj.Level >= 45)
						{
							DataBase.currency[21] = DataBase.currency[21] + 5;
                        }
						if (lvl < 50 && obj.Level >= 50)
						{
							// currency[1] gets the same 20 at level 50 whatever the tier and
							// class.
							DataBase.currency[1] = DataBase.currency[1] + 20;
                        }

						break;

				}
				// This ends tier 5. A Tier outside 1 to 5 arrives here with Level unchanged.
				break;


		}
		// These blocks handle stat rewards and UI for each milestone, after all leveling and
		// currency. Milestone m shows infoRewards[m / 5 - 1], so the ten milestones 5 to 50 need
		// entries 0 to 9. The blocks run in rising order and each one rewrites the labels, so
		// after a multi-milestone jump the labels show every gain combined.
		if (lvl < 5 && obj.Level >= 5)
        {
			// ImgRewardsInfo is called once per milestone crossed, before that milestone's reward
			// object is activated. A call crossing several milestones calls it several times and
			// activates several reward objects.
			ImgRewardsInfo();
			infoRewards[0].SetActive(true);
			// At level 5 every class gains 1 Hp and 1 MinDamage. A Class string matching no case
			// gains nothing, yet the reward object still shows and the labels are still refreshed.
			switch (obj.Class)
			{
				case "STR":
					// Each class case grants the same pair here. They are listed separately, so
					// changing one class's level 5 reward means editing only its case.
					obj.Hp++;
					obj.MinDamage++;
					break;
				case "DEX":
					obj.Hp++;
					obj.MinDamage++;
					break;
				case "RNG":
					obj.Hp++;
					obj.MinDamage++;
					break;
				case "WIS":
					obj.Hp++;
					obj.MinDamage++;
					break;


            }

            // Three parallel sets of labels are refreshed, at positions 0 to 2, so every datos
            // array needs at least three elements. Each label is set to white, overwriting any
            // earlier color, and given a stat name, a newline and the current value.
            for (int i = 0; i < 3; i++)
			{
				datosVida[i].color = Color.white;
				datosDmg[i].color = Color.white;
				datosInit[i].color = Color.white;
				datosCrit[i].color = Color.white;
				datosDodge[i].color = Color.white;
				// Only Spanish has its own wording (PV, DAÑO, ESQ). English and every other system
				// language get the English wording, and INI and CRIT read the same in both.
				switch (Application.systemLanguage)
				{
					case SystemLanguage.English:
						datosVida[i].text = "HP\n" + obj.Hp;
						// Damage is shown as a range: MinDamage 3 and MaxDamage 7 gives DMG, a
						// newline, then 3 - 7.
						datosDmg[i].text = "DMG\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "DODGE\n" + obj.Dodge;
						break;
					case SystemLanguage.Spanish:
						datosVida[i].text = "PV\n" + obj.Hp;
						datosDmg[i].text = "DAÑO\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "ESQ\n" + obj.Dodge;
						break;
					default:
						datosVida[i].text = "HP\n" + obj.Hp;
						datosDmg[i].text = "DMG\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "DODGE\n" + obj.Dodge;
						break;
				}
			}
		}
		// At 10, STR, DEX and RNG gain Hp and MaxDamage, while WIS gains MaxDamage and Initiative
		// but no Hp.
		if (lvl < 10 && obj.Level >= 10)
		{
			ImgRewardsInfo();
			infoRewards[1].SetActive(true);
			// Class strings are matched exactly and case-sensitively, as in the currency switches,
			// so the stored value must be one of the four upper-case codes to earn anything.
			switch (obj.Class)
			{
				case "STR":
					obj.Hp++;
					obj.MaxDamage++;
					break;
				case "DEX":
					obj.Hp++;
					obj.MaxDamage++;
					break;
				case "RNG":
					obj.Hp++;
					obj.MaxDamage++;
					break;
				case "WIS":
					obj.MaxDamage++;
					obj.Initiative++;
					break;


			}

			// This is the same refresh as after milestone 5; the values now include this
			// milestone's gains.
			for (int i = 0; i < 3; i++)
			{
				datosVida[i].color = Color.white;
				datosDmg[i].color = Color.white;
				datosInit[i].color = Color.white;
				datosCrit[i].color = Color.white;
				datosDodge[i].color = Color.white;
				switch (Application.systemLanguage)
				{
					case SystemLanguage.English:
						datosVida[i].text = "HP\n" + obj.Hp;
						datosDmg[i].text = "DMG\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "DODGE\n" + obj.Dodge;
						break;
					case SystemLanguage.Spanish:
						datosVida[i].text = "PV\n" + obj.Hp;
						datosDmg[i].text = "DAÑO\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "ESQ\n" + obj.Dodge;
						break;
					default:
						datosVida[i].text = "HP\n" + obj.Hp;
						datosDmg[i].text = "DMG\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "DODGE\n" + obj.Dodge;
						break;
				}
			}
		}
		// At 15 the classes differ most: STR gains Hp and Critical, DEX MaxDamage and Dodge, RNG
		// only Critical, and WIS only Hp.
		if (lvl < 15 && obj.Level >= 15)
		{
			ImgRewardsInfo();
			infoRewards[2].SetActive(true);
			switch (obj.Class)
			{
				case "STR":
					obj.Hp++;
					obj.Critical++;
					break;
				case "DEX":
					obj.MaxDamage++;
					obj.Dodge++;
					break;
				case "RNG":
					obj.Critical++;
					break;
				case "WIS":
					obj.Hp++;
					break;


			}
			// The labels refresh even for a class that gained nothing at 15, since this loop sits
			// outside the class switch.
			for (int i = 0; i < 3; i++)
			{
				datosVida[i].color = Color.white;
				datosDmg[i].color = Color.white;
				datosInit[i].color = Color.white;
				datosCrit[i].color = Color.white;
				datosDodge[i].color = Color.white;
				switch (Application.systemLanguage)
				{
					case SystemLanguage.English:
						datosVida[i].text = "HP\n" + obj.Hp;
						datosDmg[i].text = "DMG\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "DODGE\n" + obj.Dodge;
						break;
					case SystemLanguage.Spanish:
						datosVida[i].text = "PV\n" + obj.Hp;
						datosDmg[i].text = "DAÑO\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "ESQ\n" + obj.Dodge;
						break;
					default:
						datosVida[i].text = "HP\n" + obj.Hp;
						datosDmg[i].text = "DMG\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "DODGE\n" + obj.Dodge;
						break;
				}
			}

		}
		// At 20, STR and WIS gain Hp, DEX gains Hp and Dodge, and RNG gains Hp and Critical.
		if (lvl < 20 && obj.Level >= 20)
		{
			ImgRewardsInfo();
			infoRewards[3].SetActive(true);
			switch (obj.Class)
			{
				case "STR":
					obj.Hp++;
					break;
				case "DEX":
					obj.Hp++;
					obj.Dodge++;
					break;
				case "RNG":
					obj.Hp++;
					obj.Critical++;
					break;
				case "WIS":
					obj.Hp++;
					break;


			}
			for (int i = 0; i < 3; i++)
			{
				datosVida[i].color = Color.white;
				datosDmg[i].color = Color.white;
				datosInit[i].color = Color.white;
				datosCrit[i].color = Color.white;
				datosDodge[i].color = Color.white;
				switch (Application.systemLanguage)
				{
					case SystemLanguage.English:
						datosVida[i].text = "HP\n" + obj.Hp;
						datosDmg[i].text = "DMG\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "DODGE\n" + obj.Dodge;
						break;
					case SystemLanguage.Spanish:
						datosVida[i].text = "PV\n" + obj.Hp;
						datosDmg[i].text = "DAÑO\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "ESQ\n" + obj.Dodge;
						break;
					default:
						datosVida[i].text = "HP\n" + obj.Hp;
						datosDmg[i].text = "DMG\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "DODGE\n" + obj.Dodge;
						break;
				}
			}
		}

		// At 25 every class gains Initiative. STR also gains Hp, DEX and RNG also gain Hp and
		// MaxDamage, and WIS gains nothing else.
		if (lvl < 25 && obj.Level >= 25)
		{
			ImgRewardsInfo();
			infoRewards[4].SetActive(true);
			switch (obj.Class)
			{
				case "STR":
					obj.Hp++;
					obj.Initiative++;
					break;
				case "DEX":
					obj.Hp++;
					obj.Initiative++;
					obj.MaxDamage++;
					break;
				case "RNG":
					obj.Hp++;
					obj.Initiative++;
					obj.MaxDamage++;
					break;
				case "WIS":
					
					obj.Initiative++;
					break;


			}
			for (int i = 0; i < 3; i++)
			{
				datosVida[i].color = Color.white;
				datosDmg[i].color = Color.white;
				datosInit[i].color = Color.white;
				datosCrit[i].color = Color.white;
				datosDodge[i].color = Color.white;
				switch (Application.systemLanguage)
				{
					case SystemLanguage.English:
						datosVida[i].text = "HP\n" + obj.Hp;
						datosDmg[i].text = "DMG\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "DODGE\n" + obj.Dodge;
						break;
					case SystemLanguage.Spanish:
						datosVida[i].text = "PV\n" + obj.Hp;
						datosDmg[i].text = "DAÑO\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "ESQ\n" + obj.Dodge;



						break;
					default:
						datosVida[i].text = "HP\n" + obj.Hp;
						datosDmg[i].text = "DMG\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "DODGE\n" + obj.Dodge;

						break;
				}
			}

		}
		// At 30 every class gains Critical, and all but WIS also gain Hp.
		if (lvl < 30 && obj.Level >= 30)
		{
			ImgRewardsInfo();
			infoRewards[5].SetActive(true);
			switch (obj.Class)
			{
				case "STR":
					obj.Hp++;
					obj.Critical++;
					break;
				case "DEX":
					obj.Hp++;
					obj.Critical++;
					break;
				case "RNG":
					obj.Hp++;
					obj.Critical++;
					break;
				case "WIS":
					obj.Critical++;
					break;


			}
			// This refresh follows the milestone 30 gains, so the Critical value written into
			// datosCrit includes them.
			for (int i = 0; i < 3; i++)
			{
				datosVida[i].color = Color.white;
				datosDmg[i].color = Color.white;
				datosInit[i].color = Color.white;
				datosCrit[i].color = Color.white;
				datosDodge[i].color = Color.white;
				switch (Application.systemLanguage)
				{
					case SystemLanguage.English:
						datosVida[i].text = "HP\n" + obj.Hp;
						datosDmg[i].text = "DMG\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "DODGE\n" + obj.Dodge;
						break;
					case SystemLanguage.Spanish:
						datosVida[i].text = "PV\n" + obj.Hp;
						datosDmg[i].text = "DAÑO\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "ESQ\n" + obj.Dodge;
						break;
					default:
						datosVida[i].text = "HP\n" + obj.Hp;
						datosDmg[i].text = "DMG\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "DODGE\n" + obj.Dodge;
						break;
				}
			}
		}
		// At 35, STR gains Hp, DEX and RNG gain Hp and MinDamage, and WIS gains Hp and Initiative.
		if (lvl < 35 && obj.Level >= 35)
		{
			ImgRewardsInfo();
			infoRewards[6].SetActive(true);
			switch (obj.Class)
			{
				case "STR":
					obj.Hp++;
					break;
				case "DEX":
					obj.Hp++;
					obj.MinDamage++;
					break;
				case "RNG":
					obj.Hp++;
					obj.MinDamage++;
					break;
				case "WIS":
					obj.Hp++;
					obj.Initiative++;
					break;


			}
			for (int i = 0; i < 3; i++)
			{
				datosVida[i].color = Color.white;
				datosDmg[i].color = Color.white;
				datosInit[i].color = Color.white;
				datosCrit[i].color = Color.white;
				datosDodge[i].color = Color.white;
				switch (Application.systemLanguage)
				{
					case SystemLanguage.English:
						datosVida[i].text = "HP\n" + obj.Hp;
						datosDmg[i].text = "DMG\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "DODGE\n" + obj.Dodge;
						break;
					case SystemLanguage.Spanish:
						datosVida[i].text = "PV\n" + obj.Hp;
						datosDmg[i].text = "DAÑO\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "ESQ\n" + obj.Dodge;
						break;
					default:
						datosVida[i].text = "HP\n" + obj.Hp;
						datosDmg[i].text = "DMG\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "DODGE\n" + obj.Dodge;
						break;
				}
			}
		}
		// At 40 every class gains Dodge, and only STR also gains Hp.
		if (lvl < 40 && obj.Level >= 40)
		{
			ImgRewardsInfo();
			infoRewards[7].SetActive(true);
			switch (obj.Class)
			{
				case "STR":
					obj.Hp++;
					obj.Dodge++;
					break;
				case "DEX":
					obj.Dodge++;
					break;
				case "RNG":
					obj.Dodge++;
					break;
				case "WIS":
					obj.Dodge++;
					break;


			}
			for (int i = 0; i < 3; i++)
			{
				datosVida[i].color = Color.white;
				datosDmg[i].color = Color.white;
				datosInit[i].color = Color.white;
				datosCrit[i].color = Color.white;
				datosDodge[i].color = Color.white;
				switch (Application.systemLanguage)
				{
					case SystemLanguage.English:
						datosVida[i].text = "HP\n" + obj.Hp;
						datosDmg[i].text = "DMG\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "DODGE\n" + obj.Dodge;
						break;
					case SystemLanguage.Spanish:
						datosVida[i].text = "PV\n" + obj.Hp;
						datosDmg[i].text = "DAÑO\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "ESQ\n" + obj.Dodge;
						break;
					default:
						datosVida[i].text = "HP\n" + obj.Hp;
						datosDmg[i].text = "DMG\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "DODGE\n" + obj.Dodge;
						break;
				}
			}
		}
		// At 45 every class gains Hp. STR also gains MaxDamage, DEX MaxDamage and Dodge, and RNG
		// MaxDamage and Critical.
		if (lvl < 45 && obj.Level >= 45)
		{
			ImgRewardsInfo();
			infoRewards[8].SetActive(true);
			switch (obj.Class)
			{
				case "STR":
					obj.Hp++;
					obj.MaxDamage++;
					break;
				case "DEX":
					obj.Hp++;
					obj.MaxDamage++;
					obj.Dodge++;
					break;
				case "RNG":
					obj.Hp++ ;
					obj.MaxDamage++;
					obj.Critical++;
					break;
				case "WIS":
					obj.Hp++;
					
					break;


			}
			for (int i = 0; i < 3; i++)
			{
				datosVida[i].color = Color.white;
				datosDmg[i].color = Color.white;
				datosInit[i].color = Color.white;
				datosCrit[i].color = Color.white;
				datosDodge[i].color = Color.white;
				switch (Application.systemLanguage)
				{
					case SystemLanguage.English:
						datosVida[i].text = "HP\n" + obj.Hp;
						datosDmg[i].text = "DMG\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "DODGE\n" + obj.Dodge;
						break;
					case SystemLanguage.Spanish:
						datosVida[i].text = "PV\n" + obj.Hp;
						datosDmg[i].text = "DAÑO\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "ESQ\n" + obj.Dodge;
						break;
					default:
						datosVida[i].text = "HP\n" + obj.Hp;
						datosDmg[i].text = "DMG\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "DODGE\n" + obj.Dodge;
						break;
				}
			}
		}
		// Milestone 50 fires only on the call that first brings the level to the cap. After that
		// the clamp keeps Level at 50, lvl is also 50, and the test fails. STR gains Hp, MaxDamage
		// and Initiative, DEX and RNG gain Hp and MaxDamage, and WIS gains MaxDamage and
		// Initiative.
		if (lvl < 50 && obj.Level >= 50)
		{
			ImgRewardsInfo();
			infoRewards[9].SetActive(true);
			switch (obj.Class)
			{
				case "STR":
					obj.Hp++;
					obj.MaxDamage++;
					obj.Initiative++;
					break;
				case "DEX":
					obj.Hp++;
					obj.MaxDamage++;
					break;
				case "RNG":
					obj.Hp++;
					obj.MaxDamage++;
					break;
				case "WIS":
					
					// WIS gains no Hp at 50, just as at 10, 25, 30 and 40, so over a full climb it
					// gets 5 Hp against STR's 10.
					obj.MaxDamage++;
					obj.Initiative++;
					break;


			}
			// Summing all ten blocks, an STR ally taken from below 5 to 50 in one call ends with
			// +10 Hp, +1 MinDamage, +3 MaxDamage, +2 Initiative, +2 Critical and +1 Dodge, and
			// these labels show those totals.
			for (int i = 0; i < 3; i++)
			{
				datosVida[i].color = Color.white;
				datosDmg[i].color = Color.white;
				datosInit[i].color = Color.white;
				datosCrit[i].color = Color.white;
				datosDodge[i].color = Color.white;
				switch (Application.systemLanguage)
				{
					case SystemLanguage.English:
						datosVida[i].text = "HP\n" + obj.Hp;
						datosDmg[i].text = "DMG\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "DODGE\n" + obj.Dodge;
						break;
					// This is the Spanish branch of the final refresh. The last of these writes in
					// a call decides what the labels display.
					case SystemLanguage.Spanish:
						datosVida[i].text = "PV\n" + obj.Hp;
						datosDmg[i].text = "DAÑO\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "ESQ\n" + obj.Dodge;
						break;
					default:
						datosVida[i].text = "HP\n" + obj.Hp;
						datosDmg[i].text = "DMG\n" + obj.MinDamage + " - " + obj.MaxDamage;
						datosInit[i].text = "INI\n" + obj.Initiative;
						datosCrit[i].text = "CRIT\n" + obj.Critical;
						datosDodge[i].text = "DODGE\n" + obj.Dodge;
						break;
				}
			}
		}
	}
}
