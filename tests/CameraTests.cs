/*
 * Checks the camera scripts by building small scenes with SceneTest's helpers, stepping the frame
 * loop and reading positions, facing, clip states and the fader. SmoothFollow and
 * followLevelCamera are judged by how far the first frame moves the camera and by where it
 * settles. cameraAnimate is judged by which clips play, at what speed, and when the fader turns
 * on. The intro tests share Intro and Playing, and the per-shot theory calls each playCamera
 * method by name through reflection.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class CameraTests : SceneTest
{
    [Fact]
    public void SmoothFollowSettlesBehindAndAboveTheTarget()
    {
        var target = Make("MainCar");
        // Turned to yaw 90, the car faces +x, so behind it is -x: the settled position (-10, 5, 0)
        // is 10 back and 5 up.
        target.transform.eulerAngles = new Vector3(0, 90, 0);
        var camera = Make("FollowCamera", 0, 0, -10);
        var follow = camera.AddComponent<SmoothFollow>();
        follow.target = target.transform;
        SceneManager.Step(0.02f);
        // One 0.02 s frame takes the camera only part way: 5.4 of the 90 degrees of yaw and 0.2 of
        // the 5 units of height.
        Assert.Equal(5.4f, camera.transform.eulerAngles.y, 2);
        Assert.Equal(0.2f, camera.transform.position.y, 3);

        RunTo(10, 0.02f);
        AssertNear(new Vector3(-10, 5, 0), camera.transform.position);
        AssertFaces(camera.transform, new Vector3(10, -5, 0));

        // With no target the camera must stay put and not throw; an exception from Update would
        // escape Step and fail the test.
        follow.target = null;
        camera.transform.position = new Vector3(1, 2, 3);
        SceneManager.Step(0.02f);
        AssertNear(new Vector3(1, 2, 3), camera.transform.position);
    }

    [Fact]
    public void LevelCameraClosesOnTheTargetInXAndZOnly()
    {
        var camera = Make("LevelCamera", 0, 50, 0);
        camera.AddComponent<followLevelCamera>().target = Make("MainCar", 10, 0, 20).transform;
        SceneManager.Step(0.1f);
        var first = camera.transform.position;
        Assert.InRange(first.x, 0.5f, 9.5f);
        // Height stays at 50 while x and z close in the same proportion, so z stays twice x, as in
        // the target's (10, 20).
        Assert.Equal(2 * first.x, first.z, 3);
        RunTo(3);
        AssertNear(new Vector3(10, 50, 20), camera.transform.position);
    }

    static (GameObject fader, Animation animation, cameraAnimate intro) Intro()
    {
        var fader = Make("Fader", active: false);
        var camera = Make("IntroCamera");
        var animation = camera.AddComponent<Animation>();
        var intro = camera.AddComponent<cameraAnimate>();
        intro.fader = fader;
        return (fader, animation, intro);
    }

    static int[] Playing(Animation animation) => Enumerable.Range(1, 9).Where(i => animation["camera" + i].enabled).ToArray();

    [Fact]
    public void IntroPlaysCamera1FadesAtFourAndStopsItAtFive()
    {
        var (fader, animation, _) = Intro();
        SceneManager.Step(0.1f);
        var clips = new[] { "camera1", "camera2", "camera3", "camera4", "camera5", "camera9" };
        Assert.Equal(new[] { 0.35f, 0.35f, 0.35f, 0.25f, 1, 0.75f }, clips.Select(c => animation[c].speed));
        Assert.Equal(new[] { 1 }, Playing(animation));
        RunTo(3.9f);
        Assert.False(fader.active);

        var output = new StringWriter();
        System.Console.SetOut(output);
        RunTo(4.2f);
        Assert.True(fader.active);
        Assert.True(animation["camera1"].enabled);
        // camera1 has played through every 0.1 s frame at speed 0.35 since the first one: 42
        // frames give 4.2 × 0.35 ≈ 1.47 s of clip time.
        Assert.Equal(4.2f * 0.35f, animation["camera1"].time, 2);
        RunTo(5.2f);
        Assert.Equal("inside", output.ToString().Trim());
        Assert.Empty(Playing(animation));
    }

    [Theory]
    [InlineData(2, 3.25f)]
    [InlineData(3, 2.25f)]
    [InlineData(4, 2.25f)]
    [InlineData(5, 6.5f)]
    [InlineData(6, 6.5f)]
    [InlineData(7, 3.5f)]
    [InlineData(8, 3.5f)]
    [InlineData(9, 6.5f)]
    public void EachShotPlaysItsClipAloneAndFadesAfterItsDelay(int shot, float delay)
    {
        var (fader, animation, intro) = Intro();
        RunTo(5.5f);
        fader.SetActive(false);
        // Each shot is started by name after the intro is over and the fader has been reset. The
        // fader must then come on between 0.2 s before and 0.2 s after the shot's delay.
        typeof(cameraAnimate).GetMethod("playCamera" + shot).Invoke(intro, null);
        RunTo(5.5f + delay - 0.2f);
        Assert.False(fader.active);
        Assert.Equal(new[] { shot }, Playing(animation));
        RunTo(5.5f + delay + 0.2f);
        Assert.True(fader.active);
    }
}
