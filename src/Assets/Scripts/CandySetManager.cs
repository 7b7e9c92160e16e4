/*
 * Each Awake overwrites the static instance with the newest component.
 */
using UnityEngine;

public class CandySetManager : MonoBehaviour {

	public static CandySetManager instance;

	void Awake () {
		instance = this;
	}
}
