/*
 * Shows the display name of an aircraft clone found in the scene, looking up a fixed list of clone
 * names on start and again every frame. If none of the listed clones exists, the text keeps its
 * previous value.
 */
using System;
using UnityEngine;

[Serializable]
public class AirCraftsName : MonoBehaviour
{
	public virtual void Start()
	{
		this.SetName();
	}
	
	/// <summary>
	/// Repeats the lookup every frame, so a clone spawned after Start still gets its name shown.
	/// </summary>
	public virtual void Update()
	{
		this.SetName();
	}
	
	public virtual void SetName()
	{
		// These are separate ifs, not else-if, so when several clones exist the last match in the
		// list sets the text.
		if (GameObject.Find("SpitFire(Clone)") != null)
		{
			this.guiText.text = "Spitfire";
		}
		if (GameObject.Find("P38(Clone)") != null)
		{
			this.guiText.text = "P38 - Lightning";
		}
		if (GameObject.Find("F14(Clone)") != null)
		{
			this.guiText.text = "F14 - Tomcat";
		}
		if (GameObject.Find("F16(Clone)") != null)
		{
			this.guiText.text = "F16 - Fighting Falcon";
		}
		if (GameObject.Find("F22(Clone)") != null)
		{
			this.guiText.text = "F32 - JSF";
		}
		if (GameObject.Find("Harrier(Clone)") != null)
		{
			this.guiText.text = "Harrier";
		}
		if (GameObject.Find("StealthFighter(Clone)") != null)
		{
			this.guiText.text = "B32 - Seraph";
		}
		if (GameObject.Find("S37(Clone)") != null)
		{
			this.guiText.text = "Su47 - Berkut";
		}
		if (GameObject.Find("A10(Clone)") != null)
		{
			this.guiText.text = "A10 - Thunderbolt";
		}
		if (GameObject.Find("K57_Fazer(Clone)") != null)
		{
			this.guiText.text = "K57 - Fazer";
		}
		if (GameObject.Find("Migg29(Clone)") != null)
		{
			this.guiText.text = "Mig 29 - Fulcrum";
		}
		if (GameObject.Find("V45(Clone)") != null)
		{
			this.guiText.text = "V45 - Sabre";
		}
		if (GameObject.Find("Drone(Clone)") != null)
		{
			this.guiText.text = "MQ9 - Reaper";
		}
		if (GameObject.Find("Destroyer(Clone)") != null)
		{
			this.guiText.text = "Destroyer";
		}
		if (GameObject.Find("BiPlane(Clone)") != null)
		{
			this.guiText.text = "Biplane";
		}
		if (GameObject.Find("Apache(Clone)") != null)
		{
			this.guiText.text = "AH-64 Apache";
		}
	}
}
