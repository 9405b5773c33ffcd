/*
 * Holds a robot's base link mesh and the plane the robot stands on. The mesh is kept relative to
 * world XY. Every preview query copies it and maps it onto RootPlane, so the stored mesh never
 * moves. RobotRootType wraps the root as Grasshopper goo that can be cast to its Plane, and copies
 * of that goo share the same root object.
 */
using FUCore;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Types.Transforms;
using Rhino;
using Rhino.Display;
using Rhino.FileIO;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Windows.Documents;

namespace EltaFen
{
    public class RobotRoot
    {
        #region fields
        /// <summary>
        /// Base geometry modelled relative to the world XY plane, shared by reference with whoever
        /// supplied it.
        /// </summary>
        SingleLink _RootGeo;

        public SingleLink RootGeo { get => _RootGeo; set => _RootGeo = value; }


        private Plane _RootPlane;

        public Plane RootPlane { get => _RootPlane; set => _RootPlane = value; }
        #endregion


        #region constructions

        public RobotRoot(Plane rootplane)
        {
            RootPlane = rootplane == null ? Plane.WorldXY : rootplane;
        }

        public RobotRoot(SingleLink rootgeo, Plane rootplane)
        {
            // Stores rootgeo by reference. RobotKUKA_Balence.DuplicatePureRobot builds its root
            // through this constructor, so duplicated robots share the same base link.
            RootGeo = rootgeo;
            RootPlane = rootplane == null ? Plane.WorldXY : rootplane;
        }
        #endregion


        #region properties, used for compute or transform the ROBOT
        public SingleLink RootGeoForPreview
        {
            get
            {
                // Works on a copy so the stored mesh stays at world XY. PlaneToPlane maps the
                // world origin and axes onto RootPlane. For example, a root plane at (1000,0,0)
                // with world axes shifts the mesh 1000 along X.
                var int_rootGeo = new SingleLink(this.RootGeo);
                int_rootGeo.Transform(Transform.PlaneToPlane(Plane.WorldXY, RootPlane));
                return int_rootGeo;
            }
        }

        public List<SingleLink> GeoListForPreview
        {
            get
            {
                // Returns a one-element list holding the mapped copy.
                var rootGeo = this.RootGeoForPreview;
                rootGeo.RenderGeo(null);
                return new List<SingleLink>() { rootGeo };
            }
        }

        #endregion

        #region methods
        public virtual void PreviewRobotRoot(IGH_PreviewArgs args)
        {
            // Without preview arguments nothing is drawn. Otherwise a freshly mapped copy is drawn
            // with the link's own material.
            if (args == null)
            {
                return;
            }
            else
            {
                var rootgeoForReview = this.RootGeoForPreview;
                rootgeoForReview.RenderGeo(args);
                return;
            }
        }
        #endregion
    }



    public class RobotRootType : GH_Goo<RobotRoot>
    {
        #region construction
        public RobotRootType() : base() { }

        public RobotRootType(RobotRoot c)
        {
            Value = c;
        }

        public RobotRootType(RobotRootType ct)
        {
            // Shares the RobotRoot instance, so Duplicate yields goo that points at the same root.
            this.Value = ct.Value;
        }
        #endregion



        #region properties
        public override RobotRoot Value { get; set; }

        public override bool IsValid => true;

        public override string TypeName => "RobotSeat";

        public override string TypeDescription => "RobotSeat";
        #endregion



        #region IO
        public override IGH_Goo Duplicate() => new RobotRootType(this);

        public override string ToString()
        {
            return "RobotSeat";
        }
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return true;
        }

        public override object ScriptVariable() => Value;

        public override bool CastTo<Q>(ref Q target)
        {
            //program guard
            if (this.Value == null)
                return (target = default(Q)) is not null;

            //Is it the same type?
            Type targetType = typeof(Q);
            // Only a Plane target is supported, matched by full type name, and it receives
            // RootPlane. Any other target fails.
            if (targetType.ToString() == typeof(Plane).ToString())
            {
                target = (Q)(object)this.Value.RootPlane;
                return true;
            }
            return false;
        }

        public override bool CastFrom(Object source)
        {
            // Reports success for any source and leaves Value unchanged.
            return true;
        }
        #endregion
    }


}
