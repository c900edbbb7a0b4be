/*
 * At start, turns this object to face the current block's SpawnTank/Aim child.
 */
using UnityEngine;

[System.Serializable]
public class Tank_Aim : MonoBehaviour
{
	public void Start()
	{
		transform.LookAt(TriggerNextBlock.TheCurrentBlock.transform.Find("SpawnTank/Aim"));
	}
	
	public void Main()
	{
	}
}
