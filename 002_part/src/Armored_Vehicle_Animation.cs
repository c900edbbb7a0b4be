/*
 * Starts every animation state at one shared random speed, then plays one of two laser sweeps.
 */
using UnityEngine;

public class Armored_Vehicle_Animation : MonoBehaviour {

private float RandomSpeed;
private float RandomAnimation;

// Use this for initialization
public void  Start (){

	
	RandomSpeed = Random.Range(0.3f,0.6f);
	// Both arguments are ints, so Random.Range excludes 3 and gives 1 or 2, an even choice.
	RandomAnimation = Random.Range(1,3);
	foreach (AnimationState state in animation) { 
    state.speed = RandomSpeed;
     
    }

	if(RandomAnimation==1)
	{
	animation["LaserVertical"].speed=-1;
	animation.Play("LaserVertical");
	}
	else
	animation.Play("LaserHorizontal");


				
		
	
 
}


}
