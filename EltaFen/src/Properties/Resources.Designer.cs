using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace EltaFen.Properties
{
    /// <summary>
    /// 强类型资源类，用于查找本地化的字符串等
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("EltaFen.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static byte[] Resource1
        {
            get { return (byte[])ResourceManager.GetObject("Resource1", resourceCulture); }
        }

        internal static Bitmap Image1
        {
            get { return (Bitmap)ResourceManager.GetObject("Image1", resourceCulture); }
        }

        internal static Bitmap Image2
        {
            get { return (Bitmap)ResourceManager.GetObject("Image2", resourceCulture); }
        }

        internal static Bitmap Image3
        {
            get { return (Bitmap)ResourceManager.GetObject("Image3", resourceCulture); }
        }

        internal static Bitmap Image4
        {
            get { return (Bitmap)ResourceManager.GetObject("Image4", resourceCulture); }
        }

        internal static Bitmap Image5
        {
            get { return (Bitmap)ResourceManager.GetObject("Image5", resourceCulture); }
        }

        internal static Bitmap Image6
        {
            get { return (Bitmap)ResourceManager.GetObject("Image6", resourceCulture); }
        }

        internal static Bitmap Icon_LiveMon
        {
            get { return (Bitmap)ResourceManager.GetObject("Icon_LiveMon", resourceCulture); }
        }

        internal static Bitmap Icon_ArmXDTypeParam
        {
            get { return (Bitmap)ResourceManager.GetObject("Icon_ArmXDTypeParam", resourceCulture); }
        }

        internal static Bitmap Icon_Format_UR6DoFArm
        {
            get { return (Bitmap)ResourceManager.GetObject("Icon_Format_UR6DoFArm", resourceCulture); }
        }

        internal static Bitmap Icon_Step6DoFArm
        {
            get { return (Bitmap)ResourceManager.GetObject("Icon_Step6DoFArm", resourceCulture); }
        }
    }
}
