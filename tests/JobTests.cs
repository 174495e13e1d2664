/*
 * Plays each job through Program.Do commands such as tap, call, key, send, wait and finish, then
 * checks the logged output and the state of named objects. Every test begins from GameTest's fresh
 * boot, and a check that text is absent covers only the output of the commands in that Do call.
 */
using RacingGameKit;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job, driven through the start's commands.
/// </summary>
public class JobTests : GameTest {
	/// <summary>
	/// Boot stores 'false' defaults and 'alloldgames', sets sleepTimeout to -1 and counts one menu
	/// showing; a second boot keeps a NoAds value already set.
	/// </summary>
	[Fact]
	public void BootSeedsMissingKeysKeepsItselfAndOpensTheMenu() {
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.Bike5UnLocked));
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.NoAds));
		Assert.Equal("alloldgames", PlayerPrefs.GetString("oldgames"));
		Assert.Equal(-1, Screen.sleepTimeout);
		Assert.Equal(1, NewMenu.showedtimes);
		Assert.Contains("Loaded level garage 3", Do("tap L1"));
		Assert.True(gameConfigs.mee);
		Assert.NotNull(GameObject.Find("gameConfigs"));

		PlayerPrefs.SetString(gameEnum.NoAds, "true");
		Scenes.Boot();
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.NoAds));
	}

	/// <summary>
	/// Complete and fail pages show the native layout, menu and in-game pages hide it, and the shop
	/// page only logs Action_shop_4; with ForMobile false no Flurry event is logged.
	/// </summary>
	[Fact]
	public void PageActionsRunAndSetTheNativeLayout() {
		string log = Do("call runActions levelcomplete 3");
		Assert.Contains("AdmobAd.LoadInterstitialAd", log);
		Assert.Contains("RateMe.askToRate", log);
		Assert.NotNull(GameObject.Find("PromoSet(Clone)"));
		Assert.Contains("FlurryAndroid.logEvent LevelComplete 3", log);
		Assert.Contains("MainActivity.showLayout", log);
		Assert.Contains("MainActivity.showLayout", Do("call runActions levelfail 3"));
		Assert.Contains("MainActivity.hideLayout", Do("call runActions menu 1"));
		Assert.Contains("MainActivity.hideLayout", Do("call runActions ingame 2"));
		log = Do("call runActions shop 4");
		Assert.Contains("FlurryAndroid.logEvent Action_shop_4", log);
		Assert.DoesNotContain("Layout", log);

		LoadXML.ForMobile = false;
		Assert.DoesNotContain("Flurry", Do("call runActions menu 1"));
	}

	/// <summary>
	/// The first escape loads exit.html; the second only closes that view.
	/// </summary>
	[Fact]
	public void BackKeyOpensTheExitPageOrClosesTheOpenView() {
		Assert.Contains("LoadURL file:///android_asset/exit.html", Do("key escape"));
		Assert.True(WebViewTest.ismoreGamesShowing);
		Assert.DoesNotContain("LoadURL", Do("key escape"));
		Assert.False(WebViewTest.ismoreGamesShowing);
	}

	/// <summary>
	/// Rate, buy and promo each open once; once gameConfigs.mee is disabled, rate and buy open
	/// again but promo does not.
	/// </summary>
	[Fact]
	public void LinksOpenOnceUntilResetAllWhichKeepsThePromoFlag() {
		Assert.Contains("OpenURL market://details?id=com.calvivia.bikeracing2014pro", Do("call rateUs"));
		Assert.DoesNotContain("OpenURL", Do("call rateUs"));
		Assert.Contains("OpenURL market://details", Do("call buyPro"));
		Assert.DoesNotContain("OpenURL", Do("call buyPro"));
		Assert.Contains("OpenURL market://details?id=com.example.promo", Do("call promoUs"));
		Assert.DoesNotContain("OpenURL", Do("call promoUs"));
		gameConfigs.mee.enabled = false;
		Assert.Contains("OpenURL", Do("call rateUs"));
		Assert.Contains("OpenURL", Do("call buyPro"));
		Assert.DoesNotContain("OpenURL", Do("call promoUs"));
	}

	/// <summary>
	/// While the more-games view is open a tile tap loads nothing, until hidWebView is called.
	/// </summary>
	[Fact]
	public void MoreGamesViewIgnoresTapsUntilHidden() {
		Assert.Contains("LoadURL file:///android_asset/moregames.html", Do("call moreGames"));
		Assert.DoesNotContain("Loaded level", Do("tap L1"));
		WebViewTest.mee.hidWebView();
		Assert.Contains("Loaded level garage 3", Do("tap L1"));
	}

	/// <summary>
	/// Booted badges read 'm1' and 'ms1'; the tap clears them to 'm', stores
	/// 'alloldgames_somegame_racer', and a menu reload leaves both plain.
	/// </summary>
	[Fact]
	public void MoreGamesButtonsBadgeNewGamesAndClearThemOnClick() {
		Assert.Equal("m1", Get("moregames").guiTexture.texture.name);
		Assert.Equal("ms1", Get("moregamesSm").guiTexture.texture.name);
		Assert.Contains("moregames.html", Do("tap moregames"));
		Assert.Equal("m", Get("moregames").guiTexture.texture.name);
		Assert.Equal("alloldgames_somegame_racer", PlayerPrefs.GetString("oldgames"));
		LoadMenu();
		Assert.Equal("m", Get("moregames").guiTexture.texture.name);
		Assert.Equal("ms", Get("moregamesSm").guiTexture.texture.name);
	}

	/// <summary>
	/// Tile L3 selects level 3 and sets the rank panel's nextno to 4.
	/// </summary>
	[Fact]
	public void TappingATilePicksItsLevelAndLoadsTheGarage() {
		Assert.Contains("Loaded level garage 3", Do("tap L3"));
		Assert.Equal(3, BikeSelection.levelselected);
		Assert.Equal(4, Get("RankPanel").GetComponent<Inlevelrank>().nextno);
	}

	[Fact]
	public void WinningStoresProgressFillsThePanelAndItsButtonsWork() {
		Do("tap L3", "wait 3.1");
		string log = Do("finish 1 500 01:23", "wait 7");
		Assert.Equal(4, PlayerPrefs.GetInt("currentLevel"));
		Assert.Equal(4, mynewmeu.levelstoopen);
		Assert.Equal(4, BikeSelection.levelselected);
		Assert.Equal("500", Get("lscore").guiText.text);
		Assert.Equal("01:23", Get("ltime").guiText.text);
		Assert.Equal(25, Get("lscore").guiText.fontSize);
		Assert.True(Get("one").active);
		Assert.False(Get("two").active);
		Assert.Equal(0, Pos("RankPanel").x);
		Assert.Contains("RateMe.askToRate", log);
		Assert.Contains("submitScore leaderboard_total_score 500", log);
		Assert.Contains("authenticate", Do("tap leaderboard"));
		Assert.Contains("showLeaderboard", Do("tap leaderboard"));
		Assert.Contains("showAchievements", Do("tap achvmnt"));
		Assert.Contains("Loaded level garage 3", Do("tap next level"));
		Assert.Equal(5, Get("RankPanel").GetComponent<Inlevelrank>().nextno);
	}

	[Fact]
	public void LosingShowsThePanelAtOnceAndKeepsProgress() {
		Do("tap L2", "wait 3.1", "finish 4 100 02:00", "wait 0.4");
		Assert.Equal(0, Pos("RankPanel").x);
		Assert.True(Get("four").active);
		Assert.False(Get("five").active);
		Assert.False(PlayerPrefs.HasKey("currentLevel"));
		Assert.Equal(2, BikeSelection.levelselected);
		Assert.Equal("100", Get("fscore").guiText.text);
		Assert.Contains("Loaded level garage 3", Do("wait 4.2", "tap retry"));
		Do("wait 3.1", "finish 5 100 02:00", "wait 0.4");
		Assert.True(Get("five").active);
		Assert.Contains("Loaded level new menu", Do("tap store"));
		Assert.Equal(2, mynewmeu.numbers);
	}

	[Fact]
	public void SettingsSlideInToggleTheSoundIconAndSlideOutOnBack() {
		Do("send Msettings Checking", "wait 1.6");
		Assert.Equal(0.09, Pos("off").y, 3);
		Assert.Equal(0.53, Pos("back").y, 3);
		Do("tap off");
		Assert.Equal("on", Get("off").guiTexture.texture.name);
		Do("tap off");
		Assert.Equal("off", Get("off").guiTexture.texture.name);
		Assert.Contains("SendMessage MenuChecking has no receiver!", Do("tap back", "wait 1.1"));
		Assert.Equal(-1.5, Pos("settings").x, 3);
		Assert.Equal(0.54, Pos("title").y, 3);
	}

	[Fact]
	public void PauseStopsTimeAfterTheSlideAndCloseReplayHomeLeaveIt() {
		Do("tap L1", "wait 2.1", "tap pause");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Assert.False(Get("FINISH").audio.enabled);
		Assert.False(Get("Player").audio.enabled);
		Do("wait 0.3");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, Pos("Pausemenu").x, 3);
		float pausedAt = Time.time;
		Do("wait 1");
		Assert.Equal(pausedAt, Time.time);
		Do("tap pause", "tap CLOSE", "wait 0.3");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Assert.True(Get("Player").audio.enabled);
		Assert.Equal(2, Pos("Pausemenu").x, 3);
		Do("key escape", "wait 0.3", "key escape");
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("Loaded level garage 3", Do("tap REPLAY"));
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("Loaded level new menu", Do("wait 2.1", "tap pause", "wait 0.3", "tap HOME"));
		Assert.Equal(4, mynewmeu.numbers);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void CrashCameraFollowsTheRagdollForThreeSeconds() {
		Do("tap L1", "wait 2.1", "send Camera Check1", "wait 0.2");
		Race_Camera camera = Get("Camera").GetComponent<Race_Camera>();
		Assert.Equal("Root", camera.target.gameObject.name);
		Assert.Equal(0, camera.GameCameraSettings.RotationDamping);
		Assert.True(camera.DynamicFOVSettings.Enabled);
		Do("wait 3");
		Assert.Equal("_CameraTarget", camera.target.gameObject.name);
		Assert.Equal(2, camera.GameCameraSettings.RotationDamping);
	}

	[Fact]
	public void FacebookButtonLogsInOnceAndPostsOnceUntilResetAll() {
		Do("tap L1", "wait 3.1", "finish 1 500 01:00", "wait 7");
		string log = Do("tap fb");
		Assert.Contains("Facebook.login", log);
		Assert.Contains("posted: I have scored 500 points!", log);
		Assert.DoesNotContain("Facebook", Do("tap fb"));
		gameConfigs.resetAll();
		log = Do("tap fb");
		Assert.DoesNotContain("Facebook.login", log);
		Assert.Contains("Facebook.post", log);
	}
}
