/*
 * Shows a zone's list of auxiliary electricity items in a main edit table, plus a second table
 * with extra fields for the selected item that depend on its application type. setData binds the
 * list, builds the extra table for the current row and links the text box to a value of the
 * variant's first PH building type. Selecting another row, or editing the type column, rebuilds
 * the extra table. Editing the name column only retitles it.
 */
using System;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Forms;
using TallaNia;
using RS_Output;
using System.Data.OleDb;
using JALLELIO;
using EvreNia;

namespace Building_3D
{
	public class FormPH_ZoneLoads_AuxElectricity : RS_Forms.Form_BaseIntDialog //Form
	{
		/// <summary>
		/// Set in setData from building type index 0. Its value feeds linkedTextBox1.
		/// </summary>
		private dBuildingPart_PH bt;
		private EditTable editTable_Main;
		private EditTable editTable_OptionalData;
		private LinkedTextBox linkedTextBox1;
		private Label label1;
		private Label label2;
		private System.ComponentModel.IContainer components = null;

		public FormPH_ZoneLoads_AuxElectricity()
		{
			InitializeComponent();

			HelpID = 1394;
			// Only the Quantity column gets a numeric unit. The other four columns show text,
			// choices or flags.
			editTable_Main.setColumnTitle(
				true, new string[] { "Name", "Type", "Utilization pattern", "Quantity", "Within~thermal~envelope" },
				new UNITid[] { UNITid.dummy, UNITid.dummy, UNITid.dummy, UNITid.number, UNITid.dummy });
		}

		public override void setData(object o) 
		{
			d_Zone zo = (d_Zone)o;

			set_Data(o, null);

			// Must run before linkedTextBox1.setData below, which reads from bt.
			bt = zo.pVar.PH_Variant.getPH_BuildingType(0);
			YourTabSelected();

			editTable_Main.setData_cBasicArrayList(zo.PH_Zone.ListZoneLoadsAuxElectricity);
			// Runs after the list is bound, so ActObject returns the current row, or null when the
			// list is empty.
			set_editTable_OptionalData();
			linkedTextBox1.setData(bt.AdditionalNonRes.MarginalPerformanceRatioDHW);
		}



		/// <summary>
		/// Column numbers start at 1. For type 3 the utilization pattern cell is blank, because
		/// that type has no pattern.
		/// </summary>
		private void editTable_Main_OnGetInfoCell_Object(
			int indexData, object oData, int row, int col, ref object o)
		{
			dPH_AuxElectricity o1 = (dPH_AuxElectricity)oData;
			if (col == 1) o = o1.Name;
			else if (col == 2)
			{
				o = o1.ApplicationType_;
			}
			else if (col == 3)
			{
				if( o1.ApplicationType_.Val == 3) o = "";
				else o = o1.IdentNrUtilisationPattern;
			}
			else if (col == 4) o = o1.Quantity;
			else if (col == 5) o = o1.WithinThermalEnvelope;
		}

		public override void YourTabSelected()
		{
			SC_ProgData.setList_PHUtilisationPattern(SC_ProgData.indexListPH_UtilisationPatternDynamic);
		}

		/// <summary>
		/// ApplicationType_ values 1 to 4 each pick their own rows for the extra table. With no
		/// selected row the table is hidden.
		/// </summary>
		private void set_editTable_OptionalData()
		{
			dPH_AuxElectricity o1 = (dPH_AuxElectricity)editTable_Main.ActObject();

			if (o1 == null) editTable_OptionalData.Visible = false;
			else
			{
				if (o1.ApplicationType_.Val == 1)
				{
					editTable_OptionalData.setData_ArraycBasic_AddFirstColumn(new object[]{
						o1.ChoiceCooking, 
						o1.NumberMealsUtilisationDay},0);
				}
				else if (o1.ApplicationType_.Val == 2)
				{
					editTable_OptionalData.setData_ArraycBasic_AddFirstColumn(new object[]{
						o1.ChoiceConection, 
						o1.NumberMealsUtilisationDay},0);
				}
				else if (o1.ApplicationType_.Val == 3)
				{
					editTable_OptionalData.setData_ArraycBasic_AddFirstColumn(new object[]{
						o1.NormDemand, 
						},0);
				}
				else if (o1.ApplicationType_.Val == 4)
				{
					editTable_OptionalData.setData_ArraycBasic_AddFirstColumn(new object[]{
						o1.NormDemand, 
						o1.UtilisationDaysYear},0);
				}


				editTable_OptionalData.Visible = true;
				// Passing col 1 only refreshes the caption, so this call never loops back into
				// this method.
				editTable_Main_onDataChanged(0, o1, 1);
			}


		}
		
		private void editTable_Main_OnChangeObjectSelected(object oData)
		{
			set_editTable_OptionalData();
		}

		private void editTable_Main_onDataChanged(int indexData, object oData, int col)
		{
			dPH_AuxElectricity o1 = (dPH_AuxElectricity)oData;

			if (col == 1) 
			{
				string c = BranoRia.SC_D.tr("Additional data");
				// For example, a name "Oven" gives the translated "Additional data" followed by ":
				// Oven".
				if(o1.Name.s != "") c += ": " +o1.Name.s;

				editTable_OptionalData.Caption = c;
			}
			else if(col ==2)
			{
				set_editTable_OptionalData();
				// Redraws the main table so column 3 blanks or shows the pattern for the new type.
				editTable_Main.Invalidate();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.editTable_Main = new MelmeLio.EditTable();
            this.editTable_OptionalData = new MelmeLio.EditTable();
            this.linkedTextBox1 = new TallaNia.LinkedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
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
        " ",
        " ",
        "  "};
            this.editTable_Main.Column_Width = new int[] {
        120,
        120,
        120,
        75,
        75,
        90,
        75,
        85,
        75,
        90,
        90};
            this.editTable_Main.ComboBox_toolStrip = true;
            this.editTable_Main.Count_Columns = 5;
            this.editTable_Main.Count_Rows = 7;
            this.editTable_Main.FirstColumn_Numbers = false;
            this.editTable_Main.Fit_CountRows_ToHeight = false;
            this.editTable_Main.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Main.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable_Main.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable_Main.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Main.Height_Heading = 60;
            this.editTable_Main.Label_toolStrip = true;
            this.editTable_Main.Location = new System.Drawing.Point(6, 43);
            this.editTable_Main.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Main.MaxLength_EditString = 100;
            this.editTable_Main.MoveRow_UpDown = false;
            this.editTable_Main.Name = "editTable_Main";
            this.editTable_Main.Notify_Changes = true;
            this.editTable_Main.ScrollBar_Always = false;
            this.editTable_Main.Size = new System.Drawing.Size(605, 231);
            this.editTable_Main.TabIndex = 3;
            this.editTable_Main.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_Main.Tool_Strip = true;
            this.editTable_Main.Translate_Caption = true;
            this.editTable_Main.Translate_ColumnTitles = true;
            this.editTable_Main.Width_Design = 605;
            this.editTable_Main.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_Main_OnGetInfoCell_Object);
            this.editTable_Main.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_Main_onDataChanged);
            this.editTable_Main.OnChangeObjectSelected += new MelmeLio.EditTable.ChangeObjectSelected(this.editTable_Main_OnChangeObjectSelected);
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
            this.editTable_OptionalData.Caption = "Optional data";
            this.editTable_OptionalData.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable_OptionalData.Column_Width = new int[] {
        270,
        140};
            this.editTable_OptionalData.ComboBox_toolStrip = false;
            this.editTable_OptionalData.Count_Columns = 2;
            this.editTable_OptionalData.Count_Rows = 2;
            this.editTable_OptionalData.FirstColumn_Numbers = false;
            this.editTable_OptionalData.Fit_CountRows_ToHeight = false;
            this.editTable_OptionalData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_OptionalData.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable_OptionalData.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable_OptionalData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_OptionalData.Height_Heading = 0;
            this.editTable_OptionalData.Label_toolStrip = false;
            this.editTable_OptionalData.Location = new System.Drawing.Point(6, 281);
            this.editTable_OptionalData.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_OptionalData.MaxLength_EditString = 100;
            this.editTable_OptionalData.MoveRow_UpDown = false;
            this.editTable_OptionalData.Name = "editTable_OptionalData";
            this.editTable_OptionalData.Notify_Changes = true;
            this.editTable_OptionalData.ScrollBar_Always = false;
            this.editTable_OptionalData.Size = new System.Drawing.Size(414, 75);
            this.editTable_OptionalData.TabIndex = 4;
            this.editTable_OptionalData.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_OptionalData.Tool_Strip = false;
            this.editTable_OptionalData.Translate_Caption = true;
            this.editTable_OptionalData.Translate_ColumnTitles = true;
            this.editTable_OptionalData.Width_Design = 414;
            // 
            // linkedTextBox1
            // 
            this.linkedTextBox1.LabelAssociated = this.label1;
            this.linkedTextBox1.Location = new System.Drawing.Point(292, 13);
            this.linkedTextBox1.Name = "linkedTextBox1";
            this.linkedTextBox1.Notify_Changes = true;
            this.linkedTextBox1.Size = new System.Drawing.Size(88, 21);
            this.linkedTextBox1.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Location = new System.Drawing.Point(234, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 15);
            this.label1.TabIndex = 6;
            this.label1.Text = "label1_";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label2.Location = new System.Drawing.Point(384, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 15);
            this.label2.TabIndex = 7;
            this.label2.Text = "(optional)";
            // 
            // FormPH_ZoneLoads_AuxElectricity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(740, 417);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkedTextBox1);
            this.Controls.Add(this.editTable_OptionalData);
            this.Controls.Add(this.editTable_Main);
            this.Name = "FormPH_ZoneLoads_AuxElectricity";
            this.Controls.SetChildIndex(this.editTable_Main, 0);
            this.Controls.SetChildIndex(this.editTable_OptionalData, 0);
            this.Controls.SetChildIndex(this.linkedTextBox1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}
