/*
 * Scrolls the main and bump textures sideways on the first two material slots. It only does so for
 * slots whose instanced material is named Water_Mat, at 0.05 texture widths per second of game
 * time.
 */
using UnityEngine;

public class WaterAnim : MonoBehaviour
{
	private float scrollSpeed;
	
	public WaterAnim()
	{
		scrollSpeed = 0.05f;
	}

	public virtual void Update()
	{
		// Derived from total time, not accumulated, so at Time.time 20 the offset is 1, one full
		// texture wrap.
		float offset = Time.time * scrollSpeed;

		if(renderer.materials[0].name == "Water_Mat (Instance)")
		{
			renderer.materials[0].SetTextureOffset("_MainTex", new Vector2(-offset,0));
			renderer.materials[0].SetTextureOffset("_BumpMap", new Vector2(-offset,0));
		}
		
		
		// The renderer needs at least two materials, or this index fails.
		if(renderer.materials[1].name == "Water_Mat (Instance)")
		{
			renderer.materials[1].SetTextureOffset("_MainTex", new Vector2(-offset,0));
			renderer.materials[1].SetTextureOffset("_BumpMap", new Vector2(-offset,0));
		}
	}
}
