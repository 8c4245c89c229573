using UnityEngine;
using Velletra.EngineConnector;
using Velletra.EngineConnector.CameraSystem;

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
        private Transform cameraFocus;
        private DesktopInputDispatcher desktopInput;
        private System.Collections.Generic.List<EngineConnector.Objects.IPropertyBoundComponent> propertyBoundComponents;

        void Awake()
        {
            Comm.Comm.SslFixery.Fix();
            Instance = this;
            PriravikSetup.Setup();
            CameraManager = new CameraDataManager();
            SceneCamera = Camera.main;
            cameraFocus = new GameObject("Camera Focus").transform;
            Singletons.DeviceInitManager().InitDesktop(SceneCamera);
            Singletons.GlobalDataContainer().Get<SessionStateData>().InRoom = true;
            desktopInput = new DesktopInputDispatcher(new DefaultMouseMode(), Singletons.DesktopScenePointerContext(), SceneCamera);
        }

        void Start()
        {
            CameraData view = CameraData.ThirdPersonShooter;
            CameraManager.AddStrategy(new ThirdPersonShooterCameraViewStrategy { InclineRadians = view.InclineRadians, Offset = view.Offset });
            propertyBoundComponents = Singletons.SessionController().CreateObjectController.SetUpPropertyBoundComponents();
        }

        void Update()
        {
            desktopInput.Update();
            CameraManager.UpdateCamera(Time.deltaTime);
            CameraManager.ApplyToCamera(SceneCamera, cameraFocus, SceneCamera.transform);
        }

        void OnDestroy()
        {
            propertyBoundComponents?.ForEach(component => component.Shutdown());
            if (Instance == this)
                Instance = null;
        }
    }
}
