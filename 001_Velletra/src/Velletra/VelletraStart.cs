/*
 * A scene component wires the program up in Awake, then in Start adds the starting camera
 * strategy, binds the property-bound components and makes the avatar. Each frame, Update feeds
 * desktop input and optional controller input to the camera manager before applying its current
 * view to the scene camera, the camera rig and the avatar. OnDestroy shuts the bound components
 * down and releases the static instance.
 */
using Holo.Avatar;
using UnityEngine;
using UnityEngine.XR;
using Velletra.EngineConnector;
using Velletra.EngineConnector.CameraSystem;
using Velletra.UI.Content;

namespace Velletra
{
    /// <summary>
    /// The program's start: the engine calls it. It owns the camera system, queues the starting
    /// view and moves the scene's camera every frame.
    /// </summary>
    public class VelletraStart : MonoBehaviour
    {
        public static VelletraStart Instance { get; private set; }

        public CameraDataManager CameraManager { get; private set; }
        public Camera SceneCamera;
        /// <summary>The VR controller with the touch pad, below the camera rig; none on the desktop.</summary>
        public GameObject RightController;
        public PropertiesMenu PropertiesMenu { get; private set; }
        /// <summary>The player's avatar; its base collider, as wide as the walk's capsule, follows the eye. The engine updates it.</summary>
        public AvatarController Avatar { get; private set; }
        private ControllerInputDispatcher controllerInput;
        private Transform cameraFocus;
        private DesktopInputDispatcher desktopInput;
        private System.Collections.Generic.List<EngineConnector.Objects.IPropertyBoundComponent> propertyBoundComponents;

        /// <summary>
        /// The scene camera is found before the desktop device and the desktop input dispatcher are
        /// given it, and the selection the properties menu follows comes from the desktop pointer
        /// context.
        /// </summary>
        void Awake()
        {
            Comm.Comm.SslFixery.Fix();
            Instance = this;
            PriravikSetup.Setup();
            CameraManager = new CameraDataManager();
            // Any camera assigned in the inspector is replaced here by Camera.main.
            SceneCamera = Camera.main;
            cameraFocus = new GameObject("Camera Focus").transform;
            Singletons.DeviceInitManager().InitDesktop(SceneCamera);
            Singletons.GlobalDataContainer().Get<SessionStateData>().InRoom = true;
            desktopInput = new DesktopInputDispatcher(new DefaultMouseMode(), Singletons.DesktopScenePointerContext(), SceneCamera);
            PropertiesMenu = gameObject.AddComponent<PropertiesMenu>();
            PropertiesMenu.Follow(Singletons.DesktopScenePointerContext().Get<ControllerDataContainer>().Get<SelectionData>());
            // Without a RightController no controller dispatcher exists, which Update tolerates
            // through its null-conditional call.
            if (RightController != null)
                SetUpController(RightController, Singletons.RightControllerContext(), XRNode.RightHand);
        }

        /// <summary>The controller's beam joins its context, its touch pad drives the touch-pad menus, and the camera follows its forward.</summary>
        private void SetUpController(GameObject controller, IContextAccessor context, XRNode node)
        {
            Singletons.DeviceInitManager().InitSpatial(controller.transform.parent, SceneCamera);
            ((ContextAccessor)context).Set(controller.GetComponent<LocalBeamVisualizer>() ?? controller.AddComponent<LocalBeamVisualizer>());
            var touchPad = controller.AddComponent<ContextTouchPadMenuHandler>();
            touchPad.Context = context;
            touchPad.Setup();
            controllerInput = new ControllerInputDispatcher(touchPad, context, node);
            // This strategy is added in Awake, before Start adds the third-person one.
            CameraManager.AddStrategy(new ControllerForwardTracking());
        }

        void Start()
        {
            // The third-person preset supplies the incline and offset the new strategy starts
            // with.
            CameraData view = CameraData.ThirdPersonShooter;
            CameraManager.AddStrategy(new ThirdPersonShooterCameraViewStrategy { InclineRadians = view.InclineRadians, Offset = view.Offset });
            // The list is kept so that OnDestroy can call Shutdown on each component.
            propertyBoundComponents = Singletons.SessionController().CreateObjectController.SetUpPropertyBoundComponents();
            Avatar = new GameObject("Avatar").AddComponent<AvatarController>();
            // The avatar's base collider is a cube 0.6 units on each side.
            Avatar.baseColl = Avatar.gameObject.AddComponent<BoxCollider>();
            ((BoxCollider)Avatar.baseColl).size = Vector3.one * 0.6f;
        }

        void Update()
        {
            // Input is dispatched first; then the camera manager advances by the frame time and
            // its result is applied to the scene camera, with cameraFocus passed along.
            desktopInput.Update();
            controllerInput?.Update();
            CameraManager.UpdateCamera(Time.deltaTime);
            CameraManager.ApplyToCamera(SceneCamera, cameraFocus, SceneCamera.transform);
            Transform cameraRig = Singletons.CameraRigTransform();
            // The rig turns only about the vertical axis; whenever a rig exists, Current must be
            // SpatialCameraData or the cast throws.
            if (cameraRig != null)
                cameraRig.rotation = Quaternion.AngleAxis(((SpatialCameraData)CameraManager.Current).CameraRigRotation, Vector3.up);
            // The avatar is moved to the eye position every frame, so its collider follows the
            // view.
            Avatar.transform.position = CameraManager.Current.EyePosition.ToVec3();
        }

        void OnDestroy()
        {
            // The list is null when Start never ran, hence the null-conditional call.
            propertyBoundComponents?.ForEach(component => component.Shutdown());
            if (Avatar != null)
                Destroy(Avatar.gameObject);
            // Instance is cleared only while it still points here, so a newer instance stays set.
            if (Instance == this)
                Instance = null;
        }
    }
}
