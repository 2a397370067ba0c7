/*
 * For the ally whose id sits in allySlotIdTemp[num], adds class-based stat bonuses and pushes its
 * spell levels into the shared spell list. ActuAscend adds one fixed bonus per class once the ally
 * has ascended. ActuStatsAllies adds a small bonus at each multiple of five from level 5 to 50.
 * ActuLvlSpells copies the ally's three spell levels onto the matching entries of
 * InitManager.spellRoster. Slot id 0 leaves everything untouched. The stat methods add to the
 * current values rather than setting them, so each call raises the stats again.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class MenuAlliesManager : MonoBehaviour
{
    /// <summary>
    /// Any AscensionLvl of 1 or more gives the same bonus; higher ascension levels add nothing
    /// extra. A class other than STR, DEX, RNG or WIS gets nothing.
    /// </summary>
    private void ActuAscend(int num)
    {
        // An id of 0 marks an empty slot, so nothing changes.
        if(allySlotIdTemp[num] != 0)
        {
            // Takes the first roster ally with this id. A nonzero slot id must match an ally in
            // InitManager.allyRoster, because the result is used directly.
            Ally allyHere = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[num]).FirstOrDefault();
            if(allyHere.AscensionLvl >= 1)
            {
                switch(allyHere.Class)
                {
                    // Example: an ascended STR ally with Hp 100 and MaxDamage 20 ends at Hp 110
                    // and MaxDamage 23 after one call, and at 120 and 26 after a second call.
                    case "STR":
                        allyHere.Hp += 10;
                        allyHere.Initiative += 2;
                        allyHere.MinDamage++;
                        allyHere.MaxDamage += 3;
                        allyHere.Critical += 2;
                        allyHere.Dodge++;
                        break;
                    case "DEX":
                        allyHere.Hp += 8;
                        allyHere.Initiative++;
                        allyHere.MinDamage += 2;
                        allyHere.MaxDamage += 5;
                        allyHere.Critical++;
                        allyHere.Dodge += 4;
                        break;
                    case "RNG":
                        allyHere.Hp += 8;
                        allyHere.Initiative++;
                        allyHere.MinDamage += 2;
                        allyHere.MaxDamage += 4;
                        allyHere.Critical += 4;
                        allyHere.Dodge++;
                        break;
                    case "WIS":
                        allyHere.Hp += 5;
                        allyHere.Initiative += 4;
                        allyHere.MinDamage++;
                        allyHere.MaxDamage += 2;
                        allyHere.Critical++;
                        allyHere.Dodge++;
                        break;
                }
            }
        }
    }
    /// <summary>
    /// The milestones are separate ifs rather than else-ifs, so every milestone at or below the
    /// ally's level applies. A level 12 STR ally gets the level 5 and level 10 blocks, +2 Hp, +1
    /// MinDamage and +1 MaxDamage. A level 4 ally gets nothing.
    /// </summary>
    private void ActuStatsAllies(int num)
    {
        // Stays 0 for an empty slot, which is below every threshold.
        int levelHere = 0; 
        
        if(allySlotIdTemp[num] != 0)
        {  
            Ally allyHere = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[num]).FirstOrDefault();

            levelHere = allyHere.Level;

            // At level 5 every class gets the same +1 Hp and +1 MinDamage.
            if(levelHere >= 5)
            {
                switch(allyHere.Class)
                {
                    case "STR":
                        allyHere.Hp++;
                        allyHere.MinDamage++;
                        break;
                    case "DEX":
                        allyHere.Hp++;
                        allyHere.MinDamage++;
                        break;
                    case "RNG":
                        allyHere.Hp++;
                        allyHere.MinDamage++;
                        break;
                    case "WIS":
                        allyHere.Hp++;
                        allyHere.MinDamage++;
                        break;
                }
            }
            if(levelHere >= 10)
            {
                switch(allyHere.Class)
                {
                    case "STR":
                        allyHere.Hp++;
                        allyHere.MaxDamage++;
                        break;
                    case "DEX":
                        allyHere.Hp++;
                        allyHere.MaxDamage++;
                        break;
                    case "RNG":
                        allyHere.Hp++;
                        allyHere.MaxDamage++;
                        break;
                    // Here WIS gets Initiative instead of the Hp point the other classes get.
                    case "WIS":
                        allyHere.MaxDamage++;
                        allyHere.Initiative++;
                        break;
                }
            }
            if(levelHere >= 15)
            {
                switch(allyHere.Class)
                {
                    case "STR":
                        allyHere.Hp++;
                        allyHere.Critical++;
                        break;
                    case "DEX":
                        allyHere.MaxDamage++;
                        allyHere.Dodge++;
                        break;
                    case "RNG":
                        allyHere.Critical++;
                        break;
                    case "WIS":
                        allyHere.Hp++;
                        break;
                }
            }
            if(levelHere >= 20)
            {
                switch(allyHere.Class)
                {
                    case "STR":
                        allyHere.Hp++;
                        break;
                    case "DEX":
                        allyHere.Hp++;
                        allyHere.Dodge++;
                        break;
                    case "RNG":
                        allyHere.Hp++;
                        allyHere.Critical++;
                        break;
                    case "WIS":
                        allyHere.Hp++;
                        break;
                }
            }
            if(levelHere >= 25)
            {
                switch(allyHere.Class)
                {
                    case "STR":
                        allyHere.Hp++;
                        allyHere.Initiative++;
                        break;
                    case "DEX":
                        allyHere.Hp++;
                        allyHere.Initiative++;
                        allyHere.MaxDamage++;
                        break;
                    case "RNG":
                        allyHere.Hp++;
                        allyHere.Initiative++;
                        allyHere.MaxDamage++;
                        break;
                    case "WIS":
                        allyHere.Initiative++;
                        break;
                }
            }
            if(levelHere >= 30)
            {
                switch(allyHere.Class)
                {
                    case "STR":
                        allyHere.Hp++;
                        allyHere.Critical++;
                        break;
                    case "DEX":
                        allyHere.Hp++;
                        allyHere.Critical++;
                        break;
                    case "RNG":
                        allyHere.Hp++;
                        allyHere.Critical++;
                        break;
                    case "WIS":
                        allyHere.Critical++;
                        break;
                }
            }
            if(levelHere >= 35)
            {
                switch(allyHere.Class)
                {
                    case "STR":
                        allyHere.Hp++;
                        break;
                    case "DEX":
                        allyHere.Hp++;
                        allyHere.MinDamage++;
                        break;
                    case "RNG":
                        allyHere.Hp++;
                        allyHere.MinDamage++;
                        break;
                    case "WIS":
                        allyHere.Hp++;
                        allyHere.Initiative++;
                        break;
                }
            }
            if(levelHere >= 40)
            {
                switch(allyHere.Class)
                {
                    case "STR":
                        allyHere.Hp++;
                        allyHere.Dodge++;
                        break;
                    case "DEX":
                        allyHere.Dodge++;
                        break;
                    case "RNG":
                        allyHere.Dodge++;
                        break;
                    case "WIS":
                        allyHere.Dodge++;
                        break;
                }
            }
            if(levelHere >= 45)
            {
                switch(allyHere.Class)
                {
                    case "STR":
                        allyHere.Hp++;
                        allyHere.MaxDamage++;
                        break;
                    case "DEX":
                        allyHere.Hp++;
                        allyHere.MaxDamage++;
                        allyHere.Dodge++;
                        break;
                    case "RNG":
                        allyHere.Hp++;
                        allyHere.MaxDamage++;
                        allyHere.Critical++;
                        break;
                    case "WIS":
                        allyHere.Hp++;
                        break;
                }
            }
            // Level 50 is the last milestone, so higher levels add nothing more. Summed over all
            // ten blocks, a level 50 WIS ally gains +5 Hp, +1 MinDamage, +2 MaxDamage, +4
            // Initiative, +1 Critical and +1 Dodge.
            if(levelHere >= 50)
            {
                switch(allyHere.Class)
                {
                    case "STR":
                        allyHere.Hp++;
                        allyHere.MaxDamage++;
                        allyHere.Initiative++;
                        break;
                    case "DEX":
                        allyHere.Hp++;
                        allyHere.MaxDamage++;
                        break;
                    case "RNG":
                        allyHere.Hp++;
                        allyHere.MaxDamage++;
                        break;
                    case "WIS":
                        allyHere.MaxDamage++;
                        allyHere.Initiative++;
                        break;
                }
            }
        }            
    }

    /// <summary>
    /// Brings the spell levels of the ally in slot num into the skill catalogue, beside ActuAscend
    /// and ActuStatsAllies. An id of 0 marks an empty slot.
    /// </summary>
    private void ActuLvlSpells(int num)
    {
        // Slot id 0 skips the spell update.
        if (allySlotIdTemp[num] != 0)
        {
            // Turns the slot id into its Ally and passes it to the public static overload, which
            // can also be called with an Ally and no slot.
            ActuLvlSpells(InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[num]).FirstOrDefault());
        }
    }

    /// <summary>
    /// Sets the Level of the ally's three spells in InitManager.spellRoster to the ally's
    /// LevelSpell1..3.
    /// </summary>
    public static void ActuLvlSpells(Ally ally)
    {
        // The two arrays pair up by index: spell ids[i] gets Level levels[i].
        int[] ids = { ally.IdSpell1, ally.IdSpell2, ally.IdSpell3 };
        int[] levels = { ally.LevelSpell1, ally.LevelSpell2, ally.LevelSpell3 };
        for (int i = 0; i < 3; i++)
        {
            // An id with no match in InitManager.spellRoster gives null and is skipped; the other
            // spells are still set. Example: IdSpell2 = 7 and LevelSpell2 = 3 set the roster spell
            // with Id 7 to Level 3.
            Spell spell = InitManager.spellRoster.Where(p => p.Id == ids[i]).FirstOrDefault();
            if (spell != null) spell.Level = levels[i];
        }
    }
}
