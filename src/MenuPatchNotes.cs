/*
 * At Start, shows the Spanish patch notes on a Spanish system and the English notes on any other
 * language. Neither object is turned off here, so the one not chosen keeps its scene state.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuPatchNotes : MonoBehaviour
{
    public GameObject notasENG;
    public GameObject notasESP;

    // Start is called before the first frame update
    void Start()
    {
        
        switch (Application.systemLanguage)
        {
            //ingles
            case SystemLanguage.English:
                notasENG.SetActive(true);
                break;
            //spanish   
            case SystemLanguage.Spanish:
                notasESP.SetActive(true);
                break;
            //Others
            default:
                notasENG.SetActive(true);
                break;
        }

    }


}
