/*
 * Defines the serializable device records nested in c_passive for cooling distribution, cooling
 * units, electric heating, a user-defined generator, heat pumps, a heat-pump combination,
 * photovoltaics and solar collectors. Most types only carry inputs copied in by their
 * constructors, next to result fields that those constructors leave at their defaults. The
 * c_Photovoltaic constructor also swaps in fixed embodied-energy, CO2 and lifespan values for
 * technology choices 2 to 5, and keeps either monthly or annual yield inputs depending on the
 * calculation type. c_SimpleHeatPump holds the real arithmetic. Its detailed constructor picks a
 * COP method from the rating inputs, then runs calc_AverageAnnualCOP on built-in monthly climate
 * and demand profiles, which fills the annual COP and the system performance ratio.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using passive;
using static passive.c_passive.c_Photovoltaic;

namespace passive
{
    public partial class c_passive
    {
        public partial class c_CoolingDistribution
        {

            /// <summary>
            /// Both constructors shown assign this field and the next one from their arguments. The
            /// initial values of 5 and 10 °C are therefore replaced by whatever the caller passes.
            /// </summary>
            public double MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC = 5;
            public double MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC = 10;


            //for constant volume rate
            public c_CoolingDistribution(int Check_SupplyAirCooling_, int Check_RecirculationCooling_, int Check_AdditionalDehumidification_, int Check_PanelCooling_, int Check_SupplyAirCoolingOnOff_, int Check_RecirculatingAirOnOff_, double MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC_, double MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC_, double VolumeFlowRate_RecirculatingAir_m3_h_, double SupplyAirMaxCoolingPower_kW_, double SupplyAirCOP_,  int Check_AdjustRecirculationAirVolumeFlow_, double RecirculationAirCoolingPower_kW_, double RecirculationAirCOP_, int Check_UseDehumidificationHeat_, double DehumidificationCoolingCOP_, double PannelCoolingCOP_)
            {
                // Copies every argument into the field of the same name without any check.
                // Negative powers, zero COPs or unusual switch values are stored exactly as given.
                Check_SupplyAirCooling = Check_SupplyAirCooling_;
                Check_RecirculationCooling = Check_RecirculationCooling_;
                Check_AdditionalDehumidification = Check_AdditionalDehumidification_;
                Check_PanelCooling = Check_PanelCooling_;
                Check_SupplyAirCoolingOnOff = Check_SupplyAirCoolingOnOff_;
                Check_RecirculatingAirOnOff = Check_RecirculatingAirOnOff_;
                MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC = MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC_;
                MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC = MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC_;
                VolumeFlowRate_RecirculatingAir_m3_h = VolumeFlowRate_RecirculatingAir_m3_h_;
                SupplyAirMaxCoolingPower_kW = SupplyAirMaxCoolingPower_kW_;
                SupplyAirCOP = SupplyAirCOP_;

                Check_AdjustRecirculationAirVolumeFlow = Check_AdjustRecirculationAirVolumeFlow_;
                RecirculationAirCoolingPower_kW = RecirculationAirCoolingPower_kW_;
                RecirculationAirCOP = RecirculationAirCOP_;

                Check_UseDehumidificationHeat = Check_UseDehumidificationHeat_;
                DehumidificationCoolingCOP = DehumidificationCoolingCOP_;

                PannelCoolingCOP = PannelCoolingCOP_;
            }

            //for mimimum air supply
            public c_CoolingDistribution(int Check_SupplyAirCooling_, int Check_RecirculationCooling_, int Check_AdditionalDehumidification_, int Check_PanelCooling_, int Check_SupplyAirCoolingOnOff_, int Check_RecirculatingAirOnOff_, double MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC_, double MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC_, double VolumeFlowRate_RecirculatingAir_m3_h_)
            {
                // Sets only the switches, the minimum coil surface temperatures and the
                // recirculating air flow. The power and COP fields that the other constructor
                // fills are not touched, so they keep whatever their declarations give them.
                Check_SupplyAirCooling = Check_SupplyAirCooling_;
                Check_RecirculationCooling = Check_RecirculationCooling_;
                Check_AdditionalDehumidification = Check_AdditionalDehumidification_;
                Check_PanelCooling = Check_PanelCooling_;
                Check_SupplyAirCoolingOnOff = Check_SupplyAirCoolingOnOff_;
                Check_RecirculatingAirOnOff = Check_RecirculatingAirOnOff_;
                MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC = MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC_;
                MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC = MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC_;
                VolumeFlowRate_RecirculatingAir_m3_h = VolumeFlowRate_RecirculatingAir_m3_h_;
            }
        }
        /// <summary>
        /// Record for one cooling generator. The constructor fills only the covered fraction and
        /// the annual COP. The name strings start as null and every other number starts at 0 until
        /// some code assigns it.
        /// </summary>
        [Serializable]
        public class c_CoolingUnit
        {
            public double CoveredFractionCooling;
            public double AnnualCoolingCOP;
            public string TypeOfDistribution;
            public string TypeName;
            public double SupplyCoolingCOP;
            public double RecirculationCOP;
            public double DehumidificationCOP;
            public double PannelCOP;
            public double Capacity_kW;
            public string SourceEnergyName;
            public double FinalEnergyDemandSpaceCooling_kWh_m2a;
            public double PrimaryEnergyDemandSpaceCooling_kWh_m2a;
            public double CO2_Equivalent_Cooling_kg_m2a;

            public c_CoolingUnit(double CoveredFractionCooling_, double AnnualCoolingCOP_)
            {
                CoveredFractionCooling = CoveredFractionCooling_;
                AnnualCoolingCOP = AnnualCoolingCOP_;

            }

        }

        /// <summary>
        /// Only the covered fractions for heating and hot water are set on construction. The
        /// part-performance, demand, final energy, primary energy and CO2 fields all start at 0.
        /// </summary>
        [Serializable]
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


            public c_ElectricHeating(double CoveredFractionHeating_, double CoveredFractionDHW_)
            {
                CoveredFractionHeating = CoveredFractionHeating_;
                CoveredFractionDHW = CoveredFractionDHW_;
            }
        }

        /// <summary>
        /// Record for a generator described by the user's own performance ratio, primary energy
        /// factor and CO2 factor. The constructor stores these with the two covered fractions, and
        /// every demand, PE and CO2 result field starts at 0.
        /// </summary>
        [Serializable]
        public class c_UserDefinedDevice
        {
            public double CoveredFractionHeating;
            public double CoveredFractionDHW;
            public double PerformanceRatioOfHeatGenerator_Other;
            /// <summary>
            /// The NaN initial value of this field and of the CO2 factor never survives
            /// construction, because the class's only constructor assigns both from its arguments.
            /// </summary>
            public double PrimaryEnergyFactor_Other_kWh_kWh = double.NaN;
            public double CO2_Emissionsfactor_Other_g_kWh = double.NaN;
            public double PartPerformance_Heating_Other;
            public double PartPerformance_DHW_Other;
            public double AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a;
            public double NonElectricDemand_DHWLaundryDish_Other_kWh_m2a;
            public double AnnualEnergyDemand_DHW_kWh_m2a;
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

            public c_UserDefinedDevice(double CoveredFractionHeating_, double CoveredFractionDHW_, double PerformanceRatioOfHeatGenerator_Other_, double PrimaryEnergyFactor_Other_kWh_kWh_, double CO2_Emissionsfactor_Other_g_kWh_)
            {

                CoveredFractionHeating = CoveredFractionHeating_;
                CoveredFractionDHW = CoveredFractionDHW_;
                PerformanceRatioOfHeatGenerator_Other = PerformanceRatioOfHeatGenerator_Other_;
                PrimaryEnergyFactor_Other_kWh_kWh = PrimaryEnergyFactor_Other_kWh_kWh_;
                CO2_Emissionsfactor_Other_g_kWh = CO2_Emissionsfactor_Other_g_kWh_;
            }
        }

        /// <summary>
        /// Heat pump generator whose annual COP comes from one of three routes, chosen by
        /// TypeCOPcalculation. Type 2 uses a monthly regression between two rated points, type 3
        /// derates a water heater from an energy factor, and any other value takes the input COP
        /// and ratio as given. Intermediate values stay in public fields after the calculation
        /// returns.
        /// </summary>
        [Serializable]
        public class c_SimpleHeatPump
        {
            public int IdentNr;
            /// <summary>
            /// Only the detailed constructor sets this field, and only to 2 or 3. It stays 0 on an
            /// object from the empty constructor, or when neither the rated COPs nor the energy
            /// factor are positive. A value of 0 sends calc_AverageAnnualCOP to its pass-through
            /// branch.
            /// </summary>
            public int TypeCOPcalculation;
            public double CoveredFractionHeating;
            public double CoveredFractionDHW;
            public double AnnualCoefficientOfPerformance_HeatPump;
            /// <summary>
            /// In branches 2 and 3 this is the reciprocal of the annual COP (COP 2.5 gives 0.4).
            /// Otherwise it is copied from the input, and it is forced to 1 whenever it comes out
            /// NaN or infinite.
            /// </summary>
            public double TotalSystemPerformanceRatioOfHeatGenerator_HeatPump;
            /// <summary>
            /// These two Input fields keep the raw constructor arguments. The pass-through branch
            /// copies them back into the resolved fields, and type 3 reads the input COP as the
            /// water heater COP.
            /// </summary>
            public double InputAnnualCoefficientOfPerformance_HeatPump;
            public double InputTotalSystemPerformanceRatioOfHeatGenerator_HeatPump;
            public double BoundaryPerformance_Heating_HeatPump;
            public double BoundaryPerformance_DHW_HeatPump;
            public double PartPerformance_Heating_HeatPump;
            public double PartPerformance_DHW_HeatPump;
            public double PrimaryEnergyFactor_HeatPump_kWh_kWh = double.NaN;
            public double CO2_Emissionsfactor_HeatPump_g_kWh = double.NaN;
            public double NonElectricDemand_HeatPump_DHWandLaundryDish_kWh_m2a;
            public double ElectricityDemand_HeatPump_withoutLaundryDish_kWh_m2a;
            public double DHWproduction;
            public double Heating;

            public double DebugPart1;
            public double DebugPart2;
            public double DebugPart3;
            public double DebugPart4;

            public double FinalEnergy_HeatPump_kWh_m2a;
            public double PE_HeatPump_kWh_m2a;
            public double CO2_Equivalent_HeatPump_kg_m2a;

            //More detail for calculating COP using the NIST AWHST Regression Calculator https://tsapps.nist.gov/awhstcalc
            public double RatedCOP_Point1;
            public double RatedCOP_Point2;
            public double AmbientTemperature_C_Point1;
            public double AmbientTemperature_C_Point2;
            /// <summary>
            /// COP change per degree Fahrenheit between the two rating points. Together with
            /// Intercept it defines the one straight line used for every month in type 2.
            /// </summary>
            public double SlopePerF;
            public double Intercept;
            /// <summary>
            /// Twelve-entry arrays indexed by month. calc_AverageAnnualCOP writes the covered
            /// demand into the demand arrays for every month, but writes the COP arrays only for
            /// months above its demand threshold. Skipped months keep their earlier COP values,
            /// which are zero on a new object.
            /// </summary>
            public double[] MonthlyHeatingDemand_kWh_m2 = new double[12];
            public double[] MonthlyDHWDemand_kWh_m2 = new double[12];
            public double sum_specificHeatDemand_kBtu_ft2;
            public double sum_MonthlyWeightedCOP_HeatDemand;
            public double[] MonthlyRatedCOP_Heating = new double[12];
            public double[] MonthlyRatedCOP_DHW = new double[12];

            public double HPWH_COP;
            public double HPWH_EF;
            public double HeatingMonthsPerYear;
            public double DHW_EH_winter;
            public double De_rated_EF_rating;


            //Empty Constructor
            public c_SimpleHeatPump()
            {
            }

            //calculation of COP based on NIST AWHST Regression Calculator https://tsapps.nist.gov/awhstcalc
            public c_SimpleHeatPump(int IdentNr_, double CoveredFractionHeating_, double CoveredFractionDHW_, double AnnualCoefficientOfPerformance_HeatPump_, double TotalSystemPerformanceRatioOfHeatGenerator_HeatPump_, double RatedCOP_Point1_, double RatedCOP_Point2_, double AmbientTemperature_Point1_, double AmbientTemperature_Point2_, double HPWH_EF_)
            {
                // Stores the inputs, then lets calc_AverageAnnualCOP resolve the annual COP and
                // the ratio. The two factor fields are reset to NaN here as well.
                IdentNr = IdentNr_;
                CoveredFractionHeating = CoveredFractionHeating_;
                CoveredFractionDHW = CoveredFractionDHW_;
                InputAnnualCoefficientOfPerformance_HeatPump = AnnualCoefficientOfPerformance_HeatPump_;
                InputTotalSystemPerformanceRatioOfHeatGenerator_HeatPump = TotalSystemPerformanceRatioOfHeatGenerator_HeatPump_;
                PrimaryEnergyFactor_HeatPump_kWh_kWh = double.NaN;
                CO2_Emissionsfactor_HeatPump_g_kWh = double.NaN;

                RatedCOP_Point1 = RatedCOP_Point1_;
                RatedCOP_Point2 = RatedCOP_Point2_;
                AmbientTemperature_C_Point1 = AmbientTemperature_Point1_;
                AmbientTemperature_C_Point2 = AmbientTemperature_Point2_;
                HPWH_EF = HPWH_EF_;

                // Both rated COPs must be positive to select the monthly regression. This test
                // comes first, so when both points and an energy factor are given, type 2 wins and
                // HPWH_EF plays no part in the result.
                if (RatedCOP_Point1_ > 0 && RatedCOP_Point2_ > 0)
                {
                    TypeCOPcalculation = 2;  //Detailed for monthly values
                }
                else if (HPWH_EF_ > 0)
                {
                    TypeCOPcalculation = 3; //Heat Pump water heaters
                }

                // Built-in monthly profiles of twelve entries each, used for every object made by
                // this constructor. The hot-water profile holds the same numbers as the heating
                // profile, so in type 2 both loops weight the months alike and differ only through
                // the two covered fractions.
                double[] AmbientTemperature = new double[12] { 1.5, 2.9, 7.8, 13.6, 18.3, 22.6, 24.7, 23.9, 20.5, 14.5, 9.1, 3.5 };
                double[] SpecificHeatDemand = new double[12] { 4.868522, 3.605544, 1.437726, 0.085458, 0.000006, 0, 0, 0, 0, 0.005108, 0.88128, 4.058561 };
                double[] SpecificHotWaterDemand = new double[12] { 4.868522, 3.605544, 1.437726, 0.085458, 0.000006, 0, 0, 0, 0, 0.005108, 0.88128, 4.058561 };
                // calc_AverageAnnualCOP receives this 9 as its parameter and uses it only in the
                // type 3 derating. There, 9 months are weighted at the winter efficiency and the
                // remaining 3 at the rated energy factor.
                double HeatingMonthsPerYear = 9;
                // The returned value is dropped. The results are read from
                // AnnualCoefficientOfPerformance_HeatPump and
                // TotalSystemPerformanceRatioOfHeatGenerator_HeatPump.
                calc_AverageAnnualCOP(AmbientTemperature, SpecificHeatDemand, SpecificHotWaterDemand, HeatingMonthsPerYear);
            }

            /// <summary>
            ///  calculate the monthly average COP based on the NIST AWHST calculator
            /// </summary>
            /// <param name="AmbientTemperature"></param>
            /// <param name="SpecificHeatDemand"></param>
            /// <param name="SpecificHotWaterDemand"></param>
            /// <param name="HeatingMonthsPerYear"></param>
            /// <returns></returns>
            public double calc_AverageAnnualCOP(double[] AmbientTemperature, double[] SpecificHeatDemand, double[] SpecificHotWaterDemand, double HeatingMonthsPerYear)
            {
                // calculate from linear regression
                //   Intercept = AWHST_Rating1 - Slope x AmbientTemperature_rating1
                //  COP = Slope x Ambient(MonthlyMean) + Intercept 
                SlopePerF = (RatedCOP_Point1 - RatedCOP_Point2) / ((AmbientTemperature_C_Point1 * 1.8 + 32) - (AmbientTemperature_C_Point2 * 1.8 + 32));
                // The slope comes from both rating temperatures converted to °F (×1.8+32), and the
                // +32 cancels in the difference. Example: COP 3.0 at 20 °C (68 °F) and 2.0 at 0 °C
                // (32 °F) give a slope of 1/36 ≈ 0.0278 per °F and an intercept of 3.0 − 0.0278 ×
                // 68 ≈ 1.111. Both are computed for every type but read only in type 2. Equal
                // rating temperatures divide by zero, giving an infinite or NaN slope.
                Intercept = RatedCOP_Point1 - SlopePerF * (AmbientTemperature_C_Point1 * 1.8 + 32);

                // Heating and hot water are pooled into one weighted average. Each month adds its
                // scaled covered demand to the denominator. If it passes the threshold, it also
                // adds demand × that month's COP to the numerator. The scale factor is the same in
                // both sums, so it cancels in the ratio and matters only for the threshold.
                if (TypeCOPcalculation == 2)
                {

                    // Both sums are reset so that a repeated call on the same object does not add
                    // onto an earlier result.
                    sum_specificHeatDemand_kBtu_ft2 = 0;
                    sum_MonthlyWeightedCOP_HeatDemand = 0;
                    double myCOP = 0;
                    for (int m = 0; m < 12; m++)
                    {
                        // This value is stored in kWh/m² per month. The sum on the next line uses
                        // the same demand divided by about 0.003154 and then by 1000, so 1 kWh/m²
                        // becomes about 0.317 there.
                        MonthlyHeatingDemand_kWh_m2[m] = SpecificHeatDemand[m] * CoveredFractionHeating; // kWh/m2/month
                        sum_specificHeatDemand_kBtu_ft2 += SpecificHeatDemand[m] * CoveredFractionHeating / (0.0002930011111111111 / Math.Pow(0.30479999999999996, 2)) / 1000;

                        // Months whose scaled demand is 0.001 or less (under about 0.00315 kWh/m²)
                        // stay out of the numerator but remain in the denominator. With
                        // CoveredFractionHeating 1 and the built-in profile, the 0.000006 month is
                        // skipped, while the 0.005108 month (scaled ≈ 0.00162) is used.
                        if (SpecificHeatDemand[m] * CoveredFractionHeating / (0.0002930011111111111 / Math.Pow(0.30479999999999996, 2)) / 1000 > 0.001)
                        {
                            double MonthlyMeanAirTemp_C = AmbientTemperature[m];
                            double MonthlyMeanAirTemp_F = MonthlyMeanAirTemp_C * 1.8 + 32;
                            // Example: 1.5 °C is 34.7 °F. With slope 1/36 and intercept 1.111,
                            // this month's COP is 34.7/36 + 1.111 ≈ 2.075.
                            myCOP = SlopePerF * MonthlyMeanAirTemp_F + Intercept;
                            MonthlyRatedCOP_Heating[m] = myCOP;
                            sum_MonthlyWeightedCOP_HeatDemand += SpecificHeatDemand[m] * CoveredFractionHeating / (0.0002930011111111111 / Math.Pow(0.30479999999999996, 2)) / 1000 * myCOP;
                        }
                    }
                    // A second pass over the same months for hot water, using CoveredFractionDHW
                    // and the same regression line. A month's DHW COP therefore equals its heating
                    // COP, and only the weights differ.
                    for (int m = 0; m < 12; m++)
                    {
                        MonthlyDHWDemand_kWh_m2[m] = SpecificHotWaterDemand[m] * CoveredFractionDHW;
                        sum_specificHeatDemand_kBtu_ft2 += SpecificHotWaterDemand[m] * CoveredFractionDHW / (0.0002930011111111111 / Math.Pow(0.30479999999999996, 2)) / 1000;

                        //weight monthly COP by monthly demand
                        if (SpecificHotWaterDemand[m] * CoveredFractionDHW / (0.0002930011111111111 / Math.Pow(0.30479999999999996, 2)) / 1000 > 0.001)
                        {
                            double MonthlyMeanAirTemp_C = AmbientTemperature[m];
                            double MonthlyMeanAirTemp_F = MonthlyMeanAirTemp_C * 1.8 + 32;
                            myCOP = SlopePerF * MonthlyMeanAirTemp_F + Intercept;
                            MonthlyRatedCOP_DHW[m] = myCOP;
                            sum_MonthlyWeightedCOP_HeatDemand += SpecificHotWaterDemand[m] * CoveredFractionDHW / (0.0002930011111111111 / Math.Pow(0.30479999999999996, 2)) / 1000 * myCOP;
                        }
                    }
                    // The annual COP is the demand-weighted mean of the monthly COPs. If every
                    // covered demand is zero, for example with both covered fractions at 0, both
                    // sums are 0 and 0/0 gives NaN, which the next check replaces.
                    AnnualCoefficientOfPerformance_HeatPump = sum_MonthlyWeightedCOP_HeatDemand / sum_specificHeatDemand_kBtu_ft2;
                    // Replacing NaN or infinity with 1 here also makes the ratio computed next
                    // exactly 1.
                    if (double.IsNaN(AnnualCoefficientOfPerformance_HeatPump) || double.IsInfinity(AnnualCoefficientOfPerformance_HeatPump))
                    {
                        AnnualCoefficientOfPerformance_HeatPump = 1; // this will set up heating and hot water from direct electric
                    }
                    // Reciprocal of the annual COP: COP 2.075 gives a ratio of about 0.482.
                    TotalSystemPerformanceRatioOfHeatGenerator_HeatPump = 1 / AnnualCoefficientOfPerformance_HeatPump;
                }

                else if (TypeCOPcalculation == 3)
                {
                    // Calculates adjusted DHW COP for the Heat Pump Water Heaters
                    HPWH_COP = InputAnnualCoefficientOfPerformance_HeatPump;
                    // Winter efficiency from the energy factor and the input COP: 1/(1/EF +
                    // (1/COP)(1 − 1/EF)). Example: EF 2.0 and COP 3.0 give 1/(0.5 + 0.333 × 0.5) =
                    // 1/0.667 = 1.5. An EF of exactly 1 gives 1 whatever the COP.
                    DHW_EH_winter = 1 / ((1 / HPWH_EF) + ((1 / HPWH_COP) * (1 - (1 / HPWH_EF))));

                    // Calculates the de-rated EF based HPWH de-rating.
                    De_rated_EF_rating = ((DHW_EH_winter * HeatingMonthsPerYear) / 12) + ((HPWH_EF * (12 - HeatingMonthsPerYear)) / 12);

                    // The derated value weights the winter efficiency by HeatingMonthsPerYear and
                    // EF by the remaining months. With 9 months, (1.5 × 9 + 2.0 × 3)/12 = 1.625,
                    // so the annual COP is 1.625 and the ratio about 0.615.
                    AnnualCoefficientOfPerformance_HeatPump = De_rated_EF_rating; // annula performance is EF

                    //Annual CHP rating based on EF 
                    TotalSystemPerformanceRatioOfHeatGenerator_HeatPump = 1 / AnnualCoefficientOfPerformance_HeatPump;


                }
                else
                {
                    // Pass-through for type 0 or any other value. The annual COP and the ratio are
                    // copied separately from the inputs, so they need not be reciprocals of each
                    // other.
                    AnnualCoefficientOfPerformance_HeatPump = InputAnnualCoefficientOfPerformance_HeatPump;
                    TotalSystemPerformanceRatioOfHeatGenerator_HeatPump = InputTotalSystemPerformanceRatioOfHeatGenerator_HeatPump;
                }



                // Only the ratio is sanitized here. If covered demand exists but every month falls
                // under the threshold, the type 2 COP is 0 and 1/0 is infinite. The ratio then
                // becomes 1 here, while the returned COP stays 0.
                if (double.IsNaN(TotalSystemPerformanceRatioOfHeatGenerator_HeatPump) || double.IsInfinity(TotalSystemPerformanceRatioOfHeatGenerator_HeatPump))
                {
                    TotalSystemPerformanceRatioOfHeatGenerator_HeatPump = 1;
                }
                return AnnualCoefficientOfPerformance_HeatPump;

            }
        }

        /// <summary>
        /// Parameter set for a combined heat pump. The empty constructor leaves every field at its
        /// initializer, so an instance carries these defaults until a caller overwrites them.
        /// </summary>
        [Serializable]
        public class c_HPcombination
        {
            public double EffectiveHeatRecoveryEfficiency = 0.8;
            public double VolumeFlowRateOfAddedExhaustAir_m3_h;
            //for calculation of  cold side of the heat pump
            public double ElectricEfficiency_Wh_m3 = 0.43;
            public double debug1;
            public double debug2;
            public double debug3;
            public double debug4;
            public double debug5;
            public double debug6;
            public double debug7;
            public double debug8;
            public double debug9;
            public double debug10;
            public double debug11;
            // heat pump specs
            public double[] AmbientAirTemperature_degreeC = { -7, 2, 7, double.NaN };
            public double[] MeasuredThermalPowerHeatPumpHeating_kW = { 0.511, 0.928, 1.069, double.NaN };
            public double[] MeasuredCOPHeating = { 2.20689655172414, 3.07142857142857, 3.18163265306122, double.NaN }; // algorithm not used for this seasonal value
            public double[] AmbientAirTemperatureDHW_degreeC = { -7, 2, 7, 20 };
            public double[] MeasuredThermalPowerDHWStorageHeatingUp_kW = { 1.077, 1.268, 1.094, 1.643 };
            public double[] MeasuredThermalPowerDHWStorageReload_kW = { 0.927, 1.329, 1.022, 1.503 };
            public double[] MeasuredCOPDHWStorageHeatingUp = { 3.53, 3.58, 3.49, 4.47 };
            public double[] MeasuredCOPDHWStorageReload = { 2.94, 3.44, 3.05, 3.72 };
            public double[] AmbientAirTemperatureStandby_degreeC = { double.NaN, double.NaN, double.NaN, double.NaN };
            public double[] MeasuredThermalPowerHeatPumpStandby_kW = { double.NaN, double.NaN, double.NaN, double.NaN };
            public double[] MeasuredCOPStandby = { double.NaN, double.NaN, double.NaN, double.NaN };

            public double SpecificHeatLossStorageInclConnections_kW = 7.5;
            public double AverageStorageTemperatureInStandbyMode_degreeC = 50;

            public int Check_HeatPumpPriorityDHW = 1;

            public int Check_FrostProtection_DefrosterHX = 1;


            //Empty Constructor
            public c_HPcombination()
            {
            }
        }





        /// <summary>
        /// PV system record. The constructor stores the module, orientation, shading and inverter
        /// inputs, applies fixed presets for some technologies, and keeps either monthly or annual
        /// yield inputs depending on CalculationType.
        /// </summary>
        [Serializable]
        public class c_Photovoltaic
        {
            /// <summary>
            /// The int field CalculationType is compared against these same numbers in the
            /// constructor. Type 2 keeps monthly arrays, types 3 and 4 keep annual values, and 1 or
            /// any other value keeps neither.
            /// </summary>
            public enum e_CalculationType
            {
                passiveDetailed = 1,
                simplifiedOld = 2,
                userdefined = 3,
                PVutilizationCalculator = 4
            }
            public enum e_Choice_Location
            {
                OnSite = 1, OffSite = 2
            }

            public enum e_Choice_Utilization
            {
                NotUsed = 99, DirectlyOwnedOffsiteRenewable = 1, CommunityRenewableEnergy = 2, VirtualPowerPurchaseAgreement = 3, RenewableEnergyCertificatesRECs = 4
            }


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
            public double Latitude_degree;
            public double ReductFactor_Shading_Horizont_Winter;
            public double ReductFactor_Shading_Horizont_Summer;
            public double Annual_Gains_Inverter;
            public double Annual_Losses_Shading;
            public double Nominal_Power_W;
            public double Photovoltaik_PE_Factor;
            public double Photovoltaik_CO2_Factor;
            public double FinalEnergy_kWh_m2a;
            public double PE_AnnualEnergySupply_kWh_m2a;
            public double CO2_AnnualEnergySupply_kg_m2a;
            public double PE_SavingsDueToSolarPower_kWh_m2a;
            public double CO2_SavingsDueToSolarPower_kg_m2a;
            public double Exponent_Radiaton_RAD = 20;     // In Gleichung S. 127 [Norm DIN 4710-3]
            public double Radiation_Constant_a = 0.00083;  // au Gl.40 Norm DIN 4710-3
            public double Radiation_Constant_b = 0.01;  // au Gl.40 Norm DIN 4710-3
            public double Radiation_Constant_c = 0.0081;  // au Gl.40 Norm DIN 4710-3
            public double[] Radiation_Gain_incl_Shading = new double[12];
            public double[] Radiation_Gain_wo_Shading = new double[12];
            public double Debug_a0, Debug_a1, Debug_a2;
            public double[] EnergyGain_kWh = new double[12];
            public double AnnualEnergyGain_kWh_a;
            public double UseFractionOFAnnualEnergyGain;
            public double[] EnergyUseFraction = new double[12];
            public int CalculationType;
            public int Choice_Location; // 1= Onsite 2 = offsite
            public int Choice_Utilization;
            public int SelectClimateZone;
            public double ArraySize_kW ;

            public c_Photovoltaic(int ID_, int CalculationType_,int Choice_Location_, int Choice_Utilization_, int Choice_Technology_, double KEA_kWh_Wp_, double CO2_Equivalent_Photovoltaik_kg_Wp_, int Lifespan_yrs_, double Nominal_Electricity_A_, double Nominal_Voltage_V_, double Temp_coefficient_Short_Circuit_Current_Percent_K_, double Temp_coefficient_Open_Circuit_Voltage_Percent_K_, int Quantity_Modules_, double DeviationFromNorth_degrees_, double InclinationFromHorizontal_degrees_, double HeightOfTheModuleField_m_, double HeightOfShadingObject_m_, double HorizontalDistanceToTheShadingObject_m_, double Additional_ShadingReductionFactor_, double Efficiency_Inverter_, double AnnualEnergyGain_kWh_a_, double UseFractionOFAnnualEnergyGain_, double[] EnergyGain_kWh_, double[] EnergyUseFraction_, int SelectClimateZone_, double ArraySize_kW_)
            {
                ID = ID_;
                Choice_Technology = Choice_Technology_;
                KEA_kWh_Wp = KEA_kWh_Wp_;
                CO2_Equivalent_Photovoltaik_kg_Wp = CO2_Equivalent_Photovoltaik_kg_Wp_;
                Lifespan_yrs = Lifespan_yrs_;

                // Technology choices 2 to 5 replace the passed embodied energy, CO2 per Wp and
                // lifespan with fixed values, and any other choice keeps the arguments. Each CO2
                // preset is written as a quotient, e.g. 1141695.0 / 1000000 = 1.141695 kg/Wp.
                // Every preset uses a 30-year lifespan.
                if (Choice_Technology == 2)
                {
                    KEA_kWh_Wp = 7.955; // kWh/Wp
                    CO2_Equivalent_Photovoltaik_kg_Wp = 1141695.0 / 1000000;  // kg/Wp
                    Lifespan_yrs = 30;  //y   
                }

                else if (Choice_Technology == 3)
                {
                    KEA_kWh_Wp = 5.805; // kWh/Wp
                    CO2_Equivalent_Photovoltaik_kg_Wp = 788184.0 / 1000000;  // kg/Wp
                    Lifespan_yrs = 30;  //y   
                }

                else if (Choice_Technology == 4)
                {
                    KEA_kWh_Wp = 11.85; // kWh/Wp
                    CO2_Equivalent_Photovoltaik_kg_Wp = 1782135.0 / 1000000;  // kg/Wp
                    Lifespan_yrs = 30;  //y   
                }

                else if (Choice_Technology == 5)
                {
                    KEA_kWh_Wp = 8.04; // kWh/Wp
                    CO2_Equivalent_Photovoltaik_kg_Wp = 1595889.0 / 1000000;  // kg/Wp
                    Lifespan_yrs = 30;  //y   
                }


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
                CalculationType = CalculationType_;
                ArraySize_kW = ArraySize_kW_;
                Choice_Location = Choice_Location_;
                Choice_Utilization = Choice_Utilization_;
                // Type 2 keeps the caller's monthly arrays. C# array assignment shares the
                // reference, so later changes the caller makes to those arrays show through here.
                // The two annual scalars are set to NaN.
                if (CalculationType == 2)
                {
                    EnergyGain_kWh = EnergyGain_kWh_;
                    EnergyUseFraction = EnergyUseFraction_;
                    AnnualEnergyGain_kWh_a = double.NaN;
                    UseFractionOFAnnualEnergyGain = double.NaN;
                }
                else if (CalculationType == 3)
                {
                    // Types 3 and 4 take the annual gain and the use fraction, and start from
                    // fresh zeroed monthly arrays. The passed monthly arrays are ignored.
                    EnergyGain_kWh = new double[12];
                    EnergyUseFraction = new double[12];
                    AnnualEnergyGain_kWh_a = AnnualEnergyGain_kWh_a_;
                    UseFractionOFAnnualEnergyGain = UseFractionOFAnnualEnergyGain_;
                }
                else if (CalculationType == 4)
                {
                    EnergyGain_kWh = new double[12];
                    EnergyUseFraction = new double[12];
                    AnnualEnergyGain_kWh_a = AnnualEnergyGain_kWh_a_;
                    UseFractionOFAnnualEnergyGain = UseFractionOFAnnualEnergyGain_;
                }
                else
                {
                    // Type 1 and any unlisted value end with zeroed arrays and NaN annual values,
                    // so none of the yield arguments is kept.
                    EnergyGain_kWh = new double[12];
                    EnergyUseFraction = new double[12]; ;
                    AnnualEnergyGain_kWh_a = double.NaN;
                    UseFractionOFAnnualEnergyGain = double.NaN;
                }
            }
        }

        [Serializable]
        public partial class c_Solarcollector
        {

            /// <summary>
            /// Solar thermal collector record. set_Parameters fills only the ID and the collector
            /// data. The storage, shading, solar-fraction and heat-loss fields are not touched by
            /// it and keep their current values.
            /// </summary>
            public int ID;
            public double h0;
            public double k1_W_m2K;
            public double k2_W_m2K2;
            public double C_kJ_m2K;
            public double Kdir;
            public double Kdfu;
            public double Output_kWh_m2a;
            public double ModuleAreaAperature_m2;
            public int Check_CollectorType_VTC_FPC;

            public int Check_SupportHeating;  // input not programmed
            public int Check_DHW_Priority;  // input not programmed


            public double SpecificCollectorArea_m2_Pers;
            public double TotalStorageVolume_litre;
            public double VolumeStandbyPart_Top_litre; // if >0 storage is split on top and bottom
            public double VolumeSolarPart_Bottom_litre;
            public double SpecificHeatLossesSolarStorage_Total_W_K;
            public double TypicalTemperatureDHW_Solar_degreeC;
            public double MonthlyHeatLoadDHWProduction_kWh_month;
            public double AnnualHeatLoadDHWProduction_kWh_a;

            public double ReductFactor_Shading_Horizont_Winter;
            public double ReductFactor_Shading_Horizont_Summer;

            public double ReductionFactorShading;
            public double optimal_StorageVolume_Bottom_litre;
            public double actual_StorageVolume_Bottom_litre;
            public double CorrectionForStorage;

            public double SolarVar_eta0;
            public double SolarVar_Fr_k1;
            public double SolarVar_Fr_k2;
            public double SolarVar_Kdir50;
            public double SolarVar_TW;
            public double SolarVar_Tm;
            public double SolarVar_Tref_DHW;

            public double EstimatedSolarFractionOfDHWProduction;
            public double EstimatedSolarFractionOfHeatingProduction;

            public double SolarContributionToUsefullHeat_kWh_a;
            public double SolarContributionToUsefullHeatHeating_kWh_a;
            public double SpecificSolarContributionToUsefullHeat_kWh_m2a;
            public double SpecificSolarContributionToUsefullHeatHeating_kWh_m2a;

            public double SolarCoverage;

            public double SolarStorageHeatLosses_StandbyPartOnly_W;
            public double SolarStorageHeatLosses_Total_W;

            public double SolarCoverage_WithoutLaundryDish;
            public double AnnualSolarFractionOfDHWProduction_WithoutLaundryDish;
            public double SolarContributionToUsefullHeat_WithoutLaundryDish_kWh_a;
            public double BoundarySolarContribution_WithoutLaundryDish_kWh_a;

            public void set_Parameters(double h0_, double k1_W_m2K_, double k2_W_m2K2_, double C_kJ_m2K_, double Kdir_, double Kdfu_, double Output_kWh_m2a_, double ModuleAreaAperature_m2_, int Check_CollectorType_VTC_FPC_)
            {
                // ID is reset to 0 on every call, whatever it held before.
                ID = 0;
                h0 = h0_;
                k1_W_m2K = k1_W_m2K_;
                k2_W_m2K2 = k2_W_m2K2_;
                C_kJ_m2K = C_kJ_m2K_;
                Kdir = Kdir_;
                Kdfu = Kdfu_;
                Output_kWh_m2a = Output_kWh_m2a_;
                ModuleAreaAperature_m2 = ModuleAreaAperature_m2_;
                // The passed choice is stored one lower, turning a one-based selection into a
                // zero-based one: 1 → 0, 2 → 1. Passing 0 would store −1.
                Check_CollectorType_VTC_FPC = Check_CollectorType_VTC_FPC_ - 1;
            }


        }


    }
}
