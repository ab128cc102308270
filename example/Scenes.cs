/*
 * Builds the game's two scenes in code and registers them with Host, which runs one when it loads
 * that index. Each builder creates objects through Obj, Sprite and Animated, sets the fields of
 * the project's components, and links the components to each other. Templates such as stars, the
 * black hole, the Game tree and the buttons' RunObj objects go through Host.Prefab, so only their
 * copies run. Register has to run before Host.Start, because Load calls Scenes[index]. The
 * touchDevice flag it stores is read when Menu is built, not when Register is called.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's two scenes, built in code from the project's classes in place of the engine's scene
/// files. Sprites are blank placeholders with a size; as in the game, a sprite's scale is 320 and
/// its size is in pixels / 320. Positions are screen pixels of a 1024x600 screen, y up.
/// </summary>
public static class Scenes
{
	/// <summary>Builds the Player as on a touch device, with no keyboard script.</summary>
	static bool touchDevice;

	/// <summary>
	/// Clearing first means a second call replaces the scenes instead of appending to them. The
	/// order of the Add calls gives the indices: Splash is 0 and Menu is 1.
	/// </summary>
	public static void Register(bool touch = false)
	{
		// Player reads this flag only when scene 1 is loaded, so the value set before that load is
		// the one that counts.
		touchDevice = touch;
		Host.Scenes.Clear();
		Host.Scenes.Add(Splash);
		Host.Scenes.Add(Menu);
	}

	/// <summary>Scene 0: two logos, the intro animation and the loading bar.</summary>
	static void Splash()
	{
		StartScreenFead splash = Obj("Splash").AddComponent<StartScreenFead>();
		splash.spriteOne = Sprite("Logo one", null, 512, 300, 1, 400, 200);
		splash.spriteTwo = Sprite("Logo two", null, 512, 300, 2, 400, 200);
		splash.Animation = Animated("Intro animation", null, 512, 300, Clip(false, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29));
		// The intro animation starts fully transparent, while the logos keep their default colour.
		splash.Animation.color = Alpha(0);
		splash.LoadingBar = Sprite("Loading bar", null, 512, 100, 3, 400, 20);
	}

	/// <summary>Scene 1: the start menu, the two level pickers and the game.</summary>
	static void Menu()
	{
		// Each level is Level(world, silver, gold, items). MainScript gives one star for
		// finishing, one more for Timer <= Silver and one more for Timer <= Gold, so Gold must be
		// the smaller time. For example, 12 s on the first level gives 2 stars (12 <= 20 but 12 >
		// 8). Only Typ 0 items count toward LevelPoints, so the second level ends after its single
		// white star.
		GameSettings settings = Obj("Game settings").AddComponent<GameSettings>();
		settings.LevelInfo = new List<LevelInfo> {
			Level(0, 20, 8, Item(0, 512, 550), Item(0, 512, 480), Item(1, 850, 400), Item(2, 150, 300)),
			Level(1, 20, 8, Item(0, 800, 400), Item(2, 470, 450)),
			Level(0, 25, 10, Item(0, 512, 550), Item(0, 512, 480), Item(0, 512, 410)),
			Level(1, 25, 10, Item(1, 512, 640), Item(0, 512, 550), Item(0, 512, 480)),
			Level(0, 30, 12, Column()),
			Level(1, 30, 12, Item(0, 512, 550), Item(0, 420, 480), Item(2, 150, 300)),
		};
		// Same size as the 1024x600 screen that Host's Screen reports.
		settings.Size = new Vector2(1024, 600);
		// A template that never runs itself, built at the origin as a 100x100 sprite.
		settings.PlanetSprite = Host.Prefab(Sprite("Planet sprite", null, 0, 0, 0, 100, 100).gameObject).GetComponent<tk2dSprite>();
		settings.ChunkHandler = Obj("Chunks");
		// Placed at (1024, 600), which is the top-right corner in y-up screen pixels.
		settings.anchor = Obj("Anchor", null, 1024, 600).AddComponent<tk2dCameraAnchor>();

		GameObject camera = Obj("Main Camera");
		camera.AddComponent<Camera>();
		MoveCamera pages = camera.AddComponent<MoveCamera>();
		// Digits maps a digit to its sprite id by index, so digit 7 is sprite 17.
		pages.Nr = Digits();
		pages.LevelsOnState = new List<int> { 2, 4, 6 };

		Sprite("Fade", null, 512, 300, 0, 1, 1).gameObject.AddComponent<FeadScript>().FeadedIn = true;

		GameObject music = Obj("Music");
		music.AddComponent<DontDestroi>();
		MusikHandler musik = music.AddComponent<MusikHandler>();
		// MusikHandler.FeadIn picks a clip by index (0 is menu, 1 is game). The source starts at
		// volume 0, so music fades up from silence. At speed 0.5 it reaches full volume after 2 s.
		musik.Musik = new List<AudioClip> { Sound("menu music", 120), Sound("game music", 120) };
		musik.Source = Source(music, null, 0);
		PlaySound sound = music.AddComponent<PlaySound>();
		sound.WhiteStar = new List<AudioClip> { Sound("white star 1"), Sound("white star 2") };
		sound.RedStar = new List<AudioClip> { Sound("red star") };
		sound.Bounse = new List<AudioClip> { Sound("bounce 1"), Sound("bounce 2") };
		sound.WinSound = new List<AudioClip> { Sound("one star"), Sound("two stars"), Sound("three stars"), Sound("fanfare") };
		sound.BlackHoleDead = Sound("sucked in");
		sound.StartSound = Sound("level start");
		sound.StartSound2 = Sound("level start 2");
		// Every Source call adds another AudioSource to the same Music object. Music ends up with
		// six sources: the music source, these four and the black-hole loop.
		sound.ASource = new List<AudioSource> { Source(music, null, 1), Source(music, null, 1), Source(music, null, 1), Source(music, null, 1) };
		// This loop starts silent. ItemScript sets playSound.BlackHoleEffecting while the player
		// is inside a hole's reach.
		sound.BlackHoleEffect = Source(music, Sound("black hole loop", 2), 0);

		NeedMoreStars need = Sprite("Need more stars", null, 512, 300, 50, 300, 100).gameObject.AddComponent<NeedMoreStars>();
		(need.CenterOne, need.ImgOne, need.ImgTwo) = Number("Need", need.gameObject, 0);

		StartMeny meny = Obj("Meny").AddComponent<StartMeny>();
		// The Meny root gets four children: the start menu, both pickers and the Game template.
		meny.Startmeny = StartMenu();
		meny.PickLevel = LevelPicker(pages);
		meny.PickLevel2 = PlanetPicker();
		// Game() returns a prefab, so the game camera, player and GUI stay idle in the menu until
		// a copy of them is made.
		meny.Game = Game();
		// The pickers are switched off only after they are fully built, so the start menu is the
		// only one that shows.
		meny.PickLevel.SetActiveRecursively(false);
		meny.PickLevel2.SetActiveRecursively(false);
	}

	static GameObject StartMenu()
	{
		// The buttons are built at local (0,0) and positioned by MenuButton's anchor and Offcet.
		// The x, y passed here is that offset.
		GameObject menu = Obj("Start menu", null, 512, 300);
		MenuButton<StartButton>("Start button", menu, Anchor(true, true, false, false), 0, 60, 200, 80);
		MenuButton<StartButton2>("Quit button", menu, Anchor(true, true, false, false), 0, -60, 200, 80);
		// Anchor(false, false, true, false) sets Left and also Top. The offset (70, -70) therefore
		// measures inward from the top-left corner.
		MenuButton<Like>("Like button", menu, Anchor(false, false, true, false), 70, -70, 100, 100);

		MoveToInfo info = Obj("Info panel", menu).AddComponent<MoveToInfo>();
		info.Speed = 5;
		// Each KButton is a 100x60 sprite with id 5 at y -240 inside the panel. Only the x values
		// passed here differ between them.
		info.Info = KButton("Info", info, 400);
		info.Options = KButton("Options", info, -400);
		info.Next = KButton("Next", info, 1400);
		info.Reverse1 = KButton("Reverse 1", info, 600);
		info.Back = KButton("Back", info, 1000);
		info.Next2 = KButton("Next 2", info, 2400);
		info.Reverse2 = KButton("Reverse 2", info, 1600);
		info.Reverse3 = KButton("Reverse 3", info, 2600);
		info.Back2 = KButton("Back 2", info, -1000);

		// The figure sits 300 px left of the menu centre.
		PlayerRandomMovment figure = Sprite("Menu figure", menu, -300, 0, 30, 80, 80).gameObject.AddComponent<PlayerRandomMovment>();
		figure.Speed = -100;
		figure.RandomPos = new Vector3(50, 0, 0);
		return menu;
	}

	static KButton KButton(string name, MoveToInfo panel, float x) => Sprite(name, panel.gameObject, x, -240, 5, 100, 60).gameObject.AddComponent<KButton>();

	/// <summary>Pages of level buttons that slide with the page, the slider and the total stars.</summary>
	static GameObject LevelPicker(MoveCamera pages)
	{
		GameObject picker = Obj("Level picker", null, 512, 300);
		// There are three pages with two buttons each. level = state * 2 + i gives 0 to 5,
		// matching the six LevelInfo entries. For example, state 2 with i 1 gives level 5, named
		// "Level 6 button".
		for (int state = 0; state < 3; state++)
		{
			PickLevel page = Obj("Page " + (state + 1), picker).AddComponent<PickLevel>();
			page.State = state;
			for (int i = 0; i < 2; i++)
			{
				int level = state * 2 + i;
				// The first button on a page goes 150 px left of the page centre, the second 150
				// px right.
				tk2dSprite button = Sprite("Level " + (level + 1) + " button", page.gameObject, i == 0 ? -150 : 150, 150, 0, 100, 100);
				button.gameObject.AddComponent<MoveImg>();
				ButtonPickLevel pick = button.gameObject.AddComponent<ButtonPickLevel>();
				pick.Level = level;
				// The three star sprites sit in a row 60 px below the button, 30 px apart.
				pick.ImgStar1 = Sprite("Star 1", button.gameObject, -30, -60, 6, 30, 30);
				pick.ImgStar2 = Sprite("Star 2", button.gameObject, 0, -60, 6, 30, 30);
				pick.ImgStar3 = Sprite("Star 3", button.gameObject, 30, -60, 6, 30, 30);
				(pick.CenterOne, pick.ImgOne, pick.ImgTwo) = Number("Level " + (level + 1), button.gameObject, 0);
				pick.Background = Sprite("Button background", button.gameObject, 0, 0, 7, 110, 110);
			}
		}

		// Value has three entries, one for each of the three pages.
		MoveItem slider = Sprite("Slider", picker, -302, -260, 8, 60, 60).gameObject.AddComponent<MoveItem>();
		slider.CamMove = pages;
		slider.Value = new List<float> { 0, 290, 580 };

		// Total stars sits near the top right of the picker.
		WhatScore score = Obj("Total stars", picker, 380, 250).AddComponent<WhatScore>();
		(score.CenterOne, score.ImgOne, score.ImgTwo) = Number("Total", score.gameObject, 0);
		score.Ett = Sprite("Total digit 1", score.gameObject, -30, 0, 10, 30, 40);
		score.Tva = Sprite("Total digit 2", score.gameObject, 0, 0, 10, 30, 40);
		score.Tre = Sprite("Total digit 3", score.gameObject, 30, 0, 10, 30, 40);

		// Top-left, with an offset of (60, -50).
		MenuButton<ToMeny>("Back button", picker, Anchor(false, false, true, false), 60, -50, 80, 80);
		return picker;
	}

	/// <summary>Pages of planets that slide in and out as the page changes.</summary>
	static GameObject PlanetPicker()
	{
		GameObject picker = Obj("Planet picker", null, 512, 300);
		// Uses the same numbering as the level picker, so planet N and level button N refer to the
		// same level index.
		for (int state = 0; state < 3; state++)
		{
			PickLevel page = Obj("Planet page " + (state + 1), picker).AddComponent<PickLevel>();
			page.State = state;
			for (int i = 0; i < 2; i++)
			{
				int level = state * 2 + i;
				GameObject planet = Obj("Planet " + (level + 1), page.gameObject, i == 0 ? -150 : 150, -100);
				ButtonPickaLevel item = planet.AddComponent<ButtonPickaLevel>();
				// Each planet is linked back to its page's PickLevel.
				item.plevel = page;
				PlanetButtonScore score = planet.AddComponent<PlanetButtonScore>();
				score.LevelNr = level;
				score.ImgSize = new Vector2(60, 60);
				// Every image of a planet goes through Follow, which points its FollowImg at that
				// planet's ButtonPickaLevel.
				score.Planet = Follow(Sprite("Planet " + (level + 1) + " image", planet, 0, 0, 0, 120, 120), item);
				score.sprite1 = Follow(Sprite("Planet " + (level + 1) + " digit", planet, 0, 0, 10, 30, 40), item);
				score.StarOne = Follow(Sprite("Planet star 1", planet, -30, -70, 6, 30, 30), item).gameObject;
				score.StarTwo = Follow(Sprite("Planet star 2", planet, 0, -70, 6, 30, 30), item).gameObject;
				score.StarThree = Follow(Sprite("Planet star 3", planet, 30, -70, 6, 30, 30), item).gameObject;
			}
		}
		return picker;
	}

	/// <summary>
	/// Returns the sprite it was given, so a call can be wrapped around a Sprite call.
	/// </summary>
	static tk2dSprite Follow(tk2dSprite sprite, ButtonPickaLevel item)
	{
		sprite.gameObject.AddComponent<FollowImg>().BPL = item;
		return sprite;
	}

	/// <summary>The Game prefab: the game camera with its GUI, the player, scenery and effects.</summary>
	static GameObject Game()
	{
		GameObject game = Obj("Game");
		GameObject camera = Obj("Game camera", game);
		MainScript main = camera.AddComponent<MainScript>();
		main.AllePartikle = Obj("Particles", game);
		// MainScript.Start copies this object's position into GameHelper.TempLevelStartPos.
		main.TempStartPos = Obj("Debug start", game, 700, 900);
		// The order matters: MainScript instantiates Items[L.Typ], so index 0 must be the white
		// star, 1 the red star and 2 the black hole.
		main.Items = new List<GameObject> { Star("White star", 40), Star("Red star", 41), BlackHole() };

		GameObject gui = Obj("GUI", camera, 512, 300);
		Timer timer = Obj("Timer", gui).AddComponent<Timer>();
		timer.Nr = Digits();
		timer.img1 = Sprite("Time digit 1", timer.gameObject, 380, 260, 10, 30, 40);
		timer.img2 = Sprite("Time digit 2", timer.gameObject, 410, 260, 10, 30, 40);
		timer.img3 = Sprite("Time digit 3", timer.gameObject, 450, 260, 10, 30, 40);
		timer.StartLeft1 = Sprite("Stars left digit 1", timer.gameObject, -15, 260, 10, 30, 40);
		timer.StartLeft2 = Sprite("Stars left digit 2", timer.gameObject, 15, 260, 10, 30, 40);
		timer.StartLeftCenter = Sprite("Stars left centre digit", timer.gameObject, 0, 260, 10, 30, 40);

		// Anchor(false, false, false, true) sets Right and Top. The offset (-60, -60) places the
		// pause button 60 px inward from the top-right corner.
		CheckImgPause pause = GameButton<PauseGame>("Pause button", gui, camera, Anchor(false, false, false, true), -60, -60, 80, 80).gameObject.AddComponent<CheckImgPause>();
		pause.PauseImgWorldOne = 60;
		pause.PauseImgWorldTwo = 61;
		pause.PlayImgWorldOne = 62;
		pause.PlayImgWorldTwo = 63;

		GuiImg2 restart = Sprite("Restart icon", gui, 0, 0, 64, 80, 80).gameObject.AddComponent<GuiImg2>();
		restart.A = Anchor(false, false, true, false);
		restart.Offcet = new Vector2(60, -60);
		restart.ImgSize = new Vector2(80, 80);
		restart.CamPos = camera;
		restart.RunObj = RunObj<Restart>("Restart");

		// A full-screen 1024x600 frame on the game camera, centred on both axes.
		GuiImg frame = Sprite("Frame", camera, 0, 0, 65, 1024, 600).gameObject.AddComponent<GuiImg>();
		frame.CenterX = frame.CenterY = true;
		frame.ImgSize = new Vector2(1024, 600);

		// MainScript calls Hide on this panel in Restart and Sett on it when a level is completed.
		main.LevelDone = LevelDone(gui, camera);

		HelpButton hints = Obj("Hints", gui).AddComponent<HelpButton>();
		hints.sprite = Sprite("Help down", hints.gameObject, 0, 0, 66, 400, 100);
		hints.sprite.gameObject.AddComponent<HelpDown>();
		hints.sprite2 = Sprite("Help left", hints.gameObject, 0, 0, 67, 100, 100);
		hints.sprite2.gameObject.AddComponent<HelpSide>().Left = true;
		hints.sprite3 = Sprite("Help right", hints.gameObject, 0, 0, 68, 100, 100);
		hints.sprite3.gameObject.AddComponent<HelpSide>();

		// The camera follows the player directly. The background holder below follows the same
		// player with a 0.3 damping time.
		Player player = Player(game);
		camera.AddComponent<CamFollow>().Follow = player;

		CamFollowDamp damp = Obj("Background holder", game).AddComponent<CamFollowDamp>();
		damp.Follow = player;
		// The offset (512, 300) is the centre of the 1024x600 screen.
		damp.Offcet = new Vector3(512, 300, 0);
		damp.dampTime = 0.3f;
		tk2dSprite background = Sprite("Background", damp.gameObject, 0, 0, 70, 1280, 750);
		background.gameObject.AddComponent<BackGround>().Img = new Vector2(1280, 750);
		// The background ids are 70 and 71. The levels above use world numbers 0 and 1.
		CheckImg world = background.gameObject.AddComponent<CheckImg>();
		world.ImgWorldOne = 70;
		world.ImgWorldTwo = 71;

		EnemyFly flyer = Obj("Flyer", game).AddComponent<EnemyFly>();
		flyer.gameObject.AddComponent<PralaxImg>();
		flyer.Cam = camera;
		flyer.ASprite = Animated("Flyer sprite", flyer.gameObject, 0, 0, Clip(true, 80, 81));
		flyer.Animations = new List<tk2dSpriteAnimation>();
		// Each of the eight animations has a looping two-frame clip and a one-frame clip. For i =
		// 3 that is frames 86 and 87 plus frame 99, so the eight together cover ids 80 to 103.
		for (int i = 0; i < 8; i++)
			flyer.Animations.Add(Animation(Clip(true, 80 + i * 2, 81 + i * 2), Clip(false, 96 + i)));

		// PralaxImg places the star cloud at GameHelper.GetPara(startPos, 0.5) every LateUpdate.
		Sprite("Star cloud", game, 512, 300, 72, 600, 400).gameObject.AddComponent<PralaxImg>().Value = 0.5f;
		FlyAround comet = Sprite("Circling comet", game, 300, 600, 73, 40, 40).gameObject.AddComponent<FlyAround>();
		comet.Speed = 100;
		comet.RoationSpeed = 90;
		return Host.Prefab(game);
	}

	static Player Player(GameObject game)
	{
		// Clip 0 loops frame 30 and clip 1 plays 31, 32, 30 once. Animated takes the starting
		// sprite id 30 from clip 0. (512, 700) is also the StartPos that Level gives every level.
		tk2dAnimatedSprite sprite = Animated("Player", game, 512, 700, Clip(true, 30), Clip(false, 31, 32, 30));
		GameObject g = sprite.gameObject;
		Player player = g.AddComponent<Player>();
		player.anim = sprite;
		player.GravAcceleration = 300;
		player.DownSpeed = 300;
		player.DirectionSpeed = 300;
		player.SlowDownSpeed = 300;
		g.AddComponent<Rotate>();
		g.AddComponent<MouseSideController2>();
		// Without a keyboard script, a touch build is steered only by the mouse and circle
		// controllers.
		if (!touchDevice) g.AddComponent<KeyBord>();
		g.AddComponent<MouseSideController>();
		MouseCirkle circle = g.AddComponent<MouseCirkle>();
		circle.Img = Host.Prefab(Sprite("Control circle", null, 0, 0, 33, 100, 100).gameObject);
		circle.ScalePos = new Vector2(0.85f, 0.2f);
		AnimationsHandler blink = g.AddComponent<AnimationsHandler>();
		blink.playerAnimation = sprite;
		blink.BlinkMaxMin = new Vector2(2, 5);
		SliderTalk talk = g.AddComponent<SliderTalk>();
		talk.sprite = Sprite("Speech bubble", g, 40, 60, 34, 80, 60);
		// The first bubble id, 34, is the id the speech bubble sprite starts with.
		talk.bubblor = new List<int> { 34, 35, 36 };
		talk.HowOften = 3;
		AddPartikle partikles = g.AddComponent<AddPartikle>();
		// In the particle template, alpha 0 and a disabled PartikleEffect keep it invisible and
		// still. PartikleEffect.Sett raises alpha to 1; once enabled, it drifts up 30 px/s and
		// fades at FeadSpeed 1, so it disables itself after about 1 s.
		tk2dSprite particle = Sprite("Particle", null, 0, 0, 37, 10, 10);
		particle.color = Alpha(0);
		PartikleEffect effect = particle.gameObject.AddComponent<PartikleEffect>();
		effect.enabled = false;
		effect.Drift = new Vector3(0, 30, 0);
		partikles.PartikleImgs = new List<GameObject> { Host.Prefab(particle.gameObject) };
		partikles.randomTimer = new Vector2(0.2f, 0.5f);
		return player;
	}

	/// <summary>The level-done panel: stars, times, the level number and its three buttons.</summary>
	static LevelDoneTimes LevelDone(GameObject gui, GameObject camera)
	{
		// The three rows sit at y 100 (stars), 30 (time), -20 (silver) and -70 (gold). The level
		// number goes at y 160.
		LevelDoneTimes done = Sprite("Level done", gui, 0, 0, 90, 600, 400).gameObject.AddComponent<LevelDoneTimes>();
		GameObject g = done.gameObject;
		done.Nr = Digits();
		done.Stars = Row("Done star", g, 100, 6);
		done.tiden = Row("Done time digit", g, 30, 10);
		done.SilverTid = Row("Silver digit", g, -20, 10);
		done.GuldTid = Row("Gold digit", g, -70, 10);
		done.NewBest = Sprite("New best", g, 200, 30, 91, 100, 40).gameObject;
		WhatLevel level = g.AddComponent<WhatLevel>();
		level.Nr = Digits();
		(level.CenterOne, level.ImgOne, level.ImgTwo) = Number("Level", g, 160);
		done.WL = level;
		// The three buttons share y -150 and are spaced 150 px apart: next on the right, restart
		// in the middle, menu on the left.
		GameButton<NextLevel>("Next button", g, camera, Anchor(true, true, false, false), 150, -150, 120, 60);
		GameButton<RestarB>("Restart button", g, camera, Anchor(true, true, false, false), 0, -150, 120, 60);
		GameButton<GoToMeny>("Menu button", g, camera, Anchor(true, true, false, false), -150, -150, 120, 60);
		return done;
	}

	/// <summary>A one- or two-digit number: the centred digit, then the first and second digits.</summary>
	static (tk2dSprite, tk2dSprite, tk2dSprite) Number(string name, GameObject parent, float y) => (
		Sprite(name + " centre digit", parent, 0, y, 10, 30, 40), Sprite(name + " first digit", parent, -15, y, 10, 30, 40), Sprite(name + " second digit", parent, 15, y, 10, 30, 40));

	/// <summary>
	/// Makes three sprites with the same id at x -40, 0 and 40.
	/// </summary>
	static List<tk2dSprite> Row(string name, GameObject parent, float y, int id) => new List<tk2dSprite> {
		Sprite(name + " 1", parent, -40, y, id, 30, 40), Sprite(name + " 2", parent, 0, y, id, 30, 40), Sprite(name + " 3", parent, 40, y, id, 30, 40) };

	static GameObject Star(string name, int id)
	{
		tk2dSprite star = Sprite(name, null, 0, 0, id, 60, 60);
		// The glow uses id + 2, so the white star (40) gets 42 and the red star (41) gets 43.
		FeadInFeadOutEffect glow = Sprite(name + " glow", star.gameObject, 0, 0, id + 2, 90, 90).gameObject.AddComponent<FeadInFeadOutEffect>();
		glow.Min = 0.3f;
		glow.Max = 1;
		glow.Speed = 1;
		star.gameObject.AddComponent<ItemScript>();
		return Host.Prefab(star.gameObject);
	}

	static GameObject BlackHole()
	{
		tk2dSprite hole = Sprite("Black hole", null, 0, 0, 50, 120, 120);
		for (int i = 0; i < 2; i++)
		{
			// The two rings get DeleyStart 0 and 1.
			BlackHoleImgEffect ring = Sprite("Black hole ring " + (i + 1), hole.gameObject, 0, 0, 51, 200, 200).gameObject.AddComponent<BlackHoleImgEffect>();
			ring.SSpeed = 0.5f;
			ring.ASpeed = 0.5f;
			ring.DeleyStart = i;
			ring.RandomRotation = 360;
		}
		hole.gameObject.AddComponent<ItemScript>();
		return Host.Prefab(hole.gameObject);
	}

	/// <summary>A menu Button that spawns a T when clicked.</summary>
	static Button MenuButton<T>(string name, GameObject parent, IPos anchor, float x, float y, float w, float h) where T : MonoBehaviour
	{
		// The sprite is built at (0,0) with id 4. Button places it from A and Offcet. RunObj is
		// named by removing " button" from the name, so "Start button" becomes "Start".
		Button button = Sprite(name, parent, 0, 0, 4, w, h).gameObject.AddComponent<Button>();
		button.A = anchor;
		button.Offcet = new Vector2(x, y);
		button.ImgSize = new Vector2(w, h);
		button.PressEffect = true;
		button.RunObj = RunObj<T>(name.Replace(" button", ""));
		return button;
	}

	static Button GameButton<T>(string name, GameObject parent, GameObject camera, IPos anchor, float x, float y, float w, float h) where T : MonoBehaviour
	{
		// Works like MenuButton, and also sets CamPos to the game camera.
		Button button = MenuButton<T>(name, parent, anchor, x, y, w, h);
		button.CamPos = camera;
		return button;
	}

	/// <summary>
	/// The object carrying T is made a template, so T does not run here.
	/// </summary>
	static GameObject RunObj<T>(string name) where T : MonoBehaviour
	{
		GameObject g = Obj(name);
		g.AddComponent<T>();
		return Host.Prefab(g);
	}

	/// <summary>
	/// Top is true whenever either top corner is chosen. Bottom is never set, so it stays false.
	/// </summary>
	static IPos Anchor(bool centerX, bool centerY, bool leftTop, bool rightTop) =>
		new IPos { CenterX = centerX, CenterY = centerY, Left = leftTop, Right = rightTop, Top = leftTop || rightTop };

	/// <summary>
	/// Every level gets the same start position, (512, 700).
	/// </summary>
	static LevelInfo Level(int world, float silver, float gold, params LevelItem[] items) => new LevelInfo {
		BackGroundWorldNr = world, StartPos = new Vector3(512, 700, 0), Silver = silver, Gold = gold, Items = new List<LevelItem>(items) };

	/// <summary>Stars push by 350 within 50; a black hole pulls by 800 within 250.</summary>
	static LevelItem Item(int typ, float x, float y) => new LevelItem {
		Typ = typ, Pos = new Vector3(x, y, 0), StartDirection = Quaternion.identity, ValueOne = typ == 2 ? 800 : 350, ValueTwo = typ == 2 ? 250 : 50 };

	/// <summary>A rising column of 18 white stars, each push carrying the player into the next.</summary>
	static LevelItem[] Column()
	{
		// The 18 white stars stand 60 px apart, from y 550 up to 550 + 17 * 60 = 1570. That makes
		// the fifth level worth 18 points.
		LevelItem[] column = new LevelItem[18];
		for (int i = 0; i < column.Length; i++) column[i] = Item(0, 512, 550 + i * 60);
		return column;
	}

	static List<int> Digits() => new List<int> { 10, 11, 12, 13, 14, 15, 16, 17, 18, 19 };

	static AudioClip Sound(string name, float length = 1) => new AudioClip(name, length);

	static AudioSource Source(GameObject g, AudioClip clip, float volume)
	{
		AudioSource source = g.AddComponent<AudioSource>();
		source.clip = clip;
		source.volume = volume;
		return source;
	}

	static Color Alpha(float a) => new Color(1, 1, 1, a);

	/// <summary>
	/// The parent is attached before localPosition is set, so x and y are relative to the parent.
	/// An object with no parent is a root, and Host.Load destroys roots on the next load unless
	/// they are kept.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0)
	{
		GameObject g = new GameObject(name);
		if (parent) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, 0);
		return g;
	}

	/// <summary>
	/// Size is pixels divided by 320, so a 400x200 logo has size (1.25, 0.625).
	/// </summary>
	static tk2dSprite Sprite(string name, GameObject parent, float x, float y, int id, float w, float h)
	{
		tk2dSprite sprite = Obj(name, parent, x, y).AddComponent<tk2dSprite>();
		sprite.spriteId = id;
		sprite.scale = Vector3.one * 320;
		sprite.size = new Vector2(w / 320, h / 320);
		return sprite;
	}

	/// <summary>
	/// Needs at least one clip with at least one frame, because the starting sprite id is read from
	/// clips[0].frames[0]. The size 0.25 corresponds to 80 pixels.
	/// </summary>
	static tk2dAnimatedSprite Animated(string name, GameObject parent, float x, float y, params tk2dSpriteAnimationClip[] clips)
	{
		tk2dAnimatedSprite sprite = Obj(name, parent, x, y).AddComponent<tk2dAnimatedSprite>();
		sprite.anim = Animation(clips);
		sprite.spriteId = clips[0].frames[0];
		sprite.scale = Vector3.one * 320;
		sprite.size = new Vector2(0.25f, 0.25f);
		return sprite;
	}

	static tk2dSpriteAnimation Animation(params tk2dSpriteAnimationClip[] clips) => new tk2dSpriteAnimation { clips = new List<tk2dSpriteAnimationClip>(clips) };

	static tk2dSpriteAnimationClip Clip(bool loop, params int[] frames) => new tk2dSpriteAnimationClip { loop = loop, frames = frames };
}
