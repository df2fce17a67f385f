namespace Building_3D
{
    partial class Form_ZoneConditions_HeatingControl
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel_Info = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.linkedComboBox1 = new TallaNia.LinkedComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panelZones = new System.Windows.Forms.Panel();
            this.linkedComboBox2 = new TallaNia.LinkedComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panelControlParameter = new System.Windows.Forms.Panel();
            this.linkedComboBoxHeatingControlParameter = new TallaNia.LinkedComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.labelWarningTempControl = new System.Windows.Forms.Label();
            this.editTable_Parameters = new MelmeLio.EditTable();
            this.panel_Info.SuspendLayout();
            this.panelZones.SuspendLayout();
            this.panelControlParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Info
            // 
            this.panel_Info.Controls.Add(this.label2);
            this.panel_Info.Controls.Add(this.label1);
            this.panel_Info.Location = new System.Drawing.Point(499, 32);
            this.panel_Info.Name = "panel_Info";
            this.panel_Info.Size = new System.Drawing.Size(438, 77);
            this.panel_Info.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(7, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(427, 50);
            this.label2.TabIndex = 1;
            this.label2.Text = "Maintain minimal temperature. If relative humidity greater than maximal designed value increase heating up to max. designed temperature.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(7, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Humidistat heating:";
            // 
            // linkedComboBox1
            // 
            this.linkedComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBox1.FormattingEnabled = true;
            this.linkedComboBox1.Items_Dynamical = true;
            this.linkedComboBox1.LabelAssociated = this.label3;
            this.linkedComboBox1.Location = new System.Drawing.Point(24, 39);
            this.linkedComboBox1.Name = "linkedComboBox1";
            this.linkedComboBox1.Notify_Changes = true;
            this.linkedComboBox1.Size = new System.Drawing.Size(457, 23);
            this.linkedComboBox1.TabIndex = 3;
            this.linkedComboBox1.SelectedIndexChanged += new System.EventHandler(this.linkedComboBox1_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "label3_";
            // 
            // panelZones
            // 
            this.panelZones.Controls.Add(this.linkedComboBox2);
            this.panelZones.Controls.Add(this.label4);
            this.panelZones.Location = new System.Drawing.Point(23, 158);
            this.panelZones.Name = "panelZones";
            this.panelZones.Size = new System.Drawing.Size(468, 68);
            this.panelZones.TabIndex = 5;
            // 
            // linkedComboBox2
            // 
            this.linkedComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBox2.FormattingEnabled = true;
            this.linkedComboBox2.Items_Dynamical = true;
            this.linkedComboBox2.LabelAssociated = this.label4;
            this.linkedComboBox2.Location = new System.Drawing.Point(1, 24);
            this.linkedComboBox2.Name = "linkedComboBox2";
            this.linkedComboBox2.Notify_Changes = true;
            this.linkedComboBox2.Size = new System.Drawing.Size(457, 23);
            this.linkedComboBox2.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "label4_";
            // 
            // panelControlParameter
            // 
            this.panelControlParameter.Controls.Add(this.linkedComboBoxHeatingControlParameter);
            this.panelControlParameter.Controls.Add(this.label5);
            this.panelControlParameter.Location = new System.Drawing.Point(23, 76);
            this.panelControlParameter.Name = "panelControlParameter";
            this.panelControlParameter.Size = new System.Drawing.Size(468, 66);
            this.panelControlParameter.TabIndex = 6;
            // 
            // linkedComboBoxHeatingControlParameter
            // 
            this.linkedComboBoxHeatingControlParameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBoxHeatingControlParameter.FormattingEnabled = true;
            this.linkedComboBoxHeatingControlParameter.Items_Dynamical = true;
            this.linkedComboBoxHeatingControlParameter.LabelAssociated = this.label5;
            this.linkedComboBoxHeatingControlParameter.Location = new System.Drawing.Point(1, 24);
            this.linkedComboBoxHeatingControlParameter.Name = "linkedComboBoxHeatingControlParameter";
            this.linkedComboBoxHeatingControlParameter.Notify_Changes = true;
            this.linkedComboBoxHeatingControlParameter.Size = new System.Drawing.Size(457, 23);
            this.linkedComboBoxHeatingControlParameter.TabIndex = 1;
            this.linkedComboBoxHeatingControlParameter.SelectedIndexChanged += new System.EventHandler(this.linkedComboBox1_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 15);
            this.label5.TabIndex = 0;
            this.label5.Text = "label5_";
            // 
            // labelWarningTempControl
            // 
            this.labelWarningTempControl.ForeColor = System.Drawing.Color.Blue;
            this.labelWarningTempControl.Location = new System.Drawing.Point(505, 153);
            this.labelWarningTempControl.Name = "labelWarningTempControl";
            this.labelWarningTempControl.Size = new System.Drawing.Size(435, 57);
            this.labelWarningTempControl.TabIndex = 0;
            this.labelWarningTempControl.Text = "Operative temperature only available for detailed HVAC system, otherwise air temperature is assumed.";
            // 
            // editTable_Parameters
            // 
            this.editTable_Parameters.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_Parameters.AdjustHeightToCount = false;
            this.editTable_Parameters.Always_SelectedRow = false;
            this.editTable_Parameters.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_Parameters.Button_Copy = false;
            this.editTable_Parameters.Button_Delete = false;
            this.editTable_Parameters.Button_Insert = false;
            this.editTable_Parameters.Button_New = false;
            this.editTable_Parameters.Caption = "Parameters";
            this.editTable_Parameters.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable_Parameters.Column_Width = new int[] {
        360,
        100};
            this.editTable_Parameters.ComboBox_toolStrip = false;
            this.editTable_Parameters.Count_Columns = 2;
            this.editTable_Parameters.Count_Rows = 3;
            this.editTable_Parameters.FirstColumn_Numbers = false;
            this.editTable_Parameters.Fit_CountRows_ToHeight = false;
            this.editTable_Parameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Parameters.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Parameters.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Parameters.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Parameters.Height_Heading = 0;
            this.editTable_Parameters.Label_toolStrip = false;
            this.editTable_Parameters.Location = new System.Drawing.Point(22, 234);
            this.editTable_Parameters.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Parameters.MaxLength_EditString = 100;
            this.editTable_Parameters.MoveRow_UpDown = false;
            this.editTable_Parameters.Name = "editTable_Parameters";
            this.editTable_Parameters.Notify_Changes = true;
            this.editTable_Parameters.ScrollBar_Always = false;
            this.editTable_Parameters.Size = new System.Drawing.Size(464, 99);
            this.editTable_Parameters.TabIndex = 13;
            this.editTable_Parameters.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_Parameters.Tool_Strip = false;
            this.editTable_Parameters.Translate_Caption = false;
            this.editTable_Parameters.Translate_ColumnTitles = false;
            this.editTable_Parameters.Width_Design = 464;
            this.editTable_Parameters.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable_Parameters_OnGetInfoCell_ReadOnly);
            this.editTable_Parameters.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_Parameters_onDataChanged);
            // 
            // Form_ZoneConditions_HeatingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(963, 505);
            this.Controls.Add(this.editTable_Parameters);
            this.Controls.Add(this.labelWarningTempControl);
            this.Controls.Add(this.panelControlParameter);
            this.Controls.Add(this.panelZones);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.linkedComboBox1);
            this.Controls.Add(this.panel_Info);
            this.Name = "Form_ZoneConditions_HeatingControl";
            this.Controls.SetChildIndex(this.panel_Info, 0);
            this.Controls.SetChildIndex(this.linkedComboBox1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.panelZones, 0);
            this.Controls.SetChildIndex(this.panelControlParameter, 0);
            this.Controls.SetChildIndex(this.labelWarningTempControl, 0);
            this.Controls.SetChildIndex(this.editTable_Parameters, 0);
            this.panel_Info.ResumeLayout(false);
            this.panel_Info.PerformLayout();
            this.panelZones.ResumeLayout(false);
            this.panelZones.PerformLayout();
            this.panelControlParameter.ResumeLayout(false);
            this.panelControlParameter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel_Info;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private TallaNia.LinkedComboBox linkedComboBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelZones;
        private TallaNia.LinkedComboBox linkedComboBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelControlParameter;
        private TallaNia.LinkedComboBox linkedComboBoxHeatingControlParameter;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelWarningTempControl;
        private MelmeLio.EditTable editTable_Parameters;
    }
}
