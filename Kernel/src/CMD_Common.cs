/*
 * Collects the shared helpers of the command pipeline: forward kinematics from joint angles to
 * wrist and TCP frames, and inverse kinematics back to angles with pose selection. It also
 * interpolates angles and TCP frames by a local percent, times moves from distances and joint
 * changes, and GZip-compresses UTF-16 text. GetFilledCommandList turns commands into fill states
 * with default settings. GetComputeStateList walks those fills in order, each computed state
 * feeding the next, and BSearchMin finds the state active at a given time by FinishedTime.
 */
using MyMath;
using MotionStates;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;

namespace MyCore
{
    public static class CMD_Common
    {
        public static float GetLineCommandTime(Frame startfrm, Frame finalfrm, float linevel)
        {
            // Time is the straight-line distance between the two frame origins divided by the
            // linear velocity; a change of orientation adds no time.
            float dist = startfrm.RelativeTransTo(finalfrm).Origin.Norm;
            return dist / linevel;
        }
        public static Angle6Radian IKFromTFRigid(PureRobot Robot, RigidTransform M, int poseid)
        {
            return Robot.GetIKFromTF(M, poseid);
        }

        public static string Unzip(byte[] bytes)
        {
            using (var msi = new MemoryStream(bytes))
            using (var mso = new MemoryStream())
            {
                using (var gs = new GZipStream(msi, CompressionMode.Decompress))
                {
                    CopyTo(gs, mso);
                }

                // Decoding uses Encoding.Unicode (UTF-16 little-endian), matching Zip; bytes
                // compressed from text in another encoding decode to different text.
                return Encoding.Unicode.GetString(mso.ToArray());
            }
        }

        public static async Task<string> UnZipAsync(byte[] bytes)
        {
            return await Task.Run(() =>
            {
                using (var msi = new MemoryStream(bytes))
                using (var mso = new MemoryStream())
                {
                    using (var gs = new GZipStream(msi, CompressionMode.Decompress))
                    {
                        CopyTo(gs, mso);
                    }

                    return Encoding.Unicode.GetString(mso.ToArray());
                }
            });
        }

        public static async Task<string> UnzipAsync(byte[] bytes)
        {
            return await Task.Run(() => Unzip(bytes));
        }

        public static void CopyTo(Stream src, Stream dest)
        {
            // Copies in 4096-byte chunks until Read returns 0, which marks the end of the source
            // stream.
            byte[] bytes = new byte[4096];

            int cnt;

            while ((cnt = src.Read(bytes, 0, bytes.Length)) != 0)
            {
                dest.Write(bytes, 0, cnt);
            }
        }

        /*
         * @brief Zip by String.
         * 
         * @param str 
         * @return byte[] 
         */
        public static byte[] Zip(string str)
        {
            var bytes = Encoding.Unicode.GetBytes(str);

            using (var msi = new MemoryStream(bytes))
            using (var mso = new MemoryStream())
            {
                // The GZipStream must be disposed before mso.ToArray() so the compressed tail and
                // footer are flushed into mso; reading inside this block would return incomplete
                // data.
                using (var gs = new GZipStream(mso, CompressionMode.Compress))
                {
                    CopyTo(msi, gs);
                }

                return mso.ToArray();
            }
        }
        /// <summary>
        /// Can calculate Only When Tool is External. 
        /// </summary>
        public static Frame GetTCPFromAngle(this PureRobot Robot, Angle6Radian ang, Frame toolframe, Frame realroot)
        {
            Frame tcpF, wristF;
            GetTCPFromAngle(Robot, ang, toolframe, realroot, out tcpF, out wristF);

            return tcpF;
        }


        /// <param name="toolframe">External Tool</param>
        public static void GetTCPFromAngle(PureRobot Robot, Angle6Radian ang, Frame toolframe, Frame realroot, out Frame tcpF, out Frame wristF)
        {
            GetWristFromAngle(Robot, ang, realroot, out wristF);
            tcpF = wristF * toolframe;
        }

        public static void GetWristFromAngle(PureRobot Robot, Angle6Radian ang, Frame realroot, out Frame wristF)
        {
            // Angles are first reduced to their minimum equivalent form before the DH parameters
            // and joint frames are computed; the wrist is the sixth joint frame (index 5) placed
            // in the real root frame.
            ang.GetMinimumAng(0, out Angle6Radian a);
            DHParamerterSet[] dps = Robot.ComputeDHParameters(a);
            Frame[] jointFrames = Robot.ComputeJointFrames(dps);
            wristF = realroot * jointFrames[ 5 ];

        }

        public static Frame GetWristFromAngle(this PureRobot Robot, Angle6Radian ang, Frame realroot)
        {
            GetWristFromAngle(Robot, ang, realroot, out Frame wristF);
            return wristF;
        }

        public static Angle6Radian GetAngleByLocalPercent(Angle6Radian angle, CMDComputeState prevCMD, float localPercent)
        {
            float[] a1 = new float[6];
            for (int i = 0; i < 6; i++)
            {
                // Linear per-joint interpolation from the previous state's angles: previous 0.2,
                // target 1.0 and percent 0.5 give 0.6. Percent 0 returns the previous angles and
                // percent 1 the target.
                a1[i] = prevCMD.Ang6.Values[i] +
                            (angle.Values[i] - prevCMD.Ang6.Values[i]) * localPercent;
            }

            return new Angle6Radian(a1);
        }
        /// <summary>
        /// Returns the index of the first state whose FinishedTime is at or after key, assuming
        /// FinishedTime rises along the list. An empty list gives -1, and a key past every finish
        /// time gives the last index. Example with finish times 1, 3, 5 and key 4: mid is 1, its
        /// value 3 is at most 4, and the next value 5 reaches 4, so index 2 is returned.
        /// </summary>
        public static int BSearchMin(this List<CMDComputeState> DataList, float key)
        {
            if (DataList.Count == 0) return -1;

            // Handle the case where the requested time falls before the first state's timestamp
            if (key < DataList[ 0 ].FinishedTime)
                return 0;

            int startIndex = 0;
            int endIndex = DataList.Count - 1;
            while (startIndex <= endIndex)
            {
                // Binary Search mid index
                int midIndex = startIndex + endIndex >> 1;
                var midValue = DataList[ midIndex ].FinishedTime;

                if (midValue <= key)
                {
                    if (midIndex < DataList.Count - 1 &&
                        DataList[ midIndex + 1 ].FinishedTime >= key)
                    {
                        midIndex++;
                        return midIndex;
                    }

                    startIndex = midIndex + 1;
                }
                else
                {
                    if (midIndex > 0 &&
                        DataList[ midIndex - 1 ].FinishedTime <= key)
                    {
                        return midIndex;
                    }
                    endIndex = midIndex - 1;
                }
            }

            // Reached only when no neighbour check matched, such as a key beyond the last finish
            // time; the result is clamped to the last index.
            return Math.Min(startIndex, DataList.Count - 1);
        }

        public static Angle6Radian GetModifiedAng(Angle6Radian rawAng, Angle6Radian prevAng)
        {
            // Sorts the equivalent minimum representations of rawAng by the comparer's length from
            // prevAng and returns the nearest one.
            List<Angle6Radian> l0 = rawAng.GetMinimumAngs();
            l0.Sort(new Angle6Radian.Ang6ARadLengthComparer(prevAng));
            return l0[ 0 ];
        }

        /// <summary>
        /// Shifts now by 360 once when it is above 180 or below -180, then by a further ±360 when
        /// that brings it closer to prev. Example: now 170 and prev -170 are 340 apart, while 170 -
        /// 360 = -190 is only 20 away, so -190 is returned.
        /// </summary>
        public static float GetNearestAngle(float now, float prev)
        {
            if (now > 180)
            {
                now = now - 360;
            }

            else if (now < -180)
            {
                now = now + 360;
            }

            if ((now - prev) * (now - prev) > ((now + 360) - prev) * ((now + 360) - prev))
            {
                now = now + 360;
            }

            else if ((now - prev) * (now - prev) > ((now - 360) - prev) * ((now - 360) - prev))
            {
                now = now - 360;
            }

            return now;
        }

        public static float GetMaxDeltaAng(Angle6Radian prevAng, Angle6Radian Ang)
        {
            float maxdiff = 0;
            for (int sj = 0; sj < 6; sj++)
            {
                // Each joint is unwrapped toward its previous value first, so a change across the
                // ±180 boundary counts the short way round. The largest absolute change is what
                // CMD_Angle_Fill divides by angular velocity.
                float now = GetNearestAngle(Ang.Values[ sj ], prevAng.Values[ sj ]);
                float diff = Math.Abs(
                                 now - prevAng.Values[ sj ]
                         );
                maxdiff = Math.Max(maxdiff, diff);
            }
            return maxdiff;
        }

        public static Frame GetFrame(float x, float y, float z, float a, float b, float c)
        {
            return new Pos_XYZ_Euler_ZYX(x, y, z,
                    a,
                    b,
                    c).ToFrame();
        }


        public static List<ICMDFillState> GetFilledCommandList(List<CMD> cMDs, Frame tool, Frame rootfr)
        {
            List<ICMDFillState> FilledCMDs = new List<ICMDFillState>();
            // Every fill gets the robot of the first command, so the list must hold at least one
            // command. Each fill uses linear velocity 100, zone 0, turn "fine" and the WorldXY
            // work base.
            PureRobot robot = cMDs[ 0 ].robot;

            for (int i = 0; i < cMDs.Count; i++)
            {
                ICMDFillState filled = cMDs[ i ].GetFilledCMD(robot, 100, 0, "fine", Frame.WorldXY, tool, rootfr);
                FilledCMDs.Add(filled);
            }
            return FilledCMDs;
        }


        public static List<CMDComputeState> GetComputeStateList(List<ICMDFillState> cmdFills)
        {
            List<CMDComputeState> states = new List<CMDComputeState>();
            for (int i = 0; i < cmdFills.Count; i++)
            {
                // An INITIAL result command starts the chain from the angle fill it provides. Any
                // other result command, and any ordinary command after the first state, is
                // computed from the last state added. An ordinary command that comes first becomes
                // a starting state through GetCompStateFirst.
                if (cmdFills[ i ].Command is CMD_Result)
                {
                    var result = cmdFills[ i ].Command as CMD_Result;
                    if (result.ResultMode == CMD_Result.RESULTMODE.INITIAL)
                    {
                        CMD_Angle_Fill startFill = result.GetFilledCMD();
                        var first = startFill.Command.GetCompStateFirst(startFill.RootFrame, startFill.Robot);
                        states.Add(first);
                    }
                    else
                    {
                        CMDComputeState state = cmdFills[ i ].GetComputedCMD(states[ states.Count - 1 ]);
                        states.Add(state);
                    }
                }
                else if (states.Count == 0)
                {
                    states.Add(cmdFills[ i ].Command.GetCompStateFirst(cmdFills[ i ].RootFrame, cmdFills[ i ].Robot));
                }
                else
                {
                    CMDComputeState state = cmdFills[ i ].GetComputedCMD(states[ states.Count - 1 ]);
                    states.Add(state);
                }

            }
            return states;
        }
        public static Queue<CMDComputeState> ConvertListToQueue(List<CMDComputeState> cMDs)
        {
            Queue<CMDComputeState> cmdQueue = new Queue<CMDComputeState>();
            foreach (var item in cMDs)
            {
                // Queue order follows list order, so the first computed state is dequeued first.
                cmdQueue.Enqueue(item);
            }
            return cmdQueue;
        }


        public static Frame GetLineCmdTCPByLocalPercent(CMDComputeState prevCMD, Frame targetFrame, float localPercent)
        {
            return GetLineCmdTCPByLocalPercent(prevCMD.RealTCPFrame, targetFrame, localPercent);
        }
        public static Frame GetLineCmdTCPByLocalPercent(Frame starttcpframe, Frame targetFrame, float localPercent)
        {
            Frame localFrame;

            float[] xyzVal = new float[3];
            for (int i = 0; i < 3; i++)
            {
                // Only the origin is interpolated; the orientation is the target's at every
                // percent. Example: start x 0, target x 100 and percent 0.25 give x 25.
                xyzVal[ i ] = starttcpframe.Origin[ i ] +
                            (targetFrame.Origin[ i ] - starttcpframe.Origin[ i ]) * localPercent;
            }

            Euler_ZYX_deg targetEuler = new Euler_ZYX_deg(targetFrame.GetTFRigid());
            localFrame = GetFrame(xyzVal[ 0 ], xyzVal[ 1 ], xyzVal[ 2 ], targetEuler.A_deg, targetEuler.B_deg, targetEuler.C_deg);
            return localFrame;
        }
        public static Angle6Radian GetAng(PureRobot robot, Angle6Radian angle, Frame realroot, Frame realtcp, int poseid)
        {
            Angle6Radian filledang = angle;
            int angleposeid = robot.GetPoseIDFromAngle(angle, realroot);
            // Angles that already have the requested pose id are returned unchanged. Otherwise,
            // equivalent angle sets of the matching pose type and inside the limits are tried,
            // nearest to the original first. Inverse kinematics from the TCP is the fallback when
            // none qualifies.
            if (poseid != angleposeid)
            {
                BasicRobotPoseType[] poseTypes = robot.GetBasicRobotPoseTypes();
                string poseTypeName = poseTypes[poseid];
                var ang6s = filledang.GetMinimumAngs(robot.TargetRobotPoseType.AMinLimitShouldSatisfy);
                var candidates = ang6s.FindAll(x => x.GetPoseType() == poseTypeName);

                candidates = candidates.FindAll(x => x.IsInsideLimit(robot.TargetRobotPoseType.AMinLimitShouldSatisfy));
                candidates = candidates.OrderBy(x => x.GetLength(filledang)).ToList();
                if (candidates.Count > 0)
                {
                    filledang = candidates[0];
                }
                else
                {
                    filledang = robot.GetAngleRadFromTCP(realtcp, realroot);
                }
            }
            return filledang;
        }
        public static Angle6Radian GetAngleRadFromTCP(PureRobot robot, Frame toolframe, Frame realroot, Frame realtcp, int poseid)
        {
            Frame invtool = toolframe.GetInverse();
            // Removing the tool by its inverse gives the wrist frame, which is then expressed
            // relative to the real root before inverse kinematics for the requested pose id.
            Frame Twristzero = realtcp * invtool;
            return CMD_Common.IKFromTFRigid(robot, realroot.RelativeTransTo(Twristzero).GetTFRigid(), poseid);
        }

        public static int GetPoseIDFromWristAngle(this PureRobot robot, Angle6Radian aRad, Frame wristframe)
        {
            // The pose id comes from CalcPoseConfig on the joint angles.
            return robot.CalcPoseConfig(aRad);
        }

        public static int GetPoseIDFromAngle(this PureRobot robot, Angle6Radian angle, Frame rootframe)
        {
            return robot.CalcPoseConfig(angle);
        }

        public static int GetPoseIDFromAngle(PureRobot robot, Angle6Degree angle, Frame rootframe)
        {
            return robot.CalcPoseConfig(angle.ToRadian());
        }
    }

}
