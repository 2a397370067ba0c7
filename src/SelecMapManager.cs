using UnityEngine;

/// <summary>
/// The Lobby's map door: the player picks a map (1 to 86) and then a difficulty, and the run
/// starts through ButtonsManager.ChangeScene. mapSelectedNum is the map of the current run.
/// </summary>
public class SelecMapManager : MonoBehaviour
{
    public static int mapSelectedNum;

    public GameObject infoMap;
    public GameObject buttonsManagerScript;
    private ButtonsManager buttonsManager;

    private string[] difficulties = { "Fácil", "Normal", "Difícil" };

    void Start()
    {
        buttonsManager = buttonsManagerScript.gameObject.GetComponent<ButtonsManager>();
    }

    /// <summary>
    /// Chooses the map and opens its info, where the difficulty is chosen.
    /// </summary>
    public void SelectMap(int num)
    {
        if (num < 1 || num > 86) return;
        mapSelectedNum = num;
        infoMap.SetActive(true);
    }

    public void CloseInfo()
    {
        infoMap.SetActive(false);
    }

    /// <summary>
    /// 0 Fácil, 1 Normal, 2 Difícil.
    /// </summary>
    public void SelectDifficulty(int num)
    {
        if (mapSelectedNum < 1) return;
        buttonsManager.ChangeScene(mapSelectedNum, difficulties[num]);
    }
}
