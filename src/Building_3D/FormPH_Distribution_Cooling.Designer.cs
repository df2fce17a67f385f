namespace Building_3D
{
    partial class FormPH_Distribution_Cooling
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
            this.editTable_Distr = new MelmeLio.EditTable();
            this.editTable_AddData = new MelmeLio.EditTable();
            this.SuspendLayout();
            // 
            // editTable_Distr
            // 
            this.editTable_Distr.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_Distr.AdjustHeightToCount = true;
            this.editTable_Distr.Always_SelectedRow = false;
            this.editTable_Distr.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_Distr.Button_Copy = false;
            this.editTable_Distr.Button_Delete = false;
            this.editTable_Distr.Button_Insert = false;
            this.editTable_Distr.Button_New = false;
            this.editTable_Distr.Caption = "Cooling distribution";
            this.editTable_Distr.Column_Titles = new string[] { "Specification", "Supply", "Exhaust" };
            this.editTable_Distr.Column_Width = new int[] { 200, 60 };
            this.editTable_Distr.ComboBox_toolStrip = false;
            this.editTable_Distr.Count_Columns = 2;
            this.editTable_Distr.Count_Rows = 5;
            this.editTable_Distr.FirstColumn_Numbers = false;
            this.editTable_Distr.Fit_CountRows_ToHeight = false;
            this.editTable_Distr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable_Distr.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Distr.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Distr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Distr.Height_Heading = 0;
            this.editTable_Distr.Label_toolStrip = false;
            this.editTable_Distr.Location = new System.Drawing.Point(13, 10);
            this.editTable_Distr.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Distr.MaxLength_EditString = 100;
            this.editTable_Distr.Name = "editTable_Distr";
            this.editTable_Distr.Notify_Changes = true;
            this.editTable_Distr.ScrollBar_Always = false;
            this.editTable_Distr.Size = new System.Drawing.Size(263, 147);
            this.editTable_Distr.TabIndex = 8;
            this.editTable_Distr.TextPosition_HeadingCells = new int[] { 1 };
            this.editTable_Distr.Tool_Strip = false;
            this.editTable_Distr.Translate_Caption = true;
            this.editTable_Distr.Translate_ColumnTitles = false;
            this.editTable_Distr.Width_Design = 263;
            this.editTable_Distr.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_Distr_onDataChanged);
            // 
            // editTable_AddData
            // 
            this.editTable_AddData.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_AddData.AdjustHeightToCount = true;
            this.editTable_AddData.Always_SelectedRow = false;
            this.editTable_AddData.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_AddData.Button_Copy = false;
            this.editTable_AddData.Button_Delete = false;
            this.editTable_AddData.Button_Insert = false;
            this.editTable_AddData.Button_New = false;
            this.editTable_AddData.Caption = "Additional data";
            this.editTable_AddData.Column_Titles = new string[] { "Specification", "Supply", "Exhaust" };
            this.editTable_AddData.Column_Width = new int[] { 380, 70 };
            this.editTable_AddData.ComboBox_toolStrip = false;
            this.editTable_AddData.Count_Columns = 2;
            this.editTable_AddData.Count_Rows = 4;
            this.editTable_AddData.FirstColumn_Numbers = false;
            this.editTable_AddData.Fit_CountRows_ToHeight = false;
            this.editTable_AddData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable_AddData.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_AddData.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_AddData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_AddData.Height_Heading = 0;
            this.editTable_AddData.Label_toolStrip = false;
            this.editTable_AddData.Location = new System.Drawing.Point(10, 160);
            this.editTable_AddData.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_AddData.MaxLength_EditString = 100;
            this.editTable_AddData.Name = "editTable_AddData";
            this.editTable_AddData.Notify_Changes = true;
            this.editTable_AddData.ScrollBar_Always = false;
            this.editTable_AddData.Size = new System.Drawing.Size(453, 123);
            this.editTable_AddData.TabIndex = 9;
            this.editTable_AddData.TextPosition_HeadingCells = new int[] { 1 };
            this.editTable_AddData.Tool_Strip = false;
            this.editTable_AddData.Translate_Caption = true;
            this.editTable_AddData.Translate_ColumnTitles = false;
            this.editTable_AddData.Width_Design = 453;
            this.editTable_AddData.OnGetInfoButton += new MelmeLio.EditTable.GetInfoButton(this.editTable_AddData_OnGetInfoButton);
            this.editTable_AddData.OnButtonClicked += new MelmeLio.EditTable.ButtonClicked(this.editTable_AddData_OnButtonClicked);
            // 
            // FormPH_Distribution_Cooling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(617, 343);
            this.Controls.Add(this.editTable_AddData);
            this.Controls.Add(this.editTable_Distr);
            this.Name = "FormPH_Distribution_Cooling";
            this.Controls.SetChildIndex(this.editTable_Distr, 0);
            this.Controls.SetChildIndex(this.editTable_AddData, 0);
            this.ResumeLayout(false);
        }

        private MelmeLio.EditTable editTable_Distr;
        private MelmeLio.EditTable editTable_AddData;
    }
}
