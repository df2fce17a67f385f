/*
 * Draws one caption in Arial, either horizontally or rotated to run bottom to top, sized to fill
 * the control. CalcGeometry derives a pixel font height from the control's size and the measured
 * caption width and stores it in fontheight, which drawBackGround then reads; until CalcGeometry
 * runs, that height stays 15. Both alignments live in the shared StringFormat, which places the
 * anchor point and is also passed to DrawString.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RS_Film
{
    public partial class Film_Text : BaseUserControlFilm
    {
        private bool vertical = false;
        private int fontheight = 15;
        private Color color = Color.Black;
        private string s = "";
        private FontStyle fontstyle = FontStyle.Regular;
        private StringFormat sf = new StringFormat();

        public Film_Text()
        {
            InitializeComponent();
            CanDrawInDesignMode = true;
        }

        public string Caption
        {
            get { return s; }
            set { s = value; Invalidate(); }
        }

        public Color TextColor
        {
            get { return color; }
            set { color = value; Invalidate(); }
        }

        public bool Vertical
        {
            get { return vertical; }
            set { vertical = value; Invalidate(); }
        }

        public StringAlignment TextAlignment
        {
            get { return sf.Alignment; }
            set { sf.Alignment = value; Invalidate(); }
        }

        public StringAlignment LineAlignment
        {
            get { return sf.LineAlignment; }
            set { sf.LineAlignment = value; Invalidate(); }
        }

        public FontStyle TextStyle
        {
            get {return fontstyle;}
            set {fontstyle = value;   Invalidate();}
        }

        public override void drawBackGround(Graphics g)
        {
            if (s != null)
            {
                // In vertical mode the text's axes swap, so the caption runs along the control's
                // height and its line extent is the width.
                int x = Width;
                int y = Height;
                if (vertical)
                {
                    x = Height;
                    y = Width;
                }
                Font font = new Font("Arial", fontheight, fontstyle, GraphicsUnit.Pixel);
                SolidBrush br = new SolidBrush(color);
                int xx = 0;
                int yy = 0;
                // The anchor sits at the edge or middle that the StringFormat aligns to. For
                // example, at 206×35 with both alignments set to Center, the text is centered on
                // (103, 17).
                if (sf.Alignment == StringAlignment.Center)
                    xx = x / 2;
                else
                    if (sf.Alignment == StringAlignment.Far)
                        xx = x;
                if (sf.LineAlignment == StringAlignment.Center)
                    yy = y / 2;
                else
                    if (sf.LineAlignment == StringAlignment.Far)
                        yy = y;
                if (vertical)
                {
                    // Together these two transforms map a text-space point (px, py) to (py, Height
                    // − px), so the text reads bottom to top.
                    g.RotateTransform(270);
                    g.TranslateTransform(-Height, 0);
                    g.DrawString(s, font, br, xx, yy, sf);
                }
                else
                {
                    g.DrawString(s, font, br, xx, yy, sf);
                }    
                font.Dispose();
                br.Dispose();
            }
        }

        public override void CalcGeometry(Graphics g)
        {
            int AVAILABLE_WIDTH = Width;
            if (vertical)
            {
                // The font starts at 88% of the cross dimension (a height of 35 gives 30), then
                // shrinks one pixel at a time until the caption fits or the size reaches 3.
                fontheight = (int)(0.88 * Width);
                AVAILABLE_WIDTH = Height;
            }
            else
                fontheight = (int)(0.88 * Height);
            if (s != null)
            {
                bool flag = true;
                while (flag && fontheight > 3)
                {
                    bool too_wide = false;
                    Font font = new Font("Arial", fontheight, fontstyle, GraphicsUnit.Pixel);

                    if (g.MeasureString(s, font).Width > AVAILABLE_WIDTH)
                        too_wide = true;
                    font.Dispose();

                    if (too_wide)
                        fontheight--;
                    else
                        flag = false;
                }
            }
            // A zero-sized control gives 0, which the Font constructor rejects, so the size is
            // raised to at least 1.
            if (!(fontheight > 0))
                fontheight = 1;
        }
    }
}
