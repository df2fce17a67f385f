/*
 * Holds the layout, axis, label and legend settings of one diagram of a d_Graph, together with its
 * list of curve draws (d_CurveDraw) that point into graph.ListCurves. The AddCurvedraw variants
 * build draws and clear AxisSetAlready, so the next SetAxisFirst recomputes axis ranges from
 * getMinMax (or getMinMaxBalk for monthly sums). CreateOutput is the entry point for drawing: it
 * rebinds the draws to the graph, sets the axes if needed and then hands over to one of three
 * builders: monthly sums, histogram frequency, or time and cross-plot curves. Each builder creates
 * an Output_Diagram through C_OutputPredefined and then adds descriptions, legend and extra texts.
 * getObjects registers all settings for persistence, and setSomeDataToOtherGraphsAfterEdition
 * copies time period and axis ranges to the other diagrams on the graph's pages.
 */
using System;
using System.Drawing;
using RS_Film;
using BranoRia;
using RS_Output;

using static RS_Output.SC_Output;

namespace Building_3D
{
    /// <summary>
    /// Diagram
    /// </summary>
    public  class d_Diagram : C_Basic 
    { 
        /// <summary>
        /// With GeneratedAutomatically set, ToString passes this to d_Graph.getNameNotUnit together
        /// with the creation data below; otherwise ToString shows it as it stands after the case
        /// number.
        /// </summary>
        public BranoRia.String_N Name = new String_N("");
        /// <summary>
        /// DescrLeft, DescrBottom, DescrTime and DescrTop are translated with SC_D.tr and drawn
        /// only when their Display flag is set. DescrRight is drawn untranslated, and only when the
        /// right axis has curves.
        /// </summary>
        public BranoRia.String_N DescrLeft = new String_N("");
        public BranoRia.String_N DescrRight = new String_N("");
        public BranoRia.String_N DescrBottom = new String_N("");
        /// <summary>
        /// UnitY, UnitYR and UnitX are label texts built from the UNITid fields by setAxisUnits and
        /// related methods; they are overwritten before each output, so edits to them alone do not
        /// last.
        /// </summary>
        public BranoRia.String_N UnitY = new String_N("");
        public BranoRia.String_N UnitYR = new String_N("");
        public BranoRia.String_N UnitX = new String_N("");
        public BranoRia.String_N DescrTime = new String_N("");
        public BranoRia.String_N DescrTop = new String_N("");
        /// <summary>
        /// Order matters: the first draw supplies the histogram data, the month count for monthly
        /// sums and the test in CurveCanBeAddedOrDeleted.
        /// </summary>
        public List_CurveDraw ListCurveDraw = new List_CurveDraw();
        /// <summary>
        /// The owning graph supplies the calculation period, the time step, the step count,
        /// ListCurves (which the curve indices refer to) and the pages searched by
        /// setSomeDataToOtherGraphsAfterEdition.
        /// </summary>
        public d_Graph graph;
        /// <summary>
        /// Passed unchanged to d_Graph.getNameNotUnit when the name is generated.
        /// </summary>
        public object o;
        /// <summary>
        /// position links geometry[d]
        /// </summary>
        public String_NV Left = new String_NV("Left", UNITid.mm, 2, 5, 0, 50);
        /// <summary>
        /// position oben geometry[d]
        /// </summary>
        public String_NV Top = new String_NV("Top", UNITid.mm, 2, 5, 0, 50);
        /// <summary>
        /// Breite 
        /// </summary>
        public String_NV Width = new String_NV("Width", UNITid.mm, 12, 5, 0, 50);
        /// <summary>
        /// Hoehe 
        /// </summary>
        public String_NV Height = new String_NV("Height", UNITid.mm, 8, 5, 0, 50);
        /// <summary>
        /// X-Position der Legende
        /// </summary>
        public String_NV LegendX = new String_NV("X", UNITid.mm, 0.2, 6, -100, 100);
        /// <summary>
        /// Y-Position der Legende
        /// </summary>
        public String_NV LegendY = new String_NV("Y", UNITid.mm, 0.2, 6, -100, 100);
        /// <summary>
        /// minimales Y-Axengitter
        /// </summary>
        public String_NV YAmin = new String_NV("Min.", UNITid.none, 0, 10);
        /// <summary>
        /// maximales Y-Axengitter
        /// </summary>
        public String_NV YAmax = new String_NV("Max.", UNITid.none, 10, 10);
        /// <summary>
        /// Tick-Abstand Y-Axengitter
        /// </summary>
        public String_NV dYA = new String_NV("dY", UNITid.none, 2, 10);
        /// <summary>
        /// minimales Y-Axengitter rechts
        /// </summary>
        public String_NV YAminR = new String_NV("Min.", UNITid.none, 0, 10);
        /// <summary>
        /// maximales Y-Axengitter rechts
        /// </summary>
        public String_NV YAmaxR = new String_NV("Max.", UNITid.none, 10, 10);
        /// <summary>
        /// Tick-Abstand Y-Axengitter rechts
        /// </summary>
        public String_NV dYAR = new String_NV("dY", UNITid.none, 2, 10);
        /// <summary>
        /// minimales X-Axengitter
        /// </summary>
        public String_NV XAmin = new String_NV("Min.", UNITid.none, 0, 10);
        /// <summary>
        /// maximales x-Axengitter
        /// </summary>
        public String_NV XAmax = new String_NV("Max.", UNITid.none, 10, 10);
       /// <summary>
       /// Tick-Abstand X-Axengitter
       /// </summary>
        public String_NV dXA = new String_NV("dY", UNITid.none, 2, 10);
        /// <summary>
        /// Measured in the time unit of the graph's TimeStep. When it exceeds one time step, the X
        /// axis is time and monthly sums are off, CreateOutput_Curves smooths Y with a moving mean.
        /// An invalid value is reset to 0 at output, which turns smoothing off.
        /// </summary>
        public String_NV Average = new String_NV("Average over", UNITid.t, "", 6, 0.1, 8760);
        /// <summary>
        /// Offsets, in mm, of the description texts from the plot; they are copied to the
        /// Output_Diagram only together with their text.
        /// </summary>
        public String_NV DistDescrLeft = new String_NV("Distance left", UNITid.mm, 1.5, 6, -1000, 1000);
        public String_NV DistDescrBottom = new String_NV("Distance bottom", UNITid.mm, 1, 6, -1000, 1000);
        public String_NV DistDescrTop = new String_NV("Distance top", UNITid.mm, 0.1, 6, -1000, 1000);
        public String_NV DistDescrTime = new String_NV("Distance time", UNITid.mm, 0.6, 6, -1000, 1000);
        /// <summary>
        /// CentralValue_Histogram and dX_Histogram are written by setAxisFirstHistogramFrequency
        /// and read back by CreateOutput_HistogramFrequency as the bin centre and bin width.
        /// </summary>
        public String_NV CentralValue_Histogram = new String_NV("Central value", UNITid.none, "", 6, -1e20, 1e20);
        public String_NV dX_Histogram = new String_NV("Central value", UNITid.none, "", 6, -1e20, 1e20);
        
        /// <summary>
        /// Default -1. These three values are handed to every new draw through setIdentData_, and
        /// two of them also go into the generated name in ToString.
        /// </summary>
        public Int_N IdentNr_ObjectCreated = new Int_N(-1);
        public Int_N Type_ObjectCreated = new Int_N(-1);
        public Int_N index_PartOrientation = new Int_N(-1);
        /// <summary>
        /// Unit ids stored as int and cast to UNITid wherever used. UNITid_X equal to UNITid.t
        /// means a time X axis, which switches the paths in getMinMax, SetAxisFirst, Actualize_Time
        /// and setAxisUnits.
        /// </summary>
        public Int_N UNITid_Y = new Int_N(0);
        public Int_N UNITid_YR = new Int_N(0);
        public Int_N UNITid_X = new Int_N(0);
        /// <summary>
        /// 0 means an ordinary diagram. Values 1 to 8 add fixed overlays in
        /// CreateOutput_AdditionalsToSpecialDiagram, any nonzero value blocks
        /// CurveCanBeAddedOrDeleted, and 9 keeps the legend even with fewer than two draws.
        /// </summary>
        public Int_N NrSpecialDiagram = new Int_N(0);
        public Int_NV Time_Unit = new Int_NV("Unit time", 1, SC_ProgData.indexList_TimeUnit);
        public Int_NV Unit_WaterContent = new Int_NV("Unit", 1, SC_ProgData.indexList_UnitWaterContent);
        /// <summary>
        /// The drawn period in WJD day numbers. Differences are multiplied by 24 to get hours
        /// elsewhere. When it differs from the graph's calculation period, the output builders draw
        /// only the matching sub-range of steps or months.
        /// </summary>
        public Double_N StartDraw_WJD = new Double_N(0);
        public Double_N EndDraw_WJD = new Double_N(0);
        public Bool_N DisplayLabelsX = new Bool_N(true);
        public Bool_N DisplayLabelsY = new Bool_N(true);
        public Bool_N SetXtoAllCources = new Bool_N(false);
        public Bool_N SetYtoDiagramsSameType = new Bool_N(false);
        public Bool_N DisplayDescrLeft = new Bool_N(true);
        public Bool_N DisplayDescrBottom = new Bool_N(true);
        public Bool_N DisplayDescrTime = new Bool_N(true);
        public Bool_N DisplayDescrTop = new Bool_N(false);
        /// <summary>
        /// Switches output to CreateOutput_sumMonthValues and axis ranges to getMinMaxBalk; it
        /// takes precedence over HistogramFrequency_.
        /// </summary>
        public Bool_N sumMonthValues = new Bool_N(false);
        /// <summary>
        /// Switches output to CreateOutput_HistogramFrequency and axis setup to
        /// setAxisFirstHistogramFrequency, provided at least one draw exists.
        /// </summary>
        public Bool_N HistogramFrequency_ = new Bool_N(false);
        public Bool_N SetTimePeriodToAllGraphs = new Bool_N(false);
        public Bool_N GeneratedAutomatically = new Bool_N(true);
        public Bool_N AdjustAxisAfterEditCurves = new Bool_N("Adjust diagram axis again", true);
        /// <summary>
        /// Both flags are recomputed by getMinMax and getMinMax_Y from the draws' RightAxis flags.
        /// RightAxisAsigned selects the two-axis NewDiagram overload and the right description.
        /// </summary>
        public Bool_N LeftAxisAssigned = new Bool_N(false);
        public Bool_N RightAxisAsigned = new Bool_N(false);
        /// <summary>
        /// Starts true, so the SetAxisFirst call in the constructor changes nothing. Every
        /// successful add clears it, and the next SetAxisFirst then recomputes the axes and sets it
        /// again.
        /// </summary>
        public Bool_N AxisSetAlready = new Bool_N(true);
        public Bool_N DisplayLegend = new Bool_N("Display legend", true);
        /// <summary>
        /// Filled from graph.DescrValuesMonth_ by SetAxisFirst when monthly sums are on;
        /// CreateOutput_sumMonthValues reads it by month index.
        /// </summary>
        public C_SimpleArrayList Xlabels = new C_SimpleArrayList(kindSimpleArrayList.string_);
        /// <summary>
        /// Each text is drawn in black at its own Left/Top whenever output is built, whatever
        /// DisplayLegend says.
        /// </summary>
        public List_dText ListAdditionalTexts = new List_dText();

        /// <summary>
        /// Holds the last built output. CreateOutput_HistogramFrequency returns this field, so with
        /// no draws it returns what an earlier build left here, or null.
        /// </summary>
        public Output_Diagram od = null;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public d_Diagram(d_Graph graph)
        {
            // The graph must be set first, because the draw period and SetAxisFirst both read from
            // it.
            this.graph = graph;
            // A new diagram starts out drawing the graph's whole calculation period.
            StartDraw_WJD.Val = graph.CalcStart_WJD_.Val;
            EndDraw_WJD.Val = graph.CalcEnd_WJD.Val;
            SetAxisFirst(false);
            // Called last, once all fields and the graph exist.
            SC_ProgData.setHintNrs(this);
        }
        /// <summary>
        /// getObjects
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // Two registration forms. XML export, and import to an unknown version, pass each
            // value with a tag name, and the curve list gets a list tag and an item tag. Other
            // modes pass the objects without tags in a fixed order, which edits must keep. Xlabels
            // and ListAdditionalTexts appear only in the untagged form.
            if (NumGetObjects == Num_GetObjects.forXMLexport || 
                NumGetObjects == Num_GetObjects.forXMLimportToUnknownVersion) 
            {
                base.getObjects(Name, "Name", 
                     Left, "Left", Top, "Top", Width, "Width", Height, "Height",
                     LegendX, "Xlegend", LegendY, "Ylegend", 
                     YAmin, "MinYaxis", YAmax, "MaxYaxis", dYA, "dYaxis",
                     YAminR, "MinYaxisRight", YAmaxR, "MaxYaxisRight", dYAR, "dYaxisRight",
                     XAmin, "MinXaxis", XAmax, "MaxXaxis", dXA, "dXaxis", Average, "AverageOver",
                     DistDescrLeft, "DistanceLeftDescr",
                     DistDescrBottom, "DistanceBottomDescr",
                     DistDescrTop, "DistanceTopDescr",
                     DistDescrTime, "DistanceTimedescr",
                     CentralValue_Histogram, "CentralValueHist",
                     dX_Histogram, "dXHist",
                     DescrLeft, "DescrLeft",
                     DescrRight, "DescrRight",
                     DescrBottom, "DescrBottom",
                     UnitY, "UnitY", 
                     UnitYR, "UnitYR",
                     UnitX, "UnitX", 
                     DescrTime, "DescrTime", 
                     DescrTop, "DescrTop",
                     IdentNr_ObjectCreated, "IdentNrObjectCreated", 
                     Type_ObjectCreated, "Type_ObjectCreated",
                     index_PartOrientation, "index_PartOrientation",
                     UNITid_Y, "UNITid_Y",
                     UNITid_YR, "UNITid_YR",
                     UNITid_X, "UNITid_X",
                     NrSpecialDiagram, "NrSpecialDiagram",
                     Time_Unit, "UnitTime", 
                     Unit_WaterContent, "UnitWaterContent",
                     StartDraw_WJD, "Start_WJD", EndDraw_WJD, "End_WJD", 
                     AxisSetAlready, "AxisSet",
                     LeftAxisAssigned, "LeftAxisAssigned", 
                     RightAxisAsigned, "RightAxisAsigned",
                     DisplayLabelsX, "DisplayLabelsX", DisplayLabelsY, "DisplayLabelsY",
                     SetXtoAllCources, "SetXtoAllCources", 
                     SetYtoDiagramsSameType, "SetYtoDiagramsSameType",
                     DisplayDescrLeft, "DisplayDescrLeft",
                     DisplayDescrBottom, "DisplayDescrBottom",
                     DisplayDescrTime, "DisplayDescrTime", 
                     DisplayDescrTop, "DisplayDescrTop",
                     sumMonthValues, "sumMonthValues",
                     HistogramFrequency_, "HistogramFrequency", 
                     SetTimePeriodToAllGraphs, "SetTimePeriodToAllGraphs", 
                     GeneratedAutomatically, "GeneratedAutomatically", 
                     DisplayLegend, "DisplayLegend", 
                     AdjustAxisAfterEditCurves, "AdjustAxisAfterEditCurves", 
                     ListCurveDraw, "CurvesDraw", "CurveDraw");
            }
            else
            {
                base.getObjects(Name, ListCurveDraw,
                     Left, Top, Width, Height,
                     YAmin, YAmax, dYA, XAmin, XAmax, dXA,
                     UNITid_Y, Time_Unit, StartDraw_WJD, EndDraw_WJD,
                     LegendX, LegendY, DisplayLabelsX, DisplayLabelsY, Average, UNITid_X,
                     NrSpecialDiagram, DescrLeft, DescrBottom, UnitY, UnitX,
                     DisplayDescrLeft, DisplayDescrBottom, sumMonthValues, Xlabels,
                     DisplayLegend, DescrTime, DistDescrLeft, DistDescrBottom,
                     DistDescrTime, DisplayDescrTime, ListAdditionalTexts,
                     DescrTop, DisplayDescrTop, DistDescrTop, SetXtoAllCources,
                     SetYtoDiagramsSameType, CentralValue_Histogram, dX_Histogram,
                     HistogramFrequency_);

                // Continues the untagged list begun in the call above.
                base.getObjects(SetTimePeriodToAllGraphs, GeneratedAutomatically,
                     IdentNr_ObjectCreated, Type_ObjectCreated, index_PartOrientation,
                     Unit_WaterContent, AdjustAxisAfterEditCurves, 
                     YAminR, YAmaxR, dYAR, UNITid_YR, UnitYR, 
                     LeftAxisAssigned, RightAxisAsigned, DescrRight,
                    AxisSetAlready);
            }
        }
        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            // Both forms begin with graph.CaseNr(), so diagrams of different cases can be told
            // apart.
            if (GeneratedAutomatically.Val) 
            {
                return graph.CaseNr() + d_Graph.getNameNotUnit("", Name.s, Type_ObjectCreated.Val, o, 1, index_PartOrientation.Val);
            }
            else return graph.CaseNr() + Name.s;
        }
        /// <summary>
        /// isWaterContentDiagarm 
        /// </summary>
        public bool isWaterContentDiagarm()
        {
            // Starts true and ANDs in each draw, so an empty list counts as a water-content
            // diagram. One non-water draw makes the result false.
            bool isWaterContentDiagarm = true;
            foreach (d_CurveDraw cd in ListCurveDraw) isWaterContentDiagarm =
                    isWaterContentDiagarm && cd.isWaterContent();
            return isWaterContentDiagarm;

        }
        /// <summary>
        /// isMassPercent 
        /// </summary>
        public bool isMassPercent()
        {
            bool f = isWaterContentDiagarm();
            // Mass percent needs every draw to be water content and the Y unit to be massPercent.
            // With an empty list only the Y unit decides.
            if (f) f = UNITid_Y.Val == (int)UNITid.massPercent;
            return f;
        }
        /// <summary>
        /// setUnitwaterContent 
        /// </summary>
        public void setUnitwaterContent()
        {
            // Does nothing unless every draw is water content; then the Y unit id and its label
            // both follow the chosen water-content unit.
            if (isWaterContentDiagarm())
            {
                UNITid_Y.Val = Unit_WaterContent.Val;
                UnitY.s = SC_D.sUnit( (UNITid)Unit_WaterContent.Val);
            }
        }
        /// <summary>
        /// hasSpecialCurve 
        /// </summary>
        public bool hasSpecialCurve()
        {
            bool f = false;
            foreach (d_CurveDraw cd in ListCurveDraw)
            {
                // Counts TypeSpecialCurve of 0 or more as special, while CreateOutput_Curves and
                // XAxisIsTime_h test for values above 0.
                if (cd.TypeSpecialCurve.Val > -1) f = true;
            }
            return f;
        }
        /// <summary>
        /// Actualize_Time 
        /// </summary>
        public void Actualize_Time(bool coActualizeDescrPeriod)
        {
            if (coActualizeDescrPeriod)
            {
                // Rebuilt only on request, from the current draw period, as the two WJD strings in
                // brackets joined by a dash.
                DescrTime.s = "(" + SC_WUFIplus.WJD_String(StartDraw_WJD.Val)
                    + " - " + SC_WUFIplus.WJD_String(EndDraw_WJD.Val) + ")";
            }
            // Only a time X axis without monthly sums gets a recomputed X range; XAmin is never
            // touched here.
            if ((UNITid_X.Val == (int)UNITid.t) &&
                (!sumMonthValues.Val))
            {
                // Span in days, split into four equal intervals. Example for hours: 10 days gives
                // d = 240, so XAmax is 240 and dXA is 60. The month branch uses the day span
                // unchanged, and the year branch divides it by 365. Any other time unit leaves
                // XAmax and dXA as they were but still relabels UnitX.
                double dWJD = EndDraw_WJD.Val - StartDraw_WJD.Val;
                double d = 0;
                double nInterval = 4;
                if (Time_Unit.Val == (int)TimeUnit.hour)
                {
                    d = dWJD * 24;
                    XAmax.setValue_SI(d, "#0.#");
                    dXA.setValue_SI(d / nInterval, "#0.#");
                }
                else if (Time_Unit.Val == (int)TimeUnit.month)
                {
                    d = dWJD;
                    XAmax.setValue_SI(d, "#0.###");
                    dXA.setValue_SI(d / nInterval, "#0.###");
                }
                else if (Time_Unit.Val == (int)TimeUnit.year)
                {
                    d = dWJD / 365;
                    XAmax.setValue_SI(d, "#0.####");
                    dXA.setValue_SI(d / nInterval, "#0.####");
                }
                UnitX.s = " [" + Time_Unit.getTextList() + "]";
            }
        }

        /// <summary>
        /// A negative index asks for no curve and passes. An index past the end of graph.ListCurves
        /// fails. Otherwise the curve passes only if its indexTmpFileResults is above -1. Examples:
        /// -1 gives true; Count gives false; an existing curve with indexTmpFileResults 3 gives
        /// true.
        /// </summary>
        private bool CanAddCurveIfIndexPositive(int indexc)
        {
            bool CanAddCurveIfIndexPositive = true;
            if (indexc >= 0)
            {
                if (indexc >= graph.ListCurves.Count) CanAddCurveIfIndexPositive = false;
                else CanAddCurveIfIndexPositive = (graph.ListCurves[indexc] as d_Curve).
                indexTmpFileResults.Val > -1;
            }
            return CanAddCurveIfIndexPositive;
        }

        /// <summary>
        /// AddCurvedraw
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="sLegend"></param>
        /// <param name="col"></param>
        /// <param name="Index_Curve"></param>
        /// <returns></returns>
        public d_CurveDraw AddCurvedraw(int kind, string Name, string sLegend,
            System.Drawing.Color col, params int[] Index_Curve)
        {
            d_CurveDraw cd = new d_CurveDraw();
            // Every draw gets the diagram's own Unit_WaterContent, so the water-content tests and
            // units read the diagram's setting.
            cd.Unit_WaterContent = Unit_WaterContent;
            // With no name given, the draw takes the name of its first Y curve, Index_Curve[1],
            // when there is one, and otherwise an empty name.
            if (Name == null)
            {
                Name = "";
                if (Index_Curve != null)
                {
                    if (Index_Curve.Length > 1)
                    {
                        d_Curve c = (d_Curve)graph.ListCurves[Index_Curve[1]];
                        Name = c.Name.s;
                    }
                }
            }
            cd.Name.s = Name;
            cd.kind.Val = kind;
            // Index_Curve[0] is the X curve and later entries are Y curves. The whole add goes
            // ahead when the X index passes CanAddCurveIfIndexPositive or the graph's typeResults
            // is 2.
            if (CanAddCurveIfIndexPositive(Index_Curve[0]) || graph.typeResults == 2)
            {
                // A negative X index leaves CurveIdentX without a curve. XAxisIsTime_h and
                // CurveCanBeAddedOrDeleted treat a negative Object_IdNr as having no X curve.
                if (Index_Curve[0] >= 0)
                {
                    cd.CurveIdentX.dc = (d_Curve)graph.ListCurves[Index_Curve[0]];
                    cd.CurveIdentX.Assign(cd.CurveIdentX.dc.Identity);
                }
                else
                {
                    cd.CurveIdentX.dc = null;
                }
                // Y curves that fail the check, or have a negative index, are skipped without
                // notice, so the draw may end up with fewer curves than requested.
                for (int j = 1; j < Index_Curve.Length; j++)
                {
                    if (CanAddCurveIfIndexPositive(Index_Curve[j]) || graph.typeResults == 2)
                    {
                        if (Index_Curve[j] >= 0)
                        {
                            cd.addCurve((d_Curve)graph.ListCurves[Index_Curve[j]]);
                        }
                    }
                }
                cd.color.Val = col;
                // Kind 3 always gets this fixed fill colour, thickness and circle radius,
                // regardless of the colour passed in.
                if (kind == 3)
                {
                    cd.colorFill.Val = Color.LightBlue;
                    cd.Thickness.Val = 0.02;
                    cd.RadiusCircle.Val = 0.05;
                }
                cd.Legend.s = sLegend;
                cd.setIdentData_(Type_ObjectCreated.Val, IdentNr_ObjectCreated.Val, index_PartOrientation.Val);
                // The draw joins ListCurveDraw only if it collected curve identifications, or
                // typeResults is 2; otherwise it is returned but not stored.
                if (cd.ListCurveIdentification.Count > 0 || graph.typeResults == 2)
                {
                    ListCurveDraw.Add(cd);
                }
                // Cleared whenever the X check passed, even if the draw was not stored, so the
                // next SetAxisFirst recomputes the axes.
                AxisSetAlready.Val = false;
            }
            // The draw is returned in every case, so callers cannot tell from the result whether
            // it was added.
            return cd;
        }
        /// <summary>
        /// AddCurvedraw with special graph params
        /// </summary>
        
        public d_CurveDraw AddCurvedraw(int kind, string Name, string sLegend,
            System.Drawing.Color col, System.Drawing.Color fillCol, double Thickness, 
            double RadiusCircle, params int[] Index_Curve)
        {
            // Unlike the overload above, there is no name fallback and no typeResults bypass, the
            // draw is forced onto the left axis, and the style values come from the caller.
            d_CurveDraw cd = new d_CurveDraw();
            cd.Unit_WaterContent = Unit_WaterContent;
            cd.Name.s = Name;
            cd.kind.Val = kind;
            cd.RightAxis.Val = false;
            if (CanAddCurveIfIndexPositive(Index_Curve[0]))
            {
                if (Index_Curve[0] >= 0)
                {
                    cd.CurveIdentX.dc = (d_Curve)graph.ListCurves[Index_Curve[0]];
                    cd.CurveIdentX.Assign(cd.CurveIdentX.dc.Identity);
                }
                else
                {
                    cd.CurveIdentX.dc = null;
                }
                for (int j = 1; j < Index_Curve.Length; j++)
                {
                    // Y entries are added only when the index is not negative and the curve has
                    // results.
                    if (CanAddCurveIfIndexPositive(Index_Curve[j]) && Index_Curve[j] >= 0)
                    {
                        cd.addCurve((d_Curve)graph.ListCurves[Index_Curve[j]]);
                    }
                }
                cd.color.Val = col;
                cd.colorFill.Val = fillCol;
                cd.Thickness.Val = Thickness;
                cd.RadiusCircle.Val = RadiusCircle;
                cd.Legend.s = sLegend;
                cd.setIdentData_(Type_ObjectCreated.Val, IdentNr_ObjectCreated.Val, index_PartOrientation.Val);
                // As above, a draw with no collected curve identifications is returned but not
                // stored.
                if (cd.ListCurveIdentification.Count > 0) ListCurveDraw.Add(cd);
                AxisSetAlready.Val = false;
            }
            return cd;
        }
        public void AddSpecialCurvedraw(int Type_SpecialCurve, int kind, string Name, string sLegend,
            System.Drawing.Color col, System.Drawing.Color fillCol, double Thickness, double RadiusCircle, int Index_Curve)
        {
            // Builds a draw with one curve and a special type. CreateOutput_Curves turns types
            // above 0 into derived X/Y data such as means or frequencies.
            d_CurveDraw cd = new d_CurveDraw();
            cd.Unit_WaterContent = Unit_WaterContent;
            cd.Name.s = Name;
            cd.kind.Val = kind;
            cd.TypeSpecialCurve.Val = Type_SpecialCurve;
            // Nothing is stored, and AxisSetAlready stays as it was, when the index is negative or
            // the curve has no results. Unlike AddCurvedraw, a passing draw is stored without
            // checking its identification list.
            if (CanAddCurveIfIndexPositive(Index_Curve) && Index_Curve >= 0)
            {
                cd.addCurve((d_Curve)graph.ListCurves[Index_Curve]);
                cd.color.Val = col;
                cd.colorFill.Val = fillCol;
                cd.Thickness.Val = Thickness;
                cd.RadiusCircle.Val = RadiusCircle;
                cd.Legend.s = sLegend;
                cd.setIdentData_(Type_ObjectCreated.Val, IdentNr_ObjectCreated.Val, index_PartOrientation.Val);
                ListCurveDraw.Add(cd);
                AxisSetAlready.Val = false;
            }
        }

        /// <summary>
        /// AddCurvedrawBalk
        /// </summary>
        public d_CurveDraw AddCurvedrawBalk(string Name, string sLegend, System.Drawing.Color fillCol, int Index_Curve)
        {
            // The params become {0, Index_Curve}, so the first curve of graph.ListCurves is the X
            // curve and must have results for anything to be added; the outline is always black.
            return AddCurvedraw(4, Name, sLegend, System.Drawing.Color.Black, fillCol,
                0.025, 0.05, 0, Index_Curve);
        }
        /// <summary>
        /// AddCurvedrawHistogramm
        /// </summary>
        public d_CurveDraw AddCurvedrawHistogramm(string Name, Color col, Color fillCol, int Index_Curve)
        {
            // The params list becomes {Index_Curve, Index_Curve}: the X curve, whose values the
            // frequency counts, and the same curve as the one Y curve, which adds the draw and
            // gives it its graph.
            return AddCurvedraw(5, Name, "", col, fillCol, 0.08, 0.05, Index_Curve, Index_Curve);
        }
        /// <summary>
        /// setDescription
        /// </summary>
        public void setDescription(string descrLeft_, string descrBottom_)
        {
            // An empty argument keeps the current text. Only "" is skipped, so a null argument is
            // assigned as given.
            if (descrLeft_ != "") DescrLeft.s = descrLeft_;
            if (descrBottom_ != "") DescrBottom.s = descrBottom_;
        }
        /// <summary>
        /// setRightAxis 
        /// </summary>
        public void setRightAxis(string descrRight, UNITid uiR)
        {            
            // Sets only the right axis unit and text; which draws use the right axis is decided by
            // each draw's RightAxis flag.
            UNITid_YR.Val = (int)uiR;
            DescrRight.s = descrRight;
        }
        /// <summary>
        /// getMinMax 
        /// </summary>
        public void getMinMax(out double Xmin, out double Xmax, out double Ymin, out double Ymax,
            out double YminR, out double YmaxR)
        {
            // Read once before the loop, so every draw scales its range with the same mass-percent
            // setting.
            bool massPercent = this.isMassPercent();
            // Defaults if no draw contributes: X 0..10, left Y 0..10, right Y 0..4. Both axis
            // flags start false and are set again at the end of the curve branch.
            Xmin = 0;
            Xmax = 10;
            Ymin = 0;
            Ymax = 10;
            YminR = 0;
            YmaxR = 4;
            LeftAxisAssigned.Val = false;
            RightAxisAsigned.Val = false;
            
            // With no draws, X covers the graph's calculation period in hours, for example 7 days
            // gives 168. A span under 0.1 h falls back to 10. The X unit is forced to time and the
            // Y unit to none.
            if (ListCurveDraw.Count == 0)
            {
                Xmax = (graph.CalcEnd_WJD.Val - graph.CalcStart_WJD_.Val) * 24;
                if (Math.Abs(Xmax) < 0.1) Xmax = 10;
                StartCalcCurves_WJD = graph.CalcStart_WJD_.Val;
                EndCalcCurves_WJD = graph.CalcEnd_WJD.Val;
                UNITid_X.Val = (int)UNITid.t;
                UNITid_Y.Val = (int)UNITid.none;
            }
            else
            if (sumMonthValues.Val) getMinMaxBalk( out Ymin, out Ymax);
            else
            {
                int nch = 0;
                int nchr = 0;
                bool coFirst = true;
                for (int i = 0; i < ListCurveDraw.Count; i++)
                {
                    d_CurveDraw cd = (d_CurveDraw)ListCurveDraw[i];
                    // Draws without a graph are skipped entirely; they add to neither count nor
                    // range.
                    if (cd.graph != null)
                    {
                        if (cd.RightAxis.Val) nchr = nchr + 1;
                        else nch = nch + 1;
                        cd.setMinMax(massPercent);
                        // The first draw on each axis sets that axis's range outright, and later
                        // draws only widen it. Example: left draws with ranges [2,5] and [-1,3]
                        // give Ymin -1 and Ymax 5.
                        if (((nch == 1) && (!cd.RightAxis.Val)) ||
                            ((nchr == 1) && (cd.RightAxis.Val)))
                        {
                            if (cd.RightAxis.Val)
                            {
                                YminR = cd.MinValY.Val;
                                YmaxR = cd.MaxValY.Val;
                            }
                            else
                            {
                                Ymin = cd.MinValY.Val;
                                Ymax = cd.MaxValY.Val;
                            }
                        }
                        else
                        {
                            if (cd.RightAxis.Val)
                            {
                                if (YminR > cd.MinValY.Val) YminR = cd.MinValY.Val;
                                if (YmaxR < cd.MaxValY.Val) YmaxR = cd.MaxValY.Val;
                            }
                            else
                            {
                                if (Ymin > cd.MinValY.Val) Ymin = cd.MinValY.Val;
                                if (Ymax < cd.MaxValY.Val) Ymax = cd.MaxValY.Val;
                            }
                        }
                        // X range and calculation period come from all usable draws on both axes;
                        // the period becomes the earliest start and the latest end among their
                        // graphs.
                        if (coFirst)
                        {
                            Xmin = cd.MinValX.Val;
                            Xmax = cd.MaxValX.Val;
                            StartCalcCurves_WJD = cd.graph.CalcStart_WJD_.Val;
                            EndCalcCurves_WJD = cd.graph.CalcEnd_WJD.Val;
                            coFirst = false;
                        }
                        else
                        {
                            if (Xmin > cd.MinValX.Val) Xmin = cd.MinValX.Val;
                            if (Xmax < cd.MaxValX.Val) Xmax = cd.MaxValX.Val;

                            if (StartCalcCurves_WJD > cd.graph.CalcStart_WJD_.Val)
                                StartCalcCurves_WJD = cd.graph.CalcStart_WJD_.Val;
                            if (EndCalcCurves_WJD < cd.graph.CalcEnd_WJD.Val)
                                EndCalcCurves_WJD = cd.graph.CalcEnd_WJD.Val;
                        }
                    }                    
                }
                RightAxisAsigned.Val = (nchr > 0);
                LeftAxisAssigned.Val = (nch > 0);
                // For a time X axis the data X range is replaced by the hours of that combined
                // period, for example WJD 100.0 to 101.5 gives Xmax 36 with Xmin 0.
                if ((UNITid_X.Val == (int)UNITid.t) && (ListCurveDraw.Count > 0))
                {
                    Xmin = 0;
                    Xmax = (EndCalcCurves_WJD - StartCalcCurves_WJD) * 24;
                }
            }
        }
        /// <summary>
        /// Written by getMinMax and getMinMaxBalk and read by SetAxisFirst, which copies them into
        /// the draw period when X is time; they are current only right after one of those calls.
        /// </summary>
        public double StartCalcCurves_WJD, EndCalcCurves_WJD;

        public void getMinMax_Y(out double Ymin, out double Ymax, 
            out double YminR, out double YmaxR)
        {
            // The same left/right Y pass as in getMinMax, but every draw counts, a null graph
            // included, and mass percent is always off. The right default here is 0..10, not 0..4.
            Ymin = 0;
            Ymax = 10;
            YminR = 0;
            YmaxR = 10;
            LeftAxisAssigned.Val = false;
            RightAxisAsigned.Val = false;

            int nch = 0;
            int nchr = 0;        

            for (int i = 0; i < ListCurveDraw.Count; i++)
            {
                d_CurveDraw cd = (d_CurveDraw)ListCurveDraw[i];
                if (cd.RightAxis.Val) nchr = nchr + 1; else nch = nch + 1;
                cd.setMinMax(false);
                if (((nch == 1) && (!cd.RightAxis.Val)) ||
                    ((nchr == 1) && (cd.RightAxis.Val)))
                {
                    if (cd.RightAxis.Val)
                    {
                        YminR = cd.MinValY.Val;
                        YmaxR = cd.MaxValY.Val;
                    }
                    else
                    {
                        Ymin = cd.MinValY.Val;
                        Ymax = cd.MaxValY.Val;
                    }
                }
                else
                {
                    if (cd.RightAxis.Val)
                    {
                        if (YminR > cd.MinValY.Val) YminR = cd.MinValY.Val;
                        if (YmaxR < cd.MaxValY.Val) YmaxR = cd.MaxValY.Val;
                    }
                    else
                    {
                        if (Ymin > cd.MinValY.Val) Ymin = cd.MinValY.Val;
                        if (Ymax < cd.MaxValY.Val) Ymax = cd.MaxValY.Val;
                    }
                }
            }
            RightAxisAsigned.Val = (nchr > 0);
            LeftAxisAssigned.Val = (nch > 0);
        }
        public void getMinMaxBalk(out double Ymin, out double Ymax)
        {
            // The left axis is always marked as used here, even when no month values are found, in
            // which case Y stays 0..10.
            Ymin = 0;
            Ymax = 10;
            LeftAxisAssigned.Val = true;
            if (ListCurveDraw.Count > 0)
            {
                double Ym, YM, ym, yM;
                d_CurveDraw cd = (d_CurveDraw)ListCurveDraw[0];
                d_Curve c = cd.getCurve(0);
                if (c != null)
                {
                    // The month count comes from the first Y curve of the first draw, and every
                    // draw is summed over that many months.
                    int n = c.ValuesMonth.CountVal();
                    for (int j = 0; j < n; j++)
                    {
                        ym = 0;
                        yM = 0;
                        for (int i = 0; i < ListCurveDraw.Count; i++)
                        {
                            cd = (d_CurveDraw)ListCurveDraw[i];
                            // For month j the lower and upper values of all draws are added, so
                            // the range covers the stacked total. Example: draws giving (0,3) and
                            // (0,4) yield ym 0 and yM 7. The range is then the smallest and
                            // largest of these totals over all months.
                            cd.sumMonthValues_Curves(j, out Ym, out YM, graph.ListCurves);
                            ym = ym + Ym; yM = yM + YM;

                            if (i == 0)
                            {
                                // The calculation period is taken from the first draw's graph, and
                                // is set again on every month.
                                StartCalcCurves_WJD = cd.graph.CalcStart_WJD_.Val;
                                EndCalcCurves_WJD = cd.graph.CalcEnd_WJD.Val;
                            }

                        }
                        if (j == 0)
                        {
                            Ymin = ym;
                            Ymax = yM;
                        }
                        else
                        {
                            if (Ymin > ym) Ymin = ym;
                            if (Ymax < yM) Ymax = yM;
                        }

                    }
                }
            }
            
        }

        private void setAxisFirstHistogramFrequency()
        {
            double center = 0;
            double xmax = 10;
            double dx = 1;
            double Xmin, Xmax, Ymin, Ymax, YminR, YmaxR;
            // The data range comes from getMinMax and is converted to IP units when they are
            // active, so the following steps work in displayed units.
            getMinMax(out Xmin, out Xmax, out Ymin, out Ymax, out YminR, out YmaxR);
            Xmin = SC_D.ConvertToIPifNecessary(Xmin, (UNITid)UNITid_X.Val);
            Xmax = SC_D.ConvertToIPifNecessary(Xmax, (UNITid)UNITid_X.Val);
             
            // Preferred bin centre and width by X unit: RH uses 20 and 1 in SI, or list entry 4
            // and 2 otherwise; H uses 50 and 5. Any other unit keeps the defaults 10 and 1.
            if (UNITid_X.Val == (int)UNITid.RH)
            {
                if (SC_D.SIunits())
                {
                    xmax = 20;
                    dx = 1;
                }
                else
                {
                    xmax = F_ProgData.circular_RH_List._list[4];
                    dx = 2;
                }
            }
            else
            {
                if (UNITid_X.Val == (int)UNITid.H)
                {
                    xmax = 50;
                    dx = 5;
                }
            }
            // The preferred value becomes the centre only if it lies inside the data range.
            // Otherwise the centre is the rounded midpoint, and the width is a quarter of the span
            // truncated to a whole number, at least 1. Example: 0..100 outside the preference
            // gives centre 50 and dx 25.
            if ((xmax >= Xmin) && (xmax <= Xmax)) center = xmax;
            else
            {
                center = Math.Round((Xmin + Xmax) / 2, 0);
                dx = (int)((Xmax - Xmin) / 4);
                if (dx < 0.9) dx = 1;
            }
            // A range with no width is opened to two bins on either side of the centre; otherwise
            // the width doubles until at most 7 bins cover the data. Example: Xmin 3, Xmax 47,
            // centre 10 and dx 1 go through spans of 44, 22, 11 and 5.5 bins, ending with dx 8.
            if (Math.Abs(Xmax - Xmin) < 0.00001)
            {
                Xmin = center - (2 * dx);
                Xmax = center + (2 * dx);
            }
            else
            {
                while  ((Xmax - Xmin)/ dx > 7) dx = dx * 2;
            }
            double XA_Min, XA_Max, dX_A;
            dX_A = dx;

            // The axis steps outward from the centre in whole bins until it passes the data, then
            // adds one more bin. In the example above, 10 steps down to 2 and then -6, and up to
            // 50 and then 58, giving an axis of -6..58 with step 8.
            XA_Min = center;
            while (XA_Min > Xmin) XA_Min = XA_Min - dx;
            XA_Min = XA_Min - dx;

            XA_Max = center;
            while (XA_Max < Xmax) XA_Max = XA_Max + dx;
            XA_Max = XA_Max + dx;

            XAmin.setValue_SI(XA_Min);
            XAmax.setValue_SI(XA_Max);
            dXA.setValue_SI(dX_A);

            // In IP, the stored centre is converted as a value and the width with the interval
            // unit, so that a width converts as a difference.
            if (SC_D.IPunits())
            {
                center = SC_D.convert((UNITid)UNITid_X.Val, center, TUnitSystem.IP);
                dx = SC_D.convert(SC_D.UnitNr_Interval((UNITid)UNITid_X.Val), dx, TUnitSystem.IP);
            }
            CentralValue_Histogram.setValue_SI(center);
            dX_Histogram.setValue_SI(dx);

            double Ymin_Val, Ymax_Val, dX_Val; 
            double[] X = null;double[] Y = null;
            // Only the first draw is binned, over graph.CountStepsCalc steps; the caller has made
            // sure there is at least one draw.
            d_CurveDraw cd = (d_CurveDraw)ListCurveDraw[0];           
            
            cd.getXYvals_Frequency(center, dx, out X, out Y,  graph.CountStepsCalc.Val);
            SC_D.getMinMaxMeanArray(Y, 0, 10, 0, ref Ymin, ref Ymax, ref xmax);
            // The Y axis always starts at 0 and runs up to the highest frequency found, in 5
            // intervals.
            Calc_Min_Max_dXY(0, Ymax, 5, (UNITid)UNITid_Y.Val, false, out Ymin_Val, out Ymax_Val, out dX_Val);
            YAmin.setValue_SI(Ymin_Val);
            YAmax.setValue_SI(Ymax_Val);
            dYA.setValue_SI(dX_Val);
            UnitY.s =  SC_D.sUnit((UNITid) UNITid_Y.Val, true);
            UnitYR.s = SC_D.sUnit((UNITid)UNITid_YR.Val, true);
            UnitX.s = SC_D.sUnit((UNITid)UNITid_X.Val, true);
            DisplayLabelsX.Val = true;
            DisplayDescrBottom.Val = true;
            DisplayDescrTime.Val = true;
            // The axis now counts as set, so later SetAxisFirst calls keep it.
            AxisSetAlready.Val = true;

        }
        private void setAxisData(double Ymin, double Ymax, UNITid ui,
            String_NV YAmin_, String_NV YAmax_, String_NV dYA_)
        {
            double YA_Min, YA_Max, dY_A;
            // Splits the range into 4 intervals. For unit H the top is capped at 100 and the
            // bottom set 4 intervals lower. Example: 40..120 by 20 becomes 20..100. If the bottom
            // drops below 0, as with 0..120 by 30, the axis becomes 0..100 by 25.
            Calc_Min_Max_dXY(Ymin, Ymax, 4, ui, false, out YA_Min, out YA_Max, out dY_A);
            if (ui == UNITid.H)
            {
                if (YA_Max > 100)
                {
                    YA_Max = 100;
                    YA_Min = YA_Max - 4 * dY_A;
                    if (YA_Min < 0)
                    {
                        YA_Min = 0;
                        dY_A = 25;
                    }
                }
            }
            YAmin_.setValue_SI(YA_Min);
            YAmax_.setValue_SI(YA_Max);
            dYA_.setValue_SI(dY_A);
        }

        /// <summary>
        /// SetAxisFirst 
        /// </summary>
        /// <param name="coSetLegend"></param>
        public void SetAxisFirst(bool coSetLegend)
        {
            // While a calculation is running, axes are left alone.
            if (SC_ProgData.isWUFIplusCalculating) return;
            if (!AxisSetAlready.Val)
            {
                // The histogram path needs a draw to bin; with no draws the ordinary path runs,
                // and getMinMax then falls back to the graph period.
                if (HistogramFrequency_.Val && ListCurveDraw.Count > 0) 
                {
                    setAxisFirstHistogramFrequency();
                }
                else
                {
                    double Xmin, Xmax, Ymin, Ymax, YminR, YmaxR;
                    getMinMax(out Xmin, out Xmax, out Ymin,
                        out Ymax, out YminR, out YmaxR);
                    double XA_Min, XA_Max, dX_A;
                    // For a time X axis the draw period becomes the combined period of the curves,
                    // and X runs from 0 to the span in four equal steps. Example: a 36 h span
                    // gives step 9 and axis 0..36. A zero span gives step 1 and axis 0..4.
                    if (UNITid_X.Val == (int)UNITid.t)
                    {
                        StartDraw_WJD.Val = StartCalcCurves_WJD;
                        EndDraw_WJD.Val = EndCalcCurves_WJD;
                        Xmin = 0;
                        dX_A = (Xmax - Xmin) / 4;
                        if (dX_A < 0.00001) dX_A = 1;
                        XA_Min = 0;
                        XA_Max = XA_Min + 4 * dX_A;
                    }
                    else
                    {
                        Calc_Min_Max_dXY(Xmin, Xmax, 4, (UNITid)UNITid_X.Val,
                        false, out XA_Min, out XA_Max, out dX_A);
                    }
                    XAmin.setValue_SI(XA_Min);
                    XAmax.setValue_SI(XA_Max);
                    dXA.setValue_SI(dX_A);
                    // Both Y axes are set every time, the right one from its defaults when no draw
                    // uses it.
                    setAxisData(Ymin, Ymax, (UNITid)UNITid_Y.Val, YAmin, YAmax, dYA);
                    setAxisData(YminR, YmaxR, (UNITid)UNITid_YR.Val, YAminR, YAmaxR, dYAR);

                    setAxisUnits();
                    if (sumMonthValues.Val) Xlabels.Assign(graph.DescrValuesMonth_);
                    if (coSetLegend)
                    {
                        // Only when called with coSetLegend; CreateOutput passes true and the
                        // constructor false. With fewer than two draws the legend is hidden,
                        // except for special diagram 9. This never turns the legend back on.
                        if (ListCurveDraw.Count < 2 && (NrSpecialDiagram.Val != 9)) DisplayLegend.Val = false;
                    }
                    AxisSetAlready.Val = true;
                }
            }
        }
        /// <summary>
        /// setAxisUnits 
        /// </summary>
        public void setAxisUnits()
        {
            UnitY.s = SC_D.sUnit((UNITid)UNITid_Y.Val, true);
            UnitYR.s = SC_D.sUnit((UNITid)UNITid_YR.Val, true);
            // A time X axis is labelled with the selected time unit text in brackets instead of a
            // unit symbol.
            if (UNITid_X.Val == (int)UNITid.t) UnitX.s = " [" + Time_Unit.getTextList() + "]";
            else UnitX.s = SC_D.sUnit((UNITid)UNITid_X.Val, true);
        }
        /// <summary>
        /// SetAxisSpecial 
        /// </summary>
        public void SetAxisSpecial(double XA_min, double XA_max, double dX_A,
            double YA_min, double YA_max, double dY_A)
        {
            // Sets fixed axis values and marks the axis as set, so SetAxisFirst will not replace
            // them until a new curve is added.
            XAmin.setValue_SI(XA_min);
            XAmax.setValue_SI(XA_max);
            dXA.setValue_SI(dX_A);
            YAmin.setValue_SI(YA_min);
            YAmax.setValue_SI(YA_max);
            dYA.setValue_SI(dY_A);
            UnitY.s = SC_D.sUnit((UNITid)UNITid_Y.Val, true); ;
            UnitYR.s = SC_D.sUnit((UNITid)UNITid_YR.Val, true); ;
            UnitX.s = SC_D.sUnit((UNITid)UNITid_X.Val, true); ;
            AxisSetAlready.Val = true;
        }
        /// <summary>
        /// SetAxisSpecial 
        /// </summary>
        public void SetAxisSpecial(double XA_min, double XA_max, double dX_A,
            double YA_min, double YA_max, double dY_A,
            double YA_minR, double YA_maxR, double dY_AR)
        {
            // Right-axis values are added after the shared call, which has already written the
            // right unit label.
            SetAxisSpecial(XA_min, XA_max, dX_A, YA_min, YA_max, dY_A);
            YAminR.setValue_SI(YA_minR);
            YAmaxR.setValue_SI(YA_maxR);
            dYAR.setValue_SI(dY_AR);
        }
        public override void unitsChanged()
        {
            // Range limits are rechecked with their own unit, and tick spacings with the matching
            // interval unit, so a spacing converts as a difference.
            base.unitsChanged();
            SC_D.CheckIfUnitShouldBeChanged_Val((UNITid)UNITid_Y.Val, "#0.####", YAmin, YAmax);
            SC_D.CheckIfUnitShouldBeChanged_Val((UNITid)UNITid_X.Val, "#0.####", XAmin, XAmax);
            SC_D.CheckIfUnitShouldBeChanged_Val(SC_D.UnitNr_Interval((UNITid)UNITid_Y.Val), "#0.####", dYA);
            SC_D.CheckIfUnitShouldBeChanged_Val(SC_D.UnitNr_Interval((UNITid)UNITid_X.Val), "#0.####", dXA);
        }
        public void scaleXTime( ref double[] X)
        {
            // Converts X values from hours only for time units ordered after hour. Month
            // multiplies by 1/24 and year by 1/8760; for example 48 becomes 2 or about 0.0055.
            // Which unit applies depends only on Time_Unit, not on UNITid_X.
            if (Time_Unit.Val > (int)TimeUnit.hour)
            {
                double t = 1;
                if (Time_Unit.Val == (int)TimeUnit.month) t = 1.0 / 24;
                else if (Time_Unit.Val == (int)TimeUnit.year) t = 1.0 / (24 * 365);
                for (int i = 0; i < X.Length; i++) X[i] = X[i] * t;
            }
        }

        private void CreateOutput_SetDescriptions(Output_Diagram od)
        {
            // Unit labels are rebuilt first, so the left and bottom texts end with the current
            // units.
            setAxisUnits();

            if (DisplayDescrLeft.Val)
            {
                od.descrLeft = SC_D.tr(DescrLeft.s) + " " + UnitY.s;
                od.distTextLeft = DistDescrLeft.Val;
            }

            if (DisplayDescrBottom.Val)
            {
                od.descrBottom = SC_D.tr(DescrBottom.s) + " " + UnitX.s;
                od.distTextBottom = DistDescrBottom.Val;
            }

            if (DisplayDescrTime.Val)
            {
                od.descrBottom2 = SC_D.tr(DescrTime.s);
                od.distTextBottom2 = DistDescrTime.Val;
            }

            if (DisplayDescrTop.Val)
            {
                od.descrTop = SC_D.tr(DescrTop.s);
                od.distTextTop = DistDescrTop.Val;
            }

        }

        private void CreateOutput_SetLegendTexts(Output_Diagram od)
        {
            // The legend is drawn at LegendX/LegendY, while the extra texts are always added,
            // independent of DisplayLegend.
            if (DisplayLegend.Val) od.MakeLegend_(LegendX.Val, LegendY.Val, 4, 0);
            foreach (d_Text Text in ListAdditionalTexts)
            {
                od.AddString(Text.Text_.s, Text.Left.Val, Text.Top.Val,
                    Brushes.Black, false, (int)FontType.normal, (int)AlignmentDesignations.left_Top);
            }
        }


        public Output_Diagram CreateOutput_sumMonthValues(C_OutputPredefined OutputPredefined)
        {
            double Start_WJD = 0;
            int nStartDraw = 0;
            // By default every calculated month is drawn, with month indices running 0 to count -
            // 1.
            int nEndDraw = graph.sumHoursMonthCalculated.CountVal() - 1;

            // When the draw period differs from the calculation period by more than 0.001 days,
            // month end dates are built from the monthly hour sums. Each bound takes the last
            // month whose end lies at or before it. Example: start 0 and month hours 744, 672, 744
            // give ends 31, 59, 90; a draw period 40..90 gives months 0..2.
            if ((Math.Abs(this.StartDraw_WJD.Val - graph.CalcStart_WJD_.Val) > 0.001) |
                (Math.Abs(EndDraw_WJD.Val - graph.CalcEnd_WJD.Val) > 0.001))
            {
                Start_WJD = graph.CalcStart_WJD_.Val;
                for (int i = 0; i < graph.sumHoursMonthCalculated.CountVal(); i++)
                {
                    Start_WJD = Start_WJD + graph.sumHoursMonthCalculated.dVal(i) / 24;
                    if (Start_WJD <= StartDraw_WJD.Val) nStartDraw = i;
                    if (Start_WJD <= EndDraw_WJD.Val) nEndDraw = i;
                }
            }
            // The monthly diagram has no X unit, and every draw is added with a null X array and
            // its month Y values for the chosen index range.
            od = OutputPredefined.NewDiagram(Left.Val, Top.Val, 0, Width.Val,
               Height.Val, XAmin.Val, XAmax.Val, dXA.Val, YAmin.Val, YAmax.Val, dYA.Val,
               (UNITid)UNITid_Y.Val, UNITid.none, true);
            od.oData = this;
            double[] ZeroArray = null;
            for (int i = 0; i < ListCurveDraw.Count; i++)
            {
                d_CurveDraw cd = (d_CurveDraw)ListCurveDraw[i];
                od.AddCurve(
                    cd.kind.Val,
                    SC_D.tr(cd.Legend.s),
                    cd.color.Val,
                    cd.colorFill.Val,
                    cd.Thickness.Val,
                    cd.RadiusCircle.Val,
                    ZeroArray,
                    cd.getXYvals(false, true, nStartDraw, nEndDraw, 0, false));
            }
            // Numeric X labels and X grid lines are off; month names from Xlabels replace them
            // when labels are enabled and the list has entries.
            od.labelX = false;
            od.labelY = DisplayLabelsY.Val;
            od.GridLinesX = false;

            if ((Xlabels.CountVal() > 0) && DisplayLabelsX.Val)
            {
                C_SimpleArrayList l = new C_SimpleArrayList(kindSimpleArrayList.string_);
                // Labels are taken for the same month indices as the data, so Xlabels must have at
                // least nEndDraw + 1 entries.
                for (int i = nStartDraw; i <= nEndDraw; i++)
                    l.Add(SC_D.tr(Xlabels.sVal(i)));
                od.Add_Xlabels(l);
                od.distTextBottom = DistDescrBottom.Val;
            }

            CreateOutput_SetDescriptions(od);
            CreateOutput_SetLegendTexts(od);
            
            // These display flags are set on the diagram itself after this output is finished, so
            // they hold for later outputs as well.
            this.DisplayLabelsX.Val = true;
            DisplayDescrBottom.Val = true;
            return od;
        }

        /// <summary>
        /// CreateOutput_HistogramFrequency
        /// </summary>
        /// <param name="OutputPredefined"></param>
        /// <returns></returns>
        public Output_Diagram CreateOutput_HistogramFrequency(C_OutputPredefined OutputPredefined)
        {
            if (ListCurveDraw.Count > 0)
            {
                double[] X = null; double[] Y = null;

                d_CurveDraw cd = (d_CurveDraw)ListCurveDraw[0];
                // Binning uses the centre and width stored by setAxisFirstHistogramFrequency, so
                // changing them changes the bars without recomputing the axis.
                cd.getXYvals_Frequency(this.CentralValue_Histogram.Val, this.dX_Histogram.Val,
                    out X, out Y, graph.CountStepsCalc.Val);
                od = OutputPredefined.NewDiagram(Left.Val, Top.Val, 0, Width.Val,
                   Height.Val, XAmin.Val, XAmax.Val, dXA.Val, YAmin.Val, YAmax.Val, dYA.Val,
                   (UNITid)UNITid_Y.Val, (UNITid)UNITid_X.Val, true);
                od.AddCurve(
                     cd.kind.Val,
                     SC_D.tr(cd.Legend.s),
                     cd.color.Val,
                     cd.colorFill.Val,
                     cd.Thickness.Val,
                     cd.RadiusCircle.Val,
                     X, Y);
                od.oData = this;
                od.labelX = DisplayLabelsX.Val;
                od.labelY = DisplayLabelsY.Val;
                od.GridLinesX = true;
                CreateOutput_SetDescriptions(od);
                CreateOutput_SetLegendTexts(od);
            }
            return od;
        }
        /// <summary>
        /// CreatOutput_AdditionalsToSpecialDiagram
        /// </summary>
        public void CreateOutput_AdditionalsToSpecialDiagram(Output_Diagram od, 
            C_OutputPredefined OutputPredefined)
        {
            // Overlays are given in the diagram's data coordinates. Values other than 1 to 8 add
            // nothing.
            if (NrSpecialDiagram.Val > 0)
            {
                if (NrSpecialDiagram.Val == 1)
                {//Tmean versus Tair with (0.9 * Tair + 0,1 *10) and (0.69 * Tair + 0,1 *10) as technical classifications
                    od.AddPolygon(Color.Yellow, Color.LightYellow, new double[] { 16, 17, 20, 25.5, 27.2, 25, 20.5, 17 },
                                    new double[] { 75.5, 38, 20, 19, 30.5, 60, 80, 87.7 });
                    od.AddPolygon(Color.Green, Color.LightGreen, new double[] { 17.5, 19, 24, 22 },
                                    new double[] { 75, 37.5, 34, 67 });
                }
                else if (NrSpecialDiagram.Val == 2)
                {//TOP Plot: UTCI > 32°C, GHC > 360°C.h, Heat intensity > 40%
                    od.AddPolygon(Color.Yellow, Color.LightYellow, new double[] { 15, 25, 25, 15 },
                                new double[] { 20, 10, 25, 45 });
                    od.AddPolygon(Color.Green, Color.LightGreen, new double[] { 19.5, 23, 23, 19.5 },
                    new double[] { 19.5, 16, 23, 26.5 });
                }
                else if (NrSpecialDiagram.Val == 3)
                {//Equivalent Temperature increment plot: UTCI > 32°C, GHC > 360°C.h, Heat intensity > 40%.	
                    od.AddPolygon(Color.Yellow, Color.LightYellow, new double[] { 15, 15, 25, 25 },
                                new double[] { 29.5, 17.5, 14, 22.5 });
                    od.AddPolygon(Color.Green, Color.LightGreen, new double[] { 18, 18, 23, 23 },
                                  new double[] { 27.5, 22, 17.5, 23.5 });
                }
                else if (NrSpecialDiagram.Val == 4)
                {//Operative temperature boxes: UTCI > 32°C, GHC > 360°C.h, Heat intensity > 40%	
                    od.AddPolygon(Color.Yellow, Color.LightYellow, new double[] { 0, 0, 16.5, 23.5, 23, 15 },
                            new double[] { 40, 37.5, 20, 20, 36, 40 });
                    od.AddPolygon(Color.Green, Color.LightGreen, new double[] { 18, 19, 22.5, 21.5 },
                            new double[] { 34.5, 20, 20, 34.5 });
                }
                else if (NrSpecialDiagram.Val == 5)
                {//Humidity ratio (x) absolute humidity limit at 30% rh: x < 0.007 kg/kg corresponding to (x) absolute humidity limit at 80% rh: x < 0.012 kg/kg, and (x) absolute humidity limit at 30% rh: x < 0.007 kg/kg to (x) absolute humidity limit at 80% rh: x > 0.012 kg/kg
                    // Types 5 and 6 first draw the relative humidity lines across the X axis, then
                    // move the left text and add their own polygon.
                    CreateOutput_HumidityRatio_RH(od, OutputPredefined);
                    od.distTextLeft = 1.8;
                    od.AddPolygon(Color.Yellow, Color.LightYellow,
                        new double[] { 25, 23.5, 27, 28.7 }, new double[] { 0.0002, 0.012, 0.012, 0.0002 });
                }
                else if (NrSpecialDiagram.Val == 6)
                {//Humidity ratio (x) absolute humidity limit at 30% rh: x < 0.007 kg/kg corresponding to (x) absolute humidity limit at 80% rh: x < 0.012 kg/kg, and (x) absolute humidity limit at 30% rh: x < 0.007 kg/kg to (x) absolute humidity limit at 80% rh: x > 0.012 kg/kg	
                    CreateOutput_HumidityRatio_RH(od, OutputPredefined);
                    od.distTextLeft = 1.8;
                    od.AddPolygon(Color.Yellow, Color.LightYellow,
                        new double[] { 21.5, 19.3, 24, 26.37 }, new double[] { 0.0002, 0.012, 0.012, 0.0002 });
                }
                else if (NrSpecialDiagram.Val == 7)
                {//Examples: WMO criterion first (WH): Heat Wave WH ≥ 24K day 
                    od.AddLines(Color.Red, 0.1, new double[] { 10, 30 }, new double[] { 26.1, 32.7 });
                    od.AddLines(Color.Red, 0.06, new double[] { 10, 30 }, new double[] { 25.1, 31.7 });
                    od.AddLines(Color.Red, 0.02, new double[] { 10, 30 }, new double[] { 24.1, 30.7 });

                    od.AddLines(Color.Blue, 0.1, new double[] { 15, 30 }, new double[] { 19.75, 24.7 });
                    od.AddLines(Color.Blue, 0.06, new double[] { 15, 30 }, new double[] { 20.75, 25.7 });
                    od.AddLines(Color.Blue, 0.02, new double[] { 15, 30 }, new double[] { 21.75, 26.7 });
                }
                else if (NrSpecialDiagram.Val == 8)
                {//Heat Stress within growing season (B = 24°C to B = 26°C): logarithmic response between B = 24°C and B = 26°C: Minimum, HSn =  0.24-0.26 and Maximum HSx =  0.3-0.35
                    od.AddPolygon(Color.Yellow, Color.LightYellow, new double[] { 10, 33.5, 33.5, 10 },
                        new double[] { 24.2, 31.8, 24.3, 16.7 });
                    od.AddPolygon(Color.Green, Color.LightGreen, new double[] { 10, 33.5, 33.5, 10 },
                        new double[] { 23.2, 30.8, 26, 18.4 });
                }
            }
        }

        private bool DependsOnOtherCurve()
        {
            // True as soon as any draw reports that it depends on another curve; it disables the
            // time-series drawing path.
            bool condepOn = false;
            foreach (d_CurveDraw cd in ListCurveDraw) 
                if (cd.DependsOnOtherCurve()) condepOn = true;
            return condepOn;
        }
        /// <summary>
        /// CreateOutput_Curves 
        /// </summary>
        public Output_Diagram CreateOutput_Curves(C_OutputPredefined OutputPredefined)
        {
            double Start_WJD = 0;
            double Start_z = 0;
            bool coIsMassPercent = isMassPercent();
            bool coTimeIsXaxis = false;
            bool coDependsOnOther = DependsOnOtherCurve();

            int nCalc = graph.CountStepsCalc.Val;
            int nStartDraw = 0;
            // The default end index is the step count itself; a sub-range replaces it with a step
            // index.
            int nEndDraw = nCalc;

            // Step i falls at calculation start + i × TimeStep / 24 days, with TimeStep in hours.
            // Each bound takes the last step at or before it. Example: hourly steps from WJD 0 and
            // StartDraw 2 give nStartDraw 48 and Start_z 48 h.
            if (Math.Abs(this.StartDraw_WJD.Val - graph.CalcStart_WJD_.Val) > 0.0001 ||
               Math.Abs(EndDraw_WJD.Val - graph.CalcEnd_WJD.Val) > 0.0001)
            {
                for (int i = 0; i < nCalc; i++)
                {
                    Start_WJD = graph.CalcStart_WJD_.Val + i * graph.TimeStep.Val / 24;
                    if (Start_WJD <= StartDraw_WJD.Val) nStartDraw = i;
                    if (Start_WJD <= EndDraw_WJD.Val) nEndDraw = i;
                }
                Start_z = nStartDraw * graph.TimeStep.Val;
            }
            // Relies on RightAxisAsigned as last set by getMinMax during SetAxisFirst.
            if (RightAxisAsigned.Val)
                od = OutputPredefined.NewDiagram(Left.Val, Top.Val, 0, Width.Val,
                    Height.Val, XAmin.Val, XAmax.Val, dXA.Val, YAmin.Val, YAmax.Val, dYA.Val,
                    YAminR.Val, YAmaxR.Val, dYAR.Val,
                    (UNITid)UNITid_Y.Val, (UNITid)UNITid_YR.Val,
                    (UNITid)UNITid_X.Val,
                    true);
            else
                od = OutputPredefined.NewDiagram(Left.Val, Top.Val, 0, Width.Val,
                    Height.Val, XAmin.Val, XAmax.Val, dXA.Val, YAmin.Val, YAmax.Val, dYA.Val,
                    (UNITid)UNITid_Y.Val, (UNITid)UNITid_X.Val, true);
               
            // A pure time diagram gets a time X axis spanning the draw period, and its curves are
            // then added by start, end and step instead of X arrays.
            if (XAxisIsTime_h() && (!coDependsOnOther))
            {
                od.setXtime(StartDraw_WJD.Val, EndDraw_WJD.Val);
                coTimeIsXaxis = true;
            }
            od.oData = this;
            double[] X = null;
            double[] Y = null;

            for (int i = 0; i < ListCurveDraw.Count; i++)
            {
                d_CurveDraw cd = (d_CurveDraw)ListCurveDraw[i];
                if (cd.ListCurveIdentification.Count > 0)
                {
                    // Special types get their X and Y from graph helpers over the drawn step
                    // range, scaled by the draw's Multiplicate. Type 10 builds a profile from the
                    // draw itself and uses a finer X number format.
                    if (cd.TypeSpecialCurve.Val > 0)
                    {
                        if (cd.TypeSpecialCurve.Val == 1)
                        { // xt: hourly mean
                            graph.DynamicMean(12, cd.getCurve(0), cd.Multiplicate.Val, nStartDraw, nEndDraw,
                                out X, out Y);
                        }
                        else if (cd.TypeSpecialCurve.Val == 2)
                        { // xd: dayly mean
                            graph.DailyMean(cd.getCurve(0), cd.Multiplicate.Val, nStartDraw, nEndDraw,
                                out X, out Y);
                        }
                        else if (cd.TypeSpecialCurve.Val == 3)
                        {// xc: cumutative frequency
                            graph.Frequency(false, cd.getCurve(0), cd.Multiplicate.Val, nStartDraw, nEndDraw,
                                out X, out Y);
                        }
                        else if (cd.TypeSpecialCurve.Val == 4)
                        {// xCc: cumutative frequency
                            graph.Frequency(true, cd.getCurve(0), cd.Multiplicate.Val, nStartDraw, nEndDraw,
                                out X, out Y);
                        }
                        else if (cd.TypeSpecialCurve.Val == 7)
                        {
                            graph.MeanGliding_Operative_Temperature(cd.getCurve(0), cd.Multiplicate.Val, nStartDraw, nEndDraw,
                                                out X, out Y);
                        }
                        else if (cd.TypeSpecialCurve.Val == 8)
                        {
                            graph.MeanMonthly_Operative_Temperature(cd.getCurve(0), cd.Multiplicate.Val, nStartDraw, nEndDraw,
                                                out X, out Y);
                        }
                        else if (cd.TypeSpecialCurve.Val == 10)
                        {
                            od.sFormatXA = "#0.##";
                            X = cd.getXYvalsProfile(true, nStartDraw, nEndDraw);
                            Y = cd.getXYvalsProfile(false, nStartDraw, nEndDraw);
                        }
                        // X is not reset for each draw, so this only skips drawing while no branch
                        // has yet filled it.
                        if (X != null)
                        {
                            if (cd.RightAxis.Val)
                            {
                                od.AddCurveR(cd.kind.Val,
                                    SC_D.tr(cd.Legend.s), cd.color.Val, cd.Thickness.Val, X, Y);
                            }
                            else
                            {
                                od.AddCurve(cd.kind.Val,
                                    SC_D.tr(cd.Legend.s), cd.color.Val, cd.colorFill.Val,
                                    cd.Thickness.Val, cd.RadiusCircle.Val, X, Y);
                            }
                        }
                    }
                    else
                    {
                        // An invalid averaging period becomes 0, which keeps coCalc false.
                        if (!Average.isOK()) Average.Val = 0;
                        bool coCalc = (UNITid_X.Val == (int)UNITid.t) && (Average.Val > graph.TimeStep.Val) &&
                                !sumMonthValues.Val;

                        // A draw with its own X curve is a cross plot, whose X values are taken
                        // from the start of the data.
                        if (cd.CurveIdentX.Object_IdNr.Val >= 0)//crossplot
                            Start_z = 0;
                        // X values are read only when they will be drawn; the time-series path
                        // needs only Y.
                        if (!coTimeIsXaxis | coDependsOnOther| coCalc)
                        {
                            X = cd.getXYvals(true, false,
                             nStartDraw, nEndDraw, Start_z, coIsMassPercent);
                        }

                        // Averaged over more than a time step, the values are drawn as their
                        // moving mean over the averaging period (24 h: 12 h either side), at most
                        // over the drawn period.
                        Y = cd.getXYvals(false, false, nStartDraw, nEndDraw, Start_z, coIsMassPercent);
                        // The half-width in steps is Average / TimeStep / 2, limited to half of
                        // Y's length. Example: 24 with a 0.5 h step gives 24 steps; with only 30
                        // values it is limited to 15.
                        if (coCalc) Y = SC_D.CalcDynamicMean(Y, Math.Min((int)(Average.Val / graph.TimeStep.Val / 2), Y.Length / 2));

                        if (coTimeIsXaxis && (!coDependsOnOther))
                        {
                            // The time-series form receives the draw graph's own calculation
                            // start, end and step together with Y.
                            od.AddCurve(cd.kind.Val,
                                SC_D.tr(cd.Legend.s), cd.color.Val, cd.colorFill.Val, cd.Thickness.Val,
                                cd.RadiusCircle.Val, cd.graph.CalcStart_WJD_.Val, cd.graph.CalcEnd_WJD.Val,
                                cd.graph.TimeStep.Val, Y);
                        }
                        else
                        {
                            // X is rescaled to the selected time unit before drawing; the
                            // rescaling depends on Time_Unit alone.
                            scaleXTime(ref X);
                            if (cd.RightAxis.Val)
                            {
                                od.AddCurveR(cd.kind.Val,
                                    SC_D.tr(cd.Legend.s), cd.color.Val, cd.Thickness.Val, X, Y);
                            }
                            else
                            {
                                od.AddCurve(cd.kind.Val,
                                    SC_D.tr(cd.Legend.s), cd.color.Val, cd.colorFill.Val,
                                    cd.Thickness.Val, cd.RadiusCircle.Val, X, Y);
                            }
                        }

                    }
                }
            }
            if (RightAxisAsigned.Val)
            {
                // The right description is not translated; its unit label is built here from
                // UNITid_YR.
                od.descrRight = DescrRight.s + " " + SC_D.sUnit((UNITid)UNITid_YR.Val, true);
            }
            od.labelX = DisplayLabelsX.Val && (!sumMonthValues.Val);
            od.labelY = DisplayLabelsY.Val;
            od.GridLinesX = true;
            CreateOutput_SetDescriptions(od);
            CreateOutput_SetLegendTexts(od);
            // Overlays are added last, after the curves, descriptions and legend.
            CreateOutput_AdditionalsToSpecialDiagram(od, OutputPredefined);            
            return od;
        }
        /// <summary>
        /// setCurves 
        /// </summary>
        public void setCurves()
        {
            foreach (d_CurveDraw cd in ListCurveDraw)
            {
                // Rebinds each draw to its curves; this must run before SetAxisFirst, because
                // getMinMax skips draws without a graph.
                cd.setCurvesGraph();
            }
        }
        /// <summary>
        /// CreateOutput 
        /// </summary>
        public Output_Diagram CreateOutput(C_OutputPredefined OutputPredefined)
        {
            setCurves();            
            // Axes are recomputed only if a curve was added since they were last set, and the
            // legend may be hidden here.
            SetAxisFirst(true);
            Output_Diagram od = null;
            // With no calculated steps there is nothing to draw and null is returned. Monthly sums
            // take precedence over histogram, which takes precedence over ordinary curves.
            if (graph.CountStepsCalc.Val > 0)
            {
                if (sumMonthValues.Val)
                    od = CreateOutput_sumMonthValues(OutputPredefined);
                else
                if (HistogramFrequency_.Val)
                    od = CreateOutput_HistogramFrequency(OutputPredefined);
                else
                    od = CreateOutput_Curves(OutputPredefined);
            }
            return od;
        }     
  
        public void CreateOutput_HumidityRatio_RH(Output_Diagram od, C_OutputPredefined OutputPredefined)
        {
            // Nine lines are drawn, for 10 % up to 90 % relative humidity, each over 11 points
            // spanning the X axis. Example: X 15..35 gives dt 2 and points 15, 17, …, 35. Each
            // line is labelled "10" to "90" just right of its left end. An X axis narrower than
            // 0.001 gets no lines.
            double dt = (od.XAmax_SI - od.XAmin_SI) / 10;
            double RH;
            Brush brush = Brushes.Gray;
            if (dt > 0.0001)
            {
                double[] xt = new double[11];
                double[] yt = new double[11];
                for (int i = 1; i < 10; i++)
                {
                    RH = 0.1 * i;
                    for (int j = 0; j < 11; j++)
                    {
                        xt[j] = od.XAmin_SI + j * dt;
                        yt[j] = SC_WUFIplus.Absolute_Humidity_kg_kg(xt[j], RH);
                    }                    
                    od.AddCurve(1, "", Color.Gray, Color.Gray, 0.02, 0.05,  xt, yt);
                    od.AddString((10 * i).ToString(), xt[0] + 0.1, yt[0], brush, true,
                        (int)FontType.normal, (int)AlignmentDesignations.left_Bottom);
                }
            }
        }
        public bool CurveCanBeAddedOrDeleted()
        {
            // An empty diagram always allows changes. Otherwise the first draw must have no X
            // curve, and monthly sums and special diagrams must be off.
            bool canadd = (ListCurveDraw.Count > 0);
            if (canadd)
            {
                d_CurveDraw cd = (d_CurveDraw)ListCurveDraw[0];
                canadd = (cd.CurveIdentX.Object_IdNr.Val < 0) && (!sumMonthValues.Val) && (NrSpecialDiagram.Val == 0);
                // A first draw with exactly two curve identifications is also blocked when its
                // first curve belongs to a ResidenceSubUnit.
                if (canadd && (cd.ListCurveIdentification.Count == 2))
                {
                    d_Curve c = cd.getCurve(0);
                    if (c != null) canadd = c.Identity.TypeObject.Val != (int)TypeObjectIndex.ResidenceSubUnit;
                }
            }
            else canadd = true;
            return canadd;
        }
        public void setSomeDataToOtherGraphsAfterEdition()
        {
            bool a = false;
            // Runs only if one of the three share options is set, and visits every diagram on
            // every page of the graph except this one.
            if (SetTimePeriodToAllGraphs.Val || SetXtoAllCources.Val || SetYtoDiagramsSameType.Val)
            {
                foreach (d_Page p in graph.ListPage)
                {
                    foreach (d_Diagram di in p.ListDiagram)
                    {
                        a = false;
                        if (di != this)
                        {
                            if (SetTimePeriodToAllGraphs.Val)
                            {
                                di.StartDraw_WJD.Val = this.StartDraw_WJD.Val;
                                di.EndDraw_WJD.Val = this.EndDraw_WJD.Val;
                                di.DescrTime.s = this.DescrTime.s;
                                a = true;
                            }
                            if (SetXtoAllCources.Val)
                            {
                                // Two time axes also share the time unit and label. Otherwise X
                                // ranges are copied only between diagrams with the same X unit and
                                // the same special number. The texts are copied, so formatting
                                // stays as it is here.
                                if (UNITid_X.Val == (int)UNITid.t && di.UNITid_X.Val == (int)UNITid.t)
                                {//immer Time in h
                                    di.Time_Unit.Val = this.Time_Unit.Val;
                                    di.UnitX.s = this.UnitX.s;
                                    di.XAmin.s = this.XAmin.s;
                                    di.XAmax.s = this.XAmax.s;
                                    di.dXA.s = this.dXA.s;
                                }
                                else
                                {
                                    if (di.UNITid_X.Val == (int)this.UNITid_X.Val &&
                                      di.NrSpecialDiagram.Val == this.NrSpecialDiagram.Val)
                                    {
                                        di.XAmin.s = this.XAmin.s;
                                        di.XAmax.s = this.XAmax.s;
                                        di.dXA.s = this.dXA.s;
                                    }
                                }
                                // The X label flag is copied to every other diagram, even those
                                // whose range was not copied.
                                di.DisplayLabelsX.Val = DisplayLabelsX.Val;
                                a = true;
                            }
                            if (SetYtoDiagramsSameType.Val)
                            {
                                // Y ranges go only to diagrams with the same Y unit and special
                                // number; a is set even when nothing matched.
                                if (di.UNITid_Y.Val == (int)this.UNITid_Y.Val &&
                                    di.NrSpecialDiagram.Val == this.NrSpecialDiagram.Val)
                                {
                                    di.YAmin.s = this.YAmin.s;
                                    di.YAmax.s = this.YAmax.s;
                                    di.dYA.s = this.dYA.s;
                                }
                                a = true;
                            }
                            // Each visited diagram then rebuilds its time text. For a time X axis
                            // without monthly sums, Actualize_Time also recomputes XAmax and dXA
                            // from that diagram's own draw period, which overwrites the X range
                            // just copied.
                            if (a) di.Actualize_Time(true);
                        }
                    }
                }
            }
        }
        public UNITid getUNITid()
        {
            UNITid ui_ = UNITid.none;
            // Takes the unit of the first draw whose unit is not none; an empty list, or one with
            // only unitless draws, gives none.
            foreach(d_CurveDraw cd in ListCurveDraw) if (ui_ == UNITid.none)
             {
                    ui_ = cd.getUNITid();
                }
            return ui_;
        }
        /// <summary>
        /// XAxisIsTime_h
        /// </summary>
        public bool XAxisIsTime_h()
        {
            bool xist_hr = true;
            // Monthly sums and histograms never use an hourly time axis.
            if (sumMonthValues.Val || HistogramFrequency_.Val) xist_hr = false;
            if (xist_hr)
            {
                foreach(d_CurveDraw cd in ListCurveDraw)
                {
                    // Any draw with an X curve or a special type above 0 rules out a time axis.
                    // UNITid_X is not checked, and an empty list counts as time.
                    if (cd.CurveIdentX.Object_IdNr.Val >= 0 || cd.TypeSpecialCurve.Val > 0) xist_hr = false;
                }
            }
            return xist_hr;
        }
        



    }
}
