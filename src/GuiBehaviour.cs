using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The battle HUD: the HP of allies (DataBase.maxHP[0..3]) and enemies (DataBase.maxHP[4..7]), the
/// chosen skill's or item's name and description, whose turn it is and the active ally's skill
/// icons. notYourTurn keeps the player's skills and items from starting while it is not an ally's
/// turn: it is set from the start of the battle until the first ally turn, and on every enemy turn.
/// </summary>
public class GuiBehaviour : MonoBehaviour
{
    public static bool notYourTurn;

    public GameObject gui;
    public Sprite[] portraitSprites;
    public Image activePortrait;
    public Text activeName;
    public Image[] alliesHPBar;
    public Image[] enemiesHPBar;
    public Text[] alliesHP;
    public Text[] enemiesHP;
    public Text infoName;
    public Text infoDescription;
    /// <summary>
    /// One marker per turn slot: 0 to 3 the allies, 4 to 7 the enemies.
    /// </summary>
    public GameObject[] turnMarkers;

    public GameObject objectAllyBehaviour;
    private AllyBehaviour scriptAllyBehaviour;

    void Awake()
    {
        notYourTurn = true;
        scriptAllyBehaviour = objectAllyBehaviour.gameObject.GetComponent<AllyBehaviour>();
    }

    /// <summary>
    /// Shows the HUD once the battle starts.
    /// </summary>
    public void GUIActive()
    {
        gui.SetActive(true);
        for (int i = 0; i < 4; i++)
        {
            UpdateAllyHP(i);
            UpdateEnemyHP(i);
        }
        scriptAllyBehaviour.ActuImgItems();
    }

    public void UpdateAllyHP(int target, bool hurt = false)
    {
        Ally ally = InitManager.allies[target];
        if (ally == null) return;
        int hp = Mathf.Max(ally.Hp, 0);
        alliesHP[target].text = hp + "/" + DataBase.maxHP[target];
        alliesHP[target].color = hurt ? Color.red : Color.white;
        alliesHPBar[target].fillAmount = (float)hp / DataBase.maxHP[target];
    }

    public void UpdateEnemyHP(int target)
    {
        Enemy enemy = EnemyManager.enemies[target];
        if (enemy == null) return;
        int hp = Mathf.Max(enemy.Hp, 0);
        enemiesHP[target].text = hp + "/" + DataBase.maxHP[target + 4];
        enemiesHPBar[target].fillAmount = (float)hp / DataBase.maxHP[target + 4];
    }

    public void UpdateSpellInfo(int id)
    {
        Spell spell = InitManager.spellRoster.Where(p => p.Id == id).FirstOrDefault();
        if (spell != null) ShowInfo(spell.Name, spell.Description, spell.Nombre, spell.Descripcion);
    }

    public void UpdateItemInfo(int id)
    {
        Item item = InitManager.itemRoster.Where(p => p.Id == id).FirstOrDefault();
        if (item != null) ShowInfo(item.Name, item.Description, item.Nombre, item.Descripcion);
    }

    void ShowInfo(string name, string description, string nombre, string descripcion)
    {
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Spanish:
                infoName.text = nombre;
                infoDescription.text = descripcion;
                break;
            default:
                infoName.text = name;
                infoDescription.text = description;
                break;
        }
    }

    /// <summary>
    /// Marks whose turn it is: turn slots 0 to 3 are the allies, 4 to 7 the enemies.
    /// </summary>
    public void TurnBarController(int turn)
    {
        notYourTurn = turn >= 4;
        for (int i = 0; i < 8; i++)
        {
            turnMarkers[i].SetActive(i == turn);
        }
        if (notYourTurn)
        {
            Enemy enemy = EnemyManager.enemies[turn - 4];
            ShowActiveName(enemy.Name, enemy.Nombre);
        }
    }

    /// <summary>
    /// Shows the ally whose turn it is, with its skill icons.
    /// </summary>
    public void ButtonOpenInfoAllies(int ally)
    {
        Ally active = InitManager.allies[ally];
        activePortrait.sprite = portraitSprites[active.Id];
        ShowActiveName(active.Name, active.Nombre);
        scriptAllyBehaviour.ActuImgSpells(ally);
    }

    void ShowActiveName(string name, string nombre)
    {
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Spanish:
                activeName.text = nombre;
                break;
            default:
                activeName.text = name;
                break;
        }
    }
}
