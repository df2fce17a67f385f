namespace Building_3D
{
	partial class Form_EditExportAVICal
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
			this.linkedCheckBox_Export = new TallaNia.LinkedCheckBox();
			this.label_File = new System.Windows.Forms.Label();
			this.linkedTextBox_File = new TallaNia.LinkedTextBox();
			this.button_Browse = new System.Windows.Forms.Button();
			this.label_Fps = new System.Windows.Forms.Label();
			this.linkedTextBox_Fps = new TallaNia.LinkedTextBox();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			// 
			// linkedCheckBox_Export
			// 
			this.linkedCheckBox_Export.AutoSize = true;
			this.linkedCheckBox_Export.Location = new System.Drawing.Point(14, 14);
			this.linkedCheckBox_Export.Notify_Changes = false;
			this.linkedCheckBox_Export.Set_Text = false;
			this.linkedCheckBox_Export.Text = "Export film during calculation";
			this.linkedCheckBox_Export.UseVisualStyleBackColor = true;
			this.linkedCheckBox_Export.Name = "linkedCheckBox_Export";
			// 
			// label_File
			// 
			this.label_File.AutoSize = true;
			this.label_File.Location = new System.Drawing.Point(14, 48);
			this.label_File.Text = "File";
			this.label_File.Name = "label_File";
			// 
			// linkedTextBox_File
			// 
			this.linkedTextBox_File.Location = new System.Drawing.Point(14, 68);
			this.linkedTextBox_File.Notify_Changes = false;
			this.linkedTextBox_File.Size = new System.Drawing.Size(420, 21);
			this.linkedTextBox_File.WordWrap = false;
			this.linkedTextBox_File.Name = "linkedTextBox_File";
			// 
			// button_Browse
			// 
			this.button_Browse.Location = new System.Drawing.Point(442, 66);
			this.button_Browse.Size = new System.Drawing.Size(90, 25);
			this.button_Browse.Text = "Browse...";
			this.button_Browse.UseVisualStyleBackColor = true;
			this.button_Browse.Name = "button_Browse";
			this.button_Browse.Click += new System.EventHandler(this.button_Browse_Click);
			// 
			// label_Fps
			// 
			this.label_Fps.AutoSize = true;
			this.label_Fps.Location = new System.Drawing.Point(14, 104);
			this.label_Fps.Text = "x_x";
			this.label_Fps.Name = "label_Fps";
			// 
			// linkedTextBox_Fps
			// 
			this.linkedTextBox_Fps.LabelAssociated = this.label_Fps;
			this.linkedTextBox_Fps.Location = new System.Drawing.Point(220, 101);
			this.linkedTextBox_Fps.Notify_Changes = false;
			this.linkedTextBox_Fps.Size = new System.Drawing.Size(70, 21);
			this.linkedTextBox_Fps.WordWrap = false;
			this.linkedTextBox_Fps.Name = "linkedTextBox_Fps";
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "avi";
			this.saveFileDialog1.Filter = "AVI (*.avi)|*.avi";
			// 
			// Form_EditExportAVICal
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(548, 140);
			this.Controls.Add(this.linkedCheckBox_Export);
			this.Controls.Add(this.label_File);
			this.Controls.Add(this.linkedTextBox_File);
			this.Controls.Add(this.button_Browse);
			this.Controls.Add(this.label_Fps);
			this.Controls.Add(this.linkedTextBox_Fps);
			this.Name = "Form_EditExportAVICal";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private TallaNia.LinkedCheckBox linkedCheckBox_Export;
		private System.Windows.Forms.Label label_File;
		private TallaNia.LinkedTextBox linkedTextBox_File;
		private System.Windows.Forms.Button button_Browse;
		private System.Windows.Forms.Label label_Fps;
		private TallaNia.LinkedTextBox linkedTextBox_Fps;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
	}
}
