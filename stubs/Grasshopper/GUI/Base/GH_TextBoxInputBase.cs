// Stand-in for Grasshopper's Grasshopper.GUI.Base.GH_TextBoxInputBase (a text box shown over the canvas) and
// GH_ColourPickerEventArgs. No UI here.
using System;
using System.Drawing;

namespace Grasshopper.GUI.Base
{
    public abstract class GH_TextBoxInputBase
    {
        protected GH_TextBoxInputBase() { }

        protected abstract void HandleTextInputAccepted(string text);
    }

    public class GH_ColourPickerEventArgs : EventArgs
    {
    }
}
