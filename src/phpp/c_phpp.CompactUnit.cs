/*
 * Estimates a compact heat-pump unit's yearly electricity use, primary energy and CO2 for space
 * heating, domestic hot water (DHW) and storage standby losses, working from up to four measured
 * test points. Heat-pump power and COP are read piecewise-linearly against source-air temperature.
 * The table used depends on how many leading test points are filled. Demand over the heating
 * period is modelled as a straight line falling to zero, and the stretch where the pump cannot
 * keep up is covered by direct electricity. All inputs and results are fields of the partial class
 * c_phpp. The calculation runs once without and once with laundry and dishwashing hot water, and
 * the second pass reuses the COPs and powers from the first.
 */
using System;
using System.Linq;

namespace phpp
{
    public partial class c_phpp
    {

        /// <summary>
        /// Reads many fields and writes its results back into fields, so every input must be set
        /// before the call. It also rewrites some inputs in place: the solar fraction and the SHX
        /// efficiency are rescaled, and when standby data are missing the CompactUnit standby
        /// arrays are reassigned. Error codes are appended to errorCodes. On a repeated call the
        /// rescaled fractions are already at most 1, so they are not divided again and no second
        /// error code is added.
        /// </summary>
        private void calc_compactunit()
        {

            // *** ESTIMATING THE AVERAGE ANNUAL PERFORMANCE OF THE COMPACT UNIT ***

            // Defining the key performance characteristics of the compact unit on the basis of test results
            // Convert into kWh/a
            SpaceHeatingDemandAndDistributionLosses = TreatedFloorArea_m2 * SpaceHeatingDemandInclusiveDistribution_kWh_m2a;

            // A missing solar fraction counts as zero. A value above 1 is read as a percentage,
            // scaled down and flagged with error 502.
            if (double.IsNaN(SolarFractionForSpaceHeating_CompactUnit))
            {
                SolarFractionForSpaceHeating_CompactUnit = 0;
            }
            else if (SolarFractionForSpaceHeating_CompactUnit > 1)
            {

                // For example, 35 becomes 0.35. A value such as 1.2 also lands here and becomes
                // 0.012.
                SolarFractionForSpaceHeating_CompactUnit = SolarFractionForSpaceHeating_CompactUnit / 100;
                errorCodes.Add(502);
            }

            // Heating demand left for the unit after the solar share, reduced to the fraction the
            // unit covers. For example, 750 kWh × (1 − 0.2) × 1 = 600 kWh.
            EffectiveAnnualHeatingDemand_CompactUnit_kWh = SpaceHeatingDemandAndDistributionLosses * (1 - SolarFractionForSpaceHeating_CompactUnit) * CovererdFractionOfSpaceHeatingDemand_CompactHeatPumpUnit;
            // The non-electric laundry and dishwashing part is taken out of the DHW demand here.
            // The second pass further down uses the full demand instead.
            TotalHeatDemandOfDHWSystem_CompactUnit_kWh = TotalHeatDemandOfDHWSystem_kWh_a - DHW_NonElectric_LaundryAndDish;
            SolarFractionForDHW_CompactUnit = AnnualSolarFractionOfDHWProduction_WithoutLaundryDish;
            // Same shape as the heating formula above: demand × (1 − solar fraction) × covered
            // fraction. The difference between total × covered and this value is the solar-covered
            // DHW heat used for the summer DHW power below.
            EffectiveDHWDemand_CompactUnit_kWh = TotalHeatDemandOfDHWSystem_CompactUnit_kWh * (1 - SolarFractionForDHW_CompactUnit) * CoveredFractionOfDHWDemand_CompactHeatPumpUnit;


            // Preferably used: Electric mix connected to public grid (represents average situation in PHPP)
            PrimaryEnergyFactor_CompactUnit_kWh_kWh = 0;
            // Both factors are zeroed and then overwritten at once by the Electric_Mix values, so
            // only those values reach the results.
            CO2_Emissionsfactor_CompactUnit_g_kWh = 0;
            PrimaryEnergyFactor_CompactUnit_kWh_kWh = this.PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
            // The stored factor is 1000 times the Electric_Mix value. The emissions results below
            // divide by 1000 again, so they equal final energy times the Electric_Mix value.
            CO2_Emissionsfactor_CompactUnit_g_kWh = 1000 * CO2EmissionsFactor_g_kWh.Electric_Mix;


            // Scans the four heating and DHW test points. A NaN at index i in any of the eight
            // arrays sets Count_TestPointsIntern to i − 1, and later indices overwrite earlier
            // ones. If points 0–2 are filled and index 3 is NaN, the result is 2. If no value is
            // NaN, the field keeps its previous value.
            for (int i = 0; i < 4; i++)
            {

                if (double.IsNaN(CompactUnit.AmbientAirTemperature_degreeC[i]))
                {
                    Count_TestPointsIntern = i - 1;
                }

                if (double.IsNaN(CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW[i]))
                {
                    Count_TestPointsIntern = i - 1;
                }

                if (double.IsNaN(CompactUnit.MeasuredCOPHeating[i]))
                {
                    Count_TestPointsIntern = i - 1;
                }

                if (double.IsNaN(CompactUnit.AmbientAirTemperatureDHW_degreeC[i]))
                {
                    Count_TestPointsIntern = i - 1;
                }

                if (double.IsNaN(CompactUnit.MeasuredThermalPowerDHWStorageHeatingUp_kW[i]))
                {
                    Count_TestPointsIntern = i - 1;
                }

                if (double.IsNaN(CompactUnit.MeasuredThermalPowerDHWStorageReload_kW[i]))
                {
                    Count_TestPointsIntern = i - 1;
                }

                if (double.IsNaN(CompactUnit.MeasuredCOPDHWStorageHeatingUp[i]))
                {
                    Count_TestPointsIntern = i - 1;
                }

                if (double.IsNaN(CompactUnit.MeasuredCOPDHWStorageReload[i]))
                {
                    Count_TestPointsIntern = i - 1;
                }

            }

            for (int i = 0; i < 4; i++)
            {
                // A missing standby temperature at index i sets Count_StandbyPointsIntern to i −
                // 1, and the last such index wins.
                if (double.IsNaN(CompactUnit.AmbientAirTemperatureStandby_degreeC[i]))
                {
                    Count_StandbyPointsIntern = i - 1;
                }

                if (double.IsNaN(CompactUnit.MeasuredThermalPowerHeatPumpStandby_kW[i]))
                {
                    Count_TestPointsIntern = i - 1;
                }

                if (double.IsNaN(CompactUnit.MeasuredCOPStandby[i]))
                {
                    Count_TestPointsIntern = i - 1;
                }

            }

            // Adds the first two shares to one third of the third share. The result weights the
            // reload measurement against the heating-up measurement in the blend below.
            WeightingFactor_COPStorageReload = this.ProportionTabratesAmountOfHeat[0] + this.ProportionTabratesAmountOfHeat[1] + this.ProportionTabratesAmountOfHeat[2] / 3;

            // Adapting the effectiveness of the SHX
            if (EfficiencySHXExhaustAirMixing > 1)
            {
                // Same percentage rule as for the solar fraction, flagged with error 501. For
                // example, 80 becomes 0.8.
                EfficiencySHXExhaustAirMixing = EfficiencySHXExhaustAirMixing / 100;
                errorCodes.Add(501);
            }

            // Scales the mixing efficiency by (ground − ambient) / (interior − ambient). With
            // ground 10 °C, ambient 0 °C and interior 20 °C, the factor is 0.5. If the interior
            // equals the average ambient temperature, the division gives an infinite or NaN value.
            double EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing = (AverageGroundSurfaceTemperature_degreeC - AverageAmbientTemperatureHeating_degreeC) / (InteriorTemperature_degreeC - AverageAmbientTemperatureHeating_degreeC) * EfficiencySHXExhaustAirMixing;



            // *** DETERMINATION AND CALCULATION OF HEATING MODE: SELECTION DATA

            Check_HeatPumpPriorityDHW = CompactUnit.Check_HeatPumpPriorityDHW;
            // Each pair of 3-element arrays is filled by linreg. Element s then serves as the
            // slope and the intercept of the straight line between test points s and s+1.
            double[] arrayHeatingLoadHeatPump_Testpoints_NoIntercept = new double[3];
            double[] arrayHeatingLoadHeatPump_Testpoints_Intercept = new double[3];

            // Heating power is fitted against the heating test temperatures. The heating COP is
            // fitted the same way on the next call.
            linreg(CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW, CompactUnit.AmbientAirTemperature_degreeC, arrayHeatingLoadHeatPump_Testpoints_NoIntercept, arrayHeatingLoadHeatPump_Testpoints_Intercept);

            double[] arrayPerformanceFactor_Testpoints_NoIntercept = new double[3];
            double[] arrayPerformanceFactor_Testpoints_Intercept = new double[3];

            linreg(CompactUnit.MeasuredCOPHeating, CompactUnit.AmbientAirTemperature_degreeC, arrayPerformanceFactor_Testpoints_NoIntercept, arrayPerformanceFactor_Testpoints_Intercept);

            double[] arrayHeatingLoadStorage_Testpoints = new double[4];
            double[] arrayPerformanceFactor_Storage_Dynamic_Gas = new double[4];

            // For each of the four DHW test points, blends reload and heating-up power, and
            // likewise reload and heating-up COP, with weight W. For example, W = 0.6 with reload
            // 2.0 kW and heating-up 1.5 kW gives 0.6 × 2.0 + 0.4 × 1.5 = 1.8 kW. A NaN in either
            // input makes the blended point NaN.
            for (int DynamicSettings = 0; DynamicSettings < arrayHeatingLoadStorage_Testpoints.Length; DynamicSettings++)
            {
                //Weighting the reload and the heating-up measurements of the storage
                arrayHeatingLoadStorage_Testpoints[DynamicSettings] = WeightingFactor_COPStorageReload * CompactUnit.MeasuredThermalPowerDHWStorageReload_kW[DynamicSettings] + (1 - WeightingFactor_COPStorageReload) * CompactUnit.MeasuredThermalPowerDHWStorageHeatingUp_kW[DynamicSettings];
                arrayPerformanceFactor_Storage_Dynamic_Gas[DynamicSettings] = WeightingFactor_COPStorageReload * CompactUnit.MeasuredCOPDHWStorageReload[DynamicSettings] + (1 - WeightingFactor_COPStorageReload) * CompactUnit.MeasuredCOPDHWStorageHeatingUp[DynamicSettings];
            }
            double[] arrayHeatingLoadHeatPumpStorage_Testpoints_NoIntercept_Electric_Dynamic = new double[3];
            double[] arrayHeatingLoadHeatPumpStorage_Testpoints_Intercept_Electric_Dynamic = new double[3];

            // The blended DHW power and COP are fitted segment by segment against the DHW test
            // temperatures.
            linreg(arrayHeatingLoadStorage_Testpoints, CompactUnit.AmbientAirTemperatureDHW_degreeC, arrayHeatingLoadHeatPumpStorage_Testpoints_NoIntercept_Electric_Dynamic, arrayHeatingLoadHeatPumpStorage_Testpoints_Intercept_Electric_Dynamic);

            double[] arrayPerformanceFactor_Storage_Testpoints_NoIntercept_Electric_Dynamic = new double[3];
            double[] arrayPerformanceFactor_Storage_Testpoints_Intercept_Electric_Dynamic = new double[3];

            linreg(arrayPerformanceFactor_Storage_Dynamic_Gas, CompactUnit.AmbientAirTemperatureDHW_degreeC, arrayPerformanceFactor_Storage_Testpoints_NoIntercept_Electric_Dynamic, arrayPerformanceFactor_Storage_Testpoints_Intercept_Electric_Dynamic);



            // Set to 1 when any standby input misses its first or second point, since at least two
            // points are needed for a segment.
            int IntegerCheckStandby = 0;

            //check for standby - if no standby data is inserted then the DHW measurements are used instead
            double[] arrayAmbientAirTemperature_Standby = new double[4];

            if (double.IsNaN(CompactUnit.AmbientAirTemperatureStandby_degreeC[0]) || double.IsNaN(CompactUnit.AmbientAirTemperatureStandby_degreeC[1]))
            {
                IntegerCheckStandby = 1;
            }

            double[] arrayStandbyHeatLoss_Testpoints = new double[4];
            if (double.IsNaN(CompactUnit.MeasuredThermalPowerHeatPumpStandby_kW[0]) || double.IsNaN(CompactUnit.MeasuredThermalPowerHeatPumpStandby_kW[1]))
            {
                IntegerCheckStandby = 1;
            }

            double[] arrayPerformanceFactor_Testpoints = new double[4];

            if (double.IsNaN(CompactUnit.MeasuredCOPStandby[0]) || double.IsNaN(CompactUnit.MeasuredCOPStandby[1]))
            {
                IntegerCheckStandby = 1;
            }

            // Fallback: standby uses the DHW temperatures, the blended DHW power and the reload
            // COP. Arrays are reference types, so the CompactUnit standby fields now point at
            // those same arrays. Any later write through one name shows up under the other.
            if (IntegerCheckStandby == 1)
            {
                arrayAmbientAirTemperature_Standby = CompactUnit.AmbientAirTemperatureDHW_degreeC;
                CompactUnit.AmbientAirTemperatureStandby_degreeC = CompactUnit.AmbientAirTemperatureDHW_degreeC;
                arrayStandbyHeatLoss_Testpoints = arrayHeatingLoadStorage_Testpoints;
                CompactUnit.MeasuredThermalPowerHeatPumpStandby_kW = arrayStandbyHeatLoss_Testpoints;
                arrayPerformanceFactor_Testpoints = CompactUnit.MeasuredCOPDHWStorageReload;
                CompactUnit.MeasuredCOPStandby = arrayPerformanceFactor_Testpoints;
            }
            else
            {
                // Complete standby data are used as measured. The local arrays refer to the
                // CompactUnit arrays themselves, not to copies.
                arrayAmbientAirTemperature_Standby = CompactUnit.AmbientAirTemperatureStandby_degreeC;
                arrayStandbyHeatLoss_Testpoints = CompactUnit.MeasuredThermalPowerHeatPumpStandby_kW;
                arrayPerformanceFactor_Testpoints = CompactUnit.MeasuredCOPStandby;
            }

            double[] arrayStandbyHeatLoss_NoIntercept_Electric_Dynamic = new double[3];
            double[] arrayStandbyHeatLoss_Intercept_Electric_Dynamic = new double[3];

            // Segment fits for standby power and standby COP against whichever standby
            // temperatures were chosen above.
            linreg(arrayStandbyHeatLoss_Testpoints, arrayAmbientAirTemperature_Standby, arrayStandbyHeatLoss_NoIntercept_Electric_Dynamic, arrayStandbyHeatLoss_Intercept_Electric_Dynamic);

            double[] arrayPerformanceFactor_NoIntercept_Electric_Dynamic = new double[3];
            double[] arrayPerformanceFactor_Intercept_Electric_Dynamic = new double[3];

            linreg(arrayPerformanceFactor_Testpoints, arrayAmbientAirTemperature_Standby, arrayPerformanceFactor_NoIntercept_Electric_Dynamic, arrayPerformanceFactor_Intercept_Electric_Dynamic);

            double arrayHeatingLoadHeatPump_Testpoints_NoIntercept_Electric, arrayHeatingLoadHeatPump_Testpoints_Intercept_Electric;
            // linreg4 returns one slope and one intercept per data set. The tables below use that
            // line only for source temperatures below the lowest test temperature.
            linreg4(CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW, CompactUnit.AmbientAirTemperature_degreeC, out arrayHeatingLoadHeatPump_Testpoints_NoIntercept_Electric, out arrayHeatingLoadHeatPump_Testpoints_Intercept_Electric);

            double arrayHeatingLoadHeatPumpStorage_Testpoints_NoIntercept_Electric_Dynamic_output, arrayHeatingLoadHeatPumpStorage_Testpoints_Intercept_Electric_Dynamic_output;
            linreg4(arrayHeatingLoadStorage_Testpoints, CompactUnit.AmbientAirTemperatureDHW_degreeC, out arrayHeatingLoadHeatPumpStorage_Testpoints_NoIntercept_Electric_Dynamic_output, out arrayHeatingLoadHeatPumpStorage_Testpoints_Intercept_Electric_Dynamic_output);

            double arrayStandbyHeatLoss_NoIntercept_Electric_Dynamic_output, arrayStandbyHeatLoss_Intercept_Electric_Dynamic_output;
            linreg4(arrayStandbyHeatLoss_Testpoints, arrayAmbientAirTemperature_Standby, out arrayStandbyHeatLoss_NoIntercept_Electric_Dynamic_output, out arrayStandbyHeatLoss_Intercept_Electric_Dynamic_output);

            double arrayPerformanceFactor_Testpoints_NoIntercept_Electric, arrayPerformanceFactor_Testpoints_Intercept_Electric;
            linreg4(CompactUnit.MeasuredCOPHeating, CompactUnit.AmbientAirTemperature_degreeC, out arrayPerformanceFactor_Testpoints_NoIntercept_Electric, out arrayPerformanceFactor_Testpoints_Intercept_Electric);

            double arrayPerformanceFactor_Testpoints_NoIntercept_Electric_Dynamic_output, arrayPerformanceFactor_Testpoints_Intercept_Electric_Dynamic_output;
            linreg4(arrayPerformanceFactor_Storage_Dynamic_Gas, CompactUnit.AmbientAirTemperatureDHW_degreeC, out arrayPerformanceFactor_Testpoints_NoIntercept_Electric_Dynamic_output, out arrayPerformanceFactor_Testpoints_Intercept_Electric_Dynamic_output);

            double arrayPerformanceFactor_Testpoints_NoIntercept_Electric_Dynamic_output_network, arrayPerformanceFactor_Testpoints_Intercept_Electric_Dynamic_output_network;
            // Fits the standby COP series, which may be the reload COP after the fallback. It
            // feeds the standby and summer-standby COP points.
            linreg4(arrayPerformanceFactor_Testpoints, arrayAmbientAirTemperature_Standby, out arrayPerformanceFactor_Testpoints_NoIntercept_Electric_Dynamic_output_network, out arrayPerformanceFactor_Testpoints_Intercept_Electric_Dynamic_output_network);

            // Storage loss = specific loss × (storage temperature − interior) / 1000, used as a
            // constant power in kW. For example, 2 × (55 − 20) / 1000 = 0.07.
            double arrayStandbyHeatLoss_Storage = CompactUnit.SpecificHeatLossStorageInclConnections_kW * (CompactUnit.AverageStorageTemperatureInStandbyMode_degreeC - InteriorTemperature_degreeC) / 1000;

            // The heating load in W becomes the peak space-heating power in kW.
            double PermanentHeatDemand_kW = HeatingLoad_W / 1000;
            // Spreads the covered DHW demand evenly over the 8760 hours of a year. For example,
            // 2190 kWh / 8760 = 0.25 kW.
            double AverageDHWPower_kW = TotalHeatDemandOfDHWSystem_CompactUnit_kWh * CoveredFractionOfDHWDemand_CompactHeatPumpUnit / 8760;
            double MaximumHeatDemand_kW = PermanentHeatDemand_kW + AverageDHWPower_kW;
            // length of the heating period in days
            double HeatingPeriod_d = CovererdFractionOfSpaceHeatingDemand_CompactHeatPumpUnit * SpaceHeatingDemandAndDistributionLosses * 2 / ((MaximumHeatDemand_kW - AverageDHWPower_kW) * 24);
            // Shortens the period by the share of P that remains after the storage loss. For
            // example, with P = 1 kW, a loss of 0.07 kW and 125 days, the result is 0.93 × 125 =
            // 116.25 days.
            double EffectiveHeatingPeriod_d = (MaximumHeatDemand_kW - AverageDHWPower_kW - arrayStandbyHeatLoss_Storage) * HeatingPeriod_d / PermanentHeatDemand_kW;
            // Subtracts the solar-covered DHW heat, spread over the non-heating days, from the
            // average DHW power, with a floor of zero. For example, with 876 kWh of solar heat
            // over 240 days: 0.25 − 876 / 240 / 24 ≈ 0.098 kW.
            double SummerDHWPower_kW = Math.Max(0, AverageDHWPower_kW - (TotalHeatDemandOfDHWSystem_CompactUnit_kWh * CoveredFractionOfDHWDemand_CompactHeatPumpUnit - EffectiveDHWDemand_CompactUnit_kWh) / (365 - HeatingPeriod_d) / 24);

            // Exponent and linear factor of the curve h^c1 + c2·h + b, where h counts hours into
            // the effective heating period. This curve gives the source temperatures further down.
            double arrayConstant1 = 0.34245861;
            double arrayConstant2 = -0.000049486;

            double AmbientTemperatureHeating1 = InteriorTemperature_degreeC;
            var arrayAmbientTemperature_degreeC_avg = (AmbientTemperature_degreeC[10] * 30 + AmbientTemperature_degreeC[11] * 31 + AmbientTemperature_degreeC[0] * 31 + AmbientTemperature_degreeC[1] * 28) / (30 + 31 + 31 + 28); // 120 days of winter: November to February

            // The first estimate of the ambient temperature is 2 below the November-to-February
            // mean.
            double AmbientTemperatureHeating2 = arrayAmbientTemperature_degreeC_avg - 2;
            // Air temperature after mixing: ambient plus the scaled efficiency times (interior −
            // ambient).
            double EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing2 = EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing * (InteriorTemperature_degreeC - AmbientTemperatureHeating2) + AmbientTemperatureHeating2;
            //supply air temperature behind the SHX
            double SHX_Supply_out2 = AmbientTemperatureHeating2 + HeatRecoveryEfficiencySHX * (InteriorTemperature_degreeC - AmbientTemperatureHeating2);
            // Temperature at the heat-pump source: a flow-weighted blend of added exhaust air and
            // ventilation air after the SHX and the heat recovery. An SHX efficiency of exactly 1
            // divides by zero. Zero added and average flows give a zero denominator.
            double AmbientTemperatureWinterSHX2 = (EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing2 * CompactUnit.VolumeFlowRateOfAddedExhaustAir_m3_h + (InteriorTemperature_degreeC - EffectiveHeatRecoveryEfficiency * (InteriorTemperature_degreeC - SHX_Supply_out2)) * AverageAirFlowRate_m3_h + HeatRecoveryEfficiencySHX * InteriorTemperature_degreeC * CompactUnit.VolumeFlowRateOfAddedExhaustAir_m3_h / (1 - HeatRecoveryEfficiencySHX) - InteriorTemperature_degreeC * AverageAirFlowRate_m3_h + EffectiveHeatRecoveryEfficiency * AverageAirFlowRate_m3_h * InteriorTemperature_degreeC) / (CompactUnit.VolumeFlowRateOfAddedExhaustAir_m3_h / (1 - HeatRecoveryEfficiencySHX) + EffectiveHeatRecoveryEfficiency * AverageAirFlowRate_m3_h);
            // The curve's mean over [0, H] hours is H^c1 / (c1 + 1) + c2·H/2 + b. Solving for b
            // makes that mean equal the source temperature just computed, with H = effective
            // heating days × 24.
            double bufferConstant2 = AmbientTemperatureWinterSHX2 - Math.Pow(EffectiveHeatingPeriod_d * 24, arrayConstant1) / (arrayConstant1 + 1) - arrayConstant2 * (EffectiveHeatingPeriod_d * 24) / 2;


            // Evaluates the fitted curve at the end of the effective period. The mixing and source
            // temperatures are then recomputed from that value, giving the source temperature used
            // for the average operating points.
            AmbientTemperatureHeating2 = Math.Pow(EffectiveHeatingPeriod_d * 24, arrayConstant1) + arrayConstant2 * (24 * EffectiveHeatingPeriod_d) + bufferConstant2;

            EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing2 = EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing * (InteriorTemperature_degreeC - AmbientTemperatureHeating2) + AmbientTemperatureHeating2;
            //supply air temperature behind the SHX
            SHX_Supply_out2 = AmbientTemperatureHeating2 + HeatRecoveryEfficiencySHX * (InteriorTemperature_degreeC - AmbientTemperatureHeating2);

            AmbientTemperatureWinterSHX2 = (EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing2 * CompactUnit.VolumeFlowRateOfAddedExhaustAir_m3_h + (InteriorTemperature_degreeC - EffectiveHeatRecoveryEfficiency * (InteriorTemperature_degreeC - SHX_Supply_out2)) * AverageAirFlowRate_m3_h + HeatRecoveryEfficiencySHX * InteriorTemperature_degreeC * CompactUnit.VolumeFlowRateOfAddedExhaustAir_m3_h / (1 - HeatRecoveryEfficiencySHX) - InteriorTemperature_degreeC * AverageAirFlowRate_m3_h + EffectiveHeatRecoveryEfficiency * AverageAirFlowRate_m3_h * InteriorTemperature_degreeC) / (CompactUnit.VolumeFlowRateOfAddedExhaustAir_m3_h / (1 - HeatRecoveryEfficiencySHX) + EffectiveHeatRecoveryEfficiency * AverageAirFlowRate_m3_h);

            // Design conditions take the design temperature of whichever weather case has the
            // larger heating load. On a tie, the second case is used.
            if (HeatingLoad_1_2_W[0] > HeatingLoad_1_2_W[1])
            {
                AmbientTemperatureHeating2 = DesignTemperature_WeatherCondition_1_2_degreeC[0];
            }
            else
            {
                AmbientTemperatureHeating2 = DesignTemperature_WeatherCondition_1_2_degreeC[1];
            }
            EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing2 = EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing * (InteriorTemperature_degreeC - AmbientTemperatureHeating2) + AmbientTemperatureHeating2;
            //supply air temperature behind the SHX
            SHX_Supply_out2 = AmbientTemperatureHeating2 + HeatRecoveryEfficiencySHX * (InteriorTemperature_degreeC - AmbientTemperatureHeating2);
            // Same source-temperature formula as above, applied at the design temperature. Its
            // result is used for the design operating points.
            double AmbientTemperatureWinterSHX_Design = (EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing2 * CompactUnit.VolumeFlowRateOfAddedExhaustAir_m3_h + (InteriorTemperature_degreeC - EffectiveHeatRecoveryEfficiency * (InteriorTemperature_degreeC - SHX_Supply_out2)) * AverageAirFlowRate_m3_h + HeatRecoveryEfficiencySHX * InteriorTemperature_degreeC * CompactUnit.VolumeFlowRateOfAddedExhaustAir_m3_h / (1 - HeatRecoveryEfficiencySHX) - InteriorTemperature_degreeC * AverageAirFlowRate_m3_h + EffectiveHeatRecoveryEfficiency * AverageAirFlowRate_m3_h * InteriorTemperature_degreeC) / (CompactUnit.VolumeFlowRateOfAddedExhaustAir_m3_h / (1 - HeatRecoveryEfficiencySHX) + EffectiveHeatRecoveryEfficiency * AverageAirFlowRate_m3_h);


            // *** THERMAL POWER AT THE POINTS OF OPERATION (heating, DHW, standby at design and average conditions)

            double[] BufferArrayCellsHZ = new double[6];

            // Six power points of operation in pairs: heating, DHW and standby. Even indices use
            // the design source temperature and odd indices the average one.
            double[] AddedX = new double[6] { AmbientTemperatureWinterSHX_Design, AmbientTemperatureWinterSHX2, AmbientTemperatureWinterSHX_Design, AmbientTemperatureWinterSHX2, AmbientTemperatureWinterSHX_Design, AmbientTemperatureWinterSHX2 };
            // Each NoIntercept array holds the factor multiplied by temperature, and its Intercept
            // partner holds the term added to it. Position j in every array refers to the same
            // point of operation.
            double[] NoIntercept = new double[6] { arrayHeatingLoadHeatPump_Testpoints_NoIntercept_Electric, arrayHeatingLoadHeatPump_Testpoints_NoIntercept_Electric, arrayHeatingLoadHeatPumpStorage_Testpoints_NoIntercept_Electric_Dynamic_output, arrayHeatingLoadHeatPumpStorage_Testpoints_NoIntercept_Electric_Dynamic_output, arrayStandbyHeatLoss_NoIntercept_Electric_Dynamic_output, arrayStandbyHeatLoss_NoIntercept_Electric_Dynamic_output };
            double[] InterceptValues = new double[6] { arrayHeatingLoadHeatPump_Testpoints_Intercept_Electric, arrayHeatingLoadHeatPump_Testpoints_Intercept_Electric, arrayHeatingLoadHeatPumpStorage_Testpoints_Intercept_Electric_Dynamic_output, arrayHeatingLoadHeatPumpStorage_Testpoints_Intercept_Electric_Dynamic_output, arrayStandbyHeatLoss_Intercept_Electric_Dynamic_output, arrayStandbyHeatLoss_Intercept_Electric_Dynamic_output };
            double[] NoIntercept_Segment1 = new double[6] { arrayHeatingLoadHeatPump_Testpoints_NoIntercept[0], arrayHeatingLoadHeatPump_Testpoints_NoIntercept[0], arrayHeatingLoadHeatPumpStorage_Testpoints_NoIntercept_Electric_Dynamic[0], arrayHeatingLoadHeatPumpStorage_Testpoints_NoIntercept_Electric_Dynamic[0], arrayStandbyHeatLoss_NoIntercept_Electric_Dynamic[0], arrayStandbyHeatLoss_NoIntercept_Electric_Dynamic[0] };
            double[] Intercept_Segment1 = new double[6] { arrayHeatingLoadHeatPump_Testpoints_Intercept[0], arrayHeatingLoadHeatPump_Testpoints_Intercept[0], arrayHeatingLoadHeatPumpStorage_Testpoints_Intercept_Electric_Dynamic[0], arrayHeatingLoadHeatPumpStorage_Testpoints_Intercept_Electric_Dynamic[0], arrayStandbyHeatLoss_Intercept_Electric_Dynamic[0], arrayStandbyHeatLoss_Intercept_Electric_Dynamic[0] };
            double[] NoIntercept_Segment2 = new double[6] { arrayHeatingLoadHeatPump_Testpoints_NoIntercept[1], arrayHeatingLoadHeatPump_Testpoints_NoIntercept[1], arrayHeatingLoadHeatPumpStorage_Testpoints_NoIntercept_Electric_Dynamic[1], arrayHeatingLoadHeatPumpStorage_Testpoints_NoIntercept_Electric_Dynamic[1], arrayStandbyHeatLoss_NoIntercept_Electric_Dynamic[1], arrayStandbyHeatLoss_NoIntercept_Electric_Dynamic[1] };
            double[] Intercept_Segment2 = new double[6] { arrayHeatingLoadHeatPump_Testpoints_Intercept[1], arrayHeatingLoadHeatPump_Testpoints_Intercept[1], arrayHeatingLoadHeatPumpStorage_Testpoints_Intercept_Electric_Dynamic[1], arrayHeatingLoadHeatPumpStorage_Testpoints_Intercept_Electric_Dynamic[1], arrayStandbyHeatLoss_Intercept_Electric_Dynamic[1], arrayStandbyHeatLoss_Intercept_Electric_Dynamic[1] };
            double[] NoIntercept_Segment3 = new double[6] { arrayHeatingLoadHeatPump_Testpoints_NoIntercept[2], arrayHeatingLoadHeatPump_Testpoints_NoIntercept[2], arrayHeatingLoadHeatPumpStorage_Testpoints_NoIntercept_Electric_Dynamic[2], arrayHeatingLoadHeatPumpStorage_Testpoints_NoIntercept_Electric_Dynamic[2], arrayStandbyHeatLoss_NoIntercept_Electric_Dynamic[2], arrayStandbyHeatLoss_NoIntercept_Electric_Dynamic[2] };
            double[] Intercept_Segment3 = new double[6] { arrayHeatingLoadHeatPump_Testpoints_Intercept[2], arrayHeatingLoadHeatPump_Testpoints_Intercept[2], arrayHeatingLoadHeatPumpStorage_Testpoints_Intercept_Electric_Dynamic[2], arrayHeatingLoadHeatPumpStorage_Testpoints_Intercept_Electric_Dynamic[2], arrayStandbyHeatLoss_Intercept_Electric_Dynamic[2], arrayStandbyHeatLoss_Intercept_Electric_Dynamic[2] };
            // Test temperatures for each point of operation, taken from test point 1. Positions
            // 0–5 match the power points. Positions 6 and 7 serve the summer DHW and summer
            // standby COP points further down, so these arrays have 8 entries.
            double[] CurrentX = new double[8] { CompactUnit.AmbientAirTemperature_degreeC[0], CompactUnit.AmbientAirTemperature_degreeC[0], this.CompactUnit.AmbientAirTemperatureDHW_degreeC[0], this.CompactUnit.AmbientAirTemperatureDHW_degreeC[0], arrayAmbientAirTemperature_Standby[0], arrayAmbientAirTemperature_Standby[0], this.CompactUnit.AmbientAirTemperatureDHW_degreeC[0], arrayAmbientAirTemperature_Standby[0] };
            double[] CurrentX2 = new double[8] { CompactUnit.AmbientAirTemperature_degreeC[1], CompactUnit.AmbientAirTemperature_degreeC[1], this.CompactUnit.AmbientAirTemperatureDHW_degreeC[1], this.CompactUnit.AmbientAirTemperatureDHW_degreeC[1], arrayAmbientAirTemperature_Standby[1], arrayAmbientAirTemperature_Standby[1], this.CompactUnit.AmbientAirTemperatureDHW_degreeC[1], arrayAmbientAirTemperature_Standby[1] };
            double[] CurrentX3 = new double[8] { CompactUnit.AmbientAirTemperature_degreeC[2], CompactUnit.AmbientAirTemperature_degreeC[2], this.CompactUnit.AmbientAirTemperatureDHW_degreeC[2], this.CompactUnit.AmbientAirTemperatureDHW_degreeC[2], arrayAmbientAirTemperature_Standby[2], arrayAmbientAirTemperature_Standby[2], this.CompactUnit.AmbientAirTemperatureDHW_degreeC[2], arrayAmbientAirTemperature_Standby[2] };
            double[] CurrentX4 = new double[8] { CompactUnit.AmbientAirTemperature_degreeC[3], CompactUnit.AmbientAirTemperature_degreeC[3], this.CompactUnit.AmbientAirTemperatureDHW_degreeC[3], this.CompactUnit.AmbientAirTemperatureDHW_degreeC[3], arrayAmbientAirTemperature_Standby[3], arrayAmbientAirTemperature_Standby[3], this.CompactUnit.AmbientAirTemperatureDHW_degreeC[3], arrayAmbientAirTemperature_Standby[3] };
            // Measured powers at test points 2–4 for the six points. At or above the last filled
            // test temperature, the measured value is used instead of a line.
            double[] arrayHeatingLoadTestpoints_Intern2 = new double[6] { CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW[1], CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW[1], arrayHeatingLoadStorage_Testpoints[1], arrayHeatingLoadStorage_Testpoints[1], arrayStandbyHeatLoss_Testpoints[1], arrayStandbyHeatLoss_Testpoints[1] };
            double[] arrayHeatingLoadTestpoints_Intern3 = new double[6] { CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW[2], CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW[2], arrayHeatingLoadStorage_Testpoints[2], arrayHeatingLoadStorage_Testpoints[2], arrayStandbyHeatLoss_Testpoints[2], arrayStandbyHeatLoss_Testpoints[2] };
            double[] arrayHeatingLoadTestpoints_Intern4 = new double[6] { CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW[3], CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW[3], arrayHeatingLoadStorage_Testpoints[3], arrayHeatingLoadStorage_Testpoints[3], arrayStandbyHeatLoss_Testpoints[3], arrayStandbyHeatLoss_Testpoints[3] };
            double[] TableY1 = new double[6];
            double[] TableY2 = new double[6];
            double[] TableY3 = new double[6];
            double[] TableY4 = new double[6];

            // TableY1 comes from the overall line; TableY2–TableY4 come from segments 1–3. All are
            // evaluated at the operating temperature.
            for (int j = 0; j < TableY1.Length; j++)
            {
                TableY1[j] = NoIntercept[j] * AddedX[j] + InterceptValues[j];
                TableY2[j] = NoIntercept_Segment1[j] * AddedX[j] + Intercept_Segment1[j];
                TableY3[j] = NoIntercept_Segment2[j] * AddedX[j] + Intercept_Segment2[j];
                TableY4[j] = NoIntercept_Segment3[j] * AddedX[j] + Intercept_Segment3[j];
            }

            // Output values for current for each point of operation
            double[] CurrentPower_Intern = new double[6];
            // Above the fourth test temperature, a NaN fourth measurement is replaced by the third
            // segment's line.
            for (int p = 0; p < CurrentPower_Intern.Length; p++)
            {
                if (double.IsNaN(arrayHeatingLoadTestpoints_Intern4[p]))
                {
                    CurrentPower_Intern[p] = TableY4[p];
                }
                else
                {
                    CurrentPower_Intern[p] = arrayHeatingLoadTestpoints_Intern4[p];
                }
            }

            double[] XHz2 = new double[6];
            double[] XHz3 = new double[6];
            double[] XHz4 = new double[6];

            // Generating the final table of values for XHz
            for (int k = 0; k < XHz2.Length; k++)
            {
                // Two-point table: a NaN second temperature gives NaN. Below test point 1 the
                // overall line applies, between points 1 and 2 the first segment applies, and
                // otherwise measured point 2 is used. The chain assumes the temperatures rise from
                // point to point.
                if (double.IsNaN(CurrentX2[k]))
                {
                    XHz2[k] = double.NaN;
                }
                else if (AddedX[k] < CurrentX[k])
                {
                    XHz2[k] = TableY1[k];
                }
                else if (AddedX[k] < CurrentX2[k])
                {
                    XHz2[k] = TableY2[k];
                }
                else
                {
                    XHz2[k] = arrayHeatingLoadTestpoints_Intern2[k];
                }

                // Three-point table. For tests at −7, 2 and 7 °C, a source at 4 °C takes the
                // second segment (TableY3), −10 °C takes the overall line, and 9 °C takes measured
                // point 3.
                if (double.IsNaN(CurrentX3[k]))
                {
                    XHz3[k] = double.NaN;
                }
                else if (AddedX[k] < CurrentX[k])
                {
                    XHz3[k] = TableY1[k];
                }
                else if (AddedX[k] < CurrentX2[k])
                {
                    XHz3[k] = TableY2[k];
                }
                else if (AddedX[k] < CurrentX3[k])
                {
                    XHz3[k] = TableY3[k];
                }
                else
                {
                    XHz3[k] = arrayHeatingLoadTestpoints_Intern3[k];
                }

                // Four-point table with the same rule. At or above the fourth temperature, the
                // fourth measurement is used, or the extrapolated value if that measurement is
                // NaN.
                if (double.IsNaN(CurrentX4[k]))
                {
                    XHz4[k] = double.NaN;
                }
                else if (AddedX[k] < CurrentX[k])
                {
                    XHz4[k] = TableY1[k];
                }
                else if (AddedX[k] < CurrentX2[k])
                {
                    XHz4[k] = TableY2[k];
                }
                else if (AddedX[k] < CurrentX3[k])
                {
                    XHz4[k] = TableY3[k];
                }
                else if (AddedX[k] < CurrentX4[k])
                {
                    XHz4[k] = TableY4[k];
                }
                else
                {
                    XHz4[k] = CurrentPower_Intern[k];
                }
            }

            // Counts of filled test points, defaulting to 4 when no NaN is found.
            int TestParameter = 4;
            int TestParameter1 = 4;
            int TestParameter2 = 4;


            //number of heating test points
            for (int l = 0; l < this.CompactUnit.AmbientAirTemperature_degreeC.Length; l++)
            {
                // Counts leading heating temperatures until the first NaN. For example, [−7, 2,
                // NaN, NaN] gives 2. A gap followed by a filled value still stops the count at the
                // gap.
                if (double.IsNaN(this.CompactUnit.AmbientAirTemperature_degreeC[l]))
                {
                    TestParameter = l;
                    break;
                }

            }

            //number of DHW test points
            for (int l = 0; l < this.CompactUnit.MeasuredThermalPowerDHWStorageHeatingUp_kW.Length; l++)
            {
                // DHW points are counted from the heating-up power alone.
                if (double.IsNaN(this.CompactUnit.MeasuredThermalPowerDHWStorageHeatingUp_kW[l]))
                {
                    TestParameter1 = l;
                    break;
                }

            }

            //number of standby test points
            for (int l = 0; l < arrayStandbyHeatLoss_Testpoints.Length; l++)
            {
                // Standby points are counted from the chosen standby loss series, which after the
                // fallback is the blended DHW power.
                if (double.IsNaN(arrayStandbyHeatLoss_Testpoints[l]))
                {
                    TestParameter2 = l;
                    break;
                }

            }


            // Picks the table that matches the count. Any count other than 2 or 3, including 0 and
            // 1, falls to the four-point table.
            if (TestParameter == 2)
            {
                BufferArrayCellsHZ[0] = XHz2[0];
                BufferArrayCellsHZ[1] = XHz2[1];
            }
            else if (TestParameter == 3)
            {
                BufferArrayCellsHZ[0] = XHz3[0];
                BufferArrayCellsHZ[1] = XHz3[1];
            }
            else
            {
                BufferArrayCellsHZ[0] = XHz4[0];
                BufferArrayCellsHZ[1] = XHz4[1];
            }

            // DHW design and average powers come from the table matching the DHW point count.
            if (TestParameter1 == 2)
            {
                BufferArrayCellsHZ[2] = XHz2[2];
                BufferArrayCellsHZ[3] = XHz2[3];
            }
            else if (TestParameter1 == 3)
            {
                BufferArrayCellsHZ[2] = XHz3[2];
                BufferArrayCellsHZ[3] = XHz3[3];
            }
            else
            {
                BufferArrayCellsHZ[2] = XHz4[2];
                BufferArrayCellsHZ[3] = XHz4[3];
            }

            // Standby design and average powers come from the table matching the standby point
            // count.
            if (TestParameter2 == 2)
            {
                BufferArrayCellsHZ[4] = XHz2[4];
                BufferArrayCellsHZ[5] = XHz2[5];
            }
            else if (TestParameter2 == 3)
            {
                BufferArrayCellsHZ[4] = XHz3[4];
                BufferArrayCellsHZ[5] = XHz3[5];
            }
            else
            {
                BufferArrayCellsHZ[4] = XHz4[4];
                BufferArrayCellsHZ[5] = XHz4[5];
            }


            // *** RUN TIMES PER DAY AND MAXIMUM THERMAL POWER OF THE HEAT PUMP

            double StandbyPower_Design_kW = BufferArrayCellsHZ[4];
            double DHWPower_Design_kW = BufferArrayCellsHZ[2];
            double HeatingPower_Design_kW = BufferArrayCellsHZ[0];
            // Hours per day needed to cover the storage loss at the design standby power. For
            // example, 24 × 0.07 / 1.4 = 1.2 h. A zero standby power gives an infinite value.
            double StandbyHours_Design = 24 * arrayStandbyHeatLoss_Storage / StandbyPower_Design_kW;
            double HeatingHours_Design = 0;
            double DHWHours_Design = 0;

            // Priority value 1 sizes the heating hours from the peak demand and leaves the
            // remaining hours to DHW. Value 2 does the reverse. Any other value leaves both at
            // zero. The remainder is not clamped and can turn negative.
            if (CompactUnit.Check_HeatPumpPriorityDHW == 1)
            {
                HeatingHours_Design = 24 * PermanentHeatDemand_kW / HeatingPower_Design_kW;
                DHWHours_Design = 24 - StandbyHours_Design - HeatingHours_Design;
            }

            if (CompactUnit.Check_HeatPumpPriorityDHW == 2)
            {
                DHWHours_Design = 24 * AverageDHWPower_kW / DHWPower_Design_kW;
                HeatingHours_Design = 24 - StandbyHours_Design - DHWHours_Design;
            }

            // Time-weighted mean power of the pump over a design day, capped at the peak heat
            // demand.
            double MaximumThermalPowerHeatPump_kW = Math.Min(MaximumHeatDemand_kW, (StandbyPower_Design_kW * StandbyHours_Design + DHWPower_Design_kW * DHWHours_Design + HeatingPower_Design_kW * HeatingHours_Design) / 24);

            double StandbyPower_Average_kW = BufferArrayCellsHZ[5];
            double DHWPower_Average_kW = BufferArrayCellsHZ[3];
            double HeatingPower_Average_kW = BufferArrayCellsHZ[1];
            // Average day: heating hours are zero, so this mean covers only standby and DHW
            // operation. If both hour counts are zero, it is NaN.
            double StandbyHours_Average = 24 * arrayStandbyHeatLoss_Storage / StandbyPower_Average_kW;
            double DHWHours_Average = 24 * AverageDHWPower_kW / DHWPower_Average_kW;
            double HeatingHours_Average = 0;
            double AverageThermalPowerHeatPump_kW = (StandbyPower_Average_kW * StandbyHours_Average + DHWPower_Average_kW * DHWHours_Average + HeatingPower_Average_kW * HeatingHours_Average) / (StandbyHours_Average + DHWHours_Average + HeatingHours_Average);

            // days in which direct electricity is needed
            double DirectElectricityPeriod_d = Math.Max(0, (-MaximumHeatDemand_kW + MaximumThermalPowerHeatPump_kW) / ((-AverageThermalPowerHeatPump_kW + MaximumThermalPowerHeatPump_kW) / EffectiveHeatingPeriod_d - PermanentHeatDemand_kW / HeatingPeriod_d));

            // average source temperatures of the periods
            double SourceTemperature_DirectElectricity_degreeC;
            // With no direct-electricity days, the mean collapses to the curve at hour 0. Since
            // 0^c1 is zero there, that value is b.
            if (DirectElectricityPeriod_d == 0)
            {
                SourceTemperature_DirectElectricity_degreeC = bufferConstant2;
            }
            else
            {
                // Mean of the curve over the first 24·D hours: the integral H^(c1+1) / (c1+1) +
                // 0.5·c2·H² + b·H divided by H.
                SourceTemperature_DirectElectricity_degreeC = (Math.Pow(24 * DirectElectricityPeriod_d, arrayConstant1 + 1) / (arrayConstant1 + 1) + 0.5 * arrayConstant2 * Math.Pow(24 * DirectElectricityPeriod_d, 2) + bufferConstant2 * (24 * DirectElectricityPeriod_d)) / (24 * DirectElectricityPeriod_d);
            }
            // Integral over the effective period minus the direct-electricity part, divided by the
            // remaining hours. This is the mean source temperature after direct electricity ends.
            // If D equals the period, the division is by zero.
            double SourceTemperature_EffectiveHeatingPeriod_degreeC = (Math.Pow(24 * EffectiveHeatingPeriod_d, arrayConstant1 + 1) / (arrayConstant1 + 1) + 0.5 * arrayConstant2 * Math.Pow(24 * EffectiveHeatingPeriod_d, 2) + bufferConstant2 * (24 * EffectiveHeatingPeriod_d) - SourceTemperature_DirectElectricity_degreeC * 24 * DirectElectricityPeriod_d) / ((EffectiveHeatingPeriod_d - DirectElectricityPeriod_d) * 24);
            // Same as above, but over the full heating period. Used for the DHW and standby
            // average points.
            double SourceTemperature_HeatingPeriod_degreeC = (Math.Pow(24 * HeatingPeriod_d, arrayConstant1 + 1) / (arrayConstant1 + 1) + 0.5 * arrayConstant2 * Math.Pow(24 * HeatingPeriod_d, 2) + bufferConstant2 * (24 * HeatingPeriod_d) - SourceTemperature_DirectElectricity_degreeC * 24 * DirectElectricityPeriod_d) / ((HeatingPeriod_d - DirectElectricityPeriod_d) * 24);


            // *** PERFORMANCE FACTORS AT THE POINTS OF OPERATION

            double[] PerformanceFactor = new double[8];

            // Eight COP points: 0/1 heating design and average, 2/3 DHW, 4/5 standby, 6/7 summer
            // DHW and standby. The summer points are evaluated at the interior temperature.
            double[] AddedX_COP = new double[8] { SourceTemperature_DirectElectricity_degreeC, SourceTemperature_EffectiveHeatingPeriod_degreeC, SourceTemperature_DirectElectricity_degreeC, SourceTemperature_HeatingPeriod_degreeC, SourceTemperature_DirectElectricity_degreeC, SourceTemperature_HeatingPeriod_degreeC, AmbientTemperatureHeating1, AmbientTemperatureHeating1 };
            // Standby COP points use the standby COP fits. Summer DHW takes the DHW fits and
            // summer standby takes the standby fits.
            double[] NoIntercept_COP = new double[8] { arrayPerformanceFactor_Testpoints_NoIntercept_Electric, arrayPerformanceFactor_Testpoints_NoIntercept_Electric, arrayPerformanceFactor_Testpoints_NoIntercept_Electric_Dynamic_output, arrayPerformanceFactor_Testpoints_NoIntercept_Electric_Dynamic_output, arrayPerformanceFactor_Testpoints_NoIntercept_Electric_Dynamic_output_network, arrayPerformanceFactor_Testpoints_NoIntercept_Electric_Dynamic_output_network, arrayPerformanceFactor_Testpoints_NoIntercept_Electric_Dynamic_output, arrayPerformanceFactor_Testpoints_NoIntercept_Electric_Dynamic_output_network };
            double[] InterceptValues_COP = new double[8] { arrayPerformanceFactor_Testpoints_Intercept_Electric, arrayPerformanceFactor_Testpoints_Intercept_Electric, arrayPerformanceFactor_Testpoints_Intercept_Electric_Dynamic_output, arrayPerformanceFactor_Testpoints_Intercept_Electric_Dynamic_output, arrayPerformanceFactor_Testpoints_Intercept_Electric_Dynamic_output_network, arrayPerformanceFactor_Testpoints_Intercept_Electric_Dynamic_output_network, arrayPerformanceFactor_Testpoints_Intercept_Electric_Dynamic_output, arrayPerformanceFactor_Testpoints_Intercept_Electric_Dynamic_output_network };
            double[] NoIntercept_COP_Segment1 = new double[8] { arrayPerformanceFactor_Testpoints_NoIntercept[0], arrayPerformanceFactor_Testpoints_NoIntercept[0], arrayPerformanceFactor_Storage_Testpoints_NoIntercept_Electric_Dynamic[0], arrayPerformanceFactor_Storage_Testpoints_NoIntercept_Electric_Dynamic[0], arrayPerformanceFactor_NoIntercept_Electric_Dynamic[0], arrayPerformanceFactor_NoIntercept_Electric_Dynamic[0], arrayPerformanceFactor_Storage_Testpoints_NoIntercept_Electric_Dynamic[0], arrayPerformanceFactor_NoIntercept_Electric_Dynamic[0] };
            double[] Intercept_COP_Segment1 = new double[8] { arrayPerformanceFactor_Testpoints_Intercept[0], arrayPerformanceFactor_Testpoints_Intercept[0], arrayPerformanceFactor_Storage_Testpoints_Intercept_Electric_Dynamic[0], arrayPerformanceFactor_Storage_Testpoints_Intercept_Electric_Dynamic[0], arrayPerformanceFactor_Intercept_Electric_Dynamic[0], arrayPerformanceFactor_Intercept_Electric_Dynamic[0], arrayPerformanceFactor_Storage_Testpoints_Intercept_Electric_Dynamic[0], arrayPerformanceFactor_Intercept_Electric_Dynamic[0] };
            double[] NoIntercept_COP_Segment2 = new double[8] { arrayPerformanceFactor_Testpoints_NoIntercept[1], arrayPerformanceFactor_Testpoints_NoIntercept[1], arrayPerformanceFactor_Storage_Testpoints_NoIntercept_Electric_Dynamic[1], arrayPerformanceFactor_Storage_Testpoints_NoIntercept_Electric_Dynamic[1], arrayPerformanceFactor_NoIntercept_Electric_Dynamic[1], arrayPerformanceFactor_NoIntercept_Electric_Dynamic[1], arrayPerformanceFactor_Storage_Testpoints_NoIntercept_Electric_Dynamic[1], arrayPerformanceFactor_NoIntercept_Electric_Dynamic[1] };
            double[] Intercept_COP_Segment2 = new double[8] { arrayPerformanceFactor_Testpoints_Intercept[1], arrayPerformanceFactor_Testpoints_Intercept[1], arrayPerformanceFactor_Storage_Testpoints_Intercept_Electric_Dynamic[1], arrayPerformanceFactor_Storage_Testpoints_Intercept_Electric_Dynamic[1], arrayPerformanceFactor_Intercept_Electric_Dynamic[1], arrayPerformanceFactor_Intercept_Electric_Dynamic[1], arrayPerformanceFactor_Storage_Testpoints_Intercept_Electric_Dynamic[1], arrayPerformanceFactor_Intercept_Electric_Dynamic[1] };
            double[] NoIntercept_COP_Segment3 = new double[8] { arrayPerformanceFactor_Testpoints_NoIntercept[2], arrayPerformanceFactor_Testpoints_NoIntercept[2], arrayPerformanceFactor_Storage_Testpoints_NoIntercept_Electric_Dynamic[2], arrayPerformanceFactor_Storage_Testpoints_NoIntercept_Electric_Dynamic[2], arrayPerformanceFactor_NoIntercept_Electric_Dynamic[2], arrayPerformanceFactor_NoIntercept_Electric_Dynamic[2], arrayPerformanceFactor_Storage_Testpoints_NoIntercept_Electric_Dynamic[2], arrayPerformanceFactor_NoIntercept_Electric_Dynamic[2] };
            double[] Intercept_COP_Segment3 = new double[8] { arrayPerformanceFactor_Testpoints_Intercept[2], arrayPerformanceFactor_Testpoints_Intercept[2], arrayPerformanceFactor_Storage_Testpoints_Intercept_Electric_Dynamic[2], arrayPerformanceFactor_Storage_Testpoints_Intercept_Electric_Dynamic[2], arrayPerformanceFactor_Intercept_Electric_Dynamic[2], arrayPerformanceFactor_Intercept_Electric_Dynamic[2], arrayPerformanceFactor_Storage_Testpoints_Intercept_Electric_Dynamic[2], arrayPerformanceFactor_Intercept_Electric_Dynamic[2] };
            // Standby entries read CompactUnit.MeasuredCOPStandby, which after the fallback is the
            // reload COP array.
            double[] arrayPerformanceFactorTestpoints_Intern2 = new double[8] { CompactUnit.MeasuredCOPHeating[1], CompactUnit.MeasuredCOPHeating[1], arrayPerformanceFactor_Storage_Dynamic_Gas[1], arrayPerformanceFactor_Storage_Dynamic_Gas[1], CompactUnit.MeasuredCOPStandby[1], CompactUnit.MeasuredCOPStandby[1], arrayPerformanceFactor_Storage_Dynamic_Gas[1], CompactUnit.MeasuredCOPStandby[1] };
            double[] arrayPerformanceFactorTestpoints_Intern3 = new double[8] { CompactUnit.MeasuredCOPHeating[2], CompactUnit.MeasuredCOPHeating[2], arrayPerformanceFactor_Storage_Dynamic_Gas[2], arrayPerformanceFactor_Storage_Dynamic_Gas[2], CompactUnit.MeasuredCOPStandby[2], CompactUnit.MeasuredCOPStandby[2], arrayPerformanceFactor_Storage_Dynamic_Gas[2], CompactUnit.MeasuredCOPStandby[2] };
            double[] arrayPerformanceFactorTestpoints_Intern4 = new double[8] { CompactUnit.MeasuredCOPHeating[3], CompactUnit.MeasuredCOPHeating[3], arrayPerformanceFactor_Storage_Dynamic_Gas[3], arrayPerformanceFactor_Storage_Dynamic_Gas[3], CompactUnit.MeasuredCOPStandby[3], CompactUnit.MeasuredCOPStandby[3], arrayPerformanceFactor_Storage_Dynamic_Gas[3], CompactUnit.MeasuredCOPStandby[3] };
            double[] TableCOP1 = new double[8];
            double[] TableCOP2 = new double[8];
            double[] TableCOP3 = new double[8];
            double[] TableCOP4 = new double[8];

            // Same line evaluation as for power, with 8 points instead of 6.
            for (int j = 0; j < TableCOP1.Length; j++)
            {
                TableCOP1[j] = NoIntercept_COP[j] * AddedX_COP[j] + InterceptValues_COP[j];
                TableCOP2[j] = NoIntercept_COP_Segment1[j] * AddedX_COP[j] + Intercept_COP_Segment1[j];
                TableCOP3[j] = NoIntercept_COP_Segment2[j] * AddedX_COP[j] + Intercept_COP_Segment2[j];
                TableCOP4[j] = NoIntercept_COP_Segment3[j] * AddedX_COP[j] + Intercept_COP_Segment3[j];
            }

            // Same replacement rule as for power: a NaN fourth COP is replaced by the third
            // segment's line.
            double[] CurrentCOP_Intern = new double[8];
            for (int p = 0; p < CurrentCOP_Intern.Length; p++)
            {
                if (double.IsNaN(arrayPerformanceFactorTestpoints_Intern4[p]))
                {
                    CurrentCOP_Intern[p] = TableCOP4[p];
                }
                else
                {
                    CurrentCOP_Intern[p] = arrayPerformanceFactorTestpoints_Intern4[p];
                }
            }

            double[] COPHz2 = new double[8];
            double[] COPHz3 = new double[8];
            double[] COPHz4 = new double[8];

            // Same piecewise choice as for power, using the same test temperatures but the COP
            // operating temperatures and tables.
            for (int k = 0; k < COPHz2.Length; k++)
            {
                if (double.IsNaN(CurrentX2[k]))
                {
                    COPHz2[k] = double.NaN;
                }
                else if (AddedX_COP[k] < CurrentX[k])
                {
                    COPHz2[k] = TableCOP1[k];
                }
                else if (AddedX_COP[k] < CurrentX2[k])
                {
                    COPHz2[k] = TableCOP2[k];
                }
                else
                {
                    COPHz2[k] = arrayPerformanceFactorTestpoints_Intern2[k];
                }

                if (double.IsNaN(CurrentX3[k]))
                {
                    COPHz3[k] = double.NaN;
                }
                else if (AddedX_COP[k] < CurrentX[k])
                {
                    COPHz3[k] = TableCOP1[k];
                }
                else if (AddedX_COP[k] < CurrentX2[k])
                {
                    COPHz3[k] = TableCOP2[k];
                }
                else if (AddedX_COP[k] < CurrentX3[k])
                {
                    COPHz3[k] = TableCOP3[k];
                }
                else
                {
                    COPHz3[k] = arrayPerformanceFactorTestpoints_Intern3[k];
                }

                if (double.IsNaN(CurrentX4[k]))
                {
                    COPHz4[k] = double.NaN;
                }
                else if (AddedX_COP[k] < CurrentX[k])
                {
                    COPHz4[k] = TableCOP1[k];
                }
                else if (AddedX_COP[k] < CurrentX2[k])
                {
                    COPHz4[k] = TableCOP2[k];
                }
                else if (AddedX_COP[k] < CurrentX3[k])
                {
                    COPHz4[k] = TableCOP3[k];
                }
                else if (AddedX_COP[k] < CurrentX4[k])
                {
                    COPHz4[k] = TableCOP4[k];
                }
                else
                {
                    COPHz4[k] = CurrentCOP_Intern[k];
                }
            }

            // Heating COPs follow the heating point count, with the same fallthrough to four
            // points.
            if (TestParameter == 2)
            {
                PerformanceFactor[0] = COPHz2[0];
                PerformanceFactor[1] = COPHz2[1];
            }
            else if (TestParameter == 3)
            {
                PerformanceFactor[0] = COPHz3[0];
                PerformanceFactor[1] = COPHz3[1];
            }
            else
            {
                PerformanceFactor[0] = COPHz4[0];
                PerformanceFactor[1] = COPHz4[1];
            }

            // The summer DHW COP follows the DHW point count.
            if (TestParameter1 == 2)
            {
                PerformanceFactor[2] = COPHz2[2];
                PerformanceFactor[3] = COPHz2[3];
                PerformanceFactor[6] = COPHz2[6];
            }
            else if (TestParameter1 == 3)
            {
                PerformanceFactor[2] = COPHz3[2];
                PerformanceFactor[3] = COPHz3[3];
                PerformanceFactor[6] = COPHz3[6];
            }
            else
            {
                PerformanceFactor[2] = COPHz4[2];
                PerformanceFactor[3] = COPHz4[3];
                PerformanceFactor[6] = COPHz4[6];
            }

            // The summer standby COP follows the standby point count.
            if (TestParameter2 == 2)
            {
                PerformanceFactor[4] = COPHz2[4];
                PerformanceFactor[5] = COPHz2[5];
                PerformanceFactor[7] = COPHz2[7];
            }
            else if (TestParameter2 == 3)
            {
                PerformanceFactor[4] = COPHz3[4];
                PerformanceFactor[5] = COPHz3[5];
                PerformanceFactor[7] = COPHz3[7];
            }
            else
            {
                PerformanceFactor[4] = COPHz4[4];
                PerformanceFactor[5] = COPHz4[5];
                PerformanceFactor[7] = COPHz4[7];
            }


            // *** HEAT SUPPLY AND FINAL ENERGY DEMAND

            double HeatDemandEndOfDirectElectricity_kW = MaximumHeatDemand_kW + (AverageDHWPower_kW - MaximumHeatDemand_kW) * DirectElectricityPeriod_d / HeatingPeriod_d;
            // Triangle between the falling demand line and the pump's maximum over the
            // direct-electricity days: 0.5 × gap × days × 24.
            HeatSupplyByDirectElectricity_CompactUnit_kWh_a = 0.5 * (MaximumHeatDemand_kW - MaximumThermalPowerHeatPump_kW) * DirectElectricityPeriod_d * 24;
            // Triangle of space heat (P less storage loss) over the effective period, minus the
            // direct-electricity part.
            double SpaceHeatSupplyBeforeSolar_kWh_a = 0.5 * (MaximumHeatDemand_kW - AverageDHWPower_kW - arrayStandbyHeatLoss_Storage) * EffectiveHeatingPeriod_d * 24 - HeatSupplyByDirectElectricity_CompactUnit_kWh_a;
            // Solar space heat is computed from the fraction already rescaled above.
            double SolarSpaceHeatSupply_kWh_a = SpaceHeatingDemandAndDistributionLosses * SolarFractionForSpaceHeating_CompactUnit;
            double SupplyWinter;
            // Solar is capped at the pre-solar supply. The pump's space heat therefore comes out
            // as the pre-solar supply minus solar, or zero if solar exceeds it.
            if (SolarSpaceHeatSupply_kWh_a > SpaceHeatSupplyBeforeSolar_kWh_a)
            {
                SupplyWinter = SpaceHeatSupplyBeforeSolar_kWh_a;
            }
            else
            {
                SupplyWinter = SolarSpaceHeatSupply_kWh_a;
            }
            // Solar and direct electricity are removed from the space heat, leaving the part the
            // pump delivers.
            SpaceHeatSupplyByHP_CompactUnit_kWh_a = 0.5 * (MaximumHeatDemand_kW - AverageDHWPower_kW - arrayStandbyHeatLoss_Storage) * EffectiveHeatingPeriod_d * 24 - HeatSupplyByDirectElectricity_CompactUnit_kWh_a - SupplyWinter;

            // If solar DHW heat fits within the summer DHW energy (non-heating days × average
            // power × 24), winter DHW is the full average load. For example, 1095 kWh < 240 × 0.25
            // × 24 = 1440 kWh, so winter = 125 × 0.25 × 24 = 750 kWh.
            if (EstimatedSolarFractionOfDHWProduction * TotalHeatDemandOfDHWSystem_CompactUnit_kWh * CoveredFractionOfDHWDemand_CompactHeatPumpUnit < (365 - HeatingPeriod_d) * AverageDHWPower_kW * 24)
            {
                WinterDHWSuppliedByHP_CompactUnit_kWh_a = AverageDHWPower_kW * HeatingPeriod_d * 24;
            }
            else
            {
                // Otherwise, the solar heat beyond the summer energy is taken off the winter DHW.
                WinterDHWSuppliedByHP_CompactUnit_kWh_a = AverageDHWPower_kW * HeatingPeriod_d * 24 - EstimatedSolarFractionOfDHWProduction * TotalHeatDemandOfDHWSystem_CompactUnit_kWh * CoveredFractionOfDHWDemand_CompactHeatPumpUnit + (365 - HeatingPeriod_d) * AverageDHWPower_kW * 24;
            }
            // Standby loss is counted separately for the heating and non-heating days.
            WinterStandbyHeatSuppliedByHP_CompactUnit_kWh_a = arrayStandbyHeatLoss_Storage * HeatingPeriod_d * 24;
            SummerDHWSuppliedByHP_CompactUnit_kWh_a = SummerDHWPower_kW * (365 - HeatingPeriod_d) * 24;
            // The floor only matters if the loss is negative or the heating period exceeds 365
            // days.
            SummerStandbyHeatSuppliedByHP_CompactUnit_kWh_a = Math.Max(0, arrayStandbyHeatLoss_Storage * (365 - HeatingPeriod_d) * 24);

            // space heating
            double COP_Heating_Average = PerformanceFactor[1];
            // Triangle of the space-heating demand left after direct electricity ends, over the
            // rest of the effective period. It is supplied at the average COP.
            double SpaceHeat_EffectivePeriod_kWh_a = 0.5 * (HeatDemandEndOfDirectElectricity_kW - arrayStandbyHeatLoss_Storage - AverageDHWPower_kW) * (EffectiveHeatingPeriod_d - DirectElectricityPeriod_d) * 24;
            double COP_Heating_Design = PerformanceFactor[0];
            // Pump space heat beyond that triangle is charged at the design COP, and a shortfall
            // becomes zero.
            double SpaceHeat_Remaining_kWh_a = Math.Max(0, SpaceHeatSupplyByHP_CompactUnit_kWh_a - SpaceHeat_EffectivePeriod_kWh_a);
            // Energy-weighted harmonic mean of the two COPs. For example, 1000 kWh at 3 and 200
            // kWh at 2 give 1200 / (333.3 + 100) ≈ 2.77.
            AveragePerformanceFactor_HP_Heating_CompactUnit1 = (SpaceHeat_EffectivePeriod_kWh_a + SpaceHeat_Remaining_kWh_a) / (SpaceHeat_EffectivePeriod_kWh_a / COP_Heating_Average + SpaceHeat_Remaining_kWh_a / COP_Heating_Design);

            // DHW in winter
            double COP_DHW_Design = PerformanceFactor[2];
            // DHW on direct-electricity days uses the design COP; the remaining heating days use
            // the average COP. With D = 0, the winter COP equals the average COP.
            double DHW_DirectElectricityPeriod_kWh_a = AverageDHWPower_kW * DirectElectricityPeriod_d * 24;
            double COP_DHW_Average = PerformanceFactor[3];
            double DHW_RemainingPeriod_kWh_a = AverageDHWPower_kW * (HeatingPeriod_d - DirectElectricityPeriod_d) * 24;
            // Harmonic mean weighted by energy, so it matches total heat divided by total
            // electricity.
            double COP_DHW_Winter = (DHW_DirectElectricityPeriod_kWh_a + DHW_RemainingPeriod_kWh_a) / (DHW_DirectElectricityPeriod_kWh_a / COP_DHW_Design + DHW_RemainingPeriod_kWh_a / COP_DHW_Average);

            // standby in winter
            double COP_Standby_Design = PerformanceFactor[4];
            // Standby loss is split the same way as DHW, at the design and average standby COPs.
            double Standby_DirectElectricityPeriod_kWh_a = arrayStandbyHeatLoss_Storage * DirectElectricityPeriod_d * 24;
            double COP_Standby_Average = PerformanceFactor[5];
            double Standby_RemainingPeriod_kWh_a = arrayStandbyHeatLoss_Storage * (HeatingPeriod_d - DirectElectricityPeriod_d) * 24;
            double COP_Standby_Winter = (Standby_DirectElectricityPeriod_kWh_a + Standby_RemainingPeriod_kWh_a) / (Standby_DirectElectricityPeriod_kWh_a / COP_Standby_Design + Standby_RemainingPeriod_kWh_a / COP_Standby_Average);

            // summer
            double COP_Standby_Summer = PerformanceFactor[7];
            double COP_DHW_Summer = PerformanceFactor[6];
            // Yearly DHW COP over winter and summer. If both energies are zero, it is NaN.
            AveragePerformanceFactor_HP_DHW_CompactUnit1 = (WinterDHWSuppliedByHP_CompactUnit_kWh_a + SummerDHWSuppliedByHP_CompactUnit_kWh_a) / (WinterDHWSuppliedByHP_CompactUnit_kWh_a / COP_DHW_Winter + SummerDHWSuppliedByHP_CompactUnit_kWh_a / COP_DHW_Summer);

            // Electricity: direct electricity counts one to one, and each pump heat amount is
            // divided by its own COP.
            FinalEnergyDemandHeatGeneration_CompactUnit_kWh_a = HeatSupplyByDirectElectricity_CompactUnit_kWh_a + SpaceHeatSupplyByHP_CompactUnit_kWh_a / AveragePerformanceFactor_HP_Heating_CompactUnit1 + WinterDHWSuppliedByHP_CompactUnit_kWh_a / COP_DHW_Winter + WinterStandbyHeatSuppliedByHP_CompactUnit_kWh_a / COP_Standby_Winter + SummerDHWSuppliedByHP_CompactUnit_kWh_a / COP_DHW_Summer + SummerStandbyHeatSuppliedByHP_CompactUnit_kWh_a / COP_Standby_Summer;

            //Calculation of the primary energy and CO2_Emissions footprint of the compact unit
            AnnualPrimaryEnergyDemand_CompactUnit_kWh_a = FinalEnergyDemandHeatGeneration_CompactUnit_kWh_a * PrimaryEnergyFactor_CompactUnit_kWh_kWh;
            // Dividing by 1000 undoes the scaling applied when the factor was set.
            AnnualCO2EquivalentEmissions_CompactUnit_kg_a = FinalEnergyDemandHeatGeneration_CompactUnit_kWh_a * CO2_Emissionsfactor_CompactUnit_g_kWh / 1000;
            // Electricity per unit of effective heat demand, covering heating and DHW without
            // laundry and dishwashing.
            PerformanceRatioOfHeatGenerator_DHW_Heating_CompactUnit = FinalEnergyDemandHeatGeneration_CompactUnit_kWh_a / (EffectiveAnnualHeatingDemand_CompactUnit_kWh + EffectiveDHWDemand_CompactUnit_kWh);
            // Primary energy divided by its factor gives back the final energy, so this is
            // delivered heat (standby excluded) per unit of electricity. A primary-energy factor
            // of zero makes it NaN.
            AnnualCoefficientOfPerformance_CompactUnit = (HeatSupplyByDirectElectricity_CompactUnit_kWh_a + SpaceHeatSupplyByHP_CompactUnit_kWh_a + WinterDHWSuppliedByHP_CompactUnit_kWh_a + SummerDHWSuppliedByHP_CompactUnit_kWh_a) / (AnnualPrimaryEnergyDemand_CompactUnit_kWh_a / PrimaryEnergyFactor_CompactUnit_kWh_kWh);



            // *** SAME CALCULATION INCLUDING LAUNDRY AND DISHWASHING

            TotalHeatDemandOfDHWSystem_CompactUnit_WD_kWh = TotalHeatDemandOfDHWSystem_kWh_a;
            // Second pass: the full DHW demand, including laundry and dishwashing, with the
            // estimated solar fraction. Powers, run hours and all COPs from the first pass are
            // reused unchanged.
            SolarFractionForDHW_CompactUnit_WD = EstimatedSolarFractionOfDHWProduction;
            EffectiveDHWDemand_CompactUnit_WD_kWh = TotalHeatDemandOfDHWSystem_CompactUnit_WD_kWh * (1 - SolarFractionForDHW_CompactUnit_WD) * CoveredFractionOfDHWDemand_CompactHeatPumpUnit;

            // Overwrites the first-pass locals, so anything that needs the first-pass values has
            // to be read before this point.
            AverageDHWPower_kW = TotalHeatDemandOfDHWSystem_CompactUnit_WD_kWh * CoveredFractionOfDHWDemand_CompactHeatPumpUnit / 8760;
            MaximumHeatDemand_kW = PermanentHeatDemand_kW + AverageDHWPower_kW;
            // Same triangular model as in the first pass. P is unchanged, so the heating period
            // depends only on the space-heating inputs.
            HeatingPeriod_d = CovererdFractionOfSpaceHeatingDemand_CompactHeatPumpUnit * SpaceHeatingDemandAndDistributionLosses * 2 / ((MaximumHeatDemand_kW - AverageDHWPower_kW) * 24);
            EffectiveHeatingPeriod_d = (MaximumHeatDemand_kW - AverageDHWPower_kW - arrayStandbyHeatLoss_Storage) * HeatingPeriod_d / PermanentHeatDemand_kW;
            SummerDHWPower_kW = Math.Max(0, AverageDHWPower_kW - (TotalHeatDemandOfDHWSystem_CompactUnit_WD_kWh * CoveredFractionOfDHWDemand_CompactHeatPumpUnit - EffectiveDHWDemand_CompactUnit_WD_kWh) / (365 - HeatingPeriod_d) / 24);

            // Average DHW hours and the average pump power are recomputed for the new DHW load.
            // Heating hours stay zero.
            DHWHours_Average = 24 * AverageDHWPower_kW / DHWPower_Average_kW;
            AverageThermalPowerHeatPump_kW = (StandbyPower_Average_kW * StandbyHours_Average + DHWPower_Average_kW * DHWHours_Average + HeatingPower_Average_kW * HeatingHours_Average) / (StandbyHours_Average + DHWHours_Average + HeatingHours_Average);

            // Design run hours are recomputed for the new DHW load under the same priority rule.
            if (CompactUnit.Check_HeatPumpPriorityDHW == 1)
            {
                HeatingHours_Design = 24 * PermanentHeatDemand_kW / HeatingPower_Design_kW;
                DHWHours_Design = 24 - StandbyHours_Design - HeatingHours_Design;
            }

            if (CompactUnit.Check_HeatPumpPriorityDHW == 2)
            {
                DHWHours_Design = 24 * AverageDHWPower_kW / DHWPower_Design_kW;
                HeatingHours_Design = 24 - StandbyHours_Design - DHWHours_Design;
            }

            // The maximum pump power and the direct-electricity days are recomputed. The source
            // temperatures and COPs derived from the first-pass days are not.
            MaximumThermalPowerHeatPump_kW = Math.Min(MaximumHeatDemand_kW, (StandbyPower_Design_kW * StandbyHours_Design + DHWPower_Design_kW * DHWHours_Design + HeatingPower_Design_kW * HeatingHours_Design) / 24);
            DirectElectricityPeriod_d = Math.Max(0, (-MaximumHeatDemand_kW + MaximumThermalPowerHeatPump_kW) / ((-AverageThermalPowerHeatPump_kW + MaximumThermalPowerHeatPump_kW) / EffectiveHeatingPeriod_d - PermanentHeatDemand_kW / HeatingPeriod_d));

            // Same triangle areas as in the first pass, built from the new peak and periods.
            HeatSupplyByDirectElectricity_CompactUnit_WD_kWh_a = 0.5 * (MaximumHeatDemand_kW - MaximumThermalPowerHeatPump_kW) * DirectElectricityPeriod_d * 24;
            SpaceHeatSupplyBeforeSolar_kWh_a = 0.5 * (MaximumHeatDemand_kW - AverageDHWPower_kW - arrayStandbyHeatLoss_Storage) * EffectiveHeatingPeriod_d * 24 - HeatSupplyByDirectElectricity_CompactUnit_WD_kWh_a;
            if (SolarSpaceHeatSupply_kWh_a > SpaceHeatSupplyBeforeSolar_kWh_a)
            {
                SupplyWinter = SpaceHeatSupplyBeforeSolar_kWh_a;
            }
            else
            {
                SupplyWinter = SolarSpaceHeatSupply_kWh_a;
            }
            SpaceHeatSupplyByHP_CompactUnit_WD_kWh_a = 0.5 * (MaximumHeatDemand_kW - AverageDHWPower_kW - arrayStandbyHeatLoss_Storage) * EffectiveHeatingPeriod_d * 24 - HeatSupplyByDirectElectricity_CompactUnit_WD_kWh_a - SupplyWinter;

            // Same solar DHW test as in the first pass, now with the full DHW demand.
            if (EstimatedSolarFractionOfDHWProduction * TotalHeatDemandOfDHWSystem_CompactUnit_WD_kWh * CoveredFractionOfDHWDemand_CompactHeatPumpUnit < (365 - HeatingPeriod_d) * AverageDHWPower_kW * 24)
            {
                WinterDHWSuppliedByHP_CompactUnit_WD_kWh_a = AverageDHWPower_kW * HeatingPeriod_d * 24;
            }
            else
            {
                WinterDHWSuppliedByHP_CompactUnit_WD_kWh_a = AverageDHWPower_kW * HeatingPeriod_d * 24 - EstimatedSolarFractionOfDHWProduction * TotalHeatDemandOfDHWSystem_CompactUnit_WD_kWh * CoveredFractionOfDHWDemand_CompactHeatPumpUnit + (365 - HeatingPeriod_d) * AverageDHWPower_kW * 24;
            }
            WinterStandbyHeatSuppliedByHP_CompactUnit_WD_kWh_a = arrayStandbyHeatLoss_Storage * HeatingPeriod_d * 24;
            SummerDHWSuppliedByHP_CompactUnit_WD_kWh_a = SummerDHWPower_kW * (365 - HeatingPeriod_d) * 24;
            SummerStandbyHeatSuppliedByHP_CompactUnit_WD_kWh_a = Math.Max(0, arrayStandbyHeatLoss_Storage * (365 - HeatingPeriod_d) * 24);

            // Electricity for heating: direct electricity, pump space heat and standby in both
            // seasons. DHW is split out on the next line.
            FinalEnergyDemandHeating_CompactUnit_withWashAndDish_kWh_a = HeatSupplyByDirectElectricity_CompactUnit_WD_kWh_a + SpaceHeatSupplyByHP_CompactUnit_WD_kWh_a / AveragePerformanceFactor_HP_Heating_CompactUnit1 + WinterStandbyHeatSuppliedByHP_CompactUnit_WD_kWh_a / COP_Standby_Winter + SummerStandbyHeatSuppliedByHP_CompactUnit_WD_kWh_a / COP_Standby_Summer;
            FinalEnergyDemandDHW_CompactUnit_withWashAndDish_kWh_a = WinterDHWSuppliedByHP_CompactUnit_WD_kWh_a / COP_DHW_Winter + SummerDHWSuppliedByHP_CompactUnit_WD_kWh_a / COP_DHW_Summer;
            // Equals the sum of the heating and DHW parts above.
            FinalEnergyDemandHeatGeneration_CompactUnit_withWashAndDish_kWh_a = HeatSupplyByDirectElectricity_CompactUnit_WD_kWh_a + SpaceHeatSupplyByHP_CompactUnit_WD_kWh_a / AveragePerformanceFactor_HP_Heating_CompactUnit1 + WinterDHWSuppliedByHP_CompactUnit_WD_kWh_a / COP_DHW_Winter + WinterStandbyHeatSuppliedByHP_CompactUnit_WD_kWh_a / COP_Standby_Winter + SummerDHWSuppliedByHP_CompactUnit_WD_kWh_a / COP_DHW_Summer + SummerStandbyHeatSuppliedByHP_CompactUnit_WD_kWh_a / COP_Standby_Summer;

            AnnualPrimaryEnergyDemand_CompactUnit_withWashAndDish_kWh_a = FinalEnergyDemandHeatGeneration_CompactUnit_withWashAndDish_kWh_a * PrimaryEnergyFactor_CompactUnit_kWh_kWh;
            AnnualCO2EquivalentEmissions_CompactUnit_withWashAndDish_kg_a = FinalEnergyDemandHeatGeneration_CompactUnit_withWashAndDish_kWh_a * CO2_Emissionsfactor_CompactUnit_g_kWh / 1000;
            // The heating demand is the same as in the first pass; only the DHW demand now
            // includes laundry and dishwashing.
            PerformanceRatioOfHeatGenerator_DHW_Heating_CompactUnit_withWashAndDish = FinalEnergyDemandHeatGeneration_CompactUnit_withWashAndDish_kWh_a / (EffectiveAnnualHeatingDemand_CompactUnit_kWh + EffectiveDHWDemand_CompactUnit_WD_kWh);
            // Same heat-per-electricity ratio as in the first pass, with the second-pass energies.
            AnnualCoefficientOfPerformance_CompactUnit_withWashAndDish = (HeatSupplyByDirectElectricity_CompactUnit_WD_kWh_a + SpaceHeatSupplyByHP_CompactUnit_WD_kWh_a + WinterDHWSuppliedByHP_CompactUnit_WD_kWh_a + SummerDHWSuppliedByHP_CompactUnit_WD_kWh_a) / (AnnualPrimaryEnergyDemand_CompactUnit_withWashAndDish_kWh_a / PrimaryEnergyFactor_CompactUnit_kWh_kWh);

        }

    }
}
