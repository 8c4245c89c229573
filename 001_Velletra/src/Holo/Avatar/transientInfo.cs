/*
 * Snapshot of ground-contact results: CopyFrom overwrites all four fields from a groundInfo. As a
 * struct, each copy keeps its own values.
 */
using UnityEngine;

namespace Holo.Avatar
{
    public struct transientInfo
    {
        public bool found;
        public bool isStable;
        public bool snapBlocked;
        public Vector3 innerNormal;

        public void CopyFrom(groundInfo info)
        {
            found = info.found;
            isStable = info.isStable;
            snapBlocked = info.SnappingPrevented;
            innerNormal = info.innerNormal;
        }
    }
}
