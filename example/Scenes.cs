// The engine's part that the scene and prefab files would play: builds each scene and prefab in code, with the
// objects, names and fields that the scripts look up. Art and sounds are placeholders: a sprite name, a clip name.
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Host.RegisterScene("MenuScene", MenuScene);
		Host.RegisterScene("GameScene", GameScene);
		Host.RegisterScene("SelectLevelScene", () => Make("Menu").AddComponent<BackToMenu>());
		Host.RegisterPrefab("Ball", Ball);
		Host.RegisterPrefab("PauseMenu", PauseMenu);
		Host.RegisterScene("TutorialScene", TutorialScene);
		Host.RegisterPrefab("TutorialBall", TutorialBall);
	}

	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.position = new Vector3(x, y, 0);
		return g;
	}

	static UISprite Sprite(GameObject g, string spriteName, int width = 100, int height = 100)
	{
		UISprite s = g.AddComponent<UISprite>();
		s.spriteName = spriteName;
		s.width = width;
		s.height = height;
		return s;
	}

	static UILabel Label(GameObject g, string text = "")
	{
		UILabel l = g.AddComponent<UILabel>();
		l.text = text;
		return l;
	}

	static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	static AudioClip[] Clips(string name, int count)
	{
		AudioClip[] clips = new AudioClip[count];
		for (int i = 0; i < count; i++) clips[i] = Clip(name + i);
		return clips;
	}

	// The bang and pause buttons stand pressed while idle: BangButton, PauseButton and HexObject set it back.
	static ButtonPressed Toggle(GameObject g, string pressedSprite, string normalSprite)
	{
		Sprite(g, pressedSprite);
		ButtonPressed b = g.AddComponent<ButtonPressed>();
		b.pressed = true;
		b.pressedSprite = pressedSprite;
		b.normalSprite = normalSprite;
		return b;
	}

	static void MenuScene()
	{
		GameObject sound = Make("Sound");
		SoundPlayer player = sound.AddComponent<SoundPlayer>();
		player.music = sound.AddComponent<AudioSource>();
		player.sound = sound.AddComponent<AudioSource>();
		player.musicClip = Clip("music");
		player.clicks = Clips("click", 4);
		player.bonuses = Clips("bonus", 4);
		player.bang = Clip("bang");
		player.hole = Clip("hole");
		player.voltage = Clip("voltage");
		player.coin = Clip("coin");
		Make("Language").AddComponent<WordsSelectLanguage>();
		Make("Loader").AddComponent<Test>();
		Sprite(Make("Exit"), "exit").gameObject.AddComponent<ButtonExit>();
		Make("ExitWithPopup").AddComponent<ExitWithPopup>();
		Make("PerSize").AddComponent<PerSize>();
	}

	static void GameScene()
	{
		Make("Camera").AddComponent<Camera>().orthographicSize = 1;
		GameObject root = Make("UI Root");
		root.AddComponent<UIRoot>().activeHeight = 1280;
		root.AddComponent<Screenshot>();
		Sprite(Make("Top", root), "bar_top", 720, 160);
		Sprite(Make("Bottom", root), "bar_bottom", 720, 120);
		Sprite(Make("Left", root), "bar_left", 24, 1280);
		Sprite(Make("Right", root), "bar_right", 24, 1280);

		GameObject generator = Make("Generator");
		BallGenerator balls = generator.AddComponent<BallGenerator>();
		balls.scoreLabel = Label(Make("Score", root));
		for (int column = 1; column <= 7; column++)
			for (int row = 1; row <= 7; row++)
			{
				GameObject cell = Make("Border" + column + "_" + row, generator);
				Sprite(cell, "border");
				BorderScript border = cell.AddComponent<BorderScript>();
				border.column = column;
				border.row = row;
			}
		SelectedDestructor destructor = Make("Destructor").AddComponent<SelectedDestructor>();

		GameObject bang = Make("BangButton", root, 0.5f, -1);
		Toggle(bang, "bang", "bang_armed");
		bang.AddComponent<BangButton>().label = Label(Make("BangLabel", bang));
		GameObject shake = Make("Shake", root, -0.5f, -1);
		Sprite(shake, "shake");
		shake.AddComponent<AddForceButton>().destro = destructor;
		GameObject pause = Make("Pause", root, 0.5f, 1);
		Toggle(pause, "pause", "pause_open");
		pause.AddComponent<PauseButton>();
		Sprite(Make("NextLevel", root), "next").gameObject.AddComponent<NextLevelButton>();

		foreach (string name in new[] { "BSave", "BShare", "BFace" })
			Sprite(Make(name, root), name).gameObject.AddComponent<TakePhoto>();
		Make("_Gallery").AddComponent<ImagePickerInterface>();
		GameObject diffusion = Make("_Diffusion");
		diffusion.AddComponent<Diffusion>();
		diffusion.AddComponent<SharingIOS>();
	}

	// A ball's root, scaled so that its circle just meets its neighbours, spacing world units apart.
	static GameObject BallRoot(string name, string spriteName, float spacing)
	{
		GameObject root = Make(name);
		Sprite(root, spriteName, (int)GlobalVariables.size * 2, (int)GlobalVariables.size * 2);
		root.AddComponent<CircleCollider2D>().radius = GlobalVariables.size - 2;
		root.AddComponent<Rigidbody2D>().gravityScale = 2;
		float scale = spacing / 2 / (GlobalVariables.size - 2);
		root.transform.localScale = new Vector3(scale, scale, 1);
		return root;
	}

	// Neighbouring balls on the board are 0.25 world units apart (BallGenerator.step).
	static GameObject Ball()
	{
		GameObject root = BallRoot("Ball", "ball0", 0.25f);
		GameObject sprite = Make("Sprite", root);
		sprite.AddComponent<HexObject>();
		sprite.AddComponent<DestroyDaddy>();
		Sprite(sprite, "stars3", 200, 200).enabled = false;
		Label(sprite).enabled = false;
		return root;
	}

	static GameObject PauseMenu()
	{
		GameObject menu = Make("PauseMenu");
		Sprite(Make("Close", menu), "close").gameObject.AddComponent<ClosePauseMenuButton>();
		Sprite(Make("Menu", menu), "menu").gameObject.AddComponent<BackToMenu>();
		GameObject music = Make("Music", menu);
		ButtonPressed musicButton = Toggle(music, "music_off", "music_on");
		music.AddComponent<MusicOffButton>().myButton = musicButton;
		GameObject musicVolume = Make("MusicVolume", menu);
		musicVolume.AddComponent<SetMusicVolume>().me = musicVolume.AddComponent<UIScrollBar>();
		GameObject soundVolume = Make("SoundVolume", menu);
		soundVolume.AddComponent<SetSoundVolume>().me = soundVolume.AddComponent<UIScrollBar>();
		return menu;
	}

	// Tutorial cells: rows RowStep apart, columns half a border step apart, so that neighbours are RowStep apart.
	const float RowStep = 0.15f;

	static void TutorialScene()
	{
		GameObject generatorObject = Make("Generator");
		TutorialGenerator generator = generatorObject.AddComponent<TutorialGenerator>();
		TutorialLocator locator = generatorObject.AddComponent<TutorialLocator>();
		TutorialDestructor destructor = generatorObject.AddComponent<TutorialDestructor>();
		locator.verticalBorders = new Transform[8];
		for (int i = 0; i < 8; i++)
			locator.verticalBorders[i] = Make("Row" + i, generatorObject, 0, (i - 3.5f) * RowStep).transform;
		locator.horizontalBorders = new Transform[5];
		for (int i = 0; i < 5; i++)
			locator.horizontalBorders[i] = Make("Column" + i, generatorObject, (i - 2) * RowStep * Mathf.Sqrt(3), 0).transform;
		generator.locator = locator;
		GameObject sample = TutorialBall();
		sample.name = "Sample";
		generator.sample = sample;

		GameObject tips = Make("TutorialTips");
		TutorialScenario scenario = tips.AddComponent<TutorialScenario>();
		scenario.mainLabel = Label(Make("Tip", tips));
		scenario.skip = Label(Make("Skip", tips));
		destructor.controller = generator;
		destructor.scenario = scenario;

		GameObject bang = Make("BangButton", null, 0.5f, -1);
		Toggle(bang, "bang_lit", "bang");
		bang.AddComponent<TutorialBangScript>().scenario = scenario;
		GameObject shake = Make("Shake", null, -0.5f, -1);
		Sprite(shake, "shake");
		shake.AddComponent<TutorialForce>().scenario = scenario;

		GameObject markerObject = Make("Marker");
		Sprite(markerObject, "center");
		TutorialMarker marker = markerObject.AddComponent<TutorialMarker>();
		marker.coorderX = Make("CoordX", null, -0.6f, 0);
		marker.coorderX2 = Make("CoordX2", null, 0.6f, 0);
		marker.coorderY = Make("CoordY", null, 0, -0.6f);
		marker.coorderY2 = Make("CoordY2", null, 0, 0.6f);
		marker.trigger = Sprite(Make("Arrow"), "arrow");
		marker.trigger.enabled = false;
		marker.button = bang.transform;
		marker.generator = generator;
		scenario.marker = marker;

		GameObject pointerObject = Make("Pointer", null, 1, 0);
		Sprite(pointerObject, "pointer");
		TutorialPointer pointer = pointerObject.AddComponent<TutorialPointer>();
		pointer.generator = generator;
		pointer.scenario = scenario;
		pointer.marker = marker;
		scenario.pointer = pointer;
	}

	static GameObject TutorialBall()
	{
		GameObject root = BallRoot("TutorialBall", "ball2", RowStep);
		root.AddComponent<OnBang>();
		GameObject sprite = Make("Sprite", root);
		sprite.AddComponent<TutorialHexObject>();
		Sprite(sprite, "ex1", 200, 200).enabled = false;
		return root;
	}
}
