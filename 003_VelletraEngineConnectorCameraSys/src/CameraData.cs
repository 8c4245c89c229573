/*
 * Holds one camera pose as a focus point plus spherical coordinates (azimuth, incline, distance),
 * and derives the eye, the look-at matrix and its axes on every read, so moving FocusPoint carries
 * the eye along with it. Static presets build a fresh instance per camera mode, and the Unity
 * bridge methods convert to and from a Unity Camera. Edit methods either translate the focus,
 * which moves the whole rig, or recompute distance and angles from a new eye or focus, or rotate
 * about the eye. Constrain clamps incline and distance afterwards. The ground flags, ground
 * position and velocity travel with the pose for the manager's ground snapping and jumping.
 */
using UnityEngine;
using Velletra.Base.Math;

namespace Velletra.EngineConnector.CameraSystem
{
    public class CameraData
    {
        public Float3 FocusPoint; //Location in space that the camera is looking at directly.
        public float Distance = 1; //Eye is placed a certain distance in azimuth+incl from the FocusPoint
        public float InclineRadians; //Azimuth and Incline angles describe the angle from the focus point to the eye.
        public float AzimuthRadians;

        /// <summary>
        /// Stored in radians; ToUnityCamera converts it to degrees for Camera.fieldOfView.
        /// </summary>
        public float FovRadians = 1.2f;
        /// <summary>
        /// Sent to Camera.orthographicSize in every mode, and used as the eye height by
        /// DistanceToObject when CamType is Ortho.
        /// </summary>
        public float OrthoHeight = 5f;

        public Float3 Offset = Float3.Origin; // this a value offset that is injected straight into the eye position and focus, only for third person views

        public bool IsOnGround = false; //These are not intended to be visual editable states.
        public bool IsFalling = false;
        public Vector3 GroundPos = Vector3.zero;
        public Vector3 CameraVelocity = Vector3.zero;

        /// <summary>
        /// Computed on each read and never stored, so assigning FocusPoint, the angles or Distance
        /// moves the eye at once.
        /// </summary>
        public Float3 EyePosition { get { return FocusPoint + Float3.FromPolar(AzimuthRadians, InclineRadians, Distance); } }
        public Matrix34 CameraMatrix { get { return Matrix34.LookAtLH(EyePosition, FocusPoint, Float3.YAxis); } }
        /// <summary>
        /// Forward is the negated third axis of the look-at matrix, and Right and Up are its first
        /// two axes.
        /// </summary>
        public Float3 Forward { get { return -CameraMatrix.c; } }
        public Float3 Up { get { return CameraMatrix.b; } }
        public Float3 Right { get { return CameraMatrix.a; } }
        /// <summary>
        /// Drops Y and renormalizes the XZ part, so ground movement does not climb or sink with the
        /// view pitch. The -Float2.YAxis argument maps through X0Y to (0,0,-1).
        /// </summary>
        public Float3 FlattenedForward { get { return Forward.XZ.SafeNormalize(-Float2.YAxis).X0Y; } }
        public Float3 FlattenedRight { get { return Right.XZ.SafeNormalize(Float2.XAxis).X0Y; } }

        /// <summary>
        /// Any instance that does not set a type, including Default and FromUnityCamera, is a
        /// third-person shooter camera.
        /// </summary>
        public CameraType CamType = CameraType.ThirdPersonShooter;

        public static readonly float DEFAULT_CAMERAHEIGHT = 1.74f;

        /// <summary>
        /// Each preset getter builds a new instance, so callers may change the result freely. All
        /// presets focus at eye height (0, 1.74, 0), face 180 degrees of azimuth and keep the eye
        /// only 0.01 from the focus.
        /// </summary>
        public static CameraData Default
        {
            get
            {
                return new CameraData()
                {
                    FocusPoint = new Float3(0.0f, DEFAULT_CAMERAHEIGHT, 0.0f),
                    AzimuthRadians = Angle.DegreesToRadians(180),
                    InclineRadians = Angle.DegreesToRadians(0),
                    Distance = 0.01f,
                    FovRadians = Angle.DegreesToRadians(70),
                    Offset = Float3.Origin
                };
            }
        }

        public static CameraData Perspective
        {
            get
            {
                return new CameraData()
                {
                    FocusPoint = new Float3(0.0f, DEFAULT_CAMERAHEIGHT, 0.0f),
                    AzimuthRadians = Angle.DegreesToRadians(180),
                    InclineRadians = Angle.DegreesToRadians(0),
                    Distance = 0.01f,
                    FovRadians = Angle.DegreesToRadians(70),
                    CamType = CameraType.Perspective
                };
            }
        }

        /// <summary>
        /// The 0.01 distance makes the pose almost first person. The (0,0,-1.5) Offset is applied
        /// along Right/Up/Forward by the manager's ApplyToCamera to pull the rendered view back
        /// from the focus.
        /// </summary>
        public static CameraData ThirdPersonShooter
        {
            get
            {
                return new CameraData()
                {
                    FocusPoint = new Float3(0.0f, DEFAULT_CAMERAHEIGHT, 0.0f),
                    AzimuthRadians = Angle.DegreesToRadians(180),
                    InclineRadians = Angle.DegreesToRadians(0),
                    FovRadians = Angle.DegreesToRadians(70),
                    CamType = CameraType.ThirdPersonShooter,
                    Distance = 0.01f,
                    Offset = new Float3(0, 0, -1.5f)
                };
            }
        }

        /// <summary>
        /// Differs from the shooter preset only in its 30 degree incline and its CamType.
        /// </summary>
        public static CameraData ThirdPersonRPG
        {
            get
            {
                return new CameraData()
                {
                    FocusPoint = new Float3(0.0f, DEFAULT_CAMERAHEIGHT, 0.0f),
                    AzimuthRadians = Angle.DegreesToRadians(180),
                    InclineRadians = Angle.DegreesToRadians(30),
                    FovRadians = Angle.DegreesToRadians(70),
                    CamType = CameraType.ThirdPersonRPG,
                    Distance = 0.01f,
                    Offset = new Float3(0, 0, -1.5f)
                };
            }
        }

        public CameraData()
        {
        }
        /// <summary>
        /// Copies every field, including Offset and the ground and velocity state. Compare Copy,
        /// which copies fewer.
        /// </summary>
        public CameraData(CameraData cd)
        {
            FocusPoint = cd.FocusPoint;
            Distance = cd.Distance;
            InclineRadians = cd.InclineRadians;
            AzimuthRadians = cd.AzimuthRadians;
            FovRadians = cd.FovRadians;
            OrthoHeight = cd.OrthoHeight;
            CamType = cd.CamType;
            Offset = cd.Offset;
            IsOnGround = cd.IsOnGround;
            IsFalling = cd.IsFalling;
            GroundPos = cd.GroundPos;
            CameraVelocity = cd.CameraVelocity;
        }

        public void SetCameraPosition(Float3 camPos, float distance)
        {
            // Treats camPos as the new eye: the focus is placed distance ahead along the current
            // Forward and Distance is updated, while the angles stay unchanged.
            FocusPoint = camPos + Forward * distance;
            Distance = distance;
        }

        /// <summary>
        /// The focus goes distanceToFocus ahead of the transform, and the angles come from the
        /// reversed forward, which is the focus-to-eye direction. CamType keeps its default.
        /// </summary>
        public static CameraData FromUnityCamera(Camera c, float distanceToFocus)
        {
            CameraData value = new CameraData()
            {
                FocusPoint = (c.transform.position + c.transform.forward * distanceToFocus).ToFloat3(),
                Distance = distanceToFocus
            };

            value.AnglesFromDirection(-c.transform.forward.ToFloat3());
            value.FovRadians = Angle.DegreesToRadians(c.fieldOfView);
            value.OrthoHeight = c.orthographicSize;

            return value;
        }

        public void ToUnityCamera(Camera c)
        {
            bool ortho = CamType == CameraType.Ortho;

            c.orthographic = ortho;
            c.orthographicSize = OrthoHeight;
            c.fieldOfView = Angle.RadiansToDegrees(FovRadians);

            if (ortho)
            {
                c.nearClipPlane = 0.01f;
                c.farClipPlane = 2000f;
            }
            else
            {
                // The near plane grows with Distance from 0.002 toward 0.03. Saturate keeps the
                // blend factor in 0..1, so the plane never leaves that range.
                c.nearClipPlane = Interp.Lerp(0.002f, 0.03f, Helpers.Saturate(Helpers.ThroughRange(0, 5, Distance)));
                c.farClipPlane = 2000f;
            }
        }

        /// <summary>
        /// Keeping incline below 89 degrees stops the focus-to-eye direction from becoming parallel
        /// to the Y up axis that LookAtLH uses.
        /// </summary>
        private static readonly float INCLINELIMITRADIANS = Angle.DegreesToRadians(89);

        public void AnglesFromDirection(Float3 focusToEye)
        {
            InclineRadians = Float3.CalculatePsi(focusToEye);
            // GetAngleWithinPiOf keeps the new azimuth within pi of the current one, so it does
            // not jump by 2*pi. Interpolate relies on this because it lerps azimuth linearly.
            AzimuthRadians = Angle.GetAngleWithinPiOf(Float3.CalculateTheta(focusToEye), AzimuthRadians);
        }

        /// <summary>
        /// Returns Euler-style angles in degrees, with x as the incline, y as the azimuth and z as
        /// zero, not a direction vector.
        /// </summary>
        public Vector3 DirectionFromAngles()
        {
            return new Vector3(Angle.RadiansToDegrees(InclineRadians), Angle.RadiansToDegrees(AzimuthRadians), 0);
        }

        public float DistanceToObject(AxisAlignedBoundingBox obj)
        {
            Bounds b = obj.ToBounds();
            // Bounds.SqrDistance gives the squared distance. In Ortho mode the eye keeps its X and
            // Z but uses OrthoHeight as Y.
            return b.SqrDistance(CamType == CameraType.Ortho ? new Vector3(EyePosition.X, OrthoHeight, EyePosition.Z) : EyePosition.ToVec3());
        }

        /// <summary>
        /// Angles, distance and focus are blended. FOV, ortho height and type snap to the target,
        /// and Offset and the ground state stay at their defaults. Example: interp 0.5 with a
        /// Distance going from 1 to 3 gives 2.
        /// </summary>
        public static CameraData Interpolate(CameraData from, CameraData to, float interp)
        {
            return new CameraData()
            {
                InclineRadians = Interp.Lerp(from.InclineRadians, to.InclineRadians, interp),
                AzimuthRadians = Interp.Lerp(from.AzimuthRadians, to.AzimuthRadians, interp),
                Distance = Interp.Lerp(from.Distance, to.Distance, interp),
                FocusPoint = Interp.Lerp(from.FocusPoint, to.FocusPoint, interp),
                FovRadians = to.FovRadians,
                OrthoHeight = to.OrthoHeight,
                CamType = to.CamType,
            };
        }

        public void MoveFocusWithoutMovingEye(Float3 newFocusPt)
        {
            // The eye must be read before FocusPoint changes, because EyePosition is derived from
            // it.
            var eyePosition = EyePosition;
            FocusPoint = newFocusPt;
            var focusToEye = Float3.FromTo(newFocusPt, eyePosition);
            Distance = focusToEye.Magnitude();
            AzimuthRadians = Angle.GetAngleWithinPiOf(Float3.CalculateTheta(focusToEye), AzimuthRadians);
            InclineRadians = Float3.CalculatePsi(focusToEye);
        }

        public void MoveEyeWithoutMovingFocus(Float3 newEye)
        {
            Float3 focusToEye = Float3.FromTo(FocusPoint, newEye);
            Distance = focusToEye.Magnitude();
            // If newEye equals the focus, Distance becomes 0 and the -Z fallback direction sets
            // the angles. Constrain later raises the distance to 0.01.
            AnglesFromDirection(focusToEye.SafeNormalize(Float3.NegZAxis));
        }

        public void RotateAzimuthOfEye(float rads)
        {
            Float3 eyePosition = EyePosition;
            // Builds the focus-to-eye vector at the new azimuth and moves the focus so the eye
            // stays fixed. The view turns around the eye rather than around the focus.
            Float3 focusToEye = Float3.FromPolar(AzimuthRadians - rads, InclineRadians, Distance);
            Float3 newFocus = eyePosition - focusToEye;
            MoveFocusWithoutMovingEye(newFocus);
        }

        public void RotateInclineOfEye(float rads)
        {
            // Clamped before use, so the inclination at the eye never passes plus or minus 89
            // degrees.
            float incline = Mathf.Clamp(InclineRadians - rads, -INCLINELIMITRADIANS, INCLINELIMITRADIANS);
            Float3 eyePosition = EyePosition;
            Float3 focusToEye = Float3.FromPolar(AzimuthRadians, incline, Distance);
            Float3 newFocus = eyePosition - focusToEye;
            MoveFocusWithoutMovingEye(newFocus);
        }

        /// <summary>
        /// Keeps the same 0.01 minimum distance that the presets use.
        /// </summary>
        public void Constrain()
        {
            InclineRadians = Mathf.Clamp(InclineRadians, -INCLINELIMITRADIANS, INCLINELIMITRADIANS);
            Distance = Mathf.Max(Distance,0.01f);
        }

        public void MoveEyeForward(float distance)
        {
            // Moving only the focus translates the whole rig, because the eye is derived from it.
            FocusPoint += Forward * distance;
        }

        public void MoveEyeForwardFlat(float distance)
        {
            FocusPoint += FlattenedForward * distance;
        }

        public void MoveEyeAlongVector(Float3 vector, float distance)
        {
            FocusPoint += vector * distance;
        }

        /// <summary>
        /// Copies only the pose, FOV, ortho height and type. Offset, the ground flags, GroundPos
        /// and CameraVelocity keep their current values.
        /// </summary>
        public void Copy(CameraData cd)
        {
            FocusPoint = cd.FocusPoint;
            Distance = cd.Distance;
            InclineRadians = cd.InclineRadians;
            AzimuthRadians = cd.AzimuthRadians;
            FovRadians = cd.FovRadians;
            OrthoHeight = cd.OrthoHeight;
            CamType = cd.CamType;
        }
    }
}
