using InControl;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// In a mission: flying and steering (PlaneController), throttle, flight skills, the gatling
	// gun, missiles, the pause menu and its settings.
	public class FlightTests : GameTest
	{
		static InputDevice Pad { get { return InputManager.ActiveDevice; } }
		static Transform Player { get { return GameObject.FindWithTag("ThePlayer").transform; } }
		static Transform Tilt { get { return GameObject.FindWithTag("Tilt").transform; } }

		// A mission on desktop (sticks) or mobile (tilt), past its intro.
		static void Fly(bool mobile = false)
		{
			Splash.IsDesktop = !mobile;
			Splash.IsMobile = mobile;
			Host.Machine(mobile, null, null);
			StartGame.IsFirstLaunch = false;
			Host.Begin(6, MissionScenes.Mission);
			Host.Step();
			PlaneController.Intro = false;
		}

		static void Press(InputControl control, int frames = 1)
		{
			Host.Control(control, 1);
			Host.Run(frames);
			Host.Control(control, 0);
			Host.Step();
		}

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
			Assert.InRange(Vector3.Distance(start, Player.position), 118f, 120f);
			Assert.True(Player.position.x > start.x + 20);
			Assert.InRange(Signed(Tilt.localEulerAngles.z), -45f, -15f);
			Host.Control(Pad.LeftStickX, 0);
			Host.Run(120);
			Assert.InRange(Signed(Tilt.localEulerAngles.z), -1f, 1f);
			Assert.Equal(2f, SmoothFollow.height);
			Assert.Empty(Host.Errors);
		}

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
			GameObject.Find("TopHeight").SendMessage("OnTriggerStay", body);
			float height = Player.position.y;
			Host.Control(Pad.LeftStickY, -1);
			Host.Run(60);
			Assert.Equal(0f, Player.forward.y, 3);
			Assert.Equal(height - 1, Player.position.y, 1);

			Host.Control(Pad.LeftStickY, 0);
			GameObject.Find("TopHeight").SendMessage("OnTriggerExit", body);
			Player.position = new Vector3(0, 0, -2000);
			Player.rotation = Quaternion.Euler(0, -90, 0);
			GameObject.Find("Perimeter").SendMessage("OnTriggerExit", body);
			Host.Step();
			Assert.True(GameObject.Find("General").guiTexture.enabled);
			Assert.True(GameObject.Find("Dialog").guiText.enabled);
			Host.Run(60);
			Assert.True(Vector3.Dot(Player.forward, (Vector3.zero - Player.position).normalized) > 0.7f);
			Host.RunFor(3);
			Assert.False(GameObject.Find("Dialog").guiText.enabled);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void ThrottleSpeedsUpTowardTopSpeedAndFallsBackTo120()
		{
			TopSpeedBuy.TopSpeedUpgrade = 1.5f;
			InstPlayer.SelectedPlane = 5;
			Fly();
			Assert.Equal(270f, PlaneController.TopSpeed);
			Host.Control(Pad.Action3, 1);
			Host.Run(60);
			Assert.Equal(140f, PlaneController.RegularSpeed, 0);
			Assert.Equal(1.6f, Player.audio.pitch, 1);
			Assert.Equal(-1.1f, GameObject.FindWithTag("Reactor").particleEmitter.localVelocity.z);

			Host.Control(Pad.Action3, 0);
			Host.Run(120);
			Assert.Equal(120f, PlaneController.RegularSpeed);
			Assert.Equal(1f, Player.audio.pitch);
			Assert.Equal(-1f, GameObject.FindWithTag("Reactor").particleEmitter.localVelocity.z);
			Assert.Empty(Host.Errors);
		}
	}
}
