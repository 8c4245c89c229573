using UnityEngine;
using UnityEngine.XR;

namespace Velletra.EngineConnector
{
    /// <summary>
    /// Turns a VR controller's touch pad into D-pad buttons each frame and hands them to a receiver:
    /// touching the pad is DPadTouch, whose axis is where the finger is, and pressing it is DPadPress.
    /// A touch's position reaches the receiver before a press in the same frame.
    /// </summary>
    public class ControllerInputDispatcher
    {
        private readonly IInputReceiver receiver;
        private readonly IContextAccessor context;
        private readonly XRNode node;
        private ButtonState touch, press;
        private bool touchDown, pressDown;
        private Vector2 lastPosition;

        public ControllerInputDispatcher(IInputReceiver receiver, IContextAccessor context, XRNode node)
        {
            this.receiver = receiver;
            this.context = context;
            this.node = node;
        }

        public void Update()
        {
            var device = InputDevices.GetDeviceAtXRNode(node);
            device.TryGetFeatureValue(CommonUsages.primary2DAxisTouch, out bool touching);
            device.TryGetFeatureValue(CommonUsages.primary2DAxisClick, out bool pressing);
            device.TryGetFeatureValue(CommonUsages.primary2DAxis, out Vector2 position);
            if (!touching)
                position = Vector2.zero;

            var state = new PointingState();
            receiver.ReceivePointing(context, state);
            var axis = new AxisStateData(position, position - lastPosition);
            Track(ref touch, ref touchDown, touching, ButtonPressIdentifier.PressableButtons.DPadTouch, axis, state);
            if (touch != null && (position - lastPosition).magnitude > 0 && receiver.ReceiveChangeAllowed(context, touch, state))
                receiver.ReceiveChange(context, touch, state);
            Track(ref press, ref pressDown, pressing, ButtonPressIdentifier.PressableButtons.DPadPress, axis, state);
            lastPosition = position;
        }

        /// <summary>Begins a button the receiver accepts when it goes down and ends it when it comes up.</summary>
        private void Track(ref ButtonState held, ref bool wasDown, bool down, ButtonPressIdentifier.PressableButtons pressable, AxisStateData axis, PointingState state)
        {
            if (held != null)
                held.StateData = axis;
            bool wentDown = down && !wasDown;
            wasDown = down;
            if (wentDown)
            {
                var button = new ButtonState { Button = new ButtonIdentifier(KeyCode.None, Pressable: pressable), StateData = axis };
                if (receiver.ReceiveInteractionAllowed(context, button, state))
                {
                    held = button;
                    receiver.ReceiveInteractionBegin(context, button, state);
                }
            }
            else if (!down && held != null)
            {
                receiver.ReceiveInteractionEnd(context, held, state);
                held = null;
            }
        }
    }
}
