// Namespaces the shader descriptions import and use nothing from.
namespace Velletra.Comm.Prop.Gen { }
namespace Velletra.Comm.Prop.Properties { }
namespace Velletra.Utility { }
