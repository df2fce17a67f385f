/*
 * Estimates how often the building overheats in summer. It first derives summer conductances for
 * envelope, ground and ventilation (with or without heat recovery), the solar apertures and
 * internal loads, then runs the summer ventilation and cooling routines in that order. It rebuilds
 * the year as 15 periods, with one month split into four parts, and steps through them in order,
 * carrying each period's end temperature into the next while heat storage and window ventilation
 * adjust the gains. The period mean temperatures are sorted into a descending duration curve, and
 * where that curve crosses the overheating limit becomes FrequencyOfOverheating, in percent,
 * before the cooling load routine runs.
 */
using System;
using System.Linq;

/**
 * calc_summer
 */
namespace phpp
{
    public partial class c_phpp
    {
        /// <summary>
        /// Calculation of cooling demnad during summer 
        /// </summary>
        private void calc_summer()
        {
            OverheatingLimit_degreeC = OverheatingLimitIndoorTemperature_Summer_degreeC;
            // Swaps the full loss of extension group 3 for a loss scaled by its reduction factor
            // and removes the ground part, which is counted on its own below; e.g. H 200, 50 m² at
            // U 0.2 (10 W/K), factor 0.5, ground 30 gives 200 − 10 + 5 − 30 = 165 W/K.
            Conductance_Exterior_Summer_W_K = H_Value_Sum_W_K - AreaGroupExtention3_m2 * AverageU_Value_GroupExtention3_W_m2K
                + AreaGroupExtention3_m2 * AverageU_Value_GroupExtention3_W_m2K * TemperatureUserDefinedReductionFactor_GroupExtention3
                - Conductance_Ground_W_K;

            //*Ventilation*
            calc_summerventilation();
            // Infiltration is counted only when the natural air change rate is exactly zero; any
            // nonzero rate leaves the extra rate at 0.
            if (AirChangeRateByNatural_1_h_summer == 0) { //'keinmechanisch abgesaugtes Volumen muss durch Fenster nachströmen
                AdditionalAirChangeRateSummer_1_h = InfiltrationAirChangeRate_AnnualDemand_1_h; //'Infiltration bei Lüftung
            }
            else {
                AdditionalAirChangeRateSummer_1_h = 0;
            }
            // With heat recovery active, only the fraction (1 − efficiency) of the mechanical air
            // change counts; e.g. 0.4 1/h at 0.8 efficiency contributes 0.08 1/h.
            if (Check_MechanicalVentilationSummer_withHR > 0.1) { //'bei einem kühlen Haus zählt nur der im Sommertag nutzbare Volumenstrom (SHXPower_W_Ph1) wenn mit WRG
                EnergeticallyEffectiveAirChangeRate_Summer_1_h = AirChangeRateByNatural_1_h_summer + MechanicalVentilationSummer_1_h * (1 - EffectiveHeatRecoveryEfficiency)
                    + AdditionalAirChangeRateSummer_1_h; //'Zusatzlüftung durch mehr Infiltration bei Fensterlüftung oder Nachtlüftung
                // The subsoil heat exchanger share (SHXEfficiency) of the mechanical flow is
                // coupled to the ground, and the remaining (1 − SHXEfficiency) goes to the ambient
                // conductance on the next line.
                VentilationConductanceGround1_W_K = RoomVentilationVolume_m3 * (SHXEfficiency * (1 - EffectiveHeatRecoveryEfficiency) * MechanicalVentilationSummer_1_h) * c_Wert_Luft;
                VentilationConductanceAmbient_W_K = RoomVentilationVolume_m3 * (AirChangeRateByNatural_1_h_summer + MechanicalVentilationSummer_1_h * (1 - SHXEfficiency)
                    * (1 - EffectiveHeatRecoveryEfficiency) + AdditionalAirChangeRateSummer_1_h) * c_Wert_Luft;   // Air infiltration and Natural ventilation. When window ventilation is activated "Air infiltration and Natural ventilation" are included in "Cooling_AirChangeRateWindowVentilation_Sum_1_h"
            }
            else {
                // Without heat recovery the same formulas apply with the recovery factor set to 1,
                // so the full mechanical rate counts.
                EnergeticallyEffectiveAirChangeRate_Summer_1_h = AirChangeRateByNatural_1_h_summer + MechanicalVentilationSummer_1_h * 1
                     + AdditionalAirChangeRateSummer_1_h; // 'Zusatzlüftung durch mehr Infiltration bei Fensterlüftung oder Nachtlüftung
                VentilationConductanceGround1_W_K = RoomVentilationVolume_m3 * (SHXEfficiency * 1 * MechanicalVentilationSummer_1_h) * c_Wert_Luft;
                VentilationConductanceAmbient_W_K = RoomVentilationVolume_m3 * (AirChangeRateByNatural_1_h_summer + MechanicalVentilationSummer_1_h * (1 - SHXEfficiency)
                    * 1 + AdditionalAirChangeRateSummer_1_h) * c_Wert_Luft;   //'Infiltration und natürlich Prozentsatz davon wenn Fensterlüftung aktiviert wird
            }
            // Choice 1 zeroes the night ventilation air change rate; any other choice leaves its
            // current value.
            if (Choice_WindowNightVentilation == 1)
            {
                CorrespondingAirChangeRateNightVentilation_1_h = 0;
            }

            //*Solar apertur*
            SolarAperture_North_m2 = AngleFactorSummer * ReductionFactorWindowShadingNorth_Summer * DirtWindowKonstant * G_ValueWindowNorth * GlazingAreaNorth_m2;
            SolarAperture_East_m2 = AngleFactorSummer * ReductionFactorWindowShadingEast_Summer * DirtWindowKonstant * G_ValueWindowEast * GlazingAreaEast_m2;
            SolarAperture_South_m2 = AngleFactorSummer * ReductionFactorWindowShadingSouth_Summer * DirtWindowKonstant * G_ValueWindowSouth * GlazingAreaSouth_m2;
            SolarAperture_West_m2 = AngleFactorSummer * ReductionFactorWindowShadingWest_Summer * DirtWindowKonstant * G_ValueWindowWest * GlazingAreaWest_m2;
            SolarAperture_Horizontal_m2 = AngleFactorSummer * ReductionFactorWindowShadingHorizontal_Summer * DirtWindowKonstant * G_ValueWindowHorizontal * GlazingAreaHorizontal_m2;
            SolarApertur_Total_m2 = SolarAperture_North_m2 + SolarAperture_East_m2 + SolarAperture_South_m2 + SolarAperture_West_m2 + SolarAperture_Horizontal_m2 +
                                       SolarAperatureSum;

            //**** Internal Loads *****
            InternalHeatLoads_W = SpecificPowerInternal_W_m2 * TreatedFloorArea_m2;
            //np013' Internal product loads and contents loads

            //*Calculation of Cooling load*
            calc_cooling();
            double AverageGroundSurfaceTemperature = AverageGroundSurfaceTemperature_degreeC;  // Diese Variable wurde in "calc_ground" aus der Hilfstabelle ausgelesen

            double[] AmbientTemperature = new double[]                // Ambient temperature is sorted summer in striging, winter in heating.
            {
                AmbientTemperature_Cooling[0], AmbientTemperature_Cooling[1], AmbientTemperature_Cooling[2], AmbientTemperature_Cooling[3], AmbientTemperature_Cooling[4], AmbientTemperature_Cooling[5], AmbientTemperature_Cooling[15],
                AmbientTemperature_Cooling[14], AmbientTemperature_Cooling[13], AmbientTemperature_Cooling[12], AmbientTemperature_Cooling[7], AmbientTemperature_Cooling[8], AmbientTemperature_Cooling[9], AmbientTemperature_Cooling[10], AmbientTemperature_Cooling[11]
            };
            // The split month has one ground and one sky temperature, so source index 6 is
            // repeated in all four of its slots.
            double[] MonthlyUndergroundTemperature = new double[]                                 // [°C]
            {
                GroundTemperature_degreeC[0] , GroundTemperature_degreeC[1], GroundTemperature_degreeC[2], GroundTemperature_degreeC[3], GroundTemperature_degreeC[4], GroundTemperature_degreeC[5], GroundTemperature_degreeC[6],
                GroundTemperature_degreeC[6], GroundTemperature_degreeC[6], GroundTemperature_degreeC[6], GroundTemperature_degreeC[7], GroundTemperature_degreeC[8], GroundTemperature_degreeC[9], GroundTemperature_degreeC[10], GroundTemperature_degreeC[11]
            };
            double[] MonthlyAverageSkyTemperature = new double[]                                   // [°C]
            {
                SkyTemperature[0], SkyTemperature[1], SkyTemperature[2], SkyTemperature[3], SkyTemperature[4], SkyTemperature[5], SkyTemperature[6],
                SkyTemperature[6], SkyTemperature[6], SkyTemperature[6], SkyTemperature[7], SkyTemperature[8], SkyTemperature[9], SkyTemperature[10], SkyTemperature[11]
            };
            // Slots 6 to 9 replace month 6 with sub-periods of 14, 12, 4 and 1 days; 14 × 24 =
            // 336, 12 × 24 = 288 and so on, and the day counts add up to 31.
            double[] MonthHours = new double[]
            {
                MonthlyHours[0], MonthlyHours[1], MonthlyHours[2], MonthlyHours[3], MonthlyHours[4], MonthlyHours[5], 336, 288, 96, 24, MonthlyHours[7], MonthlyHours[8], MonthlyHours[9], MonthlyHours[10], MonthlyHours[11]
            };
            double[] MonthDays = new double[]
            {
                 DaysInMonths[0], DaysInMonths[1], DaysInMonths[2], DaysInMonths[3], DaysInMonths[4], DaysInMonths[5], 14, 12, 4, 1, DaysInMonths[7], DaysInMonths[8], DaysInMonths[9], DaysInMonths[10], DaysInMonths[11]
            };
            // Total summer conductance in W/K; it divides the weighted temperature sum HT to give
            // each period's equilibrium temperature.
            double HLG = Conductance_Ground_W_K + Conductance_Exterior_Summer_W_K + VentilationConductanceGround1_W_K + VentilationConductanceAmbient_W_K;
            // The source arrays keep the four sub-periods at indices 15, 14, 13, 12, so reading
            // them backwards puts the sub-periods in slots 6 to 9 in the same order as MonthHours.
            double[] TVentNight = new double[]
            {
                Net_NightVentilation_kWh[0], Net_NightVentilation_kWh[1], Net_NightVentilation_kWh[2], Net_NightVentilation_kWh[3], Net_NightVentilation_kWh[4], Net_NightVentilation_kWh[5], Net_NightVentilation_kWh[15], Net_NightVentilation_kWh[14], Net_NightVentilation_kWh[13],
                Net_NightVentilation_kWh[12], Net_NightVentilation_kWh[7], Net_NightVentilation_kWh[8], Net_NightVentilation_kWh[9], Net_NightVentilation_kWh[10], Net_NightVentilation_kWh[11]
            };
            double[] TVentWinOut = new double[]
            {
                Net_WindowVentilation_kWh[0], Net_WindowVentilation_kWh[1], Net_WindowVentilation_kWh[2], Net_WindowVentilation_kWh[3], Net_WindowVentilation_kWh[4], Net_WindowVentilation_kWh[5], Net_WindowVentilation_kWh[15], Net_WindowVentilation_kWh[14], Net_WindowVentilation_kWh[13],
                Net_WindowVentilation_kWh[12], Net_WindowVentilation_kWh[7], Net_WindowVentilation_kWh[8], Net_WindowVentilation_kWh[9], Net_WindowVentilation_kWh[10], Net_WindowVentilation_kWh[11]
            };
            double[] TNorth = new double[]
            {
                SolarLoad_North_Cooling_kWh[0], SolarLoad_North_Cooling_kWh[1], SolarLoad_North_Cooling_kWh[2], SolarLoad_North_Cooling_kWh[3], SolarLoad_North_Cooling_kWh[4], SolarLoad_North_Cooling_kWh[5], SolarLoad_North_Cooling_kWh[15], SolarLoad_North_Cooling_kWh[14], SolarLoad_North_Cooling_kWh[13],
             SolarLoad_North_Cooling_kWh[12], SolarLoad_North_Cooling_kWh[7], SolarLoad_North_Cooling_kWh[8], SolarLoad_North_Cooling_kWh[9], SolarLoad_North_Cooling_kWh[10], SolarLoad_North_Cooling_kWh[11]
            };
            double[] TEast = new double[]
            {
                SolarLoad_East_Cooling_kWh[0], SolarLoad_East_Cooling_kWh[1], SolarLoad_East_Cooling_kWh[2], SolarLoad_East_Cooling_kWh[3], SolarLoad_East_Cooling_kWh[4], SolarLoad_East_Cooling_kWh[5], SolarLoad_East_Cooling_kWh[15], SolarLoad_East_Cooling_kWh[14], SolarLoad_East_Cooling_kWh[13],
                SolarLoad_East_Cooling_kWh[12], SolarLoad_East_Cooling_kWh[7], SolarLoad_East_Cooling_kWh[8], SolarLoad_East_Cooling_kWh[9], SolarLoad_East_Cooling_kWh[10], SolarLoad_East_Cooling_kWh[11]
            };
            double[] TSouth = new double[]
            {
                SolarLoad_South_Cooling_kWh[0], SolarLoad_South_Cooling_kWh[1], SolarLoad_South_Cooling_kWh[2], SolarLoad_South_Cooling_kWh[3], SolarLoad_South_Cooling_kWh[4], SolarLoad_South_Cooling_kWh[5], SolarLoad_South_Cooling_kWh[15], SolarLoad_South_Cooling_kWh[14], SolarLoad_South_Cooling_kWh[13],
                SolarLoad_South_Cooling_kWh[12], SolarLoad_South_Cooling_kWh[7], SolarLoad_South_Cooling_kWh[8], SolarLoad_South_Cooling_kWh[9], SolarLoad_South_Cooling_kWh[10], SolarLoad_South_Cooling_kWh[11]
            };
            double[] TWest = new double[]
            {
                SolarLoad_West_Cooling_kWh[0], SolarLoad_West_Cooling_kWh[1], SolarLoad_West_Cooling_kWh[2], SolarLoad_West_Cooling_kWh[3], SolarLoad_West_Cooling_kWh[4], SolarLoad_West_Cooling_kWh[5], SolarLoad_West_Cooling_kWh[15], SolarLoad_West_Cooling_kWh[14], SolarLoad_West_Cooling_kWh[13],
                SolarLoad_West_Cooling_kWh[12], SolarLoad_West_Cooling_kWh[7], SolarLoad_West_Cooling_kWh[8], SolarLoad_West_Cooling_kWh[9], SolarLoad_West_Cooling_kWh[10], SolarLoad_West_Cooling_kWh[11]
            };
            double[] THorizontal = new double[]
            {
                SolarLoad_Horizontal_Cooling_kWh[0], SolarLoad_Horizontal_Cooling_kWh[1], SolarLoad_Horizontal_Cooling_kWh[2], SolarLoad_Horizontal_Cooling_kWh[3], SolarLoad_Horizontal_Cooling_kWh[4], SolarLoad_Horizontal_Cooling_kWh[5], SolarLoad_Horizontal_Cooling_kWh[15], SolarLoad_Horizontal_Cooling_kWh[14], SolarLoad_Horizontal_Cooling_kWh[13],
                SolarLoad_Horizontal_Cooling_kWh[12], SolarLoad_Horizontal_Cooling_kWh[7], SolarLoad_Horizontal_Cooling_kWh[8], SolarLoad_Horizontal_Cooling_kWh[9], SolarLoad_Horizontal_Cooling_kWh[10], SolarLoad_Horizontal_Cooling_kWh[11]
            };
            double[] IGains = new double[] // [kWh]
            {
                InternalHeatGains_Monthly_Cooling_kWh[0], InternalHeatGains_Monthly_Cooling_kWh[1], InternalHeatGains_Monthly_Cooling_kWh[2], InternalHeatGains_Monthly_Cooling_kWh[3], InternalHeatGains_Monthly_Cooling_kWh[4], InternalHeatGains_Monthly_Cooling_kWh[5], InternalHeatGains_Monthly_Cooling_kWh[15], InternalHeatGains_Monthly_Cooling_kWh[14], InternalHeatGains_Monthly_Cooling_kWh[13],
                InternalHeatGains_Monthly_Cooling_kWh[12], InternalHeatGains_Monthly_Cooling_kWh[7], InternalHeatGains_Monthly_Cooling_kWh[8], InternalHeatGains_Monthly_Cooling_kWh[9], InternalHeatGains_Monthly_Cooling_kWh[10], InternalHeatGains_Monthly_Cooling_kWh[11]
            };
            // Month 6's radiation is shared out in proportion to days, 14/31, 12/31, 4/31 and
            // 1/31, so the four slots add up to the full monthly value.
            double[] SolarGains = new double[]                                                                 // Monthly sum of solar gains during cooling period
            {
                SumRadiatonSurfaces[0], SumRadiatonSurfaces[1], SumRadiatonSurfaces[2], SumRadiatonSurfaces[3], SumRadiatonSurfaces[4], SumRadiatonSurfaces[5], SumRadiatonSurfaces[6]/31*14, SumRadiatonSurfaces[6]/31 * 12, SumRadiatonSurfaces[6]/31 * 4,
                SumRadiatonSurfaces[6]/31 * 1, SumRadiatonSurfaces[7], SumRadiatonSurfaces[8], SumRadiatonSurfaces[9], SumRadiatonSurfaces[10], SumRadiatonSurfaces[11]
            };
            // Total gains per period in kWh: the five orientation solar loads, the radiation of
            // other surfaces and the internal gains.
            double[] GainSum = new double[15];
            for (int i = 0; i < GainSum.Length; i++)
            {
                GainSum[i] = TNorth[i] + TEast[i] + TSouth[i] + TWest[i] + THorizontal[i] + SolarGains[i] + IGains[i];
            }
            double InteriorTemperature = InteriorTemperature_degreeC;
            // Starts at 0 so the first period's Math.Max falls back to InteriorTemperature_degreeC
            // for any base temperature above 0.
            double OverHeatTempZ = 0;
            double[] OverheatTemp = new double[AmbientTemperature.Length];
            double[] Qsolar = new double[MonthDays.Length];
            //**np019' Monthlymean of heat availability during cooling period
            for (int a = 0; a < MonthDays.Length; a++)
            {
                // Each period starts from the base temperature or the previous period's end
                // temperature, whichever is higher, so the loop has to run in period order.
                InteriorTemperature = Math.Max(InteriorTemperature_degreeC, OverHeatTempZ);
                OverheatTemp[a] = Math.Max(InteriorTemperature, OverheatingLimit_degreeC); // Temperature above which overheating is assessed [°C]
                double[] Phi = new double[OverheatTemp.Length];
                for (int t = 0; t < MonthDays.Length; t++)
                {
                    // Phi is an hour offset clamped to ±6: ±6 when the threshold lies outside the
                    // daily swing, otherwise arcsine scaled by 24/(2π); e.g. threshold 25, ambient
                    // 22, swing 6 gives asin(0.5) = π/6 and Phi = 2.
                    if (OverheatTemp[a] >= AmbientTemperature[t] + DailyTemperatureSwingSummer_K)
                    {
                        Phi[t] = 6;
                    }
                    else if (OverheatTemp[a] <= AmbientTemperature[t] - DailyTemperatureSwingSummer_K)
                    {
                        Phi[t] = -6;
                    }
                    else
                    {
                        Phi[t] = 24 / (2 * Math.PI) * Math.Asin((OverheatTemp[a] - AmbientTemperature[t]) / DailyTemperatureSwingSummer_K);
                    }
                }

                //'Total heat storage
                double QSpeicher_Max = (OverheatTemp[a] - MinimumAcceptableIndoorTemperature_degreeC) * Capacity_Wh_K / 1000 * MonthDays[a];
                // QSpeicher2 and QSpeicher share one formula and differ only in time constant
                // (with window air versus without); both are converted from Wh to kWh by the
                // /1000.
                double QSpeicher2 = MonthDays[a] * Capacity_Wh_K * (OverheatTemp[a] - (AmbientTemperature[a] + DailyTemperatureSwingSummer_K / (1 / TimeConst_Cooling_With_Air + TimeConst_Cooling_With_Air * Math.Pow(2 * Math.PI / 24, 2)) * (1 / TimeConst_Cooling_With_Air * Math.Sin(2 * Math.PI / 24 * Phi[a]) - 2 * Math.PI / 24 * Math.Cos(2 * Math.PI / 24 * Phi[a]))
                    + (OverheatTemp[a] - AmbientTemperature[a] - DailyTemperatureSwingSummer_K / (1 / TimeConst_Cooling_With_Air + TimeConst_Cooling_With_Air * Math.Pow(2 * Math.PI / 24, 2)) * (1 / TimeConst_Cooling_With_Air * Math.Sin(2 * Math.PI / 24 * Phi[a]) + 2 * Math.PI / 24 * Math.Cos(2 * Math.PI / 24 * Phi[a]))) * Math.Exp(-1 / TimeConst_Cooling_With_Air * (12 + 2 * Phi[a])))) / 1000;
                double QSpeicher = MonthDays[a] * Capacity_Wh_K * (OverheatTemp[a] - (AmbientTemperature[a] + DailyTemperatureSwingSummer_K / (1 / TimeConst_Cooling + TimeConst_Cooling * Math.Pow(2 * Math.PI / 24, 2)) * (1 / TimeConst_Cooling * Math.Sin(2 * Math.PI / 24 * Phi[a]) - 2 * Math.PI / 24 * Math.Cos(2 * Math.PI / 24 * Phi[a]))
                    + (OverheatTemp[a] - AmbientTemperature[a] - DailyTemperatureSwingSummer_K / (1 / TimeConst_Cooling + TimeConst_Cooling * Math.Pow(2 * Math.PI / 24, 2)) * (1 / TimeConst_Cooling * Math.Sin(2 * Math.PI / 24 * Phi[a]) + 2 * Math.PI / 24 * Math.Cos(2 * Math.PI / 24 * Phi[a]))) * Math.Exp(-1 / TimeConst_Cooling * (12 + 2 * Phi[a])))) / 1000;
                QSpeicher2 = Math.Min(QSpeicher_Max, QSpeicher2);
                QSpeicher = Math.Min(QSpeicher_Max, QSpeicher);

                // The capped difference in stored heat is written to slot a here, and that value
                // is what HT subtracts from the gains below.
                TVentNight[a] = (QSpeicher2 - QSpeicher); //'Use of heat storage bei fenster lüftung

                //'Auto adjustment of TVent
                double TVent_Auto = (OverheatTemp[a] - AmbientTemperature[a]) * (Math.Min(0, Phi[a]) / 3 + 1) + (0.6366197723675814 * DailyTemperatureSwingSummer_K * (2 * Math.Cos((2 * Math.PI / 24) * Math.Min(0, Phi[a])) - 1));

                double TVentFensterOut = 0;
                if(AirChangeRateWindowVentilation_Cooling_1_K > 0) {
                    // Combines an air-change-based conductance and the floor-area term 6.75 × TFA
                    // as 1/(1/a + 1/b), so the result is below both; e.g. equal terms give half of
                    // either.
                    TVentFensterOut = 1 / (1 / (0.34 * AirChangeRateWindowVentilation_Cooling_1_K * RoomVentilationVolume_m3 * Math.Sqrt(TVent_Auto)) + 1 / (6.75 * TreatedFloorArea_m2)); //'Openings in several zones Openings per zone - Standard  6.7 m²    aus PHPP251DE_FengshuiKühlung_v1_157.hm

                } else { TVentFensterOut = 0; }
                //'Time Constant System
                double TC = (Capacity_Wh_K) / (VentilationConductanceAmbient_W_K + VentilationConductanceGround1_W_K + Conductance_Exterior_Summer_W_K
                                + Conductance_Ground_W_K + TVentFensterOut);
                // Same formula as QVentNight, but with the shorter time constant TC that includes
                // window ventilation; both are clamped between 0 and QSpeicher_Max.
                double QVentWinOut = Math.Min(QSpeicher_Max, Math.Max(0, MonthDays[a] * Capacity_Wh_K * (OverheatTemp[a] -
                    (AmbientTemperature[a] - DailyTemperatureSwingSummer_K / (1 / (TC * Math.PI / 12) + TC * Math.PI / 12)
                    + (OverheatTemp[a] - AmbientTemperature[a] - DailyTemperatureSwingSummer_K / (1 / (TC * Math.PI / 12) + TC * Math.PI / 12)) * Math.Exp(-12 / TC))) / 1000)); //'Ventilation through windows in Wh


                double QVentNight = Math.Min(QSpeicher_Max, Math.Max(0, MonthDays[a] * Capacity_Wh_K * (OverheatTemp[a] -
                    (AmbientTemperature[a] - DailyTemperatureSwingSummer_K / (1 / (TimeConst_Cooling * Math.PI / 12) + TimeConst_Cooling * Math.PI / 12)
                    + (OverheatTemp[a] - AmbientTemperature[a] - DailyTemperatureSwingSummer_K / (1 / (TimeConst_Cooling * Math.PI / 12) + TimeConst_Cooling * Math.PI / 12)) * Math.Exp(-12 / TimeConst_Cooling))) / 1000)); //'Night time ventilation

                // The slot keeps only what window openings add beyond the night ventilation
                // result.
                TVentWinOut[a] = (QVentWinOut - QVentNight);                                              //'Net window ventilation Qspeicher is not deducted!!!

                // Conductance-weighted sum of source temperatures plus net gains turned from kWh
                // per period into W by dividing by the period's hours and multiplying by 1000.
                double HT = (VentilationConductanceAmbient_W_K + Conductance_Exterior_Summer_W_K + CorrectionConductanceAir) * AmbientTemperature[a]
                            + Conductance_Ground_W_K * MonthlyUndergroundTemperature[a] + VentilationConductanceGround1_W_K * AverageGroundSurfaceTemperature
                             + CorrectionConductanceSky * MonthlyAverageSkyTemperature[a] + (GainSum[a] - TVentNight[a] - TVentWinOut[a]) / MonthHours[a] * 1000;
                double TAVR_New = (HT / HLG);
                // Exponential approach from the start temperature to the equilibrium over the
                // period; e.g. equilibrium 26, start 22, 720 h with a 720 h time constant leaves 4
                // × e⁻¹ ≈ 1.47 K, so the period ends near 24.53 °C.
                double DeltaT = (TAVR_New - InteriorTemperature) * (Math.Exp(-MonthHours[a] / TimeConst_Cooling));
                OverHeatTempZ = TAVR_New - DeltaT;
                // Mean temperature of that exponential approach over the period; with the same
                // numbers 26 − 4 × 1 × (1 − e⁻¹) ≈ 23.47 °C.
                Qsolar[a] = TAVR_New - (TAVR_New - InteriorTemperature) * (TimeConst_Cooling) / MonthHours[a] * (1 - Math.Exp(-MonthHours[a] / TimeConst_Cooling));
            }
            // The loop copies into new arrays so that sorting leaves Qsolar and MonthHours in
            // period order.
            double[] Qsolar_2 = new double[Qsolar.Length];
            double[] MonthHours_2 = new double[MonthHours.Length];
            for (int i2 = 0; i2 < Qsolar.Length; i2++)
            {
                Qsolar_2[i2] = Qsolar[i2];
                MonthHours_2[i2] = MonthHours[i2];
            }
            // Array.Sort with a second array sorts the temperatures ascending and moves each
            // period's hours along; the two Reverse calls then give a descending temperature order
            // with durations still paired.
            System.Array.Sort(Qsolar_2, MonthHours_2);        //Sort y
            System.Array.Reverse(Qsolar_2);
            System.Array.Reverse(MonthHours_2);
            double[] MonthHours_Arranged = new double[MonthHours_2.Length];          //Calculation of x Data in decreasing order
            for (int t0 = 0; t0 < MonthHours_Arranged.Length; t0++)
            {
                MonthHours_Arranged[t0] = MonthHours_2[t0];

            }


            //**np021' x Data        
            double[] xiInHours = new double[MonthHours_Arranged.Length];
            // Each x value is the midpoint of its period on the cumulative time axis; e.g.
            // durations 744 and 336 give 372, then 372 + 540 = 912.
            xiInHours[0] = MonthHours_Arranged[0] * 0.5;
            for (int i3 = 1; i3 < xiInHours.Length; i3++)
            {
                xiInHours[i3] = xiInHours[i3 - 1] + 0.5 * (MonthHours_Arranged[i3 - 1] + MonthHours_Arranged[i3]);
            }
           double[] XLineStart = new double[15];                                         //Calculation of Starting points of x
            for (int y = 0; y < 14; y++)
            {
                // Only a falling step that crosses the limit counts; the crossing is interpolated
                // linearly; e.g. 27 °C at 372 h and 24 °C at 912 h with a 25 °C limit give 912 −
                // 540 × (1/3) = 732 h.
                if (Qsolar_2[y] >= OverheatingLimit_degreeC && Qsolar_2[y + 1] <= OverheatingLimit_degreeC && Qsolar_2[y] > Qsolar_2[y + 1])
                {
                    XLineStart[y] = xiInHours[y + 1] - (xiInHours[y + 1] - xiInHours[y]) * (Qsolar_2[y + 1] - OverheatingLimit_degreeC) / (Qsolar_2[y + 1] - Qsolar_2[y]);
                }
                else
                {
                    XLineStart[y] = 0;
                }
            }
            //Letzte Startpunkt in der Jahr
            if (Qsolar_2[14] >= OverheatingLimit_degreeC)
            {
                if (Qsolar_2[13] > Qsolar_2[14])
                {
                    XLineStart[14] = xiInHours[14] - (xiInHours[14] - xiInHours[13]) * (Qsolar_2[14] - OverheatingLimit_degreeC) / (Qsolar_2[14] - Qsolar_2[13]);
                }
                else
                {
                    // Equal last two temperatures give no slope to extrapolate from, so the start
                    // is set to the same 8760 used as the divisor below, which yields 100 %.
                    XLineStart[14] = 8760;
                }
            }
            else
            {
                XLineStart[14] = 0;                                       // Wenn kein Schnittpunkt besteht ist die Lage des Starterpunkts neiner größer als 0 gesetzt.
            }
            // All start values are at least 0, and the largest one fixes the overheating duration.
            double XLineStart_Max = XLineStart[0];
            for (int l1 = 0; l1 < XLineStart.Length; l1++)                                  //Übeprüfung max. Startpunkt des Linienzuges                                                
            {
                if (XLineStart[l1] >= XLineStart_Max)
                {
                    XLineStart_Max = XLineStart[l1];
                }
            }
            // E.g. a start of 732 h gives 732 / 8760 ≈ 8.4 %.
            FrequencyOfOverheating = Math.Min(1, Math.Max(0, XLineStart_Max / 8760)) * 100;                     // Konversion um Voraussetzungen für "max" und "min" zu erfüllen
            calc_coolingload();
            // cooling load
        }
    }
}
