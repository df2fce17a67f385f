using System;
using System.Collections;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;
using RS_Output;

namespace Building_3D
{
	/// <summary>
	/// Result graphs of a case, zone, HVAC system or component, or of all cases (the Cases
	/// node): the pages of diagrams the calculation made for the object, one page at a time. A
	/// diagram of the page can be edited (curves, axes, units); the page is then drawn anew.
	/// </summary>
	public partial class Form_GraphResults : Form_BaseIntDialog
	{
		private object o = null;
		private d_Page pageAct = null;

		public Form_GraphResults()
		{
			InitializeComponent();
			Translate();
			HelpID = (int)HelpNr.Form_GraphResults;
			output_Component1.ClickExpandShrinkW = new Output_Component.ClickExpandShrinkWindow(Form_Extern.ClickExpandShrinkWindow);
			output_Component1.coStartWordAfterExport = SC_ProgData.Options.StartWordAfterExport;
			output_Component1.FileNameWordExport = SC_ProgData.Options.FileNameWordExport;
			output_Component1.ButtonOptions = false;
		}

		public override void setData(object o)
		{
			set_Data(o, null);
			this.o = o;
			object last = toolStripComboBox_Page.SelectedItem;
			toolStripComboBox_Page.Items.Clear();
			foreach (d_Page p in getPages(o)) toolStripComboBox_Page.Items.Add(p);
			int i = last != null ? toolStripComboBox_Page.Items.IndexOf(last) : -1;
			if (i < 0 && toolStripComboBox_Page.Items.Count > 0) i = 0;
			toolStripComboBox_Page.SelectedIndex = i;
			if (i < 0) setPage(null);
		}

		/// <summary>
		/// The pages of the object: of a component its own graph, of a zone or HVAC system the
		/// pages of the case's graph made for it, of a case all of its pages, and for the Cases
		/// node the pages of every case.
		/// </summary>
		private ArrayList getPages(object o)
		{
			ArrayList pages = new ArrayList();
			if (o is d_Component)
			{
				d_Component dc = (d_Component)o;
				dc.SetObjectsToGraphics();
				pages.AddRange(dc.Results.Graph.ListPage);
			}
			else if (o is d_Zone || o is d_HVACsys)
			{
				d_Variant v = o is d_Zone ? ((d_Zone)o).pVar : ((d_HVACsys)o).pVar;
				if (o is d_Zone) ((d_Zone)o).SetObjectsToGraphics(); else ((d_HVACsys)o).SetObjectsToGraphics();
				foreach (d_Page p in v.Graph.ListPage) if (p.o == o) pages.Add(p);
			}
			else if (o is d_Variant)
			{
				d_Variant v = (d_Variant)o;
				v.SetObjectsToGraphics();
				pages.AddRange(v.Graph.ListPage);
			}
			else if (o is d_Data)
			{
				foreach (d_Variant v in ((d_Data)o).ListVariant)
				{
					v.SetObjectsToGraphics();
					pages.AddRange(v.Graph.ListPage);
				}
			}
			return pages;
		}

		private void setPage(d_Page p)
		{
			pageAct = p;
			toolStripComboBox_Diagram.Items.Clear();
			if (p != null) foreach (d_Diagram dd in p.ListDiagram) toolStripComboBox_Diagram.Items.Add(dd);
			if (toolStripComboBox_Diagram.Items.Count > 0) toolStripComboBox_Diagram.SelectedIndex = 0;
			toolStripButton_EditDiagram.Enabled = toolStripComboBox_Diagram.Items.Count > 0;
			output_Component1.StartNew();
		}

		private void toolStripComboBox_Page_SelectedIndexChanged(object sender, EventArgs e)
		{
			setPage((d_Page)toolStripComboBox_Page.SelectedItem);
		}

		private void toolStripButton_EditDiagram_Click(object sender, EventArgs e)
		{
			d_Diagram dd = (d_Diagram)toolStripComboBox_Diagram.SelectedItem;
			if (dd == null) return;
			Form_Edit_NameAndData f = new Form_Edit_NameAndData(dd, new Procedure_NoParams(AfterDiagramEdited));
			f.ShowDialog();
		}

		private void AfterDiagramEdited()
		{
			output_Component1.StartNew();
		}

		private void output_Component1_OnGeneratePredefinedOutput(C_OutputPredefined OutputPredefined)
		{
			if (pageAct != null) pageAct.CreateOutput(OutputPredefined);
			OutputPredefined.deleteEmptyObjects();
		}

		private void output_Component1_OnDraw_HeadingFootnote(double YtopHeading, double YbottomFootNote, paperCm paper, int pageNr, C_Draw CD)
		{
			SC_ProgData.Draw_HeadingFootnote(YtopHeading, YbottomFootNote, paper, pageNr, CD);
		}

		public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
		{
			// New results bring new pages.
			if (BaseDialogDefault == Num_BaseDialogDefault.CalcOk_Input_Changed || BaseDialogDefault == Num_BaseDialogDefault.UpdateResults)
			{
				if (o != null) setData(o);
			}
		}

		public override void YourTabSelected()
		{
			if (o != null) setData(o);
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
