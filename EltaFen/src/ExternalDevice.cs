/*
 * Abstract base for an external axis device working with a Robot6D. It holds a root and a TCP part
 * group, whose zero planes it exposes, plus preview geometry, preview planes and the current
 * EAValue. Subclasses must supply the plane-from-axis-value mapping and preview building. The
 * virtual members return fixed defaults until overridden.
 */
using System.Collections.Generic;
using Rhino.Geometry;
using System.Linq;


namespace EltaFen
{
    public abstract class ExternalDevice
    {
        private CustomEAPartGroup tcpEAGroups;
        private CustomEAPartGroup rootEAGroups;
        private List<SingleLink> geoForPreview;
        private List<Plane> tcpForPreview;
        private EAValue eAxisValue;
        /// <summary>
        /// Each concrete device maps an EAValue to a plane. Being internal abstract, it can only be
        /// implemented by subclasses inside this assembly.
        /// </summary>
        internal abstract Plane GetPlaneByEAxisValue(EAValue e);
        public abstract void GetExternalDeviceGeoForPreview(EAValue eAxis, Robot6D robot);
        public Plane ExternalZeroRootPlane
        {
            get
            {
                // Reads the backing field directly, whereas ExternalZeroTCPBasePlane goes through
                // the virtual TCPEAGroups property, so overriding RootEAGroups does not change
                // this result.
                return this.rootEAGroups.ZeroPlane;
            }

        }
        public Plane ExternalZeroTCPBasePlane
        {
            get
            {
                return this.TCPEAGroups.ZeroPlane;
            }
        }
        /// <summary>
        /// Default result is new Transform(0), the all-zero matrix in RhinoCommon, while
        /// GetTCPTransfrom defaults to Transform(1), the identity.
        /// </summary>
        public virtual Transform GetTransformByEAxisValue(EAValue e, CustomEAPart EAPart, Transform previousTf)
        {
            return new Transform(0);
        }
        public virtual Transform GetTCPTransfrom(EAValue eav)
        {
            return new Transform(1);
        }
        protected virtual List<Plane> GetTCPForPreview(List<RobotCmd> cmds, Transform t)
        {
            return null;
        }
        public virtual CustomEAPartGroup TCPEAGroups
        {
            get
            {
                return this.tcpEAGroups;
            }
            set
            {
                this.tcpEAGroups = value;
            }
        }
        public virtual CustomEAPartGroup RootEAGroups
        {
            get { return rootEAGroups; }
            set { rootEAGroups = value; }
        }
        public virtual List<SingleLink> GeoForPreview
        {
            get { return geoForPreview; }
            set { geoForPreview = value; }
        }
        public virtual List<Plane> TCPForPreview
        {
            get { return tcpForPreview; }
            set { tcpForPreview = value; }
        }
        public virtual EAValue EAxisValue
        {
            get { return this.eAxisValue; }
            set { this.eAxisValue = value; }
        }
        public ExternalDevice(CustomEAPartGroup rootEAGp, CustomEAPartGroup tcpEAGp)
        {
        }
        public virtual List<RobotCmd> GetModifiedMovCmdByRootEAForFile(List<RobotCmd> RawKRLCommands)
        {
            return null;
        }
        /// <summary>
        /// By default every EAValue counts as out of limit until a subclass overrides this.
        /// </summary>
        public virtual bool IsNowOutOfLimit(EAValue e)
        {
            return true;
        }
        public virtual void DisplayGeo(Grasshopper.Kernel.IGH_PreviewArgs args)
        {
        }
    }
}
