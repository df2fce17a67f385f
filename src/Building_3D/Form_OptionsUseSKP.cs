using System;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;
using TallaNia;

namespace Building_3D
{
	/// <summary>
	/// Settings of the SketchUp plug-in, hosted by Form_Edit_NameAndData on a copy of
	/// Options.SKP: whether geometry sent by the plug-in is taken over, the plug-in folder, and how
	/// the sent polygons become components.
	/// </summary>
	public partial class Form_OptionsUseSKP : Form_BaseIntDialog
	{
		private d_SKP skp;

		public Form_OptionsUseSKP()
		{
			InitializeComponent();
			Translate();
			HelpID = (int)HelpNr.Form_OptionsUseSKP;
		}

		public override void setData(object o)
		{
			skp = (d_SKP)o;
			set_Data(o);
			linkedCheckBox_UseSketchUp.setData(skp.Use_SketchUP);
			linkedTextBox_DirPlugin.setData(skp.DirSKPplugin);
			linkedCheckBox_GroupComponents.setData(skp.GroupComponents);
			linkedCheckBox_CheckPolygons.setData(skp.CheckPolygonsIfCanAdd);
			setEnabled();
		}

		private void setEnabled()
		{
			groupBox_Import.Enabled = skp.Use_SketchUP.Val;
		}

		private void linkedCheckBox_UseSketchUp_CheckedChanged(object sender, EventArgs e)
		{
			if (skp != null) setEnabled();
		}

		private void button_Browse_Click(object sender, EventArgs e)
		{
			folderBrowserDialog1.SelectedPath = skp.DirSKPplugin.s;
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				skp.DirSKPplugin.s = folderBrowserDialog1.SelectedPath;
				linkedTextBox_DirPlugin.setData(skp.DirSKPplugin);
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
