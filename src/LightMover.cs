using System;
using UnityEngine;

[Serializable]
public class LightMover : MonoBehaviour
{
    private int ldirection = 0;

	/// <summary>
	/// Ping-pongs x between -32 and 32 at 10 units per second. ldirection 0 moves right and 1 moves
	/// left.
	/// </summary>
	public virtual void  Update()
	{
		if(transform.position.x < 32 && ldirection == 0)
		{
			// Move the object consistently per frame independent of framerate
			var ptemp = transform.position;
			ptemp.x += 10 * Time.deltaTime;
			transform.position = ptemp;
		}
		else
		{
			// Set before the second check, so the object turns and moves back in the same frame.
			ldirection = 1;
		}
		
		// The last step can overshoot a bound by up to 10 * deltaTime, e.g. 0.5 units at 20 fps.
		if(transform.position.x > -32 && ldirection == 1)
		{
			//Move the object consistently per frame independent of framerate
			var ptemp = transform.position;
			ptemp.x -= 10 * Time.deltaTime;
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
