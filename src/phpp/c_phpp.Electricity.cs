/*
 * Works out the yearly energy balance for a list of household appliance entries: electric and
 * non-electric demand, internal heat gains and primary energy, then checks specific primary energy
 * against a recommended maximum. calc_electricity goes through electricityDemand in several
 * passes. The first pass covers washing entries (types 1 and 2) so that their non-electric part
 * exists before the hot-water, solar and primary-energy routines run. Later passes cover auxiliary
 * electricity, the remaining appliance types, the totals, and a final primary-energy pass after
 * calc_PE_value_part2. Each pass reads fields written by an earlier one, so the order of calls
 * matters. Three small methods append collectors, storages and generator-to-storage links to class
 * lists.
 */
using System;


namespace phpp
{
    public partial class c_phpp
    {

        #region electricity

        /// <summary>
        /// Entries are matched by ApplicationType code, and most types are skipped unless
        /// Check_Used is at least 1. A skipped entry keeps whatever values it already held, and the
        /// summing loops at the end still add it because they do not test Check_Used. Most types
        /// share one pattern: useful energy = Check_Used × NormDemand × UtilizationFactor ×
        /// Frequency × ReferenceQuantity, split by ElectricFraction into electric and non-electric
        /// parts, plus an internal heat gain in watts when the entry sits inside the thermal
        /// envelope.
        /// </summary>
        private void calc_electricity()
        {
            //I. Major appliances/Proces appliances
            //5.1 Electric demand for washing

            DHW_NonElectric_LaundryAndDish = 0;   //wird hier aufgerufen, kann aber weiter unten nach dem Verbrauch berechnet werden

            //further intializations:
            CO2_Equivalent_ClothesDrying_kg_kWh = 0;
            // Cooking CO2 is accumulated over all cooking entries further down, so it must start
            // from zero on every run.
            CO2_Equivalent_Cooking_kg_kWh = 0;
            // This first pass handles only dishwashing (1) and clothes washing (2), because their
            // non-electric share is needed before the hot-water routines are called.
            for (int i = 0; i < electricityDemand.Count; i++)
            {
                //Dishwashing

                if (electricityDemand[i].ApplicationType == 1 && electricityDemand[i].Check_Used >= 1)
                {
                    // Washing demand scales with the number of occupants.
                    electricityDemand[i].ReferenceQuantity = NumberOfOccupants;
                    // With Check_Used 1, NormDemand 1.1, UtilizationFactor 1, Frequency 65 and 4
                    // occupants this gives 1 × 1.1 × 1 × 65 × 4 = 286 kWh/a.
                    electricityDemand[i].UsefulEnergy_kWh_a = electricityDemand[i].Check_Used * electricityDemand[i].NormDemand * electricityDemand[i].UtilizationFactor * electricityDemand[i].Frequency * electricityDemand[i].ReferenceQuantity;
                    // Choice_Connection 1 splits the dishwasher half electric and half
                    // non-electric, and any other choice makes it fully electric; in the example
                    // above 286 kWh/a becomes 143 kWh/a of electricity.
                    if (electricityDemand[i].Choice_Connection == 1)
                    {
                        electricityDemand[i].ElectricFraction = 0.5;

                    }
                    else
                    {
                        electricityDemand[i].ElectricFraction = 1;
                    }

                    // NonElectricFraction is always set as the complement, so the two fractions
                    // add up to 1.
                    electricityDemand[i].NonElectricFraction = 1 - electricityDemand[i].ElectricFraction;
                    electricityDemand[i].ElectricityDemand_kWh_a = electricityDemand[i].UsefulEnergy_kWh_a * electricityDemand[i].ElectricFraction;

                    if (electricityDemand[i].Check_InThermalEnvelope == 1)
                    {
                        // kWh/a divided by kh/a gives watts; for example 286 kWh/a × 0.3 / 8.76 ≈
                        // 9.8 W. An entry outside the envelope is not assigned here and keeps its
                        // previous InternalHeatSource_W.
                        electricityDemand[i].InternalHeatSource_W = electricityDemand[i].UsefulEnergy_kWh_a * Availability_Dishwashing / UsedDuringTimePeriod_kh_a;
                    }

                }


                //Clothes Washing
                if (electricityDemand[i].ApplicationType == 2 && electricityDemand[i].Check_Used >= 1)
                {
                    electricityDemand[i].ReferenceQuantity = NumberOfOccupants;
                    electricityDemand[i].UsefulEnergy_kWh_a = electricityDemand[i].Check_Used * electricityDemand[i].NormDemand * electricityDemand[i].UtilizationFactor * electricityDemand[i].Frequency * electricityDemand[i].ReferenceQuantity;
                    // Washing machines with Choice_Connection 1 are counted 55 % electric and 45 %
                    // non-electric.
                    if (electricityDemand[i].Choice_Connection == 1)
                    {
                        electricityDemand[i].ElectricFraction = 0.55;

                    }
                    else
                    {
                        electricityDemand[i].ElectricFraction = 1;
                    }

                    electricityDemand[i].NonElectricFraction = 1 - electricityDemand[i].ElectricFraction;
                    electricityDemand[i].ElectricityDemand_kWh_a = electricityDemand[i].UsefulEnergy_kWh_a * electricityDemand[i].ElectricFraction;

                    if (electricityDemand[i].Check_InThermalEnvelope == 1)
                    {
                        electricityDemand[i].InternalHeatSource_W = electricityDemand[i].UsefulEnergy_kWh_a * Availability_ClothesWashing / UsedDuringTimePeriod_kh_a;
                    }

                }

            }

            //now calc additonal energy demand of DHW, because of energy demand of laundry washing and dish
            DHW_NonElectric_LaundryAndDish = 0;
            // Adds the non-electric share of washing entries, weighted by the type-specific
            // additional demand factors. This loop does not test Check_Used, so an unused entry
            // still adds its stored UsefulEnergy_kWh_a.
            for (int i = 0; i < electricityDemand.Count; i++)
            {


                if (electricityDemand[i].ApplicationType == 1)
                {
                    DHW_NonElectric_LaundryAndDish = DHW_NonElectric_LaundryAndDish+ electricityDemand[i].UsefulEnergy_kWh_a * Additional_Reduced_Demand_Dishwashing * electricityDemand[i].NonElectricFraction;
                }

                if (electricityDemand[i].ApplicationType == 2)
                {
                    DHW_NonElectric_LaundryAndDish = DHW_NonElectric_LaundryAndDish+ electricityDemand[i].UsefulEnergy_kWh_a * Additional_Reduced_Demand_ClothesWashing * electricityDemand[i].NonElectricFraction;
                }

 
            }


            #region DHW
            //DHW Demand
           calc_DHWdistribution();
           
            //Solar part
           calc_solarDHW();

            //NonRenewableNonElectricDHW
            NonRenewableNonElectricDHW_LaundryAndDish = DHW_NonElectric_LaundryAndDish * (1-BoundarySolarContribution_WithoutLaundryDish_kWh_a) /TreatedFloorArea_m2;

            // The performance values copied next are read only after calc_PE_value returns, so
            // this call must stay before them.
            calc_PE_value();

            // These marginal ratios feed the washing non-electric demand just below and the
            // humidification demand later in the method.
            MarginalPerformanceRatio_DHW = TotalPerformanceDHW;
            MarginalPerformanceRatio_Heating = TotalPerformanceHeating;


            // Non-electric washing demand depends on the DHW ratio and the solar boundary
            // contribution, so it can only be computed after the hot-water, solar and
            // primary-energy calls above.
            for (int i = 0; i < electricityDemand.Count; i++)
            {
                if (electricityDemand[i].ApplicationType == 1)
                {
                    // With 286 kWh/a, fraction 0.5, DHW ratio 1 and solar contribution 0.4 this
                    // gives 286 × 0.5 × 1.3 × 1 × 0.6 ≈ 111.5 kWh/a.
                    electricityDemand[i].NonElectricDemand_kWh_a = electricityDemand[i].UsefulEnergy_kWh_a * electricityDemand[i].NonElectricFraction * 1.3 * MarginalPerformanceRatio_DHW * (1-BoundarySolarContribution_WithoutLaundryDish_kWh_a);
                    
                    // The electric part uses the electricity-mix factor and the non-electric part
                    // uses the factor without auxiliary electricity. Both values are computed
                    // again in the final loop after calc_PE_value_part2.
                    electricityDemand[i].PrimaryEnergyDemand1_kWh_a = (electricityDemand[i].ElectricityDemand_kWh_a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix);
                    electricityDemand[i].PrimaryEnergyDemand2_kWh_a = (electricityDemand[i].NonElectricDemand_kWh_a * PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh);
                }

                if (electricityDemand[i].ApplicationType == 2)
                {
                     // Same as dishwashing, but with a multiplier of 1.05 instead of 1.3.
                     electricityDemand[i].NonElectricDemand_kWh_a = electricityDemand[i].UsefulEnergy_kWh_a * electricityDemand[i].NonElectricFraction * 1.05 * MarginalPerformanceRatio_DHW * (1 - BoundarySolarContribution_WithoutLaundryDish_kWh_a);
                     electricityDemand[i].PrimaryEnergyDemand1_kWh_a = (electricityDemand[i].ElectricityDemand_kWh_a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix);
                     electricityDemand[i].PrimaryEnergyDemand2_kWh_a = (electricityDemand[i].NonElectricDemand_kWh_a * PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh);

                }

            }

            #endregion

            //Heizlast
            QHeizung = (SpaceHeatingDemandInclusiveDistribution_kWh_m2a * TreatedFloorArea_m2); //Annnual heat tloss;
            // Pmax is the heating load in W. For example, QHeizung 1500 kWh and Pmax 1000 W give
            // THeiz = (3000 / 1000) × 1000 × 1.1 / 24 = 137.5. A zero load makes this division
            // yield infinity or NaN, and the humidification branch tests THeiz for NaN and
            // non-positive values before using it.
            Pmax = HeatingLoad_W;
            THeiz = ((2 * QHeizung) / (Pmax)) * 1000 * 1.1 /24; 
        


            #region HWD

            //now do aux-electricity part before, because of the heatGenerator availibility.
            calc_auxelectricity();




            // Runs after calc_auxelectricity. Types 1 and 2 were handled in the first pass and are
            // not touched here.
            for (int i = 0; i < electricityDemand.Count; i++)
            {

                #region clothes Drying

              

                //clothes Drying
                if (electricityDemand[i].ApplicationType == 3 && electricityDemand[i].Check_Used >= 1)
                {


                    //Part I: what part do you dry yourself

                    if (electricityDemand[i].ResidualDampness > 0)
                    {
                        // Residual dampness scales drying demand: 0.6 gives (0.6 + 0.1) / 0.8 =
                        // 0.875, while zero or negative dampness uses 1.0. The stored
                        // UtilizationFactor is overwritten on every run.
                        electricityDemand[i].UtilizationFactor = (electricityDemand[i].ResidualDampness + 0.1) / 0.8;

                    }
                    else
                    {
                        electricityDemand[i].UtilizationFactor = 1.0;
                    }
                    




                    electricityDemand[i].ReferenceQuantity = NumberOfOccupants;
                    
                    // Choice_DryingWith 1 yields no useful energy at all. Every other choice uses
                    // the common formula, including gas choice 6, which also gets a gas demand
                    // below.
                    if (electricityDemand[i].Choice_DryingWith != 1)
                    {
                     
                        electricityDemand[i].UsefulEnergy_kWh_a = electricityDemand[i].Check_Used * electricityDemand[i].NormDemand * electricityDemand[i].UtilizationFactor * electricityDemand[i].Frequency * electricityDemand[i].ReferenceQuantity;
                    }
                    else //Fremdteil
                    {
                     
                        electricityDemand[i].UsefulEnergy_kWh_a = 0 ;
                     
                    }



                    //Part II. Heatmethod


                    if (electricityDemand[i].Choice_DryingWith == 6) //natural gas
                    {

                        // Gas drying uses GasConsumption in place of NormDemand, with the same
                        // utilization, frequency and occupant scaling.
                        electricityDemand[i].NonElectricDemand_kWh_a = electricityDemand[i].GasConsumption * electricityDemand[i].UtilizationFactor * electricityDemand[i].Frequency * electricityDemand[i].ReferenceQuantity;
                    }
                    else
                    {
                        electricityDemand[i].NonElectricDemand_kWh_a = 0;

                    }

                    // For drying, all useful energy is counted as electricity.
                    electricityDemand[i].ElectricityDemand_kWh_a = electricityDemand[i].UsefulEnergy_kWh_a;

                    // The fractions are derived from the two demands; 200 kWh/a electric and 300
                    // kWh/a gas give 0.4 and 0.6. When both demands are zero the division is
                    // skipped and the fractions keep their earlier values.
                    if (electricityDemand[i].NonElectricDemand_kWh_a + electricityDemand[i].ElectricityDemand_kWh_a != 0)
                    {

                        electricityDemand[i].ElectricFraction = electricityDemand[i].ElectricityDemand_kWh_a / (electricityDemand[i].NonElectricDemand_kWh_a + electricityDemand[i].ElectricityDemand_kWh_a);
                        electricityDemand[i].NonElectricFraction = electricityDemand[i].NonElectricDemand_kWh_a / (electricityDemand[i].NonElectricDemand_kWh_a + electricityDemand[i].ElectricityDemand_kWh_a);
                    }

                      electricityDemand[i].PrimaryEnergyDemand1_kWh_a = (electricityDemand[i].ElectricityDemand_kWh_a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix);
                      // The non-electric part is weighted with the natural-gas factor whatever the
                      // drying choice; for non-gas choices that part is zero.
                      electricityDemand[i].PrimaryEnergyDemand2_kWh_a = (electricityDemand[i].NonElectricDemand_kWh_a * PrimaryEnergyFactor_kWh_kWh.NaturalGas);

                      // This is assigned rather than accumulated, so with more than one used
                      // drying entry the value from the last one remains. It is zero when that
                      // entry does not use gas.
                      CO2_Equivalent_ClothesDrying_kg_kWh = electricityDemand[i].NonElectricDemand_kWh_a * CO2EmissionsFactor_g_kWh.NaturalGas;


                    // Availability of the electric part for internal gains depends on the drying
                    // choice: 3 gives 0.9, 4 gives 0.7 and anything else gives 1.
                    if (electricityDemand[i].Choice_DryingWith == 3)
                    {
                        Availability_ClothesDrying_1 = 0.9;

                    }
                    else if (electricityDemand[i].Choice_DryingWith == 4)
                    {
                        Availability_ClothesDrying_1 = 0.7;

                    }
                    else
                    {
                        Availability_ClothesDrying_1 = 1;
                    }


                    if (electricityDemand[i].Check_InThermalEnvelope == 1)
                    {
                        // The gain combines the electric and gas parts, each with its own
                        // availability. Availability_ClothesDrying_2 is not set in this method.
                        electricityDemand[i].InternalHeatSource_W = (electricityDemand[i].UsefulEnergy_kWh_a * Availability_ClothesDrying_1 + electricityDemand[i].NonElectricDemand_kWh_a * Availability_ClothesDrying_2) / UsedDuringTimePeriod_kh_a;
                    }
                }
                #endregion

                #region Humidification
                // Humidification (type 12) uses ResidualDampness directly as its utilization
                // factor and is counted entirely non-electric.
                if (electricityDemand[i].ApplicationType == 12 && electricityDemand[i].Check_Used >= 1)
                {

                    electricityDemand[i].UtilizationFactor = electricityDemand[i].ResidualDampness;
                    
                    electricityDemand[i].ReferenceQuantity = NumberOfOccupants;

                   
                    // A ResidualDampness of 0 makes the useful energy, and with it all
                    // humidification demand, zero.
                    electricityDemand[i].UsefulEnergy_kWh_a = electricityDemand[i].Check_Used * electricityDemand[i].NormDemand * electricityDemand[i].UtilizationFactor * electricityDemand[i].Frequency * electricityDemand[i].ReferenceQuantity;
                    

                    //Part II. Heatmethod

                    electricityDemand[i].ElectricFraction = 0;
                    electricityDemand[i].NonElectricFraction = 1 - electricityDemand[i].ElectricFraction;
                    electricityDemand[i].ElectricityDemand_kWh_a = electricityDemand[i].UsefulEnergy_kWh_a * electricityDemand[i].ElectricFraction;


                    // Choice 3 lowers the demand through a factor of 1 − 0.1, and other choices
                    // leave the factor at 1.
                    if (electricityDemand[i].Choice_DryingWith == 3)
                    {
                        Additional_Reduced_Demand_Humidification = -0.1;

                    }
                    else
                    {
                        Additional_Reduced_Demand_Humidification = 0;
                    }

                    // The share outside the heating period is taken as 1 − THeiz / 365; a THeiz of
                    // 137.5 gives about 0.623. A zero, negative or NaN THeiz falls back to 0.4.
                    if ((THeiz > 0) && (!Double.IsNaN(THeiz)))
                    {
                        SolarFraction_Humidification = 1 - THeiz / 365;
                    }
                    else
                    {
                        SolarFraction_Humidification = 0.4;
                    }

                    
                 
                    // For example, 100 kWh/a with no adjustment, heating ratio 1 and share 0.623
                    // gives 100 × 1 × 1 × 1 × 0.377 ≈ 37.7 kWh/a.
                    electricityDemand[i].NonElectricDemand_kWh_a = electricityDemand[i].UsefulEnergy_kWh_a * electricityDemand[i].NonElectricFraction * (1 + Additional_Reduced_Demand_Humidification) * MarginalPerformanceRatio_Heating * (1 - SolarFraction_Humidification);



                    // Choice 3 gives an availability of 0.9, choice 4 gives 0 (no gain), and any
                    // other choice gives 1.
                    if (electricityDemand[i].Choice_DryingWith == 3)
                    {
                        Availability_Humidification = 0.9;

                    }
                    else if (electricityDemand[i].Choice_DryingWith == 4)
                    {
                        Availability_Humidification = 0;

                    }
                    else
                    {
                        Availability_Humidification = 1;
                    }


                    if (electricityDemand[i].Check_InThermalEnvelope == 1)
                    {
                        // The gain is negative, a heat sink, and scales with the square of (1 −
                        // Humidification_IncludedInElectricBilanz); 0.5 gives a factor of 0.25.
                        // Outside the envelope it is set to 0, whereas the other types keep their
                        // previous value there.
                        electricityDemand[i].InternalHeatSource_W = -(electricityDemand[i].UsefulEnergy_kWh_a * Math.Pow(1-Humidification_IncludedInElectricBilanz,2) * Availability_Humidification) / UsedDuringTimePeriod_kh_a;
                    }
                    else
                    {
                        electricityDemand[i].InternalHeatSource_W = 0;
                    }
                }
                #endregion

                #region Refrigerating
                //Refrigerating
                if (electricityDemand[i].ApplicationType == 4 && electricityDemand[i].Check_Used >= 1)
                {
                    // Refrigerators count fully inside the envelope and at 0.7 outside it;
                    // freezers and combined units below use 0.9 outside.
                    if (electricityDemand[i].Check_InThermalEnvelope == 1)
                    {
                        electricityDemand[i].UtilizationFactor = 1;
                    }
                    else
                    {
                        electricityDemand[i].UtilizationFactor = 0.7;
                    }
                    // Cold appliances scale with the number of households, not occupants.
                    electricityDemand[i].ReferenceQuantity = NumberOfHouseholds;
                    electricityDemand[i].UsefulEnergy_kWh_a = electricityDemand[i].Check_Used * electricityDemand[i].NormDemand * electricityDemand[i].UtilizationFactor * electricityDemand[i].Frequency * electricityDemand[i].ReferenceQuantity;
                    electricityDemand[i].ElectricFraction = 1;
                    electricityDemand[i].NonElectricFraction = 1 - electricityDemand[i].ElectricFraction;
                    electricityDemand[i].ElectricityDemand_kWh_a = electricityDemand[i].UsefulEnergy_kWh_a * electricityDemand[i].ElectricFraction;


                    if (electricityDemand[i].Check_InThermalEnvelope == 1)
                    {
                        electricityDemand[i].InternalHeatSource_W = electricityDemand[i].UsefulEnergy_kWh_a * Availability_Refrigerating / UsedDuringTimePeriod_kh_a;
                    }
                }
                #endregion

                #region Freezing
                //Freezing
                if (electricityDemand[i].ApplicationType == 5 && electricityDemand[i].Check_Used >= 1)
                {
                    if (electricityDemand[i].Check_InThermalEnvelope == 1)
                    {
                        electricityDemand[i].UtilizationFactor = 1;
                    }
                    else
                    {
                        electricityDemand[i].UtilizationFactor = 0.9;
                    }
                    electricityDemand[i].ReferenceQuantity = NumberOfHouseholds;
                    electricityDemand[i].UsefulEnergy_kWh_a = electricityDemand[i].Check_Used * electricityDemand[i].NormDemand * electricityDemand[i].UtilizationFactor * electricityDemand[i].Frequency * electricityDemand[i].ReferenceQuantity;
                    electricityDemand[i].ElectricFraction = 1;
                    electricityDemand[i].NonElectricFraction = 1 - electricityDemand[i].ElectricFraction;
                    electricityDemand[i].ElectricityDemand_kWh_a = electricityDemand[i].UsefulEnergy_kWh_a * electricityDemand[i].ElectricFraction;

                    if (electricityDemand[i].Check_InThermalEnvelope == 1)
                    {
                        electricityDemand[i].InternalHeatSource_W = electricityDemand[i].UsefulEnergy_kWh_a * Availability_Freezing / UsedDuringTimePeriod_kh_a;
                    }
                }
                #endregion

                #region Cooling & Freezing Combined
                //Cooling&Freezing Combined
                if (electricityDemand[i].ApplicationType == 6 && electricityDemand[i].Check_Used >= 1)
                {
                    electricityDemand[i].ReferenceQuantity = NumberOfHouseholds;
                    if (electricityDemand[i].Check_InThermalEnvelope == 1)
                    {
                        electricityDemand[i].UtilizationFactor = 1;
                    }
                    else
                    {
                        electricityDemand[i].UtilizationFactor = 0.9;
                    }

                    electricityDemand[i].UsefulEnergy_kWh_a = electricityDemand[i].Check_Used * electricityDemand[i].NormDemand * electricityDemand[i].UtilizationFactor * electricityDemand[i].Frequency * electricityDemand[i].ReferenceQuantity;
                    electricityDemand[i].ElectricFraction = 1;
                    electricityDemand[i].NonElectricFraction = 1 - electricityDemand[i].ElectricFraction;
                    electricityDemand[i].ElectricityDemand_kWh_a = electricityDemand[i].UsefulEnergy_kWh_a * electricityDemand[i].ElectricFraction;

                    if (electricityDemand[i].Check_InThermalEnvelope == 1)
                    {
                        electricityDemand[i].InternalHeatSource_W = electricityDemand[i].UsefulEnergy_kWh_a * Availability_CombinedUnit / UsedDuringTimePeriod_kh_a;
                    }
                }
                #endregion

                #region Cooking

                //Cooking
                if (electricityDemand[i].ApplicationType == 7 && electricityDemand[i].Check_Used >= 1)
                {
                    electricityDemand[i].ReferenceQuantity = NumberOfOccupants;
                    electricityDemand[i].UsefulEnergy_kWh_a = electricityDemand[i].Check_Used * electricityDemand[i].NormDemand * electricityDemand[i].UtilizationFactor * electricityDemand[i].Frequency * electricityDemand[i].ReferenceQuantity;
                    // Choice_CookingWith 1 is counted fully electric. Any other choice is counted
                    // fully non-electric and weighted with natural-gas factors below.
                    if (electricityDemand[i].Choice_CookingWith == 1)
                    {
                        electricityDemand[i].ElectricFraction = 1;
                    }
                    else
                    {
                        electricityDemand[i].ElectricFraction = 0;
                    }
                    electricityDemand[i].NonElectricFraction = 1 - electricityDemand[i].ElectricFraction;
                    electricityDemand[i].ElectricityDemand_kWh_a = electricityDemand[i].UsefulEnergy_kWh_a * electricityDemand[i].ElectricFraction;

                    // For cooking the non-electric demand is the plain remainder of useful energy,
                    // with no hot-water or solar weighting.
                    electricityDemand[i].NonElectricDemand_kWh_a = electricityDemand[i].UsefulEnergy_kWh_a * electricityDemand[i].NonElectricFraction;



                    electricityDemand[i].PrimaryEnergyDemand1_kWh_a = (electricityDemand[i].ElectricityDemand_kWh_a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix);
                    electricityDemand[i].PrimaryEnergyDemand2_kWh_a = (electricityDemand[i].NonElectricDemand_kWh_a * PrimaryEnergyFactor_kWh_kWh.NaturalGas);

                    // Unlike drying, cooking CO2 is summed over all used cooking entries, covering
                    // both the electric and the gas part.
                    CO2_Equivalent_Cooking_kg_kWh = CO2_Equivalent_Cooking_kg_kWh + electricityDemand[i].ElectricityDemand_kWh_a * CO2EmissionsFactor_g_kWh.Electric_Mix;
                    CO2_Equivalent_Cooking_kg_kWh = CO2_Equivalent_Cooking_kg_kWh + electricityDemand[i].NonElectricDemand_kWh_a * CO2EmissionsFactor_g_kWh.NaturalGas;

                    if (electricityDemand[i].Check_InThermalEnvelope == 1)
                    {
                        electricityDemand[i].InternalHeatSource_W = electricityDemand[i].UsefulEnergy_kWh_a * Availability_Cooking / UsedDuringTimePeriod_kh_a;
                    }
                }
                #endregion

                #region Lighting
                //Lighting
                if (electricityDemand[i].ApplicationType == 8 && electricityDemand[i].Check_Used >= 1)
                {
                    // A NaN NormDemand is derived from PercentageCFLs as 11 for the CFL share plus
                    // 60 for the rest, so 0.5 gives 5.5 + 30 = 35.5. The result is stored back, so
                    // later runs see a number and do not derive it again.
                    if (Double.IsNaN(electricityDemand[i].NormDemand))
                    {
                        electricityDemand[i].NormDemand = 11 * electricityDemand[i].PercentageCFLs + 60 * (1 - electricityDemand[i].PercentageCFLs);
                    }


                    electricityDemand[i].ReferenceQuantity = NumberOfOccupants;
              

                    electricityDemand[i].UsefulEnergy_kWh_a = electricityDemand[i].Check_Used * electricityDemand[i].NormDemand * electricityDemand[i].UtilizationFactor * electricityDemand[i].Frequency * electricityDemand[i].ReferenceQuantity;
                    electricityDemand[i].ElectricFraction = 1;
                    electricityDemand[i].NonElectricFraction = 1 - electricityDemand[i].ElectricFraction;


                  
                    // Since the fraction is 1, lighting electricity equals the useful energy.
                    electricityDemand[i].ElectricityDemand_kWh_a = electricityDemand[i].UsefulEnergy_kWh_a;

                    if (electricityDemand[i].Check_InThermalEnvelope == 1)
                    {
                        electricityDemand[i].InternalHeatSource_W = electricityDemand[i].UsefulEnergy_kWh_a * Availability_Lighting / UsedDuringTimePeriod_kh_a;
                    }
                }
                #endregion

                #region Electronics
                //Electronics
                if (electricityDemand[i].ApplicationType == 9 && electricityDemand[i].Check_Used >= 1)
                {
                    // Electronics and small appliances follow the common per-occupant formula and
                    // are counted fully electric.
                    electricityDemand[i].ReferenceQuantity = NumberOfOccupants;
                    electricityDemand[i].UsefulEnergy_kWh_a = electricityDemand[i].Check_Used * electricityDemand[i].NormDemand * electricityDemand[i].UtilizationFactor * electricityDemand[i].Frequency * electricityDemand[i].ReferenceQuantity;
                    electricityDemand[i].ElectricFraction = 1;
                    electricityDemand[i].NonElectricFraction = 1 - electricityDemand[i].ElectricFraction;
                    electricityDemand[i].ElectricityDemand_kWh_a = electricityDemand[i].UsefulEnergy_kWh_a * electricityDemand[i].ElectricFraction;

                    if (electricityDemand[i].Check_InThermalEnvelope == 1)
                    {
                        electricityDemand[i].InternalHeatSource_W = electricityDemand[i].UsefulEnergy_kWh_a * Availability_Electronics / UsedDuringTimePeriod_kh_a;
                    }
                }
                #endregion

                #region Small Appliances
                //Small Appliances
                if (electricityDemand[i].ApplicationType == 10 && electricityDemand[i].Check_Used >= 1)
                {
                    electricityDemand[i].ReferenceQuantity = NumberOfOccupants;
                    electricityDemand[i].UsefulEnergy_kWh_a = electricityDemand[i].Check_Used * electricityDemand[i].NormDemand * electricityDemand[i].UtilizationFactor * electricityDemand[i].Frequency * electricityDemand[i].ReferenceQuantity;
                    electricityDemand[i].ElectricFraction = 1;
                    electricityDemand[i].NonElectricFraction = 1 - electricityDemand[i].ElectricFraction;
                    electricityDemand[i].ElectricityDemand_kWh_a = electricityDemand[i].UsefulEnergy_kWh_a * electricityDemand[i].ElectricFraction;

                    if (electricityDemand[i].Check_InThermalEnvelope == 1)
                    {
                        electricityDemand[i].InternalHeatSource_W = electricityDemand[i].UsefulEnergy_kWh_a * Availability_SmallAppliances / UsedDuringTimePeriod_kh_a;
                    }
                }
                #endregion

                #region Other
                //Other Appliances
                if (electricityDemand[i].ApplicationType == 11 && electricityDemand[i].Check_Used >= 1)
                {
                    // Other appliances take NormDemand as an annual amount scaled only by
                    // Check_Used. Fractions and non-electric demand are not set for this type.
                    electricityDemand[i].UsefulEnergy_kWh_a = electricityDemand[i].Check_Used * electricityDemand[i].NormDemand;
                    electricityDemand[i].ElectricityDemand_kWh_a = electricityDemand[i].UsefulEnergy_kWh_a;

                    if (electricityDemand[i].Check_InThermalEnvelope == 1)
                    {
                        electricityDemand[i].InternalHeatSource_W = electricityDemand[i].UsefulEnergy_kWh_a * Availability_Other / UsedDuringTimePeriod_kh_a;
                    }
                }
                #endregion
            }
            #endregion
            //summing up
            ElectricityDemand_Total_kWh_a = ElectricityDemand_AuxElectricity_kWh_a;
            // The electricity total was seeded above with auxiliary electricity, while
            // non-electric demand and internal gains start at zero. Every entry is added, whether
            // used or not.
            NonElectricDemand_Total_kWh_a = 0;
            IHG_Electricity_Total_W = 0;
            for (int i = 0; i < electricityDemand.Count; i++)
            {
                ElectricityDemand_Total_kWh_a = ElectricityDemand_Total_kWh_a + electricityDemand[i].ElectricityDemand_kWh_a;
                NonElectricDemand_Total_kWh_a = NonElectricDemand_Total_kWh_a + electricityDemand[i].NonElectricDemand_kWh_a;
                IHG_Electricity_Total_W = IHG_Electricity_Total_W + electricityDemand[i].InternalHeatSource_W;
            }



           // Per-entry primary energy is recomputed after this call so it reflects the factors as
           // they stand afterwards, and the total is seeded with the auxiliary-electricity primary
           // energy.
           calc_PE_value_part2();

            PrimaryEnergyDemand_Electricity_Total_kWh_a = PrimaryEnergyDemand_AuxElectricity_kWh_a;
            // Types 3 (drying) and 7 (cooking) are not recomputed here and keep their values from
            // the main pass. Type 12 gets no electric part. Type 20 gets no demand computed in
            // this method, so its ElectricityDemand_kWh_a is used as it stands.
            for (int i = 0; i < electricityDemand.Count; i++)
            {
                if (electricityDemand[i].ApplicationType == 1)
                {
                    electricityDemand[i].PrimaryEnergyDemand1_kWh_a = (electricityDemand[i].ElectricityDemand_kWh_a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix);
                    electricityDemand[i].PrimaryEnergyDemand2_kWh_a = (electricityDemand[i].NonElectricDemand_kWh_a * PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh);
                }
                if (electricityDemand[i].ApplicationType == 2)
                {
                    electricityDemand[i].PrimaryEnergyDemand1_kWh_a = (electricityDemand[i].ElectricityDemand_kWh_a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix);
                    electricityDemand[i].PrimaryEnergyDemand2_kWh_a = (electricityDemand[i].NonElectricDemand_kWh_a * PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh);
                }
                if (electricityDemand[i].ApplicationType == 12)
                {
                    electricityDemand[i].PrimaryEnergyDemand1_kWh_a = 0;
                    electricityDemand[i].PrimaryEnergyDemand2_kWh_a = (electricityDemand[i].NonElectricDemand_kWh_a * PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh);
                }

                #region eletrictyOnly
                //Electricity sources

                if (electricityDemand[i].ApplicationType == 4 || electricityDemand[i].ApplicationType == 5 || electricityDemand[i].ApplicationType == 6)
                {
                    electricityDemand[i].PrimaryEnergyDemand1_kWh_a = (electricityDemand[i].ElectricityDemand_kWh_a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix);
                    electricityDemand[i].PrimaryEnergyDemand2_kWh_a = 0;
                }
                if (electricityDemand[i].ApplicationType == 8 || electricityDemand[i].ApplicationType == 9 || electricityDemand[i].ApplicationType == 10 || electricityDemand[i].ApplicationType == 11)
                {
                    electricityDemand[i].PrimaryEnergyDemand1_kWh_a = (electricityDemand[i].ElectricityDemand_kWh_a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix);
                    electricityDemand[i].PrimaryEnergyDemand2_kWh_a = 0;
                }
                //Entfeuchtung
                if (electricityDemand[i].ApplicationType == 20)
                {
                    electricityDemand[i].PrimaryEnergyDemand1_kWh_a = (electricityDemand[i].ElectricityDemand_kWh_a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix);
                    electricityDemand[i].PrimaryEnergyDemand2_kWh_a = 0;
                }
                #endregion

                //treat NaN (eg. division by zero)
                if (Double.IsNaN(electricityDemand[i].PrimaryEnergyDemand1_kWh_a))
                {
                    // Only NaN is replaced; an infinite value still passes into the total.
                    electricityDemand[i].PrimaryEnergyDemand1_kWh_a = 0;
                }
                if (Double.IsNaN(electricityDemand[i].PrimaryEnergyDemand2_kWh_a))
                {
                    electricityDemand[i].PrimaryEnergyDemand2_kWh_a = 0;
                }

                PrimaryEnergyDemand_Electricity_Total_kWh_a = PrimaryEnergyDemand_Electricity_Total_kWh_a + electricityDemand[i].PrimaryEnergyDemand1_kWh_a;
                PrimaryEnergyDemand_Electricity_Total_kWh_a = PrimaryEnergyDemand_Electricity_Total_kWh_a + electricityDemand[i].PrimaryEnergyDemand2_kWh_a;
            }

            // Per-area values divide by TreatedFloorArea_m2, so 2500 kWh/a over 100 m² gives 25
            // kWh/m²a.
            Specific_ElectricityDemand_Total_kWh_m2a = ElectricityDemand_Total_kWh_a / TreatedFloorArea_m2;
            Specific_NonElectricityDemand_Total_kWh_m2a = NonElectricDemand_Total_kWh_a / TreatedFloorArea_m2;
            Specific_PrimaryEnergyDemand_Electricity_Total_kWh_a = PrimaryEnergyDemand_Electricity_Total_kWh_a / TreatedFloorArea_m2;



            // The comparison uses the value rounded to one decimal, so 18.04 becomes 18.0 and
            // passes a maximum of 18. The outcome is stored as the string "Ja" or "Nein".
            if (Math.Round(Specific_PrimaryEnergyDemand_Electricity_Total_kWh_a, 1) <= PrimaryEnergyRecommendedMaximumValue)
            {
                PrimaryEnergy_Empfehlung_Strom_erfüllt = "Ja";
            }
            else
            {
                PrimaryEnergy_Empfehlung_Strom_erfüllt = "Nein";

            }



        }


       /// <summary>
       /// Appends one collector built from the arguments to Solarcollectors; the ID is not checked
       /// for duplicates.
       /// </summary>
       public void add_Solarcollector(int ID_, double h0_, double k1_W_m2K_, double k2_W_m2K2_, double C_kJ_m2K_, double Kdir_, double Kdfu_, double Output_kWh_m2a_, double ModuleAreaAperature_m2_, int Check_CollectorType_VTC_FPC_, double SolarCollectorArea_m2_, double DeviationFromNorth_degrees_, double AngleOfInclinationFromTheHorizontal_degrees_, double HeightOfTheCollectorField_m_, double HeightOfShadingObject_m_, double HorizontalDistanceToTheShadingObject_m_, double Additional_ShadingReductionFactor_)
        {
            Solarcollectors.Add(new c_Solarcollector(ID_, h0_, k1_W_m2K_, k2_W_m2K2_, C_kJ_m2K_, Kdir_, Kdfu_, Output_kWh_m2a_, ModuleAreaAperature_m2_, Check_CollectorType_VTC_FPC_, SolarCollectorArea_m2_, DeviationFromNorth_degrees_, AngleOfInclinationFromTheHorizontal_degrees_, HeightOfTheCollectorField_m_, HeightOfShadingObject_m_, HorizontalDistanceToTheShadingObject_m_, Additional_ShadingReductionFactor_));
        }

       /// <summary>
       /// Appends one c_Solarstorage built from the arguments to Waterstorages, without checking
       /// the ID.
       /// </summary>
       public void add_WaterStorage(int ID_, int InThermalEnvelope_, int UsedForDHW_, int UsedForHeating_, int AnnualLossesOnlyFromStandby_, double TotalStorageVolume_ltr_, double LossesStandbyPartOnly_W_K_, double TotalLosses_W_K_, double AverageHeatReleaseFromStorage_, double RoomTemperature_degreeC_, double TypicalStorageWaterTemperature_degreeC_)
       {
           Waterstorages.Add(new c_Solarstorage(ID_, InThermalEnvelope_, UsedForDHW_, UsedForHeating_, AnnualLossesOnlyFromStandby_, TotalStorageVolume_ltr_, LossesStandbyPartOnly_W_K_, TotalLosses_W_K_, AverageHeatReleaseFromStorage_, RoomTemperature_degreeC_, TypicalStorageWaterTemperature_degreeC_));
        }



       /// <summary>
       /// Records one link from a heat generator ID to a storage ID in SolarStorageConnection.
       /// Neither ID is checked against the existing lists, and repeated calls add repeated links.
       /// </summary>
       public void assignHeatGeneratorToStorage(int HeatGeneratorID, int StorageID)
       {
           SolarStorageConnection.Add(new c_StorageConnection(HeatGeneratorID, StorageID));

       }


        #endregion
    }
}
