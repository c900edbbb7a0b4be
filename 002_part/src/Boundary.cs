/*
 * Serializable pair of 2D vectors, min and max, editable in the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class Boundary
{
	public Vector2 min;
	public Vector2 max;
}
