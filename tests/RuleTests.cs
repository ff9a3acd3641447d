/*
 * Tests the game's rules by driving its scenes through the SceneTest helpers. Each test sets
 * static engine input (screen size, tilt, stored prefs or layers) before Load, because Load plays
 * the scene's first frame at once. It then sends messages straight to named objects, steps the
 * host and asserts on static game fields and component state. The base constructor resets that
 * shared state, so no test depends on another's leftovers.
 */
using UnityEngine;
using Xunit;

// The rules and error paths that the jobs rest on.
public class RuleTests : SceneTest
{
    [Fact]
    public void DeviceClassScaleAndMarkerSizeFollowTheScreenWidth()
    {
        // Each pair of widths brackets a class boundary: 799 against 800 and 1023 against 1024.
        // For example, 800x480 expects the middle class, a marker of 17 and scales of 800/480 ≈
        // 1.667 and 480/320 = 1.5.
        foreach ((int width, int height, bool tablet, bool phoneHd, float marker) in new[] { (480, 320, false, false, 11f), (799, 480, false, false, 11f), (800, 480, false, true, 17f), (1023, 600, false, true, 17f), (1024, 768, true, false, 21f) })
        {
            // The size is set before each reload, so every case is checked against values computed
            // for that size.
            Screen.width = width;
            Screen.height = height;
            Load("level");
            Assert.Equal((tablet, phoneHd), (GameController.oniPad, GameController.fourthGen));
            Assert.Equal((width / 480f, height / 320f), (GameController.multipw, GameController.multiph));
            Rect inset = Get<GUITexture>("TiltMarker").pixelInset;
            Assert.Equal((marker, marker), (inset.width, inset.height));
        }
    }

    [Fact]
    public void ScreenSizesThatNoBranchListsLeaveTheMarkerAndLogoWhereTheyWere()
    {
        // At 1024x700 the marker's x is expected to be 209 scaled by 1024/480, about 445.87. At
        // 1280x768 and 900x600 it is expected to stay at 0.
        foreach ((int width, int height, float x) in new[] { (1024, 700, 209 * (1024 / 480f)), (1280, 768, 0f), (900, 600, 0f) })
        {
            Screen.width = width;
            Screen.height = height;
            Load("level");
            Rect inset = Get<GUITexture>("TiltMarker").pixelInset;
            Assert.Equal((x, 0f), (inset.x, inset.y));
        }
        // The logo screen at the same 1024x700 size is expected to leave the smile at y = 1.
        Screen.width = 1024;
        Screen.height = 700;
        Load("logoscreen");
        Assert.Equal(1, GameObject.Find("smile").transform.position.y);
    }

    [Fact]
    public void CollidersOtherThanThePlayerChangeNothing()
    {
        Load("level");
        Collider police = Get<Collider>("Police");
        // Touch wraps Police in a Collision, so every contact below comes from a collider that is
        // not the player.
        Collision bump = Touch("Police");
        int played = AudioSource.playedAtPoint.Count;
        // Tilt and the lift's layer are set so that any handler reacting to Police would show up
        // as steering or as a changed layer.
        Input.acceleration = new Vector3(0, 0.5f, 0);
        GameObject.Find("Lift").layer = 10;
        Send("MillCameraTrigger", "OnTriggerEnter", police);
        foreach (string ride in new[] { "Carousel", "Mill", "Lift", "SlidingPlatform" })
            Send(ride, "OnCollisionStay", bump);
        Send("SlidingTrigger", "OnCollisionEnter", bump);
        foreach (string prop in new[] { "TriggerLift", "Coin1", "Health", "DangerHole", "Fallout", "Pin", "EndLevel" })
            Send(prop, "OnTriggerEnter", police);
        EngineHost.Step(5);
        // The ball should keep a max angular velocity of 17, drag 0.05 and angular drag 0.5, and
        // the camera should stay at height 3.
        AssertRolling(17, 0.05f, 0.5f, 3);
        Assert.Equal(0, SpecialFollow.distanza);
        Assert.Equal(10, GameObject.Find("Lift").layer);
        Assert.Equal(0, GameObject.Find("TriggerLift").transform.position.y);
        Assert.Equal(30, GameObject.Find("SlidingTrigger").transform.position.z);
        Assert.Equal((0, 0), (Get<ThirdPersonStatus>("Player").time, Get<ThirdPersonStatus>("Player").health));
        Assert.True(Get<Renderer>("Coin1").enabled && Get<Renderer>("Health").enabled);
        Assert.False(Get<GUITexture>("BalloonHoleDanger").enabled);
        Assert.Equal(played, AudioSource.playedAtPoint.Count);
        Assert.Equal("level", Application.loadedLevelName);
    }

    [Fact]
    public void DangerTriggerWarnsAgainOnlyAfter500Frames()
    {
        Load("level");
        Send("DangerHole", "OnTriggerEnter", Get<Collider>("Player"));
        // The first warning is hidden again by frame 499, and a second entry there does not show
        // it. One more frame, the 500th, lets the next entry show it.
        EngineHost.Step(499);
        Send("DangerHole", "OnTriggerEnter", Get<Collider>("Player"));
        Assert.False(Get<GUITexture>("BalloonHoleDanger").enabled);
        EngineHost.Step();
        Send("DangerHole", "OnTriggerEnter", Get<Collider>("Player"));
        Assert.True(Get<GUITexture>("BalloonHoleDanger").enabled);
    }

    [Fact]
    public void APickupIsGrantedOnce()
    {
        Load("level");
        int played = AudioSource.playedAtPoint.Count;
        // Each pickup is sent twice, yet only 5 time, 1 health and one sound are expected.
        foreach (string pickup in new[] { "Coin5", "Coin5", "Health", "Health" })
            Send(pickup, "OnTriggerEnter", Get<Collider>("Player"));
        Assert.Equal((5, 1), (Get<ThirdPersonStatus>("Player").time, Get<ThirdPersonStatus>("Player").health));
        Assert.Equal(played + 1, AudioSource.playedAtPoint.Count);
    }

    [Fact]
    public void TheSwitchStartsFromTheStoredSetting()
    {
        PlayerPrefs.SetInt("ffE", 1);
        Load("logoscreen");
        Send("IntroScreen", "StartGUI");
        EngineHost.Step();
        Assert.Equal(1, GameController.forceFeedbackEnabled);
        // Taps the center of the second rectangle drawn this frame. Two steps let the tap act and
        // store 0.
        EngineHost.tap = Center(GUI.drawn[1]);
        EngineHost.Step(2);
        Assert.Equal((0, 0), (PlayerPrefs.GetInt("ffE"), GameController.forceFeedbackEnabled));

        // The stored value is now 0 while the static is set to 1. Without a tap, two frames are
        // expected to leave the static at 1.
        GameController.forceFeedbackEnabled = 1;
        Load("logoscreen");
        Send("IntroScreen", "StartGUI");
        EngineHost.Step(2);
        Assert.Equal(1, GameController.forceFeedbackEnabled);
    }

    [Fact]
    public void ADroppedPropFallsThroughCollidersOutsideItsMask()
    {
        Load("level");
        // Moving the floor to layer 0 puts it outside the drop's mask. After 100 frames the pin
        // should be below y = -1 with its mover still enabled.
        GameObject.Find("Floor").layer = 0;
        DroppableMover drop = Get<DroppableMover>("Pin");
        drop.Bounce(Vector3.zero);
        drop.enabled = true;
        EngineHost.Step(100);
        Assert.True(drop.enabled);
        Assert.True(drop.transform.position.y < -1);
    }
}
