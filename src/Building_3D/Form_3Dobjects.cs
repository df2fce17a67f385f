using System;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Forms;

namespace Building_3D
{
	/// <summary>
	/// The "3D-Objects" node of a case: the list of its 3D objects with name, dimension and
	/// quantity; new, copied and deleted objects appear in the tree at once, and a double click
	/// opens an object.
	/// </summary>
	public partial class Form_3Dobjects : Form_BaseIntDialog
	{
		private d_3Dobjects d3Dobjects;

		public Form_3Dobjects()
		{
			InitializeComponent();
			Translate();
			HelpID = (int)HelpNr.Form_3Dobjects;
			editTable1.setColumnTitle(true, "Name", "Dimension", "Quantity");
		}

		public override void setData(object o)
		{
			d3Dobjects = (d_3Dobjects)o;
			set_Data(o);
			editTable1.setData_cBasicArrayList(d3Dobjects.List3Dobject, 0, 0);
		}

		private void editTable1_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
		{
			d_3Dobject d = (d_3Dobject)oData;
			switch (col)
			{
				case 1: o = d.Name; break;
				case 2: o = d.Dim; break;
				case 3: o = d.Quantity; break;
			}
		}

		private void changedList(int indexData, object oData)
		{
			d3Dobjects.setTreeNode();
			SC_D.DataChangedNotify(this, d3Dobjects);
		}

		private void editTable1_onDataChanged(int indexData, object oData, int col)
		{
			if (oData is d_3Dobject) ((d_3Dobject)oData).TN.Text = oData.ToString();
		}

		private void editTable1_onDoubleMouseClick(int indexData, object oData, int col)
		{
			if (oData is d_3Dobject) SC_ProgData.Linked_TreeView.SelectedNode = ((d_3Dobject)oData).TN;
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
