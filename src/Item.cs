/// <summary>
/// An item of InitManager's catalogue: English texts in Name and Description, Spanish ones in
/// Nombre and Descripcion.
/// </summary>
public class Item
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Nombre { get; set; }
    public string Description { get; set; }
    public string Descripcion { get; set; }
    public int Price { get; set; }
    public int Heal { get; set; }
    public int Uses { get; set; }
}
