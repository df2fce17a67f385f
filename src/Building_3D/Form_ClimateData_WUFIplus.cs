/*
 * Dialog derived from Form_BaseIntDialog whose designer code sets only its size and name; Dispose
 * releases the designer container before the base cleanup.
 */
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;

namespace Building_3D
{
	public class Form_ClimateData_WUFIplus: Form_BaseIntDialog
	{
		
		private System.ComponentModel.IContainer components = null;

		public Form_ClimateData_WUFIplus()
		{
			InitializeComponent();
		}
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components!=null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		
		#region Windows Form Designer generated code
		
		
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// Form_ClimateData_WUFIplus
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize=new Size(406, 256);
			this.Name = "Form_ClimateData_WUFIplus";
			this.ResumeLayout(false);

		}
		 
		
		#endregion
	}
}
