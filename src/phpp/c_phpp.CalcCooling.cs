/*
 * Works out a building's monthly and annual cooling demand. Every per-period array uses 16 slots:
 * slots 0 to 11 are calendar months, and slots 12 to 15 split July (slot 6) into a peak day, a
 * 4-day block, a 12-day block and the remaining 14 days. Climate and radiation are split into
 * those slots first. Each slot then gets degree hours, conduction losses, night and window
 * ventilation credits, solar and internal gains, and a utilisation factor, which together give its
 * demand. A 0/1 mask built from that demand then weights the annual sums, with July counted
 * through its four sub-period slots instead of slot 6. Those sums feed per-component loss
 * breakdowns, including the entries of the area, thermalBridge and window lists, and the final
 * annual and specific demand fields.
 */
using System;



namespace phpp
{
    public partial class c_phpp
    {
     
        /// <summary>
        /// Reads climate, conductance, capacity, aperture, window and area fields of the class, so
        /// they need their values before the call. It writes its results back into class fields and
        /// into the area, thermalBridge and window entries. The monthly part has to run before the
        /// annual part, because the annual sums read the monthly arrays and the mask.
        /// </summary>
        private void calc_cooling()
        
            {

                // Northward holds the horizontal radiation. These arrays follow the 16-slot
                // layout; the tail slots 12 to 15 are filled from the July split further down.
                double[] radExternalSurfaces_Cooling_kWh_North = new double[16];
                double[] radExternalSurfaces_Cooling_kWh_East = new double[16];
                double[] radExternalSurfaces_Cooling_kWh_South = new double[16];
                double[] radExternalSurfaces_Cooling_kWh_West = new double[16];
                double[] radExternalSurfaces_Cooling_kWh_Northward = new double[16];

                // The tail entries describe July's split: 1, 4, 12 and 14 days, or 24, 96, 288 and
                // 336 hours, which add up to July's 31 days and 744 hours. The first twelve
                // entries of MonthlyHours_Cooling hold day counts here and only become hours
                // through the copy loop below.
                double[] MonthlyDays = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31, 1, 4, 12, 14 };
                double[] MonthlyHours_Cooling = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31, 24, 4 * 24, 12 * 24, 14 * 24 };

                double[] deltaTemp = new double[3];
                double[] SkyTemperatureChannel_Cooling = new double[16];
                double[] GroundTemperature_Cooling = new double[16];
                double[] DeltaTemperature_Night_Cooling_K = new double[16];
                double[] MonthlyCoolingDemand_MaximumPossible_kWh = new double[16];
                double[] Result_NightVentilation_WithAir_kWh = new double[16];
                double[] Result_NightVentilation_kWh = new double[16];
                double[] EffectiveTemperatureDifference_K = new double[16];
                double[] RatioLossesToGains_Cooling = new double[16];

                // Overwrites as many leading slots as DaysInMonths has entries; any slot past that
                // keeps the sub-period values set above.
                for (int i = 0; i < DaysInMonths.Length; i++)
                {
                    MonthlyDays[i] = DaysInMonths[i];
                    MonthlyHours_Cooling[i] = MonthlyHours[i];
                }

                // Temperature offsets above the July mean: the full gap to the design cooling-load
                // temperature for the peak day, half of it for the 4-day block and a quarter for
                // the 12-day block. Example: July mean 20 °C and design 30 °C give 10, 5 and 2.5
                // K.
                deltaTemp[0] = CoolingLoad_AmbientTemperature_degreeC - AmbientTemperature_degreeC[6];
                deltaTemp[1] = 0.5 * (CoolingLoad_AmbientTemperature_degreeC - AmbientTemperature_degreeC[6]);
                deltaTemp[2] = 0.25 * (CoolingLoad_AmbientTemperature_degreeC - AmbientTemperature_degreeC[6]);

                // The remaining 14 days get whatever temperature keeps the hour-weighted July mean
                // unchanged. Trace: 20 × 744 = 14880; the other blocks take 24 × 30 + 96 × 25 +
                // 288 × 22.5 = 9600, which leaves 5280 / 336 ≈ 15.71 °C. Sky temperature uses the
                // same offsets.
                double dTempSH0 = (AmbientTemperature_degreeC[6] * (31 * 24) - (24 * (AmbientTemperature_degreeC[6] + deltaTemp[0]) + 4 * 24 * (AmbientTemperature_degreeC[6] + deltaTemp[1]) + 12 * 24 * (AmbientTemperature_degreeC[6] + deltaTemp[2]))) / (14 * 24);
                double dTempSK0 = (SkyTemperature[6] * (31 * 24) - (24 * (SkyTemperature[6] + deltaTemp[0]) + 4 * 24 * (SkyTemperature[6] + deltaTemp[1]) + 12 * 24 * (SkyTemperature[6] + deltaTemp[2]))) / (14 * 24);

                // Copies the measured monthly values into the leading slots; the July sub-period
                // slots are written right after.
                for (int i = 0; i < AmbientTemperature_degreeC.Length; i++)
                {
                    AmbientTemperature_Cooling[i] = AmbientTemperature_degreeC[i];
                    SkyTemperatureChannel_Cooling[i] = SkyTemperature[i];
                    GroundTemperature_Cooling[i] = GroundTemperature_degreeC[i];
                }

                // Slots 12 to 14 get July ambient and sky temperature raised by the offsets.
                // Ground temperature is not varied and stays at July's value in every sub-period,
                // including slot 15.
                for (int i = 0; i < deltaTemp.Length; i++)
                {
                    AmbientTemperature_Cooling[12 + i] = AmbientTemperature_degreeC[6] + deltaTemp[i];
                    SkyTemperatureChannel_Cooling[12 + i] = SkyTemperature[6] + deltaTemp[i];
                    GroundTemperature_Cooling[12 + i] = GroundTemperature_degreeC[6];
                }

                AmbientTemperature_Cooling[15] = dTempSH0;
                SkyTemperatureChannel_Cooling[15] = dTempSK0;
                GroundTemperature_Cooling[15] = GroundTemperature_degreeC[6];

                // Calendar months take the monthly radiation unchanged; the opaque-surface gain is
                // copied as it is from SumRadiatonSurfaces.
                for (int i = 0; i < 12; i++)
                {
                    radExternalSurfaces_Cooling_kWh_North[i] = RadiationNorthMonthly[i];
                    radExternalSurfaces_Cooling_kWh_East[i] = RadiationEastMonthly[i];
                    radExternalSurfaces_Cooling_kWh_South[i] = RadiationSouthMonthly[i];
                    radExternalSurfaces_Cooling_kWh_West[i] = RadiationWestMonthly[i];
                    radExternalSurfaces_Cooling_kWh_Northward[i] = RadiationHorizontalMonthly[i];

                    RadiationHeatGainOpaque_Cooling_kWh[i] = SumRadiatonSurfaces[i];

                }

                double dTempRadU = Math.Min(RadiationNorthMonthly[14] * 0.024, RadiationNorthMonthly[6] * Solarzuschlagsfaktor_max / 31);
                // The 4-day block sits halfway between the daily average and the peak, and the
                // 12-day block a quarter of the way. Each is multiplied by its day count. The
                // daily average here comes from RadiationNorth[6] / 31.
                double[] divRadU = { (RadiationNorth[6] / 31 + (dTempRadU - RadiationNorth[6] / 31) * 0.5) * 4, (RadiationNorth[6] / 31 + (dTempRadU - RadiationNorth[6] / 31) * 0.25) * 12 };
                // The remainder goes to the last 14 days, so the four parts add up to
                // RadiationNorthMonthly[6]. Example: if both July values are 310 and the peak is
                // 14, the 4-day block is 48, the 12-day block is 132, and 310 − 194 = 116 is left,
                // about 8.29 per day.
                double dTempRadN = RadiationNorthMonthly[6] - (dTempRadU + divRadU[0] + divRadU[1]);

                // East, south, west and horizontal repeat the same split. The horizontal averages
                // come from RadiationGlobal[6].
                double dTempRadU_ost = Math.Min(RadiationEastMonthly[14] * 0.024, RadiationEastMonthly[6] * Solarzuschlagsfaktor_max / 31);
                double[] divRadU_ost = { (RadiationEast[6] / 31 + (dTempRadU_ost - RadiationEast[6] / 31) * 0.5) * 4, (RadiationEast[6] / 31 + (dTempRadU_ost - RadiationEast[6] / 31) * 0.25) * 12 };
                double dTempRadN_ost = RadiationEastMonthly[6] - (dTempRadU_ost + divRadU_ost[0] + divRadU_ost[1]);

                double dTempRadU_sued = Math.Min(RadiationSouthMonthly[14] * 0.024, RadiationSouthMonthly[6] * Solarzuschlagsfaktor_max / 31);
                double[] divRadU_sued = { (RadiationSouth[6] / 31 + (dTempRadU_sued - RadiationSouth[6] / 31) * 0.5) * 4, (RadiationSouth[6] / 31 + (dTempRadU_sued - RadiationSouth[6] / 31) * 0.25) * 12 };
                double dTempRadN_sued = RadiationSouthMonthly[6] - (dTempRadU_sued + divRadU_sued[0] + divRadU_sued[1]);

                double dTempRadU_west = Math.Min(RadiationWestMonthly[14] * 0.024, RadiationWestMonthly[6] * Solarzuschlagsfaktor_max / 31);
                double[] divRadU_west = { (RadiationWest[6] / 31 + (dTempRadU_west - RadiationWest[6] / 31) * 0.5) * 4, (RadiationWest[6] / 31 + (dTempRadU_west - RadiationWest[6] / 31) * 0.25) * 12 };
                double dTempRadN_west = RadiationWestMonthly[6] - (dTempRadU_west + divRadU_west[0] + divRadU_west[1]);

                double dTempRadU_Hori = Math.Min(RadiationHorizontalMonthly[14] * 0.024, RadiationHorizontalMonthly[6] * Solarzuschlagsfaktor_max / 31);
                double[] divRadU_Hori = { (RadiationGlobal[6] / 31 + (dTempRadU_Hori - RadiationGlobal[6] / 31) * 0.5) * 4, (RadiationGlobal[6] / 31 + (dTempRadU_Hori - RadiationGlobal[6] / 31) * 0.25) * 12 };
                double dTempRadN_Hori = RadiationHorizontalMonthly[6] - (dTempRadU_Hori + divRadU_Hori[0] + divRadU_Hori[1]);

                // The opaque-gain peak takes slot 12 of SumRadiatonSurfaces times 0.024, without
                // the Solarzuschlagsfaktor_max cap used for the orientations.
                double dTempRadU_sumRad = SumRadiatonSurfaces[12] * 0.024;
                double[] divRadU_sumRad = { (SumRadiatonSurfaces[6] / 31 + (dTempRadU_sumRad - SumRadiatonSurfaces[6] / 31) * 0.5) * 4, (SumRadiatonSurfaces[6] / 31 + (dTempRadU_sumRad - SumRadiatonSurfaces[6] / 31) * 0.25) * 12 };
                double dTempRadN_sumRad = SumRadiatonSurfaces[6] - (dTempRadU_sumRad + divRadU_sumRad[0] + divRadU_sumRad[1]);

                // The peak goes into slot 12, the two blocks into slots 13 and 14, and the
                // remainder into slot 15, for every orientation and for the opaque gains.
                radExternalSurfaces_Cooling_kWh_North[12] = dTempRadU;
                radExternalSurfaces_Cooling_kWh_South[12] = dTempRadU_sued;
                radExternalSurfaces_Cooling_kWh_East[12] = dTempRadU_ost;
                radExternalSurfaces_Cooling_kWh_West[12] = dTempRadU_west;
                radExternalSurfaces_Cooling_kWh_Northward[12] = dTempRadU_Hori;
                RadiationHeatGainOpaque_Cooling_kWh[12] = dTempRadU_sumRad;

                for (int i = 13; i < 15; i++)
                {
                    radExternalSurfaces_Cooling_kWh_North[i] = divRadU[i - 13];
                    radExternalSurfaces_Cooling_kWh_South[i] = divRadU_sued[i - 13];
                    radExternalSurfaces_Cooling_kWh_East[i] = divRadU_ost[i - 13];
                    radExternalSurfaces_Cooling_kWh_West[i] = divRadU_west[i - 13];
                    radExternalSurfaces_Cooling_kWh_Northward[i] = divRadU_Hori[i - 13];
                    RadiationHeatGainOpaque_Cooling_kWh[i] = divRadU_sumRad[i - 13];
                }

                radExternalSurfaces_Cooling_kWh_North[15] = dTempRadN;
                radExternalSurfaces_Cooling_kWh_South[15] = dTempRadN_sued;
                radExternalSurfaces_Cooling_kWh_East[15] = dTempRadN_ost;
                radExternalSurfaces_Cooling_kWh_West[15] = dTempRadN_west;
                radExternalSurfaces_Cooling_kWh_Northward[15] = dTempRadN_Hori;
                RadiationHeatGainOpaque_Cooling_kWh[15] = dTempRadN_sumRad;

                
                    // Degree hours in kKh are hours × (limit − temperature) / 1000, and they turn
                    // negative when a period is warmer than the limit. Example: 744 h, a 25 °C
                    // limit and 20 °C ambient give 3.72 kKh. A conductance in W/K times kKh then
                    // gives kWh directly.
                    for (int i = 0; i < MonthlyHours_Cooling.Length; i++)
                    {
                        HeatingDegreeHoursExterior_Cooling_kKh[i] = MonthlyHours_Cooling[i] * (OverheatingLimit_degreeC - AmbientTemperature_Cooling[i]) / 1000;
                        HeatingDegreeHoursSky_Cooling_kKh[i] = MonthlyHours_Cooling[i] * (OverheatingLimit_degreeC - SkyTemperatureChannel_Cooling[i]) / 1000;
                        HeatingDegreeHoursGround_Cooling_kKh[i] = MonthlyHours_Cooling[i] * (OverheatingLimit_degreeC - GroundTemperature_Cooling[i]) / 1000;
                        // The subsoil-exchanger degree hours use one fixed ground surface
                        // temperature for every slot.
                        HeatingDegreeHoursSHX_Cooling_kKh[i] = MonthlyHours_Cooling[i] * (OverheatingLimit_degreeC - AverageGroundSurfaceTemperature_degreeC) / 1000;

                        // The perimeter thermal-bridge conductance is added on the exterior side
                        // and taken off the ground side. It therefore acts against ambient degree
                        // hours, while the combined conductance stays the same.
                        LossesExterior_Intern_Cooling_kWh[i] = (VentilationConductanceAmbient_W_K + Conductance_Exterior_Summer_W_K + LengthThermalBridgePerimeter_m * TBLossCoefficientPerimeter) * HeatingDegreeHoursExterior_Cooling_kKh[i];
                        LossesGround_Intern_Cooling_kWh[i] = (Conductance_Ground_W_K - LengthThermalBridgePerimeter_m * TBLossCoefficientPerimeter) * HeatingDegreeHoursGround_Cooling_kKh[i];
                        LossesSHX_Cooling_kWh[i] = VentilationConductanceGround1_W_K * HeatingDegreeHoursSHX_Cooling_kKh[i];

                        // The convective and radiative correction conductances act on ambient and
                        // sky degree hours respectively. Both are then added into the exterior
                        // total.
                        LossesAdditionalAmbientConvective_Cooling_kWh[i] = HeatingDegreeHoursExterior_Cooling_kKh[i] * CorrectionConductanceAir;
                        LossesAdditionalAmbientRadiative_Cooling_kWh[i] = HeatingDegreeHoursSky_Cooling_kKh[i] * CorrectionConductanceSky;

                        LossesExterior_Cooling_kWh[i] = LossesExterior_Intern_Cooling_kWh[i] + LossesAdditionalAmbientConvective_Cooling_kWh[i] + LossesAdditionalAmbientRadiative_Cooling_kWh[i];
                        LossesGround_Cooling_kWh[i] = LossesGround_Intern_Cooling_kWh[i] + LossesSHX_Cooling_kWh[i];
               
                    }                

                // This is a night-period offset in hours, limited to ±6. It is 6 when the daily
                // maximum (mean + swing) stays below the limit and −6 when the daily minimum stays
                // above it; otherwise it is 12/π · asin. Example: a 25 °C limit, a 22 °C mean and
                // a 6 K swing give asin(0.5) = π/6, so 2 h. With a zero swing, one of the first
                // two branches always matches, so the asin branch never divides by zero.
                for (int i = 0; i < DeltaTemperature_Night_Cooling_K.Length; i++)
                {
                    if (OverheatingLimit_degreeC >= AmbientTemperature_Cooling[i] + DailyTemperatureSwingSummer_K)
                    {
                        DeltaTemperature_Night_Cooling_K[i] = 6;
                    }
                    else if (OverheatingLimit_degreeC <= AmbientTemperature_Cooling[i] - DailyTemperatureSwingSummer_K)
                    {
                        DeltaTemperature_Night_Cooling_K[i] = -6;
                    }
                    else
                    {
                        DeltaTemperature_Night_Cooling_K[i] = (12 / Math.PI) * Math.Asin((OverheatingLimit_degreeC - AmbientTemperature_Cooling[i]) / DailyTemperatureSwingSummer_K);
                    }
                }

                for (int i = 0; i < MonthlyDays.Length; i++)
                {
                    // The thermal mass can give up at most (limit − minimum indoor temperature) ×
                    // capacity per day. Example: 5 K × 60000 Wh/K / 1000 = 300 kWh per day, which
                    // is 9300 kWh for a 31-day slot; the sub-period slots use 1, 4, 12 or 14 days.
                    MonthlyCoolingDemand_MaximumPossible_kWh[i] = (OverheatingLimit_degreeC - MinimumAcceptableIndoorTemperature_degreeC) * Capacity_Wh_K / 1000 * MonthlyDays[i];

                }

                // A choice of 3 or 4 turns on night ventilation and 2 or 4 turns on window
                // ventilation. Both use the same CorrespondingAirChangeRateNightVentilation_1_h.
                // Any other value sets both rates to zero.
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



                //** Calculation of the time constant with the additional night ventilation

                double vec_dTemp16_1 = Double.NaN;
                // The air conductance 0.34 × n × V (0.34 Wh/(m³K) being the volumetric heat
                // capacity of air) is combined in series with a 6.75 × floor-area coupling, so the
                // smaller term dominates. With n = 0, 1/0 is +∞ in double arithmetic and 1/∞ is 0,
                // so no conductance is added. The NaN check maps any other degenerate result to 0.
                vec_dTemp16_1 = 1 / (1 / (0.34 * AirChangeRateNightVentilation_Cooling_1_h * RoomVentilationVolume_m3) + 1 / (6.75 * TreatedFloorArea_m2));
                if (Double.IsNaN(vec_dTemp16_1)) { vec_dTemp16_1 = 0; }

                // Time constants are in hours: capacity divided by the summed conductances.
                // Example: 60000 Wh/K / 200 W/K = 300 h.
                TimeConst_Cooling = Capacity_Wh_K / (VentilationConductanceAmbient_W_K + VentilationConductanceGround1_W_K + Conductance_Exterior_Summer_W_K + Conductance_Ground_W_K);                              // time constant, without additional ventilation
                TimeConst_Cooling_With_Air = Capacity_Wh_K / (VentilationConductanceAmbient_W_K + VentilationConductanceGround1_W_K + Conductance_Exterior_Summer_W_K + Conductance_Ground_W_K + vec_dTemp16_1);           // time constant, with additional ventilation

                // The exponent for the utilisation factor below; with τ = 300 h it is 1 + 300/16 =
                // 19.75.
                double dTempUtilisationExponent = 1 + TimeConst_Cooling / 16;

                // Night ventilation, with and without additional ventilation

                for (int i = 0; i < MonthlyDays.Length; i++)
                {
                    // Both lines evaluate the same closed-form daily heat removal for a sinusoidal
                    // ambient, using the mean, the swing, the night offset and an exponential
                    // decay over 12 + 2 × offset hours, scaled by days and capacity and divided by
                    // 1000 to get kWh. They differ only in the time constant: one includes the
                    // extra night ventilation and one does not.
                    Result_NightVentilation_WithAir_kWh[i] = MonthlyDays[i] * Capacity_Wh_K * (OverheatingLimit_degreeC - (AmbientTemperature_Cooling[i] + DailyTemperatureSwingSummer_K / (1 / TimeConst_Cooling_With_Air + TimeConst_Cooling_With_Air * Math.Pow(Math.PI / 12, 2)) * (1 / TimeConst_Cooling_With_Air * Math.Sin(Math.PI / 12 * DeltaTemperature_Night_Cooling_K[i]) - Math.PI / 12 * Math.Cos(Math.PI / 12 * DeltaTemperature_Night_Cooling_K[i])) + (OverheatingLimit_degreeC - AmbientTemperature_Cooling[i] - DailyTemperatureSwingSummer_K / (1 / TimeConst_Cooling_With_Air + TimeConst_Cooling_With_Air * Math.Pow(Math.PI / 12, 2)) * (1 / TimeConst_Cooling_With_Air * Math.Sin(Math.PI / 12 * DeltaTemperature_Night_Cooling_K[i]) + Math.PI / 12 * Math.Cos(Math.PI / 12 * DeltaTemperature_Night_Cooling_K[i]))) * Math.Exp(-1 / TimeConst_Cooling_With_Air * (12 + 2 * DeltaTemperature_Night_Cooling_K[i])))) / 1000;
                    Result_NightVentilation_kWh[i] = MonthlyDays[i] * Capacity_Wh_K * (OverheatingLimit_degreeC - (AmbientTemperature_Cooling[i] + DailyTemperatureSwingSummer_K / (1 / TimeConst_Cooling + TimeConst_Cooling * Math.Pow(Math.PI / 12, 2)) * (1 / TimeConst_Cooling * Math.Sin(Math.PI / 12 * DeltaTemperature_Night_Cooling_K[i]) - Math.PI / 12 * Math.Cos(Math.PI / 12 * DeltaTemperature_Night_Cooling_K[i])) + (OverheatingLimit_degreeC - AmbientTemperature_Cooling[i] - DailyTemperatureSwingSummer_K / (1 / TimeConst_Cooling + TimeConst_Cooling * Math.Pow(Math.PI / 12, 2)) * (1 / TimeConst_Cooling * Math.Sin(Math.PI / 12 * DeltaTemperature_Night_Cooling_K[i]) + Math.PI / 12 * Math.Cos(Math.PI / 12 * DeltaTemperature_Night_Cooling_K[i]))) * Math.Exp(-1 / TimeConst_Cooling * (12 + 2 * DeltaTemperature_Night_Cooling_K[i])))) / 1000;
                }

                for (int i = 0; i < MonthlyDays.Length; i++)
                {
                    // Both results are capped at the heat the mass can release, but they are not
                    // floored at zero. The net credit keeps only the share gained from the extra
                    // ventilation.
                    Result_NightVentilation_WithAir_kWh[i] = Math.Min(MonthlyCoolingDemand_MaximumPossible_kWh[i], Result_NightVentilation_WithAir_kWh[i]);
                    Result_NightVentilation_kWh[i] = Math.Min(MonthlyCoolingDemand_MaximumPossible_kWh[i], Result_NightVentilation_kWh[i]);
                    Net_NightVentilation_kWh[i] = Result_NightVentilation_WithAir_kWh[i] - Result_NightVentilation_kWh[i];
                }

             // Calculation of window ventilation

                for (int i = 0; i < MonthlyDays.Length; i++)
                {
                    // The effective temperature difference for window airing. For a night offset ≥
                    // 0 it reduces to (limit − mean) + 2/π · swing; example: 3 + 3.82 = 6.82 K. At
                    // an offset of −6 it becomes (mean − limit) − 2/π · swing.
                    EffectiveTemperatureDifference_K[i] = (OverheatingLimit_degreeC - AmbientTemperature_Cooling[i]) * (Math.Min(0, DeltaTemperature_Night_Cooling_K[i]) / 3 + 1) + 2 / Math.PI * DailyTemperatureSwingSummer_K * (2 * Math.Cos(Math.PI / 12 * Math.Min(0, DeltaTemperature_Night_Cooling_K[i])) - 1);
                    double dTemp22_1;
                    // Window airflow conductance grows with the square root of the effective
                    // difference and is combined in series with the same 6.75 × floor-area
                    // coupling. A zero rate skips the division and gives no added conductance.
                    if (AirChangeRateWindowVentilation_Cooling_1_K > 0)
                    {
                        dTemp22_1 = 1 / (1 / (0.34 * AirChangeRateWindowVentilation_Cooling_1_K * RoomVentilationVolume_m3 * Math.Sqrt(EffectiveTemperatureDifference_K[i])) + 1 / (6.75 * TreatedFloorArea_m2));
                    }
                    else
                    {
                        dTemp22_1 = 0;
                    }

                    // The time constant with window ventilation. The next two lines apply one
                    // daily-removal formula with this constant and with the base constant. Each
                    // result is clamped to the range from 0 to the mass limit, and the net window
                    // credit is their difference.
                    double dTemp23_1 = Capacity_Wh_K / (VentilationConductanceAmbient_W_K + VentilationConductanceGround1_W_K + Conductance_Exterior_Summer_W_K + Conductance_Ground_W_K + dTemp22_1);
                    double dTemp24_1 = Math.Min(MonthlyCoolingDemand_MaximumPossible_kWh[i], Math.Max(0, MonthlyDays[i] * Capacity_Wh_K * (OverheatingLimit_degreeC - (AmbientTemperature_Cooling[i] - DailyTemperatureSwingSummer_K / (1 / (dTemp23_1 * Math.PI / 12) + dTemp23_1 * Math.PI / 12) + (OverheatingLimit_degreeC - AmbientTemperature_Cooling[i] - DailyTemperatureSwingSummer_K / (1 / (dTemp23_1 * Math.PI / 12) + dTemp23_1 * Math.PI / 12)) * Math.Exp(-12 / dTemp23_1))) / 1000));
                    double dTemp25_1 = Math.Min(MonthlyCoolingDemand_MaximumPossible_kWh[i], Math.Max(0, MonthlyDays[i] * Capacity_Wh_K * (OverheatingLimit_degreeC - (AmbientTemperature_Cooling[i] - DailyTemperatureSwingSummer_K / (1 / (TimeConst_Cooling * Math.PI / 12) + TimeConst_Cooling * Math.PI / 12) + (OverheatingLimit_degreeC - AmbientTemperature_Cooling[i] - DailyTemperatureSwingSummer_K / (1 / (TimeConst_Cooling * Math.PI / 12) + TimeConst_Cooling * Math.PI / 12)) * Math.Exp(-12 / TimeConst_Cooling))) / 1000));
                    Net_WindowVentilation_kWh[i] = dTemp24_1 - dTemp25_1;
                    LossesSummerVentilation_Cooling_kWh[i] = Net_NightVentilation_kWh[i] + Net_WindowVentilation_kWh[i];
                }

            // Calculate sollar radiation gains

                for (int i = 0; i < SolarLoad_North_Cooling_kWh.Length; i++)
                {
                    // Orientation loads are aperture times the slot's radiation, and opaque gains
                    // pass through unchanged. Internal gains are W/m² × m² × hours / 1000;
                    // example: 2.1 × 100 × 744 / 1000 = 156.24 kWh.
                    SolarLoad_North_Cooling_kWh[i] = SolarAperture_North_m2 * radExternalSurfaces_Cooling_kWh_North[i];
                    SolarLoad_East_Cooling_kWh[i] = SolarAperture_East_m2 * radExternalSurfaces_Cooling_kWh_East[i];
                    SolarLoad_South_Cooling_kWh[i] = SolarAperture_South_m2 * radExternalSurfaces_Cooling_kWh_South[i];
                    SolarLoad_West_Cooling_kWh[i] = SolarAperture_West_m2 * radExternalSurfaces_Cooling_kWh_West[i];
                    SolarLoad_Horizontal_Cooling_kWh[i] = SolarAperture_Horizontal_m2 * radExternalSurfaces_Cooling_kWh_Northward[i];
                    SolarLoad_OpaqueAreas_Cooling_kWh[i] = RadiationHeatGainOpaque_Cooling_kWh[i];
                    InternalHeatGains_Monthly_Cooling_kWh[i] = SpecificPowerInternal_W_m2 * TreatedFloorArea_m2 * MonthlyHours_Cooling[i] / 1000;

                    // These terms equal the exterior and ground loss totals plus both net
                    // ventilation credits.
                    TotalLoss_Monthly_Cooling[i] = LossesExterior_Intern_Cooling_kWh[i] + LossesGround_Intern_Cooling_kWh[i]
                        + LossesSHX_Cooling_kWh[i] + LossesAdditionalAmbientConvective_Cooling_kWh[i] + LossesAdditionalAmbientRadiative_Cooling_kWh[i]
                        + Net_NightVentilation_kWh[i] + Net_WindowVentilation_kWh[i];
                    TotalAng_Monthly_Cooling[i] = SolarLoad_North_Cooling_kWh[i] + SolarLoad_East_Cooling_kWh[i] + SolarLoad_South_Cooling_kWh[i] + SolarLoad_West_Cooling_kWh[i] + SolarLoad_Horizontal_Cooling_kWh[i] + SolarLoad_OpaqueAreas_Cooling_kWh[i] + InternalHeatGains_Monthly_Cooling_kWh[i];
                    // Zero gains make this ratio infinite or NaN. The NaN case is handled by the
                    // utilisation step below.
                    RatioLossesToGains_Cooling[i] = TotalLoss_Monthly_Cooling[i] / TotalAng_Monthly_Cooling[i];
                }

                // A negative ratio gives a factor of 1. A ratio of exactly 1 uses a/(a+1), the
                // limit of the general formula, which would otherwise evaluate to 0/0. Example of
                // the general case: a = 2 and γ = 0.5 give 0.75 / 0.875 ≈ 0.857. A NaN ratio fails
                // both tests, Math.Pow returns NaN, and the demand stays NaN because NaN < 0 is
                // false.
                for (int i = 0; i < UtilisationFactorLosses_CoolingIntern.Length; i++)
                {
                    if (RatioLossesToGains_Cooling[i] < 0)
                    {
                        UtilisationFactorLosses_CoolingIntern[i] = 1;
                    }
                    else if (RatioLossesToGains_Cooling[i] == 1)
                    {
                        UtilisationFactorLosses_CoolingIntern[i] = dTempUtilisationExponent / (dTempUtilisationExponent + 1);
                    }
                    else
                    {
                        UtilisationFactorLosses_CoolingIntern[i] = (1 - Math.Pow(RatioLossesToGains_Cooling[i], dTempUtilisationExponent)) / (1 - Math.Pow(RatioLossesToGains_Cooling[i], dTempUtilisationExponent + 1));
                    }

                    UsefullCoolingEnergyDemand_Intern_kWh[i] = Double.NaN;
               
                                        // Demand is gains minus the usable share of losses,
                                        // floored at zero by the check that follows.
                                        UsefullCoolingEnergyDemand_Intern_kWh[i] = TotalAng_Monthly_Cooling[i] - UtilisationFactorLosses_CoolingIntern[i] * TotalLoss_Monthly_Cooling[i];

                    if (UsefullCoolingEnergyDemand_Intern_kWh[i] < 0)
                    {
                        UsefullCoolingEnergyDemand_Intern_kWh[i] = 0;
                    }

                }

                // The peak is searched over the twelve calendar months only and starts at 0, so
                // months with zero or negative demand never set it.
                Peak_CoolingDemand_sensible_kWh_m2 = 0;

            for (int i = 0; i < 12; i++)
            {
                if ((UsefullCoolingEnergyDemand_Intern_kWh[i] / TreatedFloorArea_m2) > Peak_CoolingDemand_sensible_kWh_m2)
                {
                   Peak_CoolingDemand_sensible_kWh_m2 = UsefullCoolingEnergyDemand_Intern_kWh[i] / TreatedFloorArea_m2;
                }
            }

                // The mask is 1 where demand exceeds 0.1 kWh and 0 otherwise, including NaN. It
                // multiplies each annual sum below so that only cooling periods count.
                double[] Validation_Cooling_Demand_Space = new double[MonthlyDays.Length];

                for (int i = 0; i < Validation_Cooling_Demand_Space.Length; i++)
                {
                    Validation_Cooling_Demand_Space[i] = UsefullCoolingEnergyDemand_Intern_kWh[i];

                    if (Double.IsNaN(UsefullCoolingEnergyDemand_Intern_kWh[i]))
                    {
                        Validation_Cooling_Demand_Space[i] = 0;
                    }
                    else if (UsefullCoolingEnergyDemand_Intern_kWh[i] > 0.1)
                    {
                        Validation_Cooling_Demand_Space[i] = 1;
                    }
                    else
                    {
                        Validation_Cooling_Demand_Space[i] = 0;
                    }
                }

                for (int i = 0; i < AirChangeRateConstantNight_Cooling.Length; i++)
                {
                    // The night rate scales by (offset + 6) / 12, from 0 at −6 to the full rate at
                    // +6; example: an offset of 2 gives 2/3 of the rate. The window rate is rate ×
                    // √(effective difference) × 12/24; with 6.82 K that is about 1.31 × rate.
                    AirChangeRateConstantNight_Cooling[i] = CorrespondingAirChangeRateNightVentilation_1_h * (DeltaTemperature_Night_Cooling_K[i] - -6) / 12;
                    AirChangeRateWindow_Cooling[i] = CorrespondingAirChangeRateNightVentilation_1_h * Math.Sqrt(EffectiveTemperatureDifference_K[i]) * 12 / 24;
                }
        
                // Calculate Annual Values

                //******************************************************************************************
                //****************** Calculation of Annual Cooling Demand **********************************
                //******************************************************************************************


                // Calculation of hour-weighted air-change rates 

            double dTemp28_0 = 0;
            double dTemp28_1 = 0;
            double dTemp28_2 = 0;

            // Builds hour-weighted averages over the four July sub-periods (744 h with the default
            // tail hours) to replace July's slot 6.
            for (int i = 12; i < 16; i++)
            {
                    dTemp28_0 = dTemp28_0 + (AirChangeRateConstantNight_Cooling[i] * MonthlyHours_Cooling[i]);
                    dTemp28_1 = dTemp28_1 + MonthlyHours_Cooling[i];
                    dTemp28_2 = dTemp28_2 + (AirChangeRateWindow_Cooling[i] * MonthlyHours_Cooling[i]);

            }                

            AirChangeRateConstantNight_Cooling[6] = dTemp28_0 / dTemp28_1;

            // When night ventilation is off, the field gets a fresh all-zero array, which discards
            // the July average just computed. The window rates follow the same rule.
            if (Choice_WindowNightVentilation != 3 && Choice_WindowNightVentilation != 4)
            {
                AirChangeRateConstantNight_Cooling = new double[16];
            }


            AirChangeRateWindow_Cooling[6] = dTemp28_2 / dTemp28_1;
            if (Choice_WindowNightVentilation != 2 && Choice_WindowNightVentilation != 4)
            {
                AirChangeRateWindow_Cooling = new double[16];
            }

            // Initialising local variables

            double dTemp29_0 = 0;
            double dTemp29_1 = 0;
            double dTemp29_2 = 0;
            double dTemp29_3 = 0;
            double dTemp29_4 = 0;
            // Ground and SHX degree hours accumulate in the loop below; the ambient value is
            // computed later from the loss sums.
            Sub_HeatingDegreeHoursAmbient_Cooling = 0;
            Sub_HeatingDegreeHoursGround_Cooling = 0;
            Sub_HeatingDegreeHoursSHX_Cooling = 0;
            double dTemp29_5 = 0;
            double dTemp29_6 = 0;
            double dTemp29_7 = 0;
            double dTemp29_8 = 0;
            double dTemp29_9 = 0;
            double dTemp29_10 = 0;
            double dTemp29_11 = 0;
            double dTemp29_12 = 0;
            double dTemp29_13 = 0;
            double dTemp29_14 = 0;

            AirChangeRateNightVentilation_Cooling_Total = 0;
            AirChangeRateWindowVentilation_Cooling_Total = 0;

            // Summing up of monthly values

            for (int i = 0; i < MonthlyDays.Length; i++)
            {
                dTemp29_0 += Validation_Cooling_Demand_Space[i] * LossesExterior_Intern_Cooling_kWh[i];
                dTemp29_1 += Validation_Cooling_Demand_Space[i] * LossesAdditionalAmbientConvective_Cooling_kWh[i];
                dTemp29_2 += Validation_Cooling_Demand_Space[i] * LossesAdditionalAmbientRadiative_Cooling_kWh[i];
                dTemp29_3 += Validation_Cooling_Demand_Space[i] * Net_NightVentilation_kWh[i];
                dTemp29_4 += Validation_Cooling_Demand_Space[i] * Net_WindowVentilation_kWh[i];
                Sub_HeatingDegreeHoursGround_Cooling += Validation_Cooling_Demand_Space[i] * HeatingDegreeHoursGround_Cooling_kKh[i];
                Sub_HeatingDegreeHoursSHX_Cooling += Validation_Cooling_Demand_Space[i] * HeatingDegreeHoursSHX_Cooling_kKh[i];
                dTemp29_5 += Validation_Cooling_Demand_Space[i] * MonthlyHours_Cooling[i];
                dTemp29_6 += Validation_Cooling_Demand_Space[i] * radExternalSurfaces_Cooling_kWh_North[i];
                dTemp29_7 += Validation_Cooling_Demand_Space[i] * radExternalSurfaces_Cooling_kWh_East[i];
                dTemp29_8 += Validation_Cooling_Demand_Space[i] * radExternalSurfaces_Cooling_kWh_South[i];
                dTemp29_9 += Validation_Cooling_Demand_Space[i] * radExternalSurfaces_Cooling_kWh_West[i];
                dTemp29_10 += Validation_Cooling_Demand_Space[i] * radExternalSurfaces_Cooling_kWh_Northward[i];
                dTemp29_11 += Validation_Cooling_Demand_Space[i] * SolarLoad_OpaqueAreas_Cooling_kWh[i];
                dTemp29_12 += Validation_Cooling_Demand_Space[i] * TotalLoss_Monthly_Cooling[i];
                dTemp29_13 += Validation_Cooling_Demand_Space[i] * TotalAng_Monthly_Cooling[i];
                dTemp29_14 += UsefullCoolingEnergyDemand_Intern_kWh[i];
            }

            dTemp29_0 -= Validation_Cooling_Demand_Space[6] * LossesExterior_Intern_Cooling_kWh[6];
            dTemp29_1 -= Validation_Cooling_Demand_Space[6] * LossesAdditionalAmbientConvective_Cooling_kWh[6];
            dTemp29_2 -= Validation_Cooling_Demand_Space[6] * LossesAdditionalAmbientRadiative_Cooling_kWh[6];
            dTemp29_3 -= Validation_Cooling_Demand_Space[6] * Net_NightVentilation_kWh[6];
            dTemp29_4 -= Validation_Cooling_Demand_Space[6] * Net_WindowVentilation_kWh[6];
            Sub_HeatingDegreeHoursGround_Cooling -= Validation_Cooling_Demand_Space[6] * HeatingDegreeHoursGround_Cooling_kKh[6];
            Sub_HeatingDegreeHoursSHX_Cooling -= Validation_Cooling_Demand_Space[6] * HeatingDegreeHoursSHX_Cooling_kKh[6];
            dTemp29_5 -= Validation_Cooling_Demand_Space[6] * MonthlyHours_Cooling[6];

            dTemp29_5 /= 24;

            dTemp29_6 -= Validation_Cooling_Demand_Space[6] * radExternalSurfaces_Cooling_kWh_North[6];
            dTemp29_7 -= Validation_Cooling_Demand_Space[6] * radExternalSurfaces_Cooling_kWh_East[6];
            dTemp29_8 -= Validation_Cooling_Demand_Space[6] * radExternalSurfaces_Cooling_kWh_South[6];
            dTemp29_9 -= Validation_Cooling_Demand_Space[6] * radExternalSurfaces_Cooling_kWh_West[6];
            dTemp29_10 -= Validation_Cooling_Demand_Space[6] * radExternalSurfaces_Cooling_kWh_Northward[6];
            dTemp29_11 -= Validation_Cooling_Demand_Space[6] * SolarLoad_OpaqueAreas_Cooling_kWh[6];
            dTemp29_12 -= Validation_Cooling_Demand_Space[6] * TotalLoss_Monthly_Cooling[6];
            dTemp29_13 -= Validation_Cooling_Demand_Space[6] * TotalAng_Monthly_Cooling[6];
            dTemp29_14 -= UsefullCoolingEnergyDemand_Intern_kWh[6];
            double dTemp30_0 = 0;

        // Demand-weighted annual air-change rates over the twelve calendar months; July enters
        // through its hour-weighted slot. If demand is zero in all twelve months, the division is
        // 0/0 and gives NaN.
        for (int i = 0; i < 12; i++)
            {
                AirChangeRateNightVentilation_Cooling_Total += UsefullCoolingEnergyDemand_Intern_kWh[i] * AirChangeRateConstantNight_Cooling[i];
                AirChangeRateWindowVentilation_Cooling_Total += UsefullCoolingEnergyDemand_Intern_kWh[i] * AirChangeRateWindow_Cooling[i];
                dTemp30_0 += UsefullCoolingEnergyDemand_Intern_kWh[i];
            }

        AirChangeRateNightVentilation_Cooling_Total /= dTemp30_0;
        AirChangeRateWindowVentilation_Cooling_Total /= dTemp30_0;

        // Calculation of heat losses

        Sub_HeatingDegreeHoursAmbient_Cooling = (dTemp29_0 + dTemp29_1 + dTemp29_2) / (VentilationConductanceAmbient_W_K + Conductance_Exterior_Summer_W_K + LengthThermalBridgePerimeter_m * TBLossCoefficientPerimeter);

        // Each component is area × U × kKh, giving kWh per year. Elements bordering the ground use
        // the ground degree hours.
        TransmissionLosses_ExteriorWall_AmbientAir_Cooling_kWh_a = AreaExteriorWallAmbient_m2 * AverageU_Value_ExteriorWallAmbient_W_m2K * Sub_HeatingDegreeHoursAmbient_Cooling;
        TransmissionLosses_ExteriorWall_Ground_Cooling_kWh_a = AreaExteriorWallGround_m2 * AverageU_Value_ExteriorWallGround_W_m2K * Sub_HeatingDegreeHoursGround_Cooling;
        TransmissionLosses_RoofCeiling_AmbientAir_Cooling_kWh_a = AreaRoofCeilingAmbient_m2 * AverageU_Value_RoofCeilingAmbient_W_m2K * Sub_HeatingDegreeHoursAmbient_Cooling;
        TransmissionLosses_FloorSlab_BasementCeiling_Cooling_kWh_a = AreaFloorSlabBasementCeiling_m2 * AverageU_Value_FloorSlapBasementCeiling_W_m2K * Sub_HeatingDegreeHoursGround_Cooling;

        // Assign the SHD value of the selected zone to a temporary variable

        double dTemp29_15_w;
        double dTemp29_16_w;
        // Extension groups 1 and 2 use ambient degree hours when their zone is "A" and ground
        // degree hours for any other value. Group 3 always uses ambient degree hours times its
        // reduction factor.
        if (AreaGroupExtention1_TempZone_m2 == "A")
            dTemp29_15_w = Sub_HeatingDegreeHoursAmbient_Cooling;
        else
            dTemp29_15_w = Sub_HeatingDegreeHoursGround_Cooling;

        if (AreaGroupExtention2_TempZone_m2 == "A")
            dTemp29_16_w = Sub_HeatingDegreeHoursAmbient_Cooling;
        else
            dTemp29_16_w = Sub_HeatingDegreeHoursGround_Cooling;

        TransmissionLosses_Additional_1_Cooling_kWh_a = AreaGroupExtention1_m2 * AverageU_Value_GroupExtention1_W_m2K * dTemp29_15_w;
        TransmissionLosses_Additional_2_Cooling_kWh_a = AreaGroupExtention2_m2 * AverageU_Value_GroupExtention2_W_m2K * dTemp29_16_w;
        TransmissionLosses_Additional_3_Cooling_kWh_a = AreaGroupExtention3_m2 * AverageU_Value_GroupExtention3_W_m2K * Sub_HeatingDegreeHoursAmbient_Cooling * TemperatureUserDefinedReductionFactor_GroupExtention3;
        TransmissionLosses_Windows_Cooling_kWh_a = WindowAreaTotal_m2 * AverageU_Value_WindowTotal_W_m2K * Sub_HeatingDegreeHoursAmbient_Cooling;
        TransmissionLosses_ExteriorDoor_Cooling_kWh_a = AreaExteriorDoor_m2 * AverageU_Value_ExteriorDoor_W_m2_K * Sub_HeatingDegreeHoursAmbient_Cooling;
        TransmissionLosses_TB_Exterior_Cooling_kWh_a = LengthThermalBridgeAmbient_m * TBLossCoefficientAmbient * Sub_HeatingDegreeHoursAmbient_Cooling;
        TransmissionLosses_TB_Perimeter_Cooling_kWh_a = LengthThermalBridgePerimeter_m * TBLossCoefficientPerimeter * Sub_HeatingDegreeHoursAmbient_Cooling;
        TransmissionLosses_TB_Ground_Cooling_kWh_a = LengthThermalBridgeFloorSlap_m * TBLossCoefficientFloorSlap * Sub_HeatingDegreeHoursGround_Cooling;
        TransmissionLosses_Total_Cooling_kWh_a = TransmissionLosses_ExteriorWall_AmbientAir_Cooling_kWh_a + TransmissionLosses_ExteriorWall_Ground_Cooling_kWh_a + TransmissionLosses_RoofCeiling_AmbientAir_Cooling_kWh_a + TransmissionLosses_FloorSlab_BasementCeiling_Cooling_kWh_a + TransmissionLosses_Windows_Cooling_kWh_a + TransmissionLosses_ExteriorDoor_Cooling_kWh_a + TransmissionLosses_TB_Exterior_Cooling_kWh_a + TransmissionLosses_TB_Perimeter_Cooling_kWh_a + TransmissionLosses_TB_Ground_Cooling_kWh_a + TransmissionLosses_Additional_1_Cooling_kWh_a + TransmissionLosses_Additional_2_Cooling_kWh_a + TransmissionLosses_Additional_3_Cooling_kWh_a;

        int vec_iTemp29_17;

        // Transmission losses per area

        for (vec_iTemp29_17 = 0; vec_iTemp29_17 < area.Count; vec_iTemp29_17++)
        {
            if (area[vec_iTemp29_17].AreaGroup == 7)
            {
                area[vec_iTemp29_17].TransmissionLosses_Cooling_kWh_a = area[vec_iTemp29_17].InputArea_m_2 * area[vec_iTemp29_17].AverageU_Value_W_m3_K * Sub_HeatingDegreeHoursAmbient_Cooling;
            }
            if (area[vec_iTemp29_17].AreaGroup == 8)
            {
                area[vec_iTemp29_17].TransmissionLosses_Cooling_kWh_a = area[vec_iTemp29_17].InputArea_m_2 * area[vec_iTemp29_17].AverageU_Value_W_m3_K * Sub_HeatingDegreeHoursAmbient_Cooling;
            }
            if (area[vec_iTemp29_17].AreaGroup == 9)
            {
                area[vec_iTemp29_17].TransmissionLosses_Cooling_kWh_a = area[vec_iTemp29_17].InputArea_m_2 * area[vec_iTemp29_17].AverageU_Value_W_m3_K * Sub_HeatingDegreeHoursGround_Cooling;
            }
            if (area[vec_iTemp29_17].AreaGroup == 10)
            {
                area[vec_iTemp29_17].TransmissionLosses_Cooling_kWh_a = area[vec_iTemp29_17].InputArea_m_2 * area[vec_iTemp29_17].AverageU_Value_W_m3_K * Sub_HeatingDegreeHoursAmbient_Cooling;
            }
            if (area[vec_iTemp29_17].AreaGroup == 11)
            {
                area[vec_iTemp29_17].TransmissionLosses_Cooling_kWh_a = area[vec_iTemp29_17].InputArea_m_2 * area[vec_iTemp29_17].AverageU_Value_W_m3_K * Sub_HeatingDegreeHoursGround_Cooling;
            }
            if (area[vec_iTemp29_17].AreaGroup == 18)
            {
                area[vec_iTemp29_17].TransmissionLosses_Cooling_kWh_a = 0;
            }
            if (area[vec_iTemp29_17].AreaGroup == 12)
            {
                area[vec_iTemp29_17].TransmissionLosses_Cooling_kWh_a = area[vec_iTemp29_17].InputArea_m_2 * area[vec_iTemp29_17].AverageU_Value_W_m3_K * dTemp29_15_w;
            }
            if (area[vec_iTemp29_17].AreaGroup == 13)
            {
                area[vec_iTemp29_17].TransmissionLosses_Cooling_kWh_a = area[vec_iTemp29_17].InputArea_m_2 * area[vec_iTemp29_17].AverageU_Value_W_m3_K * dTemp29_16_w;
            }
            if (area[vec_iTemp29_17].AreaGroup == 14)
            {
                area[vec_iTemp29_17].TransmissionLosses_Cooling_kWh_a = area[vec_iTemp29_17].InputArea_m_2 * area[vec_iTemp29_17].AverageU_Value_W_m3_K * Sub_HeatingDegreeHoursAmbient_Cooling * area[vec_iTemp29_17].TemperatureUserDefinedReductionFactor;
            }
        }

        int vec_iTemp29_18;

        // Transmission losses per thermal bridge

        for (vec_iTemp29_18 = 0; vec_iTemp29_18 < thermalBridge.Count; vec_iTemp29_18++)
        {
            if (thermalBridge[vec_iTemp29_18].ThermalBridgeGroup == 15)
            {
                thermalBridge[vec_iTemp29_18].TransmissionLosses_Cooling_kWh_a = thermalBridge[vec_iTemp29_18].Input_Length * thermalBridge[vec_iTemp29_18].Input_PsiValue * Sub_HeatingDegreeHoursAmbient_Cooling;
            }
            if (thermalBridge[vec_iTemp29_18].ThermalBridgeGroup == 16)
            {
                thermalBridge[vec_iTemp29_18].TransmissionLosses_Cooling_kWh_a = thermalBridge[vec_iTemp29_18].Input_Length * thermalBridge[vec_iTemp29_18].Input_PsiValue * Sub_HeatingDegreeHoursGround_Cooling;
            }
            if (thermalBridge[vec_iTemp29_18].ThermalBridgeGroup == 17)
            {
                thermalBridge[vec_iTemp29_18].TransmissionLosses_Cooling_kWh_a = thermalBridge[vec_iTemp29_18].Input_Length * thermalBridge[vec_iTemp29_18].Input_PsiValue * Sub_HeatingDegreeHoursGround_Cooling;
            }

        }

        int vec_iTemp29_19;

        // Transmission losses per window

        for (vec_iTemp29_19 = 0; vec_iTemp29_19 < window.Count; vec_iTemp29_19++)
        {
            window[vec_iTemp29_19].TransmissionLosses_Cooling_kWh_a = window[vec_iTemp29_19].WindowArea_m2 * window[vec_iTemp29_19].AverageU_Value_Window_W_m2K * Sub_HeatingDegreeHoursAmbient_Cooling;

        }

        // Calculate ventilation losses

        VentilationLosses_Ambient_Cooling_kWh_a = VentilationConductanceAmbient_W_K * Sub_HeatingDegreeHoursAmbient_Cooling;
        VentilationLosses_Ground_Cooling_kWh_a = VentilationConductanceGround1_W_K * Sub_HeatingDegreeHoursSHX_Cooling;
        VentilationLosses_SummerVentilation_kWh_a = dTemp29_3 + dTemp29_4;
        VentilationHeatLosses_Total_Cooling_kWh_a = VentilationLosses_Ambient_Cooling_kWh_a + VentilationLosses_Ground_Cooling_kWh_a + VentilationLosses_SummerVentilation_kWh_a;
        TotalHeatLosses_Cooling_kWh_a = TransmissionLosses_Total_Cooling_kWh_a + VentilationHeatLosses_Total_Cooling_kWh_a;

        // Calculation of heat gains

        //✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱
        //✱✱✱ Calculation of available sollar heat gains ✱✱✱ 
        //✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱✱



            ReductionFactorSolarRadiation_Window_North_Cooling = AngleFactorSummer * ReductionFactorWindowShadingNorth_Summer * DirtWindowKonstant * GlazingFractionWindowNorth;
            ReductionFactorSolarRadiation_Window_East_Cooling = AngleFactorSummer * ReductionFactorWindowShadingEast_Summer * DirtWindowKonstant * GlazingFractionWindowEast;
            ReductionFactorSolarRadiation_Window_South_Cooling = AngleFactorSummer * ReductionFactorWindowShadingSouth_Summer * DirtWindowKonstant * GlazingFractionWindowSouth;
            ReductionFactorSolarRadiation_Window_West_Cooling = AngleFactorSummer * ReductionFactorWindowShadingWest_Summer * DirtWindowKonstant * GlazingFractionWindowWest;
            ReductionFactorSolarRadiation_Window_Horizontal_Cooling = AngleFactorSummer * ReductionFactorWindowShadingHorizontal_Summer * DirtWindowKonstant * GlazingFractionWindowHorizontal;

            ReductionFactorSolarRadiation_Window_Summer_Average = (ReductionFactorSolarRadiation_Window_North_Cooling * WindowAreaNorth_m2 + ReductionFactorSolarRadiation_Window_East_Cooling * WindowAreaEast_m2 + ReductionFactorSolarRadiation_Window_South_Cooling * WindowAreaSouth_m2 + ReductionFactorSolarRadiation_Window_West_Cooling * WindowAreaWest_m2 + ReductionFactorSolarRadiation_Window_Horizontal_Cooling * WindowAreaHorizontal_m2) / WindowAreaTotal_m2;

            // Window gains are factor × g-value × window area × the masked radiation sum for that
            // orientation. The masked opaque gains are added unchanged.
            SolarHeatGains_North_Cooling_kWh_a = ReductionFactorSolarRadiation_Window_North_Cooling * G_ValueWindowNorth * WindowAreaNorth_m2 * dTemp29_6;
            SolarHeatGains_East_Cooling_kWh_a = ReductionFactorSolarRadiation_Window_East_Cooling * G_ValueWindowEast * WindowAreaEast_m2 * dTemp29_7;
            SolarHeatGains_South_Cooling_kWh_a = ReductionFactorSolarRadiation_Window_South_Cooling * G_ValueWindowSouth * WindowAreaSouth_m2 * dTemp29_8;
            SolarHeatGains_West_Cooling_kWh_a = ReductionFactorSolarRadiation_Window_West_Cooling * G_ValueWindowWest * WindowAreaWest_m2 * dTemp29_9;
            SolarHeatGains_Horizontal_Cooling_kWh_a = ReductionFactorSolarRadiation_Window_Horizontal_Cooling * G_ValueWindowHorizontal * WindowAreaHorizontal_m2 * dTemp29_10;
            AvailableSolarHeatGains_Cooling_kWh_a = SolarHeatGains_North_Cooling_kWh_a + SolarHeatGains_East_Cooling_kWh_a + SolarHeatGains_South_Cooling_kWh_a + SolarHeatGains_West_Cooling_kWh_a + SolarHeatGains_Horizontal_Cooling_kWh_a + dTemp29_11;
            SolarHeatGains_OpaqueAreas_Cooling_kWh_a = dTemp29_11;
            // The internal gains are 0.024 (24 h / 1000) × masked days × W/m² × floor area, in
            // kWh.
            InternalHeatGains_Cooling_kWh_a = 0.024 * dTemp29_5 * SpecificPowerInternal_W_m2 * TreatedFloorArea_m2;
            SumHeatLoads_Cooling_kWh_a = AvailableSolarHeatGains_Cooling_kWh_a + InternalHeatGains_Cooling_kWh_a;

            // With no losses and no loads the ratio is 0/0, which the NaN check below maps to 0.
            RatioOfLossesToFreeHeatGains_Cooling = TotalHeatLosses_Cooling_kWh_a / SumHeatLoads_Cooling_kWh_a;

            if (Double.IsNaN(RatioOfLossesToFreeHeatGains_Cooling))
            {
                RatioOfLossesToFreeHeatGains_Cooling = 0;
            }

            // The annual utilisation factor is worked backwards from the monthly results: (masked
            // gains − summed demand) / masked losses. Applied to the masked losses, it reproduces
            // the summed monthly demand. Zero masked losses give 0.
            if (dTemp29_12 != 0)
            {
                UtilisationFactorHeatLosses_Cooling = (dTemp29_13 - dTemp29_14) / dTemp29_12;
            }
            else
            {
                UtilisationFactorHeatLosses_Cooling = 0;
            }

            UsefulHeatLosses_Cooling_kWh_a = TotalHeatLosses_Cooling_kWh_a * UtilisationFactorHeatLosses_Cooling;

            if (Double.IsNaN(UsefulHeatLosses_Cooling_kWh_a))
            {
                UsefulHeatLosses_Cooling_kWh_a = 0;
            }

            // The annual demand is loads minus usable losses, then divided by the treated floor
            // area to give the specific value.
            UsefulCoolingDemand_kWh_a = SumHeatLoads_Cooling_kWh_a - UsefulHeatLosses_Cooling_kWh_a;

            SpecificCoolingDemand_kWh_m2a = UsefulCoolingDemand_kWh_a / TreatedFloorArea_m2;

            // End of calculation of Annual Demand

        }
    }
}
