using System.Windows.Forms;
using System.Resources;
using CTSoftInterop;

namespace FenveZa.AlneVia.BackgroundView.MentorMP
{
    /// <summary>
    /// Enumeration of block diagrams available from the Background view.
    /// </summary>
    public enum BlockDiagram
    {
        Overview,
        Menu1,
        Menu2,
        Menu3,
        Menu4,
        Menu5,
        Menu6,
        Menu7,
        Menu8,
        Menu9,
        Menu10,
        // No Menu 11
        Menu12 = 12,
        Menu13,
        Menu14
    }
}
