using System.Drawing;
using System.Windows.Forms;

namespace RS_Forms
{
	/// <summary>
	/// A page that only shows a note, e.g. "Not relevant." in place of a page that does not apply.
	/// </summary>
	public class Form_Info : Form_BaseIntDialog
	{
		private Label label1;

		public Form_Info(string sInfo)
		{
			label1 = new Label();
			label1.Dock = DockStyle.Fill;
			label1.Padding = new Padding(10);
			label1.Name = "label1";
			label1.Text = sInfo;
			Controls.Add(label1);
		}
	}
}
