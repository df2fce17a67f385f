namespace Building_3D
{
	partial class Form_ComponentWUFIplus_Surface_Moisture
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		private void InitializeComponent()
		{
			this.groupBox_Sd = new System.Windows.Forms.GroupBox();
			this.linkedComboBox_ListSdE = new TallaNia.LinkedComboBox();
			this.linkedComboBox_ListSdI = new TallaNia.LinkedComboBox();
			this.linkedTextBox_SdE = new TallaNia.LinkedTextBox();
			this.linkedTextBox_SdI = new TallaNia.LinkedTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox_Rain = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.linkedTextBox_R2 = new TallaNia.LinkedTextBox();
			this.linkedComboBox_RainAbsorption = new TallaNia.LinkedComboBox();
			this.linkedComboBox_RainLoad = new TallaNia.LinkedComboBox();
			this.linkedTextBox_RA = new TallaNia.LinkedTextBox();
			this.linkedTextBox_R1 = new TallaNia.LinkedTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox_Sd.SuspendLayout();
			this.groupBox_Rain.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox_Sd
			// 
			this.groupBox_Sd.Controls.Add(this.linkedComboBox_ListSdE);
			this.groupBox_Sd.Controls.Add(this.linkedComboBox_ListSdI);
			this.groupBox_Sd.Controls.Add(this.linkedTextBox_SdE);
			this.groupBox_Sd.Controls.Add(this.linkedTextBox_SdI);
			this.groupBox_Sd.Controls.Add(this.label2);
			this.groupBox_Sd.Controls.Add(this.label1);
			this.groupBox_Sd.Location = new System.Drawing.Point(6, 12);
			this.groupBox_Sd.Name = "groupBox_Sd";
			this.groupBox_Sd.Size = new System.Drawing.Size(511, 136);
			this.groupBox_Sd.TabIndex = 1;
			this.groupBox_Sd.TabStop = false;
			this.groupBox_Sd.Text = "groupBox1";
			// 
			// linkedComboBox_ListSdE
			// 
			this.linkedComboBox_ListSdE.FormattingEnabled = true;
			this.linkedComboBox_ListSdE.Items_Dynamical = true;
			this.linkedComboBox_ListSdE.LabelAssociated = null;
			this.linkedComboBox_ListSdE.Location = new System.Drawing.Point(96, 99);
			this.linkedComboBox_ListSdE.MaxDropDownItems = 30;
			this.linkedComboBox_ListSdE.Name = "linkedComboBox_ListSdE";
			this.linkedComboBox_ListSdE.Notify_Changes = false;
			this.linkedComboBox_ListSdE.Size = new System.Drawing.Size(396, 23);
			this.linkedComboBox_ListSdE.TabIndex = 5;
			// 
			// linkedComboBox_ListSdI
			// 
			this.linkedComboBox_ListSdI.FormattingEnabled = true;
			this.linkedComboBox_ListSdI.Items_Dynamical = true;
			this.linkedComboBox_ListSdI.LabelAssociated = null;
			this.linkedComboBox_ListSdI.Location = new System.Drawing.Point(96, 48);
			this.linkedComboBox_ListSdI.MaxDropDownItems = 30;
			this.linkedComboBox_ListSdI.Name = "linkedComboBox_ListSdI";
			this.linkedComboBox_ListSdI.Notify_Changes = false;
			this.linkedComboBox_ListSdI.Size = new System.Drawing.Size(396, 23);
			this.linkedComboBox_ListSdI.TabIndex = 4;
			// 
			// linkedTextBox_SdE
			// 
			this.linkedTextBox_SdE.LabelAssociated = null;
			this.linkedTextBox_SdE.Location = new System.Drawing.Point(16, 99);
			this.linkedTextBox_SdE.Name = "linkedTextBox_SdE";
			this.linkedTextBox_SdE.Notify_Changes = true;
			this.linkedTextBox_SdE.Size = new System.Drawing.Size(72, 21);
			this.linkedTextBox_SdE.TabIndex = 3;
			// 
			// linkedTextBox_SdI
			// 
			this.linkedTextBox_SdI.LabelAssociated = null;
			this.linkedTextBox_SdI.Location = new System.Drawing.Point(16, 48);
			this.linkedTextBox_SdI.Name = "linkedTextBox_SdI";
			this.linkedTextBox_SdI.Notify_Changes = true;
			this.linkedTextBox_SdI.Size = new System.Drawing.Size(72, 21);
			this.linkedTextBox_SdI.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 78);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 15);
			this.label2.TabIndex = 1;
			this.label2.Text = "Outer surface";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(19, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(78, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "Inner surface";
			// 
			// groupBox_Rain
			// 
			this.groupBox_Rain.Controls.Add(this.label7);
			this.groupBox_Rain.Controls.Add(this.label6);
			this.groupBox_Rain.Controls.Add(this.label5);
			this.groupBox_Rain.Controls.Add(this.linkedTextBox_R2);
			this.groupBox_Rain.Controls.Add(this.linkedComboBox_RainAbsorption);
			this.groupBox_Rain.Controls.Add(this.linkedComboBox_RainLoad);
			this.groupBox_Rain.Controls.Add(this.linkedTextBox_RA);
			this.groupBox_Rain.Controls.Add(this.linkedTextBox_R1);
			this.groupBox_Rain.Controls.Add(this.label3);
			this.groupBox_Rain.Controls.Add(this.label4);
			this.groupBox_Rain.Location = new System.Drawing.Point(6, 163);
			this.groupBox_Rain.Name = "groupBox_Rain";
			this.groupBox_Rain.Size = new System.Drawing.Size(511, 156);
			this.groupBox_Rain.TabIndex = 2;
			this.groupBox_Rain.TabStop = false;
			this.groupBox_Rain.Text = "Rain";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(159, 81);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(273, 15);
			this.label7.TabIndex = 9;
			this.label7.Text = "Note: Rain Load = Rain * (R1 + R2*WindVelocity)";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(44, 79);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(30, 15);
			this.label6.TabIndex = 8;
			this.label6.Text = "R2_";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(24, 50);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(49, 15);
			this.label5.TabIndex = 7;
			this.label5.Text = "R1 [ - ]_";
			// 
			// linkedTextBox_R2
			// 
			this.linkedTextBox_R2.LabelAssociated = this.label6;
			this.linkedTextBox_R2.Location = new System.Drawing.Point(77, 76);
			this.linkedTextBox_R2.Name = "linkedTextBox_R2";
			this.linkedTextBox_R2.Notify_Changes = true;
			this.linkedTextBox_R2.Size = new System.Drawing.Size(72, 21);
			this.linkedTextBox_R2.TabIndex = 6;
			// 
			// linkedComboBox_RainAbsorption
			// 
			this.linkedComboBox_RainAbsorption.FormattingEnabled = true;
			this.linkedComboBox_RainAbsorption.Items_Dynamical = true;
			this.linkedComboBox_RainAbsorption.LabelAssociated = null;
			this.linkedComboBox_RainAbsorption.Location = new System.Drawing.Point(90, 122);
			this.linkedComboBox_RainAbsorption.MaxDropDownItems = 30;
			this.linkedComboBox_RainAbsorption.Name = "linkedComboBox_RainAbsorption";
			this.linkedComboBox_RainAbsorption.Notify_Changes = false;
			this.linkedComboBox_RainAbsorption.Size = new System.Drawing.Size(401, 23);
			this.linkedComboBox_RainAbsorption.TabIndex = 5;
			// 
			// linkedComboBox_RainLoad
			// 
			this.linkedComboBox_RainLoad.FormattingEnabled = true;
			this.linkedComboBox_RainLoad.Items_Dynamical = true;
			this.linkedComboBox_RainLoad.LabelAssociated = null;
			this.linkedComboBox_RainLoad.Location = new System.Drawing.Point(154, 48);
			this.linkedComboBox_RainLoad.MaxDropDownItems = 30;
			this.linkedComboBox_RainLoad.Name = "linkedComboBox_RainLoad";
			this.linkedComboBox_RainLoad.Notify_Changes = false;
			this.linkedComboBox_RainLoad.Size = new System.Drawing.Size(338, 23);
			this.linkedComboBox_RainLoad.TabIndex = 4;
			// 
			// linkedTextBox_RA
			// 
			this.linkedTextBox_RA.LabelAssociated = null;
			this.linkedTextBox_RA.Location = new System.Drawing.Point(18, 123);
			this.linkedTextBox_RA.Name = "linkedTextBox_RA";
			this.linkedTextBox_RA.Notify_Changes = true;
			this.linkedTextBox_RA.Size = new System.Drawing.Size(63, 21);
			this.linkedTextBox_RA.TabIndex = 3;
			// 
			// linkedTextBox_R1
			// 
			this.linkedTextBox_R1.LabelAssociated = this.label5;
			this.linkedTextBox_R1.Location = new System.Drawing.Point(77, 48);
			this.linkedTextBox_R1.Name = "linkedTextBox_R1";
			this.linkedTextBox_R1.Notify_Changes = true;
			this.linkedTextBox_R1.Size = new System.Drawing.Size(72, 21);
			this.linkedTextBox_R1.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(21, 104);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(26, 15);
			this.label3.TabIndex = 1;
			this.label3.Text = "x_x";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(19, 25);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(222, 15);
			this.label4.TabIndex = 0;
			this.label4.Text = "Rain load coefficients (external surface)";
			// 
			// Form_ComponentWUFIplus_Surface_Moisture
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(541, 341);
			this.Controls.Add(this.groupBox_Rain);
			this.Controls.Add(this.groupBox_Sd);
			this.Name = "Form_ComponentWUFIplus_Surface_Moisture";
			this.Text = "xxx";
			this.Controls.SetChildIndex(this.groupBox_Sd, 0);
			this.Controls.SetChildIndex(this.groupBox_Rain, 0);
			this.groupBox_Sd.ResumeLayout(false);
			this.groupBox_Sd.PerformLayout();
			this.groupBox_Rain.ResumeLayout(false);
			this.groupBox_Rain.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox_Sd;
		private TallaNia.LinkedTextBox linkedTextBox_SdE;
		private TallaNia.LinkedTextBox linkedTextBox_SdI;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private TallaNia.LinkedComboBox linkedComboBox_ListSdE;
		private TallaNia.LinkedComboBox linkedComboBox_ListSdI;
		private System.Windows.Forms.GroupBox groupBox_Rain;
		private TallaNia.LinkedComboBox linkedComboBox_RainAbsorption;
		private TallaNia.LinkedComboBox linkedComboBox_RainLoad;
		private TallaNia.LinkedTextBox linkedTextBox_RA;
		private TallaNia.LinkedTextBox linkedTextBox_R1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private TallaNia.LinkedTextBox linkedTextBox_R2;
	}
}
