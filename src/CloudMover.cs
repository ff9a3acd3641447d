/// <summary>
/// Moves its object back and forth along world X between xlimitmin and xlimitmax at speedstep units
/// per second, with ldirection as the state: 0 moves right, 1 moves left.
/// </summary>
[System.Serializable]
public class CloudMover : UnityEngine.MonoBehaviour
{
    private int ldirection = 0;
    public int xlimitmin = -24;
    public int xlimitmax = 24;
    public int speedstep = 10;
    
    public virtual void  Update()
    {
        // Setting ldirection to 1 at the right limit lets the second check start moving left in
        // the same frame.
        if (transform.position.x < (xlimitmax) && ldirection == 0)
        {
            UnityEngine.Vector3 pos = transform.position;
            pos.x += speedstep * UnityEngine.Time.deltaTime;
            transform.position = pos;
        }
        else
            ldirection = 1;
        if (transform.position.x > (xlimitmin) && ldirection == 1)
        {
            UnityEngine.Vector3 pos = transform.position;
            pos.x -= speedstep * UnityEngine.Time.deltaTime;
            transform.position = pos;
        }
        else
            ldirection = 0;
    }
}
