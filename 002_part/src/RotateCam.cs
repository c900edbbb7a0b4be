/*
 * Spins this object around its local up axis at 10 degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class RotateCam : MonoBehaviour
{
    public virtual void Update() => transform.Rotate(Vector3.up * Time.deltaTime * 10);
}
