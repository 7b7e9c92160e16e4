/*
 * Keeps the level list and current level, saves stars, and reloads scene 1 at the last saved
 * level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour {

	public static LevelManager instance;

	public Level[] levels;
	public StageAsset[] stageAssets;
	public Level currentLevel;
	int lastLevel;

	void Awake () {
		instance = this;
	}

	public void SaveProgress(int stars)
	{
		currentLevel.stars = stars;
		// With one-based IDs, saving ID 1 sets lastLevel to 1, so levels[1] loads next; the final
		// level's ID fails this test and changes nothing.
		if(currentLevel.levelID < levels.Length)
			lastLevel = currentLevel.levelID;
	}

	public void LoadLastLevel()
	{
		currentLevel = levels[lastLevel];
		SceneManager.LoadScene(1);
	}

	[System.Serializable]
	public class Level
	{
		public int levelID;
		public int[] LevelStagesIDs;
		public int stars;
	}

	[System.Serializable]
	public class StageAsset
	{
		public GameObject prefab;
	}
}
