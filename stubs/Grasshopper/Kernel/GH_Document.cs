// Stand-in for Grasshopper's Grasshopper.Kernel.GH_Document and GH_UndoUtil: the document objects are added to
// (which tells each object it was added) and its undo records.
using System;
using System.Collections.Generic;

namespace Grasshopper.Kernel
{
    public class GH_Document
    {
        readonly List<IGH_DocumentObject> m_objects = new List<IGH_DocumentObject>();

        public GH_Document()
        {
            UndoUtil = new GH_UndoUtil(this);
        }

        public IList<IGH_DocumentObject> Objects => m_objects.AsReadOnly();
        public int ObjectCount => m_objects.Count;
        public GH_UndoUtil UndoUtil { get; }

        /// <summary>Adds an object (creating its attributes if needed) and calls its AddedToDocument.</summary>
        public bool AddObject(IGH_DocumentObject obj, bool update)
        {
            if (obj == null || m_objects.Contains(obj)) return false;
            if (obj.Attributes == null) obj.CreateAttributes();
            m_objects.Add(obj);
            obj.AddedToDocument(this);
            return true;
        }
    }

    public class GH_UndoUtil
    {
        readonly GH_Document m_document;
        readonly List<KeyValuePair<Guid, string>> m_records = new List<KeyValuePair<Guid, string>>();

        internal GH_UndoUtil(GH_Document document) { m_document = document; }

        public Guid RecordGenericObjectEvent(string name, IGH_DocumentObject obj)
        {
            Guid id = Guid.NewGuid();
            m_records.Add(new KeyValuePair<Guid, string>(id, name));
            return id;
        }
    }
}
