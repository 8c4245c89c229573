using UnityEngine;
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
        private System.Collections.Generic.List<EngineConnector.Objects.IPropertyBoundComponent> propertyBoundComponents;

        void Awake()
        {
            Instance = this;
            CameraManager = new CameraDataManager();
            SceneCamera = Camera.main;
            cameraFocus = new GameObject("Camera Focus").transform;
        }

        void Start()
        {
            CameraData view = CameraData.ThirdPersonShooter;
            CameraManager.AddStrategy(new ThirdPersonShooterCameraViewStrategy { InclineRadians = view.InclineRadians, Offset = view.Offset });
            propertyBoundComponents = Singletons.SessionController().CreateObjectController.SetUpPropertyBoundComponents();
        }

        void Update()
        {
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
