using UnityEngine;

namespace Holo.Avatar
{
    /// <summary>One state of an avatar's state machine; the avatar enters it, updates it each frame and exits it.</summary>
    public abstract class State
    {
        public AvatarController avatar;

        public virtual void EnterState() { }
        public virtual void ExitState() { }
        public virtual void UpdateState() { }
    }

    /// <summary>The kinds of movement an avatar can be in.</summary>
    public enum States
    {
        vault,
    }

    /// <summary>What the avatar's ground probe found under it.</summary>
    public struct groundInfo
    {
        public bool found;
        public bool isStable;
        public bool SnappingPrevented;
        public Vector3 innerNormal;
    }
}
