using UnityEngine;

/// <summary>
/// Scene 0: holds the platform and product flags every other script reads, sets the platform
/// from the machine it runs on, then loads the title screen.
/// </summary>
[System.Serializable]
public class Splash : MonoBehaviour
{
	//Platform flags, exactly one of mobile, desktop and console is set
	public static bool IsMobile = false;
	public static bool IsDesktop = false;
	public static bool IsConsole = false;
	public static bool IsPlaystation = false;
	public static bool IsXBox = false;
	public static bool IsNintendo = false;

	//Product flags for the full game with all its services
	public static bool IsFullVersion = true;
	public static bool RemoveInApps = false;
	public static bool RemoveMoreGames = false;
	public static bool IsFacebookAvailable = true;
	public static bool IsGameServices = true;

	//Restored by LoadGame; RemoveAds.ThankYou sets IsAdvertisingRemoved
	public static bool IsAdvertisingRemoved = false;
	public static bool IsAlreadyShared = false;

	//Shown by About after the game's name
	public static string VersionNumber = "1.0";

	//Set the platform flags before any other script's Start reads them
	public virtual void Awake()
	{
		RuntimePlatform platform = Application.platform;

		IsPlaystation = platform == RuntimePlatform.PS3 || platform == RuntimePlatform.PS4 || platform == RuntimePlatform.PSP2 || platform == RuntimePlatform.PSMPlayer;
		IsXBox = platform == RuntimePlatform.XBOX360 || platform == RuntimePlatform.XboxOne;
		IsNintendo = platform == RuntimePlatform.WiiU;
		IsConsole = IsPlaystation || IsXBox || IsNintendo;
		IsMobile = platform == RuntimePlatform.IPhonePlayer || platform == RuntimePlatform.Android || platform == RuntimePlatform.WP8Player || platform == RuntimePlatform.BlackBerryPlayer || platform == RuntimePlatform.TizenPlayer;
		IsDesktop = !IsConsole && !IsMobile;
	}

	//Go to the title screen
	public virtual void Start()
	{
		Application.LoadLevel(1);
	}
}
