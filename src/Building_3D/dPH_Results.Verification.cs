/*
 * Builds the multi-page passive-house verification report for one variant by writing labels,
 * values, bar charts, pie charts and tables into the shared output object SC_Output.OP. Nearly
 * every number comes from the calculated case (phpp_case) of the variant's first building part. A
 * single vertical cursor, yAct, runs through every section and is passed by ref to most helpers.
 * NewPage starts each page group, and yAct1/yAct2 save a row start so a second column or a chart
 * can be placed beside a table. Label columns are drawn by CreateOutput_data overloads that take
 * the cursor by value, and the value overloads then advance it by ref, so labels must be written
 * before their values. The local command list data and the member flag coUnitNotVisible are reused
 * across sections, and EndGroup closes the output at the final cursor position.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using passive;
using BranoRia;
using RS_Forms;
using RS_Output;

namespace Building_3D {
    public partial class dPH_Results : C_Basic {
        /// <summary>
        /// Produces the whole report in one top-to-bottom pass, so the order of the blocks below is
        /// the order they appear on paper. Nothing is returned; every element goes into the output
        /// topic opened at the start. PH_Var supplies the project variant (pVar), the certificate
        /// criteria and the primary-energy result helper.
        /// </summary>
        public void CreateOutput_Verfification(dVariant_PH PH_Var) {
            // Writes nothing unless the last calculation succeeded and the active variant is not
            // in shading-preprocessing mode. If either check fails the method returns without
            // opening a topic, so no partial report is left behind.
            if (SC_ProgData.OKcalc && !SC_ProgData.VariantAct.coPreprocessShadingPH) {
                // Command list for SCReport tables. It is filled and rendered for the calculation
                // parameters, then cleared and refilled for the heat generation table, so each use
                // must start with Clear.
                myArrayList data = new myArrayList();
                // The report name for this variant becomes the first part of the topic heading,
                // followed by the translated "VERIFICATION".
                string s = SC_ProgData.PHreportName(PH_Var.pVar);
                // Only the first entry of the building-type list is read, and the cast assumes it
                // is a dBuildingPart_PH. Its phpp_case, held in PHP below, supplies almost every
                // value in the report.
                dBuildingPart_PH PH = (dBuildingPart_PH)PH_Var.pVar.PH_Variant.ListBuildingTypePH[0];
                // Opens a new output topic and stores its number in
                // SC_ProgData.NrOutputVerification, which keeps the topic reachable by that number
                // outside this method.
                SC_ProgData.NrOutputVerification = SC_Output.OP.NewOutputTopic(SC_D.tr("Passive House verification"), s + "  " + SC_D.tr("VERIFICATION"), SC_ProgData.sFootnote());
                c_passive PHP = PH.phpp_case;
                // Vertical cursor for the current page. Each block adds its own height to it, and
                // it is compared with the paper's page limits in cm near the end, so all offsets
                // here are in the same unit.
                double yAct = 0;
                // Snapshots of yAct. yAct2 usually marks the first row of a block so a second
                // column or a bar chart can start level with it. yAct1 places a value on a
                // subtitle's line without moving the main cursor.
                double yAct1, yAct2;
                double X3, X4;
                // Page counter, passed by ref to NewPage and ChartComponents, which may both start
                // pages.
                int page = 0;
                // Row pitch for label and value rows. It is reassigned per section (0.5, 0.55,
                // 0.6, 0.92), and every row offset and rule position in a section depends on the
                // value current at that point.
                double data_dY2 = 0.5;
                // X is the value column of the left block; dX is the offset at which values follow
                // their labels.
                double X = 5;
                double dX = 5.8;
                // X2 starts the right-hand column. dX2 = 17 - 9 = 8 is its width, since 17 serves
                // as the right edge throughout the report.
                double X2 = 9;
                // Value column of the right-hand block: 9 + 5.8 = 14.8 until it is recomputed for
                // the ground data and the annual demand columns.
                double X2_2 = X2 + dX;
                double dX2 = 17.0 - X2;
                // Height of the project image at the top of the first page.
                double yChart = 4.1;
                // Used only by the climate graphs.
                double Ymargin = 0.05;
                // Length of the verification bar charts. Later sections reuse the variable with
                // other values, so each chart reads whatever was last assigned.
                double HeightDraw1 = 6.5;
                // Bar thickness, chosen equal to the 0.55 row pitch, so that a bar lines up with
                // one table row.
                double barWidth = 0.55;
                double n1, n3, dY1;
                double Scale, Max, dY;
                string s1, s2 = "";
                Output_Chart chart;
                object[] o1;

                // Set for the summary pages and cleared before the annual heat demand pages; the
                // flag is a member, so it stays in effect for every helper called in between.
                coUnitNotVisible = true;

                // Four number-format strings, fetched once and passed as the format argument of
                // the value rows. Which precision each one gives is decided inside SCReport.
                string table1 = SCReport.sFormat(enumOP.eOPr);
                string table2 = SCReport.sFormat(enumOP.eOP2r);
                string table4 = SCReport.sFormat(enumOP.eOP4r);
                string table55 = SCReport.sFormat(enumOP.eOP55r);

                // Starts the first page and sets yAct and page for it.
                NewPage(ref yAct, ref page);

                // The project image fills the right column from X2 to 17, while the building
                // information table runs down the left side at the same height.
                SC_Output.insertImageRect(X2, yAct, dX2, yChart, true, SC_ProgData.d.dProjectData.Image_Project);

                // The subtitle is limited to the width X2, so it does not run under the image.
                SC_Output.CreateOutput_subtitle_1(true, "BUILDING INFORMATION", X2, 0, ref yAct);

                // Seven labels drawn at the current yAct. This overload takes the cursor by value,
                // so the value rows that follow start on the same first row.
                CreateOutput_data(0, yAct, data_dY2, new string[7] { "Category", "Status", "Building type", "Year of construction", "Dwelling units", "Number of occupants", "Occupant density" });
                // Occupant density is treated floor area per occupant, for example 150 m² / 4 =
                // 37.5. With no occupants it becomes NaN instead of dividing by zero.
                if (PHP.NumberOfOccupants > 0)
                    dY1 = PHP.TreatedFloorArea_m2 / PHP.NumberOfOccupants;
                else
                    dY1 = double.NaN;

                // Six values for the first six labels: three enum texts, the year, the household
                // count and the occupant count formatted "#0.#" with the occupant setting in
                // parentheses. yAct advances by one row per value.
                CreateOutput_data(UNITid.None, "#0.#", X, true, 0, ref yAct, data_dY2, new object[] { PH.BuildingType_PH.ToString(), PH.BuildingStatuse_PH.ToString(),
                    PH.BuildingType1_PH.ToString(), SC_ProgData.d.dProjectData.YearOfConstruction.s, PHP.NumberOfHouseholds,
                    PHP.NumberOfOccupants.ToString("#0.#") + " (" + PH.SettingNumberOfOccupants_PH.ToString() + ")" });
                // Seventh row: the density computed above, possibly NaN.
                CreateOutput_data(UNITid.peoplePerArea, table2, X, true, 0, ref yAct, data_dY2, new object[] { dY1 });

                // Gap before the boundary-condition block.
                yAct += 0.4;

                /* Boundary conditions */
                data_dY2 = 0.92;
                // Remembers the block's top so the building geometry column to the right can start
                // on the same line.
                yAct2 = yAct;
                SC_Output.CreateOutput_subtitle_2(true, "Boundary conditions", 7, 0, ref yAct);
                CreateOutput_data(0, yAct, data_dY2, new string[4] { "Climate", "Internal heat gains", "Interior temperature", "Overheat temperature" });

                // The climate name is a plain string, written through its own overload at dX + 1
                // on the first row.
                CreateOutput_data(dX + 1, ref yAct, data_dY2, PH.pVar.Climate.PH_Climate.ToString(), 5.2, 2);
                // The internal gains and the two temperatures fill rows two to four under the four
                // labels.
                CreateOutput_data(UNITid.W_m2, table2, dX, true, 2, ref yAct, data_dY2, new object[] { PHP.SpecificPowerInternal_W_m2 });
                CreateOutput_data(UNITid.tT, table2, dX, true, 2, ref yAct, data_dY2, new object[] { PHP.InteriorTemperature_degreeC, PHP.OverheatingLimit_degreeC });

                data_dY2 = 0.55;
                // Rewinds the cursor to the saved top so the geometry column starts level with the
                // boundary conditions.
                yAct = yAct2;
                SC_Output.CreateOutput_subtitle_2(true, "Building geometry", 7, X2, ref yAct);
                // Six labels in the right column; the six single-value calls below fill them one
                // row each at X2_2.
                CreateOutput_data(X2, yAct, data_dY2, new string[6] { "Enclosed volume", "Net-volume", "Total area envelope", "AV ratio", "Floor area", "Envelope area/iCFA" });

                // Envelope area per treated floor area, for example 400 / 160 = 2.5. A floor area
                // at or below 1e-05 gives NaN instead of a huge ratio.
                if (PHP.TreatedFloorArea_m2 > 1e-05) dY1 = PHP.AreaSumThermalEnvelope_m2 / PHP.TreatedFloorArea_m2;
                else dY1 = double.NaN;
                CreateOutput_data(UNITid.V, table2, X2_2, true, 2, ref yAct, data_dY2, new object[] { PHP.Enclosed_Volumen_Ve_m3 });
                CreateOutput_data(UNITid.V, table2, X2_2, true, 2, ref yAct, data_dY2, new object[] { PHP.RoomVentilationVolume_m3 });
                CreateOutput_data(UNITid.A, table2, X2_2, true, 2, ref yAct, data_dY2, new object[] { PHP.AreaSumThermalEnvelope_m2 });
                CreateOutput_data(UNITid.V_A, table2, X2_2, true, 2, ref yAct, data_dY2, new object[] { PHP.AVRatio });
                CreateOutput_data(UNITid.A, table2, X2_2, true, 2, ref yAct, data_dY2, new object[] { PHP.TreatedFloorArea_m2 });
                // The ratio has no unit and uses the table55 format.
                CreateOutput_data(UNITid.None, table55, X2_2, true, 2, ref yAct, data_dY2, new object[] { dY1 });

                // After the geometry column yAct sits below whichever column was last drawn, which
                // is the geometry column here.
                yAct += 0.5;

                SC_Output.CreateOutput_subtitle_1(true, "PASSIVEHOUSE REQUIREMENTS", 17, 0, ref yAct);

                yAct += 0.15;
                // yAct1 is captured before the subtitle moves yAct, so the certificate criteria
                // text is printed on the subtitle's own line at X. Only yAct1 advances from that
                // call.
                yAct1 = yAct + 0.05;
                data_dY2 = 0.55;
                SC_Output.CreateOutput_subtitle_2(true, "Certificate criteria:", 7, 0, ref yAct);
                yAct += 0.15;
                // Empty format string because the value is already text.
                CreateOutput_data(UNITid.None, "", X, true, 0, ref yAct1, data_dY2, new object[] { PH.pVar.PH_Variant.CertificateCriteria_PH.ToString() });

                yAct += 0.15;
                SC_Output.CreateOutput_subtitle_2(true, "Heating demand", 7, 0, ref yAct);
                // First row of the heating-demand block; the bar chart is anchored here.
                yAct2 = yAct;
                CreateOutput_data(0, yAct, data_dY2, new string[3] { "specific", "target", "total" });
                CreateOutput_data(UNITid.V_kWh_m2_a, table4, dX, true, 2, ref yAct, data_dY2, new object[] { PHP.SpecificHeatingDemand_kWh_m2a });
                CreateOutput_data(UNITid.V_kWh_m2_a, table4, dX, true, 2, ref yAct, data_dY2, new object[] { PHP.SpecificHeatingDemand_Requirement_kWh_m2a });
                // Total heating demand is specific × treated floor area, for example 12 kWh/m²a ×
                // 150 m² = 1800 kWh/a. The false argument differs from the rows above it.
                CreateOutput_data(UNITid.kWh_a, table4, dX, false, 2, ref yAct, data_dY2, new object[] { PHP.SpecificHeatingDemand_kWh_m2a * PHP.TreatedFloorArea_m2 });
                // One bar for the specific demand against the requirement as target line. The
                // fixed axis runs 0 to 30, and Verification_HeatingDemand is passed as the
                // pass/fail flag of this chart.
                BarChart(1, true, false,
                    X2, yAct2, HeightDraw1, barWidth,
                    UNITid.V_kWh_m2_a, PHP.SpecificHeatingDemand_Requirement_kWh_m2a, 0, 30, 6, 0, 9, 9,
                    PHP.Verification_HeatingDemand, false, false, new double[1][] { new double[1] { PHP.SpecificHeatingDemand_kWh_m2a } }, null, null);

                yAct += 0.13;
                SC_Output.CreateOutput_subtitle_2(true, "Cooling demand", 7, 0, ref yAct);
                yAct2 = yAct;
                // Five labels; the five value rows below follow the same order.
                CreateOutput_data(0, yAct, data_dY2, new string[5] { "sensible", "latent", "specific", "target", "total" });

                CreateOutput_data(UNITid.V_kWh_m2_a, table4, dX, true, 2, ref yAct, data_dY2, new object[] { PHP.UsefullCoolingDemand_sensibel_kWh_m2a });
                CreateOutput_data(UNITid.V_kWh_m2_a, table4, dX, true, 2, ref yAct, data_dY2, new object[] { PHP.UsefullCoolingDemand_latent_kWh_m2a });
                CreateOutput_data(UNITid.V_kWh_m2_a, table4, dX, true, 2, ref yAct, data_dY2, new object[] { PHP.SpecificAnnualCoolingDemand_kWh_m2a });
                CreateOutput_data(UNITid.V_kWh_m2_a, table4, dX, true, 2, ref yAct, data_dY2, new object[] { PHP.SpecificAnnualCoolingDemand_Requirement_kWh_m2a });
                // Total cooling demand is the specific annual cooling demand times the treated
                // floor area.
                CreateOutput_data(UNITid.kWh_a, table4, dX, false, 2, ref yAct, data_dY2, new object[] { PHP.SpecificAnnualCoolingDemand_kWh_m2a * PHP.TreatedFloorArea_m2 });
                // The axis range grows in steps of 30 so that the target always fits. A
                // requirement of 45 gives Ceiling(1.5) = 2, an axis up to 60 and a second range of
                // 18. A requirement of zero or below gives a factor of 0 or less, which is clamped
                // to 1.
                double scaleY = Math.Ceiling(PHP.SpecificAnnualCoolingDemand_Requirement_kWh_m2a / (double)30);
                if (scaleY < 1) scaleY = 1;
                // Anchored two rows below the block start, on the "specific" row. The single bar
                // is stacked from the sensible and latent parts, coloured SteelBlue and LightBlue.
                BarChart(1, false, false,
                    X2, yAct2 + 2 * data_dY2 - 0.1, HeightDraw1, barWidth,
                    UNITid.V_kWh_m2_a, PHP.SpecificAnnualCoolingDemand_Requirement_kWh_m2a, 0, scaleY * 30, 6, 0, scaleY * 9, 9,
                    PHP.Verification_CoolingDemand, false, false,
                    new double[1][] { new double[2] { PHP.UsefullCoolingDemand_sensibel_kWh_m2a, PHP.UsefullCoolingDemand_latent_kWh_m2a } }, null,
                    new System.Drawing.Color[1][] { new System.Drawing.Color[2] { System.Drawing.Color.SteelBlue, System.Drawing.Color.LightBlue } });

                yAct += 0.13;
                SC_Output.CreateOutput_subtitle_2(true, "Heating load", 7, 0, ref yAct);
                yAct2 = yAct;
                CreateOutput_data(0, yAct, data_dY2, new string[3] { "specific", "target", "total" });
                // Specific heating load from the total load. The chart below shows this derived
                // value against the W/m² requirement on a fixed 0 to 20 axis.
                dY1 = PHP.HeatingLoad_W / PHP.TreatedFloorArea_m2;
                CreateOutput_data(UNITid.W_m2, table4, dX, true, 2, ref yAct, data_dY2, new object[] { dY1 });
                CreateOutput_data(UNITid.W_m2, table4, dX, true, 2, ref yAct, data_dY2, new object[] { PHP.SpecificHeatingLoad_Requirement_W_m2 });
                CreateOutput_data(UNITid.W, table4, dX, false, 2, ref yAct, data_dY2, new object[] { PHP.HeatingLoad_W });
                BarChart(1, true, false,
                    X2, yAct2, HeightDraw1, barWidth,
                    UNITid.W_m2, PHP.SpecificHeatingLoad_Requirement_W_m2, 0, 20, 4, 0, 6, 6,
                    PHP.Verification_HeatingLoad, false, false, new double[1][] { new double[1] { dY1 } }, null, null);

                yAct += 0.13;
                SC_Output.CreateOutput_subtitle_2(true, "Cooling load", 7, 0, ref yAct);
                yAct2 = yAct;
                CreateOutput_data(0, yAct, data_dY2, new string[3] { "specific", "target", "total" });
                // Same derivation for the cooling load, using the total cooling load.
                dY1 = PHP.CoolingLoad_Total_W / PHP.TreatedFloorArea_m2;
                CreateOutput_data(UNITid.W_m2, table4, dX, true, 2, ref yAct, data_dY2, new object[] { dY1 });
                CreateOutput_data(UNITid.W_m2, table4, dX, true, 2, ref yAct, data_dY2, new object[] { PHP.SpecificCoolingLoad_Requirement_W_m2 });
                CreateOutput_data(UNITid.W, table4, dX, false, 2, ref yAct, data_dY2, new object[] { PHP.CoolingLoad_Total_W });
                BarChart(1, true, false,
                    X2, yAct2, HeightDraw1, barWidth,
                    UNITid.W_m2, PHP.SpecificCoolingLoad_Requirement_W_m2, 0, 20, 4, 0, 6, 6,
                    PHP.Verification_CoolingLoad, false, false, new double[1][] { new double[1] { dY1 } }, null, null);

                // The source energy, site energy, air tightness and recommendations blocks start
                // on a new page.
                NewPage(ref yAct, ref page);

                yAct += 0.55;
                // Captured before the subtitle so the optional source-zero line can be printed
                // beside it.
                yAct1 = yAct + 0.05;
                SC_Output.CreateOutput_subtitle_2(true, "Source energy", 7, 0, ref yAct);

                // Only a certificate criterion value of 2 adds this line. A negative total primary
                // energy with renewables reads YES, and zero or above reads NO.
                if (PH_Var.CertificateCriteria_PH.Val == 2) {
                    string s3_0;
                    if (PHP.TotalPEEnergyUseWithRenewables_kWh_a < 0) s3_0 = "PHIUS+ Source Zero: YES";
                    else s3_0 = "PHIUS+ Source Zero: NO";
                    yAct += 0.15;
                    // Written through yAct1 at dX - 1.4, so it shares the subtitle's row; yAct
                    // moves only by the 0.15 above.
                    CreateOutput_data(UNITid.None, table4, dX - 1.4, true, 0, ref yAct1, data_dY2, new object[] { SC_D.tr(s3_0) });
                }

                yAct += 0.25;
                yAct2 = yAct;
                // Labels for the primary energy rows. SI units drop to four by moving the last
                // "specific" into index 3, giving total, specific, target, specific. This matches
                // the value rows, where the extra kWh/a total is written only for IP units.
                string[] cs = new string[] { "total", "specific", "target", "total", "specific" };
                if (SC_D.SIunits()) {
                    cs[3] = cs[4];
                    Array.Resize(ref cs, 4);
                }
                CreateOutput_data(0, yAct, data_dY2, cs);

                double PE_val, PE_var, PE_var2, PE_min;
                int dX1_digits, dY_digits;
                UNITid unitA;
                // Returns the displayed primary energy value, its target, the axis maximum and
                // minimum, the axis digit counts and the unit. The chart takes all of these from
                // here instead of fixed numbers.
                PH_Var.getResultsPH_PrimaryEnergy(PHP, out PE_val, out PE_var, out PE_var2, out PE_min, out dX1_digits, out dY_digits, out unitA);

                CreateOutput_data(UNITid.kWh_a_el, table4, dX, true, 2, ref yAct, data_dY2, new object[] { PHP.PrimaryEnergyDemand_Electricity_Total_kWh_a });

                CreateOutput_data(unitA, table4, dX, true, 2, ref yAct, data_dY2, new object[] { PE_val });
                CreateOutput_data(unitA, table4, dX, true, 2, ref yAct, data_dY2, new object[] { PE_var });
                // IP-only row, so the label count above has to change with the unit system.
                if (SC_D.IPunits()) CreateOutput_data(UNITid.kWh_a, table4, dX, true, 2, ref yAct, data_dY2, new object[] { PHP.PrimaryEnergyDemand_Electricity_Total_kWh_a });
                CreateOutput_data(UNITid.V_kWh_m2_a, table4, dX, false, 2, ref yAct, data_dY2, new object[] { PHP.PE_Value_Total_kWh_m2a });
                // The chart sits one row down, on the first "specific" row, showing PE_val against
                // the target PE_var.
                BarChart(1, true, false,
                    X2, yAct2 + data_dY2 - 0.1, HeightDraw1, barWidth,
                    unitA, PE_var, 0, PE_var2, dX1_digits, 0, PE_min, dY_digits,
                    PHP.Verification_PE_Value_Total, false, false, new double[1][] { new double[1] { PE_val } }, null, null);

                yAct += 0.13;
                SC_Output.CreateOutput_subtitle_2(true, "Site energy", 7, 0, ref yAct);
                yAct += 0.2;
                yAct2 = yAct;
                // Site energy labels: two rows for SI units and four for IP units, matching the
                // two branches below.
                cs = new string[4] { "total", "specific", "total", "specific" };
                if (SC_D.SIunits()) {
                    Array.Resize(ref cs, 2);
                }
                CreateOutput_data(0, yAct, data_dY2, cs);

                // dY1 now holds the specific site energy; both branches and the chart read it.
                dY1 = PHP.SiteEnergyDemand_Total_kWh_m2a;
                if (SC_D.SIunits()) {
                    CreateOutput_data(UNITid.kWh_a_el, table4, dX, false, 2, ref yAct, data_dY2, new object[] { dY1 * PHP.TreatedFloorArea_m2 });
                    CreateOutput_data(UNITid.V_kWh_m2_a, table4, dX, false, 2, ref yAct, data_dY2, new object[] { dY1 });
                }
                else {
                    CreateOutput_data(UNITid.kWh_a, table4, dX, false, 2, ref yAct, data_dY2, new object[] { dY1 * PHP.TreatedFloorArea_m2 });
                    CreateOutput_data(UNITid.V_kWh_m2_a, table4, dX, false, 2, ref yAct, data_dY2, new object[] { dY1 });
                    CreateOutput_data(UNITid.kWh_a_el, table4, dX, false, 2, ref yAct, data_dY2, new object[] { dY1 * PHP.TreatedFloorArea_m2 });
                    // Per-ft² value: annual kWh divided by the floor area in ft². For example 9000
                    // kWh/a over 1600 ft² is about 5.6.
                    CreateOutput_data("kWh/ft²", table4, dX, false, 2, ref yAct, data_dY2, new object[] { dY1 * PHP.TreatedFloorArea_m2 / PHP.TreatedFloorArea_ft2 });
                }

                // Derives scale values for the range 0 to dY1. Only Max is used: as both axis
                // maxima of the site energy chart below.
                SC_Output.Calc_Min_Max_dXY(0, dY1, 6, UNITid.V_kWh_m2_a, false, out Scale, out Max, out dY);

                // No requirement: NaN as target and 2 in the verification slot, as in the other
                // charts here that have no pass/fail.
                BarChart(1, true, false,
                    X2, yAct2 + data_dY2 - 0.1, HeightDraw1, barWidth,
                    UNITid.V_kWh_m2_a, double.NaN, 0, Max, 6, 0, Max, 6,
                    2, false, false, new double[1][] { new double[1] { dY1 } }, null, null);

                yAct += 0.23;
                SC_Output.CreateOutput_subtitle_2(true, "Air tightness", 7, 0, ref yAct);

                yAct2 = yAct;

                // Four labels: two measured values followed by two requirements, written in that
                // order below.
                CreateOutput_data(0, yAct, data_dY2, new string[4] { "ACH50", "CFM50 per envelope area", "target", "target CFM50" });
                CreateOutput_data(UNITid._1_h, table4, dX, true, 2, ref yAct, data_dY2, new object[] { PHP.InfiltrationPressureTest_1_h });
                CreateOutput_data(UNITid.V_m3_hm2, table4, dX, true, 2, ref yAct, data_dY2, new object[] { PHP.InfiltrationPressureTest_m3_hm2 });

                CreateOutput_data(UNITid._1_h, table4, dX, true, 2, ref yAct, data_dY2, new object[] { PHP.InfiltrationPressureTest_Requirement_1_h });
                CreateOutput_data(UNITid.V_m3_hm2, table4, dX, true, 2, ref yAct, data_dY2, new object[] { PHP.InfiltrationPressureTest_Requirement_m3_hm2 });

                // Fixed axis of 0 to 1.2 per hour; the requirement in 1/h is the target line.
                BarChart(1, true, false,
                    X2, yAct2, HeightDraw1, barWidth,
                    UNITid._1_h, PHP.InfiltrationPressureTest_Requirement_1_h, 0, 1.2, 6, 0, 1.2, 6,
                    PHP.Verification_Infiltration, false, false, new double[1][] { new double[1] { PHP.InfiltrationPressureTest_1_h } }, null, null);


                yAct += 0.65;
                SC_Output.CreateOutput_subtitle_1(true, "PASSIVEHOUSE RECOMMENDATIONS", 17, 0, ref yAct);

                yAct += 0.65;
                // Wider rows for the recommendation bars.
                data_dY2 = 0.6;

                yAct2 = yAct;
                CreateOutput_data(0, yAct, data_dY2, new String[1] { "HRV efficiency" });
                // The efficiency is stored as a fraction and shown as a percentage with one
                // decimal, for example 0.823 becomes 82.3.
                CreateOutput_data(UNITid.p, "#0.#", dX, true, 2, ref yAct, data_dY2, new object[] { PHP.EffectiveHeatRecoveryEfficiency * (double)100 });
                n3 = 100;
                // The bar axis starts at 50 % when the efficiency is above 50 %, otherwise at 0,
                // so a low value still has a visible bar. For example 82 % gives 50 to 100, and 40
                // % gives 0 to 100.
                if ((PHP.EffectiveHeatRecoveryEfficiency * (double)100) > 50)
                    n1 = 50;
                else n1 = 0;
                BarChart(1, true, false,
                    X2, yAct2 - 0.15, HeightDraw1, barWidth,
                    UNITid.p, PHP.EffectiveHeatRecoveryEfficiency_Requirement * (double)100, n1, n3, 5, n1, n3, 5,
                    PHP.Verification_EffectiveHeatRecoveryEfficiency, false, false, new double[1][] { new double[1] { PHP.EffectiveHeatRecoveryEfficiency * (double)100 } }, null, null);

                yAct += 0.55;
                yAct2 = yAct;
                CreateOutput_data(0, yAct, data_dY2, new String[1] { "Frequency of overheating" });
                // The value is shown without scaling, while its requirement below is multiplied by
                // 100.
                CreateOutput_data(UNITid.p, table2, dX, true, 2, ref yAct, data_dY2, new object[] { PHP.FrequencyOfOverheating });

                // Fixed axis of 0 to 20 %.
                BarChart(1, true, false,
                    X2, yAct2 - 0.15, HeightDraw1, barWidth,
                    UNITid.p, PHP.FrequencyOfOverheating_Requirement * (double)100, 0, 20, 4, 0, 20, 4,
                    PHP.Verification_FrequencyOfOverheating, false, false, new double[1][] { new double[1] { PHP.FrequencyOfOverheating } }, null, null);


                // The same unscaled value is compared with 10: above 10 prints that cooling is
                // required, and 10 or less that it is not.
                if (PHP.FrequencyOfOverheating > 10) s1 = "Cooling system is required";
                else s1 = "Cooling system is not required";


                // NewText does not move yAct, so the heading text sits 0.3 above the cursor and
                // the note 0.1 below. The +0.8 afterwards clears both.
                SC_Output.OP.NewText(0, yAct - 0.3, 0, SC_D.tr(s1), enumFont.eFnt_head);

                SC_Output.OP.NewText(0, yAct + 0.1, 0, SC_D.tr("Frequency of overheating only applies if there is not a [properly sized] cooling system installed."));

                yAct += 0.8;

                NewPage(ref yAct, ref page);

                SC_Output.CreateOutput_subtitle_1(true, "BUILDING ELEMENTS", 17, 0, ref yAct);

                yAct += 0.2;

                SC_Output.CreateOutput_subtitle_2(true, "Windows", 7, 0, ref yAct);
                yAct += 0.15;
                yAct2 = yAct;
                // Six labels. The three-value call fills the first three rows, and the three
                // single-value calls fill the rest.
                CreateOutput_data(0, yAct, data_dY2, new String[6] { "Average SHGC", "Average solar reduction factor heating",
                    "Average solar reduction factor cooling", "Average U-value", "Total glazing area", "Total window area"});
                CreateOutput_data(UNITid.None, table4, dX + 0.66, true, 2, ref yAct, data_dY2, new object[] { PHP.AverageG_ValueWindowTotal, PHP.ReductionFactorSolarRadiation_Window_Average, PHP.ReductionFactorSolarRadiation_Window_Summer_Average });
                CreateOutput_data(UNITid.W_m2K, table55, dX + 0.66, true, 2, ref yAct, data_dY2, new object[] { PHP.AverageU_Value_WindowTotal_W_m2K });
                CreateOutput_data(UNITid.A, table2, dX + 0.66, true, 2, ref yAct, data_dY2, new object[] { PHP.GlazingAreaTotal_m2 });
                CreateOutput_data(UNITid.A, table2, dX + 0.66, true, 2, ref yAct, data_dY2, new object[] { PHP.WindowAreaTotal_m2 });

                // The window gain/loss graphic is placed to the right, starting 1.0 above the
                // first window row.
                CreateOuputGainLossWindows(yAct2 - 1.0, 10, 7, PHP);

                yAct += 0.55;
                // The HVAC and electricity tables use the bar thickness as row pitch, so each bar
                // lines up with its table row.
                data_dY2 = barWidth;

                SC_Output.CreateOutput_subtitle_2(true, "HVAC", 7, 0, ref yAct);

                yAct2 = yAct;
                CreateOutput_data(0, yAct, barWidth, new String[5] { "Total heating demand",
                    "Total cooling demand", "Total DHW energy demand", "Solar DHW contribution", "Auxiliary electricity"});
                // Five annual totals in kWh/a, one per label, at a wider value offset of dX + 2.5.
                CreateOutput_data(UNITid.kWh_a, table1, dX + 2.5, true, 2, ref yAct, data_dY2, new object[] { PHP.TotalHeatingDemand_kWh_a,
                    PHP.SpecificAnnualCoolingDemand_kWh_a, PHP.TotalHeatDemandOfDHWSystem_kWh_a,
                    PHP.SolarContributionToUsefullHeat_kWh_a, PHP.HVACAuxiliaryElectricityDemand_kWh_a });
                HeightDraw1 = 6.5;

                // Five single-value rows drawn at x 10, one bar per HVAC total, without a target
                // line. The chart is kept in chart so its unit flag can be set after the next
                // chart is built.
                chart = BarChart(1, true, false,
                    10, yAct2 - 0.1, HeightDraw1, data_dY2, UNITid.kWh_a, double.NaN, 0, 0, 5, 0, 0, 5,
                    2, false, false, new double[5][] { new double[1] { PHP.TotalHeatingDemand_kWh_a },
                        new double[1] { PHP.SpecificAnnualCoolingDemand_kWh_a }, new double[1] { PHP.TotalHeatDemandOfDHWSystem_kWh_a },
                        new double[1] { PHP.SolarContributionToUsefullHeat_kWh_a }, new double[1] { PHP.HVACAuxiliaryElectricityDemand_kWh_a } },
                    null, new System.Drawing.Color[1][] { new System.Drawing.Color[1] { System.Drawing.Color.DarkRed } });
                yAct += 0.35;

                SC_Output.CreateOutput_subtitle_2(true, "Electricity", 7, 0, ref yAct);
                yAct2 = yAct;
                CreateOutput_data(0, yAct, data_dY2, new string[7] { "Direct heating / DHW", "Heatpump heating", "Cooling", "HVAC auxiliary energy", "Appliances", "Renewable generation, coincident production and use", "Total electricity demand" });

                // Seven electricity cells. Heat-pump heating and heat-pump DHW are combined in the
                // second cell, and the last cell is filled in next.
                o1 = new object[7] { PHP.TotalElectricityDemandForHeatingAndDHW_kWh_a, PHP.TotalElectricityDemandHeatpumpHeating_kWh_a + PHP.TotalElectricityDemandHeatpumpDHW_kWh_a,
                        PHP.TotalElectricityDemandCooling_kWh_a, PHP.HVACAuxiliaryElectricityDemand_kWh_a,
                        PHP.ElectricityDemand_withoutAuxElectricity_kWh_a,
                        PHP.PlannedAnnualElectricityGeneration_kWh_a, 0.0 };
                // The sum of the cells contains the generation once, so subtracting it twice gives
                // demand minus generation. For example demands of 8400 with 1000 generated give
                // 9400 - 2000 = 7400. A result below zero is shown as 0.
                o1[o1.Length - 1] = Math.Max(0, SC_D.sumArray(o1) - 2 * PHP.PlannedAnnualElectricityGeneration_kWh_a);
                CreateOutput_data(UNITid.kWh_a_el, table1, dX + 2.5, true, 2, ref yAct, data_dY2, o1);

                // Sets the unit flag on the HVAC chart before the variable is reused for the
                // electricity chart.
                if (chart != null) chart.coUnitBottom = true;
                // Six bar rows for the first six cells; the total row is not charted. The first
                // two rows are stacked from direct and heat-pump parts, so each of them needs two
                // colours.
                chart = BarChart(1, false, false,
                    10, yAct2 - 0.1, HeightDraw1, data_dY2, UNITid.kWh_a_el, double.NaN, 0, 0, 5, 0, 0, 5,
                    2, false, false, new double[][] { new double[2] { PHP.TotalElectricityDemandDirectHeating_kWh_a, PHP.TotalElectricityDemandDirectDHW_kWh_a },
                    new double[2] { PHP.TotalElectricityDemandHeatpumpHeating_kWh_a,  PHP.TotalElectricityDemandHeatpumpDHW_kWh_a },
                    new double[1] { PHP.TotalElectricityDemandCooling_kWh_a },
                    new double[1] { PHP.HVACAuxiliaryElectricityDemand_kWh_a },
                    new double[1] { PHP.ElectricityDemand_withoutAuxElectricity_kWh_a },
                    new double[1] { PHP.PlannedAnnualElectricityGeneration_kWh_a } },
                    null,
                    new System.Drawing.Color[][] { new System.Drawing.Color[2] { System.Drawing.Color.DarkRed, System.Drawing.Color.SteelBlue },
                    new System.Drawing.Color[2] { System.Drawing.Color.DarkRed, System.Drawing.Color.SteelBlue },
                    new System.Drawing.Color[1] { System.Drawing.Color.DarkRed }, new System.Drawing.Color[1] { System.Drawing.Color.SteelBlue } });
                // Unit flag for the electricity chart itself.
                if (chart != null) chart.coUnitBottom = true;


                /* Heat flow */
                data_dY2 = 0.6;
                X2 = 11.5;
                HeightDraw1 = 2;
                yAct += 0.35;

                SC_Output.CreateOutput_subtitle_1(true, "HEAT FLOW - HEATING PERIOD", 17, 0, ref yAct);
                yAct += 0.15;
                SC_Output.CreateOutput_subtitle_2(true, "Heat gains", 7, 0, ref yAct);
                yAct2 = yAct;

                CreateOutput_data(0, yAct, data_dY2, new String[4]{"Solar", "Inner sources", "Credit of thermal bridges",
                    "Mechanical heating"});
                // The table weights solar and internal gains by the heating utilisation factor.
                // The pie below uses the raw gains, so its percentages are not based on these
                // numbers.
                CreateOutput_data(UNITid.kWh_a, table1, dX, true, 2, ref yAct, data_dY2, new object[] { PHP.SolarHeatGains_Total_Monatsv_kWh_a * PHP.UtilisationFactorHeatGains_Monatsv,
                    PHP.InternalHeatGains_Monatsv_kWh_a * PHP.UtilisationFactorHeatGains_Monatsv, PHP.CreditFromThermalBridges_kWh_a, PHP.AnnualHeatDemand_Monatsv_kWh_a });

                // Type 3 with UNITid.p and two colours. Unlike the BarChart results, this chart is
                // added to the output explicitly once it is not null.
                chart = Output_Chart_Translate(3, X2, yAct2 + 0.1, HeightDraw1, UNITid.p,
                    System.Drawing.Color.LightSalmon, System.Drawing.Color.DarkRed,
                    new double[4] { PHP.SolarHeatGains_Total_Monatsv_kWh_a, PHP.InternalHeatGains_Monatsv_kWh_a,
                    PHP.CreditFromThermalBridges_kWh_a, PHP.AnnualHeatDemand_Monatsv_kWh_a }, new string[4] { "Solar", "Inner sources", "Credit of thermal bridges",
                    "Mechanical heating" });
                if (chart != null)
                {
                    // Switches on the percentage labels, then adds the chart.
                    chart.coAddPercentPIE = true; SC_Output.OP.AddNewEl(chart);
                }

                yAct += 0.20;
                SC_Output.CreateOutput_subtitle_2(true, "Heat losses", 7, 0, ref yAct);
                yAct2 = yAct;
                CreateOutput_data(0, yAct, data_dY2, new String[4] { "Opaque building envelope", "Windows & Doors", "Natural ventilation", "Mechanical ventilation" });

                // Four loss terms in the order of the labels, shown in kWh/a.
                CreateOutput_data(UNITid.kWh_a, table1, dX, true, 2, ref yAct, data_dY2, new object[] { PHP.HeatLoss_Building_Envelope_kWh_a, PHP.HeatLoss_Windows_and_Doors_kWh_a,
                    PHP.VentilationLossesInfiltration_Monatsv_kWh_a, PHP.VentilationLossesMechVentilation_Monatsv_kWh_a });

                // Pie of the same four losses, added the same way as the gains pie.
                chart = Output_Chart_Translate(3, X2, yAct2 + 0.1, HeightDraw1, UNITid.p,
                    System.Drawing.Color.Cyan, System.Drawing.Color.DarkBlue, new double[4] { PHP.HeatLoss_Building_Envelope_kWh_a,
                    PHP.HeatLoss_Windows_and_Doors_kWh_a, PHP.VentilationLossesInfiltration_Monatsv_kWh_a, PHP.VentilationLossesMechVentilation_Monatsv_kWh_a },
                    new string[4] { "Opaque building envelope", "Windows & Doors", "Natural ventilation", "Mechanical ventilation" });
                if (chart != null)
                {
                    chart.coAddPercentPIE = true; SC_Output.OP.AddNewEl(chart);
                }

                yAct += 0.5;
                NewPage(ref yAct, ref page);

                SC_Output.CreateOutput_subtitle_1(true, "CLIMATE", 17, 0, ref yAct);

                yAct += 0.15;
                yAct2 = yAct;
                // Seven labels. The two-value rows below supply latitude with longitude and both
                // elevations, and the single rows supply the rest.
                CreateOutput_data(0, yAct, data_dY2, new string[] { "Latitue", "Longitude", "Elevation of weather station", "Elevation of building site", "Heat capacity air",
                    "Daily temperature swing summer", "Average wind speed" });

                CreateOutput_data(UNITid.Latitude, table2, dX, true, 2, ref yAct, data_dY2, new object[] { PHP.Latitude_degree, PHP.LongitudeEast_degree });
                CreateOutput_data(UNITid.m, table2, dX, true, 2, ref yAct, data_dY2, new object[] { PHP.AltitudeMeasuredDate_m, PHP.AltitudeBuildingSite_m });
                CreateOutput_data(UNITid.GasConstant, table55, dX, true, 2, ref yAct, data_dY2, new object[] { PHP.c_Wert_Luft });
                CreateOutput_data(UNITid.tDiff, table2, dX, true, 2, ref yAct, data_dY2, new object[] { PHP.DailyTemperatureSwingSummer_K });
                CreateOutput_data(UNITid.mPERs, table2, dX, true, 2, ref yAct, data_dY2, new object[] { PHP.AverageWindVelocityAt10mHeight_m_s });


                // Right column for the ground data: X2 back to 9 and values at 9 + 5.8 + 0.7 =
                // 15.5. yAct returns to the climate block's top.
                X2 = 9;
                X2_2 = X2 + dX + 0.7;
                yAct = yAct2;
                SC_Output.CreateOutput_subtitle_2(true, "Ground", 7, X2, ref yAct);
                // Six labels matched one to one by the value rows below.
                CreateOutput_data(X2, yAct, data_dY2, new String[6] {"Average ground surface temparture",
                    "Amplitude ground surface temperature","Ground thermal conductivity",
                    "Ground heat capacity","Depth below grade of groundwater","Flow rate groundwater"});
                CreateOutput_data(UNITid.tT, table2, X2_2, true, 2, ref yAct, data_dY2, new object[] { PHP.AverageGroundSurfaceTemperature_degreeC });
                CreateOutput_data(UNITid.tDiff, table2, X2_2, true, 2, ref yAct, data_dY2, new object[] { PHP.AmplitudeOfGroundSurfaceTemperature_degreesC });
                CreateOutput_data(UNITid.L_h_mK, table2, X2_2, true, 2, ref yAct, data_dY2, new object[] { PHP.ThermalConductivity_W_mK });
                CreateOutput_data(UNITid.V_V_mK, table2, X2_2, true, 2, ref yAct, data_dY2, new object[] { PHP.HeatCapacity_MJ_m3K });
                CreateOutput_data(UNITid.m, table2, X2_2, true, 2, ref yAct, data_dY2, new object[] { PHP.DepthOfTheGroundwaterTable_m });
                CreateOutput_data(UNITid.m_d, table2, X2_2, true, 2, ref yAct, data_dY2, new object[] { PHP.GroundwaterFlowRate_m_d });

                // Two climate graphs side by side at x 1 and x 10, each 7 wide and 6 high. Only
                // the left one receives the case and the true flag.
                double heightClimate = 6;
                yAct += 0.8;
                PH.pVar.Climate.PH_Climate.CreateOutputGraph(SC_Output.OP, true, 1.0, yAct, 7, heightClimate, enumFont.small_text, enumFont.eFnt_head, Ymargin, 0.075, 1.0, 0.38, PHP);
                PH.pVar.Climate.PH_Climate.CreateOutputGraph(SC_Output.OP, false, 10.0, yAct, 7, heightClimate, enumFont.small_text, enumFont.eFnt_head, Ymargin, 0.075, 1.0, 0.38);

                // Fixed advance past the graphs. It is not read back from them, so it has to be
                // changed together with heightClimate.
                yAct += 7.7;

                SC_Output.CreateOutput_subtitle_1(true, "Calculation parameters", 17, 0, ref yAct);

                yAct += 0.22;
                data.Clear();

                // First rows of the parameter table as SCReport commands: a Y position and format,
                // then four label, unit and value groups, each closed by a table_row token.
                data.add(new object[] { enumG.Y, (float)yAct, enumG.format, 8.0f, 0.05f, "Length of heating period", UNITid.d_a, PHP.LenghtHeatPeriod_Monatsv_d_a, enumG.table_row, "Heating degree hours", UNITid.kKh_a, PHP.HeatingDegreeHours_Exterior_kKh_a, enumG.table_row,
                        "Phase shift months", UNITid.month, PHP.PhaseShiftMonths, enumG.table_row, "Time constant heating demand", UNITid.h, PHP.TimeConstant, enumG.table_row });
                // Advances by a fixed 3.5 rows. The report height is not read back here, so these
                // advances must follow any change in row count.
                yAct += 3.5 * data_dY2;

                // With the 2015 method, the cooling time constant is given per month as a
                // 12-column table. Otherwise two single values are written.
                if (SC_ProgData.isPHIUS2015method(PH_Var.pVar))
                {
                    string[] lab = new string[12];
                    double[] val = new double[12];

                    for (int k = 0; k < 12; k++)
                    {
                        // Short month names are looked up by 1-based number, so k + 1 maps index 0
                        // to the first month.
                        lab[k] = SC_D.getListDatafromNr_Name(SC_ProgData.IndexListMonthShort, k + 1);
                        val[k] = PHP.TimeConstantMonthlyCooling[k];
                    }
                    // Each month column is 17/12 wide, so the twelve together span the full width
                    // of 17.
                    data.add(new object[] { "Time constant cooling demand", enumG.table_row, enumG.X, -0.100f, SCReport.addStartTable(new float[1] { 17f / 12 }), enumG.format_User, enumFont.small_text,
                        SCReport.addTableHeader(), lab, SCReport.addEndTableHeader(), enumG.bottom, false, val, enumG.table_numright, enumG.table_end });
                    yAct += 1.8;
                }
                else
                {
                    data.add(new object[] { "Time constant cooling demand", PHP.TimeConst_Cooling, enumG.table_row, "Time constant cooling demand with night ventilation", PHP.TimeConst_Cooling_With_Air, enumG.table_numright });
                    yAct += 2.0 * data_dY2;
                }

                // Climate table header with four columns, followed by six rows built by
                // addRawClimateFor with the index and unit passed to it.
                data.add(new object[] {SCReport.addStartTable(new float[2] {8f,3.0f} ), enumG.format_User, enumFont.small_text,
                        SCReport.addTableHeader(), enumG.t_row, 0, 1,"Climate for","Heating load 1","Heating load 2","Cooling",SCReport.addEndTableHeader(),
                        enumOP.Record, enumG.bottom, true, false});
                addRawClimateFor(PH, data, "Temperature", 0, UNITid.tT, PHP);
                addRawClimateFor(PH, data, "Solar radiation North", 4, UNITid.W_m2, PHP);
                addRawClimateFor(PH, data, "Solar radiation East", 5, UNITid.W_m2, PHP);
                addRawClimateFor(PH, data, "Solar radiation South", 6, UNITid.W_m2, PHP);
                addRawClimateFor(PH, data, "Solar radiation West", 7, UNITid.W_m2, PHP);
                addRawClimateFor(PH, data, "Solar radiation Global", 8, UNITid.W_m2, PHP);

                // Closes the climate table before the caption is added.
                data.add(new object[] { enumG.table_end });

                int dXc = 0;
                // Selects the governing heating-load case: 1 when the second load is larger,
                // otherwise 0, including ties. For example loads of 3200 and 3500 W give 1, and
                // the caption reads "Heating load 2". The same index later picks the case shown in
                // the winter bar chart.
                if (PHP.HeatingLoad_1_2_W[1] > PHP.HeatingLoad_1_2_W[0]) dXc = 1;
                data.add(new object[] { enumFont.eFnt_head, enumG.X, 0.05f, enumG.add_title, "", SC_D.tr("Relevant boundary conditions for heating load calculation") + ": " + SC_D.tr("Heating load") + " " + (dXc + 1) });

                // Renders everything collected in data as one report element.
                SCReport.new_Report(new object[] { data });

                // Fixed advance past the rendered table.
                yAct += 5.5;

                NewPage(ref yAct, ref page);

                // The following pages are drawn with the flag cleared.
                coUnitNotVisible = false;

                /* ************************
                 * Annual heat demand
                 * ************************/

                yAct2 = yAct;
                // Two side-by-side headings. The second one advances yAct2, not yAct, so both
                // columns keep their own cursor.
                SC_Output.CreateOutput_subtitle_1(true, "ANNUAL HEAT DEMAND", 8, 0, ref yAct);
                SC_Output.CreateOutput_subtitle_1(true, "ANNUAL COOLING DEMAND", 8, 9, ref yAct2);

                // Heating-side values: transmission, ventilation and total losses.
                object[] data_heating = new object[] { PHP.TransmissionLosses_Total_Monatsv_kWh_a,
                    PHP.VentilationLosses_Monatsv_kWh_a, PHP.TotalHeatLosses_Monatsv_kWh_a };
                // The third gains cell is computed here as solar plus internal gains.
                object[] data_heating1 = new object[] { PHP.SolarHeatGains_Total_Monatsv_kWh_a,
                    PHP.InternalHeatGains_Monatsv_kWh_a, PHP.SolarHeatGains_Total_Monatsv_kWh_a+PHP.InternalHeatGains_Monatsv_kWh_a  };
                // Cooling-side losses and gains. At the end of the first pass they take the place
                // of the heating arrays.
                object[] data_cooling = new object[] { PHP.TransmissionLosses_Total_Cooling_kWh_a,
                    PHP.VentilationHeatLosses_Total_Cooling_kWh_a, PHP.TotalHeatLosses_Cooling_kWh_a };
                object[] data_cooling1 = new object[] { PHP.AvailableSolarHeatGains_Cooling_kWh_a,
                    PHP.InternalHeatGains_Cooling_kWh_a, PHP.SumHeatLoads_Cooling_kWh_a };
                // The first and second blocks of the current column. For heating the losses come
                // first; for cooling the gains come first.
                object[] data0 = data_heating, data1 = data_heating1;
                string[] name_heating = new string[] { "Transmission losses ", "Ventilation losses", "Total heat losses" };
                string[] name_heating1 = new string[] { "Solar heat gains", "Internal heat gains", "Total heat gains" };

                yAct2 = yAct;
                // X3 and X4 are the label and value columns of the current pass: left for heating,
                // then X2 and X2_2 for cooling.
                X3 = 0;
                X4 = dX;
                // Cooling value column at 9 + 5.8 = 14.8.
                X2_2 = X2 + 5.8;
                data_dY2 = 0.55;

                // Heating-pass values for the utilisation and useful-amount rows; all three are
                // replaced for the cooling pass at the end of the loop body.
                double m3 = PHP.UtilisationFactorHeatGains_Monatsv * 100;
                double data10 = PHP.HeatGains_Total_Monatsv_kWh_a, data12 = 0;
                string s5 = "Useful heat gains";
                // Two passes, heating on the left and cooling on the right. The labels swap with
                // the data arrays, so in the cooling pass the gains labels come first.
                for (int w = 0; w < 2; w++)
                {
                    if (w == 0) CreateOutput_data(X3, yAct, data_dY2, name_heating);
                    else CreateOutput_data(X3, yAct, data_dY2, name_heating1);
                    CreateOutput_data(UNITid.kWh_a, table1, X4, true, 2, ref yAct, data_dY2, data0);

                    // Thin rule just above the last row (the total) of the first block.
                    SC_Output.OP.NewLine(X3, yAct - data_dY2 - 0.1, 7, 0);

                    yAct += 0.3;
                    if (w == 0) CreateOutput_data(X3, yAct, data_dY2, name_heating1);
                    else CreateOutput_data(X3, yAct, data_dY2, name_heating);
                    CreateOutput_data(UNITid.kWh_a, table1, X4, true, 2, ref yAct, data_dY2, data1);

                    SC_Output.OP.NewLine(X3, yAct - data_dY2 - 0.1, 7, 0);

                    CreateOutput_data(X3, yAct, data_dY2, new string[] { "Utilization factor" });
                    CreateOutput_data(UNITid.p, table2, X4, true, 2, ref yAct, data_dY2, new object[] { m3 });
                    CreateOutput_data(X3, yAct, data_dY2, new string[] { s5 });
                    CreateOutput_data(UNITid.kWh_a, table1, X4, true, 2, ref yAct, data_dY2, new object[] { data10 });

                    // Half-row gap, a column-wide rule of width 8, and another half row before the
                    // result rows.
                    yAct += 0.5 * data_dY2;
                    SC_Output.OP.NewLine(X3, yAct, 8, 0);
                    yAct += 0.5 * data_dY2;

                    if (w == 0)
                    {
                        // Heating result: the annual demand and its specific value, two rows.
                        CreateOutput_data(X3, yAct, data_dY2, new String[2] { "Annual heat demand", "Specific annual heat demand" });
                        CreateOutput_data(UNITid.kWh_a, table1, X4, true, 2, ref yAct, data_dY2, new object[] { PHP.AnnualHeatDemand_Monatsv_kWh_a });
                        CreateOutput_data(UNITid.W_a_m2, table2, X4, true, 2, ref yAct, data_dY2, new object[] { PHP.SpecificAnnualHeatDemand_Monatsv_kWh_m2a });
                    }
                    else
                    {
                        // The latent cooling demand is converted to kWh/a with the floor area. It
                        // is kept in data12 because the summer balance chart needs it again.
                        data12 = PHP.UsefullCoolingDemand_latent_kWh_m2a * PHP.TreatedFloorArea_m2;
                        CreateOutput_data(X3, yAct, data_dY2, new string[4] { "Cooling demand - sensible", "Cooling demand - latent", "Annual cooling demand", "Specific annual cooling demand" });
                        // Sensible, latent and their sum, then the specific value: four rows. The
                        // cooling column is therefore two rows longer than the heating column.
                        CreateOutput_data(UNITid.kWh_a, table1, X4, true, 2, ref yAct, data_dY2, new object[] { PHP.UsefulCoolingDemand_kWh_a, data12, PHP.UsefulCoolingDemand_kWh_a + data12 });
                        CreateOutput_data(UNITid.V_kWh_m2_a, table2, X4, true, 2, ref yAct, data_dY2, new object[] { (PHP.UsefulCoolingDemand_kWh_a + data12) / PHP.TreatedFloorArea_m2 });
                    }

                    // Switches to the cooling arrays and values: the utilisation factor for
                    // losses, and useful losses = total losses × factor.
                    data0 = data_cooling1; data1 = data_cooling;
                    m3 = PHP.UtilisationFactorHeatLosses_Cooling * 100;
                    data10 = PHP.TotalHeatLosses_Cooling_kWh_a * PHP.UtilisationFactorHeatLosses_Cooling;
                    s5 = "Useful heat losses";
                    X3 = X2;
                    X4 = X2_2;
                    // Only after the heating pass is the cursor rewound for the cooling column.
                    // After the cooling pass it stays put, and because that column is longer, yAct
                    // ends below both columns.
                    if (w == 0) yAct = yAct2;
                }

                HeightDraw1 = 7;
                yAct += 1.5;

                // The utilisation factors scale individual gain and loss terms in the two balance
                // charts.
                double ufHeat = PHP.UtilisationFactorHeatGains_Monatsv;
                double ufCool = PHP.UtilisationFactorHeatLosses_Cooling;
                // Walls (ambient, ground, door) and thermal bridges (exterior, perimeter, ground)
                // are each grouped into one bar segment.
                double n10 = PHP.TransmissionLosses_ExteriorWall_AmbientAir_Monatsv_kWh_a + PHP.TransmissionLosses_ExteriorWall_Ground_Monatsv_kWh_a +
                    PHP.TransmissionLosses_ExteriorDoor_Monatsv_kWh_a,
                    n11 = PHP.TransmissionLosses_TB_Exterior_Monatsv_kWh_a + PHP.TransmissionLosses_TB_Perimeter_Monatsv_kWh_a +
                        PHP.TransmissionLosses_TB_Ground_Monatsv_kWh_a;
                // Winter balance as two stacks: six loss segments and eight gain segments. The
                // gains are weighted by the utilisation factor, and the last gain, labelled
                // HEATING, starts at 0.
                double[][] dd3 = new double[][] {
                    new double[6] { n10, n11, PHP.TransmissionLosses_RoofCeiling_AmbientAir_Monatsv_kWh_a, PHP.TransmissionLosses_FloorSlab_BasementCeiling_Monatsv_kWh_a,
                        PHP.TransmissionLosses_Windows_Monatsv_kWh_a, PHP.VentilationLosses_Monatsv_kWh_a },
                    new double[8] { PHP.SolarHeatGains_North_Monatsv_kWh_a * ufHeat, PHP.SolarHeatGains_East_Monatsv_kWh_a * ufHeat,
                        PHP.SolarHeatGains_South_Monatsv_kWh_a * ufHeat, PHP.SolarHeatGains_West_Monatsv_kWh_a * ufHeat,
                        PHP.SolarHeatGains_Horizontal_Monatsv_kWh_a * ufHeat, PHP.SolarHeatGains_OpaqueAreas_Monatsv_kWh_a * ufHeat,
                        PHP.InternalHeatGains_Monatsv_kWh_a * ufHeat, 0 } };

                double n1_0, n2_0;
                int n3_0;
                // A positive difference between the first two results of getSum2 is written into
                // the gain stack at index n3_0 - 1. A zero or negative difference leaves that
                // entry as it was.
                getSum2(dd3, out n1_0, out n2_0, out n3_0);
                n2_0 = n1_0 - n2_0;
                if (n2_0 > 0) dd3[1][n3_0 - 1] = n2_0;
                chart = BarChart(1, false, true,
                    1, yAct, HeightDraw1, 3.5,
                    UNITid.kWh_a, double.NaN, 0, 0, 5, 0, 0, 5,
                    2, true, false, dd3,
                    new String[2][] { SC_D.tr(new string[] { "WALLS", "TH. BRIDGES", "ROOF", "GROUND", "WINDOWS", "VENTILAT." }),
                        SC_D.tr(new string[] { "N. WIN.", "E. WIN.", "S. WIN.", "W. WIN.", "SKY. WIN.", "OPAQUE AREAS", "INTERNAL G.", "HEATING" }) },
                    new System.Drawing.Color[2][] { new System.Drawing.Color[2] { System.Drawing.Color.DarkBlue, System.Drawing.Color.Cyan }, new System.Drawing.Color[2] { System.Drawing.Color.LightSalmon, System.Drawing.Color.DarkRed } });
                if (chart != null)
                {
                    // White text on the columns, a 0.6 part spacing, and a title with the unit.
                    chart.defaultFontBrushColumns = System.Drawing.Brushes.White;
                    chart.partSpaceBartWidth = 0.6;
                    chart.sTextTop = SC_D.tr("WINTER ENERGY BALANCE") + " " + SC_D.sUnit(UNITid.kWh_a, false);
                }

                // Summer loss groups scaled by the cooling utilisation factor, the same as the
                // other loss terms in this chart.
                n10 = (PHP.TransmissionLosses_ExteriorWall_AmbientAir_Cooling_kWh_a + PHP.TransmissionLosses_ExteriorWall_Ground_Cooling_kWh_a + PHP.TransmissionLosses_ExteriorDoor_Cooling_kWh_a) * ufCool;
                n11 = (PHP.TransmissionLosses_TB_Exterior_Cooling_kWh_a + PHP.TransmissionLosses_TB_Perimeter_Cooling_kWh_a + PHP.TransmissionLosses_TB_Ground_Cooling_kWh_a) * ufCool;

                // Summer balance: the loss stack ends with the latent and useful cooling demand,
                // and the gain stack ends with the latent part as dehumidification. Both stacks
                // are therefore eight segments long, with no balancing step.
                double[][] dd4 = new double[][] { new double[8] { n10, n11, PHP.TransmissionLosses_RoofCeiling_AmbientAir_Cooling_kWh_a * ufCool,
                    PHP.TransmissionLosses_FloorSlab_BasementCeiling_Cooling_kWh_a * ufCool, PHP.TransmissionLosses_Windows_Cooling_kWh_a * ufCool,
                    PHP.VentilationHeatLosses_Total_Cooling_kWh_a * ufCool, data12, PHP.UsefulCoolingDemand_kWh_a },
                    new double[8] { PHP.SolarHeatGains_North_Cooling_kWh_a, PHP.SolarHeatGains_East_Cooling_kWh_a,
                    PHP.SolarHeatGains_South_Cooling_kWh_a, PHP.SolarHeatGains_West_Cooling_kWh_a, PHP.SolarHeatGains_Horizontal_Cooling_kWh_a,
                    PHP.SolarHeatGains_OpaqueAreas_Cooling_kWh_a, PHP.InternalHeatGains_Cooling_kWh_a, data12 }
                };

                // Drawn at x 10 beside the winter chart, at the same yAct.
                chart = BarChart(1, false, true,
                    10, yAct, HeightDraw1, 3.5,
                    UNITid.kWh_a, double.NaN, 0, 0, 5, 0, 0, 5,
                    2, true, false, dd4,
                    new String[2][] { SC_D.tr(new string[] { "WALLS", "TH. BRIDGES", "ROOF", "GROUND", "WINDOWS", "VENTILAT.", "COOLING-latent", "COOLING-sensible" }),
                        SC_D.tr(new string[] { "N. WIN.", "E. WIN.", "S. WIN.", "W. WIN.", "SKY. WIN.", "OPAQUE AREAS", "INTERNAL G.", "DEHUMIDIF." }) },
                    new System.Drawing.Color[2][] { new System.Drawing.Color[2] { System.Drawing.Color.DarkBlue, System.Drawing.Color.Cyan }, new System.Drawing.Color[2] { System.Drawing.Color.LightSalmon, System.Drawing.Color.DarkRed } });
                if (chart != null)
                {
                    chart.defaultFontBrushColumns = System.Drawing.Brushes.White;
                    chart.partSpaceBartWidth = 0.6;
                    chart.sTextTop = SC_D.tr("SUMMER ENERGY BALANCE") + " " + SC_D.sUnit(UNITid.kWh_a, false);
                }

                // Both charts share yAct, so one advance by the chart height clears them.
                yAct += HeightDraw1 + 0.5;

                /* ************************
                 * Specific Heating Cooling demand montly
                 * *************************/

                NewPage(ref yAct, ref page);

                coUnitNotVisible = false;

                SC_Output.CreateOutput_subtitle_1(true, "SPECIFIC HEAT/COOLING DEMAND MONTHLY", 17, 0, ref yAct);
                yAct += 0.35;

                // Twelve month pairs of heating and cooling. A NaN cooling value becomes 0, so
                // both the chart and the table below get a number.
                double[][] dd5 = new double[12][];
                string[][] ss5 = new string[12][];
                for (int k = 0; k < 12; k++)
                {
                    dd5[k] = new double[2];
                    ss5[k] = new string[2];
                    dd5[k][0] = PHP.SpecificThermalHeatDemand_Monthly_kWh_m2[k];
                    if (double.IsNaN(PHP.SpecificCoolingDemand_Monthly_kWh_m2[k])) dd5[k][1] = 0;
                    else dd5[k][1] = PHP.SpecificCoolingDemand_Monthly_kWh_m2[k];
                    // Full month names by 1-based number; the second label of each pair stays
                    // empty.
                    ss5[k][0] = SC_D.getListDatafromNr_Name(SC_ProgData.IndexListMonth, k + 1);
                    ss5[k][1] = "";
                }
                double hChart = 10;

                // Monthly paired bars, 10 high, heating in DarkRed and cooling in DarkBlue.
                chart = BarChart(1, true, true,
                    2, yAct, hChart, 1,
                    UNITid.kWh_m2, double.NaN, 0, 0, 6, 0, 0, 6,
                    2, true, false, dd5, ss5,
                    new System.Drawing.Color[1][] { new System.Drawing.Color[2] { System.Drawing.Color.DarkRed, System.Drawing.Color.DarkBlue } });
                if (chart != null)
                {
                    chart.defaultFontBrushColumns = System.Drawing.Brushes.White;
                    chart.setLegend(SC_D.tr(new string[] { "heating", "cooling" }), new System.Drawing.Color[] { System.Drawing.Color.DarkRed, System.Drawing.Color.DarkBlue });
                    chart.coDrawOneCentrText = true;
                    // Legend at x 12.1 and halfway down the chart less 1, which is 4 for the
                    // height of 10.
                    chart.xLegend = 12.1;
                    chart.yLegend = hChart / 2 - 1;
                    chart.partSpaceBartWidth = 0.7;
                }

                yAct += hChart + 1.5;

                /* ************************
                 * Specific Heating Cooling demand montly table
                 * *************************/

                Output_SmallTable smallTable = new Output_SmallTable("");
                // Table placed directly below the chart at x 2.
                smallTable.Y = yAct;
                smallTable.dYTop = 0.0;

                smallTable.X = 2;
                double rowH = 0.8f;
                double[] dYs = new double[] { 3, 3, 3 };
                // Tracks the table height for the advance afterwards: 0.8 for the header plus 12 ×
                // 0.55 = 7.4.
                double Cal_Y1 = 0;
                smallTable.AddRow(rowH, enumFont.eFnt_head, SC_D.ColumnHeader(new object[] { "Month", "Heating", UNITid.kWh_m2, "Cooling", UNITid.kWh_m2 }),
                    dYs, new int[] { 1, 1, 1 }, new int[] { 0, 1, 2 });
                Cal_Y1 += rowH;
                for (int k = 0; k < 12; k++)
                {
                    // The table converts the chart values to IP units where needed, so it can
                    // differ in unit from the chart, which receives the raw values.
                    double n_0 = SC_D.ConvertToIPifNecessary(dd5[k][0], UNITid.kWh_m2),
                           m_0 = SC_D.ConvertToIPifNecessary(dd5[k][1], UNITid.kWh_m2);
                    smallTable.AddRow(0.55, new object[] { ss5[k][0], n_0, m_0 }, new int[] { 0 });
                    Cal_Y1 += 0.55;
                }
                SC_Output.OP.AddNewEl(smallTable);

                // Advances by the tracked height plus a gap.
                yAct += Cal_Y1 + 0.5;

                NewPage(ref yAct, ref page);

                yAct2 = yAct;
                // Column positions: heating-load values for case 1 at 6 and case 2 at 9, cooling
                // labels at 11 and cooling values at 16.3.
                double[] Xs = new double[] { 6, 9, 11, 16.3 };

                // The heading widths split the page at Xs[2]: 10 wide for heating and 6 for
                // cooling, starting at 11.
                SC_Output.CreateOutput_subtitle_1(true, "HEATING LOAD", Xs[2] - 1.0, 0, ref yAct);
                SC_Output.CreateOutput_subtitle_1(true, "COOLING LOAD", 17 - Xs[2], Xs[2], ref yAct2);
                // Column captions, placed slightly left of their value columns.
                CreateOutput_dataNoColon(Xs[0] - 1.35, yAct, data_dY2, new String[1] { "First climate" });
                CreateOutput_dataNoColon(Xs[1] - 1.5, yAct, data_dY2, new String[1] { "Second climate" });
                yAct += data_dY2;

                yAct2 = yAct;
                X3 = 0;
                CreateOutput_data(X3, yAct, data_dY2, new String[3] { "Transmission heat losses", "Ventilation heat losses", "Total heat loss" });
                // Each heating-load case is written into its own value column, rewinding to the
                // same first row so both cases line up.
                for (int k = 0; k < 2; k++)
                {
                    yAct = yAct2;
                    CreateOutput_data(UNITid.W, table2, Xs[k], true, 2, ref yAct, data_dY2,
                        new object[] { PHP.TransmissionHeatLosses_Total_Heating_W[k], PHP.VentilationHeatLosses_Heating_W[k], PHP.TotalHeatLoss_Heating_W[k] });
                }

                // Rule above the last row (total heat loss), reaching to just before the cooling
                // column.
                SC_Output.OP.NewLine(0, yAct - data_dY2 - 0.1, Xs[2] - 1.0 - 0.2, 0);

                yAct = yAct2;

                // The cooling gains column starts at the same first row as the heating losses.
                CreateOutput_data(Xs[2], yAct, data_dY2, new String[3] { "Solar heat gain", "Internal heat gain", "Total heat gains cooling" });
                CreateOutput_data(UNITid.W, table2, Xs[3], true, 2, ref yAct, data_dY2,
                    new object[] { PHP.HeatGain_SolarHeatLoad_W, PHP.InternalHeatLoad_Cooling_W,
                        PHP.HeatGain_SolarHeatLoad_W + PHP.InternalHeatLoad_Cooling_W });

                SC_Output.OP.NewLine(Xs[2], yAct - data_dY2 - 0.1, 17 - Xs[2], 0);

                // A blank row before the next block.
                yAct += data_dY2;


                yAct2 = yAct;
                CreateOutput_data(0, yAct, data_dY2, new String[5] { "Solar heat gain", "Internal heat gain", "Total heat gains heating", "", "Heating load" });
                // Five cells: solar, internal, total gains, an empty spacer row and the heating
                // load of case 1. The rule drawn next sits above the third row, the total gains.
                CreateOutput_data(UNITid.W, table2, Xs[0], true, 2, ref yAct, data_dY2, new object[5] { PHP.SolarHeatLoad_Heating_W[0], PHP.InternalHeatLoad_Heating_W, PHP.HeatGains_Heating_W[0], "", PHP.HeatingLoad_1_2_W[0] });
                SC_Output.OP.NewLine(0, yAct - 3 * data_dY2 - 0.1, Xs[2] - 1.0 - 0.2, 0);

                yAct = yAct2;

                // The case 2 column rewinds to the same row; only the solar gains, total gains and
                // heating load differ from case 1.
                CreateOutput_data(UNITid.W, table2, Xs[1], true, 2, ref yAct, data_dY2, new object[5] { PHP.SolarHeatLoad_Heating_W[1], PHP.InternalHeatLoad_Heating_W, PHP.HeatGains_Heating_W[1], "", PHP.HeatingLoad_1_2_W[1] });

                yAct = yAct2;
                X3 = Xs[2];

                CreateOutput_data(X3, yAct, data_dY2, new String[3] { "Transmission heat losses", "Ventilation heat losses", "Total heat loss" });
                // Cooling losses: transmission, ventilation and their sum, computed here.
                CreateOutput_data(UNITid.W, table2, Xs[3], true, 2, ref yAct, data_dY2,
                    new object[] { PHP.TransmissionHeatLosses_Total_Cooling_W, PHP.VentilationHeatLoad_Total_Cooling_W, PHP.TransmissionHeatLosses_Total_Cooling_W + PHP.VentilationHeatLoad_Total_Cooling_W });

                SC_Output.OP.NewLine(Xs[2], yAct - data_dY2 - 0.1, 17 - Xs[2], 0);

                yAct += data_dY2;

                CreateOutput_data(Xs[2], yAct, data_dY2, new String[2] { "Cooling load - sensible", "Cooling load - latent" });
                // The sensible row shows the total cooling load; the latent row is written as 0.0.
                CreateOutput_data(UNITid.W, table2, Xs[3], true, 2, ref yAct, data_dY2, new object[2] { PHP.CoolingLoad_Total_W, 0.0 });

                // Rules across both columns before the relevant-load rows.
                SC_Output.OP.NewLine(0, yAct - 0.1, Xs[2] - 1.0 - 0.2, 0);
                SC_Output.OP.NewLine(Xs[2], yAct - 0.1, 17 - Xs[2], 0);

                yAct += data_dY2;

                yAct2 = yAct;
                CreateOutput_data(0, yAct, data_dY2, new String[2] { "Relevant heating load", "Specific heating load" });
                // The relevant heating load is centred between the two case columns, at 0.5 × (9 +
                // 6) = 7.5.
                CreateOutput_data(UNITid.W, table2, 0.5 * (Xs[1] + Xs[0]), true, 2, ref yAct, data_dY2, new object[] { PHP.HeatingLoad_W });
                CreateOutput_data(UNITid.W_m2, table2, 0.5 * (Xs[1] + Xs[0]), true, 2, ref yAct, data_dY2, new object[] { PHP.SpecificHeatingLoad_W_m2 });
                yAct = yAct2;
                // The cooling pair starts on the same row as the heating pair, since yAct is
                // rewound first.
                CreateOutput_data(Xs[2], yAct, data_dY2, new String[2] { "Relevant cooling load", "Specific maximum cooling load" });
                CreateOutput_data(UNITid.W, table2, Xs[3], true, 2, ref yAct, data_dY2, new object[] { PHP.CoolingLoad_Total_W });
                CreateOutput_data(UNITid.W_m2, table2, Xs[3], true, 2, ref yAct, data_dY2, new object[] { PHP.SpecificMaximumCoolingLoad_W_m2 });


                yAct += 1.8;

                // Uses the governing case dXc chosen earlier, so the bar chart shows whichever
                // heating load is larger.
                n10 = PHP.TransmissionHeatLosses_ExteriorWall_AmbientAir_Heating_W[dXc] +
                    PHP.TransmissionHeatLosses_ExteriorWall_Ground_Heating_W[dXc] + PHP.TransmissionHeatLosses_ExteriorDoor_Heating_W[dXc];
                n11 = PHP.TransmissionHeatLosses_TB_Exterior_Heating_W[dXc] + PHP.TransmissionHeatLosses_TB_Perimeter_Heating_W[dXc] +
                    PHP.TransmissionHeatLosses_TB_Ground_Heating_W[dXc];
                // Heating-load balance: seven loss segments including the neighbour wall, and
                // seven gain segments ending with a 0 in the HEATING slot.
                double[][] dd6 = new double[2][] {
                    new double[7] { n10, n11,
                        PHP.TransmissionHeatLosses_RoofCeiling_AmbientAir_Heating_W[dXc], PHP.TransmissionHeatLosses_FloorSlab_BasementCeiling_Heating_W[dXc],
                        PHP.TransmissionHeatLosses_Windows_Heating_W[dXc], PHP.VentilationHeatLosses_Heating_W[dXc], PHP.TransmissionHeatLosses_Wall_Neigbour_Heating_W[dXc] },
                    new double[7] { PHP.SolarHeatLoadNorth_Heating_W[dXc], PHP.SolarHeatLoadEast_Heating_W[dXc],
                        PHP.SolarHeatLoadSouth_Heating_W[dXc], PHP.SolarHeatLoadWest_Heating_W[dXc], PHP.SolarHeatLoadHorizontal_Heating_W[dXc],
                        PHP.InternalHeatLoad_Heating_W, 0 } };

                // Same balancing step as for the annual winter chart: a positive difference of the
                // getSum2 results is written into the gain stack at index n3_0 - 1.
                getSum2(dd6, out n1_0, out n2_0, out n3_0);
                n2_0 = n1_0 - n2_0;
                if (n2_0 > 0) dd6[1][n3_0 - 1] = n2_0;

                chart = BarChart(1, false, true,
                    1, yAct, HeightDraw1, 3.5,
                    UNITid.W, double.NaN, 0, 0, 5, 0, 0, 5,
                    2, true, false, dd6,
                    new String[2][] { SC_D.tr(new string[] { "WALLS", "TH. BRIDGES", "ROOF", "GROUND", "WINDOWS", "VENTILAT.", "NEIGHBOUR" }),
                        SC_D.tr(new string[] { "N. WIN.", "E. WIN.", "S. WIN.", "W. WIN.", "SKY. WIN.", "INTERNAL G.", "HEATING" }) },
                    new System.Drawing.Color[2][] { new System.Drawing.Color[2] { System.Drawing.Color.DarkBlue, System.Drawing.Color.Cyan }, new System.Drawing.Color[2] { System.Drawing.Color.LightSalmon, System.Drawing.Color.DarkRed } });

                if (chart != null)
                {
                    chart.defaultFontBrushColumns = System.Drawing.Brushes.White;
                    chart.partSpaceBartWidth = 0.6;
                    chart.sTextTop = SC_D.tr("WINTER ENERGY BALANCE") + " " + SC_D.sUnit(UNITid.W, false);
                }

                // Cooling-load wall and thermal bridge groups, not scaled by a utilisation factor.
                n10 = PHP.TransmissionHeatLosses_ExteriorWall_AmbientAir_Cooling_W + PHP.TransmissionHeatLosses_ExteriorWall_Ground_Cooling_W +
                    PHP.TransmissionHeatLosses_ExteriorDoor_Cooling_W;
                n11 = PHP.TransmissionHeatLosses_TB_Exterior_Cooling_W + PHP.TransmissionHeatLosses_TB_Perimeter_Cooling_W +
                    PHP.TransmissionHeatLosses_TB_Ground_Cooling_W;

                // The cooling-load loss stack ends with the total cooling load as the COOLING
                // segment; there is no balancing step.
                double[][] dd7 = new double[2][] {
                    new double[8] { n10, n11, PHP.TransmissionHeatLosses_RoofCeiling_AmbientAir_Cooling_W,
                        PHP.TransmissionHeatLosses_FloorSlab_BasementCeiling_Cooling_W, PHP.TransmissionHeatLosses_Windows_Cooling_W, PHP.VentilationHeatLoad_Total_Cooling_W,
                        PHP.TransmissionHeatLosses_Wall_Neigbour_Cooling_W, PHP.CoolingLoad_Total_W },
                    new double[7] { PHP.SolarHeatGain_opaque_Cooling_W, PHP.SolarHeatGain_North_Cooling_W,
                        PHP.SolarHeatGain_East_Cooling_W, PHP.SolarHeatGain_South_Cooling_W, PHP.SolarHeatGain_West_Cooling_W, PHP.SolarHeatGain_Horizontal_Cooling_W, PHP.InternalHeatLoad_Cooling_W } };

                chart = BarChart(1, false, true,
                    10, yAct, HeightDraw1, 3.5,
                    UNITid.W, double.NaN, 0, 0, 5, 0, 0, 5,
                    2, true, false, dd7,
                    new String[2][] { SC_D.tr(new string[] { "WALLS", "TH. BRIDGES", "ROOF", "GROUND", "WINDOWS", "VENTILAT.", "NEIGHBOUR", "COOLING" }),
                        SC_D.tr(new string[] { "OPAQUE", "N. WIN.", "E. WIN.", "S. WIN.", "W. WIN.", "SKY. WIN.", "INTERNAL G." }) },
                    new System.Drawing.Color[2][] { new System.Drawing.Color[2] { System.Drawing.Color.DarkBlue, System.Drawing.Color.Cyan }, new System.Drawing.Color[2] { System.Drawing.Color.LightSalmon, System.Drawing.Color.DarkRed } });

                if (chart != null)
                {
                    chart.defaultFontBrushColumns = System.Drawing.Brushes.White;
                    chart.partSpaceBartWidth = 0.6;
                    chart.sTextTop = SC_D.tr("SUMMER ENERGY BALANCE") + " " + SC_D.sUnit(UNITid.W, false);
                }

                yAct += HeightDraw1 + 0.5;

                NewPage(ref yAct, ref page);

                /* ************************
                 * Areas
                 * *************************/

                SC_Output.CreateOutput_subtitle_1(true, "AREAS", 17, 0, ref yAct);

                // Starts slightly higher so the chart tables sit close to the heading.
                yAct -= 0.1;
                // Kind 1 with the building-element names. page and yAct go by ref because this
                // helper may start new pages.
                ChartComponents(PHP, "Transmission heat losses - areas", 1, 0, ref yAct, listBTnames, ref page);

                NewPage(ref yAct, ref page);

                /* ************************
                 * TBs
                 * *************************/

                SC_Output.CreateOutput_subtitle_1(true, "THERMAL BRIDGES", 17, 0, ref yAct);

                yAct -= 0.1;
                // Kind 4 with the thermal bridge names.
                ChartComponents(PHP, "Transmission heat losses - thermal bridges", 4, 0, ref yAct, listTBNames, ref page);

                NewPage(ref yAct, ref page);

                /* ************************
                 * Windows
                 * *************************/

                SC_Output.CreateOutput_subtitle_1(true, "WINDOWS", 17, 0, ref yAct);

                yAct -= 0.1;
                // Kind 2 with the window names.
                ChartComponents(PHP, "Transmission heat losses - windows", 2, 0, ref yAct, listWindowNames, ref page);

                NewPage(ref yAct, ref page);

                yAct -= 0.1;
                // Kind 3 with the same window names, for the solar gains.
                ChartComponents(PHP, "Solar gain by windows", 3, 0, ref yAct, listWindowNames, ref page);

                yAct += 1.0;
                // Space left on the page: the page limit, less the top margin, less 1.0, less the
                // cursor. Under 10 starts a new page, so the envelope summary is kept together.
                double rest_h = SC_Output.OP.paper.YmaxControlNexPageCm - SC_Output.OP.paper.topMarginCm - 1.0 - yAct;
                if (rest_h < 10.0) NewPage(ref yAct, ref page);

                SC_Output.CreateOutput_subtitle_1(true, "Summary building envelope", 17, 0, ref yAct);
                // Third column at 14 for transmission losses; the other two are at X and X2.
                X4 = 14;
                CreateOutput_dataNoColon(X, yAct, data_dY2, new String[1] { "Total area / length" });
                CreateOutput_dataNoColon(X2, yAct, data_dY2, new String[1] { "Average U-value / Psi value" });
                CreateOutput_dataNoColon(X4, yAct, data_dY2, new String[1] { "Transmission losses" });
                yAct += data_dY2;

                // Rule under the captions, from X to the right edge.
                SC_Output.OP.NewLine(X, yAct - 0.1, 17 - X, 0);

                yAct2 = yAct;
                // Nine labels. The next two calls fill six area rows and three length rows in one
                // column.
                CreateOutput_data(0, yAct, data_dY2, new String[9] { "Exterior wall ambient", "Exterior wall ground", "Basement", "Roof",
                        "Windows", "Doors", "Thermal bridge ambient", "Thermal bridge perimeter", "Thermal bridge floor slab" });
                // Shared shift of the value columns to the right of their captions.
                double X22 = 1.5;
                CreateOutput_data(UNITid.A, table2, X + X22, true, 2, ref yAct, data_dY2, new object[6] { PHP.AreaExteriorWallAmbient_m2, PHP.AreaExteriorWallGround_m2,
                        PHP.AreaFloorSlabBasementCeiling_m2, PHP.AreaRoofCeilingAmbient_m2, PHP.WindowAreaTotal_m2, PHP.AreaExteriorDoor_m2 });
                CreateOutput_data(UNITid.m, table2, X + X22, true, 2, ref yAct, data_dY2, new object[3] { PHP.LengthThermalBridgeAmbient_m,
                        PHP.LengthThermalBridgePerimeter_m, PHP.LengthThermalBridgeFloorSlap_m });
                // The U/Psi column rewinds to the same first row, with six U-values followed by
                // three loss coefficients.
                yAct = yAct2;
                CreateOutput_data(UNITid.W_m2K, table55, X2 + X22, true, 2, ref yAct, data_dY2, new object[6] { PHP.AverageU_Value_ExteriorWallAmbient_W_m2K, PHP.AverageU_Value_ExteriorWallGround_W_m2K,
                        PHP.AverageU_Value_FloorSlapBasementCeiling_W_m2K, PHP.AverageU_Value_RoofCeilingAmbient_W_m2K, PHP.AverageU_Value_WindowTotal_W_m2K, PHP.AverageU_Value_ExteriorDoor_W_m2_K });
                CreateOutput_data(UNITid.L_h_mK, table55, X2 + X22, true, 2, ref yAct, data_dY2, new object[3] { PHP.TBLossCoefficientAmbient, PHP.TBLossCoefficientPerimeter, PHP.TBLossCoefficientFloorSlap });
                yAct = yAct2;
                // The loss column again starts at the first row, with nine annual values in label
                // order.
                CreateOutput_data(UNITid.kWh_a, table2, X4 + X22, true, 2, ref yAct, data_dY2, new object[9] { PHP.TransmissionLosses_ExteriorWall_AmbientAir_Monatsv_kWh_a, PHP.TransmissionLosses_ExteriorWall_Ground_Monatsv_kWh_a,
                        PHP.TransmissionLosses_FloorSlab_BasementCeiling_Monatsv_kWh_a, PHP.TransmissionLosses_RoofCeiling_AmbientAir_Monatsv_kWh_a, PHP.TransmissionLosses_Windows_Monatsv_kWh_a,
                        PHP.TransmissionLosses_ExteriorDoor_Monatsv_kWh_a, PHP.TransmissionLosses_TB_Exterior_Monatsv_kWh_a,
                        PHP.TransmissionLosses_TB_Perimeter_Monatsv_kWh_a, PHP.TransmissionLosses_TB_Ground_Monatsv_kWh_a });

                yAct += 0.3;
                SC_Output.CreateOutput_subtitle_2(true, "Shading", 7, 0, ref yAct);

                CreateOutput_dataNoColon(X + 0.6, yAct, data_dY2, new String[1] { "Heating" });
                CreateOutput_dataNoColon(X2 + 0.6, yAct, data_dY2, new String[1] { "Cooling" });
                yAct += data_dY2;
                // Rule under the Heating/Cooling captions, 8 wide from X.
                SC_Output.OP.NewLine(X, yAct - 0.1, 8, 0);
                yAct2 = yAct;
                CreateOutput_data(0, yAct, data_dY2, new String[5] { "Reduction factor North", "Reduction factor East", "Reduction factor South", "Reduction factor West", "Reduction factor Horizontal" });
                // Winter shading factors shown as percentages; the summer column below rewinds to
                // the same first row.
                CreateOutput_data(UNITid.p, table2, X + X22, true, 2, ref yAct, data_dY2, new object[5] { PHP.ReductionFactorWindowShadingNorth * 100, PHP.ReductionFactorWindowShadingEast * 100,
                        PHP.ReductionFactorWindowShadingSouth * 100, PHP.ReductionFactorWindowShadingWest * 100, PHP.ReductionFactorWindowShadingHorizontal * 100 });
                yAct = yAct2;
                CreateOutput_data(UNITid.p, table2, X2 + X22, true, 2, ref yAct, data_dY2, new object[5] { PHP.ReductionFactorWindowShadingNorth_Summer * 100, PHP.ReductionFactorWindowShadingEast_Summer * 100,
                        PHP.ReductionFactorWindowShadingSouth_Summer * 100, PHP.ReductionFactorWindowShadingWest_Summer * 100, PHP.ReductionFactorWindowShadingHorizontal_Summer * 100 });

                NewPage(ref yAct, ref page);

                /* ************************
                 * Heating generation systems
                 * ************************/

                int nItems = PHP.hvacSystem.Count;
                // Row height, column width (14 / 9) and header row height for the generation
                // table.
                double dd9 = 0.55, w1 = 14.0 / 9, rowH1 = 1.19;
                data.Clear();
                // Header commands: a System column, then DHW, heating and total groups, each
                // followed by its units. The table_row, Record and end tokens close the header.
                data.add(new object[] { enumG.X, 1.2f, SCReport.addStartTable(new float[2] { 3f, (float)w1 }), enumG.row_height, (float)dd9, enumOP.Order_New,
                        SCReport.addTableHeader(), "System", "DHW", " ", " ", "Heating", " ", " ", "Total", " ", " ",
                        enumG.table_row, enumG.row_height, (float)rowH1, "", enumOP.Order_Text, "Covered~DHW~demand", "~", UNITid.p, enumOP.Order_UnitRow, enumOP.Order_Text,
                        "Estimated~solar~fraction", "~", UNITid.p, enumOP.Order_UnitRow, enumOP.Order_Text, "Final~energy~demand", "~", UNITid.kWh_a, enumOP.Order_UnitRow, enumOP.Order_Text,
                        "Covered~heating~demand", "~", UNITid.p, enumOP.Order_UnitRow, enumOP.Order_Text,
                        "Estimated~solar~fraction", "~", UNITid.p, enumOP.Order_UnitRow, enumOP.Order_Text, "Final~energy~demand", "~", UNITid.kWh_a, enumOP.Order_UnitRow, enumOP.Order_Text,
                        "Performance~ratio", enumOP.Order_UnitRow, enumOP.Order_Text,
                        "CO2~equivalent~emissions", "~", UNITid.t_a, enumOP.Order_UnitRow, enumOP.Order_Text,
                        "Primary~energy~demand", "~", UNITid.kWh_a, enumOP.Order_UnitRow,
                        enumG.end_header, enumG.t_row, 0, 1, enumG.bottom, true, false, enumG.table_row, enumG.row_height, (float)dd9, enumOP.Record });

                // Column totals. Indices 1–6, 8 and 9 are summed below; 0 and 7 are never
                // accumulated, and the totals row leaves 7 empty.
                double[] ddSum = new double[10];
                d_HVACsys hvac;
                d_HVACdevice device;
                d_HVACdevice solarDHW = null, boiler = null;
                bool OK2 = false;

                // Scans every device of every HVAC system. The last solar collector and the last
                // boiler found are kept, and OK2 becomes true if any device reports isUsed(2).
                for (int hvacStage = 0; hvacStage < PH.pVar.HVAC.ListHVACsys.Count; hvacStage++)
                {
                    hvac = (d_HVACsys)PH.pVar.HVAC.ListHVACsys[hvacStage];
                    for (int nDevice = 0; nDevice < hvac.ListHVACdevice.Count; nDevice++)
                    {
                        device = (d_HVACdevice)hvac.ListHVACdevice[nDevice];
                        if (device.kind.Val == (int)enumHVACdevice.solarCollector)
                            solarDHW = device;
                        else if (device.kind.Val == (int)enumHVACdevice.boiler)
                            boiler = device;
                        // OK2 gates the cooling units block further down.
                        if (device.isUsed(2)) OK2 = true;
                    }
                }

                for (int count = 1; count < ddSum.Length; count++) ddSum[count] = 0.0;
                for (int k0 = 0; k0 < nItems; k0++)
                {
                    passive.c_passive.c_hvac_system hvac2 = PHP.hvacSystem[k0];
                    // The device name is appended after a comma only when it is not empty.
                    string s4 = PH.pVar.HVAC.get_Name_HVACdevice(false, hvac2.TypeNr);
                    if (s4 != "") s4 = ", " + s4;

                    // A row separator is added before every row except the first, because the
                    // header already ends with one.
                    if (k0 > 0)
                        data.add(new object[] { enumG.table_row });
                    // One data row. The fractions are shown as percentages, and unit tokens
                    // precede the values they apply to.
                    data.add(new object[] { UNITid.p, SC_D.tr(hvac2.TypeName) + s4, hvac2.CoveredFractionOfDHWDemand * 100,
                            hvac2.EstimatedSolarFractionOfDHWProduction * 100, UNITid.kWh_a, hvac2.FinalEnergyDemandDHW_kWh_a,
                            UNITid.p, hvac2.CoveredFractionOfSpaceHeatingDemand * 100,
                            hvac2.SolarFractionForSpaceHeating * 100, UNITid.kWh_a, hvac2.FinalEnergyDemandHeatGeneratrion_kWh_a,
                            UNITid.Cop, hvac2.PerformanceRatioOfHeatGenerator_DHW_withWashAndDish, UNITid.t_a, hvac2.AnnualCO2EquivalentEmissions_withWashAndDish_kg_a,
                            UNITid.kWh_a, hvac2.AnnualPrimaryEnergyDemand_kWh_a });
                    // Percentage shares are added across systems, so two systems covering 60 % and
                    // 40 % of the DHW demand total 100 %.
                    ddSum[1] += hvac2.CoveredFractionOfDHWDemand * 100;
                    ddSum[2] += hvac2.EstimatedSolarFractionOfDHWProduction * 100;
                    ddSum[3] += hvac2.FinalEnergyDemandDHW_kWh_a;
                    ddSum[4] += hvac2.CoveredFractionOfSpaceHeatingDemand * 100;
                    ddSum[5] += hvac2.SolarFractionForSpaceHeating * 100;
                    ddSum[6] += hvac2.FinalEnergyDemandHeatGeneratrion_kWh_a;
                    ddSum[8] += hvac2.AnnualCO2EquivalentEmissions_withWashAndDish_kg_a;
                    ddSum[9] += hvac2.AnnualPrimaryEnergyDemand_kWh_a;
                }

                // Totals row marked "#S". The performance ratio column gets an empty text, and the
                // PosXEnd entries place the group captions over their column ranges.
                data.add(new object[] { enumG.table_row, "#S", UNITid.p, ddSum[1], ddSum[2], UNITid.kWh_a, ddSum[3], UNITid.p, ddSum[4], ddSum[5],
                            UNITid.kWh_a, ddSum[6], UNITid.Cop, enumG.add_text, "", enumG.PosY1, UNITid.t_a, ddSum[8], UNITid.kWh_a, ddSum[9],
                            enumOP.SelectColor, enumG.add_text, enumG.PosXEnd, 0, 0, 0, 1, "System", enumG.PosXEnd, 1, 3, 0, 0, "DHW", enumG.PosXEnd, 4, 6, 0, 0, "Heating",
                            enumG.PosXEnd, 7, 9, 0, 0, "Total", enumG.table_end });

                // The rendered height is read back here, unlike the parameter table, so the
                // advance fits any number of systems.
                Output_Report rp = SCReport.new_Report(new Object[] { data });

                yAct += rp.Height + 2.1;

                double[] dd12 = new double[nItems], dd13 = new double[nItems];
                string[] ss = new string[nItems];

                for (int k0 = 0; k0 < nItems; k0++)
                {
                    passive.c_passive.c_hvac_system hvac2 = PHP.hvacSystem[k0];
                    // Each system's share of the summed DHW and heating final energy, in percent.
                    // For example 3000 of 4000 kWh/a gives 75.
                    dd12[k0] = hvac2.FinalEnergyDemandDHW_kWh_a * 100 / ddSum[3];
                    dd13[k0] = hvac2.FinalEnergyDemandHeatGeneratrion_kWh_a * 100 / ddSum[6];
                    ss[k0] = SC_D.tr(hvac2.TypeName);
                }

                HeightDraw1 = 2.5;
                double Xpie = 3.4;
                // DHW share pie at x 3.4, size 2.5.
                chart = new Output_Chart(3, Xpie, yAct, HeightDraw1, UNITid.p,
                    System.Drawing.Color.Cyan, System.Drawing.Color.DarkBlue, dd12, ss);
                if (chart != null)
                {
                    chart.coAddPercentPIE = true;
                }

                SC_Output.OP.AddNewEl(chart);

                // Heating share pie, mirrored: 17 - 3.4 - 2.5 = 11.1.
                chart = new Output_Chart(3, 17 - Xpie - HeightDraw1, yAct, HeightDraw1, UNITid.p, System.Drawing.Color.LightSalmon,
                    System.Drawing.Color.DarkRed, dd13, ss);
                if (chart != null)
                {
                    chart.coAddPercentPIE = true;
                    SC_Output.OP.AddNewEl(chart);
                }

                // Captions centred over each pie (3.4 + 1.25 and 17 - 3.4 - 1.25), 1.0 above them.
                SC_Output.OP.AddNewEl(new Output_Text(Xpie + 0.5 * HeightDraw1, yAct - 1, 0, SC_D.tr("DHW - final energy"), enumFont.eFnt_text2, true, 1, 2));
                SC_Output.OP.AddNewEl(new Output_Text(17 - Xpie - 0.5 * HeightDraw1, yAct - 1, 0, SC_D.tr("Heating - final energy"), enumFont.eFnt_text2, true, 1, 2));

                yAct += HeightDraw1 + 1.1;

                /* cooling units */

                if (OK2)
                {
                    // Sensible values at x 6 and latent values at x 10.
                    X3 = 6;
                    X4 = 10;
                    SC_Output.CreateOutput_subtitle_2(true, "COOLING UNITS", 7, 0, ref yAct);
                    yAct2 = yAct;

                    CreateOutput_dataNoColon(X3 - 0.8, yAct, data_dY2, new String[1] { "sensible" });
                    // Both captions are printed on the same row: yAct2 equals yAct at this point.
                    CreateOutput_dataNoColon(X4 - 0.6, yAct2, data_dY2, new String[1] { "latent" });
                    yAct += data_dY2 - 0.1;
                    yAct2 = yAct;

                    CreateOutput_data(0, yAct, data_dY2, new String[5] { "Air cooling", "Recirculation cooling", "Additional dehumidification", "Panel cooling", "Sum" });
                    // The sensible column leaves the dehumidification row empty, and the latent
                    // column leaves the panel cooling row empty, so the five rows stay aligned.
                    CreateOutput_data(UNITid.V_kWh_m2_a, table2, X3, true, 2, ref yAct, data_dY2,
                        new object[5] { PHP.UCD_SupplyAirCooling_sensibel_kWh_m2a, PHP.UCD_ReCirculatingAirCooling_sensibel_kWh_m2a, "",
                            PHP.UCD_RemainingFor_PanelCooling_kWh_m2a, PHP.UsefullCoolingDemand_Total_sensibel_kWh_m2a });
                    yAct = yAct2;
                    CreateOutput_data(UNITid.V_kWh_m2_a, table2, X4, true, 2, ref yAct, data_dY2,
                        new object[5] { PHP.UCD_SupplyAirCooling_latent_kWh_m2a, PHP.UCD_ReCirculatingAirCooling_latent_kWh_m2a, PHP.UCD_Dehumidification_kWh_m2a,
                            "", PHP.UsefullCoolingDemand_Total_latent_kWh_m2a });
                    // Rule above the Sum row, as wide as the latent column plus 2.
                    SC_Output.OP.NewLine(0, yAct - data_dY2 - 0.1, X4 + 2, 0);

                    yAct += 0.8;
                }

                // Value column for the generator detail blocks.
                X3 = 9;

                for (int k0 = 0; k0 < nItems; k0++)
                {
                    passive.c_passive.c_hvac_system hvac2 = PHP.hvacSystem[k0];
                    // Only type numbers 3, 4, 10 and 11 get a detail block; every other system is
                    // skipped.
                    if (SC_D.EqaulOneOf(hvac2.TypeNr, new int[] { 3, 4, 10, 11 }))
                    {
                        SC_Output.CreateOutput_subtitle_2(true, SC_D.tr(hvac2.TypeName), 7, 0, ref yAct);
                        if (hvac2.TypeNr == 3)      /* boiler */
                        {
                            CreateOutput_data(0, yAct, data_dY2, new String[4] { "Boiler type", "Condensing", "In thermal envelope", "Boiler output" });
                            // The boiler type text is read from the boiler device kept by the
                            // device scan above.
                            CreateOutput_data(UNITid.kW, table2, X3, true, 2, ref yAct, data_dY2, new object[] {
                                boiler.PH_device.EnergySourceType.ToString(),
                                SC_D.boolToString(PHP.Check_Boiler_Condensing), SC_D.boolToString(PHP.Check_InEnvelopeBoiler),
                                PHP.DesignOutput_Boiler_kW_Input });
                            // BoilerTypeID below 3 gives the three efficiency rows; higher IDs
                            // give the seven-row block.
                            if (PHP.BoilerTypeID < 3)
                            {
                                CreateOutput_data(0, yAct, data_dY2, new String[3] { "Efficiency at 30% load", "Efficiency at normal output", "Heatloss at 70°C standby" });
                                CreateOutput_data(UNITid.p, table2, X3, true, 2, ref yAct, data_dY2, new object[] {
                                    PHP.BoilerEfficiencyAt30Load_Input * 100, PHP.BoilerEfficiencyAtNormalOutput_Input * 100, PHP.StandbyHeatLossBoilerAt70C_Input * 100 });
                            }
                            else        /* heat pump boiler hybrid */
                            {
                                CreateOutput_data(0, yAct, data_dY2, new String[7] { "Efficiency heat generator in basic cycle", "Efficiency heat generator constant operation",
                                    "Average fraction of heat to heating circuit","Temperature difference between power on off",
                                    "Area of mechanical room","Useful heat output per basic cycle", "Average power output of the heat generator" });
                                CreateOutput_data(UNITid.p, table2, X3, true, 2, ref yAct, data_dY2, new object[] {
                                    PHP.EfficiencyOfHeatGeneratorInBasicCycle_Input * 100, PHP.EfficiencyOfHeatGeneratorInConstantOperation_Input * 100,
                                    PHP.AverageFractionOfHeatOutputReleasedToHeatingCircuit_Input * 100 });
                                CreateOutput_data(UNITid.tDiff, table2, X3, true, 2, ref yAct, data_dY2, new object[] {
                                    PHP.TemperatureDifferenceBetweenPowerOnOff_K_Input });
                                CreateOutput_data(UNITid.A, table2, X3, true, 2, ref yAct, data_dY2, new object[] {
                                    PHP.AreaOfMechanicalRoom_m2_Input });
                                CreateOutput_data(UNITid.Wh, table2, X3, true, 2, ref yAct, data_dY2, new object[] {
                                    PHP.UsefulHeatOutputPerBasicCycle_Input });
                                CreateOutput_data(UNITid.kW, table2, X3, true, 2, ref yAct, data_dY2, new object[] {
                                    PHP.AveragePowerOutputOfTheHeatGenerator_Input });
                            }
                        }
                        else if (hvac2.TypeNr == 4)      /* district heating */
                        {
                            CreateOutput_data(0, yAct, data_dY2, new String[2] { "Heat source", "Utilization factor heat transfer station" });
                            CreateOutput_data(UNITid.None, table2, X3, true, 2, ref yAct, data_dY2, new object[] {
                                SC_D.getListDatafromNr_Name(SC_ProgData.indexListPH_EnergyCarierDistrictHeating, PHP.HeatSource_DistrictHeating) });
                            CreateOutput_data(UNITid.p, table2, X3, true, 2, ref yAct, data_dY2, new object[] {
                                PHP.UtilisationFactorOfHeatTransferStation * 100 });
                        }
                        else if (hvac2.TypeNr == 10)      /* SHX - DHW */
                        {
                            CreateOutput_data(0, yAct, data_dY2, new String[2] { "Heat pump priority", "Efficiency SHX exhaust air" });
                            CreateOutput_data(UNITid.None, table2, X3, true, 2, ref yAct, data_dY2, new object[] {
                                SC_D.getListDatafromNr_Name(SC_ProgData.indexListPH_HeatPumpPriority, PHP.Check_HeatPumpPriorityDHW) });
                            CreateOutput_data(UNITid.p, table2, X3, true, 2, ref yAct, data_dY2, new object[] {
                                PHP.EfficiencySHXExhaustAirMixing * 100 });
                        }
                        else if (hvac2.TypeNr == 11)      /* SHX - heating */
                        {
                            CreateOutput_data(0, yAct, data_dY2, new String[1] { "Effective heat recovery efficiency SHX exhaust air mixing" });
                            CreateOutput_data(UNITid.p, table2, X3, true, 2, ref yAct, data_dY2, new object[] {
                                PHP.EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing * 100 });
                        }
                        // Gap after each detail block.
                        yAct += 0.75;
                    }
                }

                /* ************************
                 * Ventilation
                 * ************************/

                NewPage(ref yAct, ref page);

                SC_Output.CreateOutput_subtitle_1(true, "VENTILATION", 17, 0, ref yAct);

                data_dY2 = 0.5;

                yAct += 0.25;

                SC_Output.CreateOutput_subtitle_2(true, "Energy transportable by supply air", 7, 0, ref yAct);
                // Per row, the load transportable by supply air and the actual specific load: row
                // 0 for heating and row 1 for cooling.
                double[,] dd10 = new double[,] {{PHP.SpecificHeatingLoadTransportableBySupplyAir_W_m2,PHP.SpecificHeatingLoad_W_m2},
                        {PHP.SpecificCoolingLoadTransportablebySupplyAir_W_m2, PHP.SpecificCoolingLoad_W_m2}};
                s1 = "Heating energy";
                // The chart length is saved and restored around this loop.
                double heightSave = HeightDraw1;
                HeightDraw1 = 6.5;
                int verif;
                for (int k = 0; k < 2; k++)
                {
                    SC_Output.CreateOutput_subtitle_3(true, s1, 7, 0, ref yAct);
                    yAct2 = yAct;
                    CreateOutput_data(0, yAct, data_dY2, new String[2] { "transportable", "load" });

                    CreateOutput_data(UNITid._V_m2, table4, dX, true, 2, ref yAct, data_dY2, new object[] { dd10[k, 0], dd10[k, 1] });

                    // Fails (0) when the air can carry less than the load, passes (1) otherwise.
                    // For example 10 W/m² transportable against a 12 W/m² load gives 0.
                    if (dd10[k, 0] < dd10[k, 1]) verif = 0;
                    else verif = 1;
                    // The transportable value is the target line and the load is the bar, on a
                    // fixed axis of 0 to 20.
                    var chart0 = BarChart(1, true, false,
                        X2, yAct2, HeightDraw1, barWidth,
                        UNITid._V_m2, dd10[k, 0], 0, 20, 4, 0, 6, 6,
                        verif, false, false, new double[1][] { new double[] { dd10[k, 1] } }, null, null);

                    if (chart0 != null) chart0.coUnitBottom = false;

                    yAct += 0.1;
                    // The second pass uses the cooling title and row 1 of dd10.
                    s1 = "Cooling energy";
                }

                HeightDraw1 = heightSave;

                yAct += 0.3;
                data_dY2 = 0.55;
                // One row per entry: sn is the label, o the value, iu the unit and sf the format.
                // Entries with an empty sn are spacer rows, and the bd entry carries the
                // ventilation type.
                CreateOutput_data(0, X3, ref yAct, data_dY2, new dPH_Results.t_row_data[] {
                    new dPH_Results.t_row_data (){ sn="Infiltration pressure test ACH50", o=PHP.InfiltrationPressureTest_1_h, iu=UNITid._1_h, sf=table4},
                    new dPH_Results.t_row_data (){ sn="Total extract air demand", o=PHP.TotalExtractAirDemand_m3_h, iu=UNITid.V_m3_h},
                    new dPH_Results.t_row_data (){ sn="Supply air per person", o=PHP.SupplyAirPerPerson_m3_Ph, iu=UNITid.V_m3_h},
                    new dPH_Results.t_row_data (){ sn="Occupancy", o=PHP.NumberOfOccupants, iu=UNITid.None},
                    new dPH_Results.t_row_data (){ sn=""}, new dPH_Results.t_row_data (){ sn="Average air flow rate",
                        o=PHP.AverageAirFlowRate_m3_h, iu=UNITid.V_m3_h, sf=table4},
                    new dPH_Results.t_row_data (){ sn="Average air change rate", o=PHP.AverageAirChangeRate_1_h, iu=UNITid._1_h},
                    new dPH_Results.t_row_data (){ sn="Effective ACH ambient", o=PHP.EffectiveAirChangeRateAmbient_Monatsv_1_h, iu=UNITid._1_h},
                    new dPH_Results.t_row_data (){ sn="Effective ACH ground", o=PHP.EffectiveAirChangeRateGround_Montasv_1_h, iu=UNITid._1_h},
                    new dPH_Results.t_row_data (){ sn="Energetically effective air exchange", o=PHP.EnergeticallyEffectiveAirExchange_1_h, iu=UNITid._1_h},
                    new dPH_Results.t_row_data (){ sn="Infiltration air change rate", o=PHP.InfiltrationAirChangeRate_AnnualDemand_1_h, iu=UNITid._1_h},
                    new dPH_Results.t_row_data (){ sn="Infiltration air change rate (heating load)", o=PHP.InfiltrationAirChangeRate_HeatingLoad_1_h, iu=UNITid._1_h},
                    new dPH_Results.t_row_data (){ sn=""}, new dPH_Results.t_row_data (){ bd=PH.TypeVentilation},
                    new dPH_Results.t_row_data (){ sn="Wind screening coefficient (e)", o=PHP.WindProtectionCoefficient_e, iu=UNITid.None, sf=table4},
                    new dPH_Results.t_row_data (){ sn="Wind exposure factor", o=PHP.WindProtectionCoefficient_f, iu=UNITid.None},
                    new dPH_Results.t_row_data (){ sn="Wind shield factor", o=PHP.WindShieldFactor_Input, iu=UNITid.None},
                    new dPH_Results.t_row_data (){ sn=""}, new dPH_Results.t_row_data (){ sn="Ventilation heat losses", o=PHP.VentilationHeatLosses_kWh_a,
                        iu=UNITid.kWh_a}});

                yAct -= 0.2;

                // Verification table of kind 1 from the HVAC object; it advances yAct by ref, as
                // does kind 2 next.
                PH_Var.pVar.HVAC.createOutputVerificationTable(1, PHP, ref yAct);

                yAct += 0.1;

                PH_Var.pVar.HVAC.createOutputVerificationTable(2, PHP, ref yAct);
                yAct += 0.75;

                SC_Output.CreateOutput_subtitle_2(true, "SUMMER VENTILATION", 7, 0, ref yAct);
                yAct += 0.15;
                // Summer ventilation rows. The HR check is converted to int, then to text.
                CreateOutput_data(0, X3, ref yAct, data_dY2, new dPH_Results.t_row_data[] {
                    new dPH_Results.t_row_data (){ sn="ACH night ventilation", o=PHP.CorrespondingAirChangeRateNightVentilation_1_h, iu=UNITid._1_h, sf=table4},
                    new dPH_Results.t_row_data (){ sn="ACH natural summer", o=PHP.AirChangeRateByNatural_1_h_summer, iu=UNITid._1_h},
                    new dPH_Results.t_row_data (){ sn="Mechanical ventilation summer", o=PHP.MechanicalVentilationSummer_1_h, iu=UNITid._1_h, sf=table2},
                    new dPH_Results.t_row_data (){ sn="Mechanical ventilation summer with HR", o=SC_D.boolToString((int)PHP.Check_MechanicalVentilationSummer_withHR), iu=UNITid.None},
                    new dPH_Results.t_row_data (){ sn="Preferred minimum indoor temperature for night ventilation", o=PHP.MinimumAcceptableIndoorTemperature_degreeC, iu=UNITid.tT, sf=table2},
                    new dPH_Results.t_row_data (){ sn="Overheating temperature",o=PHP.OverheatingLimitIndoorTemperature_Summer_degreeC,
                        iu=UNITid.tT }});

                NewPage(ref yAct, ref page);

                /* ************************
                 * electricity demand
                 * ************************/

                SC_Output.CreateOutput_subtitle_1(true, "ELECTRICITY DEMAND - AUXILIARY ELECTRICITY", 17, 0, ref yAct);

                yAct += 0.4;

                // Auxiliary electricity: one table row and one bar per item.
                nItems = PHP.electricAuxiliary.Count;
                double[][] dd14 = new double[nItems][];
                object[] o9 = new object[6];
                // Running totals for columns 1–5; index 0 later gets the "#S" marker.
                for (int count = 1; count < o9.Length; count++) o9[count] = 0.0;
                Output_SmallTable table8 = new Output_SmallTable("");
                double rowH0 = 0.55;
                double w0 = 0.95f;
                // Value column width for this table, and later reused as a base width for the
                // residential table.
                rowH = 1.45;

                // Column widths: 4 for the type, then five of 1.45.
                double[] dd11 = new double[] { 4, rowH, rowH, rowH, rowH, rowH };
                string[] header = SC_D.ColumnHeader(new object[] { "Type", "Quantity", "Indoor", "Norm~demand", "Electric~demand",
                    UNITid.kWh_a_el, "Primary~energy", UNITid.kWh_a });
                UNITid UID_dd;

                table8.AddRow(w0, enumFont.eFnt_text, header, dd11,
                     new int[] { 1, 1, 1, 1, 1, 1 }, new int[] { 0, 1, 2, 3, 4, 5 });
                for (int k0 = 0; k0 < nItems; k0++)
                {
                    dd14[k0] = new double[] { PHP.electricAuxiliary[k0].ElectricityDemand_kWh_a };
                    // Each item stores the unit of its norm demand, and the value is converted and
                    // formatted with that unit.
                    UID_dd = (UNITid)PHP.electricAuxiliary[k0].NormDemandUnit;
                    o1 = new object[] { SC_D.tr(PHP.electricAuxiliary[k0].TypeName), PHP.electricAuxiliary[k0].Count,
                        SC_D.boolToString(PHP.electricAuxiliary[k0].Check_InThermalEnvelope),
                        SC_D.ConvertToIPifNecessary(PHP.electricAuxiliary[k0].NormDemand, UID_dd).ToString(table2) + " " + SC_D.sUnit(UID_dd, false),
                        PHP.electricAuxiliary[k0].ElectricityDemand_kWh_a,
                        SC_D.ConvertToIPifNecessary(PHP.electricAuxiliary[k0].PrimaryEnergyDemand_kWh_a, UNITid.kWh_a) };

                    // Only the first data row uses the full AddRow overload with widths and
                    // alignments; later rows use the short form.
                    if (k0 == 0) table8.AddRow(rowH0, enumFont.eFnt_text, o1, dd11, new int[] { 0, 1, 1, 1, 1, 1, 1 }, new int[] { 0 });
                    else table8.AddRow(o1);
                    // Numeric cells, either double or int, are added to the column total. Text
                    // cells, such as the norm demand with its unit, are skipped.
                    for (int count = 1; count < o1.Length; count++)
                    {
                        if (o1[count] is double) o9[count] = (double)o9[count] + (double)o1[count];
                        else if (o1[count] is int) o9[count] = (double)o9[count] + (int)o1[count];
                    }
                }
                table8.AddRow_dummy(0.03);
                // Quantity and the two text columns are blanked in the totals row, so only the
                // demand and primary energy sums remain.
                o9[0] = "#S";
                o9[1] = " ";
                o9[2] = " ";
                o9[3] = " ";
                table8.AddRow(rowH0, o9);
                table8.Y = yAct;
                table8.dYTop = 0;
                SC_Output.OP.AddNewEl(table8);

                HeightDraw1 = 5;
                X4 = 11.45;
                // Bar chart at x 11.45, starting one header height (w0) below the table top. Its
                // bar thickness equals the row height, so each bar lines up with its row.
                chart = BarChart(1, true, false, X4, yAct + w0, HeightDraw1, rowH0,
                    UNITid.kWh_a_el, double.NaN, 0, 0, 4, 0, 0, 4,
                    2, false, false, dd14, null,
                    new System.Drawing.Color[1][] { new System.Drawing.Color[1] { System.Drawing.Color.SteelBlue } });
                if (chart != null)
                {
                    chart.coUnitBottom = true;
                    chart.sTextTop = SC_D.tr("Electric demand");
                }
                yAct += table8.Height + 1.0;

                // Residential buildings get one table of electricity demand. Other buildings get
                // three passes (k2 = 0, 1, 2) over office equipment, non-domestic auxiliary
                // electricity and lighting zones.
                bool OK1 = PH.BuildingType_PH.Val == (int)enumPH_BuildingType.Residential;
                // OK2_0 decides whether a table is finished and output in the current pass. OK3
                // keeps the loop running.
                bool OK2_0 = true, OK3 = true;
                int k2 = 0;
                object auxObject = null;
                int index = 0, row = 0;
                string s3;

                if (OK1) s3 = "ELECTRICITY DEMAND RESIDENTIAL BUILDING";
                else s3 = "ELECTRICITY DEMAND NON-RESIDENTIAL BUILDING";

                // Seven-cell totals array for these tables.
                o9 = new object[7];
                SC_Output.CreateOutput_subtitle_1(true, s3, 17, 0, ref yAct);

                if (OK1) yAct += 0.4;
                else yAct += 0.2;

                while (OK3)
                {
                    if (OK1)
                    {
                        nItems = PHP.electricityDemand.Count;
                        dd14 = new double[nItems][];
                        row = 0;
                        s2 = "";
                        // Residential header and widths. rowH is still 1.45 here, so the widths
                        // are 3.5, 0.95, 0.9 and four × 1.45, which sum to 11.15.
                        header = SC_D.ColumnHeader(new object[] { "Type", "Quantity", "Indoor", "Norm~demand", "Electric~demand",
                            UNITid.kWh_a_el, "Non-electric~demand", UNITid.kWh_a_el, "Primary~energy", UNITid.kWh_a });
                        dd11 = new double[] { 3.5, rowH - 0.5, rowH - 0.55, rowH, rowH, rowH, rowH };
                    }
                    else
                    {
                        // k2 = 0 starts the equipment table. dd14 is sized for equipment plus
                        // non-domestic items, because the k2 = 1 pass appends its rows and bars to
                        // the same table and chart.
                        if (k2 == 0)
                        {
                            header = SC_D.ColumnHeader(new object[] { "Type", "Quantity", "Indoor", "Utilization pattern", "Power rating~norm demand", "Electric~demand",
                                UNITid.kWh_a_el, "Primary~energy", UNITid.kWh_a });
                            nItems = PHP.officeEquipment.Count;
                            dd14 = new double[nItems + PHP.nonDomAuxElectricity.Count][];
                            row = 0;
                            // Equipment widths sum to 12.0.
                            dd11 = new double[] { 3.3, 0.9, 0.9, 2.8, 1.8, 1.3, 1.0 };
                            w0 = 0.93f;
                            s2 = "Equipment";
                        }
                        else if (k2 == 1) nItems = PHP.nonDomAuxElectricity.Count;
                        else
                        {
                            header = SC_D.ColumnHeader(new object[] { "Name", "Utilization pattern", "Installed~lighting~power", UNITid._V_m2,
                                "Daylight~utilization", "Lighting~full load~hours", UNITid.h_d, "Electric~demand", UNITid.kWh_a_el,
                                "Primary~energy", UNITid.kWh_a });
                            nItems = PHP.lightingZone.Count;
                            dd14 = new double[nItems][];
                            row = 0;
                            // Lighting widths keep the total width: (12.0 - 3.3 - 2.8) / 5 = 1.18,
                            // and 3.3 + 2.8 + 5 × 1.18 = 12.0.
                            rowH = ((float)SC_D.sumArray(dd11) - 3.3f - 2.8f) / 5f;
                            dd11 = new double[] { 3.3, 2.8, rowH, rowH, rowH, rowH, rowH };
                            w0 = 1.2f;
                            s2 = "Lighting";
                        }
                        // Nothing is output at k2 = 0. The equipment table is finished after the
                        // non-domestic rows are added at k2 = 1, and the lighting table at k2 = 2.
                        OK2_0 = k2 > 0;
                    }

                    // A new table and fresh totals are created for every pass except k2 = 1.
                    if (k2 != 1)
                    {
                        table8 = new Output_SmallTable(SC_D.tr(s2));
                        for (int count = 1; count < o9.Length; count++) o9[count] = 0.0;
                        table8.AddRow(w0, enumFont.eFnt_text, header, dd11, new int[] { 1, 1, 1, 1, 1, 1, 1 }, new int[] { 0, 1, 2, 3, 4, 5, 6 });
                    }
                    for (int k0 = 0; k0 < nItems; k0++)
                    {
                        if (OK1)
                        {
                            // Residential tables have no title height, so the chart below is
                            // offset only by the header height.
                            table8.HeightTitle = 0;
                            // Two-part bars; the second part stays 0 for residential items.
                            dd14[row] = new double[] { PHP.electricityDemand[k0].ElectricityDemand_kWh_a, 0 };
                            s1 = PHP.electricityDemand[k0].NormDemand.ToString(table2);
                            o1 = new object[] { SC_D.tr(PHP.electricityDemand[k0].TypeName), PHP.electricityDemand[k0].Check_Used,
                                SC_D.boolToString(PHP.electricityDemand[k0].Check_InThermalEnvelope), s1,
                                PHP.electricityDemand[k0].ElectricityDemand_kWh_a, PHP.electricityDemand[k0].NonElectricDemand_kWh_a,
                                SC_D.ConvertToIPifNecessary(PHP.electricityDemand[k0].PrimaryEnergyDemand1_kWh_a +
                                PHP.electricityDemand[k0].PrimaryEnergyDemand2_kWh_a, UNITid.kWh_a) };
                        }
                        else
                        {
                            dd14[row] = new double[] { 0, 0 };
                            if (k2 == 0)
                            {
                                dd14[row][0] = PHP.officeEquipment[k0].UsefulEnergy_kWh_a;
                                dd14[row][1] = PHP.officeEquipment[k0].UsefulEnergy_EnergySavingMode_kWh_a;
                                SC_ProgData.d.ListUtilisationPattern.getObjectWithNrIndex(PHP.officeEquipment[k0].RoomCategory, out auxObject, out index);
                                // A room category that is not found gives a single space instead
                                // of a pattern name.
                                if (auxObject == null) s1 = " ";
                                else s1 = (auxObject as dPH_UtilisationPattern).To_String(index + 1);
                                // Power rating and useful energy are built by output2Values from
                                // the normal and energy-saving values.
                                o1 = new object[] { SC_D.tr(PHP.officeEquipment[k0].TypeName), PHP.officeEquipment[k0].Check_Used,
                                    SC_D.boolToString(PHP.officeEquipment[k0].Check_InThermalEnvelope), s1,
                                    output2Values(PHP.officeEquipment[k0].PowerRating_W, PHP.officeEquipment[k0].PowerRating_EnergySavingMode_W,
                                        0, UNITid.W_device), output2Values(PHP.officeEquipment[k0].UsefulEnergy_kWh_a,
                                        PHP.officeEquipment[k0].UsefulEnergy_EnergySavingMode_kWh_a, 0, UNITid.None),
                                    SC_D.ConvertToIPifNecessary(PHP.officeEquipment[k0].PrimaryEnergyDemand_kWh_a +
                                    PHP.officeEquipment[k0].PrimaryEnergyDemand_EnergySavingMode_kWh_a, UNITid.kWh_a) };

                                // These two totals are added by hand: o9[5] for normal useful
                                // energy and o9[4] for energy-saving mode. They are merged into
                                // one cell when the totals row is built.
                                o9[5] = (double)o9[5] + PHP.officeEquipment[k0].UsefulEnergy_kWh_a;
                                o9[4] = (double)o9[4] + PHP.officeEquipment[k0].UsefulEnergy_EnergySavingMode_kWh_a;
                            }
                            else if (k2 == 1)
                            {
                                // The non-domestic rows continue at the current row index, after
                                // the equipment rows.
                                dd14[row][0] = PHP.nonDomAuxElectricity[k0].ElectricityDemand_kWh_a;
                                dd14[row][1] = 0;
                                SC_ProgData.d.ListUtilisationPattern.getObjectWithNrIndex(PHP.nonDomAuxElectricity[k0].RoomCategory, out auxObject, out index);
                                if (auxObject == null) s1 = " ";
                                else s1 = (auxObject as dPH_UtilisationPattern).To_String(index + 1);
                                o1 = new object[] { SC_D.tr(PHP.nonDomAuxElectricity[k0].TypeName), PHP.nonDomAuxElectricity[k0].Check_Used,
                                    SC_D.boolToString(PHP.nonDomAuxElectricity[k0].Check_InThermalEnvelope), s1,
                                    output2Values(PHP.nonDomAuxElectricity[k0].NormDemand, 0, PHP.nonDomAuxElectricity[k0].ApplicationType, UNITid.W_norm),
                                    PHP.nonDomAuxElectricity[k0].ElectricityDemand_kWh_a,
                                    SC_D.ConvertToIPifNecessary(PHP.nonDomAuxElectricity[k0].PrimaryEnergyDemand1_kWh_a, UNITid.kWh_a) };
                            }
                            else if (k2 == 2)
                            {
                                dd14[row][0] = PHP.lightingZone[k0].ElectricityDemand_kWh_a;
                                dd14[row][1] = 0;
                                SC_ProgData.d.ListUtilisationPattern.getObjectWithNrIndex(PHP.lightingZone[k0].RoomCategory, out auxObject, out index);
                                if (auxObject == null) s1 = " ";
                                else s1 = (auxObject as dPH_UtilisationPattern).To_String(index + 1);
                                // Lighting rows take their names by index from listLightingNames.
                                o1 = new object[] { PH.Results.listLightingNames[k0], s1,
                                    SC_D.ConvertToIPifNecessary(PHP.lightingZone[k0].InstalledLightningPower_W_m2, UNITid._V_m2),
                                    PHP.lightingZone[k0].DaylightUtilisation,
                                    PHP.lightingZone[k0].FullLoadHoursOfLighting_h_a, PHP.lightingZone[k0].ElectricityDemand_kWh_a,
                                    SC_D.ConvertToIPifNecessary(PHP.lightingZone[k0].PrimaryEnergyDemand_kWh_a, UNITid.kWh_a) };
                            }
                            else o1 = new object[0];
                        }
                        // row resets at k2 = 0 and k2 = 2 only, so the first row of each table
                        // uses the full overload while appended non-domestic rows use the short
                        // one.
                        if (row == 0) table8.AddRow(rowH0, enumFont.eFnt_text, o1, dd11, new int[] { 0, 1, 1, 1, 1, 1, 1 }, new int[] { 0 });
                        else table8.AddRow(o1);

                        // Same numeric totalling as the auxiliary table; text cells are skipped.
                        for (int count = 1; count < o1.Length; count++)
                        {
                            if (o1[count] is double) o9[count] = (double)o9[count] + (double)o1[count];
                            else if (o1[count] is int) o9[count] = (double)o9[count] + (int)o1[count];
                        }
                        row++;
                    }

                    if (OK2_0)
                    {
                        // "#S" marker in the label cell of the totals row.
                        o9[0] = "#S";
                        if (OK1)
                        {
                            o9[2] = " ";
                            o9[3] = " ";
                        }
                        else
                        {
                            // For lighting, the pattern, power and daylight totals are blanked,
                            // leaving the hours, demand and primary energy sums.
                            if (k2 == 2)
                            {
                                o9[1] = " ";
                                o9[2] = " ";
                                o9[3] = " ";
                                o9[4] = " ";
                            }
                            else
                            {
                                o9[2] = " ";
                                o9[3] = " ";
                                // The normal and energy-saving totals are combined into one cell,
                                // and the energy-saving cell is then blanked.
                                o9[5] = output2Values((double)o9[5], (double)o9[4], 0, UNITid.None);
                                o9[4] = " ";
                            }
                        }

                        table8.AddRow_dummy(0.03);
                        table8.AddRow(rowH0, o9);

                        if (k2 == 1)
                        {
                            // The note is placed right under the combined equipment table, using
                            // its height; yAct is not moved by NewText.
                            SC_Output.OP.NewText(0.1, yAct + table8.Height, 0, SC_D.tr("Values in brackets ( ) display energy saving mode"));
                        }

                        table8.Y = yAct;
                        table8.dYTop = 0;
                        SC_Output.OP.AddNewEl(table8);

                        // The chart starts 0.2 right of the table's total width and fills the rest
                        // of the width up to 17.
                        X3 = SC_D.sumArray(dd11) + 0.2;

                        HeightDraw1 = 17 - X3;

                        // Offset by the header height and the title height, so the bars line up
                        // with the data rows.
                        chart = BarChart(1, false, false, X3, yAct + w0 + table8.HeightTitle, HeightDraw1, rowH0,
                            UNITid.kWh_a_el, double.NaN, 0, 0, 4, 0, 0, 4,
                            2, false, false, dd14, null,
                            new System.Drawing.Color[1][] { new System.Drawing.Color[2] { System.Drawing.Color.SteelBlue, System.Drawing.Color.LightBlue } });
                        if (chart != null)
                        {
                            chart.coUnitBottom = true;
                            chart.sTextTop = SC_D.tr("Electric demand");
                        }
                        yAct += table8.Height + 0.5;
                    }

                    // Residential ends after one pass; otherwise the loop runs until k2 reaches 3.
                    if (OK1) OK3 = false;
                    else
                    {
                        k2++;
                        OK3 = k2 < 3;
                    }
                }

                yAct += 0.4;

                /* ******************
                 * * gains
                 * ******************/

                NewPage(ref yAct, ref page);

                SC_Output.CreateOutput_subtitle_1(true, "INTERNAL HEAT GAINS", 17, 0, ref yAct);

                // The first pass covers the heating season and the second the cooling season; the
                // title switches at the end of each pass.
                s1 = "Heating season";
                double[] ddx1 = null;
                string[] label3 = null;

                for (int k = 0; k < 2; k++)
                {
                    yAct += 0.4;
                    SC_Output.CreateOutput_subtitle_2(true, s1, 7, 0, ref yAct);

                    yAct += 0.3;

                    yAct2 = yAct;

                    // Value 2 selects the detailed breakdown; any other value shows only the
                    // specific internal gains marked as a default value.
                    if (PHP.Choice_TypeOfValuesUsed == 2)
                    {
                        if (k == 0)
                        {
                            // Seven labels: five items, the "#S" total and the specific value. The
                            // second pass reuses this array and only renames index 3, so it relies
                            // on the first pass having taken the same branch.
                            label3 = new string[7] { "Electricity total", "Auxiliary electricity", "People", "Cold water", "Evaporation", "#S", "Specific internal heat gains" };
                            ddx1 = new double[5] { PHP.IHG_Electricity_Total_W, PHP.IHG_AuxElectricity_Total_W, PHP.IHG_Persons_W, PHP.IHG_ColdWater_W, PHP.IHG_EvaporationPersons_W };
                        }
                        else
                        {
                            label3[3] = "Cold and hot water";
                            // For cooling, water gains include hot-water circulation, individual
                            // pipes and storage, and auxiliary electricity uses its summer value.
                            ddx1 = new double[5] { PHP.IHG_Electricity_Total_W, PHP.IHG_AuxElectricity_Summer_W, PHP.IHG_Persons_W, PHP.IHG_ColdWater_W + PHP.IHG_HotWaterCirculation_W +
                                PHP.IHG_IndividualPipes_W + PHP.IHG_WaterStorage_W, PHP.IHG_EvaporationPersons_W };
                        }
                        nItems = ddx1.Length;
                        object[] o12 = new object[nItems];
                        double[][] dd15 = new double[nItems][];
                        // Each value is copied both as a table cell and as a one-part bar.
                        for (int count = 0; count < nItems; count++)
                        {
                            o12[count] = ddx1[count];
                            dd15[count] = new double[] { ddx1[count] };
                        }
                        CreateOutput_data(0, yAct, data_dY2, label3);
                        CreateOutput_data(UNITid.W, table2, X + X22 - 1.0, true, 2, ref yAct, data_dY2, o12);
                        // Total row, then the specific value in W/m².
                        CreateOutput_data(UNITid.W, table2, X + X22 - 1.0, true, 2, ref yAct, data_dY2, new object[] { PHP.IHG_Total_W });

                        CreateOutput_data(UNITid.W_m2, table2, X + X22 - 1.0, true, 2, ref yAct, data_dY2, new object[] { PHP.SpecificPowerInternal_W_m2 });

                        // Rule above the total row, two rows up from the cursor.
                        SC_Output.OP.NewLine(0, yAct - 2 * data_dY2 - 0.1, X + X22, 0);

                        HeightDraw1 = 7;
                        X4 = 7.6;

                        // The bars start at the block's first row and are added explicitly once
                        // the chart is not null.
                        chart = BarChart(1, true, false,
                                            X4, yAct2 - 0.1, HeightDraw1, data_dY2,
                                            UNITid.W, double.NaN, 0, 0, 5, 0, 0, 5,
                                            2, true, false, dd15, null,
                                            new System.Drawing.Color[1][] { new System.Drawing.Color[1] { System.Drawing.Color.DarkRed } });
                        if (chart != null)
                        {
                            chart.coUnitBottom = true;
                            SC_Output.OP.AddNewEl(chart);
                        }

                    }
                    else
                    {
                        CreateOutput_data(0, X, ref yAct, data_dY2, new dPH_Results.t_row_data[] {new dPH_Results.t_row_data (){ sn="Internal heat gains", o=PHP.SpecificPowerInternal_W_m2,
                            iu=UNITid.W_m2, sf=table2}});
                        // The note sits just under the single row; yAct is not moved by NewText.
                        SC_Output.OP.NewText(0, yAct - 0.2, 0, "(" + SC_D.tr("Default value") + ")");
                    }

                    s1 = "Cooling season";
                }

                yAct += 0.7;

                /* ************************
                 * DHW and distribution
                 * ************************/

                NewPage(ref yAct, ref page);

                SC_Output.CreateOutput_subtitle_1(true, "DHW AND DISTRIBUTION", 17, 0, ref yAct);

                yAct += 0.4;

                data_dY2 = 0.5;
                // Value column for the DHW rows.
                X3 = 10;

                // DHW and hydronic distribution figures; empty-label entries give spacer rows, and
                // the heat distribution ratio is shown in percent.
                CreateOutput_data(0, X3, ref yAct, data_dY2, new dPH_Results.t_row_data[] {
                    new dPH_Results.t_row_data (){ sn="DHW consumption per person per day", o=PHP.DHWconsumptionPerPersonAndDay_l_personday, iu=UNITid._V_personday, sf=table2},
                    new dPH_Results.t_row_data (){ sn="Average cold water temperature supply", o=PHP.AverageColdWaterTemperatureOfTheSupply_degreeC, iu=UNITid.tT, sf=table2},
                    new dPH_Results.t_row_data (){ sn=""},
                    new dPH_Results.t_row_data (){ sn="Useful heat DHW", o=PHP.UsefulHeatDHW_kWh_a, iu=UNITid.kWh_a},
                    new dPH_Results.t_row_data (){ sn="Specific useful heat DHW", o=PHP.SpecificUsefulHeatDHW_kWh_m2a, iu=UNITid.W_a_m2},
                    new dPH_Results.t_row_data (){ sn=""},
                    new dPH_Results.t_row_data (){ sn="Total heat losses of the DHW system", o=PHP.TotalHeatLossesOfTheDHWSystem_kWh_a, iu=UNITid.kWh_a},
                    new dPH_Results.t_row_data (){ sn="Specific losses of the DHW system", o=PHP.SpecificLossesOfTheDHWSystem_kWh_m2a, iu=UNITid.W_a_m2},
                    new dPH_Results.t_row_data (){ sn="Performance ratio DHW distribution system and storage", o=PHP.PerformanceRatioDHWDistributionSystemAndStorage,
                        iu=UNITid.None},
                    new dPH_Results.t_row_data (){ sn="Utilization ratio DHW distribution system and storage", o=PHP.UtilizationRatioDHWDistributionSystemAndStorage,
                        iu=UNITid.None},
                    new dPH_Results.t_row_data (){ sn="Total heat demand of DHW system", o=PHP.TotalHeatDemandOfDHWSystem_kWh_a, iu=UNITid.kWh_a},
                    new dPH_Results.t_row_data (){ sn="Total specific heat demand of DHW system", o=PHP.TotalSpecificHeatDemandOfDHWSystem_kWh_m2a,
                        iu=UNITid.W_a_m2},
                    new dPH_Results.t_row_data (){ sn=""},
                    new dPH_Results.t_row_data (){ sn="Total heat losses of the hydronic heating distribution", o=PHP.TotalHeatLossesOfTheHeatingDistributionSystem_kWh_a,
                        iu=UNITid.kWh_a},
                    new dPH_Results.t_row_data (){ sn="Specific losses of the hydronic heating distribution", o=PHP.SpecificLossesOfTheHeatingDistributionSystem_kWh_m2a,
                        iu=UNITid.W_a_m2},
                    new dPH_Results.t_row_data (){ sn="Performance ratio of heat distribution", o=PHP.PerformanceRatioOfHeatDistribution*100,
                        iu=UNITid.p}});

                yAct += 0.55;

                // Verification table of kind 3 from the HVAC object.
                PH_Var.pVar.HVAC.createOutputVerificationTable(3, PHP, ref yAct);

                yAct += 0.7;

                /* solar collector */

                if (solarDHW != null)
                {
                    NewPage(ref yAct, ref page);

                    SC_Output.CreateOutput_subtitle_1(true, "SOLAR DHW", 17, 0, ref yAct);

                    yAct += 0.25;

                    Output_SmallTable smallTable0 = new Output_SmallTable("");
                    nItems = PHP.Solarcollectors.Count;

                    rowH0 = 0.55; w1 = 1.19;

                    double dd1 = 6;
                    // Eight columns: 6 for the name, then (17 - 6) / 7 ≈ 1.571 each, so the table
                    // spans the full width of 17.
                    rowH = (17f - (float)dd1) / 7f;
                    double[] dd11_0 = new double[] { dd1, rowH, rowH, rowH, rowH, rowH, rowH, rowH };
                    o9 = new object[8];
                    // Totals for columns 1–7.
                    for (int count = 1; count < o9.Length; count++) o9[count] = 0.0;

                    // Collector device names are matched to calculated collectors by index; a
                    // collector with no device at that index gets an empty name.
                    List<d_HVACdevice> dhvs = PH_Var.pVar.HVAC.getListDevice((int)enumHVACdevice.solarCollector);
                    string ss1 = "";

                    smallTable0.AddRow(w1, enumFont.eFnt_text, SC_D.ColumnHeader(new object[] {"Name","Area of~solar thermal~array",UNITid.A,
                        "Solar~thermal yield",UNITid.W_a_m2,"Useful~storage~capacity",UNITid.l,"Optimal~storage~capacity",
                        UNITid.l,"Reduction~factor~shading",UNITid.Cop,"Estimated~solar fraction~of DHW",UNITid.Cop,
                        "Contribution~to useful~heat",UNITid.kWh_a}), dd11_0, new int[] { 1, 1, 1, 1, 1, 1, 1, 1 }, new int[] { 0, 1, 2, 3, 4, 5, 6, 7 });

                    for (int k0 = 0; k0 < nItems; k0++)
                    {
                        if (dhvs.Count > k0)
                            ss1 = dhvs[k0].ToString();
                        else ss1 = "";
                        object[] o21 = new object[] { ss1,
                            SC_D.ConvertToIPifNecessary(PHP.Solarcollectors[k0].SolarCollectorArea_m2, UNITid.A),
                            SC_D.ConvertToIPifNecessary(PHP.Solarcollectors[k0].Output_kWh_m2a, UNITid.W_a_m2),
                            SC_D.ConvertToIPifNecessary(PHP.Solarcollectors[k0].actual_StorageVolume_Bottom_litre, UNITid.l),
                            SC_D.ConvertToIPifNecessary(PHP.Solarcollectors[k0].optimal_StorageVolume_Bottom_litre, UNITid.l),
                            PHP.Solarcollectors[k0].ReductionFactorShading,
                            PHP.Solarcollectors[k0].EstimatedSolarFractionOfDHWProduction,
                            SC_D.ConvertToIPifNecessary(PHP.Solarcollectors[k0].SolarContributionToUsefullHeat_kWh_a, UNITid.kWh_a) };
                        // Totals are added while every value cell is still a double. Columns 5–7
                        // are turned into formatted text right after, and adding them later would
                        // fail the double cast.
                        for (int count = 1; count < o9.Length; count++) o9[count] = (double)o9[count] + (double)o21[count];

                        o21[5] = ((double)o21[5]).ToString(table55);
                        o21[6] = ((double)o21[6]).ToString(table55);
                        o21[7] = ((double)o21[7]).ToString(table55);
                        if (k0 == 0) smallTable0.AddRow(rowH0, enumFont.eFnt_text, o21, dd11_0, new int[] { 0, 1, 1, 1, 1, 1, 1, 1 }, new int[] { 0 });
                        else smallTable0.AddRow(o21);
                    }

                    // Shading has no total. The solar fraction and the contribution take the
                    // whole-building values from the case instead of the summed rows.
                    o9[0] = "#S";
                    o9[5] = "";
                    o9[6] = PHP.EstimatedSolarFractionOfDHWProduction;
                    o9[7] = SC_D.ConvertToIPifNecessary(PHP.SolarContributionToUsefullHeat_kWh_a, UNITid.kWh_a);
                    smallTable0.AddRow(rowH0, o9);

                    smallTable0.Y = yAct;
                    // The height is computed by hand: header w1, one row per collector, the totals
                    // row and 0.05. For two collectors that is 1.19 + 1.1 + 0.55 + 0.05 = 2.89.
                    yAct += w1 + rowH0 * nItems + rowH0 + 0.05;
                    smallTable0.dYTop = 0;
                    SC_Output.OP.AddNewEl(smallTable0);
                    yAct += 0.8;
                }

                yAct += 0.5;
                // Closes the output group at the final cursor position, with width 17.5.
                SC_Output.OP.EndGroup(yAct, 17.5, 0, 0);
            }
        }
    }
}
