// The small makers the scene builders share, on top of GameHost.Scenes.Gui.
using System;
using GameHost;
using UnityEngine;

namespace Game.Tests
{
	public static class SceneParts
	{
		// A GUITexture shown or hidden as the scene starts, with the scripts named.
		public static GameObject Button(string name, string tag, bool shown, params Type[] scripts)
		{
			var go = Scenes.Gui(name, tag, null, scripts);
			go.guiTexture.enabled = shown;
			return go;
		}

		// A GUIText shown or hidden as the scene starts, with the scripts named.
		public static GameObject Text(string name, string text, bool shown = true, params Type[] scripts)
		{
			var go = Scenes.Gui(name, null, text, scripts);
			go.guiText.enabled = shown;
			return go;
		}

		// A mission level's first-launch tutorial: the backdrop and its ten slides, hidden, each
		// slide with Tutorial, since a tap reaches HideTuto through the slide it lands on.
		public static void Tutorials()
		{
			Button("Tutorial", null, false);
			for (int i = 1; i <= 10; i++) Button("Tutorial" + i, null, false, typeof(Tutorial));
		}

		// Objects that only play a sound, found by name.
		public static void Sounds(params string[] names)
		{
			foreach (string name in names) new GameObject(name).AddComponent<AudioSource>();
		}
	}
}
