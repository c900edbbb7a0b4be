/*
 * Aims a soldier's fire line at start toward one of three points in the current block. The point
 * is chosen from the static SoldierInBack and AimLevel, which must be set before this object
 * starts.
 */
using UnityEngine;

public class SoldierFireLineAim : MonoBehaviour {

public static bool SoldierInBack;

public static int AimLevel;

// Use this for initialization
public void Start (){
	
	// AimLevel 0, 1 and 2 select AimTop, AimMiddle and AimBottom under SoldiersBack. Any other
	// value leaves the rotation unchanged.
	if(SoldierInBack)
	{

	if(AimLevel==0)
	transform.LookAt(TriggerNextBlock.TheCurrentBlock.transform.Find("SoldiersBack/AimTop"));
	if(AimLevel==1)
	transform.LookAt(TriggerNextBlock.TheCurrentBlock.transform.Find("SoldiersBack/AimMiddle"));
	if(AimLevel==2)
	transform.LookAt(TriggerNextBlock.TheCurrentBlock.transform.Find("SoldiersBack/AimBottom"));
	}
	
	else
	{
		// The same mapping applies under SoldiersFront.
		if(AimLevel==0)
	transform.LookAt(TriggerNextBlock.TheCurrentBlock.transform.Find("SoldiersFront/AimTop"));
	if(AimLevel==1)
	transform.LookAt(TriggerNextBlock.TheCurrentBlock.transform.Find("SoldiersFront/AimMiddle"));
	if(AimLevel==2)
	transform.LookAt(TriggerNextBlock.TheCurrentBlock.transform.Find("SoldiersFront/AimBottom"));
	
		
		
		}
	
	
		
}
}
