/*
 * Models one window type: scalar thermal and solar values, a table of solar transmittance by
 * incidence angle (List_SHGC), and an optional stack of glass, fill and shade layers whose
 * per-angle absorption lists run in step with that table. The overrides supply field lists and SQL
 * so the C_Basic base can read a type from two joined tables and write it back in two inserts;
 * ReadFromDB then loads the layers and aligns their angle lists. CheckDataWUFIplus validates the
 * data and stores the verdict in wufiOK, which ValidateData reads before saving. sendDataToDLL
 * pushes the type to the SC_WUFIplus engine, CalcUvalueDetailed derives U and frame factor through
 * PH_WindowType, and CreateOutput builds the report tables. The static hasShading flag is written
 * by HasShading and sendDataToDLL and read by the check and output code, so it is shared by every
 * instance.
 */
using System;
using System.Collections.Generic;

using BranoRia;
using JALLELIO;
using RS_Calculator;
using RS_Output;
using System.Drawing;

namespace Building_3D
{
	/// <summary>
	/// Each type has one List_SHGC row per incidence angle, and every layer keeps its own
	/// absorption list indexed by the same row number j.
	/// </summary>
	public class d_WindowType : C_Basic
	{
		/// <summary>
		/// Starts at -1; ToString shows it as the Id and sendDataToDLL passes it to the engine.
		/// </summary>
		public Int_N IdentNr = new Int_N(-1);
		/// <summary>
		/// Database key used for both the main and language tables; ReadFromDB copies it into
		/// SC_DBActParams before the base read.
		/// </summary>
		public Int_N IDNr_DB = new Int_N(0);
		public String_N Name = new String_N("", "Name", 100);
		/// <summary>
		/// Whole-window U; CalcUvalueDetailed can overwrite it, and the detailed check compares it
		/// against the frame factor times the glazing U.
		/// </summary>
		public String_NV U_Value = new String_NV("Uw", UNITid.thermTransCoeff, "", 6, 0.0001, 10);
		public String_NV g_Value = new String_NV("Solar energy transmittance (perpendicular)", UNITid.numFactor, "", 6, 0, 1);
		public String_NV FrameFactor = new String_NV("Frame factor", UNITid.numFactor, "", 6, 0, 1);
		/// <summary>
		/// Sent to the engine as the first general value and reported only when the glazing is not
		/// detailed.
		/// </summary>
		public String_NV EmissivityMean = new String_NV("Long wave radiation emissivity (mean glazing/frame)", UNITid.numFactor, 0.8, 6, 0, 1);
		public String_NV SHGCaverage_NUc = new String_NV("SHGC (short-wave radiation average)", UNITid.numFactor, "", 6, 0, 1);
		public String_NV sSHGChemispherical = new String_NV("Solar energy transmittance hemispherical", UNITid.numFactor, "", 6, 0, 1);
		/// <summary>
		/// Counted in the shade sums of CheckDataWUFIplus only while hasShading is set.
		/// </summary>
		public String_NV sSHGChemisphericalWithShading = new String_NV("Solar energy transmittance hemispherical with shading", UNITid.numFactor, 0.0, 6, 0, 1);
		public String_NV AbsorptivityFrame_extern = new String_NV("Frame short-wave radiation absorptivity", UNITid.numFactor, 0.0, 6, 0, 1);
		public String_NV EmissivityFrame_extern = new String_NV("Frame long-wave radiation emissivity extern",UNITid.numFactor,0.8, 6, 0, 1);
		public String_NV EmissivityFrame_inner = new String_NV("Frame long-wave radiation emissivity inner",UNITid.numFactor,0.8, 6, 0, 1);
		public String_NV SecDispHeat = new String_NV("Secondary dispensation heat", UNITid.numFactor, 0.0, 6, 0, 1);

		public Bool_N RadiationAngleDependentData_NUc = new Bool_N("Direct radiation angle dependent data available", true);
		public Bool_N UdetailedCalc = new Bool_N("Uw/Frame factor detailed calculation", false, 2);
		public Bool_N GlazingFrameDetailed = new Bool_N("Detailed glazing data available", false, 3);

		/// <summary>
		/// Rows must have strictly ascending angles; the constructor seeds a single row at angle 0.
		/// </summary>
		public List_SHGC_XY List_SHGC= new List_SHGC_XY();
		/// <summary>
		/// Ordered from outside to inside, as the report heading states; the code comments name
		/// typeLayer 1 as pane, 2 as fill and 3 as shade.
		/// </summary>
		public List_WindowLayer listWindowLayers = new List_WindowLayer();
		/// <summary>
		/// Holds the OK flag and message of the last CheckDataWUFIplus run; ValidateData reads it
		/// when saving.
		/// </summary>
		public C_OK wufiOK = new C_OK();

		public dPH_WindowType PH_WindowType = new dPH_WindowType();

	
		/// <summary>
		/// sendDataToDLL sends nothing while this is zero or less.
		/// </summary>
		public int CountUsed;
		/// <summary>
		/// Slot index passed to every engine call in sendDataToDLL.
		/// </summary>
		public int index_dll;
		public double SumThickness;
		/// <summary>
		/// Static, so a HasShading call on any instance changes the value seen by all of them.
		/// </summary>
		public static bool hasShading; // total glazing


		/// <summary>
		/// Returned by getUobject in place of U_Value when the glazing is detailed and the scope is
		/// not Passive House.
		/// </summary>
		public String_NV U_ValueDetailedDummy = new String_NV("Uw (detailed calculation)", UNITid.thermTransCoeff, "detailed calc.", 6, 0.0001, 10);

		/// <summary>
		/// Seeds one angle row and runs CheckData so that wufiOK and the PH state hold a verdict
		/// from the start, then adds one default layer.
		/// </summary>
		public d_WindowType()
		{
			d_SHGC_XY lg_new = new d_SHGC_XY();
			lg_new.Angle.s = "0";
			List_SHGC.Add(lg_new);
			CheckData();

			// Arguments alternate between a field and its hint number.
			setHintNr(g_Value,48, PH_WindowType.U_Value_Glazing,49, U_Value,246, FrameFactor, 247, SHGCaverage_NUc,248, sSHGChemispherical,249, EmissivityMean, 250, RadiationAngleDependentData_NUc,251, UdetailedCalc,252);

			listWindowLayers.Add(listWindowLayers.createObject() as d_WindowLayer);
			SC_ProgData.setHintNrs(this);
		}


		/// <summary>
		/// Supplies category 3, the name and U_Value to be shown when a new database entry is made.
		/// </summary>
		public override void getNewDBParams(out int categoryId, out string sname, out object[] ood)
		{
			categoryId = 3;
			sname = Name.s;
			ood = new object[] { U_Value };
		}

		/// <summary>
		/// Loads the scalar fields, then the angle table, then the layers and their absorption
		/// lists; the layer lists are aligned to List_SHGC before their own rows are read.
		/// </summary>
		public override void ReadFromDB()
		{
			SC_DBActParams.IDNrDB = IDNr_DB.Val;
			base.ReadFromDB();
			List_SHGC.ReadFromDB();
			// A table with a single row whose SHGC is zero takes the hemispherical value, so a
			// one-row table still carries a number.
			if (List_SHGC.Count == 1)
			{
				
				d_SHGC_XY lg = List_SHGC[0] as d_SHGC_XY;
				if (lg.SHGC.Val == 0)
					lg.SHGC.Assign(sSHGChemispherical);
			}

			// Reads the layer rows from WP_Window_Data for this key, using the second entry of
			// sIDNr as the key column.
			base.ReadListObjectsFromDB("WP_Window_Data", SC_DBActParams.sIDNr[2], IDNr_DB.Val);
			listWindowLayers.ReadFromDB();
			// Makes each layer's angle list match List_SHGC before the per-layer absorption read
			// below.
			setSHGC_only0();
			d_WindowLayer DLG;

			// Layers are numbered from 1 for the absorption read; fill layers (type 2) have no
			// absorption data and are skipped.
			for (int i = 0; i < listWindowLayers.Count; i++)
			{
				DLG = listWindowLayers[i] as d_WindowLayer;
				DLG.ListAbsorptionAngleDependent.coWindowLayerAbsorption = true;
				DLG.ListAbsorptionAngleDependent.Layer_Nr = i + 1;
				if (DLG.typeLayer.Val != 2)
					DLG.ListAbsorptionAngleDependent.ReadFromDB();
			}
		}



		/// <summary>
		/// The two arrays are parallel: each object is filled from the column at the same position,
		/// so their orders must match.
		/// </summary>
		public override void getObjectsDB_Read(int Nr, out object[] oo, out string[] FieldNames)
		{
			oo = new object[] { IDNr_DB, Name, U_Value, FrameFactor, EmissivityMean, SHGCaverage_NUc, sSHGChemispherical, RadiationAngleDependentData_NUc, g_Value };
			FieldNames = new string[] { "a.Window_Nr", "Name", "U", "Ff_red", "Emissivity", "SHGC_Simple", "SHGC_Hemispherical", "SHGC_detailled", "g" };
		}


		/// <summary>
		/// One query joins the main and language tables; NextAvailable false means no second query
		/// follows.
		/// </summary>
		public override string getSQLcommand_ReadDataFromDB(int Nr, out  bool NextAvailable)
		{
			NextAvailable = false;
			return SC_ADO.getSQLcommand("WP_Window", "WP_Window_Language", "Window_Nr", "Language_Nr",IDNr_DB.Val);
		}

		/// <summary>
		/// Insert runs in two steps: Nr 1 writes WP_Window and sets NextAvailable so the base asks
		/// for Nr 2, which writes the name row; other numbers go to the base.
		/// </summary>
		public override void getObjectsDB_InsertInTable(int Nr, out string sTable, out object[] oo, out string[] FieldNames, out bool NextAvailable)
		{

			switch (Nr)
			{
				case 1:
					sTable = "WP_Window";
					oo = new object[] { IDNr_DB, U_Value, FrameFactor, EmissivityMean, SHGCaverage_NUc, sSHGChemispherical, RadiationAngleDependentData_NUc, g_Value };
					FieldNames = new string[] { "Window_Nr", "d U", "d Ff_red", "d Emissivity", "d SHGC_Simple", "d SHGC_Hemispherical", "SHGC_detailled","d g" };
					NextAvailable = true;
					break;

				case 2:
					sTable = "WP_Window_Language";
					oo = new object[] { IDNr_DB, Name };
					FieldNames = new string[] { "Window_Nr", "Name" };
					NextAvailable = false;
					break;

				default:
					base.getObjectsDB_InsertInTable(Nr, out sTable, out oo, out FieldNames, out NextAvailable);
					break;

			}
		}
		
		/// <summary>
		/// Checks run one after another, and each is guarded by OK, so the first failure stops the
		/// rest and its message is the one kept in wufiOK. Four running sums collect the
		/// hemispherical transmittance plus absorption (with and without shade) and the absorption
		/// from inside (with and without shade), and each angle row gets its own
		/// transmittance-plus-absorption sum.
		/// </summary>
		public void CheckDataWUFIplus()
		{
			double sum = 0;
			double sumWS = 0;
			double sumI = 0;
			double sumIWS = 0;

			string sEr = "";
			// First runs the generic field check over the objects that getObjects lists for
			// checkDataConsitency.
			bool OK = SC_D.isOK_cBasic_getObjects(this, Num_GetObjects.checkDataConsitency, ref sEr);

			d_SHGC_XY DSH;

			if (OK)
			{
				sum += sSHGChemispherical.Val;
				if (hasShading) sumWS += sSHGChemisphericalWithShading.Val;

				// An empty angle table fails with its own message.
				OK = List_SHGC.Count > 0;
				if (OK)
				{

					double lastAngle=0;
					for (int i = 0; i < List_SHGC.Count; i++)
					{
						if (OK)
						{

							DSH = List_SHGC[i] as d_SHGC_XY;

							// Per-row sums are reset here, so running the check again does not add
							// onto earlier results.
							DSH.sumTransferAbsorption = 0;
							if (hasShading) DSH.sumTransferAbsorptionShade = 0;
							OK = SC_D.isOK(out sEr, DSH.Angle, DSH.SHGC);
							if (OK && hasShading) OK = SC_D.isOK(out sEr, DSH.SHGCWithShading);

							if (OK)
							{
								DSH.sumTransferAbsorption = DSH.SHGC.Val;
								if (hasShading) DSH.sumTransferAbsorptionShade = DSH.SHGCWithShading.Val;

								// Angles must strictly ascend: 0, 30, 30 fails on row 3 because 30
								// is not above 30.
								if (i > 0)
								{
									if (DSH.Angle.Val <= lastAngle)
									{
										OK = false;
										sEr = SC_D.tr("Angle not ascending");
									}
								}
								lastAngle = DSH.Angle.Val;
							}

							// The row number is put in front of the message, e.g. "Row: 3, Angle
							// not ascending".
							if (!OK)
								sEr = SC_D.tr("Row") + ": " + (i + 1).ToString() + ", " + sEr;
						}
					}
				}
				else
				{
					sEr = SC_D.tr("No solar energy transmittance data (dependent on incident angle) defined");
				}

			}

			// Layer rules apply only to detailed glazing.
			if (OK && GlazingFrameDetailed.Val)
			{
				d_WindowLayer DLG, DLGn;
				int LN = listWindowLayers.Count - 1;
				int Npanes = 0, Nshades = 0;

				for (int i = 0; i < listWindowLayers.Count; i++)
				{

					if (OK)
					{

						DLG = listWindowLayers[i] as d_WindowLayer;
						// Derives the fill gas properties of each layer reached before it is
						// checked.
						DLG.setFillGasProperties();


						if (DLG.typeLayer.Val == 1) Npanes++;	
						else if (DLG.typeLayer.Val == 3) Nshades++;	
							
						// With a single layer, i is both 0 and LN, so that layer must not be a
						// fill either.
						if (i == 0 || i == LN)
						{
							if (DLG.typeLayer.Val == 2)
							{
								OK = false;
								if (i == 0) sEr = SC_D.tr("the first layer"); else sEr = SC_D.tr("the last layer");
								sEr += " " + SC_D.tr("must be glass or shade");
							}
						}

						if (OK)
						{
							// A fill directly after another fill is rejected; only the previous
							// neighbour needs checking because the loop walks every pair.
							if (i > 0)
								if (DLG.typeLayer.Val == 2) // fill
								{
									DLGn = listWindowLayers[i - 1] as d_WindowLayer;
									if (DLGn.typeLayer.Val == 2)
									{
										OK = false;
										sEr = SC_D.tr("neighbouring layers can not be both fill");
									}
								}

							if (OK) OK = SC_D.isOK_cBasic_getObjects(DLG, Num_GetObjects.checkDataConsitency, ref sEr);
						}

						// Non-fill layers add their hemispherical absorption; only panes add
						// absorption from inside.
						if (OK && (DLG.typeLayer.Val != 2)) // no fill
						{
							sum += DLG.AbsorptionHemispherical.Val;
							if (hasShading) sumWS += DLG.AbsorptionHemisphericalWithShading.Val;

							if (DLG.typeLayer.Val == 1) // pane
							{
								sumI += DLG.AbsorptionFromInside.Val;
								if (hasShading) sumIWS += DLG.AbsorptionFromInsideWithShading.Val;
							}

							// Reads each layer's absorption list with the same j as List_SHGC, so
							// those lists must be at least as long and in the same angle order.
							// Pane absorption adds to the unshaded row sum; with shading, every
							// non-fill layer adds to the shade sum.
							for (int j = 0; j < List_SHGC.Count; j++)
							{
								if (OK)
								{
									DSH = List_SHGC[j] as d_SHGC_XY;

									if (DLG.typeLayer.Val == 1) // pane
									{

										OK = SC_D.isOK(out sEr, (DLG.ListAbsorptionAngleDependent[j] as d_SHGC_XY).SHGC);
										if (OK) DSH.sumTransferAbsorption += (DLG.ListAbsorptionAngleDependent[j] as d_SHGC_XY).SHGC.Val;
									}

									if (OK && hasShading)
									{
										OK = SC_D.isOK(out sEr, (DLG.ListAbsorptionAngleDependent[j] as d_SHGC_XY).SHGCWithShading);

										if (OK)
											DSH.sumTransferAbsorptionShade += (DLG.ListAbsorptionAngleDependent[j] as d_SHGC_XY).SHGCWithShading.Val;
									}

									if (!OK)
									{
										sEr += ", " + SC_D.tr("incident angle") + " " + DSH.Angle.s;
									}

								}
							}
						}

						// The layer number is put in front of any row or angle message gathered
						// above.
						if (!OK)
							// ungültig: falsche Eingabedaten
							sEr = SC_D.tr("Layer") + " " + (i + 1).ToString() + ", " + sEr;
					}
				}

				// Detailed glazing needs at least one pane and allows at most one shade.
				if (OK)
				{
					if (Npanes < 1)
					{
						OK = false;
						sEr = SC_D.tr("No glass pane(s) included");
					}
					else
					{
						if (Nshades > 1)
						{
							OK = false;
							sEr = SC_D.tr("More than one shade not allowed");
						}
					}
				}

				// The first sum above 1.0000001 decides the message. For example, transmittance
				// 0.6 plus absorptions 0.25 and 0.2 gives 1.05 and fails; the small margin lets a
				// sum of exactly 1 through despite rounding.
				if (OK)
				{
					string ss = "";
					bool coSol=false;
					if (sum > 1.0000001) ss = "hemispherical";
					else if (sumWS > 1.0000001) ss = "hemispherical with shade";
					else if (sumI > 1.0000001) { coSol = true; ss = "radiation from inside"; }
					else if (sumIWS > 1.0000001) { coSol = true; ss = "radiation from inside with shade"; }

					if (ss != "")
					{
						OK = false;
						
						if (coSol) sEr = "Sum of absorptivity in panes must be smaller or equal 1";
						else sEr = "Sum of solar energy transmittance and absorptivity in panes must be smaller or equal 1";
						sEr = SC_D.tr(sEr) + ", " + SC_D.tr(ss);
					}
				}
			}

			// Runs for both glazing modes; without detailed glazing a row's sum is its SHGC alone,
			// so this checks SHGC ≤ 1. The angle of the first row that fails is named.
			if (OK)
			{
				string ss = "";
				string sAngle = "";
				for (int j = 0; j < List_SHGC.Count; j++)
				{
					if (OK)
					{
						DSH = List_SHGC[j] as d_SHGC_XY;

						if (DSH.sumTransferAbsorption > 1.0000001)
						{
							OK = false;
							sAngle = DSH.Angle.s;
						}
						else if (DSH.sumTransferAbsorptionShade > 1.0000001)
						{
							OK = false;
							ss = SC_D.tr("with shade");
							sAngle = DSH.Angle.s;
						}

					}
				}

				if (!OK)
				{
					sEr = SC_D.tr("Sum of solar energy transmittance and absorptivity in panes must be smaller or equal 1") + ", " + SC_D.tr("incident angle") + " " + sAngle + ", " + ss;
				}
			}

			// U minus the frame factor times the glazing U must not be negative, e.g. U 1.0, frame
			// factor 0.7 and glazing U 1.5 give 1.0 − 1.05 = −0.05 and fail. The check runs only
			// for frame factors strictly between 0.001 and 0.999.
			if (OK && GlazingFrameDetailed.Val)
			{
				if (FrameFactor.Val > 0.001 && FrameFactor.Val < 0.999)
				{
					double newU = U_Value.Val - FrameFactor.Val * PH_WindowType.U_Value_Glazing.Val;
					if (newU < 0)
					{
						OK = false;
						sEr = PH_WindowType.U_Value_Glazing.Name_() + " " + SC_D.tr("too big in relation to") + " " + U_Value.Name_() + " " + SC_D.tr("or") + " " + FrameFactor.Name_() + " " + SC_D.tr("too big");
					}
				}

			}

			// Records the verdict whether or not any check ran.
			wufiOK.setData(OK, sEr);
		}

		public void sendDataToDLL()
		{
			// The count of layers the engine is told: only detailed glazing sends its layers.
			int vO = GlazingFrameDetailed.Val ? listWindowLayers.Count : 0;
			int vMax = 1;
			// Only the unshaded pass is sent; with detailed glazing each row also carries the
			// layers' absorption, and the layers follow.
			hasShading = false;
			
			// Sends the general record, then one record per angle row, then with detailed glazing
			// one record per layer.
			if (CountUsed > 0)
			{
				// build genaral string (EmissivityMean, SHGChemispherical, SumTransferAbsorbedAndReleased, SHGA_WithShading, coFrame)
				SC_WUFIplus.setWindowTypeData_dll(SC_WUFIplus.idVar, index_dll, IdentNr.Val, SC_D.BoolInt( GlazingFrameDetailed.Val), List_SHGC.Count, vO, new double[] { EmissivityMean.Val, sSHGChemispherical.Val, AbsorptivityFrame_extern.Val,EmissivityFrame_extern.Val,EmissivityFrame_inner.Val,sSHGChemisphericalWithShading.Val,0});

				d_SHGC_XY DSH;
				d_WindowLayer DLG;

				// Layout per angle row: [0] angle, [1] SHGC, [i + 2] absorption of layer i;
				// without detailed glazing the layer slots stay 0.
				double[] v = new double[listWindowLayers.Count + 2];

				double sT;
				for (int ev = 0; ev < vMax; ev++)
				{
					// build window type solar radiation angle dependent data table (SHGC-Angle table)
					for (int j = 0; j < List_SHGC.Count; j++)
					{
						DSH = List_SHGC[j] as d_SHGC_XY;
						v[0] = DSH.Angle.Val;
						if (ev == 0) v[1] = DSH.SHGC.Val; else v[1] = DSH.SHGCWithShading.Val;

						if (GlazingFrameDetailed.Val)
						for (int i = 0; i < listWindowLayers.Count; i++) // layers
						{
							DLG = listWindowLayers[i] as d_WindowLayer;

							// Fills send 0, a shade sends 0 in the unshaded pass, and panes send
							// their absorption at this angle.
							if (DLG.typeLayer.Val == 2)
								sT = 0;
							else if (DLG.typeLayer.Val == 3 && ev == 0)
								sT = 0;
							else if (ev == 0)
								sT = (DLG.ListAbsorptionAngleDependent[j] as d_SHGC_XY).SHGC.Val;
							else
								sT = (DLG.ListAbsorptionAngleDependent[j] as d_SHGC_XY).SHGCWithShading.Val;
							v[i + 2] = sT;
						}


						SC_WUFIplus.setWindowTypeData_SHGC_Layer_dll(SC_WUFIplus.idVar, index_dll, ev, j, v);
					}

				}

				// window type layers
				if (GlazingFrameDetailed.Val)
				{
					for (int i = 0; i < listWindowLayers.Count; i++) // layers
					{
						DLG = listWindowLayers[i] as d_WindowLayer;
						// The first value is the layer type, which tells the two array layouts
						// apart; thickness is divided by 1000 as in calcThickness.
						if (DLG.typeLayer.Val == 2) // fill
							SC_WUFIplus.setWindowTypeData_SHGC_Layer_dll(SC_WUFIplus.idVar, index_dll, 2 , i, new double[] { DLG.typeLayer.Val, DLG.Thickness.Val / 1000, DLG.ThermalConductivity_Fill.Val, DLG.ThermalConductivitySupplement_Fill.Val, DLG.Viscosity_Fill.Val, DLG.ViscositySupplement_Fill.Val, DLG.SpecificHeat_Fill.Val, DLG.SpecificHeatSupplement_Fill.Val, (DLG as d_WindowLayer).MolecularWeight_Fill.Val});
						else
							SC_WUFIplus.setWindowTypeData_SHGC_Layer_dll(SC_WUFIplus.idVar, index_dll, 2, i, new double[] { (DLG as d_WindowLayer).typeLayer.Val, (DLG as d_WindowLayer).Thickness.Val / 1000, DLG.ThermalConductivity.Val, DLG.AbsorptionHemispherical.Val, DLG.AbsorptionFromInside.Val,DLG.AbsorptionHemisphericalWithShading.Val,DLG.AbsorptionFromInsideWithShading.Val, DLG.SurfaceEmisOuter.Val, DLG.SurfaceEmisInner.Val});

					}
				}

			}
		}

		#region other
		/// <summary>
		/// After loading, each layer's angle list is aligned to List_SHGC again.
		/// </summary>
		public override void BeforeAfter_LoadSave(bool before, bool coLoad)
		{
			if (!before & coLoad)
				AjustAngleDataToPanes_();
		}

		/// <summary>
		/// Picks the U field that reports and checks list.
		/// </summary>
		public String_NV getUobject()
		{
			if (GlazingFrameDetailed.Val && !SC_ProgData.Scope_PassiveHouse())
				return U_ValueDetailedDummy;
			else
				return U_Value;
		}

		/// <summary>
		/// With detailed glazing, sums the valid layer thicknesses and divides by 1000, e.g. 4 + 16
		/// + 4 gives 0.024; otherwise returns the fixed 0.05.
		/// </summary>
		public double calcThickness()
		{
			d_WindowLayer DLG;
			double res = 0;

			if (GlazingFrameDetailed.Val == true)
			{
				for (int i = 0; i < listWindowLayers.Count; i++)
				{
					DLG = listWindowLayers[i] as d_WindowLayer;
					if (DLG.Thickness.OK)
					{
						res += DLG.Thickness.Val;
					}
				}

				res /= 1000;
			}
			else
			{
				res = 0.05;
			}

			return res;
		}

		/// <summary>
		/// Each layer aligns its own absorption list to the current angle table.
		/// </summary>
		public void AjustAngleDataToPanes_()
		{
			foreach (d_WindowLayer DLG in listWindowLayers)
				DLG.AjustAngleDataToPanes(List_SHGC);
		}

		public void setSHGC_only0()
		{
			AjustAngleDataToPanes_();
		}

		/// <summary>
		/// Returns whether a detailed stack contains a shade and gives the index of the last one
		/// found, or -1. It also writes the static hasShading as a side effect, so calling it
		/// before checks or output sets the flag for this type.
		/// </summary>
		public bool HasShading(out int indexPaneShading)
		{
			bool OK;
			OK = false;
			indexPaneShading = -1;
			if (GlazingFrameDetailed.Val)
			{
				d_WindowLayer DLG;

				for (int i = 0; i < listWindowLayers.Count; i++) // layers
				{
					DLG = listWindowLayers[i] as d_WindowLayer;
					if (DLG.typeLayer.Val == 3) // Shade
					{
						OK = true;
						indexPaneShading = i;
					}
				}
			}

			hasShading = OK;
			return OK;

		}
		public bool HasShading()
		{
			int indexPaneShading;
			return HasShading(out indexPaneShading);
		}

		/// <summary>
		/// Runs the general check, then the PH check with g_Value.
		/// </summary>
		public void CheckData()
		{
			CheckDataWUFIplus();
			PH_WindowType.CheckData_PH_(GlazingFrameDetailed.Val, g_Value);
			
		}

		/// <summary>
		/// With a positive area and a width given as a valid String_NV or a double, the height is
		/// area / width, e.g. 2.4 / 1.2 = 2.0. Otherwise the default 1.23 × 1.48 is kept and
		/// written back to Area (1.8204).
		/// </summary>
		public static void getWidthHeight(ref double Area, object oWidth, out double width, out double height)
		{
			width = 1.23; height = 1.48; // just necessary to return
			if (Area > 0.00001 && oWidth != null)
			{
				if (oWidth is String_NV)
				{
					if ((oWidth as String_NV).OK) width = (oWidth as String_NV).Val;
				}
				else if (oWidth is double) width = (double)oWidth;

				if (width > 0.00001) height = Area / width;
			}
			else  Area = width * height; 
		}

		/// <summary>
		/// Each result goes to the external object when one is given, else to this type's own
		/// field. The targets are cleared first (U blank or 0, frame factor and frame U blank or
		/// 1), so a failed calculation leaves those values behind.
		/// </summary>
		public void CalcUvalueDetailed(d_Component dc,double Area, object oWidth, double[] PsiFrame, object oUext, object oFFext, object oUFext)
		{
			double res = 0;
			double UF = 0;
			double UW;
			double FF = 0;
			double width, height;
			
			getWidthHeight(ref Area, oWidth, out width, out height);

			if (oUext == null)
				U_Value.s = "";
			else
			{
				if (oUext is String_NV)
					(oUext as String_NV).s = "";
				else  if (oUext is Double_N)
					(oUext as Double_N).Val = 0;
			}

			if (oFFext == null)
				FrameFactor.s = "";
			else
			{
				if (oFFext is String_NV)
					(oFFext as String_NV).s = "";
				else  if (oFFext is Double_N)
					(oFFext as Double_N).Val = 1;
			}

			if (oUFext == null)
				PH_WindowType.U_Value_Frame.s = "";
			else
			{
				if (oUFext is String_NV)
					(oUFext as String_NV).s = "";
				else  if (oUFext is Double_N)
					(oUFext as Double_N).Val = 1;
			}

			// Calculates only if the PH data checks out.
			PH_WindowType.CheckData_PH_(GlazingFrameDetailed.Val);
			if (PH_WindowType.PH_OK.OK)
			{
				string sEr = "";
				
				double Uglazing = PH_WindowType.U_Value_Glazing.Val;
				// Detailed glazing outside Passive House scope uses a glazing U of 1 instead of
				// the PH value.
				if (GlazingFrameDetailed.Val && !SC_ProgData.Scope_PassiveHouse()) Uglazing = 1;

				PH_WindowType.Calc_U_FrameFactor_PH( null, width, height, PsiFrame, Uglazing, null, out res, out FF, out UW, out sEr);

				// A message or any NaN result counts as failure; only NaN results with a component
				// given are added to the error list.
				if (sEr != "" || Double.IsNaN(res) || Double.IsNaN(FF) || Double.IsNaN(UW) )
				{
					if (sEr == "")
						sEr = SC_D.tr("Geometrical error");

					if (dc != null && (Double.IsNaN(res) || Double.IsNaN(FF) || Double.IsNaN(UW)))
						SC_ProgData.addErrorText(dc.ToString() + ", " + sEr, dc, new int[] { 1, 0 });
				}
				else
				{
					// Results are rounded to four decimals before they are stored.
					Double resD = Math.Round(res, 4);
					if (oUext == null)
						U_Value.setValue_SI(resD, "#0.####");
					else
					{
						if (oUext is String_NV)
							(oUext as String_NV).setValue_SI(resD, "#0.####");
						else  if (oUext is Double_N)
							(oUext as Double_N).Val = resD;
					}

					Double FFd = Math.Round(FF, 4);
					if (oFFext == null)
						FrameFactor.setValue_SI((Double)FFd, "#0.####");
					else
					{
						if (oFFext is String_NV)
							(oFFext as String_NV).setValue_SI((Double)FFd, "#0.####");
						else  if (oFFext is Double_N)
							(oFFext as Double_N).Val = FFd;
					}


					// The frame U is taken from UW only when the frame factor is below 0.9999, and
					// it is written only when above 1e-8; otherwise the cleared value stays.
					if (FF < 0.9999)
						UF = UW;

					if (UF > 0.00000001)
					{
						Double UFd = Math.Round(UF, 4);
						if (oUFext == null)
							PH_WindowType.U_Value_Frame.setValue_SI((Double)UFd, "#0.####");
						else
						{
							if (oUFext is String_NV)
								(oUFext as String_NV).setValue_SI((Double)UFd, "#0.####");
							else  if (oUFext is Double_N)
								(oUFext as Double_N).Val = UFd;
						}
					}
				}

			}
		}

		/// <summary>
		/// Chooses which fields the base sees for each operation. HasShading runs first so the
		/// static flag matches this type before any branch tests it.
		/// </summary>
		public  override void getObjects(Num_GetObjects NumGetObjects)
		{
			HasShading();

			if (NumGetObjects == Num_GetObjects.copyDBwindowType || NumGetObjects == Num_GetObjects.oGetObjects)
			{
				// Objects are paired with their key strings; List_SHGC is followed by two strings,
				// a list key and an item key.
				base.getObjects(new object[] { IdentNr, "IdentNr", IDNr_DB, "IDNr_DB", Name, "Name", UdetailedCalc, "Uw_Detailed", GlazingFrameDetailed, "GlazingFrameDetailed", U_Value, "U_Value", FrameFactor, "FrameFactor",sSHGChemispherical, "SHGC_Hemispherical",SecDispHeat, "SecondaryDispHeat", PH_WindowType, "",List_SHGC,"SolarTrans_Angle","SolarTrans"});
					
				// On load, List_SHGC is also registered under a second key.
				if (SC_LS.coLoad)
					base.getObjects(new object[] { List_SHGC, "SHGC_AngleDependent","SHGC" });

				// Mean emissivity and g are stored only without detailed glazing, but are read
				// whenever loading.
				if (!GlazingFrameDetailed.Val || SC_LS.coLoad)
					base.getObjects(new object[] { EmissivityMean,"MeanEmissivity", g_Value, "g_Value" });

				

				if (GlazingFrameDetailed.Val || SC_LS.coLoad)
					base.getObjects(new object[] { sSHGChemisphericalWithShading, "sSHG_HemisphericalWithShading", AbsorptivityFrame_extern, "AbsorptivityFrameExtern", EmissivityFrame_extern, "EmissivityFrameExtern", EmissivityFrame_inner, "EmissivityFrameInner", listWindowLayers, "WindowLayers", "WindowLayer" });

				base.getObjects(new object[] { SHGCaverage_NUc,"SHGC_Average", RadiationAngleDependentData_NUc, "SHGC_Detailed" });

			} // copyDBwindowType || oGetObjects
			else if (NumGetObjects == Num_GetObjects.LoadDB || NumGetObjects == Num_GetObjects.SaveDB)
			{
				// DB load and save use the flags plus every cell of the PH frame array, added row
				// by row straight to objects_.
				base.getObjects(new object[] {UdetailedCalc, PH_WindowType.U_Value_Glazing, GlazingFrameDetailed });
				String_NV[,] v = PH_WindowType.LeftRightTopBottomData;

				int maxD = v.GetUpperBound(0);
				int maxD2 = v.GetUpperBound(1);

				for (int d = v.GetLowerBound(0); d <= maxD; d++)
					for (int d2 = v.GetLowerBound(1); d2 <= maxD2; d2++)
					{
						var n = v[d, d2];
						objects_.Add(n);
					}

				
			} // LoadDB || SaveDB
			else if (NumGetObjects == Num_GetObjects.getID_forComboBox)
			{
				base.getObjects(new object[] { IdentNr, Name, U_Value, g_Value, FrameFactor, UdetailedCalc, EmissivityMean, sSHGChemispherical, GlazingFrameDetailed, PH_WindowType, AbsorptivityFrame_extern, EmissivityFrame_extern, EmissivityFrame_inner, List_SHGC, listWindowLayers });
			}
			else if (NumGetObjects == Num_GetObjects.cReportOverall || NumGetObjects == Num_GetObjects.checkDataConsitency)
			{
				// Reports and consistency checks list different fields by scope: DB editing,
				// Passive House, or WUFI plus / DIN 4108-2.
				if (!GlazingFrameDetailed.Val || SC_ProgData.Scope_PassiveHouse())
					base.getObjects(new object[] { getUobject()});
				
				base.getObjects(new object[] { FrameFactor });

				if (SC_ProgData.coDBediting)
				{
					base.getObjects(new object[] {  PH_WindowType.U_Value_Glazing, sSHGChemispherical, g_Value, EmissivityMean });
				} 
				else if (SC_ProgData.Scope_PassiveHouse())
				{
					base.getObjects(new object[] { PH_WindowType.U_Value_Glazing, g_Value });
				}
				else if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
				{


					if (UdetailedCalc.Val || GlazingFrameDetailed.Val)
					{
						base.getObjects(new object[] { PH_WindowType.U_Value_Frame });
						if (!GlazingFrameDetailed.Val)
							base.getObjects(new object[] {PH_WindowType.U_Value_Glazing });
					}

					base.getObjects(new object[] { sSHGChemispherical });

					if (GlazingFrameDetailed.Val)
					{
						base.getObjects(new object[] { AbsorptivityFrame_extern, EmissivityFrame_extern, EmissivityFrame_inner });
						if (HasShading()) base.getObjects(new object[] { sSHGChemisphericalWithShading });
					}
					else
					{
						base.getObjects(new object[] { EmissivityMean });
					}

				}

				
			}
			else if (NumGetObjects == Num_GetObjects.getWindowTypeData )
			{
				if ( !GlazingFrameDetailed.Val || SC_ProgData.Scope_PassiveHouse())
					base.getObjects(new object[] { getUobject() });
				base.getObjects(new object[] { FrameFactor, PH_WindowType.U_Value_Frame });

				if (!GlazingFrameDetailed.Val || SC_ProgData.Scope_PassiveHouse())
				{
					base.getObjects(new object[] { PH_WindowType.U_Value_Glazing });
				}
			}
			else
			{
				// The order here is positional for the base, so new fields must keep the existing
				// positions.
				base.getObjects(new object[] {IdentNr, IDNr_DB, Name, U_Value, g_Value,new String_NV() , FrameFactor, 
					EmissivityMean,SHGCaverage_NUc, sSHGChemispherical,  
					RadiationAngleDependentData_NUc, 
					wufiOK, List_SHGC, GlazingFrameDetailed, PH_WindowType, UdetailedCalc,
					AbsorptivityFrame_extern, listWindowLayers, EmissivityFrame_extern, EmissivityFrame_inner,
					new String_NV(), new String_NV(), new Int_NV(),  sSHGChemisphericalWithShading, SecDispHeat }) ;

			}
		}

		/// <summary>
		/// Only saveToDB is validated: the name must be unique in the language table, then the
		/// general check must pass, and the PH check follows when U is calculated in detail.
		/// </summary>
		public override bool ValidateData(Num_Validation NumValidation, out string ertext)
		{
			ertext = "";
			bool OK = true;

			if (NumValidation == Num_Validation.saveToDB)
			{
				string tab;
				
					tab = "WP_Window_Language";
					OK = SC_D.isValid_Name(ref ertext, Name, tab, "Name", IDNr_DB.Val, "Window_Nr", "Language_Nr");

				if (OK)
				{
					CheckDataWUFIplus();
					OK = wufiOK.OK;
					if (OK && UdetailedCalc.Val)
					{
						PH_WindowType.CheckData_PH_(GlazingFrameDetailed.Val, g_Value);
						OK = PH_WindowType.PH_OK.OK;
						if (!OK) ertext = PH_WindowType.PH_OK.sError;
					}

					// A failed general check replaces any PH message with its own.
					if (!wufiOK.OK) ertext = wufiOK.sError;

				}

				
			} // saveINDB

	
			return OK;
		}


		/// <summary>
		/// For example, IdentNr 5 and name "Triple" give "Window type (Id 5): Triple", with the
		/// fixed part translated.
		/// </summary>
		public override string ToString()
		{
			string str = SC_D.tr("Window type") + " (Id " + IdentNr.Val.ToString() + ")" ;
			
			if (Name.s.Length > 0)
				str += ": " + Name.s;

			return str;
		}

		/// <summary>
		/// Draws the layers left to right as rectangles whose widths follow each layer's
		/// ProportionThickness share of width_cm, with at least 0.00001, each labelled with its
		/// number and thickness.
		/// </summary>
		public void CreateOutputLayersGraph(myArrayList lo,float x_cm, float y_cm, float width_cm, float height_cm, d_Component dc)
		{
			float wPane;

			float Ythickness = y_cm + 0.3f;
			float Hlayers = height_cm - 0.6f;

			float x0=0;
			float xSource,ySource;
			int index=0;

			System.Drawing.Image Source = null;
			// The ventilation image is used only when the component has window filling vent
			// entries.
			if (dc!=null)
				if (dc.List_WindowFillingVent.Count > 0)
					Source = SC_ProgData.FormMainWindow.imageListSources.Images[2];


			lo.add(enumO.Textsize, 0f, enumO.modeContraction, x_cm, enumO.height, Hlayers, enumFont.small, enumO.align, enumO.vertical, enumO.right);

			foreach (d_WindowLayer DLG in listWindowLayers)
			{
				index++;
				wPane = (float) Math.Max(0.00001, DLG.ProportionThickness * width_cm);

				lo.add(enumO.rectangle, enumO.color, DLG.color.Val, enumO.y, Ythickness,
					enumO.width, wPane, "", enumO.dLine, enumO.color, Color.Empty, enumO.y,Ythickness-0.3f,
					index.ToString(), enumO.y ,Ythickness+Hlayers, DLG.Thickness );

				// VENTILATION
				if (Source != null)
				{
					for (int i = 0; i < dc.List_WindowFillingVent.Count; i++)
					{
						d_Component_WindowFillingVent dcWi = dc.List_WindowFillingVent[i] as d_Component_WindowFillingVent;
						if (dcWi.Ventilated.Val)
							if (dcWi.IndexLayerVentilated.Val == index-1)
							{
								xSource = x0 + 0.5f * wPane;
								ySource = Ythickness + Hlayers / 2 - 0.5f;
								lo.add(enumO.image, enumO.modeAlign, xSource, ySource, enumO.height, 1f, enumO.width, 0.5f, Source, enumO.height, Hlayers, enumO.width, wPane, enumO.modeAlignEnd);
							}
					}
				}

				// Moves the drawing position by this layer's width; x0 follows it so the vent
				// image is centred on the layer.
				lo.add(enumO.x, wPane);
				x0 += wPane;
			}

			
			lo.add(enumO.pos, enumO.dLine, enumO.modeAlign, 0.5f*width_cm, Ythickness + Hlayers + 0.5f, enumO.rowOutputGrid, enumO.message, "Thickness", " ", false, UNITid.length, enumO.messageEnd);
		}

		public void CreateOutput(C_OutputPredefined OutputPredefined, bool coName,d_Component dc)
		{

			if (OutputPredefined == null) OutputPredefined = SC_Output.OP;

			// Sets the static flag for this type before the shade columns are decided.
			HasShading();


			double thickTotal;
			// Run before the layer graph is built.
			SC_ProgData.CalcLayerThicknessGraphics(listWindowLayers, 0, false, out thickTotal);




			myArrayList l1 = new myArrayList();
			myArrayList l2 = new myArrayList();

			if (coName)
			{
				l1.add(enumO.font, enumO.st, ToString(), enumO.after, 0.4f, enumO.newLine);
			}


			l1.add(enumO.font, "Basic data", enumO.after, 0.38f, enumO.backColorLV, enumO.brk, SCReport.addStartTable(new float[] { 10, 5 }),
				SCReport.addDefaultAlignFillColumns(), enumO.dataWidthColumns, 0, 0, enumO.fontSize,enumFont.tiny,
				SCReport.addRow(true, 2, this, Num_GetObjects.cReportOverall),
				enumO.EndTable); 

			SCReport.new_Report(l1).dYTop = 0.7;


			if (SC_ProgData.Scope_PassiveHouse() || UdetailedCalc.Val) 
				PH_WindowType.CreateOutputFrameData(OutputPredefined, this,"");


			d_WindowLayer DLG;

			float widthO = 2.5f, wL = 2.5f;
			float wL_layers = 0, wL_PO = 0;
			int noL = 0, noS = 0;
			int n;
			int nC2=2;
			

			// window layers
			if (GlazingFrameDetailed.Val)
			{
				l1.Clear();

				l1.add(enumO.font, "Layers (from outside to inside)", enumO.after, 0.38f, enumO.brk, SCReport.addStartTable(new float[] { 0.65f, 2f, 2f }), 
					enumO.fontSize, enumFont.tiny,
					
					enumO.rowOutputGrid, SCReport.addTableHeader(), "Nr.","Type",

					enumO.message, "Thickness",
					"~", UNITid.length,
					enumO.messageEnd, SCReport.addEndTableHeader(),
					enumO.dataWidthColumns, 0, 0, 0, enumO.fitColumnWidth ,true,true,false,
				    SCReport.addRow(false,3, listWindowLayers, Num_GetObjects.cReportLayers),   
					enumO.EndTable);  
					
				
				CreateOutputLayersGraph(l1,5, 0.35f, 10, 3,dc);

				SCReport.new_Report(l1).dYTop = 0.2;

				for (int i = 0; i < listWindowLayers.Count; i++) // layers
				{
					DLG = listWindowLayers[i] as d_WindowLayer;
					if ((DLG.typeLayer.Val == 1)) // pane
						noL++;
					else if ((DLG.typeLayer.Val == 3)) // shude
					{
						noS++;
						nC2 = 3;
					}
				}



				// Splits 17 units of table width among the layer columns: n = 2 × panes + shades.
				// For example, 2 panes and 1 shade give n = 5 and nC2 = 3, so wL = (17 − 7.5) / 5
				// = 1.9, wL_layers 3.8 and wL_PO 5.7.
				n = 2*noL + noS;
				if (n > 7) widthO = 1.3f;

				if (n > 0)
					wL = (17.0f - nC2*widthO) / n;

				// A layer column is never wider than the angle and total columns.
				if (wL > widthO) wL = widthO;

				wL_layers = noL * wL;
				wL_PO = (noL + noS) * wL;
			}





			

			string angleS,totalS;
			angleS = SC_D.sGener("Angle", "~", UNITid.angle);
			totalS = SC_D.sGener("Total", "~", "solar", "~", "trans.");
			l1.Clear();
			l1.add(enumO.font, "Solar radiation angle dependent data",  enumO.after, 0.38f, enumO.brk, 
				enumO.rowGrid, enumO.fontSize, enumFont.tiny, enumO.rowOutputGrid,
				enumO.colWidth, widthO, widthO);


			if (HasShading() ) l1.add(widthO);
			if (wL_layers > 0.001f) l1.add(wL_layers);
			if (wL_PO > 0.001f && HasShading()) l1.add(wL_PO);

			if (GlazingFrameDetailed.Val)
				l2.add(enumO.fontHeader, " "," ");
			else
				l2.add(enumO.fontHeader, angleS, totalS);

			if (HasShading()) l2.add(" ");
			if (wL_layers > 0.001f) l2.add("Absorption in layers" );
			if (wL_PO > 0.001f && HasShading() ) l2.add("Absorption in layers with shade");

			l1.add( enumO.height, 1.2f, SCReport.addTableHeader());

			SCReport.addObjects_l2tol1(l1, l2);
			l2.Clear();

			// The second header row numbers the non-fill layers: panes go in the unshaded group
			// and panes plus the shade in the shade group, which is appended after.
			if (GlazingFrameDetailed.Val)
			{
				l1.add(enumO.gridSkipRows, enumO.height, 0.6f, enumO.colWidth, widthO, widthO);
				if (HasShading() ) l1.add(widthO);
				l1.add(wL);
				
				l1.add(" ", " ");
				if (HasShading() ) l1.add(" ");

				for (int i = 0; i < listWindowLayers.Count; i++) // layers
				{
					DLG = listWindowLayers[i] as d_WindowLayer;
					if (!(DLG.typeLayer.Val == 2)) // no fill
					{
						if (!(DLG.typeLayer.Val == 3)) // no shade
							l1.add((i + 1).ToString());
						l2.add((i + 1).ToString());

					}
				}

				if (HasShading())
					SCReport.addObjects_l2tol1(l1, l2);

			}

			l1.add(SCReport.addEndTableHeader(), enumO.fitColumnWidth, false);
			l2.Clear();
			d_SHGC_XY DATA,DATA_w;

			for (int j = 0; j < List_SHGC.Count; j++)
			{
				l2.Clear();

				if (j > 0)
					l1.add(enumO.gridSkipRows);

				DATA = List_SHGC[j] as d_SHGC_XY;
				l1.add(DATA.Angle, DATA.SHGC );

				if (GlazingFrameDetailed.Val)
				{
					if (HasShading()) l1.add( DATA.SHGCWithShading);
					for (int i = 0; i < listWindowLayers.Count; i++) // layers
					{
						DLG = listWindowLayers[i] as d_WindowLayer;
						if (!(DLG.typeLayer.Val == 2)) // no fill
						{
							// Finds this angle in the layer's own list; a missing angle leaves
							// blank cells so the columns stay aligned.
							n = DLG.ListAbsorptionAngleDependent.indexAngle(DATA);
							if (n >= 0)
							{
								DATA_w = DLG.ListAbsorptionAngleDependent[n] as d_SHGC_XY;

								if (!(DLG.typeLayer.Val == 3)) // no shade
									l1.add( DATA_w.SHGC);
								l2.add( DATA_w.SHGCWithShading);
							}
							else
							{
								l1.add( "");
								l2.add( "");
							} // no angle data
						}
					}
					if (HasShading() )
						SCReport.addObjects_l2tol1(l1, l2);

				}
			}

			// Spans the angle and total headers across both header rows when the second row
			// exists.
			if (GlazingFrameDetailed.Val)
				l1.add( 
				enumO.coord, 0, 0, 0, 1, enumO.st, angleS, 
				enumO.coord, 1, 1, 0, 1, totalS);

			if (HasShading())
				l1.add(enumO.coord, 2, 2, 0, 1, enumO.message, "Total", "~", "solar", "~", "trans.", "~", "with shade", enumO.messageEnd);

			l1.add( enumO.EndTable );
			SCReport.new_Report(l1).dYTop = 0.2; 

			// One detail table per layer, fills included.
			if (GlazingFrameDetailed.Val)
			for (int i = 0; i < listWindowLayers.Count; i++) // layers
			{
			l1.Clear();
			DLG = listWindowLayers[i] as d_WindowLayer;
			l1.add(enumO.font, enumO.message, "Layer", " ", (i + 1).ToString(), false, ": ", DLG.typeLayer.ToString(), enumO.messageEnd,
				enumO.after, 0.38f, enumO.backColorLV, enumO.brk,
				SCReport.addStartTable(new float[] { 10, 5 }),
				SCReport.addDefaultAlignFillColumns(), enumO.dataWidthColumns, 0, 0, enumO.fontSize,enumFont.tiny,
				SCReport.addRow(true, 2, DLG, Num_GetObjects.getWindowTypeData),
				enumO.EndTable);

			SCReport.new_Report(l1).dYTop = 0.25;
			}



		}

		/// <summary>
		/// Parses a text export: name, angle list, per-layer absorption, total transmittance,
		/// glass, gap and gas data, then frame data. The old table and layers are cleared and both
		/// detailed flags are set before parsing, so a failed parse leaves them cleared; true is
		/// returned only when the frame block is read.
		/// </summary>
		public bool LoadLABWINDOWdata(string filename, out string ertext)
		{
			List_SHGC.Clear();
			listWindowLayers.Clear();
			UdetailedCalc.Val = true;
			GlazingFrameDetailed.Val = true;
			bool OK = false;

			string[] lines;
			if (SC_D.LoadLinesFromTxtFile(filename, out ertext, out lines))
			{
				int n;
				string sLine;
				// The name is whatever follows the first colon, trimmed.
				if (SC_D.FindStringIncludingSubstring(lines, out n, out sLine , new string[] {"Window name"}))
				{
					int nD = sLine.IndexOf(':');
					if (nD > 0)
					{
						Name.s = sLine.Substring(nD+1);
						Name.s = Name.s.Trim();
					}
				}

					// hemispherical
					if (SC_D.FindStringIncludingSubstring(lines, out n, out sLine, new string[] { "Angle", "Hemis" }))
					{
						List<double> LDs = new List<double>();
						List<double> LDw = new List<double>();
						SC_D.FindDoublesInString(sLine, LDs);
						// Each number on the angle line becomes the angle of one new row; at least
						// two numbers are needed.
						if (LDs.Count > 1)
						{
							d_SHGC_XY DSH, DSHsave;
							for (int i = 0; i < LDs.Count; i++)
							{
								DSH = new d_SHGC_XY();
								DSH.Angle.setValue_SI(LDs[i]);
								List_SHGC.Add(DSH);
							}


							int NL = 1;
							int maxLayer=0;
							d_WindowLayer DLG;
							// Reads lines "Abs1", "Abs2", … in turn; n moves forward by reference
							// so each search starts after the previous match, and each match adds
							// one layer.
							while ( SC_D.FindStringStartingWithSubstring(lines, ref n, ref sLine, "Abs" + NL) )
							{
								maxLayer = NL;
								DLG = new d_WindowLayer();
								listWindowLayers.Add(DLG);

								SC_D.FindDoublesInString(sLine, LDw);

								for (int i = 0; i < List_SHGC.Count; i++)
								{
									DSH = List_SHGC[i] as d_SHGC_XY;
									DSHsave = new d_SHGC_XY();

									// Rows beyond the numbers on the line are skipped, so a
									// layer's list can be shorter than the table.
									if (i < LDw.Count)
									{
										DSHsave.Angle.setValue_SI(DSH.Angle.Val);
										DSHsave.SHGC.setValue_SI(LDw[i]);

										DLG.ListAbsorptionAngleDependent.Add(DSHsave);
									}
								}


								// The last number on the line becomes the layer's hemispherical
								// absorption.
								DLG.AbsorptionHemispherical.setValue_SI(LDw[LDw.Count - 1]);
								DLG.AbsorptionFromInside.setValue_SI(0);
								
								NL++;
							}

							if (maxLayer > 0)
							{
								if (SC_D.FindStringStartingWithSubstring(lines, ref n, ref sLine, "Tsol"))
								{


									SC_D.FindDoublesInString(sLine, LDw);
									for (int i = 0; i < List_SHGC.Count; i++)
									{
										DSH = List_SHGC[i] as d_SHGC_XY;
										if (i < LDw.Count)
										{
											DSH.SHGC.setValue_SI(LDw[i]);
										}
									}
									// The last number on the Tsol line becomes the hemispherical
									// transmittance.
									sSHGChemispherical.setValue_SI(LDw[LDw.Count - 1]);


									if (SC_D.FindStringIncludingSubstring(lines, out n, out sLine, new string[] { "GLASS DATA", "Layer","Thickness", "Cond", "Tsol", "Rfsol", "Rbsol", "Tvis", "Rfvis", "Rbvis","Tir","EmissF","EmissB","SpectralDataFile" }))
									{
										// The glass rows follow the header line: columns 1 and 2
										// give thickness and conductivity, 10 and 11 the outer and
										// inner emissivity.
										for (int i = 0; i < maxLayer; i++)
										{
											SC_D.FindDoublesInString(lines[n + i+1], LDw);
											DLG = listWindowLayers[i] as d_WindowLayer;
											SC_D.setValueSItoObjects(LDw, DLG.Thickness, 1, DLG.ThermalConductivity, 2);
											SC_D.setValueSItoObjects(LDw, DLG.SurfaceEmisOuter, 10, DLG.SurfaceEmisInner, 11); 

										}

										if (SC_D.FindStringIncludingSubstring(lines, out n, out sLine, new string[] { "GAP DATA", "Gap", "Thick nGasses"}))
										{

											int nLayerToADD = 1;
											// One gap goes between each pair of panes, inserted at
											// positions 1, 3, 5…; three panes become pane, fill,
											// pane, fill, pane.
											for (int i = 0; i < maxLayer - 1; i++)
											{
												SC_D.FindDoublesInString(lines[n + i + 1], LDw);

												DLG = new d_WindowLayer();
												DLG.typeLayer.Val = 2; // Gas
												listWindowLayers.Insert(nLayerToADD, DLG);

												DLG.Thickness.setValue_SI(LDw[1]);


												nLayerToADD += 2;
											}

											if (SC_D.FindStringIncludingSubstring(lines, out n, out sLine, new string[] { "GAS DATA", "GasName", "Fraction", "MWeight", "ACond", "BCond", "CCond", "AVisc", "BVisc", "CVisc", "ASpHeat", "BSpHeat", "CSpHeat" }))
											{
												nLayerToADD = 0;
												// After the insertions the fills sit at odd indexes,
												// and each one takes the next gas row in turn.
												for (int i = 1; i < listWindowLayers.Count; i += 2)
												{
													DLG = listWindowLayers[i] as d_WindowLayer;
													SC_D.FindDoublesInString(lines[n + nLayerToADD + 1], LDw);
													DLG.FillGas.Val = 99;

													SC_D.setValueSItoObjects(LDw, DLG.MolecularWeight_Fill, 1, DLG.ThermalConductivity_Fill,2,DLG.ThermalConductivitySupplement_Fill,3,DLG.Viscosity_Fill,5,DLG.ViscositySupplement_Fill,6,DLG.SpecificHeat_Fill,8,DLG.SpecificHeatSupplement_Fill,9);

													nLayerToADD++;
												}
											}

											if (SC_D.FindStringIncludingSubstring(lines, out n, out sLine, new string[] { "Average frame" }))
											{
												SC_D.FindDoublesInString(sLine, LDw);

												// Needs more than seven numbers. Depth is LDw[0] /
												// 1000, and the second value is 1 / (1 / LDw[3] +
												// 0.13); for LDw[3] = 1.5 that is 1 / (0.6667 +
												// 0.13) ≈ 1.255. The same values go to all four
												// sides.
												if (LDw.Count > 7)
												{
													double di = LDw[0] / 1000;
													double ri = 1/(1/LDw[3]+0.13);

													for (int i = 0; i < 4; i++)
													{
														PH_WindowType.LeftRightTopBottomData[0, i].setValue_SI(di);
														PH_WindowType.LeftRightTopBottomData[1, i].setValue_SI(ri);
														PH_WindowType.LeftRightTopBottomData[2, i].setValue_SI(0);
														PH_WindowType.LeftRightTopBottomData[3, i].setValue_SI(0);
													}

														AbsorptivityFrame_extern.setValue_SI(LDw[5]);
														EmissivityFrame_extern.setValue_SI(LDw[7]);
														EmissivityFrame_inner.setValue_SI(LDw[7]);

													OK = true;
												}
											}


										}
											
									}
							}
						}
					}
				}
			}

			return OK;
		}
		#endregion
	}
}
