/*
 * Checks the smaller effect scripts, each on its own object: AudioControl's volume from saved
 * settings, the spinning parts, moveThisAdvanced's fall, rampDownParticle's delays, timed
 * destruction and the score popup. Most tests step fixed-length frames with RunTo and compare the
 * results with values worked out from the elapsed time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class EffectsTests : SceneTest
{
    [Fact]
    public void AudioControlMutesOnlyWhenSoundOffIsSaved()
    {
        var music = Make("Music");
        var audio = music.AddComponent<AudioSource>();
        audio.volume = 0.5f;
        music.AddComponent<AudioControl>();
        SceneManager.Step(0.1f);
        // Without a saved SoundOff, GetInt gives 0 and the volume is set to 1.
        Assert.Equal(1, audio.volume);

        PlayerPrefs.SetInt("SoundOff", 1);
        // A component added later still gets Start in the next Step. PlayerPrefs is not cleared
        // with the scene, so this saved 1 outlasts the test.
        music.AddComponent<AudioControl>();
        SceneManager.Step(0.1f);
        Assert.Equal(0, audio.volume);
    }

    [Fact]
    public void BladesAndRotateThisTurnAtTheirSpeeds()
    {
        var blades = Make("Blades").AddComponent<BladeRotation>();
        var spinner = Make("Spinner").AddComponent<rotateThis>();
        RunTo(0.1f);
        // 0.1 s gives 150 degrees of yaw, or 1500 per second; rotateThis turns 45 degrees about x
        // in 0.5 s, or 90 per second.
        Assert.Equal(150, blades.transform.eulerAngles.y, 2);
        Assert.Equal(0, blades.transform.eulerAngles.x, 2);
        RunTo(0.5f);
        Assert.Equal(45, spinner.transform.eulerAngles.x, 2);
        Assert.Equal(0, spinner.transform.eulerAngles.y, 2);
    }

    [Theory]
    [InlineData(0.01f)]
    [InlineData(1f / 60)]
    [InlineData(0.05f)]
    public void WheelTurnsTwentyDegreesEachPhysicsStep(float deltaTime)
    {
        var wheel = Make("Wheel").AddComponent<EnemyCar_WheelRotation>();
        // Any of these frame lengths reaches 650 physics steps of 0.02 s by 13 s: 650 × 20 =
        // 13000, which reads as 40 degrees after 36 full turns.
        RunTo(13, deltaTime);
        Assert.Equal(13000, wheel.rot.x);
        Assert.Equal(40, wheel.transform.localEulerAngles.x, 2);
    }

    [Fact]
    public void MoveThisAdvancedFallsFasterAndSnapsTinySpeeds()
    {
        var mover = Make("Mover").AddComponent<moveThisAdvanced>();
        // A speed this small must be snapped to 0, and the drop between frames must grow.
        mover.translationSpeedX = 0.0005f;
        var heights = new float[4];
        for (int i = 0; i < heights.Length; i++)
        {
            SceneManager.Step(0.1f);
            heights[i] = mover.transform.position.y;
        }
        Assert.Equal(0, mover.translationSpeedX);
        Assert.True(heights[1] - heights[0] > heights[2] - heights[1]);
        Assert.True(heights[2] - heights[1] > heights[3] - heights[2]);
        Assert.True(heights[3] < heights[2]);
    }

    [Fact]
    public void RampDownWaitsForBothDelaysThenStaysAtZero()
    {
        var ramp = Make("Ramp").AddComponent<rampDownParticle>();
        ramp.delayTime = 0.5f;
        ramp.delayPlusTime = 0.25f;
        // With frames of 0.25 s, the value is still 1 at 0.5 s, 0.5 at 1 s and 0 by 3 s.
        RunTo(0.5f, 0.25f);
        Assert.Equal(1, ramp.rampDownTime);
        RunTo(1, 0.25f);
        Assert.Equal(0.5f, ramp.rampDownTime);
        RunTo(3, 0.25f);
        Assert.Equal(0, ramp.rampDownTime);
    }

    [Fact]
    public void DestroyThisTimedLivesUntilItsTime()
    {
        var timed = Make("Timed");
        timed.AddComponent<destroyThisTimed>().destroyTime = 1;
        // Alive at 1 s, then gone and out of SceneManager.objects by 1.3 s.
        RunTo(1);
        Assert.True(timed);
        RunTo(1.3f);
        Assert.False(timed);
        Assert.DoesNotContain(timed, SceneManager.objects);
    }

    [Fact]
    public void PopupRisesDriftsAndGoesAfterTwoSeconds()
    {
        var popup = Make("Popup");
        popup.AddComponent<TextMesh>().text = "+100";
        popup.AddComponent<Popup>();
        SceneManager.Step(0.25f);
        SceneManager.Step(0.25f);
        // After two 0.25 s frames it has risen 1 and drifted 0.6 in z; it lasts to 2.25 s and goes
        // in the frame that reaches 2.5 s.
        Assert.Equal(1, popup.transform.position.y, 4);
        Assert.Equal(0.6f, popup.transform.position.z, 4);
        RunTo(2.25f, 0.25f);
        Assert.True(popup);
        SceneManager.Step(0.25f);
        Assert.False(popup);
    }
}
