/*
 * Draws a horizontal scale split into intervals whose widths follow the given division values.
 * Each interval gets a label, either the formatted value or a supplied name, centred in it, with
 * optional tick lines, slashes and an axis. Init stores the values and builds the numeric labels.
 * CalcGeometry places the interval boundaries, either across this control or lined up with a
 * coordinating control. It also shrinks the font until neighbouring labels no longer overlap.
 * drawBackGround then draws from those positions, so any change to labels or names shows correctly
 * only after the geometry has been recalculated.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace RS_Film
{
    public class Film_Division:BaseUserControlFilm
    {

        public bool Vertical;
        public bool LeftTop;

        public bool showGrid = true;
        public bool useNames = false;

        private int StartFontHeight;        
        private int fontheight;

        /// <summary>
        /// offset0 is the pixel start of the scale, xyScale its length, and dHW the size of the
        /// tick slash and the axis inset; all are set by CalcGeometry.
        /// </summary>
        private int offset0 = 0, xyScale = 0, dHW = 0;

        private Color colorFont, colorLines;
        private FontStyle fontstyle;

        /// <summary>
        /// Boundary positions, one more than the number of intervals; label i sits between entries
        /// i and i+1.
        /// </summary>
        private int[] iGridXY=null;
        private double[] Division=null;
        private Control Coordinator = null;
        /// <summary>
        /// Numeric labels made from Division; names is used instead when useNames is set.
        /// </summary>
        private string[] ss = null;
        private string[] names = null;

        private UNITid NumUnit;

        private string sFormat = "#0.##";

        private System.ComponentModel.IContainer components = null;

        public Film_Division()
        {
            InitializeComponent();
        }


        public void Init(double[] Division, Color colorFont, Color colorLines, 
                            int StartFontHeight, FontStyle fontstyle, string sFormat, 
                            string[] names, UNITid NumUnit)
        {
            // Copied so that later changes by the caller do not alter the scale.
            this.Division = (double[])Division.Clone();
            this.colorFont = colorFont;
            this.colorLines = colorLines;
            this.StartFontHeight = StartFontHeight;
            this.fontstyle = fontstyle;
            this.sFormat = sFormat;
           // A null names array keeps any earlier names.
           if(names!=null) this.names = (string[])names.Clone();

            int iCount = this.Division.Length;
            // One slot per boundary, including both ends of the scale.
            iGridXY = new int[iCount+1];            

            this.NumUnit = NumUnit;

            // The numeric labels are built here from the copied values, the unit and the format.
            CreateLabelsDivision();
        }

        public void setParams(bool showGrid, bool useNames)
        {

            this.showGrid = showGrid;
            this.useNames = useNames;
        }

        public void setNewNames(string[] names)
        {
            // New names take effect in the layout at the next CalcGeometry, because the font
            // fitting is done there.
            this.names = (string[])names.Clone();
        }

        public void CoordinateWithControl(Control col)
        {
            Coordinator = col;
        }

        public void CreateLabelsDivision()
        {
        
            if (Division != null)
            {
                int iLen = Division.Length;
                // The label array is reused when its length still matches and is recreated
                // otherwise.
                if (ss == null) ss = new string[iLen];
                if (ss.Length != iLen) ss = new string[iLen];
                for (int i = 0; i < iLen; ++i)
                {
                    // Each value goes through BranoRia.SC_D.ConvertToIPifNecessary with the stored
                    // unit and is then formatted with sFormat, which defaults to up to two
                    // decimals.
                    ss[i] = BranoRia.SC_D.ConvertToIPifNecessary(Division[i], NumUnit).ToString(sFormat);
                }
            }
        }


        public override void drawBackGround(Graphics g)
        {
            if (Division != null)
            {

                if (showGrid && (iGridXY != null))
                {

                    Pen pen = new Pen(colorLines, 1);

                    if (Vertical)       // Vertical
                    {

                    }
                    else
                    {
                        // Markierungen
                        for (int i = 0; i < iGridXY.Length; ++i)
                        {
                            // A full-height line at each boundary, then a short slash 2*dHW wide
                            // and tall, centred on it at the bottom.
                            g.DrawLine(pen, iGridXY[i], 0, iGridXY[i], Height);
                            g.DrawLine(   pen,   iGridXY[i]+dHW, Height-2*dHW, iGridXY[i]-dHW, Height);
                        }
                        // X-Achse
                        g.DrawLine(pen, offset0, Height-dHW, offset0+xyScale, Height - dHW); 
                    }

                    pen.Dispose();

                }

                // Labels
                string[] slabel = null;

                // Parameterform
                if (useNames) slabel = names;
                else slabel = ss;
                
                if (slabel != null)
                {
                    Font f = new Font("Arial", fontheight, fontstyle, GraphicsUnit.Pixel);
                    SolidBrush sb = new SolidBrush(colorFont);
                    StringFormat sf = new StringFormat();

                    int offsetx = 0;
                    int yp =0;

                    
                    if (Vertical)       // Vertical
                    {
                    
                    }
                    else
                    {
                        sf.Alignment = StringAlignment.Center;
                        sf.LineAlignment = StringAlignment.Far;

                        // With the grid on, labels sit on the axis line and not at the bottom
                        // edge.
                        if (showGrid) yp = Height - dHW;
                        else yp = Height;

                        for (int i = 0; i < slabel.Length; ++i)
                        {
                            
                            // Labels are centred on each interval, so a label array longer than
                            // Division would read past the last boundary.
                            offsetx = (iGridXY[i] + iGridXY[i + 1]) / 2;

                            if (showGrid)
                            {
                                // A white box the size of the text hides the tick and axis lines
                                // behind the label.
                                int Mwidth = (int)g.MeasureString(slabel[i], f).Width;
                                g.FillRectangle(Brushes.White, offsetx - Mwidth / 2, yp - fontheight, Mwidth, fontheight);
                            }

                            g.DrawString(slabel[i], f, sb, offsetx, yp, sf);
                        
                        }
                    }

                    f.Dispose();
                    sb.Dispose();
                    sf.Dispose();
                }
            }
        }

        public override void CalcGeometry(Graphics g)
        {
            offset0 = 0;
            // Without a coordinator, the scale fills this control's own width.
            if (Coordinator == null)
            {
                if (Vertical) xyScale = (this.ClientRectangle.Height);
                else xyScale = (this.ClientRectangle.Width);
            }
            else 
            {
                if (Vertical)
                {
                    offset0 = (this.Top + this.Height) - (Coordinator.Top + Coordinator.Height);
                    xyScale = Coordinator.Height;
                }
                else 
                {
                    // With a coordinator, the scale starts where the coordinator starts relative
                    // to this control and is as wide as the coordinator.
                    offset0 = Coordinator.Left - this.Left;
                    xyScale = Coordinator.Width;
                }
            }

            iGridXY[0] = offset0;

            double dCount = 0.0;
            double dAct = 0.0;

            for (int i = 0; i < Division.Length; ++i)
            {
                dCount += Division[i];
            }

            for (int i = 0; i < Division.Length; ++i)
            {
                dAct+=Division[i];
                // Boundaries are cumulative proportions; e.g. values 2, 2 and 4 over 400 px from
                // offset0 20 give 20, 120, 220 and 420.
                iGridXY[i+1] = offset0 + (int)(dAct*xyScale/dCount);
            }
            // The last boundary is set to the exact end, so truncation cannot shorten the scale.
            iGridXY[Division.Length] = offset0+xyScale;

            // 14 percent of the height; e.g. Height 50 gives 7 px.
            dHW = (int)(0.14 * Height);
            
            // Labels korrigieren
            string[] slabel=null;
            if(useNames) slabel = names;
            else slabel = ss;
            
            if (slabel != null)
            {
                // The font starts at StartFontHeight scaled by the height ratio to the recorded
                // start height, but never below 3 px.
                double dFactor = (double)(Height) / (double)(startHeight);
                fontheight = Math.Max(3, (int)(dFactor * StartFontHeight));

                int xmin = 0, xp = 0;
                int Mwidth = 0;
                bool gotIt = true;

                if (Vertical)       // Vertical
                {

                }
                else
                {
                    // The size shrinks one pixel per pass until the labels fit, stopping at 3 px.
                    while (gotIt && fontheight > 3)
                    {

                        gotIt = false;
                        Font f = new Font("Arial", fontheight, fontstyle, GraphicsUnit.Pixel);
                        if (iGridXY != null)
                        {
                            xmin = 0;
                            for (int i = 1; i <= slabel.Length; ++i)
                            {
                                // xp is the label centre and Mwidth half its measured width at the
                                // trial size.
                                xp = (iGridXY[i] + iGridXY[i - 1]) / 2;
                                Mwidth = (int)(g.MeasureString(slabel[i - 1], f).Width) / 2;

                                // The left edge of this label must not cross the right edge of the
                                // previous one; xmin carries that right edge forward.
                                if (xmin > xp - Mwidth) gotIt = true;
                                xmin = xp + Mwidth;
                            }

                            // The last label must also end within the control's width.
                            if (xmin > this.Width) gotIt = true;

                        }
                        // A font taller than the control also counts as not fitting.
                        if (fontheight > Height) gotIt = true;
                        f.Dispose();

                        // The first size that passes every check is kept in fontheight for
                        // drawBackGround.
                        if (gotIt) fontheight--;
                        else break;
                    }
                }                
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "Film_Division";
            this.ResumeLayout(false);
        }
    }
}
