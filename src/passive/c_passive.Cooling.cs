/*
 * Computes the building's summer cooling balance and stores every result in fields of c_passive
 * shared with the rest of the class. calc_cooling builds per-condition arrays: entries 0–11 are
 * the months, and entries 12–15 split July (index 6) into a peak day, a 4-day block, a 12-day
 * block and a 14-day remainder. Those blocks last 24, 96, 288 and 336 hours, which add back to
 * July's 744. From climate inputs it derives degree-hours and losses, then night and window
 * ventilation benefits from a sinusoidal daily temperature model, then a utilisation factor and
 * the useful demand per condition. Annual sums drop the July month entry, component losses are
 * pushed into the area, thermal-bridge and window collections, and annual gains and demand follow.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;

using System.Linq;

namespace passive
{
    public partial class c_passive
    {
        #region COOLING

        /// <summary>
        /// Returns nothing; all results go to fields. Per-condition arrays share one index scheme:
        /// 0–11 months, 12 the peak day, 13 and 14 the 4- and 12-day blocks, and 15 the rest of
        /// July.
        /// </summary>
        void calc_cooling()
        {
            // Radiation in kWh/m² for each condition and orientation. Entries 0–11 receive the
            // monthly values; 12–15 receive the July split computed below.
            double[] radiationSouthKombi_Day_kWh_m2 = new double[CountCoolingConditions];
            double[] radiationEastKombi_Day_kWh_m2 = new double[CountCoolingConditions];
            double[] radiationNorthKombi_Day_kWh_m2 = new double[CountCoolingConditions];
            double[] radiationWestKombi_Day_kWh_m2 = new double[CountCoolingConditions];
            double[] radiationHorizontalKombi_Day_kWh_m2 = new double[CountCoolingConditions];

            // Default day counts are the twelve months, then 1, 4, 12 and 14 days for the July
            // split (summing to 31), plus a trailing 1. The loop below overwrites the leading
            // entries from DaysInMonths.
            double[] DaysInMonth = new double[] { 31.0, 28.0, 31.0, 30.0, 31.0, 30.0, 31.0, 31.0, 30.0, 31.0, 30.0, 31.0, 1.0, 4.0, 12.0, 14.0, 1.0 };
            // Hour weights per condition. Entries 12–15 (24, 96, 288, 336 h) add up to 744 h,
            // which the July mean formulas below rely on. The leading entries are replaced by
            // MonthlyHours.
            double[] MonthlyHoursPerConditionsKombi = new double[] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31, 24, 96, 288, 336, 24 };

            // Sky and ground temperatures per condition, filled the same way as the ambient values
            // below.
            double[] SkyTemperature_Cooling = new double[CountCoolingConditions];
            double[] GroundTemperature_Cooling = new double[CountCoolingConditions];

            // Copies as many entries as DaysInMonths holds into both arrays. MonthlyHours is read
            // with the same bound, so neither source may be shorter than DaysInMonths or longer
            // than these arrays.
            for (int i = 0; i < DaysInMonths.Length; i++)
            {
                DaysInMonth[i] = DaysInMonths[i];
                MonthlyHoursPerConditionsKombi[i] = MonthlyHours[i];
            }

            // Temperature rises above July's mean for the peak day and the 4- and 12-day blocks:
            // the full, half and quarter gap to the cooling-load design temperature. Example: a
            // design value of 30 °C and a July mean of 20 °C give 10, 5 and 2.5 K.
            Delta_Temperature_Cooling = new double[3];
            Delta_Temperature_Cooling[0] = CoolingLoad_AmbientTemperature_degreeC[0] - AmbientTemperature_degreeC[6];
            Delta_Temperature_Cooling[1] = 0.5 * (CoolingLoad_AmbientTemperature_degreeC[0] - AmbientTemperature_degreeC[6]);
            Delta_Temperature_Cooling[2] = 0.25 * (CoolingLoad_AmbientTemperature_degreeC[0] - AmbientTemperature_degreeC[6]);

            // Mean for the remaining 336 h, chosen so that the hour-weighted average of all four
            // blocks equals July's mean. With the example above: (20·744 − (24·30 + 96·25 +
            // 288·22.5)) / 336 = (14880 − 9600)/336 ≈ 15.71 °C.
            double mean_AmbientKombi = (AmbientTemperature_degreeC[6] * 744 - (24 * (AmbientTemperature_degreeC[6] + Delta_Temperature_Cooling[0]) + 96 * (AmbientTemperature_degreeC[6] + Delta_Temperature_Cooling[1]) + 288 * (AmbientTemperature_degreeC[6] + Delta_Temperature_Cooling[2]))) / 336;
            // Sky temperature is split with the same ambient deltas, so the sky keeps the same
            // offsets as the air.
            double mean_SkyKombi = (SkyTemperature[6] * 744 - (24 * (SkyTemperature[6] + Delta_Temperature_Cooling[0]) + 96 * (SkyTemperature[6] + Delta_Temperature_Cooling[1]) + 288 * (SkyTemperature[6] + Delta_Temperature_Cooling[2]))) / 336;

            // Month entries are copied first, and entries 12–14 are then overwritten.
            // AmbientTemperature_degreeC must not be longer than the cooling arrays.
            for (int i = 0; i < AmbientTemperature_degreeC.Length; i++)
            {
                AmbientTemperature_Cooling[i] = AmbientTemperature_degreeC[i];
                SkyTemperature_Cooling[i] = SkyTemperature[i];
                GroundTemperature_Cooling[i] = GroundTemperature_degreeC[i];
            }

            // Conditions 12–14 add the three deltas to July's ambient and sky values. Ground gets
            // no uplift; every split block uses July's ground value.
            for (int i = 0; i < Delta_Temperature_Cooling.Length; i++)
            {
                AmbientTemperature_Cooling[12 + i] = AmbientTemperature_degreeC[6] + Delta_Temperature_Cooling[i];
                SkyTemperature_Cooling[12 + i] = SkyTemperature[6] + Delta_Temperature_Cooling[i];
                GroundTemperature_Cooling[12 + i] = GroundTemperature_degreeC[6];
            }

            // Condition 15 takes the remaining-period means computed above.
            AmbientTemperature_Cooling[15] = mean_AmbientKombi;
            SkyTemperature_Cooling[15] = mean_SkyKombi;
            GroundTemperature_Cooling[15] = GroundTemperature_degreeC[6];

            // Months 0–11 take the monthly radiation totals unchanged. Opaque-surface gains come
            // from SumRadiatonSurfaces, already in kWh.
            for (int i = 0; i < 12; i++)
            {
                radiationNorthKombi_Day_kWh_m2[i] = RadiationNorthMonthly[i];
                radiationEastKombi_Day_kWh_m2[i] = RadiationEastMonthly[i];
                radiationSouthKombi_Day_kWh_m2[i] = RadiationSouthMonthly[i];
                radiationWestKombi_Day_kWh_m2[i] = RadiationWestMonthly[i];
                radiationHorizontalKombi_Day_kWh_m2[i] = RadiationHorizontalMonthly[i];
                RadiationHeatGainOpaque_Cooling_kWh[i] = SumRadiatonSurfaces[i];
            }
            // The peak day is the smaller of entry 14 × 0.024 (24/1000, a daily total) and July's
            // daily average scaled by Solarzuschlagsfaktor_max. The blocks add half and a quarter
            // of the peak's excess over the daily average, times 4 and 12 days, and the remainder
            // is what is left of July's total. Example: 155 kWh/m² in both arrays and a peak of 8
            // give blocks (5+1.5)·4 = 26 and (5+0.75)·12 = 69, leaving 155 − 103 = 52.
            double RadiationNorth_KombiMax = Math.Min(RadiationNorthMonthly[14] * 0.024, RadiationNorthMonthly[6] * Solarzuschlagsfaktor_max / 31.0);
            double[] RadiationNorth_KombiSpeicher = new double[] { (RadiationNorth[6] / 31.0 + (RadiationNorth_KombiMax - RadiationNorth[6] / 31.0) * 0.5) * 4, (RadiationNorth[6] / 31.0 + (RadiationNorth_KombiMax - RadiationNorth[6] / 31.0) * 0.25) * 12 };
            double RadiationNorthKombi_Kombi = RadiationNorthMonthly[6] - (RadiationNorth_KombiMax + RadiationNorth_KombiSpeicher[0] + RadiationNorth_KombiSpeicher[1]);

            // East uses the same peak, block and remainder split as north.
            double RadiationEast_KombiMax = Math.Min(RadiationEastMonthly[14] * 0.024, RadiationEastMonthly[6] * Solarzuschlagsfaktor_max / 31.0);
            double[] RadiationEast_KombiSpeicher = new double[] { (RadiationEast[6] / 31.0 + (RadiationEast_KombiMax - RadiationEast[6] / 31.0) * 0.5) * 4, (RadiationEast[6] / 31.0 + (RadiationEast_KombiMax - RadiationEast[6] / 31.0) * 0.25) * 12 };
            double RadiationEastKombi_Kombi = RadiationEastMonthly[6] - (RadiationEast_KombiMax + RadiationEast_KombiSpeicher[0] + RadiationEast_KombiSpeicher[1]);

            // South uses the same split as north.
            double RadiationSouth_KombiMax = Math.Min(RadiationSouthMonthly[14] * 0.024, RadiationSouthMonthly[6] * Solarzuschlagsfaktor_max / 31.0);
            double[] RadiationSouth_KombiSpeicher = new double[] { (RadiationSouth[6] / 31.0 + (RadiationSouth_KombiMax - RadiationSouth[6] / 31.0) * 0.5) * 4, (RadiationSouth[6] / 31.0 + (RadiationSouth_KombiMax - RadiationSouth[6] / 31.0) * 0.25) * 12 };
            double RadiationSouthKombi_Kombi = RadiationSouthMonthly[6] - (RadiationSouth_KombiMax + RadiationSouth_KombiSpeicher[0] + RadiationSouth_KombiSpeicher[1]);

            // West uses the same split as north.
            double RadiationWest_KombiMax = Math.Min(RadiationWestMonthly[14] * 0.024, RadiationWestMonthly[6] * Solarzuschlagsfaktor_max / 31.0);
            double[] RadiationWest_KombiSpeicher = new double[] { (RadiationWest[6] / 31.0 + (RadiationWest_KombiMax - RadiationWest[6] / 31.0) * 0.5) * 4, (RadiationWest[6] / 31.0 + (RadiationWest_KombiMax - RadiationWest[6] / 31.0) * 0.25) * 12 };
            double RadiationWestKombi_Kombi = RadiationWestMonthly[6] - (RadiationWest_KombiMax + RadiationWest_KombiSpeicher[0] + RadiationWest_KombiSpeicher[1]);

            double RadiationHorizontal_KombiMax = Math.Min(RadiationHorizontalMonthly[14] * 0.024, RadiationHorizontalMonthly[6] * Solarzuschlagsfaktor_max / 31.0);
            // The horizontal blocks take their daily average from RadiationGlobal, while the cap
            // and the remainder use RadiationHorizontalMonthly. The remainder still makes the four
            // entries sum to the monthly total.
            double[] RadiationHorizontal_KombiSpeicher = new double[] { (RadiationGlobal[6] / 31.0 + (RadiationHorizontal_KombiMax - RadiationGlobal[6] / 31.0) * 0.5) * 4, (RadiationGlobal[6] / 31.0 + (RadiationHorizontal_KombiMax - RadiationGlobal[6] / 31.0) * 0.25) * 12 };
            double RadiationHorizontalKombi_Kombi = RadiationHorizontalMonthly[6] - (RadiationHorizontal_KombiMax + RadiationHorizontal_KombiSpeicher[0] + RadiationHorizontal_KombiSpeicher[1]);

            // Opaque-surface radiation takes entry 12 × 0.024 as its peak with no cap against the
            // July average, then uses the same block and remainder split.
            double RadiationSummer_KombiMax = SumRadiatonSurfaces[12] * 0.024;
            double[] RadiationSummer_KombiSpeicher = new double[] { (SumRadiatonSurfaces[6] / 31.0 + (RadiationSummer_KombiMax - SumRadiatonSurfaces[6] / 31.0) * 0.5) * 4, (SumRadiatonSurfaces[6] / 31.0 + (RadiationSummer_KombiMax - SumRadiatonSurfaces[6] / 31.0) * 0.25) * 12 };
            double RadiationSummerKombi_Kombi = SumRadiatonSurfaces[6] - (RadiationSummer_KombiMax + RadiationSummer_KombiSpeicher[0] + RadiationSummer_KombiSpeicher[1]);

            // Stores the peak day in condition 12 for every orientation and for the opaque gains.
            radiationNorthKombi_Day_kWh_m2[12] = RadiationNorth_KombiMax;
            radiationSouthKombi_Day_kWh_m2[12] = RadiationSouth_KombiMax;
            radiationEastKombi_Day_kWh_m2[12] = RadiationEast_KombiMax;
            radiationWestKombi_Day_kWh_m2[12] = RadiationWest_KombiMax;
            radiationHorizontalKombi_Day_kWh_m2[12] = RadiationHorizontal_KombiMax;
            RadiationHeatGainOpaque_Cooling_kWh[12] = RadiationSummer_KombiMax;

            // i − 13 maps conditions 13 and 14 onto block 0 (4 days) and block 1 (12 days).
            for (int i = 13; i < 15; i++)
            {
                radiationNorthKombi_Day_kWh_m2[i] = RadiationNorth_KombiSpeicher[i - 13];
                radiationSouthKombi_Day_kWh_m2[i] = RadiationSouth_KombiSpeicher[i - 13];
                radiationEastKombi_Day_kWh_m2[i] = RadiationEast_KombiSpeicher[i - 13];
                radiationWestKombi_Day_kWh_m2[i] = RadiationWest_KombiSpeicher[i - 13];
                radiationHorizontalKombi_Day_kWh_m2[i] = RadiationHorizontal_KombiSpeicher[i - 13];
                RadiationHeatGainOpaque_Cooling_kWh[i] = RadiationSummer_KombiSpeicher[i - 13];
            }
            // The remainder goes to condition 15, so entries 12–15 together carry July's total.
            radiationNorthKombi_Day_kWh_m2[15] = RadiationNorthKombi_Kombi;
            radiationSouthKombi_Day_kWh_m2[15] = RadiationSouthKombi_Kombi;
            radiationEastKombi_Day_kWh_m2[15] = RadiationEastKombi_Kombi;
            radiationWestKombi_Day_kWh_m2[15] = RadiationWestKombi_Kombi;
            radiationHorizontalKombi_Day_kWh_m2[15] = RadiationHorizontalKombi_Kombi;
            RadiationHeatGainOpaque_Cooling_kWh[15] = RadiationSummerKombi_Kombi;


            // Degree-hours in kKh are hours × (limit − temperature) / 1000. They turn negative
            // when a condition is warmer than the overheating limit, and the loss terms then act
            // as gains. Example: 24 h at 30 °C against a 25 °C limit gives −0.12 kKh, which at 200
            // W/K is −24 kWh.
            for (int i = 0; i < MonthlyHoursPerConditionsKombi.Length; i++)
            {
                HeatingDegreeHoursExterior_Cooling_kKh[i] = MonthlyHoursPerConditionsKombi[i] * (OverheatingLimit_degreeC - AmbientTemperature_Cooling[i]) / 1000;
                HeatingDegreeHoursSky_Cooling_kKh[i] = MonthlyHoursPerConditionsKombi[i] * (OverheatingLimit_degreeC - SkyTemperature_Cooling[i]) / 1000;
                HeatingDegreeHoursGround_Cooling_kKh[i] = MonthlyHoursPerConditionsKombi[i] * (OverheatingLimit_degreeC - GroundTemperature_Cooling[i]) / 1000;
                // The SHX term uses one average ground-surface temperature for every condition.
                HeatingDegreeHoursSHX_Cooling_kKh[i] = MonthlyHoursPerConditionsKombi[i] * (OverheatingLimit_degreeC - AverageGroundSurfaceTemperature_degreeC) / 1000;

                // W/K times kKh gives kWh directly. The perimeter thermal bridge is added to the
                // exterior path and subtracted from the ground conductance, so it is counted once,
                // on the ambient side.
                LossesExterior_Intern_Cooling_kWh[i] = (VentilationConductanceAmbient_W_K + Conductance_Exterior_Summer_W_K + LengthThermalBridgePerimeter_m * TBLossCoefficientPerimeter) * HeatingDegreeHoursExterior_Cooling_kKh[i];
                LossesGround_Intern_Cooling_kWh[i] = (Conductance_Ground_W_K - LengthThermalBridgePerimeter_m * TBLossCoefficientPerimeter) * HeatingDegreeHoursGround_Cooling_kKh[i];
                LossesSHX_Cooling_kWh[i] = VentilationConductanceGround1_W_K * HeatingDegreeHoursSHX_Cooling_kKh[i];

                // The air and sky corrections act on their own degree-hours and are kept separate,
                // so the annual sums can fold them into the ambient degree-hours.
                LossesAdditionalAmbientConvective_Cooling_kWh[i] = HeatingDegreeHoursExterior_Cooling_kKh[i] * CorrectionConductanceAir;
                LossesAdditionalAmbientRadiative_Cooling_kWh[i] = HeatingDegreeHoursSky_Cooling_kKh[i] * CorrectionConductanceSky;

                // Exterior totals include both corrections; ground totals include the SHX path.
                LossesExterior_Cooling_kWh[i] = LossesExterior_Intern_Cooling_kWh[i] + LossesAdditionalAmbientConvective_Cooling_kWh[i] + LossesAdditionalAmbientRadiative_Cooling_kWh[i];
                LossesGround_Cooling_kWh[i] = LossesGround_Intern_Cooling_kWh[i] + LossesSHX_Cooling_kWh[i];
            }
            // Hour offset, from −6 to +6, at which a sinusoidal day, ambient + swing·sin(2πt/24),
            // reaches the limit: t = 12/π·asin((limit − ambient)/swing). Outside the swing's reach
            // it is pinned at ±6, which also keeps Asin's argument within [−1, 1]. Example: limit
            // 25, ambient 20 and swing 10 give asin(0.5) = π/6, so t = 2 h.
            double[] DeltaT_Night = new double[CountCoolingConditions];
            for (int i = 0; i < DeltaT_Night.Length; i++)
            {
                if (OverheatingLimit_degreeC >= AmbientTemperature_Cooling[i] + DailyTemperatureSwingSummer_K)
                {
                    DeltaT_Night[i] = 6;
                }
                else if (OverheatingLimit_degreeC <= AmbientTemperature_Cooling[i] - DailyTemperatureSwingSummer_K)
                {
                    DeltaT_Night[i] = -6;
                }
                else
                {
                    DeltaT_Night[i] = 12.0 / Math.PI * Math.Asin((OverheatingLimit_degreeC - AmbientTemperature_Cooling[i]) / DailyTemperatureSwingSummer_K);
                }
            }
            // Heat the mass can release per condition while cooling from the limit to the minimum
            // acceptable indoor temperature: ΔT × Capacity_Wh_K / 1000 × days, in kWh. It bounds
            // every ventilation benefit below. Example: 5 K × 10 000 Wh/K × 31 days gives 1550
            // kWh.
            double[] VolumeNightVentilationHeatCapacity_Max_kWh = new double[CountCoolingConditions];
            for (int i = 0; i < DaysInMonth.Length; i++)
            {
                VolumeNightVentilationHeatCapacity_Max_kWh[i] = (OverheatingLimit_degreeC - MinimumAcceptableIndoorTemperature_degreeC) * Capacity_Wh_K / 1000 * DaysInMonth[i];
            }

            // Choice_WindowNightVentilation 3 or 4 switches on the night rate, and 2 or 4 the
            // window rate. So 4 uses both, any other value neither, and both take the same
            // corresponding rate.
            double AirChangeRateNightVentilation_Cooling_1_h;
            if (Choice_WindowNightVentilation == 3 || Choice_WindowNightVentilation == 4)
            {
                AirChangeRateNightVentilation_Cooling_1_h = CorrespondingAirChangeRateNightVentilation_1_h;
            }
            else
            {
                AirChangeRateNightVentilation_Cooling_1_h = 0;
            }

            if (Choice_WindowNightVentilation == 2 || Choice_WindowNightVentilation == 4)
            {
                AirChangeRateWindowVentilation_Cooling_1_K = CorrespondingAirChangeRateNightVentilation_1_h;
            }
            else
            {
                AirChangeRateWindowVentilation_Cooling_1_K = 0;
            }

            double TimeConstant_NightVentilationSummer_Cooling;
            TimeConstant_NightVentilationSummer_Cooling = double.NaN;
            // Combines 0.34 × rate × volume in series with 6.75 × floor area. The result is added
            // to the conductances below. With a zero rate the first reciprocal is infinity and the
            // total is 0; the NaN check maps any other undefined result to 0.
            TimeConstant_NightVentilationSummer_Cooling = 1 / (1 / (0.34 * AirChangeRateNightVentilation_Cooling_1_h * RoomVentilationVolume_m3) + 1 / (6.75 * TreatedFloorArea_m2));

            if (double.IsNaN(TimeConstant_NightVentilationSummer_Cooling))
            {
                TimeConstant_NightVentilationSummer_Cooling = 0;
            }

            // Time constants in hours: capacity over the summed conductances, once without and
            // once with the night-ventilation term. HeatLossParameter is the exponent of the
            // utilisation factor below; τ = 80 h gives 1 + 80/16 = 6.
            TimeConst_Cooling = Capacity_Wh_K / (VentilationConductanceAmbient_W_K + VentilationConductanceGround1_W_K + Conductance_Exterior_Summer_W_K + Conductance_Ground_W_K);
            TimeConst_Cooling_With_Air = Capacity_Wh_K / (VentilationConductanceAmbient_W_K + VentilationConductanceGround1_W_K + Conductance_Exterior_Summer_W_K + Conductance_Ground_W_K + TimeConstant_NightVentilationSummer_Cooling);
            double HeatLossParameter = 1 + TimeConst_Cooling / 16;

            // Heat taken from the mass per condition: days × capacity × (limit − temperature at
            // the end of the ventilation window) / 1000. The bracket is the periodic response of
            // one time constant to a sinusoidal day with ω = 2π/24, plus the starting gap decayed
            // by exp(−(12 + 2·offset)/τ). The window runs from 0 h at offset −6 to 24 h at +6. The
            // first array uses τ with night ventilation, the second τ without.
            double[] Heat_Losses_Casual_Cooling = new double[DaysInMonth.Length];
            double[] Heat_Losses_All_Cooling = new double[DaysInMonth.Length];
            for (int i = 0; i < DaysInMonth.Length; i++)
            {
                Heat_Losses_Casual_Cooling[i] = DaysInMonth[i] * Capacity_Wh_K * (OverheatingLimit_degreeC - ((AmbientTemperature_Cooling[i] + DailyTemperatureSwingSummer_K / (1 / TimeConst_Cooling_With_Air + TimeConst_Cooling_With_Air * Math.Pow(2 * Math.PI / 24, 2)) * ((1 / TimeConst_Cooling_With_Air) * Math.Sin(2 * Math.PI / 24 * DeltaT_Night[i]) - (2 * Math.PI / 24) * Math.Cos(2 * Math.PI / 24 * DeltaT_Night[i])) + (OverheatingLimit_degreeC - AmbientTemperature_Cooling[i] - DailyTemperatureSwingSummer_K / (1 / TimeConst_Cooling_With_Air + TimeConst_Cooling_With_Air * Math.Pow(2 * Math.PI / 24, 2)) * ((1 / TimeConst_Cooling_With_Air) * Math.Sin(2 * Math.PI / 24 * DeltaT_Night[i]) + (2 * Math.PI / 24) * Math.Cos(2 * Math.PI / 24 * DeltaT_Night[i]))) * Math.Exp(-1 / TimeConst_Cooling_With_Air * (12 + 2 * DeltaT_Night[i]))))) / 1000;
                Heat_Losses_All_Cooling[i] = DaysInMonth[i] * Capacity_Wh_K * (OverheatingLimit_degreeC - ((AmbientTemperature_Cooling[i] + DailyTemperatureSwingSummer_K / (1 / TimeConst_Cooling + TimeConst_Cooling * Math.Pow(2 * Math.PI / 24, 2)) * ((1 / TimeConst_Cooling) * Math.Sin(2 * Math.PI / 24 * DeltaT_Night[i]) - (2 * Math.PI / 24) * Math.Cos(2 * Math.PI / 24 * DeltaT_Night[i])) + (OverheatingLimit_degreeC - AmbientTemperature_Cooling[i] - DailyTemperatureSwingSummer_K / (1 / TimeConst_Cooling + TimeConst_Cooling * Math.Pow(2 * Math.PI / 24, 2)) * ((1 / TimeConst_Cooling) * Math.Sin(2 * Math.PI / 24 * DeltaT_Night[i]) + (2 * Math.PI / 24) * Math.Cos(2 * Math.PI / 24 * DeltaT_Night[i]))) * Math.Exp(-1 / TimeConst_Cooling * (12 + 2 * DeltaT_Night[i]))))) / 1000;
            }
            #region capping night ventilaction
            // Both cases are capped by the storage bound before subtracting, so the net night
            // benefit is only the extra removal the ventilated case achieves within that bound.
            for (int i = 0; i < DaysInMonth.Length; i++)
            {
                Heat_Losses_Casual_Cooling[i] = Math.Min(VolumeNightVentilationHeatCapacity_Max_kWh[i], Heat_Losses_Casual_Cooling[i]);
                Heat_Losses_All_Cooling[i] = Math.Min(VolumeNightVentilationHeatCapacity_Max_kWh[i], Heat_Losses_All_Cooling[i]);
                Net_NightVentilation_kWh[i] = Heat_Losses_Casual_Cooling[i] - Heat_Losses_All_Cooling[i];
            }
            #endregion
            double[] sin_DeltaT = new double[CountCoolingConditions];
            double[] TimeConstantWindowVentilation = new double[CountCoolingConditions];
            double[] Heat_Losses_WindowVentilation_1 = new double[CountCoolingConditions];
            double[] Heat_Losses_WindowVentilation_2 = new double[CountCoolingConditions];

            for (int i = 0; i < DaysInMonth.Length; i++)
            {
                // Driver for window ventilation. For offsets ≥ 0 the min(0, ·) terms vanish,
                // leaving (limit − ambient) + 2/π·swing; negative offsets shrink both parts.
                // Example: limit 25, ambient 20, swing 10 and offset 2 give 5 + 6.37 = 11.37.
                sin_DeltaT[i] = (OverheatingLimit_degreeC - AmbientTemperature_Cooling[i]) * (Math.Min(0, DeltaT_Night[i]) / 3 + 1) + 2 / Math.PI * DailyTemperatureSwingSummer_K * (2 * Math.Cos(2 * Math.PI / 24 * Math.Min(0, DeltaT_Night[i])) - 1);
                double TimeConstWindowVentilation;
                // Window airflow scales with the square root of that driver and is combined in
                // series with the floor term. With window ventilation off the added term is 0, so
                // this τ equals TimeConst_Cooling and the net window benefit is 0.
                if (AirChangeRateWindowVentilation_Cooling_1_K > 0)
                {
                    TimeConstWindowVentilation = 1 / (1 / (0.34 * AirChangeRateWindowVentilation_Cooling_1_K * RoomVentilationVolume_m3 * Math.Sqrt(sin_DeltaT[i])) + 1 / (6.75 * TreatedFloorArea_m2));
                }
                else
                {
                    TimeConstWindowVentilation = 0;
                }
                TimeConstantWindowVentilation[i] = Capacity_Wh_K / (VentilationConductanceAmbient_W_K + VentilationConductanceGround1_W_K + Conductance_Exterior_Summer_W_K + Conductance_Ground_W_K + TimeConstWindowVentilation);
                // Heat removed over a fixed 12 h window with ω = π/12, once with the window time
                // constant and once with the plain one. Each result is clamped between 0 and the
                // storage bound, and their difference is the net window benefit.
                Heat_Losses_WindowVentilation_1[i] = Math.Min(VolumeNightVentilationHeatCapacity_Max_kWh[i], Math.Max(0, DaysInMonth[i] * Capacity_Wh_K * (OverheatingLimit_degreeC - (AmbientTemperature_Cooling[i] - DailyTemperatureSwingSummer_K / (1 / (TimeConstantWindowVentilation[i] * Math.PI / 12) + TimeConstantWindowVentilation[i] * Math.PI / 12) + (OverheatingLimit_degreeC - AmbientTemperature_Cooling[i] - DailyTemperatureSwingSummer_K / (1 / (TimeConstantWindowVentilation[i] * Math.PI / 12) + TimeConstantWindowVentilation[i] * Math.PI / 12)) * Math.Exp(-12 / TimeConstantWindowVentilation[i]))) / 1000));
                Heat_Losses_WindowVentilation_2[i] = Math.Min(VolumeNightVentilationHeatCapacity_Max_kWh[i], Math.Max(0, DaysInMonth[i] * Capacity_Wh_K * (OverheatingLimit_degreeC - (AmbientTemperature_Cooling[i] - DailyTemperatureSwingSummer_K / (1 / (TimeConst_Cooling * Math.PI / 12) + TimeConst_Cooling * Math.PI / 12) + (OverheatingLimit_degreeC - AmbientTemperature_Cooling[i] - DailyTemperatureSwingSummer_K / (1 / (TimeConst_Cooling * Math.PI / 12) + TimeConst_Cooling * Math.PI / 12)) * Math.Exp(-12 / TimeConst_Cooling))) / 1000));
                Net_WindowVentilation_kWh[i] = Heat_Losses_WindowVentilation_1[i] - Heat_Losses_WindowVentilation_2[i];

                // Total summer ventilation benefit per condition: night plus window.
                LossesSummerVentilation_Cooling_kWh[i] = Net_NightVentilation_kWh[i] + Net_WindowVentilation_kWh[i];
            }


            #region utilization factor
            // Per-condition gains in kWh are aperture × radiation for each orientation, plus
            // opaque gains and internal gains (W/m² × floor area × hours / 1000). Losses collect
            // every loss term, including both ventilation nets. Example: 2 W/m² on 100 m² for 744
            // h gives 148.8 kWh.
            for (int i = 0; i < SolarLoad_North_Cooling_kWh.Length; i++)
            {
                SolarLoad_North_Cooling_kWh[i] = SolarAperture_North_m2 * radiationNorthKombi_Day_kWh_m2[i];
                SolarLoad_East_Cooling_kWh[i] = SolarAperture_East_m2 * radiationEastKombi_Day_kWh_m2[i];
                SolarLoad_South_Cooling_kWh[i] = SolarAperture_South_m2 * radiationSouthKombi_Day_kWh_m2[i];
                SolarLoad_West_Cooling_kWh[i] = SolarAperture_West_m2 * radiationWestKombi_Day_kWh_m2[i];
                SolarLoad_Horizontal_Cooling_kWh[i] = SolarAperture_Horizontal_m2 * radiationHorizontalKombi_Day_kWh_m2[i];
                SolarLoad_OpaqueAreas_Cooling_kWh[i] = RadiationHeatGainOpaque_Cooling_kWh[i];
                InternalHeatGains_Monthly_Cooling_kWh[i] = SpecificPowerInternal_W_m2 * TreatedFloorArea_m2 * MonthlyHoursPerConditionsKombi[i] / 1000;
                TotalLoss_Monthly_Cooling[i] = LossesExterior_Intern_Cooling_kWh[i] + LossesGround_Intern_Cooling_kWh[i] + LossesSHX_Cooling_kWh[i] + LossesAdditionalAmbientConvective_Cooling_kWh[i] + LossesAdditionalAmbientRadiative_Cooling_kWh[i] + Net_NightVentilation_kWh[i] + Net_WindowVentilation_kWh[i];
                TotalGain_Monthly_Cooling[i] = SolarLoad_North_Cooling_kWh[i] + SolarLoad_East_Cooling_kWh[i] + SolarLoad_South_Cooling_kWh[i] + SolarLoad_West_Cooling_kWh[i] + SolarLoad_Horizontal_Cooling_kWh[i] + SolarLoad_OpaqueAreas_Cooling_kWh[i] + InternalHeatGains_Monthly_Cooling_kWh[i];
            }

            double[] RatioOfLossesToFreeHeatGains_Cooling_R = new double[CountCoolingConditions];

            // Loss-to-gain ratio per condition. Zero gains give infinity or NaN; a NaN ratio leads
            // to NaN demand, which the demand flags below treat as zero demand.
            for (int i = 0; i < RatioOfLossesToFreeHeatGains_Cooling_R.Length; i++)
            {
                RatioOfLossesToFreeHeatGains_Cooling_R[i] = TotalLoss_Monthly_Cooling[i] / TotalGain_Monthly_Cooling[i];
            }

            // Utilisation factor η = (1 − R^a)/(1 − R^(a+1)) with a = HeatLossParameter. R = 1
            // takes the limit a/(a+1), where the formula would be 0/0, and a negative ratio counts
            // fully as 1. Example: R = 0.5 and a = 6 give 0.984375/0.9921875 ≈ 0.992.
            for (int i = 0; i < UtilisationFactorLosses_CoolingIntern.Length; i++)
            {
                if (RatioOfLossesToFreeHeatGains_Cooling_R[i] < 0)
                {
                    UtilisationFactorLosses_CoolingIntern[i] = 1;
                }
                else if (RatioOfLossesToFreeHeatGains_Cooling_R[i] == 1)
                {
                    UtilisationFactorLosses_CoolingIntern[i] = HeatLossParameter / (HeatLossParameter + 1);
                }
                else
                {
                    UtilisationFactorLosses_CoolingIntern[i] = (1 - Math.Pow(RatioOfLossesToFreeHeatGains_Cooling_R[i], HeatLossParameter)) / (1 - Math.Pow(RatioOfLossesToFreeHeatGains_Cooling_R[i], HeatLossParameter + 1));
                }

                // Useful cooling demand is gains minus the usable part of the losses, floored at
                // 0; NaN fails the < 0 test and stays NaN. Example: 1000 kWh of gains, 500 kWh of
                // losses and η ≈ 0.992 give ≈ 504 kWh.
                UsefullCoolingEnergyDemand_Intern_kWh[i] = double.NaN;
                UsefullCoolingEnergyDemand_Intern_kWh[i] = TotalGain_Monthly_Cooling[i] - UtilisationFactorLosses_CoolingIntern[i] * TotalLoss_Monthly_Cooling[i];

                if (UsefullCoolingEnergyDemand_Intern_kWh[i] < 0)
                {
                    UsefullCoolingEnergyDemand_Intern_kWh[i] = 0;
                }
            }
            // The peak covers months 0–11 only, per m² of floor. It starts at 0, so it is never
            // negative.
            Peak_CoolingDemand_sensible_kWh_m2 = 0;
            for (int i = 0; i < 12; i++)  // max monthly ultility
            {
                if (UsefullCoolingEnergyDemand_Intern_kWh[i] / TreatedFloorArea_m2 > Peak_CoolingDemand_sensible_kWh_m2)
                {
                    Peak_CoolingDemand_sensible_kWh_m2 = UsefullCoolingEnergyDemand_Intern_kWh[i] / TreatedFloorArea_m2;
                }
            }

            // Flags a condition 1 when its demand exceeds 0.1 kWh and 0 otherwise, NaN included.
            // These flags gate the annual sums below.
            double[] ConditionUseFactorCooling = new double[CountCoolingConditions];
            for (int i = 0; i < ConditionUseFactorCooling.Length; i++)
            {
                ConditionUseFactorCooling[i] = UsefullCoolingEnergyDemand_Intern_kWh[i];
                if (double.IsNaN(UsefullCoolingEnergyDemand_Intern_kWh[i]))
                {
                    ConditionUseFactorCooling[i] = 0;
                }
                else if (UsefullCoolingEnergyDemand_Intern_kWh[i] > 0.1)
                {
                    ConditionUseFactorCooling[i] = 1;
                }
                else
                {
                    ConditionUseFactorCooling[i] = 0;
                }
            }

            double SumAirChangeRateNight = 0; double SumDayCooling = 0; double SumAirChangeRateWindow = 0;

            // The night rate scales linearly with the offset, (offset + 6)/12 of the full rate: 0
            // at −6, the full rate at +6, and two thirds at 2. The window rate is half the full
            // rate times the square root of the window driver.
            for (int i = 0; i < AirChangeRateConstantNight_Cooling.Length; i++)
            {
                AirChangeRateConstantNight_Cooling[i] = CorrespondingAirChangeRateNightVentilation_1_h * (DeltaT_Night[i] - -6) / 12;
                AirChangeRateWindow_Cooling[i] = CorrespondingAirChangeRateNightVentilation_1_h * Math.Sqrt(sin_DeltaT[i]) * 12.0 / 24;

            }

            // July's entry is replaced by the hour-weighted mean over conditions 12–15, so the
            // month-based averages below see July through its split.
            for (int i = 12; i < 16; i++)
            {
                SumAirChangeRateNight = SumAirChangeRateNight + AirChangeRateConstantNight_Cooling[i] * MonthlyHoursPerConditionsKombi[i];
                SumDayCooling = SumDayCooling + MonthlyHoursPerConditionsKombi[i];
                SumAirChangeRateWindow = SumAirChangeRateWindow + AirChangeRateWindow_Cooling[i] * MonthlyHoursPerConditionsKombi[i];
            }
            AirChangeRateConstantNight_Cooling[6] = SumAirChangeRateNight / SumDayCooling;

            // Mode 2 swaps in a zeroed night array and mode 3 a zeroed window array, after the
            // July means are computed. The discarded means never reach the totals.
            if (Choice_WindowNightVentilation == 2)
            {
                AirChangeRateConstantNight_Cooling = new double[CountCoolingConditions];
            }

            AirChangeRateWindow_Cooling[6] = SumAirChangeRateWindow / SumDayCooling;

            if (Choice_WindowNightVentilation == 3)
            {
                AirChangeRateWindow_Cooling = new double[CountCoolingConditions];
            }
            #endregion

            #region heat losses cooling period, annual
            // Annual accumulators. The Sub_ fields are reset here because the loop below adds into
            // some of them.
            double SumHeatLosses_Exterior_Intern_Cooling_kWh_kh = 0;
            double SumHeatLosses_AdditionalAmbientConvective_Cooling_kWh_kh = 0;
            double SumHeatLosses_AdditionalAmbientRadiative_Cooling_kWh_kh = 0;
            double SumLosses_NightVentilation_Cooling_kWh = 0;
            double SumLosses_WindowVentilation_Cooling_kWh = 0;
            Sub_HeatingDegreeHoursAmbient_Cooling = 0;
            Sub_HeatingDegreeHoursGround_Cooling = 0;
            Sub_HeatingDegreeHoursSHX_Cooling = 0;
            Sub_HeatingDegreeHoursVentilationAmbient_Cooling = 0;
            Sub_HeatingDegreeHoursVentilationSummer_Cooling = 0;
            double SumDays_Monthly = 0;
            double SumRadiationNorth_Cooling_kWh = 0;
            double SumRadiationEast_Cooling_kWh = 0;
            double SumRadiationSouth_Cooling_kWh = 0;
            double SumRadiationWest_Cooling_kWh = 0;
            double SumRadiationHorizontal_Cooling_kWh = 0;
            double SumRadiationOpaque_Cooling_kWh = 0;
            double SumLosses_Total_Cooling_kWh = 0;
            double SumGain_Total_Cooling_kWh = 0;
            double SumUsefullCooligDemand = 0;
            AirChangeRateNightVentilation_Cooling_Total = 0;
            AirChangeRateWindowVentilation_Cooling_Total = 0;

            // Sums every condition below CountCoolingConditionsWithOnePeak, each weighted by its
            // demand flag. Useful demand is summed without the flag.
            for (int i = 0; i < CountCoolingConditionsWithOnePeak; i++)
            {
                SumHeatLosses_Exterior_Intern_Cooling_kWh_kh += ConditionUseFactorCooling[i] * LossesExterior_Intern_Cooling_kWh[i];
                SumHeatLosses_AdditionalAmbientConvective_Cooling_kWh_kh += ConditionUseFactorCooling[i] * LossesAdditionalAmbientConvective_Cooling_kWh[i];
                SumHeatLosses_AdditionalAmbientRadiative_Cooling_kWh_kh += ConditionUseFactorCooling[i] * LossesAdditionalAmbientRadiative_Cooling_kWh[i];
                SumLosses_NightVentilation_Cooling_kWh += ConditionUseFactorCooling[i] * Net_NightVentilation_kWh[i];
                SumLosses_WindowVentilation_Cooling_kWh += ConditionUseFactorCooling[i] * Net_WindowVentilation_kWh[i];
                Sub_HeatingDegreeHoursGround_Cooling += ConditionUseFactorCooling[i] * HeatingDegreeHoursGround_Cooling_kKh[i];
                Sub_HeatingDegreeHoursSHX_Cooling += ConditionUseFactorCooling[i] * HeatingDegreeHoursSHX_Cooling_kKh[i];
                SumDays_Monthly += ConditionUseFactorCooling[i] * MonthlyHoursPerConditionsKombi[i];
                SumRadiationNorth_Cooling_kWh += ConditionUseFactorCooling[i] * radiationNorthKombi_Day_kWh_m2[i];
                SumRadiationEast_Cooling_kWh += ConditionUseFactorCooling[i] * radiationEastKombi_Day_kWh_m2[i];
                SumRadiationSouth_Cooling_kWh += ConditionUseFactorCooling[i] * radiationSouthKombi_Day_kWh_m2[i];
                SumRadiationWest_Cooling_kWh += ConditionUseFactorCooling[i] * radiationWestKombi_Day_kWh_m2[i];
                SumRadiationHorizontal_Cooling_kWh += ConditionUseFactorCooling[i] * radiationHorizontalKombi_Day_kWh_m2[i];
                SumRadiationOpaque_Cooling_kWh += ConditionUseFactorCooling[i] * SolarLoad_OpaqueAreas_Cooling_kWh[i];
                SumLosses_Total_Cooling_kWh += ConditionUseFactorCooling[i] * TotalLoss_Monthly_Cooling[i];
                SumGain_Total_Cooling_kWh += ConditionUseFactorCooling[i] * TotalGain_Monthly_Cooling[i];
                SumUsefullCooligDemand += UsefullCoolingEnergyDemand_Intern_kWh[i];
            }
            // Takes index 6 back out of every sum, using the same weight it was added with, so the
            // July month entry contributes nothing to the totals.
            SumHeatLosses_Exterior_Intern_Cooling_kWh_kh -= ConditionUseFactorCooling[6] * LossesExterior_Intern_Cooling_kWh[6];
            SumHeatLosses_AdditionalAmbientConvective_Cooling_kWh_kh -= ConditionUseFactorCooling[6] * LossesAdditionalAmbientConvective_Cooling_kWh[6];
            SumHeatLosses_AdditionalAmbientRadiative_Cooling_kWh_kh -= ConditionUseFactorCooling[6] * LossesAdditionalAmbientRadiative_Cooling_kWh[6];
            SumLosses_NightVentilation_Cooling_kWh -= ConditionUseFactorCooling[6] * Net_NightVentilation_kWh[6];
            SumLosses_WindowVentilation_Cooling_kWh -= ConditionUseFactorCooling[6] * Net_WindowVentilation_kWh[6];
            Sub_HeatingDegreeHoursGround_Cooling -= ConditionUseFactorCooling[6] * HeatingDegreeHoursGround_Cooling_kKh[6];
            Sub_HeatingDegreeHoursSHX_Cooling -= ConditionUseFactorCooling[6] * HeatingDegreeHoursSHX_Cooling_kKh[6];
            SumDays_Monthly -= ConditionUseFactorCooling[6] * MonthlyHoursPerConditionsKombi[6];
            // Flagged hours become days, because the internal-gain formula below multiplies by
            // 0.024 per day.
            SumDays_Monthly = SumDays_Monthly / 24;
            SumRadiationNorth_Cooling_kWh -= ConditionUseFactorCooling[6] * radiationNorthKombi_Day_kWh_m2[6];
            SumRadiationEast_Cooling_kWh -= ConditionUseFactorCooling[6] * radiationEastKombi_Day_kWh_m2[6];
            SumRadiationSouth_Cooling_kWh -= ConditionUseFactorCooling[6] * radiationSouthKombi_Day_kWh_m2[6];
            SumRadiationWest_Cooling_kWh -= ConditionUseFactorCooling[6] * radiationWestKombi_Day_kWh_m2[6];
            SumRadiationHorizontal_Cooling_kWh -= ConditionUseFactorCooling[6] * radiationHorizontalKombi_Day_kWh_m2[6];
            SumRadiationOpaque_Cooling_kWh -= ConditionUseFactorCooling[6] * SolarLoad_OpaqueAreas_Cooling_kWh[6];
            SumLosses_Total_Cooling_kWh -= ConditionUseFactorCooling[6] * TotalLoss_Monthly_Cooling[6];
            SumGain_Total_Cooling_kWh -= ConditionUseFactorCooling[6] * TotalGain_Monthly_Cooling[6];
            SumUsefullCooligDemand -= UsefullCoolingEnergyDemand_Intern_kWh[6];

            double ConditionNormalizationFactorCooling_SumDaysMonthly = 0;
            // Demand-weighted averages of the night and window rates over the twelve months, with
            // July carrying its split means. If every month's demand is 0 the division is 0/0 and
            // gives NaN.
            for (int i = 0; i < 12; i++)
            {
                AirChangeRateNightVentilation_Cooling_Total += UsefullCoolingEnergyDemand_Intern_kWh[i] * AirChangeRateConstantNight_Cooling[i];
                AirChangeRateWindowVentilation_Cooling_Total += UsefullCoolingEnergyDemand_Intern_kWh[i] * AirChangeRateWindow_Cooling[i];
                ConditionNormalizationFactorCooling_SumDaysMonthly += UsefullCoolingEnergyDemand_Intern_kWh[i];
            }
            AirChangeRateNightVentilation_Cooling_Total = AirChangeRateNightVentilation_Cooling_Total / ConditionNormalizationFactorCooling_SumDaysMonthly;

            AirChangeRateWindowVentilation_Cooling_Total = AirChangeRateWindowVentilation_Cooling_Total / ConditionNormalizationFactorCooling_SumDaysMonthly;

            #endregion
            #region TOTAL_Transmission_Heat_Loss
            // Effective ambient degree-hours: flagged exterior losses, corrections included,
            // divided by the exterior conductance, so each component's loss is U × A × kKh.
            // Example: 2000 kWh over 200 W/K gives 10 kKh.
            Sub_HeatingDegreeHoursAmbient_Cooling = (SumHeatLosses_Exterior_Intern_Cooling_kWh_kh + SumHeatLosses_AdditionalAmbientConvective_Cooling_kWh_kh + SumHeatLosses_AdditionalAmbientRadiative_Cooling_kWh_kh) / (VentilationConductanceAmbient_W_K + Conductance_Exterior_Summer_W_K + LengthThermalBridgePerimeter_m * TBLossCoefficientPerimeter);
            // Each component uses ambient or ground degree-hours according to its side.
            TransmissionLosses_ExteriorWall_AmbientAir_Cooling_kWh_a = AreaExteriorWallAmbient_m2 * AverageU_Value_ExteriorWallAmbient_W_m2K * Sub_HeatingDegreeHoursAmbient_Cooling;
            TransmissionLosses_ExteriorWall_Ground_Cooling_kWh_a = AreaExteriorWallGround_m2 * AverageU_Value_ExteriorWallGround_W_m2K * Sub_HeatingDegreeHoursGround_Cooling;
            TransmissionLosses_RoofCeiling_AmbientAir_Cooling_kWh_a = AreaRoofCeilingAmbient_m2 * AverageU_Value_RoofCeilingAmbient_W_m2K * Sub_HeatingDegreeHoursAmbient_Cooling;
            TransmissionLosses_FloorSlab_BasementCeiling_Cooling_kWh_a = AreaFloorSlabBasementCeiling_m2 * AverageU_Value_FloorSlapBasementCeiling_W_m2K * Sub_HeatingDegreeHoursGround_Cooling;

            double TransmissionLoss_groupExtention1_Cooling; double TransmissionLoss_groupExtention2_Cooling;
            // Zone code "A" selects ambient degree-hours for the extension group; any other value
            // selects ground.
            if (AreaGroupExtention1_TempZone_m2 == "A")
            {
                TransmissionLoss_groupExtention1_Cooling = Sub_HeatingDegreeHoursAmbient_Cooling;
            }
            else
            {
                TransmissionLoss_groupExtention1_Cooling = Sub_HeatingDegreeHoursGround_Cooling;
            }
            if (AreaGroupExtention2_TempZone_m2 == "A")
            {
                TransmissionLoss_groupExtention2_Cooling = Sub_HeatingDegreeHoursAmbient_Cooling;
            }
            else
            {
                TransmissionLoss_groupExtention2_Cooling = Sub_HeatingDegreeHoursGround_Cooling;
            }

            TransmissionLosses_Additional_1_Cooling_kWh_a = AreaGroupExtention1_m2 * AverageU_Value_GroupExtention1_W_m2K * TransmissionLoss_groupExtention1_Cooling;
            TransmissionLosses_Additional_2_Cooling_kWh_a = AreaGroupExtention2_m2 * AverageU_Value_GroupExtention2_W_m2K * TransmissionLoss_groupExtention2_Cooling;
            // The third extension group always uses ambient degree-hours, scaled by its
            // user-defined reduction factor.
            TransmissionLosses_Additional_3_Cooling_kWh_a = AreaGroupExtention3_m2 * AverageU_Value_GroupExtention3_W_m2K * Sub_HeatingDegreeHoursAmbient_Cooling * TemperatureUserDefinedReductionFactor_GroupExtention3;

            TransmissionLosses_Windows_Cooling_kWh_a = WindowAreaTotal_m2 * AverageU_Value_WindowTotal_W_m2K * Sub_HeatingDegreeHoursAmbient_Cooling;
            TransmissionLosses_ExteriorDoor_Cooling_kWh_a = AreaExteriorDoor_m2 * AverageU_Value_ExteriorDoor_W_m2_K * Sub_HeatingDegreeHoursAmbient_Cooling;
            TransmissionLosses_TB_Exterior_Cooling_kWh_a = LengthThermalBridgeAmbient_m * TBLossCoefficientAmbient * Sub_HeatingDegreeHoursAmbient_Cooling;
            TransmissionLosses_TB_Perimeter_Cooling_kWh_a = LengthThermalBridgePerimeter_m * TBLossCoefficientPerimeter * Sub_HeatingDegreeHoursAmbient_Cooling;
            TransmissionLosses_TB_Ground_Cooling_kWh_a = LengthThermalBridgeFloorSlap_m * TBLossCoefficientFloorSlap * Sub_HeatingDegreeHoursGround_Cooling;

            TransmissionLosses_Total_Cooling_kWh_a = TransmissionLosses_ExteriorWall_AmbientAir_Cooling_kWh_a + TransmissionLosses_ExteriorWall_Ground_Cooling_kWh_a + TransmissionLosses_RoofCeiling_AmbientAir_Cooling_kWh_a + TransmissionLosses_FloorSlab_BasementCeiling_Cooling_kWh_a +
                                                   TransmissionLosses_Windows_Cooling_kWh_a + TransmissionLosses_ExteriorDoor_Cooling_kWh_a +
                                                   TransmissionLosses_TB_Exterior_Cooling_kWh_a + TransmissionLosses_TB_Perimeter_Cooling_kWh_a + TransmissionLosses_TB_Ground_Cooling_kWh_a +
                                                   TransmissionLosses_Additional_1_Cooling_kWh_a + TransmissionLosses_Additional_2_Cooling_kWh_a + TransmissionLosses_Additional_3_Cooling_kWh_a;
            //store heat losses in components
            #region store headloss in component (result summary)
            foreach (c_area t in area)
            {
                // Per-component copies of the same losses for the result summary. Groups 7, 8 and
                // 10 use ambient, 9 and 11 ground, 12 and 13 follow the two zone choices, 14
                // applies its own reduction factor, and 18 gets 0. Other groups keep their earlier
                // value.
                if (t.AreaGroup == 7)
                {
                    t.TransmissionLosses_Cooling_kWh_a = t.InputArea_m_2 * t.AverageU_Value_W_m3_K * Sub_HeatingDegreeHoursAmbient_Cooling;
                }
                if (t.AreaGroup == 8)
                {
                    t.TransmissionLosses_Cooling_kWh_a = t.InputArea_m_2 * t.AverageU_Value_W_m3_K * Sub_HeatingDegreeHoursAmbient_Cooling;
                }
                if (t.AreaGroup == 9)
                {
                    t.TransmissionLosses_Cooling_kWh_a = t.InputArea_m_2 * t.AverageU_Value_W_m3_K * Sub_HeatingDegreeHoursGround_Cooling;
                }
                if (t.AreaGroup == 10)
                {
                    t.TransmissionLosses_Cooling_kWh_a = t.InputArea_m_2 * t.AverageU_Value_W_m3_K * Sub_HeatingDegreeHoursAmbient_Cooling;
                }
                if (t.AreaGroup == 11)
                {
                    t.TransmissionLosses_Cooling_kWh_a = t.InputArea_m_2 * t.AverageU_Value_W_m3_K * Sub_HeatingDegreeHoursGround_Cooling;
                }
                if (t.AreaGroup == 18)
                {
                    t.TransmissionLosses_Cooling_kWh_a = 0;
                }
                if (t.AreaGroup == 12)
                {
                    t.TransmissionLosses_Cooling_kWh_a = t.InputArea_m_2 * t.AverageU_Value_W_m3_K * TransmissionLoss_groupExtention1_Cooling;
                }
                if (t.AreaGroup == 13)
                {
                    t.TransmissionLosses_Cooling_kWh_a = t.InputArea_m_2 * t.AverageU_Value_W_m3_K * TransmissionLoss_groupExtention2_Cooling;
                }
                if (t.AreaGroup == 14)
                {
                    t.TransmissionLosses_Cooling_kWh_a = t.InputArea_m_2 * t.AverageU_Value_W_m3_K * Sub_HeatingDegreeHoursAmbient_Cooling * t.TemperatureUserDefinedReductionFactor;
                }
            }
            foreach (c_ThermalBridge t in thermalBridge)
            {
                // Thermal-bridge group 15 uses ambient degree-hours and 16 and 17 ground; other
                // groups keep their earlier value.
                if (t.ThermalBridgeGroup == 15)
                {
                    t.TransmissionLosses_Cooling_kWh_a = t.Input_Length * t.Input_PsiValue * Sub_HeatingDegreeHoursAmbient_Cooling;
                }
                if (t.ThermalBridgeGroup == 16)
                {
                    t.TransmissionLosses_Cooling_kWh_a = t.Input_Length * t.Input_PsiValue * Sub_HeatingDegreeHoursGround_Cooling;
                }
                if (t.ThermalBridgeGroup == 17)
                {
                    t.TransmissionLosses_Cooling_kWh_a = t.Input_Length * t.Input_PsiValue * Sub_HeatingDegreeHoursGround_Cooling;
                }
            }
            foreach (c_window t in window)
            {
                // Every window uses ambient degree-hours.
                t.TransmissionLosses_Cooling_kWh_a = t.WindowArea_m2 * t.AverageU_Value_Window_W_m2K * Sub_HeatingDegreeHoursAmbient_Cooling;
            }

            #endregion
            #endregion

            #region ventilation_heat_losses
            // Ambient ventilation uses the ambient degree-hours, ground-coupled ventilation the
            // SHX degree-hours, and both flagged summer ventilation benefits are added.
            VentilationLosses_Ambient_Cooling_kWh_a = VentilationConductanceAmbient_W_K * Sub_HeatingDegreeHoursAmbient_Cooling;
            VentilationLosses_Ground_Cooling_kWh_a = VentilationConductanceGround1_W_K * Sub_HeatingDegreeHoursSHX_Cooling;
            VentilationLosses_SummerVentilation_kWh_a = SumLosses_NightVentilation_Cooling_kWh + SumLosses_WindowVentilation_Cooling_kWh;
            VentilationHeatLosses_Total_Cooling_kWh_a = VentilationLosses_Ambient_Cooling_kWh_a + VentilationLosses_Ground_Cooling_kWh_a + VentilationLosses_SummerVentilation_kWh_a;
            #endregion

            TotalHeatLosses_Cooling_kWh_a = TransmissionLosses_Total_Cooling_kWh_a + VentilationHeatLosses_Total_Cooling_kWh_a;

            #region HeatGains_AnnualResults
            // Each window reduction factor is the product of angle, summer shading, dirt and
            // glazing fraction. The average weights the five factors by window area.
            ReductionFactorSolarRadiation_Window_North_Cooling = AngleFactorSummer * ReductionFactorWindowShadingNorth_Summer * DirtWindowKonstant * GlazingFractionWindowNorth;
            ReductionFactorSolarRadiation_Window_East_Cooling = AngleFactorSummer * ReductionFactorWindowShadingEast_Summer * DirtWindowKonstant * GlazingFractionWindowEast;
            ReductionFactorSolarRadiation_Window_South_Cooling = AngleFactorSummer * ReductionFactorWindowShadingSouth_Summer * DirtWindowKonstant * GlazingFractionWindowSouth;
            ReductionFactorSolarRadiation_Window_West_Cooling = AngleFactorSummer * ReductionFactorWindowShadingWest_Summer * DirtWindowKonstant * GlazingFractionWindowWest;
            ReductionFactorSolarRadiation_Window_Horizontal_Cooling = AngleFactorSummer * ReductionFactorWindowShadingHorizontal_Summer * DirtWindowKonstant * GlazingFractionWindowHorizontal;
            ReductionFactorSolarRadiation_Window_Summer_Average = (ReductionFactorSolarRadiation_Window_North_Cooling * WindowAreaNorth_m2 + ReductionFactorSolarRadiation_Window_East_Cooling * WindowAreaEast_m2 + ReductionFactorSolarRadiation_Window_South_Cooling * WindowAreaSouth_m2 + ReductionFactorSolarRadiation_Window_West_Cooling * WindowAreaWest_m2 + ReductionFactorSolarRadiation_Window_Horizontal_Cooling * WindowAreaHorizontal_m2) / WindowAreaTotal_m2;

            // Gains per orientation are reduction × g-value × window area × the flagged radiation
            // sum. Opaque gains are added as they are, already in kWh.
            SolarHeatGains_North_Cooling_kWh_a = ReductionFactorSolarRadiation_Window_North_Cooling * G_ValueWindowNorth * WindowAreaNorth_m2 * SumRadiationNorth_Cooling_kWh;
            SolarHeatGains_East_Cooling_kWh_a = ReductionFactorSolarRadiation_Window_East_Cooling * G_ValueWindowEast * WindowAreaEast_m2 * SumRadiationEast_Cooling_kWh;
            SolarHeatGains_South_Cooling_kWh_a = ReductionFactorSolarRadiation_Window_South_Cooling * G_ValueWindowSouth * WindowAreaSouth_m2 * SumRadiationSouth_Cooling_kWh;
            SolarHeatGains_West_Cooling_kWh_a = ReductionFactorSolarRadiation_Window_West_Cooling * G_ValueWindowWest * WindowAreaWest_m2 * SumRadiationWest_Cooling_kWh;
            SolarHeatGains_Horizontal_Cooling_kWh_a = ReductionFactorSolarRadiation_Window_Horizontal_Cooling * G_ValueWindowHorizontal * WindowAreaHorizontal_m2 * SumRadiationHorizontal_Cooling_kWh;
            AvailableSolarHeatGains_Cooling_kWh_a = SolarHeatGains_North_Cooling_kWh_a + SolarHeatGains_East_Cooling_kWh_a + SolarHeatGains_South_Cooling_kWh_a + SolarHeatGains_West_Cooling_kWh_a + SolarHeatGains_Horizontal_Cooling_kWh_a + SumRadiationOpaque_Cooling_kWh;
            SolarHeatGains_OpaqueAreas_Cooling_kWh_a = SumRadiationOpaque_Cooling_kWh;
            // 0.024 × days turns W into kWh, so 2 W/m² on 100 m² for 90 days gives 432 kWh.
            InternalHeatGains_Cooling_kWh_a = 0.024 * SumDays_Monthly * SpecificPowerInternal_W_m2 * TreatedFloorArea_m2;
            SumHeatLoads_Cooling_kWh_a = AvailableSolarHeatGains_Cooling_kWh_a + InternalHeatGains_Cooling_kWh_a;
            // The annual ratio of losses to loads; 0/0 gives NaN, which is reported as 0.
            RatioOfLossesToFreeHeatGains_Cooling = TotalHeatLosses_Cooling_kWh_a / SumHeatLoads_Cooling_kWh_a;


            if (double.IsNaN(RatioOfLossesToFreeHeatGains_Cooling))
            {
                RatioOfLossesToFreeHeatGains_Cooling = 0;
            }

            // Back-solves η from the condition results: demand = gains − η × losses gives η =
            // (gains − demand)/losses. Example: 5000 kWh of gains, 1500 kWh of demand and 4000 kWh
            // of losses give 0.875. Zero losses give 0.
            if (SumLosses_Total_Cooling_kWh != 0)
            {
                UtilisationFactorHeatLosses_Cooling = (SumGain_Total_Cooling_kWh - SumUsefullCooligDemand) / SumLosses_Total_Cooling_kWh;
            }
            else
            {
                UtilisationFactorHeatLosses_Cooling = 0;
            }
            // Applies that factor to the component-based loss total. The annual demand is loads
            // minus these useful losses, with NaN replaced by 0 first.
            UsefulHeatLosses_Cooling_kWh_a = TotalHeatLosses_Cooling_kWh_a * UtilisationFactorHeatLosses_Cooling;
            if (double.IsNaN(UsefulHeatLosses_Cooling_kWh_a))
            {
                UsefulHeatLosses_Cooling_kWh_a = 0;
            }
            UsefulCoolingDemand_kWh_a = SumHeatLoads_Cooling_kWh_a - UsefulHeatLosses_Cooling_kWh_a;

            // Demand per m² of treated floor area.
            SpecificCoolingDemand_kWh_m2a = UsefulCoolingDemand_kWh_a / TreatedFloorArea_m2;

            #endregion
        }

        #endregion
    }
}
