using System;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;

namespace Building_3D
{
	/// <summary>
	/// A new opening in the face edited by Form_Polygon_EditFlat: rectangle, triangle, circle or
	/// round arch, placed by its lower left corner (x, y from the lower left of the face) with
	/// width and height. OK inserts it; a polygon that does not fit is shown hatched in the face
	/// and the dialog stays open with the reason.
	/// </summary>
	public partial class Form_NewInnerPolygon : Form_BaseExtDialog
	{
		private Form_Polygon_EditFlat fpe;
		private String_NV x = new String_NV("x", UNITid.m, "0", 6, -1000.0, 1000.0);
		private String_NV y = new String_NV("y", UNITid.m, "0", 6, -1000.0, 1000.0);
		private String_NV width = new String_NV("Width", UNITid.m, "1", 6, 0.001, 1000.0);
		private String_NV height = new String_NV("Height", UNITid.m, "1", 6, 0.001, 1000.0);
		private bool inserted = false;

		public Form_NewInnerPolygon(Form_Polygon_EditFlat fpe)
		{
			InitializeComponent();
			base.Translate();
			HelpID = (int)HelpNr.Form_NewInnerPolygon;
			this.fpe = fpe;
			Text = SC_D.tr("New");
			comboBox_Type.Items.AddRange(new object[] { SC_D.tr("Rectangle"), SC_D.tr("Triangle"), SC_D.tr("Circle"), SC_D.tr("Round arch") });
			comboBox_Type.SelectedIndex = 0;
			linkedTextBox_x.setData(x);
			linkedTextBox_y.setData(y);
			linkedTextBox_Width.setData(width);
			linkedTextBox_Height.setData(height);
		}

		private void comboBox_Type_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A circle takes its diameter from the width.
			linkedTextBox_Height.Enabled = comboBox_Type.SelectedIndex != 2;
		}

		public override bool CanCloseAfterOKpressed(ref string ertext)
		{
			bool ok = SC_D.isOK(out ertext, x, y, width);
			if (ok && comboBox_Type.SelectedIndex != 2) ok = SC_D.isOK(out ertext, height);
			if (ok)
			{
				ok = fpe.TryInsertNewPolygonOK(comboBox_Type.SelectedIndex + 1, x.Val, y.Val, width.Val,
					comboBox_Type.SelectedIndex == 2 ? width.Val : height.Val, ref ertext);
				inserted = ok;
			}
			fpe.Refresh();
			return ok;
		}

		public override bool dataChanged(bool OKpressed)
		{
			return OKpressed && inserted;
		}

		public override void setDataChangeAtClose(out bool coSet)
		{
			coSet = false;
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
