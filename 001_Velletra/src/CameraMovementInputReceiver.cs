using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Velletra;
using Velletra.Base.Settings;
using Velletra.EngineConnector;
using Velletra.EngineConnector.CameraSystem;

/// <summary>
/// Turns desktop input into camera movement on the program's camera: dragging with a mouse button
/// turns the camera around its focus, the movement keys walk it and Shift boosts the walk.
/// </summary>
public class CameraMovementInputReceiver : IInputReceiver
{
    private const float RadiansPerPixel = 0.005f;

    /// <summary>Each key's direction: x is right and z is forward.</summary>
    private static readonly Dictionary<KeyCode, Vector3> movementKeys = new Dictionary<KeyCode, Vector3>
    {
        { KeyCode.W, Vector3.forward },
        { KeyCode.S, -Vector3.forward },
        { KeyCode.A, -Vector3.right },
        { KeyCode.D, Vector3.right },
    };

    private readonly HashSet<KeyCode> heldMovementKeys = new HashSet<KeyCode>();
    private readonly Setting<bool> boost = new Setting<bool>(false);
    private CameraMovementWalkStrategy walk;
    private Vector2 lastDragPosition;

    private static bool IsMouseButton(ButtonIdentifier b) =>
        b.IsCategory(ButtonIdentifier.ButtonCategory.Execute) || b.IsCategory(ButtonIdentifier.ButtonCategory.SecondaryExecute);

    private static KeyCode MovementKey(ButtonIdentifier b) => movementKeys.Keys.FirstOrDefault(b.IsKey);

    public void ReceivePointing(IContextAccessor c, PointingState state)
    {
        boost.Value = state.ShiftDown;
    }

    public bool ReceiveInteractionAllowed(IContextAccessor c, ButtonState button, PointingState state) =>
        IsMouseButton(button.Button) || MovementKey(button.Button) != KeyCode.None;

    public void ReceiveInteractionBegin(IContextAccessor c, ButtonState button, PointingState state)
    {
        if (IsMouseButton(button.Button))
            lastDragPosition = state.ScreenPosition;
        else if (MovementKey(button.Button) != KeyCode.None && heldMovementKeys.Add(MovementKey(button.Button)))
            UpdateWalk();
    }

    public void ReceiveInteractionEnd(IContextAccessor c, ButtonState button, PointingState state)
    {
        if (heldMovementKeys.Remove(MovementKey(button.Button)))
            UpdateWalk();
    }

    public bool ReceiveChangeAllowed(IContextAccessor c, ButtonState button, PointingState state) => IsMouseButton(button.Button);

    public void ReceiveChange(IContextAccessor c, ButtonState button, PointingState state)
    {
        // Small pointer moves while pressing are still a click; the turn starts once it is a drag.
        if (!button.WasDragged)
            return;
        var delta = state.ScreenPosition - lastDragPosition;
        lastDragPosition = state.ScreenPosition;
        VelletraStart.Instance.CameraManager.AddStrategy(new RotateAroundFocusCameraMovement
        {
            AzimuthRadians = delta.x * RadiansPerPixel,
            InclineRadians = delta.y * RadiansPerPixel
        });
    }

    /// <summary>
    /// Walks while a movement key is held; once all are released the walk stops being continuous,
    /// so the camera manager ends it.
    /// </summary>
    private void UpdateWalk()
    {
        if (walk == null)
            walk = new CameraMovementWalkStrategy(false) { Boost = boost };
        var direction = heldMovementKeys.Aggregate(Vector3.zero, (sum, key) => sum + movementKeys[key]);
        walk.MovementVelocity = direction.normalized * UserSettings.Instance.WalkSpeed.Value;
        walk.Continuous = heldMovementKeys.Count > 0;
        var manager = VelletraStart.Instance.CameraManager;
        if (walk.Continuous && !manager.StrategyIsRunning(walk))
            manager.AddStrategy(walk);
    }
}
