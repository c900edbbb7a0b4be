/*
 * Tests of the title screen (level 1), reached from scene 0, and of the behaviour it shares with
 * later levels. Most tests call Boot, then click buttons or press pad controls. They read the pad
 * highlight through Lit, which accepts only the two alpha values 0.25 and 0.5. Further tests cover
 * persistent music across level loads, the back key, scaling from 960x640, lightmap choice by
 * machine, the background map and target, and the licence handler's three-second wait. Tests that
 * load levels 3 or 12 without their scenes accept only listener errors.
 */
using System;
using System.Linq;
using GameHost;
using InControl;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// Level 1, the title screen, reached from scene 0 as the program starts; the music, the pad,
	// the back key, the layout helpers and the licence verdict handler.
	public class TitleTests : GameTest
	{
		/// <summary>
		/// A property, so each use reads the input manager's device at the moment it runs.
		/// </summary>
		static InputDevice Pad { get { return InputManager.ActiveDevice; } }

		// Scene 0 loads the title; a second frame runs the title's Start methods.
		static void Boot()
		{
			// Level 1 is set up before scene 0 begins, because scene 0 moves on to level 1 by
			// itself. Two more frames then bring up the title.
			Host.Level(1, Scenes.Title);
			Host.Begin(0, Scenes.Splash);
			Host.Run(2);
		}

		static GUITexture Tex(string name) { return GameObject.Find(name).guiTexture; }
		static AudioSource Musik { get { return GameObject.Find("Musik(Clone)").audio; } }

		// Levels 3 and 12 are loaded here without their scenes: only the store listener, which
		// looks up their buttons, may fail there.
		static void NoErrorsButTheStoreButtons()
		{
			// Assert.All also passes on an empty list, so a run with no errors satisfies this
			// check.
			Assert.All(Host.Errors, e => Assert.Contains("PlaystationEventListener.OnLevelWasLoaded", e.StackTrace));
		}

		// The highlighted buttons (alpha 0.5), after checking every other button is dimmed to 0.25.
		static string Lit()
		{
			GameObject[] buttons = GameObject.FindGameObjectsWithTag("UnselectedGui");
			// Compares alpha values exactly, so any fade or rounding away from 0.25 or 0.5 fails
			// here rather than in the caller.
			Assert.All(buttons, b => Assert.Contains(b.guiTexture.color.a, new[] { 0.25f, 0.5f }));
			// Names are joined in the order FindGameObjectsWithTag returns them, so expected
			// strings such as "Start,Continue" depend on that order.
			return string.Join(",", buttons.Where(b => b.guiTexture.color.a == 0.5f).Select(b => b.name));
		}

		[Theory]
		[InlineData(true, "Start", "Continue", 2)]
		[InlineData(false, "Continue", "Start", 3)]
		public void StartOrContinueShowsAndMouseUpLoadsTheNextLevel(bool firstLaunch, string shown, string hidden, int level)
		{
			StartGame.IsFirstLaunch = firstLaunch;
			Boot();
			Assert.True(Tex(shown).enabled);
			Assert.False(Tex(hidden).enabled);

			// The button acts on mouse up, not mouse down. The level load shows only after the
			// next frame.
			Click(shown, "OnMouseUp");
			Host.Step();

			Assert.Equal(level, Application.loadedLevel);
			NoErrorsButTheStoreButtons();
		}

		[Fact]
		public void MoreGamesShowsAndAClickOpensItsPageAndDimsTheOthers()
		{
			Boot();
			Assert.True(Tex("MoreGames").enabled);

			Click("MoreGames");

			// Exactly one page is opened, and only the clicked button is left lit.
			Assert.Equal(new[] { "http://moregames.example/mobile/moregames1" }, Host.OpenedUrls);
			Assert.Equal("MoreGames", Lit());
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void SoundButtonTurnsTheMenuMusicOffAndOn()
		{
			Boot();
			Texture[] icons = GameObject.Find("Sound").GetComponent<Sound>().SoundTex;
			Assert.False(Musik.mute);

			Click("Sound");
			Assert.False(Music.IsMusicOn);
			// SoundTex[1] is the muted icon and SoundTex[0] the playing one. The music object's
			// mute flag follows Music.IsMusicOn.
			Assert.Same(icons[1], Tex("Sound").texture);
			Assert.True(Musik.mute);
			Assert.Equal("Sound", Lit());

			Click("Sound");
			Assert.True(Music.IsMusicOn);
			Assert.Same(icons[0], Tex("Sound").texture);
			Assert.False(Musik.mute);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void MusicTurnedOffStaysOffInTheNextRun()
		{
			Boot();
			Click("Sound");
			// Quitting and restarting keeps the off setting, so a fresh Boot starts with the muted
			// icon and muted music.
			Host.Quit();

			Restart();
			Boot();

			Assert.False(Music.IsMusicOn);
			Assert.Same(GameObject.Find("Sound").GetComponent<Sound>().SoundTex[1], Tex("Sound").texture);
			Assert.True(Musik.mute);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void AboutShowsVersionAndCreditsAndAction2BringsTheTitleBack()
		{
			Boot();
			Click("AboutButton");

			GUIText version = GameObject.Find("TitleVersion").guiText, credits = GameObject.Find("AboutText").guiText;
			Assert.True(version.enabled);
			Assert.EndsWith(" " + Splash.VersionNumber, version.text);
			Assert.True(credits.enabled);
			Assert.Contains("Credits", credits.text);
			Assert.False(Tex("Start").enabled || Tex("Continue").enabled || Tex("MoreGames").enabled || Tex("Title").enabled);
			Assert.Equal("AboutButton", Lit());

			// Action2 first closes About, bringing back Start, MoreGames and Title, and does not
			// quit. Continue stays hidden because this is a first launch.
			Press(Pad.Action2);

			Assert.True(Tex("Start").enabled && Tex("MoreGames").enabled && Tex("Title").enabled);
			Assert.False(Tex("Continue").enabled || version.enabled || credits.enabled);
			Assert.False(Host.QuitRequested);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void ContinuingWithoutMoreGamesKeepsItHiddenThroughAbout()
		{
			Splash.RemoveMoreGames = true;
			StartGame.IsFirstLaunch = false;
			Boot();
			Assert.False(Tex("MoreGames").enabled);

			Press(Pad.DPadLeft);
			Assert.Equal("Start,Continue", Lit());

			// The first click opens About and the second closes it. Closing brings back only what
			// fits this launch: Continue, with no Start and no MoreGames.
			Click("AboutButton");
			Click("AboutButton");
			Assert.True(Tex("Continue").enabled);
			Assert.False(Tex("Start").enabled || Tex("MoreGames").enabled);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void LikeAndLeaderboardsOpenFromThePad()
		{
			Boot();
			// Right moves from the Start/Continue slot to Like, and Up from Like reaches
			// Leaderboards. Action1 runs whichever button is lit.
			Press(Pad.DPadRight);
			Assert.Equal("LikeButton", Lit());
			Press(Pad.Action1);
			Assert.Equal(new[] { "http://facebook.example/game" }, Host.OpenedUrls);

			Press(Pad.DPadUp);
			Assert.Equal("Leaderboards", Lit());
			Press(Pad.Action1);
			Assert.Equal(new[] { "ShowLeaderboardUI" }, Host.LeaderboardRequests);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void PadMovesTheHighlightRunsTheLitButtonAndQuits()
		{
			Boot();
			Assert.Equal("Start,Continue", Lit());

			Press(Pad.DPadRight);
			// Holding DPadDown for three frames moves the highlight only once. It has to be
			// released for a frame before the next press moves it again.
			Host.Control(Pad.DPadDown, 1);
			Host.Run(3);
			Assert.Equal("AboutButton", Lit());
			Host.Control(Pad.DPadDown, 0);
			Host.Step();
			Press(Pad.DPadDown);
			Assert.Equal("Sound", Lit());
			Press(Pad.Action1);
			Assert.False(Music.IsMusicOn);
			Press(Pad.DPadLeft);
			Assert.Equal("Start,Continue", Lit());
			// From the Start/Continue slot, Left goes on to MoreGames, and Right brings the
			// highlight back.
			Press(Pad.DPadLeft);
			Assert.Equal("MoreGames", Lit());
			Press(Pad.DPadRight);
			Assert.Equal("Start,Continue", Lit());
			Assert.False(Host.QuitRequested);

			// With nothing open, Action2 asks to quit and loads no other level.
			Press(Pad.Action2);
			Assert.True(Host.QuitRequested);
			Assert.Equal(1, Application.loadedLevel);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void StickMovesOncePerTiltAndRearmsOnlyInsideTheDeadZone()
		{
			Boot();
			Press(Pad.DPadRight);

			// A tilt of -0.6 held for three frames moves the highlight once, from Like to About.
			Host.Control(Pad.LeftStickY, -0.6f);
			Host.Run(3);
			Assert.Equal("AboutButton", Lit());

			// Easing back only to -0.45 does not rearm the stick, so the next -0.6 is ignored.
			Host.Control(Pad.LeftStickY, -0.45f);
			Host.Step();
			Host.Control(Pad.LeftStickY, -0.6f);
			Host.Step();
			Assert.Equal("AboutButton", Lit());

			// Returning to -0.3 rearms the stick, so the dead zone's edge lies between 0.3 and
			// 0.45 in magnitude.
			Host.Control(Pad.LeftStickY, -0.3f);
			Host.Step();
			Host.Control(Pad.LeftStickY, -0.6f);
			Host.Step();
			Assert.Equal("Sound", Lit());
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void HiddenLikeButtonIsSkipped()
		{
			Boot();
			// Navigation skips a button whose texture is off, in both directions: Right goes to
			// About, and Down from Leaderboards goes to About.
			Tex("LikeButton").enabled = false;

			Press(Pad.DPadRight);
			Assert.Equal("AboutButton", Lit());
			Press(Pad.DPadUp);
			Assert.Equal("Leaderboards", Lit());
			Press(Pad.DPadDown);
			Assert.Equal("AboutButton", Lit());
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void AboutOpenedFromThePadHoldsTheHighlightAndBackClosesItFirst()
		{
			Boot();
			Press(Pad.DPadRight);
			Press(Pad.DPadDown);
			Press(Pad.Action1);
			Assert.True(GameObject.Find("AboutText").guiText.enabled);

			// While About is open, these moves leave the highlight on AboutButton.
			Press(Pad.DPadDown);
			Press(Pad.DPadLeft);
			Press(Pad.DPadUp);
			Assert.Equal("AboutButton", Lit());

			Press(Pad.Action2);
			Assert.False(GameObject.Find("AboutText").guiText.enabled);
			Assert.False(Host.QuitRequested);
			Press(Pad.Action2);
			Assert.True(Host.QuitRequested);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void BackKeyQuitsAndTheScreenStaysOn()
		{
			Boot();
			// -1 is Unity's never-sleep value for Screen.sleepTimeout.
			Assert.Equal(-1, Screen.sleepTimeout);
			Assert.False(Host.QuitRequested);

			Host.Key(KeyCode.Escape, true);
			Host.Step();

			Assert.True(Host.QuitRequested);
			Assert.Empty(Host.Errors);
		}

		// Each level's track on the one music object kept across loads, slow motion undone, and
		// the volume rising from 0 at 0.1 a second.
		[Fact]
		public void MusicFollowsTheLevelsOnOnePersistentCopy()
		{
			Boot();
			GameObject musik = GameObject.Find("Musik(Clone)");
			AudioClip[] tracks = musik.GetComponent<Musik>().MyMusic;
			Assert.Same(tracks[0], Musik.clip);
			Assert.True(Musik.isPlaying);
			Assert.NotNull(GameObject.Find("MenuSFX(Clone)"));

			// Each pair gives a level and the index in MyMusic of the track expected there.
			// Setting timeScale to 0.25 before each load checks that every load resets it to 1.
			foreach (var (level, track) in new[] { (2, 3), (6, 1), (9, 4), (3, 2), (1, 0) })
			{
				Time.timeScale = 0.25f;
				Application.LoadLevel(level);
				Host.Step();
				Assert.Same(musik, GameObject.Find("Musik(Clone)"));
				// Only one music object exists after each load, so no level adds a second copy
				// alongside the kept one.
				Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), go => go.name == "Musik(Clone)");
				Assert.Same(tracks[track], Musik.clip);
				Assert.Equal(1f, Time.timeScale);
			}
			Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), go => go.name == "MenuSFX(Clone)");

			Application.LoadLevel(2);
			Host.Step();
			Assert.Equal(0f, Musik.volume);
			// After 5 seconds at 0.1 a second the volume reaches 0.5, compared to two decimal
			// places.
			Host.RunFor(5);
			Assert.Equal(0.5f, Musik.volume, 2);
			NoErrorsButTheStoreButtons();
		}

		[Fact]
		public void ReturningToTheHangarKeepsItsTrackPlaying()
		{
			Boot();
			Application.LoadLevel(3);
			Host.Step();
			// Two seconds in the hangar bring the volume to about 0.2. Staying above 0.19 after
			// the trip to level 12 and back shows the track was not restarted from 0.
			Host.RunFor(2);
			Application.LoadLevel(12);
			Host.Step();
			Application.LoadLevel(3);
			Host.Step();

			Assert.Same(GameObject.Find("Musik(Clone)").GetComponent<Musik>().MyMusic[2], Musik.clip);
			Assert.True(Musik.volume > 0.19f);
			NoErrorsButTheStoreButtons();
		}

		[Fact]
		public void LayoutHelpersRescaleFrom960x640ToTheScreen()
		{
			// The screen is twice the 960x640 base on both axes, so every size and offset is
			// expected to double: font 32 to 64, offset (96, 64) to (192, 128), inset (480, 320,
			// 96, 64) to (960, 640, 192, 128).
			Screen.width = 1920;
			Screen.height = 1280;
			Host.Begin(1, () =>
			{
				GUIText label = Scenes.Gui("Label", null, "Hi", typeof(GuiTextPosition)).guiText;
				label.fontSize = 32;
				label.pixelOffset = new Vector2(96, 64);
				Scenes.Gui("Button", null, null, typeof(GuiTexturePosition)).guiTexture.pixelInset = new Rect(480, 320, 96, 64);
			});
			Host.Step();

			GUIText text = GameObject.Find("Label").guiText;
			Assert.Equal(64, text.fontSize);
			Assert.Equal(new[] { 192f, 128f }, new[] { text.pixelOffset.x, text.pixelOffset.y });
			Rect inset = Tex("Button").pixelInset;
			Assert.Equal(new[] { 960f, 640f, 192f, 128f }, new[] { inset.x, inset.y, inset.width, inset.height });
			Assert.Empty(Host.Errors);
		}

		[Theory]
		[InlineData(true, 1, 512, -1)]
		[InlineData(false, 1, 2048, 255)]
		[InlineData(false, 4, 512, 255)]
		[InlineData(false, 4, 2048, -1)]
		public void LightMapsGoOffOnWeakMachinesButNeverOnPlayStation(bool playstation, int cores, int memoryMB, int lightmap)
		{
			// Off PlayStation, one core or 512 MB gives every renderer lightmapIndex 255. Four
			// cores with 2048 MB leave -1. On PlayStation the index stays at -1 even with one core
			// and 512 MB.
			Splash.IsPlaystation = playstation;
			Host.Machine(null, cores, memoryMB);
			Host.Begin(6, () =>
			{
				var level = new GameObject("Level");
				level.AddComponent<LightMapOptimizer>();
				foreach (string name in new[] { "Ground", "Hangar" })
				{
					var part = new GameObject(name);
					part.AddComponent<Renderer>();
					part.transform.parent = level.transform;
				}
			});
			Host.Step();

			Assert.Equal(new[] { lightmap, lightmap }, GameObject.Find("Level").GetComponentsInChildren(typeof(Renderer)).Select(r => ((Renderer)r).lightmapIndex));
			Assert.Empty(Host.Errors);
		}

		// Montreal, Madrid and New York: the x of each map's four target places.
		[Theory]
		[InlineData(0, new[] { 0.5f, 0.71f, 0.04f, 0.413f })]
		[InlineData(1, new[] { 0.84f, 0.47f, 0.21f, 0.51f })]
		[InlineData(2, new[] { 0.846f, 0.284f, 0.6f, -0.02f })]
		public void BackGroundPicksAMapAndTheTargetFollowsIt(int map, float[] targetX)
		{
			// A seed whose first draw from Random.Range(0, 3) is `map`.
			Host.Seed(Enumerable.Range(0, 100).First(s => new System.Random(s).Next(0, 3) == map));
			var maps = new[] { new Texture(), new Texture(), new Texture() };
			Host.Begin(2, () =>
			{
				Scenes.Gui("BackGround", null, null, typeof(BackGround)).GetComponent<BackGround>().ChangeMap = maps;
				new GameObject("Target").AddComponent<Target>().transform.position = new Vector3(0.3f, 0.3f, 5);
			});
			Host.Step();

			Assert.Equal(map, BackGround.RandomMap);
			Assert.Same(maps[map], Tex("BackGround").texture);
			Vector3 target = GameObject.Find("Target").transform.position;
			// The target's x must be one of the four places for the chosen map, and its z stays at
			// the 5 it was placed with.
			Assert.Contains(target.x, targetX);
			Assert.Equal(5f, target.z);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void InvalidLicenceVerdictWaitsThreeSecondsOnTheHandler()
		{
			Host.Level(1, () => { Scenes.Title(); new GameObject("CheckLicense").AddComponent<CheckLicense>(); });
			Host.Begin(0, Scenes.Splash);
			Host.Run(2);
			CheckLicense handler = GameObject.Find("CheckLicense").GetComponent<CheckLicense>();

			// The handler starts a coroutine only when an invalid verdict arrives.
			Assert.Equal(0, Host.Coroutines(handler));
			((ILicenseCheckListener)handler).LicenseCheckedAsInvalid();
			Assert.Equal(1, Host.Coroutines(handler));
			// The coroutine is still running at 2.9 seconds and gone by 3.1 seconds.
			Host.RunFor(2.9f);
			Assert.Equal(1, Host.Coroutines(handler));
			Host.RunFor(0.2f);
			Assert.Equal(0, Host.Coroutines(handler));

			((ILicenseCheckListener)handler).LicenseCheckedAsInvalid();
			// Deactivating the object ends the second wait early. The level stays at 1 throughout.
			handler.gameObject.SetActive(false);
			Assert.Equal(0, Host.Coroutines(handler));
			Assert.Equal(1, Application.loadedLevel);
			Assert.Empty(Host.Errors);
		}
	}
}
