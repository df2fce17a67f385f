namespace Building_3D
{
	partial class FormInt_OptionsView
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
			this.groupBox_View = new System.Windows.Forms.GroupBox();
			this.label_ComponentsAdjoined = new System.Windows.Forms.Label();
			this.linkedComboBox_ComponentsAdjoined = new TallaNia.LinkedComboBox();
			this.label_ViewEditOpenings = new System.Windows.Forms.Label();
			this.linkedComboBox_ViewEditOpenings = new TallaNia.LinkedComboBox();
			this.label_SizeVertices = new System.Windows.Forms.Label();
			this.linkedNumericUpDown_SizeVertices = new TallaNia.LinkedNumericUpDown();
			this.label_BkgColor = new System.Windows.Forms.Label();
			this.button_BkgColor = new System.Windows.Forms.Button();
			this.groupBox_Forms = new System.Windows.Forms.GroupBox();
			this.label_Comments = new System.Windows.Forms.Label();
			this.linkedComboBox_Comments = new TallaNia.LinkedComboBox();
			this.linkedCheckBox_EditorOutline = new TallaNia.LinkedCheckBox();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.groupBox_View.SuspendLayout();
			this.groupBox_Forms.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox_View
			// 
			this.groupBox_View.Controls.Add(this.label_ComponentsAdjoined);
			this.groupBox_View.Controls.Add(this.linkedComboBox_ComponentsAdjoined);
			this.groupBox_View.Controls.Add(this.label_ViewEditOpenings);
			this.groupBox_View.Controls.Add(this.linkedComboBox_ViewEditOpenings);
			this.groupBox_View.Controls.Add(this.label_SizeVertices);
			this.groupBox_View.Controls.Add(this.linkedNumericUpDown_SizeVertices);
			this.groupBox_View.Controls.Add(this.label_BkgColor);
			this.groupBox_View.Controls.Add(this.button_BkgColor);
			this.groupBox_View.Location = new System.Drawing.Point(10, 8);
			this.groupBox_View.Size = new System.Drawing.Size(560, 180);
			this.groupBox_View.TabStop = false;
			this.groupBox_View.Text = "3D-view";
			this.groupBox_View.Name = "groupBox_View";
			// 
			// label_ComponentsAdjoined
			// 
			this.label_ComponentsAdjoined.AutoSize = true;
			this.label_ComponentsAdjoined.Location = new System.Drawing.Point(10, 27);
			this.label_ComponentsAdjoined.Text = "x_x";
			this.label_ComponentsAdjoined.Name = "label_ComponentsAdjoined";
			// 
			// linkedComboBox_ComponentsAdjoined
			// 
			this.linkedComboBox_ComponentsAdjoined.LabelAssociated = this.label_ComponentsAdjoined;
			this.linkedComboBox_ComponentsAdjoined.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.linkedComboBox_ComponentsAdjoined.Items_Dynamical = true;
			this.linkedComboBox_ComponentsAdjoined.Location = new System.Drawing.Point(330, 24);
			this.linkedComboBox_ComponentsAdjoined.Notify_Changes = false;
			this.linkedComboBox_ComponentsAdjoined.Size = new System.Drawing.Size(220, 23);
			this.linkedComboBox_ComponentsAdjoined.Name = "linkedComboBox_ComponentsAdjoined";
			// 
			// label_ViewEditOpenings
			// 
			this.label_ViewEditOpenings.AutoSize = true;
			this.label_ViewEditOpenings.Location = new System.Drawing.Point(10, 57);
			this.label_ViewEditOpenings.Text = "x_x";
			this.label_ViewEditOpenings.Name = "label_ViewEditOpenings";
			// 
			// linkedComboBox_ViewEditOpenings
			// 
			this.linkedComboBox_ViewEditOpenings.LabelAssociated = this.label_ViewEditOpenings;
			this.linkedComboBox_ViewEditOpenings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.linkedComboBox_ViewEditOpenings.Items_Dynamical = true;
			this.linkedComboBox_ViewEditOpenings.Location = new System.Drawing.Point(330, 54);
			this.linkedComboBox_ViewEditOpenings.Notify_Changes = false;
			this.linkedComboBox_ViewEditOpenings.Size = new System.Drawing.Size(220, 23);
			this.linkedComboBox_ViewEditOpenings.Name = "linkedComboBox_ViewEditOpenings";
			// 
			// label_SizeVertices
			// 
			this.label_SizeVertices.AutoSize = true;
			this.label_SizeVertices.Location = new System.Drawing.Point(10, 87);
			this.label_SizeVertices.Text = "Size of vertices";
			this.label_SizeVertices.Name = "label_SizeVertices";
			// 
			// linkedNumericUpDown_SizeVertices
			// 
			this.linkedNumericUpDown_SizeVertices.Location = new System.Drawing.Point(330, 84);
			this.linkedNumericUpDown_SizeVertices.Maximum = new decimal(new int[] {10, 0, 0, 0});
			this.linkedNumericUpDown_SizeVertices.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.linkedNumericUpDown_SizeVertices.Notify_Changes = false;
			this.linkedNumericUpDown_SizeVertices.Size = new System.Drawing.Size(70, 21);
			this.linkedNumericUpDown_SizeVertices.Value = new decimal(new int[] {2, 0, 0, 0});
			this.linkedNumericUpDown_SizeVertices.Name = "linkedNumericUpDown_SizeVertices";
			this.linkedNumericUpDown_SizeVertices.ValueChanged += new System.EventHandler(this.linkedNumericUpDown_SizeVertices_ValueChanged);
			// 
			// label_BkgColor
			// 
			this.label_BkgColor.AutoSize = true;
			this.label_BkgColor.Location = new System.Drawing.Point(10, 119);
			this.label_BkgColor.Text = "Background color 3D-vizualization";
			this.label_BkgColor.Name = "label_BkgColor";
			// 
			// button_BkgColor
			// 
			this.button_BkgColor.Location = new System.Drawing.Point(330, 114);
			this.button_BkgColor.Size = new System.Drawing.Size(70, 25);
			this.button_BkgColor.Text = "";
			this.button_BkgColor.UseVisualStyleBackColor = true;
			this.button_BkgColor.Name = "button_BkgColor";
			this.button_BkgColor.Click += new System.EventHandler(this.button_BkgColor_Click);
			// 
			// groupBox_Forms
			// 
			this.groupBox_Forms.Controls.Add(this.label_Comments);
			this.groupBox_Forms.Controls.Add(this.linkedComboBox_Comments);
			this.groupBox_Forms.Controls.Add(this.linkedCheckBox_EditorOutline);
			this.groupBox_Forms.Location = new System.Drawing.Point(10, 194);
			this.groupBox_Forms.Size = new System.Drawing.Size(560, 90);
			this.groupBox_Forms.TabStop = false;
			this.groupBox_Forms.Text = "Forms";
			this.groupBox_Forms.Name = "groupBox_Forms";
			// 
			// label_Comments
			// 
			this.label_Comments.AutoSize = true;
			this.label_Comments.Location = new System.Drawing.Point(10, 27);
			this.label_Comments.Text = "x_x";
			this.label_Comments.Name = "label_Comments";
			// 
			// linkedComboBox_Comments
			// 
			this.linkedComboBox_Comments.LabelAssociated = this.label_Comments;
			this.linkedComboBox_Comments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.linkedComboBox_Comments.Items_Dynamical = true;
			this.linkedComboBox_Comments.Location = new System.Drawing.Point(330, 24);
			this.linkedComboBox_Comments.Notify_Changes = false;
			this.linkedComboBox_Comments.Size = new System.Drawing.Size(220, 23);
			this.linkedComboBox_Comments.Name = "linkedComboBox_Comments";
			// 
			// linkedCheckBox_EditorOutline
			// 
			this.linkedCheckBox_EditorOutline.AutoSize = true;
			this.linkedCheckBox_EditorOutline.Location = new System.Drawing.Point(10, 56);
			this.linkedCheckBox_EditorOutline.Notify_Changes = false;
			this.linkedCheckBox_EditorOutline.Set_Text = false;
			this.linkedCheckBox_EditorOutline.Text = "Show editor outline in not active cells";
			this.linkedCheckBox_EditorOutline.UseVisualStyleBackColor = true;
			this.linkedCheckBox_EditorOutline.Name = "linkedCheckBox_EditorOutline";
			// 
			// colorDialog1
			// 
			this.colorDialog1.FullOpen = true;
			// 
			// FormInt_OptionsView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(590, 300);
			this.Controls.Add(this.groupBox_View);
			this.Controls.Add(this.groupBox_Forms);
			this.Name = "FormInt_OptionsView";
			this.groupBox_View.ResumeLayout(false);
			this.groupBox_View.PerformLayout();
			this.groupBox_Forms.ResumeLayout(false);
			this.groupBox_Forms.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox_View;
		private System.Windows.Forms.Label label_ComponentsAdjoined;
		private TallaNia.LinkedComboBox linkedComboBox_ComponentsAdjoined;
		private System.Windows.Forms.Label label_ViewEditOpenings;
		private TallaNia.LinkedComboBox linkedComboBox_ViewEditOpenings;
		private System.Windows.Forms.Label label_SizeVertices;
		private TallaNia.LinkedNumericUpDown linkedNumericUpDown_SizeVertices;
		private System.Windows.Forms.Label label_BkgColor;
		private System.Windows.Forms.Button button_BkgColor;
		private System.Windows.Forms.GroupBox groupBox_Forms;
		private System.Windows.Forms.Label label_Comments;
		private TallaNia.LinkedComboBox linkedComboBox_Comments;
		private TallaNia.LinkedCheckBox linkedCheckBox_EditorOutline;
		private System.Windows.Forms.ColorDialog colorDialog1;
	}
}
