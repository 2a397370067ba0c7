using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class MapBehaviour : MonoBehaviour
{
    /// <summary>
    /// Scales up to four enemy slots in place, so it must run only once per set of freshly spawned
    /// enemies; each further call compounds the increase.
    /// </summary>
    private void ChangeEnemiesDifficulty()
    {
        // Any difficulty string other than these two leaves enemy stats untouched.
        switch (DataBase.difficulty)
        {
            case "Normal":
                for (int i = 0; i < 4; i++)
                {
                    // Empty enemy slots are null and are skipped.
                    if (EnemyManager.enemies[i] != null)
                    {
                        // Normal doubles HP, for example 10 becomes 20.
                        EnemyManager.enemies[i].Hp = EnemyManager.enemies[i].Hp + EnemyManager.enemies[i].Hp;
                        // Adds half the base damage using integer division, so 5 becomes 5 + 10/4
                        // = 7, and 1 stays 1 because 2/4 is 0.
                        EnemyManager.enemies[i].MinDamage = EnemyManager.enemies[i].MinDamage + (EnemyManager.enemies[i].MinDamage * 2) / 4;
                        EnemyManager.enemies[i].MaxDamage = EnemyManager.enemies[i].MaxDamage + (EnemyManager.enemies[i].MaxDamage * 2) / 4;
                    }
                }
                break;

            case "Difícil":
                for (int i = 0; i < 4; i++)
                {
                    if (EnemyManager.enemies[i] != null)
                    {
                        // Hard triples HP, for example 10 becomes 30.
                        EnemyManager.enemies[i].Hp = EnemyManager.enemies[i].Hp + EnemyManager.enemies[i].Hp * 2;
                        // Hard doubles both damage bounds, for example 5 becomes 10.
                        EnemyManager.enemies[i].MinDamage = EnemyManager.enemies[i].MinDamage + EnemyManager.enemies[i].MinDamage;
                        EnemyManager.enemies[i].MaxDamage = EnemyManager.enemies[i].MaxDamage + EnemyManager.enemies[i].MaxDamage;
                    }
                }
                break;
        }
    }


    /// <summary>
    /// Plays spell clip number audio on the audio source of slot mapSlot for whichever map is
    /// active. Nothing plays when SFX are muted or when neither the mountain nor the ruins flag is
    /// set.
    /// </summary>
    private void ControlSfx(int mapSlot, int audio)
    {
        if (!DataBase.muteSFX)
        {
            // The mountain flag is checked first, so it wins if both flags are set.
            if(mountain == true)
            {
                spellAS[mapSlot].clip = spellSFX[audio];
                spellAS[mapSlot].Play();
            }
            else if(ruins == true)
            {
                spellASv2[mapSlot].clip = spellSFX[audio];
                spellASv2[mapSlot].Play();
            }
        }
    }
}
