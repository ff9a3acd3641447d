/// <summary>
/// Runs an up-and-down lift cycle only while activated is set. The Player entering this trigger
/// sets activated and leaving it clears it, so if the player leaves mid-travel the lift freezes in
/// place and keeps its direction and stop count. Entering also damps the player's Rigidbody to 4, 1
/// and 2, writes 6 into SpecialFollow.altezza and moves this object to layer 0. Leaving restores
/// 17, 0.05, 0.5, altezza 3 and layer 10. Start records the spawn position in startingpos.
/// </summary>
[System.Serializable]
public class LiftMoverTrigger : UnityEngine.MonoBehaviour
{
    private bool activated = false;
    private int ldirection = 0;
    private SpecialFollow CameraMono;
    private UnityEngine.GameObject oplayer, cam;
    private UnityEngine.Rigidbody rplayer;
    private float heightChange = 6.0f;
    private int stopTimer = 0;
    public UnityEngine.Vector3 startingpos;
    public UnityEngine.AudioClip ClangSfx;
    public float ylimitmin;
    public float ylimitmax;
    private float speedstep = 1.5f;
    
    
    public virtual void  Start()
    {
        oplayer = UnityEngine.GameObject.Find("Player");
        rplayer = (UnityEngine.Rigidbody) oplayer.GetComponent(typeof(UnityEngine.Rigidbody));
        cam = UnityEngine.GameObject.Find("Main Camera");
        CameraMono = (SpecialFollow) GetComponent(typeof(SpecialFollow));
        startingpos = new UnityEngine.Vector3(transform.position.x, transform.position.y, transform.position.z);
    }
    
    public virtual void  Update()
    {
        if (activated)
        {
            // With ldirection 0 the lift climbs toward ylimitmax at 1.5 units per second; with 1
            // it descends toward ylimitmin.
            if (ldirection == 0)
                if (transform.position.y < (ylimitmax))
                {
                    UnityEngine.Vector3 pos = transform.position;
                    pos.y += speedstep * UnityEngine.Time.deltaTime;
                    transform.position = pos;
                }
                else
                {
                    // The first stopped frame pauses the loop sound and the second plays ClangSfx
                    // once. stopTimer then counts up to the wait limit, and the loop sound
                    // restarts as the lift reverses.
                    if (stopTimer == 0)
                        audio.Pause();
                    if (stopTimer == 1)
                        audio.PlayOneShot(ClangSfx);
                    stopTimer++;
                    // The top wait is longer than the bottom one: more than 500 stopped frames
                    // before descending, against more than 150 before climbing again.
                    if (stopTimer > 500)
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
    }
    
    public virtual void  OnTriggerEnter(UnityEngine.Collider col)
    {
        if (col.gameObject == oplayer)
        {
            activated = true;
            rplayer.maxAngularVelocity = 4;
            rplayer.drag = 1.0f;
            rplayer.angularDrag = 2.0f;
            
            SpecialFollow.altezza = heightChange;
            
            gameObject.layer = 0;
        }
    }
    
    public virtual void  OnTriggerExit(UnityEngine.Collider col)
    {
        if (col.gameObject == oplayer)
        {
            gameObject.layer = 10;
            rplayer.maxAngularVelocity = 17;
            rplayer.drag = 0.05f;
            rplayer.angularDrag = 0.5f;
            SpecialFollow.altezza = 3f;
            // Clearing activated makes Update stop moving the lift from the next frame on,
            // wherever it is.
            activated = false;
        }
    }
}
