using System;
using System.Data;
using System.Windows.Forms;
using BranoRia;
using JALLELIO;
using RS_Forms;

namespace Building_3D
{
	/// <summary>
	/// Exchange of database entries through an XML file (Database menu). Without data it exports:
	/// the entries of the database are listed by kind, OK writes the ticked ones into the file
	/// chosen. With data read from a file it imports: the entries of the file are listed, OK
	/// writes the ticked ones into the database as user entries with new numbers.
	/// </summary>
	public partial class Form_DBImportExportXML : Form_BaseExtDialog
	{
		private d_DataExportImportDB dRead;

		public Form_DBImportExportXML(d_DataExportImportDB dRead)
		{
			InitializeComponent();
			Translate();
			HelpID = (int)HelpNr.Form_DBImportExportXML;
			this.dRead = dRead;
			Text = SC_D.tr(dRead == null ? "Export into XML-file" : "Import from XML-file");
			for (int i = 0; i < d_DataExportImportDB.ArtDBs.Length; i++)
			{
				int ArtDB = d_DataExportImportDB.ArtDBs[i];
				TreeNode tn = treeView1.Nodes.Add(SC_D.tr(d_DataExportImportDB.Names[i]));
				tn.Tag = ArtDB;
				if (dRead == null) fillFromDB(tn, ArtDB);
				else foreach (d_DB db in dRead.Lists[i]) tn.Nodes.Add(db.getName()).Tag = db;
			}
		}

		/// <summary>
		/// Number and name of each entry of one kind, in the program's language.
		/// </summary>
		private static void fillFromDB(TreeNode tn, int ArtDB)
		{
			string sId = SC_DBActParams.sIDNr[ArtDB];
			string sSQL = SC_ADO.getSQLcommand(SC_DBActParams.sTableData[ArtDB], SC_DBActParams.sTableLanguage[ArtDB],
				sId, SC_DBActParams.Language_Nr(ArtDB), "", "b.Name");
			DataTable dt = SC_ADO.getDataTable(sSQL);
			if (dt == null) return;
			foreach (DataRow r in dt.Rows)
			{
				TreeNode n = tn.Nodes.Add(Convert.ToString(r["Name"]));
				n.Tag = Convert.ToInt32(r[sId]);
			}
		}

		private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
		{
			// A kind ticks or unticks all its entries.
			if (e.Action != TreeViewAction.Unknown)
				foreach (TreeNode n in e.Node.Nodes) n.Checked = e.Node.Checked;
		}

		public override bool CanCloseAfterOKpressed(ref string ertext)
		{
			int count = 0;
			foreach (TreeNode tn in treeView1.Nodes) foreach (TreeNode n in tn.Nodes) if (n.Checked) count++;
			if (count == 0)
			{
				ertext = "No data chosen";
				return false;
			}
			return dRead == null ? Export() : Import();
		}

		private bool Export()
		{
			if (saveFileDialog1.ShowDialog() != DialogResult.OK) return false;
			d_DataExportImportDB dExp = new d_DataExportImportDB();
			for (int i = 0; i < treeView1.Nodes.Count; i++)
			{
				int ArtDB = (int)treeView1.Nodes[i].Tag;
				foreach (TreeNode n in treeView1.Nodes[i].Nodes)
				{
					if (!n.Checked) continue;
					d_DB db = new d_DB(ArtDB);
					db.IDNrDB = (int)n.Tag;
					db.ReadFromDB();
					dExp.Lists[i].Add(db);
				}
			}
			SC_LS.coAddInfoDataVersion = true;
			SC_LS.coAddInfoSystemUnit = true;
			SC_LS.UnitSystemLoadingSaving = SC_D.UnitSystem;
			SC_LS.DataVersion = 49;
			SC_LS.NumGetObjects = Num_GetObjects.ImportExportDBXML;
			bool OK = SC_LS.SaveData(true, dExp, null, saveFileDialog1.FileName, "WUFIplus_DatabaseExchangeData");
			if (!OK) MessageBox.Show(SC_LS.ErText, SC_D.tr("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return OK;
		}

		/// <summary>
		/// Each entry gets the next free negative number, the range of the user's own entries, in
		/// its data as well (which its rows are written under), and a name not yet in use.
		/// </summary>
		private bool Import()
		{
			int count = 0;
			foreach (TreeNode tn in treeView1.Nodes)
			{
				int ArtDB = (int)tn.Tag;
				foreach (TreeNode n in tn.Nodes)
				{
					if (!n.Checked) continue;
					d_DB db = (d_DB)n.Tag;
					db.IDNrDB = SC_ADO.getMinMaxNext_IDNr_(true, SC_DBActParams.sTableData[ArtDB], SC_DBActParams.sIDNr[ArtDB]);
					db.SetIDnr();
					db.ChangeNameIfExits();
					// an assembly's R, which loading leaves uncalculated, as the database dialog has it before it writes
					if (db.dd is d_Construction) ((d_Construction)db.dd).setErgData();
					db.WriteToDB();
					count++;
				}
			}
			MessageBox.Show(count.ToString() + " " + SC_D.tr("entries have been imported") + ".", SC_D.tr("Information"), MessageBoxButtons.OK);
			return true;
		}

		public override bool dataChanged(bool OKpressed)
		{
			return false;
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
