/*
 * Ends a battle and resets state for the next one. At the start of a combatant's turn,
 * DesactiveSpells counts down that slot's timed statuses and applies damage over time. It stops
 * early and passes the turn if that damage kills the combatant. Victory, VictoryLS and Defeat each
 * call NormalCombat to grant rewards, then reveal the result panel after a delay. LastScreenCaller
 * shows an ad and starts LastScreen. LastScreen settles quest progress, shows the final summary,
 * and restores party HP, inventories and the static battle tables in DataBase, InitManager and
 * EnemyManager.
 */
using System;
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class TurnBehaviour : MonoBehaviour
{
    //Buff&Debuffs
    private IEnumerator DesactiveSpells()
    {
        // All status counters here are arrays indexed by the acting slot, activeTurn. For Guard,
        // the counter belongs to the protector, not to the protected target. A positive counter is
        // decremented and its on-screen turn number refreshed through NumberTurnsStatesController.
        if (scriptActionBehaviour.turnsProtect[activeTurn] > 0)
        {
            scriptActionBehaviour.turnsProtect[activeTurn]--;
            // targetProtector[i] holds the slot guarding target i, so this loop refreshes the
            // Guard counter on every target this slot is protecting.
            for (int i = 0; i < ActionBehaviour.targetProtector.Length; i++)
            {
                if (ActionBehaviour.targetProtector[i] == activeTurn)
                {
                    scriptActionBehaviour.NumberTurnsStatesController(i, "Guard");
                }
            }
        }

        // This check runs on every turn, not only when the counter has just dropped from 1 to 0. A
        // slot whose guard ran out earlier repeats the removal pass each turn for any target still
        // listed with it as protector. For each such target, the Guard counter and icon are
        // cleared and Protect(activeTurn, i) is called.
        if (scriptActionBehaviour.turnsProtect[activeTurn] == 0)
        {
            for (int i = 0; i < ActionBehaviour.targetProtector.Length; i++)
            {
                if (ActionBehaviour.targetProtector[i] == activeTurn)
                {
                    scriptActionBehaviour.DesactivaNumberTurnsStates(i, "Guard");
                    scriptActionBehaviour.DesactiveStatesImage(i,"Guard");
                    scriptActionBehaviour.Protect(activeTurn, i);
                }
            }
        }

        // Buff counters are decremented before the expiry checks below run. A buff with 1 turn
        // left goes 1 to 0 here and is removed in the same call, so it never shows a 0 counter.
        if (scriptActionBehaviour.turnsBuffDmg[activeTurn] > 0)
        {
            scriptActionBehaviour.turnsBuffDmg[activeTurn]--;
            scriptActionBehaviour.NumberTurnsStatesController(activeTurn,"AtkUp");
        }

        if (scriptActionBehaviour.turnsBuffArmor[activeTurn] > 0)
        {
            scriptActionBehaviour.turnsBuffArmor[activeTurn]--;
            scriptActionBehaviour.NumberTurnsStatesController(activeTurn,"DefUp");
        }

        if (scriptActionBehaviour.turnsBuffCritic[activeTurn] > 0)
        {
            scriptActionBehaviour.turnsBuffCritic[activeTurn]--;
            scriptActionBehaviour.NumberTurnsStatesController(activeTurn,"CriticUp");
        }

        // The expiry block fires whenever the counter is 0, including turns on which this slot
        // never had the buff. Buff(activeTurn, 0, "dmg") and the icon removal therefore run on
        // every such turn.
        if (scriptActionBehaviour.turnsBuffDmg[activeTurn] == 0)
        {
            scriptActionBehaviour.DesactivaNumberTurnsStates(activeTurn, "AtkUp");
            scriptActionBehaviour.Buff(activeTurn, 0, "dmg");
            scriptActionBehaviour.DesactiveStatesImage(activeTurn, "AtkUp");
        }

        if (scriptActionBehaviour.turnsBuffArmor[activeTurn] == 0)
        {
            scriptActionBehaviour.DesactivaNumberTurnsStates(activeTurn, "DefUp");
            scriptActionBehaviour.Buff(activeTurn, 0, "armor");
            scriptActionBehaviour.DesactiveStatesImage(activeTurn, "DefUp");
        }

        if (scriptActionBehaviour.turnsBuffCritic[activeTurn] == 0)
        {
            scriptActionBehaviour.DesactivaNumberTurnsStates(activeTurn, "CriticUp");
            scriptActionBehaviour.Buff(activeTurn, 0, "critic");
            scriptActionBehaviour.DesactiveStatesImage(activeTurn, "CriticUp");
        }

        // Debuffs follow the same decrement-then-expire pattern as the buffs, using the AtkDown,
        // DefDown and CriticDown labels with Debuff(..., 0, ...).
        if (scriptActionBehaviour.turnsDebuffDmg[activeTurn] > 0)
        {
            scriptActionBehaviour.turnsDebuffDmg[activeTurn]--;
            scriptActionBehaviour.NumberTurnsStatesController(activeTurn,"AtkDown");
        }

        if (scriptActionBehaviour.turnsDebuffArmor[activeTurn] > 0)
        {
            scriptActionBehaviour.turnsDebuffArmor[activeTurn]--;
            scriptActionBehaviour.NumberTurnsStatesController(activeTurn, "DefDown");
        }

        if (scriptActionBehaviour.turnsDebuffCritic[activeTurn] > 0)
        {
            scriptActionBehaviour.turnsDebuffCritic[activeTurn]--;
            scriptActionBehaviour.NumberTurnsStatesController(activeTurn, "CriticDown");
        }

        if (scriptActionBehaviour.turnsDebuffDmg[activeTurn] == 0)
        {
            scriptActionBehaviour.DesactivaNumberTurnsStates(activeTurn, "AtkDown");
            scriptActionBehaviour.Debuff(activeTurn, 0, "dmg");
            scriptActionBehaviour.DesactiveStatesImage(activeTurn, "AtkDown");
        }

        if (scriptActionBehaviour.turnsDebuffArmor[activeTurn] == 0)
        {
            scriptActionBehaviour.DesactivaNumberTurnsStates(activeTurn, "DefDown");
            scriptActionBehaviour.Debuff(activeTurn, 0, "armor");
            scriptActionBehaviour.DesactiveStatesImage(activeTurn, "DefDown");
        }

        if (scriptActionBehaviour.turnsDebuffCritic[activeTurn] == 0)
        {
            scriptActionBehaviour.DesactivaNumberTurnsStates(activeTurn, "CriticDown");
            scriptActionBehaviour.Debuff(activeTurn, 0, "critic");
            scriptActionBehaviour.DesactiveStatesImage(activeTurn, "CriticDown");
        }

        // Damage over time is handled before the counter is decremented, so a poison with 1 turn
        // left still triggers once before it expires. Slots 0 to 3 are allies in
        // InitManager.allies. Slots 4 and up are enemies at EnemyManager.enemies[turno - 4]; for
        // example, slot 6 maps to enemy index 2.
        if (scriptActionBehaviour.turnsPoison[activeTurn] > 0)
        {
            // turno keeps the slot index for the branch below, which may yield and call
            // ChangeTurn.
            int turno = activeTurn;
            scriptActionBehaviour.States(turno, 0, "Poison", 0);
            if (turno < 4)
            {
                // Text code 5 is passed to ManageTexts for poison. The bleed block uses 9 and the
                // fire block uses 7.
                scriptAllyBehaviour.ManageTexts(5, turno);
                // An empty slot skips the HP check entirely, so neither a bar update nor a death
                // is processed for it.
                if (InitManager.allies [turno] != null)
                {
                    if (InitManager.allies [turno].Hp > 0)
                    {
                        scriptGuiBehaviour.UpdateAllyHP(turno, true);
                    } else
                    {
                        // When the tick leaves the combatant at 0 HP or less, the coroutine waits
                        // 1 second, calls IsDead and ChangeTurn, then stops. Everything after this
                        // point is skipped for the slot: its poison counter is not decremented,
                        // and later bleed, fire and stun handling and the final text reset do not
                        // run.
                        yield return new WaitForSeconds(1f);
                        scriptActionBehaviour.IsDead(turno);
                        ChangeTurn();
                        yield break;
                    }
                }
            } else
            {
                scriptEnemyBehaviour.ManageTexts(5, turno);
                if (EnemyManager.enemies [turno - 4] != null)
                {
                    if (EnemyManager.enemies [turno - 4].Hp > 0)
                    {
                        scriptGuiBehaviour.UpdateEnemyHP(turno - 4);
                    } else
                    {
                        // Same death handling as the ally branch, keyed by the full slot number
                        // turno rather than the enemy index.
                        yield return new WaitForSeconds(1f);
                        scriptActionBehaviour.IsDead(turno);
                        ChangeTurn();
                        yield break;
                    }
                }
            }
        }

        // The decrement comes after the damage block, so it is reached only when the combatant
        // survived or the slot was empty.
        if (scriptActionBehaviour.turnsPoison[activeTurn] > 0)
        {
            scriptActionBehaviour.turnsPoison[activeTurn]--;
            scriptActionBehaviour.NumberTurnsStatesController(activeTurn,"Poison");
        }

        if (scriptActionBehaviour.turnsPoison[activeTurn] == 0)
        {
            scriptActionBehaviour.DesactivaNumberTurnsStates(activeTurn,"Poison");
            // On expiry, States is called with the same arguments as the per-turn call above. The
            // counter display and icon for Poison are cleared alongside it.
            scriptActionBehaviour.States(activeTurn, 0, "Poison", 0);
            scriptActionBehaviour.DesactiveStatesImage(activeTurn, "Poison");
        }


        // Bleed repeats the poison structure with text code 9. Statuses are processed in the order
        // poison, bleed, fire, so a death from poison ends the call before bleed or fire is
        // applied.
        if (scriptActionBehaviour.turnsBleeding[activeTurn] > 0)
        {
            int turno = activeTurn;
            scriptActionBehaviour.States(turno, 0, "Bleed", 0);
            if (turno < 4)
            {
                scriptAllyBehaviour.ManageTexts(9, turno);
                if (InitManager.allies [turno] != null)
                {
                    if (InitManager.allies [turno].Hp > 0)
                    {
                        scriptGuiBehaviour.UpdateAllyHP(turno, true);
                    } else
                    {
                        yield return new WaitForSeconds(1f);
                        scriptActionBehaviour.IsDead(turno);
                        ChangeTurn();
                        yield break;
                    }
                }
            } else
            {
                scriptEnemyBehaviour.ManageTexts(9, turno);
                if (EnemyManager.enemies [turno - 4] != null)
                {
                    if (EnemyManager.enemies [turno - 4].Hp > 0)
                    {
                        scriptGuiBehaviour.UpdateEnemyHP(turno - 4);
                    } else
                    {
                        yield return new WaitForSeconds(1f);
                        scriptActionBehaviour.IsDead(turno);
                        ChangeTurn();
                        yield break;
                    }
                }
            }
        }

        // Bleed counter decrement and expiry, mirroring poison.
        if (scriptActionBehaviour.turnsBleeding[activeTurn] > 0)
        {
            scriptActionBehaviour.turnsBleeding[activeTurn]--;
            scriptActionBehaviour.NumberTurnsStatesController(activeTurn,"Bleed");

        }
        if (scriptActionBehaviour.turnsBleeding[activeTurn] == 0)
        {
            scriptActionBehaviour.DesactivaNumberTurnsStates(activeTurn,"Bleed");
            scriptActionBehaviour.States(activeTurn, 0, "Bleed", 0);
            scriptActionBehaviour.DesactiveStatesImage(activeTurn, "Bleed");
        }

        // Fire repeats the same structure with text code 7.
        if (scriptActionBehaviour.turnsFire[activeTurn] > 0)
        {
            int turno = activeTurn;
            scriptActionBehaviour.States(turno, 0, "Fire", 0);
            if (turno < 4)
            {
                scriptAllyBehaviour.ManageTexts(7, turno);
                if (InitManager.allies [turno] != null)
                {
                    if (InitManager.allies [turno].Hp > 0)
                    {
                        scriptGuiBehaviour.UpdateAllyHP(turno, true);
                    } else
                    {
                        yield return new WaitForSeconds(1f);
                        scriptActionBehaviour.IsDead(turno);
                        ChangeTurn();
                        yield break;
                    }
                }
            } else
            {
                scriptEnemyBehaviour.ManageTexts(7, turno);
                if (EnemyManager.enemies [turno - 4] != null)
                {
                    if (EnemyManager.enemies [turno - 4].Hp > 0)
                    {
                        scriptGuiBehaviour.UpdateEnemyHP(turno - 4);
                    } else
                    {
                        yield return new WaitForSeconds(1f);
                        scriptActionBehaviour.IsDead(turno);
                        ChangeTurn();
                        yield break;
                    }
                }
            }
        }

        if (scriptActionBehaviour.turnsFire[activeTurn] > 0)
        {
            scriptActionBehaviour.turnsFire[activeTurn]--;
            scriptActionBehaviour.NumberTurnsStatesController(activeTurn, "Fire");
        }

        if (scriptActionBehaviour.turnsFire[activeTurn] == 0)
        {
            scriptActionBehaviour.DesactivaNumberTurnsStates(activeTurn,"Fire");
            scriptActionBehaviour.States(activeTurn, 0,"Fire", 0);
            scriptActionBehaviour.DesactiveStatesImage(activeTurn, "Fire");
        }

        // The slot index is copied before the 1-second wait, so the stun cleanup targets the slot
        // that was stunned even if activeTurn changes during the wait.
        int activeTurnTemp = activeTurn;
        if (ActionBehaviour.stuned[activeTurn])
        {
            yield return new WaitForSeconds(1f);
            ActionBehaviour.stuned[activeTurnTemp] = false;
            scriptActionBehaviour.DesactivaNumberTurnsStates(activeTurnTemp, "Stun");
            scriptActionBehaviour.DesactiveStatesImage(activeTurnTemp, "Stun");
            // ChangeTurn does not end this coroutine. Execution continues to the final wait below,
            // and that text reset reads activeTurn as it stands after the turn change.
            ChangeTurn();
        }

        // After another second, the acting side's text is reset with code -1. In the enemy branch,
        // activeTurn + 4 is passed to ManageTexts.
        yield return new WaitForSeconds(1f);
        if (enemyTurn)
            scriptEnemyBehaviour.ManageTexts(-1, activeTurn + 4);                
        else
            scriptAllyBehaviour.ManageTexts(-1, activeTurn);
    }

    //Check obtained items Victory  
    private IEnumerator Victory()
    {        
        // NormalCombat runs first. It adds experience and currency, rolls the single item drop,
        // writes the reward texts and sprite, clears the enemy table and zeroes ally armor and
        // damage buffs. All of this happens before the panel appears.
        NormalCombat();
        // Removing the Animator controller stops the overlay's animation. raycastTarget = true
        // makes the overlay receive pointer raycasts, so UI elements behind it are not clicked.
        objetoTransparente.GetComponent<Animator>().runtimeAnimatorController = null;
        objetoTransparente.raycastTarget = true;
        BGVictoryDefeat.enabled = true;
        BGFinal.enabled = true;
        TitleVictory.enabled = true;

        // Quest flag 21 adds a ContinueQuest call on the active quest before it is completed.
        if (DataBase.questCompleted[21] == 1)
        {
            scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
        }

        // CompleteQuest and CompleteDailyQuest run on every victory regardless of any flags.
        // Deciding whether the active quest really is complete is left to scriptQuestBehaviour.
        scriptQuestBehaviour.CompleteQuest(DataBase.questActiveNum);
        scriptQuestBehaviour.CompleteDailyQuest(DataBase.dqid);

        // The title shows alone for 3 seconds before the separators, experience, gold and item
        // widgets are revealed together with the continue button.
        yield return new WaitForSeconds(3f);
        separators.SetActive (true);
        titleObtainedExp.SetActive(true);
        obtainedExp.gameObject.SetActive(true);
        goldImage.SetActive(true);
        titleObtainedItems.SetActive (true);
        ObtainedItems.gameObject.SetActive(true);
        continueBtn.SetActive (true);    
    }

    /// <summary>
    /// Identical to Victory, including the quest calls, except that it reveals continueBtnLS
    /// instead of continueBtn.
    /// </summary>
    private IEnumerator VictoryLS()
    {        
        NormalCombat();
        objetoTransparente.GetComponent<Animator>().runtimeAnimatorController = null;
        objetoTransparente.raycastTarget = true;
        BGVictoryDefeat.enabled = true;
        BGFinal.enabled = true;
        TitleVictory.enabled = true;

        if (DataBase.questCompleted[21] == 1)
        {
            scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
        }

        scriptQuestBehaviour.CompleteQuest(DataBase.questActiveNum);
        scriptQuestBehaviour.CompleteDailyQuest(DataBase.dqid);

        yield return new WaitForSeconds(3f);
        separators.SetActive (true);
        titleObtainedExp.SetActive(true);
        obtainedExp.gameObject.SetActive(true);
        goldImage.SetActive(true);
        titleObtainedItems.SetActive (true);
        ObtainedItems.gameObject.SetActive(true);
        continueBtnLS.SetActive (true);
    }

    /// <summary>
    /// Defeat also calls NormalCombat, so experience, currency and one item drop are granted even
    /// when the party loses. Unlike the victory coroutines, it makes no quest calls.
    /// </summary>
    private IEnumerator Defeat()
    {
        NormalCombat();
        objetoTransparente.GetComponent<Animator>().runtimeAnimatorController = null;
        objetoTransparente.raycastTarget = true;
        BGVictoryDefeat.enabled = true;
        BGFinal.enabled = true;
        TitleDefeat.enabled = true;
        yield return new WaitForSeconds(3f);
        separators.SetActive (true);   
        titleObtainedExp.SetActive(true);
        obtainedExp.gameObject.SetActive(true);
        goldImage.SetActive(true);
        titleObtainedItems.SetActive (true);
        ObtainedItems.gameObject.SetActive(true);
        // Defeat reveals the same continueBtnLS button as VictoryLS.
        continueBtnLS.SetActive(true);
    }

    /// <summary>
    /// The interstitial ad is requested before the coroutine starts, and nothing here waits for the
    /// ad to close.
    /// </summary>
    public void LastScreenCaller()
    {
        scriptInterstitialAds.ShowIntersitital();
        StartCoroutine(LastScreen());
    }

    private IEnumerator LastScreen()
    {
        // This counts the ally slots that are non-null at the moment the battle ends. The restore
        // loop further down refills empty slots from the roster, so this count must be taken
        // first. It decides whether victoryFS or defeatFS is shown.
        int alliesAlive = 0;
        for (int i = 0; i < 4; i++)
        {
            if (InitManager.allies[i] != null)
            {
                alliesAlive++;
            }            
        }
        
        //QuestCheck
        if (DataBase.questCompleted[22] == 1
            || DataBase.questCompleted[23] == 1 
            || DataBase.questCompleted[24] == 1
            || DataBase.questCompleted[25] == 1
            || DataBase.questCompleted[26] == 1
            || DataBase.questCompleted[27] == 1
            || DataBase.questCompleted[28] == 1
            || DataBase.questCompleted[45] == 1
            || DataBase.questCompleted[46] == 1
            || DataBase.questCompleted[47] == 1
            || DataBase.questCompleted[48] == 1
            || DataBase.questCompleted[49] == 1
            || DataBase.questCompleted[50] == 1
            || DataBase.questCompleted[51] == 1
            || DataBase.questCompleted[52] == 1
            || DataBase.questCompleted[53] == 1
            || DataBase.questCompleted[54] == 1
            || DataBase.questCompleted[55] == 1
            || DataBase.questCompleted[58] == 1
            || DataBase.questCompleted[59] == 1
            || DataBase.questCompleted[60] == 1
            || DataBase.questCompleted[61] == 1
            || DataBase.questCompleted[66] == 1
            || DataBase.questCompleted[90] == 1
            || DataBase.questCompleted[91] == 1
            || DataBase.questCompleted[92] == 1
            || DataBase.questCompleted[93] == 1
            || DataBase.questCompleted[101] == 1
            || DataBase.questCompleted[102] == 1
            || DataBase.questCompleted[103] == 1
            || DataBase.questCompleted[104] == 1
            || DataBase.questCompleted[105] == 1
            || DataBase.questCompleted[106] == 1
            || DataBase.questCompleted[107] == 1
            )
        {
            // If any one of the listed quest flags equals 1, the active quest is first continued
            // and then completed.
            scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
            scriptQuestBehaviour.CompleteQuest(DataBase.questActiveNum);
        }
        // Daily quest ids 18, 19 and 21 to 35 qualify; 20 is not listed. They are continued and
        // completed only when DataBase.dqc is 1.
        if (DataBase.dqid == 18 ||
            DataBase.dqid == 19 ||
            DataBase.dqid == 21 ||
            DataBase.dqid == 22 ||
            DataBase.dqid == 23 ||
            DataBase.dqid == 24 ||
            DataBase.dqid == 25 ||
            DataBase.dqid == 26 ||
            DataBase.dqid == 27 ||
            DataBase.dqid == 28 ||
            DataBase.dqid == 29 ||
            DataBase.dqid == 30 ||
            DataBase.dqid == 31 ||
            DataBase.dqid == 32 ||
            DataBase.dqid == 33 ||
            DataBase.dqid == 34 ||
            DataBase.dqid == 35 )
        {
            if (DataBase.dqc == 1)
            {
                scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                scriptQuestBehaviour.CompleteDailyQuest(DataBase.dqid);
            }
        }

        // Quest flag 20 completes the active quest without a ContinueQuest call.
        if (DataBase.questCompleted[20] == 1)
        {
            scriptQuestBehaviour.CompleteQuest(DataBase.questActiveNum);
        }

        objetoTransparente.GetComponent<Animator>().runtimeAnimatorController = null;
        objetoTransparente.raycastTarget = true;
        TitleDefeat.gameObject.SetActive(false);
        TitleVictory.gameObject.SetActive(false);
        separators.SetActive (false);
        titleObtainedExp.SetActive(false);
        obtainedExp.gameObject.SetActive(false);
        goldImage.SetActive(false);
        titleObtainedItems.SetActive (false);
        ObtainedItems.gameObject.SetActive(false);
        // Victory and Defeat switched the enabled flag on these Image components, but here their
        // GameObjects are deactivated. Enabling the component alone will not make them visible
        // again.
        BGVictoryDefeat.gameObject.SetActive(false);
        BGFinal.gameObject.SetActive(false);
        TitleDefeat.gameObject.SetActive(false);
        continueBtnLS.SetActive(false);
        BGLastScreen.SetActive(true);
        
        // The final summary screen appears 1.5 seconds after BGLastScreen is shown.
        yield return new WaitForSeconds(1.5f);
        // Active all in LS
        separatorsFS.SetActive(true);
        // The summary methods run before DataBase.experience, obtainedGold and the item tables are
        // reset below, so they still see this battle's accumulated values.
        ObtainedItemsLS();
        titleObtainedItemsFS.SetActive(true);
        ObtainedExp();
        titleObtainedExpFS.SetActive(true);
        ObtainedGoldfromTrash();
        obtainedGoldText.gameObject.SetActive(true);
        // At least one ally slot that was non-null at battle end shows the victory banner and
        // calls LevelCompleted. A fully empty party shows the defeat banner.
        if (alliesAlive > 0)
        {
            victoryFS.SetActive(true);
            LevelCompleted();
        }
        else
        {
            defeatFS.SetActive(true);
        }
        
        // Accumulated experience is cleared only after ObtainedExp has read it. The boss flag is
        // cleared so that NormalCombat uses the normal reward tier next time.
        DataBase.experience = 0;
        MapBehaviour.bossBattle = false;
        
        //Reset combat resources
        if(InitManager.items[0] != null)
        {
            // Each of the three battle item slots has its Uses counter zeroed before the slot
            // reference is dropped. An empty slot is skipped.
            InitManager.items[0].Uses = 0;
        }
        if(InitManager.items[1] != null)
        {
            InitManager.items[1].Uses = 0;
        }
        if(InitManager.items[2] != null)
        {
            InitManager.items[2].Uses = 0;
        }
        InitManager.items[0] = null;
        InitManager.items[1] = null;
        InitManager.items[2] = null;
        // DataBase.maxHP[i] holds the HP to restore for slot i and is set to -1 once used. An
        // empty slot is refilled when DataBase.alliesAlive[i] still holds an ally Id. A roster
        // entry with that Id must exist: FirstOrDefault returns null otherwise, and the Hp
        // assignment on the next line would throw.
        for (int i = 0; i < 4; i++)
        {
            if (InitManager.allies[i] != null)
            {
                InitManager.allies[i].Hp = DataBase.maxHP[i];
                DataBase.maxHP[i] = -1;
            }
            else if(DataBase.alliesAlive[i] != -1)
            {
                InitManager.allies[i] = InitManager.allyRoster.Where(p => p.Id == DataBase.alliesAlive[i]).FirstOrDefault();
                InitManager.allies[i].Hp = DataBase.maxHP[i];
                DataBase.maxHP[i] = -1;
            }
        }
        // RemoveAllyPassives runs after the restore loop, so any ally re-added from the roster is
        // already in InitManager.allies when it runs.
        RemoveAllyPassives();
        for (int i = 0; i < 4; i++)
        {
            if (InitManager.allies[i] != null)
            {
                InitManager.allies[i].BuffArmor = 0;
                InitManager.allies[i].DebuffArmor = 0;
                InitManager.allies[i].BuffDmg = 0;
                InitManager.allies[i].DebuffDmg = 0;
                // An ally that never died this battle shows its portrait, chosen by Id from
                // portraitSprites. One that died at least once shows the frame with a skull
                // overlay instead, without setting a portrait sprite.
                if (DataBase.alliesDeadOnce[i] == false)
                {
                    alliesFS[i].gameObject.SetActive(true);
                    alliesFS[i].sprite = scriptGuiBehaviour.portraitSprites[InitManager.allies[i].Id];
                }
                else
                {
                    alliesFS[i].gameObject.SetActive(true);
                    alliesSkull[i].SetActive(true);
                }
            }
        }

        // Per-battle reward counters are zeroed after the summary has displayed them.
        obtainedGold = 0;
        obtainedCandy = 0;
        obtainedSpecialEvents = 0;

        // The ascend, experience and trash item tables are filled with -1 in every entry.
        for (int i = 0; i < DataBase.ascendItems.Length; i++)
        {
            DataBase.ascendItems[i] = -1;
        } 
        for (int i = 0; i < DataBase.expItems.Length; i++)
        {
            DataBase.expItems[i] = -1;
        } 
        for (int i = 0; i < DataBase.trashItems.Length; i++)
        {
            DataBase.trashItems[i] = -1;
        }

        // The enemy table is emptied again here, even though NormalCombat already cleared it when
        // the result screen opened.
        for (int i = 0; i < EnemyManager.enemies.Length; i++)
        {
            EnemyManager.enemies[i] = null;
        }
        
        // The map event and quest event flags are cleared, and the back-to-lobby button is shown
        // as the last step.
        MapBehaviour.eventDone = false;
        GameQuestBehaviour.checkBoolEvents = false;
        backtolobbyBtn.SetActive(true);
    }

    private void NormalCombat()
    {
        
        // Maps 41 to 43 form a separate branch. Their currency reward goes to obtainedCandy
        // instead of obtainedGold, and experience has no map tier bonus.
        if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43)
        {
            // Both currency icons switch to sprite index 1 for this branch.
            currencyImage[0].sprite = currencySprites[1];
            currencyImage[1].sprite = currencySprites[1];
            int random = 0;
            int random1 = 0;
            int random2 = 0;
            int randomGold = 0;
            int randomItem = 0;
            int goldReward = 0;
            int candyReward = 0;
            // UnityEngine.Random.Range with int arguments excludes the maximum, so each roll is 0
            // to 99. These three rolls select the item drop below.
            random = UnityEngine.Random.Range(0, 100);
            random1 = UnityEngine.Random.Range(0, 100);
            random2 = UnityEngine.Random.Range(0, 100);
            switch (DataBase.difficulty)
            {
                case "Fácil":
                {
                    if (!MapBehaviour.bossBattle)
                    {
                        goldReward = 100;
                        // Range(0, 26) gives 0 to 25, so this branch can award zero candy. The
                        // main branch starts its ranges at 1.
                        randomGold = UnityEngine.Random.Range(0, 26);
                        candyReward = randomGold;
                    }
                    else
                    {
                        goldReward = 200;
                        randomGold = UnityEngine.Random.Range(0, 51);
                        candyReward = randomGold;
                    }

                    // Despite its name, goldReward is the experience amount. It is added to
                    // DataBase.experience and shown with " Exp.", while candyReward is what
                    // appears in goldObtained.
                    DataBase.experience += goldReward;
                    obtainedExp.text = goldReward + " Exp.";
                    obtainedCandy += candyReward;
                    goldObtained.text = candyReward.ToString();
                    // Drop table: random 21 to 99 (79%) gives a trash item, the first of the pair
                    // when random1 > 25. Otherwise random1 < 40 gives an experience item, 21% ×
                    // 40% = 8.4%, picked by random2. The remaining 21% × 60% = 12.6% gives a
                    // random item from the shared range.
                    if (random > 20)
                    {
                        
                        if (random1 > 25)
                        {
                            DataBase.trashItems[0] += 1;
                            ObtainedItems.sprite = goldItems[0];
                            
                        }
                        else
                        {
                            DataBase.trashItems[1] += 1;
                            ObtainedItems.sprite = goldItems[1];
                            
                        }
                    }
                    else if (random1 < 40)
                    {
                        // random1 is reused here after the trash check. Below 40 it selects the
                        // paired experience items, with random2 > 25 (74 of 100 values) choosing
                        // the first of the pair.
                        if (random2 > 25)
                        {
                            DataBase.currency[55] += 1;
                            DataBase.expItems[0] += 1;
                            ObtainedItems.sprite = expItems[0];
                        }
                        else
                        {
                            DataBase.currency[56] += 1;
                            DataBase.expItems[1] += 1;
                            ObtainedItems.sprite = expItems[1];
                        }
                    }
                    else
                    {
                        
                        // Range(43, 55) yields 43 to 54. The same number indexes currency and,
                        // minus 37, expItems, covering entries 6 to 17. For example, 50 adds one
                        // to currency[50] and expItems[13].
                        randomItem = UnityEngine.Random.Range(43, 55);
                        DataBase.currency[randomItem] += 1;
                        DataBase.expItems[randomItem-37] += 1;
                        ObtainedItems.sprite = expItems[randomItem - 37];
                    }
                }
                break;
                // On Normal, this branch pairs currency 57 with expItems 2 and currency 62 with
                // expItems 18, and uses trash entries 5 and 6.
                case "Normal":
                {
                    if (!MapBehaviour.bossBattle)
                    {
                        goldReward = 150;
                        randomGold = UnityEngine.Random.Range(0, 51);
                        candyReward = randomGold;
                    }
                    else
                    {
                        goldReward = 300;
                        randomGold = UnityEngine.Random.Range(0, 76);
                        candyReward = randomGold;
                    }

                    DataBase.experience += goldReward;
                    obtainedExp.text = goldReward + " Exp.";
                    obtainedCandy += candyReward;
                    goldObtained.text = candyReward.ToString();
                    if (random > 20)
                    {
                        if (random1 > 25)
                        {
                            DataBase.trashItems[5] += 1;
                            ObtainedItems.sprite = goldItems[5];
                        }
                        else
                        {
                            DataBase.trashItems[6] += 1;
                            ObtainedItems.sprite = goldItems[6];
                        }
                    }
                    else if (random1 < 40)
                    {
                        if (random2 > 25)
                        {
                            DataBase.currency[57] += 1;
                            DataBase.expItems[2] += 1;
                            ObtainedItems.sprite = expItems[2];
                        }
                        else
                        {
                            DataBase.currency[62]++;
                            DataBase.expItems[18]++;
                            ObtainedItems.sprite = expItems[18];
                        }
                    }
                    else
                    {
                        randomItem = UnityEngine.Random.Range(43, 55);
                        DataBase.currency[randomItem] += 1;
                        DataBase.expItems[randomItem-37] += 1;
                        ObtainedItems.sprite = expItems[randomItem - 37];
                    }
                }
                    break;
                // On Difícil, this branch pairs currency 63 with expItems 19 and currency 64 with
                // expItems 20, and uses trash entries 10 and 11.
                case "Difícil":
                {
                    if (!MapBehaviour.bossBattle)
                    {
                        goldReward = 200;
                        randomGold = UnityEngine.Random.Range(0, 76);
                        candyReward = randomGold;
                    }
                    else
                    {
                        goldReward = 400;
                        randomGold = UnityEngine.Random.Range(0, 101);
                        candyReward = randomGold;
                    }

                    DataBase.experience += goldReward;
                    obtainedExp.text = goldReward + " Exp.";
                    obtainedCandy += candyReward;
                    goldObtained.text = candyReward.ToString();
                    if (random > 20)
                    {
                        if (random1 > 25)
                        {
                            DataBase.trashItems[10] += 1;
                            ObtainedItems.sprite = goldItems[10];
                        }
                        else
                        {
                            DataBase.trashItems[11] += 1;
                            ObtainedItems.sprite = goldItems[11];
                        }
                    }
                    else if (random1 < 40)
                    {
                        if (random2 > 25)
                        {
                            DataBase.currency[63]++;
                            DataBase.expItems[19]++;
                            ObtainedItems.sprite = expItems[19];
                        }
                        else
                        {
                            DataBase.currency[64]++;
                            DataBase.expItems[20]++;
                            ObtainedItems.sprite = expItems[20];
                        }
                    }
                    else
                    {
                        randomItem = UnityEngine.Random.Range(43, 55);
                        DataBase.expItems[randomItem-37]++;
                        DataBase.currency[randomItem]++;
                        ObtainedItems.sprite = expItems[randomItem - 37];
                    }
                }
                    break;
            }

            // This cleanup also runs when DataBase.difficulty matches none of the three case
            // strings. In that case no experience, currency or item is granted.
            for (int i = 0; i < EnemyManager.enemies.Length; i++)
            {
                EnemyManager.enemies[i] = null;
            }
            for (int i = 0; i < 4; i++)
            {
                if (InitManager.allies[i] != null)
                {
                    InitManager.allies[i].BuffArmor = 0;
                    InitManager.allies[i].DebuffArmor = 0;
                    InitManager.allies[i].BuffDmg = 0;
                    InitManager.allies[i].DebuffDmg = 0;
                }
            }
        }
        else
        {
            // Map tier: maps up to 20 give 0, 21 to 40 give 1, 44 to 63 give 2, and 67 to 86 give
            // 3. Maps 64 to 66 or above 86 match no branch and keep whatever mapForRewards already
            // held.
            if (SelecMapManager.mapSelectedNum <= 20)
            {
                mapForRewards = 0;    
            }
            else if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40)
            {
                mapForRewards = 1;
            }
            else if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63)
            {
                mapForRewards = 2;
            }
            else if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86)
            {
                mapForRewards = 3;
            }

            int random = 0;
            int random1 = 0;
            int random2 = 0;
            int randomGold = 0;
            int randomItem = 0;
            int goldReward = 0;
            int candyReward = 0;
            random = UnityEngine.Random.Range(0, 100);
            random1 = UnityEngine.Random.Range(0, 100);
            random2 = UnityEngine.Random.Range(0, 100);
            switch (DataBase.difficulty)
            {
                case "Fácil":
                {
                    if (!MapBehaviour.bossBattle)
                    {
                        // Each tier adds 50 experience. For example, Fácil on map 25 (tier 1)
                        // gives 150 for a normal fight and 250 for a boss.
                        goldReward = 100 + (50 * mapForRewards);
                        // Range(1, 26) gives 1 to 25 gold, so a normal-map victory always awards
                        // some gold.
                        randomGold = UnityEngine.Random.Range(1, 26);
                        candyReward = randomGold;
                    }
                    else
                    {
                        goldReward = 200 + (50 * mapForRewards);
                        randomGold = UnityEngine.Random.Range(1, 51);
                        candyReward = randomGold;
                    }

                    DataBase.experience += goldReward;
                    obtainedExp.text = goldReward + " Exp.";
                    // Gold from normal maps accumulates in obtainedGold, which LastScreen zeroes
                    // after the summary.
                    obtainedGold += candyReward;
                    goldObtained.text = candyReward.ToString();
                    if (random > 20)
                    {
                        
                        if (random1 > 25)
                        {
                            DataBase.trashItems[0] += 1;
                            ObtainedItems.sprite = goldItems[0];
                            
                        }
                        else
                        {
                            DataBase.trashItems[1] += 1;
                            ObtainedItems.sprite = goldItems[1];
                            
                        }
                    }
                    else if (random1 < 40)
                    {
                        if (random2 > 25)
                        {
                            DataBase.currency[55] += 1;
                            DataBase.expItems[0] += 1;
                            ObtainedItems.sprite = expItems[0];
                        }
                        else
                        {
                            DataBase.currency[56] += 1;
                            DataBase.expItems[1] += 1;
                            ObtainedItems.sprite = expItems[1];
                        }
                    }
                    else
                    {
                        
                        randomItem = UnityEngine.Random.Range(43, 55);
                        DataBase.currency[randomItem] += 1;
                        DataBase.expItems[randomItem-37] += 1;
                        ObtainedItems.sprite = expItems[randomItem - 37];
                    }
                }
                break;
                case "Normal":
                {
                    if (!MapBehaviour.bossBattle)
                    {
                        // Normal tier example: on map 50 (tier 2), experience is 150 + 100 = 250,
                        // or 400 against a boss. Gold is 1 to 50, or 1 to 75 against a boss.
                        goldReward = 150 + (50 * mapForRewards);
                        randomGold = UnityEngine.Random.Range(1, 51);
                        candyReward = randomGold;
                    }
                    else
                    {
                        goldReward = 300 + (50 * mapForRewards);
                        randomGold = UnityEngine.Random.Range(1, 76);
                        candyReward = randomGold;
                    }

                    DataBase.experience += goldReward;
                    obtainedExp.text = goldReward + " Exp.";
                    obtainedGold += candyReward;
                    goldObtained.text = candyReward.ToString();
                    if (random > 20)
                    {
                        if (random1 > 25)
                        {
                            DataBase.trashItems[5] += 1;
                            ObtainedItems.sprite = goldItems[5];
                        }
                        else
                        {
                            DataBase.trashItems[6] += 1;
                            ObtainedItems.sprite = goldItems[6];
                        }
                    }
                    else if (random1 < 40)
                    {
                        if (random2 > 25)
                        {
                            DataBase.currency[57] += 1;
                            DataBase.expItems[2] += 1;
                            ObtainedItems.sprite = expItems[2];
                        }
                        else
                        {
                            // On Normal maps, the second experience drop is currency 58 with
                            // expItems 3, while the special branch used 62 and 18.
                            DataBase.currency[58]++;
                            DataBase.expItems[3]++;
                            ObtainedItems.sprite = expItems[3];
                        }
                    }
                    else
                    {
                        randomItem = UnityEngine.Random.Range(43, 55);
                        DataBase.currency[randomItem] += 1;
                        DataBase.expItems[randomItem-37] += 1;
                        ObtainedItems.sprite = expItems[randomItem - 37];
                    }
                }
                    break;
                case "Difícil":
                {
                    if (!MapBehaviour.bossBattle)
                    {
                        // Difícil gives 200 base experience (400 against a boss) plus 50 per tier.
                        // Gold is 1 to 75, or 1 to 100 against a boss.
                        goldReward = 200 + (50 * mapForRewards);
                        randomGold = UnityEngine.Random.Range(1, 76);
                        candyReward = randomGold;
                    }
                    else
                    {
                        goldReward = 400 + (50 * mapForRewards);
                        randomGold = UnityEngine.Random.Range(1, 101);
                        candyReward = randomGold;
                    }

                    DataBase.experience += goldReward;
                    obtainedExp.text = goldReward + " Exp.";
                    obtainedGold += candyReward;
                    goldObtained.text = candyReward.ToString();
                    if (random > 20)
                    {
                        if (random1 > 25)
                        {
                            DataBase.trashItems[10] += 1;
                            ObtainedItems.sprite = goldItems[10];
                        }
                        else
                        {
                            DataBase.trashItems[11] += 1;
                            ObtainedItems.sprite = goldItems[11];
                        }
                    }
                    else if (random1 < 40)
                    {
                        if (random2 > 25)
                        {
                            // On Difícil maps, the experience pair is currency 59 with expItems 4
                            // and currency 60 with expItems 5.
                            DataBase.currency[59]++;
                            DataBase.expItems[4]++;
                            ObtainedItems.sprite = expItems[4];
                        }
                        else
                        {
                            DataBase.currency[60]++;
                            DataBase.expItems[5]++;
                            ObtainedItems.sprite = expItems[5];
                        }
                    }
                    else
                    {
                        randomItem = UnityEngine.Random.Range(43, 55);
                        DataBase.expItems[randomItem-37]++;
                        DataBase.currency[randomItem]++;
                        ObtainedItems.sprite = expItems[randomItem - 37];
                    }
                }
                    break;
            }

            // Same cleanup as the special branch: enemy slots are emptied, and armor and damage
            // buffs and debuffs are zeroed on every present ally.
            for (int i = 0; i < EnemyManager.enemies.Length; i++)
            {
                EnemyManager.enemies[i] = null;
            }
            for (int i = 0; i < 4; i++)
            {
                if (InitManager.allies[i] != null)
                {
                    InitManager.allies[i].BuffArmor = 0;
                    InitManager.allies[i].DebuffArmor = 0;
                    InitManager.allies[i].BuffDmg = 0;
                    InitManager.allies[i].DebuffDmg = 0;
                }
            }
        }
        
    }
}
