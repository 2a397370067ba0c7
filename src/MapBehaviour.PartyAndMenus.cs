/*
 * Applies a party leader's passive bonus to the four ally slots on the map screen, and keeps the
 * map's ally widgets and its item and event popups in step with shared game state. AllyPassives
 * reads the leader's slot index from DataBase and clears the run-wide bonus values stored there.
 * Keyed on the leader's Id, it then adds the leader's Passive number to stats of every filled slot
 * in InitManager.allies, and may set one or two of the cleared values. Whenever max HP or current
 * HP change, ActuHPAlliesMap rewrites the HP labels from those same two sources, so it must run
 * after the change. ActuAlliesPortrait picks portrait and HP-bar sprites per slot, while EventsBG
 * and CloseMenus share obtainedItemFlag and eventFlag: the first reveals a popup's children once
 * its background is fully opaque, the second hides and resets them.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class MapBehaviour : MonoBehaviour
{   
/// <summary>
/// Aplica el efecto de la dote activa sobre los aliados
/// </summary>
    private void AllyPassives(){
        // A leader index of 0 or below skips the whole method: the bonus values in DataBase are
        // neither cleared nor set, and no stat changes. A positive index is used as-is to read
        // InitManager.allies[DataBase.allyLeader], and the switch and every Passive read below
        // need that slot to be non-null.
        if (DataBase.allyLeader>0)
        {    
            // These eleven values are zeroed first, so after the switch only the one or two that
            // the chosen case sets are non-zero, and an earlier leader's trap, loot, gold, event
            // or healing value does not carry over. The stat additions below are not undone here,
            // though: each call adds Passive to Armor, Hp, maxHP and the other stats again.
            DataBase.randomExtraLoot=0;
            DataBase.randomHealAfterLoot=0;
            DataBase.randomAvoidTrap=0;
            DataBase.noCombatAfterEvent=0;
            DataBase.combatAfterEvent=0;
            DataBase.extraLoot=0;
            DataBase.healAfterLoot=0;
            DataBase.extraGold=0;
            DataBase.lessDmgTrap=0;
            DataBase.avoidTrap=0;
            DataBase.healingIncrease=0;         
            // Cases are chosen by the leader's Id, not by its slot. Every case reads its amount
            // from the leader's own Passive, and most add it to each filled slot from 0 to 3, the
            // leader's own slot included. Case order has no effect because every case ends in
            // break.
            switch (InitManager.allies[DataBase.allyLeader].Id)
            {
                // Example: with Passive 3 and allies in slots 0, 1 and 3, each of those three
                // gains 3 Armor and the empty slot 2 is left alone. Ids 17 and 30 do exactly the
                // same with no other effect.
                case 1:
                    for (int i = 0; i < 4; i++)
                    {
                        // The party has four fixed slots and an empty slot holds null, so every
                        // loop in this switch checks before touching a slot's stats or its maxHP
                        // entry.
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Armor += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                // Accuracy rises by Passive for every filled slot. Ids 5, 10, 14, 18, 21, 27 and
                // 36 do exactly this and nothing else.
                case 2:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                // Initiative and Dodge both rise by the same Passive amount, e.g. Passive 2 gives
                // +2 to each. Ids 19, 28 and 37 are identical.
                case 3:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                // Critical only, by Passive. Ids 20 and 40 match this case exactly.
                case 4:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                // Same Accuracy-only effect as Id 2.
                case 5:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                // Initiative only, by Passive. Id 22 is identical.
                case 6:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                // Raises max HP, current HP and Armor by Passive. Ids 13, 23 and 38 do the same,
                // and Ids 9 and 54 add a further DataBase value on top.
                case 7:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            // maxHP is raised together with Hp, so an ally keeps the same gap
                            // below the cap. Example: at 20 / 30 with Passive 4, the ally becomes
                            // 24 / 34.
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    // The labels are refreshed only after the loop, once every slot's Hp and maxHP
                    // hold their new values.
                    ActuHPAlliesMap();
                    break;
                case 8:
                    // healingIncrease is assigned, not added to, so it ends up holding exactly
                    // this leader's Passive. No ally stat changes in this case. Ids 12, 24, 26 and
                    // 35 behave the same.
                    DataBase.healingIncrease = InitManager.allies[DataBase.allyLeader].Passive;
                    break;
                case 17:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Armor += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 18:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 19:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 20:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 21:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 22:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                // Same three stats as Id 7.
                case 23:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                        // Here the label refresh sits inside the loop and runs once per slot. Each
                        // pass rewrites every filled slot's label from current values, so after
                        // the last pass the labels match those of the other HP cases.
                        ActuHPAlliesMap();
                    }
                    break;
                case 24:
                    DataBase.healingIncrease = InitManager.allies[DataBase.allyLeader].Passive;
                    break;
                // Raises max HP and current HP by Passive with no other stat. Ids 34, 42, 46, 51
                // and 55 are identical.
                case 25:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    ActuHPAlliesMap();
                    break;
                case 26:
                    DataBase.healingIncrease = InitManager.allies[DataBase.allyLeader].Passive;
                    break;
                case 27:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 28:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 34:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    ActuHPAlliesMap();
                    break;
                case 35:
                    DataBase.healingIncrease = InitManager.allies[DataBase.allyLeader].Passive;
                    break;
                case 36:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 37:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;

                // Stats as in Id 7, plus a fixed lessDmgTrap of 15 that does not depend on
                // Passive. lessDmgTrap was zeroed above, so 15 is the only value it holds after
                // this leader.
                case 9:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    DataBase.lessDmgTrap = 15;
                    ActuHPAlliesMap();
                    break;
                case 10:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                // Critical by Passive, plus a fixed extraGold of 10.
                case 11:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    DataBase.extraGold=10;
                    break;
                case 12:
                    DataBase.healingIncrease = InitManager.allies[DataBase.allyLeader].Passive;
                    break;
                case 38:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    ActuHPAlliesMap();
                    break;
                // Accuracy by Passive, plus a fixed avoidTrap of 15.
                case 39:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    DataBase.avoidTrap=15;
                    break;
                case 40:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                // No ally stat changes. healingIncrease takes the Passive value and healAfterLoot
                // is fixed at 10.
                case 41:
                    DataBase.healingIncrease = InitManager.allies[DataBase.allyLeader].Passive;
                    DataBase.healAfterLoot=10;
                    break;
                case 42:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    ActuHPAlliesMap();
                    break;
                // Initiative and Accuracy both rise by Passive. Id 47 is identical.
                case 43:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                // Max HP, current HP and Critical rise by Passive. Id 48 is identical.
                case 44:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Critical += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    ActuHPAlliesMap();
                    break;
                // Critical by Passive, plus a fixed extraLoot of 10. Id 49 is identical.
                case 45:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    DataBase.extraLoot=10;
                    break;
                case 46:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    ActuHPAlliesMap();
                    break;
                case 47:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 48:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Critical += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    ActuHPAlliesMap();
                    break;
                case 49:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    DataBase.extraLoot=10;
                    break;

                case 13:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    ActuHPAlliesMap();
                    break;
                case 14:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                // Critical and Dodge by Passive, plus a fixed avoidTrap of 25.
                case 15:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    DataBase.avoidTrap=25;
                    break;
                // healingIncrease is set before the loop that adds Initiative, and healAfterLoot
                // is fixed at 20. Ids 52 and 57 do the first two steps without healAfterLoot, and
                // Id 68 adds extraLoot 10 instead.
                case 16:
                    DataBase.healingIncrease = InitManager.allies[DataBase.allyLeader].Passive;
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    DataBase.healAfterLoot=20;
                    break;
                // Armor by Passive, plus a fixed extraGold of 20.
                case 50:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Armor += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    DataBase.extraGold=20;
                    break;
                case 51:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    ActuHPAlliesMap();
                    break;
                case 52:
                    DataBase.healingIncrease = InitManager.allies[DataBase.allyLeader].Passive;
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                // Critical and Initiative by Passive, plus lessDmgTrap 25. Id 67 gives the same
                // two stats without the trap value.
                case 53:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    DataBase.lessDmgTrap=25;
                    break;
                // Same stats as Id 7, plus extraLoot 10. The labels are refreshed before extraLoot
                // is set, and that order does not matter because the refresh reads only HP values.
                case 54:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    ActuHPAlliesMap();
                    DataBase.extraLoot=10;
                    break;
                case 55:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    ActuHPAlliesMap();
                    break;
                // Accuracy by Passive, plus a fixed noCombatAfterEvent of 10.
                case 56:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    DataBase.noCombatAfterEvent=10;
                    break;
                case 57:
                    DataBase.healingIncrease = InitManager.allies[DataBase.allyLeader].Passive;
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;

                // Armor by Passive, plus lessDmgTrap 25. Id 74 is the same with lessDmgTrap 30.
                case 65:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Armor += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    DataBase.lessDmgTrap=25;
                    break;
                // Critical and Dodge by Passive, plus extraGold 20. Ids 58 and 59 share the stats
                // but set lessDmgTrap 30 and extraLoot 10 instead.
                case 66:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    DataBase.extraGold=20;
                    break;
                case 67:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 68:
                    DataBase.healingIncrease = InitManager.allies[DataBase.allyLeader].Passive;
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    DataBase.extraLoot=10;
                    break;

                // From here some cases add a fixed offset to Passive. Here Dodge gets Passive + 1:
                // with Passive 4, Initiative rises by 4 and Dodge by 5. extraLoot is then fixed at
                // 10. Id 75 gives the same stats without extraLoot.
                case 29:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge += (InitManager.allies[DataBase.allyLeader].Passive+1);
                        }
                    }
                    DataBase.extraLoot=10;
                    break;
                case 30:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Armor += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                // Both maxHP and Hp get Passive + 1. Example: at 30 / 30 with Passive 3, the ally
                // becomes 34 / 34. healingIncrease takes plain Passive, and noCombatAfterEvent is
                // fixed at 15. Id 77 is identical.
                case 31:
                    DataBase.healingIncrease = InitManager.allies[DataBase.allyLeader].Passive;
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] += (InitManager.allies[DataBase.allyLeader].Passive+1);
                            InitManager.allies[i].Hp += (InitManager.allies[DataBase.allyLeader].Passive+1);
                        }
                    }
                    DataBase.noCombatAfterEvent=15;
                    ActuHPAlliesMap();
                    break;
                // Critical gets Passive - 3, so with Passive 5 an ally gains 5 Accuracy and 2
                // Critical. With Passive 2 the Critical change is -1. Id 76 is identical, and Id
                // 62 adds extraGold 30.
                case 32:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Critical += (InitManager.allies[DataBase.allyLeader].Passive-3);
                        }
                    }
                    break;

                case 58:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    DataBase.lessDmgTrap=30;
                    break;
                case 59:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    DataBase.extraLoot=10;
                    break;
                // Armor gets Passive - 2, so Passive 4 gives +4 max HP, +4 current HP and +2
                // Armor.
                case 60:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor += (InitManager.allies[DataBase.allyLeader].Passive-2);
                        }
                    }
                    ActuHPAlliesMap();
                    break;
                // Dodge by Passive. This is the one case that sets randomAvoidTrap, here to 30.
                case 61:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Dodge += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    DataBase.randomAvoidTrap = 30;
                    break;
                case 62:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Critical += (InitManager.allies[DataBase.allyLeader].Passive-3);
                        }
                    }
                    DataBase.extraGold=30;
                    break;
                case 63:
                    DataBase.healingIncrease = InitManager.allies[DataBase.allyLeader].Passive;
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp += (InitManager.allies[DataBase.allyLeader].Passive+1);
                        }
                    }
                    ActuHPAlliesMap();
                    break;

                // Critical gets Passive and Armor gets Passive - 1, so Passive 4 gives +4 Critical
                // and +3 Armor. extraLoot is fixed at 15.
                case 69:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor += (InitManager.allies[DataBase.allyLeader].Passive-1);
                        }
                    }
                    DataBase.extraLoot=15;
                    ActuHPAlliesMap();
                    break;
                
                case 74:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Armor += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    DataBase.lessDmgTrap=30;
                    break;
                case 75:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge += (InitManager.allies[DataBase.allyLeader].Passive+1);
                        }
                    }
                    break;
                case 76:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Critical += (InitManager.allies[DataBase.allyLeader].Passive-3);
                        }
                    }
                    break;
                case 77:
                    DataBase.healingIncrease = InitManager.allies[DataBase.allyLeader].Passive;
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive+1;
                            InitManager.allies[i].Hp += (InitManager.allies[DataBase.allyLeader].Passive+1);
                        }
                    }
                    DataBase.noCombatAfterEvent=15;
                    ActuHPAlliesMap();
                    break;

                // Four stats with different offsets. Passive 5 gives +5 max HP, +5 current HP, +3
                // Armor and +6 Critical. This is the one case that sets combatAfterEvent, here to
                // 15.
                case 33:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor += (InitManager.allies[DataBase.allyLeader].Passive-2);
                            InitManager.allies[i].Critical += (InitManager.allies[DataBase.allyLeader].Passive+1);
                        }
                    }
                    DataBase.combatAfterEvent=15;
                    ActuHPAlliesMap();
                    break;

                // Passive 4 gives +4 Critical, +2 Initiative and +5 Dodge. lessDmgTrap is fixed at
                // 35.
                case 64:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive-2;
                            InitManager.allies[i].Dodge += InitManager.allies[DataBase.allyLeader].Passive+1;
                        }
                    }
                    DataBase.lessDmgTrap=35;
                    break;

                // Passive 5 gives +5 max HP, +5 current HP, +2 Armor and +4 Critical. extraGold is
                // fixed at 30.
                case 70:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor += (InitManager.allies[DataBase.allyLeader].Passive-3);
                            InitManager.allies[i].Critical += (InitManager.allies[DataBase.allyLeader].Passive-1);
                        }
                    }
                    DataBase.extraGold=30;
                    ActuHPAlliesMap();
                    break;
                // Dodge gets Passive + 2, so Passive 3 gives +3 Critical, +3 Initiative and +5
                // Dodge. extraLoot is fixed at 20.
                case 71:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge += (InitManager.allies[DataBase.allyLeader].Passive+2);
                        }
                    }
                    DataBase.extraLoot=20;
                    break;
                // Critical gets Passive - 2 here, while Id 78 below gives Passive + 2 with
                // otherwise identical stats and lessDmgTrap 35. With Passive 3 that is +1 Critical
                // here against +5 there.
                case 72:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Critical += (InitManager.allies[DataBase.allyLeader].Passive-2);
                            InitManager.allies[i].Dodge += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    DataBase.lessDmgTrap=35;
                    break;
                // Passive 3 gives +4 max HP, +4 current HP and +5 Initiative. healingIncrease
                // takes plain Passive, and healAfterLoot is fixed at 20. The HP labels are not
                // refreshed in this case.
                case 73:
                    DataBase.healingIncrease = InitManager.allies[DataBase.allyLeader].Passive;
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive+1;
                            InitManager.allies[i].Hp += (InitManager.allies[DataBase.allyLeader].Passive+1);
                            InitManager.allies[i].Initiative += (InitManager.allies[DataBase.allyLeader].Passive+2);
                        }
                    }
                    DataBase.healAfterLoot=20;
                    break;

                case 78:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Critical += (InitManager.allies[DataBase.allyLeader].Passive+2);
                            InitManager.allies[i].Dodge += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    DataBase.lessDmgTrap=35;
                    break;

                // An Id with no case changes no stat and leaves all eleven DataBase values at the
                // zero set above.
                default:
                    break;
            }
        }      
       
    }

    /// <summary>
    /// For each filled slot, writes current HP over that slot's maxHP entry, e.g. Hp 24 with
    /// DataBase.maxHP[2] of 34 shows "24 / 34". Labels for empty slots keep whatever text they had.
    /// alliesHP, DataBase.maxHP and InitManager.allies are all read by the same slot index 0 to 3.
    /// </summary>
    private void ActuHPAlliesMap()
    {
        for (int i = 0; i < 4; i++)
        {
            if (InitManager.allies[i] != null)
            {
                alliesHP[i].text = InitManager.allies[i].Hp + " / " + DataBase.maxHP[i];
            }
        }
    }

    /// <summary>
    /// portraits is indexed directly by ally Id, so it needs an entry for every Id in use; index 0
    /// is the empty-slot picture. HPBars holds one bar per class at 0 to 3 and the empty-slot bar
    /// at 4.
    /// </summary>
    private void ActuAlliesPortrait()
    {
        for (int i = 0; i < 4; i++)
        {
            if (InitManager.allies[i]!=null)
            {
                alliesPortrait[i].sprite = portraits[InitManager.allies[i].Id];
                // The class string is matched exactly and case-sensitively. A class outside the
                // four listed leaves that slot's bar sprite as it was, while the portrait above
                // still updates.
                switch (InitManager.allies[i].Class)
                {
                    case "STR":
                    alliesHPBar[i].sprite = HPBars[0];
                        break;
                    case "DEX":
                    alliesHPBar[i].sprite = HPBars[1];
                        break;
                    case "RNG":
                    alliesHPBar[i].sprite = HPBars[2];
                        break;
                    case "WIS":
                    alliesHPBar[i].sprite = HPBars[3];
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Empty slots get the shared placeholder portrait and bar, so a slot that has just
                // been emptied does not keep its former ally's pictures.
                alliesPortrait[i].sprite = portraits[0];
                alliesHPBar[i].sprite = HPBars[4];
            }
            

        }
    }

    /// <summary>
    /// Each flag marks a popup whose background is fading in. While the background's alpha is below
    /// 1 a call does nothing and the flag stays set, so this has to be called repeatedly until the
    /// fade completes.
    /// </summary>
    private void EventsBG()
    {
        if (obtainedItemFlag)
        {
            // This is an exact float comparison: a fade that ends at 0.99 never passes it, so the
            // background's alpha must finish at exactly 1.
            if(ObtainedItemGameObject.GetComponent<Image>().color.a==1)
            {
                for (int i = 0; i < ObtainedItemGameObjects.Length; i++)
                {
                    ObtainedItemGameObjects[i].SetActive(true);
                }
                // Clearing the flag makes the children switch on only once per opening, even
                // though the background stays opaque on later calls.
                obtainedItemFlag=false;
            }
        }

        if (eventFlag)
        {
            // For the event popup, the alpha is read from the Image on the same object as
            // eventBGAnimator.
            if(eventBGAnimator.GetComponent<Image>().color.a==1)
            {
                for (int i = 0; i < EventGameObjects.Length; i++)
                {
                    EventGameObjects[i].SetActive(true);
                }
                eventFlag=false;
            }
        }
    }

    /// <summary>
    /// num 0 closes the obtained-item popup and num 1 closes the event popup; any other value does
    /// nothing.
    /// </summary>
    public void CloseMenus(int num)
    {
        switch (num)
        {
            // cerrar el Obtained Item
            case 0:
                // Clearing the flag first stops EventsBG from switching the children back on while
                // the background's alpha still reads 1.
                obtainedItemFlag = false;
                for (int i = 0; i < ObtainedItemGameObjects.Length; i++)
                {
                ObtainedItemGameObjects[i].SetActive(false);
                }
                // Removing both animator controllers means the next opening has to assign them
                // again before anything animates.
                ObtainedItemAnimator.runtimeAnimatorController = null;
                ObtainedItemBGAnimator.runtimeAnimatorController = null;
                ObtainedItem.sprite = transparente;
                ObtainedItemText.text = string.Empty;
                ObtainedItemGameObject.SetActive(false);
                ObtainedItemGameObjectBG.SetActive(false);    
                // Alpha goes back to 0, so the next opening starts transparent and EventsBG's
                // alpha test fails until the fade-in completes again.
                ObtainedItemGameObject.GetComponent<Image>().color = new Color(1, 1, 1, 0);       
                break;
            // cerrar los eventos
            case 1:
                CloseEvents();
                // cerrar las opciones del evento
                for (int i = 0; i < 3; i++)
                {
                // Each of the three event option slots has its overlay hidden, and its button
                // image and text are restored to opaque white, so the next event opens with the
                // options in their default look.
                eventButtonsTransparente[i].SetActive(false);
                eventOptionsBtnFunction[i].GetComponent<Image>().color = new Color(1, 1, 1, 1);
                eventOptions[i].color = new Color(1, 1, 1, 1);
                }
                break;
            default:
                break;
        }
    }

}
