using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as a fresh run of the game would: the example's scenes, a 480x320 screen, no tilt,
// the clock at 0, vibration off and the camera at the platforms' normal height.
public abstract class SceneTest
{
    protected SceneTest()
    {
        Scenes.Register();
        Screen.width = 480;
        Screen.height = 320;
        Input.acceleration = Vector3.zero;
        Time.time = 0;
        Time.deltaTime = 0.02f;
        RigidController.dir = Vector3.zero;
        RigidController.InvertControls = false;
        SpecialFollow.altezza = 3;
        SpecialFollow.distanza = 0;
        PlayerPrefs.SetInt("ffE", 0);
        GameController.forceFeedbackEnabled = 0;
        GameController.SoundLevel = 1;
    }

    // Loads a scene and plays its first frame.
    protected static void Load(string scene)
    {
        EngineHost.Load(scene);
        EngineHost.Step();
    }

    protected static T Get<T>(string name) where T : Component { return Scenes.Get<T>(name); }

    protected static void Send(string name, string message, object arg = null) { GameObject.Find(name).SendMessage(message, arg); }

    protected static Collision Touch(string name) { return new Collision(GameObject.Find(name)); }

    protected static Vector2 Center(Rect r) { return new Vector2(r.x + r.width / 2, r.y + r.height / 2); }

    protected static void AssertRolling(float maxAngularVelocity, float drag, float angularDrag, float altezza)
    {
        Rigidbody ball = Get<Rigidbody>("Player");
        Assert.Equal(new[] { maxAngularVelocity, drag, angularDrag, altezza }, new[] { ball.maxAngularVelocity, ball.drag, ball.angularDrag, SpecialFollow.altezza });
    }
}
