/*
 * Gathers heating, hot-water, solar, electricity, ventilation, humidity and ground-climate results
 * into output fields and into the hvacSystem list, reading values that other members of c_passive
 * have already stored in fields. One c_hvac_system entry is added per active heat source: boiler,
 * district heat, each simple heat pump, combination unit, compact unit, each electric heater and
 * each user-defined device. A final solar entry is appended last. The list is then summed into
 * final and source energy totals, and each entry is labelled by its source energy factor. The
 * remaining steps derive scalar outputs, using the treated floor area to turn per-m² values into
 * annual totals.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace passive
{
    public partial class c_passive
    {
		#region Berechnung
		/// <summary>
		/// Rebuilds hvacSystem and overwrites the output fields on every call. It returns nothing,
		/// so callers read the results from the fields and the list afterwards.
		/// </summary>
		void calc_resultsforwufiplus()
        {
            // On repeat calls the old entries are cleared first; without this each run would
            // append a second copy of every system and double the sums further down.
            if (Calculated_Once > 0) { hvacSystem.Clear(); }

            // Envelope area divided by enclosed volume, e.g. 450 m² over 900 m³ gives 0.5.
            AVRatio = AreaSumThermalEnvelope_m2 / Enclosed_Volumen_Ve_m3;

            // These totals are built with += in the loops below, so they must start from zero on
            // each call.
            TotalElectricityDemandForHeatingAndDHW_kWh_a = 0;
            TotalElectricityDemandDirectHeating_kWh_a = 0;
            TotalElectricityDemandDirectDHW_kWh_a = 0;
            TotalElectricityDemandHeatpumpHeating_kWh_a = 0;
            TotalElectricityDemandHeatpumpDHW_kWh_a = 0;
            HVACAuxiliaryElectricityDemand_kWh_a = 0;
            TotalElectricityDemandCooling_kWh_a = 0;

            // A boiler entry exists only if it covers some space heating or hot water. The
            // argument order here is the same for every entry: DHW fraction, DHW solar share, DHW
            // final energy and DHW ratio, then the heating equivalents, then CO2 and primary
            // energy.
            if (CovererdFractionOfSpaceHeatingDemand_Boiler + CoveredFractionOfDHWDemand_Boiler > 0) hvacSystem.Add(new c_hvac_system(3, CoveredFractionOfDHWDemand_Boiler, EstimatedSolarFractionOfDHWProduction * CoveredFractionOfDHWDemand_Boiler, BoilerFinalEnergyDemandDHW_kWh_a, PerformanceRatioOfHeatGeneratorDHWandSpaceHeating, CovererdFractionOfSpaceHeatingDemand_Boiler, SolarFractionForSpaceHeating, BoilerFinalEnergyDemandSpaceHeating_kWh_a, PerformanceRatioOfHeatGeneratorDHWandSpaceHeating, AnnualCO2EquivalentEmissions_Boiler_kg_a, AnnualPrimaryEnergyDemand_Boiler_kWh_a));
            // The district-heat final energy is the effective demand times the transfer-station
            // utilisation factor, e.g. 4000 kWh × 1.1 gives 4400 kWh.
            if (CovererdFractionOfSpaceHeatingDemand_DistrictHeat + CoveredFractionOfDHWDemand_DistrictHeat > 0) hvacSystem.Add(new c_hvac_system(4, CoveredFractionOfDHWDemand_DistrictHeat, SolarFractionForDHW_DistrictHeat * CoveredFractionOfDHWDemand_DistrictHeat, EffectiveDHWDemand_DistrictHeat_kWh * UtilisationFactorOfHeatTransferStation, UtilisationFactorOfHeatTransferStation, CovererdFractionOfSpaceHeatingDemand_DistrictHeat, SolarFractionForSpaceHeating_DistrictHeat, EffectiveAnnualHeatingDemand_DistrictHeat_kWh * UtilisationFactorOfHeatTransferStation, UtilisationFactorOfHeatTransferStation, AnnualCO2EquivalentEmissions_DistrictHeat_kg_a, AnnualPrimaryEnergyDemand_DistrictHeat_kWh_a));
            if (SimpleHeatPump.Count > 0)
            {
                // Each simple heat pump gets its own entry, and its per-m² values are scaled by
                // the treated floor area, e.g. 12 kWh/m²a × 150 m² gives 1800 kWh/a.
                for (int n = 0; n < SimpleHeatPump.Count; n++)
                {
                    hvacSystem.Add(new c_hvac_system(5, SimpleHeatPump[n].CoveredFractionDHW, EstimatedSolarFractionOfDHWProduction * SimpleHeatPump[n].CoveredFractionDHW, SimpleHeatPump[n].DHWproduction * TreatedFloorArea_m2, SimpleHeatPump[n].TotalSystemPerformanceRatioOfHeatGenerator_HeatPump, SimpleHeatPump[n].CoveredFractionHeating, EstimatedSolarFractionOfHeatingProduction * SimpleHeatPump[n].CoveredFractionHeating, SimpleHeatPump[n].Heating * TreatedFloorArea_m2, SimpleHeatPump[n].TotalSystemPerformanceRatioOfHeatGenerator_HeatPump, SimpleHeatPump[n].CO2_Equivalent_HeatPump_kg_m2a * TreatedFloorArea_m2, SimpleHeatPump[n].PE_HeatPump_kWh_m2a * TreatedFloorArea_m2));
                    // Heat-pump electricity goes into the heat-pump totals, not the
                    // direct-electric ones.
                    TotalElectricityDemandHeatpumpHeating_kWh_a += SimpleHeatPump[n].Heating * TreatedFloorArea_m2;
                    TotalElectricityDemandHeatpumpDHW_kWh_a += SimpleHeatPump[n].DHWproduction * TreatedFloorArea_m2;
                }
            }
            // The combination unit and the compact unit below are each added once, by the same
            // rule as the boiler, and both feed the heat-pump electricity totals.
            if (CovererdFractionOfSpaceHeatingDemand_Combination + CoveredFractionOfDHWDemand_Combination > 0)
            {
                hvacSystem.Add(new c_hvac_system(11, CoveredFractionOfDHWDemand_Combination, SolarFractionForDHW_HPcombination * CoveredFractionOfDHWDemand_Combination, FinalEnergyDemandDHW_HPcombination_withWashAndDish_kWh_a, PerformanceRatioOfHeatGenerator_DHW_Heating_HPcombination, CovererdFractionOfSpaceHeatingDemand_Combination, SolarFractionForSpaceHeating_HPcombination, FinalEnergyDemandHeating_HPcombination_withWashAndDish_kWh_a, PerformanceRatioOfHeatGenerator_DHW_Heating_HPcombination, AnnualCO2EquivalentEmissions_HPcombination_withWashAndDish_kg_a, AnnualPrimaryEnergyDemand_HPcombination_withWashAndDish_kWh_a));
                TotalElectricityDemandHeatpumpHeating_kWh_a += FinalEnergyDemandHeating_HPcombination_withWashAndDish_kWh_a;
                TotalElectricityDemandHeatpumpDHW_kWh_a += FinalEnergyDemandDHW_HPcombination_withWashAndDish_kWh_a;
            }
            if (CovererdFractionOfSpaceHeatingDemand_CompactHeatPumpUnit + CoveredFractionOfDHWDemand_CompactHeatPumpUnit > 0)
            {
                hvacSystem.Add(new c_hvac_system(10, CoveredFractionOfDHWDemand_CompactHeatPumpUnit, SolarFractionForDHW_CompactUnit_WD * CoveredFractionOfDHWDemand_CompactHeatPumpUnit, FinalEnergyDemandDHW_CompactUnit_withWashAndDish_kWh_a, PerformanceRatioOfHeatGenerator_DHW_Heating_CompactUnit_withWashAndDish, CovererdFractionOfSpaceHeatingDemand_CompactHeatPumpUnit, SolarFractionForSpaceHeating_CompactUnit, FinalEnergyDemandHeating_CompactUnit_withWashAndDish_kWh_a, PerformanceRatioOfHeatGenerator_DHW_Heating_CompactUnit_withWashAndDish, AnnualCO2EquivalentEmissions_CompactUnit_withWashAndDish_kg_a, AnnualPrimaryEnergyDemand_CompactUnit_withWashAndDish_kWh_a));
                TotalElectricityDemandHeatpumpHeating_kWh_a += FinalEnergyDemandHeating_CompactUnit_withWashAndDish_kWh_a;
                TotalElectricityDemandHeatpumpDHW_kWh_a += FinalEnergyDemandDHW_CompactUnit_withWashAndDish_kWh_a;
            }

            if (ElectricHeating.Count > 0)
            {
                for (int n = 0; n < ElectricHeating.Count; n++)
                {
                    // An entry is added only when the fraction is above zero, because that
                    // fraction is the divisor of the performance ratio. For example, a part
                    // performance of 0.4 over a covered fraction of 0.4 gives a ratio of 1. CO2
                    // and primary energy are the electricity demand times the electricity factors
                    // and the floor area.
                    if (ElectricHeating[n].CoveredFractionDHW > 0) hvacSystem.Add(new c_hvac_system(2, ElectricHeating[n].CoveredFractionDHW, EstimatedSolarFractionOfDHWProduction * ElectricHeating[n].CoveredFractionDHW, (ElectricHeating[n].ElectricPostheatingDHWLaundryandDish_kWh_m2a + ElectricHeating[n].DirectElectric_DHWProduction_WithoutLaundryandDish_kWh_m2a) * TreatedFloorArea_m2, ElectricHeating[n].PartPerformance_DHW_Electricity / ElectricHeating[n].CoveredFractionDHW, 0, 0, 0, 0, (ElectricHeating[n].ElectricPostheatingDHWLaundryandDish_kWh_m2a + ElectricHeating[n].DirectElectric_DHWProduction_WithoutLaundryandDish_kWh_m2a) * CO2_Emissionsfactor_Electricity_g_kWh * TreatedFloorArea_m2, (ElectricHeating[n].ElectricPostheatingDHWLaundryandDish_kWh_m2a + ElectricHeating[n].DirectElectric_DHWProduction_WithoutLaundryandDish_kWh_m2a) * PrimaryEnergyFactor_Electricity_kWh_kWh * TreatedFloorArea_m2));
                    // This total takes all three electric terms for every heater, whether or not
                    // either entry was added.
                    TotalElectricityDemandForHeatingAndDHW_kWh_a += (ElectricHeating[n].DirectElectricHeating_kWh_m2a + ElectricHeating[n].ElectricPostheatingDHWLaundryandDish_kWh_m2a + ElectricHeating[n].DirectElectric_DHWProduction_WithoutLaundryandDish_kWh_m2a) * TreatedFloorArea_m2;
                    // This is the heating counterpart of the DHW entry above, with zero DHW
                    // arguments, and it is guarded against a zero fraction in the same way.
                    if (ElectricHeating[n].CoveredFractionHeating > 0) hvacSystem.Add(new c_hvac_system(20, 0, 0, 0, 0, ElectricHeating[n].CoveredFractionHeating, EstimatedSolarFractionOfHeatingProduction * ElectricHeating[n].CoveredFractionHeating, ElectricHeating[n].DirectElectricHeating_kWh_m2a * TreatedFloorArea_m2, ElectricHeating[n].PartPerformance_Heating_Electricity / ElectricHeating[n].CoveredFractionHeating, ElectricHeating[n].DirectElectricHeating_kWh_m2a * CO2_Emissionsfactor_Electricity_g_kWh * TreatedFloorArea_m2, ElectricHeating[n].DirectElectricHeating_kWh_m2a * PrimaryEnergyFactor_Electricity_kWh_kWh * TreatedFloorArea_m2));
                    TotalElectricityDemandDirectHeating_kWh_a += ElectricHeating[n].DirectElectricHeating_kWh_m2a * TreatedFloorArea_m2;
                    TotalElectricityDemandDirectDHW_kWh_a += (ElectricHeating[n].ElectricPostheatingDHWLaundryandDish_kWh_m2a + ElectricHeating[n].DirectElectric_DHWProduction_WithoutLaundryandDish_kWh_m2a) * TreatedFloorArea_m2;
                }
            }
            if (UserDefinedDevice.Count > 0)
            {
                for (int n = 0; n < UserDefinedDevice.Count; n++)
                {
                    // The device's primary energy excludes its cooking and drying gas share before
                    // it is scaled to the whole floor area.
                    hvacSystem.Add(new c_hvac_system(7, UserDefinedDevice[n].CoveredFractionDHW, EstimatedSolarFractionOfDHWProduction * UserDefinedDevice[n].CoveredFractionDHW, UserDefinedDevice[n].AnnualEnergyDemand_DHW_kWh_m2a * TreatedFloorArea_m2, UserDefinedDevice[n].PerformanceRatioOfHeatGenerator_Other, UserDefinedDevice[n].CoveredFractionHeating, EstimatedSolarFractionOfHeatingProduction * UserDefinedDevice[n].CoveredFractionHeating, UserDefinedDevice[n].AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a * TreatedFloorArea_m2, UserDefinedDevice[n].PerformanceRatioOfHeatGenerator_Other, UserDefinedDevice[n].CO2_Equivalent_Other_kg_m2a * TreatedFloorArea_m2, (UserDefinedDevice[n].PE_Other_kWh_m2a - UserDefinedDevice[n].PE_NonElecticDemand_CookingDrying_Gas_Other_kWh_m2a) * TreatedFloorArea_m2));
                    // A device counts toward the electricity totals only when its primary energy
                    // factor equals the electricity factor after rounding to one decimal. Other
                    // devices appear in hvacSystem but in none of these totals.
                    if (Math.Round(UserDefinedDevice[n].PrimaryEnergyFactor_Other_kWh_kWh, 1) == Math.Round(PrimaryEnergyFactor_Electricity_kWh_kWh, 1))
                    {
                        // A performance ratio below 1 puts the device's demand into the heat-pump
                        // totals. A ratio of 1 or more puts it into the direct-electric and
                        // combined totals.
                        if (UserDefinedDevice[n].PerformanceRatioOfHeatGenerator_Other < 1)
                        {
                            TotalElectricityDemandHeatpumpHeating_kWh_a += UserDefinedDevice[n].AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a * TreatedFloorArea_m2;
                            TotalElectricityDemandHeatpumpDHW_kWh_a += UserDefinedDevice[n].AnnualEnergyDemand_DHW_kWh_m2a * TreatedFloorArea_m2;
                        }
                        else
                        {
                            TotalElectricityDemandForHeatingAndDHW_kWh_a += UserDefinedDevice[n].AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a * TreatedFloorArea_m2 + UserDefinedDevice[n].AnnualEnergyDemand_DHW_kWh_m2a * TreatedFloorArea_m2;
                            TotalElectricityDemandDirectHeating_kWh_a += UserDefinedDevice[n].AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a * TreatedFloorArea_m2;
                            TotalElectricityDemandDirectDHW_kWh_a += UserDefinedDevice[n].AnnualEnergyDemand_DHW_kWh_m2a * TreatedFloorArea_m2;
                        }
                    }
                }
            }
            // These are reset before the loop because it accumulates over every entry present so
            // far. The solar entry is appended after this loop, so it is neither summed nor named
            // here.
            FinalEnergySpaceHeating_kWh_a = 0;
            SourceEnergySpaceHeating_kWh_a = 0;
            FinalEnergyDemandDHW_kWh_a = 0;
            SourceEnergyDemandDHW_kWh_a = 0;
            for (int n = 0; n < hvacSystem.Count; n++)
            {
                FinalEnergySpaceHeating_kWh_a += hvacSystem[n].FinalEnergyDemandHeatGeneratrion_kWh_a;
                SourceEnergySpaceHeating_kWh_a += hvacSystem[n].SourceEnergyDemandHeating_kWh_a;
                FinalEnergyDemandDHW_kWh_a += hvacSystem[n].FinalEnergyDemandDHW_kWh_a;
                SourceEnergyDemandDHW_kWh_a += hvacSystem[n].SourceEnergyDemandDHW_kWh_a;
                // The name comes from the first constant that matches the entry's source energy
                // factor, so the order of the branches decides ties. Only the Electric_Mix test
                // rounds to two decimals, and only that branch sets ElectricEnergy. An entry that
                // matches none is named "undefined".
                if (Math.Round(hvacSystem[n].SourceEnergyFactor, 1) == PrimaryEnergyFactor_kWh_kWh.NaturalGas) { hvacSystem[n].SourceEnergyName = "Natural Gas"; }
                else if (Math.Round(hvacSystem[n].SourceEnergyFactor, 1) == PrimaryEnergyFactor_kWh_kWh.Oil) { hvacSystem[n].SourceEnergyName = "Oil"; }
                else if (Math.Round(hvacSystem[n].SourceEnergyFactor, 1) == PrimaryEnergyFactor_kWh_kWh.LPG) { hvacSystem[n].SourceEnergyName = "LPG"; }
                else if (Math.Round(hvacSystem[n].SourceEnergyFactor, 1) == PrimaryEnergyFactor_kWh_kWh.HardCoal) { hvacSystem[n].SourceEnergyName = "Hard Coal"; }
                else if (Math.Round(hvacSystem[n].SourceEnergyFactor, 1) == PrimaryEnergyFactor_kWh_kWh.Wood) { hvacSystem[n].SourceEnergyName = "Wood"; }
                else if (Math.Round(hvacSystem[n].SourceEnergyFactor, 2) == PrimaryEnergyFactor_kWh_kWh.Electric_Mix) { hvacSystem[n].SourceEnergyName = "Electricity"; hvacSystem[n].ElectricEnergy = true; }
                else if (Math.Round(hvacSystem[n].SourceEnergyFactor, 1) == PrimaryEnergyFactor_kWh_kWh.Electric_Photovoltaics) { hvacSystem[n].SourceEnergyName = "Electric Photovoltaics"; }
                else if (Math.Round(hvacSystem[n].SourceEnergyFactor, 1) == PrimaryEnergyFactor_kWh_kWh.a9_DistrictHeatHardCoalCGS70PHC) { hvacSystem[n].SourceEnergyName = "Hard Coal CGS 70% CHP"; }
                else if (Math.Round(hvacSystem[n].SourceEnergyFactor, 1) == PrimaryEnergyFactor_kWh_kWh.a10_DistrictHeatHardCoalCGS30PHC) { hvacSystem[n].SourceEnergyName = "Hard Coal CGS 35% CHP"; }
                else if (Math.Round(hvacSystem[n].SourceEnergyFactor, 1) == PrimaryEnergyFactor_kWh_kWh.a11_DistrictHeatHardCoalHS0PHC) { hvacSystem[n].SourceEnergyName = "Hard Coal HS 0% CHP"; }
                else if (Math.Round(hvacSystem[n].SourceEnergyFactor, 1) == PrimaryEnergyFactor_kWh_kWh.a12_GasCGSGasCGS70PHC) { hvacSystem[n].SourceEnergyName = "Gas CGS 70% CHP"; }
                else if (Math.Round(hvacSystem[n].SourceEnergyFactor, 1) == PrimaryEnergyFactor_kWh_kWh.a13_GasCGSGasCGS30PHC) { hvacSystem[n].SourceEnergyName = "Gas CGS 35% CHP"; }
                else if (Math.Round(hvacSystem[n].SourceEnergyFactor, 1) == PrimaryEnergyFactor_kWh_kWh.a14_GasCGSGasHS0PHC) { hvacSystem[n].SourceEnergyName = "Gas HS 0% CHP"; }
                else if (Math.Round(hvacSystem[n].SourceEnergyFactor, 1) == PrimaryEnergyFactor_kWh_kWh.a15_HeatingOilElCGSOilCGS70PHC) { hvacSystem[n].SourceEnergyName = "Oil CGS 70% CHP"; }
                else if (Math.Round(hvacSystem[n].SourceEnergyFactor, 1) == PrimaryEnergyFactor_kWh_kWh.a16_HeatingOilElCGSOilCGS30PHC) { hvacSystem[n].SourceEnergyName = "Oil CGS 35% CHP"; }
                else if (Math.Round(hvacSystem[n].SourceEnergyFactor, 1) == PrimaryEnergyFactor_kWh_kWh.a17_HeatingOilElCGSOilHS0PHC) { hvacSystem[n].SourceEnergyName = "Oil HS 0% CHP"; }
                else { hvacSystem[n].SourceEnergyName = "undefined"; }
            }
            // A single NaN from any entry would make a whole sum NaN, so the sums are forced to
            // zero. Infinity is checked only for the two final-energy sums.
            if (Double.IsNaN(SourceEnergySpaceHeating_kWh_a)) { SourceEnergySpaceHeating_kWh_a = 0; }
            if (Double.IsNaN(SourceEnergyDemandDHW_kWh_a)) { SourceEnergyDemandDHW_kWh_a = 0; }
            if (Double.IsNaN(FinalEnergyDemandDHW_kWh_a)) { FinalEnergyDemandDHW_kWh_a = 0; }
            if (Double.IsNaN(FinalEnergySpaceHeating_kWh_a)) { FinalEnergySpaceHeating_kWh_a = 0; }
            if (Double.IsInfinity(FinalEnergyDemandDHW_kWh_a)) { FinalEnergyDemandDHW_kWh_a = 0; }
            if (Double.IsInfinity(FinalEnergySpaceHeating_kWh_a)) { FinalEnergySpaceHeating_kWh_a = 0; }

            // These are input solar fractions added together, skipping NaN values; the result
            // serves only to decide whether a solar entry is created.
            double SolarFractionForHeating = 0;
            if (!Double.IsNaN(SolarFractionForSpaceHeating)) { SolarFractionForHeating += SolarFractionForSpaceHeating; }
            if (!Double.IsNaN(SolarFractionForSpaceHeating_CompactUnit)) { SolarFractionForHeating += SolarFractionForSpaceHeating_CompactUnit; }
            if (!Double.IsNaN(SolarFractionForSpaceHeating_DistrictHeat)) { SolarFractionForHeating += SolarFractionForSpaceHeating_DistrictHeat; }
            if (!Double.IsNaN(SolarFractionForSpaceHeating_HPcombination)) { SolarFractionForHeating += SolarFractionForSpaceHeating_HPcombination; }
            // A solar entry is made when any estimated or input solar fraction is positive.
            if (EstimatedSolarFractionOfDHWProduction + EstimatedSolarFractionOfHeatingProduction + SolarFractionForHeating > 0)
            {
                // This starts from the solar heating contribution. For each system whose solar
                // fraction was entered, the estimated share of that system's heating demand is
                // swapped for the entered share. For example, with a demand of 15 kWh/m²a, 100 m²
                // and a boiler coverage of 1, an estimate of 0.1 and an input of 0.2 give −150 +
                // 300, so the contribution rises by 150 kWh/a.
                double UnusedHeat = SolarContributionToUsefullHeatHeating_kWh_a;
                if (SolarFractionForSpaceHeatingWasInput)
                {
                    UnusedHeat -= EstimatedSolarFractionOfHeatingProduction * SpaceHeatingDemandInclusiveDistribution_kWh_m2a * TreatedFloorArea_m2 * CovererdFractionOfSpaceHeatingDemand_Boiler;
                    UnusedHeat += SolarFractionForSpaceHeating * SpaceHeatingDemandInclusiveDistribution_kWh_m2a * TreatedFloorArea_m2 * CovererdFractionOfSpaceHeatingDemand_Boiler;
                }
                if (SolarFractionForSpaceHeating_CompactUnitWasInput)
                {
                    UnusedHeat -= EstimatedSolarFractionOfHeatingProduction * SpaceHeatingDemandInclusiveDistribution_kWh_m2a * TreatedFloorArea_m2 * CovererdFractionOfSpaceHeatingDemand_CompactHeatPumpUnit;
                    UnusedHeat += SolarFractionForSpaceHeating_CompactUnit * SpaceHeatingDemandInclusiveDistribution_kWh_m2a * TreatedFloorArea_m2 * CovererdFractionOfSpaceHeatingDemand_CompactHeatPumpUnit;
                }
                if (SolarFractionForSpaceHeating_DistrictHeatWasInput)
                {
                    UnusedHeat -= EstimatedSolarFractionOfHeatingProduction * SpaceHeatingDemandInclusiveDistribution_kWh_m2a * TreatedFloorArea_m2 * CovererdFractionOfSpaceHeatingDemand_DistrictHeat;
                    UnusedHeat += SolarFractionForSpaceHeating_DistrictHeat * SpaceHeatingDemandInclusiveDistribution_kWh_m2a * TreatedFloorArea_m2 * CovererdFractionOfSpaceHeatingDemand_DistrictHeat;
                }
                if (SolarFractionForSpaceHeating_HPcombinationWasInput)
                {
                    UnusedHeat -= EstimatedSolarFractionOfHeatingProduction * SpaceHeatingDemandInclusiveDistribution_kWh_m2a * TreatedFloorArea_m2 * CovererdFractionOfSpaceHeatingDemand_Combination;
                    UnusedHeat += SolarFractionForSpaceHeating_HPcombination * SpaceHeatingDemandInclusiveDistribution_kWh_m2a * TreatedFloorArea_m2 * CovererdFractionOfSpaceHeatingDemand_Combination;
                }
                // The DHW final-energy slot of this entry carries the solar useful-heat
                // contribution, and the heating slot carries the adjusted UnusedHeat. All ratios
                // and emissions are zero.
                hvacSystem.Add(new c_hvac_system(6, 0, 0, SolarContributionToUsefullHeat_kWh_a, 0, 0, 0, UnusedHeat, 0, 0, 0));
            }
            TotalHeatingDemand_kWh_a = TreatedFloorArea_m2 * SpaceHeatingDemandInclusiveDistribution_kWh_m2a;
            ElectricityDemand_withoutAuxElectricity_kWh_a = ElectricityDemand_Total_kWh_a - ElectricityDemand_AuxElectricity_kWh_a;
            // The field was zeroed at the start, so this += acts as an assignment.
            HVACAuxiliaryElectricityDemand_kWh_a += ElectricityDemand_AuxElectricity_kWh_a;
            TotalElectricityDemandCooling_kWh_a = FinalEnergy_Cooling_kWh_m2a * TreatedFloorArea_m2;
            Output_Winter_NaturalVentilation_1_h = InfiltrationAirChangeRate_AnnualDemand_1_h;
            Output_Winter_MechanicalVentilation_1_h = AverageAirChangeRate_1_h;
            // Summer rates fall back to the winter values when no positive summer input exists.
            if (AirChangeRateByNatural_1_h_summer > 0)
            {
                Output_Summer_NaturalVentilation_1_h = AirChangeRateByNatural_1_h_summer;
            }
            else
            {
                Output_Summer_NaturalVentilation_1_h = InfiltrationAirChangeRate_AnnualDemand_1_h;
            }
            if (MechanicalVentilationSummer_1_h > 0)
            {
                Output_Summer_MechanicalVentilation_1_h = MechanicalVentilationSummer_1_h;
            }
            else
            {
                Output_Summer_MechanicalVentilation_1_h = AverageAirChangeRate_1_h;
            }
            // Choice 2 adds the night rate to natural ventilation, 3 adds it to mechanical, and 4
            // adds it to both. The two Night outputs are assigned only in these branches, so for
            // other choices they keep whatever value they held before.
            if (Choice_WindowNightVentilation == 2 || Choice_WindowNightVentilation == 4)
            {
                Output_Summer_NaturalVentilation_Night_1_h = CorrespondingAirChangeRateNightVentilation_1_h;
                Output_Summer_NaturalVentilation_1_h += CorrespondingAirChangeRateNightVentilation_1_h;
            }
            if (Choice_WindowNightVentilation == 3 || Choice_WindowNightVentilation == 4)
            {
                Output_Summer_MechanicalVentilation_Night_1_h = CorrespondingAirChangeRateNightVentilation_1_h;
                Output_Summer_MechanicalVentilation_1_h += CorrespondingAirChangeRateNightVentilation_1_h;
            }
            // The heat-pump output stays 0 unless a compact or combination unit covers space
            // heating. Otherwise it is the largest of the first four measured powers, so that
            // array needs at least four elements. Because the search starts at 0, negative and NaN
            // values are never chosen.
            PowerOutputHeatPump_kW = 0;
            if (CovererdFractionOfSpaceHeatingDemand_CompactHeatPumpUnit > 0 || CovererdFractionOfSpaceHeatingDemand_Combination > 0)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW[i] > PowerOutputHeatPump_kW && !Double.IsNaN(CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW[i]))
                    {
                        PowerOutputHeatPump_kW = CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW[i];
                    }
                }
            }
            // Boiler details
            InternalHeatGain_W = IHG_Total_W;
            DesignOutput_Boiler_kW_Input = DesignOutput_Boiler_kW;
            BoilerEfficiencyAt30Load_Input = BoilerEfficiencyAt30Load;
            BoilerEfficiencyAtNormalOutput_Input = BoilerEfficiencyAtNormalOutput;
            StandbyHeatLossBoilerAt70C_Input = StandbyHeatLossBoilerAt70C;
            AverangeReturnTemperatureMeasuredAd30Load_Input = AverangeReturnTemperatureMeasuredAd30Load;
            EfficiencyOfHeatGeneratorInBasicCycle_Input = EfficiencyOfHeatGeneratorInBasicCycle;
            EfficiencyOfHeatGeneratorInConstantOperation_Input = EfficiencyOfHeatGeneratorInConstantOperation;
            AverageFractionOfHeatOutputReleasedToHeatingCircuit_Input = AverageFractionOfHeatOutputReleasedToHeatingCircuit;
            TemperatureDifferenceBetweenPowerOnOff_K_Input = TemperatureDifferenceBetweenPowerOnOff_K;
            AreaOfMechanicalRoom_m2_Input = AreaOfMechanicalRoom_m2;
            UsefulHeatOutputPerBasicCycle_Input = UsefulHeatOutputPerBasicCycle;
            AveragePowerOutputOfTheHeatGenerator_Input = AveragePowerOutputOfTheHeatGenerator;


            // The opaque-envelope loss sums seven transmission terms, and windows and doors are
            // kept in a separate total below.
            HeatLoss_Building_Envelope_kWh_a = TransmissionLosses_ExteriorWall_AmbientAir_Monatsv_kWh_a +
                TransmissionLosses_ExteriorWall_Ground_Monatsv_kWh_a +
                TransmissionLosses_FloorSlab_BasementCeiling_Monatsv_kWh_a +
                TransmissionLosses_RoofCeiling_AmbientAir_Monatsv_kWh_a +
                TransmissionLosses_Extention1_Monatsv_kWh_a +
                TransmissionLosses_Extention2_Monatsv_kWh_a +
                TransmissionLosses_Extention3_Monatsv_kWh_a;
            HeatLoss_Windows_and_Doors_kWh_a = TransmissionLosses_Windows_Monatsv_kWh_a +
                TransmissionLosses_ExteriorDoor_Monatsv_kWh_a;

            // The share of free heat that is not used, e.g. 5000 kWh × (1 − 0.9) gives 500 kWh.
            NotUsableHeatGains_kWh_a = FreeHeat_kWh_a * (1 - UtilisationFactorHeatGains);
            MaxHumidity_g_kg = MaxHumidityRatio_Dehumidification_g_kg;
            // The humidity ratio in g/kg is multiplied by 1.2041 before entering the
            // vapour-pressure expression below.
            double WaterAmount = MaxHumidity_g_kg * 1.2041; // 0.0012041*1000
            // This rises steeply with interior temperature; at 20 °C it is about 23.4.
            double Psaett = 6.1078 * Math.Pow(10, (7.5 * InteriorTemperature_degreeC / (237.3 + InteriorTemperature_degreeC)));
            // With 8 g/kg at 20 °C this gives about 13.0, so the factor below is about 0.557 and
            // the percentage about 55.7.
            double Waettdampf = WaterAmount * 8314.3 * (273.15 + InteriorTemperature_degreeC) / 1.8015999999999998e+06;
            MaxRelativeHumidity_Factor = Waettdampf / Psaett;
            MaxRelativeHumidity_Percent = MaxRelativeHumidity_Factor * 100;
            // Despite their names, minTemp starts low and tracks the highest monthly ground
            // temperature, and maxTemp starts high and tracks the lowest. Both assume temperatures
            // within ±100 °C.
            double minTemp = -100;
            double maxTemp = 100;
            int OptionalGroundClimateMonthOfMaximum = 0;
            OptionalGroundClimateDayOfMaximum_h = 0;
            for (int n = 0; n < 12; n++)
            {
                if (GroundTemperature_degreeC[n] < maxTemp) { maxTemp = GroundTemperature_degreeC[n]; }
                // The strict > keeps the first month when several share the maximum.
                if (GroundTemperature_degreeC[n] > minTemp)
                {
                    minTemp = GroundTemperature_degreeC[n];
                    OptionalGroundClimateMonthOfMaximum = n;
                }
            }
            // This adds the days of the months before the peak month and then lands mid-month. For
            // example, if DaysInMonths starts with 31 and 28 and the peak is in March, 59 + 15
            // gives day 74.
            for (int n = 0; n < OptionalGroundClimateMonthOfMaximum; n++)
            {
                OptionalGroundClimateDayOfMaximum_h += DaysInMonths[n];
            }
            OptionalGroundClimateDayOfMaximum_h += 15;
            // Half the spread between the highest and lowest month, e.g. 12 °C and 4 °C give 4 K.
            OptionalGroundClimateAmplitude_K = (minTemp - maxTemp) / 2;
            OptionalGroundClimateMeanValue_degreeC = Average_GroundTemperature_degreeC;
            // The day is converted to hours and moved to midday, e.g. day 74 becomes 74 × 24 + 12
            // = 1788 h.
            OptionalGroundClimateDayOfMaximum_h *= 24;
            OptionalGroundClimateDayOfMaximum_h += 12;
            OptionalGroundClimateRelHumidityConst = 99;
            // The primary energy per m² is scaled to the whole treated floor area.
            PrimaryEnergyDemand_Electricity_Total_kWh_a = PE_Value_Total_kWh_m2a * TreatedFloorArea_m2;
        }
        #endregion
    }
}
