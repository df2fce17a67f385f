/*
 * Sets up a dialog that exports the results of a case or a component to a text file. setData takes
 * the graph from the object, along with a name prefix (zone/component number or case number). It
 * fills the controls from that graph's export settings and lists its curves with their export
 * flags. The date pickers and curve checks write straight back into the graph. Export checks the
 * graph, asks for a file when none is set, then runs Form_ExportProgress with the graph and the
 * prefix.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;

namespace Building_3D
{
	/// <summary>
	/// Export of the results of a case or component into a text file: the file, the period,
	/// factors for time and values, the heading lines, and which curves go out. Export runs
	/// Form_ExportProgress on the graph; for a case it can also write the results of all its
	/// components.
	/// </summary>
	public partial class Form_ExportResults : Form_BaseIntDialog
	{
		private d_Graph g = null;
		private string NameFirst = "";
		/// <summary>
		/// Stays true while setData fills the controls, so the ItemCheck and ValueChanged handlers
		/// return early and don't write the values being loaded back into the graph.
		/// </summary>
		private bool coSetting = false;

		public Form_ExportResults()
		{
			InitializeComponent();
			Translate();
			HelpID = (int)HelpNr.Form_ExportResults;
		}

		public override void setData(object o)
		{
			set_Data(o, null);
			d_Variant v;
			if (o is d_Component)
			{
				d_Component dc = (d_Component)o;
				g = dc.Results.Graph;
				NameFirst = dc.Zone_Component_Nr();
				v = dc.pVar;
				dc.SetObjectsToGraphics();
			}
			else
			{
				v = (d_Variant)o;
				g = v.Graph;
				NameFirst = v.Case_Nr();
				v.SetObjectsToGraphics();
			}
			coSetting = true;
			// Without a period of its own the export covers the calculated one.
			if (g.ExportEnd_WJD.Val <= g.ExportStart_WJD.Val)
			{
				g.ExportStart_WJD.Val = g.CalcStart_WJD_.Val;
				g.ExportEnd_WJD.Val = g.CalcEnd_WJD.Val;
			}
			linkedTextBox_File.setData(g.ExportFileName);
			setDateTimePicker(dateTimePicker_Start, g.ExportStart_WJD.Val);
			setDateTimePicker(dateTimePicker_End, g.ExportEnd_WJD.Val);
			linkedTextBox_TimeMultiply.setData(g.ExportTimeMultiply);
			linkedTextBox_ValuesMultiply.setData(g.ExportValuesMultiply);
			linkedCheckBox_Heading.setData(g.AttachHeading);
			linkedCheckBox_Date.setData(g.AttachDate);
			linkedCheckBox_Time.setData(g.AttachTime);
			// For a component, v is its parent case, so the box is still bound but hidden by the
			// next line.
			linkedCheckBox_AllOtherData.setData(v.ExportAllOtherData);
			linkedCheckBox_AllOtherData.Visible = o is d_Variant;

			// The curves of the graph, then the drawn curves over time.
			checkedListBox_Curves.Items.Clear();
			// Each item's initial check state comes from its SelectedForExport flag, so the list
			// shows the stored selection.
			foreach (d_Curve dc in g.ListCurves) checkedListBox_Curves.Items.Add(dc, dc.SelectedForExport.Val);
			foreach (d_CurveDraw cd in g.getAllCurvesDraw_XAxisIsTime_h(true)) checkedListBox_Curves.Items.Add(cd, cd.SelectedForExport.Val);
			coSetting = false;
		}

		private void setDateTimePicker(DateTimePicker dtp, double WJD)
		{
			// A WJD of zero or less leaves the picker at its current value.
			if (WJD <= 0) return;
			DateTime dt = SC_WUFIplus.WJD_DateTime(WJD, true);
			// A date outside the picker's MinDate..MaxDate is skipped, since assigning it to Value
			// would throw.
			if (dt >= dtp.MinDate && dt <= dtp.MaxDate) dtp.Value = dt;
		}

		private void dateTimePicker_ValueChanged(object sender, EventArgs e)
		{
			if (coSetting || g == null) return;
			if (sender == dateTimePicker_Start) g.ExportStart_WJD.Val = SC_WUFIplus.DateTime_WJD(dateTimePicker_Start.Value);
			else g.ExportEnd_WJD.Val = SC_WUFIplus.DateTime_WJD(dateTimePicker_End.Value);
		}

		private void checkedListBox_Curves_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (coSetting) return;
			object o = checkedListBox_Curves.Items[e.Index];
			bool check = e.NewValue == CheckState.Checked;
			if (o is d_Curve) ((d_Curve)o).SelectedForExport.Val = check;
			else if (o is d_CurveDraw) ((d_CurveDraw)o).SelectedForExport.Val = check;
		}

		private void button_All_Click(object sender, EventArgs e)
		{
			// button_None shares this handler, so the sender picks the state. Each SetItemChecked
			// call raises ItemCheck, which stores the flag on the curve.
			bool check = sender == button_All;
			for (int i = 0; i < checkedListBox_Curves.Items.Count; i++) checkedListBox_Curves.SetItemChecked(i, check);
		}

		private void button_Browse_Click(object sender, EventArgs e)
		{
			saveFileDialog1.FileName = g.ExportFileName.s;
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				g.ExportFileName.s = saveFileDialog1.FileName;
				linkedTextBox_File.setData(g.ExportFileName);
			}
		}

		private void button_Export_Click(object sender, EventArgs e)
		{
			if (g == null || SC_ProgData.WarnVersionExit()) return;
			ArrayList listCurveDrawXTime;
			string ertext;
			bool coResultsChosen;
			if (!g.CanExport(out listCurveDrawXTime, out ertext, out coResultsChosen, null))
			{
				// CanExport can fail with an empty message, and then nothing is shown.
				if (ertext != "") MessageBox.Show(ertext, SC_D.tr("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// With no file name, Browse is offered first. If the user cancels it, the name stays
			// empty and the next line stops the export.
			if (g.ExportFileName.s == "") button_Browse_Click(null, null);
			if (g.ExportFileName.s == "") return;
			Form_ExportProgress F = new Form_ExportProgress();
			F.Initialize(g, NameFirst);
			F.ShowDialog();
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
