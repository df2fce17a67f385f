namespace Building_3D
{
	partial class Form_SolarProtection_WUFIplus
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.editTable1 = new MelmeLio.EditTable();
			this.linkedCheckBox_DIN4108 = new TallaNia.LinkedCheckBox();
			this.panel_Periods = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// editTable1
			// 
			this.editTable1.AdjustHeightToCount = true;
			this.editTable1.Button_Copy = false;
			this.editTable1.Button_Delete = false;
			this.editTable1.Button_Insert = false;
			this.editTable1.Button_New = false;
			this.editTable1.Caption = "";
			this.editTable1.Column_Titles = new string[0];
			this.editTable1.Column_Width = new int[] {
        330,
        120};
			this.editTable1.Count_Columns = 2;
			this.editTable1.Count_Rows = 8;
			this.editTable1.FirstColumn_Numbers = false;
			this.editTable1.Location = new System.Drawing.Point(10, 10);
			this.editTable1.Notify_Changes = true;
			this.editTable1.Size = new System.Drawing.Size(470, 190);
			this.editTable1.Tool_Strip = false;
			this.editTable1.Translate_Caption = false;
			this.editTable1.Translate_ColumnTitles = false;
			this.editTable1.Width_Design = 470;
			this.editTable1.Name = "editTable1";
			this.editTable1.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable1_onDataChanged);
			// 
			// linkedCheckBox_DIN4108
			// 
			this.linkedCheckBox_DIN4108.AutoSize = true;
			this.linkedCheckBox_DIN4108.Location = new System.Drawing.Point(500, 14);
			this.linkedCheckBox_DIN4108.Notify_Changes = true;
			this.linkedCheckBox_DIN4108.Set_Text = false;
			this.linkedCheckBox_DIN4108.Text = "According to DIN4108-2";
			this.linkedCheckBox_DIN4108.UseVisualStyleBackColor = true;
			this.linkedCheckBox_DIN4108.Name = "linkedCheckBox_DIN4108";
			this.linkedCheckBox_DIN4108.CheckedChanged += new System.EventHandler(this.linkedCheckBox_DIN4108_CheckedChanged);
			// 
			// panel_Periods
			// 
			this.panel_Periods.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel_Periods.Location = new System.Drawing.Point(0, 206);
			this.panel_Periods.Size = new System.Drawing.Size(960, 380);
			this.panel_Periods.Name = "panel_Periods";
			// 
			// Form_SolarProtection_WUFIplus
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(960, 590);
			this.Controls.Add(this.editTable1);
			this.Controls.Add(this.linkedCheckBox_DIN4108);
			this.Controls.Add(this.panel_Periods);
			this.Name = "Form_SolarProtection_WUFIplus";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private MelmeLio.EditTable editTable1;
		private TallaNia.LinkedCheckBox linkedCheckBox_DIN4108;
		private System.Windows.Forms.Panel panel_Periods;
	}
}
