/*
 * Exercises the camera code through CameraDataManager: each test builds a manager, queues
 * strategies with AddStrategy, steps it with UpdateCamera in fixed frames, and checks Current, the
 * frame history or an engine Camera written by ApplyToCamera. Helpers build floors with box
 * colliders, step frames, and drive a VelletraStart component through Awake, Start and Update
 * messages. All tests share one scene. Dispose destroys every GameObject after each test, and the
 * assembly attribute turns off parallel runs so two tests never fill the scene at once.
 */
using System;
using UnityEngine;
using Velletra.Base.Math;
using Velletra.EngineConnector;
using Velletra.EngineConnector.CameraSystem;
using Xunit;
using CameraType = Velletra.EngineConnector.CameraSystem.CameraType;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Velletra.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test and calls Dispose after it, which is what clears
    /// the scene between tests.
    /// </summary>
    public class CameraSystemTests : IDisposable
    {
        /// <summary>
        /// One frame at 60 frames per second, about 0.0167 s; frame counts below are in these
        /// steps, so 90 frames is 1.5 s.
        /// </summary>
        private const float Dt = 1 / 60f;

        public void Dispose()
        {
            // Floors and cameras left over from one test would otherwise still be there when the
            // next test's camera falls or lands.
            foreach (var go in UnityEngine.Object.FindObjectsOfType<GameObject>())
                UnityEngine.Object.Destroy(go);
        }

        /// <summary>
        /// Builds a 50 by 50 slab one unit thick whose top face lies at top; tag and layer default
        /// to the values the landing tests use, and the theory below swaps either one.
        /// </summary>
        private static GameObject Floor(float top, string tag = "SolidSurface", int layer = 19)
        {
            var floor = new GameObject("Floor") { tag = tag, layer = layer };
            // Centring half a unit below top puts the upper face exactly at top, e.g. Floor(0)
            // spans y from -1 to 0.
            floor.transform.position = new Vector3(0, top - 0.5f, 0);
            floor.AddComponent<BoxCollider>().size = new Vector3(50, 1, 50);
            return floor;
        }

        /// <summary>
        /// Steps the manager frames times with Dt and returns it, so calls can be chained with Add.
        /// </summary>
        private static CameraDataManager Run(CameraDataManager m, int frames)
        {
            for (int i = 0; i < frames; i++)
                m.UpdateCamera(Dt);
            return m;
        }

        /// <summary>
        /// Runs one frame after adding a view strategy, so the view has taken effect before the
        /// test goes on.
        /// </summary>
        private static CameraDataManager InView(ICameraMovementStrategy view) => Run(Add(new CameraDataManager(), view), 1);

        private static CameraDataManager Add(CameraDataManager m, ICameraMovementStrategy s)
        {
            m.AddStrategy(s);
            return m;
        }

        private static void Near(Float3 expected, Float3 actual)
        {
            // Compares by the length of the vector between the two points, so all three axes
            // together must lie within 0.001.
            Assert.True(Float3.FromTo(expected, actual).Magnitude() < 1e-3f, $"expected {expected}, got {actual}");
        }

        /// <summary>A scene camera over a floor, and the start after its first frame.</summary>
        private static (Camera cam, GameObject app, VelletraStart start) StartOneFrame()
        {
            // Tagged MainCamera, the tag Unity's Camera.main looks for.
            var cam = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
            Floor(0);
            var app = new GameObject("Velletra");
            var start = app.AddComponent<VelletraStart>();
            // Messages go out in the engine's lifecycle order, Awake before Start before the first
            // Update.
            app.SendMessage("Awake");
            app.SendMessage("Start");
            // Sets the frame time before Update so this single frame advances by Dt, like the
            // manager-only tests.
            Time.deltaTime = Dt;
            app.SendMessage("Update");
            return (cam, app, start);
        }

        [Fact]
        public void StartMovesTheSceneCameraEveryFrame()
        {
            var (cam, app, start) = StartOneFrame();
            // After one frame the camera stands at the default height above the floor at y 0, with
            // a 70 degree field of view.
            Assert.Equal(CameraData.DEFAULT_CAMERAHEIGHT, cam.transform.position.y, 3);
            Assert.Equal(70f, cam.fieldOfView, 3);

            start.CameraManager.AddStrategy(new TeleportToPoint { PointToJumpTo = new Vector3(3, CameraData.DEFAULT_CAMERAHEIGHT, 4) });
            app.SendMessage("Update");
            Assert.Equal(3f, cam.transform.position.x, 3);
            // The shooter view puts the camera 1.5 behind the eye along Forward, so with the
            // default forward along +Z the teleport to z 4 leaves it at 2.5.
            Assert.Equal(4f - 1.5f, cam.transform.position.z, 3);
        }

        [Fact]
        public void ShooterViewShowsTheEyeFromBehindAndPerspectiveFromIt()
        {
            var (cam, app, start) = StartOneFrame();
            CameraData c = start.CameraManager.Current;
            // In the default shooter view the scene camera is 1.5 units behind the eye and faces
            // the same way.
            Near(c.EyePosition - c.Forward * 1.5f, cam.transform.position.ToFloat3());
            Near(c.Forward, cam.transform.forward.ToFloat3());

            start.CameraManager.AddStrategy(new PerspectiveCameraViewStrategy());
            app.SendMessage("Update");
            // After a perspective view strategy the scene camera sits on the eye itself.
            Near(start.CameraManager.Current.EyePosition, cam.transform.position.ToFloat3());
        }

        [Fact]
        public void ManagerRunsStrategiesOfTheCurrentViewAndDropsHalted()
        {
            var m = InView(new OrthographicCameraViewStrategy { InclineRadians = 0.5f, OrthoHeight = 8 });
            Assert.Equal(CameraType.Ortho, m.Current.CamType);
            Assert.Equal(8f, m.Current.OrthoHeight);

            var orbit = new RotateAroundFocusCameraMovement { AzimuthRadians = 0.25f };
            var slide = new SmoothSidewaysRight { Speed = 1 };
            m.AddStrategy(orbit);
            m.AddStrategy(slide);
            // Recorded before the frames run, to check that the orbit applied once and not once
            // per frame.
            float azimuth = m.Current.AzimuthRadians;
            Run(m, 3);
            Assert.False(m.StrategyIsRunning(orbit));
            Assert.True(m.StrategyIsRunning(slide));
            // Three frames ran but the azimuth moved by 0.25 only, since the orbit halted after
            // its first run while the slide keeps running.
            Assert.Equal(azimuth + 0.25f, m.Current.AzimuthRadians, 4);

            // Not a follower strategy: in the Following view it is dropped without running.
            var follow = new CameraDataManager();
            follow.AddStrategy(new TeleportToPoint());
            // Sets the view type directly on the instance held in the private current field, to
            // reach the Following view without a view strategy.
            var current = (CameraData)typeof(CameraDataManager).GetField("current", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(follow);
            current.CamType = CameraType.Following;
            follow.AddStrategy(orbit);
            Run(follow, 1);
            Assert.False(follow.StrategyIsRunning(orbit));
            // The azimuth still equals the default, so the orbit never ran.
            Assert.Equal(CameraData.Default.AzimuthRadians, follow.Current.AzimuthRadians, 4);
        }

        [Fact]
        public void HistoryGivesTheCameraOfNFramesAgo()
        {
            var m = new CameraDataManager();
            // Five teleports, each followed by one frame, record eye X values 0, 1, 2, 3, 4 in
            // turn.
            for (int x = 0; x < 5; x++)
                Run(Add(m, new TeleportToPoint { PointToJumpTo = new Vector3(x, 5, 0) }), 1);

            Assert.Equal(4f, m.GetCameraDataFromNFramesAgo(0).Camera.EyePosition.X, 3);
            Assert.Equal(3f, m.GetCameraDataFromNFramesAgo(1).Camera.EyePosition.X, 3);
            // N frames ago counts back from the latest frame: 0 gives X 4, 1 gives 3, 3 gives 1.
            Assert.Equal(1f, m.GetCameraDataFromNFramesAgo(3).Camera.EyePosition.X, 3);
            // Fifty frames is well past the five recorded; the test expects a focus X of 0 there.
            Assert.Equal(0f, m.GetCameraDataFromNFramesAgo(50).Camera.FocusPoint.X, 3);
            // Older entries carry earlier times.
            Assert.True(m.GetCameraDataFromNFramesAgo(1).Time > m.GetCameraDataFromNFramesAgo(2).Time);
        }

        [Fact]
        public void GravityPullsTheCameraDownUntilItLandsOnAFloor()
        {
            Floor(0);
            var m = Run(Add(new CameraDataManager(), new TeleportToPoint { PointToJumpTo = new Vector3(0, 4, 0) }), 2);
            // Two frames after the teleport to y 4 above a floor at 0, the camera is airborne.
            Assert.True(m.Current.IsFalling);
            Run(m, 90);
            Assert.True(m.Current.IsOnGround);
            // 90 frames, 1.5 s, are enough to land; the eye then rests at the default height above
            // the floor top.
            Assert.Equal(CameraData.DEFAULT_CAMERAHEIGHT, m.Current.EyePosition.Y, 3);

            Assert.True(m.ApplyJumpVelocity());
            // A second jump before any frame has run is refused.
            Assert.False(m.ApplyJumpVelocity());
            Run(m, 15);
            // A quarter second after the jump the eye is more than one unit above its resting
            // height.
            Assert.True(m.Current.EyePosition.Y > CameraData.DEFAULT_CAMERAHEIGHT + 1);
            Run(m, 60);
            Assert.True(m.Current.IsOnGround);
            Assert.Equal(CameraData.DEFAULT_CAMERAHEIGHT, m.Current.EyePosition.Y, 3);
        }

        [Fact]
        public void CameraLandsWhenTheFloorIsUpToOneUnitAboveItsFeet()
        {
            // The falling band reaches 1 above the feet, so a fall at terminal speed with long
            // frames is still caught by the floor, whatever height it starts from.
            Floor(0);
            // Start heights step by 0.1 from 10 to just under 12, about 20 cases; float
            // accumulation can add or drop one.
            for (float height = 10; height < 12; height += 0.1f)
            {
                var m = Run(Add(new CameraDataManager(), new TeleportToPoint { PointToJumpTo = new Vector3(0, height, 0) }), 2);
                // 40 frames of 0.05 s give 2 s of fall, with frames three times longer than Dt.
                for (int i = 0; i < 40; i++)
                    m.UpdateCamera(0.05f);
                Assert.True(m.Current.IsOnGround, $"fell through from {height}");
                Assert.Equal(CameraData.DEFAULT_CAMERAHEIGHT, m.Current.EyePosition.Y, 3);
            }
        }

        [Theory]
        [InlineData("Untagged", 19)]
        [InlineData("SolidSurface", 3)]
        public void OnlyTaggedFloorsOnThePhysicsLayerHoldTheCamera(string tag, int layer)
        {
            Floor(0, tag, layer);
            var m = Run(new CameraDataManager(), 10);
            Assert.False(m.Current.IsOnGround);
            // With no floor that counts, the test expects the camera neither grounded nor falling.
            Assert.False(m.Current.IsFalling);
        }

        [Fact]
        public void PhysicsRunsOnlyInThirdPersonViews()
        {
            Floor(0);
            var m = InView(new PerspectiveCameraViewStrategy());
            Run(Add(m, new TeleportToPoint { PointToJumpTo = new Vector3(0, 4, 0) }), 30);
            // 30 frames after the teleport to y 4 in perspective view, the eye has not dropped at
            // all.
            Assert.Equal(4f, m.Current.EyePosition.Y, 3);
        }

        [Fact]
        public void MovementStrategiesMoveOrTurnTheCameraAsTheirFieldsSay()
        {
            var m = InView(new PerspectiveCameraViewStrategy());
            Float3 eye = m.Current.EyePosition;
            Run(Add(m, new FixedJump { Distance = 2 }), 1);
            // The default forward is along +Z, so a flat jump of 2 adds 2 to eye Z.
            Assert.Equal(eye.Z + 2, m.Current.EyePosition.Z, 3);

            Run(Add(m, new FixedJump { Distance = 1, Flat = false }), 1);
            // A non-flat jump of 1 adds one more unit, reaching eye Z plus 3.
            Assert.Equal(eye.Z + 3, m.Current.EyePosition.Z, 3);

            var forward = new SmoothForward { Speed = 2 };
            Run(Add(m, forward), 20);
            m.RemoveStrategy(forward);
            // Accepts 0.2 up to 20 × 2 × 0.06 = 2.4; 20 frames at speed 2 over Dt would give about
            // 0.67, which the range covers.
            Assert.InRange(m.Current.EyePosition.Z - (eye.Z + 3), 0.2f, 20 * 2 * 0.06f);

            var right = new SmoothSidewaysRight { Speed = 1 };
            Run(Add(m, right), 10);
            m.RemoveStrategy(right);
            // Ten frames of sideways-right motion must move eye X by more than 0.05.
            Assert.True(m.Current.EyePosition.X - eye.X > 0.05f);

            Run(Add(m, new TeleportToPoint { PointToJumpTo = new Vector3(1, 2, 3) }), 1);
            Near(new Float3(1, 2, 3), m.Current.EyePosition);

            Run(Add(m, new RotateAroundFocusCameraMovement { AzimuthRadians = 0.5f, InclineRadians = 0.2f }), 1);
            // The expected azimuth is the default plus 0.5; the incline is expected to read 0.2
            // after the orbit.
            Assert.Equal(CameraData.Default.AzimuthRadians + 0.5f, m.Current.AzimuthRadians, 4);
            Assert.Equal(0.2f, m.Current.InclineRadians, 4);
        }

        [Fact]
        public void SpatialStrategiesTurnTheRigAndFollowTheControllers()
        {
            var m = Run(Add(new CameraDataManager(), new FixedRotate { DegreesToTurn = 10 }), 1);
            Run(Add(m, new SpatialRotate { DegreesToTurn = VrTurnState.Turn30, TurnRight = false }), 1);
            // Together the two turns leave the rig rotation at -20.
            Assert.Equal(-20f, ((SpatialCameraData)m.Current).CameraRigRotation, 3);

            var turning = new SpatialRotate { DegreesToTurn = VrTurnState.Continuous };
            Run(Add(m, turning), 10);
            // The continuous turn is still running after 10 frames and has moved the rig rotation
            // above -20.
            Assert.True(m.StrategyIsRunning(turning));
            Assert.True(((SpatialCameraData)m.Current).CameraRigRotation > -20f);

            var spatial = new SpatialCameraData(CameraData.Default) { LeftCtrlFlatForward = new Float3(1, 0, 0), RightCtrlForward = new Float3(0, 1, 0) };
            // Execute is called directly with the same object as both arguments, bypassing the
            // manager, so each move lands on spatial at once.
            new FixedJump { src = SpatialCameraForwardSource.LeftCtrl, Distance = 2 }.Execute(spatial, spatial, Dt);
            new SmoothForward { src = SpatialCameraForwardSource.RightCtrl, Flat = false, Speed = 1 }.Execute(spatial, spatial, 0.5f);
            // The left controller's flat forward (1, 0, 0) carries the jump of 2 onto X.
            Assert.Equal(2f, spatial.FocusPoint.X, 3);
            // The right controller's forward (0, 1, 0), not flattened, at speed 1 for 0.5 s lifts
            // focus Y by 0.5.
            Assert.Equal(CameraData.DEFAULT_CAMERAHEIGHT + 0.5f, spatial.FocusPoint.Y, 3);
        }

        [Fact]
        public void ViewStrategiesSwitchTheViewAndApplyToTheEngineCamera()
        {
            var cam = new GameObject("Camera").AddComponent<Camera>();
            var focus = new GameObject("Focus").transform;

            var m = InView(new OrthographicCameraViewStrategy { AzimuthRadians = 0, InclineRadians = Angle.DegreesToRadians(45), OrthoHeight = 12 });
            m.ApplyToCamera(cam, focus, cam.transform);
            Assert.True(cam.orthographic);
            Assert.Equal(12f, cam.orthographicSize);
            // The ortho view here gives a near clip plane of 0.01.
            Assert.Equal(0.01f, cam.nearClipPlane);

            Run(Add(m, new ThirdPersonRPGCameraViewStrategy { InclineRadians = 0.3f, Offset = new Float3(0, 0, -1.5f) }), 1);
            Assert.Equal(CameraType.ThirdPersonRPG, m.Current.CamType);
            Assert.Equal(0.3f, m.Current.InclineRadians, 4);
            // Each view strategy takes effect within one frame, so each type check follows a
            // single switch.
            Run(Add(m, new ThirdPersonShooterCameraViewStrategy()), 1);
            Assert.Equal(CameraType.ThirdPersonShooter, m.Current.CamType);
            Run(Add(m, new PerspectiveCameraViewStrategy()), 1);
            Assert.Equal(CameraType.Perspective, m.Current.CamType);

            m.ApplyToCamera(cam, focus, cam.transform);
            CameraData c = m.Current;
            Assert.False(cam.orthographic);
            Assert.Equal(70f, cam.fieldOfView, 3);
            // ApplyToCamera writes the focus point to the focus transform, and the eye and forward
            // to the camera transform.
            Near(c.FocusPoint, focus.position.ToFloat3());
            Near(c.EyePosition, cam.transform.position.ToFloat3());
            Near(c.Forward, cam.transform.forward.ToFloat3());
        }

        [Fact]
        public void InterpolateBlendsTowardsTheTargetAndTakesItsView()
        {
            // At t 0.5 the result already carries the target's view type.
            CameraData mid = CameraData.Interpolate(CameraData.Default, CameraData.Perspective, 0.5f);
            Assert.Equal(CameraType.Perspective, mid.CamType);
            var to = new CameraData(CameraData.Default) { FocusPoint = new Float3(2, 0, 0), CamType = CameraType.Ortho };
            // The position blends linearly: halfway toward focus X 2 gives 1.
            Assert.Equal(1f, CameraData.Interpolate(CameraData.Default, to, 0.5f).FocusPoint.X, 4);
        }

        [Fact]
        public void EyeMovesKeepTheirFixedPoint()
        {
            var c = new CameraData(CameraData.Default) { Distance = 3 };
            Float3 eye = c.EyePosition;
            c.RotateAzimuthOfEye(0.7f);
            c.RotateInclineOfEye(-0.4f);
            // Turning the eye in azimuth and incline leaves the eye where it was.
            Near(eye, c.EyePosition);

            Float3 focus = c.FocusPoint;
            c.MoveEyeWithoutMovingFocus(new Float3(5, 2, -1));
            Near(focus, c.FocusPoint);
            // Moving the eye to a point leaves the focus where it was.
            Near(new Float3(5, 2, -1), c.EyePosition);

            c.MoveFocusWithoutMovingEye(new Float3(1, 0, 1));
            // Moving the focus leaves the eye at (5, 2, -1).
            Near(new Float3(5, 2, -1), c.EyePosition);
        }
    }
}
