/*
 * Collects the DIN 4108-2 inputs and results for one zone of the thermal simulation and builds
 * that zone's verification report from them. beforeStartCalc empties both result lists and, for a
 * heated zone in DIN 4108-2 scope, stores the four inputs, the climate data and the zone geometry
 * at fixed indices. endWUFIplusCalc then appends the simulation result and its threshold, or
 * clears everything if the run did not cover a full year. The result and report methods read these
 * lists by position and do nothing until the list holds more than 21 entries.
 * CreateOutput_Verification_DIN4108_2 also reads hourly values from the simulation's temporary
 * results to draw its diagrams, tables and charts.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using RS_Output;
using BranoRia;
using RS_Calculator;

namespace Building_3D
{
    /// <summary>
    /// Holds the DIN 4108-2 settings and the positional result lists of one zone, and reads the
    /// zone, its climate and its components through dz.
    /// </summary>
    public class dDIN4108_2_Zone : C_Basic
    {
        /// <summary>
        /// Owning zone, set once in the constructor and used for geometry, climate data, result
        /// curves and the component list; the other methods expect it to be non-null.
        /// </summary>
        public d_Zone dz;

        //inputs
        public Int_NV BuildingType_DIN4108 = new Int_NV("DIN4108-2 case", 1, SC_ProgData.indexListPH_BuildingType_);
        /// <summary>
        /// Each of these inputs stores a list entry number; the report looks up its text from the
        /// list this value is indexed into.
        /// </summary>
        public Int_NV DayVentilation = new Int_NV("During residence time", 1, SC_ProgData.indexListDIN4108_DayVentilation);
        public Int_NV NightVentilation = new Int_NV("Night ventilation", 1, SC_ProgData.indexListDIN4108_NightVentilation);
        public Int_NV NightMechanicalVentilation = new Int_NV("Night mechanical ventilation", 1, SC_ProgData.indexListDIN4108_NightMechanicalVentilation);

        
        //results
        public C_SimpleArrayList ResDouble = new C_SimpleArrayList(kindSimpleArrayList.Double);
        /// <summary>
        /// Text results by position: 0 year of construction, 1 climate name, 2 climate file. The
        /// report falls back to list lookups when fewer than two or three entries exist.
        /// </summary>
        public C_SimpleArrayList ResString = new C_SimpleArrayList(kindSimpleArrayList.String);
        

        //Konstruktor
        public dDIN4108_2_Zone(d_Zone dZ)
        {
            this.dz = dZ;
        }

        /// <summary>
        /// Registers this object's members with the base class, and which members depends on the
        /// mode that is asked for.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // Model-info modes (calculation and batch) register only the four inputs, each under a
            // fixed key name.
            if (NumGetObjects == Num_GetObjects.CalcModelInfoObjects || NumGetObjects == Num_GetObjects.BatchModelInfoObjects)
            {
                base.getObjects(BuildingType_DIN4108, "BuildingType_DIN4108", DayVentilation, "DayVentilation_DIN4108",
                                NightVentilation, "NightVentilation_DIN4108", NightMechanicalVentilation, "NightMechanicalVentilation_DIN4108");
            }
            else if (NumGetObjects == Num_GetObjects.ResultValue)
            {
                // Result mode registers only the two result lists; every other mode registers
                // inputs and results without key names.
                base.getObjects(ResDouble, ResString);
            }
            else base.getObjects(DayVentilation, NightVentilation, NightMechanicalVentilation, BuildingType_DIN4108,
                                 ResDouble, ResString);
        }

        /// <summary>
        /// Resets the results and records the inputs and boundary conditions of the coming run, so
        /// that the report later shows the values the run used.
        /// </summary>
        public void beforeStartCalc()
        {
            // Clearing both lists first means that a zone out of scope or unheated ends with empty
            // lists, and the result methods then report no results.
            ResDouble.List.Clear();
            ResString.List.Clear();

            if (SC_ProgData.Scope_DIN4108_2() && dz.isHeatedZone())
            {
                // ResDouble layout after this block, 16 entries: 0 building type, 1 day
                // ventilation, 2 night ventilation, 3 night mechanical ventilation, 4 climate
                // region, 5 latitude, 6 longitude, 7 height, 8 UTC offset, 9 and 10 ground
                // reflectance short and long, 11 ground emission, 12 gross volume, 13 net volume,
                // 14 envelope area, 15 floor area. The casts store the integer inputs as doubles.
                ResDouble.Add((double)BuildingType_DIN4108.Val);
                ResDouble.Add((double)DayVentilation.Val);
                ResDouble.Add((double)NightVentilation.Val);
                ResDouble.Add((double)NightMechanicalVentilation.Val);
                ResDouble.Add((double)dz.pVar.Climate.Climate_DIN4108_2.ClimateRegion_DIN4108_2.Val);
                ResDouble.Add(dz.pVar.Climate.Climate_DIN4108_2.Latitude.Val);
                ResDouble.Add(dz.pVar.Climate.Climate_DIN4108_2.Longitude.Val);
                ResDouble.Add(dz.pVar.Climate.Climate_DIN4108_2.HeightNN.Val);
                ResDouble.Add(dz.pVar.Climate.Climate_DIN4108_2.dUTC.Val);
                ResDouble.Add(dz.pVar.Climate.GroundReflShort.Val);
                ResDouble.Add(dz.pVar.Climate.GroundReflLong.Val);
                ResDouble.Add(dz.pVar.Climate.GroundEmission.Val);
                ResDouble.Add(dz.GrossVolume.ActValue());
                ResDouble.Add(dz.NetVolume.ActValue());
                // Index 14 is later divided by index 12 to give the AV ratio shown in the report.
                ResDouble.Add(dz.sumAreaPartitions_IndoorOutdoorClimate);       //sum area all components with adjtype indoor<->outdoor
                ResDouble.Add(dz.FloorArea.ActValue());

                ResString.Add(SC_ProgData.d.dProjectData.YearOfConstruction.s);

                // Column 1 of the climate region list gives the region name and column 3 its file,
                // looked up by the region number just stored at index 4.
                string name = SC_D.tr("Climate region") + " " + (string)SC_D.getListDatafromNr_Object(SC_ProgData.indexListDIN4108_ClimateRegion, (int)ResDouble.dVal(4), 1);
                string file = SC_D.tr("File") + ": " + SC_D.getListDatafromNr_Object(SC_ProgData.indexListDIN4108_ClimateRegion, (int)ResDouble.dVal(4), 3);
                // Choice value 2 replaces both texts with the zone climate's own description, so
                // the list lookup is used only for other choices.
                if (dz.pVar.Climate.Climate_DIN4108_2.ChoiceClimateRegion_DIN4108_2.Val == 2)
                {
                    name = SC_D.tr("Climate") + " (" + SC_D.tr("user defined") + "): " + dz.pVar.Climate.ToString_();
                    file = dz.pVar.Climate.ToString_();
                }
                ResString.Add(name);
                ResString.Add(file);
            }
        }

        /// <summary>
        /// Appends the run's result value and its threshold after the simulation ends, as long as
        /// DIN 4108-2 applies.
        /// </summary>
        public void endWUFIplusCalc(Boolean coNewResults)
        {
            if (SC_ProgData.Scope_DIN4108_2())
            {
                // With coNewResults false the lists are left as they are, so whatever earlier
                // state exists stays in place.
                if (coNewResults)            //before startCalc, simulation failed, no results to forward at this place
                {
                    // 8760 is 365 × 24 hourly steps, a full year. A shorter run clears ResDouble
                    // completely, so every later reader sees no results instead of a partial year.
                    if (SC_WUFIplus.CountStepsEffectiveCalculated_ == 8760)
                    {
                        // Appends result id 350 for this zone from the simulation library and then
                        // its threshold, two entries in that order.
                        ResDouble.Add(SC_WUFIplus.getResult_dll(SC_WUFIplus.idVar, 350, dz.index_, 0));
                        double thresh = 500;
                        // The threshold is 500, or 1200 if the zone is residential;
                        // getCommentToResult compares the result against it.
                        if (dz.isResidential()) thresh = 1200;
                        ResDouble.Add(thresh);
                    }
                    else ResDouble.List.Clear();
                }
            }
        }

        /// <summary>
        /// Builds the main result entry for this zone, labelled with the zone number, in hours,
        /// with the short comment.
        /// </summary>
        public ArrayList getMainResultsDIN4108_2()
        {
            // The check needs more than 21 entries, so that index 20 (degree hours) and index 21
            // (threshold) both exist; otherwise the value stays 0 and is flagged as not valid.
            bool coVal = (ResDouble.CountVal() > 21);
            double od = 0;
            if (coVal) od = ResDouble.dVal(20);
            return C_MainResult.CreateListMainResults(500, dz.Z_Nr() + ": " + SC_D.tr("Overheating degree hours"), UNITid.Hours,
                                                        getCommentToResult(true), coVal, od);
        }

        /// <summary>
        /// Returns a comparison text such as "(≤ 500 demand value)", optionally followed by the
        /// climate region and its reference temperature, or a notice that a full year is needed.
        /// </summary>
        public string getCommentToResult(bool extendedInfo)
        {
            string szComment = "";
            double od = 0;
            if (ResDouble.CountVal() > 21)
            {
                od = ResDouble.dVal(20);
                double thre = ResDouble.dVal(21);
                // The comparison sign comes from comparing the degree hours at index 20 with the
                // threshold at index 21, and the threshold is printed with at most one decimal.
                string er = SC_D.sLesserEqualBigger(od, thre);

                szComment = "(" + er + " " + SC_D.ConvertToIPifNecessary(thre, UNITid.Hours).ToString("#0.#") + " " + SC_D.tr("demand value") + ")";

                if (extendedInfo)
                {
                    // Column 2 of the climate region list is read as the reference temperature,
                    // which is converted to IP units if needed before it is printed.
                    double tref = (double)SC_D.getListDatafromNr_Object(SC_ProgData.indexListDIN4108_ClimateRegion, (int)ResDouble.dVal(4), 2);
                    szComment = szComment + ", " + SC_D.tr("Climate region") + " " + SC_D.getListDatafromNr_Object(SC_ProgData.indexListDIN4108_ClimateRegion, (int)ResDouble.dVal(4), 1) +
                     ", " + SC_D.tr("Reference temperature") + " " + SC_D.ConvertToIPifNecessary(tref, UNITid.Temperature).ToString() + " " + SC_D.sUnit(UNITid.Temperature, false);
                }
            }
            else szComment = SC_D.tr("No results available (total year must calculated to obtain results)");
            return szComment;
        }

        /// <summary>
        /// Writes the complete verification section: a text report, temperature and solar diagrams,
        /// overheating and ventilation diagrams, a daily heat-map table, frequency diagrams, the
        /// zone's own result outputs and three component bar charts. It writes nothing when fewer
        /// than 22 result entries exist.
        /// </summary>
        public void CreateOutput_Verification_DIN4108_2(bool addZoneName)
        {
            bool coVal = (ResDouble.CountVal() > 21);
            if (coVal)
            {
                // dL serves only to derive dR = 17 − 9 = 8, the width of the project image; dB is
                // its height.
                double dL = 9, dR = 17 - dL, dB = 4.5;
                string s2 = "#0.##", szVn = "---";

                double pDeg, p;
                int iStep = 0;
                string szTitle = SC_D.tr("DIN4108-2 Verification");
                if (addZoneName) szTitle = szTitle + ", " + this.dz.ToString();
                // Opens a new output topic and stores its number in
                // SC_ProgData.NrOutputVerification; everything below is written into it.
                SC_ProgData.NrOutputVerification = SC_Output.OP.NewOutputTopic(szTitle, SC_D.tr(""), SC_ProgData.sFootnote(), 1, false);

                //in p Zieltemp.
                p = (double)SC_D.getListDatafromNr_Object(SC_ProgData.indexListDIN4108_ClimateRegion, (int)ResDouble.dVal(4), 2);

                // The AV ratio is envelope area over gross volume, shown as "---" when the volume
                // is near zero. For example 600 / 1500 gives "0.4".
                if (ResDouble.dVal(12) > 0.0000000001) szVn = (ResDouble.dVal(14) / ResDouble.dVal(12)).ToString(s2);

                // refL and refR are the column positions handed to the report for labels and
                // values; the geometry and climate blocks use the wider refR.
                float refL = 5.5f;
                float refR = refL + 0.8f;
                myArrayList liVl = new myArrayList();
                Output_Image imgProject = new Output_Image(0, 0, 0, dR, dB, SC_ProgData.d.dProjectData.Image_Project.image);
                imgProject.oAdditional = SC_ProgData.d.dProjectData.Image_Project;
                imgProject.codrawRect = true;
                // The report is a flat stream of layout markers, labels, units and values that
                // SCReport.new_Report interprets in order, so changing the order of tokens changes
                // the layout.
                liVl.add(new object[] { enumG.TITEL, "GENERAL INFORMATION",
                                        enumG.INDENT1, enumG.P, enumG.FONTSIZE11, refL, 0.05f, 1.0f,
                                        SCReport.add2TextsFirstTranslate("Software", SC_ProgData.ProgramNameVersion), enumOP.PLUS,
                                        enumG.ENDL, "Calculation method", "Thermal building simulation according DIN4108-2",
                                        enumG.ENDL, enumG.FONTSIZE10, refL + 1.0f, 0.05f, 1.5f, "Overheating Degree Hours", UNITid.Hours, ResDouble.dVal(20), enumOP.COMMENT, getCommentToResult(false),
                                        enumG.P, enumOP.PLUS, enumG.TITEL, enumG.NEEDSPACE, 8.99f, "BUILDING INFORMATION",
                                        enumG.INDENT1, enumG.HEIGHT, 9f, imgProject,
                                        enumG.P, enumG.UNDER, "General information",
                                        enumG.INDENT1, enumG.P, enumG.FONTSIZE11, refL,
                                        SCReport.add2TextsFirstTranslate("Type", SC_D.getListDatafromNr_Object(SC_ProgData.indexListPH_BuildingType_, (int)this.ResDouble.dVal(0), 1), "Year of construction", ResString.sVal(0)),
                                        enumG.P, enumOP.PLUS, enumG.UNDER, "Building geometry",
                                        enumG.INDENT1, enumG.P, enumG.FONTSIZE10, refR, 0.05f, 0.9f,
                                        "Enclosed volume", UNITid.Volume, ResDouble.dVal(12), enumG.ENDL,
                                        "Total area envelope", UNITid.Area, ResDouble.dVal(14), enumG.ENDL,
                                        "AV ratio", szVn, enumG.ENDL,
                                        "Floor area", UNITid.Area, ResDouble.dVal(15),
                                        enumG.P, enumG.TITEL, "BOUNDARY CONDITIONS",
                                        enumG.INDENT1, enumG.P, enumG.UNDER, "Ventilation",
                                        enumG.INDENT1, enumG.P, enumG.UNDER, "Natural",
                                        enumG.INDENT1, enumG.P, "During residence time", enumOP.SYMBOL, UNITid.AirExchange, ResDouble.dVal(17), enumOP.LEFT, "(", SC_D.getListDatafromNr_Object(SC_ProgData.indexListDIN4108_DayVentilation, (int)ResDouble.dVal(1), 1), ")", enumOP.RIGHT, enumG.ENDL
                                      });

                // A building type above 1.5, that is type 2 or higher, adds a row for outer using
                // time from index 18.
                if (ResDouble.dVal(0) > 1.5)
                {
                    liVl.add(new object[] { "Outer using time", UNITid.AirExchange, ResDouble.dVal(18), enumG.ENDL,
                                          });
                }

                string st;
                // The climate text comes from ResString index 1 when it exists, otherwise from a
                // list lookup.
                if (ResString.CountVal() > 1) st = ResString.sVal(1);
                else st = SC_D.tr("Climate region") + " " + (string)SC_D.getListDatafromNr_Object(SC_ProgData.indexListDIN4108_NightMechanicalVentilation, (int)ResDouble.dVal(3), 1);

                liVl.add(new object[] { enumG.FONTSIZE11, refL, enumOP.GOTO_NEXT_LINE_START,
                                        SCReport.add2TextsFirstTranslate("Night ventilation", SC_D.getListDatafromNr_Object(SC_ProgData.indexListDIN4108_NightVentilation, (int)ResDouble.dVal(2), 1)), enumG.P,
                                        enumOP.PLUS, enumG.UNDER, "Mechanical",
                                        enumG.INDENT1, enumG.P, SCReport.add2TextsFirstTranslate("Night ventilation", SC_D.getListDatafromNr_Object(SC_ProgData.indexListDIN4108_NightMechanicalVentilation, (int)ResDouble.dVal(3), 1)), enumG.P,
                                        enumOP.PLUS, enumG.TITEL, "CLIMATE",
                                        enumG.INDENT1, enumG.P,
                                        SCReport.add2TextsFirstTranslate("Climate", st), enumG.FONTSIZE10, refR, 0.05f, 0.05f, enumG.ENDL, enumOP.PLUS,
                                        "Latitude", UNITid.Degree, ResDouble.dVal(5), enumG.ENDL,
                                        "Longitude", UNITid.Degree, ResDouble.dVal(6), enumG.ENDL,
                                        "Height above NN", UNITid.Length, ResDouble.dVal(7), enumG.ENDL,
                                        "Timezone", "+" + ResDouble.dVal(8).ToString(), UNITid.Time, enumG.ENDL, 
                                        "Ground reflectance short", UNITid.None,  ResDouble.dVal(9), enumG.ENDL,
                                        "Ground reflectance long", ResDouble.dVal(10), enumG.ENDL,
                                        "Ground emission", ResDouble.dVal(11)
                                      });
                SCReport.new_Report(liVl);

                SC_Output.OP.NewGroup(0, 1, false);
                // yn and yb are the width and height of each diagram, and xa to xe is the step
                // range on the time axis.
                double yn = 12, yb = 6, xmin, xmax, xdelt, ymin, ymax, ydelt, xa = 0, xe, xd;
                double factorSolar;
                // Solar gains are scaled by 1000 per m² of window area. For example 20 m² gives a
                // factor of 50, and with no windows the factor is 0, which flattens the gain
                // curve.
                if (dz.TotalWindowsArea_m2 > 0.00001) factorSolar = 1000 / dz.TotalWindowsArea_m2;
                else factorSolar = 0;
                Output_Diagram dia;

                //#################################### Temperaturen und solare Energie

                d_Curve cT_air = (d_Curve)dz.pVar.Graph.ListCurves[dz.IndexFirstCurve.Val];
                d_Curve cT_operativ = (d_Curve)dz.pVar.Graph.ListCurves[dz.IndexFirstCurve.Val + 23];
                d_Curve cT_outdoor = (d_Curve)dz.pVar.Graph.ListCurves[0];
                d_Curve cSolar = (d_Curve)dz.pVar.Graph.ListCurves[dz.IndexFirstCurve.Val + 6];
                d_Curve cRad = (d_Curve)dz.pVar.Graph.ListCurves[2];
                d_Curve cNatVent = (d_Curve)dz.pVar.Graph.ListCurves[dz.IndexFirstCurve.Val + 13];
                d_Curve cMechVent = (d_Curve)dz.pVar.Graph.ListCurves[dz.IndexFirstCurve.Val + 14];
                // iSt is the number of steps calculated, and every hourly array below has this
                // length.
                int iSt = (int)dz.pVar.Graph.CountStepsCalc.Val;
                double netVolume = ResDouble.dVal(13);
                double[] vIndoorTemperature, vOutdoorTemperature, vSolarGains, vRad, vNatVent, vMechVent, vSim;

                vIndoorTemperature = new double[iSt];
                vOutdoorTemperature = new double[iSt];
                vSolarGains = new double[iSt];
                vRad = new double[iSt];
                vNatVent = new double[iSt];
                vMechVent = new double[iSt];
                vSim = new double[iSt];
                // Reads each hourly value from the temporary result file. The ventilation flows
                // are divided by the net volume to give air change rates, and vSim holds the step
                // numbers 1 to iSt as the shared x values.
                for (int i = 0; i < iSt; i++)
                {
                    vIndoorTemperature[i] = SC_WUFIplus.getValueFromTmpFileResults(i, cT_air, 1);
                    vOutdoorTemperature[i] = SC_WUFIplus.getValueFromTmpFileResults(i, cT_outdoor, 1);

                    vSolarGains[i] = SC_WUFIplus.getValueFromTmpFileResults(i, cSolar, 1) * factorSolar;
                    vRad[i] = SC_WUFIplus.getValueFromTmpFileResults(i, cRad, 1);
                    vNatVent[i] = SC_WUFIplus.getValueFromTmpFileResults(i, cNatVent, 1) / netVolume;
                    vMechVent[i] = SC_WUFIplus.getValueFromTmpFileResults(i, cMechVent, 1) / netVolume;
                    vSim[i] = i + 1;

                }
                xe = iSt;
                // The time axis is split into four ticks, for example 8760 / 4 = 2190.
                xd = xe / 4;

                // The temperature axis runs from the lowest outdoor temperature to the highest
                // indoor air temperature.
                SC_Output.Calc_Min_Max_dXY(cT_outdoor.MinVal.Val, cT_air.MaxVal.Val, 5, UNITid.Temperature, false, out xmin, out xmax, out xdelt);
                dia = SC_Output.OP.NewDiagram(2, 1, 0, yn, yb, xa, xe, xd, xmin, xmax, xdelt, UNITid.Temperature, UNITid.Time, true);
                dia.XaxisMonth = true;
                dia.setXglobal(vSim);

                dia.AddCurve(1, SC_D.tr("outdoor air temperature"), Color.Cyan, Color.Cyan, 0.01, 0.01, null, vOutdoorTemperature);
                dia.AddCurve(1, SC_D.tr("indoor air temperature"), Color.Salmon, Color.Salmon, 0.01, 0.01, null, vIndoorTemperature);

                // CalcDynamicMean smooths each temperature series with the argument 12, which the
                // legend calls daily moving.
                double[] vMov = SC_D.CalcDynamicMean(vOutdoorTemperature, 12);
                dia.AddCurve(1, SC_D.tr("daily moving outdoor air temperature"), Color.Blue, Color.Blue, 0.0350, 0.01, null, vMov);
                vMov = SC_D.CalcDynamicMean(vIndoorTemperature, 12);
                dia.AddCurve(1, SC_D.tr("daily moving indoor air temperature"), Color.DarkRed, Color.DarkRed, 0.0350, 0.01, null, vMov);

                if (ResString.CountVal() > 2) dia.descrTop = ResString.sVal(2);
                else dia.descrTop = SC_D.tr("File") + ": " + SC_D.getListDatafromNr_Object(SC_ProgData.indexListDIN4108_ClimateRegion, (int)ResDouble.dVal(4), 3);
                dia.descrLeft = SC_D.tr("Temperature") + " " + SC_D.sUnit(UNITid.Temperature, true);
                dia.labelX = false;
                dia.MakeLegend_(4.1, 4.4, 6, 0.4);
                iStep = 0;
                pDeg = 0;
                double maxSolarGain = 0;
                // Turns the hourly solar gains into daily means in place. Each day's 24 entries
                // are summed, divided by 24 and written back over the same 24 entries, so the
                // curve steps once per day. The read is guarded by iSt, but the write-back reaches
                // index 8759, so the loop expects a full year of steps.
                for (int d = 0; d < 365; d++)
                {
                    pDeg = 0;
                    for (int h = 0; h < 24; h++)
                    {
                        if (iStep < iSt)
                        {
                            pDeg = pDeg + vSolarGains[iStep];
                        }
                        iStep++;

                    }
                    pDeg = pDeg / 24;
                    if (pDeg > maxSolarGain) maxSolarGain = pDeg;

                    for (int h = 0; h < 24; h++)
                    {
                        // After the inner loop iStep is (d + 1) × 24, so iStep − h − 1 covers that
                        // day's entries from the last hour back to the first.
                        vSolarGains[iStep - h - 1] = pDeg;

                    }
                }
                // The right axis, for solar gain, gets 40% headroom above the largest daily mean,
                // and the left axis, for radiation, runs up to the radiation curve's maximum.
                SC_Output.Calc_Min_Max_dXY(0, 1.4 * maxSolarGain, 5, UNITid.InternalHeat, false, out ymin, out ymax, out ydelt);
                SC_Output.Calc_Min_Max_dXY(0, cRad.MaxVal.Val, 5, UNITid.Radiation, false, out xmin, out xmax, out xdelt);
                dia = SC_Output.OP.NewDiagram(2, yb + 0.7 + 1, 0, yn, yb, xa, xe, xd, xmin, xmax, xdelt, ymin, ymax, ydelt, UNITid.Radiation, UNITid.InternalHeat, UNITid.Time, true);
                dia.XaxisMonth = true;
                dia.setXglobal(vSim);
                dia.AddCurve(1, SC_D.tr("global solar radiation"), Color.Salmon, 0.01, null, vRad);
                dia.AddCurveR(1, SC_D.tr("daily mean solar gain"), Color.DarkRed, 0.05, null, vSolarGains);
                dia.labelX = true;
                dia.descrLeft = SC_D.tr("Global solar radiation") + " " + SC_D.sUnit(UNITid.Radiation, true);
                dia.descrBottom = SC_D.tr("Month");
                dia.MakeLegend_(yn - 4, 0.1, 3.9, 0.4);
                dia.descrRight = SC_D.tr("Solar gain") + " " + SC_D.sUnit(UNITid.InternalHeat, true);
                SC_Output.OP.EndGroup(2.0 * yb + 2, 17, 0, 0, false);


                //######################################## Überhitzungstemperaturzeitdiagramm

                SC_Output.OP.NewGroup(0, 1, false);

                // Builds a two-point horizontal line at the reference temperature p from step 0 to
                // step iSt. It is passed as (y, x), so y supplies the step values and x the
                // temperatures.
                double[] x = new double[2];
                double[] y = new double[2];
                x[0] = p; x[1] = p;

                y[1] = iSt;

                // The axis starts at 20 so that the part near the reference temperature is
                // readable.
                SC_Output.Calc_Min_Max_dXY(20, cT_air.MaxVal.Val, 5, UNITid.Temperature, false, out xmin, out xmax, out xdelt);
                dia = SC_Output.OP.NewDiagram(2, 1.5, 0, yn, yb, xa, xe, xd, xmin, xmax, xdelt, UNITid.Temperature, UNITid.Time, true);
                dia.XaxisMonth = true;
                dia.AddCurve(1, SC_D.tr("indoor air temperature"), Color.Salmon, 0.0100, vSim, vIndoorTemperature);
                dia.AddCurve(1, SC_D.tr("overheat margin"), Color.DarkRed, 0.0700, y, x);
                dia.descrLeft = SC_D.tr("Temperature") + " " + SC_D.sUnit(UNITid.Temperature, true);
                dia.labelX = false;
                dia.MakeLegend_(0.1, 0.1, 5.9, 0.4);
                dia.descrTop = SC_D.tr("Overheating temperature");

                // The air change axis is scaled to the larger of the two ventilation curve maxima
                // divided by the net volume, the same division used for the plotted values.
                SC_Output.Calc_Min_Max_dXY(0, Math.Max(cNatVent.MaxVal.Val, cMechVent.MaxVal.Val) / netVolume, 5, UNITid.AirExchange, false, out xmin, out xmax, out xdelt);
                dia = SC_Output.OP.NewDiagram(2, yb + 0.7 + 1.5, 0, yn, yb, xa, xe, xd, xmin, xmax, xdelt, UNITid.Temperature, UNITid.Time, true);
                dia.setXglobal(vSim);
                dia.XaxisMonth = true;
                dia.AddCurve(1, SC_D.tr("natural"), Color.Cyan, 0.0100, null, vNatVent);
                dia.AddCurve(1, SC_D.tr("mechanical"), Color.DarkBlue, 0.0100, vSim, vMechVent);
                dia.descrLeft = SC_D.tr("Air change rate") + " " + SC_D.sUnit(UNITid.AirExchange, true);
                dia.MakeLegend_(0.1, 0.1, 5.9, 0.4);
                dia.descrTop = SC_D.tr("Ventilation");
                dia.descrBottom = SC_D.tr("Month");

                SC_Output.OP.EndGroup(2.0 * yb + 2 + 1.5, 17, 0, 0, false);

                //################################################## Überstundentabelle
                double hd, hd_, hr, yMax, yt1, yw, tMin, tMax;
                // std[month, day] receives each day's overheating degree hours. Days past a
                // month's length stay 0, for example 29 to 31 February.
                double[,] std = new double[12, 31];


                hd_ = 2;
                // The 31 day columns share the page width left after the 2-unit month column: 15 /
                // 31 ≈ 0.48.
                hd = (17 - hd_) / 31;
                yMax = 0;
                tMin = Math.Min(cT_air.MinVal.Val, cT_operativ.MinVal.Val);
                tMax = Math.Max(cT_air.MaxVal.Val, cT_operativ.MaxVal.Val);

                iStep = 0;
                int gg, ii, idx;

                // The histogram bins are whole degrees from 3 below the lowest to 4 above the
                // highest temperature, clamped at 0. For example a minimum of 18.6 and a maximum
                // of 31.2 give bins 15 to 35, 21 bins in all.
                gg = Math.Max(0, (int)(tMin - 3));
                ii = Math.Max(0, (int)(tMax + 4));
                int iNrXVals = ii - gg + 1;
                int[] Days = new int[] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };

                double[] yOL1 = new double[iNrXVals];
                double[] yOL2 = new double[iNrXVals];
                double[] yOL3 = new double[iNrXVals];
                double[] yOL4 = new double[iNrXVals];
                vSim = new double[iNrXVals];
                // vSim is reused here as the bin temperatures gg to ii, the x values of the
                // frequency diagrams.
                for (int i = gg; i <= ii; i++) vSim[i - gg] = i;
                yt1 = 0;
                for (int m = 0; m < 12; m++)
                {
                    for (int d = 0; d < Days[m]; d++)
                    {
                        // pDeg collects a day's degree hours above p. For example 5 hours at 27 °C
                        // with p = 25 give 10.
                        pDeg = 0;
                        for (int h = 0; h < 24; h++)
                        {
                            if (iStep < iSt)
                            {
                                yw = vIndoorTemperature[iStep] - p;
                                if (yw > 0) pDeg = pDeg + yw;
                                // The bin is the truncated indoor temperature minus gg, and only
                                // readings inside the bin range are counted.
                                idx = (int)vIndoorTemperature[iStep] - gg;
                                if ((idx >= 0) && (idx < yOL1.Length))
                                {
                                    yOL1[idx]++;
                                    // yOL3 gets one for every bin at or below idx, so yOL3[n] ends
                                    // up as the number of hours at or above bin n, a cumulative
                                    // curve. yOL4 does the same for the operative temperature.
                                    for (int n = 0; n <= idx; n++) yOL3[n]++;
                                    yw = SC_WUFIplus.getValueFromTmpFileResults(iStep, cT_operativ, 1);
                                    idx = (int)yw - gg;
                                    // The operative temperature is binned in the same way into
                                    // yOL2 and yOL4.
                                    yOL2[idx]++;
                                    for (int n = 0; n <= idx; n++) yOL4[n]++;
                                    // yt1 tracks the largest bin count, which is used to scale the
                                    // frequency diagram.
                                    if (yOL1[idx] > yt1) yt1 = yOL1[idx];
                                    if (yOL2[idx] > yt1) yt1 = yOL2[idx];
                                }
                            }
                            iStep++;
                        }
                        // yMax is the worst day, and the table colours are scaled to it.
                        if (pDeg > yMax) yMax = pDeg;
                        std[m, d] = pDeg;
                    }
                }

                myArrayList liTa = new myArrayList();
                liTa.add(new object[] { enumT.TABLECAPTION, "Overheating degree hours - overview", enumT.SIZE, hd_});
                // Adds one column width per day, 31 in all.
                for (int i = 1; i < 32; i++) liTa.Add(hd);

                liTa.add(new object[] { enumT.P1TEXTWIDTH, 0, enumT.P1COL, 0, enumT.HEADER, enumT.COLWIDTHS, hd, enumT.FONT, enumFont.Arial10b, "Month/day", false});
                for (int i = 1; i < 32; i++) liTa.Add(i.ToString());
                liTa.add(new object[] { enumT.NEWLINE, enumT.COLWIDTHS, hd });

                for (int m = 0; m < 12; m++)
                {
                    // Each row starts with the month name from the month list, followed by 31
                    // colour cells.
                    liTa.add(new object[] { enumT.NEWROW, SC_D.getListDatafromNr_Object(SC_ProgData.IndexListMonth, m + 1, 1), "#" });
                    for (int d = 0; d < 31; d++)
                    {
                        // hr runs from 1 on a day without overheating (white) to 0 on the worst
                        // day (full red), giving the cell colour RGB(255, 255·hr, 255·hr). If no
                        // day exceeds p, every cell is white.
                        if (yMax > 0.0001) hr = (1 - std[m, d] / yMax);
                        else hr = 1;
                        Color cc = Color.FromArgb(255, 255, (int)(255 * hr), (int)(255 * hr));
                        liTa.Add(cc);
                    }
                }
                liTa.add(new object[] { enumT.ENDTABLE});
                SC_Output.OP.NewTable_(liTa.ToArray());

                //################################################## Temperaturhäufigkeitstabelle

                SC_Output.OP.NewGroup(0, 1, false);
                // The count axis runs from 0 to the peak bin count yt1.
                SC_Output.Calc_Min_Max_dXY((0), yt1, 5, UNITid.None, false, out xmin, out xmax, out xdelt);
                dia = SC_Output.OP.NewDiagram(2, 0, 0, yn, yb, gg, ii, 2, xmin, xmax, xdelt, UNITid.None, UNITid.Temperature, true);
                dia.setXglobal(vSim);
                // The last argument is each curve's minimum temperature given as a bin index
                // relative to gg.
                dia.AddCurve(1, SC_D.tr("indoor air temperature"), Color.Salmon, 0.075, null, yOL1, (int)cT_air.MinVal.Val - gg);
                dia.AddCurve(1, SC_D.tr("operative temperature"), Color.DarkRed, 0.075, null, yOL2, (int)cT_operativ.MinVal.Val - gg);
                SC_Output.OP.EndGroup(yb + 2, 17, 0, 0, false);


                dia.MakeLegend_(0.4 * yn, 0.1, 0.6 * yn - 0.1, 0.4);
                dia.descrTop = SC_D.tr("Temperature frequency");
                dia.descrLeft = SC_D.tr("Time") + " " + SC_D.sUnit(UNITid.InfiltrationVelocity, true);
                dia.descrBottom = SC_D.tr("Temperature") + " " + SC_D.sUnit(UNITid.Temperature, true);

                SC_Output.OP.EndGroup(yb + 2, 17, 0, 0, false);

                SC_Output.OP.NewGroup(0, 0, false);
                // The cumulative axis has a fixed top of 10000, which is above the largest
                // possible count of 8760 hours in a full year.
                SC_Output.Calc_Min_Max_dXY((0), (double)10000, 5, UNITid.None, false, out xmin, out xmax, out xdelt);
                dia = SC_Output.OP.NewDiagram(2, 0, 0, yn, yb, gg, ii, 2, xmin, xmax, xdelt, UNITid.None, UNITid.Temperature, true);
                dia.setXglobal(vSim);
                dia.AddCurve(1, SC_D.tr("indoor air temperature"), Color.Salmon, 0.075, null, yOL3);
                dia.AddCurve(1, SC_D.tr("operative temperature"), Color.DarkRed, 0.075, null, yOL4);
                SC_Output.OP.EndGroup(yb + 2, 17, 0, 0, false);


                dia.MakeLegend_(0.4 * yn, 0.1, 0.6 * yn - 0.1, 0.4);
                dia.descrTop = SC_D.tr("Temperature frequency accumulated");
                dia.descrLeft = SC_D.tr("Time") + " " + SC_D.sUnit(UNITid.InfiltrationVelocity, true);
                dia.descrBottom = SC_D.tr("Temperature") + " " + SC_D.sUnit(UNITid.Temperature, true);

                SC_Output.OP.EndGroup(yb + 2, 17, 0, 0, false);

                //################################################## Ergebnistabelle
                dz.CreateOutput_MainResults_WUFIplus_("");
                dz.CreateOutput_WUFIplus_EnergyBalance(null);

                //############################################################################################################

                double yChart = 0;
                // The three charts are stacked vertically, because each call moves yChart down by
                // the height it used, and the group closes 1 unit below the last chart.
                SC_Output.OP.NewGroup(0, 2, false);
                create_Chart(0, "Transmission heat losses - areas", ref yChart);
                create_Chart(1, "Transmission heat losses - windows", ref yChart);
                create_Chart(2, "Solar gains by widows", ref yChart);

                SC_Output.OP.EndGroup(yChart + 1, 17, 0, 0, false);
            }
        }

        //type: 0 heat loss by area, 1 heat loss by window, 2 solar gain
        private void create_Chart(int type, string title, ref double y)
        {
            // Draws one horizontal bar chart at height y for this zone's outer components and then
            // moves y down. Type 0 draws opaque components with heat-loss results, type 1 windows
            // with heat-loss results, and type 2 windows with solar-gain results.
            List<d_Component> liC = new List<d_Component>();
            d_Component ic;
            int count, i;
            double[][] ss;
            string[][] sName;
            string[] names;
            double h = 0.55;
            Output_Chart cha;

            foreach (object o in this.dz.pVar.Building.ListComponent)
            {
                ic = (d_Component)o;
                // Only components assigned to this zone by identity number and not being inner
                // partitions are included. Types 1 and 2 both pick transparent components.
                if (ic.IdentNrZone.Val == this.dz.IdentNr.Val && !ic.is_InnerPartition())
                {
                    if (type == 0)
                    {
                        if (ic.is_Opaque()) liC.Add(ic);
                    }
                    else
                    {
                        if (ic.is_Transparent()) liC.Add(ic);
                    }
                }
            }
            count = liC.Count;
            ss = new double[count][];
            sName = new string[count][];
            // The two bar segments per component are labelled as heating period and free-floating
            // period.
            names = SC_D.tr(new string[] { "Heating period", "Free floating period" });
            for (i = 0; i < count; i++)
            {
                ss[i] = new double[2];
                sName[i] = new string[2];
                if (type == 0 || type == 1)
                {
                    // For losses, index 2 of the component results is the heating-period part and
                    // index 1 minus index 2 the rest. For example a total of 800 with 600 in the
                    // heating period gives 600 and 200.
                    ss[i][0] = liC[i].Results.ResDouble.dVal(2);
                    ss[i][1] = liC[i].Results.ResDouble.dVal(1) - liC[i].Results.ResDouble.dVal(2);
                }
                else
                {
                    // Solar gains use indices 5 and 4 of the component results in the same way.
                    ss[i][0] = liC[i].Results.ResDouble.dVal(5);
                    ss[i][1] = liC[i].Results.ResDouble.dVal(4) - liC[i].Results.ResDouble.dVal(5);
                }
                // Only the first name slot of each bar is filled, with the component's text.
                sName[i][0] = liC[i].ToString();
            }

            cha = SC_Output.BarChart(1, true, false, true, 5, y, 7, h,
                                     UNITid.Energy, double.NaN, 0, 0, 5,
                                     0, 0, 5, 3, false, false,
                                     ss, sName, new System.Drawing.Color[][] { new Color[] { Color.DarkBlue, Color.DarkRed }, });

            // The chart call can return null, and the labels and legend are then skipped.
            if (cha != null)
            {
                cha.coUnitBottom = true;
                cha.sTextTop = SC_D.tr(title);
                cha.setLegend(names, new System.Drawing.Color[] { Color.DarkBlue, Color.DarkRed });
            }
            // y always advances by 0.55 per component plus 1.5, even without a chart. For example
            // 10 components move it by 7.0.
            y = y + (count * h + 1.5);
        }
    }
}
