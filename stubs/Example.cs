// Stand-in for the ad service's script: no ad is shown, and a rewarded ad counts as watched.
using UnityEngine;

public class Example : MonoBehaviour
{
	public void ShowRewardAd(System.Action<bool> onComplete) => onComplete(true);
	public void ShowFullScreenVideoAd() { }
}
