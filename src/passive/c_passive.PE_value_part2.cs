/*
 * Computes the per-m² final energy, primary energy and CO2 results for the electricity carrier and
 * for user-defined "Other" heat generators, then combines them with the other carrier results
 * already held on the class into building totals. Electricity from electric heating devices,
 * household appliances and auxiliary electricity is priced with the electric-mix factors.
 * User-defined devices use their own factors, and non-electric cooking, drying and hood demand is
 * shared among them by covered fraction. After NaN values are zeroed, the method sums eight
 * carriers, folds in PV savings, and derives annual, per-person and without-auxiliary-electricity
 * figures. It reads many fields filled elsewhere (demands, factors, PV module results), so those
 * must be current before it runs.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace passive
{
    public partial class c_passive
    {
      
     
        

        /// <summary>
        /// Results ending in _m2a are per m² of TreatedFloorArea_m2; the _a results are obtained by
        /// multiplying such values back by that area.
        /// </summary>
        private void calc_PE_value_part2()
        {
            // Cleared up front so whichever branch runs below starts from zero; the
            // electric-heating branch adds into these with +=.
            FinalEnergy_Electricity_kWh_m2a = 0;
            PE_Electricity_kWh_m2a = 0;
            CO2_Equivalent_Electricity_kg_m2a = 0;
            
            // Appliance electricity is the total minus the auxiliary part. Example: total 4500
            // kWh/a, auxiliary 1500 kWh/a, 150 m² gives 20 kWh/m²a for appliances and 10 kWh/m²a
            // auxiliary.
            ElectricityDemand_HouseholdAppliances_kWh_m2a = (ElectricityDemand_Total_kWh_a - ElectricityDemand_AuxElectricity_kWh_a) / TreatedFloorArea_m2;
            ElectricityDemand_AuxiliaryElectricity_kWh_m2a = ElectricityDemand_AuxElectricity_kWh_a  / TreatedFloorArea_m2;

            // With electric heating devices, each device's heating and DHW share is added to the
            // electricity totals; without any, only appliance and auxiliary electricity count as
            // electricity.
            if (ElectricHeating.Count > 0)
            {
                for (int i = 0; i < ElectricHeating.Count; i++)
                {
                    double CoveredHeat_fracHeat = ElectricHeating[i].CoveredFractionHeating;
                    double CoveredHeat_fracDHW = ElectricHeating[i].CoveredFractionDHW;
                }
                
                // Building totals are reset before the device loop adds each device's contribution
                // into them.
                DirectElectricHeating_kWh_m2a = 0;
                ElectricPostheatingDHWLaundryandDish_kWh_m2a = 0;
                DirectElectric_DHWProduction_WithoutLaundryandDish_kWh_m2a = 0;

                FinalEnergy_Electricity_kWh_m2a = 0;
                PE_Electricity_kWh_m2a = 0;
                CO2_Equivalent_Electricity_kg_m2a = 0;

                // Both branches price electricity with the electric-mix factors;
                // PrimaryEnergyFactor_Electricity_kWh_kWh is read again later for the user-defined
                // device test and the without-auxiliary figures.
                PrimaryEnergyFactor_Electricity_kWh_kWh = PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                CO2_Emissionsfactor_Electricity_g_kWh = CO2EmissionsFactor_g_kWh.Electric_Mix;

                for (int i = 0; i < ElectricHeating.Count; i++)
                {
                    //Calculate specific Demand
                    ElectricHeating[i].DirectElectricHeating_kWh_m2a =  ElectricHeating[i].CoveredFractionHeating * (SpaceHeatingDemandInclusiveDistribution_kWh_m2a - SpecificSolarContributionToUsefullHeatHeating_kWh_m2a);
                    // The laundry/dish post-heating is subtracted again in the next line, so a
                    // device's final energy is its heating share plus CoveredFractionDHW times the
                    // net DHW demand. Example: heating fraction 0.5 with 30 minus 10 solar gives
                    // 10; DHW fraction 1 with 25 minus 5 solar and 4 laundry/dish gives 4 and 16;
                    // final energy 30.
                    ElectricHeating[i].ElectricPostheatingDHWLaundryandDish_kWh_m2a = ElectricHeating[i].CoveredFractionDHW * NonRenewableNonElectricDHW_LaundryAndDish;
                    ElectricHeating[i].DirectElectric_DHWProduction_WithoutLaundryandDish_kWh_m2a = (TotalSpecificHeatDemandOfDHWSystem_kWh_m2a - SpecificSolarContributionToUsefullHeat_kWh_m2a) * ElectricHeating[i].CoveredFractionDHW - ElectricHeating[i].ElectricPostheatingDHWLaundryandDish_kWh_m2a;

                    //Calculate Primary Energy Demand and CO2 equivalents
                    ElectricHeating[i].FinalEnergy_Electricity_kWh_m2a = ElectricHeating[i].DirectElectricHeating_kWh_m2a + ElectricHeating[i].ElectricPostheatingDHWLaundryandDish_kWh_m2a + ElectricHeating[i].DirectElectric_DHWProduction_WithoutLaundryandDish_kWh_m2a;
                    // Primary energy is final energy times the electric-mix factor, so that factor
                    // has to be assigned before this loop.
                    ElectricHeating[i].PE_Electricity_kWh_m2a = ElectricHeating[i].FinalEnergy_Electricity_kWh_m2a * PrimaryEnergyFactor_Electricity_kWh_kWh;
                    ElectricHeating[i].CO2_Equivalent_Electricity_kg_m2a = ElectricHeating[i].FinalEnergy_Electricity_kWh_m2a * CO2_Emissionsfactor_Electricity_g_kWh;

                    //Calculate Total - with and without electricity
                    DirectElectricHeating_kWh_m2a += ElectricHeating[i].DirectElectricHeating_kWh_m2a;
                    ElectricPostheatingDHWLaundryandDish_kWh_m2a += ElectricHeating[i].ElectricPostheatingDHWLaundryandDish_kWh_m2a;
                    DirectElectric_DHWProduction_WithoutLaundryandDish_kWh_m2a += ElectricHeating[i].DirectElectric_DHWProduction_WithoutLaundryandDish_kWh_m2a;

                    FinalEnergy_Electricity_kWh_m2a += ElectricHeating[i].FinalEnergy_Electricity_kWh_m2a;
                    PE_Electricity_kWh_m2a += ElectricHeating[i].PE_Electricity_kWh_m2a;
                    CO2_Equivalent_Electricity_kg_m2a += ElectricHeating[i].CO2_Equivalent_Electricity_kg_m2a;
                }

                // Appliance and auxiliary electricity is added once after the loop, not per
                // device, so it counts a single time however many devices exist.
                FinalEnergy_Electricity_kWh_m2a += ElectricityDemand_HouseholdAppliances_kWh_m2a + ElectricityDemand_AuxiliaryElectricity_kWh_m2a;
                PE_Electricity_kWh_m2a += (ElectricityDemand_HouseholdAppliances_kWh_m2a + ElectricityDemand_AuxiliaryElectricity_kWh_m2a) * PrimaryEnergyFactor_Electricity_kWh_kWh;
                CO2_Equivalent_Electricity_kg_m2a += (ElectricityDemand_HouseholdAppliances_kWh_m2a + ElectricityDemand_AuxiliaryElectricity_kWh_m2a) * CO2_Emissionsfactor_Electricity_g_kWh;


            }
            else
            {
                PrimaryEnergyFactor_Electricity_kWh_kWh = PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                CO2_Emissionsfactor_Electricity_g_kWh = CO2EmissionsFactor_g_kWh.Electric_Mix;

                // The DHW term here uses CoveredFractionOfDHWDemand_Electricity instead of
                // per-device fractions, and it does not enter the electricity totals set just
                // below.
                DirectElectric_DHWProduction_WithoutLaundryandDish_kWh_m2a = (TotalSpecificHeatDemandOfDHWSystem_kWh_m2a - SpecificSolarContributionToUsefullHeat_kWh_m2a) * CoveredFractionOfDHWDemand_Electricity - ElectricPostheatingDHWLaundryandDish_kWh_m2a;

                // Without electric heating devices, electricity final energy is only appliance
                // plus auxiliary electricity.
                FinalEnergy_Electricity_kWh_m2a = ElectricityDemand_HouseholdAppliances_kWh_m2a + ElectricityDemand_AuxiliaryElectricity_kWh_m2a;
                PE_Electricity_kWh_m2a = FinalEnergy_Electricity_kWh_m2a * PrimaryEnergyFactor_Electricity_kWh_kWh; 
                CO2_Equivalent_Electricity_kg_m2a = FinalEnergy_Electricity_kWh_m2a * CO2_Emissionsfactor_Electricity_g_kWh;

            }


            //Vorausberechnung Anteile AuxElectricity
            double Share_Cooking_NonElectric = 0;
            // Accumulators in kWh/a for non-electric cooking, drying and hood demand and their
            // primary energy; they are shared among the user-defined devices further down.
            double Share_DrybyHeat_NonElectric = 0;
            double NonElectricDemand_CookDryHood = 0;
            double PrimPE_NonElectricDemand_CookDryHood = 0;
            double PrimPE_NonElectricDemand_HoodPump = 0;

            // For Choice_BuildingType 2 only hood entries of nonDomAuxElectricity are read, so the
            // cooking and drying shares and PrimPE_NonElectricDemand_CookDryHood stay zero.
            if (Choice_BuildingType == 2)
            {
                for (int i = 0; i < nonDomAuxElectricity.Count; i++)
                {
                    if (nonDomAuxElectricity[i].ApplicationType == 1) //Exhaust hood
                    {
                        NonElectricDemand_CookDryHood += nonDomAuxElectricity[i].NonElectricDemand_kWh_a;
                        PrimPE_NonElectricDemand_HoodPump += nonDomAuxElectricity[i].PrimaryEnergyDemand2_kWh_a;
                    }
                }
            }
            else
            {
                // ApplicationType 3 adds cooking demand and its primary energy, 12 adds drying
                // demand without primary energy, and 7 adds hood demand with its primary energy
                // into PrimPE_NonElectricDemand_HoodPump.
                for (int i = 0; i < electricityDemand.Count; i++)
                {
                    if (electricityDemand[i].ApplicationType == 3)
                    {
                        Share_Cooking_NonElectric += electricityDemand[i].NonElectricDemand_kWh_a;
                        PrimPE_NonElectricDemand_CookDryHood += electricityDemand[i].PrimaryEnergyDemand2_kWh_a;
                    }
                    if (electricityDemand[i].ApplicationType == 12)
                    {
                        Share_DrybyHeat_NonElectric += electricityDemand[i].NonElectricDemand_kWh_a;
                    }
                    if (electricityDemand[i].ApplicationType == 7)
                    {
                        NonElectricDemand_CookDryHood += electricityDemand[i].NonElectricDemand_kWh_a;
                        PrimPE_NonElectricDemand_HoodPump += electricityDemand[i].PrimaryEnergyDemand2_kWh_a;
                    }
                }
            }
            // The summed kWh/a become kWh/m²a. Example: 600 + 300 + 150 kWh/a over 150 m² gives 7
            // kWh/m²a.
            NonElecticDemand_CookingDrying_Gas_Other_kWh_m2a = (Share_Cooking_NonElectric + Share_DrybyHeat_NonElectric + NonElectricDemand_CookDryHood) / TreatedFloorArea_m2;


            //Variablendefnition Other Sachen zurücksetzen:
            AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a = 0;
            // Every Other total is zeroed because the device loop adds into them with +=, and the
            // no-device branch sets only some of them.
            NonElectricDemand_DHWLaundryDish_Other_kWh_m2a = 0;
            AnnualEnergyDemand_DHW_WithoutLD_Other_kWh_m2a = 0;
            FinalEnergy_Other_kWh_m2a = 0;
            PE_AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a = 0;
            PE_NonElectricDemand_DHWLaundryDish_Other_kWh_m2a = 0;
            PE_AnnualEnergyDemand_DHW_WithoutLD_Other_kWh_m2a = 0;
            PE_NonElecticDemand_CookingDrying_Gas_Other_kWh_m2a = 0;
            PE_Other_kWh_m2a = 0;
            CO2_AnnualEnergyDemand_SpaceHeating_Other_kg_m2a = 0;
            CO2_NonElectricDemand_DHWLaundryDish_Other_kg_m2a = 0;
            CO2_AnnualEnergyDemand_DHW_WithoutLD_Other_kg_m2a = 0;
            CO2_NonElecticDemand_CookingDrying_Gas_Other_kg_m2a = 0;
            CO2_Equivalent_Other_kg_m2a = 0;

            


                
            // With user-defined devices, their heating, DHW and a share of the cooking/drying
            // demand form the Other carrier; without any, the cooking/drying demand alone does.
            if (UserDefinedDevice.Count > 0)
            {
                // Sum of heating plus DHW fractions over all devices, the denominator of each
                // device's share of the cooking/drying values. Example: devices with (0.6, 0.5)
                // and (0.4, 0.5) give 2.0, so the first device takes 1.1 / 2.0 = 0.55 of it.
                double SumCoverdedFraction = 0;
                
                for (int i = 0; i < UserDefinedDevice.Count; i++)
                {
                    SumCoverdedFraction += UserDefinedDevice[i].CoveredFractionHeating;
                    SumCoverdedFraction += UserDefinedDevice[i].CoveredFractionDHW;
                }

                for (int i = 0; i < UserDefinedDevice.Count; i++)
                {
                    // A NaN factor is replaced by the electric-mix factor and written back onto
                    // the device, so the default remains on the device and also feeds the
                    // electricity test further down.
                    if (double.IsNaN(UserDefinedDevice[i].PrimaryEnergyFactor_Other_kWh_kWh))
                    {
                        UserDefinedDevice[i].PrimaryEnergyFactor_Other_kWh_kWh = PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                    }

                    if (double.IsNaN(UserDefinedDevice[i].CO2_Emissionsfactor_Other_g_kWh))
                    {
                        UserDefinedDevice[i].CO2_Emissionsfactor_Other_g_kWh = CO2EmissionsFactor_g_kWh.Electric_Mix;
                    }

                    //Calculate specific Demand
                    UserDefinedDevice[i].AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a = UserDefinedDevice[i].CoveredFractionHeating * (SpaceHeatingDemandInclusiveDistribution_kWh_m2a - SpecificSolarContributionToUsefullHeatHeating_kWh_m2a) * UserDefinedDevice[i].PerformanceRatioOfHeatGenerator_Other;
                    // Like the space heating demand above, the laundry/dish and DHW demands are
                    // multiplied by PerformanceRatioOfHeatGenerator_Other. Example: heating
                    // fraction 0.5, 30 minus 10 solar and ratio 1.1 give 0.5 × 20 × 1.1 = 11
                    // kWh/m²a.
                    UserDefinedDevice[i].NonElectricDemand_DHWLaundryDish_Other_kWh_m2a = UserDefinedDevice[i].PerformanceRatioOfHeatGenerator_Other * UserDefinedDevice[i].CoveredFractionDHW * NonRenewableNonElectricDHW_LaundryAndDish;
                    UserDefinedDevice[i].AnnualEnergyDemand_DHW_kWh_m2a = UserDefinedDevice[i].CoveredFractionDHW * (TotalSpecificHeatDemandOfDHWSystem_kWh_m2a - SpecificSolarContributionToUsefullHeat_kWh_m2a) * UserDefinedDevice[i].PerformanceRatioOfHeatGenerator_Other;

                    //Calculate Total - with and without electicity
                    UserDefinedDevice[i].FinalEnergy_Other_kWh_m2a = UserDefinedDevice[i].AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a + UserDefinedDevice[i].AnnualEnergyDemand_DHW_kWh_m2a + NonElecticDemand_CookingDrying_Gas_Other_kWh_m2a * (UserDefinedDevice[i].CoveredFractionDHW + UserDefinedDevice[i].CoveredFractionHeating) / SumCoverdedFraction; ;
                    FinalEnergy_Other_kWh_m2a += UserDefinedDevice[i].FinalEnergy_Other_kWh_m2a;

                    //Calculate Primary Energy Demand and CO2 equivalents
                    UserDefinedDevice[i].PE_AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a = UserDefinedDevice[i].AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a * UserDefinedDevice[i].PrimaryEnergyFactor_Other_kWh_kWh;
                    UserDefinedDevice[i].PE_NonElectricDemand_DHWLaundryDish_Other_kWh_m2a = UserDefinedDevice[i].NonElectricDemand_DHWLaundryDish_Other_kWh_m2a * UserDefinedDevice[i].PrimaryEnergyFactor_Other_kWh_kWh;
                    // The laundry/dish part is split out of the DHW value here and added back in
                    // the PE sum, so that sum is still heating plus full DHW plus the
                    // cooking/drying share.
                    UserDefinedDevice[i].PE_AnnualEnergyDemand_DHW_WithoutLD_Other_kWh_m2a = UserDefinedDevice[i].AnnualEnergyDemand_DHW_kWh_m2a * UserDefinedDevice[i].PrimaryEnergyFactor_Other_kWh_kWh - UserDefinedDevice[i].PE_NonElectricDemand_DHWLaundryDish_Other_kWh_m2a;
                    // Cooking, drying and hood primary energy is scaled by the same device share as
                    // the final energy, so the community total adds up to the whole per-m² value.
                    UserDefinedDevice[i].PE_NonElecticDemand_CookingDrying_Gas_Other_kWh_m2a = (PrimPE_NonElectricDemand_CookDryHood + PrimPE_NonElectricDemand_HoodPump) / TreatedFloorArea_m2 * (UserDefinedDevice[i].CoveredFractionDHW + UserDefinedDevice[i].CoveredFractionHeating) / SumCoverdedFraction;
                    UserDefinedDevice[i].PE_Other_kWh_m2a = UserDefinedDevice[i].PE_AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a + UserDefinedDevice[i].PE_AnnualEnergyDemand_DHW_WithoutLD_Other_kWh_m2a + UserDefinedDevice[i].PE_NonElectricDemand_DHWLaundryDish_Other_kWh_m2a + UserDefinedDevice[i].PE_NonElecticDemand_CookingDrying_Gas_Other_kWh_m2a;

                    // Emission factors are in g/kWh, hence the division by 1000 for kg: 10 kWh/m²a
                    // at 200 g/kWh gives 2 kg/m²a.
                    UserDefinedDevice[i].CO2_AnnualEnergyDemand_SpaceHeating_Other_kg_m2a = UserDefinedDevice[i].AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a * UserDefinedDevice[i].CO2_Emissionsfactor_Other_g_kWh / 1000;
                    UserDefinedDevice[i].CO2_NonElectricDemand_DHWLaundryDish_Other_kg_m2a = UserDefinedDevice[i].NonElectricDemand_DHWLaundryDish_Other_kWh_m2a * UserDefinedDevice[i].CO2_Emissionsfactor_Other_g_kWh / 1000;
                    UserDefinedDevice[i].CO2_AnnualEnergyDemand_DHW_WithoutLD_Other_kg_m2a = UserDefinedDevice[i].AnnualEnergyDemand_DHW_kWh_m2a * UserDefinedDevice[i].CO2_Emissionsfactor_Other_g_kWh / 1000 - UserDefinedDevice[i].CO2_NonElectricDemand_DHWLaundryDish_Other_kg_m2a;
                    // The clothes-drying and cooking CO2 values are divided by the floor area and
                    // split with the same device share as the final energy.
                    UserDefinedDevice[i].CO2_NonElecticDemand_CookingDrying_Gas_Other_kg_m2a = (CO2_Equivalent_ClothesDrying_kg_kWh + CO2_Equivalent_Cooking_kg_kWh) / TreatedFloorArea_m2 * (UserDefinedDevice[i].CoveredFractionDHW + UserDefinedDevice[i].CoveredFractionHeating) / SumCoverdedFraction;
                    UserDefinedDevice[i].CO2_Equivalent_Other_kg_m2a = UserDefinedDevice[i].CO2_AnnualEnergyDemand_SpaceHeating_Other_kg_m2a + UserDefinedDevice[i].CO2_AnnualEnergyDemand_DHW_WithoutLD_Other_kg_m2a + UserDefinedDevice[i].CO2_NonElectricDemand_DHWLaundryDish_Other_kg_m2a + UserDefinedDevice[i].CO2_NonElecticDemand_CookingDrying_Gas_Other_kg_m2a;


                    //Calculate Total Community 
                    PE_AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a += UserDefinedDevice[i].PE_AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a;
                    // Each device's PE and CO2 parts are summed into the Other carrier totals.
                    PE_NonElectricDemand_DHWLaundryDish_Other_kWh_m2a += UserDefinedDevice[i].PE_NonElectricDemand_DHWLaundryDish_Other_kWh_m2a;
                    PE_AnnualEnergyDemand_DHW_WithoutLD_Other_kWh_m2a += UserDefinedDevice[i].PE_AnnualEnergyDemand_DHW_WithoutLD_Other_kWh_m2a;
                    PE_NonElecticDemand_CookingDrying_Gas_Other_kWh_m2a += UserDefinedDevice[i].PE_NonElecticDemand_CookingDrying_Gas_Other_kWh_m2a;
                    PE_Other_kWh_m2a += UserDefinedDevice[i].PE_Other_kWh_m2a;

                    CO2_AnnualEnergyDemand_SpaceHeating_Other_kg_m2a += UserDefinedDevice[i].CO2_AnnualEnergyDemand_SpaceHeating_Other_kg_m2a;
                    CO2_NonElectricDemand_DHWLaundryDish_Other_kg_m2a += UserDefinedDevice[i].CO2_NonElectricDemand_DHWLaundryDish_Other_kg_m2a;
                    CO2_AnnualEnergyDemand_DHW_WithoutLD_Other_kg_m2a += UserDefinedDevice[i].CO2_AnnualEnergyDemand_DHW_WithoutLD_Other_kg_m2a;
                    CO2_NonElecticDemand_CookingDrying_Gas_Other_kg_m2a += UserDefinedDevice[i].CO2_NonElecticDemand_CookingDrying_Gas_Other_kg_m2a;
                    CO2_Equivalent_Other_kg_m2a += UserDefinedDevice[i].CO2_Equivalent_Other_kg_m2a;


                }





        }
            else
            {
                
                // With no devices to split among, the whole cooking/drying demand, its primary
                // energy and its CO2 go to Other unscaled.
                FinalEnergy_Other_kWh_m2a = NonElecticDemand_CookingDrying_Gas_Other_kWh_m2a;
                PE_NonElecticDemand_CookingDrying_Gas_Other_kWh_m2a = (PrimPE_NonElectricDemand_CookDryHood + PrimPE_NonElectricDemand_HoodPump) / TreatedFloorArea_m2;
                PE_Other_kWh_m2a = PE_NonElecticDemand_CookingDrying_Gas_Other_kWh_m2a;

                CO2_NonElecticDemand_CookingDrying_Gas_Other_kg_m2a = (CO2_Equivalent_ClothesDrying_kg_kWh + CO2_Equivalent_Cooking_kg_kWh) / TreatedFloorArea_m2;
                CO2_Equivalent_Other_kg_m2a = CO2_NonElecticDemand_CookingDrying_Gas_Other_kg_m2a;

            }

            // For building type 2 the process-load site energy joins Other final energy, which
            // also keeps it out of SiteEnergyDemand_BuildingSystems_kWh_m2a below.
            if (Choice_BuildingType == 2)
            {
                FinalEnergy_Other_kWh_m2a += SiteEnergyDemand_ProcessLoads_kWh_m2a;
            }

            calc_pv_shading();  //This has to be calculated before the two statements below!
            calc_pv_radiation();


            // A NaN primary energy component is zeroed and an error code recorded, so one NaN
            // carrier does not make PE_Value_Total_kWh_m2a NaN; codes 1921 to 1928 follow the
            // order Electricity, HeatPump, CompactUnit, Combination, Boiler, DistrictHeat, Other,
            // Cooling.
            if (double.IsNaN(PE_Electricity_kWh_m2a))
            {
                PE_Electricity_kWh_m2a = 0;
                errorCodes.Add(1921);
            }
            if (double.IsNaN(PE_HeatPump_kWh_m2a))
            {
                PE_HeatPump_kWh_m2a = 0;
                errorCodes.Add(1922);
            }
            if (double.IsNaN(PE_CompactUnit_kWh_m2a))
            {
                PE_CompactUnit_kWh_m2a = 0;
                errorCodes.Add(1923);
            }
            if (double.IsNaN(PE_Combination_kWh_m2a))
            {
                PE_Combination_kWh_m2a = 0;
                errorCodes.Add(1924);
            }
            if (double.IsNaN(PE_Boiler_kWh_m2a))
            {
                PE_Boiler_kWh_m2a = 0;
                errorCodes.Add(1925);
            }
            if (double.IsNaN(PE_DistrictHeat_kWh_m2a))
            {
                PE_DistrictHeat_kWh_m2a = 0;
                errorCodes.Add(1926);
            }
            if (double.IsNaN(PE_Other_kWh_m2a))
            {
                PE_Other_kWh_m2a = 0;
                errorCodes.Add(1927);
            }
            if (double.IsNaN(PE_Cooling_kWh_m2a))
            {
                PE_Cooling_kWh_m2a = 0;
                errorCodes.Add(1928);
            }


            // Final energy NaNs are zeroed without an error code before the site totals are
            // summed.
            if (double.IsNaN(FinalEnergy_Electricity_kWh_m2a))
            {
                FinalEnergy_Electricity_kWh_m2a = 0;
            }
            if (double.IsNaN(FinalEnergy_HeatPump_kWh_m2a))
            {
                FinalEnergy_HeatPump_kWh_m2a = 0;
            }
            if (double.IsNaN(FinalEnergy_CompactUnit_kWh_m2a))
            {
                FinalEnergy_CompactUnit_kWh_m2a = 0;
            }
            if (double.IsNaN(FinalEnergy_Combination_kWh_m2a))
            {
                FinalEnergy_Combination_kWh_m2a = 0;
            }
            if (double.IsNaN(FinalEnergy_Boiler_kWh_m2a))
            {
                FinalEnergy_Boiler_kWh_m2a = 0;
            }
            if (double.IsNaN(FinalEnergy_DistrictHeat_kWh_m2a))
            {
                FinalEnergy_DistrictHeat_kWh_m2a = 0;
            }
            if (double.IsNaN(FinalEnergy_Other_kWh_m2a))
            {
                FinalEnergy_Other_kWh_m2a = 0;
            }
            if (double.IsNaN(FinalEnergy_Cooling_kWh_m2a))
            {
                FinalEnergy_Cooling_kWh_m2a = 0;
            }
            

            // Site energy is the sum of the eight carriers' final energy.
            SiteEnergyDemand_Total_kWh_m2a = FinalEnergy_Electricity_kWh_m2a + FinalEnergy_HeatPump_kWh_m2a + FinalEnergy_CompactUnit_kWh_m2a + FinalEnergy_Combination_kWh_m2a + FinalEnergy_Boiler_kWh_m2a + FinalEnergy_DistrictHeat_kWh_m2a + FinalEnergy_Other_kWh_m2a + FinalEnergy_Cooling_kWh_m2a;
            //Sub ElectricityDemand_HouseholdAppliances_kWh_m2a to get only the electricity for the systems

            double SubtractCookingFromNonelectricHouseHoldElectricity = 0; 
            // Non-electric demand of ApplicationType 12 entries is removed from the site total.
            // Example: 450 kWh/a over 150 m² lowers it by 3 kWh/m²a.
            for (int i = 0; i < electricityDemand.Count; i++)
            {
                if (electricityDemand[i].ApplicationType == 12)
                {
                    SubtractCookingFromNonelectricHouseHoldElectricity += electricityDemand[i].NonElectricDemand_kWh_a;
                }
            }

            SiteEnergyDemand_Total_kWh_m2a -= SubtractCookingFromNonelectricHouseHoldElectricity / TreatedFloorArea_m2;

            // Building systems exclude appliance electricity and the whole Other carrier, so
            // user-defined devices, cooking/drying and, for building type 2, process loads drop
            // out; auxiliary electricity stays in.
            SiteEnergyDemand_BuildingSystems_kWh_m2a = SiteEnergyDemand_Total_kWh_m2a - ElectricityDemand_HouseholdAppliances_kWh_m2a - FinalEnergy_Other_kWh_m2a;

            //Vorbelegung, wenn kein PV vorhanden ist:
            PE_SavingsDueToSolarPower_kWh_m2a = 0;      //will be increased below with pv_power_modules_input[i].PE_SavingsDueToSolarPower_kWh_m2a
            CO2_SavingsDueToSolarPower_kg_m2a = 0;      //will be increased below with pv_power_modules_input[i].CO2_SavingsDueToSolarPower_kg_m2a
            SiteEnergy_SavingsDueToSolarPower_kWh_m2a = 0;
            SiteEnergy_SavingsDueToSolarPowerUtilizationOne_kWh_m2a = 0;
            PE_SavingsDueToSolarPowerUtilizationOne_kWh_m2a = 0;
            PE_SolarElectricity_kWh_m2a = 0;            //will be increased below with pv_power_modules_input[i].PE_AnnualEnergySupply_kWh_m2a
            CO2_Equivalent_SolarElectricity_kg_m2a = 0; //will be increased below with pv_power_modules_input[i].CO2_AnnualEnergySupply_kg_m2a

            //Will be used to calculate car electricity (below)
            //Only the electricity that is used for the systems is considered
            SiteElectricity_kWh_a = FinalEnergy_Electricity_kWh_m2a + FinalEnergy_HeatPump_kWh_m2a + FinalEnergy_CompactUnit_kWh_m2a + FinalEnergy_Combination_kWh_m2a + FinalEnergy_Cooling_kWh_m2a;
            for (int i = 0; i < UserDefinedDevice.Count; i++)
            {
                // A user-defined device counts as electric when its primary energy factor equals
                // the electricity factor after rounding both to one decimal; 1.83 and 1.79 both
                // round to 1.8 and match.
                if (Math.Round(UserDefinedDevice[i].PrimaryEnergyFactor_Other_kWh_kWh, 1) == Math.Round(PrimaryEnergyFactor_Electricity_kWh_kWh, 1))
                {
                    SiteElectricity_kWh_a += UserDefinedDevice[i].AnnualEnergyDemand_SpaceHeating_Other_kWh_m2a + UserDefinedDevice[i].AnnualEnergyDemand_DHW_kWh_m2a;
                }
            }
            // Converts the per-m² sum to kWh/a, so the additions above must stay in kWh/m²a.
            SiteElectricity_kWh_a *= TreatedFloorArea_m2;

            calc_ForUtilization(SiteElectricity_kWh_a, ClimateZone, Choice_CertificationCriteria);

            if (PhotovoltaicModules.Count > 0)
            {
                for (int i = 0; i < PhotovoltaicModules.Count; i++)
                {
                    //Calculate Primary Energy Solar power modules
                    SiteEnergy_SavingsDueToSolarPower_kWh_m2a += PhotovoltaicModules[i].AnnualEnergyGain_kWh_a * PhotovoltaicModules[i].UseFractionOFAnnualEnergyGain / TreatedFloorArea_m2;
                    // Site savings above count only the used part of each module's gain; this
                    // utilization-one sum counts the full gain, and PE savings are divided by the
                    // use fraction to return to full use. Example: gain 3000 kWh/a, fraction 0.6,
                    // 150 m² give 12 and 20 kWh/m²a; module PE savings 18 become 30.
                    SiteEnergy_SavingsDueToSolarPowerUtilizationOne_kWh_m2a += PhotovoltaicModules[i].AnnualEnergyGain_kWh_a / TreatedFloorArea_m2;
                    PE_SavingsDueToSolarPowerUtilizationOne_kWh_m2a += PhotovoltaicModules[i].PE_SavingsDueToSolarPower_kWh_m2a / PhotovoltaicModules[i].UseFractionOFAnnualEnergyGain;
                    PE_SavingsDueToSolarPower_kWh_m2a += PhotovoltaicModules[i].PE_SavingsDueToSolarPower_kWh_m2a;
                    CO2_SavingsDueToSolarPower_kg_m2a += PhotovoltaicModules[i].CO2_SavingsDueToSolarPower_kg_m2a;

                    //Calculate Other Primary Energy Solar for outputlist: PE_SolarElectricity_kWh_m2a + CO2_Equivalent_SolarElectricity_kg_m2a
                    PE_SolarElectricity_kWh_m2a += PhotovoltaicModules[i].PE_AnnualEnergySupply_kWh_m2a;
                    CO2_Equivalent_SolarElectricity_kg_m2a += PhotovoltaicModules[i].CO2_AnnualEnergySupply_kg_m2a;

                }
            }

            // A nonzero, non-NaN planned generation replaces the module sums for site savings,
            // solar PE, solar CO2 and the PE and CO2 savings; the utilization-one sums keep their
            // module values. Example: 3000 kWh/a over 150 m² gives specificGeneration 20.
            if (PlannedAnnualElectricityGeneration_Input_kWh_a != 0 && !double.IsNaN(PlannedAnnualElectricityGeneration_Input_kWh_a))
            {
                double specificGeneration = PlannedAnnualElectricityGeneration_Input_kWh_a / TreatedFloorArea_m2;

                //change in SolarPE from photovoltaics
                SiteEnergy_SavingsDueToSolarPower_kWh_m2a = PlannedAnnualElectricityGeneration_Input_kWh_a / TreatedFloorArea_m2;
                PE_SolarElectricity_kWh_m2a = specificGeneration * PrimaryEnergyFactor_kWh_kWh.Electric_Photovoltaics;
                CO2_Equivalent_SolarElectricity_kg_m2a = specificGeneration * CO2EmissionsFactor_g_kWh.Electric_Photovoltaics;


                if (Check_CertificationCriteria_PHIUS()) //This certification criteria don't take into account the replaced primary energy by the energy the solar system generates
                {
                    // Credit at the full electric-mix factor, with nothing deducted for the PV
                    // factor.
                    PE_SavingsDueToSolarPower_kWh_m2a = specificGeneration * PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                    CO2_SavingsDueToSolarPower_kg_m2a = specificGeneration * CO2EmissionsFactor_g_kWh.Electric_Mix;
                }
                else
                {
                    // Credit is the gap between mix and PV factors: with 1.8 and 0.5, 20 kWh/m²a
                    // saves 20 × 1.3 = 26 kWh/m²a.
                    PE_SavingsDueToSolarPower_kWh_m2a = specificGeneration * (PrimaryEnergyFactor_kWh_kWh.Electric_Mix - PrimaryEnergyFactor_kWh_kWh.Electric_Photovoltaics);
                    CO2_SavingsDueToSolarPower_kg_m2a = specificGeneration * (CO2EmissionsFactor_g_kWh.Electric_Mix - CO2EmissionsFactor_g_kWh.Electric_Photovoltaics);
                    
                } 
                
                     
            }

            // Written back as annual values, so the module path and the planned-input path fill
            // the same fields.
            PlannedAnnualElectricityGeneration_kWh_a = SiteEnergy_SavingsDueToSolarPower_kWh_m2a  * TreatedFloorArea_m2;
            PlannedAnnualElectricityGenerationSource_kWh_a = PE_SavingsDueToSolarPower_kWh_m2a * TreatedFloorArea_m2;

            // Savings are subtracted from the site, PE and CO2 totals only when
            // Check_CountPEsavingsIn is set.
            if (Check_CountPEsavingsIn)
            {
                SiteEnergyDemand_Total_kWh_m2a -= SiteEnergy_SavingsDueToSolarPower_kWh_m2a;
            }

            
            // Annual total from the per-m² value, then divided by NumberOfOccupants for the
            // per-person figure.
            SiteEnergyDemand_Total_kWh_a = SiteEnergyDemand_Total_kWh_m2a * TreatedFloorArea_m2;
            SiteEnergyDemand_Total_kWh_PerPerson_a = SiteEnergyDemand_Total_kWh_a / NumberOfOccupants;
            
            // Adding the savings back and subtracting the utilization-one savings leaves the total
            // net of the full PV gain. Example with savings counted: gross 60, savings 12, full
            // gain 20 give total 48 and net (48 + 12 − 20) × area, i.e. 40 per m².
            AnnualNetSiteEnergyUseWithRenewables_kWh_a = (SiteEnergyDemand_Total_kWh_m2a + SiteEnergy_SavingsDueToSolarPower_kWh_m2a - SiteEnergy_SavingsDueToSolarPowerUtilizationOne_kWh_m2a) * TreatedFloorArea_m2;
            SpecificAnnualNetSiteEnergyUseWithRenewables_kWh_m2a = AnnualNetSiteEnergyUseWithRenewables_kWh_a / TreatedFloorArea_m2;
            SpecificAnnualNetSiteEnergyUsePerPersonWithRenewables_kWh_m2a = SpecificAnnualNetSiteEnergyUseWithRenewables_kWh_m2a / NumberOfOccupants;



            PE_Value_Total_kWh_m2a = PE_Electricity_kWh_m2a + PE_HeatPump_kWh_m2a + PE_CompactUnit_kWh_m2a + PE_Combination_kWh_m2a + PE_Boiler_kWh_m2a + PE_DistrictHeat_kWh_m2a + PE_Other_kWh_m2a + PE_Cooling_kWh_m2a;

            // Taken before process-load primary energy is added; unlike final energy,
            // PrimaryEnergyDemand_ProcessLoads_kWh_m2a is added for every building type.
            PE_Value_WithoutProcessLoads_kWh_m2a = PE_Value_Total_kWh_m2a;

            PE_Value_Total_kWh_m2a += PrimaryEnergyDemand_ProcessLoads_kWh_m2a;


            if (Check_CountPEsavingsIn)
            {
                PE_Value_Total_kWh_m2a -= PE_SavingsDueToSolarPower_kWh_m2a;
                PE_Value_WithoutProcessLoads_kWh_m2a -= PE_SavingsDueToSolarPower_kWh_m2a;
            }
                

            // Same pattern as the site figure: counted savings are added back and the full-use PE
            // savings subtracted before scaling by the area.
            TotalPEEnergyUseWithRenewables_kWh_a = (PE_Value_Total_kWh_m2a + PE_SavingsDueToSolarPower_kWh_m2a - PE_SavingsDueToSolarPowerUtilizationOne_kWh_m2a) * TreatedFloorArea_m2; ;
            SpecificPEEnergyUseWithRenewables_kWh_m2a = TotalPEEnergyUseWithRenewables_kWh_a / TreatedFloorArea_m2;
            SpecificPEEnergyUsePerPersonWithRenewables_kWh_Pers_m2a = SpecificPEEnergyUseWithRenewables_kWh_m2a / NumberOfOccupants;



            // CO2 NaNs are zeroed without an error code, as for final energy, before the carriers
            // are summed.
            if (double.IsNaN(CO2_Equivalent_Electricity_kg_m2a))
            {
                CO2_Equivalent_Electricity_kg_m2a = 0;
            }
            
            if (double.IsNaN(CO2_Equivalent_HeatPump_kg_m2a))
            {
                CO2_Equivalent_HeatPump_kg_m2a = 0;
            }
            if (double.IsNaN(CO2_Equivalent_CompactUnit_kg_m2a))
            {
                CO2_Equivalent_CompactUnit_kg_m2a = 0;
            }
            if (double.IsNaN(CO2_Equivalent_Combination_kg_m2a))
            {
                CO2_Equivalent_Combination_kg_m2a = 0;
            }
            if (double.IsNaN(CO2_Equivalent_Boiler_kg_m2a))
            {
                CO2_Equivalent_Boiler_kg_m2a = 0;
            }
            if (double.IsNaN(CO2_Equivalent_DistrictHeat_kg_m2a))
            {
                CO2_Equivalent_DistrictHeat_kg_m2a = 0;
            }
            if (double.IsNaN(CO2_Equivalent_Other_kg_m2a))
            {
                CO2_Equivalent_Other_kg_m2a = 0;
            }
            if (double.IsNaN(CO2_Equivalent_Cooling_kg_m2a))
            {
                CO2_Equivalent_Cooling_kg_m2a = 0;
            }
            CO2_Equivalent_Total_kg_m2a = CO2_Equivalent_Electricity_kg_m2a + CO2_Equivalent_HeatPump_kg_m2a + CO2_Equivalent_CompactUnit_kg_m2a + CO2_Equivalent_Combination_kg_m2a + CO2_Equivalent_Boiler_kg_m2a + CO2_Equivalent_DistrictHeat_kg_m2a + CO2_Equivalent_Other_kg_m2a + CO2_Equivalent_Cooling_kg_m2a;



            if (Check_CountPEsavingsIn)
            {
                CO2_Equivalent_Total_kg_m2a -= CO2_SavingsDueToSolarPower_kg_m2a;
            }

            //For PermittedFinalEnergyDemand in PHPP
            FinalEnergy_WithoutAuxElectricity_kWh_m2a =  DirectElectricHeating_kWh_m2a+ DirectElectric_DHWProduction_WithoutLaundryandDish_kWh_m2a + FinalEnergy_HeatPump_kWh_m2a + FinalEnergy_CompactUnit_kWh_m2a + FinalEnergy_Combination_kWh_m2a + FinalEnergy_Boiler_kWh_m2a + FinalEnergy_DistrictHeat_kWh_m2a + FinalEnergy_Other_kWh_m2a - NonElecticDemand_CookingDrying_Gas_Other_kWh_m2a;
            // Electric parts use the electricity factor set above; laundry/dish post-heating,
            // appliance and auxiliary electricity and cooling stay out, and the cooking/drying
            // share is removed from Other.
            PE_Value_WithoutAuxElectricity_kWh_kWh = (DirectElectricHeating_kWh_m2a + DirectElectric_DHWProduction_WithoutLaundryandDish_kWh_m2a) * PrimaryEnergyFactor_Electricity_kWh_kWh + PE_HeatPump_kWh_m2a + PE_CompactUnit_kWh_m2a + PE_Combination_kWh_m2a + PE_Boiler_kWh_m2a + PE_DistrictHeat_kWh_m2a + PE_Other_kWh_m2a - PE_NonElecticDemand_CookingDrying_Gas_Other_kWh_m2a;
            CO2_Equivalent_WithoutAuxElectricity_g_kWh = (DirectElectricHeating_kWh_m2a + DirectElectric_DHWProduction_WithoutLaundryandDish_kWh_m2a) * CO2_Emissionsfactor_Electricity_g_kWh + CO2_Equivalent_HeatPump_kg_m2a + CO2_Equivalent_CompactUnit_kg_m2a + CO2_Equivalent_Combination_kg_m2a + CO2_Equivalent_Boiler_kg_m2a + CO2_Equivalent_DistrictHeat_kg_m2a + CO2_Equivalent_Other_kg_m2a - CO2_NonElecticDemand_CookingDrying_Gas_Other_kg_m2a;
            // Weighted factor of those carriers: 30 kWh/m²a of primary energy over 20 kWh/m²a of
            // final energy gives 1.5.
            PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh = PE_Value_WithoutAuxElectricity_kWh_kWh / FinalEnergy_WithoutAuxElectricity_kWh_m2a;

            // Display labels for the electricity factor and the without-auxiliary factor set in
            // this method.
            PrimaryEnergyFactor_Electricity_Name = "Electricity";
            PrimaryEnergyFactor_WithoutAuxElectricity_Name = "Non-Electric";



        }

     
    }
}
