/*
 * Loads the base JSON text and one level asset per index into StaticData once per run, taking
 * indices 0 to 13 from the v2 array when a first_version preference exists.
 */
using UnityEngine;

public class MainSettingsManager : MonoBehaviour {

	public TextAsset json_block_base;
	public TextAsset[] json_block_levels;
    public TextAsset[] json_block_levels_v2;

    void Start () {
        if (StaticData.gameHasStared){
            return;
        }
        
        int count = json_block_levels.Length;

        // SaveManager.Load writes first_version when no save exists; this branch needs
        // json_block_levels_v2 to hold at least 14 entries, while the level count still comes from
        // json_block_levels.
        if (PlayerPrefs.HasKey ("first_version")){
            for (int i = 0; i < 14; i++){
				StaticData.GameJSON_levels.Add(i, json_block_levels_v2[i]);
            }
            for (int i = 14; i < count; i++){
				StaticData.GameJSON_levels.Add(i, json_block_levels[i]);
            }
        } else {
            for (int i = 0; i < count; i++){
				StaticData.GameJSON_levels.Add(i, json_block_levels[i]);
            }
        }
		StaticData.GameJSON = json_block_base.text;
	}
	
}
