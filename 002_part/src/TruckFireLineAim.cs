/*
 * Every physics step, keeps this object facing the SpawnTruck/Aim child of the block that was
 * current at start.
 */
using UnityEngine;

[System.Serializable]
public class TruckFireLineAim : MonoBehaviour
{
	private GameObject Target;
	
	public void Start()
	{
		Target = TriggerNextBlock.TheCurrentBlock;
	}
	
	public void FixedUpdate()
	{
		transform.LookAt(Target.transform.Find("SpawnTruck/Aim"));
	}
	
	public void Main()
	{
	}
}
