/*
 * Builds and draws a chart at a position in the output: a framed grid with tick labels and
 * captions, data series, optional overlay polygons, lines and text, and a legend. The constructors
 * call init, which stores the axis ranges, converts them to SI when IP units are active and values
 * are always SI, and derives centimetre-per-unit scales. fx/fy map data values and fx_Axis/fy_Axis
 * map tick values. Callers then fill the ArrayLists through the Add methods, and Draw renders
 * everything in a fixed order. The shared flag coRightAxisAct switches fy and fy_Axis between the
 * left and right scales while a curve or the right axis is drawn.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using TallaNia;
using BranoRia;

namespace RS_Output
{
    /// <summary>
    /// A chart output element whose geometry is in centimetres relative to XGlob/YGlob. Y grows
    /// downward, so larger data values sit higher on the page.
    /// </summary>
    public class Output_Diagram: Output_Base
    {
        /// <summary>
        /// Axis ranges and tick steps in the units shown on the axes. The grid loops step by dXA
        /// and dYA, so these must be positive for the loops to advance.
        /// </summary>
        public double XAmin; public double XAmax; public double dXA;
        public double YAmin;  public double YAmax; public double dYA;
        /// <summary>
        /// Right-axis range and step. These stay zero unless the constructor that takes them is
        /// used.
        /// </summary>
        public double YAmin_R = 0, YAmax_R = 0; public double dYA_R = 0;

        /// <summary>
        /// After setHeight, Height is HeightGrid plus the band below the grid for tick labels or
        /// the bottom caption.
        /// </summary>
        public double HeightGrid;//высота области графика - без подписей осей и полного заголовка
        /// <summary>
        /// Centimetres per data unit along X, taken from the SI range. It is zero when the range is
        /// 1e-5 or less.
        /// </summary>
        public double scaleX;
        public double scaleY, scaleY_R=0;
        /// <summary>
        /// Scales for tick positions, taken from the unconverted axis range rather than the SI
        /// range used for data.
        /// </summary>
        public double scaleY_Axis, scaleY_Axis_R;
        public double scaleX_Axis;

        /// <summary>
        /// Bounds that data values are measured from in fx/fy. They equal the axis bounds unless
        /// init converts them to SI.
        /// </summary>
        public double XAmin_SI; public double YAmin_SI; public double YAmin_SI_R; 
        public double XAmax_SI; public double YAmax_SI; public double YAmax_SI_R;

        /// <summary>
        /// Spacings in centimetres between the grid frame and tick labels or captions.
        /// </summary>
        public double distLabels = 0.05;
        public double distTextLeft = 1.5;
        public double distTextBottom = 0.65; public double distTextBottom2 = 0.65;
        public double distTextRight = 1; public double distTextTop = 0.1;
        /// <summary>
        /// .NET custom numeric format strings used when tick values are turned into label text.
        /// </summary>
        public string sFormatXA = "#0.####";
        public string sFormatYA = "#0.####";

        /// <summary>
        /// Caption texts; an empty string means that caption is not drawn.
        /// </summary>
        public string descrLeft = "";
        public string descrBottom = "";
        public string descrTop = "";
        public string descrBottom2 = "";
        public string descrRight = "";

        public bool GridLinesX = true; public bool labelX = true;
        public bool GridLinesY = true; public bool labelY = true;
        /// <summary>
        /// When set, each Y tick value is printed as an exponent next to a "10"; the tick positions
        /// themselves stay linear.
        /// </summary>
        public bool Ylogar10 = false;

        /// <summary>
        /// CurveDiagram entries. Their order decides legend order and, in bar charts, the stacking
        /// order within each column.
        /// </summary>
        public ArrayList ListCurves = new ArrayList();
        public ArrayList ListPolygons = new ArrayList();
        public ArrayList ListLines = new ArrayList();
        public ArrayList ListStrings = new ArrayList();

        /// <summary>
        /// Which renderer Draw runs. NewCurve sets these from the kind of the most recently added
        /// curve.
        /// </summary>
        public bool coXYdiagr = false, coBalkDiagr = false, coHistogram = false, XaxisMonth = false;
        /// <summary>
        /// coRightAxis is fixed by the constructor chosen. coRightAxisAct is transient state that
        /// makes fy/fy_Axis use the right-axis scale.
        /// </summary>
        public bool coRightAxis=false, coRightAxisAct=false;
        /// <summary>
        /// Set by setXtime. Time-series curves are then placed across X_Start_h..X_End_h in hours
        /// instead of through fx.
        /// </summary>
        public bool coXisTime = false;
        public double X_Start_h, X_End_h;
        public Legend legend = null;//легенда (если =0 - то без легенды)
        /// <summary>
        /// Category labels used only by the bar chart, one per column, each split at "~" into two
        /// lines.
        /// </summary>
        private string[] sXlabels = null;
        /// <summary>
        /// Shared X values for curves added without their own x array.
        /// </summary>
        public double[] xglob = null;
        //шрифты
        public enumFont enumfontDescriptions_ = enumFont.f35A;
        /// <summary>
        /// Legend text font; it is also used to measure the legend width.
        /// </summary>
        public enumFont enumfontLegend_ = enumFont.f25A;
        public enumFont enumFontLabels_ = enumFont.f30A;

        /// <summary>
        /// Single-axis constructor; the right-axis range and scales become zero.
        /// </summary>
        public Output_Diagram(double X, double Y, double dYTop, double Width, double HeightGrid,
                                    double XAmin, double XAmax, double dXA, double YAmin, double YAmax, double dYA,
                                    UNITid NumUnitYA, UNITid NumUnitXA, bool coValuesAlwaysSI, C_OutputPredefined OutputPredefined)
        {
            // Must be set before init, because init reads it to decide whether to compute
            // right-axis scales.
            coRightAxis = false;
            init(X, Y, dYTop, Width, HeightGrid,
                        XAmin, XAmax, dXA, YAmin, YAmax, dYA, 0, 0, 0, NumUnitYA, UNITid.zero, NumUnitXA, coValuesAlwaysSI, OutputPredefined);
        }
        /// <summary>
        /// Dual-axis constructor; curves added with AddCurveR are plotted against the right range.
        /// </summary>
        public Output_Diagram(double X, double Y, double dYTop, double Width, double HeightGrid,
                                    double XAmin, double XAmax, double dXA, double YAmin, double YAmax, double dYA,
                                    double YAminR, double YAmaxR, double dYAR,
                                    UNITid NumUnitYA, UNITid NumUnitYAR, UNITid NumUnitXA, bool coValuesAlwaysSI, C_OutputPredefined OutputPredefined)
        {
            coRightAxis = true;
            init(X, Y, dYTop, Width, HeightGrid, 
                        XAmin, XAmax, dXA, YAmin, YAmax, dYA, YAminR, YAmaxR, dYAR, NumUnitYA, NumUnitYAR, NumUnitXA, coValuesAlwaysSI, OutputPredefined);
        }
//---------------------------------------------------------------------------------------------
        void setHeight(C_Draw drawer)
        {
            // For example, with descrBottom empty and labelX true, Height becomes HeightGrid +
            // distLabels + the height of "1" in font f30A.
            Height = HeightGrid;
            // A bottom caption replaces the tick-label band in the height estimate. That band is
            // measured with f30A, not enumfontDescriptions_.
            if (descrBottom != "")
                Height += distTextBottom+drawer.TextHeight_cm(descrBottom,  enumFont.f30A);
            else
            {
                if (labelX)
                    Height += distLabels + drawer.TextHeight_cm("1",  enumFont.f30A);
            }
        }

        /// <summary>
        /// Stores placement and ranges, then computes the four (or six) scales used by fx/fy and
        /// fx_Axis/fy_Axis. It finishes by sizing Height.
        /// </summary>
        void init(double X, double Y, double dYTop, double Width, double HeightGrid,
                                double XAmin, double XAmax, double dXA, double YAmin, double YAmax, double dYA,
                                double YAminR, double YAmaxR, double dYAR,
                                UNITid NumUnitYA, UNITid NumUnitYAR, UNITid NumUnitXA, bool coValuesAlwaysSI, C_OutputPredefined OutputPredefined)
        {
            // XGlob/YGlob are the origin every drawing method offsets from.
            this.X = X; XGlob = X;
            this.Y = Y; YGlob = Y;
            this.dYTop = 0;
            this.Width = Width;
            this.HeightGrid = HeightGrid;
            this.XAmin = XAmin; this.XAmax = XAmax; this.dXA = dXA;
            this.YAmin = YAmin; this.YAmax = YAmax; this.dYA = dYA;
            YAmin_R = YAminR;YAmax_R=YAmaxR;dYA_R=dYAR;
            // Without conversion, the data bounds equal the axis bounds, so data and tick
            // positions coincide.
            XAmin_SI = XAmin; YAmin_SI = YAmin;YAmin_SI_R = YAminR;
            XAmax_SI = XAmax; YAmax_SI = YAmax; YAmax_SI_R = YAmaxR;
            // e* hold the ranges the data scales are built from; they differ from the axis ranges
            // only after SI conversion.
            double eXAmax = XAmax; double eXAmin = XAmin; double eYAmax = YAmax; double eYAmin = YAmin;
            double eYAmaxR = YAmaxR, eYAminR = YAminR;
            //при разных вариантах единиц измерений
            //IP и SI при отличии единиц измерения по осям X и Y от SI  (например, Дюйм от м)
            if (SC_D.IPunits())
            {
                // Axes are then labelled in IP units while data stays in SI. For example, if 0..10
                // on X converts to 0..0.254 and Width is 10, scaleX is about 39.37 while
                // scaleX_Axis is 1, and both map the same physical point to the same centimetre.
                if (coValuesAlwaysSI)
                {
                    eXAmax = SC_D.convert(NumUnitXA, XAmax, TUnitSystem.SI);
                    eXAmin = SC_D.convert(NumUnitXA, XAmin, TUnitSystem.SI);
                    eYAmax = SC_D.convert(NumUnitYA, YAmax, TUnitSystem.SI);
                    eYAmin = SC_D.convert(NumUnitYA, YAmin, TUnitSystem.SI);
                    eYAmaxR = SC_D.convert(NumUnitYAR, YAmaxR, TUnitSystem.SI);
                    eYAminR = SC_D.convert(NumUnitYAR, YAminR, TUnitSystem.SI);
                    XAmin_SI = eXAmin;
                    YAmin_SI = eYAmin;YAmin_SI_R = eYAminR;
                    XAmax_SI = eXAmax;
                    YAmax_SI = eYAmax;YAmax_SI_R = eYAmaxR;
                }
            }
            // For example, Width 12 over the range 0..6 gives 2 cm per unit. A range of 1e-5 or
            // less yields zero instead of dividing by a near-zero width, so every point collapses
            // onto the left edge.
            if (eXAmax - eXAmin > 1e-5)
                scaleX = Width / (eXAmax - eXAmin);
            else
                scaleX = 0;
            // Same rule vertically; HeightGrid excludes the label band.
            if (eYAmax - eYAmin > 1e-5)
                scaleY = HeightGrid / (eYAmax - eYAmin);
            else
                scaleY = 0;
            if (XAmax - XAmin > 1e-5)
                scaleX_Axis = Width / (XAmax - XAmin);
            else
                scaleX_Axis = 0;
            if (YAmax - YAmin > 1e-5)
                scaleY_Axis = HeightGrid / (YAmax - YAmin);
            else
                scaleY_Axis = 0;
            // Right-axis scales are computed only for the dual-axis constructor; otherwise they
            // are zeroed.
            if (coRightAxis) 
            {
                if (eYAmaxR - eYAminR > 1e-5)
                    scaleY_R = HeightGrid / (eYAmaxR - eYAminR);
                else
                    scaleY_R = 0;
                if (YAmaxR - YAminR > 1e-5)
                    scaleY_Axis_R = HeightGrid / (YAmaxR - YAminR);
                else
                    scaleY_Axis_R = 0;
            }
            else
            {
                this.scaleY_R = 0;
                scaleY_Axis_R = 0;
            }
            // This runs while field defaults still apply (descrBottom empty, labelX true), so
            // Height includes the tick-label band. It needs the drawer to measure text.
            setHeight(OutputPredefined.drawer);
        }
        //---------------------------------------------------------------------------------------------
        public void setXglobal(double[] x)
        {
            // A null argument leaves any earlier xglob in place. A copy is kept, so later changes
            // to the caller's array do not affect the chart.
            if (x != null)
                xglob = (double[])x.Clone();
        }

        /// <summary>
        /// Multiplies day values by 24 to get hours; for example, 0..1 becomes 0..24. All
        /// time-series curves are placed against this window.
        /// </summary>
        public void setXtime(double X_Start_WJD, double X_End_WJD)
        {
            X_Start_h = X_Start_WJD * 24;
            X_End_h = X_End_WJD * 24;
            coXisTime = true;
        }
        //---------------------------------------------------------------------------------------------
        public CurveDiagram NewCurve(int kind, string sLegend, double Thickness, double RadiusCircle,
                                        double[] x, double[] y, bool coLineAndShape)
        {
            // Creates the curve record and appends it to ListCurves. Every public AddCurve
            // overload funnels through here.
            CurveDiagram LastList = new CurveDiagram();

            LastList.kind = kind;
            LastList.sLegend = sLegend;
            LastList.Thickness = Thickness;
            LastList.RadiusCircle = RadiusCircle;
            LastList.LineAndShape = coLineAndShape;
            // Arrays are cloned, so later edits by the caller do not change the plot.
            if (x != null)
                LastList.x = (double[])x.Clone();
            if (y != null)
                LastList.y = (double[])y.Clone();
            // Each call overwrites all three flags, so the last curve's kind picks the renderer.
            // Kinds below 4 are XY lines/markers, 4 is stacked bars, and 5 is a histogram; any
            // other kind sets none of them.
            coXYdiagr = kind < 4;
            coBalkDiagr = kind == 4;
            coHistogram = kind == 5;
            LastList.kind = kind;
            ListCurves.Add(LastList);
            return (LastList);
        }
        /// <summary>
        /// Uses one of the drawer's predefined pens (OwnPen false) instead of building a Pen.
        /// Thickness and marker radius default to 0.05.
        /// </summary>
        public void AddCurve(int kind, string sLegend, enumPen enpen, double[] x, double[] y)
        {
            CurveDiagram cd;
            cd = NewCurve(kind, sLegend, 0.05, 0.05, x, y, false);
            cd.enpen = enpen;
            cd.OwnPen = false;
        }
        /// <summary>
        /// OwnPen true makes drawCurve create a pen from color and Thickness.
        /// </summary>
        public void AddCurve(int kind, string sLegend,
                                    Color col,
                                    double[] x, double[] y)
        {
            CurveDiagram cd;
            cd = NewCurve(kind, sLegend, 0.05, 0.05, x, y, false);
            cd.color = col;
            cd.OwnPen = true;
        }
        //------------------------------------------------
        public void AddCurve(int kind, string sLegend,
                                    Color col, double Thickness,
                                    double[] x, double[] y)
        {
            CurveDiagram cd;
            cd = NewCurve(kind, sLegend, Thickness, 0.05, x, y, false);
            cd.color = col;
            cd.OwnPen = true;
        }
        //------------------------------------------------
        public void AddCurveR(int kind, string sLegend, Color col, double Thickness,
                                    double[] x, double[] y)
        {
            CurveDiagram cd;
            cd = NewCurve(kind, sLegend, Thickness, 0.05, x, y, false);
            cd.color = col;
            cd.OwnPen = true;
            cd.coRightAxis = true;
        }
        //------------------------------------------------
        public void AddCurve(int kind, string sLegend,
                                    Color col, double Thickness,
                                    double[] x, double[] y, int indexstartDraw)
        {
            CurveDiagram cd;
            cd = NewCurve(kind, sLegend, Thickness, 0.05, x, y, false);
            cd.color = col;
            cd.indexstartDraw = indexstartDraw;
            cd.OwnPen = true;
        }
        //------------------------------------------------
        public void AddCurve(int kind, string sLegend,
                                    Color col, Color colorFill, double Thickness, double RadiusCircle,
                                    double[] x, double[] y)
        {
            CurveDiagram cd;
            cd = NewCurve(kind, sLegend, Thickness, RadiusCircle, x, y, false);
            cd.color = col;
            cd.colorFill = colorFill;
            cd.OwnPen = true;
        }
        //------------------------------------------------
        public void AddCurve(int kind, string sLegend,
                                    Color col, Color colorFill, double Thickness, double RadiusCircle,
                                    double Start_WJD, double End_WJD, double step_h,
                                    double[] y)
        {
            CurveDiagram cd;
            cd = NewCurve(kind, sLegend, Thickness, RadiusCircle, null, y, false);
            cd.color = col;
            cd.colorFill = colorFill;
            cd.OwnPen = true;
            cd.Start_h = Start_WJD * 24;
            cd.End_h = End_WJD * 24;
            cd.step_h = step_h;
        }
        //------------------------------------------------
        public void AddCurve(int kind, string sLegend,
                                    Color col, Color colorFill, double Thickness, double RadiusCircle,
                                    double[] x, double[] y, bool CoLineAndShape)
        {
            CurveDiagram cd;
            cd = NewCurve(kind, sLegend, Thickness, RadiusCircle, x, y, CoLineAndShape);
            cd.color = col;
            cd.colorFill = colorFill;
            cd.OwnPen = true;
        }
        //------------------------------------------------
        public void MakeLegend_(double x, double y, double width, double dY)
        {
            // A row height of zero (or near zero) falls back to 0.45 cm.
            if (dY < 1e-5)
                dY = 0.45;
            // The background height counts every curve present at this call, including those with
            // empty legend text. Curves added later are not counted.
            legend = new Legend(x, y, width, dY * ListCurves.Count);
            legend.dy = dY;
        }
        public void AddPolygon_Scaled(double X, double Y, PointF[] dXY)
        {
        }
        public void Add_Xlabels(C_SimpleArrayList ls)
        {
            // Labels are copied into a string array; each must contain "~" for the bar chart
            // split.
            int n = ls.CountVal();
            sXlabels = new string[n];
            for (int i = 0; i < n; i++)
                sXlabels[i] = ls.sVal(i);
        }
        //---------------------------------------------------------------------------------------------
        double fx(double x_)
        {
            // For example, with XAmin_SI 0, scaleX 2 and XGlob 3, x = 4 maps to 11 cm.
            return ((x_ - XAmin_SI) * scaleX + XGlob);
        }
        double fy(double y_)
        {
            // Inverts Y so larger values go up. For example, with HeightGrid 8, YAmin_SI 0, scaleY
            // 2 and YGlob 1, y = 0 maps to 9 (bottom edge) and y = 4 maps to 1 (top edge).
            double rez;
            if (coRightAxisAct)
                rez=HeightGrid - (y_ - YAmin_SI_R) * scaleY_R + YGlob;
            else
                rez=HeightGrid - (y_ - YAmin_SI) * scaleY + YGlob;
            return(rez);
        }
        /// <summary>
        /// Same mapping as fx but with the unconverted axis range, so tick labels land on the
        /// matching data positions after SI conversion.
        /// </summary>
        double fx_Axis(double x_)
        {
            return ((x_ - XAmin) * scaleX_Axis + XGlob);
        }
        /// <summary>
        /// Left or right tick scale is chosen by coRightAxisAct, which drawGrid_ sets around each
        /// axis loop.
        /// </summary>
        double fy_Axis(double y_)
        {
            double rez;
            if (coRightAxisAct)
                rez = HeightGrid - (y_ - YAmin_R) * scaleY_Axis_R + YGlob;
            else
                rez = HeightGrid - (y_ - YAmin) * scaleY_Axis + YGlob;
            return (rez);
        }
        void drawAdditionals(C_Draw drawer)
        {
            int j;
            // Overlays are clipped to the grid rectangle, so parts outside the plot area are
            // hidden.
            if (ListPolygons.Count > 0 || ListLines.Count>0)
            {
                drawer.SetClip( XGlob, YGlob, Width, HeightGrid );
                PointF[] p;
                foreach (Diagram_Polygon cd in ListPolygons)
                {
                    p = new PointF[cd.xx.Length];
                    for (j = 0; j < cd.xx.Length; j++)
                    {
                        // ScaledToGrid points go through fx/fy as data values; other points are
                        // centimetre offsets from the chart origin.
                        if (cd.ScaledToGrid)
                        {
                            p[j].X = (float)fx(cd.xx[j]);
                            p[j].Y = (float)fy(cd.yy[j]);
                        }
                        else
                        {
                            p[j].X = (float)(cd.xx[j]+XGlob);
                            p[j].Y = (float)(cd.yy[j]+YGlob+Y);
                        }
                    }
                    // A new pen and brush are made per polygon and disposed right after it is
                    // drawn.
                    Pen pen = new Pen(cd.colorBorder);
                    Brush br = new SolidBrush(cd.colorFill);
                    drawer.drawPolygon(0, 0, p, HeightGrid, pen, br);
                    pen.Dispose();
                    br.Dispose();
                }
                foreach (Diagram_Line diLl in ListLines)
                {
                    // Line thickness in centimetres is turned into pixels through iXY.
                    Pen pen = new Pen(diLl.color, (float)drawer.iXY(diLl.thickness));
                    // Points are taken in pairs, so each pair is a separate segment, not a
                    // polyline. For example, four points give segments 0-1 and 2-3, and an odd
                    // last point is ignored.
                    for (j = 1; j < diLl.xx.Length; j += 2)
                    {
                        if (diLl.ScaledToGrid)
                        {
                            drawer.Line(fx(diLl.xx[j - 1]), fy(diLl.yy[j - 1]), fx(diLl.xx[j]), fy(diLl.yy[j]), pen);
                        }
                        else
                        {
                            drawer.Line(diLl.xx[j - 1] + XGlob, diLl.yy[j - 1] + YGlob, diLl.xx[j] + XGlob, diLl.yy[j] + YGlob, pen);
                        }
                    }
                    pen.Dispose();
                }

                // Clipping is undone before the grid and labels, which lie outside the grid
                // rectangle.
                drawer.ResetClip();
            }
        }
        /// <summary>
        /// Draws the frame, X and Y grid lines with tick labels (left axis, then the optional right
        /// axis), and the five captions.
        /// </summary>
        void drawGrid_(C_Draw drawer)
        {
            double xx;

            drawer.setDefFont(enumFontLabels_);
            // Heavy pen for the outer frame, then a thin pen for the grid lines.
            Pen p = drawer.CreatePen(0.03, Color.Black);
            //границы
            drawer.Rectangle(XGlob, YGlob, Width, HeightGrid, p);
            p.Dispose();
            p = drawer.CreatePen(0.01, Color.Black);

            double xGlobal = XGlob, hx = 0;
            // The width of "10" offsets the exponent on right-axis logarithmic labels.
            double wten = drawer.TextWidth_cm("10",enumFontLabels_),
                    hten = drawer.TextHeight_cm("10", enumFontLabels_);
            xx = 0;
            string s;
            double Xc, Yc;
            int month = 0;
            string[] rimskie = null;
            int[] smonth = null;
            // Month mode treats X as hours of a 365-day year. Lines fall at month ends (the first
            // at 31*24 = 744 h), and each Roman numeral is centred between the previous line and
            // this one, so "I" sits between 0 and 744 h.
            if (XaxisMonth)
            {
                rimskie = new[] { "I", "II", "III", "IV", "V", "VI", "VII", "VIII", "IX", "X", "XI", "XII" };
                smonth = new int[] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
                xx = smonth[0] * 24;
                month = 0;
            }
            else
                xx = XAmin;
            if (GridLinesX || labelX)
            {
                // The 0.1*dXA tolerance keeps the last tick despite floating-point drift. The
                // month < 12 test ends month mode after December; in plain mode month stays 0, so
                // only the range bounds the loop.
                while (xx <= XAmax + 0.1 * dXA && month < 12)
                {
                    Xc = fx_Axis(xx);
                    if (labelX)
                    {
                        if (XaxisMonth)
                        {
                            s = rimskie[month];
                            // Centring on the previous line's position relies on xGlobal, which
                            // starts at XGlob for January.
                            drawer.Text((Xc + xGlobal) / 2, HeightGrid + distLabels + YGlob, 0.25, s, 1, 0);
                        }
                        else
                        {
                            s = xx.ToString(sFormatXA);
                            drawer.Text(Xc, HeightGrid + distLabels + YGlob, 0.25, s, 1, 0);
                            hx = drawer.TextWidth_cm(s, enumFontLabels_) / 2;
                        }
                    }
                    if (GridLinesX) drawer.Line(Xc, YGlob, Xc, HeightGrid + YGlob, p);
                    if (XaxisMonth)
                    {
                        month++;
                        if (month < 12)
                            xx += smonth[month] * 24;
                    }
                    else
                        xx += dXA;
                    // Remembers this line's position for centring the next month label.
                    xGlobal = Xc;
                }
            }
            if (GridLinesY || labelY)
            {
                // Forces the left scale for the left-axis ticks, whatever state the last drawCurve
                // left behind.
                coRightAxisAct = false;
                for (xx = YAmin; xx <= YAmax + 0.1 * dYA; xx += dYA)
                {
                    Yc = fy_Axis(xx);
                    if (labelY)
                    {
                        // Prints the tick value as a raised exponent and puts a "10" base to its
                        // left. For example, a tick at 3 reads as 10 with a superscript 3.
                        if (Ylogar10)
                        {
                            s = xx.ToString(sFormatYA);
                            drawer.Text(XGlob - distLabels, Yc - 0.12, 0.15, s, 2, 1);
                            hx = distLabels + drawer.TextWidth_cm(s, enumFontLabels_);
                            drawer.Text(XGlob - hx + 0.1, Yc + 0.04, 0.15, "10", 2, 1);
                            hx += wten - 0.1;
                        }
                        else
                        {
                            s = xx.ToString(sFormatYA);
                            hx = distLabels + drawer.TextWidth_cm(s, enumFontLabels_);
                            drawer.Text(XGlob - distLabels, Yc, 0.15, s, 2, 1);
                        }
                    }
                    if (GridLinesY) drawer.Line(XGlob, Yc, XGlob + Width, Yc, p);
                }
                // Right-axis ticks go to the right of the frame. Only 0.15 cm tick marks are drawn
                // here, not full-width lines, so they do not clash with the left grid.
                if (coRightAxis)
                {
                    coRightAxisAct = true;
                    for (xx = YAmin_R; xx <= YAmax_R + 0.1 * dYA_R; xx += dYA_R)
                    {
                        Yc = fy_Axis(xx);
                        if (labelY)
                        {
                            if (Ylogar10)
                            {
                                s = xx.ToString(sFormatYA);
                                drawer.Text(XGlob + Width + distLabels, Yc + 0.04, 0.15, "10", 0, 1);
                                drawer.Text(XGlob + Width + distLabels + wten, Yc - 0.12, 0.15, s, 0, 1);
                            }
                            else
                            {
                                s = xx.ToString(sFormatYA);
                                drawer.Text(XGlob + Width + distLabels, Yc, 0.15, s, 0, 1);
                            }
                        }
                        if (GridLinesY) drawer.Line(XGlob + Width-0.15, Yc, XGlob + Width, Yc, p);
                    }
                    // Restores the left scale so later fy_Axis calls use it.
                    coRightAxisAct = false;
                }
            }
            p.Dispose();
            // Captions are drawn only when non-empty, at fixed distances from the grid edges, in
            // the description font.
            if (descrBottom != "")
            {
                drawer.Text(XGlob + 0.5 * Width, YGlob + HeightGrid + distTextBottom,0,  descrBottom, 1, 0, enumfontDescriptions_);
            }
            if (descrBottom2 != "")
            {
                drawer.Text(XGlob + 0.5 * Width, YGlob + HeightGrid + distTextBottom2, 0, descrBottom2, 1, 0, enumfontDescriptions_);
            }

            if (descrLeft != "")
            {
                // Left and right captions are drawn rotated upward, centred on the grid height.
                drawer.Text_VrticalUpward(XGlob - distTextLeft, YGlob + 0.5 * HeightGrid, 4, descrLeft, enumfontDescriptions_);
            }
            if (descrTop != "")
            {
                drawer.Text(XGlob + 0.5 * Width, YGlob - distTextTop, 0, descrTop, 1, 2, enumfontDescriptions_);
            }
            if (descrRight != "")
            {
                drawer.Text_VrticalUpward(XGlob + Width + distTextRight, YGlob + 0.5 * HeightGrid, 4, descrRight, enumfontDescriptions_);
            }
        }

        private void drawCurve(CurveDiagram cd, C_Draw drawer)
        {
            //1-ломаная; 
            //2 - шкала 2-ого уровня (пунктир); 
            //3 - линия + окружности
            Brush brFill = null;
            Pen p = null;
            // Kinds 1 and 2 draw connecting lines, and so does a kind 3 curve with LineAndShape;
            // kind 3 also draws circles.
            bool coPointAndLine = cd.kind<3 || cd.LineAndShape;
            bool coCircle = cd.kind == 3;
            
            int iRc = drawer.iXY(cd.RadiusCircle);
            // White fill means an unfilled marker, so a brush is created only for other colours.
            if (cd.kind == 3)
            {
                if (cd.colorFill != Color.White)
                    brFill = new SolidBrush( cd.colorFill);
            }
            // Without OwnPen, p stays null and lines use the drawer's predefined pen cd.enpen.
            // Kind 2 gets a dashed pen.
            if (cd.OwnPen)
            {
                p = new Pen(cd.color, (float)drawer.iXY(cd.Thickness));
                p.EndCap = LineCap.Round;
                if( cd.kind ==2)
                    p.DashStyle = DashStyle.Dash;
            }
            // Sets the shared axis switch so every fy call for this curve uses its left or right
            // scale.
            coRightAxisAct = cd.coRightAxis;
            // Time mode steps xx from Start_h by step_h. A y value is consumed only when xx lies
            // inside the visible window, so y[0] lands on the first visible step. For example,
            // with Start_h 0, step 1 and X_Start_h 10, y[0] is drawn at 10 h.
            if (coXisTime)
            {
                double xx = cd.Start_h;
                double dxx = X_End_h - X_Start_h;
                double s = 0, s_prev = 0, t = 0, t_prev = 0;
                double d1 = cd.End_h + 0.1 * cd.step_h;
                double dd = X_Start_h - 0.1 * cd.step_h;
                double dd2 = X_End_h + 0.1 * cd.step_h;
                int i = 0;
                int n = cd.y.Length;
                bool coFirst = true;
                while (xx < d1)
                {
                    if (xx > dd && xx < dd2 && i < n)
                    {
                        // Horizontal placement uses the time window width instead of scaleX.
                        s = XGlob + (xx - X_Start_h) * Width / dxx;
                        t = fy(cd.y[i++]);

                        // The first visible sample only seeds the previous point. Nothing, not
                        // even its circle, is drawn for it.
                        if (coFirst)
                        {
                            s_prev = s;
                            t_prev = t;
                            coFirst = false;
                        }
                        else
                        {
                            if (coPointAndLine)
                            {
                                if (cd.OwnPen)
                                    drawer.Line(s_prev, t_prev, s, t, p);
                                else
                                    drawer.Line(s_prev, t_prev, s, t, cd.enpen);
                            }
                            if (coCircle)
                            {
                                if (cd.colorFill != Color.White)
                                    drawer.Circle(s, t, cd.RadiusCircle, p, brFill);
                                else
                                    drawer.Circle(s, t, cd.RadiusCircle, p);
                            }
                            s_prev = s;
                            t_prev = t;
                        }
                    }
                    xx += cd.step_h;
                }
            }
            else
            {
                // Curves without their own x use xglob. y must be at least as long as the X array
                // used.
                double[] xo = cd.x;if (xo == null) xo = xglob;
                double xp, yp, x, y;
                int x_prev, y_prev;
                int inFirst = cd.indexstartDraw + 1;
                //если длина больше 1000 - учет, что на пикселе может быть несколько состояний
                if (xo.Length > 1000)
                {
                    x_prev = drawer.iX(fx(xo[cd.indexstartDraw]));
                    y_prev = drawer.iY(fy(cd.y[cd.indexstartDraw]));
                    int x_, y_;
                    xp = fx(xo[cd.indexstartDraw]);
                    yp = fy(cd.y[cd.indexstartDraw]);
                    for (int i = inFirst; i < xo.Length; i++)
                    {
                        x = fx(xo[i]);
                        y = fy(cd.y[i]);
                        x_ = drawer.iX(x);
                        y_ = drawer.iY(y);
                        if (!(x_ == x_prev && y_ == y_prev))
                        {
                            if (coPointAndLine)
                            {
                                if (cd.OwnPen)
                                    drawer.Line(x_prev, y_prev, x_, y_, p, yp, y);
                                else
                                    drawer.Line(x_prev, y_prev, x_, y_, cd.enpen, yp, y);
                            }
                            if (coCircle)
                            {
                                if (cd.colorFill != Color.White)
                                    drawer.Circle(x_, y_, iRc, p, x, y, cd.RadiusCircle, brFill);
                                else
                                    drawer.Circle(x_, y_, iRc, p, x, y, cd.RadiusCircle);
                            }
                        }
                        // The previous point advances even when nothing was drawn; a skip happens
                        // only when both points share a pixel.
                        xp = x;
                        yp = y;
                        x_prev = x_;
                        y_prev = y_;
                    }
                }
                else
                {
                    //если не длинной - просто две точки
                    if (xo.Length > 0)
                    {
                        xp = fx(xo[cd.indexstartDraw]);
                        yp = fy(cd.y[cd.indexstartDraw]);
                        for (int i = inFirst; i < xo.Length; i++)
                        {
                            x = fx(xo[i]);
                            y = fy(cd.y[i]);
                            if (coPointAndLine)
                            {
                                if (cd.OwnPen)
                                    drawer.Line(xp, yp, x, y, p);
                                else
                                    drawer.Line(xp, yp, x, y, cd.enpen);
                            }
                            if (coCircle)
                            {
                                if (cd.colorFill != Color.White)
                                    drawer.Circle(x, y, cd.RadiusCircle, p, brFill);
                                else
                                    drawer.Circle(x, y, cd.RadiusCircle, p);
                            }
                            xp = x;
                            yp = y;
                        }
                    }
                }
            }
            // Only an own pen was created here and needs disposal; predefined pens are not
            // disposed.
            if(cd.OwnPen)
                p.Dispose();
            if (brFill != null)
                brFill.Dispose();
        }

        private void drawCurvesBalkDiagr(C_Draw drawer)
        {
            if (ListCurves.Count > 0)
            {
                // The number of columns comes from the first curve's y length. Every curve must
                // have at least that many values.
                int numAttributes = ((CurveDiagram)ListCurves[0]).y.Length;
                int i;
                double plus,minus;
                // Fits n bars of width dx with half-dx gaps before, between and after. For
                // example, Width 10 and n = 3 give dx = 10 / (2 + 3) = 2, with bars at 1-3, 4-6
                // and 7-9.
                double dx = Width / ((0.5 * (numAttributes+1)) + numAttributes);
                double xSubstrEven = 0.5 * dx + XGlob;
                double y, ypos, yneg;
                bool coHasLabels = sXlabels != null;
                for (int ch = 0; ch < numAttributes; ch++)
                {
                    i = 0;
                    plus = 0; minus = 0;
                    // Each column stacks all curves from zero. Positive values grow upward from
                    // ypos; zero and negative values grow downward from yneg.
                    ypos = fy(0);yneg = ypos;
                    Brush brushFill;
                    foreach (CurveDiagram cd in ListCurves)
                    {
                        brushFill = new SolidBrush(cd.colorFill);
                        if (cd.y[ch] > 0)
                        {
                            plus += cd.y[ch];
                            y = fy(plus);
                            drawer.FillRectangle(xSubstrEven, y, dx, ypos - y, brushFill);
                            drawer.Rectangle(xSubstrEven, y, dx, ypos - y);
                            ypos = y;
                        }
                        else
                        {
                            minus += cd.y[ch];
                            y = fy(minus);
                            drawer.FillRectangle(xSubstrEven, yneg, dx, y - yneg, brushFill);
                            drawer.Rectangle(xSubstrEven, yneg, dx, y - yneg);
                            yneg = y;
                        }
                        brushFill.Dispose();
                    }
                    if(coHasLabels)
                    {
                        // The label is split at "~" into two lines, the second 0.22 cm lower. A
                        // label without "~" makes IndexOf return -1 and Substring throw.
                        int indexLabel = sXlabels[ch].IndexOf("~");
                        string s1 = sXlabels[ch].Substring(0, indexLabel);
                        string s2 = sXlabels[ch].Substring(indexLabel + 1);
                        drawer.Text(xSubstrEven + 0.5 * dx, HeightGrid + distLabels + YGlob, 0.25, s1, 1, 0, enumFont.f20A);
                        drawer.Text(xSubstrEven + 0.5 * dx, HeightGrid + distLabels + YGlob+0.22, 0.25, s2, 1, 0, enumFont.f20A);
                    }
                    

                    i++;
                    // Advances by one bar plus one half-bar gap.
                    xSubstrEven += 1.5 * dx;
                }
            }
        }
        private void drawCurvesHistogram(C_Draw drawer)
        {
            if (ListCurves.Count > 0)
            {
                // Bin count comes from the first curve's x length. Curves other than kind 5 are
                // skipped.
                int numAttributes = ((CurveDiagram)ListCurves[0]).x.Length;
                //Для гистограммы:
                double xPrev=0;//координата для предыдущего столбца
                double xx;
                // Bars rise from the bottom of the Y range, not from zero.
                double yBase=fy(YAmin_SI); 
                Brush brushFill;
                Pen pen=null;
                foreach (CurveDiagram cd in ListCurves)
                {
                    if(cd.kind==5)
                    {
                        brushFill = new SolidBrush(cd.colorFill);
                        if (cd.OwnPen)
                        {
                            pen = new Pen(cd.color, (float)drawer.iXY(cd.Thickness));
                            pen.EndCap = LineCap.Round;
                        }
                        double yy=0;
                        // x values are bin edges: bar ch spans x[ch-1]..x[ch] with height y[ch],
                        // and y[0] is unused. For example, x {0,1,3} with y {_,5,2} gives bars
                        // [0,1] at 5 and [1,3] at 2.
                        for(int ch = 0; ch < numAttributes; ch++)
                        {
                            if(ch==0)
                                xPrev = fx(cd.x[ch]);
                            else
                            {
                                yy = fy(cd.y[ch]);
                                xx = fx(cd.x[ch]);
                                drawer.FillRectangle(xPrev, yy, xx-xPrev,yBase-yy, brushFill);
                                if(cd.OwnPen)
                                    drawer.Rectangle(xPrev, yy,  xx-xPrev, yBase-yy, pen);
                                else
                                    drawer.Rectangle(xPrev, yy, xx - xPrev, yBase - yy);
                                xPrev=xx;
                            }
                        }
                        brushFill.Dispose();
                        if(cd.OwnPen)
                            pen.Dispose();
                    }
                }
            }
        }




        public void drawLegend(C_Draw drawer)
        {
            // The symbol column is 0.6 cm wide, starting 0.1 cm inside the legend. Rows start half
            // a row below the top.
            double x1 = legend.x + XGlob + 0.1;
            double x2 = x1 + 0.6;
            double y = legend.y + YGlob + 0.5 * legend.dy;

            //подгонка ширины
            double w = 0,w2;
            // The width set in MakeLegend_ is replaced by the widest legend text plus 0.75 cm for
            // the symbol and margins.
            foreach (CurveDiagram ccc in ListCurves)
            {
                w2= drawer.TextWidth_cm(ccc.sLegend,enumfontLegend_);
                if(w2>w)
                    w=w2;
            }
            legend.width= 0.75 + w;

            double r;
            // The white background covers the grid under the legend; its height is the one fixed
            // in MakeLegend_.
            drawer.FillRectangle(legend.x + XGlob, legend.y + YGlob, legend.width, legend.height, Brushes.White);
            // Symbols are 0.7 of a row tall (r is 0.35 of a row).
            r = 0.35 * legend.dy;
            foreach (CurveDiagram cc in ListCurves)
            {
                // Curves with empty legend text get no row, and the next row moves up.
                if (cc.sLegend != "")
                {
                    if (cc.kind == 4)
                    {
                        Brush fill = new SolidBrush(cc.colorFill);
                        drawer.FillRectangle(x1, y - r, x2 - x1, 2 * r, fill);
                        drawer.Rectangle(x1, y - r, x2 - x1, 2 * r);
                        fill.Dispose();
                    }
                    else if( cc.kind==3)
                    {
                        Brush fill = new SolidBrush(cc.colorFill);
                        Pen p = new Pen(cc.color, (float)drawer.iXY(cc.Thickness));
                        if (cc.colorFill != Color.White)
                            drawer.Circle((x1 + x2) / 2, y, cc.RadiusCircle, p, fill);
                        else
                            drawer.Circle((x1 + x2) / 2, y, cc.RadiusCircle, p);
                        fill.Dispose();
                        p.Dispose();
                    }
                    else
                    {
                        // With an own pen, a line sample is drawn only for kinds below 3. An
                        // own-pen kind 5 curve shows text with no symbol.
                        if (cc.OwnPen)
                        {
                            Pen p = new Pen(cc.color, (float)drawer.iXY(cc.Thickness));
                            if (cc.kind < 3)
                            {
                                if (cc.kind == 2)
                                    p.DashStyle = DashStyle.Dash;
                                drawer.Line(x1, y, x2, y, p);
                            }
                            p.Dispose();
                        }
                        else
                            drawer.Line(x1, y, x2, y, cc.enpen);
                    }
                    drawer.Text(x2+0.05, y, 0.15, cc.sLegend, 0, 1, enumfontLegend_);
                    y += legend.dy;
                }
            }
        }

        public override void Draw(C_Draw drawer)
        {
            // Nothing is drawn unless the chart's vertical band is in the drawer's range.
            if (drawer.InRange(YGlob,YGlob + Height))
            {
                // Overlay shapes are drawn first so curves, grid and legend lie over them.
                drawAdditionals(drawer);
                if (coXYdiagr)
                {
                    // The clip is slightly larger than the grid, so markers and thick lines on the
                    // frame are not cut off.
                    drawer.SetClip(XGlob-0.05, YGlob-0.05, Width+0.15, HeightGrid+0.1);
                    foreach (CurveDiagram cd in ListCurves)
                        drawCurve(cd, drawer);
                    drawer.ResetClip();
                }
                if(coBalkDiagr)
                    drawCurvesBalkDiagr(drawer);
                if(coHistogram)
                    drawCurvesHistogram(drawer);
                // The grid and labels are drawn after the data, so the frame and grid lines appear
                // over bars and curves.
                drawGrid_(drawer);
                if (legend != null) drawLegend(drawer);

                // Free text is drawn last with a background rectangle to mask what lies beneath.
                // HorAlign/VertAlign 1 centre the box and 2 shift it by the full width or height.
                foreach(Diagram_String diStr in ListStrings)
                {
                    double wStr = drawer.TextWidth_cm(diStr.s, diStr.enFont);
                    double hStr = drawer.TextHeight_cm(diStr.s, diStr.enFont);
                    double wStrAlign = 0;
                    double hStrAlign = 0;
                    if (diStr.HorAlign == 1)
                        wStrAlign = wStr / 2;
                    else if (diStr.HorAlign == 2)
                        wStrAlign = wStr;
                    if (diStr.VertAlign == 1)
                        hStrAlign = hStr / 2;
                    else if (diStr.VertAlign == 2)
                        hStrAlign = hStr;
                    if (diStr.ScaledToGrid)
                    {
                        drawer.FillRectangle(fx(diStr.x) - wStrAlign,
                                            fy(diStr.y) - hStrAlign,
                                            wStr, hStr,
                                            drawer.BkgBrush );
                        drawer.Text(fx(diStr.x), fy(diStr.y), 0, diStr.s, diStr.HorAlign, diStr.VertAlign, diStr.enFont,diStr.brush);
                    }
                    else
                    {
                        drawer.FillRectangle(diStr.x + XGlob - wStrAlign,
                                             diStr.y + YGlob,
                                            wStr,hStr,
                                            Brushes.White);
                        drawer.Text(diStr.x+XGlob, diStr.y+YGlob, 0, diStr.s, diStr.HorAlign, diStr.VertAlign, diStr.enFont,diStr.brush);
                    }
                }
            }
        }
        //Добавить многоугольник в системе координат области
        public void AddPolygon(Color colorBorder, Color colorFill,
                               double[] xx,double[] yy)
        {
            // xx and yy are cloned and must be non-null. Drawing indexes yy by the length of xx,
            // so yy must be at least that long. Points are data values by default.
            Diagram_Polygon Pg = new Diagram_Polygon();
            Pg.colorBorder = colorBorder;Pg.colorFill = colorFill;
            Pg.xx = (double[])xx.Clone();Pg.yy = (double[])yy.Clone();
            ListPolygons.Add(Pg);
        }

        public void AddLines(Color color,double thickness, double[] xx, double[] yy)
        {
            // Points are drawn as separate pairs, not as a connected line.
            Diagram_Line Ln = new Diagram_Line();
            Ln.color = color;
            Ln.thickness = thickness;
            Ln.xx = (double[])xx.Clone();Ln.yy = (double[])yy.Clone();
            ListLines.Add(Ln);
        }
        public void AddLine(Color color, double thickness, double x1, double y1, double x2, double y2)
        {
            // Stores a single segment as a two-point pair in data coordinates.
            Diagram_Line Ln = new Diagram_Line();
            Ln.color = color;
            Ln.thickness = thickness;
            Ln.xx = new double[2]; Ln.xx[0] = x1; Ln.xx[1] = x2;
            Ln.yy = new double[2]; Ln.yy[0] = y1; Ln.yy[1] = y2;
            ListLines.Add(Ln);
        }
        public void AddString(string s, double x,double y,
                             Brush brush, 
                             bool ScaledToGrid, int HorAlign, int VertAlign)
        {
            // Text keeps the default font f25A and is positioned in data coordinates when
            // ScaledToGrid is true.
            Diagram_String Str = new Diagram_String();
            Str.s = s; Str.x = x; Str.y = y;
            Str.brush = brush;
            Str.ScaledToGrid = ScaledToGrid;
            Str.HorAlign = HorAlign; Str.VertAlign = VertAlign;
            ListStrings.Add(Str);
        }
        public void AddString(string s, double x, double y,
                             Brush brush,
                             bool ScaledToGrid, int HorAlign, int VertAlign, enumFont enFont)
        {
            Diagram_String Str = new Diagram_String();
            Str.s = s; Str.x = x; Str.y = y;            
            Str.brush = brush;
            Str.ScaledToGrid = ScaledToGrid;
            Str.HorAlign = HorAlign; Str.VertAlign = VertAlign;
            Str.enFont = enFont;
            ListStrings.Add(Str);
        }
        //Область только графика
        public override void GetRectangleDrawn(C_Draw drawer, out int X, out int Y, out int Width_, out int Height_)
        {
            // Sentinel values mark "not visible". When visible, the pixel rectangle covers only
            // the grid, without labels or captions.
            X = -10; Y = -10; Width_ = 0; Height_ = 0;
            if (drawer.InRange(YGlob, YGlob + HeightGrid))
            {
                X = drawer.iX(XGlob);
                Y = drawer.iY(YGlob);
                Width_ = drawer.iXY(Width);
                Height_ = drawer.iXY(HeightGrid);
            }
        }
        //Область только легенды
        public void GetRectangleLegend(C_Draw drawer, out int X, out int Y, out int Width_, out int Height_)
        {
            // Same sentinel when there is no legend or it is out of range.
            X = -10; Y = -10; Width_ = 0; Height_ = 0;
            if (legend != null)
            {
                if (drawer.InRange(YGlob + legend.y, YGlob + legend.y + legend.height))
                {
                    X = drawer.iX(XGlob + legend.x);
                    Y = drawer.iY(YGlob + legend.y);
                    Width_ = drawer.iXY(legend.width);
                    Height_ = drawer.iXY(legend.height);
                }
            }
        }
        //---------------------------------------------------------------------------------------------
        public void MakeMetafileToClipBoard()
        {
            // Renders this chart through SC_Output; the effect of the flag is defined there.
            SC_Output.MakeMetafileToClipBoard(this, true);
        }
        public override void ExportWord()
        {
            if (SC_Output.coASPOSE)
            {
                // A Height below 0.01 falls back to the grid height before the object is placed in
                // the box.
                if (Height<0.01)
                    Height = HeightGrid;
                SC_Output.addObjectInBox(this);
            }
        }
        //-------------------------------------------------------------------------------------------
        public class Diagram_Polygon
        {
            //Многоугольник в системе координат
            public double[] xx, yy;
            /// <summary>
            /// With ScaledToGrid false, points are centimetre offsets from the chart origin.
            /// </summary>
            public Color colorBorder, colorFill;
            public bool ScaledToGrid = true;
        }
        /// <summary>
        /// Segment list; points are used in pairs.
        /// </summary>
        public class Diagram_Line
        {
            //Ломанная в системе координат
            public double[] xx, yy;
            public Color color;
            public double thickness = 0.03;
            public bool ScaledToGrid = true;
        }
        /// <summary>
        /// Alignment codes 0, 1 and 2 are read by Draw as start, centre and end.
        /// </summary>
        public class Diagram_String
        {
            //Строка в системе координат или графике
            public string s;
            public double x,y;
            public Brush brush;
            public int HorAlign,VertAlign;
            public bool ScaledToGrid = true;
            public enumFont enFont = enumFont.f25A;
        }
    }
}
