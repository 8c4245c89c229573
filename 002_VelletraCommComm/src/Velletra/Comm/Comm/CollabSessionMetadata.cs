using System.Text.Json.Nodes;
using UnityEngine;

namespace Velletra.Comm.Comm
{
    /// <summary>
    /// How a room's collaboration session is set up: the camera's boundary, the colliders, wind and how
    /// transforms are sent, with the session file it belongs to.
    /// </summary>
    public class CollabSessionMetadata
    {
        public CollabCameraBoundary CameraBoundary;
        public bool CheckPlayerBoundaries;
        public bool IsDefeatableCollider;
        public bool IsTeleportableCollider;
        public bool IsHard;
        public float PushForceStrengthMultiplier;
        public CollabSessionFileInfo fileInfo;
        public bool DisableUndo;
        public bool DisableAutoFacing;
        public CollabTransformUpdateProperties TransformUpdate;
        public CollabWindProperties Wind;
    }

    /// <summary>
    /// Where the camera may go: around Centre within Radius (x and z), and within HeightAdjust (min, max).
    /// </summary>
    public class CollabCameraBoundary
    {
        public Vector3 Centre;
        public Vector2 Radius;
        public Vector2 HeightAdjust;
    }

    public enum CollabTransformUpdateType
    {
        Full
    }

    /// <summary>
    /// TransformUpdateMask holds one bit per updated part: x 1, y 2, z 4, rotation 8.
    /// </summary>
    public class CollabTransformUpdateProperties
    {
        public CollabTransformUpdateType TransformUpdateType;
        public byte TransformUpdateMask;
        public float DelayedContinuationDistance;
    }

    public class CollabWindProperties
    {
        public Vector3 LocalAirVelocity;
    }

    /// <summary>
    /// The collaboration session as the server sends it: the file info and the metadata, whose unset values
    /// are null.
    /// </summary>
    public class CollabSessionMetadataIntermediateRest
    {
        public CollabSessionFileInfo FileInfo;
        public Metadata metadata;

        public class Metadata
        {
            public long? expirationTime;
            public Boundary CameraBoundary;
            public bool checkBoundaries;
            public bool? IsDefeatableCollider;
            public bool? IsTeleportableCollider;
            public bool? IsHard;
            public float? PushForceStrengthMultiplier;
            public bool? DisableUndo;
            public bool? DisableAutoFacing;
            public TransformUpdateRest TransformUpdate;
            public WindRest WindProperties;
        }

        public class Boundary
        {
            public double? CentreX;
            public double? CentreY;
            public double? CentreZ;
            public double? RadiusX;
            public double? RadiusZ;
            public double? MinHeightAdjust;
            public double? MaxHeightAdjust;
        }

        /// <summary>
        /// TransformUpdateType is the type's name as a JSON string, e.g. "Full".
        /// </summary>
        public class TransformUpdateRest
        {
            public JsonNode TransformUpdateType;
            public bool? HasX;
            public bool? HasY;
            public bool? HasZ;
            public bool? HasRotation;
            public double? DelayedContinuationDistance;
        }

        public class WindRest
        {
            public Velocity LocalAirVelocity;
        }

        public class Velocity
        {
            public double X;
            public double Y;
            public double Z;
        }
    }
}
