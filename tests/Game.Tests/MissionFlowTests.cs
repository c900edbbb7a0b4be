/*
 * Drives a mission in level 6, built by MissionScenes.Mission, with a stub level 5 registered for
 * the results screen and Dialog.CurrentStage chosen per test. Helpers stand in for physics. Pass
 * sends the current block's trigger an OnTriggerEnter with the player's collider. Hit sends a
 * damage part a tagged collider made by MissionScenes.Thing. Clone finds spawned instances by
 * Unity's "(Clone)" suffix. Time moves only through Host.Step, Run and RunFor, so every wait here
 * is a game timer observed from outside. Outcomes are read from statics such as
 * DamageBody.HitCount, Earnings and PlayerProgress, from Application.loadedLevel and from
 * Host.Errors.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// A mission from start to results: the path blocks and their spawns, enemies shooting, damage,
	// repair and crash, the ending's bomb drop, pickups and the presentation scripts.
	public class MissionFlowTests : GameTest
	{
		/// <summary>
		/// Looked up on each use, because InstPlayer instantiates the plane only when the level
		/// starts.
		/// </summary>
		static GameObject Player { get { return GameObject.FindWithTag("ThePlayer"); } }

		/// <summary>
		/// Registers an empty level 5 so that the results load has a target, then begins level 6.
		/// The one Step runs the start-up scripts, which read the stage and the selected plane.
		/// </summary>
		static void StartMission(int stage)
		{
			Dialog.CurrentStage = stage;
			Host.Level(5, () => { });
			Host.Begin(6, MissionScenes.Mission);
			Host.Step();
		}

		// The player flies through the current block's trigger.
		static void Pass()
		{
			// Uses TheCurrentBlock, which changes with every pass, so repeated calls walk the path
			// one block at a time.
			TriggerNextBlock.TheCurrentBlock.transform.Find("Trigger").gameObject.SendMessage("OnTriggerEnter", Player.collider);
		}

		static void Hit(string part, string tag)
		{
			GameObject.Find(part).SendMessage("OnTriggerEnter", MissionScenes.Thing(tag));
		}

		static GameObject Clone(string name) { return GameObject.Find(name + "(Clone)"); }

		static GameObject[] Soldiers()
		{
			// Only the soldier kinds actually spawned; absent ones are filtered out.
			return Enumerable.Range(1, 4).Select(i => Clone("Soldier" + i)).Where(g => g != null).ToArray();
		}

		[Fact]
		public void ABlockTriggerEndsTheIntroMovesTheNextBlockAndSpawnsItsEnemies()
		{
			StartMission(1);
			// Stage 1 opens with a four-digit target distance starting with 9. NextStop is saved
			// to check how the first pass shifts it.
			Assert.Matches(@"^Tgt - 9\d\d\d$", GameObject.Find("Distance").guiText.text);
			int target = DistanceTT.NextStop;

			Pass();

			GameObject block2 = GameObject.FindWithTag("Block2");
			Assert.Same(block2, TriggerNextBlock.TheCurrentBlock);
			// Block 2 is moved to block 1's NextBlockPosition at z 1000. The distance then takes
			// the old NextStop, and NextStop drops by 1000.
			Assert.Equal(new Vector3(0, 0, 1000), block2.transform.position);
			Assert.True(GameObject.Find("SmoothCamera").camera.enabled);
			Assert.False(GameObject.Find("IntroCamera").camera.enabled);
			Assert.False(PlaneController.Intro);
			Assert.True(Player.audio.isPlaying);
			Assert.Equal(1, TriggerNextBlock.BlockNumber);
			Assert.Equal(target, DistanceTT.DistanceToTarget);
			Assert.Equal(target - 1000, DistanceTT.NextStop);
			// Exactly one civil car spawns, placed on one of block 2's four spawn points.
			Vector3 car = Enumerable.Range(1, 4).Select(i => Clone("CivilCar" + i)).Single(c => c != null).transform.position;
			Assert.Contains(car, Enumerable.Range(1, 4).Select(i => block2.transform.Find("CivilVehicles/SpawnPoint" + i).position));
			Assert.Single(Soldiers());
			Assert.NotNull(Clone("ArmyTruck") ?? Clone("TransportCopter"));
			Assert.NotNull(Clone("ExtraMoney") ?? Clone("ExtraXP"));
			Assert.Empty(Host.Errors);
		}

		/// <summary>
		/// Per row, which enemy kinds the first pass must spawn: poles, rocks and armour from stage
		/// 5, Migs from 10, the truck from 15, and the tank at 19.
		/// </summary>
		[Theory]
		[InlineData(1, false, false, false, false, false)]
		[InlineData(5, false, true, false, false, false)]
		[InlineData(10, false, true, true, false, false)]
		[InlineData(10, true, true, true, false, false)]
		[InlineData(15, false, true, true, true, false)]
		[InlineData(19, false, true, true, true, true)]
		public void LaterStagesSpawnMoreKindsOfEnemies(int stage, bool playstation, bool polesRocksArmour, bool migs, bool truck, bool tank)
		{
			Splash.IsPlaystation = playstation;
			StartMission(stage);
			Pass();
			Host.Step();

			Assert.Equal(polesRocksArmour, Clone("ElectricPole") != null);
			Assert.Equal(polesRocksArmour, Clone("Rock") != null);
			Assert.Equal(polesRocksArmour, Clone("ArmoredVehicle") != null);
			Assert.Equal(migs, Clone("Enemy_Migg29") != null);
			// When Migs are present, soldiers leave the back line except on Playstation.
			Assert.Equal(migs && !playstation, !SoldierFireLineAim.SoldierInBack);
			Assert.Equal(truck, Clone("Truck") != null);
			Assert.Equal(tank, Clone("Tank") != null);
			Assert.Empty(Host.Errors);
		}

		// Beside a pole the rock drops after a wait that shortens with the plane's speed.
		[Theory]
		[InlineData(150, 1f)]
		[InlineData(200, 0.5f)]
		[InlineData(250, 0f)]
		public void RockDropsSoonerTheFasterThePlane(float speed, float wait)
		{
			// A fixed seed makes the pole and rock placement repeatable.
			Host.Seed(1);
			StartMission(5);
			// Setting both speeds pins the plane's speed. By these rows the wait drops 0.5 s for
			// every 50 of speed and reaches zero at 250.
			PlaneController.RegularSpeed = PlaneController.MinSpeed = speed;
			Pass();
			Host.RunFor(wait);
			Host.Step();

			Assert.True(Clone("Rock").rigidbody.useGravity);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void CivilVehiclesGoToEachOfTheFourSpawnPoints()
		{
			Host.Seed(7);
			StartMission(1);
			var trigger = GameObject.Find("Block1/Trigger").GetComponent<TriggerNextBlock>();
			// Forty seeded spawns should be enough to reach every spot. Distinct positions must
			// cover all four of block 1's spawn points.
			for (int i = 0; i < 40; i++) trigger.SpawnCivilVehicles();

			var spots = GameObject.FindGameObjectsWithTag("Vehicule").Select(car => car.transform.position).Distinct().ToList();
			Assert.Equal(4, spots.Count);
			for (int i = 1; i <= 4; i++) Assert.Contains(GameObject.Find("Block1/CivilVehicles/SpawnPoint" + i).transform.position, spots);
		}

		[Fact]
		public void EnemiesShootAndTheirBulletsGoBackToThePool()
		{
			// Stage 19 spawns every enemy kind.
			StartMission(19);
			Pass();
			Host.Step();
			Transform laser = Clone("ArmoredVehicle").transform.Find("Laser");
			// A wall on layer 9, 40 ahead of the laser and 2 deep, has its near face at 39. The
			// laser's length must stop at that face, between 38.5 and 39.5.
			GameObject wall = MissionScenes.Obj("Wall", null, laser.position + laser.forward * 40, typeof(Collider));
			wall.layer = 9;
			wall.transform.localScale = new Vector3(30, 30, 2);
			Host.RunFor(2);

			Assert.NotNull(Clone("EnemyBullet"));
			Assert.NotNull(Clone("MiggBullet"));
			Assert.True(Clone("Truck").transform.Find("TruckAnim").animation.isPlaying);
			Assert.InRange(laser.localScale.z, 38.5f, 39.5f);
			Assert.NotNull(Clone("LaserImpact"));
			Clone("Tank").transform.Find("Canon").gameObject.SendMessage("OnTriggerEnter", Player.transform.Find("DamageBody").collider);
			Assert.NotNull(Clone("TankBoom"));

			// The pole is no longer kinematic and has a force applied, so it topples when hit.
			Clone("ElectricPole").transform.Find("Hit").gameObject.SendMessage("OnTriggerEnter", Player.transform.Find("DamageBody").collider);
			Assert.False(Clone("ElectricPole").rigidbody.isKinematic);
			Assert.NotEmpty(Clone("ElectricPole").rigidbody.forces);
			Clone("EnemyBullet").SendMessage("OnTriggerEnter", MissionScenes.Thing("Buildings"));
			Assert.NotNull(Clone("BulletImpact"));

			// Find returns only active objects, so each shooter is found and deactivated
			// repeatedly until none is left. With no new bullets fired, no active bullet or impact
			// may remain 4.1 s later.
			foreach (string shooter in new[] { "Soldier1", "Soldier2", "Soldier3", "Soldier4", "Truck", "Enemy_Migg29" })
				while (Clone(shooter) != null) Clone(shooter).SetActive(false);
			Host.RunFor(4.1f);
			Assert.Null(Clone("EnemyBullet"));
			Assert.Null(Clone("MiggBullet"));
			Assert.Null(Clone("BulletImpact"));
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void AWingHitSetsItOnFireAndTheHydrantRepairsIt()
		{
			StartMission(1);
			Hit("DamageLeftWing", "FireLine");
			// The wing fire is on within 0.3 s of the hit.
			Host.RunFor(0.3f);
			Assert.True(GameObject.Find("LeftWingOnFire").GetComponent<ParticleSystem>().isPlaying);
			Assert.False(GameObject.Find("LeftTrail").renderer.enabled);
			Assert.Equal(1, DamageBody.HitCount);

			// Leaving the hydrant starts the splash. The fire is still burning at 1.2 s and out by
			// 1.4 s. The repair resets the hit count and both flags.
			GameObject.Find("FireHydrant").SendMessage("OnTriggerExit", GameObject.Find("DamageBody").collider);
			Assert.True(GameObject.Find("WaterSplash").audio.isPlaying);
			Host.RunFor(1.2f);
			Assert.True(GameObject.Find("LeftWingOnFire").GetComponent<ParticleSystem>().isPlaying);
			Host.RunFor(0.2f);

			Assert.False(GameObject.Find("LeftWingOnFire").GetComponent<ParticleSystem>().isPlaying);
			Assert.True(GameObject.Find("LeftTrail").renderer.enabled);
			Assert.Equal(0, DamageBody.HitCount);
			Assert.False(DamageLeftWing.LeftHitTwice);
			Assert.False(FireHydrant.HydrantFixPlane);
			Assert.Empty(Host.Errors);
		}

		/// <summary>
		/// Rows: in stealth a FireLine hit is ignored but a building still counts. A second
		/// FireLine hit 0.5 s later falls inside the one-second window and is ignored, while at 1.1
		/// s it counts. Two hits also set the right wing alight. No row crashes, so the level stays
		/// 6.
		/// </summary>
		[Theory]
		[InlineData(true, "FireLine", 0f, 0)]
		[InlineData(true, "Buildings", 0f, 1)]
		[InlineData(false, "FireLine", 0.5f, 1)]
		[InlineData(false, "FireLine", 1.1f, 2)]
		public void WingHitsCountOutsideStealthAndOutsideTheOneSecondWindow(bool stealth, string tag, float secondHitAfter, int hits)
		{
			StartMission(1);
			PlaneController.IsStealth = stealth;
			Hit("DamageLeftWing", tag);
			if (secondHitAfter > 0)
			{
				Host.RunFor(secondHitAfter);
				Hit("DamageLeftWing", tag);
			}
			Host.RunFor(0.3f);

			Assert.Equal(hits, DamageBody.HitCount);
			Assert.Equal(hits == 2, GameObject.Find("RightWingOnFire").GetComponent<ParticleSystem>().isPlaying);
			Assert.Equal(6, Application.loadedLevel);
		}

		[Fact]
		public void AWingFireThenABodyHitCrashesThePlaneAndLoadsTheResults()
		{
			StartMission(1);
			Hit("DamageLeftWing", "FireLine");
			// Waiting 1.1 s puts the body hit outside the one-second window, so it counts as the
			// second hit and crashes the plane. The plane becomes physical and is pushed.
			Host.RunFor(1.1f);
			Hit("DamageBody", "Buildings");
			Assert.False(Player.rigidbody.isKinematic);
			Assert.NotEmpty(Player.rigidbody.forces);
			Host.RunFor(1.3f);

			Assert.True(GameObject.Find("WreckedAirPlane").renderer.enabled);
			Assert.False(GameObject.FindWithTag("AirPlane").renderer.enabled);
			Assert.NotNull(Clone("Explosion3"));
			Assert.Null(GameObject.Find("Nitro"));
			Assert.Equal(2, DamageBody.HitCount);
			Assert.InRange(PlayerProgress.PendingXP, 30000, 35999);
			Assert.InRange(Earnings.MissionEarnings, 17000, 21999);
			// The level is still 6 after 1.3 s. The results load happens within a further 5 s,
			// with timeScale back at 1.
			Assert.Equal(6, Application.loadedLevel);
			Host.RunFor(5);
			Assert.Equal(5, Application.loadedLevel);
			Assert.Equal(1, Time.timeScale);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void ATankBlastOnTheBodyAndBothWingsInOneStepCrashesThePlaneOnce()
		{
			StartMission(19);
			int resultsLoads = 0;
			// Replaces the level 5 builder with a counter, so a second results load would show up
			// as 2.
			Host.Level(5, () => resultsLoads++);
			Collider blast = MissionScenes.Thing("Tankaboom");
			foreach (string part in new[] { "DamageBody", "DamageLeftWing", "DamageRightWing" })
				GameObject.Find(part).SendMessage("OnTriggerEnter", blast);
			Host.RunFor(6.3f);

			Assert.Equal(1, DamageBody.HitCount);
			Assert.InRange(PlayerProgress.PendingXP, 30000, 35999);
			Assert.InRange(Earnings.MissionEarnings, 17000, 21999);
			Assert.Equal(5, Application.loadedLevel);
			Assert.Equal(1, resultsLoads);
			Assert.Empty(Host.Errors);
		}

		// Flies the whole stage 1 path; the last pass starts the ending with its first-launch
		// tutorial, which a click dismisses; then the outer circle closes on the button. A press
		// while the circle is inside the button (scale under 0.35) hides the button first.
		static GameObject FlyToTheEnding(int burntWings = 0, bool pressInsideTheButton = false)
		{
			StartMission(1);
			for (int w = 0; w < burntWings; w++)
			{
				Hit("DamageLeftWing", "FireLine");
				Host.RunFor(1.1f);
			}
			// Passes 0 to 9 run through all ten blocks; the last pass starts the ending.
			for (int i = 0; i <= 9; i++) Pass();
			Host.Step();
			Assert.True(GameObject.Find("EndingCamera").camera.enabled);
			Assert.True(GameObject.Find("DropBombTuto").guiTexture.enabled);
			GameObject.Find("DropBombTuto").SendMessage("OnMouseDown");
			GameObject button = GameObject.Find("Button");
			if (pressInsideTheButton)
			{
				// A scale of 0.2 is under 0.35, so the circle is inside the button when X is
				// pressed.
				GameObject.Find("OuterCircle").transform.localScale = new Vector3(0.2f, 0.2f, 1);
				Host.Key(KeyCode.X, true);
				Host.Step();
				Assert.False(button.guiTexture.enabled);
			}
			// After the circle's animation ends, the button is live at alpha 0.5.
			MissionScenes.CircleReachesButton();
			Host.Step();
			Assert.Equal(0.5f, button.guiTexture.color.a);
			return button;
		}

		/// <summary>
		/// The three press routes each pair with a number of burnt wings. More wing damage lowers
		/// the reward floors: XP 150468 / 100468 / 90468 and money 100000 / 70000 / 50000.
		/// </summary>
		[Theory]
		[InlineData("X", 0, 150468, 100000)]
		[InlineData("touch", 1, 100468, 70000)]
		[InlineData("Action1", 2, 90468, 50000)]
		public void DroppingTheBombInTimeCompletesTheMissionWithRewardsByWingDamage(string press, int burntWings, int xp, int money)
		{
			GameObject button = FlyToTheEnding(burntWings);
			Vector3 at = button.transform.position;
			// The button's position is in viewport units, so multiplying by the screen size gives
			// the touch's pixel coordinates.
			if (press == "touch") Host.Touches(new Touch { phase = TouchPhase.Ended, position = new Vector2(at.x * Screen.width, at.y * Screen.height) });
			else if (press == "X") Host.Key(KeyCode.X, true);
			else Host.Control(InControl.InputManager.ActiveDevice.Action1, 1f);
			Host.Step();
			// The stage counts as completed at the press itself. StageClear and the nuke appear by
			// 7.9 s, and the results load by 8.1 s.
			Assert.True(LevelProgressButton.isStageCompleted);
			Host.RunFor(7.9f);
			Assert.True(GameObject.Find("StageClear").guiTexture.enabled);
			Assert.NotNull(Clone("TheNuke"));
			Host.RunFor(0.2f);

			Assert.Equal(5, Application.loadedLevel);
			Assert.True(LevelProgressButton.isStageCompleted);
			Assert.False(StartGame.IsFirstLaunch);
			Assert.InRange(PlayerProgress.PendingXP, xp, xp + (burntWings == 2 ? 14211 : 19999));
			Assert.InRange(Earnings.MissionEarnings, money, money + (burntWings == 0 ? 29999 : 9999));
			Assert.Empty(Host.Errors);
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void MissingTheBombWindowFailsTheMission(bool pressInsideTheButton)
		{
			FlyToTheEnding(0, pressInsideTheButton);
			// Without a press, MissionFailed shows by 3.3 s. The results follow 1.3 s later, and
			// the stage is not completed.
			Host.RunFor(3.3f);
			Assert.True(GameObject.Find("MissionFailed").guiTexture.enabled);
			Assert.Equal(6, Application.loadedLevel);
			Host.RunFor(1.3f);

			Assert.Equal(5, Application.loadedLevel);
			Assert.False(LevelProgressButton.isStageCompleted);
			Assert.InRange(PlayerProgress.PendingXP, 90468, 104679);
			Assert.InRange(Earnings.MissionEarnings, 70000, 79999);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void PickupsOnThePlaneBodyAddMoneyAndXpAndRemoveThemselves()
		{
			StartMission(1);
			Transform[] powerUps = GameObject.Find("Block1/Trigger").GetComponent<TriggerNextBlock>().PowerUps;
			foreach (Transform p in powerUps) UnityEngine.Object.Instantiate(p, Vector3.zero, Quaternion.identity);
			// A wing collider is not a pickup target, so the money stays 0.
			Clone("ExtraMoney").SendMessage("OnTriggerEnter", GameObject.Find("DamageLeftWing").collider);
			Assert.Equal(0, Earnings.MissionEarnings);

			Collider body = GameObject.Find("DamageBody").collider;
			Clone("ExtraMoney").SendMessage("OnTriggerEnter", body);
			Clone("ExtraXP").SendMessage("OnTriggerEnter", body);
			Host.Step();

			// Each pickup adds 15000 to its own total and plays its sound. Both are gone after one
			// Step.
			Assert.Equal(15000, Earnings.MissionEarnings);
			Assert.Equal(15000, PlayerProgress.PendingXP);
			Assert.True(GameObject.Find("Buy").audio.isPlaying);
			Assert.True(GameObject.Find("LevelUpSFX").audio.isPlaying);
			Assert.Null(Clone("ExtraMoney"));
			Assert.Null(Clone("ExtraXP"));
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void ABuiltMissionRunsItsPresentationScripts()
		{
			// Plane 5 with sound on. The plane must appear at the intro marker (0, 30, -200), and
			// the intro fly-by must use clip 1.
			InstPlayer.SelectedPlane = 5;
			SoundFX.IsSoundFXOn = true;
			StartMission(1);
			Assert.Equal("Plane5(Clone)", Player.name);
			Assert.Equal(new Vector3(0, 30, -200), Player.transform.position);
			Assert.Same(GameObject.Find("FlyByIntro").GetComponent<FlyBySFX>().FlyBy[1], GameObject.Find("FlyByIntro").audio.clip);
			Assert.True(GameObject.Find("FlyByIntro").audio.isPlaying);
			Assert.True(GameObject.Find("SlowMotionSFX").audio.isPlaying);
			Host.RunFor(1);
			// The intro camera starts at z -150 and has moved to about -152 after one second.
			Assert.InRange(GameObject.Find("IntroCamera").transform.position.z, -152.1f, -151.9f);

			Pass();
			// 110 frames after the intro ends, the far terrain is switched off and the water
			// texture scrolls negative. FollowThePlayer sits on the plane, and the smooth camera
			// is no lower than the plane and no more than SmoothFollow.height above it.
			Host.Run(110);

			Assert.False(GameObject.Find("ArticTerrain1/ArticTerrain1_Far").renderer.enabled);
			Assert.True(GameObject.Find("Water").renderer.materials[0].mainTextureOffset.x < 0);
			Assert.Equal(Player.transform.position, GameObject.Find("FollowThePlayer").transform.position);
			Assert.InRange(GameObject.Find("SmoothCamera").transform.position.y, Player.transform.position.y, Player.transform.position.y + SmoothFollow.height);
			Assert.Empty(Host.Errors);
		}
	}
}
