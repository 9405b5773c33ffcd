// Stand-in for Grasshopper's Grasshopper.Kernel.GH_DocumentObject and GH_ActiveObject: the base of every object
// on a document (identity, icon, exposure, attributes, menu, persistence) and of those that compute data
// (runtime messages).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GH_IO.Serialization;

namespace Grasshopper.Kernel
{
    public abstract class GH_DocumentObject : IGH_DocumentObject
    {
        protected IGH_Attributes m_attributes;
        GH_Document m_document;

        protected GH_DocumentObject(string name, string nickname, string description, string category, string subCategory)
        {
            Name = name;
            NickName = nickname;
            Description = description;
            Category = category;
            SubCategory = subCategory;
            InstanceGuid = Guid.NewGuid();
        }

        public string Name { get; set; }
        public string NickName { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public string SubCategory { get; set; }
        public Guid InstanceGuid { get; private set; }

        public abstract Guid ComponentGuid { get; }
        public virtual GH_Exposure Exposure => GH_Exposure.primary;
        protected virtual Bitmap Icon => null;
        public Bitmap Icon_24x24 => Icon;

        public IGH_Attributes Attributes
        {
            get
            {
                if (m_attributes == null) CreateAttributes();
                return m_attributes;
            }
            set { m_attributes = value; }
        }

        public abstract void CreateAttributes();

        public virtual void AddedToDocument(GH_Document document) { m_document = document; }
        public GH_Document OnPingDocument() => m_document;

        /// <summary>Records an undo record named <paramref name="undoName"/> on the owning document; empty id when there is none.</summary>
        public Guid RecordUndoEvent(string undoName)
        {
            GH_Document doc = OnPingDocument();
            return doc == null ? Guid.Empty : doc.UndoUtil.RecordGenericObjectEvent(undoName, this);
        }

        public virtual void AppendAdditionalMenuItems(ToolStripDropDown menu) { }

        public static ToolStripMenuItem Menu_AppendItem(ToolStrip menu, string text) => Menu_AppendItem(menu, text, null);
        public static ToolStripMenuItem Menu_AppendItem(ToolStrip menu, string text, EventHandler click)
        {
            var item = new ToolStripMenuItem(text);
            if (click != null) item.Click += click;
            menu.Items.Add(item);
            return item;
        }

        public virtual bool Write(GH_IWriter writer)
        {
            writer.SetGuid("InstanceGuid", InstanceGuid);
            writer.SetString("Name", Name);
            writer.SetString("NickName", NickName);
            return true;
        }

        public virtual bool Read(GH_IReader reader)
        {
            if (reader.ItemExists("InstanceGuid")) InstanceGuid = reader.GetGuid("InstanceGuid");
            if (reader.ItemExists("Name")) Name = reader.GetString("Name");
            if (reader.ItemExists("NickName")) NickName = reader.GetString("NickName");
            return true;
        }

        public override string ToString() => Name;
    }

    public abstract class GH_ActiveObject : GH_DocumentObject, IGH_ActiveObject
    {
        readonly List<KeyValuePair<GH_RuntimeMessageLevel, string>> m_messages = new List<KeyValuePair<GH_RuntimeMessageLevel, string>>();

        protected GH_ActiveObject(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory) { }

        public IList<string> RuntimeMessages(GH_RuntimeMessageLevel level)
        {
            var list = new List<string>();
            foreach (var m in m_messages) if (m.Key == level) list.Add(m.Value);
            return list;
        }

        public void AddRuntimeMessage(GH_RuntimeMessageLevel level, string text)
        {
            m_messages.Add(new KeyValuePair<GH_RuntimeMessageLevel, string>(level, text));
        }

        public virtual void ClearRuntimeMessages() { m_messages.Clear(); }

        public virtual void CollectData() { }
        public abstract void ComputeData();
        public virtual void ClearData() { ClearRuntimeMessages(); }
    }
}
