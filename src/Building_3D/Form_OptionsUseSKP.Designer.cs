namespace Building_3D
{
	partial class Form_OptionsUseSKP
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
			this.linkedCheckBox_UseSketchUp = new TallaNia.LinkedCheckBox();
			this.label_DirPlugin = new System.Windows.Forms.Label();
			this.linkedTextBox_DirPlugin = new TallaNia.LinkedTextBox();
			this.button_Browse = new System.Windows.Forms.Button();
			this.groupBox_Import = new System.Windows.Forms.GroupBox();
			this.linkedCheckBox_GroupComponents = new TallaNia.LinkedCheckBox();
			this.linkedCheckBox_CheckPolygons = new TallaNia.LinkedCheckBox();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.groupBox_Import.SuspendLayout();
			this.SuspendLayout();
			// 
			// linkedCheckBox_UseSketchUp
			// 
			this.linkedCheckBox_UseSketchUp.AutoSize = true;
			this.linkedCheckBox_UseSketchUp.Location = new System.Drawing.Point(14, 14);
			this.linkedCheckBox_UseSketchUp.Notify_Changes = false;
			this.linkedCheckBox_UseSketchUp.Set_Text = false;
			this.linkedCheckBox_UseSketchUp.Text = "Use SketchUp plugin";
			this.linkedCheckBox_UseSketchUp.UseVisualStyleBackColor = true;
			this.linkedCheckBox_UseSketchUp.Name = "linkedCheckBox_UseSketchUp";
			this.linkedCheckBox_UseSketchUp.CheckedChanged += new System.EventHandler(this.linkedCheckBox_UseSketchUp_CheckedChanged);
			// 
			// label_DirPlugin
			// 
			this.label_DirPlugin.AutoSize = true;
			this.label_DirPlugin.Location = new System.Drawing.Point(14, 46);
			this.label_DirPlugin.Text = "Plugin folder of SketchUp";
			this.label_DirPlugin.Name = "label_DirPlugin";
			// 
			// linkedTextBox_DirPlugin
			// 
			this.linkedTextBox_DirPlugin.Location = new System.Drawing.Point(14, 66);
			this.linkedTextBox_DirPlugin.Notify_Changes = false;
			this.linkedTextBox_DirPlugin.Size = new System.Drawing.Size(440, 21);
			this.linkedTextBox_DirPlugin.WordWrap = false;
			this.linkedTextBox_DirPlugin.Name = "linkedTextBox_DirPlugin";
			// 
			// button_Browse
			// 
			this.button_Browse.Location = new System.Drawing.Point(462, 64);
			this.button_Browse.Size = new System.Drawing.Size(90, 25);
			this.button_Browse.Text = "Browse...";
			this.button_Browse.UseVisualStyleBackColor = true;
			this.button_Browse.Name = "button_Browse";
			this.button_Browse.Click += new System.EventHandler(this.button_Browse_Click);
			// 
			// groupBox_Import
			// 
			this.groupBox_Import.Controls.Add(this.linkedCheckBox_GroupComponents);
			this.groupBox_Import.Controls.Add(this.linkedCheckBox_CheckPolygons);
			this.groupBox_Import.Location = new System.Drawing.Point(14, 100);
			this.groupBox_Import.Size = new System.Drawing.Size(538, 84);
			this.groupBox_Import.TabStop = false;
			this.groupBox_Import.Text = "Import from SketchUp";
			this.groupBox_Import.Name = "groupBox_Import";
			// 
			// linkedCheckBox_GroupComponents
			// 
			this.linkedCheckBox_GroupComponents.AutoSize = true;
			this.linkedCheckBox_GroupComponents.Location = new System.Drawing.Point(12, 26);
			this.linkedCheckBox_GroupComponents.Notify_Changes = false;
			this.linkedCheckBox_GroupComponents.Set_Text = false;
			this.linkedCheckBox_GroupComponents.Text = "Group components";
			this.linkedCheckBox_GroupComponents.UseVisualStyleBackColor = true;
			this.linkedCheckBox_GroupComponents.Name = "linkedCheckBox_GroupComponents";
			// 
			// linkedCheckBox_CheckPolygons
			// 
			this.linkedCheckBox_CheckPolygons.AutoSize = true;
			this.linkedCheckBox_CheckPolygons.Location = new System.Drawing.Point(12, 52);
			this.linkedCheckBox_CheckPolygons.Notify_Changes = false;
			this.linkedCheckBox_CheckPolygons.Set_Text = false;
			this.linkedCheckBox_CheckPolygons.Text = "Check polygons if they can be added";
			this.linkedCheckBox_CheckPolygons.UseVisualStyleBackColor = true;
			this.linkedCheckBox_CheckPolygons.Name = "linkedCheckBox_CheckPolygons";
			// 
			// folderBrowserDialog1
			// 
			// 
			// Form_OptionsUseSKP
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(568, 200);
			this.Controls.Add(this.linkedCheckBox_UseSketchUp);
			this.Controls.Add(this.label_DirPlugin);
			this.Controls.Add(this.linkedTextBox_DirPlugin);
			this.Controls.Add(this.button_Browse);
			this.Controls.Add(this.groupBox_Import);
			this.Name = "Form_OptionsUseSKP";
			this.groupBox_Import.ResumeLayout(false);
			this.groupBox_Import.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private TallaNia.LinkedCheckBox linkedCheckBox_UseSketchUp;
		private System.Windows.Forms.Label label_DirPlugin;
		private TallaNia.LinkedTextBox linkedTextBox_DirPlugin;
		private System.Windows.Forms.Button button_Browse;
		private System.Windows.Forms.GroupBox groupBox_Import;
		private TallaNia.LinkedCheckBox linkedCheckBox_GroupComponents;
		private TallaNia.LinkedCheckBox linkedCheckBox_CheckPolygons;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
	}
}
