/*
 * Shows and edits a zone's person loads in three EditTables. The first holds the zone's
 * user-defined occupant number and humidity sources, the second lists the person entries of
 * ListZoneLoadsPersons, and the third holds non-residential values taken from the variant's
 * building type at index 0. setData must run before the main table draws, because it stores bt,
 * which the cell callback reads to decide whether the floor-area cell is filled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

using BranoRia;
using MelmeLio;
using RS_Forms;

namespace Building_3D
{
	/// <summary>
	/// Zusammenfassung für FormPH_ZoneLoads_Persons.
	/// </summary>
	public class FormPH_ZoneLoads_Persons : Form_BaseIntDialog
	{
        /// <summary>
        /// Building type at index 0 of the zone's variant, cast to dBuildingPart_PH in setData; it
        /// stays null until setData has run.
        /// </summary>
        private dBuildingPart_PH bt;

        private EditTable editTable_Main;
        private EditTable editTable_OptionalData;
        private Label label1;
        private Label label2;
        private EditTable editTable_OccupantsMoisture;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		public FormPH_ZoneLoads_Persons()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
            Translate();
            HelpID = 1388;

            // The five titles and unit ids map, in order, to columns 1 to 5 served by
            // editTable_Main_OnGetInfoCell_Object.
            editTable_Main.setColumnTitle(true, new string[] { "Name", "Utilization~pattern", "Activity~of persons", "Occupant~quantity", "Floor area~of utilization~zone" }, 
                new UNITid[] { UNITid.e000_number, UNITid.e000_number, UNITid.e000_number, UNITid.e000_number, UNITid.Area });
		}
        public override void setData(Object o)
        {
            d_Zone dZ = (d_Zone)o;

           
            set_Data(o, null, null, null,true);
            

            editTable_OccupantsMoisture.setData_ArraycBasic_AddFirstColumn(new Object[] {
                dZ.PH_Zone.NumberOccupantsUserDef, 
                dZ.PH_Zone.HumiditySources },1);
            
            // bt is assigned before editTable_Main is filled, since any cell request for column 5
            // passes bt to CanEditAverageOccupancy.
            bt = (dBuildingPart_PH)dZ.pVar.PH_Variant.getPH_BuildingType(0);
            // Called directly so the utilisation-pattern list is selected on setData as well, not
            // only when the tab is entered.
            YourTabSelected();


            editTable_Main.setData_cBasicArrayList(dZ.PH_Zone.ListZoneLoadsPersons,0);

            editTable_OptionalData.setData_ArraycBasic_AddFirstColumn(new Object[] { 
            bt.AdditionalNonRes.EvaporationHeatPerson, 
            bt.AdditionalNonRes.HeatLossFluschingWC,
            bt.AdditionalNonRes.QuantityWCs,
            bt.AdditionalNonRes.IdentNrUtilisationPattern,
            bt.AdditionalNonRes.UseDefaultValuesSchool
            },0);
        }

        /// <summary>
        /// Columns are 1-based here, with column 1 the name and column 5 the floor area; any other
        /// column leaves o unchanged.
        /// </summary>
        private void editTable_Main_OnGetInfoCell_Object(int indexData, Object oData, int row, int col, ref Object o)
        {
            dPH_Persons dPers = (dPH_Persons)oData;

            if (col == 1) o = dPers.Name;
            else if (col == 2) o = dPers.IdentNrUtilisationPattern;
            else if (col == 3) o = dPers.Choice_ActivityOfPersons_;
            else if (col == 4) o = dPers.NumberOfOccupants_;
            else if (col == 5)
            {
                // The floor area shows only when CanEditAverageOccupancy(bt) allows it; otherwise
                // the cell shows an empty string.
                if (dPers.CanEditAverageOccupancy(bt)) o = dPers.FloorAreaOfUtilisationZone_;
                else o = "";
            }
        }

        public override void YourTabSelected()
        {
            SC_ProgData.setList_PHUtilisationPattern(SC_ProgData.indexListPH_UtilisationPatternDynamic);
        }

        private void editTable_Main_onDataChanged(int indexData, object oData, int col)
        {
            // A pattern change in column 2 repaints the whole table, so cells that depend on the
            // row's state, such as the floor-area cell, are drawn again.
            if (col == 2)
                editTable_Main.Invalidate();
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// </summary>
        private void InitializeComponent()
        {
            this.editTable_Main = new MelmeLio.EditTable();
            this.editTable_OptionalData = new MelmeLio.EditTable();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.editTable_OccupantsMoisture = new MelmeLio.EditTable();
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
        "  ",
        "  "};
            this.editTable_Main.Column_Width = new int[] {
        190,
        130,
        170,
        80,
        80,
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
            this.editTable_Main.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Main.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Main.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Main.Height_Heading = 60;
            this.editTable_Main.Label_toolStrip = true;
            this.editTable_Main.Location = new System.Drawing.Point(6, 92);
            this.editTable_Main.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Main.MaxLength_EditString = 100;
            this.editTable_Main.Name = "editTable_Main";
            this.editTable_Main.Notify_Changes = true;
            this.editTable_Main.ScrollBar_Always = false;
            this.editTable_Main.Size = new System.Drawing.Size(744, 231);
            this.editTable_Main.TabIndex = 2;
            this.editTable_Main.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_Main.Tool_Strip = true;
            this.editTable_Main.Translate_Caption = true;
            this.editTable_Main.Translate_ColumnTitles = true;
            this.editTable_Main.Width_Design = 744;
            this.editTable_Main.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_Main_OnGetInfoCell_Object);
            this.editTable_Main.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_Main_onDataChanged);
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
            this.editTable_OptionalData.Caption = "Additional data";
            this.editTable_OptionalData.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable_OptionalData.Column_Width = new int[] {
        260,
        150};
            this.editTable_OptionalData.ComboBox_toolStrip = false;
            this.editTable_OptionalData.Count_Columns = 2;
            this.editTable_OptionalData.Count_Rows = 5;
            this.editTable_OptionalData.FirstColumn_Numbers = false;
            this.editTable_OptionalData.Fit_CountRows_ToHeight = false;
            this.editTable_OptionalData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_OptionalData.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_OptionalData.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_OptionalData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_OptionalData.Height_Heading = 0;
            this.editTable_OptionalData.Label_toolStrip = false;
            this.editTable_OptionalData.Location = new System.Drawing.Point(6, 328);
            this.editTable_OptionalData.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_OptionalData.MaxLength_EditString = 100;
            this.editTable_OptionalData.Name = "editTable_OptionalData";
            this.editTable_OptionalData.Notify_Changes = true;
            this.editTable_OptionalData.ScrollBar_Always = false;
            this.editTable_OptionalData.Size = new System.Drawing.Size(413, 147);
            this.editTable_OptionalData.TabIndex = 3;
            this.editTable_OptionalData.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_OptionalData.Tool_Strip = false;
            this.editTable_OptionalData.Translate_Caption = true;
            this.editTable_OptionalData.Translate_ColumnTitles = true;
            this.editTable_OptionalData.Width_Design = 413;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label1.Location = new System.Drawing.Point(433, 341);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 24);
            this.label1.TabIndex = 4;
            this.label1.Text = "Hint: ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label2.Location = new System.Drawing.Point(502, 344);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(283, 69);
            this.label2.TabIndex = 5;
            this.label2.Text = "Input of occupant quantity and  floor area of utilization zone is alternative. Only one of them should be defined.";
            // 
            // editTable_OccupantsMoisture
            // 
            this.editTable_OccupantsMoisture.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_OccupantsMoisture.AdjustHeightToCount = false;
            this.editTable_OccupantsMoisture.Always_SelectedRow = false;
            this.editTable_OccupantsMoisture.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_OccupantsMoisture.Button_Copy = false;
            this.editTable_OccupantsMoisture.Button_Delete = false;
            this.editTable_OccupantsMoisture.Button_Insert = false;
            this.editTable_OccupantsMoisture.Button_New = false;
            this.editTable_OccupantsMoisture.Caption = "";
            this.editTable_OccupantsMoisture.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable_OccupantsMoisture.Column_Width = new int[] {
        240,
        80};
            this.editTable_OccupantsMoisture.ComboBox_toolStrip = false;
            this.editTable_OccupantsMoisture.Count_Columns = 2;
            this.editTable_OccupantsMoisture.Count_Rows = 3;
            this.editTable_OccupantsMoisture.FirstColumn_Numbers = false;
            this.editTable_OccupantsMoisture.Fit_CountRows_ToHeight = false;
            this.editTable_OccupantsMoisture.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_OccupantsMoisture.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_OccupantsMoisture.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_OccupantsMoisture.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_OccupantsMoisture.Height_Heading = 0;
            this.editTable_OccupantsMoisture.Label_toolStrip = false;
            this.editTable_OccupantsMoisture.Location = new System.Drawing.Point(6, 7);
            this.editTable_OccupantsMoisture.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_OccupantsMoisture.MaxLength_EditString = 100;
            this.editTable_OccupantsMoisture.Name = "editTable_OccupantsMoisture";
            this.editTable_OccupantsMoisture.Notify_Changes = true;
            this.editTable_OccupantsMoisture.ScrollBar_Always = false;
            this.editTable_OccupantsMoisture.Size = new System.Drawing.Size(323, 75);
            this.editTable_OccupantsMoisture.TabIndex = 21;
            this.editTable_OccupantsMoisture.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_OccupantsMoisture.Tool_Strip = false;
            this.editTable_OccupantsMoisture.Translate_Caption = true;
            this.editTable_OccupantsMoisture.Translate_ColumnTitles = false;
            this.editTable_OccupantsMoisture.Width_Design = 323;
            // 
            // FormPH_ZoneLoads_Persons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(887, 564);
            this.Controls.Add(this.editTable_OccupantsMoisture);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.editTable_OptionalData);
            this.Controls.Add(this.editTable_Main);
            this.Name = "FormPH_ZoneLoads_Persons";
            this.Controls.SetChildIndex(this.editTable_Main, 0);
            this.Controls.SetChildIndex(this.editTable_OptionalData, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.editTable_OccupantsMoisture, 0);
            this.ResumeLayout(false);

        }
        #endregion
	}
}
