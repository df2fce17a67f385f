using System;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;

namespace Building_3D
{
	/// <summary>
	/// Copies the selected inner polygons of Form_Polygon_EditFlat Count times, each shifted by
	/// the horizontal and vertical distance in the plane of the face.
	/// </summary>
	public partial class Form_VectorFlatCopyMove : Form_BaseExtDialog
	{
		private Form_Polygon_EditFlat fpe;
		private String_NV dx = new String_NV("Horizontal distance", UNITid.m, "0", 6, -1000.0, 1000.0);
		private String_NV dz = new String_NV("Vertical distance", UNITid.m, "0", 6, -1000.0, 1000.0);
		private String_NV Count = new String_NV("Count", UNITid._none, "1", 3, 1, 100);

		public Form_VectorFlatCopyMove(Form_Polygon_EditFlat fpe)
		{
			InitializeComponent();
			base.Translate();
			HelpID = (int)HelpNr.Form_VectorFlatCopyMove;
			this.fpe = fpe;
			Text = SC_D.tr("Copy and move");
			linkedTextBox_dx.setData(dx);
			linkedTextBox_dz.setData(dz);
			linkedTextBox_Count.setData(Count);
		}

		public override bool CanCloseAfterOKpressed(ref string ertext)
		{
			bool ok = SC_D.isOK(out ertext, dx, dz, Count);
			if (ok && Count.Val - Math.Floor(Count.Val) > 0.000000001)
			{
				ok = false;
				ertext = "It must be an integer number.";
			}
			if (ok && dx.Val == 0 && dz.Val == 0)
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

		/// <summary>
		/// The edit dialog keeps its own copy of the polygons; its data-changed state is what
		/// counts, so no project change is reported here.
		/// </summary>
		public override void setDataChangeAtClose(out bool coSet)
		{
			coSet = false;
		}

		public override void AfterClosed(bool OKpressed)
		{
			if (OKpressed) fpe.CreateMovePolygons(dx.Val, dz.Val, (int)Math.Round(Count.Val));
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
