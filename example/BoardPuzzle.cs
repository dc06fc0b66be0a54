using UnityEngine;

/// <summary>
/// The puzzle part of the Board scene: the GameManager, its board and tray containers and the
/// blank hexagon sprite. The GameManager builds the hexagons and blocks of the level in its Start.
/// </summary>
public static class BoardPuzzle
{
    /// <summary>Creates the GameManager and what it references under the canvas and sets bm.gm.</summary>
    public static GameManager Add(GameObject canvas, BoardManager bm, BoardSoundManager sound)
    {
        GameObject go = Build.Obj(canvas, "gm", 0f, 0f, Build.CanvasWidth, Build.CanvasHeight);
        GameManager gm = go.AddComponent<GameManager>();
        gm.bm = bm;
        gm.sound = sound;
        gm.boardContainer = Build.Obj(go, "boardContainer");
        gm.trayContainer = Build.Obj(go, "trayContainer");
        gm.hexagon = Build.Sprite("hexagon");
        bm.gm = gm;
        return gm;
    }
}
