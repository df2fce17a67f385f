/*
 * Estimates a boiler's annual final energy, primary energy and CO2 emissions for space heating and
 * hot water, and records heat pump measure points. calc_boiler first derives the useful heat the
 * boiler must supply, then sets exactly one fuel flag from BoilerTypeID. For gas or oil it runs a
 * part-load and standby-loss model; for pellets it runs a basic-cycle and steady-run model. Both
 * paths set the two performance ratios, which the closing lines turn into final energy,
 * utilization ratios, primary energy and CO2. Optional inputs use NaN to mean "not supplied", and
 * tabulated or calculated defaults replace them.
 */
using System;
using System.Linq;

namespace phpp
{
    public partial class c_phpp
    {
        /// <summary>
        /// Reads and writes class fields only. Any BoilerTypeID outside 1–4 leaves all fuel flags
        /// at zero, so neither model runs. The closing totals then use whatever performance ratios
        /// and fuel factors the fields already hold.
        /// </summary>
        private void calc_boiler()
        {
            //kWh
            SpaceHeatingDemandAndDistributionLosses_kWh = TreatedFloorArea_m2 * SpaceHeatingDemandInclusiveDistribution_kWh_m2a;

            // A missing solar fraction counts as no solar contribution.
            if (Double.IsNaN(SolarFractionForSpaceHeating))
            {
                SolarFractionForSpaceHeating = 0;
            }
            else if (SolarFractionForSpaceHeating > 1)
            {
                // A value above 1 is taken to be a percentage, so 40 becomes 0.40, and code 301 is
                // logged so the caller can see the input was rescaled.
                SolarFractionForSpaceHeating = SolarFractionForSpaceHeating / 100.0d;
                errorCodes.Add(301);
            }

            // Keeps only the share not covered by solar and the share assigned to this boiler:
            // 10000 kWh with 0.1 solar and 0.8 coverage gives 10000 × 0.9 × 0.8 = 7200 kWh.
            EffectiveAnnualHeatingDemand_Boiler_kWh =  SpaceHeatingDemandAndDistributionLosses_kWh * (1 - SolarFractionForSpaceHeating) * CovererdFractionOfSpaceHeatingDemand_Boiler;

            // From version 3 the demand without distribution losses comes from the specific demand
            // times floor area; earlier versions take the annual heating demand field directly.
            // Only the pellet model reads this value.
            if (Choice_Version >= 3)
            {
                SpaceHeatingDemandWithoutDistributionLosses_kWh = SpecificHeatingDemand_kWh_m2a * TreatedFloorArea_m2;
            }
            else
            {
                SpaceHeatingDemandWithoutDistributionLosses_kWh = AnnualHeatingDemand_HD_kWh_a;
            }
            // Same reduction as for space heating: remove the solar share of hot water, then keep
            // the fraction the boiler covers.
            EffectiveDHWDemand_boiler_kWh = TotalHeatDemandOfDHWSystem_kWh_a * (1 - EstimatedSolarFractionOfDHWProduction) * CoveredFractionOfDHWDemand_Boiler;
            // Heating load arrives in watts; 8000 W becomes 8 kW.
            MaxHeatingPowerRequiredForHeatingTheBuilding_kW = HeatingLoad_W / 1000.0;
            if (Choice_Version >= 3)
            {
                // Version 3 and later count heating hours as heating days × 24. Earlier versions
                // derive them from the effective demand divided by peak power, doubled.
                LenghtOfTheHeatingPeriod_h = HeatingDays * 24;
            }
            else
            {
                LenghtOfTheHeatingPeriod_h = EffectiveAnnualHeatingDemand_Boiler_kWh / MaxHeatingPowerRequiredForHeatingTheBuilding_kW * 2; //F127
            }

            // Hot water is assumed to be heated all year, 8760 hours.
            LenghtOfDHWHeatingPeriod_h = 8760;
            UsefulHeatProvided_boiler_kWh_a = EffectiveAnnualHeatingDemand_Boiler_kWh + EffectiveDHWDemand_boiler_kWh;

          

            // The calculated design output never goes below 15 kW. An 8 kW load still gives 15 kW,
            // and a user-supplied design output overrides it.
            DesignOutput_Boiler_kW_calculated = Math.Max(15, MaxHeatingPowerRequiredForHeatingTheBuilding_kW);
            if (Double.IsNaN(DesignOutput_Boiler_kW_Input))
            {
                DesignOutput_Boiler_kW = DesignOutput_Boiler_kW_calculated;
            }
            else
            {
                DesignOutput_Boiler_kW = DesignOutput_Boiler_kW_Input;
            }

            // Clears the flags first so a fuel type left from an earlier call cannot carry over.
            Check_Boiler_Pellet = 0;
            Check_Boiler_Oil = 0;
            Check_Boiler_Gas = 0;

            // The three checks are exclusive: ID 1 is gas, 2 is oil, and 3 or 4 are pellet.
            if (BoilerTypeID == 1)
            {
                Check_Boiler_Gas = 1;
                Check_Boiler_Oil = 0;
                Check_Boiler_Pellet = 0;
            }

            if (BoilerTypeID == 2)
            {
                Check_Boiler_Oil = 1;
                Check_Boiler_Gas = 0;
                Check_Boiler_Pellet = 0;
            }

            if (BoilerTypeID == 3 || BoilerTypeID == 4)
            {
                Check_Boiler_Pellet = 1;
                Check_Boiler_Oil = 0;
                Check_Boiler_Gas = 0;
            }

            // Default efficiencies rise with the logarithm of the calculated design output, not
            // the overridden one. For 15 kW, log10 ≈ 1.176, so the first 30% load entry is (103 +
            // 1.176) / 100 ≈ 1.042. Only entries 0 and 1 are reached, through BoilerTypeID − 1 in
            // the gas/oil branch.
            double[] BoilerEfficiencyAt30LoadTable = { (103 + 1 * Math.Log10(DesignOutput_Boiler_kW_calculated)) / 100,
                                                       (103 + 1 * Math.Log10(DesignOutput_Boiler_kW_calculated))/105,
                                                       (98 + 1 * Math.Log10(DesignOutput_Boiler_kW_calculated))/100,
                                                       (98 + 1 * Math.Log10(DesignOutput_Boiler_kW_calculated))/105,
                                                       (89 + 1.5 * Math.Log10(DesignOutput_Boiler_kW_calculated))/100,
                                                       (89 + 1.5 * Math.Log10(DesignOutput_Boiler_kW_calculated))/100};

            // At 15 kW the first nominal-output entry is (94 + 1.176) / 100 ≈ 0.952.
            double[] BoilerEfficiencyAtNormalOutputTable = { (94 + 1 * Math.Log10(DesignOutput_Boiler_kW_calculated)) / 100,
                                                             (94 + 1 * Math.Log10(DesignOutput_Boiler_kW_calculated))/100,
                                                             (92 + 1 * Math.Log10(DesignOutput_Boiler_kW_calculated))/100,
                                                             (92 + 1 * Math.Log10(DesignOutput_Boiler_kW_calculated))/100,
                                                             (88.5 + 1.5 * Math.Log10(DesignOutput_Boiler_kW_calculated))/100,
                                                             (88.5 + 1.5 * Math.Log10(DesignOutput_Boiler_kW_calculated))/100};

            // Default average boiler temperatures per design flow/return regime; one of them is
            // chosen later from the highest flow temperature.
            double[] AverageBoilerTemperatureDesign_70_55_degreeC_Table = { 41, 41, 41, 41, 46, 46 };
            double[] AverageBoilerTemperatureDesign_55_45_degreeC_Table = { 35, 35, 35, 35, 38, 38 };
            double[] AverageBoilerTemperatureDesign_35_28_degreeC_Table = { 24, 24, 24, 24, 26, 26 };

            double[] AverangeReturnTemperatureMeasuredAd30LoadTable = { 30, 30, 30, 30, 40, 40 };
            // The three-entry pellet tables are read at index 1, except the two output tables
            // built from DesignOutput_Boiler_kW. For those, type 3 takes index 0 and type 4 takes
            // index 1.
            double[] EfficiencyOfHeatGeneratorInBasicCycleTable = { 0.700, 0.800, 0.800 };
            double[] EfficiencyOfHeatGeneratorInConstantOperationTable = { 0.595, 0.720, 0.720 };
            double[] AverageFractionOfHeatOutputReleasedToHeatingCircuitTable = { 0.40, 0.50, 1.00 };
            double[] TemperatureDifferenceBetweenPowerOnOff_K_Table = { 30, 10, 10 };
            // Unlike the efficiency tables, these scale with the effective design output, so an
            // input override changes them: 15 kW gives 22.5 or 13.5 kWh per basic cycle.
            double[] UsefulHeatOutputPerBasicCycleTable = { 1.5 * DesignOutput_Boiler_kW, 0.9 * DesignOutput_Boiler_kW, 0.9 * DesignOutput_Boiler_kW };
            double[] AveragePowerOutputOfTheHeatGeneratorTable = { 1.0 * DesignOutput_Boiler_kW, 0.5 * DesignOutput_Boiler_kW, 0.5 * DesignOutput_Boiler_kW };

            // The CO2 factor is multiplied by 1000 here to hold it in g/kWh; the last line divides
            // by 1000 again to report kg.
            if (Check_Boiler_Gas == 1)
            {
                PrimaryEnergyFactor_boiler_kWh_kWh = PrimaryEnergyFactor_kWh_kWh.NaturalGas;
                CO2_Emissionsfactor_boiler_g_kWh = 1000 * CO2EmissionsFactor_g_kWh.NaturalGas;
            }

            if (Check_Boiler_Oil == 1)
            {
                PrimaryEnergyFactor_boiler_kWh_kWh = PrimaryEnergyFactor_kWh_kWh.Oil;
                CO2_Emissionsfactor_boiler_g_kWh = 1000 * CO2EmissionsFactor_g_kWh.Oil;
            }

            if (Check_Boiler_Pellet == 1)
            {
                PrimaryEnergyFactor_boiler_kWh_kWh = PrimaryEnergyFactor_kWh_kWh.Wood;
                CO2_Emissionsfactor_boiler_g_kWh = 1000 * CO2EmissionsFactor_g_kWh.Wood;
            }

            if (Check_Boiler_Gas == 1 || Check_Boiler_Oil == 1)
            {
                // Each NaN input falls back to its table entry for the fuel; any supplied value is
                // used unchanged.
                if (Double.IsNaN(BoilerEfficiencyAt30Load_Input))
                {
                    BoilerEfficiencyAt30Load = BoilerEfficiencyAt30LoadTable[BoilerTypeID - 1];
                }
                else
                {
                    BoilerEfficiencyAt30Load = BoilerEfficiencyAt30Load_Input;
                }

                if (Double.IsNaN(BoilerEfficiencyAtNormalOutput_Input))
                {
                    BoilerEfficiencyAtNormalOutput = BoilerEfficiencyAtNormalOutputTable[BoilerTypeID - 1];
                }
                else
                {
                    BoilerEfficiencyAtNormalOutput = BoilerEfficiencyAtNormalOutput_Input;
                }

                if (Double.IsNaN(AverangeReturnTemperatureMeasuredAd30Load_Input)){
                    AverangeReturnTemperatureMeasuredAd30Load = AverangeReturnTemperatureMeasuredAd30LoadTable[BoilerTypeID - 1];
                }
                else
                {
                    AverangeReturnTemperatureMeasuredAd30Load = AverangeReturnTemperatureMeasuredAd30Load_Input;
                }

                // These three temperatures have no separate input field; a value already set is
                // kept, and only NaN is replaced from the table.
                if (Double.IsNaN(AverageBoilerTemperatureDesign_70_55_degreeC))
                {
                    AverageBoilerTemperatureDesign_70_55_degreeC = AverageBoilerTemperatureDesign_70_55_degreeC_Table[BoilerTypeID - 1];
                }

                if (Double.IsNaN(AverageBoilerTemperatureDesign_55_45_degreeC))
                {
                    AverageBoilerTemperatureDesign_55_45_degreeC = AverageBoilerTemperatureDesign_55_45_degreeC_Table[BoilerTypeID - 1];
                }

                if (Double.IsNaN(AverageBoilerTemperatureDesign_35_28_degreeC))
                {
                    AverageBoilerTemperatureDesign_35_28_degreeC = AverageBoilerTemperatureDesign_35_28_degreeC_Table[BoilerTypeID - 1];
                }

                if (Double.IsNaN(StandbyHeatLossBoilerAt70C_Input))
                {
                    // Standby loss falls as output grows. At 15 kW, 15 / 0.42 ≈ 35.7, 35.7^−0.4 ≈
                    // 0.239, times 0.06 ≈ 0.0143.
                    StandbyHeatLossBoilerAt70C = 0.06 * Math.Pow(DesignOutput_Boiler_kW / 0.42d, -0.4); //F162
                }
                else
                {
                    // As with the solar fraction, a value above 1 is read as a percentage: 2
                    // becomes 0.02, and code 302 is logged.
                    if (StandbyHeatLossBoilerAt70C_Input > 1)
                    {
                        StandbyHeatLossBoilerAt70C_Input = StandbyHeatLossBoilerAt70C_Input / 100.0d;
                        errorCodes.Add(302);
                    }
                    StandbyHeatLossBoilerAt70C = StandbyHeatLossBoilerAt70C_Input;
                }

                // Starts at −99 and keeps the highest design flow temperature across all hydronic
                // heating circuits.
                DesignFlowTemperatureDisPipes_degreeC_boiler = -99;
                for (int i = 0; i < hydronicHeating.Count; i++)
                {
                    if (DesignFlowTemperatureDisPipes_degreeC_boiler < hydronicHeating[i].DesignFlowTemperatureDisPipes_degreeC)
                    {
                        DesignFlowTemperatureDisPipes_degreeC_boiler = hydronicHeating[i].DesignFlowTemperatureDisPipes_degreeC;
                    }
                }

                // With no circuits the sentinel stays −99 and is turned into 0, which selects the
                // 35/28 regime below.
                if (Double.IsNaN(DesignFlowTemperatureDisPipes_degreeC_boiler) || DesignFlowTemperatureDisPipes_degreeC_boiler == -99)
                {
                    DesignFlowTemperatureDisPipes_degreeC_boiler = 0;
                }

                // Bands: above 55 °C uses the 70/55 design temperature, 40–55 °C inclusive uses
                // 55/45, and below 40 °C uses 35/28. A 50 °C flow gives 35 °C for a gas boiler by
                // default.
                if (DesignFlowTemperatureDisPipes_degreeC_boiler > 55)
                {
                    AverageBoilerTemperatureSpaceHeating_degreeC = AverageBoilerTemperatureDesign_70_55_degreeC;
                }

                if (DesignFlowTemperatureDisPipes_degreeC_boiler <= 55 & DesignFlowTemperatureDisPipes_degreeC_boiler >= 40)
                {
                    AverageBoilerTemperatureSpaceHeating_degreeC = AverageBoilerTemperatureDesign_55_45_degreeC;
                }

                if (DesignFlowTemperatureDisPipes_degreeC_boiler < 40)
                {
                    AverageBoilerTemperatureSpaceHeating_degreeC = AverageBoilerTemperatureDesign_35_28_degreeC;
                }

                // Summer hot-water boiler temperature grows slightly with floor area: 150 m² gives
                // 35.3 °C.
                AverageBoilerTemperature_summerDHW_degreeC = 35 + 0.002 * TreatedFloorArea_m2;
                // Rescales the 70 °C standby loss linearly by the excess over 20 °C against 50 K.
                // At 70 °C the factor is 1; at 35 °C it is 0.3.
                StandbyHeatLossAtAverageBoilerTemperatureHeating = StandbyHeatLossBoilerAt70C * (AverageBoilerTemperatureSpaceHeating_degreeC - 20) / 50;
                StandbyHeatLossAtAverageBoilerTemperatureDHW = StandbyHeatLossBoilerAt70C * (AverageBoilerTemperature_summerDHW_degreeC - 20) / 50;
                AverageUsefulHeatLoadDHW_kW = EffectiveDHWDemand_boiler_kWh / LenghtOfDHWHeatingPeriod_h;

                // Share of full-output hours actually needed: 6000 kWh over 15 kW × 5000 h gives
                // 0.08. A zero demand makes this 0, and the divisions by it below then yield
                // infinity.
                LoadFractionBoilerHeating = EffectiveAnnualHeatingDemand_Boiler_kWh / (DesignOutput_Boiler_kW * LenghtOfTheHeatingPeriod_h);
                LoadFractionBoilerDHW = AverageUsefulHeatLoadDHW_kW / DesignOutput_Boiler_kW;

                // A boiler inside the envelope gets a factor of 25 × standby loss, so 1 − factor
                // stays positive while that product is under 1 and credits part of the standby
                // loss. Outside, the factor is 1 and the standby term in the next line vanishes.
                if (Check_InEnvelopeBoiler == 1)
                {
                    HeatLossFactorHeating_Interior_Exterior = StandbyHeatLossAtAverageBoilerTemperatureHeating * 25;
                }
                else
                {
                    HeatLossFactorHeating_Interior_Exterior = 1;
                }

                BoilerEfficiencyHeating_Interior_Exterior = BoilerEfficiencyAt30Load + StandbyHeatLossAtAverageBoilerTemperatureHeating * (1 - HeatLossFactorHeating_Interior_Exterior) / LoadFractionBoilerHeating;
                // Corrects for standby losses at part load. A smaller load fraction enlarges the
                // denominator and lowers the effective efficiency.
                LoadFactorBoilerHeating_UseAndOperatingTemp = (1 + 2.33333333333333 * StandbyHeatLossAtAverageBoilerTemperatureHeating) / (1 + (1 / LoadFractionBoilerHeating - 1) * StandbyHeatLossAtAverageBoilerTemperatureHeating);

                // Condensing boilers gain 0.003 per kelvin of return temperature over the average
                // boiler temperature. A 30 °C return against 35 °C gives −5 × 0.003 = −0.015.
                if (Check_Boiler_Condensing == 1)
                {
                    BoilerEfficiencyHeating_CondensationAllowance =
                        BoilerEfficiencyHeating_Interior_Exterior +
                        0.003 * (AverangeReturnTemperatureMeasuredAd30Load - AverageBoilerTemperatureSpaceHeating_degreeC);
                }
                else
                {
                    BoilerEfficiencyHeating_CondensationAllowance = BoilerEfficiencyHeating_Interior_Exterior;
                }

                // Share of the year outside the heating period, when standby losses burden hot
                // water alone: 5000 h gives 1 − 5000 / 8760 ≈ 0.43.
                FractionOfStandbyLossesOutsideOfTheHeatingPeriod = 1 - LenghtOfTheHeatingPeriod_h / LenghtOfDHWHeatingPeriod_h;
                LoadFactorBoilerDHW = LoadFactorBoilerDHW = 1 + (1 / LoadFractionBoilerDHW - 1) * StandbyHeatLossAtAverageBoilerTemperatureDHW * FractionOfStandbyLossesOutsideOfTheHeatingPeriod;

                // Performance ratio is final energy per unit of useful heat, the inverse of the
                // load-corrected efficiency; the closing lines multiply it by the useful heat.
                PerformanceRatioOfHeatGeneratorSpaceHeatRun_Boiler = 1 / (LoadFactorBoilerHeating_UseAndOperatingTemp * BoilerEfficiencyHeating_CondensationAllowance);
                PerformanceRatioOfHeatGeneratorDHW_Boiler = LoadFactorBoilerDHW / BoilerEfficiencyAtNormalOutput;
                // The boundary ratio is based on nominal-output efficiency alone, without load or
                // standby corrections.
                BoundaryPerformanceRatioOfHeatGenerator = 1 / BoilerEfficiencyAtNormalOutput;

            }

            // Pellet model: daily heat is split between start-up basic cycles and steady running,
            // each with its own efficiency.
            if (Check_Boiler_Pellet == 1)
            {
                if (Double.IsNaN(EfficiencyOfHeatGeneratorInBasicCycle_Input))
                {
                    EfficiencyOfHeatGeneratorInBasicCycle = EfficiencyOfHeatGeneratorInConstantOperationTable[1];
                }
                else
                {
                    EfficiencyOfHeatGeneratorInBasicCycle = EfficiencyOfHeatGeneratorInBasicCycle_Input;
                }
                if (Double.IsNaN(EfficiencyOfHeatGeneratorInConstantOperation_Input))
                {
                    EfficiencyOfHeatGeneratorInConstantOperation = EfficiencyOfHeatGeneratorInBasicCycleTable[1];
                }
                else
                {
                    EfficiencyOfHeatGeneratorInConstantOperation = EfficiencyOfHeatGeneratorInConstantOperation_Input;
                }
                if (Double.IsNaN(AverageFractionOfHeatOutputReleasedToHeatingCircuit_Input))
                {
                    AverageFractionOfHeatOutputReleasedToHeatingCircuit = AverageFractionOfHeatOutputReleasedToHeatingCircuitTable[1];
                }
                else
                {
                    AverageFractionOfHeatOutputReleasedToHeatingCircuit = AverageFractionOfHeatOutputReleasedToHeatingCircuit_Input;
                }
                if (Double.IsNaN(TemperatureDifferenceBetweenPowerOnOff_K_Input))
                {
                    TemperatureDifferenceBetweenPowerOnOff_K = TemperatureDifferenceBetweenPowerOnOff_K_Table[1];
                }
                else
                {
                    TemperatureDifferenceBetweenPowerOnOff_K = TemperatureDifferenceBetweenPowerOnOff_K_Input;
                }
                // Mechanical room area counts only when it is supplied and the boiler is inside
                // the envelope; otherwise it is 0 and subtracts nothing below.
                if (Double.IsNaN(AreaOfMechanicalRoom_m2_Input) || Check_InEnvelopeBoiler == 0)
                {
                    AreaOfMechanicalRoom_m2 = 0;
                }
                else
                {
                    AreaOfMechanicalRoom_m2 = AreaOfMechanicalRoom_m2_Input;
                }
                if (Double.IsNaN(UsefulHeatOutputPerBasicCycle_Input))
                {
                    if (BoilerTypeID == 3)
                    {
                        UsefulHeatOutputPerBasicCycle = UsefulHeatOutputPerBasicCycleTable[0];
                    }
                    else
                    {
                        UsefulHeatOutputPerBasicCycle = UsefulHeatOutputPerBasicCycleTable[1];
                    }
                }
                else
                {
                    UsefulHeatOutputPerBasicCycle = UsefulHeatOutputPerBasicCycle_Input;
                }
                if (Double.IsNaN(AveragePowerOutputOfTheHeatGenerator_Input))
                {
                    if (BoilerTypeID == 3)
                    {
                        AveragePowerOutputOfTheHeatGenerator = AveragePowerOutputOfTheHeatGeneratorTable[0];
                    }
                    else
                    {
                        AveragePowerOutputOfTheHeatGenerator = AveragePowerOutputOfTheHeatGeneratorTable[1];
                    }
                }
                else
                {
                    AveragePowerOutputOfTheHeatGenerator = AveragePowerOutputOfTheHeatGenerator_Input;
                }

                // Without the no-transport flag, auxiliary power scales by 1.5 for pellet
                // transport.
                if (Check_NoTransportForPellets_input == 1)
                {
                    HeatingEnergyDemandFactor = 1;
                }
                else
                {
                    HeatingEnergyDemandFactor = 1.5;
                }
                // Control-only electricity is a fixed 0.05 kWh per cycle. Otherwise it grows with
                // output: 15 kW with factor 1.5 gives 0.02 + 0.02 × 15 × 1.5 = 0.47.
                if (Check_OnlyControl == 1)
                {
                    HE_DemandBasicCycle_calculated = 0.05;
                }
                else
                {
                    HE_DemandBasicCycle_calculated = 0.02 + 0.02 * DesignOutput_Boiler_kW * HeatingEnergyDemandFactor;
                }

                if (Double.IsNaN(HE_DemandBasicCycle_Input))
                {
                    HE_DemandBasicCycle = HE_DemandBasicCycle_calculated;
                }
                else
                {
                    HE_DemandBasicCycle = HE_DemandBasicCycle_Input;
                }

                // Steady-run power in watts, on the same pattern: 10 W for control only, or 10 +
                // 10 × 15 × 1.5 = 235 W.
                if (Check_OnlyControl == 1)
                {
                    PowerConsumptionStatRun_calculated = 10; //F350
                }
                else
                {
                    PowerConsumptionStatRun_calculated = 10 + 10 * DesignOutput_Boiler_kW * HeatingEnergyDemandFactor; //F350
                }

                if (Double.IsNaN(PowerConsumptionStatRun_Input))
                {
                    PowerConsumptionStatRun = PowerConsumptionStatRun_calculated;
                }
                else
                {
                    PowerConsumptionStatRun = PowerConsumptionStatRun_Input;
                }

                // Ratio of typical demand rate to the heat the generator releases into the heating
                // circuit, capped at 1. The demand rate is the circuit share of a third of peak
                // load plus average hot-water load.
                PowerFactor = Math.Min((AverageFractionOfHeatOutputReleasedToHeatingCircuit * MaxHeatingPowerRequiredForHeatingTheBuilding_kW / 3 + EffectiveDHWDemand_boiler_kWh / LenghtOfDHWHeatingPeriod_h) / (AverageFractionOfHeatOutputReleasedToHeatingCircuit * AveragePowerOutputOfTheHeatGenerator), 1);
                // Storage and system water volumes grow with floor area: 150 m² gives 10.5 ×
                // 150^0.7 ≈ 350 and 0.8 × 150 = 120.
                HeatingCircuitWaterVolumeInStorage = 10.5 * Math.Pow(TreatedFloorArea_m2, 0.7);
                HeatingSystemWaterVolume = 0.8 * TreatedFloorArea_m2;
                // Both versions count at least one cycle per day. Version 3 and later multiply by
                // PowerFactor; earlier versions divide by it.
                if (Choice_Version >= 3)
                {
                    NumberOfBasicCyclesPerDay = Math.Max(20971 * AverageFractionOfHeatOutputReleasedToHeatingCircuit * AveragePowerOutputOfTheHeatGenerator * (1 - PowerFactor) * PowerFactor / ((HeatingCircuitWaterVolumeInStorage + HeatingSystemWaterVolume) * TemperatureDifferenceBetweenPowerOnOff_K), 1);
                }
                else
                {
                    NumberOfBasicCyclesPerDay = Math.Max(20971 * AverageFractionOfHeatOutputReleasedToHeatingCircuit * AveragePowerOutputOfTheHeatGenerator * (1 - PowerFactor) / PowerFactor / ((HeatingCircuitWaterVolumeInStorage + HeatingSystemWaterVolume) * TemperatureDifferenceBetweenPowerOnOff_K), 1);
                }
                // Heat released directly rather than into the heating circuit, relative to peak
                // demand, minus the mechanical room's share of floor area, floored at 0.
                NotUsefulDirectHeatOutputOfTheHeatGenerator = Math.Max(SpaceHeatingDemandWithoutDistributionLosses_kWh * (DesignOutput_Boiler_kW * (1 - AverageFractionOfHeatOutputReleasedToHeatingCircuit) / MaxHeatingPowerRequiredForHeatingTheBuilding_kW - AreaOfMechanicalRoom_m2 / TreatedFloorArea_m2), 0);
                // A quarter of that undirected heat, as a share of all useful heat, is charged as
                // extra steady-run fuel in the space heating ratio.
                OverheatingFactor = 0.25 * NotUsefulDirectHeatOutputOfTheHeatGenerator / UsefulHeatProvided_boiler_kWh_a;
                // Share of daily demand delivered by basic cycles, capped at 1. The denominator
                // adds the daily space heating and hot-water loads.
                HeatFractionOfBasicCycle = Math.Min(NumberOfBasicCyclesPerDay * UsefulHeatOutputPerBasicCycle / (EffectiveAnnualHeatingDemand_Boiler_kWh / LenghtOfTheHeatingPeriod_h * 24 + EffectiveDHWDemand_boiler_kWh / LenghtOfDHWHeatingPeriod_h * 24), 1);

                //This is estimated and should be recomputed if the house is occupied
                HeatFractionOfBasicCycleDuringSummer = Math.Min(UsefulHeatOutputPerBasicCycle * LenghtOfDHWHeatingPeriod_h / 24 / EffectiveDHWDemand_boiler_kWh, 1);
                // Summer hot-water share: the non-heating part of the year minus 0.8 × solar
                // fraction, over the non-solar share, floored at 0. With 5000 h and 0.5 solar,
                // (0.429 − 0.4) / 0.5 ≈ 0.058.
                FractionOfHeatForDHWHeatingDuringSummer = Math.Max((1 - LenghtOfTheHeatingPeriod_h / LenghtOfDHWHeatingPeriod_h - 0.8 * EstimatedSolarFractionOfDHWProduction) / (1 - EstimatedSolarFractionOfDHWProduction), 0);
                // The summer hot-water ratio is also divided by the heating-circuit fraction,
                // because only that part of the output is counted as reaching the water.
                PerformanceRatioHGforDHWinSummer = (HeatFractionOfBasicCycleDuringSummer / EfficiencyOfHeatGeneratorInBasicCycle + (1 - HeatFractionOfBasicCycleDuringSummer) / EfficiencyOfHeatGeneratorInConstantOperation) / AverageFractionOfHeatOutputReleasedToHeatingCircuit;
                // Blends the two efficiencies by the basic-cycle share. The overheating factor
                // adds fuel on the steady-run side.
                PerformanceRatioOfHeatGeneratorSpaceHeatRun_Boiler = HeatFractionOfBasicCycle / EfficiencyOfHeatGeneratorInBasicCycle + (1 - HeatFractionOfBasicCycle + OverheatingFactor) / EfficiencyOfHeatGeneratorInConstantOperation;
                // Hot water is weighted between summer operation and the space heating ratio by
                // the summer share.
                PerformanceRatioOfHeatGeneratorDHW_Boiler = FractionOfHeatForDHWHeatingDuringSummer * PerformanceRatioHGforDHWinSummer + (1 - FractionOfHeatForDHWHeatingDuringSummer) * PerformanceRatioOfHeatGeneratorSpaceHeatRun_Boiler;
                // Daily hours of steady running: daily demand minus the heat covered by basic
                // cycles, divided by average output, never negative.
                DurationStatRun_Boiler_h_d = Math.Max(1 / AveragePowerOutputOfTheHeatGenerator * (EffectiveAnnualHeatingDemand_Boiler_kWh / (LenghtOfTheHeatingPeriod_h / 24) + EffectiveDHWDemand_boiler_kWh / (LenghtOfDHWHeatingPeriod_h / 24) - NumberOfBasicCyclesPerDay * UsefulHeatOutputPerBasicCycle), 0);
                // Daily auxiliary electricity is basic cycles × kWh per cycle plus steady-run
                // watts (× 0.001 to kW) × hours. This is scaled to heating days, then raised by
                // the summer hot-water share of net heat.
                AuxElectricityDemandPelletBoilerStatRun_kWh_a = (NumberOfBasicCyclesPerDay * HE_DemandBasicCycle + 0.001 * PowerConsumptionStatRun * DurationStatRun_Boiler_h_d) * LenghtOfTheHeatingPeriod_h / 24 * (1 + FractionOfHeatForDHWHeatingDuringSummer * EffectiveDHWDemand_boiler_kWh / (EffectiveDHWDemand_boiler_kWh + EffectiveAnnualHeatingDemand_Boiler_kWh - TotalHeatLossesOfTheDHWSystem_kWh_a));
                BoundaryPerformanceRatioOfHeatGenerator = 1 / EfficiencyOfHeatGeneratorInConstantOperation;
            }

            // Common to all fuels: final energy is the performance ratio times the useful heat for
            // each use.
            FinalEnergyDemandSpaceHeating_kWh_a = PerformanceRatioOfHeatGeneratorSpaceHeatRun_Boiler * EffectiveAnnualHeatingDemand_Boiler_kWh;
            FinalEnergyDemandDHW_kWh_a = PerformanceRatioOfHeatGeneratorDHW_Boiler * EffectiveDHWDemand_boiler_kWh;
            TotalFinalEnergyDemand_kWh_a = FinalEnergyDemandSpaceHeating_kWh_a + FinalEnergyDemandDHW_kWh_a;
            // Combined ratio is a demand-weighted mean of the two ratios; its inverse is the
            // overall utilization.
            PerformanceRatioOfHeatGeneratorDHWandSpaceHeating = TotalFinalEnergyDemand_kWh_a / UsefulHeatProvided_boiler_kWh_a;
            UtilizationRatioBoilerHeating_kWh_m2a = 1 / PerformanceRatioOfHeatGeneratorSpaceHeatRun_Boiler;
            UtilizationRatioBoilerDHW_kWh_m2a = 1 / PerformanceRatioOfHeatGeneratorDHW_Boiler;
            UtilizationRatioBoilerHeatingDHW_kWh_m2a = 1 / PerformanceRatioOfHeatGeneratorDHWandSpaceHeating;
            AnnualPrimaryEnergyDemand_Boiler_kWh_a = TotalFinalEnergyDemand_kWh_a * PrimaryEnergyFactor_boiler_kWh_kWh;
            // Divides by 1000 because the emissions factor was stored in g/kWh above, so the
            // result is kg per year.
            AnnualCO2EquivalentEmissions_Boiler_kg_a = TotalFinalEnergyDemand_kWh_a * CO2_Emissionsfactor_boiler_g_kWh / 1000;


        }

        public void add_MeasurePoint(double Temperature_Source_degree_, double Temperature_Sink_degree_, double Temperature_Heating_Power_kW_, double Measured_HP_COP_)
        {
            // Wraps the four values in a new c_MeasurePoint and appends it, so points keep the
            // order in which they were added.
            MeasurePointList.Add(new c_MeasurePoint(Temperature_Source_degree_, Temperature_Sink_degree_, Temperature_Heating_Power_kW_, Measured_HP_COP_));
        }

    }
}
