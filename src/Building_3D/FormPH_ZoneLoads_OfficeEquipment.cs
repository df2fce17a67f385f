/*
 * Edits a zone's list of office equipment in a main table and shows one extra field for the
 * selected entry in a second table. setData takes a d_Zone, keeps the building part at index 0 of
 * its variant, sets the dynamic utilisation pattern list, binds the main table to the zone's list
 * and then fills the optional table. The main table's cell callback maps columns 1 to 7 to the
 * entry's fields. Selecting a row or changing the type (column 2) rebuilds the optional table, and
 * a name change (column 1) renews its caption.
 */
using System;
using RS_Forms;
using BranoRia;
using MelmeLio;

namespace Building_3D
{
    /// <summary>
    /// Dialog editing a zone's office equipment; which optional field appears depends on the
    /// selected entry's type.
    /// </summary>
    public class FormPH_ZoneLoads_OfficeEquipment : Form_BaseIntDialog
    {
        /// <summary>
        /// Building part at index 0 of the zone's variant, read again on each setData.
        /// </summary>
        dBuildingPart_PH bt;

        private System.ComponentModel.IContainer components = null;
        #region Designer
        private EditTable editTable_Main;
        #endregion

        public FormPH_ZoneLoads_OfficeEquipment()
        {
            InitializeComponent();
            HelpID = 1392;

            // Titles and units pair up by position with columns 1 to 7 of the cell callback; a
            // column added here needs a matching branch in editTable_Main_OnGetInfoCell_Object.
            editTable_Main.setColumnTitle(true, new string[] { "Name", "Type", "Utilization~pattern", "Quantity", "Within~thermal~envelope", "Power~rating", "Power~rating~(saving mode)" },
                new UNITid[] { UNITid.text, UNITid.text, UNITid.text, UNITid.number, UNITid.text_YN, UNITid.W, UNITid.W });

            // Replaces the designer's label text at construction.
            labelOptional.Text = "*-" + SC_D.enText(entext.eOptionalDynamic);
        }

        public override void setData(object o)
        {
            d_Zone pZone = (d_Zone)o;
            base.set_Data(o, null);
            bt = pZone.pVar.PH_Variant.getPH_BuildingType(0);
            // YourTabSelected also runs when the tab is selected; calling it here makes the
            // dynamic pattern list current on each setData.
            YourTabSelected();

            editTable_Main.setData_cBasicArrayList(pZone.PH_Zone.ListZoneLoadsOfficeEquipment, 0, 0);
            // Reads the selected entry from the main table, so it must follow the binding above.
            set_editTable_OptionalData();
        }

        /// <summary>
        /// Column numbers are 1-based and follow the title order set in the constructor.
        /// </summary>
        void editTable_Main_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            // oData is the list entry of the row; the cast expects each entry to be a
            // dPH_OfficeEquipment.
            dPH_OfficeEquipment mt = (dPH_OfficeEquipment)oData;
            if (col == 1) o = mt.Name;
            else if (col == 2) o = mt.ApplicationType_;
            else if (col == 3) 
            {
                // For type values 6 and 7 the pattern cell shows a blank instead; column 7 does
                // the same for the saving-mode rating.
                if (mt.ApplicationType_.Val == 6 || mt.ApplicationType_.Val == 7)
                    o = " ";
                else o = mt.IdentNrUtilisationPattern;
            }
            else if (col == 4) o = mt.Quantity;
            else if (col == 5) o = mt.WithinThermalEnvelope;
            else if (col == 6) o = mt.PowerRating;
            else if (col == 7) 
            {
                if (mt.ApplicationType_.Val == 6 || mt.ApplicationType_.Val == 7)
                    o = " ";
                else o = mt.PowerRatingSavingMode; 
            }
        }

        public override void YourTabSelected()
        {
            SC_ProgData.setList_PHUtilisationPattern(SC_ProgData.indexListPH_UtilisationPatternDynamic);
        }

        void set_editTable_OptionalData()
        {
            // Hidden first so only types 3 and 4 show it; no entry, type 7 and other types leave
            // it hidden.
            labelOptional.Visible = false;

            // With no selected entry ActObject gives null, and the optional table is hidden.
            dPH_OfficeEquipment mt = (dPH_OfficeEquipment)editTable_Main.ActObject();
            if (mt == null)
                editTable_OptionalData.Visible = false;
            else
            {
                // Types 3 and 4 show saving-mode annual hours, type 7 shows annual hours, and any
                // other type hides the table.
                if (mt.ApplicationType_.Val == 3 || mt.ApplicationType_.Val == 4)
                {
                    // A one-row table holding only the saving-mode annual hours; for these two
                    // types the optional label is shown with it.
                    editTable_OptionalData.setData_ArraycBasic_AddFirstColumn(
                        new object[] {
                            mt.UtilisationHoursYearSavingMode }, 
                        0);
                    editTable_OptionalData.Visible = true;
                    labelOptional.Visible = true;
                }
                else if (mt.ApplicationType_.Val == 7)
                {
                    // Type 7 gets the annual hours, but the optional label stays hidden.
                    editTable_OptionalData.setData_ArraycBasic_AddFirstColumn(
                        new object[] {
                            mt.UtilisationHoursYear}, 
                        0);
                    editTable_OptionalData.Visible = true;
                }
                else
                    editTable_OptionalData.Visible = false;

                // Column 1 only refreshes the caption; passing 2 would call this method again
                // without end.
                editTable_Main_onDataChanged(0, mt, 1);
            }
        }

        void editTable_Main_onDataChanged(int indexData, object oData, int col)
        {
            dPH_OfficeEquipment mt = (dPH_OfficeEquipment)oData;
            if (col == 1)
            {
                string s = SC_D.tr("Additional data");
                // An empty name leaves the caption "Additional data"; a name "PC" gives
                // "Additional data: PC".
                if (mt.Name.s != "") s += ": " + mt.Name.s;
                editTable_OptionalData.Caption = s;
            }
            else if (col == 2)
            {
                // Rebuilding the optional table calls back into this method with column 1, so the
                // caption is renewed as well.
                set_editTable_OptionalData();
                // Repaint, because a type change alters what columns 3 and 7 show in the same row.
                editTable_Main.Invalidate();
            }
        }

        void editTable_Main_OnChangeObjectSelected(object oData)
        {
            // A new selection renews both the optional field and, through the column-1 call, its
            // caption.
            set_editTable_OptionalData();
        }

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
            editTable_Main = new MelmeLio.EditTable();
            editTable_OptionalData = new MelmeLio.EditTable();
            labelOptional = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // editTable_Main
            // 
            editTable_Main.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            editTable_Main.AdjustHeightToCount = false;
            editTable_Main.Always_SelectedRow = true;
            editTable_Main.BackColor = System.Drawing.SystemColors.Control;
            editTable_Main.Button_Copy = true;
            editTable_Main.Button_Delete = true;
            editTable_Main.Button_Insert = true;
            editTable_Main.Button_New = true;
            editTable_Main.Caption = "";
            editTable_Main.Column_Titles = new string[] { "xx", "xx", "3", "4", "5", "6", "7", " ", "  " };
            editTable_Main.Column_Width = new int[] { 120, 120, 120, 75, 75, 75, 85, 95, 80, 90, 90 };
            editTable_Main.ComboBox_toolStrip = true;
            editTable_Main.Count_Columns = 7;
            editTable_Main.Count_Rows = 7;
            editTable_Main.FirstColumn_Numbers = false;
            editTable_Main.Fit_CountRows_ToHeight = false;
            editTable_Main.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            editTable_Main.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            editTable_Main.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            editTable_Main.ForeColor = System.Drawing.SystemColors.ControlText;
            editTable_Main.Height_Heading = 60;
            editTable_Main.Label_toolStrip = true;
            editTable_Main.Location = new System.Drawing.Point(6, 6);
            editTable_Main.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            editTable_Main.MaxLength_EditString = 100;
            editTable_Main.MoveRow_UpDown = false;
            editTable_Main.Name = "editTable_Main";
            editTable_Main.Notify_Changes = true;
            editTable_Main.ScrollBar_Always = false;
            editTable_Main.Size = new System.Drawing.Size(770, 231);
            editTable_Main.TabIndex = 2;
            editTable_Main.TextPosition_HeadingCells = new int[] { 1 };
            editTable_Main.Tool_Strip = true;
            editTable_Main.Translate_Caption = true;
            editTable_Main.Translate_ColumnTitles = true;
            editTable_Main.Width_Design = 770;
            editTable_Main.OnGetInfoCell_Object += editTable_Main_OnGetInfoCell_Object;
            editTable_Main.onDataChanged += editTable_Main_onDataChanged;
            editTable_Main.OnChangeObjectSelected += editTable_Main_OnChangeObjectSelected;
            // 
            // editTable_OptionalData
            // 
            editTable_OptionalData.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            editTable_OptionalData.AdjustHeightToCount = false;
            editTable_OptionalData.Always_SelectedRow = false;
            editTable_OptionalData.BackColor = System.Drawing.SystemColors.Control;
            editTable_OptionalData.Button_Copy = false;
            editTable_OptionalData.Button_Delete = false;
            editTable_OptionalData.Button_Insert = false;
            editTable_OptionalData.Button_New = false;
            editTable_OptionalData.Caption = "Optional data";
            editTable_OptionalData.Column_Titles = new string[] { "xx", "xx" };
            editTable_OptionalData.Column_Width = new int[] { 270, 100 };
            editTable_OptionalData.ComboBox_toolStrip = false;
            editTable_OptionalData.Count_Columns = 2;
            editTable_OptionalData.Count_Rows = 2;
            editTable_OptionalData.FirstColumn_Numbers = false;
            editTable_OptionalData.Fit_CountRows_ToHeight = false;
            editTable_OptionalData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            editTable_OptionalData.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            editTable_OptionalData.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            editTable_OptionalData.ForeColor = System.Drawing.SystemColors.ControlText;
            editTable_OptionalData.Height_Heading = 0;
            editTable_OptionalData.Label_toolStrip = false;
            editTable_OptionalData.Location = new System.Drawing.Point(6, 242);
            editTable_OptionalData.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            editTable_OptionalData.MaxLength_EditString = 100;
            editTable_OptionalData.MoveRow_UpDown = false;
            editTable_OptionalData.Name = "editTable_OptionalData";
            editTable_OptionalData.Notify_Changes = true;
            editTable_OptionalData.ScrollBar_Always = false;
            editTable_OptionalData.Size = new System.Drawing.Size(374, 75);
            editTable_OptionalData.TabIndex = 3;
            editTable_OptionalData.TextPosition_HeadingCells = new int[] { 1 };
            editTable_OptionalData.Tool_Strip = false;
            editTable_OptionalData.Translate_Caption = true;
            editTable_OptionalData.Translate_ColumnTitles = true;
            editTable_OptionalData.Width_Design = 374;
            // 
            // labelOptional
            // 
            labelOptional.AutoSize = true;
            labelOptional.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            labelOptional.Location = new System.Drawing.Point(13, 324);
            labelOptional.Name = "labelOptional";
            labelOptional.Size = new System.Drawing.Size(95, 15);
            labelOptional.TabIndex = 4;
            labelOptional.Text = "* - Optional data";
            // 
            // FormPH_ZoneLoads_OfficeEquipment
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            ClientSize = new System.Drawing.Size(1022, 406);
            Controls.Add(labelOptional);
            Controls.Add(editTable_OptionalData);
            Controls.Add(editTable_Main);
            Name = "FormPH_ZoneLoads_OfficeEquipment";
            Controls.SetChildIndex(editTable_Main, 0);
            Controls.SetChildIndex(editTable_OptionalData, 0);
            Controls.SetChildIndex(labelOptional, 0);
            ResumeLayout(false);
            PerformLayout();
        }

        private EditTable editTable_OptionalData;
        private System.Windows.Forms.Label labelOptional;
        #endregion
    }
}
