/*
 * Dialog holding one linked text box for a solar protection device's maximum reduction factor,
 * bound when setData_ receives the device.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;
using TallaNia;

namespace Building_3D
{
	public class FormPH_SolarProtectionDevice : Form_BaseIntDialog
	{
		private Label label1;

		private LinkedTextBox linkedTextBox1;

		private IContainer components = null;

		public FormPH_SolarProtectionDevice()
		{
			InitializeComponent();
			HelpID = 1399;
		}

		public void setData_(d_SolarProtection dsp)
		{
			set_Data(dsp);
			// Links the box to the device's own MaxRedFactor value.
			linkedTextBox1.setData(dsp.MaxRedFactor);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.linkedTextBox1 = new TallaNia.LinkedTextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(444, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 15);
			this.label1.TabIndex = 4;
			this.label1.Text = "xx_x";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// linkedTextBox1
			// 
			this.linkedTextBox1.LabelAssociated = this.label1;
			this.linkedTextBox1.Location = new System.Drawing.Point(493, 12);
			this.linkedTextBox1.Name = "linkedTextBox1";
			this.linkedTextBox1.Notify_Changes = false;
			this.linkedTextBox1.Size = new System.Drawing.Size(90, 21);
			this.linkedTextBox1.TabIndex = 3;
			// 
			// FormPH_SolarProtectionDevice
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(604, 53);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.linkedTextBox1);
			this.Name = "FormPH_SolarProtectionDevice";
			this.Controls.SetChildIndex(this.linkedTextBox1, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
