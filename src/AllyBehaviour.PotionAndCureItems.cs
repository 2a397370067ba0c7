/*
 * Four coroutines run the battle use of one healing item each, all in two phases that share the
 * itemActivated flag. A call while itemActivated is false only highlights the active ally, hooks
 * that ally's button to Item1, Item2 or Item3 for each set slot flag, shows the item's info and
 * sets the flag. A call while the flag is set applies the item: it heals, caps HP at
 * DataBase.maxHP, and in three of the four also clears one status. It also advances quests, spends
 * one use, waits 1.2 seconds, tears the animations down, resets the flags and calls ChangeTurn.
 * Every array lookup uses TurnBehaviour.activeTurn, read again after the wait, so the ally being
 * cleaned up is whichever one that value names at that moment.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour {
   
    /// <summary>
    /// Handles the item with id 3, and differs from the other three by curing no status.
    /// </summary>
    IEnumerator PocionSetus() {
        // First phase: this branch contains no yield, so the coroutine ends at once after arming
        // the button and setting itemActivated.
        if(!itemActivated){
            RstAtkIndicators();
            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);

            // Each slot flag that is set adds its handler, so with two flags set the button gets
            // two listeners; none are removed in this file.
            if(item1)
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item1);
            if(item2)
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item2);
            if(item3)
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item3);

            // The id shown here is the same one looked up in the second phase.
            scriptGuiBehaviour.UpdateItemInfo(3);

            itemActivated = true;
        }else{
            // Raised before anything else so the item UI stays blocked through the 1.2 second
            // wait; it is lowered again only during cleanup.
            itemBlock.SetActive(true);
            RstAtkIndicators();

            //Variables genericas que voy a usar posteriormente
            Item i = InitManager.items.Where(p => p.Id == 3).FirstOrDefault();
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];
            // Local guard for the quest calls, so it starts false on every use.
            bool flag = false;

            // i comes from FirstOrDefault on id 3, so this line needs an item with that id in
            // InitManager.items, or i is null and reading i.Id throws.
            scriptGuiBehaviour.UpdateItemInfo(i.Id);

            // heal is a field of the class and is overwritten on every item use before being added
            // to HP.
            heal = i.Heal;
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell",true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            // All four items use effect slot 2, while the sound index differs: 2 here and 0 in the
            // other three.
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[2];
            ControlItemsSfx(TurnBehaviour.activeTurn, 2);
            // HP may exceed the maximum for a moment; the next step caps it, e.g. Hp 80 plus heal
            // 50 gives 130, then 100 when maxHP is 100.
            a.Hp += heal;

            if(a.Hp >= DataBase.maxHP[TurnBehaviour.activeTurn])
                a.Hp = DataBase.maxHP[TurnBehaviour.activeTurn];

            // Runs after the cap so the bar shows the capped value.
            scriptGuiBehaviour.UpdateAllyHP(TurnBehaviour.activeTurn, false);
            // Text 17 stays up during the animation and is cleared with -1 after the wait.
            ManageTexts(17,TurnBehaviour.activeTurn);

            // One use is spent after the effect, and ActuImgItems then refreshes the item images
            // with the new count.
            i.Uses--;

            // When quest entry 31 equals 1, the active quest is checked and then continued.
            if(DataBase.questCompleted[31] == 1 && flag != true){
                scriptQuestBehaviour.CheckQuest(DataBase.questActiveNum);
                scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                flag = true;
            }

            ActuImgItems();

            // Animation, effect and text stay visible for 1.2 seconds before teardown.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell",false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            // Clearing the controllers along with hiding the objects leaves them empty for the
            // next item or spell to assign.
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            ManageTexts(-1,TurnBehaviour.activeTurn);
        
            // Resetting itemActivated makes the next call start again at the arming phase.
            itemActivated = false;
            cancelItems[0].SetActive(false);
            cancelItems[1].SetActive(false);
            cancelItems[2].SetActive(false);
            itemBlock.SetActive(false);

            // All slot flags are cleared so the next selection starts with none set; ChangeTurn
            // comes last, after every cleanup step has used the current activeTurn.
            item1 = item2 = item3 = false;
            scriptTurnBehaviour.ChangeTurn();
        }          
    }

    /// <summary>
    /// Same two-phase flow for item id 12, which also ends bleeding.
    /// </summary>
    IEnumerator Vendaje(){
        if(!itemActivated){
            RstAtkIndicators();
            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);

            if(item1)
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item1);
            if(item2)
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item2);
            if(item3)
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item3);

            scriptGuiBehaviour.UpdateItemInfo(12);

            itemActivated = true;

        }else{
            itemBlock.SetActive(true);
            RstAtkIndicators();

            //Variables genericas que voy a usar posteriormente
            Item i = InitManager.items.Where(p => p.Id == 12).FirstOrDefault();
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];
            bool flag = false;

            scriptGuiBehaviour.UpdateItemInfo(i.Id);

            // Heal is added before the status check, and the cap comes only after the status is
            // cleared.
            heal = i.Heal;
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[2];
            a.Hp += heal;

            // A positive bleed count is zeroed, so the block below runs both for a bleeding ally
            // (3 becomes 0) and for one that was not bleeding (already 0); only a negative count
            // skips it.
            if(scriptActionBehaviour.turnsBleeding[TurnBehaviour.activeTurn] > 0)
                scriptActionBehaviour.turnsBleeding[TurnBehaviour.activeTurn] = 0;

            if(scriptActionBehaviour.turnsBleeding[TurnBehaviour.activeTurn] == 0){
                // Because each branch sets flag, at most one quest advances per use, e.g. with
                // entry 78 equal to 1 and daily quest 17 active, only the main quest moves.
                if(DataBase.questCompleted[78] == 1 && flag != true){
                    scriptQuestBehaviour.CheckQuest(DataBase.questActiveNum);
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    flag = true;
                }

                // The daily quest advances only when its id is 17 and dqc equals 1.
                if(DataBase.dqid == 17 && DataBase.dqc == 1 && flag != true){
                    scriptQuestBehaviour.CheckDailyQuest(DataBase.dqid);
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                    flag = true;
                }
                
                // Clears bleed in three places: the turn counter display, the state itself with
                // zero turns, and the status icon.
                scriptActionBehaviour.DesactivaNumberTurnsStates(TurnBehaviour.activeTurn, "Bleed");
                scriptActionBehaviour.States(TurnBehaviour.activeTurn, 0, "Bleed", 0);
                scriptActionBehaviour.DesactiveStatesImage(TurnBehaviour.activeTurn, "Bleed");
            }

            // The cap uses >=, so HP already at the maximum is simply set to the same value.
            if(a.Hp >= DataBase.maxHP[TurnBehaviour.activeTurn])
                a.Hp = DataBase.maxHP[TurnBehaviour.activeTurn];

            scriptGuiBehaviour.UpdateAllyHP(TurnBehaviour.activeTurn, false);

            // The sound plays here, after HP and status are settled, while the potion plays it
            // before healing.
            ControlItemsSfx(TurnBehaviour.activeTurn, 0);
            ManageTexts(17,TurnBehaviour.activeTurn);

            // The use count falls on every application, including when no status was cleared.
            i.Uses--;
            ActuImgItems();

            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            ManageTexts(-1,TurnBehaviour.activeTurn);
        
            itemActivated = false;
            cancelItems[0].SetActive(false);
            cancelItems[1].SetActive(false);
            cancelItems[2].SetActive(false);
            itemBlock.SetActive(false);

            item1 = item2 = item3 = false;
            // The turn passes only after all item state has been reset.
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Same flow as the bleed item, for item id 13 and the poison state.
    /// </summary>
    IEnumerator Antidoto(){
        if(!itemActivated){
            RstAtkIndicators();
            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);

            if(item1)
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item1);
            if(item2)
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item2);
            if(item3)
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item3);

            scriptGuiBehaviour.UpdateItemInfo(13);

            itemActivated = true;

        }else{
            itemBlock.SetActive(true);
            RstAtkIndicators();

            //Variables genericas que voy a usar posteriormente
            Item i = InitManager.items.Where(p => p.Id == 13).FirstOrDefault();
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];
            bool flag = false;

            scriptGuiBehaviour.UpdateItemInfo(i.Id);

            heal = i.Heal;
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell",true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[2];
            a.Hp += heal;

            // Zeroing first makes the next test match whenever the count was 0 or more, so cleanup
            // also runs on an ally without poison.
            if(scriptActionBehaviour.turnsPoison[TurnBehaviour.activeTurn] > 0)
                scriptActionBehaviour.turnsPoison[TurnBehaviour.activeTurn] = 0;

            if(scriptActionBehaviour.turnsPoison[TurnBehaviour.activeTurn] == 0){
                // Main quest entry 77 is checked first; daily quest 16 advances only if that
                // branch did not run.
                if(DataBase.questCompleted[77] == 1 && flag != true){
                    scriptQuestBehaviour.CheckQuest(DataBase.questActiveNum);
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    flag = true;
                }

                if(DataBase.dqid == 16 && DataBase.dqc == 1 && flag != true){
                    scriptQuestBehaviour.CheckDailyQuest(DataBase.dqid);
                    scriptQuestBehaviour.ContinueDailyQuest(DataBase.dqid);
                    flag = true;
                }

                // Poison is cleared from the counter display, the state and the icon, in that
                // order.
                scriptActionBehaviour.DesactivaNumberTurnsStates(TurnBehaviour.activeTurn, "Poison");
                scriptActionBehaviour.States(TurnBehaviour.activeTurn, 0, "Poison", 0);
                scriptActionBehaviour.DesactiveStatesImage(TurnBehaviour.activeTurn, "Poison");
            }

            if(a.Hp >= DataBase.maxHP[TurnBehaviour.activeTurn])
                a.Hp = DataBase.maxHP[TurnBehaviour.activeTurn];

            scriptGuiBehaviour.UpdateAllyHP(TurnBehaviour.activeTurn, false);

            // Sound index 0 is shared with the other two status items.
            ControlItemsSfx(TurnBehaviour.activeTurn, 0);
            ManageTexts(17,TurnBehaviour.activeTurn);

            i.Uses--;
            ActuImgItems();

            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell",false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            ManageTexts(-1,TurnBehaviour.activeTurn);
        
            // Setting this back to false returns the item to its arming phase for the next use.
            itemActivated = false;

            cancelItems[0].SetActive(false);
            cancelItems[1].SetActive(false);
            cancelItems[2].SetActive(false);
            itemBlock.SetActive(false);

            item1 = item2 = item3 = false;
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Same flow for item id 14 and the fire state, with only a main quest check and no daily
    /// quest.
    /// </summary>
    IEnumerator Antiquemaduras(){
        if(!itemActivated){
            RstAtkIndicators();
            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);

            if(item1)
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item1);
            if(item2)
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item2);
            if(item3)
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item3);

            scriptGuiBehaviour.UpdateItemInfo(14);

            itemActivated = true;

        }else{
            itemBlock.SetActive(true);
            RstAtkIndicators();

            //Variables genericas que voy a usar posteriormente
            Item i = InitManager.items.Where(p => p.Id == 14).FirstOrDefault();
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];
            bool flag = false;

            scriptGuiBehaviour.UpdateItemInfo(i.Id);

            heal = i.Heal;
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell",true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[2];
            a.Hp += heal;

            // As with the other cures, the count ends at 0 whether or not the ally was burning, so
            // the block below runs for both.
            if(scriptActionBehaviour.turnsFire[TurnBehaviour.activeTurn] > 0)
                scriptActionBehaviour.turnsFire[TurnBehaviour.activeTurn] = 0;

            if(scriptActionBehaviour.turnsFire[TurnBehaviour.activeTurn] == 0){
                // Quest progress depends on entry 117 equalling 1.
                if(DataBase.questCompleted[117] == 1 && flag != true){
                    scriptQuestBehaviour.CheckQuest(DataBase.questActiveNum);
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    flag = true;
                }

                // Clears fire from the counter display, the state and the icon.
                scriptActionBehaviour.DesactivaNumberTurnsStates(TurnBehaviour.activeTurn, "Fire");
                scriptActionBehaviour.States(TurnBehaviour.activeTurn, 0, "Fire", 0);
                scriptActionBehaviour.DesactiveStatesImage(TurnBehaviour.activeTurn, "Fire");
            }

            // The cap is applied after the fire state is removed, e.g. Hp 95 plus 20 with maxHP
            // 100 ends at 100.
            if(a.Hp >= DataBase.maxHP[TurnBehaviour.activeTurn])
                a.Hp = DataBase.maxHP[TurnBehaviour.activeTurn];

            scriptGuiBehaviour.UpdateAllyHP(TurnBehaviour.activeTurn, false);

            ControlItemsSfx(TurnBehaviour.activeTurn, 0);
            ManageTexts(17,TurnBehaviour.activeTurn);

            // The use is spent before ActuImgItems so the refreshed images show the lower count.
            i.Uses--;
            ActuImgItems();

            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell",false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            ManageTexts(-1,TurnBehaviour.activeTurn);
        
            itemActivated = false;
            cancelItems[0].SetActive(false);
            cancelItems[1].SetActive(false);
            cancelItems[2].SetActive(false);
            itemBlock.SetActive(false);

            item1 = item2 = item3 = false;
            // The turn passes only after the item block and slot flags are cleared.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
}
