// Stand-in for Grasshopper's Grasshopper.Kernel.GH_Component (with its nested GH_InputParamManager and
// GH_OutputParamManager): a component registers its inputs and outputs when constructed; ComputeData (what the
// host's solution calls) collects the inputs, runs SolveInstance once per iteration over the input trees (item
// access: per item, list access: per branch, tree access: once) and fills the outputs.
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Rhino.Geometry;

namespace Grasshopper.Kernel
{
    public abstract class GH_Component : GH_ActiveObject, IGH_Component
    {
        protected GH_Component(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory)
        {
            Params = new GH_ComponentParamServer();
            RegisterInputParams(new GH_InputParamManager(this));
            RegisterOutputParams(new GH_OutputParamManager(this));
        }

        public GH_ComponentParamServer Params { get; }
        public string Message { get; set; }
        public bool Hidden { get; set; }

        protected abstract void RegisterInputParams(GH_InputParamManager pManager);
        protected abstract void RegisterOutputParams(GH_OutputParamManager pManager);
        protected abstract void SolveInstance(IGH_DataAccess DA);

        public override void CreateAttributes() { m_attributes = new GH_ComponentAttributes(this); }

        public override void CollectData()
        {
            foreach (IGH_Param p in Params.Input) p.CollectData();
        }

        public override void ClearData()
        {
            base.ClearData();
            foreach (IGH_Param p in Params.Input) p.ClearData();
            foreach (IGH_Param p in Params.Output) p.ClearData();
        }

        /// <summary>Collects the inputs and solves: one SolveInstance call per iteration. A required input without data
        /// stops the solution with a warning; an exception from SolveInstance becomes an error message.</summary>
        public override void ComputeData()
        {
            ClearRuntimeMessages();
            foreach (IGH_Param p in Params.Output) p.ClearData();
            CollectData();
            foreach (IGH_Param p in Params.Input)
            {
                if (!p.Optional && p.VolatileData.IsEmpty)
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, string.Format("Input parameter {0} failed to collect data", p.NickName));
                    return;
                }
            }
            // The library's ComputeData calls BeforeSolveInstance before the iterations and
            // AfterSolveInstance after them. This stub calls neither, so overrides of those hooks
            // never run here.
            var access = new GH_StructureIterator(this);
            try
            {
                while (access.NextIteration())
                {
                    SolveInstance(access);
                    access.CloseIteration();
                }
            }
            catch (Exception ex)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Solution exception:" + ex.Message);
            }
        }

        public class GH_InputParamManager
        {
            readonly GH_Component m_owner;

            internal GH_InputParamManager(GH_Component owner) { m_owner = owner; }

            public IGH_Param this[int index] => m_owner.Params.Input[index];

            public int AddParameter(IGH_Param parameter, string name, string nickname, string description, GH_ParamAccess access)
            {
                parameter.Name = name;
                parameter.NickName = nickname;
                parameter.Description = description;
                parameter.Access = access;
                m_owner.Params.RegisterInputParam(parameter);
                return m_owner.Params.Input.Count - 1;
            }

            public int AddTextParameter(string name, string nickname, string description, GH_ParamAccess access) =>
                AddParameter(new Param_String(), name, nickname, description, access);
            public int AddIntegerParameter(string name, string nickname, string description, GH_ParamAccess access) =>
                AddParameter(new Param_Integer(), name, nickname, description, access);
            public int AddNumberParameter(string name, string nickname, string description, GH_ParamAccess access, double @default) =>
                WithDefault(new Param_Number(), name, nickname, description, access, @default);
            public int AddPointParameter(string name, string nickname, string description, GH_ParamAccess access, Point3d @default) =>
                WithDefault(new Param_Point(), name, nickname, description, access, @default);
            public int AddGenericParameter(string name, string nickname, string description, GH_ParamAccess access) =>
                AddParameter(new Param_GenericObject(), name, nickname, description, access);

            int WithDefault<T>(GH_PersistentParam<T> p, string name, string nickname, string description, GH_ParamAccess access, object @default)
                where T : class, Types.IGH_Goo
            {
                p.SetPersistentData(@default);
                return AddParameter(p, name, nickname, description, access);
            }
        }

        public class GH_OutputParamManager
        {
            readonly GH_Component m_owner;

            internal GH_OutputParamManager(GH_Component owner) { m_owner = owner; }

            public int AddParameter(IGH_Param parameter, string name, string nickname, string description, GH_ParamAccess access)
            {
                parameter.Name = name;
                parameter.NickName = nickname;
                parameter.Description = description;
                parameter.Access = access;
                m_owner.Params.RegisterOutputParam(parameter);
                return m_owner.Params.Output.Count - 1;
            }

            public void AddTextParameter(string name, string nickname, string description, GH_ParamAccess access) =>
                AddParameter(new Param_String(), name, nickname, description, access);
            public void AddGenericParameter(string name, string nickname, string description, GH_ParamAccess access) =>
                AddParameter(new Param_GenericObject(), name, nickname, description, access);
        }
    }
}
