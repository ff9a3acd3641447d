/// <summary>
/// The script on the "Player" ball: the device tilt steers it, and it ends the level.
/// </summary>
[System.Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.Rigidbody))]
public class RigidController : UnityEngine.MonoBehaviour
{
    public static UnityEngine.Vector3 dir = UnityEngine.Vector3.zero;
    public static bool InvertControls = false;
    
    public virtual void  Update()
    {
        // The tilt's x steers along x and its y along z.
        dir = new UnityEngine.Vector3(UnityEngine.Input.acceleration.x, 0, UnityEngine.Input.acceleration.y);
    }
    
    public virtual void  FixedUpdate()
    {
        rigidbody.AddForce(dir);
    }
    
    public virtual void  LevelCompleted()
    {
        rigidbody.velocity = UnityEngine.Vector3.zero;
        UnityEngine.Application.LoadLevel("logoscreen");
    }
}
