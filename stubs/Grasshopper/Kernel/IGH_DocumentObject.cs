// Stand-in for Grasshopper's object interfaces in Grasshopper.Kernel: IGH_InstanceDescription, IGH_DocumentObject,
// IGH_ActiveObject, IGH_Component, IGH_Param and IGH_Attributes.
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel.Data;

namespace Grasshopper.Kernel
{
    public interface IGH_InstanceDescription
    {
        string Name { get; set; }
        string NickName { get; set; }
        string Description { get; set; }
        string Category { get; set; }
        string SubCategory { get; set; }
        Guid InstanceGuid { get; }
    }

    public interface IGH_DocumentObject : IGH_InstanceDescription, GH_ISerializable
    {
        Guid ComponentGuid { get; }
        GH_Exposure Exposure { get; }
        Bitmap Icon_24x24 { get; }
        IGH_Attributes Attributes { get; set; }
        void CreateAttributes();
        GH_Document OnPingDocument();
        Guid RecordUndoEvent(string undoName);
        void AddedToDocument(GH_Document document);
    }

    public interface IGH_ActiveObject : IGH_DocumentObject
    {
        IList<string> RuntimeMessages(GH_RuntimeMessageLevel level);
        void AddRuntimeMessage(GH_RuntimeMessageLevel level, string text);
        void ClearRuntimeMessages();
        void CollectData();
        void ComputeData();
        void ClearData();
    }

    public interface IGH_Component : IGH_ActiveObject
    {
        GH_ComponentParamServer Params { get; }
        string Message { get; set; }
        bool Hidden { get; set; }
    }

    /// <summary>
    /// IGH_Param here has only these members; Grasshopper's also declares Sources, Recipients and
    /// SourceCount, among others.
    /// </summary>
    public interface IGH_Param : IGH_ActiveObject
    {
        Type Type { get; }
        string TypeName { get; }
        GH_ParamAccess Access { get; set; }
        bool Optional { get; set; }
        IGH_Structure VolatileData { get; }
        /// <summary>Puts one value (converted to the parameter's type) at path/index of the volatile data.</summary>
        void AddVolatileData(GH_Path path, int index, object data);
        void AddVolatileDataList(GH_Path path, System.Collections.IEnumerable list);
    }

    /// <summary>The display side of an object on the canvas.</summary>
    public interface IGH_Attributes
    {
    }
}
