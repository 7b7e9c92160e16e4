/*
 * Stores the spawner array it is handed, replacing any earlier one.
 */
using UnityEngine;

public class Player : MonoBehaviour {

	public Spawner[] spawners;

	public void GetSpawners(Spawner[] stageSpawners) { spawners = stageSpawners; }
}
