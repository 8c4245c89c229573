using System;
using System.Collections.Generic;
using UnityEngine;

namespace Velletra.EngineConnector
{
    /// <summary>Holds one instance of each data type asked for, created on first use.</summary>
    public class DataContainer
    {
        private readonly Dictionary<Type, object> data = new Dictionary<Type, object>();

        public T Get<T>() where T : new()
        {
            if (!data.TryGetValue(typeof(T), out object value))
                data[typeof(T)] = value = new T();
            return (T)value;
        }
    }

    /// <summary>The data of one input context, such as its selection.</summary>
    public class ControllerDataContainer : DataContainer { }

    /// <summary>The data shared by the whole program, such as the session state.</summary>
    public class GlobalDataContainer : DataContainer { }

    public static class ContextHelpers
    {
        public static ControllerDataContainer ControllerDataContainer(IContextAccessor c) => c.Get<ControllerDataContainer>();
    }

    /// <summary>Sets up the display device: on the desktop, the spectator camera the user views through.</summary>
    public class DeviceInitManager
    {
        public InitializedDevice Device { get; private set; }

        public void InitDesktop(Camera camera)
        {
            Device = new InitializedDevice { Spectator = new Spectator { CurrentCamera = camera, brain = camera } };
        }

        /// <summary>Adds the VR rig and the eye camera that moves in it to the device.</summary>
        public void InitSpatial(Transform cameraRig, Camera eye)
        {
            Device.CameraRig = cameraRig;
            Device.Eye = eye.transform;
        }
    }

    /// <summary>The desktop spectator, and for VR the rig and the eye.</summary>
    public class InitializedDevice
    {
        public Spectator Spectator;
        public Transform CameraRig;
        public Transform Eye;
    }

    /// <summary>The desktop view; its brain drives the camera's transform.</summary>
    public class Spectator
    {
        public Camera CurrentCamera;
        public Behaviour brain;
    }
}
