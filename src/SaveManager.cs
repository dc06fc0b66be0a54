/*
 * Keeps progress in PlayerPrefs as two JSON strings: json_save with the next unlocked level per
 * chart, the star total and the session count, and json_history with the best stars per chart and
 * level. Load copies these into StaticData and reports whether no save existed; SaveLevel merges a
 * finished level into both and advances the chosen level.
 */
using UnityEngine;
using SimpleJSON;

public class SaveManager : MonoBehaviour {

	public static bool progress_loaded;
	public static bool menu_loaded;


	/// <summary>
	/// Starting save when no json_save exists; l holds per-chart progress under keys b0, b1 and so
	/// on, s the star total and se the session count.
	/// </summary>
	public static string init_json_save = "{\"c\":0,\"l\":{},\"s\":0,\"se\":0,\"dse\":0}";

	public static bool Load () {

		bool result = true;

		JSONNode data = JSON.Parse(init_json_save);

		if (PlayerPrefs.HasKey("json_save")){
			data = JSON.Parse(PlayerPrefs.GetString("json_save"));
			result = false;
		} else {
			PlayerPrefs.SetString("first_version", Application.version);
		}

		// The session count rises by one in memory on each load and reaches PlayerPrefs only when
		// SaveLevel writes json_save.
		StaticData._session = data["se"].AsInt + 1;
        StaticData._stars_total = data["s"].AsInt;

		// Exactly 28 charts are read; a chart with no entry counts as progress 0.
		for (int i = 0; i < 28; i++){
			if (data["l"]["b" + i] != null) {
				StaticData.chartProgress[i] = data["l"]["b" + i];	
			} else {
				StaticData.chartProgress[i] = 0;
			}
		}
		
		if (PlayerPrefs.HasKey("levels")){
			StaticData._levels_total = PlayerPrefs.GetInt("levels");
		}

		// SOUND SETTINGS
		if (PlayerPrefs.HasKey ("nosound")) {
			StaticData.hasSound = false;
		} else {
			StaticData.hasSound = true;
		}
		if (PlayerPrefs.HasKey("nomusic")) {
			StaticData.hasMusic = false;
		} else {
			StaticData.hasMusic = true;
		}
		if (PlayerPrefs.HasKey("nonotifications")) {
			StaticData.hasNotif = false;
		} else {
			StaticData.hasNotif = true;
		}
		
		return result;
    }

    public static void SaveLevel (int level, int stars){

        int chart = StaticData.chartNumber;

        string history = "{}";

		JSONNode data = JSON.Parse(init_json_save);

		if (PlayerPrefs.HasKey("json_save")){
            data = JSON.Parse(PlayerPrefs.GetString("json_save"));
        }

        // Progress stores level+1, the next level to unlock, and only ever rises; replaying an
        // earlier level leaves it unchanged.
        if(data["l"]["b"+chart] != null){
            if ((int)data["l"]["b"+chart] < level+1){
                data["l"]["b"+chart].AsInt = level+1;
				StaticData.chartProgress[chart] = level+1;
			}
        } else {
            data["l"]["b"+chart].AsInt = level+1;
			StaticData.chartProgress[chart] = level+1;
        }

		JSONNode history_data = JSON.Parse(history);

		if (PlayerPrefs.HasKey("json_history")){
            history_data = JSON.Parse(PlayerPrefs.GetString("json_history"));
        }

        // History keeps the best stars per level and the total grows only by the gain: a level
        // saved with 2 stars then replayed for 3 adds 1, replayed for 1 adds nothing.
        if(history_data["b"+chart]["l"+level] != null){
			if ((int)history_data["b"+chart]["l"+level] < stars){
                StaticData._stars_total += stars - (int)history_data["b"+chart]["l"+level];
                history_data["b"+chart]["l"+level].AsInt = stars;
            }
        } else {
            history_data["b"+chart]["l"+level].AsInt = stars;
            StaticData._stars_total += stars;
        }
        
       
        data["s"].AsInt = StaticData._stars_total;
        data["se"].AsInt = StaticData._session;

    
		PlayerPrefs.SetString("json_save", data.ToString());
		PlayerPrefs.SetString("json_history", history_data.ToString());

        if (StaticData.newLevel){
			StaticData._levels_total++;
			PlayerPrefs.SetInt ("levels", StaticData._levels_total);
		}

        // Unless level+1 is a multiple of 80, as after level 79, the chosen level advances and
        // newLevel tells whether the next level has no history yet.
        if((level+1)%80 != 0){
			StaticData._chosen_level++;
            if(history_data["b"+chart]["l"+(level+1)] != null){
				StaticData.newLevel = false;
			} else {
				StaticData.newLevel = true;
				
			}
		}


	}

}
