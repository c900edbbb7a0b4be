/*
 * Sells two skill points through the shared PlayStation Mobile purchase dialog. A click runs
 * BuyTwoSP as a coroutine, which buys product index 9 only while the total is under 24. Otherwise
 * it shows a message box for 1.5 seconds. After a successful purchase, PlaystationEventListener
 * calls ThankYou, which grants the points and hides the store, and then ConsumeTwoSP.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TwoSP : MonoBehaviour
{
	private PlaystationEventListener PlaystationEventListenerRef; // Store reference to Active Script
	
	public virtual void ThankYou()
	{
		// Grants 2 while that fits under 24, otherwise only the remainder: a total of 22 gives 2,
		// and a total of 23 gives 1.
		if( SkillPoints.TotalSkillPoints <= 22) 
		{
			SkillPoints.UnspentPoints += 2;
		}
		else
		{
			SkillPoints.UnspentPoints += 24 - SkillPoints.TotalSkillPoints;
		}

		// Closes the store the same way CloseCross does before the success animation plays.
		GameObject[] In_Apps = GameObject.FindGameObjectsWithTag("InApps");
		foreach(GameObject In_App in In_Apps)
		{
			In_App.guiTexture.enabled = false;
		}
		GameObject.Find("InAppsBox").guiTexture.enabled = false;
		GameObject.Find("PurchaseSuccessful").animation.Play(); // play animation "PurchaseSuccessful"
	}

	public virtual void Start()
	{
		PlaystationEventListenerRef = (PlaystationEventListener)GameObject.Find("PlaystationEventListener").GetComponent(typeof(PlaystationEventListener));
	}

	public virtual void OnMouseDown()
	{
		StartCoroutine(BuyTwoSP());
	}

	/// <summary>
	/// A coroutine so that the else branch can wait. The purchase branch finishes without yielding.
	/// </summary>
	public virtual IEnumerator  BuyTwoSP()
	{
		if ( SkillPoints.TotalSkillPoints < 24)
		{
			try
			{
				PlaystationEventListener.selectedItem = 9;
				PlaystationEventListenerRef.CheckActionStart(UnityEngine.PSM.Services.InAppPurchaseCommand.PURCHASE);
				PlaystationEventListener.dialog.Purchase(PlaystationEventListener.dialog.ProductList[PlaystationEventListener.selectedItem].Label);
				PlaystationEventListener.dialogSequence = DialogSequence.Action;
				PlaystationEventListener.dialogIsBusy = true;
			}
			catch( System.Exception error)
			{
				Debug.Log(error);
			}
		}
		else
		{
			// The message box is shown, then hidden again after 1.5 seconds.
			GameObject.Find( "Box/BoxText").guiText.text = "Cant get more skill points.";
			GameObject.Find("Box").guiTexture.enabled = true;
			GameObject.Find("Box/BoxText").guiText.enabled = true;
			yield return new WaitForSeconds (1.5f);
			GameObject.Find("Box").guiTexture.enabled = false;
			GameObject.Find("Box/BoxText").guiText.enabled = false;
		}
	}

	/// <summary>
	/// Mirrors the purchase sequence with the CONSUME command. CheckActionResult dispatches
	/// ThankYou only for PURCHASE, so consuming grants nothing more.
	/// </summary>
	public virtual void ConsumeTwoSP()
	{
		try
		{
			PlaystationEventListener.selectedItem = 9;
			PlaystationEventListenerRef.CheckActionStart(UnityEngine.PSM.Services.InAppPurchaseCommand.CONSUME);
			PlaystationEventListener.dialog.Consume(PlaystationEventListener.dialog.ProductList[PlaystationEventListener.selectedItem].Label);
			PlaystationEventListener.dialogSequence = DialogSequence.Action;
			PlaystationEventListener.dialogIsBusy = true;
		}
		catch( System.Exception error)
		{
			Debug.Log(error);
		}
	}
}
