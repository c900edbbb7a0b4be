/*
 * Places the target at one of four fixed spots for the current map, picked at random on start.
 * BackGround.RandomMap picks the map routine for values 0, 1 and 2; any other value leaves the
 * position unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class Target : MonoBehaviour
{
	public virtual void Start()
	{
		if (BackGround.RandomMap == 0)
		{
			this.MontrealRandomTarget();
		}
		if (BackGround.RandomMap == 1)
		{
			this.MadridRandomTarget();
		}
		if (BackGround.RandomMap == 2)
		{
			this.NewYorkRandomTarget();
		}
	}
	
	public virtual void MontrealRandomTarget()
	{
		// With int arguments Random.Range excludes the upper bound, so choice is 0 to 3 and each
		// value maps to one spot.
		int choice = UnityEngine.Random.Range(0, 4);
		if (choice == 0)
		{
			this.SetPosition(0.5f, 0.5f);
		}
		if (choice == 1)
		{
			this.SetPosition(0.71f, 0.68f);
		}
		if (choice == 2)
		{
			this.SetPosition(0.04f, 0.56f);
		}
		if (choice == 3)
		{
			this.SetPosition(0.413f, 0.63f);
		}
	}
	
	public virtual void MadridRandomTarget()
	{
		int choice = UnityEngine.Random.Range(0, 4);
		if (choice == 0)
		{
			this.SetPosition(0.84f, 0.5f);
		}
		if (choice == 1)
		{
			this.SetPosition(0.47f, 0.5f);
		}
		if (choice == 2)
		{
			this.SetPosition(0.21f, 0.43f);
		}
		if (choice == 3)
		{
			this.SetPosition(0.51f, 0.7f);
		}
	}
	
	public virtual void NewYorkRandomTarget()
	{
		int choice = UnityEngine.Random.Range(0, 4);
		if (choice == 0)
		{
			this.SetPosition(0.846f, 0.543f);
		}
		if (choice == 1)
		{
			this.SetPosition(0.284f, 0.426f);
		}
		if (choice == 2)
		{
			this.SetPosition(0.6f, 0.68f);
		}
		if (choice == 3)
		{
			this.SetPosition(-0.02f, 0.595f);
		}
	}
	
	/// <summary>
	/// Changes only x and y and keeps the existing z. Position is read again before y is set, so
	/// the x just written is kept.
	/// </summary>
	private void SetPosition(float x, float y)
	{
		Vector3 position = this.transform.position;
		position.x = x;
		this.transform.position = position;
		position = this.transform.position;
		position.y = y;
		this.transform.position = position;
	}
}
