// Stand-in for the ad service: prints each ad that the game asks for and shows none. Like the
// service, it puts up no banner once the ads are removed (PlayerPrefs "removeads" 1).
using UnityEngine;

public class AdsManager {
	public static readonly AdsManager Instance = new AdsManager();

	void Ask(string ad) { Debug.Log("AdsManager: " + ad); }

	void Banner(string ad) {
		if (PlayerPrefs.GetInt("removeads", 0) != 1) Ask(ad);
	}

	public void ShowSmartBannerAtBottom() { Banner("ShowSmartBannerAtBottom"); }
	public void ShowBannerAtBottom() { Banner("ShowBannerAtBottom"); }
	public void HideBanner() { Ask("HideBanner"); }
	public void ShowInterstitial() { Ask("ShowInterstitial"); }
	public void ShowUnityHeyzappStartapp() { Ask("ShowUnityHeyzappStartapp"); }
	public void ShowUnityAdmobStartapp() { Ask("ShowUnityAdmobStartapp"); }
	public void ShowHeyzappAmobStartapp() { Ask("ShowHeyzappAmobStartapp"); }
	public void ShowRewardedUnityStartappAdmob() { Ask("ShowRewardedUnityStartappAdmob"); }
	public void ShowStartappSplash() { Ask("ShowStartappSplash"); }
}
