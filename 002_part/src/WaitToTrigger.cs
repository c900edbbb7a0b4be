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
		int RandomFall;
		RandomFall = 0;
		RandomFall = Random.Range (0, 3);
		if (RandomFall == 0 || RandomFall == 1)
		{
			if (GameObject.Find("ElectricPole(Clone)"))
			{
				// Slower planes wait longer before the bomb drops: under 150 waits 3 s, 152 to 199
				// waits 1 s, 202 to 249 waits 0.5 s, above 251 drops at once.
				if (!(PlaneController.RegularSpeed >= 150))
				{
					yield return new WaitForSeconds(3);
					rigidbody.useGravity = true;
				}
				if (!(PlaneController.RegularSpeed <= 151) && !(PlaneController.RegularSpeed >= 200))
				{
					yield return new WaitForSeconds(1);
					rigidbody.useGravity = true;
				}
				if (!(PlaneController.RegularSpeed <= 201) && !(PlaneController.RegularSpeed >= 250))
				{
					yield return new WaitForSeconds(0.5f);
					rigidbody.useGravity = true;
				}
				if (!(PlaneController.RegularSpeed <= 251))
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
