/*
 * Works out a boiler's yearly final energy, primary energy and CO2 for space heating and hot
 * water, using the building's demands, solar fractions and boiler settings. It first finds the
 * share of each demand the boiler must cover and a design output. It then maps BoilerTypeID to
 * gas, oil or pellet flags. Gas and oil boilers use a standby-loss and part-load efficiency model,
 * and pellet boilers use a basic-cycle model that also gives auxiliary electricity. Both paths set
 * performance ratios (final energy per unit of useful heat), which the shared tail multiplies by
 * demand and by energy factors. All state lives in class fields, and fields ending in _Input
 * replace the built-in defaults whenever they are not NaN.
 */
using System;
using System.Windows.Forms;
namespace passive
{
    public partial class c_passive
    {

        // ***********************************************
        // for PHPP 9
        // Boiler
        // ***********************************************

        private void calc_boiler()
        {
            // Gross heating demand in kWh is floor area times the specific demand with
            // distribution losses, e.g. 150 m² × 20 kWh/m²a = 3000 kWh.
            SpaceHeatingDemandAndDistributionLosses_kWh = TreatedFloorArea_m2 * SpaceHeatingDemandInclusiveDistribution_kWh_m2a;
            // A NaN fraction, or one already flagged by an earlier call, is replaced by the
            // estimated solar fraction. The flag is then set, so each later call takes the
            // estimate again instead of the stored value.
            if (double.IsNaN(SolarFractionForSpaceHeating) || SolarFractionForSpaceHeatingWasInput)
            {
                SolarFractionForSpaceHeating = EstimatedSolarFractionOfHeatingProduction;
                SolarFractionForSpaceHeatingWasInput = true;
            }
            else if (SolarFractionForSpaceHeating > 1)
            {
                // A value given as a percentage is turned into a fraction, e.g. 35 becomes 0.35.
                SolarFractionForSpaceHeating = SolarFractionForSpaceHeating / 100.0;
                errorCodes.Add(301); // Solar Fraction Space Heating need to be bewteen 0 and 1. Corrected.                
            }
            // The estimate taken above can itself be NaN, so this last guard makes a missing solar
            // fraction count as no solar contribution.
            if (double.IsNaN(SolarFractionForSpaceHeating))
            {
                SolarFractionForSpaceHeating = 0;
            }
            // The boiler covers only the non-solar part times its covered share, e.g. 3000 × (1 −
            // 0.1) × 1.0 = 2700 kWh.
            EffectiveAnnualHeatingDemand_Boiler_kWh = SpaceHeatingDemandAndDistributionLosses_kWh * (1 - SolarFractionForSpaceHeating) * CovererdFractionOfSpaceHeatingDemand_Boiler;

            // This demand without distribution losses is used only by the pellet path, when it
            // works out the heat that is not directly useful.
            if (Choice_Version >= 3)
            {
                SpaceHeatingDemandWithoutDistributionLosses_kWh = SpecificHeatingDemand_kWh_m2a * TreatedFloorArea_m2;
            }
            else
            {
                SpaceHeatingDemandWithoutDistributionLosses_kWh = AnnualHeatingDemand_HD_kWh_a;
            }
            // Hot water follows the same rule as space heating: total DHW system heat, minus the
            // solar part, times the share the boiler covers.
            EffectiveDHWDemand_boiler_kWh = TotalHeatDemandOfDHWSystem_kWh_a * (1 - EstimatedSolarFractionOfDHWProduction) * CoveredFractionOfDHWDemand_Boiler;


            // Heating load is given in W, and the rest of the method works in kW.
            MaxHeatingPowerRequiredForHeatingTheBuilding_kW = HeatingLoad_W / 1000;
            // Required calculations before proceeding
            if (Choice_Version >= 3)
            {
                // From version 3 on, the heating period is heating days times 24 hours. Older
                // versions estimate it from demand divided by peak load.
                LenghtOfTheHeatingPeriod_h = HeatingDays * 24.0;
            }
            else
            {
                LenghtOfTheHeatingPeriod_h = EffectiveAnnualHeatingDemand_Boiler_kWh / MaxHeatingPowerRequiredForHeatingTheBuilding_kW * 2; //? 2 only needed if it is not sure if a scale by 2 is needed in particular cases...
            }



            // A NaN or non-positive length is set to a tiny positive number, because it is used as
            // a divisor in the load fraction, the basic-cycle fraction, the run duration and the
            // auxiliary electricity.
            if (double.IsNaN(LenghtOfTheHeatingPeriod_h) || LenghtOfTheHeatingPeriod_h <= 0)
            {
                LenghtOfTheHeatingPeriod_h = 0.0000000001;
            }

            // Hot water is assumed to be heated all year, 365 × 24 hours.
            LenghtOfDHWHeatingPeriod_h = 8760.0;

            UsefulHeatProvided_boiler_kWh_a = EffectiveAnnualHeatingDemand_Boiler_kWh + EffectiveDHWDemand_boiler_kWh;
            // The calculated design output never drops below 15 kW, e.g. a 10 kW heating load
            // still gives 15 kW. The default efficiency tables below always use this calculated
            // value, even when an input output is given.
            DesignOutput_Boiler_kW_calculated = Math.Max(15.0, MaxHeatingPowerRequiredForHeatingTheBuilding_kW);
            if (double.IsNaN(DesignOutput_Boiler_kW_Input))
            {
                DesignOutput_Boiler_kW = DesignOutput_Boiler_kW_calculated;
            }
            else
            {
                DesignOutput_Boiler_kW = DesignOutput_Boiler_kW_Input;
            }

            // boiler type selection
            Check_Boiler_Pellet = 0;
            Check_Boiler_Oil = 0;
            Check_Boiler_Gas = 0;
            // IDs 1 to 4 map to gas, oil, pellet and pellet. Any other ID leaves all three flags
            // at 0, so neither model branch runs, and the energy factors and performance ratios
            // keep whatever values they held before.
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

            // Six defaults, indexed by BoilerTypeID − 1, though only the gas (0) and oil (1)
            // entries are read here. For a 15 kW calculated output, log10(15) ≈ 1.176, so gas gets
            // (103 + 1.176)/100 ≈ 1.042 at 30 % load.
            double[] AverageBoilerEfficiencyAt30Load_dummy = new double[] { ((103 + (1 * Math.Log10(DesignOutput_Boiler_kW_calculated)))/100), ((103 + (1 * Math.Log10(DesignOutput_Boiler_kW_calculated))) / 105.0), ((98 + (1 * Math.Log10(DesignOutput_Boiler_kW_calculated))) / 100), ((98 + (1 * Math.Log10(DesignOutput_Boiler_kW_calculated))) / 105.0), ((89 + (1.5 * Math.Log10(DesignOutput_Boiler_kW_calculated))) / 100), ((89 + (1.5 * Math.Log10(DesignOutput_Boiler_kW_calculated))) / 100) };
            // Default efficiency at normal output, indexed the same way: for 15 kW, gas gets (94 +
            // 1.176)/100 ≈ 0.952 and oil ≈ 0.932.
            double[] AverageBoilerEfficiencyOfStandradAndReducedTemperatureBoilersAtNormalOutput_dummy = new double[] { ((94 + (1.0 * Math.Log10(DesignOutput_Boiler_kW_calculated)))/ 100.0),
                ((94 + (1.0 * Math.Log10(DesignOutput_Boiler_kW_calculated))) / 100.0),
                ((92 + (1.0 * Math.Log10(DesignOutput_Boiler_kW_calculated))) / 100.0),
                ((92 + (1.0 * Math.Log10(DesignOutput_Boiler_kW_calculated))) / 100.0),
                ((88.5 + (1.5 * Math.Log10(DesignOutput_Boiler_kW_calculated))) / 100.0),
                ((88.5 + (1.5 * Math.Log10(DesignOutput_Boiler_kW_calculated))) / 100.0) };
            // Default mean boiler temperatures for the three design temperature pairs, plus the
            // default return temperature at 30 % load, all indexed by BoilerTypeID − 1.
            double[] AverageBoilerTemperatureDesign_70_55_degreeC_dummy = new double[] { 41.0, 41.0, 41.0, 41.0, 46.0, 46.0 };
            double[] AverageBoilerTemperatureDesign_55_45_degreeC_dummy = new double[] { 35.0, 35.0, 35.0, 35.0, 38.0, 38.0 };
            double[] AverageBoilerTemperatureDesign_35_28_degreeC_dummy = new double[] { 24.0, 24.0, 24.0, 24.0, 26.0, 26.0 };
            double[] AverageOutletTemperature_dummy = new double[] { 30.0, 30.0, 30.0, 30.0, 40.0, 40.0 };

            // Three-entry pellet defaults. Efficiencies, heat fraction and switching difference
            // always take index 1. Cycle output and average power take index 0 for type 3 and
            // index 1 for type 4.
            double[] EfficiencyOfHeatGeneratorInConstantOperation_dummy = new double[] { 0.7, 0.8, 0.8};
            double[] EfficiencyOfHeatGeneratorInBasicCycle_dummy = new double[] { 0.595, 0.9 * 0.8, 0.9 * 0.8 };
            double[] AverageFractionOfHeatOutputReleasedToHeatingCircuit_dummy = new double[] { 0.4, 0.5, 1.0 };
            double[] TemperatureDifferenceBetweenPowerOnOff_K_dummy = new double[] { 30.0, 10.0, 10.0 };
            // Heat per basic cycle and average output scale with the effective design output,
            // which may be the input value, e.g. 15 kW gives 22.5 / 13.5 kWh and 15 / 7.5 kW.
            double[] UsefulHeatOutputPerBasicCycle_dummy = new double[] { 1.5 * DesignOutput_Boiler_kW, 0.9 * DesignOutput_Boiler_kW, 0.9 * DesignOutput_Boiler_kW };
            double[] AveragePowerOutputOfTheHeatGenerator_dummy = new double[] { 1.00 * DesignOutput_Boiler_kW, 0.50 * DesignOutput_Boiler_kW, 0.50 * DesignOutput_Boiler_kW };

            // Easily defined EnergyFactors
            if (Check_Boiler_Gas == 1)
            {
                // The fuel decides which primary energy and CO2 members are used. Pellet boilers
                // take the wood values.
                PrimaryEnergyFactor_boiler_kWh_kWh = PrimaryEnergyFactor_kWh_kWh.NaturalGas;
                // This factor is scaled by 1000 here and divided by 1000 in the emissions line at
                // the end, so the two cancel.
                CO2_Emissionsfactor_boiler_g_kWh = (1000.0) * CO2EmissionsFactor_g_kWh.NaturalGas;
            }
            if (Check_Boiler_Oil == 1)
            {
                PrimaryEnergyFactor_boiler_kWh_kWh = PrimaryEnergyFactor_kWh_kWh.Oil;
                CO2_Emissionsfactor_boiler_g_kWh = (1000.0) * CO2EmissionsFactor_g_kWh.Oil;
            }
            if (Check_Boiler_Pellet == 1)
            {
                PrimaryEnergyFactor_boiler_kWh_kWh = PrimaryEnergyFactor_kWh_kWh.Wood;
                CO2_Emissionsfactor_boiler_g_kWh = (1000.0) * CO2EmissionsFactor_g_kWh.Wood;
            }


            // Standard Boiler and Reduced Temperature Boiler
            if ((Check_Boiler_Gas == 1) || (Check_Boiler_Oil == 1))
            {
                // Each gas/oil parameter follows the same rule: a NaN input falls back to the
                // table entry for this boiler type.
                if (double.IsNaN(BoilerEfficiencyAt30Load_Input))
                {
                    BoilerEfficiencyAt30Load = AverageBoilerEfficiencyAt30Load_dummy[BoilerTypeID - 1];
                }
                else
                {
                    BoilerEfficiencyAt30Load = BoilerEfficiencyAt30Load_Input;
                }
                if (double.IsNaN(BoilerEfficiencyAtNormalOutput_Input))
                {
                    BoilerEfficiencyAtNormalOutput = AverageBoilerEfficiencyOfStandradAndReducedTemperatureBoilersAtNormalOutput_dummy[BoilerTypeID - 1];
                }
                else
                {
                    BoilerEfficiencyAtNormalOutput = BoilerEfficiencyAtNormalOutput_Input;
                }

                // The default return temperature at 30 % load is 30 °C for both gas and oil.
                if (double.IsNaN(AverangeReturnTemperatureMeasuredAd30Load_Input))
                {
                    AverangeReturnTemperatureMeasuredAd30Load = AverageOutletTemperature_dummy[BoilerTypeID - 1];
                }
                else
                {
                    AverangeReturnTemperatureMeasuredAd30Load = AverangeReturnTemperatureMeasuredAd30Load_Input;
                }

                // INITIAL RECALCULATION (B33)
                if (double.IsNaN(AverageBoilerTemperatureDesign_70_55_degreeC))
                {
                    // These design temperatures have no separate input field. They are filled only
                    // while NaN, so once set they stay set on later calls.
                    AverageBoilerTemperatureDesign_70_55_degreeC = AverageBoilerTemperatureDesign_70_55_degreeC_dummy[BoilerTypeID - 1];
                }
                if (double.IsNaN(AverageBoilerTemperatureDesign_55_45_degreeC))
                {
                    AverageBoilerTemperatureDesign_55_45_degreeC = AverageBoilerTemperatureDesign_55_45_degreeC_dummy[BoilerTypeID - 1]; ;
                }
                if (double.IsNaN(AverageBoilerTemperatureDesign_35_28_degreeC))
                {
                    AverageBoilerTemperatureDesign_35_28_degreeC = AverageBoilerTemperatureDesign_35_28_degreeC_dummy[BoilerTypeID - 1];
                }
                // B41, B44
                if (double.IsNaN(StandbyHeatLossBoilerAt70C_Input))
                {
                    // The default standby loss shrinks with boiler size: for 15 kW, 15/0.42 ≈
                    // 35.7, 35.7^−0.4 ≈ 0.239, times 0.06 ≈ 0.0144.
                    StandbyHeatLossBoilerAt70C = 0.06 * Math.Pow((DesignOutput_Boiler_kW / 0.42), (-0.4));
                }
                else
                {
                    if (StandbyHeatLossBoilerAt70C_Input > 1)
                    {
                        // The input field itself is rewritten, so the percentage correction and
                        // error 302 happen only once per entered value.
                        StandbyHeatLossBoilerAt70C_Input = StandbyHeatLossBoilerAt70C_Input / 100.0;
                        errorCodes.Add(302); // The StandbyHeatLossBoilerAt70C parameter is a a factor and has to be between 0 and 1 - if higher its value was devided by 100;

                    }
                    StandbyHeatLossBoilerAt70C = StandbyHeatLossBoilerAt70C_Input;
                }
                // The −99 sentinel lets the loop pick the highest design flow temperature across
                // all hydronic circuits. NaN entries never win the comparison.
                DesignFlowTemperatureDisPipes_degreeC_boiler = -99;
                for (int ii = 0; ii < hydronicHeating.Count; ii++)
                {
                    if (DesignFlowTemperatureDisPipes_degreeC_boiler < hydronicHeating[ii].DesignFlowTemperatureDisPipes_degreeC)
                    {
                        DesignFlowTemperatureDisPipes_degreeC_boiler = hydronicHeating[ii].DesignFlowTemperatureDisPipes_degreeC;
                    }
                }

                // With no circuits, the sentinel stays in place and is replaced by 0, which
                // selects the lowest design temperature pair below.
                if (double.IsNaN(DesignFlowTemperatureDisPipes_degreeC_boiler) || DesignFlowTemperatureDisPipes_degreeC_boiler == -99)
                {
                    DesignFlowTemperatureDisPipes_degreeC_boiler = 0;
                }
       
                // Flow temperatures above 55 °C use the 70/55 mean temperature, 40 to 55 °C use
                // 55/45, and below 40 °C use 35/28. Each value falls into exactly one of the three
                // ranges.
                if (DesignFlowTemperatureDisPipes_degreeC_boiler > 55.0)
                {
                    AverageBoilerTemperatureSpaceHeating_degreeC = AverageBoilerTemperatureDesign_70_55_degreeC;

                }
                if (DesignFlowTemperatureDisPipes_degreeC_boiler <= 55.0 & DesignFlowTemperatureDisPipes_degreeC_boiler >= 40.0)
                {
                    AverageBoilerTemperatureSpaceHeating_degreeC = AverageBoilerTemperatureDesign_55_45_degreeC;
                }
                if (DesignFlowTemperatureDisPipes_degreeC_boiler < 40.0)
                {
                    AverageBoilerTemperatureSpaceHeating_degreeC = AverageBoilerTemperatureDesign_35_28_degreeC;
                }

                // Mean boiler temperature for summer hot water rises slightly with floor area,
                // e.g. 150 m² gives 35.3 °C.
                AverageBoilerTemperature_summerDHW_degreeC = 35.0 + 0.002 * TreatedFloorArea_m2;

                // Standby loss is scaled linearly from its 70 °C value by the rise above 20 °C,
                // e.g. 0.0144 × (41 − 20)/50 ≈ 0.0060.
                StandbyHeatLossAtAverageBoilerTemperatureHeating = StandbyHeatLossBoilerAt70C * (AverageBoilerTemperatureSpaceHeating_degreeC - 20.0) / (70.0 - 20.0);
                StandbyHeatLossAtAverageBoilerTemperatureDHW = StandbyHeatLossBoilerAt70C * (AverageBoilerTemperature_summerDHW_degreeC - 20.0) / (70.0 - 20.0);

                AverageUsefulHeatLoadDHW_kW = EffectiveDHWDemand_boiler_kWh / LenghtOfDHWHeatingPeriod_h;
                // Load fraction is useful heat over what the boiler could deliver in the period,
                // e.g. 2700 / (15 × 5000) = 0.036.
                LoadFractionBoilerHeating = EffectiveAnnualHeatingDemand_Boiler_kWh / (DesignOutput_Boiler_kW * LenghtOfTheHeatingPeriod_h);
                LoadFractionBoilerDHW = AverageUsefulHeatLoadDHW_kW / DesignOutput_Boiler_kW;
                // the heatlosses of the boiler get to be split up into SpaceHeating and DHW shares...
                if (EffectiveDHWDemand_boiler_kWh < 0.001)
                {
                    // Demands below 0.001 kWh count as no load, so the load fractions are set to
                    // zero.
                    LoadFractionBoilerDHW = 0.0;
                }
                if (EffectiveAnnualHeatingDemand_Boiler_kWh < 0.001)
                {
                    LoadFractionBoilerHeating = 0.0;
                }
                if (Check_InEnvelopeBoiler == 1)
                {
                    // Inside the envelope, the factor grows with standby loss. Outside it, the
                    // factor is 1, so the standby term in the next efficiency line drops out and
                    // the efficiency equals the 30 % load value.
                    HeatLossFactorHeating_Interior_Exterior = StandbyHeatLossAtAverageBoilerTemperatureHeating * 25;
                    // also die 25°C werden als AverageInsideTemperature angesehen...
                }
                else
                {
                    HeatLossFactorHeating_Interior_Exterior = 1.0;
                }

                BoilerEfficiencyHeating_Interior_Exterior = BoilerEfficiencyAt30Load + StandbyHeatLossAtAverageBoilerTemperatureHeating * (1.0 - HeatLossFactorHeating_Interior_Exterior) / LoadFractionBoilerHeating;
                // This divides a standby term weighted at 70/30 by one that grows as the load
                // fraction falls, so low part-load raises the performance ratio through a smaller
                // load factor.
                LoadFactorBoilerHeating_UseAndOperatingTemp = (1.0 + (70.0 / 30.0) * StandbyHeatLossAtAverageBoilerTemperatureHeating) / (1.0 + ((1.0 / LoadFractionBoilerHeating) - 1.0) * StandbyHeatLossAtAverageBoilerTemperatureHeating);
                // Check_Boiler_Condensing is read here but not set in this method.
                if (Check_Boiler_Condensing == 1)
                {
                    // A condensing boiler gains 0.003 per kelvin that the 30 % load return
                    // temperature exceeds the mean boiler temperature, e.g. (30 − 24) × 0.003 =
                    // +0.018.
                    BoilerEfficiencyHeating_CondensationAllowance = BoilerEfficiencyHeating_Interior_Exterior + 0.003 * (AverangeReturnTemperatureMeasuredAd30Load - AverageBoilerTemperatureSpaceHeating_degreeC);
                }
                else
                {
                    BoilerEfficiencyHeating_CondensationAllowance = BoilerEfficiencyHeating_Interior_Exterior;
                }


                // This is the part of the year outside the heating period, e.g. 1 − 5000/8760 ≈
                // 0.43. Only standby losses in that part are charged to hot water.
                FractionOfStandbyLossesOutsideOfTheHeatingPeriod = 1 - (LenghtOfTheHeatingPeriod_h / LenghtOfDHWHeatingPeriod_h);


                // The DHW load factor is only used when DHW demand is positive.
                LoadFactorBoilerDHW = 1 + ((1.0 / LoadFractionBoilerDHW) - 1.0) * StandbyHeatLossAtAverageBoilerTemperatureDHW * FractionOfStandbyLossesOutsideOfTheHeatingPeriod;


                if (EffectiveAnnualHeatingDemand_Boiler_kWh > 0)
                {
                    // The performance ratio is final energy per unit of useful heat. A zero demand
                    // gives a ratio of 0, so that use adds no final energy.
                    PerformanceRatioOfHeatGeneratorSpaceHeatRun_Boiler = 1 / (LoadFactorBoilerHeating_UseAndOperatingTemp * BoilerEfficiencyHeating_CondensationAllowance);
                }
                else
                {
                    PerformanceRatioOfHeatGeneratorSpaceHeatRun_Boiler = 0;
                }
                if (EffectiveDHWDemand_boiler_kWh > 0)
                {
                    PerformanceRatioOfHeatGeneratorDHW_Boiler = LoadFactorBoilerDHW / BoilerEfficiencyAtNormalOutput;
                }
                else
                {
                    PerformanceRatioOfHeatGeneratorDHW_Boiler = 0;
                }

                // boundary values should be compared to the final energy demand / primary energy factor - but now it is applied to the performance ratio of the boilers...
                BoundaryPerformanceRatioOfHeatGenerator = 1 / BoilerEfficiencyAtNormalOutput;
            }

            // Pellet Boiler
            if (Check_Boiler_Pellet == 1)
            {
                if (double.IsNaN(EfficiencyOfHeatGeneratorInBasicCycle_Input))
                {
                    // Index 1 gives basic-cycle efficiency 0.72, constant efficiency 0.8, heat
                    // fraction 0.5 and a switching difference of 10 K.
                    EfficiencyOfHeatGeneratorInBasicCycle = EfficiencyOfHeatGeneratorInBasicCycle_dummy[1];// Only boiler for pellets are assigned as real pellet boilers...
                }
                else
                {
                    EfficiencyOfHeatGeneratorInBasicCycle = EfficiencyOfHeatGeneratorInBasicCycle_Input;
                }
                if (double.IsNaN(EfficiencyOfHeatGeneratorInConstantOperation_Input))
                {
                    EfficiencyOfHeatGeneratorInConstantOperation = EfficiencyOfHeatGeneratorInConstantOperation_dummy[1];// Only boiler for pellets are assigned as real pellet boilers...
                }
                else
                {
                    EfficiencyOfHeatGeneratorInConstantOperation = EfficiencyOfHeatGeneratorInConstantOperation_Input;
                }
                if (double.IsNaN(AverageFractionOfHeatOutputReleasedToHeatingCircuit_Input))
                {
                    AverageFractionOfHeatOutputReleasedToHeatingCircuit = AverageFractionOfHeatOutputReleasedToHeatingCircuit_dummy[1];// Only boiler for pellets are assigned as real pellet boilers...
                }
                else
                {
                    AverageFractionOfHeatOutputReleasedToHeatingCircuit = AverageFractionOfHeatOutputReleasedToHeatingCircuit_Input;
                }
                if (double.IsNaN(TemperatureDifferenceBetweenPowerOnOff_K_Input))
                {
                    TemperatureDifferenceBetweenPowerOnOff_K = TemperatureDifferenceBetweenPowerOnOff_K_dummy[1];// Only boiler for pellets are assigned as real pellet boilers...
                }
                else
                {
                    TemperatureDifferenceBetweenPowerOnOff_K = TemperatureDifferenceBetweenPowerOnOff_K_Input;
                }
                // Mechanical room area counts only for a boiler inside the envelope. Otherwise it
                // is 0 and adds nothing to the not-directly-useful output.
                if (double.IsNaN(AreaOfMechanicalRoom_m2_Input) || Check_InEnvelopeBoiler == 0)  // simplification factor is "in_building"
                { // Check_InEnvelopeBoiler
                    AreaOfMechanicalRoom_m2 = 0;
                }
                else
                {
                    AreaOfMechanicalRoom_m2 = AreaOfMechanicalRoom_m2_Input;
                }
                if (double.IsNaN(UsefulHeatOutputPerBasicCycle_Input))
                {
                    // With no input, type 3 gets 1.5 × design output per cycle and type 4 gets 0.9
                    // ×.
                    if (BoilerTypeID == 3)
                    {
                        UsefulHeatOutputPerBasicCycle = UsefulHeatOutputPerBasicCycle_dummy[0];
                    }
                    else
                    {
                        UsefulHeatOutputPerBasicCycle = UsefulHeatOutputPerBasicCycle_dummy[1];
                    }
                }
                else
                {
                    UsefulHeatOutputPerBasicCycle = UsefulHeatOutputPerBasicCycle_Input;
                }
                if (double.IsNaN(AveragePowerOutputOfTheHeatGenerator_Input))
                {
                    if (BoilerTypeID == 3)
                    {
                        AveragePowerOutputOfTheHeatGenerator = AveragePowerOutputOfTheHeatGenerator_dummy[0];
                    }
                    else
                    {
                        AveragePowerOutputOfTheHeatGenerator = AveragePowerOutputOfTheHeatGenerator_dummy[1];
                    }
                }
                else
                {
                    AveragePowerOutputOfTheHeatGenerator = AveragePowerOutputOfTheHeatGenerator_Input;
                }

                // Without pellet transport the factor stays at 1.0. With transport, the default
                // electricity values below are scaled by 1.5.
                if (Check_NoTransportForPellets_input == 1)
                {
                    HeatingEnergyDemandFactor = 1.0;
                }
                else
                {
                    HeatingEnergyDemandFactor = 1.50;
                }

                //  Calculation of the heating heat demand during ignition by sub-ordinary
                if (Check_OnlyControl == 1)
                {
                    HE_DemandBasicCycle_calculated = 0.05;
                }
                else
                {
                    // Default electricity per basic cycle in kWh, e.g. 0.02 + 0.02 × 15 × 1.5 =
                    // 0.47.
                    HE_DemandBasicCycle_calculated = 0.02 + 0.02 * DesignOutput_Boiler_kW * HeatingEnergyDemandFactor;// Simplification subvariables Check_OnlyControl and PowerConsumerHeatingCircuit_0_no 
                }
                if (double.IsNaN(HE_DemandBasicCycle_Input))
                {
                    HE_DemandBasicCycle = HE_DemandBasicCycle_calculated;
                }
                else
                {
                    HE_DemandBasicCycle = HE_DemandBasicCycle_Input;
                }

                // Proposed default value - Simplification PowerConsumerHeatingCircuit_0_no
                if (Check_OnlyControl == 1)
                {
                    PowerConsumptionStatRun_calculated = 10;
                }
                else
                {
                    // Default power in steady run, in W, since it is multiplied by 0.001 and hours
                    // in the auxiliary line, e.g. 10 + 10 × 15 × 1.5 = 235 W.
                    PowerConsumptionStatRun_calculated = 10.0 + 10.0 * DesignOutput_Boiler_kW * HeatingEnergyDemandFactor;// Simplification subvariables Check_OnlyControl and PowerConsumerHeatingCircuit_0_no 
                }

                if (double.IsNaN(PowerConsumptionStatRun_Input))
                {
                    PowerConsumptionStatRun = PowerConsumptionStatRun_calculated;
                }
                else
                {
                    PowerConsumptionStatRun = PowerConsumptionStatRun_Input;
                }

                // This is average demand over the delivered average output, capped at 1. With
                // fraction 0.5, a 10 kW load and 2000 kWh DHW: (1.667 + 0.228) / 3.75 ≈ 0.505.
                PowerFactor = Math.Min(((AverageFractionOfHeatOutputReleasedToHeatingCircuit * MaxHeatingPowerRequiredForHeatingTheBuilding_kW / 3.0 + (EffectiveDHWDemand_boiler_kWh / LenghtOfDHWHeatingPeriod_h))
                /
                (AverageFractionOfHeatOutputReleasedToHeatingCircuit * AveragePowerOutputOfTheHeatGenerator)), 1.0);

                // Storage and system water volumes grow with floor area, e.g. 150 m² gives about
                // 350 and 120.
                HeatingCircuitWaterVolumeInStorage = 10.5 * Math.Pow(TreatedFloorArea_m2, 0.7);

                HeatingSystemWaterVolume = 0.8 * TreatedFloorArea_m2;


                if (Choice_Version >= 3)
                {
                    // Version 3 and later multiply by PowerFactor, while older versions divide by
                    // it. Both keep at least one cycle per day. With the numbers above, 20971 ×
                    // 3.75 × 0.495 × 0.505 / (470.3 × 10) ≈ 4.2 cycles.
                    NumberOfBasicCyclesPerDay = Math.Max((20971 * AverageFractionOfHeatOutputReleasedToHeatingCircuit * AveragePowerOutputOfTheHeatGenerator * (1.0 - PowerFactor) * PowerFactor)
                     / ((HeatingCircuitWaterVolumeInStorage + HeatingSystemWaterVolume) * TemperatureDifferenceBetweenPowerOnOff_K), 1.0);
                }
                else
                {
                    NumberOfBasicCyclesPerDay = Math.Max((20971 * AverageFractionOfHeatOutputReleasedToHeatingCircuit * AveragePowerOutputOfTheHeatGenerator * (1.0 - PowerFactor) / PowerFactor)
                    / ((HeatingCircuitWaterVolumeInStorage + HeatingSystemWaterVolume) * TemperatureDifferenceBetweenPowerOnOff_K), 1.0);
                }
                // Oversizing beyond the released fraction, relative to peak load, times space heat
                // demand gives heat that is not directly useful. The mechanical room share is
                // subtracted, and the result is never negative.
                NotUsefulDirectHeatOutputOfTheHeatGenerator = Math.Max(SpaceHeatingDemandWithoutDistributionLosses_kWh
                    * ((DesignOutput_Boiler_kW * (1.0 - AverageFractionOfHeatOutputReleasedToHeatingCircuit) / MaxHeatingPowerRequiredForHeatingTheBuilding_kW) - AreaOfMechanicalRoom_m2 / TreatedFloorArea_m2), 0.0);
                // A quarter of that heat, relative to all useful boiler heat, is added as extra
                // load in the space heating ratio below.
                OverheatingFactor = 0.25 * NotUsefulDirectHeatOutputOfTheHeatGenerator / UsefulHeatProvided_boiler_kWh_a; // in the late PHPP version 9.6 this cell is an adapted display
                // This is daily heat from basic cycles over total daily demand in the heating
                // period, capped at 1.
                HeatFractionOfBasicCycle = Math.Min((NumberOfBasicCyclesPerDay * UsefulHeatOutputPerBasicCycle / ((EffectiveAnnualHeatingDemand_Boiler_kWh / LenghtOfTheHeatingPeriod_h * 24) + (EffectiveDHWDemand_boiler_kWh / LenghtOfDHWHeatingPeriod_h * 24))), 1.0);
                // In summer, one basic cycle per day (8760/24 = 365 days) is compared with yearly
                // DHW demand, capped at 1.
                HeatFractionOfBasicCycleDuringSummer = Math.Min(UsefulHeatOutputPerBasicCycle * LenghtOfDHWHeatingPeriod_h / 24 / EffectiveDHWDemand_boiler_kWh, 1.0);
                // This is the share of DHW heat made in summer. The heating period's share of the
                // year and 80 % of the solar fraction are removed, then the result is normalised
                // by the non-solar part and floored at 0, e.g. 1 − 0.571 ≈ 0.43 with no solar.
                FractionOfHeatForDHWHeatingDuringSummer = Math.Max(((1.0 - (LenghtOfTheHeatingPeriod_h / LenghtOfDHWHeatingPeriod_h) - 0.8 * EstimatedSolarFractionOfDHWProduction) / (1.0 - EstimatedSolarFractionOfDHWProduction)), 0.0);
                // Cycle and steady run are weighted by the reciprocal of their efficiencies, then
                // divided by the released fraction, so summer DHW pays for heat lost outside the
                // circuit.
                PerformanceRatioHGforDHWinSummer = ((HeatFractionOfBasicCycleDuringSummer / EfficiencyOfHeatGeneratorInBasicCycle) + ((1.0 - HeatFractionOfBasicCycleDuringSummer) / EfficiencyOfHeatGeneratorInConstantOperation)) / AverageFractionOfHeatOutputReleasedToHeatingCircuit;
                // For pellets, the space heating ratio is rebuilt here from basic-cycle and
                // steady-run efficiencies, plus the overheating allowance.
                PerformanceRatioOfHeatGeneratorSpaceHeatRun_Boiler = (HeatFractionOfBasicCycle / EfficiencyOfHeatGeneratorInBasicCycle) + ((1.0 - HeatFractionOfBasicCycle + OverheatingFactor) / EfficiencyOfHeatGeneratorInConstantOperation);
                // The DHW ratio blends the summer ratio and the heating-period ratio by the summer
                // share.
                PerformanceRatioOfHeatGeneratorDHW_Boiler = FractionOfHeatForDHWHeatingDuringSummer * PerformanceRatioHGforDHWinSummer + (1.0 - FractionOfHeatForDHWHeatingDuringSummer) * PerformanceRatioOfHeatGeneratorSpaceHeatRun_Boiler;
                // Daily heat not covered by basic cycles, divided by average output, gives the
                // hours per day of steady run, never negative.
                DurationStatRun_Boiler_h_d = Math.Max((1.0 / AveragePowerOutputOfTheHeatGenerator * (EffectiveAnnualHeatingDemand_Boiler_kWh / (LenghtOfTheHeatingPeriod_h / 24) + EffectiveDHWDemand_boiler_kWh / (LenghtOfDHWHeatingPeriod_h / 24) - NumberOfBasicCyclesPerDay * UsefulHeatOutputPerBasicCycle)), 0.0);
                // Daily cycle and steady-run electricity is multiplied by heating period days,
                // then raised by the summer DHW share of the net boiler heat.
                AuxElectricityDemandPelletBoilerStatRun_kWh_a = (NumberOfBasicCyclesPerDay * HE_DemandBasicCycle + 0.001 * PowerConsumptionStatRun * DurationStatRun_Boiler_h_d) * LenghtOfTheHeatingPeriod_h / 24 * (1 + FractionOfHeatForDHWHeatingDuringSummer * EffectiveDHWDemand_boiler_kWh / (EffectiveDHWDemand_boiler_kWh + EffectiveAnnualHeatingDemand_Boiler_kWh - TotalHeatLossesOfTheDHWSystem_kWh_a));
                // This reference ratio comes from constant-operation efficiency, in the same way
                // as the gas/oil path uses efficiency at normal output.
                BoundaryPerformanceRatioOfHeatGenerator = 1.0 / EfficiencyOfHeatGeneratorInConstantOperation;
            }

            // applies to all boiler types
            BoilerFinalEnergyDemandSpaceHeating_kWh_a = PerformanceRatioOfHeatGeneratorSpaceHeatRun_Boiler * EffectiveAnnualHeatingDemand_Boiler_kWh;
            // Final energy for each use is its performance ratio times the demand the boiler
            // covers, whichever model set the ratio.
            BoilerFinalEnergyDemandDHW_kWh_a = PerformanceRatioOfHeatGeneratorDHW_Boiler * EffectiveDHWDemand_boiler_kWh;
            BoilerTotalFinalEnergyDemand_kWh_a = BoilerFinalEnergyDemandSpaceHeating_kWh_a + BoilerFinalEnergyDemandDHW_kWh_a;
            // The combined ratio is total final energy over total useful boiler heat.
            PerformanceRatioOfHeatGeneratorDHWandSpaceHeating = BoilerTotalFinalEnergyDemand_kWh_a / UsefulHeatProvided_boiler_kWh_a;

            // Utilization ratios are refreshed only for positive performance ratios. Otherwise
            // they keep their earlier values.
            if (PerformanceRatioOfHeatGeneratorSpaceHeatRun_Boiler > 0)
            {
                UtilizationRatioBoilerHeating_kWh_m2a = 1 / PerformanceRatioOfHeatGeneratorSpaceHeatRun_Boiler;
            }
            if (PerformanceRatioOfHeatGeneratorDHW_Boiler > 0)
            {
                UtilizationRatioBoilerDHW_kWh_m2a = 1 / PerformanceRatioOfHeatGeneratorDHW_Boiler;
            }
            UtilizationRatioBoilerHeatingDHW_kWh_m2a = 1 / PerformanceRatioOfHeatGeneratorDHWandSpaceHeating;

            // Primary energy uses the factor of the chosen fuel, and it keeps a prior value when
            // the type ID is unknown.
            AnnualPrimaryEnergyDemand_Boiler_kWh_a = BoilerTotalFinalEnergyDemand_kWh_a * PrimaryEnergyFactor_boiler_kWh_kWh;
            // The 1000 applied when the factor was chosen and this division cancel, so emissions
            // equal final energy times the CO2 member value.
            AnnualCO2EquivalentEmissions_Boiler_kg_a = BoilerTotalFinalEnergyDemand_kWh_a * CO2_Emissionsfactor_boiler_g_kWh / 1000;
        }
    }
}
