/*
 * An empty MonoBehaviour whose one member, Main, does nothing.
 */
using UnityEngine;

[System.Serializable]
public class AdmobPrefab : MonoBehaviour {

	public virtual void Main(){}
}
