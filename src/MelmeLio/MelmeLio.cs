/*
 * Holds shared drawing resources for a table editor: one set of brushes, pens and fonts is built
 * once from the caller's colours and the form font, then used for drawing and released by
 * DisposeGraphics. TableCell pairs a grid position with its pixel bounds. cSpecialDynamicText
 * wraps an object and works out its display text afresh on each ToString call.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using BranoRia;
using TallaNia;
namespace MelmeLio
{
    /// <summary>
    /// Stores a cell's row and column together with its pixel rectangle; coRelevant starts true for
    /// every new cell.
    /// </summary>
    public class TableCell
    {
        public int row;
        public int col;
        public Rectangle rect;
        public bool coRelevant = true;
        public TableCell(int row, int col, int x, int y, int width, int height)
        {
            this.row = row; this.col = col;
            this.rect = new Rectangle(x, y, width, height);
        }
    }
    public class cSpecialDynamicText
    {
        private object o;
        public cSpecialDynamicText(object o) { this.o = o; }
        /// <summary>
        /// The text is not stored; it is computed from the wrapped object on each call.
        /// </summary>
        public override string ToString() { return SC_D.Name_Unit(o); }

    }
    public static class SC_EditTable
    {
        public static Brush brushBackGroundReadOnly;
        public static Brush brushBackGroundEditAble;
        public static Brush brushBackGroundSelected;
        public static Brush brushForeColor;
        public static Brush brushBlueText;
        public static Pen penForeColor;
        public static Pen penShadowColor;
        public static Pen penWhiteColor;
        public static Pen penSelected;
        public static LinearGradientBrush LineBrush;
        /// <summary>
        /// True until the first InitiateGraphic call; it makes creation happen once and tells
        /// DisposeGraphics there is something to release.
        /// </summary>
        static bool InitiateGraphics = true;
        public static Font FontSmall;
        public static Font FontGreek;
        public static Font FontGreekSmall;
        public static Font FontNormal;
        public static Brush brushTranspBackGroundSelected;
        public static Brush brushTranspBackGroundMultSelected;
        /// <summary>
        /// Only the first call creates anything; later calls return at once, so colours passed then
        /// have no effect.
        /// </summary>
        public static void InitiateGraphic(Font fo, Color WindowColor, Color ForeColor, Color BackColor)
        {
            if (InitiateGraphics)
            {
                FontNormal = (Font)SC_D.fontForms.Clone(); 

                brushBackGroundReadOnly = new SolidBrush(BackColor);
                brushBackGroundEditAble = new SolidBrush(WindowColor);
                // Alpha 160 of 255 makes the selection fill partly see-through over what is
                // already drawn.
                brushBackGroundSelected = new SolidBrush(Color.FromArgb(160, 250, 250, 200));

                brushForeColor = new SolidBrush(ForeColor);
                brushBlueText = new SolidBrush(Color.RoyalBlue);
                penForeColor = new Pen(ForeColor);
                penShadowColor = new Pen(Color.Silver);
                penWhiteColor = new Pen(Color.White);
                penSelected = new Pen(ForeColor);
                penSelected.DashStyle = DashStyle.Dot;
                LineBrush = new LinearGradientBrush(new PointF(0, 0), new PointF(100, 100), Color.Aqua, Color.Beige);
                // Sizes derive from the normal font's pixel height, truncated to whole numbers: a
                // height of 20 gives 0.55*20 = 11 for FontSmall and 0.65*20 = 13 for
                // FontGreekSmall.
                FontSmall = new Font(FontNormal.Name, (float)((int)(0.55*FontNormal.Height)));
                FontGreek = new Font("Symbol", (float)FontNormal.Height);
                FontGreekSmall = new Font("Symbol", (float)(int)(0.65 * FontNormal.Height));
                brushTranspBackGroundSelected = new SolidBrush(Color.FromArgb(13, 255, 255, 0));
                InitiateGraphics = false;
            }
        }
        public static void DisposeGraphics()
        {
            // Runs only once resources exist, so calling it before InitiateGraphic touches no null
            // fields.
            if (!InitiateGraphics)
            {
                brushBackGroundReadOnly.Dispose();
                brushBackGroundEditAble.Dispose();
                brushBackGroundSelected.Dispose();
                brushForeColor.Dispose();
                penForeColor.Dispose();
                penSelected.Dispose();
                LineBrush.Dispose();
                FontSmall.Dispose();
                FontGreek.Dispose();
                FontGreekSmall.Dispose();
            }
        }
        public static System.Windows.Forms.Form form = null;
  }
}
