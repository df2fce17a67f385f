namespace Building_3D
{
	partial class Form_PointsCopyMove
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
			this.label_dx = new System.Windows.Forms.Label();
			this.linkedTextBox_dx = new TallaNia.LinkedTextBox();
			this.label_dy = new System.Windows.Forms.Label();
			this.linkedTextBox_dy = new TallaNia.LinkedTextBox();
			this.label_dz = new System.Windows.Forms.Label();
			this.linkedTextBox_dz = new TallaNia.LinkedTextBox();
			this.label_Count = new System.Windows.Forms.Label();
			this.linkedTextBox_Count = new TallaNia.LinkedTextBox();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_dx
			// 
			this.label_dx.AutoSize = true;
			this.label_dx.Location = new System.Drawing.Point(40, 19);
			this.label_dx.Text = "x_x";
			this.label_dx.Name = "label_dx";
			// 
			// linkedTextBox_dx
			// 
			this.linkedTextBox_dx.LabelAssociated = this.label_dx;
			this.linkedTextBox_dx.Location = new System.Drawing.Point(200, 16);
			this.linkedTextBox_dx.Notify_Changes = false;
			this.linkedTextBox_dx.Size = new System.Drawing.Size(96, 21);
			this.linkedTextBox_dx.WordWrap = false;
			this.linkedTextBox_dx.Name = "linkedTextBox_dx";
			// 
			// label_dy
			// 
			this.label_dy.AutoSize = true;
			this.label_dy.Location = new System.Drawing.Point(40, 49);
			this.label_dy.Text = "x_x";
			this.label_dy.Name = "label_dy";
			// 
			// linkedTextBox_dy
			// 
			this.linkedTextBox_dy.LabelAssociated = this.label_dy;
			this.linkedTextBox_dy.Location = new System.Drawing.Point(200, 46);
			this.linkedTextBox_dy.Notify_Changes = false;
			this.linkedTextBox_dy.Size = new System.Drawing.Size(96, 21);
			this.linkedTextBox_dy.WordWrap = false;
			this.linkedTextBox_dy.Name = "linkedTextBox_dy";
			// 
			// label_dz
			// 
			this.label_dz.AutoSize = true;
			this.label_dz.Location = new System.Drawing.Point(40, 79);
			this.label_dz.Text = "x_x";
			this.label_dz.Name = "label_dz";
			// 
			// linkedTextBox_dz
			// 
			this.linkedTextBox_dz.LabelAssociated = this.label_dz;
			this.linkedTextBox_dz.Location = new System.Drawing.Point(200, 76);
			this.linkedTextBox_dz.Notify_Changes = false;
			this.linkedTextBox_dz.Size = new System.Drawing.Size(96, 21);
			this.linkedTextBox_dz.WordWrap = false;
			this.linkedTextBox_dz.Name = "linkedTextBox_dz";
			// 
			// label_Count
			// 
			this.label_Count.AutoSize = true;
			this.label_Count.Location = new System.Drawing.Point(40, 109);
			this.label_Count.Text = "x_x";
			this.label_Count.Name = "label_Count";
			// 
			// linkedTextBox_Count
			// 
			this.linkedTextBox_Count.LabelAssociated = this.label_Count;
			this.linkedTextBox_Count.Location = new System.Drawing.Point(200, 106);
			this.linkedTextBox_Count.Notify_Changes = false;
			this.linkedTextBox_Count.Size = new System.Drawing.Size(96, 21);
			this.linkedTextBox_Count.WordWrap = false;
			this.linkedTextBox_Count.Name = "linkedTextBox_Count";
			// 
			// Form_PointsCopyMove
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(380, 200);
			this.Controls.Add(this.label_dx);
			this.Controls.Add(this.linkedTextBox_dx);
			this.Controls.Add(this.label_dy);
			this.Controls.Add(this.linkedTextBox_dy);
			this.Controls.Add(this.label_dz);
			this.Controls.Add(this.linkedTextBox_dz);
			this.Controls.Add(this.label_Count);
			this.Controls.Add(this.linkedTextBox_Count);
			this.Name = "Form_PointsCopyMove";
			this.Controls.SetChildIndex(this.panel1, 0);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label_dx;
		private TallaNia.LinkedTextBox linkedTextBox_dx;
		private System.Windows.Forms.Label label_dy;
		private TallaNia.LinkedTextBox linkedTextBox_dy;
		private System.Windows.Forms.Label label_dz;
		private TallaNia.LinkedTextBox linkedTextBox_dz;
		private System.Windows.Forms.Label label_Count;
		private TallaNia.LinkedTextBox linkedTextBox_Count;
	}
}
