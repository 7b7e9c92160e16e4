/*
 * Has no members; attaching it adds only the component type itself.
 */
using UnityEngine;

public class CheckLine : MonoBehaviour {
}
