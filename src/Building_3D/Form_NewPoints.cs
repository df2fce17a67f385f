/*
 * Rows edited in the table are kept in ListPoint as d_Point_ entries. OK first checks every row,
 * and after closing the rows are converted to d_Point values and passed to
 * OGL_View.trySetNewPoints.
 */
using System;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Forms;

namespace Building_3D
{
	/// <summary>
	/// New vertices for the 3D view, one row (X, Y, Z) each. OK adds them to the building's
	/// points, where they stay selected.
	/// </summary>
	public partial class Form_NewPoints : Form_BaseExtDialog
	{
		private OGL_View OGL_;
		private List_Point_ ListPoint = new List_Point_();

		public Form_NewPoints(OGL_View OGL)
		{
			InitializeComponent();
			base.Translate();
			HelpID = (int)HelpNr.Form_NewPoints;
			OGL_ = OGL;
			Text = SC_D.tr("New vertices");
			// One empty row is added first, so the table opens with a row ready to edit.
			ListPoint.Add();
			editTable1.setData_cBasicArrayList(ListPoint, 1, 100);
		}

		public override bool CanCloseAfterOKpressed(ref string ertext)
		{
			bool ok = true;
			// The loop stops at the first invalid row, and its 1-based number leads the message,
			// so a bad third row gives "Row 3, " followed by the check's text.
			for (int i = 0; i < ListPoint.Count && ok; i++)
			{
				d_Point_ p = (d_Point_)ListPoint[i];
				ok = SC_D.isOK(out ertext, p.sX, p.sY, p.sZ);
				if (!ok) ertext = SC_D.tr("Row") + " " + (i + 1).ToString() + ", " + ertext;
			}
			return ok;
		}

		public override bool dataChanged(bool OKpressed)
		{
			return OKpressed;
		}

		public override void AfterClosed(bool OKpressed)
		{
			if (!OKpressed) return;
			List_Point lp = new List_Point();
			// Each row's checked values become one numeric d_Point, kept in row order.
			foreach (d_Point_ p in ListPoint) lp.Add(new d_Point(p.sX.Val, p.sY.Val, p.sZ.Val));
			OGL_.trySetNewPoints(lp);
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
