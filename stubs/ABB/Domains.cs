// Stand-in for the ABB PC SDK namespaces that 003 imports without using a member of them
// (ConfigurationDomain, EventLogDomain, FileSystemDomain, MotionDomain, UserDomain): the SDK's main type of each,
// without members, so that the imports resolve.
namespace ABB.Robotics.Controllers.ConfigurationDomain { public sealed class ConfigurationDatabase { private ConfigurationDatabase() { } } }
namespace ABB.Robotics.Controllers.EventLogDomain { public sealed class EventLog { private EventLog() { } } }
namespace ABB.Robotics.Controllers.FileSystemDomain { public sealed class FileSystem { private FileSystem() { } } }
namespace ABB.Robotics.Controllers.MotionDomain { public sealed class MotionSystem { private MotionSystem() { } } }
namespace ABB.Robotics.Controllers.UserDomain { public sealed class UserInfo { private UserInfo() { } } }
