namespace Building_3D
{
	partial class Form_resultsOutputScope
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
			this.label_Available = new System.Windows.Forms.Label();
			this.label_Chosen = new System.Windows.Forms.Label();
			this.listBox_Available = new System.Windows.Forms.ListBox();
			this.listBox_Chosen = new System.Windows.Forms.ListBox();
			this.button_Add = new System.Windows.Forms.Button();
			this.button_Remove = new System.Windows.Forms.Button();
			this.button_Up = new System.Windows.Forms.Button();
			this.button_Down = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label_Available
			// 
			this.label_Available.AutoSize = true;
			this.label_Available.Location = new System.Drawing.Point(12, 10);
			this.label_Available.Text = "Available results";
			this.label_Available.Name = "label_Available";
			// 
			// label_Chosen
			// 
			this.label_Chosen.AutoSize = true;
			this.label_Chosen.Location = new System.Drawing.Point(330, 10);
			this.label_Chosen.Text = "Shown in the main window";
			this.label_Chosen.Name = "label_Chosen";
			// 
			// listBox_Available
			// 
			this.listBox_Available.IntegralHeight = false;
			this.listBox_Available.Location = new System.Drawing.Point(12, 30);
			this.listBox_Available.Size = new System.Drawing.Size(220, 300);
			this.listBox_Available.Name = "listBox_Available";
			// 
			// listBox_Chosen
			// 
			this.listBox_Chosen.IntegralHeight = false;
			this.listBox_Chosen.Location = new System.Drawing.Point(330, 30);
			this.listBox_Chosen.Size = new System.Drawing.Size(220, 300);
			this.listBox_Chosen.Name = "listBox_Chosen";
			// 
			// button_Add
			// 
			this.button_Add.Location = new System.Drawing.Point(240, 80);
			this.button_Add.Size = new System.Drawing.Size(82, 27);
			this.button_Add.Text = ">";
			this.button_Add.UseVisualStyleBackColor = true;
			this.button_Add.Name = "button_Add";
			this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
			// 
			// button_Remove
			// 
			this.button_Remove.Location = new System.Drawing.Point(240, 115);
			this.button_Remove.Size = new System.Drawing.Size(82, 27);
			this.button_Remove.Text = "<";
			this.button_Remove.UseVisualStyleBackColor = true;
			this.button_Remove.Name = "button_Remove";
			this.button_Remove.Click += new System.EventHandler(this.button_Remove_Click);
			// 
			// button_Up
			// 
			this.button_Up.Location = new System.Drawing.Point(240, 170);
			this.button_Up.Size = new System.Drawing.Size(82, 27);
			this.button_Up.Text = "Up";
			this.button_Up.UseVisualStyleBackColor = true;
			this.button_Up.Name = "button_Up";
			this.button_Up.Click += new System.EventHandler(this.button_UpDown_Click);
			// 
			// button_Down
			// 
			this.button_Down.Location = new System.Drawing.Point(240, 205);
			this.button_Down.Size = new System.Drawing.Size(82, 27);
			this.button_Down.Text = "Down";
			this.button_Down.UseVisualStyleBackColor = true;
			this.button_Down.Name = "button_Down";
			this.button_Down.Click += new System.EventHandler(this.button_UpDown_Click);
			// 
			// Form_resultsOutputScope
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(566, 345);
			this.Controls.Add(this.label_Available);
			this.Controls.Add(this.label_Chosen);
			this.Controls.Add(this.listBox_Available);
			this.Controls.Add(this.listBox_Chosen);
			this.Controls.Add(this.button_Add);
			this.Controls.Add(this.button_Remove);
			this.Controls.Add(this.button_Up);
			this.Controls.Add(this.button_Down);
			this.Name = "Form_resultsOutputScope";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label_Available;
		private System.Windows.Forms.Label label_Chosen;
		private System.Windows.Forms.ListBox listBox_Available;
		private System.Windows.Forms.ListBox listBox_Chosen;
		private System.Windows.Forms.Button button_Add;
		private System.Windows.Forms.Button button_Remove;
		private System.Windows.Forms.Button button_Up;
		private System.Windows.Forms.Button button_Down;
	}
}
