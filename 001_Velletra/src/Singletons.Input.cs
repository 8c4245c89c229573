/*
 * Holds single process-wide instances of a device setup manager, a global data container and three
 * input contexts, built once by static initializers and returned by parameterless accessors. The
 * camera rig and eye accessors read the manager's current Device on each call instead of keeping a
 * copy.
 */
using UnityEngine;
using Velletra.EngineConnector;
using Velletra.UI;
using Velletra.UI.Content;

public static partial class Singletons
{
    private static readonly DeviceInitManager deviceInitManager = new DeviceInitManager();
    private static readonly GlobalDataContainer globalDataContainer = new GlobalDataContainer();
    private static readonly IContextAccessor desktopScenePointerContext = NewInputContext();
    private static readonly IContextAccessor leftControllerContext = NewInputContext();
    private static readonly IContextAccessor rightControllerContext = NewInputContext();

    /// <summary>
    /// Each call builds a new accessor with its own parts, so the desktop pointer and the two
    /// controllers share none of them.
    /// </summary>
    private static IContextAccessor NewInputContext() =>
        new ContextAccessor(new ControllerDataContainer(), new OpenDialogs(), new ContextMenuPlacer());

    public static DeviceInitManager DeviceInitManager() => deviceInitManager;
    public static GlobalDataContainer GlobalDataContainer() => globalDataContainer;
    public static Transform CameraRigTransform() => deviceInitManager.Device.CameraRig;
    public static Transform EyePosition() => deviceInitManager.Device.Eye;
    public static IContextAccessor DesktopScenePointerContext() => desktopScenePointerContext;
    public static IContextAccessor LeftControllerContext() => leftControllerContext;
    public static IContextAccessor RightControllerContext() => rightControllerContext;
    /// <summary>
    /// Returns the right controller's context.
    /// </summary>
    public static IContextAccessor GetOneSpatialContext() => rightControllerContext;
}
