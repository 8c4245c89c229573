// Stand-in for the Unity engine: the rendering and scripting namespaces, which the scripts import
// without using any of their types. A namespace is seen from another assembly only through a type
// in it, so each holds an empty internal one.
namespace UnityEngine.Rendering
{
    internal static class RenderingNamespace { }
}

namespace UnityEngine.Rendering.Universal
{
    internal static class UniversalNamespace { }
}

namespace UnityEngine.Scripting
{
    internal static class ScriptingNamespace { }
}
