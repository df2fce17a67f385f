/*
 * Shows a heating-distribution data object in an editable table of six rows. setData keeps the
 * passed d_HVACsys and its heating-distribution part, then hands the object to the base dialog.
 * The table pulls each cell through OnGetInfoCell_Object, asks OnGetInfoButton which cells act as
 * buttons, and a button click opens a pipe heat-loss calculator.
 */
using RS_Forms;
using MelmeLio;
using BranoRia;

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace Building_3D
{
	public class FormPH_Distribution_Heating : Form_BaseIntDialog
	{
		// --> Zodat nu een dialogbox met een edit tabel met buttons wordt getoond.
		private d_HVACsys dhs;
		private d_HVACsysDistribution_Heating ddh;
		private EditTable editTable_LRTBdata;
		private System.Windows.Forms.Label label2;

		public FormPH_Distribution_Heating()
		{
			InitializeComponent();
			Translate();
			HelpID = (int)FormHelpID.FormPH_Distribution_Heating;

			editTable_LRTBdata.Column_Titles = SC_D.ssGener("#", "Specification", "#",
				"In~conditioned~space", false, "*",
				"#", "Outside~conditioned~space~", false, " 1*",
				"#", "Outside~conditioned~space~", false, " 2*");
		}

		public override void setData(Object o)
		{
			dhs = (d_HVACsys) o;
			// The cell handlers read ddh, so it must be assigned before the table asks for cells.
			ddh = dhs.PH_HVACsys.PH_DistributionHeating;
			base.set_Data(o, null);
		}

		private void editTable_LRTBdata_OnGetInfoCell_Object(
			int indexData, Object oData, int row, int col, ref Object o)
		{
			// Maps display rows to dataTable rows, e.g. row 1 reads dataTable row 3 and row 2
			// reads row 0; value columns start at 2, so column 2 reads dataTable column 0.
			int[] aI = { 3, 0, 1, 2, 4, 5 };
			if (col == 1)
				o = ddh.getRowText(row, true, "");
			else
			{
				// Row 6 reads FlowTemperatureControl instead of dataTable.
				if (row == 6)
				{
					o = ddh.FlowTemperatureControl[col - 2];
				}
				else
				{
					// Row 4 shows a blank in column 2 instead of data.
					if (row == 4 && col == 2)
						o = " ";
					else
						o = ddh.dataTable[aI[row - 1], col - 2];
				}
			}
		}

		private void editTable_LRTBdata_OnGetInfoButton(
			int indexData, Object oData, int row, int col, Object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption)
		{
			// Only the value cells of row 3 act as buttons.
			ButtonAction = (row==3)&&(col>1);
		} 
		private void editTable_LRTBdata_OnButtonClicked(
			int indexData, Object oData, int row, int col, Object o)
		{
			Form_CalculatorUniversal.HeatLossPerMeterPipe_Calculator(dhs.pVar.PH_Variant.get_phpp_case(), o, editTable_LRTBdata);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.editTable_LRTBdata = new MelmeLio.EditTable();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// editTable_LRTBdata
			// 
			this.editTable_LRTBdata.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.editTable_LRTBdata.AdjustHeightToCount = false;
			this.editTable_LRTBdata.Always_SelectedRow = false;
			this.editTable_LRTBdata.BackColor = System.Drawing.SystemColors.Control;
			this.editTable_LRTBdata.Button_Copy = false;
			this.editTable_LRTBdata.Button_Delete = false;
			this.editTable_LRTBdata.Button_Insert = false;
			this.editTable_LRTBdata.Button_New = false;
			this.editTable_LRTBdata.Caption = "Heating distribution";
			this.editTable_LRTBdata.Column_Titles = new string[] {
        "xx",
        "xx",
        "xx",
        "xx"};
			this.editTable_LRTBdata.Column_Width = new int[] {
        300,
        100,
        100,
        100,
        70};
			this.editTable_LRTBdata.ComboBox_toolStrip = false;
			this.editTable_LRTBdata.Count_Columns = 4;
			this.editTable_LRTBdata.Count_Rows = 6;
			this.editTable_LRTBdata.FirstColumn_Numbers = false;
			this.editTable_LRTBdata.Fit_CountRows_ToHeight = false;
			this.editTable_LRTBdata.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editTable_LRTBdata.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_LRTBdata.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_LRTBdata.ForeColor = System.Drawing.SystemColors.ControlText;
			this.editTable_LRTBdata.Height_Heading = 55;
			this.editTable_LRTBdata.Label_toolStrip = false;
			this.editTable_LRTBdata.Location = new System.Drawing.Point(7, 3);
			this.editTable_LRTBdata.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.editTable_LRTBdata.MaxLength_EditString = 100;
			this.editTable_LRTBdata.MoveRow_UpDown = false;
			this.editTable_LRTBdata.Name = "editTable_LRTBdata";
			this.editTable_LRTBdata.Notify_Changes = true;
			this.editTable_LRTBdata.ScrollBar_Always = false;
			this.editTable_LRTBdata.Size = new System.Drawing.Size(603, 226);
			this.editTable_LRTBdata.TabIndex = 5;
			this.editTable_LRTBdata.TextPosition_HeadingCells = new int[] {
        1};
			this.editTable_LRTBdata.Tool_Strip = false;
			this.editTable_LRTBdata.Translate_Caption = true;
			this.editTable_LRTBdata.Translate_ColumnTitles = true;
			this.editTable_LRTBdata.Width_Design = 603;
			this.editTable_LRTBdata.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_LRTBdata_OnGetInfoCell_Object);
			this.editTable_LRTBdata.OnGetInfoButton += new MelmeLio.EditTable.GetInfoButton(this.editTable_LRTBdata_OnGetInfoButton);
			this.editTable_LRTBdata.OnButtonClicked += new MelmeLio.EditTable.ButtonClicked(this.editTable_LRTBdata_OnButtonClicked);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.label2.Location = new System.Drawing.Point(15, 234);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(91, 15);
			this.label2.TabIndex = 15;
			this.label2.Text = "* Optional input";
			// 
			// FormPH_Distribution_Heating
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(649, 273);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.editTable_LRTBdata);
			this.Name = "FormPH_Distribution_Heating";
			this.Controls.SetChildIndex(this.editTable_LRTBdata, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
