/*
      LinkedDatePicker.Designer.cs

   Date and Time edit control. Uses the fine windows control.
*/



using System;
using System.Windows.Forms;

namespace BranoRia
{
	public partial class LinkedDateTimePicker : DateTimePicker
	{
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			this.SuspendLayout();
			// 
			// LinkedDatePicker
			// 
            this.ValueChanged += new EventHandler( this.LinkedDateTimePicker_ValueChanged );
            this.Paint += new PaintEventHandler(this.Paint_1);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
