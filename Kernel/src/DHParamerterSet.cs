using System;

namespace MyCore
{
    /// <summary>
    /// modified DH parameters of one joint: T(i-1,i) = RotX(alpha) TransX(a) RotZ(theta) TransZ(d)
    /// </summary>
    public class DHParamerterSet
    {
        public float A, Alpha, D, Theta;

        public DHParamerterSet(float a, float alpha, float d, float theta)
        {
            A = a; Alpha = alpha; D = d; Theta = theta;
        }

        /// <summary>
        /// Read left to right: RotX(alpha), TransX(a), RotZ(theta), TransZ(d). Rebuilt on each
        /// access, so a field change shows up at once.
        /// </summary>
        internal double[,] Matrix => PureRobot.Mul(PureRobot.Mul(PureRobot.RotX(Alpha), PureRobot.Trans(A, 0, 0)), PureRobot.Mul(PureRobot.RotZ(Theta), PureRobot.Trans(0, 0, D)));
    }

    /// <summary>
    /// one arm configuration (pose id = shoulder + 2 elbow + 4 wrist)
    /// </summary>
    public class BasicRobotPoseType
    {
        public int Id;
        public string Name;

        public BasicRobotPoseType(int id)
        {
            Id = id;
            // Only the low three bits count. E.g. id 5 (binary 101) gives "Shoulder1Elbow0Wrist1";
            // id 8 gets the same name as 0.
            Name = "Shoulder" + (id & 1) + "Elbow" + (id >> 1 & 1) + "Wrist" + (id >> 2 & 1);
        }

        /// <summary>
        /// Lets a pose type go wherever a string is expected; a null instance throws.
        /// </summary>
        public static implicit operator string(BasicRobotPoseType t)
        {
            return t.Name;
        }
    }

    /// <summary>
    /// what the robot's solutions must satisfy: a limit [rad] per joint
    /// </summary>
    public class RobotPoseType
    {
        /// <summary>
        /// One entry per joint, six in all; the default limit leaves both bounds NaN.
        /// </summary>
        public GeneralLimit[] AMinLimitShouldSatisfy = { new GeneralLimit(), new GeneralLimit(), new GeneralLimit(), new GeneralLimit(), new GeneralLimit(), new GeneralLimit() };
    }
}
