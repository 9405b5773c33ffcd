// Namespaces the files import and nothing defines: declared so the usings resolve.
namespace QuickJumpLib
{
}

namespace FUGrasshopper
{
}

namespace FUGrasshopper.Types
{
}
