/*
 * Static helpers that link the ABB controller API to Rhino geometry. Two methods scan the network
 * and turn the controller records they find into Controller objects: either the first whose
 * address text matches, or all of them. The rest convert a RobTarget into a Rhino point,
 * quaternion or plane, and a JointTarget into a flat list of axis values. No state is kept between
 * calls, and each discovery call scans again.
 */
using System.Collections.Generic;
using System.Net.Sockets;

using ABB.Robotics.Controllers;
using ABB.Robotics.Controllers.RapidDomain;
using ABB.Robotics.Controllers.Discovery;
using ABB.Robotics.Controllers.EventLogDomain;
using ABB.Robotics.Controllers.IOSystemDomain;
using ABB.Robotics.Controllers.ConfigurationDomain;

using Rhino.Geometry;

namespace ABBRealtime
{
    public static class ABBCOMCommon
    {
        /// <summary>
        /// The integer goes to the signal's Value setter as given, with no range or type check
        /// here.
        /// </summary>
        public static void SetSignalWithValueABB(Controller ctrl, Signal sig, int val)
        {
            sig.Value = val;
        }

        public static Controller GetTheFirstController(NetworkScanner scanner, string ip, ControllerInfoCollection controllerInfos)
        {
            scanner.Scan();
            controllerInfos = scanner.Controllers;
            foreach (ControllerInfo info in controllerInfos)
            {
                // The address's string form must equal ip exactly, so a different notation or
                // stray spaces never match; the first match in scan order wins, and null comes
                // back when none matches.
                if (info.IPAddress.ToString() == ip)
                    return ControllerFactory.CreateFrom(info);
            }
            return null;
        }

        public static List<Controller> GetAllControllers(NetworkScanner scanner, ControllerInfoCollection controllerInfos)
        {
            scanner.Scan();
            controllerInfos = scanner.Controllers;
            List<Controller> controllers = new List<Controller>();
            foreach (ControllerInfo info in controllerInfos)
                controllers.Add(ControllerFactory.CreateFrom(info));
            return controllers;
        }

        public static Plane getPlane(RobTarget target)
        {
            Plane plane;
            // Q1..Q4 map to Rhino's a, b, c, d with Q1 as the scalar part; the plane's axes come
            // from the rotation and its origin is then set to the target position.
            new Rhino.Geometry.Quaternion(target.RobOrient.Q1, target.RobOrient.Q2, target.RobOrient.Q3, target.RobOrient.Q4).GetRotation(out plane);
            plane.Origin = new Rhino.Geometry.Point3d(target.RobPos.X, target.RobPos.Y, target.RobPos.Z);
            return plane;
        }


        public static Rhino.Geometry.Point3d GetTargetXYZ(ABB.Robotics.Controllers.RapidDomain.RobTarget target)
        {
            return new Rhino.Geometry.Point3d(target.RobPos.X, target.RobPos.Y, target.RobPos.Z);
        }

        public static Rhino.Geometry.Quaternion GetTargetQuat(ABB.Robotics.Controllers.RapidDomain.RobTarget target)
        {
            return new Rhino.Geometry.Quaternion(target.RobOrient.Q1, target.RobOrient.Q2, target.RobOrient.Q3, target.RobOrient.Q4);
        }

        public static List<float> GetAxisFromABBJointTarget(JointTarget jt)
        {
            // Fixed order, always twelve entries: robot axes rax_1..rax_6 at indexes 0 to 5, then
            // external axes eax_a..eax_f at indexes 6 to 11.
            List<float> axes = new List<float>();
            axes.Add(jt.RobAx.rax_1);
            axes.Add(jt.RobAx.rax_2);
            axes.Add(jt.RobAx.rax_3);
            axes.Add(jt.RobAx.rax_4);
            axes.Add(jt.RobAx.rax_5);
            axes.Add(jt.RobAx.rax_6);
            axes.Add(jt.ExtAx.eax_a);
            axes.Add(jt.ExtAx.eax_b);
            axes.Add(jt.ExtAx.eax_c);
            axes.Add(jt.ExtAx.eax_d);
            axes.Add(jt.ExtAx.eax_e);
            axes.Add(jt.ExtAx.eax_f);
            return (axes);
        }
    }
}
