/*
 * Runs the whole passive-building calculation for one case and holds the helpers it needs: the
 * certification checks, the primary-energy and CO2 factor table, and ground-slab entry. calc_phpp
 * and calc_passive lead into calc_passive_do, which sets flags from the certification choice,
 * loads the factor table, fills NaN or missing inputs with defaults, then runs climate,
 * ventilation, heating, summer, electricity, verification and warnings in a fixed order. Heating,
 * summer and electricity are run twice, so the second pass sees values updated by the first.
 * Calculated_Once makes the auxiliary-electric items that are added automatically appear only on
 * the first run of an instance.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;


namespace passive
{
    public partial class c_passive
    {
        public void writeDebugFiles() { Debug_ReportFile = 1; }

        public Boolean Check_CertificationCriteria_PHIUS()
        {
            // Returns true only for criteria 2, 3, 5, 6, 7 and 8. Criteria 1 and 4, and any other
            // number, give false.
            if (Choice_CertificationCriteria == 2 || Choice_CertificationCriteria == 3 ||
                Choice_CertificationCriteria == 5 || Choice_CertificationCriteria == 6 ||
                Choice_CertificationCriteria == 7 || Choice_CertificationCriteria == 8) { return true; }
            else { return false; }
        }

        public Boolean Check_CertificationCriteria_PHIUS2018andLater()
        {
            // Same set as Check_CertificationCriteria_PHIUS without 2. Criterion 2 passes the
            // broader check but not this one.
            if (Choice_CertificationCriteria == 3 ||
               Choice_CertificationCriteria == 5 || Choice_CertificationCriteria == 6 ||
               Choice_CertificationCriteria == 7 || Choice_CertificationCriteria == 8) { return true; }
            else { return false; }
        }

        public Boolean Check_CertificationCriteria_Italy()
        {
            // Only criterion 4 counts. It is paired with the PHIUS check when the room ventilation
            // volume is decided.
            if (Choice_CertificationCriteria == 4) { return true; }
            else { return false; }
        }

        /// <summary>
        /// Returns a 2x16 table. Row 0 feeds PrimaryEnergyFactor_kWh_kWh and row 1 feeds
        /// CO2EmissionsFactor_g_kWh in calc_passive_do. The literal builds a new array on every
        /// call, so the edits below never carry over to later calls. Only cell [0,5] depends on
        /// country and criterion, plus [1,5] for country 3.
        /// </summary>
        public double[,] get_PECO2factors(int This_Choice_CertificationCriteria, int This_Choice_LocationCountry)
        {
            double[,] PECO2factors = new double[,]{
        {1.10, 1.10, 1.10, 1.10,     0.20,    2.70,     0.70, 0.80, 1.10, 1.50,     0.70, 1.10, 1.50, 0.80, 1.10, 1.50 },
        {0.31, 0.25, 0.27, 0.44,     0.05,    0.68,     0.25, 0.24, 0.32, 0.41,    -0.07, 0.13, 0.32, 0.10, 0.25, 0.41 }};

            //UK
            /*source: https://www.bre.co.uk/filelibrary/SAP/2012/1226-Revised-Fuel-Emission-Factors-for-SAP-2012-151113.pdf*/
            if (This_Choice_LocationCountry == 1)
            {
                // Criterion numbers outside 1..8 (for example 0) drop to the final else and get
                // 2.40. For example, country 1 with criterion 7 gives 1.80.
                if (This_Choice_CertificationCriteria == 1) { PECO2factors[0, 5] = 2.70; }
                else if (This_Choice_CertificationCriteria == 2) { PECO2factors[0, 5] = 3.16; /*+17% to account for transmission losses*/ }
                else if (This_Choice_CertificationCriteria == 3) { PECO2factors[0, 5] = 2.80; }
                else if (This_Choice_CertificationCriteria == 4) { PECO2factors[0, 5] = 2.97; }
                else if (This_Choice_CertificationCriteria == 5) { PECO2factors[0, 5] = 2.80; }
                else if (This_Choice_CertificationCriteria == 6) { PECO2factors[0, 5] = 2.80; }
                else if (This_Choice_CertificationCriteria == 7) { PECO2factors[0, 5] = 1.80; }
                else if (This_Choice_CertificationCriteria == 8) { PECO2factors[0, 5] = 1.80; }
                else { PECO2factors[0, 5] = 2.40; /*2011 factors kWh_kWh*/ }
            }

            //US 
            else if (This_Choice_LocationCountry == 4)
            {
                // Same shape as the branch for country 1, but criteria 3 and 5 to 8 all give 1.96.
                // For example, country 4 with criterion 3 sets [0,5] to 1.96, and criterion 2 sets
                // 3.16.
                if (This_Choice_CertificationCriteria == 1) { PECO2factors[0, 5] = 2.70; }
                else if (This_Choice_CertificationCriteria == 2) { PECO2factors[0, 5] = 3.16; /*+17% to account for transmission losses*/ }
                else if (This_Choice_CertificationCriteria == 3) { PECO2factors[0, 5] = 1.96; }
                else if (This_Choice_CertificationCriteria == 4) { PECO2factors[0, 5] = 2.97; }
                else if (This_Choice_CertificationCriteria == 5) { PECO2factors[0, 5] = 1.96; }
                else if (This_Choice_CertificationCriteria == 6) { PECO2factors[0, 5] = 1.96; }
                else if (This_Choice_CertificationCriteria == 7) { PECO2factors[0, 5] = 1.96; }
                else if (This_Choice_CertificationCriteria == 8) { PECO2factors[0, 5] = 1.96; }
                else { PECO2factors[0, 5] = 2.40; /*2011 factors kWh_kWh*/ }
            }

            //CH
            else if (This_Choice_LocationCountry == 5)
            {
                // For country 5 the criterion is ignored, and every criterion gets 2.77.
                PECO2factors[0, 5] = 2.77; //Treatment and Transportation according to Ecoinvent 2.2
            }

            //FR
            else if (This_Choice_LocationCountry == 3)
            {
                // For country 3 both rows change, and the criterion is ignored.
                PECO2factors[0, 5] = 2.97;
                // This is the only place where row 1 is changed. Every other country keeps the
                // literal 0.68 in [1,5].
                PECO2factors[1, 5] = 0.75; //g/kWh
                /*https://www.edf.fr/en/the-edf-group/invested-in-society/the-edf-group-and-the-climate/towards-carbon-neutrality/carbon-mitigation-contribution-in*/
                /*https://www.actu-environnement.com/media/pdf/entreprises_rapports/edf/2019-edf-rse-eng.pdf */
            }

            else
            {
                // Any country code besides 1, 3, 4 and 5 gets 2.40, whatever the criterion.
                PECO2factors[0, 5] = 2.40; /*2011 factors kWh_kWh*/
            }
            return PECO2factors;
        }

        /// <summary>
        /// Builds the full table just to read cell [0,5]. It therefore follows the same country and
        /// criterion fallbacks as get_PECO2factors.
        /// </summary>
        public double get_PrimaryEnergyFactorElectricMix_kWh_kWh(int This_Choice_CertificationCriteria, int This_Choice_LocationCountry)
        {
            return get_PECO2factors(This_Choice_CertificationCriteria, This_Choice_LocationCountry)[0, 5];
        }

        /// <summary>
        /// Passes the same region to both factor objects. The second argument picks which factor
        /// set each object takes.
        /// </summary>
        public void set_PrimaryEnergy_Region(int Region_)
        {
            //new ocnstant 0 = primary energy, 1 = CO2
            PrimaryEnergyFactor_kWh_kWh.set_Region(Region_, 0);
            // calc_passive_do overwrites these values through set_Values unless
            // Choice_LocationCountry is 6.
            CO2EmissionsFactor_g_kWh.set_Region(Region_, 1);
        }

        /// <summary>
        /// Kept as a second entry point. It does nothing beyond calc_passive.
        /// </summary>
        public void calc_phpp()
        {
            calc_passive();
        }

        public void calc_passive()
        {
            // The version strings are stored before the calculation runs. FileVersion is null when
            // the assembly has no file-version attribute, because of the ?. operator.
            var assembly = Assembly.GetExecutingAssembly();
            AssemblyVersion = assembly.GetName().Version.ToString();
            FileVersion = assembly.GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version;

            calc_passive_do();

            // writeDebugFiles sets Debug_ReportFile to 1. Once set, every later calc_passive call
            // writes the reports.
            if (Debug_ReportFile == 1)
            {
                // The file name joins PlatformName with CaseName after RemoveInvalidCharacters, so
                // a case name with path-illegal characters can still form a file name.
                string ReportFilePath =  "PassiveReport_" + PlatformName + "_" + RemoveInvalidCharacters(CaseName) + ".txt";
                // The path is relative to the process's current directory at run time, not to the
                // executable's folder.
                ReportFilePath = Path.Combine(Directory.GetCurrentDirectory(), ReportFilePath);
          
         
                // Both report writers receive the same path, text version first.
                reportToFileText(ReportFilePath);
                reportToFile(ReportFilePath);
            }

        }

        //checkwarnings must always be last
        public void calc_passive_do()
        {
            // ErrorCode is reset on every run. The errorCodes list that gets 201 further down is
            // not cleared here.
            ErrorCode = 0;

            // Criterion 1 clears the 2015 flags but leaves Check_ACH_Volumetric_Requirement
            // untouched, so it keeps whatever value it already had.
            if (Choice_CertificationCriteria == 1)
            {
                Choice_2015_SmallChanges = false;
                Choice_2015_IHG = false;
                Choice_2015_2PeakCooling = false;
                Choice_2015_CoolingCalc = false;
                Choice_Version_FoundationChanges = false;

                Check_CountPEsavingsIn = false;
            }
            else if (Choice_CertificationCriteria == 2)
            {
                Choice_2015_SmallChanges = true;
                Choice_2015_IHG = true;
                Choice_2015_2PeakCooling = true;
                Choice_2015_CoolingCalc = true;
                Choice_Version_FoundationChanges = true;

                Check_CountPEsavingsIn = true;
                Check_ACH_Volumetric_Requirement = true;
            }
            else
            {
                Choice_2015_SmallChanges = true;
                Choice_2015_IHG = true;
                Choice_2015_2PeakCooling = true;
                Choice_2015_CoolingCalc = true;
                Choice_Version_FoundationChanges = true;

                Check_CountPEsavingsIn = true;
                Check_ACH_Volumetric_Requirement = false;
            }

            // For PHIUS criteria with one of the three USA utilisation patterns, a given internal
            // power value switches the case to user-input values. A NaN value leaves
            // Choice_TypeOfValuesUsed as it was.
            if (Check_CertificationCriteria_PHIUS())
            {
                if (Choice_UtilisationPattern == (int)enum_UtilisationPattern.USA_apartment || Choice_UtilisationPattern == (int)enum_UtilisationPattern.USA_multifamily || Choice_UtilisationPattern == (int)enum_UtilisationPattern.USA_single_family)
                { if (!double.IsNaN(SpecificPowerInternal_W_m2)) { Choice_TypeOfValuesUsed = 1; } /* 1 = USER_INPUT, see 'enum_Choice_TypeOfValuesUsed' */ }
            }

            // Country 6 skips the table, so both factor objects keep the values they already hold,
            // for example those from set_PrimaryEnergy_Region.
            if (Choice_LocationCountry != 6)
            {
                double[,] PECO2factors = this.get_PECO2factors(Choice_CertificationCriteria, Choice_LocationCountry);

                // Row 0 is handed over in column order 0..15. set_Values takes the columns by
                // position, so the table layout and the parameter order must stay in step.
                PrimaryEnergyFactor_kWh_kWh.set_Values(PECO2factors[0, 0], PECO2factors[0, 1], PECO2factors[0, 2], PECO2factors[0, 3], PECO2factors[0, 4], PECO2factors[0, 5], PECO2factors[0, 6], PECO2factors[0, 7], PECO2factors[0, 8], PECO2factors[0, 9], PECO2factors[0, 10], PECO2factors[0, 11], PECO2factors[0, 12], PECO2factors[0, 13], PECO2factors[0, 14], PECO2factors[0, 15]);
                CO2EmissionsFactor_g_kWh.set_Values(PECO2factors[1, 0], PECO2factors[1, 1], PECO2factors[1, 2], PECO2factors[1, 3], PECO2factors[1, 4], PECO2factors[1, 5], PECO2factors[1, 6], PECO2factors[1, 7], PECO2factors[1, 8], PECO2factors[1, 9], PECO2factors[1, 10], PECO2factors[1, 11], PECO2factors[1, 12], PECO2factors[1, 13], PECO2factors[1, 14], PECO2factors[1, 15]);
            }

            // This is taken after the factors are loaded, so it reflects the table values for this
            // run.
            StaticPrimaryEnergyFactor_kWh_kWh = PrimaryEnergyFactor_kWh_kWh;


            PlannedAnnualElectricityGeneration_Input_kWh_a = 0.0;
            // A NaN planned generation counts as 0 kWh, so later sums do not turn into NaN.
            if (Double.IsNaN(PlannedAnnualElectricityGeneration_kWh_a)) { PlannedAnnualElectricityGeneration_Input_kWh_a = 0; }
            else { PlannedAnnualElectricityGeneration_Input_kWh_a = PlannedAnnualElectricityGeneration_kWh_a; }


            // Choice 2 takes the occupant count from input. Any other choice derives it from area,
            // for example 140 m2 / 35 = 4 occupants.
            if (Choice_PlanedNumberOfOccupants == 2)
            {
                NumberOfOccupants = NumberOfOccupantsInput;
            }
            else
            {
                NumberOfOccupants = this.TreatedFloorArea_m2 / 35.0; //35 in PHPP
            }

            TreatedFloorArea_ft2 = c_UNIT.convert(UNIT_id.m2__ft2, TreatedFloorArea_m2, UNIT_SYSTEM.SI);

            // The loop merges all units. Any unit that needs defrost sets Check_DefrosterHX. This
            // code only ever sets it to 1, never back to 0.
            if (VentilationUnit.Count > 0)
            {
                for (int k = 0; k < VentilationUnit.Count; k++)
                {
                    if (VentilationUnit[k].Check_DefrostRequired == 1) //defroste required
                    {
                        Check_DefrosterHX = 1;


                        // The defrost threshold becomes the highest
                        // TemperatureBelowDefrostMustBeUsed among the units that need defrost. For
                        // example, units with -5 and -3 give -3. A value already held before the
                        // loop also takes part in the comparison.
                        if (!Double.IsNaN(DefrostingHXfrom_degreeC))
                        {
                            if (VentilationUnit[k].TemperatureBelowDefrostMustBeUsed > DefrostingHXfrom_degreeC)
                            { DefrostingHXfrom_degreeC = VentilationUnit[k].TemperatureBelowDefrostMustBeUsed; }
                        }
                        else
                        {
                            DefrostingHXfrom_degreeC = VentilationUnit[k].TemperatureBelowDefrostMustBeUsed;
                        }
                    }

                    if (VentilationUnit[k].NoSummerBypass == 1)
                    {
                        Check_MechanicalVentilationSummer_withHR = 1;
                        // A summer control of 0 means none has been chosen. The first unit decides
                        // it: 4 when that unit has no summer bypass, 1 otherwise. Later units
                        // cannot change it once it is nonzero.
                        if (Choice_HeatAndMoistureRecovery_ControlSummer == 0)
                        {
                            Choice_HeatAndMoistureRecovery_ControlSummer = 4;
                        }
                    }
                    else
                    {
                        if (Choice_HeatAndMoistureRecovery_ControlSummer == 0)
                        {
                            Choice_HeatAndMoistureRecovery_ControlSummer = 1;
                        }
                    }

                    if (VentilationUnit[k].WithinThermalEnvelope > 0.5) //within envelope
                    {
                        Check_VentilationSystemWithinThermalEnvelope = 1;
                    }
                }
            }

            // This recomputes the flag from the final control choice and overrides what the loop
            // set. Controls 1 to 3 give 0, and any other value, including 4, gives 1.
            if (Choice_HeatAndMoistureRecovery_ControlSummer == 1 || Choice_HeatAndMoistureRecovery_ControlSummer == 2 || Choice_HeatAndMoistureRecovery_ControlSummer == 3) { Check_MechanicalVentilationSummer_withHR = 0; }
            else { Check_MechanicalVentilationSummer_withHR = 1; }



            // Entries of application type 10 with zero or NaN demand are dropped.
            for (int i = 0; i < electricAuxiliary.Count; i++)
            {
                if (electricAuxiliary[i].ApplicationType == 10)
                {
                    if (electricAuxiliary[i].NormDemand == 0 || Double.IsNaN(electricAuxiliary[i].NormDemand))
                    {
                        //remove the item from the electricAuxiliary list
                        electricAuxiliary.RemoveAt(i);
                        // After RemoveAt, the next item moves into index i. Stepping back makes
                        // the loop check it instead of skipping it.
                        i--;
                    }
                }
            }

            // Calculated_Once is only set to 1 at the end of the run, so the automatic fan entry
            // is added on the first calculation only. Repeated runs do not stack duplicate items.
            if (VentilationUnit.Count > 0 && Check_CalcAuxiliaryEnergyVentilationWinter == 1 && Calculated_Once < 1) //automaticall detected ventilation fans but not specified
            {
                add_ElectricAuxiliary(1, 1, Check_VentilationSystemWithinThermalEnvelope, Double.NaN);
            }

            if (Check_DefrosterHX == 1)
            {
                if (Calculated_Once < 1)
                {
                    add_ElectricAuxiliary(3, 1, Check_VentilationSystemWithinThermalEnvelope, Double.NaN);
                }

                if (double.IsNaN(DefrostingHXfrom_degreeC))
                {
                    // When no unit supplied a threshold, -7.8 is used and error code 201 is
                    // recorded for the warnings.
                    DefrostingHXfrom_degreeC = (-7.8); errorCodes.Add(201);
                }
            }



            // This is reset so that a result from an earlier run cannot leak through if the
            // calculation stops partway.
            this.SpecificHeatingDemand_kWh_m2a = 0.0;

            // For PHIUS or Italy criteria, a room volume that was entered is kept and is only
            // derived when it is NaN. Every other criterion always recomputes it as area times
            // clear height, for example 100 m2 * 2.5 m = 250 m3.
            if (Check_CertificationCriteria_PHIUS() || Check_CertificationCriteria_Italy())
            {
                if (Double.IsNaN(RoomVentilationVolume_m3))
                {
                    RoomVentilationVolume_m3 = TreatedFloorArea_m2 * this.ClearRoomHeight_m;
                }
            }
            else
            {
                if (this.NetAirVolumePressureTest_m3 == 0 || Double.IsNaN(NetAirVolumePressureTest_m3))
                {
                    NetAirVolumePressureTest_m3 = RoomVentilationVolume_m3;
                }
                RoomVentilationVolume_m3 = TreatedFloorArea_m2 * this.ClearRoomHeight_m;
            }

            // If the volume is still 0 or NaN, it falls back to the enclosed volume, but only when
            // that is positive. If not, the volume stays unusable.
            if (this.RoomVentilationVolume_m3 == 0 || Double.IsNaN(RoomVentilationVolume_m3))
            {
                if (this.Enclosed_Volumen_Ve_m3 > 0)
                {
                    this.RoomVentilationVolume_m3 = this.Enclosed_Volumen_Ve_m3;
                }
            }

            // When no value is given, the daily hot-water use per person is 25 for residential, 12
            // for other buildings, and 0 when there is no DHW distribution at all.
            if (Double.IsNaN(DHWconsumptionPerPersonAndDay_l_personday))
            {
                if (dhwDistribution.Count > 0)
                {
                    if (Choice_BuildingType == (int)enum_BuildingType.Residential) { DHWconsumptionPerPersonAndDay_l_personday = 25; }
                    else { DHWconsumptionPerPersonAndDay_l_personday = 12; }
                }
                else { DHWconsumptionPerPersonAndDay_l_personday = 0; }
            }

            if (Double.IsNaN(TemperatureOfMechanicalServicesRoom_degreeC)) { TemperatureOfMechanicalServicesRoom_degreeC = 0; }

            // Climate runs before ventilation, and both run before the summer inputs below are
            // prepared.
            calc_climate();
            calc_ventilation();

            if (Check_2015_OldGUI_Input == false)
            {
                // These summer inputs are NaN-cleaned so the sums below stay finite.
                // DesignSupplyVentilationACHSummer_1_h is used without such a check.
                if (Double.IsNaN(NaturalWindowACHSummer_1_h)) { NaturalWindowACHSummer_1_h = 0; }
                if (Double.IsNaN(DesignNightWindowVentilationACHSummer_1_h)) { DesignNightWindowVentilationACHSummer_1_h = 0; }
                if (Double.IsNaN(DesignAdditionalMechanicalACHSummer_1_h)) { DesignAdditionalMechanicalACHSummer_1_h = 0; }
                if (Double.IsNaN(DesignExhaustVentilationACHSummer_1_h)) { DesignExhaustVentilationACHSummer_1_h = 0; }

                AirChangeRateByNatural_1_h_summer = NaturalWindowACHSummer_1_h;
                MechanicalVentilationSummer_1_h = DesignSupplyVentilationACHSummer_1_h + DesignExhaustVentilationACHSummer_1_h;
                // The night ventilation type comes from the two night rates. For example, window
                // 0.5 with mechanical 0 gives 2, both positive gives 4, and both 0 keep 1.
                Choice_WindowNightVentilation = 1;
                if (DesignNightWindowVentilationACHSummer_1_h > 0 && DesignAdditionalMechanicalACHSummer_1_h > 0) { Choice_WindowNightVentilation = 4; } //operable and mechanical
                if (DesignNightWindowVentilationACHSummer_1_h > 0 && DesignAdditionalMechanicalACHSummer_1_h == 0) { Choice_WindowNightVentilation = 2; } //operable windows only
                if (DesignNightWindowVentilationACHSummer_1_h == 0 && DesignAdditionalMechanicalACHSummer_1_h > 0) { Choice_WindowNightVentilation = 3; } //mechanical only
                CorrespondingAirChangeRateNightVentilation_1_h = DesignNightWindowVentilationACHSummer_1_h + DesignAdditionalMechanicalACHSummer_1_h;


                // Mechanical air counts only in the share the humidity recovery lets through. For
                // example, 0.3 * (1 - 0.6) = 0.12. With natural 0.1 and night window 0.5, the
                // ambient rate becomes 0.12 + 0.6 = 0.72 1/h.
                HygricallyEffectiveMechAirChangeRate_Summer_1_h = MechanicalVentilationSummer_1_h * (1 - EfficiencyHumidityRecUsed);
                DirectAmbientAirChangeRate_Summer_1_h = (AirChangeRateByNatural_1_h_summer + DesignNightWindowVentilationACHSummer_1_h);
                AmbientAirChangeRate_Summer_1_h = (HygricallyEffectiveMechAirChangeRate_Summer_1_h + DirectAmbientAirChangeRate_Summer_1_h);


            }
            else
            {
                // The old-GUI input only gets NaN cleanup, and the summer rates keep their entered
                // values.
                if (Double.IsNaN(AirChangeRateByNatural_1_h_summer)) { AirChangeRateByNatural_1_h_summer = 0; }
                if (Double.IsNaN(DesignNightWindowVentilationACHSummer_1_h)) { DesignNightWindowVentilationACHSummer_1_h = 0; }
            }

            //MechanicalVentilationSummer_1_h only if mechanical exhaust and supply
            if (MechanicalVentilationSummer_1_h > 0
                || ((DesignSupplyVentilationACHSummer_1_h + DesignExhaustVentilationACHSummer_1_h) > 0 && Check_CalcAuxiliaryEnergyVentilationSummer == 1))
            {
                // The summer ventilation auxiliary item is added once, on the first calculation.
                if (Calculated_Once < 1)
                {
                    add_ElectricAuxiliary(2, 1, Check_VentilationSystemWithinThermalEnvelope, double.NaN);
                }
            }

            // Choice_2015_SmallChanges is false only for criterion 1, so this extra item never
            // appears for criterion 1.
            if (DesignAdditionalMechanicalACHSummer_1_h > 0 && Check_CalcAuxiliaryEnergyVentilationSummer == 1 && Choice_2015_SmallChanges)
            {
                if (Calculated_Once < 1)
                {
                    add_ElectricAuxiliary(201, 1, Check_VentilationSystemWithinThermalEnvelope, double.NaN);
                }
            }

            calc_heatingdemand();
            calc_monthlymethod();

            // Choice 1 takes the monthly-method result, and any other choice takes the other
            // heating-demand result.
            if (this.Choice_Verification == 1) { SpecificHeatingDemand_kWh_m2a = SpecificAnnualHeatDemand_Monatsv_kWh_m2a; }
            else { SpecificHeatingDemand_kWh_m2a = SpecificAnnualHeatingDemand_HD_kWh_m2a; }

            calc_heatingload();
            // The iteration counter is zeroed before the summer calculation and again at the end
            // of the run.
            iteration = 0;
            calc_summer();
            CalculationIteration = 1;
            if (this.Choice_BuildingType == (int)enum_BuildingType.Residential) { calc_electricity(); }
            else { calc_electricity_nondom(); }
            FinalEnergyDemandDHW_kWh_a = this.finalEnergyDemandDHW_calc_kWh_a();
            calc_IHG();
            calc_heatingdemand();
            calc_monthlymethod();

            if (this.Choice_Verification == 1) { SpecificHeatingDemand_kWh_m2a = SpecificAnnualHeatDemand_Monatsv_kWh_m2a; }
            else { SpecificHeatingDemand_kWh_m2a = SpecificAnnualHeatingDemand_HD_kWh_m2a; }

            // A NaN heating demand is reported as 0, and the hygrothermal input is flagged as not
            // OK, so later sums stay finite.
            if (Double.IsNaN(SpecificHeatingDemand_kWh_m2a))
            {
                SpecificHeatingDemand_kWh_m2a = 0;
                HygrothermalOK_Input = false;
            }

            // The second pass repeats heating load, summer and electricity with the values from
            // the first pass.
            calc_heatingload();
            calc_summer();
            CalculationIteration = 2;
            if (this.Choice_BuildingType == (int)enum_BuildingType.Residential) { calc_electricity(); }
            else { calc_electricity_nondom(); }

            //we do not know at this point if hours of unmatching humidty will be zero
            if (Check_PanelCooling == 1 || Check_SupplyAirCooling == 1
                || Check_RecirculationCooling == 1 || Check_AdditionalDehumidification == 1) { UnsatisfiedCollingDemand = 0; }
            else
            {
                // With no active cooling or dehumidification, any positive overheating frequency
                // marks cooling demand as unmet. For example, 0.05 gives 1.
                if (FrequencyOfOverheating > 0.0) { UnsatisfiedCollingDemand = 1; }
                else { UnsatisfiedCollingDemand = 0; }
            }

            // Verification runs after both passes, so it uses the second-pass results.
            calc_verification(); //also calculate annual total

            ///////////specidic results

            calc_resultsforwufiplus();
            // Reporting and Manual J steps follow verification and come before the warnings check.
            calc_SiteEnergyMonthlyReport();
            calc_manualJ();
            checkforwarnings(); //checkwarnings must always be last
            // From here on, repeated calls on the same instance skip every automatic
            // add_ElectricAuxiliary step.
            Calculated_Once = 1;
            iteration = 0;
        }
     

        /// <summary>
        /// Adds one ground entry to the ground list on each call and counts the calls in
        /// add_floorslabcalls.
        /// </summary>
        public void add_floorslab(double ThermalConductivity_W_mK_, double HeatCapacity_MJ_m3K_, double FloorSlabArea_m2_, double FloorSlabPerimeter_m_,
            double U_Value_FloorSlab_BasementCeiling_W_m2K_, int Choice_FloorSlabType_, double BasementDepth_m_, double U_Value_WallBelowGround_W_m2K_,
            double AirChangeUnheatedBasement_1_h_, double BasementVolume_m3_, double HeightBasementWallAboveGround_m_, double U_Value_WallAboveGround_W_m2K_,
            double U_Value_Basement_FloorSlab_W_m2K_, double PerimeterInsulationWidthDepth_m_, double PerimeterInsulationThickness_m_, double ConductivityPerimeterInsulation_W_mK_,
            int Choice_PositionOfThePerimeterInsulation_, double U_Value_CrawlSpace_W_m2_K_, double HeightOfCrawlSpaceWall_m_,
            double AverageU_Value_CrawlSpaceWall_W_m2_K_, double AreaOfVentilationOpeningsCrawlSpace_m2_, double PhaseShiftMonths_, double HarmonicFraction_W_K_,
            double DepthOfTheGroundwaterTable_m_, double GroundwaterFlowRate_m_d_)
        {
            add_floorslabcalls += 1;

            // When countfloorslabinputs is -1, all arguments are ignored and a default c_ground is
            // added.
            if (countfloorslabinputs == -1)
            {
                this.ground.Add(new c_ground());
            }
            else
            {
                // Arguments are passed in order, with NaN in the two crawl-space slots that have
                // no parameter here. A new argument must be inserted at the matching position.
                this.ground.Add(new c_ground(ThermalConductivity_W_mK_, HeatCapacity_MJ_m3K_, FloorSlabArea_m2_, FloorSlabPerimeter_m_,
                U_Value_FloorSlab_BasementCeiling_W_m2K_, Choice_FloorSlabType_, BasementDepth_m_, U_Value_WallBelowGround_W_m2K_,
                AirChangeUnheatedBasement_1_h_, BasementVolume_m3_, HeightBasementWallAboveGround_m_, U_Value_WallAboveGround_W_m2K_,
                U_Value_Basement_FloorSlab_W_m2K_, PerimeterInsulationWidthDepth_m_, PerimeterInsulationThickness_m_, ConductivityPerimeterInsulation_W_mK_,
                Choice_PositionOfThePerimeterInsulation_, U_Value_CrawlSpace_W_m2_K_, HeightOfCrawlSpaceWall_m_,
                 AverageU_Value_CrawlSpaceWall_W_m2_K_, AreaOfVentilationOpeningsCrawlSpace_m2_, Double.NaN/*Choice_CalculationVersion_IncludingTemperatureFactor_CrawlSpace_Ceiling_*/, Double.NaN/*Temperature_in_crawl_space_m_*/, PhaseShiftMonths_, HarmonicFraction_W_K_,
            DepthOfTheGroundwaterTable_m_, GroundwaterFlowRate_m_d_));
            }
        }
    }
}
