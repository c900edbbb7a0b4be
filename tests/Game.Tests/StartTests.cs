/*
 * Starts the game from scene 0's Splash with the title registered as level 1, and checks that the
 * run ends on the title. One test maps each platform to its flags and expects the music and
 * PlaystationEventListener objects to exist. The other saves through Host.Quit, restarts, and
 * expects the second run to restore the values that were saved.
 */
using GameHost;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class StartTests : GameTest
	{
		/// <summary>
		/// Android sets only mobile, LinuxPlayer only desktop, PSP2 console and Playstation,
		/// XboxOne console and XBox.
		/// </summary>
		[Theory]
		[InlineData(RuntimePlatform.Android, true, false, false, false)]
		[InlineData(RuntimePlatform.LinuxPlayer, false, true, false, false)]
		[InlineData(RuntimePlatform.PSP2, false, false, true, true)]
		[InlineData(RuntimePlatform.XboxOne, false, false, true, false)]
		public void SplashSetsOnePlatformFlagAndLoadsTheTitle(RuntimePlatform platform, bool mobile, bool desktop, bool console, bool playstation)
		{
			Host.Platform(platform);
			Host.Level(1, Scenes.Title);
			Host.Begin(0, Scenes.Splash);
			Host.Step();

			Assert.Equal(1, Application.loadedLevel);
			Assert.Equal(new[] { mobile, desktop, console }, new[] { Splash.IsMobile, Splash.IsDesktop, Splash.IsConsole });
			Assert.Equal(playstation, Splash.IsPlaystation);
			Assert.Equal(platform == RuntimePlatform.XboxOne, Splash.IsXBox);
			Assert.NotNull(GameObject.Find("Musik(Clone)"));
			Assert.NotNull(GameObject.Find("PlaystationEventListener"));
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void LoadGameRestoresWhatTheLastRunSaved()
		{
			Host.Level(1, Scenes.Title);
			Host.Begin(0, Scenes.Splash);
			Host.Run(3);
			Earnings.TotalEarnings = 4321;
			StartGame.IsFirstLaunch = false;
			// Quitting saves the run; Restart then clears TotalEarnings to 0 before the second
			// Splash loads the saved values, with Continue shown in place of Start.
			Host.Quit();

			Restart();
			Assert.Equal(0, Earnings.TotalEarnings);
			Host.Level(1, Scenes.Title);
			Host.Begin(0, Scenes.Splash);
			Host.Run(3);

			Assert.Equal(4321, Earnings.TotalEarnings);
			Assert.True(GameObject.Find("Continue").guiTexture.enabled);
			Assert.False(GameObject.Find("Start").guiTexture.enabled);
			Assert.Empty(Host.Errors);
		}
	}
}
