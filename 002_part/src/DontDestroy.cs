/*
 * Marks this component's game object to survive scene loads once Start runs.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour
{
	public virtual void Start()
	{
		DontDestroyOnLoad(this);
	}
}
