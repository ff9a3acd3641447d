using System;
using UnityEngine;

[Serializable]
public class ObjectMover : MonoBehaviour
{
    private int ldirection = 0;

	/// <summary>
	/// Ping-pongs x between -12 and 12 at 6 units per second. ldirection 0 moves right and 1 moves
	/// left.
	/// </summary>
	public virtual void  Update()
	{
		if(transform.position.x < 12 && ldirection == 0)
		{
			// Move the object consistently per frame independent of framerate
			var ptemp = transform.position;
			ptemp.x += 6 * Time.deltaTime;
			transform.position = ptemp;
		}
		else
		{
			// Set before the second check, so the reversal costs no idle frame.
			ldirection = 1;
		}
		
		// Overshoot past a bound is at most 6 * deltaTime, e.g. 0.1 units at 60 fps.
		if(transform.position.x > -12 && ldirection == 1)
		{
			//Move the object consistently per frame independent of framerate
			var ptemp = transform.position;
			ptemp.x -= 6 * Time.deltaTime;
			transform.position = ptemp;
		}
		else
		{
			ldirection = 0;
		}
	}
	
	public virtual void  Main()
	{
	}
}
