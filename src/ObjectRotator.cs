/*
 * Spins the object about its Z axis at 90 degrees per second, pausing while no camera sees it.
 */
using System;
using UnityEngine;

[Serializable]
public class ObjectRotator : MonoBehaviour
{

	public virtual void  Update()
	{
		transform.Rotate(0, 0, 90 * Time.deltaTime);
	}
	
	public virtual void  OnBecameVisible()
	{
		enabled = true;
	}
	
	public virtual void  OnBecameInvisible()
	{
		enabled = false;
	}
	
	public virtual void  Main()
	{
	}
}
