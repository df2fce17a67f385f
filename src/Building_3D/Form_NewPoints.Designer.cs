namespace Building_3D
{
	partial class Form_NewPoints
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
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// editTable1
			// 
			this.editTable1.AdjustHeightToCount = false;
			this.editTable1.Button_Copy = true;
			this.editTable1.Button_Delete = true;
			this.editTable1.Button_Insert = true;
			this.editTable1.Button_New = true;
			this.editTable1.Caption = "Vertices";
			this.editTable1.Column_Titles = new string[] {
        "X",
        "Y",
        "Z"};
			this.editTable1.Column_Width = new int[] {
        100,
        100,
        100};
			this.editTable1.Count_Columns = 3;
			this.editTable1.Count_Rows = 8;
			this.editTable1.FirstColumn_Numbers = true;
			this.editTable1.Location = new System.Drawing.Point(12, 8);
			this.editTable1.Notify_Changes = false;
			this.editTable1.Size = new System.Drawing.Size(380, 260);
			this.editTable1.Tool_Strip = true;
			this.editTable1.Translate_Caption = true;
			this.editTable1.Translate_ColumnTitles = false;
			this.editTable1.Width_Design = 380;
			this.editTable1.Name = "editTable1";
			// 
			// Form_NewPoints
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(404, 330);
			this.Controls.Add(this.editTable1);
			this.Name = "Form_NewPoints";
			this.Controls.SetChildIndex(this.panel1, 0);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private MelmeLio.EditTable editTable1;
	}
}
