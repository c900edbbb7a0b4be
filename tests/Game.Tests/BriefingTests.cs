using GameHost;
using InControl;
using UnityEngine;
using Xunit;
using static Game.Tests.SceneParts;

namespace Game.Tests
{
	// Level 2, the mission briefing, and the first-launch tutorials of the mission levels.
	public class BriefingTests : GameTest
	{
		// Level 2's objects, with the names and components its scripts look up.
		static void Briefing()
		{
			Scenes.Gui("General", null, null);
			Scenes.Gui("Pilot", null, null);
			Scenes.Gui("Dialog", null, "", typeof(Dialog));
			Text("Loading", "Loading...", false);
			new GameObject("MissionBriefingConsoleControls").AddComponent<MissionBriefingConsoleControls>();
		}

		// What a mission level holds for its tutorials: the player, a 2D sound, the slides.
		static void MissionTutorials()
		{
			var player = new GameObject("SpitFire(Clone)");
			player.tag = "ThePlayer";
			player.AddComponent<AudioSource>();
			var sfx = new GameObject("Wind");
			sfx.tag = "2DSoundFX";
			sfx.AddComponent<AudioSource>();
			Tutorials();
			Button("DropBombTuto", null, false, typeof(DropBombTuto));
			Text("DropTheBomb1", "Drop the bomb", false);
			Text("Explanation", "", false);
		}

		static string Line { get { return GameObject.Find("Dialog").guiText.text; } }
		static float Lit(string name) { return GameObject.Find(name).guiTexture.color.r; }
		static float Pitches { get { return GameObject.FindWithTag("ThePlayer").audio.pitch + GameObject.FindWithTag("2DSoundFX").audio.pitch; } }
		static bool Shown(string name) { return GameObject.Find(name).guiTexture.enabled; }

		// Stage 1 has 12 lines; the click after the last one loads its mission, level 6.
		[Fact]
		public void StagePlayedToItsEndLoadsItsMission()
		{
			Host.Begin(2, Briefing);
			Host.Step();
			Assert.StartsWith("My name is Duncan Steel", Line);
			Assert.Equal(new[] { 0.5f, 0.25f }, new[] { Lit("General"), Lit("Pilot") });

			Press(KeyCode.Mouse0);
			Assert.StartsWith("I heard a lot about you", Line);
			Assert.Equal(new[] { 0.25f, 0.5f }, new[] { Lit("General"), Lit("Pilot") });

			for (int i = 3; i <= 12; i++) Press(KeyCode.Mouse0);
			Assert.Equal("Good luck soldier.", Line);
			Assert.Equal(2, Application.loadedLevel);
			Assert.Equal(0, RetryButton.RetryLevel);

			Press(KeyCode.Mouse0);
			Assert.Equal(6, Application.loadedLevel);
			Assert.Equal(6, RetryButton.RetryLevel);
			Assert.Empty(Host.Errors);
		}

		// Action1 advances a line; Joystick1Button7 skips to Loading and the stage's mission (stage 2: level 10).
		[Fact]
		public void PadAdvancesAndSkips()
		{
			Dialog.CurrentStage = 2;
			Host.Begin(2, Briefing);
			Host.Step();
			Host.Control(InputManager.ActiveDevice.Action1, 1f);
			Host.Step();
			Assert.Equal("Thank you, General.", Line);

			Host.Key(KeyCode.Joystick1Button7, true);
			Host.Run(2);
			Assert.Equal(10, Application.loadedLevel);
			Assert.Equal(10, RetryButton.RetryLevel);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void PadBackGoesToPilotSkills()
		{
			Host.Begin(2, Briefing);
			Host.Step();
			Host.Control(InputManager.ActiveDevice.Action2, 1f);
			Host.Step();

			Assert.Equal(4, Application.loadedLevel);
			Assert.Empty(Host.Errors);
		}

		// On a mission level, on mobile at first launch: after 0.5 s time almost stops and pitch goes
		// to 0, ten clicks step through the slides and bring both back; a second mission in the
		// same run shows none.
		[Fact]
		public void FirstLaunchTutorialFreezesTimeUntilItsLastSlide()
		{
			Splash.IsMobile = true;
			Host.Begin(6, MissionScenes.Mission);
			Host.RunFor(0.4f);
			Assert.Equal(1f, Time.timeScale);
			Assert.False(Shown("Tutorial1"));

			Host.RunFor(0.2f);
			Assert.Equal(0.000001f, Time.timeScale);
			Assert.Equal(0f, Pitches);
			Assert.True(Shown("Tutorial") && Shown("Tutorial1"));

			GameObject.Find("Tutorial1").SendMessage("OnMouseDown");
			Assert.True(Shown("Tutorial2") && !Shown("Tutorial1"));
			for (int i = 2; i <= 10; i++) GameObject.Find("Tutorial" + i).SendMessage("OnMouseDown");

			Assert.False(Shown("Tutorial") || Shown("Tutorial10"));
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(2f, Pitches);

			Host.Level(6, MissionScenes.Mission);
			Application.LoadLevel(6);
			Host.RunFor(1f);
			Assert.Equal(1f, Time.timeScale);
			Assert.False(Shown("Tutorial1"));
			Assert.Empty(Host.Errors);
		}

		// The instruction names the X key on desktop and a tap on mobile; a click dismisses it.
		[Theory]
		[InlineData(false, "press the \nX key")]
		[InlineData(true, "tap the \nX button")]
		public void DropBombTutoExplainsThenIsDismissed(bool mobile, string instruction)
		{
			Splash.IsMobile = mobile;
			Splash.IsDesktop = !mobile;
			Host.Begin(6, MissionTutorials);
			Host.Step();
			Assert.Contains(instruction, GameObject.Find("Explanation").guiText.text);

			// Shown as TriggerNextBlock shows it on a first launch: time and 2D sound stopped.
			Time.timeScale = 0.000001f;
			GameObject.FindWithTag("ThePlayer").audio.pitch = 0;
			GameObject.FindWithTag("2DSoundFX").audio.pitch = 0;
			GameObject.Find("DropBombTuto").guiTexture.enabled = true;
			GameObject.Find("DropTheBomb1").guiText.enabled = true;
			GameObject.Find("Explanation").guiText.enabled = true;

			GameObject.Find("DropBombTuto").SendMessage("OnMouseDown");

			Assert.False(Shown("DropBombTuto"));
			Assert.False(GameObject.Find("DropTheBomb1").guiText.enabled || GameObject.Find("Explanation").guiText.enabled);
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(2f, Pitches);
			Assert.Empty(Host.Errors);
		}
	}
}
