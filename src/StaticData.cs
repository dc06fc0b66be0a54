/*
 * Holds game-wide state as public static fields on a MonoBehaviour, so any script can read and
 * write the same values without needing an instance. There are no methods here. The initializers
 * below set the starting values, and every reader sees whatever the last writer stored.
 */
using System.Collections.Generic;
using UnityEngine;

public class StaticData : MonoBehaviour
{
	public static int _chosen_level;

	public static bool gameHasStared = false;

	public static string GameJSON = "{}";

	public static Dictionary<int, TextAsset> GameJSON_levels = new Dictionary<int, TextAsset>();

	/// <summary>
	/// Fixed at 28 entries, so valid indexes run from 0 to 27.
	/// </summary>
	public static int[] chartProgress = new int[28];

	public static bool hasSound = true;
	public static bool hasMusic = true;
	public static Dictionary<int, string> stageUnlock = new Dictionary<int, string>();
	public static int chartNumber = 0;

	public static string previousScene = "";
	public static string panelName = "";
	public static int panelMenu = 0;
	public static bool newLevel = true;

	public static bool showCrownReward = false;

	public static bool hasSetNotification = false;
	public static bool comingSoon = false;

	public static bool bannerloaded = false;

	public static int _levels_total = 0;

	/// <summary>
	/// A reordering of 0 to 13 in which 5 to 8 each move up one place and 4 drops to index 8.
	/// </summary>
	public static int[] old_order = new int[] { 0, 1, 2, 3, 5, 6, 7, 8, 4, 9, 10, 11, 12, 13 };

	public static int _stars_total;

	public static float _height_mask = 0f;

	public static bool hintUnlocked = false;
	public static float hintTimeLimit = 180f;
	public static bool watchingVideo;


    public static bool showFirstTuto = false;


    public static bool showRateUs;

	public static int _session;


    public static int _xp;
    public static bool isMenuScene;
    public static int _coins;
    public static bool onTheRoadAgain;
    public static bool hasNotif;
}
