using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Forms;

namespace RS_Calculator
{
	/// <summary>
	/// Calculator of one value: rows of arithmetic expressions (+ - * / % and brackets) with a
	/// comment each, summed up. It edits a copy of the d_Calculator; OK writes the copy back,
	/// gives the total to the value it was opened for and runs the caller's procedure.
	/// </summary>
	public partial class Form_Calculator : Form_BaseExtDialog
	{
		private d_Calculator dCalcOrig;
		private d_Calculator dCalc = new d_Calculator();
		private object Result_;
		private string sFormatValue;
		private UNITid iUnit;
		private Procedure_NoParams ProcedureOKpressed;
		private static DataTable dtCompute = new DataTable();

		public Form_Calculator(String FormCaption, String NameValue, UNITid iUnit, String sFormatValue, Procedure_NoParams ProcedureOKpressed)
		{
			InitializeComponent();
			Translate();
			Text = FormCaption;
			this.iUnit = iUnit;
			this.sFormatValue = sFormatValue;
			this.ProcedureOKpressed = ProcedureOKpressed;
			label_Value.Text = NameValue + " " + SC_D.sUnit(iUnit, true);
			editTable1.setColumnTitle(true, "Expression", "Comment", "Result");
		}

		public void setData(d_Calculator dc, object Result_)
		{
			dCalcOrig = dc;
			this.Result_ = Result_;
			dCalc.Assign(dc);
			if (dCalc.listCD.Count == 0) dCalc.listCD.Add();
			editTable1.setData_cBasicArrayList(dCalc.listCD, 1, 0, Num_GetObjects.writeOut_refresh);
			Calculate();
		}

		/// <summary>
		/// Value of one expression; a decimal comma counts as a point.
		/// </summary>
		public static bool Evaluate(string expression, out double val, out string ertext)
		{
			val = 0;
			ertext = "";
			string s = expression.Trim().Replace(',', '.');
			if (s == "")
			{
				ertext = SC_D.tr("Empty expression");
				return false;
			}
			try
			{
				val = Convert.ToDouble(dtCompute.Compute(s, null), CultureInfo.InvariantCulture);
			}
			catch (Exception)
			{
				ertext = SC_D.tr("Invalid expression");
				return false;
			}
			if (double.IsNaN(val) || double.IsInfinity(val))
			{
				ertext = SC_D.tr("Invalid result");
				return false;
			}
			return true;
		}

		private void Calculate()
		{
			foreach (d_CalculatorData d in dCalc.listCD)
			{
				double v;
				string ertext;
				d.OK.Val = Evaluate(d.expression.s, out v, out ertext);
				d.Val.Val = d.OK.Val ? v : 0;
				d.sVal.s = d.OK.Val ? v.ToString(sFormatValue) : "";
				d.sError.s = ertext;
			}
			dCalc.sumAll(sFormatValue);
			dCalc.UnitSystemEdited.Val = (int)SC_D.UnitSystem;
			label_Total.Text = SC_D.tr("Total") + " " + SC_D.sUnit(iUnit, true) + ":   " + dCalc.sVal.s;
			editTable1.Invalidate();
		}

		private void editTable1_onDataChanged(int indexData, object oData, int col)
		{
			Calculate();
		}

		private void editTable1_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
		{
			ReadOnly = oData is d_CalculatorData && o == ((d_CalculatorData)oData).sVal;
		}

		public override bool CanCloseAfterOKpressed(ref string ertext)
		{
			Calculate();
			if (!dCalc.OK.Val)
			{
				for (int i = 0; i < dCalc.listCD.Count; i++)
				{
					d_CalculatorData d = (d_CalculatorData)dCalc.listCD[i];
					if (!d.OK.Val)
					{
						ertext = SC_D.tr("Row") + " " + (i + 1).ToString() + ": " + d.sError.s;
						break;
					}
				}
			}
			return dCalc.OK.Val;
		}

		/// <summary>
		/// OK always gives the total to the value, even when the rows are as they were.
		/// </summary>
		public override bool dataChanged(bool OKpressed)
		{
			return OKpressed || !dCalcOrig.IdenticalAs(dCalc);
		}

		public override void CopyBackChangedData()
		{
			dCalcOrig.Assign(dCalc);
			if (Result_ is C_BaseData_N)
			{
				object v = dCalc.sVal.s;
				((C_BaseData_N)Result_).EditedObject(false, ref v);
			}
			if (ProcedureOKpressed != null) ProcedureOKpressed();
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
