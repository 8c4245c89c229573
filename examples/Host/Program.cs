// The engine host: builds a small scene, starts the program's start component and runs frames.
using System;
using UnityEngine;
using Velletra;

var cameraObject = new GameObject("Main Camera") { tag = "MainCamera" };
Camera camera = cameraObject.AddComponent<Camera>();

var floor = new GameObject("Floor") { tag = "SolidSurface", layer = 19 };
floor.transform.position = new Vector3(0, -0.5f, 0);
floor.AddComponent<BoxCollider>().size = new Vector3(20, 1, 20);

var speaker = new GameObject("Speaker");
speaker.AddComponent<AudioSource>().clip = AudioClip.Create("Theme", 44100 * 30, 2, 44100, false);
speaker.AddComponent<AudioPlaybackProperties>();
var sparks = new GameObject("Sparks");
sparks.AddComponent<ParticleSystem>();
sparks.AddComponent<ParticleSystemRenderer>();
sparks.AddComponent<ParticleProperties>();

var app = new GameObject("Velletra");
app.AddComponent<VelletraStart>();
app.SendMessage("Awake");
app.SendMessage("Start");
var speakerProperties = Singletons.SessionController().Properties.SearchForContainer(Singletons.SessionObjectTracker().FindIdWithGameObject(speaker));
Console.WriteLine($"speaker: volume property {speakerProperties.GetScalarProperty("audioVolume").Current.Value.Value}, playing {speaker.GetComponent<AudioSource>().isPlaying}; sparks material {sparks.GetComponent<Renderer>().sharedMaterial.name}");

const float frameTime = 1 / 60f;
for (int frame = 1; frame <= 120; frame++)
{
    Time.deltaTime = frameTime;
    Time.time += frameTime;
    app.SendMessage("Update");
    if (frame % 30 == 0)
        Console.WriteLine($"frame {frame}: camera at {camera.transform.position}, looking {camera.transform.forward}, fov {camera.fieldOfView:F0}, orthographic {camera.orthographic}");
}

UnityEngine.Object.Destroy(app);
Console.WriteLine("host stopped");
