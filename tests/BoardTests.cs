/*
 * Plays the puzzle by dragging: SolutionBlocks keeps the level's space-separated blocks not
 * starting with '*', CellOf turns a letter into its cell's position through GameManager.ALPHABET,
 * and Solve drags tray block i+1 onto the cell of solution block i's first letter, so it needs
 * tray numbering to follow the solution order. The last test checks the level files directly.
 */
using System;
using System.IO;
using System.Linq;
using SimpleJSON;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Harness;

/// <summary>The puzzle on the Board scene, played with the finger, and the level data.</summary>
public class BoardTests
{
    static GameManager Gm { get { return Program.Find("gm").GetComponent<GameManager>(); } }

    static Vector2 Pos(string name) { return Program.Find(name).transform.position; }

    static string[] SolutionBlocks() { return Gm.level.Split(' ').Where(b => b[0] != '*').ToArray(); }

    static Vector2 CellOf(char letter) { return Pos("Cell " + GameManager.ALPHABET.IndexOf(letter)); }

    /// <summary>Drags the block so that its first hexagon lands on that cell.</summary>
    static void DragTo(int block, Vector2 target)
    {
        // Drags by the offset from block to target: a block at (10, 0) and a cell at (40, 30) give
        // a drag of (30, 30).
        Vector2 d = target - Pos("Block " + block);
        Drag("Block " + block, d.x, d.y);
        Wait(0.1f);
    }

    static void ToBoard()
    {
        Launch();
        Wait(3f);
        Tap("Play");
        Wait(4f);
        Tap("SkipButton");
        Wait(1f);
    }

    static void Solve()
    {
        string[] blocks = SolutionBlocks();
        for (int i = 0; i < blocks.Length; i++)
            DragTo(i + 1, CellOf(blocks[i][0]));
    }

    [Fact]
    public void SolvedLevelWinsWithStarsAndSaves()
    {
        ToBoard();
        int blocks = SolutionBlocks().Length;
        Solve();
        Assert.Equal(blocks, Gm.moves);
        Wait(4f);
        Assert.NotNull(Program.Find("winContainer"));
        BoardManager bm = Gm.bm;
        Assert.All(bm.winStars, s => Assert.True(s.transform.childCount > 0));
        // After the first win json_save holds 1 under l/b0, json_history holds 3 under b0/l0, and
        // the chosen level becomes 1.
        Assert.Equal(1, JSON.Parse(PlayerPrefs.GetString("json_save"))["l"]["b0"].AsInt);
        Assert.Equal(3, JSON.Parse(PlayerPrefs.GetString("json_history"))["b0"]["l0"].AsInt);
        Assert.Equal(1, StaticData._chosen_level);
        Tap("continueBtn");
        Wait(3f);
        Assert.Equal(JSON.Parse(StaticData.GameJSON_levels[0].text)["2"].Value, Gm.level);
    }

    [Fact]
    public void BlockOnTakenHexagonGoesBackAndResetEmptiesBoard()
    {
        ToBoard();
        string first = SolutionBlocks()[0];
        Vector2 home1 = Pos("Block 1"), home2 = Pos("Block 2");
        DragTo(1, CellOf(first[0]));
        Assert.Equal(CellOf(first[0]), Pos("Block 1"));
        // A block on the board takes boardScale; one sent back gets its tray position and
        // trayScale.
        Assert.Equal(Gm.boardScale, Program.Find("Block 1").transform.localScale.x);
        // Block 2 dropped on the cell Block 1 covers goes back home and the move count stays 1.
        DragTo(2, CellOf(first[0]));
        Assert.Equal(home2, Pos("Block 2"));
        Assert.Equal(Gm.trayScale, Program.Find("Block 2").transform.localScale.x);
        Assert.Equal(1, Gm.moves);
        Tap("ButtonReset");
        Wait(0.5f);
        Assert.Equal(home1, Pos("Block 1"));
        Assert.Equal(Gm.trayScale, Program.Find("Block 1").transform.localScale.x);
    }

    [Fact]
    public void HintPlacesABlockOnlyWhenUnlocked()
    {
        ToBoard();
        Vector2 home = Pos("Block 1");
        Assert.False(Gm.ShowBlock());
        Assert.Equal(home, Pos("Block 1"));
        StaticData.hintUnlocked = true;
        HintManager.instance.hintLeft = 3;
        Tap("ButtonHint");
        Wait(0.5f);
        // Unlocked, a hint puts block 1 on its solution cell, counting one hint and one move and
        // using one of the 3.
        Assert.Equal(CellOf(SolutionBlocks()[0][0]), Pos("Block 1"));
        Assert.Equal(1, Gm.hints);
        Assert.Equal(1, Gm.moves);
        Assert.Equal(2, HintManager.instance.hintLeft);
    }

    [Fact]
    public void LastLevelOfAStageLeadsToTheCrown()
    {
        ToBoard();
        // Level keys run one above _chosen_level (1 gave "2" after the first win), so 79 with the
        // scene reloaded loads "80", the stage's last.
        StaticData._chosen_level = 79;
        SceneManager.LoadScene("Board");
        Wait(2f);
        Assert.Equal(JSON.Parse(StaticData.GameJSON_levels[0].text)["80"].Value, Gm.level);
        Solve();
        Wait(5f);
        Assert.True(StaticData.showCrownReward);
        Assert.Equal(80, JSON.Parse(PlayerPrefs.GetString("json_save"))["l"]["b0"].AsInt);
    }

    [Fact]
    public void EveryLevelCoversItsBoardOnce()
    {
        // Stage file s holds the 80 levels keyed 80(s-1)+1 to 80s, e.g. stage 2 holds 81 to 160.
        for (int stage = 1; stage <= 28; stage++)
        {
            JSONNode levels = JSON.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", "json_block_levels_" + stage.ToString("00") + ".json")));
            Assert.Equal(80, levels.Count);
            for (int n = 80 * (stage - 1) + 1; n <= 80 * stage; n++)
            {
                string[] blocks = levels[n.ToString()].Value.Split(' ');
                string[] solution = blocks.Where(b => b[0] != '*').ToArray();
                string cells = string.Concat(solution);
                Assert.True(cells.All(c => GameManager.ALPHABET.IndexOf(c) >= 0), "level " + n);
                // A letter used twice among the solution blocks would mean two blocks overlap.
                Assert.True(cells.Distinct().Count() == cells.Length, "level " + n + " overlaps");
                Assert.InRange(solution.Length, 3, 13);
                // Both the solution count and the full count, '*' blocks included, must lie
                // between 3 and 13.
                Assert.InRange(blocks.Length, 3, 13);
            }
        }
    }
}
