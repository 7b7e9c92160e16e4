/*
 * Runs one level as an ordered queue of stages. Start builds stage objects from the level's stage
 * IDs when the first slot has none, then StartLevel hides every check line and activates the front
 * stage. Each StageComplete deactivates and dequeues the front stage, then activates the next one,
 * or declares a win when none remain. The Stars setter updates the HUD and opens the revive panel
 * at zero, while playerWon and playerLost decide which end panel can still show.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour {

	public static GameManager instance;

	public List<Stage> stages;

	[Space]
	[SerializeField]
	GameObject candySetManager;
	[SerializeField]
	ParticleSystem winEffect;

	CameraController cameraController;
	Player player;

	int stars = 3;

	[HideInInspector]
	public bool playerWon;
	[HideInInspector]
	public bool playerLost;

	Spawner[] stageSpawners;
	public int level = 1;

	// Properties
	public int Stars {
		get { return stars; }
		set { 
			stars = value;
			// Negative values change nothing; going from 1 to 0 shows zero stars and then the
			// revive panel.
			if(stars >= 0)
			{
				UIManager.instance.stars.SetActiveStars(stars);
				if(stars <= 0)
				{
					ShowRevive();
				}
			}
		}
	}

	// Singleton.
	void Awake () {
		instance = this;
		if(CandySetManager.instance == null)
			Instantiate(candySetManager);
		cameraController = FindObjectOfType<CameraController>();
		player = FindObjectOfType<Player>();
		// LevelManager.instance must already exist when Awake runs.
		level = LevelManager.instance.currentLevel.levelID;
	}

	void Start()
	{
		if(stages[0].stageGO == null)
		{
			// Each index i reads LevelStagesIDs[i], so that list needs at least stages.Count
			// entries; stage i is placed at x = 50 * i, so the third stage sits at x = 100.
			for (int i = 0; i < stages.Count; i++) {
				GameObject stageToInstantiate = LevelManager.instance.stageAssets[LevelManager.instance.currentLevel.LevelStagesIDs[i]].prefab;
				stages[i] = new Stage(Instantiate(stageToInstantiate,Vector3.right * 50f * i,Quaternion.identity));
			}
		}
		StartLevel();
	}
		

	void StageActivation(Stage stage, bool active)
	{
		// Cached so that ShowRevive stops the spawners of whichever stage was passed here last.
		stageSpawners = stage.stageGO.GetComponentsInChildren<Spawner>();
		for (int i = 0; i < stageSpawners.Length; i++) {
			stageSpawners[i].enabled = active;
		}

		stage.line.gameObject.SetActive(active);

		if(active)
		{
			// Targets stages[0], which matches the stage argument only because callers always pass
			// the front stage.
			cameraController.SetTarget(stages[0].stageGO.transform.position);
			player.GetSpawners(stageSpawners);
		}
		else
		{
			// Removes the front entry, not the argument, so the argument must be stages[0].
			stages.RemoveAt(0);
			StartCoroutine(DisablePopcorn(stage));

			if(stages.Count == 0)
			{
				// Moves the camera 50 units past the last stage, matching the spacing used in
				// Start.
				cameraController.SetTarget(stage.stageGO.transform.position + Vector3.right*10*5f);
			}
		}
	}

	IEnumerator DisablePopcorn(Stage stage)
	{
		yield return new WaitForSeconds(2);
		stage.stageGO.SetActive(false);
	}

	public void StartLevel()
	{
		Stars = 3;
		foreach (Stage stage in stages) {
			stage.line = stage.stageGO.GetComponentInChildren<CheckLine>();
			stage.line.gameObject.SetActive(false);
		}
		StageActivation(stages[0], true);
		UIManager.instance.ShowHUD();
		// Reads the total before any stage is removed.
		UIManager.instance.InitLevelProgress(stages.Count);
		UIManager.instance.CurrentStage = 0;
	}

	public void StageComplete()
	{
		if(stages.Count > 0)
		{
			StageActivation(stages[0], false);
			// The count is checked after the removal, so zero means the last stage just finished.
			if(stages.Count < 1)
			{
				PlayerWon();
			}
			else
			{
				StageActivation(stages[0], true);
			}
			UIManager.instance.CurrentStage += 1;
			SoundManager.instance.StageComplete();
		}
	}

	public void Revive()
	{
		// Call ad reward
        if(FindObjectOfType<Example>())
            FindObjectOfType<Example>().ShowRewardAd(Complete);
	}

	/// <summary>
	/// Callback from the reward ad; the stars and both flags are reset only when complete is true.
	/// </summary>
	void Complete(bool complete)
	{
		if(complete)
		{
			UIManager.instance.ShowHUD();
			Stars = 3;
			playerWon = false;
			playerLost = false;
		}
	}

	public void NextLevel()
	{
		LevelManager.instance.LoadLastLevel();
	}

	public void Reload()
	{
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
	}

	public void LoadMenu()
	{
		SceneManager.LoadScene(0);
	}

	public void PlayerWon()
	{
        // The integer Random.Range(1,6) returns 1 to 5, so the ad shows about one time in five.
        if(Random.Range(1,6) >= 5 && FindObjectOfType<Example>())
            FindObjectOfType<Example>().ShowFullScreenVideoAd();
		if(!playerLost)
		{
			UIManager.instance.ShowWinPanel();
			LevelManager.instance.SaveProgress(Stars);
			playerWon = true;
			winEffect.Play();
			SoundManager.instance.Won();
		}
	}

	public void PlayerLost()
	{
        if(FindObjectOfType<Example>())
            FindObjectOfType<Example>().ShowFullScreenVideoAd();
		if(!playerWon)
		{
			UIManager.instance.ShowLostPanel();
			playerLost = true;
			SoundManager.instance.Lost();
		}
	}

	void ShowRevive()
	{
		// Showing revive panel after popcorn fall down
		if(!playerWon || !playerLost)
		{
			// Runs unless both flags are set; setting playerLost here makes a later PlayerWon skip
			// the win panel.
			UIManager.instance.ShowRevivePanel();
			playerLost = true;
			foreach (Spawner spawner in stageSpawners) {
				spawner.Spawn = false;
			}
		}
	}

	[System.Serializable]
	public class Stage
	{
		public GameObject stageGO;
		[HideInInspector]
		public CheckLine line;

		/// <summary>
		/// The line field stays empty until StartLevel looks up the CheckLine.
		/// </summary>
		public Stage(GameObject newStageGO)
		{
			stageGO = newStageGO;
		}
	}
}
