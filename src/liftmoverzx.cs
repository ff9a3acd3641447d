/// <summary>
/// Moves its object back and forth at 0.5 units per second between limitmin and limitmax. It runs
/// along world X when movaxis is 0 and along world Z for any other value, and reverses at each
/// limit without stopping. While the Player touches it, the player's Rigidbody gets 1 drag and 2
/// angular drag and SpecialFollow.altezza becomes 5. Leaving contact restores 0.05, 0.5 and altezza
/// 3; max angular velocity is left as it is.
/// </summary>
[System.Serializable]
public class LiftMoverZX : UnityEngine.MonoBehaviour
{
    private int ldirection = 0;
    private SpecialFollow CameraMono;
    private UnityEngine.GameObject oplayer, cam;
    private UnityEngine.Rigidbody rplayer;
    private float heightChange = 5.0f;
    public int movaxis;
    public float limitmin;
    public float limitmax;
    private float speedstep = 0.5f;
    
    public virtual void  Start()
    {
        oplayer = UnityEngine.GameObject.Find("Player");
        rplayer = (UnityEngine.Rigidbody) oplayer.GetComponent(typeof(UnityEngine.Rigidbody));
        cam = UnityEngine.GameObject.Find("Main Camera");
        CameraMono = (SpecialFollow) GetComponent(typeof(SpecialFollow));
    }
    
    public virtual void  Update()
    {
        // movaxis is read every frame, so changing it at runtime switches the axis, while
        // ldirection carries over from one axis to the other.
        if (movaxis == 0)
        {
            // At limitmax, the flip to 1 is seen by the second check, which already steps back in
            // the same frame. At limitmin, the flip to 0 happens after the first check, so that
            // frame does not move.
            if (ldirection == 0)
                if (transform.position.x < (limitmax))
                {
                    UnityEngine.Vector3 pos = transform.position;
                    pos.x += speedstep * UnityEngine.Time.deltaTime;
                    transform.position = pos;
                }
                else
                    ldirection = 1;
            if (ldirection == 1)
                if (transform.position.x > (limitmin))
                {
                    UnityEngine.Vector3 pos = transform.position;
                    pos.x -= speedstep * UnityEngine.Time.deltaTime;
                    transform.position = pos;
                }
                else
                    ldirection = 0;
        }
        else
        {
            if (ldirection == 0)
                if (transform.position.z < (limitmax))
                {
                    UnityEngine.Vector3 pos = transform.position;
                    pos.z += speedstep * UnityEngine.Time.deltaTime;
                    transform.position = pos;
                }
                else
                    ldirection = 1;
            if (ldirection == 1)
                if (transform.position.z > (limitmin))
                {
                    UnityEngine.Vector3 pos = transform.position;
                    pos.z -= speedstep * UnityEngine.Time.deltaTime;
                    transform.position = pos;
                }
                else
                    ldirection = 0;
        }
    }
    
    public virtual void  OnCollisionStay(UnityEngine.Collision col)
    {
        if (col.gameObject == oplayer)
        {
            rplayer.drag = 1.0f;
            rplayer.angularDrag = 2.0f;
            
            SpecialFollow.altezza = heightChange;
        }
    }
    
    public virtual void  OnCollisionExit(UnityEngine.Collision col)
    {
        if (col.gameObject == oplayer)
        {
            rplayer.drag = 0.05f;
            rplayer.angularDrag = 0.5f;
            SpecialFollow.altezza = 3f;
        }
    }
}
