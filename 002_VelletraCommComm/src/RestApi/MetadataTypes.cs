/*
 * Plain data shapes for REST responses: stream URLs for a session with an optional portal id, and
 * holo object metadata holding min/max bounds, a version and a string map.
 */
using System;
using System.Collections.Generic;

namespace Velletra.Comm.Comm.RestApi
{
    public sealed class StreamRestForSessionInfo
    {
        public string web;
        public string streams;
        public Guid? portalTapId;
    }

    public class HoloObjectMetadata
    {
        public float mnx;
        public float mny;
        public float mnz;
        public float mxx;
        public float mxy;
        public float mxz;
        public string holoVersion;
        public Dictionary<string, string> metadata;
    }
}
