using System;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;

namespace Building_3D
{
	/// <summary>
	/// Film export during the calculation (d_ExportAVICalc), hosted by Form_Edit_NameAndData on a
	/// copy: whether the film is written, its file and the frames per second.
	/// </summary>
	public partial class Form_EditExportAVICal : Form_BaseIntDialog
	{
		private d_ExportAVICalc dExport;

		public Form_EditExportAVICal()
		{
			InitializeComponent();
			Translate();
			HelpID = (int)HelpNr.Form_AviExport;
		}

		public override void setData(object o)
		{
			dExport = (d_ExportAVICalc)o;
			set_Data(o);
			linkedCheckBox_Export.setData(dExport.coExport);
			linkedTextBox_File.setData(dExport.fileName);
			linkedTextBox_Fps.setData(dExport.FramesPerSecod);
		}

		private void button_Browse_Click(object sender, EventArgs e)
		{
			saveFileDialog1.FileName = dExport.fileName.s;
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				dExport.fileName.s = saveFileDialog1.FileName;
				linkedTextBox_File.setData(dExport.fileName);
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
