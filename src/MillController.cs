/// <summary>
/// Rotates about Y at rotationspeed degrees per second. While the Player touches it, the player's
/// Rigidbody is damped to 5, 0.5 and 1, and SpecialFollow.altezza becomes 6. On exit these return
/// to 17, 0.05, 0.5 and altezza 3. Start has to fill in the player references before any collision
/// arrives.
/// </summary>
[System.Serializable]
public class MillController : UnityEngine.MonoBehaviour
{
    public int rotationspeed = 15;
    private SpecialFollow CameraMono;
    private UnityEngine.GameObject oplayer, cam;
    private UnityEngine.Rigidbody rplayer;
    private float heightChange = 6.0f;
    
    public virtual void  Start()
    {
        oplayer = UnityEngine.GameObject.Find("Player");
        rplayer = (UnityEngine.Rigidbody) oplayer.GetComponent(typeof(UnityEngine.Rigidbody));
        CameraMono = (SpecialFollow) GetComponent(typeof(SpecialFollow));
    }
    public virtual void  Update()
    {
        this.transform.Rotate(0, rotationspeed * UnityEngine.Time.deltaTime, 0);
    }
    
    public virtual void  OnCollisionStay(UnityEngine.Collision col)
    {
        if (col.gameObject == oplayer)
        {
            rplayer.maxAngularVelocity = 5;
            rplayer.drag = 0.5f;
            rplayer.angularDrag = 1.0f;
            
            SpecialFollow.altezza = heightChange;
        }
    }
    
    public virtual void  OnCollisionExit(UnityEngine.Collision col)
    {
        if (col.gameObject == oplayer)
        {
            rplayer.maxAngularVelocity = 17;
            rplayer.drag = 0.05f;
            rplayer.angularDrag = 0.5f;
            SpecialFollow.altezza = 3f;
        }
    }
    
    public virtual void  OnBecameVisible()
    {
        enabled = true;
        // Visibility also drives the first ParticleEmitter found on this object or its children,
        // so emission and rotation stop together when no camera renders the object and resume when
        // one does.
        UnityEngine.ParticleEmitter emitter = (UnityEngine.ParticleEmitter) transform.GetComponentInChildren(typeof(UnityEngine.ParticleEmitter));
        emitter.emit = true;
    }
    
    public virtual void  OnBecameInvisible()
    {
        UnityEngine.ParticleEmitter emitter = (UnityEngine.ParticleEmitter) transform.GetComponentInChildren(typeof(UnityEngine.ParticleEmitter));
        emitter.emit = false;
        enabled = false;
    }
}
