/// <summary>
/// Spins its object about the Y axis at rotationspeed degrees per second. While the object named
/// Player is in contact, it switches that player's Rigidbody to 5 max angular velocity, 0.5 drag
/// and 1 angular drag, and writes 6 into SpecialFollow.altezza. Leaving contact restores 17, 0.05,
/// 0.5 and altezza 3. Start has to run before any collision so the player references are set.
/// Visibility switches the component on and off, except on an object named UFOsel, which keeps
/// spinning off screen.
/// </summary>
[System.Serializable]
public class Carousel : UnityEngine.MonoBehaviour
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
            SpecialFollow.altezza = 3f;			
            rplayer.maxAngularVelocity = 17;
            rplayer.drag = 0.05f;
            rplayer.angularDrag = 0.5f;
        }
    }
    
    public virtual void  OnBecameVisible()
    {
        enabled = true;
    }
    
    public virtual void  OnBecameInvisible()
    {
        if (transform.name != "UFOsel")
            enabled = false;
    }
}
