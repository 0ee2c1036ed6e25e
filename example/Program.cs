// The start: Unity's part, the scene and the track at 60 frames a second.
using UnityEngine;

var controller = new SimpleCameraController { mainTrack = new(), camera = new(), mitchLight = new(), mitchHead = new(), moveXBy = -0.01f, minXVal = -5 };
// Ends once isPlaying turns false, which the tests show happens after 176 seconds.
for (int frame = 0; Application.isPlaying; frame++)
{
    controller.Frame(controller.mainTrack.time = frame / 60f);
    // Prints twice a second.
    if (frame % 30 == 0)
        System.Console.WriteLine($"{frame / 60f:F1} s fov {controller.camera.fieldOfView} light {controller.mitchLight.intensity} x {controller.transform.position.x:F2}");
}
