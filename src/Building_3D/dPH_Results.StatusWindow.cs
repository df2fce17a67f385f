/*
 * Turns passive-house calculation results into report output: value-with-unit strings,
 * per-component tables and bar charts, a status block, and a monthly site-energy report. For
 * component charts, the short ChartComponents overload counts the components of the requested
 * type. Up to 50 are drawn in one call to the full overload; larger sets are split into packs of
 * 50 that share one axis maximum, with all table packs drawn first and then all chart packs. The
 * vertical position y and the page counter are passed by reference, so each step continues below
 * the previous one and NewPage can move it. Report blocks are built through SCReport as start,
 * optional add calls, then end.
 */
using Building_3D;
using passive;
using BranoRia;
using RS_Output;
using Logo_W;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using static RS_Output.SC_Output;

namespace Building_3D
{
    /// <summary>
    /// Represents the results of a PassivHaus (dPH_Cases) (unit result)
    /// </summary>
    public partial class dPH_Results : C_Basic
    {
        /// <summary>
        /// Converts val1 to IP units when needed, formats it, and appends the unit text. Only
        /// AppType 0 uses val2, as a "(+val2)" suffix on the number; 1, 2 and any other value add a
        /// per-meal, per-cover or per-day suffix to the unit instead. For example, val1 = 12, val2
        /// = 3 and AppType 0 give "12 (+3)" followed by a space and the unit, with digits set by
        /// SCReport.sformat.
        /// </summary>
        private string output2Values(double val1, double val2, int AppType, UNITid iu)
        {
            // AppType 0: logo and Button
            //         1: integrated bar char vertical text
            //         2: integrated bar char horiziontal text;
            //         else footnote

            string sVar1 = SC_D.ConvertToIPifNecessary(val1, iu).ToString(RS_Output.SCReport.sformat);
            string std = SC_D.sUnit(iu, false);
            if (AppType == 0)
                sVar1 += " (+" + SC_D.ConvertToIPifNecessary(val2, iu).ToString(SCReport.sformat) + ")";
            else if (AppType == 1)
                std += "/meal";
            else if (AppType == 2)
                std += "/cover";
            else
                std += "/d";

            return sVar1 + " " + std;
        }
        /// <summary>
        /// Draws the table and/or bar chart for the components from indexLow up to, but not
        /// including, indexHigh_plus1. Each component gets a heating and a cooling value. Type 1
        /// reads area, types 2 and 3 read window (3 uses solar gains), and type 4 reads
        /// thermalBridge. y moves down past everything drawn, and NrPage advances if the chart
        /// needs a new page.
        /// </summary>
        private void ChartComponents(c_passive phpp_case, string title, int type, double x, ref double y, List<string> listNames, ref int NrPage, int indexLow, int indexHigh_plus1, bool coTable, bool coChart, bool coInsertTableType1, double AminSI, double AmaxSI, double AminIP, double AmaxIP)
        {
            bool coNames = false;
            double bar;
            double dNameX = 0;
            double bLeft = 7;
            int lencomp = indexHigh_plus1 - indexLow;
            int j;
            string tit = "";

            // The caption is empty for a table-only call that starts at index 0. Any later pack
            // gets the translated "(continue)" suffix, whether it draws a table or a chart.
            if (coChart) tit = SC_D.tr(title);
            if (indexLow > 0) tit = SC_D.tr(title) + " (" + SC_D.tr("continue") + ")";
            Output_SmallTable oTable = null;
            // Type 3 never creates a table, so oTable stays null. Every later table use checks
            // either type != 3 or a non-null row object.
            if (type != 3)
            {
                if (coTable)
                {
                    oTable = new Output_SmallTable(tit);
                    oTable.Y = y;
                    oTable.dYTop = 0;
                }
            }
            // tB is the header row height in cm. Types 2 and 4 override it, and it is used both
            // for the fit check and for advancing y after the table.
            double tB = 1.2;
            double[] cW = null;
            object[] obj = null;
            if (type == 1)
            {
                if (coTable)
                {
                    tB = 1.2;
                    // One width per column: eight columns in total, with the wide first column
                    // holding the name.
                    cW = new double[] { 6, 1.5, 1.5, 1.5, 1.5, 1.5, 1.75, 1.75 };
                    obj = SC_D.ColumnHeader(new object[] { "Name", "Area", UNITid.Area, "Average~U-value", UNITid.UValue, "Absorption~coefficient", "Emission~coefficient", "Reduction~factor~shading", UNITid.FractionP, "Transmission~losses~heating", UNITid.Energy_kWh_a, "Transmission~losses~cooling", UNITid.Energy_kWh_a });
                    oTable.AddRow(tB, enumFont.Tiny, obj, cW, new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 1 }, new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 });
                }
            }
            else if (type == 2)
            {
                if (coTable)
                {
                    cW = new double[] { 5, 0.8, 1.2, 1.2, 1.2, 1.2, 1.3, 1.2, 1.1, 1.4, 1.4 };
                    tB = 1.5;
                    obj = SC_D.ColumnHeader(new object[] { "Name", "Quan-~tity", "Incli-~nation", UNITid.Angle, "U-value~total", UNITid.UValue, "SHGC~(perpen-~dicular)", "Reduction~factor~shading", UNITid.FractionP, "Reduction~factor~shading~summer", UNITid.FractionP, "Solar~gain~heating", UNITid.Energy_kWh_a, "Solar~gain~cooling", UNITid.Energy_kWh_a, "Transmission~losses~heating", UNITid.Energy_kWh_a, "Transmission~losses~cooling", UNITid.Energy_kWh_a });
                    oTable.AddRow(tB, enumFont.Tiny, obj, cW, new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 }, new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 });
                }
            }
            else if (type == 3)
            { // Only chart colum is useful.
            }
            else if (type == 4)
            {
                if (coTable)
                {
                    tB = 0.95;
                      cW = new double[] { 6.5, 1.5, 1.5, 1.5, 1.5 };
                    obj = SC_D.ColumnHeader(new object[] { "Name", "Length", UNITid.ThermalBridgeLength, "Psi-value", UNITid.BridgeValue,  "Transmission~losses", UNITid.Energy_kWh_a, "Transmission~losses cooling", UNITid.Energy_kWh_a });
                    oTable.AddRow(tB, enumFont.Tiny, obj, cW, new int[] { 1, 1, 1, 1, 1, 1 }, new int[] { 0, 1, 2, 3, 4, 5 });
                    // The thermal-bridge table has only five columns, so it is moved right on the
                    // page.
                    oTable.X = 2.25;
                }
            }

            // yrowStep is the data row height. yChartMax is the height per bar: 0.55 cm, or the
            // usable page height minus 3 cm divided by 50, whichever is smaller. For example, 28
            // cm usable gives (28-3)/50 = 0.5 cm, so 50 bars still fit on one page.
            double yrowStep = 0.45;
            double yChartMax = Math.Min(0.55, (OP.paper.YmaxControlNexPageCm - OP.paper.topMarginCm - 3) / 50);
            double yChartStart = 0.8;
            double xmax = 16;

            if (coNames)
            {
                xmax = lencomp * yChartMax;
                if (xmax > 16)
                {
                    xmax = 16;
                    yChartMax = xmax / lencomp;
                }
                bar = 8;
            }
            else
            {
                // yEnd estimates where the table ends and yPossible is the space left below y.
                // Types 1 and 4 reserve extra space below the table. If the table would overflow,
                // the row height shrinks to fit. For example, 50 rows with tB 1.2 and yPossible 20
                // give yEnd 23.7, so yrowStep becomes (20-1.2)/50 = 0.376.
                double yEnd = tB + lencomp * yrowStep;
                double yPossible = OP.paper.YmaxControlNexPageCm - OP.paper.topMarginCm - y - 1;
                double yForChart = lencomp * yChartMax + 1;

                if (type == 1)
                    yPossible -= 4;
                else if (type == 4)
                    yPossible -= 1.2;

                // bar is the full chart height: one yChartMax per component plus 1 cm.
                bar = lencomp * yChartMax + 1;
                if (yEnd > yPossible)
                {
                    yrowStep = (yPossible - tB) / lencomp;
                    yEnd = tB + lencomp * yrowStep;
                }

            }


            // dd holds two values per component in this pack (index 0 heating period, index 1
            // cooling period), matching the two legend entries and the two bar colours. leg holds
            // one label per component.
            double[][] dd = new double[lencomp][];
            string[][] leg = new string[lencomp][];
            string[] LegendTypep = SC_D.tr(new string[] { "Heating period",
                                                "Cooling period" });
            for (int q1 = indexLow; q1 < indexHigh_plus1; q1++)
            {
                j = q1 - indexLow;
                // The widest name is tracked so the chart can be shifted right far enough to leave
                // room for its labels.
                double namelen = OP.drawer.TextWidth_cm(listNames[q1]);
                if (namelen > dNameX)
                    dNameX = namelen;
                dd[j] = new double[2];

                if (type == 1)
                {
                    if (coTable)
                        obj = new object[] { listNames[q1], SC_D.ConvertToIPifNecessary(phpp_case.area[q1].InputArea_m_2, UNITid.Area), SC_D.ConvertToIPifNecessary(phpp_case.area[q1].AverageU_Value_W_m3_K, UNITid.UValue).ToString("#0.###"),
                            phpp_case.area[q1].AbsorptionCoefficient, phpp_case.area[q1].EmissionCoefficient, phpp_case.area[q1].ReductionFactorShading * 100, SC_D.ConvertToIPifNecessary(phpp_case.area[q1].TransmissionLosses_Monatsv_kWh_a, UNITid.Energy_kWh_a), SC_D.ConvertToIPifNecessary(phpp_case.area[q1].TransmissionLosses_Cooling_kWh_a, UNITid.Energy_kWh_a) };
                    dd[j][0] = phpp_case.area[q1].TransmissionLosses_Monatsv_kWh_a;
                    dd[j][1] = phpp_case.area[q1].TransmissionLosses_Cooling_kWh_a;
                }
                else if (type == 2)
                {
                    if (coTable)
                        obj = new object[] { listNames[q1], phpp_case.window[q1].QuantityWindwos, phpp_case.window[q1].InclinationFromHorizontal_grad,
                        SC_D.ConvertToIPifNecessary(phpp_case.window[q1].AverageU_Value_Window_W_m2K,UNITid.UValue).ToString("#0.###"), 
                            phpp_case.window[q1].G_Value_prependicular, phpp_case.window[q1].ReductionFactorSolarRadiation_Shading_Total * 100, phpp_case.window[q1].ReductionFactors_Shading_Total_Summer * 100,
                            SC_D.ConvertToIPifNecessary(phpp_case.window[q1].SolarGain_kWh_a, UNITid.Energy_kWh_a).ToString(SCReport.sformat), SC_D.ConvertToIPifNecessary(phpp_case.window[q1].SolarGain_Summer_kWh_a, UNITid.Energy_kWh_a).ToString(SCReport.sformat),
                            SC_D.ConvertToIPifNecessary(phpp_case.window[q1].TransmissionLosses_Monatsv_kWh_a, UNITid.Energy_kWh_a).ToString(SCReport.sformat), SC_D.ConvertToIPifNecessary(phpp_case.window[q1].TransmissionLosses_Cooling_kWh_a, UNITid.Energy_kWh_a).ToString(SCReport.sformat) };
                    dd[j][0] = phpp_case.window[q1].TransmissionLosses_Monatsv_kWh_a;
                    dd[j][1] = phpp_case.window[q1].TransmissionLosses_Cooling_kWh_a;
                }

                else if (type == 3)
                { // No Extra table 
                    dd[j][0] = phpp_case.window[q1].SolarGain_kWh_a;
                    dd[j][1] = phpp_case.window[q1].SolarGain_Summer_kWh_a;
                    if (j == 0) LegendTypep = SC_D.tr(new string[] { "Heating period",
                                                "Cooling period" });
                }
                else if (type == 4)
                {
                    if (coTable)
                        obj = new object[] { listNames[q1], SC_D.ConvertToIPifNecessary(phpp_case.thermalBridge[q1].Input_Length, UNITid.ThermalBridgeLength),
                            SC_D.ConvertToIPifNecessary(phpp_case.thermalBridge[q1].Input_PsiValue,UNITid.BridgeValue).ToString(SCReport.sFormat(enumOP.Thermal_Bridges_Psi_Value)),
                            SC_D.ConvertToIPifNecessary(phpp_case.thermalBridge[q1].TransmissionLosses_Monatsv_kWh_a, UNITid.Energy_kWh_a), SC_D.ConvertToIPifNecessary(phpp_case.thermalBridge[q1].TransmissionLosses_Cooling_kWh_a, UNITid.Energy_kWh_a)};
                    dd[j][0] = phpp_case.thermalBridge[q1].TransmissionLosses_Monatsv_kWh_a;
                    dd[j][1] = phpp_case.thermalBridge[q1].TransmissionLosses_Cooling_kWh_a;
                }

                // obj stays null unless coTable is set, because row objects are only built for
                // tables. The first data row passes the row height, column widths and per-column
                // settings, and later rows use the single-argument AddRow.
                if (obj != null)
                {
                    if (coTable)
                    {
                        if (j == 0)
                            oTable.AddRow(yrowStep, enumFont.Tiny, obj, cW, new int[] { 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 }, new int[1]);
                        else
                            oTable.AddRow(obj);
                    }
                }
                leg[j] = new string[1];
                leg[j][0] = listNames[q1];
            }
            if (type != 3)
            {
                if (coTable)
                {
                    OP.AddNewEl(oTable);
                    // Moves y below the table: its rows at the possibly shrunken step, plus the
                    // header, plus a 0.05 cm gap.
                    y = y + (lencomp * yrowStep + tB + 0.05);
                }
                if (type == 1)
                {
                    // The degree-hours table is drawn only under the type 1 table, and only when
                    // the caller asks for it. The short overload asks for it only on the final
                    // table pack.
                    if (coInsertTableType1 && coTable)
                    {
                        y = y + 0.5;
                        cW = new double[] { 4, 2.5, 2.5 };
                        oTable = new Output_SmallTable(SC_D.tr("Degree hours") + " " + SC_D.sUnit(UNITid.Energy_Temp_a, true));
                        oTable.AddRow(yrowStep, enumFont.Tiny, SC_D.tr(new string[] { "", "Heating", "Cooling" }), cW, new int[] { 1, 1, 1 }, new int[] { 0, 1, 2 });
                        oTable.AddRow(yrowStep, enumFont.Tiny, new object[] { SC_D.tr("Ambient heating"), 
                            SC_D.ConvertToIPifNecessary(phpp_case.HeatingDegreeHoursExterior_Monatsv_kKh, UNITid.Energy_Temp_a).ToString(SCReport.sformat),
                            SC_D.ConvertToIPifNecessary(phpp_case.Sub_HeatingDegreeHoursAmbient_Cooling,
                            UNITid.Energy_Temp_a).ToString(SCReport.sformat) }, cW, new int[] { 0, 1, 1 }, new int[1]);
                        oTable.AddRow(yrowStep, enumFont.Tiny, new object[] { SC_D.tr("Ground heating"),
                            SC_D.ConvertToIPifNecessary(phpp_case.HeatingDegreeHoursGround_Monatsv_kKh, UNITid.Energy_Temp_a).ToString(SCReport.sformat), 
                            SC_D.ConvertToIPifNecessary(phpp_case.Sub_HeatingDegreeHoursGround_Cooling, UNITid.Energy_Temp_a).ToString(SCReport.sformat) }, cW, new int[] { 0, 1, 1 }, new int[1]);
                        OP.AddNewEl(oTable);
                        oTable.Y = y;
                        oTable.dYTop = 0;
                        // Pushes the chart start down by the three rows of the degree-hours table.
                        yChartStart += 3 * yrowStep;
                    }
                }
            }
            // Leaves a larger gap before the chart when a table was drawn above it.
            if (type != 3 && coTable) y = y + (yChartStart + 1);
            else y = y + 1;

            if (coNames)
            {
                x = 0.5 * (17 - xmax);
            }
            else
            {
                // Centres the chart on a 17 cm width, allowing for the label column and the 7 cm
                // left band, and caps x at 8. For example, dNameX = 4 gives (17-4-7)/2+4 = 7,
                // while dNameX = 7 would give 8.5 and is capped to 8.
                x = (17 - dNameX - bLeft) / 2 + dNameX;
                if (x > 8) x = 8;
            }

            if (coChart)
            {
                // check new page or shorter
                double yPossible = OP.paper.YmaxControlNexPageCm - OP.paper.topMarginCm - y;
                // If the chart does not fit below y, the code first steps back the 1 cm gap and
                // starts a new page. If the chart is still too tall for a whole page, the bar
                // height is reduced to fit. For example, 25 cm of space for 60 components gives
                // yChartMax = 25/60.
                if (bar > yPossible)
                {
                    y = y - 1;
                    NewPage(ref y, ref NrPage, 0.55);
                    yPossible = OP.paper.YmaxControlNexPageCm - OP.paper.topMarginCm - 1;
                    if (bar > yPossible)
                    {
                        yChartMax = yPossible / lencomp;
                        bar = lencomp * yChartMax + 1;
                    }
                }
                // The axis bounds come from the caller. The short overload passes zeros for a
                // single pack, and a shared maximum when splitting so that all packs use the same
                // scale.
                Output_Chart oObj = BarChart(1, true, coNames, x, y, bLeft, yChartMax, UNITid.Energy_kWh_a, double.NaN, AminSI, AmaxSI, 6, AminIP, AmaxIP, 6, 2, true, false, dd, leg, new Color[][] { new Color[] { Color.DarkBlue, Color.DarkRed } });

                // BarChart may return null, so caption, grid and legend are set only when it
                // returns a chart.
                if (oObj != null)
                {
                    oObj.sTextTop = tit;
                    oObj.coFullGridHorizontal = true;
                    oObj.setLegend(LegendTypep, new Color[] { Color.DarkBlue, Color.DarkRed });
                }
                if (coNames)
                {
                    y = y + (bLeft + dNameX); // Chart der höher ist
                }
                else
                {
                    // Moves y past the chart so the next output starts below it.
                    y = y + bar;
                }
            }
        }
        // entspricht dem PHPP in Grundstellung, wenn mehr als XX Bauteile gibt die Bauteile in paketen aufteilen.
        private void ChartComponents(c_passive phpp_case, string title, int type, double x, ref double y, List<string> listNames, ref int NrPage)
        {
            // Counts the components for the type. Any type other than 1–4 leaves the count at 0
            // and takes the single-call path with an empty range.
            int maxCaseinChartNoNames = 50; 
            int lencomp = 0;
            if (type == 1) lencomp = phpp_case.area.Count;
            else if (type == 2 || type == 3) lencomp = phpp_case.window.Count;
            else if (type == 4) lencomp = phpp_case.thermalBridge.Count;

            // Up to 50 components: one call draws the table, the chart and, for type 1, the
            // degree-hours table together.
            if (lencomp <= maxCaseinChartNoNames)
                ChartComponents(phpp_case, title, type, x, ref y, listNames, ref NrPage, 0, lencomp, true, true, true, 0, 0, 0, 0);
            else
            {
                bool coTable = true;
                bool coCharts = false;
                int lowindex = 0;
                int highindex = 0;
                int pack = 50;
                int ndec = 6;
                double amax = 0;
                // Finds the largest heating or cooling value over all components, not just one
                // pack, so every chart pack gets the same axis maximum. Because amax starts at 0,
                // negative values never lower it.
                for (int i = 0; i < lencomp; i++)
                {
                    if (type == 1)
                    {
                        if (amax < phpp_case.area[i].TransmissionLosses_Monatsv_kWh_a)
                            amax = phpp_case.area[i].TransmissionLosses_Monatsv_kWh_a;
                        if (amax < phpp_case.area[i].TransmissionLosses_Cooling_kWh_a)
                            amax = phpp_case.area[i].TransmissionLosses_Cooling_kWh_a;
                    }
                    else if (type == 2)
                    {
                        if (amax < phpp_case.window[i].TransmissionLosses_Monatsv_kWh_a)
                            amax = phpp_case.window[i].TransmissionLosses_Monatsv_kWh_a;
                        if (amax < phpp_case.window[i].TransmissionLosses_Cooling_kWh_a)
                            amax = phpp_case.window[i].TransmissionLosses_Cooling_kWh_a;
                    }
                    else if (type == 3)
                    {
                        // No table
                        if (amax < phpp_case.window[i].SolarGain_kWh_a)
                            amax = phpp_case.window[i].SolarGain_kWh_a;
                        if (amax < phpp_case.window[i].SolarGain_Summer_kWh_a)
                            amax = phpp_case.window[i].SolarGain_Summer_kWh_a;
                    }
                    else if (type == 4)
                    {
                        if (amax < phpp_case.thermalBridge[i].TransmissionLosses_Monatsv_kWh_a)
                            amax = phpp_case.thermalBridge[i].TransmissionLosses_Monatsv_kWh_a;
                        if (amax < phpp_case.thermalBridge[i].TransmissionLosses_Cooling_kWh_a)
                            amax = phpp_case.thermalBridge[i].TransmissionLosses_Cooling_kWh_a;
                    }
                }
                Calc_Min_Max_dXY(0, amax, ndec, UNITid.Energy_kWh_a, false, out _, out double AmaxSI, out _);
                // The IP maximum is derived from the converted value rather than by converting
                // AmaxSI, so the IP axis gets its own rounded scale.
                Calc_Min_Max_dXY(0, SC_D.ConvertToIPifNecessary(amax, UNITid.Energy_kWh_a), ndec, UNITid.Energy_kWh_a, false, out _, out double AmaxIP, out _);

                // Pass 0 draws only tables and pass 1 draws only charts. Type 3 has no table, so
                // it runs only the chart pass.
                for (int iii = 0; iii < 2; iii++)
                {
                    // type 3 has no table, only the chart pass is made
                    if (iii != 0 || type != 3)
                    {
                        // Walks the components in packs of 50 with a new page between packs. For
                        // example, 120 components give packs 0–50, 50–100 and 100–120, with page
                        // breaks after the first two only. The degree-hours flag is true only when
                        // the pack reaches the end during the table pass.
                        while (highindex < lencomp)
                        {
                            highindex = lowindex + pack;
                            if (highindex > lencomp) highindex = lencomp;
                            ChartComponents(phpp_case, title, type, x, ref y, listNames, ref NrPage, lowindex, highindex, coTable, coCharts, (coTable && (highindex == lencomp)), 0, AmaxSI, 0, AmaxIP);
                            lowindex = highindex;
                            if (highindex < lencomp)
                            {
                                NewPage(ref y, ref NrPage, 0);
                            }
                        }
                    }
                    // Switches to chart mode and resets the indices so the while loop runs again
                    // over all packs in the second pass.
                    coTable = false;
                    coCharts = true;
                    lowindex = 0;
                    highindex = 0;
                    // The table pass ends with a page break so the charts start on a fresh page.
                    // Type 3 skipped that pass, so it gets no break.
                    if (iii == 0  && type != 3)
                        NewPage(ref y, ref NrPage, 0);
                }
            }
        }


        /// <summary>
        /// su1 sums the entries of dd[0], and su2 sums the entries of every other row. L ends as
        /// the length of the last row, or 0 when dd is empty. For example, {{1,2},{3},{4,5}} gives
        /// su1 = 3, su2 = 12 and L = 2.
        /// </summary>
        private void getSum2(double[][] dd, out double su1, out double su2, out int L)
        {
            su1 = 0;
            su2 = 0;
            L = 0;
            for (int k1 = 0; k1 < dd.Length; k1++)
            {
                L = dd[k1].Length;
                for (int k2 = 0; k2 < L; k2++)
                {
                    if (k1 == 0) su1 += dd[k1][k2];
                    else su2 += dd[k1][k2];
                }
            }

        }
        /// <summary>
        /// Uses the case of the first building part only and writes nothing if it has no case.
        /// Depending on a main-window setting, it draws either the result summary (as lines or as
        /// bar charts with a logo) or the list of warnings.
        /// </summary>
        public void CreateOutput_StatusWindow(dVariant_PH PH_Var, bool coLine)
        {
            // dbuilding part 1 phpp_case summary gets it all
            int j2;
            var dbuildingPH = (dBuildingPart_PH)PH_Var.pVar.PH_Variant.ListBuildingTypePH[0];
            if (dbuildingPH.phpp_case == null) return;

            if (SC_ProgData.FormMainWindow.coShowResultsWarnings)
            {
                PH_Var.getResultsPH_PrimaryEnergy(dbuildingPH.phpp_case, out double outPrimary, out double outPrimaryRef,
                    out double outsumHeating, out double outsumCooling, out int ndec1, out int ndec2, out UNITid iu);

                // Scale factor for the cooling-demand chart: the requirement divided by 30,
                // rounded up, and at least 1 (see below). For example, a requirement of 45 gives
                // ceiling(1.5) = 2, so that axis runs to 60 instead of 30.
                double nn1 = Math.Ceiling((double)(dbuildingPH.phpp_case.SpecificAnnualCoolingDemand_Requirement_kWh_m2a/ 30));
                j2 = (int)nn1;

                int LenList = 6;
                double dDatamax, yy1d, yy1;
                float restx = 11;
                float xtop = 0.55f;
                float yOffsetLogo = 4.4f;
                float yOffsetButton = 2.7f;
                if (j2 < 1) j2 = 1;

                // Derives a rounded axis maximum for the site-energy bar from the total site
                // energy demand.
                Calc_Min_Max_dXY(0, dbuildingPH.phpp_case.SiteEnergyDemand_Total_kWh_m2a, LenList, UNITid.Energy_kWh_m2a, false, out yy1, out dDatamax, out yy1d);

                // Each row is label, value and requirement. The two load rows are divided by the
                // treated floor area to get per-area values; as double division, a zero area
                // yields infinity or NaN rather than an exception. Site energy has no requirement,
                // so 0.0 is stored.
                object[,] aData = new object[,] {{ "Heating demand", dbuildingPH.phpp_case.SpecificHeatingDemand_kWh_m2a, dbuildingPH.phpp_case.SpecificHeatingDemand_Requirement_kWh_m2a},
                { "Cooling demand", dbuildingPH.phpp_case.SpecificAnnualCoolingDemand_kWh_m2a, dbuildingPH.phpp_case.SpecificAnnualCoolingDemand_Requirement_kWh_m2a},
                { "Heating load", dbuildingPH.phpp_case.HeatingLoad_W/ dbuildingPH.phpp_case.TreatedFloorArea_m2, dbuildingPH.phpp_case.SpecificHeatingLoad_Requirement_W_m2},
                { "Cooling load", dbuildingPH.phpp_case.CoolingLoad_Total_W/dbuildingPH.phpp_case.TreatedFloorArea_m2, dbuildingPH.phpp_case.SpecificCoolingLoad_Requirement_W_m2  },
                { "Primary energy", outPrimary, outPrimaryRef },
                { "Site energy", dbuildingPH.phpp_case.SiteEnergyDemand_Total_kWh_m2a, 0.0 }
            };

                // The line layout lists name, unit and value per row. The other layout draws one
                // bar-chart check per row, each with its own axis range and the requirement from
                // the third column. The last one, for site energy, has its check turned off.
                if (coLine)
                {
                    SCReport.new_Report( enumG.HSTRINGTAB, 0.1f, 0.35f, enumG.LSTRING, enumOP.AppType2,
                    enumG.LINES, 0.1f, 0.03f, 0.35f, aData[0, 0], UNITid.Energy_kWh_m2a, aData[0, 1],
                    enumG.ENDLINE, aData[1, 0], aData[1, 1],
                    enumG.ENDLINE, aData[2, 0], UNITid.FractionQ, aData[2, 1],
                    enumG.ENDLINE,  aData[3, 0], aData[3, 1],
                    enumG.ENDLINE,  aData[4, 0], iu, aData[4, 1],
                    enumG.ENDLINE, aData[5, 0], UNITid.Energy_kWh_m2a,  aData[5, 1]
                    );

                }
                else
                    SCReport.new_Report(enumG.HSTRING, 0.35f, enumG.TAB, 0.1f,enumG.VSTRING,enumOP.AppType2,enumG.NEWLINE, 1f,
                         enumG.LOGO, yOffsetLogo, 0.05f, yOffsetButton, restx + 0.35f, 
                         SCReport.addNameValueUnitBarChartCheck(restx, xtop, 0, 30.0, 6, 0, 9.0, 9, true, (double)aData[0, 2],true,  aData[0, 0], UNITid.Energy_kWh_m2a, aData[0, 1]),
                     SCReport.addNameValueUnitBarChartCheck(restx, xtop, 0, 30.0 * (double)j2, 6, 0, 9.0 * (double)j2, 9, true, (double)aData[1, 2], true, aData[1, 0], UNITid.Energy_kWh_m2a, aData[1, 1]),
                     SCReport.addNameValueUnitBarChartCheck(restx, xtop, 0, 20.0, 4, 0, 6.0, 6, true, (double)aData[2, 2],true, aData[2, 0], UNITid.FractionQ, aData[2, 1]),
                     SCReport.addNameValueUnitBarChartCheck(restx, xtop, 0, 20.0, 4, 0, 6.0, 6, true, (double)aData[3, 2], true, aData[3, 0], UNITid.FractionQ, aData[3, 1]),
                     SCReport.addNameValueUnitBarChartCheck(restx, xtop, 0, outsumHeating, ndec1, 0, outsumCooling, ndec2, true, (double)aData[4, 2],true, aData[4, 0], iu, aData[4, 1]),
                     SCReport.addNameValueUnitBarChartCheck(restx, xtop, 0d, dDatamax, LenList, 0.0, dDatamax, LenList, false, 0, false, aData[5, 0], UNITid.Energy_kWh_m2a, aData[5, 1]));

            }
            else
            {
                // Warning mode: writes a heading and then one text line per warning, 0.55 cm
                // apart.
                double xp, yp = 0;
                xp = 0;
                yp = 0.15;
                double ydy = 0.55;
                // The last case warning ends with a period and all earlier ones with a comma. With
                // no warnings, iskip is -1 and the loop does nothing.
                int iskip = (int)dbuildingPH.phpp_case.warningCodes.Count - 1;
                string ss = ",";

                OP.NewText(xp, yp, SC_D.tr("Please consider:"));
                yp = yp + 2 * ydy;

                // The PHIUS+ 2018 shading notice is only added when that input mode is active and
                // the mean monthly shading option is off.
                if (SC_ProgData.isPHIUS2018input(PH_Var.pVar) && !(bool)PH_Var.UseWUFIShadingMeanMonth.Val)
                {
                    OP.NewText(xp, yp, SC_D.tr("Under PHIUS+ 2018 mode, the mean monthly shading method is required")+ss);
                    yp = yp + ydy;
                }

                for (int q1 = 0; q1 <= iskip; q1++)
                {
                    if (q1 == iskip) ss = ".";

                    OP.NewText(xp, yp, 0.1,getInfo((List<object>)dbuildingPH.phpp_case.warningCodes[q1].info) + ss,false);
                    yp = yp + ydy;
                }

                // Program-wide warnings follow after an extra blank step and are written as
                // stored, without added punctuation.
                iskip = (int)SC_ProgData.Warnings.Count - 1;
                yp = yp + ydy;
                for (int q1 = 0; q1 <= iskip; q1++)
                {
                    OP.NewText(xp, yp, 0.1, SC_ProgData.Warnings[q1],false);
                    yp = yp + ydy;
                }           
            }

        }


        /// <summary>
        /// Builds one sentence from a mixed list. Strings are translated and joined with spaces. A
        /// double must be followed by a UNITid and an int (decimal places): the three are consumed
        /// together, the value is converted to IP if needed, and the number and unit are appended.
        /// For example, {"U-value", 0.15, UValue, 2} gives "U-value 0.15" plus the unit. Entries of
        /// any other type are ignored.
        /// </summary>
        public string getInfo(List<object> list)
        {
            UNITid iu;
            int ndec;
            string ss = "";
            double dd;
            int ncnt = list.Count;
            for (int iq = 0; iq < ncnt; iq++)
            {
                if (list[iq] is string)
                {
                    if (ss != "") ss += " ";
                    ss += SC_D.tr((string)list[iq]);
                }
                else if (list[iq] is double)
                {
                    dd = (double)list[iq]; iq++;
                    iu = (UNITid)list[iq]; iq++;
                    ndec = (int)list[iq];
                    dd = SC_D.ConvertToIPifNecessary(dd, iu);
                    ss += " " + SC_D.DoubleToString(dd, ndec) + " " + SC_D.sUnit(iu, false);
                }
            }
            return ss;
        }


        /// <summary>
        /// Writes this report only when a calculation has succeeded, the variant uses PHIUS 2018
        /// input, and shading preprocessing is off. It draws an electricity table and a gas table
        /// (eight uses by twelve months), then a stacked monthly bar chart for each.
        /// </summary>
        public void CreateOutput_PassiveSiteEnergyMonthlyReport(dVariant_PH PH_Var)
        {
            if (SC_ProgData.OKcalc)
            {
                if ((SC_ProgData.isPHIUS2018input(PH_Var.pVar) && !(SC_ProgData.VariantAct.coPreprocessShadingPH)))
                {
                   var case_ = ((dBuildingPart_PH)(PH_Var.pVar.PH_Variant.ListBuildingTypePH[0])).phpp_case;

                    string input = SC_ProgData.PHreportName(PH_Var.pVar);
                    string topic = SC_D.tr("SITE  ENERGY  MONTHLY  REPORT");
                   
                   string[] MonthsStringA = new string[12];

                    string[] aNames = new string[] { "Space heating", "Space cooling", 
                        "Hot water", "Auxiliary energy/fans", "Large appliances", "Lighting", "Miscellaneous loads", "Renewable electricity production" };

                    // The order of these row arrays must match aNames, because rows and names are
                    // paired by index. Each row is read at month indexes 0 to 11.
                    double[][] aDataOut_E = new double[][] { case_.SiteEnergyMonthlyElectricUse.SpaceHeating_kWh,
                case_.SiteEnergyMonthlyElectricUse.SpaceCooling_kWh, case_.SiteEnergyMonthlyElectricUse.HotWater_kWh,
                case_.SiteEnergyMonthlyElectricUse.AuxiliaryEnergyFan_kWh, case_.SiteEnergyMonthlyElectricUse.LargeAppliances_kWh,
                case_.SiteEnergyMonthlyElectricUse.Lighting_kWh, case_.SiteEnergyMonthlyElectricUse.MiscellaneousLoads_kWh,
                case_.SiteEnergyMonthlyElectricUse.RenewableElectricityProduction_kWh};

                    double[][] aDataOut_G = new double[][] { case_.SiteEnergyMonthlyGasUse.SpaceHeating_kWh,
                 case_.SiteEnergyMonthlyGasUse.SpaceCooling_kWh, case_.SiteEnergyMonthlyGasUse.HotWater_kWh,
                 case_.SiteEnergyMonthlyGasUse.AuxiliaryEnergyFan_kWh, case_.SiteEnergyMonthlyGasUse.LargeAppliances_kWh,
                 case_.SiteEnergyMonthlyGasUse.Lighting_kWh, case_.SiteEnergyMonthlyGasUse.MiscellaneousLoads_kWh,
                 case_.SiteEnergyMonthlyGasUse.RenewableElectricityProduction_kWh};


                    ListData lData;

                    // The month list is looked up by numbers 1 to 12 and stored at positions 0 to
                    // 11.
                    for (int i2 = 1; i2 < 13; i2++)
                    {
                        lData = SC_D.getListDatafromNr(SC_ProgData.IndexListMonthShort, i2);
                        MonthsStringA[i2 - 1] = lData.Name;
                    }

                    // Opens a new output topic and keeps the number it returns.
                    SC_ProgData.NrOutputVerification = OP.NewOutputTopic(SC_D.tr("Passive House Site Energy Monthly Report"), input + "  " + topic, SC_ProgData.sFootnote(), 1, false);

                    SCReport.start(enumG.NEWLINE, 0.25f, enumOP.ENDPAGE, enumG.LINE, topic,
                        enumG.TEXT, 0.75f, enumOP.BOXES);

                    SCReport.end();

                    string title = "ELECTRICITY USE";
                    double[][] aDataUse = aDataOut_E;

                    double[][] aDataChart = new double[12][];
                    int lenChart = aNames.Length;
                    float colSlot = 1;
                    float yChart = 8f;
                    float xStart = 1f;
                    Output_Chart oObj = null;
                    for (int i = 0; i < 12; i++)
                    {
                        aDataChart[i] = new double[lenChart];
                    }
                    for (int q2 = 0; q2 < 2; q2++)
                    {
                        // The loop runs twice: first with the electricity title and data, then
                        // with the gas ones, which are swapped in at the end of each pass. Each
                        // table is opened by start and closed by end before the next one begins.
                        SCReport.start(enumG.TEXT, 0.3f, enumFont.Header, enumOP.TAB, enumOP.LINE, title, " ",
                        UNITid.Energy_kWh, enumOP.TAB2, enumG.TEXT, 0.45f, SCReport.addStartTable(),
                        enumG.NEWLINE, 0.65f, enumG.COLUMNS, 5f, 1f, enumG.FONT, enumFont.Small, SCReport.addTableHeader(), "Type",
                         MonthsStringA, SCReport.addEndTableHeader(), SCReport.addDefaultAlignFillColumns(), enumG.NEWLINE, 0.5f, UNITid.None, enumOP.AppType2);

                        for (int i = 0; i < aNames.Length; i++)
                        {
                            SCReport.add(aNames[i], aDataUse[i], enumG.ENDROW);
                        }
                        SCReport.end(enumG.Photo_ELEMENT_END);

                        title = "GAS USE";
                        aDataUse = aDataOut_G;
                    }
                    // Resets to electricity data because the table loop left the gas data
                    // selected.
                    aDataUse = aDataOut_E;
                    string ytittle = "Electric consumption (kWh)";
                    SCReport.start();

                    for (int q2 = 0; q2 < 2; q2++)
                    {
                        for (int i2 = 0; i2 < 12; i2++)
                        {
                            for (int i = 0; i < lenChart; i++)
                            {
                                // Transposes the data to one bar per month, with one stacked
                                // segment per use. NaN or infinite values become 0 so the chart
                                // can still be scaled. Every cell is overwritten, so the same
                                // array serves both charts.
                                if (double.IsNaN(aDataUse[i][i2]) || double.IsInfinity(aDataUse[i][i2]))
                                    aDataChart[i2][i] = 0;
                                else
                                    aDataChart[i2][i] = aDataUse[i][i2];
                            }
                        }
                        oObj = SCReport.BarChart(1, false, true, false, yChart, colSlot, UNITid.Energy_kWh, double.NaN, 0, 0, 5,
                            0, 0, 5, false, false, aDataChart, null, new Color[][] {
                            (SCReport.listColorsLisa(false, 7, lenChart)).ToArray() });
                        // Only the first chart gets a legend, placed to the right of the 12 month
                        // columns and centred on the chart height. With 8 uses at 0.55 cm spacing,
                        // yLegend = 8 - 2.2 + 0.5 = 6.3.
                        if (q2 == 0)
                        {
                            oObj.setLegend(aNames, (SCReport.listColorsLisa(false, 7, lenChart)).ToArray());
                            oObj.xLegend = xStart + 12 * colSlot;
                            oObj.widthBarLegend = colSlot / 3;
                            oObj.dyLegend = 0.55;
                            oObj.partHeightLegend = 0.6;
                            oObj.yLegend = yChart - (lenChart * oObj.dyLegend / 2) + 0.5;
                            oObj.ConnectWithNext = true;
                        }

                        // Adds the axis title centred over the months, then the chart, then the
                        // month labels, one per column slot and starting half a slot in so each
                        // label sits under its bar.
                        SCReport.add(enumG.TEXT, 1f, enumG.XVALUE, xStart + 6 * colSlot, enumFont.Bold,
                         enumG.STRING3, ytittle, enumG.XVALUE, xStart, enumG.TEXT, 0.5f, oObj,
                        enumG.TEXT, yChart + 0.05f, enumG.XVALUE, xStart + colSlot / 2, enumG.FONT, enumFont.Tiny, enumG.ALIGNX,
                        1, enumG.STRING, "", enumG.COLUMNS, colSlot, enumG.STRINGS, MonthsStringA, enumG.ENDSTRINGS);

                        // Switches to gas data and title for the second chart. Both charts are
                        // added inside the one start/end block.
                        aDataUse = aDataOut_G;
                        ytittle = "Gas consumption (kWh)";
                    }
                    SCReport.end();
                }
            }

        }
    }
}
