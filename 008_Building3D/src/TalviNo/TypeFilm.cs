using System.Windows.Forms;

using RS_CLASS;

namespace TalviNo
{
    /// <summary>
    /// Kinds of display panels; the member names are used exactly as written.
    /// </summary>
    public enum TypeFilm { selfdefined, clock, LegendScaleColors, LegendDiagram}
}
