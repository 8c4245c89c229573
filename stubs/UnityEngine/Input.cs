// Stand-in for the Unity engine (UnityEngine): the keyboard and mouse state, which the host sets
// the way a player would press keys and move the mouse, the screen size, and the ray from a
// camera through a screen point.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>The keys and mouse buttons used, with Unity's numbers.</summary>
    public enum KeyCode
    {
        None = 0,
        A = 97,
        D = 100,
        G = 103,
        S = 115,
        W = 119,
        RightShift = 303,
        LeftShift = 304,
        RightControl = 305,
        LeftControl = 306,
        RightAlt = 307,
        LeftAlt = 308,
        Mouse0 = 323,
        Mouse1 = 324,
    }

    public static class Input
    {
        private static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        /// <summary>The pointer in pixels from the bottom-left corner of the screen.</summary>
        public static Vector3 mousePosition { get; set; }

        public static bool GetKey(KeyCode key) => held.Contains(key);

        /// <summary>Presses or releases a key or mouse button; the host plays the player.</summary>
        public static void SetKey(KeyCode key, bool down)
        {
            if (down) held.Add(key);
            else held.Remove(key);
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }

    public static class CameraRays
    {
        /// <summary>The ray from the camera through a pixel, for a perspective or orthographic view.</summary>
        public static Ray ScreenPointToRay(this Camera camera, Vector3 position)
        {
            Transform t = camera.transform;
            float aspect = (float)Screen.width / Screen.height;
            float x = position.x / Screen.width * 2 - 1, y = position.y / Screen.height * 2 - 1;
            if (camera.orthographic)
                return new Ray(t.position + t.right * (x * camera.orthographicSize * aspect) + t.up * (y * camera.orthographicSize), t.forward);
            float tan = (float)Math.Tan(camera.fieldOfView * Math.PI / 360);
            return new Ray(t.position, t.forward + t.right * (x * tan * aspect) + t.up * (y * tan));
        }
    }
}
