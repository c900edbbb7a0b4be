/*
 * Runs the timed bomb-drop button. Once the ending camera is on and the outer circle is hidden,
 * the button turns half-transparent, and a press, click or tap then starts MissionCompleted. If
 * the button is hidden at that alpha without one, MissionFail starts instead. The static OnlyOnce
 * lets only one of them start, and both pay XP and money by wing damage before loading scene 5.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DropTheBomb : MonoBehaviour
{
	private GameObject EndingCamera;
	private GameObject OuterCircle;
	private GameObject Letter;
	private GameObject StageClear;
	private GameObject MissionFailed;
	private GameObject TitleHit;
	[System.NonSerialized]
	public static bool OnlyOnce = true;
	
	public void Start()
	{
		// Static, so it outlives a scene load and is re-armed here.
		OnlyOnce = true;
		EndingCamera = GameObject.Find("EndingCamera");
		StageClear = GameObject.Find("StageClear");
		OuterCircle = GameObject.Find("OuterCircle");
		Letter = GameObject.Find("Letter");
		MissionFailed = GameObject.Find("MissionFailed");
		TitleHit = GameObject.Find("TitleHit");
		// Places the parent at a random x in [-0.2, 0.3] and y in [-0.45, 0], keeping z.
		float randomthingx = Random.Range (-0.2f, 0.3f);
		Vector3 vthingx;
		vthingx = transform.parent.transform.position;
		vthingx.x = randomthingx;
		transform.parent.transform.position = vthingx;
		float randomthingy = Random.Range (-0.45f, 0);
		Vector3 vthingy;
		vthingy = transform.parent.transform.position;
		vthingy.y = randomthingy;
		transform.parent.transform.position = vthingy;
	}
	
	public void Update()
	{
		if (EndingCamera.camera.enabled && !OuterCircle.guiTexture.enabled)
		{
			Color vcolor;
			vcolor = guiTexture.color;
			vcolor.a = 0.5f;
			guiTexture.color = vcolor;
		}
		if (Input.GetKeyDown(KeyCode.X) || Input.GetKeyDown(KeyCode.Mouse0))
		{
			// Exact compare holds because alpha is set to the same 0.5f literal above.
			if (guiTexture.color.a == 0.5f && OnlyOnce)
			{
				StartCoroutine(MissionCompleted());
				OnlyOnce = false;
			}
		}
		if (Input.GetKeyDown(KeyCode.X) || Input.GetKeyDown(KeyCode.Mouse0))
		{
			// A press while the outer circle is under 0.35 wide hides the button, so MissionFail
			// starts once the alpha turns 0.5.
			if (!(OuterCircle.transform.localScale.x >= 0.35f))
			{
				guiTexture.enabled = false;
				Letter.guiText.enabled = false;
			}
		}
		foreach (Touch touch  in Input.touches)
		{
			if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
			{
				if (guiTexture.color.a == 0.5f && OnlyOnce)
				{
					StartCoroutine(MissionCompleted());
					OnlyOnce = false;
				}
			}
			if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
			{
				if (!(OuterCircle.transform.localScale.x >= 0.35f))
				{
					guiTexture.enabled = false;
					Letter.guiText.enabled = false;
				}
			}
		}
		// Starts another ButtonDisplayTime every frame at half alpha; the first one to end hides
		// the button one second later.
		if (guiTexture.color.a == 0.5f)
		{
			StartCoroutine(ButtonDisplayTime());
		}
		// A success earlier this frame skips this check: MissionCompleted hides the button before
		// its first yield, but OnlyOnce is cleared before this line runs.
		if (guiTexture.color.a == 0.5f && !guiTexture.enabled && OnlyOnce)
		{
			StartCoroutine(MissionFail());
			OnlyOnce = false;
		}
	}
	
	public IEnumerator ButtonDisplayTime()
	{
		yield return new WaitForSeconds(1);
		guiTexture.enabled = false;
		Letter.guiText.enabled = false;
		OuterCircle.guiTexture.enabled = false;
	}
	
	public IEnumerator MissionCompleted()
	{
		// Set first so the payouts at the end take the completed branch.
		LevelProgressButton.isStageCompleted = true;
		StartGame.IsFirstLaunch = false;
		guiTexture.enabled = false;
		Letter.guiText.enabled = false;
		OuterCircle.guiTexture.enabled = false;
		// Waits use scaled time: 3.5 s at 0.7 is 5 real seconds, 0.5 s at 0.5 is 1 s, and 1 s at
		// 0.5 is 2 s.
		Time.timeScale = 0.7f;
		EndExplosion.Nuke = true;
		EndExplosion.NukeOnlyOnce = true;
		yield return new WaitForSeconds (3.5f);
		Time.timeScale = 0.5f;
		yield return new WaitForSeconds(0.5f);
		StageClear.guiTexture.enabled = true;
		yield return new WaitForSeconds(1);
		Time.timeScale = 1;
		XPGained();
		MoneyEarned();
		Application.LoadLevel(5);
	}
	
	public IEnumerator MissionFail()
	{
		yield return new WaitForSeconds(1.5f);
		TitleHit.audio.Play();
		MissionFailed.guiTexture.enabled = true;
		yield return new WaitForSeconds(2);
		Time.timeScale = 1;
		print(LevelProgressButton.isStageCompleted);
		XPGained();
		MoneyEarned();
		Application.LoadLevel(5);
	}
	
	/// <summary>
	/// Adds one random amount to PendingXP, since the four wing cases cannot overlap: 150468 to
	/// 170467 with no wing hit twice, 100468 to 120467 for one wing, and 90468 to 104679 for both
	/// or for a failed stage.
	/// </summary>
	public void XPGained()
	{
		if (LevelProgressButton.isStageCompleted)
		{
			if (!DamageRightWing.RightHitTwice && !DamageLeftWing.LeftHitTwice)
			{
				int rando = Random.Range (150468, 170468);
				PlayerProgress.PendingXP = PlayerProgress.PendingXP + rando;
			}
			if (DamageRightWing.RightHitTwice && !DamageLeftWing.LeftHitTwice)
			{
				int rado = Random.Range (100468, 120468);
				PlayerProgress.PendingXP = PlayerProgress.PendingXP + rado;
			}
			if (!DamageRightWing.RightHitTwice && DamageLeftWing.LeftHitTwice)
			{
				int rado = Random.Range (100468, 120468);
				PlayerProgress.PendingXP = PlayerProgress.PendingXP + rado;
			}
			if (DamageRightWing.RightHitTwice && DamageLeftWing.LeftHitTwice)
			{
				int rado = Random.Range (90468, 104680);
				PlayerProgress.PendingXP = PlayerProgress.PendingXP + rado;
			}
		}
		else
		{
			int rando = Random.Range (90468, 104680);
			PlayerProgress.PendingXP = PlayerProgress.PendingXP + rando;
		}
	}
	
	/// <summary>
	/// Same split for MissionEarnings: 100000 to 129999 undamaged, 70000 to 79999 for one wing or a
	/// failure, 50000 to 59999 for both.
	/// </summary>
	public void MoneyEarned()
	{
		if (LevelProgressButton.isStageCompleted)
		{
			if (!DamageRightWing.RightHitTwice && !DamageLeftWing.LeftHitTwice)
			{
				int rando = Random.Range (100000, 130000);
				Earnings.MissionEarnings = Earnings.MissionEarnings + rando;
			}
			if (DamageRightWing.RightHitTwice && !DamageLeftWing.LeftHitTwice)
			{
				int rado = Random.Range (70000, 80000);
				Earnings.MissionEarnings = Earnings.MissionEarnings + rado;
			}
			if (!DamageRightWing.RightHitTwice && DamageLeftWing.LeftHitTwice)
			{
				int rado = Random.Range (70000, 80000);
				Earnings.MissionEarnings = Earnings.MissionEarnings + rado;
			}
			if (DamageRightWing.RightHitTwice && DamageLeftWing.LeftHitTwice)
			{
				int rado = Random.Range (50000, 60000);
				Earnings.MissionEarnings = Earnings.MissionEarnings + rado;
			}
		}
		else
		{
			int rando = Random.Range (70000, 80000);
			Earnings.MissionEarnings = Earnings.MissionEarnings + rando;
		}
	}
	
	public void Main()
	{
	}
}
