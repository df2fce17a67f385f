using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Forms;

namespace Building_3D
{
	/// <summary>
	/// Editor of a 3D object (tree node of a case) or of the cuboids of a frame assembly
	/// (project or database): the divisions along X, Y and Z cut the object into cuboids; each
	/// cuboid gets a material of the materials list or, in a 3D object, a boundary condition
	/// (adiabatic, outdoor climate or a zone). The cuboids are shown one layer at a time and
	/// assigned by clicking them. A 3D object also has its general values and monitor positions.
	/// </summary>
	public partial class Form_3Dobject : Form_BaseIntDialog
	{
		/// <summary>
		/// The materials the cuboids refer to: the project's list, or for a frame assembly edited
		/// apart from the tree a copy of it that the caller takes over; for a layered assembly the
		/// materials of its layers.
		/// </summary>
		public List_3Dmaterial List3Dmaterial;

		private bool coTree;
		private bool coDataBase;
		private d_3Dobject d3o = null;
		private d_Construction dConstr = null;
		private d_3DobjectBasic O3DBasic;
		private d_Variant pVar = null;
		private List<d_3DqauaderBasic> listSelected = new List<d_3DqauaderBasic>();
		private Form_3Dobject_Specification fSpecification = new Form_3Dobject_Specification();
		private Form_3DobjectMonitors fMonitors = new Form_3DobjectMonitors();
		private bool coSetting = false;
		private const int xyMargin = 10, dxyBC = 18;

		public Form_3Dobject(bool coTree, bool coDataBase)
		{
			InitializeComponent();
			Translate();
			HelpID = (int)HelpNr.Form_3Dobject;
			this.coTree = coTree;
			this.coDataBase = coDataBase;
			button_DBMat.Visible = coDataBase;
			if (coTree) List3Dmaterial = SC_ProgData.d.List3Dmaterial;
			else
			{
				List3Dmaterial = new List_3Dmaterial();
				List3Dmaterial.SetMinUniqeIdentNr(1);
				List3Dmaterial.Assign(SC_ProgData.d.List3Dmaterial);
			}
			addPage(tabPage_General, fSpecification);
			addPage(tabPage_Monitors, fMonitors);
			comboBox_Axis.Items.AddRange(new object[] { "X", "Y", "Z" });
			editTable_X.setColumnTitle(true, "X-division", "Division");
			editTable_Y.setColumnTitle(true, "Y-division", "Division");
			editTable_Z.setColumnTitle(true, "Z-division", "Division");
		}

		private static void addPage(TabPage tp, Form f)
		{
			f.TopLevel = false;
			f.FormBorderStyle = FormBorderStyle.None;
			f.Dock = DockStyle.Fill;
			tp.Controls.Add(f);
			f.Visible = true;
		}

		/// <summary>
		/// A d_3Dobject, or a d_Construction whose frame is edited: a frame assembly's own, a layered
		/// assembly's made of its layers (see layersAsFrame).
		/// </summary>
		public override void setData(object o)
		{
			coSetting = true;
			set_Data(o);
			listSelected.Clear();
			if (o is d_3Dobject)
			{
				d3o = (d_3Dobject)o;
				dConstr = null;
				O3DBasic = d3o.O3DBasic;
				pVar = d3o.pVar;
				fSpecification.setData(d3o);
				fMonitors.setData_(d3o.Monitors, d3o.Dim.Val);
				if (!tabControl1.TabPages.Contains(tabPage_General)) tabControl1.TabPages.Insert(0, tabPage_General);
				if (!tabControl1.TabPages.Contains(tabPage_Monitors)) tabControl1.TabPages.Add(tabPage_Monitors);
			}
			else
			{
				dConstr = (d_Construction)o;
				d3o = null;
				O3DBasic = dConstr.IsFrameConstr.Val ? dConstr.ConstrFrame.O3DBasic : layersAsFrame(dConstr.ConstrLayers);
				pVar = null;
				tabControl1.TabPages.Remove(tabPage_General);
				tabControl1.TabPages.Remove(tabPage_Monitors);
			}
			O3DBasic.pVar = pVar;
			O3DBasic.AfterLoad(List3Dmaterial);
			editTable_X.setData_cBasicArrayList(O3DBasic.ListDivX, 1, 0, Num_GetObjects.Tree);
			editTable_Y.setData_cBasicArrayList(O3DBasic.ListDivY, 1, 0, Num_GetObjects.Tree);
			editTable_Z.setData_cBasicArrayList(O3DBasic.ListDivZ, 1, 0, Num_GetObjects.Tree);
			editTable_Materials.setData_cBasicArrayList(List3Dmaterial, 0, 0, Num_GetObjects.ObjListArray);
			int axis = d3o != null ? d3o.indexViewAxis.Val : 2;
			comboBox_Axis.SelectedIndex = axis >= 0 && axis <= 2 ? axis : 2;
			coSetting = false;
			Actualize();
		}

		/// <summary>
		/// The frame of a layered assembly as d_Construction_Frame.changeFrom_ConstrLayers makes
		/// it (one X division and one cuboid per layer, with its thickness and material), its
		/// materials in this editor's list.
		/// </summary>
		private d_3DobjectBasic layersAsFrame(d_Construction_Layers cl)
		{
			List3Dmaterial.Clear();
			return d_Construction_Frame.FrameOfLayers(cl, List3Dmaterial);
		}

		/// <summary>
		/// The frame of a layered assembly goes back into its layers, an invalid one too (the
		/// assembly's check at OK then refuses it): per X division the thickness and the material
		/// of its first cuboid (none without Y or Z divisions).
		/// </summary>
		private void toLayers()
		{
			List_ConstructionLayer ll = dConstr.ConstrLayers.ListConstructionLayer;
			while (ll.Count > O3DBasic.ListDivX.Count) ll.RemoveAt(ll.Count - 1);
			for (int i = 0; i < O3DBasic.ListDivX.Count; i++)
			{
				if (i == ll.Count) ll.Add();
				d_ConstructionLayer l = (d_ConstructionLayer)ll[i];
				l.Thickness.Assign(((d_3Ddivision)O3DBasic.ListDivX[i]).distance);
				if (O3DBasic.MatrixQauaderBasic.Length > 0 && O3DBasic.MatrixQauaderBasic[i, 0, 0].o is d_Material m) l.Material.Assign(m);
			}
			dConstr.setErgData();
		}

		/// <summary>
		/// After a change of the divisions or the materials: checks the object, rebuilds the
		/// cuboids and the choices, and redraws.
		/// </summary>
		private void Actualize()
		{
			O3DBasic.OK(true, d3o != null ? d3o.Monitors : null);
			O3DBasic.AfterLoad(List3Dmaterial);
			if (dConstr != null && !dConstr.IsFrameConstr.Val) toLayers();
			label_State.Text = O3DBasic.ok.Val ? SC_D.tr("Data OK") : O3DBasic.erText.s;
			int ixg, iyg, izg;
			O3DBasic.getUpperIndex(out ixg, out iyg, out izg);
			int[] upper = { ixg, iyg, izg };
			int a = Math.Max(0, comboBox_Axis.SelectedIndex);
			numericUpDown_Layer.Maximum = Math.Max(0, upper[a]);
			fillAssignChoices();
			listSelected.RemoveAll(q => Array.IndexOf(flat(O3DBasic.MatrixQauaderBasic), q) < 0);
			pictureBox1.Invalidate();
		}

		private static d_3DqauaderBasic[] flat(d_3DqauaderBasic[,,] m)
		{
			List<d_3DqauaderBasic> l = new List<d_3DqauaderBasic>();
			if (m != null) foreach (d_3DqauaderBasic q in m) l.Add(q);
			return l.ToArray();
		}

		private class AssignChoice
		{
			public int kind, IdentNr;
			public string text;
			public override string ToString() { return text; }
		}

		private void fillAssignChoices()
		{
			object last = comboBox_Assign.SelectedItem;
			comboBox_Assign.Items.Clear();
			foreach (d_3Dmaterial m in List3Dmaterial)
				comboBox_Assign.Items.Add(new AssignChoice { kind = 1, IdentNr = m.IdentNr.Val, text = m.ToString() });
			if (O3DBasic.coObject3D && pVar != null)
			{
				comboBox_Assign.Items.Add(new AssignChoice { kind = 3, IdentNr = -1, text = SC_D.tr("Adiabate") });
				comboBox_Assign.Items.Add(new AssignChoice { kind = 4, IdentNr = -1, text = SC_D.tr("Outdoor climate") });
				foreach (d_Zone z in pVar.Building.ListZones)
					comboBox_Assign.Items.Add(new AssignChoice { kind = 2, IdentNr = z.IdentNr.Val, text = z.ToString() });
			}
			if (comboBox_Assign.Items.Count > 0) comboBox_Assign.SelectedIndex = 0;
		}

		#region layer view
		private int Axis { get { return Math.Max(0, comboBox_Axis.SelectedIndex); } }

		/// <summary>
		/// The divisions across and up the view of the chosen axis.
		/// </summary>
		private void getViewDivisions(out List_3Ddivision hor, out List_3Ddivision ver)
		{
			hor = Axis == 0 ? O3DBasic.ListDivY : O3DBasic.ListDivX;
			ver = Axis == 2 ? O3DBasic.ListDivY : O3DBasic.ListDivZ;
		}

		private d_3DqauaderBasic getQuader(int ih, int iv)
		{
			int k = (int)numericUpDown_Layer.Value;
			d_3DqauaderBasic[,,] m = O3DBasic.MatrixQauaderBasic;
			if (m == null) return null;
			int ix = Axis == 0 ? k : ih, iy = Axis == 0 ? ih : (Axis == 1 ? k : iv), iz = Axis == 2 ? k : iv;
			if (ix >= m.GetLength(0) || iy >= m.GetLength(1) || iz >= m.GetLength(2)) return null;
			return m[ix, iy, iz];
		}

		private void scale(List_3Ddivision hor, List_3Ddivision ver)
		{
			string s;
			int iW, iH;
			int bc = O3DBasic.coObject3D ? dxyBC : 0;
			hor.checkOK(O3DBasic.coObject3D, null, out s);
			ver.checkOK(O3DBasic.coObject3D, null, out s);
			hor.ScaleFlat(xyMargin, bc, pictureBox1.Width - 2 * (xyMargin + bc), out iW);
			ver.ScaleFlat(xyMargin, bc, pictureBox1.Height - 2 * (xyMargin + bc), out iH);
		}

		private void pictureBox1_Paint(object sender, PaintEventArgs e)
		{
			if (O3DBasic == null || O3DBasic.MatrixQauaderBasic == null) return;
			List_3Ddivision hor, ver;
			getViewDivisions(out hor, out ver);
			scale(hor, ver);
			Graphics g = e.Graphics;
			int h = pictureBox1.Height;
			for (int i = 0; i < hor.Count; i++)
			{
				d_3Ddivision dh = (d_3Ddivision)hor[i];
				for (int j = 0; j < ver.Count; j++)
				{
					d_3Ddivision dv = (d_3Ddivision)ver[j];
					d_3DqauaderBasic q = getQuader(i, j);
					if (q == null) continue;
					// Up the view is up: the first vertical division is drawn at the bottom.
					Rectangle r = new Rectangle(dh.ixy1, h - dv.ixy2, dh.ixy2 - dh.ixy1, dv.ixy2 - dv.ixy1);
					using (Brush b = new SolidBrush(q.color)) g.FillRectangle(b, r);
					g.DrawRectangle(Pens.Gray, r);
					if (listSelected.Contains(q))
					{
						using (Pen p = new Pen(Color.Red, 3)) g.DrawRectangle(p, r.X + 2, r.Y + 2, r.Width - 4, r.Height - 4);
					}
				}
			}
		}

		private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
		{
			if (O3DBasic == null || O3DBasic.MatrixQauaderBasic == null) return;
			List_3Ddivision hor, ver;
			getViewDivisions(out hor, out ver);
			scale(hor, ver);
			int y = pictureBox1.Height - e.Y;
			for (int i = 0; i < hor.Count; i++)
			{
				d_3Ddivision dh = (d_3Ddivision)hor[i];
				if (e.X < dh.ixy1 || e.X >= dh.ixy2) continue;
				for (int j = 0; j < ver.Count; j++)
				{
					d_3Ddivision dv = (d_3Ddivision)ver[j];
					if (y < dv.ixy1 || y >= dv.ixy2) continue;
					d_3DqauaderBasic q = getQuader(i, j);
					if (q == null) return;
					if (!listSelected.Remove(q)) listSelected.Add(q);
					label_Cuboid.Text = q.To_String();
					pictureBox1.Invalidate();
					return;
				}
			}
		}

		private void comboBox_Axis_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (coSetting) return;
			if (d3o != null) d3o.indexViewAxis.Val = comboBox_Axis.SelectedIndex;
			listSelected.Clear();
			Actualize();
		}

		private void numericUpDown_Layer_ValueChanged(object sender, EventArgs e)
		{
			listSelected.Clear();
			pictureBox1.Invalidate();
		}

		private void pictureBox1_Resize(object sender, EventArgs e)
		{
			pictureBox1.Invalidate();
		}
		#endregion layer view

		private void button_Assign_Click(object sender, EventArgs e)
		{
			AssignChoice c = (AssignChoice)comboBox_Assign.SelectedItem;
			if (c == null || listSelected.Count == 0) return;
			bool isRelevant = false;
			foreach (d_3DqauaderBasic q in listSelected)
			{
				// The outer shell of a 3D object holds boundary conditions only.
				if (q.coBoundaryCondAlways && c.kind == 1) continue;
				q.kind.Val = c.kind;
				q.IdentNr_Object.Val = c.IdentNr;
				q.getMatBoundaryCond(List3Dmaterial, pVar, false, ref isRelevant);
			}
			listSelected.Clear();
			changed(O3DBasic);
			Actualize();
		}

		private void button_SelectAll_Click(object sender, EventArgs e)
		{
			listSelected.Clear();
			List_3Ddivision hor, ver;
			getViewDivisions(out hor, out ver);
			for (int i = 0; i < hor.Count; i++)
				for (int j = 0; j < ver.Count; j++)
				{
					d_3DqauaderBasic q = getQuader(i, j);
					if (q != null) listSelected.Add(q);
				}
			pictureBox1.Invalidate();
		}

		private void changed(object o)
		{
			if (coTree)
			{
				SC_D.DataChangedNotify(this, o);
				SC_D.Data_Changed();
			}
		}

		private void editTable_Divisions_onDataChanged(int indexData, object oData, int col)
		{
			Actualize();
		}

		private void editTable_Divisions_ListChanged(int indexData, object oData)
		{
			changed(O3DBasic);
			Actualize();
		}

		private void editTable_Materials_onDataChanged(int indexData, object oData, int col)
		{
			Actualize();
		}

		private void editTable_Materials_ListChanged(int indexData, object oData)
		{
			changed(List3Dmaterial);
			Actualize();
		}

		private void editTable_Materials_OnGetInfoButton(int indexData, object oData, int row, int col, object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption)
		{
			ButtonAction = o is Color_N;
		}

		private void editTable_Materials_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
		{
			ReadOnly = o is Color_N;
		}

		private void editTable_Materials_OnButtonClicked(int indexData, object oData, int row, int col, object o)
		{
			colorDialog1.Color = ((Color_N)o).Val;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				((Color_N)o).Val = colorDialog1.Color;
				changed(List3Dmaterial);
				Actualize();
				editTable_Materials.Invalidate();
			}
		}

		private void button_DBMat_Click(object sender, EventArgs e)
		{
			SC_ProgData.start_DB_Universal(0, false, MaterialSelected);
		}

		/// <summary>
		/// The material chosen in the Materials database goes into the list with its database
		/// number, so the layers refer to it; 0 means none was chosen.
		/// </summary>
		private void MaterialSelected(int IDNrMaterial, double Thickness)
		{
			if (IDNrMaterial == 0) return;
			d_Material m = new d_Material();
			m.IDNr_DB.Val = IDNrMaterial;
			m.ReadFromDB();
			List3Dmaterial.Get_Add_3DMaterial(m);
			editTable_Materials.setData_Again();
			Actualize();
		}

		public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
		{
			if (O3DBasic != null && BaseDialogDefault == Num_BaseDialogDefault.Load_from_Database) O3DBasic.OK(true, d3o != null ? d3o.Monitors : null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The pages an assembly removes (with their forms) are no longer among its controls.
			if (disposing)
			{
				tabPage_General.Dispose();
				tabPage_Monitors.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
