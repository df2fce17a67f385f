using System;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Forms;

namespace Building_3D
{
	/// <summary>
	/// Monitor positions of a 3D object, hosted by Form_Edit_NameAndData on a copy of the
	/// object: name, position and the colour of its curves. A 2D object has no Z.
	/// </summary>
	public partial class Form_3DobjectMonitors : Form_BaseIntDialog
	{
		private List_MonitorPos3Dobject Monitors;
		private int Dim;

		public Form_3DobjectMonitors()
		{
			InitializeComponent();
			Translate();
			HelpID = (int)HelpNr.Form_3DobjectMonitors;
		}

		public void setData_(List_MonitorPos3Dobject Monitors, int Dim)
		{
			this.Monitors = Monitors;
			this.Dim = Dim;
			set_Data(Monitors);
			editTable1.setData_cBasicArrayList(Monitors, 0, 0);
		}

		private void editTable1_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
		{
			d_MonitorPos3Dobject mp = oData as d_MonitorPos3Dobject;
			ReadOnly = mp != null && ((Dim == 2 && o == mp.Z) || o == mp.col);
		}

		private void editTable1_OnGetInfoButton(int indexData, object oData, int row, int col, object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption)
		{
			ButtonAction = o is Color_N;
		}

		private void editTable1_OnButtonClicked(int indexData, object oData, int row, int col, object o)
		{
			colorDialog1.Color = ((Color_N)o).Val;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				((Color_N)o).Val = colorDialog1.Color;
				editTable1.Invalidate();
			}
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
