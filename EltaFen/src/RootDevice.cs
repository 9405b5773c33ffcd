/*
 * Declares an external device built from a root part group and a TCP part group, both handed to
 * the ExternalDevice base. GetPlaneByEAxisValue returns Plane.Unset for any axis value, and the
 * preview override does nothing.
 */
using EltaFen;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using MathCommon;
using MyCore;
using MyMath;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rhino.Display;
using Rhino.Geometry;
using Rhino.Geometry.Intersect;
using System.Windows.Controls;
using System.Windows.Media.Media3D;

namespace EltaFen
{
    public class RootDevice : ExternalDevice
    {
        public RootDevice(CustomEAPartGroup rootEAGp, CustomEAPartGroup tcpEAGp) : base(rootEAGp, tcpEAGp) { }

        internal override Plane GetPlaneByEAxisValue(EAValue e)
        {
            return Plane.Unset;
        }

        public override void GetExternalDeviceGeoForPreview(EAValue eAxis, Robot6D robot)
        {
        }
    }
}
