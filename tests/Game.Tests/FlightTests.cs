/*
 * Drives a mission level through the game host and checks how the player's plane and the
 * in-mission menus respond to pad, keyboard, mouse, touch and accelerometer input. Tests set
 * static upgrade, skill or platform values first, call Fly to load level 6 past its intro, then
 * feed input with Host.Control, Press or SendMessage and advance frames with Host.Run, Host.Step
 * or Host.RunFor before reading back static flags, transforms, GUI elements and audio. Count and
 * Inside read the scene directly: one by renaming found objects, the other by comparing positions
 * with a collider's scaled box. Every test ends by asserting the host logged no errors.
 */
using InControl;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// In a mission: flying and steering (PlaneController), throttle, flight skills, the gatling
	// gun, missiles, the pause menu and its settings.
	public class FlightTests : GameTest
	{
		/// <summary>
		/// Looked up on each use, so it follows whichever device InputManager reports as active
		/// once Fly has loaded the level.
		/// </summary>
		static InputDevice Pad { get { return InputManager.ActiveDevice; } }
		/// <summary>
		/// Found by tag on every access; its rotation gives the heading and pitch, its position the
		/// distance flown.
		/// </summary>
		static Transform Player { get { return GameObject.FindWithTag("ThePlayer").transform; } }
		/// <summary>
		/// The bank is this object's local z rotation, read through Signed so a right bank shows as
		/// a negative angle.
		/// </summary>
		static Transform Tilt { get { return GameObject.FindWithTag("Tilt").transform; } }

		// A mission on desktop (sticks) or mobile (tilt), past its intro.
		static void Fly(bool mobile = false)
		{
			// The desktop and mobile flags are always set as opposites, so the level picks either
			// stick or tilt steering, never both.
			Splash.IsDesktop = !mobile;
			Splash.IsMobile = mobile;
			Host.Machine(mobile, null, null);
			// Clearing the first-launch flag keeps the tutorial slides from freezing time during a
			// flight test.
			StartGame.IsFirstLaunch = false;
			Host.Begin(6, MissionScenes.Mission);
			// One step runs the level's start-up before Intro is cleared; from the next frame on,
			// steering and firing respond.
			Host.Step();
			PlaneController.Intro = false;
		}

		// How many live objects bear the name (clones made by Instantiate or a pool).
		static int Count(string name)
		{
			// GameObject.Find returns only one match, so each found object is renamed "~" to let
			// the next Find reach another of the same name.
			var found = new System.Collections.Generic.List<GameObject>();
			// The loop ends when Find returns null; with no match at all the list stays empty and
			// the count is 0.
			for (GameObject go; (go = GameObject.Find(name)) != null; go.name = "~") found.Add(go);
			// Names are put back afterwards so later Find calls and assertions still see the
			// objects; three missiles give a count of 3.
			foreach (GameObject go in found) go.name = name;
			return found.Count;
		}

		// Whether the object is within the box of the other's collider, where the host sends triggers.
		static bool Inside(GameObject a, GameObject box)
		{
			// Half extents come from localScale, so a box scaled (10, 1000, 1000) spans ±5 in x
			// around its centre; rotation is ignored, so the box must be axis-aligned.
			Vector3 d = a.transform.position - box.transform.position, half = box.transform.localScale * 0.5f;
			// The bounds are inclusive: a point exactly on a face counts as inside.
			return Mathf.Abs(d.x) <= half.x && Mathf.Abs(d.y) <= half.y && Mathf.Abs(d.z) <= half.z;
		}

		/// <summary>
		/// Maps 0..360 to -180..180, so 330 reads as -30 and ranges such as -45..-15 can be checked
		/// directly.
		/// </summary>
		static float Signed(float angle) { return Mathf.DeltaAngle(0, angle); }

		[Fact]
		public void LeftStickYawsBanksAndFliesForwardAtRegularSpeed()
		{
			SkillPoints.Agility = 1.2f;
			Fly();
			Vector3 start = Player.position;
			Host.Control(Pad.LeftStickX, 1);
			Host.Run(60);

			Assert.Equal(30f, PlaneController.Handling, 3);
			Assert.Equal(30f, Player.eulerAngles.y, 0);
			// A turning path covers less straight-line distance than its length, hence the range
			// just under 120.
			Assert.InRange(Vector3.Distance(start, Player.position), 118f, 120f);
			// Moving over 20 units toward +x shows the yaw bent the flight path, not only the
			// model.
			Assert.True(Player.position.x > start.x + 20);
			Assert.InRange(Signed(Tilt.localEulerAngles.z), -45f, -15f);
			Host.Control(Pad.LeftStickX, 0);
			Host.Run(120);
			// After the stick is released, 120 frames bring the wings back within one degree of
			// level.
			Assert.InRange(Signed(Tilt.localEulerAngles.z), -1f, 1f);
			// Camera height stays 2 in level flight; the next test expects 3 in a dive and 1 in a
			// climb.
			Assert.Equal(2f, SmoothFollow.height);
			Assert.Empty(Host.Errors);
		}

		/// <summary>
		/// Without invert, stick +1 dives and -1 climbs; InvertY swaps the two.
		/// </summary>
		[Theory]
		[InlineData(1f, false, true)]
		[InlineData(-1f, false, false)]
		[InlineData(1f, true, false)]
		[InlineData(-1f, true, true)]
		public void LeftStickYDivesOrClimbsAndInvertYSwaps(float stickY, bool invert, bool dive)
		{
			PlaneController.InvertY = invert;
			Fly();
			Host.Control(Pad.LeftStickY, stickY);
			Host.Run(30);

			// Both pitch checks are made so that neither flat flight nor the wrong direction
			// passes; 0.1 is the margin either side of level.
			Assert.Equal(dive, Player.forward.y < -0.1f);
			Assert.Equal(!dive, Player.forward.y > 0.1f);
			Assert.Equal(dive ? 3f : 1f, SmoothFollow.height);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void TiltSteersOnAMobileWithAnAccelerometer()
		{
			Fly(mobile: true);
			Assert.True(PlaneController.IsAccelerometer);
			// An x reading of 0.3 turns the heading to 25 degrees, while a y of -0.5 leaves pitch
			// level.
			Host.Acceleration(new Vector3(0.3f, -0.5f, 0));
			Host.Run(60);

			Assert.Equal(25f, Player.eulerAngles.y, 0);
			Assert.Equal(0f, Player.forward.y, 2);
			Assert.InRange(Signed(Tilt.localEulerAngles.z), -45f, -5f);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void TopZoneBlocksTheClimbAndPerimeterTurnsThePlaneBack()
		{
			Fly();
			Collider body = Player.collider;
			// The trigger message is sent directly with the plane's collider, putting the plane
			// inside the top zone.
			GameObject.Find("TopHeight").SendMessage("OnTriggerStay", body);
			float height = Player.position.y;
			// Climbing input inside the zone gives level flight and a height one unit lower after
			// 60 frames.
			Host.Control(Pad.LeftStickY, -1);
			Host.Run(60);
			Assert.Equal(0f, Player.forward.y, 3);
			Assert.Equal(height - 1, Player.position.y, 1);

			Host.Control(Pad.LeftStickY, 0);
			GameObject.Find("TopHeight").SendMessage("OnTriggerExit", body);
			// Heading -90 from (0, 0, -2000) points away from the centre, so leaving the perimeter
			// there must turn the plane.
			Player.position = new Vector3(0, 0, -2000);
			Player.rotation = Quaternion.Euler(0, -90, 0);
			GameObject.Find("Perimeter").SendMessage("OnTriggerExit", body);
			Host.Step();
			// Leaving the perimeter shows a warning: the General portrait and the dialog line.
			Assert.True(GameObject.Find("General").guiTexture.enabled);
			Assert.True(GameObject.Find("Dialog").guiText.enabled);
			Host.Run(60);
			// A dot product above 0.7 means the nose points within about 45 degrees of the origin.
			Assert.True(Vector3.Dot(Player.forward, (Vector3.zero - Player.position).normalized) > 0.7f);
			// The warning line hides again within 3 seconds.
			Host.RunFor(3);
			Assert.False(GameObject.Find("Dialog").guiText.enabled);
			Assert.Empty(Host.Errors);
		}

		/// <summary>
		/// Only a layer 8 wall bends the heading: from 30 down into 5–10; on layer 0 it stays 30 ±
		/// 0.1.
		/// </summary>
		[Theory]
		[InlineData(8, 5f, 10f)]
		[InlineData(0, 29.9f, 30.1f)]
		public void AlignToNormalsTurnsTheWingTowardAWallOnLayer8(int layer, float min, float max)
		{
			Fly();
			Player.rotation = Quaternion.Euler(0, 30, 0);
			var cliff = new GameObject("Cliff");
			cliff.AddComponent<Collider>();
			cliff.layer = layer;
			cliff.transform.position = Player.position + new Vector3(60, 0, 0);
			// The wall's near face sits 55 units to the plane's right, broad enough to lie across
			// its path whichever way it drifts.
			cliff.transform.localScale = new Vector3(10, 1000, 1000);
			Host.Run(30);

			Assert.InRange(Player.eulerAngles.y, min, max);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void ThrottleSpeedsUpTowardTopSpeedAndFallsBackTo120()
		{
			TopSpeedBuy.TopSpeedUpgrade = 1.5f;
			InstPlayer.SelectedPlane = 5;
			Fly();
			// Checked right after Fly, so the upgrade and plane choice must be set before the
			// level loads.
			Assert.Equal(270f, PlaneController.TopSpeed);
			Host.Control(Pad.Action3, 1);
			Host.Run(60);
			// After 60 frames of throttle the speed has reached 140, far below the 270 top speed,
			// so it rises gradually.
			Assert.Equal(140f, PlaneController.RegularSpeed, 0);
			Assert.Equal(1.6f, Player.audio.pitch, 1);
			Assert.Equal(-1.1f, GameObject.FindWithTag("Reactor").particleEmitter.localVelocity.z);

			Host.Control(Pad.Action3, 0);
			Host.Run(120);
			// Once the throttle is released, 120 frames bring speed, engine pitch and reactor
			// velocity back exactly to 120, 1 and -1.
			Assert.Equal(120f, PlaneController.RegularSpeed);
			Assert.Equal(1f, Player.audio.pitch);
			Assert.Equal(-1f, GameObject.FindWithTag("Reactor").particleEmitter.localVelocity.z);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void LockedSkillsIgnoreTheirButtons()
		{
			Fly();
			// No Unlock flag is set, so the eagle eye, stealth, double-bumper and trigger roll
			// inputs, and a held bumper, must all change nothing.
			Press(Pad.Action4);
			Press(Pad.DPadRight);
			Press(Pad.RightBumper);
			Press(Pad.RightBumper);
			Press(Pad.LeftTrigger);
			Host.Control(Pad.RightBumper, 1);
			Host.Run(60);

			Assert.Equal(1f, Time.timeScale);
			Assert.False(PlaneController.IsStealth);
			Assert.False(GameObject.FindWithTag("AirPlane").animation.isPlaying);
			Assert.Equal(0f, Signed(Tilt.localEulerAngles.z), 1);
			Assert.False(GameObject.Find("EagleTouchButton/Button").renderer.enabled);
			Assert.False(GameObject.Find("StealthTouchButton/Button").renderer.enabled);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void EagleEyeSlowsTimeThenEasesBackOncePerMission()
		{
			SkillPoints.UnlockEagleEye = true;
			Fly();
			// Eagle eye sets time to 0.4 and wind pitch to 0.6 at once, and hides its touch
			// button.
			Press(Pad.Action4);
			Assert.Equal(0.4f, Time.timeScale);
			Assert.Equal(0.6f, GameObject.Find("WindSFX").audio.pitch);
			Assert.False(GameObject.Find("EagleTouchButton/Button").renderer.enabled);

			// Slow time still holds at 4.5 s and is gone by 7.5 s; a second press afterwards does
			// nothing.
			Host.RunFor(4.5f);
			Assert.Equal(0.4f, Time.timeScale);
			Host.RunFor(3);
			Assert.Equal(1f, Time.timeScale);
			Press(Pad.Action4);
			Assert.Equal(1f, Time.timeScale);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void StealthIgnoresRamsForFiveSecondsPerPointOncePerMission()
		{
			SkillPoints.UnlockStealth = true;
			Fly();
			GameObject van = MissionScenes.Vehicle("Van", new Vector3(0, 0, 500));
			// The van reacts to a ram only from a collider tagged PlaneBodyColliders, so a
			// fuselage carrying that tag is made.
			var body = new GameObject("Fuselage").AddComponent<Collider>();
			body.tag = "PlaneBodyColliders";
			var plane = GameObject.FindWithTag("AirPlane");
			// StealthMat holds the normal material at index 0 and the stealth one at index 1, as
			// the later material checks show.
			var stealth = GameObject.FindWithTag("Tilt").GetComponent<PlaneController>().StealthMat;
			Press(Pad.DPadRight);
			Assert.True(PlaneController.IsStealth);
			Assert.True(GameObject.Find("StealthElectric").renderer.enabled);
			Host.RunFor(0.3f);
			Assert.Same(stealth[1], plane.renderer.material);
			// A ram while stealthed sets nothing on fire.
			van.SendMessage("OnTriggerEnter", body);
			Host.Step();
			Assert.False(van.transform.Find("Fire").GetComponent<ParticleSystem>().isPlaying);

			// After 5 s stealth ends, the normal material returns, and a second press is ignored
			// because the skill is spent.
			Host.RunFor(5);
			Assert.False(PlaneController.IsStealth);
			Assert.Same(stealth[0], plane.renderer.material);
			Press(Pad.DPadRight);
			Assert.False(PlaneController.IsStealth);
			// The same ram now sets the van on fire and makes its body non-kinematic.
			van.SendMessage("OnTriggerEnter", body);
			Host.Step();
			Assert.True(van.transform.Find("Fire").GetComponent<ParticleSystem>().isPlaying);
			Assert.False(van.rigidbody.isKinematic);
			Assert.Empty(Host.Errors);
		}

		[Theory]
		[InlineData("double bumper", "RightRoll")]
		[InlineData("trigger", "LeftRoll")]
		public void BarrelRollPlaysItsAnimationAndTurnsFaster(string input, string roll)
		{
			SkillPoints.UnlockRolling = true;
			SkillPoints.Dexterity = 1.2f;
			Fly();
			var plane = GameObject.FindWithTag("AirPlane");
			// With the trigger a single press starts LeftRoll; with the bumper the first press
			// alone starts nothing and the second starts RightRoll.
			if (input == "trigger") Press(Pad.LeftTrigger);
			else
			{
				Press(Pad.RightBumper);
				Assert.False(plane.animation.isPlaying);
				Press(Pad.RightBumper);
			}

			Assert.True(plane.animation.IsPlaying(roll));
			Assert.True(GameObject.Find("BarrelRoll").audio.isPlaying);
			// With Dexterity at 1.2 the roll raises RollingSpeed to 1.8; by 1.1 s the animation is
			// over and it is back to 1.
			Assert.Equal(1.8f, PlaneController.RollingSpeed, 3);
			Host.RunFor(1.1f);
			Assert.False(plane.animation.isPlaying);
			Assert.Equal(1f, PlaneController.RollingSpeed);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void HalfFlipHoldsTheWingsVerticalWhileTheBumperIsHeld()
		{
			SkillPoints.UnlockHalfFlip = true;
			Fly();
			Host.Control(Pad.LeftBumper, 1);
			Host.Run(120);
			// A held left bumper banks to +85..90, the opposite sign to a right-stick bank;
			// release brings it back within a degree.
			Assert.InRange(Signed(Tilt.localEulerAngles.z), 85f, 90f);
			Host.Control(Pad.LeftBumper, 0);
			Host.Run(120);
			Assert.InRange(Signed(Tilt.localEulerAngles.z), -1f, 1f);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void GatlingGunSetsAHitVanOnFireAndStopsOnRelease()
		{
			Fly();
			GameObject van = MissionScenes.Vehicle("Van", Player.position + new Vector3(0, 0, 300));
			Host.Control(Pad.Action1, 1);
			Host.Run(8);

			Assert.True(van.transform.Find("Fire").GetComponent<ParticleSystem>().isPlaying);
			// A hit van loses its Radar and MissileTarget children, so missiles no longer take it
			// as a target.
			Assert.Null(van.transform.Find("Radar"));
			Assert.Null(van.transform.Find("MissileTarget"));
			Assert.NotNull(GameObject.Find("BulletImpact(Clone)"));
			Assert.NotNull(GameObject.Find("ImpactExplosion1(Clone)"));
			Assert.True(GameObject.Find("LeftBullets").GetComponent<ParticleSystem>().isPlaying);
			Assert.True(GameObject.Find("GatlingShot").audio.isPlaying);
			Host.Control(Pad.Action1, 0);
			// One step after release both the bullet particles and the gun sound stop.
			Host.Step();
			Assert.False(GameObject.Find("RightBullets").GetComponent<ParticleSystem>().isPlaying);
			Assert.False(GameObject.Find("GatlingShot").audio.isPlaying);
			Assert.Empty(Host.Errors);
		}

		/// <summary>
		/// Layer, not distance, decides a hit: layer 13 at 1000 units is hit, layer 12 at 100 is
		/// not, though the bullets fire either way.
		/// </summary>
		[Theory]
		[InlineData(13, 1000f, true)]
		[InlineData(12, 100f, false)]
		public void GatlingRayReachesLayers9_11_13Within1200Units(int layer, float distance, bool hit)
		{
			Fly();
			GameObject van = MissionScenes.Vehicle("Van", Player.position + new Vector3(0, 0, distance));
			van.layer = layer;
			Host.Control(Pad.Action1, 1);
			Host.Run(8);

			Assert.Equal(hit, van.transform.Find("Fire").GetComponent<ParticleSystem>().isPlaying);
			Assert.Equal(hit, GameObject.Find("BulletImpact(Clone)") != null);
			Assert.True(GameObject.Find("LeftBullets").GetComponent<ParticleSystem>().isPlaying);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void GatlingImpactsComeEveryFireRateFramesAndATankExplodesOnce()
		{
			GatlingGunBuy.FireRate = 4;
			Fly();
			GameObject tank = MissionScenes.Vehicle("Tank", Player.position + new Vector3(0, 0, 600));
			// Builds the chain tank, Canon, Laser with a renderer and collider, so the kill can be
			// seen to remove the laser's renderer.
			var laser = MissionScenes.Obj("Laser", MissionScenes.Obj("Canon", tank.transform, Vector3.zero).transform, Vector3.zero, typeof(Renderer), typeof(Collider));
			var sfx = MissionScenes.Obj("TankSFX", tank.transform, Vector3.zero, typeof(AudioSource));
			Host.Control(Pad.Action1, 1);
			Host.Run(40);

			// At a fire rate of 4, 40 frames give 40 / 4 = 10 impacts; 9 is allowed in case the
			// first impact falls later.
			Assert.InRange(Count("BulletImpact(Clone)"), 9, 10);
			// Many hits still explode the tank once.
			Assert.Equal(1, Count("ImpactExplosion1(Clone)"));
			Assert.Null(laser.renderer);
			Assert.True(sfx.audio.mute);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void GatlingStopsAnAnimatedTruckAndDropsItsTurretOnce()
		{
			Fly();
			GameObject truck = MissionScenes.Vehicle("TruckAnim", Player.position + new Vector3(0, 0, 300));
			// The truck gets a Convoy parent and a Drive animation 100 long, so it is still
			// driving when hit.
			truck.name = "TruckAnim";
			truck.transform.parent = new GameObject("Convoy").transform;
			truck.AddComponent<Animation>()["Drive"].length = 100;
			truck.animation.Play("Drive");
			MissionScenes.Obj("Turret", truck.transform, Vector3.up);
			MissionScenes.Obj("TireDust", truck.transform, Vector3.zero, typeof(ParticleSystem)).GetComponent<ParticleSystem>().Play();
			var sfx = MissionScenes.Obj("TruckSFX", truck.transform, Vector3.zero, typeof(AudioSource));
			Host.Control(Pad.Action1, 1);
			Host.Run(20);

			Assert.False(truck.animation.isPlaying);
			Assert.Null(truck.transform.Find("Turret"));
			Assert.False(truck.transform.Find("TireDust").GetComponent<ParticleSystem>().isPlaying);
			Assert.True(truck.transform.Find("Fire").GetComponent<ParticleSystem>().isPlaying);
			Assert.True(sfx.audio.mute);
			Assert.Null(truck.transform.Find("MissileTarget"));
			// Twenty frames of hits remove the turret only once and give a single
			// ImpactExplosion2.
			Assert.Equal(1, Count("ImpactExplosion2(Clone)"));
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void MissilesLeaveBothLaunchersAndTheCountShows()
		{
			MissileBuy.MissileLevel = 2;
			Fly();
			// Missile level 2 shows X4 before firing.
			Assert.Equal("X4", GameObject.Find("MissileLeft").guiText.text);
			Press(Pad.Action2);

			// One press spawns two missiles, one per launcher, yet lowers the count by one, to X3.
			Assert.Equal(3f, MissileBuy.MaxCapacity);
			Assert.Equal("X3", GameObject.Find("MissileLeft").guiText.text);
			Assert.Equal(2, Count("Missile(Clone)"));
			Assert.True(GameObject.Find("MissileLaunch").audio.isPlaying);
			// Launched missiles are all gone within 5 seconds.
			Host.RunFor(5);
			Assert.Equal(0, Count("Missile(Clone)"));
			Assert.Empty(Host.Errors);
		}

		[Theory]
		[InlineData(false, "X0", 0)]
		[InlineData(true, "", 2)]
		public void EmptyRacksFireNothingUnlessAmmoIsInfinite(bool infinite, string shown, int fired)
		{
			// Empty racks fire nothing and show X0 unless ammo is infinite; then two fire, the
			// count text is empty, and MaxCapacity stays 0.
			PlaneController.InfiniteAmmo = infinite;
			MissileBuy.MissileLevel = 0;
			MissileBuy.MaxCapacity = 0;
			Fly();
			Press(Pad.Action2);

			Assert.Equal(shown, GameObject.Find("MissileLeft").guiText.text);
			Assert.Equal(fired, Count("Missile(Clone)"));
			Assert.Equal(0f, MissileBuy.MaxCapacity);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void MissileHomesOnTheNearestTargetInItsConeAndWrecksTheVehicle()
		{
			Fly();
			Vector3 p = Player.position;
			// The van is ahead and to the right, the gas truck farther ahead, the army truck
			// behind; the missile must pick the van.
			GameObject van = MissionScenes.Vehicle("Van", p + new Vector3(80, 0, 300));
			GameObject far = MissionScenes.Vehicle("GasTruck", p + new Vector3(-40, 0, 450));
			GameObject behind = MissionScenes.Vehicle("ArmyTruck", p + new Vector3(0, 0, -150));
			Press(Pad.Action2);
			var missile = GameObject.Find("Missile(Clone)");
			// Steps up to 240 frames until the missile reaches the van's box.
			for (int i = 0; i < 240 && !Inside(missile, van); i++) Host.Step();
			Assert.True(Inside(missile, van));

			// Contact messages are sent both ways by hand, as each side handles its own part of
			// the hit.
			missile.SendMessage("OnTriggerEnter", van.collider);
			van.SendMessage("OnTriggerEnter", missile.collider);
			Host.Step();
			// A destroyed Unity object converts to false, so this checks that the missile is gone.
			Assert.False(missile);
			Assert.NotNull(GameObject.Find("Explosion3(Clone)") ?? GameObject.Find("Explosion4(Clone)") ?? GameObject.Find("ExplosionMulti(Clone)"));
			Assert.Null(van.transform.Find("MissileTarget"));
			Assert.Null(van.transform.Find("Radar"));
			Assert.True(van.transform.Find("Fire").GetComponent<ParticleSystem>().isPlaying);
			// The wreck's collider becomes solid and its body dynamic with forces applied, while
			// the far truck keeps its marker.
			Assert.False(van.transform.Find("Collider1").collider.isTrigger);
			Assert.False(van.rigidbody.isKinematic);
			Assert.NotEmpty(van.rigidbody.forces);
			Assert.NotNull(far.transform.Find("MissileTarget"));
			var other = GameObject.Find("Missile(Clone)");
			var hangar = new GameObject("Hangar");
			hangar.tag = "Buildings";
			// The other launcher's missile is destroyed on any collider tagged Buildings.
			other.SendMessage("OnTriggerEnter", hangar.AddComponent<Collider>());
			Host.Step();
			Assert.False(other);

			// A missile locked on one vehicle that strikes another clears the struck one's marker.
			GameObject locked = MissionScenes.Vehicle("Van", Player.position + Player.forward * 200);
			Press(Pad.Action2);
			GameObject.Find("Missile(Clone)").SendMessage("OnTriggerEnter", behind.collider);
			Host.Step();
			Assert.Null(behind.transform.Find("MissileTarget"));
			Assert.NotNull(locked.transform.Find("MissileTarget"));
			Assert.Empty(Host.Errors);
		}

		[Theory]
		[InlineData("Escape", false, true)]
		[InlineData("Joystick1Button7", false, true)]
		[InlineData("mouse", false, true)]
		[InlineData("mouse", true, false)]
		[InlineData("touch", true, true)]
		public void PauseOpensFromEachInputOfItsPlatform(string input, bool mobile, bool paused)
		{
			Fly(mobile);
			GameObject button = GameObject.Find("PauseMenu");
			if (input == "mouse") button.SendMessage("OnMouseUp");
			else if (input == "touch") Host.Touches(new Touch { phase = TouchPhase.Ended, position = new Vector2(880, 600) });
			else Press((KeyCode)System.Enum.Parse(typeof(KeyCode), input));
			Host.Step();

			Assert.Equal(paused, PauseMenuController.IsPauseMenu);
			// The desktop settings panel is Web and the mobile one Touch; only the one for the
			// platform opens.
			Assert.Equal(paused && !mobile, GameObject.Find("Web").guiTexture.enabled);
			Assert.Equal(paused && mobile, GameObject.Find("Touch").guiTexture.enabled);
			Assert.Equal(paused && mobile, GameObject.Find("Touch/Sensitivity").guiText.enabled);
			// Pause sets time to 0.000001 rather than 0; resume restores exactly 1.
			Assert.Equal(paused ? 0.000001f : 1f, Time.timeScale);
			Assert.Empty(Host.Errors);
		}

		[Theory]
		[InlineData(true, false)]
		[InlineData(false, true)]
		public void PauseMutesEverythingAndResumeFollowsTheSoundSettings(bool musicOn, bool soundOn)
		{
			Fly();
			var music = GameObject.Find("Musik(Clone)").audio;
			var wind = GameObject.Find("WindSFX").audio;
			Press(KeyCode.Escape);
			Assert.True(music.mute && wind.mute && Player.audio.mute);
			Assert.Equal(0f, wind.pitch);
			Vector3 at = Player.position;
			Host.Run(60);
			// While paused the plane moves less than 0.001 in 60 frames.
			Assert.Equal(0f, Vector3.Distance(at, Player.position), 3);
			if (!musicOn) GameObject.Find("Web/Music").SendMessage("OnMouseDown");
			if (!soundOn) GameObject.Find("Web/SoundFX").SendMessage("OnMouseDown");
			// Toggling on the Web panel also updates the Touch panel's labels, so both panels show
			// the same settings.
			Assert.Equal(musicOn ? "On" : "Off", GameObject.Find("Touch/Music/MusicOnOff").guiText.text);
			Assert.Equal(soundOn ? "On" : "Off", GameObject.Find("Web/SoundFX/SoundFXOnOff").guiText.text);

			Press(KeyCode.Escape);
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(!musicOn, music.mute);
			Assert.Equal(!soundOn, wind.mute);
			Assert.Equal(!soundOn, Player.audio.mute);
			Assert.Equal(1f, wind.pitch);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void PadWalksTheRowsTogglesSettingsAndQuitsAfterConfirming()
		{
			Fly();
			// Level 1 is given the title scene so that quitting has a level to load.
			Host.Level(1, GameHost.Scenes.Title);
			Press(KeyCode.Escape);
			// One press down moves the highlight from Music to SoundFX: the active row has alpha
			// 1, the others 0.5.
			Press(Pad.DPadDown);
			Assert.Equal(1f, GameObject.Find("Web/SoundFX").guiText.color.a);
			Assert.Equal(0.5f, GameObject.Find("Web/Music").guiText.color.a);
			Press(Pad.Action1);
			Assert.False(SoundFX.IsSoundFXOn);
			Assert.Equal("Off", GameObject.Find("Touch/SoundFX/SoundFXOnOff").guiText.text);
			Press(Pad.DPadDown);
			Press(Pad.Action1);
			Assert.True(PlaneController.InvertY);
			Assert.Equal("On", GameObject.Find("Web/Invert Y Axis/InvertAxisOnOff").guiText.text);
			Press(Pad.DPadUp);
			Press(Pad.DPadUp);
			Press(Pad.DPadUp);
			Assert.Equal(1f, GameObject.Find("Web/Quit").guiText.color.a);
			Press(Pad.Action1);
			Assert.True(GameObject.Find("QuitConfirmation").guiTexture.enabled);
			// The confirmation's default answer keeps the game in level 6; DPadRight picks the
			// other answer, which loads level 1 and resets time to 1.
			Press(Pad.Action1);
			Assert.False(GameObject.Find("QuitConfirmation").guiTexture.enabled);
			Assert.Equal(6, Application.loadedLevel);

			Press(Pad.Action1);
			Press(Pad.DPadRight);
			Press(Pad.Action1);
			Assert.Equal(1, Application.loadedLevel);
			Assert.Equal(1f, Time.timeScale);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void HeldStickStepsTheMenuOneRowPerPush()
		{
			Fly();
			Press(KeyCode.Escape);
			Host.Control(Pad.LeftStickY, -1);
			Host.Run(10);
			Assert.Equal(1f, GameObject.Find("Web/SoundFX").guiText.color.a);
			// At -0.45 the stick still counts as held, so pushing to -1 again does not move; only
			// a return to 0 rearms it.
			Host.Control(Pad.LeftStickY, -0.45f);
			Host.Step();
			Host.Control(Pad.LeftStickY, -1);
			Host.Step();
			Assert.Equal(1f, GameObject.Find("Web/SoundFX").guiText.color.a);
			Host.Control(Pad.LeftStickY, 0);
			Host.Step();
			Host.Control(Pad.LeftStickY, -1);
			Host.Step();
			Assert.Equal(1f, GameObject.Find("Web/Invert Y Axis").guiText.color.a);
			Assert.Equal(0.5f, GameObject.Find("Web/SoundFX").guiText.color.a);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void TouchRowsCycleSensitivityAndAngleAndSwitchSteering()
		{
			PlaneController.AccSensitivity = 6;
			PlaneController.AccUpDownAngle = 0.6f;
			Fly(mobile: true);
			var sensitivity = GameObject.Find("Touch/Sensitivity/SensitivityNumb").guiText;
			var angle = GameObject.Find("Touch/Angle/AngleNumb").guiText;
			// The displayed sensitivity is one less than the stored value, so 6 shows "5"; the
			// angle shows value × 90, so 0.6 shows "54°".
			Assert.Equal("5", sensitivity.text);
			Assert.Equal("54°", angle.text);
			// A click wraps sensitivity from 6 to 2 and lowers the angle from 0.6 to 0.4, shown as
			// "36°".
			GameObject.Find("Touch/Sensitivity").SendMessage("OnMouseDown");
			GameObject.Find("Touch/Angle").SendMessage("OnMouseDown");
			Assert.Equal(2f, PlaneController.AccSensitivity);
			Assert.Equal("1", sensitivity.text);
			Assert.Equal(0.4f, PlaneController.AccUpDownAngle);
			Assert.Equal("36°", angle.text);
			// Clicking the number itself also advances the sensitivity.
			GameObject.Find("Touch/Sensitivity/SensitivityNumb").SendMessage("OnMouseDown");
			Assert.Equal("2", sensitivity.text);

			// The accelerometer and joystick rows switch steering both ways and show or hide the
			// on-screen stick's knob.
			GameObject.Find("Touch/Accelerometer").SendMessage("OnMouseDown");
			Assert.False(PlaneController.IsAccelerometer);
			Assert.Equal("On", GameObject.Find("JoystickOnOff").guiText.text);
			Assert.True(GameObject.Find("LeftTouchStick/Knob").renderer.enabled);
			GameObject.Find("Touch/Joystick").SendMessage("OnMouseDown");
			Assert.True(PlaneController.IsAccelerometer);
			Assert.Equal("On", GameObject.Find("AccelerometerOnOff").guiText.text);
			Assert.False(GameObject.Find("LeftTouchStick/Knob").renderer.enabled);
			Assert.Empty(Host.Errors);
		}
	}
}
