// Starts the game: plays the engine's part (builds scene 0, runs frames, builds the title screen
// when Splash loads it), prints what the title shows, then quits as the engine does. Run it twice:
// the second run finds the save the first wrote and prints what LoadGame read back.
using System;
using UnityEngine;

namespace GameHost
{
	public static class Program
	{
		public static int Main()
		{
			Console.WriteLine("PlayerPrefs file: " + (Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "GameHost/playerprefs.txt in the user's config folder"));
			bool saved = PlayerPrefs.HasKey("IsFirstLaunch");
			Host.Level(1, Scenes.Title);
			Host.Begin(0, Scenes.Splash);
			for (int i = 0; i < 600 && Application.loadedLevel != 1; i++) Host.Step();
			Host.Run(10);

			string platform = Splash.IsMobile ? "mobile" : Splash.IsDesktop ? "desktop" : Splash.IsConsole ? "console" : "none";
			Console.WriteLine("Loaded level: " + Application.loadedLevel);
			Console.WriteLine("Platform: " + platform);
			Console.WriteLine("Title shows: " + (GameObject.Find("Start").guiTexture.enabled ? "Start" : "Continue"));
			Console.WriteLine(saved ? "Save found: LoadGame restored stage " + Dialog.CurrentStage + " and money " + Earnings.TotalEarnings : "No save found: a fresh start");

			Host.Quit();
			Console.WriteLine("Quit: progress saved");
			return Host.Errors.Count == 0 ? 0 : 1;
		}
	}
}
