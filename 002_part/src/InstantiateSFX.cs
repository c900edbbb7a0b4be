/*
 * Spawns the menu sound prefab on wake and on each level load, but only when no "MenuSFX(Clone)"
 * object is found.
 */
using UnityEngine;

public class InstantiateSFX : MonoBehaviour
{
	public GameObject Musik;
	
	public virtual void Awake()
	{
		if(GameObject.Find("MenuSFX(Clone)") == null)
		{
			Instantiate(Musik, transform.position, transform.rotation);
		}

	}
	
	public virtual void OnLevelWasLoaded()
	{
		if(GameObject.Find("MenuSFX(Clone)") == null)
		{
			Instantiate(Musik, transform.position, transform.rotation);
		}
	}
}
