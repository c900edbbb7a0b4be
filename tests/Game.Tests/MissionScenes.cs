// A mission level (6-11) is not shipped as a scene: this builder creates the objects it holds, with
// the names, tags, children and components the scripts look up: ten path blocks with their spawn
// points and triggers, the enemy, pickup and explosion prefabs, the planes InstPlayer chooses from
// (each with the Tilt that carries PlaneController), the cameras, the HUD and touch controls, the
// map limits, the pause menu and its settings rows, the ending and the bomb prompt.
using System;
using GameHost;
using UnityEngine;

namespace Game.Tests
{
	public static class MissionScenes
	{
		public const int VehicleLayer = 11;
		static readonly string[] Spawns = { "SpawnDown", "SpawnUp", "SpawnLeft", "SpawnRight", "SpawnForward" };
		static readonly string[] SoldierSpots = { "SpawnTopLeft", "SpawnMiddleLeft", "SpawnBottomLeft", "SpawnBottomRight", "SpawnMiddleRight", "SpawnTopRight", "AimTop", "AimMiddle", "AimBottom" };

		// An object under `parent` (or at the root) at a local position, with the components named.
		public static GameObject Obj(string name, Transform parent, Vector3 local, params Type[] components)
		{
			var go = new GameObject(name);
			if (parent != null) go.transform.parent = parent;
			go.transform.localPosition = local;
			foreach (Type t in components) go.AddComponent(t);
			return go;
		}

		public static GameObject Obj(string name, Transform parent, params Type[] components) { return Obj(name, parent, Vector3.zero, components); }

		// A prefab root: taken out of the scene before anything is added, so nothing in it wakes.
		static GameObject Asset(string name, string tag, params Type[] components)
		{
			GameObject go = Host.Prefab(new GameObject(name));
			if (tag != null) go.tag = tag;
			foreach (Type t in components) go.AddComponent(t);
			return go;
		}

		// An explosion prefab: a random blast sound, gone after its lifetime.
		static GameObject Exploder(string name, string tag = null)
		{
			GameObject go = Asset(name, tag, typeof(AudioSource), typeof(RandomExplosionSFX), typeof(Destroy));
			go.GetComponent<RandomExplosionSFX>().ExplosionSFX = new[] { new AudioClip(), new AudioClip(), new AudioClip() };
			return go;
		}

		// Something the plane runs into: an object with that tag and a collider, as physics reports.
		public static Collider Thing(string tag)
		{
			var go = new GameObject(tag + "Thing");
			go.tag = tag;
			return go.AddComponent<Collider>();
		}

		// The muzzles a shooter's script picks from at random.
		static void Shooter(GameObject go)
		{
			foreach (string s in Spawns) Obj(s, go.transform, Vector3.forward);
		}

		static Material[] OffOn() { return new[] { new Material(), new Material() }; }

		// A GUI object (Scenes.Gui) hidden until a script shows it.
		static GameObject Hidden(string name, string tag, string text, params Type[] scripts)
		{
			GameObject go = Scenes.Gui(name, tag, text, scripts);
			if (text == null) go.guiTexture.enabled = false;
			else go.guiText.enabled = false;
			return go;
		}

		// The whole level: call inside Host.Begin(level, MissionScenes.Mission). Dialog.CurrentStage
		// and InstPlayer.SelectedPlane are read when it starts.
		public static void Mission()
		{
			// Left alive by scene 0 when the game runs from the start.
			if (GameObject.Find("Musik(Clone)") == null)
				UnityEngine.Object.DontDestroyOnLoad(Obj("Musik(Clone)", null, typeof(AudioSource)));

			// The bomb prompt comes first: GameObject.Find("Button") must find it, not a touch button.
			GameObject button = Obj("Button", Obj("BombPrompt", null).transform, new Vector3(0.5f, 0.7f, 0), typeof(GUITexture), typeof(DropTheBomb));
			button.guiTexture.pixelInset = new Rect(-40, -40, 80, 80);
			button.guiTexture.enabled = false;
			// Dim (alpha 0.25) until DropTheBomb makes it live at 0.5: a hidden button at 0.5 counts as missed.
			button.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.25f);
			Hidden("Letter", null, "X");
			Hidden("OuterCircle", null, null, typeof(Animation));
			Hidden("DropBombTuto", null, null, typeof(DropBombTuto));
			Hidden("DropTheBomb1", null, "Drop the bomb");
			Hidden("Explanation", null, "");
			Hidden("StageClear", null, null);
			Hidden("MissionFailed", null, null);

			// The ending: its animation, the convoy and the explosions.
			Obj("EndingAnimation", null, typeof(Animation), typeof(Cargo));
			foreach (string f in new[] { "ArmyTruck1", "ArmyTruck2", "Tank1", "TransportCopter1", "Nuke" }) Obj(f, null, new Vector3(0, 0, 5000));
			EndExplosion end = Obj("Exposions", null, typeof(EndExplosion)).GetComponent<EndExplosion>();
			end.InstFirstExplosion = Exploder("FirstExplosion").transform;
			end.InstSecondExplosion = Exploder("SecondExplosion").transform;
			end.TheNuke = Exploder("TheNuke").transform;

			var s = new Spawnables();
			for (int n = 1; n <= 10; n++) Block(n, s);

			// The plane is dropped at the intro marker, where PlaneController holds it until the intro ends.
			var planes = new Transform[16];
			var assets = new PlaneAssets();
			for (int i = 0; i < planes.Length; i++) planes[i] = Plane("Plane" + i, assets);
			Obj("IntroAnimation", null, new Vector3(0, 30, -200));
			Obj("InstPlayer", null, new Vector3(0, 30, -200), typeof(InstPlayer)).GetComponent<InstPlayer>().Planes = planes;

			Obj("SmoothCamera", null, typeof(Camera), typeof(SmoothFollow)).camera.enabled = false;
			GameObject.Find("SmoothCamera").GetComponent<SmoothFollow>().TargetTexture = new Texture();
			Obj("IntroCamera", null, new Vector3(0, 40, -150), typeof(Camera), typeof(IntroCamera));
			Obj("EndingCamera", null, typeof(Camera), typeof(EndingCamera)).camera.enabled = false;
			Obj("FollowThePlayer", null, typeof(FollowThePlayer));
			foreach (string f in new[] { "FlyByIntro", "FlyByOutro" })
				Obj(f, null, typeof(AudioSource), typeof(FlyBySFX)).GetComponent<FlyBySFX>().FlyBy = new[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() };
			foreach (string f in new[] { "Buy", "LevelUpSFX", "WaterSplash", "TitleHit" }) Obj(f, null, typeof(AudioSource));
			// 2D sound effects that follow the sound setting.
			Obj("SlowMotionSFX", null, typeof(AudioSource), typeof(SlowMotionPitch)).tag = "2DSoundFX";
			Obj("WindSFX", null, typeof(AudioSource), typeof(SoundFxVolume)).tag = "2DSoundFX";
			Obj("FireHydrant", null, new Vector3(0, 0, 3000), typeof(Collider), typeof(FireHydrant)).collider.isTrigger = true;
			GameObject terrain = Obj("ArticTerrain1", null, typeof(Renderer), typeof(TerrainLodSwitcher));
			Obj("ArticTerrain1_Med", terrain.transform, typeof(Renderer));
			Obj("ArticTerrain1_Far", terrain.transform, typeof(Renderer));
			GameObject water = Obj("Water", null, typeof(Renderer), typeof(WaterAnim));
			water.renderer.materials = new[] { new Material { name = "Water_Mat (Instance)" }, new Material { name = "Ice_Mat (Instance)" } };
			Obj("Iceberg", null, typeof(RandomRotation));
			Scenes.Gui("Distance", null, "", typeof(DistanceTT));

			// Map limits: the ceiling zone and the perimeter with its warning dialog.
			Obj("TopHeight", null, typeof(Collider), typeof(TopHeight)).collider.isTrigger = true;
			Obj("Perimeter", null, typeof(Collider), typeof(Perimeter)).collider.isTrigger = true;
			Hidden("General", null, null);
			Hidden("BoxBack", null, null);
			Hidden("Dialog", null, "Return to the mission area!");

			// HUD and touch buttons.
			Scenes.Gui("MissileLeft", null, "");
			foreach (string b in new[] { "EagleTouchButton", "StealthTouchButton", "AccelerationTouchButton", "GunTouchButton", "Gun1TouchButton" })
				Obj("Button", Obj(b, null).transform, typeof(Renderer));
			foreach (string stick in new[] { "LeftTouchStick", "RightTouchStick" })
			{
				GameObject go = Obj(stick, null);
				Obj("Ring", go.transform, typeof(Renderer));
				Obj("Knob", go.transform, typeof(Renderer));
			}

			// Tutorial slides, hidden; Tutorial shows them only on a mobile's first launch.
			SceneParts.Tutorials();

			PauseMenu();
			Obj("InGameConsoleControls", null, typeof(InGameConsoleControls));
		}

		// What the planes' scripts point to, shared by all sixteen.
		sealed class PlaneAssets
		{
			public GameObject Missile = Asset("Missile", "Missile", typeof(Missile), typeof(Collider));
			public GameObject BulletImpact = Asset("BulletImpact", null);
			public GameObject ImpactExplosion1 = Asset("ImpactExplosion1", null), ImpactExplosion2 = Asset("ImpactExplosion2", null);
			public GameObject Explosion1 = Exploder("Explosion1"), Explosion2 = Exploder("Explosion2"), Explosion3 = Exploder("Explosion3");

			public PlaneAssets()
			{
				var missile = Missile.GetComponent<Missile>();
				missile.Explosion3 = Explosion3;
				missile.Explosion4 = Exploder("Explosion4");
				missile.ExplosionMulti = Exploder("ExplosionMulti");
			}
		}

		// A plane InstPlayer spawns: the body that moves, the Tilt that banks (PlaneController), the
		// model that rolls and its wreck, orientation markers, launchers and guns, wing and body
		// damage colliders, impact sounds, sparks and fires, trails, nitro and glow.
		static Transform Plane(string name, PlaneAssets a)
		{
			GameObject p = Asset(name, "ThePlayer", typeof(Rigidbody), typeof(Collider), typeof(AudioSource));
			p.rigidbody.isKinematic = true;
			GameObject tilt = Obj("Tilt", p.transform);
			tilt.tag = "Tilt";
			GameObject model = Obj("AirPlane", tilt.transform, typeof(Renderer), typeof(Animation), typeof(PlaneTexture));
			model.tag = "AirPlane";
			model.GetComponent<PlaneTexture>().CustomTexture = new[] { new Texture2D(), new Texture2D(), new Texture2D() };
			Obj("Propeller", model.transform, typeof(Renderer), typeof(PlanePropeller));
			// PlaneController sets the reactors' particles; DamageBody destroys them in a crash.
			Obj("Nitro", model.transform, new Vector3(0, 0, -3), typeof(Renderer), typeof(ParticleEmitter)).tag = "Reactor";
			GameObject electric = Obj("StealthElectric", model.transform, typeof(Renderer));
			electric.tag = "StealthElectric";
			electric.renderer.enabled = false;
			var pc = tilt.AddComponent<PlaneController>();
			pc.StealthMat = OffOn();
			pc.Missiles = a.Missile;
			pc.BulletImpact = a.BulletImpact;
			pc.ImpactExplosion1 = a.ImpactExplosion1;
			pc.ImpactExplosion2 = a.ImpactExplosion2;

			// Orientation markers, children of the plane so they turn with it.
			string[] markers = { "Right", "Left", "Down", "Up", "Steady", "VerticalRight", "VerticalLeft" };
			Vector3[] angles = { new Vector3(0, 0, -45), new Vector3(0, 0, 45), new Vector3(20, 0, 0), new Vector3(-20, 0, 0), Vector3.zero, new Vector3(0, 0, -90), new Vector3(0, 0, 90) };
			for (int i = 0; i < markers.Length; i++) Obj(markers[i], p.transform).transform.localEulerAngles = angles[i];
			Obj("LeftMissile", p.transform, new Vector3(-2, -0.5f, 1));
			Obj("RightMissile", p.transform, new Vector3(2, -0.5f, 1));
			Obj("Bullets", p.transform, new Vector3(0, 0, 3));
			Obj("LeftBullets", p.transform, new Vector3(-1, 0, 3), typeof(ParticleSystem));
			Obj("RightBullets", p.transform, new Vector3(1, 0, 3), typeof(ParticleSystem));
			foreach (string s in new[] { "MissileLaunch", "GatlingShot", "BarrelRoll", "LeftWingImpact", "RightWingImpact" }) Obj(s, p.transform, typeof(AudioSource));

			GameObject wreck = Obj("WreckedAirPlane", p.transform, typeof(Renderer));
			wreck.renderer.enabled = false;
			Obj("A_Point light", wreck.transform, typeof(Light)).light.enabled = false;
			foreach (string s in new[] { "SparksHitLeft", "SparksHitRight", "LeftWingOnFire", "RightWingOnFire", "OverAllFire" }) Obj(s, p.transform, typeof(ParticleSystem));
			foreach (string s in new[] { "LeftTrail", "RightTrail" }) Obj(s, p.transform, typeof(Renderer)).tag = "Trails";
			Obj("Glow", p.transform, typeof(Renderer)).tag = "Glow";
			foreach (Type damage in new[] { typeof(DamageLeftWing), typeof(DamageRightWing), typeof(DamageBody) })
			{
				GameObject part = Obj(damage.Name, p.transform, typeof(Collider), damage);
				part.tag = damage == typeof(DamageBody) ? "PlaneBodyColliders" : "PlaneWingsColliders";
				part.collider.isTrigger = true;
			}
			DamageBody body = p.transform.Find("DamageBody").GetComponent<DamageBody>();
			body.Explosion1 = a.Explosion1.transform;
			body.Explosion2 = a.Explosion2.transform;
			body.Explosion3 = a.Explosion3.transform;
			return p.transform;
		}

		// What TriggerNextBlock spawns from, assigned to every block trigger.
		sealed class Spawnables
		{
			public Transform[] Soldiers = new Transform[4], CivilVehicles = new Transform[4], PowerUps, ArmyCopter;
			public Transform Truck, ArmoredVehicule, Tank, Migg, Pole, Rock;

			public Spawnables()
			{
				GameObject impact = Asset("BulletImpact", "BulletImpact", typeof(Destroy));
				GameObject bullet = Asset("EnemyBullet", "FireLine", typeof(Collider), typeof(EnemyBullets));
				bullet.collider.isTrigger = true;
				bullet.GetComponent<EnemyBullets>().BulletImpact = impact.transform;
				for (int i = 0; i < 4; i++)
				{
					GameObject s = Asset("Soldier" + (i + 1), null, typeof(Animation), typeof(SoldierFireLineAim), typeof(SoldierSpawnBullets));
					s.GetComponent<SoldierSpawnBullets>().EnemyBullets = bullet.transform;
					Shooter(s);
					Soldiers[i] = s.transform;
					CivilVehicles[i] = Asset("CivilCar" + (i + 1), "Vehicule", typeof(Collider)).transform;
				}
				GameObject money = Asset("ExtraMoney", null, typeof(Collider), typeof(ExtraMoney));
				GameObject xp = Asset("ExtraXP", null, typeof(Collider), typeof(ExtraXP));
				money.collider.isTrigger = xp.collider.isTrigger = true;
				PowerUps = new[] { money.transform, xp.transform };

				GameObject armyTruck = Asset("ArmyTruck", "Vehicule", typeof(Rigidbody), typeof(MoveFoward));
				armyTruck.rigidbody.isKinematic = true;
				GameObject copter = Asset("TransportCopter", null, typeof(MoveFoward));
				GameObject hull = Obj("TransportCopter", copter.transform, typeof(Rigidbody), typeof(Collider));
				hull.rigidbody.isKinematic = true;
				hull.tag = "Vehicule";
				Obj("propeller_left", hull.transform, typeof(Renderer), typeof(CopterTopPropeller));
				Obj("propeller_back", hull.transform, typeof(Renderer), typeof(CopterBackPropeller));
				ArmyCopter = new[] { armyTruck.transform, copter.transform };

				GameObject truck = Asset("Truck", null);
				GameObject anim = Obj("TruckAnim", truck.transform, typeof(Animation), typeof(TruckAnimation));
				Obj("TireDust", anim.transform, typeof(ParticleSystem));
				GameObject gun = Obj("TruckGun", truck.transform, typeof(TruckFireLineAim), typeof(TruckSpawnBullets));
				gun.GetComponent<TruckSpawnBullets>().EnemyBullets = bullet.transform;
				Shooter(gun);
				Truck = truck.transform;

				GameObject armoured = Asset("ArmoredVehicle", null, typeof(Armored_Vehicle_Aim));
				Obj("Turret", armoured.transform, typeof(Animation), typeof(Armored_Vehicle_Animation));
				GameObject laserImpact = Asset("LaserImpact", null, typeof(Destroy));
				Obj("Laser", armoured.transform, new Vector3(0, 1, 0), typeof(Armored_Vehicle_Laser)).GetComponent<Armored_Vehicle_Laser>().LaserImpact = laserImpact.transform;
				ArmoredVehicule = armoured.transform;

				GameObject tank = Asset("Tank", null, typeof(Tank_Aim));
				GameObject canon = Obj("Canon", tank.transform, typeof(Collider), typeof(Tank_Canon));
				canon.collider.isTrigger = true;
				canon.GetComponent<Tank_Canon>().Boom = Exploder("TankBoom", "Tankaboom").transform;
				Tank = tank.transform;

				GameObject migBullet = Asset("MiggBullet", "FireLine", typeof(Collider), typeof(Migg29Bullets));
				migBullet.collider.isTrigger = true;
				migBullet.GetComponent<Migg29Bullets>().BulletImpact = impact.transform;
				GameObject mig = Asset("Enemy_Migg29", null, typeof(MoveFoward), typeof(Migg29SpawnBullets));
				mig.GetComponent<Migg29SpawnBullets>().EnemyBullets = migBullet.transform;
				Shooter(mig);
				Migg = mig.transform;

				GameObject pole = Asset("ElectricPole", "Obstacles", typeof(Rigidbody));
				pole.rigidbody.isKinematic = true;
				Obj("Hit", pole.transform, typeof(Collider), typeof(Obstacles)).collider.isTrigger = true;
				Obj("Collider1", pole.transform, typeof(Collider)).collider.isTrigger = true;
				Obj("Collider2", pole.transform, typeof(Collider)).collider.isTrigger = true;
				Pole = pole.transform;

				GameObject rock = Asset("Rock", "Obstacles", typeof(Rigidbody), typeof(WaitToTrigger));
				rock.rigidbody.useGravity = false;
				Rock = rock.transform;
			}
		}

		// Spawn and aim points under a group, each at its own place: `count` SpawnPoint<n>, then `more`.
		static void Points(Transform parent, int count, params string[] more)
		{
			for (int i = 1; i <= count; i++) Obj("SpawnPoint" + i, parent, new Vector3(10 * i, 0, 200));
			for (int i = 0; i < more.Length; i++) Obj(more[i], parent, new Vector3(10 * (i + 1), 5 * i, 100));
		}

		// Path block n (tag "Block<n>"): its trigger with the next block's slot, and every spawn
		// point group the trigger looks up. Block 1 starts at the origin, the others parked aside.
		static void Block(int n, Spawnables s)
		{
			GameObject block = Obj("Block" + n, null, new Vector3(n == 1 ? 0 : -5000 * n, 0, 0));
			block.tag = "Block" + n;
			GameObject trigger = Obj("Trigger", block.transform, typeof(Collider));
			trigger.collider.isTrigger = true;
			Obj("NextBlockPosition", trigger.transform, new Vector3(0, 0, 1000));
			TriggerNextBlock t = trigger.AddComponent<TriggerNextBlock>();
			t.Soldiers = s.Soldiers;
			t.CivilVehicles = s.CivilVehicles;
			t.PowerUps = s.PowerUps;
			t.ArmyCopter = s.ArmyCopter;
			t.Truck = new[] { s.Truck };
			t.ArmoredVehicule = new[] { s.ArmoredVehicule };
			t.Tank = new[] { s.Tank };
			t.Miggs = new[] { s.Migg };
			t.Poles = new[] { s.Pole };
			t.Rock = new[] { s.Rock };
			Points(Obj("CivilVehicles", block.transform).transform, 4);
			Points(Obj("SoldiersBack", block.transform).transform, 0, SoldierSpots);
			Points(Obj("SoldiersFront", block.transform, new Vector3(0, 0, 300)).transform, 0, SoldierSpots);
			Points(Obj("ArmyTruckCopter", block.transform).transform, 4);
			Points(Obj("SpawnPowerUps", block.transform).transform, 3);
			Points(Obj("ElectricPoles", block.transform).transform, 2);
			Points(Obj("SpawnRock", block.transform).transform, 3);
			Points(Obj("SpawnArmoredVehicule", block.transform).transform, 2, "Aim");
			Points(Obj("SpawnMiggs", block.transform, new Vector3(0, 50, 900)).transform, 3);
			Points(Obj("SpawnTruck", block.transform).transform, 0, "SpawnLeft", "SpawnRight", "Aim");
			Points(Obj("SpawnTank", block.transform).transform, 3, "Aim");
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
			var menu = Hidden(name, textureTag, null);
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
			var row = Hidden(label, tag, label, script);
			row.transform.parent = menu.transform;
			if (value != null) Hidden(value, tag, "").transform.parent = row.transform;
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
			Obj("Fire", prefab.transform, typeof(ParticleSystem));
			Obj("Radar", prefab.transform, new Vector3(0, 0.5f, 0), typeof(Renderer));
			Obj("MissileTarget", prefab.transform).tag = "MissileTarget";
			Obj("Collider1", prefab.transform, typeof(Collider)).collider.isTrigger = true;
			Obj("Collider2", prefab.transform, typeof(Collider)).collider.isTrigger = true;
			Host.Prefab(prefab);
			return (GameObject)UnityEngine.Object.Instantiate(prefab, position, Quaternion.identity);
		}

		// The outer circle's animation as the engine plays it: it shrinks onto the button and its
		// texture switches off at the end.
		public static void CircleReachesButton()
		{
			GameObject circle = GameObject.Find("OuterCircle");
			circle.transform.localScale = new Vector3(0.35f, 0.35f, 1);
			circle.guiTexture.enabled = false;
		}
	}
}
