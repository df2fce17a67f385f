/*
 * Computes a building's domestic hot water demand and piping losses. Each piping design record is
 * loaded with building data, then the code works out monthly mains water temperature, hot water
 * draws and appliance water heating, and adds distribution and storage losses into a total and a
 * performance ratio. calc_HotWaterPipeingDesing is the entry point and hands each record to
 * calc_HotWaterPipeingDesign. That method reads the shared HotWaterApplicance list, filled by the
 * add_HotWaterApplicance_* methods, and the shared IndividualPipe list, kept by set_IndividualPipe
 * and the delete_IndividualPipe overloads. Both lists are instance state, so they must be filled
 * before the design calculation runs.
 */
using System;

namespace passive {
    public partial class c_passive {

        /// <summary>
        /// Derives bedrooms per unit and a slab insulation flag once, then loads and calculates
        /// every hot water piping design record in turn with the same building values.
        /// </summary>
        public void calc_HotWaterPipeingDesing() {

            NumberOfBedroomsPerUnit = NumberOfBedrooms / NumberOfHouseholds;
            // A result below one, for example when there are more households than bedrooms, is
            // reported as warning 234 and raised to one so per-unit formulas always see at least
            // one bedroom.
            if (NumberOfBedroomsPerUnit < 1) {
                addwarning(234, "Failed to calculate Number of Bedrooms per Unit, NBr=", NumberOfBedrooms, 0, 1, "< NUnits=",
                    NumberOfHouseholds, 0, 1);
                NumberOfBedroomsPerUnit = 1;
            }
            bool d_thresholdInsulation = false;

            // Any ground element whose slab type choice is 2 sets the flag, and every piping
            // design below receives it.
            for (int i = 0; i < ground.Count; i++) {
                if (ground[i].Choice_FloorSlabType == 2) {
                    d_thresholdInsulation = true;
                }
            }

            if (hotWaterPipingDesign.Count > 0) {
                for (int i = 0; i < hotWaterPipingDesign.Count; i++) {
                    // Default supply temperature; when distributions exist it is replaced by the
                    // plain mean of their circulation design flow temperatures.
                    double tsp_F = c_UNIT.convert(UNIT_id.C__F, 120, UNIT_SYSTEM.IP);
                    if (dhwDistribution.Count > 0) {
                        tsp_F = 0;
                        for (int j = 0; j < dhwDistribution.Count; j++) {
                            tsp_F += dhwDistribution[j].DesignFlowTemperatureCircPipes_degreeC;
                        }
                        tsp_F = tsp_F / dhwDistribution.Count;
                    }
                    // Copies building-level values into the record; the tank temperature argument
                    // is passed as NaN.
                    hotWaterPipingDesign[i].set_values(
                       this.LenghtHeatPeriod_Monatsv_d_a,
                       this.TreatedFloorArea_m2,
                       this.Enclosed_Volumen_Ve_m3,
                       this.NumberOfFloors,
                       d_thresholdInsulation,
                       this.NumberOfHouseholds,
                       this.NumberOfBedroomsPerUnit,
                       this.InteriorTemperature_degreeC,
                       this.TotalHeatLosses_Monatsv_kWh_a,
                       this.FreeHeat_Monatsv_kWh_a,
                        tsp_F,
                        double.NaN, // Tank temperature
                        this.AmbientTemperature_degreeC);

                    // -1 marks an unset bathroom count, which then defaults to bedrooms per unit;
                    // the simplified length formula depends on this count.
                    if (hotWaterPipingDesign[i].NumberOfBathrooms == -1) {
                        hotWaterPipingDesign[i].NumberOfBathrooms = NumberOfBedroomsPerUnit;
                    }
                    this.calc_HotWaterPipeingDesign(hotWaterPipingDesign[i]);
                }
            }
        }

        /// <summary>
        /// Calculates one design record: an optional simplified pipe estimate, monthly mains
        /// temperature and draws, appliance water heating, pruning of the pipe list, then loss
        /// totals. Results are written into pd, while JulianDayNr, DaysInMonths, the appliance list
        /// and the pipe list are read from this object.
        /// </summary>
        public void calc_HotWaterPipeingDesign(c_HotWaterPipingDesign pd) { //part of calc_hwpd


            // The simplified method clears every existing pipe and replaces them with a single
            // estimated pipe.
            if (pd.Choice_HotWaterPipingCalculationMethod == e_Choice_HotWaterPipingCalculationMethod.SimplifiedHotWaterPipingCalculator) {
                this.IndividualPipe.Clear();
                double High_RoughEssampleofCategoryOneHouses;
                // An unconditioned basement adds 5 ft to the reference length through this 0/1
                // term.
                if (UnconditionedBasement) {
                    High_RoughEssampleofCategoryOneHouses = 1;
                } else {
                    High_RoughEssampleofCategoryOneHouses = 0;
                }
                // Example: 2432 ft2, one floor, no basement and one unit give 2·√2432 + 10 ≈ 108.6
                // ft.
                refPipeL_ft = (2 * Math.Sqrt(pd.ProjectiCFA_ft2 / pd.NumberOfFloorsAboveGrade_) + 10 * pd.NumberOfFloorsAboveGrade_ +
                    5 * High_RoughEssampleofCategoryOneHouses) / pd.NumberOfDwellingUnits;

                // Example: 2432 ft2, 2.85 bathrooms and one unit give exactly 336 ft; each extra
                // bathroom adds 86 ft before division by the unit count.
                length_ft = (336 + 0.1322 * (pd.ProjectiCFA_ft2 - 2432) + 86 * (pd.NumberOfBathrooms - 2.85)) / pd.NumberOfDwellingUnits;
                // Both lengths are clamped at zero so the square root below never sees a negative
                // product.
                if (length_ft < 0) length_ft = 0;
                if (refPipeL_ft < 0) refPipeL_ft = 0;

                // The estimate is the geometric mean of both lengths; 108.6 and 336 give about 191
                // ft.
                SimplifiedEstimatedPipeLenght_ft = Math.Sqrt(refPipeL_ft * length_ft);//SimplifiedEstimatedPipeLenght_ft
                double HeatCapacity_J__K, Volume_oz, CumulativeVolume_oz, UpstreamVolume_oz, BranchCumulativeVolume_oz, TwigVolume_oz, TimeToHot_sec;
                bool WatersenseNewHome;
                // Stores the estimate as pipe 1 of type 1 with trunk and branch numbers 0 and
                // count 1, creating it because the list was just cleared.
                this.set_IndividualPipe(1, 1, 0, 0, 1,
                    pd.DemandRecirculation_Bool, (int)pd.Choice_PipeMaterial,
                    (int)pd.Choice_PipeDiameter, c_UNIT.convert(UNIT_id.m__ft, SimplifiedEstimatedPipeLenght_ft, UNIT_SYSTEM.IP),
                    out HeatCapacity_J__K, out Volume_oz, out CumulativeVolume_oz, out UpstreamVolume_oz, out BranchCumulativeVolume_oz,
                    out TwigVolume_oz, out WatersenseNewHome, out TimeToHot_sec);
            }

            // Every appliance is recalculated with the building's bedrooms per unit; the typed
            // loop below recalculates some with pd.BedroomsPerUnit.
            for (int i = 0; i < HotWaterApplicance.Count; i++) {
                HotWaterApplicance[i].calc(NumberOfBedroomsPerUnit);
            }

            // The mean and range come from all 12 monthly values, with max and min seeded at
            // -10000 and 10000.
            pd.MeanAverageAmbientTemperature_F = 0;
            double maxTa_F = -10000;
            double minTa_F = 10000;
            for (int i = 0; i < 12; i++) {
                pd.MeanAverageAmbientTemperature_F += pd.AverageAmbientTemperature_F[i];
                if (pd.AverageAmbientTemperature_F[i] > maxTa_F) {
                    maxTa_F = pd.AverageAmbientTemperature_F[i];
                }
                if (pd.AverageAmbientTemperature_F[i] < minTa_F) {
                    minTa_F = pd.AverageAmbientTemperature_F[i];
                }
            }
            pd.MeanAverageAmbientTemperature_F = pd.MeanAverageAmbientTemperature_F / 12;
            pd.DeltaAmbientTemperatureMax_F = maxTa_F - minTa_F;
            pd.RatioOfFreeHeatToLosses = pd.TotalHeatGains_kBtu_yr / pd.TotalHeatLosses_kBtu_yr;

            // 0/0 gives NaN, and that case is then treated as a ratio of one.
            if (double.IsNaN(pd.RatioOfFreeHeatToLosses)) {
                pd.RatioOfFreeHeatToLosses = 1;
            }

            // At a ratio of one the formula below is 0/0. Its limit is 15e²/36e² = 5/12, so that
            // value is used directly.
            if (pd.RatioOfFreeHeatToLosses == 1) {
                pd.MarginalUtilizabilityOfAdditionalHeatGains = 5d / 12;
            } else {
                pd.MarginalUtilizabilityOfAdditionalHeatGains =
                    (1 - 6 * Math.Pow(pd.RatioOfFreeHeatToLosses, 5) + 5 * Math.Pow(pd.RatioOfFreeHeatToLosses, 6)) /
                        (Math.Pow(1 - Math.Pow(pd.RatioOfFreeHeatToLosses, 6), 2));
            }

            // Example: a mean ambient temperature of 54 °F gives Ratio 0.5 and Lag 25 days.
            pd.Ratio = 0.4 + 0.01 * (pd.MeanAverageAmbientTemperature_F - 44);
            pd.Lag = 35 - 1 * (pd.MeanAverageAmbientTemperature_F - 44);

            //Consumption
            pd.refFgpdxFeff_gal_unitday = (14.6 + 10 * pd.BedroomsPerUnit) * pd.HotWaterFixtureEffectiveness;
            // Per-unit draw is (14.6 + 10·bedrooms)·effectiveness; 3 bedrooms at effectiveness 1
            // give 44.6 gal/day, or 89.2 for two units.
            pd.refFgpdxFeffxNdu_gal_day = pd.refFgpdxFeff_gal_unitday * pd.NumberOfDwellingUnits;
            // Monthly text part 1
            c_HotWaterApplicance DRWH = new c_HotWaterApplicance();//table222
            c_HotWaterApplicance HYWSU = new c_HotWaterApplicance();//table223
            c_HotWaterApplicance WH = new c_HotWaterApplicance(); //table224
            c_HotWaterApplicance DH = new c_HotWaterApplicance(); //table225

            for (int i = 0; i < HotWaterApplicance.Count; i++) {
                if (HotWaterApplicance[i].TypeOfAppliance == c_HotWaterApplicance.e_TypeOfAppliance.DrainWaterHeatRecovery) {
                    DRWH = HotWaterApplicance[i];
                    DRWH.calc(pd.BedroomsPerUnit);
                }

                if (HotWaterApplicance[i].TypeOfAppliance == c_HotWaterApplicance.e_TypeOfAppliance.Dishwasher) {
                    DH = HotWaterApplicance[i];
                    DH.calc(pd.BedroomsPerUnit);
                }

                if (HotWaterApplicance[i].TypeOfAppliance == c_HotWaterApplicance.e_TypeOfAppliance.ClothesWasher) {
                    WH = HotWaterApplicance[i];
                    WH.calc(pd.BedroomsPerUnit);
                }

                if (HotWaterApplicance[i].TypeOfAppliance == c_HotWaterApplicance.e_TypeOfAppliance.ClothesDryer) {
                    HotWaterApplicance[i].calc(pd.BedroomsPerUnit);
                    // no effects on the water heating ....not change any results
                }
            }

            // Occupants are counted as bedrooms plus one per unit; 3 bedrooms in two units give 8
            // people.
            pd.TotalNumberOfOccupants = pd.NumberOfDwellingUnits * (pd.BedroomsPerUnit + 1);
            // The annual totals are summed with += in the monthly loop, so they are reset first to
            // let pd be recalculated.
            pd.AnnualMonthlyHotWaterGallonsPerPerson_gal_p = 0;
            pd.AnnualMonthlyHotWaterGallons_gal = 0;
            pd.AnnualUsefulHeat_DHW_ToFixtures_kBtu_yr = 0;
            pd.AnnualClothesWasherWaterHeatingEnergy_kBut_yr = 0;
            pd.AnnualDishwasherHeatingEnergy_kBtu_yr = 0;
            pd.AnnualDHW_NonElectricWashAndDish_kBtu_yr = 0;
            pd.AnnualDHW_UsefulHeat_kBtu_yr = 0;
            pd.MonthlyHotWaterGallons_Day_Total = 0;
            for (int i = 0; i < 12; i++) {

                // A yearly sinusoid around the mean ambient temperature plus Offset. 0.986 degrees
                // per day is about 360/365, so one cycle spans a year, and the 15 day offset plus
                // Lag shift when the peak falls.
                pd.MonthlyTmains_F[i] = pd.MeanAverageAmbientTemperature_F + pd.Offset + pd.Ratio * (pd.DeltaAmbientTemperatureMax_F / 2) *
                    Math.Sin((0.986 * (JulianDayNr[i] - 15 - pd.Lag) - 90) * Math.PI / 180);

                // Temperature rise from drain water heat recovery; it is added to the inlet only
                // when DWHRpresent is set.
                pd.MonthlyWHinTadj_F[i] = DRWH.lfrac * (DRWH.DWHRinT_F - pd.MonthlyTmains_F[i])
                    * DRWH.DWHRef * DRWH.PLC * DRWH.LocF * DRWH.FixF;

                if (DRWH.DWHRpresent) {
                    pd.WHinT_F[i] = pd.MonthlyTmains_F[i] + pd.MonthlyWHinTadj_F[i];
                } else {
                    pd.WHinT_F[i] = pd.MonthlyTmains_F[i];
                }

                // Fraction of the mixed draw taken from the heater. Example: set point 125 °F, use
                // 105 °F and inlet 55 °F give 1 − 20/70 ≈ 0.714.
                pd.MonthlyadjFmix[i] = 1 - (pd.HotWaterTemperatureSet_F - pd.HotWaterTemperatureUse_F) / (pd.HotWaterTemperatureSet_F - pd.WHinT_F[i]);
                pd.MonthlyHotWaterGallons_Day[i] = pd.refFgpdxFeffxNdu_gal_day * pd.MonthlyadjFmix[i];
                pd.MonthlyHotWaterGallons_Day_Total += pd.MonthlyHotWaterGallons_Day[i];
                pd.HotWaterGallons_Person_Day[i] = pd.MonthlyHotWaterGallons_Day[i] / pd.TotalNumberOfOccupants;
                pd.MonthlyHotWaterGallons_Person[i] = pd.HotWaterGallons_Person_Day[i] * DaysInMonths[i];
                pd.MonthlyHotWaterGallons[i] = pd.MonthlyHotWaterGallons_Day[i] * DaysInMonths[i];
                // Useful heat is based on the rise from mains temperature, not from the
                // recovery-raised inlet, scaled by 1/1000 into kBtu.
                pd.UsefulHeatDHWToFixtures_kBtu[i] = pd.MonthlyHotWaterGallons[i] * 8.2498 * (pd.HotWaterTemperatureSet_F - pd.MonthlyTmains_F[i]) / 1000;
                // Washer and dishwasher draws are per unit per day, so they are multiplied by days
                // in the month and then by the dwelling unit count.
                pd.MonthlyUnitClothesWasherGallons[i] = WH.CWgpd * DaysInMonths[i];
                pd.MonthlyUnitClothesWasherWaterHeatingEnergy_kBtu[i] = pd.MonthlyUnitClothesWasherGallons[i] * (8.2498 * (pd.HotWaterTemperatureSet_F - pd.MonthlyTmains_F[i])) / 1000;
                pd.MonthlyBuildingClothesWasterWaterHeatingEnergy[i] = pd.MonthlyUnitClothesWasherWaterHeatingEnergy_kBtu[i] * pd.NumberOfDwellingUnits;
                pd.MonthlyUnitDishwasherGallons[i] = DH.DWgpd * DaysInMonths[i];
                pd.MonthlyUnitDishwasherWaterHeatingEnergy_kBtu[i] = pd.MonthlyUnitDishwasherGallons[i] * (8.2498 * (pd.HotWaterTemperatureSet_F - pd.MonthlyTmains_F[i])) / 1000;
                pd.MonthlyBuildingDishwasherWaterHeatingEnergy[i] = pd.MonthlyUnitDishwasherWaterHeatingEnergy_kBtu[i] * pd.NumberOfDwellingUnits;

                pd.AnnualMonthlyHotWaterGallonsPerPerson_gal_p += pd.MonthlyHotWaterGallons_Person[i];
                pd.AnnualMonthlyHotWaterGallons_gal += pd.MonthlyHotWaterGallons[i];
                pd.AnnualUsefulHeat_DHW_ToFixtures_kBtu_yr += pd.UsefulHeatDHWToFixtures_kBtu[i];
                pd.AnnualClothesWasherWaterHeatingEnergy_kBut_yr += pd.MonthlyBuildingClothesWasterWaterHeatingEnergy[i];
                pd.AnnualDishwasherHeatingEnergy_kBtu_yr += pd.MonthlyBuildingDishwasherWaterHeatingEnergy[i];
            }

            // The non-electric wash and dish heat is added to the fixture heat to give the useful
            // heat, which is the denominator of the performance ratio.
            pd.AnnualDHW_NonElectricWashAndDish_kBtu_yr = pd.AnnualClothesWasherWaterHeatingEnergy_kBut_yr + pd.AnnualDishwasherHeatingEnergy_kBtu_yr;
            pd.AnnualDHW_UsefulHeat_kBtu_yr = pd.AnnualUsefulHeat_DHW_ToFixtures_kBtu_yr + pd.AnnualDHW_NonElectricWashAndDish_kBtu_yr;

            // Drops pipes marked by Count_Del; the i-- keeps the index on the element that moved
            // into the freed slot.
            for (int i = 0; i < IndividualPipe.Count; i++) {
                if (IndividualPipe[i].Count_Del > 0) {
                    this.IndividualPipe.RemoveAt(i);
                    i--;
                }
            }
            // A branch survives only if a trunk with its FedByTrunkIdentNr exists; the flag is set
            // when such a trunk is found.
            for (int i = 0; i < this.IndividualPipe.Count; i++) {
                if (IndividualPipe[i].Choice_PipeType == c_IndividualPipe.e_Choice_PipeType.branch) {
                    bool B_noTrunk = false;
                    for (int j = 0; j < this.IndividualPipe.Count; j++) {
                        if (IndividualPipe[i].FedByTrunkIdentNr == IndividualPipe[j].IdentNrSegment &&
                            IndividualPipe[j].Choice_PipeType == c_IndividualPipe.e_Choice_PipeType.trunk) {
                            B_noTrunk = true;
                        }
                    }
                    if (!B_noTrunk) {
                        this.IndividualPipe.RemoveAt(i);
                        i--;
                    }
                }
            }
            // Twigs are pruned after branches, so a twig whose branch was just removed also goes.
            // A twig must match both the branch number and that branch's trunk.
            for (int i = 0; i < this.IndividualPipe.Count; i++) {
                if (IndividualPipe[i].Choice_PipeType == c_IndividualPipe.e_Choice_PipeType.twig) {
                    bool B_noBranch = false;
                    for (int j = 0; j < this.IndividualPipe.Count; j++) {
                        if (IndividualPipe[i].FedByBranchIdentNr == IndividualPipe[j].IdentNrSegment &&
                            IndividualPipe[j].Choice_PipeType == c_IndividualPipe.e_Choice_PipeType.branch &&
                            IndividualPipe[i].FedByTrunkIdentNr == IndividualPipe[j].FedByTrunkIdentNr) {
                            B_noBranch = true;
                        }
                    }
                    if (!B_noBranch) {
                        this.IndividualPipe.RemoveAt(i);
                        i--;
                    }
                }
            }

            // Runs the per-pipe calculation on the pruned list for this record.
            this.calc_sub_IndividualPipeList(pd);

            //Output
            pd.AnnualHeatLossFromCirculationLines_kBtu_yr = c_UNIT.convert(UNIT_id.kWh_a__kBtu_a, this.AnnualHeatLossFromCirculationLines_kWh_a, UNIT_SYSTEM.SI);
            pd.AnnualHeatLossesFromStorage_kBtu_yr = c_UNIT.convert(UNIT_id.kWh_a__kBtu_a, this.AnnualHeatLossesFromStorage_kWh_a, UNIT_SYSTEM.SI);
            // Distribution losses add the building's individual piping loss to the circulation
            // loss converted above; storage loss is added next.
            pd.TotalDistributionLosses_kBtu_yr = pd.BuildingAnnualHeatLossFromIndividualPiping_kBtu + pd.AnnualHeatLossFromCirculationLines_kBtu_yr;
            pd.TotalDistributionAndStorageLosses_kBtu_yr = pd.TotalDistributionLosses_kBtu_yr + pd.AnnualHeatLossesFromStorage_kBtu_yr;
            pd.TotalHeatDemandOfDHWSystem_kBtu_yr = pd.AnnualDHW_UsefulHeat_kBtu_yr + pd.TotalDistributionAndStorageLosses_kBtu_yr;
            // Example: 10000 kBtu useful heat and 2500 kBtu of losses give a ratio of 1.25.
            pd.PerformanceRatioDHW = pd.TotalHeatDemandOfDHWSystem_kBtu_yr / pd.AnnualDHW_UsefulHeat_kBtu_yr;
        }

        /// <summary>
        /// Builds a clothes dryer entry; gas and electric dryers differ only in Efdry_g, which is
        /// zero for electric.
        /// </summary>
        public void add_HotWaterApplicance_ClothesDryer(int IDNr_, bool IsElectric, double LabeldEnergyRating_kWh_yr,
            double FieldUtilizationFactor_, double EfficiencyFactor_, double MEF_) {

            c_HotWaterApplicance dummy = new c_HotWaterApplicance();
            dummy.TypeOfAppliance = c_HotWaterApplicance.e_TypeOfAppliance.ClothesDryer;
            dummy.IDNr = IDNr_;
            // Links to the electricityDemand entry two before the end, so the matching demand
            // entries must be added before this call.
            dummy.electricityDemandIndex = this.electricityDemand.Count - 2;
            if (!IsElectric) {
                dummy.Efdry_g = EfficiencyFactor_;
                dummy.Efdry = EfficiencyFactor_;
                dummy.LER_kWh_yr = LabeldEnergyRating_kWh_yr;
                dummy.FU = FieldUtilizationFactor_;
                dummy.MEF = MEF_;
            } else {
                dummy.Efdry_g = 0;
                dummy.Efdry = EfficiencyFactor_;
                dummy.LER_kWh_yr = LabeldEnergyRating_kWh_yr;
                dummy.FU = FieldUtilizationFactor_;
                dummy.MEF = MEF_;
            }
            HotWaterApplicance.Add(dummy);
        }

        /// <summary>
        /// Builds a clothes washer entry, with defaults for missing cost data.
        /// </summary>
        public void add_HotWaterApplicance_ClothesWasher(int IDNr_, double LabeldEnergyRating_kWh_yr,
            double CapacityOfClothesWasher_m3, double CostPerkWh_dollar, double AnnualGasCost_dollar, double CostPerTherm_dollar) {

            c_HotWaterApplicance dummy = new c_HotWaterApplicance();
            dummy.TypeOfAppliance = c_HotWaterApplicance.e_TypeOfAppliance.ClothesWasher;
            dummy.IDNr = IDNr_;
            // Links to the last electricityDemand entry, which therefore must already exist.
            dummy.electricityDemandIndex = this.electricityDemand.Count - 1;
            dummy.LER_kWh_yr = LabeldEnergyRating_kWh_yr;
            dummy.CAPw_ft3 = c_UNIT.convert(UNIT_id.m3__ft3, CapacityOfClothesWasher_m3, UNIT_SYSTEM.SI);
            // Zero or NaN falls back to 0.12 per kWh; a negative value is kept.
            if (CostPerkWh_dollar == 0 || double.IsNaN(CostPerkWh_dollar)) {
                dummy.DolarPerkWh_dolar = 0.12;
            } else {
                dummy.DolarPerkWh_dolar = CostPerkWh_dollar;
            }
            if (AnnualGasCost_dollar <= 0 || double.IsNaN(AnnualGasCost_dollar)) {
                // A missing or non-positive gas cost is estimated from the rating: 200 kWh/yr
                // gives 200·0.0593 + 3.7066 ≈ 15.57.
                dummy.AGC_dolar = LabeldEnergyRating_kWh_yr * 0.0593 + 3.7066;
            } else {
                dummy.AGC_dolar = AnnualGasCost_dollar;
            }
            // Zero or NaN falls back to 1.09 per therm.
            if (CostPerTherm_dollar == 0 || double.IsNaN(CostPerTherm_dollar)) {
                dummy.DolarPerTherm_dolar = 1.09;
            } else {
                dummy.DolarPerTherm_dolar = CostPerTherm_dollar;
            }
            this.HotWaterApplicance.Add(dummy);
        }

        /// <summary>
        /// Builds a dishwasher entry linked to the last electricityDemand entry.
        /// </summary>
        public void add_HotWaterApplicance_Dishwasher(int IDNr_, double EfficiencyFactor_, double DishwasherCapacityInPlaceSettings) {

            c_HotWaterApplicance dummy = new c_HotWaterApplicance();
            dummy.TypeOfAppliance = c_HotWaterApplicance.e_TypeOfAppliance.Dishwasher;
            dummy.IDNr = IDNr_;
            dummy.electricityDemandIndex = this.electricityDemand.Count - 1;
            dummy.Ef = EfficiencyFactor_;
            dummy.dWcap = DishwasherCapacityInPlaceSettings;
            // A non-positive place-setting count is replaced by 12, and warning 0 is raised.
            if (DishwasherCapacityInPlaceSettings <= 0) {
                dummy.dWcap = 12;
                addwarning(0, "Internal Loads: Dishwasher Place capacity could be wrong, set to 12");
            }
            HotWaterApplicance.Add(dummy);
        }

        public void add_HotWaterApplicance_DrainWaterHeatRecovery(int IDNr_, double DWHR_UnitIndoorTemp_degreeC,
            double DWHR_UnitEfficiency_, double PipeLenght_m,
            double PerformanceFactorBasedOnInstallationLocation_, double FixtureFactor_) {

            // Setting DWHRpresent makes the monthly loop raise the heater inlet temperature;
            // temperature and length are converted to °F and ft.
            c_HotWaterApplicance dummy = new c_HotWaterApplicance();
            dummy.TypeOfAppliance = c_HotWaterApplicance.e_TypeOfAppliance.DrainWaterHeatRecovery;
            dummy.DWHRpresent = true;
            dummy.DWHRinT_F = c_UNIT.convert(UNIT_id.C__F, DWHR_UnitIndoorTemp_degreeC, UNIT_SYSTEM.SI);
            dummy.DWHRef = DWHR_UnitEfficiency_;
            dummy.pLength_ft = c_UNIT.convert(UNIT_id.m__ft, PipeLenght_m, UNIT_SYSTEM.SI);
            dummy.LocF = PerformanceFactorBasedOnInstallationLocation_;
            dummy.FixF = FixtureFactor_;
            HotWaterApplicance.Add(dummy);
        }

        /// <summary>
        /// Creates or updates one pipe segment, recalculates the whole pipe list, and returns that
        /// segment's results through the out parameters.
        /// </summary>
        public void set_IndividualPipe(int IDNr, int Type_, int FedByTrunkIDNr_, int FedByBranchIDNr_,
            int CountOfUnitFloor_, bool CheckDemandRecirculation_, int Choice_Material_, int Choice_PipingDiameter_,
            double PipingLength_m, out double HeatCapacity_J_K, out double Volume, out double CumulativeVolume, out double UpstreamVolume,
            out double BranchCumulativeVolume, out double TwigVolume, out bool WatersenseNewHome, out double TimeToHot_sec) {

            c_IndividualPipe.e_Choice_PipeType Type = (c_IndividualPipe.e_Choice_PipeType)Type_;
            HeatCapacity_J_K = 0; Volume = 0; CumulativeVolume = 0; UpstreamVolume = 0; BranchCumulativeVolume = 0; TwigVolume = 0;
            WatersenseNewHome = false; TimeToHot_sec = 0;

            // A segment matches only if its number, type, branch and trunk all match; if several
            // match, the last one is updated.
            int Index_ = -1;
            if (this.IndividualPipe.Count > 0) {
                for (int i = 0; i < this.IndividualPipe.Count; i++) {
                    if (IndividualPipe[i].IdentNrSegment == IDNr && IndividualPipe[i].Choice_PipeType == Type &&
                        IndividualPipe[i].FedByBranchIdentNr == FedByBranchIDNr_ && IndividualPipe[i].FedByTrunkIdentNr == FedByTrunkIDNr_) {
                        Index_ = i;
                    }
                }
            }

            // New segments start with Count_Del 0, so the pruning pass in the design calculation
            // keeps them.
            if (Index_ < 0) {
                c_IndividualPipe dummy_pipe = new c_IndividualPipe();
                dummy_pipe.Count_Del = 0;
                this.IndividualPipe.Add(dummy_pipe);
                Index_ = this.IndividualPipe.Count - 1;
                IndividualPipe[Index_].IdentNrSegment = IDNr;
            }
            this.IndividualPipe[Index_].Choice_PipeType = Type;
            this.IndividualPipe[Index_].FedByTrunkIdentNr = FedByTrunkIDNr_;
            this.IndividualPipe[Index_].FedByBranchIdentNr = FedByBranchIDNr_;
            this.IndividualPipe[Index_].CheckDemandRecirculation = CheckDemandRecirculation_;
            this.IndividualPipe[Index_].Choice_PipeMaterial = (e_Choice_PipeMaterial)Choice_Material_;
            this.IndividualPipe[Index_].Choice_PipingDiameter = (e_Choice_PipeNominalDiameter)Choice_PipingDiameter_;
            // The length argument is converted from metres to feet here; the simplified estimate
            // also passes through this conversion.
            this.IndividualPipe[Index_].PipingLength_ft = c_UNIT.convert(UNIT_id.m__ft, PipingLength_m, UNIT_SYSTEM.SI);
            this.IndividualPipe[Index_].countUnitOrFloor = CountOfUnitFloor_;

            // A fresh design record is passed to the list-wide calculation, so only the segments'
            // own values are read back from it.
            c_HotWaterPipingDesign hwpd = new c_HotWaterPipingDesign();
            calc_sub_IndividualPipeList(hwpd);
            HeatCapacity_J_K = c_UNIT.convert(UNIT_id.J_K__Btu_F, IndividualPipe[Index_].HeatCapacity_btu_F,
                 UNIT_SYSTEM.IP);
            Volume = IndividualPipe[Index_].Volume_oz;
            CumulativeVolume = IndividualPipe[Index_].CumulativeVolume_oz;
            UpstreamVolume = IndividualPipe[Index_].UpstreamVolume_oz;
            BranchCumulativeVolume = IndividualPipe[Index_].BranchCumulativeVolume_oz;
            TwigVolume = IndividualPipe[Index_].Volume_oz;
            WatersenseNewHome = IndividualPipe[Index_].WatersenseNewHomeSpec;
            TimeToHot_sec = IndividualPipe[Index_].TimeToHot_sec;
        }//end void

        /// <summary>
        /// The mode depends on which numbers are positive: all three remove one twig, trunk and
        /// branch remove a branch with its twigs, and trunk alone removes a trunk with everything
        /// it feeds.
        /// </summary>
        public void delete_IndividualPipe(int IDNr_Trunk, int IDNr_Branch, int IDNr_Twig) {

            for (int i = 0; i < this.IndividualPipe.Count; i++) {
                if (IDNr_Trunk > 0 && IDNr_Branch > 0 && IDNr_Twig > 0 && IndividualPipe[i].IdentNrSegment == IDNr_Twig &&
                    IndividualPipe[i].Choice_PipeType == c_IndividualPipe.e_Choice_PipeType.twig && IndividualPipe[i].FedByTrunkIdentNr ==
                    IDNr_Trunk && IndividualPipe[i].FedByBranchIdentNr == IDNr_Branch) {
                    // Count_Del is raised before removal, so the removed segment carries the
                    // deletion mark.
                    IndividualPipe[i].Count_Del += 1;
                    this.IndividualPipe.RemoveAt(i);
                }
                if (IDNr_Trunk > 0 && IDNr_Branch > 0 && IDNr_Twig <= 0 && IndividualPipe[i].IdentNrSegment == IDNr_Branch &&
                    IndividualPipe[i].Choice_PipeType == c_IndividualPipe.e_Choice_PipeType.branch && IndividualPipe[i].FedByTrunkIdentNr ==
                    IDNr_Trunk) {
                    for (int j = 0; j < this.IndividualPipe.Count; j++) {
                        if (IndividualPipe[j].Choice_PipeType == c_IndividualPipe.e_Choice_PipeType.twig && IndividualPipe[j].FedByTrunkIdentNr ==
                            IDNr_Trunk && IndividualPipe[j].FedByBranchIdentNr == IDNr_Branch) {
                            IndividualPipe[j].Count_Del++;
                            this.IndividualPipe.RemoveAt(j);
                            // Removing an entry before i shifts the outer element down, so i
                            // follows it; j-- rechecks the slot that was just refilled.
                            if (j < i) i--;
                            j--;
                        }
                    }
                    IndividualPipe[i].Count_Del += 1;
                    this.IndividualPipe.RemoveAt(i);
                }
                if (IDNr_Trunk > 0 && IDNr_Branch <= 0 && IDNr_Twig <= 0 && IndividualPipe[i].IdentNrSegment == IDNr_Trunk &&
                    IndividualPipe[i].Choice_PipeType == c_IndividualPipe.e_Choice_PipeType.trunk) {
                    for (int j = 0; j < this.IndividualPipe.Count; j++) {
                        // Every segment fed by this trunk, of any type, is removed.
                        if (IndividualPipe[j].FedByTrunkIdentNr == IDNr_Trunk) {
                            IndividualPipe[j].Count_Del++;
                            this.IndividualPipe.RemoveAt(j);
                            if (j < i) i--;
                            j--;
                        }
                    }
                    IndividualPipe[i].Count_Del += 1;
                    this.IndividualPipe.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Removes the last segment matching the number and type, together with every segment whose
        /// FedByTrunkIdentNr equals that number.
        /// </summary>
        public void delete_IndividualPipe(int IDNr, int Type_) {

            c_IndividualPipe.e_Choice_PipeType Type = (c_IndividualPipe.e_Choice_PipeType)Type_; int Index_ = -1;
            if (this.IndividualPipe.Count > 0) {
                for (int i = 0; i < this.IndividualPipe.Count; i++) {
                    if (this.IndividualPipe[i].IdentNrSegment == IDNr && this.IndividualPipe[i].Choice_PipeType == Type) {
                        Index_ = i;
                    }
                }
            }

            for (int i = 0; i < this.IndividualPipe.Count; i++) {
                // The match is on FedByTrunkIdentNr for any type of found segment, a branch
                // included.
                if (this.IndividualPipe[i].FedByTrunkIdentNr == this.IndividualPipe[Index_].IdentNrSegment) {
                    this.IndividualPipe[i].Count_Del++;
                    this.IndividualPipe.RemoveAt(i);
                    // Index_ is kept pointing at the found segment when entries before it are
                    // removed.
                    if (i < Index_) Index_--;
                    i--;
                }
            }
            this.IndividualPipe[Index_].Count_Del++;
            this.IndividualPipe.RemoveAt(Index_);
        }
    }
}
