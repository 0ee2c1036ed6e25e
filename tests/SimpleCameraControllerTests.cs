/*
 * Drives one controller frame by frame at chosen track times and checks the camera, light,
 * position and quitting against fixed settings.
 */
using UnityEngine;
using Xunit;

public class SimpleCameraControllerTests
{
    readonly SimpleCameraController c = new() { mainTrack = new(), camera = new(), mitchLight = new(), mitchHead = new(), lightChange = 2, moveXBy = -1, minXVal = -2 };

    /// <summary>
    /// Sets the track time before Frame, so the controller and the invokes see one time.
    /// </summary>
    void Play(float time) { c.mainTrack.time = time; c.Frame(time); }

    [Fact]
    public void FlickersOnBeatsFromSevenSecondsAndQuitsPast176()
    {
        Play(7);
        Assert.Equal(0, c.camera.fieldOfView);
        Play(7.1f);
        Play(7.6f);
        Assert.Equal((Color.white, 2f), (c.camera.backgroundColor, c.mitchLight.intensity));
        Play(8);
        Assert.Equal((c.mitchLight.color, -2f), (c.camera.backgroundColor, c.mitchLight.intensity));
        Play(176);
        Assert.True(Application.isPlaying);
        Play(176.1f);
        // isPlaying is static and nothing here resets it.
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void SlidesUntilMinXVal()
    {
        Play(0);
        Assert.Equal(-1, c.transform.position.x);
        Play(1);
        Play(2);
        Assert.Equal(-2, c.transform.position.x);
    }
}
