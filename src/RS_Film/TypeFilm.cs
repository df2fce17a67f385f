using System.Windows.Forms;

namespace RS_Film
{
    /// <summary>
    /// Kinds of display panels; the member names are used exactly as written.
    /// </summary>
    public enum TypeFilm { selfdefined, clock, LegendScaleColors, LegendDiagram,
        // The viewers' designers name the same four kinds in their own words: each viewer marks its
        // plain controls with one name, its clock (Film_Various) with another and its legends with a third.
        originalFilm = selfdefined, standard = selfdefined, Component = selfdefined, Title = selfdefined, Day_Month_Hour = selfdefined,
        Clock = clock, Climate = clock, Layer = clock,
        Day_Month = LegendScaleColors,
        Various_LegendDiagram = LegendDiagram }
}
