// Stand-in for the video-ad service (a plug-in outside this project). It prints one line and plays
// no ad.
using UnityEngine;

public static class Vungle {

	public static void playAd(bool incentivized, string placement) { Engine.Log("video ad: playAd(" + incentivized.ToString().ToLower() + ", \"" + placement + "\")"); }
}
