using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Linq;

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

    /// <summary>
    /// Enemy ids of each realm, in the bands the quests use: maps up to 20, 21 to 40, 41 to 43,
    /// 44 to 63, 64 to 66 and 67 to 86.
    /// </summary>
    private int[] RealmEnemies()
    {
        int map = SelecMapManager.mapSelectedNum;
        if (map <= 20) return new[] { 1, 2, 3, 4, 5, 6, 7, 8, 10, 11 };
        if (map <= 40) return new[] { 12, 13, 14, 15, 16 };
        if (map <= 43) return new[] { 8, 9, 10, 11 };
        if (map <= 63) return new[] { 18, 19, 20, 21, 22, 23, 24 };
        if (map <= 66) return new[] { 25, 26, 27 };
        return new[] { 28, 29, 30, 31, 32, 33 };
    }

    /// <summary>
    /// Boss of each realm, by the same bands.
    /// </summary>
    private int RealmBoss()
    {
        int map = SelecMapManager.mapSelectedNum;
        if (map <= 20) return 9;
        if (map <= 40) return 17;
        if (map <= 43) return 9;
        if (map <= 63) return 23;
        if (map <= 66) return 26;
        return 34;
    }

    /// <summary>
    /// Fills the enemy slots for a tile fight: two to four different enemies of the map's realm,
    /// then scaled to the difficulty. Slots left over are emptied.
    /// </summary>
    private void InitRandomCombats()
    {
        int[] pool = RealmEnemies().OrderBy(p => UnityEngine.Random.Range(0, 1000)).ToArray();
        int count = UnityEngine.Random.Range(2, Mathf.Min(4, pool.Length) + 1);
        for (int i = 0; i < 4; i++)
        {
            EnemyManager.enemies[i] = i < count ? EnemyManager.enemyRoster.Where(p => p.Id == pool[i]).FirstOrDefault() : null;
        }
        ChangeEnemiesDifficulty();
    }

    /// <summary>
    /// Fills the enemy slots for the map's boss fight: the realm's boss in the middle with two
    /// enemies of its realm beside it, scaled to the difficulty.
    /// </summary>
    private void InitRandomBossCombats()
    {
        int boss = RealmBoss();
        int[] pool = RealmEnemies().Where(p => p != boss).OrderBy(p => UnityEngine.Random.Range(0, 1000)).ToArray();
        EnemyManager.enemies[0] = EnemyManager.enemyRoster.Where(p => p.Id == pool[0]).FirstOrDefault();
        EnemyManager.enemies[1] = EnemyManager.enemyRoster.Where(p => p.Id == boss).FirstOrDefault();
        EnemyManager.enemies[2] = pool.Length > 1 ? EnemyManager.enemyRoster.Where(p => p.Id == pool[1]).FirstOrDefault() : null;
        EnemyManager.enemies[3] = null;
        ChangeEnemiesDifficulty();
    }
}
