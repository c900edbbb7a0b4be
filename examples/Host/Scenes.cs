// The scenes are not shipped: these builders create the objects that scene 0 (the splash) and
// level 1 (the title screen) hold, with the names, tags and components the scripts look up.
using System;
using UnityEngine;

namespace GameHost
{
	public static class Scenes
	{
		// A GUI object: a GUITexture (or GUIText when `text` is given) and the scripts named.
		public static GameObject Gui(string name, string tag, string text, params Type[] scripts)
		{
			var go = new GameObject(name);
			if (tag != null) go.tag = tag;
			if (text == null) go.AddComponent<GUITexture>();
			else go.AddComponent<GUIText>().text = text;
			foreach (Type t in scripts) go.AddComponent(t);
			return go;
		}

		// An asset copied by Instantiate: an object with an AudioSource and the scripts named.
		public static GameObject AudioPrefab(string name, params Type[] scripts)
		{
			var go = new GameObject(name);
			go.AddComponent<AudioSource>();
			foreach (Type t in scripts) go.AddComponent(t);
			return Host.Prefab(go);
		}

		// Scene 0: the object that carries Splash and the scripts that live across levels.
		public static void Splash()
		{
			var go = new GameObject("PlaystationEventListener");
			go.AddComponent<Splash>();
			go.AddComponent<LoadGame>();
			go.AddComponent<SaveGame>();
			go.AddComponent<PlaystationEventListener>();
			go.AddComponent<SwitchAvatar>();
			var musik = AudioPrefab("Musik", typeof(Musik));
			musik.GetComponent<Musik>().MyMusic = new[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() };
			go.AddComponent<InstantiateMusik>().Musik = musik;
			go.AddComponent<StopLoadingIndicator>();
		}

		// Level 1: the title screen. The pad highlight starts on the play button: Start and Continue
		// at alpha 0.5, the other buttons dimmed to 0.25, as MainMenuConsoleControls reads them.
		public static void Title()
		{
			Gui("Start", "UnselectedGui", null, typeof(StartGame));
			Gui("Continue", "UnselectedGui", null, typeof(StartGame));
			Gui("MoreGames", "UnselectedGui", null, typeof(MoreGames)).guiTexture.enabled = false;
			Gui("Sound", "UnselectedGui", null, typeof(Sound)).GetComponent<Sound>().SoundTex = new Texture[] { new Texture(), new Texture() };
			Gui("AboutButton", "UnselectedGui", null, typeof(About));
			Gui("LikeButton", "UnselectedGui", null, typeof(LikeButton));
			Gui("Leaderboards", "UnselectedGui", null, typeof(Leaderboards));
			Gui("Title", null, null);
			Gui("TitleVersion", null, "").guiText.enabled = false;
			Gui("AboutText", null, "").guiText.enabled = false;
			Gui("TitleHit", null, null).AddComponent<AudioSource>();
			new GameObject("MainMenuConsoleControls").AddComponent<MainMenuConsoleControls>();
			var back = new GameObject("AndroidBackKey");
			back.AddComponent<AndroidBackKey>();
			back.AddComponent<InstantiateSFX>().Musik = AudioPrefab("MenuSFX");
			foreach (GameObject button in GameObject.FindGameObjectsWithTag("UnselectedGui"))
				button.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, button.name == "Start" || button.name == "Continue" ? 0.5f : 0.25f);
		}
	}
}
