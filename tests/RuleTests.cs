/*
 * Checks the rules the jobs rely on: config values in LoadXML, ad pacing, the menu-count gate, the
 * badge count, strip limits, rate and achievement levels, and GUI fitting.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the jobs rest on.
/// </summary>
public class RuleTests : GameTest {
	[Fact]
	public void ConfigIsReadIntoLoadXML() {
		Assert.True(LoadXML.ForMobile);
		Assert.Equal(120, LoadXML.AdmobTimer);
		Assert.Equal(3, LoadXML.AdmobMaxReq);
		Assert.Equal("racer", LoadXML.newgamename);
		Assert.Equal(new[] { "chartboost" }, LoadXML.MENUfs);
		Assert.Equal(new[] { "admob", "rate", "promo" }, LoadXML.LEVELCOMPLETEfs);
	}

	[Fact]
	public void AdMobWaitsForItsTimerThenGivesWayToChartboostAndNoAdsStopsBoth() {
		Assert.Contains("AdmobAd.LoadInterstitialAd", Do("call runActions ingame 1"));
		Assert.DoesNotContain("AdmobAd", Do("call runActions ingame 1"));
		for (int i = 1; i <= 3; i++) {
			Time.time += 121;
			Assert.Contains("AdmobAd.LoadInterstitialAd", Do("call runActions ingame 1"));
		}
		Time.time += 121;
		string log = Do("call runActions ingame 1");
		Assert.DoesNotContain("AdmobAd", log);
		Assert.Contains("ChartboostAndroid.showInterstitial", log);
		PlayerPrefs.SetString(gameEnum.NoAds, "true");
		Assert.DoesNotContain("Interstitial", Do("call runActions ingame 1"));
	}

	[Fact]
	public void ChartboostShowsOnlyAfterTheMenuShowedMoreThanTwice() {
		LoadMenu();
		Assert.DoesNotContain("showInterstitial", Do("call runActions menu 1"));
		LoadMenu();
		Assert.Contains("showInterstitial", Do("call runActions menu 1"));
		PlayerPrefs.SetString(gameEnum.NoAds, "true");
		Assert.DoesNotContain("showInterstitial", Do("call runActions menu 1"));
	}

	[Fact]
	public void BadgeCountsNewNamesAndSkipsANameAlreadyListed() {
		PlayerPrefs.SetString("newgamename", "a_b_c_d");
		LoadMenu();
		Assert.Equal("m4", Get("moregames").guiTexture.texture.name);
		Assert.Equal("ms4", Get("moregamesSm").guiTexture.texture.name);
		PlayerPrefs.SetString("newgamename", "a_b_c_d_e_f");
		LoadMenu();
		Assert.Equal("m5", Get("moregames").guiTexture.texture.name);
		PlayerPrefs.SetString("newgamename", "speedracers");
		LoadMenu();
		Assert.Equal("m1", Get("moregames").guiTexture.texture.name);
	}

	[Fact]
	public void StripScrollsBySwipeAndAxisWithinItsRangeAndLFalseStopsTheTiles() {
		Do("swipe 100");
		Assert.Equal(-0.5, Pos("strip").x, 3);
		Do("swipe 1000");
		Assert.Equal(-1.265463f, Pos("strip").x);
		Do("swipe -1000");
		Assert.Equal(0, Pos("strip").x);
		Host.Axis(-1);
		Host.Step();
		Host.Axis(0);
		Assert.Equal(-0.1, Pos("strip").x, 3);
		Do("send LevelSelect LFalse");
		Assert.DoesNotContain("Loaded level", Do("tap L1"));
	}

	[Fact]
	public void RatePromptOnlyOnItsLevelsAndAchievementsOnlyForClearedLevels() {
		string log = Do("tap L1", "wait 3.1", "finish 3 80 00:50");
		Assert.DoesNotContain("askToRate", log);
		Assert.Contains("unlockAchievement achievement_level_1", log);
		Assert.DoesNotContain("achievement_level_2", log);
		Assert.True(Get("three").active);
	}

	[Fact]
	public void FindAndFitSizesToTheTextureAndScreenTheSameEachTime() {
		Screen.width = 640;
		Rect first = GUIUtils.FindAndFit("L1").pixelInset;
		Rect second = GUIUtils.FindAndFit("L1").pixelInset;
		Screen.width = 1280;
		Assert.Equal(new Rect(-24, -16, 48, 32), first);
		Assert.Equal(first, second);
	}
}
