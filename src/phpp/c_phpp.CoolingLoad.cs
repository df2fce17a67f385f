/*
 * Derives the design cooling load of the building from design temperatures, envelope conductances,
 * ventilation, solar radiation and internal gains, and checks whether supply air alone can carry
 * that load. Transmission and ventilation terms follow a loss sign convention: each is
 * -conductance × (outside minus interior). A warmer exterior therefore gives negative values, and
 * the total subtracts them so that they become positive load. The total is clamped at 0 with a
 * warning flag and then divided by the treated floor area. After calc_coolingunits, the method
 * compares the per-m² cooling power the summer airflow can carry with that load and estimates the
 * daily temperature swing from the solar load. It reads many fields that other steps fill, such as
 * areas, U-values, radiation arrays and ventilation results, so it must run after they do.
 */
using System.Linq;

namespace phpp
{
    public partial class c_phpp
    {
        #region cooling

        /// <summary>
        /// The interior design temperature is the overheating limit, so every temperature
        /// difference below is taken against that limit.
        /// </summary>
        private void calc_coolingload()
        {
            ///****************************
            ///Kühllast
            /// ****************************/
            ///

            //Designtemperaturen:
            DesignTemperature_AmbientAir_degreeC = CoolingLoad_AmbientTemperature_degreeC;
            DesignTemperature_Sky_degreeC = CoolingLoad_SkyTemperature;
            DesignTemperature_Ground_degreeC = CoolingLoad_GroundTemperature;
            DesignTemperature_Interior_degreeC = OverheatingLimit_degreeC;

            // Positive when the design exterior is warmer than the interior; for example, 32 °C
            // outside against a 25 °C limit gives 7 K.
            TempDiff_Ambient_Cooling_K = DesignTemperature_AmbientAir_degreeC - DesignTemperature_Interior_degreeC;
            TempDiff_Ground_Cooling_K = DesignTemperature_Ground_degreeC - DesignTemperature_Interior_degreeC;
            // Does not depend on the exterior: an interior limit of 25 °C gives 3 K, and 26 °C
            // gives 2 K.
            TempDiff_Neigbour_Cooling_K = 3 + (25 - DesignTemperature_Interior_degreeC);

            double TempDiff_Adjacent_1_Cooling_K = 0;
            double TempDiff_Adjacent_2_Cooling_K = 0;

            // Loss sign convention: with 100 m² of wall, U 0.15 W/m²K and a 7 K difference, the
            // result is -105 W, which is a heat flow into the building.
            TransmissionHeatLosses_ExteriorWall_AmbientAir_Cooling_W = -1 * AreaExteriorWallAmbient_m2
                                                                    * AverageU_Value_ExteriorWallAmbient_W_m2K
                                                                    * TempDiff_Ambient_Cooling_K;

            TransmissionHeatLosses_ExteriorWall_Ground_Cooling_W = -1 * AreaExteriorWallGround_m2
                                                                * AverageU_Value_ExteriorWallGround_W_m2K
                                                                * TempDiff_Ground_Cooling_K;

            TransmissionHeatLosses_RoofCeiling_AmbientAir_Cooling_W = -1 * AreaRoofCeilingAmbient_m2
                                                                    * AverageU_Value_RoofCeilingAmbient_W_m2K
                                                                    * TempDiff_Ambient_Cooling_K;

            TransmissionHeatLosses_FloorSlab_BasementCeiling_Cooling_W = -1 * AreaFloorSlabBasementCeiling_m2
                                                                    * this.AverageU_Value_FloorSlapBasementCeiling_W_m2K
                                                                    * TempDiff_Ground_Cooling_K;

            // Only the zone string "A" selects the ambient difference. Any other value, including
            // null, falls back to the ground difference.
            if (this.AreaGroupExtention1_TempZone_m2 == "A")
            {
                TempDiff_Adjacent_1_Cooling_K = TempDiff_Ambient_Cooling_K;
            }
            else
            {
                TempDiff_Adjacent_1_Cooling_K = TempDiff_Ground_Cooling_K;
            }

            if (this.AreaGroupExtention2_TempZone_m2 == "A")
            {
                TempDiff_Adjacent_2_Cooling_K = TempDiff_Ambient_Cooling_K;
            }
            else
            {
                TempDiff_Adjacent_2_Cooling_K = TempDiff_Ground_Cooling_K;
            }

            // Groups 1 and 2 both use the ambient reduction factor with the difference chosen
            // above. Group 3 uses its own reduction factor and always the ambient difference.
            TransmissionHeatLosses_Additional_1_Cooling_W = -1
                                                         * this.AreaGroupExtention1_m2 * this.AverageU_Value_GroupExtention1_W_m2K
                                                         * this.TemperatureUserDefinedReductionFactor_Ambient
                                                         * TempDiff_Adjacent_1_Cooling_K;

            TransmissionHeatLosses_Additional_2_Cooling_W = -1
                                                         * this.AreaGroupExtention2_m2 * this.AverageU_Value_GroupExtention2_W_m2K
                                                         * this.TemperatureUserDefinedReductionFactor_Ambient
                                                         * TempDiff_Adjacent_2_Cooling_K;

            TransmissionHeatLosses_Additional_3_Cooling_W = -1
                                                         * this.AreaGroupExtention3_m2 * this.AverageU_Value_GroupExtention3_W_m2K
                                                         * this.TemperatureUserDefinedReductionFactor_GroupExtention3
                                                         * TempDiff_Ambient_Cooling_K;
            //Fenster
            TransmissionHeatLosses_Windows_Cooling_W = -1 * WindowAreaTotal_m2
                                                     * AverageU_Value_WindowTotal_W_m2K
                                                     * TempDiff_Ambient_Cooling_K;

            //Haustüre
            TransmissionHeatLosses_ExteriorDoor_Cooling_W = -1 * AreaExteriorDoor_m2
                                                     * AverageU_Value_ExteriorDoor_W_m2_K
                                                     * TempDiff_Ambient_Cooling_K;

            //Wärmebrücken
            TransmissionHeatLosses_TB_Exterior_Cooling_W = -1 * LengthThermalBridgeAmbient_m
                                                        * TBLossCoefficientAmbient
                                                        * TempDiff_Ambient_Cooling_K;

            TransmissionHeatLosses_TB_Perimeter_Cooling_W = -1 * LengthThermalBridgePerimeter_m
                                                     * TBLossCoefficientPerimeter
                                                     * TempDiff_Ground_Cooling_K;

            TransmissionHeatLosses_TB_Ground_Cooling_W = -1 * LengthThermalBridgeFloorSlap_m
                                                     * TBLossCoefficientFloorSlap
                                                     * TempDiff_Ground_Cooling_K;

            //from neighbour building
            TransmissionHeatLosses_Wall_Neigbour_Cooling_W = -1 * AreaWallToNeighbour_m2
                                                         * AverageU_Value_WallToNeighbour_W_m2K
                                                         * TempDiff_Neigbour_Cooling_K;

            //Strahlungskorrektur
            RadiationCorrection_Cooling_W =
                CorrectionConductanceAir * TempDiff_Ambient_Cooling_K
                + CorrectionConductanceSky * (DesignTemperature_Sky_degreeC - DesignTemperature_Interior_degreeC);

            // The sign is flipped so that the radiation correction follows the same loss
            // convention as the transmission terms it is summed with.
            RadiationCorrection_Cooling_W *= -1;

            //Summe:
            TransmissionHeatLosses_Total_Cooling_W = TransmissionHeatLosses_ExteriorWall_AmbientAir_Cooling_W
                                                  + TransmissionHeatLosses_ExteriorWall_Ground_Cooling_W
                                                  + TransmissionHeatLosses_RoofCeiling_AmbientAir_Cooling_W
                                                  + TransmissionHeatLosses_FloorSlab_BasementCeiling_Cooling_W
                                                  + TransmissionHeatLosses_Windows_Cooling_W
                                                  + TransmissionHeatLosses_ExteriorDoor_Cooling_W
                                                  + TransmissionHeatLosses_TB_Exterior_Cooling_W
                                                  + TransmissionHeatLosses_TB_Perimeter_Cooling_W
                                                  + TransmissionHeatLosses_TB_Ground_Cooling_W
                                                  + TransmissionHeatLosses_Wall_Neigbour_Cooling_W
                                                  + RadiationCorrection_Cooling_W
                                                  + TransmissionHeatLosses_Additional_1_Cooling_W
                                                  + TransmissionHeatLosses_Additional_2_Cooling_W
                                                  + TransmissionHeatLosses_Additional_3_Cooling_W
                ;

            //Lüftungswärmeverlust für Lüftung im Sommer
            //Frisch- und Fortluft
            VentilationHeatLoad_Ambient_Cooling_W =
                -1 * this.VentilationConductanceAmbient_W_K
                * TempDiff_Ambient_Cooling_K;

            // Same sign convention as transmission; a warmer ground gives a negative value.
            VentilationHeatLoad_Ground_Cooling_W = -1 * this.VentilationConductanceGround1_W_K
                                                * TempDiff_Ground_Cooling_K;

            //Entwärmung der aktiven Luftströme
            HeatRemoval_WindowVentilation_W = this.Net_WindowVentilation_kWh[12] / 0.024;
            // Dividing by 0.024 equals multiplying by 1000 and dividing by 24, so 2.4 kWh becomes
            // 100 W. Both heat-removal terms are read from index 12 of their arrays.
            HeatRemoval_NightVentilation_W = this.Net_NightVentilation_kWh[12] / 0.024;

            //Summe
            VentilationHeatLoad_Total_Cooling_W = VentilationHeatLoad_Ambient_Cooling_W
                                        + VentilationHeatLoad_Ground_Cooling_W
                                        + HeatRemoval_WindowVentilation_W
                                        + HeatRemoval_NightVentilation_W;

            //Solare Wärmegewinne
            SolarHeatGain_North_Cooling_W = this.WindowAreaNorth_m2 * this.G_ValueWindowNorth * this.ReductionFactorSolarRadiation_Window_North_Cooling *RadiationNorthMonthly[14];

            // Each orientation uses window area × g-value × cooling reduction factor × the
            // radiation value at index 14. For example, 10 m² × 0.5 × 0.6 × 300 gives 900 W.
            SolarHeatGain_East_Cooling_W = this.WindowAreaEast_m2 * this.G_ValueWindowEast * this.ReductionFactorSolarRadiation_Window_East_Cooling *RadiationEastMonthly[14];

            SolarHeatGain_South_Cooling_W = this.WindowAreaSouth_m2 * this.G_ValueWindowSouth * this.ReductionFactorSolarRadiation_Window_South_Cooling * RadiationSouthMonthly[14];

            SolarHeatGain_West_Cooling_W = this.WindowAreaWest_m2 * this.G_ValueWindowWest * this.ReductionFactorSolarRadiation_Window_West_Cooling * RadiationWestMonthly[14];

            SolarHeatGain_Horizontal_Cooling_W = this.WindowAreaHorizontal_m2 * this.G_ValueWindowHorizontal * this.ReductionFactorSolarRadiation_Window_Horizontal_Cooling * RadiationHorizontalMonthly[14];

            // The opaque-surface gain is taken directly from index 12 without further scaling.
            SolarHeatGain_opaque_Cooling_W = SumRadiatonSurfaces[12];

            HeatGain_SolarHeatLoad_W = SolarHeatGain_North_Cooling_W
                                    + SolarHeatGain_East_Cooling_W
                                    + SolarHeatGain_South_Cooling_W
                                    + SolarHeatGain_West_Cooling_W
                                    + SolarHeatGain_Horizontal_Cooling_W
                                    + SolarHeatGain_opaque_Cooling_W;

            //Interner Wärmeeintrag
            SpecificInternalPower_Cooling_W_m2 = SpecificPowerInternal_W_m2 + 1;
            // One W/m² is added to the specific internal power before it is multiplied by the
            // floor area; for example, 2.1 + 1 = 3.1 W/m² over 100 m² gives 310 W.
            InternalHeatLoad_Cooling_W = SpecificInternalPower_Cooling_W_m2 * TreatedFloorArea_m2;

            //********************************************************
            //Berechnung der Sommerlast bei Kühlung:
            CoolingLoad_Total_W = -1 * TransmissionHeatLosses_Total_Cooling_W
                                - VentilationHeatLoad_Total_Cooling_W
                                + HeatGain_SolarHeatLoad_W
                                + InternalHeatLoad_Cooling_W;

            //Verlässliche Überprüfung der Kühllast
            if (CoolingLoad_Total_W < 0)
            {
                // The loss terms are negative when heat flows in, so subtracting them turns that
                // inflow into positive load. A net negative result is reported through
                // WarningCoolingLoad and replaced by 0, so the specific load is never negative.
                WarningCoolingLoad = 1;
                CoolingLoad_Total_W = 0;
            }
            else
            {
                // The warning is cleared on every run that gives a non-negative load, so it
                // reflects only the latest calculation.
                WarningCoolingLoad = 0;
            }

            //Aussgabe Spezifische Kühllast W/m²
            SpecificMaximumCoolingLoad_W_m2 = CoolingLoad_Total_W / TreatedFloorArea_m2;

            ///****************************
            ///Kühlregister
            /// ****************************/
            ///

            calc_coolingunits();

            ///***********************************
            ///Transportable Kühlleistung
            /// ***********************************
            ///

            //Min-Wert für Zuluft
            MinimalSupplyAirTemperature_degreeC = DesignTemperature_AmbientAir_degreeC - 0.8235294117647058 * (DesignTemperature_AmbientAir_degreeC - MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC);

            //Zulufttemperatur bzw. Nachkühlung nach Wärmerückgewinnung
            SupplyAirTemperatureWithoutCooling_degreeC = OverheatingLimit_degreeC + (1 - EffectiveHeatRecoveryEfficiency) * (1 - HeatRecoveryEfficiencySHX) * (DesignTemperature_AmbientAir_degreeC - OverheatingLimit_degreeC) + HeatRecoveryEfficiencySHX * (DesignTemperature_Ground_degreeC - OverheatingLimit_degreeC);

            //Potenzielle transportable Kühlleistung
            CoolingLoad_SupplyAir_transportable_W = (SupplyAirTemperatureWithoutCooling_degreeC - MinimalSupplyAirTemperature_degreeC) * this.MechanicalVentilationSummer_1_h * c_Wert_Luft * this.RoomVentilationVolume_m3;

            //Transportable Kühlleistung mit Luftstrom
            SpecificCoolingLoad_SupplyAir_transportable_W_m2 = CoolingLoad_SupplyAir_transportable_W / this.TreatedFloorArea_m2;

            //Vergleich
            if (SpecificCoolingLoad_SupplyAir_transportable_W_m2 >= SpecificMaximumCoolingLoad_W_m2)
            {
                // "ja" means the per-m² power that the summer airflow can carry reaches the
                // specific cooling load. That power runs from the supply temperature without
                // cooling down to the minimum supply temperature. For example, 32 °C outside and a
                // 12 °C coil minimum give 32 - 0.8235 × 20, about 15.5 °C, as that minimum.
                AirConditioningthroughSupplyAirPossible = "ja";
            }
            else
            {
                // With a summer air change of 0, the transportable power is 0, so any positive
                // cooling load gives "nein".
                AirConditioningthroughSupplyAirPossible = "nein";
            }

            ///************************************
            ///Temperaturschwankung durch solare Einträge
            /// ***********************************
            ///

            DailyTemperatureSwingDueToSolarLoad_K = (HeatGain_SolarHeatLoad_W * 24) / (SpecificCapacity_Wh_m2K * TreatedFloorArea_m2);
        }


        #endregion
    }



}
