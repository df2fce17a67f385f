/*
 * Computes the peak cooling load for the design condition selected by CoolingLoadCondition1, then
 * judges whether the supply air alone can carry it. Design temperatures are set first and turned
 * into temperature differences, which feed per-component transmission and ventilation terms, solar
 * gains by orientation, and an internal gain. Each intermediate result is written into arrays at
 * the CoolingLoadCondition1 slot, and the final block copies those slots into scalar fields of the
 * same names without the "2". The class's shared fields carry all inputs and results, so the
 * inputs must be filled before calc_coolingload runs.
 */
using System.Windows.Forms;
using Newtonsoft.Json;

namespace passive
{
    public partial class c_passive
    {
        void calc_coolingload()
        {
            // Every array in this method is read and written at the CoolingLoadCondition1 slot, so
            // that index must be in range for all of them; the interior design temperature is the
            // overheating limit.
            DesignTemperature_AmbientAir_degreeC[CoolingLoadCondition1] = CoolingLoad_AmbientTemperature_degreeC[CoolingLoadCondition1];
            DesignTemperature_Sky_degreeC[CoolingLoadCondition1] = CoolingLoad_SkyTemperature[CoolingLoadCondition1];
            DesignTemperature_Ground_degreeC[CoolingLoadCondition1] = CoolingLoad_GroundTemperature;
            DesignTemperature_Interior_degreeC[CoolingLoadCondition1] = OverheatingLimit_degreeC;

            // A difference is positive when outside is warmer than inside, e.g. ambient 30 °C and
            // limit 25 °C gives +5 K.
            TempDiff_Ambient_Cooling_K[CoolingLoadCondition1] = DesignTemperature_AmbientAir_degreeC[CoolingLoadCondition1] - DesignTemperature_Interior_degreeC[CoolingLoadCondition1];
            TempDiff_Ground_Cooling_K[CoolingLoadCondition1] = DesignTemperature_Ground_degreeC[CoolingLoadCondition1] - DesignTemperature_Interior_degreeC[CoolingLoadCondition1];
            // The neighbour difference ignores outdoor temperatures: with an interior of 25 °C it
            // is 3 + 0 = 3 K, and each degree above 25 lowers it by one.
            TempDiff_Neigbour_Cooling_K[CoolingLoadCondition1] = 3.0 + (25.0 - DesignTemperature_Interior_degreeC[CoolingLoadCondition1]);

            // Each term is -A·U·ΔT, so heat flowing in comes out negative; e.g. 100 m² at U 0.15
            // with ΔT +5 K gives -75 W, which later adds +75 W to the cooling load.
            TransmissionHeatLosses_ExteriorWall_AmbientAir_Cooling2_W[CoolingLoadCondition1] = -1.0 * AreaExteriorWallAmbient_m2 * AverageU_Value_ExteriorWallAmbient_W_m2K * TempDiff_Ambient_Cooling_K[CoolingLoadCondition1];
            TransmissionHeatLosses_ExteriorWall_Ground_Cooling2_W[CoolingLoadCondition1] = -1.0 * AreaExteriorWallGround_m2 * AverageU_Value_ExteriorWallGround_W_m2K * TempDiff_Ground_Cooling_K[CoolingLoadCondition1];
            TransmissionHeatLosses_RoofCeiling_AmbientAir_Cooling2_W[CoolingLoadCondition1] = -1.0 * AreaRoofCeilingAmbient_m2 * AverageU_Value_RoofCeilingAmbient_W_m2K * TempDiff_Ambient_Cooling_K[CoolingLoadCondition1];
            TransmissionHeatLosses_FloorSlab_BasementCeiling_Cooling2_W[CoolingLoadCondition1] = -1.0 * AreaFloorSlabBasementCeiling_m2 * AverageU_Value_FloorSlapBasementCeiling_W_m2K * TempDiff_Ground_Cooling_K[CoolingLoadCondition1];
            double c_2_1, c_2_2;
            // A zone string equal to "A" picks the ambient difference; any other value, including
            // null, picks the ground difference.
            if (AreaGroupExtention1_TempZone_m2 == "A")
                c_2_1 = TempDiff_Ambient_Cooling_K[CoolingLoadCondition1];
            else
                c_2_1 = TempDiff_Ground_Cooling_K[CoolingLoadCondition1];
            if (AreaGroupExtention2_TempZone_m2 == "A")
                c_2_2 = TempDiff_Ambient_Cooling_K[CoolingLoadCondition1];
            else
                c_2_2 = TempDiff_Ground_Cooling_K[CoolingLoadCondition1];

            // The first two extension groups both scale by
            // TemperatureUserDefinedReductionFactor_Ambient, while group 3 uses its own factor and
            // always the ambient difference.
            TransmissionHeatLosses_Additional_1_Cooling2_W[CoolingLoadCondition1] = -1.0 * AreaGroupExtention1_m2 * AverageU_Value_GroupExtention1_W_m2K * TemperatureUserDefinedReductionFactor_Ambient * c_2_1;
            TransmissionHeatLosses_Additional_2_Cooling2_W[CoolingLoadCondition1] = -1.0 * AreaGroupExtention2_m2 * AverageU_Value_GroupExtention2_W_m2K * TemperatureUserDefinedReductionFactor_Ambient * c_2_2;
            TransmissionHeatLosses_Additional_3_Cooling2_W[CoolingLoadCondition1] = -1.0 * AreaGroupExtention3_m2 * AverageU_Value_GroupExtention3_W_m2K * TemperatureUserDefinedReductionFactor_GroupExtention3 * TempDiff_Ambient_Cooling_K[CoolingLoadCondition1];
            TransmissionHeatLosses_Windows_Cooling2_W[CoolingLoadCondition1] = -1.0 * WindowAreaTotal_m2 * AverageU_Value_WindowTotal_W_m2K * TempDiff_Ambient_Cooling_K[CoolingLoadCondition1];
            TransmissionHeatLosses_ExteriorDoor_Cooling2_W[CoolingLoadCondition1] = -1.0 * AreaExteriorDoor_m2 * AverageU_Value_ExteriorDoor_W_m2_K * TempDiff_Ambient_Cooling_K[CoolingLoadCondition1];
            // Thermal bridge terms use length times a linear loss coefficient instead of area
            // times U, with the same sign rule as the surface terms.
            TransmissionHeatLosses_TB_Exterior_Cooling2_W[CoolingLoadCondition1] = -1.0 * LengthThermalBridgeAmbient_m * TBLossCoefficientAmbient * TempDiff_Ambient_Cooling_K[CoolingLoadCondition1];
            TransmissionHeatLosses_TB_Perimeter_Cooling2_W[CoolingLoadCondition1] = -1.0 * LengthThermalBridgePerimeter_m * TBLossCoefficientPerimeter * TempDiff_Ground_Cooling_K[CoolingLoadCondition1];
            TransmissionHeatLosses_TB_Ground_Cooling2_W[CoolingLoadCondition1] = -1.0 * LengthThermalBridgeFloorSlap_m * TBLossCoefficientFloorSlap * TempDiff_Ground_Cooling_K[CoolingLoadCondition1];
            TransmissionHeatLosses_Wall_Neigbour_Cooling2_W[CoolingLoadCondition1] = -1.0 * AreaWallToNeighbour_m2 * AverageU_Value_WallToNeighbour_W_m2K * TempDiff_Neigbour_Cooling_K[CoolingLoadCondition1];
            // Combines an air term with a sky term based on sky minus interior temperature; the
            // following negation gives it the same sign convention as the transmission terms.
            RadiationCorrection_Cooling_W[CoolingLoadCondition1] = CorrectionConductanceAir * TempDiff_Ambient_Cooling_K[CoolingLoadCondition1] + CorrectionConductanceSky * (DesignTemperature_Sky_degreeC[CoolingLoadCondition1] - DesignTemperature_Interior_degreeC[CoolingLoadCondition1]);
            RadiationCorrection_Cooling_W[CoolingLoadCondition1] *= -1.0;
            // Summing all fourteen parts gives a total that is negative when the envelope gains
            // heat overall.
            TransmissionHeatLosses_Total_Cooling2_W[CoolingLoadCondition1] = TransmissionHeatLosses_ExteriorWall_AmbientAir_Cooling2_W[CoolingLoadCondition1] + TransmissionHeatLosses_ExteriorWall_Ground_Cooling2_W[CoolingLoadCondition1] + TransmissionHeatLosses_RoofCeiling_AmbientAir_Cooling2_W[CoolingLoadCondition1] + TransmissionHeatLosses_FloorSlab_BasementCeiling_Cooling2_W[CoolingLoadCondition1] + TransmissionHeatLosses_Windows_Cooling2_W[CoolingLoadCondition1] + TransmissionHeatLosses_ExteriorDoor_Cooling2_W[CoolingLoadCondition1] + TransmissionHeatLosses_TB_Exterior_Cooling2_W[CoolingLoadCondition1] + TransmissionHeatLosses_TB_Perimeter_Cooling2_W[CoolingLoadCondition1] + TransmissionHeatLosses_TB_Ground_Cooling2_W[CoolingLoadCondition1] + TransmissionHeatLosses_Wall_Neigbour_Cooling2_W[CoolingLoadCondition1] + RadiationCorrection_Cooling_W[CoolingLoadCondition1] + TransmissionHeatLosses_Additional_1_Cooling2_W[CoolingLoadCondition1] + TransmissionHeatLosses_Additional_2_Cooling2_W[CoolingLoadCondition1] + TransmissionHeatLosses_Additional_3_Cooling2_W[CoolingLoadCondition1];

            // Ventilation terms follow the same -conductance·ΔT sign rule, split between ambient
            // and ground conductances.
            VentilationHeatLoad_Ambient_Cooling_W = -1.0 * VentilationConductanceAmbient_W_K * TempDiff_Ambient_Cooling_K[CoolingLoadCondition1];
            VentilationHeatLoad_Ground_Cooling_W = -1.0 * VentilationConductanceGround1_W_K * TempDiff_Ground_Cooling_K[CoolingLoadCondition1];

            // Dividing by 0.024 equals multiplying by 1000/24, spreading a kWh figure over 24
            // hours as mean watts: 1.2 kWh becomes 50 W.
            HeatRemoval_WindowVentilation_W = Net_WindowVentilation_kWh[12] / 0.024;
            HeatRemoval_NightVentilation_W = Net_NightVentilation_kWh[12] / 0.024;
            // Because this total is negated in the final sum, positive window and night
            // ventilation values lower the cooling load.
            VentilationHeatLoad_Total_Cooling2_W[CoolingLoadCondition1] = VentilationHeatLoad_Ambient_Cooling_W + VentilationHeatLoad_Ground_Cooling_W + HeatRemoval_WindowVentilation_W + HeatRemoval_NightVentilation_W;
            // Each orientation's window gain is area times g-value times reduction factor times
            // the radiation value at index 14 of that orientation's array.
            SolarHeatGain_North_Cooling2_W[CoolingLoadCondition1] = WindowAreaNorth_m2 * G_ValueWindowNorth * ReductionFactorSolarRadiation_Window_North_Cooling * RadiationNorthMonthly[14];
            SolarHeatGain_East_Cooling2_W[CoolingLoadCondition1] = WindowAreaEast_m2 * G_ValueWindowEast * ReductionFactorSolarRadiation_Window_East_Cooling * RadiationEastMonthly[14];
            SolarHeatGain_South_Cooling2_W[CoolingLoadCondition1] = WindowAreaSouth_m2 * G_ValueWindowSouth * ReductionFactorSolarRadiation_Window_South_Cooling * RadiationSouthMonthly[14];
            SolarHeatGain_West_Cooling2_W[CoolingLoadCondition1] = WindowAreaWest_m2 * G_ValueWindowWest * ReductionFactorSolarRadiation_Window_West_Cooling * RadiationWestMonthly[14];
            SolarHeatGain_Horizontal_Cooling2_W[CoolingLoadCondition1] = WindowAreaHorizontal_m2 * G_ValueWindowHorizontal * ReductionFactorSolarRadiation_Window_Horizontal_Cooling * RadiationHorizontalMonthly[14];

            // Opaque surface gain is taken directly from index 12 of SumRadiatonSurfaces rather
            // than computed here.
            SolarHeatGain_opaque_Cooling2_W[CoolingLoadCondition1] = SumRadiatonSurfaces[12];
            HeatGain_SolarHeatLoad2_W[CoolingLoadCondition1] = SolarHeatGain_North_Cooling2_W[CoolingLoadCondition1] + SolarHeatGain_East_Cooling2_W[CoolingLoadCondition1] + SolarHeatGain_South_Cooling2_W[CoolingLoadCondition1] + SolarHeatGain_West_Cooling2_W[CoolingLoadCondition1] + SolarHeatGain_Horizontal_Cooling2_W[CoolingLoadCondition1] + SolarHeatGain_opaque_Cooling2_W[CoolingLoadCondition1];
            // Adds 1.0 W/m² to the internal power before scaling by floor area, e.g. 2.1 W/m² over
            // 150 m² gives 3.1 × 150 = 465 W.
            SpecificInternalPower_Cooling_W_m2 = SpecificPowerInternal_W_m2 + 1.0;
            InternalHeatLoad_Cooling_W = SpecificInternalPower_Cooling_W_m2 * TreatedFloorArea_m2;
            // Load equals inflow through envelope and ventilation (their negated totals) plus
            // solar and internal gains.
            CoolingLoad_Total_W = -1.0 * TransmissionHeatLosses_Total_Cooling2_W[CoolingLoadCondition1] + -1.0 * VentilationHeatLoad_Total_Cooling2_W[CoolingLoadCondition1] + HeatGain_SolarHeatLoad2_W[CoolingLoadCondition1] + InternalHeatLoad_Cooling_W;
            // A negative load is clamped to zero and flagged through WarningCoolingLoad, so the
            // stored load is never negative; otherwise the flag is reset to 0.
            if (CoolingLoad_Total_W < 0.0)
            {
                WarningCoolingLoad = 1;
                CoolingLoad_Total_W = 0.0;
            }
            else
                WarningCoolingLoad = 0;
            // A zero TreatedFloorArea_m2 gives infinity or NaN here, since double division does
            // not throw.
            SpecificMaximumCoolingLoad2_W_m2[CoolingLoadCondition1] = CoolingLoad_Total_W / TreatedFloorArea_m2;
            // calc_coolingunits is called after the total and specific load are stored and before
            // the supply air figures are computed.
            calc_coolingunits();
            // Places the lowest supply temperature a fixed fraction of the way from ambient down
            // to the coil surface minimum, so it lies between the two when the coil is colder.
            MinSupplyAirTemperature_degreeC = DesignTemperature_AmbientAir_degreeC[CoolingLoadCondition1] - 0.8235294117647058 * (DesignTemperature_AmbientAir_degreeC[CoolingLoadCondition1] - MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC);
            // Starts at the overheating limit and adds the ambient excess left after both heat
            // recovery stages, plus the ground exchanger's share; e.g. limit 25, ambient 35,
            // efficiency 0.8, SHX 0 gives 25 + 0.2 × 10 = 27 °C.
            SupplyAirTemperatureWithoutCooling_degreeC[CoolingLoadCondition1] = OverheatingLimit_degreeC + (1.0 - EffectiveHeatRecoveryEfficiency) * (1.0 - HeatRecoveryEfficiencySHX) * (DesignTemperature_AmbientAir_degreeC[CoolingLoadCondition1] - OverheatingLimit_degreeC) + HeatRecoveryEfficiencySHX * (DesignTemperature_Ground_degreeC[CoolingLoadCondition1] - OverheatingLimit_degreeC);

            // Transportable load is the temperature drop available to the supply air times air
            // change rate, c_Wert_Luft and room volume.
            CoolingLoad_SupplyAir_transportable_W[CoolingLoadCondition1] = (SupplyAirTemperatureWithoutCooling_degreeC[CoolingLoadCondition1] - MinSupplyAirTemperature_degreeC) * MechanicalVentilationSummer_1_h * c_Wert_Luft * RoomVentilationVolume_m3;
            SpecificCoolingLoad_SupplyAir_transportable_W_m2[CoolingLoadCondition1] = CoolingLoad_SupplyAir_transportable_W[CoolingLoadCondition1] / TreatedFloorArea_m2;
            // Equality counts as enough, so a supply air capacity exactly matching the specific
            // load sets the flag true.
            if (SpecificCoolingLoad_SupplyAir_transportable_W_m2[CoolingLoadCondition1] >= SpecificMaximumCoolingLoad2_W_m2[CoolingLoadCondition1])
                AirConditioningViaSupplyAirIsPossible = true;
            else
                AirConditioningViaSupplyAirIsPossible = false;

            // Daily swing is a full day of solar gain over the building's heat capacity, e.g. 2000
            // W × 24 / (60 Wh/m²K × 200 m²) = 4 K.
            DailyTemperatureSwingDueToSolarLoad_K = HeatGain_SolarHeatLoad2_W[CoolingLoadCondition1] * 24.0 / (SpecificCapacity_Wh_m2K * TreatedFloorArea_m2);
            // From here the results for the chosen condition are copied into scalar fields; these
            // copies must follow all the array writes above, or they would carry stale values.
            TransmissionHeatLosses_ExteriorWall_AmbientAir_Cooling_W = TransmissionHeatLosses_ExteriorWall_AmbientAir_Cooling2_W[CoolingLoadCondition1];
            TransmissionHeatLosses_ExteriorWall_Ground_Cooling_W = TransmissionHeatLosses_ExteriorWall_Ground_Cooling2_W[CoolingLoadCondition1];
            TransmissionHeatLosses_RoofCeiling_AmbientAir_Cooling_W = TransmissionHeatLosses_RoofCeiling_AmbientAir_Cooling2_W[CoolingLoadCondition1];
            TransmissionHeatLosses_FloorSlab_BasementCeiling_Cooling_W = TransmissionHeatLosses_FloorSlab_BasementCeiling_Cooling2_W[CoolingLoadCondition1];
            TransmissionHeatLosses_Additional_1_Cooling_W = TransmissionHeatLosses_Additional_1_Cooling2_W[CoolingLoadCondition1];
            TransmissionHeatLosses_Additional_2_Cooling_W = TransmissionHeatLosses_Additional_2_Cooling2_W[CoolingLoadCondition1];
            TransmissionHeatLosses_Additional_3_Cooling_W = TransmissionHeatLosses_Additional_3_Cooling2_W[CoolingLoadCondition1];
            TransmissionHeatLosses_Windows_Cooling_W = TransmissionHeatLosses_Windows_Cooling2_W[CoolingLoadCondition1];
            TransmissionHeatLosses_ExteriorDoor_Cooling_W = TransmissionHeatLosses_ExteriorDoor_Cooling2_W[CoolingLoadCondition1];
            TransmissionHeatLosses_TB_Exterior_Cooling_W = TransmissionHeatLosses_TB_Exterior_Cooling2_W[CoolingLoadCondition1];
            TransmissionHeatLosses_TB_Perimeter_Cooling_W = TransmissionHeatLosses_TB_Perimeter_Cooling2_W[CoolingLoadCondition1];
            TransmissionHeatLosses_TB_Ground_Cooling_W = TransmissionHeatLosses_TB_Ground_Cooling2_W[CoolingLoadCondition1];
            TransmissionHeatLosses_Wall_Neigbour_Cooling_W = TransmissionHeatLosses_Wall_Neigbour_Cooling2_W[CoolingLoadCondition1];
            TransmissionHeatLosses_Total_Cooling_W = TransmissionHeatLosses_Total_Cooling2_W[CoolingLoadCondition1];
            VentilationHeatLoad_Total_Cooling_W = VentilationHeatLoad_Total_Cooling2_W[CoolingLoadCondition1];
            SolarHeatGain_North_Cooling_W = SolarHeatGain_North_Cooling2_W[CoolingLoadCondition1];
            SolarHeatGain_East_Cooling_W = SolarHeatGain_East_Cooling2_W[CoolingLoadCondition1];
            SolarHeatGain_South_Cooling_W = SolarHeatGain_South_Cooling2_W[CoolingLoadCondition1];
            SolarHeatGain_West_Cooling_W = SolarHeatGain_West_Cooling2_W[CoolingLoadCondition1];
            SolarHeatGain_Horizontal_Cooling_W = SolarHeatGain_Horizontal_Cooling2_W[CoolingLoadCondition1];
            SolarHeatGain_opaque_Cooling_W = SolarHeatGain_opaque_Cooling2_W[CoolingLoadCondition1];
            HeatGain_SolarHeatLoad_W = HeatGain_SolarHeatLoad2_W[CoolingLoadCondition1];
            // The clamped CoolingLoad_Total_W is stored back into the per-condition array, so the
            // array never holds a negative load.
            CoolingLoad_Total2_W[CoolingLoadCondition1] = CoolingLoad_Total_W;
            SpecificMaximumCoolingLoad_W_m2 = SpecificMaximumCoolingLoad2_W_m2[CoolingLoadCondition1];
            CoolingLoadTransportablebySupplyAir_W = CoolingLoad_SupplyAir_transportable_W[CoolingLoadCondition1];
            SpecificCoolingLoadTransportablebySupplyAir_W_m2 = SpecificCoolingLoad_SupplyAir_transportable_W_m2[CoolingLoadCondition1];
        }
    }
}
