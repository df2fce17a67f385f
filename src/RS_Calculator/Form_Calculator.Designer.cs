namespace RS_Calculator
{
	partial class Form_Calculator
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
			this.label_Value = new System.Windows.Forms.Label();
			this.editTable1 = new MelmeLio.EditTable();
			this.label_Total = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Value
			// 
			this.label_Value.AutoSize = true;
			this.label_Value.Location = new System.Drawing.Point(12, 10);
			this.label_Value.Text = "x";
			this.label_Value.Name = "label_Value";
			// 
			// editTable1
			// 
			this.editTable1.AdjustHeightToCount = false;
			this.editTable1.Button_Copy = true;
			this.editTable1.Button_Delete = true;
			this.editTable1.Button_Insert = true;
			this.editTable1.Button_New = true;
			this.editTable1.Caption = "";
			this.editTable1.Column_Titles = new string[0];
			this.editTable1.Column_Width = new int[] {
        240,
        200,
        100};
			this.editTable1.Count_Columns = 3;
			this.editTable1.Count_Rows = 10;
			this.editTable1.FirstColumn_Numbers = true;
			this.editTable1.Location = new System.Drawing.Point(12, 34);
			this.editTable1.Notify_Changes = false;
			this.editTable1.Size = new System.Drawing.Size(600, 300);
			this.editTable1.Tool_Strip = true;
			this.editTable1.Translate_Caption = false;
			this.editTable1.Translate_ColumnTitles = false;
			this.editTable1.Width_Design = 600;
			this.editTable1.Name = "editTable1";
			this.editTable1.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable1_onDataChanged);
			this.editTable1.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable1_OnGetInfoCell_ReadOnly);
			// 
			// label_Total
			// 
			this.label_Total.AutoSize = true;
			this.label_Total.Location = new System.Drawing.Point(12, 344);
			this.label_Total.Text = "Total";
			this.label_Total.Name = "label_Total";
			// 
			// Form_Calculator
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(626, 420);
			this.Controls.Add(this.label_Value);
			this.Controls.Add(this.editTable1);
			this.Controls.Add(this.label_Total);
			this.Name = "Form_Calculator";
			this.Controls.SetChildIndex(this.panel1, 0);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label_Value;
		private MelmeLio.EditTable editTable1;
		private System.Windows.Forms.Label label_Total;
	}
}
