/*
 * Runs a step-by-step tutorial across the home menus, a map mock-up and a combat mock-up. Start
 * picks the tutorial lines for the system language and, unless DataBase.allySlotId[1] is 2, grants
 * currency and shows the first step. Each call to EventoTutorial hides every step button and
 * arrow, shows the pieces for the current counter and then advances it, so steps always run in
 * order. Steps drive the cached menu, invocation and quest components to open the panel they
 * describe, and ButtonActiveTutorial restarts from step 0.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Of the m_ panels, only m_Tutorial is ever switched off in this class; every other panel is only
/// switched on by a step.
/// </summary>
public class TutorialManager : MonoBehaviour
{
    public GameObject m_Tutorial;
    public GameObject m_Allies;
    public GameObject m_Kepper;
    public GameObject m_Selecmap;
    public GameObject m_Inventory;
    public GameObject m_Invocation;
    public GameObject m_Shop;
    public GameObject m_BuyItems;
    public GameObject m_Options;
    public GameObject m_Quest;

    /// <summary>
    /// Two text panels: imageTutorial pairs with textTutorial and imageTutorial2 with
    /// textTutorial2. Steps 16, 21 to 24 and 29 to 32 write to the second panel; all other steps
    /// write to the first.
    /// </summary>
    public GameObject imageTutorial;
    public GameObject imageTutorial2;
    public GameObject sceneMap;
    public GameObject sceneCombat;
    /// <summary>
    /// Needs at least 34 non-null entries. Steps 0 to 33 each activate the entry at their own
    /// index, and every call first deactivates all of them.
    /// </summary>
    public GameObject[] buttonsTutorial;
    /// <summary>
    /// Indexed by step number and needs at least 33 slots, since step 32 is the highest step that
    /// shows an arrow. Slots for steps without an arrow (0, 8, 10 to 12, 14, 20, 23, 24, 26, 28,
    /// 30, 33) may stay null, because the hiding loop skips nulls.
    /// </summary>
    public GameObject[] arrows;
    public Text textTutorial;
    public Text textTutorial2;

    /// <summary>
    /// Lines for the active language, filled in Start and indexed by step. All three arrays hold 34
    /// entries, one for each of steps 0 to 33.
    /// </summary>
    private string[] textosTutorial = new string[34];
    private string[] textosTutorialENG = new string[34];
    private string[] textosTutorialESP = new string[34];
    /// <summary>
    /// Index of the next step to show. It rises by one after every EventoTutorial call and only
    /// ButtonActiveTutorial resets it to 0. Past 34 no case matches, so later calls only hide the
    /// buttons and arrows.
    /// </summary>
    private int counter;

    public GameObject buttonsManagerScript;
    private ButtonsManager buttonsManager;
    public GameObject menuAlliesManagerScript;
    private MenuAlliesManager menuAlliesManager;
    public GameObject menuKepperManagerScript;
    private MenuKepperManager menuKepperManager;
    public GameObject invocationManagerScript;
    private InvocationManager invocationManager;
    public GameObject questBehaviourScript;
    private QuestBehaviour questBehaviour;

    // Start is called before the first frame update
    void Start()
    {
        // Each public GameObject must carry the component read from it here. If it doesn't, the
        // step that uses that component throws a NullReferenceException.
        buttonsManager = buttonsManagerScript.gameObject.GetComponent<ButtonsManager>();
        menuAlliesManager = menuAlliesManagerScript.gameObject.GetComponent<MenuAlliesManager>();
        menuKepperManager = menuKepperManagerScript.gameObject.GetComponent<MenuKepperManager>();
        invocationManager = invocationManagerScript.gameObject.GetComponent<InvocationManager>();
        questBehaviour = questBehaviourScript.gameObject.GetComponent<QuestBehaviour>();

        #region Textos Tutorial ENG
        // The empty entries (3, 5, 7, 9, 13, 18, 20, 22, 27) belong to steps that hide the panel
        // showing the text, so writing them only clears it. The Spanish table has the same empty
        // indexes.
        textosTutorialENG[0] = "This is No Man's Land. Recruit allies, get stronger and travel through the sacred tree.";
        textosTutorialENG[1] = "Here you can organize your allies' team.";
        textosTutorialENG[2] = "Click on the Brute to see his stats and to equip it.";
        textosTutorialENG[3] = string.Empty;
        textosTutorialENG[4] = "Make the Brute leader to activate his passive. You can make leader to any ally.";
        textosTutorialENG[5] = string.Empty;
        textosTutorialENG[6] = "I am the Tree Guardian. I will help you improving your allies in all aspects.";
        textosTutorialENG[7] = string.Empty;
        textosTutorialENG[8] = "Combining experience objects you can train your allies.";
        textosTutorialENG[9] = string.Empty;
        textosTutorialENG[10] = "Here you can see all the rewards that you will get after training your allies.";
        textosTutorialENG[11] = "Fighting you will get medals to promote and strengthen your allies.";
        textosTutorialENG[12] = "Using orbs to improve the allies' skills.";
        textosTutorialENG[13] = string.Empty;
        textosTutorialENG[14] = "Here you can see detailed information of the skills.";
        textosTutorialENG[15] = "In the Altar you can invoke new allies.";
        textosTutorialENG[16] = "Invoke a new ally. The first time it will be free.";
        textosTutorialENG[17] = "Using these arrows you will see all the invocation banners.";
        textosTutorialENG[18] = string.Empty;
        textosTutorialENG[19] = "This chest contains all of your objects.";
        textosTutorialENG[20] = string.Empty;
        textosTutorialENG[21] = "On the quest board you can start missions to get rewards.";
        textosTutorialENG[22] = string.Empty;
        textosTutorialENG[23] = "Here you will see all the active and passive missions related to the first realm.";
        textosTutorialENG[24] = "You can only have one active mission at a time. Passives are completed automatically.";
        textosTutorialENG[25] = "This door will take you to new realms.";
        textosTutorialENG[26] = "Here you can select the realm, the level and its difficulty,";
        textosTutorialENG[27] = string.Empty;
        textosTutorialENG[28] = "In the Store you can buy objects that will help you in this mission.";
        textosTutorialENG[29] = "This badge represents your team. You can move by clicking on the adjacent boxes.";
        textosTutorialENG[30] = "Along the way you will find events: Combats, Loot, Traps and Secrets.";
        textosTutorialENG[31] = "The combat is turn-based strategy. This indicator shows who are the objectives.";
        textosTutorialENG[32] = "When you press an ability you can choose your objectives by this indicator.";
        textosTutorialENG[33] = "If you want to repeat the tutorial, you can do it from the Options menu.";
        #endregion

        #region Textos Tutorial ESP
        // Must keep the same indexes as the English table, because the selector below copies by
        // index.
        textosTutorialESP[0] = "Esto es Tierra de nadie. Reclutarás aliados, los fortalecerás y viajarás a través del árbol sagrado.";
        textosTutorialESP[1] = "Aquí podrás organizar tu equipo de aliados.";
        textosTutorialESP[2] = "Pulsa encima del Bruto para ver sus estadísticas y poder equiparlo.";
        textosTutorialESP[3] = string.Empty;
        textosTutorialESP[4] = "Haz líder al Bruto para activar la pasiva de líder. Puedes liderar con cualquier aliado.";
        textosTutorialESP[5] = string.Empty;
        textosTutorialESP[6] = "Soy la Guardiana del Árbol. Podré ayudarte mejorando los aliados en todos los aspectos.";
        textosTutorialESP[7] = string.Empty;
        textosTutorialESP[8] = "Combinando objetos de experiencia puedes entrenar a tus aliados.";
        textosTutorialESP[9] = string.Empty;
        textosTutorialESP[10] = "Aquí podrás ver todas las recompensas que obtendrás al entrenar a tus aliados.";
        textosTutorialESP[11] = "Luchando obtendrás medallas para ascender y fortalecer a tus aliados.";
        textosTutorialESP[12] = "Utilizando orbes podrás mejorar las habilidades de tus aliados.";
        textosTutorialESP[13] = string.Empty;
        textosTutorialESP[14] = "Aquí puedes ver información detallada de las habilidades.";
        textosTutorialESP[15] = "En el Altar invocarás nuevos aliados.";
        textosTutorialESP[16] = "Invoca un nuevo aliado. Por ser la primera vez será gratis.";
        textosTutorialESP[17] = "Utilizando estas flechas podrás ver todos los banners de invocación.";
        textosTutorialESP[18] = string.Empty;
        textosTutorialESP[19] = "Este baúl contiene todos tus objetos.";
        textosTutorialESP[20] = string.Empty;
        textosTutorialESP[21] = "En el tablón de misiones podrás iniciar misiones para obtener recompensas.";
        textosTutorialESP[22] = string.Empty;
        textosTutorialESP[23] = "Aquí podrás ver todas las misiones activas y pasivas relacionadas con el primer reino.";
        textosTutorialESP[24] = "Sólo podrás tener una misión activa a la vez. Las pasivas se completan automáticamente.";
        textosTutorialESP[25] = "Esta puerta te llevará a nuevos reinos.";
        textosTutorialESP[26] = "Aquí podrás seleccionar el reino, el nivel y su dificultad";
        textosTutorialESP[27] = string.Empty;
        textosTutorialESP[28] = "En el Almacén podrás comprar objetos que te ayudarán en esta misión.";
        textosTutorialESP[29] = "Esta insignia representa tu equipo. Podrás moverte pulsando por las casillas adyacentes.";
        textosTutorialESP[30] = "Durante el camino encontrarás eventos: Combates, Botines, Trampas y Secretos.";
        textosTutorialESP[31] = "El combate está basado en estrategia por turnos. Este indicador señala quién debe atacar.";
        textosTutorialESP[32] = "Cuando pulsas una habilidad podrás elegir tus objetivos señalados por este indicador.";
        textosTutorialESP[33] = "Si quieres repetir el tutorial, podrás hacerlo desde el menú de Opciones.";
        #endregion

        #region Selector Idioma
        // Copies one table into textosTutorial entry by entry. A Spanish system language picks the
        // Spanish lines; every other language, English included, picks the English ones. The
        // language does not change between iterations, so all 34 lines come from one table.
        for (int i = 0; i < textosTutorial.Length; i++)
        {
            switch (Application.systemLanguage)
            {
                case SystemLanguage.English:
                    textosTutorial[i] = textosTutorialENG[i];
                    break;
                case SystemLanguage.Spanish:
                    textosTutorial[i] = textosTutorialESP[i];
                    break;
                default:
                    textosTutorial[i] = textosTutorialENG[i];
                    break;
            }
        }
        #endregion

        // Balances are increased by 5000 in currency[0] and 50 in currency[1], not set to those
        // values. The EventoTutorial call here shows step 0 and leaves counter at 1.
        if (DataBase.allySlotId[1] != 2)
        {
            DataBase.currency[0] += 5000;
            DataBase.currency[1] += 50;
            m_Tutorial.SetActive(true);
            EventoTutorial();
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void EventoTutorial()
    {
        // Clearing every button and arrow first means each step only has to switch on its own. The
        // arrow loop tolerates null slots; the button loop does not.
        for (int i = 0; i < buttonsTutorial.Length; i++)
        {
            buttonsTutorial[i].SetActive(false);
        }
        for (int i = 0; i < arrows.Length; i++)
        {
            if (arrows[i] != null)
            {
                arrows[i].SetActive(false);
            }
        }
        switch (counter)
        {
            case 0:
                m_Tutorial.SetActive(true);
                textTutorial.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;
            case 1:
                arrows[counter].SetActive(true);
                textTutorial.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;
            case 2:
                arrows[counter].SetActive(true);
                textTutorial.text = textosTutorial[counter];
                m_Allies.SetActive(true);
                buttonsTutorial[counter].SetActive(true);
                break;
            case 3:
                arrows[counter].SetActive(true);
                imageTutorial.SetActive(false);
                menuAlliesManager.ButtonOpenInfo(0);
                buttonsTutorial[counter].SetActive(true);
                break;
            case 4:
                DataBase.allyLeader = -1;
                imageTutorial.SetActive(true);
                arrows[counter].SetActive(true);
                textTutorial.text = textosTutorial[counter];
                menuAlliesManager.ButtonEquip();
                buttonsTutorial[counter].SetActive(true);
                break;
            case 5:
                arrows[counter].SetActive(true);
                imageTutorial.SetActive(false);
                menuAlliesManager.ButtonMakeLeader();
                textTutorial.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;
            case 6:
                imageTutorial.SetActive(true);
                arrows[counter].SetActive(true);
                // ButtonHome runs at steps 6, 15, 19, 21, 25 and 29, between the menu just shown
                // and the next one pointed at.
                buttonsManager.ButtonHome();
                textTutorial.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;
            case 7:
                imageTutorial.SetActive(false);
                arrows[counter].SetActive(true);
                textTutorial.text = textosTutorial[counter];
                m_Kepper.SetActive(true);
                buttonsTutorial[counter].SetActive(true);
                break;
            case 8:
                imageTutorial.SetActive(true);
                textTutorial.text = textosTutorial[counter];
                menuKepperManager.ButtonOpenInfo(0);
                buttonsTutorial[counter].SetActive(true);
                break;
            case 9:
                imageTutorial.SetActive(false);
                arrows[counter].SetActive(true);
                textTutorial.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;
            case 10:
                imageTutorial.SetActive(true);
                textTutorial.text = textosTutorial[counter];
                menuKepperManager.OpenInfoLevelRewards();
                buttonsTutorial[counter].SetActive(true);
                break;
            case 11:
                textTutorial.text = textosTutorial[counter];
                menuKepperManager.ButtonOpenInfoInfoAscend();
                buttonsTutorial[counter].SetActive(true);
                break;
            case 12:
                textTutorial.text = textosTutorial[counter];
                menuKepperManager.ButtonOpenInfoSpell();
                buttonsTutorial[counter].SetActive(true);
                break;
            case 13:
                imageTutorial.SetActive(false);
                arrows[counter].SetActive(true);
                textTutorial.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;
            case 14:
                imageTutorial.SetActive(true);
                textTutorial.text = textosTutorial[counter];
                menuKepperManager.OpenInfoSpell(0);
                buttonsTutorial[counter].SetActive(true);
                break;
            case 15:
                // Banner state is reset to index 0, sprite 0 and a hidden lock image: here before
                // the Altar opens at step 16, and again at step 19 after step 18 has called
                // SelectBanner(true). bannerSprites must have an entry 0.
                invocationManager.bannerActive = 0;
                invocationManager.bannerImg.sprite = invocationManager.bannerSprites[0];
                invocationManager.imgLocked.SetActive(false);
                arrows[counter].SetActive(true);
                buttonsManager.ButtonHome();
                textTutorial.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;
            case 16:
                imageTutorial.SetActive(false);
                imageTutorial2.SetActive(true);
                arrows[counter].SetActive(true);
                // Text goes to the second panel here; step 17 switches back to the first panel.
                textTutorial2.text = textosTutorial[counter];
                m_Invocation.SetActive(true);
                buttonsTutorial[counter].SetActive(true);
                break;
            case 17:
                imageTutorial.SetActive(true);
                imageTutorial2.SetActive(false);
                arrows[counter].SetActive(true);
                // m_Tutorial is off during the three ButtonInvocationTutorial calls (arguments 0,
                // 1 and 2) and is switched on again before this step's text is written, so the
                // overlay ends up active either way.
                m_Tutorial.SetActive(false);
                invocationManager.ButtonInvocationTutorial(0);
                invocationManager.ButtonInvocationTutorial(1);
                invocationManager.ButtonInvocationTutorial(2);
                m_Tutorial.SetActive(true);
                textTutorial.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;
            case 18:
                arrows[counter].SetActive(true);
                imageTutorial.SetActive(false);
                textTutorial.text = textosTutorial[counter];
                invocationManager.SelectBanner(true);
                buttonsTutorial[counter].SetActive(true);
                break;
            case 19:
                imageTutorial.SetActive(true);
                arrows[counter].SetActive(true);
                buttonsManager.ButtonHome();
                invocationManager.bannerActive = 0;
                invocationManager.bannerImg.sprite = invocationManager.bannerSprites[0];
                invocationManager.imgLocked.SetActive(false);
                textTutorial.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;
            case 20:
                imageTutorial.SetActive(false);
                textTutorial.text = textosTutorial[counter];
                m_Inventory.SetActive(true);
                buttonsTutorial[counter].SetActive(true);
                break;
            case 21:
                imageTutorial.SetActive(false);
                imageTutorial2.SetActive(true);
                arrows[counter].SetActive(true);
                buttonsManager.ButtonHome();
                // Steps 21 to 24 use the second panel again. Step 23 opens quest selector 1, and
                // step 24 only changes the text.
                textTutorial2.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;
            case 22:
                imageTutorial2.SetActive(false);
                arrows[counter].SetActive(true);
                textTutorial2.text = textosTutorial[counter];
                m_Quest.SetActive(true);
                buttonsTutorial[counter].SetActive(true);
                break;
            case 23:
                imageTutorial2.SetActive(true);
                textTutorial2.text = textosTutorial[counter];
                questBehaviour.OpenQuestSelector(1);
                buttonsTutorial[counter].SetActive(true);
                break;
            case 24:
                imageTutorial2.SetActive(true);
                textTutorial2.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;
            case 25:
                imageTutorial2.SetActive(false);
                imageTutorial.SetActive(true);
                arrows[counter].SetActive(true);
                textTutorial.text = textosTutorial[counter];
                buttonsManager.ButtonHome();
                buttonsTutorial[counter].SetActive(true);
                break;
            case 26:
                textTutorial.text = textosTutorial[counter];
                m_Selecmap.SetActive(true);
                buttonsTutorial[counter].SetActive(true);
                break;
            case 27:
                imageTutorial.SetActive(false);
                arrows[counter].SetActive(true);
                textTutorial.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;
            case 28:
                imageTutorial.SetActive(true);
                textTutorial.text = textosTutorial[counter];
                m_BuyItems.SetActive(true);
                buttonsTutorial[counter].SetActive(true);
                break;
            case 29:
                imageTutorial.SetActive(false);
                imageTutorial2.SetActive(true);
                buttonsManager.ButtonHome();
                // Shows the sceneMap mock-up beside the second panel. Step 31 swaps it for
                // sceneCombat, and step 33 hides both and returns to the first panel.
                sceneMap.SetActive(true);
                arrows[counter].SetActive(true);
                textTutorial2.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;
            case 30:
                textTutorial2.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;
            case 31:
                arrows[counter].SetActive(true);
                sceneMap.SetActive(false);
                sceneCombat.SetActive(true);
                textTutorial2.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;
            case 32:
                arrows[counter].SetActive(true);
                textTutorial2.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;
            case 33:
                imageTutorial2.SetActive(false);
                imageTutorial.SetActive(true);
                sceneMap.SetActive(false);
                sceneCombat.SetActive(false);
                textTutorial.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;
            case 34:
                // Final step: it only hides the overlay and lights no button, since the loops
                // above have already hidden them all. counter ends at 35.
                m_Tutorial.SetActive(false);
                break;
        }
        // The increment comes after the switch, so the case that runs is always the value counter
        // had on entry.
        counter++;
    }

    /// <summary>
    /// Restarts from the first step: unequips through MenuAlliesManager, shows the overlay and
    /// resets counter, so EventoTutorial shows step 0. Unlike Start, it neither checks
    /// DataBase.allySlotId nor grants currency, and it doesn't switch off panels or scenes turned
    /// on by an earlier run.
    /// </summary>
    public void ButtonActiveTutorial()
    {
        menuAlliesManager.ButtonUnequip();
        m_Tutorial.SetActive(true);
        counter = 0;
        EventoTutorial();
    }
}
