/*
 * Computes internal heat gains and auxiliary electricity for the building model held in c_phpp.
 * The add_ElectricAuxiliary overloads fill the electricAuxiliary list. Application code 11 does
 * not add an item; it asks for default pumps to be generated on the next calculation.
 * calc_auxelectricity settles shared inputs such as operating hours, flow temperature and boiler
 * power. It then fills each item's norm demand, running time, electricity, internal heat and
 * primary energy according to its application type code, and sums them into class totals. calc_IHG
 * adds IHG_AuxElectricity_Total_W and person-related gains into IHG_Total_W and reads
 * HeatingPeriod_d, which calc_auxelectricity sets, so that method must have run first for those
 * inputs to be current.
 */
using System;

namespace phpp
{
    public partial class c_phpp
    {
        /// <summary>
        /// Only building type 1 gets its person-related gains computed here; every other type is
        /// handed to calc_IHG_nondom. Each gain follows one pattern: W per person times kh/a times
        /// occupants gives kWh/a, and multiplying by availability and dividing by the same kh/a
        /// turns it back into a mean wattage.
        /// </summary>
        private void calc_IHG()
        {
            if (Choice_BuildingType == 1)
            {
                UsefulEnergy_Persons_kWh_a = NormConsumption_Persons_W_P * Frequency_Persons_kh_a * NumberOfOccupants;
                // Because the frequency multiplies in and then divides out, the result is norm ×
                // occupants × availability. For example, 80 W/P × 4 occupants × an availability of
                // 0.5 gives 160 W.
                IHG_Persons_W = UsefulEnergy_Persons_kWh_a * Availability_Persons / Frequency_Persons_kh_a;
                
                UsefulEnergy_ColdWater_kWh_a = NormConsumption_ColdWater_W_P * Frequency_Persons_kh_a * NumberOfOccupants;
                IHG_ColdWater_W = UsefulEnergy_ColdWater_kWh_a * Availability_ColdWater / Frequency_Persons_kh_a;
                
                UsefulEnergy_EvaporationPersons_kWh_a = NormConsumption_EvaporationPersons_W_P * Frequency_Persons_kh_a * NumberOfOccupants;
                IHG_EvaporationPersons_W = UsefulEnergy_EvaporationPersons_kWh_a * Availability_EvaporationPersons / Frequency_Persons_kh_a;

                // IHG_AuxElectricity_Total_W is whatever calc_auxelectricity last produced, and
                // IHG_Electricity_Total_W is read as it stands.
                IHG_Total_W = IHG_Electricity_Total_W + IHG_AuxElectricity_Total_W + IHG_Persons_W + IHG_ColdWater_W + IHG_EvaporationPersons_W;

                // The specific power is derived from the computed gains only when value type 2 is
                // chosen. For example, 400 W over 160 m² gives 2.5 W/m². A zero treated floor area
                // would make this infinite.
                if (Choice_TypeOfValuesUsed == 2) SpecificPowerInternal_W_m2 = IHG_Total_W / TreatedFloorArea_m2;
            }
            else
            {
                calc_IHG_nondom();
            }

            // Fixed per-pattern values overwrite the specific power before the domestic heat
            // availability below uses it. Patterns not listed keep their existing value.
            if (Choice_TypeOfValuesUsed == 1)
            {
                if (Choice_UtilisationPattern == 1) SpecificPowerInternal_W_m2 = 2.1;
                else if (Choice_UtilisationPattern == 4) SpecificPowerInternal_W_m2 = 3.5;
                else if (Choice_UtilisationPattern == 2) SpecificPowerInternal_W_m2 = 4.1;
                else if (Choice_UtilisationPattern == 5) SpecificPowerInternal_W_m2 = 2.8;
            }

            // Days × W/m² × 24 h/d gives Wh/m²a, and 0.024 also folds in the division by 1000 to
            // get kWh. For example, 200 days at 2.1 W/m² gives 10.08 kWh/m²a. Non-domestic
            // buildings leave this value untouched.
            if (Choice_BuildingType == 1) HeatAvailableFromInternalSources_kWh_m2a = HeatingPeriod_d * SpecificPowerInternal_W_m2 * 0.024;
        }

        /// <summary>
        /// Registers an auxiliary consumer with pump control and operating period both fixed at 1.
        /// Code 11 adds no item: it only raises the flag for default pumps and keeps the envelope
        /// flag they will get, and Count_ and NormDemand_ are then ignored.
        /// </summary>
        public void add_ElectricAuxiliary(int ApplicationType_, int Count_, int Check_InThermalEnvelope_, double NormDemand_)
        {
            if (ApplicationType_ != 11)
            {
                electricAuxiliary.Add(new c_ElectricAuxiliary(ApplicationType_, Count_, Check_InThermalEnvelope_, NormDemand_, 1, 1));
            }
            else
            {
                DefaultValuesAuxiliaryEnergy = 1;
                DefaultValuesAuxiliaryEnergy_InThermalEnvelope = Check_InThermalEnvelope_;
            }
        }

        /// <summary>
        /// Same as the shorter overload, but the pump-control flag and operating period come from
        /// the caller. Code 11 is handled identically.
        /// </summary>
        public void add_ElectricAuxiliary(int ApplicationType_, int Count_, int Check_InThermalEnvelope_, double NormDemand_, int Check_PumpControlled_, double PeriodOfOperation_kh_a_)
        {
            if (ApplicationType_ != 11)
            {
                electricAuxiliary.Add(new c_ElectricAuxiliary(ApplicationType_, Count_, Check_InThermalEnvelope_, NormDemand_, Check_PumpControlled_, PeriodOfOperation_kh_a_));
                
            }
            else
            {
                DefaultValuesAuxiliaryEnergy = 1;
                DefaultValuesAuxiliaryEnergy_InThermalEnvelope = Check_InThermalEnvelope_;
            }
        }

        /// <summary>
        /// Recomputes every auxiliary consumer and all totals on each call. The shared inputs are
        /// settled before the loop because the per-type branches read them: operating hours,
        /// highest design flow temperature, boiler power and load factor.
        /// </summary>
        private void calc_auxelectricity()
        {
            // Holders for the per-type estimate formulas; each is assigned inside its own branch
            // before it is read.
            double Equation22_Hx_1_h;
            double Equation29_Pu_kW;
            double Equation20_C_kWha0;
            double Equation30_LHP_kWh;
            double Equation28_PumpControl;
            double Equation26_ElectricityDemand_kWh_a;

            LivingArea_m2 = TreatedFloorArea_m2;
            HeatingPeriod_d = HeatingDays;

            // Hours per year in thousands (kh/a): heating days × 24 h divided by 1000. Summer gets
            // whatever remains of the 8.76 kh in a 365-day year.
            OperationVentilationSystemWinter_kh_a = HeatingDays * 24 / 1000;
            OperationVentilationSystemSummer_kh_a = 8.76 - OperationVentilationSystemWinter_kh_a;

            AirChangeRate_1_h = AverageAirChangeRate_1_h;


            // -99 is a sentinel for "no type-1 hydronic entry found". The loop keeps the highest
            // distribution-pipe flow temperature among type-1 entries only.
            DesignFlowTemperature_degreeC = -99;

            for (int i = 0; i < hydronicHeating.Count; i++)
            {
                if (DesignFlowTemperature_degreeC < hydronicHeating[i].DesignFlowTemperatureDisPipes_degreeC)
                {
                    if (hydronicHeating[i].Type == 1)
                    {
                        DesignFlowTemperature_degreeC = hydronicHeating[i].DesignFlowTemperatureDisPipes_degreeC;
                    }
                }
            }

            // With no type-1 entry the temperature becomes 0, which later selects the below-45 °C
            // heating pump formula.
            if (double.IsNaN(DesignFlowTemperature_degreeC) || DesignFlowTemperature_degreeC == -99) DesignFlowTemperature_degreeC = 0;

            DHW_SystemHeatDemand_kWh_a = TotalHeatDemandOfDHWSystem_kWh_a;

            // When a boiler covers any share of space heating or DHW, its design output is used.
            // Otherwise a fixed 15 kW feeds the power-based formulas for codes 5, 7 and 8, and the
            // zero load factor makes boiler running time come out as 0.
            if (CovererdFractionOfSpaceHeatingDemand_Boiler + CoveredFractionOfDHWDemand_Boiler > 0)
            {
                BoilerRatedPower_kW = DesignOutput_Boiler_kW;
                
                // Boiler type IDs up to 2 take the heating load fraction; higher IDs get 0.
                if (BoilerTypeID <= 2) LoadFactorBoiler = LoadFractionBoilerHeating;
                else LoadFactorBoiler = 0; //Pellet assumed
            }
            else
            {
                BoilerRatedPower_kW = 15;
                LoadFactorBoiler = 0;
            }

            // Totals are zeroed here so repeated calls do not accumulate; the loop below re-adds
            // every item.
            ElectricityDemand_AuxElectricity_kWh_a = 0;
            Specific_ElectricityDemand_AuxElectricity_kWh_m2a = 0;
            IHG_AuxElectricity_Total_W = 0;
            PrimaryEnergyDemand_AuxElectricity_kWh_a = 0;
            Specific_PrimaryEnergyDemand_AuxElectricity_kWh_m2a = 0;

            // Code 11 sets DefaultValuesAuxiliaryEnergy. The second flag lets the defaults be
            // appended only once, since appending them on every run would duplicate items. Nothing
            // in this method clears that flag again.
            if (DefaultValuesAuxiliaryEnergy == 1 && DefaultValuesAuxiliaryEnergySetForThisCalculation != 1)
            {
                int DefaultValue_Heating = 0;
                int DefaultValue_DHW = 0;
                int DefaultValue_HW_Storages = 0;

                // A heating pump (4) is added if any hydronic entry has distribution pipe length.
                // A DHW circulation pump (6) is added if any DHW distribution has circulation
                // length, and a storage pump (7) if any storage exists.
                for (int i = 0; i < hydronicHeating.Count; i++)
                    if (hydronicHeating[i].LenghtOfDistributionPipes_m > 0) DefaultValue_Heating = 1;
                for (int i = 0; i < dhwDistribution.Count; i++)
                    if (dhwDistribution[i].LenghtOfCirculationPipes_m > 0) DefaultValue_DHW = 1;
                if (Waterstorages.Count > 0) DefaultValue_HW_Storages = 1;

                // A NaN norm demand makes the branches below substitute their formula estimate.
                if (DefaultValue_Heating == 1) electricAuxiliary.Add(new c_ElectricAuxiliary(4, 1, DefaultValuesAuxiliaryEnergy_InThermalEnvelope, double.NaN, 1, 1));
                if (DefaultValue_DHW == 1) electricAuxiliary.Add(new c_ElectricAuxiliary(6, 1, DefaultValuesAuxiliaryEnergy_InThermalEnvelope, double.NaN, 1, 1));
                if (DefaultValue_HW_Storages == 1) electricAuxiliary.Add(new c_ElectricAuxiliary(7, 1, DefaultValuesAuxiliaryEnergy_InThermalEnvelope, double.NaN, 1, 1));
                
                DefaultValuesAuxiliaryEnergySetForThisCalculation = 1;
            }

            // Each item is dispatched by ApplicationType. Most branches use the product Count ×
            // NormDemand × UtilizationFactor × PeriodOfOperation_kh_a × ReferenceSize, where W
            // times kh/a yields kWh/a. Items whose code or condition matches no branch (code 8
            // without a boiler DHW share, code 9 without collector area, unlisted codes) keep the
            // figures already stored on them, and those are still added to the totals.
            for (int i = 0; i < electricAuxiliary.Count; i++)
            {
                // Winter ventilation: Wh/m³ × 1/h × m³ gives W. For example, 0.45 × 0.3 × 300 m³ =
                // 40.5 W, and over 4.8 kh/a that is 194.4 kWh/a. This branch and the summer one
                // assign no internal heat, so the item's existing InternalHeatSource_W is what
                // gets summed.
                if (electricAuxiliary[i].ApplicationType == 1)
                {
                    electricAuxiliary[i].NormDemand = SpecificElectricEfficiency_Wh_m3;
                    electricAuxiliary[i].UtilizationFactor = AirChangeRate_1_h;
                    electricAuxiliary[i].PeriodOfOperation_kh_a = OperationVentilationSystemWinter_kh_a;
                    electricAuxiliary[i].ReferenceSize = RoomVentilationVolume_m3; 

                    electricAuxiliary[i].ElectricityDemand_kWh_a = electricAuxiliary[i].Count * electricAuxiliary[i].NormDemand * electricAuxiliary[i].UtilizationFactor * electricAuxiliary[i].PeriodOfOperation_kh_a * electricAuxiliary[i].ReferenceSize;
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                }
                else if (electricAuxiliary[i].ApplicationType == 2)
                {
                    electricAuxiliary[i].NormDemand = SpecificElectricEfficiency_Wh_m3;  
                    // From Choice_Version 4 on, the summer rate comes from
                    // MechanicalVentilationSummer_1_h; earlier versions reuse the average air
                    // change rate.
                    if (Choice_Version >= 4) electricAuxiliary[i].UtilizationFactor = MechanicalVentilationSummer_1_h;
                    else electricAuxiliary[i].UtilizationFactor = AirChangeRate_1_h;
                    electricAuxiliary[i].PeriodOfOperation_kh_a = OperationVentilationSystemSummer_kh_a;
                    electricAuxiliary[i].ReferenceSize = RoomVentilationVolume_m3; 

                    electricAuxiliary[i].ElectricityDemand_kWh_a = electricAuxiliary[i].Count * electricAuxiliary[i].NormDemand * electricAuxiliary[i].UtilizationFactor * electricAuxiliary[i].PeriodOfOperation_kh_a * electricAuxiliary[i].ReferenceSize;
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                }
                else if (electricAuxiliary[i].ApplicationType == 3)
                {
                    // Defrosting: the norm demand grows linearly with the defrost threshold and
                    // the running time grows exponentially with it. With 300 m³, 0.3 1/h and a
                    // threshold of -3 °C: 90 × 7.8 × 0.333 ≈ 233.8. exp(-0.72) ≈ 0.487, times 200
                    // days / 1000, gives about 0.097 kh/a. UtilizationFactor and ReferenceSize are
                    // used as already stored on the item.
                    electricAuxiliary[i].NormDemand = RoomVentilationVolume_m3 * AirChangeRate_1_h * (DefrostingHXfrom_degreeC + 10.8) * 0.333;
                    electricAuxiliary[i].PeriodOfOperation_kh_a = HeatingPeriod_d * System.Math.Exp(0.24 * DefrostingHXfrom_degreeC) / 1000;
                    electricAuxiliary[i].ElectricityDemand_kWh_a = electricAuxiliary[i].Count * electricAuxiliary[i].NormDemand * electricAuxiliary[i].UtilizationFactor * electricAuxiliary[i].PeriodOfOperation_kh_a * electricAuxiliary[i].ReferenceSize;
                    electricAuxiliary[i].AvailableAsInteriorHeat = 1;
                    electricAuxiliary[i].UsedDuringTimePeriod_kh_a = HeatingPeriod_d * 24 / 1000;
                    // Internal heat in W is the annual kWh spread over the kh in which it counts,
                    // and an envelope flag of 0 removes it. For example, 100 kWh/a over 4.8 kh
                    // gives about 20.8 W. The later branches repeat this step.
                    electricAuxiliary[i].InternalHeatSource_W = electricAuxiliary[i].ElectricityDemand_kWh_a * electricAuxiliary[i].Check_InThermalEnvelope * electricAuxiliary[i].AvailableAsInteriorHeat / electricAuxiliary[i].UsedDuringTimePeriod_kh_a;
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                }
                else if (electricAuxiliary[i].ApplicationType == 4)
                {
                    electricAuxiliary[i].TypeName = "Heating system circulation pump";

                    // Enclosed volume × 0.32 is the size variable in every estimate in this loop.
                    // For 1000 m³ (size 320), below 45 °C the result is 80 + 48 = 128; otherwise
                    // it is 45 + 27.2 = 72.2.
                    if (DesignFlowTemperature_degreeC < 45)        Equation22_Hx_1_h = 80 + 0.15 * Enclosed_Volumen_Ve_m3 * 0.32;
                    else                                    Equation22_Hx_1_h = 45 + 0.085 * Enclosed_Volumen_Ve_m3 * 0.32;

                    // A caller-supplied non-zero value wins; only 0 or NaN is replaced by the
                    // estimate.
                    if (electricAuxiliary[i].NormDemand == 0 || double.IsNaN(electricAuxiliary[i].NormDemand)) electricAuxiliary[i].NormDemand = Equation22_Hx_1_h; // good as a generalized estimate

                    // Controlled pumps get 1/(1.4 − 20/size); for size 320 that is 1/1.3375 ≈
                    // 0.748. Uncontrolled pumps run at factor 1.
                    if (electricAuxiliary[i].Check_PumpControlled == 1) electricAuxiliary[i].UtilizationFactor = 1 / (1.4 - 20 / (Enclosed_Volumen_Ve_m3 * 0.32));
                    else electricAuxiliary[i].UtilizationFactor = 1;

                    // The pump runs over the same heating-period hours as winter ventilation.
                    electricAuxiliary[i].PeriodOfOperation_kh_a = OperationVentilationSystemWinter_kh_a;
                    
                     
                     electricAuxiliary[i].ElectricityDemand_kWh_a = electricAuxiliary[i].Count * electricAuxiliary[i].NormDemand * electricAuxiliary[i].UtilizationFactor * electricAuxiliary[i].PeriodOfOperation_kh_a * electricAuxiliary[i].ReferenceSize;
                    electricAuxiliary[i].AvailableAsInteriorHeat = 1;
                    electricAuxiliary[i].UsedDuringTimePeriod_kh_a = HeatingPeriod_d * 24 / 1000;
                    electricAuxiliary[i].InternalHeatSource_W = electricAuxiliary[i].ElectricityDemand_kWh_a * electricAuxiliary[i].Check_InThermalEnvelope * electricAuxiliary[i].AvailableAsInteriorHeat / electricAuxiliary[i].UsedDuringTimePeriod_kh_a;
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                }
                else if (electricAuxiliary[i].ApplicationType == 5 && BoilerTypeID <= 2)
                {
                    // Boiler electricity is always counted once and takes the boiler's envelope
                    // placement, whatever the item was registered with.
                    electricAuxiliary[i].Count = 1;
                    electricAuxiliary[i].Check_InThermalEnvelope = Check_InEnvelopeBoiler;

                    // Power law on boiler power: at 15 kW, 15^0.48 ≈ 3.67, so the estimate is
                    // about 55.
                    Equation29_Pu_kW = 15 * System.Math.Pow(BoilerRatedPower_kW, 0.48);
                    if (electricAuxiliary[i].NormDemand == 0 || double.IsNaN(electricAuxiliary[i].NormDemand)) electricAuxiliary[i].NormDemand = Equation29_Pu_kW;

                    // Heating-period hours × load factor, in kh, divided by 0.3. A zero load
                    // factor gives zero running time and zero demand.
                    electricAuxiliary[i].PeriodOfOperation_kh_a = LenghtOfTheHeatingPeriod_h * LoadFactorBoiler / 1000 / 0.3;
                    
                    electricAuxiliary[i].ElectricityDemand_kWh_a = electricAuxiliary[i].Count * electricAuxiliary[i].NormDemand * electricAuxiliary[i].UtilizationFactor * electricAuxiliary[i].PeriodOfOperation_kh_a * electricAuxiliary[i].ReferenceSize;
                    electricAuxiliary[i].AvailableAsInteriorHeat = 1;
                    electricAuxiliary[i].UsedDuringTimePeriod_kh_a = HeatingPeriod_d * 24 / 1000;
                    electricAuxiliary[i].InternalHeatSource_W = electricAuxiliary[i].ElectricityDemand_kWh_a * electricAuxiliary[i].Check_InThermalEnvelope * electricAuxiliary[i].AvailableAsInteriorHeat / electricAuxiliary[i].UsedDuringTimePeriod_kh_a;
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                }
                else if (electricAuxiliary[i].ApplicationType == 5 && BoilerTypeID > 2)
                {
                    electricAuxiliary[i].Count = 1;
                    electricAuxiliary[i].Check_InThermalEnvelope = Check_InEnvelopeBoiler;

                    // For boiler types above 2 the period is only recorded from version 3 on; the
                    // demand below does not use it.
                    if (Choice_Version >= 3) electricAuxiliary[i].PeriodOfOperation_kh_a = LenghtOfTheHeatingPeriod_h * LoadFactorBoiler / 1000 / 0.3;
                    else electricAuxiliary[i].PeriodOfOperation_kh_a = 0;

                    // The demand is taken directly from the stationary-run figure when a boiler
                    // covers any share and the version is 3 or later; otherwise it is 0.
                    if (CovererdFractionOfSpaceHeatingDemand_Boiler + CoveredFractionOfDHWDemand_Boiler > 0)
                    {
                        if (BoilerTypeID > 2 && Choice_Version >= 3) electricAuxiliary[i].ElectricityDemand_kWh_a = AuxElectricityDemandPelletBoilerStatRun_kWh_a;
                        else electricAuxiliary[i].ElectricityDemand_kWh_a = 0;
                    }
                    else electricAuxiliary[i].ElectricityDemand_kWh_a = 0;

                    electricAuxiliary[i].AvailableAsInteriorHeat = 1;
                    electricAuxiliary[i].UsedDuringTimePeriod_kh_a = HeatingPeriod_d * 24 / 1000;
                    electricAuxiliary[i].InternalHeatSource_W = electricAuxiliary[i].ElectricityDemand_kWh_a * electricAuxiliary[i].Check_InThermalEnvelope * electricAuxiliary[i].AvailableAsInteriorHeat / electricAuxiliary[i].UsedDuringTimePeriod_kh_a;
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                }
                else if (electricAuxiliary[i].ApplicationType == 21)
                {
                    // Caller-defined consumer: only a missing norm demand is set to 0, the product
                    // uses the caller's values, and the heat counts over the whole year (8.76 kh).
                    if (double.IsNaN(electricAuxiliary[i].NormDemand)) electricAuxiliary[i].NormDemand = 0;
                    electricAuxiliary[i].ElectricityDemand_kWh_a = electricAuxiliary[i].Count * electricAuxiliary[i].NormDemand * electricAuxiliary[i].UtilizationFactor * electricAuxiliary[i].PeriodOfOperation_kh_a * electricAuxiliary[i].ReferenceSize;
                    electricAuxiliary[i].AvailableAsInteriorHeat = 1;
                    electricAuxiliary[i].UsedDuringTimePeriod_kh_a = 8.76;
                    electricAuxiliary[i].InternalHeatSource_W = electricAuxiliary[i].ElectricityDemand_kWh_a * electricAuxiliary[i].Check_InThermalEnvelope * electricAuxiliary[i].AvailableAsInteriorHeat / electricAuxiliary[i].UsedDuringTimePeriod_kh_a;
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                }
                else if (electricAuxiliary[i].ApplicationType == 6)
                {
                    // DHW circulation estimate: for size 320, 27 + 2.56 = 29.56.
                    Equation20_C_kWha0 = 27 + 0.008 * Enclosed_Volumen_Ve_m3 * 0.32;
                    if (electricAuxiliary[i].NormDemand == 0 || double.IsNaN(electricAuxiliary[i].NormDemand)) electricAuxiliary[i].NormDemand = Equation20_C_kWha0; // good as a generalized estimate

                    // Daily hours are 10 + 1/(0.07 + 50/size), times 365 days, in kh. For size
                    // 320: 10 + 1/0.22625 ≈ 14.42 h/d, about 5.26 kh/a.
                    electricAuxiliary[i].PeriodOfOperation_kh_a = (10 + 1 / (0.07 + 50 / (Enclosed_Volumen_Ve_m3 * 0.32))) * 365 / 1000;

                    electricAuxiliary[i].ElectricityDemand_kWh_a = electricAuxiliary[i].Count * electricAuxiliary[i].NormDemand * electricAuxiliary[i].UtilizationFactor * electricAuxiliary[i].PeriodOfOperation_kh_a * electricAuxiliary[i].ReferenceSize;
                    // Only this fraction of the annual energy counts as interior heat, spread over
                    // the full year rather than the heating period.
                    electricAuxiliary[i].AvailableAsInteriorHeat = 0.616438356164384;
                    electricAuxiliary[i].UsedDuringTimePeriod_kh_a = 8.76;
                    electricAuxiliary[i].InternalHeatSource_W = electricAuxiliary[i].ElectricityDemand_kWh_a * electricAuxiliary[i].Check_InThermalEnvelope * electricAuxiliary[i].AvailableAsInteriorHeat / electricAuxiliary[i].UsedDuringTimePeriod_kh_a;
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                }
                else if (electricAuxiliary[i].ApplicationType == 7)
                {

                    // Storage charging estimate: for size 320, 44 + 18.88 = 62.88.
                    Equation30_LHP_kWh = 44 + 0.059 * Enclosed_Volumen_Ve_m3 * 0.32;
                    if (electricAuxiliary[i].NormDemand == 0 || double.IsNaN(electricAuxiliary[i].NormDemand)) electricAuxiliary[i].NormDemand = Equation30_LHP_kWh; // good as a generalized estimate

                    // When a compact heat pump unit or direct electricity covers all of the DHW,
                    // the pump never runs. Otherwise the run time is DHW heat demand over boiler
                    // power: 3000 kWh/a at 15 kW is 200 h, i.e. 0.2 kh, capped at the 8.76 kh of a
                    // year.
                    if (CoveredFractionOfDHWDemand_CompactHeatPumpUnit == 1 || CoveredFractionOfDHWDemand_Electricity == 1) electricAuxiliary[i].PeriodOfOperation_kh_a = 0;
                    else electricAuxiliary[i].PeriodOfOperation_kh_a = System.Math.Min(DHW_SystemHeatDemand_kWh_a / (BoilerRatedPower_kW) / 1000, 8.76);

                    electricAuxiliary[i].ElectricityDemand_kWh_a = electricAuxiliary[i].Count * electricAuxiliary[i].NormDemand * electricAuxiliary[i].UtilizationFactor * electricAuxiliary[i].PeriodOfOperation_kh_a * electricAuxiliary[i].ReferenceSize;

                    electricAuxiliary[i].AvailableAsInteriorHeat = 1;
                    electricAuxiliary[i].UsedDuringTimePeriod_kh_a = HeatingPeriod_d * 24 / 1000;
                    electricAuxiliary[i].InternalHeatSource_W = electricAuxiliary[i].ElectricityDemand_kWh_a * electricAuxiliary[i].Check_InThermalEnvelope * electricAuxiliary[i].AvailableAsInteriorHeat / electricAuxiliary[i].UsedDuringTimePeriod_kh_a;
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                }
                else if (electricAuxiliary[i].ApplicationType == 8 && CoveredFractionOfDHWDemand_Boiler > 0)
                {
                    // Envelope placement follows the boiler while it covers any share; otherwise
                    // the item adds no interior heat.
                    if (CovererdFractionOfSpaceHeatingDemand_Boiler + CoveredFractionOfDHWDemand_Boiler > 0) electricAuxiliary[i].Check_InThermalEnvelope = Check_InEnvelopeBoiler;
                    else electricAuxiliary[i].Check_InThermalEnvelope = 0;

                    // Same power law as code 5 but with factor 45: about 165 at 15 kW.
                    Equation26_ElectricityDemand_kWh_a = 45 * System.Math.Pow(BoilerRatedPower_kW, 0.48);
                    if (electricAuxiliary[i].NormDemand == 0 || double.IsNaN(electricAuxiliary[i].NormDemand)) electricAuxiliary[i].NormDemand = Equation26_ElectricityDemand_kWh_a;

                    if (CovererdFractionOfSpaceHeatingDemand_Boiler + CoveredFractionOfDHWDemand_Boiler > 0)
                    {
                        // Run time is DHW heating-period hours × the DHW load fraction, in kh;
                        // boiler types above 2 get none.
                        if (BoilerTypeID <= 2) electricAuxiliary[i].PeriodOfOperation_kh_a = LenghtOfDHWHeatingPeriod_h * LoadFractionBoilerDHW / 1000;
                        else electricAuxiliary[i].PeriodOfOperation_kh_a = 0;
                    }
                    else electricAuxiliary[i].PeriodOfOperation_kh_a = 0;

                    electricAuxiliary[i].ElectricityDemand_kWh_a = electricAuxiliary[i].Count * electricAuxiliary[i].NormDemand * electricAuxiliary[i].UtilizationFactor * electricAuxiliary[i].PeriodOfOperation_kh_a * electricAuxiliary[i].ReferenceSize;
                    electricAuxiliary[i].AvailableAsInteriorHeat = 1;
                    electricAuxiliary[i].UsedDuringTimePeriod_kh_a = HeatingPeriod_d * 24 / 1000;
                    electricAuxiliary[i].InternalHeatSource_W = electricAuxiliary[i].ElectricityDemand_kWh_a * electricAuxiliary[i].Check_InThermalEnvelope * electricAuxiliary[i].AvailableAsInteriorHeat / electricAuxiliary[i].UsedDuringTimePeriod_kh_a;
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                }
                else if (electricAuxiliary[i].ApplicationType == 9)
                {
                  
                    // The solar pump is only evaluated when the collectors sum to a positive area;
                    // otherwise this branch changes nothing on the item.
                    double TotalCollectorArea = 0;

                    if (Solarcollectors.Count > 0) { for (int k = 0; k < Solarcollectors.Count; k++) TotalCollectorArea += Solarcollectors[k].SolarCollectorArea_m2; }

                    if (TotalCollectorArea > 0) 
                    {
                        // Estimate for size 320: 30 + 16 = 46, with a fixed running time of 1.75
                        // kh/a.
                        Equation28_PumpControl = 30 + 0.05 * Enclosed_Volumen_Ve_m3 * 0.32;
                        if (electricAuxiliary[i].NormDemand == 0 || double.IsNaN(electricAuxiliary[i].NormDemand)) electricAuxiliary[i].NormDemand = Equation28_PumpControl; // good as a generalized estimate

                        electricAuxiliary[i].PeriodOfOperation_kh_a = 1.75;

                        electricAuxiliary[i].ElectricityDemand_kWh_a = electricAuxiliary[i].Count * electricAuxiliary[i].NormDemand * electricAuxiliary[i].UtilizationFactor * electricAuxiliary[i].PeriodOfOperation_kh_a * electricAuxiliary[i].ReferenceSize;
                        // Same interior-heat fraction and full-year basis as the DHW circulation
                        // pump.
                        electricAuxiliary[i].AvailableAsInteriorHeat = 0.616438356164384;
                        electricAuxiliary[i].UsedDuringTimePeriod_kh_a = 8.76;
                        electricAuxiliary[i].InternalHeatSource_W = electricAuxiliary[i].ElectricityDemand_kWh_a * electricAuxiliary[i].Check_InThermalEnvelope * electricAuxiliary[i].AvailableAsInteriorHeat / electricAuxiliary[i].UsedDuringTimePeriod_kh_a;
                        electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                    }
                }
                else if (electricAuxiliary[i].ApplicationType == 10)
                {
                    // Handled like code 21: caller values, a NaN norm demand counted as 0,
                    // full-year heat basis.
                    if (double.IsNaN(electricAuxiliary[i].NormDemand)) electricAuxiliary[i].NormDemand = 0;
                    electricAuxiliary[i].ElectricityDemand_kWh_a = electricAuxiliary[i].Count * electricAuxiliary[i].NormDemand * electricAuxiliary[i].UtilizationFactor * electricAuxiliary[i].PeriodOfOperation_kh_a * electricAuxiliary[i].ReferenceSize;
                    electricAuxiliary[i].AvailableAsInteriorHeat = 1;
                    electricAuxiliary[i].UsedDuringTimePeriod_kh_a = 8.76;
                    electricAuxiliary[i].InternalHeatSource_W = electricAuxiliary[i].ElectricityDemand_kWh_a * electricAuxiliary[i].Check_InThermalEnvelope * electricAuxiliary[i].AvailableAsInteriorHeat / electricAuxiliary[i].UsedDuringTimePeriod_kh_a;
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                }
                else if (electricAuxiliary[i].ApplicationType == 20)
                {
                    // Code 20 contributes nothing: demand is 0, so internal heat and primary
                    // energy come out as 0 as well.
                    electricAuxiliary[i].NormDemand = 0;
                    electricAuxiliary[i].ElectricityDemand_kWh_a = 0;
                    electricAuxiliary[i].AvailableAsInteriorHeat = 1;
                    electricAuxiliary[i].UsedDuringTimePeriod_kh_a = 8.76;
                    electricAuxiliary[i].InternalHeatSource_W = electricAuxiliary[i].ElectricityDemand_kWh_a * electricAuxiliary[i].Check_InThermalEnvelope * electricAuxiliary[i].AvailableAsInteriorHeat / electricAuxiliary[i].UsedDuringTimePeriod_kh_a;
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                }

                // NaN from an unset input or a 0/0 division is turned into 0 before summing, so
                // one item cannot make the totals NaN. Per-item primary energy is not reset here;
                // its total gets the NaN check after the loop.
                if (double.IsNaN(electricAuxiliary[i].ElectricityDemand_kWh_a)) electricAuxiliary[i].ElectricityDemand_kWh_a = 0;
                if (double.IsNaN(electricAuxiliary[i].InternalHeatSource_W)) electricAuxiliary[i].InternalHeatSource_W = 0;

                ElectricityDemand_AuxElectricity_kWh_a += electricAuxiliary[i].ElectricityDemand_kWh_a;
                // This total is what calc_IHG adds into IHG_Total_W.
                IHG_AuxElectricity_Total_W += electricAuxiliary[i].InternalHeatSource_W;
                PrimaryEnergyDemand_AuxElectricity_kWh_a += electricAuxiliary[i].PrimaryEnergyDemand_kWh_a;

            }
            if (double.IsNaN(PrimaryEnergyDemand_AuxElectricity_kWh_a)) PrimaryEnergyDemand_AuxElectricity_kWh_a = 0;
            if (double.IsNaN(IHG_AuxElectricity_Total_W)) IHG_AuxElectricity_Total_W = 0;

            // Per-m² figures divide by the treated floor area; a zero area gives infinity or NaN,
            // which is not checked here.
            Specific_ElectricityDemand_AuxElectricity_kWh_m2a = ElectricityDemand_AuxElectricity_kWh_a / TreatedFloorArea_m2;
            Specific_PrimaryEnergyDemand_AuxElectricity_kWh_m2a = PrimaryEnergyDemand_AuxElectricity_kWh_a / TreatedFloorArea_m2;
        }

    }
} 
