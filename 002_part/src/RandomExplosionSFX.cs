/*
 * Plays one of three explosion clips, chosen at random, on the attached audio source at start.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class RandomExplosionSFX : MonoBehaviour
{
    public AudioClip[] ExplosionSFX;

	public virtual void  Start ()
    {
	    int explosionnum;
	    // Integer Range excludes 3, giving 0, 1 or 2, so ExplosionSFX needs three clips.
	    explosionnum = Random.Range(0, 3);
	   
        if (explosionnum == 0)
            audio.clip = ExplosionSFX[0];
        if (explosionnum == 1)
            audio.clip = ExplosionSFX[1];
        if (explosionnum == 2)
            audio.clip = ExplosionSFX[2];
        
		audio.Play();        
		
    }

	public virtual void  Main ()
    {
	    
    }
}
