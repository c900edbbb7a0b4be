/*
 * Spins helicopter rotors each frame at 100 degrees per second, the back rotor about the left axis
 * and the top rotors about the up axis.
 */
using UnityEngine;

[System.Serializable]
public class CopterBackPropeller : MonoBehaviour
{
	public virtual void Update () 
	{
		transform.Rotate(Vector3.left *  Time.deltaTime * 100);
				
		if(gameObject.name == "propeller_back")
		{	
			// Named rotor pieces are removed once the player's rigidbody stops being kinematic
			// outside scene index 3. Destroy waits for the end of the frame, so the fade below
			// still runs once.
			if(GameObject.FindWithTag("ThePlayer").rigidbody.isKinematic == false
			&& Application.loadedLevel != 3)
			Destroy(gameObject);
			
			Color color = renderer.material.color;
			if(PlaneController.IsStealth == true)
				color.a = .2f;
			else
				color.a = 1;
			renderer.material.color = color;
		}
	}
}

[System.Serializable]
public class CopterTopPropeller : MonoBehaviour 
{
	public virtual void Update () 
	{
		transform.Rotate( Vector3.up * Time.deltaTime * 100);
		
		if(gameObject.name == "propeller_left" || gameObject.name == "propeller_right")
		{		
			if(GameObject.FindWithTag("ThePlayer").rigidbody.isKinematic == false
			&& Application.loadedLevel != 3)
			Destroy(gameObject);
			
			// Alpha is 0.2 while PlaneController.IsStealth is set and 1 otherwise.
			Color color = renderer.material.color;
			if(PlaneController.IsStealth == true)
				color.a = .2f;
			else
				color.a = 1;
			renderer.material.color = color;
		}
	}
}
