/*
 * Plays the game's scenes through the engine host and checks one job of the scripts per test. A
 * test loads a scene and sets inputs such as Screen size, Input.acceleration, Time.deltaTime or
 * EngineHost.tap. It advances whole frames with EngineHost.Step and calls engine events such as
 * OnTriggerEnter or OnBecameInvisible by name through Send. Results are read from the scene's
 * objects and from the lists the stubs record: GUI.drawn, Gizmos.icons, AudioSource.playedAtPoint
 * and oneShots. Frame counts are exact, so any change to a script's per-frame speed, delay or
 * timer changes them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One test for each job of the scripts, played through the example's scenes.
public class JobTests : SceneTest
{
    /// <summary>
    /// Gives degrees for a rotation about y alone, which is (0, sin(θ/2), 0, cos(θ/2)), so twice
    /// atan2(y, w) is θ. For 0.3°: y = sin 0.15°, w = cos 0.15°, and atan2 gives 0.15°, so the
    /// result is 0.3. Any x or z part makes the result meaningless.
    /// </summary>
    private static float Yaw(Transform t) { return (float) (2 * System.Math.Atan2(t.rotation.y, t.rotation.w) * 180 / System.Math.PI); }

    [Fact]
    public void SplashFadesInAndOutThenHandsOverToTheMenu()
    {
        EngineHost.Load("splash");
        GameObject plane = GameObject.Find("pureplane"), loadplane = GameObject.Find("loadplane");
        EngineHost.Step();
        Assert.False(plane.active || loadplane.active);
        EngineHost.Step(10);
        Assert.True(plane.active);
        Assert.Equal(0.4f, plane.transform.renderer.material.color.a, 3);
        Assert.False(loadplane.active);
        EngineHost.Step(165);
        Assert.True(loadplane.active);
        Assert.Equal(0.5f, plane.transform.renderer.material.color.a, 3);
        // frames starts at the 176 steps already taken (1 + 10 + 165) and counts each further step
        // while the splash scene is loaded. So 252 means the menu scene takes over on the 252nd
        // frame; had it changed earlier, the loop would not run and frames would stay 176.
        int frames = 176;
        for (; Application.loadedLevelName == "splash"; frames++)
            EngineHost.Step();
        Assert.Equal(252, frames);
        Assert.NotNull(GameObject.Find("IntroScreen"));
    }

    [Fact]
    public void MenuRaisesTheLogoOnTabletsAndSlidesTheButtonsUp()
    {
        // Screen size is static, so it is set before each Load, and the smile's rise is read after
        // one frame. The last pass leaves the 480x320 menu loaded, so the GUI checks below run on
        // that scene.
        foreach ((int width, int height, float rise) in new[] { (1280, 752, 0.75f), (1196, 720, 0.75f), (1024, 600, 0.5f), (1024, 552, 0.2f), (1024, 580, 0.35f), (480, 320, 0f) })
        {
            Screen.width = width;
            Screen.height = height;
            EngineHost.Load("logoscreen");
            float y = GameObject.Find("smile").transform.position.y;
            EngineHost.Step();
            Assert.Equal(y + rise, GameObject.Find("smile").transform.position.y, 3);
        }
        Send("IntroScreen", "StartGUI");
        EngineHost.Step();
        // The first button starts 48 pixels below its resting y of 278 and moves one pixel a
        // frame. It reads 326 after one frame and 326 - 68 = 258 after 68 more, and the further 10
        // frames show it holds at 258.
        Assert.Equal(278 + 48, GUI.drawn[0].y);
        EngineHost.Step(68);
        Assert.Equal(278 - 20, GUI.drawn[0].y);
        EngineHost.Step(10);
        Assert.Equal(278 - 20, GUI.drawn[0].y);
    }

    [Fact]
    public void DashboardButtonOpensTheSocialDashboardOnceTheMenuIsShown()
    {
        Load("logoscreen");
        int launches = GameController.openFeint.dashboardLaunches;
        // Before StartGUI nothing is drawn at all, so this tap can launch nothing; afterwards, a
        // tap at x 200 misses, so the count must not move.
        EngineHost.tap = new Vector2(39, 350);
        EngineHost.Step();
        Assert.Empty(GUI.drawn);
        Send("IntroScreen", "StartGUI");
        EngineHost.tap = new Vector2(200, 350);
        EngineHost.Step();
        Assert.Equal(launches, GameController.openFeint.dashboardLaunches);
        // The rect is read from the previous frame's GUI pass, before the tapped frame is stepped.
        EngineHost.tap = Center(GUI.drawn[0]);
        EngineHost.Step();
        Assert.Equal(launches + 1, GameController.openFeint.dashboardLaunches);
    }

    [Fact]
    public void VibrationSwitchIsSavedOnTheNextGuiPass()
    {
        Load("logoscreen");
        Send("IntroScreen", "StartGUI");
        EngineHost.Step();
        // The frame with the tap flips the toggle, but the saved "ffE" pref and
        // GameController.forceFeedbackEnabled change only on the following frame. So they read 0
        // after that step and 1 after the next; the second tap, with Step(2), brings both back to
        // 0.
        EngineHost.tap = Center(GUI.drawn[1]);
        EngineHost.Step();
        Assert.Equal(0, PlayerPrefs.GetInt("ffE"));
        EngineHost.Step();
        Assert.Equal(1, PlayerPrefs.GetInt("ffE"));
        Assert.Equal(1, GameController.forceFeedbackEnabled);
        EngineHost.tap = Center(GUI.drawn[1]);
        EngineHost.Step(2);
        Assert.Equal(0, PlayerPrefs.GetInt("ffE"));
        Assert.Equal(0, GameController.forceFeedbackEnabled);
    }

    [Fact]
    public void TiltSteersTheBall()
    {
        Load("level");
        Input.acceleration = new Vector3(0.5f, 0.25f, -1);
        EngineHost.Step();
        // Tilt x stays x, tilt y becomes z and tilt z is dropped, so (0.5, 0.25, -1) gives the
        // direction (0.5, 0, 0.25).
        Assert.Equal(new Vector3(0.5f, 0, 0.25f), RigidController.dir);
        Rigidbody ball = Get<Rigidbody>("Player");
        Vector3 velocity = ball.velocity;
        EngineHost.Step();
        // The stub's AddForce adds force × fixedDeltaTime / mass, so one more frame should raise x
        // by 0.5 × 0.02 and z by 0.25 × 0.02. y must not change at all.
        Assert.Equal(velocity.x + 0.5f * 0.02f, ball.velocity.x, 5);
        Assert.Equal(velocity.z + 0.25f * 0.02f, ball.velocity.z, 5);
        Assert.Equal(velocity.y, ball.velocity.y);
    }

    [Fact]
    public void TiltMarkerFollowsTheTiltOnTheHud()
    {
        Load("level");
        Input.acceleration = new Vector3(0.5f, 0.25f, 0);
        EngineHost.Step();
        Rect marker = Get<GUITexture>("TiltMarker").pixelInset;
        // With tilt (0.5, 0.25), the 11 × 11 marker sits at (241, 148). Setting the static
        // InvertControls moves it on the next frame to (225, 100), 16 less in x and 48 less in y.
        Assert.Equal(new[] { 11f, 11f, 241f, 148f }, new[] { marker.width, marker.height, marker.x, marker.y });
        RigidController.InvertControls = true;
        EngineHost.Step();
        marker = Get<GUITexture>("TiltMarker").pixelInset;
        Assert.Equal(new[] { 225f, 100f }, new[] { marker.x, marker.y });
    }

    [Fact]
    public void ReadoutShowsTheTiltEveryHalfSecond()
    {
        Load("level");
        Input.acceleration = new Vector3(0.5f, 0.25f, 0);
        // At the 0.02 s frame time that the sliding test bears out, 20 frames are 0.4 s, before
        // the first readout, and 26 frames are 0.52 s, past the half second.
        EngineHost.Step(20);
        Assert.Equal("", Get<GUIText>("TiltReadout").text);
        EngineHost.Step(6);
        Assert.Equal("x: 0.5 | z:0.25", Get<GUIText>("TiltReadout").text);
    }

    [Fact]
    public void CameraFollowsTheBallAsTheCameraTriggerSays()
    {
        Load("level");
        Transform camera = GameObject.Find("Main Camera").transform;
        GameObject.Find("Player").transform.position = new Vector3(2, 1, 7);
        EngineHost.Step();
        // The camera starts 3 above the ball at the ball's x and z. Inside the mill's trigger it
        // sits 4 above and 5 back in z, giving (2, 5, 2) for a ball at (2, 1, 7). Leaving the
        // trigger sets the static altezza and distanza to 2 and 0.
        Assert.Equal(new Vector3(2, 4, 7), camera.position);
        Send("MillCameraTrigger", "OnTriggerEnter", Get<Collider>("Player"));
        EngineHost.Step();
        Assert.Equal(new Vector3(2, 5, 2), camera.position);
        Send("MillCameraTrigger", "OnTriggerExit", Get<Collider>("Player"));
        Assert.Equal(new[] { 2f, 0f }, new[] { SpecialFollow.altezza, SpecialFollow.distanza });
    }

    [Fact]
    public void RidesSpinAndSlowTheBallWhileItRides()
    {
        Load("level");
        foreach (string ride in new[] { "Carousel", "Mill" })
        {
            Send(ride, "OnCollisionStay", Touch("Player"));
            // Riding sets the four values AssertRolling checks to (5, 0.5, 1, 6), and leaving
            // brings back (17, 0.05, 0.5, 3), the same set that the lifts and platforms restore.
            AssertRolling(5, 0.5f, 1, 6);
            Send(ride, "OnCollisionExit", Touch("Player"));
            AssertRolling(17, 0.05f, 0.5f, 3);
        }
        Transform carousel = GameObject.Find("Carousel").transform, ufo = GameObject.Find("UFOsel").transform, mill = GameObject.Find("Mill").transform;
        Assert.Equal(new[] { 0.3f, 0.3f, 0.3f }, new[] { Yaw(carousel), Yaw(ufo), Yaw(mill) }.Select(a => (float) System.Math.Round(a, 4)));
        foreach (string ride in new[] { "Carousel", "UFOsel", "Mill" })
            Send(ride, "OnBecameInvisible");
        EngineHost.Step(10);
        // After ten frames out of sight, the carousel and mill have not turned. UFOsel keeps
        // turning at 0.3° a frame: 0.3 + 10 × 0.3 = 3.3. Back in sight, the mill turns once more
        // to 0.6° and its particles emit again.
        Assert.Equal(new[] { 0.3f, 3.3f, 0.3f }, new[] { Yaw(carousel), Yaw(ufo), Yaw(mill) }.Select(a => (float) System.Math.Round(a, 4)));
        Assert.False(Get<ParticleEmitter>("MillParticles").emit);
        Send("Mill", "OnBecameVisible");
        EngineHost.Step();
        Assert.Equal(0.6f, Yaw(mill), 4);
        Assert.True(Get<ParticleEmitter>("MillParticles").emit);
    }

    [Fact]
    public void LiftsPauseAndClangAtTheirEndsAndHoldTheBall()
    {
        Load("level");
        LiftMover lift = Get<LiftMover>("Lift");
        Send("Lift", "OnCollisionStay", Touch("Player"));
        AssertRolling(4, 1, 2, 7);
        Assert.Equal(0, lift.gameObject.layer);
        Send("Lift", "OnCollisionExit", Touch("Player"));
        AssertRolling(17, 0.05f, 0.5f, 3);
        Assert.Equal(10, lift.gameObject.layer);
        // The lift climbs 0.01 a frame. Placed at y 2, it is silent for one frame, plays ClangSfx
        // once on the next and stays silent 148 frames more. Then its audio plays again as it
        // steps down to 1.99.
        Assert.Equal(0.01f, lift.transform.position.y, 4);
        lift.transform.position = new Vector3(0, 2, 10);
        EngineHost.Step();
        Assert.False(lift.audio.isPlaying);
        Assert.Empty(lift.audio.oneShots);
        EngineHost.Step();
        Assert.Equal(new[] { lift.ClangSfx }, lift.audio.oneShots);
        EngineHost.Step(148);
        Assert.False(lift.audio.isPlaying);
        EngineHost.Step();
        Assert.True(lift.audio.isPlaying);
        Assert.Equal(1.99f, lift.transform.position.y, 4);

        LiftMoverTrigger triggerLift = Get<LiftMoverTrigger>("TriggerLift");
        // The trigger lift does not move until the ball enters: it stays at y 0 over five frames,
        // then climbs 0.03 a frame. Placed at y 2, it waits 500 frames before its audio plays, and
        // once the ball leaves it stays where it is.
        EngineHost.Step(5);
        Assert.Equal(0, triggerLift.transform.position.y);
        Send("TriggerLift", "OnTriggerEnter", Get<Collider>("Player"));
        AssertRolling(4, 1, 2, 6);
        Assert.Equal(0, triggerLift.gameObject.layer);
        EngineHost.Step();
        Assert.Equal(0.03f, triggerLift.transform.position.y, 4);
        triggerLift.transform.position = new Vector3(10, 2, 10);
        EngineHost.Step(500);
        Assert.False(triggerLift.audio.isPlaying);
        EngineHost.Step();
        Assert.True(triggerLift.audio.isPlaying);
        Send("TriggerLift", "OnTriggerExit", Get<Collider>("Player"));
        AssertRolling(17, 0.05f, 0.5f, 3);
        Assert.Equal(10, triggerLift.gameObject.layer);
        float y = triggerLift.transform.position.y;
        EngineHost.Step(5);
        Assert.Equal(y, triggerLift.transform.position.y);
    }

    [Fact]
    public void SlidingPlatformsGoBackAndForthOrFollowTheTilt()
    {
        Load("level");
        Transform platform = GameObject.Find("SlidingPlatform").transform;
        // The platform slides 0.01 a frame along x and turns back at 2, so it reads 1.99 a frame
        // after being placed there.
        Assert.Equal(0.01f, platform.position.x, 4);
        platform.position = new Vector3(2, 0, 30);
        EngineHost.Step();
        Assert.Equal(1.99f, platform.position.x, 4);
        Send("SlidingPlatform", "OnCollisionStay", Touch("Player"));
        AssertRolling(17, 1, 2, 5);
        Send("SlidingPlatform", "OnCollisionExit", Touch("Player"));
        AssertRolling(17, 0.05f, 0.5f, 3);

        Transform steered = GameObject.Find("SlidingTrigger").transform;
        Input.acceleration = new Vector3(0, 0.5f, 0);
        EngineHost.Step();
        // The steered platform ignores tilt until the ball touches it, then moves 10 × tilt y ×
        // deltaTime a frame. 10 × 0.5 × 0.04 = 0.2, and the 0.1 of a default frame fits a frame
        // time of 0.02 s.
        Assert.Equal(30, steered.position.z);
        Send("SlidingTrigger", "OnCollisionEnter", Touch("Player"));
        EngineHost.Step();
        Assert.Equal(30.1f, steered.position.z, 4);
        Time.deltaTime = 0.04f;
        EngineHost.Step();
        Assert.Equal(30.3f, steered.position.z, 4);
        // Placed at z 32.1, with deltaTime still 0.04, it goes back 0.05 rather than on by 0.2, so
        // past that point the tilt pushes it no further.
        steered.position = new Vector3(10, 0, 32.1f);
        EngineHost.Step();
        Assert.Equal(32.05f, steered.position.z, 4);
        Send("SlidingTrigger", "OnCollisionExit", Touch("Player"));
        EngineHost.Step();
        Assert.Equal(32.05f, steered.position.z, 4);
    }

    [Fact]
    public void SceneryMovesSpinsAndPulses()
    {
        Load("level");
        foreach ((string name, bool alongZ, float limit, float step) in new[] { ("Cloud", false, 24f, 0.2f), ("MovingLight", false, 32f, 0.2f), ("MovingObject", false, 12f, 0.12f), ("MovingObject2", true, 24f, 0.2f) })
        {
            Transform mover = GameObject.Find(name).transform;
            // Right after loading, each mover reads one step from zero: 0.2 or 0.12 along x, or
            // along z for MovingObject2. Set at its limit, each steps back by that amount on the
            // next frame: 24 to 23.8, 32 to 31.8, 12 to 11.88 and 24 to 23.8.
            Assert.Equal(step, alongZ ? mover.position.z : mover.position.x, 4);
            mover.position = alongZ ? new Vector3(mover.position.x, 0, limit) : new Vector3(limit, mover.position.y, mover.position.z);
        }
        EngineHost.Step();
        Assert.Equal(new[] { 23.8f, 31.8f, 11.88f, 23.8f }, new[] { GameObject.Find("Cloud").transform.position.x, GameObject.Find("MovingLight").transform.position.x, GameObject.Find("MovingObject").transform.position.x, GameObject.Find("MovingObject2").transform.position.z }.Select(v => (float) System.Math.Round(v, 4)));

        foreach (string name in new[] { "Rotator", "SlowRotator" })
        {
            Transform rotator = GameObject.Find(name).transform;
            Quaternion turned = rotator.rotation;
            // A rotator out of sight keeps its exact rotation over a frame, and turns again once
            // it is back in sight.
            Send(name, "OnBecameInvisible");
            EngineHost.Step();
            Assert.Equal(turned, rotator.rotation);
            Send(name, "OnBecameVisible");
            EngineHost.Step();
            Assert.NotEqual(turned, rotator.rotation);
        }

        Light fire = Get<Light>("Fire");
        float range = fire.range;
        EngineHost.Step();
        // The fire's range grows 0.5 a frame, and once set to 25 it shrinks by 0.5 instead.
        Assert.Equal(range + 0.5f, fire.range, 4);
        fire.range = 25;
        EngineHost.Step();
        Assert.Equal(24.5f, fire.range, 4);

        // The hammer has counted the 8 frames played so far.
        Rigidbody hammer = Get<Rigidbody>("Hammer");
        // The 0.02 is the fixed step in the stub's AddForce, so the hammer keeps the velocity of
        // one push of 100000 through frame 9999. On frame 10000 it gains a further 25000, for
        // 125000 in all.
        Assert.Equal(100000 / hammer.mass * 0.02f, hammer.velocity.x, 3);
        EngineHost.Step(10000 - 9);
        Assert.Equal(100000 / hammer.mass * 0.02f, hammer.velocity.x, 3);
        EngineHost.Step();
        Assert.Equal(125000 / hammer.mass * 0.02f, hammer.velocity.x, 3);
    }

    [Fact]
    public void PickupsGrantTimeOrHealthAndGoAfterTheirSound()
    {
        Load("level");
        ThirdPersonStatus status = Get<ThirdPersonStatus>("Player");
        Pickup coin = Get<Pickup>("Coin1");
        Send("Coin1", "OnTriggerEnter", Get<Collider>("Player"));
        // Coin1 adds 1 and Coin5 adds 5, giving 6. Each pickup shows its bonus text clone, hides
        // the coin's renderer and plays its sound at the coin's position. Coin1 and its bonus text
        // are still there after 24 frames and gone after 26.
        Assert.Equal(1, status.time);
        Assert.True(Get<GUITexture>("GUItimebonus_1(Clone)").enabled);
        Assert.False(coin.renderer.enabled);
        Assert.Equal(coin.sound, AudioSource.playedAtPoint.Last().Key);
        Assert.Equal(coin.transform.position, AudioSource.playedAtPoint.Last().Value);
        Send("Coin5", "OnTriggerEnter", Get<Collider>("Player"));
        Assert.Equal(6, status.time);
        Assert.True(Get<GUITexture>("GUItimebonus_5(Clone)").enabled);
        EngineHost.Step(24);
        Assert.NotNull(GameObject.Find("Coin1"));
        EngineHost.Step(2);
        Assert.Null(GameObject.Find("Coin1"));
        Assert.Null(GameObject.Find("GUItimebonus_1(Clone)"));

        Send("Health", "OnTriggerEnter", Get<Collider>("Player"));
        Assert.Equal(1, status.health);
        EngineHost.Step();
        Assert.Null(GameObject.Find("Health"));
    }

    [Fact]
    public void DangerTriggersWarnWithTheirTypesBalloon()
    {
        // SoundLevel is static and the source already has volume 0.7 right after Load, so the
        // level must be set before loading.
        GameController.SoundLevel = 0.7f;
        Load("level");
        AudioSource sound = Get<AudioSource>("DangerHole");
        Assert.Equal(0.7f, sound.volume);
        Send("DangerHole", "OnTriggerEnter", Get<Collider>("Player"));
        Assert.True(Get<GUITexture>("BalloonHoleDanger").enabled);
        Assert.True(sound.isPlaying);
        // The balloon stays up for 47 frames and is hidden on the 48th.
        EngineHost.Step(47);
        Assert.True(Get<GUITexture>("BalloonHoleDanger").enabled);
        EngineHost.Step();
        Assert.False(Get<GUITexture>("BalloonHoleDanger").enabled);
        foreach (string type in new[] { "Slope", "Curve", "Generico" })
            Send("Danger" + type, "OnTriggerEnter", Get<Collider>("Player"));
        Assert.True(new[] { "BalloonSlopeDanger", "BalloonCurveDanger", "BalloonGenericDanger" }.All(b => Get<GUITexture>(b).enabled));

        // Gizmos.icons is a static list that only grows, so it is cleared first; the names then
        // come in the order the four dangers are drawn.
        Gizmos.icons.Clear();
        foreach (string type in new[] { "Hole", "Slope", "Curve", "Generico" })
            Send("Danger" + type, "OnDrawGizmos");
        Assert.Equal(new[] { "fall_ballon", "slope_balloon", "curve_ballon", "generic_ballon" }, Gizmos.icons);
    }

    [Fact]
    public void FallingOutPutsTheBallBackAtRest()
    {
        Load("level");
        Rigidbody ball = Get<Rigidbody>("Player");
        ball.transform.position = new Vector3(3, -30, 3);
        ball.velocity = new Vector3(0, -9, 0);
        // Falling out takes effect within the trigger call itself: no frame is stepped before the
        // ball is back at (0, 1, 0) and at rest.
        Send("Fallout", "OnTriggerEnter", Get<Collider>("Player"));
        Assert.Equal(new Vector3(0, 1, 0), ball.transform.position);
        Assert.Equal(Vector3.zero, ball.velocity);
    }

    [Fact]
    public void LevelEndStopsTheBallAndGoesBackToTheMenu()
    {
        Load("level");
        Rigidbody ball = Get<Rigidbody>("Player");
        ball.velocity = new Vector3(1, 0, 1);
        Send("EndLevel", "OnTriggerEnter", Get<Collider>("Player"));
        Assert.Equal(Vector3.zero, ball.velocity);
        EngineHost.Step();
        Assert.Equal("logoscreen", Application.loadedLevelName);
    }

    [Fact]
    public void PinsFallWhenHitDropsLandAndThePolicePropStays()
    {
        Load("level");
        Rigidbody pin = Get<Rigidbody>("Pin");
        int played = AudioSource.playedAtPoint.Count;
        // The first touch frees the pin and plays one sound at a point. Entering while its
        // DroppableMover is enabled plays nothing, and two entries while it is disabled add just
        // one more sound.
        Send("Pin", "OnCollisionEnter", Touch("Player"));
        Assert.False(pin.isKinematic);
        Assert.Equal(played + 1, AudioSource.playedAtPoint.Count);
        DroppableMover drop = Get<DroppableMover>("Pin");
        drop.enabled = true;
        Send("Pin", "OnTriggerEnter", Get<Collider>("Player"));
        Assert.Equal(played + 1, AudioSource.playedAtPoint.Count);
        drop.enabled = false;
        Send("Pin", "OnTriggerEnter", Get<Collider>("Player"));
        Send("Pin", "OnTriggerEnter", Get<Collider>("Player"));
        Assert.Equal(played + 2, AudioSource.playedAtPoint.Count);

        // After Bounce with (1, 4, 0), one frame moves x by 1 × 0.02. Within 200 frames the drop
        // has disabled itself, with y between 0.25 and 0.75.
        drop.Bounce(new Vector3(1, 4, 0));
        drop.enabled = true;
        EngineHost.Step();
        Assert.Equal(3.826f, pin.transform.position.y, 4);
        Assert.Equal(0.02f, pin.transform.position.x, 4);
        EngineHost.Step(200);
        Assert.False(drop.enabled);
        Assert.InRange(pin.transform.position.y - 0.75f, -0.5f, 0);

        Assert.True(Get<Rigidbody>("Police").isKinematic);
    }

    [Fact]
    public void EditorResetAddsTheMissingColliderAsTriggerOrSolid()
    {
        Load("level");
        (string prop, System.Type collider, bool trigger)[] props = { ("Coin1", typeof(SphereCollider), true), ("DangerHole", typeof(BoxCollider), true), ("Fallout", typeof(BoxCollider), true), ("MillCameraTrigger", typeof(BoxCollider), true), ("Pin", typeof(BoxCollider), false), ("Police", typeof(SphereCollider), false) };
        foreach (var p in props)
            Object.Destroy(Get<Collider>(p.prop));
        // Destroy only queues removal until the end of a frame, so one Step must run before
        // checking that no Collider is left. Reset then adds the right collider type, as a trigger
        // for the pickup, dangers and camera trigger, and solid for the pin and the police prop.
        EngineHost.Step();
        foreach (var p in props)
        {
            Assert.Null(GameObject.Find(p.prop).GetComponent(typeof(Collider)));
            Send(p.prop, "Reset");
            Assert.IsType(p.collider, Get<Collider>(p.prop));
            Assert.Equal(p.trigger, Get<Collider>(p.prop).isTrigger);
        }
    }
}
