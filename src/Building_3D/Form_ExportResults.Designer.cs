namespace Building_3D
{
	partial class Form_ExportResults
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
			this.linkedTextBox_File = new TallaNia.LinkedTextBox();
			this.button_Browse = new System.Windows.Forms.Button();
			this.label_Start = new System.Windows.Forms.Label();
			this.dateTimePicker_Start = new System.Windows.Forms.DateTimePicker();
			this.label_End = new System.Windows.Forms.Label();
			this.dateTimePicker_End = new System.Windows.Forms.DateTimePicker();
			this.label_TimeMultiply = new System.Windows.Forms.Label();
			this.linkedTextBox_TimeMultiply = new TallaNia.LinkedTextBox();
			this.label_ValuesMultiply = new System.Windows.Forms.Label();
			this.linkedTextBox_ValuesMultiply = new TallaNia.LinkedTextBox();
			this.linkedCheckBox_Heading = new TallaNia.LinkedCheckBox();
			this.linkedCheckBox_Date = new TallaNia.LinkedCheckBox();
			this.linkedCheckBox_Time = new TallaNia.LinkedCheckBox();
			this.linkedCheckBox_AllOtherData = new TallaNia.LinkedCheckBox();
			this.checkedListBox_Curves = new System.Windows.Forms.CheckedListBox();
			this.button_All = new System.Windows.Forms.Button();
			this.button_None = new System.Windows.Forms.Button();
			this.button_Export = new System.Windows.Forms.Button();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			// 
			// label_File
			// 
			this.label_File.AutoSize = true;
			this.label_File.Location = new System.Drawing.Point(12, 15);
			this.label_File.Text = "File";
			this.label_File.Name = "label_File";
			// 
			// linkedTextBox_File
			// 
			this.linkedTextBox_File.Location = new System.Drawing.Point(120, 12);
			this.linkedTextBox_File.Notify_Changes = false;
			this.linkedTextBox_File.Size = new System.Drawing.Size(400, 21);
			this.linkedTextBox_File.WordWrap = false;
			this.linkedTextBox_File.Name = "linkedTextBox_File";
			// 
			// button_Browse
			// 
			this.button_Browse.Location = new System.Drawing.Point(526, 10);
			this.button_Browse.Size = new System.Drawing.Size(90, 25);
			this.button_Browse.Text = "Browse...";
			this.button_Browse.UseVisualStyleBackColor = true;
			this.button_Browse.Name = "button_Browse";
			this.button_Browse.Click += new System.EventHandler(this.button_Browse_Click);
			// 
			// label_Start
			// 
			this.label_Start.AutoSize = true;
			this.label_Start.Location = new System.Drawing.Point(12, 47);
			this.label_Start.Text = "Start";
			this.label_Start.Name = "label_Start";
			// 
			// dateTimePicker_Start
			// 
			this.dateTimePicker_Start.CustomFormat = "dd.MM.yyyy HH:mm";
			this.dateTimePicker_Start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_Start.Location = new System.Drawing.Point(120, 44);
			this.dateTimePicker_Start.Size = new System.Drawing.Size(160, 21);
			this.dateTimePicker_Start.Name = "dateTimePicker_Start";
			this.dateTimePicker_Start.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
			// 
			// label_End
			// 
			this.label_End.AutoSize = true;
			this.label_End.Location = new System.Drawing.Point(300, 47);
			this.label_End.Text = "End";
			this.label_End.Name = "label_End";
			// 
			// dateTimePicker_End
			// 
			this.dateTimePicker_End.CustomFormat = "dd.MM.yyyy HH:mm";
			this.dateTimePicker_End.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_End.Location = new System.Drawing.Point(356, 44);
			this.dateTimePicker_End.Size = new System.Drawing.Size(160, 21);
			this.dateTimePicker_End.Name = "dateTimePicker_End";
			this.dateTimePicker_End.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
			// 
			// label_TimeMultiply
			// 
			this.label_TimeMultiply.AutoSize = true;
			this.label_TimeMultiply.Location = new System.Drawing.Point(12, 79);
			this.label_TimeMultiply.Text = "x_x";
			this.label_TimeMultiply.Name = "label_TimeMultiply";
			// 
			// linkedTextBox_TimeMultiply
			// 
			this.linkedTextBox_TimeMultiply.LabelAssociated = this.label_TimeMultiply;
			this.linkedTextBox_TimeMultiply.Location = new System.Drawing.Point(220, 76);
			this.linkedTextBox_TimeMultiply.Notify_Changes = false;
			this.linkedTextBox_TimeMultiply.Size = new System.Drawing.Size(96, 21);
			this.linkedTextBox_TimeMultiply.WordWrap = false;
			this.linkedTextBox_TimeMultiply.Name = "linkedTextBox_TimeMultiply";
			// 
			// label_ValuesMultiply
			// 
			this.label_ValuesMultiply.AutoSize = true;
			this.label_ValuesMultiply.Location = new System.Drawing.Point(12, 109);
			this.label_ValuesMultiply.Text = "x_x";
			this.label_ValuesMultiply.Name = "label_ValuesMultiply";
			// 
			// linkedTextBox_ValuesMultiply
			// 
			this.linkedTextBox_ValuesMultiply.LabelAssociated = this.label_ValuesMultiply;
			this.linkedTextBox_ValuesMultiply.Location = new System.Drawing.Point(220, 106);
			this.linkedTextBox_ValuesMultiply.Notify_Changes = false;
			this.linkedTextBox_ValuesMultiply.Size = new System.Drawing.Size(96, 21);
			this.linkedTextBox_ValuesMultiply.WordWrap = false;
			this.linkedTextBox_ValuesMultiply.Name = "linkedTextBox_ValuesMultiply";
			// 
			// linkedCheckBox_Heading
			// 
			this.linkedCheckBox_Heading.AutoSize = true;
			this.linkedCheckBox_Heading.Location = new System.Drawing.Point(360, 78);
			this.linkedCheckBox_Heading.Notify_Changes = false;
			this.linkedCheckBox_Heading.Set_Text = false;
			this.linkedCheckBox_Heading.Text = "Attach heading";
			this.linkedCheckBox_Heading.UseVisualStyleBackColor = true;
			this.linkedCheckBox_Heading.Name = "linkedCheckBox_Heading";
			// 
			// linkedCheckBox_Date
			// 
			this.linkedCheckBox_Date.AutoSize = true;
			this.linkedCheckBox_Date.Location = new System.Drawing.Point(360, 102);
			this.linkedCheckBox_Date.Notify_Changes = false;
			this.linkedCheckBox_Date.Set_Text = false;
			this.linkedCheckBox_Date.Text = "Attach date";
			this.linkedCheckBox_Date.UseVisualStyleBackColor = true;
			this.linkedCheckBox_Date.Name = "linkedCheckBox_Date";
			// 
			// linkedCheckBox_Time
			// 
			this.linkedCheckBox_Time.AutoSize = true;
			this.linkedCheckBox_Time.Location = new System.Drawing.Point(360, 126);
			this.linkedCheckBox_Time.Notify_Changes = false;
			this.linkedCheckBox_Time.Set_Text = false;
			this.linkedCheckBox_Time.Text = "Attach time";
			this.linkedCheckBox_Time.UseVisualStyleBackColor = true;
			this.linkedCheckBox_Time.Name = "linkedCheckBox_Time";
			// 
			// linkedCheckBox_AllOtherData
			// 
			this.linkedCheckBox_AllOtherData.AutoSize = true;
			this.linkedCheckBox_AllOtherData.Location = new System.Drawing.Point(12, 140);
			this.linkedCheckBox_AllOtherData.Notify_Changes = false;
			this.linkedCheckBox_AllOtherData.Set_Text = false;
			this.linkedCheckBox_AllOtherData.Text = "Export also results of all components";
			this.linkedCheckBox_AllOtherData.UseVisualStyleBackColor = true;
			this.linkedCheckBox_AllOtherData.Name = "linkedCheckBox_AllOtherData";
			// 
			// checkedListBox_Curves
			// 
			this.checkedListBox_Curves.CheckOnClick = true;
			this.checkedListBox_Curves.IntegralHeight = false;
			this.checkedListBox_Curves.Location = new System.Drawing.Point(12, 170);
			this.checkedListBox_Curves.Size = new System.Drawing.Size(604, 250);
			this.checkedListBox_Curves.Name = "checkedListBox_Curves";
			this.checkedListBox_Curves.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox_Curves_ItemCheck);
			// 
			// button_All
			// 
			this.button_All.Location = new System.Drawing.Point(12, 428);
			this.button_All.Size = new System.Drawing.Size(90, 27);
			this.button_All.Text = "All";
			this.button_All.UseVisualStyleBackColor = true;
			this.button_All.Name = "button_All";
			this.button_All.Click += new System.EventHandler(this.button_All_Click);
			// 
			// button_None
			// 
			this.button_None.Location = new System.Drawing.Point(108, 428);
			this.button_None.Size = new System.Drawing.Size(90, 27);
			this.button_None.Text = "None";
			this.button_None.UseVisualStyleBackColor = true;
			this.button_None.Name = "button_None";
			this.button_None.Click += new System.EventHandler(this.button_All_Click);
			// 
			// button_Export
			// 
			this.button_Export.Location = new System.Drawing.Point(496, 428);
			this.button_Export.Size = new System.Drawing.Size(120, 27);
			this.button_Export.Text = "Export";
			this.button_Export.UseVisualStyleBackColor = true;
			this.button_Export.Name = "button_Export";
			this.button_Export.Click += new System.EventHandler(this.button_Export_Click);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "txt";
			this.saveFileDialog1.Filter = "Text (*.txt)|*.txt|All files (*.*)|*.*";
			// 
			// Form_ExportResults
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(630, 466);
			this.Controls.Add(this.label_File);
			this.Controls.Add(this.linkedTextBox_File);
			this.Controls.Add(this.button_Browse);
			this.Controls.Add(this.label_Start);
			this.Controls.Add(this.dateTimePicker_Start);
			this.Controls.Add(this.label_End);
			this.Controls.Add(this.dateTimePicker_End);
			this.Controls.Add(this.label_TimeMultiply);
			this.Controls.Add(this.linkedTextBox_TimeMultiply);
			this.Controls.Add(this.label_ValuesMultiply);
			this.Controls.Add(this.linkedTextBox_ValuesMultiply);
			this.Controls.Add(this.linkedCheckBox_Heading);
			this.Controls.Add(this.linkedCheckBox_Date);
			this.Controls.Add(this.linkedCheckBox_Time);
			this.Controls.Add(this.linkedCheckBox_AllOtherData);
			this.Controls.Add(this.checkedListBox_Curves);
			this.Controls.Add(this.button_All);
			this.Controls.Add(this.button_None);
			this.Controls.Add(this.button_Export);
			this.Name = "Form_ExportResults";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label_File;
		private TallaNia.LinkedTextBox linkedTextBox_File;
		private System.Windows.Forms.Button button_Browse;
		private System.Windows.Forms.Label label_Start;
		private System.Windows.Forms.DateTimePicker dateTimePicker_Start;
		private System.Windows.Forms.Label label_End;
		private System.Windows.Forms.DateTimePicker dateTimePicker_End;
		private System.Windows.Forms.Label label_TimeMultiply;
		private TallaNia.LinkedTextBox linkedTextBox_TimeMultiply;
		private System.Windows.Forms.Label label_ValuesMultiply;
		private TallaNia.LinkedTextBox linkedTextBox_ValuesMultiply;
		private TallaNia.LinkedCheckBox linkedCheckBox_Heading;
		private TallaNia.LinkedCheckBox linkedCheckBox_Date;
		private TallaNia.LinkedCheckBox linkedCheckBox_Time;
		private TallaNia.LinkedCheckBox linkedCheckBox_AllOtherData;
		private System.Windows.Forms.CheckedListBox checkedListBox_Curves;
		private System.Windows.Forms.Button button_All;
		private System.Windows.Forms.Button button_None;
		private System.Windows.Forms.Button button_Export;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
	}
}
