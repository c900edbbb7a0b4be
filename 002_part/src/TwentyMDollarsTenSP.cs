/*
 * Sells the product at list index 12, adding 20,000,000 earnings and up to ten skill points. A
 * click reaches Buy20M10SP, which sets the shared selectedItem, starts a Purchase action on the
 * cached listener, opens the dialog for that product's Label and marks it busy. ThankYou credits
 * both rewards, hides all InApps-tagged textures and the InAppsBox, and then plays the success
 * animation.
 */
using System;
using UnityEngine;

[Serializable]
public class TwentyMDollarsTenSP : MonoBehaviour
{
	private PlaystationEventListener  PlaystationEventListenerRef = null;
	public virtual void ThankYou()
	{
		Earnings.TotalEarnings += 20000000;
		// Same limit as the ten-point pack: at 14 all 10 points are added and at 20 only 4, so the
		// grant never exceeds 24 − TotalSkillPoints.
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
		Buy20M10SP();
	}
	
	public virtual void Buy20M10SP()
	{
		// Exceptions are only caught and logged, so a failed call leaves the busy flags at their
		// previous values.
		try
		{
			PlaystationEventListener.selectedItem = 12;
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
	
	public virtual void Consume20M10SP()
	{
		try
		{
			PlaystationEventListener.selectedItem = 12;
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
} // class TwentyMDollarsTenSP
