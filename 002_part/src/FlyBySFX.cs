/*
 * Chooses the fly-by sound from FlyBy by the selected plane index: four groups map to slots 0 to
 * 3. Only the object named FlyByIntro plays it at once; others just have the clip set.
 */
using UnityEngine;

public class FlyBySFX : MonoBehaviour
{
	public AudioClip[] FlyBy;
	
	public virtual void Start()
	{

		// The checks are independent; an index outside 0 to 15 keeps the clip set in the
		// inspector. FlyBy needs at least four entries.
		if((InstPlayer.SelectedPlane == 0) || (InstPlayer.SelectedPlane == 1) || (InstPlayer.SelectedPlane == 11) || (InstPlayer.SelectedPlane == 12) || (InstPlayer.SelectedPlane == 14))
		{
			audio.clip = FlyBy[0];	
		}
		
		if((InstPlayer.SelectedPlane == 5) || (InstPlayer.SelectedPlane == 7) || (InstPlayer.SelectedPlane == 13))
		{
			audio.clip = FlyBy[1];	
		}

		if((InstPlayer.SelectedPlane == 2) || (InstPlayer.SelectedPlane == 3) || (InstPlayer.SelectedPlane == 4) || (InstPlayer.SelectedPlane == 6) || (InstPlayer.SelectedPlane == 8) ||
			(InstPlayer.SelectedPlane == 9) || (InstPlayer.SelectedPlane == 10))
		{
			audio.clip = FlyBy[2];	
		}

		if((InstPlayer.SelectedPlane == 15))
		{
			audio.clip = FlyBy[3];	
		}

		if(this.gameObject.name == "FlyByIntro")
		{
			audio.Play();
		}

	}
}
