// Stand-in for RhinoCommon namespaces that callers import without using any of their types
// (Rhino.FileIO, Rhino.DocObjects, Rhino.Render, Rhino.Geometry.Intersect): each holds one internal placeholder
// so that the namespace exists.
namespace Rhino.FileIO { internal static class NamespacePlaceholder { } }
namespace Rhino.DocObjects { internal static class NamespacePlaceholder { } }
namespace Rhino.Render { internal static class NamespacePlaceholder { } }
namespace Rhino.Geometry.Intersect { internal static class NamespacePlaceholder { } }
