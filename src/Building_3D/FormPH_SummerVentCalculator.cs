using System;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using passive;
using RS_Forms;

namespace Building_3D
{
	/// <summary>
	/// Summer ventilation through opened windows, hosted by Form_Edit_NameAndData on a copy of the
	/// zone's day or night list: one column per window situation, the rows its inputs. Every edit
	/// recalculates the columns marked relevant; their sum is the air change rate that OK takes
	/// over.
	/// </summary>
	public partial class FormPH_SummerVentCalculator : Form_BaseIntDialog
	{
		private ListPH_CalcSummerVen list;
		private double ZoneVol_m3;
		private c_passive phpp_case;

		public FormPH_SummerVentCalculator()
		{
			InitializeComponent();
			Translate();
			HelpID = (int)HelpNr.FormPH_SummerVentCalculator;
		}

		public void setData_(ListPH_CalcSummerVen list, double ZoneVol_m3, c_passive phpp_case)
		{
			this.list = list;
			this.ZoneVol_m3 = ZoneVol_m3;
			this.phpp_case = phpp_case;
			set_Data(list);
			int n = list.Count;
			dPH_CalcSummerVent d0 = (dPH_CalcSummerVent)list[0];
			// Rows: a title in column 0, the same field of each window situation in columns 1..n.
			object[] rowTitles = { d0.RelevantColumn, d0.FractionOpeningDuration, d0.TemperatureDifference, d0.WindVelocity,
				SC_D.tr("Window group") + " 1", d0.TiltingWindows1, d0.CountWindows1, d0.ClearWidth1, d0.ClearHeight1, d0.OpeningWidth1,
				SC_D.tr("Window group") + " 2", d0.TiltingWindows2, d0.CountWindows2, d0.ClearWidth2, d0.ClearHeight2, d0.OpeningWidth2,
				d0.DifferenceHeightWindowGroup, d0.Result };
			object[,] oo = new object[rowTitles.Length, n + 1];
			for (int r = 0; r < rowTitles.Length; r++)
			{
				oo[r, 0] = rowTitles[r] is string ? rowTitles[r] : SC_D.Name_Unit(rowTitles[r]);
				for (int c = 0; c < n; c++)
				{
					dPH_CalcSummerVent d = (dPH_CalcSummerVent)list[c];
					object[] fields = { d.RelevantColumn, d.FractionOpeningDuration, d.TemperatureDifference, d.WindVelocity,
						"", d.TiltingWindows1, d.CountWindows1, d.ClearWidth1, d.ClearHeight1, d.OpeningWidth1,
						"", d.TiltingWindows2, d.CountWindows2, d.ClearWidth2, d.ClearHeight2, d.OpeningWidth2,
						d.DifferenceHeightWindowGroup, d.Result };
					oo[r, c + 1] = fields[r];
				}
			}
			int[] widths = new int[n + 1];
			widths[0] = 300;
			for (int c = 1; c <= n; c++) widths[c] = 80;
			editTable1.makeTable(0, false, rowTitles.Length, "", widths);
			editTable1.setData_ObjectArray(oo, 4, 10);
			Calculate();
		}

		private void Calculate()
		{
			list.ValCalculate(ZoneVol_m3, phpp_case);
			label_Result.Text = SC_D.tr("Air change rate") + " " + SC_D.sUnit(UNITid.ach, true) + ":   "
				+ (list.OK ? SC_D.ConvertToIPifNecessary(list.val, UNITid.ach).ToString("#0.###") : "---   " + list.ertext);
			editTable1.Invalidate();
		}

		private void editTable1_onDataChanged(int indexData, object oData, int col)
		{
			Calculate();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
