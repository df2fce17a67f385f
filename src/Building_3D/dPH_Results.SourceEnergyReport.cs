/*
 * Builds the content of the Passive House source-energy report: component tables of areas and
 * assemblies, device tables for heating, cooling, DHW, storage, ventilation and electricity, and
 * the source-energy summary with one table per use. All content is built as flat myArrayList
 * sequences in which layout markers from enumG, enumOP and enumFont sit between the values, and
 * SCReport turns these into output. addSTDTableREM calls getInfoData once to fix a table's
 * columns, widths and totaled columns, then calls getData for each row and column. getInfoData and
 * addSTDTableREM share state through the sums array, where NaN means "no total" and 0 means "sum
 * this column". CreateOutput_PassiveSourceEnergyReport writes the summary block and then eight
 * tables through addSTDTableSource. getCountDevSource and getNameValDevSource use the same table
 * index 0–7 as those headings.
 */
using System;

using RS_Output;
using BranoRia;
using passive;

namespace Building_3D
{    /// <summary>
     ///  to save and store certification calculation and output
     /// </summary>
    public partial class dPH_Results : C_Basic
    {
        #region SOURCE ENERGY 
        /// <summary>
        /// create output component table
        /// </summary>
        /// <param name="ls">objects list</param>
        /// <param name="iType">Type 0 = opaque assembly 1=window type 2=windows list</param>
        /// <param name="suArea">area</param>
        /// <param name="listComps">list to components</param>
        public void createComponentTable(myArrayList ls, int iType, double suArea, myArrayList listComps)
        {
            // Opens the table in ls. After this come, in order, the column widths, the header, the
            // rows, an optional total and the closing eoT marker, and that order must be kept.
            SCReport.addObjects_toList(ls, SCReport.addStartTable(), enumG.nLeer, 1.05f, enumG.eB, enumFont.f12, enumG.eS);
            myArrayList lsHeader = new myArrayList();
            lsHeader.Add("Name");
            // The "~" pieces are parts of one heading passed to SC_D.sGener; the other headings in
            // this file are built the same way.
            string sArea = SC_D.sGener("Area", "~", UNITid.area);
            string sSW = SC_D.sGener("Short wave", "~", "radiation", "~", "absorption");
            string sTaud = SC_D.sGener("Temperature difference", "~", "reduction factor");
            // iStartData becomes 2 for the layouts with an Orientation column (types 2, 5 and 6)
            // and stays 1 otherwise; it only selects the layout of the Total row.
            int iStartData = 1;
            // The component count decides whether a Total row is written. For Orientation layouts
            // it is also raised by one and placed into that row.
            int iCountSurfaces = listComps.Count;
            // Each branch adds the headings between Name and the last column, and one width for
            // every column including those two. For example, type 0 gives Name, Area, Assembly
            // with widths 7, 2, 8. Any other type gets only Name and the last heading, with no
            // width entry.
            if (iType == 0 || iType == 1 || iType == 3 || iType == 8)
            {
                lsHeader.Add(sArea);
                ls.add(new object[] { 7f, 2f, 8f });
            }
            else if (iType == 2 || iType == 6)
            {
                lsHeader.add(new object[] { "Orientation", sArea, sSW });
                ls.add(new object[] { 5f, 3f, 2f, 2f, 5f });
                iStartData = 2;
            }
            else if (iType == 4)
            {
                lsHeader.add(new object[] { sArea, sTaud });
                ls.add(new object[] { 7f, 2f, 3f, 5f });
            }
            else if (iType == 5)
            {
                lsHeader.add(new object[] { "Orientation", sArea });
                ls.add(new object[] { 5f, 5f, 2f, 5f });
                iStartData = 2;
            }
            else if (iType == 7)
            {
                lsHeader.add(new object[] { sArea, sSW });
                ls.add(new object[] { 7f, 2f, 2f, 6f });
            }
            // The first component decides whether the last heading reads "Window type" or
            // "Assembly", so listComps must hold at least one d_Component; an empty list throws
            // here. Its objects_ list is cleared and refilled by envelope before the transparency
            // test.
            d_Component d = (d_Component)listComps[0];
            d.objects_.Clear();
            d.getObjects(Num_GetObjects.byEnvolope);
            if (d.is_Transparent()) lsHeader.Add("Window type"); else lsHeader.Add("Assembly");
            // The heading list is wrapped in header start and end markers and followed by
            // alignment and style values for the header row.
            ls.add(new object[] { SCReport.addTableHeader(),
                                        lsHeader,
                                        SCReport.addEndTableHeader(),
                                        enumG.a_rechts,  0, 1,
                                        enumG.eS_Header,
                                        false,
                                        enumG.a_rechts
            });
            #region START DATA

            // Adds one entry per column, in the same count and order as the headings and widths
            // above. For example, type 2 gives five entries for Name, Orientation, Area, Short
            // wave and Window type.
            if (iType == 0 || iType == 1 || iType == 3 || iType == 8)
                ls.add(new object[] { 0, 1, 0 });
            else if (iType == 2 || iType == 6)
                ls.add(new object[] { 0, 0, 1, 1, 0 });
            else if (iType == 4)
                ls.add(new object[] { 0, 1, 1, 0 });
            else if (iType == 5)
                ls.add(new object[] { 0, 0, 1, 0 });
            else if (iType == 7)
                ls.add(new object[] { 0, 1, 1, 0 });

            // Rows for all components are appended by SCReport.addRow, using the final heading
            // count as the column count and the same envelope mode as the heading test.
            SCReport.addRow(ls, false, lsHeader.Count, listComps, Num_GetObjects.byEnvolope);

            #endregion

            #region add total
            // A Total row appears only with two or more components. It shows suArea as passed in;
            // nothing is summed here.
            if (iCountSurfaces > 1)
            {
                // With one leading column, "Total" goes in column 0 and suArea follows. With
                // Orientation, the row puts two empty cells before the area, and the incremented
                // count is passed twice.
                if (iStartData == 1)
                    ls.add(new object[] { enumG.eAdd, enumG.a_rechts, 2, 1, enumG.rSum, enumG.c_TextMiddle, "Total", enumG.rt, enumG.ro, enumFont.f14B, UNITid.area, suArea });
                else
                {
                    iCountSurfaces += 1;
                    ls.add(new object[] {enumG.eAdd, enumG.rt,enumG.ro,UNITid.area,enumFont.f14B, "","", suArea,
                                                       enumG.rSum,enumG.c_TextMiddle,enumFont.f12,enumG.u,0,1,iCountSurfaces, iCountSurfaces,"Total"});
                }
            }
            #endregion

            // Closes the table opened at the top of the method.
            ls.add(new object[] { enumG.eAdd, enumG.eoT });
        }
        /// <summary>
        /// get general information data for creating table header
        /// </summary>
        private void getInfoData(int indexTable, c_passive cp,
                                                out int countData, out int countColumns,
                                                myArrayList lsHeader, myArrayList lsWidthCols,
                                                ref float hHeadingRow, ref int alignFirstCol, 
                                                double[] sums)
        {
            // All outputs are reset first, so an indexTable outside 0–5 gives zero rows and
            // columns and an empty header.
            countData = 0;
            countColumns = 0;
            hHeadingRow = 0.65f;
            alignFirstCol = 0;
            // Only lsHeader is cleared here; lsWidthCols is appended to, so the caller must pass a
            // new list.
            lsHeader.Clear();

            // Tables 0 and 2 read the same hvacSystem list with the same columns. getData differs
            // between them only in the performance ratio and in the energy value that filters the
            // rows.
            if (indexTable == 0 || indexTable == 2)  // boiler and DHW system
            {
                countData = cp.hvacSystem.Count;
                countColumns = 3;
                // enumOP.neu and enumOP.eB bracket the pieces of one multi-part heading, with "~"
                // between its parts.
                lsHeader.add(new object[] {"Type",
                                                            enumOP.neu, "Performance ratio of heat generator","~",UNITid.Rate,enumOP.eB,
                                                            "Fuel type"});
                hHeadingRow = 1.1f;
                lsWidthCols.add(new object[] { 6.5f, 4f, 6.5f});
            }
            else if (indexTable == 1)  // cooling
            {
                countData = cp.CoolingUnits.Count;
                countColumns = 4;
                lsHeader.add(new object[] {"Type","Distribution",
                                                            enumOP.neu, "Capacity","~", UNITid.thermalCapacity, enumOP.eB,
                                                            "COP"});
                hHeadingRow = 0.9f;
                lsWidthCols.add(new object[] { 5f, 5f, 2f, 5f});
                // Setting a sums slot to 0 marks that column for a total, because the caller
                // starts every slot at NaN. Here the capacity column 2 is totaled.
                sums[2] = 0f;
            }
            else if (indexTable == 3)  // stratified water
            {
                countData = cp.Waterstorages.Count;
                countColumns = 2;
                lsHeader.add(new object[] {"Nr",
                                                            enumOP.neu, "Capacity","~",UNITid.litre, enumOP.eB});
                hHeadingRow = 0.9f;
                lsWidthCols.add(new object[] { 5f, 5f});
                alignFirstCol = 1;
                // Column 1, the storage capacity, is totaled, and the first column gets alignment
                // 1.
                sums[1] = 0f;
            }
            else if (indexTable == 4)  // Ventilation (HR and efficiency)
            {
                countData = cp.VentilationUnit.Count;
                // Eight columns are declared, but only one width value is added here.
                countColumns = 8;
                lsHeader.add(new object[] {"Nr",
                                                      enumOP.neu, "Sensible recovery efficiency", "~", UNITid.Rate, enumOP.eB,
                                                      enumOP.neu, "Rate", "~", UNITid.thermalCondutance, enumOP.eB,
                                                      enumOP.neu, "Electric", "~", "efficiency", "~",UNITid.thermalEjectionEfficiency, enumOP.eB,
                                                      enumOP.neu, "Fan", "~",UNITid.power, enumOP.eB,
                                                      "Defrost", enumOP.neu, "Temperature", "~", "below which", "~", "defrost must",  "~","be used", "~",UNITid.temperature, enumOP.eB,
                                                      enumOP.neu,"Subsoil", "~", "heat exchanger", "~", "efficiency", "~", UNITid.Rate, enumOP.eB
                                                });
                // This is the tallest heading row because the ventilation headings have the most
                // parts.
                hHeadingRow = 1.8f;
                lsWidthCols.add(new object[] { 2.125f}); 
                alignFirstCol = 1;
                // The rate (column 2) and fan power (column 4) are summed. Column 1 gets its
                // total-row value in addSTDTableREM instead.
                sums[2] = 0d;
                sums[4] = 0d;
            }
            else if (indexTable == 5)   // electricity
            {
                // Electricity rows are the two lists back to back. Indices below
                // electricityDemand.Count read electricityDemand and the rest read
                // electricAuxiliary, as getData expects.
                countData = cp.electricityDemand.Count + cp.electricAuxiliary.Count;
                countColumns = 3;
                lsHeader.add(new object[] {"Type",
                                                            enumOP.neu,"Energy use","~",UNITid.electricEnergy,enumOP.eB,
                                                            "In conditioned space"});
                hHeadingRow = 0.9f;
                lsWidthCols.add(new object[] { 10f, 3.5f, 3.5f});
                // Only the energy-use column 1 is totaled.
                sums[1] = 0d;
            }
        }

        /// <summary>
        /// join the COP values greater than zero
        /// </summary>
        /// <param name="dd">values</param>
        private string getCOPifGreaterNull(params double[] dd)
        {
            // Values at or below 1e-16 are skipped, so zero COPs leave no entry. For example, 3.5,
            // 0, 2.25, 0 gives "3.5 | 2.25", and all zeros give an empty string.
            string s = "";
            for (int i = 0; i < dd.Length; i++)
            {
                if (dd[i] > 1e-16)
                {
                    if (s != "") s += " | ";
                    s += dd[i].ToString("#0.###");
                }
            }
            return s;
        }
        private string getYesNo(int iCheck)
        {
            // Any positive flag reads as the translated "yes"; zero and negative values read as
            // "no".
            if (iCheck > 0) return SC_D.tr("yes"); else return SC_D.tr("no");
        }
        /// <summary>
        /// get data for a item
        /// </summary>
        private void getData(int indexTable, c_passive cp, int idata, int icolumn, out object o, out double d, out bool coAdd)
        {
            // d stays 0 except for one electricity cell. coAdd starts true, so only tables 0 and 2
            // can drop an item.
            o = null;
            d = 0;
            coAdd = true;
            if (indexTable == 0)
            {
                // A system with no final heating energy is left out of the heating table. coAdd is
                // the same for each of its columns, so its whole row disappears.
                coAdd = cp.hvacSystem[idata].FinalEnergyDemandHeatGeneratrion_kWh_a > 0;
                if (icolumn == 0) o = cp.hvacSystem[idata].TypeName;
                else if (icolumn == 1) o = cp.hvacSystem[idata].PerformanceRatioOfHeatGenerator_Heating;
                else if (icolumn == 2) o = cp.hvacSystem[idata].SourceEnergyName;
            }
            else if (indexTable == 1)
            {
                if (icolumn == 0) o = cp.CoolingUnits[idata].TypeName;
                else if (icolumn == 1) o = cp.CoolingUnits[idata].TypeOfDistribution;
                else if (icolumn == 2) o = SC_D.ConvertToIPifNecessary(cp.CoolingUnits[idata].Capacity_kW,UNITid.thermalCapacity);
                else if (icolumn == 3) o = getCOPifGreaterNull(new double[] { cp.CoolingUnits[idata].SupplyCoolingCOP, cp.CoolingUnits[idata].RecirculationCOP, cp.CoolingUnits[idata].DehumidificationCOP, cp.CoolingUnits[idata].PannelCOP });
            }
            else if (indexTable == 2)
            {
                // The DHW table filters on DHW final energy, so the same system can show in one of
                // tables 0 and 2 and not in the other.
                coAdd = cp.hvacSystem[idata].FinalEnergyDemandDHW_kWh_a > 0;
                if (icolumn == 0) o = cp.hvacSystem[idata].TypeName;
                else if (icolumn == 1) o = cp.hvacSystem[idata].PerformanceRatioOfHeatGenerator_DHW_withWashAndDish;
                else if (icolumn == 2) o = cp.hvacSystem[idata].SourceEnergyName;
            }
            else if (indexTable == 3)
            {
                if (icolumn == 0) o = cp.Waterstorages[idata].ID.ToString();
                else if (icolumn == 1) o = SC_D.ConvertToIPifNecessary(cp.Waterstorages[idata].TotalStorageVolume_litre, UNITid.litre);
            }
            else if (indexTable == 4)
            {
                if (icolumn == 0) o = cp.VentilationUnit[idata].ID.ToString();
                else if (icolumn == 1) o = cp.VentilationUnit[idata].HeatRecoveryEfficiency;
                else if (icolumn == 2) o = SC_D.ConvertToIPifNecessary(cp.VentilationUnit[idata].AverageVolumeFlowRateDuringOperationPerUnit_m3_h,UNITid.thermalCondutance);
                else if (icolumn == 3) o = SC_D.ConvertToIPifNecessary(cp.VentilationUnit[idata].ElectricEfficiency_Wh_m3, UNITid.specificFanPower);
                else if (icolumn == 4) o = cp.VentilationUnit[idata].AverageVolumeFlowRateDuringOperationPerUnit_m3_h * cp.VentilationUnit[idata].ElectricEfficiency_Wh_m3;
                else if (icolumn == 5) o = getYesNo(cp.VentilationUnit[idata].Check_DefrostRequired);
                else if (icolumn == 6) o = SC_D.ConvertToIPifNecessary(cp.VentilationUnit[idata].TemperatureBelowDefrostMustBeUsed, UNITid.temperature);
                else if (icolumn == 7) o = cp.VentilationUnit[idata].Effective_SHX_Efficiency_SubsoilHeatExchanger;
            }
            else if (indexTable == 5)
            {
                // idata runs over the combined count set in getInfoData, so the list is chosen by
                // comparing it with electricityDemand.Count.
                if (idata < cp.electricityDemand.Count)
                {
                    if (icolumn == 0) o = cp.electricityDemand[idata].TypeName;
                    else if (icolumn == 1) 
                    { 
                        o = cp.electricityDemand[idata].ElectricityDemand_kWh_a;
                        // The non-electric part goes into d. addSTDTableREM prints it in brackets
                        // after the electric value when it is above 1e-6; for example, 1200 with d
                        // of 300 prints as the formatted 1200 followed by "(300)".
                        d = cp.electricityDemand[idata].NonElectricDemand_kWh_a;
                    }
                    else if (icolumn == 2) o = getYesNo(cp.electricityDemand[idata].Check_InThermalEnvelope);
                }
                else
                {
                    // The index is shifted past the first list. For example, with 4 demand
                    // entries, idata 5 reads electricAuxiliary[1].
                    int iCountPEquiment = cp.electricityDemand.Count;
                    if (icolumn == 0) o = cp.electricAuxiliary[idata - iCountPEquiment].TypeName;
                    else if (icolumn == 1) 
                    { 
                        o = cp.electricAuxiliary[idata - iCountPEquiment].ElectricityDemand_kWh_a;
                    }
                    else if (icolumn == 2) o = getYesNo(cp.electricAuxiliary[idata - iCountPEquiment].Check_InThermalEnvelope);
                }
            }
        }
        /// <summary>
        /// print output table
        /// </summary>
        private void addSTDTableREM(myArrayList ls, int indexTable, c_passive cp)
        {
            #region get data
            float hHeadingRow = 0f;
            double d;
            int countData;
            int countColumns;
            int iCountData = 0;
            int align = 0;
            int NrData;
            double[] sums = new double[10];
            object o;
            bool coAdd;
            bool coBigger0 = false;
            // NaN marks every column as untotaled until getInfoData sets the summed slots to 0.
            // The ten slots exceed the largest column count, which is eight.
            for (int ii = 0; ii < sums.Length; ii++) sums[ii] = double.NaN;
            myArrayList lsHeader = new myArrayList();
            myArrayList lsWidthCols = new myArrayList();
            getInfoData(indexTable, cp, out countData, out countColumns, lsHeader, lsWidthCols, ref hHeadingRow, ref align, sums);
            #endregion

            #region prepare table

            // One entry opens the table and carries the row height, widths, header and
            // first-column alignment from getInfoData.
            ls.add(new object[] {
                                                SCReport.addStartTable(),
                                                enumG.nLeer,
                                                hHeadingRow,
                                                enumOP.nLA_RA,
                                                enumG.eS,
                                                lsWidthCols,
                                                enumG.eB,
                                                enumFont.f12,
                                                enumG.a_rechts,
                                                1,
                                                SCReport.addTableHeader(),
                                                lsHeader,
                                                SCReport.addEndTableHeader(),
                                                enumG.a_rechts,align,1,
                                               enumG.eS_Header,
                                               false,
                                               enumOP.leer
            });



            #endregion

            #region print data
            // The outer loop runs over data items and the inner loop over columns. NrData counts
            // the cells written for the current item, and iCountData counts the items written so
            // far.
            for (int hh = 0; hh < countData; hh++)
            {
                NrData = 0;
                for (int cc = 0; cc < countColumns; cc++)
                {
                    getData(indexTable, cp, hh, cc, out o, out d, out coAdd);
                    if (coAdd)
                    {
                        // eAdd goes before the first cell of each written item except the very
                        // first, so items split into rows and no break is added straight after the
                        // header.
                        if (NrData == 0 && iCountData > 0) ls.Add(enumG.eAdd);
                        // Only electricity column 1 can set d. Both numbers are then formatted
                        // with the standard format and joined as "o (d)", which needs o to be a
                        // boxed double.
                        if (d > 1e-6)
                        {
                            ls.add(new object[] { ((double)o).ToString(SCReport.sFormat(enumOP.Stdformat)) +
                                                                " (" + d.ToString(SCReport.sFormat(enumOP.Stdformat)) + ")" });
                        }
                        else ls.Add(o);
                        NrData += 1;
                        // Summed columns add their cell value, so getData must return boxed
                        // doubles for them. coBigger0 records that at least one summed cell was
                        // written, and only that flag brings the Total row.
                        if (!double.IsNaN(sums[cc]))
                        {
                            sums[cc] += (double)o;
                            coBigger0 = true;
                        }
                    }                    
                }                
                // An item whose cells were all skipped does not count, so the next written item
                // still gets exactly one separator.
                if (NrData > 0) iCountData += 1;
            }

            // Tables 0 and 2 have no summed columns and never get a Total row; others get one only
            // if a summed cell was written.
            if (coBigger0)
            {
                // Ventilation column 1 is not summed, so the building-level heat recovery value
                // from cp is put in its place. Replacing the NaN is what makes it print.
                if (indexTable == 4) sums[1] = cp.AddVentHeatRecoveryEfficiency;

                ls.add(new object[] { enumG.eAdd, enumG.c_TextMiddle,
                                                    enumG.rSum,"Total", enumFont.f12B,enumG.ro});

                // Column 0 holds "Total". From column 1 on, NaN slots print an empty sum cell and
                // others print their sum; for example, cooling capacities 3.5 and 2.0 give empty,
                // 5.5, empty.
                for (int ii = 1; ii < countColumns; ii++)
                {
                    if (double.IsNaN(sums[ii]))
                        ls.add(new object[] { enumG.rSum, "" });
                    else ls.add(new object[] { enumG.rt, sums[ii] });
                }
            }

            // Closes the table opened above.
            ls.Add(enumG.eoT);
            #endregion
        }
        #endregion
        #region OUTPUT SOURCE ENERGY
        public void CreateOutput_PassiveSourceEnergyReport(dVariant_PH PH_Var)
        {
            // Nothing is written unless the calculation succeeded and the active variant is not in
            // shading preprocessing.
            if (SC_ProgData.OKcalc && !SC_ProgData.VariantAct.coPreprocessShadingPH)
            {                
                // Only the first building type is reported, and the cast needs it to be a
                // dBuildingPart_PH.
                dBuildingPart_PH bpPH = (dBuildingPart_PH)PH_Var.pVar.PH_Variant.ListBuildingTypePH[0];
                c_passive passive_Case = bpPH.phpp_case;

                string st_Name = SC_ProgData.PHreportName(PH_Var.pVar);
                
                // The number of the new output topic is stored on
                // SC_ProgData.NrOutputVerification.
                SC_ProgData.NrOutputVerification = SC_Output.OP.NewOutputTopic(SC_D.tr("Passive House Source Energy Report"), st_Name + "  " + SC_D.tr("SOURCE  ENERGY  REPORT"), SC_ProgData.sFootnote(), 1, false);

                // Each "#" starts a new array entry, and "~" splits parts within one heading.
                // Entry 1 is the specific source energy heading, which is replaced below for IP
                // units.
                string[] desiredType = SC_D.ssGener("#", "Source energy ", "~", UNITid.electricEnergy, "#", "Specific source energy", "~", UNITid.specificEnergyDemand, "#", "Source energy ", false, "~", "[kBtu/yr]",
                                                    "#", "Specific source energy", false, "~", "[kBtu/ft² yr]",
                                                    "#", "Source energy factor", false, "~", "[kWh/kWh]", "#", "Source");

                // d_A is the floor area passed to each table, in m² or ft² to match the display
                // units.
                double d_A = passive_Case.TreatedFloorArea_m2;
                float wColRow = 7f;
                float wColName = 10f;
                float hRowTable = 0.7f;
                if (SC_D.IPunits())
                {
                    desiredType[1] = SC_D.sGener("Specific source energy", "~", "[kWh/ft² yr]");
                    d_A = passive_Case.TreatedFloorArea_ft2;
                }

                myArrayList objs = new myArrayList();
                #region add objects

                
                // Builds the summary block of project data, floor area, units, occupants and
                // source energy values as title, unit and value groups.
                objs.add(new object[] {
                                                    enumG.nLaF,wColRow,
                                                    enumG.nLeer,0.55f,
                                                    SCReport.add2TextsFirstTranslate("Project name",PH_Var.pVar.Name.s,
                                                                                                "Climate",bpPH.pVar.Climate.PH_Climate.ToString(),
                                                                                                "Type",bpPH.BuildingType_PH.ToString()),
                                                    enumG.nLaF_Col,wColName,
                                                    0.05f,
                                                    1.5f,
                                                    6.4f,
                                                    enumOP.eBold,
                                                    enumG.addTitel_nLaF_Value_UnitId_nLaF,"Interior conditioned floor area", UNITid.area, passive_Case.TreatedFloorArea_m2, enumG.eAdd,
                                                    "Number of units",UNITid.Rate, passive_Case.NumberOfHouseholds,enumG.eAdd,
                                                    "Occupants",passive_Case.NumberOfOccupants,enumG.addTitel_nLaF_Value_UnitId_nLaF,
                                                    "Source energy use",UNITid.NRG_kWh_a,passive_Case.PrimaryEnergyDemand_Electricity_Total_kWh_a,enumG.eAdd,
                                                    "Specific source energy use", UNITid.specificEnergyDemand, passive_Case.PE_Value_Total_kWh_m2a, enumG.addTitel_nLaF_Value_UnitId_nLaF

                                                });

                // With IP units, the same kWh/a value is listed again under the electricEnergy
                // unit id.
                if (SC_D.IPunits())
                {
                    objs.add(new object[] {
                                                    "Source energy use", UNITid.electricEnergy,passive_Case.PrimaryEnergyDemand_Electricity_Total_kWh_a,enumG.eAdd
                                                         });
                }

                objs.add(new object[] {
                                                         "Source energy use per person",UNITid.personSpaceSpecificPrimaryEnergy, passive_Case.PE_Value_Total_kWh_Persona,enumG.addTitel_nLaF_Value_UnitId_nLaF,
                                                         "Net source energy use (with 100% renewables)",UNITid.NRG_kWh_a, passive_Case.TotalPEEnergyUseWithRenewables_kWh_a,enumOP.Stdformat,enumG.eAdd,
                                                         "Specific net source energy use (with 100% renewables)",UNITid.specificEnergyDemand, passive_Case.SpecificPEEnergyUseWithRenewables_kWh_m2a, enumG.addTitel_nLaF_Value_UnitId_nLaF});

                if (SC_D.IPunits())
                {
                    objs.add(new object[] {
                                                    "Net source energy use (with 100% renewables)", UNITid.electricEnergy,passive_Case.TotalPEEnergyUseWithRenewables_kWh_a,enumG.eAdd
                                                         });
                }

                // The per-person, per-area value is multiplied by the floor area in m², even with
                // IP units. For example, 0.2 × 150 gives 30.
                objs.add(new object[] {
                                                        "Specific source energy use per person (with 100% renewables)",UNITid.personSpaceSpecificPrimaryEnergy,passive_Case.SpecificPEEnergyUsePerPersonWithRenewables_kWh_Pers_m2a* passive_Case.TreatedFloorArea_m2,enumG.addTitel_nLaF_Value_UnitId_nLaF});

                System.Drawing.Color cColor = System.Drawing.Color.Red;
                string co = "NO";
                // Source Zero reads YES in green when the net source energy with renewables is
                // zero or below, and NO in red otherwise. For example, -500 gives YES and 0.1
                // gives NO.
                if (passive_Case.TotalPEEnergyUseWithRenewables_kWh_a <= 0)
                {
                    co = "YES";
                    cColor = System.Drawing.Color.Green;
                }

                objs.add(new object[] {
                                                     enumFont.f16B,"PHIUS+ Source Zero",enumG.nEn,cColor,co,enumG.n, 0.6f
                                                     });

                #endregion

                // The summary is written as its own report before the tables.
                SCReport.new_Report(objs);

                #region TABLES
                // The position ii in this array is the table index passed to addSTDTableSource.
                // Index 0 is the overview and gets a bold title instead of a Heading4; the order
                // matches the 0–7 cases in getCountDevSource and getNameValDevSource.
                string[] st_headingType = { "OVERVIEW", "SPACE HEATING", "SPACE COOLING", "DHW", "AUXILIARY ENERGY/FANS", "LARGE APPLIANCES", "LIGHTING", "MISC LOADS" };
                // This translated column heading carries the electric energy unit and is shared by
                // all eight tables.
                string tebAdd = SC_D.tr("Source energy") +" "+ SC_D.sUnit(UNITid.electricEnergy, true);
                
                for (int ii = 0; ii < st_headingType.Length; ii++)
                {
                    // objs is reused on each pass and is cleared after the previous table has been
                    // handed to SCReport.
                    objs.Clear();
                    objs.add(new object[] { enumG.nLeer, 0.55f });

                    if (ii > 0) objs.add(new object[] { enumOP.eBold, enumG.eHeading4, st_headingType[ii], enumG.eHeadingEnd });

                    if (ii == 0)
                    {
                        // The overview uses a shorter row height, and the other tables reset it to
                        // 0.7.
                        hRowTable = 0.6f;
                        objs.add(new object[] { 
                                    enumG.n,0.2f,enumFont.f14B,
                                                "TOTAL USE BY TYPE"});
                    }
                    else hRowTable = 0.7f;
                    // Places the table with the chosen row height before its rows are added.
                    objs.add(new object[] { enumG.ePos, 0f, hRowTable});

                    addSTDTableSource(objs, ii, desiredType,
                                                            passive_Case, d_A,
                                                            "Type", tebAdd, hRowTable);

                    // box
                    if (ocStackedOverwiew != null)
                        SCReport.new_Report(new object[] {
                                                                enumG.ePos,0f,0.5f,
                                                                enumG.eHeading4,st_headingType[ii],enumG.eHeadingEnd,
                                                                enumG.ePos,2f,2f,
                                                                ocStackedOverwiew,
                                                                enumG.ePos,3.75f,11.15f,
                                                                enumFont.f12,enumG.ro,enumG.c_blau,"Not renewable",enumG.c_gelb,3.5f,
                                                                "Renewable",enumG.n,1.1f
                                                     });
                    // add space after table
                    ((Output_Base)SCReport.new_Report(objs)).dYTop = 0.7;
                }
                #endregion      
            }
        }        /// <summary>
                 /// get count devices for source energy calculation, orintation checkbox and information
                 /// </summary>
        private int getCountDevSource(int indexTable, c_passive cp, ref bool coCheckBiggerZero)
        {
            // Table indices outside 0–7 give zero rows.
            int iCount = 0;

            if (indexTable == 0) // overwiew
            {
                // The eight fixed overview rows match cases 0–7 of getNameValDevSource.
                iCount = 8;
            }
            else if (indexTable == 1) // hvac system
            {
                iCount = cp.hvacSystem.Count;
                // Only the two hvac tables set the flag, and nothing sets it back to false, so the
                // other tables keep the caller's value.
                coCheckBiggerZero = true;
            }
            else if (indexTable == 2) // cooling
            {
                // The four cooling modes always count; getNameValDevSource hides the ones not
                // selected through coShow.
                iCount = 4;
            }
            else if (indexTable == 3) // dhw system
            {
                iCount = cp.hvacSystem.Count;
                coCheckBiggerZero = true;
            }
            else if (indexTable == 4) // aux
            {
                iCount = cp.electricAuxiliary.Count;
            }
            else if (indexTable == 5) // appliances
            {
                // For building type 1, every electricityDemand entry is counted and
                // getNameValDevSource hides those of another BasicType. Otherwise,
                // nonDomAuxElectricity and officeEquipment are counted back to back.
                if (cp.Choice_BuildingType == 1)
                    iCount = cp.electricityDemand.Count;
                else iCount = cp.nonDomAuxElectricity.Count + cp.officeEquipment.Count;
            }
            else if (indexTable == 6) // light
            {
                if (cp.Choice_BuildingType == 1)
                    iCount = cp.electricityDemand.Count;
                else iCount = cp.lightingZone.Count;
            }
            else if (indexTable == 7) // misc
            {
                // The misc table always counts electricityDemand, whatever the building type.
                iCount = cp.electricityDemand.Count;
            }
            return iCount;
        }
        /// <summary>
        /// get data for this data set
        /// </summary>
        private void getNameValDevSource(int indexTable, int i, c_passive cp, out string sn, out double d, out double sef,
            out string sSource, out bool coShow, out double d1, out double sef1, out string sSource1)
        {
            // d1 stays NaN to mean "no second source" and is set only when a second demand is
            // positive.
            d = 0; sn = ""; sef = 0; sSource = ""; d1 = double.NaN; sef1 = 0;
            coShow = true;
            sSource1 = "";

            if (indexTable == 0) // overwiew
            {
                if (i == 0)
                {
                    sn = "Space heating";
                    d = cp.SourceEnergySpaceHeating_kWh_a;
                }
                else if (i == 1)
                {
                    sn = "Space cooling";
                    d = cp.SourceEnergySpaceCooling_kWh_a;
                }
                else if (i == 2)
                {
                    sn = "Hot water";
                    d = cp.SourceEnergyDemandDHW_kWh_a;
                }
                else if (i == 3)
                {
                    sn = "Auxiliary energy/fans";
                    d = cp.PrimaryEnergyDemand_AuxElectricity_kWh_a;
                }
                else if (i == 4)
                {
                    sn = "Appliances";
                    d = cp.SourceEnergyDemand_LargeAppliances_kWh_a;
                }
                else if (i == 5)
                {
                    sn = "Lighting";
                    d = cp.SourceEnergyDemand_Lighting_kWh_a;
                }
                else if (i == 6)
                {
                    sn = "Miscellaneous loads";
                    d = cp.SourceEnergyDemand_Miscellaneou_kWh_a;
                }
                else if (i == 7)
                {
                    sn = "Renewable electricity production";
                    // Generation is negated so it counts against the uses above. For example, 4000
                    // kWh/a of production shows as -4000.
                    d = -cp.PlannedAnnualElectricityGenerationSource_kWh_a;
                }
            }
            #region SPACE HEATING
            else if (indexTable == 1) // hvac system
            {
                sn = cp.hvacSystem[i].TypeName;
                d = cp.hvacSystem[i].SourceEnergyDemandHeating_kWh_a;
                sef = cp.hvacSystem[i].SourceEnergyFactor;
                sSource = cp.hvacSystem[i].SourceEnergyName;
            }
            #endregion
            #region SPACE COOLING
            else if (indexTable == 2) // cooling
            {
                // All cooling rows share one factor and one source name.
                sef = cp.CoolingSourceEnergyFactor;
                sSource = cp.CoolingSourceEnergyName;
                if (i == 0)
                {
                    sn = "Supply Air Cooling";
                    // The per-area demand is multiplied by the floor area in m². For example, 2.5
                    // kWh/m²a × 150 m² = 375 kWh/a. The row is shown only when its checkbox value
                    // is positive.
                    d = cp.SourceDemandSupplyAirCooling_kWh_m2a * cp.TreatedFloorArea_m2;
                    coShow = cp.Check_SupplyAirCooling > 0;
                }
                else if (i == 1)
                {
                    sn = "Recirculation Cooling";
                    d = cp.SourceDemandReCirculatingAirCooling_kWh_m2a * cp.TreatedFloorArea_m2;
                    coShow = cp.Check_RecirculationCooling > 0;
                }
                else if (i == 2)
                {
                    sn = "Dehumidification";
                    d = cp.SourceDemandDehumidification_kWh_m2a * cp.TreatedFloorArea_m2;
                    coShow = cp.Check_AdditionalDehumidification > 0;
                }
                else if (i == 3)
                {
                    sn = "Panel Cooling";
                    d = cp.SourceDemandPanelCooling_kWh_m2a * cp.TreatedFloorArea_m2;
                    coShow = cp.Check_PanelCooling > 0;
                }
            }
            #endregion
            #region DHW
            else if (indexTable == 3) // dhw system
            {
                sn = cp.hvacSystem[i].TypeName;
                d = cp.hvacSystem[i].SourceEnergyDemandDHW_kWh_a;
                sef = cp.hvacSystem[i].SourceEnergyFactor;
                sSource = cp.hvacSystem[i].SourceEnergyName;
            }
            #endregion
            #region Auxiliary/fan            
            else if (indexTable == 4) // aux
            {
                sn = cp.electricAuxiliary[i].TypeName;
                d = cp.electricAuxiliary[i].PrimaryEnergyDemand_kWh_a;
                sef = cp.electricAuxiliary[i].SourceEnergyFactor;
                sSource = cp.electricAuxiliary[i].SourceEnergyName;
            }
            #endregion
            #region appliances 
            else if (indexTable == 5) // appliances
            {
                // Building type 1 reads the same electricityDemand list in tables 5, 6 and 7, and
                // BasicType 1, 2 or 3 picks the table where an entry shows.
                if (cp.Choice_BuildingType == 1)
                {
                    sn = cp.electricityDemand[i].TypeName;
                    d = cp.electricityDemand[i].PrimaryEnergyDemand1_kWh_a;
                    sef = cp.PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                    sSource = cp.PrimaryEnergyFactor_Electricity_Name;
                    coShow = cp.electricityDemand[i].BasicType == 1;
                    // A second source row is filled only for a positive second demand, with that
                    // entry's own factor and name.
                    if (cp.electricityDemand[i].PrimaryEnergyDemand2_kWh_a > 0)
                    {
                        d1 = cp.electricityDemand[i].PrimaryEnergyDemand2_kWh_a;
                        sef1 = cp.electricityDemand[i].PriamryEnergyFactor2_kWh_kWh;
                        sSource1 = cp.electricityDemand[i].SourceEnergy_Name2;
                    }
                }
                else
                {
                    // Uses the combined index from getCountDevSource. For example, with 3
                    // nonDomAuxElectricity entries, i = 4 reads officeEquipment[1].
                    if (i >= cp.nonDomAuxElectricity.Count)
                    {
                        sn = cp.officeEquipment[i - cp.nonDomAuxElectricity.Count].TypeName;
                        d = cp.officeEquipment[i - cp.nonDomAuxElectricity.Count].PrimaryEnergyDemand_kWh_a;
                        sef = cp.PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                        sSource = cp.PrimaryEnergyFactor_Electricity_Name;
                    }
                    else
                    {
                        sn = cp.nonDomAuxElectricity[i].TypeName;
                        d = cp.nonDomAuxElectricity[i].PrimaryEnergyDemand1_kWh_a;
                        sef = cp.PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                        sSource = cp.PrimaryEnergyFactor_Electricity_Name;

                        if (cp.nonDomAuxElectricity[i].PrimaryEnergyDemand2_kWh_a > 0)
                        {
                            d1 = cp.nonDomAuxElectricity[i].PrimaryEnergyDemand2_kWh_a;
                            // The non-residential second part takes EstimatedDHWProductionPEFactor
                            // as its factor and the WithoutAuxElectricity name.
                            sef1 = cp.EstimatedDHWProductionPEFactor;
                            sSource1 = cp.PrimaryEnergyFactor_WithoutAuxElectricity_Name;
                        }
                    }
                }
            }
            #endregion
            #region lighting            
            else if (indexTable == 6) // light
            {
                // Lighting uses BasicType 2 for building type 1; otherwise it reads lightingZone,
                // which has no second source.
                if (cp.Choice_BuildingType == 1)
                {
                    sn = cp.electricityDemand[i].TypeName;
                    d = cp.electricityDemand[i].PrimaryEnergyDemand1_kWh_a;
                    sef = cp.PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                    sSource = cp.PrimaryEnergyFactor_Electricity_Name;
                    coShow = cp.electricityDemand[i].BasicType == 2;
                }
                else
                {
                    sn = cp.lightingZone[i].TypeName;
                    d = cp.lightingZone[i].PrimaryEnergyDemand_kWh_a;
                    sef = cp.PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                    sSource = cp.PrimaryEnergyFactor_Electricity_Name;
                }
            }
            #endregion
            #region misc
            else if (indexTable == 7) // misc
            {
                // Misc entries show only with BasicType 3, and their second part uses the
                // WithoutAuxElectricity factor and name.
                sn = cp.electricityDemand[i].TypeName;
                d = cp.electricityDemand[i].PrimaryEnergyDemand1_kWh_a;
                sef = cp.PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                sSource = cp.PrimaryEnergyFactor_Electricity_Name;
                coShow = cp.electricityDemand[i].BasicType == 3;

                if (cp.electricityDemand[i].PrimaryEnergyDemand2_kWh_a > 0)
                {
                    d1 = cp.electricityDemand[i].PrimaryEnergyDemand2_kWh_a;
                    sef1 = cp.PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh;
                    sSource1 = cp.PrimaryEnergyFactor_WithoutAuxElectricity_Name;
                }
            }
            #endregion
        }
        #endregion
    }// end class

}// end building_3d namespace
