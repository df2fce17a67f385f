 using System;
 using System.Windows.Forms;
/*
       LinkedTextBox.cs

   The text box with data in it.
*/



namespace BranoRia
{
	public partial class LinkedTextBox : TextBox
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
			// LinkedTextBox
			//
			this.TextChanged += new EventHandler(this.LinkedTextBox_TextChanged);
			this.ReadOnlyChanged += new EventHandler(this.LinkedTextBox_ReadOnlyChanged);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
