/*
 * Drives the game through the GameTest host: each test starts a scene or opens the menu or picker,
 * feeds Play scripts of waits, clicks, key presses and drags, then checks sprite colours, scales,
 * positions, shown objects, printed lines, saved prefs and quit requests. Timing matters, because
 * every assertion is made after a scripted amount of game time. Stored prefs are set before Menu
 * or Picker so that the opened screen reads them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void SplashFadesTheLogosPlaysTheAnimationAndLoadsTheMenu()
	{
		Host.Start(0);
		Play("wait 1.5");
		// Unity's SleepTimeout.NeverSleep is -1, so the splash must keep the screen awake.
		Assert.Equal(-1, Screen.sleepTimeout);
		// The alpha is expected to overshoot 1 here and to drop below 0 later, so the check uses
		// ranges rather than clamped values.
		Assert.InRange(Find<tk2dSprite>("Logo one").color.a, 1.4f, 1.6f);
		tk2dAnimatedSprite intro = Find<tk2dAnimatedSprite>("Intro animation");
		Play("wait 1.2");
		Assert.True(intro.Playing);
		Play("wait 1");
		Assert.False(intro.Playing);
		Assert.Equal(29, intro.spriteId);
		Assert.InRange(Find<tk2dSprite>("Logo one").color.a, 0.1f, 0.9f);
		Play("wait 2");
		Assert.True(Find<tk2dSprite>("Logo one").color.a < 0);
		Assert.InRange(Find<tk2dSprite>("Logo two").color.a, 0.5f, 2);
		// The menu scene must not load before the second logo has had time to fade.
		Assert.DoesNotContain("scene 1 loaded", Printed);
		Play("wait 4");
		Assert.Contains("scene 1 loaded", Printed);
		Assert.True(Shown("Start button"));
		Assert.False(Host.QuitRequested);
	}

	[Fact]
	public void FadesMoveTheOverlayAndRaiseTheirMarks()
	{
		Menu();
		FeadScript fade = GSettings.FeadS;
		tk2dSprite overlay = Find<tk2dSprite>("Fade");
		// The marks fit the argument being a rate per second: after 0.3 s the alpha is 0.6, which
		// passes 25 and 50 percent but not 75, and after 0.6 s it is 1.2, so the fade is done.
		fade.StartFeadIn(2);
		Play("wait 0.3");
		Assert.True(fade.Done25 && fade.Done50 && !fade.Done75 && !fade.Done);
		Play("wait 0.3");
		Assert.True(fade.Done && fade.Done75 && fade.FeadedIn);
		Assert.InRange(overlay.color.a, 1, 1.01f);
		// At a rate of 1, the alpha falls to 0.4 after 0.6 s, so only the 50 percent mark is
		// raised; after 1.1 s in total the fade is done, just at or below 0.
		fade.StartFeadOut(1);
		Play("wait 0.6");
		Assert.True(fade.Done50 && !fade.Done);
		Play("wait 0.5");
		Assert.True(fade.Done);
		Assert.InRange(overlay.color.a, -0.02f, 0);
		// A loading fade with progress stuck at 0.2 must hold the alpha near 0.7 and never report
		// Done.
		fade.FeadByLoading(new AsyncOperation { progress = 0.2f });
		Play("wait 2");
		Assert.InRange(overlay.color.a, 0.69f, 0.71f);
		Assert.False(fade.Done);
	}

	[Fact]
	public void AStartFromScratchShowsTheSplashAndQuitsInTheMenu()
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "Example.dll") { RedirectStandardInput = true, RedirectStandardOutput = true, WorkingDirectory = AppContext.BaseDirectory };
		// The fresh temp file gives the child process an empty prefs store.
		start.Environment["PLAYERPREFS"] = Path.GetTempFileName();
		Process example = Process.Start(start);
		example.StandardInput.Write("wait 9\nshow\n");
		// Closing stdin ends the child's script, so ReadToEnd can return.
		example.StandardInput.Close();
		string output = example.StandardOutput.ReadToEnd();
		example.WaitForExit();
		// Carriage returns are stripped so the comparison holds on Windows line endings.
		Assert.Equal("scene 0 loaded\nscene 1 loaded\nquit\n", output.Replace("\r", ""));

		// With genuine set to false, starting in the menu scene must request a quit at once.
		Application.genuine = false;
		Host.Start(1);
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void StartMenuShowsFadesInMusicSwitchesAfterTheFadeAndQuitsOnEscape()
	{
		Menu();
		Assert.True(Shown("Start button") && Shown("Info panel"));
		Assert.False(Shown("Level picker") || Shown("Planet picker"));
		Assert.Equal("menu music", GSettings.MH.Source.clip.name);
		Assert.Equal(1, GSettings.MH.Source.volume);
		Assert.True(Find<tk2dSprite>("Fade").color.a <= 0);

		GSettings.FeadS.StartFeadIn(1);
		// MenyIndex changes at once, but the picker must appear only after the fade finishes: it
		// is not shown at 0.5 s and is shown at 1.5 s.
		GSettings.MenyIndex = 1;
		Play("wait 0.5");
		Assert.True(Shown("Start button"));
		Play("wait 1");
		Assert.True(Shown("Level picker") && Shown("Planet picker"));
		Assert.False(Shown("Start button"));
		// Escape in the picker must not quit; the click at 60 550 returns to the start menu, where
		// Escape does quit.
		Play("key Escape 0.1");
		Assert.False(Host.QuitRequested);

		Play("click 60 550", "wait 2", "key Escape 0.1");
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void MenuButtonsSpawnTheirObjectsAndPulse()
	{
		Menu();
		Button start = Find<Button>("Start button");
		Play("click 512 360");
		// Pressing the button pulses its scale from 320 to 384, and the scale is back at 320 after
		// the round trip.
		Assert.Equal(384, start.GetComponent<tk2dSprite>().scale.x);
		Play("wait 2");
		Assert.True(Shown("Level picker"));
		Play("click 60 550", "wait 2");
		Assert.True(Shown("Start button"));
		Assert.Equal(320, start.GetComponent<tk2dSprite>().scale.x);

		Play("click 70 530", "wait 0.1");
		Assert.Contains(Printed, line => line.StartsWith("open URL: "));
		// Single also proves that the like button stores no other key.
		Assert.Equal("Like=1", File.ReadAllLines(Environment.GetEnvironmentVariable("PLAYERPREFS")).Single());
		Play("click 512 240", "wait 0.1");
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void InfoPanelSlidesByItsButtons()
	{
		Menu();
		Transform panel = Find("Info panel").transform;
		Play("click 912 60", "wait 2");
		// The right button moves the panel by -1000 and the left button by +1000; the centre
		// button returns it to 0 from either side.
		Assert.Equal(-1000, panel.localPosition.x);
		Play("click 912 60", "wait 2");
		Assert.Equal(-2000, panel.localPosition.x);
		Play("click 112 60", "wait 2");
		Assert.Equal(-1000, panel.localPosition.x);
		Play("click 512 60", "wait 2");
		Assert.Equal(0, panel.localPosition.x);
		Play("click 112 60", "wait 2");
		Assert.Equal(1000, panel.localPosition.x);
		Play("click 512 60", "wait 2");
		Assert.Equal(0, panel.localPosition.x);
	}

	[Fact]
	public void PickerPagesFollowTheArrowsFromTheSavedLevel()
	{
		PlayerPrefs.SetInt("LastLevel", 2);
		Picker();
		MoveCamera pages = Find<MoveCamera>("Main Camera");
		// A saved LastLevel of 2 opens the picker on page 1, with Level 3 in the first slot and
		// Level 1 scaled to zero off-page.
		Assert.Equal(1, pages.State);
		Play("wait 2");
		Assert.True(Vector3.Distance(new Vector3(362, 450, 0), Find("Level 3 button").transform.position) < 10);
		Assert.Equal(Vector3.zero, Find("Level 1 button").transform.localScale);
		Assert.Equal(500, Find("Slider").transform.position.x);

		// Two presses from page 1 are expected to stop at page 0, where Level 1 takes the first
		// slot.
		Play("key DownArrow 0.1", "key DownArrow 0.1", "wait 3");
		Assert.Equal(0, pages.State);
		Assert.True(Vector3.Distance(new Vector3(362, 450, 0), Find("Level 1 button").transform.position) < 10);
		Assert.True(Find("Level 3 button").transform.localScale.x > 5);

		PlayerPrefs.SetInt("LastLevel", 6);
		Picker();
		Assert.Equal(2, Find<MoveCamera>("Main Camera").State);
	}

	[Fact]
	public void DraggingTheSliderStepsOnePageAtATime()
	{
		Picker();
		MoveCamera pages = Find<MoveCamera>("Main Camera");
		Play("press 210 40");
		// Distinct keeps first appearances, so the result 0, 1, 2 shows the drag passed through
		// page 1 rather than jumping straight to 2.
		int[] states = Enumerable.Range(0, 90).Select(i => { Play("move 790 40"); return pages.State; }).Distinct().ToArray();
		Assert.Equal(new[] { 0, 1, 2 }, states);
		Play("release");
		Assert.Equal(790, Find("Slider").transform.position.x);
	}

	[Fact]
	public void PlanetPagesSlideAndAreClickableOnlyAtTheCentre()
	{
		Picker();
		ButtonPickaLevel first = Find<ButtonPickaLevel>("Planet 1"), third = Find<ButtonPickaLevel>("Planet 3");
		// Only the centred planet is clickable; off-centre planets fade, with alpha below 0.5 one
		// page away.
		Assert.True(first.Okej);
		Assert.False(third.Okej);
		Assert.True(third.C.a < 0.5f);
		Play("key UpArrow 0.1", "wait 4");
		Assert.True(third.Okej);
		Assert.False(first.Okej);
		Assert.True(Vector3.Distance(new Vector3(362, 200, 0), third.transform.position) < 10);
		Assert.True(first.C.a < 0.1f);
		tk2dSprite image = Find<tk2dSprite>("Planet 3 image");
		// The planet image mirrors the button's colour and uses 320 times its scale.
		Assert.Equal(third.C, image.color);
		Assert.Equal(320 * third.Scale, image.scale.x, 0.01f);
	}

	[Fact]
	public void PickingALevelShowsStarsLocksAndStartsTheOpenOne()
	{
		PlayerPrefs.SetInt("LevelS0", 2);
		Picker();
		ButtonPickLevel one = Find<ButtonPickLevel>("Level 1 button");
		Assert.True(one.ImgStar1.gameObject.active && one.ImgStar2.gameObject.active);
		Assert.False(one.ImgStar3.gameObject.active);
		Assert.Equal(11, one.CenterOne.spriteId);
		Assert.Equal(1, Find<ButtonPickLevel>("Level 4 button").Img.spriteId);
		Assert.True(Find<PlanetButtonScore>("Planet 1").StarTwo.active);

		// Clicking a locked level or planet shows the need-more-stars message and starts no game.
		Play("key UpArrow 0.1", "wait 3", "click 662 450", "wait 0.5");
		Assert.Equal(11, Find<tk2dSprite>("Need centre digit").spriteId);
		Assert.True(Find<tk2dSprite>("Need more stars").color.a > 1);
		Play("wait 2", "click 662 200", "wait 0.5");
		Assert.Equal(11, Find<tk2dSprite>("Need centre digit").spriteId);
		Assert.False(Shown("Game(Clone)"));

		Play("wait 2", "click 362 450", "wait 0.4");
		// After 0.4 s the fade has passed 75 percent and the music has dropped below half volume,
		// so the music fades along with the overlay.
		Assert.True(GSettings.FeadS.Done75);
		Assert.True(GSettings.MH.Source.volume < 0.5f);
		Play("wait 0.5");
		// The first slot on page 1 starts game level 2.
		Assert.Equal(2, GameHelper.GameLevel);
		Assert.True(Shown("Game(Clone)"));
		Assert.False(Shown("Level picker"));
	}

	[Fact]
	public void TotalStarsShowOneTwoOrThreeDigits()
	{
		PlayerPrefs.SetInt("LevelS0", 3);
		PlayerPrefs.SetInt("LevelS1", 4);
		Picker();
		WhatScore total = Find<WhatScore>("Total stars");
		// Saved stars of 3 and 4 give a total of 7, shown as one centred digit.
		Assert.True(total.CenterOne.gameObject.active && !total.ImgOne.gameObject.active);
		Assert.Equal(17, total.CenterOne.spriteId);

		PlayerPrefs.SetInt("LevelS5", 35);
		// Leaving and reopening the picker recounts the total: 42 needs two digits, and adding 81
		// gives 123, which needs three.
		Play("click 60 550", "wait 2", "click 512 360", "wait 2");
		Assert.True(total.ImgOne.gameObject.active && !total.CenterOne.gameObject.active);
		Assert.Equal(new[] { 14, 12 }, new[] { total.ImgOne.spriteId, total.ImgTwo.spriteId });

		PlayerPrefs.SetInt("LevelS4", 81);
		Play("click 60 550", "wait 2", "click 512 360", "wait 2");
		Assert.True(total.Tre.gameObject.active && !total.ImgOne.gameObject.active);
		Assert.Equal(new[] { 11, 12, 13 }, new[] { total.Ett.spriteId, total.Tva.spriteId, total.Tre.spriteId });
	}
}
