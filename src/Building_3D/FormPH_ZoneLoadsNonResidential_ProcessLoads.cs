/*
 * Shows a zone's process loads in a main table, with a second table for the optional data of the
 * selected load. setData binds the main table to the zone's list and then refreshes the optional
 * table. Selecting a row, or editing a name, refreshes the optional table's caption and contents.
 * The total energy cell has a button that opens an editor for power rating and annual use hours.
 * Closing it writes rating × hours / 1000 into total energy use. While that total is blank, the
 * cell may paint the same product in gray.
 */
using System.Drawing;
using System.Windows.Forms;
using RS_Output;
using MelmeLio;
using BranoRia;
using RS_Forms;

namespace Building_3D
{
	/// <summary>
	/// Work with the Non-Residential ProcessLoads
	/// </summary>
	public class FormPH_ZoneLoadsNonResidential_ProcessLoads : Form_BaseIntDialog
	{
		/// <summary>
		/// Holds the load whose button was clicked, so the parameterless AfterEditedExtern callback
		/// knows which load to update.
		/// </summary>
		private dPH_ProcessLoads dpl_ExternCalc;

		private EditTable editTable_Main;
		private EditTable editTable_OptionalData;
		private System.ComponentModel.IContainer components = null;

		public FormPH_ZoneLoadsNonResidential_ProcessLoads()
		{
			InitializeComponent();
			this.HelpID = 1393;
			this.editTable_Main.setColumnTitle(true, new string[]{"Name", "Quantity", "Total~energy~use", "Include in Site~& Source~Energy Totals", "Increase~source~energy~allowance", "Inside~thermal~envelope", ""  },new UNITid[]{(UNITid)0,(UNITid)5,(UNITid)110, (UNITid)0,(UNITid)0,(UNITid)0 });
		}

		public override void setData(object o)
		{
			d_Zone dz = (d_Zone)o;
			this.set_Data(o, null);

			this.editTable_Main.setData_cBasicArrayList ( dz.PH_Zone.ListZoneProcessLoads, 0, 0);
			set_editTable_OptionalData();
		}

		private void editTable_Main_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
		{
			dPH_ProcessLoads dzl = (dPH_ProcessLoads)oData;
			// Columns 1 to 6 map to the six properties in the order of the column titles; any
			// other column leaves o unchanged.
			if (col == 1) o = dzl.Name;
			else if (col == 2) o = dzl.Quantity;
			else if (col == 3) o = dzl.TotalEnergyUse;
			else if (col == 4) o = dzl.IncludeInSourceEnergyTotal;
			else if (col == 5) o = dzl.IncreaseSourceEnergyAllowance;
			else if (col == 6) o = dzl.InsideThermalEnvelope;
		}

		private void set_editTable_OptionalData()
		{
			dPH_ProcessLoads oData = (dPH_ProcessLoads)this.editTable_Main.ActObject();
			// With no selected row, for example on an empty list, the optional table is hidden
			// instead of showing stale data.
			if (oData == null)
			{
				this.editTable_OptionalData.Visible = false;
				return;
			}
			string sAdditionalData;

			sAdditionalData = BranoRia.SC_D.tr("Additional data");
			// The name is appended only when set, giving "Additional data: Pump" for a load named
			// Pump.
			if (oData.Name.s != "") sAdditionalData += ": " + oData.Name.s;
			this.editTable_OptionalData.Caption = sAdditionalData;

			this.editTable_OptionalData.setData_cBasic_getObjects(oData, (Num_GetObjects)25);
			this.editTable_OptionalData.Visible = true;
		}

		private void editTable_Main_OnChangeObjectSelected(object oData)
		{
			set_editTable_OptionalData();
		}

		private void editTable_Main_onDataChanged(int indexData, object oData, int col)
		{
			// Column 1 is the name, which feeds the optional table's caption.
			if (col == 1) set_editTable_OptionalData();
		}

		private void editTable_Main_OnAfterPaintCell(int indexData, object oData, object o, string stext, bool ReadOnly, bool isNotRowTitle, TableCell tc, Graphics g)
		{
			dPH_ProcessLoads dl = (dPH_ProcessLoads)oData;
			if (o == dl.TotalEnergyUse)
			{
				int ret_Main = SC_ProgData.CheckObjectOptional_Alternative(false,1,new object[] { dl.TotalEnergyUse, dl.PowerRatingOpt, dl.AnnualUseHoursOpt }, null, "", false, new int[1]);
				// The gray hint is drawn only while no total has been entered. For example, 500 ×
				// 2000 / 1000 paints 1000.
				if (ret_Main == 2 && dl.TotalEnergyUse.s == "")
				{
					string stext2 = (dl.PowerRatingOpt.Val * dl.AnnualUseHoursOpt.Val / 1000).ToString("#0.###");
					StringFormat stringFormat = new StringFormat();
					stringFormat.Alignment = StringAlignment.Near;
					stringFormat.LineAlignment = StringAlignment.Center;
					g.DrawString(stext2, SC_EditTable.FontNormal, Brushes.Gray, tc.rect, stringFormat);

					stringFormat.Dispose();
				}
			}
		}

		private void editTable_OptionalData_onDataChanged(int indexData, object oData, int col)
		{
			// Edits in the first two optional rows repaint the main table, so the gray hint is
			// redrawn from the current values.
			if (indexData < 2) this.editTable_Main.Invalidate();
		}

		private void editTable_Main_OnGetInfoButton(int indexData, object oData, int row, int col, object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption)
		{
			// Only the total energy use column gets a button.
			if (col == 3 ) ButtonAction = true;
		}

		private void editTable_Main_OnButtonClicked(int indexData, object oData, int row, int col, object o)
		{
			dpl_ExternCalc = (dPH_ProcessLoads)oData;
			Form_Edit_NameAndData f = new Form_Edit_NameAndData(5,new BranoRia.Procedure_NoParams(AfterEditedExtern), new object[] { dpl_ExternCalc.PowerRatingOpt, dpl_ExternCalc.AnnualUseHoursOpt });
			f.ShowDialog();
		}

		private void AfterEditedExtern()
		{
			// The stored value uses format "#0.##", while the gray hint uses "#0.###". So 333 × 1
			// / 1000 is painted as 0.333 but stored with two decimals.
			dpl_ExternCalc.TotalEnergyUse.setValue_SI(dpl_ExternCalc.PowerRatingOpt.Val * dpl_ExternCalc.AnnualUseHoursOpt.Val/1000, "#0.##");

			// The table is refreshed first, and then the change is reported for this load.
			this.editTable_Main.UpdateData();
			SC_ProgData.Data_Changed(this,dpl_ExternCalc);
		}

		#region Windows Form Designer generated code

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

		private void InitializeComponent()
		{
            this.editTable_Main = new MelmeLio.EditTable();
            this.editTable_OptionalData = new MelmeLio.EditTable();
            this.SuspendLayout();
            // 
            // editTable_Main
            // 
            this.editTable_Main.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_Main.AdjustHeightToCount = false;
            this.editTable_Main.Always_SelectedRow = true;
            this.editTable_Main.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_Main.Button_Copy = true;
            this.editTable_Main.Button_Delete = true;
            this.editTable_Main.Button_Insert = true;
            this.editTable_Main.Button_New = true;
            this.editTable_Main.Caption = "";
            this.editTable_Main.Column_Titles = new string[] {
        "xx",
        "xx",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        " ",
        "",
        "  "};
            this.editTable_Main.Column_Width = new int[] {
        220,
        80,
        90,
        90,
        90,
        75,
        90};
            this.editTable_Main.ComboBox_toolStrip = true;
            this.editTable_Main.Count_Columns = 6;
            this.editTable_Main.Count_Rows = 7;
            this.editTable_Main.FirstColumn_Numbers = false;
            this.editTable_Main.Fit_CountRows_ToHeight = false;
            this.editTable_Main.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Main.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Main.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Main.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Main.Height_Heading = 60;
            this.editTable_Main.Label_toolStrip = true;
            this.editTable_Main.Location = new System.Drawing.Point(6, 6);
            this.editTable_Main.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Main.MaxLength_EditString = 100;
            this.editTable_Main.MoveRow_UpDown = false;
            this.editTable_Main.Name = "editTable_Main";
            this.editTable_Main.Notify_Changes = true;
            this.editTable_Main.ScrollBar_Always = false;
            this.editTable_Main.Size = new System.Drawing.Size(740, 231);
            this.editTable_Main.TabIndex = 4;
            this.editTable_Main.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_Main.Tool_Strip = true;
            this.editTable_Main.Translate_Caption = true;
            this.editTable_Main.Translate_ColumnTitles = true;
            this.editTable_Main.Width_Design = 740;
            this.editTable_Main.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_Main_OnGetInfoCell_Object);
            this.editTable_Main.OnGetInfoButton += new MelmeLio.EditTable.GetInfoButton(this.editTable_Main_OnGetInfoButton);
            this.editTable_Main.OnButtonClicked += new MelmeLio.EditTable.ButtonClicked(this.editTable_Main_OnButtonClicked);
            this.editTable_Main.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_Main_onDataChanged);
            this.editTable_Main.OnChangeObjectSelected += new MelmeLio.EditTable.ChangeObjectSelected(this.editTable_Main_OnChangeObjectSelected);
            this.editTable_Main.OnAfterPaintCell += new MelmeLio.EditTable.AfterPaintCell(this.editTable_Main_OnAfterPaintCell);
            // 
            // editTable_OptionalData
            // 
            this.editTable_OptionalData.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_OptionalData.AdjustHeightToCount = false;
            this.editTable_OptionalData.Always_SelectedRow = false;
            this.editTable_OptionalData.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_OptionalData.Button_Copy = false;
            this.editTable_OptionalData.Button_Delete = false;
            this.editTable_OptionalData.Button_Insert = false;
            this.editTable_OptionalData.Button_New = false;
            this.editTable_OptionalData.Caption = "additional data";
            this.editTable_OptionalData.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable_OptionalData.Column_Width = new int[] {
        100,
        635};
            this.editTable_OptionalData.ComboBox_toolStrip = false;
            this.editTable_OptionalData.Count_Columns = 2;
            this.editTable_OptionalData.Count_Rows = 1;
            this.editTable_OptionalData.FirstColumn_Numbers = false;
            this.editTable_OptionalData.Fit_CountRows_ToHeight = false;
            this.editTable_OptionalData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_OptionalData.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_OptionalData.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_OptionalData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_OptionalData.Height_Heading = 0;
            this.editTable_OptionalData.Label_toolStrip = false;
            this.editTable_OptionalData.Location = new System.Drawing.Point(6, 245);
            this.editTable_OptionalData.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_OptionalData.MaxLength_EditString = 100;
            this.editTable_OptionalData.MoveRow_UpDown = false;
            this.editTable_OptionalData.Name = "editTable_OptionalData";
            this.editTable_OptionalData.Notify_Changes = true;
            this.editTable_OptionalData.ScrollBar_Always = false;
            this.editTable_OptionalData.Size = new System.Drawing.Size(739, 51);
            this.editTable_OptionalData.TabIndex = 5;
            this.editTable_OptionalData.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_OptionalData.Tool_Strip = false;
            this.editTable_OptionalData.Translate_Caption = true;
            this.editTable_OptionalData.Translate_ColumnTitles = true;
            this.editTable_OptionalData.Width_Design = 739;
            this.editTable_OptionalData.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_OptionalData_onDataChanged);
            // 
            // FormPH_ZoneLoadsNonResidential_ProcessLoads
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(750, 379);
            this.Controls.Add(this.editTable_OptionalData);
            this.Controls.Add(this.editTable_Main);
            this.Name = "FormPH_ZoneLoadsNonResidential_ProcessLoads";
            this.Controls.SetChildIndex(this.editTable_Main, 0);
            this.Controls.SetChildIndex(this.editTable_OptionalData, 0);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
