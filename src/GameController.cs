/// <summary>
/// The script on "GameControllerObj": the device class and the GUI scale, worked out from the screen,
/// the settings that the menu writes, and the link to OpenFeint.
/// </summary>
[System.Serializable]
public class GameController : UnityEngine.MonoBehaviour
{
    public static bool oniPad;
    public static bool fourthGen;
    public static float multipw = 1;
    public static float multiph = 1;
    public static OpenFeint openFeint = new OpenFeint();
    public static int forceFeedbackEnabled = 0;
    public static float SoundLevel = 1.0f;
    
    public virtual void  Awake()
    {
        // The GUI's pixel figures are for a 480x320 screen. Tablets are 1024 and wider; the
        // high-resolution phones are 800 up to 1024 wide.
        multipw = UnityEngine.Screen.width / 480.0f;
        multiph = UnityEngine.Screen.height / 320.0f;
        oniPad = UnityEngine.Screen.width >= 1024;
        fourthGen = UnityEngine.Screen.width >= 800 && !oniPad;
    }
}
