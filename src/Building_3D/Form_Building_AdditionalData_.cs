/*
 * Shows a building's height and two facade widths in a three-column edit table. The number of rows
 * depends on whether air flow calculation is enabled. setData must run before the table asks for
 * cells, because every cell callback reads the stored building through cvd.
 */
using System.Windows.Forms;

using RS_Forms;
using BranoRia;
using MelmeLio;

namespace Building_3D
{
    public class Form_Building_AdditionalData_ : Form_BaseIntDialog
    {
        private System.ComponentModel.IContainer components = null;
        private d_Building Building;
        private EditTable editTableGeometry;


        public Form_Building_AdditionalData_()
        {
            InitializeComponent();

            HelpID = 17;
        }

        public override void setData(object o)
        {
            Building = (d_Building)o;
            base.set_Data(o, null);

            // With air flow calculation off, only row 1 (the building height) is shown.
            if (Building.BuildingNumerics.AirFlowCalculation.Val)
                editTableGeometry.Count_Rows = 3;
            else  editTableGeometry.Count_Rows = 1;
        }

        /// <summary>
        /// Rows are numbered from 1; a row outside 1 to 3 yields null.
        /// </summary>
        VariantData_NV cvd(int row)
        {
            VariantData_NV v = null;
            if (row == 1)
                v = Building.BuildingHeight;
            else if (row == 2)
                v = Building.FacadeWidth_WestEast;
            else if (row == 3)
                v = Building.FacadeWidth_NorthSouth;
            return v;
        }

        private void editTableGeometry_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            VariantData_NV v = cvd( row);
            if (col == 1)
                o = SC_D.Name_Unit(v);
            else
            {
                if (col == 2) o = v.CI;
                else if (col == 3) o = v;
            }
        }

        private void editTableGeometry_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            // While a calculation is running, every cell is locked.
            if (SC_ProgData.isWUFIplusCalculating) ReadOnly = true;
            else
            {
                VariantData_NV v = cvd(row);
                // Column 1 is never editable; column 3 is editable only when the setting way in
                // column 2 has the value 6.
                ReadOnly = col == 1 || (col == 3 && v.CI.Val != 6);
            }
        }

        private void editTableGeometry_onDataChanged(int indexData, object oData, int col)
        {
            // Changing the setting way can change whether column 3 is read-only, so the table is
            // redrawn.
            if (col == 2)
                editTableGeometry.Invalidate();
        }

        #region Vom Windows Form-Designer generierter Code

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
            this.editTableGeometry = new MelmeLio.EditTable();
            this.SuspendLayout();
            // 
            // editTableGeometry
            // 
            this.editTableGeometry.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTableGeometry.AdjustHeightToCount = false;
            this.editTableGeometry.Always_SelectedRow = false;
            this.editTableGeometry.BackColor = System.Drawing.SystemColors.Control;
            this.editTableGeometry.Button_Copy = false;
            this.editTableGeometry.Button_Delete = false;
            this.editTableGeometry.Button_Insert = false;
            this.editTableGeometry.Button_New = false;
            this.editTableGeometry.Caption = "Geometry";
            this.editTableGeometry.Column_Titles = new string[] {
        "Specification",
        "Setting way",
        "Value"};
            this.editTableGeometry.Column_Width = new int[] {
        220,
        250,
        90};
            this.editTableGeometry.ComboBox_toolStrip = false;
            this.editTableGeometry.Count_Columns = 3;
            this.editTableGeometry.Count_Rows = 3;
            this.editTableGeometry.FirstColumn_Numbers = false;
            this.editTableGeometry.Fit_CountRows_ToHeight = false;
            this.editTableGeometry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableGeometry.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTableGeometry.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTableGeometry.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTableGeometry.Height_Heading = 33;
            this.editTableGeometry.Label_toolStrip = false;
            this.editTableGeometry.Location = new System.Drawing.Point(9, 14);
            this.editTableGeometry.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTableGeometry.MaxLength_EditString = 100;
            this.editTableGeometry.Name = "editTableGeometry";
            this.editTableGeometry.Notify_Changes = true;
            this.editTableGeometry.ScrollBar_Always = false;
            this.editTableGeometry.Size = new System.Drawing.Size(570, 144);
            this.editTableGeometry.TabIndex = 14;
            this.editTableGeometry.TextPosition_HeadingCells = new int[] {
        1};
            this.editTableGeometry.Tool_Strip = false;
            this.editTableGeometry.Translate_Caption = true;
            this.editTableGeometry.Translate_ColumnTitles = true;
            this.editTableGeometry.Width_Design = 570;
            this.editTableGeometry.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTableGeometry_OnGetInfoCell_Object);
            this.editTableGeometry.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTableGeometry_OnGetInfoCell_ReadOnly);
            this.editTableGeometry.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTableGeometry_onDataChanged);
            // 
            // Form_Building_AdditionalData_
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(601, 181);
            this.Controls.Add(this.editTableGeometry);
            this.Name = "Form_Building_AdditionalData_";
            this.Controls.SetChildIndex(this.editTableGeometry, 0);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
