/*
 * Holds the game's shared state in static fields, so any script can read or write it and the
 * values persist across scene loads without an instance of the class. ButtonsManager writes
 * difficulty and mapID before it loads the Map scene, and it checks muteSFX before it plays any
 * button sound.
 */
using UnityEngine;

public class DataBase : MonoBehaviour
{
    public static string identityToken;
    public static int getApiRetries;
    public static bool lastAPICallIsOk;
    public static bool lastIdentityCallIsMade;
    public static bool waitUntilAPICallIsMade;
    public static bool googleLoginIsMade;
    public static bool appleLoginIsMade;
    public static bool lastSceneInicio;
    public static string playerToken;
    public static string playerName;
    public static string lastSceneLoaded;
    public static string rateScene;
    /// <summary>
    /// Written by ButtonsManager.ChangeScene only when it runs in the Lobby scene.
    /// </summary>
    public static string difficulty;
    public static int mapID;
    public static int pbl;
    public static int experience;
    public static int[] alliesAlive;
    public static int healingIncrease;
    public static int avoidTrap;
    public static int lessDmgTrap;
    public static int extraGold;
    public static int healAfterLoot;
    public static int extraLoot;
    public static int combatAfterEvent;
    public static int noCombatAfterEvent;
    public static int randomAvoidTrap;
    public static int randomHealAfterLoot;
    public static int randomExtraLoot;
    public static bool[] alliesDeadOnce;
    public static bool canOpenChest;
    //Keepers
    public static int[] itemsID = new int[3];
    //Items
    public static int[] trashItems = new int[15];
    /// <summary>
    /// These arrays have a fixed size when the class loads, so every index a caller uses must stay
    /// below the length given here, for example 0 to 20 for expItems.
    /// </summary>
    public static int[] expItems = new int[21];
    public static int[] ascendItems = new int[21];
    public static int[] maxHP = new int[8];
    public static int[] currency = new int[69];
    public static int[] levelCompleted = new int[87];
    public static int[] questCompleted = new int[150];
    public static int[] questInt = new int[122];
    public static int[] allySlotId = new int[78];
    //Allies
    public static int[] alliesEquiped = new int[4];
    public static int allyLeader;
    //Quests
    public static int questActiveNum;
    public static int dqid, dqint, dqc;
    //Opciones
    public static int dof;
    /// <summary>
    /// When this is true, every button sound in ButtonsManager is skipped, but menu changes still
    /// happen.
    /// </summary>
    public static bool muteSFX;
    public static bool muteBGM;
    public static bool dco;
}
