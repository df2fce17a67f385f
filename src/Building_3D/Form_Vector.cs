/*
 * Takes a displacement vector in three bounded fields and passes it to the 3D view only when OK is
 * pressed with valid, non-zero values. The dialog kind given to the constructor goes back
 * unchanged with the vector.
 */
using System;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;

namespace Building_3D
{
	/// <summary>
	/// Vector from each selected vertex along which the 3D view looks for intersection points
	/// with the polygons (kind 0). OK hands it to OGL_View.AfterVectorEdited.
	/// </summary>
	public partial class Form_Vector : Form_BaseExtDialog
	{
		private int ArtDialog;
		private OGL_View OGL_;
		private String_NV dx = new String_NV("dx", UNITid.m, "0", 6, -1000.0, 1000.0);
		private String_NV dy = new String_NV("dy", UNITid.m, "0", 6, -1000.0, 1000.0);
		private String_NV dz = new String_NV("dz", UNITid.m, "0", 6, -1000.0, 1000.0);

		public Form_Vector(int iArt, OGL_View OGL)
		{
			InitializeComponent();
			base.Translate();
			HelpID = (int)HelpNr.Form_Vector;
			ArtDialog = iArt;
			OGL_ = OGL;
			Text = SC_D.tr("Find intersecting points with vector");
			linkedTextBox_dx.setData(dx);
			linkedTextBox_dy.setData(dy);
			linkedTextBox_dz.setData(dz);
		}

		/// <summary>
		/// Each component must pass its own range check, -1000 to 1000 m, and all three zeros are
		/// refused because they give no direction.
		/// </summary>
		public override bool CanCloseAfterOKpressed(ref string ertext)
		{
			bool ok = SC_D.isOK(out ertext, dx, dy, dz);
			if (ok && dx.Val == 0 && dy.Val == 0 && dz.Val == 0)
			{
				ok = false;
				ertext = "Invalid input.";
			}
			return ok;
		}

		/// <summary>
		/// Reports no data change, whether or not OK was pressed.
		/// </summary>
		public override bool dataChanged(bool OKpressed)
		{
			return false;
		}

		public override void AfterClosed(bool OKpressed)
		{
			if (OKpressed) OGL_.AfterVectorEdited(ArtDialog, dx.Val, dy.Val, dz.Val);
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
