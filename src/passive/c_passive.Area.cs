/*
 * Computes the envelope summary of the building held by c_passive. Area components are grouped by
 * AreaGroup code into area totals and area-weighted U-values, and thermal bridges are grouped by
 * ThermalBridgeGroup into lengths and length-weighted psi values. These become heat loss
 * coefficients (H values), both plain and temperature-weighted. For components with
 * RegardRadiation set, it then derives solar apertures and sky and air conductance corrections,
 * fits directional radiation for 12 months plus the cooling-load conditions, and sums opaque solar
 * gains per period. Results go into shared fields and back into the area objects. The
 * add_ElectricAuxiliary overloads record auxiliary consumers, or switch to default values for type
 * 11.
 */
using System;
using System.Windows.Forms;

namespace passive
{
    public partial class c_passive
    {
        /// <summary>
        /// Every accumulator is reset before use, so the method can be rerun after inputs change.
        /// The blocks must keep their order: U-values divide by the area totals, H values multiply
        /// both, the weighted sums read the H values, and the solar part reads each component's
        /// U-value.
        /// </summary>
        private void calc_area()
        {
            AreaExteriorDoor_m2 = 0;
            AreaExteriorWallAmbient_m2 = 0;
            AreaExteriorWallGround_m2 = 0;
            AreaRoofCeilingAmbient_m2 = 0;
            AreaFloorSlabBasementCeiling_m2 = 0;
            AreaWallToNeighbour_m2 = 0;
            AreaGroupExtention1_m2 = 0;
            AreaGroupExtention2_m2 = 0;
            AreaGroupExtention3_m2 = 0;
            // calc_pre_Areas runs on every component before any total is built. addwarning is
            // called once for each component that returns true.
            for (int i = 0; i < area.Count; i++)
            {
                if (area[i].calc_pre_Areas())
                {
                    addwarning(1234, "Error in orientation for some components");
                }
            }
            // Codes 7, 8, 9, 10, 11, 18, 12, 13 and 14 each feed one total. A component holds a
            // single code, so it lands in at most one total, and any other code is counted in
            // none.
            for (int i = 0; i < area.Count; i++)
            {
                if (area[i].AreaGroup == 7)
                {
                    AreaExteriorDoor_m2 += area[i].InputArea_m_2;
                }
                if (area[i].AreaGroup == 8)
                {
                    AreaExteriorWallAmbient_m2 += area[i].InputArea_m_2;
                }
                if (area[i].AreaGroup == 9)
                {
                    AreaExteriorWallGround_m2 += area[i].InputArea_m_2;
                }
                if (area[i].AreaGroup == 10)
                {
                    AreaRoofCeilingAmbient_m2 += area[i].InputArea_m_2;
                }
                if (area[i].AreaGroup == 11)
                {
                    AreaFloorSlabBasementCeiling_m2 += area[i].InputArea_m_2;
                }
                if (area[i].AreaGroup == 18)
                {
                    AreaWallToNeighbour_m2 += area[i].InputArea_m_2;
                }
                if (area[i].AreaGroup == 12)
                {
                    AreaGroupExtention1_m2 += area[i].InputArea_m_2;
                }
                if (area[i].AreaGroup == 13)
                {
                    AreaGroupExtention2_m2 += area[i].InputArea_m_2;
                }
                if (area[i].AreaGroup == 14)
                {
                    AreaGroupExtention3_m2 += area[i].InputArea_m_2;
                }
            }
            // The thermal envelope adds WindowAreaTotal_m2, which this method reads but does not
            // compute, and leaves the neighbour wall out. AreaSumEnvelopeArea_m2 below is the same
            // sum plus AreaWallToNeighbour_m2.
            AreaSumThermalEnvelope_m2 = AreaExteriorDoor_m2 + AreaExteriorWallAmbient_m2 + AreaExteriorWallGround_m2 + AreaRoofCeilingAmbient_m2 + AreaFloorSlabBasementCeiling_m2 + WindowAreaTotal_m2;
            AreaSumThermalEnvelope_m2 += AreaGroupExtention1_m2 + AreaGroupExtention2_m2 + AreaGroupExtention3_m2;

            AreaSumEnvelopeArea_m2 = AreaExteriorDoor_m2 + AreaExteriorWallAmbient_m2 + AreaExteriorWallGround_m2 + AreaRoofCeilingAmbient_m2 + AreaFloorSlabBasementCeiling_m2 + WindowAreaTotal_m2;
            AreaSumEnvelopeArea_m2 += AreaGroupExtention1_m2 + AreaGroupExtention2_m2 + AreaGroupExtention3_m2;
            AreaSumEnvelopeArea_m2 += AreaWallToNeighbour_m2;

            AverageU_Value_ExteriorDoor_W_m2_K = 0;
            AverageU_Value_ExteriorWallAmbient_W_m2K = 0;
            AverageU_Value_ExteriorWallGround_W_m2K = 0;
            AverageU_Value_RoofCeilingAmbient_W_m2K = 0;
            AverageU_Value_FloorSlapBasementCeiling_W_m2K = 0;
            AverageU_Value_WallToNeighbour_W_m2K = 0;
            AverageU_Value_GroupExtention1_W_m2K = 0;
            AverageU_Value_GroupExtention2_W_m2K = 0;
            AverageU_Value_GroupExtention3_W_m2K = 0;
            TemperatureUserDefinedReductionFactor_GroupExtention3 = 0;
            // Errechnung Wärmedurchgangskoeffizienten
            for (int i = 0; i < area.Count; i++)
            {
                // Each group sums U times area, and dividing by the group's area further down
                // gives the area-weighted mean. Example: 10 m² at 0.2 and 30 m² at 0.1 give (2 +
                // 3) / 40 = 0.125 W/(m²K).
                if (area[i].AreaGroup == 7)
                {
                    AverageU_Value_ExteriorDoor_W_m2_K += area[i].AverageU_Value_W_m3_K * area[i].InputArea_m_2;
                }
                if (area[i].AreaGroup == 8)
                {
                    AverageU_Value_ExteriorWallAmbient_W_m2K += area[i].AverageU_Value_W_m3_K * area[i].InputArea_m_2;
                }
                if (area[i].AreaGroup == 9)
                {
                    AverageU_Value_ExteriorWallGround_W_m2K += area[i].AverageU_Value_W_m3_K * area[i].InputArea_m_2;
                }
                if (area[i].AreaGroup == 10)
                {
                    AverageU_Value_RoofCeilingAmbient_W_m2K += area[i].AverageU_Value_W_m3_K * area[i].InputArea_m_2;
                }
                if (area[i].AreaGroup == 11)
                {
                    AverageU_Value_FloorSlapBasementCeiling_W_m2K += area[i].AverageU_Value_W_m3_K * area[i].InputArea_m_2;
                }
                if (area[i].AreaGroup == 18)
                {
                    AverageU_Value_WallToNeighbour_W_m2K += area[i].AverageU_Value_W_m3_K * area[i].InputArea_m_2;
                }
                if (area[i].AreaGroup == 12)
                {
                    AverageU_Value_GroupExtention1_W_m2K += area[i].AverageU_Value_W_m3_K * area[i].InputArea_m_2;
                }
                if (area[i].AreaGroup == 13)
                {
                    AverageU_Value_GroupExtention2_W_m2K += area[i].AverageU_Value_W_m3_K * area[i].InputArea_m_2;
                }
                if (area[i].AreaGroup == 14)
                {
                    AverageU_Value_GroupExtention3_W_m2K += area[i].AverageU_Value_W_m3_K * area[i].InputArea_m_2;
                    // Only group 14 also averages the user-defined temperature reduction factor,
                    // weighted by area in the same way.
                    TemperatureUserDefinedReductionFactor_GroupExtention3 += area[i].TemperatureUserDefinedReductionFactor * area[i].InputArea_m_2;
                }


            }
            // A group with no components divides 0 by 0 here, which gives NaN. The checks below
            // turn that into 0, so the group's H value becomes 0 instead of NaN spreading into
            // every sum.
            AverageU_Value_ExteriorDoor_W_m2_K /= AreaExteriorDoor_m2;
            AverageU_Value_ExteriorWallAmbient_W_m2K /= AreaExteriorWallAmbient_m2;
            AverageU_Value_ExteriorWallGround_W_m2K /= AreaExteriorWallGround_m2;
            AverageU_Value_RoofCeilingAmbient_W_m2K /= AreaRoofCeilingAmbient_m2;
            AverageU_Value_FloorSlapBasementCeiling_W_m2K /= AreaFloorSlabBasementCeiling_m2;
            AverageU_Value_WallToNeighbour_W_m2K /= AreaWallToNeighbour_m2;
            AverageU_Value_GroupExtention1_W_m2K /= AreaGroupExtention1_m2;
            AverageU_Value_GroupExtention2_W_m2K /= AreaGroupExtention2_m2;
            AverageU_Value_GroupExtention3_W_m2K /= AreaGroupExtention3_m2;
            TemperatureUserDefinedReductionFactor_GroupExtention3 /= AreaGroupExtention3_m2;
            if (Double.IsNaN(AverageU_Value_ExteriorDoor_W_m2_K)) { AverageU_Value_ExteriorDoor_W_m2_K = 0; }
            if (Double.IsNaN(AverageU_Value_ExteriorWallAmbient_W_m2K)) { AverageU_Value_ExteriorWallAmbient_W_m2K = 0; }
            if (Double.IsNaN(AverageU_Value_ExteriorWallGround_W_m2K)) { AverageU_Value_ExteriorWallGround_W_m2K = 0; }
            if (Double.IsNaN(AverageU_Value_RoofCeilingAmbient_W_m2K)) { AverageU_Value_RoofCeilingAmbient_W_m2K = 0; }
            if (Double.IsNaN(AverageU_Value_FloorSlapBasementCeiling_W_m2K)) { AverageU_Value_FloorSlapBasementCeiling_W_m2K = 0; }
            if (Double.IsNaN(AverageU_Value_WallToNeighbour_W_m2K)) { AverageU_Value_WallToNeighbour_W_m2K = 0; }
            if (Double.IsNaN(AverageU_Value_GroupExtention1_W_m2K)) { AverageU_Value_GroupExtention1_W_m2K = 0; }
            if (Double.IsNaN(AverageU_Value_GroupExtention2_W_m2K)) { AverageU_Value_GroupExtention2_W_m2K = 0; }
            if (Double.IsNaN(AverageU_Value_GroupExtention3_W_m2K)) { AverageU_Value_GroupExtention3_W_m2K = 0; }
            // This factor falls back to 1 rather than 0, so an empty group 14 stays neutral. Its H
            // value is 0 in that case anyway.
            if (Double.IsNaN(TemperatureUserDefinedReductionFactor_GroupExtention3)) { TemperatureUserDefinedReductionFactor_GroupExtention3 = 1; }
            //Wärmebrücken (Wärmeverlustkoeffzienten)
            LengthThermalBridgeAmbient_m = 0;
            LengthThermalBridgePerimeter_m = 0;
            LengthThermalBridgeFloorSlap_m = 0;
            TBLossCoefficientAmbient = 0;
            TBLossCoefficientPerimeter = 0;
            TBLossCoefficientFloorSlap = 0;
            // Bridge groups 15, 16 and 17 first collect lengths. The second loop collects psi
            // times length, so each coefficient below becomes a length-weighted mean psi.
            for (int i = 0; i < thermalBridge.Count; i++)
            {
                if (thermalBridge[i].ThermalBridgeGroup == 15)
                {
                    LengthThermalBridgeAmbient_m += thermalBridge[i].Input_Length;
                }
                if (thermalBridge[i].ThermalBridgeGroup == 16)
                {
                    LengthThermalBridgePerimeter_m += thermalBridge[i].Input_Length;
                }
                if (thermalBridge[i].ThermalBridgeGroup == 17)
                {
                    LengthThermalBridgeFloorSlap_m += thermalBridge[i].Input_Length;
                }
            }
            for (int i = 0; i < thermalBridge.Count; i++)
            {
                if (thermalBridge[i].ThermalBridgeGroup == 15)
                {
                    TBLossCoefficientAmbient += thermalBridge[i].Input_PsiValue * thermalBridge[i].Input_Length;
                }
                if (thermalBridge[i].ThermalBridgeGroup == 16)
                {
                    TBLossCoefficientPerimeter += thermalBridge[i].Input_PsiValue * thermalBridge[i].Input_Length;
                }
                if (thermalBridge[i].ThermalBridgeGroup == 17)
                {
                    TBLossCoefficientFloorSlap += thermalBridge[i].Input_PsiValue * thermalBridge[i].Input_Length;
                }
            }
            // Example: 10 m at 0.05 and 5 m at -0.02 give (0.5 - 0.1) / 15 ≈ 0.0267 W/(mK).
            // Multiplied back by 15 m further down, the H value is 0.4 W/K. An empty group gives 0
            // / 0 = NaN, which is reset to 0 below.
            TBLossCoefficientAmbient /= LengthThermalBridgeAmbient_m;
            TBLossCoefficientPerimeter /= LengthThermalBridgePerimeter_m;
            TBLossCoefficientFloorSlap /= LengthThermalBridgeFloorSlap_m;

            if(Double.IsNaN(TBLossCoefficientAmbient)) { TBLossCoefficientAmbient = 0; }
            if(Double.IsNaN(TBLossCoefficientPerimeter)) { TBLossCoefficientPerimeter = 0; }
            if(Double.IsNaN(TBLossCoefficientFloorSlap)) { TBLossCoefficientFloorSlap = 0; }

            // For each of two parts this takes temperature difference times dimension difference
            // times U, adds the two, divides by DifferenceInTemperature_TB_K and subtracts the
            // result from the internal coefficient.
            ExternalDimensionAppliedTBLossCoefficient_W_mK = InternalDimensionAppliedTBLossCoefficient_W_mK - ((DifferenceInTemperature_1_K * ExternalDimenstionDifference_1_m * AverageU_Value_Part1_W_m2K + DifferenceInTemperature_2_K * ExternalDimenstionDifference_2_m * AverageU_Value_Part2_W_m2K) / DifferenceInTemperature_TB_K);
            //Wärmeverlustkoeffizienten Ermittlung
            H_Value_WindowNorth_W_K = WindowAreaNorth_m2 * AverageU_Value_WindowNorth_W_m2K;
            H_Value_WindowEast_W_K = WindowAreaEast_m2 * AverageU_Value_WindowEast_W_m2K;
            H_Value_WindowSouth_W_K = WindowAreaSouth_m2 * AverageU_Value_WindowSouth_W_m2K;
            H_Value_WindowWest_W_K = WindowAreaWest_m2 * AverageU_Value_WindowWest_W_m2K;
            H_Value_WindowHorizontal_W_K = WindowAreaHorizontal_m2 * AverageU_Value_WindowHorizontal_W_m2K;
            H_Value_ExteriorDoor_W_K = AreaExteriorDoor_m2 * AverageU_Value_ExteriorDoor_W_m2_K;
            H_Value_ExteriorWallAmbient_W_K = AreaExteriorWallAmbient_m2 * AverageU_Value_ExteriorWallAmbient_W_m2K;
            H_Value_ExteriorWallGround_W_K = AreaExteriorWallGround_m2 * AverageU_Value_ExteriorWallGround_W_m2K;
            H_Value_RoofCeilingAmbient_W_K = AreaRoofCeilingAmbient_m2 * AverageU_Value_RoofCeilingAmbient_W_m2K;
            H_Value_FloorSlapBasementCeiling_W_K = AreaFloorSlabBasementCeiling_m2 * AverageU_Value_FloorSlapBasementCeiling_W_m2K;
            H_Value_WallToNeighbour_W_K = AreaWallToNeighbour_m2 * AverageU_Value_WallToNeighbour_W_m2K;
            H_Value_GroupExtention1_W_K = AreaGroupExtention1_m2 * AverageU_Value_GroupExtention1_W_m2K;
            H_Value_GroupExtention2_W_K = AreaGroupExtention2_m2 * AverageU_Value_GroupExtention2_W_m2K;
            H_Value_GroupExtention3_W_K = AreaGroupExtention3_m2 * AverageU_Value_GroupExtention3_W_m2K;
            H_Value_ThermalBridgeAmbient_W_K = LengthThermalBridgeAmbient_m * TBLossCoefficientAmbient;
            H_Value_ThermalBridgePerimeter_W_K = LengthThermalBridgePerimeter_m * TBLossCoefficientPerimeter;
            H_Value_ThermalBridgeFloorSlap_W_K = LengthThermalBridgeFloorSlap_m * TBLossCoefficientFloorSlap;

            // H_Value_WallToNeighbour_W_K is set above but is not part of this sum or the weighted
            // one. The mean U divides by AreaSumThermalEnvelope_m2, which also leaves the
            // neighbour wall out.
            H_Value_Sum_W_K = H_Value_WindowNorth_W_K + H_Value_WindowEast_W_K + H_Value_WindowSouth_W_K + H_Value_WindowWest_W_K + H_Value_WindowHorizontal_W_K + H_Value_ExteriorDoor_W_K + H_Value_ExteriorWallAmbient_W_K +
                H_Value_ExteriorWallGround_W_K + H_Value_RoofCeilingAmbient_W_K + H_Value_FloorSlapBasementCeiling_W_K + H_Value_GroupExtention1_W_K + H_Value_GroupExtention2_W_K +
                H_Value_GroupExtention3_W_K + H_Value_ThermalBridgeAmbient_W_K + H_Value_ThermalBridgePerimeter_W_K + H_Value_ThermalBridgeFloorSlap_W_K;

            AverageU_Value_ThermalEnvelope_W_m2K = H_Value_Sum_W_K / AreaSumThermalEnvelope_m2;
            //Für die Berücksichtigung des Erdreichs im Falle einer erdreichberührenden Hüllfläche wird dann eigentlich der Wärmeverlustkoeffizient, der sich ohne Berücksichtigung des Erdreiches ergibt mit H andern aufgenommen und mit einem Temperatur-Korrekturfaktor bewertet. 
            calc_ground();
            if (Double.IsNaN(GroundReductionFactor))
            {
                TemperatureUserDefinedReductionFactor_Ground = TemperatureReductionFactor_GroundCalculated;
            }
            else
            {
                TemperatureUserDefinedReductionFactor_Ground = GroundReductionFactor;
            }
            // Ambient-side H values are scaled by the ambient factor. Ground-side ones (ground
            // wall, floor slab, perimeter and floor-slab bridges) use the ground factor, groups 12
            // and 13 count in full, and group 14 uses its own mean factor. Example: 100 W/K at 1,
            // 20 W/K at 0.6 and 10 W/K at 0.5 give 117 W/K.
            H_Value_Weighted_W_K = (H_Value_WindowNorth_W_K + H_Value_WindowEast_W_K + H_Value_WindowSouth_W_K + H_Value_WindowWest_W_K + H_Value_WindowHorizontal_W_K + H_Value_ExteriorDoor_W_K + H_Value_ExteriorWallAmbient_W_K +
                 H_Value_RoofCeilingAmbient_W_K + H_Value_ThermalBridgeAmbient_W_K) * TemperatureUserDefinedReductionFactor_Ambient
                + (H_Value_ExteriorWallGround_W_K + H_Value_FloorSlapBasementCeiling_W_K + H_Value_ThermalBridgePerimeter_W_K + H_Value_ThermalBridgeFloorSlap_W_K) * TemperatureUserDefinedReductionFactor_Ground
                + (H_Value_GroupExtention1_W_K + H_Value_GroupExtention2_W_K) + H_Value_GroupExtention3_W_K * TemperatureUserDefinedReductionFactor_GroupExtention3;

            AverageU_Value_Weighted_ThermalEnvelope_W_m2K = H_Value_Weighted_W_K / AreaSumThermalEnvelope_m2;

            // These sums restart on each run because the loop below only adds to them.
            SolarAperatureSum = 0;
            CorrectionConductanceSky = 0;
            CorrectionConductanceAir = 0;
            //aproximate Calculation - for non-Transparent isolation components
            for (int i = 0; i < area.Count; i++)
            {
                // Only components with RegardRadiation set get apertures and corrections. The
                // per-component fields of all other components keep their old values.
                if (area[i].RegardRadiation)
                {
                    // A shading factor above 1 is taken as a percentage, so 80 becomes 0.8 and
                    // code 101 is logged. The new value is written back into the component, so a
                    // later run sees 0.8 and logs nothing.
                    if (area[i].ReductionFactorShading > 1)
                    {
                        area[i].ReductionFactorShading = area[i].ReductionFactorShading / 100;
                        errorCodes.Add(101);
                    }
                    // This branch removes Var_Re_m2K_W from the component's resistance 1/U and
                    // adds 1 / (emission coefficient × Var_hrad + Var_hkon) in its place. The
                    // aperture is that added resistance divided by the new total, times
                    // absorption, shading and area.
                    if (Choice_2015_SmallChanges == true)
                    {
                        area[i].SolarApertures = 1 / (Var_hrad_W_m2K * area[i].EmissionCoefficient + Var_hkon_W_m2K) / ((1 / area[i].AverageU_Value_W_m3_K) - Var_Re_m2K_W + 1 / (area[i].EmissionCoefficient * Var_hrad_W_m2K + Var_hkon_W_m2K)) * area[i].AbsorptionCoefficient * area[i].ReductionFactorShading * area[i].InputArea_m_2;
                    }
                    else
                    {
                        // This branch is U times absorption, shading and area, divided by
                        // Var_hrad_W_m2K + Var_hkon_W_m2K, and ignores the emission coefficient.
                        area[i].SolarApertures = 1 / (Var_hrad_W_m2K + Var_hkon_W_m2K) * area[i].AverageU_Value_W_m3_K * area[i].AbsorptionCoefficient * area[i].ReductionFactorShading * area[i].InputArea_m_2;
                    }
                    SolarAperatureSum += area[i].SolarApertures;

                    // The sky view factor is (1 + cos inclination) / 2. This gives 1 at 0°, 0.5 at
                    // 90° and 0 at 180°.
                    area[i].ViewFactorSky = 0.5 * (1 + Math.Cos(Math.PI / 180 * area[i].InclinationFromHorizontal_grad));
                    // Whatever the view factor and shading, AlphaSky + AlphaAir always adds up to
                    // Var_hkon + emission coefficient × Var_hrad. Only the radiative share moves
                    // between sky and air.
                    area[i].AlphaSky_W_m2_K = area[i].EmissionCoefficient * area[i].ReductionFactorShading * area[i].ViewFactorSky * Var_hrad_W_m2K;
                    area[i].AlphaAir_W_m2_K = Var_hkon_W_m2K + area[i].EmissionCoefficient * (1 - area[i].ReductionFactorShading * area[i].ViewFactorSky) * Var_hrad_W_m2K;
                    // With both coefficients zero the corrections are set to exactly 0, so the
                    // formulas below are not evaluated for such a component.
                    if (area[i].AbsorptionCoefficient == 0 && area[i].EmissionCoefficient == 0)
                    {
                        area[i].CorrectionConductanceSky = 0;
                        area[i].CorrectionConductanceAir = 0;
                    }
                    else
                    {

                        // Both corrections share the denominator 1 + (AlphaSky + AlphaAir) × (1/U
                        // - Var_Re). The air correction also subtracts U before it is scaled by
                        // area.
                        area[i].CorrectionConductanceSky = area[i].AlphaSky_W_m2_K / (1 + (area[i].AlphaSky_W_m2_K + area[i].AlphaAir_W_m2_K) * ((1 / area[i].AverageU_Value_W_m3_K) - Var_Re_m2K_W)) * area[i].InputArea_m_2;
                        area[i].CorrectionConductanceAir = ((area[i].AlphaAir_W_m2_K / (1 + (area[i].AlphaSky_W_m2_K + area[i].AlphaAir_W_m2_K) * ((1 / area[i].AverageU_Value_W_m3_K) - Var_Re_m2K_W))) - area[i].AverageU_Value_W_m3_K) * area[i].InputArea_m_2;
                    }
                    CorrectionConductanceSky += area[i].CorrectionConductanceSky;
                    CorrectionConductanceAir += area[i].CorrectionConductanceAir;
                }
            }

            // Entries 0 to 11 take the monthly radiation. The bottom value is always the ground
            // albedo times the horizontal value.
            for (int i = 0; i < 12; i++)
            {
                GlobalRadiation_North[i] = RadiationNorth[i];
                GlobalRadiation_East[i] = RadiationEast[i];
                GlobalRadiation_South[i] = RadiationSouth[i];
                GlobalRadiation_West[i] = RadiationWest[i];
                GlobalRadiation_Horizontal[i] = RadiationGlobal[i];
                GlobalRadiation_Bottom[i] = Groundalbedo * GlobalRadiation_Horizontal[i];
            }

            // Entry 12 holds cooling-load condition 1. Entry 13 is filled only when there are at
            // least two conditions.
            GlobalRadiation_North[12] = CoolingLoad_RadiationNorth_W_m2[CoolingLoadCondition1];
            GlobalRadiation_East[12] = CoolingLoad_RadiationEast_W_m2[CoolingLoadCondition1];
            GlobalRadiation_South[12] = CoolingLoad_RadiationSouth_W_m2[CoolingLoadCondition1];
            GlobalRadiation_West[12] = CoolingLoad_RadiationWest_W_m2[CoolingLoadCondition1];
            GlobalRadiation_Horizontal[12] = CoolingLoad_RadiationGlobal_W_m2[CoolingLoadCondition1];
            GlobalRadiation_Bottom[12] = Groundalbedo * GlobalRadiation_Horizontal[12];

            if (CoolingLoadConditions > 1)
            {
                GlobalRadiation_North[13] = CoolingLoad_RadiationNorth_W_m2[CoolingLoadCondition2];
                GlobalRadiation_East[13] = CoolingLoad_RadiationEast_W_m2[CoolingLoadCondition2];
                GlobalRadiation_South[13] = CoolingLoad_RadiationSouth_W_m2[CoolingLoadCondition2];
                GlobalRadiation_West[13] = CoolingLoad_RadiationWest_W_m2[CoolingLoadCondition2];
                GlobalRadiation_Horizontal[13] = CoolingLoad_RadiationGlobal_W_m2[CoolingLoadCondition2];
                GlobalRadiation_Bottom[13] = Groundalbedo * GlobalRadiation_Horizontal[13];

            }

            // The loop runs 12 + CoolingLoadConditions entries, so one condition gives 13. alpha
            // is atan((north - south) / (horizontal - bottom)). When both differences are zero
            // this is NaN, which then flows into that period's sum.
            for (int i = 0; i < (12 + CoolingLoadConditions); i++)
            {

                alpha[i] = Math.Atan((GlobalRadiation_North[i] - GlobalRadiation_South[i]) / (GlobalRadiation_Horizontal[i] - GlobalRadiation_Bottom[i]));
                // The 20th power of cos(alpha) stays near 1 only for small alpha. For example,
                // alpha 0.5 rad gives about 0.073, so A2 below quickly shifts to the 0.295 × A1
                // form.
                cos_alpha[i] = Math.Pow(Math.Cos(alpha[i]), 20);

                // Check of these coefficients: at 0° the west curve below gives A0 + A1 + A2 =
                // horizontal, at 90° it gives A0 - A2 + B1 = west, and at 180° it gives A0 - A1 +
                // A2 = bottom.
                Var_A0_EastWest[i] = (GlobalRadiation_Horizontal[i] + GlobalRadiation_Bottom[i]) / 4 + (GlobalRadiation_West[i] + GlobalRadiation_East[i]) / 4;
                Var_A1_EastWest[i] = (GlobalRadiation_Horizontal[i] - GlobalRadiation_Bottom[i]) / 2;
                Var_A2_EastWest[i] = (GlobalRadiation_Horizontal[i] + GlobalRadiation_Bottom[i]) / 4 - (GlobalRadiation_West[i] + GlobalRadiation_East[i]) / 4;
                Var_B1_EastWest[i] = (GlobalRadiation_West[i] - GlobalRadiation_East[i]) / 2;

                // With alpha 0, A2 is (horizontal + bottom - north - south) / 4. Then the south
                // curve gives the horizontal value at 0° and (north + south) / 2 at 90°.
                Var_A0_NorthSouth[i] = 0.25 * (GlobalRadiation_Horizontal[i] + GlobalRadiation_Bottom[i] + GlobalRadiation_North[i] + GlobalRadiation_South[i]);
                Var_A1_NorthSouth[i] = 0.5 * (GlobalRadiation_Horizontal[i] - GlobalRadiation_Bottom[i]) / Math.Cos(alpha[i]);
                Var_A2_NorthSouth[i] = (1 - cos_alpha[i]) * 0.295 * Var_A1_NorthSouth[i] + cos_alpha[i] * (Var_A0_NorthSouth[i] - 0.5 * (GlobalRadiation_North[i] + GlobalRadiation_South[i]));
                SumRadiatonSurfaces[i] = 0;
            }
            //Berechnung der solaren Wärmeeinträge Elemente opak
            for (int i = 0; i < area.Count; i++)
            {
                if (area[i].RegardRadiation)
                {
                    for (int s = 0; s < (12 + CoolingLoadConditions); s++)
                    {
                        // B2 divides by sin(2 × alpha). When alpha is exactly 0 that division is
                        // avoided and B2 is set to 0.
                        if (alpha[s] != 0)
                        {
                            area[i].MonthlyMethod_B2 = (0.25 * (GlobalRadiation_Horizontal[s] + GlobalRadiation_Bottom[s] - GlobalRadiation_North[s] - GlobalRadiation_South[s]) - Var_A2_NorthSouth[s] * Math.Cos(2 * alpha[s])) / Math.Sin(2 * alpha[s]);
                        }
                        else
                        {
                            area[i].MonthlyMethod_B2 = 0;
                        }
                        // The south and north curves shift the inclination by +alpha and -alpha.
                        // These B2 and E fields are overwritten for every period; only
                        // MonthlyMethod_Result keeps one value per period.
                        area[i].MonthlyMethod_Esouth = Var_A0_NorthSouth[s] + Var_A1_NorthSouth[s] * Math.Cos(area[i].InclinationFromHorizontal_grad * Math.PI / 180 + alpha[s]) + area[i].MonthlyMethod_B2 * Math.Sin(2 * (area[i].InclinationFromHorizontal_grad * Math.PI / 180 + alpha[s])) + Var_A2_NorthSouth[s] * Math.Cos(2 * (area[i].InclinationFromHorizontal_grad * Math.PI / 180 + alpha[s]));
                        area[i].MonthlyMethod_Enorth = Var_A0_NorthSouth[s] + Var_A1_NorthSouth[s] * Math.Cos(area[i].InclinationFromHorizontal_grad * Math.PI / 180 - alpha[s]) - area[i].MonthlyMethod_B2 * Math.Sin(2 * (area[i].InclinationFromHorizontal_grad * Math.PI / 180 - alpha[s])) + Var_A2_NorthSouth[s] * Math.Cos(2 * (area[i].InclinationFromHorizontal_grad * Math.PI / 180 - alpha[s]));
                        // The west and east curves differ only in the sign of the B1 term.
                        area[i].MonthlyMethod_Ewest = Var_A0_EastWest[s] + Var_A1_EastWest[s] * Math.Cos(area[i].InclinationFromHorizontal_grad * Math.PI / 180) + Var_A2_EastWest[s] * Math.Cos(2 * area[i].InclinationFromHorizontal_grad * Math.PI / 180) + Var_B1_EastWest[s] * Math.Sin(area[i].InclinationFromHorizontal_grad * Math.PI / 180);
                        area[i].MonthlyMethod_Eeast = Var_A0_EastWest[s] + Var_A1_EastWest[s] * Math.Cos(area[i].InclinationFromHorizontal_grad * Math.PI / 180) + Var_A2_EastWest[s] * Math.Cos(2 * area[i].InclinationFromHorizontal_grad * Math.PI / 180) - Var_B1_EastWest[s] * Math.Sin(area[i].InclinationFromHorizontal_grad * Math.PI / 180);

                        // Blends the four curves by deviation from north and scales by the solar
                        // aperture. Example: 0° gives the north value, 90° gives east, 180° gives
                        // south.
                        area[i].MonthlyMethod_Result[s] = (0.25 * (area[i].MonthlyMethod_Esouth + area[i].MonthlyMethod_Enorth + area[i].MonthlyMethod_Ewest + area[i].MonthlyMethod_Eeast) + 0.5 * (area[i].MonthlyMethod_Enorth - area[i].MonthlyMethod_Esouth) * Math.Cos(area[i].DeviationFromNorth_grad * Math.PI / 180) + 0.25 * (area[i].MonthlyMethod_Esouth + area[i].MonthlyMethod_Enorth - area[i].MonthlyMethod_Ewest - area[i].MonthlyMethod_Eeast) * Math.Cos(2 * area[i].DeviationFromNorth_grad * Math.PI / 180) + 0.5 * (area[i].MonthlyMethod_Eeast - area[i].MonthlyMethod_Ewest) * Math.Sin(area[i].DeviationFromNorth_grad * Math.PI / 180)) * area[i].SolarApertures;
                        SumRadiatonSurfaces[s] += area[i].MonthlyMethod_Result[s];
                    }
                }
            }
            Total_Radiation_Surface_Opaque = 0;
            for (int i = 0; i < (12 + CoolingLoadConditions); i++)
            {
                // A period whose sum is NaN, for instance from a NaN alpha, is skipped instead of
                // making the whole total NaN.
                if (!Double.IsNaN(SumRadiatonSurfaces[i]))
                {
                    Total_Radiation_Surface_Opaque += SumRadiatonSurfaces[i];
                }
            }

            // Thermal bridge H values are weighted like the envelope: ambient bridges by the
            // ambient factor, perimeter and floor-slab bridges by the ground factor. The result is
            // spread over the thermal envelope area.
            AverageU_Value_TB_W_m2K = ((LengthThermalBridgeAmbient_m * TBLossCoefficientAmbient * TemperatureUserDefinedReductionFactor_Ambient) + (LengthThermalBridgePerimeter_m * TBLossCoefficientPerimeter * TemperatureUserDefinedReductionFactor_Ground) +
                (LengthThermalBridgeFloorSlap_m * TBLossCoefficientFloorSlap * TemperatureUserDefinedReductionFactor_Ground)) / AreaSumThermalEnvelope_m2;
        }
        /// <summary>
        /// This overload passes 1 for both the pump-controlled flag and the operating period. Each
        /// call with a type other than 11 appends a new entry, so repeated calls add duplicates.
        /// </summary>
        public void add_ElectricAuxiliary(int ApplicationType_, int Count_, int Check_InThermalEnvelope_, double NormDemand_)
        {

            // Type 11 adds no entry and ignores Count_ and NormDemand_. It only sets
            // DefaultValuesAuxiliaryEnergy and the in-envelope flag, and a later type 11 call
            // overwrites that flag.
            if (ApplicationType_ != 11)
            {

                electricAuxiliary.Add(new c_ElectricAuxiliary(ApplicationType_, Count_, Check_InThermalEnvelope_, NormDemand_, 1, 1));

            }
            else
            {
                DefaultValuesAuxiliaryEnergy = 1;
                DefaultValuesAuxiliaryEnergy_InThermalEnvelope = Check_InThermalEnvelope_;
            }

        }
        /// <summary>
        /// Same as the four-argument overload, but the pump-controlled flag and operating period
        /// are passed through as given. Type 11 again only sets the default-value fields.
        /// </summary>
        public void add_ElectricAuxiliary(int ApplicationType_, int Count_, int Check_InThermalEnvelope_, double NormDemand_, int Check_PumpControlled_, double PeriodOfOperation_kh_a_)
        {
            if (ApplicationType_ != 11)
            {
                electricAuxiliary.Add(new c_ElectricAuxiliary(ApplicationType_, Count_, Check_InThermalEnvelope_, NormDemand_, Check_PumpControlled_, PeriodOfOperation_kh_a_));
            }
            else
            {
                DefaultValuesAuxiliaryEnergy = 1;
                DefaultValuesAuxiliaryEnergy_InThermalEnvelope = Check_InThermalEnvelope_;
            }
        }
    }
}
