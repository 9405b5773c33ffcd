// Stand-in for Grasshopper namespaces that callers import without using any of their types
// (Grasshopper.Kernel.Types.Transforms, Grasshopper.Kernel.Special, Grasshopper.Kernel.Expressions,
// Grasshopper.Kernel.Parameters.Hints): each holds one internal placeholder so that the namespace exists.
namespace Grasshopper.Kernel.Types.Transforms { internal static class NamespacePlaceholder { } }
namespace Grasshopper.Kernel.Special { internal static class NamespacePlaceholder { } }
namespace Grasshopper.Kernel.Expressions { internal static class NamespacePlaceholder { } }
namespace Grasshopper.Kernel.Parameters.Hints { internal static class NamespacePlaceholder { } }
