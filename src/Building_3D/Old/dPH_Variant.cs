/*
 * Holds the passive-house verification settings of one variant: the calculation method, the list
 * of building parts, and primary-energy and CO2 factors for 16 energy sources. The constructor
 * preselects a built-in factor set from the program language, adds one building part and labels
 * the user-defined factor fields with names prepared by the static constructor.
 * CheckDataCalcThread_PH runs CheckData_PH first and lets each part send its data only while
 * SC_ProgData.OKcalc holds. SendData_PH copies the chosen factor row into a passive calculation
 * case in fixed source order, and CreateOutput writes project, climate, building, HVAC and result
 * topics in that sequence.
 */
#region

using System;
using BranoRia;
using RS_Output;
using passive;

using P = passive;

#endregion

namespace Building_3D
{
	#region dPH_Variant

	public class dPH_Variant : C_Basic
	{
		/// <summary>
		/// Defaults to 4; its allowed values come from the list at
		/// SC_ProgData.indexListPH_CalcMethod.
		/// </summary>
		public Int_NV VerificationMethod_pH = new Int_NV ("Version", 4, SC_ProgData.indexListPH_CalcMethod);

		public ListPH_BuildingType ListPHBuildingType;

		/// <summary>
		/// Values 1 to 3 pick a row of the static tables in SendData_PH; any higher value makes it
		/// use the user-defined arrays instead.
		/// </summary>
		public Int_NV SelectionPECO2Factor;
		/// <summary>
		/// One entry per energy source, in the same column order as PEname, the static tables and
		/// the assignments in SendData_PH.
		/// </summary>
		public String_NV[] PEfactorUserDef = new String_NV[16];
		public String_NV[] CO2factorUserDef = new String_NV[16];
		public static double[,] PEfactors;
		public static double[,] CO2factors;
		/// <summary>
		/// Filled by the static constructor, so it is ready before any instance constructor builds
		/// labels from it.
		/// </summary>
		public static string[] PEname;

		public dPH_Variant (d_Variant pVar) {
			int language;

			this.pVar = pVar;

			// Language_ID 1 gives selection 2, Language_ID 9 gives 3, and every other language
			// gives 1; for example, language 9 later reads table row 2.
			language = 1;
			if (SC_ProgData.Options.Language_ID.Val == 1) language = 2;
			else if (SC_ProgData.Options.Language_ID.Val == 9) language = 3;

			SelectionPECO2Factor = new Int_NV ("Selection", language, SC_ProgData.indexListPH_PE_CO2);

			ListPHBuildingType = new ListPH_BuildingType (pVar);
			// Adding one part here means getPH_BuildingType(0) is valid on a new variant.
			ListPHBuildingType.SetMinUniqeIdentNr (1);
			ListPHBuildingType.Add ();

			String PEtext, CO2text;
			PEtext = SC_D.tr ("Primary energy factor");
			CO2text = SC_D.tr ("CO2 emission factor");
			for (int i = 0; i < 16; i++) {
				// The PE range is 0 to 1000, but the CO2 range starts at -1000 because a CO2
				// factor can be negative, as the -0.07 in the static table shows.
				PEfactorUserDef [i] = new String_NV (PEtext + ", " + PEname [i], Common.UnitID_Portion, "", 7, 0, 1000);
				CO2factorUserDef [i] = new String_NV (CO2text + ", " + PEname [i], Common.UnitID_Factor, "", 7, -1000, 1000);

				PEfactorUserDef [i].HintNr = 165;
				CO2factorUserDef [i].HintNr = 166;
			}

			setHintNr ();
		}

		// pointer to parent d_Variant
		public d_Variant pVar;//parent

		public override void getObjects (Num_GetObjects NumGetObjects) {
			// When saving, only the method and the part list are passed, under element names;
			// other modes also pass the factor selection and both user-defined arrays.
			if (NumGetObjects == Num_GetObjects.Save) getObjects (VerificationMethod_pH, "Version", ListPHBuildingType, "PH_Buildings", "PH_Building");
			else getObjects (VerificationMethod_pH, ListPHBuildingType,
			                 SelectionPECO2Factor, PEfactorUserDef, CO2factorUserDef);
		}

		public dBuildingPart_PH getPH_BuildingType (int index) {
			// The cast assumes every list entry is a dBuildingPart_PH; an index outside the list
			// fails here.
			return (dBuildingPart_PH) ListPHBuildingType [index];
		}

		public void CheckDataCalc_PH () {
			// Runs the check and the calculation on the caller's thread.
			CheckDataCalcThread_PH ();
		}

		public void SendData_PH (P.c_passive phpp_case) {
			double[] PEfactor = new double[16], CO2factor = new double[16];

			// Selection 1 maps to row 0 and selection 3 to row 2; selection 4 or higher gives
			// index 3 or more and uses the user-defined values.
			int index = SelectionPECO2Factor.Val - 1;
			for (int i = 0; i < 16; i++) {
				if (index < 3) {
					PEfactor [i] = PEfactors [index, i];
					CO2factor [i] = CO2factors [index, i];
				} else {
					PEfactor [i] = PEfactorUserDef [i].Val;
					CO2factor [i] = CO2factorUserDef [i].Val;
				}
			}


			// Always 4, whatever VerificationMethod_pH holds.
			phpp_case.Choice_Version = 4;
			int j = 0;

			// The energy source is read, filled and assigned back at the end, which gives the same
			// result whether c_EnergySource is a value type or a reference type.
			P.c_passive.c_EnergySource		Source_PrimaryEnergyFactor_kWh_kWh = phpp_case.PrimaryEnergyFactor_kWh_kWh;

			// j walks 0 to 15 in the same order as PEname, so column 0 is Oil and column 15 is the
			// last CHP entry.
			Source_PrimaryEnergyFactor_kWh_kWh.Oil						= PEfactor [j];
			j++;
			Source_PrimaryEnergyFactor_kWh_kWh.NaturalGas				= PEfactor [j];
			j++;
			Source_PrimaryEnergyFactor_kWh_kWh.LPG						= PEfactor [j];
			j++;
			Source_PrimaryEnergyFactor_kWh_kWh.HardCoal					= PEfactor [j];
			j++;
			Source_PrimaryEnergyFactor_kWh_kWh.Wood						= PEfactor [j];
			j++;
			Source_PrimaryEnergyFactor_kWh_kWh.Electric_Mix				= PEfactor [j];
			j++;
			Source_PrimaryEnergyFactor_kWh_kWh.Electric_Photovoltaics	= PEfactor [j];
			j++;
			Source_PrimaryEnergyFactor_kWh_kWh.a9_DistrictHeatHardCoalCGS70PHC	= PEfactor [j];
			j++;
			Source_PrimaryEnergyFactor_kWh_kWh.a10_DistrictHeatHardCoalCGS30PHC	= PEfactor [j];
			j++;
			Source_PrimaryEnergyFactor_kWh_kWh.a11_DistrictHeatHardCoalHS0PHC	= PEfactor [j];
			j++;
			Source_PrimaryEnergyFactor_kWh_kWh.a12_GasCGSGasCGS70PHC	= PEfactor [j];
			j++;
			Source_PrimaryEnergyFactor_kWh_kWh.a13_GasCGSGasCGS30PHC	= PEfactor [j];
			j++;
			Source_PrimaryEnergyFactor_kWh_kWh.a14_GasCGSGasHS0PHC	= PEfactor [j];
			j++;
			Source_PrimaryEnergyFactor_kWh_kWh.a15_HeatingOilElCGSOilCGS70PHC	= PEfactor [j];
			j++;
			Source_PrimaryEnergyFactor_kWh_kWh.a16_HeatingOilElCGSOilCGS30PHC	= PEfactor [j];
			j++;
			Source_PrimaryEnergyFactor_kWh_kWh.a17_HeatingOilElCGSOilHS0PHC	= PEfactor [j];
			j++;

			phpp_case.PrimaryEnergyFactor_kWh_kWh = Source_PrimaryEnergyFactor_kWh_kWh;


			// Restarted so the CO2 factors use the same column order as the PE factors.
			j = 0;

			P.c_passive.c_EnergySource Source_CO2EmissionsFactor_gkWh_kWh = phpp_case.CO2EmissionsFactor_g_kWh;

			Source_CO2EmissionsFactor_gkWh_kWh.Oil						= CO2factor [j];
			j++;
			Source_CO2EmissionsFactor_gkWh_kWh.NaturalGas				= CO2factor [j];
			j++;
			Source_CO2EmissionsFactor_gkWh_kWh.LPG						= CO2factor [j];
			j++;
			Source_CO2EmissionsFactor_gkWh_kWh.HardCoal				= CO2factor [j];
			j++;
			Source_CO2EmissionsFactor_gkWh_kWh.Wood					= CO2factor [j];
			j++;
			Source_CO2EmissionsFactor_gkWh_kWh.Electric_Mix			= CO2factor [j];
			j++;
			Source_CO2EmissionsFactor_gkWh_kWh.Electric_Photovoltaics	= CO2factor [j];
			j++;
			Source_CO2EmissionsFactor_gkWh_kWh.a9_DistrictHeatHardCoalCGS70PHC	= CO2factor [j];
			j++;
			Source_CO2EmissionsFactor_gkWh_kWh.a10_DistrictHeatHardCoalCGS30PHC	= CO2factor [j];
			j++;
			Source_CO2EmissionsFactor_gkWh_kWh.a11_DistrictHeatHardCoalHS0PHC	= CO2factor [j];
			j++;
			Source_CO2EmissionsFactor_gkWh_kWh.a12_GasCGSGasCGS70PHC	= CO2factor [j];
			j++;
			Source_CO2EmissionsFactor_gkWh_kWh.a13_GasCGSGasCGS30PHC	= CO2factor [j];
			j++;
			Source_CO2EmissionsFactor_gkWh_kWh.a14_GasCGSGasHS0PHC		 = CO2factor [j];
			j++;
			Source_CO2EmissionsFactor_gkWh_kWh.a15_HeatingOilElCGSOilCGS70PHC	= CO2factor [j];
			j++;
			Source_CO2EmissionsFactor_gkWh_kWh.a16_HeatingOilElCGSOilCGS30PHC	= CO2factor [j];
			j++;
			Source_CO2EmissionsFactor_gkWh_kWh.a17_HeatingOilElCGSOilHS0PHC	= CO2factor [j];
			j++;

			phpp_case.CO2EmissionsFactor_g_kWh = Source_CO2EmissionsFactor_gkWh_kWh;
		}

		public void CheckDataCalcThread_PH () {
			CheckData_PH (); // Check Data

			if (SC_ProgData.OKcalc) {
				// Reached only when the check left OKcalc set; otherwise AfterCheckData handles
				// the failed check.
				foreach (dBuildingPart_PH b in ListPHBuildingType) b.SendDataCalc_PH ();
				SC_ProgData.FormMainWindow.CalculationEnded_PH ();

			} else SC_ProgData.AfterCheckData ();
		}

		/// <summary>
		/// Works in two passes over all systems except oExcluded. Pass 1 counts the devices that
		/// use usage inr. Pass 2 adds the coverage of those devices, skipping kinds 6 and 8. If
		/// exactly one device uses it and nothing is excluded, that device's coverage is first
		/// forced to 1.0. For example, devices with 0.6 and 0.4 give a count of 2 and a sum of 1.0.
		/// The result is a fraction, which CheckData_PH compares with 1.
		/// </summary>
		public double sumCoverage_Percent (int inr, d_HVACsys oExcluded, out int CountUsage) {
			double coverage = 0;
			bool used;
			CountUsage = 0;

			for (int i = 1; i < 3; i++) {

				foreach (d_HVACsys s in pVar.HVAC.ListHVACsys) {
					if (s != oExcluded) {
						foreach (d_HVACdevice d in s.ListHVACdevice) {
							used = d.isUsed (inr);
							if (i == 1) {
								if (used) CountUsage++;
							} else {
								if (d.kind.Val != 6 && d.kind.Val != 8) {
									if (used) {
										// The count includes kinds 6 and 8, so a lone kind-6 or
										// kind-8 user still blocks this override for the other
										// devices.
										if (CountUsage == 1 && oExcluded == null) d.Usage [inr].Coverage_.setValue_SI (1.0);
										if (d.Usage [inr].Coverage_.isOK ()) coverage += d.Usage [inr].Coverage_.Val;
									}
								}
							}
						}
					}
				}
			}

			return coverage;
		}

		public void CheckData_PH () {
			int countVent = 0;
			// Slot kind-1 counts each device kind except 2, 6, 7 and 8. Kind 5 goes to slot 7 plus
			// its heat-pump type instead, so type 1 lands in slot 8 and type 2 in slot 9.
			int[] arrayHVAC = new int[10];
			int[] countUsage = new int[6];
			SC_D.Fill_Array (arrayHVAC, 0);


			// Automatic building data is computed before any check reads it.
			pVar.Building.CalcAutomaticData ();
			pVar.Climate.PH_Climate.CheckData_PH ();

			// The user-defined factors are validated only when selection 6 is chosen.
			if (SelectionPECO2Factor.Val == 6) {
				SC_ProgData.CheckObject_Calc (PEfactorUserDef, pVar.Climate, 2);
				SC_ProgData.CheckObject_Calc (CO2factorUserDef, pVar.Climate, 2);
			}

			foreach (dBuildingPart_PH bt in ListPHBuildingType) bt.CheckData_PH ();

			foreach (d_HVACsys s in pVar.HVAC.ListHVACsys) {
				s.CountH_DHW_C_V_D_H (countUsage);
				// Slot 3 of the per-system usage count is summed over all systems as ventilation.
				countVent += countUsage [3];

				foreach (d_HVACdevice d in s.ListHVACdevice) {
					if (d.kind.Val == 5) {
						int heatPumpType = d.PH_device.HeatPumpType ();
						if (heatPumpType == 3) continue;
						arrayHVAC[(d.kind.Val - 1) + heatPumpType + 3]++;
					} else {
						if (d.kind.Val != 6 && d.kind.Val != 8
						                     && d.kind.Val != 7 && d.kind.Val != 2)
							arrayHVAC[d.kind.Val - 1]++;
					}
				}
			}

			if (SC_ProgData.OKcalc) {
				// More than one type of device included
				String Name;
				// Starts at slot 1, so counts in slot 0 produce no message here.
				for (int i = 1; i < arrayHVAC.Length; i++) {
					if (arrayHVAC[i] > 1) {
						Name = "";
						// Slots below 8 take the equipment-list name numbered slot+1, while slots
						// 8 and 9 use entry 5 with a suffix.
						if (i < 8) Name = SC_D.getListDatafromNr_Name (SC_ProgData.indexListPH_TypeEquipment, (i + 1));
						else {
							Name = SC_D.getListDatafromNr_Name (SC_ProgData.indexListPH_TypeEquipment, 5);
							if (i == 8) Name = Name + " " + SC_D.tr ("compact");
							else if (i == 9) Name = Name + " " + SC_D.tr ("combined");
						}
						SC_ProgData.addErrorText (SC_D.tr ("More than one type of device included") + ", " + Name, pVar.HVAC, 0);
					}
				}

				if (countVent == 0) SC_ProgData.addErrorText (SC_D.tr ("No mech. ventilation capacity defined"), pVar.HVAC, 0);

				if (SC_ProgData.OKcalc) {
					// The array is reused for the per-usage device counts of usages 0 to 3, which
					// every system check then receives.
					SC_D.Fill_Array (countUsage, 0);

					double sum;
					for (int i = 0; i < 4; i++) {
						if (SC_ProgData.OKcalc) {

							sum = sumCoverage_Percent (i, null, out countUsage [i]);

							if (countUsage [i] > 0) {
								// The tolerance is 0.0001, so a sum of 0.99995 passes and 0.9999
								// is reported.
								if (Math.Abs (sum - 1) >= 0.0001) {
									Name = SC_D.tr ("Sum of coverage is") + " " + sum.ToString ("#0.####") + " (" + SC_D.tr ("not equal 1") + "), " + d_HVACdevice.ShortNameUsed (i);
									// With a single system, the error is attached to that system
									// rather than to the HVAC node.
									if (pVar.HVAC.ListHVACsys.Count == 1) SC_ProgData.addErrorText (Name, pVar.HVAC.ListHVACsys[0], 0, 0);
									else SC_ProgData.addErrorText (Name, pVar.HVAC, 0, 0);
								}
							}
						}
					}

					foreach (d_HVACsys s in pVar.HVAC.ListHVACsys) {
						s.PH_HVACsys.CheckData_PH (countUsage);
					}
				}
			}
		}

		public void CreateOutput_HVAC (C_OutputPredefined OutputPredefined, C_BasicArrayList listRooms) {
			foreach (d_HVACsys s in pVar.HVAC.ListHVACsys) {
				s.PH_HVACsys.CreateOutput (OutputPredefined, listRooms, pVar.HVAC);
			}
		}

		public void CreateOutput (C_OutputPredefined OutputPredefined) {
			// Reset before the parts write their verification output.
			SC_ProgData.NrOutputVerification = -1;

			foreach (dBuildingPart_PH b in ListPHBuildingType) {
				b.Results.CreateOutput_Verfification (this);
			}

			// Load list
			SC_ProgData.setList_ComponentAttachement (pVar.Building);

			// Each construction's list is emptied before the topics below are written.
			foreach (d_Construction c in SC_ProgData.d.ListConstruction) c.list_suRsiRse.Clear ();

			///////////////// 1. Project //////////////////
			OutputPredefined.NewOutputTopic (SC_D.tr ("Project data"), true);

			SC_ProgData.d.dProjectData.CreateOutput (OutputPredefined);


			///////////////// Climate //////////////////
			OutputPredefined.NewOutputTopic (SC_D.tr ("Climate"), true);
			pVar.Climate.PH_Climate.CreateOutput (OutputPredefined);

			// Output Building data
			foreach (dBuildingPart_PH b in ListPHBuildingType) {
				b.CreateOutput_Input (OutputPredefined);
			}

			///////////////// HVAC //////////////////
			OutputPredefined.NewOutputTopic (SC_D.tr ("HVAC"), true);

			CreateOutput_HVAC (OutputPredefined, getListRooms ());


			foreach (dBuildingPart_PH b in ListPHBuildingType) {
				b.Results.CreateOutput_Results (OutputPredefined);
			}
			// The user-defined topic, with id -99, always comes last.
			OutputPredefined.NewOutputTopic (-99, SC_D.tr ("User defined"));
		}

		/// <summary>
		/// Labels are built from 1-based counters, and the room counter restarts for each zone. For
		/// example, the second room of zone 1 named Kitchen becomes "Z.1, R.2, &lt;type&gt;:
		/// Kitchen" with translated prefixes.
		/// </summary>
		public C_BasicArrayList getListRooms () {
			C_BasicArrayList list = new C_BasicArrayList ();

			int i = 0;
			int j;
			foreach (d_Zone z in pVar.Building.ListZones) {
				i++;
				j = 0;
				foreach (dPH_Room r in z.PH_Zone.ListRoom) {
					j++;
					ConnectedObject obj = new ConnectedObject ();
					obj.dr = r;
					obj.name = SC_D.tr ("Z.") + i.ToString () + ", ";
					obj.name += SC_D.tr ("R.") + j.ToString () + ", " + obj.dr.Type.ToString ();
					if (r.Name.s != "") obj.name += ": " + r.Name.s;
					list.Add (obj);
				}
			}
			return list;
		}

		public passive.c_passive get_phpp_case (int index) {
			dBuildingPart_PH ph_BuildingType = getPH_BuildingType (index);

			// The case is created the first time it is needed and is then reused on later calls.
			if (ph_BuildingType.phpp_case == null) ph_BuildingType.phpp_case = new passive.c_passive ();

			return ph_BuildingType.phpp_case;
		}

		static dPH_Variant () {
			// Rows 0 to 2 match selections 1 to 3. They differ only in column 5, with PE values
			// 2.7, 2.6 and 2.97 and CO2 values 0.68, 0.68 and 0.75.
			PEfactors = new double[,]{{1.1,1.1,1.1,1.1,0.2,2.7,0.7,0.8,1.1,1.5,0.7,1.1,1.5,0.8,1.1,1.5},
									  {1.1,1.1,1.1,1.1,0.2,2.6,0.7,0.8,1.1,1.5,0.7,1.1,1.5,0.8,1.1,1.5},
									  {1.1,1.1,1.1,1.1,0.2,2.97,0.7,0.8,1.1,1.5,0.7,1.1,1.5,0.8,1.1,1.5}};
			CO2factors = new double[,]{{0.31,0.25,0.27,0.44,0.05,0.68,0.25,0.24,0.32,0.41,-0.07,0.13,0.32,0.1,0.25,0.41},
									   {0.31,0.25,0.27,0.44,0.05,0.68,0.25,0.24,0.32,0.41,-0.07,0.13,0.32,0.1,0.25,0.41},
									   {0.31,0.25,0.27,0.44,0.05,0.75,0.25,0.24,0.32,0.41,-0.07,0.13,0.32,0.1,0.25,0.41}};

			String[] str = new string[] {"Oil","Natural Gas","LPG","Hard Coal","Wood","Electricity Mix",
				"Electricity from photovoltaics",
				"Hard Coal CGS 70% CHP",
				"Hard Coal CGS 35% CHP",
				"Hard Coal HS 0% CHP",
				"Gas CGS 70% CHP",
				"Gas CGS 35% CHP",
				"Gas HS 0% CHP",
				"Oil CGS 70% CHP",
				"Oil CGS 35% CHP",
				"Oil HS 0% CHP"};
			// The names are translated once for all instances, in the column order of the tables.
			PEname = SC_D.tr (str);
		}
	}

	#endregion
}
