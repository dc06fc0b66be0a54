using UnityEngine;

/// <summary>
/// The MainMenu scene, as its scene file would hold it.
/// </summary>
public static class MainMenuScene
{
    public static void Build()
    {
    }
}
