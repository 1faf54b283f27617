/*
 * Checks the example's scene through the same static engine the program uses. Each test rebuilds
 * the scene, plays frames with given keys held or sends contacts and clicks, then reads positions,
 * angles, active flags, constraints and texts. Because the constructor already plays one frame,
 * expected angles include that frame's turn.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scene and the keys are static: one test at a time, each on a fresh scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the example's scene frame by frame, as the program does, and checks what a player sees.
/// </summary>
public class SceneTests
{
    /// <summary>
    /// BuildScene empties the static scene first, and the keyless frame runs every Start and one
    /// Update; the rotor tests count that frame, 15° from it plus 15° from their own first frame
    /// giving 30.
    /// </summary>
    public SceneTests()
    {
        Program.BuildScene();
        Engine.Frame();
    }

    /// <summary>
    /// List.Find, unlike GameObject.Find, also sees inactive objects and gives null for one removed
    /// from the scene, which the camera and Point tests rely on.
    /// </summary>
    static GameObject Get(string name)
    {
        return Engine.Scene.Find(o => o.name == name);
    }

    static Transform At(string name)
    {
        return Get(name).transform;
    }

    static string TextOf(string name)
    {
        return Get(name).GetComponent<Text>().text;
    }

    static void Hit(string name)
    {
        Engine.Contact(Get("Helicopter"), Get(name));
    }

    static void Click(string name)
    {
        Get(name).GetComponent<Button>().onClick.Invoke();
    }

    // Angles past 180 as negative ones, so that a small left turn reads -0.4.
    static float Signed(float angle)
    {
        return angle > 180 ? angle - 360 : angle;
    }

    static void Near(float x, float y, float z, Vector3 v)
    {
        // Precision 3 rounds both floats to three decimals before comparing, so -0.000524 only has
        // to hold to the nearest thousandth.
        Assert.Equal(x, v.x, 3);
        Assert.Equal(y, v.y, 3);
        Assert.Equal(z, v.z, 3);
    }

    [Fact]
    public void CamerasSwitchWithOAndP()
    {
        // BodyCam was created active, so a script has switched it off by the end of the
        // constructor's frame; O and then P swap which camera is active.
        Assert.True(Get("MainCam").activeSelf);
        Assert.False(Get("BodyCam").activeSelf);
        Engine.Frame(KeyCode.O);
        Assert.False(Get("MainCam").activeSelf);
        Assert.True(Get("BodyCam").activeSelf);
        Engine.Frame(KeyCode.P);
        Assert.True(Get("MainCam").activeSelf);
        Assert.False(Get("BodyCam").activeSelf);
    }

    [Fact]
    public void FlightLiftsLowersMovesAndTurns()
    {
        var helicopter = At("Helicopter");
        Engine.Frame(KeyCode.Space);
        Near(0, 0.05f, 0, helicopter.position);
        Engine.Frame(KeyCode.S);
        Near(0, 0, 0, helicopter.position);
        Engine.Frame(KeyCode.W);
        // The y matches a 0.3° pitch taken before the 0.1 step along the turned forward: 0.1 × sin
        // 0.3° ≈ 0.000524 downward, while 0.1 × cos 0.3° still rounds to 0.1.
        Near(0, -0.000524f, 0.1f, helicopter.position);
        Near(0.3f, 0, 0, helicopter.rotation.eulerAngles);
        Engine.Frame(KeyCode.A);
        // One A frame yaws -0.4°; the two D frames then add 0.8°, ending at 0.4°.
        Assert.Equal(-0.4f, Signed(helicopter.rotation.eulerAngles.y), 3);
        Engine.Frame(KeyCode.D);
        Engine.Frame(KeyCode.D);
        Assert.Equal(0.4f, helicopter.rotation.eulerAngles.y, 3);
    }

    [Fact]
    public void PointScoresAndLeavesTheScene()
    {
        Hit("Point");
        Assert.Equal("1", TextOf("ScoreText"));
        // Get returns null because the Point left Engine.Scene, not merely went inactive.
        Assert.Null(Get("Point"));
    }

    [Fact]
    public void MainRotorSpinsFasterWithMouse0AndSlowerWithMouse1()
    {
        Engine.Frame();
        Assert.Equal(30, At("Rotor").rotation.eulerAngles.z, 3);
        Engine.Frame(KeyCode.Mouse0);
        // Plain frames turn 15°: Mouse0 makes this frame 45° (30 to 75), Mouse1 only 10° (75 to
        // 85).
        Assert.Equal(75, At("Rotor").rotation.eulerAngles.z, 3);
        Engine.Frame(KeyCode.Mouse1);
        Assert.Equal(85, At("Rotor").rotation.eulerAngles.z, 3);
    }

    [Fact]
    public void TailRotorSpinsFasterWithAAndBackWithD()
    {
        Engine.Frame();
        Assert.Equal(20, At("TailRotor").rotation.eulerAngles.x, 3);
        Engine.Frame(KeyCode.A);
        // The tail rotor turns 10° a plain frame; A makes it 30° (20 to 50), and D takes 20° back
        // (50 to 30).
        Assert.Equal(50, At("TailRotor").rotation.eulerAngles.x, 3);
        Engine.Frame(KeyCode.D);
        Assert.Equal(30, At("TailRotor").rotation.eulerAngles.x, 3);
    }

    [Theory]
    [InlineData("Ground")]
    [InlineData("Hospital")]
    public void LandingStopsFlightAndRotors(string place)
    {
        Hit(place);
        Assert.Equal(RigidbodyConstraints.FreezeAll, Get("Helicopter").GetComponent<Rigidbody>().constraints);
        Engine.Frame(KeyCode.W, KeyCode.Space);
        // Two frames in all, one before the landing and one after: the rotors hold the 15° and 10°
        // of the first, and W with Space moves nothing.
        Near(0, 0, 0, At("Helicopter").position);
        Assert.Equal(15, At("Rotor").rotation.eulerAngles.z, 3);
        Assert.Equal(10, At("TailRotor").rotation.eulerAngles.x, 3);
    }

    [Fact]
    public void TargetCountsEachHit()
    {
        Hit("Target");
        Hit("Target");
        // The second Hit works only because the Target is still in the scene; Get would otherwise
        // give null to Contact.
        Assert.Equal("2", TextOf("TargetText"));
    }

    [Fact]
    public void ClickCounterCountsClearsAndCountsAgain()
    {
        Click("ClickButton");
        Click("ClickButton");
        Assert.Equal("2", TextOf("ClickText"));
        Click("ClearButton");
        Assert.Equal("0", TextOf("ClickText"));
        Click("ClickButton");
        Assert.Equal("1", TextOf("ClickText"));
    }

    [Fact]
    public void MoveCraftStepsClimbsAndTurns()
    {
        var craft = At("MoveCraft");
        Engine.Frame(KeyCode.Mouse0);
        Near(0, 0.1f, 0, craft.position);
        Engine.Frame(KeyCode.Mouse1);
        Near(0, 0, 0, craft.position);
        // W pitches this craft 0.2° and steps it 0.05 ahead; Space then doubles the pitch to 0.4°
        // and adds 0.5 to z.
        Engine.Frame(KeyCode.W);
        Near(0.2f, 0, 0, craft.rotation.eulerAngles);
        Assert.Equal(0.05f, craft.position.z, 3);
        Engine.Frame(KeyCode.Space);
        Assert.Equal(0.4f, craft.rotation.eulerAngles.x, 3);
        Assert.Equal(0.55f, craft.position.z, 3);
        Engine.Frame(KeyCode.A);
        Assert.Equal(-0.2f, Signed(craft.rotation.eulerAngles.y), 3);
    }

    [Fact]
    public void TranslateCraftStepsWithoutTurning()
    {
        var craft = At("TranslateCraft");
        Engine.Frame(KeyCode.W, KeyCode.A);
        Near(0, -0.1f, 0.2f, craft.position);
        Engine.Frame(KeyCode.S, KeyCode.D, KeyCode.Space);
        // From (0, -0.1, 0.2), the S, D and Space frame adds (0, 0.1, 0.3); no frame changes the
        // rotation, as the last check shows.
        Near(0, 0, 0.5f, craft.position);
        Engine.Frame(KeyCode.Mouse0);
        Near(0, 0.1f, 0.5f, craft.position);
        Engine.Frame(KeyCode.Mouse1);
        Near(0, 0, 0.5f, craft.position);
        Near(0, 0, 0, craft.rotation.eulerAngles);
    }

    // The tilt is how far the craft's up leans from the world's; turns about its own up keep it.
    [Theory]
    [InlineData(KeyCode.W)]
    [InlineData(KeyCode.A)]
    [InlineData(KeyCode.D)]
    public void FlightTiltStopsGrowingAfterNineFrames(KeyCode key)
    {
        for (int i = 0; i < 12; i++)
        {
            Engine.Frame(key);
        }
        // The up vector has length 1, so its y is the cosine of the tilt; at 0.3° a frame, as the
        // W step in the flight test shows, nine frames give 2.7° and the last three add none.
        var up = At("Helicopter").rotation * new Vector3(0, 1, 0);
        Assert.Equal(2.7, Math.Acos(up.y) * 180 / Math.PI, 3);
    }

    [Theory]
    [InlineData(KeyCode.W, KeyCode.Mouse0, 0.16f, 0)]
    [InlineData(KeyCode.W, KeyCode.Mouse1, 0.07f, 0)]
    [InlineData(KeyCode.A, KeyCode.Mouse0, 0.15f, -0.6f)]
    [InlineData(KeyCode.A, KeyCode.Mouse1, 0.07f, -0.2f)]
    [InlineData(KeyCode.D, KeyCode.Mouse0, 0.15f, 0.6f)]
    [InlineData(KeyCode.D, KeyCode.Mouse1, 0.07f, 0.2f)]
    public void FlightMouseButtonsChangeSpeedAndTurn(KeyCode key, KeyCode mouse, float distance, float yaw)
    {
        Engine.Frame(key, mouse);
        var p = At("Helicopter").position;
        // Distance from the origin after one frame, whatever its direction; W alone gives 0.1, and
        // A's yaw of -0.4° becomes -0.6° with Mouse0 and -0.2° with Mouse1.
        Assert.Equal(distance, Math.Sqrt(p.x * p.x + p.y * p.y + p.z * p.z), 3);
        Assert.Equal(yaw, Signed(At("Helicopter").rotation.eulerAngles.y), 3);
    }

    [Fact]
    public void FlightWithAAndDGoesStraightTwiceAsFar()
    {
        // The -0.4° and +0.4° yaws cancel, and the 0.2 ahead is twice the 0.1 that W alone moves.
        Engine.Frame(KeyCode.A, KeyCode.D);
        Assert.Equal(0, Signed(At("Helicopter").rotation.eulerAngles.y), 3);
        Assert.Equal(0.2f, At("Helicopter").position.z, 3);
    }

    [Fact]
    public void TouchThatIsNoPointKeepsTheScore()
    {
        Hit("Point");
        Hit("Target");
        Assert.Equal("1", TextOf("ScoreText"));
    }

    [Fact]
    public void TouchOfNoLandingPlaceKeepsEveryScriptOn()
    {
        Hit("Target");
        Assert.True(Get("Helicopter").GetComponent<RuleController>().enabled);
        Assert.Equal(RigidbodyConstraints.None, Get("Helicopter").GetComponent<Rigidbody>().constraints);
    }

    [Fact]
    public void PointStillCountsAfterLanding()
    {
        // Engine.Contact reaches disabled scripts too, so the Point is still heard after a landing
        // contact.
        Hit("Ground");
        Hit("Point");
        Assert.Equal("1", TextOf("ScoreText"));
    }

    [Fact]
    public void TouchWithoutTheHelicopterScoresNothing()
    {
        // Neither contact includes the Helicopter; TargetText is still the empty string a Text
        // starts with.
        Engine.Contact(Get("Ground"), Get("Point"));
        Engine.Contact(Get("Ground"), Get("Target"));
        Assert.NotNull(Get("Point"));
        Assert.Equal("", TextOf("TargetText"));
    }
}
