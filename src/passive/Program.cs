/*
 * Collects cooling distribution and cooling unit entries and turns them into monthly and annual
 * cooling results for the passive calculation class. The add_ methods only append to the
 * CoolingDistributions and CoolingUnits lists. calc_coolingunits then reads those distributions
 * together with many fields that must already be filled, such as climate arrays, useful cooling
 * demand, ventilation rates, floor area and humidity settings, and writes its results back into
 * fields. Each month's load passes in order through supply-air cooling, then recirculation
 * cooling, then panel cooling. A humidity balance carried from month to month yields the extra
 * dehumidification energy. The annual per-area figures and the cooling demand requirement come
 * last.
 */
using Newtonsoft.Json;
using System;

namespace passive
{
    /// <summary>
    /// Berechnungsklasse für passive Kennwerte
    /// </summary>
    public partial class c_passive : object
    {
        /// <summary>
        /// Short form that passes only the flags, the two coil surface temperatures and the
        /// recirculation volume flow. Flag arguments count as set in calc_coolingunits only when
        /// they equal 1.
        /// </summary>
        public void add_CoolingDistribution(int Check_SupplyAirCooling_, int Check_RecirculationCooling_, int Check_AdditionalDehumidification_, int Check_PanelCooling_, int Check_SupplyAirCoolingOnOff_, int Check_RecirculatingAirOnOff_, double MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC_, double MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC_, double VolumeFlowRate_RecirculatingAir_m3_h_)
        {
            this.CoolingDistributions.Add(new c_CoolingDistribution(Check_SupplyAirCooling_, Check_RecirculationCooling_, Check_AdditionalDehumidification_, Check_PanelCooling_, Check_SupplyAirCoolingOnOff_, Check_RecirculatingAirOnOff_, MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC_, MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC_, VolumeFlowRate_RecirculatingAir_m3_h_));
        }
        /// <summary>
        /// Full form that also passes capacities and COP values. calc_coolingunits reads only the
        /// flags, coil temperatures and recirculation flow of each entry.
        /// </summary>
        public void add_CoolingDistribution(int Check_SupplyAirCooling_, int Check_RecirculationCooling_, int Check_AdditionalDehumidification_, int Check_PanelCooling_, int Check_SupplyAirCoolingOnOff_, int Check_RecirculatingAirOnOff_, double MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC_, double MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC_, double VolumeFlowRate_RecirculatingAir_m3_h_, double SupplyAirMaxCoolingPower_kW_, double SupplyAirCOP_, int Check_AdjustRecirculationAirVolumeFlow_, double RecirculationAirCoolingPower_kW_, double RecirculationAirCOP_, int Check_UseDehumidificationHeat_, double DehumidificationCoolingCOP_, double PannelCoolingCOP_)
        {
            this.CoolingDistributions.Add(new c_CoolingDistribution(Check_SupplyAirCooling_, Check_RecirculationCooling_, Check_AdditionalDehumidification_, Check_PanelCooling_, Check_SupplyAirCoolingOnOff_, Check_RecirculatingAirOnOff_, MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC_, MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC_, VolumeFlowRate_RecirculatingAir_m3_h_, SupplyAirMaxCoolingPower_kW_, SupplyAirCOP_, Check_AdjustRecirculationAirVolumeFlow_, RecirculationAirCoolingPower_kW_, RecirculationAirCOP_, Check_UseDehumidificationHeat_, DehumidificationCoolingCOP_, PannelCoolingCOP_));
        }

        /// <summary>
        /// Appends a cooling unit. calc_coolingunits does not read this list.
        /// </summary>
        public void add_CoolingUnit(double CoveredFractionOfSpaceCooling_, double AnnualCoolingCOP_)
        {
            this.CoolingUnits.Add(new c_CoolingUnit(CoveredFractionOfSpaceCooling_, AnnualCoolingCOP_));
        }
        /// <summary>
        /// Needs the climate, ventilation, demand and area fields filled beforehand and overwrites
        /// its result fields on each run. The humidity balance carries each month's end value into
        /// the next month, so months are processed in index order.
        /// </summary>
        private void calc_coolingunits()
        {
            // 3000 is a start value above any coil temperature, so the first enabled distribution
            // sets the minimum. If entries exist but none is enabled, 3000 is written back
            // unchanged.
            double num = 3000;
            double num2 = 3000;
            double num3 = 0;
            // Flags are only raised to 1 here, never cleared, so a flag that is already 1 stays 1
            // even when no distribution sets it.
            for (int i = 0; i < this.CoolingDistributions.Count; ++i)
            {
                if (this.CoolingDistributions[i].Check_SupplyAirCooling == 1)
                {
                    this.Check_SupplyAirCooling = 1;
                    if (this.CoolingDistributions[i].Check_SupplyAirCoolingOnOff == 1)
                    {
                        this.Check_SupplyAirCoolingOnOff = 1;
                    }
                    // Among several supply-air distributions the lowest coil surface temperature
                    // wins, e.g. 12 and 9 give 9.
                    if (this.CoolingDistributions[i].MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC < num)
                    {
                        num = this.CoolingDistributions[i].MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC;
                    }
                }
                if (this.CoolingDistributions[i].Check_RecirculationCooling == 1)
                {
                    this.Check_RecirculationCooling = 1;
                    if (this.CoolingDistributions[i].Check_RecirculatingAirOnOff == 1)
                    {
                        this.Check_RecirculatingAirOnOff = 1;
                    }
                    // Recirculation volume flows add up, e.g. 300 and 200 m³/h give 500, while the
                    // recirculation coil temperature again takes the minimum.
                    num3 += this.CoolingDistributions[i].VolumeFlowRate_RecirculatingAir_m3_h;
                    if (this.CoolingDistributions[i].MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC < num2)
                    {
                        num2 = this.CoolingDistributions[i].MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC;
                    }
                }
                if (this.CoolingDistributions[i].Check_AdditionalDehumidification == 1)
                {
                    this.Check_AdditionalDehumidification = 1;
                }
                if (this.CoolingDistributions[i].Check_PanelCooling == 1)
                {
                    this.Check_PanelCooling = 1;
                }
            }
            // With an empty list the three fields keep whatever values they already had, instead
            // of the 3000 start values or a zero flow.
            if (this.CoolingDistributions.Count > 0)
            {
                this.MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC = num;
                this.MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC = num2;
                this.VolumeFlowRate_RecirculatingAir_m3_h = num3;
            }
            // Fraction 14/17, about 0.824, by which air leaving a coil moves from its inlet
            // temperature or humidity toward the coil value. It is applied forwards and, for the
            // needed coil temperature, backwards.
            double num4 = 14 / 17.0;
            // All monthly work arrays hold 12 entries, so MonthlyHours and
            // AmbientAirAmound_Summer_Total_kg_h must not be longer than 12.
            double[] array = new double[12];
            double[] array2 = new double[12];
            double[] array3 = new double[12];
            double[] array4 = new double[12];
            double[] array5 = new double[12];
            double[] array7 = new double[12];
            double[] array8 = new double[12];
            double[] array9 = new double[12];
            double[] array10 = new double[12];
            double[] array11 = new double[12];
            double[] array12 = new double[12];
            double[] array13 = new double[12];
            double[] array14 = new double[12];
            double[] array15 = new double[12];
            double[] array16 = new double[12];
            double[] array17 = new double[12];
            double[] array18 = new double[12];
            double[] array19 = new double[12];
            double[] array20 = new double[12];
            double[] array21 = new double[12];
            // An efficiency above 1 is read as a percentage, e.g. 75 becomes 0.75, and error code
            // 2801 is recorded. The field itself is changed, so a later run sees 0.75 and logs
            // nothing.
            if (this.EfficiencyHumidityRecUsed > 1)
            {
                this.EfficiencyHumidityRecUsed /= 100;
                this.errorCodes.Add(2801);
            }
            // With heat recovery only the share not covered by EfficiencyHumidityRecUsed counts
            // for moisture, e.g. 0.4 1/h at 0.6 gives 0.16 1/h.
            if (this.Check_MechanicalVentilationSummer_withHR == 1)
            {
                this.HygricallyEffectiveMechAirChangeRate_Summer_1_h = this.MechanicalVentilationSummer_1_h * (1 - this.EfficiencyHumidityRecUsed);
            }
            else
            {
                this.HygricallyEffectiveMechAirChangeRate_Summer_1_h = this.MechanicalVentilationSummer_1_h * 1;
            }
            this.DirectAmbientAirChangeRate_Summer_1_h = this.AirChangeRateByNatural_1_h_summer + this.AdditionalAirChangeRateSummer_1_h + this.AirChangeRateNightVentilation_Cooling_Total + this.AirChangeRateWindowVentilation_Cooling_Total;
            this.AmbientAirChangeRate_Summer_1_h = this.HygricallyEffectiveMechAirChangeRate_Summer_1_h + this.DirectAmbientAirChangeRate_Summer_1_h;
            this.AdditionalCoolingDemandDehuminification_kWh_a = 0;
            // Only the first UsefullCoolingDemand_kWh.Length entries of the internal array are
            // copied as the base.
            for (int j = 0; j < this.UsefullCoolingDemand_kWh.Length; ++j)
            {
                this.UsefullCoolingDemand_kWh[j] = this.UsefullCoolingEnergyDemand_Intern_kWh[j];
            }
            // Entry 6 (July) is replaced by the sum of its sub-periods 12 to 15, so
            // UsefullCoolingEnergyDemand_Intern_kWh must have at least 16 entries.
            this.UsefullCoolingDemand_kWh[6] = 0;
            for (int k = 12; k < 16; ++k)
            {
                this.UsefullCoolingDemand_kWh[6] += this.UsefullCoolingEnergyDemand_Intern_kWh[k];
            }
            for (int l = 0; l < this.UsefullCoolingDemand_kWh.Length; l++)
            {
                // Divides by the treated floor area, so a zero area yields infinity, or NaN for a
                // zero month.
                this.SpecificCoolingDemand_Monthly_kWh_m2[l] = this.UsefullCoolingDemand_kWh[l] / this.TreatedFloorArea_m2;
            }
            num4 = 14 / 17.0;
            for (int m = 0; m < this.AmbientAirAmound_Summer_Total_kg_h.Length; ++m)
            {
                // Air exchange uses the moisture-effective mechanical rate plus natural,
                // additional and that month's night and window rates, times the room volume and
                // 1.18, giving the kg/h stored here.
                this.AmbientAirAmound_Summer_Total_kg_h[m] = (this.HygricallyEffectiveMechAirChangeRate_Summer_1_h + this.AirChangeRateByNatural_1_h_summer + this.AdditionalAirChangeRateSummer_1_h + this.AirChangeRateConstantNight_Cooling[m] + this.AirChangeRateWindow_Cooling[m]) * this.RoomVentilationVolume_m3 * 1.18;
                // Vapour pressure in Pa at the monthly dew point, from 611 times the exponential
                // of a polynomial in temperature. The same expression is reused below at coil
                // temperatures.
                array16[m] = 611 * Math.Exp(0.000191275 + 0.07258 * this.DewPoint[m] - 0.0002939 * Math.Pow(this.DewPoint[m], 2) + 9.841E-07 * Math.Pow(this.DewPoint[m], 3) - 1.92E-09 * Math.Pow(this.DewPoint[m], 4));
                // Outdoor humidity ratio in kg/kg at 101300 Pa total pressure, e.g. 1700 Pa gives
                // about 0.0106.
                array19[m] = 0.6222 * array16[m] / (101300 - array16[m]);
                // Average monthly load in W, e.g. 360 kWh over 720 h gives 500 W.
                array14[m] = this.UsefullCoolingDemand_kWh[m] / this.MonthlyHours[m] * 1000.0;
                double num5 = this.MechanicalVentilationSummer_1_h * this.RoomVentilationVolume_m3;
                // Internal moisture release in kg/h, e.g. 2 g/m²h on 100 m² gives 0.2 kg/h.
                double num6 = this.HumiditySources_g_m2h / 1000.0 * this.TreatedFloorArea_m2;
                double num7;
                // The first month has no previous end value, so 0 leaves the start-of-period
                // humidity to decide.
                if (m == 0)
                {
                    num7 = 0;
                }
                else
                {
                    num7 = this.AbsHumidity_EndOfMonth[m - 1];
                }
                // Start humidity is the previous end value, raised to at least the start-of-period
                // value and capped at the limit, all in kg/kg. For example, a limit of 12 g/kg, a
                // start of 8 g/kg and a previous end of 0.013 give 0.012.
                this.AbsHumidity_BeginningOfTheMonth[m] = Math.Min(this.MaxHumidityRatio_Dehumidification_g_kg / 1000.0, Math.Max(this.HumidityAtBeginningOfCoolingPeriod_g_kg / 1000.0, num7));
                // Outlet temperature with the coil at its lowest temperature. 99 marks a missing
                // supply-air coil and makes the full capacity below negative.
                if (this.Check_SupplyAirCooling == 1)
                {
                    array2[m] = this.AmbientTemperature_degreeC[m] - num4 * (this.AmbientTemperature_degreeC[m] - this.MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC);
                }
                else
                {
                    array2[m] = 99;
                }
                // Full-coil sensible capacity in W, 0.34 times the volume flow in m³/h per kelvin.
                array4[m] = 0.34 * num5 * (this.AmbientTemperature_degreeC[m] - array2[m]);
                // Supply temperature that would remove the whole average load. Zero flow with zero
                // load is 0/0, which is reset to 0, while zero flow with a load gives negative
                // infinity.
                array3[m] = this.AmbientTemperature_degreeC[m] - array14[m] / (0.34 * num5);
                if (double.IsNaN(array3[m]))
                {
                    array3[m] = 0;
                }
                // The coil temperature used is 99 without a coil, or the fixed minimum in on/off
                // mode. Otherwise it is found by solving the outlet formula backwards for the
                // needed supply temperature, at or above the minimum. For example, outdoor 30 and
                // needed 20 give 30 − 10/0.824 ≈ 17.9.
                if (this.Check_SupplyAirCooling == 0)
                {
                    array[m] = 99;
                }
                else
                {
                    if (this.Check_SupplyAirCoolingOnOff == 1)
                    {
                        array[m] = this.MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC;
                    }
                    else
                    {
                        array[m] = Math.Max(this.MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC, this.AmbientTemperature_degreeC[m] - (this.AmbientTemperature_degreeC[m] - array3[m]) / num4);
                    }
                }
                array15[m] = this.AmbientTemperature_degreeC[m] - num4 * (this.AmbientTemperature_degreeC[m] - array[m]);
                // Delivered sensible power is the coil effect clamped between 0 and the load, so
                // the 99 marker gives 0.
                array5[m] = Math.Max(0, Math.Min(array14[m], 0.34 * num5 * (this.AmbientTemperature_degreeC[m] - array15[m])));
                this.var1[m] = array5[m];
                // Load left after supply-air cooling, which the recirculation stage takes over.
                array9[m] = array14[m] - array5[m];
                this.var2[m] = array9[m];
                array17[m] = 611 * Math.Exp(0.000191275 + 0.07258 * array[m] - 0.0002939 * Math.Pow(array[m], 2) + 9.841E-07 * Math.Pow(array[m], 3) - 1.92E-09 * Math.Pow(array[m], 4));
                array20[m] = 0.6222 * array17[m] / (101300 - array17[m]);
                // Outlet humidity ratio moves 14/17 of the way from outdoor air to the ratio at
                // the coil temperature. Removed moisture in kg/h is the drop times 1.18 and the
                // flow, and never below 0.
                double num8 = array19[m] - num4 * (array19[m] - array20[m]);
                array7[m] = Math.Max(0, (array19[m] - num8) * 1.18 * num5);
                // In on/off mode removal is scaled by the squared ratio of delivered to full
                // capacity, capped at 1, e.g. 300 of 600 W gives 0.25. A zero flow makes this 0/0,
                // which is reset to 0.
                if (this.Check_SupplyAirCoolingOnOff == 0)
                {
                    array11[m] = array7[m];
                }
                else
                {
                    array11[m] = Math.Min(1, Math.Pow(array5[m] / array4[m], 2)) * array7[m];
                }
                if (double.IsNaN(array11[m]))
                {
                    array11[m] = 0;
                }
                // Moisture flow becomes latent power with the factor 2550/3.6, e.g. 0.1 kg/h gives
                // about 70.8, then it is scaled the same way.
                array8[m] = array7[m] * 2550 / 3.6;
                if (this.Check_SupplyAirCoolingOnOff == 0)
                {
                    array10[m] = array8[m];
                }
                else
                {
                    array10[m] = Math.Min(1, Math.Pow(array5[m] / array4[m], 2)) * array8[m];
                }
                if (double.IsNaN(array10[m]))
                {
                    array10[m] = 0;
                }
                // The recirculation stage reuses the work arrays and starts from the load
                // supply-air cooling left.
                array14[m] = array9[m];
                if (this.Check_RecirculationCooling == 1)
                {
                    // Recirculation air enters at OverheatingLimit_degreeC instead of outdoor
                    // temperature. It uses the summed flow and the lowest recirculation coil
                    // temperature.
                    array2[m] = this.OverheatingLimit_degreeC - num4 * (this.OverheatingLimit_degreeC - this.MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC);
                }
                else
                {
                    array2[m] = 99;
                }
                array4[m] = 0.34 * this.VolumeFlowRate_RecirculatingAir_m3_h * (this.OverheatingLimit_degreeC - array2[m]);
                // Without recirculation flow the needed temperature equals the inlet, which avoids
                // the division by zero.
                if (this.VolumeFlowRate_RecirculatingAir_m3_h > 0)
                {
                    array3[m] = this.OverheatingLimit_degreeC - array14[m] / (0.34 * this.VolumeFlowRate_RecirculatingAir_m3_h);
                }
                else
                {
                    array3[m] = this.OverheatingLimit_degreeC;
                }
                if (this.Check_RecirculationCooling == 0)
                {
                    array[m] = 99;
                }
                else
                {
                    if (this.Check_RecirculatingAirOnOff == 1)
                    {
                        array[m] = this.MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC;
                    }
                    else
                    {
                        array[m] = Math.Max(this.MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC, this.OverheatingLimit_degreeC - (this.OverheatingLimit_degreeC - array3[m]) / num4);
                    }
                }
                array15[m] = this.OverheatingLimit_degreeC - num4 * (this.OverheatingLimit_degreeC - array[m]);
                // Sensible recirculation power is clamped between 0 and the remaining load. The
                // remaining load then drops by that amount and goes on to panel cooling.
                this.AverageCoolingPerformance_sensibel_CirculatingAir_W[m] = Math.Max(0, Math.Min(array14[m], 0.34 * this.VolumeFlowRate_RecirculatingAir_m3_h * (this.OverheatingLimit_degreeC - array15[m])));
                array9[m] = array14[m] - this.AverageCoolingPerformance_sensibel_CirculatingAir_W[m];
                array17[m] = 611 * Math.Exp(0.000191275 + 0.07258 * array[m] - 0.0002939 * Math.Pow(array[m], 2) + 9.841E-07 * Math.Pow(array[m], 3) - 1.92E-09 * Math.Pow(array[m], 4));
                array20[m] = 0.6222 * array17[m] / (101300 - array17[m]);
                // Recirculation dehumidification starts from the room humidity at the start of the
                // month, not from outdoor air.
                double num9 = this.AbsHumidity_BeginningOfTheMonth[m] - num4 * (this.AbsHumidity_BeginningOfTheMonth[m] - array20[m]);
                array7[m] = Math.Max(0, (this.AbsHumidity_BeginningOfTheMonth[m] - num9) * 1.18 * this.VolumeFlowRate_RecirculatingAir_m3_h);
                if (this.Check_RecirculatingAirOnOff != 1)
                {
                    array12[m] = array7[m];
                }
                else
                {
                    array12[m] = Math.Min(1, Math.Pow(this.AverageCoolingPerformance_sensibel_CirculatingAir_W[m] / array4[m], 2)) * array7[m];
                }
                if (double.IsNaN(array12[m]))
                {
                    array12[m] = 0;
                }
                array8[m] = array7[m] * 2550 / 3.6;
                // This latent power has no NaN reset, so a 0/0 ratio in on/off mode reaches the
                // annual sum, which is then set to 0.
                if (this.Check_RecirculatingAirOnOff != 1)
                {
                    this.AverageCoolingPerformance_latent_CirculatingAir_W[m] = array8[m];
                }
                else
                {
                    this.AverageCoolingPerformance_latent_CirculatingAir_W[m] = Math.Min(1, Math.Pow(this.AverageCoolingPerformance_sensibel_CirculatingAir_W[m] / array4[m], 2)) * array8[m];
                }
                this.AverageDehumidification_AmbientAir_kg_h_debug[m] = array11[m];
                // Moisture in kg/h that incoming air brings above the limit. It is negative when
                // outdoor air is drier.
                array18[m] = this.AmbientAirAmound_Summer_Total_kg_h[m] * (array19[m] - this.MaxHumidityRatio_Dehumidification_g_kg / 1000.0);
                // Coil moisture removal from both stages, entered as a negative source.
                array21[m] = -array11[m] - array12[m];
                // Equilibrium room humidity ratio: the outdoor value plus net moisture per kg of
                // exchanged air.
                this.GG_Moisture_kg_kg[m] = array19[m] + (array21[m] + num6) / this.AmbientAirAmound_Summer_Total_kg_h[m];
                // Exponential approach from the start value toward the equilibrium, with time
                // constant humidity capacity times area divided by air flow, over the month's
                // hours. The result starts the next month.
                this.AbsHumidity_EndOfMonth[m] = this.GG_Moisture_kg_kg[m] + (this.AbsHumidity_BeginningOfTheMonth[m] - this.GG_Moisture_kg_kg[m]) * Math.Exp(-this.AmbientAirAmound_Summer_Total_kg_h[m] / (this.HumidityCapacityBuilding_g_g_kg_m3 * this.TreatedFloorArea_m2) * this.MonthlyHours[m]);
                // Hours until the limit is reached, from inverting that exponential. For example,
                // start 0.010, equilibrium 0.014 and limit 0.012 give ln(0.5), about 0.69 time
                // constants. A negative log argument gives NaN.
                this.PointOfTargetTransgression_h[m] = -this.HumidityCapacityBuilding_g_g_kg_m3 * this.TreatedFloorArea_m2 / this.AmbientAirAmound_Summer_Total_kg_h[m] * Math.Log((this.MaxHumidityRatio_Dehumidification_g_kg / 1000.0 - this.GG_Moisture_kg_kg[m]) / (this.AbsHumidity_BeginningOfTheMonth[m] - this.GG_Moisture_kg_kg[m]));
                // Power in W needed to hold the limit: excess moisture plus sources minus coil
                // removal, converted with 2550/3.6 and not below 0.
                array13[m] = Math.Max(0, (array18[m] + num6 + array21[m]) * 2550 / 3.6);
                // Energy counts only if the limit is crossed within the month and the equilibrium
                // is at or above it. Then the hours after crossing times the power give kWh, e.g.
                // crossing at 120 of 720 h at 50 W gives 30 kWh.
                if (!double.IsNaN(this.PointOfTargetTransgression_h[m]))
                {
                    if (this.PointOfTargetTransgression_h[m] >= 0 && this.PointOfTargetTransgression_h[m] <= this.MonthlyHours[m] && this.GG_Moisture_kg_kg[m] >= this.MaxHumidityRatio_Dehumidification_g_kg / 1000.0)
                    {
                        this.AdditionalEnergyDemandDehumidification_kWh[m] = (this.MonthlyHours[m] - this.PointOfTargetTransgression_h[m]) * array13[m] / 1000.0;
                    }
                    else
                    {
                        this.AdditionalEnergyDemandDehumidification_kWh[m] = 0;
                    }
                }
                else
                {
                    this.AdditionalEnergyDemandDehumidification_kWh[m] = 0;
                }
                this.AdditionalCoolingDemandDehuminification_kWh_a += this.AdditionalEnergyDemandDehumidification_kWh[m];
            }
            // Power in W times hours sums to Wh, converted to kWh/m²a below.
            this.UCD_SupplyAirCooling_sensibel_kWh_m2a = 0;
            this.UCD_SupplyAirCooling_latent_kWh_m2a = 0;
            this.UCD_ReCirculatingAirCooling_sensibel_kWh_m2a = 0;
            this.UCD_ReCirculatingAirCooling_latent_kWh_m2a = 0;
            this.UCD_Dehumidification_kWh_m2a = 0;
            for (int n = 0; n < this.MonthlyHours.Length; n++)
            {
                this.UCD_SupplyAirCooling_sensibel_kWh_m2a += this.MonthlyHours[n] * array5[n];
                this.UCD_SupplyAirCooling_latent_kWh_m2a += this.MonthlyHours[n] * array10[n];
                this.UCD_ReCirculatingAirCooling_sensibel_kWh_m2a += this.MonthlyHours[n] * this.AverageCoolingPerformance_sensibel_CirculatingAir_W[n];
                this.UCD_ReCirculatingAirCooling_latent_kWh_m2a += this.MonthlyHours[n] * this.AverageCoolingPerformance_latent_CirculatingAir_W[n];
                this.UCD_Dehumidification_kWh_m2a += this.AdditionalEnergyDemandDehumidification_kWh[n];
            }
            // Latent and dehumidification sums become 0 when NaN or when the first dew point is
            // NaN. The checks repeat after the division, where a zero area can create NaN again.
            if (double.IsNaN(this.UCD_SupplyAirCooling_latent_kWh_m2a) || double.IsNaN(this.DewPoint[0]))
            {
                this.UCD_SupplyAirCooling_latent_kWh_m2a = 0;
            }
            if (double.IsNaN(this.UCD_ReCirculatingAirCooling_latent_kWh_m2a) || double.IsNaN(this.DewPoint[0]))
            {
                this.UCD_ReCirculatingAirCooling_latent_kWh_m2a = 0;
            }
            if (double.IsNaN(this.UCD_Dehumidification_kWh_m2a) || double.IsNaN(this.DewPoint[0]))
            {
                this.UCD_Dehumidification_kWh_m2a = 0;
            }
            this.UCD_SupplyAirCooling_sensibel_kWh_m2a /= 1000.0;
            this.UCD_SupplyAirCooling_sensibel_kWh_m2a /= this.TreatedFloorArea_m2;
            this.UCD_SupplyAirCooling_latent_kWh_m2a /= 1000.0;
            this.UCD_SupplyAirCooling_latent_kWh_m2a /= this.TreatedFloorArea_m2;
            this.UCD_ReCirculatingAirCooling_sensibel_kWh_m2a /= 1000.0;
            this.UCD_ReCirculatingAirCooling_sensibel_kWh_m2a /= this.TreatedFloorArea_m2;
            this.UCD_ReCirculatingAirCooling_latent_kWh_m2a /= 1000.0;
            this.UCD_ReCirculatingAirCooling_latent_kWh_m2a /= this.TreatedFloorArea_m2;
            // Dehumidification is already in kWh, so it is only divided by the area.
            this.UCD_Dehumidification_kWh_m2a /= this.TreatedFloorArea_m2;
            if (double.IsNaN(this.UCD_SupplyAirCooling_latent_kWh_m2a) || double.IsNaN(this.DewPoint[0]))
            {
                this.UCD_SupplyAirCooling_latent_kWh_m2a = 0;
            }
            if (double.IsNaN(this.UCD_ReCirculatingAirCooling_latent_kWh_m2a) || double.IsNaN(this.DewPoint[0]))
            {
                this.UCD_ReCirculatingAirCooling_latent_kWh_m2a = 0;
            }
            if (double.IsNaN(this.UCD_Dehumidification_kWh_m2a) || double.IsNaN(this.DewPoint[0]))
            {
                this.UCD_Dehumidification_kWh_m2a = 0;
            }
            // The latent demand includes dehumidification before the flag check below, so it keeps
            // that share even when additional dehumidification is off. Only the system figures
            // lose it.
            this.UsefullCoolingDemand_sensibel_kWh_m2a = this.SpecificCoolingDemand_kWh_m2a;
            this.UsefullCoolingDemand_latent_kWh_m2a = this.UCD_SupplyAirCooling_latent_kWh_m2a + this.UCD_ReCirculatingAirCooling_latent_kWh_m2a + this.UCD_Dehumidification_kWh_m2a;
            if (this.Check_AdditionalDehumidification != 1)
            {
                this.UCD_Dehumidification_kWh_m2a = 0;
            }
            // Panel cooling takes what remains after both air stages, summed as power times hours
            // into kWh/m²a.
            if (this.Check_PanelCooling == 1)
            {
                this.UCD_RemainingFor_PanelCooling_kWh_m2a = 0;
                for (int ii = 0; ii < this.MonthlyHours.Length; ii++)
                {
                    this.UCD_RemainingFor_PanelCooling_kWh_m2a += array9[ii] * this.MonthlyHours[ii];
                }
                this.UCD_RemainingFor_PanelCooling_kWh_m2a /= 1000.0;
                this.UCD_RemainingFor_PanelCooling_kWh_m2a /= this.TreatedFloorArea_m2;
            }
            else
            {
                this.UCD_RemainingFor_PanelCooling_kWh_m2a = 0;
            }
            this.UsefullCoolingDemand_System_sensibel_kWh_m2a = this.UCD_SupplyAirCooling_sensibel_kWh_m2a + this.UCD_ReCirculatingAirCooling_sensibel_kWh_m2a + this.UCD_RemainingFor_PanelCooling_kWh_m2a;
            this.UsefullCoolingDemand_System_latent_kWh_m2a = this.UCD_SupplyAirCooling_latent_kWh_m2a + this.UCD_ReCirculatingAirCooling_latent_kWh_m2a + this.UCD_Dehumidification_kWh_m2a;
            this.UsefullCoolingDemand_Total_sensibel_kWh_m2a = this.UsefullCoolingDemand_System_sensibel_kWh_m2a;
            this.UsefullCoolingDemand_Total_latent_kWh_m2a = this.UsefullCoolingDemand_System_latent_kWh_m2a;
            this.UsefullCoolingDemand_latent_kWh_a = this.UsefullCoolingDemand_Total_latent_kWh_m2a * this.TreatedFloorArea_m2;
            // Unsatisfied demand is the difference between each demand and the matching system
            // figure.
            this.UnsatisfiedCoolingDemand_sensibel_kWh_m2a = this.UsefullCoolingDemand_sensibel_kWh_m2a - this.UsefullCoolingDemand_System_sensibel_kWh_m2a;
            this.UnsatisfiedCoolingDemand_latent_kWh_m2a = this.UsefullCoolingDemand_latent_kWh_m2a - this.UsefullCoolingDemand_System_latent_kWh_m2a;
            // The annual extra dehumidification energy per area is added on top of the system
            // latent figure only when positive.
            if (this.AdditionalCoolingDemandDehuminification_kWh_a > 0)
            {
                this.UsefullCoolingDemand_kWh_m2a = this.AdditionalCoolingDemandDehuminification_kWh_a / this.TreatedFloorArea_m2 + this.UsefullCoolingDemand_System_latent_kWh_m2a;
            }
            else
            {
                this.UsefullCoolingDemand_kWh_m2a = this.UsefullCoolingDemand_System_latent_kWh_m2a;
            }
            if (double.IsNaN(this.UsefullCoolingDemand_kWh_m2a))
            {
                this.UsefullCoolingDemand_kWh_m2a = 0;
            }
            // Total specific demand adds the larger of the two latent figures to the sensible
            // demand.
            this.SpecificAnnualCoolingDemand_kWh_m2a = this.SpecificCoolingDemand_kWh_m2a + Math.Max(this.UsefullCoolingDemand_latent_kWh_m2a, this.UsefullCoolingDemand_System_latent_kWh_m2a);
            // Sums, over 12 months, the dew-point excess above 13 times DaysInMonths × 24 / 1000.
            this.HVAC_heating_kKh = 0;
            for (int jj = 0; jj < 12; jj++)
            {
                if (this.DewPoint[jj] > 13)
                {
                    this.HVAC_heating_kKh += (this.DewPoint[jj] - 13) * (this.DaysInMonths[jj] * 24 / 1000);
                }
            }
            // From version 3 the requirement is 4·T + 0.3·kKh − 75, clamped to 15..45, plus
            // 0.3·kKh, rounded by Math.Round with midpoint-to-even. For example, T 25 and 10 kKh
            // give 28 + 3 = 31. Without positive inputs, or in earlier versions, it is 15.
            if (this.Choice_Version >= 3)
            {
                if (this.AverageAmbientAirTemperature > 0 && this.HVAC_heating_kKh > 0)
                {
                    this.SpecificAnnualCoolingDemand_Requirement_kWh_m2a = Math.Round(Math.Max(15, Math.Min(45, 4 * this.AverageAmbientAirTemperature + 0.3 * this.HVAC_heating_kKh - 75)) + 0.3 * this.HVAC_heating_kKh);
                }
                else
                {
                    this.SpecificAnnualCoolingDemand_Requirement_kWh_m2a = 15;
                }
                return;
            }
            this.SpecificAnnualCoolingDemand_Requirement_kWh_m2a = 15;
        }
    }
}
