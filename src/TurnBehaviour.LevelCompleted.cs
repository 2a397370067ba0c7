/*
 * Decides whether the current map already counts as completed at the chosen difficulty, and pays
 * out the reward for collected trash items. Both methods read and write the static DataBase and
 * set fields of this behaviour. The trash payout goes to one of two currency slots depending on
 * the selected map number, and shows the amount in a UI text.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class TurnBehaviour : MonoBehaviour
{

    /// <summary>
    /// DataBase.levelCompleted holds a code from 0 to 7 for the current map. Codes 1, 2 and 3 stand
    /// for Fácil, Normal and Difícil alone, codes 4, 5 and 6 for two of them, and 7 for all three.
    /// Any code outside 0–7 leaves levelCompleted unchanged.
    /// </summary>
    void CheckLevelCompleted()
    {
        switch (DataBase.levelCompleted[DataBase.mapID])
        {
            case 0:
                levelCompleted = false;
                break;

            case 1:
                // A difficulty string that matches none of the compared names takes the else
                // branch and counts as completed, here and in cases 2–6.
                if (DataBase.difficulty == "Normal" || DataBase.difficulty == "Difícil")
                {
                    levelCompleted = false;
                }
                else
                {
                    levelCompleted = true;
                }
                break;

            case 2:
                if (DataBase.difficulty == "Fácil" || DataBase.difficulty == "Difícil")
                {
                    levelCompleted = false;
                }
                else
                {
                    levelCompleted = true;
                }
                break;

            case 3:
                if (DataBase.difficulty == "Fácil" || DataBase.difficulty == "Normal")
                {
                    levelCompleted = false;
                }
                else
                {
                    levelCompleted = true;
                }
                break;

            case 4:
                if (DataBase.difficulty == "Difícil")
                {
                    levelCompleted = false;
                }
                else
                {
                    levelCompleted = true;
                }
                break;

            case 5:
                if (DataBase.difficulty == "Normal")
                {
                    levelCompleted = false;

                }
                else
                {
                    levelCompleted = true;

                }
                break;

            case 6:
                if (DataBase.difficulty == "Fácil")
                {
                    levelCompleted = false;

                }
                else
                {
                    levelCompleted = true;

                }
                break;

            case 7:
                levelCompleted = true;
                break;

        }
    }



    /// <summary>
    /// Each of the 15 trash slots pays 50 times its one-based index times its count. For example, 3
    /// items in slot index 2 pay 50*3*3 = 450. The sum adds onto the obtainedCandy or obtainedGold
    /// field.
    /// </summary>
    void ObtainedGoldfromTrash()
    {

        // Maps 41 to 43 pay into currency[61] instead of currency[0].
        if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43)
        {
            for (int i = 0; i < 15; i++)
            {
                if (DataBase.trashItems[i] > 0)
                {
                    obtainedCandy += 50 * (i+1) * DataBase.trashItems[i];
                }
            }

            if(DataBase.extraGold > 0)
            {
                // extraGold is a whole-number percent bonus with integer division. With 450 and a
                // bonus of 10, the payout is 450+45 = 495. The bonus goes into the balance but is
                // left out of the shown text.
                DataBase.currency[61] += obtainedCandy + ((obtainedCandy*DataBase.extraGold)/100);
            }
            else
            {
                DataBase.currency[61] += obtainedCandy;
            }

            // Balances are capped at 999999.
            if (DataBase.currency[61] > 999999)
            {
                DataBase.currency[61] = 999999;
            }

            obtainedGoldText.text = obtainedCandy.ToString();

        }
        else
        {
            for (int i = 0; i < 15; i++)
            {
                if (DataBase.trashItems[i] > 0)
                {
                    obtainedGold += 50 * (i+1) * DataBase.trashItems[i];
                }
            }

            if(DataBase.extraGold > 0)
            {
                DataBase.currency[0] += obtainedGold + ((obtainedGold*DataBase.extraGold)/100);
            }
            else
            {
                DataBase.currency[0] += obtainedGold;
            }

            if (DataBase.currency[0] > 999999)
            {
                DataBase.currency[0] = 999999;
            }
            obtainedGoldText.text = obtainedGold.ToString();
        }



    }

}
