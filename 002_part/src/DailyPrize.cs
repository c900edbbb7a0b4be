/*
 * Offers a random cash prize once per day when level 5 loads, and credits it when the player
 * clicks this object. OnLevelWasLoaded compares the stored day with today and calls ShowPrize,
 * which picks the amount and enables the prize GUI children. A click runs ThePrizeIsRight, whose
 * HidePrize adds the amount to Earnings.TotalEarnings. Save, also run on pause and quit, stores
 * today's day only after the static ClaimThePrize flag has been cleared by a claim.
 */
using UnityEngine;

public class DailyPrize : MonoBehaviour
{
	/// <summary>
	/// Static, so the claim state is shared by all instances and survives scene loads; it starts
	/// true, so a prize is offered until one is claimed.
	/// </summary>
	public static bool ClaimThePrize = true;
	private int currentDate;
	private int DailyPrizeAmount;
	
	public virtual void Start()
	{
		if((Splash.IsMobile == true) || (Splash.IsConsole == true))
		{
			DontDestroyOnLoad(this);
		}

	}
	
	public virtual void OnLevelWasLoaded( int Level  )
	{
		if(Level == 5)
		{
			if(PlayerPrefs.HasKey("IsFirstLaunch"))
			{
				// Only the day of the month is compared, so a saved 5 matches the 5th of any
				// month.
				currentDate = System.DateTime.Now.Day;
				print("currentDate: " + currentDate);
				var oldDate = PlayerPrefs.GetInt("Day");
				print("oldDate: " + oldDate);	
				if(currentDate != oldDate)
				{
					ClaimThePrize = true;
					ShowPrize();
					print("The Prize is Right");					
				}
			}
			
			if(ClaimThePrize == true)
			{
				ShowPrize();
			}
			
		}
	}

	public virtual void OnMouseDown()
	{
		ThePrizeIsRight();
	}
	
	public virtual void ThePrizeIsRight()
	{
		ClaimThePrize = false;
		HidePrize();
		Save();
		
	}
	
	public virtual void OnApplicationPause()
	{
		Save();
	}

	public virtual void OnApplicationQuit()
	{
		Save();
	}
	
	public virtual void Save()
	{
		// Nothing is written while a prize is still unclaimed, so pausing or quitting before a
		// claim keeps the prize for the next launch.
		if(!ClaimThePrize)
		{
			PlayerPrefs.SetInt("Day", System.DateTime.Now.Day);
			print("Saving this date to prefs: " + System.DateTime.Now.Day);
		}
		
	}
	
	public virtual void ShowPrize()
	{
		// The integer overload excludes the maximum, so the amount is 100000 to 149999; "N0" adds
		// group separators, e.g. $123,456.
		DailyPrizeAmount = Random.Range(100000, 150000);
		guiText.enabled = true;
		transform.Find("DailyPrizeTitle").guiText.enabled = true;
		transform.Find("DailyPrizeText").guiText.text = "Don't forget to claim your rewards daily!";
		transform.Find("DailyPrizeText").guiText.enabled = true;
		transform.Find("DailyPrizeBox").guiTexture.enabled = true;
		transform.Find("DailyPrizeAmount").guiText.text = "$" + DailyPrizeAmount.ToString("N0");
		transform.Find("DailyPrizeAmount").guiText.enabled = true;
		
		
	}

	public virtual void HidePrize()
	{
		// Hiding is also the payout step, crediting whatever amount the last ShowPrize call
		// picked.
		Earnings.TotalEarnings = Earnings.TotalEarnings + DailyPrizeAmount;
		guiText.enabled = false;
		transform.Find("DailyPrizeTitle").guiText.enabled = false;
		transform.Find("DailyPrizeText").guiText.enabled = false;
		transform.Find("DailyPrizeBox").guiTexture.enabled = false;
		transform.Find("DailyPrizeAmount").guiText.enabled = false;
		
		
	}
}
