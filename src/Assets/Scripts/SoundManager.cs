/*
 * Sets a static instance on Awake and plays one clip for each of stage complete, win and loss.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public static SoundManager instance;

	public AudioSource stageComplete, won, lost;

	void Awake () {
		instance = this;
	}

	public void StageComplete() { stageComplete.Play(); }
	public void Won() { won.Play(); }
	public void Lost() { lost.Play(); }
}
