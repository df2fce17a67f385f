/*
 * Works out internal heat gains for a non-domestic building as mean watts, and holds helpers that
 * append rows and compute a per-metre pipe heat loss coefficient. add_persons and other list
 * filling must run before calc_IHG_nondom, which reads those lists along with divisor and
 * availability fields that are not set in this file. It derives heat from persons, subtracts an
 * evaporation share, then adds lighting, office equipment, kitchen and other appliance energy and
 * a cold-water term into IHG_Total_W. When Choice_TypeOfValuesUsed is 2 it also turns that total
 * into a per-area value, and it always turns the per-area value into annual heat per square metre.
 */
using System;
using System.Collections.Generic;

namespace phpp
{
    public partial class c_phpp
    {
        public double IHG_Persons_W;
        public double IHG_ColdWater_W;
        public double IHG_EvaporationPersons_W;
        public double IHG_Total_W;
        /// <summary>
        /// Filled at the very end of calc_IHG_nondom from HeatingPeriod_d and
        /// SpecificPowerInternal_W_m2, so it is only current after that method has run.
        /// </summary>
        private double HeatAvailableFromInternalSources_kWh_m2a;
        private double HeatingPeriod_d;
        /// <summary>
        /// Not computed in this file; calc_IHG_nondom only adds whatever value it holds into
        /// IHG_Total_W.
        /// </summary>
        public double IHG_AuxElectricity_Total_W;
        public double NumberOfOccupants;
        public double IHG_Electricity_Total_W;
        public double IHG_NoNElectricity_Total_W;
        /// <summary>
        /// Taken from the persons row with the strictly largest annual utilisation hours; when
        /// hours tie, the first such row wins.
        /// </summary>
        private double Evaporation_RelativePresence;
        private double Evaporation_NumberOfOccupants;
        private double Evaporation_AverageHeatEmittedByPersons_W;
        private double IHG_Persons_Total_W;
        private double LightingZone_Total_UsefullEnergy_kWh_a;
        private double IHG_Lighting_Total_W;
        private double OfficeEquipment_Total_UsefullEnergy_kWh_a;
        private double IHG_OfficeEquipment_Total_W;
        private double IHG_NonDomCooking_Total_W;
        private double IHG_NonDomDishwashing_Total_W;
        private double IHG_NonDomCooling_Total_W;
        private double IHG_NonDomOther_Total_W;
        /// <summary>
        /// A value of 1 uses the toilet count derived from NumberOfOccupants; any other value uses
        /// ColdWater_NumberOfWCs.
        /// </summary>
        public int Coldwater_Check_DefaultSchool;
        private double Diff_ColdWaterTemp_RoomTemp_K;
        private double OccupiedDaysPerYear_Coldwater_d_a;
        private double Count_Toilet_SchoolUtilization;
        private double Count_Toilets_Calculation;
        private double LengthToiletColdwaterPipe_m;
        private double WaterVolumeColdwater_Pipe_ToiletTank_m3;
        private double HeatLossColdWaterNight_W;
        private double UtilizationHours_Per_UtilizationDay_Coldwater;
        private double Count_ToiletTanks;
        private double HeatLossToiletTank_W_Kcount;
        private double HeatLossColdWaterDay_W;
        private double Availability_ColdWater;
        public List<c_Lighting_Zone> lightingZone;
        public List<c_OfficeEquipment> officeEquipment;
        public List<c_NonDomAuxElectricity> nonDomAuxElectricity;
        public double TreatedFloorArea_m2;
        /// <summary>
        /// Only the value 2 makes calc_IHG_nondom overwrite SpecificPowerInternal_W_m2; otherwise
        /// the preset per-area value is kept and used.
        /// </summary>
        public int Choice_TypeOfValuesUsed;
        public double InteriorTemperature_degreeC;
        public double SpecificPowerInternal_W_m2;
        public List<c_UtilizationPattern> utilisationPattern;
        public double ThermalConductivity_W_mK;
        public double Availability_Dishwashing;
        private double Availability_Refrigerating;
        private double Availability_Cooking;
        private double Availability_Lighting;
        public List<c_Persons> persons;
        /// <summary>
        /// Indexed with Choice_ActivityOfPersons minus one, so choices start at 1 and a choice of 0
        /// or one beyond the array length throws.
        /// </summary>
        public double[] ActivityOfPersons;
        /// <summary>
        /// Divisor that turns annual person-hours times watts into a mean power; calc_IHG_nondom
        /// reads it but does not set it.
        /// </summary>
        private double UsedInTimeSpan_h_a;
        public double Evaporation_HeatEmittedByPersons_W;
        /// <summary>
        /// Divisor for annual kWh values; kWh per year divided by thousands of hours per year gives
        /// watts.
        /// </summary>
        private double UsedInTimePeriod_kh_a;
        private double Availability_OfficeEquipment;
        private double Availability_NonDomOther;
        /// <summary>
        /// Matched against utilisationPattern to pick the days and daily hours used for the
        /// cold-water term.
        /// </summary>
        public int ColdWater_RoomCategory;
        /// <summary>
        /// Used as a plain multiplier, so 0 removes the cold-water gain entirely and 1 keeps it.
        /// </summary>
        public int ColdWater_Check_Used;
        public double ColdWater_NumberOfWCs;
        private double HeatCapacityColdwater_Wh_1K;
        private double PSI_Value_ColdWaterToiletDistribution_W_Km;
        private double UsedInPeriod_coldwater;
        public List<c_hydronicHeating> hydronicHeating;
        public List<c_dhwDistribution> dhwDistribution;

        /// <summary>
        /// Only stores the row; heat values on it are filled later by calc_IHG_nondom. A NaN
        /// occupant count makes that method derive occupants from floor area and the pattern's area
        /// per person instead.
        /// </summary>
        public void add_persons(int ID_RoomCategory_, int Choice_ActivityOfPersons_, double NumberOfOccupants_,
            double FloorAreaOfUtilisationZone_)
        {
            persons.Add(new c_Persons(ID_RoomCategory_, Choice_ActivityOfPersons_, NumberOfOccupants_,
                FloorAreaOfUtilisationZone_));
        }

        /// <summary>
        /// Totals every internal gain source into IHG_Total_W and SpecificPowerInternal_W_m2; it
        /// needs utilisationPattern to hold at least one entry, since a failed lookup falls back to
        /// index 0 and an empty list makes that index throw.
        /// </summary>
        private void calc_IHG_nondom()
        {
            int i, patternIndex, patternLookup;
            double occupancyPerM2;
            for (i = 0; i < persons.Count; i++)
            {
                // Reset for each row so a row whose category matches no pattern uses the first
                // pattern rather than the previous row's match.
                patternIndex = 0;
                for (patternLookup = 0; patternLookup < utilisationPattern.Count; patternLookup++)
                {
                    if (persons[i].ID_RoomCategory == utilisationPattern[patternLookup].ID_RoomCategory)
                    {
                        patternIndex = patternLookup;
                        break;
                    }
                }
                // Occupant count given directly. Example with UsedInTimeSpan_h_a 8000: 10 persons
                // at 100 W for 2000 h with presence 0.8 give 10*100*2000*0.8/8000 = 200 W.
                if (!double.IsNaN((persons[i].NumberOfOccupants)))
                {
                    persons[i].UtilisationHoursPerYear_h_a = utilisationPattern[patternIndex].AnnualUtilizationHours_h_a;
                    persons[i].RelativePresence = 1d - utilisationPattern[patternIndex].RelativeAbsenteeism;
                    persons[i].HeatEmittedPerPerson_W = ActivityOfPersons[persons[i].Choice_ActivityOfPersons - 1];
                    persons[i].AverageHeatEmittedByPersons_W = (persons[i].NumberOfOccupants *
                                                                persons[i].HeatEmittedPerPerson_W *
                                                                persons[i].UtilisationHoursPerYear_h_a *
                                                                persons[i].RelativePresence) / UsedInTimeSpan_h_a;
                }
                // Fallback when no count is given: occupants become floor area divided by the
                // pattern's area per person. If both values are NaN neither branch runs and the
                // row's fields keep their earlier values.
                if (double.IsNaN((persons[i].NumberOfOccupants)) &&
                    !double.IsNaN((utilisationPattern[patternIndex].AverageOccupancy_m2_Pers)))
                {
                    persons[i].UtilisationHoursPerYear_h_a = utilisationPattern[patternIndex].AnnualUtilizationHours_h_a;
                    persons[i].RelativePresence = 1d - utilisationPattern[patternIndex].RelativeAbsenteeism;
                    occupancyPerM2 = 1d / utilisationPattern[patternIndex].AverageOccupancy_m2_Pers;
                    persons[i].HeatEmittedPerPerson_W = ActivityOfPersons[persons[i].Choice_ActivityOfPersons - 1];
                    persons[i].AverageHeatEmittedByPersons_W = (persons[i].FloorAreaOfUtilisationZone * occupancyPerM2 *
                                                                persons[i].HeatEmittedPerPerson_W *
                                                                persons[i].UtilisationHoursPerYear_h_a *
                                                                persons[i].RelativePresence) / UsedInTimeSpan_h_a;
                }
            }
            // The next two loops take the maxima across rows separately, so the hours and the heat
            // per person can come from different rows.
            double maxUtilisationHours = 0d;
            double maxHeatEmittedPerPerson = 0d;
            int hoursIndex;
            for (hoursIndex = 0; hoursIndex < persons.Count; hoursIndex++)
            {
                if ((persons[hoursIndex].UtilisationHoursPerYear_h_a > maxUtilisationHours))
                {
                    maxUtilisationHours = persons[hoursIndex].UtilisationHoursPerYear_h_a;
                    Evaporation_RelativePresence = persons[hoursIndex].RelativePresence;
                }
            }
            int heatIndex;
            for (heatIndex = 0; heatIndex < persons.Count; heatIndex++)
            {
                if ((persons[heatIndex].HeatEmittedPerPerson_W > maxHeatEmittedPerPerson))
                {
                    maxHeatEmittedPerPerson = persons[heatIndex].HeatEmittedPerPerson_W;
                }
            }
            double sumAverageHeat = 0d;
            int sumIndex;
            for (sumIndex = 0; sumIndex < persons.Count; sumIndex++)
            {
                sumAverageHeat = sumAverageHeat + persons[sumIndex].AverageHeatEmittedByPersons_W;
            }
            // Back-solves a whole number of occupants from the summed mean heat. Example: sum 200
            // W, time span 8000, presence 0.8, 2000 h, 100 W gives 200*8000/(0.8*2000*100) = 10.
            // With no persons rows this is 0/0, so NaN, which the checks near the end of the
            // method reset to 0.
            Evaporation_NumberOfOccupants = Math.Round(
                ((sumAverageHeat * UsedInTimeSpan_h_a) / (Evaporation_RelativePresence * maxUtilisationHours * maxHeatEmittedPerPerson)), 0);
            // Unlike the rows above, this uses Evaporation_HeatEmittedByPersons_W, a preset value,
            // instead of the activity table.
            Evaporation_AverageHeatEmittedByPersons_W = (Evaporation_NumberOfOccupants *
                                                         Evaporation_HeatEmittedByPersons_W * maxUtilisationHours *
                                                         Evaporation_RelativePresence) / UsedInTimeSpan_h_a;
            IHG_Persons_Total_W = 0d;
            int totalIndex;
            for (totalIndex = 0; totalIndex < persons.Count; totalIndex++)
            {
                IHG_Persons_Total_W = (IHG_Persons_Total_W + persons[totalIndex].AverageHeatEmittedByPersons_W);
            }
            // Evaporation is added here and then removed again for IHG_Persons_W, so IHG_Total_W
            // ends up with the row sum minus the evaporation value.
            IHG_Persons_Total_W = (IHG_Persons_Total_W + Evaporation_AverageHeatEmittedByPersons_W);
            IHG_Electricity_Total_W = 0d;
            IHG_NoNElectricity_Total_W = 0d;
            LightingZone_Total_UsefullEnergy_kWh_a = 0d;
            int zoneIndex;
            for (zoneIndex = 0; zoneIndex < lightingZone.Count; zoneIndex++)
            {
                LightingZone_Total_UsefullEnergy_kWh_a = (LightingZone_Total_UsefullEnergy_kWh_a +
                                                          lightingZone[zoneIndex].ElectricityDemand_kWh_a);
            }
            // Every lighting zone is counted, with no thermal envelope check. Example: 4000 kWh/a,
            // availability 1, period 8 kh gives 500 W.
            IHG_Lighting_Total_W = (LightingZone_Total_UsefullEnergy_kWh_a * Availability_Lighting /
                                    UsedInTimePeriod_kh_a);
            IHG_Electricity_Total_W = (IHG_Electricity_Total_W + IHG_Lighting_Total_W);
            OfficeEquipment_Total_UsefullEnergy_kWh_a = 0d;
            int equipmentIndex;
            for (equipmentIndex = 0; equipmentIndex < officeEquipment.Count; equipmentIndex++)
            {
                // Only equipment inside the envelope counts, and both its normal and
                // energy-saving-mode energy are added for it.
                if ((officeEquipment[equipmentIndex].Check_InThermalEnvelope == 1))
                {
                    OfficeEquipment_Total_UsefullEnergy_kWh_a =
                        (OfficeEquipment_Total_UsefullEnergy_kWh_a + officeEquipment[equipmentIndex].UsefulEnergy_kWh_a);
                    OfficeEquipment_Total_UsefullEnergy_kWh_a =
                        (OfficeEquipment_Total_UsefullEnergy_kWh_a + officeEquipment[equipmentIndex].UsefulEnergy_EnergySavingMode_kWh_a);
                }
            }
            IHG_OfficeEquipment_Total_W = (OfficeEquipment_Total_UsefullEnergy_kWh_a * Availability_OfficeEquipment /
                                           UsedInTimePeriod_kh_a);
            IHG_Electricity_Total_W = (IHG_Electricity_Total_W + IHG_OfficeEquipment_Total_W);
            IHG_NonDomCooking_Total_W = 0d;
            IHG_NonDomCooling_Total_W = 0d;
            IHG_NonDomDishwashing_Total_W = 0d;
            IHG_NonDomOther_Total_W = 0d;
            int auxIndex;
            // Each in-envelope entry adds its full energy to one category total by
            // ApplicationType; types 1 and 2 also split it into electric and non-electric totals
            // by their fractions.
            for (auxIndex = 0; auxIndex < nonDomAuxElectricity.Count; auxIndex++)
            {
                if ((nonDomAuxElectricity[auxIndex].Check_InThermalEnvelope == 1))
                {
                    if ((nonDomAuxElectricity[auxIndex].ApplicationType == 1))
                    {
                        IHG_NonDomCooking_Total_W = (IHG_NonDomCooking_Total_W +
                                                     ((nonDomAuxElectricity[auxIndex].UsefulEnergy_kWh_a *
                                                       Availability_Cooking) / UsedInTimePeriod_kh_a));
                        IHG_Electricity_Total_W = (IHG_Electricity_Total_W +
                                                   (((nonDomAuxElectricity[auxIndex].ElectricFraction *
                                                      nonDomAuxElectricity[auxIndex].UsefulEnergy_kWh_a) *
                                                     Availability_Cooking) / UsedInTimePeriod_kh_a));
                        IHG_NoNElectricity_Total_W = (IHG_NoNElectricity_Total_W +
                                                      (((nonDomAuxElectricity[auxIndex].NonElectricFraction *
                                                         nonDomAuxElectricity[auxIndex].UsefulEnergy_kWh_a) *
                                                        Availability_Cooking) / UsedInTimePeriod_kh_a));
                    }
                    else
                    {
                        if ((nonDomAuxElectricity[auxIndex].ApplicationType == 2))
                        {
                            IHG_NonDomDishwashing_Total_W = (IHG_NonDomDishwashing_Total_W +
                                                             ((nonDomAuxElectricity[auxIndex].UsefulEnergy_kWh_a *
                                                               Availability_Dishwashing) / UsedInTimePeriod_kh_a));
                            IHG_Electricity_Total_W = (IHG_Electricity_Total_W +
                                                       (((nonDomAuxElectricity[auxIndex].ElectricFraction *
                                                          nonDomAuxElectricity[auxIndex].UsefulEnergy_kWh_a) *
                                                         Availability_Dishwashing) / UsedInTimePeriod_kh_a));
                            IHG_NoNElectricity_Total_W = (IHG_NoNElectricity_Total_W +
                                                          (((nonDomAuxElectricity[auxIndex].NonElectricFraction *
                                                             nonDomAuxElectricity[auxIndex].UsefulEnergy_kWh_a) *
                                                            Availability_Dishwashing) / UsedInTimePeriod_kh_a));
                        }
                        else
                        {
                            if ((nonDomAuxElectricity[auxIndex].ApplicationType == 3))
                            {
                                // Type 3 sends all of its energy to the electricity total, with no
                                // fraction split.
                                IHG_NonDomCooling_Total_W = (IHG_NonDomCooling_Total_W +
                                                             ((nonDomAuxElectricity[auxIndex].UsefulEnergy_kWh_a *
                                                               Availability_Refrigerating) / UsedInTimePeriod_kh_a));
                                IHG_Electricity_Total_W = (IHG_Electricity_Total_W +
                                                           ((nonDomAuxElectricity[auxIndex].UsefulEnergy_kWh_a *
                                                             Availability_Refrigerating) / UsedInTimePeriod_kh_a));
                            }
                            else
                            {
                                // Any other type adds only to its own category and not to either
                                // electricity total.
                                IHG_NonDomOther_Total_W = (IHG_NonDomOther_Total_W +
                                                           ((nonDomAuxElectricity[auxIndex].UsefulEnergy_kWh_a *
                                                             Availability_NonDomOther) / UsedInTimePeriod_kh_a));
                            }
                        }
                    }
                }
            }
            // Negative whenever the interior is warmer than 12, which makes every cold-water heat
            // term below negative. Example: 20 degrees inside gives -8 K.
            Diff_ColdWaterTemp_RoomTemp_K = (12d - InteriorTemperature_degreeC);
            int coldWaterPatternIndex = 0;
            // Same first-match lookup as for persons, falling back to index 0 when no category
            // matches.
            for (int coldWaterLookup = 0; coldWaterLookup < utilisationPattern.Count; coldWaterLookup++)
            {
                if ((ColdWater_RoomCategory == utilisationPattern[coldWaterLookup].ID_RoomCategory))
                {
                    coldWaterPatternIndex = coldWaterLookup;
                    break;
                }
            }
            OccupiedDaysPerYear_Coldwater_d_a = utilisationPattern[coldWaterPatternIndex].AnnualUtilizationDays_day_a;
            // Fixed per-tank factor built only from constants, used for each tank in the daytime
            // loss.
            HeatLossToiletTank_W_Kcount = (Math.Pow(0.006, (2d / 3d)) * 6d) *
                                          0.5;
            // Sums four rounded-up counts from occupants. Example with 100 occupants:
            // ceil(50/20)=3, ceil(50/40)*3=6, ceil(4/15)*2=2, ceil(4/10)=1, so 12 toilets.
            Count_Toilet_SchoolUtilization = (((Math.Ceiling((NumberOfOccupants / 2d) / 20d) + (Math.Ceiling(
                                                   (NumberOfOccupants / 2d) /
                                                   40d) * 3d)) + (Math.Ceiling(
                                                   (NumberOfOccupants / 25d) / 15d) *
                                               2d)) + (Math.Ceiling(
                                                           (NumberOfOccupants / 25d) / 10d)));
            if ((Coldwater_Check_DefaultSchool == 1))
            {
                Count_Toilets_Calculation = Count_Toilet_SchoolUtilization;
            }
            else
            {
                Count_Toilets_Calculation = ColdWater_NumberOfWCs;
            }
            // Pipe length is the rounded-up square root of the floor area plus 2 m per toilet.
            // Example: 400 m2 and 12 toilets give 20 + 24 = 44 m.
            LengthToiletColdwaterPipe_m = (Math.Ceiling(Math.Sqrt(TreatedFloorArea_m2)) +
                                           (Count_Toilets_Calculation *
                                            2d));
            // Water volume is a fixed amount per toilet plus the volume of a pipe with 0.0125 m
            // radius over the computed length.
            WaterVolumeColdwater_Pipe_ToiletTank_m3 = ((Count_Toilets_Calculation * 0.006) +
                                                       ((LengthToiletColdwaterPipe_m * Math.PI) *
                                                        Math.Pow(0.0125, 2d)));
            // Stored water volume times temperature difference times heat capacity, spread over 24
            // hours and scaled by 1000.
            HeatLossColdWaterNight_W = ((((WaterVolumeColdwater_Pipe_ToiletTank_m3 *
                                           Diff_ColdWaterTemp_RoomTemp_K) *
                                          HeatCapacityColdwater_Wh_1K) / 24d) * 1000d);
            UtilizationHours_Per_UtilizationDay_Coldwater = utilisationPattern[coldWaterPatternIndex].DailyUtilizationHours_h_day;
            Count_ToiletTanks = Count_Toilets_Calculation;
            // Daytime loss goes through the pipe's per-metre coefficient and the tank factor,
            // weighted by the share of the day that is utilised.
            HeatLossColdWaterDay_W = ((UtilizationHours_Per_UtilizationDay_Coldwater / 24d) *
                                      Diff_ColdWaterTemp_RoomTemp_K) * ((LengthToiletColdwaterPipe_m *
                                                                         PSI_Value_ColdWaterToiletDistribution_W_Km) +
                                                                        (Count_ToiletTanks *
                                                                         HeatLossToiletTank_W_Kcount));
            // Scaled by utilised days, then divided by UsedInPeriod_coldwater, which is set
            // outside this method.
            IHG_ColdWater_W = (((ColdWater_Check_Used *
                                 OccupiedDaysPerYear_Coldwater_d_a) * (HeatLossColdWaterNight_W + HeatLossColdWaterDay_W)) *
                               Availability_ColdWater / UsedInPeriod_coldwater);
            IHG_Total_W = 0d;
            // These NaN checks stop a missing persons result, for example an empty persons list,
            // from making the whole total NaN.
            if ((Double.IsNaN(IHG_Persons_Total_W)))
            {
                IHG_Persons_Total_W = 0d;
            }
            if ((Double.IsNaN(Evaporation_AverageHeatEmittedByPersons_W)))
            {
                Evaporation_AverageHeatEmittedByPersons_W = 0d;
            }
            IHG_Persons_W = (IHG_Persons_Total_W - Evaporation_AverageHeatEmittedByPersons_W);
            IHG_EvaporationPersons_W = (-1d * Evaporation_AverageHeatEmittedByPersons_W);
            // Gains from cooking and dishwashing are counted once through their category totals;
            // the electric and non-electric totals are extra outputs and are not added again.
            IHG_Total_W = IHG_Persons_W + IHG_EvaporationPersons_W + IHG_OfficeEquipment_Total_W +
                          IHG_Lighting_Total_W + IHG_NonDomCooking_Total_W + IHG_NonDomCooling_Total_W +
                          IHG_NonDomDishwashing_Total_W + IHG_NonDomOther_Total_W + IHG_ColdWater_W +
                          IHG_AuxElectricity_Total_W;
            // A zero floor area gives infinity or NaN here, and that value carries into the annual
            // result below.
            if ((Choice_TypeOfValuesUsed == 2))
            {
                SpecificPowerInternal_W_m2 = (IHG_Total_W / TreatedFloorArea_m2);
            }
            // Days times W/m2 times 0.024 (24/1000) gives kWh per m2 over the heating period.
            HeatAvailableFromInternalSources_kWh_m2a = ((HeatingPeriod_d *
                                                         SpecificPowerInternal_W_m2) * 0.024);
        }

        /// <summary>
        /// Adds a row only when all five numeric inputs are non-NaN; Region_ and
        /// Check_FlowTemperatureControl_ are not checked.
        /// </summary>
        public void add_heatingDistribution(int Region_, double LenghtOfDistributionPipes_m_,
            double HeatLossCoefficientPerMeterDisPipe_W_mK_, double TemperatureOfTheRoomPipesDisPass_degreeC_,
            double DesignFlowTemperatureDisPipes_degreeC_, double DesignSystemHeatingLoadDisPipes_kW_,
            double Check_FlowTemperatureControl_)
        {
            if (!Double.IsNaN(LenghtOfDistributionPipes_m_) && !Double.IsNaN(HeatLossCoefficientPerMeterDisPipe_W_mK_) &&
                !Double.IsNaN(TemperatureOfTheRoomPipesDisPass_degreeC_) &&
                !Double.IsNaN(DesignFlowTemperatureDisPipes_degreeC_) &&
                !Double.IsNaN(DesignSystemHeatingLoadDisPipes_kW_))
            {
                hydronicHeating.Add(new c_hydronicHeating(Region_, LenghtOfDistributionPipes_m_,
                    HeatLossCoefficientPerMeterDisPipe_W_mK_,
                    TemperatureOfTheRoomPipesDisPass_degreeC_, DesignFlowTemperatureDisPipes_degreeC_,
                    DesignSystemHeatingLoadDisPipes_kW_, Check_FlowTemperatureControl_));
            }
        }

        /// <summary>
        /// Unlike the hydronic helper, a row is added when any one of the eight numeric inputs is
        /// non-NaN, so only all-NaN rows are skipped and a stored row may still hold NaN values.
        /// </summary>
        public void add_dhwDistribution(int Region_, double LenghtOfCirculationPipes_m_,
            double HeatLossCoefficientPerMeterCircPipe_W_m_K_, double TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC_,
            double DesignFlowTemperatureCircPipes_degreeC_, double DailyRunningHoursOfTheCirculation_h_d_,
            double TotalLengthOfIndividualPipes_, double ExteriorIndividualPipeDiameter_m_,
            double AverageHeatReleaseFromStorage_W_)
        {
            if (!Double.IsNaN(LenghtOfCirculationPipes_m_) || !Double.IsNaN(HeatLossCoefficientPerMeterCircPipe_W_m_K_) ||
                !Double.IsNaN(TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC_) ||
                !Double.IsNaN(DesignFlowTemperatureCircPipes_degreeC_) ||
                !Double.IsNaN(DailyRunningHoursOfTheCirculation_h_d_) || !Double.IsNaN(TotalLengthOfIndividualPipes_) ||
                !Double.IsNaN(ExteriorIndividualPipeDiameter_m_) || !Double.IsNaN(AverageHeatReleaseFromStorage_W_))
            {
                dhwDistribution.Add(new c_dhwDistribution(Region_, LenghtOfCirculationPipes_m_,
                    HeatLossCoefficientPerMeterCircPipe_W_m_K_, TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC_,
                    DesignFlowTemperatureCircPipes_degreeC_, DailyRunningHoursOfTheCirculation_h_d_,
                    TotalLengthOfIndividualPipes_, ExteriorIndividualPipeDiameter_m_,
                    AverageHeatReleaseFromStorage_W_));
            }
        }

        /// <summary>
        /// Computes a per-metre coefficient as pi over the sum of series resistances (pipe wall,
        /// insulation, outer surface) and refines the surface coefficient by fixed-point iteration
        /// on the outer surface temperature difference. The ThermalConductivity_W_mK parameter
        /// hides the field of the same name.
        /// </summary>
        public double calc_HeatLossCoefficientPerMeterPipe(double NominalDiameter_mm, double InsulationThickness_mm,
            double ThermalConductivity_W_mK,
            int IsReflective)
        {
            double heatLossCoefficient, surfaceCoefficient, estimatedCoefficient, surfaceTemperatureDifference, innerDiameter_m, temperatureDifference;
            // The millimetre value stored here is replaced two lines below before any use.
            double pipeOuterDiameter_m = NominalDiameter_mm;
            innerDiameter_m = (NominalDiameter_mm / 1000d);
            pipeOuterDiameter_m = ((NominalDiameter_mm / 1000d) + 0.00225);
            // Insulation adds its thickness on both sides of the pipe, so zero thickness makes the
            // insulation log term zero.
            double insulationOuterDiameter_m = (pipeOuterDiameter_m + ((2d * InsulationThickness_mm) / 1000d));
            temperatureDifference = 30d;
            // Starting surface coefficients for the first estimate only; the loop replaces them
            // with the temperature-based formula.
            if (IsReflective == 1)
            {
                surfaceCoefficient = 5d;
            }
            else
            {
                surfaceCoefficient = 8d;
            }
            // Logarithms use base 2.71828182845904, so they match natural logarithms; the
            // insulation term follows the cylinder form ln(outer/inner) divided by twice the
            // conductivity.
            estimatedCoefficient = (Math.PI /
                 (((0.00909090909090909d * Math.Log((pipeOuterDiameter_m / innerDiameter_m), 2.71828182845904)) + ((0.5 / ThermalConductivity_W_mK) *
                                                                                     Math.Log(
                                                                                         (insulationOuterDiameter_m / pipeOuterDiameter_m),
                                                                                         2.71828182845904))) + (1d /
                                                                                                                insulationOuterDiameter_m / surfaceCoefficient)));
            // Surface temperature difference is the 30 K total minus the drop across the wall and
            // insulation at the current coefficient.
            surfaceTemperatureDifference = (temperatureDifference - ((0.3183098861837907d * (((0.00909090909090909d *
                                                  Math.Log((pipeOuterDiameter_m / innerDiameter_m), 2.71828182845904)) +
                                                 ((0.5 / ThermalConductivity_W_mK) * Math.Log((insulationOuterDiameter_m / pipeOuterDiameter_m), 2.71828182845904)))) *
                          estimatedCoefficient) * temperatureDifference));
            int iteration = 0;
            // Runs a fixed four passes with no convergence test; a negative surface difference
            // makes the fractional power return NaN and that NaN carries into the result.
            while ((iteration < 4))
            {
                if (IsReflective == 1)
                {
                    surfaceCoefficient = (0.48d + (1.62d *
                                  Math.Pow(surfaceTemperatureDifference, 0.333)));
                }
                else
                {
                    surfaceCoefficient = (4.08d + (1.62d *
                                  Math.Pow(surfaceTemperatureDifference, 0.333)));
                }
                estimatedCoefficient = (Math.PI /
                     (((0.00909090909090909d * Math.Log((pipeOuterDiameter_m / innerDiameter_m), 2.71828182845904)) + ((0.5 / ThermalConductivity_W_mK) *
                                                                                         Math.Log((insulationOuterDiameter_m / pipeOuterDiameter_m),
                                                                                             2.71828182845904))) + (1d /
                                                                                                                    insulationOuterDiameter_m /
                                                                                                                    surfaceCoefficient)));
                surfaceTemperatureDifference = (temperatureDifference - ((0.3183098861837907d * (((0.00909090909090909d *
                                                      Math.Log((pipeOuterDiameter_m / innerDiameter_m), 2.71828182845904)) +
                                                     ((0.5 / ThermalConductivity_W_mK) *
                                                      Math.Log((insulationOuterDiameter_m / pipeOuterDiameter_m), 2.71828182845904)))) * estimatedCoefficient) *
                              temperatureDifference));
                iteration = (iteration + 1);
            }
            // One more surface coefficient update from the last difference, so the returned value
            // comes from the fifth estimate of that coefficient.
            if (IsReflective == 1)
            {
                surfaceCoefficient = (0.48d + (1.62d *
                              Math.Pow(surfaceTemperatureDifference, 0.333)));
            }
            else
            {
                surfaceCoefficient = (4.08d + (1.62d *
                              Math.Pow(surfaceTemperatureDifference, 0.333)));
            }
            heatLossCoefficient = (Math.PI /
                 (((0.00909090909090909d * Math.Log((pipeOuterDiameter_m / innerDiameter_m), 2.71828182845904)) + ((0.5 / ThermalConductivity_W_mK) *
                                                                                     Math.Log(
                                                                                         (insulationOuterDiameter_m / pipeOuterDiameter_m),
                                                                                         2.71828182845904))) + (1d /
                                                                                                                insulationOuterDiameter_m / surfaceCoefficient)));
            return heatLossCoefficient;
        }
    }
}
