/*
 * Switches this terrain between its own renderer and Med and Far child renderers by distance to
 * the SmoothCamera object. FixedUpdate counts physics steps, and Update runs LOD once the count
 * passes 100.
 */
using UnityEngine;

public class TerrainLodSwitcher : MonoBehaviour
{
	private int WaitFor;
	private GameObject MainCamera;
	
	public virtual void Start()
	{
		MainCamera = GameObject.Find("SmoothCamera"); 
	}

	public virtual void FixedUpdate()
	{
		// At a 0.02 s fixed step, 100 steps is about 2 seconds between checks.
		WaitFor++;
	}
	
	public virtual void Update()
	{
		if(WaitFor > 100)
		{
			LOD();
		}
	}
	
	public virtual void LOD()
	{
		// Resetting first restarts the count for the next check.
		WaitFor = 0;
		Vector3 ObjectPosition = transform.position, CameraPosition = MainCamera.transform.position, Distance = ObjectPosition - CameraPosition;
		
		// 1. Close
		if(Distance.magnitude  < 3000)
		{
			// Any name other than ArticTerrain1 uses the ArticTerrain2 children, which must exist.
			if(this.gameObject.name == "ArticTerrain1")
			{
				transform.Find("ArticTerrain1_Med").renderer.enabled = false;
				transform.Find("ArticTerrain1_Far").renderer.enabled = false;			
			}
			else
			{
				transform.Find("ArticTerrain2_Med").renderer.enabled = false;
				transform.Find("ArticTerrain2_Far").renderer.enabled = false;			
			}
			renderer.enabled = true;
		}

		// 2. Medium
		if(Distance.magnitude  > 3000 && Distance.magnitude  < 3500)
		{
			if(this.gameObject.name == "ArticTerrain1")
			{
				renderer.enabled = false;
				transform.Find("ArticTerrain1_Far").renderer.enabled = false;
				transform.Find("ArticTerrain1_Med").renderer.enabled = true;				
			}
			else
			{
				renderer.enabled = false;
				transform.Find("ArticTerrain2_Far").renderer.enabled = false;
				transform.Find("ArticTerrain2_Med").renderer.enabled = true;				
			}
		}	

		// 3. Far
		if(Distance.magnitude  > 3500)
		{
			if(this.gameObject.name == "ArticTerrain1")
			{
				renderer.enabled = false;
				transform.Find("ArticTerrain1_Med").renderer.enabled = false;
				transform.Find("ArticTerrain1_Far").renderer.enabled = true;						
			}
			else
			{
				renderer.enabled = false;
				transform.Find("ArticTerrain2_Med").renderer.enabled = false;
				transform.Find("ArticTerrain2_Far").renderer.enabled = true;				
			}
		}		

	}
}
