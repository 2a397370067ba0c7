using System.Linq;
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: Main, and for each scene the objects, components and references that its scene
/// file would hold. Unity's scene files are not part of the sources, so the scenes are built here.
/// </summary>
public static class Scenes
{
    public static void Main()
    {
        Register();
        Engine.Run("Inicio");
    }

    public static void Register()
    {
        Engine.Register("Inicio", Inicio);
        Engine.Register("Lobby", Lobby);
        Engine.Register("Map", Map);
        Engine.Register("Game", Game);
    }

    static void Inicio()
    {
        GameObject manager = new GameObject("InicioManager");
        InicioManager inicio = manager.AddComponent<InicioManager>();
        inicio.barImage = new GameObject("InicioManager.barImage").AddComponent<Image>();
        inicio.barImage.fillAmount = 0;
        manager.AddComponent<InitManager>();
        manager.AddComponent<LoginApple>();
        manager.AddComponent<APIManager>();
    }

    /// <summary>
    /// Every Lobby script sits on one object, which is what each script-holder field points at.
    /// </summary>
    static void Lobby()
    {
        GameObject lobby = new GameObject("Lobby");
        ButtonsManager buttons = lobby.AddComponent<ButtonsManager>();
        buttons.menuInventarioScript = buttons.menuKepperManagerScript = buttons.menuAlliesManagerScript = lobby;
        buttons.selecMapManagerScript = buttons.menuOpcionesManagerScript = buttons.menuBuyItemsManagerScript = lobby;
        buttons.questBehaviourScript = buttons.menuInvocationManagerScript = buttons.dailyChestManagerScript = buttons.APIScript = lobby;
        buttons.menus = new GameObject[12];
        MenuInventario inventario = lobby.AddComponent<MenuInventario>();
        inventario.questBehaviourScript = lobby;
        inventario.currencyText = new Text[DataBase.currency.Length];
        MenuAlliesManager allies = lobby.AddComponent<MenuAlliesManager>();
        allies.questBehaviourScript = lobby;
        allies.slots = new Image[4];
        allies.learderMarcs = new GameObject[4];
        allies.slotsInvtAllies = new Image[DataBase.allySlotId.Length];
        MenuKepperManager keeper = lobby.AddComponent<MenuKepperManager>();
        keeper.menuInventarioScript = keeper.questBehaviourScript = lobby;
        keeper.slotsInvtAllies = new Image[DataBase.allySlotId.Length];
        keeper.textSlotTraining = new Text[3];
        keeper.infoRewards = new GameObject[10];
        MenuBuyItemsManager shop = lobby.AddComponent<MenuBuyItemsManager>();
        shop.menuInventarioScript = lobby;
        shop.itemsScroll = new Image[15];
        shop.itemsScrollHalloween = new Image[15];
        lobby.AddComponent<MenuOpcionesManager>();
        lobby.AddComponent<MenuPatchNotes>();
        MenuRateManager rate = lobby.AddComponent<MenuRateManager>();
        rate.APIScript = rate.menuInventarioScript = lobby;
        InvocationManager invocation = lobby.AddComponent<InvocationManager>();
        invocation.APIBehaviourScript = invocation.menuAllyScript = invocation.menuInventarioScript = invocation.menuKepperScript = invocation.questBehaviourScript = lobby;
        DailyChestManager chest = lobby.AddComponent<DailyChestManager>();
        chest.objectAPIBehaviour = chest.objectMenuInventarioBehaviour = lobby;
        TutorialManager tutorial = lobby.AddComponent<TutorialManager>();
        tutorial.buttonsManagerScript = tutorial.menuAlliesManagerScript = tutorial.menuKepperManagerScript = tutorial.invocationManagerScript = tutorial.questBehaviourScript = lobby;
        tutorial.buttonsTutorial = new GameObject[34];
        tutorial.arrows = new GameObject[34];
        lobby.AddComponent<SelecMapManager>().buttonsManagerScript = lobby;
        lobby.AddComponent<QuestBehaviour>();
        lobby.AddComponent<APIManager>();
        lobby.AddComponent<IAPController>();
    }

    /// <summary>
    /// The ten map layouts, Maps[1] to Maps[10], each with its node count for the mountain and
    /// for the ruins style (the highest node its ButtonMap case reaches, plus one).
    /// </summary>
    static readonly int[] mountainNodes = { 15, 25, 27, 18, 24, 25, 37, 48, 42, 41 };
    static readonly int[] ruinsNodes = { 23, 25, 27, 27, 24, 47, 43, 48, 42, 41 };

    static void Map()
    {
        GameObject map = new GameObject("Map");
        MapSelector selector = map.AddComponent<MapSelector>();
        map.AddComponent<BGMapSelector>();
        map.AddComponent<EnemyManager>();
        map.AddComponent<GameQuestBehaviour>();
        map.AddComponent<ButtonsManager>();
        selector.Maps = new GameObject[11];
        for (int i = 1; i <= 10; i++)
        {
            GameObject level = new GameObject(i <= 5 ? "LevelS0" + i : "LevelM0" + (i - 5), false);
            MapBehaviour behaviour = level.AddComponent<MapBehaviour>();
            behaviour.objectQuestBehaviour = map;
            // Each level holds both tile layouts; its BGMapSelector shows the one of the chosen map.
            BGMapSelector layouts = level.AddComponent<BGMapSelector>();
            layouts.versionedMap = true;
            layouts.versionMap = new[] { new GameObject(level.name + " mountain", false), new GameObject(level.name + " ruins", false) };
            behaviour.boxes = Buttons("MapBehaviour.boxes", mountainNodes[i - 1], layouts.versionMap[0], behaviour.ButtonMap);
            behaviour.boxesImages = new Image[mountainNodes[i - 1]];
            behaviour.boxesv2 = Buttons("MapBehaviour.boxesv2", ruinsNodes[i - 1], layouts.versionMap[1], behaviour.ButtonMap);
            behaviour.boxesImagesV2 = new Image[ruinsNodes[i - 1]];
            behaviour.ObtainedItemGameObjects = new GameObject[3];
            behaviour.EventGameObjects = new GameObject[3];
            selector.Maps[i] = level;
        }
        GameObject fog = new GameObject("Fog");
        FogMovement movement = fog.AddComponent<FogMovement>();
        movement.speed = 30;
        fog.transform.position = new Vector3(200, 0);
    }

    /// <summary>
    /// Buttons name[0] to name[length - 1] under parent, wired as in the scene file: pressing
    /// button i calls press(i).
    /// </summary>
    static Button[] Buttons(string name, int length, GameObject parent, System.Action<int> press)
    {
        Button[] buttons = new Button[length];
        for (int i = 0; i < length; i++)
        {
            int index = i;
            buttons[i] = new GameObject(name + "[" + i + "]").AddComponent<Button>();
            buttons[i].transform.SetParent(parent.transform);
            UnityEventTools.AddPersistentListener(buttons[i].onClick, () => press(index));
        }
        return buttons;
    }

    /// <summary>
    /// Every battle script sits on one object, which is what each script-holder field points at.
    /// </summary>
    static void Game()
    {
        GameObject game = new GameObject("Game");
        TurnBehaviour turn = game.AddComponent<TurnBehaviour>();
        turn.objectQuestBehaviour = turn.objectEnemyBehaviour = turn.objectAllyBehaviour = game;
        turn.objectGuiBehaviour = turn.objectActionBehaviour = turn.objectInterstitialAds = game;
        AllyBehaviour ally = game.AddComponent<AllyBehaviour>();
        ally.objectQuestBehaviour = ally.objectTurnBehaviour = ally.objectActionBehaviour = ally.objectEnemyBehaviour = ally.objectGuiBehaviour = game;
        ally.alliesAnimators = new Animator[4];
        // The party and enemy slots are shown in the scene; the scripts hide the empty ones.
        ally.alliesGameObjects = Shown("AllyBehaviour.alliesGameObjects", 4, -150);
        // While a skill or an item plays, spellBlock covers the battle screen.
        ally.spellBlock = new GameObject("AllyBehaviour.spellBlock", false);
        Engine.CoversScreen(ally.spellBlock);
        // A character button first tells AllyBehaviour its slot (0 to 3 on each side), then runs
        // what the skill's code added.
        ally.charBtns = Buttons("AllyBehaviour.charBtns", 8, game, i => ally.GetTarget(i % 4));
        EnemyBehaviour enemy = game.AddComponent<EnemyBehaviour>();
        enemy.objectTurnBehaviour = enemy.objectActionBehaviour = enemy.objectAllyBehaviour = enemy.objectGuiBehaviour = game;
        enemy.enemyAnimators = new Animator[4];
        enemy.enemiesGameObjects = Shown("EnemyBehaviour.enemiesGameObjects", 4, 150);
        ActionBehaviour action = game.AddComponent<ActionBehaviour>();
        action.objectAllyBehaviour = action.objectEnemyBehaviour = game;
        // The status icons are told apart by name; [0] is the empty slot every icon starts as.
        string[] states = { "none", "poison", "bleed", "stun", "atkdown", "atkup", "defdown", "defup", "guard", "burn", "critdown", "critup" };
        action.debuffImg = states.Select(state => new Sprite { name = "status_" + state }).ToArray();
        action.slotsDebuffImg = new Image[8 * 5];
        for (int i = 0; i < action.slotsDebuffImg.Length; i++)
        {
            action.slotsDebuffImg[i] = new GameObject("ActionBehaviour.slotsDebuffImg[" + i + "]").AddComponent<Image>();
            action.slotsDebuffImg[i].sprite = action.debuffImg[0];
        }
        game.AddComponent<GuiBehaviour>().objectAllyBehaviour = game;
        game.AddComponent<GameQuestBehaviour>();
        game.AddComponent<BGBehaviour>();
        game.AddComponent<InterstitialAds>();
        game.AddComponent<ButtonsManager>();
    }

    /// <summary>
    /// Fighter slots, the first nearest the middle of the screen and each next one a step further.
    /// </summary>
    static GameObject[] Shown(string name, int length, float step)
    {
        GameObject[] slots = new GameObject[length];
        for (int i = 0; i < length; i++)
        {
            slots[i] = new GameObject(name + "[" + i + "]");
            slots[i].transform.position = new Vector3(step * (i + 1), 0);
        }
        return slots;
    }
}
