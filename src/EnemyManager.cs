/*
 * Builds the fixed catalogue of enemy definitions when the component awakens and publishes it
 * through static fields, so any script can read it without a reference to this component. Awake
 * calls EnemiesList, which creates 34 Enemy objects with hard-coded stats, adds each to a HashSet
 * and returns it; that set replaces enemyRoster, and then two static flags are raised. The static
 * enemies array is sized here, but nothing in this class fills it. Because all shared state is
 * static, the roster is readable only after some EnemyManager's Awake has run, and each later
 * Awake replaces it with a fresh set of new objects.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnemyManager : MonoBehaviour
{
    /// <summary>
    /// Catalogue of every enemy definition. It is null until the first Awake. Each Awake assigns a
    /// brand-new set, so code that kept a reference to an earlier set keeps seeing that earlier set
    /// and its objects.
    /// </summary>
    public static HashSet<Enemy> enemyRoster;
    /// <summary>
    /// Fixed length of 4 and created once, when the static fields are initialised, so Awake does
    /// not clear it. Its slots start null and no code in this class writes to them, so a reader
    /// must cope with null until another script assigns a slot.
    /// </summary>
    public static Enemy[] enemies = new Enemy[4];
    /// <summary>
    /// Both start false by default and are set to true together in Awake; nothing here sets them
    /// back, so they stay true until other code changes them.
    /// </summary>
    public static bool flag, flag2;
    /// <summary>
    /// Unity runs Awake once per component instance, before that object's first Update. Awake order
    /// across different objects is not fixed unless a script execution order is set, so another
    /// script that reads enemyRoster in its own Awake may see null.
    /// </summary>
    void Awake()
    {
        enemyRoster = EnemiesList();
        flag = flag2 = true;
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Builds and returns a new set on every call, so separate calls never share Enemy objects.
    /// Every entry has Level 1, Critical 0 and Accuracy 0, and MinDamage never exceeds MaxDamage.
    /// Ids run from 1 to 34 with no gaps, and each matches the number in its variable name. Name
    /// and Nombre hold each enemy's name in English and Spanish, and Class uses only the codes STR,
    /// DEX, RNG and WIS.
    /// </summary>
    HashSet<Enemy> EnemiesList(){
        HashSet<Enemy> allEnemies = new HashSet<Enemy>();
        // Across the whole list, Hp ranges from 10 (enemy3) to 67 (enemy26, enemy31 and enemy34),
        // Armor from 0 to 50 and Dodge from 0 to 18. Initiative ranges from 1, the value here and
        // the lowest in the list, to 8.
        Enemy enemy1 = new Enemy{
          Id = 1,
          Name = "Brute Skeleton",
          Nombre = "Esqueleto Bruto",
          Class = "STR",
          Level = 1,
          Hp = 15,
          Initiative = 1,
          MinDamage = 3,
          MaxDamage = 5,
          Critical = 0,
          Accuracy = 0,
          Dodge = 0,
          Armor = 25,
        };
        Enemy enemy2 = new Enemy{
          Id = 2,
          Name = "Goalkeeper Skeleton",
          Nombre = "Esqueleto Arquero",
          Class = "RNG",
          Level = 1,
          Hp = 15,
          Initiative = 5,
          MinDamage = 3,
          MaxDamage = 7,
          Critical = 0,
          Accuracy = 0,
          Dodge = 5,
          Armor = 0,
        };
        // With Hp 10, this is the weakest entry by Hp. Its Dodge of 12 and Armor of 15 are higher
        // than those of both other skeletons.
        Enemy enemy3 = new Enemy{
          Id = 3,
          Name = "Light Skeleton",
          Nombre = "Esqueleto Ligero",
          Class = "DEX",
          Level = 1,
          Hp = 10,
          Initiative = 8,
          MinDamage = 3,
          MaxDamage = 8,
          Critical = 0,
          Accuracy = 0,
          Dodge = 12,
          Armor = 15,
        };
        Enemy enemy4 = new Enemy{
          Id = 4,
          Name = "Brute Goblin",
          Nombre = "Goblin Bruto",
          Class = "STR",
          Level = 1,
          Hp = 21,
          Initiative = 3,
          MinDamage = 3,
          MaxDamage = 7,
          Critical = 0,
          Accuracy = 0,
          Dodge = 0,
          Armor = 15,
        };
        Enemy enemy5 = new Enemy{
          Id = 5,
          Name = "Thrower Goblin",
          Nombre = "Goblin Lanzador",
          Class = "RNG",
          Level = 1,
          Hp = 12,
          Initiative = 8,
          MinDamage = 3,
          MaxDamage = 8,
          Critical = 0,
          Accuracy = 0,
          Dodge = 12,
          Armor = 0,
        };
        Enemy enemy6 = new Enemy{
          Id = 6,
          Name = "Conjurer Goblin",
          Nombre = "Goblin Mago",
          Class = "WIS",
          Level = 1,
          Hp = 15,
          Initiative = 7,
          MinDamage = 3,
          MaxDamage = 6,
          Critical = 0,
          Accuracy = 0,
          Dodge = 0,
          Armor = 0,
        };
        Enemy enemy7 = new Enemy{
          Id = 7,
          Name = "Light Goblin",
          Nombre = "Goblin Ligero",
          Class = "DEX",
          Level = 1,
          Hp = 15,
          Initiative = 5,
          MinDamage = 4,
          MaxDamage = 8,
          Critical = 0,
          Accuracy = 0,
          Dodge = 3,
          Armor = 15,
        };
        Enemy enemy8 = new Enemy{
          Id = 8,
          Name = "Green Giant Goblin",
          Nombre = "Goblin Verde Gigante",
          Class = "STR",
          Level = 1,
          Hp = 42,
          Initiative = 6,
          MinDamage = 5,
          MaxDamage = 11,
          Critical = 0,
          Accuracy = 0,
          Dodge = 13,
          Armor = 40,
        };
        Enemy enemy9 = new Enemy{
          Id = 9,
          Name = "Brown Giant Goblin",
          Nombre = "Goblin Marrón Gigante",
          Class = "STR",
          Level = 1,
          Hp = 45,
          Initiative = 5,
          MinDamage = 5,
          MaxDamage = 11,
          Critical = 0,
          Accuracy = 0,
          Dodge = 12,
          Armor = 40,
        };
        // enemy10 and enemy11 carry identical stats and differ only in Id and names. The same
        // holds for enemy14 and enemy15 and for the pairs 29/32, 30/33 and 31/34. The set keeps
        // both members of a pair only while Enemy's equality can tell them apart; if that equality
        // compared stats alone, each pair would collapse into one entry.
        Enemy enemy10 = new Enemy{
          Id = 10,
          Name = "Green Goblin",
          Nombre = "Goblin Verde",
          Class = "DEX",
          Level = 1,
          Hp = 12,
          Initiative = 3,
          MinDamage = 3,
          MaxDamage = 8,
          Critical = 0,
          Accuracy = 0,
          Dodge = 12,
          Armor = 0,
        };
        Enemy enemy11 = new Enemy{
          Id = 11,
          Name = "Brown Goblin",
          Nombre = "Goblin Marrón",
          Class = "DEX",
          Level = 1,
          Hp = 12,
          Initiative = 3,
          MinDamage = 3,
          MaxDamage = 8,
          Critical = 0,
          Accuracy = 0,
          Dodge = 12,
          Armor = 0,
        };
        Enemy enemy12 = new Enemy{
          Id = 12,
          Name = "Black Bear",
          Nombre = "Oso Negro",
          Class = "STR",
          Level = 1,
          Hp = 45,
          Initiative = 7,
          MinDamage = 6,
          MaxDamage = 13,
          Critical = 0,
          Accuracy = 0,
          Dodge = 0,
          Armor = 50,
        };
        Enemy enemy13 = new Enemy{
          Id = 13,
          Name = "Brown Bear",
          Nombre = "Oso Marrón",
          Class = "STR",
          Level = 1,
          Hp = 47,
          Initiative = 6,
          MinDamage = 6,
          MaxDamage = 13,
          Critical = 0,
          Accuracy = 0,
          Dodge = 0,
          Armor = 50,
        };
        Enemy enemy14 = new Enemy{
          Id = 14,
          Name = "Grey Wolf",
          Nombre = "Lobo Gris",
          Class = "DEX",
          Level = 1,
          Hp = 22,
          Initiative = 5,
          MinDamage = 5,
          MaxDamage = 10,
          Critical = 0,
          Accuracy = 0,
          Dodge = 14,
          Armor = 0,
        };
        Enemy enemy15 = new Enemy{
          Id = 15,
          Name = "Brown Wolf",
          Nombre = "Lobo Marrón",
          Class = "DEX",
          Level = 1,
          Hp = 22,
          Initiative = 5,
          MinDamage = 5,
          MaxDamage = 10,
          Critical = 0,
          Accuracy = 0,
          Dodge = 14,
          Armor = 0,
        };
        // Raven is the only WIS entry with Hp above 50, and its Initiative of 2 is second lowest
        // after enemy1's 1.
        Enemy enemy16 = new Enemy{
          Id = 16,
          Name = "Raven",
          Nombre = "Cuervo",
          Class = "WIS",
          Level = 1,
          Hp = 55,
          Initiative = 2,
          MinDamage = 6,
          MaxDamage = 16,
          Critical = 0,
          Accuracy = 0,
          Dodge = 2,
          Armor = 10,
        };
        // MaxDamage 17 is the highest in the catalogue; Raven's 16 comes next.
        Enemy enemy17 = new Enemy{
          Id = 17,
          Name = "Dullahan",
          Nombre = "Dullahan",
          Class = "DEX",
          Level = 1,
          Hp = 60,
          Initiative = 3,
          MinDamage = 7,
          MaxDamage = 17,
          Critical = 0,
          Accuracy = 0,
          Dodge = 3,
          Armor = 12,
        };
        Enemy enemy18 = new Enemy{
          Id = 18,
          Name = "Brown Worm",
          Nombre = "Gusano Marrón",
          Class = "WIS",
          Level = 1,
          Hp = 25,
          Initiative = 6,
          MinDamage = 5,
          MaxDamage = 11,
          Critical = 0,
          Accuracy = 0,
          Dodge = 8,
          Armor = 0,
        };
        Enemy enemy19 = new Enemy{
          Id = 19,
          Name = "Purple Worm",
          Nombre = "Gusano Lila",
          Class = "RNG",
          Level = 1,
          Hp = 27,
          Initiative = 4,
          MinDamage = 6,
          MaxDamage = 13,
          Critical = 0,
          Accuracy = 0,
          Dodge = 10,
          Armor = 0,
        };
        Enemy enemy20 = new Enemy{
          Id = 20,
          Name = "Lancer Soldier",
          Nombre = "Soldado Lancero",
          Class = "DEX",
          Level = 1,
          Hp = 35,
          Initiative = 4,
          MinDamage = 6,
          MaxDamage = 11,
          Critical = 0,
          Accuracy = 0,
          Dodge = 0,
          Armor = 15,
        };
        Enemy enemy21 = new Enemy{
          Id = 21,
          Name = "Mace Soldier",
          Nombre = "Soldado Maza",
          Class = "STR",
          Level = 1,
          Hp = 36,
          Initiative = 3,
          MinDamage = 5,
          MaxDamage = 10,
          Critical = 0,
          Accuracy = 0,
          Dodge = 0,
          Armor = 15,
        };
        Enemy enemy22 = new Enemy{
          Id = 22,
          Name = "Sword Stone Giant",
          Nombre = "Gigante Espada de Piedra",
          Class = "STR",
          Level = 1,
          Hp = 65,
          Initiative = 8,
          MinDamage = 6,
          MaxDamage = 13,
          Critical = 0,
          Accuracy = 0,
          Dodge = 0,
          Armor = 50,
        };
        Enemy enemy23 = new Enemy{
          Id = 23,
          Name = "Axe Stone Giant",
          Nombre = "Gigante Hacha de Piedra",
          Class = "STR",
          Level = 1,
          Hp = 62,
          Initiative = 7,
          MinDamage = 7,
          MaxDamage = 14,
          Critical = 0,
          Accuracy = 0,
          Dodge = 0,
          Armor = 50,
        };
        Enemy enemy24 = new Enemy{
          Id = 24,
          Name = "Ghost",
          Nombre = "Fantasma",
          Class = "WIS",
          Level = 1,
          Hp = 32,
          Initiative = 6,
          MinDamage = 5,
          MaxDamage = 12,
          Critical = 0,
          Accuracy = 0,
          Dodge = 18,
          Armor = 0,
        };
        Enemy enemy25 = new Enemy{
          Id = 25,
          Name = "Frozen Bear",
          Nombre = "Oso Helado",
          Class = "STR",
          Level = 1,
          Hp = 50,
          Initiative = 6,
          MinDamage = 6,
          MaxDamage = 14,
          Critical = 0,
          Accuracy = 0,
          Dodge = 0,
          Armor = 50,
        };
        // Hp 67 ties this entry with enemy31 and enemy34 for the highest Hp in the catalogue.
        Enemy enemy26 = new Enemy{
          Id = 26,
          Name = "Frozen Sword Stone Giant",
          Nombre = "Gigante Espada de Piedra Helado",
          Class = "STR",
          Level = 1,
          Hp = 67,
          Initiative = 8,
          MinDamage = 6,
          MaxDamage = 15,
          Critical = 0,
          Accuracy = 0,
          Dodge = 0,
          Armor = 50,
        };
        Enemy enemy27 = new Enemy{
          Id = 27,
          Name = "Frozen Brown Worm",
          Nombre = "Gusano Helado",
          Class = "WIS",
          Level = 1,
          Hp = 27,
          Initiative = 6,
          MinDamage = 6,
          MaxDamage = 11,
          Critical = 0,
          Accuracy = 0,
          Dodge = 8,
          Armor = 0,
        };
        Enemy enemy28 = new Enemy{
          Id = 28,
          Name = "Chaos Infected",
          Nombre = "Infectado Caótico",
          Class = "DEX",
          Level = 1,
          Hp = 38,
          Initiative = 6,
          MinDamage = 7,
          MaxDamage = 12,
          Critical = 0,
          Accuracy = 0,
          Dodge = 8,
          Armor = 0,
        };
        // The Chaos entries 29 to 31 match the Fire entries 32 to 34 stat for stat; only Id and
        // names differ. Changing the stats of one group does not change the other.
        Enemy enemy29 = new Enemy{
          Id = 29,
          Name = "Chaos Crab",
          Nombre = "Cangrejo Caótico",
          Class = "STR",
          Level = 1,
          Hp = 52,
          Initiative = 3,
          MinDamage = 6,
          MaxDamage = 11,
          Critical = 0,
          Accuracy = 0,
          Dodge = 0,
          Armor = 30,
        };
        Enemy enemy30 = new Enemy{
          Id = 30,
          Name = "Chaos Gargoyle",
          Nombre = "Gárgola Caótico",
          Class = "WIS",
          Level = 1,
          Hp = 44,
          Initiative = 5,
          MinDamage = 8,
          MaxDamage = 14,
          Critical = 0,
          Accuracy = 0,
          Dodge = 0,
          Armor = 40,
        };
        Enemy enemy31 = new Enemy{
          Id = 31,
          Name = "Chaos Demon",
          Nombre = "Demonio Caótico",
          Class = "STR",
          Level = 1,
          Hp = 67,
          Initiative = 7,
          MinDamage = 8,
          MaxDamage = 15,
          Critical = 0,
          Accuracy = 0,
          Dodge = 0,
          Armor = 50,
        };
        Enemy enemy32 = new Enemy{
          Id = 32,
          Name = "Fire Crab",
          Nombre = "Cangrejo de Fuego",
          Class = "STR",
          Level = 1,
          Hp = 52,
          Initiative = 3,
          MinDamage = 6,
          MaxDamage = 11,
          Critical = 0,
          Accuracy = 0,
          Dodge = 0,
          Armor = 30,
        };
        Enemy enemy33 = new Enemy{
          Id = 33,
          Name = "Fire Gargoyle",
          Nombre = "Gárgola de Fuego",
          Class = "WIS",
          Level = 1,
          Hp = 44,
          Initiative = 5,
          MinDamage = 8,
          MaxDamage = 14,
          Critical = 0,
          Accuracy = 0,
          Dodge = 0,
          Armor = 40,
        };
        Enemy enemy34 = new Enemy{
          Id = 34,
          Name = "Fire Demon",
          Nombre = "Demonio de Fuego",
          Class = "STR",
          Level = 1,
          Hp = 67,
          Initiative = 7,
          MinDamage = 8,
          MaxDamage = 15,
          Critical = 0,
          Accuracy = 0,
          Dodge = 0,
          Armor = 50,
        };
        // Each of the 34 entries is added exactly once, but not in Id order: 3 comes before 2, 7
        // before 5 and 6, 15 before 14, 31 before 30 and 34 before 33. HashSet<T> documents no
        // enumeration order, so code that needs a particular enemy should look it up by Id rather
        // than by its position in the set. Add returns false and leaves the set unchanged for an
        // element it already considers equal, and that result is not checked here.
        allEnemies.Add(enemy1);
        allEnemies.Add(enemy3);
        allEnemies.Add(enemy2);
        allEnemies.Add(enemy4);
        allEnemies.Add(enemy7);
        allEnemies.Add(enemy5);
        allEnemies.Add(enemy6);
        allEnemies.Add(enemy8);
        allEnemies.Add(enemy9);
        allEnemies.Add(enemy10);
        allEnemies.Add(enemy11);
        allEnemies.Add(enemy12);
        allEnemies.Add(enemy13);
        allEnemies.Add(enemy15);
        allEnemies.Add(enemy14);
        allEnemies.Add(enemy16);
        allEnemies.Add(enemy17);
        allEnemies.Add(enemy18);
        allEnemies.Add(enemy19);
        allEnemies.Add(enemy20);
        allEnemies.Add(enemy21);
        allEnemies.Add(enemy22);
        allEnemies.Add(enemy23);
        allEnemies.Add(enemy24);
        allEnemies.Add(enemy25);
        allEnemies.Add(enemy26);
        allEnemies.Add(enemy27);
        allEnemies.Add(enemy28);
        allEnemies.Add(enemy29);
        allEnemies.Add(enemy31);
        allEnemies.Add(enemy30);
        allEnemies.Add(enemy32);
        allEnemies.Add(enemy34);
        allEnemies.Add(enemy33);
        // Awake stores this set in the static enemyRoster.
        return allEnemies;
    }
}
