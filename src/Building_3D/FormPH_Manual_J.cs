/*
 * Shows the cooling-load data of a variant's first building type in an editable dialog. Three
 * input tables (climate and ventilation, internal loads, components) sit beside two result tables
 * and a status label. setData stores the data object in btm and binds the tables to it, then
 * aligns the loads buttons with the calculation flag and calls DoDefault to show the status and
 * repaint the results. Every cell handler reads btm, and while IncludeIntoCalc is off the three
 * input tables are read-only. The result tables build each cell from a fixed index of
 * btm.listResults: 0 to 11 for loads and 12 to 14 for interim values.
 */
using passive;
using RS_Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Building_3D
{
	public class FormPH_Manual_J : Form_BaseIntDialog
    {
		private Universal_TreeNode utn;
		/// <summary>
		/// Must run before any input is handled, because it is the only place btm is assigned and
		/// the checkbox and read-only handlers use btm without a null check.
		/// </summary>
		public override void setData(Object o)
		{
			utn = (Universal_TreeNode)o;
			d_Variant V = utn.pVar;
			set_Data(o, utn.pVar);
			// Only the first building type of the variant supplies the cooling-load data and the
			// case shown here.
			dBuildingPart_PH BP_public = V.PH_Variant.ListBuildingTypePH[0] as dBuildingPart_PH;
			btm = BP_public.ManualJ;
			phpp_case = BP_public.phpp_case;
			// The result handlers read indices 0 to 14, so an empty list is filled with 15 blank
			// strings and those cells show empty until results exist.
			if (btm.listResults.Count < 13)
				for (int i = 0; i < 15; i++)
					btm.listResults.Add("");
			// The checkbox handler reads IncludeIntoCalc.Val rather than the checkbox itself, so
			// this binding is what makes a click change the table state.
			linkedCheckBoxCalc.setData(btm.IncludeIntoCalc);
			editTable_ClimateData.setData_cBasic_getObjects(btm, BranoRia.Num_GetObjects.AllObjects);
			editTableLoads.setData_cBasicArrayList(btm.ListInternalLodas, 0, 0, BranoRia.Num_GetObjects.AllObjects);
			editTable_Components.setData_cBasicArrayList(btm.ctreateListComponent(V), 0, 0, BranoRia.Num_GetObjects.AllObjects);
			// Called directly with null arguments so the loads buttons and read-only state match
			// the stored flag before first display; the handler ignores both arguments.
			linkedCheckBoxCalc_CheckedChanged(null, null);
			// Loads the status text and repaints the result tables for the newly bound data.
			DoDefault(Num_BaseDialogDefault.RestoreFieldChanges);
		}

		public FormPH_Manual_J()
		{
			// The controls must exist before Translate and setColumns act on them, so this call
			// comes first.
			InitializeComponent();
			Translate();
			HelpID = 1467;

			// Each "#" starts a column, followed by its width and title pieces. The widths 30,
			// 240, 95, 95, 95, 175, 95 and 112 repeat the Column_Width array set in
			// InitializeComponent, so a width change needs both places.
			editTable_Components.setColumns("#",30, "Nr.", "#", 240, "Name",
												"#", 95, "Cooling load","~","temperature","~","difference","~",UNITid.F_Vol1,
												"#", 95, "Heat transfer","~","multiplier","~",UNITid.F_Vol1,
												"#", 95, "Shade line","~","miultiplier","~",UNITid.F_Vol1,
												"#", 175, "Orientation",
												"#", 95, "Area","~",UNITid.Area1,
												"#", 112, "U-value","~",UNITid.U1
											);
			
			// The widths 250, 150 and 150 match the designer's Column_Width for this table.
			editTableResults.setColumns					("#", 250, "Name", 
												"#", 150, "Sensible Cooling","~", UNITid.Watt,
												"#", 150, "Latent cooling load", "~", UNITid.Watt
												);
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
			editTable_ClimateData = new MelmeLio.EditTable();
			editTable_Components = new MelmeLio.EditTable();
			editTableLoads = new MelmeLio.EditTable();
			editTableResults = new MelmeLio.EditTable();
			editTableResults2 = new MelmeLio.EditTable();
			linkedCheckBoxCalc = new TallaNia.LinkedCheckBox();
			labelStatus = new Label();
			SuspendLayout();
			// 
			// editTable_ClimateData
			// 
			editTable_ClimateData.AccessibleRole = AccessibleRole.Dialog;
			editTable_ClimateData.AdjustHeightToCount = false;
			editTable_ClimateData.Always_SelectedRow = false;
			editTable_ClimateData.BackColor = SystemColors.Control;
			editTable_ClimateData.Button_Copy = true;
			editTable_ClimateData.Button_Delete = true;
			editTable_ClimateData.Button_Insert = true;
			editTable_ClimateData.Button_New = true;
			editTable_ClimateData.Caption = "Climate / ventilation";
			editTable_ClimateData.Column_Titles = new[] { "Column1", "Column2" };
			editTable_ClimateData.Column_Width = new[] { 285, 95 };
			editTable_ClimateData.ComboBox_toolStrip = true;
			editTable_ClimateData.Count_Columns = 2;
			editTable_ClimateData.Count_Rows = 5;
			editTable_ClimateData.FirstColumn_Numbers = false;
			editTable_ClimateData.Fit_CountRows_ToHeight = false;
			editTable_ClimateData.Font = new Font("Microsoft Sans Serif", 9F);
			editTable_ClimateData.Font_Caption = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			editTable_ClimateData.Font_RowTitle = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			editTable_ClimateData.ForeColor = SystemColors.ControlText;
			editTable_ClimateData.Height_Heading = 0;
			editTable_ClimateData.Label_toolStrip = true;
			editTable_ClimateData.Location = new Point(5, 43);
			editTable_ClimateData.Margin = new Padding(2, 3, 2, 3);
			editTable_ClimateData.MaxLength_EditString = 100;
			editTable_ClimateData.MoveRow_UpDown = false;
			editTable_ClimateData.Name = "editTable_ClimateData";
			editTable_ClimateData.Notify_Changes = true;
			editTable_ClimateData.ScrollBar_Always = false;
			editTable_ClimateData.Size = new Size(384, 147);
			editTable_ClimateData.TabIndex = 29;
			editTable_ClimateData.TextPosition_HeadingCells = new[] { 1 };
			editTable_ClimateData.Tool_Strip = false;
			editTable_ClimateData.Translate_Caption = true;
			editTable_ClimateData.Translate_ColumnTitles = false;
			editTable_ClimateData.Width_Design = 384;
			editTable_ClimateData.OnGetInfoCell_ReadOnly += editTable_ClimateData_OnGetInfoCell_ReadOnly;
			// 
			// editTable_Components
			// 
			editTable_Components.AccessibleRole = AccessibleRole.Dialog;
			editTable_Components.AdjustHeightToCount = true;
			editTable_Components.Always_SelectedRow = false;
			editTable_Components.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			editTable_Components.BackColor = SystemColors.Control;
			editTable_Components.Button_Copy = true;
			editTable_Components.Button_Delete = true;
			editTable_Components.Button_Insert = true;
			editTable_Components.Button_New = true;
			editTable_Components.Caption = "Components";
			editTable_Components.Column_Titles = new[] { "Nr", "Name", "Cooling..", "Heat..", "Shade..", "Orientation", "Area", "U value", " ", "", "", "", "", "", "", " " };
			editTable_Components.Column_Width = new[] { 30, 240, 95, 95, 95, 175, 95, 112 };
			editTable_Components.ComboBox_toolStrip = true;
			editTable_Components.Count_Columns = 8;
			editTable_Components.Count_Rows = 6;
			editTable_Components.FirstColumn_Numbers = true;
			editTable_Components.Fit_CountRows_ToHeight = true;
			editTable_Components.Font = new Font("Microsoft Sans Serif", 9F);
			editTable_Components.Font_Caption = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			editTable_Components.Font_RowTitle = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			editTable_Components.ForeColor = SystemColors.ControlText;
			editTable_Components.Height_Heading = 65;
			editTable_Components.Label_toolStrip = true;
			editTable_Components.Location = new Point(5, 195);
			editTable_Components.Margin = new Padding(2, 3, 2, 1);
			editTable_Components.MaxLength_EditString = 100;
			editTable_Components.MoveRow_UpDown = false;
			editTable_Components.Name = "editTable_Components";
			editTable_Components.Notify_Changes = true;
			editTable_Components.Padding = new Padding(3, 0, 0, 0);
			editTable_Components.ScrollBar_Always = true;
			editTable_Components.Size = new Size(941, 236);
			editTable_Components.TabIndex = 30;
			editTable_Components.TextPosition_HeadingCells = new[] { 1 };
			editTable_Components.Tool_Strip = false;
			editTable_Components.Translate_Caption = true;
			editTable_Components.Translate_ColumnTitles = true;
			editTable_Components.Width_Design = 941;
		    editTable_Components.OnGetInfoCell_ReadOnly += editTable_ClimateData_OnGetInfoCell_ReadOnly;
			// 
			// editTableLoads
			// 
			editTableLoads.AccessibleRole = AccessibleRole.Dialog;
			editTableLoads.AdjustHeightToCount = false;
			editTableLoads.Always_SelectedRow = false;
			editTableLoads.BackColor = SystemColors.Control;
			editTableLoads.Button_Copy = false;
			editTableLoads.Button_Delete = true;
			editTableLoads.Button_Insert = false;
			editTableLoads.Button_New = true;
			editTableLoads.Caption = "Loads";
			editTableLoads.Column_Titles = new[] { "Nr.", "Internal load", "Quantity", " " };
			editTableLoads.Column_Width = new[] { 25, 320, 112, 92 };
			editTableLoads.ComboBox_toolStrip = true;
			editTableLoads.Count_Columns = 3;
			editTableLoads.Count_Rows = 4;
			editTableLoads.FirstColumn_Numbers = true;
			editTableLoads.Fit_CountRows_ToHeight = false;
			editTableLoads.Font = new Font("Microsoft Sans Serif", 9F);
			editTableLoads.Font_Caption = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			editTableLoads.Font_RowTitle = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			editTableLoads.ForeColor = SystemColors.ControlText;
			editTableLoads.Height_Heading = 25;
			editTableLoads.Label_toolStrip = false;
			editTableLoads.Location = new Point(395, 43);
			editTableLoads.Margin = new Padding(2, 3, 2, 3);
			editTableLoads.MaxLength_EditString = 100;
			editTableLoads.MoveRow_UpDown = false;
			editTableLoads.Name = "editTableLoads";
			editTableLoads.Notify_Changes = true;
			editTableLoads.ScrollBar_Always = true;
			editTableLoads.Size = new Size(554, 148);
			editTableLoads.TabIndex = 32;
			editTableLoads.TextPosition_HeadingCells = new[] { 1 };
			editTableLoads.Tool_Strip = true;
			editTableLoads.Translate_Caption = true;
			editTableLoads.Translate_ColumnTitles = true;
			editTableLoads.Width_Design = 554;
			editTableLoads.OnGetInfoCell_ReadOnly += editTable_ClimateData_OnGetInfoCell_ReadOnly;
			// 
			// editTableResults
			// 
			editTableResults.AccessibleRole = AccessibleRole.Dialog;
			editTableResults.AdjustHeightToCount = true;
			editTableResults.Always_SelectedRow = false;
			editTableResults.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			editTableResults.BackColor = SystemColors.Control;
			editTableResults.Button_Copy = true;
			editTableResults.Button_Delete = true;
			editTableResults.Button_Insert = true;
			editTableResults.Button_New = true;
			editTableResults.Caption = "Results";
			editTableResults.Column_Titles = new[] { "Name", "Sensible cooling [W]", "Sensible heating [W]", "", "", "", "", " " };
			editTableResults.Column_Width = new[] { 250, 150, 150 };
			editTableResults.ComboBox_toolStrip = true;
			editTableResults.Count_Columns = 3;
			editTableResults.Count_Rows = 6;
			editTableResults.FirstColumn_Numbers = false;
			editTableResults.Fit_CountRows_ToHeight = true;
			editTableResults.Font = new Font("Microsoft Sans Serif", 9F);
			editTableResults.Font_Caption = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			editTableResults.Font_RowTitle = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			editTableResults.ForeColor = SystemColors.ControlText;
			editTableResults.Height_Heading = 36;
			editTableResults.Label_toolStrip = true;
			editTableResults.Location = new Point(5, 436);
			editTableResults.Margin = new Padding(2, 3, 2, 1);
			editTableResults.MaxLength_EditString = 100;
			editTableResults.MoveRow_UpDown = false;
			editTableResults.Name = "editTableResults";
			editTableResults.Notify_Changes = false;
			editTableResults.Padding = new Padding(3, 0, 0, 0);
			editTableResults.ScrollBar_Always = false;
			editTableResults.Size = new Size(554, 207);
			editTableResults.TabIndex = 33;
			editTableResults.TextPosition_HeadingCells = new[] { 1 };
			editTableResults.Tool_Strip = false;
			editTableResults.Translate_Caption = true;
			editTableResults.Translate_ColumnTitles = false;
			editTableResults.Width_Design = 554;
			editTableResults.OnGetInfoCell_Object += editTableResults_OnGetInfoCell_Object;
			// 
			// editTableResults2
			// 
			editTableResults2.AccessibleRole = AccessibleRole.Dialog;
			editTableResults2.AdjustHeightToCount = false;
			editTableResults2.Always_SelectedRow = false;
			editTableResults2.BackColor = SystemColors.Control;
			editTableResults2.Button_Copy = true;
			editTableResults2.Button_Delete = true;
			editTableResults2.Button_Insert = true;
			editTableResults2.Button_New = true;
			editTableResults2.Caption = " Interim results";
			editTableResults2.Column_Titles = new[] { "Column1", "Column2" };
			editTableResults2.Column_Width = new[] { 283, 90 };
			editTableResults2.ComboBox_toolStrip = true;
			editTableResults2.Count_Columns = 2;
			editTableResults2.Count_Rows = 3;
			editTableResults2.FirstColumn_Numbers = false;
			editTableResults2.Fit_CountRows_ToHeight = false;
			editTableResults2.Font = new Font("Microsoft Sans Serif", 9F);
			editTableResults2.Font_Caption = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			editTableResults2.Font_RowTitle = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			editTableResults2.ForeColor = SystemColors.ControlText;
			editTableResults2.Height_Heading = 0;
			editTableResults2.Label_toolStrip = true;
			editTableResults2.Location = new Point(566, 436);
			editTableResults2.Margin = new Padding(2, 3, 2, 3);
			editTableResults2.MaxLength_EditString = 100;
			editTableResults2.MoveRow_UpDown = false;
			editTableResults2.Name = "editTableResults2";
			editTableResults2.Notify_Changes = false;
			editTableResults2.ScrollBar_Always = false;
			editTableResults2.Size = new Size(377, 99);
			editTableResults2.TabIndex = 34;
			editTableResults2.TextPosition_HeadingCells = new[] { 1 };
			editTableResults2.Tool_Strip = false;
			editTableResults2.Translate_Caption = true;
			editTableResults2.Translate_ColumnTitles = false;
			editTableResults2.Width_Design = 377;
			editTableResults2.OnGetInfoCell_Object += editTableResults2_OnGetInfoCell_Object;
			// 
			// linkedCheckBoxCalc
			// 
			linkedCheckBoxCalc.AutoSize = true;
			linkedCheckBoxCalc.Location = new Point(12, 12);
			linkedCheckBoxCalc.Name = "linkedCheckBoxCalc";
			linkedCheckBoxCalc.Notify_Changes = true;
			linkedCheckBoxCalc.Set_Text = true;
			linkedCheckBoxCalc.Size = new Size(121, 19);
			linkedCheckBoxCalc.TabIndex = 35;
			linkedCheckBoxCalc.Text = "linkedCheckBox1";
			linkedCheckBoxCalc.UseVisualStyleBackColor = true;
			linkedCheckBoxCalc.CheckedChanged += linkedCheckBoxCalc_CheckedChanged;
			// 
			// labelStatus
			// 
			labelStatus.BorderStyle = BorderStyle.Fixed3D;
			labelStatus.Location = new Point(566, 544);
			labelStatus.Name = "labelStatus";
			labelStatus.Size = new Size(375, 99);
			labelStatus.TabIndex = 35;
			labelStatus.Text = "Status: OK";
			// 
			// FormPH_Manual_J
			// 
			AutoScaleDimensions = new SizeF(7F, 15F);
			ClientSize = new Size(966, 663);
			Controls.Add(labelStatus);
			Controls.Add(editTableResults);
			Controls.Add(linkedCheckBoxCalc);
			Controls.Add(editTableResults2);
			Controls.Add(editTableLoads);
			Controls.Add(editTable_Components);
			Controls.Add(editTable_ClimateData);
			Name = "FormPH_Manual_J";
			Controls.SetChildIndex(editTable_ClimateData, 0);
			Controls.SetChildIndex(editTable_Components, 0);
			Controls.SetChildIndex(editTableLoads, 0);
			Controls.SetChildIndex(editTableResults2, 0);
			Controls.SetChildIndex(linkedCheckBoxCalc, 0);
			Controls.SetChildIndex(editTableResults, 0);
			Controls.SetChildIndex(labelStatus, 0);
			ResumeLayout(false);
			PerformLayout();

        }
        
        #endregion

        private MelmeLio.EditTable editTable_ClimateData;
        private MelmeLio.EditTable editTable_Components;
		private MelmeLio.EditTable editTableLoads;
		private MelmeLio.EditTable editTableResults;
		private MelmeLio.EditTable editTableResults2;
		private TallaNia.LinkedCheckBox linkedCheckBoxCalc;
		private passive.c_passive phpp_case = null;
		/// <summary>
		/// Null until setData runs, which is why the result handlers and DoDefault return early on
		/// null.
		/// </summary>
		private dPH_ManualJ btm = null;
		private System.Windows.Forms.Label labelStatus;
		private System.ComponentModel.IContainer components = null;

		private void linkedCheckBoxCalc_CheckedChanged(object sender, EventArgs e)
		{
			// New, delete and the combo box of the loads table follow the calculation flag, so
			// loads cannot be added or removed while it is off.
			editTableLoads.Button_New = btm.IncludeIntoCalc.Val;
			editTableLoads.Button_Delete = btm.IncludeIntoCalc.Val;
			editTableLoads.ComboBox_toolStrip = btm.IncludeIntoCalc.Val;
			// The invalidation makes each table ask the read-only handler again, so cells lock or
			// unlock at once under the new flag.
			editTable_ClimateData.Invalidate();
			editTableLoads.Invalidate();
			editTable_Components.Invalidate();
		}

		/// <summary>
		/// Shared by the climate, components and loads tables: every cell is read-only while the
		/// calculation is switched off.
		/// </summary>
		private void editTable_ClimateData_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, Object o, ref bool ReadOnly)
		{
			ReadOnly = !btm.IncludeIntoCalc.Val;
		}

		/// <summary>
		/// Translates the label and appends the unit symbol unless the unit is UNITid.No.
		/// </summary>
		string name_unit_result(string sn, UNITid ui)
		{
			string S = BranoRia.SC_D.tr(sn);
			if (ui != UNITid.No)
				S += ' ' + BranoRia.SC_D.sUnit(ui, true);
			return S;
		}

		/// <summary>
		/// Row r (1 to 6) shows sensible load listResults[r-1] in column 2 and latent load
		/// listResults[r+5] in column 3; for example row 6 "Total" reads indices 5 and 11.
		/// </summary>
		private void editTableResults_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref Object o)
		{
			// Cells may be painted before setData has bound the data.
			if (btm == null) return;
			if (row == 1)
			{
				if (col == 1)
					o = name_unit_result("Opaque components", UNITid.No);
				else if (col == 2)
					o = btm.listResults[0];
				else
					o = o = btm.listResults[6];
			}
			else if (row == 2)
			{
				if (col == 1)
					o = name_unit_result("Fenestration", UNITid.No);
				else if (col == 2)
					o = btm.listResults[1];
				else
					o = btm.listResults[7];
			}
			else if (row == 3)
			{
				if (col == 1)
					o = name_unit_result("Ventilation", UNITid.No);
				else if (col == 2)
					o = btm.listResults[2];
				else
					o = btm.listResults[8];
			}
			else if (row == 4)
			{
				if (col == 1)
					o = name_unit_result("Internal loads", UNITid.No);
				else if (col == 2)
					o = btm.listResults[3];
				else
					o = btm.listResults[9];
			}
			else if (row == 5)
			{
				if (col == 1)
					o = name_unit_result("Infiltration", UNITid.No);
				else if (col == 2)
					o = btm.listResults[4];
				else
					o = btm.listResults[10];
			}
			else if (row == 6)
			{
				if (col == 1)
					o = name_unit_result("Total", UNITid.No);
				else if (col == 2)
					o = btm.listResults[5];
				else
					o = btm.listResults[11];
			}
		}

		/// <summary>
		/// Interim values occupy indices 12 to 14, one per row, after the twelve load results.
		/// </summary>
		private void editTableResults2_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref Object o)
		{
			// Same guard as the main results table, because cells can be painted before setData.
			if (btm == null) return;
			// Any column other than 1 gets the value, so index 12 is the first row, 13 the second
			// and 14 the third.
			if (row == 1)
			{
				if (col == 1)
					o = name_unit_result("Cooling temperature difference", UNITid.DeltaT);
				else
					o = btm.listResults[12];
			}
			else if (row == 2)
			{
				if (col == 1)
					o = name_unit_result("Average air change rate", UNITid.PerHour);
				else
					o = btm.listResults[13];
			}
			else if (row == 3)
			{
				if (col == 1)
					o = name_unit_result("Altitude building", UNITid.Z1);
				else
					o = btm.listResults[14];
			}
		}

        /// <summary>
        /// Only RestoreFieldChanges is handled here, and other values do nothing in this override.
        /// setData also calls this after binding to fill the status and results.
        /// </summary>
        public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
        {
            if (BaseDialogDefault == Num_BaseDialogDefault.RestoreFieldChanges)
            {
				if (btm == null) return;
				// A failed calculation replaces the status with its error text.
				if (btm.ok)
					labelStatus.Text = BranoRia.SC_D.tr("Status") + ": OK";
				else
					labelStatus.Text = btm.ertext;
				//refresh
				editTableResults.Invalidate();
				// Both result tables are repainted, so their cell handlers read the current
				// listResults again.
				editTableResults2.Invalidate();
			}
        }
    }
}
