/*
 * Declares Envelope, which holds a field order as integers, and IJsonPacking, which turns a
 * repeated list of state changes into a single object.
 */
using Velletra.CmnProtoGen;
using Google.Protobuf.Collections;
using Newtonsoft.Json;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using UnityEngine;

namespace Velletra.RtcCommon.Data.Json
{
    public sealed class Envelope
    {
        public int[] FieldOrder;
    }

    public interface IJsonPacking
    {
        object ChangesToObject(RepeatedField<StateChange2> changes);
    }
}
