/*
 * Extends the KUKA robot model with two extra lists of balancer geometry that follow the base
 * class's outer flange transform. Both geometry queries, for collision testing and for preview,
 * first take the base class's named link lists. They then add moved copies of the two balancer
 * lists under keys that do not clash with existing ones. The stored balancer meshes are never
 * transformed themselves, so they stay in their reference pose between calls. DuplicatePureRobot
 * gives the copy its own balancer meshes and its own root object.
 */
using FUCore;
using Grasshopper.Kernel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rhino;
using Rhino.Display;
using Rhino.Geometry;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Forms.VisualStyles;

namespace EltaFen
{
    public class RobotKUKA_Balence : RobotKUKA
    {
        public RobotKUKA_Balence(List<SingleLink> G0, List<SingleLink> G1, List<SingleLink> G2, List<SingleLink> G3, List<SingleLink> G4,
            List<SingleLink> G5, List<SingleLink> G6, Dictionary<string, double> robotPartLength,
            Dictionary<string, Rhino.Geometry.Interval> AngleLimit, RobotKUKAIniSet iniSet)
            : base(G0, G1, G2, G3, G4, G5, G6, robotPartLength, AngleLimit, iniSet)
        {
        }


        #region 几何
        /// <summary>
        /// Balancer link meshes kept in their untransformed pose. Each geometry query works on
        /// copies of them.
        /// </summary>
        private List<SingleLink> _geoBalence1 = new List<SingleLink>();
        private List<SingleLink> _geoBalence2 = new List<SingleLink>();
        /// <summary>
        /// Balancer offsets in millimetres, carried over explicitly by DuplicatePureRobot.
        /// </summary>
        private double _Bal1DeltaX_mm;
        private double _Bal1DeltaZHeight_mm;
        private double _Bal2DeltaZHeight_mm;
        private double _Bal2DeltaX_mm;

        public virtual List<SingleLink> geoBalence1 { get => _geoBalence1; set => _geoBalence1 = value; }
        public virtual List<SingleLink> geoBalence2 { get => _geoBalence2; set => _geoBalence2 = value; }

        public  virtual double Bal1DeltaX_mm { get => _Bal1DeltaX_mm; set => _Bal1DeltaX_mm = value; }
        public  virtual double Bal1DeltaZHeight_mm { get => _Bal1DeltaZHeight_mm; set => _Bal1DeltaZHeight_mm = value; }
        public  virtual double Bal2DeltaZHeight_mm { get => _Bal2DeltaZHeight_mm; set => _Bal2DeltaZHeight_mm = value; }
        public  virtual double Bal2DeltaX_mm { get => _Bal2DeltaX_mm; set => _Bal2DeltaX_mm = value; }

        #endregion

        /// <summary>
        /// 用在碰撞检测，并不考虑偏移量Offset
        /// </summary>
        public override Dictionary<string, List<SingleLink>> GetCurrentRobotGeoForCollideTest(RobotTool toolParam, Plane robotRoot, MathCommon.Angleof6Axis angleof6)
        {
            // Starts from the base robot's named geometry, and both balancer lists are added to
            // this same dictionary.
            var geos = base.GetCurrentRobotGeoForCollideTest(toolParam, robotRoot,angleof6);

            // Copies before transforming, so repeated calls don't pile the flange transform onto
            // the stored meshes.
            List<SingleLink> geoBalence1Moved = geoBalence1.Select(i => new SingleLink(i)).ToList();
            geoBalence1Moved.ForEach(i => i.Transform(this.OutFlanceTransform));
            List<SingleLink> geoBalence2Moved = geoBalence2.Select(i => new SingleLink(i)).ToList();
            geoBalence2Moved.ForEach(i => i.Transform(this.OutFlanceTransform));

            // Prefixes a growing index until the key is free. If the base already holds the plain
            // key, it becomes 02cgyw, then 102cgyw, and so on. When the base lacks the plain key,
            // the first list takes it and the second list ends up under 02cgyw.
            var key = "2cgyw";
            var index = 0;
            while (geos.ContainsKey(key))
            {
                key = index.ToString() + key;
                index++;
            }
            geos.Add(key, geoBalence1Moved);

            // Resets the key so the second search starts again from the plain key and steps past
            // whatever the first list took.
            key = "2cgyw";
            index = 0;
            while (geos.ContainsKey(key))
            {
                key = index.ToString() + key;
                index++;
            }
            geos.Add(key, geoBalence2Moved);

            return geos;
        }

        public override Robot6D DuplicatePureRobot()
        {
           // MemberwiseClone copies fields shallowly, so the lists and root are replaced below to
           // stop the copy sharing balancer meshes or the root object. The new RobotRoot still
           // holds the same RootGeo link, because that constructor stores the link by reference.
           var copy = this.MemberwiseClone() as RobotKUKA_Balence;
            copy.geoBalence1 = geoBalence1.Select(i => new SingleLink(i)).ToList();
            copy.geoBalence2 = geoBalence2.Select(i => new SingleLink(i)).ToList();
            copy.Root = new RobotRoot(Root.RootGeo, Root.RootPlane);
            copy.Bal1DeltaX_mm = Bal1DeltaX_mm;
            copy.Bal1DeltaZHeight_mm = Bal1DeltaZHeight_mm;
            copy.Bal2DeltaZHeight_mm = Bal2DeltaZHeight_mm;
            copy.Bal2DeltaX_mm = Bal2DeltaX_mm;
            return copy;
        }

        /// <summary>
        /// 用在预览
        /// </summary>
        public override Dictionary<string, List<SingleLink>> GetCurrentRobotGeoForPreview(RobotTool toolParam, Plane robotRoot, MathCommon.Angleof6Axis angleof6)
        {
            // Mirrors the collision query on the base preview geometry. Moved copies of both
            // balancer lists are added under the first free keys, found the same way.
            var geos = base.GetCurrentRobotGeoForPreview(toolParam, robotRoot, angleof6);

            List<SingleLink> geoBalence1Moved = geoBalence1.Select(i => new SingleLink(i)).ToList();
            geoBalence1Moved.ForEach(i => i.Transform(this.OutFlanceTransform));
            List<SingleLink> geoBalence2Moved = geoBalence2.Select(i => new SingleLink(i)).ToList();
            geoBalence2Moved.ForEach(i => i.Transform(this.OutFlanceTransform));

            var key = "2cgyw";
            var index = 0;
            while (geos.ContainsKey(key))
            {
                key = index.ToString() + key;
                index++;
            }
            geos.Add(key, geoBalence1Moved);

            key = "2cgyw";
            index = 0;
            while (geos.ContainsKey(key))
            {
                key = index.ToString() + key;
                index++;
            }
            geos.Add(key, geoBalence2Moved);

            return geos;
        }
    }
}
