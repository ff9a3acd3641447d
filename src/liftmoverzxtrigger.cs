/// <summary>
/// While the Player is in contact, moves its object along world X (movaxis 0) or Z (any other
/// value) by the static RigidController.dir, scaled by speedstep and frame time. OnCollisionEnter
/// and OnCollisionExit set and clear that contact flag. Inside limitmin to limitmax the platform
/// follows the player's steering; outside that range it is nudged back by 0.05 per frame, whatever
/// dir is. startingpos stores the position at Start.
/// </summary>
[System.Serializable]
public class LiftMoverZXtrigger : UnityEngine.MonoBehaviour
{
    private bool activated = false;
    private SpecialFollow CameraMono;
    private UnityEngine.GameObject oplayer, cam;
    private RigidController ocplayer;
    private UnityEngine.Rigidbody rplayer;
    private float heightChange = 5.0f;
    public int movaxis;
    public UnityEngine.Vector3 startingpos;
    public float limitmin;
    public float limitmax;
    public float speedstep = 10.0f;
    
    public virtual void  Start()
    {
        oplayer = UnityEngine.GameObject.Find("Player");
        ocplayer = (RigidController) oplayer.GetComponent(typeof(RigidController));
        rplayer = (UnityEngine.Rigidbody) oplayer.GetComponent(typeof(UnityEngine.Rigidbody));
        cam = UnityEngine.GameObject.Find("Main Camera");
        CameraMono = (SpecialFollow) GetComponent(typeof(SpecialFollow));
        startingpos = new UnityEngine.Vector3(transform.position.x, transform.position.y, transform.position.z);
    }
    
    public virtual void  Awake()
    {
    }
    public virtual void  Update()
    {
        if (activated)
            if (movaxis == 0)
            {
                // Both bounds are inclusive. Inside the range the move is applied and the method
                // returns, so the correction below runs only when the position is already outside
                // the range.
                if (transform.position.x >= limitmin)
                    if (transform.position.x <= limitmax)
                    {
                        // Scaled by the frame's time, so with speedstep 10 and dir.x 1 it moves 10 per second.
                        UnityEngine.Vector3 pos = transform.position;
                        pos.x += RigidController.dir.x * speedstep * UnityEngine.Time.deltaTime;
                        transform.position = pos;
                        return ;
                    }
                // The correction is a fixed 0.05 per frame and is not scaled by frame time. For
                // example, a platform 0.3 below limitmin gets back in about 6 frames, and then the
                // steered branch above takes over again.
                if (transform.position.x < limitmin)
                {
                    UnityEngine.Vector3 pos = transform.position;
                    pos.x += 0.05f;
                    transform.position = pos;
                }
                if (transform.position.x > limitmax)
                {
                    UnityEngine.Vector3 pos = transform.position;
                    pos.x -= 0.05f;
                    transform.position = pos;
                }
            }
            else
            {
                if (transform.position.z >= limitmin)
                    if (transform.position.z <= limitmax)
                    {
                        UnityEngine.Vector3 pos = transform.position;
                        pos.z += RigidController.dir.z * speedstep * UnityEngine.Time.deltaTime;
                        transform.position = pos;
                        return ;
                    }
                if (transform.position.z < limitmin)
                {
                    UnityEngine.Vector3 pos = transform.position;
                    pos.z += 0.05f;
                    transform.position = pos;
                }
                if (transform.position.z > limitmax)
                {
                    UnityEngine.Vector3 pos = transform.position;
                    pos.z -= 0.05f;
                    transform.position = pos;
                }
            }
    }
    
    /// <summary>
    /// These are collision callbacks, not trigger callbacks, so activated follows physical contact
    /// with the Player object only.
    /// </summary>
    public virtual void  OnCollisionEnter(UnityEngine.Collision col)
    {
        if (col.gameObject == oplayer)
            activated = true;
    }
    
    public virtual void  OnCollisionExit(UnityEngine.Collision col)
    {
        if (col.gameObject == oplayer)
            activated = false;
    }
}
