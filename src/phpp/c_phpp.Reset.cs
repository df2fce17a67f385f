/*
 * Puts every input, intermediate value and result held by the partial class c_phpp back into a
 * known starting state, so that a new calculation does not carry values over from an earlier one.
 * Most fields go to 0. Many fields whose names end in _Input, and a number of factors and
 * temperatures, go to NaN, and a small group gets fixed nonzero defaults. Array fields are
 * replaced with newly allocated arrays of fixed length. The climate rows are loaded through
 * set_climate_vals, and the CompactUnit, HeatRecoveryUnit and Solarcollector members are reset
 * through their own properties or set_Parameters. All the work is a side effect on the instance's
 * shared state: calc_reset takes no arguments and returns nothing.
 */
namespace phpp
{
    public partial class c_phpp
    {
        /// <summary>
        /// Runs top to bottom in one pass, and no assignment here reads another field. Each plain
        /// assignment writes either a constant or a freshly allocated array, so repeating the call
        /// gives the same state as the first call, as far as those assignments go. The writes
        /// through CompactUnit, HeatRecoveryUnit and Solarcollector require those members to
        /// already reference objects. If one of them is null, the first write through it throws
        /// NullReferenceException. Because the statements run in sequence, every field after that
        /// point then keeps its old value and the reset is only partial.
        /// </summary>
        public void calc_reset()
        {
            // Choice_Version is one of only two Choice_ fields reset to a nonzero value; the other
            // is Choice_WindowNightVentilation further down, set to 1. Every other Choice_ field
            // here returns to 0. Any code that switches on these fields therefore sees version 4
            // and case 0 for the rest after a reset. Changing the value here changes which branch
            // such code takes before the user chooses anything.
            Choice_Version = 4;
            DefaultValuesAuxiliaryEnergy = 0;
            DefaultValuesAuxiliaryEnergySetForThisCalculation = 0;
            TreatedFloorArea_m2 = 0;
            ClearRoomHeight_m = 0;
            Choice_BuildingType = 0;
            Choice_TypeOfValuesUsed = 0;
            Choice_UtilisationPattern = 0;
            Choice_PlanedNumberOfOccupants = 0;
            NumberOfOccupantsInput = 0;
            // c_Wert_Luft is one of the few scalars given a nonzero default instead of 0 or NaN.
            // Arithmetic that uses it before new input arrives therefore works with 0.33 rather
            // than with zero. If it were reset to 0, any product with it would become 0 and any
            // division by it would give infinity or NaN.
            c_Wert_Luft = 0.33;
            NumberOfHouseholds = 0;
            Choice_Verification = 0;
            // These temperatures and material values restart at 0, not NaN. Under double
            // arithmetic a product with them is 0 and a sum is unchanged, but dividing by any of
            // them gives positive or negative infinity, or NaN for 0/0. No exception is thrown
            // either way, so a calculation that runs before real input arrives produces odd
            // results rather than failing.
            InteriorTemperature_degreeC = 0;
            SpecificCapacity_Wh_m2K = 0;
            SpecificPowerInternal_W_m2 = 0;
            ThermalConductivity_W_mK = 0;
            HeatCapacity_MJ_m3K = 0;
            OverheatingLimitIndoorTemperature_Summer_degreeC = 0;
            // This reduction factor keeps a default of 0.75 instead of 0. The ground reduction
            // factor reset further down, TemperatureUserDefinedReductionFactor_Ground, goes to 0
            // instead, so the two user-defined factors do not start from the same value.
            TemperatureUserDefinedReductionFactor_GroupExtention3 = 0.75;
            // NaN marks these two as having no value yet. Any arithmetic with NaN yields NaN; for
            // example, NaN + 1 is NaN. Every comparison with NaN is false, including NaN == NaN.
            // Code that needs to detect the unset state must therefore use double.IsNaN rather
            // than an equality test.
            PhaseShiftMonths = double.NaN;
            ShiftOfAverageTemperature_K = double.NaN;
            SolarFractionForSpaceHeating_DistrictHeat = 0;
            HeatSource_DistrictHeating = 0;
            UtilisationFactorOfHeatTransferStation = 0;
            // The boiler block starts here. Selector and flag fields such as BoilerTypeID and
            // Check_InEnvelopeBoiler go to 0, while the measured or design boiler values that
            // follow go to NaN.
            BoilerTypeID = 0;
            SolarFractionForSpaceHeating = 0;
            Check_InEnvelopeBoiler = 0;
            DesignOutput_Boiler_kW_Input = 0;
            // After the reset DesignOutput_Boiler_kW_Input holds NaN, because this assignment
            // comes after the 0 written just above and overwrites it. The calculated counterparts,
            // DesignOutput_Boiler_kW_calculated and DesignOutput_Boiler_kW further down, are reset
            // to 0 instead.
            DesignOutput_Boiler_kW_Input = double.NaN;
            Check_InEnvelopeBoiler = 0;
            // Every field in this run of boiler efficiencies, standby losses, return and boiler
            // temperatures, and basic-cycle values is set to NaN. The same quantities without the
            // _Input suffix, such as BoilerEfficiencyAt30Load and
            // EfficiencyOfHeatGeneratorInBasicCycle, are reset to 0 further down. After a reset
            // each input/derived pair is therefore NaN on one side and 0 on the other.
            BoilerEfficiencyAt30Load_Input = double.NaN;
            BoilerEfficiencyAtNormalOutput_Input = double.NaN;
            StandbyHeatLossBoilerAt70C_Input = double.NaN;
            AverangeReturnTemperatureMeasuredAd30Load_Input = double.NaN;
            Check_Boiler_Condensing = 0;
            AverageBoilerTemperatureDesign_70_55_degreeC = double.NaN;
            AverageBoilerTemperatureDesign_55_45_degreeC = double.NaN;
            AverageBoilerTemperatureDesign_35_28_degreeC = double.NaN;
            EfficiencyOfHeatGeneratorInBasicCycle_Input = double.NaN;
            EfficiencyOfHeatGeneratorInConstantOperation_Input = double.NaN;
            AverageFractionOfHeatOutputReleasedToHeatingCircuit_Input = double.NaN;
            TemperatureDifferenceBetweenPowerOnOff_K_Input = double.NaN;
            AreaOfMechanicalRoom_m2_Input = double.NaN;
            UsefulHeatOutputPerBasicCycle_Input = double.NaN;
            AveragePowerOutputOfTheHeatGenerator_Input = double.NaN;
            // Flags written as 0 here follow a rule that holds across the whole method: every
            // field whose name begins with Check_, including those reached through CompactUnit and
            // HeatRecoveryUnit, ends at 0. Check_FlowTemperatureControl, the one array among them,
            // becomes an array of three zeros.
            Check_NoTransportForPellets_input = 0;
            Check_OnlyControl = 0;
            HE_DemandBasicCycle_Input = double.NaN;
            PowerConsumptionStatRun_Input = double.NaN;

            // The site coordinates and the summer temperature swing get finite defaults rather
            // than 0 or NaN. A calculation run before any site input still has usable numbers
            // here, while the two altitude fields beside them are left at NaN.
            Latitude_degree = 50;
            LongitudeEast_degree = 10;
            // The altitudes are NaN, not 0. A sum or difference that involves either one is NaN
            // until a real altitude is stored, so an unset altitude cannot be mistaken for a site
            // at zero height.
            AltitudeMeasuredDate_m = double.NaN;
            DailyTemperatureSwingSummer_K = 9;
            AltitudeBuildingSite_m = double.NaN;

            // Each call passes a row index and a new twelve-element array literal to
            // set_climate_vals. Because the size is written as new double[12], the compiler
            // rejects a literal that does not hold exactly twelve values. Adding or dropping a
            // value in any of these rows is therefore a compile error, not a runtime problem.
            set_climate_vals(1, new double[12] { -1.3, 0.6, 4.1, 9.5, 12.9, 15.7, 18, 18.3, 14.4, 9.1, 4.7, 1.3 });
            set_climate_vals(2, new double[12] { 10.416, 15.456, 25.296, 46.08, 60.264, 71.28, 74.4, 52.08, 34.56, 24.552, 12.96, 7.44 });
            set_climate_vals(3, new double[12] { 18.6, 24.864, 39.432, 90, 97.464, 108, 116.064, 85.56, 64.8, 37.944, 20.16, 11.16 });
            set_climate_vals(4, new double[12] { 41.664, 40.992, 59.52, 98.64, 88.536, 93.6, 100.44, 83.328, 82.8, 60.264, 38.88, 24.552 });
            // Row 5 receives the same twelve values as row 3, element for element. Each call
            // builds its own array, so editing one of these literals does not change the other.
            set_climate_vals(5, new double[12] { 18.6, 24.864, 39.432, 90, 97.464, 108, 116.064, 85.56, 64.8, 37.944, 20.16, 11.16 });
            set_climate_vals(6, new double[12] { 24.552, 34.944, 61.008, 136.8, 156.984, 184.32, 189.72, 133.176, 97.2, 55.8, 28.08, 16.368 });
            // Rows 7 and 9 are filled entirely with NaN, unlike the other rows, which receive
            // finite numbers.
            set_climate_vals(7, new double[12] { double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN });
            // Every value in row 8 is exactly 9 lower than the matching value in row 1. For
            // example, -1.3 becomes -10.3, 18 becomes 9 and 1.3 becomes -7.7. The rows are
            // separate literals, so editing one does not update the other.
            set_climate_vals(8, new double[12] { -10.3, -8.4, -4.9, 0.5, 3.9, 6.7, 9, 9.3, 5.4, 0.1, -4.3, -7.7 });
            set_climate_vals(9, new double[12] { double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN });

            // The heating-load inputs are two-element arrays, and each reset allocates a new
            // array. Any other reference taken to the previous array keeps the old contents,
            // because this line replaces the reference rather than clearing the array in place.
            // The two-element result arrays reset near the end of the method use the same length.
            HeatingLoad_AmbientTemperature_Input_degreeC = new double[2] { -10.56257617, -1.249122522 };
            HeatingLoad_RadiationNorth_Input_W_m2 = new double[2] { 10, 5 };
            HeatingLoad_RadiationEast_Input_W_m2 = new double[2] { 30, 5 };
            HeatingLoad_RadiationSouth_Input_W_m2 = new double[2] { 90, 10 };
            HeatingLoad_RadiationWest_Input_W_m2 = new double[2] { 35, 5 };
            HeatingLoad_RadiationGlobal_Input_W_m2 = new double[2] { 40, 10 };

            // The cooling-load inputs are single scalars, where the heating-load inputs above are
            // two-element arrays. Only the dew point among them is left at NaN.
            CoolingLoad_AmbientTemperature_Input_degreeC = 24;
            CoolingLoad_RadiationNorth_Input_W_m2 = 100;
            CoolingLoad_RadiationEast_Input_W_m2 = 180;
            CoolingLoad_RadiationSouth_Input_W_m2 = 200;
            CoolingLoad_RadiationWest_Input_W_m2 = 180;
            CoolingLoad_RadiationGlobal_Input_W_m2 = 330;
            CoolingLoad_DrewPoint = double.NaN;

            SolarFractionForSpaceHeating_CompactUnit = 0;
            EfficiencySHXExhaustAirMixing = 0;
            // The first write through CompactUnit. From here on, a null CompactUnit throws
            // NullReferenceException before the rest of the method runs.
            CompactUnit.EffectiveHeatRecoveryEfficiency = 0;
            CompactUnit.ElectricEfficiency_Wh_m3 = 0;

            // The CompactUnit measurement arrays each get four elements, all NaN, as new arrays.
            // An element that a later step never fills stays NaN, so a sum or average over all
            // four elements stays NaN until every element holds a number. Replacing the array
            // reference means an array captured earlier elsewhere keeps its previous contents.
            CompactUnit.AmbientAirTemperature_degreeC = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
            CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
            CompactUnit.MeasuredCOPHeating = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };

            CompactUnit.AmbientAirTemperatureDHW_degreeC = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
            CompactUnit.MeasuredThermalPowerDHWStorageHeatingUp_kW = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
            CompactUnit.MeasuredThermalPowerDHWStorageReload_kW = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
            CompactUnit.MeasuredCOPDHWStorageHeatingUp = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
            CompactUnit.MeasuredCOPDHWStorageReload = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };

            CompactUnit.AmbientAirTemperatureStandby_degreeC = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
            CompactUnit.MeasuredThermalPowerHeatPumpStandby_kW = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
            CompactUnit.MeasuredCOPStandby = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };

            // The storage values and the added exhaust-air flow go to 0, not NaN like the
            // measurement arrays above. Arithmetic with them before new input therefore yields
            // finite numbers.
            CompactUnit.SpecificHeatLossStorageInclConnections_kW = 0;
            CompactUnit.AverageStorageTemperatureInStandbyMode_degreeC = 0;

            CompactUnit.Check_HeatPumpPriorityDHW = 0;
            CompactUnit.Check_FrostProtection_Hydraulic = 0;
            CompactUnit.VolumeFlowRateOfAddedExhaustAir_m3_h = 0;

            // In the humidity and cooling-coil settings every flag and rate starts at 0.
            // HumidityAtBeginningOfCoolingPeriod_g_kg is the exception and starts at 8.
            EfficiencyHumidityRec = 0;
            Check_SupplyAirCooling = 0;
            Check_SupplyAirCoolingOnOff = 0;
            MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC = 0;
            Check_RecirculationCooling = 0;
            Check_RecirculatingAirOnOff = 0;
            MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC = 0;
            VolumeFlowRate_RecirculatingAir_m3_h = 0;
            Check_AdditionalDehumidification = 0;
            MaxHumidityRatio_Dehumidification_g_kg = 0;
            HumiditySources_g_m2h = 0;
            HumidityCapacityBuilding_g_g_kg_m3 = 0;
            HumidityAtBeginningOfCoolingPeriod_g_kg = 8;
            Check_PanelCooling = 0;

            // Writes through HeatRecoveryUnit, which must be non-null here in the same way as
            // CompactUnit above. All four of its reset properties go to 0.
            HeatRecoveryUnit.HeatRecoveryEfficiency = 0;
            HeatRecoveryUnit.ElectricEfficiency_Wh_m3 = 0;
            HeatRecoveryUnit.Check_FrostProtectionRequired = 0;
            HeatRecoveryUnit.SHX_Efficiency_SubsoilHeatExchanger = 0;
            InputMaxSupplyAirTemperature_degreeC = 0;
            TotalExtractAirDemand_m3_h = 0;
            InputSumDesignRoomVolumeFlowRate_m2_h = 0;

            // The VS_ arrays get four elements each, like the CompactUnit arrays, but they are
            // filled with 0 instead of NaN. A sum over them is 0 after a reset, not NaN.
            VS_DailyOperationDuration_h_d = new double[] { 0, 0, 0, 0 };
            VS_FactorsReferencedToMaximum = new double[] { 0, 0, 0, 0 };
            Check_VentilationSystemWithinThermalEnvelope = 0;
            // These two room temperatures go to NaN while most neighbouring values go to 0.
            // Arithmetic that uses either one yields NaN until a real temperature is stored.
            TemperatureOfMechanicalServicesRoom_degreeC = double.NaN;
            TermperatureVentilationUnitRoom_degreeC = double.NaN;
            Check_TypeOfVentilationSystem_PureExtractAir = 0;
            SupplyAirPerPerson_m3_Ph = 0;
            // The pressure-test values and the duct geometry below all restart at 0. A ratio
            // formed with any of them as the divisor is infinity or NaN under double rules, not an
            // exception.
            InfiltrationPressureTest_1_h = 0;
            NetAirVolumePressureTest_m3 = 0;
            NominalWidth_SupplyOrAmbientAirDuct_mm = 0;
            InsultingThickness_SupplyOrAmbientAirDuct_mm = 0;
            Check_Reflective_SupplyOrAmbientAirDuct = 0;
            ThermalConductivity_SupplyOrAmbientAirDuct_W_mK = 0;
            Lenght_SupplyOrAmbientAirDuct_m = 0;
            NominalWidth_ExtractOrExhaustAirDuct_mm = 0;
            Insulting_Thickness_ExtractOrExhaustAirDuct_mm = 0;
            Check_Reflective_ExtractOrExhaustAirDuct = 0;
            ThermalConductivity_ExtractOrExhaustAirDuct_W_mK = 0;
            Lenght_ExtractOrExhaustAirDuct_m = 0;
            // Every covered-fraction field for the heat generators resets to 0, so a sum of all of
            // them is 0 after a reset. Any check that the fractions add up to a whole would fail
            // until new fractions are entered. The performance ratios and COP values in this run
            // also go to 0.
            CovererdFractionOfSpaceHeatingDemand_Electricity = 0;
            CoveredFractionOfDHWDemand_Electricity = 0;
            CovererdFractionOfSpaceHeatingDemand_HeatPump = 0;
            CoveredFractionOfDHWDemand_HeatPump = 0;
            AnnualCoefficientOfPerformance_HeatPump = 0;
            TotalSystemPerformanceRatioOfHeatGenerator_HeatPump = 0;
            CovererdFractionOfSpaceHeatingDemand_CompactHeatPumpUnit = 0;
            CoveredFractionOfDHWDemand_CompactHeatPumpUnit = 0;
            CovererdFractionOfSpaceHeatingDemand_Combination = 0;
            CoveredFractionOfDHWDemand_Combination = 0;
            CovererdFractionOfSpaceHeatingDemand_Boiler = 0;
            CoveredFractionOfDHWDemand_Boiler = 0;
            CovererdFractionOfSpaceHeatingDemand_DistrictHeat = 0;
            CoveredFractionOfDHWDemand_DistrictHeat = 0;
            CovererdFractionOfSpaceHeatingDemand_Other = 0;
            CoveredFractionOfDHWDemand_Other = 0;
            PerformanceRatioOfHeatGenerator_Other = 0;
            AnnualCoolingCOP = 0;
            // Primary-energy and CO2 factors are NaN here, while the savings results after them
            // are 0. Multiplying an unset factor by a demand therefore gives NaN, not 0.
            PrimaryEnergyFactor_Other_kWh_kWh = double.NaN;
            CO2_Emissionsfactor_Other_g_kWh = double.NaN;
            PE_SavingsDueToSolarPower_kWh_m2a = 0;
            CO2_SavingsDueToSolarPower_kg_m2a = 0;
            // Passes nine positional numbers to set_Parameters, so their meaning depends on that
            // method's parameter order. Reordering them here silently assigns the values to the
            // wrong parameters. Solarcollector must be non-null when this runs.
            Solarcollector.set_Parameters(0.854, 3.37, 0.0104, 4.7, 0.97, 0.94, 546, 2.6, 1);
            SolarCollectorArea_m2 = 0;
            DeviationFromNorth_degrees = 0;
            AngleOfInclinationFromTheHorizontal_degrees = 0;
            HeightOfTheCollectorField_m = 0;
            HeightOfShadingObject_m = 0;
            HorizontalDistanceToTheShadingObject_m = 0;
            Additional_ShadingReductionFactor = 0;
            RoomTemperatureSolarStorage_degreeC = 0;
            CorrespondingAirChangeRateNightVentilation_1_h = 0;
            AirChangeRateByNatural_1_h_summer = 0;
            MechanicalVentilationSummer_1_h = 0;
            Check_MechanicalVentilationSummer_withHR = 0;
            // Resets to 1 rather than 0, the second Choice_ field with a nonzero starting value
            // after Choice_Version.
            Choice_WindowNightVentilation = 1;
            MinimumAcceptableIndoorTemperature_degreeC = 0;

            // Availability_Other starts at 1, not 0. Multiplying by it therefore leaves a value
            // unchanged after a reset.
            Availability_Other = 1;
            EfficiencySHXExhaustAirMixing = 0;
            // The pipe arrays all get three elements. The matching result arrays reset further
            // down, such as DesignReturnTemperatureDisPipes_degreeC and
            // AnnualLossesDisPipes_kWh_a, also have three, so code indexing them in parallel stays
            // within bounds for indices 0 to 2. A fourth index would throw
            // IndexOutOfRangeException.
            LenghtOfDistributionPipes_m = new double[] { 0, 0, 0 };
            HeatLossCoefficientPerMeterDisPipe_W_mK = new double[] { 0, 0, 0 };
            TemperatureOfTheRoomPipesDisPass_degreeC = new double[] { 0, 0, 0 };
            DesignFlowTemperatureDisPipes_degreeC = new double[] { 0, 0, 0 };
            DesignSystemHeatingLoadDisPipes_kW = new double[] { 0, 0, 0 };
            Check_FlowTemperatureControl = new double[] { 0, 0, 0 };
            // DHW consumption per person starts as NaN, unlike the zeroed pipe and storage inputs
            // around it.
            DHWconsumptionPerPersonAndDay_l_personday = double.NaN;
            LenghtOfCirculationPipes_m = new double[] { 0, 0, 0 };
            HeatLossCoefficientPerMeterCircPipe_W_m_K = new double[] { 0, 0, 0 };
            TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC = new double[] { 0, 0, 0 };
            DesignFlowTemperatureCircPipes_degreeC = new double[] { 0, 0, 0 };
            DailyRunningHoursOfTheCirculation_h_d = new double[] { 0, 0, 0 };
            TotalLengthOfIndividualPipes = new double[] { 0, 0, 0 };
            ExteriorIndividualPipeDiameter_m = new double[] { 0, 0, 0 };
            SpecificHeatLossesStorageTotal_W_K = 0;
            StorageRoomTemperature_degreeC = 0;
            AverageHeatReleaseFromStorage_W = new double[] { 0, 0, 0 };
            // MarginalPerformanceRatioDHW_Input is NaN, while MarginalPerformanceRatio_DHW near
            // the end of the method is 0. The two internal counters go to 0.
            MarginalPerformanceRatioDHW_Input = double.NaN;
            Count_TestPointsIntern = 0;
            Count_StandbyPointsIntern = 0;

            // The solar-electricity and reduced-total results all restart at 0, so any total built
            // from them after a reset is 0.
            PlannedAnnualElectricityGeneration_kWh_a = 0;
            SpecificPrimaryEnergyReduction_SolarElectricity_kWh_m2a = 0;
            PE_SolarElectricity_kWh_m2a = 0;
            CO2_Equivalent_SolarElectricity_kg_m2a = 0;
            PE_Value_Reduced_Total_kWh_m2a = 0;
            CO2_Emmision_Reduced_kg_m2a = 0;
            // Used_ValueForDesignAirFlowVolume starts at 1 rather than 0.
            Used_ValueForDesignAirFlowVolume = 1;
            AverageGroundSurfaceTemperature_degreeC = 0;
            AverageAmbientTemperatureHeating_degreeC = 0;
            NumberOfOccupants = 0;
            SpecificPowerInternal_W_m2 = 0;
            SpecificHeatingDemand_kWh_m2a = 0;
            RoomVentilationVolume_m3 = 0;
            SpaceHeatingDemandInclusiveDistribution_kWh_m2a = 0;
            FinalEnergy_Cooling_kWh_m2a = 0;
            PE_Cooling_kWh_m2a = 0;
            CO2_Equivalent_Cooling_kg_m2a = 0;

            // From here the per-generator results come in groups: final energy, PE and CO2
            // equivalent for the heat pump, compact unit, combination, boiler and district heat.
            // All go to 0, so every per-area result reads 0 until the calculation writes it again.
            NonElectricDemand_HeatPump_DHWandLaundryDish_kWh_m2a = 0;
            ElectricityDemand_HeatPump_withoutDHWandLaundryDish_kWh_m2a = 0;
            FinalEnergy_HeatPump_kWh_m2a = 0;
            PE_HeatPump_kWh_m2a = 0;
            CO2_Equivalent_HeatPump_kg_m2a = 0;
            FinalEnergy_CompactUnit_kWh_m2a = 0;
            PE_CompactUnit_kWh_m2a = 0;
            CO2_Equivalent_CompactUnit_kg_m2a = 0;
            FinalEnergy_Combination_kWh_m2a = 0;
            PE_Combination_kWh_m2a = 0;
            CO2_Equivalent_Combination_kg_m2a = 0;
            FinalEnergy_Boiler_kWh_m2a = 0;
            PE_Boiler_kWh_m2a = 0;
            CO2_Equivalent_Boiler_kg_m2a = 0;
            FinalEnergy_DistrictHeat_kWh_m2a = 0;
            PE_DistrictHeat_kWh_m2a = 0;
            CO2_Equivalent_DistrictHeat_kg_m2a = 0;

            TotalPerformanceHeating = 0;
            TotalPerformanceDHW = 0;
            // The cooling and electricity primary-energy and CO2 factors go to NaN, while the
            // demand and result fields around them go to 0. A result formed as factor times demand
            // is NaN until the factor is set.
            PrimaryEnergyFactor_Cooling_kWh_kWh = double.NaN;
            CO2_Emissionsfactor_Cooling_g_kWh = double.NaN;
            PrimaryEnergyFactor_Electricity_kWh_kWh = double.NaN;
            CO2_Emissionsfactor_Electricity_g_kWh = double.NaN;
            DirectElectricHeating_kWh_m2a = 0;
            ElectricPostheatingDHWLaundryandDish_kWh_m2a = 0;
            DirectElectric_DHWProduction_WithoutLaundryandDish_kWh_m2a = 0;
            ElectricityDemand_HouseholdAppliances_kWh_m2a = 0;
            ElectricityDemand_AuxiliaryElectricity_kWh_m2a = 0;
            FinalEnergy_Electricity_kWh_m2a = 0;
            PE_Electricity_kWh_m2a = 0;
            CO2_Equivalent_Electricity_kg_m2a = 0;
            AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a = 0;
            NonElectricDemand_DHWLaundryDish_Other_kWh_m2a = 0;
            AnnualEnergyDemand_DHW_WithoutLD_Other_kWh_m2a = 0;
            NonElecticDemand_CookingDrying_Gas_Other_kWh_m2a = 0;
            FinalEnergy_Other_kWh_m2a = 0;
            PE_AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a = 0;
            PE_NonElectricDemand_DHWLaundryDish_Other_kWh_m2a = 0;
            PE_AnnualEnergyDemand_DHW_WithoutLD_Other_kWh_m2a = 0;
            PE_NonElecticDemand_CookingDrying_Gas_Other_kWh_m2a = 0;
            PE_Other_kWh_m2a = 0;

            CO2_AnnualEnergyDemand_SpaceHeating_Other_kg_m2a = 0;
            CO2_NonElectricDemand_DHWLaundryDish_Other_kg_m2a = 0;
            CO2_AnnualEnergyDemand_DHW_WithoutLD_Other_kg_m2a = 0;
            CO2_NonElecticDemand_CookingDrying_Gas_Other_kg_m2a = 0;
            CO2_Equivalent_Other_kg_m2a = 0;
            PE_Value_Total_kWh_m2a = 0;
            CO2_Equivalent_Total_kg_m2a = 0;
            FinalEnergy_WithoutAuxElectricity_kWh_m2a = 0;
            // These three values, named for the case without auxiliary electricity, are NaN, while
            // FinalEnergy_WithoutAuxElectricity_kWh_m2a just above is 0.
            PE_Value_WithoutAuxElectricity_kWh_kWh = double.NaN;
            CO2_Equivalent_WithoutAuxElectricity_g_kWh = double.NaN;
            PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh = double.NaN;
            // The envelope areas, AVRatio, average U-values, thermal-bridge lengths and
            // coefficients all go to 0, along with the H_ conductance fields further down. A ratio
            // that divides by AreaSumThermalEnvelope_m2 or by any area here is infinity or NaN
            // after a reset.
            AreaExteriorDoor_m2 = 0;
            AreaExteriorWallAmbient_m2 = 0;
            AreaExteriorWallGround_m2 = 0;
            AreaRoofCeilingAmbient_m2 = 0;
            AreaFloorSlabBasementCeiling_m2 = 0;
            AreaWallToNeighbour_m2 = 0;
            AreaGroupExtention1_m2 = 0;
            AreaGroupExtention2_m2 = 0;
            AreaGroupExtention3_m2 = 0;
            AreaSumThermalEnvelope_m2 = 0;
            AVRatio = 0;
            AverageU_Value_ExteriorDoor_W_m2_K = 0;
            AverageU_Value_ExteriorWallAmbient_W_m2K = 0;
            AverageU_Value_ExteriorWallGround_W_m2K = 0;
            AverageU_Value_RoofCeilingAmbient_W_m2K = 0;
            AverageU_Value_FloorSlapBasementCeiling_W_m2K = 0;
            AverageU_Value_WallToNeighbour_W_m2K = 0;
            AverageU_Value_GroupExtention1_W_m2K = 0;
            AverageU_Value_GroupExtention2_W_m2K = 0;
            AverageU_Value_GroupExtention3_W_m2K = 0;
            AverageU_Value_TB_W_m2K = 0;
            LengthThermalBridgeAmbient_m = 0;
            LengthThermalBridgePerimeter_m = 0;
            TBLossCoefficientAmbient = 0;
            TBLossCoefficientPerimeter = 0;
            TBLossCoefficientFloorSlap = 0;
            ExternalDimensionAppliedTBLossCoefficient_W_mK = 0;
            H_Value_WindowNorth_W_K = 0;
            H_Value_WindowEast_W_K = 0;
            H_Value_WindowSouth_W_K = 0;
            H_Value_WindowWest_W_K = 0;
            H_Value_WindowHorizontal_W_K = 0;
            H_Value_ExteriorDoor_W_K = 0;
            H_Value_ExteriorWallAmbient_W_K = 0;
            H_Value_ExteriorWallGround_W_K = 0;
            H_Value_RoofCeilingAmbient_W_K = 0;
            H_Value_FloorSlapBasementCeiling_W_K = 0;
            H_Value_WallToNeighbour_W_K = 0;
            H_Value_GroupExtention1_W_K = 0;
            H_Value_GroupExtention2_W_K = 0;
            H_Value_GroupExtention3_W_K = 0;
            H_Value_ThermalBridgeAmbient_W_K = 0;
            H_Value_ThermalBridgePerimeter_W_K = 0;
            H_Value_ThermalBridgeFloorSlap_W_K = 0;
            H_Value_Sum_W_K = 0;
            AverageU_Value_ThermalEnvelope_W_m2K = 0;
            TemperatureUserDefinedReductionFactor_Ground = 0;
            H_Value_Weighted_W_K = 0;
            AverageU_Value_Weighted_ThermalEnvelope_W_m2K = 0;
            SolarAperatureSum = 0;
            CorrectionConductanceSky = 0;
            CorrectionConductanceAir = 0;

            // These arrays get fifteen elements each, not twelve, and new double[15] fills every
            // element with 0. Indexing them with values 0 to 14 stays in bounds. Code written for
            // the twelve-element arrays further down must not assume the same length here.
            SumRadiatonSurfaces = new double[15];
            GlobalRadiationCardPoints_North_Total_kWh_m2a = 0;
            GlobalRadiationCardPoints_East_Total_kWh_m2a = 0;
            GlobalRadiationCardPoints_South_Total_kWh_m2a = 0;
            GlobalRadiationCardPoints_West_Total_kWh_m2a = 0;
            GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a = 0;
            GlobalRadiation_Bottom_Total_kWh_m2a = 0;
            GlobalRadiation_North = new double[15];
            GlobalRadiation_East = new double[15];
            GlobalRadiation_South = new double[15];
            GlobalRadiation_West = new double[15];
            GlobalRadiation_Horizontal = new double[15];
            GlobalRadiation_Bottom = new double[15];
            // alpha, cos_alpha and the Var_ arrays also get fifteen zero elements. cos_alpha is
            // stored as its own zero array, not derived from alpha here.
            alpha = new double[15];
            cos_alpha = new double[15];
            Var_A0_EastWest = new double[15];
            Var_A1_EastWest = new double[15];
            Var_A2_EastWest = new double[15];
            Var_B1_EastWest = new double[15];
            Var_A0_NorthSouth = new double[15];
            Var_A1_NorthSouth = new double[15];
            Var_A2_NorthSouth = new double[15];

            // The window and glazing areas, U-values, g-values, glazing fractions and reduction
            // factors are all zero for each orientation and for the totals.
            WindowAreaNorth_m2 = 0;
            WindowAreaEast_m2 = 0;
            WindowAreaSouth_m2 = 0;
            WindowAreaWest_m2 = 0;
            WindowAreaHorizontal_m2 = 0;
            WindowAreaTotal_m2 = 0;
            GlazingAreaNorth_m2 = 0;
            GlazingAreaEast_m2 = 0;
            GlazingAreaSouth_m2 = 0;
            GlazingAreaWest_m2 = 0;
            GlazingAreaHorizontal_m2 = 0;
            GlazingAreaTotal_m2 = 0;
            AverageU_Value_WindowNorth_W_m2K = 0;
            AverageU_Value_WindowEast_W_m2K = 0;
            AverageU_Value_WindowSouth_W_m2K = 0;
            AverageU_Value_WindowWest_W_m2K = 0;
            AverageU_Value_WindowHorizontal_W_m2K = 0;
            AverageU_Value_WindowTotal_W_m2K = 0;
            G_ValueWindowNorth = 0;
            G_ValueWindowEast = 0;
            G_ValueWindowSouth = 0;
            G_ValueWindowWest = 0;
            G_ValueWindowHorizontal = 0;
            AverageG_ValueWindowTotal = 0;
            GlazingFractionWindowNorth = 0;
            GlazingFractionWindowEast = 0;
            GlazingFractionWindowSouth = 0;
            GlazingFractionWindowWest = 0;
            GlazingFractionWindowHorizontal = 0;
            ReductionFactorSolarRadiation_Window_North = 0;
            ReductionFactorSolarRadiation_Window_East = 0;
            ReductionFactorSolarRadiation_Window_South = 0;
            ReductionFactorSolarRadiation_Window_West = 0;
            ReductionFactorSolarRadiation_Window_Horizontal = 0;
            ReductionFactorSolarRadiation_Window_Average = 0;

            // The window transmission losses, average radiation and solar gains per orientation
            // all restart at 0. The RadiationNorthMonthly to RadiationHorizontalMonthly arrays
            // after them have fifteen elements despite their names, unlike the twelve-element
            // monthly arrays further down.
            TransmissionLossesWindowsNorth_20degree_kWh_a = 0;
            TransmissionLossesWindowsEast_20degree_kWh_a = 0;
            TransmissionLossesWindowsSouth_20degree_kWh_a = 0;
            TransmissionLossesWindowsWest_20degree_kWh_a = 0;
            TransmissionLossesWindowsHorizontal_20degree_kWh_a = 0;
            TransmissionLossesWindowsTotal_kWh_a = 0;
            AverageGlobalRadiationWindowNorth_kWh_m2a = 0;
            AverageGlobalRadiationWindowEast_kWh_m2a = 0;
            AverageGlobalRadiationWindowSouth_kWh_m2a = 0;
            AverageGlobalRadiationWindowWest_kWh_m2a = 0;
            AverageGlobalRadiationWindowHorizontal_kWh_m2a = 0;
            HeatGainsSolarRadiationWindowsNorth_kWh_a = 0;
            HeatGainsSolarRadiationWindowsEast_kWh_a = 0;
            HeatGainsSolarRadiationWindowsSouth_kWh_a = 0;
            HeatGainsSolarRadiationWindowsWest_kWh_a = 0;
            HeatGainsSolarRadiationWindowsHorizontal_kWh_a = 0;
            HeatGainsSolarRadiationWindowsTotal_kWh_a = 0;
            RadiationNorthMonthly = new double[15];
            RadiationEastMonthly = new double[15];
            RadiationSouthMonthly = new double[15];
            RadiationWestMonthly = new double[15];
            RadiationHorizontalMonthly = new double[15];

            // Scalar results for the heating period, ventilation operating hours, DHW demand,
            // boiler load and auxiliary electricity all go to 0.
            LivingArea_m2 = 0;
            HeatingPeriod_d = 0;
            OperationVentilationSystemWinter_kh_a = 0;
            OperationVentilationSystemSummer_kh_a = 0;
            AirChangeRate_1_h = 0;
            DesignFlowTemperature_degreeC = 0;
            DHW_SystemHeatDemand_kWh_a = 0;
            BoilerRatedPower_kW = 0;
            LoadFactorBoiler = 0;
            ElectricityDemand_AuxElectricity_kWh_a = 0;
            Specific_ElectricityDemand_AuxElectricity_kWh_m2a = 0;
            IHG_AuxElectricity_Total_W = 0;
            PrimaryEnergyDemand_AuxElectricity_kWh_a = 0;
            Specific_PrimaryEnergyDemand_AuxElectricity_kWh_m2a = 0;

            EfficiencySHXExhaustAirMixing = 0;
            EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing = 0;

            // The compact-unit results appear twice, once plain and once with the _WD suffix, and
            // both variants go to 0. The compact-unit primary-energy and CO2 factors here are 0
            // rather than NaN, unlike the input factors for the other generators.
            SpaceHeatingDemandAndDistributionLosses = 0;
            EffectiveAnnualHeatingDemand_CompactUnit_kWh = 0;
            TotalHeatDemandOfDHWSystem_CompactUnit_kWh = 0;
            TotalHeatDemandOfDHWSystem_CompactUnit_WD_kWh = 0;
            SolarFractionForDHW_CompactUnit = 0;
            SolarFractionForDHW_CompactUnit_WD = 0;
            EffectiveDHWDemand_CompactUnit_kWh = 0;         // effektiven WW Bedarf. Solardeckungsanteil mitberücksichtigt.
            EffectiveDHWDemand_CompactUnit_WD_kWh = 0;
            HeatSupplyByDirectElectricity_CompactUnit_kWh_a = 0;
            SpaceHeatSupplyByHP_CompactUnit_kWh_a = 0;          // welche Wärme auf Heizung der KWP-Kompakt bereitstellt
            WinterDHWSuppliedByHP_CompactUnit_kWh_a = 0;
            WinterStandbyHeatSuppliedByHP_CompactUnit_kWh_a = 0;
            SummerDHWSuppliedByHP_CompactUnit_kWh_a = 0;
            SummerStandbyHeatSuppliedByHP_CompactUnit_kWh_a = 0;
            HeatSupplyByDirectElectricity_CompactUnit_WD_kWh_a = 0;
            SpaceHeatSupplyByHP_CompactUnit_WD_kWh_a = 0;
            WinterDHWSuppliedByHP_CompactUnit_WD_kWh_a = 0;
            WinterStandbyHeatSuppliedByHP_CompactUnit_WD_kWh_a = 0;
            SummerDHWSuppliedByHP_CompactUnit_WD_kWh_a = 0;
            SummerStandbyHeatSuppliedByHP_CompactUnit_WD_kWh_a = 0;
            PrimaryEnergyFactor_CompactUnit_kWh_kWh = 0;    // durchschnittlicher Prim.Energiefaktor der KWP-Kompakt
            CO2_Emissionsfactor_CompactUnit_g_kWh = 0;          // durchschnittlicher CO2-Emissionsfaktor der KWP-Kompakt
            AveragePerformanceFactor_HP_Heating_CompactUnit1 = 0;
            AveragePerformanceFactor_HP_DHW_CompactUnit1 = 0;
            FinalEnergyDemandHeatGeneration_CompactUnit_kWh_a = 0;
            AnnualPrimaryEnergyDemand_CompactUnit_kWh_a = 0;
            AnnualCO2EquivalentEmissions_CompactUnit_kg_a = 0;
            PerformanceRatioOfHeatGenerator_DHW_Heating_CompactUnit = 0;
            AnnualCoefficientOfPerformance_CompactUnit = 0;
            FinalEnergyDemandHeatGeneration_CompactUnit_withWashAndDish_kWh_a = 0;
            AnnualPrimaryEnergyDemand_CompactUnit_withWashAndDish_kWh_a = 0;
            AnnualCO2EquivalentEmissions_CompactUnit_withWashAndDish_kg_a = 0;
            PerformanceRatioOfHeatGenerator_DHW_Heating_CompactUnit_withWashAndDish = 0;
            PerformanceRatioOfHeatGenerator_DHW_CompactUnit_withWashAndDish = 0;
            PerformanceRatioOfHeatGenerator_Heating_CompactUnit_withWashAndDish = 0;
            AnnualCoefficientOfPerformance_CompactUnit_withWashAndDish = 0;
            // The heat-pump-combination results follow the same pattern, plain and withWashAndDish
            // variants, all 0. The factors PrimaryEnergyFactor_HPcombination_kWh_kWh and
            // CO2_Emissionsfactor_HPcombination_g_kWh are 0 as well.
            AveragePerformanceFactor_HP_DHW_HPcombination = 0;
            AveragePerformanceFactor_HP_Heating_HPcombination = 0;
            FinalEnergyDemandHeatGeneration_HPcombination_kWh_a = 0;
            AnnualPrimaryEnergyDemand_HPcombination_kWh_a = 0;
            AnnualCO2EquivalentEmissions_HPcombination_kg_a = 0;
            PerformanceRatioOfHeatGenerator_DHW_Heating_HPcombination = 0;
            AnnualCoefficientOfPerformance_HPcombination = 0;
            FinalEnergyDemandHeatGeneration_HPcombination_withWashAndDish_kWh_a = 0;
            AnnualPrimaryEnergyDemand_HPcombination_withWashAndDish_kWh_a = 0;
            AnnualCO2EquivalentEmissions_HPcombination_withWashAndDish_kg_a = 0;
            PerformanceRatioOfHeatGenerator_DHW_Heating_HPcombination_withWashAndDish = 0;
            AnnualCoefficientOfPerformance_HPcombination_withWashAndDish = 0;
            EffectiveAnnualHeatingDemand_HPcombination_kWh = 0;
            TotalHeatDemandOfDHWSystem_HPcombination_kWh = 0;
            SolarFractionForDHW_HPcombination = 0;
            EffectiveDHWDemand_HPcombination_kWh = 0;
            PrimaryEnergyFactor_HPcombination_kWh_kWh = 0;
            CO2_Emissionsfactor_HPcombination_g_kWh = 0;
            HeatSupplyByDirectElectricity_HPcombination_kWh_a = 0;
            FinalEnergyDemandHeating_HPcombination_withWashAndDish_kWh_a = 0;
            FinalEnergyDemandDHW_HPcombination_withWashAndDish_kWh_a = 0;
            FinalEnergyDemandHeating_CompactUnit_withWashAndDish_kWh_a = 0;
            FinalEnergyDemandDHW_CompactUnit_withWashAndDish_kWh_a = 0;
            // The boiler results start here. DesignOutput_Boiler_kW_calculated and
            // DesignOutput_Boiler_kW go to 0, while DesignOutput_Boiler_kW_Input was left at NaN
            // above.
            SpaceHeatingDemandAndDistributionLosses_kWh = 0;
            EffectiveAnnualHeatingDemand_Boiler_kWh = 0;
            SpaceHeatingDemandWithoutDistributionLosses_kWh = 0; // Schätzwert des jährlichen Heizwärmebedarfs ohne Verteilverlsuten Exkl. WW
            EffectiveDHWDemand_boiler_kWh = 0;
            LenghtOfTheHeatingPeriod_h = 0;
            UsefulHeatProvided_boiler_kWh_a = 0;
            MaxHeatingPowerRequiredForHeatingTheBuilding_kW = 0;
            DesignOutput_Boiler_kW_calculated = 0;
            DesignOutput_Boiler_kW = 0;
            // The fuel flags for oil, gas and pellet go to 0. Check_Boiler_Condensing is written
            // again, and it holds 0 on both writes.
            Check_Boiler_Oil = 0;
            Check_Boiler_Gas = 0;
            Check_Boiler_Pellet = 0;
            Check_Boiler_Condensing = 0;
            PrimaryEnergyFactor_boiler_kWh_kWh = 0;
            CO2_Emissionsfactor_boiler_g_kWh = 0;
            // These boiler efficiency and standby values have no _Input suffix and go to 0, while
            // their _Input counterparts set near the top are NaN.
            BoilerEfficiencyAt30Load = 0;
            BoilerEfficiencyAtNormalOutput = 0;
            StandbyHeatLossBoilerAt70C = 0;
            AverangeReturnTemperatureMeasuredAd30Load = 0;
            DesignFlowTemperatureDisPipes_degreeC_boiler = 0;
            AverageBoilerTemperatureSpaceHeating_degreeC = 0;
            AverageBoilerTemperature_summerDHW_degreeC = 0;
            StandbyHeatLossAtAverageBoilerTemperatureHeating = 0;
            StandbyHeatLossAtAverageBoilerTemperatureDHW = 0;
            AverageUsefulHeatLoadDHW_kW = 0;
            LoadFractionBoilerHeating = 0;
            LoadFractionBoilerDHW = 0;
            HeatLossFactorHeating_Interior_Exterior = 0;
            BoilerEfficiencyHeating_Interior_Exterior = 0;
            LoadFactorBoilerHeating_UseAndOperatingTemp = 0;
            BoilerEfficiencyHeating_CondensationAllowance = 0;
            FractionOfStandbyLossesOutsideOfTheHeatingPeriod = 0;
            LoadFactorBoilerDHW = 0;
            PerformanceRatioOfHeatGeneratorSpaceHeatRun_Boiler = 0;
            PerformanceRatioOfHeatGeneratorDHW_Boiler = 0;
            BoundaryPerformanceRatioOfHeatGenerator = 0;

            // The basic-cycle and steady-run values without _Input go to 0, mirroring the NaN
            // _Input fields near the top. HE_DemandBasicCycle_calculated and
            // PowerConsumptionStatRun_calculated also go to 0, alongside the plain
            // HE_DemandBasicCycle and PowerConsumptionStatRun.
            EfficiencyOfHeatGeneratorInBasicCycle = 0;
            EfficiencyOfHeatGeneratorInConstantOperation = 0;
            AverageFractionOfHeatOutputReleasedToHeatingCircuit = 0;
            TemperatureDifferenceBetweenPowerOnOff_K = 0;
            AreaOfMechanicalRoom_m2 = 0;
            UsefulHeatOutputPerBasicCycle = 0;
            AveragePowerOutputOfTheHeatGenerator = 0;
            HeatingEnergyDemandFactor = 0;
            HE_DemandBasicCycle_calculated = 0;
            HE_DemandBasicCycle = 0;
            PowerConsumptionStatRun_calculated = 0;
            PowerConsumptionStatRun = 0;
            PowerFactor = 0;
            HeatingCircuitWaterVolumeInStorage = 0;
            HeatingSystemWaterVolume = 0;
            NumberOfBasicCyclesPerDay = 0;
            NotUsefulDirectHeatOutputOfTheHeatGenerator = 0;
            OverheatingFactor = 0;
            HeatFractionOfBasicCycle = 0;
            HeatFractionOfBasicCycleDuringSummer = 0;
            FractionOfHeatForDHWHeatingDuringSummer = 0;
            PerformanceRatioHGforDHWinSummer = 0;
            DurationStatRun_Boiler_h_d = 0;
            AuxElectricityDemandPelletBoilerStatRun_kWh_a = 0;
            FinalEnergyDemandSpaceHeating_kWh_a = 0;
            FinalEnergyDemandDHW_kWh_a = 0;
            TotalFinalEnergyDemand_kWh_a = 0;
            PerformanceRatioOfHeatGeneratorDHWandSpaceHeating = 0;
            UtilizationRatioBoilerHeating_kWh_m2a = 0;
            UtilizationRatioBoilerDHW_kWh_m2a = 0;
            UtilizationRatioBoilerHeatingDHW_kWh_m2a = 0;
            AnnualPrimaryEnergyDemand_Boiler_kWh_a = 0;
            AnnualCO2EquivalentEmissions_Boiler_kg_a = 0;

            // Of the ventilation results, WindProtectionCoefficient_e, WindProtectionCoefficient_f
            // and DesignAirFlowRate_Max_m3_h go to NaN, while
            // WindProtectionCoefficient_e_HeatingLoad and the flow and air-change values go to 0.
            InfiltrationAirChangeRate_AnnualDemand_1_h = 0;
            InfiltrationAirChangeRate_HeatingLoad_1_h = 0;
            WindProtectionCoefficient_e = double.NaN;
            Occupancy_m2_P = 0;
            SupplyAirDemand_m3_h = 0;
            DesignAirFlowRate_Max_m3_h = double.NaN;
            AverageFactorReferencedToMax = 0;
            AverageAirFlowRate_m3_h = 0;

            AverageAirChangeRate_1_h = 0;
            HeatRecoveryEfficiencySHX = 0;
            ConductanceAmbientAirDuct_W_mK = 0;
            SurfaceTemperatureDifferenceAmbientAirDuct_K = 0;
            ConductanceExhaustAirDuct_W_mK = 0;
            SurfaceTemperatureDifferenceExhaustAirDuct_K = 0;
            AirPermeability_m3_hm2 = 0;
            WindProtectionCoefficient_e_HeatingLoad = 0;
            WindProtectionCoefficient_f = double.NaN;
            SHXEfficiency = 0;
            SpecificElectricEfficiency_Wh_m3 = 0;
            EffectiveHeatRecoveryEfficiency = 0;
            // These ventilation result arrays get four zero elements, the same length as the VS_
            // input arrays reset above.
            VS_AirFlowRate_m3_h = new double[] { 0, 0, 0, 0 };
            VS_AirChangeRate_1_h = new double[] { 0, 0, 0, 0 };
            Alpha_Surface_AmbientAirDuct = 0;
            Alpha_Surface_ExhaustAirDuct = 0;
            HygricallyEffectiveMechAirChangeRate_Summer_1_h = 0;
            DirectAmbientAirChangeRate_Summer_1_h = 0;
            AmbientAirChangeRate_Summer_1_h = 0;

            // Every cooling-demand component, sensible and latent, restarts at 0.
            // UsefullCoolingDemand_kWh becomes a twelve-element zero array.
            UCD_SupplyAirCooling_sensibel_kWh_m2a = 0;
            UCD_SupplyAirCooling_latent_kWh_m2a = 0;
            UCD_ReCirculatingAirCooling_sensibel_kWh_m2a = 0;
            UCD_ReCirculatingAirCooling_latent_kWh_m2a = 0;
            UCD_Dehumidification_kWh_m2a = 0;
            UsefullCoolingDemand_sensibel_kWh_m2a = 0;
            UsefullCoolingDemand_latent_kWh_m2a = 0;
            UCD_RemainingFor_PanelCooling_kWh_m2a = 0;
            UsefullCoolingDemand_Total_sensibel_kWh_m2a = 0;
            UsefullCoolingDemand_Total_latent_kWh_m2a = 0;
            AdditionalCoolingDemandDehuminification_kWh_a = 0;
            UsefullCoolingDemand_kWh_m2a = 0;
            UnsatisfiedCoolingDemand_sensibel_kWh_m2a = 0;
            UnsatisfiedCoolingDemand_latent_kWh_m2a = 0;
            UsefullCoolingDemand_kWh = new double[12];

            // The district-heat results all go to 0, including its primary-energy and CO2 factors.
            AnnualHeatingDemand_DistrictHeat_kWh_a = 0;
            EffectiveAnnualHeatingDemand_DistrictHeat_kWh = 0; // effektiven Jahresheizenergiebedarf mit Berücksichtigung des Solarenergiebeitrags
            SolarFractionForDHW_DistrictHeat = 0;
            EffectiveDHWDemand_DistrictHeat_kWh = 0; // effektiven WW Bedarf. Solardeckungsanteil mitberücksichtigt.
            PrimaryEnergyFactor_DistrictHeat_kWh_kWh = 0; // primärenergiefaktor Fernwärme
            CO2_Emissionsfactor_DistrictHeat_g_kWh = 0; // CO2 Faktor Fernwärme
            EffortValueOfHeatTransferStation = 0;
            FinalEnergyDemandHeatGeneration_DistrictHeat_kWh_a = 0;
            AnnualCO2EquivalentEmissions_DistrictHeat_kg_a = 0;

            // The solar DHW results go to 0. The monthly solar coverage array gets twelve zero
            // elements.
            EstimatedSolarFractionOfDHWProduction = 0;
            SolarContributionToUsefullHeat_kWh_a = 0;
            SpecificSolarContributionToUsefullHeat_kWh_m2a = 0;
            SolarStorageHeatLosses_StandbyPartOnly_W = 0;
            SolarStorageHeatLosses_Total_W = 0;
            MonthlyHeatingLoadCoveredBySolar_WithoutLaundryDish_kWh_month = new double[12];
            AnnualSolarFractionOfDHWProduction_WithoutLaundryDish = 0;
            SolarContributionToUsefullHeat_WithoutLaundryDish_kWh_a = 0;
            BoundarySolarContribution_WithoutLaundryDish_kWh_a = 0;
            AnnualHeatingDemand_kWh_a = 0;
            AverageHeatingLoad_kW = 0;

            // The distribution-pipe result arrays have three elements each, matching the
            // three-element pipe input arrays set earlier.
            MarginalUtilisabilityOfAdditionalHeatGains = 0;
            DesignReturnTemperatureDisPipes_degreeC = new double[3];
            AverageSystemLoad = new double[3];
            AverageDisPipeTemperature_degreeC = new double[3];
            AnnualHeatEmissionPerMeterOfPlumbing_kWh_ma = new double[3];
            PossibleUtilizationFactorOfReleasedHeatDisPipes = new double[3];
            AnnualLossesDisPipes_kWh_a = new double[3];
            AnnualLossesDisPipesSum_kWh_a = 0;
            SpecificLossesDisPipes_kWh_m2a = 0;
            PerformanceRatioOfHeatDistribution = 0;
            UtilizationRatioOfHeatDistribution = 0;
            // The cold-water supply temperature is NaN, while the DHW useful-heat results around
            // it are 0.
            AverageColdWaterTemperatureOfTheSupply_degreeC = double.NaN;
            DHWnonelectricLaundryAndDishwashing_kWh_a = 0;
            UsefulHeatDHW_kWh_a = 0;
            SpecificUsefulHeatDHW_kWh_m2a = 0;

            // The circulation and individual-pipe result arrays have three elements, like their
            // input arrays, and all start at 0. mittlere_Leitungstemperatur_Zirkleitungen is kept
            // under its name as given.
            DesignReturnTemperatureCircPipes_degreeC = new double[3];
            mittlere_Leitungstemperatur_Zirkleitungen = new double[3];
            AnnualRunningHoursOfTheCirculation_h_a = new double[3];
            AnnualHeatReleasedPerMeterOfCircPipe_kWh_m_a = new double[3];
            PossibleUtilizationFactorOfReleasedHeatCircPipes = new double[3];
            AnnualHeatLossFromCirculationLines_kWh_a = 0;
            InteriorIndPipeDiameter_m = new double[3];
            WaterContentIndPipes_m3 = new double[3];
            WithalHeatedIndPipeVolume_m3 = new double[3];
            HeatLossPerTabOpening_kWh_tabopening = new double[3];
            OccupancyCoefficientTabOpeningsPerYear = new double[3];
            AnnualHeatLossTabOpening_kWh_a = new double[3];
            PossibleUtilizationFactorOfReleasedHeatIndPipes = new double[3];
            AnnualHeatLossOfIndividualPipesSum_kWh_a = 0;
            // The storage utilisation array gets three zero elements. The scalar storage losses
            // and DHW system totals all go to 0.
            PossibleUtilizationFactorOfReleasedHeatStorage = new double[3];
            AnnualHeatLossesFromStorage_kWh_a = 0;
            AnnualHeatLossesFromStorageHeating_kWh_a = 0;
            TotalHeatLossesOfTheDHWSystem_kWh_a = 0;
            SpecificLossesOfTheDHWSystem_kWh_m2a = 0;
            PerformanceRatioDHWDistributionSystemAndStorage = 0;
            UtilizationRatioDHWDistributionSystemAndStorage = 0;
            TotalHeatDemandOfDHWSystem_kWh_a = 0;
            TotalSpecificHeatDemandOfDHWSystem_kWh_m2a = 0;
            // The electricity and non-electric totals restart at 0, as do the cooking and
            // clothes-drying CO2 values.
            ElectricityDemand_Total_kWh_a = 0;
            Specific_ElectricityDemand_Total_kWh_m2a = 0;
            NonElectricDemand_Total_kWh_a = 0;
            Specific_NonElectricityDemand_Total_kWh_m2a = 0;
            IHG_Electricity_Total_W = 0;
            PrimaryEnergyDemand_Electricity_Total_kWh_a = 0;
            Specific_PrimaryEnergyDemand_Electricity_Total_kWh_a = 0;
            CO2_Equivalent_Cooking_kg_kWh = 0;
            CO2_Equivalent_ClothesDrying_kg_kWh = 0;
            Additional_Reduced_Demand_Humidification = 0;
            SolarFraction_Humidification = 0;

            // These DHW marginal values and the fields QHeizung, Pmax and THeiz all go to 0.
            DHW_NonElectric_LaundryAndDish = 0;
            NonRenewableNonElectricDHW_LaundryAndDish = 0;
            MarginalPerformanceRatio_DHW = 0;
            MarginalPerformanceRatio_Heating = 0;
            QHeizung = 0;
            Pmax = 0;
            THeiz = 0;
            Check_DefrosterHX = 0;
            // The internal heat gain results for persons, cold water and evaporation go to 0, as
            // does their total.
            UsefulEnergy_Persons_kWh_a = 0;
            IHG_Persons_W = 0;

            UsefulEnergy_ColdWater_kWh_a = 0;
            IHG_ColdWater_W = 0;
            UsefulEnergy_EvaporationPersons_kWh_a = 0;
            IHG_EvaporationPersons_W = 0;
            IHG_Total_W = 0;
            HeatAvailableFromInternalSources_kWh_m2a = 0;
            // The summer overheating, ventilation conductance and solar aperture results all
            // restart at 0.
            OverheatingLimit_degreeC = 0;
            Conductance_Exterior_Summer_W_K = 0;
            AdditionalAirChangeRateSummer_1_h = 0;
            EnergeticallyEffectiveAirChangeRate_Summer_1_h = 0;
            VentilationConductanceGround1_W_K = 0;
            VentilationConductanceAmbient_W_K = 0;
            SolarAperture_North_m2 = 0;
            SolarAperture_East_m2 = 0;
            SolarAperture_South_m2 = 0;
            SolarAperture_West_m2 = 0;
            SolarAperture_Horizontal_m2 = 0;
            SolarApertur_Total_m2 = 0;
            InternalHeatLoads_W = 0;
            FrequencyOfOverheating = 0;
            // The ground-temperature and heating-period values go to 0.
            // AverageGroundSurfaceTemperature_degreeC was already set to 0 earlier in the method,
            // so it still ends at 0.
            AverageIndoorTemperatureWinter_degreeC = 0;
            AverageGroundSurfaceTemperature_degreeC = 0;
            AmplitudeOfGroundSurfaceTemperature_degreesC = 0;
            LengthOfTheHeatingPeriod_months = 0;
            HeatingDegreeHours_Exterior_kKh_a = 0;
            SteadyStateFraction_W_K = 0;
            // The Var_r_ and Var_a_ scalars restart at 0 for each orientation group.
            Var_r_South_Horizontal = 0;
            Var_r_EastWest_Horizontal = 0;
            Var_r_North_Horizontal = 0;
            Var_a_South_Horizontal = 0;
            Var_a_EastWest_Horizontal = 0;
            Var_a_North_Horizontal = 0;
            Var_r_South_Prependicular = 0;
            Var_r_EastWest_Prependicular = 0;
            Var_r_North_Prependicular = 0;
            Var_a_South_Prependicular = 0;
            Var_a_EastWest_Prependicular = 0;
            Var_a_North_Prependicular = 0;
            // The window solar gains, with and without shading, and the shading reduction factors
            // go to 0. The _Summer block after them repeats the same set for summer.
            SolarGainWindowsTotalNorth = 0;
            SolarGainWindowsTotalEast = 0;
            SolarGainWindowsTotalSouth = 0;
            SolarGainWindowsTotalWest = 0;
            SolarGainWinsogsTotalHorizontal = 0;
            SolarGainWindowsTotalWithoutShadingNorth = 0;
            SolarGainWindowsTotalWithoutShadingEast = 0;
            SolarGainWindowsTotalWithoutShadingSouth = 0;
            SolarGainWindowsTotalWithoutShadingWest = 0;
            SolarGainWindowsTotalWithoutShadingHorizontal = 0;
            ReductionFactorWindowShadingNorth = 0;
            ReductionFactorWindowShadingEast = 0;
            ReductionFactorWindowShadingSouth = 0;
            ReductionFactorWindowShadingWest = 0;
            ReductionFactorWindowShadingHorizontal = 0;
            SolarGainWindowsTotalNorth_Summer = 0;
            SolarGainWindowsTotalEast_Summer = 0;
            SolarGainWindowsTotalSouth_Summer = 0;
            SolarGainWindowsTotalWest_Summer = 0;
            SolarGainWindowsTotalHorizontal_Summer = 0;
            SolarGainWindowsTotalWithoutShadingNorth_Summer = 0;
            SolarGainWindowsTotalWithoutShadingEast_Summer = 0;
            SolarGainWindowsTotalWithoutShadingSouth_Summer = 0;
            SolarGainWindowsTotalWithoutShadingWest_Summer = 0;
            SolarGainWindowsTotalWithoutShadingHorizontal_Summer = 0;
            ReductionFactorWindowShadingNorth_Summer = 0;
            ReductionFactorWindowShadingEast_Summer = 0;
            ReductionFactorWindowShadingSouth_Summer = 0;
            ReductionFactorWindowShadingWest_Summer = 0;
            ReductionFactorWindowShadingHorizontal_Summer = 0;
            // AnnualTotalDays resets to 0. Any per-day average that divides by it gives infinity
            // or NaN until it is set again.
            AnnualTotalDays = 0;
            AverageAmbientTemperature_degreeC = 0;

            NorthRadiation = 0;
            EastRadiation = 0;
            SouthRadiation = 0;
            WestRadiation = 0;
            HorizontalRadiation = 0;
            AverageSkyTemperature = 0;
            AverageGroundTemperature = 0;
            // These monthly arrays get twelve zero elements each, unlike the fifteen-element
            // radiation arrays above and the sixteen-element cooling arrays below.
            MonthlyHours = new double[12];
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
            SolarHeatGain_OpaqueArea_Monthly_kWh = new double[12];
            InteriorHeatGains_Monthly_kWh = new double[12];
            Conductance_Ground_W_K = 0;
            Capacity_Wh_K = 0;
            UtilisationRatio_Monthly = new double[12];
            ThermalHeatDemand_Monthly_kWh = new double[12];
            ThermalHeatDemand_Total_kWh = 0;
            // The fields with the Monatsv suffix are scalars reset to 0.
            // UtilisationFactorHeatGains_Monatsv is the exception and goes to NaN, while
            // UtilisationFactorHeatGains further down goes to 0.
            HeatingDegreeHoursExterior_Monatsv_kKh = 0;
            HeatingDegreeHoursGround_Monatsv_kKh = 0;
            HeatingDegreeHoursSHX_Monatsv_kKh = 0;
            TransmissionLosses_ExteriorWall_AmbientAir_Monatsv_kWh_a = 0;
            TransmissionLosses_ExteriorWall_Ground_Monatsv_kWh_a = 0;
            TransmissionLosses_RoofCeiling_AmbientAir_Monatsv_kWh_a = 0;
            TransmissionLosses_FloorSlab_BasementCeiling_Monatsv_kWh_a = 0;
            TempWeightFactor_Extention1 = 0;
            TempWeightFactor_Extention2 = 0;
            TransmissionLosses_Extention1_Monatsv_kWh_a = 0;
            TransmissionLosses_Extention2_Monatsv_kWh_a = 0;
            TransmissionLosses_Extention3_Monatsv_kWh_a = 0;
            TransmissionLosses_Windows_Monatsv_kWh_a = 0;
            TransmissionLosses_ExteriorDoor_Monatsv_kWh_a = 0;
            TransmissionLosses_TB_Exterior_Monatsv_kWh_a = 0;
            TransmissionLosses_TB_Perimeter_Monatsv_kWh_a = 0;
            TransmissionLosses_TB_Ground_Monatsv_kWh_a = 0;
            TransmissionLosses_Total_Monatsv_kWh_a = 0;
            EffectiveAirChangeRateAmbient_Monatsv_1_h = 0;
            VentilationLossesAmbient_Monatsv_kWh_a = 0;
            EffectiveAirChangeRateGround_Montasv_1_h = 0;
            VentilationLossesGround_Monatsv_kWh_a = 0;
            VentilationLosses_Monatsv_kWh_a = 0;
            TotalHeatLosses_Monatsv_kWh_a = 0;
            SolarHeatGains_North_Monatsv_kWh_a = 0;
            SolarHeatGains_East_Monatsv_kWh_a = 0;
            SolarHeatGains_South_Monatsv_kWh_a = 0;
            SolarHeatGains_West_Monatsv_kWh_a = 0;
            SolarHeatGains_Horizontal_Monatsv_kWh_a = 0;
            SolarHeatGains_OpaqueAreas_Monatsv_kWh_a = 0;
            SolarHeatGains_Total_Monatsv_kWh_a = 0;
            LenghtHeatPeriod_Monatsv_d_a = 0;
            InternalHeatGains_Monatsv_kWh_a = 0;
            FreeHeat_Monatsv_kWh_a = 0;
            RatioFreeHeatToLosses = 0;
            UtilisationFactorHeatGains_Monatsv = double.NaN;
            HeatGains_Total_Monatsv_kWh_a = 0;
            AnnualHeatDemand_Monatsv_kWh_a = 0;
            SpecificAnnualHeatDemand_Monatsv_kWh_m2a = 0;
            // The annual balance results, transmission, ventilation, gains and heating demand, all
            // restart at 0.
            TransmissionLosses_ExteriorWall_AmbientAir_kWh_a = 0;
            TransmissionLosses_ExteriorWall_Ground_kWh_a = 0;
            TransmissionLosses_RoofCeiling_AmbientAir_kWh_a = 0;
            TransmissionLosses_FloorSlab_BasementCeiling_kWh_a = 0;
            TransmissionLosses_Extention1_kWh_a = 0;
            TransmissionLosses_Extention2_kWh_a = 0;
            TransmissionLosses_Extention3_kWh_a = 0;
            TransmissionLosses_Windows_kWh_a = 0;
            TransmissionLosses_ExteriorDoor_kWh_a = 0;
            TransmissionLosses_TB_Exterior_kWh_a = 0;
            TransmissionLosses_TB_Perimeter_kWh_a = 0;
            TransmissionLosses_TB_Ground_kWh_a = 0;
            TransmissionLosses_Total_kWh_a = 0;
            TotalEffectiveHeatRecoveryMechVent = 0;
            EnergeticallyEffectiveAirExchange_1_h = 0;
            VentilationHeatLosses_kWh_a = 0;
            TotalHeatLosses_kWh_a = 0;
            AvailableSolarHeatGains_Total_kWh_a = 0;
            FreeHeat_kWh_a = 0;
            RatioOfFreeHeatToLosses = 0;
            UtilisationFactorHeatGains = 0;
            HeatGains_Total_kWh_a = 0;
            AnnualHeatingDemand_HD_kWh_a = 0;
            SpecificAnnualHeatingDemand_HD_kWh_m2a = 0;

            // The heating-load design temperatures and differences go to 0. The _1_2 arrays after
            // them get two elements, matching the two-element heating-load input arrays set near
            // the top.
            DesignTemperature_WeatherCondition1_degreeC = 0;
            DesignTemperature_WeatherCondition2_degreeC = 0;
            DesignGroundTemperature_degreeC = 0;
            TempDiff_1_Ambient_K = 0;
            TempDiff_1_Ground_K = 0;
            TempDiff_2_Ambient_K = 0;
            TempDiff_2_Ground_K = 0;
            DesignTemperature_WeatherCondition_1_2_degreeC = new double[2];
            TempDiff_Ambient_1_2_K = new double[2];
            TempDiff_Gound_1_2_K = new double[2];
            RadiationNorth_Heating_1_2_W_m2 = new double[2];
            RadiationEast_Heating_1_2_W_m2 = new double[2];
            RadiationSouth_Heating_1_2_W_m2 = new double[2];
            RadiationWest_Heating_1_2_W_m2 = new double[2];
            RadiationHorizontal_Heating_1_2_W_m2 = new double[2];
            TransmissionHeatLosses_ExteriorWall_AmbientAir_Heating_W = new double[2];
            TransmissionHeatLosses_ExteriorWall_Ground_Heating_W = new double[2];
            TransmissionHeatLosses_RoofCeiling_AmbientAir_Heating_W = new double[2];
            TransmissionHeatLosses_FloorSlab_BasementCeiling_Heating_W = new double[2];
            TransmissionHeatLosses_Additional_1_Heating_W = new double[2];
            TransmissionHeatLosses_Additional_2_Heating_W = new double[2];
            TransmissionHeatLosses_Additional_3_Heating_W = new double[2];
            TransmissionHeatLosses_Windows_Heating_W = new double[2];
            TransmissionHeatLosses_ExteriorDoor_Heating_W = new double[2];
            TransmissionHeatLosses_TB_Exterior_Heating_W = new double[2];
            TransmissionHeatLosses_TB_Perimeter_Heating_W = new double[2];
            TransmissionHeatLosses_TB_Ground_Heating_W = new double[2];
            TransmissionHeatLosses_Wall_Neigbour_Heating_W = new double[2];
            TransmissionHeatLosses_Total_Heating_W = new double[2];
            EfficiencySHX_Heating = new double[2];
            Omega_SHX_1_2 = new double[2];
            EnergeticallyEffectiveAirExchange_1_2_Heating_1_h = new double[2];
            VentilationHeatLosses_Heating_W = new double[2];
            TotalHeatLoss_Heating_W = new double[2];
            SolarHeatLoadNorth_Heating_W = new double[2];
            SolarHeatLoadEast_Heating_W = new double[2];
            SolarHeatLoadSouth_Heating_W = new double[2];
            SolarHeatLoadWest_Heating_W = new double[2];
            SolarHeatLoadHorizontal_Heating_W = new double[2];
            SolarHeatLoad_Heating_W = new double[2];
            // SpecificInternalPower_Heating_W_m2 starts at 1.6, while
            // SpecificInternalPower_Cooling_W_m2 further down starts at 0. After a reset the two
            // load cases therefore begin with different internal power values.
            SpecificInternalPower_Heating_W_m2 = 1.6;
            InternalHeatLoad_Heating_W = 0;
            HeatGains_Heating_W = new double[2];
            HeatingLoad_1_2_W = new double[2];
            HeatingLoad_W = 0;
            SpecificHeatingLoad_W_m2 = 0;
            // SupplyAirTemperatureWithoutReHeating_degreeC is another two-element array. The other
            // supply-air results here are scalars reset to 0.
            SupplyAirTemperatureWithoutReHeating_degreeC = new double[2];
            Max_SupplyAirTemperature_degreeC = 0;
            HeatingLoadTransportableBySupplyAir_W = 0;
            SpecificHeatingLoadTransportableBySupplyAir_W_m2 = 0;

            // The cooling-period arrays get sixteen elements each, not twelve. Loops over them
            // need this length; an index of 16 or more throws IndexOutOfRangeException.
            AmbientTemperature_Cooling = new double[16];
            RadiationHeatGainOpaque_Cooling_kWh = new double[16];
            HeatingDegreeHoursExterior_Cooling_kKh = new double[16];
            HeatingDegreeHoursSky_Cooling_kKh = new double[16];
            HeatingDegreeHoursGround_Cooling_kKh = new double[16];
            HeatingDegreeHoursSHX_Cooling_kKh = new double[16];
            LossesExterior_Cooling_kWh = new double[16];
            LossesGround_Cooling_kWh = new double[16];
            LossesSummerVentilation_Cooling_kWh = new double[16];
            SolarLoad_North_Cooling_kWh = new double[16];
            SolarLoad_East_Cooling_kWh = new double[16];
            SolarLoad_South_Cooling_kWh = new double[16];
            SolarLoad_West_Cooling_kWh = new double[16];
            SolarLoad_Horizontal_Cooling_kWh = new double[16];
            SolarLoad_OpaqueAreas_Cooling_kWh = new double[16];
            InternalHeatGains_Monthly_Cooling_kWh = new double[16];
            // The cooling ventilation rates and time constants restart at 0. The arrays among them
            // keep the sixteen-element length.
            AirChangeRateWindowVentilation_Cooling_1_K = 0;
            TimeConst_Cooling = 0;
            TimeConst_Cooling_With_Air = 0;
            Net_NightVentilation_kWh = new double[16];
            Net_WindowVentilation_kWh = new double[16];
            UtilisationFactorLosses_CoolingIntern = new double[16];
            UsefullCoolingEnergyDemand_Intern_kWh = new double[16];
            AirChangeRateConstantNight_Cooling = new double[16];
            AirChangeRateWindow_Cooling = new double[16];
            AirChangeRateNightVentilation_Cooling_Total = 0;
            AirChangeRateWindowVentilation_Cooling_Total = 0;
            // The annual cooling balance results, transmission, ventilation, solar and internal
            // gains, all go to 0.
            TransmissionLosses_ExteriorWall_AmbientAir_Cooling_kWh_a = 0;
            TransmissionLosses_ExteriorWall_Ground_Cooling_kWh_a = 0;
            TransmissionLosses_RoofCeiling_AmbientAir_Cooling_kWh_a = 0;
            TransmissionLosses_FloorSlab_BasementCeiling_Cooling_kWh_a = 0;
            TransmissionLosses_Additional_1_Cooling_kWh_a = 0;
            TransmissionLosses_Additional_2_Cooling_kWh_a = 0;
            TransmissionLosses_Additional_3_Cooling_kWh_a = 0;
            TransmissionLosses_Windows_Cooling_kWh_a = 0;
            TransmissionLosses_ExteriorDoor_Cooling_kWh_a = 0;
            TransmissionLosses_TB_Exterior_Cooling_kWh_a = 0;
            TransmissionLosses_TB_Perimeter_Cooling_kWh_a = 0;
            TransmissionLosses_TB_Ground_Cooling_kWh_a = 0;
            TransmissionLosses_Total_Cooling_kWh_a = 0;
            VentilationLosses_Ambient_Cooling_kWh_a = 0;
            VentilationLosses_Ground_Cooling_kWh_a = 0;
            VentilationLosses_SummerVentilation_kWh_a = 0;
            VentilationHeatLosses_Total_Cooling_kWh_a = 0;
            TotalHeatLosses_Cooling_kWh_a = 0;
            ReductionFactorSolarRadiation_Window_North_Cooling = 0;
            ReductionFactorSolarRadiation_Window_East_Cooling = 0;
            ReductionFactorSolarRadiation_Window_South_Cooling = 0;
            ReductionFactorSolarRadiation_Window_West_Cooling = 0;
            ReductionFactorSolarRadiation_Window_Horizontal_Cooling = 0;
            SolarHeatGains_North_Cooling_kWh_a = 0;
            SolarHeatGains_East_Cooling_kWh_a = 0;
            SolarHeatGains_South_Cooling_kWh_a = 0;
            SolarHeatGains_West_Cooling_kWh_a = 0;
            SolarHeatGains_Horizontal_Cooling_kWh_a = 0;
            SolarHeatGains_OpaqueAreas_Cooling_kWh_a = 0;
            AvailableSolarHeatGains_Cooling_kWh_a = 0;
            InternalHeatGains_Cooling_kWh_a = 0;
            SumHeatLoads_Cooling_kWh_a = 0;
            RatioOfLossesToFreeHeatGains_Cooling = 0;
            UtilisationFactorHeatLosses_Cooling = 0;
            UsefulHeatLosses_Cooling_kWh_a = 0;
            UsefulCoolingDemand_kWh_a = 0;
            SpecificCoolingDemand_kWh_m2a = 0;
            // The cooling-load design temperatures, losses, gains and loads are scalars reset to
            // 0, with no two-element pairs as in the heating-load section.
            DesignTemperature_AmbientAir_degreeC = 0;
            DesignTemperature_Sky_degreeC = 0;
            DesignTemperature_Ground_degreeC = 0;
            DesignTemperature_Interior_degreeC = 0;
            TempDiff_Ambient_Cooling_K = 0;
            TempDiff_Ground_Cooling_K = 0;
            TempDiff_Neigbour_Cooling_K = 0;
            TransmissionHeatLosses_ExteriorWall_AmbientAir_Cooling_W = 0;
            TransmissionHeatLosses_ExteriorWall_Ground_Cooling_W = 0;
            TransmissionHeatLosses_RoofCeiling_AmbientAir_Cooling_W = 0;
            TransmissionHeatLosses_FloorSlab_BasementCeiling_Cooling_W = 0;
            TransmissionHeatLosses_Additional_1_Cooling_W = 0;
            TransmissionHeatLosses_Additional_2_Cooling_W = 0;
            TransmissionHeatLosses_Additional_3_Cooling_W = 0;
            TransmissionHeatLosses_Windows_Cooling_W = 0;
            TransmissionHeatLosses_ExteriorDoor_Cooling_W = 0;
            TransmissionHeatLosses_TB_Exterior_Cooling_W = 0;
            TransmissionHeatLosses_TB_Perimeter_Cooling_W = 0;
            TransmissionHeatLosses_TB_Ground_Cooling_W = 0;
            TransmissionHeatLosses_Wall_Neigbour_Cooling_W = 0;
            RadiationCorrection_Cooling_W = 0;
            TransmissionHeatLosses_Total_Cooling_W = 0;
            VentilationHeatLoad_Ambient_Cooling_W = 0;
            VentilationHeatLoad_Ground_Cooling_W = 0;
            HeatRemoval_WindowVentilation_W = 0;
            HeatRemoval_NightVentilation_W = 0;
            VentilationHeatLoad_Total_Cooling_W = 0;
            SolarHeatGain_North_Cooling_W = 0;
            SolarHeatGain_East_Cooling_W = 0;
            SolarHeatGain_South_Cooling_W = 0;
            SolarHeatGain_West_Cooling_W = 0;
            SolarHeatGain_Horizontal_Cooling_W = 0;
            SolarHeatGain_opaque_Cooling_W = 0;
            HeatGain_SolarHeatLoad_W = 0;
            SpecificInternalPower_Cooling_W_m2 = 0;
            InternalHeatLoad_Cooling_W = 0;
            CoolingLoad_Total_W = 0;
            SpecificMaximumCoolingLoad_W_m2 = 0;
            MinimalSupplyAirTemperature_degreeC = 0;
            SupplyAirTemperatureWithoutCooling_degreeC = 0;
            CoolingLoad_SupplyAir_transportable_W = 0;
            SpecificCoolingLoad_SupplyAir_transportable_W_m2 = 0;

            // The part-performance values for each generator restart at 0.
            DailyTemperatureSwingDueToSolarLoad_K = 0;
            PartPerformance_Heating_CompactUnit = 0;
            PartPerformance_DHW_CompactUnit = 0;
            PartPerformance_Heating_Combination = 0;
            PartPerformance_DHW_Combination = 0;
            PartPerformance_Heating_Boiler = 0;
            PartPerformance_DHW_Boiler = 0;
            PartPerformance_Heating_DistrictHeat = 0;
            PartPerformance_DHW_DistrictHeat = 0;

            // These final three are the last writes of the reset. If a new field is added to the
            // class, it keeps its old value across runs unless an assignment for it is added to
            // this method.
            Sum_MonthlyMethodLosses_kWh_a = 0;
            Sum_MonthlyMethodGains_kWh_a = 0;
            DefrostingHXfrom_degreeC = double.NaN;
        }
    }
}
