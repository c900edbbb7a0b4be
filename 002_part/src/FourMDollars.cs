/*
 * Sells the product at list index 7, which adds 4,000,000 to the shared earnings total. Start
 * caches the PlaystationEventListener component, and a click calls BuyFourMillion to open the
 * purchase dialog. ThankYou credits the money, hides the store textures and plays the success
 * animation. ConsumeFourMillion sends the consume command for the same index.
 */
using System;
using UnityEngine;

[Serializable]
public class FourMDollars : MonoBehaviour
{
	private PlaystationEventListener  PlaystationEventListenerRef = null;
	public virtual void ThankYou()
	{
		Earnings.TotalEarnings += 4000000;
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
		BuyFourMillion();
	}
	
	public virtual void BuyFourMillion()
	{
		try
		{
			// The index picks the entry of dialog.ProductList whose Label is passed on, so the buy
			// and consume methods must keep the same value.
			PlaystationEventListener.selectedItem = 7;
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
	
	public virtual void ConsumeFourMillion()
	{
		try
		{
			PlaystationEventListener.selectedItem = 7;
			PlaystationEventListenerRef.CheckActionStart( UnityEngine.PSM.Services.InAppPurchaseCommand.Consume);
			PlaystationEventListener.dialog.Consume( PlaystationEventListener.dialog.ProductList[ (int)( PlaystationEventListener.selectedItem)].Label);
			// Marks the listener as busy in the Action step; this runs only when the Consume call
			// above did not throw.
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
} // class FourMDollars
