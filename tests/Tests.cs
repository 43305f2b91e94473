/*
 * xUnit tests drive the game through Host as console lines would, clearing saved prefs and
 * rebuilding the objects before each test. Helper properties read the saved level, gravity and
 * Init prefs, the ad plugin's call log and the pause state.
 */
using UnityEngine;
using Xunit;
using static UnityEngine.Application;
using static UnityEngine.PlayerPrefs;

public class Tests {
	Dictionary<string, GameObject> all;
	string Prefs => $"{GetInt("level")} {GetString("isGravity")} {GetString("Init")}";
	/// <summary>
	/// This relies on AdMobPlugin being Menu's first component, because Build adds it before Menu.
	/// </summary>
	string AdLog => ((AdMobPlugin)all["Menu"].components[0]).log;
	(bool, bool, float) Paused => (all["Pause"].activeSelf, all["Start"].activeSelf, Time.timeScale);
	void Do(params string[] lines) { foreach (var line in lines) Host.Line(all, line); }
	public Tests() { DeleteAll(); all = Host.Build(); }

	[Fact]
	public void ChoicesAreSavedKeptByALaterLaunchAndDeletedByC() {
		Assert.Equal("1 false true", Prefs);
		Do("Level2", "tilt");
		// Building again without DeleteAll acts as a later launch, so the saved prefs must still
		// be there.
		Host.Build();
		Assert.Equal("2 true true", Prefs);
		Do("Level1", "touch");
		Assert.Equal("1 false true", Prefs);
		Do("C");
		// After C, missing keys read as 0 and "", so the level is followed by two empty fields.
		Assert.Equal("0  ", Prefs);
	}

	[Fact]
	public void ButtonsLoadScenesOpenLinksQuitMoveAndPause() {
		Do("Level2", "StartGame");
		Assert.Equal("Level2", loadedLevelName);
		Do("Back");
		Assert.Equal("Start", loadedLevelName);
		Do("More");
		loadedLevelName = null;
		Do("Restart", "Website");
		Assert.Equal(("More", "http://www.gamestudio.example/"), (loadedLevelName, openedURL));
		Do("Reviews", "setting");
		Assert.Contains("itunes.apple.com", openedURL);
		Assert.True(quit);
		all["box"].transform.position = new Vector3(5, 2, 0);
		Do("back", "Pause");
		Assert.Equal(new Vector3(10, 2, 0), all["box"].transform.position);
		Assert.Equal((0.3587029f, 0.3733687f), (all["setting"].transform.position.x, all["StartGame"].transform.position.x));
		Assert.Equal((false, true, 0f), Paused);
		Do("Start");
		Assert.Equal((true, false, 1f), Paused);
	}

	[Fact]
	public void BannerAtStartInterstitialAt70SecondsNoneAfterOnDisable() {
		var banner = "CreateBanner ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX;RequestAd;ShowBanner;RequestInterstitial;";
		// 69 seconds must not show the interstitial; the extra second reaches 70.
		Do("69");
		Assert.DoesNotContain("Interstitial", AdLog);
		Do("1");
		Assert.Equal(banner + "ShowInterstitial;", AdLog);
		all = Host.Build();
		all["Menu"].SendMessage("OnDisable");
		Do("70");
		Assert.Equal(banner, AdLog);
	}
}
