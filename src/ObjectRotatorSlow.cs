/*
 * Turns the object about its Y axis at degreesTime degrees per second, stopping while it is off
 * screen.
 */
using System;
using UnityEngine;

[Serializable]
public class ObjectRotatorSlow : MonoBehaviour
{
    public int degreesTime = 30;

	public virtual void  Update()
	{
		transform.Rotate(0, degreesTime * Time.deltaTime, 0);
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
