/*
 * Buys and unlocks the V45 through the shared PlayStation Mobile purchase dialog. A click starts
 * BuyV45 only while a V45(Clone) object exists in the scene. PlaystationEventListener later calls
 * ThankYou once it sees the ticket count rise.
 */
using UnityEngine;

[System.Serializable]
public class BuyVFourtyFive : MonoBehaviour
{
	private PlaystationEventListener PlaystationEventListenerRef; // Store reference to Active Script

	public virtual void ThankYou()
	{
		LevelProgressButton.IsV45Locked = false; // unlock V45
		GameObject.Find("PurchaseSuccessful").animation.Play();
	}

	public virtual void Start()
	{
		PlaystationEventListenerRef = (PlaystationEventListener)GameObject.Find("PlaystationEventListener").GetComponent(typeof(PlaystationEventListener));
	}

	public virtual void OnMouseDown()
	{
		if( GameObject.Find("V45(Clone)") != null)
		{
			BuyV45();
		}
	}

	public virtual void BuyV45()
	{
		try
		{
			// Index 4 of dialog.ProductList. It is set first because CheckActionStart and the
			// Purchase call both read it.
			PlaystationEventListener.selectedItem = 4;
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
