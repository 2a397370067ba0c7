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
}
