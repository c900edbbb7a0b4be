// A mission level (6-11) is not shipped as a scene: this builder creates the objects it holds,
// with the names, tags, children and components that PlaneController, the pause menu, its
// settings rows, InGameConsoleControls and the HUD look up. Shared by the mission tests.
using System;
using DeltaStrikeHost;
using UnityEngine;

namespace Game.Tests
{
	public static class MissionScenes
	{
		public const int VehicleLayer = 11;

		// A child object at a local position, with the components named.
		public static GameObject Child(string name, Transform parent, Vector3 localPosition, params Type[] components)
		{
			var go = new GameObject(name);
			go.transform.parent = parent;
			go.transform.localPosition = localPosition;
			foreach (Type t in components) go.AddComponent(t);
			return go;
		}

		static Material[] OffOn() { return new[] { new Material(), new Material() }; }

		static GameObject Prefab(string name, string tag, params Type[] components)
		{
			var go = new GameObject(name);
			if (tag != null) go.tag = tag;
			foreach (Type t in components) go.AddComponent(t);
			return Host.Prefab(go);
		}

		// The whole level: call inside Host.Begin(level, MissionScenes.Mission).
		public static void Mission()
		{
			// Left alive by scene 0 when the game runs from the start.
			if (GameObject.Find("Musik(Clone)") == null)
			{
				var musik = new GameObject("Musik(Clone)");
				musik.AddComponent<AudioSource>();
				UnityEngine.Object.DontDestroyOnLoad(musik);
			}

			// The bomb prompt comes first: GameObject.Find("Button") must find it, not a touch button.
			var prompt = new GameObject("DropButton");
			var button = Scenes.Gui("Button", null, null, typeof(DropTheBomb));
			button.transform.parent = prompt.transform;
			button.guiTexture.color = new Color(1, 0, 0, 0.25f);
			Scenes.Gui("OuterCircle", null, null).transform.localScale = Vector3.one;
			Scenes.Gui("Letter", null, "X");
			new GameObject("EndingCamera").AddComponent<Camera>().enabled = false;
			Scenes.Gui("StageClear", null, null).guiTexture.enabled = false;
			Scenes.Gui("MissionFailed", null, null).guiTexture.enabled = false;
			new GameObject("TitleHit").AddComponent<AudioSource>();

			// The player: the body that moves, the Tilt that banks, the model that rolls.
			var player = new GameObject("Player");
			player.tag = "ThePlayer";
			player.AddComponent<Rigidbody>().isKinematic = true;
			player.AddComponent<AudioSource>();
			player.AddComponent<Collider>();
			var tilt = Child("Tilt", player.transform, Vector3.zero);
			tilt.tag = "Tilt";
			var airPlane = Child("AirPlane", tilt.transform, Vector3.zero, typeof(Renderer), typeof(Animation), typeof(PlaneTexture));
			airPlane.tag = "AirPlane";
			airPlane.GetComponent<PlaneTexture>().CustomTexture = new[] { new Texture2D(), new Texture2D(), new Texture2D() };
			Child("Reactor", airPlane.transform, new Vector3(0, 0, -3), typeof(ParticleEmitter)).tag = "Reactor";
			var electric = Child("StealthElectric", airPlane.transform, Vector3.zero, typeof(Renderer));
			electric.tag = "StealthElectric";
			electric.renderer.enabled = false;
			var pc = tilt.AddComponent<PlaneController>();
			pc.StealthMat = new[] { new Material(), new Material() };
			pc.Missiles = Prefab("Missile", "Missile", typeof(Missile), typeof(Collider));
			var missile = pc.Missiles.GetComponent<Missile>();
			missile.Explosion3 = Prefab("Explosion3", null);
			missile.Explosion4 = Prefab("Explosion4", null);
			missile.ExplosionMulti = Prefab("ExplosionMulti", null);
			pc.BulletImpact = Prefab("BulletImpact", null);
			pc.ImpactExplosion1 = Prefab("ImpactExplosion1", null);
			pc.ImpactExplosion2 = Prefab("ImpactExplosion2", null);

			// Orientation markers, children of the player so they turn with it.
			var markers = new[] {
				new { Name = "Right", Euler = new Vector3(0, 0, -45) }, new { Name = "Left", Euler = new Vector3(0, 0, 45) },
				new { Name = "Down", Euler = new Vector3(20, 0, 0) }, new { Name = "Up", Euler = new Vector3(-20, 0, 0) },
				new { Name = "Steady", Euler = Vector3.zero },
				new { Name = "VerticalRight", Euler = new Vector3(0, 0, -90) }, new { Name = "VerticalLeft", Euler = new Vector3(0, 0, 90) } };
			foreach (var m in markers) Child(m.Name, player.transform, Vector3.zero).transform.localEulerAngles = m.Euler;
			Child("LeftMissile", player.transform, new Vector3(-2, -0.5f, 1));
			Child("RightMissile", player.transform, new Vector3(2, -0.5f, 1));
			Child("MissileLaunch", player.transform, Vector3.zero, typeof(AudioSource));
			Child("Bullets", player.transform, new Vector3(0, 0, 3));
			Child("LeftBullets", player.transform, new Vector3(-1, 0, 3), typeof(ParticleSystem));
			Child("RightBullets", player.transform, new Vector3(1, 0, 3), typeof(ParticleSystem));
			Child("GatlingShot", player.transform, Vector3.zero, typeof(AudioSource));
			Child("BarrelRoll", player.transform, Vector3.zero, typeof(AudioSource));
			new GameObject("IntroAnimation").transform.position = new Vector3(0, 50, -200);
			new GameObject("EndingAnimation").transform.position = new Vector3(0, 80, 0);

			var cam = new GameObject("Main Camera");
			cam.AddComponent<Camera>();
			cam.AddComponent<SmoothFollow>();

			// Map limits: the ceiling zone and the perimeter with its warning dialog.
			var top = new GameObject("TopHeight");
			top.AddComponent<Collider>().isTrigger = true;
			top.AddComponent<TopHeight>();
			var perimeter = new GameObject("Perimeter");
			perimeter.AddComponent<Collider>().isTrigger = true;
			perimeter.AddComponent<Perimeter>();
			Scenes.Gui("General", null, null).guiTexture.enabled = false;
			Scenes.Gui("BoxBack", null, null).guiTexture.enabled = false;
			Scenes.Gui("Dialog", null, "Return to the mission area!").guiText.enabled = false;

			// 2D sound effects that follow the sound setting.
			var sfx = new GameObject("WindSFX");
			sfx.tag = "2DSoundFX";
			sfx.AddComponent<AudioSource>();
			sfx.AddComponent<SoundFxVolume>();

			// HUD and touch buttons.
			Scenes.Gui("MissileLeft", null, "");
			foreach (string b in new[] { "EagleTouchButton", "StealthTouchButton", "AccelerationTouchButton", "GunTouchButton", "Gun1TouchButton" })
				Child("Button", new GameObject(b).transform, Vector3.zero, typeof(Renderer));
			foreach (string s in new[] { "LeftTouchStick", "RightTouchStick" })
			{
				var stick = new GameObject(s);
				Child("Ring", stick.transform, Vector3.zero, typeof(Renderer));
				Child("Knob", stick.transform, Vector3.zero, typeof(Renderer));
			}

			// Tutorial slides and the bomb tutorial, hidden.
			Scenes.Gui("Tutorial", null, null).guiTexture.enabled = false;
			for (int i = 1; i <= 10; i++)
				Scenes.Gui("Tutorial" + i, null, null, i == 1 ? new[] { typeof(Tutorial) } : new Type[0]).guiTexture.enabled = false;
			Scenes.Gui("DropBombTuto", null, null, typeof(DropBombTuto)).guiTexture.enabled = false;
			Scenes.Gui("DropTheBomb1", null, "DROP THE BOMB").guiText.enabled = false;
			Scenes.Gui("Explanation", null, "").guiText.enabled = false;

			PauseMenu();
			new GameObject("InGameConsoleControls").AddComponent<InGameConsoleControls>();
		}

		// The pause button, the Web (desktop/console) and Touch (mobile) menus and the quit prompt.
		static void PauseMenu()
		{
			var pause = Scenes.Gui("PauseMenu", null, null, typeof(PauseMenuController));
			pause.transform.position = new Vector3(0.9f, 0.9f, 0);
			pause.guiTexture.pixelInset = new Rect(0, 0, 64, 64);
			pause.GetComponent<PauseMenuController>().ChangeIcon = new[] { new Texture(), new Texture() };
			Menu("Web", "PMWebTextures", "PMWebText", false);
			Menu("Touch", "PMTouchTextures", "PMTouchText", true);
			Scenes.Gui("QuitConfirmation", null, null);
			Scenes.Gui("AreYouSure", null, "Are you sure?");
			Scenes.Gui("Cancel", null, null, typeof(QuitButton));
			Scenes.Gui("QuitConf", null, null, typeof(QuitButton));
			Scenes.Gui("QuitLevel", null, "Quit level");
		}

		// Hidden until PauseMenu shows the one for the platform.
		static void Menu(string name, string textureTag, string textTag, bool touch)
		{
			var menu = Scenes.Gui(name, textureTag, null);
			menu.guiTexture.enabled = false;
			Row(menu, "Music", "MusicOnOff", textTag, typeof(Music)).GetComponent<Music>().MatColor = OffOn();
			Row(menu, "SoundFX", "SoundFXOnOff", textTag, typeof(SoundFX)).GetComponent<SoundFX>().MatColor = OffOn();
			Row(menu, "Invert Y Axis", "InvertAxisOnOff", textTag, typeof(InvertYToggle)).GetComponent<InvertYToggle>().MatColor = OffOn();
			if (touch)
			{
				Row(menu, "Joystick", "JoystickOnOff", textTag, typeof(JoyStick)).GetComponent<JoyStick>().MatColor = OffOn();
				Row(menu, "Accelerometer", "AccelerometerOnOff", textTag, typeof(Accelerometer)).GetComponent<Accelerometer>().MatColor = OffOn();
				Row(menu, "Sensitivity", "SensitivityNumb", textTag, typeof(SensitivitySelector)).transform.Find("SensitivityNumb").gameObject.AddComponent<SensitivitySelector>();
				Row(menu, "Angle", "AngleNumb", textTag, typeof(AngleSelector)).transform.Find("AngleNumb").gameObject.AddComponent<AngleSelector>();
			}
			Row(menu, "Quit", null, textTag, typeof(QuitButton));
		}

		static GameObject Row(GameObject menu, string label, string value, string tag, Type script)
		{
			var row = Scenes.Gui(label, tag, label, script);
			row.transform.parent = menu.transform;
			row.guiText.enabled = false;
			if (value != null)
			{
				var shown = Scenes.Gui(value, tag, "");
				shown.transform.parent = row.transform;
				shown.guiText.enabled = false;
			}
			return row;
		}

		// A vehicle as a mission block spawns it: "<name>(Clone)" tagged Vehicule on a shootable
		// layer, with its Fire, Radar, MissileTarget and trigger colliders, and EnemyPhysics.
		public static GameObject Vehicle(string name, Vector3 position)
		{
			var prefab = new GameObject(name);
			prefab.tag = "Vehicule";
			prefab.layer = VehicleLayer;
			prefab.transform.localScale = new Vector3(6, 4, 10);
			prefab.AddComponent<Collider>().isTrigger = true;
			prefab.AddComponent<Rigidbody>().isKinematic = true;
			prefab.AddComponent<EnemyPhysics>();
			Child("Fire", prefab.transform, Vector3.zero, typeof(ParticleSystem));
			Child("Radar", prefab.transform, new Vector3(0, 0.5f, 0), typeof(Renderer));
			Child("MissileTarget", prefab.transform, Vector3.zero).tag = "MissileTarget";
			Child("Collider1", prefab.transform, Vector3.zero, typeof(Collider)).collider.isTrigger = true;
			Child("Collider2", prefab.transform, Vector3.zero, typeof(Collider)).collider.isTrigger = true;
			Host.Prefab(prefab);
			return (GameObject)UnityEngine.Object.Instantiate(prefab, position, Quaternion.identity);
		}
	}
}
