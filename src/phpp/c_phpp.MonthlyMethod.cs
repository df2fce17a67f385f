/*
 * Computes a zone's heating demand with the monthly method, working entirely on fields of the
 * partial class c_phpp. Monthly climate arrays, envelope areas and U-values, ventilation settings
 * and the per-item lists area, thermalBridge and window must be filled before the call. The method
 * first builds monthly degree hours, losses, gains and a utilisation ratio per month to get each
 * month's demand. It then flags heating months and uses that 0/1 flag to sum heating-period losses
 * and gains per component, per list item, for ventilation and for solar and internal gains.
 * Finally it back-solves a utilisation factor and produces the annual demand. On calls after the
 * first, the iteration field keeps the heating-period degree hours from the first pass.
 */
using System;
namespace phpp
{
    public partial class c_phpp
    {
        #region Monthly Method
        /// <summary>
        /// Calculate monthly heating demand 
        /// </summary>
        void calc_monthlymethod()
        {
            #region Calc monthly auxilliary variables 
            // Local working values for one call. Each monthly array entry ends up as degree hours
            // in kKh times a conductance in W/K, which is kWh for that month whatever the suffix
            // says.
            double SpecificHeatLoss_AmbientAir_DemandMonthlyMethod_W_K;
            double[] HeatingDegreeHoursAmbientAir_DemandMonthlyMethod_kKh = new double[12];
            double[] SHXTransmissionLossesDemandMonthlyMethod_W = new double[12];
            double[] SoilTransmissionLossesDemandMonthlyMethod_W = new double[12];
            double[] TransmissionLosses_Air_DemandMonthlyMethod_kW = new double[12];
            double[] TransmissionLosses_Sky_DemandMonthlyMethod_kW = new double[12];

            #endregion
            #region Set 0 
            // These accumulators are class fields, so they are reset first; otherwise a repeated
            // call would add onto the previous totals.
            AnnualTotalDays = 0;

            AverageAmbientTemperature_degreeC = 0;
            NorthRadiation = 0;
            EastRadiation = 0;
            SouthRadiation = 0;
            WestRadiation = 0;
            HorizontalRadiation = 0;
            AverageSkyTemperature = 0;
            AverageGroundTemperature = 0;
            #endregion
            #region weighted annual values
            // Radiation is summed unweighted into annual totals, while the three temperatures are
            // weighted by days and divided by the day count below. For example, 31 days at 0 °C
            // and 30 days at 10 °C average to 300 / 61 ≈ 4.92 °C. Every array read here must be at
            // least as long as DaysInMonths.
            for (int i = 0; i < DaysInMonths.Length; i++)
            {
                AnnualTotalDays = AnnualTotalDays + DaysInMonths[i];
                AverageAmbientTemperature_degreeC = AverageAmbientTemperature_degreeC + DaysInMonths[i] * AmbientTemperature_degreeC[i];
                NorthRadiation = NorthRadiation + RadiationNorth[i];
                EastRadiation = EastRadiation + RadiationEast[i];
                SouthRadiation = SouthRadiation + RadiationSouth[i];
                WestRadiation = WestRadiation + RadiationWest[i];
                HorizontalRadiation = HorizontalRadiation + RadiationGlobal[i];
                AverageSkyTemperature = AverageSkyTemperature + DaysInMonths[i] * SkyTemperature[i];
                AverageGroundTemperature = AverageGroundTemperature + DaysInMonths[i] * GroundTemperature_degreeC[i];

            }

            AverageAmbientTemperature_degreeC = AverageAmbientTemperature_degreeC / AnnualTotalDays;
            AverageSkyTemperature = AverageSkyTemperature / AnnualTotalDays;
            AverageGroundTemperature = AverageGroundTemperature / AnnualTotalDays;
            #endregion
            #region Heating Degree Hours
            for (int i = 0; i < DaysInMonths.Length; i++)
            {
                // Degree hours are hours × (interior − outside temperature) / 1000, in kKh. A
                // 31-day month has 744 h, so with 20 °C inside and 0 °C outside it gives 744 × 20
                // / 1000 = 14.88 kKh. Months warmer than the interior give negative values, which
                // are not clipped.
                MonthlyHours[i] = 24 * DaysInMonths[i];
                HeatingDegreeHoursExterior_kKh[i] = MonthlyHours[i] * (InteriorTemperature_degreeC - AmbientTemperature_degreeC[i]) / 1e3;
                HeatingDegreeHoursSky_kKh[i] = MonthlyHours[i] * (InteriorTemperature_degreeC - SkyTemperature[i]) / 1e3;
                HeatingDegreeHoursGround_kKh[i] = MonthlyHours[i] * (InteriorTemperature_degreeC - GroundTemperature_degreeC[i]) / 1e3;
                // The SHX degree hours use a single average ground surface temperature for every
                // month, so they vary only with the month length.
                HeatingDegreeHoursSHX_kKh[i] = MonthlyHours[i] * (InteriorTemperature_degreeC - AverageGroundSurfaceTemperature_degreeC) / 1e3;
            }
            #endregion
            #region calc monthly Transmission losses Ground

            #region Group 7
            double addition7;
            // An extension group whose zone code equals "A" is counted with ambient air further
            // down, and any other code counts it against ground here. The test is an exact,
            // case-sensitive string comparison. The ambient block below uses the mirror-image
            // test, so each group lands in exactly one conductance.
            if (AreaGroupExtention1_TempZone_m2 == "A")
            {
                addition7 = 0;
            }
            else
            {
                addition7 = AreaGroupExtention1_m2 * AverageU_Value_GroupExtention1_W_m2K;
            }
            #endregion
            #region Group 8
            double addition8;
            if (AreaGroupExtention2_TempZone_m2 == "A")
            {
                addition8 = 0;
            }
            else
            {
                addition8 = AreaGroupExtention2_m2 * AverageU_Value_GroupExtention2_W_m2K;
            }
            #endregion
            #region Group 9
            // Group 9 adds nothing to the ground conductance in this method.
            double addition9 = 0;
            #endregion
            #region  calc conductivity
            // Ground conductance in W/K is the sum of area × U for the ground-facing elements,
            // plus length × loss coefficient for the perimeter and floor-slab thermal bridges,
            // plus any extension groups not zoned "A".
            Conductance_Ground_W_K = AreaExteriorWallGround_m2 * AverageU_Value_ExteriorWallGround_W_m2K +
                                     AreaFloorSlabBasementCeiling_m2 *
                                     AverageU_Value_FloorSlapBasementCeiling_W_m2K +
                                     LengthThermalBridgePerimeter_m * TBLossCoefficientPerimeter +
                                     LengthThermalBridgeFloorSlap_m * TBLossCoefficientFloorSlap
                                     + addition7 + addition8 +
                                     addition9;
            #endregion
            #region monthly transmission losses to ground
            for (int i = 0; i < SoilTransmissionLossesDemandMonthlyMethod_W.Length; i++)
            {
                // Monthly ground loss is ground degree hours × ground conductance, e.g. 10 kKh ×
                // 20 W/K = 200 kWh.
                SoilTransmissionLossesDemandMonthlyMethod_W[i] = HeatingDegreeHoursGround_kKh[i] * Conductance_Ground_W_K;
            }
            #endregion


            #endregion
            #region monthly transmission losses SHX
            // This is the share of the mechanical air flow that passes the SHX and is not
            // recovered: volume × heat capacity of air × SHX efficiency × air change rate × (1 −
            // recovery efficiency). With 300 m³, 0.33 for c_Wert_Luft, 0.5, 0.4 1/h and 0.8, it is
            // 99 × 0.5 × 0.4 × 0.2 = 3.96 W/K.
            Conductance_SHX_monthly = RoomVentilationVolume_m3 * c_Wert_Luft * SHXEfficiency * AverageAirChangeRate_1_h *
                           (1 - EffectiveHeatRecoveryEfficiency);
            for (int i = 0; i < SHXTransmissionLossesDemandMonthlyMethod_W.Length; i++)
            {
                SHXTransmissionLossesDemandMonthlyMethod_W[i] = HeatingDegreeHoursSHX_kKh[i] *
                                                               Conductance_SHX_monthly;
            }
            #endregion
            #region calc monthly transmission losses ambient air
            #region Group 7
            double addition7Amb;
            if (AreaGroupExtention1_TempZone_m2 == "A")
            {
                addition7Amb = AreaGroupExtention1_m2 * AverageU_Value_GroupExtention1_W_m2K;
            }
            else
            {
                addition7Amb = 0;
            }

            #endregion
            #region Group 8
            double addition8Amb;
            if (AreaGroupExtention2_TempZone_m2 == "A")
            {
                addition8Amb = AreaGroupExtention2_m2 * AverageU_Value_GroupExtention2_W_m2K;
            }
            else
            {
                addition8Amb = 0;
            }
            #endregion
            #region Group 14
            // Extension group 3 is always counted toward ambient air, scaled by its user-defined
            // temperature reduction factor.
            double addition14Amb = AreaGroupExtention3_m2 * AverageU_Value_GroupExtention3_W_m2K * TemperatureUserDefinedReductionFactor_GroupExtention3;
            #endregion
            #region Calc monthly transmission losses exterior air
            // Ambient transmission conductance is the sum of area × U for walls, doors, windows
            // and roof, plus ambient thermal bridges and the ambient-zoned extension groups. The
            // ground conductance is also added here and is subtracted again in the next statement.
            SpecificHeatLoss_AmbientAir_DemandMonthlyMethod_W_K = Conductance_Ground_W_K + AreaExteriorWallAmbient_m2 *
                                                          AverageU_Value_ExteriorWallAmbient_W_m2K
                                                          + AreaExteriorDoor_m2 * AverageU_Value_ExteriorDoor_W_m2_K
                                                          + WindowAreaTotal_m2 *
                                                          AverageU_Value_WindowTotal_W_m2K +
                                                          AreaRoofCeilingAmbient_m2 * AverageU_Value_RoofCeilingAmbient_W_m2K +
                                                              LengthThermalBridgeAmbient_m * TBLossCoefficientAmbient + addition7Amb + addition8Amb +
                                                          addition14Amb;

            // The result is ambient transmission plus the full ventilation conductance (mechanical
            // (1 − η) plus infiltration) minus the SHX share, which is charged separately against
            // SHX degree hours. With ambient transmission 100 W/K, ground 20 W/K and the numbers
            // above plus 0.05 1/h infiltration, this gives 120 + 99 × 0.13 − 20 − 3.96 = 108.91
            // W/K.
            ConductanceAmbient_monthly = SpecificHeatLoss_AmbientAir_DemandMonthlyMethod_W_K +
                                         RoomVentilationVolume_m3 * c_Wert_Luft * (AverageAirChangeRate_1_h *
                           (1 - EffectiveHeatRecoveryEfficiency) + InfiltrationAirChangeRate_AnnualDemand_1_h)
                                         - Conductance_Ground_W_K - Conductance_SHX_monthly;


            for (int i = 0; i < DaysInMonths.Length; i++)
            {
                // Despite the local's name, this stores the month's ambient loss in kWh (exterior
                // kKh × ambient conductance).
                HeatingDegreeHoursAmbientAir_DemandMonthlyMethod_kKh[i] = HeatingDegreeHoursExterior_kKh[i]
                                                                          *
                                                                          ConductanceAmbient_monthly;
                // Two further loss terms use the correction conductances for air and sky, which
                // are computed outside this method. The sky term is driven by sky degree hours
                // rather than air degree hours.
                TransmissionLosses_Air_DemandMonthlyMethod_kW[i] = HeatingDegreeHoursExterior_kKh[i] *
                                                                             CorrectionConductanceAir;
                TransmissionLosses_Sky_DemandMonthlyMethod_kW[i] = HeatingDegreeHoursSky_kKh[i] *
                                                                             CorrectionConductanceSky;

                // Each orientation's solar gain is monthly radiation × shading reduction factor ×
                // g-value × window area. These use the *Monthly radiation arrays, not the
                // Radiation* arrays summed above.
                SolarHeatGain_North_Monthly_kWh[i] = RadiationNorthMonthly[i] * ReductionFactorSolarRadiation_Window_North *
                       G_ValueWindowNorth * WindowAreaNorth_m2;

                SolarHeatGain_East_Monthly_kWh[i] = RadiationEastMonthly[i] * ReductionFactorSolarRadiation_Window_East *
                       G_ValueWindowEast * WindowAreaEast_m2;

                SolarHeatGain_South_Monthly_kWh[i] = RadiationSouthMonthly[i] * ReductionFactorSolarRadiation_Window_South *
                       G_ValueWindowSouth * WindowAreaSouth_m2;

                SolarHeatGain_West_Monthly_kWh[i] = RadiationWestMonthly[i] * ReductionFactorSolarRadiation_Window_West *
                       G_ValueWindowWest * WindowAreaWest_m2;

                SolarHeatGain_Horizontal_Monthly_kWh[i] = RadiationHorizontalMonthly[i] *
                                                                ReductionFactorSolarRadiation_Window_Horizontal *
                                                                G_ValueWindowHorizontal * WindowAreaHorizontal_m2;

                // Opaque-surface solar gains are taken as already computed per month in
                // SumRadiatonSurfaces.
                SolarHeatGain_OpaqueArea_Monthly_kWh[i] = SumRadiatonSurfaces[i];

                // Internal gains are W/m² × floor area × hours / 1000 in kWh, e.g. 2.1 × 150 × 744
                // / 1000 = 234.36 kWh.
                InteriorHeatGains_Monthly_kWh[i] = SpecificPowerInternal_W_m2 * TreatedFloorArea_m2 * MonthlyHours[i] / 1000;

                // Total monthly loss combines ground, SHX, ambient, air-correction and
                // sky-correction terms. The same five terms are split into exterior and ground
                // totals at the end of the loop.
                Intern_Sum_Losses[i] = SoilTransmissionLossesDemandMonthlyMethod_W[i]
                                                      +
                                                      SHXTransmissionLossesDemandMonthlyMethod_W[i] +
                                                      HeatingDegreeHoursAmbientAir_DemandMonthlyMethod_kKh[i]
                                                      +
                                                      TransmissionLosses_Air_DemandMonthlyMethod_kW[i]
                                                        +
                                                      TransmissionLosses_Sky_DemandMonthlyMethod_kW[i];

                Intern_Sum_Gains[i] = SolarHeatGain_North_Monthly_kWh[i] +
                                                       SolarHeatGain_East_Monthly_kWh[i]
                                                       + SolarHeatGain_South_Monthly_kWh[i] +
                                                       SolarHeatGain_West_Monthly_kWh[i]
                                                       + SolarHeatGain_Horizontal_Monthly_kWh[i] +
                                                       SolarHeatGain_OpaqueArea_Monthly_kWh[i]
                                                       + InteriorHeatGains_Monthly_kWh[i];

                // This is the ratio of gains to losses for the month. Zero losses give Infinity or
                // NaN, and negative losses in warm months give a negative ratio; the utilisation
                // step below treats all of these as 1.
                Intern_Ration_Losse_Gain[i] = Intern_Sum_Gains[i] / Intern_Sum_Losses[i];

                LossesExterior_kWh[i] = HeatingDegreeHoursAmbientAir_DemandMonthlyMethod_kKh[i] +
                                                         TransmissionLosses_Air_DemandMonthlyMethod_kW[i] +
                                                         TransmissionLosses_Sky_DemandMonthlyMethod_kW[i];

                // The ground-side total includes the SHX loss as well as the soil loss.
                LossesGround_kWh[i] = SoilTransmissionLossesDemandMonthlyMethod_W[i] +
                                                    SHXTransmissionLossesDemandMonthlyMethod_W[i];
            }
            #endregion
            #endregion

            #region Calc monthly heat demand
            // The building's heat capacity in Wh/K is the specific capacity times the treated
            // floor area.
            Capacity_Wh_K = SpecificCapacity_Wh_m2K * TreatedFloorArea_m2;
            // Capacity divided by the total conductance is a time constant in hours, and the
            // exponent is 1 + τ / 16. For example, 2000 Wh/K over 25 W/K gives τ = 80 h and an
            // exponent of 6.
            double TransmissipnRadiationFactor = Capacity_Wh_K / (Conductance_Ground_W_K + Conductance_SHX_monthly +
                           ConductanceAmbient_monthly);
            double TRFFactor = 1 + TransmissipnRadiationFactor / 16;
            for (int i = 0; i < UtilisationRatio_Monthly.Length; i++)
            {
                // For a positive ratio γ the utilisation is (1 − γ^a) / (1 − γ^(a+1)). With γ =
                // 0.5 and a = 6 that is 0.984375 / 0.9921875 ≈ 0.992. A ratio of exactly 1 makes
                // it 0/0, which is NaN. Zero, negative or NaN ratios fail the test and get
                // utilisation 1.
                if (Intern_Ration_Losse_Gain[i] > 0)
                {
                    UtilisationRatio_Monthly[i] = (1 - Math.Pow(Intern_Ration_Losse_Gain[i], TRFFactor)) /
                                      (1 - Math.Pow(Intern_Ration_Losse_Gain[i], TRFFactor + 1));
                }
                else
                {
                    UtilisationRatio_Monthly[i] = 1;
                }

            }
            // The peak and total are class fields, so they are reset before accumulating.
            Peak_HeatingDemand_kWh_m2 = 0;
            ThermalHeatDemand_Total_kWh = 0;
            for (int i = 0; i < ThermalHeatDemand_Monthly_kWh.Length; i++)
            {
                // Monthly demand is losses minus utilised gains, floored at zero by Math.Max.
                // Math.Max returns NaN when the utilisation is NaN.
                ThermalHeatDemand_Monthly_kWh[i] = Math.Max(0, Intern_Sum_Losses[i] -
                                                   UtilisationRatio_Monthly[i] * Intern_Sum_Gains[i]);
                ThermalHeatDemand_Total_kWh = ThermalHeatDemand_Total_kWh + ThermalHeatDemand_Monthly_kWh[i];
                // Specific demand divides by the treated floor area. The peak kept is the largest
                // monthly specific value, starting from zero.
                SpecificThermalHeatDemand_Monthly_kWh_m2[i] = ThermalHeatDemand_Monthly_kWh[i] / TreatedFloorArea_m2;

                if (SpecificThermalHeatDemand_Monthly_kWh_m2[i] > Peak_HeatingDemand_kWh_m2)
                {
                    Peak_HeatingDemand_kWh_m2 = SpecificThermalHeatDemand_Monthly_kWh_m2[i];
                }

            }
            #endregion

            #region set monthly heating flag
            // The heating flag becomes a 0/1 multiplier used by every heating-period sum below. A
            // month counts as heating only if its demand exceeds 0.1 kWh. A NaN demand is mapped
            // to 0 first, so it never sets the flag.
            for (int i = 0; i < ThermalHeatDemand_Monthly_kWh.Length; i++)
            {
                HeatingMonth[i] = 0;
                HeatingMonth[i] = ThermalHeatDemand_Monthly_kWh[i];
                if (double.IsNaN(ThermalHeatDemand_Monthly_kWh[i]))
                {
                    HeatingMonth[i] = 0;
                }
                if (HeatingMonth[i] > 0.1)
                {
                    HeatingMonth[i] = 1;
                }
                if (HeatingMonth[i] <= 0.1)
                {
                    HeatingMonth[i] = 0;
                }
                
            }

            #endregion


            // Heating-period degree hours are built only on the first pass (iteration == 0). On
            // later passes the values from that pass are kept, even though the heating-month flags
            // above may have changed.
            if (iteration == 0)
            {
                HeatingDegreeHoursExterior_Monatsv_kKh = 0;
                HeatingDegreeHoursGround_Monatsv_kKh = 0;
                HeatingDegreeHoursSHX_Monatsv_kKh = 0;
                for (int i = 0; i < HeatingMonth.Length; i++)
                {
                    // For exterior, the flagged months' kWh from the ambient, air-correction and
                    // sky-correction terms are summed. Ground and SHX sum plain kKh.
                    HeatingDegreeHoursExterior_Monatsv_kKh = HeatingDegreeHoursExterior_Monatsv_kKh + HeatingMonth[i] * HeatingDegreeHoursAmbientAir_DemandMonthlyMethod_kKh[i] +
                                                            HeatingMonth[i] * TransmissionLosses_Air_DemandMonthlyMethod_kW[i] + HeatingMonth[i] * TransmissionLosses_Sky_DemandMonthlyMethod_kW[i];
                    HeatingDegreeHoursGround_Monatsv_kKh = HeatingDegreeHoursGround_Monatsv_kKh + HeatingMonth[i] * HeatingDegreeHoursGround_kKh[i];
                    HeatingDegreeHoursSHX_Monatsv_kKh = HeatingDegreeHoursSHX_Monatsv_kKh + HeatingMonth[i] *
                                                           HeatingDegreeHoursSHX_kKh[i];
                }

                // Dividing the exterior kWh sum by the ambient conductance turns it back into an
                // equivalent kKh figure that already includes the air and sky corrections. For
                // example, 5000 kWh / 108.91 W/K ≈ 45.9 kKh.
                HeatingDegreeHoursExterior_Monatsv_kKh = HeatingDegreeHoursExterior_Monatsv_kKh / ConductanceAmbient_monthly;
            }


            #region calculate monthly thermal losses
            // Heating-period loss for each envelope element is area × U × the heating-period
            // degree hours of the side it faces.
            TransmissionLosses_ExteriorWall_AmbientAir_Monatsv_kWh_a = AreaExteriorWallAmbient_m2 *
                                                                   AverageU_Value_ExteriorWallAmbient_W_m2K *
                                                                   HeatingDegreeHoursExterior_Monatsv_kKh;
            TransmissionLosses_ExteriorWall_Ground_Monatsv_kWh_a = AreaExteriorWallGround_m2 *
                                                                   AverageU_Value_ExteriorWallGround_W_m2K *
                                                                   HeatingDegreeHoursGround_Monatsv_kKh;
            TransmissionLosses_RoofCeiling_AmbientAir_Monatsv_kWh_a = AreaRoofCeilingAmbient_m2 *
                                                                  AverageU_Value_RoofCeilingAmbient_W_m2K *
                                                                  HeatingDegreeHoursExterior_Monatsv_kKh;
            TransmissionLosses_FloorSlab_BasementCeiling_Monatsv_kWh_a = AreaFloorSlabBasementCeiling_m2 *
                                                                     AverageU_Value_FloorSlapBasementCeiling_W_m2K *
                                                                     HeatingDegreeHoursGround_Monatsv_kKh;


            #region Group 7, 8
            // Each extension group is weighted with exterior or ground degree hours by the same
            // "A" zone rule used for the conductances. The chosen factor is also used for area
            // groups 12 and 13 below.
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

            TransmissionLosses_Extention1_Monatsv_kWh_a = AreaGroupExtention1_m2 * AverageU_Value_GroupExtention1_W_m2K *
                                                           TempWeightFactor_Extention1;
            TransmissionLosses_Extention2_Monatsv_kWh_a = AreaGroupExtention2_m2 * AverageU_Value_GroupExtention2_W_m2K *
                                                          TempWeightFactor_Extention2;
            TransmissionLosses_Extention3_Monatsv_kWh_a = AreaGroupExtention3_m2 * AverageU_Value_GroupExtention3_W_m2K *
                                                          HeatingDegreeHoursExterior_Monatsv_kKh *
                                                          TemperatureUserDefinedReductionFactor_GroupExtention3;
            #endregion
            // Window losses scale the annual window loss by the ratio of heating-period exterior
            // kKh to HeatingDegreeHours, which is computed outside this method.
            TransmissionLosses_Windows_Monatsv_kWh_a = TransmissionLossesWindowsTotal_kWh_a *
                                                       HeatingDegreeHoursExterior_Monatsv_kKh / HeatingDegreeHours;

            TransmissionLosses_ExteriorDoor_Monatsv_kWh_a = AreaExteriorDoor_m2 *
                                                                AverageU_Value_ExteriorDoor_W_m2_K *
                                                                HeatingDegreeHoursExterior_Monatsv_kKh;

            TransmissionLosses_TB_Exterior_Monatsv_kWh_a = LengthThermalBridgeAmbient_m *
                                                           TBLossCoefficientAmbient *
                                                           HeatingDegreeHoursExterior_Monatsv_kKh;

            // Perimeter and floor-slab thermal bridges use ground degree hours, and ambient
            // bridges use exterior degree hours.
            TransmissionLosses_TB_Perimeter_Monatsv_kWh_a = LengthThermalBridgePerimeter_m * TBLossCoefficientPerimeter *
                                                            HeatingDegreeHoursGround_Monatsv_kKh;
            TransmissionLosses_TB_Ground_Monatsv_kWh_a = LengthThermalBridgeFloorSlap_m * TBLossCoefficientFloorSlap *
                                                        HeatingDegreeHoursGround_Monatsv_kKh;

            TransmissionLosses_Total_Monatsv_kWh_a = TransmissionLosses_ExteriorWall_AmbientAir_Monatsv_kWh_a +
                                                     TransmissionLosses_ExteriorWall_Ground_Monatsv_kWh_a +
                                                     TransmissionLosses_RoofCeiling_AmbientAir_Monatsv_kWh_a +
                                                     TransmissionLosses_FloorSlab_BasementCeiling_Monatsv_kWh_a
                                                     + TransmissionLosses_Extention1_Monatsv_kWh_a +
                                                     TransmissionLosses_Extention2_Monatsv_kWh_a
                                                     + TransmissionLosses_Extention3_Monatsv_kWh_a + TransmissionLosses_Windows_Monatsv_kWh_a
                                                     + TransmissionLosses_ExteriorDoor_Monatsv_kWh_a
                                                     + TransmissionLosses_TB_Exterior_Monatsv_kWh_a +
                                                     TransmissionLosses_TB_Perimeter_Monatsv_kWh_a
                                                     + TransmissionLosses_TB_Ground_Monatsv_kWh_a;

            // Losses for each area entry are set by its group number. Groups 7, 8 and 10 use
            // exterior degree hours. Groups 9 and 11 use ground degree hours. Groups 12 and 13 use
            // the extension weight factors, and group 14 uses exterior degree hours times the
            // entry's reduction factor. Group 18 is set to zero, and entries in any other group
            // keep whatever value they already had.
            for (int i = 0; i < area.Count; i++)
            {
                if (area[i].AreaGroup == 7)
                {
                    area[i].TransmissionLosses_Monatsv_kWh_a = area[i].InputArea_m_2 * area[i].AverageU_Value_W_m3_K * HeatingDegreeHoursExterior_Monatsv_kKh;
                }
                if (area[i].AreaGroup == 8)
                {
                    area[i].TransmissionLosses_Monatsv_kWh_a = area[i].InputArea_m_2 * area[i].AverageU_Value_W_m3_K * HeatingDegreeHoursExterior_Monatsv_kKh;
                }
                if (area[i].AreaGroup == 9)
                {
                    area[i].TransmissionLosses_Monatsv_kWh_a = area[i].InputArea_m_2 * area[i].AverageU_Value_W_m3_K * HeatingDegreeHoursGround_Monatsv_kKh;
                }
                if (area[i].AreaGroup == 10)
                {
                    area[i].TransmissionLosses_Monatsv_kWh_a = area[i].InputArea_m_2 * area[i].AverageU_Value_W_m3_K * HeatingDegreeHoursExterior_Monatsv_kKh;
                }
                if (area[i].AreaGroup == 11)
                {
                    area[i].TransmissionLosses_Monatsv_kWh_a = area[i].InputArea_m_2 * area[i].AverageU_Value_W_m3_K * HeatingDegreeHoursGround_Monatsv_kKh;
                }
                if (area[i].AreaGroup == 18)
                {
                    area[i].TransmissionLosses_Monatsv_kWh_a = 0;
                }
                if (area[i].AreaGroup == 12)
                {
                    area[i].TransmissionLosses_Monatsv_kWh_a = area[i].InputArea_m_2 * area[i].AverageU_Value_W_m3_K * TempWeightFactor_Extention1;
                }
                if (area[i].AreaGroup == 13)
                {
                    area[i].TransmissionLosses_Monatsv_kWh_a = area[i].InputArea_m_2 * area[i].AverageU_Value_W_m3_K * TempWeightFactor_Extention2;
                }
                if (area[i].AreaGroup == 14)
                {
                    area[i].TransmissionLosses_Monatsv_kWh_a = area[i].InputArea_m_2 * area[i].AverageU_Value_W_m3_K * HeatingDegreeHoursExterior_Monatsv_kKh * 
                        area[i].TemperatureUserDefinedReductionFactor;
                }
            }

            // Thermal bridges in group 15 use exterior degree hours, and groups 16 and 17 use
            // ground degree hours. Other groups are left unchanged.
            for (int i = 0; i < thermalBridge.Count; i++)
            {
                if (thermalBridge[i].ThermalBridgeGroup == 15)
                {
                    thermalBridge[i].TransmissionLosses_Monatsv_kWh_a = thermalBridge[i].Input_Length * thermalBridge[i].Input_PsiValue * HeatingDegreeHoursExterior_Monatsv_kKh;
                }
                if (thermalBridge[i].ThermalBridgeGroup == 16)
                {
                    thermalBridge[i].TransmissionLosses_Monatsv_kWh_a = thermalBridge[i].Input_Length * thermalBridge[i].Input_PsiValue * HeatingDegreeHoursGround_Monatsv_kKh;
                }
                if (thermalBridge[i].ThermalBridgeGroup == 17)
                {
                    thermalBridge[i].TransmissionLosses_Monatsv_kWh_a = thermalBridge[i].Input_Length * thermalBridge[i].Input_PsiValue * HeatingDegreeHoursGround_Monatsv_kKh;
                }
            }

            for (int i = 0; i < window.Count; i++)
            {
                // Multiplying and then dividing by HeatingDegreeHours leaves area × U × exterior
                // kKh whenever HeatingDegreeHours is non-zero. If it is zero, the expression is
                // 0/0 and gives NaN.
                window[i].TransmissionLosses_Monatsv_kWh_a = window[i].WindowArea_m2 * window[i].AverageU_Value_Window_W_m2K *
                                                           HeatingDegreeHours * HeatingDegreeHoursExterior_Monatsv_kKh
                                                           / HeatingDegreeHours;
            }

            #endregion
            #region calculate monthly heat losses
            #region Calculate monthly heat losses due to ventilation
            // The ambient-side air change rate is the mechanical flow bypassing the SHX with its
            // unrecovered part (1 − η), plus infiltration.
            EffectiveAirChangeRateAmbient_Monatsv_1_h = AverageAirChangeRate_1_h * (1 - SHXEfficiency) *
                                                      (1 - EffectiveHeatRecoveryEfficiency) +
                                                      InfiltrationAirChangeRate_AnnualDemand_1_h;

            VentilationLossesAmbient_Monatsv_kWh_a = RoomVentilationVolume_m3 * EffectiveAirChangeRateAmbient_Monatsv_1_h * c_Wert_Luft *
                                                   HeatingDegreeHoursExterior_Monatsv_kKh;

            // The SHX-side air change rate pairs with the SHX degree hours. Together with the
            // ambient side it covers the whole mechanical flow.
            EffectiveAirChangeRateGround_Montasv_1_h = AverageAirChangeRate_1_h * SHXEfficiency *
                                                (1 - EffectiveHeatRecoveryEfficiency);
            VentilationLossesGround_Monatsv_kWh_a = RoomVentilationVolume_m3 * EffectiveAirChangeRateGround_Montasv_1_h * c_Wert_Luft *
                                                 HeatingDegreeHoursSHX_Monatsv_kKh;
            VentilationLosses_Monatsv_kWh_a = VentilationLossesAmbient_Monatsv_kWh_a + VentilationLossesGround_Monatsv_kWh_a;

            VentilationLossesInfiltration_Monatsv_kWh_a = RoomVentilationVolume_m3 * InfiltrationAirChangeRate_AnnualDemand_1_h *
                                                        c_Wert_Luft * HeatingDegreeHoursExterior_Monatsv_kKh;
            // The mechanical ventilation share is whatever remains after subtracting the
            // infiltration loss from the total ventilation loss.
            VentilationLossesMechVentilation_Monatsv_kWh_a = VentilationLosses_Monatsv_kWh_a - VentilationLossesInfiltration_Monatsv_kWh_a;


            #endregion
            // Total transmission plus ventilation loss for the heating period is scaled by the
            // night/weekend setback reduction factor.
            TotalHeatLosses_Monatsv_kWh_a = (TransmissionLosses_Total_Monatsv_kWh_a + VentilationLosses_Monatsv_kWh_a) * ReductionFactorNightWeekendSetback;
            #endregion


            #region calc heat gains
            #region calculate monthly heat gains
            double SumSolarHeatGains_North_Monthly_kWh = 0;
            double SumSolarHeatGains_East_Monthly_kWh = 0;
            double SumSolarHeatGains_South_Monthly_kWh = 0;
            double SumSolarHeatGains_West_Monthly_kWh = 0;
            double SumSolarHeatGains_Horizontal_Monthly_kWh = 0;
            double SumSolarHeatGains_OpaqueAreas_Monthly_kWh = 0;

            // Radiation is summed only over flagged heating months. The window factors are then
            // applied once to each sum, matching the per-month formula used earlier.
            for (int i = 0; i < HeatingMonth.Length; i++)
            {
                SumSolarHeatGains_North_Monthly_kWh = SumSolarHeatGains_North_Monthly_kWh + HeatingMonth[i] * RadiationNorthMonthly[i];
                SumSolarHeatGains_East_Monthly_kWh = SumSolarHeatGains_East_Monthly_kWh + HeatingMonth[i] * RadiationEastMonthly[i];
                SumSolarHeatGains_South_Monthly_kWh = SumSolarHeatGains_South_Monthly_kWh + HeatingMonth[i] * RadiationSouthMonthly[i];
                SumSolarHeatGains_West_Monthly_kWh = SumSolarHeatGains_West_Monthly_kWh + HeatingMonth[i] * RadiationWestMonthly[i];
                SumSolarHeatGains_Horizontal_Monthly_kWh = SumSolarHeatGains_Horizontal_Monthly_kWh + HeatingMonth[i] * RadiationHorizontalMonthly[i];
                SumSolarHeatGains_OpaqueAreas_Monthly_kWh = SumSolarHeatGains_OpaqueAreas_Monthly_kWh + HeatingMonth[i] * SolarHeatGain_OpaqueArea_Monthly_kWh[i];
            }

            SolarHeatGains_North_Monatsv_kWh_a = ReductionFactorSolarRadiation_Window_North * G_ValueWindowNorth *
                                                         WindowAreaNorth_m2 * SumSolarHeatGains_North_Monthly_kWh;

            SolarHeatGains_East_Monatsv_kWh_a = ReductionFactorSolarRadiation_Window_East * G_ValueWindowEast *
                                                         WindowAreaEast_m2 * SumSolarHeatGains_East_Monthly_kWh;

            SolarHeatGains_South_Monatsv_kWh_a = ReductionFactorSolarRadiation_Window_South * G_ValueWindowSouth *
                                                          WindowAreaSouth_m2 * SumSolarHeatGains_South_Monthly_kWh;
            SolarHeatGains_West_Monatsv_kWh_a = ReductionFactorSolarRadiation_Window_West * G_ValueWindowWest *
                                                         WindowAreaWest_m2 * SumSolarHeatGains_West_Monthly_kWh;

            SolarHeatGains_Horizontal_Monatsv_kWh_a = ReductionFactorSolarRadiation_Window_Horizontal * G_ValueWindowHorizontal *
                            WindowAreaHorizontal_m2 * SumSolarHeatGains_Horizontal_Monthly_kWh;

            // Opaque gains are summed directly because they are already in kWh.
            SolarHeatGains_OpaqueAreas_Monatsv_kWh_a = SumSolarHeatGains_OpaqueAreas_Monthly_kWh;

            SolarHeatGains_Total_Monatsv_kWh_a = SolarHeatGains_OpaqueAreas_Monatsv_kWh_a
                +
                            SolarHeatGains_North_Monatsv_kWh_a + SolarHeatGains_East_Monatsv_kWh_a
                            + SolarHeatGains_South_Monatsv_kWh_a + SolarHeatGains_West_Monatsv_kWh_a
                            + SolarHeatGains_Horizontal_Monatsv_kWh_a;



            LenghtHeatPeriod_Monatsv_d_a = 0;

            // Heating-period length in days counts only flagged months.
            for (int i = 0; i < DaysInMonths.Length; i++)
            {
                LenghtHeatPeriod_Monatsv_d_a = LenghtHeatPeriod_Monatsv_d_a +
                                                            DaysInMonths[i] * HeatingMonth[i];
            }

            // The factor 0.024 is 24 h / 1000, turning W × days into kWh. For example, 200 d × 2.1
            // W/m² × 150 m² × 0.024 = 1512 kWh.
            InternalHeatGains_Monatsv_kWh_a = 0.024 * LenghtHeatPeriod_Monatsv_d_a * SpecificPowerInternal_W_m2 * TreatedFloorArea_m2;
            FreeHeat_Monatsv_kWh_a = SolarHeatGains_Total_Monatsv_kWh_a
                                      +
                                      InternalHeatGains_Monatsv_kWh_a;

            // Free heat is compared with total losses. Zero losses give Infinity, or NaN if the
            // free heat is also zero.
            RatioFreeHeatToLosses = FreeHeat_Monatsv_kWh_a
                                                   / TotalHeatLosses_Monatsv_kWh_a;
            #endregion

            #region calculate monthly heat gains with nonlinear mehtod
            double Sum_MonthlyMethodLosses_kWh_a_internal = 0;
            double Sum_MonthlyMethodGains_kWh_a_internal = 0;

            // Monthly losses and gains from the first part are summed over heating months only, as
            // the basis for the utilisation factor.
            for (int i = 0; i < HeatingMonth.Length; i++)
            {
                Sum_MonthlyMethodLosses_kWh_a_internal = Sum_MonthlyMethodLosses_kWh_a_internal + HeatingMonth[i] * Intern_Sum_Losses[i];
                Sum_MonthlyMethodGains_kWh_a_internal = Sum_MonthlyMethodGains_kWh_a_internal + HeatingMonth[i] * Intern_Sum_Gains[i];
            }

            // The factor is back-solved so that heating-month losses minus factor × gains equals
            // the total monthly demand. For example, (8000 − 3000) / 6000 ≈ 0.833.
            UtilisationFactorHeatGains_Monatsv = (Sum_MonthlyMethodLosses_kWh_a_internal - ThermalHeatDemand_Total_kWh) /
                                            Sum_MonthlyMethodGains_kWh_a_internal;

            // Zero gains with a non-zero numerator give Infinity, which is replaced by 1. The
            // internal sums are published before the NaN check.
            if (double.IsInfinity(UtilisationFactorHeatGains_Monatsv))
            {
                UtilisationFactorHeatGains_Monatsv = 1;
            }
            Sum_MonthlyMethodLosses_kWh_a = Sum_MonthlyMethodLosses_kWh_a_internal;
            Sum_MonthlyMethodGains_kWh_a = Sum_MonthlyMethodGains_kWh_a_internal;

            // A 0/0 case (no heating months, for instance) gives NaN. It is replaced by 0 and
            // error code 1820 is recorded in errorCodes.
            if (double.IsNaN(UtilisationFactorHeatGains_Monatsv))
            {
                UtilisationFactorHeatGains_Monatsv = 0;
                errorCodes.Add(1820);
            }

            HeatGains_Total_Monatsv_kWh_a = FreeHeat_Monatsv_kWh_a * UtilisationFactorHeatGains_Monatsv;


            // The thermal bridge credit is positive only when the bridge losses sum to a negative
            // value, and then it equals that value's magnitude. Otherwise it is zero.
            CreditFromThermalBridges_kWh_a = TransmissionLosses_TB_Exterior_Monatsv_kWh_a + TransmissionLosses_TB_Ground_Monatsv_kWh_a
                + TransmissionLosses_TB_Perimeter_Monatsv_kWh_a;
            if (CreditFromThermalBridges_kWh_a < 0)
            {
                CreditFromThermalBridges_kWh_a = CreditFromThermalBridges_kWh_a * -1;
            }
            else
            {
                CreditFromThermalBridges_kWh_a = 0;
            }
            #endregion

            // Annual demand is the setback-adjusted heating-period losses minus the free heat
            // times the utilisation factor, also expressed per m² of treated floor area.
            AnnualHeatDemand_Monatsv_kWh_a = TotalHeatLosses_Monatsv_kWh_a - HeatGains_Total_Monatsv_kWh_a;
            SpecificAnnualHeatDemand_Monatsv_kWh_m2a = AnnualHeatDemand_Monatsv_kWh_a / TreatedFloorArea_m2;
            #endregion
        }
        #endregion
    }
}
