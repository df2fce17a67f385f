/*
 * Draws one of several chart kinds, selected by the integer type: bars (1 or 2, side by side or
 * stacked, vertical or horizontal), a pie (3), a disc of coloured ring sectors (5) and a closed
 * 16-point polar line (6). Each constructor first calls init, which copies the value, label and
 * colour arrays and sizes the chart. The bar constructor then fixes the axis range and scale, and
 * the pie constructor precomputes label positions. Draw dispatches on type. Colour gradients
 * depend on shared state: prepareScaledColor must run before getScaledColor, because it stores the
 * base colour and per-step increments.
 */
using System;
using System.Drawing;
using BranoRia;

namespace RS_Output
{
    public class Output_Chart : Output_Base
    {
        #region Defs
        public bool coLeftSideAxis = true;
        public bool coFullGridHorizontal = false;           // full grid
        public bool coAddPercentPIE = false;
        public bool coUnitBottom = false;
        public bool coUnitLeft = false;
        public bool coDrawOneCentrText = false;
        /// <summary>
        /// NaN means no limit line is drawn. Otherwise DrawBarChart draws a line at this value, but
        /// only if it lies inside Amin..Amax.
        /// </summary>
        public double ValLimit = double.NaN;
        /// <summary>
        /// Baseline the bars grow from. The bar constructor raises it to Amin when the axis starts
        /// above it.
        /// </summary>
        public double ValZero = 0.0;
        public double dxText = 0.0;
        /// <summary>
        /// Fraction of each dBarSpace slot that the bars fill. init overwrites it for side-by-side
        /// charts that have values.
        /// </summary>
        public double partSpaceBartWidth = 0.4;
        public double xLegend = 0.1;
        public double yLegend = 0.1;
        public double dyLegend = 0.55;
        public double widthBarLegend = 0.25;
        /// <summary>
        /// Swatch height as a fraction of dyLegend, which is the vertical step between legend
        /// entries.
        /// </summary>
        public double partHeightLegend = 0.8;
        public double lineThicknessValueLimit = 0.05;
        /// <summary>
        /// Drawn next to the limit line, and only in horizontal bar charts.
        /// </summary>
        public string sTextLeftTopLimit= "";
        public string sTextRightTopLimit = "";
        public string sTextTop= "";
        public string sTextBottom = "";
        /// <summary>
        /// A non-empty value makes DrawLegend draw a sample limit line with this caption below the
        /// chart.
        /// </summary>
        public string sTextValueLimit = "";
        public enumFont enfont = enumFont.f25A;
        public Brush defaultFontBrush = Brushes.Black;
        public Brush defaultFontBrushColumns = Brushes.Black;
        public Brush BrushValueLimit = Brushes.Black;

        int type;
        Color[][] colors;
        Color colorBase;
        /// <summary>
        /// scale converts value units to drawing units. DrawWindRainAnalyse also overwrites it with
        /// its own radius-per-value factor.
        /// </summary>
        double dBarSpace, Amin, Amax, dA, scale, dYTick;
        double barThickness, spaceLeftRight;
        /// <summary>
        /// Per-step colour increments that prepareScaledColor stores and getScaledColor adds to
        /// colorBase.
        /// </summary>
        double dColorR, dColorG, dColorB;
        double[][] vals = null;
        string[][] ss = null;
        string[] ssLegend = null;
        Color[] colorsLegend = null;
        int maxCountSubVals;
        /// <summary>
        /// One row per pie slice. Columns 0 and 1 hold the point on the rim at the slice's
        /// mid-angle, and columns 2 and 3 hold the label anchor 0.1 further out. All are relative
        /// to the chart's top-left corner.
        /// </summary>
        double[,] XYtextPie = null;
        /// <summary>
        /// In degrees. With y growing downward, -90 is the top of the pie and slices proceed
        /// clockwise.
        /// </summary>
        double startAnglePie = -90;
        UNITid idUnit;
        int countVals = 0, countStrings = 0, countColors = 0;
        bool coSideBySide = true, coVertical;
        #endregion

        /// <summary>
        /// Copies the arrays element by element, so later changes to the caller's arrays do not
        /// affect the chart. It also sets position, Width and Height, and the tick length dYTick.
        /// </summary>
        public void init(int type, bool coSideBySide, bool coVertical,
                                   double X, double Y, double HeightWidth, double dBarSpace,
                                   UNITid idUnit_, double[][] vals_, string[][] ss_, Color[][] colors_)
        {
            this.type = type;
            this.coVertical = coVertical;
            this.coSideBySide = coSideBySide;
            this.X = X; XGlob = X;
            this.Y = Y; 
            dYTop = 0;
            this.dBarSpace = dBarSpace;

            idUnit = idUnit_;

            // Starts at 1 so the bar-thickness division in DrawBarChart never divides by zero,
            // even when no values are given.
            maxCountSubVals = 1;
            int ix;
            if (vals_ != null)
            {
                countVals = vals_.Length;
                vals = new double[countVals][];
                for (int j = 0; j < countVals; j++)
                {
                    ix = vals_[j].Length;
                    vals[j] = new double[ix];
                    for (int k = 0; k < ix; k++)
                    {
                        vals[j][k] = vals_[j][k];
                    }
                    // Tracks the longest row. Side-by-side layout reserves room for this many bars
                    // in every slot.
                    if (ix > maxCountSubVals) maxCountSubVals = ix;
                }
                if (coSideBySide)
                {
                    // More bars per slot fill more of it. Examples: 1 gives 0.4, 2 gives 0.7, and
                    // 3 would give 1.0, which is clamped to 0.95.
                    partSpaceBartWidth = 0.1 + 0.3 * maxCountSubVals;
                    if (partSpaceBartWidth > 0.95) partSpaceBartWidth = 0.95;
                }
            }
            if (ss_ != null)
            {
                countStrings = ss_.Length;
                ss = new string[countStrings][];
                for (int j = 0; j < countStrings; j++)
                {
                    ix = ss_[j].Length;
                    ss[j] = new string[ix];
                    for (int k = 0; k < ix; k++) ss[j][k] = ss_[j][k];
                }
            }
            if (colors_ == null)
            {
                // With no colours given, there is one row whose two entries are both SteelBlue, so
                // any gradient built from it is uniform.
                colors = new Color[1][];
                colors[0] = new Color[2];
                colors[0][0] = Color.SteelBlue; colors[0][1] = Color.SteelBlue;
                countColors = 2;
            }
            else
            {
                countColors = colors_.Length;
                colors = new Color[countColors][];
                for (int j = 0; j < countColors; j++)
                {
                    ix = colors_[j].Length;
                    colors[j] = new Color[ix];
                    for (int k = 0; k < ix; k++) colors[j][k] = colors_[j][k];
                }
            }
            // Pie and the two circular charts are square. Bar charts get one dBarSpace slot per
            // row along the category axis, e.g. 5 rows at 0.8 gives a length of 4.
            if (type == 3 || type == 5 || type == 6)
            {
                Height = HeightWidth; Width = HeightWidth;
            }
            else
            {
                if (coVertical)
                {
                    Height = HeightWidth; Width = countVals * dBarSpace;
                }
                else
                {
                    Width = HeightWidth; Height = countVals * dBarSpace;
                }
            }
            // The tick length is 6% of the slot, capped at 0.1. For example, dBarSpace 1 gives
            // 0.06 and dBarSpace 2 gives 0.1. The circular constructors pass 0, so their ticks are
            // 0.
            dYTick = 0.06 * dBarSpace;
            if (dYTick > 0.1) dYTick = 0.1;
        }

        public void setLegend(string[] ssLegend, Color[] colorsLegend)
        {
            // Cloned so that the caller can reuse its arrays afterwards.
            this.ssLegend = (string[])ssLegend.Clone();
            this.colorsLegend = (Color[])colorsLegend.Clone();
        }

        /// <summary>
        /// Sets up a linear blend from color1 towards color2 in countColors steps. Because indexes
        /// run 0..countColors-1, the last index stops one step short of color2. Example: red 0 to
        /// 100 over 4 steps gives a step of 25, so indexes 0..3 give 0, 25, 50 and 75.
        /// </summary>
        private void prepareScaledColor(Color color1, Color color2, int countColors)
        {
            colorBase = color1;
            dColorR = ((double)color2.R - color1.R) / countColors;
            dColorG = ((double)color2.G - color1.G) / countColors;
            dColorB = ((double)color2.B - color1.B) / countColors;
        }
        /// <summary>
        /// Valid only after prepareScaledColor. Each channel is truncated to an int.
        /// </summary>
        private Color getScaledColor(int indexColor)
        {
            return Color.FromArgb(255,
                                     (int)(colorBase.R + indexColor * dColorR),
                                     (int)(colorBase.G + indexColor * dColorG),
                                     (int)(colorBase.B + indexColor * dColorB));
        }

        /// <summary>
        /// Sets the chart's default font brush, draws the chart for the current type, then restores
        /// the drawer's default brush. A type not listed here draws nothing.
        /// </summary>
        public override void Draw(C_Draw drawer)
        {
            drawer.setFontBrush(defaultFontBrush);

            if (type == 1 || type == 2) DrawBarChart(drawer);
            else if (type == 3) DrawPieChart(drawer);
            else if (type == 5) DrawRadiationAnalyse(drawer);
            else if (type == 6) DrawWindRainAnalyse(drawer);
            drawer.setdefaultFontBrush();
        }

        /// <summary>
        /// Draws a white-backed box of colour swatches with their labels, followed by the optional
        /// limit-line sample. Bar charts call it last, so it paints over the chart.
        /// </summary>
        public void DrawLegend(C_Draw drawer)
        {
            if (ssLegend != null)
            {
                int ix = ssLegend.Length;
                int ix2 = colorsLegend.Length;
                // When there are fewer legend colours than labels, the swatches blend from the
                // first colour to the last across all labels instead of indexing the array.
                bool coPreScale = ix2 < ix;
                if (ix > 0)
                {
                    Color color;
                    // wLegend is the box height: (count-1) steps plus one swatch height. Example:
                    // 3 entries with dyLegend 0.55 and a part of 0.8 give 1.1 + 0.44 = 1.54.
                    double hLegend = partHeightLegend, wLegend2, dy, wLegend = (ix - 1) * dyLegend + hLegend * dyLegend, hLegend2 = hLegend * dyLegend, w = 0.0, w2 = 0.0;
                    double dyAct = yLegend, X = xLegend;
                    // Charts narrower than 8 get the legend placed just to their right, not at
                    // xLegend.
                    if (Width < 8) X = Width + 0.1;
                    for (int j = 0; j < ix; j++)
                    {
                        // The widest label plus the swatch width sets the box width.
                        w2 = drawer.TextWidth_cm(ssLegend[j], enfont);
                        if (w2 > w) w = w2;
                    }
                    w += widthBarLegend;
                    drawer.FillRectangle(XGlob + X, YGlob + yLegend, w, wLegend, Brushes.White);
                    if (coPreScale)
                        prepareScaledColor(colorsLegend[0], colorsLegend[ix2 - 1], ix);
                    for (int j = 0; j < ix; j++)
                    {
                        if (coPreScale) color = getScaledColor(j);
                        else color = colorsLegend[j];
                        drawer.FillRectangle(X + XGlob, YGlob + dyAct, widthBarLegend, hLegend2, color);
                        // Placed just right of the swatch and centred on its height, with a small
                        // 0.025 downward nudge.
                        drawer.Text(XGlob + X + widthBarLegend, YGlob + dyAct + 0.5 * hLegend2 + 0.025, 0, ssLegend[j], 0, 1, enfont);
                        dyAct += dyLegend;
                    }
                }
            }
            if (sTextValueLimit != "")
            {
                Pen pen = new Pen(BrushValueLimit, (float)drawer.iXY(lineThicknessValueLimit));
                // Sits 0.6 below the bottom edge of the chart.
                double dyLimit = YGlob + Height + 0.6;
                drawer.Line(XGlob + 0.2, dyLimit, XGlob + 0.75, dyLimit, pen);
                drawer.Text(XGlob + 0.8, dyLimit, 0, sTextValueLimit, 0, 1, enfont: enumFont.f20A);
                pen.Dispose();
            }
        }

        public override void ExportExcel(ref int nrRow, ref int nrCol)
        {
        }

        /// <summary>
        /// Does anything only when SC_Output.coASPOSE is set. In that case the chart object itself
        /// is handed to SC_Output.addObjectInBox.
        /// </summary>
        public override void ExportWord()
        {
            if (SC_Output.coASPOSE)
            {
                SC_Output.addObjectInBox(this);
            }
        }

        #region BarChart
        /// <summary>
        /// Bar-chart constructor. Any coUnitBottom or coUnitLeft value must be set after
        /// construction, because this constructor overwrites both.
        /// </summary>
        public Output_Chart(int type, bool coSideBySide, bool coVertical,
                                   double X, double Y, double WidthHeight, double dBarSpace,
                                   UNITid idUnit, double Amin_, double Amax_, double dA_, double[][] vals_, string[][] ss_, Color[][] colors_)
        {
            init(type: type,
                 coSideBySide: coSideBySide,
                 coVertical: coVertical,
                 X: X,
                 Y: Y,
                 HeightWidth: WidthHeight,
                 dBarSpace: dBarSpace,
                 idUnit_: idUnit,
                 vals_: vals_,
                 ss_: ss_,
                 colors_: colors_);
            Amin = Amin_; Amax = Amax_; dA = dA_;
            // Raises the baseline when the axis starts above it. For example, Amin 10 makes bars
            // start at 10, not 0.
            if (!double.IsNaN(ValZero))
            {
                if (Amin > ValZero) ValZero = Amin;
            }
            // An empty or inverted range is replaced by Amin..Amin+4 with a step of 1.
            if (Amin >= Amax)
            {
                Amax = Amin + 4; dA = 1;
            }
            // A non-positive step becomes a quarter of the range, which gives five gridlines
            // including both ends.
            if (dA <= 0) dA = (Amax - Amin) / 4;
            if (coVertical)
            {
                // Example: Height 5 over the range 0..100 gives 0.05 drawing units per value unit.
                scale = Height / (Amax - Amin);
                // The unit caption goes beside the value axis: on the left for vertical bars, and
                // below for horizontal bars.
                coUnitBottom = false;
                coUnitLeft = true;
            }
            else
            {
                scale = Width / (Amax - Amin);
                coUnitBottom = true;
                coUnitLeft = false;
            }
        }

        /// <summary>
        /// Draws the axis lines, a tick and label for each value step, category ticks at the slot
        /// boundaries, an optional top caption, and the unit caption.
        /// </summary>
        public void DrawBarChartGrid(C_Draw drawer)
        {
            double A = Amin;
            double tmp, tmp2, dyAct;
            // The 1% allowance keeps the last tick at Amax from being lost to rounding when dA is
            // added repeatedly.
            double Aend = Amax * 1.01;
            double w, wK = 0;
            string buf;
            Pen pen = new Pen(Brushes.Gray, (float)drawer.iXY(0.02));
            if (coVertical)
            {
                drawer.Line(XGlob, YGlob, XGlob, YGlob + Height, pen);
                drawer.Line(XGlob, YGlob + Height, XGlob + Width, YGlob + Height, pen);
            }
            else
                drawer.Line(XGlob, YGlob + Height, XGlob + Width, YGlob + Height, pen);
            while (A <= Aend)
            {
                // tmp is the distance of value A from the axis origin, in drawing units.
                tmp = (A - Amin) * scale;
                // The value is passed through SC_D.ConvertToIPifNecessary for idUnit before
                // formatting. "#0.##" shows at most two decimals, e.g. 2.5 becomes "2.5" and 3
                // becomes "3".
                tmp2 = SC_D.ConvertToIPifNecessary(A, idUnit);
                buf = tmp2.ToString("#0.##");
                if (coVertical)
                {
                    // Screen y grows downward, so values are measured up from the bottom edge.
                    dyAct = YGlob + Height - tmp;
                    if (coFullGridHorizontal) drawer.Line(XGlob - dYTick, dyAct, XGlob + Width, dyAct, pen);
                    else drawer.Line(XGlob, dyAct, XGlob - dYTick, dyAct, pen);
                    drawer.Text(XGlob - dYTick, dyAct, 0, buf, 2, 1, enfont: enfont);
                    // Records the widest tick label so the vertical unit caption can be placed to
                    // its left.
                    w = drawer.TextWidth_cm(buf);
                    if (w > wK) wK = w;
                }
                else
                {
                    drawer.Line(XGlob + tmp, YGlob, XGlob + tmp, YGlob + Height + dYTick, pen);
                    drawer.Text(XGlob + tmp, YGlob + Height + dYTick, 0, buf, 1, 0, enfont: enfont);
                }

                A += dA;
            }
            dyAct = 0;
            // One tick at the start of each slot, spaced dBarSpace apart. The closing tick at the
            // far end is drawn after the loop.
            for (int j = 0; j < countVals; j++)
            {
                if (coVertical) { drawer.Line(XGlob + dyAct, YGlob + Height, XGlob + dyAct, YGlob + Height + dYTick, pen); }
                else
                {
                    if (coLeftSideAxis)
                    {
                        drawer.Line(XGlob - dYTick, YGlob + dyAct, XGlob, YGlob + dyAct, pen);
                    }
                    else
                    {
                        drawer.Line(XGlob + Width, YGlob + dyAct, XGlob + Width + dYTick, YGlob + dyAct, pen);
                    }
                }
                dyAct += dBarSpace;
            }
            if (coVertical)
            {
                if (coFullGridHorizontal) drawer.Line(XGlob + Width, YGlob, XGlob + Width, YGlob + Height + dYTick, pen);
                else drawer.Line(XGlob + Width, YGlob + Height, XGlob + Width, YGlob + Height + dYTick, pen);
            }
            else
            {
                if (coLeftSideAxis) drawer.Line(XGlob - dYTick, YGlob + Height, XGlob, YGlob + Height, pen);
                else drawer.Line(XGlob + Width, YGlob + Height, XGlob + Width + dYTick, YGlob + Height, pen);
            }
            pen.Dispose();
            if (sTextTop != "")
            {
                drawer.Text(XGlob + 0.5 * Width, YGlob - 0.1, 0, sTextTop, 1, 2, enfont: enfont);
            }
            if (coUnitBottom)
            {
                if (idUnit != UNITid.iNo)
                {
                    drawer.Text(XGlob + 0.5 * Width, YGlob + Height + 0.35, 0, SC_D.sUnit(idUnit, true), 1, 0, enfont: enfont);
                }
            }
            if (coUnitLeft)
            {
                // Unit caption offset: the widest label plus 0.5. If there are no meaningful
                // labels, a fixed 1 is used.
                if (wK > 0.1) wK += 0.5; else wK = 1;
                if (idUnit != UNITid.iNo)
                {
                    drawer.Text_VrticalUpward(XGlob - wK, YGlob + 0.5 * Height, 0, SC_D.sUnit(idUnit, true), enfont: enfont);
                }
            }
        }

        /// <summary>
        /// Draws the grid first, then each row's bars, then the limit line, the zero line and the
        /// legend. In side-by-side mode each value is its own bar from the baseline. Otherwise a
        /// row's values stack, with positive and negative segments stacking separately.
        /// </summary>
        public void DrawBarChart(C_Draw drawer)
        {
            // The baseline's distance from the axis origin. Every row's stacks start here.
            double tmpVal0 = (ValZero - Amin) * scale;
            double A, tmp, tmp2;
            double Apart;
            int ix, j2, ix2;
            int indexC = 0;
            bool coPreScale = true;
            bool val2AxLimit, val2AxLimitInn;
            Pen pen = new Pen(Brushes.LightGray, (float)drawer.iXY(0.02));


            if (coSideBySide)
            {                        //#for one point several vals
                // Example: dBarSpace 1 with 2 sub-values gives partSpaceBartWidth 0.7, thickness
                // 0.35 and a margin of 0.15 on each side.
                barThickness = partSpaceBartWidth * dBarSpace / maxCountSubVals;
                spaceLeftRight = 0.5 * (dBarSpace - barThickness * maxCountSubVals);
            }
            else
            {
                barThickness = partSpaceBartWidth * dBarSpace;
                spaceLeftRight = 0.5 * (dBarSpace - barThickness);
            }
            // Drawn before the bars so the bars paint over the gridlines.
            DrawBarChartGrid(drawer);
            double xo, y, y1, yo = 0, yoBef, YBuf, dxBuf = 0, dyBuf = 0, hText;
            Color tmpColor;
            string sBuf;

            int leftAlign = 0;
            // Alignment code 2 for labels on the left of the axis, 0 for labels on the right.
            if (coLeftSideAxis) leftAlign = 2;
            else leftAlign = 0;
            hText = drawer.TextHeight_cm("Ay", enfont);
            for (int ix1 = 0; ix1 < countVals; ix1++)
            {
                yoBef = 0;
                xo = spaceLeftRight;
                // A grows the negative stack and tmp grows the positive stack. yoBef keeps the
                // start of the last drawn segment for its label box.
                A = tmpVal0;
                tmp = tmpVal0;
                sBuf = "";
                ix = vals[ix1].Length;
                // Centres a short row within its slot. Example: with a maximum of 3 and a row of
                // 1, the bar shifts by one bar thickness.
                if (coSideBySide && ix < maxCountSubVals)
                {
                    xo += 0.5 * barThickness * (maxCountSubVals - ix);
                }
                // Rows beyond the colour list reuse the last row's colours.
                if (ix1 < countColors)
                {
                    indexC = ix1;
                }
                ix2 = colors[indexC].Length;
                // When the row has fewer colours than values, a gradient spans maxCountSubVals
                // steps from the row's first colour to its last.
                coPreScale = ix2 < ix;
                if (coPreScale)
                    prepareScaledColor(colors[indexC][0], colors[indexC][ix2 - 1], maxCountSubVals);
                for (j2 = 0; j2 < ix; j2++)
                {
                    if (coPreScale) tmpColor = getScaledColor(j2);
                    else tmpColor = colors[indexC][j2];

                    tmp2 = vals[ix1][j2];

                    // Values outside the axis range are clamped. In horizontal side-by-side mode,
                    // a 0.05-wide mark just outside the axis shows that a bar was clipped.
                    val2AxLimit = tmp2 > Amax;
                    val2AxLimitInn = tmp2 < Amin;
                    if (val2AxLimit) tmp2 = Amax;
                    if (val2AxLimitInn) tmp2 = Amin;
                    // Signed bar length measured from the baseline, not from Amin.
                    y = (tmp2 - ValZero) * scale;
                    if (coSideBySide)
                    {
                        if (coVertical)
                        {
                            if (y > 0) drawer.FillRectangle(XGlob + yo + xo, YGlob + Height - A - y, barThickness, y, tmpColor);
                            else drawer.FillRectangle(XGlob + yo + xo, YGlob + Height - A, barThickness, -y, tmpColor);
                        }
                        else
                        {
                            if (y > 0) drawer.FillRectangle(XGlob + A, YGlob + yo + xo, y, barThickness, tmpColor);
                            else drawer.FillRectangle(XGlob + A + y, YGlob + yo + xo, -y, barThickness, tmpColor);
                            if (val2AxLimit)
                                drawer.FillRectangle(XGlob + Width + 0.035, YGlob + yo + xo, 0.05, barThickness, tmpColor);
                            if (val2AxLimitInn)
                                drawer.FillRectangle(XGlob - (0.035 + 0.05), YGlob + yo + xo, 0.05, barThickness, tmpColor);
                        }
                        if (countStrings > ix1)
                        {
                            ix2 = ss[ix1].Length;
                            if (j2 < ix2)
                            {
                                if (coVertical)
                                {
                                    tmp2 = drawer.TextWidth_cm(ss[ix1][j2], enfont);
                                    // A single label, or coDrawOneCentrText, centres the rotated
                                    // text under the whole slot. Otherwise each label sits under
                                    // its own bar.
                                    if (ix2 == 1 || coDrawOneCentrText)
                                        drawer.Text_VrticalUpward(XGlob + yo + 0.5 * dBarSpace - 0.5 * hText, YGlob + Height + 0.5 * tmp2 + 0.05, 0, ss[ix1][j2], enfont: enfont);
                                    else
                                        drawer.Text_VrticalUpward(XGlob + yo + xo + 0.5 * barThickness - 0.5 * hText, YGlob + Height + 0.5 * tmp2, 0, ss[ix1][j2], enfont: enfont);
                                }
                                else
                                {
                                    if (coLeftSideAxis)
                                        drawer.Text(XGlob - dYTick - dxText, YGlob + yo + xo + 0.5 * barThickness, 0, ss[ix1][j2], leftAlign, 1, enfont: enfont);
                                    else
                                        drawer.Text(XGlob + Width + dYTick + dxText, YGlob + yo + xo + 0.5 * barThickness, 0, ss[ix1][j2], leftAlign, 1, enfont: enfont);
                                }
                            }
                        }
                        xo += barThickness;
                    }
                    else
                    {
                        drawer.setFontBrush(defaultFontBrushColumns);
                        // Segments of nearly zero length are skipped, and so is their label.
                        if (Math.Abs(y) > 0.00001)
                        {
                            if (y > 0)
                            {
                                if (coVertical)
                                    drawer.FillRectangle(XGlob + yo + xo, YGlob + Height - tmp - y, barThickness, y, tmpColor);
                                else
                                    drawer.FillRectangle(XGlob + tmp, YGlob + yo + xo, y, barThickness, tmpColor);
                                // A positive segment starts at the current top of the positive
                                // stack, which then grows by y.
                                yoBef = tmp;
                                tmp += y;
                            }
                            else
                            {
                                if (coVertical)
                                    drawer.FillRectangle(XGlob + yo + xo, YGlob + Height - A, barThickness, -y, tmpColor);
                                else
                                    drawer.FillRectangle(XGlob + A + y, YGlob + yo + xo, -y, barThickness, tmpColor);
                                yoBef = A;
                                A += y;
                            }

                            if (countStrings > ix1)
                            {
                                ix2 = ss[ix1].Length;
                                if (j2 < ix2)
                                {
                                    if (ss[ix1][j2] != "")
                                    {
                                        if (coVertical)
                                        {
                                            // A label is drawn inside its segment only when its
                                            // height fits the segment length. The gradient case
                                            // uses TextRect with the light-grey pen, and the other
                                            // case uses black text.
                                            if (coPreScale)
                                            {
                                                if (drawer.TextHeight_cm(ss[ix1][j2], enfont) < y)
                                                {
                                                    if (y > 0)
                                                        drawer.TextRect(XGlob + yo + xo, YGlob + Height - yoBef - y, y, barThickness, ss[ix1][j2], 1, 1, enfont, pen);
                                                    else
                                                        drawer.TextRect(XGlob + yo + xo, YGlob + Height - yoBef, -y, barThickness, ss[ix1][j2], 1, 1, enfont, pen);
                                                }
                                            }
                                            else
                                            {
                                                if (drawer.TextHeight_cm(ss[ix1][j2], enfont) < Math.Abs(y))
                                                {
                                                    if (y > 0)
                                                        drawer.Text(XGlob + yo + xo, YGlob + Height - yoBef - y, y, barThickness, ss[ix1][j2], 1, 1, enfont, Brushes.Black);
                                                    else
                                                        drawer.Text(XGlob + yo + xo, YGlob + Height - yoBef, -y, barThickness, ss[ix1][j2], 1, 1, enfont, Brushes.Black);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Horizontal stacked rows collect their segment labels
                                            // as one "/"-joined string, e.g. "A/B", which is drawn
                                            // beside the axis after the row.
                                            if (sBuf != "") sBuf += "/";
                                            sBuf += ss[ix1][j2];
                                        }
                                    }
                                }
                            }
                        }
                        drawer.setFontBrush(defaultFontBrush);
                    }
                }
                if (!coSideBySide && !coVertical)
                {
                    // If every segment was skipped, for example all values were zero, all
                    // non-empty labels of the row are still gathered.
                    if (sBuf == "")
                    {
                        for (int j2b = 0; j2b < ix; j2b++)
                        {
                            if (countStrings > ix1)
                            {
                                ix2 = ss[ix1].Length;
                                if (j2b < ix2)
                                {
                                    if (ss[ix1][j2b] != "")
                                    {
                                        if (sBuf != "") sBuf += "/";
                                        sBuf += ss[ix1][j2b];
                                    }
                                }
                            }
                        }
                    }
                    if (sBuf != "")
                    {
                        if (coLeftSideAxis)
                            drawer.Text(XGlob - dYTick - dxText, YGlob + yo + xo + 0.5 * barThickness, 0, sBuf, leftAlign, 1, enfont: enfont);
                        else
                            drawer.Text(XGlob + Width + dYTick + dxText, YGlob + yo + xo + 0.5 * barThickness, 0, sBuf, leftAlign, 1, enfont: enfont);
                    }
                }

                // Advances to the next row's slot.
                yo += dBarSpace;
            }
            //limit
            if (!double.IsNaN(ValLimit))
            {
                // The line is drawn only if the limit value falls within the axis range.
                if (ValLimit >= Amin && ValLimit <= Amax)
                {
                    Pen penLimit = new Pen(BrushValueLimit, (float)drawer.iXY(lineThicknessValueLimit));
                    tmp = (ValLimit - Amin) * scale;
                    if (coVertical)
                    {
                        drawer.Line(XGlob - dYTick, YGlob + Height - tmp, XGlob + Width, YGlob + Height - tmp, penLimit);
                    }
                    else
                    {
                        drawer.Line(XGlob + tmp, YGlob, XGlob + tmp, YGlob + Height + dYTick, penLimit);
                        if (sTextLeftTopLimit != "") drawer.Text(XGlob + tmp - 0.1, YGlob, 0, sTextLeftTopLimit, 2, 2, enfont: enfont);
                        if (sTextRightTopLimit != "") drawer.Text(XGlob + tmp + 0.1, YGlob, 0, sTextRightTopLimit, 0, 2, enfont: enfont);
                    }
                    penLimit.Dispose();
                }

            }
            // Draws a black line at the baseline whenever it is inside the axis range.
            if (ValZero >= Amin && ValZero <= Amax)
            {
                Pen penZero = new Pen(Brushes.Black, (float)drawer.iXY(0.025));
                tmp = (ValZero - Amin) * scale;
                if (coVertical)
                {
                    drawer.Line(XGlob - dYTick, YGlob + Height - tmp, XGlob + Width, YGlob + Height - tmp, penZero);
                }
                else
                {
                    drawer.Line(XGlob + tmp, YGlob, XGlob + tmp, YGlob + Height + dYTick, penZero);
                }
                penZero.Dispose();
            }
            pen.Dispose();

            DrawLegend(drawer);
        }
        #endregion BarChart

        #region Radiatione,WindRoseAnalyse, Pie
        /// <summary>
        /// Constructor for types 5 and 6. The label array becomes the single row ss[0], which
        /// drawOrients indexes up to position 7. The default colours are used, and the zero slot
        /// width keeps dYTick at 0.
        /// </summary>
        public Output_Chart(int type,
                                   double X, double Y, double WidthHeight,
                                   UNITid idUnit, double[][] vals_,
                                   params string[] ss_)
        {
            init(type: type,
                 coSideBySide: false,
                 coVertical: false,
                 X: X,
                 Y: Y,
                 HeightWidth: WidthHeight,
                 dBarSpace: 0,
                 idUnit_: idUnit,
                 vals_: vals_,
                 ss_: new string[1][] { ss_ },
                 colors_: null);
        }

        /// <summary>
        /// Row 0 supplies only the centre value. Each later row is one sector of 360/(rows-1)
        /// degrees, e.g. 8 sector rows give 45° each. The first sector is centred on -90°, the top.
        /// Each row's values fill concentric rings, and a colour bar with six value labels is drawn
        /// underneath.
        /// </summary>
        public void DrawRadiationAnalyse(C_Draw drawer)
        {
            double xm = Width / 2 + XGlob, ym = Width / 2 + YGlob;
            double r0 = Width / 2;
            double r1 = 0.115 * r0;
            double dr = r0 / 6;

            double alpha = 360.0 / (vals.GetLength(0) - 1);
            double beginAngle = -90 - alpha / 2, r, Tmin = 9.99999999999e+11, Tmax = 0;
            int lv = vals.GetLength(0), lvh;
            Pen pen = new Pen(Brushes.LightYellow, 1);
            // Within a sector, full-size pies are drawn from the row's last value inward, and each
            // later pie is smaller and overdraws the middle. This leaves the last value as an
            // outer band dr/2 wide, earlier values as bands dr wide, and value 0 innermost.
            for (int j = 1; j < lv; j++)
            {
                lvh = vals[j].Length;
                r = 0;
                for (int k = 0; k < lvh; k++)
                {
                    int ix = lvh - k - 1;
                    // Tmin and Tmax cover the sector rows only, not the centre value. Because Tmax
                    // starts at 0, it never ends below 0.
                    if (vals[j][ix] < Tmin) Tmin = vals[j][ix];
                    if (vals[j][ix] > Tmax) Tmax = vals[j][ix];
                    drawer.drawPie(null, XGlob + r, YGlob + r, Width - 2 * r, beginAngle, alpha, colorT(vals[j][ix]));
                    if (k == 0) r += dr / 2;
                    else r += dr;
                }
                beginAngle += alpha;
            }
            // The centre disc of radius r1 is coloured by vals[0][0] and covers the middles of the
            // sector rings.
            SolidBrush brush = new SolidBrush(colorT(vals[0][0]));
            drawer.Circle(xm, ym, r1, null, brush);
            brush.Dispose();
            pen.Dispose();
            drawer.Circle(xm, ym, 2 * dr, enumPen.p030Black);
            drawer.Circle(xm, ym, 4 * dr, enumPen.p030Black);
            drawer.Text(xm, ym - 2 * dr + 0.05, 0, "30°", 0, 0, enumFont.f35A);
            drawer.Text(xm, ym - 4 * dr + 0.05, 0, "60°", 0, 0, enumFont.f35A);
            drawer.Text(xm, YGlob + 0.05, 0, "90°", 0, 0, enumFont.f35A);
            drawOrients(drawer, xm, ym, r0, r1, enfont: enumFont.f35AB);

            //legende:
            ym = YGlob + Width + 1.1;
            double y1Leg = ym + 0.09 * Width, wLegende = Width - 0.3, delta = 0.1, rC = XGlob + (Width - wLegende) / 2,
                   r0Leg = 0, dTemperature, deltaC = (Tmax - Tmin) / wLegende, startTempeC, widthLegLine = 1.5 * delta;
            // The colour bar is made of overlapping vertical strokes 0.1 apart, each coloured for
            // the value at its position along the bar.
            while (r0Leg < wLegende)
            {
                r = r0Leg + rC;
                pen = drawer.CreatePen(widthLegLine, colorT(Tmin + deltaC * r0Leg));
                drawer.Line(r, ym, r, y1Leg, pen);
                pen.Dispose();
                r0Leg += delta;
            }
            // Six labels from Tmin to Tmax in fifths. Raising Tmax by half a step lets rounding
            // still reach the top value. Example: Tmin 0 and Tmax 1000 give labels 0, 200 and so
            // on up to 1000.
            startTempeC = Tmin; delta = (wLegende + widthLegLine) / 5;
            deltaC =(Tmax - Tmin) / 5; Tmax += deltaC / 2;
            rC = XGlob + (Width - wLegende) / 2 - widthLegLine / 2;
            y1Leg = (y1Leg + ym) / 2;
            while (startTempeC < Tmax)
            {
                drawer.Text(rC, ym, 0, startTempeC.ToString("#0"), 1, 2, enfont: enumFont.f25A);
                drawer.Line(rC, ym, rC, y1Leg);
                startTempeC += deltaC;
                rC += delta;
            }

            // The height grows to include the legend strip drawn below the disc.
            Height = Width + 1.1 + 0.09 * Width;
        }

        /// <summary>
        /// Draws the axis cross and labels, then reads exactly 16 values from vals[0]. It draws
        /// scale rings and a closed polygon of these values at 22.5° steps, clockwise from the top.
        /// Nothing but the axes is drawn when every value is at or below zero.
        /// </summary>
        public void DrawWindRainAnalyse(C_Draw drawer)
        {
            double xm = Width / 2 + XGlob, ym = Width / 2 + YGlob;
            double r0 = Width / 2;
            double r1 = 0.1 * r0;
            double max = 0,kkrit, z,x1 = 0,y1 = 0,xb=0,yb=0,x2=0,y2=0,xfirst=0,yfirst=0;
            double grad0,deltaGrad;
            double grad;
            int grad1,gliedZahl,dt;
            drawOrients(drawer, xm, ym, r0, r1, enumFont.f35AB);
            for (int j = 0; j<16; j++)
            {
                if (vals[0][j] > max) max =( vals[0][j]);
            }
            if (max > 0.00001)
            {
                Pen pen = drawer.CreatePen(0.025, Color.LightGray);
                // The largest value reaches the outer circle.
                scale = 0.5*Width / max;
                // Scale rings appear only when the maximum is at least 6.
                if (max >= 6)
                {
                    // The ring step is the smallest listed threshold above one sixth of the
                    // maximum. Example: max 120 gives 20, so the step is 50 and rings are drawn at
                    // 50 and 100. A sixth of 250 or more leaves dt at 0, and no rings are drawn.
                    kkrit = max / 6;
                    dt = 0;
                    if (kkrit < 250) dt = 250;
                    if (kkrit < 200) dt = 200;
                    if (kkrit < 150) dt = 150;
                    if (kkrit < 100) dt = 100;
                    if (kkrit < 75) dt = 75;
                    if (kkrit < 50) dt = 50;
                    if (kkrit < 10) dt = 10;
                    if (kkrit < 5) dt = 5;
                    if (kkrit < 2) dt = 2;
                    if (dt > 1) 
                    {
                        kkrit = dt;
                        while (kkrit < max)
                        {
                            r0 = kkrit * scale;
                            drawer.Circle(xm, ym, r0, pen: pen);
                            // Ring labels pass through ConvertToIPifNecessary with
                            // UNITid.iSpeedWind and are shown as whole numbers.
                            drawer.Text(xm, ym - r0 + 0.05, 0, SC_D.ConvertToIPifNecessary(kkrit, UNITid.iSpeedWind).ToString("#0"), 0, 1, enumFont.f35A);
                            kkrit += dt;
                        }
                        drawer.Text(xm, ym, 0, "0", 0, 1, enumFont.f35A);
                    }
                }
                pen.Dispose();
                pen = drawer.CreatePen(0.06, Color.Blue);
                grad0 = 0;deltaGrad = 22.5;
                for (int j = 0; j < 16; j++)
                {
                    grad = grad0 * Math.PI / 180;
                    z = vals[0][j] * scale;
                    // The sine gives x and the minus cosine gives y, so angle 0 points up and
                    // angles increase clockwise on screen.
                    x1 = xm + z * Math.Sin(grad);
                    y1 = ym - z * Math.Cos(grad);
                    if (j == 0)
                    {
                        xfirst = x1; yfirst = y1;
                    }
                    else drawer.Line(xb, yb, x1, y1, pen);
                    xb = x1;
                    yb = y1;
                    grad0 += deltaGrad;
                }
                // Closes the polygon from the last point back to the first.
                drawer.Line(xfirst, yfirst, x1, y1, pen);
                pen.Dispose();
           }
        }

        /// <summary>
        /// Maps a value to a colour via SC_D.colorVal with the fixed bounds 0 and 2400.
        /// </summary>
        private Color colorT(double T)
        {
            return SC_D.colorVal(0, T, 0, 2400, true);
        }
        /// <summary>
        /// Angle: To this Angle drawer draw the text with a distance dr
        /// </summary>
        private void drawOrient(C_Draw drawer, double x0, double y0, double Angle, double r, double dr, string s, enumFont enfont, int Halign, int Valign)
        {
            // The text position treats Angle as counterclockwise from the east, but the spoke
            // below treats it as clockwise from the north. The four calls in drawOrients still
            // draw all four diagonal spokes.
            double grad = Angle * Math.PI / 180;
            double x1 = x0 + (r + dr) * Math.Cos(grad);
            double y1 = y0 - (r + dr) * Math.Sin(grad);
            if (enfont != enumFont.fNoFont) drawer.Text(x1, y1, 0, s, Halign, Valign, enfont: enfont);
            x1 = x0 + r * Math.Sin(grad);
            y1 = y0 - r * Math.Cos(grad);
            drawer.Line(x0, y0, x1, y1,enumPen.p030Black);
        }
        /// <summary>
        /// Draws the circle, the horizontal and vertical diagonals, and eight labels taken from
        /// ss[0]: top 7, bottom 0, left 4, right 3, and on the diagonals 5 up-right, 6 up-left, 2
        /// down-left and 1 down-right. The diagonal calls read ss[0] even when no font is given.
        /// </summary>
        private void drawOrients(C_Draw drawer, double x0, double y0, double r, double dr, enumFont enfont)
        {
            drawer.Circle(x0, y0, r,enumPen.p030Black);
            drawer.Line(x0 - r, y0, x0 + r, y0,enumPen.p030Black);
            drawer.Line(x0, y0 - r, x0, y0 + r, enumPen.p030Black);
            if (enfont != enumFont.fNoFont)
            {
                drawer.Text(x0, y0 - r, 0, ss[0][7], 1, 2, enfont);
                drawer.Text(x0, y0 + r, 0, ss[0][0], 1, 0, enfont);
                drawer.Text(x0 - r, y0, 0, ss[0][4], 2, 1, enfont); ;
                drawer.Text(x0 + r, y0, 0, ss[0][3], 0, 1, enfont); ;
            }
            drawOrient(drawer, x0, y0, 45, r, dr, ss[0][5], enfont, 1, 1);
            drawOrient(drawer, x0, y0, 135, r, dr, ss[0][6], enfont, 1, 1);
            drawOrient(drawer, x0, y0, 225, r, dr, ss[0][2], enfont, 1, 1);
            drawOrient(drawer, x0, y0, 315, r, dr, ss[0][1], enfont, 1, 1);
        }

        /// <summary>
        /// Pie constructor. Values are copied into one row and summed into Amax, which makes each
        /// slice's share value/Amax. Label anchors are then precomputed, and anchors that sit too
        /// close are pushed apart.
        /// </summary>
        public Output_Chart(int type,
                                  double X, double Y, double WidthHeight,
                                  UNITid idUnit, Color color1, Color color2, double[] vals_,
                                  params string[] ss_)
        {
            init(type: type,
                 coSideBySide: false,
                 coVertical: false,
                 X: X,
                 Y: Y,
                 HeightWidth: WidthHeight,
                 dBarSpace: 0,
                 idUnit_: idUnit,
                 vals_: null,
                 ss_: null,
                 colors_: new Color[1][] { new Color[] { color1, color2 } });
            Amax = 0;
            if (vals_ != null)
            {
                countVals = vals_.Length;
                if (countVals > 0)
                {
                    vals = new double[1][];
                    vals[0] = new double[countVals];
                    for (int j = 0; j < countVals; j++)
                    {
                        vals[0][j] = vals_[j];
                        Amax += vals_[j];
                    }
                }
            }
            if (ss_ != null)
            {
                countStrings = ss_.Length;
                if (countStrings > 0)
                {
                    ss = new string[1][];
                    ss[0] = new string[countStrings];
                    for (int j = 0; j < countStrings; j++) ss[0][j] = ss_[j];
                }
            }
            // A non-positive or NaN total clears countVals, so no label positions are built and
            // DrawPieChart draws nothing.
            if (Amax <= 0.000000000000001 || Double.IsNaN(Amax)) countVals = 0;
            if (countVals > 0)
            {
                XYtextPie = new double[countVals, 4];
                // dxAbs is the pie radius and also the centre's offset from the top-left corner.
                double a = startAnglePie, deltaAngle, gradAngle, dxAbs = 0.5 * WidthHeight;

                var dxDistAbsText = 0.17;
                for (int j = 0; j < countVals; j++)
                {
                    // Each label angle uses the same slice width as DrawPieChart, so labels
                    // stay at the mid-angles of their slices.
                    deltaAngle = vals[0][j] * 360 / (Amax);
                    gradAngle = a + 0.5 * deltaAngle;
                    a += deltaAngle;
                    gradAngle = gradAngle * Math.PI / 180;
                    XYtextPie[j, 0] = dxAbs + dxAbs * Math.Cos(gradAngle);
                    XYtextPie[j, 1] = dxAbs + dxAbs * Math.Sin(gradAngle);
                    XYtextPie[j, 2] = dxAbs + (dxAbs + 0.1) * Math.Cos(gradAngle);
                    XYtextPie[j, 3] = dxAbs + (dxAbs + 0.1) * Math.Sin(gradAngle);
                }
                //over passrange, if some texts are to near ones to others
                bool coRecalc = countVals > 1;
                int j1 = 1;
                // a holds the start angle of slice j1.
                a = startAnglePie + vals[0][0] * 360 / (Amax);
                while (coRecalc)
                {
                    //find distance between ggf vals
                    deltaAngle = vals[0][j1] * 360 / (Amax);
                    if (Math.Abs(XYtextPie[j1, 3] - XYtextPie[j1 - 1, 3]) < dxDistAbsText)
                    {
                        gradAngle = a + 0.5 * deltaAngle;
                        // The quadrant of slice j1's mid-angle decides which label moves and in
                        // which direction. For example, in the upper-right quadrant (-90..0°), the
                        // previous label moves up.
                        if (gradAngle > -90 && gradAngle <= 0) XYtextPie[j1 - 1, 3] -= dxDistAbsText;
                        else if (gradAngle > 0 && gradAngle <= 90) XYtextPie[j1, 3] += dxDistAbsText;
                        else if (gradAngle > 90 && gradAngle <= 180) XYtextPie[j1 - 1, 3] += dxDistAbsText;
                        else XYtextPie[j1, 3] -= dxDistAbsText;
                        j1 = 1;
                        // Setting deltaAngle to 0 makes the line below leave a at slice 1's start,
                        // ready for the restart.
                        a = startAnglePie + vals[0][0] * 360 / (Amax); deltaAngle = 0;
                    }
                    else
                    {
                        j1++;
                        coRecalc = j1 < countVals && j1 < countStrings;
                    }
                    a += deltaAngle;
                }
            }

        }

        /// <summary>
        /// Uses the positions prepared by the pie constructor. Slices are outlined in white and
        /// coloured along a gradient from the first colour towards the second. Only slices that
        /// have a label string get a label and a leader line.
        /// </summary>
        public void DrawPieChart(C_Draw drawer)
        {
            if (Amax > 0.00001 && countVals > 0)
            {
                double angle = startAnglePie, deltaAngle, grad; int align;string buf = "";
                Pen pen = new Pen(Brushes.White, (float)drawer.iXY(0.02));
                prepareScaledColor(colors[0][0], colors[0][1], countVals);
                for (int j = 0; j < countVals; j++)
                {
                    deltaAngle = vals[0][j] * 360 / (Amax);
                    drawer.drawPie(pen, XGlob, YGlob, Width, angle, deltaAngle, getScaledColor(j));
                    grad = angle + 0.5 * deltaAngle;
                    var pi2 = grad * Math.PI / 180;
                    if (j < countStrings)
                    {
                        // Angles run from -90 to 270. Labels on the left half (beyond ±90°) use
                        // alignment code 2, and those on the right use 0.
                        if (grad > 90 || grad < -90) align = 2;
                        else align = 0;
                        if (coAddPercentPIE)
                        {
                            // The percentage is rounded to a whole number, e.g. 33.33 shows as "33
                            // %".
                            buf = " " + (vals[0][j] * 100 / Amax).ToString("#0.") + " %";
                        }
                        drawer.Text(XGlob + XYtextPie[j, 2], YGlob + XYtextPie[j, 3], 0, ss[0][j] + buf, align, 1, enfont);
                        // The leader line runs from the rim point to the label anchor. The
                        // anchor's y may have been shifted by the constructor's spacing pass.
                        drawer.Line(XGlob + XYtextPie[j, 0], YGlob + XYtextPie[j, 1], XGlob + XYtextPie[j, 2], YGlob + XYtextPie[j, 3]);
                    }
                    angle += deltaAngle;
                }
                pen.Dispose();
            }
        }
        #endregion Analyse
    }
}
