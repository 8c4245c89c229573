// Stand-in for TextMeshPro (TMPro), which a script imports without using any of its types. A
// namespace is seen from another assembly only through a type in it, so it holds an empty internal one.
namespace TMPro
{
    internal static class TextMeshProNamespace { }
}
