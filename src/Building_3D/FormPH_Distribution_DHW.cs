/*
 * Shows a building's domestic hot water distribution data in an edit table, with fixed heading
 * rows and data rows drawn from the distribution object's dataTable. setData must run first: it
 * stores the system and its distribution object, and every cell, button and row-count handler
 * reads them. Row 8 holds the individual-pipe calculation method, and changing it resizes the
 * table between 8 and 10 rows.
 */
using BranoRia;
using MelmeLio;
using RS_Forms;

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Building_3D
{
	public class FormPH_Distribution_DHW : Form_BaseIntDialog
	{
		// --> Zodat nu een dialogbox met een edit tabel met buttons wordt getoond.
		private d_HVACsys dhs;
		private d_HVACsysDistribution_DHW ddh;
		private EditTable editTable_LRTBdata;
		private Label label2;

		public FormPH_Distribution_DHW()
		{
			InitializeComponent();
			Translate();
			HelpID = (int)FormHelpID.FormPH_Distribution_DHW;
			

			// Set after InitializeComponent creates the table, replacing its placeholder titles;
			// the designer fixes four columns: the specification and three value columns.
			editTable_LRTBdata.Column_Titles = SC_D.ssGener("#", "Specification", "#",
				"In~conditioned~space", "*",
				"#", "Outside~conditioned~space~1", "*",
				"#", "Outside~conditioned~space~2", "*");

			this.label2.Visible = false;
		}

		public override void setData(Object o)
		{
			// An argument that is not a d_HVACsys throws an InvalidCastException here.
			dhs = (d_HVACsys) o;
			ddh = dhs.PH_HVACsys.PH_DistributionDHW;

			base.set_Data(o, null);
			editTable_LRTBdata.setIndexesRowTitle(1, 6, 10);
			editTable_LRTBdata.setIndexesCellMerge(7, 1, 3);

			// The row count depends on the loaded calculation method, so it is set only after ddh
			// is assigned.
			setAccordingCalcMethode();
		}

		private void editTable_LRTBdata_OnGetInfoCell_Object(
			int indexData, Object oData, int row, int col, ref Object o)
		{
			// Maps table rows to dataTable rows: row 1 reads row 3, rows 3–6 read 0, 1, 2, 4, and
			// rows 9–10 read 5 and 6.
			int[] aI = { 3, 0, 1, 2, 4, 5, 6, 7 };
			// extra counts the heading rows above the current row, so row - 1 - extra indexes aI.
			int extra = 0;
			if (row > 1) extra = 1;

			if (row == 2)
				o = SC_D.tr("Circulation pipes");
			else
			if (row == 7) 
				o = SC_D.tr("Individual pipes");
			else
			if (row == 8)
			{
				// Column 2 gets the method object itself rather than its name, and columns 3 and 4
				// of this row leave o unchanged.
				if (col == 1) 
					o = ddh.CalculationMethodeIndividualPipes.Name_();
				else if (col == 2) 
					o = ddh.CalculationMethodeIndividualPipes;
			}
				else
			if (row == 11) 
				o = SC_D.tr("Storage");
		else
		{
				// Rows past 7 also skip heading row 7 and method row 8, so row 10 has extra 3 and
				// reads aI[10 - 1 - 3] = aI[6].
				if (row > 7) extra +=2;
				if (row > 10) extra +=1;

				// Column 1 shows the row text, and table columns 2–4 map to dataTable columns 0–2.
				if (col == 1)
				{
					// The text index is row minus extra, so row 1 gives 1, row 3 gives 2 and row 9
					// gives 6, unlike the dataTable index taken from aI.
					o = ddh.getRowText(true, row - extra, true, "");
				}
				else // > 2
				{
					// dataTable row 2 has no in-conditioned-space value, so that cell stays blank.
					if (row == 5 && col == 2)
						o = " ";
						else 
						o = ddh.dataTable[aI[row - 1 - extra], col - 2];
				}
			}
		}

		private void editTable_LRTBdata_OnGetInfoButton(
			int indexData, Object oData, int row, int col, Object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption)
		{
			// Only row 4 (dataTable row 1) offers the heat-loss-per-metre calculator, in the value
			// columns.
			ButtonAction = (row==4)&&(col>1);
		} 
		private void editTable_LRTBdata_OnButtonClicked(
			int indexData, Object oData, int row, int col, Object o)
		{
			// Passes the variant's calculation case, the clicked cell's value and the table to the
			// shared heat-loss-per-metre calculator.
			Form_CalculatorUniversal.HeatLossPerMeterPipe_Calculator(dhs.pVar.PH_Variant.get_phpp_case(), o, editTable_LRTBdata);
		}

		private void setAccordingCalcMethode()
		{
			// Method value 1 shows rows 9–10 for individual-pipe data. Otherwise the table ends at
			// the method row 8.
			if (ddh.CalculationMethodeIndividualPipes.Val == 1)
				{
					editTable_LRTBdata.Count_Rows = 10;
				}
				else
				{
					editTable_LRTBdata.Count_Rows = 8;
			}
		}

		private void editTable_LRTBdata_onDataChanged(int indexData, object oData, int col)
		{
			// Changing the method cell re-runs the row count so rows 9–10 appear or vanish.
			if (indexData == 7 && col == 2)
				setAccordingCalcMethode();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent leaves components null, so this check skips it.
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
			this.editTable_LRTBdata.Caption = "DHW distribution";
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
			this.editTable_LRTBdata.Count_Rows = 10;
			this.editTable_LRTBdata.FirstColumn_Numbers = false;
			this.editTable_LRTBdata.Fit_CountRows_ToHeight = false;
			this.editTable_LRTBdata.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editTable_LRTBdata.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_LRTBdata.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_LRTBdata.ForeColor = System.Drawing.SystemColors.ControlText;
			this.editTable_LRTBdata.Height_Heading = 55;
			this.editTable_LRTBdata.Label_toolStrip = false;
			this.editTable_LRTBdata.Location = new System.Drawing.Point(7, 7);
			this.editTable_LRTBdata.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.editTable_LRTBdata.MaxLength_EditString = 100;
			this.editTable_LRTBdata.MoveRow_UpDown = false;
			this.editTable_LRTBdata.Name = "editTable_LRTBdata";
			this.editTable_LRTBdata.Notify_Changes = true;
			this.editTable_LRTBdata.ScrollBar_Always = false;
			this.editTable_LRTBdata.Size = new System.Drawing.Size(604, 322);
			this.editTable_LRTBdata.TabIndex = 6;
			this.editTable_LRTBdata.TextPosition_HeadingCells = new int[] {
        1};
			this.editTable_LRTBdata.Tool_Strip = false;
			this.editTable_LRTBdata.Translate_Caption = true;
			this.editTable_LRTBdata.Translate_ColumnTitles = true;
			this.editTable_LRTBdata.Width_Design = 604;
			this.editTable_LRTBdata.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_LRTBdata_OnGetInfoCell_Object);
			this.editTable_LRTBdata.OnGetInfoButton += new MelmeLio.EditTable.GetInfoButton(this.editTable_LRTBdata_OnGetInfoButton);
			this.editTable_LRTBdata.OnButtonClicked += new MelmeLio.EditTable.ButtonClicked(this.editTable_LRTBdata_OnButtonClicked);
			this.editTable_LRTBdata.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_LRTBdata_onDataChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.label2.Location = new System.Drawing.Point(17, 341);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(91, 15);
			this.label2.TabIndex = 16;
			this.label2.Text = "* Optional input";
			// 
			// FormPH_Distribution_DHW
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(622, 372);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.editTable_LRTBdata);
			this.Name = "FormPH_Distribution_DHW";
			this.Controls.SetChildIndex(this.editTable_LRTBdata, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
