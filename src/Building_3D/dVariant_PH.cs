/*
 * Keeps one variant's passive-house settings and runs its check, calculation and report steps. The
 * settings are certificate criteria, primary-energy and CO2 factor selection, target data,
 * degree-days, demands and shading. CheckDataCalc_PH is the entry point: it adjusts utilization
 * lists, forces some building-part settings, validates through CheckData_PH and then has every
 * building part send its data. The shared SC_ProgData.OKcalc flag gates each later step, so the
 * first reported error stops the rest. SendData_PH copies these settings and climate values into a
 * c_passive case. CreateOutput, getOutputPH and getResultsPH_PrimaryEnergy later read results back
 * from the c_passive instance stored on a building part.
 */
namespace Building_3D
{
    using passive;
    using RS_Calculator;
    using BranoRia;
    using RS_Forms;
    using RS_Output;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Each instance belongs to one d_Variant, held in pVar; almost every check and output step
    /// reads HVAC, climate and building data through it.
    /// </summary>
    public class dVariant_PH : C_Basic
    {
        /// <summary>
        /// The constructor adds one element, so index 0 exists; getPECO2factors_ and the default of
        /// get_phpp_case rely on that.
        /// </summary>
        public List_BuildingPart_PH ListBuildingTypePH;
        /// <summary>
        /// A value of 6 makes the factors come from PEfactorUserDef and CO2factorUserDef; any other
        /// value is passed with CertificateCriteria_PH to c_passive.get_PECO2factors. It is created
        /// in the constructor because its default depends on the language option.
        /// </summary>
        public Int_NV SelectionPECO2Factor;

        /// <summary>
        /// Static, so all instances share it; each constructor call rewrites it through
        /// translatePE. It holds 16 names whose order matches the user factor arrays and the field
        /// order in SendData_PH.
        /// </summary>
        public static string[] PEname;
        public d_Variant pVar;
        public d_Climate climate;

        /// <summary>
        /// Appears only in the full object list at the end of getObjects, not in the keyed list.
        /// </summary>
        public Int_NV VerificationMethod_pH_NU = new Int_NV("Version", 4, SC_ProgData.indexListPH_CalcMethod);
        public Int_NV CertificateCriteria_PH = new Int_NV("Certificate criteria", SC_ProgData.Options.DefaultCertificateCriteria_PH.Val, SC_ProgData.indexListPH_CertificationCriteria);
        public Int_NV SelectionTargetData_PH = new Int_NV("Space conditioning target data", 2, SC_ProgData.indexListPH_TargetData);
        public Int_NV SelectionShadow_PH = new Int_NV("Shading", 3, SC_ProgData.indexListPH_Shading);

        /// <summary>
        /// Both arrays have 16 entries, one per PEname entry; the constructor fills them, so they
        /// are null until then.
        /// </summary>
        public String_NV[] PEfactorUserDef = new String_NV[0x10];
        public String_NV[] CO2factorUserDef = new String_NV[0x10];
        /// <summary>
        /// Degree-days and electricity price start blank and are checked only when
        /// SelectionTargetData_PH is not 2 (see the OIVariant branch of getObjects).
        /// </summary>
        public String_NV HeatingDegreeDays = new String_NV("Heating degree-days, base 65°F", UNITid.tot_K, "", 6, 0.0, 99999999.0, 0, 7);
        public String_NV CoolingDegreeDays = new String_NV("Cooling degree-days, base 50°F", UNITid.tot_K, "", 6, 0.0, 99999999.0, 0, 8);
        public String_NV AnnualGlobalSolarRadiation = new String_NV("Annual global solar radiation", "kWh/m2 yr", 1150.0, 6, 500.0, 99999999.0);
        public String_NV HeatingDesignDryBulbTemperature = new String_NV("Heating design dry-bulb temperature, 99,6%", UNITid.tot_Temperature, 0.0, 6, -45.0, 15.0);
        public String_NV CoolingDesignDryBulbTemperature = new String_NV("Cooling design dry-blub temperature, 0,4%", UNITid.tot_Temperature, 24.0, 6, 15.0, 50.0);
        public String_NV DehumidificationDesignHumidityRatio = new String_NV("Dehumidification design humidity ratio, 0,4%", UNITid.tot_HumidityRatio, 1050.0, 6, 500.0, 1200.0);
        public String_NV ElectricityPrice = new String_NV("Electricity price, marginal, state average", UNITid.tot_moneyVolPerCond, "", 6, 1E-09, 9999999.0, 0, 9);
        /// <summary>
        /// Demands and peak loads are the values checked when SelectionTargetData_PH is 2.
        /// </summary>
        public String_NV AnnualHeatingDemand = new String_NV("Annual heating demand", UNITid.tot_Energyppf, "", 6, 0.0, 1E+10, 0, 1);
        public String_NV AnnualCoolingDemand = new String_NV("Annual cooling demand", UNITid.tot_Energyppf, "", 6, 0.0, 1E+10, 0, 2);
        public String_NV PeakHeatingLoad = new String_NV("Peak heating load", UNITid.tot_P_OI, "", 6, 0.0, 1E+10, 0, 3);
        public String_NV PeakCoolingLoad = new String_NV("Peak cooling load", UNITid.tot_P_OI, "", 6, 0.0, 1E+10, 0, 4);
        /// <summary>
        /// When true, CheckData_PH runs pVar.CheckPreprocess and warns if the geometry shading
        /// preprocess is still flagged; the constructor turns it on when the default certificate
        /// criteria option is 3.
        /// </summary>
        public Bool_N UseWUFIShadingMeanMonth = new Bool_N("Use WUFI month mean shading factors", false);
        /// <summary>
        /// This flag and ControlSumShadingPH appear only in the full object list, not in the keyed
        /// list used for Default and OIPrevious.
        /// </summary>
        public Bool_N ShadowPHPreprocessValid_NU = new Bool_N(false);
        public String_N ControlSumShadingPH = new String_N("ndef", "Control sum shading", 0);

        /// <summary>
        /// translatePE must run before the factor loop, because the loop builds its labels from the
        /// static PEname.
        /// </summary>
        public dVariant_PH(d_Variant pVar)
        {
            this.pVar = pVar;
            // Example: Language_ID 1 gives default selection 2, Language_ID 9 gives 3, and any
            // other language gives 1.
            int defaultSelection = 1;
            if (SC_ProgData.Options.Language_ID.Val == 1)
                defaultSelection = 2;
            else if (SC_ProgData.Options.Language_ID.Val == 9)
                defaultSelection = 3;

            this.translatePE();
            this.SelectionPECO2Factor = new Int_NV("Selection", defaultSelection, SC_ProgData.indexListPH_PE_CO2);

            // SetMinUniqeIdentNr(1) comes before Add so that the first building part gets an
            // identifier of at least 1.
            this.ListBuildingTypePH = new List_BuildingPart_PH(pVar);
            this.ListBuildingTypePH.SetMinUniqeIdentNr(1);
            this.ListBuildingTypePH.Add();

            string pePrefix = SC_D.tr("Primary energy factor");
            string co2Prefix = SC_D.tr("CO2 emission factor");

            // Each label is the translated prefix plus a name, e.g. "Primary energy factor, Oil".
            // PE factors are limited to 0..1000, while CO2 factors allow -1000..1000, so negative
            // emissions can be entered.
            for (int i = 0; i < 0x10; i++)
            {
                this.PEfactorUserDef[i] = new String_NV(pePrefix + ", " + dVariant_PH.PEname[i], UNITid.tot_weightUnit, "", 7, 0.0, 1000.0);
                this.CO2factorUserDef[i] = new String_NV(co2Prefix + ", " + dVariant_PH.PEname[i], UNITid.tot_weightPerVol, "", 7, -1000.0, 1000.0);

                this.PEfactorUserDef[i].HintNr = 0xa5;
                this.CO2factorUserDef[i].HintNr = 0xa6;
            }

            // Hint numbers are set only after every field exists, so both setHintNr and
            // SC_ProgData.setHintNrs can reach all of them.
            this.setHintNr();
            SC_ProgData.setHintNrs(this);
            if (SC_ProgData.Options.DefaultCertificateCriteria_PH.Val == 3)
                this.UseWUFIShadingMeanMonth.Val = true;
        }

        /// <summary>
        /// Returns one of three object sets. Default and OIPrevious give alternating object/key
        /// pairs, with an extra "PH_Building" string after the building list. OIVariant gives only
        /// the target-data fields that CheckData_PH validates. Any other request gives the plain
        /// full list, including both factor arrays.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if ((NumGetObjects == Num_GetObjects.Default) || (NumGetObjects == Num_GetObjects.OIPrevious))
            {
                base.getObjects(new object[] { 
                    this.CertificateCriteria_PH, "PH_CertificateCriteria", this.SelectionTargetData_PH, "PH_SelectionTargetData", this.HeatingDegreeDays, "HeatingDegreeDaysPHIUS", this.CoolingDegreeDays, "CoolingDegreeDaysPHIUS", this.AnnualGlobalSolarRadiation, "AnnualGlobalSolarRadiationPHIUS", 
                    this.HeatingDesignDryBulbTemperature, "HeatingDesignDryBulbTemperaturePHIUS", this.CoolingDesignDryBulbTemperature, "CoolingDesignDryBulbTemperaturePHIUS", this.DehumidificationDesignHumidityRatio, "DehumidificationDesignHumidityRatioPHIUS", this.ElectricityPrice, "ElectricityPricePHIUS", this.AnnualHeatingDemand, "AnnualHeatingDemand", 
                    this.AnnualCoolingDemand, "AnnualCoolingDemand", this.PeakHeatingLoad, "PeakHeatingLoad", this.PeakCoolingLoad, "PeakCoolingLoad", this.UseWUFIShadingMeanMonth, "UseWUFIMeanMonthShading", this.SelectionShadow_PH, "ShadingTraspOrToral", this.ListBuildingTypePH, "PH_Buildings", 
                    "PH_Building"
                 });
            }
            else if (NumGetObjects == Num_GetObjects.OIVariant)
            {
                // Target data 2 needs the four demand and load values; any other choice needs
                // degree-days and electricity price. AnnualGlobalSolarRadiation is in neither set.
                if (this.SelectionTargetData_PH.Val == 2)
                {
                    base.getObjects(new object[] { 
                        this.AnnualHeatingDemand, this.AnnualCoolingDemand, this.PeakHeatingLoad, this.PeakCoolingLoad
                     });
                }
                else
                {
                    base.getObjects(new object[]
                    {
                        this.HeatingDegreeDays, this.CoolingDegreeDays, this.ElectricityPrice
                    });
                }
            }
            else
            {
                base.getObjects(new object[] { 
                    this.VerificationMethod_pH_NU, this.ListBuildingTypePH, this.SelectionPECO2Factor, this.PEfactorUserDef, this.CO2factorUserDef, this.CertificateCriteria_PH, this.HeatingDegreeDays, this.CoolingDegreeDays, this.AnnualGlobalSolarRadiation, this.HeatingDesignDryBulbTemperature, 
                    this.CoolingDesignDryBulbTemperature, this.DehumidificationDesignHumidityRatio, this.ElectricityPrice, this.SelectionTargetData_PH, this.AnnualHeatingDemand, this.AnnualCoolingDemand, this.PeakHeatingLoad, this.PeakCoolingLoad, this.UseWUFIShadingMeanMonth, this.ShadowPHPreprocessValid_NU, 
                    this.ControlSumShadingPH, this.SelectionShadow_PH
                 });
            }
        }

        /// <summary>
        /// Throws if index is outside the list or if the element is not a dBuildingPart_PH.
        /// </summary>
        public dBuildingPart_PH getPH_BuildingType(int index)
        {
            return (dBuildingPart_PH)this.ListBuildingTypePH[index];
        }

        /// <summary>
        /// Returns a 2 x 16 array: row 0 holds primary-energy factors and row 1 holds CO2 factors,
        /// both in PEname order. Outside selection 6 the library case of building part 0 answers
        /// for the whole variant, and it is created here if missing.
        /// </summary>
        public double[,] getPECO2factors_()
        {
            double[,] factors;

            if (this.SelectionPECO2Factor.Val == 6)
            {
                factors = new double[2, 0x10];
                for (int i = 0; i < 0x10; i++)
                {
                    factors[0, i] = this.PEfactorUserDef[i].Val;
                    factors[1, i] = this.CO2factorUserDef[i].Val;
                }
            }
            else
            {
                dBuildingPart_PH buildingPart = (dBuildingPart_PH)this.ListBuildingTypePH[0];
                if (buildingPart.phpp_case == null)
                    buildingPart.phpp_case = new c_passive();
                factors = buildingPart.phpp_case.get_PECO2factors(this.CertificateCriteria_PH.Val, this.SelectionPECO2Factor.Val);
            }
            return factors;
        }

        /// <summary>
        /// Order matters: the utilization lists are adjusted and the forced values written before
        /// validation, so CheckData_PH sees the final settings.
        /// </summary>
        public void CheckDataCalc_PH()
        {
            this.AdjustToCertificateCriteria();
            // Under either method check, every building part gets value 2 for infiltration
            // definition, type of values used and occupant setting, overwriting what was entered.
            if (SC_ProgData.isPHIUS2015method(this.pVar) || SC_ProgData.isPHIUS2018input(this.pVar))
                foreach (dBuildingPart_PH buildingPart in this.ListBuildingTypePH)
                {
                    buildingPart.DefInfiltration.Val = 2;
                    buildingPart.TypeOfValuesUsed_PH.Val = 2;
                    buildingPart.SettingNumberOfOccupants_PH.Val = 2;
                }

            this.CheckDataCalcThread_PH();
        }

        /// <summary>
        /// Copies case name, criteria and factor choice into phpp_case. User-defined factors, the
        /// target data and the climate summary values follow only when their conditions hold.
        /// </summary>
        public void SendData_PH(c_passive phpp_case)
        {
            phpp_case.CaseName = this.pVar.Name.s;
            phpp_case.Choice_CertificationCriteria = this.CertificateCriteria_PH.Val;
            phpp_case.Choice_LocationCountry = this.SelectionPECO2Factor.Val;
            if (this.SelectionPECO2Factor.Val == 6)
            {
                // With user-defined factors the version choice is set to 4. The 16 values are then
                // unpacked in a fixed order that must stay aligned with PEname and
                // PEfactorUserDef; inserting a name in one place only would shift every later
                // factor.
                double[,] factors = this.getPECO2factors_();
                phpp_case.Choice_Version = 4;

                int index = 0;
                phpp_case.PrimaryEnergyFactor_kWh_kWh.Oil = factors[0, index++];
                phpp_case.PrimaryEnergyFactor_kWh_kWh.NaturalGas = factors[0, index++];
                phpp_case.PrimaryEnergyFactor_kWh_kWh.LPG = factors[0, index++];
                phpp_case.PrimaryEnergyFactor_kWh_kWh.HardCoal = factors[0, index++];
                phpp_case.PrimaryEnergyFactor_kWh_kWh.Wood = factors[0, index++];
                phpp_case.PrimaryEnergyFactor_kWh_kWh.Electric_Mix = factors[0, index++];
                phpp_case.PrimaryEnergyFactor_kWh_kWh.Electric_Photovoltaics = factors[0, index++];
                phpp_case.PrimaryEnergyFactor_kWh_kWh.a9_DistrictHeatHardCoalCGS70PHC = factors[0, index++];
                phpp_case.PrimaryEnergyFactor_kWh_kWh.a10_DistrictHeatHardCoalCGS30PHC = factors[0, index++];
                phpp_case.PrimaryEnergyFactor_kWh_kWh.a11_DistrictHeatHardCoalHS0PHC = factors[0, index++];
                phpp_case.PrimaryEnergyFactor_kWh_kWh.a12_GasCGSGasCGS70PHC = factors[0, index++];
                phpp_case.PrimaryEnergyFactor_kWh_kWh.a13_GasCGSGasCGS30PHC = factors[0, index++];
                phpp_case.PrimaryEnergyFactor_kWh_kWh.a14_GasCGSGasHS0PHC = factors[0, index++];
                phpp_case.PrimaryEnergyFactor_kWh_kWh.a15_HeatingOilElCGSOilCGS70PHC = factors[0, index++];
                phpp_case.PrimaryEnergyFactor_kWh_kWh.a16_HeatingOilElCGSOilCGS30PHC = factors[0, index++];
                phpp_case.PrimaryEnergyFactor_kWh_kWh.a17_HeatingOilElCGSOilHS0PHC = factors[0, index++];
                // The index is reset so the CO2 row is read from column 0 again.
                index = 0;
                phpp_case.CO2EmissionsFactor_g_kWh.Oil = factors[1, index++];
                phpp_case.CO2EmissionsFactor_g_kWh.NaturalGas = factors[1, index++];
                phpp_case.CO2EmissionsFactor_g_kWh.LPG = factors[1, index++];
                phpp_case.CO2EmissionsFactor_g_kWh.HardCoal = factors[1, index++];
                phpp_case.CO2EmissionsFactor_g_kWh.Wood = factors[1, index++];
                phpp_case.CO2EmissionsFactor_g_kWh.Electric_Mix = factors[1, index++];
                phpp_case.CO2EmissionsFactor_g_kWh.Electric_Photovoltaics = factors[1, index++];
                phpp_case.CO2EmissionsFactor_g_kWh.a9_DistrictHeatHardCoalCGS70PHC = factors[1, index++];
                phpp_case.CO2EmissionsFactor_g_kWh.a10_DistrictHeatHardCoalCGS30PHC = factors[1, index++];
                phpp_case.CO2EmissionsFactor_g_kWh.a11_DistrictHeatHardCoalHS0PHC = factors[1, index++];
                phpp_case.CO2EmissionsFactor_g_kWh.a12_GasCGSGasCGS70PHC = factors[1, index++];
                phpp_case.CO2EmissionsFactor_g_kWh.a13_GasCGSGasCGS30PHC = factors[1, index++];
                phpp_case.CO2EmissionsFactor_g_kWh.a14_GasCGSGasHS0PHC = factors[1, index++];
                phpp_case.CO2EmissionsFactor_g_kWh.a15_HeatingOilElCGSOilCGS70PHC = factors[1, index++];
                phpp_case.CO2EmissionsFactor_g_kWh.a16_HeatingOilElCGSOilCGS30PHC = factors[1, index++];
                phpp_case.CO2EmissionsFactor_g_kWh.a17_HeatingOilElCGSOilHS0PHC = factors[1, index++];
            }
            // These values are sent only under the two method checks; otherwise the case keeps
            // whatever values it already held.
            if (SC_ProgData.isPHIUS2015method(this.pVar) || SC_ProgData.isPHIUS2018input(this.pVar))
            {
                phpp_case.HDD65_F_days = this.HeatingDegreeDays.Val;
                phpp_case.CDD50_F_days = this.CoolingDegreeDays.Val;
                phpp_case.ElectricityPrice_Dollar_kWh = this.ElectricityPrice.Val;
                phpp_case.Choice_RequirementData = this.SelectionTargetData_PH.Val;
                phpp_case.SpecificHeatingDemand_Requirement_Input_kWh_m2a = this.AnnualHeatingDemand.Val;
                phpp_case.SpecificAnnualCoolingDemand_Requirement_Input_kWh_m2a = this.AnnualCoolingDemand.Val;
                phpp_case.SpecificHeatingLoad_Requirement_Input_W_m2 = this.PeakHeatingLoad.Val;
                phpp_case.SpecificCoolingLoad_Requirement_Input_W_m2 = this.PeakCoolingLoad.Val;
            }

            // A climate value that the MinMax or solar data cannot supply is sent as NaN instead
            // of being left at its previous value.
            double ambientTemperature = double.NaN;
            double solarRadiation = double.NaN;
            double hDD = double.NaN;
            double cDD = double.NaN;
            // CountVal() > 7 guarantees that index 7 exists; the second test needs more than 14
            // entries because it reads indices 13 and 14.
            if (this.pVar.Climate.MinMax.CountVal() > 7)
                ambientTemperature = this.pVar.Climate.MinMax.fVal(7);
            if (this.pVar.Climate.MinMax.CountVal() > 14)
            {
                hDD = this.pVar.Climate.MinMax.fVal(13);
                cDD = this.pVar.Climate.MinMax.fVal(14);
            }
            if (this.pVar.Climate.SolarRad_OI.CountVal() > 0)
                solarRadiation = this.pVar.Climate.SolarRad_OI.fVal(7);
            phpp_case.HourlyClimateMeanAmbientTemperature_degreeC = ambientTemperature;
            phpp_case.HourlyClimateHorizontalSolarRadiationSum_kWh_m2a = solarRadiation;
            phpp_case.HourlyClimate_HDD18_33_degreeC_days = hDD;
            phpp_case.HourlyClimate_CDD10_degreeC_days = cDD;
        }

        /// <summary>
        /// Validates first. If OKcalc survives, every building part runs SendDataCalc_PH and the
        /// main window is told the calculation ended; otherwise control goes to
        /// SC_ProgData.AfterCheckData.
        /// </summary>
        public void CheckDataCalcThread_PH()
        {
            this.CheckData_PH();
            if (SC_ProgData.OKcalc)
            {
                foreach (dBuildingPart_PH buildingPart in this.ListBuildingTypePH)
                    buildingPart.SendDataCalc_PH();

                SC_ProgData.FormMainWindow.CalculationEnded_PH();
            }
            else
                SC_ProgData.AfterCheckData();
        }

        /// <summary>
        /// Makes two passes over all HVAC systems except oExcluded. Pass 1 counts every device used
        /// for usage inr into CountUsage, whatever its kind. Pass 2 skips kinds 6 and 8, writes
        /// coverage values and sums the valid coverages of used devices. The method has side
        /// effects: it changes device coverage values, not just reads them.
        /// </summary>
        public double sumCoverage_Percent(int inr, d_HVACsys oExcluded, out int CountUsage)
        {
            double sumVal = 0;
            CountUsage = 0;
            for (int ip = 1; ip < 3; ip++)
            {
                foreach (d_HVACsys con in this.pVar.HVAC.ListHVACsys)
                {
                    if (con != oExcluded)
                    {
                        foreach (d_HVACdevice dev in con.ListHVACdevice)
                        {
                            bool bIsUsed = dev.isUsed(inr);
                            if (ip == 1)
                            {
                                if (bIsUsed)
                                    CountUsage++;
                                continue;
                            }

                            // Kinds 6 and 8 are counted in pass 1 but never contribute to the sum,
                            // and their coverage is never rewritten.
                            if ((dev.kind.Val == 6) || (dev.kind.Val == 8))
                                continue;
                            // This runs before the bIsUsed test, so every kind-1 device gets
                            // coverage 1/CountUsage. Example: three used kind-1 devices each get
                            // 1/3, and the sum becomes 1.0.
                            if ((dev.kind.Val == 1) && (CountUsage > 1))
                                dev.Usage[inr].Coverage_.setValue_SI(1.0 / CountUsage);

                            if (bIsUsed)
                            {
                                // A single user with no excluded system is forced to full
                                // coverage, so the sum becomes exactly 1.0.
                                if ((CountUsage == 1) && (oExcluded == null))
                                    dev.Usage[inr].Coverage_.setValue_SI(1.0);
                                if (dev.Usage[inr].Coverage_.isOK())
                                    sumVal += dev.Usage[inr].Coverage_.Val;
                            }
                        }
                    }
                }
            }
            return sumVal;
        }

        /// <summary>
        /// Each stage runs only while SC_ProgData.OKcalc is still true, so after the first error
        /// the later checks are skipped. CountUsage is first filled per system by
        /// CountH_DHW_C_V_D_H; after the reset it holds per-usage device counts for the system
        /// checks.
        /// </summary>
        public void CheckData_PH()
        {
            int[] CountUsage = new int[6];
            int countVentSystems = 0;
            int[] countDevs = new int[0x10];
            SC_D.Fill_Array(countDevs, 0);
            // Automatic building data and climate checks come first, so the building-part checks
            // below work on derived values.
            this.pVar.Building.CalcAutomaticData();
            this.pVar.Climate.PH_Climate.CheckData_PH();

            // User-defined factor fields are validated only when they are actually used, i.e.
            // selection 6.
            if (this.SelectionPECO2Factor.Val == 6)
            {
                SC_ProgData.CheckObject_Calc(this.PEfactorUserDef, this.pVar.Climate, 2);
                SC_ProgData.CheckObject_Calc(this.CO2factorUserDef, this.pVar.Climate, 2);
            }

            // Validates the OIVariant subset from getObjects: demands and loads for target data 2,
            // otherwise degree-days and price.
            if (SC_ProgData.isPHIUS2015method(this.pVar) || SC_ProgData.isPHIUS2018input(this.pVar))
                SC_ProgData.CheckObject_Calc(this, this.pVar.Climate, Num_GetObjects.OIVariant, 0);

            foreach (dBuildingPart_PH buildingPart in this.ListBuildingTypePH)
                buildingPart.CheckData_PH();

            foreach (d_HVACsys hvacSys in this.pVar.HVAC.ListHVACsys)
            {
                hvacSys.CountH_DHW_C_V_D_H(CountUsage, false);
                // Index 3 of the counts filled by CountH_DHW_C_V_D_H is summed over all systems; a
                // total of 0 raises the ventilation error below.
                countVentSystems += CountUsage[3];
                foreach (d_HVACdevice device in hvacSys.ListHVACdevice)
                {
                    if (device.kind.Val == 5)
                    {
                        int heatPumpType = device.PH_device.HeatPumpType();
                        if (heatPumpType == 3)
                            continue;
                        countDevs[((device.kind.Val - 1) + heatPumpType) + 5]++;
                        continue;
                    }

                    if ((device.kind.Val == 6) || (device.kind.Val == 8))
                        continue;
                    if (device.kind.Val == 7)
                        continue;
                    if (device.kind.Val == 2)
                        continue;

                    countDevs[device.kind.Val - 1]++;
                }
            }
            if (SC_ProgData.OKcalc)
            {
                if (countVentSystems == 0)
                    SC_ProgData.addErrorText(SC_D.tr("No mech. ventilation capacity defined"), this.pVar.HVAC, 0);
                if (SC_ProgData.OKcalc)
                {
                    // The array is cleared because entries 0..3 are now reused as per-usage device
                    // counts returned by sumCoverage_Percent.
                    SC_D.Fill_Array(CountUsage, 0);
                    for (int inr = 0; inr < 4; inr++)
                    {
                        if (SC_ProgData.OKcalc)
                        {
                            double sumCoverage = this.sumCoverage_Percent(inr, null, out CountUsage[inr]);
                            // The check applies only to usages with at least one device, with a
                            // tolerance of 0.0001. Example: a sum of 0.5 reports "Sum of coverage
                            // is 0.5 (not equal 1)" followed by the usage's short name.
                            if ((CountUsage[inr] > 0) && (Math.Abs(sumCoverage - 1.0) >= 0.0001))
                            {
                                string text = SC_D.tr("Sum of coverage is") + " " + sumCoverage.ToString("#0.####") + " (" + SC_D.tr("not equal 1") + "), " + d_HVACdevice.ShortNameUsed(inr);
                                // With exactly one system the error is attached to that system;
                                // otherwise it is attached to the HVAC object as a whole.
                                if (this.pVar.HVAC.ListHVACsys.Count == 1)
                                    SC_ProgData.addErrorText(text, this.pVar.HVAC.ListHVACsys[0], 0, 0);
                                else
                                    SC_ProgData.addErrorText(text, this.pVar.HVAC, 0, 0);
                            }
                        }
                    }
                    // Each system's own check receives the per-usage counts that were just
                    // computed.
                    foreach (d_HVACsys hvacSys in this.pVar.HVAC.ListHVACsys)
                        hvacSys.PH_HVACsys.CheckData_PH(CountUsage);
                }
            }

            if (SC_ProgData.OKcalc)
            {
                if (this.UseWUFIShadingMeanMonth.Val)
                {
                    // CheckPreprocess sets pVar.coPreprocessShadingPH; when it is true, only a
                    // warning is added and OKcalc is left as it is.
                    this.pVar.CheckPreprocess();
                    if (this.pVar.coPreprocessShadingPH)
                        SC_ProgData.addWarning(SC_D.tr("Shading factors are not consistent with building geometry, calculation of WUFI shading is necessary"), null);
                }

            }
        }

        /// <summary>
        /// Each system writes its own output, given the room list and the variant's HVAC object.
        /// </summary>
        public void CreateOutput_HVAC(C_OutputPredefined OutputPredefined, C_BasicArrayList listRooms)
        {
            foreach (d_HVACsys con in this.pVar.HVAC.ListHVACsys)
            {
                con.PH_HVACsys.CreateOutput(OutputPredefined, listRooms, this.pVar.HVAC);
            }
        }

        /// <summary>
        /// Report topics are produced in a fixed order: per-part verification and reports, project
        /// data, climate, per-part inputs, HVAC, per-part results, and finally a user-defined topic
        /// with number -99.
        /// </summary>
        public void CreateOutput(C_OutputPredefined OutputPredefined)
        {
            SC_ProgData.NrOutputVerification = -1;

            int index = 0;
            // index advances alongside the loop, so get_phpp_case(index) returns the case of the
            // same building part.
            foreach (dBuildingPart_PH ph in this.ListBuildingTypePH)
            {
                ph.Results.CreateOutput_Verfification(this);
                ph.Results.CreateOutput_RemRateReport(this);
                c_passive phCase = this.get_phpp_case(index);
                // The site, source and monthly energy reports are skipped for a part when its case
                // has Verification_PE_Value_Total equal to 3.
                if (phCase.Verification_PE_Value_Total != 3)
                {
                    ph.Results.CreateOutput_PassiveSiteEnergyReport(this);
                    ph.Results.CreateOutput_PassiveSourceEnergyReport(this);
                    ph.Results.CreateOutput_PassiveSiteEnergyMonthlyReport(this);
                }
                index++;
            }
            // After the component attachments are set, every construction's list_suRsiRse is
            // cleared.
            SC_ProgData.setList_ComponentAttachement(this.pVar.Building);
            foreach (d_Construction construction in SC_ProgData.d.ListConstruction)
                construction.list_suRsiRse.Clear();
            OutputPredefined.NewOutputTopic(SC_D.tr("Project data"), "WUFI®Passive", SC_ProgData.sFootnote(), 0, true);
            SC_ProgData.d.dProjectData.CreateOutput(OutputPredefined);

            OutputPredefined.NewOutputTopic(SC_D.tr("Climate"), "WUFI®Passive", SC_ProgData.sFootnote(), 0, true);
            this.pVar.Climate.PH_Climate.CreateOutput(OutputPredefined);
            foreach (dBuildingPart_PH buildingPart in this.ListBuildingTypePH)
            {
                buildingPart.CreateOutput_Input(OutputPredefined);
            }
            OutputPredefined.NewOutputTopic(SC_D.tr("HVAC"), "WUFI®Passive", SC_ProgData.sFootnote(), 0, true);
            this.CreateOutput_HVAC(OutputPredefined, this.getListRooms());

            foreach (dBuildingPart_PH buildingPart in this.ListBuildingTypePH)
            {
                buildingPart.Results.CreateOutput_Results(OutputPredefined);
            }
            OutputPredefined.NewOutputTopic(-99, SC_D.tr("User defined"), "WUFI®Passive", SC_ProgData.sFootnote(), 0);
        }

        /// <summary>
        /// Builds labels such as "Z.2, R.1, &lt;room type&gt;: &lt;room name&gt;". The zone counter
        /// advances for every zone, even zones with no rooms, and the room counter restarts at 1 in
        /// each zone.
        /// </summary>
        public C_BasicArrayList getListRooms()
        {
            C_BasicArrayList list = new C_BasicArrayList();
            int index = 0;
            foreach (d_Zone zone in this.pVar.Building.ListZones)
            {
                index++;
                int roomIndex = 0;
                foreach (dPH_Room room in zone.PH_Zone.ListRoom)
                {
                    roomIndex++;
                    ConnectedObject connected = new ConnectedObject();
                    connected.dr = room;
                    connected.name = SC_D.tr("Z.") + index.ToString() + ", ";
                    connected.name = connected.name + SC_D.tr("R.") + roomIndex.ToString() + ", " + connected.dr.Type;

                    // The name part and its colon are added only for rooms with a non-empty name.
                    if (room.Name.s != "")
                        connected.name = connected.name + ": " + room.Name.s;
                    list.Add(connected);
                }
            }
            return list;
        }

        /// <summary>
        /// Creates the c_passive case on first use and stores it on the building part, so repeated
        /// calls return the same instance.
        /// </summary>
        public c_passive get_phpp_case(int index = 0)
        {
            dBuildingPart_PH buildingPart = this.getPH_BuildingType(index);
            if (buildingPart.phpp_case == null)
                buildingPart.phpp_case = new c_passive();
            return buildingPart.phpp_case;
        }

        /// <summary>
        /// T picks the result: cBaseDataDyn gives a new output object built from the label and
        /// unit, double gives the value, and UNITid gives the unit. Any other type gives null. The
        /// value stays NaN unless OKcalc is true and eres is one of the listed cases.
        /// </summary>
        public object getOutputPH(Type T, enumPHres eres, enum_SF esf, int hintNr)
        {
            string nameStr = "";
            double num = double.NaN;

            UNITid unitId = default(UNITid);
            switch (eres)
            {
                case enumPHres.SiteEnergyDemand_Total_kWh_m2a:
                    nameStr = "Site energy";
                    unitId = UNITid.tot_eucPerNettArea;
                    break;
                case enumPHres.SpecificPowerInternal_W_m2:
                    nameStr = "Internal heat gains";
                    unitId = UNITid.tot_P_OI;
                    break;
                case enumPHres.LenghtHeatPeriod_Monatsv_d_a:
                    nameStr = "Length of heating period";
                    unitId = UNITid.tot_perYear;
                    break;
                case enumPHres.SupplyAirDemand_m3_h:
                    nameStr = "Supply air due to persons ";
                    unitId = UNITid.tot_VolF1;
                    break;
                case enumPHres.TotalExtractAirDemand_m3_h:
                    nameStr = "Total extract air demand";
                    unitId = UNITid.tot_VolF1;
                    break;
                case enumPHres.AverageAirFlowRate_m3_h:
                    nameStr = "Average air flow rate";
                    unitId = UNITid.tot_VolF1;
                    break;
                case enumPHres.AverageAirChangeRate_1_h:
                    nameStr = "Average air change rate";
                    unitId = UNITid.tot_1PTI;
                    break;
                // No unit is assigned here, so occupants keep default(UNITid).
                case enumPHres.NumberOfOccupants:
                    nameStr = "Number of occupants";
                    break;
                case enumPHres.VolumetricAirDemand_m3_h:
                    nameStr = "Volumetric requirement";
                    unitId = UNITid.tot_VolF1;
                    break;
                case enumPHres.DesignAirFlowRate_Max_m3_h:
                    nameStr = "Design air flow rate";
                    unitId = UNITid.tot_VolF1;
                    break;
            }
            if (SC_ProgData.OKcalc)
            {
                // The value always comes from building part 0, whatever the number of parts.
                c_passive phpp_case = this.get_phpp_case(0);
                if (phpp_case != null)
                {
                    switch (eres)
                    {
                        case enumPHres.SiteEnergyDemand_Total_kWh_m2a:
                            num = phpp_case.SiteEnergyDemand_Total_kWh_m2a;
                            break;

                        case enumPHres.SpecificPowerInternal_W_m2:
                            num = phpp_case.SpecificPowerInternal_W_m2;
                            break;

                        case enumPHres.LenghtHeatPeriod_Monatsv_d_a:
                            num = phpp_case.LenghtHeatPeriod_Monatsv_d_a;
                            break;
                        case enumPHres.SupplyAirDemand_m3_h:
                            num = phpp_case.SupplyAirDemand_m3_h;
                            break;
                        case enumPHres.TotalExtractAirDemand_m3_h:
                            num = phpp_case.TotalExtractAirDemand_m3_h;
                            break;
                        case enumPHres.AverageAirFlowRate_m3_h:
                            num = phpp_case.AverageAirFlowRate_m3_h;
                            break;
                        case enumPHres.AverageAirChangeRate_1_h:
                            num = phpp_case.AverageAirChangeRate_1_h;
                            break;
                        case enumPHres.NumberOfOccupants:
                            num = phpp_case.NumberOfOccupants;
                            break;
                        case enumPHres.VolumetricAirDemand_m3_h:
                            num = phpp_case.VolumetricAirDemand_m3_h;
                            break;
                        case enumPHres.DesignAirFlowRate_Max_m3_h:
                            num = phpp_case.DesignAirFlowRate_Max_m3_h;
                            break;
                    }
                }
            }
            object result = null;
            if (T == typeof(cBaseDataDyn))
            {
                // The value range of ±1E+100 leaves the displayed result effectively unlimited.
                cOutputNameValuePH cout = new cOutputNameValuePH(new String_NV(nameStr, unitId, "", 6, -1E+100, 1E+100), this, eres, esf);
                cout.HintNr = hintNr;
                result = cout;
            }

            else if (T == typeof(double))
                result = num;
            else if (T == typeof(UNITid))
                result = unitId;
            return result;
        }

        /// <summary>
        /// Unit choice: 1 selects energy per area; any other value selects energy per mass unit.
        /// Criteria 1 reads per-area values and uses a 240 SI / 70 IP axis. Other criteria read
        /// per-person values, and the axis depends on unit and requirement size.
        /// </summary>
        public void getResultsPH_PrimaryEnergy(c_passive phpp_case, out double dval, out double dreq, out double AxisMaxSI, out double AxisMaxIP, out int coutAxisSI, out int countAxisIP, out UNITid ui)
        {
            int peValueUnit = phpp_case.PE_Value_Unit;
            if (peValueUnit == 1)
                ui = UNITid.tot_Energyppf;
            else
                ui = UNITid.tot_energyUnitPerMassUnit;

            if (this.CertificateCriteria_PH.Val == 1)
            {
                dval = phpp_case.PE_Value_Total_kWh_m2a;
                dreq = phpp_case.PE_Value_Total_Requirement_kWh_m2a;
                AxisMaxSI = 240.0;
                AxisMaxIP = 70.0;
                coutAxisSI = 6;
                countAxisIP = 7;
            }
            else
            {
                dval = phpp_case.PE_Value_Total_kWh_Persona;
                dreq = phpp_case.PE_Value_Total_Requirement_kWh_Persona;
                if (peValueUnit == 1)
                {
                    // Example: unit 1 with a requirement of 800 keeps the 240/70 axis with 6/7
                    // divisions; a requirement of 1200 switches to 10000 with 5. The early return
                    // is possible because every out value is already assigned.
                    if (dreq < 1000.0)
                    {
                        AxisMaxSI = 240.0;
                        AxisMaxIP = 70.0;
                        coutAxisSI = 6;
                        countAxisIP = 7;
                        return;
                    }

                    AxisMaxSI = 10000.0;
                    AxisMaxIP = 10000.0;
                    coutAxisSI = 5;
                    countAxisIP = 5;
                }
                else
                {
                    AxisMaxSI = 10000.0;
                    AxisMaxIP = 10000.0;
                    coutAxisSI = 5;
                    countAxisIP = 5;
                }
            }
        }

        /// <summary>
        /// The order of these 16 names fixes the meaning of each index in the user factor arrays
        /// and must match the field order in SendData_PH.
        /// </summary>
        public void translatePE()
        {
            dVariant_PH.PEname = SC_D.tr(new string[]
            {
               "Oil" , "Natural Gas" , "LPG" , "Hard Coal" , "Wood" , "Electricity Mix" , "Electricity from photovoltaics" , "Hard Coal CGS 70% CHP" , "Hard Coal CGS 35% CHP" , "Hard Coal HS 0% CHP" , 
               "Gas CGS 70% CHP" , "Gas CGS 35% CHP" , "Gas HS 0% CHP" , "Oil CGS 70% CHP" , "Oil CGS 35% CHP" , "Oil HS 0% CHP"
            });
        }

        /// <summary>
        /// Narrows the allowed utilization values of every building part to match the certificate
        /// criteria. It runs before validation in CheckDataCalc_PH.
        /// </summary>
        public void AdjustToCertificateCriteria()
        {
            foreach (dBuildingPart_PH buildingPart in this.ListBuildingTypePH)
            {
                // Criteria 3 allows only residential value 1 and forces it; it also adds 7 to the
                // allowed non-residential values.
                if (this.CertificateCriteria_PH.Val == 3)
                {
                    buildingPart.UtilizationResidential_PH.Change_ValidListNumbers(new int[] { 1 });
                    buildingPart.UtilizationResidential_PH.Val = 1;
                    buildingPart.UtilizationNonResidential_PH.Change_ValidListNumbers(new int[] { 4, 5, 6, 7 });
                }
                else
                {
                    // With other criteria, non-residential value 7 is no longer allowed, so it is
                    // moved to 6. The residential value is not reset here.
                    buildingPart.UtilizationResidential_PH.Change_ValidListNumbers(new int[] { 1, 2, 3 });
                    buildingPart.UtilizationNonResidential_PH.Change_ValidListNumbers(new int[] { 4, 5, 6 });
                    if (buildingPart.UtilizationNonResidential_PH.Val == 7)
                        buildingPart.UtilizationNonResidential_PH.Val = 6;
                }
            }
        }

        /// <summary>
        /// Acts only after loading (coLoad true, before false). Files with data version below 0x30
        /// get target data 2, and their degree-days and price are blanked so that those fields
        /// start empty.
        /// </summary>
        public override void BeforeAfter_LoadSave(bool before, bool coLoad)
        {
            if (coLoad && !before)
            {
                if (SC_LS.DataVersion < 0x30)
                {
                    this.SelectionTargetData_PH.Val = 2;
                    this.HeatingDegreeDays.s = "";
                    this.CoolingDegreeDays.s = "";
                    this.ElectricityPrice.s = "";
                }
            }
        }


    }
}
