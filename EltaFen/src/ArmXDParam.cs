/*
 * Grasshopper parameter that holds ArmXDType values under FUROBOT > Params, in the secondary
 * toolbar slot. Both Set One and Set Multiple prompts cancel, so the right-click menu offers no
 * way to type values in.
 */
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using EltaFen.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace EltaFen
{
    public class ArmXDParam : GH_PersistentParam<ArmXDType>
    {
        public ArmXDParam()
            : base("ArmXD", "ArmXD", "", "FUROBOT", "Params")
        {
        }

        /// <summary>
        /// This fixed GUID identifies the parameter in saved documents, so changing it stops
        /// existing definitions from finding it.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{09c9fc6a-b1b7-4bf7-9ec7-46b6a00a94e8}");

        protected override GH_GetterResult Prompt_Plural(ref List<ArmXDType> values)
        {
            return GH_GetterResult.cancel;
        }


        protected override GH_GetterResult Prompt_Singular(ref ArmXDType value)
        {
            return GH_GetterResult.cancel;
        }

        protected override Bitmap Icon => Resources.Icon_ArmXDTypeParam;

        public override GH_Exposure Exposure => GH_Exposure.secondary;
    }


}
