/*
 * Calculates annual heating demand for the building model held in the partial class. Degree hours
 * are first corrected for the indoor set temperature, and that value scales every transmission
 * loss and the ventilation loss. Losses for envelope groups are stored as totals, and losses for
 * items in the area, thermalBridge and window lists are overwritten in place. Utilised solar and
 * internal gains are then subtracted from total losses, and the result is divided by treated floor
 * area. A NaN loss total is reset to zero and its code is added to errorCodes.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace passive
{
    public partial class c_passive
    {
        #region CALCOLO FABBISOGNO

        private void calc_heatingdemand()
        {
            // Moves the degree hours by (T − 20) × HeatingDays × 0.024. For example, at 22 °C with
            // 200 heating days, 2 × 200 × 0.024 adds 9.6 to the value.
            HeatingDegreeHoursIndoorTempCorrected = HeatingDegreeHours + ((InteriorTemperature_degreeC - 20.0) * HeatingDays * 0.024);

            // Window losses are supplied at 20 °C, so they are rescaled by the ratio of corrected
            // to base degree hours. With a base of 80 and a corrected value of 89.6, the factor is
            // 1.12. A zero HeatingDegreeHours makes these quotients NaN or infinite.
            TransmissionLossesWindowsNorth_kWh_a = TransmissionLossesWindowsNorth_20degree_kWh_a * HeatingDegreeHoursIndoorTempCorrected / HeatingDegreeHours;
            TransmissionLossesWindowsEast_kWh_a = TransmissionLossesWindowsEast_20degree_kWh_a * HeatingDegreeHoursIndoorTempCorrected / HeatingDegreeHours;
            TransmissionLossesWindowsSouth_kWh_a = TransmissionLossesWindowsSouth_20degree_kWh_a * HeatingDegreeHoursIndoorTempCorrected / HeatingDegreeHours;
            TransmissionLossesWindowsWest_kWh_a = TransmissionLossesWindowsWest_20degree_kWh_a * HeatingDegreeHoursIndoorTempCorrected / HeatingDegreeHours;
            TransmissionLossesWindowsHorizontal_kWh_a = TransmissionLossesWindowsHorizontal_20degree_kWh_a * HeatingDegreeHoursIndoorTempCorrected / HeatingDegreeHours;

            // Each opaque element uses area × U-value × reduction factor × corrected degree hours.
            // Elements against outside air take the ambient factor, and elements against ground
            // take the ground factor.
            TransmissionLosses_ExteriorWall_AmbientAir_kWh_a = AreaExteriorWallAmbient_m2 * AverageU_Value_ExteriorWallAmbient_W_m2K * TemperatureUserDefinedReductionFactor_Ambient * HeatingDegreeHoursIndoorTempCorrected;
            TransmissionLosses_ExteriorWall_Ground_kWh_a = AreaExteriorWallGround_m2 * AverageU_Value_ExteriorWallGround_W_m2K * TemperatureUserDefinedReductionFactor_Ground * HeatingDegreeHoursIndoorTempCorrected;
            TransmissionLosses_RoofCeiling_AmbientAir_kWh_a = AreaRoofCeilingAmbient_m2 * AverageU_Value_RoofCeilingAmbient_W_m2K * TemperatureUserDefinedReductionFactor_Ambient * HeatingDegreeHoursIndoorTempCorrected;
            TransmissionLosses_FloorSlab_BasementCeiling_kWh_a = AreaFloorSlabBasementCeiling_m2 * AverageU_Value_FloorSlapBasementCeiling_W_m2K * TemperatureUserDefinedReductionFactor_Ground * HeatingDegreeHoursIndoorTempCorrected;

            // Extension groups 1 and 2 take the ambient factor only when their zone string is
            // exactly "A". Any other value, null included, falls to the ground factor. Group 3
            // always uses its own factor.
            double TRF_Gruppenfl_EF1;
            if (AreaGroupExtention1_TempZone_m2 == "A")
            {
                TRF_Gruppenfl_EF1 = TemperatureUserDefinedReductionFactor_Ambient;
            }
            else
            {
                TRF_Gruppenfl_EF1 = TemperatureUserDefinedReductionFactor_Ground;
            }

            double TRF_Gruppenfl_EF2;
            if (AreaGroupExtention2_TempZone_m2 == "A")
            {
                TRF_Gruppenfl_EF2 = TemperatureUserDefinedReductionFactor_Ambient;
            }
            else
            {
                TRF_Gruppenfl_EF2 = TemperatureUserDefinedReductionFactor_Ground;
            }


            // The same two factors chosen above are reused for list items in area groups 12 and
            // 13. This keeps those items consistent with their group totals.
            TransmissionLosses_Extention1_kWh_a = AreaGroupExtention1_m2 * AverageU_Value_GroupExtention1_W_m2K * TRF_Gruppenfl_EF1 * HeatingDegreeHoursIndoorTempCorrected;
            TransmissionLosses_Extention2_kWh_a = AreaGroupExtention2_m2 * AverageU_Value_GroupExtention2_W_m2K * TRF_Gruppenfl_EF2 * HeatingDegreeHoursIndoorTempCorrected;
            TransmissionLosses_Extention3_kWh_a = AreaGroupExtention3_m2 * AverageU_Value_GroupExtention3_W_m2K * TemperatureUserDefinedReductionFactor_GroupExtention3 * HeatingDegreeHoursIndoorTempCorrected;

            // The window total is rescaled the same way as the per-orientation values. Only this
            // total enters the sum below, not the five directional values.
            TransmissionLosses_Windows_kWh_a = TransmissionLossesWindowsTotal_kWh_a * HeatingDegreeHoursIndoorTempCorrected / HeatingDegreeHours;

            TransmissionLosses_ExteriorDoor_kWh_a = AreaExteriorDoor_m2 * AverageU_Value_ExteriorDoor_W_m2_K * TemperatureUserDefinedReductionFactor_Ambient * HeatingDegreeHoursIndoorTempCorrected;

            TransmissionLosses_TB_Exterior_kWh_a = LengthThermalBridgeAmbient_m * TBLossCoefficientAmbient * TemperatureUserDefinedReductionFactor_Ambient * HeatingDegreeHoursIndoorTempCorrected;
            TransmissionLosses_TB_Perimeter_kWh_a = LengthThermalBridgePerimeter_m * TBLossCoefficientPerimeter * TemperatureUserDefinedReductionFactor_Ground * HeatingDegreeHoursIndoorTempCorrected;
            TransmissionLosses_TB_Ground_kWh_a = LengthThermalBridgeFloorSlap_m * TBLossCoefficientFloorSlap * TemperatureUserDefinedReductionFactor_Ground * HeatingDegreeHoursIndoorTempCorrected;

            // This sum has twelve terms. The per-item losses computed in the loops below are not
            // part of it.
            TransmissionLosses_Total_kWh_a =
                TransmissionLosses_ExteriorWall_AmbientAir_kWh_a +
                TransmissionLosses_ExteriorWall_Ground_kWh_a +
                TransmissionLosses_RoofCeiling_AmbientAir_kWh_a +
                TransmissionLosses_FloorSlab_BasementCeiling_kWh_a +
                TransmissionLosses_Windows_kWh_a +
                TransmissionLosses_Extention1_kWh_a +
                TransmissionLosses_Extention2_kWh_a +
                TransmissionLosses_Extention3_kWh_a +
                TransmissionLosses_ExteriorDoor_kWh_a +
                TransmissionLosses_TB_Exterior_kWh_a +
                TransmissionLosses_TB_Perimeter_kWh_a +
                TransmissionLosses_TB_Ground_kWh_a;

            // Each area item is recalculated with the factor of its group: 7, 8 and 10 use
            // ambient; 9 and 11 use ground; 12 and 13 use the extension factors; 14 uses the
            // item's own factor; 18 is set to zero. An item in any other group keeps its previous
            // loss value.
            for (int i = 0; i < area.Count; i++)
            {
                if (area[i].AreaGroup == 7)
                {
                    area[i].TransmissionLosses_kWh_a = area[i].InputArea_m_2 * area[i].AverageU_Value_W_m3_K * TemperatureUserDefinedReductionFactor_Ambient * HeatingDegreeHoursIndoorTempCorrected;
                }

                if (area[i].AreaGroup == 8)
                {
                    area[i].TransmissionLosses_kWh_a = area[i].InputArea_m_2 * area[i].AverageU_Value_W_m3_K * TemperatureUserDefinedReductionFactor_Ambient * HeatingDegreeHoursIndoorTempCorrected;
                }

                if (area[i].AreaGroup == 9)
                {
                    area[i].TransmissionLosses_kWh_a = area[i].InputArea_m_2 * area[i].AverageU_Value_W_m3_K * TemperatureUserDefinedReductionFactor_Ground * HeatingDegreeHoursIndoorTempCorrected;
                }

                if (area[i].AreaGroup == 10)
                {
                    area[i].TransmissionLosses_kWh_a = area[i].InputArea_m_2 * area[i].AverageU_Value_W_m3_K * TemperatureUserDefinedReductionFactor_Ambient * HeatingDegreeHoursIndoorTempCorrected;
                }

                if (area[i].AreaGroup == 11)
                {
                    area[i].TransmissionLosses_kWh_a = area[i].InputArea_m_2 * area[i].AverageU_Value_W_m3_K * TemperatureUserDefinedReductionFactor_Ground * HeatingDegreeHoursIndoorTempCorrected;
                }

                if (area[i].AreaGroup == 18)
                {
                    area[i].TransmissionLosses_kWh_a = 0;
                }

                if (area[i].AreaGroup == 12)
                {
                    area[i].TransmissionLosses_kWh_a = area[i].InputArea_m_2 * area[i].AverageU_Value_W_m3_K * TRF_Gruppenfl_EF1 * HeatingDegreeHoursIndoorTempCorrected;
                }

                if (area[i].AreaGroup == 13)
                {
                    area[i].TransmissionLosses_kWh_a = area[i].InputArea_m_2 * area[i].AverageU_Value_W_m3_K * TRF_Gruppenfl_EF2 * HeatingDegreeHoursIndoorTempCorrected;
                }

                if (area[i].AreaGroup == 14)
                {
                    area[i].TransmissionLosses_kWh_a = area[i].InputArea_m_2 * area[i].AverageU_Value_W_m3_K * area[i].TemperatureUserDefinedReductionFactor * HeatingDegreeHoursIndoorTempCorrected;
                }

            }

            // For thermal bridges, group 15 uses the ambient factor, while 16 and 17 use the
            // ground factor. Bridges in other groups are left unchanged.
            for (int i = 0; i < thermalBridge.Count; i++)
            {

                if (thermalBridge[i].ThermalBridgeGroup == 15)
                {
                    thermalBridge[i].TransmissionLosses_kWh_a = thermalBridge[i].Input_Length * thermalBridge[i].Input_PsiValue * TemperatureUserDefinedReductionFactor_Ambient * HeatingDegreeHoursIndoorTempCorrected;
                }

                if (thermalBridge[i].ThermalBridgeGroup == 16)
                {
                    thermalBridge[i].TransmissionLosses_kWh_a = thermalBridge[i].Input_Length * thermalBridge[i].Input_PsiValue * TemperatureUserDefinedReductionFactor_Ground * HeatingDegreeHoursIndoorTempCorrected;
                }

                if (thermalBridge[i].ThermalBridgeGroup == 17)
                {
                    thermalBridge[i].TransmissionLosses_kWh_a = thermalBridge[i].Input_Length * thermalBridge[i].Input_PsiValue * TemperatureUserDefinedReductionFactor_Ground * HeatingDegreeHoursIndoorTempCorrected;
                }


            }



            // Per-window losses apply no reduction factor. They are computed directly from
            // corrected degree hours rather than by rescaling a 20 °C figure.
            for (int i = 0; i < window.Count; i++)
            {

                window[i].TransmissionLosses_kWh_a = window[i].WindowArea_m2 * window[i].AverageU_Value_Window_W_m2K * HeatingDegreeHoursIndoorTempCorrected;

            }




            //VENTILATION HEAT LOSSES

            TotalEffectiveHeatRecoveryMechVent = 1 - (1 - EffectiveHeatRecoveryEfficiency) * (1 - HeatRecoveryEfficiencySHX);
            // Combined recovery is 1 − (1 − a)(1 − b). With 0.8 and 0.3 this gives 1 − 0.2 × 0.7 =
            // 0.86. Only the unrecovered share of mechanical air change counts, and infiltration
            // is added in full.
            EnergeticallyEffectiveAirExchange_1_h = AverageAirChangeRate_1_h * (1 - TotalEffectiveHeatRecoveryMechVent) + InfiltrationAirChangeRate_AnnualDemand_1_h;
            VentilationHeatLosses_kWh_a = RoomVentilationVolume_m3 * EnergeticallyEffectiveAirExchange_1_h * c_Wert_Luft * HeatingDegreeHoursIndoorTempCorrected;

            // Both NaN checks run before the totals are combined, so one NaN part cannot turn
            // TotalHeatLosses into NaN. Code 1202 marks ventilation and 1201 marks transmission.
            // Infinite values are not caught here.
            if (double.IsNaN(VentilationHeatLosses_kWh_a))
            {
                VentilationHeatLosses_kWh_a = 0.0;
                errorCodes.Add(1202);
            }

            if (double.IsNaN(TransmissionLosses_Total_kWh_a))
            {
                TransmissionLosses_Total_kWh_a = 0.0;
                errorCodes.Add(1201);
            }

            // Both loss types are scaled by the setback factor before gains are compared against
            // them.
            TotalHeatLosses_kWh_a = (TransmissionLosses_Total_kWh_a + VentilationHeatLosses_kWh_a) * ReductionFactorNightWeekendSetback;

            //FREE HEAT FROM INTERNAL SOURCES AND SOLAR RADIATION

            AvailableSolarHeatGains_Total_kWh_a = HeatGainsSolarRadiationWindowsTotal_kWh_a;
            // Internal gains use the same 0.024 × HeatingDays factor as the degree-hour
            // correction. For example, 2.1 W/m² over 100 m² for 200 days gives 0.024 × 200 × 2.1 ×
            // 100 = 1008 kWh.
            InternalHeatGains_kWh_a = 0.024 * HeatingDays * SpecificPowerInternal_W_m2 * TreatedFloorArea_m2;

            FreeHeat_kWh_a = AvailableSolarHeatGains_Total_kWh_a + InternalHeatGains_kWh_a;
            // Zero losses with zero free heat give 0/0, which is NaN, and this is mapped to 1.0
            // below. Nonzero free heat over zero losses gives infinity instead.
            RatioOfFreeHeatToLosses = FreeHeat_kWh_a / TotalHeatLosses_kWh_a;

            if (double.IsNaN(RatioOfFreeHeatToLosses))
            {
                RatioOfFreeHeatToLosses = 1.0;
            }

            // At a ratio of exactly 1 the formula becomes 0/0, so its limit of 5/6 is used. At a
            // ratio of 0.5 it gives 0.96875 / 0.984375 ≈ 0.984, so nearly all gains count.
            if (RatioOfFreeHeatToLosses == 1.0)
            {
                UtilisationFactorHeatGains = 5 / 6.0;
            }
            else
            {
                UtilisationFactorHeatGains = (1.0 - Math.Pow(RatioOfFreeHeatToLosses, 5.0)) / (1 - Math.Pow(RatioOfFreeHeatToLosses, 6));
            }

            // An infinite ratio makes both powers infinite, the quotient becomes −∞/−∞, which is
            // NaN, and the value falls back to 5/6.
            if (double.IsNaN(UtilisationFactorHeatGains))
            {
                UtilisationFactorHeatGains = 5 / 6.0;
            }

            // Free heat times the utilisation factor equals losses × r(1 − r⁵)/(1 − r⁶), and this
            // never exceeds the losses.
            HeatGains_Total_kWh_a = FreeHeat_kWh_a * UtilisationFactorHeatGains;

            //ANNUAL HEATING DEMAND
            AnnualHeatingDemand_HD_kWh_a = TotalHeatLosses_kWh_a - HeatGains_Total_kWh_a;
            // A zero TreatedFloorArea_m2 makes this value infinite or NaN, and no check follows.
            SpecificAnnualHeatingDemand_HD_kWh_m2a = AnnualHeatingDemand_HD_kWh_a / TreatedFloorArea_m2;

            // The requirement is reset to the fixed value 15 on every run, overwriting whatever
            // was stored before.
            SpecificHeatingDemand_Requirement_kWh_m2a = 15;



        }
        #endregion
    }
}
