/*
 * Fills two list boxes from the variant's calculation results: the chosen list in the order of the
 * stored output numbers, the available list with every other output item. Each add, remove or move
 * writes the chosen order straight back into the option array and refreshes the main window.
 */
using System;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;

namespace Building_3D
{
	/// <summary>
	/// Which main results of the hygrothermal calculation the main window lists, and in which
	/// order (Options.NrsResult_WUFIplus); the page of the case's reports. A change shows at once.
	/// </summary>
	public partial class Form_resultsOutputScope : Form_BaseIntDialog
	{
		private d_Variant v;

		public Form_resultsOutputScope()
		{
			InitializeComponent();
			Translate();
			HelpID = (int)HelpNr.Form_resultsOutputScope;
		}

		public override void setData(object o)
		{
			set_Data(o, null);
			v = (d_Variant)o;
			// Cleared first so getObjects starts from an empty list.
			v.Results.objects_.Clear();
			v.Results.getObjects(Num_GetObjects.CalcResults);
			int[] Nrs = SC_ProgData.Options.NrsResult_WUFIplus;
			listBox_Chosen.Items.Clear();
			listBox_Available.Items.Clear();
			// The outer loop over the stored numbers sets the order; the Contains test keeps a
			// repeated number from adding an item twice.
			foreach (int nr in Nrs)
				foreach (object r in v.Results.objects_)
					if (r is C_Output_Item && ((C_Output_Item)r).getNrOutput() == nr && !listBox_Chosen.Items.Contains(r))
						listBox_Chosen.Items.Add(r);
			foreach (object r in v.Results.objects_)
				if (r is C_Output_Item && !listBox_Chosen.Items.Contains(r)) listBox_Available.Items.Add(r);
		}

		private void move(ListBox from, ListBox to)
		{
			object o = from.SelectedItem;
			if (o == null) return;
			from.Items.Remove(o);
			to.Items.Add(o);
			to.SelectedItem = o;
			Apply();
		}

		private void button_Add_Click(object sender, EventArgs e)
		{
			move(listBox_Available, listBox_Chosen);
		}

		private void button_Remove_Click(object sender, EventArgs e)
		{
			move(listBox_Chosen, listBox_Available);
		}

		private void button_UpDown_Click(object sender, EventArgs e)
		{
			int d = sender == button_Up ? -1 : 1;
			int i = listBox_Chosen.SelectedIndex;
			// Nothing happens with no selection, or with Up on the first row or Down on the last.
			if (i < 0 || i + d < 0 || i + d >= listBox_Chosen.Items.Count) return;
			object o = listBox_Chosen.Items[i];
			listBox_Chosen.Items.RemoveAt(i);
			listBox_Chosen.Items.Insert(i + d, o);
			listBox_Chosen.SelectedIndex = i + d;
			Apply();
		}

		/// <summary>
		/// The numbers keep their count: the chosen ones first, 0 after them.
		/// </summary>
		private void Apply()
		{
			int[] Nrs = SC_ProgData.Options.NrsResult_WUFIplus;
			// Example: with five slots and chosen items numbered 7 and 3, the array becomes 7, 3,
			// 0, 0, 0; chosen items beyond the array length are not stored.
			for (int i = 0; i < Nrs.Length; i++)
				Nrs[i] = i < listBox_Chosen.Items.Count ? ((C_Output_Item)listBox_Chosen.Items[i]).getNrOutput() : 0;
			if (SC_ProgData.FormInfoInMainWindow_ != null) SC_ProgData.FormInfoInMainWindow_.RefeshErrorResults();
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
