/*
 * Each action appends what the user sends to a list on the SessionStateData held in the global
 * data container.
 */
using UnityEngine;
using Velletra.Comm.Comm.LocalTypes;
using Velletra.Comm.Prop;
using Velletra.EngineConnector;

namespace Velletra.SystemProxy
{
    /// <summary>What the user sends to the session everyone in the room shares.</summary>
    public static class SessionActions
    {
        public static void SendPing(Vector3 position)
        {
            Singletons.GlobalDataContainer().Get<SessionStateData>().Pings.Add(position);
        }

        /// <summary>
        /// Entries are only appended, so repeated highlights of one id accumulate, each with its
        /// own priority.
        /// </summary>
        public static void SendObjectHighlight(PropertyId id, PartHighlightDataLive highlight, int priority)
        {
            Singletons.GlobalDataContainer().Get<SessionStateData>().Highlights.Add((id, highlight, priority));
        }
    }
}
