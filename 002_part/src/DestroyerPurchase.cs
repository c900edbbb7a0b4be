/*
 * Buys and unlocks the Destroyer through the shared PlayStation Mobile purchase dialog. A click
 * starts BuyDestroyer only while a Destroyer(Clone) object exists in the scene.
 * PlaystationEventListener later calls ThankYou once it sees the ticket count rise.
 */
using UnityEngine;

[System.Serializable]
public class DestroyerPurchase : MonoBehaviour
{
	private PlaystationEventListener PlaystationEventListenerRef; // Store reference to Active Script

	public virtual void  ThankYou()
	{
		LevelProgressButton.IsDestroyerLocked = false;
		GameObject.Find("PurchaseSuccessful").animation.Play();
	}

	public virtual void  Start()
	{
		PlaystationEventListenerRef = (PlaystationEventListener)GameObject.Find("PlaystationEventListener").GetComponent(typeof(PlaystationEventListener));
	}

	public virtual void  OnMouseDown()
	{
		if( GameObject.Find("Destroyer(Clone)") != null)
		{
			BuyDestroyer();
		}
	}

	public virtual void  BuyDestroyer()
	{
		try
		{
			// Index 3 of dialog.ProductList. It is set first because CheckActionStart and the
			// Purchase call both read it.
			PlaystationEventListener.selectedItem = 3;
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
}
