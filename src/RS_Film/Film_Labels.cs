/*
 * Three WinForms pieces of a scalable chart display: Film_Labels draws evenly spaced numeric tick
 * labels along one axis, Film_Level shows one value on a scaled axis as a bar, a triangle marker
 * or a line, and Form_BaseFilm hosts such controls and rescales them when it is resized. Both
 * controls turn an axis range with a step into a pixel array iGridXY in CalcGeometry. Either
 * control can copy its range from a Film_Diagram or Film_Level through CoordinateWithControl, so
 * its ticks line up with that control's plot area. A typical order is an Init method, then
 * InitAxis or CoordinateWithControl, then CalcGeometry, then the draw overrides. Film_Level also
 * receives values through setValue, whose NewData flag drawActual and drawLast consume.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using BranoRia;

namespace RS_Film
{
    /// <summary>
    /// Text labels for the ticks of one axis, positioned to match a coordinated plot; CalcGeometry
    /// shrinks the font until the labels neither overlap nor overflow.
    /// </summary>
    public class Film_Labels : BaseUserControlFilm
    {
        public bool                          Vertical;
        public bool                          LeftTop;
        /// <summary>
        /// When true, InitAxis regenerates ss from the axis range, overwriting any labels set by
        /// setOptionalLabels.
        /// </summary>
        public bool                          CreateLabels = true;
        public bool                          ScaleLogarithmic = false;
        /// <summary>
        /// Font height in pixels at the control's starting height; CalcGeometry derives fontheight
        /// from it.
        /// </summary>
        int                                  StartFontHeight;
        /// <summary>
        /// Pixel distance from this control's edge to where the axis starts; nonzero only when a
        /// Coordinator is set.
        /// </summary>
        int                                  offset0  = 0;
        /// <summary>
        /// Axis length in pixels: this control's own height or width, or else the coordinator's
        /// client size.
        /// </summary>
        int                                  xyScale  = 0;
        int                                  fontheight;
        /// <summary>
        /// Pixel position of each tick along the axis, one per grid step. Only CalcGeometry fills
        /// it, so a freshly allocated array holds zeros until then.
        /// </summary>
        int                                 [] iGridXY = null;
        public double                        Amin;
        public double                        Amax;
        public double                        dA;
        /// <summary>
        /// Label text per tick. drawBackGround reads iGridXY with each index of this array, so it
        /// must not be longer than iGridXY.
        /// </summary>
        string                              [] ss = null;
        string                               sFormat = "#0.##";
        /// <summary>
        /// Control whose client area the axis is aligned to. Any control type supplies an offset,
        /// but only Film_Diagram and Film_Level also supply the range.
        /// </summary>
        Control                              Coordinator = null;
        Color                                colorFill;
        System.Drawing.FontStyle             fontstyle;
        private System.ComponentModel.IContainer components = null;

        public Film_Labels()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets appearance and number format only; the axis range comes separately from InitAxis or
        /// CoordinateWithControl. sFormat is a .NET numeric format string applied by
        /// CreateLabelsAxis.
        /// </summary>
        public void Init(bool             Vertical, bool LeftTop, Color color, int StartFontHeight,
                         System.Drawing.FontStyle fontstyle, string sFormat, bool CreateLabels)
        {
            this.Vertical               = Vertical;
            this.LeftTop                = LeftTop;
            this.colorFill              = color;
            this.StartFontHeight        = StartFontHeight;
            this.fontheight             = StartFontHeight;
            this.sFormat                = sFormat;
            this.CreateLabels           = CreateLabels;
            this.fontstyle              = fontstyle;
        }

        /// <summary>
        /// Expects Amax &gt; Amin and dA &gt; 0. The arrays are reused when the tick count is
        /// unchanged and reallocated otherwise.
        /// </summary>
        public void InitAxis(double Amin, double Amax, double dA)
        {
            this.Amin                   = Amin;
            this.Amax                   = Amax;
            this.dA                     = dA;
            // Tick count including both ends, e.g. 0..100 step 20 gives 6. The 1e-9 absorbs
            // rounding: 0.3/0.1 evaluates to 2.9999999999999996, which would floor to 2 and lose
            // the last tick; with the nudge it floors to 3, giving 4 ticks.
            int nGrids                  = (int)Math.Floor((Amax - Amin) / dA + 1e-9) + 1;
            if (iGridXY == null)         iGridXY = new int[nGrids];
            if (iGridXY.Length != nGrids)iGridXY = new int[nGrids];
            // Sets the base recalculation flag, since any stored pixel positions belong to the old
            // range.
            CalcGeometryBeforeDraw      = true;
            if (CreateLabels)
            {
                if (ss == null)          ss = new string[nGrids];
                if (ss.Length != nGrids) ss = new string[nGrids];
                CreateLabelsAxis();
            }
        }

        /// <summary>
        /// Sets the range first and the log flag afterwards, then raises the recalculation flag
        /// again.
        /// </summary>
        public void InitAxis(double Amin, double Amax, double dA, bool ScaleLogarithmic)
        {
            InitAxis(Amin, Amax, dA);
            this.ScaleLogarithmic       = ScaleLogarithmic;
            CalcGeometryBeforeDraw      = true;
        }


        /// <summary>
        /// Replaces the generated labels with a copy of the caller's array, so later changes to
        /// that array do not show. With CreateLabels true, a following InitAxis (also reached
        /// through CoordinateWithControl) overwrites them, so call this afterwards or with
        /// CreateLabels false.
        /// </summary>
        public void setOptionalLabels(string[] ss)
        {
            this.ss                     = (string[])ss.Clone();
        }

        /// <summary>
        /// A vertical labeler takes the diagram's Y range: the left axis when kindAssignCoordinator
        /// is 0, the right axis for any other value. A horizontal one takes the X range. The
        /// display-unit limits are used here, not the SI ones.
        /// </summary>
        public void CoordinateWithControl(Control col, int kindAssignCoordinator = 0)
        {
            Coordinator                 = col;
            if (Coordinator is Film_Diagram)
            {
                Film_Diagram f          = (Film_Diagram)Coordinator;
                if (Vertical)
                {
                  if (kindAssignCoordinator == 0) 
                        InitAxis(f.YAmin_, f.YAmax_, f.dYA_);
                  else InitAxis(f.YAmin_Right_, f.YAmax_Right_, f.dYA_Right_);
                }
                else  InitAxis(f.XAmin_, f.XAmax_, f.dXA_);
            }
            else if (Coordinator is Film_Level)
            {
                Film_Level f            = (Film_Level)Coordinator;
                InitAxis(f.Amin_, f.Amax_, f.dA_);
                // Film_Level keeps its own log flag, which is copied here after InitAxis.
                ScaleLogarithmic        = f.ScaleLogarithmic;
            }
        }

        /// <summary>
        /// Builds label j as Amin plus j steps by repeated addition, so floating error accumulates
        /// and the format rounds it away. For example 0.1 + 0.2 = 0.30000000000000004 prints as 0.3
        /// with the default #0.##. Requires ss to be allocated, which InitAxis does before calling
        /// this.
        /// </summary>
        public void CreateLabelsAxis()
        {
            double AA                   = Amin;
            for (int j = 0; j < ss.Length; j++)
            {
                ss[j]                   = AA.ToString(sFormat);
                AA                     += dA;
            }
        }

        /// <summary>
        /// Draws each label anchored at its tick, using the pixel font size left by CalcGeometry;
        /// nothing is drawn while ss is null.
        /// </summary>
        public override void drawBackGround(Graphics g)
        {
            if (ss != null)
            { 
                Font font               = new Font("Arial",fontheight, fontstyle, GraphicsUnit.Pixel);
                SolidBrush brush        = new SolidBrush(colorFill);
                StringFormat stringformat = new StringFormat();
                int y;
                if (Vertical)
                {
                    stringformat.LineAlignment = StringAlignment.Center;
                    // With LeftTop, vertical labels are right-aligned to the last pixel column;
                    // otherwise they start at x = 0. The variable y holds this x position.
                    if (LeftTop)
                    {
                        stringformat.Alignment  = StringAlignment.Far;
                        y                       = Width - 1;
                    }
                    else
                    {
                        stringformat.Alignment  = StringAlignment.Near;
                        y                       = 0;
                    }
                    for (int j = 0; j < ss.Length; j++) g.DrawString(ss[j], font, brush, y, iGridXY[j], stringformat);
                }
                else
                {
                    stringformat.Alignment      = StringAlignment.Center;
                    // Horizontal labels are centered on their tick. With LeftTop they sit on the
                    // bottom row; otherwise they hang from the top row.
                    if (LeftTop)
                    {
                        stringformat.LineAlignment = StringAlignment.Far;
                        y                   = Height - 1;
                    }
                    else
                    {
                        stringformat.LineAlignment = StringAlignment.Near;
                        y                   = 0;
                    }
                    for (int j = 0; j < ss.Length; j++) g.DrawString(ss[j], font, brush, iGridXY[j], y, stringformat);
                }
                // The font, brush and format are created on every paint and released here.
                font.Dispose();
                brush.Dispose();
                stringformat.Dispose();
            }
        }

        /// <summary>
        /// Computes tick pixels and a font size that fits. It divides by Amax - Amin, so InitAxis
        /// must have set a non-empty range first.
        /// </summary>
        public override void CalcGeometry(Graphics g)
        {
            if (DesignMode == true) return;
            offset0                     = 0;
            if (Coordinator == null)
            {
                if (Vertical)           xyScale = ClientRectangle.Height;
                else                    xyScale = ClientRectangle.Width;
            }
            else
            {
                if (Vertical)
                {
                    // Gap between the bottom of this control and the bottom of the coordinator,
                    // assuming both share a parent. Example: labels at Top 10 with height 200 and
                    // a diagram at Top 20 with height 170 give 210 - 190 = 20. The Amin tick then
                    // lands at y = 180 here, which is the diagram's bottom edge at 190 in parent
                    // coordinates.
                    offset0             = Top + ClientRectangle.Height - Coordinator.Top - Coordinator.ClientRectangle.Height;
                    xyScale             = Coordinator.ClientRectangle.Height;
                }
                else
                {
                    // Example: labels at Left 0 and a 300-pixel diagram at Left 40 put the ticks
                    // from x = 40 to x = 340.
                    offset0             = Coordinator.Left - Left;
                    xyScale             = Coordinator.ClientRectangle.Width;
                }
            }
            // Pixels per axis unit. A range of 0..100 over 300 pixels gives 3, so the tick for 20
            // sits 60 pixels from the axis start.
            double scaleXY              = xyScale / (Amax - Amin);
            if (iGridXY != null)
            {
                double A                = Amin;
                for (int j = 0; j < iGridXY.Length; j++)
                {
                    // Vertical ticks count upward from the bottom because screen y grows downward;
                    // horizontal ticks count right from offset0.
                    if (Vertical)       iGridXY[j] = ClientRectangle.Height - offset0 - (int)((A - Amin) * scaleXY);
                    else                iGridXY[j] = offset0                          + (int)((A - Amin) * scaleXY);
                    A                  += dA;
                }
                // Without an offset, the Amin tick would be at y = Height, one row below the
                // client area, so it is moved onto the last visible row.
                if (Vertical && offset0 == 0) iGridXY[0]--;
            }

            // Starts from the configured size scaled by the height change. For example,
            // startHeight 150, Height 300 and StartFontHeight 12 give 24. The result is never
            // below 3, and it then shrinks one pixel at a time until the labels fit.
            double scaleF               = (double)Height / (double)startHeight;
            fontheight                  = Math.Max(3, (int)(scaleF * StartFontHeight));
            if (ss != null)
            { 
                int last                = 0;
                int labelsize           = 0;
                bool search             = true;
                if (Vertical)
                {
                    // Here enlarge being true means the font is still too large. The loop stops
                    // once the labels fit or the font reaches 3 pixels.
                    while (search && fontheight > 3)
                    {
                        bool enlarge    = false;
                        Font font       = new Font("Arial", fontheight, fontstyle, GraphicsUnit.Pixel);
                        foreach (string s in ss)
                        {
                            // Any label wider than the control forces a smaller font.
                            if (g.MeasureString(s, font).Width > Width) enlarge = true;
                        }
                        if (iGridXY != null && enlarge == false)
                        {
                            if (iGridXY.Length > 1)
                            {
                                // The font may be at most half the spacing of the first two ticks,
                                // so 30-pixel spacing allows 15. The first tick is the lower one,
                                // so the difference is positive.
                                if (fontheight > (iGridXY[0] - iGridXY[1]) / 2) enlarge = true;
                            }
                        }
                        font.Dispose();
                        if (enlarge) fontheight--;
                        else         search = false;
                    }
                }
                else
                {
                    // Room between the end of the axis and the right edge of this control,
                    // available for the right half of the last label.
                    int xy_space        = Width - xyScale - offset0;
                    while (search && fontheight > 3)
                    {
                        bool enlarge    = false;
                        Font font       = new Font("Arial", fontheight, fontstyle, GraphicsUnit.Pixel);
                        if (iGridXY != null && enlarge == false)
                        {
                            last        = 0;
                            for (int j = 0; j < ss.Length; j++)
                            {
                                // Each label is centered on its tick, so it spans from the tick
                                // minus half its width to the tick plus half its width. last holds
                                // the previous label's right end, and an overlap occurs when it
                                // passes the current label's left end.
                                labelsize = (int)g.MeasureString(ss[j], font).Width / 2;
                                if (last > iGridXY[j] - labelsize) enlarge = true;
                                last      = iGridXY[j] + labelsize;
                            }
                            if (labelsize > xy_space) enlarge = true;  //last label overlap the xy-diagram
                        }
                        // A font taller than the control is also too large.
                        if (fontheight > Height) enlarge = true;
                        font.Dispose();
                        if (enlarge) fontheight--;
                        else         search = false;
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode          = System.Windows.Forms.AutoScaleMode.None;
            this.Name                   = "Film_Labels";
            this.Size                   = new System.Drawing.Size(71, 150);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Shows a single value against an axis in one of three styles, selected by whichever Init
    /// method was called last. The axis limits are held both as given and in SI, and drawing uses
    /// only the SI copies.
    /// </summary>
    public class Film_Level : BaseUserControlFilm
    {
        public bool                          Vertical;
        public bool                          LeftTop;
        public bool                          showGrid = false;
        public bool                          showTrace = true;
        /// <summary>
        /// Set by setValue and cleared by the drawing methods; nothing is drawn for a value while
        /// this is false.
        /// </summary>
        public bool                          NewData = false;
        public bool                          ScaleLogarithmic = false;
        /// <summary>
        /// In the vertical bar, fills from the zero position ixy_0 to the value instead of from the
        /// axis start.
        /// </summary>
        public bool                          BarZeroBased = false;
        public bool                          ReversedScale = false;
        int                                  kind = 1;              //1 = bar, 0 = triangle, 2 = line
        /// <summary>
        /// Length of the trace mark drawn from the control edge at the value position.
        /// </summary>
        int                                  dTrace;
        int                                  offset0 = 0;
        int                                  xyScale = 0;
        /// <summary>
        /// Pixel position of the value zero along the axis, set by CalcGeometry. It may lie outside
        /// the control when zero is outside the range.
        /// </summary>
        int                                  ixy_0;
        /// <summary>
        /// Half the width of the triangle's base, in pixels.
        /// </summary>
        int                                  dHW = 0;
        int                                 [] iGridXY = null;
        /// <summary>
        /// Limits as passed in, possibly in the user's unit system; kept so that coordinated
        /// controls can copy them.
        /// </summary>
        public double                        Amin_;
        public double                        Amax_;
        public double                        dA_;
        /// <summary>
        /// SI copies of the limits; all pixel mapping and range checks use these.
        /// </summary>
        public double                        Amin_SI;
        public double                        Amax_SI;
        public double                        dA_SI;
        public double                        Abase_SI;
        public double                        scaleXY;
        /// <summary>
        /// Latest value from setValue. It is compared with the SI limits directly, or through log10
        /// when ScaleLogarithmic is set.
        /// </summary>
        public double							Value_SI;
        Color								 colorFill;
        Color                                colorTrace;
        /// <summary>
        /// Apex and two base corners. Only InitTrangle allocates this array, and CalcGeometry and
        /// drawLast write into it for the triangle kind.
        /// </summary>
        Point                               [] Triangle = null;
        Control                              Coordinator = null;
        private System.ComponentModel.IContainer components = null;

        public Film_Level()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Triangle marker style. It must be chosen before CalcGeometry for this kind because it
        /// allocates Triangle. It also turns the grid off.
        /// </summary>
        public void InitTrangle(bool Vertical, bool LeftTop, Color colorFill, Color colorTrace)
        {
            kind                        = 0;
            this.Vertical               = Vertical;
            this.LeftTop                = LeftTop;
            this.showGrid               = false;
            this.colorFill              = colorFill;
            this.colorTrace             = colorTrace;
            this.Triangle               = new Point[3];
        }

        /// <summary>
        /// Bar style; LeftTop keeps whatever value it already had.
        /// </summary>
        public void InitBar(bool Vertical, bool showGrid, bool BarZeroBased, Color colorFill)
        {
            kind                        = 1;
            this.Vertical               = Vertical;
            this.showGrid               = showGrid;
            this.colorFill              = colorFill;
            this.BarZeroBased           = BarZeroBased;
        }

        /// <summary>
        /// Line style: a thick line at the value, plus a trace spanning the control.
        /// </summary>
        public void InitValue(bool Vertical, bool showGrid, Color color, Color colorTrace)
        {
            kind                        = 2;
            this.Vertical               = Vertical;
            this.showGrid               = showGrid;
            this.colorFill              = color;
            this.colorTrace             = colorTrace;
        }

        public void setParams(bool showGrid, bool showTrace)
        {
            this.showGrid = showGrid;
            this.showTrace = showTrace;
        }

        /// <summary>
        /// Sizes the grid array from the SI range by the same rule as Film_Labels.InitAxis, so
        /// 0..50 step 10 gives 6 ticks.
        /// </summary>
        public void AfterInitAxis()
        {
            int nGrids                  = (int)Math.Floor((Amax_SI - Amin_SI) / dA_SI + 1e-9) + 1;
            if (iGridXY == null)         iGridXY = new int[nGrids];
            if (iGridXY.Length != nGrids)iGridXY = new int[nGrids];
            CalcGeometryBeforeDraw      = true;
        }

        /// <summary>
        /// In SI mode the values are taken as they are. Otherwise each limit is converted with
        /// SC_D.convert from the IP system, and the step uses the unit returned by UnitNr_Interval
        /// instead of numUnit. Also resets ScaleLogarithmic.
        /// </summary>
        public void InitAxis(double Amin, double Amax, double dA, UNITid numUnit)
        {
            Amin_                       = Amin;
            Amax_                       = Amax;
            dA_                         = dA;
            ScaleLogarithmic            = false;
            if (BranoRia.SC_D.SIunits())
            {
                Amin_SI                 = Amin;
                Amax_SI                 = Amax;
                dA_SI                   = dA;
            }
            else
            {
                Amin_SI                 = BranoRia.SC_D.convert(numUnit, Amin, TUnitSystem.usIP);
                Amax_SI                 = BranoRia.SC_D.convert(numUnit, Amax, TUnitSystem.usIP);
                dA_SI                   = BranoRia.SC_D.convert(BranoRia.SC_D.UnitNr_Interval(numUnit), dA, TUnitSystem.usIP);
            }
            AfterInitAxis();
        }

        /// <summary>
        /// Takes both sets of limits ready-made, as a coordinator provides them, without any
        /// conversion.
        /// </summary>
        public void InitAxis(double Amin, double Amax, double dA, double Amin_SI, double Amax_SI, double dA_SI)
        {
            Amin_                       = Amin;
            Amax_                       = Amax;
            dA_                         = dA;
            this.Amin_SI                = Amin_SI;
            this.Amax_SI                = Amax_SI;
            this.dA_SI                  = dA_SI;
            ScaleLogarithmic            = false;
            AfterInitAxis();
        }

        /// <summary>
        /// Sets the log flag after InitAxis, which would otherwise reset it to false. With a log
        /// scale the SI limits are decades, so 0..3 covers values from 1 to 1000.
        /// </summary>
        public void InitAxis(double Amin, double Amax, double dA, UNITid numUnit, bool ScaleLogarithmic)
        {
            InitAxis(Amin, Amax, dA, numUnit);
            this.ScaleLogarithmic = ScaleLogarithmic;
        }

        /// <summary>
        /// Takes the value in SI units; drawing happens in the next drawActual and drawLast.
        /// </summary>
        public void setValue(double Val)
        {
            Value_SI                    = Val;
            NewData                     = true;
        }

        /// <summary>
        /// Like Film_Labels.CoordinateWithControl, but copies both the display and the SI limits of
        /// the chosen axis.
        /// </summary>
        public void CoordinateWithControl(Control col, int kindAssignCoordinator)
        {
            Coordinator                 = col;
            if (Coordinator is Film_Diagram)
            {
                Film_Diagram f          = (Film_Diagram)Coordinator;
                if (Vertical)
                {
                  if (kindAssignCoordinator == 0) 
                         InitAxis(f.YAmin_, f.YAmax_, f.dYA_, f.YAmin_SI, f.YAmax_SI, f.dYA_SI);
                  else   InitAxis(f.YAmin_Right_, f.YAmax_Right_, f.dYA_Right_, f.YAmin_Right_SI, f.YAmax_Right_SI, f.dYA_Right_SI);
                }
                else  InitAxis(f.XAmin_, f.XAmax_, f.dXA_, f.XAmin_SI, f.XAmax_SI, f.dXA_SI);
            }
            else if (Coordinator is Film_Level)
            {
                Film_Level f            = (Film_Level)Coordinator;
                InitAxis(f.Amin_, f.Amax_, f.dA_, f.Amin_SI, f.Amax_SI, f.dA_SI);
                ScaleLogarithmic        = f.ScaleLogarithmic;
            }
        }

        /// <summary>
        /// Draws grid lines only when showGrid is set and the array exists. It draws one line per
        /// tick across the control, plus two lines along the axis: at the control's side edges when
        /// vertical, or at the axis start and end when horizontal.
        /// </summary>
        public override void drawBackGround(Graphics g)
        {
            if (showGrid)
            {
                if (iGridXY != null)
                {
                    if (Vertical)
                    {
                        for (int j = 0; j < iGridXY.Length; j++) 
                            g.DrawLine(Pens.Black, 0, iGridXY[j], ClientRectangle.Width, iGridXY[j]);
                        g.DrawLine(Pens.Black, 0, ClientRectangle.Height - offset0, 0, ClientRectangle.Height - offset0 - xyScale);
                        g.DrawLine(Pens.Black, ClientRectangle.Width-1, ClientRectangle.Height - offset0, ClientRectangle.Width-1, ClientRectangle.Height - offset0 - xyScale);
                    }
                    else
                    {
                        for (int j = 0; j < iGridXY.Length; j++) 
                            g.DrawLine(Pens.Black, iGridXY[j], 0, iGridXY[j], ClientRectangle.Height);
                        g.DrawLine(Pens.Black, offset0, 0, offset0, ClientRectangle.Height);
                        g.DrawLine(Pens.Black, offset0+xyScale, 0, offset0+xyScale, ClientRectangle.Height);
                    }
                }
            }
        }

        public override void drawActual(Graphics g)
        {
            if (NewData)
            {
                if (ScaleLogarithmic)
                {
                    // A log scale cannot show zero or negative values. The bar is erased and the
                    // grid redrawn, the other kinds draw nothing, and NewData is left for drawLast
                    // to clear.
                    if (Value_SI < 1e-50)
                    {
                        if (kind == 1)
                        {
                            g.Clear(Color.White);
                            drawBackGround(g);
                        }
                        return;
                    }
                }
                int indX;
                double vy               = Value_SI;
                if (ScaleLogarithmic == true)
                {
                    vy                  = Math.Log10(Value_SI);
                }
                // Out of range: the triangle and line draw nothing. A bar above the maximum is
                // clamped to a full bar, and one below the minimum leaves the previous drawing as
                // it is.
                if (vy > Amax_SI || vy < Amin_SI)
                {
                    if (kind == 0 || kind == 2)
                        return;
                    else if (kind == 1)
                    {
                        if (vy > Amax_SI) vy = Amax_SI;
                        else return;
                    }
                }
                // Distance in pixels from the axis start. With Amin_SI 0, scaleXY 2 and a value of
                // 30 it is 60, so vertically indX is Height - offset0 - 60.
                int yytrace             = (int)((vy - Amin_SI) * scaleXY);
                if (Vertical)           indX = ClientRectangle.Height - offset0 - yytrace;
                else                    indX = offset0 + yytrace;

                // Short mark at the value: drawn from the right or bottom edge when LeftTop is
                // set, otherwise from the left or top edge.
                if ((kind == 0 || kind == 2) && showTrace == true)
                {
                    Pen penTrace        = new Pen(colorTrace);
                    if (Vertical)
                    {
                        if(LeftTop)     g.DrawLine(penTrace,  ClientRectangle.Width, indX,  ClientRectangle.Width - dTrace, indX);
                        else            g.DrawLine(penTrace,  0, indX,  dTrace, indX);
                    }
                    else
                    {
                        if (LeftTop)    g.DrawLine(penTrace, indX, ClientRectangle.Height, indX, ClientRectangle.Height - dTrace);
                        else            g.DrawLine(penTrace, indX, 0, indX, dTrace);
                    }
                    penTrace.Dispose();
                }

                if (kind == 1)
                {
                    g.Clear(Color.White);
                    SolidBrush br       = new SolidBrush(colorFill); 
                    if (Vertical)
                    {
                        // Zero-based bars grow from ixy_0 toward the value in either direction.
                        // With ixy_0 at 100, indX 60 fills y 60..100, while indX 130 fills y
                        // 100..130.
                        if (BarZeroBased)
                        {
                            if (ixy_0 > indX)
                                         g.FillRectangle(br, 0, indX, ClientRectangle.Width, ixy_0 - indX);
                            else         g.FillRectangle(br, 0, ixy_0, ClientRectangle.Width, indX - ixy_0);
                        }
                        else             g.FillRectangle(br, 0, indX, ClientRectangle.Width, yytrace);
                    }
                    else
                    {
                        // Horizontal bars always start at the axis start, offset0.
                        g.FillRectangle(br, offset0, 0, yytrace, ClientRectangle.Height);
                    }
                    br.Dispose();
                    // The grid is redrawn over the bar because the Clear above erased it.
                    drawBackGround(g);
                }
                // Only the bar resets NewData here. The triangle and line leave it set, so
                // drawLast, which acts only while it is set, draws their marker.
                if(kind == 1)      NewData = false;
            }
        }

        public override void drawLast(Graphics g)
        {
            if (NewData)
            {
                if (kind == 0 || kind == 2)
                {
                    // As in drawActual, a log scale compares log10 of the value with the limits.
                    double vy = ScaleLogarithmic ? Math.Log10(Value_SI) : Value_SI;
                    // The limits are inclusive. For a zero or negative value on a log scale, Log10
                    // gives -Infinity or NaN, which fails this test, so nothing is drawn.
                    if (vy <= Amax_SI && vy >= Amin_SI)
                    {
                        int indX;
                        if (Vertical)    indX = ClientRectangle.Height - offset0
                                                - (int)((vy - Amin_SI) * scaleXY);
                        else             indX = offset0 + (int)((vy - Amin_SI) * scaleXY);

                        if (kind == 0)
                        {
                            SolidBrush br = new SolidBrush(colorFill);
                            // The apex and base positions across the control come from
                            // CalcGeometry. Only the coordinate along the axis is set here, giving
                            // an isosceles triangle 2 × dHW wide centered on the value.
                            if (Vertical) { Triangle[0].Y = indX; Triangle[1].Y = indX + dHW; Triangle[2].Y = indX - dHW; }
                            else          { Triangle[0].X = indX; Triangle[1].X = indX + dHW; Triangle[2].X = indX - dHW; }
                            g.FillPolygon(br, Triangle);
                            br.Dispose();
                        }
                        else
                        {
                            // The line kind draws a 3-pixel line across the whole control, then
                            // redraws the grid over it.
                            Pen pen = new Pen(colorFill, 3);
                            if (Vertical) g.DrawLine(pen, 0, indX, Width, indX);
                            else          g.DrawLine(pen, indX, 0, indX, Height);
                            drawBackGround(g);
                        }
                    }
                }
                // Cleared for every kind, including bar values that drawActual skipped.
                NewData = false;
            }
        }

        /// <summary>
        /// Uses the same offset and scale rules as Film_Labels.CalcGeometry but in SI units, and
        /// also sets the marker sizes and the zero position.
        /// </summary>
        public override void CalcGeometry(Graphics g)
        {
            if (DesignMode == true) return;
            offset0                     = 0;
            if (Coordinator == null)
            {
                if (Vertical)           xyScale = ClientRectangle.Height;
                else                    xyScale = ClientRectangle.Width;
            }
            else
            {
                if (Vertical)
                {
                    offset0             = Top + ClientRectangle.Height - Coordinator.Top - Coordinator.ClientRectangle.Height;
                    xyScale             = Coordinator.ClientRectangle.Height;
                }
                else
                {
                    offset0             = Coordinator.Left - Left;
                    xyScale             = Coordinator.ClientRectangle.Width;
                }
            }
     
            if (kind == 0)
            {
                if (Vertical)
                {
                    // At least 3 pixels each; a 40-pixel-wide control gives dHW 10 and dTrace 8.
                    dHW                 = Math.Max((int)(0.25 * ClientRectangle.Width), 3);
                    dTrace              = Math.Max((int)(0.2 * ClientRectangle.Width), 3);
                    // With LeftTop the apex is on the right edge and the base on the left;
                    // otherwise the reverse.
                    if (LeftTop)        {  Triangle[0].X = ClientRectangle.Width; Triangle[1].X = 0;  Triangle[2].X = 0; }
                    else                {  Triangle[0].X = 0;  Triangle[1].X = ClientRectangle.Width; Triangle[2].X = ClientRectangle.Width; }
                }
                else
                {
                     dHW                    = Math.Min((int)(0.25 * ClientRectangle.Height), 3);
                     dTrace = Math.Min((int)(0.2 * ClientRectangle.Height), 3);
                     // The same orientation rule across the height: with LeftTop the apex is on
                     // the bottom edge.
                     if (LeftTop)   { Triangle[0].Y = ClientRectangle.Height; Triangle[1].Y = 0;  Triangle[2].Y = 0; }
                     else           { Triangle[0].Y = 0;  Triangle[1].Y = ClientRectangle.Height; Triangle[2].Y = ClientRectangle.Height; }
                }
            }
            else if (kind == 2)
            {
                // The line kind has no triangle, and its trace spans the whole control.
                dHW                     = 0;
                if (Vertical)
                {
                    dTrace              = ClientRectangle.Width;
                }
                else
                {
                    dTrace              = ClientRectangle.Height;
                }
            }

            // Pixels per SI unit; Amax_SI must exceed Amin_SI.
            scaleXY                     = xyScale / (Amax_SI - Amin_SI);
            if (iGridXY != null)
            {
                double A                = Amin_SI;
                for (int j = 0; j < iGridXY.Length; j++)
                {
                    if (Vertical)       iGridXY[j] = ClientRectangle.Height - offset0 - (int)((A - Amin_SI) * scaleXY);
                    else                iGridXY[j] = offset0 + (int)((A - Amin_SI) * scaleXY);
                    A                  += dA_SI;
                } 
                if (Vertical && offset0 == 0) iGridXY[0]--;
            }

            // Position of the value 0. A range of -50..50 over 200 pixels gives scale 2 and y0
            // 100, so with no offset ixy_0 = 100 vertically. On a log scale this is the position
            // where log10 = 0, that is, the value 1.
            int y0                      = (int)(-Amin_SI * scaleXY);
            if (Vertical) ixy_0         = ClientRectangle.Height - offset0 - y0; 
            else          ixy_0         = offset0 + y0; 

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode          = System.Windows.Forms.AutoScaleMode.None;
            this.Name                   = "Film_Level";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Dialog base that remembers its initial size and, on each resize, passes its scale factors to
    /// every direct child of type BaseUserControlFilm. Nested controls are not visited.
    /// </summary>
    public class Form_BaseFilm : RS_Forms.Form_BaseIntDialog
    {
        public int       startWidth = 0;
        public int       startHeight = 0;
        public bool      keepProportions = false;
        public bool      calcGeometryBeforeDraw = true;
        /// <summary>
        /// Current size divided by the start size, per direction.
        /// </summary>
        public double    scaleX = 1;
        public double    scaleY = 1;
        private System.ComponentModel.IContainer components = null;

        public Form_BaseFilm()
        {
            InitializeComponent();
        }

        public virtual void addAdditionalFilObjects(object aviForm) { }

        /// <summary>
        /// Must run before any resize, because OnSizeChanged divides by the sizes recorded here.
        /// </summary>
        protected  void getStartPosition()  // for inherit classes must don't override
        {
            startWidth = Size.Width;
            startHeight = Size.Height;
            foreach (Control col in Controls)
            {
                if (col is BaseUserControlFilm) (col as BaseUserControlFilm).getStartPosition();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
           if (DesignMode == false)
            {
                // While startWidth is still 0, the double division gives infinity rather than an
                // exception.
                scaleX = (double)Width / (double)startWidth;
                scaleY = (double)Height / (double)startHeight;
                if (keepProportions)
                {
                    // Uses the smaller factor for both directions, so a form 2 times wider and 1.5
                    // times taller scales by 1.5 each way and children keep their aspect ratio.
                    double s = Math.Min(scaleX, scaleY);
                    scaleX = s;
                    scaleY = s;
                }
                calcGeometryBeforeDraw = true;
                foreach (Control col in Controls)
                {
                    if (col is BaseUserControlFilm) (col as BaseUserControlFilm).ScaleNew(scaleX, scaleY);
                }
            }
            // Base handling runs after the children have been rescaled.
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Flags each direct child to recompute its geometry; with coRefresh, the form is also
        /// repainted at once through Refresh.
        /// </summary>
        public void AfterNewData(bool coRefresh)
        {
            foreach (Control col in Controls)
            {
                if (col is BaseUserControlFilm)
                {
                    BaseUserControlFilm f = (BaseUserControlFilm)col;
                    f.CalcGeometryBeforeDraw = true;
                }
            }
            if (coRefresh) Refresh();
        }

        /// <summary>
        /// Empty hook for derived forms that display data for a step.
        /// </summary>
        public virtual void TakeDataAndDisplayFilm(int indexStep, double ActWJD, int ActDayWeek, double ProgressPercent) { }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor     = System.Drawing.Color.White;
            this.ClientSize    = new System.Drawing.Size(477, 312);
            this.Name          = "Form_BaseFilm";
            this.ResumeLayout(false);
        }
    }
}
