/*
 * Drives level 5, the results screen, through the GameHost harness: each test sets the game's
 * static state, begins or loads level 5 with the Results builder, steps or runs frames, then
 * checks the statics, the GUI texts and textures, the loaded level and that Host.Errors stayed
 * empty. Some tests register level 5 and start from scene 0's Splash, so the level is reached the
 * way the game reaches it. Restart between two runs brings the statics back to their defaults, so
 * only what was saved can bring the values back.
 */
using System;
using GameHost;
using InControl;
using UnityEngine;
using Xunit;
using static Game.Tests.SceneParts;

namespace Game.Tests
{
	// Level 5, the results screen: money and XP count-up, next, retry, daily prize, pad controls,
	// and the save that loading it flushes.
	public class ResultsTests : GameTest
	{
		// Level 5's objects, with the names, tags and components its scripts look up.
		internal static void Results()
		{
			// Next, Retry, LikeButton and Leaderboards carry the UnselectedGui tag; the pad tests
			// read these buttons' alpha to see which one is lit.
			Scenes.Gui("Next", "UnselectedGui", null, typeof(LevelProgressButton));
			Scenes.Gui("Retry", "UnselectedGui", null, typeof(RetryButton));
			Scenes.Gui("LikeButton", "UnselectedGui", null, typeof(LikeButton));
			Scenes.Gui("Leaderboards", "UnselectedGui", null, typeof(Leaderboards));
			// Achievements has no script of its own, but PadLeftFromNext still expects the pad to
			// light it.
			Scenes.Gui("Achievements", "UnselectedGui", null);
			Text("Loading", "Loading...", false);
			Sounds("NextButton", "Scoreboard", "LevelUpSFX");
			// Plain Animation components; FullBarRaisesTheLevel expects LevelUp to be playing
			// after a level-up.
			foreach (string anim in new[] { "LevelUp", "NewSkillPoint", "NewTitle" }) new GameObject(anim).AddComponent<Animation>();
			Scenes.Gui("MissionEarningsText", null, "");
			Scenes.Gui("Earnings", null, "", typeof(Earnings));
			Scenes.Gui("Level", null, "", typeof(PlayerLevel)).guiText.pixelOffset = new Vector2(480, 320);
			Scenes.Gui("Title", null, "", typeof(PlayerTitle)).guiText.pixelOffset = new Vector2(480, 300);
			Scenes.Gui("SkillPointsText", null, "", typeof(SkillPoints));
			Scenes.Gui("ExperiencePointsText", null, "");
			Scenes.Gui("XPBar", null, null, typeof(PlayerProgress));
			// DailyPrize sits on the claim text, and the title, text, amount and box are its
			// children, all hidden until DailyPrizeOncePerDay expects them shown on a new day.
			Transform prize = Text("DailyPrizeClaimPrize", "Claim", false, typeof(DailyPrize)).transform;
			foreach (string part in new[] { "DailyPrizeTitle", "DailyPrizeText", "DailyPrizeAmount" }) Text(part, "", false).transform.parent = prize;
			Button("DailyPrizeBox", null, false).transform.parent = prize;
			// Reads the pad that the Press calls below drive.
			new GameObject("ResultsConsoleControls").AddComponent<ResultsConsoleControls>();
		}

		/// <summary>
		/// Traces 1000 total plus 5000 mission earnings: once both counters finish, the total is
		/// 6000, the mission is 0 and both labels use the "$6,000" format.
		/// </summary>
		[Fact]
		public void CountUpCreditsExactlyWhatWasEarned()
		{
			Earnings.TotalEarnings = 1000;
			Earnings.MissionEarnings = 5000;
			Host.Begin(5, Results);
			Host.Step();
			// After one frame the count-up is still running, so Next is still hidden.
			Assert.False(GameObject.Find("Next").guiTexture.enabled);

			Host.Run(10);

			Assert.Equal(6000, Earnings.TotalEarnings);
			Assert.Equal(0, Earnings.MissionEarnings);
			Assert.Equal("$6,000", GameObject.Find("Earnings").guiText.text);
			Assert.Equal("$0", GameObject.Find("MissionEarningsText").guiText.text);
			Assert.True(GameObject.Find("Next").guiTexture.enabled);
			// The Scoreboard sound has stopped once the count-up ends.
			Assert.False(GameObject.Find("Scoreboard").audio.isPlaying);
			Assert.Empty(Host.Errors);
		}

		// XPBar draws the saved progress on a bar of 130 units spread over Screen.width / 2.4.
		[Fact]
		public void XPBarShowsTheSavedProgressOnItsScale()
		{
			// With the 960-pixel screen that the full-bar test assumes, 200 / (960 / 2.4) × 130 =
			// 200 / 400 × 130 = 65.
			PlayerProgress.XPBarWidth = 200;
			Host.Build(() => Scenes.Gui("XPBar", null, null, typeof(XPBar)));
			Host.Step();

			Assert.Equal(65f, GameObject.Find("XPBar").guiTexture.pixelInset.width, 3);
		}

		// A full bar raises the level; a skill point only while the total is under 24; a title at level 5.
		[Theory]
		[InlineData(4, 0, 5, 1, "First Lieutenant")]
		[InlineData(5, 24, 6, 0, "Second Lieutenant")]
		public void FullBarRaisesTheLevel(int level, int spentPoints, int newLevel, int unspent, string title)
		{
			// Row one: level 4 with nothing spent becomes level 5, gains one point and the level-5
			// title. Row two: 24 points already spent, so no point is granted on reaching level 6.
			PlayerProgress.PlayerLevel = level;
			SkillPoints.PointsInElite = spentPoints;
			// Half a pixel short of full, so the 2000 pending XP fills the bar on the first frame.
			PlayerProgress.XPBarWidth = 399.5f; // the bar is full at 960 / 2.4 = 400 px
			PlayerProgress.PendingXP = 2000;
			Host.Begin(5, Results);
			Host.Step();

			Assert.Equal(newLevel, PlayerProgress.PlayerLevel);
			Assert.Equal(newLevel.ToString(), GameObject.Find("Level").guiText.text);
			Assert.Equal(unspent, SkillPoints.UnspentPoints);
			Assert.Equal(title, PlayerProgress.CurrentTitle);
			Assert.Equal(title, GameObject.Find("Title").guiText.text);
			// A level-up empties the bar.
			Assert.Equal(0f, GameObject.Find("XPBar").guiTexture.pixelInset.width);
			Assert.True(GameObject.Find("LevelUp").animation.isPlaying);
			// Two more units of run time let the pending XP drain to 0 and the skill-point label
			// refresh.
			Host.Run(2);
			Assert.Equal(0, PlayerProgress.PendingXP);
			Assert.Equal(unspent.ToString(), GameObject.Find("SkillPointsText").guiText.text);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void LevelFiveSavesAndTheNextRunLoads()
		{
			// Level 5 is registered rather than begun, so Splash starts the run and LoadLevel(5)
			// triggers the save.
			Host.Level(5, Results);
			Host.Begin(0, Scenes.Splash);
			Host.Step();
			Earnings.TotalEarnings = 777777;
			PlayerProgress.PlayerLevel = 12;
			PlayerProgress.CurrentTitle = "Captain";
			LevelProgressButton.IsF16Locked = false;
			SkillPoints.Agility = 1.5f;
			Dialog.CurrentStage = 9;
			Application.LoadLevel(5);
			Host.Step();

			// Restart must drop the statics to their defaults (level 1); otherwise the second
			// Splash run would prove nothing about loading.
			Restart();
			Assert.Equal(1, PlayerProgress.PlayerLevel);
			Host.Begin(0, Scenes.Splash);
			Host.Step();

			Assert.Equal(777777, Earnings.TotalEarnings);
			Assert.Equal(12, PlayerProgress.PlayerLevel);
			Assert.Equal("Captain", PlayerProgress.CurrentTitle);
			Assert.False(LevelProgressButton.IsF16Locked);
			Assert.Equal(1.5f, SkillPoints.Agility);
			Assert.Equal(9, Dialog.CurrentStage);
			Assert.Empty(Host.Errors);
		}

		// Next shows once both counters are 0; a completed stage advances (30 wraps to 20) and hides Retry.
		[Theory]
		[InlineData(true, 30, 20)]
		[InlineData(true, 7, 8)]
		[InlineData(false, 7, 7)]
		public void NextGoesToTheHangar(bool completed, int stage, int nextStage)
		{
			// Sets the desktop flag before the test clicks the buttons with OnMouseUp.
			Splash.IsDesktop = true;
			LevelProgressButton.isStageCompleted = completed;
			Dialog.CurrentStage = stage;
			// Pending XP keeps a counter nonzero, so the first click on Next must leave level 5
			// loaded.
			PlayerProgress.PendingXP = 1500;
			Host.Begin(5, Results);
			Host.Step();
			Assert.Equal(!completed, GameObject.Find("Retry").guiTexture.enabled);
			GameObject.Find("Next").SendMessage("OnMouseUp");
			Host.Step();
			Assert.Equal(5, Application.loadedLevel);

			Host.Run(2);
			Assert.True(GameObject.Find("Next").guiTexture.enabled);
			GameObject.Find("Next").SendMessage("OnMouseUp");
			Host.Step();

			// Level 3 is the hangar. The stage moves 30 → 20 or 7 → 8 when completed and stays 7
			// otherwise, and the completed flag is cleared.
			Assert.Equal(3, Application.loadedLevel);
			Assert.Equal(nextStage, Dialog.CurrentStage);
			Assert.False(LevelProgressButton.isStageCompleted);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void RetryWaitsForTheCountersThenLoadsRetryLevel()
		{
			Splash.IsDesktop = true;
			RetryButton.RetryLevel = 9;
			// Nonzero mission earnings keep the counter running, so the first Retry click is
			// ignored and Loading stays hidden.
			Earnings.MissionEarnings = 1500;
			Host.Begin(5, Results);
			Host.Step();
			GameObject.Find("Retry").SendMessage("OnMouseUp");
			Assert.False(GameObject.Find("Loading").guiText.enabled);

			Host.Run(2);
			GameObject.Find("Retry").SendMessage("OnMouseUp");
			Assert.True(GameObject.Find("Loading").guiText.enabled);
			Host.Step();

			Assert.Equal(9, Application.loadedLevel);
			Assert.Empty(Host.Errors);
		}

		// Shown on a new day, claimed with the pad's Action1 (before any lit button), then not again that day.
		[Fact]
		public void DailyPrizeOncePerDay()
		{
			Host.Level(5, Results);
			Host.Begin(0, Scenes.Splash);
			Host.Step();
			Earnings.TotalEarnings = 1000;
			Application.LoadLevel(5);
			Host.Step();

			Assert.True(GameObject.Find("DailyPrizeClaimPrize").guiText.enabled);
			// Strips the "$" and the thousands commas so that "$123,456" parses as 123456.
			int amount = int.Parse(GameObject.Find("DailyPrizeAmount").guiText.text.TrimStart('$').Replace(",", ""));
			Assert.InRange(amount, 100000, 149999);
			Press(InputManager.ActiveDevice.Action1);
			Assert.Equal(1000 + amount, Earnings.TotalEarnings);
			Assert.False(GameObject.Find("DailyPrizeAmount").guiText.enabled);
			// The claim stores today's day of the month under "Day", and the second load checks it
			// against that value.
			Assert.Equal(DateTime.Now.Day, PlayerPrefs.GetInt("Day"));
			Assert.Equal(5, Application.loadedLevel);

			Application.LoadLevel(5);
			Host.Step();
			Assert.False(GameObject.Find("DailyPrizeClaimPrize").guiText.enabled);
			Assert.False(GameObject.Find("DailyPrizeAmount").guiText.enabled);
			Assert.Equal(1000 + amount, Earnings.TotalEarnings);
			Assert.Empty(Host.Errors);
		}

		// Left from Next lights Retry if shown, else LikeButton if shown, else Achievements.
		[Theory]
		[InlineData(false, true, "Retry")]
		[InlineData(true, true, "LikeButton")]
		[InlineData(true, false, "Achievements")]
		public void PadLeftFromNext(bool completed, bool likeShown, string lit)
		{
			LevelProgressButton.isStageCompleted = completed;
			Host.Begin(5, Results);
			// Set before the first Step, so the pad controls see the like button already shown or
			// hidden.
			GameObject.Find("LikeButton").guiTexture.enabled = likeShown;
			Host.Step();
			// The lit button has alpha 0.5 and every other selectable button has 0.25.
			Assert.Equal(0.5f, Alpha("Next"));

			Press(InputManager.ActiveDevice.DPadLeft);

			Assert.Equal(0.5f, Alpha(lit));
			foreach (string other in new[] { "Next", "Retry", "LikeButton", "Achievements", "Leaderboards" })
				if (other != lit) Assert.Equal(0.25f, Alpha(other));
			Assert.Empty(Host.Errors);
		}

		// Confirm on the like button opens its page, on Leaderboards the game services' board.
		[Fact]
		public void PadConfirmOpensTheLikePageAndTheLeaderboards()
		{
			Splash.IsGameServices = true;
			LevelProgressButton.isStageCompleted = true;
			Host.Begin(5, Results);
			GameObject.Find("LikeButton").guiTexture.enabled = true;
			Host.Step();
			InputDevice pad = InputManager.ActiveDevice;

			// Completing the stage hides Retry, so Left from Next lands on the like button.
			Press(pad.DPadLeft);                  // Retry is hidden: the like button
			Press(pad.Action1);
			Assert.Single(Host.OpenedUrls);
			Press(pad.DPadUp);                    // Achievements, then Leaderboards
			Press(pad.DPadRight);
			Press(pad.Action1);
			Assert.Single(Host.LeaderboardRequests);
			// Neither confirm leaves the results screen.
			Assert.Equal(5, Application.loadedLevel);
			Assert.Empty(Host.Errors);
		}

		/// <summary>
		/// Escape and joystick button 7 both act as Back, which loads the hangar (level 3).
		/// </summary>
		[Theory]
		[InlineData(KeyCode.Escape)]
		[InlineData(KeyCode.Joystick1Button7)]
		public void PadBackGoesToTheHangar(KeyCode key)
		{
			Host.Begin(5, Results);
			Host.Step();
			Host.Key(key, true);
			Host.Step();

			Assert.Equal(3, Application.loadedLevel);
			Assert.Empty(Host.Errors);
		}
	}
}
