/// <summary>
/// Shows a warning balloon and plays a sound when the object named Player enters this trigger, then
/// blocks repeats until a frame counter runs out. Awake picks the balloon's GUITexture by looking
/// up a scene object whose name depends on dangerType, so that object must exist when Awake runs.
/// OnTriggerEnter starts the counter and Update advances it once per frame, hiding the balloon near
/// frame 50 and rearming after frame 500. Reset, run in the editor, adds a BoxCollider if none
/// exists and marks the collider as a trigger.
/// </summary>
[System.Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.BoxCollider))]
[UnityEngine.AddComponentMenu("Third Person Props/DangerTrigger")]
public class DangerTrigger : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Selects both the editor gizmo icon and the balloon object that Awake looks up.
    /// </summary>
    public DangerType dangerType = DangerType.Hole;
    private int messageTime = 50;
    private UnityEngine.GUITexture guitext;
    public int elapsedTime = 0;
    private int resetTime = 500;
    private UnityEngine.GameObject pl;
    
    public virtual void  OnDrawGizmos()
    {
        switch (dangerType)
        {
            case DangerType.Hole:
                UnityEngine.Gizmos.DrawIcon(transform.position, "fall_ballon");
                break;
            case DangerType.Slope:
                UnityEngine.Gizmos.DrawIcon(transform.position, "slope_balloon");
                break;
            case DangerType.Curve:
                UnityEngine.Gizmos.DrawIcon(transform.position, "curve_ballon");
                break;
            case DangerType.Generico:
                UnityEngine.Gizmos.DrawIcon(transform.position, "generic_ballon");
                break;
        }
    }
    
    public virtual void  Awake()
    {
        UnityEngine.GameObject balloon = null;
        pl = UnityEngine.GameObject.Find("Player");
        GameController gameStatus = (GameController) UnityEngine.Object.FindObjectOfType(typeof(GameController));
        if (! gameStatus)
            UnityEngine.Debug.Log("No link to Game Status");
        audio.volume = GameController.SoundLevel;
        switch (dangerType)
        {
            case DangerType.Hole:
                balloon = UnityEngine.GameObject.Find("BalloonHoleDanger");
                break;
            case DangerType.Slope:
                balloon = UnityEngine.GameObject.Find("BalloonSlopeDanger");
                break;
            case DangerType.Curve:
                balloon = UnityEngine.GameObject.Find("BalloonCurveDanger");
                break;
            case DangerType.Generico:
                balloon = UnityEngine.GameObject.Find("BalloonGenericDanger");
                break;
        }
        
        guitext = (UnityEngine.GUITexture) balloon.GetComponent(typeof(UnityEngine.GUITexture));
    }
    
    public virtual void  OnTriggerEnter(UnityEngine.Collider col)
    {
        if (col.gameObject == pl && elapsedTime == 0)
        {
            guitext.enabled = true;
            audio.Play();
            elapsedTime = 1;
        }
    }
    
    public virtual void  Update()
    {
        if (elapsedTime > 0)
        {
            elapsedTime++;
            // Counting is per frame, not per second. Starting from 1 and adding one each frame,
            // the counter first matches at 49, so the balloon hides after about 48 frames; the
            // matches at 50 and 51 only repeat the hide.
            if (elapsedTime == messageTime || elapsedTime == messageTime + 1 || elapsedTime == messageTime - 1)
                guitext.enabled = false;
            // After 500 frames the counter goes back to 0, and that is what allows OnTriggerEnter
            // to show the balloon again.
            if (elapsedTime > resetTime)
            {
                guitext.enabled = false;
                elapsedTime = 0;
            }
        }
    }
    
    public virtual void  Reset()
    {
        if (transform.collider == null)
            gameObject.AddComponent<UnityEngine.BoxCollider>();
        collider.isTrigger = true;
    }
}

public enum DangerType { Hole = 0, Slope = 1, Curve = 2, Generico = 3 }
