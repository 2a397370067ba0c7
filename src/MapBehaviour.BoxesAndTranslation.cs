/*
 * Helpers for the map: one leaves just one button clickable in the mountain or ruins set, the
 * other sets a Text to English or Spanish by system language.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MapBehaviour : MonoBehaviour
{
    void DesactiveBoxes(int num)
    {
        // Mountain takes priority over ruins; with neither set nothing changes, and num must index
        // the chosen array.
        if (mountain)
        {
            for (int i = 0; i < boxes.Length; ++i)
            {
                boxes[i].interactable = false;
            }
            boxes[num].interactable = true;
        }
        else if (ruins)
        {
            for (int i = 0; i < boxesv2.Length; ++i)
            {
                boxesv2[i].interactable = false;
            }
            boxesv2[num].interactable = true;
        }

    }

    void Traduccion(Text texto, string english, string spanish)
    {
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Spanish:
                texto.text = spanish;
                break;
            case SystemLanguage.English:
                texto.text = english;
                break;
            // Every other language falls back to English.
            default:
                texto.text = english;
                break;
        }
    }
}
