/*
 * Defines a table of per-carrier factors and a data holder for a room utilization pattern. The
 * factor table can be filled from one of two built-in sets or from caller values. c_EnergySource's
 * constructor picks a built-in set through set_Region, and set_Values can later overwrite every
 * carrier at once. c_UtilizationPattern only declares fields, and nothing in it computes or checks
 * them.
 */
namespace phpp
{
    public partial class c_phpp
    {

        /// <summary>
        /// Each field holds one factor per energy carrier, and the values depend on which of the
        /// two sets set_Region loaded or what set_Values was given.
        /// </summary>
        public class c_EnergySource
        {
            public double none;
            public double Oil;
            public double NaturalGas;
            public double LPG;
            public double HardCoal;
            public double Wood;
            public double Electric_Mix;
            public double Electric_Photovoltaics;
            public double a9_DistrictHeatHardCoalCGS70PHC;
            public double a10_DistrictHeatHardCoalCGS30PHC;
            public double a11_DistrictHeatHardCoalHS0PHC;
            public double a12_GasCGSGasCGS70PHC;
            public double a13_GasCGSGasCGS30PHC;
            public double a14_GasCGSGasHS0PHC;
            public double a15_HeatingOilElCGSOilCGS70PHC;
            public double a16_HeatingOilElCGSOilCGS30PHC;
            public double a17_HeatingOilElCGSOilHS0PHC;
            /// <summary>
            /// A CO2 argument of exactly 1 loads the second set in set_Region; any other value, 0
            /// or 2 alike, loads the first. The region is always 1 here, which is the only region
            /// that set_Region fills.
            /// </summary>
            public c_EnergySource(int CO2)
            {
                if (CO2 == 1)
                {
                    set_Region(1, 1);
                }
                else
                {
                    set_Region(1, 0);
                }
            }
            /// <summary>
            /// Check_CO2 of 0 selects the first set and any other value selects the second. Only
            /// Region 1 assigns anything. For any other region the method returns without touching
            /// the fields, so a new object keeps all zeros and an existing one keeps its previous
            /// values.
            /// </summary>
            public void set_Region(int Region, int Check_CO2)
            {
                if (Check_CO2 == 0)
                {
                    if ((Region == 1))
                    {
                        none = 0.0;
                        Oil = 1.10;
                        NaturalGas = 1.10;
                        LPG = 1.10;
                        HardCoal = 1.10;
                        Wood = 0.20;
                        Electric_Mix = 2.6;
                        Electric_Photovoltaics = 0.70;
                        a9_DistrictHeatHardCoalCGS70PHC = 0.8;
                        a10_DistrictHeatHardCoalCGS30PHC = 1.1;
                        a11_DistrictHeatHardCoalHS0PHC = 1.5;
                        a12_GasCGSGasCGS70PHC = 0.7;
                        a13_GasCGSGasCGS30PHC = 1.1;
                        a14_GasCGSGasHS0PHC = 1.5;
                        a15_HeatingOilElCGSOilCGS70PHC = 0.8;
                        a16_HeatingOilElCGSOilCGS30PHC = 1.1;
                        a17_HeatingOilElCGSOilHS0PHC = 1.6;
                    }
                }
                else
                {
                    if (Region == 1)
                    {
                        none = 0.0;
                        Oil = 0.310;
                        NaturalGas = 0.250;
                        LPG = 0.270;
                        HardCoal = 0.440;
                        Wood = 0.050;
                        Electric_Mix = 0.680;
                        Electric_Photovoltaics = 0.250;
                        a9_DistrictHeatHardCoalCGS70PHC = 0.240;
                        a10_DistrictHeatHardCoalCGS30PHC = 0.320;
                        a11_DistrictHeatHardCoalHS0PHC = 0.410;
                        // This is the only negative value in either built-in set.
                        a12_GasCGSGasCGS70PHC = -0.07;
                        a13_GasCGSGasCGS30PHC = 0.130;
                        a14_GasCGSGasHS0PHC = 0.320;
                        a15_HeatingOilElCGSOilCGS70PHC = 0.1;
                        a16_HeatingOilElCGSOilCGS30PHC = 0.250;
                        a17_HeatingOilElCGSOilHS0PHC = 0.41;
                    }
                }
            }
            /// <summary>
            /// Overwrites all sixteen carrier factors with caller values, whichever set was loaded
            /// before. The field none is not a parameter and is reset to 0.0 here, so it stays zero
            /// in every path.
            /// </summary>
            public void set_Values(double Oil_, double NaturalGas_, double LPG_, double HardCoal_, double Wood_, double Electric_Mix_, double Electric_Photovoltaics_, double a9_DistrictHeatHardCoalCGS70PHC_, double a10_DistrictHeatHardCoalCGS30PHC_, double a11_DistrictHeatHardCoalHS0PHC_, double a12_GasCGSGasCGS70PHC_, double a13_GasCGSGasCGS30PHC_, double a14_GasCGSGasHS0PHC_, double a15_HeatingOilElCGSOilCGS70PHC_, double a16_HeatingOilElCGSOilCGS30PHC_, double a17_HeatingOilElCGSOilHS0PHC_)
            {
                none = 0.0;
                Oil = Oil_;
                NaturalGas = NaturalGas_;
                LPG = LPG_;
                HardCoal = HardCoal_;
                Wood = Wood_;
                Electric_Mix = Electric_Mix_;
                Electric_Photovoltaics = Electric_Photovoltaics_;
                a9_DistrictHeatHardCoalCGS70PHC = a9_DistrictHeatHardCoalCGS70PHC_;
                a10_DistrictHeatHardCoalCGS30PHC = a10_DistrictHeatHardCoalCGS30PHC_;
                a11_DistrictHeatHardCoalHS0PHC = a11_DistrictHeatHardCoalHS0PHC_;
                a12_GasCGSGasCGS70PHC = a12_GasCGSGasCGS70PHC_;
                a13_GasCGSGasCGS30PHC = a13_GasCGSGasCGS30PHC_;
                a14_GasCGSGasHS0PHC = a14_GasCGSGasHS0PHC_;
                a15_HeatingOilElCGSOilCGS70PHC = a15_HeatingOilElCGSOilCGS70PHC_;
                a16_HeatingOilElCGSOilCGS30PHC = a16_HeatingOilElCGSOilCGS30PHC_;
                a17_HeatingOilElCGSOilHS0PHC = a17_HeatingOilElCGSOilHS0PHC_;
            }
        }

        public partial class c_UtilizationPattern
        {
            /// <summary>
            /// This part only declares fields. Nothing in it relates the daily figures to the
            /// annual hour figures or checks that the begin and end hours are in range.
            /// </summary>
            public int ID_RoomCategory;
            public string Utilization_Pattern;
            public bool Utilization_Pattern_Aktiv;
            public double BeginUtilization_h;
            public double EndUtilization_h;
            public double DailyUtilizationHours_h_day;
            public double AnnualUtilizationDays_day_a;
            public double AnnualUtilizationHours_h_a;
            public double AnnualUtilizationHoursDaytime_h_a;
            public double AnnualUtilizationHoursNighttime_h_a;
            public double DailyHeatingOperationHours_h_day;
            public double DailyVentilationOperatingHours_h_day;
            public double IlluminationLevel_lux;
            public double HeightOfUtilizationLevel_1_m;
            public double HeightOfUtilizationLevel_2_m;
            public double RelativeAbsenteeism;
            public double PartUseFactorOfBuildingOperatingPeriodForLighting;
            public double RoomSetpointTemperature_degreeC;
            public double HeatingTemperatureReduction_K;
            public double NumberOfMaxTabsPerDay;
            /// <summary>
            /// Inside this class a bare NaN refers to this double field, not to double.NaN, which
            /// must then be written out in full.
            /// </summary>
            public double NaN;
            public double AverageOccupancy_m2_Pers;
        }
    }
}
