// Stand-in for the InControl gamepad plug-in: one active device whose controls the host sets
// (Host.Control). A control is true while pressed; WasPressed and WasReleased hold only on the
// frame it changed. Not the plug-in itself.
using System;
using System.Collections.Generic;

namespace InControl
{
	public class InputControl
	{
		internal float next;
		float value;
		bool wasOn;

		public float Value { get { return value; } }
		public bool IsPressed { get { return Math.Abs(value) > 0.0001f; } }
		public bool WasPressed { get { return IsPressed && !wasOn; } }
		public bool WasReleased { get { return !IsPressed && wasOn; } }

		public static implicit operator bool(InputControl control) { return control.IsPressed; }

		internal void BeginFrame()
		{
			wasOn = IsPressed;
			value = next;
		}
	}

	public class InputDevice
	{
		internal readonly List<InputControl> controls = new List<InputControl>();

		InputControl Make() { var c = new InputControl(); controls.Add(c); return c; }

		public InputDevice()
		{
			Action1 = Make(); Action2 = Make(); Action3 = Make(); Action4 = Make();
			DPadUp = Make(); DPadDown = Make(); DPadLeft = Make(); DPadRight = Make();
			LeftBumper = Make(); RightBumper = Make(); LeftTrigger = Make(); RightTrigger = Make();
			LeftStickX = Make(); LeftStickY = Make(); RightStickX = Make(); RightStickY = Make();
			LeftStickButton = Make(); RightStickButton = Make();
		}

		public InputControl Action1 { get; private set; }
		public InputControl Action2 { get; private set; }
		public InputControl Action3 { get; private set; }
		public InputControl Action4 { get; private set; }
		public InputControl DPadUp { get; private set; }
		public InputControl DPadDown { get; private set; }
		public InputControl DPadLeft { get; private set; }
		public InputControl DPadRight { get; private set; }
		public InputControl LeftBumper { get; private set; }
		public InputControl RightBumper { get; private set; }
		public InputControl LeftTrigger { get; private set; }
		public InputControl RightTrigger { get; private set; }
		public InputControl LeftStickX { get; private set; }
		public InputControl LeftStickY { get; private set; }
		public InputControl RightStickX { get; private set; }
		public InputControl RightStickY { get; private set; }
		public InputControl LeftStickButton { get; private set; }
		public InputControl RightStickButton { get; private set; }
	}

	public class InputManager
	{
		static InputDevice device = new InputDevice();

		/// <summary>
		/// Always this one device; the plug-in returns the most recently used attached device, or a
		/// do-nothing null device when none is attached.
		/// </summary>
		public static InputDevice ActiveDevice { get { return device; } }

		internal static void BeginFrame() { foreach (InputControl c in device.controls) c.BeginFrame(); }
		internal static void Reset() { device = new InputDevice(); }
	}
}
