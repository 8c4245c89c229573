/*
 * Checks that property-bound components join properties to the engine objects they drive. Audio
 * sources, particle systems, and material and mesh links take property edits as they are set.
 * Properties appear and disappear as the modes that use them switch on and off. Containers resolve
 * assignment priority and relative paths. Shutdown releases what components registered, and the
 * program's start builds a container for each part and removes it all again on destruction. Most
 * tests create objects, run Load or the start to build containers, then Set values and read the
 * engine object back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Velletra;
using Velletra.Base.Math;
using Velletra.Comm.Prop;
using Velletra.Comm.Prop.ContainerContext;
using Velletra.Comm.Prop.Gen;
using Velletra.Comm.Prop.JournalInterop;
using Velletra.Comm.Prop.ScalarProp;
using Velletra.EngineConnector;
using Velletra.EngineConnector.Objects;
using Xunit;
using Object = UnityEngine.Object;

public class PropertyBoundComponentTests : IDisposable
{
    private const string Edit = "userEdit";
    /// <summary>
    /// Edits use one assignment id at 10 above the content priority, so they win over
    /// content-assigned values.
    /// </summary>
    private const int EditPriority = WellKnownAssignmentIds.ContentAssignedPriority + 10;
    private readonly List<GameObject> created = new();

    /// <summary>
    /// A generator that always evaluates to the value it was built with.
    /// </summary>
    private sealed class Const<T> : IGenerator<T>
    {
        private readonly T value;
        public Const(T value) { this.value = value; }
        public T Evaluate() => value;
    }

    /// <summary>
    /// Release is an IHook and Disposal a plain IDisposable, and both run an action on Dispose.
    /// Together they let the order of release be recorded.
    /// </summary>
    private sealed class Release : IHook
    {
        private readonly Action release;
        public Release(Action release) { this.release = release; }
        public void Dispose() => release();
    }

    private sealed class Disposal : IDisposable
    {
        private readonly Action release;
        public Disposal(Action release) { this.release = release; }
        public void Dispose() => release();
    }

    /// <summary>
    /// Registers two hooks and two disposables, alternating, so the release order shows how the two
    /// kinds are handled.
    /// </summary>
    private sealed class RecordingComponent : APropertyBoundComponent
    {
        public readonly List<string> Released = new();

        public override void Setup(PropertySetManager container)
        {
            Reg(new Release(() => Released.Add("hook 1")));
            Reg(new Disposal(() => Released.Add("disposable 1")));
            Reg(new Release(() => Released.Add("hook 2")));
            Reg(new Disposal(() => Released.Add("disposable 2")));
        }
    }

    public void Dispose() => created.ForEach(Object.Destroy);

    private static void Set<T>(IPropertyValue<T> property, T value) => property.UpdateValue(Edit, EditPriority, new Const<T>(value));

    /// <summary>
    /// Finds the object's id through the session tracker, then the container with that id among the
    /// session properties.
    /// </summary>
    private static PropertySetManager ContainerOf(GameObject go) =>
        Singletons.SessionController().Properties.SearchForContainer(Singletons.SessionObjectTracker().FindIdWithGameObject(go));

    private static PropertySetManager Load(GameObject go)
    {
        // Sets up the property-bound components before the container is looked up.
        Singletons.SessionController().CreateObjectController.SetUpPropertyBoundComponents();
        return ContainerOf(go);
    }

    private GameObject Create(string name)
    {
        var go = new GameObject(name);
        created.Add(go);
        return go;
    }

    private (GameObject, AudioSource) AudioObject()
    {
        var go = Create("Speaker");
        var source = go.AddComponent<AudioSource>();
        // 441000 samples at 44100 Hz is a 10-second clip, which the playbackLength check reads as
        // 10.
        source.clip = AudioClip.Create("Theme", 441000, 2, 44100, false);
        go.AddComponent<AudioPlaybackProperties>();
        return (go, source);
    }

    private (GameObject, ParticleSystem) ParticleObject()
    {
        var go = Create("Sparks");
        var system = go.AddComponent<ParticleSystem>();
        go.AddComponent<ParticleSystemRenderer>();
        go.AddComponent<ParticleProperties>();
        return (go, system);
    }

    [Fact]
    public void AudioEditsReachTheSourceAndSpatialAddsAndRemovesItsProperties()
    {
        var (go, source) = AudioObject();
        var props = Load(go);
        var spatialNames = new[] { "audioSpread", "audioSpatialMin", "audioSpatialMax", "audioSpatialDoppler" };

        Set(props.GetScalarProperty("audioVolume"), 0.25);
        Set(props.GetScalarProperty("audioPan"), -0.5);
        Assert.Equal((0.25f, -0.5f), (source.volume, source.panStereo));
        // The spatial properties exist only while audioSpatial is true.
        Assert.All(spatialNames, name => Assert.Null(props.GetScalarProperty(name)));

        Set(props.GetBooleanProperty("audioSpatial"), true);
        for (int i = 0; i < spatialNames.Length; i++)
            Set(props.GetScalarProperty(spatialNames[i]), i + 2);
        Assert.Equal((1f, 2f, 3f, 4f, 5f), (source.spatialBlend, source.spread, source.minDistance, source.maxDistance, source.dopplerLevel));
        Assert.Equal(AudioRolloffMode.Linear, source.rolloffMode);

        Set(props.GetBooleanProperty("audioSpatial"), false);
        Assert.Equal(0f, source.spatialBlend);
        Assert.All(spatialNames, name => Assert.Null(props.GetScalarProperty(name)));
    }

    [Theory]
    [InlineData(true, 3f)]
    [InlineData(false, 10f)]
    public void PlaybackStateDrivesPlayPausePitchAndTime(bool loop, float timeAfterTheEnd)
    {
        var (go, source) = AudioObject();
        source.playOnAwake = false;
        source.loop = loop;
        var props = Load(go);
        var time = props.GetScalarProperty("playbackTime");
        Assert.False(source.isPlaying);
        Assert.Equal(10, props.GetScalarProperty("playbackLength").Current.Value.Value);
        Assert.Equal(loop ? "Loop" : "None", props.GetStringProperty("playbackLoop").Current.Value.Value);

        time.UpdateValue(Edit, EditPriority, new ScalarGeneratorPlaybackBasic(true, 4, 2));
        // Playing from 4 s at rate 2 plays the source at pitch 2.
        Assert.Equal((true, 4f, 2f), (source.isPlaying, source.time, source.pitch));

        // Less than half a second off while playing: no seek.
        time.UpdateValue(Edit, EditPriority, new ScalarGeneratorPlaybackBasic(true, 4.3, 2));
        Assert.Equal(4f, source.time);

        time.UpdateValue(Edit, EditPriority, new ScalarGeneratorPlaybackBasic(false, 4, 1));
        // Pausing also puts the pitch back to 1.
        Assert.Equal((false, 1f), (source.isPlaying, source.pitch));

        time.UpdateValue(Edit, EditPriority, new ScalarGeneratorPlaybackBasic(true, 13, 1));
        // Seeking to 13 s on a 10-second clip gives 13 − 10 = 3 when looping, and stops at the
        // end, 10, when not.
        Assert.Equal(timeAfterTheEnd, source.time, 3);
    }

    [Fact]
    public void HighestPriorityThenLatestAssignmentWinsAndBindSeesOnlyValueChanges()
    {
        var container = new PropertySetManager("rules", null);
        var registration = container.DefineScalarProperty("x", 1, null);
        var x = container.GetScalarProperty("x");
        var seen = new List<double>();
        // Bind reports the current value, 1, at once, and after that only changes.
        x.Bind(seen.Add);

        x.UpdateValue("content", 100, new ScalarGeneratorConst(2));
        x.UpdateValue("user", 200, new ScalarGeneratorConst(5));
        // Content at priority 100 now gives 3, but user at 200 still wins with 5, so nothing is
        // reported.
        x.UpdateValue("content", 100, new ScalarGeneratorConst(3));
        // The equal priority and the later assignment win, but the value stays 5, so nothing is
        // reported.
        x.UpdateValue("other", 200, new ScalarGeneratorConst(5));
        x.UpdateValue("user", 50, new ScalarGeneratorConst(9));
        Assert.Equal(5, x.Current.Value.Value);
        // Once both priority-200 assignments are gone, content at 100 wins with 3, which is
        // reported.
        x.UpdateValue("other", 10, new ScalarGeneratorConst(7));

        Assert.Equal(new double[] { 1, 2, 5, 3 }, seen);
        // Defining the same name again throws while the first registration is alive. Disposing
        // that registration removes the property.
        Assert.Throws<ArgumentException>(() => container.DefineScalarProperty("x", 0, null));
        registration.Dispose();
        Assert.Null(container.GetScalarProperty("x"));
    }

    [Theory]
    [InlineData("../b", "a/b")]
    [InlineData("a/b", "a/b")]
    [InlineData("../../a", "a")]
    [InlineData("a/missing", null)]
    [InlineData("../../..", null)]
    public void ContainersAreFoundByRelativeOrAbsolutePath(string path, string expected)
    {
        // Tree: root "", then a, then b and c under a. From c, ".." climbs to a. A path without
        // ".." is absolute, and climbing past the root finds nothing.
        var root = new PropertySetManager("", null);
        var a = new PropertySetManager("a", root);
        new PropertySetManager("b", a);
        var c = new PropertySetManager("c", a);

        Assert.Equal(expected, c.SearchForContainer(new PropertyId(path))?.AbsoluteId.Path);
    }

    [Fact]
    public void ParticleStartColourEditsReachTheSystemWithOneAndTwoColours()
    {
        Color red = new Color(1, 0, 0, 1), blue = new Color(0, 0, 1, 1), green = new Color(0, 1, 0, 1);
        var (one, oneSystem) = ParticleObject();
        var (two, twoSystem) = ParticleObject();
        // Unity's module structs write through to the system, so setting the copy changes the
        // particle system itself.
        var twoMain = twoSystem.main;
        twoMain.startColor = new ParticleSystem.MinMaxGradient(red, blue);
        var oneProps = Load(one);
        var twoProps = Load(two);

        Set(oneProps.GetColorProperty("systemStartColor"), new Color4F(0, 1, 0, 1));
        Assert.Equal((ParticleSystemGradientMode.Color, green), (oneSystem.main.startColor.mode, oneSystem.main.startColor.color));
        // A single-colour system has no Max colour property, and an edit keeps the Color mode.
        Assert.Null(oneProps.GetColorProperty("systemStartColorMax"));

        Assert.Equal((red, blue), (twoSystem.main.startColor.colorMin, twoSystem.main.startColor.colorMax));
        Set(twoProps.GetColorProperty("systemStartColorMax"), new Color4F(0, 1, 0, 1));
        Set(twoProps.GetColorProperty("systemStartColor"), new Color4F(0, 0, 1, 1));
        var gradient = twoSystem.main.startColor;
        // After setting the maximum to green and the minimum to blue, the two-colour gradient
        // reads blue to green.
        Assert.Equal((ParticleSystemGradientMode.TwoColors, blue, green), (gradient.mode, gradient.colorMin, gradient.colorMax));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ParticleStartSizeFollowsTheTwoDOrThreeDProperties(bool twoConstants)
    {
        var (go, system) = ParticleObject();
        var main = system.main;
        // All three axes start as either constants 1 to 2 or the single constant 3.
        main.startSizeX = main.startSizeY = main.startSizeZ = twoConstants ? new ParticleSystem.MinMaxCurve(1, 2) : 3;
        var props = Load(go);
        var mode = twoConstants ? ParticleSystemCurveMode.TwoConstants : ParticleSystemCurveMode.Constant;

        Set(props.GetScalarProperty("systemStartSizeMax"), 4);
        Assert.Equal((mode, 4f), (main.startSize.mode, main.startSize.constantMax));
        // The minimum size property exists only in TwoConstants mode.
        Assert.Equal(twoConstants, props.GetScalarProperty("systemStartSizeMin") != null);

        Set(props.GetBooleanProperty("systemStartSize3D"), true);
        Assert.True(main.startSize3D);
        // 3D mode swaps the single-size properties for per-axis ones. Setting the Y maximum keeps
        // the Y minimum: 1 with two constants, 0 otherwise.
        Assert.Null(props.GetScalarProperty("systemStartSizeMax"));
        Set(props.GetScalarProperty("systemStartSizeMaxY"), 6);
        Assert.Equal((mode, twoConstants ? 1f : 0f, 6f), (main.startSizeY.mode, main.startSizeY.constantMin, main.startSizeY.constantMax));
        if (twoConstants)
        {
            Set(props.GetScalarProperty("systemStartSizeMinZ"), 0.5);
            Assert.Equal((0.5f, 2f), (main.startSizeZ.constantMin, main.startSizeZ.constantMax));
        }

        Set(props.GetBooleanProperty("systemStartSize3D"), false);
        Assert.Null(props.GetScalarProperty("systemStartSizeMaxY"));
        // Turning 3D off swaps the per-axis properties back for the single-size ones.
        Assert.NotNull(props.GetScalarProperty("systemStartSizeMax"));
    }

    [Fact]
    public void ParticleScalarEditsReachTheModules()
    {
        var (go, system) = ParticleObject();
        var sheet = system.textureSheetAnimation;
        sheet.enabled = true;
        var props = Load(go);
        // Loading leaves the scaling mode at Hierarchy.
        Assert.Equal(ParticleSystemScalingMode.Hierarchy, system.main.scalingMode);

        Set(props.GetScalarProperty("gravityModifierMultiplier"), 0.5);
        Set(props.GetScalarProperty("systemMaxParticles"), 50.9);
        Set(props.GetScalarProperty("particleScalingMode"), 2);
        Set(props.GetScalarProperty("textureSheetCycles"), 3);
        // Max particles 50.9 is stored as 50, and scaling mode 2 becomes Shape.
        Assert.Equal((0.5f, 50, ParticleSystemScalingMode.Shape, 3), (system.main.gravityModifierMultiplier, system.main.maxParticles, system.main.scalingMode, sheet.cycleCount));

        Set(props.GetScalarProperty("emissionRate"), 500);
        // A rate of 500 is stored as 50, and a negative rate as 0.
        Assert.Equal(50f, system.emission.rateOverTime.constant);
        Set(props.GetScalarProperty("emissionRate"), -5);
        Assert.Equal(0f, system.emission.rateOverTime.constant);
    }

    [Fact]
    public void MaterialAndMeshLinksLoadTheAssetsTheyPointAt()
    {
        var (go, system) = ParticleObject();
        Material first = new Material(Shader.Find("Standard")), second = new Material(Shader.Find("Standard")), late = new Material(Shader.Find("Standard"));
        Mesh firstMesh = new Mesh(), secondMesh = new Mesh();
        var renderer = go.GetComponent<ParticleSystemRenderer>();
        renderer.sharedMaterial = first;
        var shape = system.shape;
        shape.shapeType = ParticleSystemShapeType.Mesh;
        shape.mesh = firstMesh;
        // The materials and meshes are registered by id with the object's accessor, so links under
        // the container's id can find them.
        var ids = go.AddComponent<HoloComponentAccessor>().IdComponents;
        ids.Register("first", first);
        ids.Register("second", second);
        ids.Register("firstMesh", firstMesh);
        ids.Register("secondMesh", secondMesh);
        var props = Load(go);
        var rootId = props.AbsoluteId;
        var material = props.GetLinkProperty(PropertyDefs.Objects_Material());

        // The link starts by pointing at the renderer's current material, first.
        Assert.Equal(rootId.Push("first"), material.Current.Value.Value);
        Assert.Same(first, renderer.sharedMaterial);
        Set(material, rootId.Push("second"));
        Assert.Same(second, renderer.sharedMaterial);
        Set(props.GetLinkProperty(PropertyDefs.Objects_Geometry), rootId.Push("secondMesh"));
        Assert.Same(secondMesh, system.shape.mesh);

        // A link whose asset has not arrived waits for it, and a newer link cancels the wait.
        var pending = new PropertySetManager("pending", props);
        Set(material, rootId.Push("pending"));
        Assert.Same(second, renderer.sharedMaterial);
        Set(material, PropertyId.Empty);
        // An empty link gives a material whose shader is the one named here.
        Assert.Equal("Velletra/Internal/Particles/Unlit", renderer.sharedMaterial.shader.name);
        pending.AddContext(late);
        // The empty link replaced the pending one, so the material that arrives later is not
        // applied.
        Assert.NotSame(late, renderer.sharedMaterial);
    }

    [Fact]
    public void ShutdownReleasesHooksNewestFirstThenDisposablesOnce()
    {
        var component = Create("Recorder").AddComponent<RecordingComponent>();
        Load(component.gameObject);

        component.Shutdown();
        component.Shutdown();

        // Hooks and disposables are each released newest first, with the hooks first. The second
        // Shutdown adds nothing.
        Assert.Equal(new[] { "hook 2", "hook 1", "disposable 2", "disposable 1" }, component.Released);
    }

    [Fact]
    public void TheStartSetsUpPropertyBoundComponentsAndShutsThemDownWhenDestroyed()
    {
        var (go, source) = AudioObject();
        // The source is spatialized, so the spatial properties are present after start.
        source.spatialize = true;
        var app = Create("Velletra");
        app.AddComponent<VelletraStart>();
        app.SendMessage("Awake");
        app.SendMessage("Start");
        var props = ContainerOf(go);
        var volume = props.GetScalarProperty("audioVolume");
        var names = new[] { "audioVolume", "audioSpread", "audioSpatialDoppler", "playbackTime", "playbackLength" };
        Assert.All(names, name => Assert.NotNull(props.GetScalarProperty(name)));
        Assert.Equal("audio", props.GetContext<HoloPartPropertyContainerContext>().PartType);

        // Destroying the app shuts the components down. Their properties, the name and both
        // contexts are removed.
        Object.Destroy(app);

        Assert.All(names, name => Assert.Null(props.GetScalarProperty(name)));
        Assert.Null(props.GetStringProperty("name"));
        Assert.Null(props.GetContext<HoloPartPropertyContainerContext>());
        Assert.Null(props.GetContext<AudioPlayableContainerContext>());
        // The property handle taken before shutdown no longer reaches the source, so the volume
        // stays 1.
        Set(volume, 0.1);
        Assert.Equal(1f, source.volume);
    }

    [Fact]
    public void TheStartGivesEachPartUnderAnObjectItsOwnContainerAndSelectingTheObjectShowsTheirGroups()
    {
        var crate = Create("Crate");
        var (speaker, _) = AudioObject();
        var (sparks, _) = ParticleObject();
        speaker.transform.parent = sparks.transform.parent = crate.transform;
        var app = Create("Velletra");
        app.AddComponent<VelletraStart>();
        app.SendMessage("Awake");
        app.SendMessage("Start");
        var root = ContainerOf(crate);
        // Each part gets its own container as a child of the crate's, in the order the parts were
        // parented. Each has a parttype property whose display name is "Part Type".
        Assert.Equal(new[] { ContainerOf(speaker), ContainerOf(sparks) }, root.Children);
        Assert.Equal(new[] { "Part Type", "Part Type" }, root.Children.Select(c => c.Properties.First(p => p.Key == "parttype").Value.BaseMeta.Value.Name));

        // Selecting the root gives the properties menu one group per part, named by part type and
        // then by clip or object name.
        Singletons.DesktopScenePointerContext().Get<ControllerDataContainer>().Get<SelectionData>().SelectObject(root.AbsoluteId);
        var groups = VelletraStart.Instance.PropertiesMenu.Groups.Select(g => g.strings["PropertyName"].Value);
        Assert.Contains("Audio - Theme", groups);
        Assert.Contains("Particles - Sparks", groups);
    }
}
