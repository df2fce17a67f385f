/*
 * Computes the annual heat, final energy, primary energy and CO2 emissions of a heat pump
 * combination unit that covers space heating, domestic hot water and storage losses. The unit
 * takes up to four measured test points per operating mode. Device data is copied from CompactUnit
 * into HPcombination, and regression lines are fitted through the test points. A
 * source-temperature curve over the heating period then yields design, mean and period-average
 * source temperatures. calc_HPcombination_Characteristic reads thermal power and COP off the test
 * data at those temperatures, and calc_HPcombination_SourceTemperature turns outdoor temperatures
 * into source air temperatures. The local CalcEnergyBalance runs twice, first without and then
 * with the laundry and dishwasher DHW share, filling separate result fields.
 */
using System;

namespace phpp
{
    public partial class c_phpp
    {
        /// <summary>
        /// Returns nothing; results land in fields of this class. Later steps read fields and
        /// locals set earlier in the same method, so the statements must keep their order.
        /// </summary>
        private void calc_HPcombination()
        {
            // Copy the Compact Unit
            this.HPcombination.EffectiveHeatRecoveryEfficiency = this.CompactUnit.EffectiveHeatRecoveryEfficiency;
            // Device values are taken over from CompactUnit as they stand. Later steps read them
            // through HPcombination, and the standby block below may overwrite three of them.
            this.HPcombination.ElectricEfficiency_Wh_m3 = this.CompactUnit.ElectricEfficiency_Wh_m3;
            this.HPcombination.AmbientAirTemperature_degreeC = this.CompactUnit.AmbientAirTemperature_degreeC;
            this.HPcombination.MeasuredThermalPowerHeatPumpHeating_kW = this.CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW;
            this.HPcombination.MeasuredCOPHeating = this.CompactUnit.MeasuredCOPHeating;
            this.HPcombination.AmbientAirTemperatureDHW_degreeC = this.CompactUnit.AmbientAirTemperatureDHW_degreeC;
            this.HPcombination.MeasuredThermalPowerDHWStorageHeatingUp_kW = this.CompactUnit.MeasuredThermalPowerDHWStorageHeatingUp_kW;
            this.HPcombination.MeasuredThermalPowerDHWStorageReload_kW = this.CompactUnit.MeasuredThermalPowerDHWStorageReload_kW;
            this.HPcombination.MeasuredCOPDHWStorageHeatingUp = this.CompactUnit.MeasuredCOPDHWStorageHeatingUp;
            this.HPcombination.MeasuredCOPDHWStorageReload = this.CompactUnit.MeasuredCOPDHWStorageReload;
            this.HPcombination.AmbientAirTemperatureStandby_degreeC = this.CompactUnit.AmbientAirTemperatureStandby_degreeC;
            this.HPcombination.MeasuredThermalPowerHeatPumpStandby_kW = this.CompactUnit.MeasuredThermalPowerHeatPumpStandby_kW;
            this.HPcombination.MeasuredCOPStandby = this.CompactUnit.MeasuredCOPStandby;
            this.HPcombination.SpecificHeatLossStorageInclConnections_kW = this.CompactUnit.SpecificHeatLossStorageInclConnections_kW;
            this.HPcombination.AverageStorageTemperatureInStandbyMode_degreeC = this.CompactUnit.AverageStorageTemperatureInStandbyMode_degreeC;
            this.HPcombination.Check_HeatPumpPriorityDHW = this.CompactUnit.Check_HeatPumpPriorityDHW;
            this.HPcombination.Check_FrostProtection_DefrosterHX = this.CompactUnit.Check_FrostProtection_Hydraulic;
            this.HPcombination.VolumeFlowRateOfAddedExhaustAir_m3_h = this.CompactUnit.VolumeFlowRateOfAddedExhaustAir_m3_h;

            // Scans the heating and DHW test columns. Each NaN found sets Count_TestPointsIntern
            // to its index minus one, and later indices overwrite earlier ones, so gaps at indices
            // 2 and 3 leave 2. With no NaN the field keeps its previous value.
            for (int j = 0; j < 4; j++)
            {
                if (double.IsNaN(this.HPcombination.AmbientAirTemperature_degreeC[j]))
                {
                    this.Count_TestPointsIntern = j - 1;
                }
                if (double.IsNaN(this.HPcombination.MeasuredThermalPowerHeatPumpHeating_kW[j]))
                {
                    this.Count_TestPointsIntern = j - 1;
                }
                if (double.IsNaN(this.HPcombination.MeasuredCOPHeating[j]))
                {
                    this.Count_TestPointsIntern = j - 1;
                }
                if (double.IsNaN(this.HPcombination.AmbientAirTemperatureDHW_degreeC[j]))
                {
                    this.Count_TestPointsIntern = j - 1;
                }
                if (double.IsNaN(this.HPcombination.MeasuredThermalPowerDHWStorageHeatingUp_kW[j]))
                {
                    this.Count_TestPointsIntern = j - 1;
                }
                if (double.IsNaN(this.HPcombination.MeasuredThermalPowerDHWStorageReload_kW[j]))
                {
                    this.Count_TestPointsIntern = j - 1;
                }
                if (double.IsNaN(this.HPcombination.MeasuredCOPDHWStorageHeatingUp[j]))
                {
                    this.Count_TestPointsIntern = j - 1;
                }
                if (double.IsNaN(this.HPcombination.MeasuredCOPDHWStorageReload[j]))
                {
                    this.Count_TestPointsIntern = j - 1;
                }
            }

            // Same scan for the standby columns: a NaN temperature writes
            // Count_StandbyPointsIntern, while a NaN power or COP writes Count_TestPointsIntern.
            for (int i = 0; i < 4; i++)
            {
                if (double.IsNaN(this.HPcombination.AmbientAirTemperatureStandby_degreeC[i]))
                {
                    this.Count_StandbyPointsIntern = i - 1;
                }
                if (double.IsNaN(this.HPcombination.MeasuredThermalPowerHeatPumpStandby_kW[i]))
                {
                    this.Count_TestPointsIntern = i - 1;
                }
                if (double.IsNaN(this.HPcombination.MeasuredCOPStandby[i]))
                {
                    this.Count_TestPointsIntern = i - 1;
                }
            }

            // Absolute annual space heating demand in kWh, e.g. 150 m² × 40 kWh/m²a = 6000 kWh.
            this.SpaceHeatingDemandAndDistributionLosses =
                this.TreatedFloorArea_m2 * this.SpaceHeatingDemandInclusiveDistribution_kWh_m2a;

            // Check Solar Fraction for SpaceHeating Within [0 ... 1], if 100 given, then make it 1
            if (double.IsNaN(this.SolarFractionForSpaceHeating_HPcombination)) // Internal
            {
                // A missing solar fraction counts as no solar contribution.
                this.SolarFractionForSpaceHeating_HPcombination = 0;
            }
            else if (this.SolarFractionForSpaceHeating_HPcombination > 1) // Internal
            {
                // Values above 1 are read as percent, so 40 becomes 0.4. Values from 0 to 1, and
                // negative values, pass unchanged.
                this.SolarFractionForSpaceHeating_HPcombination = this.SolarFractionForSpaceHeating_HPcombination / 100;
            }

            // Demand left for the unit, e.g. 6000 kWh × (1 − 0.2) × 1.0 covered = 4800 kWh.
            this.EffectiveAnnualHeatingDemand_HPcombination_kWh = this.SpaceHeatingDemandAndDistributionLosses *
                                            (1 - this.SolarFractionForSpaceHeating_HPcombination) *
                                            this.CovererdFractionOfSpaceHeatingDemand_Combination;

            // In the first balance the DHW demand excludes the laundry and dishwasher share. The
            // second balance further down resets it to the full system demand.
            this.TotalHeatDemandOfDHWSystem_HPcombination_kWh = this.TotalHeatDemandOfDHWSystem_kWh_a - this.DHW_NonElectric_LaundryAndDish; // Internal
            // This solar share belongs to the reduced demand; the second pass switches to
            // EstimatedSolarFractionOfDHWProduction.
            this.SolarFractionForDHW_HPcombination = this.AnnualSolarFractionOfDHWProduction_WithoutLaundryDish; // Internal
            // Example: 2628 kWh × (1 − 0.5) × 1.0 = 1314 kWh.
            this.EffectiveDHWDemand_HPcombination_kWh = this.TotalHeatDemandOfDHWSystem_HPcombination_kWh *
                                    (1 - this.SolarFractionForDHW_HPcombination) *
                                    this.CoveredFractionOfDHWDemand_Combination;

            // Match Primary Energy Factor Mix to Normal Electricity
            this.PrimaryEnergyFactor_HPcombination_kWh_kWh = 0;
            this.CO2_Emissionsfactor_HPcombination_g_kWh = 0;
            // Both factors come from the electricity mix, replacing the zero resets just above.
            this.PrimaryEnergyFactor_HPcombination_kWh_kWh = PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
            // The mix value is scaled by 1000 into g/kWh. The emission results divide by 1000
            // again, so kWh × g/kWh / 1000 yields kg.
            this.CO2_Emissionsfactor_HPcombination_g_kWh = 1000 * CO2EmissionsFactor_g_kWh.Electric_Mix;


            // Calculated weighting factor from ProportionTabratesAmountOfHeat on storage content arguing anticyclic 
            // operation (2 hours maximum, whole storage reloading), January 2018
            this.WeightingFactor_COPStorageReload = this.ProportionTabratesAmountOfHeat[0] + this.ProportionTabratesAmountOfHeat[1] + this.ProportionTabratesAmountOfHeat[2] / 3;

            // Calculate the effective Heat Recovery Efficiency for the SHX and the ExhaustAir Mixing
            this.EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing = (this.AverageGroundSurfaceTemperature_degreeC - this.AverageAmbientTemperatureHeating_degreeC)
                 / (this.InteriorTemperature_degreeC - this.AverageAmbientTemperatureHeating_degreeC) * this.EfficiencySHXExhaustAirMixing;

            // Calculate the linear regression for Thermal Power, COP relative to ambient temperature (the elements in the arrays are independent)
            double[] intcp_HeatingPower = new double[3], slope_HeatingPower = new double[3], intcp_COP = new double[3], slope_COP = new double[3];
            // linreg fills the three-element intercept and slope arrays.
            // calc_HPcombination_Characteristic later uses element s for temperatures between test
            // temperature s and s + 1.
            this.linreg(this.HPcombination.MeasuredThermalPowerHeatPumpHeating_kW, this.HPcombination.AmbientAirTemperature_degreeC, intcp_HeatingPower, slope_HeatingPower);
            this.linreg(this.HPcombination.MeasuredCOPHeating, this.HPcombination.AmbientAirTemperature_degreeC, intcp_COP, slope_COP);

            // Calculate the linear regression for Thermal Power, COP relative to DHW ambient temperature
            double[] ThermalPowerReloadCycle = new double[4], COPRealoadCycle = new double[4];
            for (int j = 0; j < ThermalPowerReloadCycle.Length; j++)
            {
                // WeightingFactor_COPStorageReload is ProportionTabratesAmountOfHeat[0] + [1] +
                // [2] / 3, with only the third term divided by 3; shares of 0.3, 0.2 and 0.3 give
                // 0.6. Each DHW test point then blends reload and heat-up values: 0.6 × 2.0 kW +
                // 0.4 × 3.0 kW = 2.4 kW.
                ThermalPowerReloadCycle[j] = this.WeightingFactor_COPStorageReload * this.HPcombination.MeasuredThermalPowerDHWStorageReload_kW[j] + (1d - this.WeightingFactor_COPStorageReload) * this.HPcombination.MeasuredThermalPowerDHWStorageHeatingUp_kW[j];
                COPRealoadCycle[j] = this.WeightingFactor_COPStorageReload * this.HPcombination.MeasuredCOPDHWStorageReload[j] + (1d - this.WeightingFactor_COPStorageReload) * this.HPcombination.MeasuredCOPDHWStorageHeatingUp[j];
            }
            double[] intcp_ThermalPower = new double[3], slope_ThermalPower = new double[3], intcp_COP1 = new double[3], slope_COP1 = new double[3];
            // The DHW regressions run on these blended series, not on the raw heat-up or reload
            // columns.
            this.linreg(ThermalPowerReloadCycle, this.HPcombination.AmbientAirTemperatureDHW_degreeC, intcp_ThermalPower, slope_ThermalPower);
            this.linreg(COPRealoadCycle, this.HPcombination.AmbientAirTemperatureDHW_degreeC, intcp_COP1, slope_COP1);

            int flag_Standby = 0;
            double[] TDHW_WeightTemp = new double[4], ThermalPower_WeightTemp = new double[4], COP_WeightTemp = new double[4];
            // Standby data counts as missing when either of the first two entries of any standby
            // column is NaN. NaN entries further along do not trigger the fallback.
            if (double.IsNaN(this.HPcombination.AmbientAirTemperatureStandby_degreeC[0]) || double.IsNaN(this.HPcombination.AmbientAirTemperatureStandby_degreeC[1]))
            {
                flag_Standby = 1;
            }
            if (double.IsNaN(this.HPcombination.MeasuredThermalPowerHeatPumpStandby_kW[0]) || double.IsNaN(this.HPcombination.MeasuredThermalPowerHeatPumpStandby_kW[1]))
            {
                flag_Standby = 1;
            }
            if (double.IsNaN(this.HPcombination.MeasuredCOPStandby[0]) || double.IsNaN(this.HPcombination.MeasuredCOPStandby[1]))
            {
                flag_Standby = 1;
            }
            if (flag_Standby == 1) // In case there are no standby points available - use the reload points
            {
                // The fallback takes the DHW temperatures, the blended reload-cycle power and the
                // raw reload COP rather than the blended COP. Writing them back into HPcombination
                // matters, because COP_Values 4, 5 and 7 read HPcombination.MeasuredCOPStandby
                // directly.
                TDHW_WeightTemp = this.HPcombination.AmbientAirTemperatureDHW_degreeC;
                HPcombination.AmbientAirTemperatureStandby_degreeC = TDHW_WeightTemp;
                ThermalPower_WeightTemp = ThermalPowerReloadCycle;
                HPcombination.MeasuredThermalPowerHeatPumpStandby_kW = ThermalPower_WeightTemp;
                COP_WeightTemp = this.HPcombination.MeasuredCOPDHWStorageReload;
                this.HPcombination.MeasuredCOPStandby = COP_WeightTemp;
            }
            else
            {
                // Otherwise the measured standby columns are used as they are.
                TDHW_WeightTemp = this.HPcombination.AmbientAirTemperatureStandby_degreeC;
                ThermalPower_WeightTemp = this.HPcombination.MeasuredThermalPowerHeatPumpStandby_kW;
                COP_WeightTemp = this.HPcombination.MeasuredCOPStandby;
            }
            double[] intcp_ThermalPower_Standby = new double[3], slope_ThermalPower_Standby = new double[3], intcp_COP_Standby = new double[3], slope_COP_Standby = new double[3];
            // These standby lines use whichever series the branch above picked, so they match the
            // later characteristic lookups.
            this.linreg(ThermalPower_WeightTemp, TDHW_WeightTemp, intcp_ThermalPower_Standby, slope_ThermalPower_Standby);
            this.linreg(COP_WeightTemp, TDHW_WeightTemp, intcp_COP_Standby, slope_COP_Standby);


            // Calculate the linear regression for Thermal Power, COP relative to ambient temperature
            linreg4(HPcombination.MeasuredThermalPowerHeatPumpHeating_kW, HPcombination.AmbientAirTemperature_degreeC, out double intcp_HeatingPower_kW, out double slope_HeatingPower_kWK);
            // Calculate the linear regression for Thermal Power, COP relative to DHW ambient temperature
            linreg4(ThermalPowerReloadCycle, HPcombination.AmbientAirTemperatureDHW_degreeC, out double intcp_ThermalPower_kW, out double slope_ThermalPower_kWK);
            // Calculate the linear regression for Thermal Power, COP relative to Temperature in Standby Mode
            linreg4(ThermalPower_WeightTemp, TDHW_WeightTemp, out double intcp_ThermalPower_Standby_kW, out double slope_ThermalPower_Standby_kWK);


            // Calculate the linear regression for Thermal Power, COP relative to ambient temperature
            linreg4(HPcombination.MeasuredCOPHeating, HPcombination.AmbientAirTemperature_degreeC, out double intcp_COP_Heating, out double slope_COP_Heating);
            // Calculate the linear regression for Thermal Power, COP relative to DHW ambient temperature
            linreg4(COPRealoadCycle, HPcombination.AmbientAirTemperatureDHW_degreeC, out double intcp_COP_DHW, out double slope_COP_DHW);
            // Calculate the linear regression for Thermal Power, COP relative to Temperature in Standby Mode
            linreg4(COP_WeightTemp, TDHW_WeightTemp, out double intcp_COP_StandbyMode, out double slope_COP_StandbyMode);


            // Storage losses and average loads
            double StorageLoss_kW = HPcombination.SpecificHeatLossStorageInclConnections_kW * (HPcombination.AverageStorageTemperatureInStandbyMode_degreeC - this.InteriorTemperature_degreeC) / 1000d;
            // Peak space heating load converted from W to kW.
            double HeatingLoad_kW = this.HeatingLoad_W / 1000d;
            // Spreads the covered annual DHW demand evenly over 8760 = 365 × 24 hours, so 2628 kWh
            // gives 0.3 kW.
            double AverageHeatLoadDHW_kW = TotalHeatDemandOfDHWSystem_HPcombination_kWh * CoveredFractionOfDHWDemand_Combination / 8760d; // Average heat load from the DHW heating
            // Design capacity is peak heating plus average DHW, so subtracting
            // AverageHeatLoadDHW_kW again below leaves just HeatingLoad_kW.
            double DesignHeatingCapacity = HeatingLoad_kW + AverageHeatLoadDHW_kW;
            // Length of the heating period with the load falling linearly from its peak to zero.
            // The energy is then a triangle, 0.5 × peak × days × 24, solved here for days: with
            // 6000 kWh, full coverage and 3 kW, 12000 / 72 ≈ 166.7 days. The 0.5 factors in
            // CalcEnergyBalance use the same triangle.
            double HeatingDays = this.CovererdFractionOfSpaceHeatingDemand_Combination * this.SpaceHeatingDemandAndDistributionLosses * 2d / ((DesignHeatingCapacity - AverageHeatLoadDHW_kW) * 24d);
            // Shortens the period by the share of peak load that the storage loss takes: (3 −
            // 0.06) × 166.7 / 3 ≈ 163.3 days. A HeatingLoad_kW of zero divides by zero here and in
            // the line above.
            double EffectiveHeatingDays = (DesignHeatingCapacity - AverageHeatLoadDHW_kW - StorageLoss_kW) * HeatingDays / HeatingLoad_kW;
            // The subtracted term equals covered DHW demand times the solar fraction, spread over
            // the hours outside the heating period. The remainder, floored at zero, is the DHW
            // load the heat pump carries there. Example: 1314 kWh over 198.3 days × 24 h ≈ 0.276
            // kW, leaving 0.3 − 0.276 = 0.024 kW.
            double AverageHeatLoadDHWOutsideHeating_kW = Math.Max(0d, AverageHeatLoadDHW_kW - (TotalHeatDemandOfDHWSystem_HPcombination_kWh * CoveredFractionOfDHWDemand_Combination - EffectiveDHWDemand_HPcombination_kWh) / (365d - HeatingDays) / 24d);

            // Source temperature curve over the heating period
            const double SourceExponent = 0.34245861d;
            // With h the hours since the heating period starts, the curve is T(h) =
            // h^SourceExponent + SourceSlope·h + SourceTemperatureOffset. Its mean over [0, H] is
            // H^e/(e + 1) + SourceSlope·H/2 + offset.
            const double SourceSlope = -0.0000494860d;
            // Weighted mean of AmbientTemperature_degreeC entries 10, 11, 0 and 1 with weights 30,
            // 31, 31 and 28 (sum 120), lowered by 2.
            double OutdoorTemperature_degreeC = (this.AmbientTemperature_degreeC[10] * 30d + this.AmbientTemperature_degreeC[11] * 31d + this.AmbientTemperature_degreeC[0] * 31d + this.AmbientTemperature_degreeC[1] * 28d) / 120d - 2d;
            // Source temperature for that outdoor value, used as the curve's mean over the
            // effective heating period.
            double SourceTemperatureAverage_degreeC = this.calc_HPcombination_SourceTemperature(OutdoorTemperature_degreeC);
            // The offset is chosen so that the curve's mean over H = EffectiveHeatingDays × 24
            // hours equals that average; the subtracted terms are the mean formulas above.
            double SourceTemperatureOffset = SourceTemperatureAverage_degreeC - Math.Pow(EffectiveHeatingDays * 24d, SourceExponent) / (SourceExponent + 1d) - SourceSlope * (EffectiveHeatingDays * 24d) / 2d;
            // The curve value at the end of the effective heating period goes back through the
            // source model as an outdoor temperature, giving SourceTemperatureMean_degreeC.
            OutdoorTemperature_degreeC = Math.Pow(EffectiveHeatingDays * 24d, SourceExponent) + SourceSlope * (24d * EffectiveHeatingDays) + SourceTemperatureOffset;
            double SourceTemperatureMean_degreeC = this.calc_HPcombination_SourceTemperature(OutdoorTemperature_degreeC);
            // Design conditions use the weather case with the larger heating load; on a tie the
            // second case is taken.
            if (HeatingLoad_1_2_W[0] > HeatingLoad_1_2_W[1])
            {
                OutdoorTemperature_degreeC = DesignTemperature_WeatherCondition_1_2_degreeC[0];
            }
            else
            {
                OutdoorTemperature_degreeC = DesignTemperature_WeatherCondition_1_2_degreeC[1];
            }
            // Source temperature for the chosen design weather case.
            double SourceTemperatureDesign_degreeC = this.calc_HPcombination_SourceTemperature(OutdoorTemperature_degreeC);

            // Number of valid test points per operating mode
            int Count_HeatingPoints = calc_HPcombination_CountPoints(HPcombination.AmbientAirTemperature_degreeC);
            // Counts stop at the first NaN. DHW points are counted on the heat-up power column,
            // standby points on the series chosen above.
            int Count_DHWPoints = calc_HPcombination_CountPoints(HPcombination.MeasuredThermalPowerDHWStorageHeatingUp_kW);
            int Count_StandbyPoints = calc_HPcombination_CountPoints(ThermalPower_WeightTemp);

            // Thermal power at design (even index) and mean (odd index) source temperature: heating, DHW, standby
            double[] ThermalPower_kW = new double[6];
            // Layout: indices 0 and 1 are heating, 2 and 3 the DHW reload cycle, 4 and 5 standby.
            // Even indices are at the design source temperature, odd ones at the mean source
            // temperature.
            ThermalPower_kW[0] = calc_HPcombination_Characteristic(Count_HeatingPoints, SourceTemperatureDesign_degreeC, HPcombination.AmbientAirTemperature_degreeC, HPcombination.MeasuredThermalPowerHeatPumpHeating_kW, intcp_HeatingPower_kW, slope_HeatingPower_kWK, intcp_HeatingPower, slope_HeatingPower);
            ThermalPower_kW[1] = calc_HPcombination_Characteristic(Count_HeatingPoints, SourceTemperatureMean_degreeC, HPcombination.AmbientAirTemperature_degreeC, HPcombination.MeasuredThermalPowerHeatPumpHeating_kW, intcp_HeatingPower_kW, slope_HeatingPower_kWK, intcp_HeatingPower, slope_HeatingPower);
            ThermalPower_kW[2] = calc_HPcombination_Characteristic(Count_DHWPoints, SourceTemperatureDesign_degreeC, HPcombination.AmbientAirTemperatureDHW_degreeC, ThermalPowerReloadCycle, intcp_ThermalPower_kW, slope_ThermalPower_kWK, intcp_ThermalPower, slope_ThermalPower);
            ThermalPower_kW[3] = calc_HPcombination_Characteristic(Count_DHWPoints, SourceTemperatureMean_degreeC, HPcombination.AmbientAirTemperatureDHW_degreeC, ThermalPowerReloadCycle, intcp_ThermalPower_kW, slope_ThermalPower_kWK, intcp_ThermalPower, slope_ThermalPower);
            ThermalPower_kW[4] = calc_HPcombination_Characteristic(Count_StandbyPoints, SourceTemperatureDesign_degreeC, TDHW_WeightTemp, ThermalPower_WeightTemp, intcp_ThermalPower_Standby_kW, slope_ThermalPower_Standby_kWK, intcp_ThermalPower_Standby, slope_ThermalPower_Standby);
            ThermalPower_kW[5] = calc_HPcombination_Characteristic(Count_StandbyPoints, SourceTemperatureMean_degreeC, TDHW_WeightTemp, ThermalPower_WeightTemp, intcp_ThermalPower_Standby_kW, slope_ThermalPower_Standby_kWK, intcp_ThermalPower_Standby, slope_ThermalPower_Standby);

            // Operating hours and maximum power at design conditions
            double PowerHeatingDesign_kW = ThermalPower_kW[0];
            double PowerDHWDesign_kW = ThermalPower_kW[2];
            double PowerStandbyDesign_kW = ThermalPower_kW[4];
            // Hours per design day that the storage loss needs at standby power, e.g. 24 × 0.06 /
            // 1.5 = 0.96 h.
            double HoursStorageDesign = 24d * StorageLoss_kW / PowerStandbyDesign_kW;
            // Hours for the heating load, divided by the DHW design power.
            double HoursLoadDesign = 24d * HeatingLoad_kW / PowerDHWDesign_kW;
            // Not clamped, so this goes negative if the loads need more than 24 h.
            double HoursRemainingDesign = 24d - HoursStorageDesign - HoursLoadDesign;
            // Hour-weighted mean of the three design powers, capped at DesignHeatingCapacity;
            // MaximumPowerDesign_kW therefore never exceeds it in this pass.
            double MaximumPowerDesign_kW = Math.Min(DesignHeatingCapacity, (PowerStandbyDesign_kW * HoursStorageDesign + PowerDHWDesign_kW * HoursRemainingDesign + PowerHeatingDesign_kW * HoursLoadDesign) / 24d);

            // Average power at mean conditions
            double PowerStandbyMean_kW = ThermalPower_kW[5];
            double PowerDHWMean_kW = ThermalPower_kW[3];
            double PowerHeatingMean_kW = ThermalPower_kW[1];
            // Mean-condition hours for storage loss and DHW. Heating hours are fixed at zero
            // below, so the heating power drops out.
            double HoursStorageMean = 24d * StorageLoss_kW / PowerStandbyMean_kW;
            double HoursDHWMean = 24d * AverageHeatLoadDHW_kW / PowerDHWMean_kW;
            double HoursHeatingMean = 0d;
            // Hour-weighted mean of standby and DHW power; zero total hours give NaN.
            double AveragePowerMean_kW = (PowerStandbyMean_kW * HoursStorageMean + PowerDHWMean_kW * HoursDHWMean + PowerHeatingMean_kW * HoursHeatingMean) / (HoursStorageMean + HoursDHWMean + HoursHeatingMean);
            // Days at the start of the heating period that need direct electric heat. The
            // numerator MaximumPowerDesign_kW − DesignHeatingCapacity is zero or negative here, so
            // a positive result needs a negative denominator. A zero numerator gives zero days,
            // and a negative quotient is clamped to zero.
            double DirectElectricityDays = Math.Max(0d, (-DesignHeatingCapacity + MaximumPowerDesign_kW) / ((-AveragePowerMean_kW + MaximumPowerDesign_kW) / EffectiveHeatingDays - HeatingLoad_kW / HeatingDays));

            // Average source temperatures of the operating periods
            double SourceTemperatureDirectElectricity_degreeC;
            // With no direct-electric days, the mean over an empty interval is taken as the curve
            // at h = 0. That value is the offset, since 0^e is 0.
            if (DirectElectricityDays == 0d)
            {
                SourceTemperatureDirectElectricity_degreeC = SourceTemperatureOffset;
            }
            else
            {
                // Mean of T(h) over [0, 24·D]: the integrals H^(e+1)/(e + 1), 0.5·s·H² and
                // offset·H are summed and divided by H.
                SourceTemperatureDirectElectricity_degreeC = (Math.Pow(24d * DirectElectricityDays, SourceExponent + 1d) / (SourceExponent + 1d)
                    + 0.5d * SourceSlope * Math.Pow(24d * DirectElectricityDays, 2d)
                    + SourceTemperatureOffset * (24d * DirectElectricityDays)) / (24d * DirectElectricityDays);
            }
            // Mean over the heat-pump part of the effective heating period: the integral over [0,
            // 24·EffectiveHeatingDays] minus the direct-electric part, divided by the remaining
            // hours. Equal EffectiveHeatingDays and DirectElectricityDays divide by zero.
            double SourceTemperatureHeating_degreeC = (Math.Pow(24d * EffectiveHeatingDays, SourceExponent + 1d) / (SourceExponent + 1d)
                + 0.5d * SourceSlope * Math.Pow(24d * EffectiveHeatingDays, 2d)
                + SourceTemperatureOffset * (24d * EffectiveHeatingDays) - SourceTemperatureDirectElectricity_degreeC * 24d * DirectElectricityDays) / ((EffectiveHeatingDays - DirectElectricityDays) * 24d);
            // Same for the DHW period, which spans HeatingDays instead of the effective days.
            double SourceTemperatureDHW_degreeC = (Math.Pow(24d * HeatingDays, SourceExponent + 1d) / (SourceExponent + 1d)
                + 0.5d * SourceSlope * Math.Pow(24d * HeatingDays, 2d)
                + SourceTemperatureOffset * (24d * HeatingDays) - SourceTemperatureDirectElectricity_degreeC * 24d * DirectElectricityDays) / ((HeatingDays - DirectElectricityDays) * 24d);

            // Calculate the COP of device
            double[] COP_Values = new double[8];
            // Layout: 0 and 1 heating, 2 and 3 DHW, 4 and 5 standby, each first at the
            // direct-electric and then at the heat-pump source temperature. Index 6 is DHW and
            // index 7 standby at the interior temperature, used outside the heating period.
            COP_Values[0] = calc_HPcombination_Characteristic(Count_HeatingPoints, SourceTemperatureDirectElectricity_degreeC, HPcombination.AmbientAirTemperature_degreeC, HPcombination.MeasuredCOPHeating, intcp_COP_Heating, slope_COP_Heating, intcp_COP, slope_COP);
            COP_Values[1] = calc_HPcombination_Characteristic(Count_HeatingPoints, SourceTemperatureHeating_degreeC, HPcombination.AmbientAirTemperature_degreeC, HPcombination.MeasuredCOPHeating, intcp_COP_Heating, slope_COP_Heating, intcp_COP, slope_COP);
            COP_Values[2] = calc_HPcombination_Characteristic(Count_DHWPoints, SourceTemperatureDirectElectricity_degreeC, HPcombination.AmbientAirTemperatureDHW_degreeC, COPRealoadCycle, intcp_COP_DHW, slope_COP_DHW, intcp_COP1, slope_COP1);
            COP_Values[3] = calc_HPcombination_Characteristic(Count_DHWPoints, SourceTemperatureDHW_degreeC, HPcombination.AmbientAirTemperatureDHW_degreeC, COPRealoadCycle, intcp_COP_DHW, slope_COP_DHW, intcp_COP1, slope_COP1);
            COP_Values[4] = calc_HPcombination_Characteristic(Count_StandbyPoints, SourceTemperatureDirectElectricity_degreeC, TDHW_WeightTemp, HPcombination.MeasuredCOPStandby, intcp_COP_StandbyMode, slope_COP_StandbyMode, intcp_COP_Standby, slope_COP_Standby);
            COP_Values[5] = calc_HPcombination_Characteristic(Count_StandbyPoints, SourceTemperatureDHW_degreeC, TDHW_WeightTemp, HPcombination.MeasuredCOPStandby, intcp_COP_StandbyMode, slope_COP_StandbyMode, intcp_COP_Standby, slope_COP_Standby);
            COP_Values[6] = calc_HPcombination_Characteristic(Count_DHWPoints, this.InteriorTemperature_degreeC, HPcombination.AmbientAirTemperatureDHW_degreeC, COPRealoadCycle, intcp_COP_DHW, slope_COP_DHW, intcp_COP1, slope_COP1);
            COP_Values[7] = calc_HPcombination_Characteristic(Count_StandbyPoints, this.InteriorTemperature_degreeC, TDHW_WeightTemp, HPcombination.MeasuredCOPStandby, intcp_COP_StandbyMode, slope_COP_StandbyMode, intcp_COP_Standby, slope_COP_Standby);

            // First balance, without the laundry and dishwasher share. CalcEnergyBalance reads the
            // current values of the locals it captures, and the heating and DHW final energy
            // splits are discarded here.
            CalcEnergyBalance(out double UsefulHeat_kWh, out _, out _, out double FinalEnergyTotal_kWh, out double PerformanceHeating, out double PerformanceDHW);
            this.AveragePerformanceFactor_HP_Heating_HPcombination = PerformanceHeating;
            this.AveragePerformanceFactor_HP_DHW_HPcombination = PerformanceDHW;
            this.FinalEnergyDemandHeatGeneration_HPcombination_kWh_a = FinalEnergyTotal_kWh;
            // Primary energy and CO2 scale the final energy by the electricity mix factors.
            this.AnnualPrimaryEnergyDemand_HPcombination_kWh_a = this.FinalEnergyDemandHeatGeneration_HPcombination_kWh_a * this.PrimaryEnergyFactor_HPcombination_kWh_kWh;
            this.AnnualCO2EquivalentEmissions_HPcombination_kg_a = this.FinalEnergyDemandHeatGeneration_HPcombination_kWh_a * this.CO2_Emissionsfactor_HPcombination_g_kWh / 1000;
            // Final energy per kWh of effective demand, e.g. 2000 / (4800 + 1314) ≈ 0.33.
            this.PerformanceRatioOfHeatGenerator_DHW_Heating_HPcombination = this.FinalEnergyDemandHeatGeneration_HPcombination_kWh_a / (this.EffectiveAnnualHeatingDemand_HPcombination_kWh + this.EffectiveDHWDemand_HPcombination_kWh);
            // Dividing primary energy by the same factor gives back final energy, so this is
            // useful heat over final energy when the factor is nonzero; a zero factor gives NaN.
            this.AnnualCoefficientOfPerformance_HPcombination =
                UsefulHeat_kWh /
                   (this.AnnualPrimaryEnergyDemand_HPcombination_kWh_a / this.PrimaryEnergyFactor_HPcombination_kWh_kWh);

            // Final calculation Heat Pump Systems: 

            // Set DHW Heat Demand
            this.TotalHeatDemandOfDHWSystem_HPcombination_kWh = TotalHeatDemandOfDHWSystem_kWh_a;

            // Set DHW SolarFraction
            this.SolarFractionForDHW_HPcombination = this.EstimatedSolarFractionOfDHWProduction;
            // Second pass: DHW demand now includes the laundry and dishwasher share, and the solar
            // fraction comes from EstimatedSolarFractionOfDHWProduction. The effective space
            // heating demand stays as computed above.
            this.EffectiveDHWDemand_HPcombination_kWh = this.TotalHeatDemandOfDHWSystem_HPcombination_kWh *
                                    (1 - this.SolarFractionForDHW_HPcombination) *
                                    this.CoveredFractionOfDHWDemand_Combination;

            // The load figures are redone from the new DHW demand. Storage loss and heating load
            // come from unchanged inputs and repeat their earlier values, e.g. 2 × (50 − 20) /
            // 1000 = 0.06 kW.
            StorageLoss_kW = HPcombination.SpecificHeatLossStorageInclConnections_kW * (HPcombination.AverageStorageTemperatureInStandbyMode_degreeC - this.InteriorTemperature_degreeC) / 1000d;
            HeatingLoad_kW = this.HeatingLoad_W / 1000d;
            AverageHeatLoadDHW_kW = this.TotalHeatDemandOfDHWSystem_HPcombination_kWh * CoveredFractionOfDHWDemand_Combination / 8760d;
            DesignHeatingCapacity = HeatingLoad_kW + AverageHeatLoadDHW_kW;
            HeatingDays = this.CovererdFractionOfSpaceHeatingDemand_Combination * this.SpaceHeatingDemandAndDistributionLosses * 2d / ((DesignHeatingCapacity - AverageHeatLoadDHW_kW) * 24d);
            EffectiveHeatingDays = (DesignHeatingCapacity - AverageHeatLoadDHW_kW - StorageLoss_kW) * HeatingDays / HeatingLoad_kW;
            AverageHeatLoadDHWOutsideHeating_kW = Math.Max(0d, AverageHeatLoadDHW_kW - (TotalHeatDemandOfDHWSystem_HPcombination_kWh * CoveredFractionOfDHWDemand_Combination - EffectiveDHWDemand_HPcombination_kWh) / (365d - HeatingDays) / 24d);

            // Only the DHW hours, the mean power and the direct-electric days are redone. Device
            // powers, HoursStorageMean, MaximumPowerDesign_kW, source temperatures and COP_Values
            // carry over from the first pass.
            HoursDHWMean = 24d * AverageHeatLoadDHW_kW / PowerDHWMean_kW;
            AveragePowerMean_kW = (PowerStandbyMean_kW * HoursStorageMean + PowerDHWMean_kW * HoursDHWMean + PowerHeatingMean_kW * HoursHeatingMean) / (HoursStorageMean + HoursDHWMean + HoursHeatingMean);
            DirectElectricityDays = Math.Max(0d, (-DesignHeatingCapacity + MaximumPowerDesign_kW) / ((-AveragePowerMean_kW + MaximumPowerDesign_kW) / EffectiveHeatingDays - HeatingLoad_kW / HeatingDays));

            // CalcEnergyBalance captures these locals as variables, so this call sees the
            // recomputed values. It also overwrites
            // HeatSupplyByDirectElectricity_HPcombination_kWh_a.
            CalcEnergyBalance(out double UsefulHeatWithWashAndDish_kWh, out double FinalEnergyHeating_kWh, out double FinalEnergyDHW_kWh, out double FinalEnergyTotalWithWashAndDish_kWh, out _, out _);
            this.FinalEnergyDemandHeating_HPcombination_withWashAndDish_kWh_a = FinalEnergyHeating_kWh;
            this.FinalEnergyDemandDHW_HPcombination_withWashAndDish_kWh_a = FinalEnergyDHW_kWh;
            this.FinalEnergyDemandHeatGeneration_HPcombination_withWashAndDish_kWh_a = FinalEnergyTotalWithWashAndDish_kWh;

            this.AnnualPrimaryEnergyDemand_HPcombination_withWashAndDish_kWh_a =
                this.FinalEnergyDemandHeatGeneration_HPcombination_withWashAndDish_kWh_a * this.PrimaryEnergyFactor_HPcombination_kWh_kWh;
            this.AnnualCO2EquivalentEmissions_HPcombination_withWashAndDish_kg_a =
                this.FinalEnergyDemandHeatGeneration_HPcombination_withWashAndDish_kWh_a * this.CO2_Emissionsfactor_HPcombination_g_kWh / 1000;
            // Uses the updated effective DHW demand together with the unchanged heating demand.
            this.PerformanceRatioOfHeatGenerator_DHW_Heating_HPcombination_withWashAndDish =
                this.FinalEnergyDemandHeatGeneration_HPcombination_withWashAndDish_kWh_a /
                (this.EffectiveAnnualHeatingDemand_HPcombination_kWh + this.EffectiveDHWDemand_HPcombination_kWh);
            // As in the first pass, this reduces to useful heat over final energy.
            this.AnnualCoefficientOfPerformance_HPcombination_withWashAndDish =
                UsefulHeatWithWashAndDish_kWh / (this.AnnualPrimaryEnergyDemand_HPcombination_withWashAndDish_kWh_a / this.PrimaryEnergyFactor_HPcombination_kWh_kWh);

            // Annual heat and final energy balance of the current load situation
            void CalcEnergyBalance(out double usefulHeat_kWh, out double finalEnergyHeating_kWh, out double finalEnergyDHW_kWh, out double finalEnergyTotal_kWh, out double performanceHeating, out double performanceDHW)
            {
                // Load line running from DesignHeatingCapacity on day 0 down to
                // AverageHeatLoadDHW_kW on day HeatingDays, read at DirectElectricityDays: 3.3 +
                // (0.3 − 3.3) × 10 / 166.7 ≈ 3.12 kW.
                double partLoadPower_kW = DesignHeatingCapacity + (AverageHeatLoadDHW_kW - DesignHeatingCapacity) * DirectElectricityDays / HeatingDays;
                // Triangle of the gap between maximum and heat-pump design power over the
                // direct-electric days, floored at zero. It is stored as a result field on every
                // call.
                this.HeatSupplyByDirectElectricity_HPcombination_kWh_a = Math.Max(0d, 0.5d * (MaximumPowerDesign_kW - PowerHeatingDesign_kW) * DirectElectricityDays * 24d);
                // The same triangle for DHW, with the average DHW load against the DHW design
                // power.
                double directElectricityDHW_kWh = Math.Max(0d, 0.5d * (AverageHeatLoadDHW_kW - PowerDHWDesign_kW) * DirectElectricityDays * 24d);
                double directElectricity_kWh = this.HeatSupplyByDirectElectricity_HPcombination_kWh_a + directElectricityDHW_kWh;
                // Triangle of the space heating load, net of DHW and storage, over the effective
                // heating days, less direct-electric heat: 0.5 × 2.94 × 163.3 × 24 ≈ 5761 kWh
                // before the subtraction.
                double heatPumpHeatingGross_kWh = 0.5d * (DesignHeatingCapacity - AverageHeatLoadDHW_kW - StorageLoss_kW) * EffectiveHeatingDays * 24d - directElectricity_kWh;

                // Effective Space Heating Input
                double solarSpaceHeating_kWh = this.SpaceHeatingDemandAndDistributionLosses * this.SolarFractionForSpaceHeating_HPcombination;
                // Solar space heat replaces at most the gross heat-pump heat, so
                // heatPumpHeating_kWh stays non-negative whenever the gross is.
                double solarSpaceHeatingUsed_kWh;
                if (solarSpaceHeating_kWh > heatPumpHeatingGross_kWh)
                {
                    solarSpaceHeatingUsed_kWh = heatPumpHeatingGross_kWh;
                }
                else
                {
                    solarSpaceHeatingUsed_kWh = solarSpaceHeating_kWh;
                }
                // Repeats the gross expression and removes the solar heat actually used.
                double heatPumpHeating_kWh = 0.5d * (DesignHeatingCapacity - AverageHeatLoadDHW_kW - StorageLoss_kW) * EffectiveHeatingDays * 24d - directElectricity_kWh - solarSpaceHeatingUsed_kWh;

                // Calculating Total DHW Input
                double heatPumpDHW_kWh;
                // If the solar DHW yield stays below the DHW load outside the heating period, the
                // heat pump carries the full load of the heating days. Otherwise the solar surplus
                // beyond that period reduces it. Example: solar 1314 kWh against an outside load
                // of 0.3 × 198.3 × 24 ≈ 1428 kWh takes the first branch.
                if (this.EstimatedSolarFractionOfDHWProduction * this.TotalHeatDemandOfDHWSystem_HPcombination_kWh * CoveredFractionOfDHWDemand_Combination < (365d - HeatingDays) * AverageHeatLoadDHW_kW * 24d)
                {
                    heatPumpDHW_kWh = AverageHeatLoadDHW_kW * HeatingDays * 24d;
                }
                else
                {
                    // Heating-day load minus the solar part not absorbed outside the period, e.g.
                    // 1200 − 2000 + 1428 = 628 kWh.
                    heatPumpDHW_kWh = AverageHeatLoadDHW_kW * HeatingDays * 24d - this.EstimatedSolarFractionOfDHWProduction * this.TotalHeatDemandOfDHWSystem_HPcombination_kWh *
                        CoveredFractionOfDHWDemand_Combination + (365d - HeatingDays) * AverageHeatLoadDHW_kW * 24d;
                }

                // Storage losses during and outside the heating period, and the DHW load left for
                // the heat pump outside it.
                double storageLossHeating_kWh = StorageLoss_kW * HeatingDays * 24d;
                double dhwOutsideHeating_kWh = AverageHeatLoadDHWOutsideHeating_kW * (365d - HeatingDays) * 24d;
                double storageLossOutsideHeating_kWh = Math.Max(0d, StorageLoss_kW * (365d - HeatingDays) * 24d);

                // Part-load heat: a triangle of the part-load power, net of storage and DHW, over
                // the heat-pump days after the direct-electric ones.
                double heatingPartLoad_kWh = 0.5d * (partLoadPower_kW - StorageLoss_kW - AverageHeatLoadDHW_kW) * (EffectiveHeatingDays - DirectElectricityDays) * 24d;
                // The rest of the heat-pump space heat counts as full load, floored at zero.
                double heatingFullLoad_kWh = Math.Max(0d, heatPumpHeating_kWh - heatingPartLoad_kWh);
                // Heat-weighted harmonic mean: total heat over the electricity each share needs,
                // so 1000 kWh at COP 4 plus 500 kWh at COP 2.5 gives 1500 / 450 ≈ 3.33. Part load
                // uses the heating-period COP, full load the direct-electric one. Zero heat in
                // both gives NaN.
                performanceHeating = (heatingPartLoad_kWh + heatingFullLoad_kWh) / (heatingPartLoad_kWh / COP_Values[1] + heatingFullLoad_kWh / COP_Values[0]);

                double dhwDirectElectricityDays_kWh = AverageHeatLoadDHW_kW * DirectElectricityDays * 24d;
                double dhwHeatPumpDays_kWh = AverageHeatLoadDHW_kW * (HeatingDays - DirectElectricityDays) * 24d;
                // The same weighting for DHW during the heating period, split at
                // DirectElectricityDays.
                double performanceDHWHeating = (dhwDirectElectricityDays_kWh + dhwHeatPumpDays_kWh) / (dhwDirectElectricityDays_kWh / COP_Values[2] + dhwHeatPumpDays_kWh / COP_Values[3]);

                double storageDirectElectricityDays_kWh = StorageLoss_kW * DirectElectricityDays * 24d;
                double storageHeatPumpDays_kWh = StorageLoss_kW * (HeatingDays - DirectElectricityDays) * 24d;
                // The same weighting for storage losses during the heating period.
                double performanceStorage = (storageDirectElectricityDays_kWh + storageHeatPumpDays_kWh) / (storageDirectElectricityDays_kWh / COP_Values[4] + storageHeatPumpDays_kWh / COP_Values[5]);

                // Outside the heating period the interior-temperature COPs apply.
                double performanceStorageOutside = COP_Values[7];
                double performanceDHWOutside = COP_Values[6];
                // Combines the DHW figures from inside and outside the heating period with the
                // same harmonic weighting.
                performanceDHW = (heatPumpDHW_kWh + dhwOutsideHeating_kWh) / (heatPumpDHW_kWh / performanceDHWHeating + dhwOutsideHeating_kWh / performanceDHWOutside);

                // Storage losses are left out of useful heat but appear in the final energy below.
                usefulHeat_kWh = directElectricity_kWh + heatPumpHeating_kWh + heatPumpDHW_kWh + dhwOutsideHeating_kWh;
                // Direct-electric heat enters one to one.
                finalEnergyHeating_kWh = directElectricity_kWh + heatPumpHeating_kWh / performanceHeating + storageLossHeating_kWh / performanceStorage + storageLossOutsideHeating_kWh / performanceStorageOutside;
                finalEnergyDHW_kWh = heatPumpDHW_kWh / performanceDHWHeating + dhwOutsideHeating_kWh / performanceDHWOutside;
                // Equals finalEnergyHeating_kWh + finalEnergyDHW_kWh, term by term.
                finalEnergyTotal_kWh = directElectricity_kWh + heatPumpHeating_kWh / performanceHeating + heatPumpDHW_kWh / performanceDHWHeating
                    + storageLossHeating_kWh / performanceStorage + dhwOutsideHeating_kWh / performanceDHWOutside + storageLossOutsideHeating_kWh / performanceStorageOutside;
            }
        }

        // Air temperature at the heat pump source after the subsoil heat exchanger and exhaust air mixing
        private double calc_HPcombination_SourceTemperature(double outdoorTemperature_degreeC)
        {
            // EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing was set above as
            // (AverageGroundSurfaceTemperature − AverageAmbientTemperatureHeating) / (Interior −
            // AverageAmbientTemperatureHeating) × EfficiencySHXExhaustAirMixing, e.g. 8 / 20 × 0.5
            // = 0.2. The mixing temperature moves that share of the way from outdoor towards
            // interior: 0 + 0.2 × 20 = 4 °C.
            double mixingTemperature_degreeC = this.EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing * (this.InteriorTemperature_degreeC - outdoorTemperature_degreeC) + outdoorTemperature_degreeC;
            // Outlet temperature of the subsoil heat exchanger by the same rule, using
            // HeatRecoveryEfficiencySHX.
            double shxOutletTemperature_degreeC = outdoorTemperature_degreeC + this.HeatRecoveryEfficiencySHX * (this.InteriorTemperature_degreeC - outdoorTemperature_degreeC);
            // Flow-weighted mix: added exhaust air is weighted by 1 / (1 −
            // HeatRecoveryEfficiencySHX), the ventilation flow by EffectiveHeatRecoveryEfficiency.
            // With no added exhaust air the result reduces to shxOutletTemperature_degreeC. A
            // HeatRecoveryEfficiencySHX of 1 divides by zero.
            return (mixingTemperature_degreeC * this.HPcombination.VolumeFlowRateOfAddedExhaustAir_m3_h + (this.InteriorTemperature_degreeC - this.EffectiveHeatRecoveryEfficiency * (this.InteriorTemperature_degreeC - shxOutletTemperature_degreeC)) * this.AverageAirFlowRate_m3_h
                    + this.HeatRecoveryEfficiencySHX * this.InteriorTemperature_degreeC * this.HPcombination.VolumeFlowRateOfAddedExhaustAir_m3_h / (1d - this.HeatRecoveryEfficiencySHX) - this.InteriorTemperature_degreeC * this.AverageAirFlowRate_m3_h + this.EffectiveHeatRecoveryEfficiency * this.AverageAirFlowRate_m3_h * this.InteriorTemperature_degreeC)
                   / (this.HPcombination.VolumeFlowRateOfAddedExhaustAir_m3_h / (1d - this.HeatRecoveryEfficiencySHX) + this.EffectiveHeatRecoveryEfficiency * this.AverageAirFlowRate_m3_h);
        }

        // Index of the first missing test point, 4 if all are given
        private static int calc_HPcombination_CountPoints(double[] values)
        {
            // Stops at the first NaN, so {−7, 2, NaN, NaN} gives 2. Without a NaN it returns 4
            // whatever the length, also for an empty array.
            for (int j = 0; j < values.Length; j++)
            {
                if (double.IsNaN(values[j]))
                {
                    return j;
                }
            }
            return 4;
        }

        // Value of the device characteristic at a temperature, interpolated between the test points
        private static double calc_HPcombination_Characteristic(int pointCount, double temperature, double[] testTemperatures, double[] testValues, double factorLinear, double offsetLinear, double[] factorSegment, double[] offsetSegment)
        {
            // Candidate lines at the query temperature. Index 0 comes from the two scalar
            // arguments (the linreg4 results at each call); index s + 1 is the segment line
            // between test points s and s + 1.
            double[] lineValues = new double[4];
            lineValues[0] = factorLinear * temperature + offsetLinear;
            for (int s = 0; s < 3; s++)
            {
                lineValues[s + 1] = factorSegment[s] * temperature + offsetSegment[s];
            }

            // Two or three points are kept; any other count, including 0, 1 and 4, is treated as
            // four.
            int usedPoints = (pointCount == 2 || pointCount == 3) ? pointCount : 4;
            // The last used test temperature must be present, otherwise the result is NaN.
            if (double.IsNaN(testTemperatures[usedPoints - 1]))
            {
                return double.NaN;
            }
            // Picks the line at the first test temperature above the query. With {−7, 2, 7} and 0
            // °C that is index 1, the segment from −7 to 2; below −7 the line at index 0 applies.
            for (int k = 0; k < usedPoints; k++)
            {
                if (temperature < testTemperatures[k])
                {
                    return lineValues[k];
                }
            }
            // Above the last used test temperature, the measured value of that point is held
            // constant.
            if (usedPoints < 4)
            {
                return testValues[usedPoints - 1];
            }
            // With four points the measured last value is used, or the last segment line if that
            // value is NaN.
            return double.IsNaN(testValues[3]) ? lineValues[3] : testValues[3];
        }
    }
}
