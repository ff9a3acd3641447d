// The game's scenes, built in code as Unity's scene files would hold them: GameObjects that carry the
// src/ scripts, with the names that the scripts look up and the inspector values that they need.
// The example and the tests load them through the engine stand-in.
using UnityEngine;

/// <summary>
/// Each builder runs inside FinishLoad, after every old object is destroyed, so the objects it
/// creates are the whole scene.
/// </summary>
public static class Scenes
{
    // The layer of the floor that a dropped prop lands on.
    public const int FloorLayer = 9;

    /// <summary>
    /// Must run before any EngineHost.Load, which looks builders up by these names.
    /// </summary>
    public static void Register()
    {
        EngineHost.RegisterScene("splash", Splash);
        EngineHost.RegisterScene("logoscreen", LogoScreen);
        EngineHost.RegisterScene("level", Level);
    }

    /// <summary>
    /// The component of type T on the object found by name. Program's fall-out check compares the
    /// result with null.
    /// </summary>
    public static T Get<T>(string name) where T : Component
    {
        return (T) GameObject.Find(name).GetComponent(typeof(T));
    }

    /// <summary>
    /// Returns the added component, so callers can set its inspector values at once.
    /// </summary>
    private static T Add<T>(string name, float x, float y, float z) where T : Component
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, y, z);
        return go.AddComponent<T>();
    }

    /// <summary>
    /// Only a name and a length. The length sets how long a sound takes, for example the coin's 0.5
    /// s.
    /// </summary>
    private static AudioClip Clip(string name, float length)
    {
        AudioClip clip = new AudioClip();
        clip.name = name;
        clip.length = length;
        return clip;
    }

    // The loop sound of a lift, playing from the start.
    private static void LoopSound(Component lift)
    {
        // Started while the scene is built, so isPlaying is already true before the first frame.
        lift.gameObject.AddComponent<AudioSource>().Play();
    }

    private static void Splash()
    {
        Add<Renderer>("pureplane", 0, 0, 0);
        Add<Renderer>("loadplane", 0, 0, 0);
        Add<startup>("Startup", 0, 0, 0);
    }

    private static void LogoScreen()
    {
        Add<GameController>("GameControllerObj", 0, 0, 0);
        Add<Renderer>("smile", 0, 1, 0);
        // An empty skin: the menu needs the field set, not any style from it.
        Add<IntroScreenLightMover>("IntroScreen", 0, 0, 0).ipadskin = new GUISkin();
    }

    private static void Level()
    {
        // Each scene needs its own controller, since loading destroys every object; Awake then
        // works out the scale again.
        Add<GameController>("GameControllerObj", 0, 0, 0);
        // The spot where ThirdPersonStatus.Start records the ball, so a fall-out should put it
        // back at (0, 1, 0).
        Rigidbody ball = Add<Rigidbody>("Player", 0, 1, 0);
        ball.maxAngularVelocity = 17;
        ball.drag = 0.05f;
        ball.angularDrag = 0.5f;
        ball.gameObject.AddComponent<SphereCollider>();
        ball.gameObject.AddComponent<RigidController>();
        ball.gameObject.AddComponent<ThirdPersonStatus>();
        Add<SpecialFollow>("Main Camera", 0, 4, 0);
        Add<levelXZGUI>("TiltMarker", 0, 0, 0);
        Add<scoreGUI>("TiltReadout", 0, 0, 0).theplayerobj = ball.transform;
        foreach (string name in new[] { "BalloonHoleDanger", "BalloonSlopeDanger", "BalloonCurveDanger", "BalloonGenericDanger", "GUItimebonus_1", "GUItimebonus_5" })
            Add<GUITexture>(name, 0, 0, 0).enabled = false;

        Add<Carousel>("Carousel", 10, 0, 0);
        Add<Carousel>("UFOsel", 20, 0, 0);
        MillController mill = Add<MillController>("Mill", 30, 0, 0);
        Add<ParticleEmitter>("MillParticles", 30, 2, 0).transform.parent = mill.transform;
        // The height the camera trigger works with while the ball is near the mill.
        Add<MillCameraTrigger>("MillCameraTrigger", 30, 0, 5).heightChange = 4;

        LiftMover lift = Add<LiftMover>("Lift", 0, 0, 10);
        // The lift starts at y 0 and has its top at 2.
        lift.ylimitmax = 2;
        lift.ClangSfx = Clip("clang", 0.5f);
        LoopSound(lift);
        LiftMoverTrigger triggerLift = Add<LiftMoverTrigger>("TriggerLift", 10, 0, 10);
        triggerLift.ylimitmax = 2;
        triggerLift.ClangSfx = lift.ClangSfx;
        LoopSound(triggerLift);
        LiftMoverZX platform = Add<LiftMoverZX>("SlidingPlatform", 0, 0, 30);
        platform.limitmin = -2;
        platform.limitmax = 2;
        LiftMoverZXtrigger triggerPlatform = Add<LiftMoverZXtrigger>("SlidingTrigger", 10, 0, 30);
        // Moves along the middle axis, between 28 and 32, around its starting z of 30.
        triggerPlatform.movaxis = 1;
        triggerPlatform.limitmin = 28;
        triggerPlatform.limitmax = 32;

        Add<CloudMover>("Cloud", 0, 20, 0);
        Add<LightMover>("MovingLight", 0, 10, 0);
        Add<ObjectMover>("MovingObject", 0, 0, 40);
        Add<ObjectMover2>("MovingObject2", 10, 0, 0);
        Add<ObjectRotator>("Rotator", 20, 0, 40);
        Add<ObjectRotatorSlow>("SlowRotator", 30, 0, 40);
        Add<Light>("Fire", 40, 0, 40).gameObject.AddComponent<LightFire>();
        Rigidbody hammer = Add<Rigidbody>("Hammer", 50, 0, 40);
        hammer.mass = 1000;
        hammer.gameObject.AddComponent<Hammerover>();

        Pickup coin = Add<Pickup>("Coin1", 0, 1, 50);
        coin.sound = Clip("coin", 0.5f);
        Pickup coins = Add<Pickup>("Coin5", 5, 1, 50);
        coins.amount = 5;
        coins.sound = coin.sound;
        // No sound is set here, unlike the coins.
        Add<Pickup>("Health", 10, 1, 50).pickupType = PickupType.Health;
        foreach (string name in new[] { "Coin1", "Coin5", "Health" })
            GameObject.Find(name).AddComponent<Renderer>();
        foreach (DangerType type in new[] { DangerType.Hole, DangerType.Slope, DangerType.Curve, DangerType.Generico })
        {
            // Named after the enum value, for example "DangerHole" and "DangerGenerico".
            DangerTrigger danger = Add<DangerTrigger>("Danger" + type, 0, 0, 60);
            danger.dangerType = type;
            danger.gameObject.AddComponent<AudioSource>();
        }

        Add<BoxCollider>("Fallout", 0, -20, 0).gameObject.AddComponent<FalloutDeath>();
        Add<BoxCollider>("EndLevel", 0, 0, 100).gameObject.AddComponent<EndLevelObject>();
        Pincollision pin = Add<Pincollision>("Pin", 0, 3, 70);
        pin.sound = Clip("pin", 0.3f);
        // Kinematic until the ball hits it; DroppableMover stays off until Program starts the
        // drop.
        pin.gameObject.AddComponent<Rigidbody>().isKinematic = true;
        DroppableMover drop = pin.gameObject.AddComponent<DroppableMover>();
        drop.enabled = false;
        drop.collisionMask.value = 1 << FloorLayer;
        // 100 units wide at y -1, under the pin at (0, 3, 70), so a dropped pin has floor to land
        // on.
        BoxCollider floor = Add<BoxCollider>("Floor", 0, -1, 70);
        floor.size = new Vector3(100, 1, 100);
        floor.gameObject.layer = FloorLayer;
        Add<PoliceObject>("Police", 10, 0, 70);
    }
}
