/*
 * Holds, as instance fields of the partial class c_phpp, the inputs, intermediate values and
 * results of a building energy balance: heat losses and gains of the envelope and windows,
 * ventilation, boilers, heat pumps, district heat, primary energy and CO2, cooling and summer
 * checks. No logic runs here apart from field initializers, which run once when an instance is
 * constructed. After that, each value stays on the instance until something overwrites it, so a
 * later calculation on the same object starts from the values the previous one left, not from
 * these initializers. Public fields can be read or set by any caller; private ones only by code of
 * c_phpp. Every object has its own copy of each field.
 */
namespace phpp
{
    public partial class c_phpp
    {
        /// <summary>
        /// An explicit "= 0" on a double or int field changes nothing at construction, because C#
        /// already gives such fields 0 by default. Fields declared with and without it start out
        /// equal. Here the useful-energy figures in kWh per year stay private, while the matching
        /// internal heat gains in watts are public, so callers only see the watt values for
        /// persons, cold water and evaporation.
        /// </summary>
        private double UsefulEnergy_Persons_kWh_a = 0;
        public double IHG_Persons_W = 0;
        private double UsefulEnergy_ColdWater_kWh_a = 0;
        public double IHG_ColdWater_W = 0;
        private double UsefulEnergy_EvaporationPersons_kWh_a = 0;
        public double IHG_EvaporationPersons_W = 0;
        /// <summary>
        /// IHG_Total_W is a public slot of its own. Nothing in a declaration ties it to the three
        /// public IHG_ components above it, so it reflects only what was last assigned to it, not
        /// their current sum.
        /// </summary>
        public double IHG_Total_W = 0;
        private double HeatAvailableFromInternalSources_kWh_m2a = 0;
        /// <summary>
        /// Check_DefrosterHX is a double even though other Check_ flags in this class are ints.
        /// Comparing it with an integer literal still compiles, but it can hold fractional values.
        /// </summary>
        public double Check_DefrosterHX = 0;
        /// <summary>
        /// These DefaultValuesAuxiliaryEnergy flags are ints, so their type does not limit them to
        /// 0 and 1. All three start at 0.
        /// </summary>
        public int DefaultValuesAuxiliaryEnergy = 0;
        public int DefaultValuesAuxiliaryEnergySetForThisCalculation = 0;
        public int DefaultValuesAuxiliaryEnergy_InThermalEnvelope = 0;
        /// <summary>
        /// LivingArea_m2 starts at 0. Any specific value in this class that is expressed per square
        /// metre and divides by it would give infinity or NaN in double arithmetic, not an
        /// exception, if the area were still 0.
        /// </summary>
        private double LivingArea_m2 = 0;
        private double HeatingPeriod_d = 0;
        private double OperationVentilationSystemWinter_kh_a = 0;
        private double OperationVentilationSystemSummer_kh_a = 0;
        private double AirChangeRate_1_h = 0;
        private double DesignFlowTemperature_degreeC = 0;
        private double DHW_SystemHeatDemand_kWh_a = 0;
        private double BoilerRatedPower_kW = 0;
        private double LoadFactorBoiler = 0;
        public double ElectricityDemand_AuxElectricity_kWh_a = 0;
        private double Specific_ElectricityDemand_AuxElectricity_kWh_m2a = 0;
        public double IHG_AuxElectricity_Total_W = 0;
        private double PrimaryEnergyDemand_AuxElectricity_kWh_a = 0;
        private double Specific_PrimaryEnergyDemand_AuxElectricity_kWh_m2a = 0;
        /// <summary>
        /// SolarFractionForSpaceHeating_CompactUnit and Check_HeatPumpPriorityDHW have no
        /// initializer and therefore start at 0, the same as their initialized neighbours. The
        /// fraction is public; most compact-unit intermediates that follow are private.
        /// </summary>
        public double SolarFractionForSpaceHeating_CompactUnit;
        public int Check_HeatPumpPriorityDHW;
        private double WeightingFactor_COPStorageReload = 0;
        public double EfficiencySHXExhaustAirMixing = 0;
        public double EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing = 0;
        private double SpaceHeatingDemandAndDistributionLosses;
        /// <summary>
        /// The compact-unit demand fields come in pairs with and without the _WD suffix. Each
        /// member of a pair is separate storage, so writing one leaves its partner unchanged.
        /// </summary>
        private double EffectiveAnnualHeatingDemand_CompactUnit_kWh;
        private double TotalHeatDemandOfDHWSystem_CompactUnit_kWh;
        private double TotalHeatDemandOfDHWSystem_CompactUnit_WD_kWh;
        private double SolarFractionForDHW_CompactUnit;
        private double SolarFractionForDHW_CompactUnit_WD;
        private double EffectiveDHWDemand_CompactUnit_kWh;
        private double EffectiveDHWDemand_CompactUnit_WD_kWh;
        /// <summary>
        /// The heat supplied by direct electricity and by the heat pump is split here into space
        /// heat, winter DHW, winter standby, summer DHW and summer standby. Each split exists in a
        /// plain and a _WD variant, and the _WD set is explicitly zeroed.
        /// </summary>
        private double HeatSupplyByDirectElectricity_CompactUnit_kWh_a = 0;
        private double SpaceHeatSupplyByHP_CompactUnit_kWh_a;
        private double WinterDHWSuppliedByHP_CompactUnit_kWh_a;
        private double WinterStandbyHeatSuppliedByHP_CompactUnit_kWh_a;
        private double SummerDHWSuppliedByHP_CompactUnit_kWh_a;
        private double SummerStandbyHeatSuppliedByHP_CompactUnit_kWh_a;
        private double HeatSupplyByDirectElectricity_CompactUnit_WD_kWh_a = 0;
        private double SpaceHeatSupplyByHP_CompactUnit_WD_kWh_a = 0;
        private double WinterDHWSuppliedByHP_CompactUnit_WD_kWh_a = 0;
        private double WinterStandbyHeatSuppliedByHP_CompactUnit_WD_kWh_a = 0;
        private double SummerDHWSuppliedByHP_CompactUnit_WD_kWh_a = 0;
        private double SummerStandbyHeatSuppliedByHP_CompactUnit_WD_kWh_a = 0;
        /// <summary>
        /// The factors, final energy, primary energy, CO2, performance ratio and coefficient of
        /// performance of the compact unit are kept twice: once plain and once with the
        /// _withWashAndDish suffix. Callers cannot read either set directly because all of them are
        /// private.
        /// </summary>
        private double PrimaryEnergyFactor_CompactUnit_kWh_kWh = 0;
        private double CO2_Emissionsfactor_CompactUnit_g_kWh = 0;
        private double AveragePerformanceFactor_HP_Heating_CompactUnit1 = 0;
        private double AveragePerformanceFactor_HP_DHW_CompactUnit1;
        private double FinalEnergyDemandHeatGeneration_CompactUnit_kWh_a = 0;
        private double AnnualPrimaryEnergyDemand_CompactUnit_kWh_a = 0;
        private double AnnualCO2EquivalentEmissions_CompactUnit_kg_a = 0;
        private double PerformanceRatioOfHeatGenerator_DHW_Heating_CompactUnit = 0;
        private double AnnualCoefficientOfPerformance_CompactUnit = 0;
        private double FinalEnergyDemandHeating_CompactUnit_withWashAndDish_kWh_a = 0;
        private double FinalEnergyDemandDHW_CompactUnit_withWashAndDish_kWh_a = 0;
        private double FinalEnergyDemandHeatGeneration_CompactUnit_withWashAndDish_kWh_a = 0;
        private double AnnualPrimaryEnergyDemand_CompactUnit_withWashAndDish_kWh_a = 0;
        private double AnnualCO2EquivalentEmissions_CompactUnit_withWashAndDish_kg_a = 0;
        private double PerformanceRatioOfHeatGenerator_DHW_Heating_CompactUnit_withWashAndDish = 0;
        private double PerformanceRatioOfHeatGenerator_DHW_CompactUnit_withWashAndDish = 0;
        private double PerformanceRatioOfHeatGenerator_Heating_CompactUnit_withWashAndDish = 0;
        private double AnnualCoefficientOfPerformance_CompactUnit_withWashAndDish = 0;
        /// <summary>
        /// Count_TestPointsIntern and Count_StandbyPointsIntern are int counters with no
        /// initializer, so they start at 0 on every new instance.
        /// </summary>
        private int Count_TestPointsIntern;
        private int Count_StandbyPointsIntern;
        /// <summary>
        /// Two weather-condition design temperatures and a ground design temperature are kept next
        /// to four temperature differences in kelvin, one ambient and one ground difference per
        /// weather condition.
        /// </summary>
        private double DesignTemperature_WeatherCondition1_degreeC;
        private double DesignTemperature_WeatherCondition2_degreeC;
        private double DesignGroundTemperature_degreeC;
        private double TempDiff_1_Ambient_K;
        private double TempDiff_1_Ground_K;
        private double TempDiff_2_Ambient_K;
        private double TempDiff_2_Ground_K;
        /// <summary>
        /// InternalHeatLoad_Heating_W, HeatingLoad_W and SpecificHeatingLoad_W_m2 are public, so
        /// the heating-load result can be read from outside c_phpp. The supply-air limits that
        /// follow are private.
        /// </summary>
        public double InternalHeatLoad_Heating_W;
        public double HeatingLoad_W;
        public double SpecificHeatingLoad_W_m2;
        private double Max_SupplyAirTemperature_degreeC;
        private double HeatingLoadTransportableBySupplyAir_W;
        private double SpecificHeatingLoadTransportableBySupplyAir_W_m2;
        /// <summary>
        /// SupplyAirHeatingSufficient is a string with no initializer, so it is null until
        /// assigned. The certification strings start as "" instead. Calling an instance member such
        /// as Length on it before assignment throws NullReferenceException; string.Equals or ==
        /// comparisons do not.
        /// </summary>
        private string SupplyAirHeatingSufficient;
        /// <summary>
        /// The envelope areas are public per building-element group, and AreaSumThermalEnvelope_m2
        /// is a separate public field. Storing a new element area does not update that sum by
        /// itself.
        /// </summary>
        public double AreaExteriorDoor_m2;
        public double AreaExteriorWallAmbient_m2;
        public double AreaExteriorWallGround_m2;
        public double AreaRoofCeilingAmbient_m2;
        public double AreaFloorSlabBasementCeiling_m2;
        public double AreaWallToNeighbour_m2;
        /// <summary>
        /// Only the three group-extension areas are private and explicitly zeroed. Their average
        /// U-values, declared just below, are public.
        /// </summary>
        private double AreaGroupExtention1_m2 = 0;
        private double AreaGroupExtention2_m2 = 0;
        private double AreaGroupExtention3_m2 = 0;
        public double AreaSumThermalEnvelope_m2;
        /// <summary>
        /// Average U-values per element group, plus AverageU_Value_TB_W_m2K. All are public doubles
        /// starting at 0, so an element group that is never filled contributes a U-value of 0.
        /// </summary>
        public double AverageU_Value_ExteriorDoor_W_m2_K;
        public double AverageU_Value_ExteriorWallAmbient_W_m2K;
        public double AverageU_Value_ExteriorWallGround_W_m2K;
        public double AverageU_Value_RoofCeilingAmbient_W_m2K;
        public double AverageU_Value_FloorSlapBasementCeiling_W_m2K;
        public double AverageU_Value_WallToNeighbour_W_m2K;
        public double AverageU_Value_GroupExtention1_W_m2K;
        public double AverageU_Value_GroupExtention2_W_m2K;
        public double AverageU_Value_GroupExtention3_W_m2K;
        public double AverageU_Value_TB_W_m2K;
        /// <summary>
        /// The thermal-bridge lengths are split into ambient, perimeter and floor slab, and each
        /// has its own public loss coefficient. All six start explicitly at 0.
        /// </summary>
        public double LengthThermalBridgeAmbient_m = 0;
        public double LengthThermalBridgePerimeter_m = 0;
        public double LengthThermalBridgeFloorSlap_m = 0;
        public double TBLossCoefficientAmbient = 0;
        public double TBLossCoefficientPerimeter = 0;
        public double TBLossCoefficientFloorSlap = 0;
        private double ExternalDimensionAppliedTBLossCoefficient_W_mK;
        /// <summary>
        /// Private H-values in W/K: one per window orientation, one per opaque element group, one
        /// per extension group and one per thermal-bridge class, then H_Value_Sum_W_K. The sum is
        /// separate storage and does not change when a part changes.
        /// </summary>
        private double H_Value_WindowNorth_W_K;
        private double H_Value_WindowEast_W_K;
        private double H_Value_WindowSouth_W_K;
        private double H_Value_WindowWest_W_K;
        private double H_Value_WindowHorizontal_W_K;
        private double H_Value_ExteriorDoor_W_K;
        private double H_Value_ExteriorWallAmbient_W_K;
        private double H_Value_ExteriorWallGround_W_K;
        private double H_Value_RoofCeilingAmbient_W_K;
        private double H_Value_FloorSlapBasementCeiling_W_K;
        private double H_Value_WallToNeighbour_W_K;
        private double H_Value_GroupExtention1_W_K;
        private double H_Value_GroupExtention2_W_K;
        private double H_Value_GroupExtention3_W_K;
        private double H_Value_ThermalBridgeAmbient_W_K;
        private double H_Value_ThermalBridgePerimeter_W_K;
        private double H_Value_ThermalBridgeFloorSlap_W_K;
        private double H_Value_Sum_W_K;
        private double AverageU_Value_ThermalEnvelope_W_m2K;
        /// <summary>
        /// The user-defined reduction factors for ground and neighbour are public and start at 0. A
        /// caller can set them before a calculation reads them.
        /// </summary>
        public double TemperatureUserDefinedReductionFactor_Ground = 0;
        public double TemperatureUserDefinedReductionFactor_Neighbour = 0;
        /// <summary>
        /// A weighted H-value, a weighted average U-value of the envelope and a sub-sum of
        /// temperature reduction factors, all private and starting at 0.
        /// </summary>
        private double H_Value_Weighted_W_K;
        private double AverageU_Value_Weighted_ThermalEnvelope_W_m2K;
        private double SubSum_TemperatureReductionFactor;
        /// <summary>
        /// SolarAperatureSum, the two correction conductances for sky and air, and the public
        /// Total_Radiation_Surface_Opaque hold radiation-related intermediates for the opaque
        /// envelope. The spelling Aperature is kept as declared.
        /// </summary>
        private double SolarAperatureSum;
        private double CorrectionConductanceSky;
        private double CorrectionConductanceAir;
        public double Total_Radiation_Surface_Opaque;
        /// <summary>
        /// Ground-temperature parameters (damping and depth) and a height correction of the
        /// temperature are explicitly zeroed. The averages that follow, except
        /// Average_AmbientTemperature_degreeC and Average_GroundTemperature_degreeC, are private.
        /// </summary>
        private double TemperatureHeightCorrection = 0;
        private double GroundTemperature_Damping = 0;
        private double GroundTemperature_Depth_m = 0;
        private double Average_AmoundOfMaxLosses_AmbientTemperature;
        private double Average_AmoundOfMaxLosses_GroundTemperature;
        public double Average_AmbientTemperature_degreeC;
        public double Average_GroundTemperature_degreeC;
        /// <summary>
        /// Heating days, heating degree hours and radiation totals per orientation and global.
        /// These are private climate intermediates with no initializer.
        /// </summary>
        private double HeatingDays;
        private double HeatingDegreeHours;
        private double RadiationNorthTotal;
        private double RadiationEastTotal;
        private double RadiationSouthTotal;
        private double RadiationWestTotal;
        private double RadiationGlobalTotal;
        /// <summary>
        /// The cooling-load climate is stored twice, once as a calculated ambient temperature and
        /// once as the value used. The monthly means for January and for each radiation orientation
        /// sit between the two.
        /// </summary>
        private double CoolingLoad_AmbientTemperatureCalculated_degreeC;
        private double MonthlyMeanTemperatureJanuary;
        private double MonthlyMeanRadiationNorth;
        private double MonthlyMeanRadiationEast;
        private double MonthlyMeanRadiationSouth;
        private double MonthlyMeanRadiationWest;
        private double MonthlyMeanRadiationGlobal;
        private double CoolingLoad_AmbientTemperature_degreeC;
        private double CoolingLoad_RadiationNorth_W_m2;
        private double CoolingLoad_RadiationEast_W_m2;
        private double CoolingLoad_RadiationSouth_W_m2;
        private double CoolingLoad_RadiationWest_W_m2;
        private double CoolingLoad_RadiationGlobal_W_m2;
        private double Sum_AmoundOfMaximalLosses;
        /// <summary>
        /// Ground temperatures for the month and for heating and cooling load, each in a calculated
        /// and a used variant. The variants are independent fields.
        /// </summary>
        private double GroundTemperature_Month;
        private double HeatingLoad_GroundTemperatureCalculated;
        private double CoolingLoad_GroundTemperatureCalculated;
        private double HeatingLoad_GroundTemperature;
        private double CoolingLoad_GroundTemperature;
        private double TempVar = 0;
        private double CoolingLoad_SkyTemperature;
        private double AverageAmbientAirTemperature = 0;
        /// <summary>
        /// HVAC_heating_kKh is named in kilo-kelvin-hours, like HeatingDegreeHours_Exterior_kKh_a
        /// further down. Mixing it with Kh values would be off by a factor of 1000.
        /// </summary>
        private double HVAC_heating_kKh = 0;
        public double EstimatedDHWProductionPEFactor = 0;
        private double SpaceHeatingDemandInclusiveDistribution_kWh_m2a = 0;
        /// <summary>
        /// Covered fractions of space heating and of DHW per heat source: electricity, heat pump,
        /// compact unit, combination, boiler, district heat and other. All are public and start at
        /// 0. The space-heating members are spelled Covererd and the DHW members Covered, so a
        /// search for one spelling misses half the group.
        /// </summary>
        public double CovererdFractionOfSpaceHeatingDemand_Electricity = 0;
        public double CoveredFractionOfDHWDemand_Electricity = 0;
        public double CovererdFractionOfSpaceHeatingDemand_HeatPump = 0;
        public double CoveredFractionOfDHWDemand_HeatPump = 0;
        public double CovererdFractionOfSpaceHeatingDemand_CompactHeatPumpUnit = 0;
        public double CoveredFractionOfDHWDemand_CompactHeatPumpUnit = 0;
        public double CovererdFractionOfSpaceHeatingDemand_Combination = 0;
        public double CoveredFractionOfDHWDemand_Combination = 0;
        public double CovererdFractionOfSpaceHeatingDemand_Boiler = 0;
        public double CoveredFractionOfDHWDemand_Boiler = 0;
        public double CovererdFractionOfSpaceHeatingDemand_DistrictHeat = 0;
        public double CoveredFractionOfDHWDemand_DistrictHeat = 0;
        public double CovererdFractionOfSpaceHeatingDemand_Other = 0;
        public double CoveredFractionOfDHWDemand_Other = 0;
        /// <summary>
        /// Per energy carrier, the class stores final energy in kWh/m²a, primary energy in kWh/m²a
        /// and CO2 equivalent in kg/m²a as a triple. Only FinalEnergy_Cooling_kWh_m2a among these
        /// is public.
        /// </summary>
        public double FinalEnergy_Cooling_kWh_m2a = 0;
        private double PE_Cooling_kWh_m2a = 0;
        private double CO2_Equivalent_Cooling_kg_m2a = 0;
        /// <summary>
        /// The heat-pump carrier has two extra private parts: a non-electric DHW and laundry/dish
        /// part and an electricity part without them. They are stored apart from its final-energy,
        /// primary-energy and CO2 triple.
        /// </summary>
        private double NonElectricDemand_HeatPump_DHWandLaundryDish_kWh_m2a = 0;
        private double ElectricityDemand_HeatPump_withoutDHWandLaundryDish_kWh_m2a = 0;
        private double FinalEnergy_HeatPump_kWh_m2a = 0;
        private double PE_HeatPump_kWh_m2a = 0;
        private double CO2_Equivalent_HeatPump_kg_m2a = 0;
        private double FinalEnergy_CompactUnit_kWh_m2a = 0;
        private double PE_CompactUnit_kWh_m2a = 0;
        private double CO2_Equivalent_CompactUnit_kg_m2a = 0;
        private double FinalEnergy_Combination_kWh_m2a = 0;
        private double PE_Combination_kWh_m2a = 0;
        private double CO2_Equivalent_Combination_kg_m2a = 0;
        private double FinalEnergy_Boiler_kWh_m2a = 0;
        private double PE_Boiler_kWh_m2a = 0;
        private double CO2_Equivalent_Boiler_kg_m2a = 0;
        private double FinalEnergy_DistrictHeat_kWh_m2a = 0;
        private double PE_DistrictHeat_kWh_m2a = 0;
        private double CO2_Equivalent_DistrictHeat_kg_m2a = 0;
        /// <summary>
        /// Total performances for heating and DHW are private and explicitly zeroed.
        /// PlannedAnnualElectricityGeneration_kWh_a is the public input among the solar-electricity
        /// fields; the reductions derived from it are private.
        /// </summary>
        private double TotalPerformanceHeating = 0;
        private double TotalPerformanceDHW = 0;
        public double PlannedAnnualElectricityGeneration_kWh_a = 0;
        private double SpecificPrimaryEnergyReduction_SolarElectricity_kWh_m2a = 0;
        private double PE_SolarElectricity_kWh_m2a = 0;
        private double CO2_Equivalent_SolarElectricity_kg_m2a = 0;
        /// <summary>
        /// PE_Value_Reduced_Total_kWh_m2a is public, but its CO2 counterpart
        /// CO2_Emmision_Reduced_kg_m2a is private. Only the primary-energy reduction can be read
        /// from outside.
        /// </summary>
        public double PE_Value_Reduced_Total_kWh_m2a = 0;
        private double CO2_Emmision_Reduced_kg_m2a = 0;
        /// <summary>
        /// Boundary performance is kept for the heat pump only. Part performance comes as a
        /// heating/DHW pair per carrier; only the district-heat pair has no initializer, which
        /// still leaves it at 0.
        /// </summary>
        private double BoundaryPerformance_Heating_HeatPump = 0;
        private double BoundaryPerformance_DHW_HeatPump = 0;
        private double PartPerformance_Heating_Electricity = 0;
        private double PartPerformance_DHW_Electricity = 0;
        private double PartPerformance_Heating_Other = 0;
        private double PartPerformance_DHW_Other = 0;
        private double PartPerformance_Heating_HeatPump = 0;
        private double PartPerformance_DHW_HeatPump = 0;
        private double PartPerformance_Heating_CompactUnit = 0;
        private double PartPerformance_DHW_CompactUnit = 0;
        private double PartPerformance_Heating_Combination = 0;
        private double PartPerformance_DHW_Combination = 0;
        private double PartPerformance_Heating_Boiler = 0;
        private double PartPerformance_DHW_Boiler = 0;
        private double PartPerformance_Heating_DistrictHeat;
        private double PartPerformance_DHW_DistrictHeat;
        /// <summary>
        /// Boiler demand intermediates: space heating with and without distribution losses,
        /// effective heating and DHW demand, the heating-period length in hours, useful heat
        /// provided and the maximum heating power. All are explicitly zeroed.
        /// </summary>
        private double SpaceHeatingDemandAndDistributionLosses_kWh = 0;
        public double SolarFractionForSpaceHeating = 0;
        private double EffectiveAnnualHeatingDemand_Boiler_kWh = 0;
        private double SpaceHeatingDemandWithoutDistributionLosses_kWh = 0;
        private double EffectiveDHWDemand_boiler_kWh = 0;
        private double LenghtOfTheHeatingPeriod_h = 0;
        private double UsefulHeatProvided_boiler_kWh_a = 0;
        private double MaxHeatingPowerRequiredForHeatingTheBuilding_kW = 0;
        /// <summary>
        /// DesignOutput_Boiler_kW_calculated is private and DesignOutput_Boiler_kW is public. They
        /// are two independent slots, so setting the public one from outside does not change the
        /// calculated one, and the reverse holds too.
        /// </summary>
        private double DesignOutput_Boiler_kW_calculated;
        public double DesignOutput_Boiler_kW;
        /// <summary>
        /// The boiler selectors are ints: in-envelope, oil, gas, pellet and condensing flags, plus
        /// BoilerTypeID. Only the in-envelope and condensing flags and the type ID are public, so
        /// callers cannot set the fuel flags directly.
        /// </summary>
        public int Check_InEnvelopeBoiler;
        private int Check_Boiler_Oil;
        private int Check_Boiler_Gas;
        private int Check_Boiler_Pellet;
        public int BoilerTypeID;
        private double PrimaryEnergyFactor_boiler_kWh_kWh;
        private double CO2_Emissionsfactor_boiler_g_kWh;
        public int Check_Boiler_Condensing;
        /// <summary>
        /// Boiler efficiencies at 30 % load and at nominal output, standby loss at 70 °C, return
        /// temperature, flow temperature and average boiler temperatures for heating and summer
        /// DHW. These private inputs and intermediates feed the load-fraction and efficiency fields
        /// below.
        /// </summary>
        private double BoilerEfficiencyAt30Load;
        private double BoilerEfficiencyAtNormalOutput;
        private double StandbyHeatLossBoilerAt70C;
        private double AverangeReturnTemperatureMeasuredAd30Load;
        private double DesignFlowTemperatureDisPipes_degreeC_boiler;
        private double AverageBoilerTemperatureSpaceHeating_degreeC = 0;
        private double AverageBoilerTemperature_summerDHW_degreeC;
        private double StandbyHeatLossAtAverageBoilerTemperatureHeating;
        private double StandbyHeatLossAtAverageBoilerTemperatureDHW;
        private double AverageUsefulHeatLoadDHW_kW;
        private double LoadFractionBoilerHeating;
        private double LoadFractionBoilerDHW;
        /// <summary>
        /// Heat-loss factor, efficiency, load factor, condensation allowance and the fraction of
        /// standby losses outside the heating period, then separate performance ratios for space
        /// heating and DHW. Only the load factor and the DHW ratio are explicitly zeroed, but the
        /// others start at 0 as well.
        /// </summary>
        private double HeatLossFactorHeating_Interior_Exterior;
        private double BoilerEfficiencyHeating_Interior_Exterior;
        private double LoadFactorBoilerHeating_UseAndOperatingTemp = 0;
        private double BoilerEfficiencyHeating_CondensationAllowance;
        private double FractionOfStandbyLossesOutsideOfTheHeatingPeriod;
        private double LoadFactorBoilerDHW;
        private double PerformanceRatioOfHeatGeneratorSpaceHeatRun_Boiler;
        private double PerformanceRatioOfHeatGeneratorDHW_Boiler = 0;
        private double BoundaryPerformanceRatioOfHeatGenerator;
        /// <summary>
        /// Check_NoTransportForPellets_input and Check_OnlyControl are public doubles, unlike the
        /// int boiler flags, so they can hold non-integer values.
        /// </summary>
        public double Check_NoTransportForPellets_input = 0;
        public double Check_OnlyControl;
        /// <summary>
        /// Basic-cycle and constant-operation efficiencies, the heat-output fraction released to
        /// the circuit, the on/off temperature difference and the mechanical-room area. All are
        /// private doubles starting at 0.
        /// </summary>
        private double EfficiencyOfHeatGeneratorInBasicCycle = 0;
        private double EfficiencyOfHeatGeneratorInConstantOperation;
        private double AverageFractionOfHeatOutputReleasedToHeatingCircuit = 0;
        private double TemperatureDifferenceBetweenPowerOnOff_K;
        private double AreaOfMechanicalRoom_m2;
        private double UsefulHeatOutputPerBasicCycle;
        private double AveragePowerOutputOfTheHeatGenerator;
        private double HeatingEnergyDemandFactor;
        /// <summary>
        /// HE_DemandBasicCycle and PowerConsumptionStatRun each have a "_calculated" twin that is
        /// explicitly zeroed. Each twin is separate storage, so the calculated and used values can
        /// differ.
        /// </summary>
        private double HE_DemandBasicCycle_calculated = 0;
        private double HE_DemandBasicCycle;
        private double PowerConsumptionStatRun_calculated = 0;
        private double PowerConsumptionStatRun;
        private double PowerFactor;
        /// <summary>
        /// Water volumes in storage and in the heating system, basic cycles per day, not-useful
        /// direct output, overheating factor and basic-cycle heat fractions for the year and for
        /// summer. These feed the summer DHW performance ratio below.
        /// </summary>
        private double HeatingCircuitWaterVolumeInStorage;
        private double HeatingSystemWaterVolume;
        private double NumberOfBasicCyclesPerDay;
        private double NotUsefulDirectHeatOutputOfTheHeatGenerator;
        private double OverheatingFactor = 0;
        private double HeatFractionOfBasicCycle = 0;
        private double HeatFractionOfBasicCycleDuringSummer;
        private double FractionOfHeatForDHWHeatingDuringSummer;
        private double PerformanceRatioHGforDHWinSummer;
        /// <summary>
        /// Pellet stationary-run duration and its auxiliary electricity, then final energy for
        /// space heating, DHW and total. These are followed by the combined performance ratio,
        /// utilisation ratios, primary energy and CO2 of the boiler.
        /// </summary>
        private double DurationStatRun_Boiler_h_d;
        private double AuxElectricityDemandPelletBoilerStatRun_kWh_a;
        private double FinalEnergyDemandSpaceHeating_kWh_a;
        private double FinalEnergyDemandDHW_kWh_a;
        private double TotalFinalEnergyDemand_kWh_a;
        private double PerformanceRatioOfHeatGeneratorDHWandSpaceHeating;
        private double UtilizationRatioBoilerHeating_kWh_m2a;
        private double UtilizationRatioBoilerDHW_kWh_m2a = 0;
        private double UtilizationRatioBoilerHeatingDHW_kWh_m2a;
        private double AnnualPrimaryEnergyDemand_Boiler_kWh_a;
        private double AnnualCO2EquivalentEmissions_Boiler_kg_a;
        /// <summary>
        /// The three direct-electric demand fields are public and have no initializer. The
        /// household, auxiliary, final, primary and CO2 electricity figures that follow are private
        /// and explicitly zeroed.
        /// </summary>
        public double DirectElectricHeating_kWh_m2a;
        public double ElectricPostheatingDHWLaundryandDish_kWh_m2a;
        public double DirectElectric_DHWProduction_WithoutLaundryandDish_kWh_m2a;
        private double ElectricityDemand_HouseholdAppliances_kWh_m2a = 0;
        private double ElectricityDemand_AuxiliaryElectricity_kWh_m2a = 0;
        private double FinalEnergy_Electricity_kWh_m2a = 0;
        private double PE_Electricity_kWh_m2a = 0;
        private double CO2_Equivalent_Electricity_kg_m2a = 0;
        /// <summary>
        /// For the "Other" carrier, space heating, non-electric DHW with laundry and dish, DHW
        /// without them, and gas cooking/drying each get a final-energy, primary-energy and CO2
        /// slot. This is followed by one total per kind.
        /// </summary>
        private double AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a = 0;
        private double NonElectricDemand_DHWLaundryDish_Other_kWh_m2a = 0;
        private double AnnualEnergyDemand_DHW_WithoutLD_Other_kWh_m2a = 0;
        private double NonElecticDemand_CookingDrying_Gas_Other_kWh_m2a = 0;
        private double FinalEnergy_Other_kWh_m2a = 0;
        private double PE_AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a = 0;
        private double PE_NonElectricDemand_DHWLaundryDish_Other_kWh_m2a = 0;
        private double PE_AnnualEnergyDemand_DHW_WithoutLD_Other_kWh_m2a = 0;
        private double PE_NonElecticDemand_CookingDrying_Gas_Other_kWh_m2a = 0;
        private double PE_Other_kWh_m2a = 0;
        private double CO2_AnnualEnergyDemand_SpaceHeating_Other_kg_m2a = 0;
        private double CO2_NonElectricDemand_DHWLaundryDish_Other_kg_m2a = 0;
        private double CO2_AnnualEnergyDemand_DHW_WithoutLD_Other_kg_m2a = 0;
        private double CO2_NonElecticDemand_CookingDrying_Gas_Other_kg_m2a = 0;
        private double CO2_Equivalent_Other_kg_m2a = 0;
        /// <summary>
        /// PE_Value_Total_kWh_m2a and CO2_Equivalent_Total_kg_m2a are the public totals. They have
        /// no initializer and read 0 until assigned.
        /// </summary>
        public double PE_Value_Total_kWh_m2a;
        public double CO2_Equivalent_Total_kg_m2a;
        /// <summary>
        /// Figures without auxiliary electricity: final energy in kWh/m²a, but primary energy and
        /// CO2 named per kWh (kWh/kWh, g/kWh), plus a primary-energy factor. Per-area and per-kWh
        /// units are mixed within this group.
        /// </summary>
        private double FinalEnergy_WithoutAuxElectricity_kWh_m2a = 0;
        private double PE_Value_WithoutAuxElectricity_kWh_kWh = 0;
        private double CO2_Equivalent_WithoutAuxElectricity_g_kWh = 0;
        private double PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh = 0;
        public double PE_SavingsDueToSolarPower_kWh_m2a;
        public double CO2_SavingsDueToSolarPower_kg_m2a;
        /// <summary>
        /// The district-heat group follows the compact-unit pattern: demand, solar fractions,
        /// effective demands, primary-energy and CO2 factors, and the effort value of the transfer
        /// station. It ends with final energy, primary energy and CO2. Only
        /// SolarFractionForSpaceHeating_DistrictHeat is public.
        /// </summary>
        private double AnnualHeatingDemand_DistrictHeat_kWh_a = 0;
        public double SolarFractionForSpaceHeating_DistrictHeat = 0;
        private double EffectiveAnnualHeatingDemand_DistrictHeat_kWh = 0;
        private double SolarFractionForDHW_DistrictHeat;
        private double EffectiveDHWDemand_DistrictHeat_kWh;
        private double PrimaryEnergyFactor_DistrictHeat_kWh_kWh = 0;
        private double CO2_Emissionsfactor_DistrictHeat_g_kWh = 0;
        private double EffortValueOfHeatTransferStation = 0;
        private double FinalEnergyDemandHeatGeneration_DistrictHeat_kWh_a = 0;
        private double AnnualPrimaryEnergyDemand_DistrictHeat_kWh_a = 0;
        private double AnnualCO2EquivalentEmissions_DistrictHeat_kg_a = 0;
        /// <summary>
        /// Annual heating demand, average heating load and marginal utilisability of extra gains
        /// are private. The distribution-pipe losses and performance ratio that follow are public.
        /// </summary>
        private double AnnualHeatingDemand_kWh_a = 0;
        private double AverageHeatingLoad_kW;
        private double MarginalUtilisabilityOfAdditionalHeatGains;
        public double AnnualLossesDisPipesSum_kWh_a;
        public double SpecificLossesDisPipes_kWh_m2a;
        public double PerformanceRatioOfHeatDistribution = 0;
        private double UtilizationRatioOfHeatDistribution;
        /// <summary>
        /// DHW useful heat, circulation and individual-pipe losses, storage losses and the DHW
        /// system totals are mostly public. Their annual and specific (per m²) variants are
        /// separate fields.
        /// </summary>
        private double DHWnonelectricLaundryAndDishwashing_kWh_a = 0;
        public double UsefulHeatDHW_kWh_a;
        public double SpecificUsefulHeatDHW_kWh_m2a;
        public double AnnualHeatLossFromCirculationLines_kWh_a;
        public double AnnualHeatLossOfIndividualPipesSum_kWh_a;
        private double TypicalTemperatureDHW_degreeC;
        private double TotalStorageHeatLosses_Result_W;
        private double AnnualHeatLossesFromStorage_kWh_a;
        private double AnnualHeatLossesFromStorageHeating_kWh_a;
        public double TotalHeatLossesOfTheDHWSystem_kWh_a;
        public double SpecificLossesOfTheDHWSystem_kWh_m2a;
        public double TotalHeatLossesOfTheHeatingDistributionSystem_kWh_a;
        public double SpecificLossesOfTheHeatingDistributionSystem_kWh_m2a;
        public double PerformanceRatioDHWDistributionSystemAndStorage;
        public double UtilizationRatioDHWDistributionSystemAndStorage;
        public double TotalHeatDemandOfDHWSystem_kWh_a;
        public double TotalSpecificHeatDemandOfDHWSystem_kWh_m2a;
        /// <summary>
        /// PowerOutputHeatPump_kW and InternalHeatGain_W are public doubles with no initializer.
        /// InternalHeatGain_W is separate from IHG_Total_W and InternalHeatLoads_W.
        /// </summary>
        public double PowerOutputHeatPump_kW;
        public double InternalHeatGain_W;

        // Results on winter performancce
        public double Output_Winter_NaturalVentilation_1_h = 0;
        /// <summary>
        /// Air change rates per hour for winter and summer, natural and mechanical, with summer
        /// night variants. All six are public and explicitly zeroed.
        /// </summary>
        public double Output_Winter_MechanicalVentilation_1_h = 0;
        public double Output_Summer_NaturalVentilation_1_h = 0;
        public double Output_Summer_MechanicalVentilation_1_h = 0;
        public double Output_Summer_NaturalVentilation_Night_1_h = 0;
        public double Output_Summer_MechanicalVentilation_Night_1_h = 0;
        /// <summary>
        /// Public result totals for heating demand, electricity with and without auxiliary use, and
        /// HVAC auxiliary electricity.
        /// </summary>
        public double TotalHeatingDemand_kWh_a;
        public double ElectricityDemand_withoutAuxElectricity_kWh_a;
        public double TotalElectricityDemandForHeatingAndDHW_kWh_a;
        public double HVACAuxiliaryElectricityDemand_kWh_a;
        /// <summary>
        /// Maximum humidity is kept in three forms: percent, factor and g/kg. Each is its own
        /// field, so no form is derived automatically from another.
        /// </summary>
        public double MaxRelativeHumidity_Percent;
        public double MaxRelativeHumidity_Factor;
        public double MaxHumidity_g_kg;
        /// <summary>
        /// Optional ground-climate inputs: amplitude in K, mean value in °C, day of maximum and a
        /// constant relative humidity. All are public so they can be set before a calculation.
        /// </summary>
        public double OptionalGroundClimateAmplitude_K;
        public double OptionalGroundClimateMeanValue_degreeC;
        public double OptionalGroundClimateDayOfMaximum_h;
        public double OptionalGroundClimateRelHumidityConst;

        // Intern only.
        private double Var_r_South_Horizontal = 0;
        private double Var_r_EastWest_Horizontal = 0;
        private double Var_r_North_Horizontal = 0;
        private double Var_a_South_Horizontal = 0;
        private double Var_a_EastWest_Horizontal = 0;
        private double Var_a_North_Horizontal = 0;
        private double Var_r_South_Prependicular = 0;
        private double Var_r_EastWest_Prependicular = 0;
        private double Var_r_North_Prependicular = 0;
        private double Var_a_South_Prependicular = 0;
        private double Var_a_EastWest_Prependicular = 0;
        private double Var_a_North_Prependicular = 0;
        /// <summary>
        /// Solar gains per orientation with and without shading, and the shading-reduced glazing
        /// areas, are private and zeroed. The horizontal with-shading field is spelled
        /// SolarGainWinsogsTotalHorizontal while its unshaded twin uses Windows.
        /// </summary>
        private double SolarGainWindowsTotalNorth = 0;
        private double SolarGainWindowsTotalEast = 0;
        private double SolarGainWindowsTotalSouth = 0;
        private double SolarGainWindowsTotalWest = 0;
        private double SolarGainWinsogsTotalHorizontal = 0;
        private double SolarGainWindowsTotalWithoutShadingNorth = 0;
        private double SolarGainWindowsTotalWithoutShadingEast = 0;
        private double SolarGainWindowsTotalWithoutShadingSouth = 0;
        private double SolarGainWindowsTotalWithoutShadingWest = 0;
        private double SolarGainWindowsTotalWithoutShadingHorizontal = 0;
        private double ShadingReducedGlazingAreaNorth_m2 = 0;
        private double ShadingReducedGlazingAreaEast_m2 = 0;
        private double ShadingReducedGlazingAreaSouth_m2 = 0;
        private double ShadingReducedGlazingAreaWest_m2 = 0;
        private double ShadingReducedGlazingAreaHorizontal_m2 = 0;
        /// <summary>
        /// The shading reduction factors per orientation are public with no initializer, so they
        /// read 0 until set. This also applies to OverheatingLimit_degreeC.
        /// </summary>
        public double ReductionFactorWindowShadingNorth;
        public double ReductionFactorWindowShadingEast;
        public double ReductionFactorWindowShadingSouth;
        public double ReductionFactorWindowShadingWest;
        public double ReductionFactorWindowShadingHorizontal;
        public double OverheatingLimit_degreeC;
        /// <summary>
        /// Summer ventilation: exterior conductance, natural air change rate, a double-typed
        /// mechanical-ventilation-with-HR flag, additional and effective summer rates, two
        /// ventilation conductances and the night-ventilation rate.
        /// </summary>
        private double Conductance_Exterior_Summer_W_K;
        public double AirChangeRateByNatural_1_h_summer;
        public double Check_MechanicalVentilationSummer_withHR = 0;
        private double AdditionalAirChangeRateSummer_1_h;
        private double EnergeticallyEffectiveAirChangeRate_Summer_1_h;
        private double VentilationConductanceGround1_W_K;
        private double VentilationConductanceAmbient_W_K;
        public double CorrespondingAirChangeRateNightVentilation_1_h;
        /// <summary>
        /// Solar apertures per orientation and their total, spelled SolarApertur_Total_m2. These
        /// are followed by internal heat loads, frequency of overheating and the int
        /// ProtectAgainstSummerHeat.
        /// </summary>
        private double SolarAperture_North_m2;
        private double SolarAperture_East_m2;
        private double SolarAperture_South_m2;
        private double SolarAperture_West_m2;
        private double SolarAperture_Horizontal_m2;
        private double SolarApertur_Total_m2;
        private double InternalHeatLoads_W;
        public double FrequencyOfOverheating;
        public int ProtectAgainstSummerHeat = 0;

        // Certifications.
        private string Zertifikat_Heizwärme = "";
        private string Zertifikat_Heizlast = "";
        private string Zertifikat_Drucktest = "";
        private string Zertifikat_PE_Kennwert = "";
        private double PE_Kennwert_WW_Heizung_Hilfsstrom_EnEV = 0;
        private string Ausgewähltes_Klima = "";

        // Thermal Envelope
        public double InfiltrationAirChangeRate_AnnualDemand_1_h = 0;
        public double InfiltrationAirChangeRate_HeatingLoad_1_h = 0;
        /// <summary>
        /// Occupancy per person, supply and extract air demand, an average factor referenced to the
        /// maximum, and the average air flow and change rate. Only the extract demand, average flow
        /// and average rate are public.
        /// </summary>
        private double Occupancy_m2_P = 0;
        private double SupplyAirDemand_m3_h = 0;
        public double TotalExtractAirDemand_m3_h = 0;
        private double AverageFactorReferencedToMax;
        public double AverageAirFlowRate_m3_h = 0;
        public double AverageAirChangeRate_1_h;
        /// <summary>
        /// Heat recovery efficiency, the ambient and exhaust duct conductances and surface
        /// temperature differences, air permeability, the wind protection coefficient for heating
        /// load, SHX efficiency and electric efficiency. These lead into the public
        /// EffectiveHeatRecoveryEfficiency.
        /// </summary>
        public double HeatRecoveryEfficiencySHX;
        private double ConductanceAmbientAirDuct_W_mK;
        private double SurfaceTemperatureDifferenceAmbientAirDuct_K;
        private double ConductanceExhaustAirDuct_W_mK;
        private double SurfaceTemperatureDifferenceExhaustAirDuct_K;
        private double AirPermeability_m3_hm2 = 0;
        private double WindProtectionCoefficient_e_HeatingLoad = 0;
        private double SHXEfficiency = 0;
        public double SpecificElectricEfficiency_Wh_m3 = 0;
        public double EffectiveHeatRecoveryEfficiency;
        /// <summary>
        /// Check_VentilationSystemWithinThermalEnvelope is a public int, so a caller sets it to
        /// select the in-envelope case.
        /// </summary>
        public int Check_VentilationSystemWithinThermalEnvelope = 0;

        // Ducts and frost protection.
        private double Alpha_Interior_AmbientAirDuct;
        private double Alpha_Interior_ExhaustAirDuct;
        private double SurfaceTemperatureDifference_Approx_Ambient_Used;
        private double SuffaceTemperatureDifference_Approx_Exhaust_Used;
        private double Alpha_Surface_AmbientAirDuct;
        private double Alpha_Surface_ExhaustAirDuct;
        private double Nusselt_AmbientAirDuct;
        private double Nusselt_ExhaustAirDuct;
        private double Var_w_AmbientAirDuct;
        private double Var_w_ExhaustAirDuct;
        /// <summary>
        /// The Temp_ fields and Pel are private doubles with no initializer. Their meaning is not
        /// given by any declaration here.
        /// </summary>
        private double Temp_au_AmbientAir;
        private double Temp_ab;
        private double Temp_zu;
        private double Temp_zu_Strich;
        private double Pel;
        private double Temp_au_InteriorAir;
        private double Temp_fo;
        private double Temp_fo_Strich;
        private double SurfaceTemperatureDifference_Approx;
        /// <summary>
        /// ReductionFactorFrostProtection is a public double and Check_FrostProtectionRequired a
        /// public int. Both start at 0, so they read as zero until a frost-protection result is
        /// stored.
        /// </summary>
        public double ReductionFactorFrostProtection;
        public int Check_FrostProtectionRequired;
        private double TemperatureDifferenceDuct_K;

        // Windows.
        private double GlobalRadiationCardPoints_North_Total_kWh_m2a;
        private double GlobalRadiationCardPoints_East_Total_kWh_m2a;
        private double GlobalRadiationCardPoints_South_Total_kWh_m2a;
        private double GlobalRadiationCardPoints_West_Total_kWh_m2a;
        private double GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a;
        private double GlobalRadiation_Bottom_Total_kWh_m2a;
        private double WindowAreaNorth_m2;
        private double WindowAreaEast_m2;
        private double WindowAreaSouth_m2;
        private double WindowAreaWest_m2;
        private double WindowAreaHorizontal_m2;
        public double WindowAreaTotal_m2;
        private double GlazingAreaNorth_m2;
        private double GlazingAreaEast_m2;
        private double GlazingAreaSouth_m2;
        private double GlazingAreaWest_m2;
        private double GlazingAreaHorizontal_m2;
        public double GlazingAreaTotal_m2;
        private double AverageU_Value_WindowNorth_W_m2K;
        private double AverageU_Value_WindowEast_W_m2K;
        private double AverageU_Value_WindowSouth_W_m2K;
        private double AverageU_Value_WindowWest_W_m2K;
        private double AverageU_Value_WindowHorizontal_W_m2K;
        public double AverageU_Value_WindowTotal_W_m2K;
        private double G_ValueWindowNorth;
        private double G_ValueWindowEast;
        private double G_ValueWindowSouth;
        private double G_ValueWindowWest;
        private double G_ValueWindowHorizontal;
        public double AverageG_ValueWindowTotal;
        private double GlazingFractionWindowNorth;
        private double GlazingFractionWindowEast;
        private double GlazingFractionWindowSouth;
        private double GlazingFractionWindowWest;
        private double GlazingFractionWindowHorizontal;
        private double ReductionFactorSolarRadiation_Window_North;
        private double ReductionFactorSolarRadiation_Window_East;
        private double ReductionFactorSolarRadiation_Window_South;
        private double ReductionFactorSolarRadiation_Window_West;
        private double ReductionFactorSolarRadiation_Window_Horizontal;
        public double ReductionFactorSolarRadiation_Window_Average;
        public double ReductionFactorSolarRadiation_Window_Summer_Average;
        /// <summary>
        /// Transmission losses are kept twice per orientation: a private _20degree variant and a
        /// public variant without that suffix. They are separate values, and each has its own total
        /// or none.
        /// </summary>
        private double TransmissionLossesWindowsNorth_20degree_kWh_a;
        private double TransmissionLossesWindowsEast_20degree_kWh_a;
        private double TransmissionLossesWindowsSouth_20degree_kWh_a;
        private double TransmissionLossesWindowsWest_20degree_kWh_a;
        private double TransmissionLossesWindowsHorizontal_20degree_kWh_a;
        public double TransmissionLossesWindowsNorth_kWh_a;
        public double TransmissionLossesWindowsEast_kWh_a;
        public double TransmissionLossesWindowsSouth_kWh_a;
        public double TransmissionLossesWindowsWest_kWh_a;
        public double TransmissionLossesWindowsHorizontal_kWh_a;
        private double TransmissionLossesWindowsTotal_kWh_a;
        private double AverageGlobalRadiationWindowNorth_kWh_m2a;
        private double AverageGlobalRadiationWindowEast_kWh_m2a;
        private double AverageGlobalRadiationWindowSouth_kWh_m2a;
        private double AverageGlobalRadiationWindowWest_kWh_m2a;
        private double AverageGlobalRadiationWindowHorizontal_kWh_m2a;
        /// <summary>
        /// Solar heat gains per orientation are public, while their total
        /// HeatGainsSolarRadiationWindowsTotal_kWh_a is private.
        /// </summary>
        public double HeatGainsSolarRadiationWindowsNorth_kWh_a;
        public double HeatGainsSolarRadiationWindowsEast_kWh_a;
        public double HeatGainsSolarRadiationWindowsSouth_kWh_a;
        public double HeatGainsSolarRadiationWindowsWest_kWh_a;
        public double HeatGainsSolarRadiationWindowsHorizontal_kWh_a;
        private double HeatGainsSolarRadiationWindowsTotal_kWh_a;

        // Warnings and errors.
        private int WarningCoolingLoad;
        private int WarningHeatingLoad;
        public int ErrorCode;

        // Additional ventilation units.
        public double InfiltrationHeatLossAddVentUnits_kWh_a;
        public double SpecificInfiltrationHeatLossAddVentUnits_kWh_m2a;
        public int Check_SupplyEqualExhaust;
        public int Count_SupplyVolumeFlowZero;
        public int Count_SupplyVolumeFlowNotZero;
        /// <summary>
        /// Input sums of design flows, followed by minimal, design and yearly average
        /// supply/exhaust flows, design air change and flow rate, and efficiencies of the
        /// additional units. All are public doubles starting at 0.
        /// </summary>
        public double InputSumDesignRoomVolumeFlowRate_m2_h;
        public double InputSumDesignSupplyVolumeFlowRate_m3_h;
        public double InputSumDesignExhaustVolumeFlowRate_m3_h;
        public double AddVentMinimalAirVolumeFlowRate_m3_h;
        public double AddVentDesignVolumeFlowRate_SupplyAir_m3_h;
        public double AddVentDesignVolumeFlowRate_ExhaustAir_m3_h;
        public double AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h;
        public double AddVentAverageVolumeFlowRate_ExhaustAir_PerYear_m3_h;
        public double AddVentDesignAirChangeRate_1_h;
        public double AddVentDesignAirFlowRate_m3_h;
        public double AddVentEffectiveHeatRecoveryEfficiency;
        public double AddVentHeatRecoveryEfficiency;
        public double AddVentElectricEfficiency_Wh_m3;
        public double AddVentEffectiveSHXEfficiency;
        public double AddVentSHXEfficiency;

        // Check summertime problems.
        private double AirChangeRateWindowVentilation_Cooling_1_K = 0;
        private double TimeConst_Cooling;
        private double TimeConst_Cooling_With_Air;
        public double Peak_CoolingDemand_sensible_kWh_m2 = 0;
        private double AirChangeRateNightVentilation_Cooling_Total;
        private double AirChangeRateWindowVentilation_Cooling_Total;

        // THERMAL HEAT LOSSES CORRECTIONS
        public double TransmissionLosses_ExteriorWall_AmbientAir_Cooling_kWh_a;
        public double TransmissionLosses_ExteriorWall_Ground_Cooling_kWh_a;
        public double TransmissionLosses_RoofCeiling_AmbientAir_Cooling_kWh_a;
        public double TransmissionLosses_FloorSlab_BasementCeiling_Cooling_kWh_a;
        public double TransmissionLosses_Additional_1_Cooling_kWh_a;
        public double TransmissionLosses_Additional_2_Cooling_kWh_a;
        public double TransmissionLosses_Additional_3_Cooling_kWh_a;
        public double TransmissionLosses_Windows_Cooling_kWh_a;
        public double TransmissionLosses_ExteriorDoor_Cooling_kWh_a;
        public double TransmissionLosses_TB_Exterior_Cooling_kWh_a;
        public double TransmissionLosses_TB_Perimeter_Cooling_kWh_a;
        public double TransmissionLosses_TB_Ground_Cooling_kWh_a;
        public double TransmissionLosses_Total_Cooling_kWh_a;
        private double VentilationLosses_Ambient_Cooling_kWh_a;
        private double VentilationLosses_Ground_Cooling_kWh_a;
        private double VentilationLosses_SummerVentilation_kWh_a;
        public double VentilationHeatLosses_Total_Cooling_kWh_a;
        public double TotalHeatLosses_Cooling_kWh_a;

        // THERMAL HEAT GAINS CORRECTIONS
        public double ReductionFactorSolarRadiation_Window_North_Cooling = 0;
        public double ReductionFactorSolarRadiation_Window_East_Cooling = 0;
        public double ReductionFactorSolarRadiation_Window_South_Cooling = 0;
        public double ReductionFactorSolarRadiation_Window_West_Cooling = 0;
        public double ReductionFactorSolarRadiation_Window_Horizontal_Cooling = 0;
        /// <summary>
        /// Cooling heat gains per orientation and for opaque areas, available solar gains, internal
        /// gains and their sum are all public annual values in kWh.
        /// </summary>
        public double SolarHeatGains_North_Cooling_kWh_a;
        public double SolarHeatGains_East_Cooling_kWh_a;
        public double SolarHeatGains_South_Cooling_kWh_a;
        public double SolarHeatGains_West_Cooling_kWh_a;
        public double SolarHeatGains_Horizontal_Cooling_kWh_a;
        public double SolarHeatGains_OpaqueAreas_Cooling_kWh_a;
        public double AvailableSolarHeatGains_Cooling_kWh_a;
        public double InternalHeatGains_Cooling_kWh_a;
        public double SumHeatLoads_Cooling_kWh_a;

        // COOLING DEMAND
        // UTILISATION FACTOR OF HEAT GAINS
        private double RatioOfLossesToFreeHeatGains_Cooling = 0;
        public double UtilisationFactorHeatLosses_Cooling;

        // COOLING DEMAND
        private double UsefulHeatLosses_Cooling_kWh_a;
        public double UsefulCoolingDemand_kWh_a;
        public double SpecificCoolingDemand_kWh_m2a = 0;

        // Intern.
        public double Sub_HeatingDegreeHoursAmbient_Cooling = 0;
        public double Sub_HeatingDegreeHoursGround_Cooling = 0;
        private double Sub_HeatingDegreeHoursSHX_Cooling;

        // Intern only.
        public double EfficiencyHumidityRec = 0;
        private double HygricallyEffectiveMechAirChangeRate_Summer_1_h;
        private double DirectAmbientAirChangeRate_Summer_1_h;
        private double AmbientAirChangeRate_Summer_1_h;

        // UNSATSIFIED COOLING DEMAND
        public double Check_RecirculatingAirOnOff = 0;
        /// <summary>
        /// The UCD figures split demand into supply-air and recirculating-air parts, each sensible
        /// and latent, plus dehumidification and panel cooling. They are kept next to useful
        /// cooling demand totals; the sensible and latent intermediates are private and the totals
        /// public.
        /// </summary>
        public double UCD_SupplyAirCooling_sensibel_kWh_m2a;
        public double UCD_SupplyAirCooling_latent_kWh_m2a;
        public double UCD_ReCirculatingAirCooling_sensibel_kWh_m2a;
        public double UCD_ReCirculatingAirCooling_latent_kWh_m2a;
        public double UCD_Dehumidification_kWh_m2a;
        private double UsefullCoolingDemand_sensibel_kWh_m2a;
        private double UsefullCoolingDemand_latent_kWh_m2a;
        public double UCD_RemainingFor_PanelCooling_kWh_m2a;
        public double UsefullCoolingDemand_Total_sensibel_kWh_m2a;
        public double UsefullCoolingDemand_Total_latent_kWh_m2a;
        private double AdditionalCoolingDemandDehuminification_kWh_a;
        public double UsefullCoolingDemand_kWh_m2a;
        public double SpecificAnnualCoolingDemand_kWh_m2a;
        public double SpecificAnnualCoolingDemand_Requirement_kWh_m2a;
        /// <summary>
        /// UnsatisfiedCollingDemand is a public int, spelled Colling, separate from the private
        /// sensible and latent double fields of the unsatisfied cooling demand.
        /// </summary>
        public int UnsatisfiedCollingDemand;
        private double UnsatisfiedCoolingDemand_sensibel_kWh_m2a;
        private double UnsatisfiedCoolingDemand_latent_kWh_m2a;
        /// <summary>
        /// The summer window block mirrors the winter one with a _Summer suffix. It holds gains
        /// with and without shading, shading-reduced glazing areas and public reduction factors per
        /// orientation. It is independent of the winter fields.
        /// </summary>
        private double SolarGainWindowsTotalNorth_Summer;
        private double SolarGainWindowsTotalEast_Summer;
        private double SolarGainWindowsTotalSouth_Summer;
        private double SolarGainWindowsTotalWest_Summer;
        private double SolarGainWindowsTotalHorizontal_Summer;
        private double SolarGainWindowsTotalWithoutShadingNorth_Summer;
        private double SolarGainWindowsTotalWithoutShadingEast_Summer;
        private double SolarGainWindowsTotalWithoutShadingSouth_Summer;
        private double SolarGainWindowsTotalWithoutShadingWest_Summer;
        private double SolarGainWindowsTotalWithoutShadingHorizontal_Summer;
        private double ShadingReducedGlazingAreaNorth_Summer_m2;
        private double ShadingReducedGlazingAreaEast_Summer_m2;
        private double ShadingReducedGlazingAreaSouth_Summer_m2;
        private double ShadingReducedGlazingAreaWest_Summer_m2;
        private double ShadingReducedGlazingAreaHorizontal_Summer_m2;
        public double ReductionFactorWindowShadingNorth_Summer;
        public double ReductionFactorWindowShadingEast_Summer;
        public double ReductionFactorWindowShadingSouth_Summer;
        public double ReductionFactorWindowShadingWest_Summer;
        public double ReductionFactorWindowShadingHorizontal_Summer;

        // Check Intern only.
        public int Verification_HeatingDemand = 0;
        public int Verification_CoolingDemand = 0;
        public int Verification_HeatingLoad = 0;
        public int Verification_CoolingLoad = 0;
        public int Verification_PE_Value_Total = 0;
        public int Verification_Infiltration = 0;
        public int Verification_EffectiveHeatRecoveryEfficiency = 0;
        public int Verification_FrequencyOfOverheating = 0;

        //Design temperatures
        private double DesignTemperature_AmbientAir_degreeC;
        private double DesignTemperature_Sky_degreeC;
        private double DesignTemperature_Ground_degreeC;
        private double DesignTemperature_Interior_degreeC;

        // CHECK
        // SUMMERTIME PROBLEMS
        // Temperature Corrections
        private double TempDiff_Ambient_Cooling_K;
        private double TempDiff_Ground_Cooling_K;
        private double TempDiff_Neigbour_Cooling_K;
        public double TransmissionHeatLosses_ExteriorWall_AmbientAir_Cooling_W;
        public double TransmissionHeatLosses_ExteriorWall_Ground_Cooling_W;
        public double TransmissionHeatLosses_RoofCeiling_AmbientAir_Cooling_W;
        public double TransmissionHeatLosses_FloorSlab_BasementCeiling_Cooling_W;
        public double TransmissionHeatLosses_Additional_1_Cooling_W;
        public double TransmissionHeatLosses_Additional_2_Cooling_W;
        public double TransmissionHeatLosses_Additional_3_Cooling_W;
        public double TransmissionHeatLosses_Windows_Cooling_W;
        public double TransmissionHeatLosses_ExteriorDoor_Cooling_W;
        public double TransmissionHeatLosses_TB_Exterior_Cooling_W;
        public double TransmissionHeatLosses_TB_Perimeter_Cooling_W;
        public double TransmissionHeatLosses_TB_Ground_Cooling_W;
        public double TransmissionHeatLosses_Wall_Neigbour_Cooling_W;
        /// <summary>
        /// RadiationCorrection_Cooling_W is private, while the total transmission loss for the
        /// cooling load is public.
        /// </summary>
        private double RadiationCorrection_Cooling_W;
        public double TransmissionHeatLosses_Total_Cooling_W;
        /// <summary>
        /// Ventilation loads for ambient and ground, and heat removal by window and night
        /// ventilation, are private. Only VentilationHeatLoad_Total_Cooling_W is public.
        /// </summary>
        private double VentilationHeatLoad_Ambient_Cooling_W;
        private double VentilationHeatLoad_Ground_Cooling_W;
        private double HeatRemoval_WindowVentilation_W;
        private double HeatRemoval_NightVentilation_W;
        public double VentilationHeatLoad_Total_Cooling_W;
        /// <summary>
        /// Cooling-load solar gains per orientation and opaque, the solar heat load, internal load,
        /// total cooling load and specific maximum per m² are public watts.
        /// </summary>
        public double SolarHeatGain_North_Cooling_W;
        public double SolarHeatGain_East_Cooling_W;
        public double SolarHeatGain_South_Cooling_W;
        public double SolarHeatGain_West_Cooling_W;
        public double SolarHeatGain_Horizontal_Cooling_W;
        public double SolarHeatGain_opaque_Cooling_W;
        public double HeatGain_SolarHeatLoad_W;
        private double SpecificInternalPower_Cooling_W_m2;
        public double InternalHeatLoad_Cooling_W;
        public double CoolingLoad_Total_W;
        public double SpecificMaximumCoolingLoad_W_m2;
        /// <summary>
        /// Minimum supply-air temperature, supply-air temperature without cooling, transportable
        /// cooling load and its specific value are private. AirConditioningthroughSupplyAirPossible
        /// is a string with no initializer, so it is null until assigned.
        /// </summary>
        private double MinimalSupplyAirTemperature_degreeC;
        private double SupplyAirTemperatureWithoutCooling_degreeC;
        private double CoolingLoad_SupplyAir_transportable_W;
        private double SpecificCoolingLoad_SupplyAir_transportable_W_m2;
        private string AirConditioningthroughSupplyAirPossible;
        /// <summary>
        /// DailyTemperatureSwingDueToSolarLoad_K is private and starts at 0.
        /// </summary>
        private double DailyTemperatureSwingDueToSolarLoad_K;

        // Internals.
        private int iteration;
        public int Check_ReportFile;

        // Debug.
        public double DebugUnit1;
        public double DebugUnit2;
        public double DebugUnit3;
        public double DebugUnit4;

        // Additional Check.
        public double AverageAmbientTemperatureHeating_degreeC;

        /// <summary>
        /// NumberOfOccupants is a double, so it can hold fractional occupancy.
        /// </summary>
        public double NumberOfOccupants;

        /// <summary>
        /// AVRatio is explicitly zeroed. The specific heating demand, room ventilation volume and
        /// overheating limit are public doubles without an initializer.
        /// </summary>
        public double AVRatio = 0;
        public double SpecificHeatingDemand_kWh_m2a;
        public double RoomVentilationVolume_m3;
        /// <summary>
        /// Choice_Ventilation and choice_verification_ground are public ints with different
        /// capitalisation; both start at 0.
        /// </summary>
        public int Choice_Ventilation;
        public int choice_verification_ground;
        public double OverheatingLimitIndoorTemperature_Summer_degreeC;
        private double AverageIndoorTemperatureWinter_degreeC;

        /// <summary>
        /// Average ground surface temperature and its amplitude are public. The heating-period
        /// length in months and the exterior heating degree hours are zeroed explicitly.
        /// </summary>
        public double AverageGroundSurfaceTemperature_degreeC;
        public double AmplitudeOfGroundSurfaceTemperature_degreesC;
        private double LengthOfTheHeatingPeriod_months = 0;
        public double HeatingDegreeHours_Exterior_kKh_a = 0;
        /// <summary>
        /// SteadyStateFraction_W_K is private; the average wind velocity at 10 m height is public.
        /// </summary>
        private double SteadyStateFraction_W_K;
        public double AverageWindVelocityAt10mHeight_m_s;

        /// <summary>
        /// HeightBasementWallAboveGround_m and U_Value_WallAboveGround_W_m2K are public and
        /// explicitly zeroed.
        /// </summary>
        public double HeightBasementWallAboveGround_m = 0;
        public double U_Value_WallAboveGround_W_m2K = 0;

        #region Variables only for c_phpp_classSolar

        /// <summary>
        /// SolarFractionForSpaceHeating_HPcombination is public with no initializer, so it reads 0
        /// until set.
        /// </summary>
        public double SolarFractionForSpaceHeating_HPcombination;

        #endregion

        #region Intern variables added from c_phpp_heat_pump_compact

        /// <summary>
        /// The HPcombination fields repeat the compact-unit set for the combination device:
        /// performance factors, final, primary and CO2 results with and without wash and dish,
        /// demands and factors. All are private.
        /// </summary>
        private double AveragePerformanceFactor_HP_DHW_HPcombination;
        private double AveragePerformanceFactor_HP_Heating_HPcombination;
        private double FinalEnergyDemandHeatGeneration_HPcombination_kWh_a;
        private double AnnualPrimaryEnergyDemand_HPcombination_kWh_a;
        private double AnnualCO2EquivalentEmissions_HPcombination_kg_a;
        private double PerformanceRatioOfHeatGenerator_DHW_Heating_HPcombination;
        private double AnnualCoefficientOfPerformance_HPcombination;
        private double FinalEnergyDemandHeating_HPcombination_withWashAndDish_kWh_a;
        private double FinalEnergyDemandDHW_HPcombination_withWashAndDish_kWh_a;
        private double FinalEnergyDemandHeatGeneration_HPcombination_withWashAndDish_kWh_a;
        private double AnnualPrimaryEnergyDemand_HPcombination_withWashAndDish_kWh_a;
        private double AnnualCO2EquivalentEmissions_HPcombination_withWashAndDish_kg_a;
        private double PerformanceRatioOfHeatGenerator_DHW_Heating_HPcombination_withWashAndDish;
        private double AnnualCoefficientOfPerformance_HPcombination_withWashAndDish;
        private double EffectiveAnnualHeatingDemand_HPcombination_kWh;
        private double TotalHeatDemandOfDHWSystem_HPcombination_kWh;
        private double SolarFractionForDHW_HPcombination;
        private double EffectiveDHWDemand_HPcombination_kWh;
        private double PrimaryEnergyFactor_HPcombination_kWh_kWh;
        private double CO2_Emissionsfactor_HPcombination_g_kWh;
        private double HeatSupplyByDirectElectricity_HPcombination_kWh_a;

        #endregion

        #region Intern variables added from c_phpp_climate_design

        /// <summary>
        /// AnnualTotalDays is a private double starting at 0.
        /// </summary>
        private double AnnualTotalDays;

        #endregion

        #region Intern variables added from c_phpp_climate_frequency

        /// <summary>
        /// AverageAmbientTemperature_degreeC is a private field separate from the public
        /// Average_AmbientTemperature_degreeC and from AverageAmbientAirTemperature. Writing one of
        /// these three leaves the other two unchanged.
        /// </summary>
        private double AverageAmbientTemperature_degreeC;
        private double NorthRadiation;
        private double EastRadiation;
        private double SouthRadiation;
        private double WestRadiation;
        private double HorizontalRadiation;
        private double AverageSkyTemperature;
        private double AverageGroundTemperature;

        #endregion

        #region Intern variables


        // HEATING DEMAND
        public double CreditFromThermalBridges_kWh_a;

        // Thermal Envelope.
        private double Conductance_Ground_W_K;
        private double Capacity_Wh_K;
        public double Peak_HeatingDemand_kWh_m2 = 0;

        // HEATING DEMAND
        public double ThermalHeatDemand_Total_kWh;

        #endregion

        #region Monthly Method

        // 3. HEAT LOSSES BUILDING ENVELOPE
        //   3.1 CLIMATE DATA (INTERN)
        public double HeatingDegreeHoursExterior_Monatsv_kKh;
        public double HeatingDegreeHoursGround_Monatsv_kKh;
        public double HeatingDegreeHoursSHX_Monatsv_kKh;

        //  3.2 HEAT LOSSES THROUGH BUILDING ENVELOPE
        //   3.2.1 TRANSMISION HEAT LOSSES
        //    3.2.1.1 EXTERIOR WALLS TO AMBIENT AIR
        public double TransmissionLosses_ExteriorWall_AmbientAir_Monatsv_kWh_a;
        //    3.2.1.2 EXTERIOR WALLS TO GROUND
        public double TransmissionLosses_ExteriorWall_Ground_Monatsv_kWh_a;
        //    3.2.1.3 ROOF CEILING AMBIENT AIR
        public double TransmissionLosses_RoofCeiling_AmbientAir_Monatsv_kWh_a;
        //    3.2.1.4 FLOOR SLAB BASEMENT CEILING
        public double TransmissionLosses_FloorSlab_BasementCeiling_Monatsv_kWh_a;
        //    3.2.1.5 ADDITIONAL 1
        private double TempWeightFactor_Extention1;
        public double TransmissionLosses_Extention1_Monatsv_kWh_a;
        //    3.2.1.6 ADDITIONAL 2
        private double TempWeightFactor_Extention2;
        public double TransmissionLosses_Extention2_Monatsv_kWh_a;
        //    3.2.1.7 ADDITIONAL 3
        public double TransmissionLosses_Extention3_Monatsv_kWh_a;
        //    3.2.1.8 WINDOWS
        public double TransmissionLosses_Windows_Monatsv_kWh_a;
        //    3.2.1.9 EXTERIOR DOOR
        public double TransmissionLosses_ExteriorDoor_Monatsv_kWh_a;
        //    3.2.1.10 THERMAL BRIDGE AMBIENT AIR
        public double TransmissionLosses_TB_Exterior_Monatsv_kWh_a;
        //    3.2.1.11 THERMAL BRIDGE PERIMETER
        public double TransmissionLosses_TB_Perimeter_Monatsv_kWh_a;
        //    3.2.1.12 THERMAL BRIDGE FLOOR SLAB
        public double TransmissionLosses_TB_Ground_Monatsv_kWh_a;
        //    3.2.1.13 TOTAL TRANSMISION HEAT LOSSES
        public double TransmissionLosses_Total_Monatsv_kWh_a;
        //   3.2.2 VENTILATION HEAT LOSSES
        //    3.2.2.1 AMBIENT AIR
        public double EffectiveAirChangeRateAmbient_Monatsv_1_h;
        private double VentilationLossesAmbient_Monatsv_kWh_a;
        //    3.2.2.2 GROUND
        public double EffectiveAirChangeRateGround_Montasv_1_h;
        private double VentilationLossesGround_Monatsv_kWh_a;
        //    3.2.2.3 TOTAL AMBIENT AIR AND GROUND
        public double VentilationLosses_Monatsv_kWh_a;
        //    3.2.2.4 INFILTRATION CONTRIBUTION
        public double VentilationLossesInfiltration_Monatsv_kWh_a;
        //    3.2.2.5 MECHANICAL VENTILATION CONTRIBUTION
        public double VentilationLossesMechVentilation_Monatsv_kWh_a;
        //   3.2.3 NOTUSABLE FREE HEAT GAINS
        public double NotUsableHeatGains_kWh_a;
        //   3.2.4 SUM TOTAL HEAT LOSSES THROUGH BUILDING ENVELOPE
        public double TotalHeatLosses_Monatsv_kWh_a;

        //  3.3 HEAT GAINS THROUGH BUILDING ENVELOPE
        //   3.3.1 SOLAR HEAT GAINS
        //    3.3.1.1 WINDOWS TO NORTH
        public double SolarHeatGains_North_Monatsv_kWh_a;
        //    3.3.1.2 WINDOWS TO EAST
        public double SolarHeatGains_East_Monatsv_kWh_a;
        //    3.3.1.3 WINDOWS TO SOUTH
        public double SolarHeatGains_South_Monatsv_kWh_a;
        //    3.3.1.4 WINDOWS TO WEST
        public double SolarHeatGains_West_Monatsv_kWh_a;
        //    3.3.1.5 WINDOWS HORIZONTAL
        public double SolarHeatGains_Horizontal_Monatsv_kWh_a;
        //    3.3.1.6 OPAQUE SOLID BUILDING ELEMENTS
        public double SolarHeatGains_OpaqueAreas_Monatsv_kWh_a;
        //    3.3.1.8 TOTAL SOLAR HEAT GAINS
        public double SolarHeatGains_Total_Monatsv_kWh_a;
        //   3.3.2 INTERNAL HEAT GAINS
        //    3.3.2.1 LENGTH OF HEATING PERIOD (INTERN)
        public double LenghtHeatPeriod_Monatsv_d_a;
        //    3.3.2.6 TOTAL INTERNAL HEAT GAINS
        public double InternalHeatGains_Monatsv_kWh_a;

        //  3.4 AVAILABLE FREE HEAT FROM INTERNAL AND SOLAR SOURCES
        //   3.4.1 FREE HEAT GAINS
        private double FreeHeat_Monatsv_kWh_a = 0;
        //   3.4.2 RATIO OF FREE HEAT TO BUILDING HEAT LOSSES
        private double RatioFreeHeatToLosses;

        //  3.5 VERIFICATION HEATING DEMAND (INTERN)
        private double Sum_MonthlyMethodLosses_kWh_a;
        private double Sum_MonthlyMethodGains_kWh_a;

        //  3.6 TOTAL HEAT GAINS
        public double HeatGains_Total_Monatsv_kWh_a;

        // 4. SUMMARY
        //  4.1 TOTAL AMOUNT OF ANNUAL HEAT DEMAND
        public double AnnualHeatDemand_Monatsv_kWh_a;
        //  4.2 SPECIFIC ANNUAL HEAT DEMAND
        public double SpecificAnnualHeatDemand_Monatsv_kWh_m2a;

        #endregion

        #region ANNUAL METHOD

        // 3. ANNUAL HEAT LOSSES THROUGH BUILDING ENVELOPE AND VENTILATION
        //   3.0 COMMON COEFFICIENTS
        private double Conductance_SHX_monthly;
        private double ConductanceAmbient_monthly;
        private double HeatingDegreeHoursIndoorTempCorrected = 0;

        //   3.1 TRANSMISSION HEAT LOSSES
        //    3.1.1 EXTERIOR WALLS TO AMBIENT AIR
        private double TransmissionLosses_ExteriorWall_AmbientAir_kWh_a;
        //    3.1.2 EXTERIOR WALLS TO GROUND
        private double TransmissionLosses_ExteriorWall_Ground_kWh_a;
        //    3.1.3 ROOF CEILING AMBIENT AIR
        private double TransmissionLosses_RoofCeiling_AmbientAir_kWh_a;
        //    3.1.4 FLOOR SLAB BASEMENT CEILING
        private double TransmissionLosses_FloorSlab_BasementCeiling_kWh_a;
        //    3.1.5 ADDITIONAL 1
        private double TransmissionLosses_Extention1_kWh_a;
        //    3.1.6 ADDITIONAL 2
        private double TransmissionLosses_Extention2_kWh_a;
        //    3.1.7 ADDITIONAL 3
        private double TransmissionLosses_Extention3_kWh_a;
        //    3.1.8 WINDOWS
        private double TransmissionLosses_Windows_kWh_a;
        //    3.1.9 EXTERIOR DOOR
        private double TransmissionLosses_ExteriorDoor_kWh_a;
        //    3.1.10 THERMAL BRIDGE AMBIENT AIR
        private double TransmissionLosses_TB_Exterior_kWh_a;
        //    3.1.11 THERMAL BRIDGE PERIMETER
        private double TransmissionLosses_TB_Perimeter_kWh_a;
        //    3.1.12 THERMAL BRIDGE FLOOR SLAB
        private double TransmissionLosses_TB_Ground_kWh_a;
        //    3.1.13 TOTAL TRANSMISSION
        private double TransmissionLosses_Total_kWh_a;

        //   3.2 VENTILATION HEAT LOSSES
        //    3.2.1 AMBIENT AIR AND GROUND
        //     3.2.1.1 HEAT RECOVERY
        public double TotalEffectiveHeatRecoveryMechVent;
        //     3.2.1.2 ENERGEIC EFFECTIVE AIR CHANGE RATE
        public double EnergeticallyEffectiveAirExchange_1_h;
        public double VentilationHeatLosses_kWh_a;
        //   3.3 TOTAL HEAT LOSSES
        private double TotalHeatLosses_kWh_a;

        // 4. FREE HEAT GAINS
        //  4.1 SOLAR HEAT GAINS
        public double AvailableSolarHeatGains_Total_kWh_a;
        //  4.2 RATIO OF FREE HEAT TO BUILDING HEAT LOSSES
        private double FreeHeat_kWh_a;
        private double RatioOfFreeHeatToLosses;
        //  4.3 UTILIZATION FACTOR FOR HEAT GAINS
        private double UtilisationFactorHeatGains;
        //  4.4 TOTAL HEAT GAINS
        private double HeatGains_Total_kWh_a;

        // 5. ANNUAL HEATING DEMAND
        public double AnnualHeatingDemand_HD_kWh_a;
        private double SpecificAnnualHeatingDemand_HD_kWh_m2a;
        private string RequirementMet_HeatingDemand;

        #endregion

        #region Primary Energy
        // CHECK
        // PRIMARY ENERGY AND CARBON DIOXIDE EQUIVALENT EMISSIONS
        // 1. HEAT LOSSES BUILDING ENVELOPE
        //   1.1 TEMPERATURE CORRECTION FACTOR GROUND
        private double TemperatureUserDefinedReductionFactor_Ground_Climate;
        //   1.2 HEAT LOSSES BUILDING ENVELOPE
        public double HeatLoss_Building_Envelope_kWh_a;
        //   1.3 HEAT LOSSES WINDOWS AND DOORS
        public double HeatLoss_Windows_and_Doors_kWh_a;

        // 2. ELECTRICITY DEMAND
        //  2.3 TOTAL ELECTRICITY DEMAND
        public double ElectricityDemand_Total_kWh_a;
        private double Specific_ElectricityDemand_Total_kWh_m2a;
        private double NonElectricDemand_Total_kWh_a;
        private double Specific_NonElectricityDemand_Total_kWh_m2a;
        public double IHG_Electricity_Total_W;
        public double IHG_NoNElectricity_Total_W;


        // 10. PRIMARY ENERGY DEMAND
        private double PrimaryEnergyDemand_Electricity_Total_kWh_a;
        private double Specific_PrimaryEnergyDemand_Electricity_Total_kWh_a;
        private double PrimaryEnergyDemand_Lighting_Total_kWh_a;
        private double PrimaryEnergyDemand_Equipment_Total_kWh_a;
        private double PrimaryEnergyDemand_Kitchen_Other_Total_kWh_a;
        private double CO2_Equivalent_Cooking_kg_kWh;
        private double CO2_Equivalent_ClothesDrying_kg_kWh;
        private string PrimaryEnergy_Empfehlung_Strom_erfüllt;

        // 9. TOTAL NON-ELECTRIC FINAL ENERGY DEMAND
        private double Additional_Reduced_Demand_Humidification;
        private double SolarFraction_Humidification;
        private double Humidification_IncludedInElectricBilanz;
        private double DHW_NonElectric_LaundryAndDish;
        private double NonRenewableNonElectricDHW_LaundryAndDish;
        private double MarginalPerformanceRatio_DHW;
        private double MarginalPerformanceRatio_Heating;
        private double QHeizung;
        private double Pmax;
        private double THeiz;
        private double Availability_ClothesDrying_1;
        private double Availability_Humidification;

        #endregion

        #region Solar DHW

        /// <summary>
        /// Check_CollectorType_VTC_FPC is a public int and Output_kWh_m2a a public double; both
        /// start at 0.
        /// </summary>
        public int Check_CollectorType_VTC_FPC = 0;

        public double Output_kWh_m2a = 0;
        /// <summary>
        /// SpecificCollectorArea_m2_Pers is private and zeroed.
        /// </summary>
        private double SpecificCollectorArea_m2_Pers = 0;

        //  1.5 Estimated Solar Fraction of DHWProduction
        public double EstimatedSolarFractionOfDHWProduction;
        //  2.9 SOLAR CONTRIBUTION TO THE PROVISION OF USEFUL HEAT
        public double SolarContributionToUsefullHeat_kWh_a;
        private double SpecificSolarContributionToUsefullHeat_kWh_m2a;
        public double SolarStorageHeatLosses_StandbyPartOnly_W;

        // new with new method for solar dhw.
        public double SolarStorageHeatLosses_Total_W;
        private double AnnualSolarFractionOfDHWProduction_WithoutLaundryDish = 0;
        /// <summary>
        /// SolarContributionToUsefullHeat_WithoutLaundryDish_kWh_a starts at -1, the only numeric
        /// field here with a non-zero initializer. Until something assigns it, a reader gets -1,
        /// not 0.
        /// </summary>
        public double SolarContributionToUsefullHeat_WithoutLaundryDish_kWh_a = -1;
        private double BoundarySolarContribution_WithoutLaundryDish_kWh_a;
        private double SolarcollectorsAreaSum_m2 = 0;

        #endregion

        #region InternalHeatLoads

        // CHECK
        //  1.1 AVERAGE HEAT EMITTED BY PERSONS
        private double Evaporation_RelativePresence;
        private double Evaporation_NumberOfOccupants;
        private double Evaporation_AverageHeatEmittedByPersons_W;
        private double IHG_Persons_Total_W;
        //  1.2 INTERNAL HEAT LOADS BY LIGHTING
        private double LightingZone_Total_UsefullEnergy_kWh_a;
        private double IHG_Lighting_Total_W;
        //  1.3 INTERNAL HEAT LOADS BY OFFICE EQUIPMENT
        private double OfficeEquipment_Total_UsefullEnergy_kWh_a;
        private double IHG_OfficeEquipment_Total_W;
        //  1.4 INTERNAL HEAT LOADS BY NON DOMESTIC EQUIPMENT
        private double IHG_NonDomCooking_Total_W;
        private double IHG_NonDomDishwashing_Total_W;
        private double IHG_NonDomCooling_Total_W;
        private double IHG_NonDomOther_Total_W;
        //  1.5 INTERNAL HEAT LOADS BY COLDWATER DAY AND NIGHT
        public int Coldwater_Check_DefaultSchool = 0;
        private double Diff_ColdWaterTemp_RoomTemp_K;
        private double OccupiedDaysPerYear_Coldwater_d_a;
        private double Count_Toilet_SchoolUtilization;
        private double Count_Toilets_Calculation;

        //   1.5.1 VOLUME WATER IN PIPE SECTIONS
        private double LengthToiletColdwaterPipe_m;
        private double WaterVolumeColdwater_Pipe_ToiletTank_m3;

        //   1.5.2 NIGHT HEAT LOSS TO OUTIDE TEMPERATURES
        private double HeatLossColdWaterNight_W;

        //   1.5.3 HEAT LOSS DURING OCCUPANT SADDSTEPPING (NAP) TIME
        private double UtilizationHours_Per_UtilizationDay_Coldwater;
        private double Count_ToiletTanks;
        private double HeatLossToiletTank_W_Kcount;
        private double HeatLossColdWaterDay_W;

        #endregion
    }
}
