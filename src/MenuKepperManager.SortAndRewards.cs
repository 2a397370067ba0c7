using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class MenuKepperManager : MonoBehaviour
{
    public void CloseInfoSpell()
    {
        infoSpellsObj.SetActive(false);
    }

    /// <summary>
    /// Rebuilds the sortable grid showing only allies whose Class equals allyClass, packed from the
    /// first slot in roster-slot order; allySlotIdTemp mirrors which ally id each grid slot now
    /// shows.
    /// </summary>
    public void ButtonClassify(string allyClass)
    {
        // resetea los pjs que hay en la invtSorteable
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            // Every slot must be cleared first, because the placement loop below treats a
            // transparente sprite as the only sign of a free slot.
            slotsInvtAllies[i].sprite = transparente;
            allySlotIdTemp[i] = 0;
        }
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            //Confirmo clase del ally actual
            Ally allySlot = InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault();
            // Id 0 marks an empty roster slot, so any roster entry that might carry Id 0 is
            // discarded here.
            if (DataBase.allySlotId[i] == 0)
            {
                allySlot = null;
            }

            // Variable por si ya nose puede meter a la lista temporal
            bool allyAtimprimir = true;
            // variable para asignar los pjs en la pocision en la que no hay ninguno
            int j = 0;
            //confirmo la clase del pj
            if (allySlot != null && allySlot.Class == allyClass)
            {
                // Scans from slot 0 to the first free slot; since at most one ally is placed per
                // roster slot and the grid has as many slots as there are roster slots, a free
                // slot is found before j runs past the end.
                while (allyAtimprimir)
                {
                    // si la imagen esta transparente entonces asigno esa posicion con el pj sorteado
                    if (slotsInvtAllies[j].sprite == transparente)
                    {
                        // imgAllies is indexed by ally id, so it must hold an entry for every id
                        // that can appear in DataBase.allySlotId.
                        slotsInvtAllies[j].sprite = imgAllies[DataBase.allySlotId[i]];
                        allySlotIdTemp[j] = DataBase.allySlotId[i];
                        // digo que ya no deben enviarse mas pjs
                        allyAtimprimir = false;
                    }
                    //si ya no hay slots disponibles y sale del ciclo, digo que ya no llamen mas pjs
                    if (slotsInvtAllies[j].sprite != transparente && j >= slotsInvtAllies.Length)
                    {
                        allyAtimprimir = false;
                    }
                    //si la posicion aun no encuentra un lugar libre aumento 1 y repite el ciclo
                    j += 1;
                }
            }
        }
    }

    /// <summary>
    /// Same packing as ButtonClassify, but run once per tier from 5 down to 1, so the grid ends up
    /// grouped by star rating, highest first, keeping roster order within a tier. Allies with a
    /// Tier outside 1 to 5 are left out.
    /// </summary>
    public void ButtonClassifybyRating()
    {
        // resetea los pjs que hay en la invtSorteable
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            // Clearing first lets each tier pass below append after the slots already filled by
            // higher tiers.
            slotsInvtAllies[i].sprite = transparente;
            allySlotIdTemp[i] = 0;
        }

        //Primeramente solo imprime estrellas de 5 
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            //Confirmo clase del ally actual
            Ally allySlot = InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault();
            // Id 0 means the roster slot is empty.
            if (DataBase.allySlotId[i] == 0)
            {
                allySlot = null;
            }

            // Variable por si ya nose puede meter a la lista temporal
            bool allyAtimprimir = true;
            // variable para asignar los pjs en la pocision en la que no hay ninguno
            int j = 0;
            //confirmo la estrella del pj
            if (allySlot != null && allySlot.Tier == 5)
            {
                // Because higher tiers already filled the front slots, this scan lands after them;
                // e.g. with two 5-star allies placed, the first 4-star ally goes to slot 2.
                while (allyAtimprimir)
                {
                    // si la imagen esta transparente entonces asigno esa posicion con el pj sorteado
                    if (slotsInvtAllies[j].sprite == transparente)
                    {
                        slotsInvtAllies[j].sprite = imgAllies[DataBase.allySlotId[i]];
                        allySlotIdTemp[j] = DataBase.allySlotId[i];
                        // digo que ya no deben enviarse mas pjs
                        allyAtimprimir = false;
                    }
                    //si ya no hay slots disponibles y sale del ciclo, digo que ya no llamen mas pjs
                    if (slotsInvtAllies[j].sprite != transparente && j >= slotsInvtAllies.Length)
                    {
                        allyAtimprimir = false;
                    }
                    //si la posicion aun no encuentra un lugar libre aumento 1 y repite el ciclo
                    j += 1;
                }
            }
        }

        //Segundo solo imprime estrellas de 4
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            //Confirmo clase del ally actual
            Ally allySlot = InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault();
            // Id 0 means the roster slot is empty.
            if (DataBase.allySlotId[i] == 0)
            {
                allySlot = null;
            }

            // Variable por si ya nose puede meter a la lista temporal
            bool allyAtimprimir = true;
            // variable para asignar los pjs en la pocision en la que no hay ninguno
            int j = 0;
            //confirmo la estrella del pj
            if (allySlot != null && allySlot.Tier == 4)
            {
                // Finds the first slot not taken by a 5-star ally or an earlier 4-star ally.
                while (allyAtimprimir)
                {
                    // si la imagen esta transparente entonces asigno esa posicion con el pj sorteado
                    if (slotsInvtAllies[j].sprite == transparente)
                    {
                        slotsInvtAllies[j].sprite = imgAllies[DataBase.allySlotId[i]];
                        allySlotIdTemp[j] = DataBase.allySlotId[i];
                        // digo que ya no deben enviarse mas pjs
                        allyAtimprimir = false;
                    }
                    //si ya no hay slots disponibles y sale del ciclo, digo que ya no llamen mas pjs
                    if (slotsInvtAllies[j].sprite != transparente && j >= slotsInvtAllies.Length)
                    {
                        allyAtimprimir = false;
                    }
                    //si la posicion aun no encuentra un lugar libre aumento 1 y repite el ciclo
                    j += 1;
                }
            }
        }

        //Tercero solo imprime estrellas de 3
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            //Confirmo clase del ally actual
            Ally allySlot = InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault();
            // Id 0 means the roster slot is empty.
            if (DataBase.allySlotId[i] == 0)
            {
                allySlot = null;
            }

            // Variable por si ya nose puede meter a la lista temporal
            bool allyAtimprimir = true;
            // variable para asignar los pjs en la pocision en la que no hay ninguno
            int j = 0;
            //confirmo la estrella del pj
            if (allySlot != null && allySlot.Tier == 3)
            {
                while (allyAtimprimir)
                {
                    // si la imagen esta transparente entonces asigno esa posicion con el pj sorteado
                    if (slotsInvtAllies[j].sprite == transparente)
                    {
                        slotsInvtAllies[j].sprite = imgAllies[DataBase.allySlotId[i]];
                        allySlotIdTemp[j] = DataBase.allySlotId[i];
                        // digo que ya no deben enviarse mas pjs
                        allyAtimprimir = false;
                    }
                    //si ya no hay slots disponibles y sale del ciclo, digo que ya no llamen mas pjs
                    if (slotsInvtAllies[j].sprite != transparente && j >= slotsInvtAllies.Length)
                    {
                        allyAtimprimir = false;
                    }
                    //si la posicion aun no encuentra un lugar libre aumento 1 y repite el ciclo
                    j += 1;
                }
            }
        }

        //Cuarto solo imprime estrellas de 2
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            //Confirmo clase del ally actual
            Ally allySlot = InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault();
            // Id 0 means the roster slot is empty.
            if (DataBase.allySlotId[i] == 0)
            {
                allySlot = null;
            }

            // Variable por si ya nose puede meter a la lista temporal
            bool allyAtimprimir = true;
            // variable para asignar los pjs en la pocision en la que no hay ninguno
            int j = 0;
            //confirmo la estrella del pj
            if (allySlot != null && allySlot.Tier == 2)
            {
                while (allyAtimprimir)
                {
                    // si la imagen esta transparente entonces asigno esa posicion con el pj sorteado
                    if (slotsInvtAllies[j].sprite == transparente)
                    {
                        slotsInvtAllies[j].sprite = imgAllies[DataBase.allySlotId[i]];
                        allySlotIdTemp[j] = DataBase.allySlotId[i];
                        // digo que ya no deben enviarse mas pjs
                        allyAtimprimir = false;
                    }
                    //si ya no hay slots disponibles y sale del ciclo, digo que ya no llamen mas pjs
                    if (slotsInvtAllies[j].sprite != transparente && j >= slotsInvtAllies.Length)
                    {
                        allyAtimprimir = false;
                    }
                    //si la posicion aun no encuentra un lugar libre aumento 1 y repite el ciclo
                    j += 1;
                }
            }
        }

        //Por ultimo solo imprime estrellas de 1
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            //Confirmo clase del ally actual
            Ally allySlot = InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault();
            // Id 0 means the roster slot is empty.
            if (DataBase.allySlotId[i] == 0)
            {
                allySlot = null;
            }

            // Variable por si ya nose puede meter a la lista temporal
            bool allyAtimprimir = true;
            // variable para asignar los pjs en la pocision en la que no hay ninguno
            int j = 0;
            //confirmo la estrella del pj
            if (allySlot != null && allySlot.Tier == 1)
            {
                while (allyAtimprimir)
                {
                    // si la imagen esta transparente entonces asigno esa posicion con el pj sorteado
                    if (slotsInvtAllies[j].sprite == transparente)
                    {
                        slotsInvtAllies[j].sprite = imgAllies[DataBase.allySlotId[i]];
                        allySlotIdTemp[j] = DataBase.allySlotId[i];
                        // digo que ya no deben enviarse mas pjs
                        allyAtimprimir = false;
                    }
                    //si ya no hay slots disponibles y sale del ciclo, digo que ya no llamen mas pjs
                    if (slotsInvtAllies[j].sprite != transparente && j >= slotsInvtAllies.Length)
                    {
                        allyAtimprimir = false;
                    }
                    //si la posicion aun no encuentra un lugar libre aumento 1 y repite el ciclo
                    j += 1;
                }
            }
        }
    }


    public void ButtonOpenSort()
    {
        menuSort.SetActive(true);
    }

    public void ButtonCloseSort()
    {
        menuSort.SetActive(false);
    }


    /// <summary>
    /// num picks the overlay: 0, 1 or 2; any other value does nothing.
    /// </summary>
    public void ActiveBlackBg(int num)
    {
        if(num == 0)
        {
            bgBlack.SetActive(true);
        }
        if (num == 1)
        {
            bgBlack2.SetActive(true);
        }
        // The third overlay stays hidden while the spell level-up accept button is showing.
        if (num == 2 && !buttonAcceptLevelUpSpell.activeSelf)
        {
            bgBlack3.SetActive(true);
        }

    }

    /// <summary>
    /// Uses the same numbering as ActiveBlackBg, but hides overlay 2 with no check on the level-up
    /// button.
    /// </summary>
    public void DesactiveBlackBg(int num)
    {
        if (num == 0)
        {
            bgBlack.SetActive(false);
        }
        if (num == 1)
        {
            bgBlack2.SetActive(false);
        }
        if (num == 2)
        {
            bgBlack3.SetActive(false);
        }
    }

    /// <summary>
    /// Sets expRequiredTemp for the ally shown, with the bands of MenuAlliesManager.ExpRemaining:
    /// ten levels a band, each tier starting four entries after the tier below. Levels outside 1
    /// to 49 and tiers outside 1 to 5 leave it unchanged.
    /// </summary>
    void ExpRemaining()
    {
        Ally allyTemp = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();
        if (allyTemp.Tier >= 1 && allyTemp.Tier <= 5 && allyTemp.Level >= 1 && allyTemp.Level < 50)
        {
            expRequiredTemp = experienceRequiredforLvlUp[4 * (allyTemp.Tier - 1) + allyTemp.Level / 10];
        }
    }

    /// <summary>
    /// Reward icon of the milestone at level 5 × (slot + 1), as TurnBehaviour.OpenInfoLevelRewards
    /// shows them: base = Tier + 5 × class (STR, DEX, RNG, WIS); slots 2 and 6 get base + 20,
    /// slots 1, 4 and 9 sprite 0, the others base. Another class gets sprite 0.
    /// </summary>
    Sprite RewardSprite(Ally ally, int slot)
    {
        int classIndex = System.Array.IndexOf(new[] { "STR", "DEX", "RNG", "WIS" }, ally.Class);
        if (classIndex < 0 || slot == 1 || slot == 4 || slot == 9) return spritesRewards[0];
        int baseSprite = ally.Tier + 5 * classIndex;
        return spritesRewards[slot == 2 || slot == 6 ? baseSprite + 20 : baseSprite];
    }

    /// <summary>
    /// Fills the ten milestone rewards of the ally shown behind the reward backdrop; those above
    /// the ally's level stay locked.
    /// </summary>
    void ImgRewardsInfo()
    {
        Ally ally = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();
        backReward.SetActive(true);
        for (int i = 0; i < 10; i++)
        {
            imageRewardsInfo[i].sprite = RewardSprite(ally, i);
            imageLockReward[i].SetActive(ally.Level < 5 * (i + 1));
            switch (Application.systemLanguage)
            {
                case SystemLanguage.Spanish:
                    textInfoRewards[i].text = "Nvl " + 5 * (i + 1);
                    break;
                default:
                    textInfoRewards[i].text = "LvL " + 5 * (i + 1);
                    break;
            }
        }
    }

    public void OpenInfoLevelRewards()
    {
        Ally ally = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();
        imgStar.sprite = spritesStar[ally.Tier];
        for (int i = 0; i < 10; i++)
        {
            imgRewards[i].sprite = RewardSprite(ally, i);
        }
        m_RewardLevelUp.SetActive(true);
    }

    public void CloseInfoLevelRewards()
    {
        m_RewardLevelUp.SetActive(false);
    }

    /// <summary>
    /// Keeps the spell levels of the ally shown in the skill catalogue, once a level-up is
    /// accepted.
    /// </summary>
    void ActuLvlSpells()
    {
        MenuAlliesManager.ActuLvlSpells(InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault());
    }

    /// <summary>
    /// Shows the details of spell num (0 to 2) of the ally shown: icon, name and description, the
    /// figures in the row of its current level, and its range, as MenuAlliesManager shows them.
    /// </summary>
    public void OpenInfoSpell(int num)
    {
        Ally ally = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();
        int[] ids = { ally.IdSpell1, ally.IdSpell2, ally.IdSpell3 };
        int[] levels = { ally.LevelSpell1, ally.LevelSpell2, ally.LevelSpell3 };
        Spell spell = InitManager.spellRoster.Where(p => p.Id == ids[num]).FirstOrDefault();
        int row = levels[num] - 1;

        infoSpellsObj.SetActive(true);
        imgInfoSpells.sprite = imgSpells[num].sprite;
        imgInfoBorderSpells.sprite = imgBorders[num].sprite;
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Spanish:
                textNombreSpell.text = spell.Nombre;
                textDescripcionSpell.text = spell.Descripcion;
                break;
            default:
                textNombreSpell.text = spell.Name;
                textDescripcionSpell.text = spell.Description;
                break;
        }
        for (int i = 0; i < 5; i++)
        {
            marcaLvl[i].SetActive(i == row);
        }
        textAcc[row].text = spell.Accuracy.ToString();
        textCrit[row].text = spell.Critical.ToString();
        textDmg[row].text = spell.Damage.ToString();
        textHeal[row].text = spell.Healing.ToString();
        textBoost[row].text = spell.Boosting.ToString();
        textDebuff[row].text = spell.Debuff.ToString();
        textStateAcc[row].text = spell.StateAcc.ToString();
        textStatDmg[row].text = spell.StateDmg.ToString();
        textStateTurns[row].text = spell.turnsState.ToString();

        // RangeIndicators 0 to 3 light one target, 4 to 8 adjacent pairs or triples, 9 all four.
        attackRangeImage.sprite = attackRangeSprites[spell.RangeType];
        int[][] lit = { new[] { 0 }, new[] { 1 }, new[] { 2 }, new[] { 3 }, new[] { 0, 1 }, new[] { 1, 2 }, new[] { 2, 3 }, new[] { 0, 1, 2 }, new[] { 1, 2, 3 }, new[] { 0, 1, 2, 3 } };
        if (spell.RangeIndicators >= 0 && spell.RangeIndicators < lit.Length)
        {
            for (int i = 0; i < 4; i++)
            {
                attackRangeIndicators[i].SetActive(lit[spell.RangeIndicators].Contains(i));
            }
        }
        // The same self-targeted spells as in MenuAlliesManager show the self marker.
        bool selfSpell = new[] { 18, 21, 25, 52, 55, 83, 87, 93, 103, 112, 129, 135, 136, 139 }.Contains(spell.Id);
        self.SetActive(selfSpell);
        rangeIndicators.SetActive(!selfSpell);
    }
}
