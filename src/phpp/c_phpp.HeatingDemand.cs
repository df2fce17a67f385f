/*
 * Computes an annual heat balance on the shared fields of c_phpp: transmission losses per envelope
 * group, rescaled to the set interior temperature, plus ventilation losses, less utilised solar
 * and internal gains, give the annual and per-floor-area heating demand. calc_heatingdemand only
 * reads its inputs, including the 20-degree window losses, HeatingDegreeHours and the area,
 * thermalBridge and window lists, so these must hold values before it runs. Per-element losses are
 * written back onto each list entry, and NaN totals are zeroed with a code added to errorCodes.
 * add_ElectricityDemand appends entries to electricityDemand, adding a second, derived entry for
 * application type 3.
 */
using System;

namespace phpp
{
    public partial class c_phpp
    {
        #region CalculateHeatingDemand
        private void calc_heatingdemand()
        {
            // Each degree of interior temperature above 20 adds HeatingDays * 0.024 to the degree
            // hours, and each degree below subtracts it. For example, 21 degrees with 200 heating
            // days adds 4.8.
            HeatingDegreeHoursIndoorTempCorrected = (HeatingDegreeHours + (InteriorTemperature_degreeC - 20.0) * HeatingDays * 0.024);
            TransmissionLossesWindowsNorth_kWh_a = (TransmissionLossesWindowsNorth_20degree_kWh_a * HeatingDegreeHoursIndoorTempCorrected / HeatingDegreeHours);
            TransmissionLossesWindowsEast_kWh_a = (TransmissionLossesWindowsEast_20degree_kWh_a * HeatingDegreeHoursIndoorTempCorrected / HeatingDegreeHours);
            TransmissionLossesWindowsSouth_kWh_a = (TransmissionLossesWindowsSouth_20degree_kWh_a * HeatingDegreeHoursIndoorTempCorrected / HeatingDegreeHours);
            TransmissionLossesWindowsWest_kWh_a = (TransmissionLossesWindowsWest_20degree_kWh_a * HeatingDegreeHoursIndoorTempCorrected / HeatingDegreeHours);
            TransmissionLossesWindowsHorizontal_kWh_a = (TransmissionLossesWindowsHorizontal_20degree_kWh_a * HeatingDegreeHoursIndoorTempCorrected / HeatingDegreeHours);
            // Opaque components are area * U-value * reduction factor * corrected degree hours.
            // Walls, roof and door use the ambient factor, while ground-contact walls, floor slab,
            // perimeter and floor-slab bridges use the ground factor.
            TransmissionLosses_ExteriorWall_AmbientAir_kWh_a = (AreaExteriorWallAmbient_m2 * AverageU_Value_ExteriorWallAmbient_W_m2K * TemperatureUserDefinedReductionFactor_Ambient * HeatingDegreeHoursIndoorTempCorrected);
            TransmissionLosses_ExteriorWall_Ground_kWh_a = (AreaExteriorWallGround_m2 * AverageU_Value_ExteriorWallGround_W_m2K * TemperatureUserDefinedReductionFactor_Ground * HeatingDegreeHoursIndoorTempCorrected);
            TransmissionLosses_RoofCeiling_AmbientAir_kWh_a = (AreaRoofCeilingAmbient_m2 * AverageU_Value_RoofCeilingAmbient_W_m2K * TemperatureUserDefinedReductionFactor_Ambient * HeatingDegreeHoursIndoorTempCorrected);
            TransmissionLosses_FloorSlab_BasementCeiling_kWh_a = (AreaFloorSlabBasementCeiling_m2 * AverageU_Value_FloorSlapBasementCeiling_W_m2K * TemperatureUserDefinedReductionFactor_Ground * HeatingDegreeHoursIndoorTempCorrected);
            double TemperatureUserDefinedReductionFactor_GroupExtention1A;
            // A zone of exactly "A" selects the ambient factor, and any other value selects the
            // ground factor. The result is reused for area group 12 in the loop below.
            if (AreaGroupExtention1_TempZone_m2 == "A") { TemperatureUserDefinedReductionFactor_GroupExtention1A = TemperatureUserDefinedReductionFactor_Ambient; }
            else { TemperatureUserDefinedReductionFactor_GroupExtention1A = TemperatureUserDefinedReductionFactor_Ground; }
            double TemperatureUserDefinedReductionFactor_GroupExtention1B;
            if (AreaGroupExtention2_TempZone_m2 == "A") { TemperatureUserDefinedReductionFactor_GroupExtention1B = TemperatureUserDefinedReductionFactor_Ambient; }
            else { TemperatureUserDefinedReductionFactor_GroupExtention1B = TemperatureUserDefinedReductionFactor_Ground; }
            TransmissionLosses_Extention1_kWh_a = (AreaGroupExtention1_m2 * AverageU_Value_GroupExtention1_W_m2K * TemperatureUserDefinedReductionFactor_GroupExtention1A * HeatingDegreeHoursIndoorTempCorrected);
            TransmissionLosses_Extention2_kWh_a = (AreaGroupExtention2_m2 * AverageU_Value_GroupExtention2_W_m2K * TemperatureUserDefinedReductionFactor_GroupExtention1B * HeatingDegreeHoursIndoorTempCorrected);
            // Extension group 3 takes its reduction factor from a field instead of choosing one by
            // zone.
            TransmissionLosses_Extention3_kWh_a = (AreaGroupExtention3_m2 * AverageU_Value_GroupExtention3_W_m2K * TemperatureUserDefinedReductionFactor_GroupExtention3 * HeatingDegreeHoursIndoorTempCorrected);
            // Window losses enter the total through this single rescaled window total, not through
            // the directional values.
            TransmissionLosses_Windows_kWh_a = (TransmissionLossesWindowsTotal_kWh_a * HeatingDegreeHoursIndoorTempCorrected / HeatingDegreeHours);
            TransmissionLosses_ExteriorDoor_kWh_a = (AreaExteriorDoor_m2 * AverageU_Value_ExteriorDoor_W_m2_K * TemperatureUserDefinedReductionFactor_Ambient * HeatingDegreeHoursIndoorTempCorrected);
            TransmissionLosses_TB_Exterior_kWh_a = (LengthThermalBridgeAmbient_m * TBLossCoefficientAmbient * TemperatureUserDefinedReductionFactor_Ambient * HeatingDegreeHoursIndoorTempCorrected);
            TransmissionLosses_TB_Perimeter_kWh_a = (LengthThermalBridgePerimeter_m * TBLossCoefficientPerimeter * TemperatureUserDefinedReductionFactor_Ground * HeatingDegreeHoursIndoorTempCorrected);
            TransmissionLosses_TB_Ground_kWh_a = (LengthThermalBridgeFloorSlap_m * TBLossCoefficientFloorSlap * TemperatureUserDefinedReductionFactor_Ground * HeatingDegreeHoursIndoorTempCorrected);
            // Sums twelve component losses, and this sum is the value checked for NaN further
            // down.
            TransmissionLosses_Total_kWh_a = (TransmissionLosses_ExteriorWall_AmbientAir_kWh_a + TransmissionLosses_ExteriorWall_Ground_kWh_a + TransmissionLosses_RoofCeiling_AmbientAir_kWh_a + TransmissionLosses_FloorSlab_BasementCeiling_kWh_a + TransmissionLosses_Windows_kWh_a + TransmissionLosses_Extention1_kWh_a + TransmissionLosses_Extention2_kWh_a + TransmissionLosses_Extention3_kWh_a + TransmissionLosses_ExteriorDoor_kWh_a + TransmissionLosses_TB_Exterior_kWh_a + TransmissionLosses_TB_Perimeter_kWh_a + TransmissionLosses_TB_Ground_kWh_a);
            // Sets each area's own loss from its group number. The tests are separate ifs on
            // distinct values, so at most one applies. Entries in any other group keep whatever
            // loss they already held.
            for (int iArea = 0; iArea < area.Count; iArea++)
            {
                if (area[iArea].AreaGroup == 7) { area[iArea].TransmissionLosses_kWh_a = (area[iArea].InputArea_m_2 * area[iArea].AverageU_Value_W_m3_K * TemperatureUserDefinedReductionFactor_Ambient * HeatingDegreeHoursIndoorTempCorrected); }
                if (area[iArea].AreaGroup == 8) { area[iArea].TransmissionLosses_kWh_a = (area[iArea].InputArea_m_2 * area[iArea].AverageU_Value_W_m3_K * TemperatureUserDefinedReductionFactor_Ambient * HeatingDegreeHoursIndoorTempCorrected); }
                if (area[iArea].AreaGroup == 9) { area[iArea].TransmissionLosses_kWh_a = (area[iArea].InputArea_m_2 * area[iArea].AverageU_Value_W_m3_K * TemperatureUserDefinedReductionFactor_Ground * HeatingDegreeHoursIndoorTempCorrected); }
                if (area[iArea].AreaGroup == 10) { area[iArea].TransmissionLosses_kWh_a = (area[iArea].InputArea_m_2 * area[iArea].AverageU_Value_W_m3_K * TemperatureUserDefinedReductionFactor_Ambient * HeatingDegreeHoursIndoorTempCorrected); }
                if (area[iArea].AreaGroup == 11) { area[iArea].TransmissionLosses_kWh_a = (area[iArea].InputArea_m_2 * area[iArea].AverageU_Value_W_m3_K * TemperatureUserDefinedReductionFactor_Ground * HeatingDegreeHoursIndoorTempCorrected); }
                // Group 18 is forced to zero loss.
                if (area[iArea].AreaGroup == 18) { area[iArea].TransmissionLosses_kWh_a = 0.0; }
                if (area[iArea].AreaGroup == 12) { area[iArea].TransmissionLosses_kWh_a = (area[iArea].InputArea_m_2 * area[iArea].AverageU_Value_W_m3_K * TemperatureUserDefinedReductionFactor_GroupExtention1A * HeatingDegreeHoursIndoorTempCorrected); }
                if (area[iArea].AreaGroup == 13) { area[iArea].TransmissionLosses_kWh_a = (area[iArea].InputArea_m_2 * area[iArea].AverageU_Value_W_m3_K * TemperatureUserDefinedReductionFactor_GroupExtention1B * HeatingDegreeHoursIndoorTempCorrected); }
                // Group 14 uses the reduction factor stored on the area entry itself.
                if (area[iArea].AreaGroup == 14) { area[iArea].TransmissionLosses_kWh_a = (area[iArea].InputArea_m_2 * area[iArea].AverageU_Value_W_m3_K * area[iArea].TemperatureUserDefinedReductionFactor * HeatingDegreeHoursIndoorTempCorrected); }
            }
            // Thermal bridges use length * psi value. Group 15 uses the ambient factor, groups 16
            // and 17 the ground factor, and other groups are left unchanged.
            for (int iTB = 0; iTB < thermalBridge.Count; iTB++)
            {
                if (thermalBridge[iTB].ThermalBridgeGroup == 15) { thermalBridge[iTB].TransmissionLosses_kWh_a = (thermalBridge[iTB].Input_Length * thermalBridge[iTB].Input_PsiValue * TemperatureUserDefinedReductionFactor_Ambient * HeatingDegreeHoursIndoorTempCorrected); }
                if (thermalBridge[iTB].ThermalBridgeGroup == 16) { thermalBridge[iTB].TransmissionLosses_kWh_a = (thermalBridge[iTB].Input_Length * thermalBridge[iTB].Input_PsiValue * TemperatureUserDefinedReductionFactor_Ground * HeatingDegreeHoursIndoorTempCorrected); }
                if (thermalBridge[iTB].ThermalBridgeGroup == 17) { thermalBridge[iTB].TransmissionLosses_kWh_a = (thermalBridge[iTB].Input_Length * thermalBridge[iTB].Input_PsiValue * TemperatureUserDefinedReductionFactor_Ground * HeatingDegreeHoursIndoorTempCorrected); }
            }
            for (int iWin = 0; iWin < window.Count; iWin++)
            {
                // Per-window losses use the corrected degree hours directly, with no reduction
                // factor and no ratio scaling.
                window[iWin].TransmissionLosses_kWh_a = (window[iWin].WindowArea_m2 * window[iWin].AverageU_Value_Window_W_m2K * HeatingDegreeHoursIndoorTempCorrected);
            }

            // Combines the two recovery efficiencies in series. For example, 0.8 and 0.2 give 1 -
            // 0.2 * 0.8 = 0.84.
            TotalEffectiveHeatRecoveryMechVent = (1 - (1 - EffectiveHeatRecoveryEfficiency) * (1 - HeatRecoveryEfficiencySHX));
            // Only the mechanical air change is reduced by heat recovery, and infiltration is
            // added in full. For example, 0.4 * (1 - 0.84) + 0.05 = 0.114 per hour.
            EnergeticallyEffectiveAirExchange_1_h = (AverageAirChangeRate_1_h * (1 - TotalEffectiveHeatRecoveryMechVent) + InfiltrationAirChangeRate_AnnualDemand_1_h);
            VentilationHeatLosses_kWh_a = (RoomVentilationVolume_m3 * EnergeticallyEffectiveAirExchange_1_h * c_Wert_Luft * HeatingDegreeHoursIndoorTempCorrected);
            // The ventilation check runs before the transmission check, so 1202 is recorded before
            // 1201 when both fail. The zeroed value then flows into the totals below.
            if (Double.IsNaN(VentilationHeatLosses_kWh_a))
            {
                VentilationHeatLosses_kWh_a = 0.0;
                errorCodes.Add(1202);
            }
            if (Double.IsNaN(TransmissionLosses_Total_kWh_a))
            {
                TransmissionLosses_Total_kWh_a = 0.0;
                errorCodes.Add(1201);
            }
            // The night and weekend setback factor scales transmission and ventilation losses
            // together, not the gains.
            TotalHeatLosses_kWh_a = ((TransmissionLosses_Total_kWh_a + VentilationHeatLosses_kWh_a) * ReductionFactorNightWeekendSetback);
            AvailableSolarHeatGains_Total_kWh_a = (HeatGainsSolarRadiationWindowsTotal_kWh_a);
            // Internal gains use the same HeatingDays * 0.024 term as the temperature correction,
            // times specific power and treated floor area.
            InternalHeatGains_kWh_a = (0.024 * HeatingDays * SpecificPowerInternal_W_m2 * TreatedFloorArea_m2);
            FreeHeat_kWh_a = (AvailableSolarHeatGains_Total_kWh_a + InternalHeatGains_kWh_a);
            RatioOfFreeHeatToLosses = FreeHeat_kWh_a / TotalHeatLosses_kWh_a;
            // At a ratio of exactly 1 the formula below becomes 0/0, and its limit 5/6 is used
            // instead. At a ratio of 0.5 the formula gives 0.96875 / 0.984375, about 0.984. Lower
            // ratios push the factor toward 1, and higher ratios make fewer gains usable.
            if (RatioOfFreeHeatToLosses == 1.0) { UtilisationFactorHeatGains = 0.8333333333333334; }
            else { UtilisationFactorHeatGains = (1 - Math.Pow(RatioOfFreeHeatToLosses, 5.0)) / (1 - Math.Pow(RatioOfFreeHeatToLosses, 6.0)); }
            HeatGains_Total_kWh_a = (FreeHeat_kWh_a * UtilisationFactorHeatGains);
            // Demand is losses minus only the utilised part of the free heat.
            AnnualHeatingDemand_HD_kWh_a = (TotalHeatLosses_kWh_a - HeatGains_Total_kWh_a);
            // Divides by treated floor area, so it depends on the same area used for internal
            // gains.
            SpecificAnnualHeatingDemand_HD_kWh_m2a = (AnnualHeatingDemand_HD_kWh_a / TreatedFloorArea_m2);
            // The requirement is a fixed 15 and does not depend on any input.
            SpecificHeatingDemand_Requirement_kWh_m2a = (15.0);
        }

        public void reportToShortFile(String filename)
        {
        }
        #endregion

        #region Electricity
        public void add_ElectricityDemand(int ApplicationType_, int Check_Used_, int Check_InThermalEnvelope_, double NormDemand_, int Choice_, double Parameter1_, double Parameter2_)
        {
            // The new entry is always reached as the last list element, so the field writes below
            // must run before any other Add.
            electricityDemand.Add(new c_ElectricDemand(ApplicationType_, Check_Used_, Check_InThermalEnvelope_, NormDemand_));
            electricityDemand[electricityDemand.Count - 1].Choice = Choice_;
            // Parameter1 is stored unscaled here, before the type 3 percentage conversion below.
            electricityDemand[electricityDemand.Count - 1].Parameter1 = Parameter1_;
            electricityDemand[electricityDemand.Count - 1].Parameter2 = Parameter2_;
            // Choice_ is copied into the field that matches the type: connection for types 1 and
            // 2, drying for 3, cooking for 7. Other types keep it only in Choice.
            if (ApplicationType_ == 1 || ApplicationType_ == 2) { electricityDemand[electricityDemand.Count - 1].Choice_Connection = Choice_; }
            if (ApplicationType_ == 3) { electricityDemand[electricityDemand.Count - 1].Choice_DryingWith = Choice_; }
            if (ApplicationType_ == 7) { electricityDemand[electricityDemand.Count - 1].Choice_CookingWith = Choice_; }
            if (ApplicationType_ == 2) { electricityDemand[electricityDemand.Count - 1].UtilizationFactor = Parameter1_; }
            if (ApplicationType_ == 3)
            {
                // Values above 1 are read as percentages, so 60 becomes 0.6 and code 901 is
                // recorded. A value of exactly 1 or below is kept as a fraction.
                if (Parameter1_ > 1.0)
                {
                    Parameter1_ = Parameter1_ / 100.0;
                    errorCodes.Add(901);
                }
                electricityDemand[electricityDemand.Count - 1].ResidualDampness = Parameter1_;
                electricityDemand[electricityDemand.Count - 1].GasConsumption = Parameter2_;
            }
            if (ApplicationType_ == 8) { electricityDemand[electricityDemand.Count - 1].PercentageCFLs = Parameter1_; }
            if (ApplicationType_ == 9) { electricityDemand[electricityDemand.Count - 1].Frequency = Parameter1_; }
            // Type 3 appends a second entry of type 12, so one call adds two list items and later
            // indexes shift by two.
            if (ApplicationType_ == 3)
            {
                int CheckWirkungsgrad;
                // CheckWirkungsgrad is 0 only when Choice_ is 4, and 1 for every other choice.
                if (Choice_ == 4) { CheckWirkungsgrad = 0; }
                else { CheckWirkungsgrad = 1; }
                double SRE;
                // The norm demand passed for the type 12 entry is 3.13 inside the thermal envelope
                // and 0 otherwise.
                if (Check_InThermalEnvelope_ == 1) { SRE = 3.13; }
                else { SRE = 0.0; }
                electricityDemand.Add(new c_ElectricDemand(12, CheckWirkungsgrad, Check_InThermalEnvelope_,SRE));
                electricityDemand[electricityDemand.Count - 1].Choice_DryingWith = Choice_;
                // The added entry gets the already-scaled residual dampness, matching the type 3
                // entry before it.
                electricityDemand[electricityDemand.Count - 1].ResidualDampness = Parameter1_;
            }
        }
        #endregion
    }
}
