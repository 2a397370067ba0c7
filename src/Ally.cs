/// <summary>
/// An ally of the roster, as InitManager builds it: English texts in Name and PDescription,
/// Spanish ones in Nombre and PDescripcion.
/// </summary>
public class Ally
{
    /// <summary>
    /// APIManager matches saves against this key, and GuiBehaviour uses it as the index into
    /// portraitSprites.
    /// </summary>
    public int Id { get; set; }
    public string Name { get; set; }
    public string Nombre { get; set; }
    public string Class { get; set; }
    public int Tier { get; set; }
    /// <summary>
    /// Level, Experience, AscensionLvl and LevelSpell1 to LevelSpell3 are the only fields
    /// APIManager saves and restores; no other field is written to the server.
    /// </summary>
    public int Level { get; set; }
    public int Experience { get; set; }
    /// <summary>
    /// Current HP. It can drop below zero; GuiBehaviour shows it clamped to 0 over DataBase.maxHP
    /// of the ally's slot.
    /// </summary>
    public int Hp { get; set; }
    public int Initiative { get; set; }
    public int MinDamage { get; set; }
    public int MaxDamage { get; set; }
    public int Critical { get; set; }
    public int Accuracy { get; set; }
    public int Dodge { get; set; }
    public int Armor { get; set; }
    public int IdSpell1 { get; set; }
    public int IdSpell2 { get; set; }
    public int IdSpell3 { get; set; }
    public int LevelSpell1 { get; set; }
    public int LevelSpell2 { get; set; }
    public int LevelSpell3 { get; set; }
    public int Passive { get; set; }
    public string PDescription { get; set; }
    public string PDescripcion { get; set; }
    public int AscensionLvl { get; set; }
    public int BuffDmg { get; set; }
    public int DebuffDmg { get; set; }
    public int BuffArmor { get; set; }
    public int DebuffArmor { get; set; }
    public int BuffCritic { get; set; }
    public int DebuffCritic { get; set; }
}
