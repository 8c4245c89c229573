/*
 * Each Update reads the mouse position, a camera raycast and the modifier keys into one
 * PointingState, which the mode receives first. It then walks every KeyCode. A key newly down is
 * offered to the mode and begun if accepted. A released key is ended only if it was accepted. An
 * accepted key still held gets Change calls while the pointer moves. The down set, the accepted
 * map and the last pointer position carry over between frames.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Velletra.EngineConnector
{
    /// <summary>
    /// Turns the engine's mouse and keyboard state into pointing and button states each frame and
    /// hands them to the active mode of the desktop pointer context.
    /// </summary>
    public class DesktopInputDispatcher
    {
        /// <summary>
        /// A held button counts as dragged once the pointer is more than this far from where it
        /// went down; for example, 3 pixels right and 4 up is 5, which is more than 4.
        /// </summary>
        private const float DragThresholdPixels = 4;

        private readonly AMode activeMode;
        private readonly IContextAccessor context;
        private readonly Camera camera;
        /// <summary>
        /// Every key seen down, accepted or not, so a rejected key is not offered again until it is
        /// released.
        /// </summary>
        private readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        /// <summary>
        /// The button state handed to the mode and the screen position at the press, kept for the
        /// drag check and for End.
        /// </summary>
        private readonly Dictionary<KeyCode, (ButtonState Button, Vector2 PressedAt)> accepted = new Dictionary<KeyCode, (ButtonState, Vector2)>();
        private Vector2 lastPointer;

        public DesktopInputDispatcher(AMode mode, IContextAccessor context, Camera camera)
        {
            activeMode = mode;
            this.context = context;
            this.camera = camera;
            // The mode is set up here, before any Update hands it input.
            mode.SetupMode(context);
        }

        public void Update()
        {
            var state = ReadPointing();
            activeMode.ReceivePointing(context, state);
            foreach (KeyCode key in Enum.GetValues<KeyCode>())
            {
                // Add is true only on a key's first held frame, so Allowed and Begin run once per
                // press.
                if (Input.GetKey(key) && down.Add(key))
                {
                    var button = new ButtonState { Button = Identify(key), StateData = new ClickStateData() };
                    if (activeMode.ReceiveInteractionAllowed(context, button, state))
                    {
                        accepted[key] = (button, state.ScreenPosition);
                        activeMode.ReceiveInteractionBegin(context, button, state);
                    }
                }
                else if (!Input.GetKey(key) && down.Remove(key))
                {
                    // A rejected key is only dropped from the down set; it never gets End.
                    if (accepted.Remove(key, out var released))
                        activeMode.ReceiveInteractionEnd(context, released.Button, state);
                }
                else if (accepted.TryGetValue(key, out var held) && (state.ScreenPosition - lastPointer).magnitude > 0)
                {
                    // The button is the same object the mode holds, and WasDragged stays true even
                    // if the pointer returns near the press point.
                    if ((state.ScreenPosition - held.PressedAt).magnitude > DragThresholdPixels)
                        held.Button.WasDragged = true;
                    if (activeMode.ReceiveChangeAllowed(context, held.Button, state))
                        activeMode.ReceiveChange(context, held.Button, state);
                }
            }
            // Stored after the key loop, so every key this frame compares against the previous
            // frame's position.
            lastPointer = state.ScreenPosition;
        }

        private PointingState ReadPointing()
        {
            var ray = camera.ScreenPointToRay(Input.mousePosition);
            // With no hit, HitPos falls back to the point on the ray at the far clip distance.
            var hit = PointerIntersection.PointerRaycast(ray, Vector3.zero, camera.cullingMask, camera.farClipPlane, null, null);
            return new PointingState
            {
                ScreenPosition = new Vector2(Input.mousePosition.x, Input.mousePosition.y),
                HitPos = hit != null ? hit.HitPoint : ray.GetPoint(camera.farClipPlane),
                ObjectRaycastedTo = hit?.HitObject,
                AltDown = Input.GetKey(KeyCode.LeftAlt) || Input.GetKey(KeyCode.RightAlt),
                CtrlDown = Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl),
                ShiftDown = Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift)
            };
        }

        /// <summary>
        /// The left mouse button is Execute and the right is SecondaryExecute; every other key has
        /// no category.
        /// </summary>
        private static ButtonIdentifier Identify(KeyCode key) => key switch
        {
            KeyCode.Mouse0 => new ButtonIdentifier(key, ButtonIdentifier.ButtonCategory.Execute),
            KeyCode.Mouse1 => new ButtonIdentifier(key, ButtonIdentifier.ButtonCategory.SecondaryExecute),
            _ => new ButtonIdentifier(key)
        };
    }
}
