/*
 * Moves this object straight to a given position, with no smoothing.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {

	public void SetTarget(Vector3 target) { gameObject.transform.position = target; }
}
