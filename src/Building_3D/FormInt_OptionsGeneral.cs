/*
 * Puts the d_Options object handed to setData into this page's controls and writes the user's
 * choices back into that same object. setData gives each field to a linked control, then paints
 * the three colour buttons from the colour fields. The browse and colour handlers change the
 * object directly and then refresh the controls that show it, so setData must run before either of
 * them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;
using TallaNia;

namespace Building_3D
{
	/// <summary>
	/// Options page "General": language, unit system, dimensions of the visualized geometry, the
	/// responsible person that new projects take over, the project folder, recovery files and
	/// the colours of the report tables. Each control is bound to one field of the d_Options copy
	/// that Form_Options edits.
	/// </summary>
	public partial class FormInt_OptionsGeneral : Form_BaseIntDialog
	{
		/// <summary>
		/// Null until setData runs. After that, every handler reads and writes through this
		/// reference.
		/// </summary>
		private d_Options opt;

		public FormInt_OptionsGeneral()
		{
			InitializeComponent();
			Translate();
			HelpID = (int)HelpNr.Form_Options;
		}

		public override void setData(object o)
		{
			// Throws InvalidCastException if anything other than a d_Options is passed.
			opt = (d_Options)o;
			linkedComboBox_Language.setData(opt.Language_ID);
			linkedComboBox_Units.setData(opt.UnitSystem);
			linkedComboBox_DimensionsVG.setData(opt.DimensionsVG);
			linkedTextBox_Name.setData(opt.Responsible_Name);
			linkedTextBox_Street.setData(opt.Responsible_Street);
			linkedTextBox_PostalCode.setData(opt.Responsible_PostalCode);
			linkedTextBox_Locality.setData(opt.Responsible_Locality);
			linkedTextBox_Tel.setData(opt.Responsible_Tel);
			linkedTextBox_LicenceNr.setData(opt.Responsible_LicenceNr);
			linkedTextBox_ProjectDirectory.setData(opt.InitialProjectDirectory_);
			linkedCheckBox_SaveRecovery.setData(opt.SaveRecovery);
			linkedNumericUpDown_TimeInterval.setData(opt.TimeIntervalRecoveryMinutes);
			linkedNumericUpDown_MaxCountFiles.setData(opt.MaxCountFilesRecovery);
			linkedCheckBox_OwnThread.setData(opt.OwnThreadCalc);
			linkedCheckBox_AcceptThickness.setData(opt.AcceptThicknessMatFromDB);
			linkedCheckBox_CheckUpdates.setData(opt.CheckForUpdatesAtStart);
			linkedCheckBox_ProjectNameFootnote.setData(opt.ProjectNameCaseFootnote);
			linkedCheckBox_UseColorBkgTables.setData(opt.UseColorBkgTables);
			setColorButtons();
		}

		/// <summary>
		/// The buttons show the current colours through BackColor only; their text is not used.
		/// </summary>
		private void setColorButtons()
		{
			button_ColorBkgTables.BackColor = opt.ColorBkgTables.Val;
			button_ColorBkgTopic.BackColor = opt.ColorBkgTopic.Val;
			button_ColorFontTopic.BackColor = opt.ColorFontTopic.Val;
		}

		private void button_Browse_Click(object sender, EventArgs e)
		{
			// The dialog opens at the folder stored now, so it starts at the current value.
			folderBrowserDialog1.SelectedPath = opt.InitialProjectDirectory_.s;
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				opt.InitialProjectDirectory_.s = folderBrowserDialog1.SelectedPath;
				// The field is written directly, so the text box is given the field again to show
				// the new path.
				linkedTextBox_ProjectDirectory.setData(opt.InitialProjectDirectory_);
			}
		}

		private void button_Color_Click(object sender, EventArgs e)
		{
			// The sender decides which colour is edited; any sender other than the first two edits
			// ColorFontTopic.
			Color_N c = sender == button_ColorBkgTables ? opt.ColorBkgTables
				: sender == button_ColorBkgTopic ? opt.ColorBkgTopic : opt.ColorFontTopic;
			colorDialog1.Color = c.Val;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				c.Val = colorDialog1.Color;
				// Repaints all three buttons, though only one colour changed.
				setColorButtons();
			}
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
