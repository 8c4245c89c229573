using System;
using System.Collections.Generic;
using UnityEngine;
using Velletra.Base.Math;
using Velletra.Base.Core;

namespace Velletra.EngineConnector.CameraSystem
{
    /// <summary>
    /// Owns the live camera, runs the queued strategies once per frame and keeps the last 10
    /// frames.
    /// </summary>
    public class CameraDataManager
    {
        private CameraData current = new SpatialCameraData(CameraData.Default);

        /// <summary>
        /// Returns a copy so callers cannot change the live state between updates.
        /// </summary>
        public CameraData Current
        {
            get
            {
                return new SpatialCameraData(current);
            }
        }

        public class CameraDataHistoryEntry
        {
            public CameraData Camera;
            public double Time;
        }
        private List<CameraDataHistoryEntry> cameraHistory = new List<CameraDataHistoryEntry>();
        private List<ICameraMovementStrategy> strategies = new List<ICameraMovementStrategy>();

        private float lastTimeStep = 0.01f;
        private double absoluteTime = 0;
        /// <summary>
        /// Units per second squared; a jump starting at 10 peaks after about 0.31 s.
        /// </summary>
        private float Gravity = 32.0f; //Make sure this matches unity physics gravity!
        private const float TerminalVelocity = -20.0f;
        private const float SnapUpHeight = 0.5f;
        private const float SnapDownHeight = 0.8f;
        private const float GroundCastDist = 30.0f;

        public void UpdateCamera(float timestep)
        {
            // Near-zero steps are skipped entirely, so no history entry is written and time does
            // not advance.
            if (timestep < 0.0001f)
                return;

            // Smooths the step given to strategies: it is clamped to 0.001–0.06 and then moved 20%
            // toward that value each frame. Physics uses the raw step instead.
            lastTimeStep = Interp.Lerp(lastTimeStep, Mathf.Clamp(timestep,0.001f,0.06f), 0.2f);

            //Get new camera, save the last rendered one in the history buffer, then copy the updated data to local properties.
            cameraHistory.Insert(0, new CameraDataHistoryEntry()
            {
                Camera = current,
                Time = absoluteTime
            });

            // History is newest first and capped at 10 entries.
            if (cameraHistory.Count > 10)
                cameraHistory.RemoveAt(cameraHistory.Count - 1);
            absoluteTime += timestep;

            var lastFrameCameraData = current;
            current = new SpatialCameraData(current);

            switch (current.CamType)
            {
                case CameraType.Ortho:
                    // RemoveAll both runs and removes: each strategy of the matching kind executes
                    // once, and is dropped if it returns Halt.
                    strategies.RemoveAll(s => { return s is IOrthographicCameraMovementStrategy && s.Execute(current, lastFrameCameraData, lastTimeStep) == MovementStrategyState.Halt; });
                    strategies.RemoveAll(strategy => { return strategy is IPerspectiveCameraMovementStrategy && strategy is IThirdPersonCameraMovementStrategy && !(strategy is IOrthographicCameraMovementStrategy) && strategy is IFollowerCameraMovementStrategy; });
                    break;
                case CameraType.ThirdPersonRPG:
                case CameraType.ThirdPersonShooter:
                    strategies.RemoveAll(s => { return s is IThirdPersonCameraMovementStrategy && s.Execute(current, lastFrameCameraData, lastTimeStep) == MovementStrategyState.Halt; });
                    strategies.RemoveAll(strategy => { return strategy is IPerspectiveCameraMovementStrategy && strategy is IOrthographicCameraMovementStrategy && !(strategy is IThirdPersonCameraMovementStrategy) && strategy is IFollowerCameraMovementStrategy; });
                    // Gravity and ground snapping apply only in the third-person types, after that
                    // frame's strategies have moved the camera.
                    ApplyCameraPhysics(current, timestep);
                    break;
                case CameraType.Following:
                    strategies.RemoveAll(s => { return s is IFollowerCameraMovementStrategy && s.Execute(current, lastFrameCameraData, lastTimeStep) == MovementStrategyState.Halt; });
                    strategies.RemoveAll(strategy => { return strategy is IPerspectiveCameraMovementStrategy && strategy is IOrthographicCameraMovementStrategy && strategy is IThirdPersonCameraMovementStrategy && !(strategy is IFollowerCameraMovementStrategy); });
                    break;
                case CameraType.Perspective:
                default:
                    strategies.RemoveAll(s => { return s is IPerspectiveCameraMovementStrategy && s.Execute(current, lastFrameCameraData, lastTimeStep) == MovementStrategyState.Halt; });
                    strategies.RemoveAll(strategy => { return strategy is IOrthographicCameraMovementStrategy && strategy is IThirdPersonCameraMovementStrategy && !(strategy is IPerspectiveCameraMovementStrategy); });
                    break;
            }
            // Strategies that implement none of the view interfaces run in every view type.
            strategies.RemoveAll(s => { return !(s is IOrthographicCameraMovementStrategy) && !(s is IPerspectiveCameraMovementStrategy) && !(s is IThirdPersonCameraMovementStrategy) && !(s is IFollowerCameraMovementStrategy) && s.Execute(current, lastFrameCameraData, lastTimeStep) == MovementStrategyState.Halt; });
            // Limits are applied last so that no strategy can leave the incline or distance out of
            // range.
            current.Constrain();
        }

        public void ApplyCameraPhysics(CameraData current, float timestep)
        {
            GetSnapToGroundRaycast(current);

            if (current.IsFalling)
            {
                // Velocity is capped from below at -20 so long falls stop accelerating.
                current.CameraVelocity.y = Mathf.Max((current.CameraVelocity.y - Gravity * timestep), TerminalVelocity);
                Float3 newPosition = current.EyePosition + current.CameraVelocity.ToFloat3() * timestep;
                current.SetCameraPosition(newPosition, current.Distance);
            }
            else if (current.IsOnGround)
            {
                current.CameraVelocity = Vector3.zero;
            }
        }

        public static bool NormalIsFlatGroundSurface(Vector3 normal)
        {
            // Accepts any normal within 60 degrees of vertical, pointing either up or down.
            return Mathf.Abs(Vector3.Dot(normal, Vector3.up)) >= 0.5f;
        }

        private void GetSnapToGroundRaycast(CameraData current)
        {
            float defaultCameraHeight = CameraData.DEFAULT_CAMERAHEIGHT;//default height of player, matches the height from eye to ground
            float radiusAroundCamera = 0.3f;//include a certain degree of error, in case of minor head movements or any other random issue

            Vector3 castOrigin = current.EyePosition.ToVec3();//EyePos is the end position: FocusPos is inside the player

            // Casts only against physics layer 19.
            int layerMask = 1 << 19; //VelletraLocal layer supports physics (layer is defined in imported lobby unitypackage)

            // The sphere cast starts at the eye and reaches 30 units down; among tagged flat
            // surfaces the highest hit wins.
            var results = Physics.SphereCastAll(castOrigin, radiusAroundCamera, Vector3.down, GroundCastDist, layerMask);

            bool foundFloor = false;
            float maxFloorHeight = float.MinValue;
            RaycastHit bestHit = new RaycastHit();

            foreach (var hit in results)
            {
                GameObject hitGo = hit.collider.gameObject;//get collider GameObject
                if (hitGo != null && hitGo.tag.Contains("SolidSurface") && NormalIsFlatGroundSurface(hit.normal))//this checks if the hit point is valid to walk on top off: normal must be up
                {
                    if (hit.point.y > maxFloorHeight)//if point is higher than previously checked points, this will be further used to determine final camera height (when inaccurate floors detected)
                    {
                        bestHit = hit;
                        maxFloorHeight = hit.point.y;
                        foundFloor = true;
                    }
                }
            }

            if (foundFloor)
            {
                // While falling, the band where the floor is caught is 0.1 below and 1 above the
                // feet; while standing it is 0.8 below and 0.5 above.
                float snapDownHeight = current.IsFalling ? 0.1f : SnapDownHeight;
                float snapUpHeight = current.IsFalling ? 1f : SnapUpHeight;

                //This local offset gives us a way to ignore floors that are too far away
                float localDown = current.EyePosition.Y - defaultCameraHeight - bestHit.point.y;
                // A zero hit distance means the sphere already overlapped at the start, so no
                // reliable floor offset exists and the eye is left where it is.
                if (bestHit.distance == 0)
                {
                    localDown = 0;
                }

                // Landing is checked only once the fall is heading down, so a jump is not caught
                // by the floor while it is still rising.
                if (current.IsFalling && current.CameraVelocity.y <= 0)
                {
                    if (localDown < snapDownHeight && localDown > -snapUpHeight)
                    {
                        current.IsOnGround = true;
                        current.IsFalling = false;
                        Float3 camAdjust = new Float3(current.EyePosition.X, bestHit.point.y, current.EyePosition.Z) + new Float3(0, defaultCameraHeight, 0);
                        if(bestHit.distance == 0)
                        {
                            camAdjust = current.EyePosition;
                        }
                        current.SetCameraPosition(camAdjust, current.Distance);
                    }
                }
                else
                {
                    if (localDown > -snapUpHeight && localDown < snapDownHeight)
                    {
                        if (current.CameraVelocity.y <= 0)
                        {
                            current.IsOnGround = true;
                            current.IsFalling = false;
                            Float3 camAdjust = new Float3(current.EyePosition.X, bestHit.point.y, current.EyePosition.Z) + new Float3(0, defaultCameraHeight, 0); //account for the height of default camera
                            if (bestHit.distance == 0)
                            {
                                camAdjust = current.EyePosition;
                            }
                            current.SetCameraPosition(camAdjust, current.Distance);
                        }
                    }
                    else
                    {
                        //For some reason, mismatch between floor-z-depth and falling-cam-depth; this likely means that we are inside some sort of weird moveable object or "nothingness"
                        current.IsOnGround = false;
                        current.IsFalling = true;
                    }
                }
            }
            else
            {
                // With no floor under the camera both flags are cleared, so it floats without
                // gravity.
                current.IsOnGround = false;
                current.IsFalling = false;
            }
        }

        public void ApplyToCamera(Camera c, Transform lookAt, Transform localPosition)
        {
            // Third-person views shift eye and focus by Offset along the camera's own axes; the
            // camera data keeps the unshifted eye.
            Float3 offset = current.CamType is CameraType.ThirdPersonRPG or CameraType.ThirdPersonShooter ? current.Right * current.Offset.X + current.Up * current.Offset.Y + current.Forward * current.Offset.Z : Float3.Origin;
            // The look-at target is set even when the values are NaN; only the eye transform is
            // protected.
            lookAt.position = (current.FocusPoint + offset).ToVec3();
            if (!(float.IsNaN(current.FocusPoint.X) || float.IsNaN(current.FocusPoint.Y) || float.IsNaN(current.FocusPoint.Z)))//make sure all coordinates have a valid number; otherwise skip apply
            {
                localPosition.position = (current.EyePosition + offset).ToVec3();
                localPosition.LookAt((current.FocusPoint + offset).ToVec3(), Vector3.up);
            }
            else
            {
                DebugOutput.Error($"Calculated NaN values for camera: {c}");
            }
            current.ToUnityCamera(c);
        }

        /// <summary>
        /// 0 or an empty history gives a copy of the live camera; other values are clamped to the
        /// oldest entry. History entries are returned as stored, not copied.
        /// </summary>
        public CameraDataHistoryEntry GetCameraDataFromNFramesAgo(int frames)
        {
            if (frames == 0 || cameraHistory.Count == 0)
            {
                return new CameraDataHistoryEntry()
                {
                    Camera = Current,
                    Time = absoluteTime
                };
            }
            // The newest history entry is the previous frame.
            int clampFrames = Helpers.Clamp(frames, 1, cameraHistory.Count);
            return cameraHistory[clampFrames - 1];
        }

        public void AddStrategy(ICameraMovementStrategy c)
        {
            strategies.Add(c);
        }

        public void RemoveStrategy(ICameraMovementStrategy c)
        {
            strategies.Remove(c);
        }

        public bool StrategyIsRunning(ICameraMovementStrategy s)
        {
            return strategies.Contains(s);
        }

        /// <summary>
        /// Makes view leave the ground by adding velocity along the up direction, returns if jump is possible
        /// </summary>
        public bool ApplyJumpVelocity()
        {
            if (current.IsOnGround && !current.IsFalling)
            {
                // An upward speed of 10 applied only from the ground; ApplyCameraPhysics then
                // takes over the fall.
                current.CameraVelocity = new Vector3(0, 10f, 0);
                current.IsOnGround = false;
                current.IsFalling = true;
                return true;
            }
            return false;
        }
    }
}
