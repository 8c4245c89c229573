/*
 * Drives the program's desktop pointer, keyboard and camera walk, and checks the selection,
 * context menus, pings, highlights and camera movement that result. Some tests run whole frames:
 * StartProgram builds a scene, runs Awake and Start and then one frame, and Frames sends Update to
 * the app and the avatar. Other tests call DefaultMouseMode or CameraMovementWalkStrategy
 * directly, with states built by Point and Press. The pointer context, session data and key states
 * are shared singletons. The constructor and Dispose therefore reset selection, pings, highlights,
 * dialogs, keys, policies and the selection mode, and Dispose destroys every object the helpers
 * created. The xUnit collection keeps these tests from running in parallel with others in the same
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Holo.Avatar;
using UnityEngine;
using Velletra;
using Velletra.Base.Math;
using Velletra.Comm.Prop;
using Velletra.EngineConnector;
using Velletra.EngineConnector.CameraSystem;
using Velletra.UI;
using Velletra.UI.Content;
using Xunit;

[Collection("Engine scene")]
public class DesktopInputTests : IDisposable
{
    /// <summary>
    /// Every GameObject that Box, StartProgram or Wall creates is added here, so Dispose can
    /// destroy it and the next test starts from an empty scene.
    /// </summary>
    private readonly List<GameObject> created = new List<GameObject>();
    private readonly IContextAccessor pointer = Singletons.DesktopScenePointerContext();
    private readonly SessionStateData session = Singletons.GlobalDataContainer().Get<SessionStateData>();
    /// <summary>
    /// This is a property, so each read looks up the SelectionData again through the pointer
    /// context instead of keeping one from construction.
    /// </summary>
    private SelectionData Selection => pointer.Get<ControllerDataContainer>().Get<SelectionData>();

    public DesktopInputTests()
    {
        // Selecting nothing resets whatever selection an earlier test left behind.
        Selection.SelectObject(null);
        session.Pings.Clear();
        session.Highlights.Clear();
        pointer.Get<OpenDialogs>().Clear();
    }

    public void Dispose()
    {
        // Releases every key code, not only those passed to Frames. This covers keys a test
        // pressed with Input.SetKey and did not release because an assertion failed first.
        foreach (KeyCode key in Enum.GetValues<KeyCode>())
            Input.SetKey(key, false);
        session.DeniedContentPolicies.Clear();
        // Some tests switch to part selection. This restores root-object selection, which the
        // other tests assume.
        pointer.Get<ControllerDataContainer>().Get<SelectionModeState>().SelectingRootObjects.Value = true;
        foreach (var go in created)
            UnityEngine.Object.Destroy(go);
    }

    /// <summary>
    /// Builds a box collider of the given size at a world position. When an id is given, it
    /// registers the object with the session tracker under that PropertyId, so selection and
    /// highlights report that id.
    /// </summary>
    private GameObject Box(string name, Vector3 position, Vector3 size, string id = null, GameObject parent = null)
    {
        var go = new GameObject(name);
        created.Add(go);
        go.transform.position = position;
        // A null parent leaves the object at the scene root, because parent?.transform gives null.
        go.transform.parent = parent?.transform;
        go.AddComponent<BoxCollider>().size = size;
        if (id != null)
            Singletons.SessionObjectTracker().Register(new PropertyId(id), go);
        return go;
    }

    private GameObject Wall(bool solid = true)
    {
        // The wall is centred at z 1 and is 0.2 deep, so its near face is at 1 − 0.1 = 0.9.
        var wall = Box("Wall", new Vector3(0, 1.5f, 1), new Vector3(4, 3, 0.2f));
        wall.layer = 19;
        if (solid)
            wall.AddComponent<SolidSurface>();
        return wall;
    }

    /// <summary>A chair (root) with a leg (part), as the session registers them.</summary>
    private GameObject ChairLeg(bool locked = false)
    {
        var chair = Box("Chair", new Vector3(0, 0.5f, 3), Vector3.one, "chair");
        chair.AddComponent<RootObjectIdentifier>().Locked.Value = locked;
        // The leg sits inside the chair and is its child. Its id "chair/leg" lies under the
        // chair's id "chair", which root-mode selection climbs back to.
        return Box("Leg", new Vector3(0, 0.2f, 3), Vector3.one * 0.2f, "chair/leg", chair);
    }

    /// <summary>The scene camera, a floor, a crate under the pointer and the program's start.</summary>
    private (GameObject App, GameObject Crate) StartProgram()
    {
        var cam = new GameObject("Main Camera") { tag = "MainCamera" };
        created.Add(cam);
        cam.AddComponent<Camera>();
        // The floor is 1 high and centred at y −0.5, so its top is at y 0.
        Box("Floor", new Vector3(0, -0.5f, 0), new Vector3(20, 1, 20)).layer = 19;
        var crate = Box("Crate", new Vector3(0, 0.5f, 3), Vector3.one, "crate");
        crate.AddComponent<RootObjectIdentifier>();
        var app = new GameObject("Velletra");
        created.Add(app);
        app.AddComponent<VelletraStart>();
        app.SendMessage("Awake");
        app.SendMessage("Start");
        // This pointer position makes the ray hit the crate. The G test expects the ping at the
        // crate's near face, z 3 − 0.5 = 2.5.
        Input.mousePosition = new Vector3(640, 200, 0);
        Frames(app, 1);
        return (app, crate);
    }

    /// <summary>
    /// Keys in held stay pressed for all count frames and are released afterwards. Keys set with
    /// Input.SetKey outside this call stay as they are.
    /// </summary>
    private static void Frames(GameObject app, int count, params KeyCode[] held)
    {
        foreach (var key in held)
            Input.SetKey(key, true);
        for (int i = 0; i < count; i++)
        {
            Time.deltaTime = 0.01f;
            // Time.time is static and only ever added to here. It carries over from test to test
            // unless a test sets it, as the stuck-prompt test does.
            Time.time += 0.01f;
            app.SendMessage("Update");
            // The avatar is updated after the app in each frame.
            VelletraStart.Instance.Avatar.gameObject.SendMessage("Update");
        }
        foreach (var key in held)
            Input.SetKey(key, false);
    }

    /// <summary>
    /// The hit position is always (1, 2, 3), which the G-ping theory expects as the ping point.
    /// </summary>
    private static PointingState Point(GameObject go, bool ctrl = false, bool shift = false, bool alt = false) =>
        new PointingState { ObjectRaycastedTo = go, HitPos = new Vector3(1, 2, 3), CtrlDown = ctrl, ShiftDown = shift, AltDown = alt };

    private static ButtonState Press(KeyCode key, ButtonIdentifier.ButtonCategory category = ButtonIdentifier.ButtonCategory.None) =>
        new ButtonState { Button = new ButtonIdentifier(key, category), StateData = new ClickStateData() };

    /// <summary>
    /// Calls only the end of an interaction. Primary clicks use Mouse0 with Execute, and secondary
    /// clicks use Mouse1 with SecondaryExecute.
    /// </summary>
    private void Click(DefaultMouseMode mode, PointingState state, bool secondary = false) =>
        mode.ReceiveInteractionEnd(pointer, secondary ? Press(KeyCode.Mouse1, ButtonIdentifier.ButtonCategory.SecondaryExecute) : Press(KeyCode.Mouse0, ButtonIdentifier.ButtonCategory.Execute), state);

    [Fact]
    public void ClickOnAnObjectSelectsIt()
    {
        var (app, _) = StartProgram();
        // The button is held for one frame and released in the next, and the click completes on
        // the release frame.
        Frames(app, 1, KeyCode.Mouse0);
        Frames(app, 1);
        Assert.Equal(new[] { new PropertyId("crate") }, Selection.Selected);
    }

    [Fact]
    public void SecondaryClickPlacesTheObjectsContextMenu()
    {
        var (app, crate) = StartProgram();
        Frames(app, 1, KeyCode.Mouse1);
        Frames(app, 1);
        var menu = ((ContextMenuPlacer)pointer.Get<Velletra.CommonInterface.IContextMenuPlacer>()).PlacedMenu;
        Assert.Same(crate, menu.Target);
        Assert.Equal(new PropertyId("crate"), menu.ObjectId);
    }

    [Fact]
    public void GPingsAtTheHitPointAndHighlightsTheObject()
    {
        var (app, _) = StartProgram();
        Frames(app, 1, KeyCode.G);
        Assert.Equal(2.5f, session.Pings.Single().z, 3);
        // The highlight carries the crate's id and priority 7.
        Assert.Equal((new PropertyId("crate"), 7), (session.Highlights.Single().Id, session.Highlights.Single().Priority));
    }

    [Fact]
    public void DragTurnsTheCameraAroundItsFocusAndSelectsNothing()
    {
        var (app, _) = StartProgram();
        var before = VelletraStart.Instance.CameraManager.Current;
        Input.SetKey(KeyCode.Mouse0, true);
        Frames(app, 1);
        // A 2-pixel move leaves the azimuth unchanged.
        Input.mousePosition = new Vector3(642, 200, 0);
        Frames(app, 1);
        Assert.Equal(before.AzimuthRadians, VelletraStart.Instance.CameraManager.Current.AzimuthRadians, 5);
        // From the press point at (640, 200), the pointer moves 100 pixels across and 20 up. At
        // 0.005 rad per pixel this gives the asserted +0.5 azimuth and +0.1 incline.
        Input.mousePosition = new Vector3(740, 220, 0);
        Frames(app, 1);
        Input.SetKey(KeyCode.Mouse0, false);
        Frames(app, 1);
        var after = VelletraStart.Instance.CameraManager.Current;
        Assert.Equal(before.AzimuthRadians + 0.5f, after.AzimuthRadians, 4);
        Assert.Equal(before.InclineRadians + 0.1f, after.InclineRadians, 4);
        Assert.Equal(before.FocusPoint.Z, after.FocusPoint.Z, 5);
        // A press that turned into a drag selects nothing when it is released.
        Assert.Empty(Selection.Selected);
    }

    [Fact]
    public void MovementKeysWalkAtTheSetSpeedShiftBoostsAndReleaseEndsTheWalk()
    {
        var (app, _) = StartProgram();
        var manager = VelletraStart.Instance.CameraManager;
        float z0 = manager.Current.EyePosition.Z;
        Frames(app, 10, KeyCode.W);
        // The walk speed is 2 per second: 10 frames × 0.01 s × 2 = 0.2.
        Assert.Equal(z0 + 2f * 0.01f * 10, manager.Current.EyePosition.Z, 3);
        Frames(app, 10, KeyCode.W, KeyCode.LeftShift);
        // With Shift held, the next 10 frames add 3 × 0.2 = 0.6, so the speed is three times the
        // plain walk.
        Assert.Equal(z0 + 0.2f + 3 * 0.2f, manager.Current.EyePosition.Z, 3);
        Assert.Equal(0, manager.Current.EyePosition.X, 4);
        Assert.Equal(CameraData.DEFAULT_CAMERAHEIGHT, manager.Current.EyePosition.Y, 3);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void WalkingIntoAnObstacleEntersTheVaultAndThroughAPlainBoxDoesNot(bool obstacle)
    {
        var (app, _) = StartProgram();
        var barrier = Box("Barrier", new Vector3(0, 1, 0.8f), new Vector3(4, 2, 0.2f));
        if (obstacle)
            barrier.AddComponent<Obstacle>();
        Frames(app, 30, KeyCode.W);
        var avatar = VelletraStart.Instance.Avatar;
        // Only a collider with the Obstacle component starts the vault and disables the avatar's
        // base collider. A bare box collider does neither.
        Assert.Equal(obstacle, avatar.CurrentState is VaultState);
        Assert.Equal(!obstacle, avatar.baseColl.enabled);
        Assert.Equal(obstacle ? States.vault : null, avatar.MovementType);
    }

    [Fact]
    public void WalkThatIsNotContinuousMovesOnceAndTheManagerEndsIt()
    {
        var manager = new CameraDataManager();
        var walk = DesktopWalk(new Vector3(0, 0, 1));
        walk.Continuous = false;
        manager.AddStrategy(walk);
        // One update of 0.01 s at unit forward velocity moves the eye 0.01, and the manager then
        // drops the non-continuous strategy.
        manager.UpdateCamera(0.01f);
        Assert.False(manager.StrategyIsRunning(walk));
        Assert.Equal(CameraData.Default.EyePosition.Z + 0.01f, manager.Current.EyePosition.Z, 4);
    }

    [Theory]
    [InlineData(true, false, false, "chair")]
    [InlineData(true, true, false, "chair/leg")]
    [InlineData(false, false, false, "chair/leg")]
    [InlineData(true, true, true, "chair")]
    [InlineData(false, false, true, "chair")]
    public void ClickSelectsRootOrPartByModeCtrlAndHierarchyPolicy(bool rootMode, bool ctrl, bool hierarchyDenied, string expected)
    {
        // Cases: root mode picks the chair, and Ctrl in root mode picks the leg. Part mode picks
        // the leg. A denied object-hierarchy policy picks the chair even with Ctrl.
        pointer.Get<ControllerDataContainer>().Get<SelectionModeState>().SelectingRootObjects.Value = rootMode;
        if (hierarchyDenied)
            session.DeniedContentPolicies.Add("space:objectHierarchy");
        Click(new DefaultMouseMode(), Point(ChairLeg(), ctrl: ctrl));
        Assert.Equal(new[] { new PropertyId(expected) }, Selection.Selected);
    }

    [Fact]
    public void ShiftTogglesAndDragsOrGizmoClicksChangeNothing()
    {
        var mode = new DefaultMouseMode();
        var leg = ChairLeg();
        var table = Box("Table", new Vector3(3, 0.5f, 3), Vector3.one, "table");
        // In root mode a plain click on the leg selects the chair. Shift then adds the table, and
        // Shift on the leg again removes the chair.
        Click(mode, Point(leg));
        Click(mode, Point(table, shift: true));
        Assert.Equal(new[] { new PropertyId("chair"), new PropertyId("table") }, Selection.Selected);
        Click(mode, Point(leg, shift: true));
        Assert.Equal(new[] { new PropertyId("table") }, Selection.Selected);

        // The handle's parent holds the GizmoHandler. A click on the handle, and a release flagged
        // as dragged, both leave the selection as it was.
        var handle = Box("Handle", Vector3.zero, Vector3.one, null, Box("Gizmo", Vector3.zero, Vector3.one));
        handle.transform.parent.gameObject.AddComponent<GizmoHandler>();
        Click(mode, Point(handle));
        var drag = Press(KeyCode.Mouse0, ButtonIdentifier.ButtonCategory.Execute);
        drag.WasDragged = true;
        mode.ReceiveInteractionEnd(pointer, drag, Point(leg));
        Assert.Equal(new[] { new PropertyId("table") }, Selection.Selected);
    }

    [Theory]
    [InlineData(false, false, "chair/leg")]
    [InlineData(false, true, "table")]
    [InlineData(true, false, "chair/leg")]
    [InlineData(true, true, "table")]
    public void RedirectSendsTheClickAndTheContextMenuToItsTarget(bool secondary, bool alt, string expected)
    {
        // The cover has no id of its own. Without Alt the click goes to materialSelection (the
        // leg), and with Alt it goes to transformSelection (the table), for both selection and the
        // context menu.
        pointer.Get<ControllerDataContainer>().Get<SelectionModeState>().SelectingRootObjects.Value = false;
        var cover = Box("Cover", Vector3.zero, Vector3.one);
        var redirect = cover.AddComponent<SelectionRedirectionData>();
        redirect.materialSelection = ChairLeg();
        redirect.transformSelection = Box("Table", new Vector3(3, 0.5f, 3), Vector3.one, "table");
        Click(new DefaultMouseMode(), Point(cover, alt: alt), secondary);
        var placer = (ContextMenuPlacer)pointer.Get<Velletra.CommonInterface.IContextMenuPlacer>();
        Assert.Equal(new PropertyId(expected), secondary ? placer.PlacedMenu.ObjectId : Selection.Selected.Single());
    }

    [Theory]
    [InlineData(false, false, "chair/leg")]
    [InlineData(false, true, "chair")]
    [InlineData(true, false, null)]
    public void GPingsAlwaysAndHighlightsUnlessLockedTheRootWithoutHierarchyPolicy(bool locked, bool hierarchyDenied, string expected)
    {
        if (hierarchyDenied)
            session.DeniedContentPolicies.Add("space:objectHierarchy");
        var mode = new DefaultMouseMode();
        // Only the interaction begin is sent. G pings at the hit point in every case. A locked
        // chair gets no highlight, and a denied hierarchy policy moves the highlight from the leg
        // to the chair.
        mode.ReceiveInteractionBegin(pointer, Press(KeyCode.G), Point(ChairLeg(locked)));
        Assert.Equal(new Vector3(1, 2, 3), session.Pings.Single());
        Assert.Equal(expected, session.Highlights.SingleOrDefault().Id?.Path);
    }

    /// <summary>
    /// Initialises the desktop device with a temporary camera that looks along (0, −lookDown, 1),
    /// then destroys that camera. With lookDown 1 the view points 45° down.
    /// </summary>
    private static CameraMovementWalkStrategy DesktopWalk(Vector3 velocity, float lookDown = 0)
    {
        var cam = new GameObject("Spectator");
        cam.transform.rotation = Quaternion.LookRotation(new Vector3(0, -lookDown, 1), Vector3.up);
        Singletons.DeviceInitManager().InitDesktop(cam.AddComponent<Camera>());
        UnityEngine.Object.Destroy(cam);
        return new CameraMovementWalkStrategy(false) { MovementVelocity = velocity };
    }

    private static CameraData EyeAt(float z)
    {
        // A copy of the default camera data that stands on the ground with its eye at the default
        // height, at the given z.
        var data = new CameraData(CameraData.Default) { IsOnGround = true };
        data.SetCameraPosition(new Float3(0, CameraData.DEFAULT_CAMERAHEIGHT, z), data.Distance);
        return data;
    }

    [Theory]
    [InlineData(true, 0f, 1f)]
    [InlineData(false, -0.707f, 0.707f)]
    public void OnTheGroundTheWalkFollowsTheFlattenedForwardOffItTheViewForward(bool onGround, float y, float z)
    {
        var data = EyeAt(0);
        data.IsOnGround = onGround;
        // The walk runs at unit velocity for 1 s. On the ground the 45° view is flattened, so the
        // eye moves 1 in z at the same height. Off the ground it moves along the view, by 0.707
        // down and 0.707 forward.
        DesktopWalk(new Vector3(0, 0, 1), lookDown: 1).Execute(data, 1);
        Assert.Equal(CameraData.DEFAULT_CAMERAHEIGHT + y, data.EyePosition.Y, 3);
        Assert.Equal(z, data.EyePosition.Z, 3);
    }

    // The wall's face is at z 0.9 and the capsule's radius 0.3: the walk stops 0.3 before the
    // capsule touches, and the rest of a slanted step slides along the wall.
    [Theory]
    [InlineData(true, 0, 1, 0f, 0.30f)]
    [InlineData(true, 1, 1, 1.249f, 0.388f)]
    [InlineData(false, 0, 1, 0f, 1f)]
    public void WalkStopsShortOfASolidWallAndSlidesAlongIt(bool solid, float right, float forward, float x, float z)
    {
        // Without SolidSurface, the collider does not stop the walk and the eye reaches z 1.
        Wall(solid);
        var data = EyeAt(0);
        DesktopWalk(new Vector3(right, 0, forward)).Execute(data, 1);
        Assert.Equal(x, data.EyePosition.X, 2);
        Assert.Equal(z, data.EyePosition.Z, 2);
    }

    [Fact]
    public void StuckPromptOpensAboveThirtyPercentOfRecentFramesAndClosesOnceFree()
    {
        Wall();
        // Replaces the static average with a new TimedAverage(3). Time.time is then fixed at 500
        // and not advanced in the loop.
        CameraMovementWalkStrategy.timedAverageStuck = new TimedAverage(3);
        Time.time = 500;
        var walk = DesktopWalk(Vector3.zero);
        CameraData atWall = EyeAt(0.3f), free = EyeAt(-5);
        var stuck = new[] { false, false, false, true, true, false, false };
        var open = new[] { false, false, false, false, true, true, false };
        // The dialog stays closed through the first stuck frame, opens on the second consecutive
        // one, stays open for one free frame and closes on the next.
        for (int i = 0; i < stuck.Length; i++)
        {
            walk.MovementVelocity = new Vector3(0, 0, stuck[i] ? 1 : -1);
            walk.Execute(stuck[i] ? atWall : free, 1);
            Assert.Equal(open[i], pointer.Get<OpenDialogs>().ContainsKey("stuck"));
        }
        // The wall face at 0.9, minus the radius of 0.3 and the 0.3 gap, is 0.3. The eye is
        // already at its stop point, so the stuck steps never move it.
        Assert.Equal(0.3f, atWall.EyePosition.Z, 3);
    }
}
