/*
 * Models one layer of a building construction: its material, thickness, air-layer options and a
 * frame grid made of Y and Z division distances plus one material id per grid cell. CalcR derives
 * the layer's thermal resistance, either from the air-layer function or as thickness over lambda.
 * Frame data for all three lists shares one exchange table and is told apart by Code_Value 1, 2
 * and 3. createList3DqauaderBasic_Frame expands the divisions into a grid of cuboids, and
 * CheckIfOneMaterial folds cell ids back into the layer material. List_ConstructionLayer loads and
 * saves layers ordered by position and numbers them from 1 after reading and before writing,
 * because Nr_Layer feeds Position_ and Layer_Index.
 */
using System;
using System.Data.OleDb;
using BranoRia;
using JALLELIO;

namespace Building_3D
{
	public class d_ConstructionLayer : C_Basic
	{
		public d_Material Material = new d_Material();
		public String_NV Thickness = new String_NV("Thickness", UNITid.m, "", 6, 0.0000001, 100);
		/// <summary>
		/// CalcR reads this as: 1 gives the full air-layer resistance, 2 halves it, and 3 leaves
		/// the resistance at zero.
		/// </summary>
		public Int_NV VentilationOfVentilatedSpace = new Int_NV("Ventilation of space", 1, SC_ProgData.indexList_VentilationOfVentilatedSpace,new int[] { 1, 2, 3 });
		public Bool_N CalcAirLayerAnnexB = new Bool_N("Calc according annex B (EN ISO 6946)", false);
		public d_Construction_Layers_Sources Sources = new d_Construction_Layers_Sources();

		public Int_N IndexLayer = new Int_N(-1);
		public List_3Ddivision ListDivY_ = new List_3Ddivision(true);
		public List_3Ddivision ListDivZ_ = new List_3Ddivision(true);
		public List_3DqauaderBasic List3DqauaderBasic = new List_3DqauaderBasic();

		public d_ConstructionLayer()
		{
			SC_ProgData.setHintNrs(this);
		}

		/// <summary>
		/// Edit and old-to-new modes expose named fields and lists, HTML rows get formatted
		/// material values and thickness, and every other mode gets the raw objects.
		/// </summary>
		public override void getObjects(Num_GetObjects NumGetObjects)
		{
			if (NumGetObjects==Num_GetObjects.edit_ || NumGetObjects == Num_GetObjects.oldToNew_)
				base.getObjects(Thickness,"Thickness",Material,"Material",Sources.List_Sources,"InnerSources", "InnerSource",
										  ListDivY_,"ExchangeDivisionHorizontal","DivisionH",
										  ListDivZ_, "ExchangeDivisionVertical", "DivisionV",
										  List3DqauaderBasic, "ExchangeMaterialIdentNrs", "MaterialIDNr");
			else if (NumGetObjects == Num_GetObjects.HTMLtableRow_)
				base.getObjects(Material.Name,
					Material.Density.ToString_("#0.##"),
					Material.HeatCapacity.ToString_("#0.##"),
					Material.Lambda.ToString_("#0.####"),
					Thickness.ToString_("#0.###"),
					Material.ColorMat.Val);
			else base.getObjects(Material, Thickness, VentilationOfVentilatedSpace, CalcAirLayerAnnexB, Sources, IndexLayer, ListDivY_, ListDivZ_, List3DqauaderBasic);
		}

		public override void getObjectsDB_Read(int Nr, out object[] oo, out string[] FieldNames)
		{
			oo = new object[2] { Material.IDNr_DB, Thickness };
			FieldNames = new string[2] { "Material_Nr", "Thickness" };
		}

		public override void getObjectsDB_InsertInTable(int Nr, out string sTable, out object[] oo, out string[] FieldNames, out bool NextAvailable)
		{
			switch (Nr)
			{
				case 1:
					sTable = "Construction_Material";
					// Position_ takes Nr_Layer, so SetLayersNumbers must run before this insert,
					// as WriteToDB_ does; NextAvailable false stops after this single table.
					oo = new object[4] { SC_DBActParams.IDNrDB, Material.IDNr_DB, Thickness, Nr_Layer };
					FieldNames = new string[4] { "Construction_Nr", "Material_Nr", "d Thickness", "Position_" };
					NextAvailable = false;
					break;
				default:
					base.getObjectsDB_InsertInTable(Nr, out sTable, out oo, out FieldNames, out NextAvailable);
					break;
			}
		}

		public void ReadWrite_FrameList_DB(int idConstr, bool coRead, string sTable, int type, C_BasicArrayList list)
		{
			// Layer_Index is stored from 0, so layer 1 is written and read as index 0.
			int IndexLayer_ = Nr_Layer-1;
			if (coRead)
			{
				list.Clear();
				// ORDER BY Index_Order restores the list order written by the loop below.
				string s = "SELECT * FROM " + sTable + " WHERE Construction_Nr = ? AND Layer_Index = ? AND Code_Value = ? ORDER BY Index_Order";
				OleDbCommand command = new OleDbCommand(s, JALLELIO.SC_ADO.OleDbConnection_);
				command.Parameters.AddWithValue("@Construction_Nr", idConstr);
				command.Parameters.AddWithValue("@Layer_Index", IndexLayer_);
				command.Parameters.AddWithValue("@Code_Value", type);
				OleDbDataReader reader = command.ExecuteReader();

				while (reader.Read())
				{
					if (type == 3)
					{
						d_3DqauaderBasic d = new d_3DqauaderBasic();
						list.Add(d);
						// Value_ holds doubles, so cell ids are cast back to int.
						d.IdentNr_Object.Val = (int)(double)reader["Value_"];
					}
					else
					{
						d_3Ddivision d = new d_3Ddivision(true);
						list.Add(d);
						d.distance.setValue_SI((double)reader["Value_"]);
					}
				}
				reader.Close();
			}
			else
			{
				// Entries alternate value then field name; slot 6 (Value_) and slot 8
				// (Index_Order) are overwritten for each item before it is written.
				object[] oo = new object[]
				{
					SC_DBActParams.IDNrDB,
					"Construction_Nr", IndexLayer_,
					"Layer_Index", type,
					"Code_Value", null,
					"d Value_", 0,
					"Index_Order" // Reihenfolge
				};

				for (int i = 0; i < list.Count; i++)
				{
					// Index_Order is the item's list position, which the read query sorts by.
					oo[8] = i;
					if (type == 3) oo[6] = ((d_3DqauaderBasic)list[i]).IdentNr_Object.Val;
					else oo[6] = ((d_3Ddivision)list[i]).distance.Val;
					SC_D.Write_Record_DB(sTable, oo);
				}
			}
		}

		public void ReadWrite_Frame_DB(int idConstr, bool coRead)
		{
			string sTable = "WP_Construction_Material_Exchange";
			
			// Code_Value 1 holds Y divisions, 2 holds Z divisions and 3 holds per-cell ids.
			ReadWrite_FrameList_DB(idConstr, coRead, sTable, 1, ListDivY_);
			ReadWrite_FrameList_DB(idConstr, coRead, sTable, 2, ListDivZ_);
			ReadWrite_FrameList_DB(idConstr, coRead, sTable, 3, List3DqauaderBasic);
		}

		public bool isAirLayer()
		{
			return (Material.KindMat.Val == 2);
		}

		/// <summary>
		/// R_Layer is reset first, so a failed check or ventilation value 3 leaves it at 0.
		/// Example: 0.2 m with lambda 0.04 gives R = 0.2 / 0.04 = 5 m²K/W.
		/// </summary>
		public bool CalcR(int heatDirection,out string ertext)
		{
			bool ok = true;
			ertext = "";
			R_Layer = 0;
			if (isAirLayer())
			{
				if (VentilationOfVentilatedSpace.Val < 3)
				{
					ok = SC_D.isOK(SC_D.tr("Layer") + " " + Nr_Layer.ToString() + ": ", out ertext, Thickness);
					if (ok)
					{
						R_Layer = SC_ProgData.R_AirLayer(heatDirection, Thickness.Val);
						// Example: an air layer with resistance 0.18 and ventilation 2 ends at
						// 0.09.
						if (VentilationOfVentilatedSpace.Val == 2) R_Layer *= 0.5;
					}
				}
			}
			else
			{
				ok = SC_D.isOK(SC_D.tr("Layer") + " " + Nr_Layer.ToString() + ": ", out ertext, Material.Lambda, Thickness);
				if (ok) R_Layer = Thickness.Val / Material.Lambda.Val;
			};
			return ok;
		}

		public string sRlayerEN6946;

		public int GraphicLeft;
		public int GraphicRight;
		public int GraphicLeftFilm;
		public int GraphicRightFilm;
		public double ProportionThickness;
		public double R_Layer; // layer thermal resistance (m²K/W)
		public double xLeft;
		public double xRight;

		public int Nr_Layer = 0;

		public List_3Ddivision listYoffset = new List_3Ddivision(true);
		public List_3Ddivision listZoffset = new List_3Ddivision(true);

		public double maxDimY = 0;
		public double maxDimZ = 0;

		/// <summary>
		/// An empty list gets a single division spanning maxW; otherwise a remaining gap over 1 mm
		/// is appended, e.g. maxW 1.0 and sum 0.7 add 0.3. Either way sumDistance is then set to
		/// maxW.
		/// </summary>
		public void CheckOffset_Frame(List_3Ddivision List, double maxW,double sumDistance)
		{
			d_3Ddivision d;
			if (List.Count == 0)
			{
				d = new d_3Ddivision(true);
				d.distance.setValue_SI(maxW);
				List.Add(d);
			}
			else
			{
				double dof = maxW - sumDistance;
				if (dof > 0.001)
				{
					d = new d_3Ddivision(true);
					d.distance.setValue_SI(dof);
					List.Add(d);
				}
			}
			List.sumDistance = maxW;
		}

		public void createList3DqauaderBasic_Frame(double sumThicknesPreviousLayers, double maxY, double maxZ, double sumThickness)
		{
			// Half sizes centre the grid: x starts at sumThicknesPreviousLayers - t, y at y - dy,
			// and z runs downward from dz.
			double t = 0.5 * sumThickness;
			double dy = 0.5 * maxY;
			double dz = 0.5 * maxZ;

			listYoffset.Clear();
			listZoffset.Clear();
			// If either division list is not OK, the offset lists stay empty and
			// List3DqauaderBasic is left unchanged.
			if ((ListDivZ_.OK) && (ListDivY_.OK))
			{
				List_3DqauaderBasic source = new List_3DqauaderBasic();
				

				// The offset lists take the same division objects, so CheckOffset_Frame's extra
				// entries land only in the offset lists and not in ListDivY_ or ListDivZ_.
				foreach (d_3Ddivision d in ListDivY_) listYoffset.Add(d);
				foreach (d_3Ddivision d in ListDivZ_) listZoffset.Add(d);

				CheckOffset_Frame(listYoffset, maxY, ListDivY_.sumDistance);
				CheckOffset_Frame(listZoffset, maxZ, ListDivZ_.sumDistance);

				// When the old cell count equals the new grid size (e.g. 3 Y by 2 Z = 6), ids are
				// copied by position n; otherwise each cell takes the id of the last old cell with
				// a positive id at the same indexY and indexZ.
				bool cok = (listYoffset.Count * listZoffset.Count) == List3DqauaderBasic.Count;
				int n = 0;
				
				double y = 0;
				double z;

				d_3DqauaderBasic r;
				for (int i = 0; i < listYoffset.Count; i++)
				{
					z = 0;
					d_3Ddivision d = (d_3Ddivision)listYoffset[i];
					for (int j = 0; j < listZoffset.Count; j++)
					{
						d_3Ddivision o = (d_3Ddivision)listZoffset[j];
						r = new d_3DqauaderBasic();
						r.coMat = true;
						r.coDraw3D = true;
						r.kind.Val = 1;
						r.indexX = Nr_Layer - 1;
						r.indexY = i;
						r.indexZ = j;
						r.x = sumThicknesPreviousLayers - t;
						r.y = y - dy;
						r.z = -z + dz;
						r.dx = Thickness.Val;
						r.dy = d.distance.Val;
						// dz is negative so cells extend downward from their top edge at r.z.
						r.dz = -o.distance.Val;
						r.x0 = sumThicknesPreviousLayers;
						r.y0 = y;
						r.z0 = z;
						r.color = Material.ColorMat.Val;
						r.o = Material;

						if (cok) r.IdentNr_Object.Val = ((d_3DqauaderBasic)List3DqauaderBasic[n]).IdentNr_Object.Val;
						else
						{
							foreach (d_3DqauaderBasic q in List3DqauaderBasic)
							{
								if (q.IdentNr_Object.Val > 0)
								{
									if ((q.indexY == r.indexY) && (q.indexZ == r.indexZ))
									{
										r.IdentNr_Object.Val = q.IdentNr_Object.Val;
									}
								}
							}
						}
						r.coMat = true;
						r.coXm1 = true;
						r.coXp1 = true;
						r.coYm1 = true;
						r.coYp1 = true;
						r.coZm1 = true;
						r.coZp1 = true;
						source.Add(r);
						z += o.distance.Val;
						n++;
					}
					y += d.distance.Val;
				}
				// The old cells are replaced completely by the new grid.
				List3DqauaderBasic = source;
			}
		}

		/// <summary>
		/// Returns false on an empty list or when the first cell has a negative id. If all ids
		/// equal the first, that material becomes the layer material and all ids are cleared to -1.
		/// If ids differ but none is negative, the first cell's material becomes the layer material
		/// and only cells sharing its id are cleared.
		/// </summary>
		public bool CheckIfOneMaterial(List_3Dmaterial List3Dmaterial)
		{
			bool coMatOne = false;
			bool b = true;
			bool coSetObjectsMat = false;

			if (List3DqauaderBasic.Count > 0)
			{
				d_3DqauaderBasic f = (d_3DqauaderBasic)List3DqauaderBasic[0];
				if (f.IdentNr_Object.Val > -1)
				{
					coMatOne = true;
					coSetObjectsMat = true;
					d_3DqauaderBasic f1;
					for (int i = 1; i < List3DqauaderBasic.Count; i++)
					{
						f1 = (d_3DqauaderBasic)List3DqauaderBasic[i];
						if (coMatOne) coMatOne = (f.IdentNr_Object.Val == f1.IdentNr_Object.Val);
						if (f1.IdentNr_Object.Val < 0) coSetObjectsMat = false;
					}

					if (coMatOne)
					{
						// Material.Assign copies f.o as it stands after getMatBoundaryCond, with
						// List3Dmaterial passed in.
						f.getMatBoundaryCond(List3Dmaterial, null, false, ref b);
						Material.Assign(f.o);
						foreach (d_3DqauaderBasic fe in List3DqauaderBasic)
							fe.IdentNr_Object.Val = -1;
					}
					else if (coSetObjectsMat)
					{
						int h = f.IdentNr_Object.Val;
						f.getMatBoundaryCond(List3Dmaterial, null, false, ref b);
						Material.Assign(f.o);
						foreach (d_3DqauaderBasic fe in List3DqauaderBasic)
						{
							if (fe.IdentNr_Object.Val == h) fe.IdentNr_Object.Val = -1;
						}
					}
				}
			}
			return coMatOne || coSetObjectsMat;
		}
	}

	public class List_ConstructionLayer : C_BasicArrayList
	{
		public override object createObject()
		{
			return new d_ConstructionLayer();
		}

		public override string getSQLcommand_ReadDataFromDB()
		{
			// Ordering by Position_ makes the list order follow the stored layer positions.
			return "SELECT * FROM Construction_Material WHERE Construction_Nr = " + SC_DBActParams.IDNrDB.ToString() + " ORDER BY Position_";
		}

		public void ReadFromDB()
		{
			base.ReadFromDB();
			// Numbers are set before the materials are read, so each layer has its Nr_Layer from
			// here on.
			SetLayersNumbers();
			foreach (d_ConstructionLayer l in this)
			{
				l.Material.ReadFromDB();
			}
		}

		public void ReadFromDB_Frame(int idConstr)
		{
			foreach (d_ConstructionLayer l in this)
			{
				l.ReadWrite_Frame_DB(idConstr,true);
			}
		}

		public void SetLayersNumbers()
		{
			for (int i = 0; i < this.Count; i++) ((d_ConstructionLayer)this[i]).Nr_Layer = i+1;
		}

		public void WriteToDB_(int idConstr)
		{
			SetLayersNumbers();
			// All rows of this construction are deleted from both tables first, so rows of removed
			// layers or cells do not remain after rewriting.
			SC_ADO.deleteFromTables("Construction_Nr = " + SC_DBActParams.IDNrDB.ToString(), new string[] { "Construction_Material", "WP_Construction_Material_Exchange" });
			base.WriteToDB();
			foreach (d_ConstructionLayer l in this) l.ReadWrite_Frame_DB(idConstr, false);
		}
	}
}
