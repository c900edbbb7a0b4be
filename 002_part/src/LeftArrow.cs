/*
 * Steps the aircraft selection one place back when this arrow texture is clicked. The texture's
 * alpha acts as its enabled state: 0.5 means a step can happen and 0.25 means it is dimmed, and
 * which one applies follows from InstPlayer.SelectedPlane being 0. A step plays the Arrows sound,
 * destroys the object tagged ThePlayer, lowers SelectedPlane, calls InstPlayerRef.InstantiatePlane
 * and relights RightArrow. It also clears PlaneTexture.SelectedColor, which SetColor fills in
 * after the frame from whichever aircraft clone it finds.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class LeftArrow : MonoBehaviour
{
	/// <summary>
	/// Cached in Awake from the scene object named InstPlayer, so that object must exist when this
	/// arrow wakes; NextButton calls InstantiatePlane on it.
	/// </summary>
	private InstPlayer InstPlayerRef;
	
	public void Awake()
	{
		InstPlayerRef = (InstPlayer)GameObject.Find("InstPlayer").GetComponent(typeof(InstPlayer));
	}
	
	public void Start()
	{
		// Index 0 has no earlier aircraft, so the arrow starts dimmed at 0.25; any other index
		// starts it lit at 0.5.
		if (InstPlayer.SelectedPlane == 0)
		{
			Color c = guiTexture.color;
			c.a = 0.25f;
			guiTexture.color = c;
		}else{
			Color c = guiTexture.color;
			c.a = 0.5f;
			guiTexture.color = c;
		}
	}
	
	/// <summary>
	/// Dims all unselected buttons, then lights this arrow so the alpha check in NextButton passes
	/// on this click; at the first aircraft it stays dimmed, so the click does nothing.
	/// </summary>
	public void OnMouseUp()
	{
		DimGui();
		{
			Color c = guiTexture.color;
			c.a = InstPlayer.SelectedPlane == 0 ? 0.25f : 0.5f;
			guiTexture.color = c;
		}
		NextButton();
	}
	
	/// <summary>
	/// Sets alpha 0.25 on every object tagged UnselectedGui. OnMouseUp then sets this arrow's own
	/// alpha again, so the check in NextButton depends only on SelectedPlane, whether or not this
	/// arrow carries the tag.
	/// </summary>
	public void DimGui()
	{
		GameObject[] objectList = GameObject.FindGameObjectsWithTag("UnselectedGui");
		for (int i = 0; i < objectList.Length; ++i)
		{
			Color c = objectList[i].guiTexture.color;
			c.a = 0.25f;
			objectList[i].guiTexture.color = c;
		}
	}
	
	public void NextButton()
	{
		// Comparing floats exactly works here because this class only ever assigns this alpha the
		// literals 0.5f and 0.25f.
		if (guiTexture.color.a == 0.5f)
		{
			GameObject.Find("Arrows").audio.Play();
			UnityEngine.Object.Destroy(GameObject.FindWithTag("ThePlayer"));
		// Lowers the shared index but never below 0. For example, 1 becomes 0, the next block dims
		// this arrow, and later clicks fail the alpha check.
		if(InstPlayer.SelectedPlane > 0) InstPlayer.SelectedPlane -= 1;
		if (InstPlayer.SelectedPlane == 0)
			{
				Color c = guiTexture.color;
				c.a = 0.25f;
				guiTexture.color = c;
			}
			InstPlayerRef.InstantiatePlane();
			// Cleared before the new aircraft is known; it stays empty if SetColor finds none of
			// the listed clones.
			PlaneTexture.SelectedColor = "";
			Color rightArrowColor = GameObject.Find("RightArrow").guiTexture.color;
			rightArrowColor.a = 0.5f;
			GameObject.Find("RightArrow").guiTexture.color = rightArrowColor;
			StartCoroutine("SetColor");
		}
	}
	
	public IEnumerator SetColor()
	{
		// Object.Destroy takes effect only after the current Update loop, so waiting to the end of
		// the frame keeps the destroyed aircraft from matching the Find calls below.
		yield return new WaitForEndOfFrame();
		// Each check is separate, so if several listed clones exist, the last match wins. The
		// values always pair the same way: x 0.559 with Army, 0.442 with Grey and 0.5 with Black.
		if (GameObject.Find("SpitFire(Clone)") != null)
		{
			Vector3 v = GameObject.Find("ColorSelected").transform.position;
			v.x = 0.559f;
			GameObject.Find("ColorSelected").transform.position = v;
			PlaneTexture.SelectedColor = "Army";
		}
		
		if (GameObject.Find("P38(Clone)") != null)
		{
			Vector3 v = GameObject.Find("ColorSelected").transform.position;
			v.x = 0.559f;
			GameObject.Find("ColorSelected").transform.position = v;
			PlaneTexture.SelectedColor = "Army";
		}
		if (GameObject.Find("F14(Clone)") != null)
		{
			Vector3 v = GameObject.Find("ColorSelected").transform.position;
			v.x = 0.442f;
			GameObject.Find("ColorSelected").transform.position = v;
			PlaneTexture.SelectedColor = "Grey";
		}
		if (GameObject.Find("F16(Clone)") != null)
		{
			Vector3 v = GameObject.Find("ColorSelected").transform.position;
			v.x = 0.442f;
			GameObject.Find("ColorSelected").transform.position = v;
			PlaneTexture.SelectedColor = "Grey";
		}
		if (GameObject.Find("F22(Clone)") != null)
		{
			Vector3 v = GameObject.Find("ColorSelected").transform.position;
			v.x = 0.442f;
			GameObject.Find("ColorSelected").transform.position = v;
			PlaneTexture.SelectedColor = "Grey";
		}
		if (GameObject.Find("Harrier(Clone)") != null)
		{
			Vector3 v = GameObject.Find("ColorSelected").transform.position;
			v.x = 0.442f;
			GameObject.Find("ColorSelected").transform.position = v;
			PlaneTexture.SelectedColor = "Grey";
		}
		if (GameObject.Find("StealthFighter(Clone)") != null)
		{
			Vector3 v = GameObject.Find("ColorSelected").transform.position;
			v.x = 0.559f;
			GameObject.Find("ColorSelected").transform.position = v;
			PlaneTexture.SelectedColor = "Army";
		}
		if (GameObject.Find("S37(Clone)") != null)
		{
			Vector3 v = GameObject.Find("ColorSelected").transform.position;
			v.x = 0.5f;
			GameObject.Find("ColorSelected").transform.position = v;
			PlaneTexture.SelectedColor = "Black";
		}
		if (GameObject.Find("A10(Clone)") != null)
		{
			Vector3 v = GameObject.Find("ColorSelected").transform.position;
			v.x = 0.5f;
			GameObject.Find("ColorSelected").transform.position = v;
			PlaneTexture.SelectedColor = "Black";
		}
		if (GameObject.Find("K57_Fazer(Clone)") != null)
		{
			Vector3 v = GameObject.Find("ColorSelected").transform.position;
			v.x = 0.442f;
			GameObject.Find("ColorSelected").transform.position = v;
			PlaneTexture.SelectedColor = "Grey";
		}
		if (GameObject.Find("Migg29(Clone)") != null)
		{
			Vector3 v = GameObject.Find("ColorSelected").transform.position;
			v.x = 0.559f;
			GameObject.Find("ColorSelected").transform.position = v;
			PlaneTexture.SelectedColor = "Army";
		}
		if (GameObject.Find("V45(Clone)") != null)
		{
			Vector3 v = GameObject.Find("ColorSelected").transform.position;
			v.x = 0.442f;
			GameObject.Find("ColorSelected").transform.position = v;
			PlaneTexture.SelectedColor = "Grey";
		}
		if (GameObject.Find("Drone(Clone)") != null)
		{
			Vector3 v = GameObject.Find("ColorSelected").transform.position;
			v.x = 0.442f;
			GameObject.Find("ColorSelected").transform.position = v;
			PlaneTexture.SelectedColor = "Grey";
		}
		if (GameObject.Find("Destroyer(Clone)") != null)
		{
			Vector3 v = GameObject.Find("ColorSelected").transform.position;
			v.x = 0.559f;
			GameObject.Find("ColorSelected").transform.position = v;
			PlaneTexture.SelectedColor = "Army";
		}
		if (GameObject.Find("BiPlane(Clone)") != null)
		{
			Vector3 v = GameObject.Find("ColorSelected").transform.position;
			v.x = 0.442f;
			GameObject.Find("ColorSelected").transform.position = v;
			PlaneTexture.SelectedColor = "Grey";
		}
		// If no listed clone is found, ColorSelected keeps its position and SelectedColor stays
		// empty.
		if (GameObject.Find("Apache(Clone)") != null)
		{
			Vector3 v = GameObject.Find("ColorSelected").transform.position;
			v.x = 0.5f;
			GameObject.Find("ColorSelected").transform.position = v;
			PlaneTexture.SelectedColor = "Black";
		}
	}
}
