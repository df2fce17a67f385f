/*
 * Shows a d_3Dobject's basic values in a two-column EditTable inside a dialog. setData stores the
 * object and binds it to the table. The table's callbacks then consult it: the InitialRH cell is
 * read-only whenever CalcOnlyThermal returns true, and editing CalcThermalHygrothermal rebinds the
 * table.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Forms;

namespace Building_3D
{
    public class Form_3Dobject_Specification : Form_BaseIntDialog
    {
        private d_3Dobject d3o;

        private EditTable editTable_BasicValues;

        private IContainer components = null;

        public Form_3Dobject_Specification()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The cast throws if o is not a d_3Dobject; it must run before any table callback, since
        /// both callbacks dereference d3o.
        /// </summary>
        public override void setData(object o)
        {
            d3o = (d_3Dobject)o;
            editTable_BasicValues.setData_cBasic_getObjects((C_Basic)d3o, Num_GetObjects.get3Dobject);
        }

        private void editTable_BasicValues_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            // Reference comparison: only the exact InitialRH object is locked.
            if (oData == d3o.InitialRH)
            {
                ReadOnly = d3o.CalcOnlyThermal();
            }
            else
            {
                ReadOnly = false;
            }
        }

        private void linkedCheckBox_OnlyThermal_CheckedChanged(object sender, EventArgs e)
        {
            ((Control)editTable_BasicValues).Invalidate();
        }

        private void editTable_BasicValues_onDataChanged(int indexData, object oData, int col)
        {
            // Rebinding the same object rebuilds the cells from the changed setting.
            if (oData == d3o.CalcThermalHygrothermal)
            {
                editTable_BasicValues.setData_cBasic_getObjects((C_Basic)d3o, Num_GetObjects.get3Dobject);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            editTable_BasicValues = new EditTable();
            ((Control)this).SuspendLayout();
            ((Control)editTable_BasicValues).AccessibleRole = AccessibleRole.Dialog;
            editTable_BasicValues.AdjustHeightToCount = false;
            editTable_BasicValues.Always_SelectedRow = false;
            ((Control)editTable_BasicValues).BackColor = SystemColors.Control;
            editTable_BasicValues.Button_Copy = false;
            editTable_BasicValues.Button_Delete = false;
            editTable_BasicValues.Button_Insert = false;
            editTable_BasicValues.Button_New = false;
            editTable_BasicValues.Caption = "";
            editTable_BasicValues.Column_Titles = new string[2] { "xx", "xx" };
            editTable_BasicValues.Column_Width = new int[2] { 280, 110 };
            editTable_BasicValues.ComboBox_toolStrip = false;
            editTable_BasicValues.Count_Columns = 2;
            editTable_BasicValues.Count_Rows = 5;
            editTable_BasicValues.FirstColumn_Numbers = false;
            editTable_BasicValues.Fit_CountRows_ToHeight = false;
            ((Control)editTable_BasicValues).Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            editTable_BasicValues.Font_Caption = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            editTable_BasicValues.Font_RowTitle = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)editTable_BasicValues).ForeColor = SystemColors.ControlText;
            editTable_BasicValues.Height_Heading = 0;
            editTable_BasicValues.Label_toolStrip = false;
            ((Control)editTable_BasicValues).Location = new Point(6, 15);
            ((Control)editTable_BasicValues).Margin = new Padding(2, 3, 2, 3);
            editTable_BasicValues.MaxLength_EditString = 100;
            editTable_BasicValues.MoveRow_UpDown = false;
            ((Control)editTable_BasicValues).Name = "editTable_BasicValues";
            editTable_BasicValues.Notify_Changes = false;
            editTable_BasicValues.ScrollBar_Always = false;
            ((Control)editTable_BasicValues).Size = new Size(394, 123);
            ((Control)editTable_BasicValues).TabIndex = 5;
            editTable_BasicValues.TextPosition_HeadingCells = new int[1] { 1 };
            editTable_BasicValues.Tool_Strip = false;
            editTable_BasicValues.Translate_Caption = false;
            editTable_BasicValues.Translate_ColumnTitles = false;
            editTable_BasicValues.Width_Design = 394;
            editTable_BasicValues.OnGetInfoCell_ReadOnly += new EditTable.GetInfoCellReadOnly(editTable_BasicValues_OnGetInfoCell_ReadOnly);
            editTable_BasicValues.onDataChanged += new EditTable.DataChanged(editTable_BasicValues_onDataChanged);
            ((Form)this).AutoScaleDimensions = new SizeF(7f, 15f);
            ((Form)this).ClientSize = new Size(413, 147);
            ((Control)this).Controls.Add((Control)editTable_BasicValues);
            ((Control)this).Name = "Form_3Dobject_Specification";
            ((Control)this).Controls.SetChildIndex((Control)(object)editTable_BasicValues, 0);
            ((Control)this).ResumeLayout(false);
        }
    }
}
