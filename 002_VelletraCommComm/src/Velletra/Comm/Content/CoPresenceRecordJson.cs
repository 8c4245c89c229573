using System;
using System.Collections.Generic;
using Velletra.Comm.Comm.LiveTypes;

namespace Velletra.Comm.Content
{
    /// <summary>
    /// A recording of co-presence events, each with the time it was received.
    /// </summary>
    public class CoPresenceRecordJson
    {
        public List<CoPresenceRecordEntry> records = new List<CoPresenceRecordEntry>();
    }

    public class CoPresenceRecordEntry
    {
        public DateTime timeStamp;
        public EvCopresence data;
    }
}
