/*
 * Drives the lobby's menu buttons: it plays button sounds, switches which menu panel is shown,
 * clears sub-panels and overlays, and loads the Map or Lobby scene. Start caches the manager
 * components only when the active scene is Lobby, and the menu methods call into those managers,
 * so they rely on running in that scene. OpenMenu and ButtonHome set a shared flag before closing
 * many menus in one batch, and CloseMenu and CloseEveryMenu read it to skip their close sounds.
 * Every sound is played only while DataBase.muteSFX is false, and the chosen menu is addressed by
 * its index in the menus array.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ButtonsManager : MonoBehaviour
{
    /// <summary>
    /// menus is indexed by the num argument of OpenMenu, CloseMenu and CloseEveryMenu; ButtonHome
    /// closes indices 0 to 11, so it needs at least twelve entries. bgBacks are overlays that the
    /// bulk closes turn off.
    /// </summary>
    public GameObject[] menus, bgBacks;
    public GameObject menuSort, menuSortAlly, adsUnlocked;
    /// <summary>
    /// Static, so the value survives scene loads; ChangeScene sets it to true when the Map is
    /// started from the Lobby.
    /// </summary>
    public static bool sceneLobby;
    public GameObject menuInventarioScript;
    private MenuInventario menuInventario;
    public GameObject menuKepperManagerScript;
    private MenuKepperManager menuKepperManager;
    public GameObject menuAlliesManagerScript;
    private MenuAlliesManager menuAlliesManager;
    public GameObject selecMapManagerScript;
    private SelecMapManager selecMapManager;
    public GameObject menuOpcionesManagerScript;
    private MenuOpcionesManager menuOpcionesManager;
    public GameObject menuBuyItemsManagerScript;
    private MenuBuyItemsManager menuBuyItemsManager;
    public GameObject questBehaviourScript;
    private QuestBehaviour questBehaviour;
    public GameObject menuInvocationManagerScript;
    private InvocationManager invocationManager;
    public GameObject dailyChestManagerScript;
    private DailyChestManager dailyChestManager;
    public GameObject APIScript;
    private APIManager api;
    public GameObject bgBack;
    private AudioSource audioButtons;
    /// <summary>
    /// Indexed from 0 to 7 across the methods below, so at least eight clips are needed.
    /// </summary>
    public AudioClip[] audioClipButtons;
    /// <summary>
    /// True only while a batch of menus is being closed, so those closes stay silent; each batch
    /// resets it to false when it finishes.
    /// </summary>
    private bool flag;

    // Start is called before the first frame update
    void Start()
    {
        audioButtons = GetComponent<AudioSource>();

        // Outside the Lobby no references are cached, and methods that use them would hit null
        // fields.
        if (SceneManager.GetActiveScene().name == "Lobby")
        {
            menuInventario = menuInventarioScript.gameObject.GetComponent<MenuInventario>();
            menuAlliesManager = menuAlliesManagerScript.gameObject.GetComponent<MenuAlliesManager>();
            menuKepperManager = menuKepperManagerScript.gameObject.GetComponent<MenuKepperManager>();
            selecMapManager = selecMapManagerScript.gameObject.GetComponent<SelecMapManager>();
            menuOpcionesManager = menuOpcionesManagerScript.gameObject.GetComponent<MenuOpcionesManager>();
            menuBuyItemsManager = menuBuyItemsManagerScript.gameObject.GetComponent<MenuBuyItemsManager>();
            questBehaviour = questBehaviourScript.gameObject.GetComponent<QuestBehaviour>();
            api = APIScript.gameObject.GetComponent<APIManager>();
            invocationManager = menuInvocationManagerScript.gameObject.GetComponent<InvocationManager>();
            dailyChestManager = dailyChestManagerScript.gameObject.GetComponent<DailyChestManager>();
        }
    }

    // Update is called once per frame
    void Update()
    {
       
    }

    public void ChangeScene(int map, string difficulty)
    {
        // Static DataBase fields are not reset by LoadScene, so the map and difficulty chosen here
        // are still readable in Map; from any other scene the values already stored are reused.
        if (SceneManager.GetActiveScene().name == "Lobby")
        {
            DataBase.difficulty = difficulty;
            DataBase.mapID = map;
            sceneLobby = true;
        }
        SceneManager.LoadScene("Map");
    }
    public void GotoMap()
    {
        SceneManager.LoadScene("Map");
    }

    public void GotoLobby()
    {
        SceneManager.LoadScene("Lobby");
    }

    public void BacktoLobby()
    {
        SceneManager.LoadScene("Lobby");
    }

    public void OpenMenu(int num)
    {
        // With no connection the method returns before any sound or panel change, so the current
        // menu stays open.
        if(!api.IsThereInternetConnection()) return;

        if (num == 0)
        {
            if (!DataBase.muteSFX)
            {
                audioButtons.clip = audioClipButtons[2];
                audioButtons.Play();
            }
            menuAlliesManager.ActuAuras();
        }
        if (num == 2 && !DataBase.muteSFX)
        {
            audioButtons.clip = audioClipButtons[5];
            audioButtons.Play();
        }
        if (num == 3)
        {
            menuInventario.ActuTextCurrency();
            if (!DataBase.muteSFX)
            {
                audioButtons.clip = audioClipButtons[0];
                audioButtons.Play();
            }
        }
        if (num == 4 && !DataBase.muteSFX)
        {
            audioButtons.clip = audioClipButtons[6];
            audioButtons.Play();
        }
        if (num == 9 && !DataBase.muteSFX)
        {
            audioButtons.clip = audioClipButtons[7];
            audioButtons.Play();
        }


        // Menus 5 and 7 first close menus 0 to 4 and 6 along with their info, sort and training
        // sub-panels, and flag keeps those closes silent; for example, opening 5 from menu 3 does
        // not play clip 1.
        if (num == 5 || num == 7)
        {
            flag = true;
            CloseMenu(0);
            CloseMenu(1);
            CloseMenu(2);
            CloseMenu(3);
            CloseMenu(4);
            CloseMenu(6);

            selecMapManager.CloseInfo();
            menuAlliesManager.ButtonCloseSort();
            menuAlliesManager.ButtonCloseInfo();
            menuKepperManager.ButtonCloseSort();
            menuKepperManager.ButtonCloseInfo();
            menuKepperManager.ButtonCloseMenuSelectItemTraining(0);
            menuKepperManager.ButtonCloseMenuSelectItemTraining(1);
            menuKepperManager.ButtonCloseMenuSelectItemTraining(2);
            menuKepperManager.CloseInfoSpell();
            menuInventario.CloseInfoCurrency();
            for (int i = 0; i < bgBacks.Length; i++)
            {
                bgBacks[i].SetActive(false);
            }
            flag = false;
        }

        if (num == 5)
        {
            // Shows the ads-unlocked marker when the no-ads product has a receipt; the marker is
            // not hidden again here when there is no receipt.
            if(IAPController.m_StoreController.products.WithID(IAPController.PRODUCT_NO_ADS).hasReceipt)
            {
                adsUnlocked.SetActive(true);
            }
            dailyChestManager.GeneradorCofre();

        }

        // Turning all panels off and then only menus[num] on leaves exactly one panel active,
        // whatever was open before.
        for (int i = 0; i < menus.Length; i++)
        {
            menus[i].SetActive(false);
        }
        menus[num].SetActive(true);
    }

    public void CloseMenu(int num)
    {
        if (num == 0)
        {
            menuSortAlly.SetActive(false);
            if (!flag && !DataBase.muteSFX)
            {
                audioButtons.clip = audioClipButtons[3];
                audioButtons.Play();
            }
            // Menus 0 and 1 post to the API on a single close; the bulk path in ButtonHome posts
            // once at the end instead.
            api.ForcePostOnLobby();
        }
        if (num == 1)
        {
            menuSort.SetActive(false);
            api.ForcePostOnLobby();
        }
        if (num == 3 && !flag && !DataBase.muteSFX)
        {
            audioButtons.clip = audioClipButtons[1];
            audioButtons.Play();
        }
        if (num == 6)
        {
            menuBuyItemsManager.ResetItems();
            menuBuyItemsManager.ResetItemsHalloween();
        }
        // Any num outside the menus array throws here, after the side effects above have already
        // run.
        menus[num].SetActive(false);
    }

    /// <summary>
    /// Same as CloseMenu except that it makes no API post and, for menu 6, calls only ResetItems;
    /// ButtonHome relies on this so it can post just once.
    /// </summary>
    public void CloseEveryMenu(int num)
    {
        if (num == 0)
        {
            menuSortAlly.SetActive(false);
            if (!flag && !DataBase.muteSFX)
            {
                audioButtons.clip = audioClipButtons[3];
                audioButtons.Play();
            }
        }
        if (num == 1)
        {
            menuSort.SetActive(false);
        }
        if (num == 3 && !flag && !DataBase.muteSFX)
        {
            audioButtons.clip = audioClipButtons[1];
            audioButtons.Play();
        }
        if (num == 6)
        {
            menuBuyItemsManager.ResetItems();
        }
        menus[num].SetActive(false);
    }

    public void ActiveBack()
    {
        bgBack.SetActive(true);
    }

    public void DisableBack()
    {
        bgBack.SetActive(false);
    }

    public void ButtonHome()
    {
        // Each menu from 0 to 11 is closed silently, the sub-panels and overlays are cleared, and
        // a single ForcePostOnLobby runs before flag returns to false.
        flag = true;
        questBehaviour.CloseQuestSelector();
        CloseEveryMenu(0);
        CloseEveryMenu(1);
        CloseEveryMenu(2);
        CloseEveryMenu(3);
        CloseEveryMenu(4);
        CloseEveryMenu(5);
        CloseEveryMenu(6);
        CloseEveryMenu(7);
        CloseEveryMenu(8);
        CloseEveryMenu(9);
        CloseEveryMenu(10);
        CloseEveryMenu(11);

        selecMapManager.CloseInfo();
        menuAlliesManager.ButtonCloseSort();
        menuAlliesManager.ButtonCloseInfo();
        menuKepperManager.ButtonCloseSort();
        menuKepperManager.ButtonCloseInfo();
        menuKepperManager.ButtonCloseMenuSelectItemTraining(0);
        menuKepperManager.ButtonCloseMenuSelectItemTraining(1);
        menuKepperManager.ButtonCloseMenuSelectItemTraining(2);
        menuKepperManager.CloseInfoSpell();
        menuKepperManager.CloseInfoLevelRewards();
        menuInventario.CloseInfoCurrency();
        invocationManager.CloseInfoBanners();
        for (int i = 0; i < bgBacks.Length; i++)
        {
            bgBacks[i].SetActive(false);
        }

        menuOpcionesManager.CloseCredits();
        api.ForcePostOnLobby();
        flag = false;
    }

    /// <summary>
    /// Plays clip 4 as a generic click sound.
    /// </summary>
    public void SfxClick()
    {
        if(!DataBase.muteSFX)
        {
            audioButtons.clip = audioClipButtons[4];
            audioButtons.Play();
        }
    }
}
