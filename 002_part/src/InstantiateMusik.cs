/*
 * Keeps one music object across scenes by spawning the prefab only when no "Musik(Clone)" exists,
 * and resets the time scale to 1 on wake and on each level load.
 */
using UnityEngine;

public class InstantiateMusik : MonoBehaviour
{
	public GameObject Musik;
	
	public virtual void Awake()
	{
		Time.timeScale = 1;
		
		if(GameObject.Find("Musik(Clone)") == null)
		{
			Instantiate(Musik, transform.position, transform.rotation);
		}

	}
	
	public virtual void OnLevelWasLoaded()
	{
		Time.timeScale = 1;
		
		if(GameObject.Find("Musik(Clone)") == null)
		{
			Instantiate(Musik, transform.position, transform.rotation);
		}
	}
}
