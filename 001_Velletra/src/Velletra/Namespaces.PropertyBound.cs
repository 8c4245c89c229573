// Namespaces that ParticleProperties.cs imports and takes nothing from.
namespace XRHandler.WellKnown { }
namespace Velletra.EngineConnector.Avatars { }
namespace Velletra.HoloScript { }
namespace Velletra.Comm.Bhv.Content { }
namespace Velletra.Comm.Prop.ContainerProp { }
namespace Velletra.Comm.Animations { }
namespace Velletra.Comm.Prop.LinkProp.Content { }
