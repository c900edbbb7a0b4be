/*
 * Unity component receiving license check callbacks; only an invalid result does anything,
 * starting a three-second wait.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CheckLicense : MonoBehaviour, ILicenseCheckListener 
{
	public static int AlreadyChecked = 0;
	
	public void LicenseCheckedAsInvalid()
	{
		// Runs Invalid as a coroutine so the wait doesn't block the caller.
		StartCoroutine(Invalid());
	}

	public void LicenseCheckedAsValid()
	{	
	}
    
	private IEnumerator Invalid()
	{
		yield return new WaitForSeconds(3);
	}

	private IEnumerator Valid()
	{
		yield return new WaitForSeconds(1);
	}
}
