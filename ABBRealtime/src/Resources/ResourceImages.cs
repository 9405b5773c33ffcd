/*
 * Gives access to the assembly's embedded resources through one lazily created ResourceManager and
 * an optional culture override. Other code fetches images by name through ResourceManager and
 * passes Culture with each lookup.
 */
namespace Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ResourceImages {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal ResourceImages() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Created on first use and then reused. The base name must match the embedded
                // resource name, or later GetObject calls throw a missing-resource exception.
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Resources.ResourceImages", typeof(ResourceImages).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Null unless set, and a null culture makes ResourceManager lookups use the current UI
        /// culture. A value set here applies to every later lookup that passes Culture.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap GetBitmapResource1() {
            return null;
        }

        internal static global::System.Drawing.Bitmap GetBitmapResource2() {
            return null;
        }

        internal static global::System.Drawing.Bitmap GetBitmapResource3() {
            return null;
        }

        internal static global::System.Drawing.Bitmap GetBitmapResource4() {
            return null;
        }

        internal static global::System.Drawing.Bitmap GetBitmapResource5() {
            return null;
        }

        internal static global::System.Drawing.Bitmap GetBitmapResource6() {
            return null;
        }

        internal static global::System.Drawing.Bitmap GetBitmapResource7() {
            return null;
        }

        internal static global::System.Drawing.Bitmap GetBitmapResource8() {
            return null;
        }
    }
}
