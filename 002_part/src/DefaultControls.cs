/*
 * Rotates the object each frame with the active InControl device's left stick, and prints to the
 * console the name of each button, trigger, d-pad direction and stick direction that is active.
 */
using System;
using UnityEngine;

[Serializable]
public class DefaultControls : MonoBehaviour
{
	public void  Update (){
		var inputDevice = InControl.InputManager.ActiveDevice;
		// Scaling by deltaTime keeps the speed independent of frame rate: a full deflection of 1.0
		// turns 500 degrees per second around world axes.
		transform.Rotate (Vector3.down, 500.0f*Time.deltaTime*inputDevice.LeftStickX.Value ,Space.World);
		transform.Rotate (Vector3.right, 500.0f*Time.deltaTime*inputDevice.LeftStickY.Value,Space.World);
				
		// These checks read the held state, so a held button prints once every frame.
		if(inputDevice.Action1)
			print("X");
		if(inputDevice.Action2)
			print("Circle");
		if(inputDevice.Action3)
			print("Square");
		if(inputDevice.Action4)
			print("Triangle");
			
		if(inputDevice.LeftBumper)
			print("L1");
		if(inputDevice.LeftTrigger)
			print("L2");
		if(inputDevice.RightBumper)
			print("R1");
		if(inputDevice.RightTrigger)
			print("R2");
			
		if(inputDevice.DPadUp)
			print("DPadUp");
		if(inputDevice.DPadDown)
			print("DPadDown");
		if(inputDevice.DPadLeft)
			print("DPadLeft");
		if(inputDevice.DPadRight)
			print("DPadRight");
			
		// Any nonzero value prints a direction, and a diagonal prints both an X and a Y name.
		if(inputDevice.LeftStickX.Value > 0)
			print("LRight");
		if(inputDevice.LeftStickX.Value < 0)
			print("LLeft");
		if(inputDevice.LeftStickY.Value > 0)
			print("LUp");
		if(inputDevice.LeftStickY.Value < 0)
			print("LDown");
		if(inputDevice.LeftStickButton)
			print("L3");
			
		// The right stick only prints and does not rotate anything.
		if(inputDevice.RightStickX.Value > 0)
			print("RRight");
		if(inputDevice.RightStickX.Value < 0)
			print("RLeft");
		if(inputDevice.RightStickY.Value > 0)
			print("RUp");
		if(inputDevice.RightStickY.Value < 0)
			print("RDown");
		if(inputDevice.RightStickButton)
			print("R3");
			
	}
}
