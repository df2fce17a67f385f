using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace passive
{
    public partial class c_passive
    {
        private int ErrorHandlingActive = 1;        // Already planned, currently not used
        private int dll_guid = 3201;

        /// <summary>
        /// These debug values start at 100000, a number far outside normal results, so an untouched
        /// value stands out.
        /// </summary>
        public double DebugbValue1 = 100000;       // Internal value
        public double DebugbValue2 = 100000;       // Internal value
        public double DebugbValue3 = 100000;       // Internal value
        public double DebugbValue4 = 100000;       // Internal value

        /// <summary>
        /// Both lists are created with the object and are never null after construction. Callers
        /// add codes; they do not replace the list.
        /// </summary>
        public List<int> errorCodes = new List<int>();			// Store error codes, either give information about problems during the calculation or about the result
        public List<c_warningCodes> warningCodes = new List<c_warningCodes>();			// Store warning codes

        public List<c_MJload> MJload = new List<c_MJload>();

        // 
        // Define static ground climate parameters
        //
        public double IndoorTemperature_Cooling_degreeC = 23.88888888888889;        // Solar Processing - Internal Cooling Load	- Default 23.88888888888889, indoor Temperature cooling
        private double Var_Re_m2K_W = 0.04;       // Solar Processing - Internal Cooling Load	- Default 0.04 , Wärmedurchlasswiderstand
        private double Var_hrad_W_m2K = 5.0;      // Solar Processing - Internal Cooling Load	- Default 5.0
        private double Var_hkon_W_m2K = 15.0;     // Solar Processing - Internal Cooling Load	- Default 15.0

        /// <summary>
        /// These are the allowed zone codes. AreaGroupExtention1_TempZone_m2 and
        /// AreaGroupExtention2_TempZone_m2 should hold one of these strings.
        /// </summary>
        public string[] AreaGroupExtention1_TempZone_m2_Array = new string[3] { "A", "B", "P" };
        public string[] AreaGroupExtention2_TempZone_m2_Array = new string[3] { "A", "B", "P" };

        /// <summary>
        /// The value must be one of AreaGroupExtention1_TempZone_m2_Array. The string is matched
        /// exactly, including case.
        /// </summary>
        public string AreaGroupExtention1_TempZone_m2 = "B";
        public string AreaGroupExtention2_TempZone_m2 = "A";


        // Inner-Dimension Applied Thermal Bridge Method
        public double InternalDimensionAppliedTBLossCoefficient_W_mK = 27d / 1000;     // Internal Dimension Thermal Bridge - Coefficient
        /// <summary>
        /// The size comes from CountClimateConditions, which must be static or const because an
        /// instance field initializer cannot read instance members. The same holds for
        /// CountCoolingConditions, CoolingLoadConditions and CountCoolingConditionsWithOnePeak
        /// below. Changing one of them resizes every array built from it.
        /// </summary>
        double[] SumRadiatonSurfaces = new double[CountClimateConditions];        // Temporary fn variable

        public double DifferenceInTemperature_TB_K = 30;        // DeltaT for the inner-dimension applied Thermal Bridge Loss Coefficent calculation, Default ist 30K
        public double DifferenceInTemperature_1_K = 30;         // DeltaT for the inner-dimension applied Thermal Bridge Loss Coefficent calculation, Default ist 30K
        public double ExternalDimenstionDifference_1_m = 0.4;     // Internal Dimension Thermal Bridge Input Variables - Default 0.400
        public double AverageU_Value_Part1_W_m2K = 0.138;         // Internal Dimension Thermal Bridge Input Variables - Default 0.138	-Teil Eins

        public double DifferenceInTemperature_2_K = 30;         // DeltaT for the inner-dimension applied Thermal Bridge Loss Coefficent calculation, Default ist 30K
        public double ExternalDimenstionDifference_2_m = 0.3;     // Internal Dimension Thermal Bridge Input Variables - Default 0.300
        public double AverageU_Value_Part2_W_m2K = 0.11;          // Internal Dimension Thermal Bridge Input Variables - Default 0.110	-Teil Zwei

        public double TemperatureUserDefinedReductionFactor_Ambient = 1.0;
        public double TemperatureUserDefinedReductionFactor_GroupExtention3 = 0.75;

        public List<c_area> area = new List<c_area>();		// List of areas, of type class c_area (Content of the areas)

        public List<c_ThermalBridge> thermalBridge = new List<c_ThermalBridge>();			// List of Thermal Bridges, of type class c_ThermalBridge (Content of the thermal bridges)

        /// <summary>
        /// Many inputs here start as NaN to mean "not given". Any comparison with NaN is false, so
        /// test these values with double.IsNaN rather than == or &lt;.
        /// </summary>
        public double DefrostingHXfrom_degreeC = Double.NaN;

        public int ElectricityPrimaryEnergyChoice = 7;
        public List<c_ElectricAuxiliary> electricAuxiliary = new List<c_ElectricAuxiliary>();        // List of electric Auxiliary, of type class c_ElectricAuxiliary (Content of electric auxiliary)

        public double Latitude_degree = 51.3;             // Latitude of the measured object
        public double LongitudeEast_degree = 9.4;         // Longitude of the measured object
        public double AltitudeMeasuredDate_m = 112;       // Altitude of the measured data
        public double DailyTemperatureSwingSummer_K = 11.7;

        /// <summary>
        /// NaN marks an unset altitude. AltitudeMeasuredDate_m carries the default climate's
        /// altitude instead.
        /// </summary>
        public double AltitudeWeatherStation_m = Double.NaN;        // Altitude of the weather station
        public double AltitudeBuildingSite_m = Double.NaN;          // Altitude of the building site

        // Solar processing - Phase Shift
        private double PhaseShift_AverageSurfaceTemperature = Double.NaN;
        private double PhaseShiftMonthsKonstant = Double.NaN;
        public double ShiftOfAverageTemperature_K = Double.NaN;

        /// <summary>
        /// German month abbreviations used as column labels. There are twelve, indexed 0 = January
        /// like the monthly arrays.
        /// </summary>
        private string[] ColumnsMonths = new string[12] { "Jan", "Feb", "Mrz", "Apr", "Mai", "Jun", "Jul", "Aug", "Sep", "Okt", "Nov", "Dez" };

        //Klimadaten
        public double[] AmbientTemperature_Input_degreeC = new double[12] { -1.3, 0.6, 4.1, 9.5, 12.9, 15.7, 18.0, 18.3, 14.4, 9.1, 4.7, 1.3 };      // Default monthly temperatures
        public double[] AmbientTemperature_degreeC = new double[12];                                                                                // Monthly Temperatures for selected weather station

        // Default monthly radiation - Direction from the cardinal directions (North, East, South, West)
        public double[] RadiationNorth = new double[12] { 10.416, 15.456, 25.296, 46.080, 60.264, 71.280, 74.400, 52.080, 34.560, 24.552, 12.960, 7.440 };
        /// <summary>
        /// East and West defaults are identical. Editing one leaves the other unchanged, since they
        /// are separate arrays.
        /// </summary>
        public double[] RadiationEast = new double[12] { 18.600, 24.864, 39.432, 90.000, 97.464, 108.000, 116.064, 85.560, 64.800, 37.944, 20.160, 11.160 };
        public double[] RadiationSouth = new double[12] { 41.664, 40.992, 59.520, 98.640, 88.536, 93.600, 100.440, 83.328, 82.800, 60.264, 38.880, 24.552 };
        public double[] RadiationWest = new double[12] { 18.600, 24.864, 39.432, 90.000, 97.464, 108.000, 116.064, 85.560, 64.800, 37.944, 20.160, 11.160 };
        public double[] RadiationGlobal = new double[12] { 24.552, 34.944, 61.008, 136.800, 156.984, 184.320, 189.720, 133.176, 97.200, 55.800, 28.080, 16.368 };
        public double[] DewPoint = new double[12];

        // Solar processing - Computation of Heat Losses
        private double[] AmoundOfMaximalLosses = new double[12];
        private double[] HT_Factor = new double[12];    // Loss Factor
        private double[] RadiationFactor = new double[12];      // Radiation Factor
        /// <summary>
        /// Days per month for a non-leap year, indexed 0 = January. Their sum is 365.
        /// </summary>
        private double[] DaysInMonths = new double[12] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
        /// <summary>
        /// Representative day-of-year per month, roughly mid-month and counted cumulatively. For
        /// example, February gives 31 + 15 = 46. It is indexed like DaysInMonths and assumes a
        /// non-leap year.
        /// </summary>
        private double[] JulianDayNr = new double[12] { 15, 46, 74, 105, 135, 166, 196, 227, 258, 288, 319, 349 };


        // Heating Load Weather Condition 1 and 2
        public double[] HeatingLoad_AmbientTemperature_Input_degreeC = new double[2] { -10.56257617, -1.249122522 };		// Design temperatures for the heating load
        public double[] HeatingLoad_RadiationNorth_Input_W_m2 = new double[2] { 10, 5 };		// Radiation direction from the cardinals (North)
        public double[] HeatingLoad_RadiationEast_Input_W_m2 = new double[2] { 30, 5 };		// Radiation direction from the cardinals (East)
        public double[] HeatingLoad_RadiationSouth_Input_W_m2 = new double[2] { 90, 10 };		// Radiation direction from the cardinals (South)
        public double[] HeatingLoad_RadiationWest_Input_W_m2 = new double[2] { 35, 5 };		// Radiation direction from the cardinals (West)
        public double[] HeatingLoad_RadiationGlobal_Input_W_m2 = new double[2] { 40, 10 };		// Radiation direction from the cardinals (Global)

        /// <summary>
        /// Working copies filled from the _Input arrays. The inputs stay unchanged, so a
        /// recalculation can start again from them.
        /// </summary>
        public double[] HeatingLoad_AmbientTemperature_degreeC = new double[2];		// Based on the input data, selection of the right climate
        public double[] HeatingLoad_RadiationNorth_W_m2 = new double[2];		// Heating load radiation, North
        public double[] HeatingLoad_RadiationEast_W_m2 = new double[2];		// Heating load radiation, East
        public double[] HeatingLoad_RadiationSouth_W_m2 = new double[2];		// Heating load radiation, South
        public double[] HeatingLoad_RadiationWest_W_m2 = new double[2];		// Heating load radiation, West
        public double[] HeatingLoad_RadiationGloba_W_m2 = new double[2];		// Heating load radiation, Global

        public double[] HeatingLoad_DrewPoint = new double[2];		// Dew point for the heating load conditions
        public double[] HeatingLoad_AmbientTemperatureCalculated_degreeC = new double[2];

        //Heizlast und Klimadaten für die Kühlung
        public double CoolingLoad_AmbientTemperature_Input_degreeC = 24;
        public double CoolingLoad_RadiationNorth_Input_W_m2 = 100;
        public double CoolingLoad_RadiationEast_Input_W_m2 = 180;
        public double CoolingLoad_RadiationSouth_Input_W_m2 = 200;
        public double CoolingLoad_RadiationWest_Input_W_m2 = 180;
        public double CoolingLoad_RadiationGlobal_Input_W_m2 = 330;
        public double CoolingLoad_DrewPoint = Double.NaN;

        // ---
        public double[] CoolingLoad2_AmbientTemperature_Input_degreeC = new double[2] {	20.072      , 27 };                              //  Input cooling values for Climate Weather Condition 1 and 2
        public double[] CoolingLoad2_RadiationNorth_Input_W_m2 = new double[2] {		103.5601    , 133 };
        public double[] CoolingLoad2_RadiationEast_Input_W_m2 = new double[2] {			184.9775    , 199 };
        public double[] CoolingLoad2_RadiationSouth_Input_W_m2 = new double[2] {		207.8306    , 222 };
        public double[] CoolingLoad2_RadiationWest_Input_W_m2 = new double[2] {			207.2719    , 244 };
        public double[] CoolingLoad2_RadiationGlobal_Input_W_m2 = new double[2] {	     346.8333   , 388 };
        /// <summary>
        /// The dew points default to NaN. Anything reading them must accept an unset value.
        /// </summary>
        public double[] CoolingLoad2_DrewPoint = new double[2] { Double.NaN, Double.NaN };

        // ---
        public double[] CoolingLoad_AmbientTemperature_degreeC = new double[2];
        public double[] CoolingLoad_RadiationNorth_W_m2 = new double[2];            //	Cooling load radiation: condition 1 and 2 climates
        public double[] CoolingLoad_RadiationEast_W_m2 = new double[2];             //	Cooling load radiation: condition 1 and 2 climates
        public double[] CoolingLoad_RadiationSouth_W_m2 = new double[2];		    //	Cooling load radiation: condition 1 and 2 climates
        public double[] CoolingLoad_RadiationWest_W_m2 = new double[2];				//	Cooling load radiation: condition 1 and 2 climates
        public double[] CoolingLoad_RadiationGlobal_W_m2 = new double[2];           //	Cooling load radiation: condition 1 and 2 climates

        // ---
        public double[] GroundTemperature_degreeC = new double[12];     // Ground temperature selected by the location of the project
        public double[] GroundTemperature_Input_degreeC = new double[12];
        private double[] GroundTemperatureCalculated = new double[12];		//	Calculate ground temperature depending on the location for project
        private double[] GroundTemperature_SubTotal = new double[12];
        private double TemperatureReductionFactor_GroundCalculated = Double.NaN;


        /// <summary>
        /// Monthly sky radiation temperatures, indexed 0 = January. They lie well below the air
        /// temperatures, which drives the radiative loss to the sky.
        /// </summary>
        public double[] SkyTemperature = new double[12] { -10.3, -8.4, -4.9, 0.5, 3.9, 6.7, 9.0, 9.3, 5.4, 0.1, -4.3, -7.7 };       //	Radiation temperature	

        //  Outputs only
        private double[] HeatingLoad_SkyTemperature = new double[2];
        private double[] CoolingLoad_SkyTemperature = new double[2];

        private bool default_climate = true;

        public int Choice_AdditionalMechanicalControlSummer = 2;
        public double DesignSupplyVentilationACHSummer_1_h = 1.6;
        public double NaturalWindowACHSummer_1_h = Double.NaN;		//	Natural window ventilation in summer, 1/h
        public double DesignNightWindowVentilationACHSummer_1_h = Double.NaN;		//	Design Night ventilation through windows, 1/h
        public double DesignAdditionalMechanicalACHSummer_1_h = 1.3;		//	Design additional mechanical ventilation ACH summer, default value is 1.3
        public double SpecificPowerConsumptionAdditionalMechanicalSummer_Wh_m3 = 1.11;		//	Specific power consumption of the additional mechanical ventilation in summer, default value is 1.11
        //		 Internal values
        private double[] DewPointTemperatureCooling_degreeC = new double[CountCoolingConditions];
        private double[] ConductanceVentilation_AmbientAir_Cooling_W_K = new double[CountCoolingConditions];
        private double[] ConductanceVentilation_Ground_Cooling_W_K = new double[CountCoolingConditions];		// Conductance of Ventilation Ground cooling Watt per Kelvin
        private double[] ConductanceVentilation_Summer_Cooling_W_K = new double[CountCoolingConditions];        // Conductance of Ventilation Summer Cooling Watt per Kelvin
        private double[] ConductanceVentilation_Windows_Cooling_W_K = new double[CountCoolingConditions];		// Conductance of Window ventilation Watt per Kelvin

        private bool[] HeatAndMoistureRecoveryAktive = new bool[CountCoolingConditions];

        private double[] TemperatureSupplyAirWithoutHeatRecovery = new double[CountCoolingConditions];			// Temperature from supply air without heat recovery
        private double[] TemperatureSupplyAirWithHeatRecovery = new double[CountCoolingConditions];				// Temperature from supply air with heat recovery
        private double[] AbsHumiditySupplyAirWithoutHeatRecovery = new double[CountCoolingConditions];			// Absolute humidity from supply air without heat recovery
        private double[] AbsHumiditySupplyAirWithHeatRecovery = new double[CountCoolingConditions];					// Absolute humidity from supply air with heat recovery

        /// <summary>
        /// Sized by CoolingLoadConditions, not CountCoolingConditions. Don't index it with a loop
        /// bound meant for the other constant.
        /// </summary>
        private double[] DeltaTemperatureCoolingLoadPeaks_degreeC = new double[CoolingLoadConditions];

        /// <summary>
        /// This holds 17 entries: the twelve calendar months (non-leap February) followed by five
        /// extra periods of 1, 4, 12, 14 and 1 days. The extra entries presumably match the
        /// non-month columns of the cooling arrays, so the two tables must stay the same length and
        /// order.
        /// </summary>
        private double[] DaysInMonth_Cooling = new double[17] {31,28,31,30,31,30,31,31,30,31,30,31, 1, 4, 12, 14,  1};
        /// <summary>
        /// Every entry is the days of DaysInMonth_Cooling times 24, for example 31 d × 24 = 744 h
        /// and 4 d × 24 = 96 h, so keep both tables in step when editing.
        /// </summary>
        private double[] HoursInMonth_Cooling = new double[17] { 744, 672, 744, 720, 744, 720, 744, 744, 720, 744, 720, 744, 24, 96, 288, 336, 24 };

        // Solar processing - Humidity balance summer 
        private double[] AbsHumidityAmbientAir_Cooling_kg_kg = new double[CountCoolingConditions];		// Absolute humidity of the ambient air, kg per kg 
        private double[] MassflowrateWindowVentilation_Cooling_kg_h = new double[CountCoolingConditions];		// Window ventilation hourly mass flow rate
        private double[] MassflowrateConstantVentilation_Cooling_kg_h = new double[CountCoolingConditions];      // Constant ventilation hourly mass flow rate

        private double[] RadiationNorth_Cooling = new double[CountCoolingConditions];		// Radiation summer North Cooling
        private double[] RadiationEast_Cooling = new double[CountCoolingConditions];		// Radiation summer East Cooling
        private double[] RadiationSouth_Cooling = new double[CountCoolingConditions];		// Radiation summer South Cooling
        private double[] RadiationWest_Cooling = new double[CountCoolingConditions];		// Radiation summer West Cooling
        private double[] RadiationHorizontal_Cooling = new double[CountCoolingConditions];		// Radiation summer Horizontal Cooling
        public double[] TimeConstantMonthlyCooling = new double[CountCoolingConditions];		// Summer time constant for the monthly method
        public double Solarzuschlagsfaktor_max = 2.0;

        private double[] Cooling_TemporaryVector = new double[CountCoolingConditions];

        private double[] VentilationHumdiditySourceAtSollHumidity_kg_h = new double[CountCoolingConditions];		// Amount of dehumidification required by humidity sources to mantain the target relative humidity

        private double[] DehumidificationPowerStatic_W = new double[CountCoolingConditions];        		// Statische Entfeuchtungsleistung, für die monatliche Methode
        private double[] DehumidificationEnergyDemand_kWh = new double[CountCoolingConditions];
        private double[] TemperatureEnd_SummerVentilation = new double[CountCoolingConditions];

        private double[] WaterVaporPressue_OutdoorAir_Pa = new double[CountCoolingConditions];		//  Wasserdampfsättigungsdruck der Außenluft
        private double[] Delta_Temperature_Cooling = new double[3];

        /// <summary>
        /// Thirteen entries, one more than the months. The extra slot must be preserved when
        /// copying these arrays.
        /// </summary>
        public double[] MonthlyAverageGroundTemperaturesWinter_degreeC = new double[13];
        public double[] MonthlyAverageGroundTemperaturesSummer_degreeC = new double[13];

        // Solar processing - Internal heat gains occupants _ Primary Energy
        private double[] AmbientTemperature_Cooling = new double[CountCoolingConditions];		// Ambient Temperature Cooling
        private double[] RadiationHeatGainOpaque_Cooling_kWh = new double[CountCoolingConditions];		// Opaque Radiation heat gain for Cooling
        private double[] HeatingDegreeHoursExterior_Cooling_kKh = new double[CountCoolingConditions];		// Exterior heating degree hours for cooling
        private double[] HeatingDegreeHoursSky_Cooling_kKh = new double[CountCoolingConditions];		// sky heating degree hours for cooling
        private double[] HeatingDegreeHoursGround_Cooling_kKh = new double[CountCoolingConditions];		// Ground heating degree hours for cooling
        private double[] HeatingDegreeHoursSHX_Cooling_kKh = new double[CountCoolingConditions];		// SHX heating degree hours for cooling
        private double[] LossesExterior_Cooling_kWh = new double[CountCoolingConditions];		// Exterior losses for cooling
        private double[] LossesGround_Cooling_kWh = new double[CountCoolingConditions];		// Ground losses for cooling
        private double[] LossesSummerVentilation_Cooling_kWh = new double[CountCoolingConditions];		// Summer ventilation losses for cooling

        private double[] SolarLoad_North_Cooling_kWh = new double[CountCoolingConditions];		// Solar radiation load for cooling
        private double[] SolarLoad_East_Cooling_kWh = new double[CountCoolingConditions];		// Solar radiation load for cooling
        private double[] SolarLoad_South_Cooling_kWh = new double[CountCoolingConditions];		// Solar radiation load for cooling
        private double[] SolarLoad_West_Cooling_kWh = new double[CountCoolingConditions];		// Solar radiation load for cooling
        private double[] SolarLoad_Horizontal_Cooling_kWh = new double[CountCoolingConditions];		// Solar radiation load for cooling
        private double[] SolarLoad_OpaqueAreas_Cooling_kWh = new double[CountCoolingConditions];


        private double[] InternalHeatGains_Monthly_Cooling_kWh = new double[CountCoolingConditions];		// Internal heat gains cooling

        private double[] Net_NightVentilation_kWh = new double[CountCoolingConditions];		// Net night ventilation cooling
        private double[] Net_WindowVentilation_kWh = new double[CountCoolingConditions];		// Net window ventilation cooling

        private double[] UtilisationFactorLosses_CoolingIntern = new double[CountCoolingConditions];		// Utilisation factor cooling Losses
        private double[] UsefullCoolingEnergyDemand_Intern_kWh = new double[CountCoolingConditions];

        private double[] AirChangeRateConstantNight_Cooling = new double[CountCoolingConditions];
        private double[] AirChangeRateWindow_Cooling = new double[CountCoolingConditions];

        // Building thermal balance
        private double[] TotalLoss_Monthly_Cooling = new double[CountCoolingConditions];		// Solar processing total loss by month for cooling 
        private double[] TotalGain_Monthly_Cooling = new double[CountCoolingConditions];		// Solar processing total gain by month for cooling


        // Solar processing - Internal cooling load
        private double[] LossesExterior_Intern_Cooling_kWh = new double[CountCoolingConditions];		// Exterior losses cooling (internal calculation)
        private double[] LossesGround_Intern_Cooling_kWh = new double[CountCoolingConditions];		// Ground losses cooling (Internal calculation)
        private double[] LossesSHX_Cooling_kWh = new double[CountCoolingConditions];		// SHX cooling losses (Internal calculation)

        // Solar processing - Additional Losses 
        private double[] LossesAdditionalAmbientConvective_Cooling_kWh = new double[CountCoolingConditions];		// Additional ambient convective losses cooling 
        private double[] LossesAdditionalAmbientRadiative_Cooling_kWh = new double[CountCoolingConditions];		// Additional ambient radiative losses cooling

        public bool AirConditioningViaSupplyAirIsPossible = true; // Ist bedarfsgerechte sommerliche Kühlung über Zuluft möglich

        // Solar processing - Internal cooling load
        private double[] DesignTemperature_AmbientAir_degreeC = new double[CoolingLoadConditions];		// Design temperature Ambient air
        private double[] DesignTemperature_Sky_degreeC = new double[CoolingLoadConditions];		// Design temperature sky
        private double[] DesignTemperature_Ground_degreeC = new double[CoolingLoadConditions];		// Design temperature ground
        private double[] DesignTemperature_Interior_degreeC = new double[CoolingLoadConditions];		// Design temperature interior

        // Temperature differences for cooling
        private double[] TempDiff_Ambient_Cooling_K = new double[CoolingLoadConditions];        // Temp differences for cooling (Ambient)
        private double[] TempDiff_Ground_Cooling_K = new double[CoolingLoadConditions];        // Temp differences for cooling (Ground)
        private double[] TempDiff_Neigbour_Cooling_K = new double[CoolingLoadConditions];        // Temp differences for cooling (Neigbour)
        private double[] TempDiff_RadiationSky_Cooling_K = new double[CoolingLoadConditions];        // Temp differences for cooling (Radiation sky)
        private double[] TempDiff_SHX_Cooling_K = new double[CoolingLoadConditions];        // Temp differences for cooling (SHX) 
        private double[] TempDiff_Summer_Cooling_K = new double[CoolingLoadConditions];        // Temp differences for cooling (Summer)

        // Internal cooling load calculation
        public double[] TransmissionHeatLosses_ExteriorWall_AmbientAir_Cooling2_W = new double[CoolingLoadConditions];      // Transmission heat losses , Wall , Ambient Air
        public double[] TransmissionHeatLosses_ExteriorWall_Ground_Cooling2_W = new double[CoolingLoadConditions];      // Transmission heat losses , Wall , Ground
        public double[] TransmissionHeatLosses_RoofCeiling_AmbientAir_Cooling2_W = new double[CoolingLoadConditions];       // Transmission heat losses , Roof-Ceiling , Ambient Air
        public double[] TransmissionHeatLosses_FloorSlab_BasementCeiling_Cooling2_W = new double[CoolingLoadConditions];      // Transmission heat losses , Floorslab/Basement Ceiling
        public double[] TransmissionHeatLosses_Additional_1_Cooling2_W = new double[CoolingLoadConditions];       // Transmission heat losses , Additional area 1
        public double[] TransmissionHeatLosses_Additional_2_Cooling2_W = new double[CoolingLoadConditions];      // Transmission heat losses , Additional area 2
        public double[] TransmissionHeatLosses_Additional_3_Cooling2_W = new double[CoolingLoadConditions];      // Transmission heat losses , Additional area 3
        public double[] TransmissionHeatLosses_Windows_Cooling2_W = new double[CoolingLoadConditions];       // Transmission heat losses , Windows
        public double[] TransmissionHeatLosses_ExteriorDoor_Cooling2_W = new double[CoolingLoadConditions];       // Transmission heat losses , Exterior door
        public double[] TransmissionHeatLosses_TB_Exterior_Cooling2_W = new double[CoolingLoadConditions];       // Transmission heat losses , Thermal bridge , Ambient air
        public double[] TransmissionHeatLosses_TB_Perimeter_Cooling2_W = new double[CoolingLoadConditions];       // Transmission heat losses , Thermal bridge , Perimeter
        public double[] TransmissionHeatLosses_TB_Ground_Cooling2_W = new double[CoolingLoadConditions];       // Transmission heat losses , Thermal bridge , Ground
        public double[] TransmissionHeatLosses_Wall_Neigbour_Cooling2_W = new double[CoolingLoadConditions];        // Transmission heat losses , Wall between neigbours

        private double[] RadiationCorrection_Cooling_W = new double[CoolingLoadConditions];     // Radiation correction for cooling (Radiation)
        private double[] RadiationCorrection_Sky_Cooling_W = new double[CoolingLoadConditions];     // Radiation correction for cooling (Radiation sky)

        public double[] TransmissionHeatLosses_Total_Cooling2_W = new double[CoolingLoadConditions];      // Total transmission heat losses

        // Ventilation
        private double[] EffectiveVentilation_AmbientAir_Cooling = new double[CoolingLoadConditions];		// Effective ventilation (ambient air)
        private double[] EffectiveVentilation_Ground_Cooling = new double[CoolingLoadConditions];		// Effective ventilation (ground)
        private double[] EffectiveVentilation_Summer_Cooling = new double[CoolingLoadConditions];		// Effective ventilation (Summer)

        private double[] VentilationHeatLoad_AmbientAir_Cooling = new double[CoolingLoadConditions];		// Ventilation heat load (ambient air)
        private double[] VentilationHeatLoad_Ground_Cooling = new double[CoolingLoadConditions];		// Ventilation heat load (ground)
        private double[] VentilationHeatLoad_Summer_Cooling = new double[CoolingLoadConditions];		// Ventilation heat load (summer)



        public double[] VentilationHeatLoad_Total_Cooling2_W = new double[CoolingLoadConditions];		// Total ventilation heat load

        public double[] SolarHeatGain_North_Cooling2_W = new double[CoolingLoadConditions];       // solar heat gain orientation North
        public double[] SolarHeatGain_East_Cooling2_W = new double[CoolingLoadConditions];       // solar heat gain orientation East
        public double[] SolarHeatGain_South_Cooling2_W = new double[CoolingLoadConditions];       // solar heat gain orientation South
        public double[] SolarHeatGain_West_Cooling2_W = new double[CoolingLoadConditions];       // solar heat gain orientation West
        public double[] SolarHeatGain_Horizontal_Cooling2_W = new double[CoolingLoadConditions];       // solar heat gain orientation Horizontal
        public double[] SolarHeatGain_opaque_Cooling2_W = new double[CoolingLoadConditions];		// Solar heat gain through opaque units
        public double[] HeatGain_SolarHeatLoad2_W = new double[CoolingLoadConditions];      // Solar heat load
        public double[] CoolingLoad_Total2_W = new double[CoolingLoadConditions];		//	Total cooling load

        public double[] SpecificMaximumCoolingLoad2_W_m2 = new double[CoolingLoadConditions];       // Spezifische max. Kühllast
        public double[] LatendCoolingLoad2_W = new double[CoolingLoadConditions];       // Latent Cooling load
        public double[] Specific_LatentCoolingLoad2_W_m2 = new double[CoolingLoadConditions];       // Spezifische latente Kühllast
        public double MinSupplyAirTemperature_degreeC = 3;		// Minimale Zulufttemperatur
        private double[] SupplyAirTemperatureWithoutCooling_degreeC = new double[CoolingLoadConditions];		// Ungekühlte Zulufttemperatur
        private double[] CoolingLoad_SupplyAir_transportable_W = new double[CoolingLoadConditions];		// übertragbare Kühllast durch die Zuluft
        private double[] SpecificCoolingLoad_SupplyAir_transportable_W_m2 = new double[CoolingLoadConditions];		// Spezifische übertragbare Kühllast durch die Zuluft

        // DHW distribution pipes
        private int count_Parts_DHW = 3;
        /// <summary>
        /// Only the first part is set by default; the others hold NaN. NaN propagates through
        /// arithmetic, so a sum over all three parts is NaN unless unused parts are skipped or set.
        /// </summary>
        public double[] LenghtOfDistributionPipes_m = new double[3] { 13.5, Double.NaN, Double.NaN };
        public double[] HeatLossCoefficientPerMeterDisPipe_W_mK = new double[3] { 0.14, Double.NaN, Double.NaN };
        public double[] TemperatureOfTheRoomPipesDisPass_degreeC = new double[3] { 0, Double.NaN, Double.NaN };
        public double[] DesignFlowTemperatureDisPipes_degreeC = new double[3] { 55, Double.NaN, Double.NaN };
        public double[] DesignSystemHeatingLoadDisPipes_kW = new double[3] { 2, Double.NaN, Double.NaN };
        /// <summary>
        /// This flags which of the three parts is active. By default only part one is, matching the
        /// NaN entries in the arrays above.
        /// </summary>
        public double[] Check_FlowTemperatureControl = new double[3] { 1, 0, 0 };
        private double[] DesignReturnTemperatureDisPipes_degreeC = new double[3];
        private double[] AverageSystemLoad = new double[3];
        private double[] AverageDisPipeTemperature_degreeC = new double[3];
        private double[] AnnualHeatEmissionPerMeterOfPlumbing_kWh_ma = new double[3];
        private double[] PossibleUtilizationFactorOfReleasedHeatDisPipes = new double[3];
        public double[] AnnualLossesDisPipes_kWh_a = new double[3];
        public double DHWconsumptionPerPersonAndDay_l_personday = Double.NaN;
        public double AverageColdWaterTemperatureOfTheSupply_degreeC = Double.NaN;

        // DHW circulation pipes
        public double[] LenghtOfCirculationPipes_m = new double[3] { 13.5, 2, 0 };
        public double[] HeatLossCoefficientPerMeterCircPipe_W_m_K = new double[3] { 0.14, 0.14, 0 };
        public double[] TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC = new double[3] { 0, 11, 0 };
        public double[] DesignFlowTemperatureCircPipes_degreeC = new double[3] { 60, 60, 0 };
        public double[] DailyRunningHoursOfTheCirculation_h_d = new double[3] { 18, 18, 0 };
        private double[] DesignReturnTemperatureCircPipes_degreeC = new double[3];
        private double[] mittlere_Leitungstemperatur_Zirkleitungen = new double[3];
        private double[] AnnualRunningHoursOfTheCirculation_h_a = new double[3];
        private double[] AnnualHeatReleasedPerMeterOfCircPipe_kWh_m_a = new double[3];
        private double[] PossibleUtilizationFactorOfReleasedHeatCircPipes = new double[3];

        // DHW individual pipes
        public double[] TotalLengthOfIndividualPipes = new double[3] { 9, 0, 0 };
        public double[] ExteriorIndividualPipeDiameter_m = new double[3] { 0.012, 0, 0 };
        private double[] InteriorIndPipeDiameter_m = new double[3];
        public double[] WaterContentIndPipes_m3 = new double[3];
        private double[] WithalHeatedIndPipeVolume_m3 = new double[3];
        private double[] HeatLossPerTabOpening_kWh_tabopening = new double[3];
        private double[] OccupancyCoefficientTabOpeningsPerYear = new double[3];
        private double[] AnnualHeatLossTabOpening_kWh_a = new double[3];
        private double[] PossibleUtilizationFactorOfReleasedHeatIndPipes = new double[3];

        // DHW storage
        public double SpecificHeatLossesStorageTotal_W_K = 3;
        public double StorageRoomTemperature_degreeC = 20;
        public double[] AverageHeatReleaseFromStorage_W = new double[3] { 0, 131.6, 0 };
        private double[] PossibleUtilizationFactorOfReleasedHeatStorage = new double[3];

        public List<c_hydronicHeating> hydronicHeating = new List<c_hydronicHeating>();
        public List<c_dhwDistribution> dhwDistribution = new List<c_dhwDistribution>();
        public double TapOpeningsPerPersonAndUtilisationDay = 3;
        public double TapOpeningsUtilisationDaysPerYear = 365;
        public List<c_HotWaterPipingDesign> hotWaterPipingDesign = new List<c_HotWaterPipingDesign>();
        public List<c_HotWaterApplicance> HotWaterApplicance = new List<c_HotWaterApplicance>();
        public List<c_IndividualPipe> IndividualPipe = new List<c_IndividualPipe>();

        // Electricity demand
        public List<c_ElectricDemand> electricityDemand = new List<c_ElectricDemand>();
        /// <summary>
        /// 8.76 kh is the full year: 8760 h / 1000. Energies built from W × kh come out directly in
        /// kWh.
        /// </summary>
        private double UsedDuringTimePeriod_kh_a = 8.76;
        private double PrimaryEnergyRecommendedMaximumValue = 50;
        private double Additional_Reduced_Demand_Dishwashing = 1.3;
        private double Additional_Reduced_Demand_ClothesWashing = 1.05;
        public double Availability_Dishwashing = 0.3;
        public double Availability_ClothesWashing = 0.3;
        private double Availability_ClothesDrying_2 = 0.8;
        private double Availability_Refrigerating = 1;
        private double Availability_Freezing = 1;
        private double Availability_CombinedUnit = 1;
        private double Availability_Cooking = 0.5;
        private double Availability_Lighting = 1;
        private double Availability_Electronics = 1;
        private double Availability_SmallAppliances = 1;
        public double Availability_Other = 1;
        public double MarginalPerformanceRatioDHW_Input = Double.NaN;

        // Non-residential electricity
        public List<c_Lighting_Zone> lightingZone = new List<c_Lighting_Zone>();
        public List<c_OfficeEquipment> officeEquipment = new List<c_OfficeEquipment>();
        public List<c_NonDomAuxElectricity> nonDomAuxElectricity = new List<c_NonDomAuxElectricity>();

        // Version information
        public string CodeVersion = "3.5.0.311";
        public string AssemblyVersion = "";
        public string FileVersion = "";

        //*** Monatliche Methode für den Bezugsraum Wohngebäude: ***
        public int Choice_Version = 4;

        // *** Monthly Method for utilisation building type: Residential ***

        // Inputs

        public string CaseName = "No Case Name";		//	Analysis Name
        /// <summary>
        /// Treated floor area, the divisor for the specific per-m² results. A zero area would make
        /// those divisions infinite or NaN.
        /// </summary>
        public double TreatedFloorArea_m2 = 156;
        public double ClearRoomHeight_m = 2.5;
        /// <summary>
        /// These are labels only. The selection itself is kept in Choice_Verification as an int, so
        /// adding or reordering labels changes what a stored choice means.
        /// </summary>
        public string[] Choice_Verification_Array = new string[2] { "Monthly method", "Annual method" };
        public int Choice_Verification = 1;
        /// <summary>
        /// Same pattern as above: the label order defines what each Choice_BuildingType value
        /// denotes.
        /// </summary>
        public string[] Choice_BuildingType_Array = new string[2] { "Residential building", "Non-residential building" };
        public int Choice_BuildingType = 1;

        /// <summary>
        /// Six labels in two groups. "Other" appears twice, so find a choice by its position, not
        /// by label text.
        /// </summary>
        public string[] Choice_UtilisationPattern_Array = new string[6] { "Residential building", "Home for elderly/students", "Other", "Office/administrative building", "School", "Other" };
        public int Choice_UtilisationPattern = 1;

        public string[] Choice_TypeOfValuesUsed_Array = new string[2] { "Standard", "Passive calculationn" };
        public int Choice_TypeOfValuesUsed = 1;
        public string[] Choice_PlanedNumberOfOccupants_Array = new string[2] { "Verification", "Design" };
        public int Choice_PlanedNumberOfOccupants = 1;
        public int Choice_CertificationCriteria = 1;

        public double NumberOfOccupantsInput = 5;
        public double NumberOfHouseholds = 1;
        public double NumberOfFloors = 1;

        public double Enclosed_Volumen_Ve_m3 = 600;
        public double InteriorTemperature_degreeC = 20;                 //"Innentemperatur"; 

        public double InternalHeatGains_kWh_a = 2.1;

        /// <summary>
        /// Sixteen IDs, each equal to its index 0–15.
        /// </summary>
        public int[] HeatSourcesID = new int[16] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };

        /// <summary>
        /// Primary energy factors
        /// </summary>
        public c_EnergySource PrimaryEnergyFactor_kWh_kWh = new c_EnergySource(0);
        public c_EnergySource CO2EmissionsFactor_g_kWh = new c_EnergySource(1);        //  Emissionsfaktor

        public int Choice_LocationCountry = 2;       // Choice for the energy factors, default is 2

        // Wind protection 
        public double c_Wert_Luft = 0.33;

        public double RoomVentilationVolume_m3 = Double.NaN;

        public List<c_ground> ground = new List<c_ground>();		// List of ground

        // General project data
        public double WindShieldFactor_Input = Double.NaN;

        public double FloorSlabPerimeter_m = 25;
        public double FloorSlabArea_m2 = 108;

        public int Choice_FloorSlabType = 1;		//	Earth contact

        public double BasementDepth_m = 2.39;

        public double U_Value_WallBelowGround_W_m2K = 0.18;
        public double U_Value_FloorSlab_BasementCeiling_W_m2K = 0.18;
        public double U_Value_Basement_FloorSlab_W_m2K = 0.645;		//	Average Basement-FloorSlab U-Value
        public double AirChangeUnheatedBasement_1_h = 0.2;		//	Air Change of unheated basement
        public double BasementVolume_m3 = 120;


        public double PerimeterInsulationWidthDepth_m = 1;
        public double PerimeterInsulationThickness_m = 0.3;
        public double ConductivityPerimeterInsulation_W_mK = 0.1;
        public int Choice_PositionOfThePerimeterInsulation = 3;

        public double AverageU_Value_CrawlSpace_W_m2_K = 0.4321;
        public double HeightOfCrawlSpaceWall_m = 1;
        public double AverageU_Value_CrawlSpaceWall_W_m2_K = 0.2;
        public double AreaOfVentilationOpeningsCrawlSpace_m2 = 0.5;
        public double U_Value_CrawlSpace_W_m2_K = 0.2;

        public double PhaseShiftMonths = Double.NaN;
        public double HarmonicFraction_W_K = Double.NaN;

        public double DepthOfTheGroundwaterTable_m = Double.NaN;
        public double GroundwaterFlowRate_m_d = Double.NaN;

        // ---
        public double ExteriorPeriodicConductance_W_K = Double.NaN;
        public double ConductanceBuilding = Double.NaN;

        public double SteadyStateHeatFlow_W = Double.NaN;
        public double PeriodicHeatFlow_W = Double.NaN;
        public double HeatLossesDuringHeatingPeriod_kWh = Double.NaN;

        public double CharactDimensionOfFloorSlab_m = Double.NaN;

        // Specific heating demand
        //
        private double ReductionFactorNightWeekendSetback = 1;		// Reduction factor for nightly lowering

        private double[] MonthlyHours = new double[12];

        private double[] HeatingDegreeHoursExterior_kKh = new double[12];
        private double[] HeatingDegreeHoursSky_kKh = new double[12];
        private double[] HeatingDegreeHoursGround_kKh = new double[12];
        private double[] HeatingDegreeHoursSHX_kKh = new double[12];

        private double[] LossesGround_kWh = new double[12];      // Ground
        private double[] LossesExterior_kWh = new double[12];     // Ambient (air)

        // Monatliche Wärmebedarfsberechnung
        private double[] SolarHeatGain_North_Monthly_kWh = new double[12];
        private double[] SolarHeatGain_East_Monthly_kWh = new double[12];
        private double[] SolarHeatGain_South_Monthly_kWh = new double[12];
        private double[] SolarHeatGain_West_Monthly_kWh = new double[12];
        private double[] SolarHeatGain_Horizontal_Monthly_kWh = new double[12];
        private double[] SolarHeatGain_OpaqueArea_Monthly_kWh = new double[12];
        private double[] InteriorHeatGains_Monthly_kWh = new double[12];

        // Residential building 
        public double SpecificCapacity_Wh_m2K = 204;
        private double a_YearGeneral = 5;
        private double[] UtilisationRatio_Monthly = new double[12];
        public double[] ThermalHeatDemand_Monthly_kWh = new double[12];
        public double[] SpecificThermalHeatDemand_Monthly_kWh_m2 = new double[12];

        public double[] SpecificHotWaterDemand_Monhtly_kWh_m2 = new double[12];
        public double UtilisationFactorHeatGains_Monatsv = Double.NaN;

        public double[] HeatingMonth = new double[12];

        //  Month method temp
        private double[] Intern_Sum_Losses = new double[12];
        private double[] Intern_Sum_Gains = new double[12];
        private double[] Intern_Ration_Losse_Gain = new double[12];

        private double[] DesignTemperature_WeatherCondition_1_2_degreeC = new double[2];        // Heating design temperature
        private double[] TempDiff_Ambient_1_2_K = new double[2];

        private double[] TempDiff_Gound_1_2_K = new double[2];
        private double[] RadiationNorth_Heating_1_2_W_m2 = new double[2];     // Radiation design heating, conditions 1-2
        private double[] RadiationEast_Heating_1_2_W_m2 = new double[2];     // Radiation design heating, conditions 1-2
        private double[] RadiationSouth_Heating_1_2_W_m2 = new double[2];     // Radiation design heating, conditions 1-2
        private double[] RadiationWest_Heating_1_2_W_m2 = new double[2];     // Radiation design heating, conditions 1-2
        private double[] RadiationHorizontal_Heating_1_2_W_m2 = new double[2];     // Radiation design heating, conditions 1-2

        public double[] TransmissionHeatLosses_ExteriorWall_AmbientAir_Heating_W = new double[2];     // Transmission heating W, conditions 1-2
        public double[] TransmissionHeatLosses_ExteriorWall_Ground_Heating_W = new double[2];     // Transmission heating W, conditions 1-2
        public double[] TransmissionHeatLosses_RoofCeiling_AmbientAir_Heating_W = new double[2];     // Transmission heating W, conditions 1-2
        public double[] TransmissionHeatLosses_FloorSlab_BasementCeiling_Heating_W = new double[2];    // Transmission heating W, conditions 1-2
        public double[] TransmissionHeatLosses_Additional_1_Heating_W = new double[2];      // Transmission heating W, conditions 1-2
        public double[] TransmissionHeatLosses_Additional_2_Heating_W = new double[2];      // Transmission heating W, conditions 1-2
        public double[] TransmissionHeatLosses_Additional_3_Heating_W = new double[2];      // Transmission heating W, conditions 1-2
        public double[] TransmissionHeatLosses_Windows_Heating_W = new double[2];       // Transmission heating W, conditions 1-2
        public double[] TransmissionHeatLosses_ExteriorDoor_Heating_W = new double[2];      // Transmission heating W, conditions 1-2
        public double[] TransmissionHeatLosses_TB_Exterior_Heating_W = new double[2];       // Transmission heating W, conditions 1-2
        public double[] TransmissionHeatLosses_TB_Perimeter_Heating_W = new double[2];      // Transmission heating W, conditions 1-2
        public double[] TransmissionHeatLosses_TB_Ground_Heating_W = new double[2];     // Transmission heating W, conditions 1-2
        public double[] TransmissionHeatLosses_Wall_Neigbour_Heating_W = new double[2];     // Transmission heating W, conditions 1-2
        public double[] TransmissionHeatLosses_Total_Heating_W = new double[2];     // Transmission heating W, conditions 1-2

        private double[] EfficiencySHX_Heating = new double[2];				// Efficiency of soil heat exchanger (heating)
        private double[] Omega_SHX_1_2 = new double[2];				// Energetically effective air exchange over the SHX, conditions 1-2
        private double[] EnergeticallyEffectiveAirExchange_1_2_Heating_1_h = new double[2];				// Energetically effective air exchange, conditions 1-2
        public double[] VentilationHeatLosses_Heating_W = new double[2];      // Ventilation heat losses W, conditions 1-2

        public double[] TotalHeatLoss_Heating_W = new double[2];       // Total heat loss W, conditions 1-2
        public double[] SolarHeatLoadNorth_Heating_W = new double[2];      // Solar heat load W, conditions 1-2
        public double[] SolarHeatLoadEast_Heating_W = new double[2];       // Solar heat load W, conditions 1-2
        public double[] SolarHeatLoadSouth_Heating_W = new double[2];      // Solar heat load W, conditions 1-2
        public double[] SolarHeatLoadWest_Heating_W = new double[2];       // Solar heat load W, conditions 1-2
        public double[] SolarHeatLoadHorizontal_Heating_W = new double[2];     // Solar heat load W, conditions 1-2

        public double[] SolarHeatLoad_Heating_W = new double[2];

        private double SpecificInternalPower_Heating_W_m2 = 1.6;

        public double[] HeatGains_Heating_W = new double[2];

        public double[] HeatingLoad_1_2_W = new double[2];      // Heating load, Conditions 1-2 

        public double InputMaxSupplyAirTemperature_degreeC = 52;        // Maximale Zulufttemperatur
        private double[] SupplyAirTemperatureWithoutReHeating_degreeC = new double[2];

        // Internal heat gains

        public List<c_Persons> persons = new List<c_Persons>();

        /// <summary>
        /// The same full-year value in kh (8760 h / 1000), so W/P × kh gives kWh per person.
        /// </summary>
        private double Frequency_Persons_kh_a = 8.76;		// Nutzungszeit bezogen auf 1 Jahr [kh]
        private double NormConsumption_Persons_W_P = 80;		// Norm-Wärmegewinn pro Person [W/P]
        private double Availability_Persons = 0.55;		// Anteil Verfügbarkeit aller Personen

        public double[] ActivityOfPersons = new double[3] { 60, 80, 100 };		// List of activities of persons

        /// <summary>
        /// Cold water and moisture gains are negative: evaporation removes heat, so these entries
        /// lower the internal gains.
        /// </summary>
        private double NormConsumption_ColdWater_W_P = -5;		// Verdunstung Kaltwasser [W/P]
        private double Availability_ColdWater = 1;		// Anteil Verfügbarkeit Kaltwasser
        private double NormConsumption_EvaporationPersons_W_P = -25;		// Norm-Wärmegewinn pro Person aus Feuchte [W/P]
        private double Availability_EvaporationPersons = 1;		// Anteil Verfügbarkeit Feuchte
        private double Availability_HotWaterCirculation = 1;		// Anteil Verfügbarkeit Zirkulation
        private double Availability_IndividualPipes = 1;		// Anteil Verfügbarkeit Stichleitung
        private double Availability_WaterStorage = 1;		// Anteil Verfügbarkeit Speicher

        /// <summary>
        /// Here the year is in hours, not kh. Don't mix this value with the kh variants when
        /// multiplying powers.
        /// </summary>
        private double UsedInTimeSpan_h_a = 8760;
        /// <summary>
        /// This value is negative for the same reason: evaporation from persons removes heat.
        /// </summary>
        public double Evaporation_HeatEmittedByPersons_W = -15;

        /// <summary>
        /// This duplicates the 8.76 kh full-year span used elsewhere.
        /// </summary>
        private double UsedInTimePeriod_kh_a = 8.76;

        private double Availability_OfficeEquipment = 1;		// Bürogeräte : Verfügbarkeit

        private double Availability_NonDomOther = 1;		// Non_domestic - Other loads


        public int ColdWater_RoomCategory = 17;
        public int ColdWater_Check_Used = 1;
        public double ColdWater_NumberOfWCs = 2;        //Number of WCs default is 2
        /// <summary>
        /// The d suffix keeps this at 70/60 ≈ 1.1667 rather than the integer result 1.
        /// </summary>
        private double HeatCapacityColdwater_Wh_1K = 70d / 60;
        private double PSI_Value_ColdWaterToiletDistribution_W_Km = 0.32;
        private double UsedInPeriod_coldwater = 365;
        // Primärenergie
        private double PE_Kennwert_WW_Heizung_Cooling_Hilfs_Haushalts_Strom = 70;
        private double PE_Kennwert_WW_Heizung_Hilfsstrom = 41;
        private double Nutzfläche_nach_EnEV = 212.8;
        private double PrimaryEnergyFactor_Electricity_kWh_kWh = Double.NaN;		// Primärenergiefaktor Strom
        private double CO2_Emissionsfactor_Electricity_g_kWh = Double.NaN;		// CO2-Emission factor

        // HVAC System
        public List<c_hvac_system> hvacSystem = new List<c_hvac_system>();

        public double PerformanceRatioOfHeatGenerator_Other = 1.35;

        public double CoveredFractionOfCoolingDemand_HeatPump = 1;
        public double AnnualCoolingCOP = 3.3;
        public double AnnualCoefficientOfPerformance_HeatPump = 3.2;		// Jahresarbeitszahl
        /// <summary>
        /// This ratio is stored separately from AnnualCoefficientOfPerformance_HeatPump, so
        /// changing one does not update the other.
        /// </summary>
        public double TotalSystemPerformanceRatioOfHeatGenerator_HeatPump = 0.454545;

        public double PrimaryEnergyFactor_Cooling_kWh_kWh = Double.NaN;
        public double CO2_Emissionsfactor_Cooling_g_kWh = Double.NaN;
        public double PrimaryEnergyFactor_HeatPump_kWh_kWh = Double.NaN;
        public double CO2_Emissionsfactor_HeatPump_g_kWh = Double.NaN;
        public double PrimaryEnergyFactor_Other_kWh_kWh = Double.NaN;
        public double CO2_Emissionsfactor_Other_g_kWh = Double.NaN;

        public List<c_ProcessLoads> processLoads = new List<c_ProcessLoads>();

        public double AirChangeRateByNatural_1_h_summer = Double.NaN;
        public double MechanicalVentilationSummer_1_h = 0.1;		// Mechanical ventilation summer 1/h

        public int Choice_WindowNightVentilation = 1;
        public string[] Choice_WindowNightVentilation_Array = new string[3] { "None", "Manual", "Mechanical, Automatically Controlled ventilation" };

        public double MinimumAcceptableIndoorTemperature_degreeC = 22;

        public string[] HeatPumpPriority_Array = new string[2] { "Heating priority", "DHW priority" };

        public double AngleFactorSummer = 0.9;

        public List<c_SummerVentilation> summerVentilation = new List<c_SummerVentilation>();

        private double LenghtOfDHWHeatingPeriod_h = 8760;

        // Boiler

        public double DesignOutput_Boiler_kW_Input = Double.NaN;
        public double BoilerEfficiencyAt30Load_Input = Double.NaN;

        public double BoilerEfficiencyAtNormalOutput_Input = Double.NaN;
        public double StandbyHeatLossBoilerAt70C_Input = Double.NaN;

        public double AverangeReturnTemperatureMeasuredAd30Load_Input = Double.NaN;

        public double AverageBoilerTemperatureDesign_70_55_degreeC = Double.NaN;   
        public double AverageBoilerTemperatureDesign_55_45_degreeC = Double.NaN;
        public double AverageBoilerTemperatureDesign_35_28_degreeC = Double.NaN;
        public double EfficiencyOfHeatGeneratorInBasicCycle_Input = Double.NaN;

        public double EfficiencyOfHeatGeneratorInConstantOperation_Input = Double.NaN;

        public double AverageFractionOfHeatOutputReleasedToHeatingCircuit_Input = Double.NaN;

        public double TemperatureDifferenceBetweenPowerOnOff_K_Input = Double.NaN;

        public double AreaOfMechanicalRoom_m2_Input = Double.NaN;
        public double UsefulHeatOutputPerBasicCycle_Input = Double.NaN;
        public double AveragePowerOutputOfTheHeatGenerator_Input = Double.NaN;

        public double HE_DemandBasicCycle_Input = Double.NaN;
        public double PowerConsumptionStatRun_Input = Double.NaN;

        /// <summary>
        /// Four shares, one per entry of Categories_DHW_Tabrates and in the same order. They sum to
        /// 1.0 (0.1424 + 0.3570 + 0.3967 + 0.1039), so editing one requires rebalancing the others.
        /// </summary>
        private double[] ProportionTabratesAmountOfHeat = new double[4] { 0.142387015301208, 0.357031064596526, 0.396651482504415, 0.103930437597852 };		//	proportion of the respective tapping rates for the amount of heat

        public c_CompactUnit CompactUnit = new c_CompactUnit();

        public double EfficiencyHumidityRec = double.NaN;		//	Humidity recovery efficiency
        public double EfficiencyHumidityRecUsed = double.NaN;		// used for calculation

        public List<c_CoolingDistribution> CoolingDistributions = new List<c_CoolingDistribution>();

        // Kühlanlage
        public List<c_CoolingUnit> CoolingUnits = new List<c_CoolingUnit>();
        public double Check_SupplyAirCooling = 1;
        public double Check_SupplyAirCoolingOnOff = 1;
        public double MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC = 5;
        public double Check_RecirculationCooling = 1;
        public double MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC = 10;
        public double VolumeFlowRate_RecirculatingAir_m3_h = 300;
        public double Check_AdditionalDehumidification = 1;
        public double MaxHumidityRatio_Dehumidification_g_kg = 12;
        public double HumiditySources_g_m2h = 2;
        public double HumidityCapacityBuilding_g_g_kg_m3 = 700;
        public double HumidityAtBeginningOfCoolingPeriod_g_kg = 8;
        public double Check_PanelCooling = 1;

        private double[] UsefullCoolingDemand_kWh = new double[12];
        public double[] SpecificCoolingDemand_Monthly_kWh_m2 = new double[12];		//	Spezifischer Kühlbedarf
        public double[] SpecificCoolingDemand_Latent_Monthly_kWh_m2 = new double[12];		//	Spezifischer Kühlbedarf, latent
        public double[] SpecificCoolingDemand_Sensible_Monthly_kWh_m2 = new double[12];		//	Spezifischer Kühlbedarf, sensibel
        private double[] AverageCoolingPerformance_latent_CirculatingAir_W = new double[12];
        private double[] AverageCoolingPerformance_sensibel_CirculatingAir_W = new double[12];

        private double[] PointOfTargetTransgression_h = new double[12];
        private double[] AdditionalEnergyDemandDehumidification_kWh = new double[12];		//	Zusätzlicher Energiebedarf für Entfeuchtung

        private double[] GG_Moisture_kg_kg = new double[12];

        private double[] AmbientAirAmound_Summer_Total_kg_h = new double[12];

        private double[] AbsHumidity_BeginningOfTheMonth = new double[12]; //	Absolute Feuchte am Anfang des Monats
        private double[] AbsHumidity_EndOfMonth = new double[12];		//	Absolute Feuchte am Ende des Monats
        private double[] var1 = new double[12];
        private double[] var2 = new double[12];

        public double[] potentialDehumidification_g_kg = new double[12];
        public double[] fractionOfDehumidification = new double[12];
        public double[] DehumidificationOutput_kWh = new double[12];


        private double[] AverageDehumidification_AmbientAir_kg_h_debug = new double[12];

        private double[] AverageDehumidification_CirculatingAir_kg_h_debug = new double[12];

        private double[] MassflowrateAmbientAir_CoolingUnit = new double[CountCoolingConditionsWithOnePeak];
        private double[] AbsHumidityAmbientAir_CoolingUnit_kg_kg = new double[CountCoolingConditionsWithOnePeak];

        private double[] absHumiditySupplyAir_Interpolation = new double[CountCoolingConditionsWithOnePeak];
        private double[] absHumiditySupplyAir_triggered_Interpolation = new double[CountCoolingConditionsWithOnePeak];
        private double[] absHumidity_IndoorAir = new double[CountCoolingConditionsWithOnePeak];
        private double[] VolumeFlowRate_CoolingUnit_RecirculationAir = new double[CountCoolingConditionsWithOnePeak];

        private double[] VaporPressure_IndoorAir = new double[CountCoolingConditionsWithOnePeak];
        private double[] Recirculation_CoolCapacity_sensible_corr = new double[CountCoolingConditionsWithOnePeak];
        private double[] Recirculation_Dehumidification_corr = new double[CountCoolingConditionsWithOnePeak];
        private double[] Recirculation_CoolCapacity_latent_corr = new double[CountCoolingConditionsWithOnePeak];
        private double[] Recirculation_Uncovered_CoolCapacity_sensibel = new double[CountCoolingConditionsWithOnePeak];
        private double[] Recirculation_Dehumidification_kg_h = new double[CountCoolingConditionsWithOnePeak];
        private double[] Recirculation_Dehumidification_triggered_ifneeded_kg_h = new double[CountCoolingConditionsWithOnePeak];

        private double[] additional_Energydemand_Dehumidification = new double[CountCoolingConditionsWithOnePeak];

        // Heat generators
        public int HeatSource_DistrictHeating = 9;
        public double UtilisationFactorOfHeatTransferStation = 1.05;
        public double[] MonthlyRatedHeatPumpCOP = new double[12];
        public List<c_SimpleHeatPump> SimpleHeatPump = new List<c_SimpleHeatPump>();
        public List<c_ElectricHeating> ElectricHeating = new List<c_ElectricHeating>();
        public List<c_UserDefinedDevice> UserDefinedDevice = new List<c_UserDefinedDevice>();
        public c_HPcombination HPcombination = new c_HPcombination();

        // Solar
        public List<c_Photovoltaic> PhotovoltaicModules = new List<c_Photovoltaic>();
        public c_Solarcollector Solarcollector = new c_Solarcollector();
        public c_Solarstorage Solarstorage = new c_Solarstorage();
        public List<c_StorageConnection> SolarStorageConnection = new List<c_StorageConnection>();
        public List<c_Solarstorage> Waterstorages = new List<c_Solarstorage>();
        public List<c_Solarcollector> Solarcollectors = new List<c_Solarcollector>();
        public double SolarCollectorArea_m2 = 5.3;
        /// <summary>
        /// This is measured from north, so 180 points the collector due south.
        /// </summary>
        public double DeviationFromNorth_degrees = 180;
        public double AngleOfInclinationFromTheHorizontal_degrees = 45;
        public double HeightOfTheCollectorField_m = Double.NaN;
        public double HeightOfShadingObject_m = Double.NaN;
        public double HorizontalDistanceToTheShadingObject_m = Double.NaN;
        public double Additional_ShadingReductionFactor = 0.98;
        public double RoomTemperatureSolarStorage_degreeC = 21;
        private double[] MonthlyHeatingLoadCoveredBySolar_WithoutLaundryDish_kWh_month = new double[12];

        public List<c_MeasurePoint> MeasurePointList = new List<c_MeasurePoint>();
        public List<c_UtilizationPattern> utilisationPattern = new List<c_UtilizationPattern>();

        // Ventilation
        public List<c_ExhaustVentilation> ExhaustVentilation = new List<c_ExhaustVentilation>();
        public double WindProtectionCoefficient_e = Double.NaN;
        public double DesignAirFlowRate_Max_m3_h = Double.NaN;
        public double WindProtectionCoefficient_f = Double.NaN;
        /// <summary>
        /// Daily running hours per operating mode, aligned with VS_TypeOfOperation (Maximum,
        /// Standard, Basic, Minimum). By default only Standard runs, for 24 h a day.
        /// </summary>
        public double[] VS_DailyOperationDuration_h_d = new double[4] { 0, 24, 0, 0 };
        /// <summary>
        /// Flow fraction of the maximum design flow per mode, in the same order as
        /// VS_TypeOfOperation. Maximum is 1 by definition. For example, Standard at 0.77 of a 200
        /// m³/h maximum gives 154 m³/h.
        /// </summary>
        public double[] VS_FactorsReferencedToMaximum = new double[4] { 1, 0.77, 0.54, 0.4 };
        private double[] VS_AirFlowRate_m3_h = new double[4];
        private double[] VS_AirChangeRate_1_h = new double[4];
        public double TemperatureOfMechanicalServicesRoom_degreeC = Double.NaN;
        public double SupplyAirPerPerson_m3_Ph = 30;
        public double InfiltrationPressureTest_1_h = 0.22;
        public double InfiltrationPressureTest_m3_hm2 = 0.05;
        public int Choice_InfiltrationUnit = 1;
        public double NominalWidth_SupplyOrAmbientAirDuct_mm = 100;
        public double InsultingThickness_SupplyOrAmbientAirDuct_mm = 150;
        public int Check_Reflective_SupplyOrAmbientAirDuct = 1;
        public double ThermalConductivity_SupplyOrAmbientAirDuct_W_mK = 0.04;
        public double NominalWidth_ExtractOrExhaustAirDuct_mm = 125;
        public double Insulting_Thickness_ExtractOrExhaustAirDuct_mm = 100;
        public int Check_Reflective_ExtractOrExhaustAirDuct = 1;
        public double ThermalConductivity_ExtractOrExhaustAirDuct_W_mK = 0.04;
        public double Lenght_SupplyOrAmbientAirDuct_m = 1.1;
        public double Lenght_ExtractOrExhaustAirDuct_m = 1.5;
        public c_HeatRecoveryUnit HeatRecoveryUnit = new c_HeatRecoveryUnit();
        public List<c_VentilationUtilisationPattern> VentilationUtilisationPattern = new List<c_VentilationUtilisationPattern>();
        public List<c_VentilationRoom> VentilationRoom = new List<c_VentilationRoom>();
        public List<c_VentilationUnit> VentilationUnit = new List<c_VentilationUnit>();
        public List<c_VentilationDuctSection> VentilationDuctSection = new List<c_VentilationDuctSection>();
        public int Check_CalcAuxiliaryEnergyVentilationWinter = 1;
        public int Check_CalcAuxiliaryEnergyVentilationSummer = 1;
        public double TermperatureVentilationUnitRoom_degreeC = Double.NaN;
        public double AdditionalVentilationAverageTemperature_K = 298;
        public double AdditionalVentilationAerodynamicCoefficient = 0.61;
        public double AdditionalVentilationHeightDifferencedh_m = 2;
        public double AdditionalVentilationEarthAcceleration_m_s2 = 9.81;
        public int Check_MinimalAirFlowPerPerson = 1;
        public int Check_MinimalAirFlowVolume = 1;
        public int Used_ValueForDesignAirFlowVolume = 1;

        // Requirements
        public int Choice_RequirementData = 1;
        public double SpecificHeatingDemand_Requirement_kWh_m2a = 15;
        public double SpecificHeatingLoad_Requirement_W_m2 = 10;
        public double SpecificCoolingLoad_Requirement_W_m2 = 10;
        public double PE_Value_Total_Requirement_kWh_m2a = 120;
        public double InfiltrationPressureTest_Requirement_1_h = 0.6;
        public double EffectiveHeatRecoveryEfficiency_Requirement = 0.75;
        public double FrequencyOfOverheating_Requirement = 10;
        public int PE_Value_Unit = 1;
        public double InfiltrationPressureTest_Requirement_m3_hm2 = 0.9144;

        // Climate data in imperial units
        public double HDD65_F_days = 3455;
        public double CDD65_F_days = 2051;
        public double CDD50_F_days = 4204;
        public double GlobalSolarRadiation_kWh_m2yr = 1661;
        private double HeatingDesignTemperature_F = Double.NaN;
        private double CoolingDesignTemperature_F = Double.NaN;
        /// <summary>
        /// This is 13 °F in Celsius: (13 − 32) × 5/9 = −10.444….
        /// </summary>
        public double HeatingDesignClimateTemperature_degreeC = -10.444444444;
        /// <summary>
        /// This is 99.5 °F in Celsius: (99.5 − 32) × 5/9 = 37.444….
        /// </summary>
        public double CoolingDesignClimateTemperature_degreeC = 37.444444444;
        private double DDHR_grains_lb = Double.NaN;
        public double DDHR_g_kg = 956.2;
        public double ElectricityPrice_Dollar_kWh = 0.0871;
        public double HourlyClimateMeanAmbientTemperature_degreeC = Double.NaN;
        public double HourlyClimateHorizontalSolarRadiationSum_kWh_m2a = Double.NaN;
        public double[] DehumidificationDegreeDays_lb_lb = new double[12];
        public bool Check_CountPEsavingsIn = true;

        // Calculation version switches
        public bool Choice_2015_SolarCollector = true;
        /// <summary>
        /// Version switches default to the 2015 behaviour. Setting one to false selects the
        /// alternative branch wherever it is read.
        /// </summary>
        public bool Choice_2015_SmallChanges = true;
        public bool Choice_2015_IHG = true;
        /// <summary>
        /// Two cooling weather conditions, matching the two entries of the CoolingLoad2_ input
        /// arrays.
        /// </summary>
        private int CountCoolingWeather = 2;
        public bool Choice_2015_2PeakCooling = true;
        public bool Choice_2015_CoolingCalc = true;
        public bool Choice_Version_MoreFoundations = true;
        public bool Choice_Version_FoundationChanges = true;
        /// <summary>
        /// Sixteen labels: twelve months, then H1 and H2 for the two heating conditions and C1 and
        /// C2 for the two cooling conditions. The order must match the index order of any array
        /// read alongside these names.
        /// </summary>
        private string[] CoolingLoadConditionsNames = new string[16] { "Jan", "Feb", "Mrz", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec", "H1", "H2", "C1", "C2" };
        public bool Mechanical_Cooling = true;
        public int CalculationIteration = 1;

        // Radiation on surfaces
        private double Groundalbedo = 0.106;
        /// <summary>
        /// The length is 12 months plus CoolingLoadConditions. Month m is at index m, and the
        /// design conditions follow from index 12 on.
        /// </summary>
        private double[] GlobalRadiation_North = new double[12 + CoolingLoadConditions];
        private double[] GlobalRadiation_East = new double[12 + CoolingLoadConditions];
        private double[] GlobalRadiation_South = new double[12 + CoolingLoadConditions];
        private double[] GlobalRadiation_West = new double[12 + CoolingLoadConditions];
        private double[] GlobalRadiation_Horizontal = new double[12 + CoolingLoadConditions];
        private double[] GlobalRadiation_Bottom = new double[12 + CoolingLoadConditions];
        private double[] alpha = new double[CountClimateConditions];
        private double[] cos_alpha = new double[CountClimateConditions];
        private double[] Var_A0_EastWest = new double[CountClimateConditions];
        private double[] Var_A1_EastWest = new double[CountClimateConditions];
        private double[] Var_A2_EastWest = new double[CountClimateConditions];
        private double[] Var_B1_EastWest = new double[CountClimateConditions];
        private double[] Var_A0_NorthSouth = new double[CountClimateConditions];
        private double[] Var_A1_NorthSouth = new double[CountClimateConditions];
        private double[] Var_A2_NorthSouth = new double[CountClimateConditions];
        public double DirtWindowKonstant = 0.95;
        public double NonPerpendicularIncidentRadiation = 0.85;
        private double[] RadiationNorthMonthly = new double[CountClimateConditions];
        private double[] RadiationEastMonthly = new double[CountClimateConditions];
        private double[] RadiationSouthMonthly = new double[CountClimateConditions];
        private double[] RadiationWestMonthly = new double[CountClimateConditions];
        private double[] RadiationHorizontalMonthly = new double[CountClimateConditions];

        public List<c_window> window = new List<c_window>();

        // Reports
        public string PassiveReportFileName = "";
        public string PassiveReportJSONFileName = "";
        private int OutputStringDigits = 10;
        public report_monthlysiteenergy SiteEnergyMonthlyElectricUse = new report_monthlysiteenergy();
        public report_monthlysiteenergy SiteEnergyMonthlyGasUse = new report_monthlysiteenergy();

        /// <summary>
        /// These labels index ProportionTabratesAmountOfHeat, so both must keep four entries in
        /// this order.
        /// </summary>
        private string[] Categories_DHW_Tabrates = new string[4] { "Small water loading", "Medium water loading", "Shower bath", "Bath tub" };
        /// <summary>
        /// These labels index the four VS_ arrays, so all of them must keep four entries in this
        /// order.
        /// </summary>
        public string[] VS_TypeOfOperation = new string[4] { "Maximum", "Standard", "Basic", "Minimum" };
        private string PlatformName = "Desktop";

        /// <summary>
        /// The constructor delegates to clearAll, which runs after every field initializer above.
        /// Any default that clearAll also assigns is overwritten there, so change such a default in
        /// clearAll, not only here.
        /// </summary>
        public c_passive()
        {
            // Every list and array is reset here, so a new object never carries data from an
            // earlier project.
            clearAll();
        }
    }
}
