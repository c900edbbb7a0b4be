// The mission scenes are not shipped: this builder creates the objects a mission level holds, with
// the names, tags, children and components the scripts look up: ten path blocks with their spawn
// points and triggers, the enemy, pickup and explosion prefabs, the planes InstPlayer chooses
// from, the cameras, the HUD, the ending and the bomb prompt.
using System;
using DeltaStrikeHost;
using UnityEngine;

namespace Game.Tests
{
	public static class MissionFlowScenes
	{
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

		static GameObject Obj(string name, Transform parent, params Type[] components) { return Obj(name, parent, Vector3.zero, components); }

		// A prefab root: taken out of the scene before anything is added, so nothing in it wakes.
		static GameObject Asset(string name, string tag = null)
		{
			GameObject go = Host.Prefab(new GameObject(name));
			if (tag != null) go.tag = tag;
			return go;
		}

		static T Add<T>(GameObject go) where T : Component { return go.AddComponent<T>(); }

		// Something the plane runs into: an object with that tag and a collider, as physics reports.
		public static Collider Thing(string tag)
		{
			var go = new GameObject(tag + "Thing");
			go.tag = tag;
			return go.AddComponent<Collider>();
		}

		// Spawn and aim points under a group, each at its own place.
		static void Points(Transform parent, params string[] names)
		{
			for (int i = 0; i < names.Length; i++) Obj(names[i], parent, new Vector3(10 * (i + 1), 5 * i, 100));
		}

		static void Points(Transform parent, int count, params string[] more)
		{
			for (int i = 1; i <= count; i++) Obj("SpawnPoint" + i, parent, new Vector3(10 * i, 0, 200));
			Points(parent, more);
		}

		// The muzzles a shooter's script picks from at random.
		static void Shooter(GameObject go)
		{
			foreach (string s in Spawns) Obj(s, go.transform, Vector3.forward);
		}

		// An explosion prefab: a random blast sound, gone after its lifetime.
		static Transform Exploder(string name, string tag = null)
		{
			GameObject go = Asset(name, tag);
			Add<AudioSource>(go);
			Add<RandomExplosionSFX>(go).ExplosionSFX = new[] { new AudioClip(), new AudioClip(), new AudioClip() };
			Add<Destroy>(go);
			return go.transform;
		}

		// The plane InstPlayer spawns: the player body, the model and its wreck, wing and body
		// damage colliders, impact sounds, sparks and fires, trails, nitro and glow.
		static Transform Plane(string name)
		{
			GameObject p = Asset(name, "ThePlayer");
			Add<Rigidbody>(p).isKinematic = true;
			Add<Collider>(p);
			Add<AudioSource>(p);
			GameObject model = Obj("AirPlane", p.transform, typeof(Renderer));
			model.tag = "AirPlane";
			Obj("Propeller", model.transform, typeof(Renderer), typeof(PlanePropeller));
			GameObject wreck = Obj("WreckedAirPlane", p.transform, typeof(Renderer));
			wreck.renderer.enabled = false;
			Add<Light>(Obj("A_Point light", wreck.transform)).enabled = false;
			foreach (string s in new[] { "LeftWingImpact", "RightWingImpact" }) Obj(s, p.transform, typeof(AudioSource));
			foreach (string s in new[] { "SparksHitLeft", "SparksHitRight", "LeftWingOnFire", "RightWingOnFire", "OverAllFire" }) Obj(s, p.transform, typeof(ParticleSystem));
			foreach (string s in new[] { "LeftTrail", "RightTrail" }) Obj(s, p.transform, typeof(Renderer)).tag = "Trails";
			Obj("Nitro", p.transform, typeof(Renderer)).tag = "Reactor";
			Obj("Glow", p.transform, typeof(Renderer)).tag = "Glow";
			foreach (string s in new[] { "DamageLeftWing", "DamageRightWing", "DamageBody" })
			{
				GameObject part = Obj(s, p.transform, typeof(Collider));
				part.tag = s == "DamageBody" ? "PlaneBodyColliders" : "PlaneWingsColliders";
				part.collider.isTrigger = true;
			}
			Add<DamageLeftWing>(p.transform.Find("DamageLeftWing").gameObject);
			Add<DamageRightWing>(p.transform.Find("DamageRightWing").gameObject);
			DamageBody body = Add<DamageBody>(p.transform.Find("DamageBody").gameObject);
			body.Explosion1 = Exploder("Explosion1");
			body.Explosion2 = Exploder("Explosion2");
			body.Explosion3 = Exploder("Explosion3");
			return p.transform;
		}

		// What TriggerNextBlock spawns from, assigned to every block trigger.
		sealed class Spawnables
		{
			public Transform[] Soldiers = new Transform[4], CivilVehicles = new Transform[4], PowerUps = new Transform[2], ArmyCopter = new Transform[2];
			public Transform Truck, ArmoredVehicule, Tank, Migg, Pole, Rock;

			public Spawnables()
			{
				GameObject impact = Asset("BulletImpact", "BulletImpact");
				Add<Destroy>(impact);
				GameObject bullet = Asset("EnemyBullet", "FireLine");
				Add<Collider>(bullet).isTrigger = true;
				Add<EnemyBullets>(bullet).BulletImpact = impact.transform;
				for (int i = 0; i < 4; i++)
				{
					GameObject s = Asset("Soldier" + (i + 1));
					Add<Animation>(s);
					Add<SoldierFireLineAim>(s);
					Add<SoldierSpawnBullets>(s).EnemyBullets = bullet.transform;
					Shooter(s);
					GameObject car = Asset("CivilCar" + (i + 1), "Vehicule");
					Add<Collider>(car);
					CivilVehicles[i] = car.transform;
					Soldiers[i] = s.transform;
				}
				GameObject money = Asset("ExtraMoney");
				Add<Collider>(money).isTrigger = true;
				Add<ExtraMoney>(money);
				GameObject xp = Asset("ExtraXP");
				Add<Collider>(xp).isTrigger = true;
				Add<ExtraXP>(xp);
				PowerUps = new[] { money.transform, xp.transform };

				GameObject armyTruck = Asset("ArmyTruck", "Vehicule");
				Add<Rigidbody>(armyTruck).isKinematic = true;
				Add<MoveFoward>(armyTruck);
				GameObject copter = Asset("TransportCopter");
				Add<MoveFoward>(copter);
				GameObject hull = Obj("TransportCopter", copter.transform, typeof(Rigidbody), typeof(Collider));
				hull.rigidbody.isKinematic = true;
				hull.tag = "Vehicule";
				Obj("propeller_left", hull.transform, typeof(Renderer), typeof(CopterTopPropeller));
				Obj("propeller_back", hull.transform, typeof(Renderer), typeof(CopterBackPropeller));
				ArmyCopter = new[] { armyTruck.transform, copter.transform };

				GameObject truck = Asset("Truck");
				GameObject anim = Obj("TruckAnim", truck.transform, typeof(Animation), typeof(TruckAnimation));
				Obj("TireDust", anim.transform, typeof(ParticleSystem));
				GameObject gun = Obj("TruckGun", truck.transform, typeof(TruckFireLineAim), typeof(TruckSpawnBullets));
				gun.GetComponent<TruckSpawnBullets>().EnemyBullets = bullet.transform;
				Shooter(gun);
				Truck = truck.transform;

				GameObject armoured = Asset("ArmoredVehicle");
				Add<Armored_Vehicle_Aim>(armoured);
				Obj("Turret", armoured.transform, typeof(Animation), typeof(Armored_Vehicle_Animation));
				GameObject laserImpact = Asset("LaserImpact");
				Add<Destroy>(laserImpact);
				Obj("Laser", armoured.transform, new Vector3(0, 1, 0), typeof(Armored_Vehicle_Laser)).GetComponent<Armored_Vehicle_Laser>().LaserImpact = laserImpact.transform;
				ArmoredVehicule = armoured.transform;

				GameObject tank = Asset("Tank");
				Add<Tank_Aim>(tank);
				GameObject canon = Obj("Canon", tank.transform, typeof(Collider), typeof(Tank_Canon));
				canon.collider.isTrigger = true;
				canon.GetComponent<Tank_Canon>().Boom = Exploder("TankBoom", "Tankaboom");
				Tank = tank.transform;

				GameObject migBullet = Asset("MiggBullet", "FireLine");
				Add<Collider>(migBullet).isTrigger = true;
				Add<Migg29Bullets>(migBullet).BulletImpact = impact.transform;
				GameObject mig = Asset("Enemy_Migg29");
				Add<MoveFoward>(mig);
				Add<Migg29SpawnBullets>(mig).EnemyBullets = migBullet.transform;
				Shooter(mig);
				Migg = mig.transform;

				GameObject pole = Asset("ElectricPole", "Obstacles");
				Add<Rigidbody>(pole).isKinematic = true;
				Obj("Hit", pole.transform, typeof(Collider), typeof(Obstacles)).collider.isTrigger = true;
				Obj("Collider1", pole.transform, typeof(Collider)).collider.isTrigger = true;
				Obj("Collider2", pole.transform, typeof(Collider)).collider.isTrigger = true;
				Pole = pole.transform;

				GameObject rock = Asset("Rock", "Obstacles");
				Add<Rigidbody>(rock).useGravity = false;
				Add<WaitToTrigger>(rock);
				Rock = rock.transform;
			}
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
			TriggerNextBlock t = Add<TriggerNextBlock>(trigger);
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
			Points(Obj("SoldiersBack", block.transform).transform, SoldierSpots);
			Points(Obj("SoldiersFront", block.transform, new Vector3(0, 0, 300)).transform, SoldierSpots);
			Points(Obj("ArmyTruckCopter", block.transform).transform, 4);
			Points(Obj("SpawnPowerUps", block.transform).transform, 3);
			Points(Obj("ElectricPoles", block.transform).transform, 2);
			Points(Obj("SpawnRock", block.transform).transform, 3);
			Points(Obj("SpawnArmoredVehicule", block.transform).transform, 2, "Aim");
			Points(Obj("SpawnMiggs", block.transform, new Vector3(0, 50, 900)).transform, 3);
			Points(Obj("SpawnTruck", block.transform).transform, 0, "SpawnLeft", "SpawnRight", "Aim");
			Points(Obj("SpawnTank", block.transform).transform, 3, "Aim");
		}

		// A pause menu panel, hidden in flight: its rows are labels with an "OnOff" or "Numb" child.
		static void Panel(string name, string tag, params string[] rows)
		{
			GameObject panel = Scenes.Gui(name, null, null);
			panel.guiTexture.enabled = false;
			foreach (string row in rows)
			{
				string[] parts = row.Split('/');
				GameObject label = Scenes.Gui(parts[0], tag, "");
				label.transform.parent = panel.transform;
				if (parts.Length > 1) Scenes.Gui(parts[1], tag, "").transform.parent = label.transform;
			}
		}

		// A mission level: Dialog.CurrentStage and InstPlayer.SelectedPlane are read when it starts.
		public static void Mission()
		{
			var s = new Spawnables();
			for (int n = 1; n <= 10; n++) Block(n, s);

			var planes = new Transform[16];
			for (int i = 0; i < planes.Length; i++) planes[i] = Plane("Plane" + i);
			Obj("InstPlayer", null, new Vector3(0, 30, -200), typeof(InstPlayer)).GetComponent<InstPlayer>().Planes = planes;

			Obj("SmoothCamera", null, typeof(Camera), typeof(SmoothFollow)).camera.enabled = false;
			GameObject.Find("SmoothCamera").GetComponent<SmoothFollow>().TargetTexture = new Texture();
			Obj("IntroCamera", null, new Vector3(0, 40, -150), typeof(Camera), typeof(IntroCamera));
			Obj("EndingCamera", null, typeof(Camera), typeof(EndingCamera)).camera.enabled = false;
			Obj("FollowThePlayer", null, typeof(FollowThePlayer));
			foreach (string f in new[] { "FlyByIntro", "FlyByOutro" })
				Obj(f, null, typeof(AudioSource), typeof(FlyBySFX)).GetComponent<FlyBySFX>().FlyBy = new[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() };
			foreach (string f in new[] { "Buy", "LevelUpSFX", "WaterSplash", "TitleHit" }) Obj(f, null, typeof(AudioSource));
			Obj("SlowMotionSFX", null, typeof(AudioSource), typeof(SlowMotionPitch)).tag = "2DSoundFX";
			Obj("FireHydrant", null, new Vector3(0, 0, 3000), typeof(Collider), typeof(FireHydrant)).collider.isTrigger = true;
			GameObject terrain = Obj("ArticTerrain1", null, typeof(Renderer), typeof(TerrainLodSwitcher));
			Obj("ArticTerrain1_Med", terrain.transform, typeof(Renderer));
			Obj("ArticTerrain1_Far", terrain.transform, typeof(Renderer));
			GameObject water = Obj("Water", null, typeof(Renderer), typeof(WaterAnim));
			water.renderer.materials = new[] { new Material { name = "Water_Mat (Instance)" }, new Material { name = "Ice_Mat (Instance)" } };
			Obj("Iceberg", null, typeof(RandomRotation));
			Scenes.Gui("Distance", null, "", typeof(DistanceTT));

			// The ending: its animation, the convoy, the explosions and the bomb prompt.
			Obj("EndingAnimation", null, typeof(Animation), typeof(Cargo));
			foreach (string f in new[] { "ArmyTruck1", "ArmyTruck2", "Tank1", "TransportCopter1", "Nuke" }) Obj(f, null, new Vector3(0, 0, 5000));
			EndExplosion end = Obj("Exposions", null, typeof(EndExplosion)).GetComponent<EndExplosion>();
			end.InstFirstExplosion = Exploder("FirstExplosion");
			end.InstSecondExplosion = Exploder("SecondExplosion");
			end.TheNuke = Exploder("TheNuke");
			GameObject prompt = Obj("BombPrompt", null);
			GameObject button = Obj("Button", prompt.transform, new Vector3(0.5f, 0.7f, 0), typeof(GUITexture), typeof(DropTheBomb));
			button.guiTexture.pixelInset = new Rect(-40, -40, 80, 80);
			button.guiTexture.enabled = false;
			button.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.25f); // dim until live (alpha 0.5)
			Scenes.Gui("Letter", null, "X").guiText.enabled = false;
			GameObject circle = Scenes.Gui("OuterCircle", null, null, typeof(Animation));
			circle.guiTexture.enabled = false;
			Scenes.Gui("DropBombTuto", null, null, typeof(DropBombTuto)).guiTexture.enabled = false;
			Scenes.Gui("DropTheBomb1", null, "Drop the bomb").guiText.enabled = false;
			Scenes.Gui("Explanation", null, "").guiText.enabled = false;
			Scenes.Gui("StageClear", null, null).guiTexture.enabled = false;
			Scenes.Gui("MissionFailed", null, null).guiTexture.enabled = false;

			// The gamepad controls and the objects they look up. The pause menu and tutorial are
			// hidden; their own scripts are left out here.
			Obj("InGameConsoleControls", null, typeof(InGameConsoleControls));
			Obj("Tilt", null).tag = "Tilt";
			Obj("PauseMenu", null);
			foreach (string f in new[] { "Tutorial", "Tutorial1", "QuitConfirmation" }) Scenes.Gui(f, null, null).guiTexture.enabled = false;
			Panel("Web", "PMWebText", "Music/MusicOnOff", "SoundFX/SoundFXOnOff", "Invert Y Axis/InvertAxisOnOff", "Quit");
			Panel("Touch", "PMTouchText", "Music/MusicOnOff", "SoundFX/SoundFXOnOff", "Invert Y Axis/InvertAxisOnOff", "Joystick/JoystickOnOff",
				"Accelerometer/AccelerometerOnOff", "Sensitivity/SensitivityNumb", "Angle/AngleNumb", "Quit");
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
