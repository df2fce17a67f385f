/*
 * Lays out and draws either a bar chart (vertical or horizontal, stacked or side by side) or a pie
 * chart through a C_Draw drawer, placing everything at offsets from XGlob/YGlob. One of two
 * constructors fills the data. The multi-series one copies the jagged arrays through init, then
 * settles the axis range and the scale from value to drawing length. The pie one sums the values
 * into Amax and precomputes label anchor points in XYtextPie. For bars, Draw paints the grid, then
 * the bars and labels, then the limit and zero lines, then the legend, which appears only after
 * setLegend has been called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BranoRia
{
    public class Output_Chart : Output_Base
    {
        /// <summary>
        /// Draw treats 1 and 2 the same way; bar orientation actually comes from coVertical, not
        /// from this value.
        /// </summary>
        int type; //type=1 Vertical,2 Horizontal,3 Pie

        /// <summary>
        /// Outer index is one bar slot (the pie keeps a single row); the inner index is the stacked
        /// segments or side-by-side sub-bars of that slot.
        /// </summary>
        double[][] vals = null;
        /// <summary>
        /// Labels parallel to vals; rows and entries may be shorter than vals, and the drawing code
        /// checks the counts before reading.
        /// </summary>
        string[][] ss = null;
        string[] ssLegend = null;
        /// <summary>
        /// One color row per bar slot; when a row has fewer colors than the slot has sub-values, a
        /// gradient from its first to its last color is used instead.
        /// </summary>
        System.Drawing.Color[][] colors;
        System.Drawing.Color[] colorsLegend = null;

        System.Drawing.Color colorBase;
        /// <summary>
        /// One row per pie slice: columns 0 and 1 are a point on the rim, columns 2 and 3 the label
        /// anchor, both relative to the chart's top-left corner.
        /// </summary>
        double[,] XYtextPie = null;
        /// <summary>
        /// NaN means no limit line is drawn; any other value inside Amin..Amax draws a thick line
        /// at that value.
        /// </summary>
        public double ValLimit = double.NaN;
        /// <summary>
        /// Baseline the bars grow from; positive values extend toward Amax and negative ones toward
        /// Amin.
        /// </summary>
        public double ValZero = 0;
        public double dxText = 0; //dodatkot Xtextot pokraj tikot od Y oskata
        public bool coLeftSideAxis = true;

        public double partSpaceBartWidth = 0.4; //postot so se crta sirinata od barot (0.4-dole default, so mnogu sublevels pa mozhebi premalo)
        public bool coFontssBold = false;

        //legenda za pie/bart - gornjiot levt cosniok za
        double startAnglePie = -90;
        /// <summary>
        /// Legend position and row pitch in drawing units, relative to the chart's corner;
        /// widthBarLegend is the width of each color swatch.
        /// </summary>
        public double xLegend = 0.1, yLegend = 0.1, dyLegend = 0.55, widthBarLegend = 0.25;
        public bool coFullGridHorizontal = false; //za ligniite na grid dole dali do krajot od chart
        public bool coAddPercentPIE = false; //dali da se dodava procent iznad legendata za pie chart
        private enumFont enfontLegend = enumFont.f20A;

        int countVals = 0, countStrings = 0, countColors = 0;
        /// <summary>
        /// Value-axis range and tick step; the pie constructor reuses Amax as the sum of all slice
        /// values.
        /// </summary>
        double Amin, Amax, dA;
        /// <summary>
        /// scale converts a value difference into drawing length along the value axis; dYTick is
        /// the tick length.
        /// </summary>
        double dBarSpace, scale, dYTick;
        double barThickness, spaceLeftRight;
        /// <summary>
        /// Per-index color increments that prepareScaledColor sets and getScaledColor reads,
        /// together with colorBase.
        /// </summary>
        double dColorR, dColorG, dColorB;
        /// <summary>
        /// Largest number of sub-values in any slot, never below 1, so the side-by-side width can
        /// divide by it.
        /// </summary>
        int maxCountSubVals = 0;
        UNITid idUnit;
        bool coVertical, coSideBySide;

        public string sTextLeftTopLimit = "";
        public string sTextRightTopLimit = "";
        public string sTextTop = "";
        public string sTextBottom = "";

        public bool coUnitBottom = false, coUnitLeft = false; //vo default nema unit tekst da ja pisuva vo donja/lev strana od chart-ot

        /// <summary>
        /// Builds a bar chart with an explicit axis range. A reversed or empty range falls back to
        /// Amin..Amin+4 with a step of 1. A non-positive step becomes a quarter of the range; for
        /// example Amin 0, Amax 100, dA 0 gives dA 25. For a vertical chart with Height 5, that
        /// range gives a scale of 5/100 = 0.05 per unit.
        /// </summary>
        public Output_Chart(int type, bool coSideBySide, bool coVertical, double X, double Y, double WidthHeight, double dBarSpace, UNITid idUnit, double Amin, double Amax, double dA, double[][] vals_, string[][] ss_, System.Drawing.Color[][] colors_)
        {
            // init has to run first because it sets Height and Width, which the scale below
            // divides.
            init(type, coSideBySide, coVertical, X, Y, WidthHeight, dBarSpace, idUnit, vals_, ss_, colors_);
            this.Amin = Amin;

            // Keeps the baseline inside the axis when the axis starts above zero, so bars grow
            // from the bottom edge rather than from outside the chart.
            if (Amin > ValZero) ValZero = Amin;

            if (Amin >= Amax)
            {
                Amax = Amin + 4;
                dA = 1;
            }

            // Only reached with a usable range, because a reversed range has already forced dA to
            // 1.
            if (dA <= 0) dA = (Amax - Amin) / 4;

            this.Amax = Amax;
            this.dA = dA;

            if (coVertical) scale = Height / (Amax - Amin);
            else scale = Width / (Amax - Amin);

        }

        /// <summary>
        /// Builds a pie chart from one row of values. The two colors become the ends of the slice
        /// gradient. Amax becomes the total that turns each value into an angle.
        /// </summary>
        public Output_Chart(int type, double X, double Y, double WidthHeight, UNITid idUnit,
            System.Drawing.Color color1, System.Drawing.Color color2, double[] vals_, params string[] ss_)
        {
            init(type, false, false, X, Y, WidthHeight, 0, idUnit, null, null, new System.Drawing.Color[1][] { new System.Drawing.Color[] { color1, color2 } });
            Amax = 0;
            if (vals_ != null)
            {
                countVals = vals_.Length;
                if (countVals > 0)
                {
                    vals = new double[1][];
                    vals[0] = new double[countVals];
                    for (int n = 0; n < countVals; n++)
                    {
                        vals[0][n] = vals_[n];
                        Amax += vals_[n];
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
                    for (int n = 0; n < countStrings; n++) ss[0][n] = ss_[n];
                }
            }

            //dano dadeniv mora zbir da ne e 0
            if (countVals > 0)
            {
                // Slices start at startAnglePie (-90 degrees, where sin gives -1, so y is 0 at the
                // top edge of the bounding square) and run clockwise by each value's share of 360
                // degrees.
                XYtextPie = new double[countVals, 4];
                double start = startAnglePie;
                double d, mid, ma;
                // Radius and center coincide: the pie fills a square of side WidthHeight, so the
                // center is (cx, cy) and the radius is cx.
                double cx = 0.5 * WidthHeight;
                double cy = cx;
                // Minimum vertical gap between neighbouring labels; anchors closer than this are
                // pushed apart below.
                double ptr = 0.17;

                for (int n = 0; n < countVals; n++)
                {
                    // Example: values 1, 1, 2 with Amax 4 give spans of 90, 90 and 180 degrees and
                    // mid angles of -45, 45 and 180.
                    d = vals[0][n] * 360.0 / Amax;
                    mid = start + 0.5 * d;
                    ma = (mid) * Math.PI / 180;
                    XYtextPie[n, 0] = cx + cx * Math.Cos(ma);
                    XYtextPie[n, 1] = cy + cy * Math.Sin(ma);

                    // The label anchor sits 0.1 outside the rim along the same mid-angle ray, so
                    // the leader line from column 0/1 to column 2/3 is short and radial.
                    XYtextPie[n, 2] = cx + (cx + 0.1) * Math.Cos(ma);
                    XYtextPie[n, 3] = cy + (cy + 0.1) * Math.Sin(ma);

                    start += d;
                }

                // Label de-overlap: each slice's label y is compared with the previous slice's.
                // After any push, the scan restarts from slice 1, because one shift can create a
                // new clash further back. The loop ends only after a pass with no clash.
                bool cond = countVals > 1;
                int last = 1;
                double dif;
                // start always holds the start angle of slice `last`; here it skips over slice 0.
                start = startAnglePie + vals[0][0] * 360.0 / Amax;
                while (cond)
                {
                    d = vals[0][last] * 360.0 / Amax;
                    dif = Math.Abs(XYtextPie[last, 3] - XYtextPie[last - 1, 3]);
                    // Only the y of the label anchor moves; the rim points and the x of the anchor
                    // stay where they were computed.
                    if (dif < ptr)
                    {
                        // The quadrant of the current slice's mid angle decides which label moves
                        // and which way. On the right upper quarter the previous label goes up. On
                        // the right lower quarter the current label goes down. On the left lower
                        // quarter the previous label goes down. Otherwise the current label goes
                        // up.
                        mid = start + 0.5 * d;
                        if (mid > -90 && mid <= 0) XYtextPie[last - 1, 3] -= ptr;
                        else if (mid > 0 && mid <= 90) XYtextPie[last, 3] += ptr;
                        else if (mid > 90 && mid <= 180) XYtextPie[last - 1, 3] += ptr;
                        else XYtextPie[last, 3] -= ptr;

                        //ako bese nepoklopenie dole and pomestam nema od najdole da poceva odnovo
                        last = 1;
                        start = startAnglePie + vals[0][0] * 360.0 / Amax;
                        // Zeroing d keeps the restart angle set above, because start += d still
                        // runs at the end of this pass.
                        d = 0;
                    }
                    else
                    {
                        last++;
                        // The scan runs up to the smaller of countStrings and countVals, so labels
                        // are only spread among slices that have a text.
                        cond = last < countStrings && last < countVals;
                    }
                    // After an advance this moves start from the old slice's start to the new
                    // slice's start.
                    start += d;
                }
            }
        }

        //type - 1..vertical, 2..horizontal, 3..pie, X/Y - gorniot Lev agol, HeightWidth se misli na height kaj vertical i width kaj horizontal
        //inaku dBarSpace e rastojanieto od edniot bar do sledniot haj da e isto i za horizontal i za vertical...
        public void init(int type, bool coSideBySide, bool coVertical, double X, double Y, double HeightWidth, double dBarSpace, UNITid idUnit_, double[][] vals_, string[][] ss_, System.Drawing.Color[][] colors_)
        {
            // Shared setup for both constructors. It allocates fresh arrays and copies vals, ss
            // and colors element by element. It then sizes the chart: the value-axis side gets
            // HeightWidth and the category side gets countVals * dBarSpace. For example, 4
            // vertical bars with dBarSpace 1.2 give Width 4.8.
            this.type = type;
            this.coVertical = coVertical;
            this.coSideBySide = coSideBySide;
            this.X = X;
            this.XGlob = X;
            this.Y = Y;
            this.dYTop = 0;
            this.dBarSpace = dBarSpace;
            this.idUnit = idUnit_;

            // Starts at 1 so a chart with no values or empty rows still has a non-zero divisor.
            maxCountSubVals = 1;
            if (vals_ != null)
            {
                countVals = vals_.Length;
                vals = new double[countVals][];
                for (int n = 0; n < countVals; n++)
                {
                    int countSubVals = vals_[n].Length;
                    vals[n] = new double[countSubVals];
                    for (int m = 0; m < countSubVals; m++)
                    {
                        vals[n][m] = vals_[n][m];
                    }
                    if (countSubVals > maxCountSubVals) maxCountSubVals = countSubVals;
                }

                //ako ima multi bars, za ova  i za 3 bars se regulira procentot od barot sto sloboden
                if (coSideBySide)
                {
                    // Widens the used share of each slot as sub-bars are added: 2 sub-values give
                    // 0.7, 3 give 1.0, which is capped to 0.95.
                    partSpaceBartWidth = 0.1 + 0.3 * maxCountSubVals; //0.4 za 1 bar
                    if (partSpaceBartWidth > 0.95) partSpaceBartWidth = 0.95;
                }
            }
            if (ss_ != null)
            {
                countStrings = ss_.Length;
                ss = new string[countStrings][];
                for (int n = 0; n < countStrings; n++)
                {
                    int countSubVals = ss_[n].Length;
                    ss[n] = new string[countSubVals];
                    for (int m = 0; m < countSubVals; m++) ss[n][m] = ss_[n][m];
                }
            }

            // Without colors, every bar uses a single SteelBlue pair; the drawing code then always
            // indexes row 0.
            if (colors_ == null)
            {
                colors = new System.Drawing.Color[1][] { new System.Drawing.Color[] { System.Drawing.Color.SteelBlue, System.Drawing.Color.SteelBlue } };
                countColors = 1;
            }
            else
            {
                countColors = colors_.Length;
                colors = new System.Drawing.Color[countColors][];
                for (int n = 0; n < countColors; n++)
                {
                    int countSubVals = colors_[n].Length;
                    colors[n] = new System.Drawing.Color[countSubVals];
                    for (int m = 0; m < countSubVals; m++)
                    {
                        colors[n][m] = colors_[n][m];
                    }
                }
            }

            if (coVertical)
            {
                Height = HeightWidth;
                Width = countVals * dBarSpace;
            }
            else
            {
                Width = HeightWidth;
                Height = countVals * dBarSpace;
            }
            // The tick length follows the bar spacing but stays small: dBarSpace 1 gives 0.06, and
            // dBarSpace 2 gives 0.12, capped to 0.1.
            dYTick = 0.06 * dBarSpace;
            if (dYTick > 0.1) dYTick = 0.1;//za da ne se zgolemuva po tolku ofsetot
        }

        /// <summary>
        /// Both arrays are cloned, so both must be non-null. Cloning them keeps later changes by
        /// the caller out of the legend.
        /// </summary>
        public void setLegend(string[] ssLegend, System.Drawing.Color[] colorsLegend)
        {
            this.ssLegend = (string[])ssLegend.Clone();
            this.colorsLegend = (System.Drawing.Color[])colorsLegend.Clone();
        }

        /// <summary>
        /// Step per index is the color difference divided by countColors, so index countColors
        /// would reach color2 exactly. Example: from black to R 200 with countColors 4 gives R
        /// values 0, 50, 100 and 150 for indices 0 to 3.
        /// </summary>
        private void prepareScaledColor(System.Drawing.Color color1, System.Drawing.Color color2, int countColors)
        {
            colorBase = color1;
            dColorR = ((double)(color2.R - color1.R)) / (countColors);
            dColorG = ((double)(color2.G - color1.G)) / (countColors);
            dColorB = ((double)(color2.B - color1.B)) / (countColors);
        }

        private System.Drawing.Color getScaledColor(int indexColor)
        {
            // Channels are truncated to int and the alpha is always opaque.
            return System.Drawing.Color.FromArgb(255, (int)(colorBase.R + indexColor * dColorR), (int)(colorBase.G + indexColor * dColorG), (int)(colorBase.B + indexColor * dColorB));
        }

        public override void Draw(BranoRia.C_Draw drawer)
        {
            // Any other type value draws nothing.
            if (type == 1 || type == 2) DrawBartChart(drawer);
            else if (type == 3) DrawPieChart(drawer);
        }

        
        /// <summary>
        /// Draws the axis lines, the value ticks with their labels, and the category ticks at every
        /// slot boundary. It uses the layout fields set by the constructor.
        /// </summary>
        public void DrawBartChartGrid(BranoRia.C_Draw drawer)
        {

            double A = Amin;
            double yValue, dA1, xtick;
            // The small margin over Amax lets the last tick survive floating-point drift as A
            // accumulates dA.
            double d = 1.01 * Amax; //1% viskina na x oskata, neprakjam ekstra golema viskina se neznam na koe mesto, tuku samo malce
            System.Drawing.Pen myPen = new System.Drawing.Pen(System.Drawing.Brushes.Gray, (float)drawer.iXY(0.02));

            //vertical i Horizontal grid

            //axix end points
            if (coVertical)
            {
                drawer.Line(XGlob, YGlob, XGlob, YGlob + Height, myPen);
                drawer.Line(XGlob, YGlob + Height,
                    XGlob + Width, YGlob + Height, myPen);
            }
            else
                drawer.Line(XGlob, YGlob + Height,
                    XGlob + Width, YGlob + Height, myPen);

            // Example: Amin 0, Amax 100, dA 25 draws ticks at 0, 25, 50, 75 and 100.
            while (A <= d)
            {
                yValue = (A - Amin) * scale;
                // The label shows the value converted for idUnit, while the position uses the raw
                // value A.
                dA1 = SC_D.ConvertToIPifNecessary(A, idUnit);
                if (coVertical)
                {
                    // Vertical charts measure values upward from the bottom edge, hence Height
                    // minus yValue.
                    xtick = YGlob + Height - yValue;
                    if (coFullGridHorizontal) drawer.Line(XGlob - dYTick, xtick, XGlob + Width, xtick, myPen);
                    else drawer.Line(XGlob, xtick, XGlob - dYTick, xtick, myPen);
                    drawer.Text(XGlob - dYTick, xtick, 0, dA1.ToString("#0.##"), 2, 1, enumFont.f25A); //C_Draw.enAlign.AlignRight | C_Draw.enAlign.AlignMiddle
                }
                else
                {
                    drawer.Line(XGlob + yValue, YGlob, XGlob + yValue, YGlob + Height + dYTick, myPen);
                    drawer.Text(XGlob + yValue, YGlob + Height + dYTick, 0, dA1.ToString("#0.##"), 1, 0, enumFont.f25A); //C_Draw.enAlign.AlignCenter | C_Draw.enAlign.AlignTop
                }
                A += dA;
            }

            // Category ticks mark the start of each slot; the closing tick at the far edge is
            // drawn after the loop.
            xtick = 0;
            for (int n = 0; n < countVals; n++)
            {
                if (coVertical)
                {
                    drawer.Line(XGlob + xtick, YGlob + Height,
                        XGlob + xtick, YGlob + Height + dYTick, myPen);
                }
                else
                {
                    if (coLeftSideAxis)
                    {
                        drawer.Line(XGlob - dYTick, YGlob + xtick,
                        XGlob, YGlob + xtick, myPen);
                    }
                    else
                    {
                        drawer.Line(XGlob + Width, YGlob + xtick,
                        XGlob + Width + dYTick, YGlob + xtick, myPen);
                    }
                }
                xtick += dBarSpace;
            }
                if (coVertical)
                {    
                    if (coFullGridHorizontal) drawer.Line(XGlob + Width, YGlob,
                        XGlob + Width, YGlob + Height + dYTick, myPen);
                    else drawer.Line(XGlob + Width, YGlob + Height,
                        XGlob + Width, YGlob + Height + dYTick, myPen);
                }
                else
                {
                    if(coLeftSideAxis)
                    drawer.Line(XGlob - dYTick, YGlob + Height,
                        XGlob, YGlob + Height, myPen);
                    else
                        drawer.Line(XGlob + Width, YGlob + Height,
                        XGlob + Width + dYTick, YGlob + Height, myPen);
                }
            
            // Disposing here releases the pen's GDI handle; every Pen created in this class is
            // disposed in the method that made it.
            myPen.Dispose();

            // The title sits 0.1 above the chart's top edge, aligned on its bottom.
            if (sTextTop != "")
            {
                drawer.Text(XGlob + 0.5 * Width, YGlob - 0.1, 0, sTextTop, 1, 2, enumFont.f25AB); //C_Draw.enAlign.AlignCenter | C_Draw.enAlign.AlignBottom
            }

            if (coUnitBottom)
            {
                // The unit caption sits 0.35 below the axis, leaving room for the tick labels.
                if (idUnit != UNITid.none) drawer.Text(XGlob + 0.5 * Width, YGlob + Height + 0.35, 0, SC_D.sUnit(idUnit, true), 1, 0, enumFont.f25A); //C_Draw.enAlign.AlignCenter | C_Draw.enAlign.AlignTop
            }

            if (coUnitLeft)
            {
                if (idUnit != UNITid.none) drawer.Text_VrticalUpward(XGlob - 1, YGlob + 0.5 * Height, 0, SC_D.sUnit(idUnit, true), enumFont.f25A);//golemina f25A
            }
        }

        /// <summary>
        /// Draws the grid and then each slot in turn. Side by side, the slot's sub-values become
        /// adjacent bars. Stacked, they become segments piled above or below the baseline. The
        /// limit line, the zero line and the legend are drawn afterwards so they stay on top.
        /// </summary>
        public void DrawBartChart(BranoRia.C_Draw drawer)
        {
            // Distance along the value axis from Amin to the baseline; bars and stacks start from
            // here.
            double yOrigin = (ValZero - Amin) * scale;

            double Val;

            //dodavkata za multiBar ke ja zemam od centarot od barot i se dvizam kako negativen ofset, u malkuvanje se proshiruvam, podrazumevajki najverojatno deka site bars ke si imaat isti sublevels..
            int last, lastColor = 0, lastString;
            bool cond, cols = true, vlim, denf;
            double idTop, idBottom, idStart;

            System.Drawing.Pen myPen = new System.Drawing.Pen(System.Drawing.Brushes.LightGray, (float)drawer.iXY(0.02));

            //stolpci
            if (coSideBySide)
            {
                // Example: dBarSpace 1 with 2 sub-values and partSpaceBartWidth 0.7 gives
                // barThickness 0.35 and a margin of 0.15 on each side.
                barThickness = partSpaceBartWidth * dBarSpace / maxCountSubVals;
                spaceLeftRight = 0.5 * (dBarSpace - barThickness * maxCountSubVals);
            }
            else //barot si e samostoen, ramnomerno ne go delam ostanatiot prostor me sloboda
            {
                barThickness = partSpaceBartWidth * dBarSpace;
                spaceLeftRight = 0.5 * (dBarSpace - barThickness);
            }

            // The grid goes first so the bars paint over its lines.
            DrawBartChartGrid(drawer); //osi i grid crtanje

            //graph
            int code = 0;
            enumFont ff = enumFont.f20A;
            if (coFontssBold) ff = enumFont.f25AB;
            System.Drawing.Color colOne;
            double xtick = 0;

            // code is the horizontal alignment for category labels: right-aligned left of the
            // axis, or left-aligned right of the chart.
            if (coLeftSideAxis) code = 2; //C_Draw.enAlign.AlignRight
            else code = 0; //C_Draw.enAlign.AlignLeft
            double textHeight = drawer.TextHeight_cm("Ay", ff);
            double textWidth;

            double restTotalForCoSide, rest;
            string totalSS;
            for (int n = 0; n < countVals; n++)
            {
                // Offset of the current bar inside its slot; side by side it advances by one
                // thickness per sub-bar.
                restTotalForCoSide = spaceLeftRight;

                //od stolp do stolp rastojanieto sekogash e isto..
                idBottom = yOrigin;//zapocnuvam od yOrigin pozicija, mozhebi ne 0 ako imame negativni vrednosti
                idTop = yOrigin;

                totalSS = ""; //goren tekst (total za single ss)

                last = vals[n].Length;
                // Centers a slot that has fewer sub-values than the widest one: each missing
                // sub-bar adds half a thickness to the start offset.
                if (coSideBySide && last < maxCountSubVals)
                {
                    restTotalForCoSide += 0.5 * barThickness * (maxCountSubVals - last);
                }
                // Slots past the last color row keep using the last assigned row index.
                if (n < countColors)
                {
                    lastColor = n;
                }
                // The gradient is spread over maxCountSubVals steps, so the same sub-index gets
                // the same shade in every slot.
                cols = colors[lastColor].Length < last;
                if (cols) prepareScaledColor(colors[lastColor][0], colors[lastColor][colors[lastColor].Length - 1], maxCountSubVals);

                for (int m = 0; m < last; m++)
                {
                    if (cols) colOne = getScaledColor(m);
                    else colOne = colors[lastColor][m];

                    Val = vals[n][m];

                    // Values are clamped to the axis range. The flags remember the clamp, so
                    // horizontal side-by-side bars get a small marker just outside the chart edge.
                    vlim = Val > Amax;
                    denf = Val < Amin;
                    if (vlim) Val = Amax;
                    if (denf) Val = Amin;

                    // Signed bar length from the baseline: positive grows up or right, negative
                    // down or left.
                    rest = (Val - ValZero) * scale;
                    //L
                    if (coSideBySide)
                    {
                        if (coVertical)
                        {
                            // For a positive bar the top edge is the bottom of the chart minus the
                            // baseline offset minus the length.
                            if (rest > 0) drawer.FillRectangle(XGlob + xtick + restTotalForCoSide, YGlob + Height - yOrigin - rest, barThickness, rest, colOne);
                            else drawer.FillRectangle(XGlob + xtick + restTotalForCoSide, YGlob + Height - yOrigin, barThickness, -rest, colOne);
                        }
                        else
                        {
                            if (rest > 0) drawer.FillRectangle(XGlob + yOrigin, YGlob + xtick + restTotalForCoSide, rest, barThickness, colOne);
                            else drawer.FillRectangle(XGlob + yOrigin + rest, YGlob + xtick + restTotalForCoSide, -rest, barThickness, colOne);

                            //dodatok nadvor od spejsot tup ako e tolku pogolem ili tolku pomal
                            if (vlim) drawer.FillRectangle(XGlob + Width + 0.035, YGlob + xtick + restTotalForCoSide, 0.05, barThickness, colOne);
                            if (denf) drawer.FillRectangle(XGlob - 0.035 - 0.05, YGlob + xtick + restTotalForCoSide, 0.05, barThickness, colOne);
                        }

                        // Text
                        if (countStrings > n)
                        {
                            lastString = ss[n].Length;
                            if (m < lastString)
                            {
                                if (coVertical)
                                {
                                    textWidth = drawer.TextWidth_cm(ss[n][m], ff);
                                    // Rotated labels sit below the axis. A slot with one label
                                    // centers it on the whole slot; otherwise each label is
                                    // centered under its own sub-bar.
                                    if (lastString == 1) drawer.Text_VrticalUpward(XGlob + xtick + 0.5 * dBarSpace - 0.5 * textHeight, YGlob + Height + 0.5 * textWidth, 0, ss[n][m], ff); //cela vrednost
                                    else drawer.Text_VrticalUpward(XGlob + xtick + restTotalForCoSide + 0.5 * barThickness - 0.5 * textHeight, YGlob + Height + 0.5 * textWidth, 0, ss[n][m], ff);
                                }
                                else
                                {
                                    if (coLeftSideAxis)
                                        drawer.Text(XGlob - dYTick - dxText,
                                        YGlob + xtick + restTotalForCoSide + 0.5 * barThickness, 0, ss[n][m],
                                        code, 1, ff);
                                    else
                                        drawer.Text(XGlob + Width + dYTick + dxText,
                                        YGlob + xtick + restTotalForCoSide + 0.5 * barThickness, 0, ss[n][m],
                                        code, 1, ff);
                                }
                            }
                        }

                        // Moves to the next sub-bar position within the same slot.
                        restTotalForCoSide += barThickness;// do dolgina edinicna deb.
                    }
                    else //Stacked
                    {
                        // Segments of nearly zero length are skipped along with their labels, so
                        // they neither draw nor join the horizontal total text.
                        if (Math.Abs(rest) > 0.00001)
                        {
                            //L/D
                            if (rest > 0)
                            {
                                // Positive segments pile from idTop and negative ones from
                                // idBottom, both starting at yOrigin. Example: with scale 1 and
                                // yOrigin 0, values 3, -2, 4 draw 0..3, then 0..-2, then 3..7.
                                if (coVertical) drawer.FillRectangle(XGlob + xtick + restTotalForCoSide, YGlob + Height - idTop - rest, barThickness, rest, colOne);
                                else drawer.FillRectangle(XGlob + idTop, YGlob + xtick + restTotalForCoSide, rest, barThickness, colOne);
                                // idStart keeps the segment's starting edge so the label rectangle
                                // below matches the filled one.
                                idStart = idTop;
                                idTop += rest;
                            }
                            else
                            {
                                if (coVertical) drawer.FillRectangle(XGlob + xtick + restTotalForCoSide, YGlob + Height - idBottom, barThickness, -rest, colOne);
                                else drawer.FillRectangle(XGlob + idBottom + rest, YGlob + xtick + restTotalForCoSide, -rest, barThickness, colOne);
                                idStart = idBottom;
                                idBottom += rest;
                            }
                            // Text
                            if (countStrings > n)
                            {
                                lastString = ss[n].Length;
                                if (m < lastString)
                                {
                                    if (ss[n][m] != "")
                                    {
                                        if (coVertical)
                                        {
                                            // Vertical stacks write each label inside its own
                                            // segment, centered and outlined with the light pen.
                                            if (rest > 0) drawer.TextRect(XGlob + xtick + restTotalForCoSide, YGlob + Height - idStart - rest, rest, barThickness,
                                                ss[n][m], 1, 1, enumFont.f20A, myPen);
                                            else drawer.TextRect(XGlob + xtick + restTotalForCoSide, YGlob + Height - idStart, -rest, barThickness,
                                                ss[n][m], 1, 1, enumFont.f20A, myPen);
                                        }
                                        else
                                        {
                                            // Horizontal stacks collect segment labels into one
                                            // text joined by "/" and write it once beside the bar.
                                            if (totalSS != "") totalSS += "/";
                                            totalSS += ss[n][m];
                                        }
                                    }
                                }
                            }
                        }

                    }

                }//za site Substranci - stolpec od grafata

                // Horizontal stacked slots get a single label. If no drawn segment carried text,
                // all non-empty labels of the slot are joined instead.
                if (!coSideBySide && !coVertical)
                {
                    if (totalSS == "")
                    {
                        for (int m = 0; m < last; m++)
                        {
                            if (countStrings > n)
                            {
                                lastString = ss[n].Length;
                                if (m < lastString)
                                {
                                    if (ss[n][m] != "")
                                    {
                                        if (totalSS != "") totalSS += "/";
                                        totalSS += ss[n][m];
                                    }
                                }
                            }
                        }
                    }
                    if (totalSS != "")
                    {
                        if (coLeftSideAxis)
                            drawer.Text(XGlob - dYTick - dxText,
                                YGlob + xtick + restTotalForCoSide + 0.5 * barThickness, 0, totalSS,
                                code, 1, ff);
                        else
                            drawer.Text(XGlob + Width + dYTick + dxText,
                                YGlob + xtick + restTotalForCoSide + 0.5 * barThickness, 0, totalSS,
                                code, 1, ff);
                    }
                }

                // Advances to the next slot along the category axis.
                xtick += dBarSpace; //goleminata od chart

            }//povlekuvanje na site stolpci


            //crti Top i Bottom Tick linija - treba da se nacrti posledna so stolbcite, inaku no nizhnite stolbci se sosem drugaa boja

            double yTick;
            // The limit line is drawn only when ValLimit is set and lies inside the axis range.
            cond = double.IsNaN(ValLimit);

            System.Drawing.Pen dottenPen;
            System.Drawing.Pen myPenEdge;

            if (!cond)
            {
                if (ValLimit >= Amin && ValLimit <= Amax) //ako se vo opseg
                {
                    dottenPen = new System.Drawing.Pen(System.Drawing.Brushes.Black, (float)drawer.iXY(0.04));
                    // Positions are measured from Amin, the same origin the grid ticks use.
                    yTick = (ValLimit - Amin) * scale;
                    
                    if (coVertical)
                    {
                        drawer.Line(XGlob - dYTick, YGlob + Height - yTick, XGlob + Width, YGlob + Height - yTick, dottenPen);
                    }
                    else
                    {
                        drawer.Line(XGlob + yTick, YGlob, XGlob + yTick, YGlob + Height + dYTick, dottenPen);

                        // The two captions flank the limit line above the chart, one right-aligned
                        // to its left and one left-aligned to its right.
                        if (sTextLeftTopLimit != "") drawer.Text(XGlob + yTick - 0.1, YGlob, 0, sTextLeftTopLimit, 2, 2, enumFont.f25AB); //C_Draw.enAlign.AlignRight | C_Draw.enAlign.AlignBottom
                        if (sTextRightTopLimit != "") drawer.Text(XGlob + yTick + 0.1, YGlob, 0, sTextRightTopLimit, 0, 2, enumFont.f25AB); //C_Draw.enAlign.AlignLeft | C_Draw.enAlign.AlignBottom
                    }

                    dottenPen.Dispose();
                }
            }
            // The baseline line is drawn only when ValZero lies inside the axis range.
            cond = ValZero >= Amin && ValZero <= Amax;
            if (cond)
            {
                myPenEdge = new System.Drawing.Pen(System.Drawing.Brushes.Black, (float)drawer.iXY(0.025));
                yTick = (ValZero - Amin) * scale;
                if (coVertical)
                {
                    drawer.Line(XGlob - dYTick, YGlob + Height - yTick, XGlob + Width, YGlob + Height - yTick, myPenEdge);
                }
                else
                {
                    drawer.Line(XGlob + yTick, YGlob, XGlob + yTick, YGlob + Height + dYTick, myPenEdge);
                }
                myPenEdge.Dispose();
            }

            myPen.Dispose();

            // The legend is drawn last so its white background covers any bars underneath.
            DrawLegend(drawer);

        }

        /// <summary>
        /// Draws a white box holding one color swatch and one text per legend entry, stacked
        /// dyLegend apart. Entries get a gradient when there are fewer colors than texts.
        /// </summary>
        public void DrawLegend(BranoRia.C_Draw drawer)
        {
            if (ssLegend != null)
            {
                int countSs = ssLegend.Length;
                int countColors_ = colorsLegend.Length;
                bool cols = (countColors_ < countSs);//ramnomeren prelez od boja do boja

                if (countSs > 0)
                {
                    System.Drawing.Color colOne;
                    double scaledWidth = 0.8;
                    // Example: 3 entries with dyLegend 0.55 give 2 * 0.55 + 0.44 = 1.54 of box
                    // height; the last row only needs its swatch height.
                    double heightTot = (countSs - 1) * dyLegend + scaledWidth * dyLegend;//se dodava prostor za xLegend ispod poslednata legenda za ne da vleguvaat edna vo druga
                    double heightOne = scaledWidth * dyLegend;
                    double widthLong = 0, textWidth = 0, yLeg = yLegend, xLeg = xLegend;

                    // Charts narrower than 8 put the legend just to the right of the chart instead
                    // of over it.
                    if (Width < 8) xLeg = Width + 0.1;//za chartovi so mala shirina legendata se stava desno od chart-ot

                    for (int n = 0; n < countSs; n++)
                    {
                        textWidth = drawer.TextWidth_cm(ssLegend[n], enfontLegend);
                        if (textWidth > widthLong) widthLong = textWidth;
                    }

                    // The box width is the widest text plus the swatch width, so every entry fits.
                    widthLong += widthBarLegend;
                    drawer.FillRectangle(XGlob + xLeg,
                        YGlob + yLegend,
                        widthLong,
                        heightTot, System.Drawing.Brushes.White);//feed background, tka da se nesmeta so plot-ot
                    // The gradient runs over countSs steps from the first to the last legend
                    // color.
                    if (cols) prepareScaledColor(colorsLegend[0], colorsLegend[countColors_ - 1], countSs);

                    for (int n = 0; n < countSs; n++)
                    {
                        if (cols) colOne = getScaledColor(n);
                        else colOne = colorsLegend[n];

                        drawer.FillRectangle(XGlob + xLeg, YGlob + yLeg,
                            widthBarLegend, heightOne, colOne);

                        //text
                        drawer.Text(XGlob + xLeg + widthBarLegend, YGlob + yLeg + 0.5 * heightOne, 0, ssLegend[n], 0, 1, enfontLegend); //C_Draw.enAlign.AlignLeft | C_Draw.enAlign.AlignMiddle

                        // Each entry moves down by the full pitch, while the swatch uses only 80 %
                        // of it, which leaves gaps between rows.
                        yLeg += dyLegend;
                    }
                }
            }
        }

        /// <summary>
        /// Draws slices clockwise from startAnglePie with gradient colors, then draws labels at the
        /// anchors the constructor computed, each with a leader line from the rim. A total of zero
        /// or less draws nothing.
        /// </summary>
        public void DrawPieChart(BranoRia.C_Draw drawer)
        {
            //pie chart
            if (Amax > 0.00001)
            {
                double start = startAnglePie;
                double d, mid, ma;

                int code;
                string ss0 = "";
                System.Drawing.Pen myPen = new System.Drawing.Pen(System.Drawing.Brushes.White, (float)drawer.iXY(0.02));

                // Only the two colors of row 0 are used, spread over countVals steps.
                prepareScaledColor(colors[0][0], colors[0][1], countVals);

                for (int n = 0; n < countVals; n++)
                {
                    d = vals[0][n] * 360.0 / Amax;

                    // The pie fills the square of side Width at the chart's corner; the white pen
                    // outlines each slice.
                    drawer.drawPie(myPen, XGlob, YGlob, Width,
                        start, d, getScaledColor(n));

                    mid = start + 0.5 * d;
                    ma = (mid) * Math.PI / 180;

                    if (n < countStrings)
                    {

                        // Slices whose middle lies past 90 degrees are on the left half, so their
                        // labels are right-aligned to grow away from the pie.
                        if (mid > 90 || mid < -90) code = 2; //C_Draw.enAlign.AlignRight
                        else code = 0; //C_Draw.enAlign.AlignLeft
                        ss0 = "";
                        if (coAddPercentPIE)
                        {
                            // The share is rounded to a whole percent: 1 out of a total of 4
                            // appends " 25 %".
                            ss0 = " " + (vals[0][n] * 100.0 / Amax).ToString("#0.") + " %";
                        }
                        // The label anchor comes from XYtextPie columns 2 and 3, which may have
                        // been moved apart by the constructor's de-overlap loop.
                        drawer.Text(XGlob + XYtextPie[n, 2], YGlob + XYtextPie[n, 3], 0, ss[0][n] + ss0, code, 1, enumFont.f20A);
                        // The leader line runs from the rim point to the label anchor.
                        drawer.Line(XGlob + XYtextPie[n, 0], YGlob + XYtextPie[n, 1], XGlob + XYtextPie[n, 2], YGlob + XYtextPie[n, 3]);
                    }
                    // Moves start to the beginning of the next slice.
                    start += d;

                }
                myPen.Dispose();

            }

        }

    }
}
