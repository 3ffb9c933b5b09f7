// Stand-in for the ad service: it shows no ad and logs which one was asked for.
// UnityEngine.Advertisements is only imported by the scripts, so it is an empty namespace.
using UnityEngine;

public class AdsManager
{
	public static AdsManager Instance = new AdsManager ();

	static void Asked (string ad) {
		Debug.Log ("Ad asked for, none shown: " + ad);
	}

	public void ShowInterstitial () { Asked ("ShowInterstitial"); }
	public void LevelPauseddd () { Asked ("LevelPauseddd"); }
	public void LevelClear () { Asked ("LevelClear"); }
	public void HeyzapUnityAdmobfn () { Asked ("HeyzapUnityAdmobfn"); }
	public void Admobfn () { Asked ("Admobfn"); }
}

namespace UnityEngine.Advertisements { }
