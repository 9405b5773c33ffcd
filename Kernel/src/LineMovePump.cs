/*
 * Plans a straight-line TCP move from a start joint angle to a target frame and yields joint
 * angles along it. The constructor derives a duration from the flange's translation and rotation.
 * Each GetInterpolate blends the origins linearly and the orientations by slerp at the current
 * time fraction, then solves inverse kinematics for pose id 0. Callers advance the clock with
 * UpdateTime before reading the next angle.
 */
using MyMath;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyCore
{
    /// <summary>
    /// this class defines the outlook of a type of point to point move
    /// </summary>
    public class LineMovePump
    {
        public PureRobot Robot;
        /// <summary>
        /// Recomputed on each access from StartAng_w, the start angles after re-solving IK, not
        /// from StartAngleDeg.
        /// </summary>
        public MyMath.Frame StartTCPFrame => StartAng_w.FlangeFrame * Robot.A6ToFlangeTFRigid * Robot.WristToTCPTF;
        public MyMath.Frame RootFrame { get; }
        readonly MyMath.Frame FinalTargetTCPFrame;
        public Angle6Degree StartAngleDeg { get; }

        /// <summary>
        /// the start Angle of a calculate, which is from a continuous atan result
        /// </summary>
        Angle6Degree StartAng_w;
        MyMath.Frame TargetFlange_s;
        float localtimeMax_s;//for it is an interpolation, the time is not from 0->1 neccessarily

        float localtime;

        /// <summary>
        /// Clamped at 1 once the duration is reached; for example, localtime 0.3 of 0.6 gives 0.5,
        /// and 0.9 gives 1.
        /// </summary>
        float tLocalPercent => Math.Min(localtime / localtimeMax_s, 1);
        public float LocalTime
        {
            get { return localtime; }
            set { localtime = value; }
        }

        public float GetTime()
        {
            return localtimeMax_s;
        }

        int IKPoseId = 0;

        public LineMovePump(PureRobot robot, Angle6Degree startangdeg, MyMath.Frame rootframe, MyMath.Frame finaltargettcp,float linv)
        {
            Robot = robot;
            RootFrame = rootframe;
            Angle6Radian StartAng_w_ = GetAngleRadFromTCP(Robot, Robot.ToolFrame, rootframe, startangdeg.FlangeFrame * Robot.A6ToFlangeTFRigid * Robot.WristToTCPTF, IKPoseId);
            StartAng_w = (Angle6Degree)StartAng_w_;
            StartAngleDeg = startangdeg;
            FinalTargetTCPFrame = finaltargettcp;
            
            // The target flange is expressed relative to the start flange, so its origin and
            // rotation give the size of the motion.
            TargetFlange_s = StartAngleDeg.FlangeFrame.RelativeTransTo(FinalTargetTCPFrame * Robot.TCPToWristTF * Robot.FlangeInverse);
            // The duration divides the largest of the length terms and the rotation-in-degrees
            // term by linv/2.5 and adds 0.015; for example, a largest term of 3 with linv 5 gives
            // 3/2 + 0.015 = 1.515.
            localtimeMax_s = Math.Max(Math.Max(Math.Max(TargetFlange_s.Origin.Norm * GlobalParam.EngineScale.RelativeSpeedMax.prol_feature_length * 0.95f, TargetFlange_s.Origin.Norm * GlobalParam.EngineScale.RelativeSpeedMax.prol_feature_length * 0.95f),
                new Axis_Angle_rad(TargetFlange_s.GetTFRigid().GetQuat()).Angle_rad * 180 / GlobalMath.π * GlobalParam.EngineScale.RelativeSpeedMax.prol_feature_angle),
                TargetFlange_s.Origin.Norm * GlobalParam.EngineScale.RelativeSpeedMax.prol_feature_length) / (linv / 2.5f) + 0.015f;
        }

        public void UpdateTime()
        {
            LocalTime += GlobalParam.Time;
        }

        public Angle6Degree GetInterpolate()
        {
            return (Angle6Degree)GetAngleRadFromTCP(Robot, Robot.ToolFrame, RootFrame,
                new MyMath.Frame(new RigidTransform(Quat.Slerp
                    (StartTCPFrame.GetTFRigid().GetQuat(), FinalTargetTCPFrame.GetTFRigid().GetQuat(), tLocalPercent),
                (StartTCPFrame.Origin * (1 - tLocalPercent) + 
                FinalTargetTCPFrame.Origin * tLocalPercent))),IKPoseId);
        }

        public Angle6Radian GetAngleRadFromTCP(PureRobot robot, MyMath.Frame toolframe, MyMath.Frame realroot, MyMath.Frame realtcp, int poseid)
        {
            MyMath.Frame targetflange_w = realtcp * robot.TCPToWristTF * robot.FlangeInverse;
            List<Angle6Radian> solutions = Angle6Radian.GetFourAng6ARadSolutions(targetflange_w, robot);
            // A valid pose id returns that solution. Otherwise the index is
            // (count−1)×GlobalParam.speed, truncated and made non-negative; for example, 3
            // solutions at speed 0.5 give index 1. An empty list throws.
            if (poseid < solutions.Count)
                return solutions[poseid];
            int lagest_index = (int)((solutions.Count - 1) * GlobalParam.speed);
            if(lagest_index < 0)
            {
                lagest_index = -lagest_index;
            }
            return solutions[lagest_index];
        }
    }
}
