/*
 * Builds the game's fixed catalogs of allies, spells, items and currencies when Unity wakes this
 * component, and publishes each as a public static HashSet that any script can read. Awake calls
 * four private builder methods; each makes a new set, fills it with hard-coded objects written as
 * object initializers, and returns it. The builders share no state and do not call one another, so
 * a later Awake on any InitManager simply replaces all four static sets with new objects. Allies
 * name their three spells only by number, through IdSpell1 to IdSpell3 values that match the
 * Spell.Id values created in SpellsList; nothing here resolves those numbers. Every record keeps
 * Spanish text (Nombre, Descripcion, PDescripcion) next to its English counterpart, and the four
 * fixed-length static arrays are allocated when the class is initialized but never written by this
 * code.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Being a MonoBehaviour, the class only runs once it is attached to an active GameObject. Because
/// every member it exposes is static, all attached copies share the same four sets, and each copy
/// that wakes overwrites them.
/// </summary>
public class InitManager : MonoBehaviour
{ 
    /// <summary>
    /// Four slots allocated once, when the class is initialized. Nothing in this class stores into
    /// them, so each element keeps the type's default value until other code assigns one. As a
    /// static field it is not tied to any scene object.
    /// </summary>
    public static Ally[] allies = new Ally[4]; 
    /// <summary>
    /// Fixed length 4; an array cannot grow, so any index outside 0 to 3 throws
    /// IndexOutOfRangeException.
    /// </summary>
    public static Spell[] spells = new Spell[4];
    /// <summary>
    /// Fixed length 3, so the valid indices are 0, 1 and 2.
    /// </summary>
    public static Item[] items = new Item[3];
    /// <summary>
    /// Fixed length 65, so the valid indices run from 0 to 64. Its size is set here and is not
    /// derived from how many entries CurrencyList builds.
    /// </summary>
    public static Currency[] currency = new Currency[65];

    /// <summary>
    /// Holds the ally templates from AlliesList. It stays null until some InitManager's Awake runs.
    /// Unity does not order Awake calls across objects unless a script execution order is set, so
    /// another script that reads this field in its own Awake can find it null. Whether two Ally
    /// objects count as duplicates in the set depends on Ally's own Equals and GetHashCode.
    /// </summary>
    public static HashSet<Ally> allyRoster;
    /// <summary>
    /// Holds the spell templates from SpellsList. Allies point to these only through IdSpell
    /// numbers equal to Spell.Id. A HashSet offers no lookup by such a field, so a caller has to
    /// enumerate the set, or build its own index, to turn an Id into a Spell. Enumeration order is
    /// not guaranteed to match the order the Adds were made.
    /// </summary>
    public static HashSet<Spell> spellRoster;
    /// <summary>
    /// Holds the item templates from ItemsList: fourteen entries with Ids 1 to 14.
    /// </summary>
    public static HashSet<Item> itemRoster;
    /// <summary>
    /// Holds the currency templates from CurrencyList: one entry for every Id from 0 to 68.
    /// </summary>
    public static HashSet<Currency> currencyRoster;
         
    /// <summary>
    /// Unity calls Awake once per component instance, when its GameObject first becomes active and
    /// before any Start. Each call builds brand-new sets and swaps the static references. Objects
    /// that a caller took from an earlier set are therefore not members of the current one, and
    /// edits made to them do not carry over.
    /// </summary>
    void Awake()
    {
        // The four builders are independent. None reads another's result or any static field, so
        // their order here does not matter. AlliesList stores spell numbers, not Spell objects, so
        // it does not need SpellsList to have run first.
        allyRoster = AlliesList();
        spellRoster = SpellsList();
        itemRoster = ItemsList();
        currencyRoster = CurrencyList();
    }
    // Update is called once per frame
    void Update()
    {
           
    } 
   /// <summary>
   /// Creates one Ally per hard-coded template, adds each to a new set and returns that set. Every
   /// template starts at Level 1, Experience 0, Accuracy 0, Armor 0, with LevelSpell1 to
   /// LevelSpell3 all set to 1. The templates differ in Class (STR, DEX, RNG or WIS), Tier (1 to
   /// 5), combat stats, Passive and the three IdSpell numbers. Ids cover 0 to 78 with each used
   /// once, but declaration order is not Id order: Id 3 is added before Id 2, and Id 38 before Id
   /// 13.
   /// </summary>
   HashSet<Ally> AlliesList()
    {
        // Starts empty, and each Add below inserts one template. HashSet.Add returns false and
        // keeps the existing element when an equal one is already present. The return values are
        // ignored here, so a rejected Add would go unnoticed.
        HashSet<Ally> allyList = new HashSet<Ally>();
        //Ally idle
        Ally idle = new Ally()
        {
                Id = 0,
                Name = "Dummy",
                Nombre = "Dummy",
                Class = "STR",
                Tier = 1,
                Level = 1,
                Experience = 0,
                Hp = 33,
                Initiative = 2,
                MinDamage = 5,
                MaxDamage = 10,
                Critical = 3,
                Accuracy = 0,
                Dodge = 5,
                Armor = 0,
                IdSpell1 = 1,
                IdSpell2 = 2,
                IdSpell3 = 3,
                LevelSpell1 = 1,
                LevelSpell2 = 1,
                LevelSpell3 = 1,
                Passive = 2,
                PDescripcion = "+2 AR a todos",
                PDescription = "+2 AR to all"
        };
        // Dummy (Id 0) has exactly the same stats, spell numbers 1, 2 and 3, Passive 2 and passive
        // texts as Forest Brute at Id 1. Only the Id and the two name strings differ. The two
        // objects are separate, so editing one template does not change the other.
        allyList.Add(idle);
        // A Tier 1 STR template. Its spells 1, 2 and 3 are Swipe, Blunt Blow and Guard in
        // SpellsList. Slave Brute (Id 17) repeats every number here except IdSpell2, which it sets
        // to 32, Deep Strike.
        Ally forestBrute = new Ally()
        {
            Id = 1,
            Name = "Forest Brute",
            Nombre = "Bruto del Bosque",
            Class = "STR",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 33,
            Initiative = 2,
            MinDamage = 5,
            MaxDamage = 10,
            Critical = 3,
            Accuracy = 0,
            Dodge = 5,
            Armor = 0,
            IdSpell1 = 1,
            IdSpell2 = 2,
            IdSpell3 = 3,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 AR a todos",
            PDescription = "+2 AR to all"
        };
    allyList.Add(forestBrute);
        // Id 3 is declared and added before Forest Shooter, which has Id 2, so nothing in this
        // method relies on ascending Ids. Spells 7, 8 and 9 are Poisonous Sentence, Healing Breeze
        // and Reduction. Slave Shaman (Id 19) keeps every stat and changes IdSpell3 to 34,
        // Absorption.
        Ally forestShaman = new Ally()
        {
            Id = 3,
            Name = "Forest Shaman",
            Nombre = "Chamán del Bosque",
            Class = "WIS",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 21,
            Initiative = 4,
            MinDamage = 4,
            MaxDamage = 8,
            Critical = 2,
            Accuracy = 0,
            Dodge = 2,
            Armor = 0,
            IdSpell1 = 7,
            IdSpell2 = 8,
            IdSpell3 = 9,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 1,
            PDescripcion = "+1 INI +1 ESQ a todos",
            PDescription = "+1 INI +1 DODGE to all"
        };
        allyList.Add(forestShaman);
        // This RNG template has Initiative 7, the highest among the Tier 1 templates; only Slave
        // Shooter matches it. Spells 4, 5 and 6 are Perforating Shot, Poisonous Shot and Toxic
        // Blow. Slave Shooter (Id 18) changes only IdSpell1, to 33 (Precise Shot).
        Ally forestShooter = new Ally()
        {
            Id = 2,
            Name = "Forest Shooter",
            Nombre = "Tirador del Bosque",
            Class = "RNG",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 23,
            Initiative = 7,
            MinDamage = 4,
            MaxDamage = 7,
            Critical = 2,
            Accuracy = 0,
            Dodge = 5,
            Armor = 0,
            IdSpell1 = 4,
            IdSpell2 = 5,
            IdSpell3 = 6,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 PRE a todos",
            PDescription = "+2 PRE to all"
        };
        allyList.Add(forestShooter);
        // Dodge 10 is the top Tier 1 value, shared by the thief, burglar and squire templates.
        // Spells 10, 11 and 12 are Bleeding Cut, Perforating Cutting and Vertical Cut. Slave Thief
        // (Id 20) keeps the stats and changes IdSpell2 to 35, Double Cut.
        Ally forestThief = new Ally()
        {
            Id = 4,
            Name = "Forest Thief",
            Nombre = "Bandido del Bosque",
            Class = "DEX",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 25,
            Initiative = 5,
            MinDamage = 5,
            MaxDamage = 10,
            Critical = 5,
            Accuracy = 0,
            Dodge = 10,
            Armor = 0,
            IdSpell1 = 10,
            IdSpell2 = 11,
            IdSpell3 = 12,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 CRIT a todos",
            PDescription = "+2 CRIT to all"
        };
        allyList.Add(forestThief);
        // Pairs the high Critical of 7 with a low Initiative of 3. Spells 13, 14 and 15 are
        // Accurate Arrow, Arrow Rain and Diana. Scum Archer (Id 21) keeps the stats and changes
        // IdSpell3 to 36, Paralyzing Arrow.
        Ally banditArcher = new Ally()
        {
            Id = 5,
            Name = "Bandit Archer",
            Nombre = "Arquera Bandida",
            Class = "RNG",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 24,
            Initiative = 3,
            MinDamage = 4,
            MaxDamage = 9,
            Critical = 7,
            Accuracy = 0,
            Dodge = 2,
            Armor = 0,
            IdSpell1 = 13,
            IdSpell2 = 14,
            IdSpell3 = 15,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 PRE a todos",
            PDescription = "+2 PRE to all"
        };
        allyList.Add(banditArcher);
        // Differs from Forest Thief's stats only in Hp, 26 against 25; Initiative, damage 5 to 10,
        // Critical and Dodge all match. Spells 16, 17 and 18 are Cut, Surface Cut and Notable
        // improvement. Scum Burglar (Id 22) changes IdSpell1 to 37, Bleeding Gash.
        Ally banditBurglar = new Ally()
        {
            Id = 6,
            Name = "Bandit Burglar",
            Nombre = "Ladrón Bandido",
            Class = "DEX",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 26,
            Initiative = 5,
            MinDamage = 5,
            MaxDamage = 10,
            Critical = 5,
            Accuracy = 0,
            Dodge = 10,
            Armor = 0,
            IdSpell1 = 16,
            IdSpell2 = 17,
            IdSpell3 = 18,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 INI a todos",
            PDescription = "+2 INI to all"
        };
        allyList.Add(banditBurglar);
        // Initiative 1 is the lowest of every template in this method, shared only with Scum
        // Smasher. Spells 19, 20 and 21 are Double Strike, Plonk and Fury. Scum Smasher (Id 23)
        // changes IdSpell2 to 38 (Stun Blow) and also raises Critical from 3 to 5.
        Ally banditSmasher = new Ally() 
        {
            Id = 7,
            Name = "Bandit Smasher",
            Nombre = "Mole Bandido",
            Class = "STR",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 31,
            Initiative = 1,
            MinDamage = 6,
            MaxDamage = 12,
            Critical = 3,
            Accuracy = 0,
            Dodge = 5,
            Armor = 0,
            IdSpell1 = 19,
            IdSpell2 = 20,
            IdSpell3 = 21,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 1,
            PDescripcion = "+1 PV +1 AR a todos",
            PDescription = "+1 HP +1 AR to all"
        };
        allyList.Add(banditSmasher);
        // Hp 19 is the lowest of every template here, shared with Scum Conjurer. Spells 22, 23 and
        // 24 are Magic Strike, Cure and Multiple Healing. Scum Conjurer (Id 24) keeps the stats
        // and changes IdSpell3 to 39, Magical Increase.
        Ally banditConjurer = new Ally() 
        {
            Id = 8,
            Name = "Bandit Conjurer",
            Nombre = "Mago Bandido",
            Class = "WIS",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 19,
            Initiative = 4,
            MinDamage = 4,
            MaxDamage = 7,
            Critical = 2,
            Accuracy = 0,
            Dodge = 7,
            Armor = 0,
            IdSpell1 = 22,
            IdSpell2 = 23,
            IdSpell3 = 24,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 1,
            PDescripcion = "+1 CURA",
            PDescription = "+1 HEAL"
                    
        };
        allyList.Add(banditConjurer);
        
        // The first Tier 2 template. Spells 40 and 41 are Sword Thrust and Smash, and IdSpell3
        // reuses 3 (Guard), the same spell the Tier 1 brutes carry. Skilled Knight (Id 38) has the
        // same stats, uses 81 (Crash) for IdSpell3, and drops the trap clause from its passive
        // texts.
        Ally seasonedKnight = new Ally() 
        {
            Id = 9,
            Name = "Seasoned Knight",
            Nombre = "Caballero Avezado",
            Class = "STR",
            Tier = 2,
            Level = 1,
            Experience = 0,
            Hp = 41,
            Initiative = 3,
            MinDamage = 7,
            MaxDamage = 14,
            Critical = 4,
            Accuracy = 0,
            Dodge = 6,
            Armor = 0,
            IdSpell1 = 40,
            IdSpell2 = 41,
            IdSpell3 = 3,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 PV +2 AR a todos, +15% reduce el daño de trampas",
            PDescription = "+2 HP +2 AR to all, +15% reduce trap damage"
        };
        allyList.Add(seasonedKnight);
        // Spells 42, 43 and 44 are Voracious Arrow, Skewer Arrow and Arrow Cloud. Skilled Hunter
        // (Id 39) keeps every stat and Passive 4, changes IdSpell2 to 82 (Demotivation), and adds
        // a trap clause to its passive texts.
        Ally seasonedHunter = new Ally()
        {
            Id = 10,
            Name = "Seasoned Hunter",
            Nombre = "Cazador Avezado",
            Class = "RNG",
            Tier = 2,
            Level = 1,
            Experience = 0,
            Hp = 30,
            Initiative = 6,
            MinDamage = 5,
            MaxDamage = 11,
            Critical = 8,
            Accuracy = 0,
            Dodge = 3,
            Armor = 0,
            IdSpell1 = 42,
            IdSpell2 = 43,
            IdSpell3 = 44,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 4,
            PDescripcion = "+4 PRE a todos",
            PDescription = "+4 PRE to all"
        };
        allyList.Add(seasonedHunter);
        // Spells 45, 46 and 47 are Precise Cut, Visceral Cut and Kickback. Skilled Rogue (Id 40)
        // shares every stat and both passive texts, and changes IdSpell3 to 83, Ambush.
        Ally seasonedRogue = new Ally() 
        {
            Id = 11,
            Name = "Seasoned Rogue",
            Nombre = "Pícaro Avezado",
            Class = "DEX",
            Tier = 2,
            Level = 1,
            Experience = 0,
            Hp = 32,
            Initiative = 7,
            MinDamage = 6,
            MaxDamage = 12,
            Critical = 6,
            Accuracy = 0,
            Dodge = 12,
            Armor = 0,
            IdSpell1 = 45,
            IdSpell2 = 46,
            IdSpell3 = 47,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 4,
            PDescripcion = "+4 CRIT a todos, +10% prob. de obtener oro extra",
            PDescription = "+4 CRIT to all, +10% prob. to obtain extra gold"
        };
        allyList.Add(seasonedRogue);
        // Spells 48, 23 and 49 are Magic Arrow, Cure and Decrease. Cure (23) is also IdSpell2 of
        // Bandit Conjurer and Scum Conjurer. Skilled Scholar (Id 41) changes IdSpell3 to 84
        // (Slowness) and adds a loot-healing clause to its passive texts.
        Ally seasonedScholar = new Ally()
        {
            Id = 12,
            Name = "Seasoned Scholar",
            Nombre = "Erudito Avezado",
            Class = "WIS",
            Tier = 2,
            Level = 1,
            Experience = 0,
            Hp = 27,
            Initiative = 5,
            MinDamage = 5,
            MaxDamage = 8,
            Critical = 3,
            Accuracy = 0,
            Dodge = 6,
            Armor = 0,
            IdSpell1 = 48,
            IdSpell2 = 23,
            IdSpell3 = 49,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 CURA",
            PDescription = "+2 HEAL"
        };
        allyList.Add(seasonedScholar);

        // Ids 38 to 41 are declared here, between Id 12 and Id 13. Each mirrors the Seasoned
        // template above it with one spell number changed; for this one, IdSpell3 becomes 81 in
        // place of Guard.
        Ally skilledKnight = new Ally()
        {
            Id = 38,
            Name = "Skilled Knight",
            Nombre = "Caballero Hábil",
            Class = "STR",
            Tier = 2,
            Level = 1,
            Experience = 0,
            Hp = 41,
            Initiative = 3,
            MinDamage = 7,
            MaxDamage = 14,
            Critical = 4,
            Accuracy = 0,
            Dodge = 6,
            Armor = 0,
            IdSpell1 = 40,
            IdSpell2 = 41,
            IdSpell3 = 81,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 PV +2 AR a todos",
            PDescription = "+2 HP +2 AR to all"
        };
        allyList.Add(skilledKnight);
        // Same numbers as Seasoned Hunter except IdSpell2, which is 82 (Demotivation) in place of
        // 43 (Skewer Arrow).
        Ally skilledHunter = new Ally()
        {
            Id = 39,
            Name = "Skilled Hunter",
            Nombre = "Cazador Hábil",
            Class = "RNG",
            Tier = 2,
            Level = 1,
            Experience = 0,
            Hp = 30,
            Initiative = 6,
            MinDamage = 5,
            MaxDamage = 11,
            Critical = 8,
            Accuracy = 0,
            Dodge = 3,
            Armor = 0,
            IdSpell1 = 42,
            IdSpell2 = 82,
            IdSpell3 = 44,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 4,
            PDescripcion = "+4 PRE a todos, +15% prob. de desactivar una trampa",
            PDescription = "+4 PRE to all, +15% prob. of deactivate a trap"
        };
        allyList.Add(skilledHunter);
        // Same numbers and passive texts as Seasoned Rogue except IdSpell3, which is 83 (Ambush)
        // in place of 47 (Kickback).
        Ally skilledRogue = new Ally()
        {
            Id = 40,
            Name = "Skilled Rogue",
            Nombre = "Pícaro Hábil",
            Class = "DEX",
            Tier = 2,
            Level = 1,
            Experience = 0,
            Hp = 32,
            Initiative = 7,
            MinDamage = 6,
            MaxDamage = 12,
            Critical = 6,
            Accuracy = 0,
            Dodge = 12,
            Armor = 0,
            IdSpell1 = 45,
            IdSpell2 = 46,
            IdSpell3 = 83,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 4,
            PDescripcion = "+4 CRIT a todos, +10% prob. de obtener oro extra",
            PDescription = "+4 CRIT to all, +10% prob. to obtain extra gold"
        };
        allyList.Add(skilledRogue);
        // Same numbers as Seasoned Scholar except IdSpell3, which is 84 (Slowness) in place of 49
        // (Decrease). Cure stays as IdSpell2.
        Ally skilledScholar = new Ally()
        {
            Id = 41,
            Name = "Skilled Scholar",
            Nombre = "Erudito Hábil",
            Class = "WIS",
            Tier = 2,
            Level = 1,
            Experience = 0,
            Hp = 27,
            Initiative = 5,
            MinDamage = 5,
            MaxDamage = 8,
            Critical = 3,
            Accuracy = 0,
            Dodge = 6,
            Armor = 0,
            IdSpell1 = 48,
            IdSpell2 = 23,
            IdSpell3 = 84,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 CURA, +10% prob. de cura obteniendo un botín",
            PDescription = "+2 HEAL, +10% prob. of healing obtaining loot"
        };
        allyList.Add(skilledScholar);
        // The first Tier 3 template. MaxDamage 16 is the top value among Tier 3 templates. Spells
        // 50, 51 and 52 are Flaming Sword, Fire Whirlwind and Internal flame. Hollow Warden (Id
        // 54) changes IdSpell2 to 115 (Purging Flame), with Hp 49, MaxDamage 15 and Dodge 5.
        Ally warden = new Ally() 
        {
            Id = 13,
            Name = "Warden",
            Nombre = "Guardián",
            Class = "STR",
            Tier = 3,
            Level = 1,
            Experience = 0,
            Hp = 48,
            Initiative = 4,
            MinDamage = 8,
            MaxDamage = 16,
            Critical = 5,
            Accuracy = 0,
            Dodge = 7,
            Armor = 0,
            IdSpell1 = 50,
            IdSpell2 = 51,
            IdSpell3 = 52,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 3,
            PDescripcion = "+3 PV +3 AR a todos",
            PDescription = "+3 HP +3 AR to all"
        };
        allyList.Add(warden);
        // Spells 53, 54 and 55 are Headshot, Multi Shot and Elvish Sight. Hollow Ranger (Id 56)
        // keeps every stat and changes IdSpell3 to 114, Sentence.
        Ally ranger = new Ally() 
        {
            Id = 14,
            Name = "Ranger",
            Nombre = "Guardabosques",
            Class = "RNG",
            Tier = 3,
            Level = 1,
            Experience = 0,
            Hp = 36,
            Initiative = 7,
            MinDamage = 6,
            MaxDamage = 13,
            Critical = 9,
            Accuracy = 0,
            Dodge = 4,
            Armor = 0,
            IdSpell1 = 53,
            IdSpell2 = 54,
            IdSpell3 = 55,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 6,
            PDescripcion = "+6 PRE a todos",
            PDescription = "+6 PRE to all"
        };
        allyList.Add(ranger);
        // Spells 56, 57 and 58 are Execution, Deep thrust and Incapacitating Sheet. Frozen Ninja
        // (Id 66) changes IdSpell3 to 137 (Persecution), raises Hp to 38 and lowers MinDamage to
        // 7.
        Ally ninja = new Ally()
        {
            Id = 15,
            Name = "Ninja",
            Nombre = "Ninja",
            Class = "DEX",
            Tier = 3,
            Level = 1,
            Experience = 0,
            Hp = 37,
            Initiative = 8,
            MinDamage = 8,
            MaxDamage = 13,
            Critical = 7,
            Accuracy = 0,
            Dodge = 13,
            Armor = 0,
            IdSpell1 = 56,
            IdSpell2 = 57,
            IdSpell3 = 58,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 3,
            PDescripcion = "+3 CRIT +3 ESQ a todos, +25% prob. de desactivar una trampa",
            PDescription = "+3 CRIT +3 DODGE to all, +25% prob. of deactivate a trap"
        };
        allyList.Add(ninja);
        // Spells 59, 60 and 61 are Offensive Rune, Potion and Drainage. Hollow Sorcerer (Id 57)
        // changes IdSpell3 to 116 (Power Rune) and raises Hp from 31 to 32.
        Ally sorcerer = new Ally() 
        {
            Id = 16,
            Name = "Sorcerer",
            Nombre = "Hechicero",
            Class = "WIS",
            Tier = 3,
            Level = 1,
            Experience = 0,
            Hp = 31,
            Initiative = 6,
            MinDamage = 6,
            MaxDamage = 10,
            Critical = 4,
            Accuracy = 0,
            Dodge = 7,
            Armor = 0,
            IdSpell1 = 59,
            IdSpell2 = 60,
            IdSpell3 = 61,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 CURA +2 INI a todos, +20% prob. de cura obteniendo un botín",
            PDescription = "+2 HEAL +2 INI to all, +20% prob. of healing obtaining loot"
        };
        allyList.Add(sorcerer);
        // Opens the Slave and Scum templates, Ids 17 to 24. Each repeats the stats of a Forest or
        // Bandit template and changes one spell number; Scum Smasher also changes Critical. Here
        // IdSpell2 is 32 (Deep Strike) in place of Blunt Blow.
        Ally slaveBrute = new Ally()
        {
            Id = 17,
            Name = "Slave Brute",
            Nombre = "Bruto Esclavo",
            Class = "STR",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 33,
            Initiative = 2,
            MinDamage = 5,
            MaxDamage = 10,
            Critical = 3,
            Accuracy = 0,
            Dodge = 5,
            Armor = 0,
            IdSpell1 = 1,
            IdSpell2 = 32,
            IdSpell3 = 3,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 AR a todos",
            PDescription = "+2 AR to all"
        };
        allyList.Add(slaveBrute);
        // Id 19 is declared before Id 18. This template copies Forest Shaman with IdSpell3 set to
        // 34 (Absorption), which both damages and heals.
        Ally slaveShaman = new Ally()
        {
            Id = 19,
            Name = "Slave Shaman",
            Nombre = "Chamán Esclavo",
            Class = "WIS",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 21,
            Initiative = 4,
            MinDamage = 4,
            MaxDamage = 8,
            Critical = 2,
            Accuracy = 0,
            Dodge = 2,
            Armor = 0,
            IdSpell1 = 7,
            IdSpell2 = 8,
            IdSpell3 = 34,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 1,
            PDescripcion = "+1 INI +1 ESQ a todos",
            PDescription = "+1 INI +1 DODGE to all"
        };
        allyList.Add(slaveShaman);
        // Copies Forest Shooter with IdSpell1 set to 33 (Precise Shot) in place of Perforating
        // Shot.
        Ally slaveShooter = new Ally()
        {
            Id = 18,
            Name = "Slave Shooter",
            Nombre = "Tirador Esclavo",
            Class = "RNG",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 23,
            Initiative = 7,
            MinDamage = 4,
            MaxDamage = 7,
            Critical = 2,
            Accuracy = 0,
            Dodge = 5,
            Armor = 0,
            IdSpell1 = 33,
            IdSpell2 = 5,
            IdSpell3 = 6,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 PRE a todos",
            PDescription = "+2 PRE to all"
        };
        allyList.Add(slaveShooter);
        // Copies Forest Thief with IdSpell2 set to 35 (Double Cut); Bleeding Cut and Vertical Cut
        // stay.
        Ally slaveThief = new Ally()
        {
            Id = 20,
            Name = "Slave Thief",
            Nombre = "Bandido Esclavo",
            Class = "DEX",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 25,
            Initiative = 5,
            MinDamage = 5,
            MaxDamage = 10,
            Critical = 5,
            Accuracy = 0,
            Dodge = 10,
            Armor = 0,
            IdSpell1 = 10,
            IdSpell2 = 35,
            IdSpell3 = 12,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 CRIT a todos",
            PDescription = "+2 CRIT to all"
        };
        allyList.Add(slaveThief);
        // Copies Bandit Archer with IdSpell3 set to 36 (Paralyzing Arrow) in place of Diana. Both
        // spells carry Debuff 15 and no turnsState.
        Ally scumArcher = new Ally()
        {
            Id = 21,
            Name = "Scum Archer",
            Nombre = "Arquera Escoria",
            Class = "RNG",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 24,
            Initiative = 3,
            MinDamage = 4,
            MaxDamage = 9,
            Critical = 7,
            Accuracy = 0,
            Dodge = 2,
            Armor = 0,
            IdSpell1 = 13,
            IdSpell2 = 14,
            IdSpell3 = 36,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 PRE a todos",
            PDescription = "+2 PRE to all"
        };
        allyList.Add(scumArcher);
        // Copies Bandit Burglar with IdSpell1 set to 37 (Bleeding Gash) in place of Cut.
        Ally scumBurglar = new Ally()
        {
            Id = 22,
            Name = "Scum Burglar",
            Nombre = "Ladrón Escoria",
            Class = "DEX",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 26,
            Initiative = 5,
            MinDamage = 5,
            MaxDamage = 10,
            Critical = 5,
            Accuracy = 0,
            Dodge = 10,
            Armor = 0,
            IdSpell1 = 37,
            IdSpell2 = 17,
            IdSpell3 = 18,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 INI a todos",
            PDescription = "+2 INI to all"
        };
        allyList.Add(scumBurglar);
        // Copies Bandit Smasher with IdSpell2 set to 38 (Stun Blow) in place of Plonk, and raises
        // Critical from 3 to 5.
        Ally scumSmasher = new Ally()
        {
            Id = 23,
            Name = "Scum Smasher",
            Nombre = "Mole Escoria",
            Class = "STR",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 31,
            Initiative = 1,
            MinDamage = 6,
            MaxDamage = 12,
            Critical = 5,
            Accuracy = 0,
            Dodge = 5,
            Armor = 0,
            IdSpell1 = 19,
            IdSpell2 = 38,
            IdSpell3 = 21,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 1,
            PDescripcion = "+1 PV +1 AR a todos",
            PDescription = "+1 HP +1 AR to all"
        };
        allyList.Add(scumSmasher);
        // Copies Bandit Conjurer with IdSpell3 set to 39 (Magical Increase) in place of Multiple
        // Healing.
        Ally scumConjurer = new Ally()
        {
            Id = 24,
            Name = "Scum Conjurer",
            Nombre = "Mago Escoria",
            Class = "WIS",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 19,
            Initiative = 4,
            MinDamage = 4,
            MaxDamage = 7,
            Critical = 2,
            Accuracy = 0,
            Dodge = 7,
            Armor = 0,
            IdSpell1 = 22,
            IdSpell2 = 23,
            IdSpell3 = 39,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 1,
            PDescripcion = "+1 CURA",
            PDescription = "+1 HEAL"
        };
        allyList.Add(scumConjurer);
        // The Defeated set, Ids 25 to 28, is declared in the order 27, 28, 25, 26. This RNG
        // template uses 11, 28 and 29: Perforating Cutting, Triple Shot and Point. Perforating
        // Cutting is also Forest Thief's IdSpell2. Broken Recruit (Id 36) changes IdSpell2 to 79,
        // Exact Shot.
        Ally defeatedRecruit = new Ally()
        {
            Id = 27,
            Name = "Defeated Recruit",
            Nombre = "Recluta Derrotado",
            Class = "RNG",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 25,
            Initiative = 6,
            MinDamage = 5,
            MaxDamage = 9,
            Critical = 7,
            Accuracy = 0,
            Dodge = 2,
            Armor = 0,
            IdSpell1 = 11,
            IdSpell2 = 28,
            IdSpell3 = 29,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 PRE a todos",
            PDescription = "+2 PRE to all"
        };
        allyList.Add(defeatedRecruit);
        // Spells 30, 31 and 18 are Light Cut, Tangent Cutting and Notable improvement. Notable
        // improvement is shared with both burglars. Broken Squire (Id 37) changes IdSpell2 to 80,
        // Dancing Blade.
        Ally defeatedSquire = new Ally()
        {
            Id = 28,
            Name = "Defeated Squire",
            Nombre = "Escudero Derrotado",
            Class = "DEX",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 26,
            Initiative = 5,
            MinDamage = 5,
            MaxDamage = 10,
            Critical = 5,
            Accuracy = 0,
            Dodge = 10,
            Armor = 0,
            IdSpell1 = 30,
            IdSpell2 = 31,
            IdSpell3 = 18,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 1,
            PDescripcion = "+1 INI +1 ESQ a todos",
            PDescription = "+1 INI +1 DODGE to all"
        };
        allyList.Add(defeatedSquire);
        // Spells 25, 11 and 12 are Meditation, Perforating Cutting and Vertical Cut. Its Hp of 34
        // is the highest among Tier 1 templates. Broken Deserter (Id 34) changes IdSpell1 to 77,
        // Whack.
        Ally defeatedDeserter = new Ally()
        {
            Id = 25,
            Name = "Defeated Deserter",
            Nombre = "Desertor Derrotado",
            Class = "STR",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 34,
            Initiative = 2,
            MinDamage = 4,
            MaxDamage = 10,
            Critical = 2,
            Accuracy = 0,
            Dodge = 4,
            Armor = 0,
            IdSpell1 = 25,
            IdSpell2 = 11,
            IdSpell3 = 12,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 PV a todos",
            PDescription = "+2 HP to all"
        };
        allyList.Add(defeatedDeserter);
        // Spells 26, 8 and 27 are Annulment, Healing Breeze and Judgment. SpellsList builds
        // Annulment and Judgment early but adds them to its set only after Point, and both are in
        // the set it returns. Broken Pilgrim (Id 35) changes IdSpell3 to 78, Impulse.
        Ally defeatedPilgrim = new Ally()
        {
            Id = 26,
            Name = "Defeated Pilgrim",
            Nombre = "Peregrino Derrotado",
            Class = "WIS",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 22,
            Initiative = 4,
            MinDamage = 4,
            MaxDamage = 8,
            Critical = 2,
            Accuracy = 0,
            Dodge = 5,
            Armor = 0,
            IdSpell1 = 26,
            IdSpell2 = 8,
            IdSpell3 = 27,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 1,
            PDescripcion = "+1 CURA",
            PDescription = "+1 HEAL"
        };
        allyList.Add(defeatedPilgrim);
        // The Broken set, Ids 34 to 37, is declared in the order 36, 37, 34, 35 and mirrors the
        // Defeated set one for one. This template copies Defeated Recruit with IdSpell2 set to 79
        // (Exact Shot).
        Ally brokenRecruit = new Ally()
        {
            Id = 36,
            Name = "Broken Recruit",
            Nombre = "Recluta Destrozado",
            Class = "RNG",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 25,
            Initiative = 6,
            MinDamage = 5,
            MaxDamage = 9,
            Critical = 7,
            Accuracy = 0,
            Dodge = 2,
            Armor = 0,
            IdSpell1 = 11,
            IdSpell2 = 79,
            IdSpell3 = 29,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 PRE a todos",
            PDescription = "+2 PRE to all"
        };
        allyList.Add(brokenRecruit);
        // Copies Defeated Squire with IdSpell2 set to 80 (Dancing Blade) in place of Tangent
        // Cutting.
        Ally brokenSquire = new Ally()
        {
            Id = 37,
            Name = "Broken Squire",
            Nombre = "Escudero Destrozado",
            Class = "DEX",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 26,
            Initiative = 5,
            MinDamage = 5,
            MaxDamage = 10,
            Critical = 5,
            Accuracy = 0,
            Dodge = 10,
            Armor = 0,
            IdSpell1 = 30,
            IdSpell2 = 80,
            IdSpell3 = 18,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 1,
            PDescripcion = "+1 INI +1 ESQ a todos",
            PDescription = "+1 INI +1 DODGE to all"
        };
        allyList.Add(brokenSquire);
        // Copies Defeated Deserter with IdSpell1 set to 77 (Whack) in place of Meditation.
        Ally brokenDeserter = new Ally()
        {
            Id = 34,
            Name = "Broken Deserter",
            Nombre = "Desertor Destrozado",
            Class = "STR",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 34,
            Initiative = 2,
            MinDamage = 4,
            MaxDamage = 10,
            Critical = 2,
            Accuracy = 0,
            Dodge = 4,
            Armor = 0,
            IdSpell1 = 77,
            IdSpell2 = 11,
            IdSpell3 = 12,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 PV a todos",
            PDescription = "+2 HP to all"
        };
        allyList.Add(brokenDeserter);
        // Copies Defeated Pilgrim with IdSpell3 set to 78 (Impulse) in place of Judgment.
        Ally brokenPilgrim = new Ally()
        {
            Id = 35,
            Name = "Broken Pilgrim",
            Nombre = "Peregrino Destrozado",
            Class = "WIS",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 22,
            Initiative = 4,
            MinDamage = 4,
            MaxDamage = 8,
            Critical = 2,
            Accuracy = 0,
            Dodge = 5,
            Armor = 0,
            IdSpell1 = 26,
            IdSpell2 = 8,
            IdSpell3 = 78,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 1,
            PDescripcion = "+1 CURA",
            PDescription = "+1 HEAL"
        };
        allyList.Add(brokenPilgrim);
        // The first Tier 4 template. Spells 62, 63 and 64 are Stab, Regicide and Cross Strike. The
        // spell named Regicide is a different object in a different method, linked only by the
        // number 63. Reborn Regicide (Id 75) changes IdSpell3 to 156 (Sharp Cut), with Hp 43,
        // damage 9 to 17 and Dodge 13.
        Ally regicide = new Ally()
        {
            Id = 29,
            Name = "Regicide",
            Nombre = "Regicida",
            Class = "DEX",
            Tier = 4,
            Level = 1,
            Experience = 0,
            Hp = 42,
            Initiative = 9,
            MinDamage = 8,
            MaxDamage = 15,
            Critical = 8,
            Accuracy = 0,
            Dodge = 14,
            Armor = 0,
            IdSpell1 = 62,
            IdSpell2 = 63,
            IdSpell3 = 64,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 3,
            PDescripcion = "+3 INI +4 ESQ a todos, +10% prob. de botín extra",
            PDescription = "+3 INI +4 DODGE to all, +10% prob. of extra loot"
        };
        allyList.Add(regicide);
        // Spells 65, 66 and 67 are Righteous Sword, Masterstroke and War Cry. Reborn Commander (Id
        // 74) changes IdSpell2 to 155 (Stunning Sword), with Hp 56, damage 8 to 15 and Dodge 7.
        Ally commander = new Ally()
        {
            Id = 30,
            Name = "Commander",
            Nombre = "Comandante",
            Class = "STR",
            Tier = 4,
            Level = 1,
            Experience = 0,
            Hp = 55,
            Initiative = 5,
            MinDamage = 9,
            MaxDamage = 17,
            Critical = 6,
            Accuracy = 0,
            Dodge = 8,
            Armor = 0,
            IdSpell1 = 65,
            IdSpell2 = 66,
            IdSpell3 = 67,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 5,
            PDescripcion = "+5 AR a todos",
            PDescription = "+5 AR to all"
        };
        allyList.Add(commander);
        // Spells 68, 69 and 70 are Magic Flurry, Sacred Healing and Flash. Reborn Princess (Id 77)
        // changes IdSpell1 to 158 (Sacred Strike), with Hp 37, Initiative 8, MaxDamage 12 and
        // Dodge 9, and keeps the same passive texts.
        Ally princess = new Ally()
        {
            Id = 31,
            Name = "Princess",
            Nombre = "Princesa",
            Class = "WIS",
            Tier = 4,
            Level = 1,
            Experience = 0,
            Hp = 36,
            Initiative = 7,
            MinDamage = 7,
            MaxDamage = 11,
            Critical = 5,
            Accuracy = 0,
            Dodge = 8,
            Armor = 0,
            IdSpell1 = 68,
            IdSpell2 = 69,
            IdSpell3 = 70,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 CURA +3 PV a todos, 15% prob. de evitar combate en eventos secretos",
            PDescription = "+2 HEAL +3 HP to all, 15% prob. of avoid combat on a secret event"
        };
        allyList.Add(princess);
        // Spells 71, 72 and 73 are Gunshot, Thunderous Shot and Nuke; Nuke has the largest Damage
        // value in SpellsList, 200. Reborn Cannon Wielder (Id 76) changes IdSpell1 to 157
        // (Whipping Shot), with Hp 40, Initiative 9 and Critical 9.
        Ally cannonWielder = new Ally()
        {
            Id = 32,
            Name = "Cannon Wielder",
            Nombre = "Artillera",
            Class = "RNG",
            Tier = 4,
            Level = 1,
            Experience = 0,
            Hp = 41,
            Initiative = 8,
            MinDamage = 7,
            MaxDamage = 14,
            Critical = 10,
            Accuracy = 0,
            Dodge = 5,
            Armor = 0,
            IdSpell1 = 71,
            IdSpell2 = 72,
            IdSpell3 = 73,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 5,
            PDescripcion = "+5 PRE +2 CRIT a todos",
            PDescription = "+5 PRE +2 CRIT to all"
        };
        allyList.Add(cannonWielder);
        // The first Tier 5 template. Spells 74, 75 and 76 are Greatsword Fatuous, Rage and
        // Indomitable Power. Its Hp of 62 is second only to Sun Knight's 63 among all templates.
        Ally wanderingHero = new Ally() 
        {
            Id = 33,
            Name = "Wandering Hero",
            Nombre = "Héroe Errante",
            Class = "STR",
            Tier = 5,
            Level = 1,
            Experience = 0,
            Hp = 62,
            Initiative = 6,
            MinDamage = 10,
            MaxDamage = 19,
            Critical = 7,
            Accuracy = 0,
            Dodge = 9,
            Armor = 0,
            IdSpell1 = 74,
            IdSpell2 = 75,
            IdSpell3 = 76,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 4,
            PDescripcion = "+4 PV +2 AR +5 CRIT a todos, 15% prob. combatir en eventos secretos",
            PDescription = "+4 HP +2 AR +5 CRIT to all, 15% prob. of getting a combat on a secret event"
        };
        allyList.Add(wanderingHero);
        // Ids jump from 33 to 50 here, and Ids 42 to 49 follow after Id 53. Spells 101, 102 and
        // 103 are Yokogiri, Zantetsuken and Warrior Spirit. Frozen Bushi (Id 65) changes IdSpell3
        // to 136 (Healing Spirit), with Hp 48 and Passive 4.
        Ally bushi = new Ally()
        {
            Id = 50,
            Name = "Bushi",
            Nombre = "Bushi",
            Class = "STR",
            Tier = 3,
            Level = 1,
            Experience = 0,
            Hp = 47,
            Initiative = 4,
            MinDamage = 8,
            MaxDamage = 15,
            Critical = 5,
            Accuracy = 0,
            Dodge = 7,
            Armor = 0,
            IdSpell1 = 101,
            IdSpell2 = 102,
            IdSpell3 = 103,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 3,
            PDescripcion = "+4 AR a todos, +20% prob. de obtener oro extra",
            PDescription = "+4 AR to all, +20% prob. to obtain extra gold"
        };
        allyList.Add(bushi);
        // The local name reaper is unrelated to the Spell local of the same name in SpellsList;
        // the two live in separate method scopes. Spells 104, 105 and 106 are Reaper, Leech Life
        // and Fear. Hollow Reaper (Id 55) changes IdSpell2 to 113 (Cursed Cut) and has Hp 38.
        Ally reaper = new Ally()
        {
            Id = 51,
            Name = "Reaper",
            Nombre = "Segadora",
            Class = "DEX",
            Tier = 3,
            Level = 1,
            Experience = 0,
            Hp = 36,
            Initiative = 7,
            MinDamage = 8,
            MaxDamage = 13,
            Critical = 7,
            Accuracy = 0,
            Dodge = 12,
            Armor = 0,
            IdSpell1 = 104,
            IdSpell2 = 105,
            IdSpell3 = 106,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 6,
            PDescripcion = "+5 PV a todos",
            PDescription = "+5 HP to all"
        };
        allyList.Add(reaper);

        // Spells 107, 108 and 109 are War Pray, Electric Chain and Healing Pray, all with
        // RangeType 6 in SpellsList. Frozen Tendai (Id 68) changes IdSpell2 to 138 (Frozen Chain)
        // and has Hp 32.
        Ally tendai = new Ally() 
        {
            Id = 52,
            Name = "Tendai",
            Nombre = "Tendai",
            Class = "WIS",
            Tier = 3,
            Level = 1,
            Experience = 0,
            Hp = 31,
            Initiative = 6,
            MinDamage = 6,
            MaxDamage = 9,
            Critical = 4,
            Accuracy = 0,
            Dodge = 8,
            Armor = 0,
            IdSpell1 = 107,
            IdSpell2 = 108,
            IdSpell3 = 109,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 CURA +2 INI a todos",
            PDescription = "+2 HEAL +2 INI to all"
        };
        allyList.Add(tendai);
        // Spells 110, 111 and 112 are Great Shot, Hanare and Lethal Aim. Frozen Kyudoka (Id 67)
        // changes IdSpell3 to 139 (Pressure) and has Hp 36; its passive texts drop the trap
        // clause.
        Ally kyudoka = new Ally()
        {
            Id = 53,
            Name = "Kyudoka",
            Nombre = "Kyudoka",
            Class = "RNG",
            Tier = 3,
            Level = 1,
            Experience = 0,
            Hp = 35,
            Initiative = 7,
            MinDamage = 7,
            MaxDamage = 12,
            Critical = 8,
            Accuracy = 0,
            Dodge = 3,
            Armor = 0,
            IdSpell1 = 110,
            IdSpell2 = 111,
            IdSpell3 = 112,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 3,
            PDescripcion = "+3 CRIT +3 INI a todos, +25% reduce el daño de trampas",
            PDescription = "+3 CRIT +3 INI to all, +25% reduce trap damage"
        };
        allyList.Add(kyudoka);
        // Opens the Nameless set, Ids 42 to 45, which the Unknown set (Ids 46 to 49) mirrors one
        // for one. Spells 85, 86 and 87 are Chop, Sharp Blow and Nordic Winds. Its Hp of 43 is the
        // highest among Tier 2 templates, shared with Unknown Raider.
        Ally namelessRaider = new Ally()
        {
            Id = 42,
            Name = "Nameless Raider",
            Nombre = "Asaltante Anónimo",
            Class = "STR",
            Tier = 2,
            Level = 1,
            Experience = 0,
            Hp = 43,
            Initiative = 2,
            MinDamage = 7,
            MaxDamage = 14,
            Critical = 3,
            Accuracy = 0,
            Dodge = 5,
            Armor = 0,
            IdSpell1 = 85,
            IdSpell2 = 86,
            IdSpell3 = 87,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 4,
            PDescripcion = "+4 PV a todos",
            PDescription = "+4 HP to all"
        };
        allyList.Add(namelessRaider);
        // Spells 88, 89 and 90 are Accurate Sheet, Double Sheet and Blade Dance. Unknown Wanderer
        // (Id 47) keeps every stat and changes IdSpell2 to 98, Leadership.
        Ally namelessWanderer = new Ally()
        {
            Id = 43,
            Name = "Nameless Wanderer",
            Nombre = "Viajero Anónimo",
            Class = "DEX",
            Tier = 2,
            Level = 1,
            Experience = 0,
            Hp = 33,
            Initiative = 7,
            MinDamage = 6,
            MaxDamage = 11,
            Critical = 7,
            Accuracy = 0,
            Dodge = 11,
            Armor = 0,
            IdSpell1 = 88,
            IdSpell2 = 89,
            IdSpell3 = 90,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 INI +2 PRE a todos",
            PDescription = "+2 INI +2 PRE to all"
        };
        allyList.Add(namelessWanderer);
        // Spells 91, 92 and 93 are Combustion, Fire Wall and Burning Body. Unknown Pyromancer (Id
        // 48) keeps every stat and changes IdSpell1 to 99, Fireball.
        Ally namelessPyromancer = new Ally()
        {
            Id = 44,
            Name = "Nameless Pyromancer",
            Nombre = "Piromántico Anónimo",
            Class = "WIS",
            Tier = 2,
            Level = 1,
            Experience = 0,
            Hp = 28,
            Initiative = 4,
            MinDamage = 7,
            MaxDamage = 11,
            Critical = 3,
            Accuracy = 0,
            Dodge = 5,
            Armor = 0,
            IdSpell1 = 91,
            IdSpell2 = 92,
            IdSpell3 = 93,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 PV +2 CRIT a todos",
            PDescription = "+2 HP +2 CRIT to all"
        };
        allyList.Add(namelessPyromancer);
        // Spells 94, 95 and 96 are Accurate Throw, Bleeding Axe and Rebound. Unknown Bandit (Id
        // 49) keeps the combat stats and changes IdSpell2 to 100, Burst.
        Ally namelessBandit = new Ally()
        {
            Id = 45,
            Name = "Nameless Bandit",
            Nombre = "Bandido Anónimo",
            Class = "RNG",
            Tier = 2,
            Level = 1,
            Experience = 0,
            Hp = 31,
            Initiative = 6,
            MinDamage = 6,
            MaxDamage = 11,
            Critical = 7,
            Accuracy = 0,
            Dodge = 3,
            Armor = 0,
            IdSpell1 = 94,
            IdSpell2 = 95,
            IdSpell3 = 96,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+5 CRIT a todos, +5% prob. de botín extra",
            PDescription = "+5 CRIT to all, +5% prob. of extra loot"
        };
        allyList.Add(namelessBandit);
        // Copies Nameless Raider with IdSpell2 set to 97 (Shield Blow) in place of Sharp Blow;
        // Chop and Nordic Winds stay.
        Ally unknownRaider = new Ally()
        {
            Id = 46,
            Name = "Unknown Raider",
            Nombre = "Asaltante Desconocido",
            Class = "STR",
            Tier = 2,
            Level = 1,
            Experience = 0,
            Hp = 43,
            Initiative = 2,
            MinDamage = 7,
            MaxDamage = 14,
            Critical = 3,
            Accuracy = 0,
            Dodge = 5,
            Armor = 0,
            IdSpell1 = 85,
            IdSpell2 = 97,
            IdSpell3 = 87,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 4,
            PDescripcion = "+4 PV a todos",
            PDescription = "+4 HP to all"
        };
        allyList.Add(unknownRaider);
        // Copies Nameless Wanderer with IdSpell2 set to 98 (Leadership) in place of Double Sheet.
        Ally unknownWanderer = new Ally()
        {
            Id = 47,
            Name = "Unknown Wanderer",
            Nombre = "Viajero Desconocido",
            Class = "DEX",
            Tier = 2,
            Level = 1,
            Experience = 0,
            Hp = 33,
            Initiative = 7,
            MinDamage = 6,
            MaxDamage = 11,
            Critical = 7,
            Accuracy = 0,
            Dodge = 11,
            Armor = 0,
            IdSpell1 = 88,
            IdSpell2 = 98,
            IdSpell3 = 90,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 INI +2 PRE a todos",
            PDescription = "+2 INI +2 PRE to all"
        };
        allyList.Add(unknownWanderer);
        // Copies Nameless Pyromancer with IdSpell1 set to 99 (Fireball) in place of Combustion.
        Ally unknownPyromancer = new Ally()
        {
            Id = 48,
            Name = "Unknown Pyromancer",
            Nombre = "Piromántico Desconocido",
            Class = "WIS",
            Tier = 2,
            Level = 1,
            Experience = 0,
            Hp = 28,
            Initiative = 4,
            MinDamage = 7,
            MaxDamage = 11,
            Critical = 3,
            Accuracy = 0,
            Dodge = 5,
            Armor = 0,
            IdSpell1 = 99,
            IdSpell2 = 92,
            IdSpell3 = 93,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 PV +2 CRIT a todos",
            PDescription = "+2 HP +2 CRIT to all"
        };
        allyList.Add(unknownPyromancer);
        // Shares Nameless Bandit's combat stats and passive texts, with IdSpell2 set to 100
        // (Burst) in place of Bleeding Axe.
        Ally unknownBandit = new Ally()
        {
            Id = 49,
            Name = "Unknown Bandit",
            Nombre = "Bandido Desconocido",
            Class = "RNG",
            Tier = 2,
            Level = 1,
            Experience = 0,
            Hp = 31,
            Initiative = 6,
            MinDamage = 6,
            MaxDamage = 11,
            Critical = 7,
            Accuracy = 0,
            Dodge = 3,
            Armor = 0,
            IdSpell1 = 94,
            IdSpell2 = 100,
            IdSpell3 = 96,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 5,
            PDescripcion = "+5 CRIT a todos, +5% prob. de botín extra",
            PDescription = "+5 CRIT to all, +5% prob. of extra loot"
        };
        allyList.Add(unknownBandit);
        // The Hollow set, Ids 54 to 57, is declared in the order 56, 54, 57, 55. This template
        // repeats Ranger's stats and Passive 6, uses 114 (Sentence) as IdSpell3, and adds a
        // secret-event clause to its passive texts.
        Ally hollowRanger = new Ally() 
        {
            Id = 56,
            Name = "Hollow Ranger",
            Nombre = "Guardabosques Hueco",
            Class = "RNG",
            Tier = 3,
            Level = 1,
            Experience = 0,
            Hp = 36,
            Initiative = 7,
            MinDamage = 6,
            MaxDamage = 13,
            Critical = 9,
            Accuracy = 0,
            Dodge = 4,
            Armor = 0,
            IdSpell1 = 53,
            IdSpell2 = 54,
            IdSpell3 = 114,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 6,
            PDescripcion = "+6 PRE a todos, 10% prob. de evitar combate en eventos secretos",
            PDescription = "+6 PRE to all, 10% prob. of avoid combat on a secret event"
        };
        allyList.Add(hollowRanger);
        // Close to Warden: Hp rises from 48 to 49, MaxDamage drops from 16 to 15, Dodge drops from
        // 7 to 5, and IdSpell2 becomes 115 (Purging Flame).
        Ally hollowWarden = new Ally() 
        {
            Id = 54,
            Name = "Hollow Warden",
            Nombre = "Guardián Hueco",
            Class = "STR",
            Tier = 3,
            Level = 1,
            Experience = 0,
            Hp = 49,
            Initiative = 4,
            MinDamage = 8,
            MaxDamage = 15,
            Critical = 5,
            Accuracy = 0,
            Dodge = 5,
            Armor = 0,
            IdSpell1 = 50,
            IdSpell2 = 115,
            IdSpell3 = 52,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 3,
            PDescripcion = "+3 PV +3 AR a todos, +10% prob. de botín extra",
            PDescription = "+3 HP +3 AR to all, +10% prob. of extra loot"
        };
        allyList.Add(hollowWarden);
        // Repeats Sorcerer's stats apart from Hp 32, and uses 116 (Power Rune) as IdSpell3.
        Ally hollowSorcerer = new Ally()
        {
            Id = 57,
            Name = "Hollow Sorcerer",
            Nombre = "Hechicero Hueco",
            Class = "WIS",
            Tier = 3,
            Level = 1,
            Experience = 0,
            Hp = 32,
            Initiative = 6,
            MinDamage = 6,
            MaxDamage = 10,
            Critical = 4,
            Accuracy = 0,
            Dodge = 7,
            Armor = 0,
            IdSpell1 = 59,
            IdSpell2 = 60,
            IdSpell3 = 116,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 CURA +2 INI a todos",
            PDescription = "+2 HEAL +2 INI to all"
        };
        allyList.Add(hollowSorcerer);
        // Repeats Reaper's combat stats apart from Hp 38, and uses 113 (Cursed Cut) as IdSpell2.
        Ally hollowReaper = new Ally()
        {
            Id = 55,
            Name = "Hollow Reaper",
            Nombre = "Segadora Hueca",
            Class = "DEX",
            Tier = 3,
            Level = 1,
            Experience = 0,
            Hp = 38,
            Initiative = 7,
            MinDamage = 8,
            MaxDamage = 13,
            Critical = 7,
            Accuracy = 0,
            Dodge = 12,
            Armor = 0,
            IdSpell1 = 104,
            IdSpell2 = 113,
            IdSpell3 = 106,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 5,
            PDescripcion = "+5 PV a todos",
            PDescription = "+5 HP to all"
        };
        allyList.Add(hollowReaper);
        // Id 59 is declared before Dullahan's Id 58. Spells 117, 118 and 119 are Cursed Flame,
        // Cursed Strike and Terror. Dullahan shares the last two and swaps the first for 120,
        // Whiplash.
        Ally hollowDullahan = new Ally()
        {
            Id = 59,
            Name = "Hollow Dullahan",
            Nombre = "Dullahan Hueco",
            Class = "DEX",
            Tier = 4,
            Level = 1,
            Experience = 0,
            Hp = 46,
            Initiative = 10,
            MinDamage = 9,
            MaxDamage = 16,
            Critical = 8,
            Accuracy = 0,
            Dodge = 13,
            Armor = 0,
            IdSpell1 = 117,
            IdSpell2 = 118,
            IdSpell3 = 119,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 4,
            PDescripcion = "+4 CRIT +4 ESQ a todos, +10% prob. de botín extra",
            PDescription = "+4 CRIT +4 DODGE to all, +10% prob. of extra loot"
        };
        allyList.Add(hollowDullahan);
        // Compared with Hollow Dullahan, every combat stat is one lower: Hp 44, Initiative 9,
        // damage 8 to 15, Critical 7, Dodge 12, Passive 3. IdSpell1 is 120 (Whiplash) instead of
        // 117.
        Ally dullahan = new Ally()
        {
            Id = 58,
            Name = "Dullahan",
            Nombre = "Dullahan",
            Class = "DEX",
            Tier = 4,
            Level = 1,
            Experience = 0,
            Hp = 44,
            Initiative = 9,
            MinDamage = 8,
            MaxDamage = 15,
            Critical = 7,
            Accuracy = 0,
            Dodge = 12,
            Armor = 0,
            IdSpell1 = 120,
            IdSpell2 = 118,
            IdSpell3 = 119,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 3,
            PDescripcion = "+3 CRIT +3 ESQ a todos, +30% reduce el daño de trampas",
            PDescription = "+3 CRIT +3 DODGE to all, +30% reduce trap damage"
        };
        allyList.Add(dullahan);
        // Spells 121, 122 and 123 are Hammer Strike, Skull Crusher and Protection. Protection has
        // the same fields as Guard (3), with larger Boosting and turnsState. Its Hp of 56 is the
        // highest among Tier 4 templates, tied with Reborn Commander.
        Ally defender = new Ally()
        {
            Id = 60,
            Name = "Defender",
            Nombre = "Defensor",
            Class = "STR",
            Tier = 4,
            Level = 1,
            Experience = 0,
            Hp = 56,
            Initiative = 5,
            MinDamage = 8,
            MaxDamage = 15,
            Critical = 5,
            Accuracy = 0,
            Dodge = 8,
            Armor = 0,
            IdSpell1 = 121,
            IdSpell2 = 122,
            IdSpell3 = 123,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 5,
            PDescripcion = "+5 PV +3 AR a todos",
            PDescription = "+5 HP +3 AR to all"
        };
        allyList.Add(defender);
        // Spells 124, 125 and 126 are Spike, Piercing Lunge and Cheers. MinDamage 10 is the
        // highest among Tier 4 templates.
        Ally captain = new Ally()
        {
            Id = 61,
            Name = "Captain",
            Nombre = "Capitán",
            Class = "DEX",
            Tier = 4,
            Level = 1,
            Experience = 0,
            Hp = 43,
            Initiative = 9,
            MinDamage = 10,
            MaxDamage = 17,
            Critical = 8,
            Accuracy = 0,
            Dodge = 13,
            Armor = 0,
            IdSpell1 = 124,
            IdSpell2 = 125,
            IdSpell3 = 126,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 6,
            PDescripcion = "+6 ESQ a todos, +30% prob. de desactivar una trampa",
            PDescription = "+6 DODGE to all, +30% prob. of deactivate a trap"
        };
        allyList.Add(captain);
        // Spells 127, 128 and 129 are Heavy Arrow, Sharp Arrow and Aim. Critical 11 is the highest
        // among Tier 4 templates.
        Ally chieftain = new Ally()
        {
            Id = 62,
            Name = "Chieftain",
            Nombre = "Cacique",
            Class = "RNG",
            Tier = 4,
            Level = 1,
            Experience = 0,
            Hp = 41,
            Initiative = 8,
            MinDamage = 9,
            MaxDamage = 16,
            Critical = 11,
            Accuracy = 0,
            Dodge = 6,
            Armor = 0,
            IdSpell1 = 127,
            IdSpell2 = 128,
            IdSpell3 = 129,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 5,
            PDescripcion = "+5 PRE +2 CRIT a todos, +25% prob. de obtener oro extra",
            PDescription = "+5 PRE +2 CRIT to all, +25% prob. to obtain extra gold"
        };
        allyList.Add(chieftain);
        // Spells 130, 131 and 132 are Pyroblast, Frozen Strike and Thunder; Pyroblast carries the
        // Fire state.
        Ally battlewitch = new Ally()
        {
            Id = 63,
            Name = "Battlewitch",
            Nombre = "Bruja",
            Class = "WIS",
            Tier = 4,
            Level = 1,
            Experience = 0,
            Hp = 38,
            Initiative = 8,
            MinDamage = 7,
            MaxDamage = 13,
            Critical = 6,
            Accuracy = 0,
            Dodge = 7,
            Armor = 0,
            IdSpell1 = 130,
            IdSpell2 = 131,
            IdSpell3 = 132,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 CURA +3 PV a todos",
            PDescription = "+2 HEAL +3 HP to all"
        };
        allyList.Add(battlewitch);
        // Spells 133, 134 and 135 are Revenge, Flaming Cut and Last Chance. Initiative 11 and
        // Dodge 15 are the highest values of any template in this method.
        Ally wolvenWarrior = new Ally()
        {
            Id = 64,
            Name = "Wolven Warrior",
            Nombre = "Guerrero Lobo",
            Class = "DEX",
            Tier = 5,
            Level = 1,
            Experience = 0,
            Hp = 50,
            Initiative = 11,
            MinDamage = 12,
            MaxDamage = 20,
            Critical = 9,
            Accuracy = 0,
            Dodge = 15,
            Armor = 0,
            IdSpell1 = 133,
            IdSpell2 = 134,
            IdSpell3 = 135,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 4,
            PDescripcion = "+4 CRIT +2 INI +5 DODGE a todos, +35% reduce el daño de trampas",
            PDescription = "+4 HP +2 AR +5 CRIT to all, +35% reduce trap damage"
        };
        allyList.Add(wolvenWarrior);
        // Opens the Frozen set, Ids 65 to 68, which copies Bushi, Ninja, Kyudoka and Tendai with
        // one spell number changed each. Here IdSpell3 is 136 (Healing Spirit), Hp is 48 and
        // Passive is 4.
        Ally frozenBushi = new Ally()
        {
            Id = 65,
            Name = "Frozen Bushi",
            Nombre = "Bushi Helado",
            Class = "STR",
            Tier = 3,
            Level = 1,
            Experience = 0,
            Hp = 48,
            Initiative = 4,
            MinDamage = 8,
            MaxDamage = 15,
            Critical = 5,
            Accuracy = 0,
            Dodge = 7,
            Armor = 0,
            IdSpell1 = 101,
            IdSpell2 = 102,
            IdSpell3 = 136,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 4,
            PDescripcion = "+4 AR a todos, +25% reduce el daño de trampas",
            PDescription = "+4 AR to all, +25% reduce trap damage"
        };
        allyList.Add(frozenBushi);
        // Uses 137 (Persecution) as IdSpell3 in place of Incapacitating Sheet, with Hp 38 and
        // MinDamage 7 against Ninja's 37 and 8.
        Ally frozenNinja = new Ally()
        {
            Id = 66,
            Name = "Frozen Ninja",
            Nombre = "Ninja Helado",
            Class = "DEX",
            Tier = 3,
            Level = 1,
            Experience = 0,
            Hp = 38,
            Initiative = 8,
            MinDamage = 7,
            MaxDamage = 13,
            Critical = 7,
            Accuracy = 0,
            Dodge = 13,
            Armor = 0,
            IdSpell1 = 56,
            IdSpell2 = 57,
            IdSpell3 = 137,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 3,
            PDescripcion = "+3 CRIT + 3 ESQ a todos, +20% prob. de obtener oro extra",
            PDescription = "+3 CRIT + 3 DODGE to all, +20% prob. to obtain extra gold"
        };
        allyList.Add(frozenNinja);
        // Uses 139 (Pressure) as IdSpell3 in place of Lethal Aim; Hp is 36, one above Kyudoka.
        Ally frozenKyudoka = new Ally()
        {
            Id = 67,
            Name = "Frozen Kyudoka",
            Nombre = "Kyudoka Helado",
            Class = "RNG",
            Tier = 3,
            Level = 1,
            Experience = 0,
            Hp = 36,
            Initiative = 7,
            MinDamage = 7,
            MaxDamage = 12,
            Critical = 8,
            Accuracy = 0,
            Dodge = 3,
            Armor = 0,
            IdSpell1 = 110,
            IdSpell2 = 111,
            IdSpell3 = 139,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 3,
            PDescripcion = "+3 CRIT + 3 INI a todos",
            PDescription = "+3 CRIT + 3 INI to all"
        };
        allyList.Add(frozenKyudoka);
        // Uses 138 (Frozen Chain) as IdSpell2 in place of Electric Chain; Hp is 32, one above
        // Tendai.
        Ally frozenTendai = new Ally()
        {
            Id = 68,
            Name = "Frozen Tendai",
            Nombre = "Tendai Helado",
            Class = "WIS",
            Tier = 3,
            Level = 1,
            Experience = 0,
            Hp = 32,
            Initiative = 6,
            MinDamage = 6,
            MaxDamage = 9,
            Critical = 4,
            Accuracy = 0,
            Dodge = 8,
            Armor = 0,
            IdSpell1 = 107,
            IdSpell2 = 138,
            IdSpell3 = 109,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 CURA +2 INI a todos, +10% prob. de botín extra",
            PDescription = "+2 HEAL +2 INI to all, +10% prob. of extra loot"
        };
        allyList.Add(frozenTendai);
        // A Tier 4 WIS template with no counterpart elsewhere. Spells 140, 141 and 142 are Sharp
        // Rime, Cold Winter and Frozen Wind.
        Ally frozenWizard = new Ally() 
        {
            Id = 69,
            Name = "Frozen Wizard",
            Nombre = "Mago Helado",
            Class = "WIS",
            Tier = 4,
            Level = 1,
            Experience = 0,
            Hp = 38,
            Initiative = 9,
            MinDamage = 8,
            MaxDamage = 13,
            Critical = 7,
            Accuracy = 0,
            Dodge = 7,
            Armor = 0,
            IdSpell1 = 140,
            IdSpell2 = 141,
            IdSpell3 = 142,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 CURA +3 PV a todos, +15% prob. de botín extra",
            PDescription = "+2 HEAL +3 HP to all, +15% prob. of extra loot"
        };
        allyList.Add(frozenWizard);
        // Spells 143, 144 and 145 are Electric Sword, Electric Spear and Solar Pray. Hp 63 is the
        // largest of every template in this method.
        Ally sunKnight = new Ally()
        {
            Id = 70,
            Name = "Sun Knight",
            Nombre = "Caballero del Sol",
            Class = "STR",
            Tier = 5,
            Level = 1,
            Experience = 0,
            Hp = 63,
            Initiative = 7,
            MinDamage = 11,
            MaxDamage = 19,
            Critical = 7,
            Accuracy = 0,
            Dodge = 9,
            Armor = 0,
            IdSpell1 = 143,
            IdSpell2 = 144,
            IdSpell3 = 145,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 5,
            PDescripcion = "+5 HP +2 AR +4 CRIT a todos, +30% prob. de obtener oro extra",
            PDescription = "+5 HP + 2 AR + 4 CRIT to all, +30% prob. to obtain extra gold"
        };
        allyList.Add(sunKnight);
        // Spells 146, 147 and 148 are Cutting Whirlpool, Aggressive Cut and Dismemberment.
        // MaxDamage 21 is the largest of every template.
        Ally embracedKnight = new Ally()
        {
            Id = 71,
            Name = "Embraced Knight",
            Nombre = "Caballero Abrazado",
            Class = "DEX",
            Tier = 5,
            Level = 1,
            Experience = 0,
            Hp = 52,
            Initiative = 10,
            MinDamage = 13,
            MaxDamage = 21,
            Critical = 8,
            Accuracy = 0,
            Dodge = 14,
            Armor = 0,
            IdSpell1 = 146,
            IdSpell2 = 147,
            IdSpell3 = 148,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 3,
            PDescripcion = "+3 CRIT +2 INI +5 DODGE a todos, +20% prob. de botín extra",
            PDescription = "+3 CRIT + 3 INI + 5 DODGE to all, +20% prob. of extra loot"
        };
        allyList.Add(embracedKnight);
        // Spells 149, 150 and 151 are Powerful Shot, Stunning Grenade and Weak Points; Powerful
        // Shot has Damage 175, second only to Nuke.
        Ally hiddenMarksman = new Ally()
        {
            Id = 72,
            Name = "Hidden Marksman",
            Nombre = "Tirador Oculto",
            Class = "RNG",
            Tier = 5,
            Level = 1,
            Experience = 0,
            Hp = 49,
            Initiative = 9,
            MinDamage = 12,
            MaxDamage = 20,
            Critical = 14,
            Accuracy = 0,
            Dodge = 8,
            Armor = 0,
            IdSpell1 = 149,
            IdSpell2 = 150,
            IdSpell3 = 151,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 5,
            PDescripcion = "+5 PRE +3 CRIT +5 DODGE a todos, +35% reduce el daño de trampas",
            PDescription = "+5 PRE +3 CRIT + 5 DODGE to all, +35% reduce trap damage"
        };
        allyList.Add(hiddenMarksman);
        // Spells 152, 153 and 154 are Meteorite, Fire Rain and Warm Up; Warm Up has the largest
        // Healing value in SpellsList, 15.
        Ally flameDaughter = new Ally()
        {
            Id = 73,
            Name = "Flame Daughter",
            Nombre = "Hija de la Llama",
            Class = "WIS",
            Tier = 5,
            Level = 1,
            Experience = 0,
            Hp = 46,
            Initiative = 10,
            MinDamage = 11,
            MaxDamage = 18,
            Critical = 9,
            Accuracy = 0,
            Dodge = 9,
            Armor = 0,
            IdSpell1 = 152,
            IdSpell2 = 153,
            IdSpell3 = 154,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 3,
            PDescripcion = "+3 CURA +4 HP +5 INI a todos, +20% prob. de cura obteniendo un botín",
            PDescription = "+3 HEAL +4 HP + 5 INI to all, +20% prob. of healing obtaining loot"
        };
        allyList.Add(flameDaughter);
        // Opens the Reborn set, Ids 74 to 77, which follows Commander, Regicide, Cannon Wielder
        // and Princess. Here IdSpell2 is 155 (Stunning Sword) in place of Masterstroke.
        Ally rebornCommander = new Ally()
        {
            Id = 74,
            Name = "Reborn Commander",
            Nombre = "Comandante Renacido",
            Class = "STR",
            Tier = 4,
            Level = 1,
            Experience = 0,
            Hp = 56,
            Initiative = 5,
            MinDamage = 8,
            MaxDamage = 15,
            Critical = 6,
            Accuracy = 0,
            Dodge = 7,
            Armor = 0,
            IdSpell1 = 65,
            IdSpell2 = 155,
            IdSpell3 = 67,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 5,
            PDescripcion = "+5 AR a todos, +30% reduce el daño de trampas",
            PDescription = "+5 AR to all, +30% reduce trap damage"
        };
        allyList.Add(rebornCommander);
        // Uses 156 (Sharp Cut) as IdSpell3 in place of Cross Strike, with damage 9 to 17 against
        // Regicide's 8 to 15.
        Ally rebornRegicide = new Ally()
        {
            Id = 75,
            Name = "Reborn Regicide",
            Nombre = "Regicida Renacido",
            Class = "DEX",
            Tier = 4,
            Level = 1,
            Experience = 0,
            Hp = 43,
            Initiative = 9,
            MinDamage = 9,
            MaxDamage = 17,
            Critical = 8,
            Accuracy = 0,
            Dodge = 13,
            Armor = 0,
            IdSpell1 = 62,
            IdSpell2 = 63,
            IdSpell3 = 156,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 3,
            PDescripcion = "+3 INI +4 ESQ a todos",
            PDescription = "+3 INI +4 DODGE to all"
        };
        allyList.Add(rebornRegicide);
        // Uses 157 (Whipping Shot) as IdSpell1 in place of Gunshot; Thunderous Shot and Nuke stay.
        Ally rebornCannonWielder = new Ally()
        {
            Id = 76,
            Name = "Reborn Cannon Wielder",
            Nombre = "Artillera Renacido",
            Class = "RNG",
            Tier = 4,
            Level = 1,
            Experience = 0,
            Hp = 40,
            Initiative = 9,
            MinDamage = 7,
            MaxDamage = 14,
            Critical = 9,
            Accuracy = 0,
            Dodge = 5,
            Armor = 0,
            IdSpell1 = 157,
            IdSpell2 = 72,
            IdSpell3 = 73,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 5,
            PDescripcion = "+5 PRE +2 CRIT a todos",
            PDescription = "+5 PRE +2 CRIT to all"
        };
        allyList.Add(rebornCannonWielder);
        // Uses 158 (Sacred Strike) as IdSpell1 in place of Magic Flurry; Sacred Healing and Flash
        // stay.
        Ally rebornPrincess = new Ally()
        {
            Id = 77,
            Name = "Reborn Princess",
            Nombre = "Princesa Renacido",
            Class = "WIS",
            Tier = 4,
            Level = 1,
            Experience = 0,
            Hp = 37,
            Initiative = 8,
            MinDamage = 7,
            MaxDamage = 12,
            Critical = 5,
            Accuracy = 0,
            Dodge = 9,
            Armor = 0,
            IdSpell1 = 158,
            IdSpell2 = 69,
            IdSpell3 = 70,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 CURA +3 PV a todos, 15% prob. de evitar combate en eventos secretos",
            PDescription = "+2 HEAL +3 HP to all, 15% prob. of avoid combat on a secret event"
        };
        allyList.Add(rebornPrincess);
        // The last template and the highest Id, 78. Spells 159, 160 and 161 are Fire Breath, Fire
        // Shield and Heavy Breath. Critical 15 is the largest of every template.
        Ally firebeard = new Ally()
        {
            Id = 78,
            Name = "Firebeard",
            Nombre = "Barbardiente",
            Class = "RNG",
            Tier = 5,
            Level = 1,
            Experience = 0,
            Hp = 51,
            Initiative = 9,
            MinDamage = 13,
            MaxDamage = 20,
            Critical = 15,
            Accuracy = 0,
            Dodge = 9,
            Armor = 0,
            IdSpell1 = 159,
            IdSpell2 = 160,
            IdSpell3 = 161,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 3,
            PDescripcion = "+3 PRE +5 CRIT +5 DODGE a todos, +20% prob. de botín extra",
            PDescription = "+3 PRE +5 CRIT + 5 DODGE to all, +20% prob. of extra loot"
        };
        allyList.Add(firebeard);
        // Returns the filled set. The caller receives a new set on every call, so sets from
        // earlier calls are never changed by later ones.
        return allyList;
    }
    /// <summary>
    /// Creates one Spell per hard-coded template and returns them in a new set. Each template has
    /// Level 1, Accuracy and Critical. Attacks set Damage; support effects set Boosting, Debuff or
    /// Healing; lasting states set State, turnsState, StateDmg and StateAcc together. Fields an
    /// initializer leaves out keep the Spell type's own defaults. In every template with a nonzero
    /// RangeType, RangeIndicators equals RangeType plus 3, while RangeType 0 entries use values
    /// from 4 to 10.
    /// </summary>
    HashSet<Spell> SpellsList() 
    {
        // Starts empty and is filled by explicit Adds. Declaring a Spell does not add it;
        // Annulment and Judgment show that the Add can come much later.
        HashSet<Spell> spellList = new HashSet<Spell>();
        // IdSpell1 of Dummy, Forest Brute and Slave Brute. Damage 100 with Accuracy 95 is the
        // shape shared by many plain single-target hits below.
        Spell swipe = new Spell()
        {
            Id = 1,
            Level = 1,
            Name = "Swipe",
            Description = "It hits an enemy",
            Nombre = "Golpe Fuerte",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 0,
            Damage = 100
        };
        spellList.Add(swipe);
        // Sets StateAcc 60 but no State string. The same pattern recurs on every stun spell in
        // this method (Judgment, Stun Blow, Kickback, Whack, Crash, Skull Crusher, Shield Blow,
        // Stunning Grenade, Stunning Sword, Thunder, Flash, Nuke), so an empty State together with
        // a StateAcc marks that kind of spell here.
        Spell bluntblow = new Spell()
        {
            Id = 2,
            Level = 1,
            Name = "Blunt Blow",
            Description = "It hits an enemy and it may stun him",
            Nombre = "Golpe Contundente",
            Descripcion = "Golpea a un enemigo y puede aturdir",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 40,
            StateAcc = 60
        };
        spellList.Add(bluntblow);

        // Has no Damage: Boosting 10 for turnsState 2 at Accuracy 100. It is IdSpell3 of Dummy,
        // Forest Brute, Slave Brute and Seasoned Knight. Protection (123) repeats the pattern with
        // Boosting 15 for 3 turns.
        Spell guard = new Spell()
        {
            Id = 3,
            Level = 1,
            Name = "Guard",
            Description = "Protects an ally and receives protection",
            Nombre = "Guardia",
            Descripcion = "Protege de los golpes a un aliado y recibe protección",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Boosting = 10,
            turnsState = 2
        };
        spellList.Add(guard);

        // The first RangeType 1 spell. Every RangeType 1 spell in this method pairs it with
        // RangeIndicators 4, the plus-3 rule seen in all nonzero range types.
        Spell perforatingshot = new Spell()
        {
            Id = 4,
            Level = 1,
            Name = "Perforating Shot",
            Description = "It hits two enemies",
            Nombre = "Disparo Perforante",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 2,
            Damage = 50
        };
        spellList.Add(perforatingshot);

        // All four status fields are set: State "Poison", turnsState 3, StateDmg 2, StateAcc 70.
        // Poisonous Sentence (7) repeats these numbers and differs only in RangeIndicators, 7
        // against 8, and in its names.
        Spell poisonousshot = new Spell()
        {
            Id = 5,
            Level = 1,
            Name = "Poisonous Shot",
            Description = "It hits an enemy and it may poison him for 3 turns",
            Nombre = "Disparo Venenoso",
            Descripcion = "Golpea al enemigo y puede envenenar 3 turnos",
            RangeType = 0,
            RangeIndicators = 8,
            Accuracy = 80,
            Critical = 0,
            Damage = 60,
            State = "Poison",
            turnsState = 3,
            StateDmg = 2,
            StateAcc = 70
        };
        spellList.Add(poisonousshot);
        // One of four RangeType 3 spells, paired with RangeIndicators 6. Its direct Damage is only
        // 10, but StateDmg is 4, double that of the single-target poison shots.
        Spell toxicblow = new Spell()
        {
            Id = 6,
            Level = 1,
            Name = "Toxic Blow",
            Description = "It hits the enemies and it may poison him for 3 turns",
            Nombre = "Soplido Tóxico",
            Descripcion = "Golpea a los enemigos y puede envenenar 3 turnos",
            RangeType = 3,
            RangeIndicators = 6,
            Accuracy = 85,
            Critical = 0,
            Damage = 10,
            State = "Poison",
            turnsState = 3,
            StateDmg = 4,
            StateAcc = 70
        };
        spellList.Add(toxicblow);


        // Forest Shaman's and Slave Shaman's IdSpell1. It differs from Poisonous Shot only in
        // RangeIndicators and names.
        Spell poisonoussentence = new Spell()
        {
            Id = 7,
            Level = 1,
            Name = "Poisonous Sentence",
            Description = "It hits an enemy and it may poison him for 3 turns",
            Nombre = "Sentencia Venenosa",
            Descripcion = "Golpea a un enemigo y puede envenenar 3 turnos",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 80,
            Critical = 0,
            Damage = 60,
            State = "Poison",
            turnsState = 3,
            StateDmg = 2,
            StateAcc = 70
        };
        spellList.Add(poisonoussentence);
       
        // Healing 5 with no Damage. Cure (23) has exactly the same numbers.
        Spell healingbreeze = new Spell()
        {
            Id = 8,
            Level = 1,
            Name = "Healing Breeze",
            Description = "Heals an ally",
            Nombre = "Brisa Sanadora",
            Descripcion = "Cura a un aliado",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Healing = 5
        };
        spellList.Add(healingbreeze);
        // Debuff 15 held for turnsState 3. Diana and Paralyzing Arrow have the same Debuff with no
        // turnsState, so the two groups do not behave alike wherever turnsState is read.
        Spell reduction = new Spell()
        {
            Id = 9,
            Level = 1,
            Name = "Reduction",
            Description = "Reduce the enemy damage",
            Nombre = "Reducción",
            Descripcion = "Reduce el daño del enemigo",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Debuff = 15,
            turnsState = 3
        };
        spellList.Add(reduction);

        // The first "Bleed" state, with the same numbers as the poison shots: turnsState 3,
        // StateDmg 2, StateAcc 70.
        Spell bleedingcut = new Spell()
        {
            Id = 10,
            Level = 1,
            Name = "Bleeding Cut",
            Description = "It hits an enemy and it may bleed him for 3 turns",
            Nombre = "Corte Sangrante",
            Descripcion = "Golpea a un enemigo y puede sangrar 3 turnos",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 80,
            Critical = 0,
            Damage = 70,
            State = "Bleed",
            turnsState = 3,
            StateDmg = 2,
            StateAcc = 70
        };
        spellList.Add(bleedingcut);
        // RangeType 2 always pairs with RangeIndicators 5 here. Five templates reference Id 11:
        // Forest Thief, Defeated and Broken Recruit, and Defeated and Broken Deserter.
        Spell perforatingcutting = new Spell()
        {
            Id = 11,
            Level = 1,
            Name = "Perforating Cutting",
            Description = "It hits two enemies",
            Nombre = "Corte Perforante",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 2,
            RangeIndicators = 5,
            Accuracy = 90,
            Critical = 2,
            Damage = 60
        };
        spellList.Add(perforatingcutting);
        // Critical 4 on a Damage 100 hit. Forest Thief, Slave Thief and both Deserters use it as
        // IdSpell3.
        Spell verticalcut = new Spell()
        {
            Id = 12,
            Level = 1,
            Name = "Vertical Cut",
            Description = "It hits an enemy",
            Nombre = "Corte Vertical",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 4,
            Damage = 100
        };
        spellList.Add(verticalcut);

        // RangeIndicators 9 on RangeType 0, a pairing also used by Headshot, Great Shot and
        // Fireball.
        Spell accuratearrow = new Spell()
        {
            Id = 13,
            Level = 1,
            Name = "Accurate Arrow",
            Description = "It hits an enemy",
            Nombre = "Flecha Certera",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 90,
            Critical = 5,
            Damage = 100
        };
        spellList.Add(accuratearrow);
        // The local name arrorain does not match its Name text. Only the stored Name and Nombre
        // strings travel with the object; the local name vanishes once the method returns.
        // RangeType 5 pairs with RangeIndicators 8.
        Spell arrorain = new Spell()
        {
            Id = 14,
            Level = 1,
            Name = "Arrow Rain",
            Description = "It hits three enemies",
            Nombre = "Lluvia de flechas",
            Descripcion = "Golpea a tres enemigos",
            RangeType = 5,
            RangeIndicators = 8,
            Accuracy = 85,
            Critical = 2,
            Damage = 40
        };
        spellList.Add(arrorain);
        // Debuff 15 without turnsState, unlike Reduction, which sets turnsState 3.
        Spell diana = new Spell()
        {
            Id = 15,
            Level = 1,
            Name = "Diana",
            Description = "Reduce the enemy protection",
            Nombre = "Diana",
            Descripcion = "Reduce la protección del enemigo",
            RangeType = 0,
            RangeIndicators = 6,
            Accuracy = 100,
            Critical = 0,
            Debuff = 15
        };
        spellList.Add(diana);

        // The same numbers as Magic Strike (22) apart from Critical 5 against 0.
        Spell cut = new Spell()
        {
            Id = 16,
            Level = 1,
            Name = "Cut",
            Description = "It hits an enemy",
            Nombre = "Corte",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 95,
            Critical = 5,
            Damage = 100
        };
        spellList.Add(cut);
        // RangeType 1 with a Bleed state at StateDmg 4. Its direct Damage is 10, against 70 for
        // Bleeding Cut.
        Spell surfacecut = new Spell()
        {
            Id = 17,
            Level = 1,
            Name = "Surface Cut",
            Description = "It hits two enemies and it may bleed him for 3 turns",
            Nombre = "Corte Superficial",
            Descripcion = "Golpea a dos enemigos y puede sangrar 3 turnos",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 85,
            Critical = 0,
            Damage = 10,
            State = "Bleed",
            turnsState = 3,
            StateDmg = 4,
            StateAcc = 70
        };
        spellList.Add(surfacecut);
        // RangeIndicators 10 appears only on RangeType 0 spells that set Boosting or Healing
        // without Damage, here Boosting 15 for 3 turns. Four templates use Id 18: both Burglars
        // and both Squires.
        Spell notableimprovement = new Spell()
        {
            Id = 18,
            Level = 1,
            Name = "Notable improvement",
            Description = "Increase the damage",
            Nombre = "Mejoría Notable",
            Descripcion = "Aumenta el daño",
            RangeType = 0,
            RangeIndicators = 10,
            Accuracy = 100,
            Critical = 0,
            Boosting = 15,
            turnsState = 3
        };
        spellList.Add(notableimprovement);

        // Damage 60 at RangeType 1. Smash (41) has the same numbers.
        Spell doubleStrike = new Spell()
        {
            Id = 19,
            Level = 1,
            Name = "Double Strike",
            Description = "It hits two enemies",
            Nombre = "Golpe Doble",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 60
        };
        spellList.Add(doubleStrike);
        // Bandit Smasher's IdSpell2. Scum Smasher replaces it with Stun Blow.
        Spell plonk = new Spell()
        {
            Id = 20,
            Level = 1,
            Name = "Plonk",
            Description = "It hits an enemy",
            Nombre = "Golpe Seco",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 95,
            Critical = 2,
            Damage = 100
        };
        spellList.Add(plonk);
        // Sets both Boosting 20 and Debuff 20 and leaves turnsState unset.
        Spell fury = new Spell()
        {
            Id = 21,
            Level = 1,
            Name = "Fury",
            Description = "Increase the damage and reduce the protection",
            Nombre = "Furia",
            Descripcion = "Aumenta el daño y reduce la protección",
            RangeType = 0,
            RangeIndicators = 10,
            Accuracy = 100,
            Critical = 0,
            Boosting = 20,
            Debuff = 20
        };
        spellList.Add(fury);

        // A plain RangeType 0 hit: Damage 100, Critical 0.
        Spell magicstrike = new Spell()
        {
            Id = 22,
            Level = 1,
            Name = "Magic Strike",
            Description = "It hits an enemy",
            Nombre = "Golpe Mágico",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 95,
            Critical = 0,
            Damage = 100
        };
        spellList.Add(magicstrike);
        // Healing 5, Accuracy 100. Id 23 is IdSpell2 of four templates: both Conjurers and both
        // Scholars.
        Spell cure = new Spell()
        {
            Id = 23,
            Level = 1,
            Name = "Cure",
            Description = "Heals an ally",
            Nombre = "Cura",
            Descripcion = "Cura un aliado",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Healing = 5
        };
        spellList.Add(cure);
        // RangeType 6 with Healing 2. The single-target heals above give 5, so the wider reach
        // comes with a smaller amount.
        Spell multipleHealing = new Spell()
        {
            Id = 24,
            Level = 1,
            Name = "Multiple Healing",
            Description = "Heals all allies",
            Nombre = "Sanación Multiple",
            Descripcion = "Sana a todos los aliados",
            RangeType = 6,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Healing = 2
        };
        spellList.Add(multipleHealing);
        // Boosting 15 with no turnsState, like Elvish Sight and Power Rune.
        Spell meditation = new Spell() 
        {
            Id = 25,
            Level = 1,
            Name = "Meditation",
            Description = "Increase the protection",
            Nombre = "Meditación",
            Descripcion = "Aumenta la protección",
            RangeType = 0,
            RangeIndicators = 10,
            Accuracy = 100,
            Critical = 0,
            Boosting = 15
        };
        spellList.Add(meditation);
        // Built here but added only after Point, further down. Damage 20 with Debuff 10 for 3
        // turns.
        Spell annulment = new Spell()
        {
            Id = 26,
            Level = 1,
            Name = "Annulment",
            Description = "It hits an enemy and it may reduce his damage",
            Nombre = "Anulación",
            Descripcion = "Golpea a un enemigo y baja su daño",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 20,
            Debuff = 10,
            turnsState = 3
        };
        // Also added after Point. Shares the stun pattern (StateAcc 60, no State) with Damage 60
        // and Accuracy 85.
        Spell judgment = new Spell()
        {
            Id = 27,
            Level = 1,
            Name = "Judgment",
            Description = "It hits an enemy and it may stun him",
            Nombre = "Sentencia",
            Descripcion = "Golpea a un enemigo y puede aturdir",
            RangeType = 0,
            RangeIndicators = 6,
            Accuracy = 85,
            Critical = 0,
            Damage = 60,
            StateAcc = 60
        };

        // The first RangeType 4 spell, paired with RangeIndicators 7.
        Spell tripleshot = new Spell()
        {
            Id = 28,
            Level = 1,
            Name = "Triple Shot",
            Description = "It hits three enemies",
            Nombre = "Triple Disparo",
            Descripcion = "Golpea a tres enemigos",
            RangeType = 4,
            RangeIndicators = 7,
            Accuracy = 85,
            Critical = 2,
            Damage = 60
        };
        spellList.Add(tripleshot);
        // Damage 10 plus Debuff 10 for 3 turns.
        Spell point = new Spell()
        {
            Id = 29,
            Level = 1,
            Name = "Point",
            Description = "It hits an enemy and it may reduce his protection",
            Nombre = "Señalar",
            Descripcion = "Golpea a un enemigo y puede bajar su protección",
            RangeType = 0,
            RangeIndicators = 6,
            Accuracy = 85,
            Critical = 0,
            Damage = 10,
            Debuff = 10,
            turnsState = 3
        };
        spellList.Add(point);
        // Adds the two spells built earlier. Adding late changes only their place in the insertion
        // sequence, which a HashSet does not promise to keep in enumeration.
        spellList.Add(annulment);
        spellList.Add(judgment);

        // RangeType 4 at Damage 70, against Triple Shot's 60.
        Spell lightcut = new Spell()
        {
            Id = 30,
            Level = 1,
            Name = "Light Cut",
            Description = "It hits three enemies",
            Nombre = "Corte Ligero",
            Descripcion = "Golpea a 3 enemigos",
            RangeType = 4,
            RangeIndicators = 7,
            Accuracy = 85,
            Critical = 2,
            Damage = 70
        };
        spellList.Add(lightcut);
        // The only RangeType 0 spell whose RangeIndicators is 5, a value otherwise paired with
        // RangeType 2.
        Spell tangentcutting = new Spell()
        {
            Id = 31,
            Level = 1,
            Name = "Tangent Cutting",
            Description = "It hits an enemy",
            Nombre = "Corte Tangente",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 5,
            Accuracy = 90,
            Critical = 4,
            Damage = 100
        };
        spellList.Add(tangentcutting);
        // A Bleed state with turnsState 2, where the other Bleed spells here use 3. Slave Brute's
        // IdSpell2.
        Spell deepstrike = new Spell()
        {
            Id = 32,
            Level = 1,
            Name = "Deep Strike",
            Description = "It hits an enemy and it may bleed him for 3 turns",
            Nombre = "Golpe Profundo",
            Descripcion = "Golpea a un enemigo y le hace sangrado 3 turnos",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 70,
            State = "Bleed",
            turnsState = 2,
            StateDmg = 2,
            StateAcc = 70
        };
        spellList.Add(deepstrike);

        // Slave Shooter's IdSpell1. A single-target hit at Damage 100.
        Spell preciseshot = new Spell()
        {
            Id = 33,
            Level = 1,
            Name = "Precise Shot",
            Description = "It hits an enemy",
            Nombre = "Disparo Preciso",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 2,
            Damage = 100
        };
        spellList.Add(preciseshot);
        // The local name absortion differs from the Name text. Sets Damage 35 and Healing 2 in one
        // spell, as Drainage and Leech Life do.
        Spell absortion = new Spell()
        {
            Id = 34,
            Level = 1,
            Name = "Absorption",
            Description = "It hits an enemy and it absorbs his life",
            Nombre = "Absorción",
            Descripcion = "Golpea a un enemigo y absorbe su vida",
            RangeType = 0,
            RangeIndicators = 6,
            Accuracy = 100,
            Critical = 0,
            Damage = 35,
            Healing = 2
        };
        spellList.Add(absortion);

        // A RangeType 2 spell with a Bleed state; Slave Thief's IdSpell2.
        Spell doublecut = new Spell()
        {
            Id = 35,
            Level = 1,
            Name = "Double Cut",
            Description = "It hits two enemies and it may bleed them for 3 turns",
            Nombre = "Corte Doble",
            Descripcion = "Golpea a dos enemigos y hace sangrado 3 turnos",
            RangeType = 2,
            RangeIndicators = 5,
            Accuracy = 90,
            Critical = 0,
            Damage = 60,
            State = "Bleed",
            turnsState = 3,
            StateDmg = 2,
            StateAcc = 70
        };
        spellList.Add(doublecut);
        // Debuff 15 without turnsState, like Diana, which it replaces on Scum Archer.
        Spell paralizingarrow = new Spell()
        {
            Id = 36,
            Level = 1,
            Name = "Paralyzing Arrow",
            Description = "Reduce the protection",
            Nombre = "Flecha Paralizante",
            Descripcion = "Reduce la protección",
            RangeType = 0,
            RangeIndicators = 6,
            Accuracy = 100,
            Critical = 0,
            Debuff = 15
        };
        spellList.Add(paralizingarrow);

        // A Bleed state at Accuracy 95, against 80 for Bleeding Cut.
        Spell bleedinggash = new Spell()
        {
            Id = 37,
            Level = 1,
            Name = "Bleeding Gash",
            Description = "It hits an enemy and it may bleed him for 3 turns",
            Nombre = "Tajo Sangrante",
            Descripcion = "Golpea a un enemigo y puede sangrar 3 turnos",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 95,
            Critical = 0,
            Damage = 70,
            State = "Bleed",
            turnsState = 3,
            StateDmg = 2,
            StateAcc = 70
        };
        spellList.Add(bleedinggash);
        // Follows the stun pattern: StateAcc 60, no State.
        Spell stunblow = new Spell()
        {
            Id = 38,
            Level = 1,
            Name = "Stun Blow",
            Description = "It hits an enemy and it may stunt him",
            Nombre = "Golpe Aturdidor",
            Descripcion = "Golpea a un enemigo y puede aturdir",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 40,
            StateAcc = 60
        };
        spellList.Add(stunblow);
        // Boosting 10 for 3 turns at RangeIndicators 9.
        Spell magicalincrease = new Spell()
        {
            Id = 39,
            Level = 1,
            Name = "Magical Increase",
            Description = "Increase his damage",
            Nombre = "Aumento Mágico",
            Descripcion = "Aumenta el daño",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Boosting = 10,
            turnsState = 3
        };
        spellList.Add(magicalincrease);
        // Seasoned and Skilled Knight's IdSpell1.
        Spell swordthrust = new Spell()
        {
            Id = 40,
            Level = 1,
            Name = "Sword Thrust",
            Description = "It hits an enemy",
            Nombre = "Espadazo",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 0,
            Damage = 100
        };
        spellList.Add(swordthrust);
        // The same numbers as Double Strike (19).
        Spell smash = new Spell()
        {
            Id = 41,
            Level = 1,
            Name = "Smash",
            Description = "It hits two enemies",
            Nombre = "Aplastar",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 60
        };
        spellList.Add(smash);

        // Damage 105, slightly above the common 100.
        Spell voraciousarrow = new Spell() 
        {
            Id = 42,
            Level = 1,
            Name = "Voracious Arrow",
            Description = "It hits an enemy",
            Nombre = "Flecha Voraz",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 90,
            Critical = 5,
            Damage = 105
        };
        spellList.Add(voraciousarrow);
        // RangeType 1, Damage 50, Critical 3.
        Spell skewerarrow = new Spell()
        {
            Id = 43,
            Level = 1,
            Name = "Skewer Arrow",
            Description = "It hits two enemies",
            Nombre = "Flecha Ensartadora",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 85,
            Critical = 3,
            Damage = 50
        };
        spellList.Add(skewerarrow);
        // RangeType 3 paired with RangeIndicators 6.
        Spell arrowcloud = new Spell()
        {
            Id = 44,
            Level = 1,
            Name = "Arrow Cloud",
            Description = "It hits two enemies",
            Nombre = "Nube de Flechas",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 3,
            RangeIndicators = 6,
            Accuracy = 80,
            Critical = 2,
            Damage = 55
        };
        spellList.Add(arrowcloud);


        // Identical in numbers to Cut (16).
        Spell preciseCut = new Spell()
        {
            Id = 45,
            Level = 1,
            Name = "Precise Cut",
            Description = "It hits an enemy",
            Nombre = "Corte Preciso",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 5,
            Damage = 100
        };
        spellList.Add(preciseCut);
        // A Bleed state with StateDmg 3, between the 2 and 4 used elsewhere.
        Spell visceralcut = new Spell()
        {
            Id = 46,
            Level = 1,
            Name = "Visceral Cut",
            Description = "It hits an enemy and it may bleed him for 3 turns",
            Nombre = "Corte Visceral",
            Descripcion = "Golpea a un enemigo y puede sangrar 3 turnos",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 80,
            Critical = 0,
            Damage = 60,
            State = "Bleed",
            turnsState = 3,
            StateDmg = 3,
            StateAcc = 70
        };
        spellList.Add(visceralcut);
        // A stun spell with Damage 45.
        Spell kickback = new Spell()
        {
            Id = 47,
            Level = 1,
            Name = "Kickback",
            Description = "It hits an enemy and it may stun him",
            Nombre = "Culatazo",
            Descripcion = "Golpea a un enemigo y puede aturdir",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 45,
            StateAcc = 60
        };
        spellList.Add(kickback);


        // Damage 80 on a single target.
        Spell magicarrow = new Spell()
        {
            Id = 48,
            Level = 1,
            Name = "Magic Arrow",
            Description = "It hits an enemy",
            Nombre = "Flecha Mágica",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 2,
            Damage = 80
        };
        spellList.Add(magicarrow);
        // Sets Damage to 0 explicitly, unlike other pure Debuff spells that leave Damage out.
        Spell decrease = new Spell()
        {
            Id = 49,
            Level = 1,
            Name = "Decrease",
            Description = "Reduce the enemy protection",
            Nombre = "Merma",
            Descripcion = "Reduce la protección del enemigo",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Damage = 0,
            Debuff = 15,
            turnsState = 3
        };
        spellList.Add(decrease);
   
        // Warden

        Spell flamingsword = new Spell()
        {
            Id = 50,
            Level = 1,
            Name = "Flaming Sword",
            Description = "It hits an enemy",
            Nombre = "Espadazo Llameante",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 0,
            Damage = 100
        };
        // Flaming Sword repeats Sword Thrust's numbers: Damage 100, Accuracy 95.
        spellList.Add(flamingsword);
        // RangeType 5 paired with RangeIndicators 8, at Damage 60.
        Spell firewhirlwind = new Spell()
        {
            Id = 51,
            Level = 1,
            Name = "Fire Whirlwind",
            Description = "It hits three enemies",
            Nombre = "Torbellino de fuego",
            Descripcion = "Golpea a tres enemigos",
            RangeType = 5,
            RangeIndicators = 8,
            Accuracy = 85,
            Critical = 0,
            Damage = 60
        };
        spellList.Add(firewhirlwind);
        // Boosting 10 for 3 turns.
        Spell internalflame = new Spell()
        {
            Id = 52,
            Level = 1,
            Name = "Internal flame",
            Description = "Increase his damage",
            Nombre = "Llama interna",
            Descripcion = "Aumenta su daño",
            RangeType = 0,
            RangeIndicators = 10,
            Accuracy = 100,
            Critical = 0,
            Boosting = 10,
            turnsState = 3
        };
        spellList.Add(internalflame);

        // Ranger
        Spell headshot = new Spell()
        {
            Id = 53,
            Level = 1,
            Name = "Headshot",
            Description = "It hits an enemy",
            Nombre = "Disparo en la cabeza",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 90,
            Critical = 6,
            Damage = 110
        };
        // Headshot, Damage 110 with Critical 6.
        spellList.Add(headshot);
        // RangeType 6 paired with RangeIndicators 9, at Damage 50.
        Spell multishot = new Spell()
        {
            Id = 54,
            Level = 1,
            Name = "Multi Shot",
            Description = "It hits four enemies",
            Nombre = "Disparo Multiple",
            Descripcion = "Golpea a cuatro enemigos",
            RangeType = 6,
            RangeIndicators = 9,
            Accuracy = 85,
            Critical = 4,
            Damage = 50
        };
        spellList.Add(multishot);
        // Boosting 15 with no turnsState.
        Spell elvishsight = new Spell()
        {
            Id = 55,
            Level = 1,
            Name = "Elvish Sight",
            Description = "Increase his damage",
            Nombre = "Vista Élfica",
            Descripcion = "Aumenta su daño",
            RangeType = 0,
            RangeIndicators = 10,
            Accuracy = 100,
            Critical = 0,
            Boosting = 15
        };
        spellList.Add(elvishsight);

        // Ninja
        Spell execution = new Spell() 
        {
            Id = 56,
            Level = 1,
            Name = "Execution",
            Description = "It hits an enemy",
            Nombre = "Ejecución",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 6,
            Damage = 110
        };
        // Execution, Damage 110 with Critical 6.
        spellList.Add(execution);
        // RangeType 2 carrying a Bleed state at StateDmg 4. The initializer lists turnsState after
        // StateAcc; assignment order inside an initializer changes nothing here because each field
        // gets a constant.
        Spell deepthrust = new Spell()
        {
            Id = 57,
            Level = 1,
            Name = "Deep thrust",
            Description = "It hits an enemy and it may bleed him for 3 turns",
            Nombre = "Estocada Profunda",
            Descripcion = "Golpea a un enemigo y puede sangrar 3 turnos",
            RangeType = 2,
            RangeIndicators = 5,
            Accuracy = 85,
            Critical = 0,
            Damage = 65,
            State = "Bleed",
            StateDmg = 4,
            StateAcc = 70,
            turnsState = 3
        };
        spellList.Add(deepthrust);
        // Damage 45 with Debuff 15 for 3 turns.
        Spell incapacitatingsheet = new Spell()
        {
            Id = 58,
            Level = 1,
            Name = "Incapacitating Sheet",
            Description = "It hits an enemy and it may reduce his protection",
            Nombre = "Hoja Incapacitante",
            Descripcion = "Golpea a un enemigo y puede reducir su protección",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 45,
            Debuff = 15,
            turnsState = 3
        };
        spellList.Add(incapacitatingsheet);

        // Sorcerer

        Spell offensiverune = new Spell()
        {
            Id = 59,
            Level = 1,
            Name = "Offensive Rune",
            Description = "It hits an enemy",
            Nombre = "Runa Ofensiva",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 2,
            Damage = 90
        };
        // Offensive Rune, Damage 90.
        spellList.Add(offensiverune);
        // Heals an ally but also carries a Poison state with StateAcc 30 and turnsState 2. The
        // state fields sit on a healing spell, so code that applies State cannot assume the target
        // is an enemy.
        Spell potion = new Spell()
        {
            Id = 60,
            Level = 1,
            Name = "Potion",
            Description = "Heals an ally and it may poison him for 2 turns",
            Nombre = "Brebaje",
            Descripcion = "Cura a un aliado y puede envenenarlo por 2 turnos",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 90,
            Critical = 0,
            Healing = 10,
            State = "Poison",
            StateDmg = 2,
            StateAcc = 30,
            turnsState = 2
        };
        spellList.Add(potion);
        // Damage 45 plus Healing 3, like Absorption with larger numbers.
        Spell drainage = new Spell()
        {
            Id = 61,
            Level = 1,
            Name = "Drainage",
            Description = "It hits an enemy and it heals",
            Nombre = "Drenaje",
            Descripcion = "Golpea a un enemigo y te curas",
            RangeType = 0,
            RangeIndicators = 6,
            Accuracy = 100,
            Critical = 0,
            Damage = 45,
            Healing = 3
        };
        spellList.Add(drainage);

        // Regicide

        Spell stab = new Spell()
        {
            Id = 62,
            Level = 1,
            Name = "Stab",
            Description = "It hits an enemy",
            Nombre = "Puñalada",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 95,
            Critical = 8,
            Damage = 120
        };
        // Stab, Damage 120 with Critical 8.
        spellList.Add(stab);
        // Poison with StateDmg 7, the largest StateDmg of any spell here. The local name regicide
        // lives only in this method and is unrelated to the Ally local of the same name.
        Spell regicide = new Spell()
        {
            Id = 63,
            Level = 1,
            Name = "Regicide",
            Description = "It hits an enemy and it may poison him for 3 turns",
            Nombre = "Regicida",
            Descripcion = "Golpea a un enemigo y puede envenenar 3 turnos",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 85,
            Critical = 0,
            Damage = 60,
            State = "Poison",
            StateDmg = 7,
            StateAcc = 70,
            turnsState = 3
        };
        spellList.Add(regicide);
        // Accuracy 100 on a RangeType 2 hit with Damage 75.
        Spell crossStrike = new Spell()
        {
            Id = 64,
            Level = 1,
            Name = "Cross Strike",
            Description = "It hits two enemies",
            Nombre = "Golpe Cruzado",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 2,
            RangeIndicators = 5,
            Accuracy = 100,
            Critical = 0,
            Damage = 75
        };
        spellList.Add(crossStrike);
        // Commander
        Spell righteousSword = new Spell()
        {
            Id = 65,
            Level = 1,
            Name = "Righteous Sword",
            Description = "It hits an enemy",
            Nombre = "Espada justiciera",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 90,
            Critical = 2,
            Damage = 100
        };
        // Righteous Sword, Damage 100.
        spellList.Add(righteousSword);
        // RangeType 1 with Damage 70 and Critical 4.
        Spell masterstroke = new Spell()
        {
            Id = 66,
            Level = 1,
            Name = "Masterstroke",
            Description = "It hits two enemies",
            Nombre = "Golpe Maestro",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 85,
            Critical = 4,
            Damage = 70
        };
        spellList.Add(masterstroke);
        // Boosting 10 with no turnsState.
        Spell warcry = new Spell()
        {
            Id = 67,
            Level = 1,
            Name = "War Cry",
            Description = "Increase the damage and protection",
            Nombre = "Grito de Guerra",
            Descripcion = "Aumenta el daño y la proteccion",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Boosting = 10
        };
        spellList.Add(warcry);
        // Princess
        Spell magicflurry = new Spell()
        {
            Id = 68,
            Level = 1,
            Name = "Magic Flurry",
            Description = "It hits three enemies",
            Nombre = "Ráfaga Mágica",
            Descripcion = "Golpea a tres enemigos",
            RangeType = 4,
            RangeIndicators = 7,
            Accuracy = 95,
            Critical = 0,
            Damage = 70
        };
        // Magic Flurry, RangeType 4 at Damage 70.
        spellList.Add(magicflurry);
        // RangeType 6 with Healing 4, double Multiple Healing's 2.
        Spell sacredHealing = new Spell()
        {
            Id = 69,
            Level = 1,
            Name = "Sacred Healing",
            Description = "Heal all allies",
            Nombre = "Cura Sagrada",
            Descripcion = "Sana a todos los aliados",
            RangeType = 6,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Healing = 4
        };
        spellList.Add(sacredHealing);
        // RangeType 6 with Damage 10, stun StateAcc 30 and turnsState 1.
        Spell flash = new Spell()
        {
            Id = 70,
            Level = 1,
            Name = "Flash",
            Description = "It hits every enemy and it may stun",
            Nombre = "Destello",
            Descripcion = "Golpea a todos los enemigos y puede aturdir",
            RangeType = 6,
            RangeIndicators = 9,
            Accuracy = 90,
            Critical = 0,
            Damage = 10,
            StateAcc = 30,
            turnsState = 1
        };
        spellList.Add(flash);
        //CannonWielder
        Spell gunshot = new Spell()
        {
            Id = 71,
            Level = 1,
            Name = "Gunshot",
            Description = "It hits an enemy",
            Nombre = "Cañonazo",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 90,
            Critical = 7,
            Damage = 100
        };
        // Gunshot, Damage 100 with Critical 7.
        spellList.Add(gunshot);
        // RangeType 1 at Damage 80.
        Spell thunderousshot = new Spell()
        {
            Id = 72,
            Level = 1,
            Name = "Thunderous Shot",
            Description = "It hits two enemies",
            Nombre = "Disparo Atronador",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 3,
            Damage = 80
        };
        spellList.Add(thunderousshot);
        // Damage 200, the largest here, with StateAcc 100 and turnsState 1 in the stun pattern.
        // Its description text puts the stun on the caster, but the numbers look like any other
        // stun entry.
        Spell nuke = new Spell()
        {
            Id = 73,
            Level = 1,
            Name = "Nuke",
            Description = "It hits an enemy and you get stunned for a turn",
            Nombre = "Nuke",
            Descripcion = "Golpea a un enemigo y te aturdes",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Damage = 200,
            StateAcc = 100,
            turnsState = 1
        };
        spellList.Add(nuke);



        //WanderingHero
        Spell greatswordfatuous = new Spell()
        {
            Id = 74,
            Level = 1,
            Name = "Greatsword Fatuous",
            Description = "It hits three enemies",
            Nombre = "Espadón Fátuo",
            Descripcion = "Golpea a tres enemigo",
            RangeType = 4,
            RangeIndicators = 7,
            Accuracy = 85,
            Critical = 3,
            Damage = 80
        };
        // Greatsword Fatuous, RangeType 4 with Damage 80 and Critical 3.
        spellList.Add(greatswordfatuous);
        // Damage 105 plus Boosting 15 with no turnsState.
        Spell rage = new Spell()
        {
            Id = 75,
            Level = 1,
            Name = "Rage",
            Description = "It hits an enemy and increase your damage",
            Nombre = "Rabia",
            Descripcion = "Golpea a un enemigo y aumenta su daño",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 5,
            Damage = 105,
            Boosting = 15
        };
        spellList.Add(rage);
        // RangeType 3 with Damage 85 and Critical 6.
        Spell indomitablepower = new Spell()
        {
            Id = 76,
            Level = 1,
            Name = "Indomitable Power",
            Description = "It hits two enemies",
            Nombre = "Poder Indómito",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 3,
            RangeIndicators = 6,
            Accuracy = 90,
            Critical = 6,
            Damage = 85
        };
        spellList.Add(indomitablepower);

        // A stun spell with Damage 40, Broken Deserter's IdSpell1.
        Spell whack = new Spell()
        {
            Id = 77,
            Level = 1,
            Name = "Whack",
            Description = "It hits an enemy and it can stun",
            Nombre = "Porrazo",
            Descripcion = "Golpea a un enemigo y puede aturdir",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 40,
            StateAcc = 60
        };
        spellList.Add(whack);
        // RangeType 2 at Damage 60.
        Spell impulse = new Spell()
        {
            Id = 78,
            Level = 1,
            Name = "Impulse",
            Description = "It hits two enemies",
            Nombre = "Impulso",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 2,
            RangeIndicators = 5,
            Accuracy = 90,
            Critical = 0,
            Damage = 60
        };
        spellList.Add(impulse);
        // Damage 110 at Accuracy 95.
        Spell exactshot = new Spell()
        {
            Id = 79,
            Level = 1,
            Name = "Exact Shot",
            Description = "It hits an enemy",
            Nombre = "Disparo Exacto",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 4,
            Damage = 110
        };
        spellList.Add(exactshot);
        // Damage 90 with Critical 4.
        Spell dancingblade = new Spell()
        {
            Id = 80,
            Level = 1,
            Name = "Dancing Blade",
            Description = "It hits an enemy",
            Nombre = "Hoja Danzante",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 4,
            Damage = 90
        };
        spellList.Add(dancingblade);
        // A stun spell with the same numbers as Stun Blow and Whack.
        Spell crash = new Spell()
        {
            Id = 81,
            Level = 1,
            Name = "Crash",
            Description = "It hits an enemy and it may stun him",
            Nombre = "Estruendo",
            Descripcion = "Golpea a un enemigo y puede aturdir",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 40,
            StateAcc = 60
        };
        spellList.Add(crash);
        // Damage 0 with Debuff 20 for 3 turns.
        Spell demotivation = new Spell()
        {
            Id = 82,
            Level = 1,
            Name = "Demotivation",
            Description = "Reduce the enemy protection",
            Nombre = "Desmotivación",
            Descripcion = "Reduce la protección del enemigo",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 100,
            Critical = 0,
            Damage = 0,
            Debuff = 20,
            turnsState = 3
        };
        spellList.Add(demotivation);
        // Boosting 20 for 3 turns.
        Spell ambush = new Spell()
        {
            Id = 83,
            Level = 1,
            Name = "Ambush",
            Description = "Increase the damage",
            Nombre = "Emboscar",
            Descripcion = "Aumenta el daño",
            RangeType = 0,
            RangeIndicators = 10,
            Accuracy = 100,
            Critical = 0,
            Boosting = 20,
            turnsState = 3
        };
        spellList.Add(ambush);
        // Debuff 20 for 3 turns.
        Spell slowness = new Spell()
        {
            Id = 84,
            Level = 1,
            Name = "Slowness",
            Description = "Reduce the enemy damage",
            Nombre = "Lentitud",
            Descripcion = "Reduce el daño del enemigo",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Debuff = 20,
            turnsState = 3
        };
        spellList.Add(slowness);

        //NamelessRaider
        Spell chop = new Spell()
        {
            Id = 85,
            Level = 1,
            Name = "Chop",
            Description = "It hits an enemy",
            Nombre = "Chop",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 0,
            Damage = 105
        };
        // Chop, Damage 105.
        spellList.Add(chop);
        // A Bleed state with StateDmg 3.
        Spell sharpblow = new Spell()
        {
            Id = 86,
            Level = 1,
            Name = "Sharp Blow",
            Description = "It hits an enemy and it may bleed him for 3 turns",
            Nombre = "Golpe Afilado",
            Descripcion = "Golpea a un enemigo y puede sangrar 3 turnos",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 80,
            Critical = 0,
            Damage = 65,
            State = "Bleed",
            turnsState = 3,
            StateDmg = 3,
            StateAcc = 70
        };
        spellList.Add(sharpblow);
        // The local name northernWinds differs from the Name text; the Name string is what the
        // object carries.
        Spell northernWinds = new Spell()
        {
            Id = 87,
            Level = 1,
            Name = "Nordic Winds",
            Description = "Increase the damage",
            Nombre = "Vientos Nordicos",
            Descripcion = "Aumenta el daño",
            RangeType = 0,
            RangeIndicators = 10,
            Accuracy = 100,
            Critical = 0,
            Boosting = 20,
            turnsState = 3
        };
        spellList.Add(northernWinds);
        //NamelessWanderer
        Spell accuratesheet = new Spell()
        {
            Id = 88,
            Level = 1,
            Name = "Accurate Sheet",
            Description = "It hits an enemy",
            Nombre = "Hoja Certera",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 3,
            Damage = 105
        };
        // Accurate Sheet, Damage 105 with Critical 3.
        spellList.Add(accuratesheet);
        // RangeType 1 at Damage 70.
        Spell doubleSheet = new Spell()
        {
            Id = 89,
            Level = 1,
            Name = "Double Sheet",
            Description = "It hits two enemies",
            Nombre = "Hoja Doble",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 85,
            Critical = 2,
            Damage = 70
        };
        spellList.Add(doubleSheet);
        // The local name blademanias differs from the Name text. RangeType 4 with Accuracy 80.
        Spell blademanias = new Spell()
        {
            Id = 90,
            Level = 1,
            Name = "Blade Dance",
            Description = "It hits three enemies",
            Nombre = "Danza de Cuchillas",
            Descripcion = "Golpea a tres enemigos",
            RangeType = 4,
            RangeIndicators = 7,
            Accuracy = 80,
            Critical = 1,
            Damage = 50
        };
        spellList.Add(blademanias);



        //NamelessPyromancer
        Spell combustion = new Spell()
        {
            Id = 91,
            Level = 1,
            Name = "Combustion",
            Description = "It hits an enemy",
            Nombre = "Combustión",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 2,
            Damage = 100
        };
        // Combustion, Damage 100 with Critical 2.
        spellList.Add(combustion);
        // RangeType 5 at Damage 60.
        Spell firewall = new Spell()
        {
            Id = 92,
            Level = 1,
            Name = "Fire Wall",
            Description = "It hits three enemies",
            Nombre = "Muro de Fuego",
            Descripcion = "Golpea a tres enemigos",
            RangeType = 5,
            RangeIndicators = 8,
            Accuracy = 85,
            Critical = 1,
            Damage = 60
        };
        spellList.Add(firewall);
        // The local name burning differs from the Name text. Boosting 15 for 3 turns.
        Spell burning = new Spell()
        {
            Id = 93,
            Level = 1,
            Name = "Burning Body",
            Description = "Increase the damage",
            Nombre = "Cuerpo en Llamas",
            Descripcion = "Aumenta el daño",
            RangeType = 0,
            RangeIndicators = 10,
            Accuracy = 100,
            Critical = 0,
            Boosting = 15,
            turnsState = 3
        };
        spellList.Add(burning);
   
        //NamelessBandit
        Spell accuratethrow = new Spell()
        {
            Id = 94,
            Level = 1,
            Name = "Accurate Throw",
            Description = "It hits an enemy",
            Nombre = "Lanzamiento Certero",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 8,
            Accuracy = 95,
            Critical = 3,
            Damage = 100
        };
        // Accurate Throw, RangeIndicators 8 on RangeType 0.
        spellList.Add(accuratethrow);
        // A Bleed state with StateDmg 3.
        Spell bleedingaxe = new Spell()
        {
            Id = 95,
            Level = 1,
            Name = "Bleeding Axe",
            Description = "It hits an enemy and it may bleed him for 3 turns",
            Nombre = "Hacha Sangrante",
            Descripcion = "Golpea a un enemigo y puede sangrar 3 turnos",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 60,
            State = "Bleed",
            turnsState = 3,
            StateDmg = 3,
            StateAcc = 70
        };
        spellList.Add(bleedingaxe);
        // RangeType 3 at Damage 50.
        Spell rebound = new Spell()
        {
            Id = 96,
            Level = 1,
            Name = "Rebound",
            Description = "It hits two enemies",
            Nombre = "Rebote",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 3,
            RangeIndicators = 6,
            Accuracy = 85,
            Critical = 1,
            Damage = 50
        };
        spellList.Add(rebound);
   
        //UnknownRaider
        Spell shieldblow = new Spell()
        {
            Id = 97,
            Level = 1,
            Name = "Shield Blow",
            Description = "It hits an enemy and it may stun him",
            Nombre = "Golpe de Escudo",
            Descripcion = "Golpea a un enemigo y puede aturdir",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 50,
            StateAcc = 60,
            turnsState = 1
        };
        // Shield Blow, a stun spell that also sets turnsState 1.
        spellList.Add(shieldblow);
        // Boosting 20 for 3 turns.
        Spell leadership = new Spell()
        {
            Id = 98,
            Level = 1,
            Name = "Leadership",
            Description = "Increase the damage",
            Nombre = "Liderazgo",
            Descripcion = "Aumenta el daño",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Boosting = 20,
            turnsState = 3
        };
        spellList.Add(leadership);

        //UnknownPyromancer
        Spell fireball = new Spell()
        {
            Id = 99,
            Level = 1,
            Name = "Fireball",
            Description = "It hits an enemy",
            Nombre = "Bola de Fuego",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 95,
            Critical = 0,
            Damage = 90
        };
        // Fireball, Damage 90 at RangeIndicators 9.
        spellList.Add(fireball);
        // The local name burstball differs from the Name text. RangeType 1 at Damage 65.
        Spell burstball = new Spell()
        {
            Id = 100,
            Level = 1,
            Name = "Burst",
            Description = "It hits two enemies",
            Nombre = "Ráfaga",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 1,
            Damage = 65
        };
        spellList.Add(burstball);


        // Bushi
        Spell yokogiri = new Spell()
        {
            Id = 101,
            Level = 1,
            Name = "Yokogiri",
            Description = "It hits two enemies",
            Nombre = "Yokogiri",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 4,
            Damage = 75
        };
        // Yokogiri, RangeType 1 with Damage 75 and Critical 4.
        spellList.Add(yokogiri);
        // Damage 120 with Critical 3.
        Spell zantetsuken = new Spell()
        {
            Id = 102,
            Level = 1,
            Name = "Zantetsuken",
            Description = "It hits an enemy",
            Nombre = "Zantetsuken",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 3,
            Damage = 120
        };
        spellList.Add(zantetsuken);
        // Boosting 20 with no turnsState.
        Spell warriorspirit = new Spell()
        {
            Id = 103,
            Level = 1,
            Name = "Warrior Spirit",
            Description = "Increase the protection",
            Nombre = "Espiritu Guerrero",
            Descripcion = "Aumenta la protección",
            RangeType = 0,
            RangeIndicators = 10,
            Accuracy = 100,
            Critical = 0,
            Boosting = 20
        };
        spellList.Add(warriorspirit);

        //Reaper
        Spell reaper = new Spell()
        {
            Id = 104,
            Level = 1,
            Name = "Reaper",
            Description = "It hits an enemy and it may bleed him for 3 turns",
            Nombre = "Segador",
            Descripcion = "Golpea a un enemigo y puede sangrar 3 turnos",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 95,
            Critical = 0,
            Damage = 70,
            State = "Bleed",
            turnsState = 3,
            StateDmg = 2,
            StateAcc = 70
        };
        // Reaper, a Bleed state with StateDmg 2.
        spellList.Add(reaper);
        // Damage 55 plus Healing 3.
        Spell leechLife = new Spell()
        {
            Id = 105,
            Level = 1,
            Name = "Leech Life",
            Description = "It hits an enemy and it heals",
            Nombre = "Chupavidas",
            Descripcion = "Golpea a un enemigo y te curas",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Damage = 55,
            Healing = 3
        };
        spellList.Add(leechLife);
        // RangeType 6 with Debuff 10. Accuracy 75 is the lowest Accuracy in this method.
        Spell fear = new Spell()
        {
            Id = 106,
            Level = 1,
            Name = "Fear",
            Description = "Reduce the enemy damage and armor",
            Nombre = "Miedo",
            Descripcion = "Reduce el daño y la armadura del enemigo",
            RangeType = 6,
            RangeIndicators = 9,
            Accuracy = 75,
            Critical = 0,
            Debuff = 10,
            turnsState = 3
        };
        spellList.Add(fear);

        // Tendai
        Spell warPray = new Spell() 
        {
            Id = 107,
            Level = 1,
            Name = "War Pray",
            Description = "Increase the allies' damage ",
            Nombre = "Oración de Guerra",
            Descripcion = "Aumenta el daño de los aliados",
            RangeType = 6,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Boosting = 15,
            turnsState = 3
        };
        // War Pray, RangeType 6 with Boosting 15 for 3 turns.
        spellList.Add(warPray);
        // RangeType 6 at Damage 40.
        Spell electricChain = new Spell()
        {
            Id = 108,
            Level = 1,
            Name = "Electric Chain",
            Description = "It hits every enemy",
            Nombre = "Cadena Eléctrica",
            Descripcion = "Golpea a todos los enemigos",
            RangeType = 6,
            RangeIndicators = 9,
            Accuracy = 85,
            Critical = 2,
            Damage = 40
        };
        spellList.Add(electricChain);
        // RangeType 6 with Healing 3.
        Spell healingPray = new Spell()
        {
            Id = 109,
            Level = 1,
            Name = "Healing Pray",
            Description = "Heal all allies",
            Nombre = "Oración Sanadora",
            Descripcion = "Sana a todos los aliados",
            RangeType = 6,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Healing = 3
        };
        spellList.Add(healingPray);

        // Kyudoka
        Spell greatshot = new Spell()
        {
            Id = 110,
            Level = 1,
            Name = "Great Shot",
            Description = "It hits an enemy",
            Nombre = "Gran Tiro",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 95,
            Critical = 6,
            Damage = 110
        };
        // Great Shot, Damage 110 with Critical 6.
        spellList.Add(greatshot);
        // Accuracy 100 on a RangeType 1 hit with Damage 90.
        Spell hanare = new Spell()
        {
            Id = 111,
            Level = 1,
            Name = "Hanare",
            Description = "It hits two enemies",
            Nombre = "Hanare",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 100,
            Critical = 3,
            Damage = 90
        };
        spellList.Add(hanare);
        // Boosting 20 with no turnsState.
        Spell lethalaim = new Spell()
        {
            Id = 112,
            Level = 1,
            Name = "Lethal Aim",
            Description = "Increase the damage",
            Nombre = "Puntería Letal",
            Descripcion = "Aumenta el daño",
            RangeType = 0,
            RangeIndicators = 10,
            Accuracy = 100,
            Critical = 0,
            Boosting = 20
        };
        spellList.Add(lethalaim);

        // The initializer lists Damage before Critical, unlike most entries; order does not matter
        // for these constant assignments. RangeType 1 with Debuff 10 for 3 turns.
        Spell cursedcut = new Spell() 
        {
            Id = 113,
            Level = 1,
            Name = "Cursed Cut",
            Description = "It hits two enemies and it may reduce the protection",
            Nombre = "Corte Maldito",
            Descripcion = "Golpea a dos enemigos y puede bajar la protección",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 90,
            Damage = 80,
            Critical = 0,
            Debuff = 10,
            turnsState = 3
        };
        spellList.Add(cursedcut);
        // Damage 90 plus Debuff 10 for 3 turns.
        Spell sentence = new Spell()
        {
            Id = 114,
            Level = 1,
            Name = "Sentence",
            Description = "It hits an enemy and it may reduce his damage",
            Nombre = "Condena",
            Descripcion = "Golpea a un enemigo y puede reducir su daño",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 95,
            Critical = 0,
            Damage = 90,
            Debuff = 10,
            turnsState = 3
        };
        spellList.Add(sentence);
        // RangeType 1 at Damage 90.
        Spell purgingflame = new Spell()
        {
            Id = 115,
            Level = 1,
            Name = "Purging Flame",
            Description = "It hits two enemies",
            Nombre = "Llama Purgadora",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 90,
            Damage = 90,
            Critical = 2
        };
        spellList.Add(purgingflame);
        // Boosting 15 with no turnsState.
        Spell powerrune = new Spell()
        {
            Id = 116,
            Level = 1,
            Name = "Power Rune",
            Description = "Increase the damage and protection",
            Nombre = "Runa de Poder",
            Descripcion = "Aumenta el daño y la proteccion",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Boosting = 15

        };
        spellList.Add(powerrune);

        // Damage 110 with Critical 3.
        Spell cursedflame = new Spell()
        {
            Id = 117,
            Level = 1,
            Name = "Cursed Flame",
            Description = "It hits an enemy",
            Nombre = "Llama Maldita",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 3,
            Damage = 110
        };
        spellList.Add(cursedflame);
        // Damage 85 plus Boosting 15 for 3 turns. Persecution (137) has the same numbers.
        Spell cursedstrike = new Spell()
        {
            Id = 118,
            Level = 1,
            Name = "Cursed Strike",
            Description = "It hits an enemy and it increases your protection",
            Nombre = "Golpe Maldito",
            Descripcion = "Golpea a un enemigo y aumenta tu protección",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 85,
            Boosting = 15,
            turnsState = 3
        };
        spellList.Add(cursedstrike);
        // RangeType 4 with Debuff 15 for 3 turns and no Damage.
        Spell terror = new Spell()
        {
            Id = 119,
            Level = 1,
            Name = "Terror",
            Description = "Decrease the damage and protection",
            Nombre = "Terror",
            Descripcion = "Reduce el daño y la proteccion",
            RangeType = 4,
            RangeIndicators = 7,
            Accuracy = 80,
            Critical = 0,
            Debuff = 15,
            turnsState = 3
        };
        spellList.Add(terror);

        //Dullahan 
        Spell whiplash = new Spell()
        {
            Id = 120,
            Level = 1,
            Name = "Whiplash",
            Description = "It hits four enemies",
            Nombre = "Latigazo",
            Descripcion = "Golpea a cuatro enemigos",
            RangeType = 6,
            RangeIndicators = 9,
            Accuracy = 85,
            Critical = 2,
            Damage = 70
        };
        // Whiplash, RangeType 6 at Damage 70.
        spellList.Add(whiplash);
        // Damage 120 with Critical 3.
        Spell hammerstrike = new Spell()
        {
            Id = 121,
            Level = 1,
            Name = "Hammer Strike",
            Description = "It hits an enemy",
            Nombre = "Martillazo",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 3,
            Damage = 120
        };
        spellList.Add(hammerstrike);
        // RangeType 1 stun spell with StateAcc 70.
        Spell skullcrusher = new Spell() 
        {
            Id = 122,
            Level = 1,
            Name = "Skull Crusher",
            Description = "It hits two enemies and it may stun them",
            Nombre = "Aplastacráneos",
            Descripcion = "Golpea a dos enemigos y puede aturdir",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 50,
            StateAcc = 70
        };
        spellList.Add(skullcrusher);
        // Boosting 15 for 3 turns, matching Guard's field set with larger numbers.
        Spell protection = new Spell()
        {
            Id = 123,
            Level = 1,
            Name = "Protection",
            Description = "Protects an ally and receives protection",
            Nombre = "Proteción",
            Descripcion = "Protege de los golpes a un aliado y recibe protección",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Boosting = 15,
            turnsState = 3
        };
        spellList.Add(protection);

        //Captain
        Spell spike = new Spell()
        {
            Id = 124,
            Level = 1,
            Name = "Spike",
            Description = "It hits an enemy",
            Nombre = "Punta",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 95,
            Critical = 5,
            Damage = 105
        };
        // Spike, Damage 105 with Critical 5.
        spellList.Add(spike);
        // RangeType 1 at Damage 80.
        Spell piercinglunge = new Spell()
        {
            Id = 125,
            Level = 1,
            Name = "Piercing Lunge",
            Description = "It hits two enemies",
            Nombre = "Estocada Perforante",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 2,
            Damage = 80
        };
        spellList.Add(piercinglunge);
        // RangeType 6 with Boosting 10 for 3 turns.
        Spell cheers = new Spell() 
        {
            Id = 126,
            Level = 1,
            Name = "Cheers",
            Description = "Increase the allies' critical and damage ",
            Nombre = "Ánimos",
            Descripcion = "Aumenta el daño y los críticos de los aliados",
            RangeType = 6,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Boosting = 10,
            turnsState = 3
        };
        spellList.Add(cheers);

        //Chieftain
        Spell heavyarrow = new Spell()
        {
            Id = 127,
            Level = 1,
            Name = "Heavy Arrow",
            Description = "It hits three enemies",
            Nombre = "Flecha Pesada",
            Descripcion = "Golpea a tres enemigos",
            RangeType = 4,
            RangeIndicators = 7,
            Accuracy = 95,
            Critical = 3,
            Damage = 80
        };
        // Heavy Arrow, RangeType 4 at Damage 80.
        spellList.Add(heavyarrow);
        // A Bleed state with Critical 2, one of few status spells with a nonzero Critical.
        Spell sharpArrow = new Spell()
        {
            Id = 128,
            Level = 1,
            Name = "Sharp Arrow",
            Description = "It hits an enemy and it may bleed him for 3 turns",
            Nombre = "Flecha Afilada",
            Descripcion = "Golpea a un enemigo y puede sangrar 3 turnos",
            RangeType = 0,
            RangeIndicators = 8,
            Accuracy = 90,
            Critical = 2,
            Damage = 70,
            State = "Bleed",
            turnsState = 3,
            StateDmg = 2,
            StateAcc = 70
        };
        spellList.Add(sharpArrow);
        // Boosting 20 with no turnsState.
        Spell aim = new Spell()
        {
            Id = 129,
            Level = 1,
            Name = "Aim",
            Description = "Increase the damage",
            Nombre = "Apuntar",
            Descripcion = "Aumenta el daño",
            RangeType = 0,
            RangeIndicators = 10,
            Accuracy = 100,
            Critical = 0,
            Boosting = 20
        };
        spellList.Add(aim);

        //Battlewitch
        Spell pyroblast = new Spell()
        {
            Id = 130,
            Level = 1,
            Name = "Pyroblast",
            Description = "It hits an enemy and it may burn them for 3 turns. It may increase your damage.",
            Nombre = "Piroexplosión",
            Descripcion = "Golpea a un enemigo y puede quemarlo. Puede incrementar tu daño.",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 90,
            Critical = 5,
            Damage = 85,
            State = "Fire",
            turnsState = 3,
            StateDmg = 3,
            StateAcc = 70
        };
        // Pyroblast, the first "Fire" state, with StateDmg 3.
        spellList.Add(pyroblast);
        // Identical in numbers to Frozen Chain (138): RangeType 1, Damage 95, Debuff 15 for 3
        // turns.
        Spell frozenstrike = new Spell()
        {
            Id = 131,
            Level = 1,
            Name = "Frozen Strike",
            Description = "It hits two enemies and it may reduce the protection",
            Nombre = "Golpe Helado",
            Descripcion = "Golpea a dos enemigos y puede bajar la protección",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 90,
            Damage = 95,
            Critical = 0,
            Debuff = 15,
            turnsState = 3
        };
        spellList.Add(frozenstrike);
        // RangeType 2 stun spell with StateAcc 70 and turnsState 1.
        Spell thunder = new Spell()
        {
            Id = 132,
            Level = 1,
            Name = "Thunder",
            Description = "It hits two enemies and it may stun them",
            Nombre = "Rayo",
            Descripcion = "Golpea a dos enemigos y puede aturdir",
            RangeType = 2,
            RangeIndicators = 5,
            Accuracy = 90,
            Critical = 0,
            Damage = 90,
            StateAcc = 70,
            turnsState = 1
        };
        spellList.Add(thunder);

        //Wolven Warrior
        Spell revenge = new Spell()
        {
            Id = 133,
            Level = 1,
            Name = "Revenge",
            Description = "It hits an enemy",
            Nombre = "Venganza",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 5,
            Damage = 125
        };
        // Revenge, Damage 125, tied with Electric Sword.
        spellList.Add(revenge);
        // A Fire state with StateDmg 5.
        Spell flamingcut = new Spell()
        {
            Id = 134,
            Level = 1,
            Name = "Flaming Cut",
            Description = "It hits an enemy and it may burn them for 3 turns.",
            Nombre = "Corte Llameante",
            Descripcion = "Golpea a un enemigo y puede quemarlo",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 90,
            Critical = 0,
            Damage = 95,
            State = "Fire",
            turnsState = 3,
            StateDmg = 5,
            StateAcc = 70
        };
        spellList.Add(flamingcut);
        // Boosting 25, the largest Boosting here. No field holds the Hp loss that the description
        // text mentions.
        Spell lastchance = new Spell()
        {
            Id = 135,
            Level = 1,
            Name = "Last Chance",
            Description = "You lose 2-20 Health Points. It increases your critical and damage. ",
            Nombre = "Último Aliento",
            Descripcion = "Pierdes de 2 a 20 Puntos de Vida. Aumenta el daño y los críticos.",
            RangeType = 0,
            RangeIndicators = 10,
            Accuracy = 100,
            Critical = 0,
            Boosting = 25,
            turnsState = 3
        };
        spellList.Add(lastchance);
        //Frozen Bushi
        Spell healingspirit = new Spell()
        {
            Id = 136,
            Level = 1,
            Name = "Healing Spirit",
            Description = "Heals himself",
            Nombre = "Espíritu Sanador",
            Descripcion = "Sana sus heridas",
            RangeType = 0,
            RangeIndicators = 10,
            Accuracy = 100,
            Critical = 0,
            Healing = 6
        };
        // Healing Spirit, Healing 6 at RangeIndicators 10.
        spellList.Add(healingspirit);
        // The same numbers as Cursed Strike (118).
        Spell persecution = new Spell()
        {
            Id = 137,
            Level = 1,
            Name = "Persecution",
            Description = "It hits an enemy and it increases your protection",
            Nombre = "Persecución",
            Descripcion = "Golpea a un enemigo y aumenta tu protección",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 85,
            Boosting = 15,
            turnsState = 3
        };
        spellList.Add(persecution);
        // The same numbers as Frozen Strike (131).
        Spell frozenchain = new Spell()
        {
            Id = 138,
            Level = 1,
            Name = "Frozen Chain",
            Description = "It hits two enemies and it may reduce the protection",
            Nombre = "Cadena Helada",
            Descripcion = "Golpea a dos enemigos y puede bajar la protección",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 90,
            Damage = 95,
            Critical = 0,
            Debuff = 15,
            turnsState = 3
        };
        spellList.Add(frozenchain);
        // Boosting 15 for 3 turns.
        Spell pressure = new Spell()
        {
            Id = 139,
            Level = 1,
            Name = "Pressure",
            Description = "It increases your critical and damage. ",
            Nombre = "Tensión",
            Descripcion = "Aumenta el daño y los críticos.",
            RangeType = 0,
            RangeIndicators = 10,
            Accuracy = 100,
            Critical = 0,
            Boosting = 15,
            turnsState = 3
        };
        spellList.Add(pressure);
        // Damage 110 on a single target.
        Spell sharpRime = new Spell()
        {
            Id = 140,
            Level = 1,
            Name = "Sharp Rime",
            Description = "It hits an enemy",
            Nombre = "Escarcha Afilada",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 95,
            Critical = 0,
            Damage = 110
        };
        spellList.Add(sharpRime);
        // RangeType 6 at Damage 55.
        Spell coldWinter = new Spell()
        {
            Id = 141,
            Level = 1,
            Name = "Cold Winter",
            Description = "It hits every enemy",
            Nombre = "Frío Invernal",
            Descripcion = "Golpea a todos los enemigos",
            RangeType = 6,
            RangeIndicators = 9,
            Accuracy = 85,
            Critical = 0,
            Damage = 55
        };
        spellList.Add(coldWinter);
        // RangeType 0 with Boosting 15 for 3 turns.
        Spell frozenWind = new Spell()
        {
            Id = 142,
            Level = 1,
            Name = "Frozen Wind",
            Description = "Increase the allies' protection",
            Nombre = "Viento Helado",
            Descripcion = "Aumenta la protección de los aliados",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Boosting = 15,
            turnsState = 3
        };
        spellList.Add(frozenWind);
        // Damage 125 with Critical 5.
        Spell electricSword = new Spell()
        {
            Id = 143,
            Level = 1,
            Name = "Electric Sword",
            Description = "It hits an enemy",
            Nombre = "Espada Eléctrica",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 5,
            Damage = 125
        };
        spellList.Add(electricSword);
        // RangeType 1 at Damage 95.
        Spell electricSpear = new Spell()
        {
            Id = 144,
            Level = 1,
            Name = "Electric Spear",
            Description = "It hits two enemies",
            Nombre = "Lanza Eléctrica",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 2,
            Damage = 95
        };
        spellList.Add(electricSpear);
        // RangeType 6 with Healing 10, the largest area heal here.
        Spell solarpray = new Spell()
        {
            Id = 145,
            Level = 1,
            Name = "Solar Pray",
            Description = "Heal all allies",
            Nombre = "Oración Solar",
            Descripcion = "Sana a todos los aliados",
            RangeType = 6,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Healing = 10
        };
        spellList.Add(solarpray);
        // A Bleed state with StateDmg 5 and Critical 3.
        Spell cuttingWhirlpool = new Spell()
        {
            Id = 146,
            Level = 1,
            Name = "Cutting Whirlpool",
            Description = "It hits an enemy and it may bleed him for 3 turns",
            Nombre = "Torbellino Cortante",
            Descripcion = "Golpea a un enemigo y puede sangrar 3 turnos",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 90,
            Critical = 3,
            Damage = 90,
            State = "Bleed",
            turnsState = 3,
            StateDmg = 5,
            StateAcc = 70
        };
        spellList.Add(cuttingWhirlpool);
        // Damage 115 plus Boosting 15 with no turnsState.
        Spell aggrecut = new Spell()
        {
            Id = 147,
            Level = 1,
            Name = "Aggressive Cut",
            Description = "It hits an enemy and increase your damage",
            Nombre = "Corte Agresivo",
            Descripcion = "Golpea a un enemigo y aumenta su daño",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 5,
            Damage = 115,
            Boosting = 15
        };
        spellList.Add(aggrecut);
        // RangeType 6 at Damage 40 with Debuff 15 for 3 turns.
        Spell dismemberment = new Spell()
        {
            Id = 148,
            Level = 1,
            Name = "Dismemberment",
            Description = "It hits all enemies, reduce their damage and armor",
            Nombre = "Desmembramiento",
            Descripcion = "Golpea a todos los enemigos, reduce el daño y la protección",
            RangeType = 6,
            RangeIndicators = 9,
            Accuracy = 85,
            Damage = 40,
            Critical = 2,
            Debuff = 15,
            turnsState = 3
        };
        spellList.Add(dismemberment);
        // Damage 175, second only to Nuke's 200.
        Spell powerfulshot = new Spell()
        {
            Id = 149,
            Level = 1,
            Name = "Powerful Shot",
            Description = "It hits an enemy",
            Nombre = "Disparo Potente",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 5,
            Damage = 175
        };
        spellList.Add(powerfulshot);
        // RangeType 1 stun spell with StateAcc 70.
        Spell stunninggrenade = new Spell()
        {
            Id = 150,
            Level = 1,
            Name = "Stunning Grenade",
            Description = "It hits two enemies and it may stun them",
            Nombre = "Granada Cegadora",
            Descripcion = "Golpea a dos enemigos y puede aturdir",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 80,
            StateAcc = 70
        };
        spellList.Add(stunninggrenade);
        // RangeType 6 with Boosting 15 for 3 turns.
        Spell weakpoints = new Spell()
        {
            Id = 151,
            Level = 1,
            Name = "Weak Points",
            Description = "Increase the allies' critical and damage ",
            Nombre = "Puntos Débiles",
            Descripcion = "Aumenta el daño y los críticos de los aliados",
            RangeType = 6,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Boosting = 15,
            turnsState = 3
        };
        spellList.Add(weakpoints);
        // Damage 150 with Critical 5.
        Spell meteorite = new Spell()
        {
            Id = 152,
            Level = 1,
            Name = "Meteorite",
            Description = "It hits an enemy",
            Nombre = "Meteorito",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 5,
            Damage = 150
        };
        spellList.Add(meteorite);
        // RangeType 6 at Damage 95.
        Spell firerain = new Spell()
        {
            Id = 153,
            Level = 1,
            Name = "Fire Rain",
            Description = "It hits four enemies",
            Nombre = "Lluvia de Fuego",
            Descripcion = "Golpea a cuatro enemigos",
            RangeType = 6,
            RangeIndicators = 9,
            Accuracy = 90,
            Critical = 2,
            Damage = 95
        };
        spellList.Add(firerain);
        // Flame Daughter
        Spell warmUp = new Spell()
        {
            Id = 154,
            Level = 1,
            Name = "Warm Up",
            Description = "Heals an ally and it may burn him for 2 turns",
            Nombre = "Avivar",
            Descripcion = "Cura a un aliado y puede quemarlo por 2 turnos",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 90,
            Critical = 0,
            Healing = 15,
            State = "Fire",
            StateDmg = 2,
            StateAcc = 30,
            turnsState = 2
        };
        // Warm Up, Healing 15, the largest Healing here, with a Fire state at StateAcc 30, the
        // same shape as Potion.
        spellList.Add(warmUp);
        // Reborn Commander
        Spell stunningsword = new Spell()
        {
            Id = 155,
            Level = 1,
            Name = "Stunning Sword",
            Description = "It hits two enemies and it may stun them",
            Nombre = "Espada Contundente",
            Descripcion = "Golpea a dos enemigos y puede aturdir",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 60,
            StateAcc = 60
        };
        // Stunning Sword, a RangeType 1 stun spell with StateAcc 60.
        spellList.Add(stunningsword);
        // RangeType 2 with a Bleed state at StateDmg 4.
        Spell sharpcut = new Spell()
        {
            Id = 156,
            Level = 1,
            Name = "Sharp Cut",
            Description = "It hits two enemies and it may bleed them for 3 turns",
            Nombre = "Corte Afilado",
            Descripcion = "Golpea a dos enemigos y hace sangrado 3 turnos",
            RangeType = 2,
            RangeIndicators = 5,
            Accuracy = 85,
            Critical = 0,
            Damage = 70,
            State = "Bleed",
            turnsState = 3,
            StateDmg = 4,
            StateAcc = 70
        };
        spellList.Add(sharpcut);
        // Reborn Cannon Wielder
        Spell whippingshot = new Spell() 
        {
            Id = 157,
            Level = 1,
            Name = "Whipping Shot",
            Description = "It hits an enemy",
            Nombre = "Disparo Azotador",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 9,
            Damage = 120

        };
        // Whipping Shot, Critical 9, the largest Critical of any spell here.
        spellList.Add(whippingshot);
        // Reborn Princess
        Spell sacredstrike = new Spell()
        {
            Id = 158,
            Level = 1,
            Name = "Sacred Strike",
            Description = "It hits an enemy",
            Nombre = "Golpe Sagrado",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 95,
            Critical = 0,
            Damage = 100
        };
        // Sacred Strike, Damage 100.
        spellList.Add(sacredstrike);
        // Firebeard
        Spell fire = new Spell()
        {
            Id = 159,
            Level = 1,
            Name = "Fire Breath",
            Description = "It hits an enemy and it may burn him for 3 turns",
            Nombre = "Aliento de Fuego",
            Descripcion = "Golpea a un enemigo y puede quemar 3 turnos",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 5,
            Damage = 110, 
            State = "Fire",
            turnsState = 3,
            StateDmg = 6,
            StateAcc = 70
        };
        // The local name fire differs from the Name text. A Fire state with StateDmg 6.
        spellList.Add(fire);
        // RangeType 4 at Damage 80.
        Spell fireshield = new Spell()
        {
            Id = 160,
            Level = 1,
            Name = "Fire Shield",
            Description = "It hits three enemies",
            Nombre = "Escudo de Fuego",
            Descripcion = "Golpea a tres enemigos",
            RangeType = 4,
            RangeIndicators = 7,
            Accuracy = 90,
            Critical = 2,
            Damage = 80
        };
        spellList.Add(fireshield);
        // RangeType 6 with Debuff 10 and a Fire state, with no Damage set.
        Spell heavybreath = new Spell()
        {
            Id = 161,
            Level = 1,
            Name = "Heavy Breath",
            Description = "Reduce the enemy armor and it may burn them for 3 turns",
            Nombre = "Aliento Pesado",
            Descripcion = "Reduce la protección y puede quemar 3 turnos",
            RangeType = 6,
            RangeIndicators = 9,
            Accuracy = 85,
            Critical = 0,
            Debuff = 10,
            turnsState = 3,
            State = "Fire",
            StateDmg = 4,
            StateAcc = 50
        };
        spellList.Add(heavybreath);


        // Returns the filled set; each call builds new Spell objects.
        return spellList;
     }
    /// <summary>
    /// Builds the item catalog with a collection initializer. C# turns each braced entry into an
    /// Add call on the new set, in written order, so the effect matches the explicit Adds in the
    /// other builders.
    /// </summary>
    HashSet<Item> ItemsList()
    {
        // Every entry sets Id, both name pairs, Price and Heal; Ids run from 1 to 14 in order.
        HashSet<Item> itemList = new HashSet<Item>
        {
            new Item()
            {
                // The three healing entries, Ids 1 to 3, cost 150, 250 and 500 for Heal 5, 10 and
                // 20. That works out to 150/5 = 30, 250/10 = 25 and 500/20 = 25 per point of Heal.
                Id = 1,
                Nombre = "Manojo de Setus",
                Descripcion = "Planta curativa proveniente del Setus",
                Name = "Bunch of Setus",
                Description = "Healing plant from the Setus",
                Price = 150,
                Heal = 5
            },
            new Item()
            {
                Id=2,
                Nombre = "Mini Poción de Setus",
                Descripcion = "Mini poción curativa proveniente del Setus",                
                Name = "Mini Setus's potion", 
                Description= "Mini healing potion from Setus",
                Price = 250,
                Heal = 10
                

            },
            new Item()
            {
                Id=3,
                Nombre = "Poción de Setus",
                Descripcion = "Poción curativa proveniente del Setus",
                Name = "Setus's potion",
                Description = "Healing potion from the Setus",
                Price = 500,
                Heal = 20


            },
            new Item()
            {
                Id=4,
                Nombre = "Mapa del tesoro",
                Descripcion = "Revela todos los botines y secretos",
                Name = "Treasure Map",
                Description = "Reveal all the treasures and secrets",
                Price = 2000,
                Heal = 20


            },
            new Item()
            {
                Id=5,
                Nombre = "Mapa de combate",
                Descripcion = "Revela los combates y las trampas",
                Name = "Combat Map",
                Description = "Reveals all the battles and traps",
                Price = 2000,
                Heal = 20

            },
            new Item()
            {
                Id=6,
                Nombre = "Bolsa de Caramelos",
                Descripcion = "Bolsa de 500 Caramelos",
                Name = "Candy bag",
                Description = "500 Candies Bag",
                Price = 2000,
                Heal = 0

            },
            new Item()
            {
                Id=7,
                Nombre = "Receta vieja",
                Descripcion = "Receta de Elixir contra Petrificación",
                Name = "Old recipe",
                Description = "Recipe of Elixir against Petrification",
                Price = 2000,
                Heal = 0

            },
            new Item()
            {
                Id=8,
                Nombre = "Polvo Hueco",
                Descripcion = "Polvo proveniente de las tinieblas",
                Name = "Hollow dust",
                Description = "Dust coming from the darkness",
                Price = 2000,
                Heal = 0

            },
            new Item()
            {
                Id=9,
                Nombre = "Elixir Hueco",
                Descripcion = "Elixir contra Petrificación",
                Name = "Hollow Elixir",
                Description = "Elixir against Petrification",
                Price = 2000,
                Heal = 0

            },
            new Item()
            {
                Id=10,
                Nombre = "Libro encantado",
                Descripcion = "Libro de invocación: Dullahan",
                Name = "Enchanted book",
                Description = "Invocation book: Dullahan",
                Price = 2000,
                Heal = 0

            },

            new Item()
            {
                Id=11,
                Nombre = "Manojo de Llaves",
                Descripcion = "Conjunto de llaves útiles",
                Name = "Bunch of keys",
                Description = "Set of keys that seems to have utility",
                Price = 500,
                Heal = 0

            },
            new Item()
            {
                Id=12,
                Nombre = "Vendas",
                Descripcion = "Conjunto de gasas que curan la hemorragia",
                Name = "Bandages",
                Description = "Set of bandages that heal the bleeding",
                Price = 250,
                Heal = 5

            },
            new Item()
            {
                Id=13,
                Nombre = "Antídoto",
                Descripcion = "Pastillas que curan el veneno",
                Name = "Antidote",
                Description = "Pills that cure the poison",
                Price = 250,
                Heal = 5

            },
            new Item()
            {
                Id=14,
                Nombre = "Antiquemaduras",
                Descripcion = "Líquido bebible que cura las quemaduras",
                Name = "Anti-Burning",
                Description = "Drinking liquid that heals burns",
                Price = 250,
                Heal = 5

            }
        };
        // Returns the new set.
        return itemList;
    }

    /// <summary>
    /// Builds the currency catalog the same way, as a collection initializer turned into ordered
    /// Add calls.
    /// </summary>
    HashSet<Currency> CurrencyList()
    {
        // Contains 69 entries with Ids 0 to 68. Entries without Experience keep the Currency
        // type's default for that field.
        HashSet<Currency> currencyList = new HashSet<Currency>
        {
            new Currency()
            {
                // Ids 2 to 21 hold orbs in four groups of five (Power, Ability, Aim, Magic), and
                // Ids 22 to 41 hold medals in the same layout, so Id = base + 5 × group + (tier −
                // 1). For example, Aim tier 3 orb is 2 + 10 + 2 = 14, and Magic tier 4 medal is 22
                // + 15 + 3 = 40.
                Id=0,
                Name = "Gold",
                Description = "Common currency",
                Nombre = "Oro",
                Descripcion = "Moneda común",
            },
            new Currency()
            {
                Id=1,
                Name = "Summon Stone",
                Description = "Stone used to summon allies",
                Nombre = "Piedra de invocación",
                Descripcion = "Piedra usada para invocar aliados",
            },
            new Currency()
            {
                Id=2,
                Name = "Power Dwarf Orb",
                Description = "Orb of improvement for Strength Skills Tier 1",
                Nombre = "Orbe enano de Poder",
                Descripcion = "Orbe de mejora para habilidades de fuerza Tier 1",
            },
            new Currency()
            {
                Id=3,
                Name = "Power Little Orb",
                Description = "Orb of improvement for Strength Skills Tier 2",
                Nombre = "Orbe pequeño de Poder",
                Descripcion = "Orbe de mejora para habilidades de fuerza Tier 2",
            },
            new Currency()
            {
                Id=4,
                Name = "Power Medium Orb",
                Description = "Orb of improvement for Strength Skills Tier 3",
                Nombre = "Orbe mediano de Poder",
                Descripcion = "Orbe de mejora para habilidades de fuerza Tier 3",
            },
            new Currency()
            {
                Id=5,
                Name = "Power Grand Orb",
                Description = "Orb of improvement for Strength Skills Tier 4",
                Nombre = "Orbe grande de Poder",
                Descripcion = "Orbe de mejora para habilidades de fuerza Tier 4",
            },
            new Currency()
            {
                Id=6,
                Name = "Power Huge Orb",
                Description = "Orb of improvement for Strength Skills Tier 5",
                Nombre = "Orbe enorme de Poder",
                Descripcion = "Orbe de mejora para habilidades de fuerza Tier 5",
            },
            new Currency()
            {
                Id=7,
                Name = "Ability Dwarf Orb",
                Description = "Orb of improvement for Dexterity Skills Tier 1",
                Nombre = "Orbe enano de Habilidad",
                Descripcion = "Orbe de mejora para habilidades de destreza Tier 1",
            },
            new Currency()
            {
                Id=8,
                Name = "Ability Little Orb",
                Description = "Orb of improvement for Dexterity Skills Tier 2",
                Nombre = "Orbe pequeño de Habilidad",
                Descripcion = "Orbe de mejora para habilidades de destreza Tier 2",
            },
            new Currency()
            {
                Id=9,
                Name = "Ability Medium Orb",
                Description = "Orb of improvement for Dexterity Skills Tier 3",
                Nombre = "Orbe mediano de Habilidad",
                Descripcion = "Orbe de mejora para habilidades de destreza Tier 3",
            },
            new Currency()
            {
                Id=10,
                Name = "Ability Grand Orb",
                Description = "Orb of improvement for Dexterity Skills Tier 4",
                Nombre = "Orbe grande de Habilidad",
                Descripcion = "Orbe de mejora para habilidades de destreza Tier 4",
            },
            new Currency()
            {
                Id=11,
                Name = "Ability Huge Orb",
                Description = "Orb of improvement for Dexterity Skills Tier 5",
                Nombre = "Orbe enorme de Habilidad",
                Descripcion = "Orbe de mejora para habilidades de destreza Tier 5",
            },
            new Currency()
            {
                Id=12,
                Name = "Aim Dwarf Orb",
                Description = "Orb of improvement for Range Skills Tier 1",
                Nombre = "Orbe enano de Puntería",
                Descripcion = "Orbe de mejora para habilidades de rango Tier 1",
            },
            new Currency()
            {
                Id=13,
                Name = "Aim Little Orb",
                Description = "Orb of improvement for Range Skills Tier 2",
                Nombre = "Orbe pequeño de Puntería",
                Descripcion = "Orbe de mejora para habilidades de rango Tier 2",
            },
            new Currency()
            {
                Id=14,
                Name = "Aim Medium Orb",
                Description = "Orb of improvement for Range Skills Tier 3",
                Nombre = "Orbe mediano de Puntería",
                Descripcion = "Orbe de mejora para habilidades de rango Tier 3",
            },
            new Currency()
            {
                Id=15,
                Name = "Aim Grand Orb",
                Description = "Orb of improvement for Range Skills Tier 4",
                Nombre = "Orbe grande de Puntería",
                Descripcion = "Orbe de mejora para habilidades de rango Tier 4",
            },
            new Currency()
            {
                Id=16,
                Name = "Aim Huge Orb",
                Description = "Orb of improvement for Range Skills Tier 5",
                Nombre = "Orbe enorme de Puntería",
                Descripcion = "Orbe de mejora para habilidades de rango Tier 5",
            },
            new Currency()
            {
                Id=17,
                Name = "Magic Dwarf Orb",
                Description = "Orb of improvement for Wisdom Skills Tier 1",
                Nombre = "Orbe enano de Magia",
                Descripcion = "Orbe de mejora para habilidades de sabiduría Tier 1",
            },
            new Currency()
            {
                Id=18,
                Name = "Magic Little Orb",
                Description = "Orb of improvement for Wisdom Skills Tier 2",
                Nombre = "Orbe pequeño de Magia",
                Descripcion = "Orbe de mejora para habilidades de sabiduría Tier 2",
            },
            new Currency()
            {
                Id=19,
                Name = "Magic Medium Orb",
                Description = "Orb of improvement for Wisdom Skills Tier 3",
                Nombre = "Orbe mediano de Magia",
                Descripcion = "Orbe de mejora para habilidades de sabiduría Tier 3",
            },
            new Currency()
            {
                Id=20,
                Name = "Magic Grand Orb",
                Description = "Orb of improvement for Wisdom Skills Tier 4",
                Nombre = "Orbe grande de Magia",
                Descripcion = "Orbe de mejora para habilidades de sabiduría Tier 4",
            },
            new Currency()
            {
                Id=21,
                Name = "Magic Huge Orb",
                Description = "Orb of improvement for Wisdom Skills Tier 5",
                Nombre = "Orbe enorme de Magia",
                Descripcion = "Orbe de mejora para habilidades de sabiduría Tier 5",
            },
            new Currency()
            {
                Id=22,
                Name = "Power Dwarf Medal",
                Description = "Ascension medal for Strength Tier 1",
                Nombre = "Medalla enana de Poder",
                Descripcion = "Medalla de ascensión para fuerza Tier 1",
            },
            new Currency()
            {
                Id=23,
                Name = "Power Little Medal",
                Description = "Ascension medal for Strength Tier 2",
                Nombre = "Medalla pequeña de Poder",
                Descripcion = "Medalla de ascensión para fuerza Tier 2",
            },
            new Currency()
            {
                Id=24,
                Name = "Power Medium Medal",
                Description = "Ascension medal for Strength Tier 3",
                Nombre = "Medalla mediana de Poder",
                Descripcion = "Medalla de ascensión para fuerza Tier 3",
            },
            new Currency()
            {
                Id=25,
                Name = "Power Grand Medal",
                Description = "Ascension medal for Strength Tier 4",
                Nombre = "Medalla grande de Poder",
                Descripcion = "Medalla de ascensión para fuerza Tier 4",
            },
            new Currency()
            {
                Id=26,
                Name = "Power Huge Medal",
                Description = "Ascension medal for Strength Tier 5",
                Nombre = "Medalla enorme de Poder",
                Descripcion = "Medalla de ascensión para fuerza Tier 5",
            },
            new Currency()
            {
                Id=27,
                Name = "Ability Dwarf Medal",
                Description = "Ascension medal for Dexterity Tier 1",
                Nombre = "Medalla enana de Habilidad",
                Descripcion = "Medalla de ascensión para destreza Tier 1",
            },
            new Currency()
            {
                Id=28,
                Name = "Ability Little Medal",
                Description = "Ascension medal for Dexterity Tier 2",
                Nombre = "Medalla pequeña de Habilidad",
                Descripcion = "Medalla de ascensión para destreza Tier 2",
            },
            new Currency()
            {
                Id=29,
                Name = "Ability Medium Medal",
                Description = "Ascension medal for Dexterity Tier 3",
                Nombre = "Medalla mediana de Habilidad",
                Descripcion = "Medalla de ascensión para destreza Tier 3",
            },
            new Currency()
            {
                Id=30,
                Name = "Ability Grand Medal",
                Description = "Ascension medal for Dexterity Tier 4",
                Nombre = "Medalla grande de Habilidad",
                Descripcion = "Medalla de ascensión para destreza Tier 4",
            },
            new Currency()
            {
                Id=31,
                Name = "Ability Huge Medal",
                Description = "Ascension medal for Dexterity Tier 5",
                Nombre = "Medalla enorme de Habilidad",
                Descripcion = "Medalla de ascensión para destreza Tier 5",
            },
            new Currency()
            {
                Id=32,
                Name = "Aim Dwarf Medal",
                Description = "Ascension medal for Range Tier 1",
                Nombre = "Medalla enana de Puntería",
                Descripcion = "Medalla de ascensión para rango Tier 1",
            },
            new Currency()
            {
                Id=33,
                Name = "Aim Little Medal",
                Description = "Ascension medal for Range Tier 2",
                Nombre = "Medalla pequeña de Puntería",
                Descripcion = "Medalla de ascensión para rango Tier 2",
            },
            new Currency()
            {
                Id=34,
                Name = "Aim Medium Medal",
                Description = "Ascension medal for Range Tier 3",
                Nombre = "Medalla mediana de Puntería",
                Descripcion = "Medalla de ascensión para rango Tier 3",
            },
            new Currency()
            {
                Id=35,
                Name = "Aim Grand Medal",
                Description = "Ascension medal for Range Tier 4",
                Nombre = "Medalla grande de Puntería",
                Descripcion = "Medalla de ascensión para rango Tier 4",
            },
            new Currency()
            {
                Id=36,
                Name = "Aim Huge Medal",
                Description = "Ascension medal for Range Tier 5",
                Nombre = "Medalla enorme de Puntería",
                Descripcion = "Medalla de ascensión para rango Tier 5",
            },
            new Currency()
            {
                Id=37,
                Name = "Magic Dwarf Medal",
                Description = "Ascension medal for Wisdom Tier 1",
                Nombre = "Medalla enana de Magia",
                Descripcion = "Medalla de ascensión para sabiduría Tier 1",
            },
            new Currency()
            {
                Id=38,
                Name = "Magic Little Medal",
                Description = "Ascension medal for Wisdom Tier 2",
                Nombre = "Medalla pequeña de Magia",
                Descripcion = "Medalla de ascensión para sabiduría Tier 2",
            },
            new Currency()
            {
                Id=39,
                Name = "Magic Medium Medal",
                Description = "Ascension medal for Wisdom Tier 3",
                Nombre = "Medalla mediana de Magia",
                Descripcion = "Medalla de ascensión para sabiduría Tier 3",
            },
            new Currency()
            {
                Id=40,
                Name = "Magic Grand Medal",
                Description = "Ascension medal for Wisdom Tier 4",
                Nombre = "Medalla grande de Magia",
                Descripcion = "Medalla de ascensión para sabiduría Tier 4",
            },
            new Currency()
            {
                Id=41,
                Name = "Magic Huge Medal",
                Description = "Ascension medal for Wisdom Tier 5",
                Nombre = "Medalla enorme de Magia",
                Descripcion = "Medalla de ascensión para sabiduría Tier 5",
            },
            new Currency()
            {
                Id=42,
                Name = "Goblin Medal",
                Description = "Goblin Ascension medal",
                Nombre = "Medalla Goblin",
                Descripcion = "Medalla de ascensión Goblin",
            },
            new Currency()
            {
                Id = 43,
                Name = "Power Helmet",
                Description = "Training Helmet for Strength",
                Nombre = "Yelmo de Poder",
                Descripcion = "Yelmo de entrenamiento para fuerza",
                Experience = 250
            },
            new Currency()
            {
                Id = 44,
                Name = "Power Armor",
                Description = "Training Armor for Strength",
                Nombre = "Pecho de Poder",
                Descripcion = "Armadura de entrenamiento para fuerza",
                Experience = 500
            },
            new Currency()
            {
                Id = 45,
                Name = "Power Weapon",
                Description = "Training Weapon for Strength",
                Nombre = "Arma de Poder",
                Descripcion = "Arma de entrenamiento para fuerza",
                Experience = 750
            },
            new Currency()
            {
                Id = 46,
                Name = "Ability Helmet",
                Description = "Training Helmet for Ability",
                Nombre = "Yelmo de Habilidad",
                Descripcion = "Yelmo de entrenamiento para destreza",
                Experience = 250
            },
            new Currency()
            {
                Id = 47,
                Name = "Ability Armor",
                Description = "Training Armor for Ability",
                Nombre = "Pecho de Habilidad",
                Descripcion = "Armadura de entrenamiento para destreza",
                Experience = 500
            },
            new Currency()
            {
                Id = 48,
                Name = "Ability Weapon",
                Description = "Training Weapon for Ability",
                Nombre = "Arma de Habilidad",
                Descripcion = "Arma de entrenamiento para destreza",
                Experience = 750
            },
            new Currency()
            {
                Id = 49,
                Name = "Aim Helmet",
                Description = "Training Helmet for Aim",
                Nombre = "Yelmo de Punteria",
                Descripcion = "Yelmo de entrenamiento para rango",
                Experience = 250
            },
            new Currency()
            {
                Id = 50,
                Name = "Aim Armor",
                Description = "Training Armor for Aim",
                Nombre = "Pecho de Punteria",
                Descripcion = "Armadura de entrenamiento para rango",
                Experience = 500
            },
            new Currency()
            {
                Id = 51,
                Name = "Aim Weapon",
                Description = "Training Weapon for Aim",
                Nombre = "Arma de Punteria",
                Descripcion = "Arma de entrenamiento para rango",
                Experience = 750
            },
            new Currency()
            {
                Id = 52,
                Name = "Magic Helmet",
                Description = "Training Helmet for Magic",
                Nombre = "Yelmo de Sabiduria",
                Descripcion = "Yelmo de entrenamiento para sabiduría",
                Experience = 250
            },
            new Currency()
            {
                Id = 53,
                Name = "Magic Armor",
                Description = "Training Armor for Magic",
                Nombre = "Pecho de Sabiduria",
                Descripcion = "Armadura de entrenamiento para sabiduría",
                Experience = 500
            },
            new Currency()
            {
                Id = 54,
                Name = "Magic Weapon",
                Description = "Training Weapon for Magic",
                Nombre = "Arma de Sabiduria",
                Descripcion = "Arma de entrenamiento para sabiduría",
                Experience = 750
            },
            new Currency()
            {
                Id = 55,
                Name = "Small Scroll",
                Description = "Small Training Scroll",
                Nombre = "Pergamino Pequeño",
                Descripcion = "Pergamino de enseñanza pequeño",
                Experience = 200
            },
            new Currency()
            {
                Id = 56,
                Name = "Medium Scroll",
                Description = "Medium Training Scroll",
                Nombre = "Pergamino Mediano",
                Descripcion = "Pergamino de enseñanza mediano",
                Experience = 400
            },
            new Currency()
            {
                Id = 57,
                Name = "Grand Scroll",
                Description = "Grand Training Scroll",
                Nombre = "Pergamino Grande",
                Descripcion = "Pergamino de enseñanza grande",
                Experience = 600
            },
            new Currency()
            {
                Id = 58,
                Name = "Apprentice's Book",
                Description = "Apprentice's teaching book",
                Nombre = "Libro del Aprendiz",
                Descripcion = "Libro de enseñanza del Aprendiz",
                Experience = 500
            },
            new Currency()
            {
                Id = 59,
                Name = "Mage's Book",
                Description = "Mage's teaching book",
                Nombre = "Libro del Mago",
                Descripcion = "Libro de enseñanza del Mago",
                Experience = 1000
            },
            new Currency()
            {
                Id = 60,
                Name = "Supreme Sorcerer's Book",
                Description = "Supreme Sorcerer's teaching book",
                Nombre = "Libro del Hechicero Supremo",
                Descripcion = "Libro de enseñanza del Hechicero Supremo",
                Experience = 1500
            },
            new Currency()
            {
                Id = 61,
                Name = "Candy",
                Description = "Halloween Candy",
                Nombre = "Caramelo",
                Descripcion = "Caramelo de Halloween"
            },
            new Currency()
            {
                Id = 62,
                Name = "Strange Book",
                Description = "Strange Halloween book",
                Nombre = "Libro Extraño",
                Descripcion = "Libro Extraño de Halloween",
                Experience = 600
            },
            new Currency()
            {
                Id = 63,
                Name = "Master's Book",
                Description = "Master's Halloween book",
                Nombre = "Libro del Maestro",
                Descripcion = "Libro de Halloween del Maestro",
                Experience = 1200
            },
            new Currency()
            {
                Id = 64,
                Name = "Dullahan's Book",
                Description = "Dullahan's Halloween book",
                Nombre = "Libro de Dullahan",
                Descripcion = "Libro de Halloween de Dullahan",
                Experience = 1700
            },
            new Currency()
            {
                Id = 65,
                Name = "Frozen Gift",
                Description = "Frozen Christmas gift, it's not known if it could be thawed",
                Nombre = "Regalo congelado",
                Descripcion = "Regalo de navidad congelado, no se sabe si podra ser descongelado"
            },
            new Currency()
            {
                Id = 66,
                Name = "Small Christmas Scroll",
                Description = "Small Christmas Training Scroll",
                Nombre = "Pergamino Navideño Pequeño",
                Descripcion = "Pergamino Navideño de enseñanza pequeño",
                Experience = 550
            },
            new Currency()
            {
                Id = 67,
                Name = "Medium Christmas Scroll",
                Description = "Medium Christmas Training Scroll",
                Nombre = "Pergamino Navideño Mediano",
                Descripcion = "Pergamino Navideño de enseñanza mediano",
                Experience = 1050
            },
            new Currency()
            {
                Id = 68,
                Name = "Grand Christmas Scroll",
                Description = "Grand Christmas Training Scroll",
                Nombre = "Pergamino Navideño Grande",
                Descripcion = "Pergamino Navideño de enseñanza grande",
                Experience = 1550
            },
        };
        // Returns the set. Ids 43 to 54 give Experience 250, 500 and 750 per helmet, armor and
        // weapon group, and the scroll and book runs step by 200, 500 or 550 per size.
        return currencyList;
    }
}
