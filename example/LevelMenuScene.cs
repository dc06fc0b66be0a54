using UnityEngine;

/// <summary>
/// The LevelMenu scene, as its scene file would hold it.
/// </summary>
public static class LevelMenuScene
{
    public static void Build()
    {
    }
}
