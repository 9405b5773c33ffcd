using System;

namespace EltaFen
{
    /// <summary>
    /// The joint move command text of each robot, from the joint values written with spaces.
    /// </summary>
    public static class JoingCommandUtility
    {
        public static string ABBAngCommand(string angles)
        {
            throw new NotImplementedException();
        }

        public static string KukaAngCommand(string angles)
        {
            throw new NotImplementedException();
        }

        public static string URAngCommand(string angles)
        {
            throw new NotImplementedException();
        }
    }
}
