namespace Building_3D
{
	partial class Form_NewInnerPolygon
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
			this.label_Type = new System.Windows.Forms.Label();
			this.comboBox_Type = new System.Windows.Forms.ComboBox();
			this.label_x = new System.Windows.Forms.Label();
			this.linkedTextBox_x = new TallaNia.LinkedTextBox();
			this.label_y = new System.Windows.Forms.Label();
			this.linkedTextBox_y = new TallaNia.LinkedTextBox();
			this.label_Width = new System.Windows.Forms.Label();
			this.linkedTextBox_Width = new TallaNia.LinkedTextBox();
			this.label_Height = new System.Windows.Forms.Label();
			this.linkedTextBox_Height = new TallaNia.LinkedTextBox();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Type
			// 
			this.label_Type.AutoSize = true;
			this.label_Type.Location = new System.Drawing.Point(40, 19);
			this.label_Type.Text = "Type";
			this.label_Type.Name = "label_Type";
			// 
			// comboBox_Type
			// 
			this.comboBox_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Type.Location = new System.Drawing.Point(200, 16);
			this.comboBox_Type.Size = new System.Drawing.Size(150, 23);
			this.comboBox_Type.Name = "comboBox_Type";
			this.comboBox_Type.SelectedIndexChanged += new System.EventHandler(this.comboBox_Type_SelectedIndexChanged);
			// 
			// label_x
			// 
			this.label_x.AutoSize = true;
			this.label_x.Location = new System.Drawing.Point(40, 53);
			this.label_x.Text = "x_x";
			this.label_x.Name = "label_x";
			// 
			// linkedTextBox_x
			// 
			this.linkedTextBox_x.LabelAssociated = this.label_x;
			this.linkedTextBox_x.Location = new System.Drawing.Point(200, 50);
			this.linkedTextBox_x.Notify_Changes = false;
			this.linkedTextBox_x.Size = new System.Drawing.Size(96, 21);
			this.linkedTextBox_x.WordWrap = false;
			this.linkedTextBox_x.Name = "linkedTextBox_x";
			// 
			// label_y
			// 
			this.label_y.AutoSize = true;
			this.label_y.Location = new System.Drawing.Point(40, 83);
			this.label_y.Text = "x_x";
			this.label_y.Name = "label_y";
			// 
			// linkedTextBox_y
			// 
			this.linkedTextBox_y.LabelAssociated = this.label_y;
			this.linkedTextBox_y.Location = new System.Drawing.Point(200, 80);
			this.linkedTextBox_y.Notify_Changes = false;
			this.linkedTextBox_y.Size = new System.Drawing.Size(96, 21);
			this.linkedTextBox_y.WordWrap = false;
			this.linkedTextBox_y.Name = "linkedTextBox_y";
			// 
			// label_Width
			// 
			this.label_Width.AutoSize = true;
			this.label_Width.Location = new System.Drawing.Point(40, 113);
			this.label_Width.Text = "x_x";
			this.label_Width.Name = "label_Width";
			// 
			// linkedTextBox_Width
			// 
			this.linkedTextBox_Width.LabelAssociated = this.label_Width;
			this.linkedTextBox_Width.Location = new System.Drawing.Point(200, 110);
			this.linkedTextBox_Width.Notify_Changes = false;
			this.linkedTextBox_Width.Size = new System.Drawing.Size(96, 21);
			this.linkedTextBox_Width.WordWrap = false;
			this.linkedTextBox_Width.Name = "linkedTextBox_Width";
			// 
			// label_Height
			// 
			this.label_Height.AutoSize = true;
			this.label_Height.Location = new System.Drawing.Point(40, 143);
			this.label_Height.Text = "x_x";
			this.label_Height.Name = "label_Height";
			// 
			// linkedTextBox_Height
			// 
			this.linkedTextBox_Height.LabelAssociated = this.label_Height;
			this.linkedTextBox_Height.Location = new System.Drawing.Point(200, 140);
			this.linkedTextBox_Height.Notify_Changes = false;
			this.linkedTextBox_Height.Size = new System.Drawing.Size(96, 21);
			this.linkedTextBox_Height.WordWrap = false;
			this.linkedTextBox_Height.Name = "linkedTextBox_Height";
			// 
			// Form_NewInnerPolygon
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(380, 234);
			this.Controls.Add(this.label_Type);
			this.Controls.Add(this.comboBox_Type);
			this.Controls.Add(this.label_x);
			this.Controls.Add(this.linkedTextBox_x);
			this.Controls.Add(this.label_y);
			this.Controls.Add(this.linkedTextBox_y);
			this.Controls.Add(this.label_Width);
			this.Controls.Add(this.linkedTextBox_Width);
			this.Controls.Add(this.label_Height);
			this.Controls.Add(this.linkedTextBox_Height);
			this.Name = "Form_NewInnerPolygon";
			this.Controls.SetChildIndex(this.panel1, 0);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label_Type;
		private System.Windows.Forms.ComboBox comboBox_Type;
		private System.Windows.Forms.Label label_x;
		private TallaNia.LinkedTextBox linkedTextBox_x;
		private System.Windows.Forms.Label label_y;
		private TallaNia.LinkedTextBox linkedTextBox_y;
		private System.Windows.Forms.Label label_Width;
		private TallaNia.LinkedTextBox linkedTextBox_Width;
		private System.Windows.Forms.Label label_Height;
		private TallaNia.LinkedTextBox linkedTextBox_Height;
	}
}
