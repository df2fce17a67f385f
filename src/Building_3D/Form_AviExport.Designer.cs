namespace Building_3D
{
	partial class Form_AviExport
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
			this.label_File = new System.Windows.Forms.Label();
			this.label_Start = new System.Windows.Forms.Label();
			this.numericUpDown_Start = new System.Windows.Forms.NumericUpDown();
			this.label_End = new System.Windows.Forms.Label();
			this.numericUpDown_End = new System.Windows.Forms.NumericUpDown();
			this.label_EveryN = new System.Windows.Forms.Label();
			this.numericUpDown_EveryN = new System.Windows.Forms.NumericUpDown();
			this.label_Fps = new System.Windows.Forms.Label();
			this.numericUpDown_Fps = new System.Windows.Forms.NumericUpDown();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.button_Start = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label_File
			// 
			this.label_File.AutoSize = true;
			this.label_File.Location = new System.Drawing.Point(12, 10);
			this.label_File.Text = "";
			this.label_File.Name = "label_File";
			// 
			// label_Start
			// 
			this.label_Start.AutoSize = true;
			this.label_Start.Location = new System.Drawing.Point(12, 42);
			this.label_Start.Text = "First time step";
			this.label_Start.Name = "label_Start";
			// 
			// numericUpDown_Start
			// 
			this.numericUpDown_Start.Location = new System.Drawing.Point(220, 40);
			this.numericUpDown_Start.Maximum = new decimal(new int[] {1000000, 0, 0, 0});
			this.numericUpDown_Start.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDown_Start.Size = new System.Drawing.Size(80, 21);
			this.numericUpDown_Start.Value = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDown_Start.Name = "numericUpDown_Start";
			// 
			// label_End
			// 
			this.label_End.AutoSize = true;
			this.label_End.Location = new System.Drawing.Point(12, 72);
			this.label_End.Text = "Last time step";
			this.label_End.Name = "label_End";
			// 
			// numericUpDown_End
			// 
			this.numericUpDown_End.Location = new System.Drawing.Point(220, 70);
			this.numericUpDown_End.Maximum = new decimal(new int[] {1000000, 0, 0, 0});
			this.numericUpDown_End.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDown_End.Size = new System.Drawing.Size(80, 21);
			this.numericUpDown_End.Value = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDown_End.Name = "numericUpDown_End";
			// 
			// label_EveryN
			// 
			this.label_EveryN.AutoSize = true;
			this.label_EveryN.Location = new System.Drawing.Point(12, 102);
			this.label_EveryN.Text = "Every n-th time step";
			this.label_EveryN.Name = "label_EveryN";
			// 
			// numericUpDown_EveryN
			// 
			this.numericUpDown_EveryN.Location = new System.Drawing.Point(220, 100);
			this.numericUpDown_EveryN.Maximum = new decimal(new int[] {1000, 0, 0, 0});
			this.numericUpDown_EveryN.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDown_EveryN.Size = new System.Drawing.Size(80, 21);
			this.numericUpDown_EveryN.Value = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDown_EveryN.Name = "numericUpDown_EveryN";
			// 
			// label_Fps
			// 
			this.label_Fps.AutoSize = true;
			this.label_Fps.Location = new System.Drawing.Point(12, 132);
			this.label_Fps.Text = "Frames per second";
			this.label_Fps.Name = "label_Fps";
			// 
			// numericUpDown_Fps
			// 
			this.numericUpDown_Fps.Location = new System.Drawing.Point(220, 130);
			this.numericUpDown_Fps.Maximum = new decimal(new int[] {100, 0, 0, 0});
			this.numericUpDown_Fps.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDown_Fps.Size = new System.Drawing.Size(80, 21);
			this.numericUpDown_Fps.Value = new decimal(new int[] {10, 0, 0, 0});
			this.numericUpDown_Fps.Name = "numericUpDown_Fps";
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(12, 166);
			this.progressBar1.Size = new System.Drawing.Size(380, 18);
			this.progressBar1.Name = "progressBar1";
			// 
			// button_Start
			// 
			this.button_Start.Location = new System.Drawing.Point(180, 196);
			this.button_Start.Size = new System.Drawing.Size(100, 27);
			this.button_Start.Text = "Start";
			this.button_Start.UseVisualStyleBackColor = true;
			this.button_Start.Name = "button_Start";
			this.button_Start.Click += new System.EventHandler(this.button_Start_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(292, 196);
			this.button_Cancel.Size = new System.Drawing.Size(100, 27);
			this.button_Cancel.Text = "Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// Form_AviExport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(406, 236);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export AVI";
			this.Controls.Add(this.label_File);
			this.Controls.Add(this.label_Start);
			this.Controls.Add(this.numericUpDown_Start);
			this.Controls.Add(this.label_End);
			this.Controls.Add(this.numericUpDown_End);
			this.Controls.Add(this.label_EveryN);
			this.Controls.Add(this.numericUpDown_EveryN);
			this.Controls.Add(this.label_Fps);
			this.Controls.Add(this.numericUpDown_Fps);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.button_Start);
			this.Controls.Add(this.button_Cancel);
			this.Name = "Form_AviExport";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label_File;
		private System.Windows.Forms.Label label_Start;
		private System.Windows.Forms.NumericUpDown numericUpDown_Start;
		private System.Windows.Forms.Label label_End;
		private System.Windows.Forms.NumericUpDown numericUpDown_End;
		private System.Windows.Forms.Label label_EveryN;
		private System.Windows.Forms.NumericUpDown numericUpDown_EveryN;
		private System.Windows.Forms.Label label_Fps;
		private System.Windows.Forms.NumericUpDown numericUpDown_Fps;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Button button_Start;
		private System.Windows.Forms.Button button_Cancel;
	}
}
