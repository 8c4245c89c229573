// Namespaces that files in the build import but take nothing from (ProgressObject.cs and the
// JSON packing resolvers); declared so that their using lines resolve.
namespace Velletra.IntelliType
{
}

namespace Schemas
{
}
