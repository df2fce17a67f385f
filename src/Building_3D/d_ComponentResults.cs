/*
 * Collects, stores and reports the simulation results of one building component for the WUFIplus
 * calculation run through SC_WUFIplus. Start_Calculate_WUFIplus rebuilds the layer list and the
 * grid, registers result curves in Graph, and writes the start index of each curve block into the
 * entries of ListPartOrientationAct. Those indices reach ListPartOrientationLastCalc only when
 * Copy_ActToLastCalc_PartOrientation runs afterwards, and every later reader uses that list.
 * During the run, After_CalcStep_WUFIplus and NewMonth_CalcWUFIplus pass straight through to
 * Graph. End_Calculate_WUFIplus then pulls totals, per-layer statistics and per-orientation values
 * from the dll and builds diagram pages. The CreateOutput methods turn the stored values into
 * report tables, and ExportFilm streams one orientation's curves to a file through
 * RS_FilmExport.dll.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using BranoRia;
using RS_Output;


namespace Building_3D
{
	public class d_ComponentResults : C_Basic
	{
		/// <summary>
		/// When false, Start_Calculate_WUFIplus registers only the curves for monitor positions,
		/// and only if the component has any; the boundary, flux, window and air-flow curves are
		/// created only when this is true.
		/// </summary>
		public Bool_N SaveResults = new Bool_N("Retain calculation results (graphics, film)", false);
		/// <summary>
		/// Snapshot of the orientations from the last run; every results, report and export method
		/// reads curve indices and dll indices from here.
		/// </summary>
		public List_PartOrientationLastCalc ListPartOrientationLastCalc;
		/// <summary>
		/// Orientations of the current run; Start_Calculate_WUFIplus writes the curve start indices
		/// into these entries before they are copied to ListPartOrientationLastCalc.
		/// </summary>
		public List_PartOrientationAct ListPartOrientationAct;
		/// <summary>
		/// One d_Layer per construction layer (opaque) or window layer (transparent), rebuilt on
		/// every Start_Calculate_WUFIplus; each layer also holds its own result vector.
		/// </summary>
		public List_Layer ListLayers = new List_Layer();
		/// <summary>
		/// Grid positions returned by the dll for the construction; element i spans GridXLeft[i-1]
		/// to GridXLeft[i], and positions are scaled by 100 wherever curve distances are derived
		/// from them.
		/// </summary>
		public C_SimpleArrayList GridXLeft = new C_SimpleArrayList(kindSimpleArrayList.arrayDouble);
		public Double_N Thickness_m = new Double_N(0);
		public Double_N DepthWindowOverhang = new Double_N(0);
		public Double_N TopSpacingWindowOverhang = new Double_N(0);
		public Double_N SideSpacingWindowOverhang = new Double_N(0);
		public Double_N EmissionSurfaceInner = new Double_N(0);
		public Double_N EmissionSurfaceOuter = new Double_N(0);
		public Double_N MeanGlassRevealDistancePHcalc_ = new Double_N(0);
		public Double_N MeanGlassRevealDistanceWUFIcalc = new Double_N(0);
		public Double_N ActMeanGlassRevealDistancePH_ = new Double_N(0);
		public Double_N ActMeanGlassRevealDistanceWUFI = new Double_N(0);
		public d_Graph Graph;
		public Bool_N isOpaque = new Bool_N(true);
		public Bool_N isRelevantCalcWUFIplus = new Bool_N(false);
		public Bool_N InnerComponent = new Bool_N(false);
		public Bool_N InterzoneComponent = new Bool_N(false);
		public Bool_N AirFlowRelevant = new Bool_N(false);
		public Bool_N ShadingFromAllComponents = new Bool_N(false);
		public String_N ClimateUsed = new String_N("");
		/// <summary>
		/// Component-level result vector: index 0 holds the component's U value from
		/// Start_Calculate_WUFIplus, and indices 1 to 16 collect sums over all orientations in
		/// End_Calculate_WUFIplus.
		/// </summary>
		public C_SimpleArrayList ResDouble = new C_SimpleArrayList(kindSimpleArrayList.arrayDouble);
		public d_FilmSettingsNU FilmSettings_NU = new d_FilmSettingsNU();
		/// <summary>
		/// Zone index in the dll, taken from the component's zone at the start of a calculation.
		/// </summary>
		private int indexZone_dll;
		/// <summary>
		/// Owning component; almost every method reads its geometry, construction and flags through
		/// this reference.
		/// </summary>
		private d_Component dc = null;

		/// <summary>
		/// Graph is created here once and reused across runs; Start_Calculate_WUFIplus resets it
		/// rather than replacing it.
		/// </summary>
		public d_ComponentResults(d_Variant pVar, d_Component dc)
		{
			ListPartOrientationLastCalc = new List_PartOrientationLastCalc(dc);
			ListPartOrientationAct = new List_PartOrientationAct();
			Graph = new d_Graph(pVar, 2);
			this.dc = dc;
			SC_ProgData.setHintNrs(this);
		}

		/// <summary>
		/// On a load from the XML formats, selected fields are read under explicit element names;
		/// in every other mode the whole field list is handed to C_Basic.getObjects in one call.
		/// </summary>
		public override void getObjects(Num_GetObjects NumGetObjects)
		{
			if (NumGetObjects == Num_GetObjects.getFromWinXMLnew || NumGetObjects == Num_GetObjects.getFromWinXMLOnlycBaseData)
			{
				// Named reading happens only while SC_LS.coLoad is set; otherwise the XML modes do
				// nothing here.
				if (SC_LS.coLoad)
				{
					base.getObjects(SaveResults, "SaveResults", ListPartOrientationLastCalc, "Oriented_Data", "OrientedData", SaveResults, "RetainResults", Thickness_m, "Thickness",
							isOpaque, "Opaque", isRelevantCalcWUFIplus, "IsRelevantCalcWUFIplus", ClimateUsed, "ClimatetUsed", ListLayers, "Layers", "Layer");
					base.getObjects(Graph, "GraphicsResults");
					base.getObjects(GridXLeft, "Grid", "position", ResDouble, "Results_1", "Result");
				}
				}
				else base.getObjects(SaveResults, ListLayers, GridXLeft, ListPartOrientationLastCalc, Graph, Thickness_m, ResDouble, isOpaque, ClimateUsed, FilmSettings_NU,
						ListPartOrientationAct, isRelevantCalcWUFIplus, InnerComponent, InterzoneComponent, AirFlowRelevant, DepthWindowOverhang, ShadingFromAllComponents, TopSpacingWindowOverhang, SideSpacingWindowOverhang, 
						EmissionSurfaceInner, EmissionSurfaceOuter, MeanGlassRevealDistanceWUFIcalc, MeanGlassRevealDistancePHcalc_, ActMeanGlassRevealDistancePH_, ActMeanGlassRevealDistanceWUFI);
		}

		[DllImport("RS_FilmExport.dll")]
		public static extern int startExportFilm(string Title, string ClimateName, string FileName, int CountLayers, int CountGridBorders, double DateTimeStart);

		[DllImport("RS_FilmExport.dll")]
		public static extern int setDataFilm(int what, int ic, double[] dd);

		[DllImport("RS_FilmExport.dll")]
		public static extern int setDataLayerFilm(int index, string name, double[] dd);

		[DllImport("RS_FilmExport.dll")]
		public static extern int WriteDataToFile(int what);

		[DllImport("RS_FilmExport.dll")]
		public static extern int getLastErrorExportFilm();

		[DllImport("RS_FilmExport.dll")]
		public static extern string getLastErtextExportFilm();

		[DllImport("RS_FilmExport.dll")]
		public static extern int endExportFilm();

		/// <summary>
		/// Index 0 of ResDouble is converted with the thermal-resistance unit, indices 7 to 10 are
		/// returned unconverted, and all other indices use the density unit. For example,
		/// getResult(8) returns ResDouble[8] unchanged.
		/// </summary>
		public double getResult(int index)
		{
			UNITid uid = UNITid.none;
			if (index == 0) uid = UNITid.thermalresistance; else
			if (index >= 7 && index <= 10) uid = UNITid.none; else uid = UNITid.density;
			return SC_D.ConvertToIPifNecessary(ResDouble.dVal(index), uid);
		}

		public void GenerateGraphics(double[] Grid_Vals)
		{
			if (dc.is_Opaque())
			{
			}
			else
			{
			}
		}

		/// <summary>
		/// Builds a fresh list rather than editing the old one, so anything still holding the
		/// previous ListPartOrientationLastCalc keeps its contents. Every index and count field is
		/// copied one by one, including the curve start indices that Start_Calculate_WUFIplus
		/// wrote.
		/// </summary>
		public void Copy_ActToLastCalc_PartOrientation()
		{
			d_PartOrientationAct pda;
			List_PartOrientationLastCalc l = new List_PartOrientationLastCalc(dc);
			d_PartOrientationLastCalc dpo, dpoOrg;

			for (int i = 0; i < ListPartOrientationAct.Count; i++)
			{
				pda = (d_PartOrientationAct)ListPartOrientationAct[i];
				dpo = new d_PartOrientationLastCalc(dc);
				dpo.index_dll.Val = pda.index_dll.Val;
				dpo.Area.Val = pda.Area.Val;
				dpo.Azimuth_N_.Val = pda.Azimuth_N_.Val;
				dpo.Inclination.Val = pda.Inclination.Val;
				dpo.orientation.Val = pda.orientation.Val;
				dpo.indexStartBoundaryCond.Val = pda.indexStartBoundaryCond.Val;
				dpo.indexStartBoundaryCondRadiationsNew.Val = pda.indexStartBoundaryCondRadiationsNew.Val;
				dpo.indexStartCurvesGrid.Val = pda.indexStartCurvesGrid.Val;
				dpo.indexStartCurvesGridFrame.Val = pda.indexStartCurvesGridFrame.Val;
				dpo.indexStartCurvesFluxes.Val = pda.indexStartCurvesFluxes.Val;
				dpo.CountGridData.Val = pda.CountGridData.Val;
				dpo.indexStartCurvesGridGlobal.Val = pda.indexStartCurvesGridGlobal.Val;
				dpo.indexStartCurvesAirFlow.Val = pda.indexStartCurvesAirFlow.Val;
				dpo.IDPolygons.Assign(pda.IDPolygons);
				// Numbering restarts at 1 in list order, so the first orientation always gets nr 1
				// whatever its previous number was.
				dpo.nr = i + 1;
				if (dc.Results_PrevCalc != null)
				{
					if (i < dc.Results_PrevCalc.ListPartOrientationLastCalc.Count) 
					{ 
						dpoOrg = (d_PartOrientationLastCalc)dc.Results_PrevCalc.ListPartOrientationLastCalc[i]; 
					}
				}
				l.Add(dpo);
			}
			ListPartOrientationLastCalc = l;
		}

		/// <summary>
		/// Adds three consecutive curves (direct, diffuse and reflected radiation) with dll
		/// sub-indices 9, 10 and 11 and curve ids 20, 21 and 22. Callers store
		/// Graph.ListCurves.Count in indexStartBoundaryCondRadiationsNew just before calling, so
		/// the three curves sit at that index and the next two.
		/// </summary>
		private void generRadiationNewCurves(d_PartOrientationAct dpo, string NameOuterSurf, int index_)
		{
			Graph.NewCurve_(3, UNITid.solarradiation, SC_D.tr("Direct solar radiation") + NameOuterSurf, 5, false, dpo.index_dll.Val, 9, 1, dc.IdentNr.Val, 20, new double[] { 1, index_ });
			Graph.NewCurve_(3, UNITid.solarradiation, SC_D.tr("Diffuse solar radiation") + NameOuterSurf, 5, false, dpo.index_dll.Val, 10, 1, dc.IdentNr.Val, 21, new double[] { 1, index_ });
			Graph.NewCurve_(3, UNITid.solarradiation, SC_D.tr("Reflectd solar radiation") + NameOuterSurf, 5, false, dpo.index_dll.Val, 11, 1, dc.IdentNr.Val, 22, new double[] { 1, index_ });
		}

		/// <summary>
		/// Rebuilds layers and grid, then appends curves to Graph in a fixed order per orientation:
		/// boundary curves, grid curves (three per grid element) and flux curves. The offsets read
		/// later by getAllCurvesMonPosSurfaceBatchMode_XAxisIsTime_h, End_Calculate_WUFIplus and
		/// ExportFilm depend on this order. Curve indices are recorded as Graph.ListCurves.Count
		/// just before each block is added.
		/// </summary>
		public void Start_Calculate_WUFIplus()
		{
			d_Layer dL;
			d_ConstructionLayer dcL;
			int CountGridData = 0;
			double[] dd;
			d_WindowLayer dwl;

			Graph.ResetBeforeNewCalculateWUFIplus();
			ListLayers.Clear();
			GridXLeft.List.Clear();
			isOpaque.Val = dc.is_Opaque();
			InnerComponent.Val = dc.is_InnerPartition();
			InterzoneComponent.Val = dc.is_ToHeatedZone() || dc.is_ToAttachedZone();
			if (dc.is_AtHeatedZone())
			{
				indexZone_dll = dc.dZ.index_;
				// Seeds the 17-entry component result vector: the U value at index 0 and zeros at
				// 1 to 16, which End_Calculate_WUFIplus later accumulates into.
				ResDouble.Add(dc.U_WUFI.Val);
				for (int ic = 0; ic < 16; ic++) ResDouble.Add(0.0);
				Thickness_m.Val = 0;
				if (dc.is_Opaque())
				{
					d_PartOrientationAct dpo = null;
					// Layer end indices are requested from the dll using only the first
					// orientation, so an opaque component with no orientations gets lastIndexEl 0
					// for every layer.
					if (ListPartOrientationAct.Count > 0)
					{
						dpo = (d_PartOrientationAct)ListPartOrientationAct[0];
					}
					for (int i = 0; i < dc.Construction.ConstrLayers.ListConstructionLayer.Count; ++i)
					{
						dcL = (d_ConstructionLayer)dc.Construction.ConstrLayers.ListConstructionLayer[i];
						dL = new d_Layer();
						dL.name.s = dcL.Material.Name.s;
						dL.Thickness.Val = dcL.Thickness.Val;
						dL.color_.Val = dcL.Material.ColorMat.Val;
						// Thickness_m becomes the sum of all layer thicknesses; it was reset to 0
						// above, so repeated runs do not accumulate.
						Thickness_m.Val += dcL.Thickness.Val;
						dL.BasicParams.Add(dcL.Material.Density.Val, dcL.Material.Porosity.Val, dcL.Material.HeatCapacity.Val, dcL.Material.wf.Val);
						if (dpo == null)
							dL.lastIndexEl.Val = 0;
						else
						{
							// lastIndexEl is the last grid element inside layer i; the grid loop
							// below uses it to decide when to move on to the next layer.
							dL.lastIndexEl.Val = SC_WUFIplus.getComponent_LayerLastIndex(SC_WUFIplus.idVar, dpo.index_dll.Val, i);
						}
						ListLayers.Add(dL);
					}
					SC_WUFIplus.GetGrid_dll(false, dc.Construction.index_dll, out dd);
					if (dd != null)
					{
						CountGridData = dd.Length;
						for (int i = 0; i < CountGridData; ++i) GridXLeft.Add(dd[i]);
						// Monitor positions are re-mapped onto the new grid so that their
						// IndexGridGlob and IndexLayer match the grid just read.
						dc.ListMonPos.ActualizeIndexes(dd, dc.Construction.ConstrLayers);
					}
					// No grid curves are created unless results are retained or at least one
					// monitor position exists, and none at all if the dll returned no grid.
					if (SaveResults.Val || dc.ListMonPos.Count > 0)
					{
						if (CountGridData > 0)
						{
							int ic;
							if (SaveResults.Val && dpo != null)
							{
								// These four air-condition curves use the first orientation only
								// and are added once per component, before any orientation block.
								// Inner values are read at grid position CountGridData, outer ones
								// at position 0.
								Graph.NewCurve_(3, UNITid.temperature, "Outer air temperature", 0, false, dpo.index_dll.Val, 0, 1.0, dc.IdentNr.Val, 1);
								Graph.NewCurve_(3, UNITid.temperature, "Inner air temperature", 0, false, dpo.index_dll.Val, CountGridData, 1.0, dc.IdentNr.Val, 2);
								Graph.NewCurve_(3, UNITid.rel_humidity, "Outer air rel. humidity", 1, false, dpo.index_dll.Val, 0, 1.0, dc.IdentNr.Val, 3);
								Graph.NewCurve_(3, UNITid.rel_humidity, "Inner air rel. humidity", 1, false, dpo.index_dll.Val, CountGridData, 1.0, dc.IdentNr.Val, 4);
							}
							string stro = ", " + dc.Surface_Name(false, true) + SC_D.sNotTranslate, stri = ", " + dc.Surface_Name(true, true) + SC_D.sNotTranslate;
							double ptd, oldX = 0, deltaX;
							double xMeanLayerOuterLeft = 0;
							int indexL = 0;
							int indexEnd = CountGridData - 1;
							int indicesLayerInterval;
							int iConstr = 0;                     // Constructions-Index in WUFIplus.dll
							// iConstr counts orientations from 0 and is passed to every curve, so
							// curves of different orientations can be told apart.
							foreach (d_PartOrientationAct dpoa in ListPartOrientationAct)
							{
								// The layer walk is reset for each orientation because each one
								// registers its own full set of grid curves.
								oldX = 0;
								xMeanLayerOuterLeft = 0;
								indexL = 0;
								dpoa.indexStartBoundaryCond.Val = Graph.ListCurves.Count;
								dpoa.CountGridData.Val = CountGridData;
								if (SaveResults.Val)
								{
									Graph.NewCurve_(3, UNITid.solarradiation, "Solar radiation incident", 5, false, dpoa.index_dll.Val, 0, 1.0, dc.IdentNr.Val, 5, 1, iConstr);
									Graph.NewCurve_(3, UNITid.driving_rain, "Driving rain", 6, false, dpoa.index_dll.Val, 0, 1.0, dc.IdentNr.Val, 6, 1, iConstr);
									Graph.NewCurve_(3, UNITid.solarradiation, SC_D.tr("Solar radiation absorbed") + stro, 5, false, dpoa.index_dll.Val, 1, 1.0, dc.IdentNr.Val, 7, 1, iConstr);
									Graph.NewCurve_(3, UNITid.solarradiation, SC_D.tr("Radiant source") + stro, 5, false, dpoa.index_dll.Val, 2, 1.0, dc.IdentNr.Val, 8, 1, iConstr);
									Graph.NewCurve_(3, UNITid.solarradiation, SC_D.tr("Longwave exchange with other partitions") + stro, 5, false, dpoa.index_dll.Val, 3, 1.0, dc.IdentNr.Val, 9, 1, iConstr);
									// Inner-surface radiation curves exist only for these
									// component kinds: inner partitions and components to a heated
									// zone use dll sub-indices 4 to 6, and components direct to
									// outer air use 7 and 8 plus the three extra radiation curves.
									if (dc.is_InnerPartition() || dc.is_ToHeatedZone())
									{
										Graph.NewCurve_(3, UNITid.solarradiation, SC_D.tr("Solar radiation absorbed") + stri, 5, false, dpoa.index_dll.Val, 4, 1.0, dc.IdentNr.Val, 10, 1, iConstr);
										Graph.NewCurve_(3, UNITid.solarradiation, SC_D.tr("Radiant source") + stri, 5, false, dpoa.index_dll.Val, 5, 1.0, dc.IdentNr.Val, 11, 1, iConstr);
										Graph.NewCurve_(3, UNITid.solarradiation, SC_D.tr("Longwave exchange with other partitions") + stri, 5, false, dpoa.index_dll.Val, 6, 1.0, dc.IdentNr.Val, 12, 1, iConstr);
									}
									else if (dc.is_DirectToOuterAir())
									{
										Graph.NewCurve_(3, UNITid.solarradiation, SC_D.tr("Solar radiation absorbed") + stri, 5, false, dpoa.index_dll.Val, 7, 1.0, dc.IdentNr.Val, 13, 1, iConstr);
										Graph.NewCurve_(3, UNITid.solarradiation, SC_D.tr("Longwave radiation absorbed") + stri, 5, false, dpoa.index_dll.Val, 8, 1.0, dc.IdentNr.Val, 14, 1, iConstr);
										dpoa.indexStartBoundaryCondRadiationsNew.Val = Graph.ListCurves.Count;
										generRadiationNewCurves(dpoa, stri, iConstr);
									}
								
									dpoa.indexStartCurvesGrid.Val = Graph.ListCurves.Count;
									dL = (d_Layer)ListLayers[indexL];
									// Grid element i runs from 1 to CountGridData-1, and each
									// element adds three curves (temperature, rel. humidity, water
									// content). The curve for element i and quantity m therefore
									// lies at indexStartCurvesGrid + 3*(i-1) + m.
									for (int i = 1; i < CountGridData; i += 1)
									{
										// The element has passed the end of the current layer, so
										// the running layer start moves on by that layer's
										// thickness.
										if (i > dL.lastIndexEl.Val + 1)
										{
											xMeanLayerOuterLeft += dL.Thickness.Val;
											indexL += 1;
											dL = (d_Layer)ListLayers[indexL];
										}
										deltaX = GridXLeft.dVal(i) - oldX;
										// Only half of the last element's width is used. For
										// example, with GridXLeft = [0, 0.02, 0.05] and
										// CountGridData 3, element 1 has deltaX 0.02 and element 2
										// has (0.05-0.02)*0.5 = 0.015.
										if (i == indexEnd) deltaX *= 0.5;
										// Distance of the element midpoint from the left edge of
										// its layer, scaled by 100. For example, with an element
										// from 0.01 to 0.02 in a layer starting at 0, ptd =
										// (0.015-0)*100 = 1.5.
										ptd = (0.5 * (GridXLeft.dVal(i) + GridXLeft.dVal(i - 1)) - xMeanLayerOuterLeft) * 100;
										Graph.NewCurve_(3, UNITid.temperature, "Temperature", 0, false, dpoa.index_dll.Val, i, deltaX, dc.IdentNr.Val, 1000000 + i, 2, iConstr, indexL, ptd);
										Graph.NewCurve_(3, UNITid.rel_humidity, "Rel. humidity", 1, false, dpoa.index_dll.Val, i, deltaX, dc.IdentNr.Val, 2000000 + i, 2, iConstr, indexL, ptd);
										Graph.NewCurve_(3, UNITid.watercontent, "Water content", 2, false, dpoa.index_dll.Val, i, deltaX, dc.IdentNr.Val, 3000000 + i, 2, iConstr, indexL, ptd);
										oldX = GridXLeft.dVal(i);
									}
									// The flux block is two outer-surface curves (heat, then
									// moisture) followed by a heat/moisture pair per layer. Heat
									// fluxes therefore sit at indexStartCurvesFluxes + 0, 2, 4,
									// ... and moisture fluxes at + 1, 3, 5, ..., which is the
									// stride ExportFilm uses.
									dpoa.indexStartCurvesFluxes.Val = Graph.ListCurves.Count;
									Graph.NewCurve_(3, UNITid.solarradiation, "Heat flux (external surface)", 3, false, dpoa.index_dll.Val, 0, 1.0, dc.IdentNr.Val, 4000000, 1, iConstr);
									Graph.NewCurve_(3, UNITid.moistureflow, "Moisture flux (external surface)", 4, false, dpoa.index_dll.Val, 0, 1.0, dc.IdentNr.Val, 5000000, 1, iConstr);
									for (int ilp = 0; ilp < ListLayers.Count; ilp++)
									{
										dL = (d_Layer)ListLayers[ilp];
										indicesLayerInterval = 3;
										// Every layer but the last is tagged with interval kind 3;
										// the last layer is tagged 1.
										if (ilp == ListLayers.Count - 1) { indicesLayerInterval = 1; }	  // last Layer (4.000.001, 5.000.001)
										// Each layer's inner flux is read at the first grid
										// position after the layer's last element.
										Graph.NewCurve_(3, UNITid.solarradiation, "Heat flux (inner surface)", 3, false, dpoa.index_dll.Val, dL.lastIndexEl.Val + 1, 1.0, dc.IdentNr.Val, 4000001 + ilp, indicesLayerInterval, iConstr, ilp);
										Graph.NewCurve_(3, UNITid.moistureflow, "Moisture flux (inner surface)", 4, false, dpoa.index_dll.Val, dL.lastIndexEl.Val + 1, 1.0, dc.IdentNr.Val, 5000001 + ilp, indicesLayerInterval, iConstr, ilp);
									}
								}
								else
								{
									// Without retained results only the monitor positions get
									// curves, three per position. Here the block is compact, so
									// curve offsets no longer follow the 3*(i-1) pattern of the
									// full grid.
									dpoa.indexStartCurvesGrid.Val = Graph.ListCurves.Count;
									foreach (d_Component_MonPos dpom in dc.ListMonPos)
									{
										ic = dpom.IndexGridGlob.Val;
										// Width of the monitored element; this needs IndexGridGlob
										// to be at least 1.
										deltaX = GridXLeft.dVal(ic) - GridXLeft.dVal(ic - 1);
										dL = (d_Layer)ListLayers[dpom.IndexLayer.Val];
										ptd = dpom.distanceLayerLeft_m.Val * 100;
										Graph.NewCurve_(3, UNITid.temperature, "Temperature", 0, false, dpoa.index_dll.Val, ic, deltaX, dc.IdentNr.Val, 1000000 + ic, 2, iConstr, dpom.IndexLayer.Val, ptd);
										Graph.NewCurve_(3, UNITid.rel_humidity, "Rel. humidity", 1, false, dpoa.index_dll.Val, ic, deltaX, dc.IdentNr.Val, 2000000 + ic, 2, iConstr, dpom.IndexLayer.Val, ptd);
										Graph.NewCurve_(3, UNITid.watercontent, "Water content", 2, false, dpoa.index_dll.Val, ic, deltaX, dc.IdentNr.Val, 3000000 + ic, 2, iConstr, dpom.IndexLayer.Val, ptd);
									}
								}
								iConstr += 1;
							}
						}
					}
				}
				else if (dc.is_Transparent() && !dc.is_InnerPartition())
				{
					d_Layer dw;
					d_WindowLayer dwl0;
					// wsdL persists across iterations, so a layer whose thickness is not valid
					// takes the value used for the layer before it (0 for the first layer). Valid
					// thicknesses are divided by 1000.
					double wsdL = 0;
					double dblTotalShadingSimple = 0;
					for (int i = 0; i < dc.WindowType.listWindowLayers.Count; i++)
					{
						dwl = (d_WindowLayer)dc.WindowType.listWindowLayers[i];
						dw = new d_Layer();
						dw.name.s = "Window layer";
						dw.type.Val = dwl.typeLayer.Val;
						if (dwl.Thickness.isOK()) wsdL = dwl.Thickness.Val / 1000;
						dw.Thickness.Val = wsdL;
						dw.color_.Val = dwl.color.Val;
						Thickness_m.Val += dw.Thickness.Val;
						dw.BasicParams.Add(dwl.ThermalConductivity.Val);
						ListLayers.Add(dw);
					}
					if (SaveResults.Val)
					{
						int indexSurf = 0;
						// indexSurf counts orientations from 0 and plays the role iConstr has for
						// opaque components.
						foreach (d_PartOrientationAct dpoa in ListPartOrientationAct)
						{
							dpoa.indexStartBoundaryCond.Val = Graph.ListCurves.Count;
							Graph.NewCurve_(3, UNITid.solarradiation, "Solar radiation incident", 5, false, dpoa.index_dll.Val, 0, 1.0, dc.IdentNr.Val, 5, 1, indexSurf);
							Graph.NewCurve_(3, UNITid.gsolar, "Solar gain", 8, false, dpoa.index_dll.Val, 0, 1.0, dc.IdentNr.Val, 15, 1, indexSurf);
							Graph.NewCurve_(3, UNITid.solarprotection, "Geometrical shading (direct solar radiation)", 7, false, dpoa.index_dll.Val, 0, 1.0, dc.IdentNr.Val, 16, 1, indexSurf);
							Graph.NewCurve_(3, UNITid.solarprotection, "Total shading", 31, false, dpoa.index_dll.Val, 0, 1.0, dc.IdentNr.Val, 23, 1, indexSurf);
							if (dc.SolarProtection != null)
							{
								Graph.NewCurve_(3, UNITid.solarprotection, "Solar protection/shading", 30, false, dpoa.index_dll.Val, 0, 1.0, dc.IdentNr.Val, 19, 1, indexSurf);
							}
							int indexc = 0;
							dpoa.indexStartBoundaryCondRadiationsNew.Val = Graph.ListCurves.Count;
							generRadiationNewCurves(dpoa, "", indexSurf);

							indexSurf += 1;
							// The detailed glazing grid adds one temperature curve per layer
							// point, numbered indexc with ids 6000000 + indexc. A fill layer (type
							// 2) gets one point ("fill"). A non-fill layer gets three points
							// (outer, center, inner), or only two (center, inner) when the layer
							// before it is also non-fill. For example, glass, fill, glass gives 3
							// + 1 + 3 = 7 curves; glass, glass gives 3 + 2 = 5.
							if (dc.WindowType.GlazingFrameDetailed.Val)
							{
								int npx;
								int ipx = 0;
								int jWindowLayer = 0;
								string[] stit1 = new string[] { "outer surface", "center", "inner surface", "fill" };
								string[] stit = new string[] { "Outer air temperature", "Inner air temperature", "Shading part" };
								string s = "";
								dpoa.indexStartCurvesGrid.Val = Graph.ListCurves.Count;
								for (int iwl = 0; iwl < dc.WindowType.listWindowLayers.Count; ++iwl)
								{
									dwl0 = (d_WindowLayer)dc.WindowType.listWindowLayers[iwl];
									npx = 3;
									ipx = 0;
									if (dwl0.typeLayer.Val == 2)
									{
										npx = 1;
										ipx = 3;
									}
									else
									{
										if (iwl > 0)
										{
											if (((d_WindowLayer)dc.WindowType.listWindowLayers[iwl - 1]).typeLayer.Val != 2)
											{
												npx = 2;
												ipx = 1;
											}
										}
									}
									for (int iii = 0; iii < npx; ++iii)
									{
										s = "Temperature, layer " + iwl.ToString() + ", " + stit1[iii + ipx];
										Graph.NewCurve_(3, UNITid.temperature, s, 27, false, dpoa.index_dll.Val, indexc, 1.0, dc.IdentNr.Val, 6000000 + indexc);
										indexc += 1;
									}
								}
								// Three more curves follow the layer points, continuing the same
								// indexc sequence: outer air, inner air and shading part.
								for (int i = 0; i < 3; ++i)
								{
									Graph.NewCurve_(3, UNITid.temperature, stit[i], 27, false, dpoa.index_dll.Val, indexc, 1.0, dc.IdentNr.Val, 6000000 + indexc);
									indexc += 1;
								}
								// The frame curves restart indexc at 0 and are stored from
								// indexStartCurvesGridFrame with ids 7000000 + indexc.
								indexc = 0;
								dpoa.indexStartCurvesGridFrame.Val = Graph.ListCurves.Count;
								for (int ix = 0; ix < 3; ++ix)
								{
									Graph.NewCurve_(3, UNITid.temperature, stit1[ix], 28, false, dpoa.index_dll.Val, indexc, 1.0, dc.IdentNr.Val, 7000000 + indexc);
									indexc += 1;
								}
							}
						}
					}
				}
			}
			// Air-flow curves are added for any component flagged as air-flow relevant, even one
			// not at a heated zone. Each orientation gets a supply curve at
			// indexStartCurvesAirFlow and an exhaust curve right after it.
			if (dc.coAirFlowRelevant)
			{
				if (SaveResults.Val)
				{
					int indexSurf = 0;
					foreach (d_PartOrientationAct dpoa in ListPartOrientationAct)
					{
						dpoa.indexStartCurvesAirFlow.Val = Graph.ListCurves.Count;
						Graph.NewCurve_(3, UNITid.airflow_rate, "Air flow supply", 9, false, dpoa.index_dll.Val, 0, 1.0, dc.IdentNr.Val, 17, 1, indexSurf);
						Graph.NewCurve_(3, UNITid.airflow_rate, "Air flow exhaust", 10, false, dpoa.index_dll.Val, 0, 1.0, dc.IdentNr.Val, 18, 1, indexSurf);
						indexSurf += 1;
					}
				}
			}
		}

		/// <summary>
		/// Selects temperature, rel. humidity and water-content curves for batch output. When
		/// surface conditions are enabled, it takes the first grid element and the last one:
		/// 3*(CountGridData-1) + imon - 3 equals 3*(CountGridData-2) + imon, the offset of element
		/// CountGridData-1. For each monitor position it takes element IndexGridGlob. A candidate
		/// is kept only if it lies inside the curve list and its unit matches the expected
		/// quantity, so an offset that hits another kind of curve is skipped.
		/// </summary>
		public ArrayList getAllCurvesMonPosSurfaceBatchMode_XAxisIsTime_h()
		{
			ArrayList l = new ArrayList();
			// Captured once so the bounds check uses the curve count at entry.
			int OldCountCurves = Graph.ListCurves.Count;
			int ic;
			d_Curve dCurve;

			// Transparent components return an empty list.
			if (isOpaque.Val)
			{
				foreach (d_PartOrientationLastCalc dpoa in ListPartOrientationLastCalc)
				{
					if (SC_ProgData.Options.Output_SurfaceConditions_BatchMode.Val)
					{
						for (int ii = 0; ii < 2; ++ii)
						{
							for (int imon = 0; imon < 3; ++imon)
							{
								if (ii == 0)
								{
									ic = dpoa.indexStartCurvesGrid.Val + imon;
								}
								else
								{
									ic = dpoa.indexStartCurvesGrid.Val + 3 * (dpoa.CountGridData.Val - 1) + imon - 3;
								}
								if (ic < OldCountCurves)
								{
									dCurve = (d_Curve)Graph.ListCurves[ic];
									if ((imon == 0 && dCurve.UNITid_.Val == (int)UNITid.temperature) || (imon == 1 && dCurve.UNITid_.Val == (int)UNITid.rel_humidity) || (imon == 2 && dCurve.UNITid_.Val == (int)UNITid.watercontent))
									{
										l.Add(dCurve);
									}
								}
							}
						}
					}
					foreach (d_Component_MonPos dpom in dc.ListMonPos)
					{
						for (int imon = 0; imon < 3; ++imon)
						{
							ic = dpoa.indexStartCurvesGrid.Val + (dpom.IndexGridGlob.Val - 1) * 3 + imon;
							if (ic < OldCountCurves)
							{
								dCurve = (d_Curve)Graph.ListCurves[ic];
								if ((imon == 0 && dCurve.UNITid_.Val == (int)UNITid.temperature) || (imon == 1 && dCurve.UNITid_.Val == (int)UNITid.rel_humidity) || (imon == 2 && dCurve.UNITid_.Val == (int)UNITid.watercontent))
								{
									l.Add(dCurve);
								}
							}
						}
					}
				}
			}
			return l;
		}

		public void After_CalcStep_WUFIplus(bool coNotInitialCond)
		{
			Graph.After_CalcStep_WUFIplus(coNotInitialCond);
		}

		/// <summary>
		/// Fills one layer's 19-entry result vector from the dll for one orientation. Items 3 and 6
		/// are divided by the orientation count and added up, which gives their mean over all
		/// orientations. Items 1 and 4 keep the minimum and items 2 and 5 the maximum over
		/// orientations; each is stored with a companion value read from items 7, 9, 8 or 10 of the
		/// same orientation that produced the extreme. Items 11 to 19 are copied to indices 10 to
		/// 18, so the last orientation processed wins there.
		/// </summary>
		private void AddMinMaxMean_dl(d_Layer dL, int index_dll, int ilp, int CountPartOrient, bool coFirst)
		{
			double d;
			bool coMin, co;
			int e;
			for (int k = 1; k < 7; ++k)
			{
				d = SC_WUFIplus.getComponent_Result_dll_(SC_WUFIplus.idVar, index_dll, ilp, k);
				if (k == 3 || k == 6)
					dL.ResDouble.AddValue(k - 1, (d / CountPartOrient));
				else
				{
					if (k == 1 || k == 4) { coMin = true; if (k == 1) e = 7; else e = 9; }
					else { coMin = false; if (k == 2) e = 8; else e = 10; }

					// The first orientation initialises the extremes, because the list starts
					// filled with zeros and a comparison against 0 would be meaningless.
					if (coFirst)
					{
						dL.ResDouble.List[k - 1] = d;
						dL.ResDouble.List[e - 1] = SC_WUFIplus.getComponent_Result_dll_(SC_WUFIplus.idVar, index_dll, ilp, e);
					}
					else
					{
						co = false;
						double dx = dL.ResDouble.dVal(k - 1);
						if (coMin) co = d < dx; else co = d > dx;
						if (co)
						{
							dL.ResDouble.List[k - 1] = d;
							dL.ResDouble.List[e - 1] = SC_WUFIplus.getComponent_Result_dll_(SC_WUFIplus.idVar, index_dll, ilp, e);
						}
					}
				}
			}

			for (int k = 10; k < 19; ++k)
			{
				d = SC_WUFIplus.getComponent_Result_dll_(SC_WUFIplus.idVar, index_dll, ilp, k + 1);
				dL.ResDouble.List[k] = d;
			}
		}

		/// <summary>
		/// The mean glass reveal distance of the current run becomes the calculated value, and each
		/// orientation of the last run gets its own end step. Nothing happens for components not at
		/// a heated zone.
		/// </summary>
		public void BeforeEndWUFIplusCalc(bool coNewResults, bool InnerLongwaveExchange)
		{
			if (dc.is_AtHeatedZone())
			{
				MeanGlassRevealDistanceWUFIcalc.Val = ActMeanGlassRevealDistanceWUFI.Val;
				foreach (d_PartOrientationLastCalc dpo in ListPartOrientationLastCalc)
				{
					dpo.BeforeEndWUFIplusCalc(dc);
				}
			}
		}

		/// <summary>
		/// Reads the final results from the dll and turns the curves into diagram pages. Per-layer
		/// statistics and component sums cover only components at a heated zone. Air-flow pages are
		/// built for any air-flow relevant component with retained results, and Graph is always
		/// finalised at the end.
		/// </summary>
		public void End_Calculate_WUFIplus()
		{
			d_Layer dL = null;
			int ilev;
			bool coFirst;

			if (dc.is_AtHeatedZone())
			{
				if (dc.is_Opaque())
				{
					for (int ilp = 0; ilp < ListLayers.Count; ilp++)
					{ // слои
						// The dll addresses layers by negative numbers: layer 0 becomes -1, layer
						// 2 becomes -3.
						ilev = -ilp - 1;
						dL = (d_Layer)ListLayers[ilp];
						dL.ResDouble.List.Clear();
						coFirst = true;
						// Nineteen zeros make room for indices 0 to 18 written by
						// AddMinMaxMean_dl.
						for (int k = 1; k < 20; k++) dL.ResDouble.List.Add(0.0);
						foreach (d_PartOrientationLastCalc dplc in ListPartOrientationLastCalc)
						{
							{
								AddMinMaxMean_dl(dL, dplc.index_dll.Val, ilev, ListPartOrientationLastCalc.Count, coFirst);
								coFirst = false;
							}
						}
					}
				}
				// The component-level entries 1 to 6 and 11 to 16 are summed over all
				// orientations. Each orientation's own vector gets 33 values appended in order:
				// codes 212 to 214 (read as U-effective at indices 0 to 2), codes 215 to 226
				// (indices 3 to 14, used by the solar radiation table), then 15 values of item 26
				// and 3 values of item 29.
				foreach (d_PartOrientationLastCalc dplc in ListPartOrientationLastCalc)
				{
					for (int k1 = 1; k1 < 7; ++k1) ResDouble.AddValue(k1, SC_WUFIplus.getResult_dll(205 + k1, dplc.index_dll.Val));
					for (int k1 = 11; k1 < 17; ++k1) ResDouble.AddValue(k1, SC_WUFIplus.getResult_dll(SC_WUFIplus.idVar, 195 + k1, dplc.index_dll.Val, 1));
					for (int k1 = 0; k1 < 3; k1 += 1)
					{
						dplc.ResDouble.Add(SC_WUFIplus.getResult_dll(212 + k1, dplc.index_dll.Val));
					}
					for (int k1 = 1; k1 < 13; k1 += 1)
					{
						dplc.ResDouble.Add(SC_WUFIplus.getResult_dll(214 + k1, dplc.index_dll.Val));
					}
					for (int k1 = 0; k1 < 15; k1 += 1)
					{
						dplc.ResDouble.Add(SC_WUFIplus.getComponent_Result_dll_(SC_WUFIplus.idVar, dplc.index_dll.Val, 26, k1));
					}
					for (int k1 = 0; k1 < 3; k1 += 1)
					{
						dplc.ResDouble.Add(SC_WUFIplus.getComponent_Result_dll_(SC_WUFIplus.idVar, dplc.index_dll.Val, 29, k1));
					}
				}
				if (SaveResults.Val || dc.ListMonPos.Count > 0)
				{
					Graph.End_Calculate_WUFIplus();
					// Pages are built only when more than one step was calculated.
					if (Graph.CountStepsCalc.Val > 1)
					{
						d_Page dpage;
						d_Diagram dd_;
						if (dc.is_Opaque())
						{
							if (SaveResults.Val)
							{
								dpage = Graph.NewPage(SC_D.tr("Boundary cond. (temperature, rel. humidity)"), -1, 3, -1);
								dd_ = dpage.AddDiagram(Graph.makeDiagram(SC_D.tr("Temperature"), 1, UNITid.temperature, UNITid.time, SC_D.tr("Temperature"), SC_D.tr("Time"), 3, dc.IdentNr.Val, -1));
								// The int pairs { -1, n } refer to curve n of the graph; 0 to 3
								// are the outer/inner temperature and humidity curves added first
								// in Start_Calculate_WUFIplus.
								dd_.AddCurvedraw(1, SC_D.tr("Inner temperature"), SC_D.tr("inner"), Color.Red, new int[] { -1, 1 }).isRandbedingung = true;
								dd_.AddCurvedraw(1, SC_D.tr("Outer temperature"), SC_D.tr("outer"), Color.Blue, new int[] { -1, 0 }).isRandbedingung = true;

								dd_ = dpage.AddDiagram(Graph.makeDiagram(SC_D.tr("Relative humidity"), 2, UNITid.rel_humidity, UNITid.time, SC_D.tr("Relative humidity"), SC_D.tr("Time"), 3, dc.IdentNr.Val, -1));
								dd_.AddCurvedraw(1, SC_D.tr("Inner rel. humidity"), SC_D.tr("inner"), Color.Red, new int[] { -1, 3 }).isRandbedingung = true;
								dd_.AddCurvedraw(1, SC_D.tr("Outer rel. humidity"), SC_D.tr("outer"), Color.Blue, new int[] { -1, 2 }).isRandbedingung = true;
							}
							int index = 0;
							foreach (d_PartOrientationLastCalc dplc in ListPartOrientationLastCalc)
							{
								dplc.endWUFIplusCalc(Graph, ListLayers, SaveResults.Val, dc, index);
								index += 1;
							}
						}
						else
						{
							int indexSurf = 0;
							foreach (d_PartOrientationLastCalc dplc in ListPartOrientationLastCalc)
							{
								// Transparent components pass no layers and false, so the
								// per-orientation end step builds no layer-based output for them.
								dplc.endWUFIplusCalc(Graph, null, false, dc, indexSurf);
								indexSurf += 1;
							}
						}
					}
				}
				else if (dc.coAirFlowRelevant && SaveResults.Val) Graph.End_Calculate_WUFIplus();
				ClimateUsed.s = dc.getClimateName();
			}
			else
			{
				if (dc.coAirFlowRelevant && SaveResults.Val) Graph.End_Calculate_WUFIplus();
			}
			if (dc.coAirFlowRelevant)
			{
				if (SaveResults.Val)
				{
					if (Graph.CountStepsCalc.Val > 1)
					{
						int indexSurf = 0;
						foreach (d_PartOrientationLastCalc dpo0 in ListPartOrientationLastCalc)
						{
							d_Page dpage = Graph.NewPage(SC_D.tr("Air flows (air flow model)"), dc.IdentNr.Val, 3, indexSurf);
							d_Diagram diag = dpage.AddDiagram(Graph.makeDiagram(SC_D.tr("Air flows"), 1, UNITid.airflow_rate, UNITid.time, SC_D.tr("Air flow"), SC_D.tr("Time"), 3, dc.IdentNr.Val, indexSurf));
							// Supply and exhaust are read at indexStartCurvesAirFlow and the next
							// index, matching the order in which Start_Calculate_WUFIplus added
							// them.
							diag.AddCurvedraw(1, SC_D.tr("Supply"), SC_D.tr("supply"), Color.Red, new int[] { -1, dpo0.indexStartCurvesAirFlow.Val });
							diag.AddCurvedraw(1, SC_D.tr("Exhaust"), SC_D.tr("exhaust"), Color.Blue, new int[] { -1, dpo0.indexStartCurvesAirFlow.Val + 1 });
							diag.DisplayDescrBottom.Val = true;
							diag.DisplayDescrTime.Val = true;
							diag.DisplayLabelsX.Val = true;
							indexSurf += 1;
						}
					}
				}
			}
			Graph.SetGraphAfterGenerated_(true, this);
		}

		/// <summary>
		/// Drops all curves, pages and numeric results of the component and of each layer; layer
		/// definitions and grid positions stay.
		/// </summary>
		public void discardResults()
		{
			Graph.CountStepsCalc.Val = 0;
			Graph.ListPage.Clear();
			Graph.ListCurves.Clear();
			ResDouble.List.Clear();
			d_Layer dL = null;
			for (int i = 0; i < ListLayers.Count; ++i)
			{
				dL = (d_Layer)ListLayers[i];
				dL.ResDouble.List.Clear();
			}
		}

		public void NewMonth_CalcWUFIplus()
		{
			Graph.NewMonth_CalcWUFIplus();
		}

		//---
		public void CreateOutputResLayers_WUFIplus_(string cname, C_OutputPredefined OutputPredefined)
		{
			// Builds one table with a temperature block and a water-content block. Pass 1 shows
			// results 0, 1 and 2 (min, max, mean) with distances 6 and 7. Pass 2 shows results 3,
			// 4 and 5 with distances 8 and 9, following the index layout written by
			// AddMinMaxMean_dl.
			if (ListLayers.Count > 0)
			{
				string s = SC_D.sUnit(UNITid.distance, true);
				// Relative column widths for the five columns.
				double[] dd = new double[] { 8, 2, 2.5, 2.5, 2 };
				Output_SmallTable ost = OutputPredefined.NewSmallTable(cname + ": " + SC_D.tr("Min/Max/Mean values"));
				ost.AddRow(new object[] { SC_D.tr("Layer"), SC_D.tr("Thickn.") + " " + s, SC_D.tr("Min.") + "!!(" + SC_D.tr("dist.") + s + ")", SC_D.tr("Max.") + "!!(" + SC_D.tr("dist.") + s + ")", SC_D.tr("Mean") }, dd,
						new int[] { 1, 1, 0, 0, 1 }, new int[] { 0, 1, 2, 3, 4 });
				d_Layer dL = null;
				string str1, str2, str3, str4;
				string fs = "#0.#";
				int ii = 0;
				int ip = 0;
				ost.AddRow(SC_D.sNameUnit("Temperature", UNITid.temperature, true), 17, 0, new int[] { 0 });
				for (int ipb = 1; ipb < 3; ++ipb)
				{
					for (int j = 0; j < ListLayers.Count; ++j)
					{
						dL = (d_Layer)ListLayers[j];
						// Layer thickness is scaled by 100 before conversion to the display
						// distance unit.
						str1 = BranoRia.SC_D.ConvertToIPifNecessary(dL.Thickness.Val * 100, UNITid.distance).ToString("#0.###");
						// A layer is shown with blank values unless it holds more than eight
						// results, which covers every index this table reads (up to 9).
						if (dL.ResDouble.CountVal() > 8)
						{
							str2 = dL.getResult(ii).ToString(fs) + "!!(" + dL.getResult(6 + ip).ToString("#0.###") + ")";
							str3 = dL.getResult(ii + 1).ToString(fs) + "!!(" + dL.getResult(7 + ip).ToString("#0.###") + ")";
							str4 = dL.getResult(ii + 2).ToString(fs);
						}
						else
						{
							str2 = "";
							str3 = "";
							str4 = "";
						}
						if (j == 0) ost.AddRow(new object[] { dL.name.s, str1, str2, str3, str4 }, dd, new int[] { 0, 1, 0, 0, 1 }, new int[] { 0, 1 });
						else ost.AddRow(new object[] { dL.name.s, str1, str2, str3, str4 });
					}
					ii = 3;
					ip = 2;
					if (ipb == 1) ost.AddRow(SC_D.sNameUnit("Water content", UNITid.watercontent, true), 17, 0, new int[] { 0 });
					// Water content is printed with three decimals, temperature with one.
					fs = "#0.###";
				}
			}
		}

		/// <summary>
		/// Values with magnitude at or below 0.00001 print as an empty cell, so an orientation
		/// without that value shows a blank cell instead of 0.
		/// </summary>
		public string sUeff(double dU)
		{
			string s = "";
			if (Math.Abs(dU) > 0.00001) s = dU.ToString("#0.###");
			return s;
		}

		public void CreateOutputResUeff_WUFIplus(string cname, C_OutputPredefined OutputPredefined)
		{
			// The table is emitted only if at least one orientation has more than two results;
			// rows are limited to those orientations.
			bool coGen = false;
			foreach (d_PartOrientationLastCalc dPO in ListPartOrientationLastCalc) 
			{
				if (dPO.ResDouble.CountVal() > 2) coGen = true;
			}
			if (coGen)
			{
				double[] dd = new double[] { 8, 3, 3, 3 };

				Output_SmallTable ost = OutputPredefined.NewSmallTable(cname + ": " + SC_D.tr("U-effective") + " " + SC_D.sUnit(UNITid.thermalresistance, true) +
						" (" + SC_D.tr("theoretical value") + " " + getResult(0).ToString("#0.###") + ")");
				ost.AddRow(0.55, new object[] { SC_D.tr("Orientation (area)"), SC_D.tr("Total calc. time"), SC_D.tr("Heating period"), SC_D.tr("Cooling period") }, dd, new int[] { 1, 1, 1, 1 }, new int[] { 0, 1, 2, 3 });
				foreach (d_PartOrientationLastCalc DplC in ListPartOrientationLastCalc)
				{
					if (DplC.ResDouble.CountVal() > 2)
					{
						ost.AddRow(new object[] { DplC.getName_(), sUeff(DplC.getResult(0)), sUeff(DplC.getResult(1)), sUeff(DplC.getResult(2)) }, dd, new int[] { 0, 1, 1, 1 }, new int[] { 0 });
					}
				}
			}
		}

		public void CreateOutputResnumericalQuality_WUFIplus(string cname, C_OutputPredefined OutputPredefined)
		{
			double f1 = 7.0, f2 = 2.2;
			// The six value columns share what is left of a total width of 17: (17 - 7 - 2.2) / 6
			// = 1.3 each.
			double f3 = (17 - f1 - f2) / 6;
			OutputPredefined.NewTable_(enumT.IsSmallTable, false, cname, ", ", true, "numerical quality", enumT.W, f1, f2, f3, f3, f3, f3, f3, f3, enumT.row, enumT.makeVisname, 0.65, enumT.CountColumns,
				"#", "Component", "~", "(part of component)",
				"#", "Number of", "~", "convergence", "~", "failures",
				"#", "Integral of fluxes", " ", UNITid.thermalcapacity, "#", " ", "#", " ", "#", " ", "#",
				"Balance", " ", UNITid.thermalcapacity, "#", " ", enumT.makeVisname, 0.7, enumT.CountColumns,
				"#", false, " ", "#", false, " ", "#", "cap.", "~", "outer", "#", "diff.", "~", "outer", "#", "cap.", "~", "inner", "#",
				"diff.", "~", "inner", "#", "water", "~", "content", "#", "moisture", "~", "flow",
				enumT.va, 0, 0, 0, 1, enumT.va, 1, 1, 0, 1, enumT.va, 2, 5, 0, 0, enumT.va, 6, 7, 0, 0, enumT.CLogic, enumT.ListSourceObjectsFromListComponents, 0, enumT.ListObjectsFromFunct, ListPartOrientationLastCalc, Num_GetObjects.getNumericalQuality, enumT.CountRows);
		}

		public void CreateOutputResAirFlowSimulation_WUFIplus(string cname, C_OutputPredefined OutputPredefined)
		{
			double f1 = 8.0, f2 = 3;
			// The three min/max/mean columns share the remaining width: (17 - 8 - 3) / 3 = 2 each.
			double f3 = (17 - f1 - f2) / 3;
			OutputPredefined.NewTable_(enumT.IsSmallTable, false, cname, ", ", true, "air flow simulation", enumT.W, f1, f2, f3, f3, f3, enumT.row, enumT.CountColumns,
				"#", "Orientation (area)",
				"#", "Total sum", "~", UNITid.volume_flow_rate,
				"#", "Min", "~", UNITid.airflow_rate,
				"#", "Max", "~", UNITid.airflow_rate,
				"#", "Mean", "~", UNITid.airflow_rate,
				enumT.CLogic, enumT.makeVaName, "Supply air from:", enumT.ListSourceObjectsFromListComponents, 0, enumT.ListObjectsFromFunct, ListPartOrientationLastCalc, Num_GetObjects.getAirFlowSupply,
				enumT.makeVaName, "Exhaust air to:", enumT.ListObjectsFromFunct, ListPartOrientationLastCalc, Num_GetObjects.getAirFlowExhaust, enumT.CountRows);
		}

		/// <summary>
		/// Writes one table per orientation and side. Pass k = 0 lists view factors whose
		/// ReverseSide1 is set, and pass k = 1 lists the others. For each entry, the partner is
		/// found by matching IndexComponent against the dll index of every orientation of every
		/// component marked relevant for the calculation; if several match, the last one wins. A
		/// control-sum row ends each non-empty table.
		/// </summary>
		public void CreateOutputResViewFactors_WUFIplus(string cname, C_OutputPredefined OutputPredefined, d_Variant pVar)
		{
			int iv = 0;
			d_PartOrientationLastCalc dpolc;
			double[] dd = new double[] { 11, 3, 3 };

			double viewFactorSum = 0, GebhartFactorSum = 0;
			string surfnam = "";
			string str1, str2, str3, str4;
			Output_SmallTable ost = null;
			bool coGen = false;
			d_ViewFactor dVF;
			d_PartOrientationLastCalc dpl = null;
			for (int k = 0; k < 2; k++)
			{
				iv = 0;
				for (int j = 0; j < ListPartOrientationLastCalc.Count; j++)
				{
					dpolc = (d_PartOrientationLastCalc)ListPartOrientationLastCalc[j];
					iv = 0;
					viewFactorSum = 0;
					GebhartFactorSum = 0;
					// View-factor results are matched to orientations by position; orientations
					// beyond the stored results produce no table.
					if (j < dc.listViewFactorsRes.Count)
					{
						d_ViewFactorRes dblr = (d_ViewFactorRes)dc.listViewFactorsRes[j];
						for (int i = 0; i < dblr.ListViewFactors.Count; i++)
						{
							dVF = (d_ViewFactor)dblr.ListViewFactors[i];
							coGen = false;
							if ((k == 0 && dVF.ReverseSide1.Val) || (k == 1 && !dVF.ReverseSide1.Val))
							{
								foreach (d_Component dComp in pVar.Building.ListComponent)
								{
									if (dComp.Results.isRelevantCalcWUFIplus.Val)
									{
										foreach (d_PartOrientationLastCalc dpolcc in dComp.Results.ListPartOrientationLastCalc)
										{
											if (dVF.IndexComponent.Val == dpolcc.index_dll.Val)
											{
												dpl = dpolcc;
												surfnam = dComp.Zone_Component_Nr() + ", " + dpolcc.getName_();
												coGen = true;
											}
										}
									}
								}
							}
							if (coGen)
							{
								str1 = ", " + dc.Surface_Name(!dVF.ReverseSide1.Val, true);
								str2 = ", " + dpl.dc.Surface_Name(!dVF.ReverseSide2.Val, true);
								str3 = dVF.ViewFactor.Val.ToString("#0.######");
								str4 = dVF.GebhartFactor.Val.ToString("#0.######");
								// The first matching row of an orientation opens a new table, so
								// the table exists before any later row is added.
								if (iv == 0)
								{
									ost = OutputPredefined.NewSmallTable(cname + ", " + dpolc.getName_() + ": " + SC_D.tr("View factors, Gebhart factors") + str1);
									ost.AddRow( 0.5, new object[] { surfnam + str2, str3, str4 }, dd, new int[] { 0,0,0}, new int[] { 0 }); 
								}
								else ost.AddRow(new object[] { surfnam + str2, str3, str4 });
								viewFactorSum += dVF.ViewFactor.Val;
								GebhartFactorSum += dVF.GebhartFactor.Val;
								iv += 1;
							}
						}
						if (iv > 0)
						{
							ost.AddRow_dummy(0.05);
							ost.AddRow(new object[] { SC_D.tr("Control sum"), viewFactorSum.ToString("#0.####"), GebhartFactorSum.ToString("#0.####") });
						}
					}
				}
			}
		}
		//---

		public void CreateOutputResShadingDiffuse_WUFIplus(string cname, C_OutputPredefined OutputPredefined, d_Variant pVar)
		{
			SCReport.start(enumFont.addFont, enumOP.addTitle, enumOP.addTitleText, cname + ": ", enumOP.addTitleTextTranslated, "Shading factors (diffuse radiation)", enumOP.addRestriction,
					enumG.rectangle, 0.35f, enumG.width, 8f, 3f, 3f, 3f,
					enumG.sizeOfHeader, 0.9f, enumG.sizeOfFooter, enumG.placeOfInterest, enumFont.addFontnormal, SCReport.addTableHeader(), "Name",
					SC_D.ssGener("#", "Sky view factor", "~", "with shading", "#", "Sky view factor", "~", "no shading", "#", "Shading factor", "~", "(quotient)"),
					SCReport.addEndTableHeader(), enumOP.addCrossLine, SCReport.addDefaultAlignFillColumns());
			d_PartOrientationLastCalc dpo;
			double d;
			for (int k = 0; k < ListPartOrientationLastCalc.Count; k++)
			{
				dpo = (d_PartOrientationLastCalc)ListPartOrientationLastCalc[k];
				// Sky view factor of an unshaded surface from its inclination: 0° gives 0.5 * (1 +
				// 1) = 1, 90° gives 0.5 * (1 + 0) = 0.5. The third column divides the shaded value
				// by this.
				d = 0.5 * (1 + Math.Cos(dpo.Inclination.Val * Math.PI / 180));
				// Shading results are matched to orientations by position and skipped where none
				// exist.
				if (k < ((d_Component)dc).listShadingRes.Count)
				{
					d_ShadingRes dlp = (d_ShadingRes)((d_Component)dc).listShadingRes[k];
					SCReport.add(dpo.getName_(), dlp.ShadingDiffuse.Val, d, dlp.ShadingDiffuse.Val / d, enumG.addLine);
				}
			}
			SCReport.end(enumG.endRestriction);
		}

		/// <summary>
		/// Adds a heading row and then, for each orientation with more than 12 results, the four
		/// values from index ip to ip + 3 (total, min, max, mean).
		/// </summary>
		public void CreateOutput_subTitelRow(Output_SmallTable ost, string subTitle, int ip, double[] dd, C_OutputPredefined OutputPredefined)
		{
			ost.AddRow(SC_D.tr(subTitle), 17, 0, new int[] { 0 }); 
			((RowSmallTable)ost.ListRows[ost.ListRows.Count - 1]).Height_Row = 0.55;
			foreach (d_PartOrientationLastCalc DplC in ListPartOrientationLastCalc)
			{
				if (DplC.ResDouble.CountVal() > 12)
				{
					ost.AddRow(0.55, new object[] { DplC.getName_(), DplC.getResult(ip).ToString("#0.#"), DplC.getResult(ip + 1).ToString("#0.#"),
								DplC.getResult(ip + 2).ToString("#0.#"), DplC.getResult(ip + 3).ToString("#0.#") },
								dd, new int[] { 0, 1, 1, 1, 1 }, new int[] { 0 });
				}
			}
		}

		public void CreateOutputResSolarRadiation_WUFIplus(string cname, bool coTransparent, bool coSolarRelevant, C_OutputPredefined OutputPredefined)
		{
			bool coGen = false;
			foreach (d_PartOrientationLastCalc dPO in ListPartOrientationLastCalc) 
			{ if (dPO.ResDouble.CountVal() > 12) coGen = true; }
			if (coGen)
			{
				double[] dd = new double[] { 8, 3, 2, 2, 2 };
				Output_SmallTable ost = OutputPredefined.NewSmallTable(cname + ": " + SC_D.tr("Solar radiation"));
				ost.AddRow(0.85, new object[] { SC_D.tr("Orientation (area)"), SC_D.tr("Total sum") + "~" + SC_D.sUnit(UNITid.specificsolarirradiation, true),
							SC_D.tr("Min.") + "~" + SC_D.sUnit(UNITid.solarradiation, true), SC_D.tr("Max.") + "~" + SC_D.sUnit(UNITid.solarradiation, true), SC_D.tr("Mean") + "~" + SC_D.sUnit(UNITid.solarradiation, true) },
				dd, new int[] { 1, 1, 1, 1, 1 }, new int[] { 0, 1, 2, 3, 4 });
				// Blocks start at index 3, 7 and 11. If the component is not solar relevant, ip
				// jumps straight from 3 to 11 and only the inner-surface block is shown;
				// transparent components skip the absorbed block but keep its index offset.
				int ip = 3;
				if (coSolarRelevant)
				{
					CreateOutput_subTitelRow(ost, "Total incident", ip, dd, OutputPredefined);
					ip += 4;
					if (!coTransparent)
					{
						CreateOutput_subTitelRow(ost, "Absorbed", ip, dd, OutputPredefined);
					}
					ip += 4;
				}
				else ip += 8;
				CreateOutput_subTitelRow(ost, "Inner surface (including radiant source)", ip, dd, OutputPredefined);
			}
		}

		public double getCurveSingleValueCalculated(int ic, int indexStep, double multiplication)
		{
			// The curve is looked up in the graph of the component's Results and indexed directly,
			// so ic must lie inside that curve list.
			d_Curve curve = (d_Curve)dc.Results.Graph.ListCurves[ic];
			return curve.Values_fVal(indexStep, multiplication);
		}
		//------

		public bool ExportFilm(d_Component dc, d_PartOrientationLastCalc dpo, out string fn)
		{
			bool coOk = true;
			int indexFile = 1;
			bool coFileOpening = true;
			string sTitle = "WUFI®Passive, " + dc.ToString() + ", " + dpo.getName_();
			fn = "";
			// File.Delete does not fail for a file that is missing, so the first index whose file
			// is absent or can be deleted is taken; a file that cannot be deleted moves on to the
			// next index.
			while (coFileOpening)
			{
				try
				{
					coFileOpening = false;
					fn = Application.StartupPath + "\\WUFIplusFEX_" + indexFile.ToString() + ".fid";
					File.Delete(fn);
				}
				catch (Exception)
				{
					indexFile += 1;
					coFileOpening = true;
				}
			}
			DateTime dt = SC_WUFIplus.WJD_DateTime(dc.Results.Graph.CalcStart_WJD_.Val, true);
			if (startExportFilm(sTitle, ClimateUsed.s, fn, ListLayers.Count, (int)GridXLeft.CountVal(), dt.ToOADate()) == 0)
			{
				d_Layer dL;
				for (int i = 0; i < ListLayers.Count; ++i)
				{
					dL = (d_Layer)ListLayers[i];
					// Layers without material data get fixed default values so that the layer
					// record always has four basic parameters.
					if (dL.BasicParams.CountVal() == 0) dL.BasicParams.Add( 1200.0,0.5,800.0,400.0);
					setDataLayerFilm(i, dL.name.s, new double[] { dL.Thickness.Val, dL.color_.Val.R, dL.color_.Val.G, dL.color_.Val.B, 0,dL.BasicParams.dVal(0), dL.BasicParams.dVal(1), dL.BasicParams.dVal(2), dL.BasicParams.dVal(3) });
				}
				setDataFilm(1, (int)GridXLeft.CountVal(), GridXLeft.ToDoubleArray());
				if (WriteDataToFile(0) == 0)
				{
					// One value per grid element, i.e. one fewer than the number of grid
					// positions.
					int indGrid = GridXLeft.CountVal() - 1, indLay;
					double[] dd = new double[Math.Max(16, indGrid)];
					d_Curve df = null;
					// Steps run from 0 to CountStepsCalc inclusive, giving CountStepsCalc + 1
					// records.
					for (int k = 0; k <= Graph.CountStepsCalc.Val; k++)
					{
						dd[0] = dc.Results.Graph.TimeStep.Val * k;
						dd[1] = 0;
						dd[2] = 0;
						dd[3] = 0;
						dd[4] = 0;
						dd[5] = 0;
						dd[6] = 0;
						dd[7] = 0;
						// Indices 8 and 10 come from the first two boundary curves of the
						// orientation (incident solar radiation and driving rain), and the other
						// boundary slots are sent as 0.
						dd[8] = getCurveSingleValueCalculated(dpo.indexStartBoundaryCond.Val, k, 1);
						dd[9] = 0;
						dd[10] = getCurveSingleValueCalculated(dpo.indexStartBoundaryCond.Val + 1, k, 1);
						dd[11] = 0;
						// Curves 0 to 3 are read as the air temperature and humidity curves, in
						// the order Start_Calculate_WUFIplus adds its first four curves to a graph
						// that starts empty.
						dd[12] = getCurveSingleValueCalculated(0, k, 1);
						dd[13] = getCurveSingleValueCalculated(1, k, 1);
						dd[14] = getCurveSingleValueCalculated(2, k, 1);
						dd[15] = getCurveSingleValueCalculated(3, k, 1);
						setDataFilm(10, 16, dd);
						// iGrid 1, 2 and 3 select temperature, rel. humidity and water content.
						// Stepping by 3 walks the grid curves element by element, following the
						// 3*(i-1) + m layout of the full grid.
						for (int iGrid = 1; iGrid < 4; ++iGrid)
						{
							indLay = dpo.indexStartCurvesGrid.Val + iGrid - 1;
							for (int i = 0; i < indGrid; ++i)
							{
								df = (d_Curve)dc.Results.Graph.ListCurves[indLay];
								dd[i] = df.Values_fVal(k, 1);
								indLay += 3;
							}
							setDataFilm(10 + iGrid, indGrid, dd);
						}
						// Heat fluxes (iGrid 0) and moisture fluxes (iGrid 1) are interleaved, so
						// each series advances by 2. Index 0 holds the outer surface value and
						// indices 1 to the layer count hold the per-layer values.
						for (int iGrid = 0; iGrid < 2; ++iGrid)
						{
							indLay = dpo.indexStartCurvesFluxes.Val + iGrid;
							df = (d_Curve)dc.Results.Graph.ListCurves[indLay];
							dd[0] = df.Values_fVal(k, 1);
							indLay += 2;
							for (int i = 0; i < dc.Results.ListLayers.Count; ++i)
							{
								df = (d_Curve)dc.Results.Graph.ListCurves[indLay];
								dd[i + 1] = df.Values_fVal(k, 1);
								indLay += 2;
							}
							setDataFilm(14 + iGrid, dc.Results.ListLayers.Count + 1, dd);
						}
						WriteDataToFile(1);
					}
				}
			}
			if (getLastErrorExportFilm() > 0)
			{
				coOk = false;
				MessageBox.Show(getLastErtextExportFilm() + ".", SC_D.tr("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			endExportFilm();
			return coOk;
		}

		/// <summary>
		/// Copies preprocessing results from the dll into the component, each part only when its
		/// flag on the variant is set. View factors are stored as one d_ViewFactorRes per
		/// orientation, in list order. Shading gets one d_ShadingRes per orientation. PH shading
		/// gets twelve monthly values per orientation. The report methods above match these lists
		/// back to orientations by position.
		/// </summary>
		public void getResultsPreprocess()
		{
			if (dc.pVar.coPreprocessViewFactors)
			{
				dc.listViewFactorsRes.Clear();
				double dd = 0;
				d_ViewFactor dVF;
				foreach (d_PartOrientationLastCalc dpo in ListPartOrientationLastCalc)
				{
					// Item 210 returns the number of view-factor entries for the orientation, and
					// items 211 to 215 then return the fields of entry j.
					SC_WUFIplus.GetSetDataExt_dll(SC_WUFIplus.idVar, 210, dpo.index_dll.Val, 0, 0, 0, ref dd, null);
					int count = (int)dd;
					dpo.ListViewFactors_NU.Clear();
					d_ViewFactorRes dblr = new d_ViewFactorRes();

					for (int j = 0; j < count; j++)
					{
						dVF = new d_ViewFactor();

						SC_WUFIplus.GetSetDataExt_dll(SC_WUFIplus.idVar, 211, dpo.index_dll.Val, 0, j, 0, ref dd, null);
						dVF.IndexComponent.Val = (int)dd;

						SC_WUFIplus.GetSetDataExt_dll(SC_WUFIplus.idVar, 212, dpo.index_dll.Val, 0, j, 0, ref dd, null);
						dVF.ViewFactor.Val = dd;

						SC_WUFIplus.GetSetDataExt_dll(SC_WUFIplus.idVar, 213, dpo.index_dll.Val, 0, j, 0, ref dd, null);
						dVF.GebhartFactor.Val = dd;

						SC_WUFIplus.GetSetDataExt_dll(SC_WUFIplus.idVar, 214, dpo.index_dll.Val, 0, j, 0, ref dd, null);
						// The dll returns side flags as numbers; anything above 0.5 counts as
						// true.
						dVF.ReverseSide1.Val = (dd > 0.5);

						SC_WUFIplus.GetSetDataExt_dll(SC_WUFIplus.idVar, 215, dpo.index_dll.Val, 0, j, 0, ref dd, null);
						dVF.ReverseSide2.Val = (dd > 0.5);

						dblr.ListViewFactors.Add(dVF);
					}
					dc.listViewFactorsRes.Add(dblr);
				}
			}
			if (dc.pVar.coPreprocessShading)
			{
				dc.listShadingRes.Clear();
				foreach (d_PartOrientationLastCalc dpo in ListPartOrientationLastCalc)
				{
					int x = (int)SC_WUFIplus.getResult_dll(SC_WUFIplus.idVar, 232, dpo.index_dll.Val, 0);
					int y = (int)SC_WUFIplus.getResult_dll(SC_WUFIplus.idVar, 233, dpo.index_dll.Val, 0);
					d_ShadingRes dsr = new d_ShadingRes();
					// The shading matrix is read only when both dimensions exceed 1; otherwise
					// ShadingFactors is left as set by d_ShadingRes and only the diffuse value is
					// stored.
					if (x > 1 && y > 1)
					{
						dsr.ShadingFactors = new double[y, x];
						for (int yi = 0; yi < y; yi++)
						{
							for (int xi = 0; xi < x; xi++)
							{
								SC_WUFIplus.GetSetDataExt_dll(SC_WUFIplus.idVar, 200, dpo.index_dll.Val, yi, xi, 0, ref dsr.ShadingFactors[yi, xi], null);
							}
						}
					}
					dsr.ShadingDiffuse.Val = SC_WUFIplus.getResult_dll(231, dpo.index_dll.Val);
					dc.listShadingRes.Add(dsr);
				}
			}
			if (dc.pVar.coPreprocessShadingPH)
			{
				dc.listPHShadingMonthMean.Clear();
				if (dc.relevantForPreprocessPHShading())
				{
					foreach (d_PartOrientationLastCalc dpo in ListPartOrientationLastCalc)
					{
						d_PHShadingMonthMean dPHSMM = new d_PHShadingMonthMean();
						for (int i = 0; i < 12; i++)
						{
							// Components whose Visual flag is off get 1.0 for every month instead
							// of the dll value.
							if (dc.Visual.Val) dPHSMM.ResPHShadingsMonthMean.Add(SC_WUFIplus.getResult_dll(SC_WUFIplus.idVar, 235, dpo.index_dll.Val, i));
							else dPHSMM.ResPHShadingsMonthMean.Add(1.0);
						}
						dc.listPHShadingMonthMean.Add(dPHSMM);
					}
					// The glass reveal distance used for this PH shading result is stored as the
					// calculated value.
					dc.Results.MeanGlassRevealDistancePHcalc_.Val = dc.Results.ActMeanGlassRevealDistancePH_.Val;
				}
			}
		}
			
	}
	
}
