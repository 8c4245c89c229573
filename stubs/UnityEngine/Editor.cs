// Stand-in for the Unity engine (UnityEngine): the attribute that tells the scene view which object a
// click selects. Nothing reads it outside the editor.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class SelectionBaseAttribute : Attribute { }
}
