/*
 * Handles the buttons of the allies menu. It equips and unequips allies in the team slots and
 * picks a leader, re-sorts the inventory grid by class or by tier, fills the spell and border
 * icons for one ally, and looks up the experience that ally needs for its next level. Team changes
 * are written to several stores that must stay in step: the live ally references in
 * InitManager.allies, the saved ids in DataBase.alliesEquiped and DataBase.allyLeader, and the
 * slot objects, animators, auras and leader marks on screen. Allies are found in
 * InitManager.allyRoster by Id, and slotSelected and allySelected must be set before the team
 * buttons run. Sorting rewrites only the displayed sprites and allySlotIdTemp, and
 * DataBase.allySlotId is only read here.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public partial class MenuAlliesManager : MonoBehaviour
{
    //equipar-desequipar
    public void ButtonEquip()
    {
        // Puts allySelected into slotSelected. This first pass finds the same ally in any team
        // slot and empties that slot in every store: the roster reference, the saved id, the slot
        // object, the animator and the aura. This keeps each ally in at most one team slot. If the
        // ally already sits in slotSelected, it is cleared here and placed back a few lines below.
        for (int i = 0; i < InitManager.allies.Length; i++)
        {
            // Empty team slots are null in InitManager.allies, so this check comes before the Id
            // read.
            if (InitManager.allies[i] != null)
            {
                if (InitManager.allies[i].Id == allySelected)
                {
                    InitManager.allies[i] = null;
                    // A saved id of 0 marks an empty slot, matching the null reference on the line
                    // above.
                    DataBase.alliesEquiped[i] = 0;
                    slotsAlliesObj[i].SetActive(false);
                    // animAllies is indexed by ally Id, and entry 0 serves as the look of an empty
                    // slot.
                    animSlots[i].runtimeAnimatorController = animAllies[0];
                    aurasAscend[i].SetActive(false);
                    // When the ally leaves the leader's slot, leadership follows it to
                    // slotSelected. Example: ally 7 leads from slot 0 and is equipped into slot 2.
                    // Slot 0 is emptied, its mark is hidden, slot 2's mark is shown and allyLeader
                    // becomes 2.
                    if (DataBase.allyLeader == i)
                    {
                        // The old slot is being emptied, so its mark is switched off before the
                        // mark on the destination slot is switched on.
                        learderMarcs[i].SetActive(false);
                        learderMarcs[slotSelected].SetActive(true);
                        DataBase.allyLeader = slotSelected;
                    }
                }
            }

        }
        // Any ally already sitting in slotSelected is simply overwritten, both here and in the
        // saved ids on the next line. If allySelected is not in the roster, FirstOrDefault gives
        // null and the Id read two lines down throws NullReferenceException.
        InitManager.allies[slotSelected] = InitManager.allyRoster.Where(p => p.Id == allySelected).FirstOrDefault();
        DataBase.alliesEquiped[slotSelected] = allySelected;
        slotsAlliesObj[slotSelected].SetActive(true);
        // The animator is chosen by the new ally's Id, so animAllies needs an entry at every Id
        // that can be equipped.
        animSlots[slotSelected].runtimeAnimatorController = animAllies[InitManager.allies[slotSelected].Id];

        Ally allyActualTemp = InitManager.allyRoster.Where(p => p.Id == allySelected).FirstOrDefault();

        // An ascension level of 1 or more shows this slot's aura. Level 0 hides it, which also
        // clears an aura left by the ally this slot held before.
        if (allyActualTemp.AscensionLvl >= 1)
        {
            Debug.Log(slotSelected);
            aurasAscend[slotSelected].SetActive(true);
        }
        else
        {
            aurasAscend[slotSelected].SetActive(false);
        }
        // Closes the ally info panel once the ally has been placed.
        menuInfoAllies.SetActive(false);

        // The unequip and make-leader buttons are shown only for a slot that is not the leader's.
        // For the leader's slot they are left as they were.
        if (DataBase.allyLeader != slotSelected) //si no es el lider 
        {
            buttonUnequip.SetActive(true);
            buttonMakeLeader.SetActive(true);
        }
        // allyLeader is -1 when no leader is set (ButtonUnequip writes that value), so it is
        // tested before being used as an index. The mark is then shown again on the leader's slot
        // only if that slot holds an ally whose Id is not 0.
        if (DataBase.allyLeader != -1)
        {
            if (InitManager.allies[DataBase.allyLeader] != null)
            {
                if (InitManager.allies[DataBase.allyLeader].Id != 0)
                {
                    learderMarcs[DataBase.allyLeader].SetActive(true);
                }
            }
        }
    }

    public void ButtonUnequip()
    {
        // Empties slotSelected in the same stores that ButtonEquip fills: the live reference
        // becomes null, the saved id becomes 0, the slot object is hidden and the animator falls
        // back to the empty entry animAllies[0].
        InitManager.allies[slotSelected] = null;
        DataBase.alliesEquiped[slotSelected] = 0;
        slotsAlliesObj[slotSelected].SetActive(false);
        animSlots[slotSelected].runtimeAnimatorController = animAllies[0];
        // Removing the leader leaves the team with no leader. allyLeader becomes -1 and no other
        // slot is promoted, so ButtonMakeLeader has to be used again.
        if (DataBase.allyLeader == slotSelected)
        {
            learderMarcs[slotSelected].SetActive(false);
            DataBase.allyLeader = -1;
        }
        // Both slot buttons are hidden because the slot is now empty.
        buttonUnequip.SetActive(false);
        buttonMakeLeader.SetActive(false);
        aurasAscend[slotSelected].SetActive(false);
    }

    public void ButtonMakeLeader()
    {
        // Every leader mark is hidden first, so that only one mark shows after slotSelected is
        // marked below. The slot's contents are not checked here. ButtonEquip shows this button
        // only for a non-leader slot, and ButtonUnequip hides it.
        for (int i = 0; i < learderMarcs.Length; i++)
        {
            learderMarcs[i].SetActive(false);
        }
        learderMarcs[slotSelected].SetActive(true);
        DataBase.allyLeader = slotSelected;
        // slotSelected is now the leader, so the button that would promote it is hidden.
        buttonMakeLeader.SetActive(false);
    }

    public void ButtonClassify(string allyClass)
    {
        // Shows only allies of the given class, packed to the front of the inventory grid in their
        // saved order. Each pass blanks slot i first. If the ally saved at slot i matches, it is
        // drawn into the first transparent slot. Example: saved ids [3, 9, 5] where 3 and 5 match.
        // Slot 0 gets 3, slot 1 is blanked for 9, then 5 lands in slot 1, giving [3, 5, blank].
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            slotsInvtAllies[i].sprite = transparente; //borro los vacios para luego clasificar
            // allySlotIdTemp mirrors the grid. It holds the ally id now drawn in each visual slot,
            // or 0 for a blank one, because after sorting the displayed order no longer matches
            // DataBase.allySlotId.
            allySlotIdTemp[i] = 0;
            Ally allyTemp = InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault();

            // A saved id of 0 means an empty inventory slot. It is forced to null even if the
            // roster holds an entry with Id 0.
            if (DataBase.allySlotId[i] == 0)
            {
                allyTemp = null;
            }
            bool dontStop = true;
            // slotEfectivoId restarts at 0 for each ally, so every placement scans again from the
            // front of the grid.
            int slotEfectivoId = 0;
            if (allyTemp != null)
            {
                // allyClass comes from the button as a string and must equal Ally.Class exactly,
                // for example "DEX".
                if (allyTemp.Class == allyClass)
                {
                    while (dontStop)
                    {
                        // Scanning from 0 finds the lowest blank slot. That slot is at most i,
                        // because slot i was blanked at the top of this iteration, so allies only
                        // ever move toward the front.
                        if (slotsInvtAllies[slotEfectivoId].sprite == transparente)
                        {
                            // infoAllies is indexed by ally id, so the picture follows the ally
                            // rather than the slot it came from.
                            slotsInvtAllies[slotEfectivoId].sprite = infoAllies[DataBase.allySlotId[i]];
                            allySlotIdTemp[slotEfectivoId] = DataBase.allySlotId[i];
                            // Stops the scan as soon as the ally is drawn, so each ally fills
                            // exactly one slot.
                            dontStop = false;
                        }
                        if (slotsInvtAllies[slotEfectivoId].sprite != transparente && slotEfectivoId >= slotsInvtAllies.Length)
                        {
                            dontStop = false;
                        }
                        slotEfectivoId++;
                    }
                }
            }
        }
    }
    public void ButtonClassifybyRating()
    {
        // Orders the grid by tier, from 5 down to 1. Unlike ButtonClassify, every slot is blanked
        // before anything is placed. Each of the five passes therefore appends after the allies
        // placed by earlier passes, and within one tier the saved order is kept. Example: saved a
        // (tier 2), b (tier 5), c (tier 2) gives b, a, c. Allies whose Tier is outside 1 to 5 do
        // not appear in the grid.
        for (int i = 0; i < slotsInvtAllies.Length; i++) //borro los vacios para luego clasificar
        {
            slotsInvtAllies[i].sprite = transparente;
            allySlotIdTemp[i] = 0;
        }
        //legendary
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            // Each tier pass uses the same lookup as ButtonClassify: an id of 0 counts as empty,
            // and a matching ally goes into the first transparent slot.
            Ally allyTemp = InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault();

            if (DataBase.allySlotId[i] == 0)
            {
                allyTemp = null;
            }
            bool dontStop = true;
            int slotEfectivoId = 0;
            if (allyTemp != null)
            {

                if (allyTemp.Tier == 5)
                {
                    while (dontStop)
                    {
                        // Every slot was blanked before the tier passes, so this scan stops just
                        // after the allies placed so far.
                        if (slotsInvtAllies[slotEfectivoId].sprite == transparente)
                        {
                            slotsInvtAllies[slotEfectivoId].sprite = infoAllies[DataBase.allySlotId[i]];
                            allySlotIdTemp[slotEfectivoId] = DataBase.allySlotId[i];
                            dontStop = false;
                        }
                        if (slotsInvtAllies[slotEfectivoId].sprite != transparente && slotEfectivoId >= slotsInvtAllies.Length)
                        {
                            dontStop = false;
                        }
                        slotEfectivoId++;
                    }
                }
            }
        }
        // Tier 4 pass. Its allies are appended right after the last tier 5 ally.
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            Ally allyTemp = InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault();

            if (DataBase.allySlotId[i] == 0)
            {
                allyTemp = null;
            }
            bool dontStop = true;
            int slotEfectivoId = 0;
            if (allyTemp != null)
            {

                if (allyTemp.Tier == 4)
                {
                    while (dontStop)
                    {
                        if (slotsInvtAllies[slotEfectivoId].sprite == transparente)
                        {
                            slotsInvtAllies[slotEfectivoId].sprite = infoAllies[DataBase.allySlotId[i]];
                            allySlotIdTemp[slotEfectivoId] = DataBase.allySlotId[i];
                            dontStop = false;
                        }
                        if (slotsInvtAllies[slotEfectivoId].sprite != transparente && slotEfectivoId >= slotsInvtAllies.Length)
                        {
                            dontStop = false;
                        }
                        slotEfectivoId++;
                    }
                }
            }
        }
        // Tier 3 pass, appended after tiers 5 and 4.
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            Ally allyTemp = InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault();

            if (DataBase.allySlotId[i] == 0)
            {
                allyTemp= null;
            }
            bool dontStop = true;
            int slotEfectivoId = 0;
            if (allyTemp != null)
            {

                if (allyTemp.Tier == 3)
                {
                    while (dontStop)
                    {
                        if (slotsInvtAllies[slotEfectivoId].sprite == transparente)
                        {
                            slotsInvtAllies[slotEfectivoId].sprite = infoAllies[DataBase.allySlotId[i]];
                            allySlotIdTemp[slotEfectivoId] = DataBase.allySlotId[i];
                            dontStop = false;
                        }
                        if (slotsInvtAllies[slotEfectivoId].sprite != transparente && slotEfectivoId >= slotsInvtAllies.Length)
                        {
                            dontStop = false;
                        }
                        slotEfectivoId++;
                    }
                }
            }
        }
        // Tier 2 pass, appended after tiers 5 to 3.
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            Ally allyTemp = InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault();

            if (DataBase.allySlotId[i] == 0)
            {
                allyTemp = null;
            }
            bool dontStop = true;
            int slotEfectivoId = 0;
            if (allyTemp != null)
            {

                if (allyTemp.Tier == 2)
                {
                    while (dontStop)
                    {
                        if (slotsInvtAllies[slotEfectivoId].sprite == transparente)
                        {
                            slotsInvtAllies[slotEfectivoId].sprite = infoAllies[DataBase.allySlotId[i]];
                            allySlotIdTemp[slotEfectivoId] = DataBase.allySlotId[i];
                            dontStop = false;
                        }
                        if (slotsInvtAllies[slotEfectivoId].sprite != transparente && slotEfectivoId >= slotsInvtAllies.Length)
                        {
                            dontStop = false;
                                    
                        }
                        slotEfectivoId++;
                    }
                }
            }
        }
        // Tier 1 pass, the last one. It fills the slots after all higher tiers.
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            Ally allyTemp = InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault();

            if (DataBase.allySlotId[i] == 0)
            {
                allyTemp = null;
            }
            bool dontStop = true;
            int slotEfectivoId = 0;
            if (allyTemp != null)
            {

                if (allyTemp.Tier == 1)
                {
                    while (dontStop)
                    {
                        if (slotsInvtAllies[slotEfectivoId].sprite == transparente)
                        {
                            slotsInvtAllies[slotEfectivoId].sprite = infoAllies[DataBase.allySlotId[i]];
                            allySlotIdTemp[slotEfectivoId] = DataBase.allySlotId[i];
                            dontStop = false;
                        }
                        if (slotsInvtAllies[slotEfectivoId].sprite != transparente && slotEfectivoId >= slotsInvtAllies.Length)
                        {
                            dontStop = false;
                        }
                        slotEfectivoId++;
                    }
                }
            }
        }

    }
    public void ActuImgSpells(int numAlly)
    {
        // Fills the three spell frames for one ally: the borders come from the ally's class and
        // the icons from its Id. The ally must be in the roster, or the Class read throws
        // NullReferenceException.
        Ally allyTemp = InitManager.allyRoster.Where(p => p.Id == numAlly).FirstOrDefault();
        // DEX, RNG, STR and WIS map to spriteBorders 0 to 3, and all three frames get the same
        // border. Any other Class leaves the borders from the previous call.
        switch (allyTemp.Class)
        {
            case "DEX":
                imgBorders[0].sprite = spriteBorders[0];
                imgBorders[1].sprite = spriteBorders[0];
                imgBorders[2].sprite = spriteBorders[0];
                break;
            case "RNG":
                imgBorders[0].sprite = spriteBorders[1];
                imgBorders[1].sprite = spriteBorders[1];
                imgBorders[2].sprite = spriteBorders[1];
                break;
            case "STR":
                imgBorders[0].sprite = spriteBorders[2];
                imgBorders[1].sprite = spriteBorders[2];
                imgBorders[2].sprite = spriteBorders[2];
                break;
            case "WIS":
                imgBorders[0].sprite = spriteBorders[3];
                imgBorders[1].sprite = spriteBorders[3];
                imgBorders[2].sprite = spriteBorders[3];
                break;
        }

        // Each case sets all three icons from spriteSpells, with the trailing comments naming each
        // index. An Id with no case keeps the icons of the last ally shown, so a new ally Id needs
        // a case here. Several Ids share one icon set, for example 32 and 76, or 53 and 67.
        switch (allyTemp.Id)
        {
            case 1:
                imgSpells[0].sprite = spriteSpells[22];//leap
                imgSpells[1].sprite = spriteSpells[19];//slice
                imgSpells[2].sprite = spriteSpells[10];//wall orbs
                break;
            case 2:
                imgSpells[0].sprite = spriteSpells[17];//sabotage
                imgSpells[1].sprite = spriteSpells[39];//smoke bomb
                imgSpells[2].sprite = spriteSpells[18];//shuriken
                break;
            case 3:
                imgSpells[0].sprite = spriteSpells[40];//throw dagger
                imgSpells[1].sprite = spriteSpells[37];//toxic
                imgSpells[2].sprite = spriteSpells[5];//critical
                break;
            case 4:
                imgSpells[0].sprite = spriteSpells[9];//back flip
                imgSpells[1].sprite = spriteSpells[26];//insults
                imgSpells[2].sprite = spriteSpells[24];//sudden rage
                break;
            case 5:
                imgSpells[0].sprite = spriteSpells[32];//swap
                imgSpells[1].sprite = spriteSpells[21];//corrosion orb
                imgSpells[2].sprite = spriteSpells[68];//bene
                break;
            case 6:
                imgSpells[0].sprite = spriteSpells[25];//web
                imgSpells[1].sprite = spriteSpells[33];//swap
                imgSpells[2].sprite = spriteSpells[7];//grenade
                break;
            case 7:
                imgSpells[0].sprite = spriteSpells[27];//concussion
                imgSpells[1].sprite = spriteSpells[36];//assasinate
                imgSpells[2].sprite = spriteSpells[29];//vanish
                break;
            case 8:
                imgSpells[0].sprite = spriteSpells[23];//crush
                imgSpells[1].sprite = spriteSpells[16];//charge
                imgSpells[2].sprite = spriteSpells[42];//bulwark
                break;

            // The cases are not in numeric order. That has no effect, because a C# switch selects
            // the case by value, not by position.
            case 25:
                imgSpells[0].sprite = spriteSpells[13];//displace
                imgSpells[1].sprite = spriteSpells[26];//insults
                imgSpells[2].sprite = spriteSpells[24];//sudden rage
                break;
            case 26:
                imgSpells[0].sprite = spriteSpells[5];//critical
                imgSpells[1].sprite = spriteSpells[16];//charge
                imgSpells[2].sprite = spriteSpells[19];//slice
                break;
            case 27:
                imgSpells[0].sprite = spriteSpells[17];//sabotage
                imgSpells[1].sprite = spriteSpells[67];//wind orb
                imgSpells[2].sprite = spriteSpells[5];//critical
                break;
            case 28:
                imgSpells[0].sprite = spriteSpells[25];//web
                imgSpells[1].sprite = spriteSpells[24];//sudden rage
                imgSpells[2].sprite = spriteSpells[7];//grenade
                break;

            case 17:
                imgSpells[0].sprite = spriteSpells[22];//leap
                imgSpells[1].sprite = spriteSpells[30];//insects
                imgSpells[2].sprite = spriteSpells[10];//wall orbs
                break;
            case 18:
                imgSpells[0].sprite = spriteSpells[20];//tornado
                imgSpells[1].sprite = spriteSpells[39];//smoke bomb
                imgSpells[2].sprite = spriteSpells[18];//shuriken
                break;
            case 19:
                imgSpells[0].sprite = spriteSpells[40];//throw dagger
                imgSpells[1].sprite = spriteSpells[37];//toxic
                imgSpells[2].sprite = spriteSpells[31];//blinding ring
                break;
            case 20:
                imgSpells[0].sprite = spriteSpells[9];//back flip
                imgSpells[1].sprite = spriteSpells[34];//push
                imgSpells[2].sprite = spriteSpells[24];//sudden rage
                break;
            case 21:
                imgSpells[0].sprite = spriteSpells[32];//swap
                imgSpells[1].sprite = spriteSpells[21];//corrosion orb
                imgSpells[2].sprite = spriteSpells[38];//provocate
                break;
            case 22:
                imgSpells[0].sprite = spriteSpells[35];//weaken
                imgSpells[1].sprite = spriteSpells[33];//swap
                imgSpells[2].sprite = spriteSpells[7];//grenade
                break;
            case 23:
                imgSpells[0].sprite = spriteSpells[27];//concussion
                imgSpells[1].sprite = spriteSpells[41];//swiftness
                imgSpells[2].sprite = spriteSpells[29];//vanish
                break;
            case 24:
                imgSpells[0].sprite = spriteSpells[23];//crush
                imgSpells[1].sprite = spriteSpells[16];//charge
                imgSpells[2].sprite = spriteSpells[28];//pinpoints
                break;

            case 34:
                imgSpells[0].sprite = spriteSpells[19];//slice
                imgSpells[1].sprite = spriteSpells[26];//insults
                imgSpells[2].sprite = spriteSpells[24];//sudden rage
                break;
            case 35:
                imgSpells[0].sprite = spriteSpells[5];//critical
                imgSpells[1].sprite = spriteSpells[16];//charge
                imgSpells[2].sprite = spriteSpells[23];//crush
                break;
            case 36:
                imgSpells[0].sprite = spriteSpells[17];//sabotage
                imgSpells[1].sprite = spriteSpells[20];//tornado
                imgSpells[2].sprite = spriteSpells[5];//critical
                break;
            case 37:
                imgSpells[0].sprite = spriteSpells[25];//web
                imgSpells[1].sprite = spriteSpells[27];//concussion
                imgSpells[2].sprite = spriteSpells[7];//grenade
                break;

            case 9:
                imgSpells[0].sprite = spriteSpells[3];//splinter
                imgSpells[1].sprite = spriteSpells[65];//spec attack
                imgSpells[2].sprite = spriteSpells[10];//wall orbs
                break;
            case 10:
                imgSpells[0].sprite = spriteSpells[2];//spark
                imgSpells[1].sprite = spriteSpells[63];//cloudburst
                imgSpells[2].sprite = spriteSpells[43];//hypnosis
                break;
            case 11:
                imgSpells[0].sprite = spriteSpells[1];//light pulse
                imgSpells[1].sprite = spriteSpells[9];//back flip
                imgSpells[2].sprite = spriteSpells[19];//slice
                break;
            case 12:
                imgSpells[0].sprite = spriteSpells[4];//slam
                imgSpells[1].sprite = spriteSpells[16];//charge
                imgSpells[2].sprite = spriteSpells[11];//wall
                break;
            case 42:
                imgSpells[0].sprite = spriteSpells[49];//call lightning
                imgSpells[1].sprite = spriteSpells[35];//weaken
                imgSpells[2].sprite = spriteSpells[78];//ungreat
                break;
            case 43:
                imgSpells[0].sprite = spriteSpells[25];//web
                imgSpells[1].sprite = spriteSpells[15];//tid flow
                imgSpells[2].sprite = spriteSpells[82];//rock
                break;
            case 44:
                imgSpells[0].sprite = spriteSpells[71];//soul shatter
                imgSpells[1].sprite = spriteSpells[74];//resilience
                imgSpells[2].sprite = spriteSpells[53];//twin heal
                break;
            case 45:
                imgSpells[0].sprite = spriteSpells[20];//tornado
                imgSpells[1].sprite = spriteSpells[30];//insects
                imgSpells[2].sprite = spriteSpells[27];//concussion
                break;
            case 38:
                imgSpells[0].sprite = spriteSpells[3];//splinter
                imgSpells[1].sprite = spriteSpells[65];//spec attack
                imgSpells[2].sprite = spriteSpells[41];//swiftness
                break;
            case 39:
                imgSpells[0].sprite = spriteSpells[2];//spark
                imgSpells[1].sprite = spriteSpells[11];//wall
                imgSpells[2].sprite = spriteSpells[43];//hypnosis
                break;
            case 40:
                imgSpells[0].sprite = spriteSpells[1];//light pulse
                imgSpells[1].sprite = spriteSpells[9];//back flip
                imgSpells[2].sprite = spriteSpells[7];//grenade
                break;
            case 41:
                imgSpells[0].sprite = spriteSpells[4];//slam
                imgSpells[1].sprite = spriteSpells[16];//charge
                imgSpells[2].sprite = spriteSpells[5];//critical
                break;
            case 46:
                imgSpells[0].sprite = spriteSpells[49];//call lightning
                imgSpells[1].sprite = spriteSpells[79];//enfeble
                imgSpells[2].sprite = spriteSpells[78];//ungreat
                break;
            case 47:
                imgSpells[0].sprite = spriteSpells[25];//web
                imgSpells[1].sprite = spriteSpells[7];//grenade
                imgSpells[2].sprite = spriteSpells[82];//rock
                break;
            case 48:
                imgSpells[0].sprite = spriteSpells[75];//membrane
                imgSpells[1].sprite = spriteSpells[74];//resilience
                imgSpells[2].sprite = spriteSpells[53];//twin heal
                break;
            case 49:
                imgSpells[0].sprite = spriteSpells[20];//tornado
                imgSpells[1].sprite = spriteSpells[70];//consume
                imgSpells[2].sprite = spriteSpells[27];//concussion
                break;
            case 13:
                imgSpells[0].sprite = spriteSpells[51];//one of us
                imgSpells[1].sprite = spriteSpells[52];//heal orb
                imgSpells[2].sprite = spriteSpells[53];//twin heal
                break;
            case 14:
                imgSpells[0].sprite = spriteSpells[54];//remove cc
                imgSpells[1].sprite = spriteSpells[59];//invigorate
                imgSpells[2].sprite = spriteSpells[48];//light aura
                break;
            case 15:
                imgSpells[0].sprite = spriteSpells[49];//call lightning
                imgSpells[1].sprite = spriteSpells[35];//weaken
                imgSpells[2].sprite = spriteSpells[46];//succor
                break;
            case 16:
                imgSpells[0].sprite = spriteSpells[60];//entice
                imgSpells[1].sprite = spriteSpells[62];//detonate
                imgSpells[2].sprite = spriteSpells[31];//blinding ring
                break;
            case 50:
                imgSpells[0].sprite = spriteSpells[84];//healing brook
                imgSpells[1].sprite = spriteSpells[85];//healing shrine
                imgSpells[2].sprite = spriteSpells[83];//healing wall
                break;
            case 51:
                imgSpells[0].sprite = spriteSpells[69];//nourish
                imgSpells[1].sprite = spriteSpells[76];//rallying cry
                imgSpells[2].sprite = spriteSpells[73];//major heal orb
                break;
            case 52:
                imgSpells[0].sprite = spriteSpells[8];//disrupt
                imgSpells[1].sprite = spriteSpells[72];//recharge
                imgSpells[2].sprite = spriteSpells[16];//charge
                break;
            case 53:
                imgSpells[0].sprite = spriteSpells[2];//spark
                imgSpells[1].sprite = spriteSpells[21];//corrosion orb
                imgSpells[2].sprite = spriteSpells[77];//healing swiftness
                break;
            case 54:
                imgSpells[0].sprite = spriteSpells[51];//one of us
                imgSpells[1].sprite = spriteSpells[90];//full heal orb
                imgSpells[2].sprite = spriteSpells[53];//twin heal
                break;
            case 55:
                imgSpells[0].sprite = spriteSpells[69];//nourish
                imgSpells[1].sprite = spriteSpells[86];//rallying call
                imgSpells[2].sprite = spriteSpells[73];//major heal orb
                break;
            case 56:
                imgSpells[0].sprite = spriteSpells[54];//remove cc
                imgSpells[1].sprite = spriteSpells[59];//invigorate
                imgSpells[2].sprite = spriteSpells[91];//shield aura
                break;
            case 57:
                imgSpells[0].sprite = spriteSpells[60];//entice
                imgSpells[1].sprite = spriteSpells[62];//detonate
                imgSpells[2].sprite = spriteSpells[89];//beautify
                break;
            case 65:
                imgSpells[0].sprite = spriteSpells[84];//healing brook
                imgSpells[1].sprite = spriteSpells[85];//healing shrine
                imgSpells[2].sprite = spriteSpells[16];//charge
                break;
            case 66:
                imgSpells[0].sprite = spriteSpells[49];//call lightning
                imgSpells[1].sprite = spriteSpells[35];//weaken
                imgSpells[2].sprite = spriteSpells[46];//succur
                break;
            case 67:
                imgSpells[0].sprite = spriteSpells[2];//spark
                imgSpells[1].sprite = spriteSpells[21];//corrosion orb
                imgSpells[2].sprite = spriteSpells[77];//healing swiftness
                break;
            case 68:
                imgSpells[0].sprite = spriteSpells[8];//disrupt
                imgSpells[1].sprite = spriteSpells[96];//haste
                imgSpells[2].sprite = spriteSpells[16];//charge
                break;
            case 29:
                imgSpells[0].sprite = spriteSpells[47];//drain
                imgSpells[1].sprite = spriteSpells[61];//mind blast
                imgSpells[2].sprite = spriteSpells[44];//possess
                break;
            case 30:
                imgSpells[0].sprite = spriteSpells[55];//banish
                imgSpells[1].sprite = spriteSpells[58];//holy strike
                imgSpells[2].sprite = spriteSpells[66];//succor orb
                break;
            case 31:
                imgSpells[0].sprite = spriteSpells[57];//confusion ward
                imgSpells[1].sprite = spriteSpells[42];//bulwark
                imgSpells[2].sprite = spriteSpells[19];//slice
                break;
            case 32:
                imgSpells[0].sprite = spriteSpells[22];//leap
                imgSpells[1].sprite = spriteSpells[27];//concussion
                imgSpells[2].sprite = spriteSpells[50];//searing bolt
                break;
            case 58:
                imgSpells[0].sprite = spriteSpells[93];//shield orb
                imgSpells[1].sprite = spriteSpells[88];//transposition
                imgSpells[2].sprite = spriteSpells[92];//forcefield
                break;
            case 59:
                imgSpells[0].sprite = spriteSpells[87];//reveal
                imgSpells[1].sprite = spriteSpells[88];//transposition
                imgSpells[2].sprite = spriteSpells[92];//forcefield
                break;
            case 60:
                imgSpells[0].sprite = spriteSpells[65];//spec attack
                imgSpells[1].sprite = spriteSpells[19];//slice
                imgSpells[2].sprite = spriteSpells[10];//wall orbs
                break;
            case 61:
                imgSpells[0].sprite = spriteSpells[97];//offert
                imgSpells[1].sprite = spriteSpells[98];//banner
                imgSpells[2].sprite = spriteSpells[66];//succor orb
                break;
            case 62:
                imgSpells[0].sprite = spriteSpells[95];//chain
                imgSpells[1].sprite = spriteSpells[9];//back flip
                imgSpells[2].sprite = spriteSpells[77];//healing swiftness
                break;
            case 63:
                imgSpells[0].sprite = spriteSpells[74];//resilience
                imgSpells[1].sprite = spriteSpells[96];//haste
                imgSpells[2].sprite = spriteSpells[99];//spirit fist
                break;
            case 69:
                imgSpells[0].sprite = spriteSpells[103];//leap mine
                imgSpells[1].sprite = spriteSpells[102];//beartrap
                imgSpells[2].sprite = spriteSpells[101];//spikes
                break;
            case 74:
                imgSpells[0].sprite = spriteSpells[55];//banish
                imgSpells[1].sprite = spriteSpells[19];//slice
                imgSpells[2].sprite = spriteSpells[66];//succor orb
                break;
            case 75:
                imgSpells[0].sprite = spriteSpells[47];//drain
                imgSpells[1].sprite = spriteSpells[61];//mind blast
                imgSpells[2].sprite = spriteSpells[33];//swap
                break;
            case 76:
                imgSpells[0].sprite = spriteSpells[22];//leap
                imgSpells[1].sprite = spriteSpells[27];//concussion
                imgSpells[2].sprite = spriteSpells[50];//searing bolt
                break;
            case 77:
                imgSpells[0].sprite = spriteSpells[57];//confusion ward
                imgSpells[1].sprite = spriteSpells[42];//bulwark
                imgSpells[2].sprite = spriteSpells[19];//slice
                break;
            case 33:
                imgSpells[0].sprite = spriteSpells[45];//increase
                imgSpells[1].sprite = spriteSpells[56];//lesser heal
                imgSpells[2].sprite = spriteSpells[64];//bestow light
                break;
            case 64:
                imgSpells[0].sprite = spriteSpells[100];//adrenaline
                imgSpells[1].sprite = spriteSpells[94];//dynamite
                imgSpells[2].sprite = spriteSpells[53];//twin heal
                break;
            case 70:
                imgSpells[0].sprite = spriteSpells[112];//curai leap
                imgSpells[1].sprite = spriteSpells[111];//cure beartrap
                imgSpells[2].sprite = spriteSpells[108];//cure spikes
                break;
            case 71:
                imgSpells[0].sprite = spriteSpells[9];//backflip
                imgSpells[1].sprite = spriteSpells[104];//displace rocks
                imgSpells[2].sprite = spriteSpells[105];//salt mines
                break;
            case 72:
                imgSpells[0].sprite = spriteSpells[109];//micro assan
                imgSpells[1].sprite = spriteSpells[41];//increase swiftness
                imgSpells[2].sprite = spriteSpells[77];//healing swiftness
                break;
            case 73:
                imgSpells[0].sprite = spriteSpells[110];//micro sorcery
                imgSpells[1].sprite = spriteSpells[106];//swapper
                imgSpells[2].sprite = spriteSpells[107];//defense poles+
                break;
            case 78:
                imgSpells[0].sprite = spriteSpells[94];//dynamite
                imgSpells[1].sprite = spriteSpells[74];//resilience
                imgSpells[2].sprite = spriteSpells[52];//heal orb
                break;
        }
    }

    /// <summary>
    /// Opens the sort panel. This and ButtonCloseSort only toggle menuSort; the sorting itself is
    /// done by ButtonClassify and ButtonClassifybyRating.
    /// </summary>
    public void ButtonOpenSort()
    {
        menuSort.SetActive(true);
    }
    public void ButtonCloseSort()
    {
        menuSort.SetActive(false);
    }

    public void ExpRemaining(int ally)
    {
        // Stores in expRequiredTemp the experience figure for the ally's tier and level band,
        // rather than returning it. The index is 4 × (Tier − 1) + band, where band is 0 for levels
        // 1–9 and rises to 4 for levels 40–49. Example: tier 3 at level 25 is band 2, giving index
        // 8 + 2 = 10. Neighbouring tiers share one entry: tier 1 at levels 40–49 and tier 2 at
        // levels 1–9 both read index 4.
        Ally allyTemp = InitManager.allyRoster.Where(p => p.Id == ally).FirstOrDefault();
        // A Tier outside 1 to 5, or a Level below 1 or at 50 and above, matches no branch, so
        // expRequiredTemp keeps whatever the previous call stored. An Id not in the roster throws
        // NullReferenceException on this Tier read.
        switch (allyTemp.Tier)
        {
            case 1:


                // The bands are half-open, so level 10 falls in the second band, not the first,
                // and at most one of these checks is true.
                if (allyTemp.Level >= 1 && allyTemp.Level < 10)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[0];
                }
                if (allyTemp.Level >= 10 && allyTemp.Level < 20)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[1];
                }
                if (allyTemp.Level >= 20 && allyTemp.Level < 30)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[2];
                }
                if (allyTemp.Level >= 30 && allyTemp.Level < 40)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[3];
                }
                if (allyTemp.Level >= 40 && allyTemp.Level < 50)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[4];
                }
                break;
            // Tier 2 reads indexes 4 to 8.
            case 2:
                if (allyTemp.Level >= 1 && allyTemp.Level < 10)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[4];
                }
                if (allyTemp.Level >= 10 && allyTemp.Level < 20)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[5];
                }
                if (allyTemp.Level >= 20 && allyTemp.Level < 30)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[6];
                }
                if (allyTemp.Level >= 30 && allyTemp.Level < 40)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[7];
                }
                if (allyTemp.Level >= 40 && allyTemp.Level < 50)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[8];
                }
                break;
            // Tier 3 reads indexes 8 to 12.
            case 3:
                if (allyTemp.Level >= 1 && allyTemp.Level < 10)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[8];
                }
                if (allyTemp.Level >= 10 && allyTemp.Level < 20)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[9];
                }
                if (allyTemp.Level >= 20 && allyTemp.Level < 30)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[10];
                }
                if (allyTemp.Level >= 30 && allyTemp.Level < 40)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[11];
                }
                if (allyTemp.Level >= 40 && allyTemp.Level < 50)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[12];
                }
                break;
            // Tier 4 reads indexes 12 to 16.
            case 4:
                if (allyTemp.Level >= 1 && allyTemp.Level < 10)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[12];
                }
                if (allyTemp.Level >= 10 && allyTemp.Level < 20)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[13];
                }
                if (allyTemp.Level >= 20 && allyTemp.Level < 30)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[14];
                }
                if (allyTemp.Level >= 30 && allyTemp.Level < 40)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[15];
                }
                if (allyTemp.Level >= 40 && allyTemp.Level < 50)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[16];
                }
                break;
            // Tier 5 reads indexes 16 to 20, so experienceRequiredforLvlUp needs at least 21
            // entries for a tier 5 ally at level 40 or above.
            case 5:
                if (allyTemp.Level >= 1 && allyTemp.Level < 10)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[16];
                }
                if (allyTemp.Level >= 10 && allyTemp.Level < 20)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[17];
                }
                if (allyTemp.Level >= 20 && allyTemp.Level < 30)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[18];
                }
                if (allyTemp.Level >= 30 && allyTemp.Level < 40)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[19];
                }
                if (allyTemp.Level >= 40 && allyTemp.Level < 50)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[20];
                }
                break;
        }
    }

    public void ActiveBlackBg()
    {
        // Shows the black background. Neither this nor DesactiveBlackBg checks the current state,
        // so calling either twice has the same effect as calling it once.
        bgBlack.SetActive(true);
    }
    public void DesactiveBlackBg()
    {
        bgBlack.SetActive(false);
    }
}
