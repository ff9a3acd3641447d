/// <summary>
/// While the Player is inside this trigger, writes heightChange and distanceChange into the static
/// SpecialFollow.altezza and SpecialFollow.distanza; leaving sets them to 2 and 0. Awake looks up
/// the Player by name, so it must exist by then for the checks to match. Reset, run in the editor,
/// adds a BoxCollider when none exists and makes the collider a trigger.
/// </summary>
[System.Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.BoxCollider))]
[UnityEngine.AddComponentMenu("Camera-Control/CameraTrigger")]
public class MillCameraTrigger : UnityEngine.MonoBehaviour
{
    private SpecialFollow CameraMono;
    private UnityEngine.GameObject pl, cam;
    public float heightChange = 3.0f;
    public float distanceChange = 5.0f;
    public virtual void  Awake()
    {
        pl = UnityEngine.GameObject.Find("Player");
        cam = UnityEngine.GameObject.Find("Main Camera");
        CameraMono = (SpecialFollow) GetComponent(typeof(SpecialFollow));
    }
    
    public virtual void  OnTriggerEnter(UnityEngine.Collider col)
    {
        if (col.gameObject == pl)
        {
            SpecialFollow.altezza = heightChange;
            SpecialFollow.distanza = distanceChange;
        }
    }
    
    public virtual void  OnTriggerExit(UnityEngine.Collider col)
    {
        if (col.gameObject == pl)
        {
            SpecialFollow.altezza = 2f;
            SpecialFollow.distanza = 0;
        }
    }
    
    public virtual void  Reset()
    {
        if (transform.collider == null)
            gameObject.AddComponent<UnityEngine.BoxCollider>();
        collider.isTrigger = true;
    }
}
