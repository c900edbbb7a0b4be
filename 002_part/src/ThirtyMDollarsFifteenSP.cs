/*
 * Sells the product at list index 13, which adds 30,000,000 earnings and up to fifteen skill
 * points. Start caches the listener, and a click calls Buy30M15SP to begin the purchase dialog.
 * ThankYou grants both rewards and closes the store display, and Consume30M15SP sends the consume
 * command for the same index. Unlike the skill point packs, this purchase does not check the
 * current total before the dialog opens.
 */
using System;
using UnityEngine;

[Serializable]
public class ThirtyMDollarsFifteenSP : MonoBehaviour
{
	private PlaystationEventListener  PlaystationEventListenerRef = null;
	public virtual void ThankYou()
	{
		Earnings.TotalEarnings += 30000000;
		// Grants min(15, 24 − TotalSkillPoints): at 9 all 15 points fit, and at 12 only 12 are
		// added.
		if( SkillPoints.TotalSkillPoints <= 9 )
		{
			SkillPoints.UnspentPoints += 15;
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
		Buy30M15SP();
	}
	
	public virtual void Buy30M15SP()
	{
		try
		{
			// Index 13 must match this product's position in dialog.ProductList.
			PlaystationEventListener.selectedItem = 13;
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
	
	public virtual void Consume30M15SP()
	{
		try
		{
			PlaystationEventListener.selectedItem = 13;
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
} // class ThirtyMDollarsFifteenSP
