using Grasshopper.GUI;

namespace EltaFen
{
    /// <summary>
    /// What a button on the component's canvas does when it is clicked (BtnOnCmpCanvas.ClickM).
    /// </summary>
    public delegate void ClickMethod(BtnOnCmpCanvas sender, GH_CanvasMouseEvent e);
}
