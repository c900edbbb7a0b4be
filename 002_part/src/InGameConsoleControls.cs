/*
 * Drives the pause menu, its quit dialog and the tutorial popups from a gamepad, read each frame
 * through InControl plus two raw Unity key codes. The selected menu row is kept only in the GUI:
 * its GUIText has alpha 1 while DimGui leaves the rest at 0.5. In the quit dialog, the chosen
 * button's GUITexture has alpha 0.5 and the other 0.25. Update routes presses to the ScrollMenu
 * methods, ActionButton and BackButton, which find the selection by comparing those alphas exactly
 * and then call the cached menu components. A row must be lit before scrolling can move anywhere,
 * which Start does through SetStartPosition.
 */
using System;
using UnityEngine;

[Serializable]
public class InGameConsoleControls : MonoBehaviour
{
	/// <summary>
	/// Latch for left-stick navigation. It is cleared when a stick axis passes 0.5, so one push
	/// scrolls once, and Update sets it again only when both axes return inside ±0.4.
	/// </summary>
	private bool OnlyOnce = true;
	
	private bool VerticalWings;

	private GameObject BarrelRoll;

	private PauseMenuController PauseMenuRef;
	
	private Transform ThePlayer;
	
	private Transform AirPlane;
	
	private PlaneController ControlsRef;
	
	private Tutorial TutorialRef;
	
	private Music MusicRef;
	
	private SoundFX SoundFXRef;
	
	private InvertYToggle InvertAxisRef;

	private Accelerometer ToggleAccelerometerRef;
	private SensitivitySelector SensitivityRef;
	
	private AngleSelector AngleRef;
	
	private QuitButton QuitRef;
	
	private int LeftDoubleTap;
	
	private int RightDoubleTap;
	
	private DropTheBomb DropTheBombRef;
	
	private DropBombTuto DropBombTutoRef;
	
	private GameObject Tilt;
	
	private GameObject Right;
	
	private GameObject Left;
	
	private GameObject Down;
	
	private GameObject Up;
	
	private GameObject Steady;

	/// <summary>
	/// Looks up the menu components by name or by hierarchy path, where "Web/Music" means the child
	/// Music under Web. GameObject.Find returns null for an absent or inactive object, so each of
	/// these must exist and be active when Awake runs, or the chained GetComponent call throws.
	/// </summary>
	public virtual void Awake()
	{
		PauseMenuRef = GameObject.Find("PauseMenu").GetComponent(typeof(PauseMenuController)) as PauseMenuController;
		TutorialRef = GameObject.Find("Tutorial1").GetComponent(typeof(Tutorial)) as Tutorial;
		MusicRef = GameObject.Find("Web/Music").GetComponent(typeof(Music)) as Music;
		SoundFXRef = GameObject.Find("Web/SoundFX").GetComponent(typeof(SoundFX)) as SoundFX;
		InvertAxisRef = GameObject.Find("Web/Invert Y Axis").GetComponent(typeof(InvertYToggle)) as InvertYToggle;
		ToggleAccelerometerRef = GameObject.Find("Touch/Accelerometer").GetComponent(typeof(Accelerometer)) as Accelerometer;
		SensitivityRef = GameObject.Find("Touch/Sensitivity").GetComponent(typeof(SensitivitySelector)) as SensitivitySelector;
		AngleRef = GameObject.Find("Touch/Angle").GetComponent(typeof(AngleSelector)) as AngleSelector;
		QuitRef = GameObject.Find("Web/Quit").GetComponent(typeof(QuitButton)) as QuitButton;
		DropTheBombRef = GameObject.Find("Button").GetComponent(typeof(DropTheBomb)) as DropTheBomb;
		DropBombTutoRef = GameObject.Find("DropBombTuto").GetComponent(typeof(DropBombTuto)) as DropBombTuto;
		Tilt = GameObject.FindWithTag("Tilt");
		Right = GameObject.Find("Right");
		Left = GameObject.Find("Left");
		Down = GameObject.Find("Down");
		Up = GameObject.Find("Up");
		Steady = GameObject.Find("Steady");
	}

	/// <summary>
	/// Caches the player, aircraft and controller references and fetches the two bomb components
	/// again. It then selects the Music row on both panels.
	/// </summary>
	public virtual void Start()
	{
		BarrelRoll = GameObject.Find("BarrelRoll");
		ThePlayer = GameObject.FindWithTag("ThePlayer").transform;
		this.AirPlane = GameObject.FindWithTag("AirPlane").transform;
		// The PlaneController is read from the object tagged Tilt, the same object Awake stores in
		// Tilt.
		ControlsRef = GameObject.FindWithTag("Tilt").GetComponent(typeof(PlaneController)) as PlaneController;
		DropTheBombRef = GameObject.Find("Button").GetComponent(typeof(DropTheBomb)) as DropTheBomb;
		DropBombTutoRef = GameObject.Find("DropBombTuto").GetComponent(typeof(DropBombTuto)) as DropBombTuto;
		SetStartPosition();
	}

	/// <summary>
	/// Resets the selection. Every tagged menu text is dimmed, then the Music label and its on/off
	/// text are lit on both the Web and Touch panels, so whichever panel is shown opens with Music
	/// selected.
	/// </summary>
	public virtual void SetStartPosition()
	{
		DimGui();
		{
			// Color is a struct, so the alpha is changed on a local copy and the copy is written
			// back. Assigning guiText.color.a directly would not compile.
			Color color = GameObject.Find("Web/Music").guiText.color;
			color.a = 1;
			GameObject.Find("Web/Music").guiText.color = color;
		}
		{
			Color color = GameObject.Find("Web/Music/MusicOnOff").guiText.color;
			color.a = 1;
			GameObject.Find("Web/Music/MusicOnOff").guiText.color = color;
		}
		{
			Color color = GameObject.Find("Touch/Music").guiText.color;
			color.a = 1;
			GameObject.Find("Touch/Music").guiText.color = color;
		}
		{
			Color color = GameObject.Find("Touch/Music/MusicOnOff").guiText.color;
			color.a = 1;
			GameObject.Find("Touch/Music/MusicOnOff").guiText.color = color;
		}
	}

	/// <summary>
	/// Sets alpha 0.5 on every object tagged PMWebText or PMTouchText, so that afterwards no tagged
	/// text reads as selected; the caller then raises one row back to 1. If no object carries a
	/// tag, the search yields an empty array and that loop does nothing.
	/// </summary>
	public virtual void DimGui()
	{
		GameObject[] webTexts = GameObject.FindGameObjectsWithTag("PMWebText");
		for (int i = 0; i < webTexts.Length; i++)
		{
			GameObject PMText = webTexts[i];
			{
				Color color = PMText.guiText.color;
				color.a = 0.5f;
				PMText.guiText.color = color;
			}
		}
		GameObject[] touchTexts = GameObject.FindGameObjectsWithTag("PMTouchText");
		for (int i = 0; i < touchTexts.Length; i++)
		{
			GameObject PMText = touchTexts[i];
			{
				Color color = PMText.guiText.color;
				color.a = 0.5f;
				PMText.guiText.color = color;
			}
		}
	}

	/// <summary>
	/// Moves the selection one row down, wrapping from the last row back to Music. The Web cycle is
	/// Music, SoundFX, Invert Y Axis, Quit; the Touch cycle adds Joystick, Accelerometer,
	/// Sensitivity and Angle between Invert Y Axis and Quit. Nothing moves while the quit dialog is
	/// shown.
	/// </summary>
	public virtual void ScrollMenuDown()
	{
		// A panel counts as visible when its background GUITexture is enabled.
		if (GameObject.Find("Web").guiTexture.enabled == true && !GameObject.Find("QuitConfirmation").guiTexture.enabled)
		{
			// Rows are tested in order for an alpha of exactly 1, and the first match wins. Exact
			// equality holds as long as rows are set only to 1 or 0.5, as this class does.
			// Example: with Web/SoundFX at 1, this test fails, the next matches, and Invert Y Axis
			// plus its on/off text become the lit Web items.
			if (GameObject.Find("Web/Music").guiText.color.a == 1)
			{
				DimGui();
				{
					Color color = GameObject.Find("Web/SoundFX").guiText.color;
					color.a = 1;
					GameObject.Find("Web/SoundFX").guiText.color = color;
				}
				{
					Color color = GameObject.Find("Web/SoundFX/SoundFXOnOff").guiText.color;
					color.a = 1;
					GameObject.Find("Web/SoundFX/SoundFXOnOff").guiText.color = color;
				}
				// Returning here keeps the Touch block below from also advancing in the same call.
				return;
			}
			else if (GameObject.Find("Web/SoundFX").guiText.color.a == 1)
			{
				DimGui();
				{
					Color color = GameObject.Find("Web/Invert Y Axis").guiText.color;
					color.a = 1;
					GameObject.Find("Web/Invert Y Axis").guiText.color = color;
				}
				{
					Color color = GameObject.Find("Web/Invert Y Axis/InvertAxisOnOff").guiText.color;
					color.a = 1;
					GameObject.Find("Web/Invert Y Axis/InvertAxisOnOff").guiText.color = color;
				}
				return;
			}
			else if (GameObject.Find("Web/Invert Y Axis").guiText.color.a == 1)
			{
				DimGui();
				{
					// Quit has no value text, so only its label is lit.
					Color color = GameObject.Find("Web/Quit").guiText.color;
					color.a = 1;
					GameObject.Find("Web/Quit").guiText.color = color;
				}
				return;
			}
			else if (GameObject.Find("Web/Quit").guiText.color.a == 1)
			{
				DimGui();
				{
					Color color = GameObject.Find("Web/Music").guiText.color;
					color.a = 1;
					GameObject.Find("Web/Music").guiText.color = color;
				}
				{
					Color color = GameObject.Find("Web/Music/MusicOnOff").guiText.color;
					color.a = 1;
					GameObject.Find("Web/Music/MusicOnOff").guiText.color = color;
				}
				return;
			}
		}
		// The Touch branches do not return, but as a single else-if chain they still move at most
		// one row per call.
		if (GameObject.Find("Touch").guiTexture.enabled == true && !GameObject.Find("QuitConfirmation").guiTexture.enabled)
		{
			if (GameObject.Find("Touch/Music").guiText.color.a == 1)
			{
				DimGui();
				{
					Color color = GameObject.Find("Touch/SoundFX").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/SoundFX").guiText.color = color;
				}
				{
					Color color = GameObject.Find("Touch/SoundFX/SoundFXOnOff").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/SoundFX/SoundFXOnOff").guiText.color = color;
				}
			}
			else if (GameObject.Find("Touch/SoundFX").guiText.color.a == 1)
			{
				DimGui();
				{
					Color color = GameObject.Find("Touch/Invert Y Axis").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Invert Y Axis").guiText.color = color;
				}
				{
					Color color = GameObject.Find("Touch/Invert Y Axis/InvertAxisOnOff").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Invert Y Axis/InvertAxisOnOff").guiText.color = color;
				}
			}
			else if (GameObject.Find("Touch/Invert Y Axis").guiText.color.a == 1)
			{
				DimGui();
				{
					Color color = GameObject.Find("Touch/Joystick").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Joystick").guiText.color = color;
				}
				{
					Color color = GameObject.Find("Touch/Joystick/JoystickOnOff").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Joystick/JoystickOnOff").guiText.color = color;
				}
			}
			else if (GameObject.Find("Touch/Joystick").guiText.color.a == 1)
			{
				DimGui();
				{
					Color color = GameObject.Find("Touch/Accelerometer").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Accelerometer").guiText.color = color;
				}
				{
					Color color = GameObject.Find("Touch/Accelerometer/AccelerometerOnOff").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Accelerometer/AccelerometerOnOff").guiText.color = color;
				}
			}
			else if (GameObject.Find("Touch/Accelerometer").guiText.color.a == 1)
			{
				DimGui();
				{
					Color color = GameObject.Find("Touch/Sensitivity").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Sensitivity").guiText.color = color;
				}
				{
					Color color = GameObject.Find("Touch/Sensitivity/SensitivityNumb").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Sensitivity/SensitivityNumb").guiText.color = color;
				}
			}
			else if (GameObject.Find("Touch/Sensitivity").guiText.color.a == 1)
			{
				DimGui();
				{
					Color color = GameObject.Find("Touch/Angle").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Angle").guiText.color = color;
				}
				{
					Color color = GameObject.Find("Touch/Angle/AngleNumb").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Angle/AngleNumb").guiText.color = color;
				}
			}
			else if (GameObject.Find("Touch/Angle").guiText.color.a == 1)
			{
				DimGui();
				{
					Color color = GameObject.Find("Touch/Quit").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Quit").guiText.color = color;
				}
			}
			else if (GameObject.Find("Touch/Quit").guiText.color.a == 1)
			{
				DimGui();
				{
					Color color = GameObject.Find("Touch/Music").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Music").guiText.color = color;
				}
				{
					Color color = GameObject.Find("Touch/Music/MusicOnOff").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Music/MusicOnOff").guiText.color = color;
				}
			}
		}
	}

	/// <summary>
	/// Mirror of ScrollMenuDown: moves one row up through the same cycles, wrapping from Music to
	/// Quit, and only while the quit dialog is hidden.
	/// </summary>
	public virtual void ScrollMenuUp()
	{
		if (GameObject.Find("Web").guiTexture.enabled == true && !GameObject.Find("QuitConfirmation").guiTexture.enabled)
		{
			if (GameObject.Find("Web/Quit").guiText.color.a == 1)
			{
				DimGui();
				{
					Color color = GameObject.Find("Web/Invert Y Axis").guiText.color;
					color.a = 1;
					GameObject.Find("Web/Invert Y Axis").guiText.color = color;
				}
				{
					Color color = GameObject.Find("Web/Invert Y Axis/InvertAxisOnOff").guiText.color;
					color.a = 1;
					GameObject.Find("Web/Invert Y Axis/InvertAxisOnOff").guiText.color = color;
				}
				return;
			}
			else if (GameObject.Find("Web/Invert Y Axis").guiText.color.a == 1)
			{
				DimGui();
				{
					Color color = GameObject.Find("Web/SoundFX").guiText.color;
					color.a = 1;
					GameObject.Find("Web/SoundFX").guiText.color = color;
				}
				{
					Color color = GameObject.Find("Web/SoundFX/SoundFXOnOff").guiText.color;
					color.a = 1;
					GameObject.Find("Web/SoundFX/SoundFXOnOff").guiText.color = color;
				}
				return;
			}
			else if (GameObject.Find("Web/SoundFX").guiText.color.a == 1)
			{
				DimGui();
				{
					Color color = GameObject.Find("Web/Music").guiText.color;
					color.a = 1;
					GameObject.Find("Web/Music").guiText.color = color;
				}
				{
					Color color = GameObject.Find("Web/Music/MusicOnOff").guiText.color;
					color.a = 1;
					GameObject.Find("Web/Music/MusicOnOff").guiText.color = color;
				}
				return;
			}
			else if (GameObject.Find("Web/Music").guiText.color.a == 1)
			{
				DimGui();
				{
					Color color = GameObject.Find("Web/Quit").guiText.color;
					color.a = 1;
					GameObject.Find("Web/Quit").guiText.color = color;
				}
				return;
			}
		}
		if (GameObject.Find("Touch").guiTexture.enabled == true && !GameObject.Find("QuitConfirmation").guiTexture.enabled)
		{
			// Wrapping up from the top Touch row lands on Quit, which has only a label to light.
			if (GameObject.Find("Touch/Music").guiText.color.a == 1)
			{
				DimGui();
				{
					Color color = GameObject.Find("Touch/Quit").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Quit").guiText.color = color;
				}
			}
			else if (GameObject.Find("Touch/SoundFX").guiText.color.a == 1)
			{
				DimGui();
				{
					Color color = GameObject.Find("Touch/Music").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Music").guiText.color = color;
				}
				{
					Color color = GameObject.Find("Touch/Music/MusicOnOff").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Music/MusicOnOff").guiText.color = color;
				}
			}
			else if (GameObject.Find("Touch/Invert Y Axis").guiText.color.a == 1)
			{
				DimGui();
				{
					Color color = GameObject.Find("Touch/SoundFX").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/SoundFX").guiText.color = color;
				}
				{
					Color color = GameObject.Find("Touch/SoundFX/SoundFXOnOff").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/SoundFX/SoundFXOnOff").guiText.color = color;
				}
			}
			else if (GameObject.Find("Touch/Joystick").guiText.color.a == 1)
			{
				DimGui();
				{
					Color color = GameObject.Find("Touch/Invert Y Axis").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Invert Y Axis").guiText.color = color;
				}
				{
					Color color = GameObject.Find("Touch/Invert Y Axis/InvertAxisOnOff").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Invert Y Axis/InvertAxisOnOff").guiText.color = color;
				}
			}
			else if (GameObject.Find("Touch/Accelerometer").guiText.color.a == 1)
			{
				DimGui();
				{
					Color color = GameObject.Find("Touch/Joystick").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Joystick").guiText.color = color;
				}
				{
					Color color = GameObject.Find("Touch/Joystick/JoystickOnOff").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Joystick/JoystickOnOff").guiText.color = color;
				}
			}
			else if (GameObject.Find("Touch/Sensitivity").guiText.color.a == 1)
			{
				DimGui();
				{
					Color color = GameObject.Find("Touch/Accelerometer").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Accelerometer").guiText.color = color;
				}
				{
					Color color = GameObject.Find("Touch/Accelerometer/AccelerometerOnOff").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Accelerometer/AccelerometerOnOff").guiText.color = color;
				}
			}
			else if (GameObject.Find("Touch/Angle").guiText.color.a == 1)
			{
				DimGui();
				{
					Color color = GameObject.Find("Touch/Sensitivity").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Sensitivity").guiText.color = color;
				}
				{
					Color color = GameObject.Find("Touch/Sensitivity/SensitivityNumb").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Sensitivity/SensitivityNumb").guiText.color = color;
				}
			}
			else if (GameObject.Find("Touch/Quit").guiText.color.a == 1)
			{
				DimGui();
				{
					Color color = GameObject.Find("Touch/Angle").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Angle").guiText.color = color;
				}
				{
					Color color = GameObject.Find("Touch/Angle/AngleNumb").guiText.color;
					color.a = 1;
					GameObject.Find("Touch/Angle/AngleNumb").guiText.color = color;
				}
			}
		}
	}

	/// <summary>
	/// In the quit dialog, moving left hands the choice from QuitConf to Cancel by swapping their
	/// 0.5 and 0.25 alphas. If Cancel is already chosen, or the dialog is hidden, nothing changes.
	/// </summary>
	public virtual void ScrollMenuLeft()
	{
		if (GameObject.Find("QuitConfirmation").guiTexture.enabled == true)
		{
			if (GameObject.Find("QuitConf").guiTexture.color.a == 0.5f)
			{
				{
					Color color = GameObject.Find("QuitConf").guiTexture.color;
					color.a = 0.25f;
					GameObject.Find("QuitConf").guiTexture.color = color;
				}
				{
					Color color = GameObject.Find("Cancel").guiTexture.color;
					color.a = 0.5f;
					GameObject.Find("Cancel").guiTexture.color = color;
				}
			}
		}
	}

	/// <summary>
	/// Opposite of ScrollMenuLeft: hands the choice from Cancel to QuitConf. Left and right only
	/// swap the two alphas and never wrap.
	/// </summary>
	public virtual void ScrollMenuRight()
	{
		if (GameObject.Find("QuitConfirmation").guiTexture.enabled == true)
		{
			if (GameObject.Find("Cancel").guiTexture.color.a == 0.5f)
			{
				{
					Color color = GameObject.Find("QuitConf").guiTexture.color;
					color.a = 0.5f;
					GameObject.Find("QuitConf").guiTexture.color = color;
				}
				{
					Color color = GameObject.Find("Cancel").guiTexture.color;
					color.a = 0.25f;
					GameObject.Find("Cancel").guiTexture.color = color;
				}
			}
		}
	}

	/// <summary>
	/// Handles the confirm press. Bomb handling and tutorial handling run first, and menu rows are
	/// acted on only when no tutorial popup was showing. Web rows return after acting, and Touch
	/// rows sit in one else-if chain, so each press acts on at most one row of a panel.
	/// </summary>
	public virtual void ActionButton()
	{
		// DropTheBomb.OnlyOnce is static and is cleared right after the coroutine starts, so
		// MissionCompleted can start only once however often the button is pressed at alpha 0.5.
		// The coroutine runs on this component, so deactivating this object stops it.
		if (GameObject.Find("Button").guiTexture.color.a == 0.5f && DropTheBomb.OnlyOnce)
		{
			StartCoroutine(DropTheBombRef.MissionCompleted());
			DropTheBomb.OnlyOnce = false;
		}
		// Written as a negation, so the Button and its Letter are hidden whenever OuterCircle's x
		// scale is below 0.35. For example, 0.3 hides them, while 0.35 or more leaves them as they
		// are.
		if (!(GameObject.Find("OuterCircle").transform.localScale.x >= 0.35f))
		{
			GameObject.Find("Button").guiTexture.enabled = false;
			GameObject.Find("Letter").guiText.enabled = false;
		}
		// An open tutorial popup swallows the press: the popup is hidden and no menu row is
		// activated.
		if (GameObject.Find("DropBombTuto").guiTexture.enabled == true)
		{
			DropBombTutoRef.HideTuto();
		}
		else if (GameObject.Find("Tutorial").guiTexture.enabled == true)
		{
			TutorialRef.HideTuto();
		}
		else if (GameObject.Find("DropBombTuto").guiTexture.enabled == true)
		{
			DropBombTutoRef.HideTuto();
		}
		else
		{
			if (GameObject.Find("Web").guiTexture.enabled == true)
			{
				if (!GameObject.Find("QuitConfirmation").guiTexture.enabled)
				{
					if (GameObject.Find("Web/Music").guiText.color.a == 1)
					{
						// The static flag is flipped before ToggleMusic is called, so the new
						// value is already visible to every reader of Music.IsMusicOn when the
						// call runs.
						Music.IsMusicOn = !Music.IsMusicOn;
						MusicRef.ToggleMusic();
						return;
					}
					else if (GameObject.Find("Web/SoundFX").guiText.color.a == 1)
					{
						SoundFX.IsSoundFXOn = !SoundFX.IsSoundFXOn;
						SoundFXRef.ToggleSoundFX();
						return;
					}
					else if (GameObject.Find("Web/Invert Y Axis").guiText.color.a == 1)
					{
						PlaneController.InvertY = !PlaneController.InvertY;
						InvertAxisRef.InvertAxis();
						return;
					}
					else if (GameObject.Find("Web/Quit").guiText.color.a == 1)
					{
						// Opening the dialog preselects Cancel at 0.5 over QuitConf at 0.25, the
						// pair that ScrollMenuLeft and ScrollMenuRight then swap.
						QuitRef.ShowConfirmation();
						{
							Color color = GameObject.Find("Cancel").guiTexture.color;
							color.a = 0.5f;
							GameObject.Find("Cancel").guiTexture.color = color;
						}
						{
							Color color = GameObject.Find("QuitConf").guiTexture.color;
							color.a = 0.25f;
							GameObject.Find("QuitConf").guiTexture.color = color;
						}
						return;
					}
				}
				else
				{
					// With the dialog open, the chosen button decides the action: Cancel closes
					// the dialog and QuitConf calls Quit.
					if (GameObject.Find("Cancel").guiTexture.color.a == 0.5f)
					{
						QuitRef.HideConfirmation();
						return;
					}
					else if (GameObject.Find("QuitConf").guiTexture.color.a == 0.5f)
					{
						QuitRef.Quit();
						return;
					}
				}
			}
			if (GameObject.Find("Touch").guiTexture.enabled == true)
			{
				if (!GameObject.Find("QuitConfirmation").guiTexture.enabled)
				{
					if (GameObject.Find("Touch/Music").guiText.color.a == 1)
					{
						Music.IsMusicOn = !Music.IsMusicOn;
						MusicRef.ToggleMusic();
					}
					else if (GameObject.Find("Touch/SoundFX").guiText.color.a == 1)
					{
						SoundFX.IsSoundFXOn = !SoundFX.IsSoundFXOn;
						SoundFXRef.ToggleSoundFX();
					}
					else if (GameObject.Find("Touch/Invert Y Axis").guiText.color.a == 1)
					{
						PlaneController.InvertY = !PlaneController.InvertY;
						InvertAxisRef.InvertAxis();
					}
					else if (GameObject.Find("Touch/Joystick").guiText.color.a == 1)
					{
						// The Joystick and Accelerometer rows both call ToggleAccelerometer, so
						// activating either one goes through the same toggle.
						ToggleAccelerometerRef.ToggleAccelerometer();
					}
					else if (GameObject.Find("Touch/Accelerometer").guiText.color.a == 1)
					{
						ToggleAccelerometerRef.ToggleAccelerometer();
					}
					else if (GameObject.Find("Touch/Sensitivity").guiText.color.a == 1)
					{
						SensitivityRef.Sensitivity();
					}
					else if (GameObject.Find("Touch/Angle").guiText.color.a == 1)
					{
						AngleRef.Angle();
					}
					else if (GameObject.Find("Touch/Quit").guiText.color.a == 1)
					{
						QuitRef.ShowConfirmation();
						{
							Color color = GameObject.Find("Cancel").guiTexture.color;
							color.a = 0.5f;
							GameObject.Find("Cancel").guiTexture.color = color;
						}
						{
							Color color = GameObject.Find("QuitConf").guiTexture.color;
							color.a = 0.25f;
							GameObject.Find("QuitConf").guiTexture.color = color;
						}
					}
				}
				else if (GameObject.Find("Cancel").guiTexture.color.a == 0.5f)
				{
					QuitRef.HideConfirmation();
				}
				else if (GameObject.Find("QuitConf").guiTexture.color.a == 0.5f)
				{
					QuitRef.Quit();
				}
			}
		}
	}

	/// <summary>
	/// Handles the back press. A showing DropBombTuto popup is hidden first. Otherwise, with a menu
	/// panel visible, it closes the quit dialog if that is open, or else toggles the pause state.
	/// With both panels hidden it does nothing, so Back never toggles pause from that state.
	/// </summary>
	public virtual void BackButton()
	{
		if (GameObject.Find("DropBombTuto").guiTexture.enabled == true)
		{
			DropBombTutoRef.HideTuto();
		}
		else if (GameObject.Find("DropBombTuto").guiTexture.enabled == true)
		{
			DropBombTutoRef.HideTuto();
		}
		else if (GameObject.Find("Web").guiTexture.enabled == true || GameObject.Find("Touch").guiTexture.enabled == true)
		{
			if (GameObject.Find("QuitConfirmation").guiTexture.enabled == true)
			{
				QuitRef.HideConfirmation();
			}
			else if (GameObject.Find("DropBombTuto").guiTexture.enabled == true)
			{
				DropBombTutoRef.HideTuto();
			}
			else
			{
				// The static flag is flipped first and PauseMenu is called after it; Update uses
				// the same pair for Joystick1Button7 and for Escape.
				PauseMenuController.IsPauseMenu = !PauseMenuController.IsPauseMenu;
				PauseMenuRef.PauseMenu();
			}
		}
	}

	/// <summary>
	/// Reads input once per frame. A raw Joystick1Button7 press toggles the pause state with no
	/// other checks, and InControl's Action1 and Action2 go to ActionButton and BackButton.
	/// Navigation is processed only in frames where the Escape branch was not taken.
	/// </summary>
	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Joystick1Button7))
		{
			PauseMenuController.IsPauseMenu = !PauseMenuController.IsPauseMenu;
			PauseMenuRef.PauseMenu();
		}
		// WasPressed is true only in the frame a control goes down, so holding a button acts once
		// rather than every frame.
		InControl.InputDevice device = InControl.InputManager.ActiveDevice;
		if (device.Action1.WasPressed)
		{
			ActionButton();
		}
		if (device.Action2.WasPressed)
		{
			BackButton();
		}
		// Escape is ignored while the Tutorial texture is showing. Otherwise it closes the
		// innermost layer first, the quit dialog and then DropBombTuto, and only then toggles the
		// pause menu.
		if (Input.GetKeyDown(KeyCode.Escape) && !GameObject.Find("Tutorial").guiTexture.enabled)
		{
			if (GameObject.Find("QuitConfirmation").guiTexture.enabled == true)
			{
				QuitRef.HideConfirmation();
			}
			else if (GameObject.Find("DropBombTuto").guiTexture.enabled == true)
			{
				DropBombTutoRef.HideTuto();
			}
			else
			{
				PauseMenuController.IsPauseMenu = !PauseMenuController.IsPauseMenu;
				PauseMenuRef.PauseMenu();
			}
		}
		else
		{
			// D-pad presses are edge-triggered through WasPressed, so they need no latch.
			if (device.DPadUp.WasPressed)
			{
				ScrollMenuUp();
			}
			if (device.DPadDown.WasPressed)
			{
				ScrollMenuDown();
			}
			if (device.DPadLeft.WasPressed)
			{
				ScrollMenuLeft();
			}
			if (device.DPadRight.WasPressed)
			{
				ScrollMenuRight();
			}
			// Stick checks run in the order right, left, up, down, and the first one that fires
			// clears OnlyOnce. A diagonal such as (0.7, 0.7) therefore scrolls right only.
			if (device.LeftStickX.Value > 0.5f && OnlyOnce)
			{
				OnlyOnce = false;
				ScrollMenuRight();
			}
			if (device.LeftStickX.Value < -0.5f && OnlyOnce)
			{
				OnlyOnce = false;
				ScrollMenuLeft();
			}
			if (device.LeftStickY.Value > 0.5f && OnlyOnce)
			{
				OnlyOnce = false;
				ScrollMenuUp();
			}
			if (device.LeftStickY.Value < -0.5f && OnlyOnce)
			{
				OnlyOnce = false;
				ScrollMenuDown();
			}
			// The latch rearms only inside the ±0.4 dead zone on both axes. The band from 0.4 to
			// 0.5 gives hysteresis: a stick resting at 0.45 neither scrolls nor rearms, so jitter
			// near the threshold cannot repeat a scroll. Example: X at 0.6 scrolls right, staying
			// at 0.6 does nothing, and dropping to 0.2 with Y at 0 rearms.
			if (device.LeftStickX.Value > -0.4f && device.LeftStickX.Value < 0.4f && device.LeftStickY.Value > -0.4f && device.LeftStickY.Value < 0.4f)
			{
				OnlyOnce = true;
			}
		}
	}
}
