/// <summary>
/// Pulses its Light's range between about 5 and 25 at 25 units per second, taking 0.8 seconds each
/// way; ldirection 0 grows the range and 1 shrinks it.
/// </summary>
[System.Serializable]
public class LightFire : UnityEngine.MonoBehaviour
{
    private int ldirection = 0;
    
    public virtual void  Update()
    {
        if (light.range < 25 && ldirection == 0)
            light.range += 25 * UnityEngine.Time.deltaTime;
        else
            ldirection = 1;
        if (light.range > 5 && ldirection == 1)
            light.range -= 25 * UnityEngine.Time.deltaTime;
        else
            ldirection = 0;
    }
}
