using UnityEngine;

/// <summary>
/// The start: Main, and for each scene the objects, components and references that its scene
/// file would hold. Unity's scene files are not part of the sources, so the scenes are built here.
/// </summary>
public static class Scenes
{
    public static void Main()
    {
        Register();
        Engine.Run("Inicio");
    }

    public static void Register()
    {
        Engine.Register("Inicio", Inicio);
    }

    static void Inicio()
    {
        GameObject manager = new GameObject("InicioManager");
        manager.AddComponent<InicioManager>();
        manager.AddComponent<InitManager>();
        manager.AddComponent<LoginApple>();
    }
}
