/*
 * Switches between four panels, shows a row of stars and keeps stage progress on a slider, with a
 * static instance set on Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIManager : MonoBehaviour {

	public static UIManager instance;

	public StarsBar stars;
	public GameObject hud, winPanel, lostPanel, revivePanel;
	public Slider progress;

	public int CurrentStage {
		// The int cast truncates, so a slider value of 2.7 reads as stage 2.
		get { return (int)progress.value; }
		set { progress.value = value; }
	}

	void Awake () {
		instance = this;
	}

	public void InitLevelProgress(int stages) { progress.maxValue = stages; }

	public void ShowHUD() { ShowPanel(hud); }
	public void ShowWinPanel() { ShowPanel(winPanel); }
	public void ShowLostPanel() { ShowPanel(lostPanel); }
	public void ShowRevivePanel() { ShowPanel(revivePanel); }

	void ShowPanel(GameObject panel)
	{
		foreach (GameObject p in new[] { hud, winPanel, lostPanel, revivePanel }) {
			p.SetActive(p == panel);
		}
	}

	[System.Serializable]
	public class StarsBar
	{
		public GameObject[] images;

		public void SetActiveStars(int count)
		{
			for (int i = 0; i < images.Length; i++) {
				// A count of 2 lights the first two images and hides the rest.
				images[i].SetActive(i < count);
			}
		}
	}
}
