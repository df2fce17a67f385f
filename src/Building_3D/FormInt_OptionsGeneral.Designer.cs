namespace Building_3D
{
	partial class FormInt_OptionsGeneral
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
			this.groupBox_General = new System.Windows.Forms.GroupBox();
			this.label_Language = new System.Windows.Forms.Label();
			this.linkedComboBox_Language = new TallaNia.LinkedComboBox();
			this.label_Units = new System.Windows.Forms.Label();
			this.linkedComboBox_Units = new TallaNia.LinkedComboBox();
			this.label_DimensionsVG = new System.Windows.Forms.Label();
			this.linkedComboBox_DimensionsVG = new TallaNia.LinkedComboBox();
			this.groupBox_Responsible = new System.Windows.Forms.GroupBox();
			this.label_Name = new System.Windows.Forms.Label();
			this.linkedTextBox_Name = new TallaNia.LinkedTextBox();
			this.label_Street = new System.Windows.Forms.Label();
			this.linkedTextBox_Street = new TallaNia.LinkedTextBox();
			this.label_PostalCode = new System.Windows.Forms.Label();
			this.linkedTextBox_PostalCode = new TallaNia.LinkedTextBox();
			this.label_Locality = new System.Windows.Forms.Label();
			this.linkedTextBox_Locality = new TallaNia.LinkedTextBox();
			this.label_Tel = new System.Windows.Forms.Label();
			this.linkedTextBox_Tel = new TallaNia.LinkedTextBox();
			this.label_LicenceNr = new System.Windows.Forms.Label();
			this.linkedTextBox_LicenceNr = new TallaNia.LinkedTextBox();
			this.groupBox_Project = new System.Windows.Forms.GroupBox();
			this.linkedTextBox_ProjectDirectory = new TallaNia.LinkedTextBox();
			this.button_Browse = new System.Windows.Forms.Button();
			this.groupBox_Recovery = new System.Windows.Forms.GroupBox();
			this.linkedCheckBox_SaveRecovery = new TallaNia.LinkedCheckBox();
			this.label_TimeInterval = new System.Windows.Forms.Label();
			this.linkedNumericUpDown_TimeInterval = new TallaNia.LinkedNumericUpDown();
			this.label_MaxCountFiles = new System.Windows.Forms.Label();
			this.linkedNumericUpDown_MaxCountFiles = new TallaNia.LinkedNumericUpDown();
			this.groupBox_Other = new System.Windows.Forms.GroupBox();
			this.linkedCheckBox_OwnThread = new TallaNia.LinkedCheckBox();
			this.linkedCheckBox_AcceptThickness = new TallaNia.LinkedCheckBox();
			this.linkedCheckBox_CheckUpdates = new TallaNia.LinkedCheckBox();
			this.linkedCheckBox_ProjectNameFootnote = new TallaNia.LinkedCheckBox();
			this.groupBox_Report = new System.Windows.Forms.GroupBox();
			this.linkedCheckBox_UseColorBkgTables = new TallaNia.LinkedCheckBox();
			this.button_ColorBkgTables = new System.Windows.Forms.Button();
			this.button_ColorBkgTopic = new System.Windows.Forms.Button();
			this.button_ColorFontTopic = new System.Windows.Forms.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.groupBox_General.SuspendLayout();
			this.groupBox_Responsible.SuspendLayout();
			this.groupBox_Project.SuspendLayout();
			this.groupBox_Recovery.SuspendLayout();
			this.groupBox_Other.SuspendLayout();
			this.groupBox_Report.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox_General
			// 
			this.groupBox_General.Controls.Add(this.label_Language);
			this.groupBox_General.Controls.Add(this.linkedComboBox_Language);
			this.groupBox_General.Controls.Add(this.label_Units);
			this.groupBox_General.Controls.Add(this.linkedComboBox_Units);
			this.groupBox_General.Controls.Add(this.label_DimensionsVG);
			this.groupBox_General.Controls.Add(this.linkedComboBox_DimensionsVG);
			this.groupBox_General.Location = new System.Drawing.Point(10, 8);
			this.groupBox_General.Size = new System.Drawing.Size(440, 120);
			this.groupBox_General.TabStop = false;
			this.groupBox_General.Text = "General";
			this.groupBox_General.Name = "groupBox_General";
			// 
			// label_Language
			// 
			this.label_Language.AutoSize = true;
			this.label_Language.Location = new System.Drawing.Point(10, 27);
			this.label_Language.Text = "x_x";
			this.label_Language.Name = "label_Language";
			// 
			// linkedComboBox_Language
			// 
			this.linkedComboBox_Language.LabelAssociated = this.label_Language;
			this.linkedComboBox_Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.linkedComboBox_Language.Items_Dynamical = true;
			this.linkedComboBox_Language.Location = new System.Drawing.Point(250, 24);
			this.linkedComboBox_Language.Notify_Changes = false;
			this.linkedComboBox_Language.Size = new System.Drawing.Size(180, 23);
			this.linkedComboBox_Language.Name = "linkedComboBox_Language";
			// 
			// label_Units
			// 
			this.label_Units.AutoSize = true;
			this.label_Units.Location = new System.Drawing.Point(10, 57);
			this.label_Units.Text = "x_x";
			this.label_Units.Name = "label_Units";
			// 
			// linkedComboBox_Units
			// 
			this.linkedComboBox_Units.LabelAssociated = this.label_Units;
			this.linkedComboBox_Units.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.linkedComboBox_Units.Items_Dynamical = true;
			this.linkedComboBox_Units.Location = new System.Drawing.Point(250, 54);
			this.linkedComboBox_Units.Notify_Changes = false;
			this.linkedComboBox_Units.Size = new System.Drawing.Size(180, 23);
			this.linkedComboBox_Units.Name = "linkedComboBox_Units";
			// 
			// label_DimensionsVG
			// 
			this.label_DimensionsVG.AutoSize = true;
			this.label_DimensionsVG.Location = new System.Drawing.Point(10, 87);
			this.label_DimensionsVG.Text = "x_x";
			this.label_DimensionsVG.Name = "label_DimensionsVG";
			// 
			// linkedComboBox_DimensionsVG
			// 
			this.linkedComboBox_DimensionsVG.LabelAssociated = this.label_DimensionsVG;
			this.linkedComboBox_DimensionsVG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.linkedComboBox_DimensionsVG.Items_Dynamical = true;
			this.linkedComboBox_DimensionsVG.Location = new System.Drawing.Point(250, 84);
			this.linkedComboBox_DimensionsVG.Notify_Changes = false;
			this.linkedComboBox_DimensionsVG.Size = new System.Drawing.Size(180, 23);
			this.linkedComboBox_DimensionsVG.Name = "linkedComboBox_DimensionsVG";
			// 
			// groupBox_Responsible
			// 
			this.groupBox_Responsible.Controls.Add(this.label_Name);
			this.groupBox_Responsible.Controls.Add(this.linkedTextBox_Name);
			this.groupBox_Responsible.Controls.Add(this.label_Street);
			this.groupBox_Responsible.Controls.Add(this.linkedTextBox_Street);
			this.groupBox_Responsible.Controls.Add(this.label_PostalCode);
			this.groupBox_Responsible.Controls.Add(this.linkedTextBox_PostalCode);
			this.groupBox_Responsible.Controls.Add(this.label_Locality);
			this.groupBox_Responsible.Controls.Add(this.linkedTextBox_Locality);
			this.groupBox_Responsible.Controls.Add(this.label_Tel);
			this.groupBox_Responsible.Controls.Add(this.linkedTextBox_Tel);
			this.groupBox_Responsible.Controls.Add(this.label_LicenceNr);
			this.groupBox_Responsible.Controls.Add(this.linkedTextBox_LicenceNr);
			this.groupBox_Responsible.Location = new System.Drawing.Point(10, 134);
			this.groupBox_Responsible.Size = new System.Drawing.Size(440, 206);
			this.groupBox_Responsible.TabStop = false;
			this.groupBox_Responsible.Text = "Responsible person (taken over by new projects)";
			this.groupBox_Responsible.Name = "groupBox_Responsible";
			// 
			// label_Name
			// 
			this.label_Name.AutoSize = true;
			this.label_Name.Location = new System.Drawing.Point(10, 27);
			this.label_Name.Text = "x_x";
			this.label_Name.Name = "label_Name";
			// 
			// linkedTextBox_Name
			// 
			this.linkedTextBox_Name.LabelAssociated = this.label_Name;
			this.linkedTextBox_Name.Location = new System.Drawing.Point(180, 24);
			this.linkedTextBox_Name.Notify_Changes = false;
			this.linkedTextBox_Name.Size = new System.Drawing.Size(250, 21);
			this.linkedTextBox_Name.WordWrap = false;
			this.linkedTextBox_Name.Name = "linkedTextBox_Name";
			// 
			// label_Street
			// 
			this.label_Street.AutoSize = true;
			this.label_Street.Location = new System.Drawing.Point(10, 56);
			this.label_Street.Text = "x_x";
			this.label_Street.Name = "label_Street";
			// 
			// linkedTextBox_Street
			// 
			this.linkedTextBox_Street.LabelAssociated = this.label_Street;
			this.linkedTextBox_Street.Location = new System.Drawing.Point(180, 53);
			this.linkedTextBox_Street.Notify_Changes = false;
			this.linkedTextBox_Street.Size = new System.Drawing.Size(250, 21);
			this.linkedTextBox_Street.WordWrap = false;
			this.linkedTextBox_Street.Name = "linkedTextBox_Street";
			// 
			// label_PostalCode
			// 
			this.label_PostalCode.AutoSize = true;
			this.label_PostalCode.Location = new System.Drawing.Point(10, 85);
			this.label_PostalCode.Text = "x_x";
			this.label_PostalCode.Name = "label_PostalCode";
			// 
			// linkedTextBox_PostalCode
			// 
			this.linkedTextBox_PostalCode.LabelAssociated = this.label_PostalCode;
			this.linkedTextBox_PostalCode.Location = new System.Drawing.Point(180, 82);
			this.linkedTextBox_PostalCode.Notify_Changes = false;
			this.linkedTextBox_PostalCode.Size = new System.Drawing.Size(250, 21);
			this.linkedTextBox_PostalCode.WordWrap = false;
			this.linkedTextBox_PostalCode.Name = "linkedTextBox_PostalCode";
			// 
			// label_Locality
			// 
			this.label_Locality.AutoSize = true;
			this.label_Locality.Location = new System.Drawing.Point(10, 114);
			this.label_Locality.Text = "x_x";
			this.label_Locality.Name = "label_Locality";
			// 
			// linkedTextBox_Locality
			// 
			this.linkedTextBox_Locality.LabelAssociated = this.label_Locality;
			this.linkedTextBox_Locality.Location = new System.Drawing.Point(180, 111);
			this.linkedTextBox_Locality.Notify_Changes = false;
			this.linkedTextBox_Locality.Size = new System.Drawing.Size(250, 21);
			this.linkedTextBox_Locality.WordWrap = false;
			this.linkedTextBox_Locality.Name = "linkedTextBox_Locality";
			// 
			// label_Tel
			// 
			this.label_Tel.AutoSize = true;
			this.label_Tel.Location = new System.Drawing.Point(10, 143);
			this.label_Tel.Text = "x_x";
			this.label_Tel.Name = "label_Tel";
			// 
			// linkedTextBox_Tel
			// 
			this.linkedTextBox_Tel.LabelAssociated = this.label_Tel;
			this.linkedTextBox_Tel.Location = new System.Drawing.Point(180, 140);
			this.linkedTextBox_Tel.Notify_Changes = false;
			this.linkedTextBox_Tel.Size = new System.Drawing.Size(250, 21);
			this.linkedTextBox_Tel.WordWrap = false;
			this.linkedTextBox_Tel.Name = "linkedTextBox_Tel";
			// 
			// label_LicenceNr
			// 
			this.label_LicenceNr.AutoSize = true;
			this.label_LicenceNr.Location = new System.Drawing.Point(10, 172);
			this.label_LicenceNr.Text = "x_x";
			this.label_LicenceNr.Name = "label_LicenceNr";
			// 
			// linkedTextBox_LicenceNr
			// 
			this.linkedTextBox_LicenceNr.LabelAssociated = this.label_LicenceNr;
			this.linkedTextBox_LicenceNr.Location = new System.Drawing.Point(180, 169);
			this.linkedTextBox_LicenceNr.Notify_Changes = false;
			this.linkedTextBox_LicenceNr.Size = new System.Drawing.Size(250, 21);
			this.linkedTextBox_LicenceNr.WordWrap = false;
			this.linkedTextBox_LicenceNr.Name = "linkedTextBox_LicenceNr";
			// 
			// groupBox_Project
			// 
			this.groupBox_Project.Controls.Add(this.linkedTextBox_ProjectDirectory);
			this.groupBox_Project.Controls.Add(this.button_Browse);
			this.groupBox_Project.Location = new System.Drawing.Point(10, 346);
			this.groupBox_Project.Size = new System.Drawing.Size(440, 58);
			this.groupBox_Project.TabStop = false;
			this.groupBox_Project.Text = "Projects";
			this.groupBox_Project.Name = "groupBox_Project";
			// 
			// linkedTextBox_ProjectDirectory
			// 
			this.linkedTextBox_ProjectDirectory.Location = new System.Drawing.Point(10, 24);
			this.linkedTextBox_ProjectDirectory.Notify_Changes = false;
			this.linkedTextBox_ProjectDirectory.Size = new System.Drawing.Size(330, 21);
			this.linkedTextBox_ProjectDirectory.WordWrap = false;
			this.linkedTextBox_ProjectDirectory.Name = "linkedTextBox_ProjectDirectory";
			// 
			// button_Browse
			// 
			this.button_Browse.Location = new System.Drawing.Point(346, 22);
			this.button_Browse.Size = new System.Drawing.Size(84, 25);
			this.button_Browse.Text = "Browse...";
			this.button_Browse.UseVisualStyleBackColor = true;
			this.button_Browse.Name = "button_Browse";
			this.button_Browse.Click += new System.EventHandler(this.button_Browse_Click);
			// 
			// groupBox_Recovery
			// 
			this.groupBox_Recovery.Controls.Add(this.linkedCheckBox_SaveRecovery);
			this.groupBox_Recovery.Controls.Add(this.label_TimeInterval);
			this.groupBox_Recovery.Controls.Add(this.linkedNumericUpDown_TimeInterval);
			this.groupBox_Recovery.Controls.Add(this.label_MaxCountFiles);
			this.groupBox_Recovery.Controls.Add(this.linkedNumericUpDown_MaxCountFiles);
			this.groupBox_Recovery.Location = new System.Drawing.Point(460, 8);
			this.groupBox_Recovery.Size = new System.Drawing.Size(360, 120);
			this.groupBox_Recovery.TabStop = false;
			this.groupBox_Recovery.Text = "Recovery";
			this.groupBox_Recovery.Name = "groupBox_Recovery";
			// 
			// linkedCheckBox_SaveRecovery
			// 
			this.linkedCheckBox_SaveRecovery.AutoSize = true;
			this.linkedCheckBox_SaveRecovery.Location = new System.Drawing.Point(10, 24);
			this.linkedCheckBox_SaveRecovery.Notify_Changes = false;
			this.linkedCheckBox_SaveRecovery.Set_Text = false;
			this.linkedCheckBox_SaveRecovery.Text = "Save recovery files";
			this.linkedCheckBox_SaveRecovery.UseVisualStyleBackColor = true;
			this.linkedCheckBox_SaveRecovery.Name = "linkedCheckBox_SaveRecovery";
			// 
			// label_TimeInterval
			// 
			this.label_TimeInterval.AutoSize = true;
			this.label_TimeInterval.Location = new System.Drawing.Point(10, 55);
			this.label_TimeInterval.Text = "x_x";
			this.label_TimeInterval.Name = "label_TimeInterval";
			// 
			// linkedNumericUpDown_TimeInterval
			// 
			this.linkedNumericUpDown_TimeInterval.LabelAssociated = this.label_TimeInterval;
			this.linkedNumericUpDown_TimeInterval.Location = new System.Drawing.Point(280, 52);
			this.linkedNumericUpDown_TimeInterval.Notify_Changes = false;
			this.linkedNumericUpDown_TimeInterval.Size = new System.Drawing.Size(70, 21);
			this.linkedNumericUpDown_TimeInterval.Name = "linkedNumericUpDown_TimeInterval";
			// 
			// label_MaxCountFiles
			// 
			this.label_MaxCountFiles.AutoSize = true;
			this.label_MaxCountFiles.Location = new System.Drawing.Point(10, 85);
			this.label_MaxCountFiles.Text = "x_x";
			this.label_MaxCountFiles.Name = "label_MaxCountFiles";
			// 
			// linkedNumericUpDown_MaxCountFiles
			// 
			this.linkedNumericUpDown_MaxCountFiles.LabelAssociated = this.label_MaxCountFiles;
			this.linkedNumericUpDown_MaxCountFiles.Location = new System.Drawing.Point(280, 82);
			this.linkedNumericUpDown_MaxCountFiles.Notify_Changes = false;
			this.linkedNumericUpDown_MaxCountFiles.Size = new System.Drawing.Size(70, 21);
			this.linkedNumericUpDown_MaxCountFiles.Name = "linkedNumericUpDown_MaxCountFiles";
			// 
			// groupBox_Other
			// 
			this.groupBox_Other.Controls.Add(this.linkedCheckBox_OwnThread);
			this.groupBox_Other.Controls.Add(this.linkedCheckBox_AcceptThickness);
			this.groupBox_Other.Controls.Add(this.linkedCheckBox_CheckUpdates);
			this.groupBox_Other.Controls.Add(this.linkedCheckBox_ProjectNameFootnote);
			this.groupBox_Other.Location = new System.Drawing.Point(460, 134);
			this.groupBox_Other.Size = new System.Drawing.Size(360, 130);
			this.groupBox_Other.TabStop = false;
			this.groupBox_Other.Text = "Other";
			this.groupBox_Other.Name = "groupBox_Other";
			// 
			// linkedCheckBox_OwnThread
			// 
			this.linkedCheckBox_OwnThread.AutoSize = true;
			this.linkedCheckBox_OwnThread.Location = new System.Drawing.Point(10, 24);
			this.linkedCheckBox_OwnThread.Notify_Changes = false;
			this.linkedCheckBox_OwnThread.Set_Text = false;
			this.linkedCheckBox_OwnThread.Text = "Calculation in own thread";
			this.linkedCheckBox_OwnThread.UseVisualStyleBackColor = true;
			this.linkedCheckBox_OwnThread.Name = "linkedCheckBox_OwnThread";
			// 
			// linkedCheckBox_AcceptThickness
			// 
			this.linkedCheckBox_AcceptThickness.AutoSize = true;
			this.linkedCheckBox_AcceptThickness.Location = new System.Drawing.Point(10, 49);
			this.linkedCheckBox_AcceptThickness.Notify_Changes = false;
			this.linkedCheckBox_AcceptThickness.Set_Text = false;
			this.linkedCheckBox_AcceptThickness.Text = "Accept material thickness from database";
			this.linkedCheckBox_AcceptThickness.UseVisualStyleBackColor = true;
			this.linkedCheckBox_AcceptThickness.Name = "linkedCheckBox_AcceptThickness";
			// 
			// linkedCheckBox_CheckUpdates
			// 
			this.linkedCheckBox_CheckUpdates.AutoSize = true;
			this.linkedCheckBox_CheckUpdates.Location = new System.Drawing.Point(10, 74);
			this.linkedCheckBox_CheckUpdates.Notify_Changes = false;
			this.linkedCheckBox_CheckUpdates.Set_Text = false;
			this.linkedCheckBox_CheckUpdates.Text = "Check for updates at start";
			this.linkedCheckBox_CheckUpdates.UseVisualStyleBackColor = true;
			this.linkedCheckBox_CheckUpdates.Name = "linkedCheckBox_CheckUpdates";
			// 
			// linkedCheckBox_ProjectNameFootnote
			// 
			this.linkedCheckBox_ProjectNameFootnote.AutoSize = true;
			this.linkedCheckBox_ProjectNameFootnote.Location = new System.Drawing.Point(10, 99);
			this.linkedCheckBox_ProjectNameFootnote.Notify_Changes = false;
			this.linkedCheckBox_ProjectNameFootnote.Set_Text = false;
			this.linkedCheckBox_ProjectNameFootnote.Text = "Project name and case in footnote";
			this.linkedCheckBox_ProjectNameFootnote.UseVisualStyleBackColor = true;
			this.linkedCheckBox_ProjectNameFootnote.Name = "linkedCheckBox_ProjectNameFootnote";
			// 
			// groupBox_Report
			// 
			this.groupBox_Report.Controls.Add(this.linkedCheckBox_UseColorBkgTables);
			this.groupBox_Report.Controls.Add(this.button_ColorBkgTables);
			this.groupBox_Report.Controls.Add(this.button_ColorBkgTopic);
			this.groupBox_Report.Controls.Add(this.button_ColorFontTopic);
			this.groupBox_Report.Location = new System.Drawing.Point(460, 270);
			this.groupBox_Report.Size = new System.Drawing.Size(360, 134);
			this.groupBox_Report.TabStop = false;
			this.groupBox_Report.Text = "Report tables";
			this.groupBox_Report.Name = "groupBox_Report";
			// 
			// linkedCheckBox_UseColorBkgTables
			// 
			this.linkedCheckBox_UseColorBkgTables.AutoSize = true;
			this.linkedCheckBox_UseColorBkgTables.Location = new System.Drawing.Point(10, 24);
			this.linkedCheckBox_UseColorBkgTables.Notify_Changes = false;
			this.linkedCheckBox_UseColorBkgTables.Set_Text = false;
			this.linkedCheckBox_UseColorBkgTables.Text = "Use background colour in tables";
			this.linkedCheckBox_UseColorBkgTables.UseVisualStyleBackColor = true;
			this.linkedCheckBox_UseColorBkgTables.Name = "linkedCheckBox_UseColorBkgTables";
			// 
			// button_ColorBkgTables
			// 
			this.button_ColorBkgTables.Location = new System.Drawing.Point(10, 52);
			this.button_ColorBkgTables.Size = new System.Drawing.Size(160, 25);
			this.button_ColorBkgTables.Text = "Table background";
			this.button_ColorBkgTables.UseVisualStyleBackColor = true;
			this.button_ColorBkgTables.Name = "button_ColorBkgTables";
			this.button_ColorBkgTables.Click += new System.EventHandler(this.button_Color_Click);
			// 
			// button_ColorBkgTopic
			// 
			this.button_ColorBkgTopic.Location = new System.Drawing.Point(10, 82);
			this.button_ColorBkgTopic.Size = new System.Drawing.Size(160, 25);
			this.button_ColorBkgTopic.Text = "Topic background";
			this.button_ColorBkgTopic.UseVisualStyleBackColor = true;
			this.button_ColorBkgTopic.Name = "button_ColorBkgTopic";
			this.button_ColorBkgTopic.Click += new System.EventHandler(this.button_Color_Click);
			// 
			// button_ColorFontTopic
			// 
			this.button_ColorFontTopic.Location = new System.Drawing.Point(180, 82);
			this.button_ColorFontTopic.Size = new System.Drawing.Size(160, 25);
			this.button_ColorFontTopic.Text = "Topic font";
			this.button_ColorFontTopic.UseVisualStyleBackColor = true;
			this.button_ColorFontTopic.Name = "button_ColorFontTopic";
			this.button_ColorFontTopic.Click += new System.EventHandler(this.button_Color_Click);
			// 
			// folderBrowserDialog1
			// 
			// 
			// colorDialog1
			// 
			this.colorDialog1.FullOpen = true;
			// 
			// FormInt_OptionsGeneral
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(830, 412);
			this.Controls.Add(this.groupBox_General);
			this.Controls.Add(this.groupBox_Responsible);
			this.Controls.Add(this.groupBox_Project);
			this.Controls.Add(this.groupBox_Recovery);
			this.Controls.Add(this.groupBox_Other);
			this.Controls.Add(this.groupBox_Report);
			this.Name = "FormInt_OptionsGeneral";
			this.groupBox_General.ResumeLayout(false);
			this.groupBox_General.PerformLayout();
			this.groupBox_Responsible.ResumeLayout(false);
			this.groupBox_Responsible.PerformLayout();
			this.groupBox_Project.ResumeLayout(false);
			this.groupBox_Project.PerformLayout();
			this.groupBox_Recovery.ResumeLayout(false);
			this.groupBox_Recovery.PerformLayout();
			this.groupBox_Other.ResumeLayout(false);
			this.groupBox_Other.PerformLayout();
			this.groupBox_Report.ResumeLayout(false);
			this.groupBox_Report.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox_General;
		private System.Windows.Forms.Label label_Language;
		private TallaNia.LinkedComboBox linkedComboBox_Language;
		private System.Windows.Forms.Label label_Units;
		private TallaNia.LinkedComboBox linkedComboBox_Units;
		private System.Windows.Forms.Label label_DimensionsVG;
		private TallaNia.LinkedComboBox linkedComboBox_DimensionsVG;
		private System.Windows.Forms.GroupBox groupBox_Responsible;
		private System.Windows.Forms.Label label_Name;
		private TallaNia.LinkedTextBox linkedTextBox_Name;
		private System.Windows.Forms.Label label_Street;
		private TallaNia.LinkedTextBox linkedTextBox_Street;
		private System.Windows.Forms.Label label_PostalCode;
		private TallaNia.LinkedTextBox linkedTextBox_PostalCode;
		private System.Windows.Forms.Label label_Locality;
		private TallaNia.LinkedTextBox linkedTextBox_Locality;
		private System.Windows.Forms.Label label_Tel;
		private TallaNia.LinkedTextBox linkedTextBox_Tel;
		private System.Windows.Forms.Label label_LicenceNr;
		private TallaNia.LinkedTextBox linkedTextBox_LicenceNr;
		private System.Windows.Forms.GroupBox groupBox_Project;
		private TallaNia.LinkedTextBox linkedTextBox_ProjectDirectory;
		private System.Windows.Forms.Button button_Browse;
		private System.Windows.Forms.GroupBox groupBox_Recovery;
		private TallaNia.LinkedCheckBox linkedCheckBox_SaveRecovery;
		private System.Windows.Forms.Label label_TimeInterval;
		private TallaNia.LinkedNumericUpDown linkedNumericUpDown_TimeInterval;
		private System.Windows.Forms.Label label_MaxCountFiles;
		private TallaNia.LinkedNumericUpDown linkedNumericUpDown_MaxCountFiles;
		private System.Windows.Forms.GroupBox groupBox_Other;
		private TallaNia.LinkedCheckBox linkedCheckBox_OwnThread;
		private TallaNia.LinkedCheckBox linkedCheckBox_AcceptThickness;
		private TallaNia.LinkedCheckBox linkedCheckBox_CheckUpdates;
		private TallaNia.LinkedCheckBox linkedCheckBox_ProjectNameFootnote;
		private System.Windows.Forms.GroupBox groupBox_Report;
		private TallaNia.LinkedCheckBox linkedCheckBox_UseColorBkgTables;
		private System.Windows.Forms.Button button_ColorBkgTables;
		private System.Windows.Forms.Button button_ColorBkgTopic;
		private System.Windows.Forms.Button button_ColorFontTopic;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.ColorDialog colorDialog1;
	}
}
