/*
 * Defines public data holders nested in the partial class c_phpp, one for each kind of device or
 * input group. Each constructor copies its arguments into fields of the same name. A few
 * constructors also derive values: the lighting zone picks an orientation quadrant, the office and
 * auxiliary equipment constructors override some inputs by application type, and the HVAC entry
 * zeroes fields that its type or covered fractions rule out. Every other field keeps its
 * initializer (0, NaN, or a zero-filled array) until some caller assigns it, because no method
 * here computes results.
 */
using System;
using System.Linq;

/*
 * Contains data classes to keep the PHPP data in one place.
 */

namespace phpp
{
public partial class c_phpp
{

	/// <summary>
	/// Holds one photovoltaic array's inputs together with fields for its yield, primary-energy and
	/// CO2 results. Only the inputs can be set through the constructor.
	/// </summary>
	public class c_Photovoltaik
	{
		public int ID;
		public int Choice_Technology;
		public double KEA_kWh_Wp;
		public double CO2_Equivalent_Photovoltaik_kg_Wp;
		public int Lifespan_yrs;
		public double Nominal_Electricity_A;
		public double Nominal_Voltage_V;
		public double Temp_coefficient_Short_Circuit_Current_Percent_K;
		public double Temp_coefficient_Open_Circuit_Voltage_Percent_K;
		public int Quantity_Modules;
		public double DeviationFromNorth_degrees;
		public double InclinationFromHorizontal_degrees;
		public double HeightOfTheModuleField_m;
		public double HeightOfShadingObject_m;
		public double HorizontalDistanceToTheShadingObject_m;
		public double Additional_ShadingReductionFactor;
		public double Efficiency_Inverter;

		/// <summary>
		/// These fixed defaults are set when the object is created, and neither constructor touches
		/// them. They are public fields, so a caller can still overwrite them per instance.
		/// </summary>
		public double Exponent_Radiaton_RAD = 20;
		public double Radiation_Constant_a = 0.00083;
		public double Radiation_Constant_b = 0.01;
		public double Radiation_Constant_c = 0.0081;
		/// <summary>
		/// Latitude and every field after it are set by neither constructor. Numeric ones start at
		/// 0 until assigned.
		/// </summary>
		public double Latitude_degree;
		public double ReductFactor_Shading_Horizont_Winter;
		public double ReductFactor_Shading_Horizont_Summer;
		public double Annual_Gains_Inverter;
		public double Annual_Losses_Shading;
		/// <summary>
		/// Both arrays are allocated with twelve zeroed entries when the object is created,
		/// including through the empty constructor. Indexes 0 to 11 are therefore always valid and
		/// never hit a null array.
		/// </summary>
		public double[] Radiation_Gain_incl_Shading = new double[12];
		public double[] Radiation_Gain_wo_Shading = new double[12];
		public double Nominal_Power_W;
		public double Photovoltaik_PE_Factor;
		public double Photovoltaik_CO2_Factor;
		public double FinalEnergy_kWh_m2a;
		public double PE_AnnualEnergySupply_kWh_m2a;
		public double CO2_AnnualEnergySupply_kg_m2a;
		public double PE_SavingsDueToSolarPower_kWh_m2a;
		public double CO2_SavingsDueToSolarPower_kg_m2a;
 
		/// <summary>
		/// The empty constructor leaves every input at 0, so only the field initializers above
		/// apply.
		/// </summary>
		public c_Photovoltaik() {}

		/// <summary>
		/// Copies each argument into the field of the same name in declaration order. The derived
		/// and result fields below Efficiency_Inverter stay at their initial values.
		/// </summary>
		public c_Photovoltaik(
			int ID_,
			int Choice_Technology_,
			double KEA_kWh_Wp_,
			double CO2_Equivalent_Photovoltaik_kg_Wp_,
			int Lifespan_yrs_,
			double Nominal_Electricity_A_,
			double Nominal_Voltage_V_,
			double Temp_coefficient_Short_Circuit_Current_Percent_K_,
			double Temp_coefficient_Open_Circuit_Voltage_Percent_K_,
			int Quantity_Modules_,
			double DeviationFromNorth_degrees_,
			double InclinationFromHorizontal_degrees_,
			double HeightOfTheModuleField_m_,
			double HeightOfShadingObject_m_,
			double HorizontalDistanceToTheShadingObject_m_,
			double Additional_ShadingReductionFactor_,
			double Efficiency_Inverter_
		)
		{
			ID = ID_;
			Choice_Technology = Choice_Technology_;
			KEA_kWh_Wp = KEA_kWh_Wp_;
			CO2_Equivalent_Photovoltaik_kg_Wp = CO2_Equivalent_Photovoltaik_kg_Wp_;
			Lifespan_yrs = Lifespan_yrs_;
			Nominal_Electricity_A = Nominal_Electricity_A_;
			Nominal_Voltage_V = Nominal_Voltage_V_;
			Temp_coefficient_Short_Circuit_Current_Percent_K = Temp_coefficient_Short_Circuit_Current_Percent_K_;
			Temp_coefficient_Open_Circuit_Voltage_Percent_K = Temp_coefficient_Open_Circuit_Voltage_Percent_K_;
			Quantity_Modules = Quantity_Modules_;
			DeviationFromNorth_degrees = DeviationFromNorth_degrees_;
			InclinationFromHorizontal_degrees = InclinationFromHorizontal_degrees_;
			HeightOfTheModuleField_m = HeightOfTheModuleField_m_;
			HeightOfShadingObject_m = HeightOfShadingObject_m_;
			HorizontalDistanceToTheShadingObject_m = HorizontalDistanceToTheShadingObject_m_;
			Additional_ShadingReductionFactor = Additional_ShadingReductionFactor_;
			Efficiency_Inverter = Efficiency_Inverter_;
		}
	}

	/// <summary>
	/// Electric heating entry: only the two covered fractions are supplied, and the performance,
	/// demand, primary-energy and CO2 fields stay 0 until assigned.
	/// </summary>
	public class c_ElectricHeating
	{
		public double CoveredFractionHeating;
		public double CoveredFractionDHW;
		public double PartPerformance_Heating_Electricity;
		public double PartPerformance_DHW_Electricity;
		public double DirectElectricHeating_kWh_m2a;
		public double ElectricPostheatingDHWLaundryandDish_kWh_m2a;
		public double DirectElectric_DHWProduction_WithoutLaundryandDish_kWh_m2a;
		public double FinalEnergy_Electricity_kWh_m2a;
		public double PE_Electricity_kWh_m2a;
		public double CO2_Equivalent_Electricity_kg_m2a;

		public c_ElectricHeating(
			double CoveredFractionHeating_,
			double CoveredFractionDHW_
		)
		{
			CoveredFractionHeating = CoveredFractionHeating_;
			CoveredFractionDHW = CoveredFractionDHW_;
		}
	}

	/// <summary>
	/// User-defined heat generator. The constructor sets the two covered fractions, the performance
	/// ratio and both emission factors, and leaves every demand, PE and CO2 field at 0.
	/// </summary>
	public class c_UserDefinedDevice
	{
		public double CoveredFractionHeating; //8
		public double CoveredFractionDHW;//9
		public double PerformanceRatioOfHeatGenerator_Other;
		/// <summary>
		/// The NaN initializers on these two factors never survive construction, because the only
		/// constructor always overwrites them. They hold NaN only if the caller passes NaN.
		/// </summary>
		public double PrimaryEnergyFactor_Other_kWh_kWh = double.NaN;
		public double CO2_Emissionsfactor_Other_g_kWh = double.NaN;
		public double PartPerformance_Heating_Other;
		public double PartPerformance_DHW_Other;
		public double AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a;
		public double NonElectricDemand_DHWLaundryDish_Other_kWh_m2a;
		public double AnnualEnergyDemand_DHW_WithoutLD_Other_kWh_m2a;
		public double FinalEnergy_Other_kWh_m2a;
		public double PE_AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a;
		public double PE_NonElectricDemand_DHWLaundryDish_Other_kWh_m2a;
		public double PE_AnnualEnergyDemand_DHW_WithoutLD_Other_kWh_m2a;
		public double PE_NonElecticDemand_CookingDrying_Gas_Other_kWh_m2a;
		public double PE_Other_kWh_m2a;
		public double CO2_AnnualEnergyDemand_SpaceHeating_Other_kg_m2a;
		public double CO2_NonElectricDemand_DHWLaundryDish_Other_kg_m2a;
		public double CO2_AnnualEnergyDemand_DHW_WithoutLD_Other_kg_m2a;
		public double CO2_NonElecticDemand_CookingDrying_Gas_Other_kg_m2a;
		public double CO2_Equivalent_Other_kg_m2a;

		public c_UserDefinedDevice(
			double CoveredFractionHeating_,
			double CoveredFractionDHW_,
			double PerformanceRatioOfHeatGenerator_Other_,
			double PrimaryEnergyFactor_Other_kWh_kWh_,
			double CO2_Emissionsfactor_Other_g_kWh_
		)
		{
			CoveredFractionHeating = CoveredFractionHeating_;
			CoveredFractionDHW = CoveredFractionDHW_;
			PerformanceRatioOfHeatGenerator_Other = PerformanceRatioOfHeatGenerator_Other_;
			PrimaryEnergyFactor_Other_kWh_kWh = PrimaryEnergyFactor_Other_kWh_kWh_;
			CO2_Emissionsfactor_Other_g_kWh = CO2_Emissionsfactor_Other_g_kWh_;
		}
	}

	/// <summary>
	/// Simple heat-pump entry. The constructor takes covered fractions and two performance figures,
	/// but not the primary-energy or CO2 factors.
	/// </summary>
	public class c_SimpleHeatPump
	{
		public double CoveredFractionHeating; //8
		public double CoveredFractionDHW;//9
		public double AnnualCoefficientOfPerformance_HeatPump;
		public double TotalSystemPerformanceRatioOfHeatGenerator_HeatPump;
		public double PrimaryEnergyFactor_HeatPump_kWh_kWh = double.NaN;
		public double CO2_Emissionsfactor_HeatPump_g_kWh = double.NaN;
		public double BoundaryPerformance_Heating_HeatPump;
		public double BoundaryPerformance_DHW_HeatPump;
		public double PartPerformance_Heating_HeatPump;
		public double PartPerformance_DHW_HeatPump;
		public double NonElectricDemand_HeatPump_DHWandLaundryDish_kWh_m2a;
		public double ElectricityDemand_HeatPump_withoutDHWandLaundryDish_kWh_m2a;
		public double FinalEnergy_HeatPump_kWh_m2a;
		public double PE_HeatPump_kWh_m2a;
		public double CO2_Equivalent_HeatPump_kg_m2a;

		public c_SimpleHeatPump(
			double CoveredFractionHeating_,
			double CoveredFractionDHW_,
			double AnnualCoefficientOfPerformance_HeatPump_,
			double TotalSystemPerformanceRatioOfHeatGenerator_HeatPump_
		)
		{
			CoveredFractionHeating = CoveredFractionHeating_;
			CoveredFractionDHW = CoveredFractionDHW_;
			AnnualCoefficientOfPerformance_HeatPump = AnnualCoefficientOfPerformance_HeatPump_;
			TotalSystemPerformanceRatioOfHeatGenerator_HeatPump = TotalSystemPerformanceRatioOfHeatGenerator_HeatPump_;

			// The factors are reset to NaN explicitly even though their initializers already are
			// NaN. Any arithmetic that reads them before they are assigned yields NaN.
			PrimaryEnergyFactor_HeatPump_kWh_kWh = double.NaN;
			CO2_Emissionsfactor_HeatPump_g_kWh = double.NaN;
		}
	}

	/// <summary>
	/// Lighting zone for one room category. It holds room geometry, glazing, control choices and
	/// optional user overrides, plus fields for daylight and demand results that the constructor
	/// does not fill.
	/// </summary>
	public class c_Lighting_Zone
	{
		// lighting calculation
		public int RoomCategory;
		public double FractionOfTreatedFloorArea;
		public double NominalIlluminanceLevel_Lux;
		public double DeviationFromNorth_degree;
		public int Orientation;
		public double Orientation_Sinus;
		public double Orientation_Cosinus;
		public double LightTransmissionGlazing;
		public double Windows_Used;
		public double RoomDepth_m;
		public double RoomWidth_m;
		public double RoomHeight_m;
		public double LintelHeight_m;
		public double WindowWidth_m;
		public double ParapetHeight_m = 0.8;
		public String Input_Warning;
		public String DaylightUtilisation_DIN_V_18599;
		public String DaylightUtilisation_IBP;
		public int DaylightUtilisation_Int;
		public String DaylightUtilisation;
		public int LightingControl_Choice;
		public int MonitorDetector_With_Without_Check;
		public double FullLoadHours_DaylightRange;
		public double FullLoadHours_Not_DaylightRange;
		public double InstalledLightningPower_W_m2;
		/// <summary>
		/// The constructor always assigns both user-input fields, so the NaN initializers here and
		/// on LightingFullLoadHours_UserInput_h_a only remain if the caller passes NaN.
		/// </summary>
		public double InstalledLightningPower_UserInput_W_m2 = double.NaN;
		public double ElectricityDemand_kWh_a;
		public double Specific_ElectricityDemand_kWh_m2a;
		public double LightingFullLoadHours_UserInput_h_a = double.NaN;
		public double FullLoadHoursOfLighting_h_a;
		public double PrimaryEnergyDemand_kWh_a;
		public int Roomgeometrie_Default_or_Input;
		public double LightingGlazingFraction;
		public double EffectiveLightTransmissionLevel;
		public double TransparenceIndex;
		public double RoomDepthIndexDaylightScope;
		public double RoomDepthIndexWholeRoom;
		public double LightingReductionFactorShading;
		public double TQ_Scope;
		public double TQ_Star_Scope;
		public double DaylightSupplyFactor_CTL;
		public double LightingFactor_CTL;
		public double PartOperatingFactor_CTL;
	
		public c_Lighting_Zone(
			int RoomCategory_, 
			double FractionOfTreatedFloorArea_,
			double DeviationFromNorth_degree_, 
			double LightTransmissionGlazing_,
			double Windows_Used_,
			double RoomDepth_m_,
			double RoomWidth_m_,
			double RoomHeight_m_,
			double LintelHeight_m_,
			double WindowWidth_m_,
			double ParapetHeight_m_,
			int LightingControl_Choice_,
			int MonitorDetector_With_Without_,
			double InstalledLightningPower_UserInput_W_m2_,
			double LightingFullLoadHours_UserInput_h_a_
		) 
		{
			FractionOfTreatedFloorArea = FractionOfTreatedFloorArea_;
			RoomCategory = RoomCategory_;
			DeviationFromNorth_degree = DeviationFromNorth_degree_;
			LightTransmissionGlazing = LightTransmissionGlazing_;
			Windows_Used = Windows_Used_;
			RoomDepth_m = RoomDepth_m_;
			RoomWidth_m = RoomWidth_m_;
			RoomHeight_m = RoomHeight_m_;
			LintelHeight_m = LintelHeight_m_;
			WindowWidth_m = WindowWidth_m_;
			// ParapetHeight_m_ replaces the default of 0.8.
			ParapetHeight_m = ParapetHeight_m_;
			LightingControl_Choice = LightingControl_Choice_;
			// The field carries a _Check suffix that the parameter lacks. Keep this in mind when
			// matching arguments to fields by name.
			MonitorDetector_With_Without_Check = MonitorDetector_With_Without_;
			InstalledLightningPower_UserInput_W_m2 = InstalledLightningPower_UserInput_W_m2_;
			LightingFullLoadHours_UserInput_h_a = LightingFullLoadHours_UserInput_h_a_;

			// The four tests classify the angle θ = DeviationFromNorth_degree + 45, converted to
			// radians, by the signs of sin θ and cos θ. The sign pairs are (+,+) → 1, (+,−) → 2,
			// (−,+) → 3 and (−,−) → 4. A value of exactly zero counts as non-negative. For
			// example, 0° gives θ = 45°, with sin and cos both 0.707, so the quadrant is 1. A
			// deviation of 90° gives θ = 135° → 2, 180° gives 225° → 4, and 270° gives 315° → 3.
			if (
				Math.Sin(
					(1.0 / 360.0) * 2.0 * Math.PI * (DeviationFromNorth_degree + 45)
				) >= 0 &&
				Math.Cos(
					(1.0 / 360.0) * 2.0 * Math.PI * (DeviationFromNorth_degree + 45.0)
				) >= 0
			)
			{
				Orientation = 1;
			}
			// The tests are mutually exclusive and together cover every finite angle, so exactly
			// one of them assigns. If the deviation is NaN, sin and cos are NaN, every comparison
			// is false, and Orientation stays 0.
			if (
				Math.Sin(
					(1.0 / 360.0) * 2.0 * Math.PI * (
						(DeviationFromNorth_degree + 45.0)
					)
				) >= 0 &&
				Math.Cos(
					(1.0 / 360.0) * 2.0 * Math.PI * (
						(DeviationFromNorth_degree + 45.0)
					)
				) < 0
			)
			{
				Orientation = 2;
			}
			if (
				Math.Sin(
					(1.0 / 360.0) * 2.0 * Math.PI * (
						(DeviationFromNorth_degree + 45.0)
					)
				) < 0 &&
				Math.Cos(
					(1.0 / 360.0) * 2.0 * Math.PI * (
						(DeviationFromNorth_degree + 45.0)
					)
				) >= 0
			)
			{
				Orientation = 3;
			}
			if (
				Math.Sin(
						(1.0 / 360.0) * 2.0 * Math.PI * (
							(DeviationFromNorth_degree + 45.0)
						)
				) < 0 &&
				Math.Cos(
					(1.0 / 360.0) * 2.0 * Math.PI * (
						(DeviationFromNorth_degree + 45.0)
					)
				) < 0
			)
			{
				Orientation = 4;
			}

			// These store the same sine and cosine that the tests above compare, built from the
			// same expression, so the stored values always agree with the chosen Orientation.
			Orientation_Sinus = Math.Sin((1.0 / 360.0) * 2.0 * Math.PI * (DeviationFromNorth_degree + 45));
			Orientation_Cosinus = Math.Cos((1.0 / 360.0) * 2.0 * Math.PI * (DeviationFromNorth_degree + 45));

		} // c_Lighting_Zone
	} // c_Lighting_Zone
	/// <summary>
	/// Office equipment item. Note that the parameter order (ApplicationType, RoomCategory,
	/// Check_Used, Check_InThermalEnvelope) differs from the field order. The absence and energy
	/// fields stay 0 until assigned.
	/// </summary>
	public class c_OfficeEquipment
	{
		public int RoomCategory;
		public int ApplicationType;
		public string TypeName;
		public int Check_Used;
		public int Check_InThermalEnvelope;
		public double Quantity;
		public double PowerRating_W;
		public double PowerRating_EnergySavingMode_W;
		public double UtilizationHoursPerYear_h_a;
		public double UtilizationHoursPerYear_EnergySavingMode_h_a;
		public double RelativeAbsence;
		public double RelativeAbsence_EnergySavingMode;
		public double DurationOfUtilizationInEnergySavingMode_h_a;
		public double UsefulEnergy_kWh_a;
		public double UsefulEnergy_EnergySavingMode_kWh_a;
		public double PrimaryEnergyDemand_kWh_a;
		public double PrimaryEnergyDemand_EnergySavingMode_kWh_a;

		public c_OfficeEquipment(
			int ApplicationType_,
			int RoomCategory_,
			int Check_Used_,
			int Check_InThermalEnvelope_,
			double Quantity_,
			double PowerRating_,
			double PowerRating_EnergySavingMode_,
			double UtilizationHoursPerYear_h_a_,
			double DurationOfUtilizationInEnergySavingMode_h_a_
		)
		{
			RoomCategory = RoomCategory_;
			ApplicationType = ApplicationType_;
			Check_InThermalEnvelope = Check_InThermalEnvelope_;
			Check_Used = Check_Used_;
			Quantity = Quantity_;
			PowerRating_W = PowerRating_;
			PowerRating_EnergySavingMode_W = PowerRating_EnergySavingMode_;
			UtilizationHoursPerYear_h_a = UtilizationHoursPerYear_h_a_;
			DurationOfUtilizationInEnergySavingMode_h_a = DurationOfUtilizationInEnergySavingMode_h_a_;

			// Type 6 discards the passed utilization hours and uses the full year, 24 × 365 = 8760
			// h.
			if (ApplicationType == 6)
			{
				UtilizationHoursPerYear_h_a = 24 * 365.0;
			}
			// For type 5 the energy-saving-mode hours become 8760 h. For every other type that
			// field is never assigned here and stays 0.
			if (ApplicationType == 5)
			{
				UtilizationHoursPerYear_EnergySavingMode_h_a = 24 * 365.0;
			}

			// Maps ApplicationType 1 to 7 to a display name. Any other value, including 0 or
			// negative numbers, gets a single space rather than an empty string.
			if (ApplicationType == 1) TypeName = "PC";
			else if (ApplicationType == 2) TypeName = "Monitor";
			else if (ApplicationType == 3) TypeName = "Copier";
			else if (ApplicationType == 4) TypeName = "Printer";
			else if (ApplicationType == 5) TypeName = "Server";
			else if (ApplicationType == 6) TypeName = "Telephone system";
			else if (ApplicationType == 7) TypeName = "User Defined";
			else TypeName = " ";
		}
	}


	/// <summary>
	/// Auxiliary electric appliance for non-domestic use. Inputs are set by the constructor.
	/// Several result fields start at NaN, which propagates through arithmetic until they are
	/// assigned.
	/// </summary>
	public class c_NonDomAuxElectricity
	{
		/// User Entries
		public int RoomCategory;
		public int ApplicationType;
		public string TypeName;
		public int Check_Used;
		public int Check_InThermalEnvelope;
		public double UtilizationDaysPerYear_d_a;
		public double NumberOfMealsPerUtilisationDay;
		public double NormDemand;        // kWh/d

		/// Need to calculate
		public double Additional_ReducedDemand = double.NaN;
		public int Choice_Connection;
		public int Choice_CookingWith;
		public double MarginalPerformanceRatio = double.NaN;
		public double SolarFraction = double.NaN;
		public double UsefulEnergy_kWh_a;
		public double ElectricFraction;
		public double NonElectricFraction;
		public double NonElectricDemand_kWh_a = double.NaN;
		public double ElectricityDemand_kWh_a;
		public double PrimaryEnergyDemand1_kWh_a;
		public double PrimaryEnergyDemand2_kWh_a;
		
		/// Constructor
		public c_NonDomAuxElectricity(
			int ApplicationType_,
			int RoomCategory_,
			int Check_InThermalEnvelope_,
			int Check_Used_,
			double UtilizationDaysPerYear_d_a_,
			double NumberOfMealsPerUtilisationDay_,
			double NormDemand_kWh_d_,
			int Choice_CookingWith_,
			int Choice_Connection_
		)
		{
			RoomCategory = RoomCategory_;
			ApplicationType = ApplicationType_;
			Check_InThermalEnvelope = Check_InThermalEnvelope_;
			Check_Used = Check_Used_;
			UtilizationDaysPerYear_d_a = UtilizationDaysPerYear_d_a_;
			NumberOfMealsPerUtilisationDay = NumberOfMealsPerUtilisationDay_;
			NormDemand = NormDemand_kWh_d_;
			Choice_Connection = Choice_Connection_;
			Choice_CookingWith = Choice_CookingWith_;

			// Types 1 and 2 always replace the passed NormDemand with a fixed value. For example,
			// a caller passing 0.5 for type 2 ends up with 0.1.
			if (ApplicationType == 1) NormDemand = 0.25;
			if (ApplicationType == 2) NormDemand = 0.1;
			// Type 3 forces 365 utilization days whatever was passed. It replaces NormDemand with
			// its fixed default only when the caller passed NaN, so an explicit number is kept.
			if (ApplicationType == 3) {
				UtilizationDaysPerYear_d_a = 365.0;
				if (double.IsNaN(NormDemand)) NormDemand = 0.3835616438356164;
			}

			// Maps ApplicationType 1 to 4 to a display name. Any other value gets a single space.
			if (ApplicationType == 1) TypeName = "Cooktop";
			else if (ApplicationType == 2) TypeName = "Dishwasher";
			else if (ApplicationType == 3) TypeName = "Refrigerator";
			else if (ApplicationType == 4) TypeName = "User defined";
			else TypeName = " ";
		}
	}

	/// <summary>
	/// One heat-generation system entry with DHW and space-heating shares, final energy,
	/// performance ratios and annual CO2 and primary energy. The constructor keeps only the values
	/// that TypeNr and the covered fractions allow.
	/// </summary>
	public class c_hvac_system
	{
		public double CoveredFractionOfDHWDemand;
		public double EstimatedSolarFractionOfDHWProduction;
		public double FinalEnergyDemandDHW_kWh_a;
		public double PerformanceRatioOfHeatGenerator_DHW_withWashAndDish;
		public double CoveredFractionOfSpaceHeatingDemand;
		public double SolarFractionForSpaceHeating;
		public double FinalEnergyDemandHeatGeneratrion_kWh_a;
		public double PerformanceRatioOfHeatGenerator_Heating;
		public double AnnualCO2EquivalentEmissions_withWashAndDish_kg_a;
		public double AnnualPrimaryEnergyDemand_kWh_a;
		public String TypeName;
		public int TypeNr;

		public c_hvac_system(
			int _TypeNr,
			double _CoveredFractionOfDHWDemand,
			double _EstimatedSolarFractionOfDHWProduction,
			double _FinalEnergyDemandDHW_kWh_a,
			double _PerformanceRatioOfHeatGenerator_DHW_withWashAndDish,
			double _CoveredFractionOfSpaceHeatingDemand,
			double _SolarFractionForSpaceHeating,
			double _FinalEnergyDemandHeatGeneratrion_kWh_a,
			double _PerformanceRatioOfHeatGenerator_Heating,
			double _AnnualCO2EquivalentEmissions_withWashAndDish_kg_a,
			double _AnnualPrimaryEnergyDemand_kWh_a
		)
		{
			TypeNr = _TypeNr;

			// Type 6 takes the else branch. There, only the two final-energy arguments are kept,
			// the covered-fraction arguments are ignored (both fields stay 0), and all remaining
			// values are forced to 0.
			if (TypeNr != 6)
			{
				// any type except solar
				// fraction for dhw production
				CoveredFractionOfDHWDemand = _CoveredFractionOfDHWDemand;
				// The test is an exact comparison with 0, so any nonzero fraction, even a negative
				// or tiny one, keeps the three DHW arguments. A NaN fraction also passes, because
				// NaN != 0 is true. With a fraction of 0, a passed final DHW demand of, say, 1200
				// is stored as 0.
				if (CoveredFractionOfDHWDemand != 0)
				{
					EstimatedSolarFractionOfDHWProduction = _EstimatedSolarFractionOfDHWProduction;
					FinalEnergyDemandDHW_kWh_a = _FinalEnergyDemandDHW_kWh_a;
					PerformanceRatioOfHeatGenerator_DHW_withWashAndDish = _PerformanceRatioOfHeatGenerator_DHW_withWashAndDish;
				}
				else
				{
					EstimatedSolarFractionOfDHWProduction = 0;
					FinalEnergyDemandDHW_kWh_a = 0;
					PerformanceRatioOfHeatGenerator_DHW_withWashAndDish = 0;
				}
				// fraction for SpaceHeating production
				CoveredFractionOfSpaceHeatingDemand = _CoveredFractionOfSpaceHeatingDemand;
				// The same rule applies to space heating: a fraction of exactly 0 zeroes the solar
				// fraction, final energy and performance ratio, whatever was passed.
				if (CoveredFractionOfSpaceHeatingDemand != 0)
				{
					SolarFractionForSpaceHeating = _SolarFractionForSpaceHeating;
					FinalEnergyDemandHeatGeneratrion_kWh_a = _FinalEnergyDemandHeatGeneratrion_kWh_a;
					PerformanceRatioOfHeatGenerator_Heating = _PerformanceRatioOfHeatGenerator_Heating;
				}
				else
				{
					SolarFractionForSpaceHeating = 0;
					FinalEnergyDemandHeatGeneratrion_kWh_a = 0;
					PerformanceRatioOfHeatGenerator_Heating = 0;
				}

				// CO2 and primary energy are copied for every type except 6, even when both
				// covered fractions are 0.
				AnnualCO2EquivalentEmissions_withWashAndDish_kg_a = _AnnualCO2EquivalentEmissions_withWashAndDish_kg_a;
				AnnualPrimaryEnergyDemand_kWh_a = _AnnualPrimaryEnergyDemand_kWh_a;
			}
			else
			{
				// solar
				FinalEnergyDemandDHW_kWh_a = _FinalEnergyDemandDHW_kWh_a;
				FinalEnergyDemandHeatGeneratrion_kWh_a = _FinalEnergyDemandHeatGeneratrion_kWh_a;
				EstimatedSolarFractionOfDHWProduction = 0;
				PerformanceRatioOfHeatGenerator_DHW_withWashAndDish = 0;
				SolarFractionForSpaceHeating = 0;
				PerformanceRatioOfHeatGenerator_Heating = 0;
				AnnualCO2EquivalentEmissions_withWashAndDish_kg_a = 0;
				AnnualPrimaryEnergyDemand_kWh_a = 0;
			}
			// Types 2 to 7, 10 and 11 get display names. Any other number, including 1, 8 and 9,
			// becomes "not defined".
			if (TypeNr == 2) TypeName = "Electric heating / DHW";
			else if (TypeNr == 3) TypeName = "Boiler";
			else if (TypeNr == 4) TypeName = "District Heating";
			else if (TypeNr == 5) TypeName = "Heat Pump";
			else if (TypeNr == 6) TypeName = "Solar System";
			else if (TypeNr == 7) TypeName = "User defined";
			else if (TypeNr == 10) TypeName = "Compact Heat Pump";
			else if (TypeNr == 11) TypeName = "Combined Heat Pump";
			else TypeName = "not defined";
		}
	}

	/// <summary>
	/// A single heat-pump measurement: source and sink temperatures, heating power and measured
	/// COP. The empty constructor leaves all four at 0.
	/// </summary>
	public class c_MeasurePoint
	{
		public double Temperature_Source_degree;
		public double Temperature_Sink_degree;
		public double Temperature_Heating_Power_kW;
		public double Measured_HP_COP;

		public c_MeasurePoint() {}

		public c_MeasurePoint(
			double Temperature_Source_degree_,
			double Temperature_Sink_degree_,
			double Temperature_Heating_Power_kW_,
			double Measured_HP_COP_
		 )
		{
			Temperature_Source_degree = Temperature_Source_degree_;
			Temperature_Sink_degree = Temperature_Sink_degree_;
			Temperature_Heating_Power_kW = Temperature_Heating_Power_kW_;
			Measured_HP_COP = Measured_HP_COP_;
		}
	}

	public partial class c_SummerVentilation
	{
		/// <summary>
		/// No constructor is declared for this class. Every field, Name included, starts at its
		/// type default (0 or null) and is set only by assignment.
		/// </summary>
		public string Name;
		// --- Input Section --- //
		public double BuildingVolume_m3;
		public double FractionOfOpeningDuration; // range from 0.0 .. 1.0

		public double TemperatureDifferenceInteriorExteriour_K; //15
		public double WindVelocity_m_s;                         //16

		public double QuantityWindows_Group1;                //20
		public double ClearWidth_Group1_m;                   //21
		public double ClearHeight_Group1_m;                  //22
		public int Check_TiltingWindows_Group1;              //23
		public double OpeningWidthForTiltingWindows_Group1_m;//24

		/// <summary>
		/// The second window group mirrors the first field for field. However, its tilting-window
		/// width is named without the underscore before Group2, so code that matches the groups by
		/// name pattern must handle both spellings.
		/// </summary>
		public double QuantityWindows_Group2;                //20
		public double ClearWidth_Group2_m;                   //21
		public double ClearHeight_Group2_m;                  //22
		public int Check_TiltingWindows_Group2;              //23
		public double OpeningWidthForTiltingWindowsGroup2_m; //24

		public double DifferenceInHeightToWindowGroup1_m;    //31

		// --- Result Section --- //
		public double lichter_Querschnitt_Dreh_1;            //26
		public double Volumenstrom_therm_Antrieb_Dreh_1;     //27
		public double Volumenstrom_Windantrieb_Dreh_1;       //28
		public double Gesamt_Volumenstrom_Dreh_1;            //29

		public double lichter_Querschnitt_Kipp_1;            //36
		public double Verhältnis_Breite_Höhe_Kipp_1;         //37
		public double rel_Höhe_neutrale_Ebene_Kipp_1;        //38
		public double Volumenstrom_therm_Antrieb_Kipp_1;     //39
		public double Volumenstrom_Windantrieb_Kipp_1;       //40
		public double Gesamt_Volumenstrom_Kipp_1;            //41

		public double lichter_Querschnitt_Dreh_2;            //26
		public double Volumenstrom_therm_Antrieb_Dreh_2;     //34
		public double Volumenstrom_Windantrieb_Dreh_2;       //35
		public double Gesamt_Volumenstrom_Dreh_2;            //36

		public double lichter_Querschnitt_Kipp_2;            //43
		public double Verhältnis_Breite_Höhe_Kipp_2;         //44
		public double rel_Höhe_neutrale_Ebene_Kipp_2;        //45
		public double Volumenstrom_therm_Antrieb_Kipp_2;     //56
		public double Volumenstrom_Windantrieb_Kipp_2;       //57
		public double Gesamt_Volumenstrom_Kipp_2;            //58

		public double Fläche_Fenster_1;                      //44
		public double Fläche_Fenster_2;                      //60
		public double wirksame_Fläche;                       //61
		public double Volumenstrom_therm_Antrieb_Quer;       //64
		public double Volumenstrom_Windantrieb_Quer;         //65
		public double Gesamt_Volumenstrom_Quer;              //66

		public double Volumenstrom_einseitige_Lüftung_1;     //70
		public double Volumenstrom_einseitige_Lüftung_2;     //71
		public double Volumenstrom_Querlüftung;              //72
		/// <summary>
		/// This is the last result field. Like the others, it stays 0 until a caller assigns it.
		/// </summary>
		public double Anteil_Luftwechsel;                    //77
	}

}

} // namespace phpp
