using System;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;

namespace Building_3D
{
	/// <summary>
	/// The project node's dialog: the pages with the project data (client, building, owner,
	/// responsible person) and the project image.
	/// </summary>
	public partial class Form_ProjectData : Form_BaseIntDialog
	{
		public static Int_N tabIndex = new Int_N(0);

		public Form_ProjectData()
		{
			InitializeComponent();
			Translate();
			HelpID = (int)HelpNr.Form_ProjectData;
			CreateTabs(3, new string[] { "Project data", "Image" }, new Form[] { new Form_ProjectData_Data(), new Form_ProjectData_Image() });
		}

		public override void setData(object o)
		{
			set_Data(o);
			setDataTabs(o, tabIndex, 0, 1);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
