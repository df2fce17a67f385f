using System;
using System.Collections;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;

namespace Building_3D
{
	/// <summary>
	/// "Assign data" of the main toolbar: the page on top of the main window offers values of its
	/// object (getObjectsCopyFromTo, into listObjectsAssignData: the object first, then the data,
	/// each optionally followed by its description). The user picks values and objects of the
	/// same kind in the active case; OK copies the values, asking the page for the same list of
	/// each object so that they are matched by position.
	/// </summary>
	public partial class Form_AssignData : Form_BaseExtDialog
	{
		/// <summary>
		/// Components take the values only from a component of the same kind (opaque or
		/// transparent); the pages that offer kind-independent values switch it off.
		/// </summary>
		public static bool coComponentOpaqueTransparentEssential = true;

		private Form_BaseIntDialog fSource = null;
		private object owner = null;
		private ArrayList listSource = new ArrayList();
		private ArrayList indexesData = new ArrayList();

		public Form_AssignData()
		{
			InitializeComponent();
			Translate();
			HelpID = (int)HelpNr.Form_AssignData;
			if (SC_ProgData.ActForm != null) fSource = SC_ProgData.ActForm.getFormOnTop();
			listSource = getList(null);
			if (listSource.Count > 0) owner = listSource[0];
			label_Source.Text = SC_D.tr("From") + ": " + (owner != null ? owner.ToString() : "");
			for (int j = 1; j < listSource.Count; j++)
			{
				object o = listSource[j];
				if (!(o is C_BaseData_N || o is C_Basic)) continue;
				indexesData.Add(j);
				checkedListBox_Data.Items.Add(describe(o, j + 1 < listSource.Count ? listSource[j + 1] as string : null), true);
			}
			foreach (C_Basic t in getTargets()) checkedListBox_Objects.Items.Add(t, false);
		}

		private ArrayList getList(object o)
		{
			listObjectsAssignData.Clear();
			coComponentOpaqueTransparentEssential = true;
			if (fSource != null && fSource.pData != null) fSource.getObjectsCopyFromTo(o);
			ArrayList l = new ArrayList(listObjectsAssignData);
			listObjectsAssignData.Clear();
			return l;
		}

		private static string describe(object o, string descr)
		{
			if (descr != null) return SC_D.tr(descr);
			if (o is C_BaseData_N)
			{
				object v = null;
				((C_BaseData_N)o).EditedObject(true, ref v);
				return SC_D.Name_Unit(o) + (v is string ? ": " + (string)v : "");
			}
			return o.ToString();
		}

		/// <summary>
		/// The other objects of the owner's kind in the active case.
		/// </summary>
		private ArrayList getTargets()
		{
			ArrayList l = new ArrayList();
			d_Variant v = SC_ProgData.VariantAct;
			if (owner is d_Component)
			{
				d_Component dc = (d_Component)owner;
				foreach (d_Component c in dc.pVar.Building.ListComponent)
					if (c != dc && (!coComponentOpaqueTransparentEssential || c.is_Opaque() == dc.is_Opaque())) l.Add(c);
			}
			else if (owner is d_Zone)
			{
				foreach (d_Zone z in ((d_Zone)owner).pVar.Building.ListZones) if (z != owner) l.Add(z);
			}
			else if (owner is d_Variant)
			{
				foreach (d_Variant vv in SC_ProgData.d.ListVariant) if (vv != owner) l.Add(vv);
			}
			return l;
		}

		private void button_All_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < checkedListBox_Objects.Items.Count; i++) checkedListBox_Objects.SetItemChecked(i, sender == button_All);
		}

		public override bool CanCloseAfterOKpressed(ref string ertext)
		{
			if (checkedListBox_Data.CheckedIndices.Count == 0) ertext = "No data chosen";
			else if (checkedListBox_Objects.CheckedIndices.Count == 0) ertext = "No objects chosen";
			return ertext == "";
		}

		public override bool dataChanged(bool OKpressed)
		{
			return OKpressed;
		}

		public override void CopyBackChangedData()
		{
			foreach (object t in checkedListBox_Objects.CheckedItems)
			{
				ArrayList listTarget = getList(t);
				foreach (int i in checkedListBox_Data.CheckedIndices)
				{
					int j = (int)indexesData[i];
					if (j >= listTarget.Count) continue;
					object src = listSource[j];
					object tgt = listTarget[j];
					if (tgt == null || tgt.GetType() != src.GetType() || tgt == src) continue;
					if (tgt is C_BaseData_N) ((C_BaseData_N)tgt).Assign(src);
					else ((C_Basic)tgt).Assign(src);
				}
				((C_Basic)t).doDefault(Num_doDefault.UserChange);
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
