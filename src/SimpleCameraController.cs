/*
 * Syncs visuals to a playing track: each frame it reads the track's time and spectrum. Once
 * playback passes 7 seconds, it starts a repeating beat callback that alternates between a
 * randomized head pose, colour and light and a neutral state. It also shifts the object along x
 * and quits after 176 seconds.
 */
using UnityEngine;

public class SimpleCameraController : MonoBehaviour
{
    [Header("Music Info")]
    public AudioSource mainTrack;
    /// <summary>
    /// Unity's GetSpectrumData requires a power-of-two length from 64 to 8192.
    /// </summary>
    public float[] samples = new float[512];
    public float lightChange = 1f;


    [Header("Object References")]
    public Camera camera;
    public Light mitchLight;
    public GameObject mitchHead;


    [Header("Movement Settings")]
    public float moveXBy;
    public float minXVal;

    private System.Random random = new System.Random();

    public float time = 0f;
    private bool firstBeatHit = false;
    private bool flicked = false;

    /// <summary>
    /// Light colour from the last randomized beat, shown as the background on the following neutral
    /// beat.
    /// </summary>
    private Color lastColor;

    void beatCounter()
    {
        camera.fieldOfView = Random.Range(40, 70);

        if (flicked)
        {
            mitchHead.transform.rotation = Quaternion.Euler(Random.Range(-15, 15), Random.Range(70, 110), Random.Range(-15, 15));
            camera.backgroundColor = Color.white;
            mitchLight.color = Random.ColorHSV(0f, 1f, 1f, 1f, 0.5f, 1f);
            lastColor = mitchLight.color;
            mitchLight.intensity = 1 * lightChange;
        }
        else
        {
            mitchHead.transform.rotation = Quaternion.Euler(0, 90, 0);
            camera.backgroundColor = lastColor;
            mitchLight.intensity = -1 * lightChange;
        }


        
        flicked = !flicked;
    }

    void didTheFirstBeatGetHitTho()
    {
        // The firstBeatHit latch ensures the repeating beat is scheduled only once.
        if(firstBeatHit == false && time > 7)
        {
            firstBeatHit = true;
            mitchLight.intensity = mitchLight.intensity * 1.5f;
            InvokeRepeating("beatCounter", 0, 0.4347826f);
        }
    }

    void moveCamera()
    {
        // The test uses world x, but the shift is applied to localPosition.
        if(transform.position.x > minXVal)
        {
            Vector3 pos = transform.localPosition;
            pos.x += moveXBy;
            transform.localPosition = pos;
        }
    }

    void processTrackData()
    {
        time = mainTrack.time;
        mainTrack.GetSpectrumData(samples, 0, FFTWindow.Blackman);
    }

    void slayTime()
    {
        // Quitting happens only after the beats have started.
        if(firstBeatHit == true && mainTrack.time > 176)
        {
            Application.Quit();
        }
    }

    // Update is called once per frame
    void Update()
    {
        processTrackData();
        didTheFirstBeatGetHitTho();
        moveCamera();

        slayTime();
    }
}
