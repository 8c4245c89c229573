// Stand-in for the Unity engine: the colour type, which the scripts so far only name.
namespace UnityEngine
{
    public partial struct Color
    {
    }
}
