/// <summary>
/// Moves its object under its own gravity after Bounce sets a starting velocity, stepping a private
/// position each frame. The object is drawn 0.75 above that position. Until Bounce copies the
/// transform's position, the private position stays at the origin.
/// </summary>
[System.Serializable]
public class DroppableMover : UnityEngine.MonoBehaviour
{
    public float gravity = 10;
    public UnityEngine.LayerMask collisionMask;
    private UnityEngine.Vector3 velocity = UnityEngine.Vector3.zero;
    private UnityEngine.Vector3 position;
    
    public virtual void  Bounce(UnityEngine.Vector3 force)
    {
        position = transform.position;
        velocity = force;
    }
    
    public virtual void  Update()
    {
        velocity.y -= gravity * UnityEngine.Time.deltaTime;
        UnityEngine.Vector3 move = velocity * UnityEngine.Time.deltaTime;
        float moveDistance = move.magnitude;
        // Casts over exactly this frame's step, so a hit in collisionMask disables the component
        // before the object moves through the surface.
        if (UnityEngine.Physics.Raycast(position, move, moveDistance, collisionMask))
        {
            enabled = false;
        }
        else
        {
            position += move;
            transform.position = new UnityEngine.Vector3(position.x, position.y + 0.75f, position.z);
        }
    }
}
