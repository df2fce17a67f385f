/*
 * Describes the parts of a building component that share one orientation, and turns their
 * simulation results into report pages. d_PartOrientation holds each part's geometry (area,
 * azimuth, inclination, window width) and start indexes into a flat list of result curves, and
 * builds pages, diagrams and curves from those indexes. endWUFIplusCalc resets
 * indexStartCurvesGridGlobal to -1, and the first profile curve that addCurveProfile builds then
 * sets it again. d_PartOrientationLast reads float blocks for each time step from the shared
 * temporary results stream in SC_WUFIplus and computes max, mean, min and crossing counts for each
 * grid element. The two list classes create empty instances of these records.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using OpenTK;
using BranoRia;
using RS_Output;

namespace Building_3D
{
    /// <summary>
    /// One orientation group of a component: its geometry, unit-aware display names, and the
    /// result-curve offsets used to build report pages.
    /// </summary>
    public class d_PartOrientation : C_Basic
    {
        public double_b Area = new double_b(0);
        public double_b Azimuth_N_ = new double_b(0);
        public double_b Inclination = new double_b(0);
        /// <summary>
        /// Numbering prefix shown by getName_; no getObjects mode includes it.
        /// </summary>
        public int nr;
        /// <summary>
        /// Defaults to 1, so getName_PH shows a width unless it is set to 0 or below 1e-6.
        /// </summary>
        public double_b WindowWidth = new double_b(1d);
        public double_b HeightAboveGround = new double_b(0d);
        public double_b U = new double_b(0d);
        public double_b FrameFactor = new double_b(0d);
        /// <summary>
        /// Start offsets into the graph's curve list; each is added to a relative position when a
        /// curve is bound.
        /// </summary>
        public int_b index_dll = new int_b(0);
        public int_b orientation = new int_b(0);
        public int_b indexStartBoundaryCond = new int_b(0);
        /// <summary>
        /// Grid results come as interleaved triples per grid element, so element k of quantity d is
        /// at this start + d + 3k.
        /// </summary>
        public int_b indexStartCurvesGrid = new int_b(0);
        public int_b indexStartCurvesFluxes = new int_b(0);
        public int_b CountGridData = new int_b(0);
        public int_b indexStartCurvesAirFlow = new int_b(0);
        public int_b indexStartCurvesGridGlobal = new int_b(0);
        public int_b count = new int_b(1);
        /// <summary>
        /// Only the first entry is read, by getNormalVector.
        /// </summary>
        public C_SimpleArrayList IDPolygons = new C_SimpleArrayList(kindSimpleArrayList.Int);
        /// <summary>
        /// Read by getResult; indexes 0 to 2 are temperatures and 3, 7 and 11 are water contents
        /// per area.
        /// </summary>
        public C_SimpleArrayList ResDouble = new C_SimpleArrayList(kindSimpleArrayList.Double);
        public C_SimpleArrayList LastProfile_T = new C_SimpleArrayList(kindSimpleArrayList.Double);
        public C_SimpleArrayList LastProfile_RH = new C_SimpleArrayList(kindSimpleArrayList.Double);
        public C_SimpleArrayList LastProfile_WC = new C_SimpleArrayList(kindSimpleArrayList.Double);
        /// <summary>
        /// Carried only by the default getObjects branch, not by load/Save or IDtrans.
        /// </summary>
        public C_SimpleArrayList MinMaxMean_T_RH_WC_FC_ = new C_SimpleArrayList(kindSimpleArrayList.Double);
        /// <summary>
        /// Chooses the unit by position and then converts to IP units if needed. Example: index 1
        /// is a temperature, index 7 is g/m2, and index 5 or any other unlisted index is a heat
        /// flux density.
        /// </summary>
        public double getResult(int index)
        {
            UNITid iu = UNITid.Waermestromdichte;
            if (index <= 2) iu = UNITid.temperature;								//degC
            else if (index == 3 || index == 7 || index == 11) iu = UNITid.Water_Content_per_Area;		//g/m2
            return SC_D.ConvertToIPifNecessary(ResDouble.dVal(index), iu);
        }
        /// <summary>
        /// Passes a different positional field set for each mode. IDtrans passes 7 value/label
        /// pairs, load/Save passes the 11 input fields, and every other mode passes 22 entries
        /// including result offsets and lists. Inserting or reordering an entry shifts every later
        /// position.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            object[] getObs;
            if (NumGetObjects == Num_GetObjects.IDtrans)
            {
                getObs = new object[14];
                getObs[0] = Area;						//0
                getObs[1] = "Area";						//1
                getObs[2] = count;						//2
                getObs[3] = "Count";					//3
                getObs[4] = Azimuth_N_;					//4
                getObs[5] = "Azimuth_North";			//5
                getObs[6] = Inclination;				//6
                getObs[7] = "Inclination";				//7
                getObs[8] = orientation;   				//8
                getObs[9] = "Orientation";				//9
                getObs[10] = WindowWidth;				//10
                getObs[11] = "WindowWidth";				//11
                getObs[12] = HeightAboveGround;			//12
                getObs[13] = "HeightAboveGround";       //13
                base.getObjects(getObs);
            }
            else if (NumGetObjects == Num_GetObjects.load || NumGetObjects == Num_GetObjects.Save)
            {
                getObs = new object[11];
                getObs[0] = Area;						//0
                getObs[1] = Azimuth_N_;					//1 
                getObs[2] = Inclination;				//2
                getObs[3] = index_dll;					//3
                getObs[4] = orientation;				//4
                getObs[5] = IDPolygons;					//5
                getObs[6] = count;						//6
                getObs[7] = WindowWidth;		        //7
                getObs[8] = HeightAboveGround;	        //8
                getObs[9] = U;  						//9
                getObs[10] = FrameFactor;				//10
                base.getObjects(getObs);
            }
            else
            {
                getObs = new object[22];
                getObs[0] = Area;						//0
                getObs[1] = Azimuth_N_;					//1 
                getObs[2] = Inclination;				//2
                getObs[3] = index_dll;					//3
                getObs[4] = orientation;		    	//4
                getObs[5] = indexStartBoundaryCond;	    //5
                getObs[6] = indexStartCurvesGrid;		//6
                getObs[7] = indexStartCurvesFluxes;		//7
                getObs[8] = CountGridData;				//8
                getObs[9] = IDPolygons;					//9
                getObs[10] = ResDouble;					//10
                getObs[11] = LastProfile_T;				//11
                getObs[12] = LastProfile_RH;			//12
                getObs[13] = LastProfile_WC;			//13
                getObs[14] = indexStartCurvesAirFlow;   //14
                getObs[15] = MinMaxMean_T_RH_WC_FC_;	//15
                getObs[16] = indexStartCurvesGridGlobal; //16
                getObs[17] = count;						//17
                getObs[18] = WindowWidth;		        //18
                getObs[19] = HeightAboveGround;	        //19
                getObs[20] = U;  						//20
                getObs[21] = FrameFactor;				//21
                base.getObjects(getObs);
            }
        }

        /// <summary>
        /// Azimuth uses "#0.#" and area uses "#0.##" after IP conversion. Example: azimuth 187.46
        /// gives "A187.5" and area 1.8 stays "1.8".
        /// </summary>
        public string getName_()
        {
            //              1: Wand (A45°, 1,8m²)
            return nr.ToString() + ": " + SC_D.getListDatafromNr_Name(SC_ProgData.indexListOrientationShort, orientation.Val) +
                      " (A" + Azimuth_N_.Val.ToString("#0.#") +
                      "°, " + SC_D.ConvertToIPifNecessary(Area.Val, UNITid.qu_meter).ToString("#0.##") + " " + SC_D.sUnit(UNITid.qu_meter) +
                      ")";
        }
        /// <summary>
        /// Inclinations strictly between 1 and 179 degrees count as tilted and show the orientation
        /// name and azimuth. Anything else, for example 0 or 180, shows as horizontal without
        /// azimuth.
        /// </summary>
        public string getName_PH()
        {
            string sn = "";
            // Both branches leave the bracket open, so the optional width can be added before it
            // is closed.
            if (Inclination.Val > 1 && Inclination.Val < 179)
            {
                sn = SC_D.getListDatafromNr_Name(SC_ProgData.indexListOrientationShort, orientation.Val) +
                    " (A" + Azimuth_N_.Val.ToString("#0.#") + "°, " + SC_D.ConvertToIPifNecessary(Area.Val, UNITid.qu_meter).ToString("#0.##")
                    + " " + SC_D.sUnit(UNITid.qu_meter);
            }
            else
            {
                sn = SC_D.tr("Horizontal") + " (" + SC_D.ConvertToIPifNecessary(Area.Val, UNITid.qu_meter).ToString("#0.##")
                    + " " + SC_D.sUnit(UNITid.qu_meter);
            }

            // The 1e-6 threshold treats tiny widths as none.
            if (WindowWidth.Val > 0.000001)
            {

                sn += ", " + SC_D.tr("width") + " " + SC_D.ConvertToIPifNecessary(WindowWidth.Val, UNITid.Length).ToString("#0.###") + " "
                    + SC_D.sUnit(UNITid.Length);
            }
            sn += ")";
            return sn;
        }
        /// <summary>
        /// Uses the same 1 to 179 degree test as getName_PH, and horizontal parts give only the
        /// translated word.
        /// </summary>
        public string getName_Orient()
        {
            string sn = "";
            if (Inclination.Val > 1 && Inclination.Val < 179)
            {
                sn = SC_D.getListDatafromNr_Name(SC_ProgData.indexListOrientationShort, orientation.Val)
                     + ", " + SC_D.tr("Azimuth") + " " + Azimuth_N_.Val.ToString("#0.#")
                     + "° ," + SC_D.tr("Inclination") + " " + Inclination.Val.ToString("#0.#") + "°";
            }
            else sn = sn = SC_D.tr("Horizontal");
            return sn;
        }
        //------------------------------------------------------------

        private void AddCurves(d_CurveDraw dcd, int di, int indexD, int indexG)
        {
            int ic = indexStartCurvesGrid.Val + di + indexD * 3;
            for (int i = indexD; i <= indexG; i++)
            {
                dcd.AddCurve_Index_(ic);
                ic += 3;
            }
        }
        /// <summary>
        /// Empties the stored profiles before a new result set; CountGridEl is not read.
        /// </summary>
        public void BeforeEndWUFIplusCalc(int CountGridEl)
        {
            LastProfile_T.List.Clear();
            LastProfile_RH.List.Clear();
            LastProfile_WC.List.Clear();
        }
        /// <summary>
        /// Builds all result pages for this part. With no layer list it builds only the overhang
        /// shading page. With AllResultsExported it builds boundary conditions, layer means, water
        /// content, fluxes, isopleths and profiles. Monitor pages are built whenever the component
        /// has monitor positions.
        /// </summary>
        public void endWUFIplusCalc(d_Graph graph, List_Layer ListLayers, bool AllResultsExported, d_Component dc, int index_PartOrient)
        {
            // Set to -1 so the first profile curve built below records its results-file offset.
            indexStartCurvesGridGlobal.Val = -1;
            d_Page dp;
            d_Diagram dd;
            string s, sLegend;
            d_CurveDraw dcd;
            int i0, i1;
            int kc;
            UNITid uun;
            int can;

            int i;
            int j;
            if (ListLayers == null)
            {
                dp = graph.NewPage("Overhang shading factor", dc.IdentNr.Val, 3, index_PartOrient);
                dd = dp.makeDiagram("Overhang", -1, UNITid.Feuchte, UNITid.No_Unit, "Shading factor", 3, dc.IdentNr.Val, index_PartOrient);
                // The shading factor sits two places after the boundary-condition start, after
                // solar radiation at +0 and rain at +1.
                dd.AddCurvedraw(1, "Overhang", "inner", Color.Red, -1, indexStartBoundaryCond.Val + 2);
                dd.DescrLeft.s = "Shading factor";
            }
            else
            {
                if (AllResultsExported)
                {

                    //RandBedingungen
                    dp = graph.NewPage("Boundary cond. (rain, solar radiation)", dc.IdentNr.Val, 3, index_PartOrient);
                    dd = dp.makeDiagram("Rain", 1, UNITid.Niederschlag, UNITid.No_Unit, "Rain", 3, dc.IdentNr.Val, index_PartOrient);
                    dd.AddCurvedraw(1, "Rain", "rain", Color.Black, -1, indexStartBoundaryCond.Val + 1).isRandbedingung = true;
                    dd = dp.makeDiagram("Solar Radiation", 2, UNITid.Strahlung, UNITid.No_Unit, "Solar Radiation", 3, dc.IdentNr.Val, index_PartOrient);
                    dd.AddCurvedraw(1, "Solar radiation", "solar radiation", Color.Black, -1, indexStartBoundaryCond.Val).isRandbedingung = true;

                    s = "";
                    sLegend = "";
                    j = 1;
                    // The loop counter i doubles as the triple offset passed to AddCurves: 0
                    // temperature, 1 rel. humidity, 2 water content. j is the matching curve kind:
                    // 2, 3 or 5.
                    for (i = 0; i < 3; i++)
                    {
                        if (i == 0)
                        {
                            s = "Mean layer temperature";
                            sLegend = "Mean temperature";
                            uun = UNITid.temperature_abs; //Temperatur
                            j = 2;
                        }
                        else if (i == 1)
                        {
                            s = "Mean layer rel. humidity";
                            sLegend = "Mean rel. humidity";
                            uun = UNITid.Feuchte; //relative Luftfeuchtigkeit
                            j = 3;
                        }
                        else
                        {
                            s = "Mean layer water content";
                            sLegend = "Mean water content";
                            uun = UNITid.Water_Content_per_Volume;//Wassergehalt
                            j = 5;
                        }
                        i0 = 0;

                        dp = graph.NewPage(s, dc.IdentNr.Val, 3, index_PartOrient);
                        dd = dp.makeDiagram(sLegend, 0, uun, UNITid.No_Unit, sLegend, 3, dc.IdentNr.Val, index_PartOrient); ;
                        // Layers are taken in list order, and each covers grid elements from the
                        // previous layer's end + 1 up to its lastIndexEl. Example: layers ending
                        // at 9 and 24 cover 0 to 9 and 10 to 24.
                        foreach (d_Layer dl in ListLayers)
                        {
                            i1 = dl.lastIndexEl.Val;
                            dcd = dd.AddCurvedraw(1, sLegend + ": " + dl.name.s, dl.name.s, dl.color_.Val, -1);
                            dcd.kindCurves.Val = j;
                            AddCurves(dcd, i, i0, i1);
                            i0 = i1 + 1;
                            dcd.kindCurves.Change_ValidListNumbers(1, j);
                        }
                    }

                    //Wassergehalt
                    sLegend = "Total water content";
                    s = sLegend;
                    dp = graph.NewPage(s, dc.IdentNr.Val, 3, index_PartOrient);
                    dd = dp.makeDiagram(s, 10, UNITid.flaechenbeziehung, UNITid.No_Unit, sLegend, 3, dc.IdentNr.Val, index_PartOrient);
                    dcd = dd.AddCurvedraw(1, s, "total", Color.Black, -1);
                    // Covers elements 0 to CountGridData-2, that is CountGridData-1 elements.
                    // Example: CountGridData 51 gives elements 0 to 49 at offset 2.
                    AddCurves(dcd, 2, 0, CountGridData.Val - 2);
                    dcd.UNITid_.Val = (int)UNITid.flaechenbeziehung;
                    dcd.kindCurves.Val = 4;
                    dcd.kindCurves.Change_ValidListNumbers(1, dcd.kindCurves.Val);

                    //WaermeFluesse
                    sLegend = "Heat flux";
                    dp = graph.NewPage("Heat-/Moisture fluxes on surfaces", dc.IdentNr.Val, 3, index_PartOrient);
                    dd = dp.makeDiagram(sLegend, 1, UNITid.Waermestromdichte, UNITid.No_Unit, sLegend, 3, dc.IdentNr.Val, index_PartOrient);
                    // Outer heat and moisture fluxes are at the flux start and +1, and inner ones
                    // follow two curves per layer later. Example: 3 layers and start 200 put inner
                    // heat at 206 and inner moisture at 207.
                    dcd = dd.AddCurvedraw(1, "Heat flux (outer)", "outer surface", Color.Red, -1, indexStartCurvesFluxes.Val);
                    dcd.isFlux = true;
                    dcd = dd.AddCurvedraw(1, "Heat flux (inner)", "inner surface", Color.Blue, -1, indexStartCurvesFluxes.Val + ListLayers.Count * 2);
                    dcd.isFlux = true;
                    //Feuchtestrom
                    sLegend = "Moisture flux";
                    dd = dp.makeDiagram(sLegend, 2, UNITid.Feuchtestromdichte, UNITid.No_Unit, sLegend, 3, dc.IdentNr.Val, index_PartOrient);
                    dcd = dd.AddCurvedraw(1, "Moisture flux (outer)", "outer surface", Color.Red, -1, indexStartCurvesFluxes.Val + 1);
                    dcd.isFlux = true;
                    dcd = dd.AddCurvedraw(1, "Moisture flux (inner)", "inner surface", Color.Blue, -1, indexStartCurvesFluxes.Val + ListLayers.Count * 2 + 1);
                    dcd.isFlux = true;

                    //isoplethen
                    s = "Isopleths (interior surface)";
                    dp = graph.NewPage(s, dc.IdentNr.Val, 3, index_PartOrient);
                    dd = dp.makeDiagram(s, -1, UNITid.Feuchte, UNITid.temperature_abs, "Relative humidity", "Temperature", 3, dc.IdentNr.Val, index_PartOrient);
                    // Pairs the two curves three and two positions before the flux block into one
                    // isopleth curve.
                    dcd = dd.AddCurvedraw(3, s, "inner surface", Color.DarkBlue, -1, indexStartCurvesFluxes.Val - 3, indexStartCurvesFluxes.Val - 2);
                    dd.NrSpecialDiagram.Val = 9;

                    //params
                    s = "Max.-/Mean.-/Min.-Values/Profiles";
                    dp = graph.NewPage(s, dc.IdentNr.Val, 3, index_PartOrient);
                    //Profil T MaxMeanMin
                    dd = dp.makeDiagram("Max.-/Mean.-/Min.-Temperature", 10, UNITid.temperature_abs, UNITid.cm,
                       "Temperature", 3, dc.IdentNr.Val, index_PartOrient);
                    // Four profile diagrams share one page, and setMinMaxProfile stacks them by
                    // their slot number 1 to 4. Curve kinds 6 to 14 are max, mean and min of
                    // temperature, RH and water content.
                    dd.NrSpecialDiagram.Val = 10;
                    addCurveProfile("Max. temperature (profile)", "maximal", Color.DarkRed, dd, 0, 6);
                    addCurveProfile("Mean. temperature (profile)", "mean", Color.Red, dd, 0, 7);
                    addCurveProfile("Min. temperature (profile)", "minimal", Color.Coral, dd, 0, 8);
                    setMinMaxProfile(dd, dc.Construction.Thickness_m.Value, 1);
                    //Profil RH MaxMeanMin
                    dd = dp.makeDiagram("Max.-/Mean.-/Min.-Rel. Humidity", 10, UNITid.Feuchte, UNITid.cm,
                        "Rel. humidity", 3, dc.IdentNr.Val, index_PartOrient);
                    dd.NrSpecialDiagram.Val = 10;
                    addCurveProfile("Max. rel. humidity (profile)", "maximal", Color.DarkBlue, dd, 1, 9);
                    addCurveProfile("Mean. rel. humidity (profile)", "mean", Color.Blue, dd, 1, 10);
                    addCurveProfile("Min. rel. humidity (profile)", "minimal", Color.Cyan, dd, 1, 11);
                    setMinMaxProfile(dd, dc.Construction.Thickness_m.Value, 2);
                    //Profil u MaxMeanMin
                    dd = dp.makeDiagram("Max.-/Mean.-/Min.-Water Content", 10, UNITid.Water_Content_per_Volume, UNITid.cm,
                        "Water Content", 3, dc.IdentNr.Val, index_PartOrient);
                    dd.NrSpecialDiagram.Val = 10;
                    addCurveProfile("Max. water content (profile)", "maximal", Color.DarkBlue, dd, 2, 12);
                    addCurveProfile("Mean. water content (profile)", "mean", Color.Blue, dd, 2, 13);
                    addCurveProfile("Min. water content (profile)", "minimal", Color.Cyan, dd, 2, 14);
                    setMinMaxProfile(dd, dc.Construction.Thickness_m.Value, 3);
                    //Profil Zyclen
                    dd = dp.makeDiagram("Freeze/Thaw Cycles", 10, UNITid.Anzahl, UNITid.cm,
                        "Freeze/Thaw Cycles", 3, dc.IdentNr.Val, index_PartOrient);
                    dd.NrSpecialDiagram.Val = 10;
                    // Freeze/thaw cycles are bound to the temperature offset 0 with kind 15.
                    addCurveProfile("Freeze/Thaw cycles", "", Color.DarkBlue, dd, 0, 15);
                    setMinMaxProfile(dd, dc.Construction.Thickness_m.Value, 4);

                }

                //Monitorpos
                if (dc.ListMonPos.Count > 0)
                {
                    // Three stacked diagrams of height 7 with gaps of 0.6 sit at tops 0.8, 8.4 and
                    // 16.0.
                    dp = graph.NewPage("Monitorpositions)", dc.IdentNr.Val, 3, index_PartOrient);
                    d_Diagram ddT = dp.makeDiagram("Temperature", 1, UNITid.temperature_abs, UNITid.No_Unit, "Temperature", 3, dc.IdentNr.Val, index_PartOrient);
                    d_Diagram ddRH = dp.makeDiagram("Rel. humidity", 1, UNITid.Feuchte, UNITid.No_Unit, "Rel. Humidity", 3, dc.IdentNr.Val, index_PartOrient);
                    d_Diagram ddWC = dp.makeDiagram("Water content", 2, UNITid.Water_Content_per_Volume, UNITid.No_Unit, "Water Content", 3, dc.IdentNr.Val, index_PartOrient);
                    double top_height = 7;
                    ddT.Height.Val = ddRH.Height.Val = ddWC.Height.Val = top_height;
                    ddT.Top.Val = 0.8;
                    ddRH.Top.Val = ddT.Top.Val + top_height + 0.6;
                    ddWC.Top.Val = ddRH.Top.Val + top_height + 0.6;
                    // Without full export, monitor curves are read as consecutive triples from the
                    // grid start, one triple per position in list order.
                    i = indexStartCurvesGrid.Val;
                    for (can = 0; can < dc.ListMonPos.Count; can++)
                    {
                        d_Component_MonPos dcmop = (d_Component_MonPos)dc.ListMonPos[can];
                        if (AllResultsExported)
                        {
                            // With full export, each position picks its own triple from its
                            // 1-based global grid index. Example: start 100 and IndexGridGlob 4
                            // give 109, 110 and 111.
                            i = indexStartCurvesGrid.Val + (dcmop.IndexGridGlob.Val - 1) * 3;
                        }
                        s = SC_D.tr("MP") + " " + (can + 1).ToString() + ": " + dcmop.name.s;
                        ddT.AddCurvedraw(1, null, s, dcmop.color.Val, -1, i++);
                        ddRH.AddCurvedraw(1, null, s, dcmop.color.Val, -1, i++);
                        ddWC.AddCurvedraw(1, null, s, dcmop.color.Val, -1, i++);
                    }
                }
            }
        }
        /// <summary>
        /// Builds one profile curve over every grid element for offset di and tags it with the
        /// given kind and special type 10. The second curve added to a diagram is drawn thicker.
        /// The first call after endWUFIplusCalc's reset copies the results-file index of the
        /// curve's first bound curve into indexStartCurvesGridGlobal.
        /// </summary>
        private void addCurveProfile(string sname, string slegend, Color color, d_Diagram dd, int di, int kindCurves)
        {
            d_CurveDraw dc;
            dc = dd.AddCurvedraw(1, sname, slegend, color, -1);
            AddCurves(dc, di, 0, CountGridData.Val - 2);
            dc.kindCurves.Val = kindCurves;
            dc.kindCurves.Change_ValidListNumbers(kindCurves);
            dc.TypeSpecialCurve.Val = 10;
            if (dd.ListCurveDraw.Count == 2) dc.Thickness.Val = 0.12;
            if (indexStartCurvesGridGlobal.Val < 0)
            {
                if (dc.Index_Curves.CountVal() > 0)
                {
                    int i = dc.Index_Curves.iVal(0);
                    // The lookup is skipped when the bound index is outside the graph's curve
                    // list, leaving the field at -1.
                    if (i < dc.graph.ListCurves.Count)
                    {
                        d_Curve dcc = (d_Curve)dc.graph.ListCurves[i];
                        indexStartCurvesGridGlobal.Val = dcc.indexTmpFileResults.Val;
                    }
                }
            }
        }
        /// <summary>
        /// Sets the x-axis from 0 to the wall thickness in cm (IP if active) with four steps, and
        /// takes the y-axis from the data range and the first curve's unit. Example: 0.3 m gives an
        /// axis of 30 with steps of 7.5. Slots 1 to 3 are 5.5 high at tops 0.5, 6.5 and 12.5 and
        /// hide x labels, so only slot 4 at 18.5 shows the thickness axis.
        /// </summary>
        private void setMinMaxProfile(d_Diagram dd, double thickness_m, int NrOnPage)
        {
            d_CurveDraw dcdraw = (d_CurveDraw)dd.ListCurveDraw[0];
            double minYd, maxYd;
            dd.getMinMax_Y(out minYd, out maxYd);

            double thickness = SC_D.ConvertToIPifNecessary(thickness_m * 100, UNITid.cm);
            double axisy1, axisy2, axisy3;
            SC_Output.Calc_Min_Max_dXY(minYd, maxYd, 4, dcdraw.getUNITid(), false, out axisy1, out axisy2, out axisy3);
            dd.SetAxisSpecial(0, thickness, thickness / 4, axisy1, axisy2, axisy3);

            dd.DescrBottom.s = "Thickness";
            dd.DisplayDescrTime.Val = false;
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

        /// <summary>
        /// Returns null when there are no polygons; otherwise it returns the normal of the first
        /// listed polygon only.
        /// </summary>
        public OGL_Vector getNormalVector(List_ObjectNr ListPolygonNr)
        {
            OGL_Vector ov = null;
            if (IDPolygons.CountVal() > 0)
            {
                d_Polygon dp = ListPolygonNr.getPolygonWithNr(IDPolygons.iVal(0));
                ov = dp.VectorNormal;
            }

            return ov;
        }
    }

    /// <summary>
    /// A lighter orientation record that keeps the curve offsets needed to read raw results again
    /// and the statistics computed from them.
    /// </summary>
    public class d_PartOrientationLast : C_Basic
    {
        public double_b Area = new double_b(0);
        public double_b Azimuth_N_ = new double_b(0);
        public double_b Inclination = new double_b(0);
        public int_b orientation = new int_b(0);
        public int_b indexStartBoundaryCond = new int_b(0);
        public int_b indexStartCurvesGrid = new int_b(0);
        public int_b indexStartCurvesFluxes = new int_b(0);
        public int_b CountGridData = new int_b(0);
        public int_b indexStartCurvesGridGlobal = new int_b(0);
        /// <summary>
        /// The first dimension is quantity (0 temperature, 1 RH, 2 water content, in read order)
        /// and the second is the grid element (CountGridData-1 of them).
        /// </summary>
        public float[,,] MinMaxMeanCycles_TRHWC = null; //[3,,4]=0:max 1:mean 2:min 3:Cycles
        /// <summary>
        /// The time-step range used by the last calcMaxMeanMinChanges_Vals call.
        /// </summary>
        public int indexStart = 0;
        public int indexEnd = 0;

        /// <summary>
        /// Uses the same nine fields for every mode, so the computed array and range are never
        /// included.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            object[] getObs;
            getObs = new object[9];
            getObs[0] = Area;						//0
            getObs[1] = Azimuth_N_;					//1 
            getObs[2] = Inclination;				//2
            getObs[3] = orientation;				//3
            getObs[4] = indexStartBoundaryCond;	    //4
            getObs[5] = indexStartCurvesGrid;		//5
            getObs[6] = indexStartCurvesFluxes;		//6
            getObs[7] = CountGridData;				//7
            getObs[8] = indexStartCurvesGridGlobal; //8
            base.getObjects(getObs);
        }
        /// <summary>
        /// For each time step from indexStart to indexEnd inclusive, seeks the stream to (global
        /// start + step × curves per step) × 4 bytes. It then reads T, RH and WC for each element
        /// in turn. Example: start 120, 500 curves per step and step 2 give byte 4480. The mean is
        /// the sum divided by the number of steps.
        /// </summary>
        public void calcMaxMeanMinChanges_Vals(int indexStart, int indexEnd, float ChangeValue)
        {
            float bc;
            int intSizeFloat = 4;
            int vc = (int)CountGridData.Val - 1;
            long looph;
            float[] LastTemperatures = new float[vc];
            // Replaced on every call, so earlier results are dropped.
            MinMaxMeanCycles_TRHWC = new float[3, vc, 4];
            int i = 0;
            int j;
            for (; i < 3; i++)
            {
                for (j = 0; j < vc; j++)
                {
                    // Sentinel values, so the first value read becomes both max and min.
                    MinMaxMeanCycles_TRHWC[i, j, 0] = float.MinValue;
                    MinMaxMeanCycles_TRHWC[i, j, 1] = 0;
                    MinMaxMeanCycles_TRHWC[i, j, 2] = float.MaxValue;
                    MinMaxMeanCycles_TRHWC[i, j, 3] = 0;
                }
            }

            for (int zi = indexStart; zi <= indexEnd; zi++)
            {
                // The long casts keep the byte offset from overflowing int on large result files.
                looph = (long)(((long)indexStartCurvesGridGlobal.Val + (long)zi * SC_ProgData.VariantAct.CountCurvesTmpFileResult.Val) * intSizeFloat);
                SC_WUFIplus.TmpResultsFileStream.Seek(looph, System.IO.SeekOrigin.Begin);
                for (j = 0; j < vc; j++)
                {
                    for (i = 0; i < 3; i++)
                    {
                        bc = SC_WUFIplus.TmpResultsBReader.ReadSingle();
                        if (bc > MinMaxMeanCycles_TRHWC[i, j, 0]) MinMaxMeanCycles_TRHWC[i, j, 0] = bc;
                        MinMaxMeanCycles_TRHWC[i, j, 1] += bc;
                        if (bc < MinMaxMeanCycles_TRHWC[i, j, 2]) MinMaxMeanCycles_TRHWC[i, j, 2] = bc;
                        if (i == 0) //Temperatures
                        {
                            // The first step only seeds LastTemperatures. Crossings must be strict
                            // on both sides: with ChangeValue 0, going from 1 to -1 counts, but 1,
                            // 0, -1 counts nothing.
                            if (zi > indexStart) //not first time step
                            {
                                if ((LastTemperatures[j] > ChangeValue && bc < ChangeValue) ||
                                    (LastTemperatures[j] < ChangeValue && bc > ChangeValue))
                                    MinMaxMeanCycles_TRHWC[i, j, 3] += 1;
                            }
                            LastTemperatures[j] = bc;
                        }
                    }
                }
            }

            // If indexEnd is below indexStart no step is read, max and min keep their sentinels,
            // and the divisor is zero or negative.
            for (j = 0; j < vc; j++)
            {
                for (i = 0; i < 3; i++)
                {
                    MinMaxMeanCycles_TRHWC[i, j, 1] = MinMaxMeanCycles_TRHWC[i, j, 1] / (indexEnd - indexStart + 1);
                }
            }

            this.indexStart = indexStart;
            this.indexEnd = indexEnd;
        }
    }
    public class List_PartOrientationLast : C_BasicArrayList
    {
        /// <summary>
        /// Factory used by the list base class; it returns a new record with default values.
        /// </summary>
        public override object createObject() { return new d_PartOrientationLast(); }
    }

    public class List_PartOrientation : C_BasicArrayList
    {
        /// <summary>
        /// Factory for d_PartOrientation entries with default values.
        /// </summary>
        public override object createObject() { return new d_PartOrientation(); }
    }

}
