namespace Building_3D
{
	partial class Form_ProjectData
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
			this.SuspendLayout();
			// 
			// Form_ProjectData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(640, 560);
			this.Name = "Form_ProjectData";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

	}
}
