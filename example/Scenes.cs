/*
 * Builds in code the objects that each scene would hold. Boot creates the gameConfigs object with
 * its four components, registers Build as Host's scene builder and steps two frames. Host later
 * calls Build with each loaded level name: "new menu" gives the menu and any other name gives the
 * race. Obj places an object at a screen-fraction position under an optional parent. Gui adds a
 * GUITexture using the shared button texture, centred on that position. Positions outside 0 to 1
 * start off screen.
 */
using RacingGameKit;
using UnityEngine;

/// <summary>
/// What Unity's scenes would hold: the objects of the boot, menu and race scenes, named as the
/// scripts look them up, with the Inspector fields that the scripts read.
/// </summary>
public static class Scenes {
	/// <summary>
	/// One texture shared by every Gui object; each inset is computed from its 96 by 64 size.
	/// </summary>
	static Texture2D button = new Texture2D(96, 64) { name = "button" };

	/// <summary>
	/// Puts up the boot scene and runs it until the menu's scripts have started.
	/// </summary>
	public static void Boot() {
		// Set before any frame, so a level requested during the boot frames can be built.
		Host.BuildScene = Build;
		GameObject boot = new GameObject("gameConfigs");
		boot.AddComponent<LoadXML>();
		boot.AddComponent<WebViewTest>();
		boot.AddComponent<Analytics>();
		boot.AddComponent<gameConfigs>();
		// A level requested in a frame is built at the end of that Step, and its scripts get Start
		// only on the next Step, hence two frames.
		Host.Step();
		Host.Step();
	}

	static void Build(string level) {
		if (level == "new menu") {
			Menu();
		} else {
			Race();
		}
	}

	static void Menu() {
		new GameObject("NewMenu").AddComponent<NewMenu>();
		GameObject strip = Obj("strip", 0, 0);
		// Ten level buttons, 0.2 apart, under the strip. L1 sits at 0.1, L3 at 0.5 and L10 at 1.9,
		// so only L1 to L5 fall within the screen width while the strip is at 0.
		for (int i = 1; i <= 10; i++) {
			Gui("L" + i, 0.1f + 0.2f * (i - 1), 0.3f, strip);
		}
		Gui("lbox", 0.5f, 0.55f);
		Gui("lMOREGAMES", 0.9f, 0.08f);
		LevelSelect levels = new GameObject("LevelSelect").AddComponent<LevelSelect>();
		levels.swipecontrol = strip;
		levels.speed = 0.25f;

		GameObject panel = Obj("settings", 0, 0);
		Gui("sett", 0.5f, 0.9f, panel);
		Gui("content", 0.5f, 0.7f, panel);
		Gui("moref", 0.5f, -1.5f, panel);
		Gui("fb", 0.7f, 1.5f, panel);
		Gui("back", 0.05f, -1, panel);
		Msettings settings = new GameObject("Msettings").AddComponent<Msettings>();
		settings.Menu = new GameObject("Menu");
		settings.lsettings = panel;
		settings.mtitle = Obj("title", 0.5f, 0.8f);
		settings.on = new Texture2D(96, 64) { name = "on" };
		settings.off1 = new Texture2D(96, 64) { name = "off" };
		// The off button is given the same Texture2D instance as settings.off1.
		Gui("off", 0.3f, 1.5f, panel).texture = settings.off1;

		Gui("moregames", 0.9f, 0.7f).gameObject.AddComponent<moregamesBtn>();
		Gui("moregamesSm", 0.1f, 0.9f).gameObject.AddComponent<moregamesBtnSm>();
	}

	static void Race() {
		// Tagged so that FindWithTag("Player") finds it.
		GameObject player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<AudioSource>();
		player.AddComponent<MotorControl>();
		new GameObject("FINISH").AddComponent<AudioSource>();
		GameObject target = new GameObject("_CameraTarget");
		// "Root" is a child of an object named as Instantiate names a clone of a prefab called
		// ragdoll.
		Obj("Root", 0, 0, new GameObject("ragdoll(Clone)"));

		GameObject camera = new GameObject("Camera");
		camera.AddComponent<Race_Camera>().target = target.transform;
		camera.AddComponent<Mycamera>().AirEffect = new GameObject("AirEffect");
		Gui("pause", 0.95f, 0.92f);
		// At x 2 the pause menu starts off screen to the right. Its children's positions are
		// relative to it.
		GameObject pauseMenu = Obj("Pausemenu", 2, 0);
		Gui("PAUSE", 0.5f, 0.8f, pauseMenu);
		Gui("CLOSE", 0.3f, 0.5f, pauseMenu);
		Gui("HOME", 0.5f, 0.5f, pauseMenu);
		Gui("REPLAY", 0.7f, 0.5f, pauseMenu);
		Gui("more gam", 0.5f, 0.3f, pauseMenu);

		GameObject panel = Obj("RankPanel", -2, 0);
		// The panel is kept inactive while Inlevelrank and its fields are set. This defers
		// Inlevelrank's Awake until SetActive(true) at the end, when every field is filled.
		panel.SetActive(false);
		Inlevelrank rank = panel.AddComponent<Inlevelrank>();
		// With levelselected 1 this gives 2.
		rank.nextno = BikeSelection.levelselected + 1;
		rank.Levelcomp = Obj("Levelcomp", 0, 0, panel);
		rank.Levelfail = Obj("Levelfail", 0, 0, panel);
		rank.lscore = Obj("lscore", 0.6f, 0.25f, panel).AddComponent<GUIText>();
		rank.ltime = Obj("ltime", 0.75f, 0.25f, panel).AddComponent<GUIText>();
		rank.fscore = Obj("fscore", 0.6f, 0.25f, panel).AddComponent<GUIText>();
		rank.ftime = Obj("ftime", 0.75f, 0.25f, panel).AddComponent<GUIText>();
		rank.one = Medal("one", panel);
		rank.two = Medal("two", panel);
		rank.three = Medal("three", panel);
		rank.four = Medal("four", panel);
		rank.five = Medal("five", panel);
		Gui("lc", 0.5f, 0.9f, panel);
		Gui("lfail", 0.5f, 0.9f, panel);
		Gui("sidedecor", 0.05f, 0.8f, panel);
		Gui("sidedecorf", 0.95f, 0.8f, panel);
		Gui("postionorb", 0.3f, 0.75f, panel);
		Gui("achvmnt", -0.2f, 0.5f, panel);
		Gui("leaderboard", -0.2f, 0.35f, panel);
		Gui("fb", 1.2f, 0.5f, panel);
		Gui("next level", 0.8f, -0.2f, panel);
		Gui("more", 0.5f, 0.45f, panel);
		Gui("retry", 0.2f, -0.2f, panel);
		Gui("home", 0.85f, 0.65f, panel);
		Gui("money", 0.75f, -0.2f, panel);
		Gui("time", 0.6f, -0.2f, panel);
		Gui("store", 0.5f, -0.2f, panel);
		panel.SetActive(true);
	}

	static GameObject Obj(string name, float x, float y, GameObject parent = null) {
		GameObject g = new GameObject(name);
		// With no parent, parent?.transform is null, so the object has no parent.
		g.transform.parent = parent?.transform;
		g.transform.localPosition = new Vector3(x, y, 0);
		return g;
	}

	static GUITexture Gui(string name, float x, float y, GameObject parent = null) {
		GUITexture gui = Obj(name, x, y, parent).AddComponent<GUITexture>();
		gui.texture = button;
		// Centres the texture on the position: 96 by 64 gives an inset of (-48, -32, 96, 64).
		gui.pixelInset = new Rect(-button.width / 2, -button.height / 2, button.width, button.height);
		return gui;
	}

	static GUITexture Medal(string name, GameObject panel) {
		GUITexture medal = Gui(name, 0.5f, 0.75f, panel);
		// Medals start inactive, so GameObject.Find skips them until they are switched on.
		medal.gameObject.SetActive(false);
		return medal;
	}
}
