// The start: does the engine's part for the game's scripts through the stand-in in stubs/. It loads the
// splash and plays frames until the menu, taps the menu, then plays the level, tilting the device and
// sending what Unity's physics and renderer would, and prints after each what changed, read back from
// the objects. Arguments (optional): the screen size WxH (480x320) and the tilt x,y (0.5,0.25).
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Holds the tilt that the arguments can change; the three steps in Main must run in order, because
/// Menu works on the scene that Splash ends in, and every check in Level builds on the state left
/// by the check before it.
/// </summary>
public static class Program
{
    /// <summary>
    /// Only x and y are used: RigidController.Update turns the tilt's x into dir.x and its y into
    /// dir.z, so by default the ball is pushed 0.5 along x and 0.25 along z.
    /// </summary>
    private static Vector3 tilt = new Vector3(0.5f, 0.25f, 0);

    public static int Main(string[] args)
    {
        // Later arguments override earlier ones. An argument with neither two 'x' parts nor two
        // ',' parts is ignored; for example "960x640" sets the screen and "0.2,-1" sets the tilt.
        foreach (string arg in args)
        {
            string[] size = arg.Split('x'), xy = arg.Split(',');
            if (size.Length == 2)
            {
                // The size has to be in place before the first frame, since GameController.Awake
                // reads Screen.width and Screen.height to work out multipw, multiph and the device
                // class.
                Screen.width = int.Parse(size[0]);
                Screen.height = int.Parse(size[1]);
            }
            else if (xy.Length == 2)
                tilt = new Vector3(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture), 0);
        }
        // Must come before any EngineHost.Load, because FinishLoad looks up the scene's builder by
        // name.
        Scenes.Register();
        Console.WriteLine("screen " + Screen.width + "x" + Screen.height + ", tilt " + V(tilt));
        Splash();
        Menu();
        Level();
        // The exit code is 0 only when the level end has sent the game back to the menu scene.
        return Application.loadedLevelName == "logoscreen" ? 0 : 1;
    }

    /// <summary>
    /// Up to three decimals in the invariant culture, so the output does not change with the
    /// machine's locale: 1.23456 gives "1.235" and 2.0 gives "2".
    /// </summary>
    private static string F(float value) { return value.ToString("0.###", CultureInfo.InvariantCulture); }

    private static string V(Vector3 v) { return "(" + F(v.x) + ", " + F(v.y) + ", " + F(v.z) + ")"; }

    // The angle, in degrees, of a rotation about one axis.
    private static string Angle(Transform t) { return F((float) (2 * Math.Acos(Math.Min(1, Math.Abs(t.rotation.w))) * 180 / Math.PI)); }

    /// <summary>
    /// Hands a contact, trigger, visibility or editor message straight to the named object, in the
    /// way the engine's physics or renderer would.
    /// </summary>
    private static void Send(string name, string message, object arg) { GameObject.Find(name).SendMessage(message, arg); }

    /// <summary>
    /// The tap lands in the middle of a drawn control: Rect(10, 20, 100, 40) gives (60, 40).
    /// </summary>
    private static Vector2 Center(Rect r) { return new Vector2(r.x + r.width / 2, r.y + r.height / 2); }

    /// <summary>
    /// Plays frames until the startup script asks for another scene.
    /// </summary>
    private static void Splash()
    {
        EngineHost.Load("splash");
        GameObject plane = GameObject.Find("pureplane"), loadplane = GameObject.Find("loadplane");
        // The loop has no frame limit. It ends only when a deferred LoadLevel is completed at the
        // end of a Step and loadedLevelName changes.
        for (int frame = 0; Application.loadedLevelName == "splash"; frame++)
        {
            // Read before Step, because Step advances Time.time by deltaTime (0.02). The printed
            // time is therefore the one the scripts saw, so frame 100 prints 2 s.
            float t = Time.time;
            EngineHost.Step();
            if (frame == 0 || frame == 1 || frame == 10 || frame == 100 || frame == 175 || frame == 200)
                Console.WriteLine(F(t) + " s: pureplane shown " + plane.active + ", alpha " + F(plane.transform.renderer.material.color.a) + ", loadplane shown " + loadplane.active);
            // Checked after Step, so the frame on which the load finished is reported once.
            if (Application.loadedLevelName != "splash")
                Console.WriteLine(F(t) + " s: loaded " + Application.loadedLevelName);
        }
    }

    /// <summary>
    /// Expects the scene that holds "smile" and "IntroScreen", which the splash loads.
    /// </summary>
    private static void Menu()
    {
        // 150 frames at 0.02 s are 3 s, enough to show how far the logo moved.
        float y = GameObject.Find("smile").transform.position.y;
        EngineHost.Step(150);
        Console.WriteLine("smile logo y " + F(y) + " -> " + F(GameObject.Find("smile").transform.position.y));
        // GUI.drawn is cleared at the start of every Step, so this count covers only the last
        // frame's OnGUI.
        Console.WriteLine("before StartGUI: " + GUI.drawn.Count + " controls drawn");
        Send("IntroScreen", "StartGUI", null);
        EngineHost.Step();
        // Relies on the drawing order: the dashboard button is drawn first and the vibration
        // switch second.
        Rect dashboard = GUI.drawn[0], vibration = GUI.drawn[1];
        // Removing the design height 278 scaled by multiph leaves the offset. At 480x320 both
        // scales are 1 and the expected value is -20; at 960x640 it is -40.
        Console.WriteLine("buttons drawn at offset " + F(dashboard.y - 278 * GameController.multiph) + " (-20 x multipw = " + F(-20 * GameController.multipw) + ")");
        // Step clears tap after one frame, so each tap is seen by exactly one GUI pass.
        EngineHost.tap = Center(vibration);
        EngineHost.Step();
        Console.WriteLine("tap on the switch: ffE " + PlayerPrefs.GetInt("ffE") + ", forceFeedbackEnabled " + GameController.forceFeedbackEnabled);
        // One more frame with no tap shows what the next pass does with the stored ffE and the
        // static.
        EngineHost.Step();
        Console.WriteLine("next GUI pass: ffE " + PlayerPrefs.GetInt("ffE") + ", forceFeedbackEnabled " + GameController.forceFeedbackEnabled);
        // A point near the corner, meant to be outside both controls, so the dashboard count
        // should not change.
        EngineHost.tap = new Vector2(1, 1);
        EngineHost.Step();
        Console.WriteLine("tap elsewhere: dashboard launches " + GameController.openFeint.dashboardLaunches);
        EngineHost.tap = Center(dashboard);
        EngineHost.Step();
        Console.WriteLine("tap on the dashboard button: dashboard launches " + GameController.openFeint.dashboardLaunches);
        // Statics outlive a load, because FinishLoad destroys only objects. Clearing this one and
        // reloading shows whether the menu's first pass restores it from the stored ffE.
        GameController.forceFeedbackEnabled = 0;
        // Load finishes at once, outside a frame; the new scripts get Awake and Start on the next
        // Step.
        EngineHost.Load("logoscreen");
        Send("IntroScreen", "StartGUI", null);
        EngineHost.Step();
        Console.WriteLine("menu restarted with ffE 1 stored: forceFeedbackEnabled " + GameController.forceFeedbackEnabled + " after the first pass");
    }

    private static void Level()
    {
        EngineHost.Load("level");
        Rigidbody ball = Scenes.Get<Rigidbody>("Player");
        Collider police = Scenes.Get<Collider>("Police");
        // Set before stepping so that RigidController.Update reads it. FixedUpdate then adds dir
        // as a force on each of the 25 frames, which is 0.5 s.
        Input.acceleration = tilt;
        EngineHost.Step(25);
        Console.WriteLine("dir " + V(RigidController.dir) + ", ball velocity " + V(ball.velocity));
        Rect marker = Scenes.Get<GUITexture>("TiltMarker").pixelInset;
        Console.WriteLine("marker " + F(marker.width) + "x" + F(marker.height) + " at " + F(marker.x) + ", " + F(marker.y));
        // A static, so it is switched back afterwards to leave steering normal for the later
        // checks.
        RigidController.InvertControls = true;
        EngineHost.Step();
        marker = Scenes.Get<GUITexture>("TiltMarker").pixelInset;
        Console.WriteLine("inverted controls: marker at " + F(marker.x) + ", " + F(marker.y));
        RigidController.InvertControls = false;
        Console.WriteLine("readout \"" + Scenes.Get<GUIText>("TiltReadout").text + "\"");

        Console.WriteLine("camera " + V(GameObject.Find("Main Camera").transform.position) + ", ball " + V(ball.transform.position));
        // The police collider is not the ball, so the camera values should stay as they were.
        Send("MillCameraTrigger", "OnTriggerEnter", police);
        Console.WriteLine("another collider enters the camera trigger: altezza " + F(SpecialFollow.altezza) + ", distanza " + F(SpecialFollow.distanza));
        Send("MillCameraTrigger", "OnTriggerEnter", ball.collider);
        // A frame is needed for SpecialFollow.LateUpdate to move the camera with the new altezza.
        EngineHost.Step();
        Console.WriteLine("ball enters the camera trigger: altezza " + F(SpecialFollow.altezza) + ", distanza " + F(SpecialFollow.distanza) + ", camera " + V(GameObject.Find("Main Camera").transform.position));
        Send("MillCameraTrigger", "OnTriggerExit", ball.collider);
        Console.WriteLine("ball leaves: altezza " + F(SpecialFollow.altezza) + ", distanza " + F(SpecialFollow.distanza));

        foreach (string ride in new[] { "Carousel", "Mill" })
        {
            // Each ride gets a stay and then an exit, so Ball shows the values while on it and
            // after leaving.
            Send(ride, "OnCollisionStay", new Collision(ball.gameObject));
            Console.WriteLine("on the " + ride + ": " + Ball(ball));
            Send(ride, "OnCollisionExit", new Collision(ball.gameObject));
            Console.WriteLine("off the " + ride + ": " + Ball(ball));
        }
        string[] rides = { "Carousel", "UFOsel", "Mill" };
        foreach (string ride in rides)
            Send(ride, "OnBecameInvisible", null);
        string before = Angles(rides);
        EngineHost.Step(10);
        Console.WriteLine("off screen, angles " + before + " -> " + Angles(rides) + "; mill particles emit " + Scenes.Get<ParticleEmitter>("MillParticles").emit);
        Send("Mill", "OnBecameVisible", null);
        EngineHost.Step(10);
        Console.WriteLine("mill seen again: angle " + Angles(new[] { "Mill" }) + ", particles emit " + Scenes.Get<ParticleEmitter>("MillParticles").emit);

        Editor();
        Lifts(ball);
        Platforms(ball);
        Scenery();
        Pickups(ball, police);
        Dangers(ball, police);

        // Placed below the fall-out and moving down. The police collider goes first as a control.
        ball.transform.position = new Vector3(3, -30, 3);
        ball.velocity = new Vector3(0, -9, 0);
        Send("Fallout", "OnTriggerEnter", police);
        Console.WriteLine("another collider falls out: police prop still at " + V(police.transform.position));
        Send("Fallout", "OnTriggerEnter", ball.collider);
        Console.WriteLine("ball falls out: back at " + V(ball.transform.position) + ", velocity " + V(ball.velocity));

        // Runs after Pickups, so AudioSource.playedAtPoint already holds the coin sounds when the
        // pin's count is printed.
        Props(ball);

        Send("EndLevel", "OnTriggerEnter", police);
        // A frame with the police collider shows that the scene does not change.
        EngineHost.Step();
        Console.WriteLine("another collider at the level end: scene " + Application.loadedLevelName);
        // A non-zero speed, so the print shows whether reaching the end stops the ball.
        ball.velocity = new Vector3(1, 0, 1);
        Send("EndLevel", "OnTriggerEnter", ball.collider);
        Console.WriteLine("ball at the level end: velocity " + V(ball.velocity));
        // LoadLevel only records the pending level; the scene changes at the end of this Step.
        EngineHost.Step();
        Console.WriteLine("scene " + Application.loadedLevelName);
    }

    /// <summary>
    /// The ball's physics figures plus the camera height, so each contact shows what a ride or
    /// platform changed.
    /// </summary>
    private static string Ball(Rigidbody ball)
    {
        return "maxAngularVelocity " + F(ball.maxAngularVelocity) + ", drag " + F(ball.drag) + ", angularDrag " + F(ball.angularDrag) + ", altezza " + F(SpecialFollow.altezza);
    }

    /// <summary>
    /// Names joined by single spaces with no leading space, for example "Carousel 30 UFOsel 45".
    /// </summary>
    private static string Angles(string[] names)
    {
        string angles = "";
        foreach (string name in names)
            angles += (angles == "" ? "" : " ") + name + " " + Angle(GameObject.Find(name).transform);
        return angles;
    }

    // The editor's Reset on the props, one of them (the fall-out) without its collider.
    private static void Editor()
    {
        // The Step lets the deferred destroy finish before the check.
        UnityEngine.Object.Destroy(Scenes.Get<Collider>("Fallout"));
        EngineHost.Step();
        Console.WriteLine("fall-out without a collider: " + (Scenes.Get<Collider>("Fallout") != null));
        // The print reads each collider's type, so every prop must have a collider after Reset,
        // the fall-out included.
        foreach (string prop in new[] { "Coin1", "DangerHole", "Fallout", "MillCameraTrigger", "Pin", "Police" })
        {
            Send(prop, "Reset", null);
            Collider collider = Scenes.Get<Collider>(prop);
            Console.WriteLine(prop + " after the editor's Reset: " + collider.GetType().Name + ", trigger " + collider.isTrigger);
        }
    }

    private static void Lifts(Rigidbody ball)
    {
        Send("Lift", "OnCollisionStay", new Collision(ball.gameObject));
        Console.WriteLine("on the lift: " + Ball(ball) + ", lift layer " + GameObject.Find("Lift").layer);
        Send("Lift", "OnCollisionExit", new Collision(ball.gameObject));
        Console.WriteLine("off the lift: " + Ball(ball) + ", lift layer " + GameObject.Find("Lift").layer);
        LiftMover lift = Scenes.Get<LiftMover>("Lift");
        // Placing the lift at ylimitmax (2 in the scene) puts it at its top without waiting for it
        // to climb.
        lift.transform.position = new Vector3(0, lift.ylimitmax, 10);
        EngineHost.Step();
        Console.WriteLine("lift at its top: loop playing " + lift.audio.isPlaying + ", clangs " + lift.audio.oneShots.Count);
        EngineHost.Step();
        Console.WriteLine("next frame: clangs " + lift.audio.oneShots.Count);
        // With the two frames before, this makes 151 frames (about 3 s) at the top.
        EngineHost.Step(149);
        Console.WriteLine("151 frames at the top: loop playing " + lift.audio.isPlaying + ", clangs " + lift.audio.oneShots.Count + ", y " + F(lift.transform.position.y));

        LiftMoverTrigger triggerLift = Scenes.Get<LiftMoverTrigger>("TriggerLift");
        // Ten frames without the ball act as a control for the ten with it.
        EngineHost.Step(10);
        Console.WriteLine("trigger lift without the ball: y " + F(triggerLift.transform.position.y));
        Send("TriggerLift", "OnTriggerEnter", ball.collider);
        EngineHost.Step(10);
        Console.WriteLine("ball inside the trigger lift: y " + F(triggerLift.transform.position.y) + ", " + Ball(ball) + ", layer " + triggerLift.gameObject.layer);
        Send("TriggerLift", "OnTriggerExit", ball.collider);
        EngineHost.Step(10);
        Console.WriteLine("ball out: y " + F(triggerLift.transform.position.y) + ", " + Ball(ball) + ", layer " + triggerLift.gameObject.layer);
    }

    private static void Platforms(Rigidbody ball)
    {
        Transform platform = GameObject.Find("SlidingPlatform").transform;
        float x = platform.position.x;
        EngineHost.Step(10);
        Console.WriteLine("sliding platform x " + F(x) + " -> " + F(platform.position.x));
        Send("SlidingPlatform", "OnCollisionStay", new Collision(ball.gameObject));
        Console.WriteLine("on it: " + Ball(ball));
        Send("SlidingPlatform", "OnCollisionExit", new Collision(ball.gameObject));
        Console.WriteLine("off it: " + Ball(ball));
        Transform steered = GameObject.Find("SlidingTrigger").transform;
        float z = steered.position.z;
        Send("SlidingTrigger", "OnCollisionEnter", new Collision(ball.gameObject));
        EngineHost.Step(5);
        // dir.z is printed because the steered platform's move is compared with the tilt; by
        // default dir.z is 0.25, within limits 28 to 32 around z 30.
        Console.WriteLine("ball touches the steered platform, 5 frames with dir.z " + F(RigidController.dir.z) + ": z " + F(z) + " -> " + F(steered.position.z));
        Send("SlidingTrigger", "OnCollisionExit", new Collision(ball.gameObject));
        z = steered.position.z;
        EngineHost.Step(5);
        Console.WriteLine("ball off it: z " + F(z) + " -> " + F(steered.position.z));
    }

    private static void Scenery()
    {
        string[] movers = { "Cloud", "MovingLight", "MovingObject", "MovingObject2" };
        string before = "";
        foreach (string name in movers)
            before += " " + name + " " + V(GameObject.Find(name).transform.position);
        float range = Scenes.Get<Light>("Fire").range;
        // Only the slow rotator is marked unseen; the other rotator stays seen for comparison.
        Send("SlowRotator", "OnBecameInvisible", null);
        EngineHost.Step(10);
        Console.WriteLine("before 10 frames:" + before);
        foreach (string name in movers)
            Console.WriteLine(name + " " + V(GameObject.Find(name).transform.position));
        Console.WriteLine("seen rotator " + Angles(new[] { "Rotator" }) + ", unseen slow rotator " + Angles(new[] { "SlowRotator" }) + "; fire light range " + F(range) + " -> " + F(Scenes.Get<Light>("Fire").range));
        Console.WriteLine("hammer velocity " + V(Scenes.Get<Rigidbody>("Hammer").velocity) + " (mass " + F(Scenes.Get<Rigidbody>("Hammer").mass) + ")");
    }

    private static void Pickups(Rigidbody ball, Collider police)
    {
        ThirdPersonStatus status = Scenes.Get<ThirdPersonStatus>("Player");
        // The police collider first, as a control that should leave time and the coin unchanged.
        Send("Coin1", "OnTriggerEnter", police);
        Console.WriteLine("another collider at a coin: time " + status.time + ", coin shown " + Scenes.Get<Renderer>("Coin1").enabled);
        foreach (string coin in new[] { "Coin1", "Coin5" })
        {
            Renderer shown = Scenes.Get<Renderer>(coin);
            Send(coin, "OnTriggerEnter", ball.collider);
            // A second take shows whether a coin can be collected twice.
            Send(coin, "OnTriggerEnter", ball.collider);
            GameObject bonus = GameObject.Find(coin == "Coin1" ? "GUItimebonus_1(Clone)" : "GUItimebonus_5(Clone)");
            // The last entry of playedAtPoint is the most recent sound, and its Value is where it
            // played.
            Console.WriteLine("ball takes " + coin + " twice: time " + status.time + ", " + bonus.name + " shown " + Scenes.Get<GUITexture>(bonus.name).enabled + ", coin shown " + shown.enabled + ", sounds at " + V(AudioSource.playedAtPoint[AudioSource.playedAtPoint.Count - 1].Value));
        }
        // 26 frames are 0.52 s, just past the 0.5 s coin clip set in Scenes.
        EngineHost.Step(26);
        Console.WriteLine("after the sound's 0.5 s: coins there " + (GameObject.Find("Coin1") != null) + ", bonus clones there " + (GameObject.Find("GUItimebonus_1(Clone)") != null));
        Send("Health", "OnTriggerEnter", ball.collider);
        Console.WriteLine("ball takes health: health " + status.health);
        // Health has no sound, so the next frame shows whether it goes at once.
        EngineHost.Step();
        Console.WriteLine("next frame, with no sound: health pickup there " + (GameObject.Find("Health") != null));
    }

    private static void Dangers(Rigidbody ball, Collider police)
    {
        GUITexture hole = Scenes.Get<GUITexture>("BalloonHoleDanger");
        AudioSource sound = Scenes.Get<AudioSource>("DangerHole");
        Console.WriteLine("warning volume " + F(sound.volume) + " (SoundLevel " + F(GameController.SoundLevel) + ")");
        Send("DangerHole", "OnTriggerEnter", police);
        Console.WriteLine("another collider enters: balloon shown " + hole.enabled);
        Send("DangerHole", "OnTriggerEnter", ball.collider);
        Console.WriteLine("ball enters: hole balloon shown " + hole.enabled + ", sound playing " + sound.isPlaying);
        // 50 frames are 1 s; with the 450 later frames the total is 500 frames, 10 s.
        EngineHost.Step(50);
        Console.WriteLine("50 frames on: balloon shown " + hole.enabled);
        Send("DangerHole", "OnTriggerEnter", ball.collider);
        Console.WriteLine("ball enters again: balloon shown " + hole.enabled);
        EngineHost.Step(450);
        Send("DangerHole", "OnTriggerEnter", ball.collider);
        Console.WriteLine("500 frames on, ball enters again: balloon shown " + hole.enabled);
        foreach (string type in new[] { "Slope", "Curve", "Generic" })
        {
            // The scene names the generic object "DangerGenerico", after its enum value, while its
            // balloon is "BalloonGenericDanger".
            Send("Danger" + (type == "Generic" ? "Generico" : type), "OnTriggerEnter", ball.collider);
            Console.WriteLine(type + " danger: Balloon" + type + "Danger shown " + Scenes.Get<GUITexture>("Balloon" + type + "Danger").enabled);
        }
        foreach (string type in new[] { "Hole", "Slope", "Curve", "Generico" })
            Send("Danger" + type, "OnDrawGizmos", null);
        Console.WriteLine("editor icons: " + string.Join(", ", Gizmos.icons));
    }

    private static void Props(Rigidbody ball)
    {
        Rigidbody pin = Scenes.Get<Rigidbody>("Pin");
        Send("Pin", "OnCollisionEnter", new Collision(ball.gameObject));
        Console.WriteLine("pin hit: kinematic " + pin.isKinematic + ", sounds played " + AudioSource.playedAtPoint.Count);
        Send("Pin", "OnTriggerEnter", ball.collider);
        Send("Pin", "OnTriggerEnter", ball.collider);
        Console.WriteLine("ball in the pin's trigger twice: sounds played " + AudioSource.playedAtPoint.Count);
        DroppableMover drop = Scenes.Get<DroppableMover>("Pin");
        drop.Bounce(new Vector3(1, 4, 0));
        drop.enabled = true;
        // Capped at 499 frames so that a pin that never lands cannot keep the loop running; it
        // prints every 20 frames and on the frame it stops.
        for (int frame = 1; drop.enabled && frame < 500; frame++)
        {
            EngineHost.Step();
            if (frame % 20 == 0 || !drop.enabled)
                Console.WriteLine("dropped pin, frame " + frame + ": drawn at " + V(pin.transform.position) + (drop.enabled ? "" : ", stopped on the floor"));
        }
        Console.WriteLine("police prop kinematic " + Scenes.Get<Rigidbody>("Police").isKinematic);
    }
}
