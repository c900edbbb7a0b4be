/*
 * Sells the product at list index 10, granting up to six skill points without taking the skill
 * point total past 24. OnMouseDown starts BuySixSP as a coroutine so that it can wait. ThankYou
 * grants the points and closes the store display, and ConsumeSixSP sends the consume command for
 * the same product.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class SixSP : MonoBehaviour
{
	private PlaystationEventListener  PlaystationEventListenerRef = null;
	public virtual void ThankYou()
	{
		// Grants min(6, 24 − TotalSkillPoints): at 18 all 6 points fit, and at 20 only 4 are
		// added.
		if( SkillPoints.TotalSkillPoints <= 18 )
		{
			SkillPoints.UnspentPoints += 6;
		}
		else
		{
			SkillPoints.UnspentPoints += 24 - SkillPoints.TotalSkillPoints;
		}
		foreach( GameObject go in GameObject.FindGameObjectsWithTag("InApps") )
		{
			go.guiTexture.enabled = false;
		}
		GameObject.Find("InAppsBox").guiTexture.enabled = false;
		GameObject.Find("PurchaseSuccessful").animation.Play();
	}
	
	public virtual void Start()
	{
		PlaystationEventListenerRef = (PlaystationEventListener)(GameObject.Find("PlaystationEventListener").GetComponent( typeof(PlaystationEventListener)));
	}
	
	public virtual void OnMouseDown()
	{
		StartCoroutine(BuySixSP());
	}
	
	public virtual System.Collections.IEnumerator BuySixSP()
	{
		// At 24 or more total points this method opens no store dialog; it only shows the Box
		// message.
		if( SkillPoints.TotalSkillPoints < 24 )
		{
			try
			{
				PlaystationEventListener.selectedItem = 10;
				PlaystationEventListenerRef.CheckActionStart( UnityEngine.PSM.Services.InAppPurchaseCommand.Purchase);
				PlaystationEventListener.dialog.Purchase( PlaystationEventListener.dialog.ProductList[ (int)( PlaystationEventListener.selectedItem)].Label);
				PlaystationEventListener.dialogSequence = DialogSequence.Action;
				PlaystationEventListener.dialogIsBusy = true;
			}
			catch ( System.Exception e)
			{
				Debug.Log( e);
			}
		}
		else
		{
			GameObject.Find("Box/BoxText").guiText.text = "Cant get more skill points.";
			GameObject.Find("Box").guiTexture.enabled = true;
			GameObject.Find("Box/BoxText").guiText.enabled = true;
			// The yield sits outside the try block. It keeps the message box visible for 1.5
			// seconds before both parts are hidden again.
			yield return new WaitForSeconds(1.5f);
			GameObject.Find("Box").guiTexture.enabled = false;
			GameObject.Find("Box/BoxText").guiText.enabled = false;
		}
	}
	
	public virtual void ConsumeSixSP()
	{
		try
		{
			PlaystationEventListener.selectedItem = 10;
			PlaystationEventListenerRef.CheckActionStart( UnityEngine.PSM.Services.InAppPurchaseCommand.Consume);
			PlaystationEventListener.dialog.Consume( PlaystationEventListener.dialog.ProductList[ (int)( PlaystationEventListener.selectedItem)].Label);
			PlaystationEventListener.dialogSequence = DialogSequence.Action;
			PlaystationEventListener.dialogIsBusy = true;
		}
		catch ( System.Exception e)
		{
			Debug.Log( e);
		}
	}
	
	public virtual void Main()
	{
	}
} // class SixSP
