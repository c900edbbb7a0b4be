/*
 * Holds the skill-tree state as static fields that every skill tile reads and changes. Each frame,
 * Update recomputes TotalSkillPoints and shows UnspentPoints in the attached GUIText.
 */
using UnityEngine;
public class SkillPoints : MonoBehaviour
{
	public static int TotalSkillPoints;
	public static float Agility = 1;
	public static float Dexterity = 1;
	public static float StealthTime = 1;
	public static float EagleEyeTime = 1;
	
	public static int UnspentPoints;
	public static int PointsInBasic;
	public static int PointsInTechnical;
	public static int PointsInExpert;
	public static int PointsInElite;
	
	public static bool UnlockHalfFlip = false;
	public static bool UnlockRolling = false;
	public static bool UnlockStealth = false;
	public static bool UnlockEagleEye = false;
	
	public virtual void  Update ()
	{
		// For example, 2 unspent, 5 Basic and 1 Technical gives 8, and spending a point only moves
		// it between counters.
		TotalSkillPoints = UnspentPoints + PointsInBasic + PointsInTechnical + PointsInExpert + PointsInElite;
	
	
		guiText.text = UnspentPoints.ToString ();
	}
	
	public virtual void  Main ()
	{
	}
}
