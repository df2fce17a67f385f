/*
 * Works out the average internal heat gains of a non-domestic building in watts, and checks
 * certificate limits. calc_IHG_nondom first fills per-person gains from the persons and
 * utilisationPattern lists. From the summed person gains it back-calculates an evaporation
 * correction. It then adds lighting, office equipment, kitchen appliances and cold-water pipe and
 * toilet-tank losses into IHG_Total_W and related fields of the partial class. calc_nachweis
 * compares the rounded heating demand and primary energy values with fixed limits, stores "ja" or
 * "nein", and rescales one primary energy value to the floor area in Nutzfläche_nach_EnEV.
 */
using System;
using System.Windows.Forms;


using Newtonsoft.Json.Linq;   // mit Zusatzthema: NuGet Paket "Newtonsoft.Json " einfügen! Kompatibel von version 2.0.0 -> 4.8

namespace passive
{
    // PE udn SJE berechnungsmathoden
    public partial class c_passive
    {
        /// <summary>
        /// Reads many scalar fields set elsewhere in the class (time spans, availabilities,
        /// temperatures, flags) and overwrites the IHG_* totals on every call.
        /// </summary>
        void calc_IHG_nondom()
        {
            double min_UtilisationHoursPerYear_h_a;
            double min_heatEmittedPerPerson_W;
            double num_anPe;
            for (int i = 0; i < persons.Count; i++)
            {
                // Defaults to index 0, so a person whose room category matches no pattern uses the
                // first pattern's values.
                int i_ID_RC =0;

                // Only the first pattern with a matching room category is used, because of the
                // break.
                for (int j = 0; j < utilisationPattern.Count; j++)
                {
                    if( persons[i].ID_RoomCategory == utilisationPattern[j].ID_RoomCategory )
                    {
                        i_ID_RC = j;
                        break;
                    }
                }

                // With no patterns at all the person is skipped and keeps whatever gain values it
                // already had, which still enter the sums below.
                if (utilisationPattern.Count == 0) continue;
                // An explicit occupant count takes priority. Otherwise occupants come from floor
                // area and occupancy density. If both are NaN, the person's fields are left
                // unchanged.
                if (!Double.IsNaN(persons[i].NumberOfOccupants))
                {
                    persons[i].UtilisationHoursPerYear_h_a = utilisationPattern[i_ID_RC].AnnualUtilizationHours_h_a;
                    persons[i].RelativePresence = 1 - utilisationPattern[i_ID_RC].RelativeAbsenteeism;
                    // Choice_ActivityOfPersons is 1-based, hence the -1 when indexing
                    // ActivityOfPersons.
                    persons[i].HeatEmittedPerPerson_W       = ActivityOfPersons[persons[i].Choice_ActivityOfPersons - 1];
                    // Example: 10 occupants × 100 W × 2000 h × 0.8 presence / 8760 h gives about
                    // 182.6 W averaged over the time span.
                    persons[i].AverageHeatEmittedByPersons_W    = persons[i].NumberOfOccupants * persons[i].HeatEmittedPerPerson_W * persons[i].UtilisationHoursPerYear_h_a * persons[i].RelativePresence / UsedInTimeSpan_h_a;
                }

                if (Double.IsNaN(persons[i].NumberOfOccupants) && !Double.IsNaN(utilisationPattern[i_ID_RC].AverageOccupancy_m2_Pers))
                {
                    persons[i].UtilisationHoursPerYear_h_a = utilisationPattern[i_ID_RC].AnnualUtilizationHours_h_a;
                    persons[i].RelativePresence = 1 - utilisationPattern[i_ID_RC].RelativeAbsenteeism;
                    // Converts m² per person into persons per m². For example, 10 m²/Pers gives
                    // 0.1, so a 200 m² zone holds 20 people.
                    double InverseOccupanceDensity_Pers_m2 = 1 / utilisationPattern[i_ID_RC].AverageOccupancy_m2_Pers;
                    persons[i].HeatEmittedPerPerson_W = ActivityOfPersons[persons[i].Choice_ActivityOfPersons - 1];
                    persons[i].AverageHeatEmittedByPersons_W = persons[i].FloorAreaOfUtilisationZone * InverseOccupanceDensity_Pers_m2 * persons[i].HeatEmittedPerPerson_W * persons[i].UtilisationHoursPerYear_h_a * persons[i].RelativePresence / UsedInTimeSpan_h_a;
                }
            }
            // Despite the "min" names, the two loops keep the largest hours and the largest
            // per-person heat, starting from 0. Evaporation_RelativePresence comes from the person
            // with the most hours, and on a tie the first one wins.
            min_UtilisationHoursPerYear_h_a = 0;
            min_heatEmittedPerPerson_W = 0;
            for (int i = 0; i < persons.Count; i++)
            {
                if (persons[i].UtilisationHoursPerYear_h_a > min_UtilisationHoursPerYear_h_a)
                {
                    min_UtilisationHoursPerYear_h_a = persons[i].UtilisationHoursPerYear_h_a;
                    Evaporation_RelativePresence = persons[i].RelativePresence;
                }
            }

            for (int i = 0; i < persons.Count; i++)
            {
                if (persons[i].HeatEmittedPerPerson_W > min_heatEmittedPerPerson_W)
                {
                    min_heatEmittedPerPerson_W = persons[i].HeatEmittedPerPerson_W;
                }
            }

            // Sums every person's average gain, including stale values of skipped persons.
            num_anPe = 0;

            for (int i = 0; i < persons.Count; i++)
            {
                num_anPe = num_anPe + persons[i].AverageHeatEmittedByPersons_W;
            }
            // Back-calculates one equivalent occupant count, rounded to whole persons. Example:
            // 182.6 W × 8760 / (0.8 × 2000 h × 100 W) = 10. A zero denominator yields NaN or
            // infinity, and NaN is cleared further down.
            Evaporation_NumberOfOccupants = Math.Round((num_anPe * UsedInTimeSpan_h_a) / (Evaporation_RelativePresence * min_UtilisationHoursPerYear_h_a * min_heatEmittedPerPerson_W), 0);
            // Same formula as the per-person gain, but uses the evaporation heat rate per person.
            Evaporation_AverageHeatEmittedByPersons_W = Evaporation_NumberOfOccupants * Evaporation_HeatEmittedByPersons_W * min_UtilisationHoursPerYear_h_a * Evaporation_RelativePresence / UsedInTimeSpan_h_a;
            IHG_Persons_Total_W = 0;
            for (int i = 0; i < persons.Count; i++)
            {
                IHG_Persons_Total_W = IHG_Persons_Total_W + persons[i].AverageHeatEmittedByPersons_W;
            }
            // The evaporation value is added here and subtracted again for IHG_Persons_W. The
            // persons share therefore equals the plain sum of person gains, and evaporation enters
            // the total once, as a negative term.
            IHG_Persons_Total_W = IHG_Persons_Total_W + Evaporation_AverageHeatEmittedByPersons_W;

            // Reset on each call because the lighting and kitchen sections add into these
            // accumulators.
            IHG_Electricity_Total_W = 0;
            IHG_NoNElectricity_Total_W = 0;

            // #### 
            // ####    Lighting Zones
            // #### 

            LightingZone_Total_UsefullEnergy_kWh_a = 0;

            // Every lighting zone counts, with no thermal-envelope filter.
            for (int i = 0; i < lightingZone.Count; i++)
            {                   
                LightingZone_Total_UsefullEnergy_kWh_a = LightingZone_Total_UsefullEnergy_kWh_a + lightingZone[i].ElectricityDemand_kWh_a;
            }

            // kWh per year divided by thousand hours per year gives W. For example, 8760 kWh/a at
            // availability 1 over 8.76 kh/a gives 1000 W.
            IHG_Lighting_Total_W = LightingZone_Total_UsefullEnergy_kWh_a * Availability_Lighting / UsedInTimePeriod_kh_a;
            IHG_Electricity_Total_W = IHG_Electricity_Total_W + IHG_Lighting_Total_W;

            // #### 
            // ####    Büro technik
            // #### 
            OfficeEquipment_Total_UsefullEnergy_kWh_a = 0;

            for (int i = 0; i < officeEquipment.Count; i++)
            {
                // Only equipment flagged 1 as inside the thermal envelope counts. For each such
                // item, both normal and energy-saving-mode energy are added.
                if (officeEquipment[i].Check_InThermalEnvelope == 1)
                {
                    OfficeEquipment_Total_UsefullEnergy_kWh_a = OfficeEquipment_Total_UsefullEnergy_kWh_a + officeEquipment[i].UsefulEnergy_kWh_a;
                    OfficeEquipment_Total_UsefullEnergy_kWh_a = OfficeEquipment_Total_UsefullEnergy_kWh_a + officeEquipment[i].UsefulEnergy_EnergySavingMode_kWh_a;
                }
            }

            IHG_OfficeEquipment_Total_W = OfficeEquipment_Total_UsefullEnergy_kWh_a * Availability_OfficeEquipment / UsedInTimePeriod_kh_a;
            IHG_Electricity_Total_W = IHG_Electricity_Total_W + IHG_OfficeEquipment_Total_W;

            // #### 
            // ####    Küche 
            // #### 

            IHG_NonDomCooking_Total_W = 0;
            IHG_NonDomCooling_Total_W = 0;
            IHG_NonDomDishwashing_Total_W = 0;
            IHG_NonDomOther_Total_W = 0;

            for (int i = 0; i < nonDomAuxElectricity.Count; i++)
            {
                if (nonDomAuxElectricity[i].Check_InThermalEnvelope == 1)
                {
                    // Types 1 to 3 are handled explicitly, and any other value falls into Other.
                    if (nonDomAuxElectricity[i].ApplicationType == 1)   /* cooking */
                    {
                        IHG_NonDomCooking_Total_W = IHG_NonDomCooking_Total_W + nonDomAuxElectricity[i].UsefulEnergy_kWh_a * Availability_Cooking / UsedInTimePeriod_kh_a;
                        // The category total takes the full energy, while the electric and
                        // non-electric totals each take only their fraction of it.
                        IHG_Electricity_Total_W = IHG_Electricity_Total_W + nonDomAuxElectricity[i].ElectricFraction * nonDomAuxElectricity[i].UsefulEnergy_kWh_a * Availability_Cooking / UsedInTimePeriod_kh_a;
                        IHG_NoNElectricity_Total_W = IHG_NoNElectricity_Total_W + nonDomAuxElectricity[i].NonElectricFraction * nonDomAuxElectricity[i].UsefulEnergy_kWh_a * Availability_Cooking / UsedInTimePeriod_kh_a; ;
                    }
                    else if (nonDomAuxElectricity[i].ApplicationType == 2) /* dishwashing except dishwasher */
                    {
                        IHG_NonDomDishwashing_Total_W = IHG_NonDomDishwashing_Total_W + nonDomAuxElectricity[i].UsefulEnergy_kWh_a * Availability_Dishwashing / UsedInTimePeriod_kh_a;
                        IHG_Electricity_Total_W = IHG_Electricity_Total_W + nonDomAuxElectricity[i].ElectricFraction * nonDomAuxElectricity[i].UsefulEnergy_kWh_a * Availability_Dishwashing / UsedInTimePeriod_kh_a;
                        IHG_NoNElectricity_Total_W = IHG_NoNElectricity_Total_W + nonDomAuxElectricity[i].NonElectricFraction * nonDomAuxElectricity[i].UsefulEnergy_kWh_a * Availability_Dishwashing / UsedInTimePeriod_kh_a;
                    }
                    else if (nonDomAuxElectricity[i].ApplicationType == 3) /*refrigerators and freezers */
                    {
                        IHG_NonDomCooling_Total_W = IHG_NonDomCooling_Total_W + nonDomAuxElectricity[i].UsefulEnergy_kWh_a * Availability_Refrigerating / UsedInTimePeriod_kh_a;
                        // Refrigeration goes entirely into the electricity total, with no fraction
                        // split.
                        IHG_Electricity_Total_W = IHG_Electricity_Total_W + nonDomAuxElectricity[i].UsefulEnergy_kWh_a * Availability_Refrigerating / UsedInTimePeriod_kh_a;
                    }
                    else   /* Other */
                    {
                        // Other appliances feed only their own total, not the electric or
                        // non-electric totals.
                        IHG_NonDomOther_Total_W = IHG_NonDomOther_Total_W + nonDomAuxElectricity[i].UsefulEnergy_kWh_a * Availability_NonDomOther / UsedInTimePeriod_kh_a;
                    }
                }
            }

            // Koldwater

            Diff_ColdWaterTemp_RoomTemp_K = 12 - InteriorTemperature_degreeC;

            // As with persons, index 0 is the fallback when no pattern matches
            // ColdWater_RoomCategory.
            int i_ID_UP = 0;

            for (int i = 0; i < utilisationPattern.Count; i++)
            {
                if (ColdWater_RoomCategory == utilisationPattern[i].ID_RoomCategory)
                {
                    i_ID_UP = i;
                    break;
                }
            }
            // Without patterns, the occupied days keep their previous value.
            if(utilisationPattern.Count >0)
            {
                OccupiedDaysPerYear_Coldwater_d_a = utilisationPattern[i_ID_UP].AnnualUtilizationDays_day_a;
            }
                
            // Built from constants only, so it is identical on every call.
            HeatLossToiletTank_W_Kcount = Math.Pow(0.006, 0.6666666666666666) * 6 * 0.5;

            // Default toilet count for school use, from four rounded-up terms. Example with 100
            // occupants: 3 + 2×3 + 1×2 + 1 = 12.
            Count_Toilet_SchoolUtilization = Math.Ceiling(NumberOfOccupants / 2 / 20) + Math.Ceiling(NumberOfOccupants / 2 / 40) * 3 + Math.Ceiling(NumberOfOccupants / 25 / 15) * 2 + Math.Ceiling(NumberOfOccupants / 25 / 10);

            // Flag 1 selects the school default. Any other value uses the entered number of WCs.
            if (Coldwater_Check_DefaultSchool == 1)
            { Count_Toilets_Calculation = Count_Toilet_SchoolUtilization; }
            else
            { Count_Toilets_Calculation = ColdWater_NumberOfWCs; }

            // Pipe length is the rounded-up square root of the floor area plus 2 m per toilet. For
            // example, 400 m² with 12 toilets gives 20 + 24 = 44 m.
            LengthToiletColdwaterPipe_m = Math.Ceiling(Math.Sqrt(TreatedFloorArea_m2)) + Count_Toilets_Calculation * 2;
            // Tank water is 6 litres per toilet in m³, plus the pipe volume as length × π × r²
            // with r = 0.0125 m. Example: 0.072 + 44 × π × 0.00015625 ≈ 0.094 m³.
            WaterVolumeColdwater_Pipe_ToiletTank_m3 = Count_Toilets_Calculation * 6 / 1000 + LengthToiletColdwaterPipe_m * Math.PI * Math.Pow(12.5 / 1000, 2);
            // The temperature difference is 12 minus the room temperature. It is negative whenever
            // the room is warmer than 12 °C, which makes this loss negative, acting as a heat
            // sink.
            HeatLossColdWaterNight_W = WaterVolumeColdwater_Pipe_ToiletTank_m3 * Diff_ColdWaterTemp_RoomTemp_K * HeatCapacityColdwater_Wh_1K / 24 * 1000;

            if (utilisationPattern.Count > 0)
            {
                // Without patterns, the daily hours keep their previous value.
                UtilizationHours_Per_UtilizationDay_Coldwater = utilisationPattern[i_ID_UP].DailyUtilizationHours_h_day;
            }

            Count_ToiletTanks = Count_Toilets_Calculation;
            // Daytime loss is pipe length × ψ-value plus tanks × per-tank coefficient, weighted by
            // the fraction of the day in use.
            HeatLossColdWaterDay_W = UtilizationHours_Per_UtilizationDay_Coldwater / 24 * Diff_ColdWaterTemp_RoomTemp_K * (LengthToiletColdwaterPipe_m * PSI_Value_ColdWaterToiletDistribution_W_Km + Count_ToiletTanks * HeatLossToiletTank_W_Kcount);

            // ColdWater_Check_Used multiplies the whole term, so 0 removes the cold-water
            // contribution.
            IHG_ColdWater_W = ColdWater_Check_Used * OccupiedDaysPerYear_Coldwater_d_a * (HeatLossColdWaterNight_W + HeatLossColdWaterDay_W) * Availability_ColdWater / UsedInPeriod_coldwater;

            IHG_Total_W = 0;

            // NaN person or evaporation totals, for example from a zero denominator in the
            // equivalent occupant count, are replaced by 0 so the sum stays numeric. The other
            // terms are not checked.
            if (Double.IsNaN(IHG_Persons_Total_W))
            { IHG_Persons_Total_W = 0; }

            if (Double.IsNaN(Evaporation_AverageHeatEmittedByPersons_W))
            { Evaporation_AverageHeatEmittedByPersons_W = 0; }


            IHG_Persons_W = IHG_Persons_Total_W - Evaporation_AverageHeatEmittedByPersons_W;
            IHG_EvaporationPersons_W = -1 * Evaporation_AverageHeatEmittedByPersons_W;
            IHG_Total_W = IHG_Total_W
            + IHG_Persons_W
            + IHG_EvaporationPersons_W
            + IHG_OfficeEquipment_Total_W
            + IHG_Lighting_Total_W
            + IHG_NonDomCooking_Total_W
            + IHG_NonDomCooling_Total_W
            + IHG_NonDomDishwashing_Total_W
            + IHG_NonDomOther_Total_W
            + IHG_ColdWater_W
            + IHG_AuxElectricity_Total_W;

            // Process loads are given in kWh per year and added, converted to W, only when
            // positive.
            if (IHG_ProcessLoads_kWh_a > 0)
            {
                IHG_Total_W = IHG_Total_W + IHG_ProcessLoads_kWh_a / UsedInTimePeriod_kh_a;
            }

            // Only when the choice is 2 is the specific power overwritten. Otherwise it keeps its
            // previous value.
            if (Choice_TypeOfValuesUsed == 2)
            {
                SpecificPowerInternal_W_m2 = IHG_Total_W / TreatedFloorArea_m2;
            }
        }

        // ###############################################################
        // ##                                                           ##
        // ##         Berechnung Zertifikat - Nachweis                  ##
        // ##                                                           ##
        // ###############################################################
        //

        void calc_nachweis()
        {
            //  ###############################################################
            //  ##       Entspricht der Berechnete spez. Heizwärmebedarf     ##
            //  ##          dem Passivhaus Standard?                         ##
            //  ##                                                           ##
            if (Math.Round(SpecificHeatingDemand_kWh_m2a, 0) <= 15)
            {
                // Rounding uses .NET's default round-half-to-even. For example, 15.4 and 14.5
                // pass, while 15.5 rounds to 16 and fails.
                Zertifikat_Heizwärme = "ja";
            }
            else
            {
                // A NaN heating demand stays NaN after rounding and fails the comparison, so it
                // also ends up here.
                Zertifikat_Heizwärme = "nein";
            }
            //  ##                             Ende der Abfrage              ##
            //  ###############################################################

            //  ###############################################################
            //  ##       Entspricht der Berechnete spez. PE-Kennwert         ##
            //  ##          dem Passivhaus Standard?                         ##
            //  ##                       Anforderungen                       ##
            //  ##                 Klimazone: kälter (Deutschland)           ##
            //  ##                         PE < 120                          ##
            //  ##                                                           ##

            if (Math.Round(PE_Kennwert_WW_Heizung_Cooling_Hilfs_Haushalts_Strom, 0) <= 120)
            {
                // Same rounding as the heating check. For example, 120.5 rounds to 120 and passes,
                // while 121.5 rounds to 122 and fails.
                Zertifikat_PE_Kennwert = "ja";
            }
            else
            {
                // As with the heating check, a NaN value fails the comparison and lands here.
                Zertifikat_PE_Kennwert = "nein";
            }

            //  ##                             Ende der Abfrage              ##
            //  ###############################################################

            //  ###############################################################
            //  ##                        PE-Kennwert                        ##
            //  ##                     nach EnEV Räumen                      ##
            //  ##                                                           ##

            PE_Kennwert_WW_Heizung_Hilfsstrom_EnEV = TreatedFloorArea_m2 * PE_Kennwert_WW_Heizung_Hilfsstrom / Nutzfläche_nach_EnEV;
            //  ##                             Ende der Abfrage              ##
            //  ###############################################################
        }

        
    }
}
