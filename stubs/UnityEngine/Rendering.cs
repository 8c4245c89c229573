// Stand-in for the Unity engine (UnityEngine): colours, shaders, materials, meshes and renderers as
// plain state. Nothing is drawn.
using System;

namespace UnityEngine
{
    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
    }

    public class Shader : Object
    {
        /// <summary>The shader of that name; the stand-in has no shader assets to miss.</summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material : Object
    {
        public Shader shader;
        public Material(Shader shader) { this.shader = shader; name = shader?.name; }
    }

    public class Mesh : Object { }

    public class Renderer : Component
    {
        public Material sharedMaterial;
    }

    public class ParticleSystemRenderer : Renderer { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
}
