/*
 * Spins the propeller at 100 degrees per second. It removes the propeller once the player's
 * rigidbody stops being kinematic, except in level 3. Its material is made faint while stealth is
 * on and opaque otherwise.
 */
using UnityEngine;

public class PlanePropeller : MonoBehaviour
{
	public virtual void Update()
	{
		transform.Rotate(Vector3.forward * Time.deltaTime * 100);
		
		if((GameObject.FindWithTag("ThePlayer").rigidbody.isKinematic == false) && (Application.loadedLevel != 3))
		{
			Destroy(this.gameObject); 
		}
		
		if(PlaneController.IsStealth == true)
		{
			var TheColor = renderer.material.color;
			TheColor.a = 0.2f;
			renderer.material.color = TheColor;
		}
		else
		{
			var TheColor2 = renderer.material.color;
			TheColor2.a = 1;
			renderer.material.color = TheColor2;
		}


	}
}
