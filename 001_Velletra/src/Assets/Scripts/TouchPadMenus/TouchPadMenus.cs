using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Velletra;
using Velletra.EngineConnector;
using Velletra.EngineConnector.CameraSystem;

namespace Assets.Scripts.TouchPadMenus
{
    /// <summary>A button of a touch-pad menu, at its direction in degrees clockwise from the pad's top.</summary>
    public abstract class TouchPadButton
    {
        public float Angle;

        public virtual void PressBegin(IContextAccessor c) { }
        public virtual void PressEnd(IContextAccessor c) { }
        public virtual void DisplayEnd(IContextAccessor c) { }
    }

    public class TouchPadMenuModel
    {
        public List<TouchPadButton> Buttons = new List<TouchPadButton>();
    }

    public static class TouchpadMenus
    {
        public static TouchPadMenuModel CreateTeleportTouchpadMenu() =>
            new TouchPadMenuModel { Buttons = { new TeleportButton { Angle = 0 } } };

        public static TouchPadMenuModel CreateWalkTouchpadMenu() =>
            new TouchPadMenuModel { Buttons = { new MoveButton { Angle = 0, Direction = 1 }, new MoveButton { Angle = 180, Direction = -1 } } };

        public static TouchPadMenuModel CreateFlyTouchpadMenu() =>
            new TouchPadMenuModel { Buttons = { new MoveButton { Angle = 0, Direction = 1, Fly = true }, new MoveButton { Angle = 180, Direction = -1, Fly = true } } };

        private static CameraDataManager Camera => VelletraStart.Instance.CameraManager;

        private static SpatialCameraForwardSource ForwardOf(IContextAccessor c) =>
            c == Singletons.LeftControllerContext() ? SpatialCameraForwardSource.LeftControllerForward : SpatialCameraForwardSource.RightControllerForward;

        /// <summary>On release, moves the eye to stand where the controller's beam meets walkable ground.</summary>
        private class TeleportButton : TouchPadButton
        {
            private const float Range = 30f;

            public override void PressEnd(IContextAccessor c)
            {
                var beam = c.Get<LocalBeamVisualizer>().transform;
                var hit = PointerIntersection.PointerRaycast(new Ray(beam.position, beam.forward), Vector3.zero, 1 << 19, Range, null, null);
                if (hit != null && CameraMovementWalkStrategy.NormalIsFlatGroundSurface(hit.HitNormal))
                    Camera.AddStrategy(new TeleportToPoint { PointToJumpTo = hit.HitPoint + Vector3.up * CameraData.DEFAULT_CAMERAHEIGHT });
            }
        }

        /// <summary>
        /// Moves the eye along the controller's forward (or back) at the walking speed: while held, or
        /// from one press to the next in the clicked modes. Walking keeps to the ground and stops at
        /// walls; flying follows the controller's pitch.
        /// </summary>
        private class MoveButton : TouchPadButton
        {
            public float Direction;
            public bool Fly;
            private ICameraMovementStrategy running;

            private static bool Clicked => UserSettings.Instance.VrMovementState.Value is VrMoveState.WalkClicked or VrMoveState.FlyClicked;

            public override void PressBegin(IContextAccessor c)
            {
                if (running != null)
                {
                    Stop();
                    return;
                }
                float speed = Direction * UserSettings.Instance.WalkSpeed.Value;
                running = Fly
                    ? new SmoothForward { src = ForwardOf(c), Speed = speed, Flat = false }
                    : new CameraMovementWalkStrategy(true, ForwardOf(c)) { MovementVelocity = new Vector3(0, 0, speed) };
                Camera.AddStrategy(running);
            }

            public override void PressEnd(IContextAccessor c)
            {
                if (!Clicked)
                    Stop();
            }

            public override void DisplayEnd(IContextAccessor c) => Stop();

            private void Stop()
            {
                if (running != null)
                    Camera.RemoveStrategy(running);
                running = null;
            }
        }
    }

    /// <summary>
    /// A touch-pad menu while it is shown: the finger hovers the button nearest its direction on the
    /// pad (none near the centre), and a press acts on the button hovered when it began.
    /// </summary>
    public class GenericTouchPadMenu
    {
        private const float DeadZone = 0.3f;

        private List<TouchPadButton> buttons = new List<TouchPadButton>();
        private readonly Dictionary<ButtonIdentifier, TouchPadButton> pressed = new Dictionary<ButtonIdentifier, TouchPadButton>();
        private TouchPadButton hovered;

        public void SetupMenu(List<TouchPadButton> menuButtons)
        {
            buttons = menuButtons;
        }

        public void TouchPadMoving(IContextAccessor c, ButtonState button)
        {
            var position = ((AxisStateData)button.StateData).Position;
            if (position.magnitude < DeadZone)
            {
                hovered = null;
                return;
            }
            float angle = (float)(Math.Atan2(position.x, position.y) * 180 / Math.PI);
            hovered = buttons.OrderBy(b => Math.Abs(((angle - b.Angle) % 360 + 540) % 360 - 180)).FirstOrDefault();
        }

        public void PressBegin(IContextAccessor c, ButtonIdentifier button)
        {
            pressed[button] = hovered;
            hovered?.PressBegin(c);
        }

        public void PressEnd(IContextAccessor c, ButtonIdentifier button)
        {
            if (pressed.Remove(button, out var target))
                target?.PressEnd(c);
        }

        public void DisplayEnd(IContextAccessor c)
        {
            hovered = null;
            foreach (var button in buttons)
                button.DisplayEnd(c);
        }
    }
}
