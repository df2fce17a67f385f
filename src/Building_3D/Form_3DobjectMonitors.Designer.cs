namespace Building_3D
{
	partial class Form_3DobjectMonitors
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
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.SuspendLayout();
			// 
			// editTable1
			// 
			this.editTable1.AdjustHeightToCount = false;
			this.editTable1.Button_Copy = true;
			this.editTable1.Button_Delete = true;
			this.editTable1.Button_Insert = true;
			this.editTable1.Button_New = true;
			this.editTable1.Caption = "Monitor positions";
			this.editTable1.Column_Titles = new string[0];
			this.editTable1.Column_Width = new int[] {
        200,
        90,
        90,
        90,
        70};
			this.editTable1.Count_Columns = 5;
			this.editTable1.Count_Rows = 12;
			this.editTable1.FirstColumn_Numbers = true;
			this.editTable1.Location = new System.Drawing.Point(10, 10);
			this.editTable1.Notify_Changes = false;
			this.editTable1.Size = new System.Drawing.Size(620, 340);
			this.editTable1.Tool_Strip = true;
			this.editTable1.Translate_Caption = true;
			this.editTable1.Translate_ColumnTitles = false;
			this.editTable1.Width_Design = 620;
			this.editTable1.Name = "editTable1";
			this.editTable1.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable1_OnGetInfoCell_ReadOnly);
			this.editTable1.OnGetInfoButton += new MelmeLio.EditTable.GetInfoButton(this.editTable1_OnGetInfoButton);
			this.editTable1.OnButtonClicked += new MelmeLio.EditTable.ButtonClicked(this.editTable1_OnButtonClicked);
			// 
			// colorDialog1
			// 
			this.colorDialog1.FullOpen = true;
			// 
			// Form_3DobjectMonitors
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(640, 360);
			this.Controls.Add(this.editTable1);
			this.Name = "Form_3DobjectMonitors";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private MelmeLio.EditTable editTable1;
		private System.Windows.Forms.ColorDialog colorDialog1;
	}
}
