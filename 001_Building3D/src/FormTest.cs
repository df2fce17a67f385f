using System.Windows.Forms;

namespace CT_Results
{
	/// <summary>
	/// Test window of the results, kept by SC_ProgData in a field that nothing opens.
	/// </summary>
	public class FormTest : Form
	{
		public FormTest()
		{
			Text = "Test";
		}
	}
}
