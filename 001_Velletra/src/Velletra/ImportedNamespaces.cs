// Namespaces that RestApi/CommRestContentAPI.cs imports but whose types (the JSON packing data, the protobuf
// state changes, the holo types) are not in the build yet; declared so its usings resolve.
namespace Velletra.RtcCommon.Data { }
namespace Velletra.CmnProtoGen { }
namespace Velletra.Holo { }
