/*
 * Describes one heat, moisture or air change source inside a construction layer and carries it
 * from input to the simulation. Kind picks the family (1 heat, 2 moisture, 3 air change), and each
 * family's own type field picks a constant value or a file column; moisture type 3 instead takes
 * envelope infiltration settings. The spread area places the source at one depth, over a depth
 * range, or across the whole layer, and air change sources always use the whole layer. getObjects
 * decides which fields are copied, listed or shown, CheckData_WUFI validates them against the
 * layer thickness, setIndexes maps the source onto grid cells, and sendDataToDLL packs everything
 * into one array for the solver.
 */
using RS_Output;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BranoRia;
using TallaNia;

namespace Building_3D
{
	public class d_CL_Source : C_Basic
	{
		public String_N Name = new String_N("", "Source name", 100);
		public Int_NV Kind = new Int_NV("Type of hygrothermal source", 1, SC_ProgData.indexListHygrothermalSources);
		public Int_NV KindSpreadArea = new Int_NV("Spread area", 1, SC_ProgData.indexListHygrothermalSourcesSpreadArea);
		public Int_NV KindHeatSource = new Int_NV("Heat source type", 1, SC_ProgData.indexListHygrothermalSourcesSourceTypeHeat);
		public Int_NV KindMoistureSource = new Int_NV("Moisture source type", 1, SC_ProgData.indexListHygrothermalSourcesSourceTypeMoisture);
		public Int_NV KindAirChangeSource = new Int_NV("Air change source type", 1, SC_ProgData.indexListHygrothermalSourcesSourceTypeAirChange);
		public Int_NV MixWithAirFrom = new Int_NV("Mix with air from", 1, SC_ProgData.indexListHygrothermalSourcesSourceMixWithAirFrom);
		public Int_NV SourceTermClipping = new Int_NV("Source term clipping", 3, SC_ProgData.indexListHygrothermalSourcesSourceTermClipping);
		public Int_NV AirTightnessClass = new Int_NV("Air tightness class", 2, SC_ProgData.indexListHygrothermalSourcesSourceAirTightness);
		public String_NV StartDepth = new String_NV("Start depth in layer", (UNITid)6, "", 8, 0.0001, 999);
		public String_NV EndDepth = new String_NV("End depth in layer", (UNITid)6, "", 8, 0.0001, 999);
		public String_NV FractionHeat = new String_NV("Fraction", (UNITid)5, "", 6, 0, 1);
		public String_NV FractionMoisture = new String_NV("Fraction", (UNITid)5, "", 6, 0, 1);
		public String_NV AirChangeRate = new String_NV("Air exchange rate", (UNITid)29, "", 6, 0, 1e20);
		public String_NV EnvelopeInfiltration_q50_UserDef = new String_NV("Envelope infiltration q50", (UNITid)121, "", 6, 0, 1e20);
		public String_NV StackHeight = new String_NV("Stack height", (UNITid)18, 5, 6, 0, 1e20);
		public String_NV MechVentOverpressure = new String_NV("Mechanical vent. overpressure", (UNITid)71, 0, 6, 0, 200000);
		public d_File_FileColumn FileFileColumn = new d_File_FileColumn((UNITid)0);
		public Int_N Unit_id = new Int_N("Unit", 0);

		/// <summary>
		/// Grid cell range found by setIndexes: indexLeft is the first cell and indexRight is one
		/// past the last. Both stay -1 until a grid is given.
		/// </summary>
		public int indexLeft = -1; public int indexRight = -1;

		public d_CL_Source() : base()
		{
			SC_ProgData.setHintNrs(this);
		}

		/// <summary>
		/// With no active variant, every source counts as relevant. Under the DIN 4108-2 scope or
		/// with CalcThermalHygrothermal set to 1, moisture sources (Kind 2) are excluded.
		/// </summary>
		public bool IsRelevantToScope_()
		{
			bool ok = true;
			var variantAct = SC_ProgData.VariantAct;
			if (variantAct != null)
			{
				if (SC_ProgData.Scope_DIN4108_2() || variantAct.CalcThermalHygrothermal.Val == 1)
					ok = Kind.Val == 1 || Kind.Val == 3;  // user specified heat (=1) or air source (=3)
			}
			return ok;
		}

		/// <summary>
		/// Checks the value fields of the chosen family first, then the depth fields. ertext holds
		/// the message of the first check that failed, and it stays empty when ok is true.
		/// </summary>
		public bool CheckData_WUFI(double LayerThickness_m, out string ertext)
		{
			bool ok = true; ertext = "";
			if (Kind.Val == 1)
			{
				if (KindHeatSource.Val == 1) ok = SC_D.isOK(out ertext, FractionHeat); 
				else { ok = FileFileColumn.OK_(out ertext, 21); }
			}
			else if (Kind.Val == 2)
			{
				if (KindMoistureSource.Val == 1) ok = SC_D.isOK(out ertext, FractionMoisture);
				else if (KindMoistureSource.Val == 3)
				{
					if (AirTightnessClass.Val == 1) ok = SC_D.isOK(out ertext, EnvelopeInfiltration_q50_UserDef);
					// The stack height and overpressure checks run only after a user-defined q50
					// has passed. For other tightness classes, q50 comes from the class list and
					// is not checked here.
					if (ok) ok = SC_D.isOK(out ertext, StackHeight, MechVentOverpressure);
				}
				else { ok = FileFileColumn.OK_(out ertext, 70); }
			}
			else if (Kind.Val == 3)
			{
				if (KindAirChangeSource.Val == 1) ok = SC_D.isOK(out ertext, AirChangeRate); 
				else { ok = FileFileColumn.OK_(out ertext, 29); }
			}

			// Air change sources are skipped here because setIndexes and sendDataToDLL always
			// spread them over the whole layer, so their depth fields are never used.
			if (ok && Kind.Val != 3)
			{
				if (KindSpreadArea.Val < 3)
				{
					ok = SC_D.isOK(out ertext, StartDepth);
					if (ok)
					{
						if (KindSpreadArea.Val == 2)
						{
							ok = SC_D.isOK(out ertext, EndDepth);
							if (ok)
							{
								// Start depth and end depth must form a non-empty range. Together
								// with the next check this also keeps the start depth inside the
								// layer.
								ok = EndDepth.Val > StartDepth.Val;
								if (!ok) ertext = SC_D.tr("End depth in layer smaller or equal than start depth");
							}
							if (ok)
							{
								ok = EndDepth.Val < LayerThickness_m;
								if (!ok) ertext = SC_D.tr("End depth in layer must be smaller than layer thickness");
							}
						}
						else if (KindSpreadArea.Val == 1)
						{
							// Example: a 0.05 m layer accepts a depth of 0.049 but rejects 0.05.
							ok = StartDepth.Val < LayerThickness_m;
							if (!ok) ertext = SC_D.tr("Depth in layer bigger must be smaler than layer thickness");
						}
					}
				}
			}
			return ok;
		}

		/// <summary>
		/// Copy modes pass each field with a name key, ShowData_visible lists only the fields the
		/// current choices make relevant, and every other mode lists all fields including Unit_id.
		/// </summary>
		public override void getObjects(Num_GetObjects NumGetObjects)
		{
			if (NumGetObjects == Num_GetObjects.CopyData_bearb || NumGetObjects == Num_GetObjects.CopyData_neu)
			{
				getObjects(Name, "Name",
					Kind, "Type",
					KindSpreadArea, "KindSpreadArea",
					KindHeatSource, "KindHeatSource",
					KindMoistureSource, "KindMoistureSource",
					KindAirChangeSource, "KindAirChangeSource",
					StartDepth, "StartDepth",
					EndDepth, "EndDepth",
					FractionHeat, "FractionHeat",
					FractionMoisture, "FractionMoisture",
					AirChangeRate, "AirChangeRate",
					FileFileColumn, "FileFileColumn",
					MixWithAirFrom, "MixWithAirFrom",
					SourceTermClipping, "SourceTermClipping",
					AirTightnessClass, "AirTightnessClass",
					EnvelopeInfiltration_q50_UserDef, "EnvelopeInfiltration_q50_UserDef",
					StackHeight, "StackHeight",
					MechVentOverpressure, "MechVentOverpressure");
			}
			else if (NumGetObjects == Num_GetObjects.ShowData_visible)
			{
				if (Kind.Val == 1) getObjects(KindSpreadArea, KindHeatSource);
				else if (Kind.Val == 2) getObjects(KindSpreadArea, KindMoistureSource);
				else if (Kind.Val == 3) getObjects(KindAirChangeSource);
				if (Kind.Val != 3)
				{
					if (KindSpreadArea.Val < 3)
					{
						if (KindSpreadArea.Val == 1) StartDepth.Change_Name("Depth in layer");
						else StartDepth.Change_Name("Start depth in layer");
						getObjects(StartDepth);
						if (KindSpreadArea.Val == 2) getObjects(EndDepth);
					}
				}

				// ok marks a source whose values come from a file column, so the file and column
				// selectors must be shown for it.
				bool ok = false;
				if (Kind.Val == 1)  // heat source
				{
					if (KindHeatSource.Val == 1) getObjects(FractionHeat);
					else ok = true;
				}
				else if (Kind.Val == 2) // moisture source
				{
					if (KindMoistureSource.Val == 1) getObjects(FractionMoisture);
					else if (KindMoistureSource.Val == 3)
					{
						// For any class other than 1, the q50 shown is a fresh field filled from
						// the class list, so the stored user value is not displayed.
						getObjects(AirTightnessClass, getEnvelopeInfiltration_q50(null), StackHeight, MechVentOverpressure);
					}
					else ok = true;
					// Source term clipping is offered for every moisture source type, whether it
					// is constant, file-driven or infiltration-based.
					getObjects(SourceTermClipping);
				}
				else if (Kind.Val == 3) 
				{
					if (KindAirChangeSource.Val == 1) getObjects(AirChangeRate, MixWithAirFrom);
					else ok = true;
				}

				if (ok)
				{
					// The column list must be rebuilt before the column selector is shown, because
					// the dynamic list is shared and may still hold another file's columns.
					CreateDynListFileColumns();
					getObjects(FileFileColumn.IdentNrFile, FileFileColumn.IdentNrFileColumn);
				}
			}
			else getObjects(Name, Kind, KindSpreadArea, KindHeatSource, KindMoistureSource, KindAirChangeSource,
                StartDepth, EndDepth, FractionHeat, FractionMoisture,
                AirChangeRate, FileFileColumn, Unit_id, MixWithAirFrom, SourceTermClipping,
                AirTightnessClass, EnvelopeInfiltration_q50_UserDef, StackHeight, MechVentOverpressure);
		}

		/// <summary>
		/// Fills the shared dynamic list with the columns of the selected file, or with no entries
		/// when the file number matches no file.
		/// </summary>
		public void CreateDynListFileColumns()
		{
			var files = SC_ProgData.d.FilesData.ListFiles;
			d_File file = (d_File)files.getObjectWithNr(FileFileColumn.IdentNrFile.Val);
			if (file == null)
			{
				SC_D.CreateDynamicList(SC_ProgData.indexListGenerallDynamic2, null, false);
			}
			else
			{
				SC_D.CreateDynamicList(SC_ProgData.indexListGenerallDynamic2, file.ListColumn, false);
			}
		}

		/// <summary>
		/// Returns null unless this is a moisture source of type 3. Class 1 returns the
		/// user-defined field itself, and any other class returns the passed field, or a new one,
		/// set to that class's q50.
		/// </summary>
		public object getEnvelopeInfiltration_q50(String_NV EnvelopeInfiltration_q50)
		{
			object val = null;
			if (Kind.Val == 2 && KindMoistureSource.Val == 3)
			{
				if (AirTightnessClass.Val == 1) val = EnvelopeInfiltration_q50_UserDef;
				else
				{
					if (EnvelopeInfiltration_q50 == null)
						EnvelopeInfiltration_q50 = new String_NV("Envelope infiltration q50", (UNITid)121, "", 5, 0, 1e20);
					val = EnvelopeInfiltration_q50;
					EnvelopeInfiltration_q50.setValue_SI((double)AirTightnessClass.getObjectFromListData(2));
				}
			}
			return val;
		}

		/// <summary>
		/// Converts the source's extent into grid indexes. left and right are absolute positions
		/// built from the layer start xLeft. Only cells whose left edge lies in [xLeft, xRight) are
		/// scanned, and each index ends at the last cell whose edge is not beyond its position.
		/// </summary>
		public void setIndexes(bool GridOK, double[] Grid_Xleft, double xLeft, double xRight)
		{
			bool ok = true;
			indexLeft = -1; indexRight = -1;
			if (GridOK)
			{
				double left = (double)xLeft;
				double right = (double)xLeft;

				int KindSpreadArea_Val = KindSpreadArea.Val;
				// Air change sources are treated as spread over the whole layer, whatever their
				// stored spread area.
				if (Kind.Val == 3) KindSpreadArea_Val = 3;

				if (KindSpreadArea_Val < 3)  // distance from xLeft (from x=0 of the layer left position)
				{
					ok = StartDepth.isOK();
					if (ok) 
					{ 
						left += StartDepth.Val; right = left; 
						if (KindSpreadArea_Val == 2)
						{
							ok = EndDepth.isOK();
							if (ok) ok = EndDepth.Val >= StartDepth.Val;
							if (ok) right = (double)xLeft + EndDepth.Val; 
						}
					}
				}
				else right = (double)xRight;

				// A source starting at the origin gets cell 0 even if the loop below never matches
				// a cell.
				if (left < 1e-30) indexLeft = 0;

				if (ok)
				{
					for (int i = 0; i < Grid_Xleft.Length; i++)
					{
						// Example: edges {0, 0.01, 0.02, 0.03}, xLeft 0.01, xRight 0.03 and a
						// depth of 0.005 give left = right = 0.015. Only cell 1 qualifies, so
						// indexLeft is 1 and indexRight becomes 2 after the increment.
						if (Grid_Xleft[i] >= xLeft && Grid_Xleft[i] < xRight)
						{
							if (left >= Grid_Xleft[i]) indexLeft = i;
							if (right >= Grid_Xleft[i]) indexRight = i;
						}
					}

					// Makes indexRight exclusive. When a depth check fails, this is skipped and
					// both indexes keep -1, unless indexLeft was already set to 0.
					indexRight += 1;
				}
			}
		}

		/// <summary>
		/// sumXleft is the position where this layer starts in the construction. The positions and
		/// thickness sent are absolute values built from it.
		/// </summary>
		public void sendDataToDLL(int index_o, int indexSource, double sumXleft, double LayerThickness)
		{
			int sType = Kind.Val - 1;   // index 0,1,2

			int isUserDefined = 0;
			int indexVariabeT = 1;
			int isSimlife1200 = 1;
			double sourceDistance_Start = 0;
			double sourceThickness = 0.001;
			double Fraction = 0;
			double FactorUnits = 1;
			double FactorUnitsMoistAirChange = 1;

			if (sType == 0)  // heat source
			{
				if (KindHeatSource.Val == 2) indexVariabeT = 0;
				Fraction = FractionHeat.Val;
				isSimlife1200 = KindHeatSource.Val;
			}
			else if (sType == 1) // moisture source
			{
				// Type 2 moisture values are scaled by 1/3600, and type 2 air change values by
				// 3600 further down.
				if (KindMoistureSource.Val == 2) { indexVariabeT = 0; FactorUnitsMoistAirChange = 1.0 / 3600; FactorUnits = FactorUnitsMoistAirChange; }
				Fraction = FractionMoisture.Val;
				isSimlife1200 = KindMoistureSource.Val;
				if (KindMoistureSource.Val == 3)
				{
					if (AirTightnessClass.Val == 1) Fraction = EnvelopeInfiltration_q50_UserDef.Val;
					else Fraction = (double)AirTightnessClass.getObjectFromListData(2);
					isUserDefined = 1;
				}
			}
			else if (sType == 2) // air change source
			{
				indexVariabeT = MixWithAirFrom.Val;
				Fraction = AirChangeRate.Val;
				isSimlife1200 = KindAirChangeSource.Val;
				if (KindAirChangeSource.Val == 2) FactorUnits = 3600;
			}

			sourceDistance_Start = StartDepth.Val + sumXleft;
			// Whole-layer and air change sources start at the layer boundary and span the full
			// LayerThickness. A point source keeps the default thickness of 0.001.
			if (KindSpreadArea.Val == 3 || sType == 2)
			{
				sourceDistance_Start = sumXleft;
				sourceThickness = LayerThickness;
			}
			else if (KindSpreadArea.Val == 2) sourceThickness = EndDepth.Val - StartDepth.Val;

			// The solver reads these twelve values by position, so their order must not change.
			// Settings the current source type does not use are still sent with their stored or
			// default values.
			double[] SourceData = { sType, isSimlife1200, sourceDistance_Start, sourceThickness, Fraction,
				this.FileFileColumn.IdentNrFile.Val, this.FileFileColumn.IdentNrFileColumn.Val,
				FactorUnits, indexVariabeT, StackHeight.Val, MechVentOverpressure.Val, isUserDefined };

			SC_WUFIplus.setConstructionSource_dll(SC_WUFIplus.idVar, index_o, indexSource, SourceData);
		}

		/// <summary>
		/// Uses the inherited objects_ list as scratch space: it fills it with the visible fields,
		/// puts the source name first, builds a two-column table whose widths add up to 17 cm, and
		/// clears it again.
		/// </summary>
		public void CreateOutputData_WUFIplus(double widtFirstCol_cm, string sSourceName)
		{
			objects_.Clear();
			this.getObjects(Num_GetObjects.ShowData_visible);
			objects_.Insert(0, sSourceName);

			Output_SmallTable OT_Layer = SC_Output.OP.NewSmallTable("", objects_.ToArray(), new double[] { widtFirstCol_cm, 17.0 - widtFirstCol_cm });
			OT_Layer.dYTop = 0.1;
			objects_.Clear();
		}
	}
}
