// Namespaces that files of the plug-in import and that hold no types of their own
namespace FUMath { }
namespace SELLAVIAMath { }
namespace Robot { }
namespace NoticeCenter { }
namespace EltaFen.IK { }
namespace EltaFen.Core { }
namespace EltaFen.GHTypes { }
namespace FUContent { }
namespace MoveCommon { }
namespace FUCore.Entity { }
namespace FUCore.DesignUtility { }
namespace QuickJumpLib { }
namespace FUGrasshopper { }
namespace FUGrasshopper.Types { }
