using UnityEngine;
using System.Collections;

[System.Serializable]
public class WaitToTrigger : MonoBehaviour
{
	/// <summary>
	/// Two out of three bombs (0 or 1 from Range 0..2) may fall, and only while an electric pole
	/// clone is in the scene.
	/// </summary>
	public IEnumerator Start()
	{
		int RandomFall = Random.Range (0, 3);
		if (RandomFall == 0 || RandomFall == 1)
		{
			if (GameObject.Find("ElectricPole(Clone)"))
			{
				// Slower planes wait longer before the bomb drops: under 150 waits 3 s, 150 to 199
				// waits 1 s, 200 to 249 waits 0.5 s, 250 and above drops at once.
				if (!(PlaneController.RegularSpeed >= 150))
				{
					yield return new WaitForSeconds(3);
					rigidbody.useGravity = true;
				}
				if (!(PlaneController.RegularSpeed < 150) && !(PlaneController.RegularSpeed >= 200))
				{
					yield return new WaitForSeconds(1);
					rigidbody.useGravity = true;
				}
				if (!(PlaneController.RegularSpeed < 200) && !(PlaneController.RegularSpeed >= 250))
				{
					yield return new WaitForSeconds(0.5f);
					rigidbody.useGravity = true;
				}
				if (!(PlaneController.RegularSpeed < 250))
				{
					rigidbody.useGravity = true;
				}
			}
		}
	}
	
	public void Main()
	{
	}
}
