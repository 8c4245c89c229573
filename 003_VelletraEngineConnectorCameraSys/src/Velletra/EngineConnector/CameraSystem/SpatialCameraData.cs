/*
 * Extends CameraData with the controllers' forwards and the rig's rotation. The copy constructor
 * copies the base data through CameraData(cd), and copies these fields only when the source is
 * itself spatial.
 */
using Velletra.Base.Math;

namespace Velletra.EngineConnector.CameraSystem
{
    /// <summary>Camera data of a VR rig: the controllers' forwards and the rig's turn in degrees.</summary>
    public class SpatialCameraData : CameraData
    {
        public Float3 LeftCtrlForward;
        public Float3 LeftCtrlFlatForward;
        public Float3 RightCtrlForward;
        public Float3 RightCtrlFlatForward;
        public float CameraRigRotation;

        public SpatialCameraData(CameraData cd) : base(cd)
        {
            // A plain CameraData source leaves all five fields at their default values.
            if (cd is SpatialCameraData s)
            {
                LeftCtrlForward = s.LeftCtrlForward;
                LeftCtrlFlatForward = s.LeftCtrlFlatForward;
                RightCtrlForward = s.RightCtrlForward;
                RightCtrlFlatForward = s.RightCtrlFlatForward;
                CameraRigRotation = s.CameraRigRotation;
            }
        }
    }
}
