/*
 * Sells the product at list index 14, which grants 50,000,000 earnings plus skill points. A click
 * starts the purchase through the shared static state of PlaystationEventListener, using the
 * reference that Start looks up. ThankYou applies the reward, hides every InApps-tagged texture
 * and the InAppsBox, and plays the PurchaseSuccessful animation.
 */
using System;
using UnityEngine;

[Serializable]
public class FiftyMDollarsTwentyFourSP : MonoBehaviour
{
	private PlaystationEventListener  PlaystationEventListenerRef = null;
	public virtual void ThankYou()
	{
		Earnings.TotalEarnings += 50000000;
		// Adds the gap up to 24 rather than a fixed amount: with TotalSkillPoints at 10, 14 points
		// are added.
		SkillPoints.UnspentPoints += 24 - SkillPoints.TotalSkillPoints;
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
		Buy50M24SP();
	}
	
	public virtual void Buy50M24SP()
	{
		// If any step throws, such as a null reference when Start has not found the listener, the
		// error is only logged and the busy flags below stay unset.
		try
		{
			PlaystationEventListener.selectedItem = 14;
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
	
	public virtual void Consume50M24SP()
	{
		try
		{
			PlaystationEventListener.selectedItem = 14;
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
} // class FiftyMDollarsTwentyFourSP
