/*
 * Holds the settings of one drawn curve in a result graph and builds its plotted values from
 * stored result curves. The curve links to its source curves through ListCurveIdentification, and
 * to an x-axis curve through CurveIdentX. setCurvesGraph resolves these links against the case
 * named by Case_IdNr and sets graph, which ToString, getXYvals and setMinMax then read. getXYvals
 * builds x or y arrays from time steps, a second curve, monthly values or a weighted mean via
 * getValueTimeDependend. getXYvalsProfile reads a component's grid and cycle table. setMinMax
 * caches axis ranges in the MinVal/MaxVal fields while any of them is NaN.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RS_Wufi_dll_DWD;

using BranoRia;


namespace Building_3D
{
    public class d_CurveDraw : C_Basic
    {
        /// <summary>
        /// The same fields are passed in two forms. In the GUI modes each field is paired with a
        /// text key. Otherwise they go without keys and in another order, and that list also
        /// carries Index_Curves_NU, Index_CurveX_NU, MeanOrSum_NotUsed and Value_MeanSum_NotUsed,
        /// which the keyed list leaves out. A new field has to be added to both lists.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.FromGui || NumGetObjects == Num_GetObjects.FromGui_ValueOnly)
            {
                getObjects(Name, "Name",
                Legend, "Legend",
                Case_IdNr, "Case_IdentNr",
                Zone_IdNr, "Zone_IdentNr",
                Component_IdNr, "Component_IdentNr",
                Object3D_IdNr, "Object3D_IdentNr",
                HVACSys_IdNr, "HVACsys_IdentNr",
                IdentNr_ObjectCreated, "IdentNrObjectCreated",
                Type_ObjectCreated, "TypeObjectCreated",
                index_PartOrientation, "IndexPartOrientation",
                TypeSpecialCurve, "TypeSpecialCurve",
                UNITid_, "UNITid",
                color, "Color",
                colorFill, "FillColor",
                kind, "DrawType",
                kindCurves, "CurveType",
                RadiusCircle, "Radius",
                Thickness, "Thickness",
                RightAxis, "RightAxis",
                SelectedForExport, "SelectedForExport",
                GeneratedAutomatically, "GeneratedAutomatically",

                CurveIdentX, "IdentityX",
                Multiplicate, "MultiplicateFactor",
                MinValX, "MinValX",
                MaxValX, "MaxValX",
                MinValY, "MinValY",
                MaxValY, "MaxValY",
                MeanValY, "MeanValY",
                ListCurveIdentification, "IdentityCurves",
                "IdentityCurve");
            }
            else
                getObjects(Name, Index_Curves_NU, color, Index_CurveX_NU,
                Legend, kind, RadiusCircle, Thickness,
                colorFill, TypeSpecialCurve,
                MeanOrSum_NotUsed, Value_MeanSum_NotUsed, CurveIdentX, ListCurveIdentification,
                kindCurves, SelectedForExport, UNITid_, GeneratedAutomatically,
Type_ObjectCreated, IdentNr_ObjectCreated, index_PartOrientation,
MinValY, MaxValY, MeanValY, MinValX, MaxValX,
Case_IdNr, Zone_IdNr, Component_IdNr, Object3D_IdNr, HVACSys_IdNr,
RightAxis, Multiplicate);
        }

        //find the right Curves in Variant, can be other Variant with same graph
        public void setCurvesGraph()
        {
            // graph is cleared first so that it stays null when no identification resolves to a
            // curve in the looked-up case; ToString and setMinMax treat a null graph as having no
            // data.
            graph = null;
            // The case object is fetched again on each call from the program's variant list by
            // Case_IdNr, and each identification then resolves its own curve against it.
            d_Variant v = (d_Variant)SC_ProgData.d.ListVariant.getObjectWithNr(Case_IdNr.Val);
            foreach (d_Curve_Identification d in ListCurveIdentification)
            {
                d.setCurve(v);
                // When several identifications resolve, the last non-null curve decides graph.
                if (d.dc != null)
                    graph = d.dc.graph;
            }
            // The x-axis identification is resolved against the same case, independently of the y
            // curves.
            CurveIdentX.setCurve(v);
        }
        /// <summary>
        /// indexc must lie within ListCurveIdentification; the returned curve can be null when its
        /// identification did not resolve, which is why isWaterContent and getUNITid check for
        /// null.
        /// </summary>
        public d_Curve getCurve(int indexc)
        {
            d_Curve_Identification dident = (d_Curve_Identification)ListCurveIdentification[indexc];
            return dident.dc;
        }
        /// <summary>
        /// Compares by reference against the curve held by each identification; entries whose dc is
        /// null also match a null argument.
        /// </summary>
        public bool isCurveIncluded(d_Curve dc)
        {
            bool included = false;
            foreach (d_Curve_Identification dci in ListCurveIdentification)
            {
                if (dc == dci.dc)
                    included = true;
            }
            return included;
        }
        public void addCurve(d_Curve dc)
        {
            // A curve already in the list is ignored, so adding the same curve twice leaves the
            // list and the ID fields unchanged.
            if (!isCurveIncluded(dc))
            {
                d_Curve_Identification dci = new d_Curve_Identification();
                dci.dc = dc;
                // The identification takes the curve's identity data, which setCurvesGraph later
                // uses to find the curve again in a case.
                dci.Assign(dc.Identity);
                ListCurveIdentification.Add(dci);

                // Each added curve overwrites graph and Case_IdNr, so the last one added decides
                // the case. The identity's TypeObject picks the ID field to set: 2 sets zone, 3
                // component, 4 3D object, 5 HVAC system, and any other value sets none.
                graph = dc.graph;
                Case_IdNr.Val = graph.pVar.IdentNr.Val;
                if (dc.Identity.TypeObject.Val == 2)
                    Zone_IdNr.Val = dc.Identity.Object_IdNr.Val;
                else if (dc.Identity.TypeObject.Val == 3)
                    Component_IdNr.Val = dc.Identity.Object_IdNr.Val;
                else if (dc.Identity.TypeObject.Val == 4)
                    Object3D_IdNr.Val = dc.Identity.Object_IdNr.Val;
                else if (dc.Identity.TypeObject.Val == 5)
                    HVACSys_IdNr.Val = dc.Identity.Object_IdNr.Val;
            }
        }
        public override string ToString()
        {
            // Without a resolved graph only the stored name is returned; otherwise the graph's
            // case number, the name without unit, a space and the unit text of getUNITid are
            // joined.
            if (graph == null)
                return Name.s;
            else
                return graph.CaseNr() + getNameNotUnit() + " " + SC_D.sUnit(getUNITid(), true);
        }
        public string getNameNotUnit()
        {
            // A derived name is built only for automatically generated curves that have a graph;
            // when o is still null, the case's SetObjectsToGraphics is called before o is passed
            // on.
            if (GeneratedAutomatically.Val && graph != null)
            {
                if (o == null)
                    graph.pVar.SetObjectsToGraphics();
                // The array hands 1 and the part orientation index to the graph's name builder as
                // extra parameters.
                return d_Graph.getNameNotUnit("", Name.s, Type_ObjectCreated.Val, o, new double[] { 1, index_PartOrientation.Val });
            }
            else
                return Name.s;
        }
        /// <summary>
        /// No check is made on the values; index_PartOrientation is later used to index the
        /// component's ListPartOrientationLastCalc, so it must fit that list.
        /// </summary>
        public void setIdentData_(int TypeObjectCreated, int IdentNrObjectCreated, int indexPartOrientation)
        {
            Type_ObjectCreated.Val = TypeObjectCreated;
            IdentNr_ObjectCreated.Val = IdentNrObjectCreated;
            index_PartOrientation.Val = indexPartOrientation;
        }

        public bool isWaterContent()
        {
            // True only when the curve type is 5, 12, 13 or 14, at least one curve is resolved,
            // and every resolved curve has TypeObject 3, UNITid_ 1 and a result number strictly
            // between 3000000 and 4000000. Unresolved curves are skipped.
            bool isWC = true;
            d_Curve dc;
            int cc = 0;
            if (kindCurves.Val == 5 || kindCurves.Val == 12 || kindCurves.Val == 13 || kindCurves.Val == 14)
            {
                //frequency, sorted
                //also waterContent with humidity of component
                foreach (d_Curve_Identification dci in ListCurveIdentification)
                {
                    dc = dci.dc;
                    if (dc != null)
                    {
                        if (dc.Identity.TypeObject.Val == 3 && dc.UNITid_.Val == 1 && dc.Identity.Nr_Result.Val > 3000000 && dc.Identity.Nr_Result.Val < 4000000)
                            cc++;
                        else
                            isWC = false;
                    }
                }
            }
            else
                isWC = false;
            // An empty list, or one whose curves are all unresolved, leaves cc at 0 and so gives
            // false even though isWC started as true.
            if (cc == 0)
                isWC = false;//no water content
            return isWC;
        }
        public double getValueTimeDependend(int index_, bool WC_MassPercent)
        {
            d_Curve dc;
            double va;
            // Curve type 1 reads only the first curve. Every other type reads all curves at step
            // index_ and combines them by Weight: type 4 keeps the weighted sum, and the rest
            // divide by the total weight. Example: values 10 and 20 with weights 1 and 3 give num
            // 70, wgt 4 and a mean of 17.5.
            if (kindCurves.Val == 1)
            {//sum
                dc = getCurve(0);
                va = SC_WUFIplus.getValueFromTmpFileResults(index_, dc, Multiplicate.Val);
                // Example: 50 kg/m3 with a density of 2000 kg/m3 is divided by 20 and gives 2.5 %.
                if (WC_MassPercent)
                    va = va / dc.MaterialDensity_kg_m3_div100;//from kg/m3 to % (avoid 100*value/100)
            }
            else
            {//mean
                double va_;
                double wgt = 0;//weight
                double num = 0;//numerator
                for (int i = 0; i < this.ListCurveIdentification.Count; i++)
                {
                    // Every curve must be resolved here, because dc is used without a null check.
                    dc = getCurve(i);
                    va_ = SC_WUFIplus.getValueFromTmpFileResults(index_, dc, Multiplicate.Val);
                    if (WC_MassPercent)
                        va_ = va_ / dc.MaterialDensity_kg_m3_div100;//from kg/m3 to % (avoid 100*value/100)
                    wgt += dc.Weight.Val;
                    num += dc.Weight.Val * va_;
                }
                if (kindCurves.Val == 4)
                    va = num;//Curve_TimeSeries_MeanWeighted_Numerator
                else
                    va = num / wgt;//mean weighted
            }
            return va;
        }
        public bool DependsOnOtherCurve()
        {
            // True for curve type 1 with more than one curve; getXYvals then uses the second curve
            // as a mask and keeps only the steps where it exceeds 0.00001.
            return (ListCurveIdentification.Count > 1 && kindCurves.Val == 1);
        }
        //also called after changing a value
        public double[] getXYvals(bool coX, bool sumMonthValues, int indexStart, int indexEnd, double dX, bool WC_MassPercent)
        {
            // graph is read below for the dynamic range and for time-based x values, so at least
            // one curve has to resolve in those cases.
            setCurvesGraph();//always new because maybe other Variant and graphs were calculated
            // Example: indexStart 10 and indexEnd 19 give 10 values.
            int countValues = indexEnd - indexStart + 1;
            // A negative start selects the whole calculation: with CountStepsCalc 100 this gives
            // 101 values at indices 0 to 100.
            if (indexStart < 0)
            {//dynamic
                countValues = graph.CountStepsCalc.Val + 1;//plus startzeitpunkt
                indexStart = 0;
                indexEnd = countValues - 1;
            }
            double[] xx = null;
            // Only ordinary curves are built here; for a TypeSpecialCurve of 0 or more, null is
            // returned.
            if (TypeSpecialCurve.Val < 0)
            {
                d_Curve dc;
                d_Curve dcIdentity = null;
                bool depends = DependsOnOtherCurve();
                // With a mask curve the result length becomes the number of steps whose mask value
                // exceeds 0.00001. Each filling loop below repeats the same test, so j never
                // passes that length.
                if (depends)
                {
                    dcIdentity = getCurve(1);//identity
                    countValues = 0;
                    for (int i = indexStart; i <= indexEnd; i++)
                    {
                        if (SC_WUFIplus.getValueFromTmpFileResults(i, dcIdentity, 1) > 0.00001)
                            countValues++;
                    }
                }
                if (coX)
                {
                    xx = new double[countValues];
                    // A negative object ID on the x identification means x is time: step index
                    // times TimeStep minus dX. For example, step 5 with TimeStep 2 and dX 0 gives
                    // 10.
                    if (CurveIdentX.Object_IdNr.Val < 0)
                    {//double values instead of curves
                        if (depends)
                        {
                            int j = 0;
                            for (int i = indexStart; i <= indexEnd; i++)
                            {
                                if (SC_WUFIplus.getValueFromTmpFileResults(i, dcIdentity, 1) > 0.00001)
                                {
                                    xx[j] = i * graph.TimeStep.Val - dX;
                                    j++;
                                }
                            }
                        }
                        else
                        {
                            for (int i = indexStart; i <= indexEnd; i++)
                                xx[i - indexStart] = i * graph.TimeStep.Val - dX;
                        }
                    }
                    else
                    {
                        // Otherwise x is read from the x-axis curve at each step and scaled by
                        // Multiplicate.
                        dc = CurveIdentX.dc;
                        if (depends)
                        {
                            int j = 0;
                            for (int i = indexStart; i <= indexEnd; i++)
                            {
                                if (SC_WUFIplus.getValueFromTmpFileResults(i, dcIdentity, 1) > 0.00001)
                                {
                                    xx[j] = SC_WUFIplus.getValueFromTmpFileResults(i, dc, Multiplicate.Val);
                                    j++;
                                }
                            }
                        }
                        else
                        {
                            for (int i = indexStart; i <= indexEnd; i++)
                                //start position in file faster
                                xx[i - indexStart] = SC_WUFIplus.getValueFromTmpFileResults(i, dc, Multiplicate.Val) - dX;
                        }
                    }
                }
                else
                {
                    if (ListCurveIdentification.Count > 0)
                    {
                        // Curve types 2 to 5 combine all curves per step through
                        // getValueTimeDependend, which applies WC_MassPercent. Any other type
                        // reads only the first curve and leaves its values unconverted.
                        if (kindCurves.Val > 1 && kindCurves.Val < 6)
                        {
                            xx = new double[countValues];
                            for (int i = indexStart; i <= indexEnd; i++)
                                xx[i - indexStart] = getValueTimeDependend(i, WC_MassPercent);
                        }
                        else
                        {//one value
                            dc = getCurve(0);
                            // Monthly mode reads ValuesMonth by index, so indexStart and indexEnd
                            // count months here rather than time steps.
                            if (sumMonthValues)
                            {
                                xx = new double[countValues];
                                for (int i = indexStart; i <= indexEnd; i++)
                                    xx[i - indexStart] = dc.ValuesMonth.dVal(i) * Multiplicate.Val;
                            }
                            else
                            {
                                xx = new double[countValues];
                                if (depends)
                                {
                                    int j = 0;
                                    for (int i = indexStart; i <= indexEnd; i++)
                                    {
                                        if (SC_WUFIplus.getValueFromTmpFileResults(i, dcIdentity, 1) > 0.00001)
                                        {
                                            xx[j] = SC_WUFIplus.getValueFromTmpFileResults(i, dc, Multiplicate.Val);
                                            j++;
                                        }
                                    }
                                }
                                else
                                {
                                    for (int i = indexStart; i <= indexEnd; i++)
                                        //start position in file faster
                                        xx[i - indexStart] = SC_WUFIplus.getValueFromTmpFileResults(i, dc, Multiplicate.Val);
                                }
                            }
                        }
                    }
                }
            }
            return xx;
        }
        public double[] getXYvalsProfile(bool coX, int indexStart, int indexEnd)
        {
            // Returns null when o is not set; o must be a d_Component. The number of values equals
            // the number of curves, and value i belongs to grid cell i.
            double[] xx = null;
            if (o != null)
            {
                d_Component dcomp = (d_Component)o;
                int countValues = ListCurveIdentification.Count;
                int indexKind = 0;
                int indexUNIT = 0;
                if (coX)
                {//profile of length / thickness
                    xx = new double[countValues];
                    for (int i = 0; i < countValues; i++)
                    {
                        // x is the cell midpoint times 100, computed as 50 times the sum of the
                        // cell's left and right grid coordinates; 0.02 and 0.04 give 3.0.
                        xx[i] = 50 * (dcomp.Results.GridXLeft.dVal(i + 1) + dcomp.Results.GridXLeft.dVal(i));
                    }
                }
                else
                {
                    // The curve type picks the last table index: 6, 9 and 12 give 0; 7, 10 and 13
                    // give 1; 8, 11 and 14 give 2; 15 gives 3; any other type keeps 0.
                    if (kindCurves.Val == 6 || kindCurves.Val == 9 || kindCurves.Val == 12)
                        indexKind = 0;
                    else if (kindCurves.Val == 7 || kindCurves.Val == 10 || kindCurves.Val == 13)
                        indexKind = 1;
                    else if (kindCurves.Val == 8 || kindCurves.Val == 11 || kindCurves.Val == 14)
                        indexKind = 2;
                    else if (kindCurves.Val == 15)
                        indexKind = 3;

                    // The unit picks the first table index: temperature 0, RH 1, water content 2,
                    // and any other unit keeps 0.
                    UNITid uid = getUNITid();
                    if (uid == UNITid.Temperature)//table with temp rh wc
                        indexUNIT = 0;
                    else if (uid == UNITid.RH)
                        indexUNIT = 1;
                    else if (uid == UNITid.WaterContent)
                        indexUNIT = 2;
                    d_PartOrientationLastCalc dpolc = (d_PartOrientationLastCalc)dcomp.Results.ListPartOrientationLastCalc[index_PartOrientation.Val];

                    // The table is rebuilt only when it is missing or was built for another index
                    // range, so repeated calls with the same range reuse it.
                    if (dpolc.MinMaxMeanCycles_TRHWC == null || dpolc.indexStart != indexStart || dpolc.indexEnd != indexEnd)
                    {
                        dpolc.calcMaxMeanMinChanges_Vals(indexStart, indexEnd,0);
                    }
                    xx = new double[countValues];
                    for (int i = 0; i < countValues; i++)
                    {
                        // The table's second dimension must hold at least as many entries as there
                        // are curves.
                        xx[i] = dpolc.MinMaxMeanCycles_TRHWC[indexUNIT, i, indexKind];
                    }
                }
            }
            return xx;
        }
        public UNITid getUNITid()
        {
            // A water-content curve with a Unit_WaterContent setting uses that unit. Otherwise an
            // explicit UNITid_ is used. When UNITid_ is -1, the first resolved curve with a unit
            // other than -1 supplies it, and Empty is returned if none does.
            UNITid uid = UNITid.Empty;
            d_Curve dc;
            if (isWaterContent() && Unit_WaterContent != null)
            {
                uid = (UNITid)Unit_WaterContent.Val;
            }
            else
            {
                if (UNITid_.Val == -1)
                {
                    for (int i = 0; i < ListCurveIdentification.Count; i++)
                    {
                        // Once uid is set the remaining curves are skipped, so the first
                        // qualifying curve wins.
                        if (uid == UNITid.Empty)
                        {
                            dc = getCurve(i);
                            if (dc != null)
                            {
                                if (dc.UNITid_.Val != -1)
                                    uid = (UNITid)dc.UNITid_.Val;
                            }
                        }
                    }
                }
                else
                    uid = (UNITid)UNITid_.Val;
            }

            return uid;
        }
        public void getXYvals_Frequency(double CentralValue, double dX, out double[] xx, out double[] yy, int Count)
        {
            // The x-axis curve must already be resolved; the Multiplicate factor is passed on to
            // it.
            d_Curve dc = CurveIdentX.dc;
            dc.getXYvals_Frequency(CentralValue, dX, out xx, out yy, Count, Multiplicate.Val);
        }
        public void setMinMax(bool WC_MassPercent)
        {
            //minX,maxX defined, if x values available (time series, frequency)
            //Val_... not defined, if only one curve statistic will be calcualted
            if (double.IsNaN(MinValX.Val) || double.IsNaN(MaxValX.Val) || double.IsNaN(MinValY.Val) || double.IsNaN(MaxValY.Val))
            {
                // Bounds are computed only while at least one of the four cached bounds is NaN,
                // and once all are set the call does nothing. The values 0 and 10 start each bound
                // and are stored if nothing updates them.
                double Val_min = 0, Val_max = 10;
                double minY = 0, maxY = 10, sumY = 0, Val_sum = 0;
                double Val_mean = double.NaN;
                // Without a graph nothing is stored and the bounds stay NaN, so a later call tries
                // again.
                if (graph == null)
                    return;
                // Each special type rebuilds its derived series from the first curve over all
                // calculated steps and takes the x and y bounds from the resulting arrays. The y
                // array's mean is the one left in Val_mean.
                if (TypeSpecialCurve.Val == (int)Curve_Special_.Curve_Special_DynamicMeanTemp)
                {
                    double[] dx, dy;
                    graph.DynamicMean(12, getCurve(0), Multiplicate.Val, 0, graph.CountStepsCalc.Val, out dx, out dy);//Hours

                    SC_D.getMinMaxMeanArray(dx, 0.0, 10.0, 0.0, ref Val_min, ref Val_max, ref Val_mean);
                    SC_D.getMinMaxMeanArray(dy, 0.0, 10.0, 0.0, ref minY, ref maxY, ref Val_mean);
                }
                else if (TypeSpecialCurve.Val == (int)Curve_Special_.Curve_Special_DailyMeanTemp)
                {
                    double[] dx, dy;
                    graph.DailyMean(getCurve(0), Multiplicate.Val, 0, graph.CountStepsCalc.Val, out dx, out dy);

                    SC_D.getMinMaxMeanArray(dx, 0.0, 10.0, 0.0, ref Val_min, ref Val_max, ref Val_mean);
                    SC_D.getMinMaxMeanArray(dy, 0.0, 10.0, 0.0, ref minY, ref maxY, ref Val_mean);
                }
                else if (TypeSpecialCurve.Val == (int)Curve_Special_.Curve_Special_TempCum)
                {
                    double[] dx, dy;
                    graph.Frequency(false, getCurve(0), Multiplicate.Val, 0, graph.CountStepsCalc.Val, out dx, out dy);

                    SC_D.getMinMaxMeanArray(dx, 0.0, 10.0, 0.0, ref Val_min, ref Val_max, ref Val_mean);
                    SC_D.getMinMaxMeanArray(dy, 0.0, 10.0, 0.0, ref minY, ref maxY, ref Val_mean);
                }
                else if (TypeSpecialCurve.Val == (int)Curve_Special_.Curve_Special_TempFreq)
                {
                    double[] dx, dy;
                    graph.Frequency(true, getCurve(0), Multiplicate.Val, 0, graph.CountStepsCalc.Val, out dx, out dy);

                    SC_D.getMinMaxMeanArray(dx, 0.0, 10.0, 0.0, ref Val_min, ref Val_max, ref Val_mean);
                    SC_D.getMinMaxMeanArray(dy, 0.0, 10.0, 0.0, ref minY, ref maxY, ref Val_mean);
                }
                else if (TypeSpecialCurve.Val == (int)Curve_Special_.Curve_Special_DynamicMeanGlidingTSup)
                {
                    double[] dx, dy;
                    graph.MeanGliding_Operative_Temperature(getCurve(0), Multiplicate.Val, 0, graph.CountStepsCalc.Val, out dx, out dy);

                    SC_D.getMinMaxMeanArray(dx, 0.0, 10.0, 0.0, ref Val_min, ref Val_max, ref Val_mean);
                    SC_D.getMinMaxMeanArray(dy, 0.0, 10.0, 0.0, ref minY, ref maxY, ref Val_mean);
                }
                else if (TypeSpecialCurve.Val == (int)Curve_Special_.Curve_Special_DynamicMonatMeanTSup)
                {
                    double[] dx, dy;
                    graph.MeanMonthly_Operative_Temperature(getCurve(0), Multiplicate.Val, 0, graph.CountStepsCalc.Val, out dx, out dy);

                    // Here the x array's mean goes into sumY, so Val_mean is set only from the y
                    // array.
                    SC_D.getMinMaxMeanArray(dx, 0.0, 10.0, 0.0, ref Val_min, ref Val_max, ref sumY);
                    SC_D.getMinMaxMeanArray(dy, 0.0, 10.0, 0.0, ref minY, ref maxY, ref Val_mean);
                }
                else
                {//other curves available for ValX
                    // For ordinary curves the x range is the x-axis curve's stored min and max.
                    // Without that curve it runs from 0 to the total calculated time, so 100 steps
                    // of 2 give 0 to 200.
                    d_Curve dc = CurveIdentX.dc;
                    if (dc != null)
                    {
                        Val_min = dc.MinVal.Val;
                        Val_max = dc.MaxVal.Val;
                    }
                    else
                    {
                        Val_min = 0;
                        Val_max = graph.CountStepsCalc.Val * graph.TimeStep.Val;
                    }
                    bool first = true;
                    // Type 10 with curve type 15 uses the largest ThawFreezeCycles value as the y
                    // maximum and leaves minY at 0.
                    bool thawFreezeCycles = (TypeSpecialCurve.Val == 10 && kindCurves.Val == 15);
                    // For curve types 2 to 5 with several curves, the y range comes from the
                    // combined series that getXYvals builds, not from the stored bounds of each
                    // curve.
                    bool ignore_MaxMeanMin_OtherForMinandMax = kindCurves.Val > 1 && kindCurves.Val < 6 && ListCurveIdentification.Count > 1;
                    if (ignore_MaxMeanMin_OtherForMinandMax)
                    {
                        // This resolves the curves again and reads steps 0 to CountStepsCalc - 1,
                        // one step fewer than the dynamic range of getXYvals.
                        double[] xx = getXYvals(false, false, 0, graph.CountStepsCalc.Val - 1, 0, WC_MassPercent);
                        SC_D.getMinMaxMeanArray(xx, 0.0, 10.0, 0.0, ref minY, ref maxY, ref Val_mean);
                    }
                    else
                    {
                        double v_min2, v_max2;
                        double mw = 1;
                        for (int i = 0; i < ListCurveIdentification.Count; i++)
                        {
                            dc = getCurve(i);
                            if (dc != null)
                            {
                                //also for WC mass% the values are still kg/m3 
                                if (WC_MassPercent)
                                    mw = 1/dc.MaterialDensity_kg_m3_div100;
                                else
                                    mw = Multiplicate.Val;//normal 
                                // Example: stored bounds 500 and 800 kg/m3 with density 2000 in
                                // mass-percent mode become 25 and 40.
                                v_min2 = dc.MinVal.Val*mw;
                                v_max2 = dc.MaxVal.Val*mw;
                                // The first resolved curve seeds the bounds and later ones only
                                // widen them; ranges 2..8 and 1..5 give 1..8.
                                if (first)
                                {
                                    if (thawFreezeCycles)
                                        maxY = dc.ThawFreezeCycles.Val;
                                    else
                                    {
                                        minY = v_min2;
                                        maxY = v_max2;
                                    }
                                    first = false;
                                }
                                else
                                {
                                    if (thawFreezeCycles)
                                    {
                                        if (maxY < dc.ThawFreezeCycles.Val)
                                        {//kind of sum of warmest and coldest curve
                                            maxY = dc.ThawFreezeCycles.Val;
                                        }
                                    }
                                    else
                                    {
                                        if (minY > v_min2)
                                            minY = v_min2;//minVal has to be added because of waterContent with weight
                                        if (maxY < v_max2)
                                            maxY = v_max2;

                                    }
                                }
                                // The mean is weighted by Weight over the resolved curves, so
                                // means 10 and 20 with weights 1 and 3 give 17.5.
                                sumY += dc.Weight.Val;
                                Val_sum += dc.MeanVal.Val * dc.Weight.Val * mw;//if different units not working
                            }
                        }
                        // With a total weight of 1e-11 or less, the mean is set to 0 instead of
                        // dividing.
                        if (sumY > 0.00000000001)
                            Val_mean = Val_sum / sumY;
                        else
                        {
                            Val_mean = 0;
                        }
                        // For type 10 with o set, the x maximum becomes the component thickness
                        // times 100.
                        if (TypeSpecialCurve.Val == 10)
                        {
                            if (o != null)
                            {
                                d_Component dc_ = (d_Component)o;
                                d_PartOrientationLastCalc dpolc = (d_PartOrientationLastCalc)dc_.Results.ListPartOrientationLastCalc[index_PartOrientation.Val];
                                Val_max = dc_.Results.Thickness_m.Val * 100;
                            }
                        }
                    }
                }
                // All five bounds are written together, which clears the NaN condition checked
                // above.
                MinValY.Val = minY;
                MaxValY.Val = maxY;
                MeanValY.Val = Val_mean;
                MinValX.Val = Val_min;
                MaxValX.Val = Val_max;
            }
        }
        public void sumMonthValues_Curves(int month,out double sumYminus, out double sumYplus, List_Curve lc)
        {
            // Splits the month's values over all curves into a positive and a negative total, so
            // 5, -2 and 3 give plus 8 and minus -2. Zero values go to the negative total without
            // changing it. Every curve must be resolved.
            sumYplus = 0; sumYminus = 0;//have to be added very often, so very accurate, influence of rounding error
            d_Curve dc;
            double d;
            for (int i = 0; i < ListCurveIdentification.Count; i++)
            {
                dc = getCurve(i);
                d = dc.ValuesMonth.dVal(month);
                if (d > 0)
                    sumYplus = sumYplus + d;
                else
                    sumYminus = sumYminus + d;
            }
        }
        /// <summary>
        /// Name is what is shown when no graph is set or the curve was not generated automatically.
        /// </summary>
        public String_N Name = new String_N("", "Name", 150);
        public String_N Legend = new String_N("", "Legend", 100);
        public C_SimpleArrayList Index_Curves_NU = new C_SimpleArrayList(kindSimpleArrayList.Int);
        public Int_N IdentNr_ObjectCreated = new Int_N(-1);
        public Int_N Type_ObjectCreated = new Int_N(-1);
        public Int_N index_PartOrientation = new Int_N(-1);
        public Int_N Index_CurveX_NU = new Int_N(-1);
        public Int_N TypeSpecialCurve = new Int_N(-1);
        public Int_N UNITid_ = new Int_N(-1);
        public Color_N color = new Color_N(Color.Black, "Color");
        public Color_N colorFill = new Color_N(Color.White, "Fill color");
        /// <summary>
        /// Curve type drives most branches: 1 takes the first curve or a masked series, 2 to 5
        /// combine curves per step, 6 to 15 select profile table columns.
        /// </summary>
        public Int_NV kind = new Int_NV("Draw kind", 1, SC_ProgData.indexList_KindLine, null);
        public Int_NV kindCurves = new Int_NV("Curve type", 1, SC_ProgData.indexList_CurveTimeSeriesMeanSum, null);
        public Int_NV Case_IdNr = new Int_NV("Case ID", -1, SC_ProgData.IndexList_Variants, null);
        public Int_NV Zone_IdNr = new Int_NV("Zone ID", -1, SC_ProgData.indexListHeatedZoneGraph, null);
        public Int_NV Component_IdNr = new Int_NV("Component ID", -1, SC_ProgData.indexListComponentGraph, null);
        public Int_NV Object3D_IdNr = new Int_NV("Object 3D ID", -1, SC_ProgData.indexListObjects3DGraph, null);
        public Int_NV HVACSys_IdNr = new Int_NV("HVAC system ID", -1, SC_ProgData.indexListHVACGraph, null);
        public String_NV RadiusCircle = new String_NV("Radius", UNITid.Length, 0.05, 4, 0.01, 50);
        public String_NV Thickness = new String_NV("Thickness", UNITid.Length, 0.05, 4, 0.001, 50);
        public Bool_N MeanOrSum_NotUsed = new Bool_N(false);
        public Bool_N Value_MeanSum_NotUsed = new Bool_N(true);
        public Bool_N SelectedForExport = new Bool_N(false);
        public Bool_N GeneratedAutomatically = new Bool_N(true);
        public Bool_N RightAxis = new Bool_N(false);
        /// <summary>
        /// NaN marks a bound as not yet calculated; setMinMax fills all five bounds when any of the
        /// x or y bounds is NaN.
        /// </summary>
        public Double_N MinValX = new Double_N(double.NaN);
        public Double_N MaxValX = new Double_N(double.NaN);
        public Double_N MinValY = new Double_N(double.NaN);
        public Double_N MaxValY = new Double_N(double.NaN);
        public Double_N MeanValY = new Double_N(double.NaN);
        /// <summary>
        /// Scale factor applied to every value read from result files, and to the stored bounds
        /// outside mass-percent mode.
        /// </summary>
        public Double_N Multiplicate = new Double_N(1);
        /// <summary>
        /// Identifies the x-axis curve; a negative Object_IdNr makes x the time.
        /// </summary>
        public d_Curve_Identification CurveIdentX = new d_Curve_Identification();
        /// <summary>
        /// One entry per y curve. The order matters: getCurve(0) is the main curve, and getCurve(1)
        /// is the mask when DependsOnOtherCurve holds.
        /// </summary>
        public List_Curve_Identification ListCurveIdentification = new List_Curve_Identification();
        /// <summary>
        /// Set by setCurvesGraph and addCurve; null means no curve resolved.
        /// </summary>
        public d_Graph graph = null;
        /// <summary>
        /// Used for derived names and profiles; getXYvalsProfile and setMinMax cast it to
        /// d_Component.
        /// </summary>
        public object o = null;
        public bool isRandbedingung = false;
        public bool isFlux = false;
        public bool isResultWindow = false;
        /// <summary>
        /// When null, getUNITid ignores it and uses the stored or curve unit even for water
        /// content.
        /// </summary>
        public Int_NV Unit_WaterContent = null;
    }
    public class List_CurveDraw : C_BasicArrayList
    {
        /// <summary>
        /// Supplies new d_CurveDraw objects with default settings to the base list.
        /// </summary>
        public override object createObject()
        {
            return new d_CurveDraw();
        }
    }
}
