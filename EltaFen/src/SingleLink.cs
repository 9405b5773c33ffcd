/*
 * Represents one rigid link as a Rhino mesh in millimetres, with an optional display material and
 * a name. Links are created from a mesh, from a zipped mesh resource or by copying another link.
 * Transform moves a link in place, so code that keeps reference geometry copies the link first.
 * RenderGeo draws the mesh into a Grasshopper preview with the error material, the link's own
 * material, or not at all. SingleLinkType wraps a link as goo that shares the link rather than
 * copying it.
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
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms.VisualStyles;

namespace EltaFen
{
    /// <summary>
    /// 组成部件
    /// </summary>
    public class SingleLink
    {
        #region fields

        /// <summary>
        /// Public and mutable, and Transform changes this mesh directly.
        /// </summary>
        public Mesh GeoMesh_mm;

        public DisplayMaterial DisplayMat;


        private string name;
        public string Name { get => name; set => name = value; }

        #endregion


        #region constructions

        public SingleLink() { }

        public SingleLink(SingleLink rm)
        {
            // Duplicates the mesh but keeps the same DisplayMaterial object, so material edits
            // affect both links. rm and its mesh must be non-null.
            name = rm.name;
            GeoMesh_mm = rm.GeoMesh_mm.DuplicateMesh();
            DisplayMat = rm.DisplayMat;
        }

        public SingleLink(DisplayMaterial disMat, string n = null)
        {
            // Starts with no mesh, which must be assigned before Transform or RenderGeo. A missing
            // name is replaced by a new GUID string, giving each link a distinct name.
            GeoMesh_mm = null;
            DisplayMat = disMat;
            if (n == null)
            {
                Name = Guid.NewGuid().ToString();
            }
            else
            {
                Name = n;
            }
        }

        public SingleLink(Mesh mesh_mm, DisplayMaterial disMat, string n = null)
        {
            GeoMesh_mm = mesh_mm;
            DisplayMat = disMat;
            if (n == null)
            {
                Name = Guid.NewGuid().ToString();
            }
            else
            {
                Name = n;
            }
        }

        public SingleLink(byte[] res_mesh, DisplayMaterial disMat, string n = null)
        {
            var ms = new MemoryStream(res_mesh);
            var archive = new ZipArchive(ms, ZipArchiveMode.Read);

            // Reads the mesh from the entry named m_0 and ignores any other entries. An archive
            // without that entry fails when the null entry is opened.
            var zip_entry = archive.GetEntry("m_0");

            using (var stream = zip_entry.Open())
            using (var data = new MemoryStream())
            {
                // Copies the entry into memory so the converter receives one complete byte array.
                stream.CopyTo(data);

                GeoMesh_mm = CommonOperate.ConvertBytesToRhinoCommon<Mesh>(data.ToArray());
            }
            DisplayMat = disMat;
            if (n == null)
            {
                Name = Guid.NewGuid().ToString();
            }
            else
            {
                Name = n;
            }
        }
        #endregion


        #region methods

        public virtual void Transform(Transform x)
        {
            // Changes the mesh in place, which affects every holder of this SingleLink instance.
            GeoMesh_mm.Transform(x);
        }

        public virtual void RenderGeo(IGH_PreviewArgs args, bool isError = false)
        {
            // Drawing needs preview arguments, and with null nothing is drawn.
            if (args == null)
            {
                return;
            }

            // isError overrides the link's material with the shared error material. Without that
            // flag, a link that has no material is not drawn at all.
            if (isError)
            {
                args.Display.DrawMeshShaded(this.GeoMesh_mm, FUCore.RhinoUtility.ErrorMaterial);
                return;
            }

            if (this.DisplayMat != null)
            {
                args.Display.DrawMeshShaded(this.GeoMesh_mm, this.DisplayMat);
                return;
            }
        }
        #endregion

        public static implicit operator Mesh(SingleLink robotMesh)
        {
            // Hands out the link's own mesh, not a copy, so transforming the result moves the
            // link. The link must be non-null.
            return robotMesh.GeoMesh_mm;
        }
    }

    public class SingleLinkType : GH_Goo<SingleLink>
    {
        #region construction
        public SingleLinkType() : base() { this.Value = null; }

        public SingleLinkType(SingleLink robotMesh)
        {
            Value = robotMesh;
        }

        public SingleLinkType(SingleLinkType robotMeshType)
        {
            // Shares the SingleLink instance, so Duplicate yields goo pointing at the same mesh.
            this.Value = robotMeshType.Value;
        }
        #endregion



        #region properties
        public override SingleLink Value { get; set; }

        public override bool IsValid => true;

        public override string TypeName => "RobotMesh";

        public override string TypeDescription => "RobotMesh";
        #endregion



        #region IO

        public override IGH_Goo Duplicate() => new SingleLinkType(this);

        public override string ToString()
        {

            return "RobotMesh";

        }
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return true;
        }

        public override bool CastFrom(Object source)
        {
            // Accepts a SingleLink or another SingleLinkType, taking it by reference. Other
            // sources are refused.
            SingleLink link = source as SingleLink ?? (source as SingleLinkType)?.Value;
            if (link == null) return false;
            Value = link;
            return true;
        }
        #endregion
    }
}
