// The scenes as the Unity editor would have saved them: each object with the fields that its
// scripts use, windows and result panels hidden at first.
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// These twenty names become twenty styles in the same order. Indexes 0 to 9 are plain, 10 to
	/// 19 are locked variants, and each empty entry gives a style with an empty name. No style in
	/// this list gets a background texture, because none is given a size.
	/// </summary>
	static readonly string[] heroStyles = { "Chanter", "Hunter", "Exorcist", "Archangel", "Demigod", "Martyr", "Cherub", "Spirit", "Paladin", "Random",
		"Chanter_Locked", "Martyr_Locked", "Cherub_Locked", "", "Archangel_Locked", "", "Demigod_Locked", "", "", "Paladin_Locked" };

	/// <summary>
	/// Host calls this through Engine.buildScene for each scene it loads. A name other than the
	/// three below builds only the sound pool, and only when the pool is not already there.
	/// </summary>
	public static void Build(string name)
	{
		// The persistent sound pool comes with the first scene and stays.
		if (!GameObject.Find("_HoldAll")) HoldAll();
		switch (name)
		{
			case "MainMenu": MainMenuScene(); break;
			case "PlayerSelect": PlayerSelectScene(); break;
			case "Game": GameScene(); break;
		}
	}

	static void HoldAll()
	{
		sfx sound = Add<sfx>("_HoldAll");
		sound.menuMusic = (AudioClip)Resources.Load("Music/Menu", typeof(AudioClip));
		// Both audio groups become their own inactive root objects, not children of _HoldAll. Sfx
		// allows 16 channels at full volume and Background allows 2 at half volume.
		sound.audioGroups = new[] { Group("Sfx", 16, 1f), Group("Background", 2, 0.5f) };
	}

	/// <summary>A prefab: inactive, so only its live instances wake.</summary>
	static audioGroup Group(string name, int channels, float volume)
	{
		audioGroup group = Add<audioGroup>(name, null, false);
		group.groupName = name;
		group.maxAudioChannels = channels;
		group.groupVolume = volume;
		return group;
	}

	static void MainMenuScene()
	{
		MainMenu menu = Add<MainMenu>("MainMenu");
		menu.mainBG = Add<UI2DSprite>("mainBG");
		menu.start = Button("start", "Start");
		menu.champions = Button("champions", "Champions");
		menu.options = Button("options", "Options");
		menu.quit = Button("quit", "Quit");
		menu.optionWindow = Sprite("optionWindow", "OptionWindow", null, false).gameObject;
		// Toggle puts all three toggles, under the hidden option window, in group 1, so when
		// Host's toggle command turns one on, UIToggle turns the other two off.
		menu.first = Toggle("first", menu.optionWindow);
		menu.second = Toggle("second", menu.optionWindow);
		menu.third = Toggle("third", menu.optionWindow);
		menu.errorWindow = Sprite("errorWindow", "ErrorWindow", null, false).gameObject;
	}

	static void PlayerSelectScene()
	{
		PlayerSelect select = Add<PlayerSelect>("PlayerSelect");
		select.blankStyle = Style("");
		select.buttonStyle = heroStyles.Select(n => Style(n)).ToArray();
		select.topFrame = Style("TopFrame", 1024, 164);
		select.FG_VS = Style("FG_VS", 960, 880);
		select.BGStyle = Style("BG");
		select.startButton = Style("Ready", 400, 150);
	}

	static void GameScene()
	{
		PlayerController hero = Character<PlayerController>("hero", -3f);
		hero.endPos = Obj("endPos").transform;
		hero.endPos.position = new Vector3(2f, 0f, 0f);
		// EnemyController strikes once its ready time reaches this value. With frames fixed at
		// 0.02 seconds, that gives the player about 15 frames after the signal, give or take float
		// rounding.
		hero.toBeat = 0.3f;
		hero.enemy = Character<EnemyController>("enemy", 3f);
		// The enemy reads player in its own Start to get its animator controller, so this link
		// must exist before the first frame, which building the scene here ensures.
		hero.enemy.player = hero;
		hero.score = Label("score");
		hero.hint = Label("hint", null, false);
		hero.leftStat = Label("leftStat", null, false);
		hero.rightStat = Label("rightStat", null, false);
		hero.leftBubble = Label("leftBubble", Sprite("bubbleL", "Bubble", null, false).gameObject);
		hero.rightBubble = Label("rightBubble", Sprite("bubbleR", "Bubble", null, false).gameObject);
		// Each call fills seven of hero's fields through out parameters and returns that side's
		// hidden panel, so the L and R sets never share objects.
		hero.leftButtons = Results("L", out hero.playL, out hero.charL, out hero.menuL, out hero.highL, out hero.scorL, out hero.bestL, out hero.curL);
		hero.rightButtons = Results("R", out hero.playR, out hero.charR, out hero.menuR, out hero.highR, out hero.scorR, out hero.bestR, out hero.curR);
		hero.impact = Sprite("impact", "Impact", null, false).gameObject;
		hero.unlock = Add<UITweener>("unlock");
		// The portrait starts with an empty sprite name, which Host's screen print skips. The
		// unlock test expects Chanter_N here after an unlocking win, and an empty name otherwise.
		hero.portraitUnlock = Sprite("portraitUnlock", "", hero.unlock.gameObject);
		hero.rateThis = Add<Rating>("rating");
		// The rating test expects this bundle id in the market link that opens when the player
		// rates.
		hero.rateThis.androidBundle = "com.example.duel";
		hero.rateThis.ratingPrompt = Sprite("ratingPrompt", "RatePrompt", null, false).gameObject;
		// This Animator has no controller, so Host prints the scroll only once its show flag is
		// set.
		Obj("scroll").AddComponent<Animator>();
	}

	/// <summary>A duelist: its script, an Animator and three sound channels.</summary>
	static T Character<T>(string name, float x) where T : Component
	{
		T script = Add<T>(name);
		script.gameObject.AddComponent<Animator>();
		// EnemyController.Start loads its ready, attack and weapon clips into sources 0, 1 and 2,
		// so its indexing needs all three.
		for (int i = 0; i < 3; i++) script.gameObject.AddComponent<AudioSource>();
		script.transform.position = new Vector3(x, 0f, 0f);
		return script;
	}

	/// <summary>
	/// Any side other than "L" gets the right panel's name. Child names carry the side, as in playL
	/// or menuR.
	/// </summary>
	static GameObject Results(string side, out UIButton play, out UIButton characters, out UIButton menu, out UISprite high, out UISprite current, out UILabel best, out UILabel cur)
	{
		GameObject panel = Obj(side == "L" ? "leftButtons" : "rightButtons", null, false);
		play = Button("play" + side, "PlayAgain", panel);
		characters = Button("char" + side, "Characters", panel);
		menu = Button("menu" + side, "Menu", panel);
		high = Sprite("high" + side, "HighScore", panel);
		current = Sprite("scor" + side, "ThisScore", panel);
		best = Label("best" + side, panel);
		cur = Label("cur" + side, panel);
		return panel;
	}

	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject obj = new GameObject(name);
		if (parent) obj.transform.parent = parent.transform;
		obj.SetActive(active);
		return obj;
	}

	static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component
	{
		return Obj(name, parent, active).AddComponent<T>();
	}

	static UIButton Button(string name, string sprite, GameObject parent = null)
	{
		UIButton button = Add<UIButton>(name, parent);
		// Sprite names take _N for normal and _A for pressed, so Host prints the start button as
		// "button Start_N".
		button.normalSprite = sprite + "_N";
		button.pressedSprite = sprite + "_A";
		return button;
	}

	static UISprite Sprite(string name, string sprite, GameObject parent = null, bool active = true)
	{
		UISprite widget = Add<UISprite>(name, parent, active);
		widget.spriteName = sprite;
		return widget;
	}

	static UILabel Label(string name, GameObject parent = null, bool active = true) { return Add<UILabel>(name, parent, active); }

	static UIToggle Toggle(string name, GameObject window)
	{
		UIToggle toggle = Add<UIToggle>(name, window);
		toggle.group = 1;
		return toggle;
	}

	static GUIStyle Style(string name, int width = 0, int height = 0)
	{
		GUIStyle style = new GUIStyle { name = name };
		// A width of 0 gives no texture and ignores height, as for Style("BG"). FG_VS gets a 960
		// by 880 texture.
		if (width > 0) style.normal.background = new Texture2D(width, height) { name = name };
		return style;
	}
}
