/*
 * Unity component whose only method, Main, has an empty body.
 */
using System;
using UnityEngine;

[Serializable]
public class BBerryIAPEventListener : MonoBehaviour
{
	public virtual void Main()
	{
	}
} // class BBerryIAPEventListener
