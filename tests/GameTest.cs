/*
 * Base for the game tests: the constructor calls Host.Reset, puts static flags back to fixed
 * values, sends console output into a log and boots the game, and Do runs start commands and
 * returns only what they logged. The assembly runs tests one at a time, so no two tests touch this
 * static state at once.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh game, booted as the start boots it, with the log captured.
/// </summary>
public class GameTest {
	readonly StringWriter log = new StringWriter();

	public GameTest() {
		Host.Reset();
		gameConfigs.promoteClickOnce = false;
		gameConfigs.isLoggedinOnFacebook = gameConfigs.haspublishpermissions = false;
		gameConfigs.adMobsCount = 0;
		gameConfigs.adshowenAt = -120;
		NewMenu.showedtimes = 0;
		WebViewTest.ismoreGamesShowing = false;
		PlayGameServices.signedIn = false;
		MotorControl.totalscore = 0;
		Console.SetOut(log);
		Scenes.Boot();
	}

	protected string Do(params string[] lines) {
		// The log length before the commands marks where their own output begins.
		int start = log.ToString().Length;
		foreach (string line in lines) {
			Program.Do(line);
		}
		return log.ToString().Substring(start);
	}

	protected static GameObject Get(string name) {
		return Host.objects.Find(g => g.name == name);
	}

	protected static Vector3 Pos(string name) {
		return Get(name).transform.position;
	}

	protected static void LoadMenu() {
		Application.LoadLevel("new menu");
		Host.Step();
		Host.Step();
	}
}
