// Stand-in for Grasshopper's Grasshopper.Kernel.GH_Document and GH_UndoUtil: a document and its undo records.
using System;
using System.Collections.Generic;

namespace Grasshopper.Kernel
{
    public class GH_Document
    {
        public GH_Document()
        {
            UndoUtil = new GH_UndoUtil();
        }

        public GH_UndoUtil UndoUtil { get; }
    }

    public class GH_UndoUtil
    {
        readonly List<KeyValuePair<Guid, string>> m_records = new List<KeyValuePair<Guid, string>>();

        internal GH_UndoUtil() { }

        /// <summary>
        /// Only stores the id and name; unlike Grasshopper, nothing becomes undoable.
        /// </summary>
        public Guid RecordGenericObjectEvent(string name, IGH_DocumentObject obj)
        {
            Guid id = Guid.NewGuid();
            m_records.Add(new KeyValuePair<Guid, string>(id, name));
            return id;
        }
    }
}
