/*
 * Spawns the chosen plane when the scene loads. Awake reads the static SelectedPlane, which keeps
 * its value across scene loads, and instantiates the matching prefab from Planes at this object's
 * position and rotation.
 */
using UnityEngine;

public class InstPlayer : MonoBehaviour {
	
	/// <summary>
	/// Index into Planes. Values 0 to 15 spawn a plane; any other value spawns nothing.
	/// </summary>
	[System.NonSerialized] public static int SelectedPlane;
	[System.NonSerialized] public static int TotalPlanesNoInApps = 10;
	[System.NonSerialized] public static int TotalPlanesInApps = 15;
	/// <summary>
	/// Needs more entries than SelectedPlane's value, or the indexing throws
	/// IndexOutOfRangeException.
	/// </summary>
	public Transform[] Planes;

	public virtual void Awake()
	{
		InstantiatePlane ();
	}
	
	public virtual void InstantiatePlane()

	{
		// Only the branch whose index matches runs, so exactly one plane spawns. For example, 3
		// spawns Planes[3].
		if (SelectedPlane==0) Instantiate(Planes[0], transform.position, transform.rotation);
		if (SelectedPlane==1) Instantiate(Planes[1], transform.position, transform.rotation);
		if (SelectedPlane==2) Instantiate(Planes[2], transform.position, transform.rotation);
		if (SelectedPlane==3) Instantiate(Planes[3], transform.position, transform.rotation);
		if (SelectedPlane==4) Instantiate(Planes[4], transform.position, transform.rotation);
		if (SelectedPlane==5) Instantiate(Planes[5], transform.position, transform.rotation);
		if (SelectedPlane==6) Instantiate(Planes[6], transform.position, transform.rotation);
		if (SelectedPlane==7) Instantiate(Planes[7], transform.position, transform.rotation);
		if (SelectedPlane==8) Instantiate(Planes[8], transform.position, transform.rotation);
		if (SelectedPlane==9) Instantiate(Planes[9], transform.position, transform.rotation);
		if (SelectedPlane==10) Instantiate(Planes[10], transform.position, transform.rotation);
		if (SelectedPlane==11) Instantiate(Planes[11], transform.position, transform.rotation);
		if (SelectedPlane==12) Instantiate(Planes[12], transform.position, transform.rotation);
		if (SelectedPlane==13) Instantiate(Planes[13], transform.position, transform.rotation);
		if (SelectedPlane==14) Instantiate(Planes[14], transform.position, transform.rotation);
		if (SelectedPlane==15) Instantiate(Planes[15], transform.position, transform.rotation);
	}

	public virtual void Main(){}
}
