using System.Collections.Generic;
using UnityEngine;
using Velletra.Comm.Comm.LocalTypes;
using Velletra.Comm.Prop;

namespace Velletra.EngineConnector
{
    /// <summary>The state of the session the program is in, with what was sent to it.</summary>
    public class SessionStateData
    {
        public bool InRoom;
        public HashSet<string> DeniedContentPolicies { get; } = new HashSet<string>();
        public List<Vector3> Pings { get; } = new List<Vector3>();
        public List<(PropertyId Id, PartHighlightDataLive Highlight, int Priority)> Highlights { get; } = new List<(PropertyId, PartHighlightDataLive, int)>();
    }
}
