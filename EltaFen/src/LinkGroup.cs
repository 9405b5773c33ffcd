/*
 * Groups several SingleLink meshes into one named part, optionally paired with a mass property.
 * The links come from an existing list (kept by reference), from individual links (each
 * duplicated), or from a zipped resource. Transform then moves every mesh in place, so callers
 * that need untouched geometry should work on DeepCopy. LinkGroupType wraps a group as Grasshopper
 * goo. Its copies share the same LinkGroup instance, and its Read and Write store nothing.
 */
using FUCore;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Types.Transforms;
using Newtonsoft.Json;
using Rhino;
using Rhino.Display;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Documents;

namespace EltaFen
{
    /// <summary>
    /// 包括Mesh和惯量，是一个部件
    /// </summary>
    public class LinkGroup
    {
        #region fields
        /// <summary>
        /// Meshes are held in millimetres. The list passed to the first constructor is stored by
        /// reference, not copied.
        /// </summary>
        private List<SingleLink> _LinkMeshList_mm;
        public List<SingleLink> LinkList_mm { get => _LinkMeshList_mm; set => _LinkMeshList_mm = value; }

        private MyMath.MassProperty _MassInertia_m_kg;

        public MyMath.MassProperty MassInertia_m_kg { get => _MassInertia_m_kg; set => _MassInertia_m_kg = value; }

        private string name;
        public string Name { get => name; set => name = value; }

        #endregion


        #region constructions
        /// <summary>
        /// Keeps the caller's list and mass object without copying, so later changes to either show
        /// up here. With a null list only the name is set, leaving LinkList_mm and MassInertia_m_kg
        /// both null.
        /// </summary>
        public LinkGroup(List<SingleLink> RobotMeshes, MyMath.MassProperty massinertia = null, string name = "")
        {
            this.Name = name;
            if (RobotMeshes == null)
            {
                return;
            }
            else
            {
                LinkList_mm = RobotMeshes;
                MassInertia_m_kg = massinertia;
            }
        }
        /// <summary>
        /// Appends duplicates of the given links, so the group shares no mesh instances with a. A
        /// null list is ignored.
        /// </summary>
        private void merge(List<SingleLink> a)
        {
            if (a == null) return;
            this.LinkList_mm.AddRange(a.Select(i => new SingleLink(i)));
        }
        /// <summary>
        /// Unlike the list constructor, this one duplicates each link, so transforming the group
        /// leaves the passed links untouched. A null array leaves an empty list rather than null.
        /// </summary>
        public LinkGroup(params SingleLink[] meshes)
        {
            this.LinkList_mm = new List<SingleLink>();
            if (meshes == null)
            {
                return;
            }
            else
            {
                this.LinkList_mm = meshes.Select(i => new SingleLink(i)).ToList();
                this.MassInertia_m_kg = null;
            }
        }

        /// <summary>
        /// 从res文件中获取Mesh
        /// </summary>
        /// <param name="res_mesh"></param>
        public LinkGroup(byte[] res_mesh, DisplayMaterial disMat)
        {
            var zipMesh = CommonOperate.ZipRead(res_mesh);
            // Each key/value pair returned by ZipRead becomes one link named by its key. All links
            // share the single disMat, and the mass is left unset.
            LinkList_mm = zipMesh.Select(i => new SingleLink(i.Value, disMat, i.Key)).ToList();
        }

        #endregion


        #region methods
        public void Transform(Transform x)
        {
            // Applies x to every mesh in place, with no way back. A group built from a shared list
            // also moves the caller's links.
            LinkList_mm.ForEach(i => i.Transform(x));
        }

        public LinkGroup DeepCopy()
        {
            // Duplicates the meshes and the mass property so the copy can be transformed on its
            // own. Display materials stay shared, because the SingleLink copy constructor copies
            // only the material reference.
            var tempMeshList = LinkList_mm.Select(i => new SingleLink(i)).ToList();
            var tempMassInertia = this.MassInertia_m_kg?.DeepCopy();
            return new LinkGroup(tempMeshList, tempMassInertia, this.Name);
        }

        public override string ToString()
        {
            // Builds Name;S;M, where S is the link summary and M is the mass text. For example, a
            // part named Arm with no mass gives Arm;S;null.
            string int_str = this.Name;

            var _MeshString = this.LinkList_mm.Select(i => i.ToString()).ToList().StringSummary();
            if (this.MassInertia_m_kg == null)
            {
                int_str += (";" + _MeshString + ";" + "null");
            }
            else
            {
                int_str += (";" + _MeshString + ";" + this.MassInertia_m_kg.ToString());
            }
            return int_str;
        }
        #endregion
    }

    public class LinkGroupType : GH_Goo<LinkGroup>
    {
        #region construction
        public LinkGroupType() : base() { }

        public LinkGroupType(LinkGroup robotcomponentpart)
        {
            Value = robotcomponentpart;
        }

        /// <summary>
        /// Copies only the reference, so Duplicate yields goo pointing at the same LinkGroup. Call
        /// DeepCopy on Value when independent geometry is needed.
        /// </summary>
        public LinkGroupType(LinkGroupType robotcomponentparttype)
        {
            this.Value = robotcomponentparttype.Value;
        }
        #endregion



        #region properties
        public override LinkGroup Value { get; set; }

        /// <summary>
        /// Any value, including null, is reported valid.
        /// </summary>
        public override bool IsValid => true;

        public override string TypeName => "RobotComponentPart";

        public override string TypeDescription => "RobotComponentPart";
        #endregion



        #region IO

        public override IGH_Goo Duplicate() => new LinkGroupType(this);
        public override string ToString()
        {
            if (Value == null) return "Null RobotComponentPart";
            return Value.ToString();
        }
        /// <summary>
        /// Writes nothing yet reports success. Read likewise restores nothing and returns true.
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        /// <summary>
        /// Returns null whatever the type, reader or key.
        /// </summary>
        public object Deserialize(Type type, GH_IO.Serialization.GH_IReader reader, string key)
        {
            return null;
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return true;
        }

        public override bool CastFrom(Object source)
        {
            // Accepts a raw LinkGroup or another LinkGroupType and takes its value by reference.
            // Any other source, or a null group, is refused.
            LinkGroup group = source as LinkGroup ?? (source as LinkGroupType)?.Value;
            if (group == null) return false;
            Value = group;
            return true;
        }
        #endregion
    }
}
