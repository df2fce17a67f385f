using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using RS_Film;

namespace Building_3D
{
	/// <summary>
	/// Export of a result film into an AVI file (behind the film's AVI button, which the film
	/// viewer keeps hidden): the range of time steps, every how many steps a picture is taken and
	/// the frames per second. Start opens the file and lets the film viewer play the range; each
	/// step it shows is added through setProgressAddFrame. Cancel ends the export.
	/// </summary>
	public partial class Form_AviExport : Form
	{
		public Procedure_NoParams startExporting = null;
		public Procedure_NoParams cancelExporting = null;
		/// <summary>
		/// The film form whose picture is written.
		/// </summary>
		public Form_BaseFilm AVIform_ = null;
		public AviWriter AVIwriter = null;
		public int iStart = 0;
		public int iEnd = 0;
		public int EveryNpicture = 1;

		private string fileName = "";
		private Bitmap AVIbmp = null;
		private List<Control> listControls = new List<Control>();

		public Form_AviExport()
		{
			InitializeComponent();
			SC_D.Translate_Form(this);
		}

		public void setData(d_Graph Graph, string fileName)
		{
			this.fileName = fileName;
			int n = Math.Max(1, Graph.CountStepsCalc.Val);
			numericUpDown_Start.Maximum = n;
			numericUpDown_End.Maximum = n;
			numericUpDown_Start.Value = 1;
			numericUpDown_End.Value = n;
			label_File.Text = fileName;
		}

		/// <summary>
		/// Film controls that draw themselves and so are drawn into each picture one by one.
		/// </summary>
		public void addControl(Control c)
		{
			listControls.Add(c);
		}

		private void button_Start_Click(object sender, EventArgs e)
		{
			if (AVIform_ == null) return;
			iStart = (int)numericUpDown_Start.Value;
			iEnd = Math.Max(iStart, (int)numericUpDown_End.Value);
			EveryNpicture = (int)numericUpDown_EveryN.Value;
			listControls.Clear();
			AVIform_.addAdditionalFilObjects(this);
			AVIwriter = new AviWriter();
			AVIbmp = AVIwriter.Open(AVIform_.Handle.ToInt32(), fileName, (uint)numericUpDown_Fps.Value, AVIform_.Width, AVIform_.Height, false);
			progressBar1.Maximum = Math.Max(1, (iEnd - iStart) / EveryNpicture + 1);
			progressBar1.Value = 0;
			button_Start.Enabled = false;
			if (startExporting != null) startExporting();
		}

		/// <summary>
		/// Writes the picture the film form shows now as the next frame.
		/// </summary>
		public void setProgressAddFrame()
		{
			if (AVIwriter == null || AVIbmp == null) return;
			Rectangle r = new Rectangle(0, 0, AVIbmp.Width, AVIbmp.Height);
			AVIform_.DrawToBitmap(AVIbmp, r);
			foreach (Control c in listControls)
			{
				Point p = AVIform_.PointToClient(c.PointToScreen(Point.Empty));
				c.DrawToBitmap(AVIbmp, new Rectangle(p, c.Size));
			}
			// The writer takes the rows bottom-up.
			AVIbmp.RotateFlip(RotateFlipType.RotateNoneFlipY);
			AVIwriter.AddFrame();
			if (progressBar1.Value < progressBar1.Maximum) progressBar1.Value++;
		}

		private void button_Cancel_Click(object sender, EventArgs e)
		{
			if (cancelExporting != null && !button_Start.Enabled) cancelExporting();
			else Close();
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
