/*
 * Drives the game end to end with scripted input. Each test sets up a scene with the base class's
 * Menu, Picker or Level helpers and feeds Play lines (click, press, move, release, key, touch,
 * wait) that advance input and time. It then checks the game's statics, object positions, sprite
 * ids, saved PlayerPrefs values and the printed sound lines. xUnit builds a new instance per test,
 * so each test starts from the base constructor's reset, with random seed 1 and empty prefs, which
 * lets the asserted numbers be exact.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : GameTest
{
	[Fact]
	public void APickedLevelLoadsItsItemsAndThePlayerFallsOntoStars()
	{
		Picker();
		// The click at (362, 450) starts a level with 4 items and 2 level points; 1.2 s in, the
		// player is still falling at x 512.
		Play("click 362 450", "wait 1.2");
		Assert.Equal(4, GameHelper.Items.Count);
		Assert.Equal(2, GameHelper.LevelPoints);
		Assert.InRange(Player.transform.position.y, 550, 699);
		Assert.Equal(512, Player.transform.position.x);
		Play("wait 0.8");
		// Within 0.8 s more the player lands on the first item: the point counts, Grav turns
		// negative and the item hides.
		Assert.Equal(1, GameHelper.CurrentPoint);
		Assert.True(Player.Grav < 0);
		Assert.False(GameHelper.Items[0].gameObject.active);
		Timer timer = Find<Timer>("Timer");
		Assert.Equal(11, timer.StartLeftCenter.spriteId);
		Assert.Equal(new[] { 10, 11 }, new[] { timer.img1.spriteId, timer.img2.spriteId });
		// The camera keeps the player (512, 300) from its own position.
		Assert.Equal(Player.transform.position - new Vector3(512, 300, 0), Camera);
	}

	[Fact]
	public void ARedStarPushesAndHidesWithoutAPoint()
	{
		Level(3);
		Play("wait 0.5");
		Assert.Contains("sound: red star at volume 1", Printed);
		Assert.Equal(0, GameHelper.CurrentPoint);
		Assert.True(Player.Grav < 0);
		Assert.False(GameHelper.Items[0].gameObject.active);
		// Holding Space restarts the level, which shows the hidden item again.
		Play("key Space 0.3");
		Assert.True(GameHelper.Items[0].gameObject.active);
	}

	[Fact]
	public void KeysSteerPushDownAndTurnThePlayer()
	{
		Level(2);
		Play("key D 0.5");
		Assert.True(Player.transform.position.x > 520);
		Assert.True((Player.transform.rotation * Vector3.forward).x > 0);
		// A held for 1 s, then a second with no key: DirectionMovment is back to 0, and the player
		// stays left of 512 and keeps facing -x.
		Play("key A 1", "wait 1");
		Assert.True(Player.DirectionMovment == 0 && Player.transform.position.x < 512);
		Assert.True((Player.transform.rotation * Vector3.forward).x < 0);
		Play("key S 0.2");
		Assert.Equal(1, Player.DownValue);
	}

	[Fact]
	public void MouseSidesSteerAtControlLevelOne()
	{
		Level(2, 1);
		// A press at x 1000 steers right; the move to (24, 100) turns steering left and sets
		// DownValue; release clears DownValue.
		Play("press 1000 300", "wait 0.5");
		Assert.True(Player.MovmentDir > 0.9f && Player.transform.position.x > 520);
		Play("move 24 100", "wait 0.1");
		Assert.True(Player.MovmentDir < -0.9f);
		Assert.Equal(1, Player.DownValue);
		Play("release");
		Assert.Equal(0, Player.DownValue);
	}

	[Fact]
	public void MouseCircleSteersAtControlLevelTwo()
	{
		Level(2, 2);
		Assert.True(Shown("Control circle(Clone)"));
		float grav = Player.Grav;
		// The press at (870, 70) pushes down and raises Grav by over 100 within 0.2 s; the move to
		// (930, 120) gives full right steering without the push.
		Play("press 870 70", "wait 0.2");
		Assert.Equal(1, Player.DownValue);
		Assert.True(Player.Grav - grav > 100);
		Play("move 930 120", "wait 0.5");
		Assert.Equal(1, Player.MovmentDir);
		Assert.Equal(0, Player.DownValue);
		Assert.True(Player.transform.position.x > 520);
		Play("release");
		Assert.Equal(0, Player.MovmentDir);
	}

	[Fact]
	public void TouchesSteerWhereNoKeyboardIs()
	{
		// Registers the scenes for touch input before the level starts.
		Scenes.Register(touch: true);
		Level(2);
		Play("touch 1000 300 0.5");
		Assert.True(Player.transform.position.x > 520);
		Play("touch 512 30 0.1");
		Assert.Equal(1, Player.DownValue);
	}

	[Fact]
	public void ABlackHolePullsSucksInAndRestartsTheLevel()
	{
		Level(1);
		// Level 1's black hole pulls the player left and plays its effect; by 1.1 s the player is
		// sucked in, and 1.5 s later the level restarts at full scale.
		Play("wait 0.6");
		Assert.True(Player.transform.position.x < 512);
		Assert.True(GSettings.playSound.BlackHoleEffect.volume > 0 && GSettings.playSound.BlackHoleEffect.isPlaying);
		Play("wait 0.5");
		Assert.Contains("sound: sucked in at volume 1", Printed);
		Assert.True(Player.transform.localScale.x < 1 && Player.StopRotation);
		Play("wait 1.5");
		Assert.Equal(Vector3.one, Player.transform.localScale);
		Assert.True(Player.transform.position.y > 600);
	}

	[Fact]
	public void LosingStopsTheCameraAndDebugKeysRestartOrPush()
	{
		Level(2);
		// The B debug key places the player at x 700 above 850; 6 s later the level is lost and
		// the camera holds still until the restart 1.7 s after that.
		Play("key B 0.1");
		Assert.Equal(700, Player.transform.position.x);
		Assert.True(Player.transform.position.y > 850);
		Play("wait 6");
		Assert.True(GameHelper.CamStuck);
		Vector3 stuck = Camera;
		Play("wait 0.5");
		Assert.Equal(stuck, Camera);
		Play("wait 1.2");
		Assert.False(GameHelper.CamStuck);
		Assert.Equal(512, Player.transform.position.x);

		// A short W press pushes, leaving Grav between -450 and -390; Space after D restarts at
		// 512.
		Play("key W 0.02");
		Assert.InRange(Player.Grav, -450, -390);
		Play("key D 0.5", "key Space 0.3");
		Assert.Equal(512, Player.transform.position.x);
	}

	[Fact]
	public void ACompletedLevelShowsItsPanelSavesAndOffersNextRestartAndMenu()
	{
		Level(0);
		// With default limits, level 0 completes within 4 s with every star and a new best, and
		// saves both the star count and the time under keys ending in the level index.
		Play("wait 4");
		LevelDoneTimes done = Find<LevelDoneTimes>("Level done");
		Assert.True(done.Showing && GameHelper.Freeze);
		Assert.True(done.Stars.All(s => s.gameObject.active) && done.NewBest.active);
		Assert.Equal(11, Find<tk2dSprite>("Level centre digit").spriteId);
		Assert.Equal(new[] { 12, 10, 10 }, done.SilverTid.Select(s => s.spriteId));
		// Digit sprite ids are 10 plus the digit: a timer of 3.4 s shows tens 0 and units 3, ids
		// 10 and 13.
		Assert.Equal(new[] { 10, 10 + (int)GameHelper.MS.Timer }, done.tiden.Take(2).Select(s => s.spriteId));
		Assert.Equal(3, PlayerPrefs.GetInt("LevelS0"));
		Assert.Equal(GameHelper.MS.Timer, PlayerPrefs.GetFloat("LevelTime0"));
		Assert.Contains("sound: three stars at volume 1", Printed);

		// (512, 150) restarts; (662, 150) loads the next level; (362, 150) returns to the picker.
		Play("click 512 150", "wait 0.2");
		Assert.False(done.Showing || GameHelper.Freeze);
		Assert.True(GameHelper.MS.Timer < 0.2f);
		Play("wait 4", "click 662 150", "wait 1.2");
		Assert.Equal(1, GameHelper.GameLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("LastLevel"));
		Assert.Equal(2, GameHelper.Items.Count);

		Level(2);
		// Level index 2's result shows on the button named Level 3.
		Play("wait 7", "click 362 150", "wait 4");
		Assert.True(Shown("Level picker"));
		Assert.False(Shown("Game(Clone)") || Shown("White star(Clone)"));
		Assert.True(Find<ButtonPickLevel>("Level 3 button").ImgStar1.gameObject.active);
	}

	[Fact]
	public void StarsGoByTimeAndTheBestIsKept()
	{
		Level(0);
		LevelInfo level = GSettings.LevelInfo[0];
		LevelDoneTimes done = Find<LevelDoneTimes>("Level done");
		// Both limits sit below the run's time, so one star; the later runs raise Silver, then
		// Gold, to earn two and then three.
		level.Silver = 1;
		level.Gold = 0.5f;
		Play("wait 4");
		Assert.Equal(1, PlayerPrefs.GetInt("LevelS0"));
		Assert.False(done.Stars[1].gameObject.active);
		float best = PlayerPrefs.GetFloat("LevelTime0");

		level.Silver = 10;
		Play("click 512 150", "wait 4");
		Assert.Equal(2, PlayerPrefs.GetInt("LevelS0"));
		Assert.True(done.Stars[1].gameObject.active && !done.Stars[2].gameObject.active);
		Assert.False(done.NewBest.active);

		level.Gold = 10;
		Play("click 512 150", "wait 4");
		Assert.Equal(3, PlayerPrefs.GetInt("LevelS0"));
		// With both limits at zero the run earns one star, but the saved 3 stars and the best time
		// stay.
		level.Silver = level.Gold = 0;
		Play("click 512 150", "wait 4");
		Assert.Equal(3, PlayerPrefs.GetInt("LevelS0"));
		Assert.Equal(best, PlayerPrefs.GetFloat("LevelTime0"));

		Play("click 512 150", "wait 0.1");
		// 100.5 s is more than the time digits hold, so each shows 9, id 19.
		GameHelper.MS.Timer = 100.5f;
		Play("wait 4");
		Assert.Equal(new[] { 19, 19, 19 }, done.tiden.Select(s => s.spriteId));
		Assert.Equal(19, Find<tk2dSprite>("Time digit 3").spriteId);
	}

	[Fact]
	public void AClickPausesAndResumesWithTheIconOfTheWorld()
	{
		Level(0);
		tk2dSprite icon = Find<tk2dSprite>("Pause button");
		// The click at (964, 540) pauses; for a second neither the timer nor the player moves, and
		// a second click resumes.
		Play("wait 0.6", "click 964 540");
		Assert.True(GameHelper.StopGame && GameHelper.Pause);
		Assert.Equal(62, icon.spriteId);
		float time = GameHelper.MS.Timer;
		Vector3 position = Player.transform.position;
		Play("wait 1");
		Assert.Equal(time, GameHelper.MS.Timer);
		Assert.Equal(position, Player.transform.position);
		Play("click 964 540");
		Assert.False(GameHelper.StopGame);
		Assert.Equal(60, icon.spriteId);
	}

	[Fact]
	public void TheLevelsWorldPicksItsGraphics()
	{
		Level(1);
		Play("wait 0.1");
		Assert.Equal(71, Find<tk2dSprite>("Background").spriteId);
		Assert.Equal(61, Find<tk2dSprite>("Pause button").spriteId);
	}

	[Fact]
	public void EffectsPlayRoundRobinMusicFadesAndOneMusicObjectIsKept()
	{
		Level(0);
		Play("wait 4");
		// The four sources are used in turn, so the last four sounds fill them in order, the white
		// star clips at volume 0.8.
		Assert.Equal(new[] { "level", "white", "white", "three" }, GSettings.playSound.ASource.Select(s => s.clip.name.Substring(0, 5)));
		Assert.Equal(new[] { 1, 0.8f, 0.8f, 1 }, GSettings.playSound.ASource.Select(s => s.volume));
		Assert.Equal(1, AudioListener.volume);

		DontDestroi music = GameHelper.MSound;
		// Reloading keeps exactly one live Music object, the same DontDestroi instance.
		Application.LoadLevel(1);
		Play("wait 0.1");
		Assert.Same(music, Host.Live().Single(g => g.name == "Music").GetComponent<DontDestroi>());

		// A saved Sound of 1 mutes the listener and the music source.
		PlayerPrefs.SetInt("Sound", 1);
		Picker();
		Assert.Equal(0, AudioListener.volume);
		Play("click 362 450", "wait 0.5");
		Assert.Equal(0, GSettings.MH.Source.volume);
	}

	[Fact]
	public void ParticlesArePooledOnceAndFadeFromTheSpawnPoint()
	{
		Level(2);
		Play("wait 1");
		// The Particles pool holds 10 effects. An enabled one fades its alpha, and the count is
		// still 10 after a restart.
		PartikleEffect[] pool = Find("Particles").transform.GetComponentsInChildren<PartikleEffect>();
		Assert.Equal(10, pool.Length);
		PartikleEffect used = pool.First(p => p.enabled);
		float alpha = used.GetComponent<tk2dSprite>().color.a;
		Assert.InRange(alpha, 0, 0.99f);
		Play("wait 0.1");
		Assert.True(used.GetComponent<tk2dSprite>().color.a < alpha);
		Play("key Space 0.3", "wait 1");
		Assert.Equal(10, Find("Particles").transform.GetComponentsInChildren<PartikleEffect>().Length);
	}

	[Fact]
	public void SceneryAnimatesAsItsCommentsSay()
	{
		Menu();
		Transform figure = Find("Menu figure").transform;
		float low = 0, high = 0;
		// Samples the menu figure's height every 0.1 s for 6 s; it dips to between -100 and -150
		// and never rises above 0.
		for (int i = 0; i < 60; i++)
		{
			Play("wait 0.1");
			low = System.Math.Min(low, figure.localPosition.y);
			high = System.Math.Max(high, figure.localPosition.y);
		}
		Assert.True(low < -100 && low > -150 && high <= 0 && figure.localPosition.y > low);

		GameHelper.GameLevel = 2;
		GSettings.MenyIndex = 2;
		Play("wait 0.5");
		tk2dSprite glow = Find<tk2dSprite>("White star glow");
		float alpha = glow.color.a;
		Play("wait 0.2");
		Assert.NotEqual(alpha, glow.color.a);
		// The background sits (512, 300) from its holder with half-width 512; the star cloud sits
		// at (512, 300) plus half the camera position.
		Assert.Equal(Find("Background holder").transform.position + new Vector3(512, 300, 0), Find("Background").transform.position);
		Assert.Equal(512, Find<tk2dSprite>("Background").GetBounds().extents.x);
		Vector3 cloud = Find("Star cloud").transform.position;
		Assert.Equal(new Vector3(512, 300, 0) + Camera * 0.5f, cloud);
		Vector3 comet = Find("Circling comet").transform.position;
		Play("wait 1");
		// The comet moves over 50 units in 1 s and is back within 5 of its start 3 s later.
		Assert.True(Vector3.Distance(comet, Find("Circling comet").transform.position) > 50);
		Play("wait 3");
		Assert.True(Vector3.Distance(comet, Find("Circling comet").transform.position) < 5);
		Play("wait 1.6");
		Assert.True(Find<tk2dSprite>("Speech bubble").color.a > 0);
		tk2dSprite eyes = Player.GetComponent<tk2dSprite>();
		// Waits up to 6 s for the eyes to change from sprite 30 to 31, then expects 30 again
		// within 0.5 s.
		for (int i = 0; i < 60 && eyes.spriteId == 30; i++) Play("wait 0.1");
		Assert.Equal(31, eyes.spriteId);
		Play("wait 0.5");
		Assert.Equal(30, eyes.spriteId);
		for (int i = 0; i < 100 && !Shown("Flyer sprite"); i++) Play("wait 0.1");
		Vector3 flyer = Find("Flyer").transform.position;
		Play("wait 0.1");
		Assert.NotEqual(flyer, Find("Flyer").transform.position);

		Level(1);
		Play("wait 0.2");
		tk2dSprite ring = Find<tk2dSprite>("Black hole ring 1");
		Assert.True(ring.scale.x < 320 && ring.color.a > 0);
		Play("wait 2");
		Assert.True(ring.scale.x > 150);
	}

	[Fact]
	public void HintsFadeInAndAreMarkedSeenAfterEnoughPoints()
	{
		Level(4);
		Play("wait 0.1");
		Vector3 camera = Camera;
		// Hints sit at fixed offsets from the camera: down (512, 40), left (106, 355), frame (512,
		// 300).
		Assert.Equal(camera + new Vector3(512, 40, 0), Find("Help down").transform.position);
		Assert.Equal(camera + new Vector3(106, 355, 0), Find("Help left").transform.position);
		Assert.Equal(camera + new Vector3(512, 300, 0), Find("Frame").transform.position);
		tk2dSprite hint = Find<tk2dSprite>("Help down");
		float alpha = hint.color.a;
		Play("wait 0.3");
		Assert.True(hint.color.a > alpha);

		// After 6 s the hints are gone and the saved GameHelper value of 1 marks them seen; (60,
		// 540) then opens the restart panel.
		Play("wait 6");
		Assert.False(Shown("Hints"));
		Assert.Equal(1, PlayerPrefs.GetInt("GameHelper"));

		Play("click 60 540", "wait 0.1");
		Assert.True(Shown("Restart(Clone)"));
	}
}
