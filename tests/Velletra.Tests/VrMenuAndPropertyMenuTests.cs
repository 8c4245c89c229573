/*
 * Drives the engine scene in-process. Some tests build a camera, floor, controller rig and
 * VelletraStart, then feed simulated XR touchpad input frame by frame to check camera movement per
 * movement mode and a queued rig rotation. Others build property containers and check how
 * PropertiesMenu groups, orders, hides and expands their rows and how it sets up generator
 * editors; the last test checks the avatar's vault state and ground-info copying. User settings,
 * denied content policies and the session singletons are shared state, so Dispose resets them and
 * destroys every object made through Make.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Holo.Avatar;
using UnityEngine;
using UnityEngine.XR;
using Velletra;
using Velletra.Base.Settings;
using Velletra.Comm.Prop;
using Velletra.Comm.Prop.Gen;
using Velletra.Comm.Prop.ScalarProp;
using Velletra.EngineConnector;
using Velletra.EngineConnector.CameraSystem;
using Velletra.UI.Content;
using Xunit;

/// <summary>
/// Runs serially with other classes in the same collection, since they share the scene, settings
/// and singletons.
/// </summary>
[Collection("Engine scene")]
public class VrMenuAndPropertyMenuTests : IDisposable
{
    /// <summary>
    /// Every GameObject made through Make is recorded here so Dispose can destroy it.
    /// </summary>
    private readonly List<GameObject> created = new List<GameObject>();
    /// <summary>
    /// The right-hand XR device whose touchpad features Touch writes to simulate input.
    /// </summary>
    private readonly InputDevice pad = InputDevices.GetDeviceAtXRNode(XRNode.RightHand);

    /// <summary>
    /// A generator that always returns its fixed value; Meta uses it as a visibility rule that
    /// hides a property.
    /// </summary>
    private sealed class Const : IGenerator<bool>
    {
        private readonly bool value;
        public Const(bool value) { this.value = value; }
        public bool Evaluate() => value;
    }

    /// <summary>
    /// Releases the pad, destroys the test's objects, and resets the movement mode, the
    /// advanced-options setting and the denied policies. These live in shared singletons and would
    /// otherwise carry into the next test.
    /// </summary>
    public void Dispose()
    {
        Touch(false, false, Vector2.zero);
        foreach (var go in created)
            UnityEngine.Object.Destroy(go);
        UserSettings.Instance.VrMovementState.Value = VrMoveState.Teleport;
        UserSettings.Instance.ShowAdvancedPropertyOptions.Value = false;
        Singletons.GlobalDataContainer().Get<SessionStateData>().DeniedContentPolicies.Clear();
    }

    private GameObject Make(string name)
    {
        var go = new GameObject(name);
        created.Add(go);
        return go;
    }

    /// <summary>
    /// The camera, a walkable floor and a rig whose right controller, 1.2 above the floor, points
    /// ahead and 45 degrees down; the start is given the controller.
    /// </summary>
    private GameObject StartWithController()
    {
        Make("Main Camera").AddComponent<Camera>().tag = "MainCamera";
        var floor = Make("Floor");
        floor.layer = 19;
        floor.tag = "SolidSurface";
        // A box 1 high centred at -0.5 spans -1 to 0, so the floor's top face lies at height 0.
        floor.transform.position = new Vector3(0, -0.5f, 0);
        floor.AddComponent<BoxCollider>().size = new Vector3(40, 1, 40);
        var controller = Make("Right Controller");
        controller.transform.parent = Make("Camera Rig").transform;
        controller.transform.position = new Vector3(0, 1.2f, 0);
        // Looking along (0, -1, 1) points the controller forward along z and 45 degrees down. From
        // 1.2 up, its beam meets the floor at z 1.2.
        controller.transform.rotation = Quaternion.LookRotation(new Vector3(0, -1, 1), Vector3.up);
        var app = Make("Velletra");
        app.AddComponent<VelletraStart>().RightController = controller;
        // Awake and Start are sent by hand after the controller is set, and one frame runs before
        // the caller acts.
        app.SendMessage("Awake");
        app.SendMessage("Start");
        Frames(app, 1);
        return app;
    }

    /// <summary>
    /// Sets touch, click and axis position together; a y of 1 drives forward and -1 drives
    /// backward.
    /// </summary>
    private void Touch(bool touching, bool pressing, Vector2 at)
    {
        pad.SetFeatureValue(CommonUsages.primary2DAxisTouch, touching);
        pad.SetFeatureValue(CommonUsages.primary2DAxisClick, pressing);
        pad.SetFeatureValue(CommonUsages.primary2DAxis, at);
    }

    /// <summary>
    /// Each frame advances time by a fixed 0.01 s and sends Update, so ten frames make 0.1 s. At 2
    /// m/s that gives the 0.2 moved in the walking cases.
    /// </summary>
    private static void Frames(GameObject app, int count)
    {
        for (int i = 0; i < count; i++)
        {
            Time.deltaTime = 0.01f;
            Time.time += 0.01f;
            app.SendMessage("Update");
        }
    }

    /// <summary>
    /// The eye position of the current camera, read after each run of frames.
    /// </summary>
    private static Velletra.Base.Math.Float3 Eye => VelletraStart.Instance.CameraManager.Current.EyePosition;

    // Teleport lands where the beam meets the floor (z 1.2) on release; walking keeps to the
    // ground at 2 m/s for the 10 held frames; flying follows the beam's 45 degree pitch, which the
    // floor stops, so only its forward part (0.707) moves the eye.
    [Theory]
    [InlineData(VrMoveState.Teleport, 1f, 1.2f, false)]
    [InlineData(VrMoveState.WalkHeld, 1f, 0.2f, true)]
    [InlineData(VrMoveState.WalkHeld, -1f, -0.2f, true)]
    [InlineData(VrMoveState.FlyHeld, 1f, 0.1414f, true)]
    public void TouchPadPressAndReleaseMoveTheCameraByTheMenuOfTheMovementState(VrMoveState state, float padY, float expectedZ, bool relative)
    {
        var app = StartWithController();
        UserSettings.Instance.VrMovementState.Value = state;
        // The start z is kept because walking and flying move relative to it, while teleport lands
        // on an absolute point.
        float z0 = Eye.Z;
        Touch(true, true, new Vector2(0, padY));
        Frames(app, 10);
        Touch(false, false, Vector2.zero);
        // Five more frames after release give the teleport, which fires on release, time to land,
        // and show that held modes stop once the pad is let go.
        Frames(app, 5);
        Assert.Equal(expectedZ + (relative ? z0 : 0), Eye.Z, 3);
        // Each mode must end at the default camera height.
        Assert.Equal(CameraData.DEFAULT_CAMERAHEIGHT, Eye.Y, 3);
    }

    [Fact]
    public void AQueuedFixedRotateTurnsTheRigAboutTheUpAxis()
    {
        var app = StartWithController();
        Transform rig = VelletraStart.Instance.RightController.transform.parent;
        // A strategy added to the camera manager is applied on the next frame. Turning 30 degrees
        // about up moves the rig's forward from (0, 0, 1) to (sin 30, 0, cos 30) = (0.5, 0,
        // 0.866).
        VelletraStart.Instance.CameraManager.AddStrategy(new FixedRotate { DegreesToTurn = 30 });
        Frames(app, 1);
        Assert.Equal(0.5f, rig.forward.x, 4);
        Assert.Equal(0f, rig.forward.y, 4);
        Assert.Equal(0.8660f, rig.forward.z, 4);
    }

    [Fact]
    public void InAClickedModeTheMoveRunsOnAfterReleaseUntilTheMenuChanges()
    {
        var app = StartWithController();
        UserSettings.Instance.VrMovementState.Value = VrMoveState.WalkClicked;
        float z0 = Eye.Z;
        // One pressed frame starts the walk, and it goes on for the nine frames after release: 10
        // × 0.01 s × 2 m/s = 0.2 in total.
        Touch(true, true, new Vector2(0, 1));
        Frames(app, 1);
        Touch(false, false, Vector2.zero);
        Frames(app, 9);
        Assert.Equal(z0 + 0.2f, Eye.Z, 3);
        // Changing the mode stops the move, so five more frames leave z where it was.
        UserSettings.Instance.VrMovementState.Value = VrMoveState.Teleport;
        Frames(app, 5);
        Assert.Equal(z0 + 0.2f, Eye.Z, 3);
    }

    /// <summary>
    /// Order stays null unless given. A hidden property gets a generator that always yields false,
    /// while a visible one has no rule at all.
    /// </summary>
    private static ScalarPropertyMetadata Meta(string category, float? order = null, bool advanced = false, bool visible = true) =>
        new ScalarPropertyMetadata { Category = new PropertyCategory(category), Order = order, Advanced = advanced, UiVisibility = visible ? null : new Const(false) };

    private static PropertySetManager Container(string name, PropertySetManager parent = null)
    {
        // A GUID in N form makes each container's identifier unique, so containers from earlier
        // tests in the same session don't clash. The parent defaults to the session controller's
        // properties.
        var container = new PropertySetManager($"{name}{Guid.NewGuid():N}", parent ?? Singletons.SessionController().Properties);
        container.DefineStringProperty("name", name, new PropertyMetadata());
        return container;
    }

    /// <summary>A row as the menu's view builds it: the property's editor and its generator editor.</summary>
    private PropertyRootEditor Row(IVelletraElement element)
    {
        // Adds both editors to one object before ElementBuilt, the way the menu's view builds a
        // row.
        var editor = Make("Row").AddComponent<PropertyRootEditor>();
        editor.gameObject.AddComponent<PropertyGeneratorEditor>();
        element.ElementBuilt(editor.gameObject);
        return editor;
    }

    /// <summary>
    /// Builds each row of a list and renders it as identifier&lt;previous identifier, so the result
    /// shows both the row order and each row's link to the row above. The first row has nothing
    /// after the sign.
    /// </summary>
    private List<string> Rows(PropertyMenuGroup group, string list) =>
        group.elementLists[list].Select(Row).Select(editor => editor.Property.Identifier + "<" + editor.PreviousProperty.Value?.Identifier).ToList();

    private PropertiesMenu Menu() => Make("Menu").AddComponent<PropertiesMenu>();

    [Fact]
    public void SelectingAnObjectOpensAGroupPerCategoryWithItsRowsByOrderAndAdvancedApart()
    {
        StartWithController();
        var lamp = Container("Lamp");
        lamp.DefineScalarProperty("range", 0, Meta("Lights", 300));
        lamp.DefineScalarProperty("color", 0, Meta("Lights"));
        lamp.DefineScalarProperty("brightness", 0, Meta("Lights"));
        lamp.DefineScalarProperty("intensity", 0, Meta("Lights", 10));
        lamp.DefineScalarProperty("bias", 0, Meta("Lights", advanced: true));
        // Selecting through the desktop pointer's selection data opens VelletraStart's properties
        // menu on the lamp.
        Singletons.DesktopScenePointerContext().Get<ControllerDataContainer>().Get<SelectionData>().SelectObject(lamp.AbsoluteId);

        var groups = VelletraStart.Instance.PropertiesMenu.Groups;
        // Names are sorted before comparing, since group order is not what this checks.
        Assert.Equal(new[] { "", "Lights" }, groups.Select(g => g.strings["PropertyName"].Value).OrderBy(n => n));
        var lights = groups.Single(g => g.strings["PropertyName"].Value == "Lights");
        // Intensity (order 10) leads, range (order 300) ends, and the two without an order sit
        // between them. The advanced bias property goes to its own list.
        Assert.Equal(new[] { "intensity<", "brightness<intensity", "color<brightness", "range<color" }, Rows(lights, "Properties"));
        Assert.Equal(new[] { "bias<" }, Rows(lights, "AdvancedProperties"));
        // The group counts as visible and as having both regular and advanced rows.
        Assert.True(lights.bools["AnyPropsVis"].Value && lights.bools["HasRegularProperties"].Value && lights.bools["CanShowAdvancedProperties"].Value);
    }

    [Fact]
    public void APropertyDefinedLaterJoinsItsPlaceAndLeavesWhenRemoved()
    {
        var lamp = Container("Lamp");
        lamp.DefineScalarProperty("range", 0, Meta("Lights", 300));
        var menu = Menu();
        menu.Open(lamp);
        var lights = menu.Groups.Single(g => g.strings["PropertyName"].Value == "Lights");
        // Defining a property after the menu has opened inserts its row by order into the open
        // group and relinks range behind it. Disposing the property takes the row out, and range
        // becomes first again.
        var intensity = lamp.DefineScalarProperty("intensity", 0, Meta("Lights", 10));
        Assert.Equal(new[] { "intensity<", "range<intensity" }, Rows(lights, "Properties"));
        intensity.Dispose();
        Assert.Equal(new[] { "range<" }, Rows(lights, "Properties"));
    }

    /// <summary>
    /// One visible property is enough to show the group, none visible hides it, and both visible
    /// but denied by content policy also hides it.
    /// </summary>
    [Theory]
    [InlineData(true, false, false, true)]
    [InlineData(false, false, false, false)]
    [InlineData(true, true, true, false)]
    public void GroupShowsWhileAnyPropertyPassesBothItsVisibilityRuleAndTheContentPolicy(bool firstVisible, bool secondVisible, bool policyDenied, bool shown)
    {
        var lamp = Container("Lamp");
        lamp.DefineScalarProperty("a", 0, Meta("Lights", visible: firstVisible));
        lamp.DefineScalarProperty("b", 0, Meta("Lights", advanced: true, visible: secondVisible));
        if (policyDenied)
            Singletons.GlobalDataContainer().Get<SessionStateData>().DeniedContentPolicies.UnionWith(new[] { "space:properties:a", "space:properties:b" });
        var menu = Menu();
        menu.Open(lamp);
        Assert.Equal(shown, menu.Groups.Single(g => g.strings["PropertyName"].Value == "Lights").bools["AnyPropsVis"].Value);
    }

    [Fact]
    public void ASubPartsSpecialGroupStartsCollapsedAndExpandGroupExpandsIt()
    {
        var speaker = Container("Speaker");
        // The volume property belongs to a child container, so the parent's menu shows it in a
        // group named from the category and the child's name.
        Container("Theme", speaker).DefineScalarProperty("volume", 1, Meta("Audio"));
        var menu = Menu();
        menu.Open(speaker);
        var audio = menu.Groups.Single(g => g.strings["PropertyName"].Value == "Audio - Theme");
        // Such a group starts collapsed and reports no regular properties; ExpandGroup turns both
        // on.
        Assert.False(audio.bools["GroupExpanded"].Value || audio.bools["HasRegularProperties"].Value);
        audio.ExpandGroup();
        Assert.True(audio.bools["GroupExpanded"].Value && audio.bools["HasRegularProperties"].Value);
    }

    [Fact]
    public void ASelectedObjectsRowSetsUpItsGeneratorEditorNotOverriddenAndShowingAdvancedOptionsByTheUserSetting()
    {
        StartWithController();
        var lamp = Container("Lamp");
        lamp.DefineScalarProperty("range", 0, Meta("Lights"));
        Singletons.DesktopScenePointerContext().Get<ControllerDataContainer>().Get<SelectionData>().SelectObject(lamp.AbsoluteId);
        var lights = VelletraStart.Instance.PropertiesMenu.Groups.Single(g => g.strings["PropertyName"].Value == "Lights");
        // The lamp's single regular row is built and its generator editor inspected.
        var editor = Row(lights.elementLists["Properties"].Single()).GetComponent<PropertyGeneratorEditor>();
        Assert.False(editor.bools["Overridden"].Value);
        Assert.False(editor.bools["ShowingAdvancedOptions"].Value);
        // The editor follows the user setting live, without the row being rebuilt.
        UserSettings.Instance.ShowAdvancedPropertyOptions.Value = true;
        Assert.True(editor.bools["ShowingAdvancedOptions"].Value);
        // A property of the selected object itself sits at depth 0, with the lamp as its context.
        Assert.Equal((0, lamp), (editor.Depth, editor.PropertyContext));
        Assert.NotNull(editor.Generator);
    }

    [Fact]
    public void VaultStateDisablesTheBaseColliderAndVaultsAndTransientInfoCopiesTheGround()
    {
        var avatar = Make("Avatar").AddComponent<AvatarController>();
        avatar.baseColl = avatar.gameObject.AddComponent<BoxCollider>();
        // Entering the vault state disables the avatar's base collider and sets the movement type
        // to vault.
        avatar.ChangeState(new VaultState());
        Assert.False(avatar.baseColl.enabled);
        Assert.Equal(States.vault, avatar.MovementType);

        var info = new transientInfo();
        // CopyFrom carries the ground flags and normal across, with SnappingPrevented landing in
        // snapBlocked.
        info.CopyFrom(new groundInfo { found = true, isStable = true, SnappingPrevented = true, innerNormal = Vector3.up });
        Assert.Equal((true, true, true, Vector3.up), (info.found, info.isStable, info.snapBlocked, info.innerNormal));
    }
}
