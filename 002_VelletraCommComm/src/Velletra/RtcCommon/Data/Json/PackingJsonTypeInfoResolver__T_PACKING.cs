/*
 * Fixes the custom opcode target of PackingJsonTypeInfoResolver__T_PACKING to __T_PACKING by
 * overriding the base resolver's choice of target.
 */
using System.Text.Json;
using Velletra.CmnProtoGen;
using Velletra.Holo;
using Velletra.IntelliType;
using Holo = Velletra.CmnProtoGen;
using Schemas;
namespace Velletra.RtcCommon.Data.Json
{
    partial class PackingJsonTypeInfoResolver__T_PACKING : ProcessingJsonTypeInfoResolver__T_PACKING
    {
        // Default is MethodTarget.Functions
        protected override MethodTarget? GetTargetForCustomOpcodes()
        {
            // A constant, so every instance of this resolver reports the same target.
            return MethodTarget.__T_PACKING;
        }
    }
}
