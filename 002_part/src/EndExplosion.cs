/*
 * While the static Nuke flag is on, spawns two explosion prefabs on separate fixed-step countdowns
 * at the pose of the "Exposions" object. Once NukeOnlyOnce is set, it also spawns the nuke prefab
 * two seconds later and sets Cargo.StopMoving.
 */
using UnityEngine;
using System.Collections;

public class EndExplosion : MonoBehaviour {

	public static bool Nuke;
	public static bool NukeOnlyOnce;
	private int FirstExplosion;
	private int SecondExplosion;
	public Transform InstFirstExplosion;
	public Transform InstSecondExplosion;
	public Transform TheNuke;

	public void Start () {
		FirstExplosion = 20;
		SecondExplosion = 17;
		Nuke = false;
	}
	
	public void FixedUpdate () {
		if (Nuke) {
			// The counter starts at 20, so the first burst comes on the 12th fixed step after Nuke
			// turns on; after the reset to 0 it fires every 31 steps.
			if (FirstExplosion > 30) {
				// Moves this object to a random point stretched to ±10 on x and ±40 on z.
				Vector3 ExplPos = Random.insideUnitSphere;
				ExplPos.x = ExplPos.x * 10;
				transform.position = ExplPos;
				ExplPos.y = ExplPos.y;
				transform.position = ExplPos;
				ExplPos.z = ExplPos.z * 40;
				transform.position = ExplPos;
				Instantiate (InstFirstExplosion, GameObject.Find("Exposions").transform.position, GameObject.Find("Exposions").transform.rotation);
				FirstExplosion = 0;
			}
			// Starts at 17, so it also fires on the 12th step, then every 28 steps.
			if (SecondExplosion > 27) {
				Vector3 ExplPos2 = Random.insideUnitSphere;
				ExplPos2.x = ExplPos2.x * 10;
				transform.position = ExplPos2;
				ExplPos2.y = ExplPos2.y;
				transform.position = ExplPos2;
				ExplPos2.z = ExplPos2.z * 40;
				transform.position = ExplPos2;
				Instantiate (InstSecondExplosion, GameObject.Find("Exposions").transform.position, GameObject.Find("Exposions").transform.rotation);
				SecondExplosion = 0;
			}
			FirstExplosion++;
			SecondExplosion++;
		}
		// Started every fixed step, but only a run that sees NukeOnlyOnce does anything; clearing
		// the flag before the wait makes later runs exit at once.
		StartCoroutine(TheOneAndOnlyNuke());
	}

	public IEnumerator TheOneAndOnlyNuke() {
		if (NukeOnlyOnce) {
			NukeOnlyOnce = false;
			yield return new WaitForSeconds (2);
			Instantiate (TheNuke, GameObject.Find("Nuke").transform.position, GameObject.Find("Nuke").transform.rotation);
			Cargo.StopMoving = true;
		}
	}
}
