/*
 * Shows a delayed loading bar on the start screen whose fill follows login and API progress flags
 * in the static DataBase, then loads the Lobby scene. Start records this scene in DataBase. Each
 * frame, Update starts the bar coroutine and checks whether to switch scenes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class InicioManager : MonoBehaviour
{

    public GameObject bar;
    public Text loading;
    public Text version;
    public Image barImage;

    void Start()
    {
        DataBase.rateScene = "Inicio";
        DataBase.lastSceneInicio = true;
        version.text = "LorvoVik Studio " + Application.version + " 2018";
        DataBase.pbl = -1;
    }

    void Update()
    {
        StartCoroutine(StartBar());
        ChangeScene();
    }
    IEnumerator StartBar()
    {
        yield return new WaitForSeconds(4.7f);
        bar.SetActive(true);
        StartCoroutine(BarController());
    }
    /// <summary>
    /// Makes one pass over the flags and ends after a 0.1-second wait, so the bar only advances
    /// because Update keeps starting new passes.
    /// </summary>
    IEnumerator BarController()
    {
        // A step is set only when the fill is lower, so the bar never moves back; with all four
        // flags set, one pass ends at 1 and "100%".
        if (DataBase.googleLoginIsMade && barImage.fillAmount < 0.25f)
        {
            barImage.fillAmount = 0.25f;
            loading.text = "25%";
        }
        if (DataBase.lastIdentityCallIsMade && barImage.fillAmount < 0.5f)
        {
            barImage.fillAmount = 0.5f;
            loading.text = "50%";
        }
        if (DataBase.waitUntilAPICallIsMade && barImage.fillAmount < 0.75f)
        {
            barImage.fillAmount = 0.75f;
            loading.text = "75%";
        }
        if (DataBase.lastAPICallIsOk && barImage.fillAmount < 1f)
        {
            barImage.fillAmount = 1f;
            loading.text = "100%";
        }
        yield return new WaitForSeconds(0.1f);
    }
    void ChangeScene()
    {
        // Waits for the full bar and the flag, so Lobby loads only after BarController has reached
        // 100%.
        if (barImage.fillAmount == 1 && DataBase.lastAPICallIsOk)
        {
            SceneManager.LoadScene("Lobby");
        }
    }
}
