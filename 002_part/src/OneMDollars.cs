/*
 * Sells the product at list index 6, adding 1,000,000 to the earnings total. OnMouseDown calls
 * BuyOneMillion, which writes the shared selectedItem, asks the cached listener to start a
 * Purchase action, opens the dialog for that product's Label and marks the dialog busy. ThankYou
 * grants the money and closes the store display.
 */
using System;
using UnityEngine;

[Serializable]
public class OneMDollars : MonoBehaviour
{
	private PlaystationEventListener  PlaystationEventListenerRef = null;
	public virtual void ThankYou()
	{
		Earnings.TotalEarnings += 1000000;
		foreach( GameObject go in GameObject.FindGameObjectsWithTag("InApps") )
		{
			go.guiTexture.enabled = false;
		}
		GameObject.Find("InAppsBox").guiTexture.enabled = false;
		GameObject.Find("PurchaseSuccessful").animation.Play();
	}
	
	/// <summary>
	/// Must run before any click, since the buy and consume methods use the reference it stores.
	/// </summary>
	public virtual void Start()
	{
		PlaystationEventListenerRef = (PlaystationEventListener)(GameObject.Find("PlaystationEventListener").GetComponent( typeof(PlaystationEventListener)));
	}
	
	public virtual void OnMouseDown()
	{
		BuyOneMillion();
	}
	
	public virtual void BuyOneMillion()
	{
		try
		{
			PlaystationEventListener.selectedItem = 6;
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
	
	/// <summary>
	/// Same sequence as the purchase, but with the Consume command and dialog call for index 6.
	/// </summary>
	public virtual void ConsumeOneMillion()
	{
		try
		{
			PlaystationEventListener.selectedItem = 6;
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
} // class OneMDollars
