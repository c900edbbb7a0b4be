using UnityEngine;

/// <summary>
/// Kept across level loads so the loading indicator stays up.
/// </summary>
public class StopLoadingIndicator : MonoBehaviour {
	
	public void Start ()
	{
		DontDestroyOnLoad(this);        //  Do not destroy when load another level
	}
	
	public void OnLevelWasLoaded ()
	{

	}
	
	public void OnApplicationPause ()
	{

	}
}
