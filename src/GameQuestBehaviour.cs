/*
 * Tracks the active main quest and the daily quest of a Unity game from the start of a level to a
 * win. Start runs its checks only in the scene named "Game": it resets the instance fields, then
 * calls CheckQuest and, while DataBase.dqc is 1, CheckDailyQuest. These set checkBool (and
 * checkCounter for quest 3) when the chosen map number, enemies, allies or inventory match the
 * quest. After a win, ContinueQuest and ContinueDailyQuest add to the saved counters
 * DataBase.questInt[num] and DataBase.dqint, or raise the static checkBoolEvents flag.
 * CompleteQuest and CompleteDailyQuest move a quest from state 1 to state 2 once its gate flag is
 * set and its counter reaches a threshold, so each continue call should come before its complete
 * call for the current win to count.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Fields set in Start are read later by the continue and complete methods, so those methods must
/// run on the same instance whose Start ran in the level. On an instance whose Start never did its
/// checks, checkBool stays false and every completion gated on it stays closed.
/// </summary>
public class GameQuestBehaviour : MonoBehaviour {

    /// <summary>
    /// True when the level-start check found that the quest applies to this level. That means the
    /// map number is in the quest's band and, for counting quests, a matching enemy, ally or item
    /// is present. CheckQuest and CheckDailyQuest both write this one field, so after Start it
    /// reflects either check. It gates most cases of CompleteQuest and CompleteDailyQuest, and also
    /// the increment in ContinueQuest cases 31, 77, 78 and 117 and daily cases 16 and 17.
    /// </summary>
    private bool checkBool;
    /// <summary>
    /// Number of inventory slots 0 to 2 that hold an item with Id 4 or 5, counted only by
    /// CheckQuest case 3, so it ranges from 0 to 3. Quest 3 needs exactly 2. Three matching slots
    /// give 3, which sets no checkBool and fails CompleteQuest case 3 too.
    /// </summary>
    private int checkCounter;
    /// <summary>
    /// Raised by the event cases of ContinueQuest (13 to 16, 32 to 35, 62 to 66, 73 to 76, 94 to
    /// 97, 112 to 116) and read by the same cases of CompleteQuest. Being static, it is shared by
    /// every instance and keeps its value across scene loads. No method here sets it back to false.
    /// </summary>
    public static bool checkBoolEvents;

    // Start is called before the first frame update
    void Start() {

        // The checks run only when the active scene's name is exactly "Game". In any other scene
        // the fields keep their current values, which are false and 0 on a new instance, so the
        // completion gates stay closed.
        if (SceneManager.GetActiveScene().name == "Game") {

            // Both fields are cleared before the checks so that values from an earlier level on
            // the same instance cannot open a gate. checkCounter must start at 0 because
            // CheckQuest case 3 only ever adds to it.
            checkBool = false;
            checkCounter = 0;

            // The main quest is checked first, using the quest number saved in DataBase. A number
            // with no case, -1 included, leaves checkBool false.
            CheckQuest(DataBase.questActiveNum);

            // The daily check runs only while dqc is 1, the same state CompleteDailyQuest
            // requires. It may set checkBool even when the main check left it false, because both
            // write the same field.
            if (DataBase.dqc == 1) { CheckDailyQuest(DataBase.dqid); }
            
        }

    }

    // Update is called once per frame
    void Update() {

    }

    //=============================================
    // Verificar misión.
    // Cada vez que comienze un nivel.
    //=============================================

    public void CheckQuest(int num) {

        // Each case first compares SelecMapManager.mapSelectedNum with the band of maps its quest
        // belongs to: up to 20, 21–40, 41–43, 44–63, 64–66 or 67–86. Counting quests then also
        // scan for a qualifying enemy, ally or item. Only checkBool or checkCounter is written and
        // nothing is saved. Event quests such as 13 or 32 have no case here, since their
        // completion reads checkBoolEvents instead.
        switch (num) {

            // Eliminar 20 Goblin Nocturnos
            case 1:

                // Quest 1 sets the flag if any non-null enemy slot has Id 1, 2 or 3 on a map
                // numbered 20 or lower. Example: enemies [null, Id 5, Id 2] set it at index 2. The
                // loop does not stop at the first hit, and setting the flag again changes nothing.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    // EnemyManager.enemies.Length is read directly, so the array must exist before
                    // Start runs. Null entries inside it are skipped one by one.
                    for (int i = 0; i < EnemyManager.enemies.Length; i++) {

                        if (EnemyManager.enemies[i] != null) {

                            if (EnemyManager.enemies[i].Id == 1 || EnemyManager.enemies[i].Id == 2 || EnemyManager.enemies[i].Id == 3) {

                                checkBool = true;

                            }

                        }

                    }

                }

                break;

            // Eliminar 40 Unidades Elementales
            case 2:

                // Quest 2 takes any enemy Id from 4 to 11 inclusive. Daily quest 2 uses only 4–7
                // and 10–11, so the two are not interchangeable.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    for (int i = 0; i < EnemyManager.enemies.Length; i++) {

                        if (EnemyManager.enemies[i] != null) {

                            if (EnemyManager.enemies[i].Id >= 4 && EnemyManager.enemies[i].Id <= 11) {

                                checkBool = true;

                            }

                        }

                    }

                }

                break;

            // Comprar 2 pociones de vida
            case 3:

                // Quest 3 counts matches instead of setting the flag at once. Slots 0, 1 and 2 of
                // InitManager.items are tested separately, so that array needs at least three
                // entries. Example: Ids 4, 9, 5 give checkCounter 2 and set checkBool, while Ids
                // 4, 5, 4 give 3 and set nothing.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    if (InitManager.items[0] != null) {

                        if (InitManager.items[0].Id == 4 || InitManager.items[0].Id == 5) { checkCounter++; }

                    }

                    if (InitManager.items[1] != null) {

                        if (InitManager.items[1].Id == 4 || InitManager.items[1].Id == 5) { checkCounter++; }

                    }

                    if (InitManager.items[2] != null) {

                        if (InitManager.items[2].Id == 4 || InitManager.items[2].Id == 5) { checkCounter++; }

                    }

                    // The test is exactly two, not at least two. CompleteQuest case 3 repeats the
                    // same equality when it decides completion.
                    if (checkCounter == 2) {

                        checkBool = true;

                    }

                }

                break;

            // Obtener 10 huesos
            case 9:

                // Quest 9 scans the player's allies, every entry of InitManager.allies rather than
                // only slots 0 to 3. Any ally with Id 2, 3, 16, 18, 19 or 29 sets the flag.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    for (int i = 0; i < InitManager.allies.Length; i++) {


                        if (InitManager.allies[i] != null) {

                            if (InitManager.allies[i].Id == 2 || InitManager.allies[i].Id == 3 || InitManager.allies[i].Id == 18 || InitManager.allies[i].Id == 19 || InitManager.allies[i].Id == 16 || InitManager.allies[i].Id == 29) {

                                checkBool = true;

                            }

                        }

                    }

                }

                break;

            // Obtener 10 tubérculos
            case 10:

                // Quest 10 uses ally Ids 4, 6, 11, 15, 17, 20 and 22 over the whole allies array.
                // ContinueQuest uses the same list per win, and CompleteQuest needs 10.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    for (int i = 0; i < InitManager.allies.Length; i++) {


                        if (InitManager.allies[i] != null) {

                            if (InitManager.allies[i].Id == 4 || InitManager.allies[i].Id == 6 || InitManager.allies[i].Id == 17 || InitManager.allies[i].Id == 20 || InitManager.allies[i].Id == 22 || InitManager.allies[i].Id == 11 || InitManager.allies[i].Id == 15) {

                                checkBool = true;

                            }

                        }

                    }

                }

                break;

            // Eliminar mini boss en el nivel 6
            case 19:

                // Quest 19 looks for enemy Id 8 or 9 on maps up to 20. Quest 83 uses the identical
                // test but needs 16 wins instead of 20.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    for (int i = 0; i < EnemyManager.enemies.Length; i++) {

                        if (EnemyManager.enemies[i] != null) {

                            if (EnemyManager.enemies[i].Id == 8 || EnemyManager.enemies[i].Id == 9) {

                                checkBool = true;

                            }

                        }

                    }

                }

                break;

            // 2 peleas por nivel
            case 20:

                // For quests 20 to 28 only the map band is decided here. Their real conditions,
                // such as party size, losses, difficulty or ally Ids, are tested per win in
                // ContinueQuest. Any map up to 20 sets checkBool for quest 20, which needs 30
                // wins.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    checkBool = true;

                }

                break;

            // Obtener 2 trebol de la suerte por nivel.
            case 21:

                // Quest 21 is gated on the band alone. ContinueQuest adds 1 for each win on these
                // maps, and CompleteQuest needs 15.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    checkBool = true;

                }

                break;

            //Iniciar una pelea con solo 2 personajes, 0 bajas
            case 22:

                // Quest 22 is gated on the band alone. The two-ally rule is checked at each win by
                // counting filled slots 0 to 3, and 3 such wins complete it.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    checkBool = true;;
                }

                break;

            //  Completar pelea en normal sin bajas
            case 23:

                // Quest 23 is gated on the band alone. Each win in "Normal" with every starting
                // ally still alive adds 1, and 5 are needed.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    checkBool = true;

                }

                break;

            //  Completar pelea en difícil sin bajas
            case 24:

                // Quest 24 is gated on the band alone. It is the same survivor test as quest 23
                // but on "Difícil", and 3 wins are needed.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    checkBool = true;

                }

                break;

            //  Solo personajes de STR
            case 25:

                // Quest 25 is gated on the band alone. The ally-Id ranges 1–8, 17–28 and 34–37 are
                // checked per win, and 5 wins are needed.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    checkBool = true;

                }

                break;

            //  Solo personajes de STR en normal
            case 26:

                // Difficulty is not looked at here. ContinueQuest case 26 requires "Normal" in its
                // own outer test, and 3 wins complete it.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    checkBool = true;

                }

                break;

            //  Solo personajes de DEX
            case 27:

                // Quest 27 is gated on the band alone. Per win, all allies in slots 0 to 3 must
                // have Ids 9–12 or 38–49, and 5 wins are needed.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    checkBool = true;

                }

                break;

            // DEX en normal
            case 28:

                // Quest 28 is the same Id test as quest 27 plus difficulty "Normal" at win time,
                // and 3 wins are needed.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    checkBool = true;

                }

                break;


            // Eliminar 40 sombras menores
            case 29:

                // From quest 29 the band is maps 21 to 40, and both bounds are tested, so maps 20
                // and 41 set nothing. Quest 29 looks for enemy Id 14 or 15 and needs 40 wins.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    for (int i = 0; i < EnemyManager.enemies.Length; i++) {

                        if (EnemyManager.enemies[i] != null) {

                            if (EnemyManager.enemies[i].Id == 14 || EnemyManager.enemies[i].Id == 15) {

                                checkBool = true;

                            }

                        }

                    }

                }

                break;

            // Eliminar 20 Aliens
            case 30:

                // The range 12 to 13 covers only Ids 12 and 13. Quest 30 needs 20 wins that had
                // one of them.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    for (int i = 0; i < EnemyManager.enemies.Length; i++) {

                        if (EnemyManager.enemies[i] != null) {

                            if (EnemyManager.enemies[i].Id >= 12 && EnemyManager.enemies[i].Id <= 13) {

                                checkBool = true;

                            }

                        }

                    }

                }

                break;

            // Encontrar eternal suerte
            case 31:

                // Quest 31 sets the flag when any of inventory slots 0 to 2 holds an item with Id
                // 3. ContinueQuest then adds 1 per win without re-reading the inventory, and 10
                // such wins complete it.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    // inventario

                    if (InitManager.items[0] != null && InitManager.items[0].Id == 3) { checkBool = true; }

                    if (InitManager.items[1] != null && InitManager.items[1].Id == 3) { checkBool = true; }

                    if (InitManager.items[2] != null && InitManager.items[2].Id == 3) { checkBool = true; }

                }

                break;

            // Eliminar 20 Invagos
            case 44:

                // Quest 44 looks for enemy Id 16 on maps 21–40 and needs 20 wins. Quest 84 uses
                // the same test and needs 21.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    for (int i = 0; i < EnemyManager.enemies.Length; i++) {

                        if (EnemyManager.enemies[i] != null) {

                            if (EnemyManager.enemies[i].Id == 16) {

                                checkBool = true;

                            }

                        }

                    }

                }

                break;

            // Iniciar una pelea con solo 2 personajes
            case 45:

                // Quest 45 is gated on the band alone. A win with exactly two allies in slots 0 to
                // 3 adds 1, and 3 are needed.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    checkBool = true;

                }

                break;

            // Completar pelea en normal sin bajas
            case 46:

                // Quest 46 is gated on the band alone. A win in "Normal" with no starting ally
                // lost adds 1, and 5 are needed.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    checkBool = true;

                }

                break;

            // Completar pelea en difícil sin bajas
            case 47:

                // Quest 47 is gated on the band alone, with the survivor test on "Difícil"; 3 wins
                // are needed.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    checkBool = true;

                }

                break;

            // Solo personajes de STR
            case 48:

                // Quest 48 is gated on the band alone. ContinueQuest checks each ally's Class
                // string for exactly "STR", and 5 wins are needed.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    checkBool = true;

                }

                break;

            // Solo DEX
            case 49:

                // Quest 49 is gated on the band alone, with the Class string "DEX" checked per
                // win; 5 wins are needed.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    checkBool = true;

                }

                break;

            // Solo RNG
            case 50:

                // Quest 50 is gated on the band alone, with the Class string "RNG" checked per
                // win; 5 wins are needed.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    checkBool = true;

                }

                break;

            // Solo WIS
            case 51:

                // Quest 51 is gated on the band alone, with the Class string "WIS" checked per
                // win; 5 wins are needed.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    checkBool = true;

                }

                break;

            // Solo personajes en Normal o Difícil
            case 52:

                // Quest 52 is gated on the band alone. Per win it uses the Id ranges 1–8, 17–28
                // and 34–37 and needs 5.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    checkBool = true;

                }

                break;

            // Solo personajes en Normal o Difícil en normal
            case 53:

                // Quest 53 uses the same Id ranges as 52 and also needs "Normal" at win time; 3
                // wins are needed.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    checkBool = true;

                }

                break;

            // Solo personajes en Normal
            case 54:

                // Quest 54 is gated on the band alone. Per win it uses the Id ranges 9–12 and
                // 38–49 and needs 5.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    checkBool = true;

                }

                break;

            // Solo personajes en Difícil
            case 55:

                // Quest 55 uses the same Id ranges as 54 with difficulty "Normal" tested at win
                // time, and needs 3.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    checkBool = true;

                }

                break;

            // Derrotar a Limus
            case 58:

                // Quests 58 to 61 belong to the narrow band of maps 41, 42 and 43, and quest 58 is
                // gated on that alone. CompleteQuest case 58 needs this flag together with a count
                // of at least 1.
                if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43) {

                    checkBool = true;

                }

                break;

            // Completar pelea en normal sin bajas
            case 59:

                // Quest 59 is gated on the band alone. Wins in "Normal" with no losses count, and
                // 5 are needed.
                if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43) {

                    checkBool = true;

                }

                break;
            
            // Completar pelea en difícil sin bajas
            case 60:

                // Quest 60 is gated on the band alone. Wins in "Difícil" with no losses count, and
                // 3 are needed.
                if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43) {

                    checkBool = true;

                }

                break;

            // Solo personajes en normal/difícil
            case 61:

                // Quest 61 is gated on the band alone. Per win, every ally in slots 0 to 3 must
                // have an Id from 54 to 59, and 3 wins are needed.
                if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43) {

                    checkBool = true;

                }

                break;

            // Eliminar 40 Vampiros o morciegos
            case 68:

                // The band is now maps 44 to 63. Quest 68 looks for enemy Id 18 or 19 and needs 40
                // wins.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    for (int i = 0; i < EnemyManager.enemies.Length; i++) {

                        if (EnemyManager.enemies[i] != null) {

                            if (EnemyManager.enemies[i].Id == 18 || EnemyManager.enemies[i].Id == 19) {

                                checkBool = true;

                            }

                        }

                    }

                }

                break;

            // Eliminar 20 Monstruos Oscuros
            case 69:

                // Quest 69 looks for enemy Id 22 or 23 and needs 20 wins.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    for (int i = 0; i < EnemyManager.enemies.Length; i++) {

                        if (EnemyManager.enemies[i] != null) {

                            if (EnemyManager.enemies[i].Id == 22 || EnemyManager.enemies[i].Id == 23) {

                                checkBool = true;

                            }

                        }

                    }

                }

                break;

            // Eliminar 10 Golems
            case 70:

                // Quest 70 scans InitManager.allies, not enemies, for Id 63 or 64. ContinueQuest
                // case 70 uses the same allies test, and 10 wins are needed.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    for (int i = 0; i < InitManager.allies.Length; i++) {

                        if (InitManager.allies[i] != null) {

                            if (InitManager.allies[i].Id == 63 || InitManager.allies[i].Id == 64) {

                                checkBool = true;

                            }

                        }

                    }

                }

                break;

            // Obtener 10 materiales
            case 71:

                // Quest 71 accepts any ally with Id 6, 7, 13, 14, 22, 23, 24, 28, 30, 33, 37, 40,
                // 42, 44, 46, 47, 48, 52, 54, 57, 61, 62, 63 or 64. One such ally anywhere in the
                // array sets the flag.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    for (int i = 0; i < InitManager.allies.Length; i++) {


                        if (InitManager.allies[i] != null) {

                            if (InitManager.allies[i].Id == 6 || InitManager.allies[i].Id == 7 || InitManager.allies[i].Id == 28 || InitManager.allies[i].Id == 22 || InitManager.allies[i].Id == 23 || InitManager.allies[i].Id == 24 || InitManager.allies[i].Id == 33 || InitManager.allies[i].Id == 37 || InitManager.allies[i].Id == 40 || InitManager.allies[i].Id == 42 || InitManager.allies[i].Id == 44 || InitManager.allies[i].Id == 46 || InitManager.allies[i].Id == 48 || InitManager.allies[i].Id == 47 || InitManager.allies[i].Id == 52 || InitManager.allies[i].Id == 54 || InitManager.allies[i].Id == 61 || InitManager.allies[i].Id == 63 || InitManager.allies[i].Id == 64 ||
                            InitManager.allies[i].Id == 13 || InitManager.allies[i].Id == 14 || InitManager.allies[i].Id == 30 || InitManager.allies[i].Id == 54 || InitManager.allies[i].Id == 57 || InitManager.allies[i].Id == 62) {

                                checkBool = true;

                            }

                        }

                    }

                }

                break;

            // Obtener 10 plumas
            case 72:

                // Quest 72 accepts ally Ids 1, 9, 24, 25, 30, 50, 57, 58, 59 and 60. ContinueQuest
                // repeats the list, and 10 wins are needed.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    for (int i = 0; i < InitManager.allies.Length; i++) {


                        if (InitManager.allies[i] != null) {

                            if (InitManager.allies[i].Id == 1 || InitManager.allies[i].Id == 25 || InitManager.allies[i].Id == 24
                                || InitManager.allies[i].Id == 9 || InitManager.allies[i].Id == 30 || InitManager.allies[i].Id == 50 || InitManager.allies[i].Id == 57
                                || InitManager.allies[i].Id == 58 || InitManager.allies[i].Id == 59 || InitManager.allies[i].Id == 60) {

                                checkBool = true;

                            }

                        }

                    }

                }

                break;

            // Obtener VIT x1
            case 77:

                // Quest 77 sets the flag if any of inventory slots 0 to 2 holds item Id 13. Each
                // later win adds 1 while the flag is set, and 10 are needed.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    // Inventario
                    if (InitManager.items[0] != null && InitManager.items[0].Id == 13) { checkBool = true; }

                    if (InitManager.items[1] != null && InitManager.items[1].Id == 13) { checkBool = true; }

                    if (InitManager.items[2] != null && InitManager.items[2].Id == 13) { checkBool = true; }

                }

                break;

            // Obtener DEF x1
            case 78:

                // Quest 78 is the same inventory test with item Id 12, also needing 10 wins.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    // Inventario
                    if (InitManager.items[0] != null && InitManager.items[0].Id == 12) { checkBool = true; }

                    if (InitManager.items[1] != null && InitManager.items[1].Id == 12) { checkBool = true; }

                    if (InitManager.items[2] != null && InitManager.items[2].Id == 12) { checkBool = true; }

                }

                break; 

            // Eliminar 16 Mini Boss del nivel 6
            case 83:

                // Quest 83 returns to maps up to 20 and reuses quest 19's enemy test (Id 8 or 9),
                // but CompleteQuest needs 16.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    for (int i = 0; i < EnemyManager.enemies.Length; i++) {

                        if (EnemyManager.enemies[i] != null) {

                            if (EnemyManager.enemies[i].Id == 8 || EnemyManager.enemies[i].Id == 9) {

                                checkBool = true;

                            }

                        }

                    }

                }

                break;

            // Eliminar 21 Invagos
            case 84:

                // Quest 84 uses maps 21–40 and enemy Id 16, as quest 44 does, with a threshold of
                // 21.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    for (int i = 0; i < EnemyManager.enemies.Length; i++) {

                        if (EnemyManager.enemies[i] != null) {

                            if (EnemyManager.enemies[i].Id == 16) {

                                checkBool = true;

                            }

                        }

                    }

                }

                break;

            // Eliminar 26 Golems
            case 85:

                // Quest 85 uses maps 44–63 and looks for enemy Id 24 in the enemies array, with a
                // threshold of 26.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    for (int i = 0; i < EnemyManager.enemies.Length; i++) {

                        if (EnemyManager.enemies[i] != null) {

                            if (EnemyManager.enemies[i].Id == 24) {

                                checkBool = true;

                            }

                        }

                    }

                }

                break;

            // Eliminar 40 Ogros
            case 100:

                // Quest 100 looks for enemy Id 20 or 21 on maps 44–63 and needs 40 wins.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    for (int i = 0; i < EnemyManager.enemies.Length; i++) {

                        if (EnemyManager.enemies[i] != null) {

                            if (EnemyManager.enemies[i].Id == 20 || EnemyManager.enemies[i].Id == 21) {

                                checkBool = true;

                            }

                        }

                    }

                }

                break;

            // Iniciar una pelea con solo 2 personajes, 0 bajas
            case 101:

                // Quest 101 is gated on the band alone. Per win it needs exactly two allies in
                // slots 0 to 3, and 3 wins are needed.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    checkBool = true;;
                }

                break;

            //  Completar pelea en normal sin bajas
            case 102:

                // Quest 102 is gated on the band alone. A "Normal" win with no losses adds 1, and
                // 5 are needed.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    checkBool = true;

                }

                break;

            //  Completar pelea en difícil sin bajas
            case 103:

                // Quest 103 is gated on the band alone. A "Difícil" win with no losses adds 1, and
                // 3 are needed.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    checkBool = true;

                }

                break;

            //  Solo personajes de STR
            case 104:

                // Quest 104 is gated on the band alone. Per win it uses the Id ranges 1–8, 17–28
                // and 34–37 and needs 5.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    checkBool = true;

                }

                break;

            //  Solo personajes de STR en normal
            case 105:

                // Quest 105 uses the same Id ranges as 104 plus "Normal" at win time, and needs 3.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    checkBool = true;

                }

                break;

            //  Solo personajes de DEX
            case 106:

                // Quest 106 is gated on the band alone. Per win it uses the Id ranges 9–12 and
                // 38–49 and needs 5.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    checkBool = true;

                }

                break;

            // DEX en normal
            case 107:

                // Quest 107 uses the same Id ranges as 106 plus "Normal" at win time, and needs 3.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    checkBool = true;

                }

                break;

            // Personajes Elementales
            case 90:

                // Quest 90 comes after 107 in this switch, which has no effect on matching. Its
                // band is maps 64, 65 and 66, and the flag depends on that band alone.
                if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66) {

                    checkBool = true;

                }

                break;


            // Completar pelea en normal sin bajas
            case 91:

                // Quest 91 is gated on the band alone. A "Normal" win with no losses adds 1, and 5
                // are needed.
                if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66) {

                    checkBool = true;

                }

                break;

            // Completar pelea en difícil sin bajas
            case 92:

                // Quest 92 is gated on the band alone. A "Difícil" win with no losses adds 1, and
                // 3 are needed.
                if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66) {

                    checkBool = true;

                }

                break;

            // Solo personajes de Elementales
            case 93:

                // Quest 93 is gated on the band alone. Per win, every ally in slots 0 to 3 must
                // have an Id from 65 to 69, and 3 wins are needed.
                if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66) {

                    checkBool = true;

                }

                break;

            // Eliminar 40 hongos
            case 108:

                // The last band is maps 67 to 86. Quest 108 looks for enemy Id 28 and needs 40
                // wins.
                if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86) {

                    for (int i = 0; i < EnemyManager.enemies.Length; i++) {

                        if (EnemyManager.enemies[i] != null) {

                            if (EnemyManager.enemies[i].Id == 28) {

                                checkBool = true;

                            }

                        }

                    }

                }

                break;

            // Eliminar 20 Hormigas y decoyes
            case 109:

                // Quest 109 looks for enemy Id 29 or 32 and needs 20 wins.
                if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86) {

                    for (int i = 0; i < EnemyManager.enemies.Length; i++) {

                        if (EnemyManager.enemies[i] != null) {

                            if (EnemyManager.enemies[i].Id == 29 || EnemyManager.enemies[i].Id == 32) {

                                checkBool = true;

                            }

                        }

                    }

                }

                break;

            // Eliminar 20 Golems
            case 110:

                // Quest 110 scans InitManager.allies for Id 63 or 64, the same test as quest 70,
                // but needs 20 wins.
                if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86) {

                    for (int i = 0; i < InitManager.allies.Length; i++) {

                        if (InitManager.allies[i] != null) {

                            if (InitManager.allies[i].Id == 63 || InitManager.allies[i].Id == 64) {

                                checkBool = true;

                            }

                        }

                    }

                }

                break;

            // Obtener 10 materiales
            case 111:

                // Quest 111 accepts ally Ids 61, 64, 67 and 72 anywhere in the allies array, and
                // needs 10 wins.
                if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86) {

                    for (int i = 0; i < InitManager.allies.Length; i++) {


                        if (InitManager.allies[i] != null) {

                            if (InitManager.allies[i].Id == 64 || InitManager.allies[i].Id == 67 || InitManager.allies[i].Id == 61 || InitManager.allies[i].Id == 72) {

                                checkBool = true;

                            }

                        }

                    }

                }

                break;

            // Obtener AGI x1
            case 117:

                // Quest 117 sets the flag when any of inventory slots 0 to 2 holds item Id 14.
                // Each later win adds 1 while the flag is set, and 10 are needed.
                if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86) {

                    // Inventario
                    if (InitManager.items[0] != null && InitManager.items[0].Id == 14) { checkBool = true; }

                    if (InitManager.items[1] != null && InitManager.items[1].Id == 14) { checkBool = true; }

                    if (InitManager.items[2] != null && InitManager.items[2].Id == 14) { checkBool = true; }

                }

                break;

        }

    }

    //=============================================
    // Continuar misión (QuestUI).
    // Cada vez que el jugador gane un nivel.
    //=============================================

    public void ContinueQuest(int num) {

        // checkBool1 limits every call to one increment of the quest counter. The first matching
        // enemy or ally adds 1, and later matches in the same loop are ignored. Because it is a
        // local, each call starts fresh, so two calls for the same win add 2.
        bool checkBool1 = false;
        // checkBool2 and checkBool3 drive the only-these-allies quests. checkBool2 records that
        // some ally in slots 0 to 3 is in the allowed Id set, and checkBool3 that some ally is
        // outside it. A case counts only when the first is true and the second false.
        bool checkBool2 = false;
        bool checkBool3 = false;
        // Used by cases 48 to 51: it turns true as soon as an ally in slots 0 to 3 has a Class
        // string other than the required one.
        bool checkBool4 = false;

        // Depending on the case, i counts filled party slots or entries marked alive, and c counts
        // filled party slots. Both start at 0 on every call.
        int i = 0;
        int c = 0;

        // Each case re-tests its map band, then either adds to DataBase.questInt[num] or raises
        // checkBoolEvents. questCompleted is not read here, so counters can still grow after a
        // quest reaches state 2. A num with no case, such as -1, does nothing, while counting
        // cases need questInt to have more than num entries.
        switch (num) {

            // Eliminar 20 Goblin Nocturnos
            case 1:

                // Quest 1 adds 1 per call when at least one enemy slot holds Id 1, 2 or 3, not 1
                // per such enemy. Example: enemies with Ids 1, 1 and 3 still add only 1, so
                // CompleteQuest's 20 means 20 such wins.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    for (int j = 0; j < EnemyManager.enemies.Length; j++) {

                        if (EnemyManager.enemies[j] != null) {

                            if (EnemyManager.enemies[j].Id == 1 || EnemyManager.enemies[j].Id == 2 ||
                                EnemyManager.enemies[j].Id == 3) {

                                if (!checkBool1) {

                                    DataBase.questInt[num] += 1;
                                    checkBool1 = true;

                                }

                            }

                        }

                    }

                }

                break;

            // Eliminar 40 Unidades Elementales
            case 2:

                // Quest 2 applies the same one-per-call rule, with the guard folded into the
                // condition. Example: enemies 4, 7 and 11 add 1, and CompleteQuest needs 40.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    for (int j = 0; j < EnemyManager.enemies.Length; j++) {

                        if (EnemyManager.enemies[j] != null) {

                            if (EnemyManager.enemies[j].Id >= 4 && EnemyManager.enemies[j].Id <= 11 && !checkBool1) {

                                DataBase.questInt[num] += 1;
                                checkBool1 = true;

                            }

                        }

                    }

                }

                break;

            // Comprar 2 pociones de vida
            case 3:

                // Quest 3 has no per-win step: its completion rests only on checkCounter from the
                // level-start check.
                break;

            // Obtener 10 huesos
            case 9:

                // Quest 9 adds 1 per call when any ally in the whole allies array has Id 2, 3, 16,
                // 18, 19 or 29. CompleteQuest needs 10.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    for (int j = 0; j < InitManager.allies.Length; j++) {


                        if (InitManager.allies[j] != null) {

                            if (InitManager.allies[j].Id == 2 || InitManager.allies[j].Id == 3 || InitManager.allies[j].Id == 18 || InitManager.allies[j].Id == 19 || InitManager.allies[j].Id == 16 || InitManager.allies[j].Id == 29) {

                                if (!checkBool1) {

                                    DataBase.questInt[num] += 1;
                                    checkBool1 = true;

                                }

                            }

                        }

                    }

                }

                break;

            // Obtener 10 tubérculos
            case 10:

                // Quest 10 adds 1 per call when any ally has Id 4, 6, 11, 15, 17, 20 or 22, with
                // 10 needed in total.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    for (int j = 0; j < InitManager.allies.Length; j++) {


                        if (InitManager.allies[j] != null) {

                            if (InitManager.allies[j].Id == 4 || InitManager.allies[j].Id == 6 || InitManager.allies[j].Id == 17 || InitManager.allies[j].Id == 20 || InitManager.allies[j].Id == 22 || InitManager.allies[j].Id == 11 || InitManager.allies[j].Id == 15) {

                                if (!checkBool1) {

                                    DataBase.questInt[num] += 1;
                                    checkBool1 = true;

                                }

                            }

                        }

                    }

                }

                break;

            // Obtener 4 monedas como mínimo y completar el nivel
            case 13:

                // Event quests 13 to 16 only raise the static checkBoolEvents flag; nothing else
                // about the level is tested. Any win on a map up to 20 raises it, and
                // CompleteQuest then writes state 2 if the quest is in state 1.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    checkBoolEvents = true;

                }

                break;

            // Encontrar Esclimo pata de suerte en lvl 7
            case 14:

                // Quest 14 behaves like 13: a win on maps up to 20 raises the shared static flag.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    checkBoolEvents = true;

                }

                break;

            // Encontrar una poción de vida en lvl 8
            case 15:

                // Quest 15 behaves like 13: a win on maps up to 20 raises the shared static flag.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    checkBoolEvents = true;

                }

                break;

            // Encontrar pluviómetro en lvl 11
            case 16:

                // Quest 16 behaves like 13: a win on maps up to 20 raises the shared static flag.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    checkBoolEvents = true;

                }

                break;

            // Eliminar mini boss en el nivel 6
            case 19:

                // Quest 19 adds 1 per call when an enemy with Id 8 or 9 is present. CompleteQuest
                // needs 20, while quest 83 with the same test needs 16.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    for (int j = 0; j < EnemyManager.enemies.Length; j++) {

                        if (EnemyManager.enemies[j] != null) {

                            if (EnemyManager.enemies[j].Id == 8 || EnemyManager.enemies[j].Id == 9) {

                                if (!checkBool1) {

                                    DataBase.questInt[num] += 1;
                                    checkBool1 = true;

                                }

                            }

                        }

                    }

                }

                break;

            // 2 peleas por nivel
            case 20:

                // Quest 20 has no enemy or ally test: every call on a map up to 20 adds 1, so 30
                // wins complete it.
                if (SelecMapManager.mapSelectedNum <= 20 && !checkBool1) {

                    DataBase.questInt[num] += 1;
                    checkBool1 = true;

                }

                break;

            // Obtener 2 trebol de la suerte por nivel.
            case 21:

                // Quest 21 adds 1 on every call on a map up to 20, and CompleteQuest needs 15.
                if (SelecMapManager.mapSelectedNum <= 20 && !checkBool1) {

                    DataBase.questInt[num] += 1;
                    checkBool1 = true;

                }

                break;

            //Iniciar una pelea con solo 2 personajes, 0 bajas
            case 22:

                // Quest 22 counts only filled slots 0 to 3, which must exist in
                // InitManager.allies. Example: [A, null, B, null] gives i = 2 and adds 1, while
                // three allies give 3 and add nothing. Three such wins complete it.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) { i++; }

                    }

                    // Exactly two allies count: a party of one, three or four does not.
                    if (i == 2 && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            //  Completar pelea en normal sin bajas
            case 23:

                // For quest 23, i counts entries of DataBase.alliesAlive 0 to 3 that are not -1,
                // and c counts filled party slots 0 to 3. The win counts only if the two match and
                // difficulty is exactly "Normal". Example: three allies (c = 3) with alliesAlive
                // [1, 1, -1, -1] give i = 2, so nothing is added.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {

                        // The null test sits inside the loop, so with alliesAlive null every pass
                        // is skipped and i stays 0. Then only an empty party, where c is also 0,
                        // would match. A non-null alliesAlive needs at least four entries.
                        if (DataBase.alliesAlive != null) {

                            if (DataBase.alliesAlive[j] != -1) { i++; }

                        }

                    }

                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) { c++; }

                    }

                    // The string comparison is exact and case-sensitive, so a difficulty stored
                    // with other letters or accents never counts.
                    if (i == c && DataBase.difficulty == "Normal" && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            //  Completar pelea en difícil sin bajas
            case 24:

                // Quest 24 is the survivor test of quest 23 with the accented string "Difícil",
                // and 3 wins complete it.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {

                        if (DataBase.alliesAlive != null) {

                            if (DataBase.alliesAlive[j] != -1) { i++; }

                        }

                    }

                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) { c++; }

                    }

                    if (i == c && DataBase.difficulty == "Difícil" && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            //  Solo personajes de STR
            case 25:

                // Because && binds tighter than ||, the Id test reads as three inclusive ranges:
                // 1–8, 17–28 and 34–37. Any ally outside them sets checkBool3 and blocks the
                // count. An empty party leaves checkBool2 false and also blocks it. Example: Ids 5
                // and 20 add 1, while Ids 5 and 9 add nothing.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) {

                            // Personajes

                            // Miku
                            if (InitManager.allies[j].Id > 0 && InitManager.allies[j].Id <= 8 ||
                                InitManager.allies[j].Id > 16 && InitManager.allies[j].Id <= 28 ||
                                InitManager.allies[j].Id > 33 && InitManager.allies[j].Id <= 37) { checkBool2 = true; }

                            else { checkBool3 = true; }
                        }

                    }

                    // All three conditions are needed: an allowed ally is present, no disallowed
                    // ally is present, and nothing has been counted yet in this call.
                    if (checkBool2 && !checkBool3 && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            //  Solo personajes de STR en normal
            case 26:

                // For quest 26 the difficulty is part of the outer test, so on any difficulty
                // other than "Normal" the party is not even examined.
                if (SelecMapManager.mapSelectedNum <= 20 && DataBase.difficulty == "Normal") {

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) {

                            // Personajes

                            // Miku
                            if (InitManager.allies[j].Id > 0 && InitManager.allies[j].Id <= 8 ||
                                InitManager.allies[j].Id > 16 && InitManager.allies[j].Id <= 28 ||
                                InitManager.allies[j].Id > 33 && InitManager.allies[j].Id <= 37) { checkBool2 = true; }

                            else { checkBool3 = true; }
                        }

                    }

                    if (checkBool2 && !checkBool3 && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            //  Solo personajes de DEX
            case 27:

                // Quest 27 uses the Id ranges 9–12 and 38–49. Example: Ids 10 and 40 add 1, while
                // 10 and 13 add nothing because 13 falls outside both ranges.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) {

                            // Personajes

                            // Miku
                            if (InitManager.allies[j].Id > 8 && InitManager.allies[j].Id <= 12 ||
                                InitManager.allies[j].Id > 37 && InitManager.allies[j].Id <= 49) { checkBool2 = true; }

                            else { checkBool3 = true; }
                        }

                    }

                    if (checkBool2 && !checkBool3 && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            // DEX en normal
            case 28:

                // Quest 28 combines quest 27's Id ranges with difficulty "Normal" in the outer
                // test, and 3 wins are needed.
                if (SelecMapManager.mapSelectedNum <= 20 && DataBase.difficulty == "Normal") {

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) {

                            // Personajes

                            // Miku
                            if (InitManager.allies[j].Id > 8 && InitManager.allies[j].Id <= 12 ||
                                InitManager.allies[j].Id > 37 && InitManager.allies[j].Id <= 49) { checkBool2 = true; }

                            else { checkBool3 = true; }
                        }

                    }

                    if (checkBool2 && !checkBool3 && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            // Eliminar 40 sombras menores
            case 29:

                // Quest 29 adds 1 per call on maps 21–40 when an enemy with Id 14 or 15 is
                // present. CompleteQuest needs 40.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    for (int j = 0; j < EnemyManager.enemies.Length; j++) {

                        if (EnemyManager.enemies[j] != null) {

                            if (EnemyManager.enemies[j].Id == 14 || EnemyManager.enemies[j].Id == 15) {

                                if (!checkBool1) {

                                    DataBase.questInt[num] += 1;
                                    checkBool1 = true;

                                }

                            }

                        }

                    }

                }

                break;

            // Eliminar 20 Aliens
            case 30:

                // Quest 30 adds 1 per call when enemy Id 12 or 13 is present, with 20 needed.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    for (int j = 0; j < EnemyManager.enemies.Length; j++) {

                        if (EnemyManager.enemies[j] != null) {

                            if (EnemyManager.enemies[j].Id >= 12 && EnemyManager.enemies[j].Id <= 13 && !checkBool1) {

                                DataBase.questInt[num] += 1;
                                checkBool1 = true;

                            }

                        }

                    }

                }

                break;

            // Encontrar eternal suerte
            case 31:

                // Quest 31 adds 1 per call whenever checkBool is true on maps 21–40. The inventory
                // is not read again at win time.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    if (checkBool) {

                        DataBase.questInt[num] += 1;

                    }

                }

                break;

            // Obtener 4 monedas como mínimo y completar el nivel
            case 32:

                // Event quests 32 to 35 raise checkBoolEvents on any win on maps 21–40.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    checkBoolEvents = true;

                }

                break;

            // Invitar a muerte a tu mesa
            case 33:

                // Quest 33 behaves like 32: the band alone raises the static flag.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    checkBoolEvents = true;

                }

                break;

            // Encontrar manual de aliens en lvl 16
            case 34:

                // Quest 34 behaves like 32: the band alone raises the static flag.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    checkBoolEvents = true;

                }

                break;

            // Evitar la pelea con miniboss en lvl 18 (Opcional)
            case 35:

                // Quest 35 behaves like 32: the band alone raises the static flag.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    checkBoolEvents = true;

                }

                break;

            // Eliminar 20 Invagos
            case 44:

                // Quest 44 adds 1 per call when an enemy with Id 16 is present, with 20 needed.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    for (int j = 0; j < EnemyManager.enemies.Length; j++) {

                        if (EnemyManager.enemies[j] != null) {

                            if (EnemyManager.enemies[j].Id == 16 && !checkBool1) {

                                DataBase.questInt[num] += 1;
                                checkBool1 = true;

                            }

                        }

                    }

                }

                break;

            // Iniciar una pelea con solo 2 personajes
            case 45:

                // Quest 45 counts filled slots 0 to 3 and needs exactly two. Example: slots [null,
                // A, B, null] give i = 2 and add 1.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {


                        if (InitManager.allies[j] != null) { i++; }

                    }

                    if (i == 2 && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            // Completar pelea en normal sin bajas
            case 46:

                // Quest 46 is the survivor test for "Normal" on maps 21–40: alive entries must
                // equal filled slots, and 5 wins are needed.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {

                        if (DataBase.alliesAlive != null) {

                            if (DataBase.alliesAlive[j] != -1) { i++; }

                        }

                    }

                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) { c++; }

                    }

                    if (i == c && DataBase.difficulty == "Normal" && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            // Completar pelea en difícil sin bajas
            case 47:

                // Quest 47 is the survivor test for "Difícil" on maps 21–40, with 3 wins needed.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {

                        if (DataBase.alliesAlive != null) {

                            if (DataBase.alliesAlive[j] != -1) { i++; }

                        }

                    }

                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) { c++; }

                    }

                    if (i == c && DataBase.difficulty == "Difícil" && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            //  Solo personajes de STR
            case 48:

                // Quests 48 to 51 read each ally's Class string instead of Id ranges. Any ally in
                // slots 0 to 3 whose Class is not exactly "STR" sets checkBool4. An empty party
                // never sets it, so a win with no allies in those slots still adds 1.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {


                        if (InitManager.allies[j] != null) {

                            if (InitManager.allies[j].Class != "STR") { checkBool4 = true; }

                        }

                    }

                    if (!checkBool4 && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            // Solo personajes de DEX
            case 49:

                // Quest 49 applies the same Class test with "DEX", and 5 wins are needed.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {


                        if (InitManager.allies[j] != null) {

                            if (InitManager.allies[j].Class != "DEX") { checkBool4 = true; }

                        }

                    }

                    if (!checkBool4 && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            // Solo personajes de RNG
            case 50:

                // Quest 50 applies the same Class test with "RNG", and 5 wins are needed.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {


                        if (InitManager.allies[j] != null) {

                            if (InitManager.allies[j].Class != "RNG") { checkBool4 = true; }

                        }

                    }

                    if (!checkBool4 && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            // Solo personajes de WIS
            case 51:

                // Quest 51 applies the same Class test with "WIS", and 5 wins are needed.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {


                        if (InitManager.allies[j] != null) {

                            if (InitManager.allies[j].Class != "WIS") { checkBool4 = true; }

                        }

                    }

                    if (!checkBool4 && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            // Solo personajes en Normal o Difícil
            case 52:

                // Quest 52 uses the Id ranges 1–8, 17–28 and 34–37 on slots 0 to 3. Every present
                // ally must fall inside them and at least one must be present.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) {

                            if (InitManager.allies[j].Id > 0 && InitManager.allies[j].Id <= 8 ||
                                InitManager.allies[j].Id > 16 && InitManager.allies[j].Id <= 28 ||
                                InitManager.allies[j].Id > 33 && InitManager.allies[j].Id <= 37) { checkBool2 = true; }

                            else { checkBool3 = true; }
                        }

                    }

                    if (checkBool2 && !checkBool3 && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            // Solo personajes en Normal o Difícil en normal
            case 53:

                // Quest 53 applies quest 52's Id test only when difficulty is "Normal", checked
                // before the loop.
                if (SelecMapManager.mapSelectedNum > 20
                    && SelecMapManager.mapSelectedNum <= 40 && DataBase.difficulty == "Normal") {

                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) {

                            if (InitManager.allies[j].Id > 0 && InitManager.allies[j].Id <= 8 ||
                                InitManager.allies[j].Id > 16 && InitManager.allies[j].Id <= 28 ||
                                InitManager.allies[j].Id > 33 && InitManager.allies[j].Id <= 37) { checkBool2 = true; }

                            else { checkBool3 = true; }
                        }

                    }

                    if (checkBool2 && !checkBool3 && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            // Solo personajes en Normal 
            case 54:

                // Quest 54 uses the Id ranges 9–12 and 38–49 on slots 0 to 3, with 5 wins needed.
                if (SelecMapManager.mapSelectedNum > 20
                    && SelecMapManager.mapSelectedNum <= 40) {

                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) {

                            if (InitManager.allies[j].Id > 8 && InitManager.allies[j].Id <= 12 ||
                                InitManager.allies[j].Id > 37 && InitManager.allies[j].Id <= 49) { checkBool2 = true; }

                            else { checkBool3 = true; }
                        }

                    }

                    if (checkBool2 && !checkBool3 && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            // Solo personajes en Difícil
            case 55:

                // Quest 55 uses quest 54's Id ranges with "Normal" in the outer test, and 3 wins
                // are needed.
                if (SelecMapManager.mapSelectedNum > 20
                    && SelecMapManager.mapSelectedNum <= 40 && DataBase.difficulty == "Normal") {

                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) {

                            if (InitManager.allies[j].Id > 8 && InitManager.allies[j].Id <= 12 ||
                                InitManager.allies[j].Id > 37 && InitManager.allies[j].Id <= 49) { checkBool2 = true; }

                            else { checkBool3 = true; }
                        }

                    }

                    if (checkBool2 && !checkBool3 && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;
            // Derrotar a Limus
            case 58:

                // Quest 58 works only on maps 41 to 43. CheckQuest sets checkBool for any map in
                // this band, which CompleteQuest case 58 also requires.
                if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43) {

                    for (int j = 0; j < 4; j++) {


                        if (InitManager.allies[j] != null) {

                            // There is no checkBool1 guard here. Each of slots 0 to 3 holding an
                            // Id from 54 to 59 adds 1, so two such allies add 2 in one win.
                            // CompleteQuest case 58 tests for at least 1.
                            if (InitManager.allies[j].Id > 53 && InitManager.allies[j].Id <= 59) {

                                DataBase.questInt[num] += 1;

                            }

                        }

                    }

                }

                break;

            // Completar pelea en normal sin bajas
            case 59:

                // Quest 59 is the survivor test for "Normal" on maps 41–43, with 5 wins needed.
                if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43) {

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {

                        if (DataBase.alliesAlive != null) {

                            if (DataBase.alliesAlive[j] != -1) { i++; }

                        }

                    }

                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) { c++; }

                    }

                    if (i == c && DataBase.difficulty == "Normal" && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            // Completar pelea en difícil sin bajas
            case 60:

                // Quest 60 is the survivor test for "Difícil" on maps 41–43, with 3 wins needed.
                if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43) {

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {

                        if (DataBase.alliesAlive != null) {

                            if (DataBase.alliesAlive[j] != -1) { i++; }

                        }

                    }

                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) { c++; }

                    }

                    if (i == c && DataBase.difficulty == "Difícil" && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            // Solo personajes en normal/difícil
            case 61:

                // Quest 61 requires every ally in slots 0 to 3 to have an Id from 54 to 59. Any
                // other Id sets checkBool3. The explicit == true and == false below mean the same
                // as the plain forms used elsewhere.
                if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43) {

                    for (int j = 0; j < 4; j++) {


                        if (InitManager.allies[j] != null) {

                            if (InitManager.allies[j].Id > 53 && InitManager.allies[j].Id <= 59) {

                                checkBool2 = true;

                            }

                            else { checkBool3 = true; }
                        }

                    }

                    if (checkBool2 == true && checkBool3 == false && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            // Obtener 4 monedas como mínimo y completar el nivel
            case 62:

                // Event quests 62 to 66 raise checkBoolEvents on any win on maps 41–43. At
                // completion, quest 66 also needs MapBehaviour.eventDone.
                if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43) {

                    checkBoolEvents = true;

                }

                break;

            // Obtener 4 monedas como mínimo y completar el nivel
            case 63:

                // Quest 63 behaves like 62: the band alone raises the static flag.
                if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43) {

                    checkBoolEvents = true;

                }

                break;

            // Obtener 4 monedas como mínimo y completar el nivel
            case 64:

                // Quest 64 behaves like 62: the band alone raises the static flag.
                if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43) {

                    checkBoolEvents = true;

                }

                break;

            // Encontrar inteligencia del mal
            case 65:

                // Quest 65 behaves like 62: the band alone raises the static flag.
                if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43) {

                    checkBoolEvents = true;
                 
                }

                break;

            // Encontrar el primer moldeador vicioso
            case 66:

                // Quest 66 raises the same flag. CompleteQuest case 66 is the only event case that
                // checks an extra condition.
                if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43) {

                    checkBoolEvents = true;

                }

                break;

            // Eliminar 40 Vampiros o morciegos
            case 68:

                // Quest 68 adds 1 per call on maps 44–63 when enemy Id 18 or 19 is present, with
                // 40 needed.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    for (int j = 0; j < EnemyManager.enemies.Length; j++) {

                        if (EnemyManager.enemies[j] != null) {

                            if (EnemyManager.enemies[j].Id == 18 || EnemyManager.enemies[j].Id == 19) {

                                if (!checkBool1) {

                                    DataBase.questInt[num] += 1;
                                    checkBool1 = true;

                                }

                            }

                        }

                    }

                }

                break;

            // Eliminar 20 Monstruos Oscuros
            case 69:

                // Quest 69 adds 1 per call when enemy Id 22 or 23 is present, with 20 needed.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    for (int j = 0; j < EnemyManager.enemies.Length; j++) {

                        if (EnemyManager.enemies[j] != null) {

                            if (EnemyManager.enemies[j].Id == 22 || EnemyManager.enemies[j].Id == 23) {

                                if (!checkBool1) {

                                    DataBase.questInt[num] += 1;
                                    checkBool1 = true;

                                }

                            }

                        }

                    }

                }

                break;

            // Eliminar 10 Golems
            case 70:

                // Quest 70 adds 1 per call when any ally in the whole allies array has Id 63 or
                // 64, with 10 needed.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    for (int j = 0; j < InitManager.allies.Length; j++) {

                        if (InitManager.allies[j] != null) {

                            if (InitManager.allies[j].Id == 63 || InitManager.allies[j].Id == 64) {

                                if (!checkBool1) {

                                    DataBase.questInt[num] += 1;
                                    checkBool1 = true;

                                }

                            }

                        }

                    }

                }

                break;

            // Obtener 10 materiales
            case 71:

                // Quest 71 adds 1 per call when any ally carries one of the 24 Ids listed in
                // CheckQuest case 71. One hit is enough, and 10 wins are needed.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    for (int j = 0; j < InitManager.allies.Length; j++) {


                        if (InitManager.allies[j] != null) {

                            if (InitManager.allies[j].Id == 6 || InitManager.allies[j].Id == 7 || InitManager.allies[j].Id == 28 || InitManager.allies[j].Id == 22 || InitManager.allies[j].Id == 23 || InitManager.allies[j].Id == 24 || InitManager.allies[j].Id == 33 || InitManager.allies[j].Id == 37 || InitManager.allies[j].Id == 40 || InitManager.allies[j].Id == 42 || InitManager.allies[j].Id == 44 || InitManager.allies[j].Id == 46 || InitManager.allies[j].Id == 48 || InitManager.allies[j].Id == 47 || InitManager.allies[j].Id == 52 || InitManager.allies[j].Id == 54 || InitManager.allies[j].Id == 61 || InitManager.allies[j].Id == 63 || InitManager.allies[j].Id == 64 ||
                            InitManager.allies[j].Id == 13 || InitManager.allies[j].Id == 14 || InitManager.allies[j].Id == 30 || InitManager.allies[j].Id == 54 || InitManager.allies[j].Id == 57 || InitManager.allies[j].Id == 62) {

                                if (!checkBool1) {

                                    DataBase.questInt[num] += 1;
                                    checkBool1 = true;

                                }

                            }

                        }

                    }

                }

                break;

            // Obtener 10 plumas
            case 72:

                // Quest 72 adds 1 per call when any ally has Id 1, 9, 24, 25, 30, 50, 57, 58, 59
                // or 60, with 10 needed.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    for (int j = 0; j < InitManager.allies.Length; j++) {


                        if (InitManager.allies[j] != null) {

                            if (InitManager.allies[j].Id == 1 || InitManager.allies[j].Id == 25 || InitManager.allies[j].Id == 24
                                || InitManager.allies[j].Id == 9 || InitManager.allies[j].Id == 30 || InitManager.allies[j].Id == 50 || InitManager.allies[j].Id == 57
                                || InitManager.allies[j].Id == 58 || InitManager.allies[j].Id == 59 || InitManager.allies[j].Id == 60) {

                                if (!checkBool1) {

                                    DataBase.questInt[num] += 1;
                                    checkBool1 = true;

                                }

                            }

                        }

                    }

                }

                break;

            // 2 peleas por nivel
            case 73:

                // Event quests 73 to 76 raise checkBoolEvents on any win on maps 44–63.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    checkBoolEvents = true;

                }

                break;

            // Encontrar hada buena en lvl 11
            case 74:

                // Quest 74 behaves like 73: the band alone raises the static flag.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    checkBoolEvents = true;

                }

                break;

            // Encontrar parche de Manáfero en lvl 12
            case 75:

                // Quest 75 behaves like 73: the band alone raises the static flag.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    checkBoolEvents = true;;
                }

                break;

            // Obtener 2 itmes por nivel con suerte
            case 76:

                // Quest 76 behaves like 73: the band alone raises the static flag.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    checkBoolEvents = true;

                }

                break;

            // Obtener VIT x1
            case 77:

                // Quest 77 folds checkBool into the band test and adds 1 per call while it holds.
                // checkBool reflects item Id 13 at level start, and 10 wins are needed.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63 && checkBool) {

                    // Inventario
                    DataBase.questInt[num] += 1;

                }

                break;

            // Obtener DEF x1
            case 78:

                // Quest 78 works the same way for item Id 12 at level start, with 10 wins needed.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63 && checkBool) {

                    // Inventario
                    DataBase.questInt[num] += 1;

                }

                break;

            // Eliminar 16 Mini Boss del nivel 6
            case 83:

                // Quest 83 reuses the quest 19 test (enemy Id 8 or 9, maps up to 20), adding 1 per
                // call, with 16 needed.
                if (SelecMapManager.mapSelectedNum <= 20) {

                    for (int j = 0; j < EnemyManager.enemies.Length; j++) {

                        if (EnemyManager.enemies[j] != null) {

                            if (EnemyManager.enemies[j].Id == 8 || EnemyManager.enemies[j].Id == 9) {

                                if (!checkBool1) {

                                    DataBase.questInt[num] += 1;
                                    checkBool1 = true;

                                }

                            }

                        }

                    }

                }

                break;

            // Eliminar 21 Invagos
            case 84:

                // Quest 84 adds 1 per call when enemy Id 16 is present on maps 21–40, with 21
                // needed.
                if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40) {

                    for (int j = 0; j < EnemyManager.enemies.Length; j++) {

                        if (EnemyManager.enemies[j] != null) {

                            if (EnemyManager.enemies[j].Id == 16 && !checkBool1) {

                                DataBase.questInt[num] += 1;
                                checkBool1 = true;

                            }

                        }

                    }

                }

                break;

            // Eliminar 26 Golems
            case 85:

                // Quest 85 adds 1 per call when enemy Id 24 is present on maps 44–63, with 26
                // needed.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    for (int j = 0; j < EnemyManager.enemies.Length; j++) {

                        if (EnemyManager.enemies[j] != null) {

                            if (EnemyManager.enemies[j].Id == 24 && !checkBool1) {

                                DataBase.questInt[num] += 1;
                                checkBool1 = true;

                            }

                        }

                    }

                }

                break;

            // Eliminar 40 Ogros
            case 100:

                // Quest 100 adds 1 per call when enemy Id 20 or 21 is present, with 40 needed.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) {

                    for (int j = 0; j < EnemyManager.enemies.Length; j++) {

                        if (EnemyManager.enemies[j] != null) {

                            if (EnemyManager.enemies[j].Id == 20 || EnemyManager.enemies[j].Id == 21) {

                                if (!checkBool1) {

                                    DataBase.questInt[num] += 1;
                                    checkBool1 = true;

                                }

                            }

                        }

                    }

                }

                break;

            // Iniciar una pelea con solo 2 personajes, 0 bajas
            case 101:

                // Quest 101 needs exactly two filled slots among 0 to 3 on maps 44–63, with 3 wins
                // needed.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) { 

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) { i++; }

                    }

                    if (i == 2 && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            //  Completar pelea en normal sin bajas
            case 102:

                // Quest 102 is the survivor test for "Normal" on maps 44–63, with 5 wins needed.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63)  { 

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {

                        if (DataBase.alliesAlive != null) {

                            if (DataBase.alliesAlive[j] != -1) { i++; }

                        }

                    }

                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) { c++; }

                    }

                    if (i == c && DataBase.difficulty == "Normal" && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            //  Completar pelea en difícil sin bajas
            case 103:

                // Quest 103 is the survivor test for "Difícil" on maps 44–63, with 3 wins needed.
                if (SelecMapManager.mapSelectedNum >43 && SelecMapManager.mapSelectedNum <= 63) {

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {

                        if (DataBase.alliesAlive != null) {

                            if (DataBase.alliesAlive[j] != -1) { i++; }

                        }

                    }

                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) { c++; }

                    }

                    if (i == c && DataBase.difficulty == "Difícil" && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            //  Solo personajes de STR
            case 104:

                // Quest 104 uses the Id ranges 1–8, 17–28 and 34–37 for every ally in slots 0 to
                // 3, with 5 wins needed.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) { 

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) {

                            // Personajes

                            // Miku
                            if (InitManager.allies[j].Id > 0 && InitManager.allies[j].Id <= 8 ||
                                InitManager.allies[j].Id > 16 && InitManager.allies[j].Id <= 28 ||
                                InitManager.allies[j].Id > 33 && InitManager.allies[j].Id <= 37) { checkBool2 = true; }

                            else { checkBool3 = true; }
                        }

                    }

                    if (checkBool2 && !checkBool3 && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            //  Solo personajes de STR en normal
            case 105:

                // Quest 105 uses quest 104's ranges but only when difficulty is "Normal", with 3
                // wins needed.
                if (SelecMapManager.mapSelectedNum > 43
                    && SelecMapManager.mapSelectedNum <= 63 && DataBase.difficulty == "Normal") {

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) {

                            // Personajes

                            // Miku
                            if (InitManager.allies[j].Id > 0 && InitManager.allies[j].Id <= 8 ||
                                InitManager.allies[j].Id > 16 && InitManager.allies[j].Id <= 28 ||
                                InitManager.allies[j].Id > 33 && InitManager.allies[j].Id <= 37) { checkBool2 = true; }

                            else { checkBool3 = true; }
                        }

                    }

                    if (checkBool2 && !checkBool3 && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            //  Solo personajes de DEX
            case 106:

                // Quest 106 uses the Id ranges 9–12 and 38–49 for every ally in slots 0 to 3, with
                // 5 wins needed.
                if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63) { 

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) {

                            // Personajes

                            // Miku
                            if (InitManager.allies[j].Id > 8 && InitManager.allies[j].Id <= 12 ||
                                InitManager.allies[j].Id > 37 && InitManager.allies[j].Id <= 49) { checkBool2 = true; }

                            else { checkBool3 = true; }
                        }

                    }

                    if (checkBool2 && !checkBool3 && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            // DEX en normal
            case 107:

                // Quest 107 uses quest 106's ranges only when difficulty is "Normal", with 3 wins
                // needed.
                if (SelecMapManager.mapSelectedNum > 43
                    && SelecMapManager.mapSelectedNum <= 63 && DataBase.difficulty == "Normal") {

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) {

                            // Personajes

                            // Miku
                            if (InitManager.allies[j].Id > 8 && InitManager.allies[j].Id <= 12 ||
                                InitManager.allies[j].Id > 37 && InitManager.allies[j].Id <= 49) { checkBool2 = true; }

                            else { checkBool3 = true; }
                        }

                    }

                    if (checkBool2 && !checkBool3 && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            // Personajes Elementales
            case 90:

                // Quest 90 only works on maps 64, 65 and 66.
                if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66) {

                    for (int j = 0; j < 4; j++) {


                        if (InitManager.allies[j] != null) {

                            // As in quest 58, each ally in slots 0 to 3 with an Id from 65 to 69
                            // adds 1, with no per-win limit. CompleteQuest case 90 tests for
                            // at least 1.
                            if (InitManager.allies[j].Id > 64 && InitManager.allies[j].Id <= 69) {

                                DataBase.questInt[num] += 1;

                            }

                        }

                    }

                }

                break;


            // Completar pelea en normal sin bajas
            case 91:

                // Quest 91 is the survivor test for "Normal" on maps 64–66, with 5 wins needed.
                if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66) {

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {

                        if (DataBase.alliesAlive != null) {

                            if (DataBase.alliesAlive[j] != -1) { i++; }

                        }

                    }

                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) { c++; }

                    }

                    if (i == c && DataBase.difficulty == "Normal" && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            // Completar pelea en difícil sin bajas
            case 92:

                // Quest 92 is the survivor test for "Difícil" on maps 64–66, with 3 wins needed.
                if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66) {

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {

                        if (DataBase.alliesAlive != null) {

                            if (DataBase.alliesAlive[j] != -1) { i++; }

                        }

                    }

                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) { c++; }

                    }

                    if (i == c && DataBase.difficulty == "Difícil" && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            // Solo personajes de Elementales
            case 93:

                // Quest 93 requires every ally in slots 0 to 3 to have an Id from 65 to 69.
                // Example: Ids 66 and 69 add 1, while 66 and 70 do not. 3 wins are needed.
                if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66) {

                    // Personajes iniciales
                    for (int j = 0; j < 4; j++) {

                        if (InitManager.allies[j] != null) {

                            // Personajes

                            // Miku
                            if (InitManager.allies[j].Id > 64 && InitManager.allies[j].Id <= 69) { checkBool2 = true; }

                            else { checkBool3 = true; }
                        }

                    }

                    if (checkBool2 && !checkBool3 && !checkBool1) {

                        DataBase.questInt[num] += 1;
                        checkBool1 = true;

                    }

                }

                break;

            // 2 peleas por nivel
            case 94:

                // Event quests 94 to 97 raise checkBoolEvents on any win on maps 64–66.
                if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66) {

                    checkBoolEvents = true;

                }

                break;

            // Encontrar el fantasma de la luz
            case 95:

                // Quest 95 behaves like 94: the band alone raises the static flag.
                if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66) {

                    checkBoolEvents = true;

                }

                break;

            // Encontrar el fantasma de la oscuridad
            case 96:

                // Quest 96 behaves like 94: the band alone raises the static flag.
                if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66) {

                    checkBoolEvents = true;

                }

                break;

            // Encontrar el fantasma de la elementales
            case 97:

                // Quest 97 behaves like 94: the band alone raises the static flag.
                if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66) {

                    checkBoolEvents = true;

                }

                break;

            // Eliminar 40 hongos
            case 108:

                // Quest 108 adds 1 per call on maps 67–86 when enemy Id 28 is present, with 40
                // needed.
                if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86) {

                    for (int j = 0; j < EnemyManager.enemies.Length; j++) {

                        if (EnemyManager.enemies[j] != null) {

                            if (EnemyManager.enemies[j].Id == 28 && !checkBool1) {

                                DataBase.questInt[num] += 1;
                                checkBool1 = true;

                            }

                        }

                    }

                }

                break;

            // Eliminar 20 Hormigas y decoyes
            case 109:

                // Quest 109 adds 1 per call when enemy Id 29 or 32 is present, with 20 needed.
                if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86) {

                    for (int j = 0; j < EnemyManager.enemies.Length; j++) {

                        if (EnemyManager.enemies[j] != null) {

                            if (EnemyManager.enemies[j].Id == 29 || EnemyManager.enemies[j].Id == 32) {

                                if (!checkBool1) {

                                    DataBase.questInt[num] += 1;
                                    checkBool1 = true;

                                }

                            }

                        }

                    }

                }

                break;

            // Eliminar 20 Golems
            case 110:

                // Quest 110 adds 1 per call when any ally has Id 63 or 64, with 20 needed.
                if (SelecMapManager.mapSelectedNum > 66 
                    && SelecMapManager.mapSelectedNum <= 86) {

                    for (int j = 0; j < InitManager.allies.Length; j++) {

                        if (InitManager.allies[j] != null) {

                            if (InitManager.allies[j].Id == 63 || InitManager.allies[j].Id == 64) {

                                if (!checkBool1) {

                                    DataBase.questInt[num] += 1;
                                    checkBool1 = true;

                                }

                            }

                        }

                    }

                }

                break;

            // Obtener 10 materiales
            case 111:

                // Quest 111 adds 1 per call when any ally has Id 61, 64, 67 or 72, with 10 needed.
                if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86) {

                    for (int j = 0; j < InitManager.allies.Length; j++) {


                        if (InitManager.allies[j] != null) {

                            if (InitManager.allies[j].Id == 64 || InitManager.allies[j].Id == 67 || InitManager.allies[j].Id == 61 || InitManager.allies[j].Id == 72) {

                                if (!checkBool1) {

                                    DataBase.questInt[num] += 1;
                                    checkBool1 = true;

                                }

                            }

                        }

                    }

                }

                break;

            // 2 peleas por nivel
            case 112:

                // Event quests 112 to 116 raise checkBoolEvents on any win on maps 67–86.
                if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86) {

                    checkBoolEvents = true;

                }

                break;

            // Encontrar el fantasma de la luz
            case 113:

                // Quest 113 behaves like 112: the band alone raises the static flag.
                if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86) {

                    checkBoolEvents = true;

                }

                break;

            // Encontrar el fantasma de la oscuridad
            case 114:

                // Quest 114 behaves like 112: the band alone raises the static flag.
                if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86) {

                    checkBoolEvents = true;

                }

                break;

            // Encontrar el fantasma de la elementales
            case 115:

                // Quest 115 behaves like 112: the band alone raises the static flag.
                if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86) {

                    checkBoolEvents = true;

                }

                break;

            // Curar al mago triste
            case 116:

                // Quest 116 behaves like 112: the band alone raises the static flag.
                if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86) {

                    checkBoolEvents = true;

                }

                break;

            // Obtener AGI x1
            case 117:

                // Quest 117 adds 1 per call while checkBool holds on maps 67–86. checkBool
                // reflects item Id 14 at level start, and 10 wins are needed.
                if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86 && checkBool) {

                    // Inventario
                    DataBase.questInt[num] += 1;

                }

                break;

        }

    }

    //=============================================
    // Verificar y área de guardado.
    // Cada vez que el jugador gane un nivel.
    //=============================================

    public void CompleteQuest(int num) {

        // A num of -1 is turned away before it can index questCompleted, where a negative index
        // would throw.
        if (num != -1) {

            // Only a quest in state 1 is examined, and success writes 2. A quest already in state
            // 2, or in any other state, is left as it is, so completion happens at most once.
            if (DataBase.questCompleted[num] == 1) {

                // Counting quests need checkBool from level start plus a questInt threshold. Event
                // quests need checkBoolEvents, and quest 3 needs checkCounter equal to 2. Each
                // case also re-tests the map band, so a quest finishes only on a call made on one
                // of its maps. Example: quest 1 with questInt[1] = 20 on map 25 stays at 1 until a
                // later call on a map up to 20.
                switch (num) {

                    // Eliminar 20 Goblin Nocturnos
                    case 1:

                        // ContinueQuest case 1 adds at most 1 per call. If it ran first for this
                        // win, the win that brings the count to 20 completes the quest at once.
                        // Otherwise the completion waits for the next win.
                        if (SelecMapManager.mapSelectedNum <= 20 && checkBool) {


                            if (DataBase.questInt[num] >= 20) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Eliminar 40 Unidades Elementales
                    case 2:

                        // Quest 2 needs 40 counted wins with enemy Ids 4 to 11.
                        if (SelecMapManager.mapSelectedNum <= 20 && checkBool) {

                            if (DataBase.questInt[num] >= 40) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Comprar 2 pociones de vida
                    case 3:

                        // Quest 3 has no counter. It completes on the first win on a map up to 20
                        // whose level start found exactly two inventory slots with Id 4 or 5.
                        if (SelecMapManager.mapSelectedNum <= 20 && checkCounter == 2) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Obtener 10 huesos
                    case 9:

                        // Quest 9 needs ten wins with a qualifying ally present at both level
                        // start and win time.
                        if (SelecMapManager.mapSelectedNum <= 20 && checkBool) {

                            if (DataBase.questInt[num] >= 10) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Obtener 10 tubérculos
                    case 10:

                        if (SelecMapManager.mapSelectedNum <= 20 && checkBool) {

                            if (DataBase.questInt[num] >= 10) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Obtener 4 monedas como mínimo y completar el nivel
                    case 13:

                        // Event quests complete on the first call in state 1 on a band map once
                        // checkBoolEvents is true. The flag is static and not cleared here, so a
                        // raise from any earlier call still counts.
                        if (SelecMapManager.mapSelectedNum <= 20 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Encontrar Esclimo pata de suerte en lvl 7
                    case 14:

                        if (SelecMapManager.mapSelectedNum <= 20 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Encontrar una poción de vida en lvl 8
                    case 15:

                        if (SelecMapManager.mapSelectedNum <= 20 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Encontrar pluviómetro en lvl 11
                    case 16:

                        if (SelecMapManager.mapSelectedNum <= 20 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Eliminar mini boss en el nivel 6
                    case 19:

                        // Quest 19 needs twenty wins that had an enemy with Id 8 or 9.
                        if (SelecMapManager.mapSelectedNum <= 20 && checkBool) {

                            if (DataBase.questInt[num] >= 20) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // 2 peleas por nivel
                    case 20:

                        // Quest 20 gains 1 on each win on maps up to 20, so it takes 30 wins.
                        if (SelecMapManager.mapSelectedNum <= 20 && checkBool) {

                            if (DataBase.questInt[num] >= 30) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Obtener 2 trebol de la suerte por nivel.
                    case 21:

                        // Quest 21 gains 1 on each win on maps up to 20, so it takes 15 wins.
                        if (SelecMapManager.mapSelectedNum <= 20 && checkBool) {

                            if (DataBase.questInt[num] >= 15) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    //Iniciar una pelea con solo 2 personajes, 0 bajas
                    case 22:

                        // Quest 22 needs three wins with exactly two allies in slots 0 to 3.
                        if (SelecMapManager.mapSelectedNum <= 20 && checkBool) {

                            if (DataBase.questInt[num] >= 3) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    //  Completar pelea en normal sin bajas
                    case 23:

                        // Quest 23 needs five "Normal" wins in which the alive count equalled the
                        // party size.
                        if (SelecMapManager.mapSelectedNum <= 20 && checkBool) {

                            if (DataBase.questInt[num] >= 5) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    //  Completar pelea en difícil sin bajas
                    case 24:

                        // Quest 24 needs three such wins on "Difícil".
                        if (SelecMapManager.mapSelectedNum <= 20 && checkBool) {

                            if (DataBase.questInt[num] >= 3) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    //  Solo personajes de STR
                    case 25:

                        // Quest 25 needs five wins in which every starting ally had an Id in the
                        // ranges 1–8, 17–28 or 34–37.
                        if (SelecMapManager.mapSelectedNum <= 20 && checkBool) {

                            if (DataBase.questInt[num] >= 5) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }
                        break;

                    //  Solo personajes de STR en normal
                    case 26:

                        // Quest 26 needs three wins that met quest 25's Id rule while difficulty
                        // was "Normal".
                        if (SelecMapManager.mapSelectedNum <= 20 && checkBool) {

                            if (DataBase.questInt[num] >= 3) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    //  Solo personajes de DEX
                    case 27:

                        if (SelecMapManager.mapSelectedNum <= 20 && checkBool) {

                            if (DataBase.questInt[num] >= 5) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // DEX en normal
                    case 28:

                        if (SelecMapManager.mapSelectedNum <= 20 && checkBool) {

                            if (DataBase.questInt[num] >= 3) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Eliminar 40 sombras menores
                    case 29:

                        // The band is checked with both bounds: maps 21 to 40 only.
                        if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40 && checkBool) {


                            if (DataBase.questInt[num] >= 40) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Eliminar 20 Aliens
                    case 30:

                        if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40 && checkBool) {

                            if (DataBase.questInt[num] >= 20) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Encontrar eternal suerte
                    case 31:

                        // Quest 31 needs ten wins, each on a level whose start found an item with
                        // Id 3 in slots 0 to 2.
                        if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40 && checkBool) {

                            if (DataBase.questInt[num] >= 10) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Obtener 4 monedas como mínimo y completar el nivel
                    case 32:

                        if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Invitar a muerte a tu mesa
                    case 33:

                        if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Encontrar manual de aliens en lvl 16
                    case 34:

                        if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Evitar la pelea con miniboss en lvl 18 (Opcional)
                    case 35:

                        if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Eliminar 20 Invagos
                    case 44:

                        // Quest 44 needs twenty wins with enemy Id 16; quest 84 uses the same
                        // count rule but needs 21.
                        if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40 && checkBool) {

                            if (DataBase.questInt[num] >= 20) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Iniciar una pelea con solo 2 personajes
                    case 45:

                        if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40 && checkBool) {

                            if (DataBase.questInt[num] >= 3) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Completar pelea en normal sin bajas
                    case 46:

                        if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40 && checkBool) {

                            if (DataBase.questInt[num] >= 5) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Completar pelea en difícil sin bajas
                    case 47:

                        if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40 && checkBool) {

                            if (DataBase.questInt[num] >= 3) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    //  Solo personajes de STR
                    case 48:

                        // Quests 48 to 51 each need five wins in which no ally in slots 0 to 3 had
                        // a different Class string.
                        if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40 && checkBool) {

                            if (DataBase.questInt[num] >= 5) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Solo personajes de DEX
                    case 49:

                        if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40 && checkBool) {

                            if (DataBase.questInt[num] >= 5) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Solo personajes de RNG
                    case 50:

                        if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40 && checkBool) {

                            if (DataBase.questInt[num] >= 5) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Solo personajes de WIS
                    case 51:

                        if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40 && checkBool) {

                            if (DataBase.questInt[num] >= 5) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Solo personajes en Normal o Difícil
                    case 52:

                        if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40 && checkBool) {

                            if (DataBase.questInt[num] >= 5) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Solo personajes en Normal o Difícil en normal
                    case 53:

                        if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40 && checkBool) {

                            if (DataBase.questInt[num] >= 3) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Solo personajes en Normal
                    case 54:

                        if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40 && checkBool) {

                            if (DataBase.questInt[num] >= 5) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    //  Solo personajes en Difícil
                    case 55:

                        if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40 && checkBool) {

                            if (DataBase.questInt[num] >= 3) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Derrotar a Limus
                    case 58:

                        if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43 && checkBool) {

                            // The test is at least 1, so a count that has gone past 1 still
                            // matches.
                            if (DataBase.questInt[num] >= 1) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Completar pelea en normal sin bajas
                    case 59:

                        // Quests 59 and 60 use the survivor test on maps 41–43, needing 5 and 3
                        // wins.
                        if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43 && checkBool) {

                            if (DataBase.questInt[num] >= 5) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Completar pelea en difícil sin bajas
                    case 60:

                        if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43 && checkBool) {

                            if (DataBase.questInt[num] >= 3) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Solo personajes en normal/difícil
                    case 61:

                        if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43 && checkBool) {

                            if (DataBase.questInt[num] >= 3) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Obtener 4 monedas como mínimo y completar el nivel
                    case 62:

                        if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Obtener 4 monedas como mínimo y completar el nivel
                    case 63:

                        if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Obtener 4 monedas como mínimo y completar el nivel
                    case 64:

                        if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Encontrar inteligencia del mal
                    case 65:

                        if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Encontrar el primer moldeador vicioso
                    case 66:

                        // Quest 66 also requires MapBehaviour.eventDone, a static flag read at the
                        // moment of the call. If it is false, the quest stays at 1 even with
                        // checkBoolEvents raised.
                        if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43 && checkBoolEvents && MapBehaviour.eventDone) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Eliminar 40 Vampiros o morciegos
                    case 68:

                        // Quest 68 needs forty wins with enemy Id 18 or 19 on maps 44–63.
                        if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63 && checkBool) {

                            if (DataBase.questInt[num] >= 40) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Eliminar 20 Monstruos Oscuros
                    case 69:

                        if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63 && checkBool) {

                            if (DataBase.questInt[num] >= 20) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Eliminar 10 Golems
                    case 70:

                        if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63 && checkBool) {

                            if (DataBase.questInt[num] >= 10) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Obtener 10 materiales
                    case 71:

                        if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63 && checkBool) {

                            if (DataBase.questInt[num] >= 10) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Obtener 10 plumas
                    case 72:

                        if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63 && checkBool) {

                            if (DataBase.questInt[num] >= 10) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // 2 peleas por nivel
                    case 73:

                        if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Encontrar hada buena en lvl 11
                    case 74:

                        if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Encontrar parche de Manáfero en lvl 12
                    case 75:

                        if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Obtener 2 itmes por nivel con suerte
                    case 76:

                        if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Obtener VIT x1
                    case 77:

                        // Quest 77 needs ten wins, each on a level whose start found item Id 13 in
                        // slots 0 to 2.
                        if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63 && checkBool) {

                            if (DataBase.questInt[num] >= 10) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Obtener DEF x1
                    case 78:

                        // Quest 78 needs ten such wins for item Id 12.
                        if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63 && checkBool) {

                            if (DataBase.questInt[num] >= 10) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Eliminar 16 Mini Boss del nivel 6
                    case 83:

                        // Quest 83 needs 16 wins with enemy Id 8 or 9 on maps up to 20.
                        if (SelecMapManager.mapSelectedNum <= 20 && checkBool) {

                            if (DataBase.questInt[num] >= 16) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Eliminar 21 Invagos
                    case 84:

                        if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40 && checkBool) {

                            // Quest 84 needs 21 wins, one more than quest 44, on maps 21–40 with
                            // enemy Id 16.
                            if (DataBase.questInt[num] >= 21) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Eliminar 26 Golems
                    case 85:

                        if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63 && checkBool) {

                            // Quest 85 needs 26 wins with enemy Id 24 on maps 44–63.
                            if (DataBase.questInt[num] >= 26) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Eliminar 40 Ogros
                    case 100:

                        if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63 && checkBool) {

                            if (DataBase.questInt[num] >= 40) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Iniciar una pelea con solo 2 personajes, 0 bajas
                    case 101:

                        if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63 && checkBool) {

                            if (DataBase.questInt[num] >=3) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    //  Completar pelea en normal sin bajas
                    case 102:

                        if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63 && checkBool) {

                            if (DataBase.questInt[num] >= 5) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    //  Completar pelea en difícil sin bajas
                    case 103:

                        if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63 && checkBool) {

                            if (DataBase.questInt[num] >= 3) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    //  Solo personajes de STR
                    case 104:

                        if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63 && checkBool) {

                            if (DataBase.questInt[num] >= 5) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    //  Solo personajes de STR en normal
                    case 105:

                        if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63 && checkBool) {

                            if (DataBase.questInt[num] >= 3) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    //  Solo personajes de DEX
                    case 106:

                        if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63 && checkBool) {

                            if (DataBase.questInt[num] >= 5) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // DEX en normal
                    case 107:

                        if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63 && checkBool) {

                            if (DataBase.questInt[num] >= 3) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Personajes Elementales
                    case 90:

                        if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66 && checkBool) {

                            // The test is at least 1, as for quest 58.
                            if (DataBase.questInt[num] >= 1) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Completar pelea en normal sin bajas
                    case 91:

                        if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66 && checkBool) {

                            if (DataBase.questInt[num] >= 5) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Completar pelea en difícil sin bajas
                    case 92:

                        if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66 && checkBool) {

                            if (DataBase.questInt[num] >= 3) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Solo personajes de Elementales
                    case 93:

                        // Quest 93 needs three wins with a party made only of allies with Ids 65
                        // to 69.
                        if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66 && checkBool) {

                            if (DataBase.questInt[num] >= 3) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // 2 peleas por nivel
                    case 94:

                        if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Encontrar el fantasma de la luz
                    case 95:

                        if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Encontrar el fantasma de la oscuridad
                    case 96:

                        if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Encontrar el fantasma de la elementales
                    case 97:

                        if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Eliminar 40 hongos
                    case 108:

                        // Quest 108 needs forty wins with enemy Id 28 on maps 67–86.
                        if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86 && checkBool) {

                            if (DataBase.questInt[num] >= 40) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Eliminar 20 Hormigas y decoyes
                    case 109:

                        if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86 && checkBool) {

                            if (DataBase.questInt[num] >= 20) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Eliminar 20 Golems
                    case 110:

                        if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86 && checkBool) {

                            if (DataBase.questInt[num] >= 20) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // Obtener 10 materiales
                    case 111:

                        if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86 && checkBool) {

                            if (DataBase.questInt[num] >= 10) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                    // 2 peleas por nivel
                    case 112:

                        if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Encontrar el fantasma de la luz
                    case 113:

                        if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Encontrar el fantasma de la oscuridad
                    case 114:

                        if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Encontrar el fantasma de la elementales
                    case 115:

                        if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Curar al mago triste
                    case 116:

                        if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86 && checkBoolEvents) {

                            DataBase.questCompleted[num] = 2;

                        }

                        break;

                    // Obtener AGI x1
                    case 117:

                        // Quest 117 needs ten wins, each on a level whose start found item Id 14
                        // in slots 0 to 2.
                        if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86 && checkBool) {

                            if (DataBase.questInt[num] >= 10) {

                                DataBase.questCompleted[num] = 2;

                            }

                        }

                        break;

                }

            }

        }

    }


    //=============================================
    // Verificar misión diaria.
    // Cada vez que comienze un nivel.
    //=============================================

    public void CheckDailyQuest(int num) {

        // The daily check has no map band: while dqc is 1 it runs on every level. It sets
        // checkBool when daily number dqid finds a matching enemy, ally or item, or
        // unconditionally for the party-rule dailies 18 to 35.
        switch (num) {

            // Eliminar 20 Goblin Nocturnos
            case 1:

                // Daily 1 looks for enemy Id 1, 2 or 3 in any slot, and CompleteDailyQuest needs
                // dqint of 20.
                for (int i = 0; i < EnemyManager.enemies.Length; i++) {

                    if (EnemyManager.enemies[i] != null) {

                        if (EnemyManager.enemies[i].Id == 1 || EnemyManager.enemies[i].Id == 2 || EnemyManager.enemies[i].Id == 3) {

                            checkBool = true;

                        }

                    }

                }

                break;

            // Eliminar 20 Unidades Elementales
            case 2:

                // && binds tighter than ||, so daily 2 takes two ranges, Ids 4–7 and 10–11. Ids 8
                // and 9 do not count, unlike main quest 2, which takes 4 to 11. Example: Id 8
                // alone sets nothing. 20 are needed.
                for (int i = 0; i < EnemyManager.enemies.Length; i++) {

                    if (EnemyManager.enemies[i] != null) {

                        if (EnemyManager.enemies[i].Id > 3 && EnemyManager.enemies[i].Id <= 7 || EnemyManager.enemies[i].Id > 9 && EnemyManager.enemies[i].Id <= 11) {

                            checkBool = true;

                        }

                    }

                }

                break;

            // Eliminar 10 Mini Boss del nivel 6
            case 3:

                // Daily 3 looks for enemy Id 8 or 9, and 10 wins are needed.
                for (int i = 0; i < EnemyManager.enemies.Length; i++) {

                    if (EnemyManager.enemies[i] != null) {

                        if (EnemyManager.enemies[i].Id == 8 || EnemyManager.enemies[i].Id == 9) {

                            checkBool = true;

                        }

                    }

                }

                break;

            // Eliminar 10 Esbirros del nivel 8
            case 4:

                // Daily 4 looks for enemy Id 12 or 13, and 10 wins are needed.
                for (int i = 0; i < EnemyManager.enemies.Length; i++) {

                    if (EnemyManager.enemies[i] != null) {

                        if (EnemyManager.enemies[i].Id == 12 || EnemyManager.enemies[i].Id == 13) {

                            checkBool = true;

                        }

                    }

                }

                break;

            // Eliminar 20 sombras menores
            case 5:

                // Daily 5 looks for enemy Id 14 or 15, and 20 wins are needed.
                for (int i = 0; i < EnemyManager.enemies.Length; i++) {

                    if (EnemyManager.enemies[i] != null) {

                        if (EnemyManager.enemies[i].Id == 14 || EnemyManager.enemies[i].Id == 15) {

                            checkBool = true;

                        }

                    }

                }

                break;

            // Eliminar 10 Invagos
            case 6:

                // Daily 6 looks for enemy Id 16, and 10 wins are needed.
                for (int i = 0; i < EnemyManager.enemies.Length; i++) {

                    if (EnemyManager.enemies[i] != null) {

                        if (EnemyManager.enemies[i].Id == 16) {

                            checkBool = true;

                        }

                    }

                }

                break;

            // Eliminar 20 Jefecillos del nivel 17
            case 7:

                // Daily 7 looks for enemy Id 18 or 19, and 20 wins are needed.
                for (int i = 0; i < EnemyManager.enemies.Length; i++) {

                    if (EnemyManager.enemies[i] != null) {

                        if (EnemyManager.enemies[i].Id == 18 || EnemyManager.enemies[i].Id == 19) {

                            checkBool = true;

                        }

                    }

                }

                break;

            // Eliminar 20 Vampiros o morciegos, durante todo el juego
            case 8:

                // Daily 8 looks for enemy Id 20 or 21, and 20 wins are needed.
                for (int i = 0; i < EnemyManager.enemies.Length; i++) {

                    if (EnemyManager.enemies[i] != null) {

                        if (EnemyManager.enemies[i].Id == 20 || EnemyManager.enemies[i].Id == 21) {

                            checkBool = true;

                        }

                    }

                }

                break;
            // Eliminar 10 Monstruos Oscuros, durante todo el juego.
            case 9:

                // Daily 9 looks for enemy Id 22 or 23, and 10 wins are needed.
                for (int i = 0; i < EnemyManager.enemies.Length; i++) {

                    if (EnemyManager.enemies[i] != null) {

                        if (EnemyManager.enemies[i].Id == 22 || EnemyManager.enemies[i].Id == 23) {

                            checkBool = true;

                        }

                    }

                }

                break;

            // Eliminar 10 Golems, durante todo el juego
            case 10:

                // Daily 10 looks for enemy Id 24, and 10 wins are needed.
                for (int i = 0; i < EnemyManager.enemies.Length; i++) {

                    if (EnemyManager.enemies[i] != null) {

                        if (EnemyManager.enemies[i].Id == 24) {

                            checkBool = true;

                        }

                    }

                }

                break;

            // Obtener 10 huesos
            case 11:

                // Daily 11 scans every ally for Id 2, 3, 16, 18, 19 or 29, and 10 wins are needed.
                for (int i = 0; i < InitManager.allies.Length; i++) {


                    if (InitManager.allies[i] != null) {

                        if (InitManager.allies[i].Id == 2 || InitManager.allies[i].Id == 3 || InitManager.allies[i].Id == 18 || InitManager.allies[i].Id == 19 || InitManager.allies[i].Id == 16 || InitManager.allies[i].Id == 29) {

                            checkBool = true;

                        }

                    }

                }

                break;

            // Obtener 10 tubérculos
            case 12:

                // Daily 12 scans every ally for Id 4, 6, 11, 15, 17, 20 or 22, and 10 wins are
                // needed.
                for (int i = 0; i < InitManager.allies.Length; i++) {


                    if (InitManager.allies[i] != null) {

                        if (InitManager.allies[i].Id == 4 || InitManager.allies[i].Id == 6 || InitManager.allies[i].Id == 17 || InitManager.allies[i].Id == 20 || InitManager.allies[i].Id == 22 || InitManager.allies[i].Id == 11 || InitManager.allies[i].Id == 15) {

                            checkBool = true;

                        }

                    }


                }

                break;

            // Obtener 10 materiales
            case 13:

                // Daily 13 scans every ally for Id 63 or 64, and 10 wins are needed.
                for (int i = 0; i < InitManager.allies.Length; i++) {


                    if (InitManager.allies[i] != null) {

                        if (InitManager.allies[i].Id == 63 || InitManager.allies[i].Id == 64) {

                            checkBool = true;

                        }

                    }

                }

                break;

            // Obtener 10 materiales
            case 14:

                // Daily 14 scans every ally for the same 24 Ids as main quest 71, and 10 wins are
                // needed.
                for (int i = 0; i < InitManager.allies.Length; i++) {


                    if (InitManager.allies[i] != null) {

                        if (InitManager.allies[i].Id == 6 || InitManager.allies[i].Id == 7 || InitManager.allies[i].Id == 28 || InitManager.allies[i].Id == 22
                            || InitManager.allies[i].Id == 23 || InitManager.allies[i].Id == 24 || InitManager.allies[i].Id == 33 || InitManager.allies[i].Id == 37
                            || InitManager.allies[i].Id == 40 || InitManager.allies[i].Id == 42 || InitManager.allies[i].Id == 44 || InitManager.allies[i].Id == 46
                            || InitManager.allies[i].Id == 48 || InitManager.allies[i].Id == 47 || InitManager.allies[i].Id == 52 || InitManager.allies[i].Id == 54
                            || InitManager.allies[i].Id == 61 || InitManager.allies[i].Id == 63 || InitManager.allies[i].Id == 64 ||
                            InitManager.allies[i].Id == 13 || InitManager.allies[i].Id == 14 || InitManager.allies[i].Id == 30 || InitManager.allies[i].Id == 54 || InitManager.allies[i].Id == 57 || InitManager.allies[i].Id == 62) {

                            checkBool = true;

                        }

                    }

                }

                break;

            // Obtener 10 plumas
            case 15:

                // Daily 15 scans every ally for Id 1, 9, 24, 25, 30, 50, 57, 58, 59 or 60, and 10
                // wins are needed.
                for (int i = 0; i < InitManager.allies.Length; i++) {


                    if (InitManager.allies[i] != null) {

                        if (InitManager.allies[i].Id == 1 || InitManager.allies[i].Id == 25 || InitManager.allies[i].Id == 24
                            || InitManager.allies[i].Id == 9 || InitManager.allies[i].Id == 30 || InitManager.allies[i].Id == 50 || InitManager.allies[i].Id == 57 
                            || InitManager.allies[i].Id == 58 || InitManager.allies[i].Id == 59 || InitManager.allies[i].Id == 60) {

                            checkBool = true;

                        }

                    }

                }

                break;

            // Obtener VIT x1
            case 16:

                // inventario
                if (InitManager.items[0] != null && InitManager.items[0].Id == 13) { checkBool = true; }

                // For daily 16, each of inventory slots 0 to 2 is tested for item Id 13 on its
                // own, so InitManager.items needs at least three entries. 5 wins are needed.
                if (InitManager.items[1] != null && InitManager.items[1].Id == 13) { checkBool = true; }

                if (InitManager.items[2] != null && InitManager.items[2].Id == 13) { checkBool = true; }

                break;

            // Obtener DEF x1
            case 17:

                // inventario
                if (InitManager.items[0] != null && InitManager.items[0].Id == 12) { checkBool = true; }

                // Daily 17 runs the same slot-by-slot test for item Id 12, and 5 wins are needed.
                if (InitManager.items[1] != null && InitManager.items[1].Id == 12) { checkBool = true; }

                if (InitManager.items[2] != null && InitManager.items[2].Id == 12) { checkBool = true; }

                break;

            // Iniciar una pelea con solo 2 personajes
            case 18:

                // Dailies 18 to 35 set checkBool on any level. Their party, class and difficulty
                // rules are tested per win in ContinueDailyQuest. Daily 18 needs 3 wins with
                // exactly two allies.
                checkBool = true;

                break;

            //  Solo personajes de STR
            case 19:

                // Daily 19 needs three wins in which no ally in slots 0 to 3 had a Class other
                // than "STR".
                checkBool = true;
                break;

            //  Solo personajes de DEX
            case 20:

                // Daily 20 needs three wins with every ally's Class equal to "DEX".
                checkBool = true;
                break;

            //  Solo personajes de RNG
            case 21:

                // Daily 21 needs three wins with every ally's Class equal to "RNG".
                checkBool = true;
                break;

            //  Solo personajes de WIS
            case 22:

                // Daily 22 needs three wins with every ally's Class equal to "WIS".
                checkBool = true;
                break;


            //  Completar pelea en fácil sin bajas
            case 23:

                // Daily 23 needs four "Fácil" wins with no ally lost.
                checkBool = true;
                break;

            //  Completar pelea en normal sin bajas
            case 24:

                // Daily 24 needs three "Normal" wins with no ally lost.
                checkBool = true;
                break;

            // Completar pelea en difícil sin bajas
            case 25:

                // Daily 25 needs two "Difícil" wins with no ally lost.
                checkBool = true;
                break;

            // Solo personajes de Normal o Difícil
            case 26:

                // Daily 26 needs four wins with every ally's Id in 1–8, 17–28 or 34–37.
                checkBool = true;
                break;

            // Solo personajes de Normal o Difícil en difícil
            case 27:

                // Daily 27 uses the same Id test as daily 26 but needs only 2 wins.
                checkBool = true;
                break;

            // Solo personajes de Normal
            case 28:

                // Daily 28 needs four wins with every ally's Id in 9–12 or 38–49.
                checkBool = true;
                break;

            // Solo personajes de Difícil
            case 29:

                // Daily 29 uses daily 28's Id test and needs 2 wins.
                checkBool = true;
                break;
            // Solo personajes en normal+
            case 30:

                // Daily 30 needs four wins with every ally's Id in 13–16, 50–57 or 65–68.
                checkBool = true;

                break;


            // Solo personajes en normal+
            case 31:

                // Daily 31 uses daily 30's Id test and needs 2 wins.
                checkBool = true;

                break;

            // Solo personajes en difícil+
            case 32:

                // Daily 32 needs four wins with every ally's Id in 29–32, 58–63 or equal to 69.
                checkBool = true;

                break;

            // Solo personajes en difícil+
            case 33:

                // Daily 33 uses daily 32's Id test and needs 2 wins.
                checkBool = true;

                break;

            // Solo personajes en Difícil+
            case 34:

                // Daily 34 needs four wins with every ally's Id above 33.
                checkBool = true;

                break;

            // Solo personajes en Difícil+
            case 35:

                // Daily 35 uses daily 34's Id test and needs 2 wins.
                checkBool = true;

                break;

        }

    }

    //=============================================
    // Continuar misión (QuestUI).
    // Cada vez que el jugador gane un nivel.
    //=============================================

    public void ContinueDailyQuest(int num) {

        // As in ContinueQuest, checkBool1 allows one increment per call. For dailies 19 to 22,
        // checkBool2 instead marks an ally of the wrong Class, and for 26 to 35 it marks an
        // allowed ally while checkBool3 marks a disallowed one.
        bool checkBool1 = false;
        bool checkBool2 = false;
        bool checkBool3 = false;
        bool checkBool4 = false;

        // i counts filled slots or alive entries and c counts filled slots; both restart at 0 on
        // each call.
        int i = 0;
        int c = 0;

        // All dailies add to the single saved counter DataBase.dqint. There is no map band, and
        // dqc is not read here; CompleteDailyQuest reads it. A num with no case leaves dqint
        // unchanged.
        switch (num) {

            // Eliminar 20 Goblin Nocturnos
            case 1:

                // Daily 1 adds 1 per call when at least one enemy slot holds Id 1, 2 or 3, however
                // many such enemies there are.
                for (int j = 0; j < EnemyManager.enemies.Length; j++) {

                    if (EnemyManager.enemies[j] != null) {

                        if (EnemyManager.enemies[j].Id == 1 || EnemyManager.enemies[j].Id == 2 ||
                            EnemyManager.enemies[j].Id == 3) {

                            if (!checkBool1) {

                                DataBase.dqint++;
                                checkBool1 = true;

                            }

                        }

                    }

                }

                break;

            // Eliminar 20 Unidades Elementales
            case 2:

                // Daily 2 uses the split ranges 4–7 and 10–11, so an enemy with Id 8 or 9 adds
                // nothing.
                for (int j = 0; j < EnemyManager.enemies.Length; j++) {

                    if (EnemyManager.enemies[j] != null) {

                        if (EnemyManager.enemies[j].Id > 3 && EnemyManager.enemies[j].Id <= 7 || EnemyManager.enemies[j].Id > 9 && EnemyManager.enemies[j].Id <= 11) {

                            if (!checkBool1) {

                                DataBase.dqint++;
                                checkBool1 = true;

                            }

                        }

                    }

                }

                break;

            // Eliminar 10 Mini Boss del nivel 6
            case 3:

                // Daily 3 adds 1 per call when enemy Id 8 or 9 is present.
                for (int j = 0; j < EnemyManager.enemies.Length; j++) {

                    if (EnemyManager.enemies[j] != null) {

                        if (EnemyManager.enemies[j].Id == 8 || EnemyManager.enemies[j].Id == 9) {

                            if (!checkBool1) {

                                DataBase.dqint++;
                                checkBool1 = true;

                            }

                        }

                    }

                }

                break;

            // Eliminar 10 Esbirros del nivel 8
            case 4:

                // Daily 4 adds 1 per call when enemy Id 12 or 13 is present.
                for (int j = 0; j < EnemyManager.enemies.Length; j++) {

                    if (EnemyManager.enemies[j] != null) {

                        if (EnemyManager.enemies[j].Id == 12 || EnemyManager.enemies[j].Id == 13) {

                            if (!checkBool1) {

                                DataBase.dqint++;
                                checkBool1 = true;

                            }

                        }

                    }

                }

                break;

            // Eliminar 20 sombras menores
            case 5:

                // Daily 5 adds 1 per call when enemy Id 14 or 15 is present.
                for (int j = 0; j < EnemyManager.enemies.Length; j++) {

                    if (EnemyManager.enemies[j] != null) {

                        if (EnemyManager.enemies[j].Id == 14 || EnemyManager.enemies[j].Id == 15) {

                            if (!checkBool1) {

                                DataBase.dqint++;
                                checkBool1 = true;

                            }

                        }

                    }

                }

                break;

            // Eliminar 10 Invagos
            case 6:

                // Daily 6 folds the guard into the condition: enemy Id 16 adds 1 once per call.
                for (int j = 0; j < EnemyManager.enemies.Length; j++) {

                    if (EnemyManager.enemies[j] != null) {

                        if (EnemyManager.enemies[j].Id == 16 && !checkBool1) {

                            DataBase.dqint++;
                            checkBool1 = true;

                        }

                    }

                }

                break;

            // Eliminar 20 Jefecillos del nivel 17
            case 7:

                // Daily 7 adds 1 per call when enemy Id 18 or 19 is present.
                for (int j = 0; j < EnemyManager.enemies.Length; j++) {

                    if (EnemyManager.enemies[j] != null) {

                        if (EnemyManager.enemies[j].Id == 18 || EnemyManager.enemies[j].Id == 19) {

                            if (!checkBool1) {

                                DataBase.dqint++;
                                checkBool1 = true;

                            }

                        }

                    }

                }

                break;

            // Eliminar 20 Vampiros o morciegos, durante todo el juego
            case 8:

                // Daily 8 adds 1 per call when enemy Id 20 or 21 is present.
                for (int j = 0; j < EnemyManager.enemies.Length; j++) {

                    if (EnemyManager.enemies[j] != null) {

                        if (EnemyManager.enemies[j].Id == 20 || EnemyManager.enemies[j].Id == 21) {

                            if (!checkBool1) {

                                DataBase.dqint++;
                                checkBool1 = true;

                            }

                        }

                    }

                }

                break;


            // Eliminar 10 Monstruos Oscuros, durante todo el juego.
            case 9:

                // Daily 9 adds 1 per call when enemy Id 22 or 23 is present.
                for (int j = 0; j < EnemyManager.enemies.Length; j++) {

                    if (EnemyManager.enemies[j] != null) {

                        if (EnemyManager.enemies[j].Id == 22 || EnemyManager.enemies[j].Id == 23) {

                            if (!checkBool1) {

                                DataBase.dqint++;
                                checkBool1 = true;

                            }

                        }

                    }

                }

                break;

            // Eliminar 10 Golems, durante todo el juego
            case 10:

                // Daily 10 adds 1 per call when enemy Id 24 is present.
                for (int j = 0; j < EnemyManager.enemies.Length; j++) {

                    if (EnemyManager.enemies[j] != null) {

                        if (EnemyManager.enemies[j].Id == 24 && !checkBool1) {

                            DataBase.dqint++;
                            checkBool1 = true;

                        }

                    }

                }

                break;

            // Obtener 10 huesos
            case 11:

                // Daily 11 adds 1 per call when any ally in the whole allies array has one of its
                // six Ids.
                for (int j = 0; j < InitManager.allies.Length; j++) {


                    if (InitManager.allies[j] != null) {

                        if (InitManager.allies[j].Id == 2 || InitManager.allies[j].Id == 3 || InitManager.allies[j].Id == 18 || InitManager.allies[j].Id == 19 || InitManager.allies[j].Id == 16 || InitManager.allies[j].Id == 29) {

                            if (!checkBool1) {

                                DataBase.dqint++;
                                checkBool1 = true;

                            }

                        }

                    }

                }

                break;

            // Obtener 10 tubérculos
            case 12:

                // Daily 12 adds 1 per call when any ally has one of its seven Ids.
                for (int j = 0; j < InitManager.allies.Length; j++) {


                    if (InitManager.allies[j] != null) {

                        if (InitManager.allies[j].Id == 4 || InitManager.allies[j].Id == 6 || InitManager.allies[j].Id == 17 || InitManager.allies[j].Id == 20 || InitManager.allies[j].Id == 22 || InitManager.allies[j].Id == 11 || InitManager.allies[j].Id == 15) {

                            if (!checkBool1) {

                                DataBase.dqint++;
                                checkBool1 = true;

                            }

                        }

                    }

                }

                break;

            // Obtener 10 materiales
            case 13:

                // Daily 13 adds 1 per call when any ally has Id 63 or 64.
                for (int j = 0; j < InitManager.allies.Length; j++) {


                    if (InitManager.allies[j] != null) {

                        if (InitManager.allies[j].Id == 63 || InitManager.allies[j].Id == 64) {

                            if (!checkBool1) {

                                DataBase.dqint++;
                                checkBool1 = true;

                            }

                        }

                    }

                }

                break;

            // Obtener 10 materiales
            case 14:

                // Daily 14 adds 1 per call when any ally has one of the 24 listed Ids.
                for (int j = 0; j < InitManager.allies.Length; j++) {


                    if (InitManager.allies[j] != null) {

                        if (InitManager.allies[j].Id == 6 || InitManager.allies[j].Id == 7 || InitManager.allies[j].Id == 28 || InitManager.allies[j].Id == 22
                            || InitManager.allies[j].Id == 23 || InitManager.allies[j].Id == 24 || InitManager.allies[j].Id == 33 || InitManager.allies[j].Id == 37
                            || InitManager.allies[j].Id == 40 || InitManager.allies[j].Id == 42 || InitManager.allies[j].Id == 44 || InitManager.allies[j].Id == 46
                            || InitManager.allies[j].Id == 48 || InitManager.allies[j].Id == 47 || InitManager.allies[j].Id == 52 || InitManager.allies[j].Id == 54
                            || InitManager.allies[j].Id == 61 || InitManager.allies[j].Id == 63 || InitManager.allies[j].Id == 64 || 
                            InitManager.allies[j].Id == 13 || InitManager.allies[j].Id == 14 || InitManager.allies[j].Id == 30 || InitManager.allies[j].Id == 54 || InitManager.allies[j].Id == 57 || InitManager.allies[j].Id == 62) {

                            if (!checkBool1) {

                                DataBase.dqint++;
                                checkBool1 = true;

                            }

                        }

                    }

                }

                break;

            // Obtener 10 plumas
            case 15:

                // Daily 15 adds 1 per call when any ally has one of its ten Ids.
                for (int j = 0; j < InitManager.allies.Length; j++) {


                    if (InitManager.allies[j] != null) {

                        if (InitManager.allies[j].Id == 1 || InitManager.allies[j].Id == 25 || InitManager.allies[j].Id == 24
                            || InitManager.allies[j].Id == 9 || InitManager.allies[j].Id == 30 || InitManager.allies[j].Id == 50 || InitManager.allies[j].Id == 57
                            || InitManager.allies[j].Id == 58 || InitManager.allies[j].Id == 59 || InitManager.allies[j].Id == 60) {

                            if (!checkBool1) {

                                DataBase.dqint++;
                                checkBool1 = true;

                            }

                        }

                    }

                }

                break;

            // Obtener VIT x1
            case 16:

                // inventario
                if (checkBool) { DataBase.dqint++; }

                // Dailies 16 and 17 add 1 on every call while checkBool is true, without reading
                // the inventory again. CompleteDailyQuest needs 5.
                break;

            // Obtener DEF x1
            case 17:

                // inventario
                if (checkBool) { DataBase.dqint++; }

                break;

            // Iniciar una pelea con solo 2 personajes
            case 18:

                // Personajes iniciales
                for (int j = 0; j < 4; j++) { if (InitManager.allies[j] != null) { i++; } }

                // Daily 18 counts filled slots 0 to 3 and needs exactly two. Example: [A, B, null,
                // null] adds 1, while [A, B, C, null] does not.
                if (i == 2 && !checkBool1) {

                    DataBase.dqint++;
                    checkBool1 = true;

                }

                break;

            //  Solo personajes de STR
            case 19:

                // Personajes iniciales
                for (int j = 0; j < 4; j++) {

                    // Any ally whose Class is not exactly "STR" sets checkBool2. The &&
                    // short-circuit skips null slots before Class is read. With no allies in slots
                    // 0 to 3, checkBool2 stays false and the win counts.
                    if (InitManager.allies[j] != null && InitManager.allies[j].Class != "STR") { checkBool2 = true; }

                }

                if (!checkBool2 && !checkBool1) {

                    DataBase.dqint++;
                    checkBool1 = true;

                }

                break;

            //  Solo personajes de DEX
            case 20:

                // Personajes iniciales
                for (int j = 0; j < 4; j++) {

                    // Daily 20 is the same Class test with "DEX".
                    if (InitManager.allies[j] != null && InitManager.allies[j].Class != "DEX") { checkBool2 = true; }

                }

                if (!checkBool2 && !checkBool1) {

                    DataBase.dqint++;
                    checkBool1 = true;

                }

                break;

            //  Solo personajes de RNG
            case 21:

                // Personajes iniciales
                for (int j = 0; j < 4; j++) {

                    // Daily 21 is the same Class test with "RNG".
                    if (InitManager.allies[j] != null && InitManager.allies[j].Class != "RNG") { checkBool2 = true; }

                }

                if (!checkBool2 && !checkBool1) {

                    DataBase.dqint++;
                    checkBool1 = true;

                }

                break;

            //  Solo personajes de WIS
            case 22:

                // Personajes iniciales
                for (int j = 0; j < 4; j++) {

                    // Daily 22 is the same Class test with "WIS".
                    if (InitManager.allies[j] != null && InitManager.allies[j].Class != "WIS") { checkBool2 = true; }

                }

                if (!checkBool2 && !checkBool1) {

                    DataBase.dqint++;
                    checkBool1 = true;

                }

                break;

            //  Completar pelea en fácil sin bajas
            case 23:

                // Personajes iniciales
                for (int j = 0; j < 4; j++) {

                    // Daily 23 counts entries of alliesAlive 0 to 3 that are not -1. A null
                    // alliesAlive leaves i at 0, and a non-null one needs four entries.
                    if (DataBase.alliesAlive != null) {

                        if (DataBase.alliesAlive[j] != -1) { i++; }

                    }

                }

                for (int j = 0; j < 4; j++) {


                    if (InitManager.allies[j] != null) { c++; }

                }

                // The win counts when alive entries equal filled slots and difficulty is exactly
                // "Fácil". Example: c = 2 with alliesAlive [3, 1, -1, -1] gives i = 2 and adds 1.
                if (i == c && DataBase.difficulty == "Fácil" && !checkBool1) {

                    DataBase.dqint++;
                    checkBool1 = true;

                }

                break;

            //  Completar pelea en normal sin bajas
            case 24:

                // Personajes iniciales
                for (int j = 0; j < 4; j++) {

                    // Daily 24 is the survivor count of daily 23, repeated for "Normal".
                    if (DataBase.alliesAlive != null) {

                        if (DataBase.alliesAlive[j] != -1) { i++; }

                    }

                }

                for (int j = 0; j < 4; j++) { if (InitManager.allies[j] != null) { c++; } }

                // Daily 24 needs i equal to c on difficulty "Normal"; CompleteDailyQuest asks for
                // 3.
                if (i == c && DataBase.difficulty == "Normal" && !checkBool1) {

                    DataBase.dqint++;
                    checkBool1 = true;

                }

                break;

            // Completar pelea en difícil sin bajas
            case 25:

                // Personajes iniciales
                for (int j = 0; j < 4; j++) {

                    // Daily 25 is the survivor count of daily 23, repeated for "Difícil".
                    if (DataBase.alliesAlive != null) {

                        if (DataBase.alliesAlive[j] != -1) { i++; }

                    }

                }

                for (int j = 0; j < 4; j++) { if (InitManager.allies[j] != null) { c++; } }

                // Daily 25 needs i equal to c on difficulty "Difícil"; CompleteDailyQuest asks for
                // 2.
                if (i == c && DataBase.difficulty == "Difícil" && !checkBool1) {

                    DataBase.dqint++;
                    checkBool1 = true;

                }

                break;



            // Solo personajes de Normal o Difícil
            case 26:

                // Personajes iniciales
                for (int j = 0; j < 4; j++) {

                    // Daily 26 reads the Id test as ranges 1–8, 17–28 and 34–37. Example: Ids 3
                    // and 35 add 1, while 3 and 30 do not.
                    if (InitManager.allies[j] != null) {

                        // Personajes

                        // Miku
                        if (InitManager.allies[j].Id > 0 && InitManager.allies[j].Id <= 8 ||
                            InitManager.allies[j].Id > 16 && InitManager.allies[j].Id <= 28 ||
                            InitManager.allies[j].Id > 33 && InitManager.allies[j].Id <= 37) { checkBool2 = true; }

                        else { checkBool3 = true; }
                    }

                }

                if (checkBool2 && !checkBool3 && !checkBool1) {

                    DataBase.dqint++;
                    checkBool1 = true;

                }

                break;


            // Solo personajes de Normal o Difícil en difícil
            case 27:

                // Personajes iniciales
                for (int j = 0; j < 4; j++) {

                    // Daily 27 runs the same test as daily 26 here; they differ only in
                    // CompleteDailyQuest's threshold, 2 instead of 4.
                    if (InitManager.allies[j] != null) {

                        // Personajes

                        // Miku
                        if (InitManager.allies[j].Id > 0 && InitManager.allies[j].Id <= 8 ||
                            InitManager.allies[j].Id > 16 && InitManager.allies[j].Id <= 28 ||
                            InitManager.allies[j].Id > 33 && InitManager.allies[j].Id <= 37) { checkBool2 = true; }

                        else { checkBool3 = true; }
                    }

                }

                if (checkBool2 && !checkBool3 && !checkBool1) {

                    DataBase.dqint++;
                    checkBool1 = true;

                }

                break;

            // Solo personajes de Normal
            case 28:

                // Personajes iniciales
                for (int j = 0; j < 4; j++) {

                    // Daily 28 uses the ranges 9–12 and 38–49. Example: Ids 12 and 45 add 1, while
                    // 12 and 50 do not.
                    if (InitManager.allies[j] != null) {

                        // Personajes

                        // Miku
                        if (InitManager.allies[j].Id > 8 && InitManager.allies[j].Id <= 12 ||
                            InitManager.allies[j].Id > 37 && InitManager.allies[j].Id <= 49) { checkBool2 = true; }

                        else { checkBool3 = true; }
                    }

                }

                if (checkBool2 && !checkBool3 && !checkBool1) {

                    DataBase.dqint++;
                    checkBool1 = true;

                }

                break;

            // Solo personajes de Difícil
            case 29:

                // Personajes iniciales
                for (int j = 0; j < 4; j++) {

                    // Daily 29 runs the same test as daily 28; CompleteDailyQuest asks for 2
                    // instead of 4.
                    if (InitManager.allies[j] != null) {

                        // Personajes

                        // Miku
                        if (InitManager.allies[j].Id > 8 && InitManager.allies[j].Id <= 12 ||
                            InitManager.allies[j].Id > 37 && InitManager.allies[j].Id <= 49) { checkBool2 = true; }

                        else { checkBool3 = true; }
                    }

                }

                if (checkBool2 && !checkBool3 && !checkBool1) {

                    DataBase.dqint++;
                    checkBool1 = true;

                }

                break;

            // Solo personajes en normal+
            case 30:

                // Personajes iniciales
                for (int j = 0; j < 4; j++) {

                    // Daily 30 uses the ranges 13–16, 50–57 and 65–68. Example: Ids 14 and 66 add
                    // 1, while 14 and 17 do not.
                    if (InitManager.allies[j] != null) {

                        // Personajes

                        // Miku
                        if (InitManager.allies[j].Id > 12 && InitManager.allies[j].Id <= 16 ||
                            InitManager.allies[j].Id > 49 && InitManager.allies[j].Id <= 57 ||
                            InitManager.allies[j].Id > 64 && InitManager.allies[j].Id <= 68) { checkBool2 = true; }

                        else { checkBool3 = true; }
                    }

                }

                if (checkBool2 && !checkBool3 && !checkBool1) {

                    DataBase.dqint++;
                    checkBool1 = true;

                }

                break;

            // Solo personajes en normal+
            case 31:

                // Personajes iniciales
                for (int j = 0; j < 4; j++) {

                    // Daily 31 runs the same test as daily 30; CompleteDailyQuest asks for 2.
                    if (InitManager.allies[j] != null) {

                        // Personajes

                        // Miku
                        if (InitManager.allies[j].Id > 12 && InitManager.allies[j].Id <= 16 ||
                            InitManager.allies[j].Id > 49 && InitManager.allies[j].Id <= 57 ||
                            InitManager.allies[j].Id > 64 && InitManager.allies[j].Id <= 68) { checkBool2 = true; }

                        else { checkBool3 = true; }
                    }

                }

                if (checkBool2 && !checkBool3 && !checkBool1) {

                    DataBase.dqint++;
                    checkBool1 = true;

                }

                break;

            // Solo personajes en difícil+
            case 32:

                // Personajes iniciales
                for (int j = 0; j < 4; j++) {

                    // Daily 32 uses the ranges 29–32 and 58–63, plus the single Id 69. Example:
                    // Ids 30 and 69 add 1, while 30 and 64 do not.
                    if (InitManager.allies[j] != null) {

                        // Personajes

                        // Miku
                        if (InitManager.allies[j].Id > 28 && InitManager.allies[j].Id <= 32 ||
                            InitManager.allies[j].Id > 57 && InitManager.allies[j].Id <= 63 ||
                            InitManager.allies[j].Id == 69) { checkBool2 = true; }

                        else { checkBool3 = true; }
                    }

                }

                if (checkBool2 && !checkBool3 && !checkBool1) {

                    DataBase.dqint++;
                    checkBool1 = true;

                }

                break;

            // Solo personajes en difícil+
            case 33:

                // Personajes iniciales
                for (int j = 0; j < 4; j++) {

                    // Daily 33 runs the same test as daily 32; CompleteDailyQuest asks for 2.
                    if (InitManager.allies[j] != null) {

                        // Personajes

                        // Miku
                        if (InitManager.allies[j].Id > 28 && InitManager.allies[j].Id <= 32 ||
                            InitManager.allies[j].Id > 57 && InitManager.allies[j].Id <= 63 ||
                            InitManager.allies[j].Id == 69) { checkBool2 = true; }

                        else { checkBool3 = true; }
                    }

                }

                if (checkBool2 && !checkBool3 && !checkBool1) {

                    DataBase.dqint++;
                    checkBool1 = true;

                }

                break;

            // Solo personajes en Difícil+
            case 34:

                // Personajes iniciales
                for (int j = 0; j < 4; j++) {

                    // For daily 34 the test passes for every Id of 34 or more, 64 included, so any
                    // ally with Id 1 to 33 sets checkBool3 and blocks the count.
                    if (InitManager.allies[j] != null) {

                        // Personajes

                        // Miku
                        if (InitManager.allies[j].Id > 33 || InitManager.allies[j].Id == 64) { checkBool2 = true; }

                        else { checkBool3 = true; }
                    }

                }

                if (checkBool2 && !checkBool3 && !checkBool1) {

                    DataBase.dqint++;
                    checkBool1 = true;

                }

                break;

            // Solo personajes en Difícil+
            case 35:

                // Personajes iniciales
                for (int j = 0; j < 4; j++) {

                    // Daily 35 runs the same test as daily 34; CompleteDailyQuest asks for 2.
                    if (InitManager.allies[j] != null) {

                        // Personajes

                        // Miku
                        if (InitManager.allies[j].Id > 33 || InitManager.allies[j].Id == 64) { checkBool2 = true; }

                        else { checkBool3 = true; }
                    }

                }

                if (checkBool2 && !checkBool3 && !checkBool1) {

                    DataBase.dqint++;
                    checkBool1 = true;

                }

                break;
        }

    }

    //=============================================
    // Verificar y área de guardado.
    // Cada vez que el jugador gane un nivel.
    //=============================================

    public void CompleteDailyQuest(int num){

        // The daily is evaluated only in state 1, and success writes 2, so a finished daily is not
        // evaluated again. There is no map band; only checkBool and dqint decide.
        if (DataBase.dqc == 1) {

            // Example: daily 1 with checkBool true and dqint 20 sets dqc to 2, while dqint 19
            // leaves it at 1 until a later win. dqint is one counter for whichever daily is
            // active, and nothing here resets it.
            switch (num) {

                // Eliminar 20 Goblin Nocturnos
                case 1:

                    // Daily 1 completes after twenty counted wins that had enemy Id 1, 2 or 3.
                    if (checkBool && DataBase.dqint >= 20) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Eliminar 20 Unidades Elementales
                case 2:

                    if (checkBool && DataBase.dqint >= 20) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Eliminar 10 Mini Boss del nivel 6
                case 3:

                    // Daily 3 completes after ten wins with enemy Id 8 or 9.
                    if (checkBool && DataBase.dqint >= 10) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Eliminar 10 Esbirros del nivel 8
                case 4:

                    if (checkBool && DataBase.dqint >= 10) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Eliminar 20 sombras menores
                case 5:

                    if (checkBool && DataBase.dqint >= 20) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Eliminar 10 Invagos
                case 6:

                    if (checkBool && DataBase.dqint >= 10) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Eliminar 20 Jefecillos del nivel 17
                case 7:

                    if (checkBool && DataBase.dqint >= 20) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Eliminar 20 Vampiros o morciegos, durante todo el juego
                case 8:

                    if (checkBool && DataBase.dqint >= 20) {

                        DataBase.dqc = 2;

                    }

                    break;


                // Eliminar 10 Monstruos Oscuros, durante todo el juego.
                case 9:

                    if (checkBool && DataBase.dqint >= 10) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Eliminar 10 Golems, durante todo el juego
                case 10:

                    if (checkBool && DataBase.dqint >= 10) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Obtener 10 huesos
                case 11:

                    if (checkBool && DataBase.dqint >= 10) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Obtener 10 tubérculos
                case 12:

                    if (checkBool && DataBase.dqint >= 10) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Obtener 10 materiales
                case 13:

                    if (checkBool && DataBase.dqint >= 10) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Obtener 10 materiales
                case 14:

                    if (checkBool && DataBase.dqint >= 10) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Obtener 10 plumas
                case 15:

                    if (checkBool && DataBase.dqint >= 10) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Obtener VIT x1
                case 16:

                    // Daily 16 completes after five wins on levels that started with item Id 13 in
                    // slots 0 to 2.
                    if (checkBool && DataBase.dqint >= 5) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Obtener DEF x1
                case 17:

                    if (checkBool && DataBase.dqint >= 5) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Iniciar una pelea con solo 2 personajes
                case 18:

                    // Daily 18 completes after three wins with exactly two allies in slots 0 to 3.
                    if (checkBool && DataBase.dqint >= 3) {

                        DataBase.dqc = 2;

                    }

                    break;

                //  Solo personajes de STR
                case 19:

                    if (checkBool && DataBase.dqint >= 3) {

                        DataBase.dqc = 2;

                    }

                    break;

                //  Solo personajes de DEX
                case 20:

                    if (checkBool && DataBase.dqint >= 3) {

                        DataBase.dqc = 2;

                    }

                    break;

                //  Solo personajes de RNG
                case 21:

                    if (checkBool && DataBase.dqint >= 3) {

                        DataBase.dqc = 2;

                    }

                    break;

                //  Solo personajes de WIS
                case 22:

                    if (checkBool && DataBase.dqint >= 3) {

                        DataBase.dqc = 2;

                    }

                    break;


                //  Completar pelea en fácil sin bajas
                case 23:

                    // Daily 23 completes after four "Fácil" wins with no loss.
                    if (checkBool && DataBase.dqint >= 4) {

                        DataBase.dqc = 2;

                    }

                    break;

                //  Completar pelea en normal sin bajas
                case 24:

                    if (checkBool && DataBase.dqint >= 3) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Completar pelea en difícil sin bajas
                case 25:

                    // Daily 25 completes after two "Difícil" wins with no loss.
                    if (checkBool && DataBase.dqint >= 2) {

                        DataBase.dqc = 2;

                    }

                    break;



                // Solo personajes de Normal o Difícil
                case 26:

                    // Daily 26 completes after four wins with an all-range party; daily 27, with
                    // the same per-win test, needs only two.
                    if (checkBool && DataBase.dqint >= 4) {

                        DataBase.dqc = 2;

                    }

                    break;


                // Solo personajes de Normal o Difícil en difícil
                case 27:

                    if (checkBool && DataBase.dqint >= 2) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Solo personajes de Normal
                case 28:

                    if (checkBool && DataBase.dqint >= 4) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Solo personajes de Difícil
                case 29:

                    if (checkBool && DataBase.dqint >= 2) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Solo personajes en normal+
                case 30:

                    // Daily 30 completes after four wins with allies from 13–16, 50–57 or 65–68.
                    if (checkBool && DataBase.dqint >= 4) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Solo personajes en normal+
                case 31:

                    if (checkBool && DataBase.dqint >= 2) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Solo personajes en difícil+
                case 32:

                    if (checkBool && DataBase.dqint >= 4) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Solo personajes en difícil+
                case 33:

                    if (checkBool && DataBase.dqint >= 2) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Solo personajes en difícil+
                case 34:

                    // Daily 34 completes after four wins in which every ally had an Id of 34 or
                    // more.
                    if (checkBool && DataBase.dqint >= 4) {

                        DataBase.dqc = 2;

                    }

                    break;

                // Solo personajes en difícil+
                case 35:

                    if (checkBool && DataBase.dqint >= 2) {

                        DataBase.dqc = 2;

                    }

                    break;

            }

        }


    }

}
