/*
 * Sells the product at list index 5, which turns on infinite ammo and sets the missile and gatling
 * gun levels to 4. Start plays the button's own animation only while in-app items are not removed
 * and infinite ammo is not owned. It also caches the listener that BuyInfiniteAmmo uses.
 */
using System;
using UnityEngine;

[Serializable]
public class InfiniteAmmo : MonoBehaviour
{
	private PlaystationEventListener  PlaystationEventListenerRef = null;
	public virtual void Start()
	{
		if( !Splash.RemoveInApps && !PlaneController.InfiniteAmmo )
		{
			animation.Play();
		}
		PlaystationEventListenerRef = (PlaystationEventListener)GameObject.Find("PlaystationEventListener").GetComponent( typeof(PlaystationEventListener));
	}
	
	public virtual void ThankYou()
	{
		PlaneController.InfiniteAmmo = true;
		MissileBuy.MissileLevel = 4;
		GatlingGunBuy.GatlingGunLevel = 4;
		// Hides only this button's texture, unlike the currency packs, which hide every InApps
		// object.
		guiTexture.enabled = false;
		GameObject.Find("PurchaseSuccessful").animation.Play();
	}
	
	public virtual void OnMouseDown()
	{
		BuyInfiniteAmmo();
	}
	
	public virtual void BuyInfiniteAmmo()
	{
		try
		{
			PlaystationEventListener.selectedItem = 5;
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
	
	public virtual void Main()
	{
	}
} // class InfiniteAmmo
