/*
 * Moves the player marker along a node map when a map button is pressed. It unlocks the buttons
 * that can be pressed next and places the boss sprite. ButtonMap picks a layout by the mountain or
 * ruins flag and then by the GameObject's name. Each layout hard-codes its forks, branch starts,
 * branch ends and merge nodes as box indices. A shared linear step moves the marker along straight
 * runs, and per-layout blocks then handle the branch points. The behaviour across presses depends
 * on btnMapAnterior, the index pressed last, which this method reads in its checks and writes only
 * at its very end.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MapBehaviour : MonoBehaviour {

    /// <summary>
    /// Handles a press of the box at index num, which is used directly as an index into the image
    /// and button arrays of the chosen layout. Every case follows the same order: place the boss
    /// sprite, call DesactiveBoxes, run the linear step, run the layout's own branch blocks, then
    /// call ActiveEvent. The branch blocks run after the linear step, so they add what it cannot
    /// do: they unlock the extra exits of a fork and clear the image of a fork or branch end that
    /// is not at num - 1.
    /// </summary>
    public void ButtonMap(int num)
    {
        // The pressed index is stored on the instance before any layout logic runs, so it is set
        // even when the GameObject name matches no case.
        btnMap = num;

        // The mountain and ruins flags are checked in this order. If both are set, only the
        // mountain layouts run, and if neither is set, the switch is skipped and only
        // btnMapAnterior is updated.
        if (mountain)
        {
            // The layout is chosen by the exact GameObject name. A name that matches no case falls
            // into default and changes nothing except the final btnMapAnterior assignment.
            switch (gameObject.name)
            {
                // For this layout the boss is the last element of boxes. The boss sprite and
                // bossSlot are written again on every press, so the boss image comes back even if
                // a later step made it transparent earlier.
                case "LevelS01":
                    boxesImages[boxes.Length-1].sprite = boss;
                    // bossSlot is taken from the array length, so it follows the scene if boxes is
                    // resized. With 16 boxes, for example, it would be 15.
                    bossSlot = (boxes.Length-1);
                    // DesactiveBoxes runs before every interactable assignment below, so those
                    // assignments have the last word for the boxes they name.
                    DesactiveBoxes(num);
                    // In this check, num is compared with the length rather than the last index,
                    // so the block runs for every index that can be used to read the arrays.
                    if (num != boxes.Length)
                    {
                        // Unlocks the straight successor unless num is the last slot, which holds
                        // the boss here. That guard keeps num + 1 from reading past the end of
                        // boxes.
                        if (num != (boxes.Length - 1)) boxes[num + 1].interactable = true;  //Activar botón al que apunta en el árbol
                        // Places the player sprite on the pressed box. The following line then
                        // hides the marker left on the box before it.
                        boxesImages[num].sprite = player; //Activar imagen caja
                        // The previous marker at num - 1 is hidden only on a plain step along a
                        // run. It is skipped when num starts a branch (10, 14), when the last
                        // press was a branch end (13), or when btnMapAnterior is -1. Example:
                        // pressing 10 from the fork at 2 must not blank box 9, which lies on the
                        // other path, so the A1 block clears box 2 instead.
                        if ((num != 10)&&(btnMapAnterior != 13)&&(num != 14)&&(btnMapAnterior != -1)) boxesImages[num - 1].sprite = transparente; //Desactivar imagen del anterior
                    }

                    //S01
                    if (num == 2)//A0
                    {
                        // Fork at 2: after DesactiveBoxes, both exits 3 and 10 are made
                        // interactable. The linear step has already unlocked 3, and this adds 10
                        // as the branch start.
                        DesactiveBoxes(num);
                        boxes[3].interactable = true;
                        boxes[10].interactable = true;
                    }
                    else if (num == 9)//E0
                    {
                        // Node 9 is where the branch from 13 rejoins. Its onward exit is 14, not
                        // 10, because 10 belongs to the branch.
                        DesactiveBoxes(num);
                        boxes[14].interactable = true;

                        // Coming from 13, the linear step skipped clearing box 8 (btnMapAnterior
                        // 13 is excluded). Box 13, the real previous position, is cleared here
                        // instead.
                        if (btnMapAnterior == 13)
                        {
                            boxesImages[13].sprite = transparente;
                        }
                    }
                    else if (num == 10)//A1
                    {
                        // The first box of the branch clears the fork image at 2, because the
                        // linear step deliberately left box 9 alone.
                        boxesImages[2].sprite = transparente;
                    }
                    else if (num == 13)//E1
                    {
                        // The branch end 13 leads back to 9. The linear step has already set 14
                        // interactable, and 9 is added after DesactiveBoxes.
                        DesactiveBoxes(num);
                        boxes[9].interactable = true;
                    }
                    else if (num == 14)//E2
                    {
                        // Pressing 14 skips the linear clear of box 13, which is on the branch.
                        // The marker that really came before it, at 9, is hidden here.
                        boxesImages[9].sprite = transparente;
                    }
                    // ActiveEvent receives the same index only after all sprites and interactable
                    // flags for this press are set.
                    ActiveEvent(num);
                    break;

                // Same pattern as LevelS01, but with a three-way fork at 2 (exits 3, 14 and 18)
                // and two branch ends, 17 and 23, that both rejoin at 13.
                case "LevelS02":
                    boxesImages[boxes.Length - 1].sprite = boss;
                    bossSlot = (boxes.Length - 1);
                    DesactiveBoxes(num);
                    if (num != boxes.Length)
                    {
                        if (num != (boxes.Length - 1)) boxes[num + 1].interactable = true;  //Activar botón al que apunta en el árbol
                        // The nested check that follows skips clearing num - 1 after a branch end
                        // (17 or 23) and when entering 24, 14 or 18. Each of these has a
                        // predecessor that is not num - 1, and the blocks below clear the right
                        // image instead.
                        boxesImages[num].sprite = player; //Activar imagen caja
                        //Desactivar imagen del anterior
                        if ((btnMapAnterior != 17)&&(btnMapAnterior != 23)&&(num != 24)&&(btnMapAnterior != -1)) if((num!=14)&&(num!=18))boxesImages[num - 1].sprite = transparente;

                    }

                    //S02
                    if (num == 2)//A0
                    {
                        // All three exits of the fork are unlocked at once after DesactiveBoxes,
                        // so the player may take the main run from 3 or either branch from 14 or
                        // 18.
                        DesactiveBoxes(num);
                        boxes[3].interactable = true;
                        boxes[14].interactable = true;
                        boxes[18].interactable = true;

                    }
                    else if (num == 13)//E0
                    {
                        // Merge node for both branches. Whichever branch end was pressed last (17
                        // or 23) has its marker cleared, and 24 becomes the onward exit.
                        DesactiveBoxes(num);
                        boxes[24].interactable = true;

                        // Only one of these two checks can match, because btnMapAnterior holds a
                        // single index.
                        if (btnMapAnterior == 17)
                        {
                            boxesImages[17].sprite = transparente;
                        }

                        if (btnMapAnterior == 23)
                        {
                            boxesImages[23].sprite = transparente;
                        }
                    }
                    else if (num == 14)//A1
                    {
                        // Entering branch 14 clears the fork marker at 2, since box 13 is not its
                        // predecessor.
                        boxesImages[2].sprite = transparente;
                    }
                    else if (num == 18)//A2
                    {
                        // Entering branch 18 also clears the fork marker at 2, the same as 14.
                        boxesImages[2].sprite = transparente;
                    }
                    else if (num == 17)//E1
                    {
                        // End of the first branch: it leads to the merge node 13 instead of to 18,
                        // which is the start of the other branch.
                        DesactiveBoxes(num);
                        boxes[13].interactable = true;
                    }
                    else if (num == 23)//E1_2
                    {
                        // End of the second branch: it also leads to 13. This is why the merge
                        // block checks both 17 and 23.
                        DesactiveBoxes(num);
                        boxes[13].interactable = true;
                    }
                    else if (num == 24)//E2
                    {
                        // Pressing 24 clears the merge marker at 13. The linear clear was skipped
                        // because num is 24.
                        boxesImages[13].sprite = transparente;
                    }
                    ActiveEvent(num);
                    break;

                // The boss slot here is fixed at 18, not at the end of the array. Indices above 18
                // hold branch boxes, so bossSlot no longer follows boxes.Length.
                case "LevelS03":
                    boxesImages[18].sprite = boss;
                    bossSlot = 18;
                    DesactiveBoxes(num);
                    if (num != boxes.Length)
                    {
                        if (num != (boxes.Length - 1)) boxes[num + 1].interactable = true;  //Activar botón al que apunta en el árbol
                        boxesImages[num].sprite = player; //Activar imagen caja
                        //Desactivar imagen del anterior
                        if ((num != 19)&&(btnMapAnterior != 24)&&(btnMapAnterior != 26)&&(num != 25)&&(btnMapAnterior != -1)) boxesImages[num - 1].sprite = transparente;

                    }

                    //S03
                    if (num == 2)//A0
                    {
                        // First fork: 2 opens the main run at 3 and the branch starting at 19.
                        DesactiveBoxes(num);
                        boxes[3].interactable = true;
                        boxes[19].interactable = true;
                    }
                    else if (num == 5)//A1
                    {
                        // Node 5 is both a merge for the branch ending at 24 and a second fork
                        // toward 6 and 25. This is why it both unlocks two exits and clears box 24
                        // when arriving from it.
                        DesactiveBoxes(num);
                        boxes[6].interactable = true;
                        boxes[25].interactable = true;

                        if(btnMapAnterior == 24)
                        {
                            boxesImages[24].sprite = transparente;
                        }
                    }
                    else if (num == 19)//A2
                    {
                        // Entering the branch at 19 clears the fork marker at 2.
                        boxesImages[2].sprite = transparente;
                    }
                    else if (num == 24)//E1
                    {
                        // Branch end 24 rejoins the main run at node 5.
                        DesactiveBoxes(num);
                        boxes[5].interactable = true;
                    }
                    else if (num == 25)//E2
                    {
                        // Entering 25 clears the marker on its fork, 5.
                        boxesImages[5].sprite = transparente;
                    }
                    else if (num == 26)//E0_2
                    {
                        // Branch end 26 rejoins at 12 instead of at 27.
                        DesactiveBoxes(num);
                        boxes[12].interactable = true;
                    }
                    else if ((num == 12)&&(btnMapAnterior == 26))//E1
                    {
                        // Merge at 12 only clears box 26 when the previous press was 26. Arriving
                        // from 11 leaves the linear clear of box 11 in effect.
                        boxesImages[26].sprite = transparente;
                    }
                    ActiveEvent(num);
                    break;
                    
                // Boss fixed at 14, with one fork at 9 whose branch runs 15 to 17 and rejoins at
                // 11.
                case "LevelS04":
                    boxesImages[14].sprite = boss;
                    bossSlot = 14;
                    DesactiveBoxes(num);
                    if (num != boxes.Length)
                    {
                        if (num != (boxes.Length - 1)) boxes[num + 1].interactable = true;  //Activar botón al que apunta en el árbol
                        boxesImages[num].sprite = player; //Activar imagen caja
                        //Desactivar imagen del anterior
                        if((num != 15)&&(btnMapAnterior != 17)&&(btnMapAnterior != -1))boxesImages[num - 1].sprite = transparente;

                    }

                    //S04
                    if (num == 9)//A0
                    {
                        // Fork at 9 unlocks the main successor 10 and the branch start 15.
                        DesactiveBoxes(num);
                        boxes[10].interactable = true;
                        boxes[15].interactable = true;
                    }
                    else if (num == 11)//E0
                    {
                        // Merge at 11: the onward exit is 12, and box 17 is cleared when the
                        // branch was the route taken.
                        DesactiveBoxes(num);
                        boxes[12].interactable = true;

                        if(btnMapAnterior == 17)
                        {
                            boxesImages[17].sprite = transparente;
                        }
                    }
                    else if (num == 15)//A1
                    {
                        // The branch start clears the fork marker at 9.
                        boxesImages[9].sprite = transparente;
                    }
                    else if (num == 17)//E1
                    {
                        // Branch end 17 rejoins at 11.
                        DesactiveBoxes(num);
                        boxes[11].interactable = true;
                    }
                    ActiveEvent(num);
                    break;
                    
                // Boss fixed at 15. The fork and merge pattern matches LevelS03 with the indices
                // shifted: forks 2 and 5, branch ends 21 and 23, and merge 12.
                case "LevelS05":
                    boxesImages[15].sprite = boss;
                    bossSlot = 15;
                    DesactiveBoxes(num);
                    if (num != boxes.Length)
                    {
                        if (num != (boxes.Length - 1)) boxes[num + 1].interactable = true;  //Activar botón al que apunta en el árbol
                        boxesImages[num].sprite = player; //Activar imagen caja
                        //Desactivar imagen del anterior
                        if ((num != 16) && (btnMapAnterior != 21) && (num != 22) && (btnMapAnterior != 23) && (btnMapAnterior != -1)) boxesImages[num - 1].sprite = transparente;

                    }

                    //S05
                    if (num == 2)//A0
                    {
                        // Fork at 2 opens 3 and the branch start 16.
                        DesactiveBoxes(num);
                        boxes[3].interactable = true;
                        boxes[16].interactable = true;
                    }
                    else if (num == 5)//A1
                    {
                        // Node 5 merges branch end 21 and forks again to 6 and 22, so box 21 is
                        // cleared when arriving from it.
                        DesactiveBoxes(num);
                        boxes[6].interactable = true;
                        boxes[22].interactable = true;

                        if (btnMapAnterior == 21)
                        {
                            boxesImages[21].sprite = transparente;
                        }
                    }
                    else if (num == 16)//A2
                    {
                        // Branch start 16 clears fork marker 2.
                        boxesImages[2].sprite = transparente;
                    }
                    else if (num == 21)//E1
                    {
                        // Branch end 21 leads back to 5.
                        DesactiveBoxes(num);
                        boxes[5].interactable = true;
                    }
                    else if (num == 22)//E2
                    {
                        // Branch start 22 clears fork marker 5.
                        boxesImages[5].sprite = transparente;
                    }
                    else if (num == 23)//E0_2
                    {
                        // Branch end 23 leads to 12.
                        DesactiveBoxes(num);
                        boxes[12].interactable = true;
                    }
                    else if ((num == 12) && (btnMapAnterior == 23))//E1
                    {
                        // Box 23 is cleared at 12 only when arriving from 23.
                        boxesImages[23].sprite = transparente;
                    }
                    ActiveEvent(num);
                    break;
                    
                // Horizontally scrolling map. On top of the tree logic, this case saves and
                // restores the ScrollRect position.
                case "LevelM01":
                    boxesImages[boxes.Length-1].sprite = boss;
                    bossSlot = (boxes.Length-1);

                    // When flag is set, the previously saved horizontal position (0 to 1 in
                    // ScrollRect's normalized range) is applied once and flag is cleared. This
                    // restore has to come before the save below, or the saved value would be
                    // overwritten before it is used.
                    if (flag)
                    {
                        myScrollRect.horizontalNormalizedPosition = positionOfScroll;
                        flag = false;
                    }

                    // The current position is saved on every press, so positionOfScroll always
                    // holds the view as of the latest press.
                    positionOfScroll = myScrollRect.horizontalNormalizedPosition;

                    DesactiveBoxes(num);
                    if (num != boxes.Length)
                    {
                        if (num != (boxes.Length - 1)) boxes[num + 1].interactable = true;  //Activar botón al que apunta en el árbol
                        boxesImages[num].sprite = player; //Activar imagen caja
                        //Desactivar imagen del anterior
                        if ((num != 24)&&(num != 17)&&(btnMapAnterior != 23)&&(btnMapAnterior != -1)) boxesImages[num - 1].sprite = transparente;
                    }

                    //M01
                    if (num == 8)//A0
                    {
                        // Fork at 8 opens 9 and the branch start 17.
                        DesactiveBoxes(num);
                        boxes[9].interactable = true;
                        boxes[17].interactable = true;
                    }
                    else if (num == 16)//E0
                    {
                        // Merge at 16 leads on to 24. Boxes 17 and 23 are checked for clearing,
                        // but with a single branch only 23, its end, can be the predecessor here.
                        DesactiveBoxes(num);
                        boxes[24].interactable = true;

                        if (btnMapAnterior == 17)
                        {
                            boxesImages[17].sprite = transparente;
                        }

                        if (btnMapAnterior == 23)
                        {
                            boxesImages[23].sprite = transparente;
                        }
                    }
                    else if (num == 17)//A1
                    {
                        // Branch start 17 clears fork marker 8.
                        boxesImages[8].sprite = transparente;
                    }
                    else if (num == 23)//E1
                    {
                        // Branch end 23 rejoins at 16.
                        DesactiveBoxes(num);
                        boxes[16].interactable = true;
                    }
                    else if (num == 24)//E2
                    {
                        // Pressing 24 clears merge marker 16.
                        boxesImages[16].sprite = transparente;
                    }
                    ActiveEvent(num);
                    break;
                    
                // Boss fixed at 25, one fork at 5 whose branch 26 to 36 returns to 17. Scroll
                // handling is the same as LevelM01.
                case "LevelM02":
                    boxesImages[25].sprite = boss;
                    bossSlot = 25;

                    // Restores the saved scroll position once, while flag is set.
                    if (flag)
                    {
                        myScrollRect.horizontalNormalizedPosition = positionOfScroll;
                        flag = false;
                    }

                    // Saves the current horizontal position for later restores.
                    positionOfScroll = myScrollRect.horizontalNormalizedPosition;

                    DesactiveBoxes(num);
                    if (num != boxes.Length)
                    {
                        if (num != (boxes.Length - 1)) boxes[num + 1].interactable = true;  //Activar botón al que apunta en el árbol
                        boxesImages[num].sprite = player; //Activar imagen caja
                        //Desactivar imagen del anterior
                        if ((num != 26) && (btnMapAnterior != 36) && (btnMapAnterior != -1)) boxesImages[num - 1].sprite = transparente;
                    }

                    //M02
                    if (num == 5)//A0
                    {
                        // Fork at 5 opens 6 and the branch start 26.
                        DesactiveBoxes(num);
                        boxes[6].interactable = true;
                        boxes[26].interactable = true;
                    }
                    else if (num == 17)//E0
                    {
                        // Merge at 17 continues to 18 and clears box 36 when the branch was taken.
                        DesactiveBoxes(num);
                        boxes[18].interactable = true;

                        if (btnMapAnterior == 36)
                        {
                            boxesImages[36].sprite = transparente;
                        }
                    }
                    else if (num == 26)//A1
                    {
                        // Branch start 26 clears fork marker 5.
                        boxesImages[5].sprite = transparente;
                    }
                    else if (num == 36)//E1
                    {
                        // Branch end 36 rejoins at 17.
                        DesactiveBoxes(num);
                        boxes[17].interactable = true;
                    }
                    ActiveEvent(num);
                    break;
                    
                // Boss fixed at 29. This is the most branched single-group layout: a three-way
                // fork at 5, a fork at 22, and merges at 15, 34 and 28.
                case "LevelM03":
                    boxesImages[29].sprite = boss;
                    bossSlot = 29;

                    // Restores the saved scroll position once, while flag is set.
                    if (flag)
                    {
                        myScrollRect.horizontalNormalizedPosition = positionOfScroll;
                        flag = false;
                    }

                    // Saves the current horizontal position.
                    positionOfScroll = myScrollRect.horizontalNormalizedPosition;

                    DesactiveBoxes(num);
                    if (num != boxes.Length)
                    {
                        if (num != (boxes.Length - 1)) boxes[num + 1].interactable = true;  //Activar botón al que apunta en el árbol
                        boxesImages[num].sprite = player; //Activar imagen caja
                        //Desactivar imagen del anterior
                        if ((num != 30)&&(btnMapAnterior != 38)&&(num != 39)&&(btnMapAnterior != 44)&&(num != 45)&&(btnMapAnterior != 47)&&(btnMapAnterior != -1)) boxesImages[num - 1].sprite = transparente;
                    }

                    //M03
                    if (num == 5)//A0
                    {
                        // Fork at 5 opens three exits: 6, 30 and 39.
                        DesactiveBoxes(num);
                        boxes[6].interactable = true;
                        boxes[30].interactable = true;
                        boxes[39].interactable = true;
                    }
                    else if (num == 22)//A1
                    {
                        // Fork at 22 opens 23 and the branch start 45.
                        DesactiveBoxes(num);
                        boxes[23].interactable = true;
                        boxes[45].interactable = true;
                    }
                    else if (num == 15)//E0
                    {
                        // Merge at 15, fed by branch end 38.
                        DesactiveBoxes(num);
                        boxes[16].interactable = true;

                        if (btnMapAnterior == 38)
                        {
                            boxesImages[38].sprite = transparente;
                        }
                    }
                    else if (num == 34)//E1
                    {
                        // Merge at 34, fed by branch end 44.
                        DesactiveBoxes(num);
                        boxes[35].interactable = true;

                        if (btnMapAnterior == 44)
                        {
                            boxesImages[44].sprite = transparente;
                        }
                    }
                    else if (num == 28)//E2
                    {
                        // Merge at 28, fed by branch end 47. Its onward exit is 29, the boss slot.
                        DesactiveBoxes(num);
                        boxes[29].interactable = true;

                        if(btnMapAnterior == 47)
                        {
                            boxesImages[47].sprite = transparente;
                        }
                    }
                    else if (num == 30)//A1_2
                    {
                        // Both branch starts from fork 5 (30 here and 39 below) clear marker 5.
                        boxesImages[5].sprite = transparente;
                    }
                    else if (num == 39)//A2
                    {
                        boxesImages[5].sprite = transparente;
                    }
                    else if (num == 45)//A1_3
                    {
                        // Branch start 45 clears fork marker 22.
                        boxesImages[22].sprite = transparente;
                    }
                    else if (num == 44)//E1_2
                    {
                        // Branch end 44 rejoins at 34.
                        DesactiveBoxes(num);
                        boxes[34].interactable = true;
                    }
                    else if (num == 38)//E0_2
                    {
                        // Branch end 38 rejoins at 15.
                        DesactiveBoxes(num);
                        boxes[15].interactable = true;
                    }
                    else if (num == 47)
                    {
                        // Branch end 47 rejoins at 28.
                        DesactiveBoxes(num);
                        boxes[28].interactable = true;
                    }
                    ActiveEvent(num);
                    break;
                    
                // Boss fixed at 29. Two independent if-chains follow, M04 and M04_2, using
                // disjoint indices, so at most one block runs for any num.
                case "LevelM04":
                    boxesImages[29].sprite = boss;
                    bossSlot = 29;

                    // Restores the saved scroll position once, while flag is set.
                    if (flag)
                    {
                        myScrollRect.horizontalNormalizedPosition = positionOfScroll;
                        flag = false;
                    }

                    // Saves the current horizontal position.
                    positionOfScroll = myScrollRect.horizontalNormalizedPosition;

                    DesactiveBoxes(num);
                    if (num != boxes.Length)
                    {
                        if (num != (boxes.Length - 1)) boxes[num + 1].interactable = true;  //Activar botón al que apunta en el árbol
                        boxesImages[num].sprite = player; //Activar imagen caja
                        //Desactivar imagen del anterior
                        if ((num != 30) && (btnMapAnterior != 38) && (num != 39) && (btnMapAnterior != 41) && (btnMapAnterior != -1)) boxesImages[num - 1].sprite = transparente;
                    }

                    //M04
                    if (num == 3)//A0
                    {
                        // Fork at 3 opens 4 and the branch start 30.
                        DesactiveBoxes(num);
                        boxes[4].interactable = true;
                        boxes[30].interactable = true;
                    }
                    else if (num == 9)//A1 
                    {
                        // Merge at 9 continues to 10 and clears box 38 when the branch was taken.
                        DesactiveBoxes(num);
                        boxes[10].interactable = true;

                        if (btnMapAnterior == 38)
                        {
                            boxesImages[38].sprite = transparente;
                        }
                    }
                    else if (num == 30)//A2
                    {
                        // Branch start 30 clears fork marker 3.
                        boxesImages[3].sprite = transparente;
                    }
                    else if (num == 38)//E1
                    {
                        // Branch end 38 rejoins at 9.
                        DesactiveBoxes(num);
                        boxes[9].interactable = true;
                    }

                    //M04_2
                    if (num == 19)//A0_2
                    {
                        // Second group, checked even if the first matched. Fork at 19 opens 20 and
                        // the branch start 39.
                        DesactiveBoxes(num);
                        boxes[20].interactable = true;
                        boxes[39].interactable = true;
                    }
                    else if (num == 27)//E0_2
                    {
                        // Merge at 27 continues to 28 and clears box 41 when arriving from it.
                        DesactiveBoxes(num);
                        boxes[28].interactable = true;

                        if (btnMapAnterior == 41)
                        {
                            boxesImages[41].sprite = transparente;
                        }
                    }
                    else if (num == 39)//A1_2
                    {
                        // Branch start 39 clears fork marker 19.
                        boxesImages[19].sprite = transparente;
                    }
                    else if (num == 41)//E1_2
                    {
                        // Branch end 41 rejoins at 27.
                        DesactiveBoxes(num);
                        boxes[27].interactable = true;
                    }
                    ActiveEvent(num);
                    break;
                    
                // Boss fixed at 24, with three independent groups (M05, M05_2, M05_3) on disjoint
                // indices. The fork at 9 has three exits, and two of its branches end at 30 and
                // 37.
                case "LevelM05":
                    boxesImages[24].sprite = boss;
                    bossSlot = 24;

                    // Restores the saved scroll position once, while flag is set.
                    if (flag)
                    {
                        myScrollRect.horizontalNormalizedPosition = positionOfScroll;
                        flag = false;
                    }

                    // Saves the current horizontal position.
                    positionOfScroll = myScrollRect.horizontalNormalizedPosition;

                    DesactiveBoxes(num);
                    if (num != boxes.Length)
                    {
                        if (num != (boxes.Length - 1)) boxes[num + 1].interactable = true;  //Activar botón al que apunta en el árbol
                        boxesImages[num].sprite = player; //Activar imagen caja
                        //Desactivar imagen del anterior
                        if ((num != 25) && (btnMapAnterior != 27) && (num != 28) && (btnMapAnterior != 30) && (num != 31) && (btnMapAnterior != 37) && (num != 38) && (btnMapAnterior != 40) && (btnMapAnterior != -1)) boxesImages[num - 1].sprite = transparente;
                    }

                    //M05
                    if (num == 2)//A0
                    {
                        // Fork at 2 opens 3 and the branch start 25.
                        DesactiveBoxes(num);
                        boxes[3].interactable = true;
                        boxes[25].interactable = true;
                    }
                    else if(num == 6)//A1
                    {
                        // Merge at 6 continues to 7 and clears box 27 when that branch end was the
                        // predecessor.
                        DesactiveBoxes(num);
                        boxes[7].interactable = true;

                        if(btnMapAnterior == 27)
                        {
                            boxesImages[27].sprite = transparente;
                        }
                    }
                    else if (num == 25)//A2
                    {
                        // Branch start 25 clears fork marker 2.
                        boxesImages[2].sprite = transparente;
                    }
                    else if (num == 27)
                    {
                        // Branch end 27 rejoins at 6.
                        DesactiveBoxes(num);
                        boxes[6].interactable = true;
                    }

                    //M05_2
                    if (num == 9)//A0_2
                    {
                        // Three-way fork at 9 opens the main run at 10 and the branch starts 28
                        // and 31.
                        DesactiveBoxes(num);
                        boxes[10].interactable = true;
                        boxes[28].interactable = true;
                        boxes[31].interactable = true;
                    }
                    else if (num == 17)//A1_2
                    {
                        // Merge at 17 clears whichever branch end, 30 or 37, was pressed just
                        // before.
                        DesactiveBoxes(num);
                        boxes[18].interactable = true;

                        if(btnMapAnterior == 30)
                        {
                            boxesImages[30].sprite = transparente;
                        }

                        if (btnMapAnterior == 37)
                        {
                            boxesImages[37].sprite = transparente;
                        }
                    }
                    else if ((num == 28)||(num == 31))//A2_2
                    {
                        // Either branch start from fork 9 clears marker 9.
                        boxesImages[9].sprite = transparente;
                    }
                    else if ((num == 30) || (num == 37))
                    {
                        // Both branch ends lead to the same merge node, 17.
                        DesactiveBoxes(num);
                        boxes[17].interactable = true;
                    }

                    //M05_3
                    if (num == 19)//A0_3
                    {
                        // Fork at 19 opens 20 and the branch start 38.
                        DesactiveBoxes(num);
                        boxes[20].interactable = true;
                        boxes[38].interactable = true;
                    }
                    else if (num == 23)//A1_3
                    {
                        // Merge at 23 continues to 24, the boss slot, and clears box 40 when
                        // arriving from it.
                        DesactiveBoxes(num);
                        boxes[24].interactable = true;

                        if (btnMapAnterior == 40)
                        {
                            boxesImages[40].sprite = transparente;
                        }
                    }
                    else if (num == 38)//A2_3
                    {
                        // Branch start 38 clears fork marker 19.
                        boxesImages[19].sprite = transparente;
                    }
                    else if (num == 40)
                    {
                        // Branch end 40 rejoins at 23.
                        DesactiveBoxes(num);
                        boxes[23].interactable = true;
                    }
                    ActiveEvent(num);
                    break;

                // Unknown names fall through here with no change to sprites or buttons.
                default:
                    break;
            }
        }
        else if (ruins)
        {
            //Ruins maps
            switch (gameObject.name)
            {
                // This ruins layout uses the boxesv2 and boxesImagesV2 arrays instead of boxes and
                // boxesImages, with the boss fixed at 16.
                case "LevelS01":
                    boxesImagesV2[16].sprite = boss;
                    bossSlot = 16;
                    DesactiveBoxes(num);
                    // The guard and the num + 1 check are measured against boxesv2, the array this
                    // case indexes.
                    if (num != boxesv2.Length)
                    {
                        if (num != (boxesv2.Length - 1)) boxesv2[num + 1].interactable = true;  //Activar botón al que apunta en el árbol
                        // The player marker goes on the V2 image array. Changes made here do not
                        // touch boxesImages.
                        boxesImagesV2[num].sprite = player; //Activar imagen caja
                        //Desactivar imagen del anterior
                        if((num != 17)&&(btnMapAnterior != 22)&&(btnMapAnterior != -1))boxesImagesV2[num - 1].sprite = transparente;

                    }

                    //S01
                    if (num == 6)//A0
                    {
                        // Fork at 6 opens 7 and the branch start 17.
                        DesactiveBoxes(num);
                        boxesv2[7].interactable = true;
                        boxesv2[17].interactable = true;
                    }
                    else if (num == 17)//A1
                    {
                        // Branch start 17 clears fork marker 6.
                        boxesImagesV2[6].sprite = transparente;
                    }
                    else if (num == 22)//E0
                    {
                        // Branch end 22 rejoins at 15.
                        DesactiveBoxes(num);
                        boxesv2[15].interactable = true;
                    }
                    else if ((num == 15)&&(btnMapAnterior == 22))//E1
                    {
                        // Merge at 15 clears box 22 only when arriving from it. This pair of
                        // checks plays the role of a full merge block.
                        boxesImagesV2[22].sprite = transparente;
                    }
                    ActiveEvent(num);
                    break;
                    
                // The statements in this ruins case repeat the mountain LevelS02 case exactly, on
                // boxes and boxesImages, so a change to one layout is not picked up by the other.
                case "LevelS02":
                    boxesImages[boxes.Length - 1].sprite = boss;
                    bossSlot = (boxes.Length - 1);
                    DesactiveBoxes(num);
                    if (num != boxes.Length)
                    {
                        if (num != (boxes.Length - 1)) boxes[num + 1].interactable = true;  //Activar botón al que apunta en el árbol
                        boxesImages[num].sprite = player; //Activar imagen caja
                        //Desactivar imagen del anterior
                        if ((btnMapAnterior != 17) && (btnMapAnterior != 23) && (num != 24) && (btnMapAnterior != -1)) if ((num != 14) && (num != 18)) boxesImages[num - 1].sprite = transparente;

                    }

                    //S02
                    if (num == 2)//A0
                    {
                        DesactiveBoxes(num);
                        boxes[3].interactable = true;
                        boxes[14].interactable = true;
                        boxes[18].interactable = true;

                    }
                    else if (num == 13)//E0
                    {
                        DesactiveBoxes(num);
                        boxes[24].interactable = true;

                        if (btnMapAnterior == 17)
                        {
                            boxesImages[17].sprite = transparente;
                        }

                        if (btnMapAnterior == 23)
                        {
                            boxesImages[23].sprite = transparente;
                        }
                    }
                    else if (num == 14)//A1
                    {
                        boxesImages[2].sprite = transparente;
                    }
                    else if (num == 18)//A2
                    {
                        boxesImages[2].sprite = transparente;
                    }
                    else if (num == 17)//E1
                    {
                        DesactiveBoxes(num);
                        boxes[13].interactable = true;
                    }
                    else if (num == 23)//E1_2
                    {
                        DesactiveBoxes(num);
                        boxes[13].interactable = true;
                    }
                    else if (num == 24)//E2
                    {
                        boxesImages[13].sprite = transparente;
                    }
                    ActiveEvent(num);
                    break;
                    
                // The statements in this case repeat the mountain LevelS03 case, on the same boxes
                // and boxesImages arrays.
                case "LevelS03":
                    boxesImages[18].sprite = boss;
                    bossSlot = 18;
                    DesactiveBoxes(num);
                    if (num != boxes.Length)
                    {
                        if (num != (boxes.Length - 1)) boxes[num + 1].interactable = true;  //Activar botón al que apunta en el árbol
                        boxesImages[num].sprite = player; //Activar imagen caja
                        //Desactivar imagen del anterior
                        if ((num != 19) && (btnMapAnterior != 24) && (btnMapAnterior != 26) && (num != 25) && (btnMapAnterior != -1)) boxesImages[num - 1].sprite = transparente;

                    }

                    //S03
                    if (num == 2)//A0
                    {
                        DesactiveBoxes(num);
                        boxes[3].interactable = true;
                        boxes[19].interactable = true;
                    }
                    else if (num == 5)//A1
                    {
                        DesactiveBoxes(num);
                        boxes[6].interactable = true;
                        boxes[25].interactable = true;

                        if (btnMapAnterior == 24)
                        {
                            boxesImages[24].sprite = transparente;
                        }
                    }
                    else if (num == 19)//A2
                    {
                        boxesImages[2].sprite = transparente;
                    }
                    else if (num == 24)//E1
                    {
                        DesactiveBoxes(num);
                        boxes[5].interactable = true;
                    }
                    else if (num == 25)//E2
                    {
                        boxesImages[5].sprite = transparente;
                    }
                    else if (num == 26)//E0_2
                    {
                        DesactiveBoxes(num);
                        boxes[12].interactable = true;
                    }
                    else if ((num == 12) && (btnMapAnterior == 26))//E1
                    {
                        boxesImages[26].sprite = transparente;
                    }
                    ActiveEvent(num);
                    break;
                    
                // Ruins layout on the V2 arrays with the boss at 19. Forks are at 5 and 13, and
                // the branch ends are 25 and 26.
                case "LevelS04":
                    boxesImagesV2[19].sprite = boss;
                    bossSlot = 19;
                    DesactiveBoxes(num);
                    if (num != boxesv2.Length)
                    {
                        if (num != (boxesv2.Length - 1)) boxesv2[num + 1].interactable = true;  //Activar botón al que apunta en el árbol
                        boxesImagesV2[num].sprite = player; //Activar imagen caja
                        //Desactivar imagen del anterior
                        if ((num != 20) && (btnMapAnterior!=25) && (num != 26) && (btnMapAnterior != 26) && (btnMapAnterior != -1)) boxesImagesV2[num - 1].sprite = transparente;

                    }

                    //S04
                    if (num == 5)//A0
                    {
                        // Fork at 5 opens 6 and the branch start 20.
                        DesactiveBoxes(num);
                        boxesv2[6].interactable = true;
                        boxesv2[20].interactable = true;
                    }
                    else if (num == 10)//A1
                    {
                        // Merge at 10 continues to 11 and clears box 25 when arriving from it.
                        DesactiveBoxes(num);
                        boxesv2[11].interactable = true;

                        if(btnMapAnterior == 25)
                        {
                            boxesImagesV2[25].sprite = transparente;
                        }
                    }
                    else if (num == 13)//A2
                    {
                        // Fork at 13 opens 14 and 26.
                        DesactiveBoxes(num);
                        boxesv2[14].interactable = true;
                        boxesv2[26].interactable = true;
                    }
                    else if (num == 15)//A0_2
                    {
                        // Merge at 15 continues to 16 and clears box 26 when the previous press
                        // was 26.
                        DesactiveBoxes(num);
                        boxesv2[16].interactable = true;

                        if(btnMapAnterior == 26)
                        {
                            boxesImagesV2[26].sprite = transparente;
                        }
                    }
                    else if (num == 20)//E0
                    {
                        // Branch start 20 clears fork marker 5.
                        boxesImagesV2[5].sprite = transparente;
                    }
                    else if (num == 25)//E1
                    {
                        // Branch end 25 rejoins at 10.
                        DesactiveBoxes(num);
                        boxesv2[10].interactable = true;
                    }
                    else if (num == 26)//E2
                    {
                        // Box 26 acts both as the start of a one-box branch and as its end. It
                        // clears fork marker 13 like a branch start, then unlocks 15 like a branch
                        // end.
                        boxesImagesV2[13].sprite = transparente;
                        DesactiveBoxes(num);
                        boxesv2[15].interactable = true;
                    }
                    ActiveEvent(num);
                    break;
                    
                // The statements in this case repeat the mountain LevelS05 case, on boxes and
                // boxesImages.
                case "LevelS05":
                    boxesImages[15].sprite = boss;
                    bossSlot = 15;
                    DesactiveBoxes(num);
                    if (num != boxes.Length)
                    {
                        if (num != (boxes.Length - 1)) boxes[num + 1].interactable = true;  //Activar botón al que apunta en el árbol
                        boxesImages[num].sprite = player; //Activar imagen caja
                        //Desactivar imagen del anterior
                        if ((num != 16) && (btnMapAnterior != 21) && (num != 22) && (btnMapAnterior != 23) && (btnMapAnterior != -1)) boxesImages[num - 1].sprite = transparente;

                    }

                    //S05
                    if (num == 2)//A0
                    {
                        DesactiveBoxes(num);
                        boxes[3].interactable = true;
                        boxes[16].interactable = true;
                    }
                    else if (num == 5)//A1
                    {
                        DesactiveBoxes(num);
                        boxes[6].interactable = true;
                        boxes[22].interactable = true;

                        if (btnMapAnterior == 21)
                        {
                            boxesImages[21].sprite = transparente;
                        }
                    }
                    else if (num == 16)//A2
                    {
                        boxesImages[2].sprite = transparente;
                    }
                    else if (num == 21)//E1
                    {
                        DesactiveBoxes(num);
                        boxes[5].interactable = true;
                    }
                    else if (num == 22)//E2
                    {
                        boxesImages[5].sprite = transparente;
                    }
                    else if (num == 23)//E0_2
                    {
                        DesactiveBoxes(num);
                        boxes[12].interactable = true;
                    }
                    else if ((num == 12) && (btnMapAnterior == 23))//E1
                    {
                        boxesImages[23].sprite = transparente;
                    }
                    ActiveEvent(num);
                    break;

                // Ruins layout on the V2 arrays with the boss at 24. It has three independent
                // groups on disjoint indices, and the index ranges of its branches interleave with
                // the main run.
                case "LevelM01":
                    boxesImagesV2[24].sprite = boss;
                    bossSlot = 24;

                    // Restores the saved scroll position once, while flag is set.
                    if (flag)
                    {
                        myScrollRect.horizontalNormalizedPosition = positionOfScroll;
                        flag = false;
                    }

                    // Saves the current horizontal position.
                    positionOfScroll = myScrollRect.horizontalNormalizedPosition;

                    DesactiveBoxes(num);
                    if (num != boxesv2.Length)
                    {
                        if (num != (boxesv2.Length - 1)) boxesv2[num + 1].interactable = true;  //Activar botón al que apunta en el árbol
                        boxesImagesV2[num].sprite = player; //Activar imagen caja
                        //Desactivar imagen del anterior
                        if ((num != 25) && (btnMapAnterior != 30) && (num != 31) && (btnMapAnterior != 31)&&(num != 32)&&(btnMapAnterior != 43)&&(num != 44)&&(btnMapAnterior != 46)&&(btnMapAnterior != -1)) boxesImagesV2[num - 1].sprite = transparente;
                    }

                    //M01
                    if (num == 3)//A0
                    {
                        // Three-way fork at 3 opens 4 and the branch starts 25 and 32.
                        DesactiveBoxes(num);
                        boxesv2[4].interactable = true;
                        boxesv2[25].interactable = true;
                        boxesv2[32].interactable = true;
                    }
                    else if (num == 16)//E0
                    {
                        // Merge at 16 continues to 17 and clears box 43 when arriving from it.
                        DesactiveBoxes(num);
                        boxesv2[17].interactable = true;

                        if (btnMapAnterior == 43)
                        {
                            boxesImagesV2[43].sprite = transparente;
                        }
                    }
                    else if ((num == 25)||(num ==32))//A1
                    {
                        // Either branch start from fork 3 clears marker 3.
                        boxesImagesV2[3].sprite = transparente;
                    }
                    else if (num == 43)//E1
                    {
                        // Branch end 43 rejoins at 16.
                        DesactiveBoxes(num);
                        boxesv2[16].interactable = true;
                    }


                    //M01_2
                    if (num == 19)//A0_2
                    {
                        // Fork at 19 opens 20 and the branch start 44.
                        DesactiveBoxes(num);
                        boxesv2[20].interactable = true;
                        boxesv2[44].interactable = true;
                    }
                    else if (num == 23)//E0_2
                    {
                        // Merge at 23 continues to 24, the boss slot, and clears box 46 when
                        // arriving from it.
                        DesactiveBoxes(num);
                        boxesv2[24].interactable = true;

                        if (btnMapAnterior == 46)
                        {
                            boxesImagesV2[46].sprite = transparente;
                        }
                    }
                    else if (num == 44)//A1_2
                    {
                        // Branch start 44 clears fork marker 19.
                        boxesImagesV2[19].sprite = transparente;
                    }
                    else if (num == 46)//E1_2
                    {
                        // Branch end 46 rejoins at 23.
                        DesactiveBoxes(num);
                        boxesv2[23].interactable = true;
                    }


                    //M01_3
                    if (num == 28)//A0_3
                    {
                        // Fork at 28 opens 29 and 31.
                        DesactiveBoxes(num);
                        boxesv2[29].interactable = true;
                        boxesv2[31].interactable = true;
                    }
                    else if (num == 8)//E0_3
                    {
                        // Merge at 8 continues to 9 and clears box 30 when arriving from it. It is
                        // fed from branch end 30, which has a higher index than 8.
                        DesactiveBoxes(num);
                        boxesv2[9].interactable = true;

                        if(btnMapAnterior == 30)
                        {
                            boxesImagesV2[30].sprite = transparente;
                        }
                    }
                    else if (num == 37)//E1_2
                    {
                        // Merge at 37 continues to 38 and clears box 31 when arriving from it.
                        DesactiveBoxes(num);
                        boxesv2[38].interactable = true;

                        if(btnMapAnterior == 31)
                        {
                            boxesImagesV2[31].sprite = transparente;
                        }
                    }
                    else if (num == 30)//E2_2
                    {
                        // Branch end 30 jumps back to 8, a lower index.
                        DesactiveBoxes(num);
                        boxesv2[8].interactable = true;
                    }
                    else if (num == 31)//E3
                    {
                        // Like a one-box branch, 31 clears fork marker 28 and then unlocks 37
                        // after DesactiveBoxes.
                        boxesImagesV2[28].sprite = transparente;
                        DesactiveBoxes(num);
                        boxesv2[37].interactable = true;
                    }
                    ActiveEvent(num);
                    break;
                    
                // Ruins layout on the V2 arrays with the boss at 34. There are two independent
                // groups: fork 5 with branch end 39, and fork 22 with branch end 42.
                case "LevelM02":
                    boxesImagesV2[34].sprite = boss;
                    bossSlot = 34;

                    // Restores the saved scroll position once, while flag is set.
                    if (flag)
                    {
                        myScrollRect.horizontalNormalizedPosition = positionOfScroll;
                        flag = false;
                    }

                    // Saves the current horizontal position.
                    positionOfScroll = myScrollRect.horizontalNormalizedPosition;

                    DesactiveBoxes(num);
                    if (num != boxesv2.Length)
                    {
                        if (num != (boxesv2.Length - 1)) boxesv2[num + 1].interactable = true;  //Activar botón al que apunta en el árbol
                        boxesImagesV2[num].sprite = player; //Activar imagen caja
                        //Desactivar imagen del anterior
                        if ((num != 35)&&(btnMapAnterior != 39)&&(num != 40)&&(btnMapAnterior != 42)&&(btnMapAnterior != -1)) boxesImagesV2[num - 1].sprite = transparente;
                    }

                    //M02
                    if (num == 5)//A0
                    {
                        // Fork at 5 opens 6 and the branch start 35.
                        DesactiveBoxes(num);
                        boxesv2[6].interactable = true;
                        boxesv2[35].interactable = true;
                    }
                    else if (num == 11)//A1
                    {
                        // Merge at 11 continues to 12 and clears box 39 when arriving from it.
                        DesactiveBoxes(num);
                        boxesv2[12].interactable = true;

                        if(btnMapAnterior == 39)
                        {
                            boxesImagesV2[39].sprite = transparente;
                        }
                    }
                    else if (num == 35)//A2
                    {
                        // Branch start 35 clears fork marker 5.
                        boxesImagesV2[5].sprite = transparente;
                    }
                    else if (num == 39)//E1
                    {
                        // Branch end 39 rejoins at 11.
                        DesactiveBoxes(num);
                        boxesv2[11].interactable = true;
                    }

                    //M02_2
                    if (num == 22)//A0_2
                    {
                        // Fork at 22 opens 23 and the branch start 40.
                        DesactiveBoxes(num);
                        boxesv2[23].interactable = true;
                        boxesv2[40].interactable = true;
                    }
                    else if (num == 28)//E0_2
                    {
                        // Merge at 28 continues to 29 and clears box 42 when arriving from it.
                        DesactiveBoxes(num);
                        boxesv2[29].interactable = true;

                        if (btnMapAnterior == 42)
                        {
                            boxesImagesV2[42].sprite = transparente;
                        }
                    }
                    else if (num == 40)//A1_2
                    {
                        // Branch start 40 clears fork marker 22.
                        boxesImagesV2[22].sprite = transparente;
                    }
                    else if (num == 42)//E1_2
                    {
                        // Branch end 42 rejoins at 28.
                        DesactiveBoxes(num);
                        boxesv2[28].interactable = true;
                    }
                    ActiveEvent(num);
                    break;
                    
                // The statements in this case repeat the mountain LevelM03 case, including the
                // scroll handling, on boxes and boxesImages.
                case "LevelM03":
                    boxesImages[29].sprite = boss;
                    bossSlot = 29;

                    if (flag)
                    {
                        myScrollRect.horizontalNormalizedPosition = positionOfScroll;
                        flag = false;
                    }

                    positionOfScroll = myScrollRect.horizontalNormalizedPosition;

                    DesactiveBoxes(num);
                    if (num != boxes.Length)
                    {
                        if (num != (boxes.Length - 1)) boxes[num + 1].interactable = true;  //Activar botón al que apunta en el árbol
                        boxesImages[num].sprite = player; //Activar imagen caja
                        //Desactivar imagen del anterior
                        if ((num != 30) && (btnMapAnterior != 38) && (num != 39) && (btnMapAnterior != 44) && (num != 45) && (btnMapAnterior != 47) && (btnMapAnterior != -1)) boxesImages[num - 1].sprite = transparente;
                    }

                    //M03
                    if (num == 5)//A0
                    {
                        DesactiveBoxes(num);
                        boxes[6].interactable = true;
                        boxes[30].interactable = true;
                        boxes[39].interactable = true;
                    }
                    else if (num == 22)//A1
                    {
                        DesactiveBoxes(num);
                        boxes[23].interactable = true;
                        boxes[45].interactable = true;
                    }
                    else if (num == 15)//E0
                    {
                        DesactiveBoxes(num);
                        boxes[16].interactable = true;

                        if (btnMapAnterior == 38)
                        {
                            boxesImages[38].sprite = transparente;
                        }
                    }
                    else if (num == 34)//E1
                    {
                        DesactiveBoxes(num);
                        boxes[35].interactable = true;

                        if (btnMapAnterior == 44)
                        {
                            boxesImages[44].sprite = transparente;
                        }
                    }
                    else if (num == 28)//E2
                    {
                        DesactiveBoxes(num);
                        boxes[29].interactable = true;

                        if (btnMapAnterior == 47)
                        {
                            boxesImages[47].sprite = transparente;
                        }
                    }
                    else if (num == 30)//A1_2
                    {
                        boxesImages[5].sprite = transparente;
                    }
                    else if (num == 39)//A2
                    {
                        boxesImages[5].sprite = transparente;
                    }
                    else if (num == 45)//A1_3
                    {
                        boxesImages[22].sprite = transparente;
                    }
                    else if (num == 44)//E1_2
                    {
                        DesactiveBoxes(num);
                        boxes[34].interactable = true;
                    }
                    else if (num == 38)//E0_2
                    {
                        DesactiveBoxes(num);
                        boxes[15].interactable = true;
                    }
                    else if (num == 47)
                    {
                        DesactiveBoxes(num);
                        boxes[28].interactable = true;
                    }
                    ActiveEvent(num);
                    break;
                    
                // The statements in this case repeat the mountain LevelM04 case, with both of its
                // groups, on boxes and boxesImages.
                case "LevelM04":
                    boxesImages[29].sprite = boss;
                    bossSlot = 29;

                    if (flag)
                    {
                        myScrollRect.horizontalNormalizedPosition = positionOfScroll;
                        flag = false;
                    }

                    positionOfScroll = myScrollRect.horizontalNormalizedPosition;

                    DesactiveBoxes(num);
                    if (num != boxes.Length)
                    {
                        if (num != (boxes.Length - 1)) boxes[num + 1].interactable = true;  //Activar botón al que apunta en el árbol
                        boxesImages[num].sprite = player; //Activar imagen caja
                        //Desactivar imagen del anterior
                        if ((num != 30) && (btnMapAnterior != 38) && (num != 39) && (btnMapAnterior != 41) && (btnMapAnterior != -1)) boxesImages[num - 1].sprite = transparente;
                    }

                    //M04
                    if (num == 3)//A0
                    {
                        DesactiveBoxes(num);
                        boxes[4].interactable = true;
                        boxes[30].interactable = true;
                    }
                    else if (num == 9)//A1 
                    {
                        DesactiveBoxes(num);
                        boxes[10].interactable = true;

                        if (btnMapAnterior == 38)
                        {
                            boxesImages[38].sprite = transparente;
                        }
                    }
                    else if (num == 30)//A2
                    {
                        boxesImages[3].sprite = transparente;
                    }
                    else if (num == 38)//E1
                    {
                        DesactiveBoxes(num);
                        boxes[9].interactable = true;
                    }

                    //M04_2
                    if (num == 19)//A0_2
                    {
                        DesactiveBoxes(num);
                        boxes[20].interactable = true;
                        boxes[39].interactable = true;
                    }
                    else if (num == 27)//E0_2
                    {
                        DesactiveBoxes(num);
                        boxes[28].interactable = true;

                        if (btnMapAnterior == 41)
                        {
                            boxesImages[41].sprite = transparente;
                        }
                    }
                    else if (num == 39)//A1_2
                    {
                        boxesImages[19].sprite = transparente;
                    }
                    else if (num == 41)//E1_2
                    {
                        DesactiveBoxes(num);
                        boxes[27].interactable = true;
                    }
                    ActiveEvent(num);
                    break;
                    
                // The statements in this case repeat the mountain LevelM05 case, with all three of
                // its groups, on boxes and boxesImages.
                case "LevelM05":
                    boxesImages[24].sprite = boss;
                    bossSlot = 24;

                    if (flag)
                    {
                        myScrollRect.horizontalNormalizedPosition = positionOfScroll;
                        flag = false;
                    }

                    positionOfScroll = myScrollRect.horizontalNormalizedPosition;

                    DesactiveBoxes(num);
                    if (num != boxes.Length)
                    {
                        if (num != (boxes.Length - 1)) boxes[num + 1].interactable = true;  //Activar botón al que apunta en el árbol
                        boxesImages[num].sprite = player; //Activar imagen caja
                        //Desactivar imagen del anterior
                        if ((num != 25) && (btnMapAnterior != 27) && (num != 28) && (btnMapAnterior != 30) && (num != 31) && (btnMapAnterior != 37) && (num != 38) && (btnMapAnterior != 40) && (btnMapAnterior != -1)) boxesImages[num - 1].sprite = transparente;
                    }

                    //M05
                    if (num == 2)//A0
                    {
                        DesactiveBoxes(num);
                        boxes[3].interactable = true;
                        boxes[25].interactable = true;
                    }
                    else if (num == 6)//A1
                    {
                        DesactiveBoxes(num);
                        boxes[7].interactable = true;

                        if (btnMapAnterior == 27)
                        {
                            boxesImages[27].sprite = transparente;
                        }
                    }
                    else if (num == 25)//A2
                    {
                        boxesImages[2].sprite = transparente;
                    }
                    else if (num == 27)
                    {
                        DesactiveBoxes(num);
                        boxes[6].interactable = true;
                    }

                    //M05_2
                    if (num == 9)//A0_2
                    {
                        DesactiveBoxes(num);
                        boxes[10].interactable = true;
                        boxes[28].interactable = true;
                        boxes[31].interactable = true;
                    }
                    else if (num == 17)//A1_2
                    {
                        DesactiveBoxes(num);
                        boxes[18].interactable = true;

                        if (btnMapAnterior == 30)
                        {
                            boxesImages[30].sprite = transparente;
                        }

                        if (btnMapAnterior == 37)
                        {
                            boxesImages[37].sprite = transparente;
                        }
                    }
                    else if ((num == 28) || (num == 31))//A2_2
                    {
                        boxesImages[9].sprite = transparente;
                    }
                    else if ((num == 30) || (num == 37))
                    {
                        DesactiveBoxes(num);
                        boxes[17].interactable = true;
                    }

                    //M05_3
                    if (num == 19)//A0_3
                    {
                        DesactiveBoxes(num);
                        boxes[20].interactable = true;
                        boxes[38].interactable = true;
                    }
                    else if (num == 23)//A1_3
                    {
                        DesactiveBoxes(num);
                        boxes[24].interactable = true;

                        if (btnMapAnterior == 40)
                        {
                            boxesImages[40].sprite = transparente;
                        }
                    }
                    else if (num == 38)//A2_3
                    {
                        boxesImages[19].sprite = transparente;
                    }
                    else if (num == 40)
                    {
                        DesactiveBoxes(num);
                        boxes[23].interactable = true;
                    }
                    ActiveEvent(num);
                    break;

                // Unknown ruins names fall through here with no change to sprites or buttons.
                default:
                    break;
            }
        }

        // Written last so that every check above sees the press before this one. On the next call,
        // a merge node uses this value to know which branch end to clear, and the exclusions use
        // it to skip the plain num - 1 clear.
        btnMapAnterior = num;//Asignamos el botón actual a anterior para la próxima vez
    }
}
