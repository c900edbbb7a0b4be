/*
 * Redraws Earnings.TotalEarnings every frame as dollars, with digit grouping and no decimals.
 */
using UnityEngine;

[System.Serializable]
public class Total : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update() => guiText.text = "$" + Earnings.TotalEarnings.ToString("N0");
}
