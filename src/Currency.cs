/// <summary>
/// A currency of InitManager's catalogue (Id 0 is gold): English texts in Name and Description,
/// Spanish ones in Nombre and Descripcion.
/// </summary>
public class Currency
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Nombre { get; set; }
    public string Description { get; set; }
    public string Descripcion { get; set; }
    public int Experience { get; set; }
}
