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
}
