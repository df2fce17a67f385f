using System;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;

namespace Building_3D
{
	/// <summary>
	/// The program options, hosted by Form_Edit_NameAndData: the pages General, Colors, View,
	/// Usability, Export and Passive edit a copy of the options. The colour and view pages show
	/// their changes on the 3D view at once; a cancelled dialog sets the view options back. OK
	/// writes the copy back and applies language, units, comments, tool tips and the 3D view.
	/// </summary>
	public partial class Form_Options : Form_BaseIntDialog
	{
		/// <summary>
		/// Creation index of the selected page, kept for the next opening.
		/// </summary>
		public static Int_N tabIndex = new Int_N(0);

		public const int iGeneral = 0, iColors = 1, iView = 2, iUsability = 3, iExport = 4, iPassive = 5;

		private d_Options optOrig;
		private d_Options opt = new d_Options();
		private d_Options optStart = new d_Options();
		private OGL_View ogl;

		private FormInt_OptionsGeneral fGeneral = new FormInt_OptionsGeneral();
		private FormInt_OptionsColors fColors = new FormInt_OptionsColors();
		private FormInt_OptionsView fView = new FormInt_OptionsView();
		private FormInt_OptionsEditing fUsability = new FormInt_OptionsEditing();
		private Form_OptionsExport fExport = new Form_OptionsExport();
		private Form_OptionsPassive fPassive = new Form_OptionsPassive();

		public Form_Options()
		{
			InitializeComponent();
			Translate();
			HelpID = (int)HelpNr.Form_Options;
			CreateTabs(3, new string[] { "General", "Colors", "View", "Usibility", "Export", "Passive" },
				new Form[] { fGeneral, fColors, fView, fUsability, fExport, fPassive });
		}

		/// <summary>
		/// kind 1 (Form_Edit_NameAndData.Num_FormShow.View3D, the options button of the 3D view)
		/// shows the pages of the 3D view only, any other kind all pages; indexTab is the page
		/// selected first.
		/// </summary>
		public void setData_(int kind, d_Options opt, OGL_View ogl, int indexTab)
		{
			optOrig = opt;
			this.ogl = ogl;
			this.opt.Assign(opt);
			optStart.Assign(opt);
			tabIndex.Val = indexTab;
			set_Data(this.opt);
			if (kind == (int)Form_Edit_NameAndData.Num_FormShow.View3D)
				setDataTabs(this.opt, tabIndex, iColors, iView);
			else
				setDataTabs(this.opt, tabIndex, iGeneral, iColors, iView, iUsability, iExport, iPassive);
			// The pages that preview on the 3D view need the view and the options shown there.
			fColors.setData_(this.opt.OptionsView, optOrig.OptionsView, ogl);
			fView.setData_(this.opt, ogl);
		}

		public bool dataChanged(bool OKpressed)
		{
			return !optStart.IdenticalAs(opt);
		}

		public void CopyBackChangedData()
		{
			optOrig.Assign(opt);
			Apply();
		}

		/// <summary>
		/// Closed without OK: the colour page may have previewed into the program's view options,
		/// so these and the 3D view go back to the state at opening.
		/// </summary>
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			Form host = Parent != null ? Parent.FindForm() : null;
			if (host != null) host.FormClosed += host_FormClosed;
		}

		private void host_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (((Form)sender).DialogResult == DialogResult.OK || optOrig == null) return;
			if (!optOrig.OptionsView.IdenticalAs(optStart.OptionsView))
			{
				optOrig.OptionsView.Assign(optStart.OptionsView);
				ApplyView();
			}
		}

		/// <summary>
		/// What the program takes from the options while it runs.
		/// </summary>
		private void Apply()
		{
			RS_Output.SC_Output.setExternData(optOrig.UseColorBkgTables, optOrig.ColorBkgTables, optOrig.ColorBkgTopic, optOrig.ColorFontTopic);
			if (SC_ProgData.VariantAct != null) optOrig.SetToolTip(SC_ProgData.VariantAct);
			if (SC_ProgData.timerSaveRecovery != null) SC_ProgData.setTimerRecovery();
			if (SC_ProgData.FormMainWindow != null)
			{
				SC_ProgData.FormMainWindow.ActualizeInitialProjectDirectories();
				SC_ProgData.CheckLanUnitsChanged();
			}
			ApplyView();
		}

		private void ApplyView()
		{
			if (ogl == null) return;
			ogl.ColorBackGround = optOrig.OptionsView.BkgColor3Dvizualisation.Val;
			ogl.SizeVertices = optOrig.OptionsView.SizeVertices.Val;
			foreach (d_Component d in ogl.Building.ListComponent) d.setColors_();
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
