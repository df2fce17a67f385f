/*
 * Binds a building's air flow settings to a dialog and lets the user run an air flow
 * precalculation. setData stores the building and its air flow object, fills the zone list, binds
 * the selection box, leakage table and overwrite option, and then calls setAccordingSelection.
 * Each change of the selection box calls setAccordingSelection again, which rebinds the
 * pressurization table and shows or hides the panel. The terrain table is not bound to an array.
 * Its cells are produced on demand by a handler that reads the building's terrain selection and
 * user-defined fields.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using BranoRia;
using TallaNia;
using SC = Building_3D.SC_ProgData;

namespace Building_3D
{
    public class Form_AirFlowSettings : RS_Forms.Form_BaseIntDialog
    {
        /// <summary>
        /// bg and baf are only assigned in setData, and every handler dereferences them, so setData
        /// has to run before any event fires.
        /// </summary>
        d_Building bg;
        d_BuildingAirFlow baf;
        LinkedComboBox linkedComboBoxSelection;
        MelmeLio.EditTable editTable1;
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        MelmeLio.EditTable editTable2;
        private Button button1;
        LinkedCheckBox linkedCheckBoxOverwriteExistingParams;
        Panel panel1;
        MelmeLio.EditTable editTable_Terrain;

        public Form_AirFlowSettings()
        {
            InitializeComponent();
            Translate();
            HelpID = 10;
        }

        public override void setData(object o)
        {
            // The cast throws InvalidCastException if the object passed in is not a d_Building.
            bg = (d_Building)o;
            baf = bg.BuildingAirFlow;
            base.set_Data(o, null);

            // This runs before any table is filled because the tables read lists that depend on
            // the building.
            SC.setList_ZoneAttachement(bg);

            linkedComboBoxSelection.setData(baf.AFsettings);

            // The leakage table is bound only once, here, while the pressurization table is
            // rebound on every selection change.
            editTable2.setData_ArraycBasic_AddFirstColumn(baf.getObjectsArray(Num_GetObjects.Terrain), 1);

            linkedCheckBoxOverwriteExistingParams.setData(baf.OverwriteExistingParams);

            setAccordingSelection();
        }

        private void setAccordingSelection()
        {
            // Selection value 1 hides the whole panel, including the pressurization table, leakage
            // table, overwrite option and assign button.
            bool vis = (baf.AFsettings.Val != 1);

            if (vis)
            { 
                // The pressurization table is only filled while the panel is visible, so mode 1
                // never binds it.
                editTable1.setData_ArraycBasic_AddFirstColumn(baf.getObjectsArray(Num_GetObjects.Blower_Door), 1);
            }

            panel1.Visible = vis;
        }
        private void linkedComboBoxSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            setAccordingSelection();
        }

        /// <summary>
        /// Holds the result of the most recent precalculation. It is false until the button has
        /// been pressed.
        /// </summary>
        bool coOKcalc = false;

        private void button1_Click(object sender, EventArgs e)
        {
            // The flag is written by the precalculation, and a message appears only when it
            // reports success.
            bg.pVar.PressurizationTest_AirFlowPrecalculation(false, out coOKcalc);
            if (coOKcalc)
            {
                SC_D.ShowMessage("Air flow successfuly precalculated.", entext.Air_flow_precalculated, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);  
            }
        }

        /// <summary>
        /// Rows are 1-based and columns 1 and 2 are label and value. Row 1 is the terrain
        /// selection, row 2 the boundary layer thickness and row 3 the wind profile exponent. For
        /// example, a looked-up thickness of 12.34 in row 2 appears as "12.3" after any unit
        /// conversion.
        /// </summary>
        private void editTable_Terrain_OnGetInfoCell_Object_1(int indexData, object oData, int row, int col, ref object o)
        {           
            if (row == 1)
            {
                if (col == 1) o = bg.Selection_BoundaryLayerThicknessExponent.Name_();
                else o = bg.Selection_BoundaryLayerThicknessExponent;
            }
            else
            {
                // The thickness field is the default, so every row other than 1 and 3, which is
                // row 2 of this three-row table, reads it.
                String_NV varUserDef = bg.WindBoundaryLayerThicknessUserDef;

                if (row == 3)
                {
                    varUserDef = bg.ExponentWindprofileUserDef;
                }

                // The label column combines the field's name and unit.
                if (col == 1) o = varUserDef.Name_Unit(); 
                else
                {
                    // Only selection value 5 shows the user-defined field itself, which the table
                    // can edit; every other selection shows a read-only string looked up from the
                    // terrain list.
                    if (bg.Selection_BoundaryLayerThicknessExponent.Val == 5) o = varUserDef;
                    else
                    {
                        // The list lookup uses the selection value and the table row, so row 2 and
                        // row 3 each read their own column for the chosen terrain.
                        double v = (double)SC_D.getListDatafromNr_Object(SC.indexList_BoundaryLayerThicknessExponent, bg.Selection_BoundaryLayerThicknessExponent.Val, row);

                        if (row == 2) o = SC_D.ConvertToIPifNecessary(v, UNITid.Length).ToString("0#.#");
                        else o = v.ToString();
                    }
                }
            }

            
        }

        private void editTable_Terrain_onDataChanged(int indexData, object oData, int col)
        {
            // A change in the first row's value column switches the selection, so the table is
            // repainted to show the looked-up values of rows 2 and 3.
            if ((indexData == 0)&&(col==2)) this.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer added components to it, hence the check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1 groups the two data tables, the overwrite option and the button so that
        /// setAccordingSelection can hide them together. The terrain table's three rows match the
        /// rows that its cell handler answers.
        /// </summary>
        private void InitializeComponent()
        {
            linkedComboBoxSelection = new TallaNia.LinkedComboBox();
            label1 = new Label();
            editTable1 = new MelmeLio.EditTable();
            editTable2 = new MelmeLio.EditTable();
            button1 = new Button();
            linkedCheckBoxOverwriteExistingParams = new TallaNia.LinkedCheckBox();
            panel1 = new Panel();
            editTable_Terrain = new MelmeLio.EditTable();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // linkedComboBoxSelection
            // 
            linkedComboBoxSelection.DropDownStyle = ComboBoxStyle.DropDownList;
            linkedComboBoxSelection.FormattingEnabled = true;
            linkedComboBoxSelection.Items_Dynamical = true;
            linkedComboBoxSelection.LabelAssociated = label1;
            linkedComboBoxSelection.Location = new System.Drawing.Point(148, 6);
            linkedComboBoxSelection.Name = "linkedComboBoxSelection";
            linkedComboBoxSelection.Notify_Changes = true;
            linkedComboBoxSelection.Size = new System.Drawing.Size(389, 23);
            linkedComboBoxSelection.TabIndex = 1;
            linkedComboBoxSelection.SelectedIndexChanged += linkedComboBoxSelection_SelectedIndexChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(89, 10);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(54, 15);
            label1.TabIndex = 4;
            label1.Text = "label1_x";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // editTable1
            // 
            editTable1.AccessibleRole = AccessibleRole.Dialog;
            editTable1.AdjustHeightToCount = false;
            editTable1.Always_SelectedRow = false;
            editTable1.BackColor = System.Drawing.SystemColors.Control;
            editTable1.Button_Copy = false;
            editTable1.Button_Delete = false;
            editTable1.Button_Insert = false;
            editTable1.Button_New = false;
            editTable1.Caption = "Air flow data";
            editTable1.Column_Titles = new string[]    {"Column1", "Column2"};
            editTable1.Column_Width = new int[]    {280, 240};
            editTable1.ComboBox_toolStrip = false;
            editTable1.Count_Columns = 2;
            editTable1.Count_Rows = 4;
            editTable1.FirstColumn_Numbers = false;
            editTable1.Fit_CountRows_ToHeight = false;
            editTable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            editTable1.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            editTable1.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            editTable1.ForeColor = System.Drawing.SystemColors.ControlText;
            editTable1.Height_Heading = 0;
            editTable1.Label_toolStrip = false;
            editTable1.Location = new System.Drawing.Point(6, -2);
            editTable1.Margin = new Padding(2, 3, 2, 3);
            editTable1.MaxLength_EditString = 100;
            editTable1.MoveRow_UpDown = false;
            editTable1.Name = "editTable1";
            editTable1.Notify_Changes = true;
            editTable1.ScrollBar_Always = false;
            editTable1.Size = new System.Drawing.Size(524, 123);
            editTable1.TabIndex = 2;
            editTable1.TextPosition_HeadingCells = new int[]    {1};
            editTable1.Tool_Strip = false;
            editTable1.Translate_Caption = true;
            editTable1.Translate_ColumnTitles = false;
            editTable1.Width_Design = 524;
            // 
            // editTable2
            // 
            editTable2.AccessibleRole = AccessibleRole.Dialog;
            editTable2.AdjustHeightToCount = false;
            editTable2.Always_SelectedRow = false;
            editTable2.BackColor = System.Drawing.SystemColors.Control;
            editTable2.Button_Copy = false;
            editTable2.Button_Delete = false;
            editTable2.Button_Insert = false;
            editTable2.Button_New = false;
            editTable2.Caption = "Air leakage distribution ";
            editTable2.Column_Titles = new string[]    {"Column1", "Column2"};
            editTable2.Column_Width = new int[]    {280, 240};
            editTable2.ComboBox_toolStrip = false;
            editTable2.Count_Columns = 2;
            editTable2.Count_Rows = 4;
            editTable2.FirstColumn_Numbers = false;
            editTable2.Fit_CountRows_ToHeight = false;
            editTable2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            editTable2.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            editTable2.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            editTable2.ForeColor = System.Drawing.SystemColors.ControlText;
            editTable2.Height_Heading = 0;
            editTable2.Label_toolStrip = false;
            editTable2.Location = new System.Drawing.Point(5, 122);
            editTable2.Margin = new Padding(2, 3, 2, 3);
            editTable2.MaxLength_EditString = 100;
            editTable2.MoveRow_UpDown = false;
            editTable2.Name = "editTable2";
            editTable2.Notify_Changes = true;
            editTable2.ScrollBar_Always = false;
            editTable2.Size = new System.Drawing.Size(524, 123);
            editTable2.TabIndex = 3;
            editTable2.TextPosition_HeadingCells = new int[]    {1};
            editTable2.Tool_Strip = false;
            editTable2.Translate_Caption = true;
            editTable2.Translate_ColumnTitles = false;
            editTable2.Width_Design = 524;
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(339, 250);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(188, 47);
            button1.TabIndex = 5;
            button1.Text = "Assign flow parameters to components";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // linkedCheckBoxOverwriteExistingParams
            // 
            linkedCheckBoxOverwriteExistingParams.AutoSize = true;
            linkedCheckBoxOverwriteExistingParams.Location = new System.Drawing.Point(12, 261);
            linkedCheckBoxOverwriteExistingParams.Name = "linkedCheckBoxOverwriteExistingParams";
            linkedCheckBoxOverwriteExistingParams.Notify_Changes = false;
            linkedCheckBoxOverwriteExistingParams.Set_Text = true;
            linkedCheckBoxOverwriteExistingParams.Size = new System.Drawing.Size(272, 19);
            linkedCheckBoxOverwriteExistingParams.TabIndex = 6;
            linkedCheckBoxOverwriteExistingParams.Text = "Overwrite existing parameters in components";
            linkedCheckBoxOverwriteExistingParams.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.Controls.Add(linkedCheckBoxOverwriteExistingParams);
            panel1.Controls.Add(editTable1);
            panel1.Controls.Add(button1);
            panel1.Controls.Add(editTable2);
            panel1.Location = new System.Drawing.Point(9, 132);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(540, 312);
            panel1.TabIndex = 7;
            // 
            // editTable_Terrain
            // 
            editTable_Terrain.AccessibleRole = AccessibleRole.Dialog;
            editTable_Terrain.AdjustHeightToCount = false;
            editTable_Terrain.Always_SelectedRow = false;
            editTable_Terrain.BackColor = System.Drawing.SystemColors.Control;
            editTable_Terrain.Button_Copy = false;
            editTable_Terrain.Button_Delete = false;
            editTable_Terrain.Button_Insert = false;
            editTable_Terrain.Button_New = false;
            editTable_Terrain.Caption = "Terrain";
            editTable_Terrain.Column_Titles = new string[]    {"Column1", "Column2"};
            editTable_Terrain.Column_Width = new int[]    {280, 240};
            editTable_Terrain.ComboBox_toolStrip = false;
            editTable_Terrain.Count_Columns = 2;
            editTable_Terrain.Count_Rows = 3;
            editTable_Terrain.FirstColumn_Numbers = false;
            editTable_Terrain.Fit_CountRows_ToHeight = false;
            editTable_Terrain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            editTable_Terrain.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            editTable_Terrain.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            editTable_Terrain.ForeColor = System.Drawing.SystemColors.ControlText;
            editTable_Terrain.Height_Heading = 0;
            editTable_Terrain.Label_toolStrip = false;
            editTable_Terrain.Location = new System.Drawing.Point(15, 31);
            editTable_Terrain.Margin = new Padding(2, 3, 2, 3);
            editTable_Terrain.MaxLength_EditString = 100;
            editTable_Terrain.MoveRow_UpDown = false;
            editTable_Terrain.Name = "editTable_Terrain";
            editTable_Terrain.Notify_Changes = true;
            editTable_Terrain.ScrollBar_Always = false;
            editTable_Terrain.Size = new System.Drawing.Size(524, 99);
            editTable_Terrain.TabIndex = 8;
            editTable_Terrain.TextPosition_HeadingCells = new int[]    {1};
            editTable_Terrain.Tool_Strip = false;
            editTable_Terrain.Translate_Caption = true;
            editTable_Terrain.Translate_ColumnTitles = true;
            editTable_Terrain.Width_Design = 524;
            editTable_Terrain.OnGetInfoCell_Object += editTable_Terrain_OnGetInfoCell_Object_1;
            editTable_Terrain.onDataChanged += editTable_Terrain_onDataChanged;
            // 
            // Form_AirFlowSettings
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            ClientSize = new System.Drawing.Size(557, 449);
            Controls.Add(editTable_Terrain);
            Controls.Add(label1);
            Controls.Add(linkedComboBoxSelection);
            Controls.Add(panel1);
            Name = "Form_AirFlowSettings";
            Controls.SetChildIndex(panel1, 0);
            Controls.SetChildIndex(linkedComboBoxSelection, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(editTable_Terrain, 0);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
