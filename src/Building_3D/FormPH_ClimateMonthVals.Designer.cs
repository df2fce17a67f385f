namespace Building_3D
{
    partial class FormPH_ClimateMonthVals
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
            this.editTableVals = new MelmeLio.EditTable();
            this.label3 = new System.Windows.Forms.Label();
            this.output_Component1 = new RS_Output.Output_Component();
            this.output_Component2 = new RS_Output.Output_Component();
            this.SuspendLayout();
            // 
            // editTableVals
            // 
            this.editTableVals.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTableVals.AdjustHeightToCount = false;
            this.editTableVals.Always_SelectedRow = false;
            this.editTableVals.BackColor = System.Drawing.SystemColors.Control;
            this.editTableVals.Button_Copy = false;
            this.editTableVals.Button_Delete = false;
            this.editTableVals.Button_Insert = false;
            this.editTableVals.Button_New = false;
            this.editTableVals.Caption = "Month values";
            this.editTableVals.Column_Titles = new string[] {
        "Specification",
        "Jan.",
        "Feb.",
        "March",
        "April",
        "May",
        "June",
        "July",
        "Aug.",
        "Sept.",
        "Oct.",
        "Nov.",
        "Dec.",
        "Heating~W. 1",
        "Heating~W. 2",
        "Cooling~W. 1",
        "Cooling~W. 2"};
            this.editTableVals.Column_Width = new int[] { 90, 45, 45, 45, 45, 45, 45, 45, 45, 45, 45, 45, 45, 55, 55, 55, 55 };
            this.editTableVals.ComboBox_toolStrip = false;
            this.editTableVals.Count_Columns = 17;
            this.editTableVals.Count_Rows = 11;
            this.editTableVals.FirstColumn_Numbers = false;
            this.editTableVals.Fit_CountRows_ToHeight = false;
            this.editTableVals.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableVals.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableVals.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableVals.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTableVals.Height_Heading = 40;
            this.editTableVals.Label_toolStrip = false;
            this.editTableVals.Location = new System.Drawing.Point(9, 7);
            this.editTableVals.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTableVals.MaxLength_EditString = 100;
            this.editTableVals.Name = "editTableVals";
            this.editTableVals.Notify_Changes = true;
            this.editTableVals.ScrollBar_Always = false;
            this.editTableVals.Size = new System.Drawing.Size(853, 331);
            this.editTableVals.TabIndex = 17;
            this.editTableVals.TextPosition_HeadingCells = new int[] { 1 };
            this.editTableVals.Tool_Strip = false;
            this.editTableVals.Translate_Caption = true;
            this.editTableVals.Translate_ColumnTitles = true;
            this.editTableVals.Width_Design = 853;
            this.editTableVals.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable1_OnGetInfoCell_Object);
            this.editTableVals.OnGetInfoCell_HintNr += new MelmeLio.EditTable.GetInfoCell_HintNr(this.editTableVals_OnGetInfoCell_HintNr);
            this.editTableVals.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTableVals_onDataChanged);
            this.editTableVals.OnAfterPaint += new MelmeLio.EditTable.AfterPaint(this.editTableVals_OnAfterPaint);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label3.Location = new System.Drawing.Point(13, 345);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(307, 15);
            this.label3.TabIndex = 19;
            this.label3.Text = "* Optional input (if not defined,  value will be calculated)";
            // 
            // output_Component1
            // 
            this.output_Component1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.output_Component1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.output_Component1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.output_Component1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.output_Component1.ButtonOptions = true;
            this.output_Component1.ButtonSelectOutput = true;
            this.output_Component1.ExcellExport = true;
            this.output_Component1.Fixed_Scale = false;
            this.output_Component1.GroupExport = true;
            this.output_Component1.GroupOptions = true;
            this.output_Component1.GroupPrint = true;
            this.output_Component1.GroupView = true;
            this.output_Component1.GroupZoom = true;
            this.output_Component1.HorScrollBar = false;
            this.output_Component1.Left_Margin_Cm = 0.1D;
            this.output_Component1.Location = new System.Drawing.Point(9, 367);
            this.output_Component1.Name = "output_Component1";
            this.output_Component1.Pagination_Available = false;
            this.output_Component1.Paper_Width_Cm = 18D;
            this.output_Component1.Parent_Bkg_Color = false;
            this.output_Component1.Size = new System.Drawing.Size(494, 404);
            this.output_Component1.TabIndex = 20;
            this.output_Component1.ToolStrip = false;
            this.output_Component1.Top_Margin_Cm = 0.3D;
            this.output_Component1.VertScrollBar = false;
            this.output_Component1.OnGeneratePredefinedOutput += new RS_Output.Output_Component.GeneratePredefinedOutput(this.output_Component1_OnGeneratePredefinedOutput);
            this.output_Component1.SizeChanged += new System.EventHandler(this.output_Component1_SizeChanged);
            // 
            // output_Component2
            // 
            this.output_Component2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.output_Component2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.output_Component2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.output_Component2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.output_Component2.ButtonOptions = true;
            this.output_Component2.ButtonSelectOutput = true;
            this.output_Component2.ExcellExport = true;
            this.output_Component2.Fixed_Scale = false;
            this.output_Component2.GroupExport = true;
            this.output_Component2.GroupOptions = true;
            this.output_Component2.GroupPrint = true;
            this.output_Component2.GroupView = true;
            this.output_Component2.GroupZoom = true;
            this.output_Component2.HorScrollBar = false;
            this.output_Component2.Left_Margin_Cm = 0.1D;
            this.output_Component2.Location = new System.Drawing.Point(511, 367);
            this.output_Component2.Name = "output_Component2";
            this.output_Component2.Pagination_Available = false;
            this.output_Component2.Paper_Width_Cm = 18D;
            this.output_Component2.Parent_Bkg_Color = false;
            this.output_Component2.Size = new System.Drawing.Size(490, 404);
            this.output_Component2.TabIndex = 21;
            this.output_Component2.ToolStrip = false;
            this.output_Component2.Top_Margin_Cm = 0.3D;
            this.output_Component2.VertScrollBar = false;
            this.output_Component2.OnGeneratePredefinedOutput += new RS_Output.Output_Component.GeneratePredefinedOutput(this.output_Component2_OnGeneratePredefinedOutput);
            // 
            // FormPH_ClimateMonthVals
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(1030, 816);
            this.Controls.Add(this.output_Component2);
            this.Controls.Add(this.output_Component1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.editTableVals);
            this.Name = "FormPH_ClimateMonthVals";
            this.Controls.SetChildIndex(this.editTableVals, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.output_Component1, 0);
            this.Controls.SetChildIndex(this.output_Component2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MelmeLio.EditTable editTableVals;
        private System.Windows.Forms.Label label3;
        private RS_Output.Output_Component output_Component1;
        private RS_Output.Output_Component output_Component2;
    }
}
