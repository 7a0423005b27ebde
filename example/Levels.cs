using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The game's two levels, built as the scene files would: objects with their components, tags,
/// layers and inspector values. Textures, materials, clips, skins and prefabs are blank
/// placeholders with names. The menu stands in front of its camera at x = 100; the court is
/// around the origin.
/// </summary>
public static class Levels
{
	public static void Register()
	{
		Engine.RegisterLevel(0, () => Obj("Splash").AddComponent<testChart>());
		Engine.RegisterLevel(1, Game);
	}

	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, Transform parent = null)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static Texture2D Tex(string name) => new Texture2D(name);
	static List<Texture2D> Texs(params string[] names) => names.Select(Tex).ToList();
	static Material Mat(string name) => new Material(name);
	static AudioClip Clip(string name, float length = 0.5f) => new AudioClip(name, length);

	static Renderer Show(GameObject go, Material material)
	{
		var r = go.AddComponent<Renderer>();
		r.material = material;
		return r;
	}

	static Collider Box(GameObject go, float w, float h, float d)
	{
		var c = go.AddComponent<Collider>();
		c.size = new Vector3(w, h, d);
		return c;
	}

	static TextMesh Text(GameObject go)
	{
		var t = go.AddComponent<TextMesh>();
		t.text = "";
		return t;
	}

	static AudioSource Source(GameObject go) => go.AddComponent<AudioSource>();

	static GUISkin Skin() => new GUISkin();

	/// <summary>A menu button: a box the menu camera sees, with its ButtonsId.</summary>
	static ButtonsId Button(string name, int id, string mode, float x, float y, float z, GameObject buttons, Transform parent)
	{
		var go = Obj(name, x, y, z, parent);
		Show(go, Mat(name));
		Box(go, 1.4f, 0.8f, 0.2f);
		var b = go.AddComponent<ButtonsId>();
		b.id = id;
		b.Mode = mode;
		b.buttons = buttons;
		return b;
	}

	static void Game()
	{
		var bmGO = Obj("ButtonManipulator");
		bmGO.tag = "ButtonsManipulator";
		var bm = bmGO.AddComponent<ButtonManipulator>();
		bm.provisionalGo = new List<GameObject>();

		// Menu camera, and the menu in front of it.
		var menuCam = Obj("MenuCamera", 100, 0, -10);
		menuCam.tag = "MainCamera";
		menuCam.AddComponent<Camera>();
		Source(menuCam);
		bm.audioList = menuCam.AddComponent<AudioListener>();
		bm.channelCount = 4;
		bm.clips = new[] { Clip("click"), Clip("button"), Clip("coins"), Clip("notEnough"), Clip("menuMusic", 60) };
		bm.skin1 = Skin();
		bm.enableSoundInGame = Tex("soundOff");
		bm.disableSoundInGame = Tex("soundOn");

		var menu = Obj("Menu", 100, 0, 0);
		menu.AddComponent<Animation>();
		bm.entireMenu = menu;
		var m = menu.transform;
		string[] top = { "Challenges", "Options", "Credits", "Rate", "OtherGame", "Appnext", "Facebook", "Twitter", "Exit" };
		int[] topIds = { 1, 2, 3, -300, 1911, 1912, 4, -13, -14 };
		for (int i = 0; i < top.Length; i++) Button(top[i], topIds[i], "", -7 + 1.6f * i, 4, 0, bmGO, m);
		string[] second = { "ChallengesBack", "CreditsBack", "OptionsBack", "AwardsBack", "ModeBack", "OptionNext", "OptionPrev" };
		int[] secondIds = { -4, -5, -6, -7, -8, -20, -21 };
		for (int i = 0; i < second.Length; i++) Button(second[i], secondIds[i], "", -7 + 1.6f * i, 3, 0, bmGO, m);
		var easy = Button("Easy", -1, "", -7, 2, 0, bmGO, m);
		var normal = Button("Normal", -2, "", -5.4f, 2, 0, bmGO, m);
		var pro = Button("Pro", -3, "", -3.8f, 2, 0, bmGO, m);
		foreach (var d in new[] { easy, normal, pro }) { d.buttonOn = Mat(d.name + "On"); d.buttonOff = Mat(d.name + "Off"); }
		bm.easyGo = easy.gameObject; bm.normalGo = normal.gameObject; bm.proGo = pro.gameObject;
		Button("Play", -9, "", -2.2f, 2, 0, bmGO, m);
		Button("Continue", -10, "", -0.6f, 2, 0, bmGO, m);
		var two = Button("TwoPlayers", -11, "", 1, 2, 0, bmGO, m);
		two.renderer.enabled = false;
		two.collider.enabled = false;
		bm.twoPLayersGO = two.gameObject;

		// Challenges 30 to 46; every one but 30 sits behind a lock of its line's price.
		int[] lineOf = { 2, 2, 2, 3, 3, 3, 4, 4, 4, 5, 5, 5, 6, 6, 6, 7 };
		for (int id = 30; id <= 46; id++) {
			float x = -7 + 1.6f * ((id - 30) % 6), y = 1 - (id - 30) / 6;
			Button("Challenge" + id, id, "", x, y, 0, bmGO, m);
			if (id > 30) {
				int n = id - 30;
				Button("Lock" + n, 10, "buyButton" + n, x, y, -1, bmGO, m).idLineToPay = lineOf[n - 1];
			}
		}

		// The three dialogs, each a backing with its buttons in front.
		GameObject Dialog(string name, float x)
		{
			var d = Obj(name, x, -3.2f, -2, m);
			Show(d, Mat(name));
			Box(d, 4.2f, 2, 0.2f);
			return d;
		}
		bm.areYouSure = Dialog("BuyDialog", -5.2f);
		bm.yesButton = Button("Yes", 0, "yes", -1, -0.3f, -1, bmGO, bm.areYouSure.transform).gameObject;
		bm.noButton = Button("No", 0, "no", 1, -0.3f, -1, bmGO, bm.areYouSure.transform).gameObject;
		bm.notEnought = Dialog("NotEnoughDialog", -0.6f);
		bm.noNotEnought = Button("ItsOk", 0, "itsOk", 0, -0.3f, -1, bmGO, bm.notEnought.transform).gameObject;
		bm.areYouSureExit = Dialog("ExitDialog", 4);
		bm.yesButtonExit = Button("YesExit", 0, "yesExit", -1, -0.3f, -1, bmGO, bm.areYouSureExit.transform).gameObject;
		bm.noButtonExit = Button("NoExit", 0, "noExit", 1, -0.3f, -1, bmGO, bm.areYouSureExit.transform).gameObject;

		// Coins and the walls.
		var coins = Obj("Coins", -6, -4.5f, 1, m);
		bm.coinsGo = coins;
		coins.AddComponent<Coins>();
		var coinText = Obj("CoinText", -6, -4.5f, 0, m);
		Text(coinText);
		coinText.AddComponent<CoinText>().coins = coins;

		var modeWall = Obj("ModeWall", 0, 0, 2, m);
		Show(modeWall, Mat("modeWall"));
		var modeGO = Obj("ModeChange", 0, 0, 2, m);
		var mc = modeGO.AddComponent<ModeChange>();
		mc.buttonsManipulator = bmGO;
		mc.modeWall = modeWall;
		mc.mainVsTxt = Tex("versusWall"); mc.mainMiddleVsTxt = Tex("middleVersusWall"); mc.MiddleTour = Tex("middleTourWall");
		mc.MiddleSolo = Tex("middleWall"); mc.mainWaveVs = Tex("waveVersusWall"); mc.WaveSolo = Tex("waveWall");
		mc.Tournament = Tex("tournamentWall"); mc.Final = Tex("finalWall"); mc.Pts = Tex("30ptsWall");
		bm.modeChangeWall = modeGO;

		bm.optionWall = Obj("OptionWall", 4, 0, 2, m);
		Show(bm.optionWall, Mat("optionWall"));
		bm.optionList = Texs("options1", "options2", "options3", "options4");

		// The score screen: ScoreManipulator texts, laid out by ScoreShowsPos.
		var screen = Obj("ScoreScreen", 0, -2, 3, m).transform;
		ScoreManipulator Score(string name, int id)
		{
			var go = Obj(name, 0, 0, 0, screen);
			Text(go);
			var s = go.AddComponent<ScoreManipulator>();
			s.id = id;
			s.buttonGO = bmGO;
			return s;
		}
		var mode = Score("ScoreMode", 0); var diff = Score("ScoreDiff", 1); var score = Score("ScoreScore", 2);
		var perfects = Score("ScorePerfects", 3); var time = Score("ScoreTime", 4); var coinsEarned = Score("ScoreCoins", 5);
		var result = Score("ScoreResult", 6); var vs = Score("ScoreVs", 10); var enemy = Score("ScoreEnemy", 11);
		Score("ScoreTimeP2", 20); Score("ScorePerfectsP2", 21);
		foreach (var s in new[] { coinsEarned, result, enemy }) s.vsScoreSombra = vs.gameObject;
		bm.scoreGO = coinsEarned.gameObject;

		var shows = Obj("ScoreShowsPos", 0, 0, 0, screen).AddComponent<ScoreShowsPos>();
		shows.buttons = bmGO;
		GameObject Anchor(string name, float x, float y) => Obj(name, x, y, 0, screen);
		shows.mode = mode.gameObject; shows.modePos = Anchor("ModePos", -2, 1); shows.modePos2 = Anchor("ModePos2", -3, 1);
		shows.diff = diff.gameObject; shows.diffPos = Anchor("DiffPos", -2, 0.5f); shows.diffPos2 = Anchor("DiffPos2", -3, 0.5f);
		shows.score = score.gameObject; shows.scorePos = Anchor("ScorePos", -2, 0); shows.scorePos2 = Anchor("ScorePos2", -3, 0);
		shows.perfects = perfects.gameObject; shows.perfectsPos = Anchor("PerfectsPos", -2, -0.5f); shows.perfectsPos2 = Anchor("PerfectsPos2", -3, -0.5f);
		shows.time = time.gameObject; shows.timePos = Anchor("TimePos", -2, -1); shows.timePos2 = Anchor("TimePos2", -3, -1);
		shows.coins = coinsEarned.gameObject; shows.coinsPos = Anchor("CoinsPos", -2, -1.5f); shows.coinsPos2 = Anchor("CoinsPos2", -3, -1.5f);

		void Face(string name, int id, List<Texture2D> textures, float x)
		{
			var go = Obj(name, x, 1, 0, screen);
			Show(go, Mat(name));
			var f = go.AddComponent<ChangeCharacterVs>();
			f.id = id; f.happySadList = textures; f.buttons = bmGO; f.score = result.gameObject; f.mode = modeGO;
		}
		Face("PlayerFace", 0, Texs("playerFace", "playerVsFace", "player1Face"), 1);
		Face("RivalResultFace", 1, Texs("johnnyWins", "johnnyLoses", "emmaWins", "emmaLoses", "lennyWins", "lennyLoses",
			"nickWins", "nickLoses", "markWins", "markLoses", "michaelWins", "michaelLoses"), 2);
		Face("RivalPortrait", 2, Texs("johnnyPortrait", "emmaPortrait", "lennyPortrait", "nickPortrait", "markPortrait"), 3);

		// Firework comes after the score texts it reads.
		var fireworks = Obj("Fireworks", 0, 2, 3, m);
		var fw = fireworks.AddComponent<Firework>();
		fw.fireworks = Engine.Prefab("FireworksEffect");
		fw.pos = fireworks.transform;
		fw.score = result.gameObject;
		fw.cheers = Clip("cheers", 3); fw.boo = Clip("boo", 2);
		fw.cameraInMenu = menuCam;
		bm.fireworks = fireworks;

		Obj("SetReso").AddComponent<SetReso>();

		Court(bm, bmGO, coins);
	}

	/// <summary>The court: ButtonManipulator's scene, shown only during a round.</summary>
	static void Court(ButtonManipulator bm, GameObject bmGO, GameObject coins)
	{
		var court = Obj("Court");
		bm.scene = court;
		var c = court.transform;
		bm.hoopMaterials = new List<Material> { Mat("hoopRed"), Mat("hoopBlue") };
		bm.courtMaterials = new List<Material> { Mat("courtWood"), Mat("courtStreet"), Mat("courtNight") };
		bm.courtMaterials2 = new List<Material> { Mat("linesWood"), Mat("linesStreet"), Mat("linesNight") };

		var hoop1 = Obj("Hoop1", 0, 3, 14, c); hoop1.tag = "Hoop1";
		var hoop2 = Obj("Hoop2", 0, 3, -14, c); hoop2.tag = "Hoop2";
		var stands1 = Obj("Stands1", 0, 2, 18, c); Source(stands1);
		var stands2 = Obj("Stands2", 0, 2, -18, c); Source(stands2);
		foreach (var hoop in new[] { hoop1, hoop2 }) { Show(hoop, Mat("hoop")); hoop.AddComponent<Animation>(); }
		var net = Clip("net"); var good = Clip("cheer", 2); var plaf = Clip("rim");
		Collider[] Colliders(int id, GameObject hoop)
		{
			var trigger = Obj("HoopTrigger" + (id + 1), 0, -0.3f, 0, hoop.transform);
			var t = trigger.AddComponent<HoopTrigger>();
			t.id = id; t.hoop1 = hoop1; t.hoop2 = hoop2; t.coins = coins;
			t.animationList = new List<string> { "@NetSwing", "@NetShake" };
			t.net = net; t.good = good; t.tribunaOne = stands1; t.tribunatwo = stands2;
			Source(trigger);
			var box = Box(trigger, 0.5f, 0.2f, 0.5f);
			var rim = Obj("Rim" + (id + 1), 0, 0, 0, hoop.transform);
			rim.AddComponent<SoundHoop>().plaf = plaf;
			Source(rim);
			return new[] { box, Box(rim, 0.6f, 0.1f, 0.6f) };
		}
		bm.colliderHoop1 = Colliders(0, hoop1).ToList();
		bm.colliderHoop2 = Colliders(1, hoop2).ToList();

		var floor2 = Obj("CourtLines", 0, 0, 0, c); Show(floor2, Mat("lines"));
		var floor = Obj("CourtFloor", 0, 0, 0, c); Show(floor, Mat("floor"));
		GameObject Prefab(string name, Material material = null)
		{
			var p = Engine.Prefab(name);
			if (material != null) Show(p, material);
			return p;
		}
		bm.assets = new List<GameObject> { hoop1, hoop2, floor2, floor,
			Prefab("CrowdMiddleA"), Prefab("CrowdMiddleB"), Prefab("CrowdHoop2A"), Prefab("CrowdHoop2B"), Prefab("CrowdHoop1"),
			Prefab("Table1"), Prefab("Table2"), Obj("Table1Pos", 6, 0, 12, c), Obj("Table2Pos", 6, 0, -12, c) };
		bm.crowdPositions = new List<Transform> { Obj("CrowdMiddlePos", -9, 1, 0, c).transform,
			Obj("CrowdHoop2Pos", 0, 1, -17, c).transform, Obj("CrowdHoop1Pos", 0, 1, 17, c).transform };

		// Five spots in an arc round each hoop; listPos1[5] is mid-court.
		float[][] arc = { new[] { -6f, 4 }, new[] { -4.5f, 7 }, new[] { 0f, 8 }, new[] { 4.5f, 7 }, new[] { 6f, 4 } };
		bm.listPos1 = arc.Select((p, i) => Obj("Spot1_" + i, p[0], 1.5f, 14 - p[1], c).transform).ToList();
		bm.listPos1.Add(Obj("MidCourt", 0, 1.5f, 0, c).transform);
		bm.listPos2 = arc.Select((p, i) => Obj("Spot2_" + i, -p[0], 1.5f, p[1] - 14, c).transform).ToList();
		bm.posVs1 = Obj("RivalPos1", 3, 0, 10, c);
		bm.posVs2 = Obj("RivalPos2", -3, 0, -10, c);

		var timer = Obj("CourtTimer", -8, 5, 0, c);
		Text(timer);
		timer.AddComponent<Timer3D>();

		// The rival, whose material the round paints with the chosen face.
		bm.rivelMtl = Mat("rival");
		var rival = Prefab("Rival", bm.rivelMtl);
		rival.AddComponent<LookMeVs>();
		bm.rivalVs = rival;
		bm.markTxt = Tex("mark"); bm.emmaTxt = Tex("emma"); bm.johnnyTxt = Tex("johnny");
		bm.lennyTxt = Tex("lenny"); bm.nickTxt = Tex("nick"); bm.michaelTxt = Tex("michael");

		// The game camera, with its HUD, hands, ball preview and the shoot zone below the view's centre.
		var cam = Prefab("GameCamera");
		cam.tag = "CameraInGame";
		cam.AddComponent<Camera>();
		var hud = cam.AddComponent<Hud>();
		cam.AddComponent<LookHoop>();
		var hands = Obj("Hands", 0, -1, 1, cam.transform);
		Show(hands, Mat("hands"));
		var preview = Obj("BallPreview", 0.5f, -1, 1, cam.transform);
		preview.tag = "BallPreview";
		Show(preview, Mat("simpleBall"));
		var zone = Obj("ShootZone", 0, -2, 2, cam.transform);
		zone.layer = 11;
		Box(zone, 3, 2, 0.5f);
		var ball = Prefab("Ball", Mat("simpleBall"));
		ball.layer = 9;
		Box(ball, 0.24f, 0.24f, 0.24f);
		hud.hands = hands;
		hud.ball = ball;
		hud.simpleBall = Mat("simpleBall");
		hud.specialBall = Mat("specialBall");
		hud.skin1 = bm.skin1; hud.skin2 = Skin(); hud.skin3 = Skin();
		hud.skin3.button.normal.background = hud.exitInGame = Tex("exit");
		hud.clips = new[] { Clip("countdown", 5), Clip("whistle", 1) };
		hud.cover = Tex("cover"); hud.cover1024 = Tex("cover1024"); hud.cover800 = Tex("cover800");
		hud.GetPrepared = Tex("getPrepared"); hud.shootTxt = Tex("shoot"); hud.perfectTxt = Tex("perfect");
		hud.goodTxt = Tex("good"); hud.ouchTxt = Tex("ouch"); hud.bar = Tex("bar"); hud.accuracyBar = Tex("accuracyBar");
		hud.pauseOn = Tex("pauseOn"); hud.pauseOff = Tex("pauseOff");
		hud.disableSoundInGame = Tex("soundOn"); hud.enableSoundInGame = Tex("soundOff");
		bm.cameraInGame = cam;
		court.SetActiveRecursively(false);
	}
}
