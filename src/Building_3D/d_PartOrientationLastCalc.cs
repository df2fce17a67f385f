/*
 * Holds the last-variant results of one component orientation and turns them into output. Data
 * flows like this: getObjects reads or writes the fields, getResult hands back unit-converted
 * scalar results, and BeforeEndWUFIplusCalc copies the final temperature, humidity and
 * water-content profiles from the calculation library. endWUFIplusCalc builds diagram pages whose
 * curves are found through the stored start indices. While it does so, addCurveProfile fills
 * indexStartCurvesGridGlobal, which endWUFIplusCalc first resets to -1. calcMaxMeanMinChanges_Vals
 * then uses that index and CountGridData to read grid results from the temporary results file.
 */
using Logo_W;
using BranoRia;
using MelmeLio;
using RS_Filmgraph;
using EvreNia;
using TallaNia;
using RS_Output;
using System.Drawing;
using static BranoRia.SC_D;
using static BranoRia.SC_LS;
using static RS_Output.SC_Output;

namespace Building_3D
{
    /// <summary>
    /// Results of wufi calculations of partition/orientation for final calculated variant
    /// </summary>
    public class d_PartOrientationLastCalc : C_Basic
    {
        /// <summary>
        /// component for which results are defined
        /// </summary>
        public d_Component dc;
        /// <summary>
        /// number
        /// </summary>
        public int nr;
        /// <summary>
        /// name of the component
        /// </summary>
        public String_N Name = new String_N("", "Name", 10000);
        /// <summary>
        /// total area (if more then one polygon)
        /// </summary>
        public Double_N Area = new Double_N();
        /// <summary>
        /// azimuth related to north
        /// </summary>
        public Double_N Azimuth_N_ = new Double_N();
        /// <summary>
        /// inclination to horizontal
        /// </summary>
        public Double_N Inclination = new Double_N();

        /// <summary>
        /// window width (not used)
        /// </summary>
        public Double_N WindowWidth_NotUsed = new Double_N();
        /// <summary>
        /// height above ground (not used)
        /// </summary>
        public Double_N HeightAboveGround_NotUsed = new Double_N();
        /// <summary>
        /// U value (not used)
        /// </summary>
        public Double_N U_NotUsed = new Double_N();
        /// <summary>
        /// frame factor (not used)
        /// </summary>
        public Double_N FrameFactor_NotUsed = new Double_N();

        /// <summary>
        /// shading factors for building
        /// </summary>
        public double[,] ShadingFactors_NU = new double[1, 1];
        /// <summary>
        /// shading factor for diffuse radiation
        /// </summary>
        public Double_N ShadingDiffuse_NU = new Double_N();
        /// <summary>
        /// index of the component in the calculation dll
        /// </summary>
        public Int_N index_dll = new Int_N(-1);
        /// <summary>
        /// orientation
        /// </summary>
        public Int_N orientation = new Int_N();
        /// <summary>
        /// start of results in boundary cond array: id_BoundaryCond index
        /// </summary>
        public Int_N indexStartBoundaryCond = new Int_N();
        /// <summary>
        /// start of radiation results in boundary cond array
        /// </summary>
        public Int_N indexStartBoundaryCondRadiationsNew = new Int_N(-1);
        /// <summary>
        /// index in list of curves for start of grid results
        /// </summary>
        public Int_N indexStartCurvesGrid = new Int_N();
        /// <summary>
        /// index in list of curves for start of frame grid results
        /// </summary>
        public Int_N indexStartCurvesGridFrame = new Int_N();
        /// <summary>
        /// index in list of curves for start of flux results
        /// </summary>
        public Int_N indexStartCurvesFluxes = new Int_N();

        /// <summary>
        /// number of grid result data belonging to this orientation
        /// </summary>
        public Int_N CountGridData = new Int_N();
        /// <summary>
        /// identification numbers of polygons
        /// </summary>
        public C_SimpleArrayList IDPolygons = new C_SimpleArrayList(kindSimpleArrayList.kDouble);
        /// <summary>
        /// results 
        /// </summary>
        public C_SimpleArrayList ResDouble = new C_SimpleArrayList(kindSimpleArrayList.kFloat);
        /// <summary>
        /// Shading factor according to period (index int = NrMonth, index_Halfyear),mean (index 0), min (1), max(2)
        /// </summary>
        public C_SimpleArrayList ResPHShadingsMonthMean_NU = new C_SimpleArrayList(kindSimpleArrayList.kFloat);
        /// <summary>
        /// last profile of temperature
        /// </summary>
        public C_SimpleArrayList LastProfile_T = new C_SimpleArrayList(kindSimpleArrayList.kFloat);
        /// <summary>
        /// last profile of relative humidity
        /// </summary>
        public C_SimpleArrayList LastProfile_RH = new C_SimpleArrayList(kindSimpleArrayList.kFloat);
        /// <summary>
        /// last profile of water content
        /// </summary>
        public C_SimpleArrayList LastProfile_WC = new C_SimpleArrayList(kindSimpleArrayList.kFloat);
        /// <summary>
        /// start of results in id_Curves (index > 0)
        /// </summary>
        public Int_N indexStartCurvesAirFlow = new Int_N();

        /// <summary>
        /// start of results in id_Curve as global data
        /// </summary>
        public Int_N indexStartCurvesGridGlobal = new Int_N();

        /// <summary>
        /// view factors
        /// </summary>
        public C_SimpleArrayList ViewFactors_NOTUSED = new C_SimpleArrayList(kindSimpleArrayList.kFloat);
        /// <summary>
        /// view factos
        /// </summary>
        public List_ViewFactor ListViewFactors_NU = new List_ViewFactor();
        /// <summary>
        /// count (not used)
        /// </summary>
        public Int_N count_NotUsed = new Int_N(1);
        /// <summary>
        /// inner component or between other components/zone (window or opak)?
        /// </summary>
        public Bool_N InnerComponentNU = new Bool_N(false);
        /// <summary>
        /// maximum, mean, minimum and number of cycles of grid results for temperature, rel. humidity and water content
        /// </summary>
        public float[,,] MinMaxMeanCycles_TRHWC = null;
        /// <summary>
        /// first index used in calcMaxMeanMinChanges_Vals
        /// </summary>
        public int indexStart = 0;
        /// <summary>
        /// last index used in calcMaxMeanMinChanges_Vals
        /// </summary>
        public int indexEnd = 0;
        /// <summary>
        /// constructor
        /// </summary>
        public d_PartOrientationLastCalc(d_Component dc)
        {
            // Only the owning component is stored; every other field keeps its initializer value
            // until getObjects or the calculation steps fill it.
            this.dc = dc;
        }

        /// <summary>
        /// get result 
        /// </summary>
        public double getResult(int index)
        {
            // The unit is picked from the index so the stored SI value can be converted: 0–2 are
            // °C, 3/7/11 fractions, 15 mm, 16–21 kg/m², 22 and 26 g/m²h, 23–25 and 27–29 Wh/m²,
            // and any other index stays W/m². For example, index 17 is converted as kg/m², while
            // 30 falls through to W/m².
            UNITid id = UNITid.kWperm2;
            if (index < 3)
                id = UNITid.kTemperatureC;
            else if ((index == 3) || (index == 7) || (index == 11))
                id = UNITid.kPercentFraction;
            else if (index == 15)
                id = UNITid.kMillimeter;
            else if ((index > 15) && (index < 22))
                id = UNITid.kKgperm2;
            else if ((index == 22) || (index == 26))
                id = UNITid.kGperm2h;
            else if (((index > 22) && (index < 26)) || ((index > 26) && (index < 30)))
                id = UNITid.kWhperm2;
            // An index past the stored results returns 0 with no conversion, so the heat-load rows
            // written in getObjects print 0 for results that are absent.
            if (index < ResDouble.CountVal())
            {
                return (ConvertToIPifNecessary(ResDouble.dVal(index), id));
            }
            else
                return (0);
        }
        //after auxelem has been exchanged, make new casting
        public void ObjExchanged()
        {
            // Registered as procObjectHasBeenExchanged in the default branch of getObjects, so an
            // exchanged object is cast back into the two-dimensional shading array.
            ShadingFactors_NU = (double[,])NewObjectExchanged;
        }
        //_----------------------------------------------------------------------------------------
        /// <summary>
        /// Reads or writes model to or from binary stream
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // Each mode takes its own branch: named tagged output for top/bottom results and
            // writing, three text-row formats for heat-load tables, and positional binary
            // streaming for everything else.
            if ((NumGetObjects == Num_GetObjects.kCalc_TopBottom_Results) || (NumGetObjects == Num_GetObjects.kWrite))
            {
                // Each value is paired with the tag it is written under; IDPolygons also carries
                // the tag for its single entries.
                getObjects(Area, "Area", Azimuth_N_, "AzimuthNorth", Inclination, "Inclination",
                    orientation, "Orientation", index_dll, "Index_dll",
                    indexStartBoundaryCond, "indexStartBoundaryCond", indexStartBoundaryCondRadiationsNew, "indexStartRadiations",
                    indexStartCurvesGrid, "indexStartCurvesGrid", indexStartCurvesGridFrame, "indexStartCurvesFrame", indexStartCurvesFluxes, "indexStartCurvesFluxes",
                    CountGridData, "CountGridData", indexStartCurvesAirFlow, "indexStartCurvesAirFlow", indexStartCurvesGridGlobal, "indexStartCurvesGridGlobal",
                    InnerComponentNU, "InnerComponent", IDPolygons, "IdentNrPolygons", "IdentNr");
                // Profiles and the results list are only included when coLoad is set, so without
                // it these lists are neither written nor read in this mode.
                if (coLoad)
                    getObjects(LastProfile_T, "LastProfile_T", "Value", LastProfile_RH, "LastProfile_RH", "Value", LastProfile_WC, "LastProfile_WC", "Value",
                        ResDouble, "Results_1", "Result");
            }
            else if (NumGetObjects == Num_GetObjects.kWriteHeatLoadResults)
            {
                // A heat-load row is the orientation label followed by results 15 through 21, each
                // formatted with up to two decimals.
                getObjects(getName_());

                for (int i = 15; i < 22; i++)
                    getObjects(getResult(i).ToString("#0.##"));
            }
            else if (NumGetObjects == Num_GetObjects.kWriteHeatLoadResultsU)
            {
                getObjects(getName_());
                // Writes results 22–25, the g/m²h and Wh/m² group, with at most one decimal.
                for (int i = 22; i < 26; i++)
                    getObjects(getResult(i).ToString("#0.#"));
            }
            else if (NumGetObjects == Num_GetObjects.kWriteHeatLoadResultsH)
            {
                getObjects(getName_());
                // Writes results 26–29, the second g/m²h and Wh/m² group, in the same one-decimal
                // format.
                for (int i = 26; i < 30; i++)
                    getObjects(getResult(i).ToString("#0.#"));
            }
            else
            {
                // The callback must be set before streaming so that an exchanged ShadingFactors_NU
                // can be recast. The argument order below is the binary layout: it includes the
                // unused fields and a C_BasicArrayList_Fictiv instance in a fixed slot, so
                // reordering or removing any entry shifts everything read after it.
                procObjectHasBeenExchanged = new Procedure_NoParams(ObjExchanged);
                getObjects(Area, Azimuth_N_, Inclination,
                index_dll, orientation, indexStartBoundaryCond, indexStartCurvesGrid,
                indexStartCurvesFluxes, CountGridData, IDPolygons, ResDouble, LastProfile_T,
                LastProfile_RH, LastProfile_WC, indexStartCurvesAirFlow, ViewFactors_NOTUSED, indexStartCurvesGridGlobal, count_NotUsed,
                WindowWidth_NotUsed, HeightAboveGround_NotUsed, U_NotUsed,
                FrameFactor_NotUsed, InnerComponentNU, 
                ListViewFactors_NU, ShadingFactors_NU, ShadingDiffuse_NU, new C_BasicArrayList_Fictiv((int)Type_BasicArrayList.kArray_Dim2,
                (int)kindBasic.kIDPolygon, (int)kindSimpleArrayList.kDouble, (int)Type_BasicArrayList.kList_Num, (int)kindBasic.kShort),
                indexStartBoundaryCondRadiationsNew, ResPHShadingsMonthMean_NU, indexStartCurvesGridFrame);
            }
        }
        /// <summary>
        /// Assigns all values of basic to this
        /// </summary>
        public override void Assign(object oe, Num_GetObjects Assign_)
        {
        }
        /// <summary>
        /// Builds a label such as the orientation/inclination name followed by " (A180.3°, 12.5
        /// m²)". The azimuth is rounded to one decimal, and the area is converted and shown with up
        /// to two decimals plus its unit.
        /// </summary>
        public string getName_()
        {
            return (SC_ProgData.Name_Orientation_Inclination(orientation.Val, SC_ProgData.indexListOrientationShort, Inclination.Val) + " (A" +
                Azimuth_N_.Val.ToString("#0.#") + "°, " +
            ConvertToIPifNecessary(Area.Val, UNITid.kMeter2).ToString("#0.##") + " " + sUnit(UNITid.kMeter2) + ")");
        }
        /// <summary>
        /// add specified curves in Diagram for building
        /// </summary>
        private void AddCurves(d_CurveDraw dcd, int di, int indexD, int indexG)
        {
            // ListCurves holds three curves per grid element, starting at indexStartCurvesGrid: di
            // 0, 1 and 2 select the temperature, humidity and water-content member, as
            // endWUFIplusCalc uses it. With start 100, di 1 and elements 2–4, the curves taken are
            // 107, 110 and 113.
            int ic = indexStartCurvesGrid.Val + di + indexD*3;
            for (int ig = indexD; ig <= indexG; ig++)
            {
                dcd.addCurve((d_Curve)dc.Results.Graph.ListCurves[ic]);
                ic += 3;
            }
        }
        /// <summary>
        /// Stores the last profiles of temperature, rel. humidity and water content of the calculation.
        /// </summary>
        public void BeforeEndWUFIplusCalc(d_Component dc)
        {
            // The lists are cleared first so they always hold only the latest run; a non-opaque
            // component leaves all three empty.
            LastProfile_T.List.Clear();
            LastProfile_RH.List.Clear();
            LastProfile_WC.List.Clear();
            if (dc.is_Opaque())
            {
                // The loop bound is inclusive, so CountVal()+1 values are read per quantity, for
                // example 51 for 50 grid entries. The third argument 0, 1 or 2 selects
                // temperature, humidity or water content, matching the list it is added to.
                for (int i = 0, ic = dc.Results.GridXLeft.CountVal(); i <= ic; i++)
                {
                    LastProfile_T.Add(SC_WUFIplus.getComponent_Result_dll_(SC_WUFIplus.idVar, index_dll.Val, 0, i));
                    LastProfile_RH.Add(SC_WUFIplus.getComponent_Result_dll_(SC_WUFIplus.idVar, index_dll.Val, 1, i));
                    LastProfile_WC.Add(SC_WUFIplus.getComponent_Result_dll_(SC_WUFIplus.idVar, index_dll.Val, 2, i));
                }
            }
        }

        /// <summary>
        /// calc mean, max, min and number of changes (min - or max value) of grid results from file
        /// </summary>
        public void calcMaxMeanMinChanges_Vals(int indexStart, int indexEnd, float ChangeValue)
        {
            float newVal;
            int ib = 4; // float
            // Number of grid elements handled, CountGridData−1, which is the same range that
            // AddCurves covers when it runs from 0 to CountGridData−2.
            int ic = CountGridData.Val - 1;
            long ipos;
            float[] previousVal = new float[ic];
            // The last dimension holds maximum (0), running sum and later mean (1), minimum (2)
            // and crossing count (3), for each quantity and element.
            MinMaxMeanCycles_TRHWC = new float[3, ic, 4];
            for (int i1 = 0; i1 < 3; i1++)
            {
                for (int i2 = 0; i2 < ic; i2++)
                {
                    // Max starts at float.MinValue and min at float.MaxValue, so the first value
                    // read replaces both.
                    MinMaxMeanCycles_TRHWC[i1, i2, 0] = float.MinValue;
                    MinMaxMeanCycles_TRHWC[i1, i2, 1] = 0f;
                    MinMaxMeanCycles_TRHWC[i1, i2, 2] = float.MaxValue;
                    MinMaxMeanCycles_TRHWC[i1, i2, 3] = 0;
                }
            }
            for (int icurve = indexStart; icurve <= indexEnd; icurve++)
            {
                // The temporary file is a run of 4-byte floats grouped into records of
                // CountCurvesTmpFileResult values each, and this orientation's block starts at
                // indexStartCurvesGridGlobal within each record. Example: start 40, 200 values per
                // record, icurve 3 gives (40+600)·4 = byte 2560. The long cast keeps the product
                // from overflowing int.
                ipos = (indexStartCurvesGridGlobal.Val + (long)icurve * SC_ProgData.VariantAct.CountCurvesTmpFileResult.Val) * ib;
                SC_WUFIplus.TmpResultsFileStream.Seek(ipos, System.IO.SeekOrigin.Begin);
                // Inside a block the values come per grid element as a triplet (temperature,
                // humidity, water content), the same stride of 3 used by AddCurves, so these loops
                // must keep this nesting order.
                for (int i2 = 0; i2 < ic; i2++)
                {
                    for (int i1 = 0; i1 < 3; i1++)
                    {
                        newVal = SC_WUFIplus.TmpResultsBReader.ReadSingle();
                        if (newVal > MinMaxMeanCycles_TRHWC[i1, i2, 0])
                            MinMaxMeanCycles_TRHWC[i1, i2, 0] = newVal;
                        MinMaxMeanCycles_TRHWC[i1, i2, 1] += newVal;
                        if (newVal < MinMaxMeanCycles_TRHWC[i1, i2, 2])
                            MinMaxMeanCycles_TRHWC[i1, i2, 2] = newVal;
                        // Crossings are counted only for the first quantity, and only on a strict
                        // change of side around ChangeValue. A value equal to ChangeValue counts
                        // for neither side and still becomes previousVal, so with ChangeValue 0
                        // the sequence 1 → 0 → −1 adds no crossing.
                        if (i1 == 0)
                        {
                            // The first record only seeds previousVal, since there is no earlier
                            // value to compare against.
                            if (icurve > indexStart)
                            {
                                if (((previousVal[i2] > ChangeValue) && (newVal < ChangeValue)) ||
                                    ((previousVal[i2] < ChangeValue) && (newVal > ChangeValue)))
                                    MinMaxMeanCycles_TRHWC[i1, i2, 3]++;
                            }
                            previousVal[i2] = newVal;
                        }
                    }
                }
            }
            // The sums are divided by the number of records read, for example 100 for indexStart 0
            // and indexEnd 99. The range is then stored in the fields for later use.
            for (int i2 = 0; i2 < ic; i2++)
            {
                for (int i1 = 0; i1 < 3; i1++)
                    MinMaxMeanCycles_TRHWC[i1, i2, 1] /= (indexEnd - indexStart + 1);
            }
            this.indexStart = indexStart;
            this.indexEnd = indexEnd;
        }

        /// <summary>
        /// calc diagrams for wufi results for every orientation
        /// </summary>
        public void endWUFIplusCalc(d_Graph graph, List_Layer ListLayers, bool AllResultsExported,
            d_Component dc, int index_PartOrient)
        {
            // link of result curves and parameter after calculation process:
            indexStartCurvesGridGlobal.Val = -1;

            // Openings get no pages, but the -1 reset above still happens for them, so
            // indexStartCurvesGridGlobal stays -1.
            if (dc.is_Opening())
                return;
            // With no layer list, only radiation, shading and gains pages are built. The
            // boundary-condition block is read as total incident at +0, gains at +1, geometric
            // shading at +2, total shading at +3 and solar protection at +4.
            if (ListLayers == null)
            {
                d_Page dp = graph.NewPage("Solar radiation / Shading", dc.IdentNr.Val, 3, index_PartOrient);
                d_Diagram dd = graph.makeDiagram("Solar radiation", 1, UNITid.kWperm2, UNITid.kUserdefined, "Solar radiation",
                    3, dc.IdentNr.Val, index_PartOrient);
                dp.AddDiagram(dd);
                // The split into direct, diffuse and reflected radiation is only drawn when a
                // positive start index was assigned; its default is -1.
                if (indexStartBoundaryCondRadiationsNew.Val > 0)
                {
                    dd.AddCurvedraw(1, "Direct solar radiation", "direct", Color.Red, -1, indexStartBoundaryCondRadiationsNew.Val).isRandbedingung = true;
                    dd.AddCurvedraw(1, "Diffuse solar radiation", "diffuse", Color.Salmon, -1, indexStartBoundaryCondRadiationsNew.Val + 1).isRandbedingung = true;
                    dd.AddCurvedraw(1, "Reflected solar radiation", "reflected", Color.LightGreen, -1, indexStartBoundaryCondRadiationsNew.Val + 2).isRandbedingung = true;
                }
                dd.AddCurvedraw(1, "Total solar radiation incident", "total incident", Color.Black, -1, indexStartBoundaryCond.Val).isRandbedingung = true;

                dd = graph.makeDiagram("Shading", 2, UNITid.kDimensionless, UNITid.kUserdefined, "Shading factor",
                    3, dc.IdentNr.Val, index_PartOrient);
                dp.AddDiagram(dd);
                dd.AddCurvedraw(1, "Geometrical shading", "geometrical (direct solar radiation)", Color.Blue, -1, indexStartBoundaryCond.Val + 2).isResultWindow = true;
                // The solar-protection curve, at offset +4, is only added when the component has a
                // solar protection object.
                if (dc.SolarProtection != null)
                {
                    dd.AddCurvedraw(1, "Solar protection/shading", "solar protection/shading", Color.DarkGray, -1, indexStartBoundaryCond.Val + 4).isResultWindow = true;
                }
                dd.AddCurvedraw(1, "Total shading", "total)", Color.Black, -1, indexStartBoundaryCond.Val + 3).isResultWindow = true;

                dp = graph.NewPage("Solar gains", dc.IdentNr.Val, 3, index_PartOrient);
                dd = graph.makeDiagram("Solar gains", -1, UNITid.kKWh, UNITid.kUserdefined, "Solar gains", 3, dc.IdentNr.Val, index_PartOrient);
                dp.AddDiagram(dd);
                dd.AddCurvedraw(1, "Solar gains", "solar gains", Color.Red, -1, indexStartBoundaryCond.Val + 1).isResultWindow = true;
            }
            else
            {
                // With layers and full export, the boundary-condition block is read with a
                // different layout: total radiation at +0 and rain at +1.
                if (AllResultsExported)
                {
                    d_Page dp;
                    d_Diagram dd;
                    dp = graph.NewPage("Boundary cond. (rain, solar radiation)", dc.IdentNr.Val, 3, index_PartOrient);
                    dd = graph.makeDiagram("Rain", 1, UNITid.kMmperh, UNITid.kUserdefined, "Rain",
                        3, dc.IdentNr.Val, index_PartOrient);
                    dp.AddDiagram(dd);
                    dd.AddCurvedraw(1, "Rain", "rain", Color.Black, -1, indexStartBoundaryCond.Val + 1).isRandbedingung = true;
                    dd = graph.makeDiagram("Solar radiation", 2, UNITid.kWperm2, UNITid.kUserdefined, "Solar radiation",
                        3, dc.IdentNr.Val, index_PartOrient);
                    dp.AddDiagram(dd);
                    if (indexStartBoundaryCondRadiationsNew.Val > 0)
                    {
                        dd.AddCurvedraw(1, "Direct solar radiation", "direct", Color.Red, -1, indexStartBoundaryCondRadiationsNew.Val).isRandbedingung = true;
                        dd.AddCurvedraw(1, "Diffuse solar radiation", "diffuse", Color.Salmon, -1, indexStartBoundaryCondRadiationsNew.Val + 1).isRandbedingung = true;
                        dd.AddCurvedraw(1, "Reflected solar radiation", "reflected", Color.LightGreen, -1, indexStartBoundaryCondRadiationsNew.Val + 2).isRandbedingung = true;
                    }
                    dd.AddCurvedraw(1, "Total solar radiation incident", "total incident", Color.Black, -1, indexStartBoundaryCond.Val).isRandbedingung = true;

                    string ss = "", ss2 = "";
                    d_CurveDraw dcd;
                    int ib, ib2;
                    int kindCurves = 1;
                    int nrSpecialDiagram = 10;
                    UNITid id;

                    // it is passed to AddCurves as di, so 0, 1 and 2 pick the temperature,
                    // humidity and water-content member of each triplet. It also picks the
                    // kindCurves code and nrSpecialDiagram, the offset in each layer's ResDouble
                    // where min, max and mean sit at +0, +1 and +2.
                    for (int it = 0; it < 3; it++)
                    {
                        if (it == 0)
                        {
                            ss = "Mean layer temperature";
                            ss2 = "Mean temperature";
                            id = UNITid.kDegreeC;
                            kindCurves = 2;
                            nrSpecialDiagram = 10;
                        }
                        else if (it == 1)
                        {
                            ss = "Mean layer rel. humidity";
                            ss2 = "Mean rel. humidity";
                            id = UNITid.kPercent;
                            kindCurves = 3;
                            nrSpecialDiagram = 13;
                        }
                        else
                        {
                            ss = "Mean layer water content";
                            ss2 = "Mean water content";
                            id = UNITid.kKgm3;
                            kindCurves = 5;
                            nrSpecialDiagram = 16;
                        }
                        ib = 0;
                        dp = graph.NewPage(ss, dc.IdentNr.Val, 3, index_PartOrient);
                        dd = graph.makeDiagram(ss2, 0, id, UNITid.kUserdefined, ss2, 3, dc.IdentNr.Val, index_PartOrient);
                        ss2 = tr(ss2) + sNotTranslate;
                        dp.AddDiagram(dd);
                        // Each layer takes the grid elements from ib up to its lastIndexEl, and
                        // the next layer starts right after. For example, lastIndexEl values 9 and
                        // 24 give elements 0–9 and 10–24, so layers must be ordered along the
                        // grid.
                        foreach (d_Layer dl in ListLayers)
                        {
                            ib2 = dl.lastIndexEl.Val;
                            dcd = dd.AddCurvedraw(1, ss2 + ": " + dl.name.s, dl.name.s, dl.color_.Val, -1);
                            dcd.kindCurves.Val = kindCurves;
                            AddCurves(dcd, it, ib, ib2);
                            ib = ib2 + 1;
                            dcd.kindCurves.Change_ValidListNumbers(1, kindCurves);
                            dcd.MinValY.Val = dl.ResDouble.dVal(nrSpecialDiagram);
                            dcd.MaxValY.Val = dl.ResDouble.dVal(nrSpecialDiagram + 1);
                            dcd.MeanValY.Val = dl.ResDouble.dVal(nrSpecialDiagram + 2);
                            dcd.MinValX.Val = 0;
                            // The X range covers the whole calculated period, computed as the
                            // number of steps times the time step.
                            dcd.MaxValX.Val = graph.CountStepsCalc.Val * graph.TimeStep.Val;
                        }
                    }
                    // total water content
                    ss2 = "Total water content";
                    ss = ss2;
                    dp = graph.NewPage(ss, dc.IdentNr.Val, 3, index_PartOrient);
                    dd = graph.makeDiagram(ss, 10, UNITid.kKgperm2, UNITid.kUserdefined, ss2, 3, dc.IdentNr.Val, index_PartOrient);
                    dp.AddDiagram(dd);
                    dcd = dd.AddCurvedraw(1, ss, "total", Color.Black, -1);
                    // The total water content uses the water-content member (di 2) of every grid
                    // element. Its min, max and mean come from the component's results at 30, 31
                    // and 32.
                    AddCurves(dcd, 2, 0, CountGridData.Val - 2);
                    dcd.UNITid_.Val = (int)UNITid.kKgperm2;
                    dcd.kindCurves.Val = 4;
                    dcd.kindCurves.Change_ValidListNumbers(1, dcd.kindCurves.Val);
                    dcd.MinValY.Val = ResDouble.dVal(30);
                    dcd.MaxValY.Val = ResDouble.dVal(31);
                    dcd.MeanValY.Val = ResDouble.dVal(32);
                    dcd.MinValX.Val = 0;
                    dcd.MaxValX.Val = graph.CountStepsCalc.Val * graph.TimeStep.Val;

                    // heat/moisture flux:
                    ss2 = "Heat flux";
                    dp = graph.NewPage("Heat/Moisture fluxes on surfaces", dc.IdentNr.Val, 3, index_PartOrient);
                    dd = dp.AddDiagram(graph.makeDiagram(ss2, 1, UNITid.kWperm2, UNITid.kUserdefined, ss2, 3, dc.IdentNr.Val, index_PartOrient));
                    // Flux curves start at indexStartCurvesFluxes with outer heat at +0 and outer
                    // moisture at +1, followed by two curves per layer, so the inner surface is at
                    // +2·layers. With 3 layers and a start of 500, inner heat is 506 and inner
                    // moisture is 507.
                    dcd = dd.AddCurvedraw(1, "Heat flux convective, inner surface", "convective, inner surface", Color.Red, -1, indexStartCurvesFluxes.Val + ListLayers.Count * 2);
                    dcd.isFlux = true;
                    dcd = dd.AddCurvedraw(1, "Solar radiation absorbed, inner surface", "solar radiation, inner surface", Color.LightSalmon, -1, indexStartBoundaryCond.Val + 2);
                    dcd.isFlux = true;
                    dcd = dd.AddCurvedraw(1, "Radiant source, inner surface", "radiant source, inner surface", Color.Yellow, -1, indexStartBoundaryCond.Val + 3);
                    dcd.isFlux = true;
                    dcd = dd.AddCurvedraw(1, "Longwave exchange with partitions, inner surface", "longwave exchange, inner surface", Color.LightPink, -1, indexStartBoundaryCond.Val + 4);
                    dcd.isFlux = true;
                    dcd = dd.AddCurvedraw(1, "Heat flux convective, external surface", "convective extern surface", Color.Blue, -1, indexStartCurvesFluxes.Val);
                    dcd.isFlux = true;
                    // The extra outer-surface curves depend on the component kind: inner
                    // partitions and components to heated zones use offsets +5 to +7,
                    // direct-to-outer-air components use +5 and +6, and other kinds add none.
                    if (dc.is_InnerPartition() || dc.is_ToHeatedZone())
                    {
                        dcd = dd.AddCurvedraw(1, "Solar radiation absorbed, outer surface", "solar radiation, outer surface", Color.Cyan, -1, indexStartBoundaryCond.Val + 5);
                        dcd.isFlux = true;
                        dcd = dd.AddCurvedraw(1, "Radiant source, outer surface", "radiant source, outer surface", Color.Green, -1, indexStartBoundaryCond.Val + 6);
                        dcd.isFlux = true;
                        dcd = dd.AddCurvedraw(1, "Longwave exchange with partitions, outer surface", "longwave exchange, outer surface", Color.LightBlue, -1, indexStartBoundaryCond.Val + 7);
                        dcd.isFlux = true;
                    }
                    else if (dc.is_DirectToOuterAir())
                    {
                        dcd = dd.AddCurvedraw(1, "Solar radiation absorbed, extern surface", "solar radiation, extern surface", Color.Cyan, -1, indexStartBoundaryCond.Val + 5);
                        dcd.isFlux = true;
                        dcd = dd.AddCurvedraw(1, "Longwave exchange, extern surface", "longwave radiation, extern surface", Color.LightBlue, -1, indexStartBoundaryCond.Val + 6);
                        dcd.isFlux = true;

                    }
                    ss2 = "Moisture flux";
                    dd = dp.AddDiagram(graph.makeDiagram(ss2, 2, UNITid.kKgperm2h, UNITid.kUserdefined, ss2, 3, dc.IdentNr.Val, index_PartOrient));
                    dcd = dd.AddCurvedraw(1, "Moisture flux (outer)", "external surface", Color.Red, -1, indexStartCurvesFluxes.Val + 1);
                    dcd.isFlux = true;
                    dcd = dd.AddCurvedraw(1, "Moisture flux (inner)", "inner surface", Color.Blue, -1, indexStartCurvesFluxes.Val + ListLayers.Count * 2 + 1);
                    dcd.isFlux = true;

                    // profiles with max, mean and min values
                    ss2 = "Max.-/Mean.-/Min.-Values/Profiles";
                    // This page holds four profile diagrams plotted against thickness.
                    // addCurveProfile draws one curve per quantity member with kindCurves 6–15,
                    // and setMinMaxProfile stacks them by slot 1–4.
                    dp = graph.NewPage(ss2, dc.IdentNr.Val, 3, index_PartOrient);
                    dd = dp.AddDiagram(graph.makeDiagram("Max.-/Mean.-/Min.-Temperature", 10, UNITid.kDegreeC, UNITid.kCentimeter,
                        "Temperature", 3, dc.IdentNr.Val, index_PartOrient));
                    dd.NrSpecialDiagram.Val = 10;
                    addCurveProfile("Max. temperature (profile)", "maximal", Color.DarkRed, dd, 0, 6);
                    addCurveProfile("Mean. temperature (profile)", "mean", Color.Red, dd, 0, 7);
                    addCurveProfile("Min. temperature (profile)", "minimal", Color.Coral, dd, 0, 8);
                    setMinMaxProfile(dd, dc.Construction.Thickness_m.Value, 1, UNITid.kDegreeC);
                    dd = dp.AddDiagram(graph.makeDiagram("Max.-/Mean.-/Min.-Rel. humidity", 10, UNITid.kPercent,
                        UNITid.kCentimeter, "Rel. humidity", 3, dc.IdentNr.Val, index_PartOrient));
                    dd.NrSpecialDiagram.Val = 10;
                    addCurveProfile("Max. rel. humidity (profile)", "maximal", Color.DarkBlue, dd, 1, 9);
                    addCurveProfile("Mean. rel. humidity (profile)", "mean", Color.Blue, dd, 1, 10);
                    addCurveProfile("Min. rel. humidity (profile)", "minimal", Color.Cyan, dd, 1, 11);
                    setMinMaxProfile(dd, dc.Construction.Thickness_m.Value, 2, UNITid.kPercent);
                    dd = dp.AddDiagram(graph.makeDiagram("Max.-/Mean.-/Min.-Water content", 10, UNITid.kKgm3,
                        UNITid.kCentimeter, "Water content", 3, dc.IdentNr.Val, index_PartOrient));
                    dd.NrSpecialDiagram.Val = 10;
                    addCurveProfile("Max. water content (profile)", "maximal", Color.DarkBlue, dd, 2, 12);
                    addCurveProfile("Mean. water content (profile)", "mean", Color.Blue, dd, 2, 13);
                    addCurveProfile("Min. water content (profile)", "minimal", Color.Cyan, dd, 2, 14);
                    setMinMaxProfile(dd, dc.Construction.Thickness_m.Value, 3, UNITid.kKgm3);
                    dd = dp.AddDiagram(graph.makeDiagram("Freeze/Thaw cycles", 10, UNITid.kDimensionless,
                UNITid.kCentimeter, "Freeze/Thaw cycles", 3, dc.IdentNr.Val, index_PartOrient));
                    dd.NrSpecialDiagram.Val = 10;
                    // The freeze/thaw curve is built from the temperature member of the grid
                    // curves (di 0), with kindCurves 15.
                    addCurveProfile("Freeze/Thaw cycles", "", Color.DarkBlue, dd, 0, 15);
                    setMinMaxProfile(dd, dc.Construction.Thickness_m.Value, 4, UNITid.kDimensionless);
                }
                // Monitor positions get a page only when the component has at least one.
                if (dc.ListMonPos.Count > 0)
                {
                    d_Page dp = graph.NewPage("Monitorpositions", dc.IdentNr.Val, 3, index_PartOrient);
                    d_Diagram ddT = dp.AddDiagram(graph.makeDiagram("Temperature", 1, UNITid.kDegreeC, UNITid.kUserdefined,
                        "Temperature", 3, dc.IdentNr.Val, index_PartOrient));
                    d_Diagram ddR = dp.AddDiagram(graph.makeDiagram("Rel. humidity", 1, UNITid.kPercent, UNITid.kUserdefined,
                "Rel. humidity", 3, dc.IdentNr.Val, index_PartOrient));
                    d_Diagram ddW = dp.AddDiagram(graph.makeDiagram("Water content", 2, UNITid.kKgm3, UNITid.kUserdefined,
                "Water content", 3, dc.IdentNr.Val, index_PartOrient));
                    double dheight = 7.0;
                    // The three diagrams are 7 high, with a gap of 0.6 between them, which gives
                    // tops of 0.8, 8.4 and 16.0.
                    ddR.Height.Val = ddT.Height.Val = ddW.Height.Val = dheight;
                    ddT.Top.Val = 0.8;
                    ddR.Top.Val = ddT.Top.Val + dheight + 0.6;
                    ddW.Top.Val = ddR.Top.Val + dheight + 0.6;
                    // Without full export, monitor curves follow one another in triplets from
                    // indexStartCurvesGrid. With full export, they start at the element's global
                    // grid index, counted from 1, times 3; for example, start 100 and
                    // IndexGridGlob 5 give curves 112, 113 and 114.
                    int ist = indexStartCurvesGrid.Val;
                    string sname;
                    for (int i = 0; i < dc.ListMonPos.Count; i++)
                    {
                        d_Component_MonPos dcm = (d_Component_MonPos)dc.ListMonPos[i];
                        if (AllResultsExported)
                        {
                            ist = indexStartCurvesGrid.Val + (dcm.IndexGridGlob.Val - 1) * 3;
                        }
                        sname = tr("MP") + " " + (i + 1) + ": " + dcm.name.s;
                        ddT.AddCurvedraw(1, null, sname, dcm.color.Val,
                           -1, ist++);
                        ddR.AddCurvedraw(1, null, sname, dcm.color.Val,
                            -1, ist++);
                        ddW.AddCurvedraw(1, null, sname, dcm.color.Val,
                             -1, ist++);
                    }
                }
            }
        }
        private void addCurveProfile(string sname, string slegend, Color color, d_Diagram dd, int di,
                int kindCurves)
        {
            // Adds one curve draw that spans the chosen quantity member across all CountGridData−1
            // grid elements and marks it as special curve type 10.
            d_CurveDraw dcd = dd.AddCurvedraw(1, sname, slegend, color, -1);
            AddCurves(dcd, di, 0, CountGridData.Val - 2);
            dcd.kindCurves.Val = kindCurves;
            dcd.kindCurves.Change_ValidListNumbers(kindCurves);
            dcd.TypeSpecialCurve.Val = 10;
            // The count includes the curve just added, so only the second curve in a diagram gets
            // the 0.12 line thickness.
            if (dd.ListCurveDraw.Count == 2)
                dcd.Thickness.setValue_SI(0.12);
            // Only the first profile curve added after the reset in endWUFIplusCalc sets the
            // global start, taken from its temp-file index; later calls leave it as it is. The
            // local dc here is a curve and hides the component field of the same name.
            if (indexStartCurvesGridGlobal.Val < 0)
            {
                if (dcd.ListCurveIdentification.Count > 0)
                {
                    d_Curve dc = (d_Curve)dcd.getCurve(0);
                    indexStartCurvesGridGlobal.Val = dc.indexTmpFileResults.Val;
                }
            }

        }
        private void setMinMaxProfile(d_Diagram dd, double thickness_m, int NrOnPage, UNITid ui)
        {
            //main vals
            dd.getMinMax_Y(out double minYMainVal, out double maxYMainVal, out double meanY, out double meanY2);
            // The thickness is turned from metres into centimetres before any IP conversion, so
            // 0.3 m gives 30 and the X axis runs from 0 to 30 in steps of 7.5.
            double dthick = ConvertToIPifNecessary(thickness_m * 100.0, UNITid.kCentimeter);
            // The Y axis is rounded from the data range of the curves already added to this
            // diagram, so setMinMaxProfile has to run after addCurveProfile.
            Calc_Min_Max_dXY(minYMainVal, maxYMainVal, 4, ui, false, out double minY,
    out double maxY, out double dY);
            dd.SetAxisSpecial(0, dthick, dthick / 4, minY, maxY, dY);
            dd.DescrBottom.s = "Thickness";
            dd.DisplayDescrTime.Val = false;
            // Slots 1–3 sit at tops 0.5, 6.5 and 12.5, are 5.5 high, and hide their bottom
            // description and X labels. Only slot 4, at 18.5 with height 5, shows the thickness
            // axis labels.
            if (NrOnPage == 1)
            {
                dd.Top.setValue_SI(0.5);
                dd.Height.setValue_SI(5.5);
                dd.DisplayDescrBottom.Val = false;
                dd.DisplayLabelsX.Val = false;
            }
            else if (NrOnPage == 2)
            {
                dd.Top.setValue_SI(6.5);
                dd.Height.setValue_SI(5.5);
                dd.DisplayDescrBottom.Val = false;
                dd.DisplayLabelsX.Val = false;
            }
            else if (NrOnPage == 3)
            {
                dd.Top.setValue_SI(12.5);
                dd.Height.setValue_SI(5.5);
                dd.DisplayDescrBottom.Val = false;
                dd.DisplayLabelsX.Val = false;
            }
            else if (NrOnPage == 4)
            {
                dd.Top.setValue_SI(18.5);
                dd.Height.setValue_SI(5);
            }
        }
    }
}
