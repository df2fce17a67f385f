/*
 * Computes a building's heating demand month by month and then condenses the months into annual
 * figures restricted to heating months. One method in the partial class reads climate arrays,
 * envelope areas, U-values, thermal-bridge lengths, ventilation settings and the window, area and
 * thermalBridge lists, all as shared class state. It builds monthly losses and gains, weights the
 * gains by a utilisation ratio taken from the building's time constant, and writes monthly arrays
 * and annual totals back into fields. When Choice_2015_SmallChanges is set it also overwrites
 * GroundTemperature_degreeC, which the next call reads. The iteration field decides whether the
 * heating-period degree-hour sums are rebuilt or reused.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace passive
{
    /// <summary>
    /// This is the passive house calculations core class.
    /// </summary>
    public partial class c_passive
    {
        /// <summary>
        /// This is the so-called monthly method from PHPP which calculates the needed heat demand from the monthly
        /// losses and gains, weighting the gains with a utilisation ratio derived from the building's time constant.
        /// </summary>
        private void calc_monthlymethod() // MONTHLY METHOD
        {
            // Transmission conductances in W/K for the extension groups; each one is routed either
            // into the ground-side total or into the ambient-side total.
            double Conductance_NorthExt, Conductance_EastExt, Conductance_SouthExt, Conductance_WestExt, Conductance_AmbientWindows, Conductance_Extention3, Conductance_Ambient_Monthly;
            // Despite its name, this array ends up holding monthly ground losses in kWh, because
            // kKh times W/K gives kWh.
            double[] HeatingDegreeHours_Ambient_kKh = new double[12];
            double[] ConductanceSHX = new double[12];
            double[] Losses_Monthly_kWh = new double[12];
            // Monthly losses in kWh through the air correction conductance, using exterior degree
            // hours.
            double[] QSol_Fenster_A = new double[12];
            // Monthly losses in kWh through the sky correction conductance, using sky degree
            // hours.
            double[] QSol_Fenster_NonPerp = new double[12];

            // The annual sums are reset first, because the loop below adds onto these fields and a
            // second call would otherwise double them.
            AnnualTotalDays = 0;
            AverageAmbientTemperature_degreeC = 0;
            NorthRadiation = 0;
            EastRadiation = 0;
            SouthRadiation = 0;
            WestRadiation = 0;
            HorizontalRadiation = 0;
            AverageSkyTemperature = 0;
            AverageGroundTemperature = 0;
            for (int i = 0; i < DaysInMonths.Length; i++)
            {
                AnnualTotalDays += DaysInMonths[i];
                // Temperatures are accumulated weighted by days and divided by the day total
                // afterwards, which gives a day-weighted annual mean. Radiation values are only
                // summed, not averaged.
                AverageAmbientTemperature_degreeC += DaysInMonths[i] * AmbientTemperature_degreeC[i];
                NorthRadiation += RadiationNorth[i];
                EastRadiation += RadiationEast[i];
                SouthRadiation += RadiationSouth[i];
                WestRadiation += RadiationWest[i];
                HorizontalRadiation += RadiationGlobal[i];
                AverageSkyTemperature += DaysInMonths[i] * SkyTemperature[i];
                AverageGroundTemperature += DaysInMonths[i] * GroundTemperature_degreeC[i];

            }
            // If DaysInMonths sums to zero, these divisions yield NaN.
            AverageAmbientTemperature_degreeC = AverageAmbientTemperature_degreeC / AnnualTotalDays;
            AverageSkyTemperature = AverageSkyTemperature / AnnualTotalDays;
            AverageGroundTemperature = AverageGroundTemperature / AnnualTotalDays;

            for (int i = 0; i < DaysInMonths.Length; i++)
            {
                // Hours per month, for example 31 days gives 744 h.
                MonthlyHours[i] = 24 * DaysInMonths[i];

                // Heating degree hours in kKh. For example, with 744 h, 20 °C inside and 0 °C
                // outside: 744 × 20 / 1000 = 14.88 kKh. Multiplying by a conductance in W/K gives
                // kWh directly. A month warmer than the interior yields negative values.
                HeatingDegreeHoursExterior_kKh[i] = MonthlyHours[i] * (InteriorTemperature_degreeC - AmbientTemperature_degreeC[i]) / 1000;
                HeatingDegreeHoursSky_kKh[i] = MonthlyHours[i] * (InteriorTemperature_degreeC - SkyTemperature[i]) / 1000;
                HeatingDegreeHoursGround_kKh[i] = MonthlyHours[i] * (InteriorTemperature_degreeC - GroundTemperature_degreeC[i]) / 1000;
                // The subsoil heat exchanger side uses the single
                // AverageGroundSurfaceTemperature_degreeC for every month rather than a monthly
                // temperature.
                HeatingDegreeHoursSHX_kKh[i] = MonthlyHours[i] * (InteriorTemperature_degreeC - AverageGroundSurfaceTemperature_degreeC) / 1000;
            }




            // The temperature-zone string decides where extension group 1 is counted. With "A" it
            // goes into the ambient conductance (Conductance_WestExt). With anything else it goes
            // into the ground conductance (Conductance_NorthExt). Exactly one of the two is
            // non-zero.
            if (AreaGroupExtention1_TempZone_m2 == "A")
            {
                Conductance_NorthExt = 0;
            }
            else
            {
                Conductance_NorthExt = AreaGroupExtention1_m2 * AverageU_Value_GroupExtention1_W_m2K;
            }

            // The same split applies to extension group 2. "A" routes it to
            // Conductance_AmbientWindows; anything else routes it to Conductance_EastExt on the
            // ground side.
            if (AreaGroupExtention2_TempZone_m2 == "A")
            {
                Conductance_EastExt = 0;
            }
            else
            {
                Conductance_EastExt = AreaGroupExtention2_m2 * AverageU_Value_GroupExtention2_W_m2K;
            }

            Conductance_SouthExt = 0;

            if (AreaGroupExtention1_TempZone_m2 == "A")
            {
                Conductance_WestExt = AreaGroupExtention1_m2 * AverageU_Value_GroupExtention1_W_m2K;
            }
            else
            {
                Conductance_WestExt = 0;
            }

            if (AreaGroupExtention2_TempZone_m2 == "A")
            {
                Conductance_AmbientWindows = AreaGroupExtention2_m2 * AverageU_Value_GroupExtention2_W_m2K;
            }
            else
            {
                Conductance_AmbientWindows = 0;
            }

            // Extension group 3 is always treated as ambient, scaled by its user-defined
            // temperature reduction factor.
            Conductance_Extention3 = AreaGroupExtention3_m2 * AverageU_Value_GroupExtention3_W_m2K * TemperatureUserDefinedReductionFactor_GroupExtention3;



            // Total ground-side conductance in W/K: ground-contact wall, floor slab or basement
            // ceiling, perimeter and floor-slab thermal bridges, plus whichever extension groups
            // were routed to ground above.
            Conductance_Ground_W_K = (AreaExteriorWallGround_m2 * AverageU_Value_ExteriorWallGround_W_m2K) + (AreaFloorSlabBasementCeiling_m2 * AverageU_Value_FloorSlapBasementCeiling_W_m2K) + (LengthThermalBridgePerimeter_m * TBLossCoefficientPerimeter) + (LengthThermalBridgeFloorSlap_m * TBLossCoefficientFloorSlap) + Conductance_NorthExt + Conductance_EastExt + Conductance_SouthExt;
            for (int i = 0; i < HeatingDegreeHours_Ambient_kKh.Length; i++)
            {
                HeatingDegreeHours_Ambient_kKh[i] = HeatingDegreeHoursGround_kKh[i] * Conductance_Ground_W_K;
            }
            // Conductance of the ventilation share that runs through the subsoil heat exchanger:
            // volume × air heat capacity × SHX share × air change rate × (1 − heat recovery
            // efficiency).
            Conductance_SHX_monthly = RoomVentilationVolume_m3 * c_Wert_Luft * SHXEfficiency * AverageAirChangeRate_1_h * (1.0 - EffectiveHeatRecoveryEfficiency);	// W/K
            for (int i = 0; i < ConductanceSHX.Length; i++)
            {
                ConductanceSHX[i] = HeatingDegreeHoursSHX_kKh[i] * Conductance_SHX_monthly;
            }


            // This sum still contains Conductance_Ground_W_K. The next statement subtracts it
            // again.
            Conductance_Ambient_Monthly = Conductance_Ground_W_K + (AreaExteriorWallAmbient_m2 * AverageU_Value_ExteriorWallAmbient_W_m2K) + (AreaExteriorDoor_m2 * AverageU_Value_ExteriorDoor_W_m2_K) + (WindowAreaTotal_m2 * AverageU_Value_WindowTotal_W_m2K) + (AreaRoofCeilingAmbient_m2 * AverageU_Value_RoofCeilingAmbient_W_m2K) + (LengthThermalBridgeAmbient_m * TBLossCoefficientAmbient) + Conductance_WestExt + Conductance_AmbientWindows + Conductance_Extention3;

            // Net ambient conductance. Subtracting ground and SHX from the full sum leaves
            // exterior transmission plus V·c·(n·(1−η)·(1−SHX share) + infiltration). This is the
            // same ambient air change rate used for EffectiveAirChangeRateAmbient_Monatsv_1_h
            // further down.
            ConductanceAmbient_monthly = Conductance_Ambient_Monthly + RoomVentilationVolume_m3 * c_Wert_Luft * (AverageAirChangeRate_1_h * (1.0 - EffectiveHeatRecoveryEfficiency) + InfiltrationAirChangeRate_AnnualDemand_1_h) - Conductance_Ground_W_K - Conductance_SHX_monthly;	// W/K



            for (int i = 0; i < DaysInMonths.Length; i++)
            {
                // The sky and air correction conductances are applied per month against their own
                // degree hours and then added to the exterior losses below.
                QSol_Fenster_NonPerp[i] = HeatingDegreeHoursSky_kKh[i] * CorrectionConductanceSky;
                Losses_Monthly_kWh[i] = HeatingDegreeHoursExterior_kKh[i] * ConductanceAmbient_monthly;
                QSol_Fenster_A[i] = HeatingDegreeHoursExterior_kKh[i] * CorrectionConductanceAir;


                // Without monthly shading, solar gain per orientation is radiation × reduction
                // factor × g-value × window area taken from the orientation aggregates. With
                // monthly shading, the gain is summed window by window instead.
                if (usemonthlyshading == false)
                {

                    SolarHeatGain_North_Monthly_kWh[i] = RadiationNorthMonthly[i] * ReductionFactorSolarRadiation_Window_North * G_ValueWindowNorth * WindowAreaNorth_m2;
                    SolarHeatGain_East_Monthly_kWh[i] = RadiationEastMonthly[i] * ReductionFactorSolarRadiation_Window_East * G_ValueWindowEast * WindowAreaEast_m2;
                    SolarHeatGain_South_Monthly_kWh[i] = RadiationSouthMonthly[i] * ReductionFactorSolarRadiation_Window_South * G_ValueWindowSouth * WindowAreaSouth_m2;
                    SolarHeatGain_West_Monthly_kWh[i] = RadiationWestMonthly[i] * ReductionFactorSolarRadiation_Window_West * G_ValueWindowWest * WindowAreaWest_m2;
                    SolarHeatGain_Horizontal_Monthly_kWh[i] = RadiationHorizontalMonthly[i] * ReductionFactorSolarRadiation_Window_Horizontal * G_ValueWindowHorizontal * WindowAreaHorizontal_m2;


                }





                else
                {

                    SolarHeatGain_North_Monthly_kWh[i] = 0;
                    SolarHeatGain_East_Monthly_kWh[i] = 0;
                    SolarHeatGain_South_Monthly_kWh[i] = 0;
                    SolarHeatGain_West_Monthly_kWh[i] = 0;
                    SolarHeatGain_Horizontal_Monthly_kWh[i] = 0;
                    // Each window's gain multiplies its monthly radiation result by its shading
                    // factors, the dirt and non-perpendicular constants, its g-value and its extra
                    // shading factor. The result is stored on the window, then added to the
                    // matching orientation total: 1 north, 2 east, 4 south, 3 west, 0 horizontal.
                    // A window with any other orientation code keeps its own gain but does not
                    // enter the totals.
                    for (int t = 0; t < window.Count; t++)
                    {
                        double result = (window[t].MonthlyMethod_Result[i] * window[t].heatingshadingvalues[i] * window[t].heatingshadingvaluesUserDefined[i] * DirtWindowKonstant * NonPerpendicularIncidentRadiation * window[t].G_Value_prependicular * window[t].AdditionalShadingReductionFactor);
                        window[t].SolarGain_kWh_month[i] = result;
                        if (window[t].Orientation == 1)
                        {
                            SolarHeatGain_North_Monthly_kWh[i] = SolarHeatGain_North_Monthly_kWh[i] + result;
                        }
                        if (window[t].Orientation == 2)
                        {
                            SolarHeatGain_East_Monthly_kWh[i] = SolarHeatGain_East_Monthly_kWh[i] + result;
                        }

                        if (window[t].Orientation == 4)
                        {
                            SolarHeatGain_South_Monthly_kWh[i] = SolarHeatGain_South_Monthly_kWh[i] + result;
                        }
                        if (window[t].Orientation == 3)
                        {
                            SolarHeatGain_West_Monthly_kWh[i] = SolarHeatGain_West_Monthly_kWh[i] + result;

                        }
                        if (window[t].Orientation == 0)
                        {
                            SolarHeatGain_Horizontal_Monthly_kWh[i] = SolarHeatGain_Horizontal_Monthly_kWh[i] + result;
                        }
                    }





                }
                // Opaque-surface solar gains are copied from SumRadiatonSurfaces, which has to be
                // filled before this method runs.
                SolarHeatGain_OpaqueArea_Monthly_kWh[i] = SumRadiatonSurfaces[i];
                // Internal gains in kWh: W/m² × m² × hours / 1000. For example, 2.1 × 100 × 744 /
                // 1000 = 156.24 kWh.
                InteriorHeatGains_Monthly_kWh[i] = SpecificPowerInternal_W_m2 * TreatedFloorArea_m2 * MonthlyHours[i] / 1000;
                // Total monthly loss is ground transmission plus SHX ventilation plus ambient
                // losses plus both correction terms.
                Intern_Sum_Losses[i] = HeatingDegreeHours_Ambient_kKh[i] + ConductanceSHX[i] + Losses_Monthly_kWh[i] + QSol_Fenster_A[i] + QSol_Fenster_NonPerp[i];

                Intern_Sum_Gains[i] = SolarHeatGain_North_Monthly_kWh[i] + SolarHeatGain_East_Monthly_kWh[i] + SolarHeatGain_South_Monthly_kWh[i] + SolarHeatGain_West_Monthly_kWh[i] + SolarHeatGain_Horizontal_Monthly_kWh[i] + SolarHeatGain_OpaqueArea_Monthly_kWh[i] + InteriorHeatGains_Monthly_kWh[i];
                // Gain-to-loss ratio for the month. Zero losses give Infinity or NaN here.
                Intern_Ration_Losse_Gain[i] = Intern_Sum_Gains[i] / Intern_Sum_Losses[i];

                LossesExterior_kWh[i] = Losses_Monthly_kWh[i] + QSol_Fenster_A[i] + QSol_Fenster_NonPerp[i];
                // Ground losses include the SHX ventilation share because both depend on
                // ground-side temperatures.
                LossesGround_kWh[i] = HeatingDegreeHours_Ambient_kKh[i] + ConductanceSHX[i];



            }

            // Heat capacity in Wh/K. Dividing it by a conductance in W/K gives a time constant in
            // hours.
            Capacity_Wh_K = SpecificCapacity_Wh_m2K * TreatedFloorArea_m2; // Wh/K

            // With the 2015 option, the sky and air correction conductances also enter the time
            // constant, which shortens it. For example, 6000 Wh/K over 50 W/K gives 120 h, and
            // adding 10 W/K of corrections gives 100 h.
            if (Choice_2015_SmallChanges)
            {
                TimeConstant = Capacity_Wh_K / (Conductance_Ground_W_K + Conductance_SHX_monthly + ConductanceAmbient_monthly + CorrectionConductanceSky + CorrectionConductanceAir);
            }
            else
            {


                TimeConstant = Capacity_Wh_K / (Conductance_Ground_W_K + Conductance_SHX_monthly + ConductanceAmbient_monthly);
            }


            // Exponent of the utilisation formula. A 120 h time constant gives 1 + 120/16 = 8.5.
            double tau2 = 1.0 + TimeConstant / 16;
            for (int i = 0; i < UtilisationRatio_Monthly.Length; i++)
            {
                if (Intern_Ration_Losse_Gain[i] > 0)
                {
                    // The utilisation ratio is η = (1 − γ^a) / (1 − γ^(a+1)), where γ is the
                    // gain-to-loss ratio. For example, γ = 0.5 and a = 11 give 0.999512 / 0.999756
                    // ≈ 0.99976. At γ = 1 both parts are zero and the result is NaN. A ratio that
                    // is not positive, including NaN, falls to 1.0.
                    UtilisationRatio_Monthly[i] = (1 - Math.Pow(Intern_Ration_Losse_Gain[i], tau2)) / (1 - Math.Pow(Intern_Ration_Losse_Gain[i], tau2 + 1));

                }
                else
                {
                    UtilisationRatio_Monthly[i] = 1.0;
                }
            }

            Peak_HeatingDemand_kWh_m2 = 0;
            ThermalHeatDemand_Total_kWh = 0;
            for (int i = 0; i < ThermalHeatDemand_Monthly_kWh.Length; i++)
            {


                // Monthly demand is losses minus utilised gains, clamped at zero so that summer
                // months contribute nothing.
                ThermalHeatDemand_Monthly_kWh[i] = Math.Max(0, Intern_Sum_Losses[i] - UtilisationRatio_Monthly[i] * Intern_Sum_Gains[i]);
                ThermalHeatDemand_Total_kWh = ThermalHeatDemand_Total_kWh + ThermalHeatDemand_Monthly_kWh[i];

                // Specific demand per m² of treated floor area. The largest month is kept as the
                // peak, and a zero floor area gives Infinity or NaN.
                SpecificThermalHeatDemand_Monthly_kWh_m2[i] = ThermalHeatDemand_Monthly_kWh[i] / TreatedFloorArea_m2;
                SpecificThermalHeatDemand_Monthly_kWh_m2_upToDate = true;
                if (SpecificThermalHeatDemand_Monthly_kWh_m2[i] > Peak_HeatingDemand_kWh_m2) { Peak_HeatingDemand_kWh_m2 = SpecificThermalHeatDemand_Monthly_kWh_m2[i]; }
            }

            HeatingMonthsPerYear = 0;
            // HeatingMonth becomes a 0/1 flag: 1 when the month's demand exceeds 0.1 kWh, 0
            // otherwise, with NaN demand counted as 0. The flags act as weights for every
            // heating-period sum that follows.
            for (int i = 0; i < ThermalHeatDemand_Monthly_kWh.Length; i++)
            {
                HeatingMonth[i] = 0;
                HeatingMonth[i] = ThermalHeatDemand_Monthly_kWh[i];
                if (Double.IsNaN(ThermalHeatDemand_Monthly_kWh[i])) { HeatingMonth[i] = 0; }
                if (HeatingMonth[i] > 0.1) { HeatingMonth[i] = 1; HeatingMonthsPerYear++; }
                if (HeatingMonth[i] <= 0.1) { HeatingMonth[i] = 0; }
            }


            // Updates the monthly ground temperatures. Each month's balance temperature is
            // computed from conductance-weighted ambient, ground, SHX and sky temperatures plus
            // gains converted to W. If that temperature is below the summer overheating limit the
            // winter ground temperature is used, otherwise the summer one. The ground arrays are
            // read at index i + 1 for month i.
            if (Choice_2015_SmallChanges)
            {
                double ctest = 0;
                double[] tGround_Monthly = new double[12];
                for (int i = 0; i < MonthlyAverageGroundTemperaturesWinter_degreeC.Length - 1; i++)
                {

                    ctest = (MonthlyAverageGroundTemperaturesWinter_degreeC[i + 1] + MonthlyAverageGroundTemperaturesSummer_degreeC[i + 1]) / 2;

                    // Gains in kWh are divided by the month's hours and multiplied by 1000 to give
                    // average watts, so they can be added to the W/K × °C terms.
                    tGround_Monthly[i] = ((ConductanceAmbient_monthly + CorrectionConductanceAir) * AmbientTemperature_degreeC[i] + Conductance_Ground_W_K * ctest +
Conductance_SHX_monthly * AverageGroundSurfaceTemperature_degreeC + CorrectionConductanceSky * SkyTemperature[i] + (Intern_Sum_Gains[i] / MonthlyHours[i] * 1000)) /
((ConductanceAmbient_monthly + CorrectionConductanceAir) + Conductance_Ground_W_K + Conductance_SHX_monthly + CorrectionConductanceSky);


                    // A month whose winter or summer ground value is NaN keeps its previous ground
                    // temperature.
                    if (!Double.IsNaN(MonthlyAverageGroundTemperaturesWinter_degreeC[i + 1]) && !Double.IsNaN(MonthlyAverageGroundTemperaturesSummer_degreeC[i + 1]))
                    {

                        if (tGround_Monthly[i] < OverheatingLimitIndoorTemperature_Summer_degreeC)
                        {
                            GroundTemperature_degreeC[i] = MonthlyAverageGroundTemperaturesWinter_degreeC[i + 1];
                        }
                        else
                        {
                            GroundTemperature_degreeC[i] = MonthlyAverageGroundTemperaturesSummer_degreeC[i + 1];
                        }
                    }
                }
            }
            // The heating-period degree-hour sums are only rebuilt when iteration is 0. Otherwise
            // the values left in these fields from an earlier call are reused.
            if (iteration == 0)
            {
                HeatingDegreeHoursExterior_Monatsv_kKh = 0.0;
                HeatingDegreeHoursGround_Monatsv_kKh = 0.0;
                HeatingDegreeHoursSHX_Monatsv_kKh = 0.0;
                for (int i = 0; i < HeatingMonth.Length; i++)
                {
                    // The exterior sum first accumulates kWh of ambient and correction losses over
                    // heating months. The division after the loop turns it back into equivalent
                    // kKh by dividing by ConductanceAmbient_monthly.
                    HeatingDegreeHoursExterior_Monatsv_kKh = HeatingDegreeHoursExterior_Monatsv_kKh + (HeatingMonth[i] * Losses_Monthly_kWh[i]) + (HeatingMonth[i] * QSol_Fenster_A[i]) + (HeatingMonth[i] * QSol_Fenster_NonPerp[i]);
                    HeatingDegreeHoursGround_Monatsv_kKh = HeatingDegreeHoursGround_Monatsv_kKh + HeatingMonth[i] * HeatingDegreeHoursGround_kKh[i];
                    HeatingDegreeHoursSHX_Monatsv_kKh = HeatingDegreeHoursSHX_Monatsv_kKh + HeatingMonth[i] * HeatingDegreeHoursSHX_kKh[i];
                }

                HeatingDegreeHoursExterior_Monatsv_kKh /= ConductanceAmbient_monthly;
            }




            // Each element's heating-period transmission loss is area or length × U or ψ × the
            // degree hours of the side it loses heat to: exterior or ground.
            TransmissionLosses_ExteriorWall_AmbientAir_Monatsv_kWh_a = AreaExteriorWallAmbient_m2 * AverageU_Value_ExteriorWallAmbient_W_m2K * HeatingDegreeHoursExterior_Monatsv_kKh;
            TransmissionLosses_ExteriorWall_Ground_Monatsv_kWh_a = AreaExteriorWallGround_m2 * AverageU_Value_ExteriorWallGround_W_m2K * HeatingDegreeHoursGround_Monatsv_kKh;
            TransmissionLosses_RoofCeiling_AmbientAir_Monatsv_kWh_a = AreaRoofCeilingAmbient_m2 * AverageU_Value_RoofCeilingAmbient_W_m2K * HeatingDegreeHoursExterior_Monatsv_kKh;
            TransmissionLosses_FloorSlab_BasementCeiling_Monatsv_kWh_a = AreaFloorSlabBasementCeiling_m2 * AverageU_Value_FloorSlapBasementCeiling_W_m2K * HeatingDegreeHoursGround_Monatsv_kKh;
            // Extension groups follow the same "A" split as the conductances: "A" takes exterior
            // degree hours, anything else takes ground degree hours.
            if (AreaGroupExtention1_TempZone_m2 == "A")
            {
                TempWeightFactor_Extention1 = HeatingDegreeHoursExterior_Monatsv_kKh;
            }
            else
            {
                TempWeightFactor_Extention1 = HeatingDegreeHoursGround_Monatsv_kKh;
            }
            if (AreaGroupExtention2_TempZone_m2 == "A")
            {
                TempWeightFactor_Extention2 = HeatingDegreeHoursExterior_Monatsv_kKh;
            }
            else
            {
                TempWeightFactor_Extention2 = HeatingDegreeHoursGround_Monatsv_kKh;
            }


            TransmissionLosses_Extention1_Monatsv_kWh_a = AreaGroupExtention1_m2 * AverageU_Value_GroupExtention1_W_m2K * TempWeightFactor_Extention1;
            TransmissionLosses_Extention2_Monatsv_kWh_a = AreaGroupExtention2_m2 * AverageU_Value_GroupExtention2_W_m2K * TempWeightFactor_Extention2;
            TransmissionLosses_Extention3_Monatsv_kWh_a = AreaGroupExtention3_m2 * AverageU_Value_GroupExtention3_W_m2K * HeatingDegreeHoursExterior_Monatsv_kKh * TemperatureUserDefinedReductionFactor_GroupExtention3;
            // Window losses rescale the annual window transmission loss by the ratio of
            // heating-period exterior degree hours to HeatingDegreeHours.
            TransmissionLosses_Windows_Monatsv_kWh_a = TransmissionLossesWindowsTotal_kWh_a * HeatingDegreeHoursExterior_Monatsv_kKh / HeatingDegreeHours;
            TransmissionLosses_ExteriorDoor_Monatsv_kWh_a = AreaExteriorDoor_m2 * AverageU_Value_ExteriorDoor_W_m2_K * HeatingDegreeHoursExterior_Monatsv_kKh;
            TransmissionLosses_TB_Exterior_Monatsv_kWh_a = LengthThermalBridgeAmbient_m * TBLossCoefficientAmbient * HeatingDegreeHoursExterior_Monatsv_kKh;
            TransmissionLosses_TB_Perimeter_Monatsv_kWh_a = LengthThermalBridgePerimeter_m * TBLossCoefficientPerimeter * HeatingDegreeHoursGround_Monatsv_kKh;
            TransmissionLosses_TB_Ground_Monatsv_kWh_a = LengthThermalBridgeFloorSlap_m * TBLossCoefficientFloorSlap * HeatingDegreeHoursGround_Monatsv_kKh;

            TransmissionLosses_Total_Monatsv_kWh_a = TransmissionLosses_ExteriorWall_AmbientAir_Monatsv_kWh_a + TransmissionLosses_ExteriorWall_Ground_Monatsv_kWh_a + TransmissionLosses_RoofCeiling_AmbientAir_Monatsv_kWh_a + TransmissionLosses_FloorSlab_BasementCeiling_Monatsv_kWh_a + TransmissionLosses_Extention1_Monatsv_kWh_a + TransmissionLosses_Extention2_Monatsv_kWh_a + TransmissionLosses_Extention3_Monatsv_kWh_a + TransmissionLosses_Windows_Monatsv_kWh_a + TransmissionLosses_ExteriorDoor_Monatsv_kWh_a + TransmissionLosses_TB_Exterior_Monatsv_kWh_a + TransmissionLosses_TB_Perimeter_Monatsv_kWh_a + TransmissionLosses_TB_Ground_Monatsv_kWh_a;

            // Per-area results for the same rules. Groups 7, 8 and 10 use exterior degree hours, 9
            // and 11 use ground degree hours, 12 and 13 reuse the extension weights, 14 adds its
            // own reduction factor, and 18 is set to 0. An area in any other group keeps its
            // previous value.
            for (int i = 0; i < area.Count; i++)
            {
                if (area[i].AreaGroup == 7) { area[i].TransmissionLosses_Monatsv_kWh_a = area[i].InputArea_m_2 * area[i].AverageU_Value_W_m3_K * HeatingDegreeHoursExterior_Monatsv_kKh; }
                if (area[i].AreaGroup == 8) { area[i].TransmissionLosses_Monatsv_kWh_a = area[i].InputArea_m_2 * area[i].AverageU_Value_W_m3_K * HeatingDegreeHoursExterior_Monatsv_kKh; }
                if (area[i].AreaGroup == 9) { area[i].TransmissionLosses_Monatsv_kWh_a = area[i].InputArea_m_2 * area[i].AverageU_Value_W_m3_K * HeatingDegreeHoursGround_Monatsv_kKh; }
                if (area[i].AreaGroup == 10) { area[i].TransmissionLosses_Monatsv_kWh_a = area[i].InputArea_m_2 * area[i].AverageU_Value_W_m3_K * HeatingDegreeHoursExterior_Monatsv_kKh; }
                if (area[i].AreaGroup == 11) { area[i].TransmissionLosses_Monatsv_kWh_a = area[i].InputArea_m_2 * area[i].AverageU_Value_W_m3_K * HeatingDegreeHoursGround_Monatsv_kKh; }
                if (area[i].AreaGroup == 18) { area[i].TransmissionLosses_Monatsv_kWh_a = 0; }
                if (area[i].AreaGroup == 12) { area[i].TransmissionLosses_Monatsv_kWh_a = area[i].InputArea_m_2 * area[i].AverageU_Value_W_m3_K * TempWeightFactor_Extention1; }

                if (area[i].AreaGroup == 13) { area[i].TransmissionLosses_Monatsv_kWh_a = area[i].InputArea_m_2 * area[i].AverageU_Value_W_m3_K * TempWeightFactor_Extention2; }
                // Extension 3 has a user defined reduction factor
                if (area[i].AreaGroup == 14)
                { area[i].TransmissionLosses_Monatsv_kWh_a = area[i].InputArea_m_2 * area[i].AverageU_Value_W_m3_K * HeatingDegreeHoursExterior_Monatsv_kKh * area[i].TemperatureUserDefinedReductionFactor; }

            }
            // Thermal bridges in group 15 use exterior degree hours, groups 16 and 17 use ground
            // degree hours, and any other group is left unchanged.
            for (int i = 0; i < thermalBridge.Count; i++)
            {
                if (thermalBridge[i].ThermalBridgeGroup == 15) { thermalBridge[i].TransmissionLosses_Monatsv_kWh_a = thermalBridge[i].Input_Length * thermalBridge[i].Input_PsiValue * HeatingDegreeHoursExterior_Monatsv_kKh; }
                if (thermalBridge[i].ThermalBridgeGroup == 16) { thermalBridge[i].TransmissionLosses_Monatsv_kWh_a = thermalBridge[i].Input_Length * thermalBridge[i].Input_PsiValue * HeatingDegreeHoursGround_Monatsv_kKh; }
                if (thermalBridge[i].ThermalBridgeGroup == 17) { thermalBridge[i].TransmissionLosses_Monatsv_kWh_a = thermalBridge[i].Input_Length * thermalBridge[i].Input_PsiValue * HeatingDegreeHoursGround_Monatsv_kKh; }
            }
            for (int i = 0; i < window.Count; i++)
            {
                window[i].TransmissionLosses_Monatsv_kWh_a = window[i].WindowArea_m2 * window[i].AverageU_Value_Window_W_m2K * HeatingDegreeHours * HeatingDegreeHoursExterior_Monatsv_kKh / HeatingDegreeHours;
            }

            // Ambient air change is the mechanical rate not routed through the SHX and not
            // recovered, plus infiltration. The SHX share is charged separately against SHX degree
            // hours.
            EffectiveAirChangeRateAmbient_Monatsv_1_h = (AverageAirChangeRate_1_h * (1.0 - SHXEfficiency)) * (1.0 - EffectiveHeatRecoveryEfficiency) + InfiltrationAirChangeRate_AnnualDemand_1_h;
            VentilationLossesAmbient_Monatsv_kWh_a = RoomVentilationVolume_m3 * EffectiveAirChangeRateAmbient_Monatsv_1_h * c_Wert_Luft * HeatingDegreeHoursExterior_Monatsv_kKh;
            EffectiveAirChangeRateGround_Montasv_1_h = AverageAirChangeRate_1_h * SHXEfficiency * (1.0 - EffectiveHeatRecoveryEfficiency);

            VentilationLossesGround_Monatsv_kWh_a = RoomVentilationVolume_m3 * EffectiveAirChangeRateGround_Montasv_1_h * c_Wert_Luft * HeatingDegreeHoursSHX_Monatsv_kKh;

            VentilationLosses_Monatsv_kWh_a = VentilationLossesAmbient_Monatsv_kWh_a + VentilationLossesGround_Monatsv_kWh_a;
            VentilationLossesInfiltration_Monatsv_kWh_a = RoomVentilationVolume_m3 * InfiltrationAirChangeRate_AnnualDemand_1_h * c_Wert_Luft * HeatingDegreeHoursExterior_Monatsv_kKh;
            // The mechanical ventilation loss is derived as the total ventilation loss minus the
            // infiltration loss.
            VentilationLossesMechVentilation_Monatsv_kWh_a = VentilationLosses_Monatsv_kWh_a - VentilationLossesInfiltration_Monatsv_kWh_a;
            // Night and weekend setback scales the combined transmission and ventilation losses.
            TotalHeatLosses_Monatsv_kWh_a = (TransmissionLosses_Total_Monatsv_kWh_a + VentilationLosses_Monatsv_kWh_a) * ReductionFactorNightWeekendSetback;

            double wert1 = 0;
            double wert2 = 0;
            double wert3 = 0;
            double wert4 = 0;
            double wert5 = 0;
            double SolarHeatGain_OpaqueAreas_Monatsv_kWh_a = 0;
            // Without monthly shading, radiation is summed over heating months first and then
            // multiplied by each orientation's window factors. With shading, each window's monthly
            // gain is summed over heating months and its annual gain is stored on the window.
            if (!usemonthlyshading)
            {
                for (int i = 0; i < HeatingMonth.Length; i++)
                {
                    wert1 = wert1 + HeatingMonth[i] * RadiationNorthMonthly[i];
                    wert2 = wert2 + HeatingMonth[i] * RadiationEastMonthly[i];
                    wert3 = wert3 + HeatingMonth[i] * RadiationSouthMonthly[i];
                    wert4 = wert4 + HeatingMonth[i] * RadiationWestMonthly[i];
                    wert5 = wert5 + HeatingMonth[i] * RadiationHorizontalMonthly[i];
                    SolarHeatGain_OpaqueAreas_Monatsv_kWh_a = SolarHeatGain_OpaqueAreas_Monatsv_kWh_a + HeatingMonth[i] * SolarHeatGain_OpaqueArea_Monthly_kWh[i];
                }


                SolarHeatGains_North_Monatsv_kWh_a = ReductionFactorSolarRadiation_Window_North * G_ValueWindowNorth * WindowAreaNorth_m2 * wert1;
                SolarHeatGains_East_Monatsv_kWh_a = ReductionFactorSolarRadiation_Window_East * G_ValueWindowEast * WindowAreaEast_m2 * wert2;
                SolarHeatGains_South_Monatsv_kWh_a = ReductionFactorSolarRadiation_Window_South * G_ValueWindowSouth * WindowAreaSouth_m2 * wert3;
                SolarHeatGains_West_Monatsv_kWh_a = ReductionFactorSolarRadiation_Window_West * G_ValueWindowWest * WindowAreaWest_m2 * wert4;
                SolarHeatGains_Horizontal_Monatsv_kWh_a = ReductionFactorSolarRadiation_Window_Horizontal * G_ValueWindowHorizontal * WindowAreaHorizontal_m2 * wert5;



            }
            else
            {
                SolarHeatGains_North_Monatsv_kWh_a = 0;
                SolarHeatGains_East_Monatsv_kWh_a = 0;
                SolarHeatGains_South_Monatsv_kWh_a = 0;
                SolarHeatGains_West_Monatsv_kWh_a = 0;
                SolarHeatGains_Horizontal_Monatsv_kWh_a = 0;
                for (int t = 0; t < window.Count; t++)
                {
                    window[t].SolarGain_kWh_a = 0;
                    for (int i = 0; i < HeatingMonth.Length; i++)
                    {
                        // This repeats the per-window monthly gain formula from the month loop,
                        // weighted by the heating-month flag.
                        window[t].SolarGain_kWh_a = window[t].SolarGain_kWh_a + HeatingMonth[i] * window[t].MonthlyMethod_Result[i] * window[t].heatingshadingvalues[i] * window[t].heatingshadingvaluesUserDefined[i] * DirtWindowKonstant * NonPerpendicularIncidentRadiation * window[t].G_Value_prependicular * window[t].AdditionalShadingReductionFactor;

                    }
                    // Orientation codes map to the totals as in the month loop: 1 north, 2 east, 4
                    // south, 3 west, 0 horizontal.
                    if (window[t].Orientation == 1)
                    {
                        SolarHeatGains_North_Monatsv_kWh_a = SolarHeatGains_North_Monatsv_kWh_a + window[t].SolarGain_kWh_a;
                    }
                    if (window[t].Orientation == 2)
                    {
                        SolarHeatGains_East_Monatsv_kWh_a = SolarHeatGains_East_Monatsv_kWh_a + window[t].SolarGain_kWh_a;
                    }

                    if (window[t].Orientation == 4)
                    {
                        SolarHeatGains_South_Monatsv_kWh_a = SolarHeatGains_South_Monatsv_kWh_a + window[t].SolarGain_kWh_a;
                    }
                    if (window[t].Orientation == 3)
                    {
                        SolarHeatGains_West_Monatsv_kWh_a = SolarHeatGains_West_Monatsv_kWh_a + window[t].SolarGain_kWh_a;

                    }
                    if (window[t].Orientation == 0)
                    {
                        SolarHeatGains_Horizontal_Monatsv_kWh_a = SolarHeatGains_Horizontal_Monatsv_kWh_a + window[t].SolarGain_kWh_a;
                    }
                }
                // Opaque-surface gains are summed over heating months in the same way on both
                // branches.
                for (int i = 0; i < HeatingMonth.Length; i++)
                {

                    SolarHeatGain_OpaqueAreas_Monatsv_kWh_a = SolarHeatGain_OpaqueAreas_Monatsv_kWh_a + HeatingMonth[i] * SolarHeatGain_OpaqueArea_Monthly_kWh[i];
                }


            }



            SolarHeatGains_OpaqueAreas_Monatsv_kWh_a = SolarHeatGain_OpaqueAreas_Monatsv_kWh_a;
            SolarHeatGains_Total_Monatsv_kWh_a = SolarHeatGains_OpaqueAreas_Monatsv_kWh_a + SolarHeatGains_North_Monatsv_kWh_a + SolarHeatGains_East_Monatsv_kWh_a + SolarHeatGains_South_Monatsv_kWh_a + SolarHeatGains_West_Monatsv_kWh_a + SolarHeatGains_Horizontal_Monatsv_kWh_a;

            // Heating period length in days, counting the days of flagged months only.
            LenghtHeatPeriod_Monatsv_d_a = 0;
            for (int i = 0; i < DaysInMonths.Length; i++)
            {
                LenghtHeatPeriod_Monatsv_d_a = LenghtHeatPeriod_Monatsv_d_a + DaysInMonths[i] * HeatingMonth[i];
            }
            if (Double.IsNaN(LenghtHeatPeriod_Monatsv_d_a))
            {
                LenghtHeatPeriod_Monatsv_d_a = 0;
            }
            // 0.024 converts W × days into kWh (24 h / 1000). For example, 200 d × 2.1 W/m² × 100
            // m² × 0.024 = 1008 kWh.
            InternalHeatGains_Monatsv_kWh_a = 0.024 * LenghtHeatPeriod_Monatsv_d_a * SpecificPowerInternal_W_m2 * TreatedFloorArea_m2;

            FreeHeat_Monatsv_kWh_a = SolarHeatGains_Total_Monatsv_kWh_a + InternalHeatGains_Monatsv_kWh_a;
            // Zero heating-period losses make this ratio Infinity or NaN.
            RatioFreeHeatToLosses = (FreeHeat_Monatsv_kWh_a) / TotalHeatLosses_Monatsv_kWh_a;

            // Monthly losses and gains are summed over heating months only, so that the annual
            // utilisation factor can be derived from them.
            double wert6 = 0;
            double wert7 = 0;
            for (int i = 0; i < HeatingMonth.Length; i++)
            {
                wert6 = wert6 + (HeatingMonth[i] * Intern_Sum_Losses[i]);
                wert7 = wert7 + (HeatingMonth[i] * Intern_Sum_Gains[i]);
            }
            // The factor is worked backwards from the monthly results: (heating-month losses −
            // total demand) / heating-month gains. For example, (5000 − 1500) / 4000 = 0.875.
            // Division by zero gains gives Infinity, which is replaced by 1.
            UtilisationFactorHeatGains_Monatsv = (wert6 - ThermalHeatDemand_Total_kWh) / wert7;
            if (Double.IsInfinity(UtilisationFactorHeatGains_Monatsv))
            {
                UtilisationFactorHeatGains_Monatsv = 1;
            }
            Sum_MonthlyMethodLosses_kWh_a = wert6;
            Sum_MonthlyMethodGains_kWh_a = wert7;

            //Check Wrong Values
            if (Double.IsNaN(UtilisationFactorHeatGains_Monatsv))
            {
                UtilisationFactorHeatGains_Monatsv = 1;
                errorCodes.Add(1820);

            }

            // Usable free heat is the free heat multiplied by the back-calculated utilisation
            // factor.
            HeatGains_Total_Monatsv_kWh_a = FreeHeat_Monatsv_kWh_a * UtilisationFactorHeatGains_Monatsv;

            // Only a negative combined thermal-bridge loss counts as a credit, stored as a
            // positive number. A zero or positive sum gives no credit.
            CreditFromThermalBridges_kWh_a = TransmissionLosses_TB_Exterior_Monatsv_kWh_a + TransmissionLosses_TB_Ground_Monatsv_kWh_a + TransmissionLosses_TB_Perimeter_Monatsv_kWh_a;
            if (CreditFromThermalBridges_kWh_a < 0)
            {
                CreditFromThermalBridges_kWh_a = CreditFromThermalBridges_kWh_a * (-1);
            }
            else
            {
                CreditFromThermalBridges_kWh_a = 0;
            }
            // Annual heat demand is the heating-period losses minus the utilised gains, then
            // divided by the treated floor area for the specific value.
            AnnualHeatDemand_Monatsv_kWh_a = TotalHeatLosses_Monatsv_kWh_a - HeatGains_Total_Monatsv_kWh_a;

            SpecificAnnualHeatDemand_Monatsv_kWh_m2a = AnnualHeatDemand_Monatsv_kWh_a / TreatedFloorArea_m2;

        }
    }
}
