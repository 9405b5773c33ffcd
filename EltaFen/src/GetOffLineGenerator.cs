using System.Collections.Generic;

namespace EltaFen
{
    /// <summary>
    /// Gives the offline generator of a task format: the task asking for it (an ArmTaskFormat, or the RobotPackage
    /// of an ArmXDWrapperListTaskFormat) and the joint name to id map.
    /// </summary>
    public delegate OffLineGenerator GetOffLineGenerator(object task, Dictionary<string, int> jnt_name_id = null);
}
