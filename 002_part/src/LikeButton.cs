using UnityEngine;

/// <summary>
/// Opens the game's Facebook page.
/// </summary>
public class LikeButton : MonoBehaviour {

	public virtual void Main(){}

	//Open the game's Facebook page
	public virtual void OpenFaceBook() {
		Application.OpenURL("http://facebook.example/game");
	}
}
