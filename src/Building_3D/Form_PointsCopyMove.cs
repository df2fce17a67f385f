using System;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;

namespace Building_3D
{
	/// <summary>
	/// Vector and count for the 3D view's copy and move commands: copies of the selected
	/// vertices (0), components on the border of the main component (1) or on the selected
	/// vertices (2), copies of the main component (3) or of all selected components (4), each
	/// Count times shifted by the vector. OK hands them to OGL_View.AfterVectorEdited.
	/// </summary>
	public partial class Form_PointsCopyMove : Form_BaseExtDialog
	{
		private int ArtDialog;
		private OGL_View OGL_;
		private String_NV dx = new String_NV("dx", UNITid.m, "0", 6, -1000.0, 1000.0);
		private String_NV dy = new String_NV("dy", UNITid.m, "0", 6, -1000.0, 1000.0);
		private String_NV dz = new String_NV("dz", UNITid.m, "0", 6, -1000.0, 1000.0);
		private String_NV Count = new String_NV("Count", UNITid._none, "1", 3, 1, 100);

		private static readonly string[] Captions = { "New Copy/Move vertices", "Create component(s) of border",
			"Make component(s) on line", "New copy/move main component", "New copy/move all selected components" };

		public Form_PointsCopyMove(int iArt, OGL_View OGL)
		{
			InitializeComponent();
			base.Translate();
			HelpID = (int)HelpNr.Form_PointsCopyMove;
			ArtDialog = iArt;
			OGL_ = OGL;
			if (iArt >= 0 && iArt < Captions.Length) Text = SC_D.tr(Captions[iArt]);
			linkedTextBox_dx.setData(dx);
			linkedTextBox_dy.setData(dy);
			linkedTextBox_dz.setData(dz);
			linkedTextBox_Count.setData(Count);
		}

		public override bool CanCloseAfterOKpressed(ref string ertext)
		{
			bool ok = SC_D.isOK(out ertext, dx, dy, dz, Count);
			if (ok && Count.Val - Math.Floor(Count.Val) > 0.000000001)
			{
				ok = false;
				ertext = "It must be an integer number.";
			}
			// A zero vector would put every copy on its original.
			if (ok && dx.Val == 0 && dy.Val == 0 && dz.Val == 0)
			{
				ok = false;
				ertext = "Invalid input.";
			}
			return ok;
		}

		public override bool dataChanged(bool OKpressed)
		{
			return OKpressed;
		}

		public override void AfterClosed(bool OKpressed)
		{
			if (OKpressed) OGL_.AfterVectorEdited(ArtDialog, dx.Val, dy.Val, dz.Val, (int)Math.Round(Count.Val));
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
