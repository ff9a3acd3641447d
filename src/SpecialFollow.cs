/// <summary>
/// The script on "Main Camera": it stays altezza above and distanza behind the "Player". The
/// platforms and camera triggers set both.
/// </summary>
[System.Serializable]
public class SpecialFollow : UnityEngine.MonoBehaviour
{
    public static float altezza = 3f;
    public static float distanza = 0;
    private UnityEngine.Transform target;
    
    public virtual void  Start()
    {
        target = UnityEngine.GameObject.Find("Player").transform;
    }
    
    public virtual void  LateUpdate()
    {
        transform.position = new UnityEngine.Vector3(target.position.x, target.position.y + altezza, target.position.z - distanza);
    }
}
