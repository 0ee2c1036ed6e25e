// A plain stand-in for the Unity engine: only what the script uses.
using System.Collections.Generic;
using System.Reflection;
using static System.Random;
namespace UnityEngine;

public class HeaderAttribute(string header) : System.Attribute;
public record struct Vector3(float x, float y, float z);
public record struct Color(float r, float g, float b) { public static Color white => new(1, 1, 1); }
public record struct Quaternion(Vector3 eulerAngles) { public static Quaternion Euler(float x, float y, float z) => new(new(x, y, z)); }
public class Transform { public Vector3 localPosition; public Quaternion rotation; public Vector3 position => localPosition; }
public class GameObject { public Transform transform = new(); }
public class Camera { public float fieldOfView; public Color backgroundColor; }
public class Light { public Color color; public float intensity; }
public enum FFTWindow { Blackman }
// No clip plays: silence.
public class AudioSource { public float time; public void GetSpectrumData(float[] samples, int channel, FFTWindow window) => System.Array.Clear(samples); }
public static class Random
{
    public static int Range(int min, int max) => Shared.Next(min, max);
    /// <summary>
    /// The ranges are ignored here, while Unity picks the colour within them.
    /// </summary>
    public static Color ColorHSV(params float[] ranges) => new(Shared.NextSingle(), Shared.NextSingle(), Shared.NextSingle());
}
public static class Application { public static bool isPlaying = true; public static void Quit() => isPlaying = false; }

public class MonoBehaviour
{
    public Transform transform = new();
    readonly List<(string method, float due, float rate)> invokes = new();
    float now;

    public void InvokeRepeating(string methodName, float time, float repeatRate) => invokes.Add((methodName, now + time, repeatRate));

    // One frame: Update, then each repeating invoke that is due.
    public void Frame(float time)
    {
        now = time;
        Call("Update");
        for (int i = 0; i < invokes.Count; i++)
            for (var (method, due, rate) = invokes[i]; due <= time; invokes[i] = (method, due += rate, rate)) Call(method);
    }

    /// <summary>
    /// Only non-public instance methods are found, so a public or missing Update throws here, while
    /// Unity calls either kind and skips a missing one.
    /// </summary>
    void Call(string method) => GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
}
