/// <summary>
/// Pushes its Rigidbody along world +X with a force of 100000 in Awake, then 25000 more every 10000
/// frames, counted in frames rather than seconds.
/// </summary>
[System.Serializable]
public class Hammerover : UnityEngine.MonoBehaviour
{
    private int counter = 0;
    
    public virtual void  Awake()
    {
        rigidbody.AddForce(UnityEngine.Vector3.right*100000);
    }
    
    public virtual void  Update()
    {
        counter++;
        if (counter == 10000)
        {
            rigidbody.AddForce(UnityEngine.Vector3.right*25000);
            counter = 0;
        }
    }
}
