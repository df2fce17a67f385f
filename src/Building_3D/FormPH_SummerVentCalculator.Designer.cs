namespace Building_3D
{
	partial class FormPH_SummerVentCalculator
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
			this.label_Result = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// editTable1
			// 
			this.editTable1.AdjustHeightToCount = false;
			this.editTable1.Button_Copy = false;
			this.editTable1.Button_Delete = false;
			this.editTable1.Button_Insert = false;
			this.editTable1.Button_New = false;
			this.editTable1.Caption = "";
			this.editTable1.Column_Titles = new string[0];
			this.editTable1.Count_Columns = 7;
			this.editTable1.Count_Rows = 18;
			this.editTable1.FirstColumn_Numbers = false;
			this.editTable1.Location = new System.Drawing.Point(10, 10);
			this.editTable1.Notify_Changes = false;
			this.editTable1.Size = new System.Drawing.Size(790, 440);
			this.editTable1.Tool_Strip = false;
			this.editTable1.Translate_Caption = false;
			this.editTable1.Translate_ColumnTitles = false;
			this.editTable1.Width_Design = 790;
			this.editTable1.Name = "editTable1";
			this.editTable1.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable1_onDataChanged);
			// 
			// label_Result
			// 
			this.label_Result.AutoSize = true;
			this.label_Result.Location = new System.Drawing.Point(12, 458);
			this.label_Result.Text = "x";
			this.label_Result.Name = "label_Result";
			// 
			// FormPH_SummerVentCalculator
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(810, 484);
			this.Controls.Add(this.editTable1);
			this.Controls.Add(this.label_Result);
			this.Name = "FormPH_SummerVentCalculator";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private MelmeLio.EditTable editTable1;
		private System.Windows.Forms.Label label_Result;
	}
}
