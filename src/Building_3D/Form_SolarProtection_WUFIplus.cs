using System;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Forms;
using TallaNia;

namespace Building_3D
{
	/// <summary>
	/// Solar shading device of the hygrothermal and DIN 4108-2 scopes, hosted by
	/// Form_Edit_NameAndData on a copy. The table shows the values the operation mode uses
	/// (getObjects coWUFIplus); with operation mode 3 the closing factor follows periods or a data
	/// file below it. In the DIN 4108-2 scope the radiation limit can follow the standard.
	/// </summary>
	public partial class Form_SolarProtection_WUFIplus : Form_BaseIntDialog
	{
		private d_SolarProtection dsp;
		private bool coDataBase;
		private d_Variant pV;
		private d_Component dc;
		private Form_File_Period_WUFIplus fPeriods = new Form_File_Period_WUFIplus(PeriodsNr.SolarProtection_ReductionFacor);

		public Form_SolarProtection_WUFIplus()
		{
			InitializeComponent();
			Translate();
			HelpID = (int)HelpNr.Form_SolarProtection_WUFIplus;
			fPeriods.TopLevel = false;
			fPeriods.FormBorderStyle = FormBorderStyle.None;
			fPeriods.Dock = DockStyle.Fill;
			fPeriods.Parent = panel_Periods;
		}

		public void setData_(d_SolarProtection dsp, bool coDataBase, d_Variant pV, d_Component dc)
		{
			this.dsp = dsp;
			this.coDataBase = coDataBase;
			this.pV = pV;
			this.dc = dc;
			set_Data(dsp);
			linkedCheckBox_DIN4108.setData(dsp.RadLimitValueAccordingDIN4108);
			linkedCheckBox_DIN4108.Visible = SC_ProgData.Scope_DIN4108_2();
			setTable();
		}

		private void setTable()
		{
			editTable1.setData_cBasic_getObjects(dsp, Num_GetObjects.coWUFIplus);
			bool coPeriods = dsp.OperationMode.Val == 3;
			panel_Periods.Visible = coPeriods;
			if (coPeriods)
			{
				fPeriods.setData(dsp);
				fPeriods.Visible = true;
			}
		}

		/// <summary>
		/// Operation mode and the DIN 4108-2 choice decide which rows are shown.
		/// </summary>
		private void editTable1_onDataChanged(int indexData, object oData, int col)
		{
			if (oData == dsp.OperationMode) setTable();
			dsp.CheckData_WUFI_();
		}

		private void linkedCheckBox_DIN4108_CheckedChanged(object sender, EventArgs e)
		{
			if (dsp != null) setTable();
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
