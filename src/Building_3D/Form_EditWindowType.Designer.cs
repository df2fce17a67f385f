namespace Building_3D
{
    partial class Form_EditWindowType
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.editTable1 = new MelmeLio.EditTable();
            this.editTableSHGCdetailed = new MelmeLio.EditTable();
            this.editTable_LRTBdata = new MelmeLio.EditTable();
            this.labelInfo = new System.Windows.Forms.Label();
            this.linkedCheckBoxUdetailed = new TallaNia.LinkedCheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // editTable1
            // 
            this.editTable1.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable1.AdjustHeightToCount = false;
            this.editTable1.Always_SelectedRow = false;
            this.editTable1.BackColor = System.Drawing.SystemColors.Control;
            this.editTable1.Button_Copy = false;
            this.editTable1.Button_Delete = false;
            this.editTable1.Button_Insert = false;
            this.editTable1.Button_New = false;
            this.editTable1.Caption = "Parameters";
            this.editTable1.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable1.Column_Width = new int[] {
        308,
        80};
            this.editTable1.ComboBox_toolStrip = false;
            this.editTable1.Count_Columns = 2;
            this.editTable1.Count_Rows = 8;
            this.editTable1.FirstColumn_Numbers = false;
            this.editTable1.Fit_CountRows_ToHeight = false;
            this.editTable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable1.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable1.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable1.Height_Heading = 0;
            this.editTable1.Label_toolStrip = false;
            this.editTable1.Location = new System.Drawing.Point(12, 37);
            this.editTable1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable1.MaxLength_EditString = 100;
            this.editTable1.MoveRow_UpDown = false;
            this.editTable1.Name = "editTable1";
            this.editTable1.Notify_Changes = false;
            this.editTable1.ScrollBar_Always = false;
            this.editTable1.Size = new System.Drawing.Size(392, 219);
            this.editTable1.TabIndex = 2;
            this.editTable1.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable1.Tool_Strip = false;
            this.editTable1.Translate_Caption = true;
            this.editTable1.Translate_ColumnTitles = false;
            this.editTable1.Width_Design = 392;
            this.editTable1.OnGetInfoCell_HintNr += new MelmeLio.EditTable.GetInfoCell_HintNr(this.editTable1_OnGetInfoCell_HintNr);
            this.editTable1.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable1_OnGetInfoCell_ReadOnly);
            this.editTable1.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable1_onDataChanged);
            // 
            // editTableSHGCdetailed
            // 
            this.editTableSHGCdetailed.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTableSHGCdetailed.AdjustHeightToCount = false;
            this.editTableSHGCdetailed.Always_SelectedRow = true;
            this.editTableSHGCdetailed.BackColor = System.Drawing.SystemColors.Control;
            this.editTableSHGCdetailed.Button_Copy = true;
            this.editTableSHGCdetailed.Button_Delete = true;
            this.editTableSHGCdetailed.Button_Insert = true;
            this.editTableSHGCdetailed.Button_New = true;
            this.editTableSHGCdetailed.Caption = "SHGC detailed";
            this.editTableSHGCdetailed.Column_Titles = new string[] {
        "xx",
        "xx",
        " "};
            this.editTableSHGCdetailed.Column_Width = new int[] {
        75,
        75,
        90};
            this.editTableSHGCdetailed.ComboBox_toolStrip = true;
            this.editTableSHGCdetailed.Count_Columns = 2;
            this.editTableSHGCdetailed.Count_Rows = 6;
            this.editTableSHGCdetailed.FirstColumn_Numbers = false;
            this.editTableSHGCdetailed.Fit_CountRows_ToHeight = false;
            this.editTableSHGCdetailed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableSHGCdetailed.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableSHGCdetailed.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableSHGCdetailed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTableSHGCdetailed.Height_Heading = 49;
            this.editTableSHGCdetailed.Label_toolStrip = true;
            this.editTableSHGCdetailed.Location = new System.Drawing.Point(417, 37);
            this.editTableSHGCdetailed.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTableSHGCdetailed.MaxLength_EditString = 100;
            this.editTableSHGCdetailed.MoveRow_UpDown = false;
            this.editTableSHGCdetailed.Name = "editTableSHGCdetailed";
            this.editTableSHGCdetailed.Notify_Changes = false;
            this.editTableSHGCdetailed.ScrollBar_Always = false;
            this.editTableSHGCdetailed.Size = new System.Drawing.Size(245, 220);
            this.editTableSHGCdetailed.TabIndex = 4;
            this.editTableSHGCdetailed.TextPosition_HeadingCells = new int[] {
        1};
            this.editTableSHGCdetailed.Tool_Strip = true;
            this.editTableSHGCdetailed.Translate_Caption = true;
            this.editTableSHGCdetailed.Translate_ColumnTitles = false;
            this.editTableSHGCdetailed.Width_Design = 245;
            this.editTableSHGCdetailed.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable2_OnGetInfoCell_Object);
            this.editTableSHGCdetailed.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTableSHGCdetailed_OnGetInfoCell_ReadOnly);
            // 
            // editTable_LRTBdata
            // 
            this.editTable_LRTBdata.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_LRTBdata.AdjustHeightToCount = false;
            this.editTable_LRTBdata.Always_SelectedRow = false;
            this.editTable_LRTBdata.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_LRTBdata.Button_Copy = false;
            this.editTable_LRTBdata.Button_Delete = false;
            this.editTable_LRTBdata.Button_Insert = false;
            this.editTable_LRTBdata.Button_New = false;
            this.editTable_LRTBdata.Caption = "Frame parameters";
            this.editTable_LRTBdata.Column_Titles = new string[] {
        "Specification",
        "Left",
        "Right",
        "Top",
        "Bottom"};
            this.editTable_LRTBdata.Column_Width = new int[] {
        243,
        75,
        75,
        75,
        75};
            this.editTable_LRTBdata.ComboBox_toolStrip = false;
            this.editTable_LRTBdata.Count_Columns = 5;
            this.editTable_LRTBdata.Count_Rows = 4;
            this.editTable_LRTBdata.FirstColumn_Numbers = false;
            this.editTable_LRTBdata.Fit_CountRows_ToHeight = false;
            this.editTable_LRTBdata.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_LRTBdata.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_LRTBdata.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_LRTBdata.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_LRTBdata.Height_Heading = 28;
            this.editTable_LRTBdata.Label_toolStrip = false;
            this.editTable_LRTBdata.Location = new System.Drawing.Point(12, 262);
            this.editTable_LRTBdata.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_LRTBdata.MaxLength_EditString = 100;
            this.editTable_LRTBdata.MoveRow_UpDown = false;
            this.editTable_LRTBdata.Name = "editTable_LRTBdata";
            this.editTable_LRTBdata.Notify_Changes = false;
            this.editTable_LRTBdata.ScrollBar_Always = false;
            this.editTable_LRTBdata.Size = new System.Drawing.Size(547, 151);
            this.editTable_LRTBdata.TabIndex = 5;
            this.editTable_LRTBdata.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_LRTBdata.Tool_Strip = false;
            this.editTable_LRTBdata.Translate_Caption = true;
            this.editTable_LRTBdata.Translate_ColumnTitles = true;
            this.editTable_LRTBdata.Width_Design = 547;
            this.editTable_LRTBdata.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_LRTBdata_OnGetInfoCell_Object);
            this.editTable_LRTBdata.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable_LRTBdata_OnGetInfoCell_ReadOnly);
            this.editTable_LRTBdata.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_LRTBdata_onDataChanged);
            this.editTable_LRTBdata.OnAfterPaint += new MelmeLio.EditTable.AfterPaint(this.editTable_LRTBdata_OnAfterPaint);
            // 
            // labelInfo
            // 
            this.labelInfo.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelInfo.Location = new System.Drawing.Point(567, 286);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(107, 148);
            this.labelInfo.TabIndex = 6;
            this.labelInfo.Text = "Shown Uw factor is related to standard window geometry. It will be calculated with component dimensions.";
            // 
            // linkedCheckBoxUdetailed
            // 
            this.linkedCheckBoxUdetailed.AutoSize = true;
            this.linkedCheckBoxUdetailed.Location = new System.Drawing.Point(14, 9);
            this.linkedCheckBoxUdetailed.Name = "linkedCheckBoxUdetailed";
            this.linkedCheckBoxUdetailed.Notify_Changes = false;
            this.linkedCheckBoxUdetailed.Set_Text = true;
            this.linkedCheckBoxUdetailed.Size = new System.Drawing.Size(44, 19);
            this.linkedCheckBoxUdetailed.TabIndex = 7;
            this.linkedCheckBoxUdetailed.Text = "xxx";
            this.linkedCheckBoxUdetailed.UseVisualStyleBackColor = true;
            this.linkedCheckBoxUdetailed.CheckedChanged += new System.EventHandler(this.linkedCheckBox_SHGCdetailed_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label1.Location = new System.Drawing.Point(17, 421);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(221, 15);
            this.label1.TabIndex = 8;
            this.label1.Text = "*Optional ( if not defined 0 is assumed )";
            this.label1.Visible = false;
            // 
            // Form_EditWindowType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(683, 463);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkedCheckBoxUdetailed);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.editTable_LRTBdata);
            this.Controls.Add(this.editTableSHGCdetailed);
            this.Controls.Add(this.editTable1);
            this.Name = "Form_EditWindowType";
            this.Controls.SetChildIndex(this.editTable1, 0);
            this.Controls.SetChildIndex(this.editTableSHGCdetailed, 0);
            this.Controls.SetChildIndex(this.editTable_LRTBdata, 0);
            this.Controls.SetChildIndex(this.labelInfo, 0);
            this.Controls.SetChildIndex(this.linkedCheckBoxUdetailed, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private MelmeLio.EditTable editTable1;
        private MelmeLio.EditTable editTableSHGCdetailed;
        private MelmeLio.EditTable editTable_LRTBdata;
        private System.Windows.Forms.Label labelInfo;
        private TallaNia.LinkedCheckBox linkedCheckBoxUdetailed;
        private System.Windows.Forms.Label label1;
    }
}
