/*
 * Decides whether the selected map uses the mountain or the ruins layout, using
 * SelecMapManager.mapSelectedNum, and sets up the map scene to match. Only on the first entry from
 * the lobby does it choose the boss slot, clear the run-wide buffs, item arrays and experience in
 * DataBase, and copy the party's HP and Ids from InitManager.allies. Later entries skip that setup
 * and keep the run's state. Each frame, Update runs EventsBG and ControlCombats. When combate or
 * bossFinal is raised, ControlCombats waits one second with the combat overlays shown, fills
 * EnemyManager.enemies and then loads the "Game" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Linq;

public partial class MapBehaviour : MonoBehaviour
{
    private void Start()
    {
        #region MONTAÑA
        // Any number up to 20, including zero or negative values, selects the mountain layout.
        if(SelecMapManager.mapSelectedNum <= 20){
            mountain = true;
            ruins = false;
        }
        #endregion
        #region RUINAS
        // Numbers 21 to 40 select ruins. These ranges do not overlap the REGION 3 chain below, so
        // at most one branch sets the flags.
        if(SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40){
            ruins = true;
            mountain = false;
        }
        #endregion
        #region REGION 3
        // Numbers 41 to 43 are mountain. Numbers above 86 match no branch, so mountain and ruins
        // keep whatever values the fields already held.
        if(SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43){
            mountain = true;
            ruins = false;
        }else if(SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63){
            // Within 44 to 63, only the listed numbers are ruins. For example, 45 gives ruins and
            // 46 falls to the else branch as mountain.
            if(
                SelecMapManager.mapSelectedNum == 45 || SelecMapManager.mapSelectedNum == 47 || SelecMapManager.mapSelectedNum == 50 || SelecMapManager.mapSelectedNum == 51
                || SelecMapManager.mapSelectedNum == 55 || SelecMapManager.mapSelectedNum == 57 || SelecMapManager.mapSelectedNum == 61 || SelecMapManager.mapSelectedNum == 63
                ){
                ruins = true;
                mountain = false;
            }else{
                mountain = true;
                ruins = false;
            }
        }else if(SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66){
            // Within 64 to 66, 64 is mountain and 65 and 66 are ruins.
            if(SelecMapManager.mapSelectedNum == 65 || SelecMapManager.mapSelectedNum == 66){
                ruins = true;
                mountain = false;
            }else{
                mountain = true;
                ruins = false;
            }
        }else if(SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86){
            // Within 67 to 86, the six listed numbers are ruins. For example, 74 is ruins and 75
            // is mountain. The order of the tests in the list does not matter.
            if(SelecMapManager.mapSelectedNum == 67 || SelecMapManager.mapSelectedNum == 74 || SelecMapManager.mapSelectedNum == 77 || SelecMapManager.mapSelectedNum == 83 || SelecMapManager.mapSelectedNum == 81 || SelecMapManager.mapSelectedNum == 85){
                ruins = true;
                mountain = false;
            }else{
                mountain = true;
                ruins = false;
            }
        }
        #endregion
        DataBase.lastSceneLoaded = "Map";
        // Caches the quest component from objectQuestBehaviour's GameObject.
        scriptQuestBehaviour = objectQuestBehaviour.gameObject.GetComponent<GameQuestBehaviour>();
        flag = true;
        // Clearing the combat triggers and timers matters on every load. Without it,
        // ControlCombats could start a new one-second countdown straight away from values left
        // over from before the scene reloaded.
        combate = bossFinal = false;
        combateTimer = bossFinalTimer = 0;
        obtainedItemFlag = eventFlag =  false;

        #region MOUNTAIN
        // Everything inside runs only when ButtonsManager.sceneLobby is true, which is the first
        // time the map opens after the lobby.
        if(mountain == true){
            #region Primera interacción MapBehaviour
            if (ButtonsManager.sceneLobby)
            {
                // SpecialItems is called only in this mountain branch, not in the ruins branch
                // below.
                SpecialItems();
                // The boss slot depends on this GameObject's name. Names not listed leave bossSlot
                // unchanged. boxes.Length - 1 is the last slot, so a map with 30 boxes gets
                // bossSlot 29.
                switch (gameObject.name)
                {
                    case "LevelS01":
                        bossSlot = boxes.Length - 1;
                        break;
                    case "LevelS02":
                        bossSlot = boxes.Length - 1;
                        break;
                    case "LevelS03":
                        bossSlot = 18;
                        break;
                    case "LevelS04":
                        bossSlot = 14;
                        break;
                    case "LevelS05":
                        bossSlot = 15;
                        break;
                    case "LevelM01":
                        bossSlot = boxes.Length - 1;
                        break;
                    case "LevelM02":
                        bossSlot = 25;
                        break;
                    case "LevelM03":
                        bossSlot = 29;
                        break;
                    case "LevelM04":
                        bossSlot = 29;
                        break;
                    case "LevelM05":
                        bossSlot = 24;
                        break;
                    default:
                        break;
                }
                //Bufo noCombatAfterEvent. Se mete le "0" cuando se entra por priemra vez numa mapa; si no, consultamos el valor de hechizo recuperado cuando "superas" un evento
                // Every event buff starts at 0 for a new run.
                DataBase.noCombatAfterEvent = 0;
                // These DataBase fields are counters granted by events during a run. All of them
                // go back to 0 so that a new run starts with none.
                DataBase.combatAfterEvent = 0;
                DataBase.extraLoot = 0;
                DataBase.healAfterLoot = 0;
                DataBase.extraGold = 0;
                DataBase.lessDmgTrap = 0;
                DataBase.avoidTrap = 0;

                DataBase.healingIncrease = 0;
                // Allocates a new four-entry array, one entry per party slot, so no ally carries a
                // death mark over from a previous run.
                DataBase.alliesDeadOnce = new bool[4];
                DataBase.alliesDeadOnce[0] = DataBase.alliesDeadOnce[1] = DataBase.alliesDeadOnce[2] = DataBase.alliesDeadOnce[3] = false;
                DataBase.trashItems = new int[0];//Vaciamos todos los items que pueden ser usados como pasivas
                DataBase.expItems = new int[0];//Vaciamos todos los items que pueden ser usados como pasivas
                DataBase.ascendItems = new int[0];//Vaciamos todos los items que pueden ser usados como pasivas
                // The arrays are allocated again at fixed sizes of 15, 21 and 21, so every entry
                // starts at 0.
                DataBase.trashItems = new int[15];//Le damos el tamaño original
                DataBase.expItems = new int[21];//Le damos el tamaño original
                DataBase.ascendItems = new int[21];//Le damos el tamaño original
                DataBase.experience = 0;
                eventSlotsId = new int[0];//Vaciamos la variable porque hay que evaluar los nuevos eventos
                // One entry per map slot in boxes. The array must exist at this size before
                // InitFunctEvents runs on the next line.
                eventSlotsId = new int[boxes.Length];//Le damos el tamaño de slots del mapa que toque
                InitFunctEvents(); //Inicializamos los eventos para romper el array y el tipo de evento
                // The player starts on slot 0. A value of -1 for btnMapAnterior means there is no
                // previous slot yet.
                btnMap = 0;
                btnMapAnterior = -1;
                // Receives btnMap + 1, which is 1 here.
                DesactiveBoxes(btnMap + 1);
                DataBase.alliesAlive = new int[4];
                // -1 marks an empty party slot in alliesAlive.
                DataBase.alliesAlive[0] = DataBase.alliesAlive[1] = DataBase.alliesAlive[2] = DataBase.alliesAlive[3] = -1;
                //Cast de estadisticas al array de aliados
                for (int i = 0; i < 4; i++)
                {
                    // For each of the four party slots, a present ally copies its Hp into maxHP
                    // and its Id into alliesAlive. An empty slot gets -1 in both. maxHP is not
                    // reallocated here, so it must already have at least four entries.
                    if (InitManager.allies[i] != null)
                    {
                        DataBase.maxHP[i] = InitManager.allies[i].Hp;
                        DataBase.alliesAlive[i] = InitManager.allies[i].Id;
                    }
                    else
                    {
                        DataBase.maxHP[i] = -1;
                        DataBase.alliesAlive[i] = -1;
                    }
                }
                //Función donde revisamos si hay algun item de pasiva en el mapa
                AllyPassives();
                // Clearing the flag makes later loads of this scene, such as returning from a
                // fight, skip this reset and keep the run's state.
                ButtonsManager.sceneLobby = false;
                // Resets the stored scroll position to the start of the map.
                positionOfScroll = 0f;
            }
            #endregion
        }
        #endregion
        #region RUINS
        // Mirrors the mountain setup, with three differences: SpecialItems is not called, LevelS01
        // puts its boss at slot 16, and eventSlotsId is sized from boxesv2.
        if(ruins){
            #region Primera interacción MapBehaviour
            if (ButtonsManager.sceneLobby)
            {
                switch (gameObject.name)
                {
                    case "LevelS01":
                        // For LevelS01, the boss slot on the ruins layout is fixed at 16, while
                        // the mountain layout uses the last box.
                        bossSlot = 16;
                        break;
                    case "LevelS02":
                        bossSlot = boxes.Length - 1;
                        break;
                    case "LevelS03":
                        bossSlot = 18;
                        break;
                    case "LevelS04":
                        bossSlot = 14;
                        break;
                    case "LevelS05":
                        bossSlot = 15;
                        break;
                    case "LevelM01":
                        bossSlot = boxes.Length - 1;
                        break;
                    case "LevelM02":
                        bossSlot = 25;
                        break;
                    case "LevelM03":
                        bossSlot = 29;
                        break;
                    case "LevelM04":
                        bossSlot = 29;
                        break;
                    case "LevelM05":
                        bossSlot = 24;
                        break;
                    default:
                        break;
                }
                //Bufo noCombatAfterEvent. Se mete le "0" cuando se entra por priemra vez numa mapa; si no, consultamos el valor de hechizo recuperado cuando "superas" un evento
                DataBase.noCombatAfterEvent = 0;
                DataBase.combatAfterEvent = 0;
                DataBase.extraLoot = 0;
                DataBase.healAfterLoot = 0;
                DataBase.extraGold = 0;
                DataBase.lessDmgTrap = 0;
                DataBase.avoidTrap = 0;

                DataBase.healingIncrease = 0;
                DataBase.alliesDeadOnce = new bool[4];
                DataBase.alliesDeadOnce[0] = DataBase.alliesDeadOnce[1] = DataBase.alliesDeadOnce[2] = DataBase.alliesDeadOnce[3] = false;
                DataBase.trashItems = new int[0];//Vaciamos todos los items que pueden ser usados como pasivas
                DataBase.expItems = new int[0];//Vaciamos todos los items que pueden ser usados como pasivas
                DataBase.ascendItems = new int[0];//Vaciamos todos los items que pueden ser usados como pasivas
                DataBase.trashItems = new int[15];//Le damos el tamaño original
                DataBase.expItems = new int[21];//Le damos el tamaño original
                DataBase.ascendItems = new int[21];//Le damos el tamaño original
                DataBase.experience = 0;
                eventSlotsId = new int[0];//Vaciamos la variable porque hay que evaluar los nuevos eventos
                // Sized from boxesv2, the ruins slot array, so there is one event entry per ruins
                // slot.
                eventSlotsId = new int[boxesv2.Length];//Le damos el tamaño de slots del mapa que toque
                InitFunctEvents(); //Inicializamos los eventos para romper el array y el tipo de evento
                btnMap = 0;
                btnMapAnterior = -1;
                // Receives 1, the same as in the mountain branch, because btnMap was just set to
                // 0.
                DesactiveBoxes(btnMap + 1);
                DataBase.alliesAlive = new int[4];
                DataBase.alliesAlive[0] = DataBase.alliesAlive[1] = DataBase.alliesAlive[2] = DataBase.alliesAlive[3] = -1;
                //Cast de estadisticas al array de aliados
                for (int i = 0; i < 4; i++)
                {
                    if (InitManager.allies[i] != null)
                    {
                        DataBase.maxHP[i] = InitManager.allies[i].Hp;
                        DataBase.alliesAlive[i] = InitManager.allies[i].Id;
                    }
                    else
                    {
                        DataBase.maxHP[i] = -1;
                        DataBase.alliesAlive[i] = -1;
                    }
                }
                //Función donde revisamos si hay algun item de pasiva en el mapa
                AllyPassives();
                ButtonsManager.sceneLobby = false;
                positionOfScroll = 0f;
            }
            #endregion
        }
        #endregion
        // Draws the player sprite on the current slot in the image array of the active layout. If
        // neither flag is set, no slot image gets the sprite.
        if(mountain){
            boxesImages[btnMap].sprite = player;
        }else if(ruins){
            boxesImagesV2[btnMap].sprite = player;
        }
        // These refreshes run on every load, not only the first, so the sprites, portraits and HP
        // shown always match the current DataBase values.
        ActuSprite();
        ActuAlliesPortrait();
        ActuHPAlliesMap();
        // Selects the current slot through the same handler the map buttons use.
        ButtonMap(btnMap);
    }
    /// <summary>
    /// Runs every frame: the event background first, then the combat transition check.
    /// </summary>
    void Update()
    {
        EventsBG();
        ControlCombats();
    }
    /// <summary>
    /// Polls the combate, eventCombat and bossFinal flags each frame. Once a flag is raised, it
    /// shows both combat overlays and counts time until the next scene loads.
    /// </summary>
    private void ControlCombats()
    {
        // An eventCombat of 0 or below means an ordinary encounter whose enemies are chosen by
        // InitRandomCombats.
        if (combate && eventCombat <= 0)
        {
            // combateTimer adds one frame's time per frame. At 60 fps, the scene changes after
            // about 60 frames, or one second.
            combateTimer += Time.deltaTime;
            combatGameobject.SetActive(true);
            combatGameobject2.SetActive(true);
            if (combateTimer >= 1f)
            {
                // The enemies must be filled in before LoadScene so the "Game" scene finds them in
                // EnemyManager.enemies.
                InitRandomCombats();
                SceneManager.LoadScene("Game");
            }
        }
        //EVENTOS DE COMBATE
        if (combate && eventCombat > 0)
        {
            // Each eventCombat value from 1 to 9 loads a fixed group of roster Ids. Any other
            // positive value matches no branch, so the timer never advances and no scene loads.
            if (eventCombat == 1)
            {
                combateTimer += Time.deltaTime;
                combatGameobject.SetActive(true);
                combatGameobject2.SetActive(true);
                if (combateTimer >= 1f)
                {
                    // FirstOrDefault gives null if no roster entry has that Id. Only slots 0 and 1
                    // are written here, and this method does not clear slots 2 and 3.
                    EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 12).FirstOrDefault(); //Brutesaurus
                    EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 13).FirstOrDefault(); //Benastrosaurus
                    SceneManager.LoadScene("Game");
                }
            }
            // Event 2 loads roster Ids 14 and 15 into the first two slots.
            if (eventCombat == 2)
            {
                combateTimer += Time.deltaTime;
                combatGameobject.SetActive(true);
                combatGameobject2.SetActive(true);
                if (combateTimer >= 1f)
                {
                    EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 14).FirstOrDefault(); //Degenloeuf Duo
                    EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 15).FirstOrDefault(); //Dangloeuf Duo
                    SceneManager.LoadScene("Game");
                }
            }
            // Event 3 fills all four enemy slots, with Ids 14, 1, 15 and 2 in that order.
            if (eventCombat == 3)
            {
                combateTimer += Time.deltaTime;
                combatGameobject.SetActive(true);
                combatGameobject2.SetActive(true);
                if (combateTimer >= 1f)
                {
                    EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 14).FirstOrDefault(); //Degenloeuf
                    EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault(); //Gavial
                    EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 15).FirstOrDefault(); //Dangloeuf
                    EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 2).FirstOrDefault(); //Vespertron
                    SceneManager.LoadScene("Game");
                }
            }
            // Event 4 fills all four slots, with Ids 1, 3, 10 and 8.
            if (eventCombat == 4)
            {
                combateTimer += Time.deltaTime;
                combatGameobject.SetActive(true);
                combatGameobject2.SetActive(true);
                if (combateTimer >= 1f)
                {
                    EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 1).FirstOrDefault(); //Gavial
                    EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault(); //Gaviulo
                    EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 10).FirstOrDefault(); //Guano
                    EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 8).FirstOrDefault(); //Cperber
                    SceneManager.LoadScene("Game");
                }
            }
            // Event 5 fills all four slots, with Ids 3, 2, 16 and 17.
            if (eventCombat == 5)
            {
                combateTimer += Time.deltaTime;
                combatGameobject.SetActive(true);
                combatGameobject2.SetActive(true);
                if (combateTimer >= 1f)
                {
                    EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 3).FirstOrDefault(); //Gaviulo
                    EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 2).FirstOrDefault(); //Vespertron
                    EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 16).FirstOrDefault(); //Guarano
                    EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 17).FirstOrDefault(); //Bat Trio
                    SceneManager.LoadScene("Game");
                }
            }
            // Event 6 loads Ids 18 and 19 into the first two slots only.
            if (eventCombat == 6)
            {
                combateTimer += Time.deltaTime;
                combatGameobject.SetActive(true);
                combatGameobject2.SetActive(true);
                if (combateTimer >= 1f)
                {
                    EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 18).FirstOrDefault(); //Oraculito
                    EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 19).FirstOrDefault(); //Oragullo
                    SceneManager.LoadScene("Game");
                }
            }
            // Event 7 fills three slots, with Ids 12, 13 and 25.
            if (eventCombat == 7)
            {
                combateTimer += Time.deltaTime;
                combatGameobject.SetActive(true);
                combatGameobject2.SetActive(true);
                if (combateTimer >= 1f)
                {
                    EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 12).FirstOrDefault(); //Brutesaurus
                    EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 13).FirstOrDefault(); //Benastrosaurus
                    EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 25).FirstOrDefault(); //Bengalosaurus
                    SceneManager.LoadScene("Game");
                }
            }
            // Event 8 fills three slots, with Ids 28, 30 and 34.
            if (eventCombat == 8)
            {
                combateTimer += Time.deltaTime;
                combatGameobject.SetActive(true);
                combatGameobject2.SetActive(true);
                if (combateTimer >= 1f)
                {
                    EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 28).FirstOrDefault(); //Plastubo
                    EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 30).FirstOrDefault(); //Plasteroide
                    EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 34).FirstOrDefault(); //Plasteloide
                    SceneManager.LoadScene("Game");
                }
            }
            // Event 9 fills all four slots, with Ids 29, 32, 31 and 34. Id 34 also appears in
            // event 8.
            if (eventCombat == 9)
            {
                combateTimer += Time.deltaTime;
                combatGameobject.SetActive(true);
                combatGameobject2.SetActive(true);
                if (combateTimer >= 1f)
                {
                    EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == 29).FirstOrDefault(); //Plastosaurus
                    EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == 32).FirstOrDefault(); //Plasteromo Izquierdo
                    EnemyManager.enemies[2] = EnemyManager.enemyRoster.Where(p => p.Id == 31).FirstOrDefault(); //Plasteromo Derecho
                    EnemyManager.enemies[3] = EnemyManager.enemyRoster.Where(p => p.Id == 34).FirstOrDefault(); //Plasteloide
                    SceneManager.LoadScene("Game");
                }
            }
        }
        //EVENTO JEFE FINAL
        if (bossFinal)
        {
            // The boss fight has its own timer, and this check does not depend on combate. It
            // therefore follows the same one-second countdown whenever bossFinal is true.
            bossFinalTimer += Time.deltaTime;
            combatGameobject.SetActive(true);
            combatGameobject2.SetActive(true);

            if (bossFinalTimer >= 1f)
            {
                // InitRandomBossCombats sets up the enemies before the "Game" scene loads, just as
                // InitRandomCombats does for ordinary fights.
                InitRandomBossCombats();
                SceneManager.LoadScene("Game");
            }
        }
    }
}
