using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using SimpleJSON;

/// <summary>
/// The hexagon puzzle: builds the level's board and blocks, moves the blocks the player drags,
/// gives hints and tells the BoardManager when the board is full
/// </summary>
public class GameManager : MonoBehaviour
{
    /// <summary>
    /// references
    /// </summary>
    public BoardManager bm;
    public BoardSoundManager sound;
    public GameObject boardContainer;
    public GameObject trayContainer;
    public Sprite hexagon;

    /// <summary>
    /// the level played, as LoadLevel gives it: blocks separated by spaces,
    /// each block its cells in the solution, an extra block starts with '*'
    /// </summary>
    [HideInInspector]
    public string level;

    /// <summary>
    /// moves done and hints used in this level
    /// </summary>
    [HideInInspector]
    public int moves, hints;

    /// <summary>
    /// scale of the blocks on the board and in the tray
    /// </summary>
    [HideInInspector]
    public float boardScale, trayScale;

    /// <summary>
    /// a level cell is ALPHABET[row * 8 + col] on an 8x8 grid in "odd-r" offset coordinates
    /// </summary>
    public const string ALPHABET = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";

    /// <summary>
    /// hexagon width, height and row spacing in board units (before scaling)
    /// </summary>
    const float CELL = 100f;
    const float HEIGHT = CELL * 1.1547005f;
    const float ROW = CELL * 0.8660254f;

    /// <summary>
    /// room kept free above the board and under the tray, and between them
    /// </summary>
    const float TOP = 80f;
    const float BOTTOM = 75f;
    const float GAP = 15f;

    /// <summary>
    /// a block, where its hexagons stand around its first one, and where it is
    /// </summary>
    class Block
    {
        public RectTransform rect;
        public int[] solution;
        public Vector2[] offsets;
        public Vector2 trayPosition;
        public int[] cells;
    }

    List<Block> blocks = new List<Block>();
    bool[] onBoard = new bool[64];
    int[] occupant = new int[64];
    Vector2 centre;
    int solutionBlocks;
    bool won;
    Block dragged;
    bool draggedFromBoard;

    /// <summary>
    /// Start is called before the first frame: builds the level
    /// </summary>
    void Start()
    {
        if (StaticData.comingSoon)
        {
            return;
        }
        level = bm.LoadLevel().Value;
        JSONNode colors = JSON.Parse(StaticData.GameJSON);

        // solution blocks first, extra blocks after
        List<string> parts = new List<string>();
        foreach (string part in level.Split(' '))
        {
            if (part.Length > 0 && part[0] != '*') { parts.Add(part); }
        }
        solutionBlocks = parts.Count;
        foreach (string part in level.Split(' '))
        {
            if (part.Length > 0 && part[0] == '*') { parts.Add(part.Substring(1)); }
        }

        // the blocks' shapes, and the board as the union of the solution
        float extent = CELL;
        for (int i = 0; i < parts.Count; i++)
        {
            Block block = new Block();
            int[] cells = new int[parts[i].Length];
            block.offsets = new Vector2[cells.Length];
            for (int k = 0; k < cells.Length; k++)
            {
                cells[k] = ALPHABET.IndexOf(parts[i][k]);
                block.offsets[k] = GridPosition(cells[k]) - GridPosition(cells[0]);
                if (i < solutionBlocks) { onBoard[cells[k]] = true; }
            }
            if (i < solutionBlocks) { block.solution = cells; }
            Vector2 size, middle;
            Box(block.offsets, out size, out middle);
            extent = Mathf.Max(extent, Mathf.Max(size.x, size.y));
            blocks.Add(block);
        }
        List<Vector2> boardCells = new List<Vector2>();
        for (int c = 0; c < 64; c++)
        {
            occupant[c] = -1;
            if (onBoard[c]) { boardCells.Add(GridPosition(c)); }
        }
        Vector2 board;
        Box(boardCells.ToArray(), out board, out centre);

        // sizes: the board fits the canvas width, the tray holds 4 or 5 blocks a row under it,
        // above the banner's room
        float width = bm.canvasWidth, height = bm.canvasHeight;
        float banner = StaticData.bannerloaded ? 70f : 0f;
        int columns = blocks.Count <= 8 ? 4 : 5;
        int rows = (blocks.Count + columns - 1) / columns;
        float slot = width / columns;
        float trayHeight = rows * slot;
        boardScale = Mathf.Min(Mathf.Min(0.9f * width / board.x, (height - TOP - BOTTOM - banner - GAP - trayHeight) / board.y), 0.55f);
        trayScale = Mathf.Min(0.8f * slot / extent, 0.6f * boardScale);
        float spare = (height - TOP - BOTTOM - banner - GAP - trayHeight - board.y * boardScale) / 2f;
        float top = TOP + spare, bottom = BOTTOM + spare;

        RectTransform boardRect = boardContainer.GetComponent<RectTransform>();
        boardRect.anchoredPosition = new Vector2(0f, height / 2f - top - board.y * boardScale / 2f);
        boardRect.sizeDelta = board;
        boardRect.localScale = new Vector3(boardScale, boardScale, 1f);
        RectTransform trayRect = trayContainer.GetComponent<RectTransform>();
        trayRect.anchoredPosition = new Vector2(0f, -height / 2f + banner + bottom + trayHeight / 2f);
        trayRect.sizeDelta = new Vector2(width, trayHeight);

        // board hexagons
        Color boardColor;
        ColorUtility.TryParseHtmlString(colors["board"].Value, out boardColor);
        for (int c = 0; c < 64; c++)
        {
            if (onBoard[c]) { Hexagon(boardContainer, "Cell " + c, GridPosition(c) - centre, boardColor); }
        }

        // blocks, each in its slot of the tray
        for (int i = 0; i < blocks.Count; i++)
        {
            Block block = blocks[i];
            GameObject obj = new GameObject("Block " + (i + 1));
            obj.transform.SetParent(transform, false);
            block.rect = obj.GetComponent<RectTransform>();
            block.rect.sizeDelta = new Vector2(CELL, HEIGHT);
            BlockDrag drag = obj.AddComponent<BlockDrag>();
            drag.gm = this;
            drag.index = i;
            Color color;
            ColorUtility.TryParseHtmlString(colors["colors"][i % colors["colors"].Count].Value, out color);
            foreach (Vector2 offset in block.offsets)
            {
                Hexagon(obj, "Hexagon", offset, color);
            }
            int row = i / columns;
            int inRow = Mathf.Min(columns, blocks.Count - row * columns);
            Vector2 slotCentre = new Vector2((i % columns - (inRow - 1) / 2f) * slot, trayRect.anchoredPosition.y + trayHeight / 2f - (row + 0.5f) * slot);
            Vector2 size, middle;
            Box(block.offsets, out size, out middle);
            block.trayPosition = slotCentre - middle * trayScale;
            ToTray(block);
        }

        bm.SizePositionSet(bottom, top);
    }

    /// <summary>
    /// where a grid cell stands on the board, in board units
    /// </summary>
    static Vector2 GridPosition(int cell)
    {
        int row = cell / 8;
        return new Vector2((cell % 8 + 0.5f * (row % 2)) * CELL, -row * ROW);
    }

    /// <summary>
    /// where a grid cell stands, in canvas units from the middle of the canvas
    /// </summary>
    public Vector2 CellPosition(int cell)
    {
        return boardContainer.GetComponent<RectTransform>().anchoredPosition + (GridPosition(cell) - centre) * boardScale;
    }

    /// <summary>
    /// size and middle of the box around hexagons centred on those points
    /// </summary>
    static void Box(Vector2[] points, out Vector2 size, out Vector2 middle)
    {
        Vector2 min = new Vector2(float.MaxValue, float.MaxValue);
        Vector2 max = new Vector2(float.MinValue, float.MinValue);
        foreach (Vector2 p in points)
        {
            min = new Vector2(Mathf.Min(min.x, p.x - CELL / 2f), Mathf.Min(min.y, p.y - HEIGHT / 2f));
            max = new Vector2(Mathf.Max(max.x, p.x + CELL / 2f), Mathf.Max(max.y, p.y + HEIGHT / 2f));
        }
        size = max - min;
        middle = (min + max) / 2f;
    }

    /// <summary>
    /// one hexagon image
    /// </summary>
    void Hexagon(GameObject parent, string name, Vector2 position, Color color)
    {
        GameObject obj = new GameObject(name);
        obj.transform.SetParent(parent.transform, false);
        RectTransform rect = obj.GetComponent<RectTransform>();
        rect.anchoredPosition = position;
        rect.sizeDelta = new Vector2(CELL, HEIGHT);
        Image image = obj.AddComponent<Image>();
        image.sprite = hexagon;
        image.color = color;
    }

    /// <summary>
    /// the finger picks a block up: it takes the board's scale
    /// </summary>
    public void BeginDrag(int index)
    {
        if (bm.gamePaused || won || blocks.Count == 0) { return; }
        dragged = blocks[index];
        draggedFromBoard = dragged.cells != null;
        Free(dragged);
        dragged.rect.localScale = new Vector3(boardScale, boardScale, 1f);
        dragged.rect.SetAsLastSibling();
        PlaySound("sized");
    }

    /// <summary>
    /// the block follows the finger (delta in screen pixels)
    /// </summary>
    public void Drag(int index, Vector2 delta)
    {
        if (dragged == null || dragged != blocks[index]) { return; }
        dragged.rect.anchoredPosition += delta * (bm.canvasWidth / Screen.width);
    }

    /// <summary>
    /// the finger lets the block go: it snaps on free board hexagons, or goes back to the tray
    /// </summary>
    public void EndDrag(int index)
    {
        if (dragged == null || dragged != blocks[index]) { return; }
        Block block = dragged;
        dragged = null;
        int[] cells = CellsUnder(block);
        if (cells != null)
        {
            Place(block, cells);
            moves++;
            PlaySound("placed");
            CheckWin();
        }
        else
        {
            ToTray(block);
            if (draggedFromBoard) { PlaySound("displaced"); }
        }
    }

    /// <summary>
    /// the free board cells the block would cover if it snapped to the cell nearest its first hexagon, or null
    /// </summary>
    int[] CellsUnder(Block block)
    {
        Vector2 position = block.rect.anchoredPosition;
        int first = NearestCell(position);
        if (first < 0) { return null; }
        Vector2 snapped = CellPosition(first);
        int[] cells = new int[block.offsets.Length];
        for (int k = 0; k < cells.Length; k++)
        {
            int cell = NearestCell(snapped + block.offsets[k] * boardScale);
            if (cell < 0 || !onBoard[cell] || occupant[cell] >= 0) { return null; }
            cells[k] = cell;
        }
        return cells;
    }

    /// <summary>
    /// the grid cell within half a hexagon of that canvas position, or -1
    /// </summary>
    int NearestCell(Vector2 position)
    {
        int nearest = -1;
        float best = CELL * boardScale / 2f;
        for (int c = 0; c < 64; c++)
        {
            float distance = (CellPosition(c) - position).magnitude;
            if (distance < best)
            {
                best = distance;
                nearest = c;
            }
        }
        return nearest;
    }

    /// <summary>
    /// puts a block on those board cells
    /// </summary>
    void Place(Block block, int[] cells)
    {
        Free(block);
        block.cells = cells;
        foreach (int c in cells) { occupant[c] = blocks.IndexOf(block); }
        block.rect.anchoredPosition = CellPosition(cells[0]);
        block.rect.localScale = new Vector3(boardScale, boardScale, 1f);
    }

    /// <summary>
    /// takes a block off the board
    /// </summary>
    void Free(Block block)
    {
        if (block.cells == null) { return; }
        foreach (int c in block.cells) { occupant[c] = -1; }
        block.cells = null;
    }

    /// <summary>
    /// sends a block back to its slot in the tray
    /// </summary>
    void ToTray(Block block)
    {
        Free(block);
        block.rect.anchoredPosition = block.trayPosition;
        block.rect.localScale = new Vector3(trayScale, trayScale, 1f);
    }

    /// <summary>
    /// wins when every board hexagon is covered
    /// </summary>
    void CheckWin()
    {
        for (int c = 0; c < 64; c++)
        {
            if (onBoard[c] && occupant[c] < 0) { return; }
        }
        won = true;
        PlaySound("win");
        bm.Win(hints, moves, solutionBlocks);
    }

    /// <summary>
    /// every block back to the tray
    /// </summary>
    public void Reset()
    {
        if (won) { return; }
        foreach (Block block in blocks) { ToTray(block); }
        PlaySound("reset");
    }

    /// <summary>
    /// puts one block at its place in the solution, the blocks in its way back to the tray;
    /// false when hints are locked or every block already stands at its place
    /// </summary>
    public bool ShowBlock()
    {
        if (!StaticData.hintUnlocked || won) { return false; }
        Block block = blocks.Find(b => b.solution != null && (b.cells == null || b.cells[0] != b.solution[0]));
        if (block == null) { return false; }
        Free(block);
        foreach (int c in block.solution)
        {
            if (occupant[c] >= 0) { ToTray(blocks[occupant[c]]); }
        }
        Place(block, block.solution);
        moves++;
        PlaySound("hint");
        hints++;
        CheckWin();
        return true;
    }

    /// <summary>
    /// plays a board sound if there is a sound manager
    /// </summary>
    void PlaySound(string name)
    {
        if (sound != null) { sound.PlaySound(name); }
    }
}

/// <summary>
/// put on each block: forwards the finger's drag to the GameManager
/// </summary>
public class BlockDrag : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public GameManager gm;
    public int index;

    public void OnBeginDrag(PointerEventData eventData)
    {
        gm.BeginDrag(index);
    }

    public void OnDrag(PointerEventData eventData)
    {
        gm.Drag(index, eventData.delta);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        gm.EndDrag(index);
    }
}
