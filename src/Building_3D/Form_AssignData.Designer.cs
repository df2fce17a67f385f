namespace Building_3D
{
	partial class Form_AssignData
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
			this.label_Source = new System.Windows.Forms.Label();
			this.label_Data = new System.Windows.Forms.Label();
			this.label_Objects = new System.Windows.Forms.Label();
			this.checkedListBox_Data = new System.Windows.Forms.CheckedListBox();
			this.checkedListBox_Objects = new System.Windows.Forms.CheckedListBox();
			this.button_All = new System.Windows.Forms.Button();
			this.button_None = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Source
			// 
			this.label_Source.AutoSize = true;
			this.label_Source.Location = new System.Drawing.Point(12, 10);
			this.label_Source.Text = "From";
			this.label_Source.Name = "label_Source";
			// 
			// label_Data
			// 
			this.label_Data.AutoSize = true;
			this.label_Data.Location = new System.Drawing.Point(12, 34);
			this.label_Data.Text = "Data";
			this.label_Data.Name = "label_Data";
			// 
			// label_Objects
			// 
			this.label_Objects.AutoSize = true;
			this.label_Objects.Location = new System.Drawing.Point(330, 34);
			this.label_Objects.Text = "To";
			this.label_Objects.Name = "label_Objects";
			// 
			// checkedListBox_Data
			// 
			this.checkedListBox_Data.CheckOnClick = true;
			this.checkedListBox_Data.IntegralHeight = false;
			this.checkedListBox_Data.Location = new System.Drawing.Point(12, 54);
			this.checkedListBox_Data.Size = new System.Drawing.Size(300, 300);
			this.checkedListBox_Data.Name = "checkedListBox_Data";
			// 
			// checkedListBox_Objects
			// 
			this.checkedListBox_Objects.CheckOnClick = true;
			this.checkedListBox_Objects.IntegralHeight = false;
			this.checkedListBox_Objects.Location = new System.Drawing.Point(330, 54);
			this.checkedListBox_Objects.Size = new System.Drawing.Size(300, 300);
			this.checkedListBox_Objects.Name = "checkedListBox_Objects";
			// 
			// button_All
			// 
			this.button_All.Location = new System.Drawing.Point(330, 360);
			this.button_All.Size = new System.Drawing.Size(90, 27);
			this.button_All.Text = "All";
			this.button_All.UseVisualStyleBackColor = true;
			this.button_All.Name = "button_All";
			this.button_All.Click += new System.EventHandler(this.button_All_Click);
			// 
			// button_None
			// 
			this.button_None.Location = new System.Drawing.Point(426, 360);
			this.button_None.Size = new System.Drawing.Size(90, 27);
			this.button_None.Text = "None";
			this.button_None.UseVisualStyleBackColor = true;
			this.button_None.Name = "button_None";
			this.button_None.Click += new System.EventHandler(this.button_All_Click);
			// 
			// Form_AssignData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(644, 450);
			this.Text = "Assign data";
			this.Controls.Add(this.label_Source);
			this.Controls.Add(this.label_Data);
			this.Controls.Add(this.label_Objects);
			this.Controls.Add(this.checkedListBox_Data);
			this.Controls.Add(this.checkedListBox_Objects);
			this.Controls.Add(this.button_All);
			this.Controls.Add(this.button_None);
			this.Name = "Form_AssignData";
			this.Controls.SetChildIndex(this.panel1, 0);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label_Source;
		private System.Windows.Forms.Label label_Data;
		private System.Windows.Forms.Label label_Objects;
		private System.Windows.Forms.CheckedListBox checkedListBox_Data;
		private System.Windows.Forms.CheckedListBox checkedListBox_Objects;
		private System.Windows.Forms.Button button_All;
		private System.Windows.Forms.Button button_None;
	}
}
