using UnityEngine;

[System.Serializable]
public class Earnings : MonoBehaviour
{
	[System.NonSerialized]
	public static int MissionEarnings;
	[System.NonSerialized]
	public static int TotalEarnings;
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if(MissionEarnings > 0)
		{
			// The counter moves 1111 per frame, so it usually overshoots below zero; the total
			// takes only what was left, the text shows no less than 0, and the next block clamps
			// the counter back to 0.
			MissionEarnings -= 1111;
			TotalEarnings += MissionEarnings < 0 ? 1111 + MissionEarnings : 1111;
			
			if(GameObject.Find ("Scoreboard").audio.isPlaying == false)
			GameObject.Find ("Scoreboard").audio.Play();
		}
		
		GameObject.Find("MissionEarningsText").guiText.text = "$" + (MissionEarnings < 0 ? 0 : MissionEarnings).ToString("N0");
		guiText.text = "$" + TotalEarnings.ToString("N0");
		
		if(MissionEarnings < 0)
		{
			MissionEarnings = 0;
			
			// Scoreboard audio is shared with the XP counter. It stops only once that counter is
			// nearly drained too.
			if(PlayerProgress.PendingXP < 1200)
				GameObject.Find ("Scoreboard").audio.Stop();
		}
		
		
	}
}
