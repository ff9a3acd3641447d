/// <summary>
/// Moves its object up and down along world Y between ylimitmin and ylimitmax at 0.5 units per
/// second. At each end it pauses its AudioSource, plays ClangSfx and waits about 150 frames before
/// reversing. While the Player touches it, the player's Rigidbody gets 4 max angular velocity, 1
/// drag and 2 angular drag, SpecialFollow.altezza becomes 7 and this object moves to layer 0.
/// Leaving contact restores 17, 0.05, 0.5, altezza 3 and layer 10.
/// </summary>
[System.Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.BoxCollider))]
public class LiftMover : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// 0 moves up and 1 moves down; the value changes only after the full stop at a limit.
    /// </summary>
    private int ldirection = 0;
    private SpecialFollow CameraMono;
    private UnityEngine.GameObject oplayer, cam;
    private UnityEngine.Rigidbody rplayer;
    private float heightChange = 7.0f;
    /// <summary>
    /// Counts frames spent stopped at the current limit. Both ends share it, and each reversal
    /// resets it to 0.
    /// </summary>
    private int stopTimer = 0;
    public UnityEngine.AudioClip ClangSfx;
    public float ylimitmin;
    public float ylimitmax;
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
        if (ldirection == 0)
            if (transform.position.y < (ylimitmax))
            {
                UnityEngine.Vector3 pos = transform.position;
                pos.y += speedstep * UnityEngine.Time.deltaTime;
                transform.position = pos;
            }
            else
            {
                // On the first stopped frame stopTimer is 0, so the sound pauses; on the second it
                // is 1, so the clang plays once. The wait ends when the counter reaches 151, which
                // restarts the loop sound and flips direction.
                if (stopTimer == 0)
                    audio.Pause();
                if (stopTimer == 1)
                    audio.PlayOneShot(ClangSfx);
                stopTimer++;
                if (stopTimer > 150)
                {
                    stopTimer = 0;
                    audio.Play();
                    ldirection = 1;
                }
            }
        if (ldirection == 1)
            if (transform.position.y > (ylimitmin))
            {
                UnityEngine.Vector3 pos = transform.position;
                pos.y -= speedstep * UnityEngine.Time.deltaTime;
                transform.position = pos;
            }
            else
            {
                if (stopTimer == 0)
                    audio.Pause();
                if (stopTimer == 1)
                    audio.PlayOneShot(ClangSfx);
                stopTimer++;
                if (stopTimer > 150)
                {
                    stopTimer = 0;
                    audio.Play();
                    ldirection = 0;
                }
            }
    }
    
    public virtual void  OnCollisionStay(UnityEngine.Collision col)
    {
        if (col.gameObject == oplayer)
        {
            rplayer.maxAngularVelocity = 4;
            rplayer.drag = 1.0f;
            rplayer.angularDrag = 2.0f;
            
            SpecialFollow.altezza = heightChange;
            
            gameObject.layer = 0;
        }
    }
    
    public virtual void  OnCollisionExit(UnityEngine.Collision col)
    {
        if (col.gameObject == oplayer)
        {
            gameObject.layer = 10;
            rplayer.maxAngularVelocity = 17;
            rplayer.drag = 0.05f;
            rplayer.angularDrag = 0.5f;
            SpecialFollow.altezza = 3f;
        }
    }
}
