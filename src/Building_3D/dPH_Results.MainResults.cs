/*
 * Declares the headline results of a passive building calculation as labelled C_MainResult fields,
 * each with a unit and a limit text. It also builds report content. addSTDTableSource reads energy
 * sources one at a time through getCountDevSource and getNameValDevSource and writes one table of
 * their values into a report list. It places a horizontal bar chart of the same values beside that
 * table. For table 0 it also prepares a vertical stacked overview chart that separates renewable
 * electricity production from the demand of the other sources.
 */
using BranoRia;
using RS_Output;
using passive;

using System;
using System.Drawing;

using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace Building_3D;

public partial class dPH_Results : C_Basic
{
	// MainResults
	public C_MainResult SpecificHeatingDemand_kWh_m2a = new C_MainResult(401, "Specific space heating demand", UNITid.kWh_m2a, "< 15");
	/// <summary>
	/// The fourth argument is a limit text such as " &lt; 10", kept as a plain string with its own
	/// spacing and decimal comma.
	/// </summary>
	public C_MainResult SpecificHeatingLoad_W_m2 = new C_MainResult(401, "Specific heating load", UNITid.W_m2, " < 10");
	public C_MainResult InfiltrationPressureTest_1_h = new C_MainResult(401, "Pressurization test result", SC_D.tr("ACH50"), "< 0,6");
	public C_MainResult PE_Value_Total_kWh_m2a = new C_MainResult(401, "Specific source energy demand", UNITid.kWh_m2a, "< 120");
	public C_MainResult FrequencyOfOverheating = new C_MainResult(401, "Frequency of overheating", UNITid.PerCent, "< 10 %");
	public C_MainResult SpecificCoolingDemand_kWh_m2a = new C_MainResult(401, "Specific sensible cooling energy demand", UNITid.kWh_m2a, "< 15");

	/// <summary>
	/// Plain holder whose fields default to an empty string, null, UNITid.NULL, an empty string and
	/// null.
	/// </summary>
	public class t_row_data
	{
		public string sn = "";
		public object o = null;
		public UNITid iu = UNITid.NULL;
		public string sf = "";
		public C_BaseData_N bd = null;
	}

	private bool coUnitNotVisible = true;

	public C_MainResult SpecificCoolingLoad = new C_MainResult(401, "Specific cooling load", UNITid.W_m2, "");
	public C_MainResult SpecificDehumidificationEnergyDemand = new C_MainResult(401, "Specific dehumidification energy demand", UNITid.kWh_m2a, "");
	public C_MainResult AverageU_Value_ExteriorWallAmbient_W_m2K = new C_MainResult(401, "Average U-value exterior wall ambient", UNITid.W_m2K, "0,15");
	public C_MainResult AverageU_Value_ExteriorWallGround_W_m2K = new C_MainResult(401, "Average U-value exterior wall ground", UNITid.W_m2K, "< 0,23");
	public C_MainResult AverageU_Value_RoofCeilingAmbient_W_m2K = new C_MainResult(401, "Average U-value roof ceiling ambient", UNITid.W_m2K, "< 0,13");
	public C_MainResult AverageU_Value_FloorSlapBasementCeiling_W_m2K = new C_MainResult(401, "Average U-value floor slab basement ceiling", UNITid.W_m2K, " < 0,23");
	public C_MainResult AverageU_Value_TB_W_m2K = new C_MainResult(401, "Average ΔU thermal bridges", UNITid.W_m2K, "");
	public C_MainResult AverageU_Value_WindowTotal_W_m2K = new C_MainResult(401, "Average U-value window total", UNITid.W_m2K, "< 085");
	public C_MainResult EffectiveHeatRecoveryEfficiency = new C_MainResult(401, "Effective heat recovery efficiency", UNITid.PerCent, "> 75%");
	public C_MainResult SpecificPrimaryEnergyDemandSolarElectricity = new C_MainResult(401, "Specific primary energy demand solar electricity", UNITid.kWh_m2a, "");

	public Int_N UnsatisfiedCollingDemand = new Int_N(0);

	/// <summary>
	/// addSTDTableSource resets this to null on every call and assigns it only when table 0
	/// produces a chart, so a later call for another table clears it.
	/// </summary>
	private Output_Chart ocStackedOverwiew = null;
	
	public List<string> listBTnames = new List<string>();
	public List<string> listWindowNames = new List<string>();
	public List<string> listTBNames = new List<string>();
	public List<string> listLightingNames = new List<string>();

	/// <summary>
	/// Each source gets a name column plus its value and that value divided by coef. In IP units
	/// both values are repeated after conversion, and tables other than 0 add a further value with
	/// its own unit. scol must therefore supply headings 0 and 1 always, 2 and 3 in IP units, and 4
	/// and 5 for any table above 0, even in SI units.
	/// </summary>
	private void addSTDTableSource(myArrayList ls, int indexTable, string[] scol, c_passive cp, double coef, string titleFirstColumn, string titleBarChart, float yTable)
	{
		List<double> chartValues = new List<double>();
		List<double> chartValuesRenewable = new List<double>();
		List<int> rowsWithSecondValue = new List<int>();
		List<string> namesWithSecondValue = new List<string>();
		List<string> chartNames = null;
		List<string> chartNamesRenewable = null;
		float xTable = 1f;
		float barHeight = 0.55f;
		float widthFirstColumn = 4f;
		float xChart = 12.5f;
		double renewableValue = double.NaN;
		// Only table 0 is a candidate for the stacked chart, and the decision can still be
		// withdrawn after the loop.
		bool coStacked = indexTable == 0;
		bool coOnlyPositive = false;
		bool coFootnote = false;
		int countValues = 2;
		int countColumns = 2;
		int rowNr = 0;
		// When getCountDevSource sets coOnlyPositive, sources whose value does not exceed 1e-8 are
		// left out of both the table and the chart.
		int countSources = getCountDevSource(indexTable, cp, ref coOnlyPositive);

		if (SC_D.IPunits()) {
			countValues = 4;
			countColumns = 4;
		}
		if (indexTable > 0) {
			countColumns += 2;
			xTable += 0.3f;
		}

		double[] values = new double[countValues];
		double[] totals = new double[countValues];
		// The value columns share the width left of the chart: 2 columns get (12.5 - 0.27 - 4) / 2
		// = 4.115 each, and 6 columns get about 1.372 each.
		float widthColumn = (xChart - 0.27f - widthFirstColumn) / countColumns;
		ocStackedOverwiew = null;
		int lastIndex = countSources - 1;

		if (coStacked) {
			chartNames = new List<string>();
			chartNamesRenewable = new List<string>();
		}

		ls.add(enumG.KeepTogether, SCReport.addStartTable(), enumG.X, xTable, enumG.ColumnWidths, widthFirstColumn, widthColumn, enumG.Font, enumFont.Normal, SCReport.addTableHeader(), titleFirstColumn, scol[0], scol[1]);
		if (SC_D.IPunits()) ls.add(scol[2], scol[3]);
		if (indexTable > 0) ls.add(scol[4], scol[5]);
		ls.add(SCReport.addEndTableHeader(), SCReport.addDefaultAlignFillColumns(), UNITid.NULL);

		for (int n = 0; n < countSources; n++) {
			getNameValDevSource(indexTable, n, cp, out string name, out double value, out double value2, out string unit2, out bool coVisible, out double valueHVAC, out double value2HVAC, out string unit2HVAC);
			if (unit2 == null) unit2 = "";
			bool coShow = !coOnlyPositive || value > 1e-08;

			if (coShow && coVisible) {
				int countRows = 1;
				// A source with an HVAC value gets a second row and turns on the footnote below
				// the table.
				if (!double.IsNaN(valueHVAC)) {
					countRows = 2;
					coFootnote = true;
				}

				for (int row = 0; row < countRows; row++) {
					rowNr++;
					values[0] = value;
					values[1] = value / coef;
					if (SC_D.IPunits()) {
						values[2] = SC_D.ConvertToIPifNecessary(values[0], UNITid.kWh_a);
						values[3] = values[2] / coef;
					}

					// Only the first row of a source feeds the totals. The HVAC row shows its
					// values in parentheses and has no name.
					if (row == 0) {
						SCReport.addObjects_toList(ls, enumOP.Values, name, values);
						for (int k = 0; k < countValues; k++) totals[k] += values[k];
					} else {
						ls.add(name);
						for (int k = 0; k < countValues; k++) ls.add(enumOP.NoSpaceStart, "(", values[k], ")", enumOP.NoSpaceEnd);
					}

					if (indexTable > 0) ls.add(enumOP.ValueUnit, value2, unit2);
					ls.add(enumG.NewRow);

					if (coStacked) {
						// The first row of the last source is stored negated as renewable
						// production. Every row of the other sources, including HVAC rows with their
						// blank name, is labelled in the main series.
						if (n == lastIndex && row == 0) {
							renewableValue = -value;
							chartValuesRenewable.Add(renewableValue);
							chartNamesRenewable.Add(SC_D.tr(name));
						} else if (n < lastIndex) chartNames.Add(SC_D.tr(name));
						if (n < lastIndex) chartValues.Add(value);
					} else chartValues.Add(value);

					// The first row number is recorded so the source name can later be merged over
					// both of its rows.
					if (row == 0 && countRows == 2) {
						rowsWithSecondValue.Add(rowNr);
						namesWithSecondValue.Add(name);
					}

					// second row shows the share covered by the HVAC system
					value = valueHVAC;
					value2 = value2HVAC;
					unit2 = unit2HVAC;
					name = "";
				}
			}
		}

		ls.add(enumFont.Bold, "Total", enumOP.Values, totals);
		// Two blank cells fill the extra value column pair in the Total row.
		if (indexTable > 0) ls.add(enumG.Cells, "", "");
		ls.Add(enumG.NewRow);

		for (int n = 0; n < rowsWithSecondValue.Count; n++) {
			// Merges the first-column cells of rows r and r+1, so the source name appears once for
			// both rows.
			ls.add(enumG.MergeCells, 0, 0, rowsWithSecondValue[n], rowsWithSecondValue[n] + 1, namesWithSecondValue[n]);
		}
		ls.add(enumG.EndTable);

		if (coFootnote) {
			string footnote = "*) " + SC_D.tr("Energy demand covered with HVAC System");
			ls.add(enumG.NewLine, enumG.AlignLeft, enumG.Indent, 0f, enumFont.Normal, footnote);
		}

		if (coStacked) {
			// Stacking stays on only when the last source gave a value below -1e-7, which is
			// stored as a renewable amount above 1e-7. A last value of 5, stored as -5, switches
			// the horizontal chart to unstacked. If the last source was never shown,
			// renewableValue stays NaN, the comparison is false and stacking stays on.
			if (renewableValue < 1e-07) {
				coStacked = false;
				renewableValue = double.NaN;
			}
		}

		if (chartValues.Count > 0) {
			// The chart gets the width right of the table, 17 - 12.5 = 4.5.
			Output_Chart chart = SCReport.BarChart_Horizonthal_MultRows1Value(UNITid.kWh_a_Chart, Color.SteelBlue, 17f - xChart, barHeight, 0, 0, 4, 0, 0, 4, coStacked, renewableValue, chartValues.ToArray());
			if (chart != null) {
				if (indexTable == 0) {
					chart.sTextValueLimit = SC_D.tr("Renewable electricity production");
					chart.BrushValueLimit = Brushes.Maroon;
					// The horizontal chart has already received its own array copy, so reversing
					// the lists changes only the order used by the overview chart.
					chartValues.Reverse();
					chartValuesRenewable.Reverse();
					chartNames.Reverse();
					chartNamesRenewable.Reverse();
					ocStackedOverwiew = SCReport.BarChart_VerticalStacked_TextsValues_LegendExtra(UNITid.kWh_a_Chart, enumOP.Values, 9f, 3.5f, 4,
						new double[][] { chartValues.ToArray(), chartValuesRenewable.ToArray() },
						new Color[][] { SCReport.listColorsLisa(true, 7, chartValues.Count).ToArray(), new Color[] { Color.Green } },
						new string[][] { chartNames.ToArray(), chartNamesRenewable.ToArray() });
					ocStackedOverwiew.xLegend = 9.5;
				}
				chart.sTextTop = titleBarChart;
				// The chart is positioned absolutely at xChart, beside the table, without starting
				// a new line.
				ls.add(enumG.NoNewLine, enumG.Absolute, enumG.Position, xChart, xTable + yTable, chart);
			}
		}
	}

}
