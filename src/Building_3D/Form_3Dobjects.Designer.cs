namespace Building_3D
{
	partial class Form_3Dobjects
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
			this.SuspendLayout();
			// 
			// editTable1
			// 
			this.editTable1.AdjustHeightToCount = false;
			this.editTable1.Button_Copy = true;
			this.editTable1.Button_Delete = true;
			this.editTable1.Button_Insert = true;
			this.editTable1.Button_New = true;
			this.editTable1.Caption = "3D-Objects";
			this.editTable1.Column_Titles = new string[0];
			this.editTable1.Column_Width = new int[] {
        260,
        120,
        90};
			this.editTable1.Count_Columns = 3;
			this.editTable1.Count_Rows = 14;
			this.editTable1.FirstColumn_Numbers = false;
			this.editTable1.Location = new System.Drawing.Point(10, 10);
			this.editTable1.Notify_Changes = true;
			this.editTable1.Size = new System.Drawing.Size(560, 380);
			this.editTable1.Tool_Strip = true;
			this.editTable1.Translate_Caption = true;
			this.editTable1.Translate_ColumnTitles = false;
			this.editTable1.Width_Design = 560;
			this.editTable1.Name = "editTable1";
			this.editTable1.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable1_OnGetInfoCell_Object);
			this.editTable1.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable1_onDataChanged);
			this.editTable1.onDoubleMouseClick += new MelmeLio.EditTable.DoubleMouseClick(this.editTable1_onDoubleMouseClick);
			this.editTable1.OnAfterButtonNewClicked += new MelmeLio.EditTable.AfterButtonNewClicked(this.changedList);
			this.editTable1.OnAfterButtonInsertClicked += new MelmeLio.EditTable.AfterButtonInsertClicked(this.changedList);
			this.editTable1.OnAfterButtonCopyClicked += new MelmeLio.EditTable.AfterButtonCopyClicked(this.changedList);
			this.editTable1.OnAfterButtonDeleteClicked += new MelmeLio.EditTable.AfterButtonDeleteClicked(this.changedList);
			// 
			// Form_3Dobjects
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(580, 400);
			this.Controls.Add(this.editTable1);
			this.Name = "Form_3Dobjects";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private MelmeLio.EditTable editTable1;
	}
}
