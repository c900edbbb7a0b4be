using UnityEngine;

[System.Serializable]
public class GatlingGunBar : MonoBehaviour  {

	//Reference to ConsoleControls script
	private WeaponsUpgradesConsoleControls ConsoleControlsRef;
	
	


	//Get reference to ConsoleControls script
	public virtual void Start ()  {
		// The console object is looked up by name once. It must exist in the scene before Start
		// runs, or every later click fails.
		ConsoleControlsRef = (WeaponsUpgradesConsoleControls)GameObject.Find("WeaponsUpgradesConsoleControls").GetComponent(typeof(WeaponsUpgradesConsoleControls));


	}


	//Mouse has been pressed down on Gatling Gun Bar
	public virtual void  OnMouseDown ()  {

		//Show Confirmation screen
		ShowConfirmationScreen ();	
		
		//Call Dim Gui that dims all the gui items on the screen
		ConsoleControlsRef.DimGui();
		// The rest of the screen is dimmed and the fade start is set after the confirmation is
		// shown, so the fade sequence begins from the right state.
		ConsoleControlsRef.DimComfirmation ();
		
		//Set the start pos for the fade. This has to be done for the sequence to fade correctly
		ConsoleControlsRef.SetStart();
		
		//Fade Out Gatling Gun Bar
		// Half alpha marks this bar as the one selected.
		Color c = GameObject.Find("GatlingGunBar").guiTexture.color;
		c.a = 0.5f;
		GameObject.Find("GatlingGunBar").guiTexture.color = c;



	}


	//Show the Confirmation screen which the player then decides to buy the upgrade or cancel
	public virtual void  ShowConfirmationScreen ()  {
		
		// The confirmation opens only while the level label differs from the exact text "Max
		// Level", so a maxed weapon ignores clicks. Any change to the wording used by the level
		// display must match this string.
		if (GameObject.Find("GatlingGunLevels").guiText.text != "Max Level")  {
			
			//Play confirmation sound
			GameObject.Find("TitleHit").audio.Play();
			
			
			GameObject.Find("UpgradeConfirmation").guiTexture.enabled = true;
			GameObject.Find("BuyUpgradeFor").guiText.text = "Purchase upgrade for:";
			GameObject.Find("BuyUpgradeFor").guiText.enabled = true;
			GameObject.Find("Cancel").guiTexture.enabled = true;
			GameObject.Find("DimBackGround").guiTexture.enabled = true;
			GameObject.Find("GatlingGunBuy").guiTexture.enabled = true;
			
			
			GameObject.Find("UpgradeMissile").guiText.text = "Upgrade Fire Rate!";
			GameObject.Find("UpgradeMissile").guiText.enabled = true;
			
			
			GameObject.Find("UpgradeCost").guiText.enabled = true;
			// "N0" adds group separators and drops decimals, so a cost of 12500 shows as
			// "$12,500". The separator character follows the current culture.
			GameObject.Find("UpgradeCost").guiText.text = ("$" + GatlingGunBuy.UpgradeGatlingGunCost.ToString("N0"));

		}
	}



}


[System.Serializable]
public class MissileBar : MonoBehaviour  {


	//Reference to ConsoleControls script
	private WeaponsUpgradesConsoleControls ConsoleControlsRef;
	
	


	//Get reference to ConsoleControls script
	public virtual void Start ()  {
		ConsoleControlsRef = (WeaponsUpgradesConsoleControls)GameObject.Find("WeaponsUpgradesConsoleControls").GetComponent(typeof(WeaponsUpgradesConsoleControls));


	}

	//Mouse has been pressed down on Missile Bar
	public virtual void  OnMouseDown ()  {

		//Show Confirmation screen
		ShowConfirmationScreen ();	
		
		//Call Dim Gui that dims all the gui items on the screen
		ConsoleControlsRef.DimGui();
		ConsoleControlsRef.DimComfirmation ();
		
		//Set the start pos for the fade. This has to be done for the sequence to fade correctly
		ConsoleControlsRef.SetStart();
		
		//Fade Out Missile Bar
		Color c = GameObject.Find("MissileBar").guiTexture.color;
		c.a = 0.5f;
		GameObject.Find("MissileBar").guiTexture.color = c;

	}




	//Show the Confirmation screen which the player then decides to buy the upgrade or cancel
	public virtual void  ShowConfirmationScreen ()  {

		// The confirmation is gated on the exact label "Max Level", so the missile level display
		// must use the same text or maxed missiles stay purchasable.
		if (GameObject.Find("MissileLevels").guiText.text != "Max Level")  {
			
			//Play confirmation sound
			GameObject.Find("TitleHit").audio.Play();

			GameObject.Find("UpgradeConfirmation").guiTexture.enabled = true;
			GameObject.Find("BuyUpgradeFor").guiText.text = "Purchase upgrade for:";
			GameObject.Find("BuyUpgradeFor").guiText.enabled = true;
			GameObject.Find("Cancel").guiTexture.enabled = true;
			GameObject.Find("DimBackGround").guiTexture.enabled = true;
			GameObject.Find("MissileBuy").guiTexture.enabled = true;

			GameObject.Find("UpgradeMissile").guiText.text = "Upgrade Missiles!";
			GameObject.Find("UpgradeMissile").guiText.enabled = true;

			GameObject.Find("UpgradeCost").guiText.enabled = true;
			// Same "N0" formatting as the gatling cost: 12500 becomes "$12,500".
			GameObject.Find("UpgradeCost").guiText.text = ("$" + MissileBuy.UpgradeMissileCost.ToString("N0"));  

			}


	}

}


[System.Serializable]
public class About : MonoBehaviour  {

	//Show the about text
	private bool ShowAbout = false;
	
	
	
	//Mouse has been pressed down. 
	public virtual void OnMouseDown ()  {
		
		//Fade in or out About Text
		ShowAboutText();
		
		
		//Dim all gui items by fading them out
		foreach (GameObject ua in GameObject.FindGameObjectsWithTag("UnselectedGui"))
			{
			
			//Fade out Dim Gui controls by changing their alpha
			// Every object tagged UnselectedGui must carry a GUITexture, because each one is
			// dimmed to quarter alpha.
			Color cf = ua.guiTexture.color;
			cf.a = 0.25f;
			ua.guiTexture.color = cf;	

			}
		
		//Update the gui item so the player knows the button is pressed
		Color c = guiTexture.color;
		c.a = 0.5f;
		guiTexture.color = c;
	}
			
			
	//Fade in or out About Text
	public virtual  void  ShowAboutText ()   {
		
	
		//ShowAbout is false. Now show the about text
		if (ShowAbout == false)  {

			
		//Hide the Start Game button
		GameObject.Find("Start").guiTexture.enabled = false;
		GameObject.Find("Continue").guiTexture.enabled = false;
		GameObject.Find("MoreGames").guiTexture.enabled = false;
		
		GameObject.Find("Title").guiTexture.enabled = false;
		GameObject.Find("TitleVersion").guiText.text = ("Delta Strike " + Splash.VersionNumber);
		GameObject.Find("TitleVersion").guiText.enabled = true;
		GameObject.Find("AboutText").guiText.enabled = true;
		GameObject.Find("AboutText").guiText.text = "Copyright 2014 by Example Studio.\n All rights reserved.\n For more information or help,\n please go to: contact@studio.example \n\nCredits: \nMusic by Alex Sample, \nJordan Placeholder \nand\nSam Demo.\nwww.musician.example";

	}
		
		//Turn off ShowAbout screen and instead show the Title
		else  {
			
		// This uses the same first-launch test as StartGame, so the title screen restores
		// whichever of Start or Continue was visible before the about page opened.
		if (StartGame.IsFirstLaunch)  {
			GameObject.Find("Start").guiTexture.enabled = true;
			GameObject.Find("Continue").guiTexture.enabled = false;
			
			}else{
			
			GameObject.Find("Start").guiTexture.enabled = false;
			GameObject.Find("Continue").guiTexture.enabled = true;
			
			}
			
			GameObject.Find("TitleVersion").guiText.enabled = false;
		GameObject.Find("AboutText").guiText.enabled = false;
		GameObject.Find("Title").guiTexture.enabled = true;
		
		// More Games is restored only when it has not been removed, which matches the check in
		// MoreGames.Start.
		if (!Splash.RemoveMoreGames)
			GameObject.Find("MoreGames").guiTexture.enabled = true;
		
		}
		
		//Reverse the ShowAboutText bool to the opposite value. Each time it gets pressed it will be revesed to either true or false
		ShowAbout = !ShowAbout;
		

		// Each toggle snaps the about text back to y = 0.5. Update then moves it up from there, so
		// the credits restart in the middle of the screen every time they are opened.
		Vector3 c = GameObject.Find("AboutText").transform.position;
		c.y = 0.5f;
		GameObject.Find("AboutText").transform.position = c;

	}
			


	public virtual void Update(){
	
		// This runs every frame, even while the about text is hidden. At 60 frames per second it
		// rises 0.03 per second, so from 0.5 it reaches 1.0 after about 1000 frames, roughly 17
		// seconds.
		float v = GameObject.Find("AboutText").transform.position.y + 0.0005f;
		Vector3 c = GameObject.Find("AboutText").transform.position;
		c.y = v;
		GameObject.Find("AboutText").transform.position = c;

	}
	
}


[System.Serializable]
public class MoreGames : MonoBehaviour  {
	
	public virtual  void  Start ()   {
	
	// The button stays in its scene state unless it is enabled here, so it appears only when More
	// Games is not removed.
	if (!Splash.RemoveMoreGames)
		guiTexture.enabled = true;
	
	}
	
	
	
	
	//Mouse has been pressed down. 
	public virtual void  OnMouseDown ()  {
		
		LaunchMoreGames ();
	
	
		//Dim all gui items by fading them out
		foreach (GameObject ua in GameObject.FindGameObjectsWithTag("UnselectedGui"))
			{
			
			//Fade out Dim Gui controls by changing their alpha
			Color cf = ua.guiTexture.color;
			cf.a = 0.25f;
			ua.guiTexture.color = cf;	

			}
			
				
		//Update the gui item so the player knows the button is pressed
		Color c = guiTexture.color;
		c.a = 0.5f;
		guiTexture.color = c;
		
		}
	

	
	
	//Open the more games page
	public virtual  void  LaunchMoreGames ()   {
		Application.OpenURL("http://moregames.example/mobile/moregames1");

	}
	
}
	

[System.Serializable]
public class StartGame : MonoBehaviour  {
	

	//Is it the first time launching the game?
	static public bool IsFirstLaunch = true;

	

	//Determine if player is first time see this or, is continuing the game?
	public virtual void Start ()  {
		
		// Exactly one of Start or Continue is enabled, chosen by the static IsFirstLaunch flag,
		// which lives for the whole run and not per scene.
		if (IsFirstLaunch)  {
			GameObject.Find("Start").guiTexture.enabled = true;
			GameObject.Find("Continue").guiTexture.enabled = false;
			}else{
			
			GameObject.Find("Start").guiTexture.enabled = false;
			GameObject.Find("Continue").guiTexture.enabled = true;
			}


	}




	//Mouse button was pressed up.....so....
	public virtual void OnMouseUp ()  {

		StartTheGame();
		
	}
	
	
	
	//Start the game. Launches the level Missions 
	public virtual void  StartTheGame ()   {
		
		// Scene index 2 is loaded on a first launch and index 3 otherwise, so these indices depend
		// on the scene order in the build settings.
		if (IsFirstLaunch)
		Application.LoadLevel(2); else Application.LoadLevel(3);
		
	}
	
}
	

[System.Serializable]
public class LightMapOptimizer : MonoBehaviour  {
	
	
	public virtual  void  Start ()   {
	
	
	//How much RAM mobile device has. Some both processors and RAM determin how game plays performance wise.
	int MemoryPower = SystemInfo.systemMemorySize;
	
	//CPU determines texture performance
	int CPUCores = SystemInfo.processorCount;
	
	
	//Gaming Consoles. We do not want to turn lights off because consoles should be strong enough to handle this game
	if (Splash.IsPlaystation)
		return;
	
	

	//One CPU Core. Mobile Devices
	if (CPUCores == 1)  {
		
		//Low RAM
		if (MemoryPower < 700)  {
			TurnLightMapsOff();
		
		}
	
	
		//Medium RAM
		if (MemoryPower > 700)  {
			TurnLightMapsOff();
			
		}
		
	} //CPU
	
	
	
	//Two or more processors. Mobile Devices
	if (CPUCores >= 2)  {
		
		//Low RAM
		if (MemoryPower < 700)  {
			TurnLightMapsOff();
		
		}
	
	
		//Medium RAM
		if (MemoryPower > 700)  {
			
		}
	}
		
	}
	
	public virtual void TurnLightMapsOff () {
	


	//Get current material the game object is using
	Component[] mslight = this.gameObject.GetComponentsInChildren(typeof(Renderer));
	foreach (Renderer TurnLM in mslight) {
	// Index 255 means the renderer uses no lightmap. It is applied to every child renderer,
	// including inactive ones.
	TurnLM.renderer.lightmapIndex = 255;
	
	//LightmapIndex 255 is the default for when lightmap has no light causing the lightmap not to be seen on screen
	//Original material is saved on mobile screens that can turn the lights off and on by just changing the full light settings to
	//LightmapIndex 255 during load up at the start of the game during the story.
	
	}

	}
	
}
	


[System.Serializable]
public class BackGround : MonoBehaviour  {
	

	
	public Texture[] ChangeMap;
	
	
	
	
	//What level map background are we using. This will be random during awake.
	static public int RandomMap;
	
	
	
	public virtual void  Awake ()  {
	
	//Get random load level
	RandomMap = Random.Range(0, 3);
	
	
	
	if (RandomMap == 0)
		GetComponent<GUITexture>().texture = ChangeMap[0];
	
	
	if (RandomMap == 1)
		GetComponent<GUITexture>().texture = ChangeMap[1];
	
	
	if (RandomMap == 2)
		GetComponent<GUITexture>().texture = ChangeMap[2];	

	}
	
}
