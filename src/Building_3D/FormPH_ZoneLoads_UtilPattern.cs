/*
 * Edits the program-wide list of utilisation patterns and shows details of the selected one. When
 * the selection changes or the tab is shown, set_editTable_OptionalData refills a ten-row detail
 * table for the current pattern. It also sets the caption and headings through
 * editTable_Main_onDataChanged and lists in panel1 the places that use the pattern. setData must
 * run first, because it stores dZ, which that usage lookup receives. Edits to the annual or
 * daytime hours recompute the nighttime hours, which stay read-only.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using BranoRia;
using MelmeLio;
using RS_Forms;

namespace Building_3D
{
	/// <summary>
	/// Zusammenfassung für FormPH_ZoneLoads_UtilPattern.
	/// </summary>
	public class FormPH_ZoneLoads_UtilPattern : Form_BaseIntDialog
	{
        private dBuildingPart_PH bt;
        /// <summary>
        /// Zone passed to setData; GetListOfUsedObjects receives it, so it must be set before
        /// set_editTable_OptionalData runs.
        /// </summary>
        private d_Zone dZ;

        private EditTable editTable_Main;
        private EditTable editTable_OptionalData;
        private Panel panel1;
        private Label label1;
        /// <summary>
        /// Heading above label1; editTable_Main_onDataChanged sets it to the pattern name followed
        /// by an "is used in" line.
        /// </summary>
        private Label labelUsing;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		public FormPH_ZoneLoads_UtilPattern()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
            HelpID = 1389;

            // The eight titles and unit ids map, in order, to columns 1 to 8 in
            // editTable_Main_OnGetInfoCell_Object.
            editTable_Main.setColumnTitle(true, new string[] { "Name", "Begin~utilization", "End~utilization", 
                "Annual~utilization~days", "Illumination~level", "Height of~utilization~level", "Relative~absence", "Part use~factor of~operating period~for lighting" },
                new UNITid[] { UNITid.e000_number, UNITid.Time, UNITid.Time, UNITid.e099_time_per_year, UNITid.IlluminationLevel, UNITid.e000_number, UNITid.e005_number, UNITid.e005_number });
		}
        public override void setData(Object o)
        {
            dZ = (d_Zone)o;

            set_Data(o, null, null, null,true);
            
            bt = (dBuildingPart_PH)dZ.pVar.PH_Variant.getPH_BuildingType(0);

            // The rows come from the program-wide list in SC_ProgData.d rather than from a list
            // held by dZ.
            editTable_Main.setData_cBasicArrayList(SC_ProgData.d.ListUtilisationPattern, 0); 


            // Fills the details for whichever row is current after loading; with no current
            // object, the detail table and panel are hidden.
            set_editTable_OptionalData();
         
        }

        private void editTable_Main_OnGetInfoCell_Object(int indexData, Object oData, int row, int col, ref Object o)
        {
            dPH_UtilisationPattern dUtP = (dPH_UtilisationPattern)oData;
            // Columns are 1-based, from the name in column 1 to the lighting part-use factor in
            // column 8; any other column leaves o unchanged.
            if (col == 1) o = dUtP.Name;
            else if (col == 2) o = dUtP.BeginUtilization_h_;
            else if (col == 3) o = dUtP.EndUtilization_h_;
            else if (col == 4) o = dUtP.AnnualUtilizationDays_day_a_;
            else if (col == 5) o = dUtP.IlluminationLevel_lux_;
            else if (col == 6) o = dUtP.HeightOfUtilizationLevel_1_m_;
            else if (col == 7) o = dUtP.RelativeAbsenteeism_;
            else if (col == 8) o = dUtP.PartUseFactorOfBuildingOperatingPeriodForLighting_;
        }
        public override void YourTabSelected()
        {
            // Rebuilds the detail table, caption and usage list from current data each time the
            // tab is shown.
            set_editTable_OptionalData();
        }
        private void set_editTable_OptionalData()
        {
            dPH_UtilisationPattern dUtP = (dPH_UtilisationPattern)editTable_Main.ActObject();
            // A null ActObject is treated as no selection, and both the detail table and the usage
            // panel are hidden.
            if (dUtP == null)
            {
                editTable_OptionalData.Visible = false;
                panel1.Visible = false;
            }
            else
            {
                // The ten values fill rows 0 to 9 in this order; the change handler relies on rows
                // 4 and 5 (annual and daytime hours), and the read-only callback on row 6
                // (nighttime hours).
                editTable_OptionalData.setData_ArraycBasic_AddFirstColumn(new Object[] { 
                    dUtP.AverageOccupancy_m2_Pers_,
                    dUtP.RoomSetpointTemperature_degreeC_,
                    dUtP.HeatingTemperatureReduction_K_,
                    dUtP.DailyUtilizationHours_h_day_,
                    dUtP.AnnualUtilizationHours_h_a_,
                    dUtP.AnnualUtilizationHoursDaytime_h_a_,
                    dUtP.AnnualUtilizationHoursNighttime_h_a_,
                    dUtP.DailyHeatingOperationHours_h_day_,
                    dUtP.DailyVentilationOperatingHours_h_day_,
                    dUtP.NumberOfMaxTabsPerDay_
                },0);
                editTable_OptionalData.Visible = true;
                // Reuses the name-change handler with col 1 to set the caption and labelUsing for
                // this pattern; the 0 index is not read there.
                editTable_Main_onDataChanged(0, dUtP, 1);

                // label1 is rebuilt from scratch each time, one entry per line, and panel1 is
                // shown only when the lookup finds at least one entry.
                label1.Text = "";
                ArrayList l = new ArrayList();
                String s1, s2;
                // Fills l with the entries describing where dUtP is used for dZ; each entry is
                // then cast to String.
                SC_ProgData.d.GetListOfUsedObjects(dZ, dUtP, l, out s1,out s2);
                if (l.Count > 0)
                {
                    for (int i = 0; i < l.Count; i++)
                        label1.Text += (String)l[i] + "\n";
                    panel1.Visible = true;
                }
                else panel1.Visible = false;
            }
 
        }
        private void editTable_Main_OnChangeObjectSelected(object oData)
        {
            set_editTable_OptionalData();
        }
        private void editTable_Main_onDataChanged(int indexData, object oData, int col)
        {
            // Only a name edit in column 1 rebuilds the texts; edits to other columns leave the
            // caption and heading unchanged.
            if (col == 1)//Name
            {
                labelUsing.Text = SC_D.tr("Pattern");

                String txt = SC_D.enText(entext.e001_UsageProfil);
                dPH_UtilisationPattern dUtP = (dPH_UtilisationPattern)oData;
                // For a pattern named "Office", the caption becomes the usage-profile text plus ":
                // Office"; with an empty name, only the prefix remains.
                if (dUtP.Name.s != "")
                {
                    txt += ": " + dUtP.Name.s;
                    labelUsing.Text += ": " + dUtP.Name.s;
                }
                editTable_OptionalData.Caption = txt;
                labelUsing.Text += "\n" + SC_D.tr("is used in") + ":";

            }
        }
        private void editTable_Main_OnCanDeleteObject(int indexData, object oData, ref bool CanDelete)
        {
            dPH_UtilisationPattern dUtP = (dPH_UtilisationPattern)oData;
            // CanDelete is set from SC_ProgData.CanDeleteObject for this pattern.
            CanDelete = SC_ProgData.CanDeleteObject(dUtP, -1);
        }

        private void editTable_OptionalData_onDataChanged(int indexData, object oData,  int col)
        {
            // After an edit to the annual or daytime hours, the nighttime hours of the selected
            // pattern are recomputed, and the table is repainted so row 6 shows the new value.
            if (indexData == 4 || indexData == 5)
            {
                dPH_UtilisationPattern dUtP = (dPH_UtilisationPattern)editTable_Main.ActObject();
                dUtP.CalcUtilizationHoursNighttime_h_a();
                editTable_OptionalData.Invalidate();
            }
        }

        private void editTable_OptionalData_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            // Row 6 holds the computed nighttime hours and is read-only; this callback marks every
            // other row editable.
            ReadOnly = indexData == 6;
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.labelUsing = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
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
        " "};
            this.editTable_Main.Column_Width = new int[] {
        130,
        70,
        70,
        85,
        85,
        95,
        85,
        100,
        100,
        110,
        90};
            this.editTable_Main.ComboBox_toolStrip = true;
            this.editTable_Main.Count_Columns = 8;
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
            this.editTable_Main.Size = new System.Drawing.Size(825, 231);
            this.editTable_Main.TabIndex = 1;
            this.editTable_Main.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_Main.Tool_Strip = true;
            this.editTable_Main.Translate_Caption = true;
            this.editTable_Main.Translate_ColumnTitles = true;
            this.editTable_Main.Width_Design = 825;
            this.editTable_Main.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_Main_OnGetInfoCell_Object);
            this.editTable_Main.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_Main_onDataChanged);
            this.editTable_Main.OnChangeObjectSelected += new MelmeLio.EditTable.ChangeObjectSelected(this.editTable_Main_OnChangeObjectSelected);
            this.editTable_Main.OnCanDeleteObject += new MelmeLio.EditTable.CanDeleteObject(this.editTable_Main_OnCanDeleteObject);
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
        100};
            this.editTable_OptionalData.ComboBox_toolStrip = false;
            this.editTable_OptionalData.Count_Columns = 2;
            this.editTable_OptionalData.Count_Rows = 10;
            this.editTable_OptionalData.FirstColumn_Numbers = false;
            this.editTable_OptionalData.Fit_CountRows_ToHeight = false;
            this.editTable_OptionalData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_OptionalData.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_OptionalData.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_OptionalData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_OptionalData.Height_Heading = 0;
            this.editTable_OptionalData.Label_toolStrip = false;
            this.editTable_OptionalData.Location = new System.Drawing.Point(6, 243);
            this.editTable_OptionalData.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_OptionalData.MaxLength_EditString = 100;
            this.editTable_OptionalData.MoveRow_UpDown = false;
            this.editTable_OptionalData.Name = "editTable_OptionalData";
            this.editTable_OptionalData.Notify_Changes = true;
            this.editTable_OptionalData.ScrollBar_Always = false;
            this.editTable_OptionalData.Size = new System.Drawing.Size(374, 290);
            this.editTable_OptionalData.TabIndex = 2;
            this.editTable_OptionalData.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_OptionalData.Tool_Strip = false;
            this.editTable_OptionalData.Translate_Caption = true;
            this.editTable_OptionalData.Translate_ColumnTitles = true;
            this.editTable_OptionalData.Width_Design = 374;
            this.editTable_OptionalData.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable_OptionalData_OnGetInfoCell_ReadOnly);
            this.editTable_OptionalData.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_OptionalData_onDataChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.labelUsing);
            this.panel1.Location = new System.Drawing.Point(387, 245);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(467, 314);
            this.panel1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(7, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(456, 268);
            this.label1.TabIndex = 1;
            this.label1.Text = "label1";
            // 
            // labelUsing
            // 
            this.labelUsing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelUsing.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelUsing.Location = new System.Drawing.Point(6, 4);
            this.labelUsing.Name = "labelUsing";
            this.labelUsing.Size = new System.Drawing.Size(454, 36);
            this.labelUsing.TabIndex = 0;
            this.labelUsing.Text = "label1";
            // 
            // FormPH_ZoneLoads_UtilPattern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(866, 568);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.editTable_OptionalData);
            this.Controls.Add(this.editTable_Main);
            this.Name = "FormPH_ZoneLoads_UtilPattern";
            this.Controls.SetChildIndex(this.editTable_Main, 0);
            this.Controls.SetChildIndex(this.editTable_OptionalData, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
	}
}
