/*
 * Computes the yearly auxiliary electricity of every entry in the electricAuxiliary list, together
 * with the primary energy and the internal heat gains that this electricity causes. It first sets
 * up shared working values: winter and summer operating hours, the highest design flow
 * temperature, and the boiler rated power and load factor. Once per calculation, when the default
 * flag is set, it can append pump and storage-maintenance entries. A loop then branches on
 * ApplicationType, fills each entry's factors, and multiplies them into a demand. It turns that
 * demand into a heat output, zeroes any NaN, and adds it to yearly, total, winter and summer
 * totals. The totals are finally divided by the treated floor area.
 */
using System;

namespace passive
{
    public partial class c_passive
    {
        /// <summary>
        /// Reads many fields of the partial class, such as TotalHeatDemandOfDHWSystem_kWh_a,
        /// AuxElectricityDemandPelletBoilerStatRun_kWh_a and the monthly ambient temperatures.
        /// Those must already hold their values when this runs. It writes results into both the
        /// list entries and the class-level totals.
        /// </summary>
        private void calc_auxelectricity()
        {
            // Inputs are copied into the working fields that the branches below read.
            // HeatingPeriod_d later sets the hours over which most winter gains are spread.
            LivingArea_m2 = TreatedFloorArea_m2;
            HeatingPeriod_d = HeatingDays;
            // Days times 24 gives hours, and dividing by 1000 gives kh per year. For example, 210
            // heating days give 5040 h, which is 5.04 kh.
            OperationVentilationSystemWinter_kh_a = (HeatingDays * 24) / 1000;
            // 8.76 kh is the 8760 hours of a year, so summer takes the rest: 8.76 − 5.04 = 3.72 kh
            // in the example above.
            OperationVentilationSystemSummer_kh_a = 8.76 - OperationVentilationSystemWinter_kh_a;
            AirChangeRate_1_h = AverageAirChangeRate_1_h;
            // Starts from −99 so that any real temperature of a Type 1 hydronic entry replaces it.
            // The loop then keeps the maximum.
            DesignFlowTemperature_degreeC = -99;
            for (int i = 0; i < hydronicHeating.Count; i++)
            {
                // A comparison with NaN is false, so an entry with a NaN flow temperature never
                // replaces the current maximum.
                if (DesignFlowTemperature_degreeC < hydronicHeating[i].DesignFlowTemperatureDisPipes_degreeC && hydronicHeating[i].Type == 1)
                {
                    DesignFlowTemperature_degreeC = hydronicHeating[i].DesignFlowTemperatureDisPipes_degreeC;
                }
            }
            // With no Type 1 entry, or an empty list, the sentinel is still −99 and becomes 0. A
            // result of 0 is below the 45 °C limit, so the type 4 branch then uses the
            // low-temperature pump formula.
            if (double.IsNaN(DesignFlowTemperature_degreeC) || DesignFlowTemperature_degreeC == -99)
            {
                DesignFlowTemperature_degreeC = 0;
            }
            DHW_SystemHeatDemand_kWh_a = TotalHeatDemandOfDHWSystem_kWh_a;

            // When the boiler covers any share of space heating or DHW, its design output is used.
            // Only BoilerTypeID up to 2 gets a load factor; higher IDs get 0. Because of that 0,
            // the pellet branch computes a zero operating period.
            if (CovererdFractionOfSpaceHeatingDemand_Boiler + CoveredFractionOfDHWDemand_Boiler > 0)
            {
                BoilerRatedPower_kW = DesignOutput_Boiler_kW;
                if (BoilerTypeID <= 2)
                {
                    LoadFactorBoiler = LoadFractionBoilerHeating;
                }
                else
                {
                    LoadFactorBoiler = 0.0;
                }
            }
            else
            {
                // With no boiler share, a fixed 15 kW keeps the power-based formulas of types 5
                // and 8 finite. It also keeps the type 7 division finite. For example, 15^0.48 ≈
                // 3.67.
                BoilerRatedPower_kW = 15;
                LoadFactorBoiler = 0;
            }

            // All totals are accumulated with additions in the loop, so they must start at zero on
            // each call. Otherwise a repeat call would add onto old sums.
            ElectricityDemand_AuxElectricity_kWh_a = 0;
            Specific_ElectricityDemand_AuxElectricity_kWh_m2a = 0;
            IHG_AuxElectricity_Total_W = 0;
            IHG_AuxElectricity_Winter_W = 0;
            IHG_AuxElectricity_Summer_W = 0;
            PrimaryEnergyDemand_AuxElectricity_kWh_a = 0;
            Specific_PrimaryEnergyDemand_AuxElectricity_kWh_m2a = 0;

            // The default entries are appended to a list that persists between calls. Setting the
            // flag at the end of this block makes later calls skip it while the flag stays 1, so
            // no duplicate entries are added.
            if (DefaultValuesAuxiliaryEnergy == 1 && DefaultValuesAuxiliaryEnergySetForThisCalculation != 1)
            {
                // Any hydronic heating entry with a positive distribution pipe length is enough to
                // add one type 4 entry. The count of such entries does not matter.
                int AppicationTypePumpDistributionIsPresent = 0;
                for (int i = 0; i < hydronicHeating.Count; i++)
                {
                    if (hydronicHeating[i].LenghtOfDistributionPipes_m > 0.0)
                    {
                        AppicationTypePumpDistributionIsPresent = 1;
                    }
                }
                // Likewise, any DHW distribution with a positive circulation pipe length adds a
                // single type 6 entry.
                int AppicationTypePumpCirculationIsPresent = 0;
                for (int i = 0; i < dhwDistribution.Count; i++)
                {
                    if (dhwDistribution[i].LenghtOfCirculationPipes_m > 0.0)
                    {
                        AppicationTypePumpCirculationIsPresent = 1;
                    }
                }
                int AppicationTypeTeperatureMaintenanceIsPresent = 0;
                // A non-empty storage list adds one type 7 entry, whatever the number of storages.
                if (Waterstorages.Count > 0)
                {
                    AppicationTypeTeperatureMaintenanceIsPresent = 1;
                }
                if (AppicationTypePumpDistributionIsPresent == 1)
                {
                    // The appended entries pass through the same loop below as user entries. There
                    // the type 4, 6 and 7 branches fill in their demand from the building volume
                    // whenever NormDemand is 0 or NaN.
                    electricAuxiliary.Add(new c_ElectricAuxiliary(4, // ApplicationType=pumpeSHD
                                                                  1, // Count=1,
                                                                  DefaultValuesAuxiliaryEnergy_InThermalEnvelope, // Fraktion des Energiebedarfs vom Auxiliaries der im thermischen Bereich ist =1, Dieser Wert wird verwendet wenn kein default gegeben worden ist, ansonsten muss der Wert von default verwendet werden
                                                                  double.NaN,
                                                                  1,
                                                                  1.0) // ReferenceSizeEnergyDemand, wenn nichts speizeller vorgegeben wird dann =1
                                    );
                }
                if (AppicationTypePumpCirculationIsPresent == 1)
                {
                    electricAuxiliary.Add(new c_ElectricAuxiliary(6, // ApplicationType=pumpeDHW
                                                                  1, // Count=1,
                                                                  DefaultValuesAuxiliaryEnergy_InThermalEnvelope, // Fraktion des Energiebedarfs vom Auxiliaries der im thermischen Bereich ist =1, Dieser Wert wird verwendet wenn kein default gegeben worden ist, ansonsten muss der Wert von default verwendet werden
                                                                  double.NaN,
                                                                  1,
                                                                  1.0) // ReferenceSizeEnergyDemand, wenn nichts speizeller vorgegeben wird dann =1
                                    );
                }
                if (AppicationTypeTeperatureMaintenanceIsPresent == 1)
                {
                    electricAuxiliary.Add(new c_ElectricAuxiliary(7, // ApplicationType=conti
                                                                  1, // Count=1,
                                                                  DefaultValuesAuxiliaryEnergy_InThermalEnvelope, // Fraktion des Energiebedarfs vom Auxiliaries der im thermischen Bereich ist =1, Dieser Wert wird verwendet wenn kein default gegeben worden ist, ansonsten muss der Wert von default verwendet werden
                                                                  double.NaN,
                                                                  1,
                                                                  1.0) // ReferenceSizeEnergyDemand, wenn nichts speizeller vorgegeben wird dann =1
                                    );
                }

                // Marks the defaults as added, so this block is skipped on later calls while the
                // flag stays 1.
                DefaultValuesAuxiliaryEnergySetForThisCalculation = 1;
            }

            // Every demand is Count × NormDemand × UtilizationFactor × PeriodOfOperation_kh_a ×
            // ReferenceSize. Entries whose type matches no branch keep whatever values they
            // already hold, and those values are still summed below. This happens for type 8
            // without a boiler DHW share and type 9 without collector area.
            for (int i = 0; i < electricAuxiliary.Count; i++)
            {
                if (electricAuxiliary[i].ApplicationType == 1) // demand controlled extract devices
                {
                    // In units, Wh/m³ × 1/h × m³ gives W, and times kh gives kWh. For example,
                    // 0.45 × 0.3 × 300 m³ = 40.5 W, and × 5.04 kh ≈ 204 kWh/a. This branch does
                    // not set InternalHeatSource_W, so the entry keeps its stored value, which
                    // still goes into the total.
                    electricAuxiliary[i].NormDemand = SpecificElectricEfficiency_Wh_m3;
                    electricAuxiliary[i].UtilizationFactor = AirChangeRate_1_h;
                    electricAuxiliary[i].PeriodOfOperation_kh_a = OperationVentilationSystemWinter_kh_a;
                    electricAuxiliary[i].ReferenceSize = RoomVentilationVolume_m3;
                    electricAuxiliary[i].ElectricityDemand_kWh_a = (electricAuxiliary[i].Count) * electricAuxiliary[i].NormDemand * electricAuxiliary[i].UtilizationFactor *
                                                                            electricAuxiliary[i].PeriodOfOperation_kh_a * electricAuxiliary[i].ReferenceSize;
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                    electricAuxiliary[i].SourceEnergyFactor = PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                }
                else if (electricAuxiliary[i].ApplicationType == 2) // continuous operate ventilation fan for demand controlled system
                {
                    electricAuxiliary[i].NormDemand = SpecificElectricEfficiency_Wh_m3;
                    // From version 4 on, the summer fan uses the summer mechanical air change rate
                    // instead of the average rate.
                    if (Choice_Version >= 4)
                    {
                        electricAuxiliary[i].UtilizationFactor = MechanicalVentilationSummer_1_h;
                    }
                    else
                    {
                        electricAuxiliary[i].UtilizationFactor = AirChangeRate_1_h;
                    }
                    // This flag overrides both settings above. Utilization becomes supply plus
                    // exhaust ACH, and NormDemand becomes their ACH-weighted mean specific power.
                    // For example, supply 0.3 at 0.45 and exhaust 0.1 at 0.2 give 0.4 and (0.135 +
                    // 0.02)/0.4 = 0.3875. If both rates are zero, 0/0 gives NaN, which is zeroed
                    // after the branch.
                    if (Choice_2015_SmallChanges)
                    {
                        electricAuxiliary[i].UtilizationFactor = DesignSupplyVentilationACHSummer_1_h + DesignExhaustVentilationACHSummer_1_h;
                        electricAuxiliary[i].NormDemand = ((DesignSupplyVentilationACHSummer_1_h * SpecificElectricEfficiency_Wh_m3) +
                            (DesignExhaustVentilationACHSummer_1_h * SpecificPowerConsumptionExhasutDeviceSummer_Wh_m3)) /
                            electricAuxiliary[i].UtilizationFactor;
                    }
                    electricAuxiliary[i].PeriodOfOperation_kh_a = OperationVentilationSystemSummer_kh_a;
                    electricAuxiliary[i].ReferenceSize = RoomVentilationVolume_m3;
                    electricAuxiliary[i].ElectricityDemand_kWh_a = (electricAuxiliary[i].Count) * electricAuxiliary[i].NormDemand * electricAuxiliary[i].UtilizationFactor *
                                                                            electricAuxiliary[i].PeriodOfOperation_kh_a * electricAuxiliary[i].ReferenceSize;
                    // When a separate exhaust device runs, only the supply fan's share of the fan
                    // power counts as inside the envelope. With the figures above, that share is
                    // 0.135/0.155 ≈ 0.87. The result is then clamped to the range 0 to 1.
                    double Check_InThermalEnvelope_2 = electricAuxiliary[i].Check_InThermalEnvelope;
                    if (DesignExhaustVentilationACHSummer_1_h > 0.0 && SpecificPowerConsumptionExhasutDeviceSummer_Wh_m3 > 0)
                    {
                        Check_InThermalEnvelope_2 *= DesignSupplyVentilationACHSummer_1_h * SpecificElectricEfficiency_Wh_m3 /
                                                    ((DesignSupplyVentilationACHSummer_1_h * SpecificElectricEfficiency_Wh_m3) +
                                                    (DesignExhaustVentilationACHSummer_1_h * SpecificPowerConsumptionExhasutDeviceSummer_Wh_m3));
                    }
                    if (Check_InThermalEnvelope_2 > 1)
                    {
                        Check_InThermalEnvelope_2 = 1;
                    }
                    if (Check_InThermalEnvelope_2 < 0)
                    {
                        Check_InThermalEnvelope_2 = 0;
                    }
                    // kWh per year divided by operating kh per year gives the mean output in W
                    // while running. For example, 100 kWh over 3.72 kh gives about 26.9 W.
                    electricAuxiliary[i].InternalHeatSource_W = (electricAuxiliary[i].ElectricityDemand_kWh_a * Check_InThermalEnvelope_2) / electricAuxiliary[i].PeriodOfOperation_kh_a;
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                    electricAuxiliary[i].SourceEnergyFactor = PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                }
                else if (electricAuxiliary[i].ApplicationType == 201) // continuous operate ventilation fan additional dise to only mechanical cooling demand
                {
                    // Without the flag below, NormDemand stays 0 in both version paths, so this
                    // type yields a demand only when Choice_2015_SmallChanges is set.
                    electricAuxiliary[i].NormDemand = 0.0;
                    if (Choice_Version >= 4)
                    {
                        electricAuxiliary[i].UtilizationFactor = 0.0;
                    }
                    else
                    {
                        electricAuxiliary[i].UtilizationFactor = AirChangeRate_1_h;
                    }
                    if (Choice_2015_SmallChanges)
                    {
                        // Converts the total summer supply flow into an air change rate over the
                        // summer operating hours. For example, 30 m³/h × 8.76 / 3.72 / 300 m³ ≈
                        // 0.236 1/h.
                        electricAuxiliary[i].UtilizationFactor = OutdoorAirSupplyVolumeFlowRate_SummerVentilation_const_Total * 8.76 /
                                        OperationVentilationSystemSummer_kh_a / RoomVentilationVolume_m3;
                        electricAuxiliary[i].NormDemand = SpecificPowerConsumptionAdditionalMechanicalSummer_Wh_m3;

                    }
                    electricAuxiliary[i].PeriodOfOperation_kh_a = OperationVentilationSystemSummer_kh_a;
                    electricAuxiliary[i].ReferenceSize = RoomVentilationVolume_m3;
                    electricAuxiliary[i].ElectricityDemand_kWh_a = (electricAuxiliary[i].Count) * electricAuxiliary[i].NormDemand * electricAuxiliary[i].UtilizationFactor *
                                                                            electricAuxiliary[i].PeriodOfOperation_kh_a * electricAuxiliary[i].ReferenceSize;
                    // The envelope share is computed exactly as for type 2, from the same summer
                    // supply and exhaust figures, and is clamped to the range 0 to 1.
                    double Check_InThermalEnvelope_2 = electricAuxiliary[i].Check_InThermalEnvelope;
                    if (DesignExhaustVentilationACHSummer_1_h > 0.0 && SpecificPowerConsumptionExhasutDeviceSummer_Wh_m3 > 0)
                    {
                        Check_InThermalEnvelope_2 *= DesignSupplyVentilationACHSummer_1_h * SpecificElectricEfficiency_Wh_m3 /
                                                    ((DesignSupplyVentilationACHSummer_1_h * SpecificElectricEfficiency_Wh_m3) +
                                                    (DesignExhaustVentilationACHSummer_1_h * SpecificPowerConsumptionExhasutDeviceSummer_Wh_m3));
                    }
                    if (Check_InThermalEnvelope_2 > 1)
                    {
                        Check_InThermalEnvelope_2 = 1;
                    }
                    if (Check_InThermalEnvelope_2 < 0)
                    {
                        Check_InThermalEnvelope_2 = 0;
                    }
                    electricAuxiliary[i].InternalHeatSource_W = (electricAuxiliary[i].ElectricityDemand_kWh_a * Check_InThermalEnvelope_2) /
                                                                     electricAuxiliary[i].PeriodOfOperation_kh_a;
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                    electricAuxiliary[i].SourceEnergyFactor = PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                }
                else if (electricAuxiliary[i].ApplicationType == 3) // HRV defrost control
                {


                    // For type 3, HrvFreezingHours and Defrost_SpecificFanPower together set the
                    // defrost running time. Both stay 0 unless the 2015 path sets them.
                    double HrvFreezingHours = 0;

                    double Defrost_SpecificFanPower = 0.0;
                    if (Choice_2015_SmallChanges)
                    {
                        // The twelve monthly temperatures are copied and sorted ascending, so the
                        // regression below fits temperature against rank 1 to 12, not against
                        // calendar month.
                        double[] MonthlyTemperatures = new double[12];
                        for (int j = 0; j < 12; j++)
                        {
                            MonthlyTemperatures[j] = AmbientTemperature_degreeC[j];
                        }
                        Array.Sort(MonthlyTemperatures);
                        double MeanMonthlyTemperature = 0;
                        for (int j = 0; j < 12; j++)
                        {
                            MeanMonthlyTemperature = MeanMonthlyTemperature + MonthlyTemperatures[j];
                        }
                        // The mean is the same before and after sorting. It later decides which
                        // root and which integral form apply.
                        MeanMonthlyTemperature = MeanMonthlyTemperature / 12;
                        double sumJxQ = 0;
                        double sumJxJ = 0;
                        double sumJ = 0;
                        double sumQ = 0;
                        double n = 0; // Anzahl der Monate
                        for (int j = 0; j < 12; j++)
                        {
                            sumJxQ = sumJxQ + ((j + 1) * MonthlyTemperatures[j]);
                            sumJxJ = sumJxJ + ((j + 1) * (j + 1));
                            sumJ = sumJ + (j + 1);
                            sumQ = sumQ + MonthlyTemperatures[j];
                        }
                        n = 12;
                        // This is the least-squares slope (ΣjQ − ΣjΣQ/n)/(Σj² − (Σj)²/n). Here Σj
                        // = 78 and Σj² = 650, so the denominator is 650 − 507 = 143. Multiplying
                        // by 12/8760 turns a per-rank slope into a per-hour slope.
                        double kp1 = ((sumJxQ - ((sumJ * sumQ) / n)) / (sumJxJ - (Math.Pow(sumJ, 2) / n))) * 12 / 8760;// slope
                        double kp2 = 2800;// amplitude
                        double kp3 = 275;
                        // a, b and c are coefficients built from the slope, the mean and the fixed
                        // kp2 and kp3. They feed the two quadratics whose roots are taken below.
                        double a = kp1 - kp2 / Math.Pow(4380 + kp3, 2);
                        double b = MeanMonthlyTemperature - a * 8760 / 2 - kp2 / (4380 + kp3);
                        double c = MeanMonthlyTemperature - a * 8760 / 2 + kp2 / (4380 + kp3);
                        double ap = (c + (a*kp3) - (DefrostingHXfrom_degreeC)) / a;
                        double bp = (c * kp3 - kp2 - (DefrostingHXfrom_degreeC * kp3)) / a;
                        // Start1 and Start2 are roots of x² + px + q = 0, written as −p/2 ± √(p²/4
                        // − q). A negative discriminant makes Math.Sqrt return NaN. That NaN
                        // passes through Math.Max and Math.Min and ends as a zero demand after the
                        // NaN reset.
                        double Start1 = -ap / 2 + Math.Sqrt(Math.Pow(ap, 2) / 4 - bp);
                        double am = (b - a * (8760 + kp3) - (DefrostingHXfrom_degreeC)) / a;
                        double bm = (-b * (8760 + kp3) - kp2 + (DefrostingHXfrom_degreeC * (8760 + kp3))) / a;
                        double Start2 = -am / 2 - Math.Sqrt(Math.Pow(am, 2) / 4 - bm);
                        double Start3;
                        // A defrost threshold above the annual mean selects the lower root of the
                        // second quadratic. Otherwise the upper root of the first quadratic is
                        // used.
                        if (DefrostingHXfrom_degreeC > MeanMonthlyTemperature)
                        {
                            Start3 = Start2;
                        }
                        else
                        {
                            Start3 = Start1;
                        }
                        // Clamps the chosen root to the hours of one year, 0 to 8760.
                        double Start4 = Math.Min(8760, Math.Max(0, Start3));
                        if (DefrostingHXfrom_degreeC > MeanMonthlyTemperature)
                        {
                            // Above the mean, the freezing hours are the first half-year integral
                            // plus the part from Start4 minus the matching half-year term. The
                            // logarithms come from the kp2 hyperbolic terms.
                            HrvFreezingHours = ((DefrostingHXfrom_degreeC - c) * 8760 / 2) - a / 2 * Math.Pow(8760 / 2, 2) +
                                            kp2 * Math.Log(1 + (8760 / 2) / kp3) +
                                            ((DefrostingHXfrom_degreeC - b) * Start4) - (a / 2) * Math.Pow(Start4, 2) +
                                            kp2 * Math.Log(1 - Start4 / (8760 + kp3)) -
                                            (((DefrostingHXfrom_degreeC - b) * 8760 / 2) - (a / 2) * Math.Pow(8760 / 2, 2) +
                                            kp2 * Math.Log(1 - (8760 / 2) / (8760 + kp3)));
                        }
                        else// "old" calculation
                        {
                            // At or below the mean, only the integral from 0 to Start4 is used.
                            HrvFreezingHours = ((DefrostingHXfrom_degreeC - c) * Start4) - (a / 2) * Math.Pow(Start4, 2) +
                                            kp2 * Math.Log(1 + Start4 / (kp3));
                        }
                        // Defrost_SpecificFanPower becomes the number of kelvin by which the
                        // threshold exceeds c − kp2/kp3. It is never negative.
                        double TemperatureAtFreezingConditions = c + (kp2 / (-kp3));
                        double HeatRecoveryTemperatureBelowFreezingTemperature = Math.Max(0, DefrostingHXfrom_degreeC - TemperatureAtFreezingConditions);
                        Defrost_SpecificFanPower = HeatRecoveryTemperatureBelowFreezingTemperature;
                    }
                    else
                    {
                        // Without the 2015 flag, the value is the threshold plus 10.8. For
                        // example, −3 °C gives 7.8.
                        Defrost_SpecificFanPower = DefrostingHXfrom_degreeC + 10.8; // Winter Break
                    }
                    // For example, 300 m³ × 0.3 1/h × 7.8 × 0.333 ≈ 234 for NormDemand, before the
                    // Count, period and ReferenceSize factors are applied.
                    electricAuxiliary[i].NormDemand = RoomVentilationVolume_m3 * AirChangeRate_1_h * Defrost_SpecificFanPower * 0.333; // für 0,5 h-1 =3 W/m3 (bei 18 K drunter default), HRV-Lüfter braucht 2 W/(m3/h)
                    if (Choice_2015_SmallChanges)
                    {
                        electricAuxiliary[i].UtilizationFactor = 1;
                        // The freezing hours are divided by the kelvin difference. At 0.5 K or
                        // less the period is set to 0, so there is no defrost demand and no
                        // division by a near-zero value.
                        if (Defrost_SpecificFanPower > 0.5)
                        {
                            electricAuxiliary[i].PeriodOfOperation_kh_a = HrvFreezingHours / Defrost_SpecificFanPower / 1000.0;
                        }
                        else
                        {
                            electricAuxiliary[i].PeriodOfOperation_kh_a = 0;
                        }
                    }
                    else
                    {
                        // Older path: for example, 210 days × e^(0.24 × −3) = 210 × 0.487 ≈ 102,
                        // which divided by 1000 gives 0.102 kh. UtilizationFactor is not set here
                        // and keeps its stored value.
                        electricAuxiliary[i].PeriodOfOperation_kh_a = HeatingPeriod_d * Math.Exp(0.24 * DefrostingHXfrom_degreeC) / 1000;
                    }
                    electricAuxiliary[i].ElectricityDemand_kWh_a = electricAuxiliary[i].Count * electricAuxiliary[i].NormDemand * electricAuxiliary[i].UtilizationFactor *
                                                                            electricAuxiliary[i].PeriodOfOperation_kh_a * electricAuxiliary[i].ReferenceSize;
                    electricAuxiliary[i].AvailableAsInteriorHeat = 1;
                    // Winter gains are spread over the heating-period hours. When the heating
                    // period is under 0.001 days, the gain is forced to 0, which avoids dividing
                    // by zero.
                    electricAuxiliary[i].UsedDuringTimePeriod_kh_a = HeatingPeriod_d * 24 / 1000;
                    electricAuxiliary[i].InternalHeatSource_W = electricAuxiliary[i].ElectricityDemand_kWh_a * electricAuxiliary[i].Check_InThermalEnvelope * electricAuxiliary[i].AvailableAsInteriorHeat / electricAuxiliary[i].UsedDuringTimePeriod_kh_a;
                    if (HeatingPeriod_d < 0.001)
                    {
                        electricAuxiliary[i].InternalHeatSource_W = 0;
                    }
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                    electricAuxiliary[i].SourceEnergyFactor = PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                }
                else if (electricAuxiliary[i].ApplicationType == 4) // heat distribution within thermal envelop
                {
                    double NormDemandAuxiliaryPumpDist = 0.0;
                    // The 45 °C flow temperature picks the pump formula. For example, with Ve =
                    // 1000 m³, 80 + 0.15 × 320 = 128 below 45 °C, against 45 + 0.085 × 320 = 72.2
                    // at or above it.
                    if (DesignFlowTemperature_degreeC < 45)
                    {
                        NormDemandAuxiliaryPumpDist = 80 + 0.15 * Enclosed_Volumen_Ve_m3 * 0.32;
                    }
                    else
                    {
                        NormDemandAuxiliaryPumpDist = 45 + 0.085 * Enclosed_Volumen_Ve_m3 * 0.32;
                    }
                    // A NormDemand given by the user is kept. Only 0 or NaN is replaced by the
                    // volume-based default.
                    if (electricAuxiliary[i].NormDemand == 0 || double.IsNaN(electricAuxiliary[i].NormDemand))
                    {
                        electricAuxiliary[i].NormDemand = NormDemandAuxiliaryPumpDist;
                    }
                    if (electricAuxiliary[i].Check_PumpControlled == 1)
                    {
                        // A controlled pump gets 1/(1.4 − 20/(0.32 Ve)). For example, Ve = 1000
                        // gives 20/320 = 0.0625 and a factor of 1/1.3375 ≈ 0.75. An uncontrolled
                        // pump gets 1.
                        electricAuxiliary[i].UtilizationFactor = 1 / (1.4 - (20 / (Enclosed_Volumen_Ve_m3 * 0.32)));
                    }
                    else
                    {
                        electricAuxiliary[i].UtilizationFactor = 1;
                    }
                    // The distribution pump runs for the same winter hours as the ventilation
                    // system.
                    electricAuxiliary[i].PeriodOfOperation_kh_a = OperationVentilationSystemWinter_kh_a;
                    electricAuxiliary[i].ElectricityDemand_kWh_a = electricAuxiliary[i].Count * electricAuxiliary[i].NormDemand * electricAuxiliary[i].UtilizationFactor *
                                                                            electricAuxiliary[i].PeriodOfOperation_kh_a * electricAuxiliary[i].ReferenceSize;
                    electricAuxiliary[i].AvailableAsInteriorHeat = 1;
                    electricAuxiliary[i].UsedDuringTimePeriod_kh_a = HeatingPeriod_d * 24 / 1000;
                    electricAuxiliary[i].InternalHeatSource_W = electricAuxiliary[i].ElectricityDemand_kWh_a * electricAuxiliary[i].Check_InThermalEnvelope * electricAuxiliary[i].AvailableAsInteriorHeat / electricAuxiliary[i].UsedDuringTimePeriod_kh_a;
                    if (HeatingPeriod_d < 0.001)
                    {
                        electricAuxiliary[i].InternalHeatSource_W = 0;
                    }
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                    electricAuxiliary[i].SourceEnergyFactor = PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                }
                else if (electricAuxiliary[i].ApplicationType == 5 && BoilerTypeID <= 2) // aux electricity boiler gas oil
                {
                    // Count is forced to 1, and the envelope flag is taken from the boiler
                    // setting, overriding any values stored on the entry.
                    electricAuxiliary[i].Count = 1;
                    electricAuxiliary[i].Check_InThermalEnvelope = Check_InEnvelopeBoiler;
                    // For example, 15 × 15^0.48 ≈ 15 × 3.67 ≈ 55 for a 15 kW boiler.
                    double NormDemandAuxiliaryBoil = 15.0 * Math.Pow(BoilerRatedPower_kW, 0.48);
                    if (electricAuxiliary[i].NormDemand == 0 || double.IsNaN(electricAuxiliary[i].NormDemand))
                    {
                        electricAuxiliary[i].NormDemand = NormDemandAuxiliaryBoil;
                    }
                    // For example, 5000 h × load factor 0.2 = 1000 h, which divided by 1000 and
                    // then by 0.3 gives about 3.33 kh.
                    electricAuxiliary[i].PeriodOfOperation_kh_a = LenghtOfTheHeatingPeriod_h * LoadFactorBoiler / 1000 / 0.3;
                    electricAuxiliary[i].ElectricityDemand_kWh_a = electricAuxiliary[i].Count * electricAuxiliary[i].NormDemand * electricAuxiliary[i].UtilizationFactor *
                                                                            electricAuxiliary[i].PeriodOfOperation_kh_a * electricAuxiliary[i].ReferenceSize;
                    electricAuxiliary[i].AvailableAsInteriorHeat = 1;
                    electricAuxiliary[i].UsedDuringTimePeriod_kh_a = HeatingPeriod_d * 24 / 1000;
                    electricAuxiliary[i].InternalHeatSource_W = electricAuxiliary[i].ElectricityDemand_kWh_a * electricAuxiliary[i].Check_InThermalEnvelope * electricAuxiliary[i].AvailableAsInteriorHeat / electricAuxiliary[i].UsedDuringTimePeriod_kh_a;
                    if (HeatingPeriod_d < 0.001)
                    {
                        electricAuxiliary[i].InternalHeatSource_W = 0;
                    }
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                    electricAuxiliary[i].SourceEnergyFactor = PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                }
                else if (electricAuxiliary[i].ApplicationType == 5 && BoilerTypeID > 2) // aux electricity boiler pellet
                {
                    electricAuxiliary[i].Count = 1;
                    electricAuxiliary[i].Check_InThermalEnvelope = Check_InEnvelopeBoiler;
                    if (Choice_Version >= 3)
                    {
                        electricAuxiliary[i].PeriodOfOperation_kh_a = LenghtOfTheHeatingPeriod_h * LoadFactorBoiler / 1000 / 0.3;
                    }
                    else
                    {
                        electricAuxiliary[i].PeriodOfOperation_kh_a = 0;
                    }
                    if (CovererdFractionOfSpaceHeatingDemand_Boiler + CoveredFractionOfDHWDemand_Boiler > 0)
                    {
                        if (BoilerTypeID > 2 && Choice_Version >= 3)
                        {
                            electricAuxiliary[i].ElectricityDemand_kWh_a = AuxElectricityDemandPelletBoilerStatRun_kWh_a;
                        }
                        else
                        {
                            electricAuxiliary[i].ElectricityDemand_kWh_a = 0;
                        }
                    }
                    else
                    {
                        electricAuxiliary[i].ElectricityDemand_kWh_a = 0;
                    }
                    electricAuxiliary[i].AvailableAsInteriorHeat = 1;
                    electricAuxiliary[i].UsedDuringTimePeriod_kh_a = HeatingPeriod_d * 24 / 1000;
                    electricAuxiliary[i].InternalHeatSource_W = electricAuxiliary[i].ElectricityDemand_kWh_a * electricAuxiliary[i].Check_InThermalEnvelope * electricAuxiliary[i].AvailableAsInteriorHeat / electricAuxiliary[i].UsedDuringTimePeriod_kh_a;
                    if (HeatingPeriod_d < 0.001)
                    {
                        electricAuxiliary[i].InternalHeatSource_W = 0;
                    }
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                    electricAuxiliary[i].SourceEnergyFactor = PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                }
                else if (electricAuxiliary[i].ApplicationType == 21) // aux electricity boiler
                {
                    // Type 21 uses the factors stored on the entry, with a NaN NormDemand treated
                    // as 0. Its gain is spread over the full year of 8.76 kh, so no heating-period
                    // check is needed.
                    if (double.IsNaN(electricAuxiliary[i].NormDemand))
                    {
                        electricAuxiliary[i].NormDemand = 0;
                    }
                    electricAuxiliary[i].ElectricityDemand_kWh_a = electricAuxiliary[i].Count * electricAuxiliary[i].NormDemand * electricAuxiliary[i].UtilizationFactor *
                                                                            electricAuxiliary[i].PeriodOfOperation_kh_a * electricAuxiliary[i].ReferenceSize;
                    electricAuxiliary[i].AvailableAsInteriorHeat = 1;
                    electricAuxiliary[i].UsedDuringTimePeriod_kh_a = 8.76;
                    electricAuxiliary[i].InternalHeatSource_W = electricAuxiliary[i].ElectricityDemand_kWh_a * electricAuxiliary[i].Check_InThermalEnvelope * electricAuxiliary[i].AvailableAsInteriorHeat / electricAuxiliary[i].UsedDuringTimePeriod_kh_a;
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                    electricAuxiliary[i].SourceEnergyFactor = PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                }
                else if (electricAuxiliary[i].ApplicationType == 6) // heat distribution outside thermal envelop
                {
                    // For example, Ve = 1000 gives 27 + 0.008 × 320 = 29.56.
                    double NormDemandAuxiliaryDHW = 27 + 0.008 * Enclosed_Volumen_Ve_m3 * 0.32;
                    if (electricAuxiliary[i].NormDemand == 0 || double.IsNaN(electricAuxiliary[i].NormDemand))
                    {
                        electricAuxiliary[i].NormDemand = NormDemandAuxiliaryDHW;
                    }
                    // For example, Ve = 1000 gives 50/320 = 0.156. Then 1/(0.07 + 0.156) ≈ 4.42,
                    // plus 10 gives 14.42 h per day, and × 365/1000 gives ≈ 5.26 kh.
                    electricAuxiliary[i].PeriodOfOperation_kh_a = (10 + 1 / (0.07 + 50 / (Enclosed_Volumen_Ve_m3 * 0.32))) * 365 / 1000;
                    electricAuxiliary[i].ElectricityDemand_kWh_a = electricAuxiliary[i].Count * electricAuxiliary[i].NormDemand * electricAuxiliary[i].UtilizationFactor *
                                                                            electricAuxiliary[i].PeriodOfOperation_kh_a * electricAuxiliary[i].ReferenceSize;
                    // Under the 2015 flag, the share of the yearly output counted as gain is
                    // HeatingDays/365. Otherwise a fixed fraction is used.
                    if (!double.IsNaN(HeatingDays) && Choice_2015_SmallChanges)
                    {
                        electricAuxiliary[i].AvailableAsInteriorHeat = HeatingDays / 365;
                    }
                    else
                    {
                        electricAuxiliary[i].AvailableAsInteriorHeat = 0.6164383561643836;// keine ahnung wo die 0.6 herkommen aber ist die Zahl für um/in Thermal envelope
                    }
                    electricAuxiliary[i].UsedDuringTimePeriod_kh_a = 8.76;
                    electricAuxiliary[i].InternalHeatSource_W = electricAuxiliary[i].ElectricityDemand_kWh_a * electricAuxiliary[i].Check_InThermalEnvelope * electricAuxiliary[i].AvailableAsInteriorHeat / electricAuxiliary[i].UsedDuringTimePeriod_kh_a;
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                    electricAuxiliary[i].SourceEnergyFactor = PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                }
                else if (electricAuxiliary[i].ApplicationType == 7) // continuous operate for hygiene
                {
                    // For example, Ve = 1000 gives 44 + 0.059 × 320 = 62.88.
                    double NormDemandAuxiliaryConti = 44 + 0.059 * Enclosed_Volumen_Ve_m3 * 0.32;
                    if (electricAuxiliary[i].NormDemand == 0 || double.IsNaN(electricAuxiliary[i].NormDemand))
                    {
                        electricAuxiliary[i].NormDemand = NormDemandAuxiliaryConti;
                    }
                    double CoveredFractionDHW_for_ContinousMaintenancePump = 0.0;
                    // Adds up the DHW shares of all electric heating entries. An empty list leaves
                    // the sum at 0.
                    if (ElectricHeating.Count > 0)
                    {
                        for (int j = 0; j < ElectricHeating.Count; j++)
                        {
                            CoveredFractionDHW_for_ContinousMaintenancePump = CoveredFractionDHW_for_ContinousMaintenancePump + ElectricHeating[j].CoveredFractionDHW;
                        }
                    }
                    // When DHW is fully covered by the compact heat pump, by direct electricity,
                    // or by electric heaters summing to at least 1, the maintenance pump gets no
                    // operating time.
                    if (CoveredFractionOfDHWDemand_CompactHeatPumpUnit == 1 ||
                        CoveredFractionOfDHWDemand_Electricity == 1 ||
                        CoveredFractionDHW_for_ContinousMaintenancePump >= 1)
                    {
                        electricAuxiliary[i].PeriodOfOperation_kh_a = 0;
                    }
                    else
                    {
                        // DHW demand divided by boiler power gives hours, and dividing by 1000
                        // gives kh, capped at one year of 8.76 kh. For example, 3000 kWh / 15 kW =
                        // 200 h = 0.2 kh.
                        electricAuxiliary[i].PeriodOfOperation_kh_a = Math.Min((DHW_SystemHeatDemand_kWh_a / BoilerRatedPower_kW) / 1000, 8.76);
                    }
                    electricAuxiliary[i].ElectricityDemand_kWh_a = electricAuxiliary[i].Count * electricAuxiliary[i].NormDemand * electricAuxiliary[i].UtilizationFactor *
                                                                            electricAuxiliary[i].PeriodOfOperation_kh_a * electricAuxiliary[i].ReferenceSize;
                    electricAuxiliary[i].AvailableAsInteriorHeat = 1.0;
                    electricAuxiliary[i].UsedDuringTimePeriod_kh_a = HeatingPeriod_d * 24 / 1000;
                    electricAuxiliary[i].InternalHeatSource_W = electricAuxiliary[i].ElectricityDemand_kWh_a * electricAuxiliary[i].Check_InThermalEnvelope * electricAuxiliary[i].AvailableAsInteriorHeat / electricAuxiliary[i].UsedDuringTimePeriod_kh_a;
                    if (HeatingPeriod_d < 0.001)
                    {
                        electricAuxiliary[i].InternalHeatSource_W = 0;
                    }
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                    electricAuxiliary[i].SourceEnergyFactor = PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                }
                else if (electricAuxiliary[i].ApplicationType == 8 && CoveredFractionOfDHWDemand_Boiler > 0) // DHW-Umwälzpumpe outside thermal envelop
                {
                    if (CovererdFractionOfSpaceHeatingDemand_Boiler + CoveredFractionOfDHWDemand_Boiler > 0)
                    {
                        electricAuxiliary[i].Check_InThermalEnvelope = Check_InEnvelopeBoiler;
                    }
                    else
                    {
                        electricAuxiliary[i].Check_InThermalEnvelope = 0;
                    }
                    // For example, 45 × 15^0.48 ≈ 165 for a 15 kW boiler, used only when
                    // NormDemand is 0 or NaN.
                    double NormDemandAuxiliaryDHW2 = 45 * Math.Pow(BoilerRatedPower_kW, 0.48);
                    if (electricAuxiliary[i].NormDemand == 0 || double.IsNaN(electricAuxiliary[i].NormDemand))
                    {
                        electricAuxiliary[i].NormDemand = NormDemandAuxiliaryDHW2;
                    }
                    if (CovererdFractionOfSpaceHeatingDemand_Boiler + CoveredFractionOfDHWDemand_Boiler > 0)
                    {
                        if (BoilerTypeID <= 2)
                        {
                            // DHW heating hours times the DHW load fraction, divided by 1000.
                            // Boiler types above 2 get no operating time.
                            electricAuxiliary[i].PeriodOfOperation_kh_a = LenghtOfDHWHeatingPeriod_h * LoadFractionBoilerDHW / 1000;
                        }
                        else
                        {
                            electricAuxiliary[i].PeriodOfOperation_kh_a = 0;
                        }
                    }
                    else
                    {
                        electricAuxiliary[i].PeriodOfOperation_kh_a = 0;
                    }
                    electricAuxiliary[i].ElectricityDemand_kWh_a = electricAuxiliary[i].Count * electricAuxiliary[i].NormDemand * electricAuxiliary[i].UtilizationFactor *
                                                                            electricAuxiliary[i].PeriodOfOperation_kh_a * electricAuxiliary[i].ReferenceSize;
                    electricAuxiliary[i].AvailableAsInteriorHeat = 1;
                    electricAuxiliary[i].UsedDuringTimePeriod_kh_a = HeatingPeriod_d * 24 / 1000;
                    electricAuxiliary[i].InternalHeatSource_W = electricAuxiliary[i].ElectricityDemand_kWh_a * electricAuxiliary[i].Check_InThermalEnvelope * electricAuxiliary[i].AvailableAsInteriorHeat / electricAuxiliary[i].UsedDuringTimePeriod_kh_a;
                    if (HeatingPeriod_d < 0.001)
                    {
                        electricAuxiliary[i].InternalHeatSource_W = 0;
                    }
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                    electricAuxiliary[i].SourceEnergyFactor = PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                }
                else if (electricAuxiliary[i].ApplicationType == 9) // solar charge pump
                {
                    // Adds up all collector areas. With no positive area the branch leaves the
                    // entry untouched.
                    double TotalSolarCollectorArea = 0.0;
                    if (Solarcollectors.Count > 0)
                    {
                        for (int j = 0; j < Solarcollectors.Count; j++)
                        {
                            TotalSolarCollectorArea = TotalSolarCollectorArea + Solarcollectors[j].SolarCollectorArea_m2;
                        }
                    }
                    if (TotalSolarCollectorArea > 0)
                    {
                        double NormDemandAuxiliarySolar = 30 + 0.05 * Enclosed_Volumen_Ve_m3 * 0.32;
                        if (electricAuxiliary[i].NormDemand == 0 || double.IsNaN(electricAuxiliary[i].NormDemand))
                        {
                            electricAuxiliary[i].NormDemand = NormDemandAuxiliarySolar;
                        }
                        // The solar pump has a fixed 1.75 kh per year, and its gain share follows
                        // the same rule as type 6.
                        electricAuxiliary[i].PeriodOfOperation_kh_a = 1.75;
                        electricAuxiliary[i].ElectricityDemand_kWh_a = electricAuxiliary[i].Count * electricAuxiliary[i].NormDemand * electricAuxiliary[i].UtilizationFactor *
                                                                                electricAuxiliary[i].PeriodOfOperation_kh_a * electricAuxiliary[i].ReferenceSize;
                        if (!double.IsNaN(HeatingDays) && Choice_2015_SmallChanges)
                        {
                            electricAuxiliary[i].AvailableAsInteriorHeat = HeatingDays / 365;
                        }
                        else
                        {
                            electricAuxiliary[i].AvailableAsInteriorHeat = 0.6164383561643836;// keine ahnung wo die 0.6 herkommen aber ist die Zahl für um/in Thermal envelope
                        }
                        electricAuxiliary[i].UsedDuringTimePeriod_kh_a = 8.76;
                        electricAuxiliary[i].InternalHeatSource_W = electricAuxiliary[i].ElectricityDemand_kWh_a * electricAuxiliary[i].Check_InThermalEnvelope * electricAuxiliary[i].AvailableAsInteriorHeat / electricAuxiliary[i].UsedDuringTimePeriod_kh_a;
                        electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                        electricAuxiliary[i].SourceEnergyFactor = PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                    }
                }
                else if (electricAuxiliary[i].ApplicationType == 10)
                {
                    // Type 10 works like type 21: it uses the stored factors, NaN NormDemand
                    // becomes 0, and the gain is spread over 8.76 kh.
                    if (double.IsNaN(electricAuxiliary[i].NormDemand))
                    {
                        electricAuxiliary[i].NormDemand = 0;
                    }
                    electricAuxiliary[i].ElectricityDemand_kWh_a = electricAuxiliary[i].Count * electricAuxiliary[i].NormDemand * electricAuxiliary[i].UtilizationFactor *
                                                                            electricAuxiliary[i].PeriodOfOperation_kh_a * electricAuxiliary[i].ReferenceSize;
                    electricAuxiliary[i].AvailableAsInteriorHeat = 1;
                    electricAuxiliary[i].UsedDuringTimePeriod_kh_a = 8.76;
                    electricAuxiliary[i].InternalHeatSource_W = electricAuxiliary[i].ElectricityDemand_kWh_a * electricAuxiliary[i].Check_InThermalEnvelope * electricAuxiliary[i].AvailableAsInteriorHeat / electricAuxiliary[i].UsedDuringTimePeriod_kh_a;
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                    electricAuxiliary[i].SourceEnergyFactor = PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                }
                else if (electricAuxiliary[i].ApplicationType == 20) // PE-Auxiliaries
                {
                    // Type 20 is forced to zero demand, so it adds nothing to the electricity,
                    // heat gain or primary energy totals.
                    electricAuxiliary[i].NormDemand = 0;
                    electricAuxiliary[i].ElectricityDemand_kWh_a = 0;
                    electricAuxiliary[i].AvailableAsInteriorHeat = 1;
                    electricAuxiliary[i].UsedDuringTimePeriod_kh_a = 8.76;
                    electricAuxiliary[i].InternalHeatSource_W = electricAuxiliary[i].ElectricityDemand_kWh_a * electricAuxiliary[i].Check_InThermalEnvelope * electricAuxiliary[i].AvailableAsInteriorHeat / electricAuxiliary[i].UsedDuringTimePeriod_kh_a;
                    electricAuxiliary[i].PrimaryEnergyDemand_kWh_a = PrimaryEnergyFactor_kWh_kWh.Electric_Mix * electricAuxiliary[i].ElectricityDemand_kWh_a;
                    electricAuxiliary[i].SourceEnergyFactor = PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                }
                // Zeroes NaN results, for example from 0/0, before summing, so one entry cannot
                // turn the totals into NaN. The per-entry primary energy is not cleaned here.
                if (double.IsNaN(electricAuxiliary[i].ElectricityDemand_kWh_a))
                {
                    electricAuxiliary[i].ElectricityDemand_kWh_a = 0;
                }
                if (double.IsNaN(electricAuxiliary[i].InternalHeatSource_W))
                {
                    electricAuxiliary[i].InternalHeatSource_W = 0;
                }
                ElectricityDemand_AuxElectricity_kWh_a = ElectricityDemand_AuxElectricity_kWh_a + electricAuxiliary[i].ElectricityDemand_kWh_a;
                // The summer-only fans of types 2 and 201 are left out of the total gain. Every
                // other entry, including types 1, 20 and 21, is counted.
                if (electricAuxiliary[i].ApplicationType != 2 && electricAuxiliary[i].ApplicationType != 201)
                {
                    IHG_AuxElectricity_Total_W = IHG_AuxElectricity_Total_W + electricAuxiliary[i].InternalHeatSource_W;
                }
                // Winter gains include types 3 to 10. Types 6 to 10 are also counted in summer
                // below, so their gains appear in both seasonal sums.
                if (electricAuxiliary[i].ApplicationType == 3 ||
                    electricAuxiliary[i].ApplicationType == 4 || electricAuxiliary[i].ApplicationType == 5 ||
                    electricAuxiliary[i].ApplicationType == 6 || electricAuxiliary[i].ApplicationType == 7 ||
                    electricAuxiliary[i].ApplicationType == 8 || electricAuxiliary[i].ApplicationType == 9 || electricAuxiliary[i].ApplicationType == 10)
                {
                    IHG_AuxElectricity_Winter_W = IHG_AuxElectricity_Winter_W + electricAuxiliary[i].InternalHeatSource_W;
                }
                // Summer gains include the fans of types 2 and 201 and types 6 to 10.
                if (electricAuxiliary[i].ApplicationType == 2 || electricAuxiliary[i].ApplicationType == 6 ||
                    electricAuxiliary[i].ApplicationType == 7 || electricAuxiliary[i].ApplicationType == 8 ||
                    electricAuxiliary[i].ApplicationType == 9 || electricAuxiliary[i].ApplicationType == 10 ||
                    electricAuxiliary[i].ApplicationType == 201)
                {
                    IHG_AuxElectricity_Summer_W = IHG_AuxElectricity_Summer_W + electricAuxiliary[i].InternalHeatSource_W;
                }
                // Because the per-entry primary energy is added without a NaN check, the total is
                // checked for NaN after the loop.
                PrimaryEnergyDemand_AuxElectricity_kWh_a = PrimaryEnergyDemand_AuxElectricity_kWh_a + electricAuxiliary[i].PrimaryEnergyDemand_kWh_a;
            }
            if (double.IsNaN(PrimaryEnergyDemand_AuxElectricity_kWh_a))
            {
                PrimaryEnergyDemand_AuxElectricity_kWh_a = 0;
            }
            if (double.IsNaN(IHG_AuxElectricity_Total_W))
            {
                IHG_AuxElectricity_Total_W = 0;
            }
            // Divides by the treated floor area. For example, 500 kWh / 150 m² ≈ 3.33 kWh/m²a. A
            // zero area gives Infinity, or NaN when the demand is also 0, and this is not reset.
            Specific_ElectricityDemand_AuxElectricity_kWh_m2a = ElectricityDemand_AuxElectricity_kWh_a / TreatedFloorArea_m2;
            Specific_PrimaryEnergyDemand_AuxElectricity_kWh_m2a = PrimaryEnergyDemand_AuxElectricity_kWh_a / TreatedFloorArea_m2;

        }
    }
}
