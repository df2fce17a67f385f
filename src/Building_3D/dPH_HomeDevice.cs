/*
 * Models one household device or end use in the building: its editable value and choice fields,
 * which of them apply for a given type and calculation method, and how they are checked and passed
 * to the passive-house calculation. SetObjectsAccordingCalcMethod is the hub: it rebuilds objects_
 * and picks which fields fill the demand, two parameter slots, a choice slot and a unit index.
 * CheckDataCalc_PH and SendData_PH both call it first and then read those picks. getObjects
 * returns field sets for editing, printing, criterion rows and serialization, and
 * BeforeAfter_LoadSave moves demand values after loading older data. ListPH_HomeDevice holds the
 * devices, builds a default set and refreshes each device's valid reference quantities.
 */
using System;
using System;
using System.IO;
using BranoRia;
using System.Collections.Generic;
using passive;

namespace Building_3D
{
    /// <summary>
    /// Summary description for dPH_HomeDevice
    /// </summary>
    public class dPH_HomeDevice: C_Basic
	{
		/// <summary>
		/// Read only by Relevant_EnergyDemandReference_ExportValue, where it changes the export
		/// code for types 1 and 2; nothing in this class sets it.
		/// </summary>
		public int CertCri_JSONoutput;
		/// <summary>
		/// Drives nearly every branch below; the code tests values 1 to 16 and 19.
		/// </summary>
		public Int_NV Type = new Int_NV("Device/end use", 1, SC_ProgData.indexListPH_HomeDevice); // indexListPH_HomeDevice	0-6
		/// <summary>
		/// Value 1 is the connected case that makes SendData_PH send hot-water appliance data;
		/// setWaterConnection allows 1 to 3 for type 3 and 1 to 2 otherwise.
		/// </summary>
		public Int_NV Type_1_2 = new Int_NV("Water connection", 1, SC_ProgData.indexListPH_HomeDevice_1_2, new int[] { 1, 2 }); // indexListPH_HomeDevice_1_2; 1-3
		/// <summary>
		/// Starts at -1; the dryer code treats 4, 5 and 6 as the cases that use the CEF reference
		/// list, with 6 adding gas fields and 5 the field utilization preselection.
		/// </summary>
		public Int_NV Type_3 = new Int_NV("Type", -1, SC_ProgData.indexListPH_HomeDevice_3); // indexListPH_HomeDevice_3	0-5
		public Int_NV Type_7 = new Int_NV("Choice", 1, SC_ProgData.indexListPH_HomeDevice_7); // indexListPH_HomeDevice_7	0-1
		public Int_NV ReferenceQuantity = new Int_NV("Reference quantity", 1, SC_ProgData.indexListPH_ReferenceQuantity);
		/// <summary>
		/// Its value becomes iunitCalc, and for types 1 to 3 a value of 1 moves the demand into
		/// NormDemand_Use (see getNormDemand).
		/// </summary>
		public Int_NV ReferenceNormEnergyDemand = new Int_NV("Energy demand (norm) reference", 1, SC_ProgData.indexListPH_HomeDevice_Reference_Use_Year);
		public Int_NV DishWasherCapacityPreselection = new Int_NV("Dishwasher capacity, preselection", 1, SC_ProgData.indexListPH_DishWasherCapacityPreselection);
		public Int_NV FieldUtilizationFactorPreselection = new Int_NV("Field utilization factor, preselection", 1, SC_ProgData.indexListPH_FieldUtilizationFactorPreselection);

		public Int_N Count = new Int_N(1);  // number of items
		public Bool_N WithinTE = new Bool_N(true); // conditioned
		public String_NV NormDemand = new String_NV("Energy demand (norm)", UNITid.RATE, "", 6, 0, 10000000000); // kWh/Day
		public String_NV NormDemand_Use = new String_NV("Annual energy use rating", UNITid.RATE, "", 6, 0, 10000000000);
		public String_NV CEF_CombinedEnergyFactor = new String_NV("CEF - Combined energy factor ", UNITid.FACTOR, "", 6, 0, 10000000000);
		public String_NV UtilizationFactor = new String_NV("Utilization factor", UNITid.FACTOR, "", 6, 0, 1);
		public String_NV PercentageCFLs = new String_NV("Fraction high efficacy", UNITid.FACTOR, "", 6, 0, 10);
		public String_NV Frequency = new String_NV("Frequency", "kh/(P a)", "", 6, 0, 10000000000);
		public String_NV ResidualDampness = new String_NV("Remaining dampness", UNITid.FACTOR, "", 6, 0, 1);
		public String_NV GasConsumption = new String_NV("Gas consumption", UNITid.RATEV, "", 6, 0, 10000000000);
		public String_NV FractionHightEfficiency = new String_NV("Fraction of high efficiency", UNITid.FACTOR, "", 6, 0, 1);

		public String_NV LabeledEnergyRatingDryer_NU = new String_NV("Labeled energy rating", UNITid.VOLTUSE, "", 6, 0, 10000000000);
		/// <summary>
		/// For Type_3 values 5 and 6 this is made read-only and overwritten from column 2 of the
		/// preselection list, so the 1.18 default then no longer applies.
		/// </summary>
		public String_NV FieldUtilizationFactor = new String_NV("Field utilization factor", UNITid.FACTOR, 1.18, 6, 0, 10);
		public String_NV EfficiencyFactor_NU = new String_NV("Efficiency Factor", UNITid.FACTOR, "", 6, 0, 99.0);
		public String_NV MEF_NU = new String_NV("MEF", UNITid.FACTOR, "", 6, 0, 1);
		public String_NV EfficiencyFactorGas = new String_NV("CEF - Gas", UNITid.FACTOR, 2.67, 6, 0, 99.0);

		public String_NV LabeledEnergyRatingWasher_NU = new String_NV("Labeled energy rating", UNITid.VOLTUSE, "", 6, 0, 10000);
		public String_NV CapacityClothesWasher = new String_NV("Capacity of clothes washer", UNITid.VOLNORM, 0.0813826171, 6, 0, 1000);
		
		public String_NV CostPerkWh_NU = new String_NV("Cost per kWh", UNITid.COSTS, "", 6, 0, 10000000000);
		public String_NV AnnualGasCost_NU = new String_NV("Annual Gas Cost ", UNITid.COSTSYEAR, "", 6, 0, 10000000000);
        public String_NV CostPerTherm_NU = new String_NV("Cost per therm", UNITid.COSTS_PER_THERM, "", 6, 0, 10000000000);
        #region OLHM_2018_Input
        public String_NV EnergyFactor_NU = new String_NV("Energy factor", UNITid.FACTOR, "", 6, 0, 1);
		public String_NV DishwasherCapacityInPlace = new String_NV("Dishwasher capacity, in place settings", UNITid.FACTOR, 12.0, 6, 0, 10000);
		public String_NV DWHeatRecoveryUnitIndoorTemp_NU = new String_NV("DW heat recovery unit indoor temp", UNITid.TEMP, 36.1111, 6, 0, 1000);
		public String_NV DWHeatRecoveryUnitEfficiency_NU = new String_NV("DW heat recovery unit efficiency", UNITid.FACTOR, 0.45, 6, 0, 1);
		public String_NV PipeLength_NU = new String_NV("Pipe length", UNITid.OLEN, 9 * 2.54, 6, 0, 10000000000);
		public String_NV PerformanceFactorBasedInstallationLocation_NU = new String_NV("Performance factor based on the installation location of the DWHR", UNITid.FACTOR, 1.0, 6, 0, 1);
		public String_NV FixtureFactor_NU = new String_NV("Fixture Factor", UNITid.FACTOR, 0.5, 6, 0, 1);
		public String_NV MEF_ModifiedEnergyFactor = new String_NV(" MEF - Modified energy factor", UNITid.FACTOR, 2.38, 6, 0, 999);
        #endregion OLHM_2018_Input
        public String_N comment = new String_N("", "Comment", 100);

        /// <summary>
        /// The four Calc fields and iunitCalc are reset on every SetObjectsAccordingCalcMethod
        /// call, and SendData_PH sends 0 for any slot left null.
        /// </summary>
        private String_NV normdemandCalc;   // for calculation
		private String_NV parameter1Calc; // for calculation
		private String_NV parameter2Calc;
		private Int_NV choiceCalc;
		private int iunitCalc; // for single value setReference quantity; set 1 before use

        /// <summary>
        /// Constructor
        /// </summary>
		public dPH_HomeDevice()
		{
			// Each field is paired with the hint number that follows it in the argument list.
			setHintNr(Type, 149, Type_1_2, 150, Count, 151, WithinTE, 152, NormDemand, 153, ResidualDampness, 154);
            SC_ProgData.setHintNrs(this);
		}

        /// <summary>
        /// Shared field put into a calc slot when no user field applies; each branch sets its Val
        /// before use: 1 for a clothes washer with piping, 0.6 for dryers, NaN for type 8 without a
        /// valid demand.
        /// </summary>
        private String_NV d_dummy = new String_NV(); // only for generating data

        /// <summary>
        /// When true, the listed type numbers are applied only if no list is set yet, so an
        /// existing restriction is kept; false removes any restriction. ControlValue is set in both
        /// cases.
        /// </summary>
        public void setValidNumbersType(bool coPHIUS2015or2018)
        {
            NamedData nd = Type.getNamedData();
            if (coPHIUS2015or2018)
            {
                if (nd.ValidNumbers == null) nd.ValidNumbers = new int[] { 1, 2, 3, 4, 5, 6, 7, 11, 13, 14, 15, 16, 17, 18 };
            }
            else nd.ValidNumbers = null;
            nd.ControlValue = true;
        }

        /// <summary>
        /// With no building part, only the 2015 method test runs, on null; otherwise either the
        /// 2015 method or 2018 input counts. Returns the Type field after its valid list has been
        /// adjusted.
        /// </summary>
        public object getObjectForType(dBuildingPart_PH bp)
        {
            bool coVersion2015or2018;
            if (bp == null) coVersion2015or2018 = SC_ProgData.isPHIUS2015method(null);
            else coVersion2015or2018 = SC_ProgData.isPHIUS2015method(bp.pVar) || SC_ProgData.isPHIUS2018input(bp.pVar);

            setValidNumbersType(coVersion2015or2018);
            return Type;
        }

        /// <summary>
        /// Reference quantity 8 shows a blank and 5 shows Count itself. Any other value asks bp for
        /// the zone quantity text, so bp must not be null on that path; the text is returned raw
        /// for output and otherwise passed through SC_D.BDD with Count's hint number.
        /// </summary>
        public object getObjectForCount(bool coOutput, dBuildingPart_PH bp, d_Zone dz)
		{
			object o = Count;
			if (ReferenceQuantity.Val == 8) o = " ";
			else if (ReferenceQuantity.Val == 5) o = Count;
			else
			{
                string s = bp.sInfoQuantityZone(ReferenceQuantity.Val, dz);
                if (coOutput) o = s;
                else o = SC_D.BDD(s, Count.HintNr);
			}
			return o;

		} // getObjectForCount

		/// <summary>
		/// Only types 1 to 10 get hint numbers here; any other type leaves the earlier hint numbers
		/// in place.
		/// </summary>
		public void setHintNr() // for SC_Hints
		{
			switch (Type.Val)
			{ // PHhd_HomeDevice
				case 1: setHintNr(NormDemand, 267); break; // Dishwasher
				case 2: setHintNr(NormDemand, 268, UtilizationFactor, 269); break; // Cloth
				case 3: setHintNr(NormDemand, 270); break; // Dryer
				case 4: setHintNr(NormDemand, 271); break; // Pumps solar
				case 5: setHintNr(NormDemand, 272); break; // Ventilation
				case 6: setHintNr(NormDemand, 273); break; // Cooking
				case 7: setHintNr(NormDemand, 274); break; // PassiveElektricity
				case 8: setHintNr(NormDemand, 275, PercentageCFLs, 276); break; // CFLs
				case 9: setHintNr(NormDemand, 277, Frequency, 278); break; // PassiveContact
				case 10: setHintNr(NormDemand, 279); break; // PHppUnknown
			}
		} // setHintNr

		/// <summary>
		/// Example: Type 2 with reference 1 returns NormDemand_Use; with reference 2, or for any
		/// type above 3, it returns NormDemand.
		/// </summary>
		public String_NV getNormDemand()
		{
			String_NV d = NormDemand;
			if (Type.Val == 1 || Type.Val == 2 || Type.Val == 3) if (ReferenceNormEnergyDemand.Val == 1) d = NormDemand_Use;
			return d;
		}

		/// <summary>
		/// Runs only after loading. For data versions below 47, a type 1 to 3 device with reference
		/// 1 gets its value moved from NormDemand into NormDemand_Use, and NormDemand is cleared,
		/// so getNormDemand finds it.
		/// </summary>
		public override void BeforeAfter_LoadSave(bool before, bool coLoad) // before/after loading xml or writing to xml/json; File.dSettings overwrites
		{
			if (coLoad && !before)
			{
				if (SC_LS.DataVersion < 47)
				{
					if (Type.Val == 1 || Type.Val == 2 || Type.Val == 3)
					{
						String_NV d = getNormDemand();
						if (d == NormDemand_Use) 
						{
							NormDemand_Use.Assign(NormDemand);
							NormDemand.s = "";
						}
					}
				}
			}
		}


		public void SetObjectsAccordingCalcMethod(bool coPhius2018,  bool coWaterPipingUsed)
		{
			// Clearing the list and every calc slot stops picks from an earlier type or method
			// from reaching SendData_PH.
			objects_.Clear();
			normdemandCalc = null; parameter1Calc = null; parameter2Calc = null; choiceCalc = null; iunitCalc = 1;
			// d and, below, iunitCalc are taken before the type branches may force the reference
			// to 2, so on this call both follow the reference as it stood on entry.
			String_NV d = getNormDemand();

			// Default values
			if (Relevant_EnergyDemandReference())
			{
				// Relevant_EnergyDemandReference also swaps the reference's index list as a side
				// effect, so it runs before the reference value is read.
				getObjectsSetReadOnly(false, ReferenceNormEnergyDemand);
				iunitCalc = ReferenceNormEnergyDemand.Val;
			}
			// Names are reset each call because the branches below rename these fields only in
			// some cases.
			NormDemand.Change_Name("Energy demand (norm)");
			DishwasherCapacityInPlace.coReadOnly = false;
			EfficiencyFactorGas.Change_Name("Efficiency Factor gas");

			if (Type.Val == 1)
			{ // Dishwasher
				if (coPhius2018)
				{
					ReferenceNormEnergyDemand.Val = 2;
					ReferenceNormEnergyDemand.coReadOnly = true;
				}
				// With water piping in use, the connection is fixed at 1 and not offered for
				// editing; otherwise the user chooses it.
				if (coWaterPipingUsed) Type_1_2.Val = 1;
				else getObjectsSetReadOnly(false, Type_1_2);
				getObjectsSetReadOnly(false, d);
				normdemandCalc = d;
				if (coPhius2018) NormDemand.Change_Name("Annual energy use rating");
				if (Type_1_2.Val == 1)
				{
					getObjectsSetReadOnly(false, DishWasherCapacityPreselection, DishwasherCapacityInPlace);
					parameter1Calc = DishwasherCapacityInPlace;
				}
				// Capacity is editable only for preselection 3; any other preselection makes it
				// read-only and copies the value from column 2 of that preselection's list data.
				DishwasherCapacityInPlace.coReadOnly = !(DishWasherCapacityPreselection.Val == 3);
				if (DishwasherCapacityInPlace.coReadOnly) DishwasherCapacityInPlace.setValue_SI((double)DishWasherCapacityPreselection.getObjectFromListData(2));
				choiceCalc = Type_1_2;
			}
			else if (Type.Val == 2)
			{ // Clothes washer
				if (coPhius2018 && (coWaterPipingUsed || Type_1_2.Val == 1))
				{ 
					ReferenceNormEnergyDemand.Val = 2;
					ReferenceNormEnergyDemand.coReadOnly = true;
				}
				if (coWaterPipingUsed) Type_1_2.Val = 1;
				else getObjectsSetReadOnly(false, Type_1_2);
				if ((coWaterPipingUsed || Type_1_2.Val==1) && ReferenceNormEnergyDemand.Val==2)
				{
					NormDemand.Change_Name("Annual energy use");
				}
				getObjectsSetReadOnly(false, d);
				normdemandCalc = d;
				// With piping, parameter 1 is d_dummy set to 1 and UtilizationFactor is not shown.
				if (coWaterPipingUsed)
				{
					parameter1Calc = d_dummy;
					d_dummy.Val = 1;
				}
				else
				{
					getObjectsSetReadOnly(false, UtilizationFactor);
					parameter1Calc = UtilizationFactor;
				}
				getObjectsSetReadOnly(false, CapacityClothesWasher, MEF_ModifiedEnergyFactor);
				parameter2Calc = MEF_ModifiedEnergyFactor;
				choiceCalc = Type_1_2;
			}
			else if (Type.Val == 3)
			{ // Dryer
				if (coPhius2018 && (Type_3.Val == 6 || Type_3.Val == 5 || Type_3.Val == 4))
				{
					ReferenceNormEnergyDemand.Val = 2;
					ReferenceNormEnergyDemand.coReadOnly = true;
				}
				getObjectsSetReadOnly(false, Type_3);
				if (Type_3.Val == 6 || Type_3.Val == 5 || Type_3.Val == 4)
				{
					if (coWaterPipingUsed) Type_1_2.Val = 1;
					// Reference 2 makes CEF the demand value; for Type_3 6, CEF is only added to
					// the list further down, under 2018 or piping.
					if (ReferenceNormEnergyDemand.Val == 2)
					{ // kWh/cycle
						if (Type_3.Val != 6) getObjectsSetReadOnly(false, CEF_CombinedEnergyFactor);
						normdemandCalc = CEF_CombinedEnergyFactor;
					}
					else
					{ // y
						getObjectsSetReadOnly(false, d);
						normdemandCalc = d;
					}
				}
				else
				{ // d
					getObjectsSetReadOnly(false, d);
					normdemandCalc = d;
				}
				if (Type_3.Val == 6)
				{ // Dryer with gas
					if (!coWaterPipingUsed)
					{
						getObjectsSetReadOnly(false, GasConsumption);
						parameter2Calc = GasConsumption;
					}
					if (coPhius2018 || ReferenceNormEnergyDemand.Val == 2) EfficiencyFactorGas.Change_Name("CEF - Gas");
					getObjectsSetReadOnly(false, EfficiencyFactorGas);

					// Under 2018 or piping, the gas dryer also shows CEF and a read-only field
					// utilization factor filled from column 2 of its preselection.
					if (coPhius2018 | coWaterPipingUsed)
					{
						getObjectsSetReadOnly(false, CEF_CombinedEnergyFactor, FieldUtilizationFactorPreselection, FieldUtilizationFactor);
						FieldUtilizationFactor.coReadOnly = true;
						FieldUtilizationFactor.setValue_SI((double)FieldUtilizationFactorPreselection.getObjectFromListData(2));
					}
				}
				else if (Type_3.Val == 5)
				{ // Dryer electric
					getObjectsSetReadOnly(false, FieldUtilizationFactorPreselection, FieldUtilizationFactor);
					FieldUtilizationFactor.coReadOnly = true;
					FieldUtilizationFactor.setValue_SI((double)FieldUtilizationFactorPreselection.getObjectFromListData(2));
				}
				// ResidualDampness is used unless 2018 applies with Type_3 other than 1 or 2, and
				// always for Type_3 3. Example: 2018 with Type_3 5 gives d_dummy, while a non-2018
				// case gives ResidualDampness.
				if (!(coPhius2018 && Type_3.Val != 1 && Type_3.Val != 2) || Type_3.Val==3)
				{
					getObjectsSetReadOnly(false, ResidualDampness);
					parameter1Calc = ResidualDampness;
				}
				else parameter1Calc = d_dummy;
				// Set after the choice above, so d_dummy holds 0.6 even when ResidualDampness was
				// picked.
				d_dummy.Val = 0.6; // only for generating data
        			choiceCalc = Type_3;
			}
			else if (Type.Val == 7)
			{ // PH Cooking
				getObjects(Type_7, d);
				normdemandCalc = d;
				choiceCalc = Type_7;
			}
			else if (Type.Val == 8)
			{ // CFLs
				getObjects(PercentageCFLs, d);
				parameter1Calc = PercentageCFLs;
				// The demand is optional for type 8: an invalid value sends NaN instead of the
				// field.
				if (d.OK) normdemandCalc = d;
				else
				{
					normdemandCalc = d_dummy;
					d_dummy.Val = double.NaN;
				}
			}
			else if (Type.Val == 9)
			{ // Passive contact
				getObjects(Frequency, d);
				normdemandCalc = d;
				parameter1Calc = Frequency;
			}
			else if (Type.Val > 13 && Type.Val <= 16)
			{
				getObjects(FractionHightEfficiency);
				parameter1Calc = FractionHightEfficiency;
				if (Type.Val == 15 || Type.Val == 16) WithinTE.Val = false;
				else if (Type.Val == 14) WithinTE.Val = true;

			}
			else if (Type.Val != 13)
			{ // Plugs
				getObjects(d);
				normdemandCalc = d;
			}

			// The comment field is always added last, after whichever branch ran.
			getObjects(comment);
		} // SetObjectsAccordingToCalcMethod()

		public override void getObjects(Num_GetObjects NumGetObjects) // for dialog DeviceEdit
		{
			// Edit and print lists always hold the base fields, each with its name string. The
			// type-specific groups are added for the current type, or all of them while
			// SC_LS.coLoad is set, so values for any type can be read in.
			if (NumGetObjects == Num_GetObjects.forEditTable || NumGetObjects == Num_GetObjects.forPrint)
			{
                getObjects(Type, "Type", comment, "Comment", 
                ReferenceQuantity, "ReferenceQuantity", Count, "Quantity", WithinTE, "InConditionedSpace",
				ReferenceNormEnergyDemand, "ReferenceEnergyDemandNorm", NormDemand, "EnergyDemandNorm", NormDemand_Use, "EnergyDemandNormUse", CEF_CombinedEnergyFactor, "CEF_CombinedEnergyFactor",
				Type_1_2, "Connection", ResidualDampness, "rDamp");
				if (Type.Val == 1 || SC_LS.coLoad) getObjects(DishWasherCapacityPreselection, "DishwasherCapacityPreselection", DishwasherCapacityInPlace, "DishwasherCapacityInPlace");
				if (Type.Val == 2 || SC_LS.coLoad)
				{
					getObjects(UtilizationFactor, "UtilizationFactor", CapacityClothesWasher, "CapacityClothesWasher", MEF_ModifiedEnergyFactor, "MEF_ModifiedEnergyFactor");// MEF ModifiedEnergy Factor
				}
				if (Type.Val == 3 || SC_LS.coLoad) {
					getObjects(Type_3, "Dryer_Choice", GasConsumption, "GasConsumption", EfficiencyFactorGas, "EfficiencyFactorGas", FieldUtilizationFactorPreselection, "FieldUtilizationFactorPreselection", FieldUtilizationFactor, "FieldUtilizationFactor");
				}
				if (Type.Val == 7 || SC_LS.coLoad) getObjects(Type_7, "CookingWith");
				if (Type.Val == 8 || SC_LS.coLoad) getObjects(PercentageCFLs, "HighEfficacy");
				if (Type.Val == 9 || SC_LS.coLoad) getObjects(Frequency, "Frequency");
				if ((Type.Val >= 13 && Type.Val <= 16) || SC_LS.coLoad) getObjects(FractionHightEfficiency, "FractionHightEfficiency");
			}
			else if (NumGetObjects == Num_GetObjects.forCritCalcList)
			{
				objects_.Clear();
			}
			else if (NumGetObjects == Num_GetObjects.forCriterion)
			{
				objects_.Clear();
				// Criterion row: type, count text for the active zone using building type 0 of its
				// variant, WithinTE, and demand text with its unit.
				getObjects(getObjectForType(null), getObjectForCount(true, SC_ProgData.dzAct.pVar.PH_Variant.getPH_BuildingType(0), SC_ProgData.dzAct), WithinTE, NormDemand.s + " " + getUnit(NormDemand));
			}
			else
			{
                // Any other request gets every field without names, including the _NU fields not
                // used elsewhere in this class.
                getObjects(Type, Type_1_2, Type_3, Type_7, 
				Count, WithinTE, NormDemand, UtilizationFactor, PercentageCFLs, Frequency, ResidualDampness, GasConsumption, comment, FractionHightEfficiency,
				ReferenceQuantity, ReferenceNormEnergyDemand,

				LabeledEnergyRatingDryer_NU, FieldUtilizationFactor, EfficiencyFactor_NU, MEF_NU, EfficiencyFactorGas, LabeledEnergyRatingWasher_NU, CapacityClothesWasher, CostPerkWh_NU, AnnualGasCost_NU, CostPerTherm_NU, EnergyFactor_NU, DishwasherCapacityInPlace, DWHeatRecoveryUnitIndoorTemp_NU, DWHeatRecoveryUnitEfficiency_NU, PipeLength_NU, PerformanceFactorBasedInstallationLocation_NU, FixtureFactor_NU, DishWasherCapacityPreselection, FieldUtilizationFactorPreselection, CEF_CombinedEnergyFactor, MEF_ModifiedEnergyFactor, NormDemand_Use
				);
			}

		} // getObjects

		/// <summary>
		/// Types 8 to 10 have no reference. Otherwise column 3 of the type's list data must be 0 or
		/// more. Column 2 then picks the index list: 1 for use/year, 2 for day/year, any other for
		/// use/CEF, and dryers with Type_3 4 to 6 always get use/CEF. The value is saved and
		/// restored around the list change.
		/// </summary>
		public bool Relevant_EnergyDemandReference()
		{
			if (Type.Val == 8 || Type.Val == 9 || Type.Val == 10) return false;
			bool coRelevant = Convert.ToInt32(Type.getObjectFromListData(3)) >= 0;
			if (coRelevant)
			{
				int x = Convert.ToInt32(Type.getObjectFromListData(2));
				int rind = ReferenceNormEnergyDemand.Val;
				if (x == 1) ReferenceNormEnergyDemand.Change_IndexList(SC_ProgData.indexListPH_HomeDevice_Reference_Use_Year);
				else if (x == 2) ReferenceNormEnergyDemand.Change_IndexList(SC_ProgData.indexListPH_HomeDevice_Reference_Day_Year);
				else ReferenceNormEnergyDemand.Change_IndexList(SC_ProgData.indexListPH_HomeDevice_Reference_Use_CEF);
				if ((Type.Val == 3) && (Type_3.Val == 6 || Type_3.Val == 5 || Type_3.Val == 4))
				{
					ReferenceNormEnergyDemand.Change_IndexList(SC_ProgData.indexListPH_HomeDevice_Reference_Use_CEF);
				}
				ReferenceNormEnergyDemand.Val = rind;
			}
			return coRelevant;
		}

		/// <summary>
		/// Returns an export code, 1 by default. Example: type 1 with CertCri_JSONoutput 2 and
		/// reference 2 gives 3; with CertCri_JSONoutput 3 it gives 7. Type 2 gives 6 for
		/// CertCri_JSONoutput 2 to 8 and 7 otherwise.
		/// </summary>
		public int Relevant_EnergyDemandReference_ExportValue()
		{
			int x = 1;
			if (Type.Val == 8 || Type.Val == 9 || Type.Val == 10) return x;
			bool coRelevant = Convert.ToInt32(Type.getObjectFromListData(3)) >= 0;
			if (coRelevant)
			{
				int x1 = Convert.ToInt32(Type.getObjectFromListData(2)); // unit 1 Use 2 Day/Year
				int rind = ReferenceNormEnergyDemand.Val;
                if (Type.Val == 1)
                {
                    x = 7;
                    if (SC_D.EqaulOneOf(CertCri_JSONoutput, 1, 2, 4))
                    {
                        if (rind > 1) x = 3; else x = 1;
                    }
                }                
                else if (Type.Val == 2)
                {
                    x = 7;
                    if (SC_D.EqaulOneOf(CertCri_JSONoutput, 2, 3, 4, 5, 6, 7, 8)) x = 6;
                    else if (CertCri_JSONoutput == 4) x = 3;
                }
				else if (x1 == 1)
				{
					if (x1 == 1) x = 1; else x = 3;

				}
				else if (x1 == 2)
				{
					if (x1 == 1) x = 2; else x = 3;
				}
				else
				{
					if (x1 == 1) x = 1; else x = 4;
				}
				// Dryers: Type_3 below 4 uses the column rule, 6 gives 9, 4 gives 1 and 5 gives 4.
				if ((Type.Val == 3))
				{
					if (Type_3.Val < 4)
					{
						if (x1 == 1) x = 1; else x = 4;
					}
					else
					{
						if (Type_3.Val == 6) x = 9;
						else if (Type_3.Val == 4) x = 1;
						else x = 4;
					}
				}
				// Types 6 and 4 export the reference index plus one; example: reference 2 gives 3.
				if (Type.Val == 6)
				{
					x= rind + 1;
				}
				if (Type.Val == 4)
				{
					x = rind + 1;
				}
				ReferenceNormEnergyDemand.Val = rind;
			}
			return x;
		}

		/// <summary>
		/// For types 8 and 9 the unit becomes W with no suffix, and type 10 appends the volume
		/// unit. Other types append the reference text when one is relevant, otherwise Day, Year or
		/// Use taken from column 2. This path calls Relevant_EnergyDemandReference, which swaps the
		/// reference's index list.
		/// </summary>
		public string getUnit(String_NV sn)
		{
			UNITid u = sn.get_Unitid();
			int i = Type.Val;
			string unit = SC_D.sUnit(u, false);
			if (i == 8 || i == 9 || i == 10)
			{
				string su = "Use";
				if (i == 4 || i == 5 || i == 6) su = "d"; // Solar pumps 2015 per d
				else if (i == 8 || i == 9)
				{ // CFL, Elektricmeter for passives
					su = ""; unit = "W";
				}
				else if (i == 10 || i == 11 || i == 13 || i == 14 || i == 15 || i == 16) su = SC_D.sUnit(UNITid.VOLUME, false);
				if (i == 12) su = ""; // Vent.
				if (su != "") unit += "/" + su;
			}
			else
			{ // i != 8 && i != 9 && i != 10
				unit += "/";
				if (Relevant_EnergyDemandReference())
				{
					unit += ReferenceNormEnergyDemand.ToString();
				}
				else
				{
					string toad = "Use";
					int toFrom = Convert.ToInt32(Type.getObjectFromListData(2));
					if (toFrom == 1) toad = "Day";
					else if (toFrom == 2) toad = "Year";
					unit += SC_D.tr(toad);
				}
			}
			return unit;
		} // getUnit

		public string getNameUnit(String_NV sn)
		{
			return sn.Name_() + " [" + getUnit(sn) + "]";
		}

		/// <summary>
		/// Dryers allow connection values 1 to 3 and other types 1 to 2; an out-of-range value is
		/// mapped over, for example 2 becomes 3 for a dryer and 3 becomes 2 otherwise.
		/// </summary>
		public void setWaterConnection()
		{
			if (Type.Val == 3)
			{
				Type_1_2.Change_ValidListNumbers(1, 3);
				if (Type_1_2.Val == 2) Type_1_2.Val = 3;
			}
			else
			{
				Type_1_2.Change_ValidListNumbers(1, 2);
				if (Type_1_2.Val == 3) Type_1_2.Val = 2;
			}
		}

		/// <summary>
		/// Runs only while SC_ProgData.OKcalc is set. The field list is rebuilt, NormDemand is
		/// dropped for type 8 because its demand is optional there, and Type is added. The fields
		/// are checked under the label "Device: n", and the list is cleared afterwards.
		/// </summary>
		public void CheckDataCalc_PH(object CalcObject, int inr, bool coPhius2018,  bool coWaterPipingUsed)
		{
			if (SC_ProgData.OKcalc)
			{
				setWaterConnection();
				SetObjectsAccordingCalcMethod(coPhius2018, coWaterPipingUsed);
				if (Type.Val == 8) objects_.Remove(NormDemand);
				objects_.Add(Type);
				SC_ProgData.CheckObject_Calc(objects_.ToArray(), CalcObject, SC_D.tr("Device") + ": " + inr, new int[1]);
				objects_.Clear();
			}
		} // CheckDataCalc_PH


		/// <summary>
		/// Rebuilds the calc slots first, then sends the demand row with zone floor area and
		/// occupancy; the reference quantity and iunitCalc tell the engine how to scale it.
		/// </summary>
		public void SendData_PH(c_passive phpp_case, double ZoneFloorArea_m2, double ZoneOccupancyQuantity, bool coPhius2018, bool coWaterPipingUsed)
		{
			int choice=0;
			double par1 = 0, par2 = 0, val = 0;
			SetObjectsAccordingCalcMethod(coPhius2018, coWaterPipingUsed);
			if (normdemandCalc != null) val = normdemandCalc.Val;
			if (parameter1Calc != null) par1 = parameter1Calc.Val;
			if (parameter2Calc != null) par2 = parameter2Calc.Val;
			if (choiceCalc != null) choice = choiceCalc.Val;
			phpp_case.add_ElectricityDemand(Type.Val, Count.Val, WithinTE.ToInt(), val, choice, par1, par2, ReferenceQuantity.Val, ZoneFloorArea_m2, ZoneOccupancyQuantity, iunitCalc);
			// Hot-water appliance data are sent only for devices connected to the water supply
			// (Type_1_2 = 1) or type 19; dryers report whether they are electric (type 5) and pass
			// the gas factor only for type 6. Rating and MEF go as 0: the engine
			// fills them from the electricity demand rows.
			if (Type.Val==19 || Type_1_2.Val == 1)
			{
				if (Type.Val == 3)
				{
					double gas = 0;
					if (Type_3.Val == 6) gas = EfficiencyFactorGas.Val;
					phpp_case.add_HotWaterApplicance_ClothesDryer(1, Type_3.Val == 5, 0, FieldUtilizationFactor.Val, gas, 0);
				}
				else if (Type.Val == 2)
				{
					phpp_case.add_HotWaterApplicance_ClothesWasher(1, val, CapacityClothesWasher.Val, 0, 0, 0);
				}
				else if (Type.Val == 1)
				{
					phpp_case.add_HotWaterApplicance_Dishwasher(1, 0, DishwasherCapacityInPlace.Val);
				}
			}
		} // SendData_PH

		/// <summary>
		/// The connection range is adjusted first, then the allowed reference quantities are set by
		/// type; 5 is allowed for every type except 16, which allows only 8. A first value is taken
		/// if none is set, then the field is validated.
		/// </summary>
		public void SetValidListNumbersReferenceQuantity()
		{
			setWaterConnection();
			if (SC_D.EqaulOneOf(Type.Val, 1, 2, 3, 7, 8, 9, 10))
				ReferenceQuantity.Change_ValidListNumbers(1, 2, 5);
			else if (SC_D.EqaulOneOf(Type.Val, 13))
				ReferenceQuantity.Change_ValidListNumbers(3, 5);
			else if (SC_D.EqaulOneOf(Type.Val, 4, 5, 6))
				ReferenceQuantity.Change_ValidListNumbers(4, 5);
			else if (SC_D.EqaulOneOf(Type.Val, 14, 15))
				ReferenceQuantity.Change_ValidListNumbers(6, 7, 5);
			else if (Type.Val == 16)
				ReferenceQuantity.Change_ValidListNumbers(8);
			else 
				ReferenceQuantity.Change_ValidListNumbers(5);
			ReferenceQuantity.SetFirstValueIfNotSet();
			ReferenceQuantity.validate();
		} // SetValidListNumbersReferenceQuantity
	} // class dPH_HomeDevice


	/// <summary>
	/// Summary description for ListPH_HomeDevice.
	/// </summary>
	public class ListPH_HomeDevice : C_BasicArrayList
	{
		/// <summary>
		/// Each new element is a device with all field defaults and Type 1.
		/// </summary>
		public override object createObject()
		{
			return new dPH_HomeDevice();
		}

		/// <summary>
		/// Replaces the contents with ten devices of types 1 to 7 and 13 to 15, then sets the
		/// reference quantity lists on all of them.
		/// </summary>
		public void FillWithStandard()
		{
			Clear();
			dPH_HomeDevice dd;
			int[] iuse = new int[] { 1,2,3,4,5,6,7, 13,14,15 };
			for (int i = 0; i < iuse.Length; i++)
			{
				dd = new dPH_HomeDevice();
				dd.Type.Val = iuse[i];
				Add(dd);
			}
			SetValidListNumbersReferenceQuantity();
		} // FillWithStandard


		public void SetValidListNumbersReferenceQuantity()
		{
			foreach (dPH_HomeDevice phd in this) phd.SetValidListNumbersReferenceQuantity();
		}
  } // class ListPH_HomeDevice

} // namespace Building_3D
