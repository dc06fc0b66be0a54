using UnityEngine;

/// <summary>
/// The Board scene, as its scene file would hold it.
/// </summary>
public static class BoardScene
{
    public static void Build()
    {
    }
}
