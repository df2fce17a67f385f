using System;
using System.Windows.Forms;
using BranoRia;
using RS_Film;
using RS_Forms;

namespace Building_3D
{
	/// <summary>
	/// Film "Calculation Info" of a case: while the hygrothermal calculation runs, the date and
	/// progress reached, the time step, the iterations and the convergence errors so far, and
	/// after it the main results of the case.
	/// </summary>
	public partial class Form_FilmViewer_VariantDiagnostics : Form_BaseFilm
	{
		private FilmItemToDisplay itd;
		private d_Variant v;

		public Form_FilmViewer_VariantDiagnostics()
		{
			InitializeComponent();
			Translate();
			HelpID = (int)HelpNr.Form_FilmViewer_VariantDiagnostics;
		}

		public void setData_(FilmItemToDisplay itd)
		{
			this.itd = itd;
			v = (d_Variant)itd.o;
			Actualize();
		}

		private void addRow(string name, string value)
		{
			ListViewItem li = new ListViewItem(SC_D.tr(name));
			li.SubItems.Add(value);
			listView1.Items.Add(li);
		}

		/// <summary>
		/// Reads the state of the calculation, or of the last one when none runs.
		/// </summary>
		private void Actualize()
		{
			listView1.BeginUpdate();
			listView1.Items.Clear();
			if (SC_ProgData.isWUFIplusCalculating && SC_WUFIplus.VariantCalc == v)
			{
				addRow("Date/time", SC_WUFIplus.Act_DateTime.ToString("g"));
				addRow("Progress", SC_WUFIplus.ProgressPercent.ToString("#0.#") + " %");
				addRow("Time step", SC_WUFIplus.minActCalcTimeStep_sec.ToString("#0.###") + " s");
				addRow("Calculated steps", SC_WUFIplus.CountStepsCalculated.ToString());
				addRow("Iterations", SC_WUFIplus.CountIterations.ToString());
				addRow("Max. iterations", SC_WUFIplus.maxCountIterations.ToString() + "  (" + SC_WUFIplus.sDateMaxCountIterations + ")");
				addRow("Convergence errors", SC_WUFIplus.CountConvergenceErrors.ToString() + "  (" + SC_WUFIplus.sDateLastConvergenceError + ")");
				progressBar1.Value = Math.Max(0, Math.Min(100, (int)SC_WUFIplus.ProgressPercent));
			}
			else
			{
				v.Results.objects_.Clear();
				v.Results.getObjects(Num_GetObjects.CalcResults);
				foreach (object o in v.Results.objects_)
				{
					if (o is C_MainResult)
					{
						C_MainResult r = (C_MainResult)o;
						addRow(r.ToString(), r.OK ? r.sValue_ : "---");
					}
				}
				v.Results.objects_.Clear();
			}
			listView1.EndUpdate();
		}

		public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
		{
			if (v != null) Actualize();
		}

		public override void TakeDataAndDisplayFilm(int indexStep, double ActWJD, int ActDayWeek, double ProgressPercent)
		{
			if (v != null) Actualize();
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
