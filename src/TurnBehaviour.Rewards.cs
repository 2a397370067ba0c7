using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class TurnBehaviour : MonoBehaviour
{
    /// <summary>
    /// Levels up each filled party slot, shows old and new level, and fills the experience bar.
    /// Every included ally gets the same DataBase.experience, not a share of it.
    /// </summary>
    private void ObtainedExp()
    {
        //Validacion necesaria para aumentar la posición de los personajes que lucharon en la exploración.
        int alliesIncludeXP = 0;

        // The text shows the experience gained on this run. Null party slots are skipped, so a
        // party of 2 updates only 2 of the 4 slots.
        obtainedExpText.gameObject.SetActive(true);

        //Carga el valor de la experiencia obtenida
        obtainedExpText.text = "Exp: " + DataBase.experience;

        //For para leveo de personajes que estan incluidos en la exploración
        for (int j = 0; j < 4; j++)
        {
            //Validacion de personajes incluidos para poder leveo
            if (InitManager.allies[j] != null)
            {
                //Obtenemos la informacion del personaje buscado por Id
                Ally ally = InitManager.allyRoster.Where(p => p.Id == InitManager.allies[j].Id).FirstOrDefault();

                //Sumamos la experiencia base al personaje
                ally.Experience += DataBase.experience;

                //Almacenamos el valor del nivel actual del personaje
                alliesLvlTemp[j] = ally.Level;

                //Actualizamos el nivel del personaje en la base de datos
                ActuLvlAlly(ally.Id, alliesIncludeXP);

                //Checkeamos la experiencia restante para llerar el nivel actual
                ExpRemaining(ally.Id);

                //El texto del nivel actual se le agrega el valor almacenado
                alliesLvl[j].text = alliesLvlTemp[j].ToString();

                //Agregamos los valores almacenados en el texto de la animacion
                alliesLvlUp[j].text = ally.Level.ToString();

                //Validacion de nivel para activar la animacion
                if(ally.Level > alliesLvlTemp[j])
                {
                    //Se activa la animacion del nivel up
                    lvlUpAllies[j].SetActive(true);
                }

                //Llenamos la barra de experiencia del personaje
                alliesExpBar[j].fillAmount = (float)ally.Experience / (float)expRequiredTemp;

                //Aumenta la posisicion de la animacion de cada personaje incluido
                alliesIncludeXP += 1;
            }
        }
    }

    /// <summary>
    /// Lists found items in three groups: gold, then exp, then ascend. All groups share one
    /// position counter, so their icons fill consecutive slots with no gaps. If gold has 2 items
    /// and exp has 1, the exp icon lands in slot 2.
    /// </summary>
    private void ObtainedItemsLS()
    {
        //Validacion necesaria para aumentar la posición de los item obtenidos en la exploración.
        int positionItems = 0;
        // Only slot 0 is switched on here. The other slots are filled but not activated in this
        // method.
        obtainedItemsFS[0].gameObject.SetActive(true);
        obtainedItemsTextFS[0].gameObject.SetActive(true);
        obtainedExtraItems[0].gameObject.SetActive(true);

        //Interacion for para agregar items de tipo oro
        for (int i = 0; i < 15; i++)
        {
            //Validacion para que solo se ingrese a items que se obtuvieron en la explo
            if(DataBase.trashItems[i] > 0)
            {
                //Agregamos el item que se obtuvo en la explo, esto con ayuda de la validación
                obtainedItemsFS[positionItems].sprite = goldItems[i];
                // The slot shows how many of that item were found, and only counts above zero get
                // a slot.
                obtainedItemsTextFS[positionItems].text = DataBase.trashItems[i].ToString();

                //Aumentamos la posición en cada vuelta del algoritmo
                positionItems += 1;
            }
        }

        //Interacion for para agregar items de tipo exp
        for (int i = 0; i < 21; i++)
        {
            //Validacion para que solo se ingrese a items que se obtuvieron en la explo
            if (DataBase.expItems[i] > 0)
            {
                //Agregamos el item que se obtuvo en la explo, esto con ayuda de la validación
                obtainedItemsFS[positionItems].sprite = expItems[i];
                // This continues from the slot after the last gold item.
                obtainedItemsTextFS[positionItems].text = DataBase.expItems[i].ToString();

                //Aumentamos la posición en cada vuelta del algoritmo
                positionItems += 1;
            }
        }


        //Interacion for para agregar items de tipo ascend
        for (int i = 0; i < 21; i++)
        {
            //Validacion para que solo se ingrese a items que se obtuvieron en la explo
            if (DataBase.ascendItems[i] > 0)
            {
                //Agregamos el item que se obtuvo en la explo, esto con ayuda de la validación
                obtainedItemsFS[positionItems].sprite = ascendItems[i];
                // This continues from the slot after the last exp item.
                obtainedItemsTextFS[positionItems].text = DataBase.ascendItems[i].ToString();

                //Aumentamos la posición en cada vuelta del algoritmo
                positionItems += 1;
            }
        }

        // After a defeat, no extra slot is used and no bonus is granted.
        if (!defeat)
        {
            //Agregamos el item secreto, activamos la animacion y le agregamos el nombre
            ExtraItem(positionItems);
        }
    }

    /// <summary>
    /// The num argument is the first free slot after all listed items. CheckLevelCompleted has to
    /// run first, because levelCompleted is read right after it.
    /// </summary>
    private void ExtraItem(int num)
    {
        //Validamos para saber a que nivel entrar
        CheckLevelCompleted();

        //Validacion siquiere completo el nivel
        if (!levelCompleted)
        {
            // When the level is not completed, the bonus is always the summon gem.
            obtainedItemsFS[num].sprite = summonGem;
            obtainedExtraItems[num].text = "extra";//Activamos la animacion y le agregamos el nombre
            // Each call adds 5 to currency index 1, so calling it twice for one run grants 10.
            DataBase.currency[1] += 5;//Aumentamos 5 gemas magicas
        }
        else
        {
            //Busca el nivel completado y valida si es que hubo reward
            CheckLevelforReward(num);
        }
    }

    /// <summary>
    /// A map already won on this difficulty gives no summon gems. On the event maps (64 to 66)
    /// the extra slot shows the gifts found in the run instead; elsewhere it stays as it is.
    /// </summary>
    private void CheckLevelforReward(int num)
    {
        if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66)
        {
            obtainedItemsFS[num].sprite = obtainedEspecialCurrencySprites[0];
            obtainedItemsTextFS[num].text = obtainedSpecialEvents.ToString();
        }
    }
}
