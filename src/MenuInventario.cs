/*
 * Keeps the currency labels and a currency info panel up to date. On Start it moves some quests on
 * when their currency targets are already met. Each listed quest in state 1 is checked against a
 * balance threshold in DataBase.currency. When the target is met, the quest is set to 2 and
 * questBehaviour.animTablon gets animatorTablon[1] as its controller.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class MenuInventario : MonoBehaviour
{
    public Text[] currencyText;
    public Text textGold;
    public Text textGemsInvokation;

    public Text textTitulo;
    public Text textDescripcion;

    public GameObject m_infoCurrency;
    public Image imgCurrencySlot;
    public Sprite[] spriteCurrency;

    public GameObject bgBlack;
    public GameObject questBehaviourScript;
    private QuestBehaviour questBehaviour;

    // Start is called before the first frame update
    void Start()
    {
        questBehaviour = questBehaviourScript.gameObject.GetComponent<QuestBehaviour>();

        ActuTextCurrency();
        ActuTextCurrencyLobby();

        // Example: quest 11 in state 1 with 12000 gold becomes 2; with 9999 gold it stays 1 until
        // a later Start. The checks are independent, so several quests can change in one call.
        if ((DataBase.questCompleted[11] == 1) && (DataBase.currency[0] >= 10000))
        {
            DataBase.questCompleted[11] = 2;
            questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
        }
        if ((DataBase.questCompleted[39] == 1) && (DataBase.currency[0] >= 25000))
        {
            DataBase.questCompleted[39] = 2;
            questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
        }
        if ((DataBase.questCompleted[56] == 1) && (DataBase.currency[61] >= 25000))
        {
            DataBase.questCompleted[56] = 2;
            questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
        }
        if ((DataBase.questCompleted[86] == 1) && (DataBase.currency[65] >= 10))
        {
            DataBase.questCompleted[86] = 2;
            questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
        }
        if ((DataBase.questCompleted[87] == 1) && (DataBase.currency[65] >= 50))
        {
            DataBase.questCompleted[87] = 2;
            questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
        }
        if ((DataBase.questCompleted[88] == 1) && (DataBase.currency[65] >= 100))
        {
            DataBase.questCompleted[88] = 2;
            questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ActuTextCurrency()
    {
        // currencyText[i] shows DataBase.currency[i], so the labels must be ordered by currency
        // index.
        for (int i = 0; i < currencyText.Length; i++)
        {
            currencyText[i].text = DataBase.currency[i].ToString();
        }
    }

    public void ActuTextCurrencyLobby()
    {
        textGold.text = DataBase.currency[0].ToString();
        textGemsInvokation.text = DataBase.currency[1].ToString();
    }

    public void OpenInfoCurrency(int currencyId)
    {
        m_infoCurrency.SetActive(true);

        // currencyId picks both the roster entry and spriteCurrency[currencyId], so the sprites
        // must follow the roster ids. A Spanish system language shows Nombre and Descripcion;
        // others show Name and Description.
        Currency currencyHere = InitManager.currencyRoster.Where(p => p.Id == currencyId).FirstOrDefault();

        switch (Application.systemLanguage)
        {
            case SystemLanguage.English:
                textTitulo.text = currencyHere.Name;
                textDescripcion.text = currencyHere.Description;
                break;
            case SystemLanguage.Spanish:
                textTitulo.text = currencyHere.Nombre;
                textDescripcion.text = currencyHere.Descripcion;
                break;
            default:
                textTitulo.text = currencyHere.Name;
                textDescripcion.text = currencyHere.Description;
                break;
        }
        imgCurrencySlot.sprite = spriteCurrency[currencyId];
    }

    public void CloseInfoCurrency()
    {
        m_infoCurrency.SetActive(false);
    }

    public void ActiveBlackBg()
    {
        bgBlack.SetActive(true);
    }

    public void DesactiveBlackBg()
    {
        bgBlack.SetActive(false);
    }
}
