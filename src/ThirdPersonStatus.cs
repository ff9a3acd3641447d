/// <summary>
/// The player ball's state: health and time, which pickups raise, and the fall-out reset.
/// </summary>
[System.Serializable]
public class ThirdPersonStatus : UnityEngine.MonoBehaviour
{
    public int health = 0;
    public int time = 0;
    private UnityEngine.Vector3 startPosition;
    
    public virtual void  Start()
    {
        startPosition = transform.position;
    }
    
    public virtual void  AddHealth(int amount)
    {
        health += amount;
    }
    
    public virtual void  GiveTime(int amount)
    {
        time += amount;
    }
    
    /// <summary>
    /// Puts the ball back where it stood at Start, at rest.
    /// </summary>
    public virtual void  FalloutDeath()
    {
        transform.position = startPosition;
        rigidbody.velocity = UnityEngine.Vector3.zero;
    }
}
