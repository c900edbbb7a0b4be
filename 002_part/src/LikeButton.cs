using UnityEngine;

/// <summary>
/// Empty component with no behaviour of its own.
/// </summary>
public class LikeButton : MonoBehaviour {

	public virtual void Main(){}
}
