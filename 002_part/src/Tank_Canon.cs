/*
 * Spawns the Boom prefab at this object's pose when a plane body or wing collider enters its
 * trigger, unless the plane is stealthed.
 */
using UnityEngine;

[System.Serializable]
public class Tank_Canon : MonoBehaviour
{
	public Transform Boom;
	
	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "PlaneBodyColliders" || other.gameObject.tag == "PlaneWingsColliders")
		{
			if (!PlaneController.IsStealth)
			{
				Object.Instantiate(Boom, transform.position, transform.rotation);
			}
		}
	}
	
	public void Main()
	{
	}
}
