// Stand-in for the AdMob plugin: no ad network; it prints and logs each call.
using UnityEngine;

public class AdMobPlugin : MonoBehaviour {
	public enum AdSize { BANNER }
	public static event Action InterstitialLoaded;
	public string log = "";
	void Log(string call) { print(call); log += call + ";"; }
	public void CreateBanner(string adUnitId, AdSize size, bool top, string interstitialId, bool test) => Log("CreateBanner " + adUnitId);
	public void RequestAd() => Log("RequestAd");
	public void ShowBanner() => Log("ShowBanner");
	public void RequestInterstitial() { Log("RequestInterstitial"); InterstitialLoaded?.Invoke(); }
	public void ShowInterstitial() => Log("ShowInterstitial");
}
