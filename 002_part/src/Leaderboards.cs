using UnityEngine;
 
 

/// <summary>
/// Shows the game services' leaderboards.
/// </summary>
public class Leaderboards : MonoBehaviour {
 
	public virtual void Main(){}

	//Ask the game services to show the leaderboards
	public virtual void OpenLeaderboards() {
		Social.ShowLeaderboardUI();
	}
}
