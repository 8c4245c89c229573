using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Velletra.EngineConnector
{
    /// <summary>Hands out the objects that belong to one input context (a pointer or a controller).</summary>
    public interface IContextAccessor
    {
        T Get<T>();
    }

    public class ContextAccessor : IContextAccessor
    {
        private readonly List<object> items;

        public ContextAccessor(params object[] items)
        {
            this.items = new List<object>(items);
        }

        public T Get<T>() => items.OfType<T>().FirstOrDefault();

        /// <summary>Puts the item in place of any of its type, such as a controller's beam once the controller exists.</summary>
        public void Set<T>(T item)
        {
            items.RemoveAll(i => i is T);
            items.Add(item);
        }
    }

    /// <summary>
    /// Receives the pointer every frame, and the buttons it accepts: Allowed is asked when a
    /// button goes down, Begin and End follow for an accepted one, and Change while it is held.
    /// </summary>
    public interface IInputReceiver
    {
        void ReceivePointing(IContextAccessor c, PointingState state);
        bool ReceiveInteractionAllowed(IContextAccessor c, ButtonState button, PointingState state);
        void ReceiveInteractionBegin(IContextAccessor c, ButtonState button, PointingState state);
        void ReceiveInteractionEnd(IContextAccessor c, ButtonState button, PointingState state);
        bool ReceiveChangeAllowed(IContextAccessor c, ButtonState button, PointingState state);
        void ReceiveChange(IContextAccessor c, ButtonState button, PointingState state);
    }

    /// <summary>An input mode: while active it receives all input of its context.</summary>
    public abstract class AMode : IInputReceiver
    {
        public virtual void SetupMode(IContextAccessor c) { }
        public virtual void ReceivePointing(IContextAccessor c, PointingState state) { }
        public virtual bool ReceiveInteractionAllowed(IContextAccessor c, ButtonState button, PointingState state) => false;
        public virtual void ReceiveInteractionBegin(IContextAccessor c, ButtonState button, PointingState state) { }
        public virtual void ReceiveInteractionEnd(IContextAccessor c, ButtonState button, PointingState state) { }
        public virtual bool ReceiveChangeAllowed(IContextAccessor c, ButtonState button, PointingState state) => false;
        public virtual void ReceiveChange(IContextAccessor c, ButtonState button, PointingState state) { }
    }

    /// <summary>Where the pointer is and what it hits, with the modifier keys held.</summary>
    public class PointingState
    {
        public Vector2 ScreenPosition;
        public Vector3 HitPos;
        public GameObject ObjectRaycastedTo;
        public bool AltDown;
        public bool CtrlDown;
        public bool ShiftDown;
    }

    /// <summary>A held button: a click (key or mouse button) or an axis, and whether the pointer was dragged.</summary>
    public class ButtonState
    {
        public ButtonIdentifier Button;
        public object StateData;
        public bool WasDragged;
    }

    public class ClickStateData { }

    public class AxisStateData
    {
        public Vector2 Position;
        public Vector2 Delta;

        public AxisStateData(Vector2 position, Vector2 delta)
        {
            Position = position;
            Delta = delta;
        }
    }

    public static class ButtonPressIdentifier
    {
        public enum PressableButtons { None, DPadPress, DPadTouch }
    }

    /// <summary>A key, mouse button or controller button, with the role it plays.</summary>
    public record ButtonIdentifier(KeyCode Key, ButtonIdentifier.ButtonCategory Category = ButtonIdentifier.ButtonCategory.None,
        ButtonPressIdentifier.PressableButtons Pressable = ButtonPressIdentifier.PressableButtons.None)
    {
        public enum ButtonCategory { None, Execute, SecondaryExecute }

        public bool IsKey(KeyCode key) => Key == key;
        public bool IsKey(ButtonPressIdentifier.PressableButtons button) => Pressable == button;
        public bool IsCategory(ButtonCategory category) => Category == category;
    }
}
