/*
 * Holds a target pose and turn string for movement commands, and converts a TCP frame into joint
 * angles through the robot's inverse kinematics; both steps are virtual so subclasses can replace
 * them.
 */
using MyMath;
using Newtonsoft.Json;

namespace MyCore
{
    public abstract class CMD_Mov_TP : CMD_Movement
    {
        private Pose poseArgument;
        public Pose TargetPose
        {
            get => poseArgument;
            set => poseArgument = value;
        }

        protected string _turn;

        public string Turn
        {
            get => _turn;
            set => _turn = value;
        }

        protected CMD_Mov_TP()
        {
        }

        protected CMD_Mov_TP(EAValue eav, Pose pose)
        {
            ExternalAxis = eav;
            TargetPose = pose;
        }

        public virtual Angle6Radian GetAngleInRadiusElementFromTCP(PureRobot Robot, Frame ToolFrame, Frame realroot, Frame realtcp, int poseid)
        {
            // Express the TCP relative to the root, then multiply by the inverse tool frame on the
            // right to remove the tool offset before solving.
            var trans = realroot.GetInverse() * realtcp;
            var M = (trans * ToolFrame.GetInverse()).GetTFRigid();
            return IKFromTFRigid(Robot, M, poseid);
        }

        public virtual Angle6Radian IKFromTFRigid(PureRobot Robot, RigidTransform M, int poseid)
        {
            return Robot.GetIKFromTF(M, poseid);
        }
    }
}
