/*
 * Turns an ally's stored experience into levels and pays fixed rewards at every fifth level.
 * ActuLvlAlly finds the ally in InitManager.allyRoster by Id and records its level. Then, for Tier
 * 1 to 5, it repeatedly deducts a per-level cost from Experience; the cost comes from
 * experienceRequiredforLvlUp and changes every ten levels, and Level is capped at 50. Afterwards,
 * each multiple of five that lies between the old and new level adds an amount to one entry of the
 * shared DataBase.currency array, chosen by Tier and Class, and activates rewardsBtn[num].
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Random = System.Random;

public partial class TurnBehaviour : MonoBehaviour
{
  
      /// <summary>
      /// Levels up the roster ally whose Id equals ally and grants the milestone rewards it earns
      /// on the way. num only selects which rewardsBtn entry is activated. Nothing is returned; the
      /// effects are the new Level and Experience written to the found Ally and the additions to
      /// DataBase.currency. Calling it again with unchanged Level, Experience, Tier and cost table
      /// grants nothing, because no threshold then lies between the old and new level.
      /// </summary>
      private void ActuLvlAlly(int ally, int num)
    {
         
       // Scans the roster for the first entry whose Id matches; with duplicate Ids only that first
       // entry is touched. aux is used below without a null check, so the caller has to pass an Id
       // that is present in the roster.
       Ally aux =InitManager.allyRoster.Where(p => (p.Id == ally)).FirstOrDefault();
       
       // Snapshot of the level before any change. Every milestone test compares it with the final
       // level, so each threshold pays out only in the call that crosses it. Going from 8 to 16
       // pays the level 10 and 15 rewards, while level 5, already passed at 8, pays nothing.
       int oldLvl=aux.Level;
        // Tier fixes which five adjacent entries of experienceRequiredforLvlUp price the five
        // ten-level brackets: tier t reads indices 4(t-1) through 4(t-1)+4, so tier 3 reads 8 to
        // 12. Adjacent tiers share one index, because the top bracket of a tier uses the same
        // entry as the bottom bracket of the next. A Tier outside 1 to 5 matches no case, so
        // Level, Experience and currency all stay unchanged.
        switch (aux.Tier)
        {
            // Tier 1 costs: levels 1 to 9 use index 0, 10 to 19 index 1, 20 to 29 index 2, 30 to
            // 39 index 3 and 40 to 49 index 4.
            case 1:
            {
       
                // Entered only when Level is in 1 to 9 and Experience pays for at least one level.
                // The && tests run left to right, so the cost entry is read only for an ally in
                // range. A Level of 0 or below fits none of the brackets, so such an ally gains no
                // levels in any tier.
                if (aux.Level >= 1 && aux.Level < 10 && aux.Experience >= experienceRequiredforLvlUp[0])
                {
                    // Marks that the bracket's top level was reached. It ends the loop there even
                    // if Experience could still cover more levels, so the remainder is priced by
                    // the next bracket rather than this one.
                    bool complete = false;

                    // Each pass either buys one level or stops. Because complete ends the loop at
                    // level 10, the loop terminates even if the index 0 cost is zero, when the
                    // Experience test alone would stay true forever.
                    while (aux.Experience >= experienceRequiredforLvlUp[0] && !complete)
                    {
                        // Level 10 is priced by the next bracket, so no more levels are bought at
                        // this cost.
                        if (aux.Level >= 10)
                        {
                            complete = true;
                        }
                        else
                        {
                            // The cost is taken only while Experience covers it, so Experience is
                            // never negative after a deduction. Worked through with a cost of 100:
                            // Level 8 and Experience 450 become 9 and 350, then 10 and 250. The
                            // next pass sets complete, and 250 carries forward.
                            aux.Experience -= experienceRequiredforLvlUp[0];

                            aux.Level += 1;
                        }
                    }
                }

                // Levels 10 to 19 at the index 1 cost. The brackets run top to bottom in one call,
                // so an ally that just reached 10 above continues here. In the example, with an
                // index 1 cost of 200, the carried 250 buys level 11 and leaves 50.
                if (aux.Level >= 10 && aux.Level < 20 && aux.Experience >= experienceRequiredforLvlUp[1])
                {
                    bool complete = false;

                    // Stops when Experience no longer covers the index 1 cost, or once level 20 is
                    // reached.
                    while (aux.Experience >= experienceRequiredforLvlUp[1] && !complete)
                    {
                        if (aux.Level >= 20)
                        {
                            complete = true;
                        }
                        else
                        {
                            // Within a bracket every level costs the same. The price can only
                            // change at 10, 20, 30 and 40, where the next block reads a different
                            // index.
                            aux.Experience -= experienceRequiredforLvlUp[1];

                            aux.Level += 1;
                        }
                    }
                }

                // Levels 20 to 29 at index 2. An ally that starts the call in this range fails the
                // level tests of the two blocks above and begins its climb here.
                if (aux.Level >= 20 && aux.Level < 30 && aux.Experience >= experienceRequiredforLvlUp[2])
                {
                    bool complete = false;

                    while (aux.Experience >= experienceRequiredforLvlUp[2] && !complete)
                    {
                        // Reaching 30 hands the rest of Experience to the index 3 bracket.
                        if (aux.Level >= 30)
                        {
                            complete = true;
                        }
                        else
                        {
                            // Traced with a cost of 300: level 28 with 950 Experience goes to 29
                            // with 650, then to 30 with 350. The next pass could still afford a
                            // level but stops on the level test, carrying 350 onward.
                            aux.Experience -= experienceRequiredforLvlUp[2];

                            aux.Level += 1;
                        }
                    }
                }

                // Levels 30 to 39 at index 3. The outer Experience test equals the loop's own
                // test, so when no level is affordable the whole block, flag included, is skipped.
                if (aux.Level >= 30 && aux.Level < 40 && aux.Experience >= experienceRequiredforLvlUp[3])
                {
                    bool complete = false;

                    while (aux.Experience >= experienceRequiredforLvlUp[3] && !complete)
                    {
                        // Level 40 starts the last bracket.
                        if (aux.Level >= 40)
                        {
                            complete = true;
                        }
                        else
                        {

                            // With a cost of 400 and 1000 Experience at level 39, one level is
                            // bought, reaching 40 with 600 left. The next block may spend that 600
                            // at the index 4 cost.
                            aux.Experience -= experienceRequiredforLvlUp[3];

                            aux.Level += 1;

                        }
                    }
                }

                // Levels 40 to 49 at index 4. This loop can raise Level to exactly 50. No loop
                // produces a higher value, since every bracket stops at its own top.
                if (aux.Level >= 40 && aux.Level < 50 && aux.Experience >= experienceRequiredforLvlUp[4])
                {
                    bool complete = false;

                    while (aux.Experience >= experienceRequiredforLvlUp[4] && !complete)
                    {
                        // At 50 leveling is over; leftover Experience is dealt with by the cap
                        // below.
                        if (aux.Level >= 50)
                        {
                            complete = true;
                        }
                        else
                        {
                            // With a cost of 500 and 1200 Experience at level 49, one level is
                            // bought, reaching 50 with 700 left, and the next pass sets complete.
                            aux.Experience -= experienceRequiredforLvlUp[4];

                            aux.Level += 1;
                        }
                    }
                }


                // Cap at 50. It also applies to an ally that entered the call above 50, which fit
                // no bracket, and lowers its Level to 50.
                if (aux.Level >= 50)
                {
                    aux.Level = 50;
                    // Experience is zeroed at the cap, so a remainder such as the 700 in the
                    // example is dropped. Below 50, unspent Experience stays on the ally and can
                    // be spent in a later call.
                    aux.Experience = 0;
                }

                // Rewards depend on Class, compared as exact, case-sensitive strings. Any other
                // value, null included, matches no case, so the ally keeps its new level but gets
                // no rewards and the button is not activated.
                switch (aux.Class)
                {
                    // Tier 1 STR pays its class rewards into currency indices 2 and 22 and the
                    // common rewards into index 1. Each milestone has its own test, so a jump
                    // across several thresholds pays all of them in this call.
                    case "STR":

                        //Level5
                        if (oldLvl<5 && aux.Level >= 5)
                        {
                        
                            // Pays only when 5 lies above oldLvl and at or below the new level. A
                            // move from oldLvl 3 to Level 7 pays; an oldLvl of 5 or more does not.
                            DataBase.currency[2]+=5;
                            // Every milestone that fires activates the same button at slot num,
                            // and nothing here deactivates it. One active button can therefore
                            // stand for several grants.
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level10
                        if (oldLvl<10 && aux.Level >= 10)
                        {
                            // Index 1 is the one entry shared by every tier and class. It gets 5
                            // at level 10, 10 at level 25 and 20 at level 50, so 35 over a full
                            // climb from below 10.
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level15
                        if (oldLvl<15 && aux.Level >= 15)
                        {
                            // Index 22 gets 2 here and 3 at level 35, 5 in all.
                            DataBase.currency[22] += 2;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level20
                        if (oldLvl<20 && aux.Level >= 20)
                        {
                            // Index 2 gets 5 at each of levels 5, 20, 30, 40 and 45, so 25 over a
                            // climb from below 5 to 50.
                            DataBase.currency[2] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level25
                        if (oldLvl<25 && aux.Level >= 25)
                        {
                            // Twice the index 1 amount granted at level 10.
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                       

                        //Level30
                        if (oldLvl<30 && aux.Level >= 30)
                        {
                            // Third of the five index 2 grants.
                            DataBase.currency[2] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level35
                        if (oldLvl<35 && aux.Level >= 35)
                        {
                            // Last index 22 grant, one more than the grant at 15.
                            DataBase.currency[22] += 3;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level40
                        if (oldLvl<40 && aux.Level >= 40)
                        {
                            // Levels 40 and 45 both pay index 2, so a jump from 39 to 46 in one
                            // call gives 10 there.
                            DataBase.currency[2] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                       
                        //Level45
                        if (oldLvl<45 && aux.Level >= 45)
                        {
                            DataBase.currency[2] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level50
                        if (oldLvl<50 && aux.Level >= 50)
                        {
                            // The cap leaves Level at exactly 50, so this test passes whenever the
                            // ally started below 50 and reached the cap. An ally already at 50 or
                            // above never receives it.
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }

                        break;

                    // Tier 1 DEX uses the same milestones and amounts as STR, moved to indices 7
                    // and 27. The index 1 grants do not change with class.
                    case "DEX":

                       
                        //Level5
                        if (oldLvl<5 && aux.Level >= 5)
                        {
                            
                            // Index 7 sits five above STR's index 2 for the same tier.
                            DataBase.currency[7]+=5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level10
                        if (oldLvl<10 && aux.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level15
                        if (oldLvl<15 && aux.Level >= 15)
                        {
                            // Index 27 gets 2 here and 3 more at level 35.
                            DataBase.currency[27] += 2;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level20
                        if (oldLvl<20 && aux.Level >= 20)
                        {
                            DataBase.currency[7] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level25
                        if (oldLvl<25 && aux.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                       

                        //Level30
                        if (oldLvl<30 && aux.Level >= 30)
                        {
                            // Index 7 also receives 5 at levels 20, 40 and 45.
                            DataBase.currency[7] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level35
                        if (oldLvl<35 && aux.Level >= 35)
                        {
                            DataBase.currency[27] += 3;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level40
                        if (oldLvl<40 && aux.Level >= 40)
                        {
                            DataBase.currency[7] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                       
                        //Level45
                        if (oldLvl<45 && aux.Level >= 45)
                        {
                            DataBase.currency[7] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level50
                        if (oldLvl<50 && aux.Level >= 50)
                        {
                            // Index 1 amounts are the same for every class, so STR and DEX allies
                            // reaching 50 add the same 20.
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }

                        break;
                    // Tier 1 RNG moves the class indices five further, to 12 and 32.
                    case "RNG":
                        //Level5
                        if (oldLvl<5 && aux.Level >= 5)
                        {
                            
                            // Index 12 is the frequent RNG grant, paid 5 at levels 5, 20, 30, 40
                            // and 45.
                            DataBase.currency[12]+=5;
                            rewardsBtn[num].SetActive(true);

                        }

                        //Level10
                        if (oldLvl<10 && aux.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level15
                        if (oldLvl<15 && aux.Level >= 15)
                        {
                            // Index 32 gets 2 here and 3 at level 35.
                            DataBase.currency[32] += 2;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level20
                        if (oldLvl<20 && aux.Level >= 20)
                        {
                            DataBase.currency[12] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level25
                        if (oldLvl<25 && aux.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                       

                        //Level30
                        if (oldLvl<30 && aux.Level >= 30)
                        {
                            DataBase.currency[12] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level35
                        if (oldLvl<35 && aux.Level >= 35)
                        {
                            DataBase.currency[32] += 3;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level40
                        if (oldLvl<40 && aux.Level >= 40)
                        {
                            DataBase.currency[12] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                       
                        //Level45
                        if (oldLvl<45 && aux.Level >= 45)
                        {
                            // An ally that starts at 42 and reaches 48 collects only this one
                            // index 12 grant, because 40 was already passed.
                            DataBase.currency[12] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level50
                        if (oldLvl<50 && aux.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }

                        break;
                    // WIS ends the tier 1 pattern at indices 17 and 37. Over the four classes, the
                    // frequent indices are 2, 7, 12 and 17, and the level 15 and 35 indices are
                    // 22, 27, 32 and 37.
                    case "WIS":

                        //Level5
                        if (oldLvl<5 && aux.Level >= 5)
                        {
                           
                            DataBase.currency[17]+=5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level10
                        if (oldLvl<10 && aux.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level15
                        if (oldLvl<15 && aux.Level >= 15)
                        {
                            // Index 37 takes 2 here and 3 at level 35.
                            DataBase.currency[37] += 2;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level20
                        if (oldLvl<20 && aux.Level >= 20)
                        {
                            DataBase.currency[17] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level25
                        if (oldLvl<25 && aux.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                       

                        //Level30
                        if (oldLvl<30 && aux.Level >= 30)
                        {
                            DataBase.currency[17] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level35
                        if (oldLvl<35 && aux.Level >= 35)
                        {
                            DataBase.currency[37] += 3;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level40
                        if (oldLvl<40 && aux.Level >= 40)
                        {
                            DataBase.currency[17] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                       
                        //Level45
                        if (oldLvl<45 && aux.Level >= 45)
                        {
                            DataBase.currency[17] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level50
                        if (oldLvl<50 && aux.Level >= 50)
                        {
                            // As in each class, the last grant goes to the shared index 1.
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }

                        break;
                }

                // Leaves the tier switch. Nothing runs after it, so the ally's update and the
                // currency grants are final here.
                break;
            }
            // Tier 2 reads indices 4 to 8. Its bottom bracket uses index 4, the entry tier 1 uses
            // for levels 40 to 49, so a tier 2 ally's first levels cost what a tier 1 ally's last
            // levels cost.
            case 2:
            {
         
                // Levels 1 to 9 at index 4. The block is skipped without change when the ally is
                // outside that range or cannot afford one level.
                if (aux.Level >= 1 && aux.Level < 10 && aux.Experience >= experienceRequiredforLvlUp[4])
                {
                    bool complete = false;

                    // The level test inside and the flag stop this loop at 10, even if the index 4
                    // cost is zero.
                    while (aux.Experience >= experienceRequiredforLvlUp[4] && !complete)
                    {
                        if (aux.Level >= 10)
                        {
                            complete = true;
                        }
                        else
                        {
                            // With a cost of 150, Level 9 and 400 Experience become 10 and 250.
                            // The next pass stops on the level test, and 250 moves on to the index
                            // 5 bracket.
                            aux.Experience -= experienceRequiredforLvlUp[4];

                            aux.Level += 1;
                        }
                    }
                }

                // Levels 10 to 19 at index 5, reached either directly or by climbing out of the
                // bracket above in this same call.
                if (aux.Level >= 10 && aux.Level < 20 && aux.Experience >= experienceRequiredforLvlUp[5])
                {
                    bool complete = false;

                    while (aux.Experience >= experienceRequiredforLvlUp[5] && !complete)
                    {
                        if (aux.Level >= 20)
                        {
                            complete = true;
                        }
                        else
                        {

                            // Continuing with an index 5 cost of 100, the carried 250 buys levels
                            // 11 and 12 and leaves 50. That is below the cost, which ends the
                            // loop.
                            aux.Experience -= experienceRequiredforLvlUp[5];

                            aux.Level += 1;
                        }
                    }
                }

                // Levels 20 to 29 at index 6.
                if (aux.Level >= 20 && aux.Level < 30 && aux.Experience >= experienceRequiredforLvlUp[6])
                {
                    bool complete = false;

                    while (aux.Experience >= experienceRequiredforLvlUp[6] && !complete)
                    {
                        if (aux.Level >= 30)
                        {
                            complete = true;
                        }
                        else
                        {
                            // After this deduction Experience is still at least zero, because the
                            // loop runs only while Experience covers the cost.
                            aux.Experience -= experienceRequiredforLvlUp[6];

                            aux.Level += 1;
                        }
                    }
                }

                // Levels 30 to 39 at index 7.
                if (aux.Level >= 30 && aux.Level < 40 && aux.Experience >= experienceRequiredforLvlUp[7])
                {
                    bool complete = false;

                    while (aux.Experience >= experienceRequiredforLvlUp[7] && !complete)
                    {
                        if (aux.Level >= 40)
                        {
                            complete = true;
                        }
                        else
                        {

                            // As in the other brackets, the price per level is flat: index 7 for
                            // every level from 30 to 39.
                            aux.Experience -= experienceRequiredforLvlUp[7];

                            aux.Level += 1;

                        }
                    }
                }

                // Levels 40 to 49 at index 8, the entry tier 3 uses for its levels 1 to 9.
                if (aux.Level >= 40 && aux.Level < 50 && aux.Experience >= experienceRequiredforLvlUp[8])
                {
                    bool complete = false;

                    while (aux.Experience >= experienceRequiredforLvlUp[8] && !complete)
                    {
                        if (aux.Level >= 50)
                        {
                            complete = true;
                        }
                        else
                        {
                            // The last level bought here can be 50, which the cap then fixes in
                            // place.
                            aux.Experience -= experienceRequiredforLvlUp[8];

                            aux.Level += 1;
                        }
                    }
                }


                // Same cap as in tier 1: Level stops at 50 and leftover Experience is cleared.
                if (aux.Level >= 50)
                {
                    aux.Level = 50;
                    // Clearing Experience here means a tier 2 ally at 50 carries nothing into
                    // later calls.
                    aux.Experience = 0;
                }

                // Tier 2 class indices are each one above tier 1's: STR 3 and 23, DEX 8 and 28,
                // RNG 13 and 33, WIS 18 and 38. Milestones, amounts and the index 1 grants stay
                // the same.
                switch (aux.Class)
                {
                    case "STR":
                        
                        
                        //Level5
                        if (oldLvl<5 && aux.Level >= 5)
                        {
                            
                            // Index 3 gets 5 here and again at 20, 30, 40 and 45.
                            DataBase.currency[3]+=5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level10
                        if (oldLvl<10 && aux.Level >= 10)
                        {
                            // Shared index 1 grant at level 10, the same in every tier.
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level15
                        if (oldLvl<15 && aux.Level >= 15)
                        {
                            // Index 23 gets 2 here and 3 at level 35.
                            DataBase.currency[23] += 2;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level20
                        if (oldLvl<20 && aux.Level >= 20)
                        {
                            DataBase.currency[3] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level25
                        if (oldLvl<25 && aux.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                       

                        //Level30
                        if (oldLvl<30 && aux.Level >= 30)
                        {
                            DataBase.currency[3] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level35
                        if (oldLvl<35 && aux.Level >= 35)
                        {
                            DataBase.currency[23] += 3;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level40
                        if (oldLvl<40 && aux.Level >= 40)
                        {
                            DataBase.currency[3] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                       
                        //Level45
                        if (oldLvl<45 && aux.Level >= 45)
                        {
                            // Going from 41 to 50 in one call pays this grant and the level 50
                            // grant, but nothing for 40, which was already passed.
                            DataBase.currency[3] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level50
                        if (oldLvl<50 && aux.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }

                        break;

                    // Tier 2 DEX: indices 8 and 28.
                    case "DEX":

                       
                        //Level5
                        if (oldLvl<5 && aux.Level >= 5)
                        {
                            
                            // Index 8 takes the frequent DEX grant for this tier.
                            DataBase.currency[8]+=5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level10
                        if (oldLvl<10 && aux.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level15
                        if (oldLvl<15 && aux.Level >= 15)
                        {
                            // Index 28 gets 2 here and 3 at level 35.
                            DataBase.currency[28] += 2;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level20
                        if (oldLvl<20 && aux.Level >= 20)
                        {
                            DataBase.currency[8] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level25
                        if (oldLvl<25 && aux.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                       

                        //Level30
                        if (oldLvl<30 && aux.Level >= 30)
                        {
                            DataBase.currency[8] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level35
                        if (oldLvl<35 && aux.Level >= 35)
                        {
                            DataBase.currency[28] += 3;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level40
                        if (oldLvl<40 && aux.Level >= 40)
                        {
                            DataBase.currency[8] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                       
                        //Level45
                        if (oldLvl<45 && aux.Level >= 45)
                        {
                            DataBase.currency[8] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level50
                        if (oldLvl<50 && aux.Level >= 50)
                        {
                            // Shared index 1 grant at 50, paid once the cap holds Level at 50.
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }

                        break;
                    // Tier 2 RNG: indices 13 and 33.
                    case "RNG":
                               
                                
                                //Level5
                                if (oldLvl<5 && aux.Level >= 5)
                                {
                                   
                            
                                    // Index 13 takes 5 here and again at 20, 30, 40 and 45.
                                    DataBase.currency[13]+=5;
                                    rewardsBtn[num].SetActive(true);

                                }

                                //Level10
                                if (oldLvl<10 && aux.Level >= 10)
                                {
                                    DataBase.currency[1] += 5;
                                    rewardsBtn[num].SetActive(true);
                                }

                                //Level15
                                if (oldLvl<15 && aux.Level >= 15)
                                {
                                    // Index 33 gets 2 here and 3 at level 35.
                                    DataBase.currency[33] += 2;
                                    rewardsBtn[num].SetActive(true);
                                }

                                //Level20
                                if (oldLvl<20 && aux.Level >= 20)
                                {
                                    DataBase.currency[13] += 5;
                                    rewardsBtn[num].SetActive(true);
                                }

                                //Level25
                                if (oldLvl<25 && aux.Level >= 25)
                                {
                                    DataBase.currency[1] += 10;
                                    rewardsBtn[num].SetActive(true);
                                }
                               

                                //Level30
                                if (oldLvl<30 && aux.Level >= 30)
                                {
                                    DataBase.currency[13] += 5;
                                    rewardsBtn[num].SetActive(true);
                                }

                                //Level35
                                if (oldLvl<35 && aux.Level >= 35)
                                {
                                    // Second index 33 grant.
                                    DataBase.currency[33] += 3;
                                    rewardsBtn[num].SetActive(true);
                                }

                                //Level40
                                if (oldLvl<40 && aux.Level >= 40)
                                {
                                    DataBase.currency[13] += 5;
                                    rewardsBtn[num].SetActive(true);
                                }
                               
                                //Level45
                                if (oldLvl<45 && aux.Level >= 45)
                                {
                                    DataBase.currency[13] += 5;
                                    rewardsBtn[num].SetActive(true);
                                }

                                //Level50
                                if (oldLvl<50 && aux.Level >= 50)
                                {
                                    // Final shared grant for tier 2 RNG.
                                    DataBase.currency[1] += 20;
                                    rewardsBtn[num].SetActive(true);
                                }

                                break;        
                    // Tier 2 WIS: indices 18 and 38.
                    case "WIS":
                        
                        
                        
                        //Level5
                        if (oldLvl<5 && aux.Level >= 5)
                        {
                            
                            // Index 18 is the frequent WIS grant for tier 2.
                            DataBase.currency[18]+=5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level10
                        if (oldLvl<10 && aux.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level15
                        if (oldLvl<15 && aux.Level >= 15)
                        {
                            // Index 38 gets 2 here and 3 at level 35.
                            DataBase.currency[38] += 2;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level20
                        if (oldLvl<20 && aux.Level >= 20)
                        {
                            DataBase.currency[18] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level25
                        if (oldLvl<25 && aux.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                       

                        //Level30
                        if (oldLvl<30 && aux.Level >= 30)
                        {
                            DataBase.currency[18] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level35
                        if (oldLvl<35 && aux.Level >= 35)
                        {
                            DataBase.currency[38] += 3;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level40
                        if (oldLvl<40 && aux.Level >= 40)
                        {
                            DataBase.currency[18] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                       
                        //Level45
                        if (oldLvl<45 && aux.Level >= 45)
                        {
                            DataBase.currency[18] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level50
                        if (oldLvl<50 && aux.Level >= 50)
                        {
                            // The three shared index 1 grants of one full climb total 35, whatever
                            // the tier or class.
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }

                        break;
                }

                // Ends tier 2; the method does nothing after the switch.
                break;

            }

            // Tier 3 reads indices 8 to 12. It starts at the entry tier 2 uses for its top bracket
            // and ends at the entry tier 4 starts with.
            case 3:
            {
    
                // Levels 1 to 9 at index 8. The block is skipped when the ally is outside that
                // range or cannot pay for one level.
                if (aux.Level >= 1 && aux.Level < 10 && aux.Experience >= experienceRequiredforLvlUp[8])
                {
                    bool complete = false;

                    // Each pass buys one level at the index 8 cost, until Experience runs short or
                    // level 10 is reached.
                    while (aux.Experience >= experienceRequiredforLvlUp[8] && !complete)
                    {
                        if (aux.Level >= 10)
                        {
                            complete = true;
                        }
                        else
                        {

                            // The cost is taken before the level rises. With a cost of 80, Level 1
                            // and 300 Experience give three levels, ending at 4 with 60 left.
                            aux.Experience -= experienceRequiredforLvlUp[8];

                            aux.Level += 1;

                        }
                    }
                }

                // Levels 10 to 19 at index 9.
                if (aux.Level >= 10 && aux.Level < 20 && aux.Experience >= experienceRequiredforLvlUp[9])
                {
                    bool complete = false;

                    while (aux.Experience >= experienceRequiredforLvlUp[9] && !complete)
                    {
                        if (aux.Level >= 20)
                        {
                            complete = true;
                        }
                        else
                        {

                            // As in every bracket, at most ten levels can be bought here in one
                            // call, from 10 up to 20.
                            aux.Experience -= experienceRequiredforLvlUp[9];

                            aux.Level += 1;

                        }
                    }
                }

                // Levels 20 to 29 at index 10.
                if (aux.Level >= 20 && aux.Level < 30 && aux.Experience >= experienceRequiredforLvlUp[10])
                {
                    bool complete = false;

                    while (aux.Experience >= experienceRequiredforLvlUp[10] && !complete)
                    {
                        if (aux.Level >= 30)
                        {
                            complete = true;
                        }
                        else
                        {

                            // Experience stays at or above zero after the deduction, since the
                            // loop only runs while it covers the cost.
                            aux.Experience -= experienceRequiredforLvlUp[10];

                            aux.Level += 1;

                        }
                    }
                }

                // Levels 30 to 39 at index 11.
                if (aux.Level >= 30 && aux.Level < 40 && aux.Experience >= experienceRequiredforLvlUp[11])
                {
                    bool complete = false;

                    while (aux.Experience >= experienceRequiredforLvlUp[11] && !complete)
                    {
                        if (aux.Level >= 40)
                        {
                            complete = true;
                        }
                        else
                        {
                            // One level per index 11 deduction, stopping at 40.
                            aux.Experience -= experienceRequiredforLvlUp[11];

                            aux.Level += 1;

                        }
                    }
                }

                // Levels 40 to 49 at index 12, shared with the bottom bracket of tier 4.
                if (aux.Level >= 40 && aux.Level < 50 && aux.Experience >= experienceRequiredforLvlUp[12])
                {
                    bool complete = false;

                    while (aux.Experience >= experienceRequiredforLvlUp[12] && !complete)
                    {
                        if (aux.Level >= 50)
                        {
                            complete = true;
                        }
                        else
                        {
                            // This can bring Level to exactly 50, after which the flag ends the
                            // loop.
                            aux.Experience -= experienceRequiredforLvlUp[12];

                            aux.Level += 1;

                        }
                    }
                }


                // Cap at 50 for tier 3, which also lowers any Level that entered above 50.
                if (aux.Level >= 50)
                {
                    aux.Level = 50;
                    // Leftover Experience at the cap is discarded; below 50 it is kept for later
                    // calls.
                    aux.Experience = 0;
                }

                // Tier 3 class indices are one above tier 2's: STR 4 and 24, DEX 9 and 29, RNG 14
                // and 34, WIS 19 and 39.
                switch (aux.Class)
                {
                    // Tier 3 STR: indices 4 and 24, plus the shared index 1.
                    case "STR":

                       
                        //Level5
                        if (oldLvl<5 && aux.Level >= 5)
                        {
                           
                            // Index 4 gets 5 here and again at levels 20, 30, 40 and 45.
                            DataBase.currency[4]+=5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level10
                        if (oldLvl<10 && aux.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level15
                        if (oldLvl<15 && aux.Level >= 15)
                        {
                            // Index 24 gets 2 here and 3 at level 35.
                            DataBase.currency[24] += 2;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level20
                        if (oldLvl<20 && aux.Level >= 20)
                        {
                            DataBase.currency[4] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level25
                        if (oldLvl<25 && aux.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                       

                        //Level30
                        if (oldLvl<30 && aux.Level >= 30)
                        {
                            DataBase.currency[4] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level35
                        if (oldLvl<35 && aux.Level >= 35)
                        {
                            // Second index 24 grant.
                            DataBase.currency[24] += 3;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level40
                        if (oldLvl<40 && aux.Level >= 40)
                        {
                            DataBase.currency[4] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                       
                        //Level45
                        if (oldLvl<45 && aux.Level >= 45)
                        {
                            DataBase.currency[4] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level50
                        if (oldLvl<50 && aux.Level >= 50)
                        {
                            // Shared level 50 grant.
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }

                        break;

                    // Tier 3 DEX: indices 9 and 29.
                    case "DEX":

                        //Level5
                        if (oldLvl<5 && aux.Level >= 5)
                        {
                            
                            // Index 9 gets the frequent DEX grant for this tier.
                            DataBase.currency[9]+=5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level10
                        if (oldLvl<10 && aux.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level15
                        if (oldLvl<15 && aux.Level >= 15)
                        {
                            // Index 29 gets 2 here and 3 at level 35.
                            DataBase.currency[29] += 2;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level20
                        if (oldLvl<20 && aux.Level >= 20)
                        {
                            DataBase.currency[9] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level25
                        if (oldLvl<25 && aux.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                       

                        //Level30
                        if (oldLvl<30 && aux.Level >= 30)
                        {
                            DataBase.currency[9] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level35
                        if (oldLvl<35 && aux.Level >= 35)
                        {
                            DataBase.currency[29] += 3;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level40
                        if (oldLvl<40 && aux.Level >= 40)
                        {
                            DataBase.currency[9] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                       
                        //Level45
                        if (oldLvl<45 && aux.Level >= 45)
                        {
                            DataBase.currency[9] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level50
                        if (oldLvl<50 && aux.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }

                        break;
                    // Tier 3 RNG: indices 14 and 34.
                    case "RNG":

                        //Level5
                        if (oldLvl<5 && aux.Level >= 5)
                        {
                            
                            // Index 14 gets 5 at levels 5, 20, 30, 40 and 45.
                            DataBase.currency[14]+=5;
                            rewardsBtn[num].SetActive(true);

                        }

                        //Level10
                        if (oldLvl<10 && aux.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level15
                        if (oldLvl<15 && aux.Level >= 15)
                        {
                            // Index 34 gets 2 here and 3 at level 35.
                            DataBase.currency[34] += 2;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level20
                        if (oldLvl<20 && aux.Level >= 20)
                        {
                            DataBase.currency[14] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level25
                        if (oldLvl<25 && aux.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                       

                        //Level30
                        if (oldLvl<30 && aux.Level >= 30)
                        {
                            DataBase.currency[14] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level35
                        if (oldLvl<35 && aux.Level >= 35)
                        {
                            DataBase.currency[34] += 3;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level40
                        if (oldLvl<40 && aux.Level >= 40)
                        {
                            DataBase.currency[14] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                       
                        //Level45
                        if (oldLvl<45 && aux.Level >= 45)
                        {
                            DataBase.currency[14] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level50
                        if (oldLvl<50 && aux.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }

                        break;
                    // Tier 3 WIS: indices 19 and 39.
                    case "WIS":

                        //Level5
                        if (oldLvl<5 && aux.Level >= 5)
                        {
                            
                            // Index 19 is the frequent WIS grant for tier 3.
                            DataBase.currency[19]+=5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level10
                        if (oldLvl<10 && aux.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level15
                        if (oldLvl<15 && aux.Level >= 15)
                        {
                            // Index 39 gets 2 here and 3 at level 35.
                            DataBase.currency[39] += 2;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level20
                        if (oldLvl<20 && aux.Level >= 20)
                        {
                            DataBase.currency[19] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level25
                        if (oldLvl<25 && aux.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                       

                        //Level30
                        if (oldLvl<30 && aux.Level >= 30)
                        {
                            DataBase.currency[19] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level35
                        if (oldLvl<35 && aux.Level >= 35)
                        {
                            DataBase.currency[39] += 3;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level40
                        if (oldLvl<40 && aux.Level >= 40)
                        {
                            DataBase.currency[19] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                       
                        //Level45
                        if (oldLvl<45 && aux.Level >= 45)
                        {
                            DataBase.currency[19] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level50
                        if (oldLvl<50 && aux.Level >= 50)
                        {
                            // Shared level 50 grant, the largest single amount in each table.
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }

                        break;
                }

                // Ends tier 3.
                break;

            }


            // Tier 4 reads indices 12 to 16.
            case 4:
            {

                // Levels 1 to 9 at index 12, the same entry tier 3 uses for levels 40 to 49.
                if (aux.Level >= 1 && aux.Level < 10 && aux.Experience >= experienceRequiredforLvlUp[12])
                {
                    bool complete = false;

                    while (aux.Experience >= experienceRequiredforLvlUp[12] && !complete)
                    {
                        if (aux.Level >= 10)
                        {
                            complete = true;
                        }
                        else
                        {

                            // With a cost of 60, Level 7 and 200 Experience give 8 with 140, then
                            // 9 with 80, then 10 with 20. The loop then stops because 20 no longer
                            // covers the cost, before the level test is reached.
                            aux.Experience -= experienceRequiredforLvlUp[12];

                            aux.Level += 1;
                        }
                    }
                }

                // Levels 10 to 19 at index 13. The block is entered only if the Experience carried
                // from the bracket above, or held on entry, covers one level.
                if (aux.Level >= 10 && aux.Level < 20 && aux.Experience >= experienceRequiredforLvlUp[13])
                {
                    bool complete = false;

                    while (aux.Experience >= experienceRequiredforLvlUp[13] && !complete)
                    {
                        if (aux.Level >= 20)
                        {
                            complete = true;
                        }
                        else
                        {
                            // Flat index 13 cost for each level up to 20.
                            aux.Experience -= experienceRequiredforLvlUp[13];

                            aux.Level += 1;
                        }
                    }
                }

                // Levels 20 to 29 at index 14.
                if (aux.Level >= 20 && aux.Level < 30 && aux.Experience >= experienceRequiredforLvlUp[14])
                {
                    bool complete = false;

                    while (aux.Experience >= experienceRequiredforLvlUp[14] && !complete)
                    {
                        if (aux.Level >= 30)
                        {
                            complete = true;
                        }
                        else
                        {
                            aux.Experience -= experienceRequiredforLvlUp[14];

                            aux.Level += 1;
                        }
                    }
                }

                // Levels 30 to 39 at index 15.
                if (aux.Level >= 30 && aux.Level < 40 && aux.Experience >= experienceRequiredforLvlUp[15])
                {
                    bool complete = false;

                    while (aux.Experience >= experienceRequiredforLvlUp[15] && !complete)
                    {
                        if (aux.Level >= 40)
                        {
                            complete = true;
                        }
                        else
                        {
                            aux.Experience -= experienceRequiredforLvlUp[15];

                            aux.Level += 1;

                        }
                    }
                }

                // Levels 40 to 49 at index 16, which tier 5 reuses for its levels 1 to 9.
                if (aux.Level >= 40 && aux.Level < 50 && aux.Experience >= experienceRequiredforLvlUp[16])
                {
                    bool complete = false;

                    while (aux.Experience >= experienceRequiredforLvlUp[16] && !complete)
                    {
                        if (aux.Level >= 50)
                        {
                            complete = true;
                        }
                        else
                        {
                            aux.Experience -= experienceRequiredforLvlUp[16];

                            aux.Level += 1;

                        }
                    }
                }


                // Cap at 50 for tier 4; Experience is cleared only when the cap applies.
                if (aux.Level >= 50)
                {
                    aux.Level = 50;
                    aux.Experience = 0;
                }

                // Tier 4 class indices: STR 5 and 25, DEX 10 and 30, RNG 15 and 35, WIS 20 and 40.
                switch (aux.Class)
                {
                    case "STR":

                        //Level5
                        if (oldLvl<5 && aux.Level >= 5)
                        {
                            // Index 5 gets 5 here and again at levels 20, 30, 40 and 45.
                            DataBase.currency[5]+=5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level10
                        if (oldLvl<10 && aux.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level15
                        if (oldLvl<15 && aux.Level >= 15)
                        {
                            // Index 25 gets 2 here and 3 at level 35.
                            DataBase.currency[25] += 2;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level20
                        if (oldLvl<20 && aux.Level >= 20)
                        {
                            DataBase.currency[5] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level25
                        if (oldLvl<25 && aux.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                       

                        //Level30
                        if (oldLvl<30 && aux.Level >= 30)
                        {
                            DataBase.currency[5] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level35
                        if (oldLvl<35 && aux.Level >= 35)
                        {
                            DataBase.currency[25] += 3;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level40
                        if (oldLvl<40 && aux.Level >= 40)
                        {
                            DataBase.currency[5] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                       
                        //Level45
                        if (oldLvl<45 && aux.Level >= 45)
                        {
                            DataBase.currency[5] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level50
                        if (oldLvl<50 && aux.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }

                        break;

                    case "DEX":

                        //Level5
                        if (oldLvl<5 && aux.Level >= 5)
                        {
                            // Index 10 takes the frequent DEX grant for tier 4.
                            DataBase.currency[10]+=5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level10
                        if (oldLvl<10 && aux.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level15
                        if (oldLvl<15 && aux.Level >= 15)
                        {
                            // Index 30 gets 2 here and 3 at level 35.
                            DataBase.currency[30] += 2;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level20
                        if (oldLvl<20 && aux.Level >= 20)
                        {
                            DataBase.currency[10] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level25
                        if (oldLvl<25 && aux.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                       

                        //Level30
                        if (oldLvl<30 && aux.Level >= 30)
                        {
                            DataBase.currency[10] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level35
                        if (oldLvl<35 && aux.Level >= 35)
                        {
                            DataBase.currency[30] += 3;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level40
                        if (oldLvl<40 && aux.Level >= 40)
                        {
                            DataBase.currency[10] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                       
                        //Level45
                        if (oldLvl<45 && aux.Level >= 45)
                        {
                            DataBase.currency[10] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level50
                        if (oldLvl<50 && aux.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }

                        break;
                    case "RNG":

                        //Level5
                        if (oldLvl<5 && aux.Level >= 5)
                        {
                            
                            // Index 15 takes the frequent RNG grant for tier 4.
                            DataBase.currency[15]+=5;
                            rewardsBtn[num].SetActive(true);

                        }

                        //Level10
                        if (oldLvl<10 && aux.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level15
                        if (oldLvl<15 && aux.Level >= 15)
                        {
                            // Index 35 gets 2 here and 3 at level 35.
                            DataBase.currency[35] += 2;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level20
                        if (oldLvl<20 && aux.Level >= 20)
                        {
                            DataBase.currency[15] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level25
                        if (oldLvl<25 && aux.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                       

                        //Level30
                        if (oldLvl<30 && aux.Level >= 30)
                        {
                            DataBase.currency[15] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level35
                        if (oldLvl<35 && aux.Level >= 35)
                        {
                            DataBase.currency[35] += 3;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level40
                        if (oldLvl<40 && aux.Level >= 40)
                        {
                            DataBase.currency[15] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                       
                        //Level45
                        if (oldLvl<45 && aux.Level >= 45)
                        {
                            DataBase.currency[15] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level50
                        if (oldLvl<50 && aux.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }

                        break;
                    case "WIS":

                        //Level5
                        if (oldLvl<5 && aux.Level >= 5)
                        {
                            // Index 20 takes the frequent WIS grant for tier 4.
                            DataBase.currency[20]+=5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level10
                        if (oldLvl<10 && aux.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level15
                        if (oldLvl<15 && aux.Level >= 15)
                        {
                            // Index 40 gets 2 here and 3 at level 35.
                            DataBase.currency[40] += 2;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level20
                        if (oldLvl<20 && aux.Level >= 20)
                        {
                            DataBase.currency[20] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level25
                        if (oldLvl<25 && aux.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                       

                        //Level30
                        if (oldLvl<30 && aux.Level >= 30)
                        {
                            DataBase.currency[20] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level35
                        if (oldLvl<35 && aux.Level >= 35)
                        {
                            DataBase.currency[40] += 3;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level40
                        if (oldLvl<40 && aux.Level >= 40)
                        {
                            DataBase.currency[20] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                       
                        //Level45
                        if (oldLvl<45 && aux.Level >= 45)
                        {
                            DataBase.currency[20] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level50
                        if (oldLvl<50 && aux.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }

                        break;
                }

                // Ends tier 4.
                break;
            }
            // Tier 5 reads indices 16 to 20, the highest entries of experienceRequiredforLvlUp
            // that this method uses.
            case 5:
            {

                // Levels 1 to 9 at index 16.
                if (aux.Level >= 1 && aux.Level < 10 && aux.Experience >= experienceRequiredforLvlUp[16])
                {
                    bool complete = false;

                    while (aux.Experience >= experienceRequiredforLvlUp[16] && !complete)
                    {
                        if (aux.Level >= 10)
                        {
                            complete = true;
                        }
                        else
                        {
                            // Experience drops by exactly one index 16 cost for each level gained.
                            aux.Experience -= experienceRequiredforLvlUp[16];

                            aux.Level += 1;

                        }
                    }
                }

                // Levels 10 to 19 at index 17.
                if (aux.Level >= 10 && aux.Level < 20 && aux.Experience >= experienceRequiredforLvlUp[17])
                {
                    bool complete = false;

                    while (aux.Experience >= experienceRequiredforLvlUp[17] && !complete)
                    {
                        if (aux.Level >= 20)
                        {
                            complete = true;
                        }
                        else
                        {
                            // Stops at 20 or when Experience runs short, whichever comes first.
                            aux.Experience -= experienceRequiredforLvlUp[17];

                            aux.Level += 1;

                        }
                    }
                }

                // Levels 20 to 29 at index 18.
                if (aux.Level >= 20 && aux.Level < 30 && aux.Experience >= experienceRequiredforLvlUp[18])
                {
                    bool complete = false;

                    while (aux.Experience >= experienceRequiredforLvlUp[18] && !complete)
                    {
                        if (aux.Level >= 30)
                        {
                            complete = true;
                        }
                        else
                        {

                            aux.Experience -= experienceRequiredforLvlUp[18];

                            aux.Level += 1;

                        }
                    }
                }

                // Levels 30 to 39 at index 19.
                if (aux.Level >= 30 && aux.Level < 40 && aux.Experience >= experienceRequiredforLvlUp[19])
                {
                    bool complete = false;

                    while (aux.Experience >= experienceRequiredforLvlUp[19] && !complete)
                    {
                        if (aux.Level >= 40)
                        {
                            complete = true;
                        }
                        else
                        {

                            aux.Experience -= experienceRequiredforLvlUp[19];

                            aux.Level += 1;

                        }
                    }
                }

                // Levels 40 to 49 at index 20. The level tests come first in the &&, so index 20
                // is read only for a tier 5 ally in this range.
                if (aux.Level >= 40 && aux.Level < 50 && aux.Experience >= experienceRequiredforLvlUp[20])
                {
                    bool complete = false;

                    while (aux.Experience >= experienceRequiredforLvlUp[20] && !complete)
                    {
                        if (aux.Level >= 50)
                        {
                            complete = true;
                        }
                        else
                        {
                            // Buying level 50 here leads straight into the cap.
                            aux.Experience -= experienceRequiredforLvlUp[20];

                            aux.Level += 1;
                        }
                    }
                }


                // Cap at 50 for tier 5.
                if (aux.Level >= 50)
                {
                    aux.Level = 50;
                    // Any Experience left at 50 is dropped.
                    aux.Experience = 0;
                }

                // Tier 5 class indices: STR 6 and 26, DEX 11 and 31, RNG 16 and 36, WIS 21 and 41.
                switch (aux.Class)
                {
                    case "STR":

                        //Level5
                        if (oldLvl<5 && aux.Level >= 5)
                        {
                            // Index 6 gets 5 here and again at levels 20, 30, 40 and 45.
                            DataBase.currency[6]+=5;
                            rewardsBtn[num].SetActive(true);
                        }
                      
                        //Level10
                        if (oldLvl<10 && aux.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level15
                        if (oldLvl<15 && aux.Level >= 15)
                        {
                            // Index 26 gets 2 here and 3 at level 35.
                            DataBase.currency[26] += 2;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level20
                        if (oldLvl<20 && aux.Level >= 20)
                        {
                            DataBase.currency[6] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level25
                        if (oldLvl<25 && aux.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                        
                        //Level30
                        if (oldLvl<30 && aux.Level >= 30)
                        {
                            DataBase.currency[6] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level35
                        if (oldLvl<35 && aux.Level >= 35)
                        {
                            DataBase.currency[26] += 3;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level40
                        if (oldLvl<40 && aux.Level >= 40)
                        {
                            DataBase.currency[6] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                       
                        //Level45
                        if (oldLvl<45 && aux.Level >= 45)
                        {
                            DataBase.currency[6] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level50
                        if (oldLvl<50 && aux.Level >= 50)
                        {
                            // Shared level 50 grant.
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }

                        break;

                    case "DEX":
                        
                        //Level5
                        if (oldLvl<5 && aux.Level >= 5)
                        {
                            // Index 11 takes the frequent DEX grant for tier 5.
                            DataBase.currency[11]+=5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level10
                        if (oldLvl<10 && aux.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level15
                        if (oldLvl<15 && aux.Level >= 15)
                        {
                            // Index 31 gets 2 here and 3 at level 35.
                            DataBase.currency[31] += 2;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level20
                        if (oldLvl<20 && aux.Level >= 20)
                        {
                            DataBase.currency[11] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level25
                        if (oldLvl<25 && aux.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                        
                        //Level30
                        if (oldLvl<30 && aux.Level >= 30)
                        {
                            DataBase.currency[11] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level35
                        if (oldLvl<35 && aux.Level >= 35)
                        {
                            DataBase.currency[31] += 3;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level40
                        if (oldLvl<40 && aux.Level >= 40)
                        {
                            DataBase.currency[11] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                       
                        //Level45
                        if (oldLvl<45 && aux.Level >= 45)
                        {
                            DataBase.currency[11] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level50
                        if (oldLvl<50 && aux.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }

                        break;
                    case "RNG":
                        
                        //Level5
                        if (oldLvl<5 && aux.Level >= 5)
                        {
                            // Index 16 takes the frequent RNG grant for tier 5.
                            DataBase.currency[16]+=5;
                            rewardsBtn[num].SetActive(true);

                        }

                        //Level10
                        if (oldLvl<10 && aux.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level15
                        if (oldLvl<15 && aux.Level >= 15)
                        {
                            // Index 36 gets 2 here and 3 at level 35.
                            DataBase.currency[36] += 2;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level20
                        if (oldLvl<20 && aux.Level >= 20)
                        {
                            DataBase.currency[16] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level25
                        if (oldLvl<25 && aux.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                        
                        //Level30
                        if (oldLvl<30 && aux.Level >= 30)
                        {
                            DataBase.currency[16] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level35
                        if (oldLvl<35 && aux.Level >= 35)
                        {
                            DataBase.currency[36] += 3;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level40
                        if (oldLvl<40 && aux.Level >= 40)
                        {
                            DataBase.currency[16] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                       
                        //Level45
                        if (oldLvl<45 && aux.Level >= 45)
                        {
                            DataBase.currency[16] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level50
                        if (oldLvl<50 && aux.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }

                        break;
                    case "WIS":

                        //Level5
                        if (oldLvl<5 && aux.Level >= 5)
                        {
                            // Index 21 takes the frequent WIS grant for tier 5, the highest of the
                            // frequent indices.
                            DataBase.currency[21]+=5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level10
                        if (oldLvl<10 && aux.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level15
                        if (oldLvl<15 && aux.Level >= 15)
                        {
                            // Index 41 is the highest index this method writes, so
                            // DataBase.currency needs at least 42 entries for a tier 5 WIS ally to
                            // reach this grant.
                            DataBase.currency[41] += 2;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level20
                        if (oldLvl<20 && aux.Level >= 20)
                        {
                            DataBase.currency[21] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level25
                        if (oldLvl<25 && aux.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                        
                        //Level30
                        if (oldLvl<30 && aux.Level >= 30)
                        {
                            DataBase.currency[21] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level35
                        if (oldLvl<35 && aux.Level >= 35)
                        {
                            // Second index 41 grant.
                            DataBase.currency[41] += 3;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level40
                        if (oldLvl<40 && aux.Level >= 40)
                        {
                            DataBase.currency[21] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                       
                        //Level45
                        if (oldLvl<45 && aux.Level >= 45)
                        {
                            DataBase.currency[21] += 5;
                            rewardsBtn[num].SetActive(true);
                        }

                        //Level50
                        if (oldLvl<50 && aux.Level >= 50)
                        {
                            // Shared level 50 grant. Across all tiers and classes, index 1 is the
                            // only currency entry written in every table.
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }

                        break;
                }

                // Ends tier 5 and the method; the changes to aux and DataBase.currency are final
                // here.
                break;
            }



        }


    }
    
}
