/// <summary>
/// A skill of InitManager's catalogue. State names the lasting effect ("Poison", "Bleed",
/// "Fire"); a stun sets StateAcc and leaves State empty.
/// </summary>
public class Spell
{
    public int Id { get; set; }
    public int Level { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string Nombre { get; set; }
    public string Descripcion { get; set; }
    public int RangeType { get; set; }
    public int RangeIndicators { get; set; }
    public int Accuracy { get; set; }
    public int Critical { get; set; }
    public int Damage { get; set; }
    public int StateAcc { get; set; }
    public int Boosting { get; set; }
    public int turnsState { get; set; }
    public string State { get; set; }
    public int StateDmg { get; set; }
    public int Healing { get; set; }
    public int Debuff { get; set; }
}
