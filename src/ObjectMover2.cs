using System;
using UnityEngine;

[Serializable]
public class ObjectMover2 : MonoBehaviour
{
    /// <summary>
    /// Keep xlimitmin below xlimitmax, or the direction flips every frame and the object stalls.
    /// </summary>
    public int xlimitmin = -24;
    public int xlimitmax = 24;
    public int speedstep = 10;

    private int ldirection = 0;

	/// <summary>
	/// Ping-pongs along z, not x, despite the field names. speedstep is in units per second.
	/// </summary>
	public virtual void  Update()
	{
		if(transform.position.z < xlimitmax && ldirection == 0)
		{
			// Move the object consistently per frame independent of framerate
			var ptemp = transform.position;
			ptemp.z += speedstep * Time.deltaTime;
			transform.position = ptemp;
		}
		else
		{
			// Flipping here lets the second block move back within the same frame.
			ldirection = 1;
		}
		
		if(transform.position.z > xlimitmin && ldirection == 1)
		{
			//Move the object consistently per frame independent of framerate
			var ptemp = transform.position;
			ptemp.z -= speedstep * Time.deltaTime;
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
