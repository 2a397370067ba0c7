/// <summary>
/// An enemy type of EnemyManager's roster: English name in Name, Spanish in Nombre.
/// </summary>
public class Enemy
{
    public int Id { get; set; }
    /// <summary>
    /// TurnBarController shows this or Nombre, depending on the system language.
    /// </summary>
    public string Name { get; set; }
    public string Nombre { get; set; }
    public string Class { get; set; }
    public int Level { get; set; }
    /// <summary>
    /// Current HP, which can go below zero. GuiBehaviour shows it clamped to 0 over DataBase.maxHP
    /// at the slot plus 4, so slot 1 reads maxHP[5].
    /// </summary>
    public int Hp { get; set; }
    public int Initiative { get; set; }
    public int MinDamage { get; set; }
    public int MaxDamage { get; set; }
    public int Critical { get; set; }
    public int Accuracy { get; set; }
    public int Dodge { get; set; }
    public int Armor { get; set; }
    public int BuffDmg { get; set; }
    public int DebuffDmg { get; set; }
    public int BuffArmor { get; set; }
    public int DebuffArmor { get; set; }
    public int BuffCritic { get; set; }
    public int DebuffCritic { get; set; }
}
