/*
 * Uses DataBase.questCompleted[149] as a three-state flag for the rating prompt: 0 means never
 * answered, 1 means remind later and 2 means done. Start shows the prompt when the flag is 0 and
 * enough progress has been made, or when it is 1 and rateScene is "Inicio". Rating grants 25 of
 * currency[1], refreshes the lobby currency text and forces an API post.
 */
using UnityEngine;

public class MenuRateManager : MonoBehaviour
{
    public GameObject m_Rate;


    public GameObject APIScript;
    APIManager api;

    public GameObject menuInventarioScript;
    MenuInventario menuInventario;

    public static bool buttonRate;
    // Start is called before the first frame update
    void Start()
    {
        api = APIScript.gameObject.GetComponent<APIManager>();
        menuInventario = menuInventarioScript.gameObject.GetComponent<MenuInventario>();

        if (DataBase.questCompleted[149] == 0)
        {
            int cantFases = 0;

            // Index 0 is skipped. Values 1 to 3 add 1, 4 to 6 add 2, 7 adds 3, and any other value
            // adds nothing; for example, levels valued 7 and 4 give 5 and show the prompt.
            for (int i = 1; i < DataBase.levelCompleted.Length; i++)
            {
                switch (DataBase.levelCompleted[i])
                {
                    case 1:
                        cantFases += 1;
                        break;
                    case 2:
                        cantFases += 1;
                        break;
                    case 3:
                        cantFases += 1;
                        break;
                    case 4:
                        cantFases += 2;
                        break;
                    case 5:
                        cantFases += 2;
                        break;
                    case 6:
                        cantFases += 2;
                        break;
                    case 7:
                        cantFases += 3;
                        break;
                    default:
                        break;
                }
            }

            if(cantFases >= 5)
            {
                m_Rate.SetActive(true);
            }
        }

        // Clearing rateScene means a reminder shows once, until rateScene is set to "Inicio"
        // again.
        if(DataBase.questCompleted[149] == 1 && DataBase.rateScene == "Inicio")
        {
            m_Rate.SetActive(true);
            DataBase.rateScene = string.Empty;
        }

    }


    public void ButtonRate()
    {
        // State 2 stops Start from ever showing the prompt again. The currency is added before the
        // lobby text refresh and the post so both include it.
        DataBase.questCompleted[149] = 2;
        buttonRate = true;
        DataBase.currency[1] += 25;
        menuInventario.ActuTextCurrencyLobby();
        api.ForcePostOnLobby();
        m_Rate.SetActive(false);
    }
    public void ButtonRemindMeLater()
    {
        // State 1 waits for rateScene to be set to "Inicio" before the prompt shows again.
        DataBase.questCompleted[149] = 1;
        DataBase.rateScene = string.Empty;
        m_Rate.SetActive(false);
    }

    public void ButtonNoThx()
    {
        // Same final state as rating, but with no reward.
        DataBase.questCompleted[149] = 2;
        m_Rate.SetActive(false);
    }



}
