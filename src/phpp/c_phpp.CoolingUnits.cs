/*
 * Estimates how a cooling demand is covered month by month by supply air cooling, then by
 * recirculating air cooling, then by panel cooling, and tracks indoor humidity to find extra
 * dehumidification energy. The add methods fill CoolingDistributions, and calc_coolingunits folds
 * those entries into class-level flags and limits before the monthly loop reads them. Each month
 * passes the sensible demand through the supply air stage and hands the remainder to the
 * recirculation stage. Each month's end humidity becomes the next month's start, so months must
 * run in order. Annual sums are turned into kWh per m² of TreatedFloorArea_m2, and the specific
 * annual cooling demand and its requirement are derived from them.
 */
using System;
using System.Linq;

namespace phpp
{
    public partial class c_phpp
    {
        /// <summary>
        /// Appends a cooling unit; calc_coolingunits does not read CoolingUnits.
        /// </summary>
        public void add_CoolingUnit(double CoveredFractionOfSpaceCooling_, double AnnualCoolingCOP_)
        {
            CoolingUnits.Add(new c_CoolingUnit(CoveredFractionOfSpaceCooling_, AnnualCoolingCOP_));
        }        
        /// <summary>
        /// Appends one cooling distribution; the int arguments act as flags, where only the value 1
        /// counts as set in calc_coolingunits.
        /// </summary>
        public void add_CoolingDistribution(int Check_SupplyAirCooling_, int Check_RecirculationCooling_, int Check_AdditionalDehumidification_, int Check_PanelCooling_, int Check_SupplyAirCoolingOnOff_, int Check_RecirculatingAirOnOff_, double MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC_, double MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC_, double VolumeFlowRate_RecirculatingAir_m3_h_)
        {
            CoolingDistributions.Add(new c_CoolingDistribution(Check_SupplyAirCooling_, Check_RecirculationCooling_, Check_AdditionalDehumidification_, Check_PanelCooling_, Check_SupplyAirCoolingOnOff_, Check_RecirculatingAirOnOff_, MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC_, MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC_, VolumeFlowRate_RecirculatingAir_m3_h_));         
        }
        private void calc_coolingunits()
        {
            // Starts far above any real coil temperature so the first enabled distribution always
            // replaces it; if a distribution list exists but none enables supply air cooling, 3000
            // is what gets copied to the field below.
            double MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC_intern = 3000.0;
            double MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC_intern = 3000.0;
            // Recirculating flow rates of all distributions with recirculation cooling are added
            // up, not averaged.
            double VolumeFlowRate_RecirculatingAir_m3_h_intern = 0.0;
            int y;

            // The class-level flags are only ever raised to 1 here, never reset to 0, so they keep
            // any 1 they held before this call.
            for (y = 0; y < CoolingDistributions.Count; y++)
            {
                if (CoolingDistributions[y].Check_SupplyAirCooling == 1) //coolingdistribution Supply air cooling
                {
                    Check_SupplyAirCooling = 1; //active cooling
                    if (CoolingDistributions[y].Check_SupplyAirCoolingOnOff == 1)
                    {
                        Check_SupplyAirCoolingOnOff = 1; //on-off-supply air cooling
                    }
                    if (CoolingDistributions[y].MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC < MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC_intern)
                    {
                        MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC_intern = CoolingDistributions[y].MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC; //minimum Temperatur cooling coil surface
                    }
                }
                if (CoolingDistributions[y].Check_RecirculationCooling == 1) //coolingdistribution Recirculation air cooling
                {
                    Check_RecirculationCooling = 1; //active cooling recirculating air
                    if (CoolingDistributions[y].Check_RecirculatingAirOnOff == 1)
                    {
                        Check_RecirculatingAirOnOff = 1; //on-off- recirculating air cooling
                    }
                    VolumeFlowRate_RecirculatingAir_m3_h_intern += CoolingDistributions[y].VolumeFlowRate_RecirculatingAir_m3_h;
                    // As with supply air, the lowest coil temperature among the enabled
                    // distributions wins.
                    if (CoolingDistributions[y].MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC < MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC_intern)
                    {
                        MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC_intern = CoolingDistributions[y].MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC;//minimum temperatyre cooling coilsuurface
                    }
                }
                if (CoolingDistributions[y].Check_AdditionalDehumidification == 1)// coolingdistribution dehumidification?
                {
                    Check_AdditionalDehumidification = 1; //active deyhumidification required for distribution
                }
                if (CoolingDistributions[y].Check_PanelCooling == 1) //coolingdistribution panelcooling?
                {
                    Check_PanelCooling = 1; //active panel cooling in an distribution
                }

            } //end for y<coolingdistributiom
            // With no distributions the fields keep whatever values they already held, so the 3000
            // starting values never leak out in that case.
            if (CoolingDistributions.Count > 0)
            {
                MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC = MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC_intern;
                MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC = MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC_intern;
                VolumeFlowRate_RecirculatingAir_m3_h = VolumeFlowRate_RecirculatingAir_m3_h_intern;
            }

            double[] DeviationCoolingPower6_1 = new double[12];
            double[] CoolingPowerReCirculatingAir = new double[12];
            double[] TemperatureOutflow_VOC = new double[12];  //t_out,cc
            double[] HeatVOCTotalEntalpie = new double[12];  //Q_ca,ls
            double[] InflowTemperature_degreeC = new double[12]; //t_in,re
            double[] AvaiablePowerFractionofthe_VOC_Mass_flow = new double[12];
            double[] RemainingDemandAfterVOC = new double[12]; //remaining demand
            double[] TemperatureAtBeginning_VOC = new double[12];  //t_in,cc;
            double[] EffektiveCoolingPerformance_VOC = new double[12];
            double[] OutsideHumidity1 = new double[12];
            double[] OutsideHumidity2 = new double[12];
            double[] OutsideHumidity3 = new double[12];
            double[] OutsideHumidity4 = new double[12];
            double[] GG_Dehumidification = new double[12];
            double[] partialpressureTemperuatureOutflow = new double[12];
            double[] PartialPressure_Exit_Intern_DH = new double[12];
            double[] PartialPressure_AtTemperatureAtBeginning_DH = new double[12];  //saturation pressure at t_in,cc
            double[] EnergyDemandDehumidification = new double[12];
            double[] DehumidificationPower = new double[12];
            double[] DehumidificationPower2 = new double[12];
            double[] LatentCoolingPower_W = new double[12];




            #region kühllasteberechnung
            //constants
            double eps_intern = 0.8235294117647058;
            // A value above 1 is taken to be a percentage: 60 becomes 0.6, and error code 2801 is
            // recorded.
            if (EfficiencyHumidityRec > 1)
            {
                EfficiencyHumidityRec = EfficiencyHumidityRec / 100;
                errorCodes.Add(2801);
            }
            //intermediary results for calculation
            HygricallyEffectiveMechAirChangeRate_Summer_1_h = MechanicalVentilationSummer_1_h * (1.0 - EfficiencyHumidityRec);
            // This total does not include the mechanical part; that part is added with the
            // moisture recovery factor applied on the next line.
            DirectAmbientAirChangeRate_Summer_1_h = AirChangeRateByNatural_1_h_summer + AdditionalAirChangeRateSummer_1_h + AirChangeRateNightVentilation_Cooling_Total + AirChangeRateWindowVentilation_Cooling_Total;
            AmbientAirChangeRate_Summer_1_h = HygricallyEffectiveMechAirChangeRate_Summer_1_h + DirectAmbientAirChangeRate_Summer_1_h;
            // Reset here because the monthly loop only adds to it.
            AdditionalCoolingDemandDehuminification_kWh_a = 0.0;

            //monthly results
            for (y = 0; y < UsefullCoolingDemand_kWh.Length; y++) //copy results
            {
                UsefullCoolingDemand_kWh[y] = UsefullCoolingEnergyDemand_Intern_kWh[y];
            }
            // Index 6 is then replaced by the sum of intern indices 11 to 15.
            UsefullCoolingDemand_kWh[6] = 0.0;
            for (y = 11; y < 16; y++)
            {
                UsefullCoolingDemand_kWh[6] = UsefullCoolingDemand_kWh[6] + UsefullCoolingEnergyDemand_Intern_kWh[y];
            }

            for (y = 0; y < UsefullCoolingDemand_kWh.Length; y++)
            {
                // Divides by TreatedFloorArea_m2, so an area of zero gives infinite or NaN values.
                SpecificCoolingDemand_Monthly_kWh_m2[y] = UsefullCoolingDemand_kWh[y] / TreatedFloorArea_m2;
            }
            #region monat
            eps_intern = 0.8235294117647058;
            // The local work arrays have 12 entries, so this length must not exceed 12.
            for (y = 0; y < AmbientAirAmound_Summer_Total_kg_h.Length; y++)
            {
                // Air amount of the month: the air change rates, including the month's night and
                // window rates, times the room volume, times 1.18.
                AmbientAirAmound_Summer_Total_kg_h[y] = (HygricallyEffectiveMechAirChangeRate_Summer_1_h + AirChangeRateByNatural_1_h_summer + AdditionalAirChangeRateSummer_1_h + AirChangeRateConstantNight_Cooling[y] + AirChangeRateWindow_Cooling[y]) * RoomVentilationVolume_m3 * 1.18;
                //dewpoint hourly for each month
                OutsideHumidity1[y] = (0.00019127499999999999 + (0.072580000000000003 * DewPoint[y]) - (0.00029390000000000002 * Math.Pow(DewPoint[y], 2)) + (0.0000009841 * Math.Pow(DewPoint[y], 3)) - (0.00000000192 * Math.Pow(DewPoint[y], 4)));
                // Applies 611·exp of a fourth-order polynomial in the month's dew point; the same
                // polynomial is used again below for coil temperatures.
                PartialPressure_Exit_Intern_DH[y] = 611 * Math.Exp(OutsideHumidity1[y]);
                // Turns that pressure into the outdoor value that the humidity balance uses as its
                // reference, with the constants 0.6222 and 101300.
                partialpressureTemperuatureOutflow[y] = 0.62219999999999998 * PartialPressure_Exit_Intern_DH[y] / (101300 - PartialPressure_Exit_Intern_DH[y]);
                //Average demand cooling hourly for each month [W]
                DeviationCoolingPower6_1[y] = UsefullCoolingDemand_kWh[y] / MonthlyHours[y] * 1000;
                // Reused name: holds the mechanical supply flow (rate times volume), which serves
                // as the supply air flow in every formula below.
                OutsideHumidity2[y] = MechanicalVentilationSummer_1_h * RoomVentilationVolume_m3;
                // Moisture source rate: HumiditySources_g_m2h divided by 1000 and multiplied by
                // the floor area.
                OutsideHumidity3[y] = (HumiditySources_g_m2h / 1000.0) * TreatedFloorArea_m2;
                // The first month starts with no carried value; later months carry the end
                // humidity computed for the previous month in this same loop.
                if (y == 0)
                {
                    OutsideHumidity4[y] = 0.0;
                }
                else
                {
                    OutsideHumidity4[y] = AbsHumidity_EndOfMonth[y - 1];
                }
                // Takes the larger of the starting humidity (g/kg divided by 1000) and the carried
                // value, capped at the maximum. Example: a start of 10 g/kg, a maximum of 12 g/kg
                // and a carried 0.011 give min(0.012, max(0.010, 0.011)) = 0.011.
                AbsHumidity_BeginningOfTheMonth[y] = Math.Min(MaxHumidityRatio_Dehumidification_g_kg / 1000.0, Math.Max(HumidityAtBeginningOfCoolingPeriod_g_kg / 1000.0, OutsideHumidity4[y]));

                //check cooling support
                if (Check_SupplyAirCooling == 1) //supply air supply cooling active 
                {
                    // Supply air outlet at full coil power. It is used only for the capacity on
                    // the next line and is overwritten further down. With 30 °C outside and a 13
                    // °C coil: 30 − 0.8235…×17 = 16 °C.
                    TemperatureOutflow_VOC[y] = AmbientTemperature_degreeC[y] - eps_intern * (AmbientTemperature_degreeC[y] - MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC);
                }
                else // supply dir supply cooling not active, allways oversupply
                {
                    // 99 makes the outlet warmer than ambient, so the stage yields no cooling.
                    TemperatureOutflow_VOC[y] = 99.0;
                }
                HeatVOCTotalEntalpie[y] = 0.34 * OutsideHumidity2[y] * (AmbientTemperature_degreeC[y] - TemperatureOutflow_VOC[y]);
                //inflow temperature  into the room
                InflowTemperature_degreeC[y] = AmbientTemperature_degreeC[y] - DeviationCoolingPower6_1[y] / (0.34 * OutsideHumidity2[y]);
                //inflow temperature not defined -> set to 0
                if (double.IsNaN(InflowTemperature_degreeC[y]))
                {
                    InflowTemperature_degreeC[y] = 0.0;
                }

                //cooling exit air temperature
                if (Check_SupplyAirCooling == 0) // no supply air cooling--> no fixed supglyytemperature
                {
                    TemperatureAtBeginning_VOC[y] = 99.0;
                }
                else if (Check_SupplyAirCoolingOnOff == 1) // on -off supply air coiling--> supply temperature = minimum temperature
                {
                    TemperatureAtBeginning_VOC[y] = MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC;
                }
                else //supply air smaller than MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC -> supply air = seasonal mean;
                {
                    // Works the coil temperature back from the needed inflow, limited below by the
                    // minimum coil temperature. Example: 30 °C outside and a needed inflow of 22
                    // °C give 30 − 8/0.8235… = 20.29 °C.
                    TemperatureAtBeginning_VOC[y] = Math.Max(MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC, AmbientTemperature_degreeC[y] - ((AmbientTemperature_degreeC[y] - InflowTemperature_degreeC[y]) / eps_intern));
                }
                // Continuing the example, 30 − 0.8235…×9.71 = 22 °C, which is exactly the needed
                // inflow. With the 99 setting the result is 86.8 °C at 30 °C outside, so the next
                // line clamps the cooling to 0.
                TemperatureOutflow_VOC[y] = AmbientTemperature_degreeC[y] - eps_intern * (AmbientTemperature_degreeC[y] - TemperatureAtBeginning_VOC[y]);
                // Delivered sensible power, kept between 0 and the demand. var1 and var2 keep
                // copies of this value and of the remainder.
                EffektiveCoolingPerformance_VOC[y] = Math.Max(0, Math.Min(DeviationCoolingPower6_1[y], 0.34 * OutsideHumidity2[y] * (AmbientTemperature_degreeC[y] - TemperatureOutflow_VOC[y])));
                var1[y] = EffektiveCoolingPerformance_VOC[y];
                RemainingDemandAfterVOC[y] = DeviationCoolingPower6_1[y] - EffektiveCoolingPerformance_VOC[y];
                var2[y] = RemainingDemandAfterVOC[y];
                // The same exponential polynomial as for the dew point, now taken at the coil
                // temperature and then turned into a coil-side value on the next line.
                PartialPressure_AtTemperatureAtBeginning_DH[y] = 611 * Math.Exp(0.000191275 + (0.07258 * TemperatureAtBeginning_VOC[y]) - (0.0002939 * Math.Pow(TemperatureAtBeginning_VOC[y], 2)) + (0.0000009841 * Math.Pow(TemperatureAtBeginning_VOC[y], 3)) - (0.00000000192 * Math.Pow(TemperatureAtBeginning_VOC[y], 4)));
                PartialPressure_Exit_Intern_DH[y] = 0.62219999999999998 * PartialPressure_AtTemperatureAtBeginning_DH[y] / (101300 - PartialPressure_AtTemperatureAtBeginning_DH[y]);
                // Outlet value: the outdoor value moved by the eps fraction toward the coil value.
                DehumidificationPower[y] = partialpressureTemperuatureOutflow[y] - eps_intern * (partialpressureTemperuatureOutflow[y] - PartialPressure_Exit_Intern_DH[y]);

                //dehumidification supply air
                GG_Dehumidification[y] = Math.Max(0, (partialpressureTemperuatureOutflow[y] - DehumidificationPower[y]) * 1.18 * OutsideHumidity2[y]);
                if (Check_SupplyAirCoolingOnOff == 0)
                {
                    AvaiablePowerFractionofthe_VOC_Mass_flow[y] = GG_Dehumidification[y];
                }
                else
                {
                    // On-off operation scales removal by the square of delivered power over
                    // capacity, capped at 1. Example: half of capacity gives 0.25 of the full
                    // removal.
                    AvaiablePowerFractionofthe_VOC_Mass_flow[y] = Math.Min(1.0, Math.Pow(EffektiveCoolingPerformance_VOC[y] / HeatVOCTotalEntalpie[y], 2)) * GG_Dehumidification[y];
                }
                // The NaN comes from 0/0 when capacity and delivered power are both zero.
                if (double.IsNaN(AvaiablePowerFractionofthe_VOC_Mass_flow[y]))
                {
                    AvaiablePowerFractionofthe_VOC_Mass_flow[y] = 0.0;
                }
                // Converts removed moisture into latent power in W with the factor 2550/3.6.
                LatentCoolingPower_W[y] = GG_Dehumidification[y] * 2550.0 / 3.6;

                if (Check_SupplyAirCoolingOnOff == 0)
                {
                    EnergyDemandDehumidification[y] = LatentCoolingPower_W[y];
                }
                else
                {
                    EnergyDemandDehumidification[y] = Math.Min(1.0, (Math.Pow(EffektiveCoolingPerformance_VOC[y] / HeatVOCTotalEntalpie[y], 2))) * LatentCoolingPower_W[y];
                }
                if (double.IsNaN(EnergyDemandDehumidification[y]))
                {
                    EnergyDemandDehumidification[y] = 0.0;
                }

                //remaining demand for recirculating air
                DeviationCoolingPower6_1[y] = RemainingDemandAfterVOC[y];
                //Cooling exit temperature
                if (Check_RecirculationCooling == 1) // recirculating cooling active
                {
                    // Recirculation follows the same scheme as supply air, but with
                    // OverheatingLimit_degreeC as the entering air temperature and the summed
                    // recirculating flow.
                    TemperatureOutflow_VOC[y] = OverheatingLimit_degreeC - eps_intern * (OverheatingLimit_degreeC - MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC);

                }
                else //no -recirculting cooling active --> exit tempeerature = 99
                {
                    TemperatureOutflow_VOC[y] = 99.0;
                }
                HeatVOCTotalEntalpie[y] = 0.34 * VolumeFlowRate_RecirculatingAir_m3_h * (OverheatingLimit_degreeC - TemperatureOutflow_VOC[y]);
                //inflow temperature  into the room
                if (VolumeFlowRate_RecirculatingAir_m3_h > 0)
                {
                    InflowTemperature_degreeC[y] = OverheatingLimit_degreeC - DeviationCoolingPower6_1[y] / (0.34 * VolumeFlowRate_RecirculatingAir_m3_h);
                }
                else
                {
                    InflowTemperature_degreeC[y] = OverheatingLimit_degreeC;
                }
                //cooling exit air temperature
                if (Check_RecirculationCooling == 0) // no recirculating air cooling-> no fixed supplytemperature
                {
                    TemperatureAtBeginning_VOC[y] = 99.0;
                }
                else if (Check_RecirculatingAirOnOff == 1) // on -off  recirculating air coiling--> supply temperature = minimum temperature
                {
                    TemperatureAtBeginning_VOC[y] = MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC;
                }
                else
                {
                    TemperatureAtBeginning_VOC[y] = Math.Max(MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC, OverheatingLimit_degreeC - ((OverheatingLimit_degreeC - InflowTemperature_degreeC[y]) / eps_intern));
                }
                TemperatureOutflow_VOC[y] = OverheatingLimit_degreeC - eps_intern * (OverheatingLimit_degreeC - TemperatureAtBeginning_VOC[y]);
                AverageCoolingPerformance_sensibel_CirculatingAir_W[y] = Math.Max(0, Math.Min(DeviationCoolingPower6_1[y], 0.34 * VolumeFlowRate_RecirculatingAir_m3_h * (OverheatingLimit_degreeC - TemperatureOutflow_VOC[y])));
                // RemainingDemandAfterVOC now holds what is left after both stages; the panel
                // cooling sum below reads this value.
                RemainingDemandAfterVOC[y] = DeviationCoolingPower6_1[y] - AverageCoolingPerformance_sensibel_CirculatingAir_W[y];

                //potenzielle Entfeuchtung
                PartialPressure_AtTemperatureAtBeginning_DH[y] = 611 * Math.Exp(0.000191275 + (0.07258 * TemperatureAtBeginning_VOC[y]) - (0.0002939 * Math.Pow(TemperatureAtBeginning_VOC[y], 2)) + (0.0000009841 * Math.Pow(TemperatureAtBeginning_VOC[y], 3)) - (0.00000000192 * Math.Pow(TemperatureAtBeginning_VOC[y], 4)));
                PartialPressure_Exit_Intern_DH[y] = 0.62219999999999998 * PartialPressure_AtTemperatureAtBeginning_DH[y] / (101300 - PartialPressure_AtTemperatureAtBeginning_DH[y]);
                // Unlike supply air, the entering value here is the indoor humidity at the start
                // of the month.
                DehumidificationPower[y] = AbsHumidity_BeginningOfTheMonth[y] - eps_intern * (AbsHumidity_BeginningOfTheMonth[y] - PartialPressure_Exit_Intern_DH[y]);

                //dehumidification recirculating air
                GG_Dehumidification[y] = Math.Max(0, (AbsHumidity_BeginningOfTheMonth[y] - DehumidificationPower[y]) * 1.18 * VolumeFlowRate_RecirculatingAir_m3_h);

                if (Check_RecirculatingAirOnOff != 1)
                {
                    DehumidificationPower2[y] = GG_Dehumidification[y];
                }
                else
                {
                    DehumidificationPower2[y] = Math.Min(1.0, Math.Pow(AverageCoolingPerformance_sensibel_CirculatingAir_W[y] / HeatVOCTotalEntalpie[y], 2)) * GG_Dehumidification[y];
                }
                if (double.IsNaN(DehumidificationPower2[y]))
                {
                    DehumidificationPower2[y] = 0.0;
                }
                // Latent power is taken from the full removal; the on-off scaling is applied in
                // the branch after it.
                LatentCoolingPower_W[y] = GG_Dehumidification[y] * 2550.0 / 3.6;

                if (Check_RecirculatingAirOnOff != 1)
                {
                    AverageCoolingPerformance_latent_CirculatingAir_W[y] = LatentCoolingPower_W[y];
                }
                else
                {
                    AverageCoolingPerformance_latent_CirculatingAir_W[y] = Math.Min(1.0, Math.Pow(AverageCoolingPerformance_sensibel_CirculatingAir_W[y] / HeatVOCTotalEntalpie[y], 2)) * LatentCoolingPower_W[y];
                }
                // Keeps the supply air moisture removal for inspection.
                AverageDehumidification_AmbientAir_kg_h_debug[y] = AvaiablePowerFractionofthe_VOC_Mass_flow[y];

                // Air amount times the margin of the outdoor value above the allowed maximum; it
                // is used in the power needed to hold the limit.
                CoolingPowerReCirculatingAir[y] = AmbientAirAmound_Summer_Total_kg_h[y] * (partialpressureTemperuatureOutflow[y] - (MaxHumidityRatio_Dehumidification_g_kg / 1000.0));

                // Reused name: the negative sum of moisture removed by both coils, in kg/h.
                OutsideHumidity1[y] = -AvaiablePowerFractionofthe_VOC_Mass_flow[y] - DehumidificationPower2[y];

                // Balance humidity the building would settle at: outdoor value plus (sources minus
                // removal) spread over the air amount.
                GG_Moisture_kg_kg[y] = partialpressureTemperuatureOutflow[y] + ((OutsideHumidity1[y] + OutsideHumidity3[y]) / AmbientAirAmound_Summer_Total_kg_h[y]);
                // Humidity moves from the start value toward the balance value over the month's
                // hours, with time constant HumidityCapacityBuilding_g_g_kg_m3·area/air amount.
                AbsHumidity_EndOfMonth[y] = GG_Moisture_kg_kg[y] + ((AbsHumidity_BeginningOfTheMonth[y] - GG_Moisture_kg_kg[y]) * Math.Exp(-AmbientAirAmound_Summer_Total_kg_h[y] / (HumidityCapacityBuilding_g_g_kg_m3 * TreatedFloorArea_m2) * MonthlyHours[y]));
                // Solves that same curve for the hour at which the maximum is reached. If the
                // start value is already at the maximum, the logarithm is 0 and the hour is 0; a
                // negative logarithm argument gives NaN.
                PointOfTargetTransgression_h[y] = -HumidityCapacityBuilding_g_g_kg_m3 * TreatedFloorArea_m2 / AmbientAirAmound_Summer_Total_kg_h[y] * Math.Log((MaxHumidityRatio_Dehumidification_g_kg / 1000.0 - GG_Moisture_kg_kg[y]) / (AbsHumidity_BeginningOfTheMonth[y] - GG_Moisture_kg_kg[y]));
                // Power needed to hold the maximum: incoming excess moisture plus sources minus
                // coil removal, converted with 2550/3.6 and kept at or above 0.
                HeatVOCTotalEntalpie[y] = Math.Max(0, (CoolingPowerReCirculatingAir[y] + OutsideHumidity3[y] + OutsideHumidity1[y]) * 2550.0 / 3.6);
                if (!Double.IsNaN(PointOfTargetTransgression_h[y]))
                {
                    // Counts only if the crossing falls inside the month and the balance value is
                    // at or above the maximum. Example: 720 h, a crossing at 200 h and 500 W give
                    // (720 − 200)×500/1000 = 260 kWh.
                    if (PointOfTargetTransgression_h[y] >= 0.0 && PointOfTargetTransgression_h[y] <= MonthlyHours[y] && GG_Moisture_kg_kg[y] >= MaxHumidityRatio_Dehumidification_g_kg / 1000.0)
                    {
                        AdditionalEnergyDemandDehumidification_kWh[y] = ((MonthlyHours[y]) - PointOfTargetTransgression_h[y]) * HeatVOCTotalEntalpie[y] / 1000;
                    }
                    else
                    {
                        AdditionalEnergyDemandDehumidification_kWh[y] = 0.0;
                    }
                }
                else
                {
                    AdditionalEnergyDemandDehumidification_kWh[y] = 0.0;
                }
                AdditionalCoolingDemandDehuminification_kWh_a = AdditionalCoolingDemandDehuminification_kWh_a + AdditionalEnergyDemandDehumidification_kWh[y];
            }//for y<DeviationCoolingPower6.Count
            #endregion

            // These sums first collect W times hours (Wh); they hold kWh/m²a only after the
            // divisions further down.
            UCD_SupplyAirCooling_sensibel_kWh_m2a = 0.0; //sensibel cooling of supply air kWh/m²a
            UCD_SupplyAirCooling_latent_kWh_m2a = 0.0; //latent cooling of supply air kWh/m²a
            UCD_ReCirculatingAirCooling_sensibel_kWh_m2a = 0.0; //sensibel  latent cooling of recirculation air kWh/m²a
            UCD_ReCirculatingAirCooling_latent_kWh_m2a = 0.0; //latete cooling of recirculation air kWh/m²a
            UCD_Dehumidification_kWh_m2a = 0.0; //latete cooling dehumidification kWh/m²a
            for (y = 0; y < MonthlyHours.Length; y++)
            {
                UCD_SupplyAirCooling_sensibel_kWh_m2a = UCD_SupplyAirCooling_sensibel_kWh_m2a + MonthlyHours[y] * EffektiveCoolingPerformance_VOC[y];
                UCD_SupplyAirCooling_latent_kWh_m2a = UCD_SupplyAirCooling_latent_kWh_m2a + MonthlyHours[y] * EnergyDemandDehumidification[y];
                UCD_ReCirculatingAirCooling_sensibel_kWh_m2a = UCD_ReCirculatingAirCooling_sensibel_kWh_m2a + MonthlyHours[y] * AverageCoolingPerformance_sensibel_CirculatingAir_W[y];
                UCD_ReCirculatingAirCooling_latent_kWh_m2a = UCD_ReCirculatingAirCooling_latent_kWh_m2a + MonthlyHours[y] * AverageCoolingPerformance_latent_CirculatingAir_W[y];
                // This term is already in kWh, so later it is divided only by the area and not by
                // 1000.
                UCD_Dehumidification_kWh_m2a = UCD_Dehumidification_kWh_m2a + AdditionalEnergyDemandDehumidification_kWh[y];
            }
            //no dewpoint data-> no dehumidification

            if (double.IsNaN(UCD_SupplyAirCooling_latent_kWh_m2a) || double.IsNaN(DewPoint[0]))
            {
                UCD_SupplyAirCooling_latent_kWh_m2a = 0.0;
            }
            if (double.IsNaN(UCD_ReCirculatingAirCooling_latent_kWh_m2a) || double.IsNaN(DewPoint[0]))
            {
                UCD_ReCirculatingAirCooling_latent_kWh_m2a = 0.0;
            }
            if (double.IsNaN(UCD_Dehumidification_kWh_m2a) || double.IsNaN(DewPoint[0]))
            {
                UCD_Dehumidification_kWh_m2a = 0.0;
            }
            //converstion to m²annual watt
            UCD_SupplyAirCooling_sensibel_kWh_m2a = UCD_SupplyAirCooling_sensibel_kWh_m2a / 1000.0; //conversion from watt to annual kwh
            UCD_SupplyAirCooling_sensibel_kWh_m2a = UCD_SupplyAirCooling_sensibel_kWh_m2a / TreatedFloorArea_m2;

            UCD_SupplyAirCooling_latent_kWh_m2a = UCD_SupplyAirCooling_latent_kWh_m2a / 1000.0; //conversion from watt to annual kwh
            UCD_SupplyAirCooling_latent_kWh_m2a = UCD_SupplyAirCooling_latent_kWh_m2a / TreatedFloorArea_m2;

            UCD_ReCirculatingAirCooling_sensibel_kWh_m2a = UCD_ReCirculatingAirCooling_sensibel_kWh_m2a / 1000.0; //conversion from watt to annual kwh
            UCD_ReCirculatingAirCooling_sensibel_kWh_m2a = UCD_ReCirculatingAirCooling_sensibel_kWh_m2a / TreatedFloorArea_m2;

            UCD_ReCirculatingAirCooling_latent_kWh_m2a = UCD_ReCirculatingAirCooling_latent_kWh_m2a / 1000.0; //conversion from watt to annual kwh
            UCD_ReCirculatingAirCooling_latent_kWh_m2a = UCD_ReCirculatingAirCooling_latent_kWh_m2a / TreatedFloorArea_m2;

            UCD_Dehumidification_kWh_m2a = UCD_Dehumidification_kWh_m2a / TreatedFloorArea_m2;

            // Checked again after the division by area, because a zero area can turn a zero sum
            // into NaN.
            if (double.IsNaN(UCD_SupplyAirCooling_latent_kWh_m2a) || double.IsNaN(DewPoint[0]))
            {
                UCD_SupplyAirCooling_latent_kWh_m2a = 0.0;
            }
            if (double.IsNaN(UCD_ReCirculatingAirCooling_latent_kWh_m2a) || double.IsNaN(DewPoint[0]))
            {
                UCD_ReCirculatingAirCooling_latent_kWh_m2a = 0.0;
            }
            if (double.IsNaN(UCD_Dehumidification_kWh_m2a) || double.IsNaN(DewPoint[0]))
            {
                UCD_Dehumidification_kWh_m2a = 0.0;
            }

            // Read as given; this method does not set SpecificCoolingDemand_kWh_m2a.
            UsefullCoolingDemand_sensibel_kWh_m2a = SpecificCoolingDemand_kWh_m2a;
            // The sum is taken before the dehumidification flag check below, so it keeps the
            // dehumidification share even when that flag is off.
            UsefullCoolingDemand_latent_kWh_m2a = UCD_SupplyAirCooling_latent_kWh_m2a + UCD_ReCirculatingAirCooling_latent_kWh_m2a + UCD_Dehumidification_kWh_m2a;

            //checken on dehumidification
            if (Check_AdditionalDehumidification != 1)
            {
                // This zeroing affects only the totals that follow.
                UCD_Dehumidification_kWh_m2a = 0.0;
            }

            //calculate leftover kühllast for panel cooling
            if (Check_PanelCooling == 1)
            {
                UCD_RemainingFor_PanelCooling_kWh_m2a = 0.0;
                for (y = 0; y < MonthlyHours.Length; y++)
                {
                    // Uses the remainder left after recirculation, converted like the other sums:
                    // Wh divided by 1000, then by the area.
                    UCD_RemainingFor_PanelCooling_kWh_m2a = UCD_RemainingFor_PanelCooling_kWh_m2a + RemainingDemandAfterVOC[y] * MonthlyHours[y];
                }
                UCD_RemainingFor_PanelCooling_kWh_m2a = UCD_RemainingFor_PanelCooling_kWh_m2a / 1000.0;
                UCD_RemainingFor_PanelCooling_kWh_m2a = UCD_RemainingFor_PanelCooling_kWh_m2a / TreatedFloorArea_m2;
            }
            else
            {
                UCD_RemainingFor_PanelCooling_kWh_m2a = 0.0;
            }


            //sum peaklosses
            UsefullCoolingDemand_Total_sensibel_kWh_m2a = UCD_SupplyAirCooling_sensibel_kWh_m2a + UCD_ReCirculatingAirCooling_sensibel_kWh_m2a + UCD_RemainingFor_PanelCooling_kWh_m2a;
            UsefullCoolingDemand_Total_latent_kWh_m2a = UCD_SupplyAirCooling_latent_kWh_m2a + UCD_ReCirculatingAirCooling_latent_kWh_m2a + UCD_Dehumidification_kWh_m2a;

            //unsatisfied demand- differenz to remaining cooling power
            UnsatisfiedCoolingDemand_sensibel_kWh_m2a = UsefullCoolingDemand_sensibel_kWh_m2a - UsefullCoolingDemand_Total_sensibel_kWh_m2a;
            UnsatisfiedCoolingDemand_latent_kWh_m2a = UsefullCoolingDemand_latent_kWh_m2a - UsefullCoolingDemand_Total_latent_kWh_m2a;

            //sum cleaned peaklosses + additional dehumi
            if (AdditionalCoolingDemandDehuminification_kWh_a > 0.0)
            {
                // Adds the year's extra dehumidification energy per m² to the covered latent
                // total.
                UsefullCoolingDemand_kWh_m2a = ((AdditionalCoolingDemandDehuminification_kWh_a / TreatedFloorArea_m2) + UsefullCoolingDemand_Total_latent_kWh_m2a);
            }
            else
            {
                UsefullCoolingDemand_kWh_m2a = UsefullCoolingDemand_Total_latent_kWh_m2a;
            }
            if (double.IsNaN(UsefullCoolingDemand_kWh_m2a))
            {
                UsefullCoolingDemand_kWh_m2a = 0.0;
            }

            // Sensible demand plus whichever latent figure is larger: the demand or the covered
            // total.
            SpecificAnnualCoolingDemand_kWh_m2a = SpecificCoolingDemand_kWh_m2a + Math.Max(UsefullCoolingDemand_latent_kWh_m2a, UsefullCoolingDemand_Total_latent_kWh_m2a);

            //kühlbedarfsanforderung S2.2
            HVAC_heating_kKh = 0.0;
            for (y = 0; y < 12; y++)
            {
                if (DewPoint[y] > 13.0)
                {
                    // Sums the dew point excess over 13 for each month, times days times 0.024.
                    // Example: a dew point of 16 in a 31-day month adds 3×0.744 = 2.232.
                    HVAC_heating_kKh = HVAC_heating_kKh + ((DewPoint[y] - 13.0) * ((double)DaysInMonths[y] * 0.024));
                }
            }
            if (Choice_Version >= 3)
            {
                if (AverageAmbientAirTemperature > 0 && HVAC_heating_kKh > 0) //Jahresmitteltemperatur und Kühlgradtage vorhanden
                {
                    // The first term is limited to 15..45, the second is added outside that limit,
                    // and the result is rounded. Example: 25 °C and 20 kKh give 100 + 6 − 75 = 31,
                    // then 31 + 6 = 37.
                    SpecificAnnualCoolingDemand_Requirement_kWh_m2a = Math.Round(Math.Max(15.0, Math.Min(45.0, 4.0 * AverageAmbientAirTemperature + 0.3 * HVAC_heating_kKh - 75.0)) + 0.3 * HVAC_heating_kKh, 0);

                }
                else
                {
                    // 15 is used when either input is missing or zero, and also for versions below
                    // 3.
                    SpecificAnnualCoolingDemand_Requirement_kWh_m2a = 15.0;
                }
            }
            else
            {
                SpecificAnnualCoolingDemand_Requirement_kWh_m2a = 15.0;
            }
            #endregion
        }
    }
}
