/*
 * Sells the product at list index 11, granting up to ten skill points while keeping the total at
 * or under 24. A click starts the BuyTenSP coroutine. It either opens the purchase dialog through
 * the cached PlaystationEventListener or briefly shows a message that no more points can be
 * gained. ThankYou applies the grant and hides the store, and ConsumeTenSP consumes the same
 * product.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class TenSP : MonoBehaviour
{
	private PlaystationEventListener  PlaystationEventListenerRef = null;
	public virtual void ThankYou()
	{
		// Grants min(10, 24 − TotalSkillPoints): at 14 all 10 points fit, and at 17 only 7 are
		// added.
		if( SkillPoints.TotalSkillPoints <= 14 )
		{
			SkillPoints.UnspentPoints += 10;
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
		StartCoroutine(BuyTenSP());
	}
	
	public virtual System.Collections.IEnumerator BuyTenSP()
	{
		// At 24 or more total points no purchase is started; the else branch only shows the Box
		// message.
		if( SkillPoints.TotalSkillPoints < 24 )
		{
			try
			{
				PlaystationEventListener.selectedItem = 11;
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
			// Waits 1.5 seconds before hiding the box and text again; this works only because
			// OnMouseDown runs the method as a coroutine.
			yield return new WaitForSeconds(1.5f);
			GameObject.Find("Box").guiTexture.enabled = false;
			GameObject.Find("Box/BoxText").guiText.enabled = false;
		}
	}
	
	public virtual void ConsumeTenSP()
	{
		try
		{
			PlaystationEventListener.selectedItem = 11;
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
} // class TenSP
