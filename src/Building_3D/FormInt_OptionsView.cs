using System;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;
using TallaNia;

namespace Building_3D
{
	/// <summary>
	/// Options page "View": which components the 3D view shows with a zone, the side from which
	/// openings are edited, where the comments of the forms appear, the size of the vertices and
	/// the background of the 3D view. The 3D view given to setData_ shows each change at once.
	/// </summary>
	public partial class FormInt_OptionsView : Form_BaseIntDialog
	{
		private d_Options opt;
		private OGL_View ogl;

		public FormInt_OptionsView()
		{
			InitializeComponent();
			Translate();
			HelpID = (int)HelpNr.FormInt_OptionsView;
		}

		public void setData_(d_Options opt, OGL_View ogl)
		{
			this.ogl = ogl;
			setData(opt);
		}

		public override void setData(object o)
		{
			opt = (d_Options)o;
			linkedComboBox_ComponentsAdjoined.setData(opt.OptionsView.ComponentsAdjoinedToZone);
			linkedComboBox_ViewEditOpenings.setData(opt.OptionsView.ViewInsideOutsideEditOpenings);
			linkedComboBox_Comments.setData(opt.OptionsView.CommentsOnForms);
			linkedNumericUpDown_SizeVertices.setData(opt.OptionsView.SizeVertices);
			linkedCheckBox_EditorOutline.setData(opt.ShowEditorOutlineInNotActiveCells);
			button_BkgColor.BackColor = opt.OptionsView.BkgColor3Dvizualisation.Val;
		}

		private void button_BkgColor_Click(object sender, EventArgs e)
		{
			colorDialog1.Color = opt.OptionsView.BkgColor3Dvizualisation.Val;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				opt.OptionsView.BkgColor3Dvizualisation.Val = colorDialog1.Color;
				button_BkgColor.BackColor = colorDialog1.Color;
				Preview();
			}
		}

		private void linkedNumericUpDown_SizeVertices_ValueChanged(object sender, EventArgs e)
		{
			Preview();
		}

		/// <summary>
		/// Shows background and vertex size on the 3D view; Form_Options sets them back when the
		/// dialog is cancelled.
		/// </summary>
		private void Preview()
		{
			if (ogl == null || opt == null) return;
			ogl.ColorBackGround = opt.OptionsView.BkgColor3Dvizualisation.Val;
			ogl.SizeVertices = opt.OptionsView.SizeVertices.Val;
			ogl.Invalidate();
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
