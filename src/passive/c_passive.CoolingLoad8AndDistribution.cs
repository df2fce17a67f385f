/*
 * Computes the summer cooling load of the building for each cooling-load design condition and then
 * reports one chosen condition, and it also registers heating and hot-water distribution records.
 * The cooling pass first builds per-condition arrays of transmission, ventilation, solar and
 * internal gains. It then picks the condition with the larger total as CertificationCoolingLoad
 * and copies that condition's values into the scalar result fields. A second loop computes the
 * latent (moisture) load per condition and reports it for that same chosen condition, so it
 * depends on the sensible pass having run first. All inputs and outputs are fields of the partial
 * class, and condition 0 reads monthly slot 12 of the source arrays while condition 1 reads slot
 * 16.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace passive
{
    public partial class c_passive
    {
        /// <summary>
        /// Runs three passes over the design conditions: sensible load per condition, selection and
        /// copy-out of the certification condition, then latent load per condition. Per-condition
        /// arrays hold the intermediate results; the scalar fields hold the results of the chosen
        /// condition.
        /// </summary>
        private void calc_coolingload8()
        {
            // Starts true; the first loop sets it to false as soon as any condition's
            // transportable supply-air load falls short of its required specific load. Nothing
            // sets it back to true, so it ends true only if every condition passes.
            AirConditioningViaSupplyAirIsPossible = true;
            double tempVar;
            double tempVar2;
            double tempVar3;
            double tempVar4;
            double tempVar5;
            // Local per-condition working arrays for the latent pass, each sized to
            // CoolingLoadConditions and discarded when the method returns.
            double[] massRateAbsHumiAmbientAir_g_h = new double[CoolingLoadConditions];
            double[] massRateAbsHumiAmbientAir_kg_h = new double[CoolingLoadConditions];
            double[] massRateAbsHumiWindowAndConstantVentilation_kg_h = new double[CoolingLoadConditions];
            double[] latentCoolingForMassRateAmbientAirVentilation_W = new double[CoolingLoadConditions];
            double[] absHumiSupplyAirWindowsAndConstantVentilation_g_kg = new double[CoolingLoadConditions];
            double[] massRateSupplyAirVentilation_kg_h = new double[CoolingLoadConditions];
            double[] latentCoolingForMassRateSupplyAirSystemVentilation_W = new double[CoolingLoadConditions];
            double[] LatentHeatGain_HumiditySources_W = new double[CoolingLoadConditions];
            double volumetricEnthalpyofMoistAir_kJ_m3K;
            double[] totalHumidityForLatentCoolingLoad_g_h = new double[CoolingLoadConditions];
            // Sensible pass: for each condition, fills the temperature differences, the component
            // loads and the supply-air check.
            for (int a = 0; (a) <= (CoolingLoadConditions - 1); a++)
            {
                // DesignTemperatures with 2-conditions
                DesignTemperature_AmbientAir_degreeC[a] = CoolingLoad_AmbientTemperature_degreeC[a];
                // The ground design temperature is one value shared by every condition, while the
                // ambient and sky temperatures vary per condition.
                DesignTemperature_Sky_degreeC[a] = CoolingLoad_SkyTemperature[a];
                DesignTemperature_Ground_degreeC[a] = CoolingLoad_GroundTemperature;
                // The interior design temperature is the overheating limit for every condition, so
                // each difference below is measured against that limit.
                DesignTemperature_Interior_degreeC[a] = OverheatingLimit_degreeC;
                // TempDiff with 2-condition
                TempDiff_Ambient_Cooling_K[a] = DesignTemperature_AmbientAir_degreeC[a] - DesignTemperature_Interior_degreeC[a];
                TempDiff_Ground_Cooling_K[a] = DesignTemperature_Ground_degreeC[a] - DesignTemperature_Interior_degreeC[a];
                // Worked example: with the interior at 25 °C this gives 3 + 0 = 3 K; at 26 °C it
                // gives 3 + (−1) = 2 K.
                TempDiff_Neigbour_Cooling_K[a] = 3.0 + (25.0 - DesignTemperature_Interior_degreeC[a]);// 3 is a calculated constant in example
                TempDiff_RadiationSky_Cooling_K[a] = CoolingLoad_SkyTemperature[a] - DesignTemperature_Interior_degreeC[a];
                // Uses the average ground surface temperature rather than the ground design
                // temperature; only the ground ventilation load below uses this difference.
                TempDiff_SHX_Cooling_K[a] = AverageGroundSurfaceTemperature_degreeC - DesignTemperature_Interior_degreeC[a];
                // Taken directly from the per-condition peak delta, with no subtraction of the
                // interior temperature.
                TempDiff_Summer_Cooling_K[a] = DeltaTemperatureCoolingLoadPeaks_degreeC[a];
                // Transmission heat losses with 2 conditio, ns
                TransmissionHeatLosses_ExteriorWall_AmbientAir_Cooling2_W[a] = -1 * (AreaExteriorWallAmbient_m2) * (AverageU_Value_ExteriorWallAmbient_W_m2K) * (TempDiff_Ambient_Cooling_K[a]);
                TransmissionHeatLosses_ExteriorWall_Ground_Cooling2_W[a] = -1 * (AreaExteriorWallGround_m2) * (AverageU_Value_ExteriorWallGround_W_m2K) * (TempDiff_Ground_Cooling_K[a]);
                TransmissionHeatLosses_RoofCeiling_AmbientAir_Cooling2_W[a] = -1 * (AreaRoofCeilingAmbient_m2) * (AverageU_Value_RoofCeilingAmbient_W_m2K) * (TempDiff_Ambient_Cooling_K[a]);
                TransmissionHeatLosses_FloorSlab_BasementCeiling_Cooling2_W[a] = -1 * (AreaFloorSlabBasementCeiling_m2) * (AverageU_Value_FloorSlapBasementCeiling_W_m2K) * (TempDiff_Ground_Cooling_K[a]);
                // Extension group 1 uses the ambient difference only when its zone string is
                // exactly "A". Any other value, including null, selects the ground difference.
                if (AreaGroupExtention1_TempZone_m2 == "A")
                {
                    tempVar = TempDiff_Ambient_Cooling_K[a];
                }
                else
                {
                    tempVar = TempDiff_Ground_Cooling_K[a];
                }
                if (AreaGroupExtention2_TempZone_m2 == "A")
                {
                    tempVar2 = TempDiff_Ambient_Cooling_K[a];
                }
                else
                {
                    tempVar2 = TempDiff_Ground_Cooling_K[a];
                }
                // Groups 1 and 2 both apply the ambient reduction factor whatever zone they were
                // assigned. Group 3 always uses the ambient difference together with its own
                // reduction factor.
                TransmissionHeatLosses_Additional_1_Cooling2_W[a] = -1 * (AreaGroupExtention1_m2) * (AverageU_Value_GroupExtention1_W_m2K) * (TemperatureUserDefinedReductionFactor_Ambient) * (tempVar);//F56
                TransmissionHeatLosses_Additional_2_Cooling2_W[a] = -1 * (AreaGroupExtention2_m2) * (AverageU_Value_GroupExtention2_W_m2K) * (TemperatureUserDefinedReductionFactor_Ambient) * (tempVar2);
                TransmissionHeatLosses_Additional_3_Cooling2_W[a] = -1 * (AreaGroupExtention3_m2) * (AverageU_Value_GroupExtention3_W_m2K) * (TemperatureUserDefinedReductionFactor_GroupExtention3) * (TempDiff_Ambient_Cooling_K[a]);//F58
                TransmissionHeatLosses_Windows_Cooling2_W[a] = -1 * (WindowAreaTotal_m2) * (AverageU_Value_WindowTotal_W_m2K) * (TempDiff_Ambient_Cooling_K[a]);
                TransmissionHeatLosses_ExteriorDoor_Cooling2_W[a] = -1 * (AreaExteriorDoor_m2) * (AverageU_Value_ExteriorDoor_W_m2_K) * (TempDiff_Ambient_Cooling_K[a]);
                TransmissionHeatLosses_TB_Exterior_Cooling2_W[a] = -1 * (LengthThermalBridgeAmbient_m) * (TBLossCoefficientAmbient) * (TempDiff_Ambient_Cooling_K[a]);
                TransmissionHeatLosses_TB_Perimeter_Cooling2_W[a] = -1 * (LengthThermalBridgePerimeter_m) * (TBLossCoefficientPerimeter) * (TempDiff_Ground_Cooling_K[a]);
                TransmissionHeatLosses_TB_Ground_Cooling2_W[a] = -1 * (LengthThermalBridgeFloorSlap_m) * (TBLossCoefficientFloorSlap) * (TempDiff_Ground_Cooling_K[a]);
                TransmissionHeatLosses_Wall_Neigbour_Cooling2_W[a] = -1 * (AreaWallToNeighbour_m2) * (AverageU_Value_WallToNeighbour_W_m2K) * (TempDiff_Neigbour_Cooling_K[a]);
                // The radiation corrections are conductance × ΔT, with no −1 factor, unlike the
                // loss terms above.
                RadiationCorrection_Cooling_W[a] = (CorrectionConductanceAir) * (TempDiff_Ambient_Cooling_K[a]);
                RadiationCorrection_Sky_Cooling_W[a] = (CorrectionConductanceSky) * (TempDiff_RadiationSky_Cooling_K[a]);
                // Sums the thirteen component losses; in this sign convention, negative means a
                // net gain into the building.
                TransmissionHeatLosses_Total_Cooling2_W[a] = (TransmissionHeatLosses_ExteriorWall_AmbientAir_Cooling2_W[a]) + (TransmissionHeatLosses_ExteriorWall_Ground_Cooling2_W[a]) + (TransmissionHeatLosses_RoofCeiling_AmbientAir_Cooling2_W[a])
                    + (TransmissionHeatLosses_FloorSlab_BasementCeiling_Cooling2_W[a]) + (TransmissionHeatLosses_Windows_Cooling2_W[a]) + (TransmissionHeatLosses_ExteriorDoor_Cooling2_W[a]) + (TransmissionHeatLosses_TB_Exterior_Cooling2_W[a])
                    + (TransmissionHeatLosses_TB_Perimeter_Cooling2_W[a]) + (TransmissionHeatLosses_TB_Ground_Cooling2_W[a]) + (TransmissionHeatLosses_Wall_Neigbour_Cooling2_W[a])
                    + (TransmissionHeatLosses_Additional_1_Cooling2_W[a]) + (TransmissionHeatLosses_Additional_2_Cooling2_W[a]) + (TransmissionHeatLosses_Additional_3_Cooling2_W[a]);
                // Subtracting a positive correction makes the total more negative, which raises
                // the cooling load once the sign is flipped when the total is formed.
                TransmissionHeatLosses_Total_Cooling2_W[a] = (TransmissionHeatLosses_Total_Cooling2_W[a]) - (RadiationCorrection_Cooling_W[a]) - (RadiationCorrection_Sky_Cooling_W[a]);

                // Effective air change = conductance ÷ volume ÷ c_Wert_Luft. For example, 33 W/K ÷
                // 300 m³ ÷ 0.33 = 0.333 1/h; multiplying back by 300 × 0.33 × 7 K below gives 231
                // W, which is 33 W/K × 7 K.
                if (a == 0)
                {
                    EffectiveVentilation_AmbientAir_Cooling[a] = (ConductanceVentilation_AmbientAir_Cooling_W_K[12]) / (RoomVentilationVolume_m3) / (c_Wert_Luft);
                    EffectiveVentilation_Ground_Cooling[a] = (ConductanceVentilation_Ground_Cooling_W_K[12]) / (RoomVentilationVolume_m3) / (c_Wert_Luft);
                    // The summer rate adds the window conductance to the summer conductance, and
                    // both are taken from the same slot.
                    EffectiveVentilation_Summer_Cooling[a] = ((ConductanceVentilation_Summer_Cooling_W_K[12]) + (ConductanceVentilation_Windows_Cooling_W_K[12])) / (RoomVentilationVolume_m3) / (c_Wert_Luft);
                }
                else if (a == 1)
                {
                    // Condition 1 reads slot 16 of the conductance arrays, where condition 0 reads
                    // slot 12.
                    EffectiveVentilation_AmbientAir_Cooling[a] = (ConductanceVentilation_AmbientAir_Cooling_W_K[16]) / (RoomVentilationVolume_m3) / (c_Wert_Luft);
                    EffectiveVentilation_Ground_Cooling[a] = (ConductanceVentilation_Ground_Cooling_W_K[16]) / (RoomVentilationVolume_m3) / (c_Wert_Luft);
                    EffectiveVentilation_Summer_Cooling[a] = ((ConductanceVentilation_Summer_Cooling_W_K[16]) + (ConductanceVentilation_Windows_Cooling_W_K[16])) / (RoomVentilationVolume_m3) / (c_Wert_Luft);
                }
                // Volume × rate × c_Wert_Luft restores the conductance, so each term is
                // conductance × its own temperature difference.
                VentilationHeatLoad_AmbientAir_Cooling[a] = (RoomVentilationVolume_m3) * (EffectiveVentilation_AmbientAir_Cooling[a]) * (c_Wert_Luft) * (TempDiff_Ambient_Cooling_K[a]);
                // The ground ventilation load is driven by the ground-surface difference
                // (TempDiff_SHX), not by TempDiff_Ground.
                VentilationHeatLoad_Ground_Cooling[a] = (RoomVentilationVolume_m3) * (EffectiveVentilation_Ground_Cooling[a]) * (c_Wert_Luft) * (TempDiff_SHX_Cooling_K[a]);
                VentilationHeatLoad_Summer_Cooling[a] = (RoomVentilationVolume_m3) * (EffectiveVentilation_Summer_Cooling[a]) * (c_Wert_Luft) * (TempDiff_Summer_Cooling_K[a]);
                VentilationHeatLoad_Total_Cooling2_W[a] = (VentilationHeatLoad_AmbientAir_Cooling[a]) + (VentilationHeatLoad_Ground_Cooling[a]) + (VentilationHeatLoad_Summer_Cooling[a]);
                // Negated so that ventilation follows the same sign convention as the transmission
                // total; the cooling-load sum below flips it back.
                VentilationHeatLoad_Total_Cooling2_W[a] = VentilationHeatLoad_Total_Cooling2_W[a] * -1;
                // Without monthly shading, each orientation uses its aggregate window area,
                // g-value and reduction factor. Radiation is read at index 14 + a, so conditions 0
                // and 1 read slots 14 and 15.
                if (!(bool)usemonthlyshading)
                {
                    // North gain = area × g × reduction factor × radiation; for example, 10 m² ×
                    // 0.5 × 0.8 × 50 W/m² = 200 W.
                    SolarHeatGain_North_Cooling2_W[a] = WindowAreaNorth_m2 * G_ValueWindowNorth * ReductionFactorSolarRadiation_Window_North_Cooling * RadiationNorthMonthly[14 + a];
                    SolarHeatGain_East_Cooling2_W[a] = WindowAreaEast_m2 * G_ValueWindowEast * ReductionFactorSolarRadiation_Window_East_Cooling * RadiationEastMonthly[14 + a];
                    SolarHeatGain_South_Cooling2_W[a] = WindowAreaSouth_m2 * G_ValueWindowSouth * ReductionFactorSolarRadiation_Window_South_Cooling * RadiationSouthMonthly[14 + a];
                    SolarHeatGain_West_Cooling2_W[a] = WindowAreaWest_m2 * G_ValueWindowWest * ReductionFactorSolarRadiation_Window_West_Cooling * RadiationWestMonthly[14 + a];
                    SolarHeatGain_Horizontal_Cooling2_W[a] = WindowAreaHorizontal_m2 * G_ValueWindowHorizontal * ReductionFactorSolarRadiation_Window_Horizontal_Cooling * RadiationHorizontalMonthly[14 + a];
                }
                else
                {
                    // The buckets are zeroed first because the window loop below only adds to
                    // them.
                    SolarHeatGain_North_Cooling2_W[a] = 0;
                    SolarHeatGain_East_Cooling2_W[a] = 0;
                    SolarHeatGain_South_Cooling2_W[a] = 0;
                    SolarHeatGain_West_Cooling2_W[a] = 0;
                    SolarHeatGain_Horizontal_Cooling2_W[a] = 0;
                    if (a == 0)
                    {
                        // For condition 0, each window's shading factors come from slot 12. A
                        // window whose orientation code matches none of 0 to 4 contributes
                        // nothing.
                        for (int j = 0; (j) <= (window.Count - 1); j++)
                        {
                            if (window[j].Orientation == 1) // North
                            {
                                // The product combines glazing area, perpendicular g-value,
                                // calculated and user-defined shading, the summer angle factor,
                                // the dirt constant, radiation, additional summer shading and the
                                // temporary sun-protection factor.
                                SolarHeatGain_North_Cooling2_W[a] = (SolarHeatGain_North_Cooling2_W[a]) + ((((((window[j].GlazingArea_m2) * (window[j].G_Value_prependicular)) * (window[j].coolingshadingvalues[12])) * (window[j].coolingshadingvaluesUserDefined[12])) * AngleFactorSummer) * DirtWindowKonstant * RadiationNorthMonthly[14 + a] * window[j].AdditionalShadingReductionFactorSummer *
                                    window[j].ReductionFactorZforTemporarySunProtection);
                            }
                            if (window[j].Orientation == 2) // East
                            {
                                SolarHeatGain_East_Cooling2_W[a] = (SolarHeatGain_East_Cooling2_W[a]) + (((((window[j].GlazingArea_m2) * (window[j].G_Value_prependicular)) * (window[j].coolingshadingvalues[12])) * (window[j].coolingshadingvaluesUserDefined[12])) * AngleFactorSummer) * DirtWindowKonstant * RadiationEastMonthly[14 + a] * window[j].AdditionalShadingReductionFactorSummer * window[j].ReductionFactorZforTemporarySunProtection;
                            }
                            if (window[j].Orientation == 4) // South
                            {
                                SolarHeatGain_South_Cooling2_W[a] = (SolarHeatGain_South_Cooling2_W[a]) + (((((window[j].GlazingArea_m2) * (window[j].G_Value_prependicular)) * (window[j].coolingshadingvalues[12])) * (window[j].coolingshadingvaluesUserDefined[12])) * AngleFactorSummer) * DirtWindowKonstant * RadiationSouthMonthly[14 + a] * window[j].AdditionalShadingReductionFactorSummer * window[j].ReductionFactorZforTemporarySunProtection;
                            }
                            if (window[j].Orientation == 3) // West
                            {
                                SolarHeatGain_West_Cooling2_W[a] = (SolarHeatGain_West_Cooling2_W[a]) + (((((window[j].GlazingArea_m2) * (window[j].G_Value_prependicular)) * (window[j].coolingshadingvalues[12])) * (window[j].coolingshadingvaluesUserDefined[12])) * AngleFactorSummer) * DirtWindowKonstant * RadiationWestMonthly[14 + a] * window[j].AdditionalShadingReductionFactorSummer * window[j].ReductionFactorZforTemporarySunProtection;
                            }
                            if (window[j].Orientation == 0) // Horizontal
                            {
                                SolarHeatGain_Horizontal_Cooling2_W[a] = (SolarHeatGain_Horizontal_Cooling2_W[a]) + (((((window[j].GlazingArea_m2) * (window[j].G_Value_prependicular)) * (window[j].coolingshadingvalues[12])) * (window[j].coolingshadingvaluesUserDefined[12])) * AngleFactorSummer) * DirtWindowKonstant * RadiationHorizontalMonthly[14 + a] * window[j].AdditionalShadingReductionFactorSummer * window[j].ReductionFactorZforTemporarySunProtection;
                            }
                        }
                    }
                    else
                    {
                        // Same accumulation as for condition 0, but the shading factors come from
                        // slot 16; radiation is still read at index 14 + a, which is 15 here.
                        for (int j = 0; (j) <= (window.Count - 1); j++)
                        {
                            if (window[j].Orientation == 1) // North
                            {
                                SolarHeatGain_North_Cooling2_W[a] = (SolarHeatGain_North_Cooling2_W[a]) + (((((window[j].GlazingArea_m2) * (window[j].G_Value_prependicular)) * (window[j].coolingshadingvalues[16])) * (window[j].coolingshadingvaluesUserDefined[16])) * AngleFactorSummer) * DirtWindowKonstant * RadiationNorthMonthly[14 + a] * window[j].AdditionalShadingReductionFactorSummer * window[j].ReductionFactorZforTemporarySunProtection;
                            }
                            if (window[j].Orientation == 2) // East
                            {
                                SolarHeatGain_East_Cooling2_W[a] = (SolarHeatGain_East_Cooling2_W[a]) + (((((window[j].GlazingArea_m2) * (window[j].G_Value_prependicular)) * (window[j].coolingshadingvalues[16])) * (window[j].coolingshadingvaluesUserDefined[16])) * AngleFactorSummer) * DirtWindowKonstant * RadiationEastMonthly[14 + a] * window[j].AdditionalShadingReductionFactorSummer * window[j].ReductionFactorZforTemporarySunProtection;
                            }
                            if (window[j].Orientation == 4) // South
                            {
                                SolarHeatGain_South_Cooling2_W[a] = (SolarHeatGain_South_Cooling2_W[a]) + (((((window[j].GlazingArea_m2) * (window[j].G_Value_prependicular)) * (window[j].coolingshadingvalues[16])) * (window[j].coolingshadingvaluesUserDefined[16])) * AngleFactorSummer) * DirtWindowKonstant * RadiationSouthMonthly[14 + a] * window[j].AdditionalShadingReductionFactorSummer * window[j].ReductionFactorZforTemporarySunProtection;
                            }
                            if (window[j].Orientation == 3) // West
                            {
                                SolarHeatGain_West_Cooling2_W[a] = (SolarHeatGain_West_Cooling2_W[a]) + (((((window[j].GlazingArea_m2) * (window[j].G_Value_prependicular)) * (window[j].coolingshadingvalues[16])) * (window[j].coolingshadingvaluesUserDefined[16])) * AngleFactorSummer) * DirtWindowKonstant * RadiationWestMonthly[14 + a] * window[j].AdditionalShadingReductionFactorSummer * window[j].ReductionFactorZforTemporarySunProtection;
                            }
                            if (window[j].Orientation == 0) // Horizontal
                            {
                                SolarHeatGain_Horizontal_Cooling2_W[a] = (SolarHeatGain_Horizontal_Cooling2_W[a]) + (((((window[j].GlazingArea_m2) * (window[j].G_Value_prependicular)) * (window[j].coolingshadingvalues[16])) * (window[j].coolingshadingvaluesUserDefined[16])) * AngleFactorSummer) * DirtWindowKonstant * RadiationHorizontalMonthly[14 + a] * window[j].AdditionalShadingReductionFactorSummer * window[j].ReductionFactorZforTemporarySunProtection;
                            }
                        }
                    }
                }
                // Opaque solar gain is read at 12 + a, so slots 12 and 13, a different offset from
                // both the radiation and the shading arrays.
                SolarHeatGain_opaque_Cooling2_W[a] = SumRadiatonSurfaces[12 + a];
                HeatGain_SolarHeatLoad2_W[a] = (SolarHeatGain_North_Cooling2_W[a]) + (SolarHeatGain_East_Cooling2_W[a]) + (SolarHeatGain_South_Cooling2_W[a]) + (SolarHeatGain_West_Cooling2_W[a]) + (SolarHeatGain_Horizontal_Cooling2_W[a]) + (SolarHeatGain_opaque_Cooling2_W[a]);
                // The internal load does not vary by condition; it is recomputed on every
                // iteration with the same result.
                InternalHeatLoad_Cooling_W = (SpecificPowerInternal_Summer_W_m2) * (TreatedFloorArea_m2);
                // Flips the loss totals back so that gains add up; for example, transmission −800
                // W, ventilation −200 W, solar 1500 W and internal 600 W give 800 + 200 + 1500 +
                // 600 = 3100 W.
                CoolingLoad_Total2_W[a] = (-1 * TransmissionHeatLosses_Total_Cooling2_W[a]) + (-1 * VentilationHeatLoad_Total_Cooling2_W[a]) + (HeatGain_SolarHeatLoad2_W[a]) + (InternalHeatLoad_Cooling_W);
                // A negative total is clamped to zero and raises the warning flag. This method
                // only ever sets the flag, never clears it.
                if (CoolingLoad_Total2_W[a] < 0)
                {
                    WarningCoolingLoad = 1;
                    CoolingLoad_Total2_W[a] = 0;
                }
                // This is a double division, so a treated floor area of zero yields Infinity or
                // NaN rather than an exception.
                SpecificMaximumCoolingLoad2_W_m2[a] = (CoolingLoad_Total2_W[a]) / (TreatedFloorArea_m2);
                //'Cooling loads covered by supply air
                //'---------------------------------------------------------------
                if (a == 0)
                {
                    // The supply-air temperature without cooling depends on whether heat and
                    // moisture recovery is active in slot 12.
                    if ((bool)HeatAndMoistureRecoveryAktive[12])
                    {
                        SupplyAirTemperatureWithoutCooling_degreeC[a] = TemperatureSupplyAirWithHeatRecovery[12];
                    }
                    else
                    {
                        SupplyAirTemperatureWithoutCooling_degreeC[a] = TemperatureSupplyAirWithoutHeatRecovery[12];
                    }
                }
                if (a == 1)
                {
                    // Same choice as for condition 0, but both the flag and the temperatures come
                    // from slot 16.
                    if ((bool)HeatAndMoistureRecoveryAktive[16])
                    {
                        SupplyAirTemperatureWithoutCooling_degreeC[a] = TemperatureSupplyAirWithHeatRecovery[16];
                    }
                    else
                    {
                        SupplyAirTemperatureWithoutCooling_degreeC[a] = TemperatureSupplyAirWithoutHeatRecovery[16];
                    }
                }

                // Transportable load = (supply temperature − minimum supply temperature) × summer
                // ACH × c_Wert_Luft × volume; for example, (26 − 17) × 0.4 × 0.33 × 300 = 356.4 W.
                // A supply temperature below the minimum gives a negative capacity.
                CoolingLoad_SupplyAir_transportable_W[a] = (SupplyAirTemperatureWithoutCooling_degreeC[a] - MinSupplyAirTemperature_degreeC) * DesignSupplyVentilationACHSummer_1_h * c_Wert_Luft * RoomVentilationVolume_m3;
                SpecificCoolingLoad_SupplyAir_transportable_W_m2[a] = (CoolingLoad_SupplyAir_transportable_W[a]) / (TreatedFloorArea_m2);
                // Compares against this condition's own specific cooling load, computed above in
                // this loop.
                if (SpecificCoolingLoad_SupplyAir_transportable_W_m2[a] < SpecificMaximumCoolingLoad2_W_m2[a])
                {
                    // Once cleared, the flag stays false for the rest of the method.
                    AirConditioningViaSupplyAirIsPossible = false;
                }
            }

            // Running maxima over the conditions, starting at zero, so a component that is
            // negative in every condition contributes 0.
            tempVar3 = 0.0;//bb41
            tempVar4 = 0.0;//bb42
            tempVar5 = 0.0;//bb43
            for (int a = 0; (a) <= (CoolingLoadConditions - 1); a++)
            {
                // Because losses that are gains are negative, only a net transmission or
                // ventilation loss can raise these maxima above zero.
                if (tempVar3 < TransmissionHeatLosses_Total_Cooling2_W[a])
                {
                    tempVar3 = TransmissionHeatLosses_Total_Cooling2_W[a];
                }
                if (tempVar4 < VentilationHeatLoad_Total_Cooling2_W[a])
                {
                    tempVar4 = VentilationHeatLoad_Total_Cooling2_W[a];
                }
                if (tempVar5 < HeatGain_SolarHeatLoad2_W[a])
                {
                    tempVar5 = HeatGain_SolarHeatLoad2_W[a];
                }
            }

            // Swing = (sum of maxima) × 24 ÷ (specific capacity × treated floor area); for
            // example, 1500 W × 24 ÷ (60 Wh/m²K × 150 m²) = 4 K.
            DailyTemperatureSwingDueToSolarLoad_K = (tempVar3 + tempVar4 + tempVar5) * 24 / ((SpecificCapacity_Wh_m2K) * (TreatedFloorArea_m2));
            // The condition with the larger total becomes the reported one; on a tie the strict
            // comparison selects CoolingLoadCondition2.
            if (CoolingLoad_Total2_W[CoolingLoadCondition1] > CoolingLoad_Total2_W[CoolingLoadCondition2])
            {
                CertificationCoolingLoad = CoolingLoadCondition1;//July
            }
            else
            {
                CertificationCoolingLoad = CoolingLoadCondition2;//Aug
            }
            // With only one cooling weather set, condition 1 is forced whatever the comparison
            // above found.
            if (CountCoolingWeather == 1) { CertificationCoolingLoad = CoolingLoadCondition1; }//July
            // This tests the scalar before it is copied from the chosen condition below, so it
            // sees the value the field held when the method was entered.
            if (CoolingLoad_Total_W < 0) { WarningCoolingLoad = 1; }
            // Copies the chosen condition's components into the scalar result fields; every copy
            // uses the same index, so all reported values come from one condition.
            TransmissionHeatLosses_ExteriorWall_AmbientAir_Cooling_W = TransmissionHeatLosses_ExteriorWall_AmbientAir_Cooling2_W[CertificationCoolingLoad];
            TransmissionHeatLosses_ExteriorWall_Ground_Cooling_W = TransmissionHeatLosses_ExteriorWall_Ground_Cooling2_W[CertificationCoolingLoad];
            TransmissionHeatLosses_RoofCeiling_AmbientAir_Cooling_W = TransmissionHeatLosses_RoofCeiling_AmbientAir_Cooling2_W[CertificationCoolingLoad];
            TransmissionHeatLosses_FloorSlab_BasementCeiling_Cooling_W = TransmissionHeatLosses_FloorSlab_BasementCeiling_Cooling2_W[CertificationCoolingLoad];
            TransmissionHeatLosses_Additional_1_Cooling_W = TransmissionHeatLosses_Additional_1_Cooling2_W[CertificationCoolingLoad];
            TransmissionHeatLosses_Additional_2_Cooling_W = TransmissionHeatLosses_Additional_2_Cooling2_W[CertificationCoolingLoad];
            TransmissionHeatLosses_Additional_3_Cooling_W = TransmissionHeatLosses_Additional_3_Cooling2_W[CertificationCoolingLoad];
            TransmissionHeatLosses_Windows_Cooling_W = TransmissionHeatLosses_Windows_Cooling2_W[CertificationCoolingLoad];
            TransmissionHeatLosses_ExteriorDoor_Cooling_W = TransmissionHeatLosses_ExteriorDoor_Cooling2_W[CertificationCoolingLoad];
            TransmissionHeatLosses_TB_Exterior_Cooling_W = TransmissionHeatLosses_TB_Exterior_Cooling2_W[CertificationCoolingLoad];
            TransmissionHeatLosses_TB_Perimeter_Cooling_W = TransmissionHeatLosses_TB_Perimeter_Cooling2_W[CertificationCoolingLoad];
            TransmissionHeatLosses_TB_Ground_Cooling_W = TransmissionHeatLosses_TB_Ground_Cooling2_W[CertificationCoolingLoad];
            TransmissionHeatLosses_Wall_Neigbour_Cooling_W = TransmissionHeatLosses_Wall_Neigbour_Cooling2_W[CertificationCoolingLoad];
            TransmissionHeatLosses_Total_Cooling_W = TransmissionHeatLosses_Total_Cooling2_W[CertificationCoolingLoad];
            VentilationHeatLoad_Total_Cooling_W = VentilationHeatLoad_Total_Cooling2_W[CertificationCoolingLoad];
            SolarHeatGain_North_Cooling_W = SolarHeatGain_North_Cooling2_W[CertificationCoolingLoad];
            SolarHeatGain_East_Cooling_W = SolarHeatGain_East_Cooling2_W[CertificationCoolingLoad];
            SolarHeatGain_South_Cooling_W = SolarHeatGain_South_Cooling2_W[CertificationCoolingLoad];
            SolarHeatGain_West_Cooling_W = SolarHeatGain_West_Cooling2_W[CertificationCoolingLoad];
            SolarHeatGain_Horizontal_Cooling_W = SolarHeatGain_Horizontal_Cooling2_W[CertificationCoolingLoad];
            SolarHeatGain_opaque_Cooling_W = SolarHeatGain_opaque_Cooling2_W[CertificationCoolingLoad];
            HeatGain_SolarHeatLoad_W = HeatGain_SolarHeatLoad2_W[CertificationCoolingLoad];
            // The reported total is the possibly clamped per-condition value, so it is never
            // negative.
            CoolingLoad_Total_W = CoolingLoad_Total2_W[CertificationCoolingLoad];
            SpecificMaximumCoolingLoad_W_m2 = SpecificMaximumCoolingLoad2_W_m2[CertificationCoolingLoad];
            // The transportable supply-air capacity is reported for the same chosen condition as
            // the load it was checked against.
            CoolingLoadTransportablebySupplyAir_W = CoolingLoad_SupplyAir_transportable_W[CertificationCoolingLoad];
            SpecificCoolingLoadTransportablebySupplyAir_W_m2 = SpecificCoolingLoad_SupplyAir_transportable_W_m2[CertificationCoolingLoad];

            // Latent cooling load
            for (int a = 0; (a) <= (CoolingLoadConditions - 1); a++)
            {
                // Mass flow rate of ambient air Vent + Window Vent
                if (a == 0)
                {
                    // Condition 0 takes the ambient absolute humidity from slot 12, and condition
                    // 1 takes it from slot 16.
                    massRateAbsHumiAmbientAir_g_h[a] = AbsHumidityAmbientAir_Cooling_kg_kg[12] * 1000;// This 1000 corresponds to the unit conversion from (kg/kg to g/kg)
                    // Window and constant ventilation mass flows are added together, because both
                    // bring in ambient air at the same humidity.
                    massRateAbsHumiWindowAndConstantVentilation_kg_h[a] = MassflowrateWindowVentilation_Cooling_kg_h[12] + MassflowrateConstantVentilation_Cooling_kg_h[12];
                }
                else if ((a == 1))
                {
                    massRateAbsHumiAmbientAir_g_h[a] = AbsHumidityAmbientAir_Cooling_kg_kg[16] * 1000;// This 1000 corresponds to the unit conversion from (kg/kg to g/kg)
                    massRateAbsHumiWindowAndConstantVentilation_kg_h[a] = MassflowrateWindowVentilation_Cooling_kg_h[16] + MassflowrateConstantVentilation_Cooling_kg_h[16];
                }

                // The mechanical ambient-air mass flow is a single value, the same for every
                // condition.
                massRateAbsHumiAmbientAir_kg_h[a] = MassflowrateAmbientAir_Cooling_kg_h;

                // (kg/h) × (g/kg) gives the moisture in g/h above the dehumidification limit; for
                // example, (200 + 50) kg/h × (14 − 12) g/kg = 500 g/h. Drier ambient air gives a
                // negative term.
                latentCoolingForMassRateAmbientAirVentilation_W[a] = (massRateAbsHumiAmbientAir_kg_h[a] + massRateAbsHumiWindowAndConstantVentilation_kg_h[a]) * (massRateAbsHumiAmbientAir_g_h[a] - MaxHumidityRatio_Dehumidification_g_kg);

                // Absolute humidity
                if (a == 0)
                {
                    // Depedning on the heat and moisture recovery
                    if ((bool)HeatAndMoistureRecoveryAktive[12])
                    {
                        // The supply-air humidity depends on the recovery flag in the same slot as
                        // the ambient values for this condition.
                        absHumiSupplyAirWindowsAndConstantVentilation_g_kg[a] = AbsHumiditySupplyAirWithHeatRecovery[12];
                    }
                    else
                    {
                        absHumiSupplyAirWindowsAndConstantVentilation_g_kg[a] = AbsHumiditySupplyAirWithoutHeatRecovery[12];
                    }
                }
                else if ((a == 1))
                {
                    if ((bool)HeatAndMoistureRecoveryAktive[16])
                    {
                        absHumiSupplyAirWindowsAndConstantVentilation_g_kg[a] = AbsHumiditySupplyAirWithHeatRecovery[16];
                    }
                    else
                    {
                        absHumiSupplyAirWindowsAndConstantVentilation_g_kg[a] = AbsHumiditySupplyAirWithoutHeatRecovery[16];
                    }
                }

                // The supply-air mass flow is a single value, the same for every condition.
                massRateSupplyAirVentilation_kg_h[a] = MassflowrateSupplyAir_Cooling_kg_h;

                // Supply flow × (supply humidity − limit) gives the g/h that the supply air
                // carries above the limit; it is negative when the supply air is drier.
                latentCoolingForMassRateSupplyAirSystemVentilation_W[a] = massRateSupplyAirVentilation_kg_h[a] * (absHumiSupplyAirWindowsAndConstantVentilation_g_kg[a] - MaxHumidityRatio_Dehumidification_g_kg);

                //'Source of Humidity (24)
                LatentHeatGain_HumiditySources_W[a] = HumiditySources_g_m2h * TreatedFloorArea_m2;

                //'Volumetric Enthalpy of moist air
                volumetricEnthalpyofMoistAir_kJ_m3K = (2501 + 1.86 * OverheatingLimitIndoorTemperature_Summer_degreeC) / (3.60); //This 3.60, is for the unit conversion from kws to kwh

                //'Sum of the latent heat gains
                totalHumidityForLatentCoolingLoad_g_h[a] = (latentCoolingForMassRateAmbientAirVentilation_W[a] + latentCoolingForMassRateSupplyAirSystemVentilation_W[a] + LatentHeatGain_HumiditySources_W[a]);

                // The per-kg enthalpy divided by 3.6 and then by 1000 converts a moisture rate in
                // g/h into watts. At 25 °C, (2501 + 46.5) ÷ 3.6 ÷ 1000 ≈ 0.708 W per g/h, so 500
                // g/h ≈ 354 W. Math.Max clamps a net drying effect to zero.
                LatendCoolingLoad2_W[a] = Math.Max(0, (volumetricEnthalpyofMoistAir_kJ_m3K / 1000) * (totalHumidityForLatentCoolingLoad_g_h[a]));
                // As with the sensible load, a zero treated floor area gives Infinity or NaN here.
                Specific_LatentCoolingLoad2_W_m2[a] = (LatendCoolingLoad2_W[a]) / (TreatedFloorArea_m2);
            }
            //'Result
            LatendCoolingLoad_W = LatendCoolingLoad2_W[CertificationCoolingLoad];
            // Uses the index chosen in the sensible pass, so the latent result always belongs to
            // the same condition as the reported sensible load.
            Specific_LatentCoolingLoad_W_m2 = Specific_LatentCoolingLoad2_W_m2[CertificationCoolingLoad];
        }

        public void set_database()
        {
        }

        // Hot Water Distribution
        private void calc_DHWdistribution()
        {
            // Delegates all of the work to calc_DHWdistribution_class and adds nothing of its own.
            calc_DHWdistribution_class();
        }

        // 2021.08.25 VBA; Added to CS.
        public Boolean HotWaterPipingIsUsed
        {
            // Only the first piping-design entry is consulted. The property returns false when the
            // list is empty or that entry uses SimplifiedIndividualPipes, and true for any other
            // method.
            get
            {
                if (hotWaterPipingDesign.Count > 0)
                {
                    if (hotWaterPipingDesign[0].Choice_HotWaterPipingCalculationMethod == e_Choice_HotWaterPipingCalculationMethod.SimplifiedIndividualPipes)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }

        }
        // 2021.08.25 for heating
        public void add_heatingDistribution(int Region_, double LenghtOfDistributionPipes_m_, double HeatLossCoefficientPerMeterDisPipe_W_mK_, double TemperatureOfTheRoomPipesDisPass_degreeC_, double DesignFlowTemperatureDisPipes_degreeC_, double DesignSystemHeatingLoadDisPipes_kW_, double Check_FlowTemperatureControl_)
        {
            // A heating record is added only if length, loss coefficient and flow temperature are
            // all numbers. The room temperature may be NaN only when Region_ is 1, and the design
            // load and control check are not tested. If a check fails, nothing is added and no
            // error is raised.
            if (!double.IsNaN(LenghtOfDistributionPipes_m_))
            {
                if (!double.IsNaN(HeatLossCoefficientPerMeterDisPipe_W_mK_))
                {
                    if (!double.IsNaN(TemperatureOfTheRoomPipesDisPass_degreeC_) || (Region_ == 1))
                    {
                        if (!double.IsNaN(DesignFlowTemperatureDisPipes_degreeC_))
                        {
                            hydronicHeating.Add(new c_hydronicHeating(Region_, LenghtOfDistributionPipes_m_, HeatLossCoefficientPerMeterDisPipe_W_mK_, TemperatureOfTheRoomPipesDisPass_degreeC_, DesignFlowTemperatureDisPipes_degreeC_, DesignSystemHeatingLoadDisPipes_kW_, Check_FlowTemperatureControl_));
                        }

                    }
                }
            }
        }

        // 2021.08.25 for hot water
        public void add_dhwDistribution(int Region_, double LenghtOfCirculationPipes_m_, double HeatLossCoefficientPerMeterCircPipe_W_m_K_, double TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC_, double DesignFlowTemperatureCircPipes_degreeC_, double DailyRunningHoursOfTheCirculation_h_d_, double TotalLengthOfIndividualPipes_, double ExteriorIndividualPipeDiameter_m_, double AverageHeatReleaseFromStorage_W_)
        {
            // A record is added if at least one of the eight values is not NaN, so only an all-NaN
            // input is skipped. Region_ is not checked, and the calculation method is always
            // SimplifiedIndividualPipes, passed as its int value.
            if (
                (!double.IsNaN(LenghtOfCirculationPipes_m_))
                || (!double.IsNaN(HeatLossCoefficientPerMeterCircPipe_W_m_K_))
                || (!double.IsNaN(TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC_))
                || (!double.IsNaN(DesignFlowTemperatureCircPipes_degreeC_))
                || (!double.IsNaN(DailyRunningHoursOfTheCirculation_h_d_))
                || (!double.IsNaN(TotalLengthOfIndividualPipes_))
                || (!double.IsNaN(ExteriorIndividualPipeDiameter_m_))
                || (!double.IsNaN(AverageHeatReleaseFromStorage_W_)))
            {
                dhwDistribution.Add(new c_dhwDistribution(Region_, LenghtOfCirculationPipes_m_, HeatLossCoefficientPerMeterCircPipe_W_m_K_, TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC_, DesignFlowTemperatureCircPipes_degreeC_, DailyRunningHoursOfTheCirculation_h_d_, TotalLengthOfIndividualPipes_, ExteriorIndividualPipeDiameter_m_, AverageHeatReleaseFromStorage_W_, (int)e_Choice_HotWaterPipingCalculationMethod.SimplifiedIndividualPipes));
            }
        }

        // 2021.08.25 for hot water
        public void add_dhwDistribution(int Region_, double LenghtOfCirculationPipes_m_, double HeatLossCoefficientPerMeterCircPipe_W_m_K_, double TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC_, double DesignFlowTemperatureCircPipes_degreeC_, double DailyRunningHoursOfTheCirculation_h_d_, double TotalLengthOfIndividualPipes_, double ExteriorIndividualPipeDiameter_m_, double AverageHeatReleaseFromStorage_W_, int Choice_HotWaterPipingCalculationMethod)
        {
            // Follows the same at-least-one-number rule as the other overload, but the caller
            // supplies the calculation method as a raw int. That int is passed through unchanged,
            // without being checked against the enum.
            if (
                (!double.IsNaN(LenghtOfCirculationPipes_m_))
                || (!double.IsNaN(HeatLossCoefficientPerMeterCircPipe_W_m_K_))
                || (!double.IsNaN(TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC_))
                || (!double.IsNaN(DesignFlowTemperatureCircPipes_degreeC_))
                || (!double.IsNaN(DailyRunningHoursOfTheCirculation_h_d_))
                || (!double.IsNaN(TotalLengthOfIndividualPipes_))
                || (!double.IsNaN(ExteriorIndividualPipeDiameter_m_))
                || (!double.IsNaN(AverageHeatReleaseFromStorage_W_)))
            {
                dhwDistribution.Add(new c_dhwDistribution(Region_, LenghtOfCirculationPipes_m_, HeatLossCoefficientPerMeterCircPipe_W_m_K_, TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC_, DesignFlowTemperatureCircPipes_degreeC_, DailyRunningHoursOfTheCirculation_h_d_, TotalLengthOfIndividualPipes_, ExteriorIndividualPipeDiameter_m_, AverageHeatReleaseFromStorage_W_, Choice_HotWaterPipingCalculationMethod));
            }
        }

    }
}
