/*
 * Turns the building's cooling demand into shares for supply-air, recirculation-air, additional
 * dehumidification and panel cooling, then into their electricity, source energy and per-unit
 * final energy. It first folds every cooling distribution into one set of flags, summed capacities
 * and averaged COPs. For each cooling condition it then runs a coil model for the supply air that
 * interpolates between a sensible-only point and a dew-point point. It passes the remaining
 * sensible demand and the resulting indoor humidity into the same model for recirculation air, and
 * treats leftover moisture as additional dehumidification. The per-condition watt values are
 * summed into annual kWh per square metre, skipping index 6, which is rebuilt from the entries
 * from index 12 on. Many class fields are read and overwritten here, so the demand, ventilation,
 * humidity and hour arrays must be filled before calc_coolingunits8 runs.
 */
using System;

namespace passive
{
    public partial class c_passive
    {
        private void calc_coolingunits8()
        {
            // 3000 is a start value for the minimum searches below: any real coil surface
            // temperature is lower and replaces it. If no distribution has that type, 3000 itself
            // is what gets written at the end.
            double tSupplyAirMin = 3000.0;
            double tRecircAirMin = 3000.0;
            double volumeFlowRecircSum = 0.0;
            // qAMC_Dish holds the supply air temperature (°C) and tSuAC_Dish the supply air
            // absolute humidity (kg/kg) for each cooling condition, despite what the names
            // suggest.
            double[] qAMC_Dish;
            double[] tSuAC_Dish;
            int i;

            // All cooling in this method is booked as electricity, so the electric mix factor is
            // used for every source-energy value further down.
            CoolingSourceEnergyFactor = PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
            CoolingSourceEnergyName = "Electricity";

            // IPH summed has to be output, values are summed/averaged in relation to covered energycoverage
            SupplyAirMaxCoolingPower_kW = 0;
            // These totals are reset on each call because the loop adds into them. Apart from
            // Check_UseDehumidificationHeat, the type flags set in the loop are not cleared here
            // and are only ever set to 1, so a flag that is already 1 on the object stays 1.
            SupplyAirCOP = 0.0;                     // Average Supply air cooling COP
            RecirculationAirCoolingPower_kW = 0;
            RecirculationAirCOP = 0.0;              // Average Recirculation air cooling COP
            Check_UseDehumidificationHeat = 0;      // Uses the electric heat from additional dehumdidification
            DehumidificationCoolingCOP = 0;
            PannelCoolingCOP = 0;

            // Counters for averaging the COPs
            double countsSup = 0.0;
            // These counters become the divisors after the loop, so each COP is the plain mean
            // over the distributions of that type. For example, two supply-air distributions with
            // COP 3 and 4 give 3.5.
            double countsRecirc = 0.0;
            double countsDeHu = 0.0;
            double countsPannel = 0.0;

            // A type is active when at least one distribution enables it. Capacities and the
            // recirculation volume flow add up across distributions, coil temperatures take the
            // lowest value, and COPs are summed here and averaged after the loop.
            for (int k = 0; k < CoolingDistributions.Count; k++)
            {
                if (CoolingDistributions[k].Check_SupplyAirCooling == 1)
                {
                    this.Check_SupplyAirCooling = 1;
                    if (CoolingDistributions[k].Check_SupplyAirCoolingOnOff == 1)
                    {
                        Check_SupplyAirCoolingOnOff = 1;
                    }
                    // The lowest coil surface temperature over all supply-air distributions wins.
                    if (CoolingDistributions[k].MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC < tSupplyAirMin)
                    {
                        tSupplyAirMin = CoolingDistributions[k].MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC;
                    }
                    // the CoolingDistribution is summed up to the global value (",
                    // since different CoolingDistributions should be able to allocated
                    // various emitters. Summation is proper as long as only one kind of the
                    // many parameters is used at the same time.
                    SupplyAirMaxCoolingPower_kW = SupplyAirMaxCoolingPower_kW + CoolingDistributions[k].SupplyAirMaxCoolingPower_kW;
                    // The COP is only summed here and divided by countsSup after the loop.
                    SupplyAirCOP = SupplyAirCOP + CoolingDistributions[k].SupplyAirCOP;
                    countsSup += 1;
                }
                if (CoolingDistributions[k].Check_RecirculationCooling == 1)
                {
                    this.Check_RecirculationCooling = 1;
                    if (CoolingDistributions[k].Check_RecirculatingAirOnOff == 1)
                    {
                        Check_RecirculatingAirOnOff = 1;
                    }
                    if (CoolingDistributions[k].Check_AdjustRecirculationAirVolumeFlow == 1)
                    {
                        Check_AdjustRecirculationAirVolumeFlow = 1;
                    }
                    // the CoolingDistribution is summed up to the global value (",
                    // since different CoolingDistributions should be able to allocated
                    // various emitters. Summation is proper as long as only one kind of the
                    // many parameters is used at the same time.
                    volumeFlowRecircSum = volumeFlowRecircSum + CoolingDistributions[k].VolumeFlowRate_RecirculatingAir_m3_h;
                    // This is the same minimum search as for supply air, but kept separately for
                    // recirculation coils.
                    if (CoolingDistributions[k].MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC < tRecircAirMin)
                    {
                        tRecircAirMin = CoolingDistributions[k].MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC;
                    }
                    RecirculationAirCoolingPower_kW = RecirculationAirCoolingPower_kW + CoolingDistributions[k].RecirculationAirCoolingPower_kW;
                    RecirculationAirCOP = RecirculationAirCOP + CoolingDistributions[k].RecirculationAirCOP;
                    countsRecirc += 1;
                }
                if (CoolingDistributions[k].Check_AdditionalDehumidification == 1)
                {
                    this.Check_AdditionalDehumidification = 1;
                    if (CoolingDistributions[k].Check_UseDehumidificationHeat == 1)
                    {
                        Check_UseDehumidificationHeat = 1;
                    }
                    // Dehumidification and panel COPs are summed here and averaged after the loop,
                    // in the same way as the air COPs.
                    DehumidificationCoolingCOP = DehumidificationCoolingCOP + CoolingDistributions[k].DehumidificationCoolingCOP;
                    countsDeHu += 1;
                }
                if (CoolingDistributions[k].Check_PanelCooling == 1)
                {
                    this.Check_PanelCooling = 1;
                    PannelCoolingCOP = PannelCoolingCOP + CoolingDistributions[k].PannelCoolingCOP;
                    countsPannel += 1;
                }
            }
            // Each division runs only when its type occurred. Otherwise the COP stays 0, which
            // turns the later electricity divisions into NaN or Infinity; those results are reset
            // to 0 further down.
            if (countsSup > 0)
            {
                SupplyAirCOP = SupplyAirCOP / countsSup;
            }
            if (countsRecirc > 0)
            {
                RecirculationAirCOP = RecirculationAirCOP / countsRecirc;
            }
            if (countsDeHu > 0)
            {
                DehumidificationCoolingCOP = DehumidificationCoolingCOP / countsDeHu;
            }
            if (countsPannel > 0)
            {
                PannelCoolingCOP = PannelCoolingCOP / countsPannel;
            }

            // The aggregated coil temperatures and recirculation flow are written back only if at
            // least one distribution exists. Otherwise the previous field values are kept.
            if (CoolingDistributions.Count > 0) // Testing for at least one cooling unit present
            {
                MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC = tSupplyAirMin;
                MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC = tRecircAirMin;
                VolumeFlowRate_RecirculatingAir_m3_h = volumeFlowRecircSum;
            }

            #region 1. Dehumidification
            // *************************************
            //  1. Dehumidification
            // *************************************

            // Parameter
            double cpAirCD = 0.34;
            // shioh is the air density in kg/m³. It converts mass flows in kg/h to volume flows in
            // m³/h and humidity differences to kg/h.
            double shioh = 1.18; // Density of air
            // u = 1 − 15/85 ≈ 0.8235. It is used throughout to scale between the air temperature
            // drop and the coil surface temperature, and between the humidity change and the
            // saturation humidity.
            double u = 1 - (20 - 5) / 85d; // Humidification limit of Heat recovery
            // Latent heat in kJ/kg divided by 3.6 gives Wh/kg. For example, at 25 °C: (2501 +
            // 46.5)/3.6 ≈ 707.6 Wh/kg, so a humidity difference in kg/h times vTMOL gives W.
            double vTMOL = (2501.0 + 1.860 * OverheatingLimitIndoorTemperature_Summer_degreeC) / 3.6;   // latent heat of forming of water vapour 
            // The upper humidity limit is converted from g/kg to kg/kg. Indoor air humidity is
            // capped at this value in the recirculation part.
            double dicALmax = MaxHumidityRatio_Dehumidification_g_kg / 1000.0;

            // Plausibility test
            if (EfficiencyHumidityRecUsed > 1.0)
            {
                // A value above 1 is taken as a percentage: 80 becomes 0.8, and error code 2801 is
                // recorded so the conversion can be reported.
                EfficiencyHumidityRecUsed = (EfficiencyHumidityRecUsed / 100.0);
                errorCodes.Add(2801);
            }

            // Copy of values to unified values for summer and winter
            AbsHumidityAmbientAir_CoolingUnit_kg_kg = new double[CountCoolingConditionsWithOnePeak];
            // Each per-condition array has CountCoolingConditionsWithOnePeak entries. The code
            // below reads index 6 and indices from 12 on, so the count must be at least 13.
            MassflowrateAmbientAir_CoolingUnit = new double[CountCoolingConditionsWithOnePeak];
            qAMC_Dish = new double[CountCoolingConditionsWithOnePeak];
            tSuAC_Dish = new double[CountCoolingConditionsWithOnePeak];
            double[] QACMtlln_W = new double[CountCoolingConditionsWithOnePeak];
            double[] qACNeed = new double[CountCoolingConditionsWithOnePeak];

            for (i = 0; i < CountCoolingConditionsWithOnePeak; i++)
            {
                // All conditions start from the ambient humidity, and index 6 is then replaced
                // just below.
                AbsHumidityAmbientAir_CoolingUnit_kg_kg[i] = AbsHumidityAmbientAir_Cooling_kg_kg[i];
            }
            double help = 0;
            // Index 6 is built by weighting each entry from 12 on with its hours and dividing by
            // the hours of index 6. For example, 300 h at 0.010 and 444 h at 0.012 over 744 h give
            // (3.0 + 5.328)/744 ≈ 0.01119 kg/kg.
            for (i = 12; i < CountCoolingConditionsWithOnePeak; i++)
            {
                help = help + AbsHumidityAmbientAir_Cooling_kg_kg[i] * HoursInMonth_Cooling[i];
            }
            // Index 6 is the hour-weighted mean of the entries from index 12 on, like the mass
            // flows below.
            AbsHumidityAmbientAir_CoolingUnit_kg_kg[6] = help / HoursInMonth_Cooling[6];

            // Calc mass flow
            for (i = 0; i < CountCoolingConditionsWithOnePeak; i++)
            {
                // The outside air reaching the space is the constant ambient flow plus the window
                // and constant ventilation flows of that condition, all in kg/h.
                MassflowrateAmbientAir_CoolingUnit[i] = MassflowrateAmbientAir_Cooling_kg_h + MassflowrateWindowVentilation_Cooling_kg_h[i] + MassflowrateConstantVentilation_Cooling_kg_h[i];
            }
            double massFlowConstVentSum = 0;
            double massFlowWindowVentSum = 0;
            // The two ventilation parts of index 6 are rebuilt as hour-weighted means of the
            // entries from 12 on, in the same way as the humidity. The constant ambient flow is
            // added once, unweighted.
            for (i = 12; i < CountCoolingConditionsWithOnePeak; i++)
            {
                massFlowConstVentSum = massFlowConstVentSum + MassflowrateConstantVentilation_Cooling_kg_h[i] * HoursInMonth_Cooling[i];
            }
            for (i = 12; i < CountCoolingConditionsWithOnePeak; i++)
            {
                massFlowWindowVentSum = massFlowWindowVentSum + MassflowrateWindowVentilation_Cooling_kg_h[i] * HoursInMonth_Cooling[i];
            }
            MassflowrateAmbientAir_CoolingUnit[6] = MassflowrateAmbientAir_Cooling_kg_h + massFlowConstVentSum / HoursInMonth_Cooling[6] + massFlowWindowVentSum / HoursInMonth_Cooling[6];

            // Copy supply temperature & supply humidity
            for (i = 0; i < CountCoolingConditionsWithOnePeak; i++)
            {
                // Each condition takes temperature and humidity from the with- or without-recovery
                // arrays according to its own recovery flag.
                if (HeatAndMoistureRecoveryAktive[i] == true)
                {
                    qAMC_Dish[i] = TemperatureSupplyAirWithHeatRecovery[i];
                    tSuAC_Dish[i] = AbsHumiditySupplyAirWithHeatRecovery[i];
                }
                else
                {
                    qAMC_Dish[i] = TemperatureSupplyAirWithoutHeatRecovery[i];
                    tSuAC_Dish[i] = AbsHumiditySupplyAirWithoutHeatRecovery[i];
                }
            }
            double qAMCSum = 0;
            double tSuACSum = 0;
            // Index 6 is always rebuilt from the with-heat-recovery arrays, whatever
            // HeatAndMoistureRecoveryAktive[6] says.
            for (i = 12; i < CountCoolingConditionsWithOnePeak; i++)
            {
                qAMCSum = (qAMCSum + (TemperatureSupplyAirWithHeatRecovery[i] * HoursInMonth_Cooling[i]));
            }

            for (i = 12; i < CountCoolingConditionsWithOnePeak; i++)
            {
                tSuACSum = (tSuACSum + (AbsHumiditySupplyAirWithHeatRecovery[i] * HoursInMonth_Cooling[i]));
            }

            qAMC_Dish[6] = qAMCSum / HoursInMonth_Cooling[6];
            tSuAC_Dish[6] = tSuACSum / HoursInMonth_Cooling[6];

            // Copy energy demand
            for (i = 0; i < CountCoolingConditionsWithOnePeak; i++)
            {
                // Monthly useful cooling energy in kWh is copied per condition. Index 6 is then
                // replaced by the plain sum, not a mean, of the entries from 12 on, because these
                // are energies and not rates.
                qACNeed[i] = UsefullCoolingEnergyDemand_Intern_kWh[i];
            }
            qACNeed[6] = 0;
            for (i = 12; i < CountCoolingConditionsWithOnePeak; i++)
            {
                qACNeed[6] += UsefullCoolingEnergyDemand_Intern_kWh[i];
            }
            for (i = 0; i < CountCoolingConditionsWithOnePeak; i++)
            {
                // kWh per condition divided by its hours, times 1000, gives the mean sensible
                // demand in W. For example, 372 kWh over 744 h gives 500 W. A condition with 0
                // hours yields NaN or Infinity here.
                QACMtlln_W[i] = qACNeed[i] / HoursInMonth_Cooling[i] * 1000.0;
            }

            // Calc Volume flows
            VolumeflowrateSupplyAirCoolingUnit = MassflowrateSupplyAir_Cooling_kg_h / shioh;

            // Mollier-Diagram
            double[] QAC_Dhu = new double[CountCoolingConditionsWithOnePeak];
            // These work arrays are filled by the supply-air pass and then overwritten by the
            // recirculation pass. The supply-air results still needed later (QAC_DhuR, QAC_DMR,
            // QAC_DMRT, QUAC_Dhu) live in separate arrays that the second pass does not touch.
            double[] QAC_DM = new double[CountCoolingConditionsWithOnePeak];
            double[] TAC1 = new double[CountCoolingConditionsWithOnePeak];
            double[] MUHa = new double[CountCoolingConditionsWithOnePeak];
            double[] TU1 = new double[CountCoolingConditionsWithOnePeak];
            double[] PH1 = new double[CountCoolingConditionsWithOnePeak];
            double[] HU1 = new double[CountCoolingConditionsWithOnePeak];
            double[] QNP1 = new double[CountCoolingConditionsWithOnePeak];

            double[] PhD = new double[CountCoolingConditionsWithOnePeak];
            double[] TA2 = new double[CountCoolingConditionsWithOnePeak];
            double[] TU2 = new double[CountCoolingConditionsWithOnePeak];
            double[] PH2 = new double[CountCoolingConditionsWithOnePeak];
            double[] HU2 = new double[CountCoolingConditionsWithOnePeak];
            double[] MUH2 = new double[CountCoolingConditionsWithOnePeak];
            double[] QNP2 = new double[CountCoolingConditionsWithOnePeak];
            double[] TU = new double[CountCoolingConditionsWithOnePeak];
            double[] TI = new double[CountCoolingConditionsWithOnePeak];
            double[] DV = new double[CountCoolingConditionsWithOnePeak];
            double[] TA2DS = new double[CountCoolingConditionsWithOnePeak];
            double[] PH2DS = new double[CountCoolingConditionsWithOnePeak];
            double[] HU2DS = new double[CountCoolingConditionsWithOnePeak];
            // This class field holds the interpolated supply humidity of the supply-air pass, and
            // the recirculation pass later overwrites it with its own values.
            absHumiditySupplyAir_Interpolation = new double[CountCoolingConditionsWithOnePeak];

            double[] QNPR = new double[CountCoolingConditionsWithOnePeak];
            double[] MUHR1 = new double[CountCoolingConditionsWithOnePeak];
            absHumiditySupplyAir_triggered_Interpolation = new double[CountCoolingConditionsWithOnePeak];
            double[] QNP = new double[CountCoolingConditionsWithOnePeak];
            double[] QAC_DhuR = new double[CountCoolingConditionsWithOnePeak];
            double[] QAC_DMRT = new double[CountCoolingConditionsWithOnePeak];
            double[] QAC_DMR = new double[CountCoolingConditionsWithOnePeak];
            double[] QUAC_Dhu = new double[CountCoolingConditionsWithOnePeak];

            // The first loop finds the sensible-only point: how far the coil can cool, the air
            // temperature after the coil (TAC1), the coil surface temperature (TU1) and the
            // saturation humidity at that surface (HU1).
            for (i = 0; i < CountCoolingConditionsWithOnePeak; i++)
            {
                // check, whether there is an active supply air system at all:
                if (Check_SupplyAirCooling == 1)
                {
                    // do not allow a circumvention of QNPM1
                    QAC_Dhu[i] = Math.Min(Math.Min(QACMtlln_W[i], SupplyAirMaxCoolingPower_kW * 1000.0), Math.Max(0, (qAMC_Dish[i] - 0) * cpAirCD * VolumeflowrateSupplyAirCoolingUnit * u));
                }
                else
                {
                    // With supply-air cooling active, the power above is the smallest of three
                    // values: the mean demand, the max capacity, and the supply temperature (down
                    // to 0 °C) × 0.34 × V × u. For example, 26 °C and 100 m³/h give 26 × 0.34 ×
                    // 100 × 0.8235 ≈ 728 W. Without supply-air cooling the power is 0.
                    QAC_Dhu[i] = 0;
                }

                // Optimum without on/off control. allow to "overshoot" if needed at >
                // SupplyAirMaxCoolingPower_W, since this leads to proper results if a
                // on/off device is defined.
                if (Check_SupplyAirCoolingOnOff == 1)
                {
                    // For an on/off unit, QAC_DM holds the full rated power, so a later branch can
                    // check whether the demand-limited power differs from it.
                    QAC_DM[i] = SupplyAirMaxCoolingPower_kW * 1000.0;
                }
                else
                {
                    QAC_DM[i] = QAC_Dhu[i];
                }

                if (VolumeflowrateSupplyAirCoolingUnit == 0)
                {
                    // With no supply air flow the temperature stays unchanged, which avoids
                    // dividing by zero.
                    TAC1[i] = qAMC_Dish[i];
                }
                else
                {
                    // The air temperature drop is power / (0.34 × V). For example, 500 W at 100
                    // m³/h gives 26 − 14.7 = 11.3 °C.
                    TAC1[i] = qAMC_Dish[i] - QAC_Dhu[i] / (cpAirCD * VolumeflowrateSupplyAirCoolingUnit);
                }
                // Dividing the air temperature drop by u gives the coil surface temperature. For
                // example, 26 − 14.7/0.8235 ≈ 8.1 °C.
                TU1[i] = qAMC_Dish[i] - (qAMC_Dish[i] - TAC1[i]) / u;
                // Saturation vapour pressure in Pa at the coil surface temperature, from an
                // exponential polynomial. At 0 °C it gives about 611 Pa.
                PH1[i] = 611.0 * Math.Exp(0.000191275 + 0.072580 * TU1[i] - 0.0002939 * Math.Pow(TU1[i], 2.0) + 0.0000009841 * Math.Pow(TU1[i], 3.0) - 0.0000000019200 * Math.Pow(TU1[i], 4.0));
                // This is the saturation humidity ratio in kg/kg at 101300 Pa total pressure,
                // using x = 0.6222·p/(P − p).
                HU1[i] = 0.6222 * PH1[i] / (101300.0 - PH1[i]);

            }
            for (i = 0; i < CountCoolingConditionsWithOnePeak; i++)
            {
                // The outlet humidity moves a fraction u toward the coil saturation humidity. The
                // Min keeps it from rising above the inlet humidity when the coil surface is
                // warmer than the dew point.
                MUHa[i] = Math.Min(tSuAC_Dish[i], (tSuAC_Dish[i] - u * (tSuAC_Dish[i] - HU1[i])));
                // The total power at the sensible-only point is the sensible part (0.34 × ΔT) plus
                // the latent part (vTMOL × Δx × 1.18), times the volume flow, in W.
                QNP1[i] = (cpAirCD * (qAMC_Dish[i] - TAC1[i]) + vTMOL * (tSuAC_Dish[i] - MUHa[i]) * shioh) * VolumeflowrateSupplyAirCoolingUnit;
            }

            // Fictious limitation of QNP for regulation
            for (i = 0; i < CountCoolingConditionsWithOnePeak; i++)
            {
                // This inverts x = 0.6222·p/(P − p) to get the partial vapour pressure of the
                // supply air. The dew point below is computed from it.
                PhD[i] = tSuAC_Dish[i] / (0.6222 + tSuAC_Dish[i]) * 101300.0;

                // An on/off unit whose demand-limited power is below rated power uses the air
                // temperature at full rated power as its second point instead of the dew point.
                if ((Check_SupplyAirCoolingOnOff == 1) && (QAC_Dhu[i] != QAC_DM[i]) && (VolumeflowrateSupplyAirCoolingUnit > 0))
                {
                    TA2[i] = qAMC_Dish[i] - QAC_DM[i] / (cpAirCD * VolumeflowrateSupplyAirCoolingUnit);
                }
                else if ((PhD[i] > 101320.0) || (PhD[i] < 103))
                {
                    // An out-of-range vapour pressure gets 999 °C as a marker. That is far above
                    // any supply temperature, so the second point then has a large negative
                    // sensible term.
                    TA2[i] = 999.0;
                }
                else if (PhD[i] > 611.0)
                {
                    // This polynomial in ln(p) gives the dew point for vapour pressures above 611
                    // Pa, where the split lies at about 0 °C according to the saturation formula
                    // above.
                    TA2[i] = -63.16113 + 5.36859 * Math.Log(PhD[i]) + 0.973587 * Math.Pow(Math.Log(PhD[i]), 2.0) - 0.0738636 * Math.Pow(Math.Log(PhD[i]), 3.0) + 0.00481832 * Math.Pow(Math.Log(PhD[i]), 4.0);
                    //overcooling
                }
                else
                {
                    // This is the second dew-point polynomial, for vapour pressures up to 611 Pa,
                    // written in nested form.
                    TA2[i] = ((((-0.0027237063 * Math.Log(PhD[i]) + 0.06283721) * Math.Log(PhD[i]) - 0.07422003) * Math.Log(PhD[i]) + 8.13860) * Math.Log(PhD[i])) - 61.125785;
                    //normal cool
                }
            }
            for (i = 0; i < CountCoolingConditionsWithOnePeak; i++)
            {
                // The second point repeats the coil calculation of the first loop for the air
                // temperature TA2: its surface temperature, saturation humidity, outlet humidity
                // and total power QNP2.
                TU2[i] = qAMC_Dish[i] - (qAMC_Dish[i] - TA2[i]) / u;
                PH2[i] = 611.0 * Math.Exp(0.000191275 + 0.072580 * TU2[i] - 0.0002939 * Math.Pow(TU2[i], 2.0) + 0.0000009841 * Math.Pow(TU2[i], 3.0) - 0.0000000019200 * Math.Pow(TU2[i], 4.0));
                HU2[i] = (0.6222 * PH2[i] / (101300.0 - PH2[i]));
                MUH2[i] = Math.Min(tSuAC_Dish[i], (tSuAC_Dish[i] - u * (tSuAC_Dish[i] - HU2[i])));
                QNP2[i] = (cpAirCD * (qAMC_Dish[i] - TA2[i]) + vTMOL * (tSuAC_Dish[i] - MUH2[i]) * shioh) * VolumeflowrateSupplyAirCoolingUnit;
            }
            for (i = 0; i < CountCoolingConditionsWithOnePeak; i++)
            {
                // Equal powers at both points would make the interpolation divide by zero, so the
                // sensible-only temperature is used instead.
                if (QNP1[i] == QNP2[i])
                {
                    TU[i] = TAC1[i];
                }
                else
                {
                    // This interpolates linearly in temperature between (TA2, QNP2) and (TAC1,
                    // QNP1) at the power min(max capacity, QNP1). For example, TAC1 = 11.3 and
                    // QNP1 = 900, TA2 = 14 and QNP2 = 300, max 600 W give 14 + 300·(−2.7)/600 =
                    // 12.65 °C.
                    TU[i] = TA2[i] + (Math.Min(SupplyAirMaxCoolingPower_kW * 1000.0, QNP1[i]) - QNP2[i]) * (TAC1[i] - TA2[i]) / (QNP1[i] - QNP2[i]);
                }
                // here a check for minimum limit is required for systems with On/Off
                if (Check_SupplyAirCoolingOnOff == 1)
                {
                    if (QNP1[i] == QNP2[i])
                    {
                        TI[i] = TAC1[i];
                    }
                    else
                    {
                        // An on/off unit is interpolated at the full rated power rather than the
                        // capped power, so TI shows the air temperature while the unit runs.
                        TI[i] = TA2[i] + (SupplyAirMaxCoolingPower_kW * 1000.0 - QNP2[i]) * (TAC1[i] - TA2[i]) / (QNP1[i] - QNP2[i]);
                    }
                }
                else
                {
                    TI[i] = TU[i];
                }

                // DV is the sensible power in W at temperature TI. It later serves as the divisor
                // for the on/off runtime share and as the scaled sensible power when capacity is
                // exceeded.
                DV[i] = cpAirCD * (qAMC_Dish[i] - TI[i]) * VolumeflowrateSupplyAirCoolingUnit;
                // The surface temperature, saturation humidity and outlet humidity are worked out
                // again for TI, as in the two points above.
                TA2DS[i] = qAMC_Dish[i] - (qAMC_Dish[i] - TI[i]) / u;
                PH2DS[i] = 611.0 * Math.Exp(0.000191275 + 0.072580 * TA2DS[i] - 0.0002939 * Math.Pow(TA2DS[i], 2.0) + 0.0000009841 * Math.Pow(TA2DS[i], 3.0) - 0.0000000019200 * Math.Pow(TA2DS[i], 4.0));
                HU2DS[i] = 0.6222 * PH2DS[i] / (101300.0 - PH2DS[i]);
                absHumiditySupplyAir_Interpolation[i] = Math.Min(tSuAC_Dish[i], (tSuAC_Dish[i] - u * (tSuAC_Dish[i] - HU2DS[i])));
                // QNPR is the dehumidification in kg/h, Δx × 1.18 × V, floored at 0 so that no
                // humidification is counted.
                QNPR[i] = Math.Max(0, (tSuAC_Dish[i] - absHumiditySupplyAir_Interpolation[i]) * 1.18 * VolumeflowrateSupplyAirCoolingUnit);

                // Intermediate values - which do not occur in the German calculation procedure
                if (Check_SupplyAirCoolingOnOff == 1)
                {
                    if (DV[i] > 0)
                    {
                        // For on/off units the dehumidification is scaled by the squared ratio of
                        // needed to running sensible power, capped at 1. For example, 400 W of 800
                        // W gives 0.25 × QNPR.
                        MUHR1[i] = Math.Min(1, Math.Pow((QAC_Dhu[i] / DV[i]), 2)) * QNPR[i];
                    }
                    else
                    {
                        MUHR1[i] = 0;
                    }
                }
                else
                {
                    // Without on/off control the full interpolated dehumidification is used.
                    MUHR1[i] = QNPR[i];
                }
            }
            for (i = 0; i < CountCoolingConditionsWithOnePeak; i++)
            {
                if (VolumeflowrateSupplyAirCoolingUnit == 0)
                {
                    // With no flow there is no drying, so the supply keeps its humidity, and the
                    // zero-flow division below is avoided.
                    absHumiditySupplyAir_triggered_Interpolation[i] = tSuAC_Dish[i];
                }
                else
                {
                    // The dehumidification in kg/h divided by 1.18 × V gives the humidity drop in
                    // kg/kg.
                    absHumiditySupplyAir_triggered_Interpolation[i] = tSuAC_Dish[i] - MUHR1[i] / (1.18 * VolumeflowrateSupplyAirCoolingUnit);
                }
                // QNP is the total power at the chosen temperature TU and the scaled humidity. It
                // serves as the reference when the capacity is exceeded.
                QNP[i] = (cpAirCD * (qAMC_Dish[i] - TU[i]) + vTMOL * (tSuAC_Dish[i] - absHumiditySupplyAir_triggered_Interpolation[i]) * shioh) * VolumeflowrateSupplyAirCoolingUnit;
                if (QNP1[i] > SupplyAirMaxCoolingPower_kW * 1000.0)
                {
                    // When the sensible-only power exceeds capacity, both the sensible and latent
                    // parts are scaled by capacity/QNP. For example, DV = 800, capacity 600 W and
                    // QNP = 1000 give 480 W.
                    QAC_DhuR[i] = DV[i] * SupplyAirMaxCoolingPower_kW * 1000.0 / QNP[i];
                }
                else
                {
                    // Below capacity, the sensible power comes directly from the temperature drop
                    // to TU.
                    QAC_DhuR[i] = cpAirCD * (qAMC_Dish[i] - TU[i]) * VolumeflowrateSupplyAirCoolingUnit;
                }
                if (QNP1[i] > SupplyAirMaxCoolingPower_kW * 1000.0)
                {
                    // The dehumidification in kg/h is scaled by the same capacity/QNP ratio as the
                    // sensible power.
                    QAC_DMRT[i] = MUHR1[i] * SupplyAirMaxCoolingPower_kW * 1000.0 / QNP[i];
                }
                else
                {
                    QAC_DMRT[i] = MUHR1[i];
                }
                // Multiplying kg/h by vTMOL in Wh/kg gives the latent supply-air power in W.
                QAC_DMR[i] = QAC_DMRT[i] * vTMOL;
                // Whatever sensible demand the supply air leaves is passed to recirculation
                // cooling as its demand. It can be negative if the supply air delivers more than
                // the mean demand.
                QUAC_Dhu[i] = QACMtlln_W[i] - QAC_DhuR[i];
            }
            #endregion


            #region 2. RecircCooling


            // Recirculating Air Cooling


            // Output variables:
            //     Recirculation_CoolCapacity_sensible_corr : resulting sensible cooling power of RC_Cooling
            //     Recirculation_CoolCapacity_latent_corr   : resulting latent cooling power of RC_Cooling
            //     Recirculation_Dehumidification_corr      : resulting dehumidification of RC_Cooling
            //     Recirculation_Uncovered_CoolCapacity_sensibel: Unfulfilled cooling power of RC_Cooling

            // Copy climatic conditions

            absHumidity_IndoorAir = new double[CountCoolingConditionsWithOnePeak];
            // These arrays and the per-condition output fields are recreated on each call, with
            // one entry per cooling condition.
            VolumeFlowRate_CoolingUnit_RecirculationAir = new double[CountCoolingConditionsWithOnePeak];
            VaporPressure_IndoorAir = new double[CountCoolingConditionsWithOnePeak];
            Recirculation_CoolCapacity_sensible_corr = new double[CountCoolingConditionsWithOnePeak];
            Recirculation_Dehumidification_corr = new double[CountCoolingConditionsWithOnePeak];
            Recirculation_CoolCapacity_latent_corr = new double[CountCoolingConditionsWithOnePeak];
            Recirculation_Uncovered_CoolCapacity_sensibel = new double[CountCoolingConditionsWithOnePeak];


            // The recirculation pass uses the same two-point coil model as the supply air. Its
            // inlet is room air at the summer overheating limit with the mixed indoor humidity,
            // and its demand is the remaining QUAC_Dhu.
            for (i = 0; i < CountCoolingConditionsWithOnePeak; i++)
            {
                // This is a steady moisture balance of ambient air, dried supply air and internal
                // sources, capped at the dehumidification limit. For example, 100 kg/h at 0.012,
                // 120 kg/h at 0.009 and 0.2 kg/h of sources give 2.48/220 ≈ 0.01127 kg/kg.
                absHumidity_IndoorAir[i] = Math.Min(dicALmax, (MassflowrateAmbientAir_CoolingUnit[i] * AbsHumidityAmbientAir_CoolingUnit_kg_kg[i] + MassflowrateSupplyAir_Cooling_kg_h * absHumiditySupplyAir_triggered_Interpolation[i] + HumiditySources_g_m2h / 1000.0 * TreatedFloorArea_m2) / (MassflowrateAmbientAir_CoolingUnit[i] + MassflowrateSupplyAir_Cooling_kg_h));

                // Output Setting: Volume flow rate is a adjustable by recirc air volume
                // flow. A limit is integrated which leads to reduced volume flow
                // rates at low partial load.
                if (Check_AdjustRecirculationAirVolumeFlow == 1)
                {
                    // The volume flow is scaled by the ratio of remaining demand to recirculation
                    // power, capped at 1. For example, 600 W of 1.2 kW halves the flow.
                    VolumeFlowRate_CoolingUnit_RecirculationAir[i] = VolumeFlowRate_RecirculatingAir_m3_h * Math.Min(1, QUAC_Dhu[i] / (RecirculationAirCoolingPower_kW * 1000));
                }
                else
                {
                    VolumeFlowRate_CoolingUnit_RecirculationAir[i] = VolumeFlowRate_RecirculatingAir_m3_h;
                }

                // Check, if the cooling unit is active at all
                if (Check_RecirculationCooling == 1)
                {
                    // do not allow a circumvention of QNPM1
                    QAC_Dhu[i] = Math.Min(QUAC_Dhu[i], Math.Min(RecirculationAirCoolingPower_kW * 1000.0, (OverheatingLimitIndoorTemperature_Summer_degreeC - 0) * cpAirCD * VolumeFlowRate_CoolingUnit_RecirculationAir[i] * u));
                }
                else
                {
                    // With recirculation cooling active, the sensible power above is the smallest
                    // of three values: the remaining demand, the capacity, and the overheating
                    // limit × 0.34 × flow × u. Without it the power is 0.
                    QAC_Dhu[i] = 0;
                }

                // Optimum without on/off control. allow to "overshoot" if needed at >
                // RecirculationAirCoolingPower_W, since this leads to proper results if a
                // on/off device is defined.
                if (Check_RecirculatingAirOnOff == 1)
                {
                    // For on/off units the full rated power is kept separately to decide the
                    // second point below, as in the supply-air pass.
                    QAC_DM[i] = RecirculationAirCoolingPower_kW * 1000.0;
                }
                else
                {
                    QAC_DM[i] = QAC_Dhu[i];
                }

                // Unlike the supply-air pass, there is no zero-flow guard here. A zero flow only
                // has its outputs set to 0 further down.
                TAC1[i] = OverheatingLimitIndoorTemperature_Summer_degreeC - QAC_Dhu[i] / (cpAirCD * VolumeFlowRate_CoolingUnit_RecirculationAir[i]);
                TU1[i] = OverheatingLimitIndoorTemperature_Summer_degreeC - (OverheatingLimitIndoorTemperature_Summer_degreeC - TAC1[i]) / u;
                PH1[i] = 611.0 * Math.Exp(0.000191275 + 0.072580 * TU1[i] - 0.0002939 * Math.Pow(TU1[i], 2.0) + 0.0000009841 * Math.Pow(TU1[i], 3.0) - 0.0000000019200 * Math.Pow(TU1[i], 4.0));
                HU1[i] = 0.6222 * PH1[i] / (101300.0 - PH1[i]);
                MUHa[i] = Math.Min(absHumidity_IndoorAir[i], (absHumidity_IndoorAir[i] - u * (absHumidity_IndoorAir[i] - HU1[i])));
                // The total power at the sensible-only point uses the overheating limit
                // temperature and the indoor humidity as inlet state.
                QNP1[i] = (cpAirCD * (OverheatingLimitIndoorTemperature_Summer_degreeC - TAC1[i]) + vTMOL * (absHumidity_IndoorAir[i] - MUHa[i]) * shioh) * VolumeFlowRate_CoolingUnit_RecirculationAir[i];

                // end of preparing tmp=f(x-parameter) for optimum

                //Fictious limitation of QNP for regulation
                VaporPressure_IndoorAir[i] = absHumidity_IndoorAir[i] / (0.6222 + absHumidity_IndoorAir[i]) * 101300;
                // The second point is chosen with the same three-way logic as for supply air, here
                // based on the indoor vapour pressure.
                if ((Check_RecirculatingAirOnOff == 1) && (QAC_Dhu[i] != QAC_DM[i]) && (VolumeFlowRate_CoolingUnit_RecirculationAir[i] > 0.0))
                {
                    TA2[i] = OverheatingLimitIndoorTemperature_Summer_degreeC - QAC_DM[i] / (cpAirCD * VolumeFlowRate_CoolingUnit_RecirculationAir[i]);
                }
                else if ((VaporPressure_IndoorAir[i] > 101320.0) | (VaporPressure_IndoorAir[i] < 103.0))
                {
                    // This is the same 999 °C marker as in the supply-air pass, for a vapour
                    // pressure outside 103 to 101320 Pa.
                    TA2[i] = 999;
                }
                else if (VaporPressure_IndoorAir[i] > 611.0)
                {
                    TA2[i] = -63.16113 + 5.36859 * Math.Log(VaporPressure_IndoorAir[i]) + 0.973587 * Math.Pow(Math.Log(VaporPressure_IndoorAir[i]), 2) - 0.0738636 * Math.Pow(Math.Log(VaporPressure_IndoorAir[i]), 3) + 0.00481832 * Math.Pow(Math.Log(VaporPressure_IndoorAir[i]), 4); // %overcooling
                }
                else
                {
                    TA2[i] = (((-0.0027237063 * Math.Log(VaporPressure_IndoorAir[i]) + 0.06283721) * Math.Log(VaporPressure_IndoorAir[i]) - 0.074220030) * Math.Log(VaporPressure_IndoorAir[i]) + 8.1386) * Math.Log(VaporPressure_IndoorAir[i]) - 61.125785; //%normal cool
                }

                // The coil calculation for the second point is repeated with the recirculation
                // inlet state.
                TU2[i] = OverheatingLimitIndoorTemperature_Summer_degreeC - (OverheatingLimitIndoorTemperature_Summer_degreeC - TA2[i]) / u;
                PH2[i] = 611.0 * Math.Exp(0.000191275 + 0.072580 * TU2[i] - 0.0002939 * Math.Pow(TU2[i], 2.0) + 0.0000009841 * Math.Pow(TU2[i], 3.0) - 0.0000000019200 * Math.Pow(TU2[i], 4.0));
                HU2[i] = 0.6222 * PH2[i] / (101300.0 - PH2[i]);
                MUH2[i] = Math.Min(absHumidity_IndoorAir[i], (absHumidity_IndoorAir[i] - u * (absHumidity_IndoorAir[i] - HU2[i])));
                QNP2[i] = (cpAirCD * (OverheatingLimitIndoorTemperature_Summer_degreeC - TA2[i]) + vTMOL * (absHumidity_IndoorAir[i] - MUH2[i]) * shioh) * VolumeFlowRate_CoolingUnit_RecirculationAir[i];
                if (QNP1[i] == QNP2[i])
                {
                    TU[i] = TAC1[i];
                }
                else
                {
                    // This is the same linear interpolation as for supply air, capped at the
                    // recirculation capacity.
                    TU[i] = TA2[i] + (Math.Min(RecirculationAirCoolingPower_kW * 1000.0, QNP1[i]) - QNP2[i]) * (TAC1[i] - TA2[i]) / (QNP1[i] - QNP2[i]);
                }
                // CAUTION: here a check for minimum limit is required for systems with On/Off
                if (Check_RecirculatingAirOnOff == 1)
                {
                    if (QNP1[i] == QNP2[i])
                    {
                        TI[i] = TAC1[i];
                    }
                    else
                    {
                        // On/off units are interpolated at the full recirculation power.
                        TI[i] = TA2[i] + (RecirculationAirCoolingPower_kW * 1000.0 - QNP2[i]) * (TAC1[i] - TA2[i]) / (QNP1[i] - QNP2[i]);
                    }
                }
                else
                {
                    TI[i] = TU[i];
                }
                DV[i] = cpAirCD * (OverheatingLimitIndoorTemperature_Summer_degreeC - TI[i]) * VolumeFlowRate_CoolingUnit_RecirculationAir[i];
                TA2DS[i] = OverheatingLimitIndoorTemperature_Summer_degreeC - (OverheatingLimitIndoorTemperature_Summer_degreeC - TI[i]) / u;
                PH2DS[i] = 611.0 * Math.Exp(0.000191275 + 0.072580 * TA2DS[i] - 0.0002939 * Math.Pow(TA2DS[i], 2.0) + 0.0000009841 * Math.Pow(TA2DS[i], 3.0) - 0.0000000019200 * Math.Pow(TA2DS[i], 4.0));
                HU2DS[i] = 0.6222 * PH2DS[i] / (101300.0 - PH2DS[i]);
                // The outlet humidity of the recirculation coil at TI is capped at the indoor
                // humidity, as before.
                absHumiditySupplyAir_Interpolation[i] = Math.Min(absHumidity_IndoorAir[i], (absHumidity_IndoorAir[i] - u * (absHumidity_IndoorAir[i] - HU2DS[i])));

                // The volumes DV[i], QNPR[i] and the interpolated humidity are not the result of the German
                // calculation procedure
                QNPR[i] = Math.Max(0, (absHumidity_IndoorAir[i] - absHumiditySupplyAir_Interpolation[i]) * 1.18 * VolumeFlowRate_CoolingUnit_RecirculationAir[i]);

                // Intermediate values - which do not occur in the German calculation
                // procedure
                if (Check_RecirculatingAirOnOff == 1)
                {
                    if (DV[i] > 0)
                    {
                        // This is the same squared runtime scaling as in the supply-air pass. DV ≤
                        // 0 gives no dehumidification.
                        MUHR1[i] = Math.Min(1, Math.Pow((QAC_Dhu[i] / DV[i]), 2)) * QNPR[i];
                    }
                    else
                    {
                        MUHR1[i] = 0;
                    }
                }
                else
                {
                    MUHR1[i] = QNPR[i];
                }
                // These two per-condition fields are not allocated in this method, so they must
                // already hold at least CountCoolingConditionsWithOnePeak entries.
                Recirculation_Dehumidification_kg_h[i] = QNPR[i];
                Recirculation_Dehumidification_triggered_ifneeded_kg_h[i] = MUHR1[i];
                // This overwrites the supply-air values in the same field with the recirculation
                // outlet humidity.
                absHumiditySupplyAir_triggered_Interpolation[i] = absHumidity_IndoorAir[i] - MUHR1[i] / (1.18 * VolumeFlowRate_CoolingUnit_RecirculationAir[i]);
                QNP[i] = (cpAirCD * (OverheatingLimitIndoorTemperature_Summer_degreeC - TU[i]) + vTMOL * (absHumidity_IndoorAir[i] - absHumiditySupplyAir_triggered_Interpolation[i]) * shioh) * VolumeFlowRate_CoolingUnit_RecirculationAir[i];

                // Recirculation air volume flow rate can be 0 when adjust by cooling
                // demand is checked.
                if (VolumeFlowRate_CoolingUnit_RecirculationAir[i] > 0)
                {
                    if (QNP1[i] > RecirculationAirCoolingPower_kW * 1000.0)
                    {
                        // When the sensible-only power exceeds the recirculation capacity,
                        // sensible power and dehumidification are scaled by capacity/QNP, as for
                        // supply air.
                        Recirculation_CoolCapacity_sensible_corr[i] = DV[i] * RecirculationAirCoolingPower_kW * 1000.0 / QNP[i];
                    }
                    else
                    {
                        // Below capacity, the sensible power comes directly from the temperature
                        // drop from the overheating limit to TU.
                        Recirculation_CoolCapacity_sensible_corr[i] = cpAirCD * (OverheatingLimitIndoorTemperature_Summer_degreeC - TU[i]) * VolumeFlowRate_CoolingUnit_RecirculationAir[i];
                    }
                    if (QNP1[i] > RecirculationAirCoolingPower_kW * 1000.0)
                    {
                        Recirculation_Dehumidification_corr[i] = MUHR1[i] * RecirculationAirCoolingPower_kW * 1000.0 / QNP[i];
                    }
                    else
                    {
                        Recirculation_Dehumidification_corr[i] = MUHR1[i];
                    }
                }
                else
                {
                    // Zero flow gives no cooling and no drying, which keeps NaN from the zero-flow
                    // divisions above out of the outputs.
                    Recirculation_CoolCapacity_sensible_corr[i] = 0.0;
                    Recirculation_Dehumidification_corr[i] = 0.0;
                }
                // The latent recirculation power in W is the dehumidification in kg/h × vTMOL.
                Recirculation_CoolCapacity_latent_corr[i] = Recirculation_Dehumidification_corr[i] * vTMOL;
                // The sensible demand left after supply and recirculation air is the share that
                // panel cooling must cover, and it is counted as unsatisfied below.
                Recirculation_Uncovered_CoolCapacity_sensibel[i] = QUAC_Dhu[i] - Recirculation_CoolCapacity_sensible_corr[i];

            }
            #endregion 2. RC-Cooling


            // Additional dehumidification: Consideration of the respective types of procedures:

            QAC_Dhu = new double[CountCoolingConditionsWithOnePeak];
            // QAC_Dhu is reallocated, so from here on it holds the latent power in W still needed
            // from additional dehumidification, not the sensible values of the passes above.
            additional_Energydemand_Dehumidification = new double[CountCoolingConditionsWithOnePeak];
            double[] EB_HumRckSum = new double[CountCoolingConditionsWithOnePeak];
            double[] EB_HumRck = new double[CountCoolingConditionsWithOnePeak];
            double[] EB_KonSum = new double[CountCoolingConditionsWithOnePeak];
            double[] WaHuR = new double[CountCoolingConditionsWithOnePeak];
            double[] EB_DHU = new double[CountCoolingConditionsWithOnePeak];
            double[] EB_HumRckWR = new double[CountCoolingConditionsWithOnePeak];
            // Each condition gets its leftover moisture load, its share of sensible demand, and
            // the COP of the cooling type that takes the waste heat.
            for (i = 0; i < CountCoolingConditionsWithOnePeak; i++)
            {
                // The moisture above the limit from ambient and supply air, plus internal sources,
                // minus what the supply and recirculation coils removed, all in kg/h, is turned
                // into W by vTMOL and floored at 0.
                QAC_Dhu[i] = Math.Max(0, (MassflowrateAmbientAir_CoolingUnit[i] * (AbsHumidityAmbientAir_CoolingUnit_kg_kg[i] - MaxHumidityRatio_Dehumidification_g_kg / 1000) + MassflowrateSupplyAir_Cooling_kg_h * (tSuAC_Dish[i] - MaxHumidityRatio_Dehumidification_g_kg / 1000) + InternHumiditySource_kg_h - QAC_DMRT[i] - Recirculation_Dehumidification_corr[i]) * vTMOL);

                // W × hours / 1000 gives kWh per condition. For example, 200 W over 744 h gives
                // 148.8 kWh.
                additional_Energydemand_Dehumidification[i] = Math.Max(HoursInMonth_Cooling[i] * QAC_Dhu[i] / 1000.0, 0);


                // Calculation of the relative parts of Dehumidification, other cooling
                // systems (AC, RC, PC)
                WaHuR[i] = QACMtlln_W[i] + QAC_DMR[i] + Recirculation_CoolCapacity_latent_corr[i];

                // The sensible share of the total load is sensible demand / (sensible + supply
                // latent + recirculation latent). For example, 500/(500 + 200 + 100) = 0.625. A
                // load of 0 or less counts as fully sensible (1).
                if (WaHuR[i] > 0)
                {
                    EB_HumRck[i] = QACMtlln_W[i] / WaHuR[i];
                }
                else
                {
                    EB_HumRck[i] = 1;
                }
                // The heat is assigned to the first type that is active and still has load,
                // checked in the order panel, recirculation, supply air.
                if ((Check_PanelCooling == 1) & (Recirculation_Uncovered_CoolCapacity_sensibel[i] > 0.01))
                {
                    EB_KonSum[i] = PannelCoolingCOP;
                }
                else if ((Check_RecirculationCooling == 1) & (QUAC_Dhu[i] > 0.01))
                {
                    EB_KonSum[i] = RecirculationAirCOP;
                }
                else if ((Check_SupplyAirCooling == 1) & (QACMtlln_W[i] > 0.01))
                {
                    EB_KonSum[i] = SupplyAirCOP;
                }
                else
                {
                    // With no such type, a huge COP makes the derived electricity effectively 0.
                    EB_KonSum[i] = 10000000000.0;
                }

            }
            // for all i
            for (i = 0; i < CountCoolingConditionsWithOnePeak; i++)
            {
                // Adjustment of equation, according to the specific type of Cooling distribution
                EB_DHU[i] = EB_HumRck[i] * DehumidificationCoolingCOP / (1 - (EB_HumRck[i] * (1 - DehumidificationCoolingCOP))) * QAC_Dhu[i];

                // EB_DHU = r·COP/(1 − r·(1 − COP))·Q. When r = 1 this reduces to Q. For example, r
                // = 0.5 and COP 3 give 1.5/2 = 0.75·Q.
                if (EB_HumRck[i] == 1)
                {
                    // With a fully sensible load, all dehumidification heat goes through both COPs
                    // in series.
                    EB_HumRckWR[i] = EB_DHU[i] / (DehumidificationCoolingCOP * EB_KonSum[i]);
                }
                else
                {
                    // Otherwise the part not covered by EB_DHU is divided by the remaining share
                    // and the selected cooling COP. r = 0 therefore gives Q/COP.
                    EB_HumRckWR[i] = (QAC_Dhu[i] - EB_DHU[i]) / ((1 - EB_HumRck[i]) * EB_KonSum[i]);
                }
                // Only considered for checked "additional dehumidification"
                if (Check_AdditionalDehumidification == 1)
                {
                    // W × hours / 1000 gives kWh. This is only kept when additional
                    // dehumidification is enabled, and it is added to electricity later only if
                    // the waste heat is used.
                    EB_HumRckSum[i] = EB_HumRckWR[i] * HoursInMonth_Cooling[i] / 1000.0;
                }
                else
                {
                    EB_HumRckSum[i] = 0.0;
                }
            }

            #region 3. UsefulCoolingDemand
            // unit conversion from [kWh/a] to [kWh/m2a]

            UsefullCoolingDemand_sensibel_kWh_m2a = SpecificCoolingDemand_kWh_m2a;


            // Each annual total is reset, then summed as W × hours. The result is converted to kWh
            // and divided by floor area below.
            UCD_SupplyAirCooling_sensibel_kWh_m2a = 0.0;
            UCD_SupplyAirCooling_latent_kWh_m2a = 0.0;
            UCD_ReCirculatingAirCooling_sensibel_kWh_m2a = 0.0;
            UCD_ReCirculatingAirCooling_latent_kWh_m2a = 0.0;
            UCD_Dehumidification_kWh_m2a = 0.0;
            UCD_RemainingFor_PanelCooling_kWh_m2a = 0.0;
            for (i = 0; i < CountCoolingConditionsWithOnePeak; i++)
            {
                // Index 6 is skipped because it is rebuilt from the entries from 12 on, which are
                // themselves included. Counting both would add that period twice.
                if (i != 6)
                {
                    UCD_SupplyAirCooling_sensibel_kWh_m2a += HoursInMonth_Cooling[i] * QAC_DhuR[i];
                    UCD_SupplyAirCooling_latent_kWh_m2a += HoursInMonth_Cooling[i] * QAC_DMR[i];
                    UCD_ReCirculatingAirCooling_sensibel_kWh_m2a += HoursInMonth_Cooling[i] * Recirculation_CoolCapacity_sensible_corr[i];
                    UCD_ReCirculatingAirCooling_latent_kWh_m2a += HoursInMonth_Cooling[i] * Recirculation_CoolCapacity_latent_corr[i];
                    // The dehumidification energy is already in kWh, so unlike the others it is
                    // only divided by area below, without the /1000.
                    UCD_Dehumidification_kWh_m2a += additional_Energydemand_Dehumidification[i];
                    UCD_RemainingFor_PanelCooling_kWh_m2a += HoursInMonth_Cooling[i] * Recirculation_Uncovered_CoolCapacity_sensibel[i];
                }
            }
            // Consideration of "No air humidity conditions", in this case no latent
            // cooling is requested even when the system would do so. The type of cooling
            // then does not need to be specified.
            if ((double.IsNaN(UCD_SupplyAirCooling_latent_kWh_m2a)) || (double.IsNaN(DewPoint[0])))
            {
                // A NaN dew point means there is no humidity data, so the latent shares are set to
                // 0 rather than carried as NaN.
                UCD_SupplyAirCooling_latent_kWh_m2a = 0;
            }
            if ((double.IsNaN(UCD_ReCirculatingAirCooling_latent_kWh_m2a)) || (double.IsNaN(DewPoint[0])))
            {
                UCD_ReCirculatingAirCooling_latent_kWh_m2a = 0;
            }
            // Panel cooling and additional dehumidification also drop to 0 when their type is not
            // enabled, so they add nothing to the totals below.
            if ((Check_PanelCooling != 1) || (double.IsNaN(UCD_RemainingFor_PanelCooling_kWh_m2a)) || (double.IsNaN(DewPoint[0])))
            {
                UCD_RemainingFor_PanelCooling_kWh_m2a = 0;
            }
            if ((Check_AdditionalDehumidification != 1) || (double.IsNaN(UCD_Dehumidification_kWh_m2a)) || (double.IsNaN(DewPoint[0])))
            {
                UCD_Dehumidification_kWh_m2a = 0;
            }
            // Wh → kWh, then per square metre of treated floor area. A zero area turns these
            // values into NaN or Infinity.
            UCD_SupplyAirCooling_sensibel_kWh_m2a = UCD_SupplyAirCooling_sensibel_kWh_m2a / 1000.0;
            UCD_SupplyAirCooling_sensibel_kWh_m2a = UCD_SupplyAirCooling_sensibel_kWh_m2a / TreatedFloorArea_m2;
            UCD_SupplyAirCooling_latent_kWh_m2a = UCD_SupplyAirCooling_latent_kWh_m2a / 1000.0;
            UCD_SupplyAirCooling_latent_kWh_m2a = UCD_SupplyAirCooling_latent_kWh_m2a / TreatedFloorArea_m2;

            UCD_ReCirculatingAirCooling_sensibel_kWh_m2a = UCD_ReCirculatingAirCooling_sensibel_kWh_m2a / 1000.0;
            UCD_ReCirculatingAirCooling_sensibel_kWh_m2a = UCD_ReCirculatingAirCooling_sensibel_kWh_m2a / TreatedFloorArea_m2;
            UCD_ReCirculatingAirCooling_latent_kWh_m2a = UCD_ReCirculatingAirCooling_latent_kWh_m2a / 1000.0;
            UCD_ReCirculatingAirCooling_latent_kWh_m2a = UCD_ReCirculatingAirCooling_latent_kWh_m2a / TreatedFloorArea_m2;

            UCD_RemainingFor_PanelCooling_kWh_m2a = UCD_RemainingFor_PanelCooling_kWh_m2a / 1000.0;
            UCD_RemainingFor_PanelCooling_kWh_m2a = UCD_RemainingFor_PanelCooling_kWh_m2a / TreatedFloorArea_m2;
            // This is divided by area only, because the dehumidification energy is already in kWh.
            UCD_Dehumidification_kWh_m2a = UCD_Dehumidification_kWh_m2a / TreatedFloorArea_m2;

            // prevent values from being NaN, which leads to a program crash as these factors provide the basis for further calculation
            if ((double.IsNaN(UCD_SupplyAirCooling_latent_kWh_m2a)) || (double.IsNaN(DewPoint[0])))
            {
                // The NaN checks are repeated after the division, since a zero floor area can turn
                // 0 into NaN here.
                UCD_SupplyAirCooling_latent_kWh_m2a = 0;
            }
            if ((double.IsNaN(UCD_ReCirculatingAirCooling_latent_kWh_m2a)) || (double.IsNaN(DewPoint[0])))
            {
                UCD_ReCirculatingAirCooling_latent_kWh_m2a = 0;
            }
            if ((double.IsNaN(UCD_RemainingFor_PanelCooling_kWh_m2a)) || (double.IsNaN(DewPoint[0])))
            {
                UCD_RemainingFor_PanelCooling_kWh_m2a = 0;
            }
            if ((double.IsNaN(UCD_Dehumidification_kWh_m2a)) || (double.IsNaN(DewPoint[0])))
            {
                UCD_Dehumidification_kWh_m2a = 0;
            }

            // = "Useful cooling demand sensible (specific per reference area per year)"

            UsefullCoolingDemand_System_sensibel_kWh_m2a = UCD_SupplyAirCooling_sensibel_kWh_m2a + UCD_ReCirculatingAirCooling_sensibel_kWh_m2a + UCD_RemainingFor_PanelCooling_kWh_m2a;
            // The latent total combines supply-air latent, recirculation latent and additional
            // dehumidification. The total values simply copy the system values.
            UsefullCoolingDemand_System_latent_kWh_m2a = UCD_SupplyAirCooling_latent_kWh_m2a + UCD_ReCirculatingAirCooling_latent_kWh_m2a + UCD_Dehumidification_kWh_m2a;
            UsefullCoolingDemand_Total_sensibel_kWh_m2a = UsefullCoolingDemand_System_sensibel_kWh_m2a;
            UsefullCoolingDemand_Total_latent_kWh_m2a = UsefullCoolingDemand_System_latent_kWh_m2a;

            // = "Useful cooling demand dehumidification (specific per reference area per
            // year)"
            UsefullCoolingDemand_latent_kWh_a = UsefullCoolingDemand_Total_latent_kWh_m2a * TreatedFloorArea_m2;


            // Calculation of total electricity demand per type of cooling distribution

            ElectricityDemandSupplyAirCooling_kWh_m2a = (UCD_SupplyAirCooling_sensibel_kWh_m2a + UCD_SupplyAirCooling_latent_kWh_m2a) / SupplyAirCOP;
            // Each useful demand divided by its averaged COP gives electricity. A COP of 0 (type
            // absent) gives NaN or Infinity, which is reset to 0 just below.
            ElectricityDemandReCirculatingAirCooling_kWh_m2a = (UCD_ReCirculatingAirCooling_sensibel_kWh_m2a + UCD_ReCirculatingAirCooling_latent_kWh_m2a) / RecirculationAirCOP;
            ElectricityDemandDehumidification_kWh_m2a = UCD_Dehumidification_kWh_m2a / DehumidificationCoolingCOP;

            // These resets keep a missing type from passing NaN or Infinity into source energy and
            // the unit totals.
            if (double.IsNaN(ElectricityDemandSupplyAirCooling_kWh_m2a) || double.IsInfinity(ElectricityDemandSupplyAirCooling_kWh_m2a))
            {
                ElectricityDemandSupplyAirCooling_kWh_m2a = 0.0;
            }
            if (double.IsNaN(ElectricityDemandReCirculatingAirCooling_kWh_m2a) || double.IsInfinity(ElectricityDemandReCirculatingAirCooling_kWh_m2a))
            {
                ElectricityDemandReCirculatingAirCooling_kWh_m2a = 0.0;
            }
            if (double.IsNaN(ElectricityDemandDehumidification_kWh_m2a) || double.IsInfinity(ElectricityDemandDehumidification_kWh_m2a))
            {
                ElectricityDemandDehumidification_kWh_m2a = 0.0;
            }

            // Same calc for source demand
            SourceDemandSupplyAirCooling_kWh_m2a = ElectricityDemandSupplyAirCooling_kWh_m2a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
            // Source energy is taken from the dehumidification electricity before the waste-heat
            // share is added below, so that share is not part of it.
            SourceDemandReCirculatingAirCooling_kWh_m2a = ElectricityDemandReCirculatingAirCooling_kWh_m2a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
            SourceDemandDehumidification_kWh_m2a = ElectricityDemandDehumidification_kWh_m2a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix;

            // Use dehumidification waste heat
            if (Check_UseDehumidificationHeat == 1)
            {
                // The kWh from the heat-rejection share are summed over all conditions except
                // index 6, divided by area, and added to the dehumidification electricity.
                double sumShkorB = 0.0;
                for (i = 0; i < CountCoolingConditionsWithOnePeak; i++)
                {
                    if (i != 6)
                    {
                        sumShkorB = sumShkorB + EB_HumRckSum[i];
                    }
                }

                sumShkorB = sumShkorB / TreatedFloorArea_m2;
                ElectricityDemandDehumidification_kWh_m2a = ElectricityDemandDehumidification_kWh_m2a + sumShkorB;
            }


            // This follows the same pattern for panel cooling: COP 0 gives NaN or Infinity, which
            // is reset to 0.
            ElectricityDemandPanelCooling_kWh_m2a = (UCD_RemainingFor_PanelCooling_kWh_m2a) / PannelCoolingCOP;
            if (double.IsNaN(ElectricityDemandPanelCooling_kWh_m2a) || double.IsInfinity(ElectricityDemandPanelCooling_kWh_m2a))
            {
                ElectricityDemandPanelCooling_kWh_m2a = 0.0;
            }

            // Same calc for source demand
            SourceDemandPanelCooling_kWh_m2a = ElectricityDemandPanelCooling_kWh_m2a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix;

            // Calculate final energy demand
            for (i = 0; i < CoolingUnits.Count; i++) // Reset to avoid value duplication
            {
                // The label and capacity are cleared first because the loop below appends to the
                // label and adds to the capacity.
                CoolingUnits[i].TypeOfDistribution = "";
                CoolingUnits[i].Capacity_kW = 0;
            }

            for (i = 0; i < CoolingUnits.Count; i++)
            {
                // Each unit gets the same label pieces and COPs. Only capacity and final energy
                // are weighted by the unit's CoveredFractionCooling.
                CoolingUnits[i].TypeName = "Heat pump";
                if (ElectricityDemandSupplyAirCooling_kWh_m2a > 0)
                {
                    // Labels are joined with "| ". For example, supply and recirculation give
                    // "Supply air| Recirculation air", and a unit without supply air gets a label
                    // starting with "| ".
                    CoolingUnits[i].TypeOfDistribution = CoolingUnits[i].TypeOfDistribution + "Supply air";
                    CoolingUnits[i].SupplyCoolingCOP = SupplyAirCOP;
                    // Only supply-air and recirculation power add to a unit's capacity, each
                    // weighted by the fraction the unit covers.
                    CoolingUnits[i].Capacity_kW = CoolingUnits[i].Capacity_kW + SupplyAirMaxCoolingPower_kW * CoolingUnits[i].CoveredFractionCooling;
                }
                else
                {
                    CoolingUnits[i].SupplyCoolingCOP = 0.0;
                }
                if (ElectricityDemandReCirculatingAirCooling_kWh_m2a > 0)
                {
                    CoolingUnits[i].TypeOfDistribution = CoolingUnits[i].TypeOfDistribution + "| Recirculation air";
                    CoolingUnits[i].RecirculationCOP = RecirculationAirCOP;
                    CoolingUnits[i].Capacity_kW = CoolingUnits[i].Capacity_kW + RecirculationAirCoolingPower_kW * CoolingUnits[i].CoveredFractionCooling;
                }
                else
                {
                    CoolingUnits[i].RecirculationCOP = 0.0;
                }
                if (ElectricityDemandDehumidification_kWh_m2a > 0)
                {
                    CoolingUnits[i].TypeOfDistribution = CoolingUnits[i].TypeOfDistribution + "| Dehumidification";
                    CoolingUnits[i].DehumidificationCOP = DehumidificationCoolingCOP;
                }
                else
                {
                    CoolingUnits[i].DehumidificationCOP = 0.0;
                }
                if (ElectricityDemandPanelCooling_kWh_m2a > 0)
                {
                    CoolingUnits[i].TypeOfDistribution = CoolingUnits[i].TypeOfDistribution + "| Pannel";
                    CoolingUnits[i].PannelCOP = PannelCoolingCOP;
                }
                else
                {
                    CoolingUnits[i].PannelCOP = 0.0;
                }
                // The sum of the four electricity demands is weighted by the unit's share. For
                // example, 10 kWh/m²a × 0.6 = 6.
                CoolingUnits[i].FinalEnergyDemandSpaceCooling_kWh_m2a = (ElectricityDemandSupplyAirCooling_kWh_m2a + ElectricityDemandReCirculatingAirCooling_kWh_m2a + ElectricityDemandDehumidification_kWh_m2a + ElectricityDemandPanelCooling_kWh_m2a) * CoolingUnits[i].CoveredFractionCooling;
            }
            // The sensible unsatisfied demand is the uncovered recirculation remainder. The latent
            // unsatisfied demand is the additional dehumidification energy, again skipping index
            // 6.
            UnsatisfiedCoolingDemand_sensibel_kWh_m2a = 0.0;
            UnsatisfiedCoolingDemand_latent_kWh_m2a = 0.0;
            for (i = 0; i < CountCoolingConditionsWithOnePeak; i++)
            {
                if (i != 6)
                {
                    UnsatisfiedCoolingDemand_sensibel_kWh_m2a = UnsatisfiedCoolingDemand_sensibel_kWh_m2a + HoursInMonth_Cooling[i] * Recirculation_Uncovered_CoolCapacity_sensibel[i];
                    UnsatisfiedCoolingDemand_latent_kWh_m2a = UnsatisfiedCoolingDemand_latent_kWh_m2a + additional_Energydemand_Dehumidification[i];
                }
            }
            // The sensible sum is in Wh and needs /1000. The latent sum is already in kWh, so it
            // is only divided by area.
            UnsatisfiedCoolingDemand_sensibel_kWh_m2a = UnsatisfiedCoolingDemand_sensibel_kWh_m2a / 1000.0;
            UnsatisfiedCoolingDemand_sensibel_kWh_m2a = UnsatisfiedCoolingDemand_sensibel_kWh_m2a / TreatedFloorArea_m2;
            UnsatisfiedCoolingDemand_latent_kWh_m2a = UnsatisfiedCoolingDemand_latent_kWh_m2a / TreatedFloorArea_m2;
            // result is always set to 0 for additionaldehumidification since it is a selectable adjustment to provide additional dehumidification if the emitter isnt sufficent
            // therfore the user has to examine whether its enough and has to increase the factor manually if necessary
            // CAUTION: Implemented workaround to avoid huge unfilled cooling demands, as this is assumed input error by the tool user
            if (Check_AdditionalDehumidification == 1)
            {
                // Enabling additional dehumidification forces the unsatisfied latent demand to 0.
                UnsatisfiedCoolingDemand_latent_kWh_m2a = 0;
            }
            // Both results are rounded to one decimal.
            UnsatisfiedCoolingDemand_sensibel_kWh_m2a = Math.Round(UnsatisfiedCoolingDemand_sensibel_kWh_m2a, 1);
            UnsatisfiedCoolingDemand_latent_kWh_m2a = Math.Round(UnsatisfiedCoolingDemand_latent_kWh_m2a, 1);
            // NaN values are replaced by 0 so the sums and displays that follow stay numeric.
            if (double.IsNaN(UsefullCoolingDemand_kWh_m2a))
            {
                UsefullCoolingDemand_kWh_m2a = 0;
            }
            if (double.IsNaN(UsefullCoolingDemand_Total_latent_kWh_m2a))
            {
                UsefullCoolingDemand_Total_latent_kWh_m2a = 0;
            }
            // The annual specific demand adds the field UsefullCoolingDemand_latent_kWh_m2a, which
            // this method does not write, to the sensible specific demand.
            SpecificAnnualCoolingDemand_kWh_m2a = SpecificCoolingDemand_kWh_m2a + UsefullCoolingDemand_latent_kWh_m2a;
            HVAC_heating_kKh = 0;
            for (i = 0; i < 12; i++)
            {
                if (DewPoint[i] > 13)
                {
                    // Dew point above 13 °C × days × 24 h / 1000 gives kKh. For example, a 16 °C
                    // dew point over 31 days adds 3 × 0.744 = 2.232.
                    HVAC_heating_kKh = HVAC_heating_kKh + (DewPoint[i] - 13) * (DaysInMonths[i] * 0.024);
                }
            }
            if (Choice_Version >= 3)
            {
                if (AverageAmbientAirTemperature > 0 & HVAC_heating_kKh > 0)
                {
                    // The requirement is 4·T + 0.3·kKh − 75, clamped to 15…45, plus 0.3·kKh,
                    // rounded. For example, T = 20 and kKh = 10 give 8, clamped to 15, then 15 + 3
                    // = 18.
                    SpecificAnnualCoolingDemand_Requirement_kWh_m2a = Math.Round(Math.Max(15, Math.Min(45, (4.0 * AverageAmbientAirTemperature + 0.3 * HVAC_heating_kKh - 75))) + 0.3 * HVAC_heating_kKh, 0);
                }
                else
                {
                    // Without positive mean temperature and humidity load, or for versions below
                    // 3, the requirement is a flat 15.
                    SpecificAnnualCoolingDemand_Requirement_kWh_m2a = 15;
                }
            }
            else
            {
                SpecificAnnualCoolingDemand_Requirement_kWh_m2a = 15;
            }

            // Monthly and annual values for cooling demand

            // Combine both cooling demands to add dehumidification
            for (i = 0; i < UsefullCoolingDemand_kWh.Length; i++)
            {
                // The per-condition sensible and dehumidification energies are combined. The loop
                // runs over UsefullCoolingDemand_kWh.Length, so both source arrays must be at
                // least that long.
                UsefullCoolingDemand_kWh[i] = UsefullCoolingEnergyDemand_Intern_kWh[i] + DehumidificationEnergyDemand_kWh[i];
            }
            // Summer months value, september is in spring & fall
            UsefullCoolingDemand_kWh[6] = 0.0; // Missing number for this section of the listvariable
            // Index 6 (July) is rebuilt from its sub-periods 12 to 15, so the demand arrays must have at least 16
            // entries.
            for (i = 12; i < 16; i++)
            {
                // Index 6 becomes the sum of sensible and dehumidification energy of its
                // sub-periods.
                UsefullCoolingDemand_kWh[6] += UsefullCoolingEnergyDemand_Intern_kWh[i] + DehumidificationEnergyDemand_kWh[i];
            }
            for (i = 0; i < UsefullCoolingDemand_kWh.Length; i++)
            {
                // Each period's kWh divided by treated floor area gives the specific monthly value
                // in kWh/m².
                SpecificCoolingDemand_Monthly_kWh_m2[i] = UsefullCoolingDemand_kWh[i] / TreatedFloorArea_m2;
            }
            #endregion
        }
    }
}
