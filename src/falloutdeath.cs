/// <summary>
/// Calls FalloutDeath on the ThirdPersonStatus of any collider entering this trigger and ignores
/// colliders without one. Reset adds a BoxCollider if needed and makes the collider a trigger.
/// </summary>
[System.Serializable]
[UnityEngine.AddComponentMenu("Third Person Props/Fallout Death")]
public class FalloutDeath : UnityEngine.MonoBehaviour
{
    public virtual void  OnTriggerEnter(UnityEngine.Collider other)
    {
        ThirdPersonStatus controller = (ThirdPersonStatus) other.GetComponent(typeof(ThirdPersonStatus));
        if (controller)
            controller.FalloutDeath();
    }
    
    public virtual void  Reset()
    {
        if (transform.collider == null)
            gameObject.AddComponent<UnityEngine.BoxCollider>();
        collider.isTrigger = true;
    }
}
