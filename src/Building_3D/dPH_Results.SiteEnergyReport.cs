/*
 * Builds two printed report topics for a Passive House variant from the first building part's PHPP
 * case: a site energy report and a REM-Rate style report. The site energy report writes a summary
 * block, then eight tables, an overview plus one per end use. For each table getCountDev gives the
 * row count, getNameValDev gives each row's label and values, and addSTDTable assembles rows,
 * totals and a horizontal bar chart. For the overview table addSTDTable also stores a stacked
 * chart in the shared ocStackedOverwiew field, which the caller prints ahead of that table. The
 * REM-Rate report lists property data, then envelope components grouped into nine categories with
 * their constructions or window types, then six system sections.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using BranoRia;
using RS_Output;

namespace Building_3D;

public partial class dPH_Results : C_Basic
{
    public void CreateOutput_PassiveSiteEnergyReport(dVariant_PH PH_Var)
    {
      // Nothing is written unless a calculation result exists and the active variant is not in
      // shading preprocessing; the non-short-circuit & evaluates both flags.
      if (SC_ProgData.OKcalc & !SC_ProgData.VariantAct.coPreprocessShadingPH)
      {
        // Only the first entry of ListBuildingTypePH is used; an empty list throws on this
        // indexer.
        dBuildingPart_PH buildingPart = (dBuildingPart_PH) ((ArrayList) PH_Var.pVar.PH_Variant.ListBuildingTypePH)[0];
        passive.c_passive phppCase = buildingPart.phpp_case;
        string sTextAdd = SC_ProgData.PHreportName(PH_Var.pVar);
        SC_ProgData.NrOutputVerification = SC_Output.OP.NewOutputTopic(SC_D.tr("Passive House Site Energy Report"), sTextAdd + "  " + SC_D.tr("SITE  ENERGY  REPORT"), SC_ProgData.sFootnote(), 1, false);
        // Column headers for the per-table grids: entries 0 and 1 head the energy and
        // specific-energy columns, and entries 2 and 3 the kBtu columns that addSTDTable appends
        // only in IP mode.
        string[] ssGener = SC_D.ssGener((object) "#", (object) "Site Energy ", (object) "~", (object) UNITid._UNITid_Energy_per_year, (object) "#", (object) "Specific Site Energy", (object) "~", (object) UNITid._UNITid_calle, (object) "#", (object) "Site Energy", false, (object) "~", (object) "[kBtu/yr]", (object) "#", (object) "Specific Site Energy", false, (object) "~", (object) "[kBtu/ft² yr]");
        // addSTDTable divides every row by this area to fill the specific column; in IP mode it
        // switches to ft², so that column becomes kWh per ft², and header 1 is relabeled to match.
        double divValue = phppCase.TreatedFloorArea_m2;
        float yTopStart = 11f;
        float width = 9f;
        float my = 0.25f;
        float yTable = 0.7f;
        if (SC_D.IPunits())
        {
          ssGener[1] = SC_D.sGener((object) "Specific site energy", (object) "~", (object) "[kWh/ft² yr]");
          divValue = phppCase.TreatedFloorArea_ft2;
        }
        myArrayList myArrayList = new myArrayList();
        // Summary block: project, climate and type, then floor area, units and occupants, then
        // total and specific site energy; the total is rebuilt as specific demand times floor
        // area, e.g. 30 kWh/m²a × 150 m² = 4500 kWh/a.
        myArrayList.add((object) enumG.Paragraph, (object) width, (object) 0.05f, (object) SCReport.add2TextsFirstTranslate((object) "Project name", (object) PH_Var.pVar.Name.s, (object) "Climate", (object) buildingPart.pVar.Climate.PH_Climate.ToString(), (object) "Type", (object) buildingPart.BuildingType_PH.ToString()), (object) enumG.yGap, (object) yTopStart, (object) 0.05f, (object) 0.05f, (object) enumG.yH, (object) my, (object) enumG.FD2E, (object) enumOP.Opt, (object) "Interior conditioned floor area", (object) UNITid._UNITid_AREA, (object) phppCase.TreatedFloorArea_m2, (object) enumG.FD2E, (object) "Number of units", (object) UNITid._UNITid_NrOnly, (object) phppCase.NumberOfHouseholds, (object) enumG.FD2E, (object) "Occupants", (object) UNITid._UNITid_NrOnly, (object) phppCase.NumberOfOccupants, (object) enumG.FD2E, (object) enumG.yH, (object) my, (object) "Site energy use", (object) UNITid._UNITid_le, (object) (phppCase.SiteEnergyDemand_Total_kWh_m2a * phppCase.TreatedFloorArea_m2), (object) enumG.FD2E, (object) "Specific site energy use", (object) UNITid._UNITid_calle, (object) phppCase.SiteEnergyDemand_Total_kWh_m2a, (object) enumG.FD2E);
        // Outside pure SI units a second pair of rows uses the per-year and IP specific unit ids,
        // with the specific value computed from the annual total and the m² floor area.
        if (!SC_D.SIunits())
          myArrayList.add((object) enumG.yH, (object) my, (object) "Site energy use", (object) UNITid._UNITid_Energy_per_year, (object) phppCase.SiteEnergyDemand_Total_kWh_a, (object) enumG.FD2E, (object) "Specific site energy use", (object) UNITid._UNITid_calle_IP, (object) (phppCase.SiteEnergyDemand_Total_kWh_a / phppCase.TreatedFloorArea_m2), (object) enumG.FD2E);
        myArrayList.add((object) "Site energy use per person", (object) UNITid._UNITid_le_pers, (object) phppCase.SiteEnergyDemand_Total_kWh_PerPerson_a, (object) enumG.FD2E, (object) enumG.yH, (object) my, (object) "Net site energy use (with 100% renewables)", (object) UNITid._UNITid_le, (object) phppCase.AnnualNetSiteEnergyUseWithRenewables_kWh_a, (object) enumG.FD2E, (object) "Specific net site energy use (with 100% renewables)", (object) UNITid._UNITid_calle, (object) phppCase.SpecificAnnualNetSiteEnergyUseWithRenewables_kWh_m2a, (object) enumG.FD2E);
        if (!SC_D.SIunits())
          myArrayList.add((object) enumG.yH, (object) my, (object) "Net site energy use (with 100% renewables)", (object) UNITid._UNITid_Energy_per_year, (object) phppCase.AnnualNetSiteEnergyUseWithRenewables_kWh_a, (object) enumG.FD2E, (object) "Specific net site energy use (with 100% renewables)", (object) UNITid._UNITid_calle_IP, (object) (phppCase.AnnualNetSiteEnergyUseWithRenewables_kWh_a / phppCase.TreatedFloorArea_m2), (object) enumG.FD2E);
        // The per-person net value is the specific per-person figure multiplied by the floor area
        // in m².
        myArrayList.add((object) "Net site energy use per person (with 100% renewables)", (object) UNITid._UNITid_le_pers, (object) (phppCase.SpecificAnnualNetSiteEnergyUsePerPersonWithRenewables_kWh_m2a * phppCase.TreatedFloorArea_m2), (object) enumG.FD2E, (object) enumG.yH, (object) 0.2f);
        SCReport.new_Report((object) myArrayList);
        // Titles of the eight tables; each position is the indexTable value that getCountDev,
        // getNameValDev and addSTDTable switch on, so this order must match their cases.
        string[] strArray = new string[8]
        {
          "OVERVIEW",
          "SPACE HEATING",
          "SPACE COOLING",
          "DHW",
          "AUXILIARY ENERGY/FANS",
          "LARGE APPLIANCES",
          "LIGHTING",
          "MISC LOADS"
        };
        // Title of each table's horizontal bar chart.
        string stext = SC_D.tr("Site energy") + " " + SC_D.sUnit(UNITid._UNITid_Energy_per_year, true);
        for (int indexTable = 0; indexTable <= strArray.Length - 1; ++indexTable)
        {
          ((ArrayList) myArrayList).Clear();
          myArrayList.add((object) enumG.Sp, (object) 0.55f);
          // Table 0 gets no section title line, only the "TOTAL USE BY TYPE" caption, and a
          // smaller yTable of 0.6 instead of 0.7.
          if (indexTable > 0)
            myArrayList.add((object) enumOP.Opt, (object) enumG.FTl, (object) strArray[indexTable], (object) enumG.FTm, (object) enumG.FD2E);
          if (indexTable == 0)
          {
            yTable = 0.6f;
            myArrayList.add((object) enumG.yH, (object) 0.2f, (object) enumFont.BF, (object) "TOTAL USE BY TYPE");
          }
          else
            yTable = 0.7f;
          // The same yTable is passed on to addSTDTable, which adds it to the chart's vertical
          // offset.
          myArrayList.add((object) enumG.yDist, (object) 0.0f, (object) yTable);
          this.addSTDTable(myArrayList, indexTable, ssGener, phppCase, divValue, "Type", stext, yTable);
          // addSTDTable resets ocStackedOverwiew on every call and sets it only for the overview
          // table when it has rows, so this stacked chart with its Not renewable / Renewable
          // legend appears once, ahead of the overview table.
          if (this.ocStackedOverwiew != null)
          {
            SCReport.new_Report((object) enumG.yDist, (object) 0.0f, (object) 0.5f, (object) enumG.FTl, (object) strArray[indexTable], (object) enumG.FTm, (object) enumG.yDist, (object) 2f, (object) 2f, (object) this.ocStackedOverwiew, (object) enumG.yDist, (object) 3.75f, (object) 11.15f, (object) enumFont.NF, (object) enumG.FD3, (object) enumG.Sp2, (object) "Not renewable", (object) enumG.Sp4, (object) 3.5f, (object) "Renewable", (object) enumG.yH, (object) 1.1f);
          }
          ((Output_Base) SCReport.new_Report((object) myArrayList)).dYTop = 0.7;
        }
      }
    }

    /// <summary>
    /// Returns how many candidate rows table indexTable has, and sets coCheckBiggerZero for the
    /// heating (1) and hot water (3) tables, whose per-system rows addSTDTable drops when not above
    /// 1E-08. Overview and cooling use fixed counts of 8 and 4; table 5 uses electricityDemand for
    /// building type 1, otherwise nonDomAuxElectricity plus officeEquipment; table 6 uses
    /// electricityDemand or lightingZone; table 7 electricityDemand. Any other index gives 0.
    /// </summary>
    private int getCountDev(
      int indexTable,
      passive.c_passive cp,
      ref bool coCheckBiggerZero)
    {
      int countDev = 0;
      // Inside checked, an overflowing sum of counts throws OverflowException.
      checked
      {
        if (indexTable == 0)
          countDev = 8;
        else if (indexTable == 1)
        {
          countDev = cp.hvacSystem.Count;
          coCheckBiggerZero = true;
        }
        else if (indexTable == 2)
          countDev = 4;
        else if (indexTable == 3)
        {
          countDev = cp.hvacSystem.Count;
          coCheckBiggerZero = true;
        }
        else if (indexTable == 4)
          countDev = cp.electricAuxiliary.Count;
        else if (indexTable == 5)
          countDev = cp.Choice_BuildingType != 1 ? cp.nonDomAuxElectricity.Count + cp.officeEquipment.Count : cp.electricityDemand.Count;
        else if (indexTable == 6)
          countDev = cp.Choice_BuildingType != 1 ? cp.lightingZone.Count : cp.electricityDemand.Count;
        else if (indexTable == 7)
          countDev = cp.electricityDemand.Count;
      }
      return countDev;
    }

    /// <summary>
    /// Gives row i of table indexTable: label sn, annual value d in kWh, visibility coShow, and d1,
    /// a secondary value left NaN unless a type-1 large-appliance row has non-electric demand.
    /// Defaults are set first, so an index outside every case returns an empty, shown, zero row.
    /// </summary>
    private void getNameValDev(
      int indexTable,
      int i,
      passive.c_passive cp,
      out string sn,
      out double d,
      out bool coShow,
      out double d1)
    {
      d = 0.0;
      sn = "";
      coShow = true;
      d1 = double.NaN;
      if (indexTable == 0)
      {
        if (i == 0)
        {
          sn = "Space heating";
          d = cp.FinalEnergySpaceHeating_kWh_a;
        }
        else if (i == 1)
        {
          sn = "Space cooling";
          d = cp.FinalEnergySpaceCooling_kWh_a;
        }
        else if (i == 2)
        {
          sn = "Hot water";
          d = cp.FinalEnergyDemandDHW_kWh_a;
        }
        else if (i == 3)
        {
          sn = "Auxiliary energy/fans";
          d = cp.ElectricityDemand_AuxElectricity_kWh_a;
        }
        else if (i == 4)
        {
          sn = "Large appliances";
          d = cp.FinalEnergyDemand_LargeAppliances_kWh_a;
        }
        else if (i == 5)
        {
          sn = "Lighting";
          d = cp.FinalEnergyDemand_Lighting_kWh_a;
        }
        else if (i == 6)
        {
          sn = "Miscellaneous loads";
          d = cp.FinalEnergyDemand_Miscellaneou_kWh_a;
        }
        else if (i == 7)
        {
          // Production is negated so the overview Total nets it against the seven uses, e.g. 3000
          // kWh generated appears as -3000; addSTDTable flips it back to positive for the charts.
          sn = "Renewable electricity production";
          d = -cp.PlannedAnnualElectricityGeneration_kWh_a;
        }
      }
      else if (indexTable == 1)
      {
        sn = cp.hvacSystem[i].TypeName;
        d = cp.hvacSystem[i].FinalEnergyDemandHeatGeneratrion_kWh_a;
      }
      else if (indexTable == 2)
      {
        if (i == 0)
        {
          sn = "Supply Air Cooling";
          // Cooling demands are held per m² and year and scaled by floor area to annual kWh; each
          // row is hidden unless its matching Check_ value is positive.
          d = cp.ElectricityDemandSupplyAirCooling_kWh_m2a * cp.TreatedFloorArea_m2;
          coShow = cp.Check_SupplyAirCooling > 0.0;
        }
        else if (i == 1)
        {
          sn = "Recirculation Cooling";
          d = cp.ElectricityDemandReCirculatingAirCooling_kWh_m2a * cp.TreatedFloorArea_m2;
          coShow = cp.Check_RecirculationCooling > 0.0;
        }
        else if (i == 2)
        {
          sn = "Dehumidification";
          d = cp.ElectricityDemandDehumidification_kWh_m2a * cp.TreatedFloorArea_m2;
          coShow = cp.Check_AdditionalDehumidification > 0.0;
        }
        else if (i == 3)
        {
          sn = "Panel Cooling";
          d = cp.ElectricityDemandPanelCooling_kWh_m2a * cp.TreatedFloorArea_m2;
          coShow = cp.Check_PanelCooling > 0.0;
        }
      }
      else if (indexTable == 3)
      {
        sn = cp.hvacSystem[i].TypeName;
        d = cp.hvacSystem[i].FinalEnergyDemandDHW_kWh_a;
      }
      else if (indexTable == 4)
      {
        sn = cp.electricAuxiliary[i].TypeName;
        d = cp.electricAuxiliary[i].ElectricityDemand_kWh_a;
      }
      else if (indexTable == 5)
      {
        if (cp.Choice_BuildingType == 1)
        {
          // For building type 1 the appliance, lighting and misc tables all walk the same
          // electricityDemand list and split it by BasicType: 1 here, 2 for lighting, 3 for misc.
          sn = cp.electricityDemand[i].TypeName;
          d = cp.electricityDemand[i].ElectricityDemand_kWh_a;
          coShow = cp.electricityDemand[i].BasicType == 1;
          // Non-electric demand above 1E-06 becomes d1, which addSTDTable prints as a second,
          // bracketed line under the same label.
          if (cp.electricityDemand[i].NonElectricDemand_kWh_a > 1E-06)
            d1 = cp.electricityDemand[i].NonElectricDemand_kWh_a;
        }
        else if (i < cp.nonDomAuxElectricity.Count)
        {
          // Other building types number non-domestic auxiliary entries first and office equipment
          // after, e.g. with 3 auxiliary and 2 office entries, i = 4 reads officeEquipment[1];
          // getCountDev returns the same combined count.
          sn = cp.nonDomAuxElectricity[i].TypeName;
          d = cp.nonDomAuxElectricity[i].ElectricityDemand_kWh_a;
        }
        else
        {
          sn = cp.officeEquipment[i - cp.nonDomAuxElectricity.Count].TypeName;
          d = cp.officeEquipment[i - cp.nonDomAuxElectricity.Count].ElectricityDemand_kWh_a;
        }
      }
      else if (indexTable == 6)
      {
        if (cp.Choice_BuildingType == 1)
        {
          sn = cp.electricityDemand[i].TypeName;
          d = cp.electricityDemand[i].ElectricityDemand_kWh_a;
          coShow = cp.electricityDemand[i].BasicType == 2;
        }
        else
        {
          sn = cp.lightingZone[i].TypeName;
          d = cp.lightingZone[i].ElectricityDemand_kWh_a;
        }
      }
      else
      {
        // Table 7 reads electricityDemand for every building type, keeping BasicType 3 entries;
        // any other index keeps the defaults.
        if (indexTable != 7)
          return;
        sn = cp.electricityDemand[i].TypeName;
        d = cp.electricityDemand[i].ElectricityDemand_kWh_a;
        coShow = cp.electricityDemand[i].BasicType == 3;
      }
    }

    /// <summary>
    /// Appends one table to ls: a header, one line per shown entry with energy, energy divided by
    /// coef and, in IP mode, both again after conversion, then a bold Total row and a horizontal
    /// bar chart placed beside the table. For table 0 it also builds the stacked overview chart in
    /// ocStackedOverwiew.
    /// </summary>
    private void addSTDTable(
      myArrayList ls,
      int indexTable,
      string[] scol,
      passive.c_passive cp,
      double coef,
      string titleFirstColumn,
      string titleBarChart,
      float yTable)
    {
      checked
      {
        double[] numArray1 = (double[]) null;
        double[] numArray2 = (double[]) null;
        List<double> doubleList1 = new List<double>();
        List<double> doubleList2 = new List<double>();
        List<int> intList = new List<int>();
        List<string> stringList1 = new List<string>();
        List<string> stringList2 = (List<string>) null;
        List<string> stringList3 = (List<string>) null;
        float my = 1f;
        float h = 0.55f;
        float x = 4f;
        float width = 12f;
        // coCheckBiggerZero marks the overview table, whose last row (production) is kept apart
        // from the uses for both charts; the near-zero row filter is flag1, set by getCountDev.
        bool coCheckBiggerZero = indexTable == 0;
        double rem = 0.0;
        double result = double.NaN;
        double num1 = double.NaN;
        string remk = "";
        bool flag1 = false;
        bool flag2 = true;
        bool coShow;
        int num2 = 2;
        int countDev = this.getCountDev(indexTable, cp, ref flag1);
        int num3;
        int num4 = 1;
        int num5 = 0;
        if (coCheckBiggerZero)
        {
          stringList2 = new List<string>();
          stringList3 = new List<string>();
        }
        // Two value columns in SI, four in IP; both arrays are sized num2.
        if (SC_D.IPunits())
          num2 = 4;
        numArray1 = new double[num2 - 1 + 1];
        numArray2 = new double[num2 - 1 + 1];
        // Cleared on every call so the caller never prints a stacked chart left from an earlier
        // table or report.
        this.ocStackedOverwiew = (Output_Chart) null;
        // Value columns share the width right of the 4-unit label column: (12 − 0.25 − 4) / 2 =
        // 3.875 in SI, 1.9375 with four IP columns.
        float chartWidth = (width - 0.25f - x) / (float) num2;
        int num6 = countDev - 1;
        int index1;
        for (index1 = 0; index1 <= num2 - 1; ++index1)
          numArray2[index1] = 0.0;
        ls.add((object) SCReport.addStartTable(), (object) enumG.Sp, (object) my, (object) enumG.ColW, (object) x, (object) chartWidth, (object) enumG.Grid, (object) enumFont.NF, (object) SCReport.addTableHeader(), (object) titleFirstColumn, (object) scol[0], (object) scol[1]);
        if (SC_D.IPunits())
          ls.add((object) scol[2], (object) scol[3]);
        ls.add((object) enumG.NL, (object) SCReport.addEndTableHeader(), (object) SCReport.addDefaultAlignFillColumns(), (object) UNITid._UNITid_No);
        for (int index2 = 0; index2 <= num6; ++index2)
        {
          this.getNameValDev(indexTable, index2, cp, out remk, out rem, out coShow, out num1);
          // Only the heating and hot water tables drop values at or below 1E-08; every table also
          // honours coShow.
          if (flag1)
            flag2 = rem > 1E-08;
          else
            flag2 = true;
          if (flag2 && coShow)
          {
            // An entry with a secondary value d1 produces two lines: the main value, then d1 in
            // brackets.
            num4 = 1;
            if (!double.IsNaN(num1))
              num4 = 2;
            num3 = 0;
            int num7 = num4 - 1;
            while (num3 <= num7)
            {
              // num5 counts lines written in this table, giving the line number that intList
              // records for two-line entries.
              num5 = checked (num5 + 1);
              // numArray1 is refilled for each line: kWh, kWh / coef, converted energy, converted
              // / coef.
              numArray1[0] = rem;
              numArray1[1] = rem / coef;
              if (SC_D.IPunits())
              {
                numArray1[2] = SC_D.ConvertToIPifNecessary(numArray1[0], UNITid._UNITid_le);
                numArray1[3] = numArray1[2] / coef;
              }
              if (num3 == 0)
              {
                // Only main lines add into the totals; bracketed d1 lines are left out, so in the
                // overview the Total is the seven uses minus production.
                SCReport.addObjects_toList((ArrayList) ls, (object) remk, (object) numArray1, (object) enumG.FD2E);
                for (index1 = 0; index1 <= checked (num2 - 1); ++index1)
                  numArray2[index1] += numArray1[index1];
              }
              else
              {
                ls.add((object) remk);
                for (index1 = 0; index1 <= checked (num2 - 1); ++index1)
                  ls.add((object) enumOP.TB, (object) "(", (object) numArray1[index1], (object) ")", (object) enumOP.TE);
                ls.add((object) enumG.FD2E);
              }
              // In the overview the last row (index num6 = 7) is production: result flips it back
              // to positive and it goes with its label to the separate green stack, while the
              // seven uses fill doubleList1 and stringList2. Other tables send every line,
              // bracketed ones included, to doubleList1.
              if (coCheckBiggerZero)
              {
                if (index2 == num6)
                {
                  result = -rem;
                  doubleList2.Add(result);
                  stringList3.Add(SC_D.tr(remk));
                }
                else
                  stringList2.Add(SC_D.tr(remk));
                if (index2 < num6)
                  doubleList1.Add(rem);
              }
              else
                doubleList1.Add(rem);
              // The main line of a two-line entry records its line number and label for the yQ1
              // entries written after the table.
              if (num3 == 0 && num4 == 2)
              {
                intList.Add(num5);
                stringList1.Add(remk);
              }
              // rem takes d1 so the second inner pass writes the non-electric value; the next
              // getNameValDev call overwrites it.
              rem = num1;
              num3 = checked (num3 + 1);
            }
          }
        }
        SCReport.addObjects_toList((ArrayList) ls, (object) enumFont.BF, (object) "Total", (object) numArray2, (object) enumG.FD2E);
        if (intList.Count > 0)
          ls.add((object) enumG.TLine, (object) enumFont.NF);
        int num8 = intList.Count - 1;
        // Each two-line entry adds a yQ1 item with its main line number, the following line number
        // and its label.
        for (int index = 0; index <= num8; ++index)
          ls.add((object) enumG.yQ1, (object) 0, (object) 0, (object) intList[index], (object) checked (intList[index] + 1), (object) stringList1[index]);
        ls.add((object) enumG.yQ3);
        // With no production the limit marker would sit at zero, so it is turned off and result
        // cleared to NaN.
        if (coCheckBiggerZero && Math.Abs(result) < 1E-07)
        {
          coCheckBiggerZero = false;
          result = double.NaN;
        }
        // No chart when every row was filtered out or the table had no entries; ocStackedOverwiew
        // then stays null.
        if (doubleList1.Count > 0)
        {
          // Horizontal bars get the remaining 17 − 12 = 5 units of width; for the overview, result
          // is drawn as a limit value against the use bars.
          Output_Chart o = SCReport.BarChart_Horizonthal_MultRows1Value(UNITid._UNITid_Energy_per_year, Color.SteelBlue, 17f - width, h, 0.0, 0.0, 4, 0.0, 0.0, 4, coCheckBiggerZero, result, doubleList1.ToArray());
          if (indexTable == 0)
          {
            o.sTextValueLimit = SC_D.tr("Renewable electricity production");
            o.BrushValueLimit = Brushes.Maroon;
            // ToArray already copied the values into the horizontal chart, so reversing the lists
            // only changes the stacked chart's order.
            doubleList1.Reverse();
            doubleList2.Reverse();
            stringList2.Reverse();
            stringList3.Reverse();
            // Two stacks: the uses, with one colour per use from listColorsLisa, and production in
            // green, labelled from stringList2 and stringList3.
            this.ocStackedOverwiew = SCReport.BarChart_VerticalStacked_TextsValues_LegendExtra(UNITid._UNITid_Energy_per_year, enumOP.Right, 9f, 3.5f, 4, new double[2][]
            {
              doubleList1.ToArray(),
              doubleList2.ToArray()
            }, new Color[2][]
            {
              SCReport.listColorsLisa(true, 7, doubleList1.Count).ToArray(),
              new Color[1] { Color.Green }
            }, new string[2][] { stringList2.ToArray(), stringList3.ToArray() });
            this.ocStackedOverwiew.xLegend = 9.5;
          }
          o.sTextTop = titleBarChart;
          // The chart sits at x = width with vertical offset my + yTable, e.g. 1 + 0.7 = 1.7 for
          // the end-use tables.
          ls.add((object) enumG.Chart, (object) enumG.FTB, (object) enumG.yDist, (object) width, (object) (my + yTable), (object) o);
        }
      }
    }

    /// <summary>
    /// Writes the REM-Rate topic: property and building data, one table per envelope category with
    /// component details, then six system sections filled by addSTDTableREM.
    /// </summary>
    public void CreateOutput_RemRateReport(dVariant_PH PH_Var)
    {
      checked
      {
        if (SC_ProgData.OKcalc & !SC_ProgData.VariantAct.coPreprocessShadingPH)
        {
          dBuildingPart_PH buildingPart = (dBuildingPart_PH) ((ArrayList) PH_Var.pVar.PH_Variant.ListBuildingTypePH)[0];
          passive.c_passive phppCase = buildingPart.phpp_case;
          string sTextAdd = SC_ProgData.PHreportName(PH_Var.pVar);
          SC_ProgData.NrOutputVerification = SC_Output.OP.NewOutputTopic(SC_D.tr("Passive House REM-Rate Report"), sTextAdd + "  " + SC_D.tr("REM - RATE REPORT"), SC_ProgData.sFootnote(), 1, false);
          float num1 = 5.5f;
          float width = 6.5f;
          string stext = "";
          myArrayList myArrayList = new myArrayList();
          // Foundation slab types are joined with " / ", e.g. two interfaces give "A / B"; with
          // none the field is empty.
          for (int index = 0; index < ((ArrayList) buildingPart.ListFoundationInterface).Count; ++index)
          {
            if (index > 0)
              stext += " / ";
            dPH_FoundationInterface foundationInterface = (dPH_FoundationInterface) ((ArrayList) buildingPart.ListFoundationInterface)[index];
            stext += SCReport.oToString((object) foundationInterface.FloorSlabType);
          }
          // Property/Site and Building blocks: owner and address, climate, conditioned area and
          // volume, bedrooms, foundation types, and winter and summer setpoints.
          SCReport.new_Report((object) enumG.BLjr, (object) "Property/Site", (object) enumG.FTm, (object) enumG.TB3, (object) enumG.Paragraph, (object) num1, (object) 0.05f, (object) 0.0f, (object) SCReport.add2TextsFirstTranslate((object) "Building name", (object) SC_ProgData.d.dProjectData.Building_Name.s), (object) enumG.PLine, (object) enumG.FTl, (object) enumOP.Opt, (object) "Property information", (object) enumG.FTm, (object) enumG.PLine, (object) SCReport.add2TextsFirstTranslate((object) "Owner's name", (object) SC_ProgData.d.dProjectData.Owner_Name.s, (object) "Property address", (object) SC_ProgData.d.dProjectData.Building_Street.s, (object) "City", (object) SC_ProgData.d.dProjectData.Building_Locality.s, (object) "Zip", (object) SC_ProgData.d.dProjectData.Building_PostalCode.s), (object) enumG.PLine, (object) enumG.FTl, (object) enumOP.Opt, (object) "Site information", (object) enumG.FTm, (object) enumG.PLine, (object) "Climate Location", (object) enumOP.SRtf, (object) buildingPart.pVar.Climate.PH_Climate.ToString(), (object) enumG.TB3, (object) enumOP.Opt, (object) enumG.BLjr, (object) "Building", (object) enumG.FTm, (object) enumG.TB3, (object) enumG.FTl, (object) "Building Information", (object) enumG.FTm, (object) enumG.PLine, (object) enumG.yGap, (object) width, (object) 0.05f, (object) 0.0f, (object) enumOP.Right, (object) "Area of Conditioned Space", (object) UNITid._UNITid_AREA, (object) phppCase.TreatedFloorArea_m2, (object) enumG.FD2E, (object) "Volume of conditioned space", (object) UNITid._UNITid_Volume, (object) phppCase.RoomVentilationVolume_m3, (object) enumG.FD2E, (object) "Number of bedrooms", (object) UNITid._UNITid_No, (object) enumOP.Nul, (object) phppCase.NumberOfBedrooms, (object) enumG.FD2E, (object) "Foundation Type", (object) enumOP.SRtf, (object) enumG.FD3, (object) stext, (object) enumG.FD2E, (object) enumOP.Opt, (object) "Winter setpoint temperature", (object) UNITid._UNITid_T, (object) enumOP.Right, (object) phppCase.InteriorTemperature_degreeC, (object) enumG.FD2E, (object) "Summer setpoint temperature", (object) phppCase.OverheatingLimitIndoorTemperature_Summer_degreeC);
          // Nine envelope categories; the index selects the classification test below and is the
          // itype value stored on each listed component.
          string[] strArray1 = new string[9]
          {
            "Below grade walls",
            "Slab floor",
            "Above-grade walls & Rim/band joists",
            "Adiabatic walls",
            "Attached zone walls",
            "Windows and Glass Doors",
            "Doors",
            "Ceilings",
            "Skylights"
          };
          myArrayList myArrayList1 = new myArrayList();
          myArrayList myArrayList2 = new myArrayList();
          bool flag = false;
          List<object> objectList = new List<object>();
          float yTable = 0.25f;
          for (int index1 = 0; index1 <= strArray1.Length - 1; ++index1)
          {
            ((ArrayList) myArrayList1).Clear();
            ((ArrayList) myArrayList2).Clear();
            double num2 = 0.0;
            for (int index2 = 0; index2 <= ((ArrayList) PH_Var.pVar.Building.ListComponent).Count - 1; ++index2)
            {
              d_Component component = (d_Component) ((ArrayList) PH_Var.pVar.Building.ListComponent)[index2];
              // True for components to outer air or to an attached zone; used by the ceilings
              // test.
              bool flag1 = component.is_DirectToOuterAir() || component.is_ToAttachedZone();
              flag = false;
              // Only components relevant to the WUFI plus calculation are classified; the rest
              // leave flag false.
              if (component.isRelevantCalcWUFIplus())
              {
                // The tests are not mutually exclusive: a non-horizontal opaque non-door component
                // to an attached cellar zone passes both the slab floor and attached zone wall
                // tests, so it is listed in both tables.
                if (index1 == 0)
                  flag = component.is_Opaque() && component.is_ToGround() && !component.is_Horizontal() && !component.PH_Component.ExteriorDoor.Val;
                else if (index1 == 1)
                  flag = component.is_Opaque() && (component.is_ToGround() && component.is_Horizontal() || component.is_ToAttachedZone() && component.dZto.isCellar()) && !component.PH_Component.ExteriorDoor.Val;
                else if (index1 == 2)
                  flag = component.is_Opaque() && component.is_Vertical() && component.is_DirectToOuterAir() && !component.PH_Component.ExteriorDoor.Val;
                else if (index1 == 3)
                  flag = component.is_Opaque() && !component.PH_Component.ExteriorDoor.Val && component.IdentNrZoneTo.Val == -3 && component.is_Vertical();
                else if (index1 == 4)
                  flag = component.is_Opaque() && !component.is_Horizontal() && component.is_ToAttachedZone();
                else if (index1 == 5)
                  flag = component.is_Transparent() && !component.is_Horizontal();
                else if (index1 == 6)
                  flag = component.is_Opaque() && component.PH_Component.ExteriorDoor.Val && component.is_DirectToOuterAir();
                else if (index1 == 7)
                  flag = component.is_Opaque() && component.is_Horizontal() && flag1 && !component.PH_Component.ExteriorDoor.Val;
                else if (index1 == 8)
                  flag = component.is_Transparent() && component.is_Horizontal() && component.is_DirectToOuterAir();
              }
              if (flag)
              {
                // Windows and skylights collect window types, the others constructions;
                // addIfNotIncluded keeps each once, so its detail output prints once per category.
                if (index1 == 5 || index1 == 8)
                  myArrayList1.addIfNotIncluded((object) component.WindowType);
                else
                  myArrayList1.addIfNotIncluded((object) component.Construction);
                // A component in several categories has itype overwritten on each pass; each
                // category's table is built right after its scan, while itype still holds that
                // category's index.
                component.itype = index1;
                myArrayList2.addIfNotIncluded((object) component);
                // Summed area of the category's components, passed to createComponentTable.
                num2 += component.Area;
              }
            }
            // Categories with no matching component produce no output.
            if (((ArrayList) myArrayList2).Count > 0)
            {
              ((ArrayList) myArrayList).Clear();
              myArrayList.add((object) enumG.FTl, (object) strArray1[index1], (object) enumG.FTm, (object) enumG.FD2E);
              yTable = 0.55f;
              this.createComponentTable(myArrayList, index1, num2, myArrayList2);
              ((Output_Base) SCReport.new_Report((object) myArrayList)).dYTop = 0.6;
              int index3;
              dPH_FoundationInterface foundationInterface;
              int num3;
              // After the table, each distinct window type or construction writes its own detail
              // output.
              if (index1 == 5 || index1 == 8)
              {
                for (index3 = 0; index3 <= ((ArrayList) myArrayList1).Count - 1; ++index3)
                {
                  d_WindowType dWindowType = (d_WindowType) ((ArrayList) myArrayList1)[index3];
                  dWindowType.CreateOutput((C_OutputPredefined) null, true, (d_Component) null);
                }
              }
              else
              {
                for (index3 = 0; index3 <= ((ArrayList) myArrayList1).Count - 1; ++index3)
                {
                  d_Construction dConstruction = (d_Construction) ((ArrayList) myArrayList1)[index3];
                  dConstruction.CreateOutput((C_OutputPredefined) null, true);
                }
                // The slab floor table is followed by each foundation interface's slab type and
                // area.
                if (index1 == 1)
                {
                  ((ArrayList) myArrayList).Clear();
                  myArrayList.add((object) enumG.yGap, (object) width, (object) 0.05f, (object) 0.0f, (object) enumG.FD2E, (object) enumG.yH, (object) -0.1f);
                  int count = ((ArrayList) buildingPart.ListFoundationInterface).Count;
                  for (num3 = 0; num3 < count; ++num3)
                  {
                    foundationInterface = (dPH_FoundationInterface) ((ArrayList) buildingPart.ListFoundationInterface)[num3];
                    myArrayList.add((object) enumG.FTl, (object) enumOP.SRtf, (object) foundationInterface.FloorSlabType.ToString(), (object) enumG.FD2E, (object) enumG.FTm, (object) enumG.yH, (object) 0.05f, (object) SCReport.add_NameValueUnit((object) foundationInterface, (object) Num_GetObjects.Area));
                  }
                  SCReport.new_Report((object) myArrayList);
                }
              }
            }
          }
          // Six system sections, each filled by addSTDTableREM with its own index.
          string[] strArray2 = new string[6]
          {
            "Space heating",
            "Space cooling",
            "Water heating",
            "Water storage",
            "Infiltration/Ventilation",
            "Lights and appliances"
          };
          for (int index = 0; index <= strArray2.Length - 1; ++index)
          {
            ((ArrayList) myArrayList1).Clear();
            // The first section starts with a yHf spacing of 1; the others use a yH gap of 0.55.
            if (index == 0)
              myArrayList1.add((object) enumG.yHf, (object) 1f);
            else
              myArrayList1.add((object) enumG.yH, (object) 0.55f);
            myArrayList1.add((object) enumG.FTl, (object) strArray2[index], (object) enumG.FD2E, (object) enumG.PColor, (object) Color.Black);
            // CFM @ 50 Pascal is leakage per envelope area times envelope area, e.g. 0.6 m³/(h·m²)
            // × 500 m² = 300 m³/h, displayed through the specific-leakage unit id.
            if (index == 4)
              myArrayList1.add((object) enumG.yGap, (object) 4.5f, (object) 0.05f, (object) 0.05f, (object) "ACH @ 50 Pascal", (object) UNITid._UNITid_n50_IP, (object) phppCase.InfiltrationPressureTest_1_h, (object) enumG.FD2E, (object) "CFM @ 50 Pascal", (object) UNITid._UNITid_spezInfrLeakage, (object) (phppCase.InfiltrationPressureTest_m3_hm2 * phppCase.AreaSumThermalEnvelope_m2), (object) enumG.FD2E, (object) enumG.yH, (object) 0.15f, (object) enumG.PColor, (object) Color.Black);
            // myArrayList1, also used for the component scan, is cleared above and rebuilt for
            // each section.
            this.addSTDTableREM(myArrayList1, index, phppCase);
            SCReport.new_Report((object) myArrayList1);
          }
        }
      }
    }
}
