using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class TruckAnimation : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		// Unity runs Start as a coroutine, so the waits delay only this truck. Speeds of 200 or
		// more match neither branch and play nothing.
		if (!(PlaneController.RegularSpeed >= 150))
		{
			animation["TruckAnimationRight"].speed = 1f;
			animation["TruckAnimationLeft"].speed = 1f;
			yield return new WaitForSeconds(1.5f);
			PlayAnimation();
		}
		
		// Covers 150 to 199: faster playback after a shorter delay.
		if (!(PlaneController.RegularSpeed < 150 || PlaneController.RegularSpeed >= 200))
		{
			animation["TruckAnimationRight"].speed = 1.5f;
			animation["TruckAnimationLeft"].speed = 1.5f;
			yield return new WaitForSeconds(1f);
			PlayAnimation();
		}
	}

	public virtual void StopDustParticles()
	{
		if (gameObject.name == "TruckAnim")
		{
			ParticleSystem particleSystem = null;
			particleSystem = ((ParticleSystem)transform.Find("TireDust").GetComponent(typeof(ParticleSystem)));
			particleSystem.Stop();
		}
	}

	public virtual void PlayAnimation()
	{
		if (TruckAnimation.RightSideAnimation)
		{
			animation.Play("TruckAnimationRight");
		}
		else
		{
			animation.Play("TruckAnimationLeft");
		}
	}

	/// <summary>
	/// Static, so one setting picks the side for every truck.
	/// </summary>
	[System.NonSerialized]
	public static bool RightSideAnimation;
}
