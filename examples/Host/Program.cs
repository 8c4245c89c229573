// The engine host: builds a small scene, starts the program's start component and runs frames.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.XR;
using Velletra;
using Velletra.EngineConnector;
using Velletra.UI;
using Velletra.UI.Content;

var cameraObject = new GameObject("Main Camera") { tag = "MainCamera" };
Camera camera = cameraObject.AddComponent<Camera>();

var floor = new GameObject("Floor") { tag = "SolidSurface", layer = 19 };
floor.transform.position = new Vector3(0, -0.5f, 0);
floor.AddComponent<BoxCollider>().size = new Vector3(20, 1, 20);

// A selectable object in front of the camera and a wall the camera cannot walk through.
var crate = new GameObject("Crate");
crate.transform.position = new Vector3(0, 0.5f, 3);
crate.AddComponent<BoxCollider>();
crate.AddComponent<RootObjectIdentifier>();
var wall = new GameObject("Wall") { layer = 19 };
wall.transform.position = new Vector3(0, 1.5f, 5);
wall.AddComponent<BoxCollider>().size = new Vector3(10, 3, 0.2f);
wall.AddComponent<SolidSurface>();
// A barrier before the wall, high enough to meet the avatar's base collider: walking into it starts a vault.
var barrier = new GameObject("Barrier");
barrier.transform.position = new Vector3(0, 1, 4);
barrier.AddComponent<BoxCollider>().size = new Vector3(10, 2, 0.2f);
barrier.AddComponent<Holo.Avatar.Obstacle>();
var speaker = new GameObject("Speaker");
speaker.AddComponent<AudioSource>().clip = AudioClip.Create("Theme", 44100 * 30, 2, 44100, false);
speaker.AddComponent<AudioPlaybackProperties>();
var sparks = new GameObject("Sparks");
sparks.AddComponent<ParticleSystem>();
sparks.AddComponent<ParticleSystemRenderer>();
sparks.AddComponent<ParticleProperties>();
// The speaker and the particle system are parts of the crate.
speaker.transform.parent = sparks.transform.parent = crate.transform;

// A VR rig whose right controller points ahead and down at the floor.
var controller = new GameObject("Right Controller");
controller.transform.parent = new GameObject("Camera Rig").transform;
controller.transform.position = new Vector3(0, 1.2f, 0);
controller.transform.rotation = Quaternion.LookRotation(new Vector3(0, -1, 1), Vector3.up);

var app = new GameObject("Velletra");
app.AddComponent<VelletraStart>().RightController = controller;
app.SendMessage("Awake");
app.SendMessage("Start");
var speakerProperties = Singletons.SessionController().Properties.SearchForContainer(Singletons.SessionObjectTracker().FindIdWithGameObject(speaker));
Console.WriteLine($"speaker: volume property {speakerProperties.GetScalarProperty("audioVolume").Current.Value.Value}, playing {speaker.GetComponent<AudioSource>().isPlaying}; sparks material {sparks.GetComponent<Renderer>().sharedMaterial.name}");

var avatar = VelletraStart.Instance.Avatar;

const float frameTime = 1 / 60f;
for (int frame = 1; frame <= 120; frame++)
{
    Time.deltaTime = frameTime;
    Time.time += frameTime;
    // The pointer rests on the crate: a click at frame 10, then Shift+W walks towards the wall.
    Input.mousePosition = new Vector3(640, 200, 0);
    Input.SetKey(KeyCode.Mouse0, frame == 10);
    Input.SetKey(KeyCode.W, frame >= 20);
    Input.SetKey(KeyCode.LeftShift, frame >= 20);
    app.SendMessage("Update");
    avatar.gameObject.SendMessage("Update");
    if (frame % 30 == 0)
        Console.WriteLine($"frame {frame}: camera at {camera.transform.position}, looking {camera.transform.forward}, fov {camera.fieldOfView:F0}, orthographic {camera.orthographic}");
}

Console.WriteLine($"avatar after walking into the barrier: movement {avatar.MovementType}, base collider enabled {avatar.baseColl.enabled}");

// The touch pad pressed at its top and released: the teleport menu moves the camera where the beam meets the floor.
var touchPad = InputDevices.GetDeviceAtXRNode(XRNode.RightHand);
touchPad.SetFeatureValue(CommonUsages.primary2DAxis, new Vector2(0, 1));
foreach (bool down in new[] { true, false })
{
    touchPad.SetFeatureValue(CommonUsages.primary2DAxisTouch, down);
    touchPad.SetFeatureValue(CommonUsages.primary2DAxisClick, down);
    app.SendMessage("Update");
}
Console.WriteLine($"after the touch-pad teleport: camera at {camera.transform.position}");

var pointer = Singletons.DesktopScenePointerContext();
Console.WriteLine($"selected: {string.Join(", ", pointer.Get<ControllerDataContainer>().Get<SelectionData>().Selected)}; open dialogs: {string.Join(", ", pointer.Get<OpenDialogs>().Keys)}");
// The rows of the open groups, built as the menu's view builds them: each row's editor sets up its generator editor.
foreach (var group in VelletraStart.Instance.PropertiesMenu.Groups)
{
    var rows = group.elementLists["Properties"].Select(element =>
    {
        var row = new GameObject("Row");
        var generatorEditor = row.AddComponent<PropertyGeneratorEditor>();
        var editor = row.AddComponent<PropertyRootEditor>();
        element.ElementBuilt(row);
        return $"{editor.Property.Identifier} in {generatorEditor.PropertyContext.AbsoluteId}";
    });
    Console.WriteLine($"group '{group.strings["PropertyName"].Value}': {string.Join(", ", rows)}");
}
UnityEngine.Object.Destroy(app);
Console.WriteLine("host stopped");
