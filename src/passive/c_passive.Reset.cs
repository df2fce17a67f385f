/*
 * Puts every calculation field of c_passive back to a fixed starting state, so that a new building
 * calculation begins from known values. calc_reset assigns zero, false, NaN or a fixed non-zero
 * default to each scalar field. It allocates fresh arrays, either zero-filled by the runtime or
 * filled explicitly with NaN. It loads built-in twelve-value climate rows through set_climate_vals
 * and pushes default values into the Solarcollector, CompactUnit and HeatRecoveryUnit objects.
 * Input fields and result fields are cleared side by side, so anything written to them before the
 * call is lost.
 */
using Newtonsoft.Json;
namespace passive
{
    public partial class c_passive
    {
        #region "Reset/Initialisierung Variablen"
        /// <summary>
        /// Call this before any project input is written. It overwrites inputs such as climate,
        /// geometry, boiler and ventilation values as well as results, so calling it after loading
        /// discards what was loaded. CompactUnit, HeatRecoveryUnit and Solarcollector are
        /// dereferenced with no null check, so those objects must already exist or the call throws
        /// NullReferenceException. The array sizes CountClimateConditions, HeatingLoadConditions,
        /// CoolingLoadConditions and CountCoolingConditions must not be negative, or the allocation
        /// throws OverflowException.
        /// </summary>
        public void calc_reset()
        {
            // Cleared at the same point as all results, so after a reset this marker and the
            // zeroed result fields agree that nothing has been computed yet.
            Calculated_Once = 0;
            // Starts as true rather than false, unlike almost every other flag in this method. A
            // check that only ever sets it to false therefore decides the outcome for the next
            // run.
            HygrothermalOK_Input = true;

            DebugUnit1 = 0.0;
            // Restored to 4 rather than 0. Any branch on Choice_Version takes the 4 case until an
            // input overrides it.
            Choice_Version = 4;
            // These three design values start as NaN, not 0. A formula that reads one before it is
            // set yields NaN instead of a plausible-looking number. Every <, > or == test against
            // NaN is false, so code that checks for "not yet set" has to use double.IsNaN.
            HeatingDesignTemperature_F = double.NaN;
            CoolingDesignTemperature_F = double.NaN;
            DDHR_grains_lb = double.NaN;

            HourlyClimateMeanAmbientTemperature_degreeC = 0.0;
            HourlyClimateHorizontalSolarRadiationSum_kWh_m2a = 0.0;
            // The WUFIplus marker and the add_floorslabcalls count both restart at 0, so whatever
            // they record after a reset covers only the run that follows it.
            WUFIplusCalculation = 0;
            add_floorslabcalls = 0;
            // Both auxiliary-energy default markers are cleared together. This keeps the "set for
            // this calculation" marker from carrying over from one run into the next while the
            // other marker is already back at 0.
            DefaultValuesAuxiliaryEnergy = 0;
            DefaultValuesAuxiliaryEnergySetForThisCalculation = 0;
            //Planning Fields
            TreatedFloorArea_m2 = 0.0;
            // Like TreatedFloorArea_m2 just above, the room height starts at 0.0. A per-area or
            // per-volume quotient taken before real geometry is loaded divides by zero. For
            // doubles that gives Infinity, or NaN when the numerator is also 0, not an exception,
            // so such results fail quietly rather than loudly.
            ClearRoomHeight_m = 0.0;
            // The three selector fields start at 0. Code that switches on them takes its 0 case
            // until the inputs supply another choice.
            Choice_BuildingType = 0;
            Choice_TypeOfValuesUsed = 0;
            Choice_UtilisationPattern = 0;

            // Both the occupant selector and the entered occupant count are cleared, so neither a
            // stale choice nor a stale count survives from an earlier project.
            Choice_PlanedNumberOfOccupants = 0;
            NumberOfOccupantsInput = 0.0;
            // c_Wert_Luft is restored to 0.33 on every reset. Unlike the planning inputs around
            // it, it is not left at 0.
            c_Wert_Luft = 0.33;
            NumberOfHouseholds = 0.0;
            Choice_Verification = 0;
            // The interior temperature is reset to 0.0, not NaN. A temperature difference computed
            // against it before input therefore produces a finite number rather than a NaN that
            // would flag the missing input.
            InteriorTemperature_degreeC = 0.0;
            SpecificCapacity_Wh_m2K = 0.0;
            ThermalConductivity_W_mK = 0.0;
            HeatCapacity_MJ_m3K = 0.0;
            OverheatingLimitIndoorTemperature_Summer_degreeC = 0.0;
            BasementDepth_m = 0.0;
            // The basement defaults to not unconditioned. BasementDepth_m, just above, is also
            // 0.0.
            UnconditionedBasement = false;
            // The reduction factor for extension group 3 gets a non-zero default of 0.75. Its
            // ground counterpart, TemperatureUserDefinedReductionFactor_Ground further down,
            // starts at 0.0, so the two groups behave differently until inputs set them.
            TemperatureUserDefinedReductionFactor_GroupExtention3 = 0.75;
            // The three phase-shift and shift-of-average values start as NaN. Any expression built
            // from them stays NaN until they are assigned.
            PhaseShiftMonths = double.NaN;
            ShiftOfAverageTemperature_K = double.NaN;
            PhaseShift_AverageSurfaceTemperature = double.NaN;

            // Each solar fraction is paired with a ...WasInput flag, and both halves are cleared
            // together. A fraction of 0.0 with its flag false then reads as "not entered" rather
            // than "entered as zero". The same pairing is reset for the heat-pump combination, the
            // boiler and the compact unit.
            SolarFractionForSpaceHeating_DistrictHeat = 0.0;
            SolarFractionForSpaceHeating_DistrictHeatWasInput = false;
            // HeatSource_DistrictHeating is a selector reset to 0. The transfer-station
            // utilisation factor starts at 0.0, so anything multiplied by it is 0 until input.
            HeatSource_DistrictHeating = 0;
            UtilisationFactorOfHeatTransferStation = 0.0;

            SolarFractionForSpaceHeating_HPcombination = 0.0;
            SolarFractionForSpaceHeating_HPcombinationWasInput = false;

            //Boiler fields
            BoilerTypeID = 0;

            SolarFractionForSpaceHeating = 0.0;
            SolarFractionForSpaceHeatingWasInput = false;
            Check_InEnvelopeBoiler = 0;
            DesignOutput_Boiler_kW_Input = 0.0;
            DesignOutput_Boiler_kW_Input = double.NaN;
            Check_InEnvelopeBoiler = 0;
            // Every boiler ..._Input value here becomes NaN. Their computed counterparts further
            // down, such as BoilerEfficiencyAt30Load and StandbyHeatLossBoilerAt70C, start at 0.0.
            // An input that is still NaN after loading therefore stays distinguishable from a
            // calculated value.
            BoilerEfficiencyAt30Load_Input = double.NaN;
            BoilerEfficiencyAtNormalOutput_Input = double.NaN;
            StandbyHeatLossBoilerAt70C_Input = double.NaN;
            AverangeReturnTemperatureMeasuredAd30Load_Input = double.NaN;
            Check_Boiler_Condensing = 0;
            // The three average boiler temperatures, one per design pair of flow and return
            // values, start as NaN, like the other boiler inputs.
            AverageBoilerTemperatureDesign_70_55_degreeC = double.NaN;
            AverageBoilerTemperatureDesign_55_45_degreeC = double.NaN;
            AverageBoilerTemperatureDesign_35_28_degreeC = double.NaN;
            // The basic-cycle and constant-operation inputs of the heat generator are also NaN. A
            // formula that combines several of them yields NaN if any one is still unset.
            EfficiencyOfHeatGeneratorInBasicCycle_Input = double.NaN;
            EfficiencyOfHeatGeneratorInConstantOperation_Input = double.NaN;
            AverageFractionOfHeatOutputReleasedToHeatingCircuit_Input = double.NaN;
            TemperatureDifferenceBetweenPowerOnOff_K_Input = double.NaN;
            AreaOfMechanicalRoom_m2_Input = double.NaN;
            UsefulHeatOutputPerBasicCycle_Input = double.NaN;
            AveragePowerOutputOfTheHeatGenerator_Input = double.NaN;
            // The pellet transport and control-only check values are reset to 0.0. The two demand
            // inputs after them go to NaN instead.
            Check_NoTransportForPellets_input = 0.0;
            Check_OnlyControl = 0.0;
            HE_DemandBasicCycle_Input = double.NaN;
            PowerConsumptionStatRun_Input = double.NaN;

            //Climate
            Latitude_degree = 51.3;
            // The site coordinates, the measuring altitude and the summer daily temperature swing
            // are restored to fixed non-zero defaults along with the built-in climate rows below.
            // Only AltitudeBuildingSite_m starts as NaN, so it differs from NaN only once a
            // building altitude is supplied.
            LongitudeEast_degree = 9.4;
            AltitudeMeasuredDate_m = 112;
            DailyTemperatureSwingSummer_K = 11.7;//Tagesschwankungssumme
            AltitudeBuildingSite_m = double.NaN;

            //Offline Klimadaten
            set_climate_vals(1, new double[] { -1.3, 0.6, 4.1, 9.5, 12.9, 15.7, 18.0, 18.3, 14.4, 9.1, 4.7, 1.3 });
            // set_climate_vals takes a row index and an array of twelve values. Rows 1 to 9 are
            // each loaded exactly once in this block, and every array has the same twelve-entry
            // length as the monthly result arrays reset later.
            set_climate_vals(2, new double[] { 10.416, 15.456, 25.296, 46.080, 60.264, 71.280, 74.400, 52.080, 34.560, 24.552, 12.960, 7.440 });
            set_climate_vals(3, new double[] { 18.6, 24.864, 39.432, 90.0, 97.464, 108.0, 116.064, 85.56, 64.8, 37.944, 20.16, 11.16 });
            set_climate_vals(4, new double[] { 41.664, 40.992, 59.520, 98.640, 88.536, 93.600, 100.440, 83.328, 82.8, 60.264, 38.88, 24.552 });
            // Row 5 receives exactly the same twelve values as row 3.
            set_climate_vals(5, new double[] { 18.6, 24.864, 39.432, 90.0, 97.464, 108.0, 116.064, 85.56, 64.8, 37.944, 20.16, 11.16 });
            set_climate_vals(6, new double[] { 24.552, 34.944, 61.008, 136.8, 156.984, 184.32, 189.72, 133.176, 97.2, 55.8, 28.080, 16.368 });
            // Rows 7 and 9 are filled entirely with NaN. Any value read from them stays NaN until
            // real climate data replaces the row.
            set_climate_vals(7, new double[] { double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN });
            // Each value in row 8 is exactly 9.0 below the matching value in row 1. For example,
            // -1.3 becomes -10.3 and 18.3 becomes 9.3.
            set_climate_vals(8, new double[] { -10.3, -8.4, -4.9, 0.5, 3.9, 6.7, 9.0, 9.3, 5.4, 0.1, -4.3, -7.7 });
            set_climate_vals(9, new double[] { double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN });

            // Set only after all nine built-in rows are in place, so when calc_reset returns the
            // flag and the loaded climate data agree.
            default_climate = true;
            //Heating Load design conditions
            HeatingLoad_AmbientTemperature_Input_degreeC = new double[] { -10.56257617, -1.249122522 };
            // Each heating-load design array holds two entries, index 0 and index 1, one per
            // design case. The per-case result arrays further down are sized by
            // HeatingLoadConditions rather than by a literal 2.
            HeatingLoad_RadiationNorth_Input_W_m2 = new double[] { 10.0, 5.0 };
            HeatingLoad_RadiationEast_Input_W_m2 = new double[] { 30.0, 5.0 };
            HeatingLoad_RadiationSouth_Input_W_m2 = new double[] { 90.0, 10.0 };
            HeatingLoad_RadiationWest_Input_W_m2 = new double[] { 35.0, 5.0 };
            // The global-radiation pair follows the same two-entry layout as the north, east,
            // south and west arrays above, so all five can be indexed with the same case number.
            HeatingLoad_RadiationGlobal_Input_W_m2 = new double[] { 40.0, 10.0 };
            //Cooling Load design conditions
            CoolingLoad_AmbientTemperature_Input_degreeC = 24.0;
            // The first cooling-load design set is made of scalars with fixed non-zero defaults.
            // Only its dew-point value is NaN.
            CoolingLoad_RadiationNorth_Input_W_m2 = 100.0;
            CoolingLoad_RadiationEast_Input_W_m2 = 180.0;
            CoolingLoad_RadiationSouth_Input_W_m2 = 200.0;
            CoolingLoad_RadiationWest_Input_W_m2 = 180.0;
            CoolingLoad_RadiationGlobal_Input_W_m2 = 330.0;
            CoolingLoad_DrewPoint = double.NaN;
            // The second cooling-load design set uses two-entry arrays that are all NaN. Anything
            // computed from them stays NaN until both entries are supplied.
            CoolingLoad2_AmbientTemperature_Input_degreeC = new double[] { double.NaN, double.NaN };
            CoolingLoad2_RadiationNorth_Input_W_m2 = new double[] { double.NaN, double.NaN };
            CoolingLoad2_RadiationEast_Input_W_m2 = new double[] { double.NaN, double.NaN };
            CoolingLoad2_RadiationSouth_Input_W_m2 = new double[] { double.NaN, double.NaN };
            CoolingLoad2_RadiationWest_Input_W_m2 = new double[] { double.NaN, double.NaN };
            CoolingLoad2_RadiationGlobal_Input_W_m2 = new double[] { double.NaN, double.NaN };
            CoolingLoad2_DrewPoint = new double[] { double.NaN, double.NaN };
            // The sky temperature for cooling is also a two-entry NaN array, matching the
            // CoolingLoad2 layout rather than the scalar set.
            CoolingLoad_SkyTemperature = new double[] { double.NaN, double.NaN };


            //Compact Unit
            SolarFractionForSpaceHeating_CompactUnit = 0.0;
            SolarFractionForSpaceHeating_CompactUnitWasInput = false;
            EfficiencySHXExhaustAirMixing = 0.0;
            // These lines write into the existing CompactUnit object instead of replacing it, so
            // every holder of a reference to that object sees the reset values.
            CompactUnit.EffectiveHeatRecoveryEfficiency = 0.0;
            CompactUnit.ElectricEfficiency_Wh_m3 = 0.0;
            // Each CompactUnit measurement series gets a new four-entry array filled with NaN.
            // Code that kept a reference to an old array still sees the old values, because only
            // the field now points to the new one.
            CompactUnit.AmbientAirTemperature_degreeC = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
            CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
            CompactUnit.MeasuredCOPHeating = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
            CompactUnit.AmbientAirTemperatureDHW_degreeC = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
            CompactUnit.MeasuredThermalPowerDHWStorageHeatingUp_kW = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
            CompactUnit.MeasuredThermalPowerDHWStorageReload_kW = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
            CompactUnit.MeasuredCOPDHWStorageHeatingUp = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
            CompactUnit.MeasuredCOPDHWStorageReload = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
            // The standby series follows the same four-entry NaN layout as the heating and DHW
            // series above.
            CompactUnit.AmbientAirTemperatureStandby_degreeC = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
            CompactUnit.MeasuredThermalPowerHeatPumpStandby_kW = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
            CompactUnit.MeasuredCOPStandby = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
            // The compact unit's storage loss, standby temperature, priority and frost check, and
            // added exhaust-air flow all return to zero.
            CompactUnit.SpecificHeatLossStorageInclConnections_kW = 0.0;
            CompactUnit.AverageStorageTemperatureInStandbyMode_degreeC = 0.0;
            CompactUnit.Check_HeatPumpPriorityDHW = 0;
            CompactUnit.Check_FrostProtection_Hydraulic = 0;
            CompactUnit.VolumeFlowRateOfAddedExhaustAir_m3_h = 0.0;

            // Both the entered and the used humidity recovery efficiency start as NaN. A result
            // that depends on either stays NaN until one of them is assigned.
            EfficiencyHumidityRec = double.NaN;
            EfficiencyHumidityRecUsed = double.NaN;
            // The supply-air, recirculation, dehumidification and panel cooling switches all start
            // off at 0. Their coil temperatures and air flows are 0.0 as well.
            Check_SupplyAirCooling = 0.0;
            Check_SupplyAirCoolingOnOff = 0.0;
            MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC = 0.0;
            Check_RecirculationCooling = 0.0;
            Check_RecirculatingAirOnOff = 0.0;
            Check_AdjustRecirculationAirVolumeFlow = 0;
            MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC = 0.0;
            VolumeFlowRate_RecirculatingAir_m3_h = 0.0;
            Check_AdditionalDehumidification = 0.0;
            Check_UseDehumidificationHeat = 0;
            MaxHumidityRatio_Dehumidification_g_kg = 0.0;
            HumiditySources_g_m2h = 0.0;
            HumidityCapacityBuilding_g_g_kg_m3 = 0.0;
            // The humidity at the start of the cooling period gets a non-zero default of 8.0. The
            // other humidity values around it are 0.0.
            HumidityAtBeginningOfCoolingPeriod_g_kg = 8.0;
            Check_PanelCooling = 0.0;
            // Like CompactUnit, the HeatRecoveryUnit object must already exist. Its efficiency,
            // electric efficiency, frost check and subsoil heat exchanger efficiency are written
            // in place.
            HeatRecoveryUnit.HeatRecoveryEfficiency = 0.0;
            HeatRecoveryUnit.ElectricEfficiency_Wh_m3 = 0.0;
            HeatRecoveryUnit.Check_FrostProtectionRequired = 0;
            HeatRecoveryUnit.SHX_Efficiency_SubsoilHeatExchanger = 0.0;
            // The maximum supply-air temperature is a non-zero limit of 52.0. It pairs with
            // MinSupplyAirTemperature_degreeC = 3.0 near the end of this method, so both bounds
            // are available before any input is loaded.
            InputMaxSupplyAirTemperature_degreeC = 52.0;
            InputSumDesignRoomVolumeFlowRate_m2_h = 0.0;
            // Two new four-entry zero arrays for daily operation hours and factors.
            // VS_AirFlowRate_m3_h and VS_AirChangeRate_1_h in the b4 region are also four entries
            // long, so the same index range 0 to 3 is valid for all four arrays.
            VS_DailyOperationDuration_h_d = new double[4];
            VS_FactorsReferencedToMaximum = new double[4];
            Check_VentilationSystemWithinThermalEnvelope = 0;
            // The mechanical services room temperature and the ventilation unit room temperature
            // start as NaN, not 0.0.
            TemperatureOfMechanicalServicesRoom_degreeC = double.NaN;
            TermperatureVentilationUnitRoom_degreeC = double.NaN;
            Check_TypeOfVentilationSystem_PureExtractAir = 0;

            SupplyAirPerPerson_m3_Ph = 0.0;
            InfiltrationPressureTest_1_h = 0.0;
            // The infiltration unit selector is 1, not 0, while both infiltration values beside it
            // are 0.0. Picking a unit therefore does not imply that a value was entered.
            Choice_InfiltrationUnit = 1;
            InfiltrationPressureTest_m3_hm2 = 0.0;
            NetAirVolumePressureTest_m3 = 0.0;
            Choice_NonCombustible = 0;
            ExhaustVentilation_DailyExhaustTotal_m3 = 0.0;
            ExhaustVentilation_DailyExhaustRateTotal_m3_h = 0.0;

            // The supply/ambient duct and the extract/exhaust duct each have width, insulation,
            // reflective check, conductivity and length reset to 0. A duct length of 0.0 makes any
            // per-metre loss product 0.
            NominalWidth_SupplyOrAmbientAirDuct_mm = 0.0;
            InsultingThickness_SupplyOrAmbientAirDuct_mm = 0.0;
            Check_Reflective_SupplyOrAmbientAirDuct = 0;
            ThermalConductivity_SupplyOrAmbientAirDuct_W_mK = 0.0;
            Lenght_SupplyOrAmbientAirDuct_m = 0.0;
            NominalWidth_ExtractOrExhaustAirDuct_mm = 0.0;
            Insulting_Thickness_ExtractOrExhaustAirDuct_mm = 0.0;
            Check_Reflective_ExtractOrExhaustAirDuct = 0;
            ThermalConductivity_ExtractOrExhaustAirDuct_W_mK = 0.0;
            Lenght_ExtractOrExhaustAirDuct_m = 0.0;


            // Every covered-fraction field for each heat generator is zeroed. After a reset, no
            // generator covers any share of space heating or DHW, and the fractions sum to 0, not
            // 1, until inputs set them.
            CovererdFractionOfSpaceHeatingDemand_Electricity = 0.0;
            CoveredFractionOfDHWDemand_Electricity = 0.0;
            
            CovererdFractionOfSpaceHeatingDemand_HeatPump = 0.0;
            CoveredFractionOfDHWDemand_HeatPump = 0.0;
            // The heat pump's annual coefficient of performance starts at 0.0. Dividing a heat
            // demand by it before it is set gives Infinity, not an exception.
            AnnualCoefficientOfPerformance_HeatPump = 0.0;
            TotalSystemPerformanceRatioOfHeatGenerator_HeatPump = 0.0;

            CovererdFractionOfSpaceHeatingDemand_CompactHeatPumpUnit = 0.0;
            CoveredFractionOfDHWDemand_CompactHeatPumpUnit = 0.0;

            CovererdFractionOfSpaceHeatingDemand_Combination = 0.0;
            CoveredFractionOfDHWDemand_Combination = 0.0;

            CovererdFractionOfSpaceHeatingDemand_Boiler = 0.0;
            CoveredFractionOfDHWDemand_Boiler = 0.0;

            CovererdFractionOfSpaceHeatingDemand_DistrictHeat = 0.0;
            CoveredFractionOfDHWDemand_DistrictHeat = 0.0;

            CovererdFractionOfSpaceHeatingDemand_Other = 0.0;
            CoveredFractionOfDHWDemand_Other = 0.0;
            // The performance ratio of the other generator starts at 0.0. Its primary energy and
            // CO2 factors below start as NaN instead.
            PerformanceRatioOfHeatGenerator_Other = 0.0;

            AnnualCoolingCOP = 0.0;
            AnnualNetSiteEnergyUseWithRenewables_kWh_a = 0.0;

            SpecificAnnualNetSiteEnergyUseWithRenewables_kWh_m2a = 0.0;
            SpecificAnnualNetSiteEnergyUsePerPersonWithRenewables_kWh_m2a = 0.0;
            FinalEnergyDemand_LargeAppliances_kWh_a = 0.0;
            FinalEnergyDemand_Lighting_kWh_a = 0.0;
            FinalEnergyDemand_Miscellaneou_kWh_a = 0.0;
            SourceEnergyDemand_LargeAppliances_kWh_a = 0.0;
            SourceEnergyDemand_Lighting_kWh_a = 0.0;
            SourceEnergyDemand_Miscellaneou_kWh_a = 0.0;

            // With these factors NaN, any primary energy or CO2 figure for the other generator
            // computed as energy times factor is NaN until real factors are supplied.
            PrimaryEnergyFactor_Other_kWh_kWh = double.NaN;
            CO2_Emissionsfactor_Other_g_kWh = double.NaN;
            // The site-energy savings from solar power, with and without the utilisation-one
            // variant, begin at 0.0.
            SiteEnergy_SavingsDueToSolarPower_kWh_m2a = 0.0;
            SiteEnergy_SavingsDueToSolarPowerUtilizationOne_kWh_m2a = 0.0;

            //Results
            //Import results
            AnnualNetSiteEnergyUseWithRenewables_kWh_a = 0.0;
            // The imported primary-energy totals and per-area and per-person values are cleared
            // together, so no value from a previous project survives among them.
            TotalPEEnergyUseWithRenewables_kWh_a = 0.0;
            SpecificPEEnergyUseWithRenewables_kWh_m2a = 0.0;
            SpecificPEEnergyUsePerPersonWithRenewables_kWh_Pers_m2a = 0.0;
            //=1-'03_Verification'!$G$213
            PE_SavingsDueToSolarPower_kWh_m2a = 0.0;
            //=1-'03_Verification'!$G$214
            PE_SavingsDueToSolarPowerUtilizationOne_kWh_m2a = 0.0;
            //=1-'03_Verification'!$G$215
            CO2_SavingsDueToSolarPower_kg_m2a = 0.0;


            // The source energy for space cooling starts at 0.0, like the other source-energy
            // demands above.
            SourceEnergySpaceCooling_kWh_a = 0.0;

            // The call resets the parameters of the existing Solarcollector object rather than
            // creating a new one, so Solarcollector must already exist. Its nine arguments are
            // restored on every reset, independent of any project input.
            Solarcollector.set_Parameters(0.854, 3.37, 0.0104, 4.7, 0.97, 0.94, 546.0, 2.6, 1); //0.854, 3.37, 0.0104, 4.7, 0.97, 0.94, 546,2.6
            // The collector area and every orientation and shading value start at 0.0. With an
            // area of 0, any solar yield scaled by area is 0 until inputs arrive.
            SolarCollectorArea_m2 = 0.0;
            DeviationFromNorth_degrees = 0.0;
            AngleOfInclinationFromTheHorizontal_degrees = 0.0;
            HeightOfTheCollectorField_m = 0.0;
            HeightOfShadingObject_m = 0.0;
            HorizontalDistanceToTheShadingObject_m = 0.0;
            Additional_ShadingReductionFactor = 0.0;
            RoomTemperatureSolarStorage_degreeC = 0.0;
            //Ventilation Preparation
            CorrespondingAirChangeRateNightVentilation_1_h = 0.0;

            // The three natural and window summer air-change inputs are NaN, while the mechanical
            // summer rate just below is 0.0. Only the first group propagates NaN if it is used
            // before input.
            AirChangeRateByNatural_1_h_summer = double.NaN;
            NaturalWindowACHSummer_1_h = double.NaN;
            DesignNightWindowVentilationACHSummer_1_h = double.NaN;
            MechanicalVentilationSummer_1_h = 0.0;
            Check_MechanicalVentilationSummer_withHR = 0.0;
            // Night window ventilation defaults to choice 1, not 0.
            Choice_WindowNightVentilation = 1;
            MinimumAcceptableIndoorTemperature_degreeC = 0.0;
            // Availability of the other generator defaults to 1.0. This is one of the few
            // fractions here that does not start at 0.
            Availability_Other = 1.0;
            EfficiencySHXExhaustAirMixing = 0.0;
            // The six distribution-pipe input arrays each get three zero entries. The derived
            // distribution arrays in the b8 region are also three long, so indices 0 to 2 are
            // valid across inputs and results alike.
            LenghtOfDistributionPipes_m = new double[3];
            HeatLossCoefficientPerMeterDisPipe_W_mK = new double[3];
            TemperatureOfTheRoomPipesDisPass_degreeC = new double[3];
            DesignFlowTemperatureDisPipes_degreeC = new double[3];
            DesignSystemHeatingLoadDisPipes_kW = new double[3];
            Check_FlowTemperatureControl = new double[3];
            // The per-person DHW consumption starts as NaN rather than with a numeric default.
            DHWconsumptionPerPersonAndDay_l_personday = double.NaN;//32.6

            // The circulation-pipe and individual-pipe input arrays also hold three zero entries
            // each. They match the three-entry result arrays in the c region.
            LenghtOfCirculationPipes_m = new double[3];
            HeatLossCoefficientPerMeterCircPipe_W_m_K = new double[3];
            TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC = new double[3];
            DesignFlowTemperatureCircPipes_degreeC = new double[3];
            DailyRunningHoursOfTheCirculation_h_d = new double[3];
            TotalLengthOfIndividualPipes = new double[3];
            ExteriorIndividualPipeDiameter_m = new double[3];

            // The storage loss coefficient and storage room temperature start at 0.0. The
            // per-storage heat release array gets three zero entries.
            SpecificHeatLossesStorageTotal_W_K = 0.0;
            StorageRoomTemperature_degreeC = 0.0;
            AverageHeatReleaseFromStorage_W = new double[3];

            // The marginal DHW performance ratio input is NaN, while MarginalPerformanceRatio_DHW
            // further down starts at 0.0.
            MarginalPerformanceRatioDHW_Input = double.NaN;

            // Both internal point counters restart at 0, alongside the NaN-filled four-entry
            // CompactUnit arrays above.
            Count_TestPointsIntern = 0;
            Count_StandbyPointsIntern = 0;
            // The planned solar electricity generation and its primary-energy and CO2 values start
            // at 0.0, so no credit for solar electricity remains after a reset.
            PlannedAnnualElectricityGeneration_kWh_a = 0.0;
            PE_SolarElectricity_kWh_m2a = 0.0;
            CO2_Equivalent_SolarElectricity_kg_m2a = 0.0;

            //pass
            Used_ValueForDesignAirFlowVolume = 1;
            AverageGroundSurfaceTemperature_degreeC = 0.0;
            AverageAmbientTemperatureHeating_degreeC = 0.0;
            // The derived occupant count is separate from NumberOfOccupantsInput above, and both
            // are zeroed.
            NumberOfOccupants = 0.0;
            SpecificPowerInternal_W_m2 = 0.0;
            SpecificPowerInternal_Summer_W_m2 = 0.0;
            SpecificHeatingDemand_kWh_m2a = 0.0;




            // The room ventilation volume starts as NaN, so anything scaled by it before it is
            // computed or entered is NaN rather than 0.
            RoomVentilationVolume_m3 = double.NaN;

            // Each generator's results (final energy, primary energy and CO2 equivalent per square
            // metre) are cleared as a triplet. No generator keeps a partial result from an earlier
            // run.
            SpaceHeatingDemandInclusiveDistribution_kWh_m2a = 0.0;
            FinalEnergy_Cooling_kWh_m2a = 0.0;
            PE_Cooling_kWh_m2a = 0.0;
            CO2_Equivalent_Cooling_kg_m2a = 0.0;
            NonElectricDemand_HeatPump_DHWandLaundryDish_kWh_m2a = 0.0;
            ElectricityDemand_HeatPump_withoutDHWandLaundryDish_kWh_m2a = 0.0;
            FinalEnergy_HeatPump_kWh_m2a = 0.0;
            PE_HeatPump_kWh_m2a = 0.0;
            CO2_Equivalent_HeatPump_kg_m2a = 0.0;
            FinalEnergy_CompactUnit_kWh_m2a = 0.0;
            PE_CompactUnit_kWh_m2a = 0.0;
            CO2_Equivalent_CompactUnit_kg_m2a = 0.0;
            FinalEnergy_Combination_kWh_m2a = 0.0;
            PE_Combination_kWh_m2a = 0.0;
            CO2_Equivalent_Combination_kg_m2a = 0.0;
            FinalEnergy_Boiler_kWh_m2a = 0.0;
            PE_Boiler_kWh_m2a = 0.0;
            CO2_Equivalent_Boiler_kg_m2a = 0.0;
            FinalEnergy_DistrictHeat_kWh_m2a = 0.0;
            PE_DistrictHeat_kWh_m2a = 0.0;
            CO2_Equivalent_DistrictHeat_kg_m2a = 0.0;

            // The total heating and DHW performance figures start at 0.0.
            TotalPerformanceHeating = 0.0;
            TotalPerformanceDHW = 0.0;

            // The primary-energy and CO2 factors for cooling and electricity are NaN, not 0. A
            // product of energy and factor computed before they are set yields NaN rather than a
            // zero that looks valid.
            PrimaryEnergyFactor_Cooling_kWh_kWh = double.NaN;
            CO2_Emissionsfactor_Cooling_g_kWh = double.NaN;
            PrimaryEnergyFactor_Electricity_kWh_kWh = double.NaN;
            CO2_Emissionsfactor_Electricity_g_kWh = double.NaN;

            // The electricity breakdown, covering direct heating, DHW post-heating, appliances and
            // auxiliary electricity, restarts at 0.0 together with its final-energy,
            // primary-energy and CO2 totals.
            DirectElectricHeating_kWh_m2a = 0.0;
            ElectricPostheatingDHWLaundryandDish_kWh_m2a = 0.0;
            DirectElectric_DHWProduction_WithoutLaundryandDish_kWh_m2a = 0.0;
            ElectricityDemand_HouseholdAppliances_kWh_m2a = 0.0;
            ElectricityDemand_AuxiliaryElectricity_kWh_m2a = 0.0;
            FinalEnergy_Electricity_kWh_m2a = 0.0;
            PE_Electricity_kWh_m2a = 0.0;
            CO2_Equivalent_Electricity_kg_m2a = 0.0;
            // The other generator's demands and their primary-energy and CO2 counterparts are
            // zeroed in parallel blocks with the same suffix structure, so each demand line has
            // matching PE_ and CO2_ fields.
            AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a = 0.0;
            NonElectricDemand_DHWLaundryDish_Other_kWh_m2a = 0.0;
            AnnualEnergyDemand_DHW_WithoutLD_Other_kWh_m2a = 0.0;
            NonElecticDemand_CookingDrying_Gas_Other_kWh_m2a = 0.0;
            FinalEnergy_Other_kWh_m2a = 0.0;
            PE_AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a = 0.0;
            PE_NonElectricDemand_DHWLaundryDish_Other_kWh_m2a = 0.0;
            PE_AnnualEnergyDemand_DHW_WithoutLD_Other_kWh_m2a = 0.0;
            PE_NonElecticDemand_CookingDrying_Gas_Other_kWh_m2a = 0.0;
            PE_Other_kWh_m2a = 0.0;
            CO2_AnnualEnergyDemand_SpaceHeating_Other_kg_m2a = 0.0;
            CO2_NonElectricDemand_DHWLaundryDish_Other_kg_m2a = 0.0;
            CO2_AnnualEnergyDemand_DHW_WithoutLD_Other_kg_m2a = 0.0;
            CO2_NonElecticDemand_CookingDrying_Gas_Other_kg_m2a = 0.0;
            CO2_Equivalent_Other_kg_m2a = 0.0;
            // The building-wide primary-energy and CO2 totals start at 0.0.
            PE_Value_Total_kWh_m2a = 0.0;
            CO2_Equivalent_Total_kg_m2a = 0.0;
            FinalEnergy_WithoutAuxElectricity_kWh_m2a = 0.0;
            // The values excluding auxiliary electricity are mixed: the final energy is 0.0, while
            // the primary-energy value, the CO2 value and the factor are NaN.
            PE_Value_WithoutAuxElectricity_kWh_kWh = double.NaN;
            CO2_Equivalent_WithoutAuxElectricity_g_kWh = double.NaN;
            PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh = double.NaN;

            #region "a-Billanz Variablen'"
            // Each envelope area group starts at 0.0, including the three extension groups and the
            // wall to the neighbour.
            AreaExteriorDoor_m2 = 0.0;
            AreaExteriorWallAmbient_m2 = 0.0;
            AreaExteriorWallGround_m2 = 0.0;
            AreaRoofCeilingAmbient_m2 = 0.0;
            AreaFloorSlabBasementCeiling_m2 = 0.0;

            AreaWallToNeighbour_m2 = 0.0;
            AreaGroupExtention1_m2 = 0.0;
            AreaGroupExtention2_m2 = 0.0;
            AreaGroupExtention3_m2 = 0.0;

            // With the summed envelope areas at 0.0, a U-value or ratio computed by dividing by
            // them before geometry is loaded gives NaN or Infinity.
            AreaSumThermalEnvelope_m2 = 0.0;

            AreaSumEnvelopeArea_m2 = 0.0;
            AVRatio = 0.0;

            // The average U-values of each opaque element group restart at 0.0, including the
            // thermal bridge average.
            AverageU_Value_ExteriorDoor_W_m2_K = 0.0;
            AverageU_Value_ExteriorWallAmbient_W_m2K = 0.0;
            AverageU_Value_ExteriorWallGround_W_m2K = 0.0;
            AverageU_Value_RoofCeilingAmbient_W_m2K = 0.0;
            AverageU_Value_FloorSlapBasementCeiling_W_m2K = 0.0;
            AverageU_Value_WallToNeighbour_W_m2K = 0.0;
            AverageU_Value_GroupExtention1_W_m2K = 0.0;

            AverageU_Value_GroupExtention2_W_m2K = 0.0;
            AverageU_Value_GroupExtention3_W_m2K = 0.0;

            AverageU_Value_TB_W_m2K = 0.0;

            // Thermal bridge lengths and loss coefficients for the ambient, perimeter and
            // floor-slab cases are zeroed. Length-times-coefficient products start at 0.
            LengthThermalBridgeAmbient_m = 0.0;
            LengthThermalBridgePerimeter_m = 0.0;
            TBLossCoefficientAmbient = 0.0;
            TBLossCoefficientPerimeter = 0.0;
            TBLossCoefficientFloorSlap = 0.0;
            ExternalDimensionAppliedTBLossCoefficient_W_mK = 0.0;

            // The H values for windows by orientation, for each opaque group and for the three
            // thermal bridge kinds restart at 0.0. H_Value_Sum_W_K is zeroed with them, so the sum
            // cannot keep parts from an earlier run.
            H_Value_WindowNorth_W_K = 0.0;
            H_Value_WindowEast_W_K = 0.0;
            H_Value_WindowSouth_W_K = 0.0;
            H_Value_WindowWest_W_K = 0.0;
            H_Value_WindowHorizontal_W_K = 0.0;
            H_Value_ExteriorDoor_W_K = 0.0;
            H_Value_ExteriorWallAmbient_W_K = 0.0;
            H_Value_ExteriorWallGround_W_K = 0.0;
            H_Value_RoofCeilingAmbient_W_K = 0.0;
            H_Value_FloorSlapBasementCeiling_W_K = 0.0;
            H_Value_WallToNeighbour_W_K = 0.0;
            H_Value_GroupExtention1_W_K = 0.0;
            H_Value_GroupExtention2_W_K = 0.0;

            H_Value_GroupExtention3_W_K = 0.0;

            H_Value_ThermalBridgeAmbient_W_K = 0.0;
            H_Value_ThermalBridgePerimeter_W_K = 0.0;
            H_Value_ThermalBridgeFloorSlap_W_K = 0.0;
            H_Value_Sum_W_K = 0.0;

            // The area-weighted and plain average U-values of the whole envelope restart at 0.0.
            AverageU_Value_ThermalEnvelope_W_m2K = 0.0;

            // The ground reduction factor starts at 0.0, unlike the 0.75 default for extension
            // group 3.
            TemperatureUserDefinedReductionFactor_Ground = 0.0;// Other => T_ue
            H_Value_Weighted_W_K = 0.0;
            AverageU_Value_Weighted_ThermalEnvelope_W_m2K = 0.0;
            #endregion

            #region "b1-Rad'"
            // The summed solar aperture and both sky-temperature correction conductances start at
            // 0.0.
            SolarAperatureSum = 0.0;//"Summed main variables§$Solar_Aperatur_all
            CorrectionConductanceSky = 0.0;//"Average sky temperature §$Alpha_Strahlung_Korrigiert
            CorrectionConductanceAir = 0.0;//"Average sky temperature §$Alpha_Strahlung_Korrigiert
            // This array and the radiation and angle arrays below are sized by
            // CountClimateConditions. Every index into them must stay below that count.
            SumRadiatonSurfaces = new double[CountClimateConditions];

            // The annual radiation totals for each orientation and for the bottom surface restart
            // at 0.0. The matching per-condition arrays below are newly zero-filled.
            GlobalRadiationCardPoints_North_Total_kWh_m2a = 0.0;
            GlobalRadiationCardPoints_East_Total_kWh_m2a = 0.0;
            GlobalRadiationCardPoints_South_Total_kWh_m2a = 0.0;
            GlobalRadiationCardPoints_West_Total_kWh_m2a = 0.0;
            GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a = 0.0;
            GlobalRadiation_Bottom_Total_kWh_m2a = 0.0;
            GlobalRadiation_North = new double[CountClimateConditions];
            GlobalRadiation_East = new double[CountClimateConditions];
            GlobalRadiation_South = new double[CountClimateConditions];
            GlobalRadiation_West = new double[CountClimateConditions];
            GlobalRadiation_Horizontal = new double[CountClimateConditions];
            GlobalRadiation_Bottom = new double[CountClimateConditions];
            // The angle array and its cosine array are freshly allocated at the same length, so an
            // index valid in one is valid in the other.
            alpha = new double[CountClimateConditions];
            cos_alpha = new double[CountClimateConditions];

            // The east/west coefficient arrays hold four series (A0, A1, A2, B1), while the
            // north/south set has only A0 to A2. All are sized by CountClimateConditions.
            Var_A0_EastWest = new double[CountClimateConditions];
            Var_A1_EastWest = new double[CountClimateConditions];
            Var_A2_EastWest = new double[CountClimateConditions];
            Var_B1_EastWest = new double[CountClimateConditions];

            Var_A0_NorthSouth = new double[CountClimateConditions];
            Var_A1_NorthSouth = new double[CountClimateConditions];
            Var_A2_NorthSouth = new double[CountClimateConditions];

            // Window and glazing areas per orientation and their totals are zeroed, so each
            // glazing fraction formed as a ratio of the two would be 0/0, which is NaN, until
            // geometry is set.
            WindowAreaNorth_m2 = 0.0;
            WindowAreaEast_m2 = 0.0;
            WindowAreaSouth_m2 = 0.0;
            WindowAreaWest_m2 = 0.0;
            WindowAreaHorizontal_m2 = 0.0;
            WindowAreaTotal_m2 = 0.0;
            GlazingAreaNorth_m2 = 0.0;
            GlazingAreaEast_m2 = 0.0;
            GlazingAreaSouth_m2 = 0.0;
            GlazingAreaWest_m2 = 0.0;
            GlazingAreaHorizontal_m2 = 0.0;
            GlazingAreaTotal_m2 = 0.0;

            // Window U-values and g-values per orientation and their averages restart at 0.0.
            AverageU_Value_WindowNorth_W_m2K = 0.0;
            AverageU_Value_WindowEast_W_m2K = 0.0;
            AverageU_Value_WindowSouth_W_m2K = 0.0;
            AverageU_Value_WindowWest_W_m2K = 0.0;
            AverageU_Value_WindowHorizontal_W_m2K = 0.0;
            AverageU_Value_WindowTotal_W_m2K = 0.0;
            G_ValueWindowNorth = 0.0;
            G_ValueWindowEast = 0.0;
            G_ValueWindowSouth = 0.0;
            G_ValueWindowWest = 0.0;
            G_ValueWindowHorizontal = 0.0;
            AverageG_ValueWindowTotal = 0.0;

            // The glazing fraction per window orientation starts at 0.0.
            GlazingFractionWindowNorth = 0.0;
            GlazingFractionWindowEast = 0.0;
            GlazingFractionWindowSouth = 0.0;
            GlazingFractionWindowWest = 0.0;
            GlazingFractionWindowHorizontal = 0.0;

            // The solar reduction factors per orientation and their average restart at 0.0. A
            // solar gain multiplied by them is 0 until they are computed.
            ReductionFactorSolarRadiation_Window_North = 0.0;
            ReductionFactorSolarRadiation_Window_East = 0.0;
            ReductionFactorSolarRadiation_Window_South = 0.0;
            ReductionFactorSolarRadiation_Window_West = 0.0;
            ReductionFactorSolarRadiation_Window_Horizontal = 0.0;
            ReductionFactorSolarRadiation_Window_Average = 0.0;

            // Window transmission losses per orientation and their total restart at 0.0.
            TransmissionLossesWindowsNorth_20degree_kWh_a = 0.0;
            TransmissionLossesWindowsEast_20degree_kWh_a = 0.0;
            TransmissionLossesWindowsSouth_20degree_kWh_a = 0.0;
            TransmissionLossesWindowsWest_20degree_kWh_a = 0.0;
            TransmissionLossesWindowsHorizontal_20degree_kWh_a = 0.0;
            TransmissionLossesWindowsTotal_kWh_a = 0.0;


            // The average radiation on each window orientation restarts at 0.0.
            AverageGlobalRadiationWindowNorth_kWh_m2a = 0.0;
            AverageGlobalRadiationWindowEast_kWh_m2a = 0.0;
            AverageGlobalRadiationWindowSouth_kWh_m2a = 0.0;
            AverageGlobalRadiationWindowWest_kWh_m2a = 0.0;
            AverageGlobalRadiationWindowHorizontal_kWh_m2a = 0.0;

            // Solar heat gains per window orientation and their total are zeroed. The total cannot
            // retain contributions from a previous run.
            HeatGainsSolarRadiationWindowsNorth_kWh_a = 0.0;
            HeatGainsSolarRadiationWindowsEast_kWh_a = 0.0;
            HeatGainsSolarRadiationWindowsSouth_kWh_a = 0.0;
            HeatGainsSolarRadiationWindowsWest_kWh_a = 0.0;
            HeatGainsSolarRadiationWindowsHorizontal_kWh_a = 0.0;
            HeatGainsSolarRadiationWindowsTotal_kWh_a = 0.0;

            // The monthly radiation arrays per orientation are also sized by
            // CountClimateConditions, not by a literal 12.
            RadiationNorthMonthly = new double[CountClimateConditions];
            RadiationEastMonthly = new double[CountClimateConditions];
            RadiationSouthMonthly = new double[CountClimateConditions];
            RadiationWestMonthly = new double[CountClimateConditions];
            RadiationHorizontalMonthly = new double[CountClimateConditions];
            #endregion

            #region "b2-SH'"
            // The living area, heating period length, ventilation operating hours, air change
            // rate, design flow temperature and DHW system demand all restart at 0.0.
            LivingArea_m2 = 0.0;//Other"->$Nutzflaeche_Wohneinheit
            HeatingPeriod_d = 0.0;//"main variables",$Heizperiode â€“Besonderer Monat"Â§Main Varables
            OperationVentilationSystemWinter_kh_a = 0.0;//PE
            OperationVentilationSystemSummer_kh_a = 0.0;//PE
            AirChangeRate_1_h = 0.0;//Calc_V_Step'!$X$13
            DesignFlowTemperature_degreeC = 0.0;//'19_Aux_distribution'!$E$481
            DHW_SystemHeatDemand_kWh_a = 0.0;// '13_Simple_SH'!$E$244
            // The boiler rated power and load factor start at 0.0.
            BoilerRatedPower_kW = 0.0;//'14_Simple_DHW'!$H$37 
            LoadFactorBoiler = 0.0;
            // The auxiliary electricity demand and its per-area value, internal heat gains and
            // primary-energy figures restart at 0.0. Winter and summer gains are reset with the
            // total.
            ElectricityDemand_AuxElectricity_kWh_a = 0.0;//'10_Elec'!$H$8
            Specific_ElectricityDemand_AuxElectricity_kWh_m2a = 0.0;//'10_Elec'!$H$9
            IHG_AuxElectricity_Total_W = 0.0;
            IHG_AuxElectricity_Winter_W = 0.0;
            IHG_AuxElectricity_Summer_W = 0.0;
            PrimaryEnergyDemand_AuxElectricity_kWh_a = 0.0;//'10_Elec'!$G$8
            Specific_PrimaryEnergyDemand_AuxElectricity_kWh_m2a = 0.0;//'10_Elec'!
            #endregion

            #region "b3-HZ'"
            // The exhaust-air-mixing efficiency and its effective counterpart are zeroed here, at
            // the start of the b3 block.
            EfficiencySHXExhaustAirMixing = 0.0;
            EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing = 0.0;
            SpaceHeatingDemandAndDistributionLosses = 0.0;//Ntzw_Calc'!$E$69
            // The compact unit's heating demand, DHW demand and solar DHW fractions are reset
            // twice over: once plain and once as a _WD variant. Each pair starts equal at 0.0.
            EffectiveAnnualHeatingDemand_CompactUnit_kWh = 0.0;
            TotalHeatDemandOfDHWSystem_CompactUnit_kWh = 0.0;
            TotalHeatDemandOfDHWSystem_CompactUnit_WD_kWh = 0.0;
            SolarFractionForDHW_CompactUnit = 0.0;
            SolarFractionForDHW_CompactUnit_WD = 0.0;
            EffectiveDHWDemand_CompactUnit_kWh = 0.0;
            EffectiveDHWDemand_CompactUnit_WD_kWh = 0.0;//20.1.18
            // The compact unit's supply split, covering direct electricity, space heat by heat
            // pump, and winter and summer DHW and standby, is zeroed for both the plain and the
            // _WD set.
            HeatSupplyByDirectElectricity_CompactUnit_kWh_a = 0.0;  //Variable in Energiebilzanz
            SpaceHeatSupplyByHP_CompactUnit_kWh_a = 0.0;
            WinterDHWSuppliedByHP_CompactUnit_kWh_a = 0.0;
            WinterStandbyHeatSuppliedByHP_CompactUnit_kWh_a = 0.0;
            SummerDHWSuppliedByHP_CompactUnit_kWh_a = 0.0;
            SummerStandbyHeatSuppliedByHP_CompactUnit_kWh_a = 0.0;
            HeatSupplyByDirectElectricity_CompactUnit_WD_kWh_a = 0.0;   // Variable im Energiebilanz
            SpaceHeatSupplyByHP_CompactUnit_WD_kWh_a = 0.0;
            WinterDHWSuppliedByHP_CompactUnit_WD_kWh_a = 0.0;
            WinterStandbyHeatSuppliedByHP_CompactUnit_WD_kWh_a = 0.0;
            SummerDHWSuppliedByHP_CompactUnit_WD_kWh_a = 0.0;
            SummerStandbyHeatSuppliedByHP_CompactUnit_WD_kWh_a = 0.0;

            // The compact unit's primary-energy and CO2 factors start at 0.0 here, unlike the NaN
            // factors for cooling and electricity above. A product computed with them gives 0, not
            // NaN.
            PrimaryEnergyFactor_CompactUnit_kWh_kWh = 0.0;
            CO2_Emissionsfactor_CompactUnit_g_kWh = 0.0;
            // The compact unit's performance factors, final energy, primary energy, CO2 and annual
            // COP restart at 0.0.
            AveragePerformanceFactor_HP_Heating_CompactUnit1 = 0.0;
            AveragePerformanceFactor_HP_DHW_CompactUnit1 = 0.0;
            FinalEnergyDemandHeatGeneration_CompactUnit_kWh_a = 0.0;
            AnnualPrimaryEnergyDemand_CompactUnit_kWh_a = 0.0;
            AnnualCO2EquivalentEmissions_CompactUnit_kg_a = 0.0;
            PerformanceRatioOfHeatGenerator_DHW_Heating_CompactUnit = 0.0;
            AnnualCoefficientOfPerformance_CompactUnit = 0.0;

            // The compact unit's results including wash and dish are a separate set, zeroed
            // alongside the plain set, so the two never mix values from different runs.
            FinalEnergyDemandHeatGeneration_CompactUnit_withWashAndDish_kWh_a = 0.0;
            AnnualPrimaryEnergyDemand_CompactUnit_withWashAndDish_kWh_a = 0.0;
            AnnualCO2EquivalentEmissions_CompactUnit_withWashAndDish_kg_a = 0.0;
            PerformanceRatioOfHeatGenerator_DHW_Heating_CompactUnit_withWashAndDish = 0.0;
            PerformanceRatioOfHeatGenerator_DHW_CompactUnit_withWashAndDish = 0.0;
            PerformanceRatioOfHeatGenerator_Heating_CompactUnit_withWashAndDish = 0.0;
            AnnualCoefficientOfPerformance_CompactUnit_withWashAndDish = 0.0;

            // The heat-pump combination's performance factors and energy results are reset in the
            // same layout as the compact unit's, including a wash-and-dish variant.
            AveragePerformanceFactor_HP_DHW_HPcombination = 0.0;
            AveragePerformanceFactor_HP_Heating_HPcombination = 0.0;
            FinalEnergyDemandHeatGeneration_HPcombination_kWh_a = 0.0;
            AnnualPrimaryEnergyDemand_HPcombination_kWh_a = 0.0;
            AnnualCO2EquivalentEmissions_HPcombination_kg_a = 0.0;
            PerformanceRatioOfHeatGenerator_DHW_Heating_HPcombination = 0.0;
            AnnualCoefficientOfPerformance_HPcombination = 0.0;

            FinalEnergyDemandHeatGeneration_HPcombination_withWashAndDish_kWh_a = 0.0;
            AnnualPrimaryEnergyDemand_HPcombination_withWashAndDish_kWh_a = 0.0;
            AnnualCO2EquivalentEmissions_HPcombination_withWashAndDish_kg_a = 0.0;
            PerformanceRatioOfHeatGenerator_DHW_Heating_HPcombination_withWashAndDish = 0.0;
            AnnualCoefficientOfPerformance_HPcombination_withWashAndDish = 0.0;
            // The combination's effective heating and DHW demands, solar DHW fraction, factors and
            // direct-electric supply return to 0.0.
            EffectiveAnnualHeatingDemand_HPcombination_kWh = 0.0;
            TotalHeatDemandOfDHWSystem_HPcombination_kWh = 0.0;
            SolarFractionForDHW_HPcombination = 0.0;
            EffectiveDHWDemand_HPcombination_kWh = 0.0;
            PrimaryEnergyFactor_HPcombination_kWh_kWh = 0.0;
            CO2_Emissionsfactor_HPcombination_g_kWh = 0.0;
            HeatSupplyByDirectElectricity_HPcombination_kWh_a = 0.0;           
            // The heating and DHW final-energy splits including wash and dish are cleared for both
            // the combination and the compact unit.
            FinalEnergyDemandHeating_HPcombination_withWashAndDish_kWh_a = 0.0;
            FinalEnergyDemandDHW_HPcombination_withWashAndDish_kWh_a = 0.0;

            FinalEnergyDemandHeating_CompactUnit_withWashAndDish_kWh_a = 0.0;
            FinalEnergyDemandDHW_CompactUnit_withWashAndDish_kWh_a = 0.0;

            // The boiler's calculated intermediate values start at 0.0, while the matching
            // ..._Input values above start as NaN. Each pair therefore starts in a different
            // state.
            SpaceHeatingDemandAndDistributionLosses_kWh = 0.0;// '06_Boiler''!$E$97
            EffectiveAnnualHeatingDemand_Boiler_kWh = 0.0;// '06_Boiler'!$E$98
            SpaceHeatingDemandWithoutDistributionLosses_kWh = 0.0;//'06_Boiler'!$E$95
            EffectiveDHWDemand_boiler_kWh = 0.0;//06_Boiler'!$E$181
            LenghtOfTheHeatingPeriod_h = 0.0;//'06_Boiler'!$E$168
            UsefulHeatProvided_boiler_kWh_a = 0.0;//'06_Boiler'!$E$91
            MaxHeatingPowerRequiredForHeatingTheBuilding_kW = 0.0;//06_Boiler'!$E$39
            // The calculated and the final design output of the boiler are separate fields, and
            // both start at 0.0.
            DesignOutput_Boiler_kW_calculated = 0.0;//06_Boiler'!$H$37
            DesignOutput_Boiler_kW = 0.0;
            // All four boiler fuel and type checks (oil, gas, pellet, condensing) are cleared, so
            // no fuel type is selected after a reset.
            Check_Boiler_Oil = 0;
            Check_Boiler_Gas = 0;
            Check_Boiler_Pellet = 0;
            Check_Boiler_Condensing = 0;
            // The boiler's primary-energy and CO2 factors start at 0.0, like the compact unit's.
            PrimaryEnergyFactor_boiler_kWh_kWh = 0.0;
            CO2_Emissionsfactor_boiler_g_kWh = 0.0;
            // The efficiencies, standby losses and temperatures used by the boiler calculation
            // restart at 0.0.
            BoilerEfficiencyAt30Load = 0.0;//06_Boiler''!$E$16
            BoilerEfficiencyAtNormalOutput = 0.0;//06_Boiler'!$E$17
            StandbyHeatLossBoilerAt70C = 0.0;//06_Boiler'!$H$25
            AverangeReturnTemperatureMeasuredAd30Load = 0.0;//06_Boiler'!$E$21
            DesignFlowTemperatureDisPipes_degreeC_boiler = 0.0;//06_Boiler'!$E$21
            AverageBoilerTemperatureSpaceHeating_degreeC = 0.0;//06_Boiler'!$E$29
            AverageBoilerTemperature_summerDHW_degreeC = 0.0;//06_Boiler'!$E$30
            StandbyHeatLossAtAverageBoilerTemperatureHeating = 0.0;//06_Boiler'!$E$89
            StandbyHeatLossAtAverageBoilerTemperatureDHW = 0.0;//06_Boiler'!$E$134
            // The useful heat load and load fractions for heating and DHW restart at 0.0.
            AverageUsefulHeatLoadDHW_kW = 0.0;//06_Boiler'!$E$108
            LoadFractionBoilerHeating = 0.0;//06_Boiler'!$E$96
            LoadFractionBoilerDHW = 0.0;//06_Boiler'!$E$181
            // The heat-loss factors, efficiencies and load factors for interior and exterior
            // placement, operating temperature and condensation allowance are zeroed.
            HeatLossFactorHeating_Interior_Exterior = 0.0;//06_Boiler'!$E$100
            BoilerEfficiencyHeating_Interior_Exterior = 0.0;//06_Boiler'!$E$101
            LoadFactorBoilerHeating_UseAndOperatingTemp = 0.0;//06_Boiler'!$E$102
            BoilerEfficiencyHeating_CondensationAllowance = 0.0;//06_Boiler'!$E$103
            FractionOfStandbyLossesOutsideOfTheHeatingPeriod = 0.0;//06_Boiler'!$E$167
            LoadFactorBoilerDHW = 0.0;//06_Boiler'!$E$181
            // The boiler performance ratios for space heating, DHW and the boundary case restart
            // at 0.0.
            PerformanceRatioOfHeatGeneratorSpaceHeatRun_Boiler = 0.0;//06_Boiler'!$E$105
            PerformanceRatioOfHeatGeneratorDHW_Boiler = 0.0;//06_Boiler'!$E$173
            BoundaryPerformanceRatioOfHeatGenerator = 0.0;//06_Boiler'!$E$186
            // The basic-cycle and constant-operation results start at 0.0, matching the ..._Input
            // values reset as NaN above.
            EfficiencyOfHeatGeneratorInBasicCycle = 0.0;//06_Boiler'!$E$147
            EfficiencyOfHeatGeneratorInConstantOperation = 0.0;//06_Boiler'!$E$155
            AverageFractionOfHeatOutputReleasedToHeatingCircuit = 0.0;//06_Boiler'!$E$148
            TemperatureDifferenceBetweenPowerOnOff_K = 0.0;//06_Boiler'!$E$157
            AreaOfMechanicalRoom_m2 = 0.0;//06_Boiler'!$E$207
            UsefulHeatOutputPerBasicCycle = 0.0;//06_Boiler'!$E$149
            AveragePowerOutputOfTheHeatGenerator = 0.0;//06_Boiler'!$E$153
            HeatingEnergyDemandFactor = 0.0;//06_Boiler'!$E$152
            // The calculated and final basic-cycle demand and stationary-run power consumption are
            // separate pairs, and each member starts at 0.0.
            HE_DemandBasicCycle_calculated = 0.0;//06_Boiler'!$E$159
            HE_DemandBasicCycle = 0.0;//06_Boiler'!$E$39
            PowerConsumptionStatRun_calculated = 0.0;//06_Boiler'!$E$41
            PowerConsumptionStatRun = 0.0;//06_Boiler'!$E$41
            // The power factor, water volumes, cycles per day, non-useful heat output and
            // overheating factor restart at 0.0.
            PowerFactor = 0.0;//06_Boiler'!$E$151
            HeatingCircuitWaterVolumeInStorage = 0.0;//06_Boiler'!$E$204
            HeatingSystemWaterVolume = 0.0;//06_Boiler'!$E$204
            NumberOfBasicCyclesPerDay = 0.0;//06_Boiler'!$E$150
            NotUsefulDirectHeatOutputOfTheHeatGenerator = 0.0;//06_Boiler'!$E$154
            OverheatingFactor = 0.0;//06_Boiler'!$E$102
            // The basic-cycle heat fractions, summer DHW fraction and summer performance ratio are
            // zeroed.
            HeatFractionOfBasicCycle = 0.0;//06_Boiler'!E176
            HeatFractionOfBasicCycleDuringSummer = 0.0;//06_Boiler''!$E$175
            FractionOfHeatForDHWHeatingDuringSummer = 0.0;//06_Boiler'!$E$169
            PerformanceRatioHGforDHWinSummer = 0.0;//06_Boiler''!$E$171
            // The stationary-run duration, the pellet auxiliary electricity and the boiler final
            // energy for heating, DHW and total restart at 0.0.
            DurationStatRun_Boiler_h_d = 0.0;//06_Boiler'!$E$41
            AuxElectricityDemandPelletBoilerStatRun_kWh_a = 0.0;//06_Boiler'!$E$189
            BoilerFinalEnergyDemandSpaceHeating_kWh_a = 0.0;//06_Boiler'!$E$187
            BoilerFinalEnergyDemandDHW_kWh_a = 0.0;//06_Boiler'!$E$188
            BoilerTotalFinalEnergyDemand_kWh_a = 0.0;//06_Boiler'!$E$189
            // The combined performance ratio and the utilization ratios for heating, DHW and both
            // restart at 0.0.
            PerformanceRatioOfHeatGeneratorDHWandSpaceHeating = 0.0;//06_Boiler'!$E$186
            UtilizationRatioBoilerHeating_kWh_m2a = 0.0;//06_Boiler'!$E$177
            UtilizationRatioBoilerDHW_kWh_m2a = 0.0;//06_Boiler'!$E$177
            UtilizationRatioBoilerHeatingDHW_kWh_m2a = 0.0;//06_Boiler'!$E$179
            // The boiler's annual primary energy and CO2 emissions restart at 0.0.
            AnnualPrimaryEnergyDemand_Boiler_kWh_a = 0.0;//PE3'!Fehler!Fehler!
            AnnualCO2EquivalentEmissions_Boiler_kg_a = 0.0;
            #endregion

            #region "b4-Lu'"
            // The annual-demand and heating-load infiltration rates are separate fields, and both
            // start at 0.0.
            InfiltrationAirChangeRate_AnnualDemand_1_h = 0.0;//transfers to annual heating demand
            InfiltrationAirChangeRate_HeatingLoad_1_h = 0.0;//transfers to heating load
            // The wind protection coefficients e and f start as NaN. The heating-load e
            // coefficient a few lines below starts at 0.0 instead.
            WindProtectionCoefficient_e = double.NaN;
            Occupancy_m2_P = 0.0;
            // The maximum design air flow is NaN, so a ratio to it stays NaN until it is set.
            DesignAirFlowRate_Max_m3_h = double.NaN;
            // The average factor, heat recovery efficiencies and duct conductances and temperature
            // differences restart at 0.0.
            AverageFactorReferencedToMax = 0.0;
            HeatRecoveryEfficiencySHX = 0.0;
            ConductanceAmbientAirDuct_W_mK = 0.0;
            SurfaceTemperatureDifferenceAmbientAirDuct_K = 0.0;
            ConductanceExhaustAirDuct_W_mK = 0.0;
            SurfaceTemperatureDifferenceExhaustAirDuct_K = 0.0;
            // Air permeability, subsoil heat exchanger efficiency, specific electric efficiency
            // and effective heat recovery efficiency are zeroed.
            AirPermeability_m3_hm2 = 0.0;
            WindProtectionCoefficient_e_HeatingLoad = 0.0;
            WindProtectionCoefficient_f = double.NaN;
            SHXEfficiency = 0.0;
            SpecificElectricEfficiency_Wh_m3 = 0.0;
            EffectiveHeatRecoveryEfficiency = 0.0;
            // The per-operating-mode air flow and air change arrays each get four zero entries,
            // the same length as the VS_ input arrays.
            VS_AirFlowRate_m3_h = new double[4];//From LuftFB
            VS_AirChangeRate_1_h = new double[4];//From LuftFB
            // The surface coefficients for both duct types restart at 0.0.
            Alpha_Surface_AmbientAirDuct = 0.0;
            Alpha_Surface_ExhaustAirDuct = 0.0;
            //--Cooling
            HygricallyEffectiveMechAirChangeRate_Summer_1_h = 0.0;//From LuftFB
            DirectAmbientAirChangeRate_Summer_1_h = 0.0;//From LuftFB
            AmbientAirChangeRate_Summer_1_h = 0.0;//From LuftFB
            #endregion

            #region "b5-Cl'"
            // The useful cooling demands restart at 0.0, split into sensible and latent for
            // supply-air and recirculating-air cooling.
            UCD_SupplyAirCooling_sensibel_kWh_m2a = 0.0;
            UCD_SupplyAirCooling_latent_kWh_m2a = 0.0;
            UCD_ReCirculatingAirCooling_sensibel_kWh_m2a = 0.0;
            UCD_ReCirculatingAirCooling_latent_kWh_m2a = 0.0;
            // The dehumidification, panel cooling remainder, totals and unsatisfied demands are
            // zeroed.
            UCD_Dehumidification_kWh_m2a = 0.0;
            UsefullCoolingDemand_sensibel_kWh_m2a = 0.0;
            UsefullCoolingDemand_latent_kWh_m2a = 0.0;
            UCD_RemainingFor_PanelCooling_kWh_m2a = 0.0;
            UsefullCoolingDemand_Total_sensibel_kWh_m2a = 0.0;
            UsefullCoolingDemand_Total_latent_kWh_m2a = 0.0;
            AdditionalCoolingDemandDehuminification_kWh_a = 0.0;
            UsefullCoolingDemand_kWh_m2a = 0.0;
            UnsatisfiedCoolingDemand_sensibel_kWh_m2a = 0.0;
            UnsatisfiedCoolingDemand_latent_kWh_m2a = 0.0;
            UsefullCoolingDemand_latent_kWh_a = 0.0;

            // The four twelve-entry cooling arrays are newly zero-filled. Each covers the twelve
            // entries matching the monthly layout of the climate rows.
            UsefullCoolingDemand_kWh = new double[12];
            SpecificCoolingDemand_Monthly_kWh_m2 = new double[12];
            SpecificCoolingDemand_Latent_Monthly_kWh_m2 = new double[12];
            SpecificCoolingDemand_Sensible_Monthly_kWh_m2 = new double[12];
            // The electricity demand for each cooling path restarts at 0.0.
            ElectricityDemandSupplyAirCooling_kWh_m2a = 0.0;
            ElectricityDemandReCirculatingAirCooling_kWh_m2a = 0.0;
            ElectricityDemandDehumidification_kWh_m2a = 0.0;
            ElectricityDemandPanelCooling_kWh_m2a = 0.0;
            #endregion


            #region "b6-DH'"
            // The district heat's annual and effective heating demand, solar DHW fraction and DHW
            // demand start at 0.0.
            AnnualHeatingDemand_DistrictHeat_kWh_a = 0.0;
            EffectiveAnnualHeatingDemand_DistrictHeat_kWh = 0.0;
            SolarFractionForDHW_DistrictHeat = 0.0;
            EffectiveDHWDemand_DistrictHeat_kWh = 0.0;
            // The district heat's primary-energy and CO2 factors and the transfer station effort
            // value are zeroed.
            PrimaryEnergyFactor_DistrictHeat_kWh_kWh = 0.0;
            CO2_Emissionsfactor_DistrictHeat_g_kWh = 0.0;
            EffortValueOfHeatTransferStation = 0.0;
            // The district heat's final energy and CO2 emissions restart at 0.0.
            FinalEnergyDemandHeatGeneration_DistrictHeat_kWh_a = 0.0;
            AnnualCO2EquivalentEmissions_DistrictHeat_kg_a = 0.0;
            #endregion


            #region "b7.2-SolTh'"
            // The solar thermal estimate, contributions, storage losses and annual fractions all
            // restart at 0.0.
            EstimatedSolarFractionOfDHWProduction = 0.0;//assumption from realization to use in calculation for corrected DHW-demand
            SolarContributionToUsefullHeat_kWh_a = 0.0; //planned annual heat gain from solar power
            SpecificSolarContributionToUsefullHeat_kWh_m2a = 0.0; // Sonnenbeitrag spezifisch
            SolarStorageHeatLosses_StandbyPartOnly_W = 0.0;//transferreal to Variable B6_StorageLosses
            SolarStorageHeatLosses_Total_W = 0.0;//transfers to system layout
            // The monthly load covered by solar is a new twelve-entry zero array.
            MonthlyHeatingLoadCoveredBySolar_WithoutLaundryDish_kWh_month = new double[12];//transfers to monthly heating balance
            AnnualSolarFractionOfDHWProduction_WithoutLaundryDish = 0.0;//transfers to final energy restes bilanz
            SolarContributionToUsefullHeat_WithoutLaundryDish_kWh_a = 0.0;//B5_SUm_Solar_DHW
            BoundarySolarContribution_WithoutLaundryDish_kWh_a = 0.0;//B5_Balance_Solar_DHW
            #endregion

            #region "b8-Rad'"
            // The annual heating demand, average heating load and marginal utilisability of gains
            // restart at 0.0.
            AnnualHeatingDemand_kWh_a = 0.0;
            AverageHeatingLoad_kW = 0.0;
            MarginalUtilisabilityOfAdditionalHeatGains = 0.0;
            // The derived distribution arrays each get three zero entries, matching the three pipe
            // input arrays.
            DesignReturnTemperatureDisPipes_degreeC = new double[3];
            AverageSystemLoad = new double[3];
            AverageDisPipeTemperature_degreeC = new double[3];
            AnnualHeatEmissionPerMeterOfPlumbing_kWh_ma = new double[3];
            PossibleUtilizationFactorOfReleasedHeatDisPipes = new double[3];
            AnnualLossesDisPipes_kWh_a = new double[3];
            // The summed and specific distribution losses and the performance and utilization
            // ratios are zeroed.
            AnnualLossesDisPipesSum_kWh_a = 0.0;
            SpecificLossesDisPipes_kWh_m2a = 0.0;
            PerformanceRatioOfHeatDistribution = 0.0;
            UtilizationRatioOfHeatDistribution = 0.0;
            #endregion

            #region "b9-TW'"
            // The average cold water temperature starts as NaN, so DHW heat derived from it is NaN
            // until it is set.
            AverageColdWaterTemperatureOfTheSupply_degreeC = double.NaN;
            //Strommenge für Warmwasser (ohne Wash and Dish):            
            DHWnonelectricLaundryAndDishwashing_kWh_a = 0.0;              
            UsefulHeatDHW_kWh_a = 0.0;
            SpecificUsefulHeatDHW_kWh_m2a = 0.0;
            #endregion

            #region "c-Ca'"
            // The circulation, individual-pipe and storage result arrays each get three zero
            // entries, matching their three-entry inputs.
            DesignReturnTemperatureCircPipes_degreeC = new double[3];
            mittlere_Leitungstemperatur_Zirkleitungen = new double[3];
            AnnualRunningHoursOfTheCirculation_h_a = new double[3];
            AnnualHeatReleasedPerMeterOfCircPipe_kWh_m_a = new double[3];
            PossibleUtilizationFactorOfReleasedHeatCircPipes = new double[3];
            // The annual circulation loss is a scalar summed from the three circulation entries,
            // and it starts at 0.0.
            AnnualHeatLossFromCirculationLines_kWh_a = 0.0;
            InteriorIndPipeDiameter_m = new double[3];
            WaterContentIndPipes_m3 = new double[3];
            WithalHeatedIndPipeVolume_m3 = new double[3];
            HeatLossPerTabOpening_kWh_tabopening = new double[3];
            OccupancyCoefficientTabOpeningsPerYear = new double[3];
            AnnualHeatLossTabOpening_kWh_a = new double[3];
            PossibleUtilizationFactorOfReleasedHeatIndPipes = new double[3];
            // The individual-pipe and storage loss sums and the DHW system totals and ratios
            // restart at 0.0.
            AnnualHeatLossOfIndividualPipesSum_kWh_a = 0.0;
            PossibleUtilizationFactorOfReleasedHeatStorage = new double[3];
            AnnualHeatLossesFromStorage_kWh_a = 0.0;
            AnnualHeatLossesFromStorageHeating_kWh_a = 0.0;
            TotalHeatLossesOfTheDHWSystem_kWh_a = 0.0;
            SpecificLossesOfTheDHWSystem_kWh_m2a = 0.0;
            PerformanceRatioDHWDistributionSystemAndStorage = 0.0;
            UtilizationRatioDHWDistributionSystemAndStorage = 0.0;
            // The total DHW system heat demand and its specific value start at 0.0.
            TotalHeatDemandOfDHWSystem_kWh_a = 0.0;
            TotalSpecificHeatDemandOfDHWSystem_kWh_m2a = 0.0;
            #endregion


            #region "xx-Quantities der Zeile 733-912 aus HeizLuf'"
            // The total electricity, non-electric demand, internal gains and primary energy
            // restart at 0.0.
            ElectricityDemand_Total_kWh_a = 0.0;//"Other"$=J9
            Specific_ElectricityDemand_Total_kWh_m2a = 0.0;//"Other",$J9/$Nutzflaeche_Wohneinheit
            NonElectricDemand_Total_kWh_a = 0.0;
            Specific_NonElectricityDemand_Total_kWh_m2a = 0.0;
            IHG_Electricity_Total_W = 0.0;
            PrimaryEnergyDemand_Electricity_Total_kWh_a = 0.0;
            Specific_PrimaryEnergyDemand_Electricity_Total_kWh_a = 0.0;
            #endregion

            #region "xx-Quantities aus D.4 "
            // The CO2 equivalents for cooking and clothes drying start at 0.0.
            CO2_Equivalent_Cooking_kg_kWh = 0.0;
            CO2_Equivalent_ClothesDrying_kg_kWh = 0.0;
            #endregion

            // The humidification reductions, non-electric laundry and dish DHW and marginal
            // performance ratios restart at 0.0.
            Additional_Reduced_Demand_Humidification = 0.0;
            SolarFraction_Humidification = 0.0;
            DHW_NonElectric_LaundryAndDish = 0.0;
            NonRenewableNonElectricDHW_LaundryAndDish = 0.0;
            MarginalPerformanceRatio_DHW = 0.0;
            MarginalPerformanceRatio_Heating = 0.0;

            // QHeizung, Pmax, THeiz and the defroster check are zeroed.
            QHeizung = 0.0;
            Pmax = 0.0; //HP_maximal Power Output in kW
            THeiz = 0.0;
            Check_DefrosterHX = 0.0;

            #region "b9-ZH'"
            // The total and building-systems site energy start at 0.0.
            SiteEnergyDemand_Total_kWh_m2a = 0.0;
            SiteEnergyDemand_BuildingSystems_kWh_m2a = 0.0;

            // The useful energy and internal heat gain from persons, cold water, evaporation,
            // circulation, individual pipes and storage are zeroed in matched pairs. IHG_Total_W
            // starts at 0.0 with them.
            UsefulEnergy_Persons_kWh_a = 0.0;
            IHG_Persons_W = 0.0;
            UsefulEnergy_ColdWater_kWh_a = 0.0;
            IHG_ColdWater_W = 0.0;
            UsefulEnergy_EvaporationPersons_kWh_a = 0.0;
            IHG_EvaporationPersons_W = 0.0;
            UsefulEnergy_HotWaterCirculation_kWh_a = 0.0;
            IHG_HotWaterCirculation_W = 0.0;
            UsefulEnergy_IndividualPipes_kWh_a = 0.0;
            IHG_IndividualPipes_W = 0.0;
            UsefulEnergy_WaterStorage_kWh_a = 0.0;
            IHG_WaterStorage_W = 0.0;
            IHG_Total_W = 0.0;
            #endregion


            // The internal heat, overheating limit, summer conductance and air-change rates
            // restart at 0.0.
            HeatAvailableFromInternalSources_kWh_m2a = 0.0;
            OverheatingLimit_degreeC = 0.0;
            Conductance_Exterior_Summer_W_K = 0.0;
            AdditionalAirChangeRateSummer_1_h = 0.0;
            EnergeticallyEffectiveAirChangeRate_Summer_1_h = 0.0;
            // The ventilation conductances to ground and ambient and the solar apertures per
            // orientation are zeroed.
            VentilationConductanceGround1_W_K = 0.0;
            VentilationConductanceAmbient_W_K = 0.0;
            SolarAperture_North_m2 = 0.0;
            SolarAperture_East_m2 = 0.0;
            SolarAperture_South_m2 = 0.0;
            SolarAperture_West_m2 = 0.0;
            SolarAperture_Horizontal_m2 = 0.0;
            SolarApertur_Total_m2 = 0.0;
            // The internal heat loads, overheating frequency and winter indoor temperature restart
            // at 0.0.
            InternalHeatLoads_W = 0.0;
            FrequencyOfOverheating = 0.0;
            AverageIndoorTemperatureWinter_degreeC = 0.0;
            AverageGroundSurfaceTemperature_degreeC = 0.0;
            // The ground surface amplitude, heating period length, degree hours and steady-state
            // fraction start at 0.0.
            AmplitudeOfGroundSurfaceTemperature_degreesC = 0.0;
            LengthOfTheHeatingPeriod_months = 0.0;
            HeatingDegreeHours_Exterior_kKh_a = 0.0;
            SteadyStateFraction_W_K = 0.0;
            // Monthly shading is switched off by default.
            usemonthlyshading = false;
            // These three window factors get fixed non-zero defaults on every reset. Unlike the
            // computed fields around them, they are not 0.
            AngleFactorSummer = 0.9;
            NonPerpendicularIncidentRadiation = 0.85;
            DirtWindowKonstant = 0.95;
            // The horizontal and perpendicular r and a coefficients for south, east/west and north
            // restart at 0.0.
            Var_r_South_Horizontal = 0.0;
            Var_r_EastWest_Horizontal = 0.0;
            Var_r_North_Horizontal = 0.0;
            Var_a_South_Horizontal = 0.0;
            Var_a_EastWest_Horizontal = 0.0;
            Var_a_North_Horizontal = 0.0;
            Var_r_South_Prependicular = 0.0;
            Var_r_EastWest_Prependicular = 0.0;
            Var_r_North_Prependicular = 0.0;
            Var_a_South_Prependicular = 0.0;
            Var_a_EastWest_Prependicular = 0.0;
            Var_a_North_Prependicular = 0.0;
            // Solar gains per orientation, with and without shading, and the shading reduction
            // factors restart at 0.0.
            SolarGainWindowsTotalNorth = 0.0;
            SolarGainWindowsTotalEast = 0.0;
            SolarGainWindowsTotalSouth = 0.0;
            SolarGainWindowsTotalWest = 0.0;
            SolarGainWinsogsTotalHorizontal = 0.0;

            SolarGainWindowsTotalWithoutShadingNorth = 0.0;
            SolarGainWindowsTotalWithoutShadingEast = 0.0;
            SolarGainWindowsTotalWithoutShadingSouth = 0.0;
            SolarGainWindowsTotalWithoutShadingWest = 0.0;
            SolarGainWindowsTotalWithoutShadingHorizontal = 0.0;

            ReductionFactorWindowShadingNorth = 0.0;
            ReductionFactorWindowShadingEast = 0.0;
            ReductionFactorWindowShadingSouth = 0.0;
            ReductionFactorWindowShadingWest = 0.0;
            ReductionFactorWindowShadingHorizontal = 0.0;

            //Cooling
            SolarGainWindowsTotalNorth_Summer = 0.0;
            SolarGainWindowsTotalEast_Summer = 0.0;
            SolarGainWindowsTotalSouth_Summer = 0.0;
            SolarGainWindowsTotalWest_Summer = 0.0;
            SolarGainWindowsTotalHorizontal_Summer = 0.0;

            SolarGainWindowsTotalWithoutShadingNorth_Summer = 0.0;
            SolarGainWindowsTotalWithoutShadingEast_Summer = 0.0;
            SolarGainWindowsTotalWithoutShadingSouth_Summer = 0.0;
            SolarGainWindowsTotalWithoutShadingWest_Summer = 0.0;
            SolarGainWindowsTotalWithoutShadingHorizontal_Summer = 0.0;

            ReductionFactorWindowShadingNorth_Summer = 0.0;
            ReductionFactorWindowShadingEast_Summer = 0.0;
            ReductionFactorWindowShadingSouth_Summer = 0.0;
            ReductionFactorWindowShadingWest_Summer = 0.0;
            ReductionFactorWindowShadingHorizontal_Summer = 0.0;

            // The time constant, annual total days and average temperatures start at 0.0.
            TimeConstant = 0.0;
            AnnualTotalDays = 0.0;
            AverageAmbientTemperature_degreeC = 0.0;
            // The radiation per orientation and the average sky and ground temperatures restart at
            // 0.0.
            NorthRadiation = 0.0;
            EastRadiation = 0.0;
            SouthRadiation = 0.0;
            WestRadiation = 0.0;
            HorizontalRadiation = 0.0;
            AverageSkyTemperature = 0.0;
            AverageGroundTemperature = 0.0;
            // The monthly hours array is a new zero array. A per-hour quotient formed from it
            // before it is filled divides by 0.0.
            MonthlyHours = new double[12];
            // The monthly degree hours for exterior, sky, ground and subsoil heat exchanger, the
            // losses and the solar and interior gains are all new twelve-entry zero arrays.
            HeatingDegreeHoursExterior_kKh = new double[12];
            HeatingDegreeHoursSky_kKh = new double[12];
            HeatingDegreeHoursGround_kKh = new double[12];
            HeatingDegreeHoursSHX_kKh = new double[12];
            LossesGround_kWh = new double[12];
            LossesExterior_kWh = new double[12];
            SolarHeatGain_North_Monthly_kWh = new double[12];
            SolarHeatGain_East_Monthly_kWh = new double[12];
            SolarHeatGain_South_Monthly_kWh = new double[12];
            SolarHeatGain_West_Monthly_kWh = new double[12];
            SolarHeatGain_Horizontal_Monthly_kWh = new double[12];
            SolarHeatGain_OpaqueArea_Monthly_kWh = new double[12]; ;
            InteriorHeatGains_Monthly_kWh = new double[12];
            // The ground conductance and heat capacity restart at 0.0.
            Conductance_Ground_W_K = 0.0;
            Capacity_Wh_K = 0.0;
            // The monthly utilisation ratio and thermal heat demand arrays are new twelve-entry
            // zero arrays, and their total starts at 0.0.
            UtilisationRatio_Monthly = new double[12];
            ThermalHeatDemand_Monthly_kWh = new double[12];
            ThermalHeatDemand_Total_kWh = 0.0;
            SpecificThermalHeatDemand_Monthly_kWh_m2 = new double[12];
            SpecificHotWaterDemand_Monhtly_kWh_m2 = new double[12];
            // Reset to false together with the monthly arrays above. The cached per-area monthly
            // demand counts as stale until it is recomputed.
            SpecificThermalHeatDemand_Monthly_kWh_m2_upToDate = false;
            // The monthly-method degree hours and transmission losses per element start at 0.0.
            HeatingDegreeHoursExterior_Monatsv_kKh = 0.0;
            HeatingDegreeHoursGround_Monatsv_kKh = 0.0;
            HeatingDegreeHoursSHX_Monatsv_kKh = 0.0;
            TransmissionLosses_ExteriorWall_AmbientAir_Monatsv_kWh_a = 0.0;
            TransmissionLosses_ExteriorWall_Ground_Monatsv_kWh_a = 0.0;
            TransmissionLosses_RoofCeiling_AmbientAir_Monatsv_kWh_a = 0.0;
            TransmissionLosses_FloorSlab_BasementCeiling_Monatsv_kWh_a = 0.0;
            TempWeightFactor_Extention1 = 0.0;
            TempWeightFactor_Extention2 = 0.0;
            TransmissionLosses_Extention1_Monatsv_kWh_a = 0.0;
            TransmissionLosses_Extention2_Monatsv_kWh_a = 0.0;
            TransmissionLosses_Extention3_Monatsv_kWh_a = 0.0;
            TransmissionLosses_Windows_Monatsv_kWh_a = 0.0;
            TransmissionLosses_ExteriorDoor_Monatsv_kWh_a = 0.0;
            TransmissionLosses_TB_Exterior_Monatsv_kWh_a = 0.0;
            TransmissionLosses_TB_Perimeter_Monatsv_kWh_a = 0.0;
            TransmissionLosses_TB_Ground_Monatsv_kWh_a = 0.0;
            TransmissionLosses_Total_Monatsv_kWh_a = 0.0;
            // The monthly-method air change rates and ventilation losses are zeroed.
            EffectiveAirChangeRateAmbient_Monatsv_1_h = 0.0;
            VentilationLossesAmbient_Monatsv_kWh_a = 0.0;
            EffectiveAirChangeRateGround_Montasv_1_h = 0.0;
            VentilationLossesGround_Monatsv_kWh_a = 0.0;
            VentilationLosses_Monatsv_kWh_a = 0.0;
            TotalHeatLosses_Monatsv_kWh_a = 0.0;
            // The monthly-method solar gains per orientation and opaque areas restart at 0.0.
            SolarHeatGains_North_Monatsv_kWh_a = 0.0;
            SolarHeatGains_East_Monatsv_kWh_a = 0.0;
            SolarHeatGains_South_Monatsv_kWh_a = 0.0;
            SolarHeatGains_West_Monatsv_kWh_a = 0.0;
            SolarHeatGains_Horizontal_Monatsv_kWh_a = 0.0;
            SolarHeatGains_OpaqueAreas_Monatsv_kWh_a = 0.0;
            SolarHeatGains_Total_Monatsv_kWh_a = 0.0;
            // The monthly-method heat period, gains and ratios restart at 0.0.
            LenghtHeatPeriod_Monatsv_d_a = 0.0;
            InternalHeatGains_Monatsv_kWh_a = 0.0;
            FreeHeat_Monatsv_kWh_a = 0.0;
            RatioFreeHeatToLosses = 0.0;
            // The monthly-method utilisation factor is NaN, while UtilisationFactorHeatGains for
            // the static values further down starts at 0.0. Only the monthly factor propagates NaN
            // if it is read before it is computed.
            UtilisationFactorHeatGains_Monatsv = double.NaN;
            // The monthly-method heat gains and annual and specific heat demand restart at 0.0.
            HeatGains_Total_Monatsv_kWh_a = 0.0;
            AnnualHeatDemand_Monatsv_kWh_a = 0.0;
            SpecificAnnualHeatDemand_Monatsv_kWh_m2a = 0.0;
            //Static Values
            TransmissionLosses_ExteriorWall_AmbientAir_kWh_a = 0.0;
            TransmissionLosses_ExteriorWall_Ground_kWh_a = 0.0;
            TransmissionLosses_RoofCeiling_AmbientAir_kWh_a = 0.0;
            TransmissionLosses_FloorSlab_BasementCeiling_kWh_a = 0.0;
            TransmissionLosses_Extention1_kWh_a = 0.0;
            TransmissionLosses_Extention2_kWh_a = 0.0;
            TransmissionLosses_Extention3_kWh_a = 0.0;
            TransmissionLosses_Windows_kWh_a = 0.0;
            TransmissionLosses_ExteriorDoor_kWh_a = 0.0;
            TransmissionLosses_TB_Exterior_kWh_a = 0.0;
            TransmissionLosses_TB_Perimeter_kWh_a = 0.0;
            TransmissionLosses_TB_Ground_kWh_a = 0.0;
            TransmissionLosses_Total_kWh_a = 0.0;
            // The static heat recovery, air exchange, ventilation losses, total losses and solar
            // gains restart at 0.0.
            TotalEffectiveHeatRecoveryMechVent = 0.0;

            EnergeticallyEffectiveAirExchange_1_h = 0.0;
            VentilationHeatLosses_kWh_a = 0.0;
            TotalHeatLosses_kWh_a = 0.0;
            AvailableSolarHeatGains_Total_kWh_a = 0.0;
            //Results StatStHeatGains:
            FreeHeat_kWh_a = 0.0;
            RatioOfFreeHeatToLosses = 0.0;
            UtilisationFactorHeatGains = 0.0;
            HeatGains_Total_kWh_a = 0.0;
            AnnualHeatingDemand_HD_kWh_a = 0.0;
            SpecificAnnualHeatingDemand_HD_kWh_m2a = 0.0;
            //Heating Load-->Cooling Prep
            DesignTemperature_WeatherCondition1_degreeC = 0.0;
            DesignTemperature_WeatherCondition2_degreeC = 0.0;
            DesignGroundTemperature_degreeC = 0.0;
            TempDiff_1_Ambient_K = 0.0;
            TempDiff_1_Ground_K = 0.0;
            TempDiff_2_Ambient_K = 0.0;
            TempDiff_2_Ground_K = 0.0;
            // This array and every heating-load array below it are sized by HeatingLoadConditions.
            // Every index into them must stay below that count.
            DesignTemperature_WeatherCondition_1_2_degreeC = new double[HeatingLoadConditions];
            TempDiff_Ambient_1_2_K = new double[HeatingLoadConditions];
            TempDiff_Gound_1_2_K = new double[HeatingLoadConditions];
            RadiationNorth_Heating_1_2_W_m2 = new double[HeatingLoadConditions];
            RadiationEast_Heating_1_2_W_m2 = new double[HeatingLoadConditions];
            RadiationSouth_Heating_1_2_W_m2 = new double[HeatingLoadConditions];
            RadiationWest_Heating_1_2_W_m2 = new double[HeatingLoadConditions];
            RadiationHorizontal_Heating_1_2_W_m2 = new double[HeatingLoadConditions];
            // The transmission heat losses per element for the heating load are new zero arrays,
            // one entry per heating-load condition.
            TransmissionHeatLosses_ExteriorWall_AmbientAir_Heating_W =
                    new double[HeatingLoadConditions];
            TransmissionHeatLosses_ExteriorWall_Ground_Heating_W =
                  new double[HeatingLoadConditions];
            TransmissionHeatLosses_RoofCeiling_AmbientAir_Heating_W =
                   new double[HeatingLoadConditions];
            TransmissionHeatLosses_FloorSlab_BasementCeiling_Heating_W =
                   new double[HeatingLoadConditions];
            TransmissionHeatLosses_Additional_1_Heating_W =
                    new double[HeatingLoadConditions];
            TransmissionHeatLosses_Additional_2_Heating_W =
                  new double[HeatingLoadConditions];
            TransmissionHeatLosses_Additional_3_Heating_W =
                  new double[HeatingLoadConditions];
            TransmissionHeatLosses_Windows_Heating_W =
                   new double[HeatingLoadConditions];
            TransmissionHeatLosses_ExteriorDoor_Heating_W =
                new double[HeatingLoadConditions];
            TransmissionHeatLosses_TB_Exterior_Heating_W =
               new double[HeatingLoadConditions];
            TransmissionHeatLosses_TB_Perimeter_Heating_W =
               new double[HeatingLoadConditions];
            TransmissionHeatLosses_TB_Ground_Heating_W =
               new double[HeatingLoadConditions];
            TransmissionHeatLosses_Wall_Neigbour_Heating_W =
                new double[HeatingLoadConditions];
            // The total heating-load transmission loss is a separate array, and it is zeroed with
            // its parts.
            TransmissionHeatLosses_Total_Heating_W =
                  new double[HeatingLoadConditions];
            // The subsoil heat exchanger efficiency, the omega values, the air exchange,
            // ventilation and total losses for the heating load are new zero arrays.
            EfficiencySHX_Heating = new double[HeatingLoadConditions];
            Omega_SHX_1_2 = new double[HeatingLoadConditions];
            EnergeticallyEffectiveAirExchange_1_2_Heating_1_h
                = new double[HeatingLoadConditions];
            VentilationHeatLosses_Heating_W = new double[HeatingLoadConditions];
            TotalHeatLoss_Heating_W = new double[HeatingLoadConditions];
            // The solar heating loads per orientation and their total are new zero arrays per
            // heating-load condition.
            SolarHeatLoadNorth_Heating_W = new double[HeatingLoadConditions];
            SolarHeatLoadEast_Heating_W = new double[HeatingLoadConditions];
            SolarHeatLoadSouth_Heating_W = new double[HeatingLoadConditions];
            SolarHeatLoadWest_Heating_W = new double[HeatingLoadConditions];
            SolarHeatLoadHorizontal_Heating_W = new double[HeatingLoadConditions];
            SolarHeatLoad_Heating_W = new double[HeatingLoadConditions];
            // The specific internal power for the heating load gets a fixed default of 1.6.
            // InternalHeatLoad_Heating_W just below starts at 0.0.
            SpecificInternalPower_Heating_W_m2 = 1.6;
            InternalHeatLoad_Heating_W = 0.0;
            // The heating-load gains and per-condition heating loads are new zero arrays. The
            // scalar HeatingLoad_W and its specific value start at 0.0.
            HeatGains_Heating_W = new double[HeatingLoadConditions];
            HeatingLoad_1_2_W = new double[HeatingLoadConditions];
            HeatingLoad_W = 0.0;
            SpecificHeatingLoad_W_m2 = 0.0;
            // The supply-air temperature without reheating is a new zero array per heating-load
            // condition.
            SupplyAirTemperatureWithoutReHeating_degreeC =
              new double[HeatingLoadConditions];
            // The maximum supply-air temperature result and the transportable heating and cooling
            // loads restart at 0.0.
            Max_SupplyAirTemperature_degreeC = 0.0;
            HeatingLoadTransportableBySupplyAir_W = 0.0;
            SpecificHeatingLoadTransportableBySupplyAir_W_m2 = 0.0;
            CoolingLoadTransportablebySupplyAir_W = 0.0;
            SpecificCoolingLoadTransportablebySupplyAir_W_m2 = 0.0;

            #region "=xx=Nk_Method'"
            // This array and every cooling array below it in this block are sized by
            // CountCoolingConditions, a different count from CoolingLoadConditions used further
            // down.
            AmbientTemperature_Cooling = new double[CountCoolingConditions];
            RadiationHeatGainOpaque_Cooling_kWh = new double[CountCoolingConditions];
            HeatingDegreeHoursExterior_Cooling_kKh = new double[CountCoolingConditions];
            HeatingDegreeHoursSky_Cooling_kKh = new double[CountCoolingConditions];
            HeatingDegreeHoursGround_Cooling_kKh = new double[CountCoolingConditions];
            HeatingDegreeHoursSHX_Cooling_kKh = new double[CountCoolingConditions];
            // The cooling losses and solar loads per orientation and opaque areas are new zero
            // arrays per cooling condition.
            LossesExterior_Cooling_kWh = new double[CountCoolingConditions];
            LossesGround_Cooling_kWh = new double[CountCoolingConditions];
            LossesSummerVentilation_Cooling_kWh = new double[CountCoolingConditions];
            SolarLoad_North_Cooling_kWh = new double[CountCoolingConditions];
            SolarLoad_East_Cooling_kWh = new double[CountCoolingConditions];
            SolarLoad_South_Cooling_kWh = new double[CountCoolingConditions];
            SolarLoad_West_Cooling_kWh = new double[CountCoolingConditions];
            SolarLoad_Horizontal_Cooling_kWh = new double[CountCoolingConditions];
            SolarLoad_OpaqueAreas_Cooling_kWh = new double[CountCoolingConditions];
            // The monthly internal gains for cooling are a new zero array per cooling condition.
            InternalHeatGains_Monthly_Cooling_kWh = new double[CountCoolingConditions];

            // The window air-change rate and the two cooling time constants restart at 0.0.
            AirChangeRateWindowVentilation_Cooling_1_K = 0.0;
            TimeConst_Cooling = 0.0;
            TimeConst_Cooling_With_Air = 0.0;
            // The net night and window ventilation, the utilisation factor and the useful cooling
            // demand are new zero arrays per cooling condition.
            Net_NightVentilation_kWh = new double[CountCoolingConditions];
            Net_WindowVentilation_kWh = new double[CountCoolingConditions];
            UtilisationFactorLosses_CoolingIntern = new double[CountCoolingConditions];
            UsefullCoolingEnergyDemand_Intern_kWh = new double[CountCoolingConditions];

            // The constant-night and window air-change arrays are zeroed, along with their scalar
            // totals.
            AirChangeRateConstantNight_Cooling = new double[CountCoolingConditions];
            AirChangeRateWindow_Cooling = new double[CountCoolingConditions];
            AirChangeRateNightVentilation_Cooling_Total = 0.0;
            AirChangeRateWindowVentilation_Cooling_Total = 0.0;
            // The sub and effective air-change rates for ambient, ground and summer cooling
            // restart at 0.0.
            Sub_EffectiveACH_Ambient_Cooling = 0.0;
            Sub_EffectiveACH_Ground_Cooling = 0.0;
            Sub_EffectiveACH_Summer = 0.0;
            AmbientAirACH_Summer_1_h = 0.0;
            // The summer exhaust and additional mechanical air-change rates and their specific
            // power consumptions start at 0.
            DesignExhaustVentilationACHSummer_1_h = 0.0;
            SpecificPowerConsumptionExhasutDeviceSummer_Wh_m3 = 0.0;
            DesignAdditionalMechanicalACHSummer_1_h = 0.0;
            SpecificPowerConsumptionAdditionalMechanicalSummer_Wh_m3 = 0;
            EffectiveACH_Ambient_Cooling = 0.0;
            EffectiveACH_Ground_Cooling = 0.0;
            EffectiveACH_Summer_Cooling = 0.0;

            //Results Nk_Method
            TransmissionLosses_ExteriorWall_AmbientAir_Cooling_kWh_a = 0.0;
            TransmissionLosses_ExteriorWall_Ground_Cooling_kWh_a = 0.0;
            TransmissionLosses_RoofCeiling_AmbientAir_Cooling_kWh_a = 0.0;
            TransmissionLosses_FloorSlab_BasementCeiling_Cooling_kWh_a = 0.0;
            TransmissionLosses_Additional_1_Cooling_kWh_a = 0.0;
            TransmissionLosses_Additional_2_Cooling_kWh_a = 0.0;
            TransmissionLosses_Additional_3_Cooling_kWh_a = 0.0;
            TransmissionLosses_Windows_Cooling_kWh_a = 0.0;
            TransmissionLosses_ExteriorDoor_Cooling_kWh_a = 0.0;
            TransmissionLosses_TB_Exterior_Cooling_kWh_a = 0.0;
            TransmissionLosses_TB_Perimeter_Cooling_kWh_a = 0.0;
            TransmissionLosses_TB_Ground_Cooling_kWh_a = 0.0;
            TransmissionLosses_Total_Cooling_kWh_a = 0.0;
            // The cooling ventilation losses for ambient, ground and summer ventilation, with
            // their totals, are zeroed.
            VentilationLosses_Ambient_Cooling_kWh_a = 0.0;
            VentilationLosses_Ground_Cooling_kWh_a = 0.0;
            VentilationLosses_SummerVentilation_kWh_a = 0.0;
            VentilationHeatLosses_Total_Cooling_kWh_a = 0.0;
            TotalHeatLosses_Cooling_kWh_a = 0.0;
            // The cooling solar reduction factors per orientation restart at 0.0.
            ReductionFactorSolarRadiation_Window_North_Cooling = 0.0;
            ReductionFactorSolarRadiation_Window_East_Cooling = 0.0;
            ReductionFactorSolarRadiation_Window_South_Cooling = 0.0;
            ReductionFactorSolarRadiation_Window_West_Cooling = 0.0;
            ReductionFactorSolarRadiation_Window_Horizontal_Cooling = 0.0;
            // The cooling solar gains per orientation and opaque areas and the available total are
            // zeroed.
            SolarHeatGains_North_Cooling_kWh_a = 0.0;
            SolarHeatGains_East_Cooling_kWh_a = 0.0;
            SolarHeatGains_South_Cooling_kWh_a = 0.0;
            SolarHeatGains_West_Cooling_kWh_a = 0.0;
            SolarHeatGains_Horizontal_Cooling_kWh_a = 0.0;
            SolarHeatGains_OpaqueAreas_Cooling_kWh_a = 0.0;
            AvailableSolarHeatGains_Cooling_kWh_a = 0.0;
            // The cooling internal gains, load sum, ratio, utilisation factor, useful losses and
            // cooling demand restart at 0.0.
            InternalHeatGains_Cooling_kWh_a = 0.0;
            SumHeatLoads_Cooling_kWh_a = 0.0;
            RatioOfLossesToFreeHeatGains_Cooling = 0.0;
            UtilisationFactorHeatLosses_Cooling = 0.0;
            UsefulHeatLosses_Cooling_kWh_a = 0.0;
            UsefulCoolingDemand_kWh_a = 0.0;
            SpecificCoolingDemand_kWh_m2a = 0.0;
            //Cooling Load--> Used in WUF+
            DesignTemperature_AmbientAir_degreeC = new double[CoolingLoadConditions];
            DesignTemperature_Sky_degreeC = new double[CoolingLoadConditions];
            DesignTemperature_Ground_degreeC = new double[CoolingLoadConditions];
            DesignTemperature_Interior_degreeC = new double[CoolingLoadConditions];
            TempDiff_Ambient_Cooling_K = new double[CoolingLoadConditions];
            TempDiff_Ground_Cooling_K = new double[CoolingLoadConditions];
            TempDiff_Neigbour_Cooling_K = new double[CoolingLoadConditions];
            // The cooling-load transmission heat losses per element and their total are new zero
            // arrays per cooling-load condition.
            TransmissionHeatLosses_ExteriorWall_AmbientAir_Cooling2_W
               = new double[CoolingLoadConditions];
            TransmissionHeatLosses_ExteriorWall_Ground_Cooling2_W
                  = new double[CoolingLoadConditions];
            TransmissionHeatLosses_RoofCeiling_AmbientAir_Cooling2_W
                  = new double[CoolingLoadConditions];
            TransmissionHeatLosses_FloorSlab_BasementCeiling_Cooling2_W
              = new double[CoolingLoadConditions];
            TransmissionHeatLosses_Additional_1_Cooling2_W
                  = new double[CoolingLoadConditions];
            TransmissionHeatLosses_Additional_2_Cooling2_W
                   = new double[CoolingLoadConditions];
            TransmissionHeatLosses_Additional_3_Cooling2_W
                = new double[CoolingLoadConditions];
            TransmissionHeatLosses_Windows_Cooling2_W
                 = new double[CoolingLoadConditions];
            TransmissionHeatLosses_ExteriorDoor_Cooling2_W
                = new double[CoolingLoadConditions];
            TransmissionHeatLosses_TB_Exterior_Cooling2_W
               = new double[CoolingLoadConditions];
            TransmissionHeatLosses_TB_Perimeter_Cooling2_W
              = new double[CoolingLoadConditions];
            TransmissionHeatLosses_TB_Ground_Cooling2_W
                 = new double[CoolingLoadConditions];
            TransmissionHeatLosses_Wall_Neigbour_Cooling2_W
               = new double[CoolingLoadConditions];
            TransmissionHeatLosses_Total_Cooling2_W
               = new double[CoolingLoadConditions];
            VentilationHeatLoad_Total_Cooling2_W
                = new double[CoolingLoadConditions];
            // The cooling-load solar gains per orientation and opaque areas, the summed gain and
            // the specific maximum load are new zero arrays.
            SolarHeatGain_North_Cooling2_W = new double[CoolingLoadConditions];
            SolarHeatGain_East_Cooling2_W = new double[CoolingLoadConditions];
            SolarHeatGain_South_Cooling2_W = new double[CoolingLoadConditions];
            SolarHeatGain_West_Cooling2_W = new double[CoolingLoadConditions];
            SolarHeatGain_Horizontal_Cooling2_W = new double[CoolingLoadConditions];
            SolarHeatGain_opaque_Cooling2_W = new double[CoolingLoadConditions];
            HeatGain_SolarHeatLoad2_W = new double[CoolingLoadConditions];
            SpecificMaximumCoolingLoad2_W_m2 = new double[CoolingLoadConditions];
            //Cooling_Load
            RadiationCorrection_Cooling_W = new double[CoolingLoadConditions];
            // The cooling-load ventilation loads, window and night heat removal, internal power
            // and load, and total load restart at 0.0.
            VentilationHeatLoad_Ambient_Cooling_W = 0.0;
            VentilationHeatLoad_Ground_Cooling_W = 0.0;
            HeatRemoval_WindowVentilation_W = 0.0;
            HeatRemoval_NightVentilation_W = 0.0;
            SpecificInternalPower_Cooling_W_m2 = 0.0;
            InternalHeatLoad_Cooling_W = 0.0;
            CoolingLoad_Total_W = 0.0;
            // The minimum supply-air temperature is a fixed default of 3.0. It is the lower bound
            // that pairs with InputMaxSupplyAirTemperature_degreeC = 52.0 above.
            MinSupplyAirTemperature_degreeC = 3.0;
            #endregion
            // The supply-air temperature without cooling and the transportable cooling load with
            // its specific value are new zero arrays per cooling-load condition.
            SupplyAirTemperatureWithoutCooling_degreeC
                = new double[CoolingLoadConditions];
            CoolingLoad_SupplyAir_transportable_W = new double[CoolingLoadConditions];
            SpecificCoolingLoad_SupplyAir_transportable_W_m2
                = new double[CoolingLoadConditions];
            #region "Sol_Thermal'"
            // The daily temperature swing due to solar load starts at 0.0, separate from the
            // climate default DailyTemperatureSwingSummer_K.
            DailyTemperatureSwingDueToSolarLoad_K = 0.0;
            #endregion

           
            // The part performances for heating and DHW of each generator type restart at 0.0.
            PartPerformance_Heating_CompactUnit = 0.0;
            PartPerformance_DHW_CompactUnit = 0.0;
            PartPerformance_Heating_Combination = 0.0;
            PartPerformance_DHW_Combination = 0.0;
            PartPerformance_Heating_Boiler = 0.0;
            PartPerformance_DHW_Boiler = 0.0;
            PartPerformance_Heating_DistrictHeat = 0.0;
            PartPerformance_DHW_DistrictHeat = 0.0;

            // The summed monthly-method losses and gains start at 0.0.
            Sum_MonthlyMethodLosses_kWh_a = 0.0;
            Sum_MonthlyMethodGains_kWh_a = 0.0;
            // The defrosting threshold is NaN, so any comparison against it is false until it is
            // set.
            DefrostingHXfrom_degreeC = double.NaN;
            // The cooling-load warning returns to 0, so no warning from a previous run remains
            // after a reset.
            WarningCoolingLoad = 0;
        }
        #endregion
    }
}
