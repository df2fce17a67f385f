/*
 * Holds one variant's calculation results and turns them into report output. Scalar results are
 * C_MainResult fields; raw per-calculation data sits in two C_SimpleArrayList members and a
 * zone-result list. getObjects hands the base class a different subset of members depending on
 * whether it is loading or undoing, producing output, checking storage or doing anything else. Two
 * output methods build a heat gain/loss table and an Active House report with diagrams per heated
 * zone and a material table. Small list classes here create zone results and window types and
 * manage window-type identity numbers.
 */
using System;
using System.Collections;
using BranoRia;
using RS_Forms;
using RS_Output;
using System.Drawing;
using System.Windows.Forms;

namespace Building_3D
{
	/// <summary>
	/// Ergebnisse einer Variante
	/// </summary>
	public class d_Variant_Results : C_Basic
	{
		/// <summary>
		/// Owning variant, set in the constructor; the Active House report reads its Building and
		/// Graph, so it must not be null there.
		/// </summary>
		public d_Variant pVar;

		#region Members

		public C_MainResult WUFIplus_DateTimeCalc_ = new C_MainResult(301, "Last calculation", "date/time", "Date & time of last calculation");
		/// <summary>
		/// The comment starts empty; SupplementComments fills it from CalcPeriodDateTime.
		/// </summary>
		public C_MainResult WUFIplus_CalcPeriod = new C_MainResult(302, "Calculation period", UNITid.Stunden, "");
		public C_MainResult WUFIplus_HeatEnergy = new C_MainResult(303, "Heating", UNITid.Energy_MJ, "Calculated sum of heating energy");
		public C_MainResult WUFIplus_CoolingEnergy = new C_MainResult(304, "Cooling", UNITid.Energy_MJ, "Calculated sum of cooling energy");
		public C_MainResult WUFIplus_sumHumidification = new C_MainResult(305, "Humidification", UNITid.Masse, "Calculated sum of humidification");
		public C_MainResult WUFIplus_sumDehumidification = new C_MainResult(306, "Dehumidification", UNITid.Masse, "Calculated sum of dehumidification");
		public C_MainResult WUFIplus_maxTi = new C_MainResult(307, "Min. Ti", UNITid.Temperatur, "Minimal inner temperature");
		public C_MainResult WUFIplus_minTi = new C_MainResult(308, "Max. Ti", UNITid.Temperatur, "Maximal inner temperature");
		public C_MainResult WUFIplus_minRHi = new C_MainResult(309, "Min. RHi", UNITid.RelHumidity, "Minimal inner rel. humidity");
		public C_MainResult WUFIplus_maxRHi = new C_MainResult(310, "Max. RHi", UNITid.RelHumidity, "Maximal inner rel. humidity");

		public C_MainResult MaxCountIterations = new C_MainResult(311, "Max. iterations", "-", "Maximal count of iterations");
		public C_MainResult CalculationTime = new C_MainResult(312, "Calculation time", "d,h,min,sec", "Total calc. time");
		public C_MainResult CountConvergenceErrors = new C_MainResult(313, "Convergence errors", "-", "Count of covergence errors");
		public C_MainResult CountAirBalanceErrors = new C_MainResult(314, "Air balance errors", "-", "Count of air balance errors");
		public C_MainResult DateTimeLastConvError = new C_MainResult(315, "Convergence error", "date/time", "Date & time of last convergence error");

		/// <summary>
		/// Serialized under the key "ResultsScope", not under its own name.
		/// </summary>
		public Int_N VaraintResults = new Int_N(0);
		public String_N CalcPeriodDateTime = new String_N("");

		public Double_N PreliminaryCalcTime_days = new Double_N(0, "Preliminary calculation time", "d");

		/// <summary>
		/// These three containers are reached through getObjects only for CheckStorage and the
		/// default case, never for Load, Undo or ToOutput.
		/// </summary>
		public C_SimpleArrayList ResDouble = new C_SimpleArrayList(kindSimpleArrayList.Double);
		/// <summary>
		/// createOutput_GainLostComponents reads it as rows of at least two doubles: column 0 is
		/// the gain and column 1 is the loss of one component group.
		/// </summary>
		public C_SimpleArrayList ResDoubleGainLostComponents = new C_SimpleArrayList(kindSimpleArrayList.DoubleArray);
		public List_ZoneRes ListZoneRes = new List_ZoneRes();
		#endregion

		#region Constructor
		public d_Variant_Results(d_Variant pVar)
			: base()
		{
			this.pVar = pVar;
		}
		#endregion
		#region ...Object-Interface...
		public override void getObjects(Num_GetObjects NumGetObjects)
		{
			if (NumGetObjects == Num_GetObjects.Load || 
				NumGetObjects == Num_GetObjects.Undo
				)
			{
				// Load and Undo pair each member with its storage key; CalcPeriodDateTime and the
				// three result containers are left out of this keyed set.
				base.getObjects(WUFIplus_DateTimeCalc_, "DateTimeCalc"
					, WUFIplus_CalcPeriod, "CalcPeriod"
					, WUFIplus_HeatEnergy, "HeatEnergy"
					, WUFIplus_CoolingEnergy, "CoolingEnergy"
					, WUFIplus_sumHumidification, "SumHumidification"
					, WUFIplus_sumDehumidification, "SumDehumidification"
					, WUFIplus_maxTi, "minTi"
					, WUFIplus_minTi, "maxTi"
					, WUFIplus_minRHi, "minRHi"
					, WUFIplus_maxRHi, "maxRHi"

					, MaxCountIterations, "MaxCountIterations"
					, CalculationTime, "CalculationTime"
					, CountConvergenceErrors, "CountConvergenceErrors"
					, CountAirBalanceErrors, "CountAirBalanceErrors"
					, DateTimeLastConvError, "DateTimeLastConvError"
					, VaraintResults, "ResultsScope"
					, PreliminaryCalcTime_days, "PreliminaryCalcTime"
					);
			}
			else if (NumGetObjects == Num_GetObjects.ToOutput)
			{
				// If neither the WUFIplus nor the DIN4108_2 scope is active, ToOutput registers no
				// members.
				if (SC_ProgData.Scope_WUFIplus())
				{
					base.getObjects(WUFIplus_DateTimeCalc_
						, WUFIplus_CalcPeriod
						, WUFIplus_HeatEnergy
						, WUFIplus_CoolingEnergy
						, WUFIplus_sumHumidification
						, WUFIplus_sumDehumidification
						, WUFIplus_maxTi
						, WUFIplus_minTi
						, WUFIplus_minRHi
						, WUFIplus_maxRHi
						, MaxCountIterations
						, CalculationTime
						, CountConvergenceErrors
						, CountAirBalanceErrors
						, DateTimeLastConvError
						);
				}
				else if (SC_ProgData.Scope_DIN4108_2())
				{
					// The DIN4108_2 output drops the energy, humidification, humidity and
					// air-balance results and keeps times, temperatures and convergence data.
					base.getObjects(WUFIplus_DateTimeCalc_
						, WUFIplus_CalcPeriod
						, WUFIplus_maxTi
						, WUFIplus_minTi
						, MaxCountIterations
						, CalculationTime
						, CountConvergenceErrors
						, DateTimeLastConvError
						);
				}
			}
			else if (NumGetObjects == Num_GetObjects.CheckStorage)
			{
				// A storage check only passes the bulk result containers.
				base.getObjects(ResDouble, ListZoneRes, ResDoubleGainLostComponents);
			}
			else base.getObjects(WUFIplus_DateTimeCalc_
									, WUFIplus_CalcPeriod
									, WUFIplus_HeatEnergy
									, WUFIplus_CoolingEnergy
									, WUFIplus_sumHumidification
									, WUFIplus_sumDehumidification
									, WUFIplus_maxTi
									, WUFIplus_minTi
									, WUFIplus_minRHi
									, WUFIplus_maxRHi

									, VaraintResults
									, CalcPeriodDateTime

									, MaxCountIterations
									, CalculationTime
									, CountConvergenceErrors
									, CountAirBalanceErrors
									, DateTimeLastConvError
									, PreliminaryCalcTime_days

									, ResDouble
									, ListZoneRes
								 , ResDoubleGainLostComponents
					);
		}
		public override string ToString()
		{
			return SC_D.tr("Report");
		}

		public void SupplementComments()
		{
			// Copies the stored period text into the displayed comment, so call it after
			// CalcPeriodDateTime has been loaded or set.
			WUFIplus_CalcPeriod.sComment = CalcPeriodDateTime.s;
		}
		#endregion ...Object-Interface...

		public void createOutput_GainLostComponents(C_OutputPredefined OutputPredefined)
		{
			// Index j of this array labels row j of ResDoubleGainLostComponents; its 14 entries
			// match the loop bound of 14 below.
			string[] ComponentString = new string[] { "Outer walls", "Roof", "Flat roof", "Floor over outer air", "Walls to unconditioned space", "Floor to unconditioned space", "Ceiling to unconditioned space", "Wall to ground", "Floor on ground", "Wall to conditioned zone", "Ceiling to conditioned zone", "Inner wall", "Inner ceiling", "Windows" };

			// Widths of the four columns Nr., Component group, Gain and Loss, which add up to 17.
			double[] Width =
			{
				0.55
			   ,6.45
			   ,5
			   ,5
			};

			int Count = ResDoubleGainLostComponents.CountVal();
			// First pass counts the rows that will be printed, so that an all-zero result creates
			// no empty table.
			int n1 = 0;
			if (Count > 0)
			{
				// Diagramzeilen bestimmen
				for (int j = 0 ; j < 14 ; j++)
				{
					// Rows past Count are skipped, and rows beyond index 13 are never read.
					if (j < Count)
					{
						// A row counts when its gain or its loss is positive. With Count 3 and
						// rows (5,0), (0,0) and (0,2), n1 becomes 2.
						if (ResDoubleGainLostComponents.dVal(j, 0) > 0 ||
							ResDoubleGainLostComponents.dVal(j, 1) > 0)
							n1++;
					}
				}
				if (n1 > 0)
				{
					Output_Table OTable = OutputPredefined.NewTable_manuell(SC_D.tr("Heat gain/loss through components") + " " + SC_D.sUnit(UNITid.Energy_MJ, true),
						SC_D.tr("continue"),
						0.65,
						0.6,
						SC_D.tr(new string[] { "Nr.", "Component group", "Gain", "Loss" }),
						Width,
						OutputPredefined.drawer,
						new int[] {0, 1, 2, 3}
						);
					// Running row number. In the example above, "Outer walls" is printed as row 1
					// and "Flat roof" as row 2, and the all-zero "Roof" row is left out.
					int n2 = 0;
					OTable.dYTop = 0.6;

					for (int j = 0 ; j < 14 ; j++)
					{
						if (j < Count)
						{
							if (ResDoubleGainLostComponents.dVal(j, 0) > 0 ||
								ResDoubleGainLostComponents.dVal(j, 1) > 0)
							{
								n2++;
								// Values are formatted "#0", and the gain and loss cells are drawn
								// green and blue.
								OTable.createRow(new object[] { SC_D.tr(ComponentString[j]),
									ResDoubleGainLostComponents.dVal(j, 0),
									ResDoubleGainLostComponents.dVal(j, 1) },
									Width,
									0.6,
									0,
									true,
									n2,
									"#0",
									new bool[] { false, true, false },
									new Brush[] { Brushes.Green, Brushes.Green, Brushes.Blue },
									new int[3],
									OutputPredefined.drawer,
									new int[] { 0, 1 });
							}
						}
					}
				}
			}
		}

		public void createOutput_ReportActiveHouse(C_OutputPredefined OutputPredefined)
		{
			double Y = 0;

			// User1 is the large italic font for the report heading and User2 the small italic
			// font for the version line used in new_Report below.
			OutputPredefined.drawer.make_UserFont(RS_Output.enumFont.User1, 1.3, true, FontStyle.Italic);
			OutputPredefined.drawer.make_UserFont(RS_Output.enumFont.User2, 0.65, true, FontStyle.Italic);

			// Both logos are loaded by resource name and cast to Image before being placed in the
			// header.
			System.Drawing.Image Logo_AH = (System.Drawing.Image)Properties.Resources.ResourceManager.GetObject("AHLogo");
			System.Drawing.Image Logo_AH_Radar = (System.Drawing.Image)Properties.Resources.ResourceManager.GetObject("AHRadar");

			float yParam = 9;

			SCReport.new_Report(enumG._ReportHeaderRows, 0f,
				enumG._ReportMarginLeft, "",
				enumG._ReportTop, yParam,
				enumG._ReportPageWidth, enumG._ReportPageHeight,
				enumOP._HasBorder, enumG._ReportBorderLeft, Color.Blue,
				enumFont.User1, "WUFI®Passive",
				enumG._ReportLeft, 1.4f,
				enumG._ReportTop, yParam,
				enumOP._ReportRightAligned,
				enumFont.User1, "Report Active House",
				enumG._ReportLeft, 2.5f,
				enumG._ReportWidth, 15f,
				enumG._ReportHeight, 4f,
				Logo_AH,
				enumG._ReportLeft, 4.5f,
				enumG._ReportWidth, 12.5f,
				enumG._ReportHeight, 12.5f,
				enumG._ReportTop, yParam,
				Logo_AH_Radar,
				enumG._ReportLeft, 13f,
				enumFont.User2,
				enumOP._HasBorder,
				enumG._ReportTop, yParam,
				SC_D.tr("Version") + " 24/08,201"
			);

			// Sets a program-wide flag that stays set after this method returns.
			SC_ProgData.coToStringWithName = true;
			Y = 0;

			string[] st_Header = new string[] { "Hygrothermal comfort", "Air quality", "Materials" };

			string[] Params_diagramm_1 = new string[] { "Maximum operative temperature (summer)", "Minimum operative temperature (winter)" };
			string[] Params_diagramm_2 = new string[] { "Standard fresh air supply, overall", "Standard fresh air supply, summer", "Standard fresh air supply, winter" };

			int countRoom;
			string strTitle;

			// Pass 0 builds the hygrothermal comfort section and pass 1 the air quality section;
			// the materials section follows after the loop.
			for (int diag = 0; diag < 2; diag++)
			{
				d_Diagram Component1;

				SC_Output.OP.NewGroup(0, 1, false);
				Y = 0;

				strTitle = SC_D.tr(st_Header[diag]);
				SC_Output.CreateOutput_subtitle_1(false, (diag + 1) + "  " + strTitle, 17, 0, ref Y);
				Y += 0.25;

				countRoom = 0;
				// Only heated zones get output. Each zone after the first starts a new group, so
				// every zone's diagram and table are grouped together.
				foreach (d_Zone pRoom in pVar.Building.ListZones)
				{
					if (pRoom.isHeatedZone())
					{
						if (countRoom > 0)
							SC_Output.OP.NewGroup(0, 0, false);

						countRoom++;

						SC_Output.CreateOutput_subtitle_2(false, pRoom.ToString() + ", " + strTitle, 17, 0, ref Y);
						Y += 0.7;

						// The zone builds the diagram for the current pass; a null result skips
						// the diagram but still prints the value table.
						Component1 = pRoom.makeDiagram(diag);

						if (Component1 != null)
						{
							pVar.Graph.SetGraphAfterGenerated_(Component1, "");
							Component1.Top.setValue_SI(Y);

							// Air-quality diagrams are shifted 1.5 to the right.
							if (diag > 0)
								Component1.Left.setValue_SI(1.5);

							Output_Diagram Diag2 = Component1.CreateOutput(OutputPredefined);
							if (Diag2 != null)
							{
								Diag2.Y = Y;
								// Y moves past the diagram plus a gap of 2 only when output was
								// created, and the side table below is placed at that Y.
								Y += Component1.Height.Val + 2;
							}
						}

						if (diag == 0)
						{
							// Comfort values are taken from indices 3 and 4 of the zone's
							// ResDouble_Other.
							SCReport.new_Report(enumG._TopDist, (float)Y,
								enumG._ReportWidth_RightDist, 8.5f, 0.05f,
								enumOP._ReportRightAligned, UNITid.None,
								enumG._ReportHeight, 0.5f,
								enumG._ReportFonts, enumFont.Normal, enumFont.Headline,
								enumG._ReportHeaderRows,
								enumG._ReportRow, Params_diagramm_1[0], pRoom.ResDouble_Other.dVal(3),
								enumG._ReportRow, Params_diagramm_1[1], pRoom.ResDouble_Other.dVal(4)
							);
						}
						else if (diag == 1)
						{
							// Fresh-air values are taken from indices 5, 6 and 7 of
							// ResDouble_Other.
							SCReport.new_Report(enumG._TopDist, (float)Y,
								enumG._ReportWidth_RightDist, 7.3f, 0.05f,
								enumOP._ReportRightAligned, UNITid.None,
								enumG._ReportHeight, 0.5f,
								enumG._ReportFonts, enumFont.Normal, enumFont.Headline,
								enumG._ReportHeaderRows,
								enumG._ReportRow, Params_diagramm_2[0], pRoom.ResDouble_Other.dVal(5),
								enumG._ReportRow, Params_diagramm_2[1], pRoom.ResDouble_Other.dVal(6),
								enumG._ReportRow, Params_diagramm_2[2], pRoom.ResDouble_Other.dVal(7)
							);
						}
						// Ends the zone group 3.5 below the table's top to leave room for its
						// rows, then resets Y for the next group.
						SC_Output.OP.EndGroup(Y + 3.5, 0, 0, 0, false);
						Y = 0;
					}
				}
			}

			ArrayList ComponentArray = new ArrayList();
			// Gathers the materials of opaque components that have a construction into
			// ComponentArray through Retrieve_Mat.
			foreach (d_Component pComp in pVar.Building.ListComponent)
			{
				if (pComp.is_Opaque())
				{
					if (pComp.Construction != null)
						pComp.Construction.Retrieve_Mat(ComponentArray, pComp);
				}
			}
			double Sum1 = 0, Sum2 = 0;
			foreach (d_Material pMaterial in ComponentArray)
			{
				Sum1 += pMaterial.sumVolume_m3;
				Sum2 += pMaterial.sumWeight_kg;
			}

			// Both totals must exceed 0.001 before any percentages are computed, which avoids
			// division by zero; otherwise the materials section is left out.
			if (Sum1 > 0.001 && Sum2 > 0.001)
			{
				foreach (d_Material pMaterial in ComponentArray)
				{
					// Each material's share of the total. For volumes of 2 and 6 m3, Sum1 is 8 and
					// the shares are 25 % and 75 %.
					pMaterial.Volume_Percent = pMaterial.sumVolume_m3 * 100.0 / Sum1;
					pMaterial.Weight_Percent = pMaterial.sumWeight_kg * 100.0 / Sum2;
				}

				Y = 0;
				strTitle = SC_D.tr(st_Header[2]);
				SC_Output.CreateOutput_subtitle_1(false, 3 + "  " + strTitle, 17, 0, ref Y);
				Y += 0.45;

				// The six-column table lists ComponentArray through ToTable, with mass and volume
				// each shown as an absolute value and as a percentage.
				Output_Table OTable1 = OutputPredefined.NewTable(SC_D.tr("Materials"),
					SC_D.tr("continue"),
					1.1,
					0.5,
					new string[] { SC_D.tr("Nr."), SC_D.tr("Name"), SC_D.tr("Mass") + "~" + SC_D.sUnit(UNITid.Masse, true), SC_D.tr("Mass") + "~[%]", SC_D.tr("Volume") + "~" + SC_D.sUnit(UNITid.Volum, true), SC_D.tr("Volume") + "~[%]" },

					new double[] { 0.6, 8.4, 2, 2 ,2 ,2},
					new int[] { 0, 1, 2 ,3, 4, 5},
					ComponentArray,
					Num_GetObjects.ToTable,
					1,
					new int[1]
					);

				OTable1.Y = Y;
			}
		}
	}

	#region Var_Variants_Results
	/// <summary>
	/// Ergebnis einer Zone
	/// </summary>
	public class d_ZoneRes : C_Basic
	{
		#region Members
		/// <summary>
		/// A zone result holds only these two integers, which are passed to getObjects in every
		/// mode.
		/// </summary>
		public Int_N TreeNodeIndex = new Int_N(0);
		public Int_N KindZone = new Int_N(0);
		#endregion
		#region Constructor
		public d_ZoneRes()
			: base()
		{
		}
		#endregion
		#region ...Object-Interface...
		public override void getObjects(Num_GetObjects NumGetObjects)
		{
			base.getObjects(TreeNodeIndex, KindZone);
		}
        #endregion ...Object-Interface...
	}

	#endregion

	#region Manager
	/// <summary>
	/// Liste von ZoneRes
	/// </summary>
	public class List_ZoneRes : C_BasicArrayList
	{
		/// <summary>
		/// Factory that the base list uses to create empty zone-result entries.
		/// </summary>
		public override object createObject()
		{
			return new d_ZoneRes();
		}
	}
	#endregion

	#region Klasse C_WindowsType
	#region Kontrolliertes Array WindowTypes
	/// <summary>
	/// Liste von WindowTypes
	/// </summary>
	public class List_WindowType : C_BasicArrayList
	{
		#region ...Array-Interface...
		public override object createObject()
		{
			// Factory for new entries of the window-type list.
			return new d_WindowType();
		}
		public override int getIdentNrOfObject(object o)
		{
			// The base list reads and writes identity numbers through these two overrides, so
			// every entry must be a d_WindowType.
			return (((d_WindowType)o).IdentNr.Val);
		}
		public override void setIdentNrToObject(int IdentNr, object o)
		{
			((d_WindowType)o).IdentNr.Val = IdentNr;
		}
		/// <summary>
		/// WindowType mit IdentNr lokalisieren
		/// </summary>
		/// <param name="NrIdent">WindowType mit der IdentNr suchen</param>
		/// <returns>null, wenn nicht vorhanden</returns>
		public d_WindowType getWindowType(int NrIdent)
		{
			// A linear scan with no early exit, so if several window types share NrIdent the last
			// one wins; it returns null when none matches.
			d_WindowType retWindowType = null;
			foreach (d_WindowType pWindowType in this)
				if (pWindowType.IdentNr.Val == NrIdent)
					retWindowType = pWindowType;

			return (retWindowType);
		}
		#endregion ...Array-Interface...
	}
	#endregion
	#endregion
}
