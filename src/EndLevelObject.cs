/// <summary>
/// Whenever a collider carrying a RigidController enters this trigger, calls its LevelCompleted;
/// other colliders are ignored.
/// </summary>
[System.Serializable]
public class EndLevelObject : UnityEngine.MonoBehaviour
{
    private RigidController playerLinka;
    
    public virtual void  OnTriggerEnter(UnityEngine.Collider col)
    {
        playerLinka = (RigidController) col.GetComponent(typeof(RigidController));
        if (! playerLinka)
            return ;
        playerLinka.LevelCompleted();
    }
}
