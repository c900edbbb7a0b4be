/*
 * Empty Unity component whose only member, Main, does nothing.
 */
using UnityEngine;

[System.Serializable]
public class AirPlane : MonoBehaviour
{
	public void Main()
	{
	}
}
