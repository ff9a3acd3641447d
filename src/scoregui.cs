/// <summary>
/// Every updateInterval seconds of scaled time, replaces its GUIText with the x and z of the static
/// RigidController.dir. Start disables the component if no GUIText is attached. Update also
/// accumulates a per-frame rate and a frame count, and clears both at each interval.
/// </summary>
[System.Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.GUIText))]
public class scoreGUI : UnityEngine.MonoBehaviour
{
    public float updateInterval = 0.5F;
    
    public UnityEngine.Transform theplayerobj;
    
    private float accum = 0;
    private int frames = 0;
    private float timeleft;
    
    public virtual void  Start()
    {
        if (!guiText)
        {
            UnityEngine.MonoBehaviour.print("Score needs a GUIText component!");
            enabled = false;
            return ;
        }
        timeleft = updateInterval;
    }
    
    public virtual void  Update()
    {
        timeleft -= UnityEngine.Time.deltaTime;
        accum += UnityEngine.Time.timeScale / UnityEngine.Time.deltaTime;
        ++frames;
        // theplayerobj has to be set before Update runs, because GetComponent is called on it
        // every frame.
        ThirdPersonStatus playerscript = (ThirdPersonStatus) theplayerobj.GetComponent(typeof(ThirdPersonStatus));
        
        // Interval ended - update GUI text and start new interval
        if (timeleft <= 0.0)
        {
            RigidController controllerScript = (RigidController) UnityEngine.GameObject.Find("Player").GetComponent(typeof(RigidController));
        
            guiText.text = "x: " + RigidController.dir.x + " | z:"+ RigidController.dir.z;
        
            // The timer is reloaded rather than having the leftover time added back, so any
            // overshoot below zero is dropped; for example, a remainder of -0.01 still restarts at
            // 0.5.
            timeleft = updateInterval;
            accum = 0;
            frames = 0;
        }
        
    }
}
