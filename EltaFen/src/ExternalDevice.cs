using System.Collections.Generic;
using Rhino.Geometry;
using System.Linq;
using System.Runtime.CompilerServices;


namespace EltaFen
{
    public abstract class ExternalDevice
    {
        private CustomEAPartGroup tcpEAGroups;
        private CustomEAPartGroup rootEAGroups;
        private List<SingleLink> geoForPreview;
        private List<Plane> tcpForPreview;
        private EAValue eAxisValue;
        internal abstract Plane GetPlaneByEAxisValue(EAValue e);
        public abstract void GetExternalDeviceGeoForPreview(EAValue eAxis, Robot6D robot);
        public Plane ExternalZeroRootPlane
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var res = this.rootEAGroups.ZeroPlane;
                return res;
            }

        }
        public Plane ExternalZeroTCPBasePlane
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Plane res = this.TCPEAGroups.ZeroPlane;
                return res; 
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Transform GetTransformByEAxisValue(EAValue e, CustomEAPart EAPart, Transform previousTf)
        {
            return new Transform(0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Transform GetTCPTransfrom(EAValue eav)
        {
            return new Transform(1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual List<Plane> GetTCPForPreview(List<RobotCmd> cmds, Transform t)
        {
            return null;
        }
        public virtual CustomEAPartGroup TCPEAGroups
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tcpEAGroups;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tcpEAGroups = value;
            }
        }
        public virtual CustomEAPartGroup RootEAGroups
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return rootEAGroups; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { rootEAGroups = value; }
        }
        public virtual List<SingleLink> GeoForPreview
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return geoForPreview; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { geoForPreview = value; }
        }
        public virtual List<Plane> TCPForPreview
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return tcpForPreview; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { tcpForPreview = value; }
        }
        public virtual EAValue EAxisValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.eAxisValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.eAxisValue = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExternalDevice(CustomEAPartGroup rootEAGp, CustomEAPartGroup tcpEAGp)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List<RobotCmd> GetModifiedMovCmdByRootEAForFile(List<RobotCmd> RawKRLCommands)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool IsNowOutOfLimit(EAValue e)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void DisplayGeo(Grasshopper.Kernel.IGH_PreviewArgs args)
        {
        }
    }
}
