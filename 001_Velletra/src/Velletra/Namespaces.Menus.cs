// Namespaces that the touch-pad handler and the property generator editor import and take nothing from.
namespace Velletra.UI.Content.Debug { }
namespace Velletra.Comm.Prop.Gen.Inspectors { }
namespace Velletra.Comm.Prop.Gen.Rules { }
namespace Velletra.LR.Room { }
