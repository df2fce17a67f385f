/*
 * Computes, for each row of electricityDemand, the yearly useful, electric and non-electric
 * energy, the internal heat gain and the primary energy, and then the building totals and per-area
 * figures. A first pass sets each row's ReferenceQuantity and computes the dishwasher and clothes
 * washer rows, using separate formulas when Check_CertificationCriteria_PHIUS2018andLater holds. A
 * second pass sums the non-electric hot-water share and trades washer and dryer data with the
 * linked HotWaterApplicance entries. The calls to calc_DHWdistribution, calc_solarDHW,
 * calc_PE_value and calc_auxelectricity come next, and their results, together with the heating
 * time THeiz, feed a third pass over dryers and the remaining loads. Later passes group the rows
 * by BasicType, sum them, call calc_PE_value_part2 and recompute primary energy.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace passive
{
    public partial class c_passive
    {
        /// <summary>
        /// Takes no parameters and returns nothing; all input and output goes through class fields
        /// and the electricityDemand rows, which are updated in place. NumberOfOccupants,
        /// NumberOfHouseholds, TreatedFloorArea_m2, UsedDuringTimePeriod_kh_a and the primary
        /// energy and CO2 factor objects must therefore hold their values before the call. The
        /// HotWaterApplicance list is both read and written.
        /// </summary>
        private void calc_electricity()
        {
            // Resets the three accumulators that the passes below add into with +=. Without this
            // reset a second call would add its sums onto the first. The laundry and dish sum is
            // reset once more just before the second pass.
            DHW_NonElectric_LaundryAndDish = 0;
            CO2_Equivalent_ClothesDrying_kg_kWh = 0;
            CO2_Equivalent_Cooking_kg_kWh = 0;


            // First pass. It resolves ReferenceQuantity from ReferenceQuantityTypeChoice for every
            // row, then computes the dishwasher and clothes washer rows. All other application
            // types only get their reference quantity here; their energy is computed in the third
            // pass, after the auxiliary calculations.
            for (int index = 0; index < this.electricityDemand.Count; index++)
            {

                //Reference Quantity via this.electricityDemand[index].ReferenceQuantityTypeChoice
                //ReferenceQuantity: 1-Occupants, 2-Floor Area, 3-Bedrooms, 4-Household, 5-personnalised, 6-Treaeted Floor Area, 7-Zone Floor Area; 8-Zero
                if (electricityDemand[index].ReferenceQuantityTypeChoice == 1) { electricityDemand[index].ReferenceQuantity = NumberOfOccupants; }
                else if (electricityDemand[index].ReferenceQuantityTypeChoice == 2)
                {
                    // Choice 2 derives the quantity from the zone. When
                    // Choice_PlanedNumberOfOccupants is not 2 and the zone area is a number, the
                    // quantity is area / 35, e.g. 70 m² gives 2. When the choice is 2, the zone
                    // occupancy is used if it is a number. In any other combination
                    // ReferenceQuantity keeps its earlier value.
                    if (!double.IsNaN(electricityDemand[index].ZoneFloorArea_m2) && Choice_PlanedNumberOfOccupants != 2)
                    {
                        electricityDemand[index].ReferenceQuantity = electricityDemand[index].ZoneFloorArea_m2 / 35;
                    }
                    else
                    {
                        if (!double.IsNaN(electricityDemand[index].ZoneOccupancyQuantity) && Choice_PlanedNumberOfOccupants == 2)
                        {
                            electricityDemand[index].ReferenceQuantity = electricityDemand[index].ZoneOccupancyQuantity;
                        }
                    }
                }
                else if (electricityDemand[index].ReferenceQuantityTypeChoice == 3) { electricityDemand[index].ReferenceQuantity = NumberOfBedrooms; }
                else if (electricityDemand[index].ReferenceQuantityTypeChoice == 4) { electricityDemand[index].ReferenceQuantity = NumberOfHouseholds; }
                else if (electricityDemand[index].ReferenceQuantityTypeChoice == 5) { electricityDemand[index].ReferenceQuantity = electricityDemand[index].Check_Used; }
                else if (electricityDemand[index].ReferenceQuantityTypeChoice == 6)
                {
                    // For the two lighting types the treated floor area is turned from m² into
                    // ft². 12 * 0.0254 m is one foot and its square is 0.09290304 m², so 100 m²
                    // becomes about 1076.4. The lighting formulas in the third pass expect this
                    // figure. Other types use the area in m² unchanged.
                    if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Lighting_Residential || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Lighting_Commercial)
                    {
                        electricityDemand[index].ReferenceQuantity = TreatedFloorArea_m2 / (Math.Pow(12 * 0.0254, 2)); // errechneter Wert!!!
                    }
                    else { electricityDemand[index].ReferenceQuantity = TreatedFloorArea_m2; }
                }
                else if (electricityDemand[index].ReferenceQuantityTypeChoice == 7)
                {
                    // Same conversion as choice 6, but applied to the row's own ZoneFloorArea_m2;
                    // a NaN zone area carries through as NaN.
                    if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Lighting_Residential || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Lighting_Commercial)
                    {
                        electricityDemand[index].ReferenceQuantity = electricityDemand[index].ZoneFloorArea_m2 / (Math.Pow(12 * 0.0254, 2));// errechneter Wert
                    }
                    else { electricityDemand[index].ReferenceQuantity = electricityDemand[index].ZoneFloorArea_m2; }
                }
                else if (electricityDemand[index].ReferenceQuantityTypeChoice == 8) { electricityDemand[index].ReferenceQuantity = 0; }


                //Überspezifikation prüfen (Geschirrspüler)
                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Dishwasher)
                {
                    // dWset is 215 divided by the entered norm demand, e.g. 307 gives about
                    // 0.7003. It is computed before the certification check because both paths use
                    // it to fill the Ef of linked dishwasher appliances. A NormDemandInput of zero
                    // makes it infinite.
                    double dWset = 215 / electricityDemand[index].NormDemandInput;
                    for (int index2 = 0; index2 < this.HotWaterApplicance.Count; index2++)
                    {
                        // Only dishwasher appliances whose electricityDemandIndex equals this
                        // row's index are touched. Their Ef is replaced only when it is zero or
                        // NaN, so a value entered on the appliance is kept.
                        if (this.HotWaterApplicance[index2].TypeOfAppliance == c_HotWaterApplicance.e_TypeOfAppliance.Dishwasher && this.HotWaterApplicance[index2].electricityDemandIndex == index)
                        {
                            if (this.HotWaterApplicance[index2].Ef == 0 || double.IsNaN(this.HotWaterApplicance[index2].Ef))
                            {
                                this.HotWaterApplicance[index2].Ef = dWset;
                            }
                        }
                    }
                    // Certification branch. It replaces the generic NormDemand product with a
                    // per-household cycle model and always treats the dishwasher as fully
                    // electric. The else branch keeps the generic product and the
                    // connection-dependent split.
                    if (this.Check_CertificationCriteria_PHIUS2018andLater() == true)
                    {
                        //Reference Quantity Dishwashing, Phius 2018: (residents per dishwasher minus 1)
                        if (electricityDemand[index].ReferenceQuantityTypeChoice == 1)
                        {
                            // The quantity becomes occupants per household minus one, e.g. 6
                            // occupants in 2 households gives (6 - 2) / 2 = 2. The zone variant
                            // below does the same with ZoneOccupancyQuantity and keeps the earlier
                            // value when the occupancy is NaN. Both overwrite the quantity
                            // resolved in the first step.
                            electricityDemand[index].ReferenceQuantity = (NumberOfOccupants - NumberOfHouseholds) / NumberOfHouseholds;
                        }
                        else
                        {
                            if (!double.IsNaN(electricityDemand[index].ZoneOccupancyQuantity))
                            {
                                electricityDemand[index].ReferenceQuantity = (electricityDemand[index].ZoneOccupancyQuantity - NumberOfHouseholds) / NumberOfHouseholds;
                            }
                        }
                        // Type choice 5 restores the personalised quantity entered by the user.
                        if (electricityDemand[index].ReferenceQuantityTypeChoice == 5) { electricityDemand[index].ReferenceQuantity = electricityDemand[index].Check_Used; } //sollte auch mit Personendaten funktionieren
                        // A zero or negative result is raised to 1, e.g. one occupant in one
                        // household gives 0 and becomes 1. The cycle formula below therefore never
                        // works with fewer than one extra person per household.
                        if (electricityDemand[index].ReferenceQuantity <= 0) { electricityDemand[index].ReferenceQuantity = 1; }

                        // Recomputed from the same NormDemandInput, so it equals the value used to
                        // fill Ef above.
                        dWset = 215 / electricityDemand[index].NormDemandInput;

                        double dWcpy;
                        // When the row has no positive, finite place capacity, it is taken from
                        // the dWcap of the linked dishwasher appliance. With several matches the
                        // last one wins; with none, the default of 12 is kept. Both cases raise a
                        // warning. The value is written back to the row, so a positive finite
                        // capacity is reused on later calls.
                        if (electricityDemand[index].DishwasherPlaceCapacity <= 0 || double.IsNaN(electricityDemand[index].DishwasherPlaceCapacity) || double.IsInfinity(electricityDemand[index].DishwasherPlaceCapacity))
                        {
                            double Place_Capacity = 12;
                            int count_Dishwasher = 0;
                            for (int index2 = 0; index2 < this.HotWaterApplicance.Count; index2++)
                            {
                                if (this.HotWaterApplicance[index2].TypeOfAppliance == c_HotWaterApplicance.e_TypeOfAppliance.Dishwasher && this.HotWaterApplicance[index2].electricityDemandIndex == index)
                                {
                                    Place_Capacity = this.HotWaterApplicance[index2].dWcap;
                                    count_Dishwasher++;
                                }
                            }
                            if (count_Dishwasher < 1 || count_Dishwasher > 1) { addwarning((int)e_warnings.InternalLoads, "Internal Loads: Dishwasher Place capacity could be wrong"); }
                            electricityDemand[index].DishwasherPlaceCapacity = Place_Capacity;
                        }
                        // Yearly cycle count, scaled to a 12-place machine. ReferenceQuantity 2
                        // and capacity 12 give (88.4 + 69.8) * 12 / 12 = 158.2, while an 8-place
                        // machine gets 158.2 * 12 / 8 = 237.3. A larger machine runs fewer cycles.
                        dWcpy = (88.4 + 34.9 * electricityDemand[index].ReferenceQuantity) * 12 / electricityDemand[index].DishwasherPlaceCapacity;
                        // A non-positive cycle count falls back to the value for ReferenceQuantity
                        // 1, which is 88.4 + 34.9 = 123.3, and raises a warning.
                        if(dWcpy <= 0)
                        {
                            dWcpy = 88.4 + 34.9;
                            addwarning((int)e_warnings.InternalLoads, "Internal Loads: dishwasher: check reference quantity");
                        }
                        // dWset is positive for any positive NormDemandInput; a zero or negative
                        // dWset is replaced by 1 with a warning. A NaN dWset fails this test and
                        // is handled by the NaN check after the formula.
                        if (dWset <= 0)
                        {
                            dWset = 1;
                            addwarning((int)e_warnings.InternalLoads, "Internal Loads: dishwasher: check reference quantity");
                        }
                        //Useful Energy
                        electricityDemand[index].UsefulEnergy_kWh_a = (86.3 + 47.73 / dWset) / 215 * dWcpy;
                        // The formula above gives energy per household. With dWset 0.7003 and
                        // 158.2 cycles: (86.3 + 47.73 / 0.7003) / 215 * 158.2 ≈ 113.7 kWh/a. A NaN
                        // or infinite result, e.g. from a non-finite ReferenceQuantity, is set to
                        // 0 here without a warning.
                        if (double.IsNaN(electricityDemand[index].UsefulEnergy_kWh_a) || double.IsInfinity(electricityDemand[index].UsefulEnergy_kWh_a))
                        {
                            electricityDemand[index].UsefulEnergy_kWh_a = 0;
                        }
                        // The per-household energy is multiplied by NumberOfHouseholds for
                        // occupant-based rows and for zone rows with a known occupancy, e.g. 113.7
                        // kWh/a in 2 households gives 227.4. Any other row stays at one
                        // household's worth.
                        if (electricityDemand[index].ReferenceQuantityTypeChoice == 1)
                        {
                            electricityDemand[index].UsefulEnergy_kWh_a *= NumberOfHouseholds;
                        }
                        else
                        {
                            if (!double.IsNaN(electricityDemand[index].ZoneOccupancyQuantity))
                            {
                                electricityDemand[index].UsefulEnergy_kWh_a *= NumberOfHouseholds;
                            }
                        }
                        //Electric Fraction: 1
                        electricityDemand[index].ElectricFraction = 1;
                        // Checked again because the multiplication by NumberOfHouseholds can
                        // itself produce an infinite or NaN value. This time a warning carrying
                        // dWset and dWcpy is raised.
                        if (double.IsInfinity(electricityDemand[index].UsefulEnergy_kWh_a) || double.IsNaN(electricityDemand[index].UsefulEnergy_kWh_a))
                        {
                            electricityDemand[index].UsefulEnergy_kWh_a = 0;
                            addwarning((int)e_warnings.InternalLoads, "Internal Loads: dishwasher: useful energy calculation corrected EF= ", dWset, 0, 2, " dWcpy= ", dWcpy, 0, 2);
                        }
                        // The electric fraction is 1 on this path, so the non-electric fraction is
                        // 0. A certification dishwasher therefore adds nothing to the laundry and
                        // dish hot-water sum of the second pass.
                        electricityDemand[index].NonElectricFraction = 1 - electricityDemand[index].ElectricFraction;
                        electricityDemand[index].ElectricityDemand_kWh_a = electricityDemand[index].UsefulEnergy_kWh_a * electricityDemand[index].ElectricFraction;
                        if (electricityDemand[index].Check_InThermalEnvelope == 1)
                        {
                            // 60 % of the useful energy counts as internal gain. Dividing kWh/a by
                            // kh/a gives W, e.g. 113.7 * 0.6 / 8.76 ≈ 7.8 W. A row outside the
                            // thermal envelope keeps whatever InternalHeatSource_W it already had.
                            electricityDemand[index].InternalHeatSource_W = electricityDemand[index].UsefulEnergy_kWh_a * 0.6 / UsedDuringTimePeriod_kh_a;
                        }
                    }
                    else
                    {
                        //'Useful Energy
                        electricityDemand[index].UsefulEnergy_kWh_a = electricityDemand[index].NormDemand * electricityDemand[index].UtilizationFactor * electricityDemand[index].Frequency * electricityDemand[index].ReferenceQuantity;
                        //Electric Fraction
                        if (electricityDemand[index].Choice_Connection == 1) { electricityDemand[index].ElectricFraction = 0.5; } else { electricityDemand[index].ElectricFraction = 1; }
                        // Generic path: useful energy is NormDemand * UtilizationFactor *
                        // Frequency * ReferenceQuantity. With Choice_Connection 1, half is
                        // electric and half non-electric, e.g. 200 kWh/a gives 100 of each. The
                        // non-electric half feeds the hot-water sum in the second pass and the
                        // non-electric demand after calc_PE_value.
                        electricityDemand[index].NonElectricFraction = 1D - electricityDemand[index].ElectricFraction;
                        electricityDemand[index].ElectricityDemand_kWh_a = electricityDemand[index].UsefulEnergy_kWh_a * electricityDemand[index].ElectricFraction;
                        if (electricityDemand[index].Check_InThermalEnvelope == 1)
                        {
                            // The gain share here is the class field Availability_Dishwashing, not
                            // the fixed 0.6 of the certification branch.
                            electricityDemand[index].InternalHeatSource_W = electricityDemand[index].UsefulEnergy_kWh_a * Availability_Dishwashing / UsedDuringTimePeriod_kh_a;
                        }
                    }
                }

                //Überspezifikation prüfen (Wäsche waschen)
                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.ClotheWasher)
                {
                    // Clothes washer certification branch. It computes the same per-household
                    // reference quantity as the dishwasher, then uses a capacity- and rating-based
                    // formula instead of the generic product. The washer is treated as fully
                    // electric.
                    if (this.Check_CertificationCriteria_PHIUS2018andLater() == true)
                    {
                        //Reference Quantity Dishwashing, Phius 2018: (residents per dishwasher minus 1)
                        if (electricityDemand[index].ReferenceQuantityTypeChoice == 1)
                        {
                            electricityDemand[index].ReferenceQuantity = (NumberOfOccupants - NumberOfHouseholds) / NumberOfHouseholds;
                        }
                        else
                        {
                            if (!double.IsNaN(electricityDemand[index].ZoneOccupancyQuantity))
                            {
                                electricityDemand[index].ReferenceQuantity = (electricityDemand[index].ZoneOccupancyQuantity - NumberOfHouseholds) / NumberOfHouseholds;
                            }
                        }
                        // This tests the quantity value, not the type choice.
                        if (electricityDemand[index].ReferenceQuantity == 5) { electricityDemand[index].ReferenceQuantity = electricityDemand[index].Check_Used; }
                        // As for the dishwasher, a zero or negative quantity becomes 1, so the
                        // load formula below always counts at least one extra person.
                        if (electricityDemand[index].ReferenceQuantity <= 0) { electricityDemand[index].ReferenceQuantity = 1; }

                        //Useful Energy
                        double Fclotheswasher = 1.04384133611691 * (164 + electricityDemand[index].ReferenceQuantity * 46.5);
                        // Fclotheswasher above grows linearly with the quantity, e.g. 2 gives
                        // 1.04384133611691 * (164 + 93) ≈ 268.27. CAPwasher starts at 0 and takes
                        // the CAPw_ft3 of the clothes washer appliance linked to this row; with
                        // several links the last one wins.
                        double CAPwasher = 0;
                        int count_ClothesWasher = 0;
                        for (int index2 = 0; index2 < this.HotWaterApplicance.Count; index2++)
                        {
                            if (this.HotWaterApplicance[index2].TypeOfAppliance == c_HotWaterApplicance.e_TypeOfAppliance.ClothesWasher && this.HotWaterApplicance[index2].electricityDemandIndex == index)
                            {
                                CAPwasher = this.HotWaterApplicance[index2].CAPw_ft3;
                                count_ClothesWasher++;
                            }
                        }
                        // With no linked appliance, a capacity of 2.874 ft³ is assumed.
                        if (count_ClothesWasher == 0)
                        {
                            CAPwasher = 2.874;
                        }
                        // The ft³ capacity is passed to c_UNIT.convert with UNIT_SYSTEM.IP and
                        // stored in the row's _m3 field. Reads further down call convert on that
                        // field with UNIT_SYSTEM.SI and the same unit id. This stored field is
                        // also what dryer rows average over in the third pass.
                        electricityDemand[index].CapacityOfClothesWasher_m3 = c_UNIT.convert(UNIT_id.m3__ft3, CAPwasher, UNIT_SYSTEM.IP);
                        // A warning is raised unless exactly one linked washer appliance was
                        // found, both when the default is used and when several links compete.
                        if (count_ClothesWasher < 1 || count_ClothesWasher > 1) { addwarning((int)e_warnings.InternalLoads, "Internal Loads: Clothes Washer Capacity might be wrong"); }

                        // Capacity correction. With a capacity term of 2.874: 7.83 / (2.874 * 2.08
                        // + 1.59) ≈ 1.0346, so 268.27 becomes about 277.56. A smaller drum gives a
                        // larger factor and therefore more energy.
                        double clothesWasher_capacity = Fclotheswasher * (7.83 / (c_UNIT.convert(UNIT_id.m3__ft3, electricityDemand[index].CapacityOfClothesWasher_m3, UNIT_SYSTEM.SI) * 2.08 + 1.59));
                        // NormDemandInput is read here as the label rating LER. LER_min is a
                        // linear function of it, and the three constants enter the formula below
                        // only through the products shown there.
                        double LER = electricityDemand[index].NormDemandInput;
                        double MEF_min = 0.12;
                        double LER_min = LER * 0.0593 + 3.7066;
                        double CAP_max = 1.09;
                        double CAP_min = 21.9825;

                        // Example with LER 400: LER_min ≈ 27.427, and (48 - 27.427) / (21.9825 *
                        // 0.12 - 1.09) ≈ 13.291. Divided by 392 and multiplied by 21.9825 this
                        // gives ≈ 0.7453. Since 400 / 392 ≈ 1.0204, the factor is ≈ 0.2751, and
                        // with 277.56 the useful energy is ≈ 76.4 kWh/a per household.
                        electricityDemand[index].UsefulEnergy_kWh_a = (LER / 392 - (LER * MEF_min - LER_min) / (CAP_min * MEF_min - CAP_max) / 392 * CAP_min) * clothesWasher_capacity;

                        // A NaN or infinite result, e.g. from a zero capacity term in the division
                        // above, is replaced by 0 before the household scaling.
                        if (double.IsNaN(electricityDemand[index].UsefulEnergy_kWh_a) || double.IsInfinity(electricityDemand[index].UsefulEnergy_kWh_a))
                        {
                            electricityDemand[index].UsefulEnergy_kWh_a = 0;
                        }
                        // Same household scaling as the dishwasher: occupant-based rows and zone
                        // rows with a known occupancy are multiplied by NumberOfHouseholds.
                        if (electricityDemand[index].ReferenceQuantityTypeChoice == 1)
                        {
                            electricityDemand[index].UsefulEnergy_kWh_a *= NumberOfHouseholds;
                        }
                        else
                        {
                            if (!double.IsNaN(electricityDemand[index].ZoneOccupancyQuantity))
                            {
                                electricityDemand[index].UsefulEnergy_kWh_a *= NumberOfHouseholds;
                            }
                        }
                        //Electric Fraction: 1
                        electricityDemand[index].ElectricFraction = 1;
                        // The whole washer energy is electric on this path, so it contributes
                        // nothing to DHW_NonElectric_LaundryAndDish.
                        electricityDemand[index].NonElectricFraction = 1 - electricityDemand[index].ElectricFraction;
                        electricityDemand[index].ElectricityDemand_kWh_a = electricityDemand[index].UsefulEnergy_kWh_a * electricityDemand[index].ElectricFraction;
                    }
                    else
                    {
                        //Useful Energy
                        electricityDemand[index].UsefulEnergy_kWh_a = electricityDemand[index].NormDemand * electricityDemand[index].UtilizationFactor * electricityDemand[index].Frequency * electricityDemand[index].ReferenceQuantity;
                        //Electric Fraction
                        if (electricityDemand[index].Choice_Connection == 1) { electricityDemand[index].ElectricFraction = 0.55; } else { electricityDemand[index].ElectricFraction = 1; }
                        // Generic path: with Choice_Connection 1, 55 % is electric and 45 %
                        // non-electric, e.g. 150 kWh/a yields 82.5 electric and 67.5 non-electric.
                        electricityDemand[index].NonElectricFraction = 1 - electricityDemand[index].ElectricFraction;
                        electricityDemand[index].ElectricityDemand_kWh_a = electricityDemand[index].UsefulEnergy_kWh_a * electricityDemand[index].ElectricFraction;
                    }
                    // Unlike the dishwasher, the washer gain uses Availability_ClothesWashing on
                    // both the certification and the generic path.
                    if (electricityDemand[index].Check_InThermalEnvelope == 1)
                    {
                        electricityDemand[index].InternalHeatSource_W = electricityDemand[index].UsefulEnergy_kWh_a * Availability_ClothesWashing / UsedDuringTimePeriod_kh_a;
                    }
                }
            }


            // Calculation of Reduced Energy Demand for Dryers
            DHW_NonElectric_LaundryAndDish = 0;
            // Second pass, run only after every dishwasher and washer row has its useful energy
            // and fractions. For each of these rows it adds useful energy times the matching
            // Additional_Reduced_Demand factor times the non-electric fraction. On the
            // certification paths that fraction is 0.
            for (int index = 0; index < this.electricityDemand.Count; index++)        //Auslesen der Daten für den Wäschetrockner
            {
                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Dishwasher) { DHW_NonElectric_LaundryAndDish += electricityDemand[index].UsefulEnergy_kWh_a * Additional_Reduced_Demand_Dishwashing * electricityDemand[index].NonElectricFraction; }
                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.ClotheWasher) { DHW_NonElectric_LaundryAndDish += electricityDemand[index].UsefulEnergy_kWh_a * Additional_Reduced_Demand_ClothesWashing * electricityDemand[index].NonElectricFraction; }
            }

            // Bei Phius 2015 ist der Wäschetrockner immer weiter weg von der Wohnung als die Wäscheschleuder, daher Umweg über die Wäscheschleunder, bzw. noch Fehlersicherung falls es keine Wäscheschleuder gibt, aber einen Wäschetrockner. 
            // Vorgehen: Relevante Daten in der Wäscheschleuder speichern, denn Clothes dryer eingesetzt wird, und dann bei c_Electicity.etypes.dryer die Daten aus der Wäscheschleunder wieder hollen. 

            for (int index = 0; index < this.electricityDemand.Count; index++)        //Auslesen der Daten für den Wäschetrockner
            {
                // A washer row copies its NormDemandInput, ModifiedEnergyFactor, label rating and
                // capacity into the clothes dryer appliances whose electricityDemandIndex equals
                // the washer's row index. The capacity is converted back with UNIT_SYSTEM.SI to
                // fill the ft³ field.
                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.ClotheWasher)        //Speicherung der Daten in der Liste
                {
                    for (int index2 = 0; index2 < this.HotWaterApplicance.Count; index2++)
                    {
                        if (this.HotWaterApplicance[index2].TypeOfAppliance == c_HotWaterApplicance.e_TypeOfAppliance.ClothesDryer && HotWaterApplicance[index2].electricityDemandIndex == index)
                        {
                            this.HotWaterApplicance[index2].LER_kWh_yr = electricityDemand[index].NormDemandInput; //LER_kWh_yr   
                            this.HotWaterApplicance[index2].MEF = electricityDemand[index].ModifiedEnergyFactor; //MEF 
                            this.HotWaterApplicance[index2].LER_kWh_yr = electricityDemand[index].LabeldEnergyRatingWashing_kWh_yr;
                            this.HotWaterApplicance[index2].CAPw_ft3 = c_UNIT.convert(UNIT_id.m3__ft3, electricityDemand[index].CapacityOfClothesWasher_m3, UNIT_SYSTEM.SI);
                        }
                    }
                }
                // A dryer row writes its own figures into the clothes dryer appliances linked to
                // its index. It then pulls back FU as its UtilizationFactor and Efdry_g. The
                // washer figures it writes come from its own fields, which are only re-averaged
                // from the washer rows in the third pass. Here they still hold the values they had
                // when this method started.
                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.ClotheDryer)        //Daten wiedervom Wäschetrockner Element abfragen und in die Datenspeiche überschreiben
                {
                    for (int index2 = 0; index2 < this.HotWaterApplicance.Count; index2++)
                    {
                        if (this.HotWaterApplicance[index2].TypeOfAppliance == c_HotWaterApplicance.e_TypeOfAppliance.ClothesDryer && HotWaterApplicance[index2].electricityDemandIndex == index)
                        {
                            this.HotWaterApplicance[index2].Efdry = electricityDemand[index].NormDemandInput;
                            this.HotWaterApplicance[index2].MEF = electricityDemand[index].ModifiedEnergyFactor; //MEF 
                            this.HotWaterApplicance[index2].LER_kWh_yr = electricityDemand[index].LabeldEnergyRatingWashing_kWh_yr;
                            this.HotWaterApplicance[index2].CAPw_ft3 = c_UNIT.convert(UNIT_id.m3__ft3, electricityDemand[index].CapacityOfClothesWasher_m3, UNIT_SYSTEM.SI);
                            electricityDemand[index].UtilizationFactor = this.HotWaterApplicance[index2].FU;
                            electricityDemand[index].EFdry_g = this.HotWaterApplicance[index2].Efdry_g;
                            // For drying choice 6, NormDemandInput is replaced by the appliance's
                            // Efdry_g. The third pass then copies it into NormDemand and divides
                            // by it in the certification formula.
                            if (electricityDemand[index].Choice_DryingWith == 6)
                            {
                                electricityDemand[index].NormDemandInput = electricityDemand[index].EFdry_g;
                            }
                        }
                    }
                }
            }
            // These calls run after the laundry and dish sum is complete. The next line reads
            // BoundarySolarContribution_WithoutLaundryDish_kWh_a as it stands after them.
            calc_DHWdistribution();
            calc_solarDHW();
            // Example: a sum of 500 kWh/a, a solar value of 0.4 and 150 m² give 500 * 0.6 / 150 =
            // 2.0 kWh/m²a. A TreatedFloorArea_m2 of 0 makes the result infinite or NaN.
            NonRenewableNonElectricDHW_LaundryAndDish = DHW_NonElectric_LaundryAndDish * (1 - BoundarySolarContribution_WithoutLaundryDish_kWh_a) / TreatedFloorArea_m2;
            // calc_PE_value is called before TotalPerformanceDHW and TotalPerformanceHeating are
            // read below.
            calc_PE_value();

            // The DHW ratio scales the dishwasher and washer non-electric demand in the loop
            // below. The heating ratio scales the humidification demand in the third pass.
            MarginalPerformanceRatio_DHW = this.TotalPerformanceDHW;
            MarginalPerformanceRatio_Heating = this.TotalPerformanceHeating;
            for (int index = 0; index < this.electricityDemand.Count; index++)        //NonElectricDemand Dishwashing and clothig washing
            {
                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Dishwasher)
                {
                    // Non-electric demand is grossed up by 1.3 for dishwashers and by 1.05 for
                    // washers. E.g. a non-electric share of 100 kWh/a, a ratio of 1.2 and a solar
                    // value of 0.4 give 100 * 1.3 * 1.2 * 0.6 = 93.6 kWh/a.
                    electricityDemand[index].NonElectricDemand_kWh_a = electricityDemand[index].UsefulEnergy_kWh_a * electricityDemand[index].NonElectricFraction * 1.3 * MarginalPerformanceRatio_DHW * (1 - this.BoundarySolarContribution_WithoutLaundryDish_kWh_a); //NonElectricDemand_kWh_a
                    // These primary energy values are computed again, with the same expressions,
                    // after calc_PE_value_part2 in the fourth pass; the later values are the ones
                    // summed.
                    electricityDemand[index].PrimaryEnergyDemand1_kWh_a = electricityDemand[index].ElectricityDemand_kWh_a * this.PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                    electricityDemand[index].PrimaryEnergyDemand2_kWh_a = electricityDemand[index].NonElectricDemand_kWh_a * this.PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh;
                    electricityDemand[index].PriamryEnergyFactor2_kWh_kWh = this.PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh;
                }
                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.ClotheWasher)
                {
                    electricityDemand[index].NonElectricDemand_kWh_a = electricityDemand[index].UsefulEnergy_kWh_a * electricityDemand[index].NonElectricFraction * 1.05 * MarginalPerformanceRatio_DHW * (1 - this.BoundarySolarContribution_WithoutLaundryDish_kWh_a);
                    electricityDemand[index].PrimaryEnergyDemand1_kWh_a = electricityDemand[index].ElectricityDemand_kWh_a * this.PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                    electricityDemand[index].PrimaryEnergyDemand2_kWh_a = electricityDemand[index].NonElectricDemand_kWh_a * this.PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh;
                    electricityDemand[index].PriamryEnergyFactor2_kWh_kWh = this.PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh;
                }
            }

            //Berechnung Auxillar Electricity - write global value ElectricityDemand_AuxElectricity_kWh_a
            QHeizung = SpaceHeatingDemandInclusiveDistribution_kWh_m2a * TreatedFloorArea_m2;
            // THeiz estimates heating days. 2 * Q / Pmax * 1000 turns kWh over W into hours, and
            // 1.1 / 24 then gives days. E.g. 2250 kWh and 1500 W give 2 * 2250 / 1500 * 1000 * 1.1
            // / 24 = 137.5. A heating load of 0.01 W or less sets both values to 0 and avoids the
            // division.
            if (HeatingLoad_W > 0.01)
            {
                Pmax = HeatingLoad_W;
                THeiz = 2 * QHeizung / Pmax * 1000 * 1.1 / 24;            //wie erhält man eine heating operation time
            }
            else
            {
                Pmax = 0;
                THeiz = 0;
            }
            // Pmax and THeiz are class fields assigned just before this call. THeiz is also read
            // by the humidification branch of the third pass.
            calc_auxelectricity();

            // Third pass. It computes the dryers, which need the washer results from the first
            // pass, and all types not handled earlier. Humidification needs THeiz and the heating
            // ratio set above.
            for (int index = 0; index < this.electricityDemand.Count; index++)        //Auslesen der Daten für den Wäschetrockner
            {

                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.ClotheDryer)
                {
                    // Drying choices 4, 5 and 6 take capacity, MEF and label rating as the mean
                    // over all clothes washer rows, linked or not. E.g. capacities of 0.08 and
                    // 0.10 give 0.09 and an averaging warning. The washer's NormDemandInput is
                    // what gets averaged into the dryer's label rating.
                    if (electricityDemand[index].Choice_DryingWith == 4 || electricityDemand[index].Choice_DryingWith == 5 || electricityDemand[index].Choice_DryingWith == 6)
                    {
                        int count_ClothesWasher = 0;
                        electricityDemand[index].CapacityOfClothesWasher_m3 = 0;
                        electricityDemand[index].ModifiedEnergyFactor = 0;
                        electricityDemand[index].LabeldEnergyRatingWashing_kWh_yr = 0;
                        for (int index2 = 0; index2 < this.electricityDemand.Count; index2++)//Gesucht wird die Clothes-Washer-Datei
                        {
                            if (electricityDemand[index2].ApplicationType == (int)c_Electicity.etypes.ClotheWasher)
                            {
                                electricityDemand[index].CapacityOfClothesWasher_m3 += electricityDemand[index2].CapacityOfClothesWasher_m3;
                                electricityDemand[index].ModifiedEnergyFactor += electricityDemand[index2].ModifiedEnergyFactor;
                                electricityDemand[index].LabeldEnergyRatingWashing_kWh_yr += electricityDemand[index2].NormDemandInput;
                                count_ClothesWasher++;
                            }
                        }
                        // With no washer rows, both sums and count are 0, so these divisions give
                        // NaN. The block below then replaces all three values with defaults.
                        electricityDemand[index].CapacityOfClothesWasher_m3 /= count_ClothesWasher;
                        electricityDemand[index].ModifiedEnergyFactor /= count_ClothesWasher;
                        electricityDemand[index].LabeldEnergyRatingWashing_kWh_yr /= count_ClothesWasher;
                        if (count_ClothesWasher > 1) { addwarning((int)e_warnings.InternalLoads, "Internal Loads: Clothes dryer capacity and MEF averaged"); }
                        // Defaults when no washer row exists: the 2.874 ft³ capacity also used for
                        // washers, an MEF of 0.817 and a rating of 704, plus a warning.
                        if (count_ClothesWasher == 0)
                        {
                            addwarning((int)e_warnings.InternalLoads, "Internal Loads: Clothes dryer is used, but not clothes washer");
                            electricityDemand[index].CapacityOfClothesWasher_m3 = c_UNIT.convert(UNIT_id.m3__ft3, 2.874, UNIT_SYSTEM.IP);
                            electricityDemand[index].ModifiedEnergyFactor = 0.817;
                            electricityDemand[index].LabeldEnergyRatingWashing_kWh_yr = 704;
                        }
                    }

                    // Certification dryer with choice 4, 5 or 6. It uses the same per-household
                    // reference quantity as the washer, then a formula driven by the averaged
                    // washer data and the dryer's own norm demand.
                    if (this.Check_CertificationCriteria_PHIUS2018andLater() == true && (electricityDemand[index].Choice_DryingWith == 4 || electricityDemand[index].Choice_DryingWith == 5 || electricityDemand[index].Choice_DryingWith == 6))
                    {
                        //Reference Quantity Dishwashing, Phius 2018: (residents per dishwasher minus 1)
                        if (electricityDemand[index].ReferenceQuantityTypeChoice == 1)
                        {
                            electricityDemand[index].ReferenceQuantity = (NumberOfOccupants - NumberOfHouseholds) / NumberOfHouseholds;
                        }
                        else
                        {
                            if (!double.IsNaN(electricityDemand[index].ZoneOccupancyQuantity))
                            {
                                electricityDemand[index].ReferenceQuantity = (electricityDemand[index].ZoneOccupancyQuantity - NumberOfHouseholds) / NumberOfHouseholds;
                            }
                        }
                        if (electricityDemand[index].ReferenceQuantity == 5) { electricityDemand[index].ReferenceQuantity = electricityDemand[index].Check_Used; }
                        if (electricityDemand[index].ReferenceQuantity <= 0) { electricityDemand[index].ReferenceQuantity = 1; }
                        // A zero utilization factor defaults to 1.18. Otherwise the FU pulled from
                        // the linked appliance in the second pass is kept.
                        if (electricityDemand[index].UtilizationFactor == 0) { electricityDemand[index].UtilizationFactor = 1.18; }

                        // NormDemand mirrors the entered value so that reports show the figure
                        // used in the formula.
                        electricityDemand[index].NormDemand = electricityDemand[index].NormDemandInput; // CEE Tier

                        //Useful Energy
                        double NormEnergie = 12.5 * (164 + 46.5 * electricityDemand[index].ReferenceQuantity) * electricityDemand[index].UtilizationFactor / electricityDemand[index].NormDemandInput *
                            (c_UNIT.convert(UNIT_id.m3__ft3, electricityDemand[index].CapacityOfClothesWasher_m3, UNIT_SYSTEM.SI) / electricityDemand[index].ModifiedEnergyFactor - electricityDemand[index].LabeldEnergyRatingWashing_kWh_yr / 392) /
                            (0.2184 * (c_UNIT.convert(UNIT_id.m3__ft3, electricityDemand[index].CapacityOfClothesWasher_m3, UNIT_SYSTEM.SI) * 4.08 + 0.24));
                        // NormEnergie above is the electric dryer energy per household. Example:
                        // quantity 2, factor 1.18, NormDemandInput 3.93, capacity term 2.874, MEF
                        // 0.817 and rating 704. Then 12.5 * 257 * 1.18 / 3.93 ≈ 964.6, times
                        // (3.5177 - 1.7959) ≈ 1660.8, divided by 0.2184 * 11.966 ≈ 2.613 gives ≈
                        // 635.5 kWh/a. NormEnergie2 holds the gas part and stays 0 unless the
                        // choice is 6.
                        double NormEnergie2 = 0;

                        // Choice 6 splits the figure. NormEnergie2 is taken from NormEnergie
                        // before NormEnergie is scaled down, so the two lines must stay in this
                        // order. With EFdry_g 3.01 the ratio term is 1, and 635.5 gives
                        // NormEnergie2 ≈ 635.5 * 3412 * 0.93 / 100000 ≈ 20.17 and NormEnergie ≈
                        // 44.5.
                        if (electricityDemand[index].Choice_DryingWith == 6)
                        {
                            NormEnergie2 = NormEnergie * 3412 * (1 - 0.07) * (3.01 / electricityDemand[index].EFdry_g) / 100000;
                            NormEnergie *= 0.07 * (3.01 / electricityDemand[index].EFdry_g);
                        }

                        //Different total behavior for different appliances, therefor variation needed (different fractions).
                        if (electricityDemand[index].ReferenceQuantityTypeChoice == 1)
                        {
                            // Both parts are scaled by NumberOfHouseholds, under the same
                            // conditions as the washer and dishwasher.
                            NormEnergie *= NumberOfHouseholds;
                            NormEnergie2 *= NumberOfHouseholds;
                        }
                        else
                        {
                            if (!double.IsNaN(electricityDemand[index].ZoneOccupancyQuantity))
                            {
                                NormEnergie *= NumberOfHouseholds;
                                NormEnergie2 *= NumberOfHouseholds;
                            }
                        }

                        // Non-finite parts, e.g. from a zero EFdry_g, NormDemandInput or MEF, are
                        // set to 0 separately, so one bad part does not erase the other.
                        if (double.IsNaN(NormEnergie) || double.IsInfinity(NormEnergie))
                        {
                            NormEnergie = 0;
                        }
                        if (double.IsNaN(NormEnergie2) || double.IsInfinity(NormEnergie2))
                        {
                            NormEnergie2 = 0;
                        }
                        // Continuing the example: 20.165 / 0.0341295634 ≈ 590.8, so the useful
                        // energy is 44.5 + 590.8 ≈ 635.3, close to the figure before the split.
                        electricityDemand[index].UsefulEnergy_kWh_a = NormEnergie + NormEnergie2 / 0.0341295634; // 0.0341295634=FUELHEAT_total_1; umgerechnete Teile (Umrechnung von kWh/a auf W/m²) für die Final Energy Auslesung aus der Design Datei

                        electricityDemand[index].ElectricityDemand_kWh_a = NormEnergie;
                        electricityDemand[index].NonElectricDemand_kWh_a = NormEnergie2 / 0.0341295634;
                        // The fractions follow from the two demands and are left unchanged when
                        // both are 0. In the example this gives 44.5 / 635.3 ≈ 0.07 electric and
                        // 0.93 non-electric.
                        if ((electricityDemand[index].NonElectricDemand_kWh_a + electricityDemand[index].ElectricityDemand_kWh_a) != 0)
                        {
                            electricityDemand[index].ElectricFraction = electricityDemand[index].ElectricityDemand_kWh_a / (electricityDemand[index].NonElectricDemand_kWh_a + electricityDemand[index].ElectricityDemand_kWh_a);  //electric fraction                            
                            electricityDemand[index].NonElectricFraction = electricityDemand[index].NonElectricDemand_kWh_a / (electricityDemand[index].NonElectricDemand_kWh_a + electricityDemand[index].ElectricityDemand_kWh_a);
                        }
                    }
                    else
                    {
                        //Useful Energy                                                             
                        //ResidualDampness
                        if (electricityDemand[index].ResidualDampness == 0 || double.IsNaN(electricityDemand[index].ResidualDampness) || electricityDemand[index].ResidualDampness > 1)
                        {
                            electricityDemand[index].ResidualDampness = 0.6;
                        }
                        // UtilizationFactor = (dampness + 0.1) / 0.8, e.g. 0.6 gives 0.875. A
                        // negative dampness falls through to a factor of 1.
                        if (electricityDemand[index].ResidualDampness > 0)
                        {
                            electricityDemand[index].UtilizationFactor = (electricityDemand[index].ResidualDampness + 0.1) / 0.8;
                        }
                        else { electricityDemand[index].UtilizationFactor = 1; }
                        // Drying choice 1 gets zero useful and electric energy; every other choice
                        // uses the generic product with the factor above.
                        if (electricityDemand[index].Choice_DryingWith != 1)
                        {
                            electricityDemand[index].UsefulEnergy_kWh_a = electricityDemand[index].NormDemand * electricityDemand[index].UtilizationFactor * electricityDemand[index].Frequency * electricityDemand[index].ReferenceQuantity;
                        }
                        else { electricityDemand[index].UsefulEnergy_kWh_a = 0; }

                        // Only choice 6 adds gas: GasConsumption scaled by the same factor,
                        // frequency and quantity as the electric part. Every other choice sets the
                        // non-electric demand to 0.
                        if (electricityDemand[index].Choice_DryingWith == 6)
                        {
                            electricityDemand[index].NonElectricDemand_kWh_a = (electricityDemand[index].GasConsumption) * electricityDemand[index].UtilizationFactor * electricityDemand[index].Frequency * electricityDemand[index].ReferenceQuantity;
                        }
                        else { electricityDemand[index].NonElectricDemand_kWh_a = 0; }

                        //Electric Fraction
                        electricityDemand[index].ElectricityDemand_kWh_a = electricityDemand[index].UsefulEnergy_kWh_a;
                        // Fractions are recomputed from the two demands and keep their previous
                        // values when both are 0, e.g. for choice 1.
                        if ((electricityDemand[index].NonElectricDemand_kWh_a + electricityDemand[index].ElectricityDemand_kWh_a) != 0)
                        {
                            electricityDemand[index].ElectricFraction = electricityDemand[index].ElectricityDemand_kWh_a / (electricityDemand[index].NonElectricDemand_kWh_a + electricityDemand[index].ElectricityDemand_kWh_a);  //electric fraction
                            electricityDemand[index].NonElectricFraction = electricityDemand[index].NonElectricDemand_kWh_a / (electricityDemand[index].NonElectricDemand_kWh_a + electricityDemand[index].ElectricityDemand_kWh_a);
                        }
                    }

                    //prim energie value
                    electricityDemand[index].PrimaryEnergyDemand1_kWh_a = electricityDemand[index].ElectricityDemand_kWh_a * this.PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                    // Dryer non-electric demand is always priced with the natural gas factor and
                    // labelled as natural gas, whichever branch produced it.
                    electricityDemand[index].PrimaryEnergyDemand2_kWh_a = electricityDemand[index].NonElectricDemand_kWh_a * this.PrimaryEnergyFactor_kWh_kWh.NaturalGas;
                    electricityDemand[index].PriamryEnergyFactor2_kWh_kWh = this.PrimaryEnergyFactor_kWh_kWh.NaturalGas;
                    electricityDemand[index].SourceEnergy_Name2 = "Natural Gas";
                    // Added up over all dryer rows.
                    // Despite the kg in the name it is multiplied by the g/kWh factor.
                    this.CO2_Equivalent_ClothesDrying_kg_kWh += electricityDemand[index].NonElectricDemand_kWh_a * this.CO2EmissionsFactor_g_kWh.NaturalGas;




                    // Certification dryers with choice 4, 5 or 6 use fixed gain shares. Choice 5
                    // counts 15 % of useful energy, choice 6 all electric demand plus 10 % of
                    // non-electric, and choice 4 all of the useful energy. Rows outside the
                    // envelope keep their previous gain.
                    if (this.Check_CertificationCriteria_PHIUS2018andLater() == true && (electricityDemand[index].Choice_DryingWith == 4 || electricityDemand[index].Choice_DryingWith == 5 || electricityDemand[index].Choice_DryingWith == 6))
                    {
                        //Sonderfall IHG
                        //https://www.bbsr-energieeinsparung.de/EnEVPraxisinfo/Hilfsmittel/Berechnungstool/EnEV_NWG/online_tool/indexfd8e.html?otherContent=160-02.html
                        //20-01-24 IHG hinzugefügt
                        if (electricityDemand[index].Check_InThermalEnvelope == 1)
                        {
                            if (electricityDemand[index].Choice_DryingWith == 5) { electricityDemand[index].InternalHeatSource_W = electricityDemand[index].UsefulEnergy_kWh_a * 0.15 / UsedDuringTimePeriod_kh_a; }
                            if (electricityDemand[index].Choice_DryingWith == 6) { electricityDemand[index].InternalHeatSource_W = (electricityDemand[index].ElectricityDemand_kWh_a * 1.0 + electricityDemand[index].NonElectricDemand_kWh_a * 0.1) / UsedDuringTimePeriod_kh_a; }
                            if (electricityDemand[index].Choice_DryingWith == 4) { electricityDemand[index].InternalHeatSource_W = electricityDemand[index].UsefulEnergy_kWh_a * 1.0 / UsedDuringTimePeriod_kh_a; }
                        }
                        //Sonderfall END
                    }
                    else
                    {
                        //IHG normal clothesdryer
                        if (electricityDemand[index].Choice_DryingWith == 3) { Availability_ClothesDrying_1 = 0.9; }
                        else if (electricityDemand[index].Choice_DryingWith == 4) { Availability_ClothesDrying_1 = 0.7; }
                        else { Availability_ClothesDrying_1 = 1.0; }
                        // Other dryers: the class field Availability_ClothesDrying_1 is set per
                        // row to 0.9 for choice 3, 0.7 for choice 4 and 1.0 otherwise, so the last
                        // dryer row leaves its value behind. The non-electric part uses
                        // Availability_ClothesDrying_2 as it stands.
                        if (electricityDemand[index].Check_InThermalEnvelope == 1)
                        {
                            electricityDemand[index].InternalHeatSource_W = (electricityDemand[index].UsefulEnergy_kWh_a * Availability_ClothesDrying_1 + electricityDemand[index].NonElectricDemand_kWh_a * Availability_ClothesDrying_2) / UsedDuringTimePeriod_kh_a;
                        }
                    }
                }   //Ende Berechnung Waschtrockner

                //Humidification
                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Humidification)
                {
                    //Useful Energy
                    electricityDemand[index].UtilizationFactor = electricityDemand[index].ResidualDampness;
                    // UtilizationFactor is taken from ResidualDampness, and with an electric
                    // fraction of 0 the whole useful energy is non-electric. This row therefore
                    // adds nothing to the electricity totals.
                    electricityDemand[index].UsefulEnergy_kWh_a = electricityDemand[index].NormDemand * electricityDemand[index].UtilizationFactor * electricityDemand[index].Frequency * electricityDemand[index].ReferenceQuantity;
                    electricityDemand[index].ElectricFraction = 0;
                    electricityDemand[index].NonElectricFraction = 1 - electricityDemand[index].ElectricFraction;
                    // The non-electric demand below is useful energy * (1 + additional term) *
                    // MarginalPerformanceRatio_Heating * (1 - solar share). Choice 3 sets the
                    // additional term to -0.1. The solar share is 1 - THeiz / 365 when THeiz lies
                    // strictly between 0 and 365, e.g. 137.5 gives ≈ 0.623; otherwise it is 0.40.
                    electricityDemand[index].ElectricityDemand_kWh_a = electricityDemand[index].UsefulEnergy_kWh_a * electricityDemand[index].ElectricFraction;

                    //Additional_Humidification
                    //Get Additional_Humidification          
                    if (electricityDemand[index].Choice_DryingWith == 3) { Additional_Reduced_Demand_Humidification = -0.1; }
                    else { Additional_Reduced_Demand_Humidification = 0; }

                    //SolarFraction
                    if (THeiz > 0 && THeiz < 365 && !double.IsNaN(THeiz)) { SolarFraction_Humidification = 1 - (THeiz / 365); }
                    else { SolarFraction_Humidification = 0.40; }

                    //NonElectricDemand_kWh_a
                    electricityDemand[index].NonElectricDemand_kWh_a = electricityDemand[index].UsefulEnergy_kWh_a * electricityDemand[index].NonElectricFraction * (1 + Additional_Reduced_Demand_Humidification) * MarginalPerformanceRatio_Heating * (1 - SolarFraction_Humidification);

                    // Availability is 0.9 for choice 3, 0 for choice 4 and 1 otherwise. With 0 the
                    // row adds no gain at all.
                    if (electricityDemand[index].Choice_DryingWith == 3) { Availability_Humidification = 0.9; }
                    else if (electricityDemand[index].Choice_DryingWith == 4) { Availability_Humidification = 0.0; }
                    else { Availability_Humidification = 1.0; }
                    if (electricityDemand[index].Check_InThermalEnvelope == 1)
                    {
                        // The gain is negative, so humidification lowers IHG_Electricity_Total_W.
                        // It scales with the square of (1 -
                        // Humidification_IncludedInElectricBilanz), e.g. 0.5 gives a quarter of
                        // the full value. Rows outside the envelope get 0 explicitly.
                        electricityDemand[index].InternalHeatSource_W = -electricityDemand[index].UsefulEnergy_kWh_a *
                            Math.Pow(1 - Humidification_IncludedInElectricBilanz, 2) * Availability_Humidification / UsedDuringTimePeriod_kh_a;
                    }
                    else { electricityDemand[index].InternalHeatSource_W = 0; }
                }

                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Refrigerating)
                {
                    // Outside the envelope a refrigerator counts only 70 % of its norm-based
                    // energy and sets no gain; inside it counts 100 %.
                    if (electricityDemand[index].Check_InThermalEnvelope == 1) { electricityDemand[index].UtilizationFactor = 1; }
                    else { electricityDemand[index].UtilizationFactor = 0.7; }
                    electricityDemand[index].UsefulEnergy_kWh_a = electricityDemand[index].NormDemand * electricityDemand[index].UtilizationFactor * electricityDemand[index].Frequency * electricityDemand[index].ReferenceQuantity;
                    electricityDemand[index].ElectricFraction = 1;
                    electricityDemand[index].NonElectricFraction = 1 - electricityDemand[index].ElectricFraction;
                    electricityDemand[index].ElectricityDemand_kWh_a = electricityDemand[index].UsefulEnergy_kWh_a * electricityDemand[index].ElectricFraction;
                    if (electricityDemand[index].Check_InThermalEnvelope == 1)
                    {
                        electricityDemand[index].InternalHeatSource_W = electricityDemand[index].UsefulEnergy_kWh_a * Availability_Refrigerating / UsedDuringTimePeriod_kh_a;
                    }
                }

                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Freezing)
                {
                    // Freezers and combined units use 90 % outside the envelope instead of the
                    // refrigerator's 70 %.
                    if (electricityDemand[index].Check_InThermalEnvelope == 1) { electricityDemand[index].UtilizationFactor = 1; }
                    else { electricityDemand[index].UtilizationFactor = 0.9; }
                    electricityDemand[index].UsefulEnergy_kWh_a = electricityDemand[index].NormDemand * electricityDemand[index].UtilizationFactor * electricityDemand[index].Frequency * electricityDemand[index].ReferenceQuantity;
                    electricityDemand[index].ElectricFraction = 1;
                    electricityDemand[index].NonElectricFraction = 1 - electricityDemand[index].ElectricFraction;
                    electricityDemand[index].ElectricityDemand_kWh_a = electricityDemand[index].UsefulEnergy_kWh_a * electricityDemand[index].ElectricFraction;
                    if (electricityDemand[index].Check_InThermalEnvelope == 1)
                    {
                        electricityDemand[index].InternalHeatSource_W = electricityDemand[index].UsefulEnergy_kWh_a * Availability_Freezing / UsedDuringTimePeriod_kh_a;
                    }
                }

                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.CombinedUnit)
                {
                    if (electricityDemand[index].Check_InThermalEnvelope == 1) { electricityDemand[index].UtilizationFactor = 1; }
                    else { electricityDemand[index].UtilizationFactor = 0.9; }
                    electricityDemand[index].UsefulEnergy_kWh_a = electricityDemand[index].NormDemand * electricityDemand[index].UtilizationFactor * electricityDemand[index].Frequency * electricityDemand[index].ReferenceQuantity;
                    electricityDemand[index].ElectricFraction = 1;
                    electricityDemand[index].NonElectricFraction = 1 - electricityDemand[index].ElectricFraction;
                    electricityDemand[index].ElectricityDemand_kWh_a = electricityDemand[index].UsefulEnergy_kWh_a * electricityDemand[index].ElectricFraction;
                    if (electricityDemand[index].Check_InThermalEnvelope == 1)
                    {
                        electricityDemand[index].InternalHeatSource_W = electricityDemand[index].UsefulEnergy_kWh_a * Availability_CombinedUnit / UsedDuringTimePeriod_kh_a;
                    }
                }

                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Cooking)
                {
                    electricityDemand[index].UsefulEnergy_kWh_a = electricityDemand[index].NormDemand * electricityDemand[index].UtilizationFactor * electricityDemand[index].Frequency * electricityDemand[index].ReferenceQuantity;
                    // Choice 1 makes cooking fully electric. Any other choice makes it fully
                    // non-electric, priced with the natural gas factor.
                    if (electricityDemand[index].Choice_CookingWith == 1) { electricityDemand[index].ElectricFraction = 1; }
                    else { electricityDemand[index].ElectricFraction = 0; }
                    electricityDemand[index].NonElectricFraction = 1 - electricityDemand[index].ElectricFraction;
                    electricityDemand[index].ElectricityDemand_kWh_a = electricityDemand[index].UsefulEnergy_kWh_a * electricityDemand[index].ElectricFraction;
                    electricityDemand[index].NonElectricDemand_kWh_a = electricityDemand[index].UsefulEnergy_kWh_a * electricityDemand[index].NonElectricFraction;

                    //PrimaryEnergy
                    electricityDemand[index].PrimaryEnergyDemand1_kWh_a = electricityDemand[index].ElectricityDemand_kWh_a * this.PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                    electricityDemand[index].PrimaryEnergyDemand2_kWh_a = electricityDemand[index].NonElectricDemand_kWh_a * this.PrimaryEnergyFactor_kWh_kWh.NaturalGas;
                    electricityDemand[index].PriamryEnergyFactor2_kWh_kWh = this.PrimaryEnergyFactor_kWh_kWh.NaturalGas;
                    electricityDemand[index].SourceEnergy_Name2 = "Natural Gas";
                    // Cooking CO2 adds the electric demand times the electric-mix factor and the
                    // non-electric demand times the gas factor. The sum runs over all cooking rows
                    // since the reset at the start.
                    this.CO2_Equivalent_Cooking_kg_kWh = this.CO2_Equivalent_Cooking_kg_kWh + electricityDemand[index].ElectricityDemand_kWh_a * this.CO2EmissionsFactor_g_kWh.Electric_Mix;
                    this.CO2_Equivalent_Cooking_kg_kWh = this.CO2_Equivalent_Cooking_kg_kWh + electricityDemand[index].NonElectricDemand_kWh_a * this.CO2EmissionsFactor_g_kWh.NaturalGas;


                    if (electricityDemand[index].Check_InThermalEnvelope == 1)
                    {
                        electricityDemand[index].InternalHeatSource_W = electricityDemand[index].UsefulEnergy_kWh_a * Availability_Cooking / UsedDuringTimePeriod_kh_a;
                    }
                }

                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Lighting)
                {
                    // A NaN NormDemand is derived from the CFL share and written back to the row.
                    // E.g. a share of 0.75 gives 11 * 0.75 + 60 * 0.25 = 23.25.
                    if (double.IsNaN(electricityDemand[index].NormDemand))
                    {
                        electricityDemand[index].NormDemand = 11 * electricityDemand[index].PercentageCFLs + 60 * (1 - electricityDemand[index].PercentageCFLs);
                    }

                    electricityDemand[index].UsefulEnergy_kWh_a = electricityDemand[index].NormDemand * electricityDemand[index].UtilizationFactor * electricityDemand[index].Frequency * electricityDemand[index].ReferenceQuantity;
                    electricityDemand[index].ElectricFraction = 1;
                    electricityDemand[index].NonElectricFraction = 1 - electricityDemand[index].ElectricFraction;
                    electricityDemand[index].ElectricityDemand_kWh_a = electricityDemand[index].UsefulEnergy_kWh_a * electricityDemand[index].ElectricFraction;
                    if (electricityDemand[index].Check_InThermalEnvelope == 1)
                    {
                        electricityDemand[index].InternalHeatSource_W = electricityDemand[index].UsefulEnergy_kWh_a * Availability_Lighting / UsedDuringTimePeriod_kh_a;
                    }
                }

                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Electronic_Office)
                {
                    electricityDemand[index].UsefulEnergy_kWh_a = electricityDemand[index].NormDemand * electricityDemand[index].UtilizationFactor * electricityDemand[index].Frequency * electricityDemand[index].ReferenceQuantity;
                    electricityDemand[index].ElectricFraction = 1;
                    electricityDemand[index].NonElectricFraction = 1 - electricityDemand[index].ElectricFraction;
                    electricityDemand[index].ElectricityDemand_kWh_a = electricityDemand[index].UsefulEnergy_kWh_a * electricityDemand[index].ElectricFraction;
                    if (electricityDemand[index].Check_InThermalEnvelope == 1)
                    {
                        electricityDemand[index].InternalHeatSource_W = electricityDemand[index].UsefulEnergy_kWh_a * Availability_Electronics / UsedDuringTimePeriod_kh_a;
                    }
                }

                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Small_Appliances)
                {
                    electricityDemand[index].UsefulEnergy_kWh_a = electricityDemand[index].NormDemand * electricityDemand[index].UtilizationFactor * electricityDemand[index].Frequency * electricityDemand[index].ReferenceQuantity;
                    electricityDemand[index].ElectricFraction = 1;
                    electricityDemand[index].NonElectricFraction = 1 - electricityDemand[index].ElectricFraction;
                    electricityDemand[index].ElectricityDemand_kWh_a = electricityDemand[index].UsefulEnergy_kWh_a * electricityDemand[index].ElectricFraction;
                    if (electricityDemand[index].Check_InThermalEnvelope == 1)
                    {
                        electricityDemand[index].InternalHeatSource_W = electricityDemand[index].UsefulEnergy_kWh_a * Availability_SmallAppliances / UsedDuringTimePeriod_kh_a;
                    }
                }

                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.ExternalCharger || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Lighting_Residential_non_HB_Phius2025 || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Other_1)
                {
                    // These types take only ReferenceQuantity * NormDemand, ignoring
                    // UtilizationFactor and Frequency. Their fractions are not set here, and
                    // NonElectricDemand_kWh_a keeps whatever value the row already had.
                    electricityDemand[index].UsefulEnergy_kWh_a = electricityDemand[index].ReferenceQuantity * electricityDemand[index].NormDemand;
                    electricityDemand[index].ElectricityDemand_kWh_a = electricityDemand[index].UsefulEnergy_kWh_a;
                    if (electricityDemand[index].Check_InThermalEnvelope == 1)
                    {
                        electricityDemand[index].InternalHeatSource_W = electricityDemand[index].UsefulEnergy_kWh_a * Availability_Other / UsedDuringTimePeriod_kh_a;
                    }
                }
                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Other_2)
                {
                    // NormDemand is derived from the treated area in ft² and written back to the
                    // row. E.g. 150 m² ≈ 1614.6 ft² and quantity 3 give 0.8 * (413 + 1469.3 + 207)
                    // ≈ 1671.4 kWh/a.
                    electricityDemand[index].NormDemand = 0.8 * (413 + 0.91 * (TreatedFloorArea_m2 / (Math.Pow(12 * 0.0254, 2))) + 69 * electricityDemand[index].ReferenceQuantity);
                    electricityDemand[index].UsefulEnergy_kWh_a = electricityDemand[index].NormDemand;
                    electricityDemand[index].ElectricityDemand_kWh_a = electricityDemand[index].UsefulEnergy_kWh_a;
                    if (electricityDemand[index].Check_InThermalEnvelope == 1)
                    {
                        // The gain share is 1, so the full useful energy counts as gain. The three
                        // lighting formulas below do the same.
                        electricityDemand[index].InternalHeatSource_W = electricityDemand[index].UsefulEnergy_kWh_a * 1 / UsedDuringTimePeriod_kh_a;
                    }
                }

                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Lighting_Residential)
                {
                    // Parameter1 lowers the demand of the 80 % part through (4 - 3 * Parameter1) /
                    // 3.7. The quantity is in ft² when choice 6 or 7 was used. E.g. Parameter1 0.5
                    // and 1614.6 give base 455 + 1291.7 = 1746.7; then 0.8 * (0.8 * 0.6757 *
                    // 1746.7 + 0.2 * 1746.7) ≈ 1034.8 kWh/a.
                    electricityDemand[index].NormDemand = 0.8 * (0.8 * ((4 - 3 * electricityDemand[index].Parameter1) / 3.7) * (455 + 0.8 * (electricityDemand[index].ReferenceQuantity)) + 0.2 * (455 + 0.8 * (electricityDemand[index].ReferenceQuantity)));
                    electricityDemand[index].UsefulEnergy_kWh_a = electricityDemand[index].NormDemand;
                    electricityDemand[index].ElectricityDemand_kWh_a = electricityDemand[index].UsefulEnergy_kWh_a;
                    if (electricityDemand[index].Check_InThermalEnvelope == 1)
                    {
                        electricityDemand[index].InternalHeatSource_W = electricityDemand[index].UsefulEnergy_kWh_a * 1 / UsedDuringTimePeriod_kh_a;
                    }
                }

                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Lighting_Commercial)
                {
                    // Parameter1 blends between the full base and a quarter of it. E.g. a quantity
                    // of 10000 gives base 100 + 500 = 600, so 480 kWh/a at Parameter1 0 and 120 at
                    // Parameter1 1.
                    electricityDemand[index].NormDemand = 0.8 * ((100 + 0.05 * (electricityDemand[index].ReferenceQuantity)) * (1 - electricityDemand[index].Parameter1) + 0.25 * (100 + 0.05 * (electricityDemand[index].ReferenceQuantity)) * electricityDemand[index].Parameter1);
                    electricityDemand[index].UsefulEnergy_kWh_a = electricityDemand[index].NormDemand;
                    electricityDemand[index].ElectricityDemand_kWh_a = electricityDemand[index].UsefulEnergy_kWh_a;
                    if (electricityDemand[index].Check_InThermalEnvelope == 1)
                    {
                        electricityDemand[index].InternalHeatSource_W = electricityDemand[index].UsefulEnergy_kWh_a * 1 / UsedDuringTimePeriod_kh_a;
                    }
                }

                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.External_Lighting)
                {
                    // Fixed base of 100, reduced to 25 in proportion to Parameter1. E.g. 0.5 gives
                    // 0.8 * (50 + 12.5) = 50 kWh/a.
                    electricityDemand[index].NormDemand = 0.8 * (100 * (1 - electricityDemand[index].Parameter1) + 25 * electricityDemand[index].Parameter1);
                    electricityDemand[index].UsefulEnergy_kWh_a = electricityDemand[index].NormDemand;
                    electricityDemand[index].ElectricityDemand_kWh_a = electricityDemand[index].UsefulEnergy_kWh_a;
                    if (electricityDemand[index].Check_InThermalEnvelope == 1)
                    {
                        electricityDemand[index].InternalHeatSource_W = electricityDemand[index].UsefulEnergy_kWh_a * 1 / UsedDuringTimePeriod_kh_a;
                    }
                }
            }


            //calculation of energy demand Totals
            ElectricityDemand_Total_kWh_a = ElectricityDemand_AuxElectricity_kWh_a; //maybe fans and pumps have to be also calculated as ventilation electricity separate
            // The electricity total starts from ElectricityDemand_AuxElectricity_kWh_a, which
            // calc_auxelectricity was called for above. The other totals and category sums start
            // from 0.
            NonElectricDemand_Total_kWh_a = 0;
            IHG_Electricity_Total_W = 0;
            FinalEnergyDemand_LargeAppliances_kWh_a = 0;
            FinalEnergyDemand_Lighting_kWh_a = 0;
            FinalEnergyDemand_Miscellaneou_kWh_a = 0;
            for (int index = 0; index < electricityDemand.Count; index++)
            {
                // Sorts each row into BasicType 1 (large appliances), 2 (lighting) or 3
                // (miscellaneous) and sums its electric demand into that category. A type in none
                // of the lists, e.g. Other_4, keeps its previous BasicType and adds to no
                // category, but still enters the totals below.
                if
                    (
                    electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Dishwasher
                    || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.ClotheWasher
                    || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.ClotheDryer
                    || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Refrigerating
                    || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Freezing
                    || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.CombinedUnit
                    || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Cooking
                    || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.ExternalCharger
                    || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Humidification
                    )
                {
                    FinalEnergyDemand_LargeAppliances_kWh_a += electricityDemand[index].ElectricityDemand_kWh_a;
                    electricityDemand[index].BasicType = 1; //type from 1 to 3 to handle output data easier
                }
                if
                    (
                    electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Lighting
                    || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Lighting_Residential
                    || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Lighting_Commercial
                    || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.External_Lighting
                    || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Lighting_Residential_non_HB_Phius2025
                    )
                {
                    FinalEnergyDemand_Lighting_kWh_a += electricityDemand[index].ElectricityDemand_kWh_a;
                    electricityDemand[index].BasicType = 2;
                }
                if
                    (
                    electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Electronic_Office
                    || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Small_Appliances
                    || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Other_2
                    || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Other_1
                    )
                {
                    FinalEnergyDemand_Miscellaneou_kWh_a += electricityDemand[index].ElectricityDemand_kWh_a;
                    electricityDemand[index].BasicType = 3;
                }

                //Sum
                ElectricityDemand_Total_kWh_a = ElectricityDemand_Total_kWh_a + electricityDemand[index].ElectricityDemand_kWh_a;
                // Non-electric demand and gains are summed over every row, including types not
                // computed in this method, so such rows contribute whatever values they hold.
                NonElectricDemand_Total_kWh_a = NonElectricDemand_Total_kWh_a + electricityDemand[index].NonElectricDemand_kWh_a;
                IHG_Electricity_Total_W = IHG_Electricity_Total_W + electricityDemand[index].InternalHeatSource_W;

            }
            // calc_PE_value_part2 runs after the electricity totals are complete and before the
            // primary energy below, which reads the factors as they stand after this call.
            calc_PE_value_part2();

            // The primary total starts from PrimaryEnergyDemand_AuxElectricity_kWh_a, and each
            // row's two primary parts are added below.
            PrimaryEnergyDemand_Electricity_Total_kWh_a = PrimaryEnergyDemand_AuxElectricity_kWh_a;

            // Fourth pass. It recomputes each row's primary energy with the current factors.
            // Dishwashers and washers repeat the earlier expressions, and humidification gets no
            // electric part.
            for (int index = 0; index < this.electricityDemand.Count; index++)      //electricityDemand[index].PrimaryEnergyDemand1_kWh_a undoppelt wegen Abrechung 
            {
                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Dishwasher)
                {
                    electricityDemand[index].PrimaryEnergyDemand1_kWh_a = electricityDemand[index].ElectricityDemand_kWh_a * this.PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                    electricityDemand[index].PrimaryEnergyDemand2_kWh_a = electricityDemand[index].NonElectricDemand_kWh_a * this.PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh;
                    electricityDemand[index].PriamryEnergyFactor2_kWh_kWh = this.PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh;
                }
                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.ClotheWasher)
                {
                    electricityDemand[index].PrimaryEnergyDemand1_kWh_a = electricityDemand[index].ElectricityDemand_kWh_a * this.PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                    electricityDemand[index].PrimaryEnergyDemand2_kWh_a = electricityDemand[index].NonElectricDemand_kWh_a * this.PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh;
                    electricityDemand[index].PriamryEnergyFactor2_kWh_kWh = this.PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh;
                }
                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Humidification)
                {
                    electricityDemand[index].PrimaryEnergyDemand1_kWh_a = 0;
                    electricityDemand[index].PrimaryEnergyDemand2_kWh_a = electricityDemand[index].NonElectricDemand_kWh_a * this.PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh;
                    electricityDemand[index].PriamryEnergyFactor2_kWh_kWh = this.PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh;
                }
                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Refrigerating || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Freezing || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.CombinedUnit)
                {
                    electricityDemand[index].PrimaryEnergyDemand1_kWh_a = electricityDemand[index].ElectricityDemand_kWh_a * this.PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                    electricityDemand[index].PrimaryEnergyDemand2_kWh_a = 0;
                    // PriamryEnergyFactor2_kWh_kWh is filled even when the second demand is 0, so
                    // every listed row shows a factor.
                    electricityDemand[index].PriamryEnergyFactor2_kWh_kWh = this.PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh;
                }
                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Lighting || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Electronic_Office || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Small_Appliances || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.ExternalCharger || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Lighting_Residential_non_HB_Phius2025 || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Other_1)        //how to handle secondary energy consumption multiplicators, values I took from a article in holland (passipedia)
                {
                    electricityDemand[index].PrimaryEnergyDemand1_kWh_a = electricityDemand[index].ElectricityDemand_kWh_a * this.PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                    electricityDemand[index].PrimaryEnergyDemand2_kWh_a = 0;
                    electricityDemand[index].PriamryEnergyFactor2_kWh_kWh = this.PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh;
                }
                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Other_2 || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Lighting_Residential || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Lighting_Commercial || electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.External_Lighting)        //how to handle secondary energy consumption multiplicators, values I took from a article in holland (passipedia)
                {
                    electricityDemand[index].PrimaryEnergyDemand1_kWh_a = electricityDemand[index].ElectricityDemand_kWh_a * this.PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                    electricityDemand[index].PrimaryEnergyDemand2_kWh_a = 0;
                    electricityDemand[index].PriamryEnergyFactor2_kWh_kWh = this.PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh;
                }
                // Other_4 is priced here although it is in no BasicType list. Its primary energy
                // enters the total but none of the three source energy categories, unless the row
                // already had a BasicType.
                if (electricityDemand[index].ApplicationType == (int)c_Electicity.etypes.Other_4)
                {
                    electricityDemand[index].PrimaryEnergyDemand1_kWh_a = electricityDemand[index].ElectricityDemand_kWh_a * this.PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                    electricityDemand[index].PrimaryEnergyDemand2_kWh_a = 0;
                    electricityDemand[index].PriamryEnergyFactor2_kWh_kWh = this.PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh;
                }

                // NaN parts are set to 0 and stored on the row, so a single invalid row cannot
                // turn the whole primary total into NaN.
                if (double.IsNaN(electricityDemand[index].PrimaryEnergyDemand1_kWh_a))
                {
                    electricityDemand[index].PrimaryEnergyDemand1_kWh_a = 0;
                }
                if (double.IsNaN(electricityDemand[index].PrimaryEnergyDemand2_kWh_a))
                {
                    electricityDemand[index].PrimaryEnergyDemand2_kWh_a = 0;
                }

                //Sum
                this.PrimaryEnergyDemand_Electricity_Total_kWh_a = this.PrimaryEnergyDemand_Electricity_Total_kWh_a + electricityDemand[index].PrimaryEnergyDemand1_kWh_a;
                this.PrimaryEnergyDemand_Electricity_Total_kWh_a = this.PrimaryEnergyDemand_Electricity_Total_kWh_a + electricityDemand[index].PrimaryEnergyDemand2_kWh_a;
            }

            //Detail Values of prim energie for large Appliances, Lighting, Miscellaneous
            SourceEnergyDemand_LargeAppliances_kWh_a = 0;
            SourceEnergyDemand_Lighting_kWh_a = 0;
            SourceEnergyDemand_Miscellaneou_kWh_a = 0;
            for (int index = 0; index < electricityDemand.Count; index++)
            {
                // Large appliances sum only the first, electric primary part, while lighting and
                // miscellaneous add both parts. The non-electric primary energy of dishwashers,
                // washers, dryers, cooking and humidification is therefore left out of this
                // category.
                if (electricityDemand[index].BasicType == 1)
                {
                    SourceEnergyDemand_LargeAppliances_kWh_a = SourceEnergyDemand_LargeAppliances_kWh_a + electricityDemand[index].PrimaryEnergyDemand1_kWh_a;
                }
                if (electricityDemand[index].BasicType == 2)
                {
                    SourceEnergyDemand_Lighting_kWh_a = SourceEnergyDemand_Lighting_kWh_a + electricityDemand[index].PrimaryEnergyDemand1_kWh_a + electricityDemand[index].PrimaryEnergyDemand2_kWh_a;
                }
                if (electricityDemand[index].BasicType == 3)
                {
                    SourceEnergyDemand_Miscellaneou_kWh_a = SourceEnergyDemand_Miscellaneou_kWh_a + electricityDemand[index].PrimaryEnergyDemand1_kWh_a + electricityDemand[index].PrimaryEnergyDemand2_kWh_a;
                }
            }

            // Other Calculations
            Specific_ElectricityDemand_Total_kWh_m2a = ElectricityDemand_Total_kWh_a / TreatedFloorArea_m2;
            // All three specific values divide by TreatedFloorArea_m2, so an area of 0 gives
            // infinite or NaN results.
            Specific_NonElectricityDemand_Total_kWh_m2a = NonElectricDemand_Total_kWh_a / TreatedFloorArea_m2;
            Specific_PrimaryEnergyDemand_Electricity_Total_kWh_a = PrimaryEnergyDemand_Electricity_Total_kWh_a / TreatedFloorArea_m2;
            // The comparison uses the value rounded to one decimal, e.g. 12.34 becomes 12.3 and
            // passes a limit of 12.3. The result is stored as the strings "Ja" or "Nein".
            if (Math.Round(Specific_PrimaryEnergyDemand_Electricity_Total_kWh_a, 1) <= PrimaryEnergyRecommendedMaximumValue)
            {
                PrimaryEnergy_Empfehlung_Strom_erfüllt = "Ja";
            }
            else
            {
                PrimaryEnergy_Empfehlung_Strom_erfüllt = "Nein";
            }
        }
    }

}
