/*
 * Edits a window type's frame data in a dialog with two tables: basic values on top and, below, a
 * grid of parameters for each side (left, right, top, bottom). Both tables work on the window type
 * object passed to the constructor. Every data change in either table reruns the detailed U-value
 * calculation when the detailed mode or the passive-house scope is on. After the grid paints, each
 * empty side cell shows the nearest defined value to its left in gray.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using RS_Forms;
using BranoRia;
using MelmeLio;

namespace Building_3D
{
    public class Form_editWindowFrameDetailed : Form_BaseIntDialog
    {
        /// <summary>
        /// Text layout for the gray inherited values; the form owns it and disposes it when it
        /// closes.
        /// </summary>
        StringFormat sFormat = new StringFormat();


        #region  Private Variables

        private IContainer components = null;
        /// <summary>
        /// The window type under edit; the handlers read cell values from it and recalculate it in
        /// place.
        /// </summary>
        private d_WindowType dWT;

        private Label labelInfo;
        private EditTable editTable_LRTBdata;
        private EditTable editTableBasicData;

        #endregion


        public
        Form_editWindowFrameDetailed(d_WindowType dWT)
        {
            InitializeComponent();
            Translate();
            this.HelpID = (int)ENUM_HelpID.Window_Frame_Detailed;

            // Format for strings with columns
            sFormat.Alignment = StringAlignment.Near;
            sFormat.LineAlignment = StringAlignment.Center;

            // data
            this.dWT = dWT;
            // Recalculates before the basic table is filled, so it opens with current values.
            CalculateUdetailed();
            editTableBasicData.setData_cBasic_getObjects ((C_Basic)dWT, Num_GetObjects.getWindowTypeData);
        }

        private
        void CalculateUdetailed()
        {
            // The same condition as the read-only rules, so locked fields are exactly the ones
            // this recalculation overwrites.
            if (dWT.UdetailedCalc.Val || SC_ProgData.Scope_PassiveHouse())
            {
                dWT.CalcUvalueDetailed(null, 0, null, null, null, null, null);
                // The basic table shows the recalculated values, so it is repainted.
                editTableBasicData.Invalidate();
            }
        }

        #region Windows Form Designer generated code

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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            editTable_LRTBdata = new EditTable();
            labelInfo = new Label();
            editTableBasicData = new EditTable();
            SuspendLayout();
            // 
            // editTable_LRTBdata
            // 
            editTable_LRTBdata.AccessibleRole = AccessibleRole.Dialog;
            editTable_LRTBdata.AdjustHeightToCount = false;
            editTable_LRTBdata.Always_SelectedRow = false;
            editTable_LRTBdata.BackColor = SystemColors.ButtonFace;
            editTable_LRTBdata.Button_Copy = false;
            editTable_LRTBdata.Button_Delete = false;
            editTable_LRTBdata.Button_Insert = false;
            editTable_LRTBdata.Button_New = false;
            editTable_LRTBdata.Caption = "Frame parameters";
            editTable_LRTBdata.Column_Titles = new string[] {
        "Specification",
        "Left",
        "Right",
        "Top",
        "Bottom"};
            editTable_LRTBdata.Column_Width = new int[] {
        220,
        60,
        60,
        60,
        60};
            editTable_LRTBdata.ComboBox_toolStrip = false;
            editTable_LRTBdata.Count_Columns = 5;
            editTable_LRTBdata.Count_Rows = 4;
            editTable_LRTBdata.FirstColumn_Numbers = false;
            editTable_LRTBdata.Fit_CountRows_ToHeight = false;
            editTable_LRTBdata.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            editTable_LRTBdata.Font_Caption = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            editTable_LRTBdata.Font_RowTitle = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            editTable_LRTBdata.ForeColor = SystemColors.ControlText;
            editTable_LRTBdata.Height_Heading = 28;
            editTable_LRTBdata.Label_toolStrip = false;
            editTable_LRTBdata.Location = new Point(7, 130);
            editTable_LRTBdata.Margin = new Padding(2, 3, 2, 3);
            editTable_LRTBdata.MaxLength_EditString = 100;
            editTable_LRTBdata.MoveRow_UpDown = false;
            editTable_LRTBdata.Name = "editTable_LRTBdata";
            editTable_LRTBdata.Notify_Changes = false;
            editTable_LRTBdata.ScrollBar_Always = false;
            editTable_LRTBdata.Size = new Size(464, 151);
            editTable_LRTBdata.TabIndex = 6;
            editTable_LRTBdata.TextPosition_HeadingCells = new int[] {
        1};
            editTable_LRTBdata.Tool_Strip = false;
            editTable_LRTBdata.Translate_Caption = true;
            editTable_LRTBdata.Translate_ColumnTitles = true;
            editTable_LRTBdata.Width_Design = 464;
            editTable_LRTBdata.OnGetInfoCell_Object += new EditTable.GetInfoCell(editTable_LRTBdata_OnGetInfoCell_Object);
            editTable_LRTBdata.onDataChanged += new EditTable.DataChanged(editTable_LRTBdata_onDataChanged);
            editTable_LRTBdata.OnAfterPaint += new EditTable.AfterPaint(editTable_LRTBdata_OnAfterPaint);
            // 
            // labelInfo
            // 
            labelInfo.ForeColor = SystemColors.HotTrack;
            labelInfo.Location = new Point(9, 293);
            labelInfo.Name = "labelInfo";
            labelInfo.Size = new Size(459, 38);
            labelInfo.TabIndex = 9;
            labelInfo.Text = "Shown Uw/Frame factor are related to standard window geometry. It will be calcula" +
    "ted with component dimensions.";
            // 
            // editTableBasicData
            // 
            editTableBasicData.AccessibleRole = AccessibleRole.Dialog;
            editTableBasicData.AdjustHeightToCount = false;
            editTableBasicData.Always_SelectedRow = false;
            editTableBasicData.BackColor = SystemColors.ButtonFace;
            editTableBasicData.Button_Copy = false;
            editTableBasicData.Button_Delete = false;
            editTableBasicData.Button_Insert = false;
            editTableBasicData.Button_New = false;
            editTableBasicData.Caption = "";
            editTableBasicData.Column_Titles = new string[] {
        "xx",
        "xx"};
            editTableBasicData.Column_Width = new int[] {
        370,
        90};
            editTableBasicData.ComboBox_toolStrip = false;
            editTableBasicData.Count_Columns = 2;
            editTableBasicData.Count_Rows = 5;
            editTableBasicData.FirstColumn_Numbers = false;
            editTableBasicData.Fit_CountRows_ToHeight = false;
            editTableBasicData.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            editTableBasicData.Font_Caption = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            editTableBasicData.Font_RowTitle = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            editTableBasicData.ForeColor = SystemColors.ControlText;
            editTableBasicData.Height_Heading = 0;
            editTableBasicData.Label_toolStrip = false;
            editTableBasicData.Location = new Point(7, 4);
            editTableBasicData.Margin = new Padding(2, 3, 2, 3);
            editTableBasicData.MaxLength_EditString = 100;
            editTableBasicData.MoveRow_UpDown = false;
            editTableBasicData.Name = "editTableBasicData";
            editTableBasicData.Notify_Changes = false;
            editTableBasicData.ScrollBar_Always = false;
            editTableBasicData.Size = new Size(464, 123);
            editTableBasicData.TabIndex = 10;
            editTableBasicData.TextPosition_HeadingCells = new int[] {
        1};
            editTableBasicData.Tool_Strip = false;
            editTableBasicData.Translate_Caption = true;
            editTableBasicData.Translate_ColumnTitles = false;
            editTableBasicData.Width_Design = 464;
            editTableBasicData.OnGetInfoCell_ReadOnly += new EditTable.GetInfoCellReadOnly(editTableBasicData_OnGetInfoCell_ReadOnly);
            editTableBasicData.onDataChanged += new EditTable.DataChanged(editTableBasicData_onDataChanged);
            // 
            // Form_editWindowFrameDetailed
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            BackColor = SystemColors.ButtonFace;
            ClientSize = new Size(487, 344);
            Controls.Add(editTableBasicData);
            Controls.Add(labelInfo);
            Controls.Add(editTable_LRTBdata);
            Name = "Form_editWindowFrameDetailed";
            FormClosed += new FormClosedEventHandler(Form_editWindowFrameDetailed_FormClosed);
            Controls.SetChildIndex(editTable_LRTBdata, 0);
            Controls.SetChildIndex(labelInfo, 0);
            Controls.SetChildIndex(editTableBasicData, 0);
            ResumeLayout(false);
        }

        #region eventHandler

        private void editTable_LRTBdata_onDataChanged(int indexData, object oData, int col)
        {
            // Repaints right away so the gray inherited values follow the edited cell.
            editTable_LRTBdata.Refresh();
            // Frame edits trigger the same recalculation as basic-data edits.
            CalculateUdetailed();
        }

        private void Form_editWindowFrameDetailed_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The StringFormat is owned by this form and is only used while painting.
            sFormat.Dispose();
        }

        /// <summary>
        /// Runs after the table's own paint, so the gray text is drawn on top of the cells' own
        /// content.
        /// </summary>
        private void editTable_LRTBdata_OnAfterPaint(Graphics g)
        {
            TableCell tCell;

            String_NV s = null;
            for (int i = 0; i < 4; i++)
            {
                // Reset per row so that a value never carries over into the next parameter's row.
                s = null;

                // Sides are walked in the order Left, Right, Top, Bottom. An OK value becomes the
                // current one, and each later non-OK side gets it drawn in gray. For example, with
                // Left and Top set and Right and Bottom empty, Right shows Left's value and Bottom
                // shows Top's. An empty side before any OK value gets nothing.
                for (int j = 0; j < 4; j++)
                    if (dWT.PH_WindowType.LeftRightTopBottomData[i, j].isOK())
                        s = dWT.PH_WindowType.LeftRightTopBottomData[i, j];
                    else
                        if (s != null)
                    {
                        // The table has 5 columns per row, and the parameter name sits in column
                        // 0. So cell (row i, side j) is at i * 5 + j + 1. For example, row 2, Top
                        // (j = 2) is cell 13.
                        tCell = (TableCell)editTable_LRTBdata.Cells[i * 5 + j + 1];
                        g.DrawString(s.s, SC_EditTable.FontNormal, Brushes.Gray, (RectangleF)tCell.rect, sFormat);
                    }
            }
        }

        private void editTable_LRTBdata_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            // Column 1 holds the parameter name with its unit. Columns 2 to 5 map to sides 0 to 3,
            // so column 4 reads LeftRightTopBottomData[indexData, 2], the Top value.
            if (col == 1)
            {
                o = dPH_WindowType.ParamName(indexData) +
                    " " + SC_D.sUnit(dPH_WindowType.UnitParam(indexData), true);
            }
            else
                o = dWT.PH_WindowType.LeftRightTopBottomData[indexData, col - 2];
        }
        /// <summary>
        /// Decides for each cell whether the basic table's value column (col 2) may be edited.
        /// Without the detailed calculation, the glazing/frame detailed flag locks only U_Value and
        /// U_ValueDetailedDummy.
        /// </summary>
        private void editTableBasicData_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            // Starts as writable, so a cell stays editable unless one of the rules below locks it.
            ReadOnly = false;

            // When the detailed calculation applies, the value column is read-only except for
            // U_Value, FrameFactor and U_Value_Frame. U_ValueDetailedDummy is always read-only.
            if (dWT.UdetailedCalc.Val || SC_ProgData.Scope_PassiveHouse())
            {
                // oData is typed object, so these comparisons check reference identity with the
                // window type's own value objects, not equal values.
                if (col == 2)
                    if (!(oData != dWT.U_Value &&
                        oData != dWT.FrameFactor &&
                        oData != dWT.PH_WindowType.U_Value_Frame) ||
                        oData == dWT.U_ValueDetailedDummy)
                        ReadOnly = true;
            }
            else 
                if (dWT.GlazingFrameDetailed.Val)
                    if (col == 2)
                        if (oData == dWT.U_Value || oData == dWT.U_ValueDetailedDummy)
                            ReadOnly = true;
        }

        /// <summary>
        /// Basic-data edits rerun the recalculation, which also repaints this table when it
        /// applies.
        /// </summary>
        private void editTableBasicData_onDataChanged(int indexData, object oData, int col)
        {
            CalculateUdetailed();
        }


        #endregion eventHandler

        #endregion
        #endregion
    }
}
