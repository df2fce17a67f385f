using System;
using System.Linq;

namespace passive
{
    public partial class c_passive
    {
        /// <summary>
        /// Takes no parameters and returns nothing: every input is read from a class field and
        /// every result is stored in one. The second half, after the washing machine and dishwasher
        /// comment, recomputes the load figures with the full DHW demand. It reuses the mode
        /// powers, COPs and performance factors computed in the first half, so the two halves must
        /// stay in this order.
        /// </summary>
        private void calc_compactunit()
        {
            // Calculation and estimation of energy demand /primary energy factor /CO2 emission factors with compact unit
            // Estimation of effective amount of heating demand with compact unit
            SpaceHeatingDemandAndDistributionLosses = TreatedFloorArea_m2 * SpaceHeatingDemandInclusiveDistribution_kWh_m2a;

            // A NaN input, or a value already flagged as taken over, is replaced by the estimated
            // solar fraction and the flag is set. As a result, a repeated call keeps following the
            // current estimate instead of holding on to an earlier copied value.
            if (double.IsNaN(SolarFractionForSpaceHeating_CompactUnit) || SolarFractionForSpaceHeating_CompactUnitWasInput == true)
            {
                SolarFractionForSpaceHeating_CompactUnit = EstimatedSolarFractionOfHeatingProduction;
                SolarFractionForSpaceHeating_CompactUnitWasInput = true;
            }
            else
            {
                // A typed value above 1 is read as a percentage: for example 35 becomes 0.35, and
                // code 502 is added to errorCodes. Values of 1 or less are kept as fractions.
                if (SolarFractionForSpaceHeating_CompactUnit > 1)
                {
                    SolarFractionForSpaceHeating_CompactUnit = SolarFractionForSpaceHeating_CompactUnit / 100.0;
                    errorCodes.Add(502);
                }
            }

            // The estimate copied above can itself be NaN. Zero is used in that case so that the
            // effective heating demand and the later solar support stay numeric.
            if (double.IsNaN(SolarFractionForSpaceHeating_CompactUnit))
            {
                SolarFractionForSpaceHeating_CompactUnit = 0;
            }

            // The effective demand is total demand times the non-solar share times the share the
            // unit covers. For example, 100 m² at 15 kWh/m²a gives 1500 kWh, and with a solar
            // fraction of 0.1 and coverage of 1 this yields 1350 kWh.
            EffectiveAnnualHeatingDemand_CompactUnit_kWh = SpaceHeatingDemandAndDistributionLosses*(1 - SolarFractionForSpaceHeating_CompactUnit)* CovererdFractionOfSpaceHeatingDemand_CompactHeatPumpUnit;

            // Estimation of effective amount of DHW demand with compact unit
            TotalHeatDemandOfDHWSystem_CompactUnit_kWh = TotalHeatDemandOfDHWSystem_kWh_a - DHW_NonElectric_LaundryAndDish;
            // The solar fraction without the laundry/dish share is used here, to match the demand
            // on the previous line, which has DHW_NonElectric_LaundryAndDish subtracted.
            SolarFractionForDHW_CompactUnit = AnnualSolarFractionOfDHWProduction_WithoutLaundryDish;
            // For example, 2000 kWh of DHW demand with a solar fraction of 0.3 and coverage of 1
            // gives 1400 kWh effective DHW demand.
            EffectiveDHWDemand_CompactUnit_kWh = TotalHeatDemandOfDHWSystem_CompactUnit_kWh * (1 - SolarFractionForDHW_CompactUnit) * CoveredFractionOfDHWDemand_CompactHeatPumpUnit;

            // Estimation of primary energy factor and CO2 emissions with compact unit
            PrimaryEnergyFactor_CompactUnit_kWh_kWh = 0;
            // Both factors are reset and then taken from the electric mix, so the whole final
            // energy of the unit is weighted as electricity.
            CO2_Emissionsfactor_CompactUnit_g_kWh = 0;
            PrimaryEnergyFactor_CompactUnit_kWh_kWh = PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
            // The factor is scaled by 1000 here, and the emissions lines divide by 1000 again.
            // Emissions in kg therefore equal final energy times the Electric_Mix value.
            CO2_Emissionsfactor_CompactUnit_g_kWh = 1000 * CO2EmissionsFactor_g_kWh.Electric_Mix;


            // Estimation of effective amount of energy demand with compact unit
            for (int i = 0; i < 4; i++)
            {
                // Measuring point is invalied if he measuring points for the ambient temperature is missing/ test wasn´t executed.
                if (double.IsNaN(CompactUnit.AmbientAirTemperature_degreeC[i]))
                {
                    // Within each test series, a NaN at index i sets the count to i - 1. Because
                    // the loop runs upward, later NaNs overwrite earlier ones, so the count ends
                    // at the highest missing index minus one. The value is unchanged when nothing
                    // is missing.
                    Count_TestPointsIntern = i - 1;
                }
                // Check the heatpump backup/ heater electric power for heating 
                if (double.IsNaN(CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW[i]))
                {

                    Count_TestPointsIntern = i - 1;

                }
                // Check the heapump backup/ heater COP for heating
                if (double.IsNaN(CompactUnit.MeasuredCOPHeating[i]))
                {
                    Count_TestPointsIntern = i - 1;
                }
                // Check the heatpump backup/ heater ambient temperature for DHW
                if (double.IsNaN(CompactUnit.AmbientAirTemperatureDHW_degreeC[i]))
                {
                    Count_TestPointsIntern = i - 1;
                }
                // Check the heatpump backup/ heater electric power heating up storage for DHW 
                if (double.IsNaN(CompactUnit.MeasuredThermalPowerDHWStorageHeatingUp_kW[i]))
                {

                    Count_TestPointsIntern = i - 1;

                }

                // Check the heatpump backup/ heater electric power reloading storage for DHW 
                if (double.IsNaN(CompactUnit.MeasuredThermalPowerDHWStorageReload_kW[i]))
                {

                    Count_TestPointsIntern = i - 1;

                }

                // Check the heapump backup/ heater COP heating up storage
                if (double.IsNaN(CompactUnit.MeasuredCOPDHWStorageHeatingUp[i]))
                {
                    Count_TestPointsIntern = i - 1;
                }
                // Check the heapump backup/ heater COP reloading storage
                if (double.IsNaN(CompactUnit.MeasuredCOPDHWStorageReload[i]))
                {
                    Count_TestPointsIntern = i - 1;
                }
            }

            for (int i = 0; i < 4; i++)
            {
                // Measuring point is invalied if he measuring points for the ambient temperature is missing/ test wasn´t executed.
                if (double.IsNaN(CompactUnit.AmbientAirTemperatureStandby_degreeC[i]))
                {
                    // The same upward overwrite applies to the standby count: for example, with
                    // standby temperatures {5, 10, NaN, NaN} the count ends as 2.
                    Count_StandbyPointsIntern = i - 1;
                }

                // Check the heatpump backup/ heater electric power for standby 
                if (double.IsNaN(CompactUnit.MeasuredThermalPowerHeatPumpStandby_kW[i]))
                {

                    Count_TestPointsIntern = i - 1;

                }
                // Check the heapump backup/ heater COP for standby
                if (double.IsNaN(CompactUnit.MeasuredCOPStandby[i]))
                {
                    Count_TestPointsIntern = i - 1;
                }
            }

            // Storage tapping amount of heat weight
            WeightingFactor_COPStorageReload = ProportionTabratesAmountOfHeat[0] + ProportionTabratesAmountOfHeat[1] + ProportionTabratesAmountOfHeat[2] / 3;

            // Sensible heat recovery Efficiency ventilation (SHZ)
            if (EfficiencySHXExhaustAirMixing > 1)
            {
                // As with the solar fraction, a value above 1 is taken as a percentage (for
                // example 80 becomes 0.8), and code 501 is added to errorCodes.
                EfficiencySHXExhaustAirMixing = EfficiencySHXExhaustAirMixing / 100.0;
                errorCodes.Add(501);
            }

            // The recovery efficiency is scaled by the ratio of the ground-to-ambient difference
            // to the interior-to-ambient difference. For example, with ground at 10 °C, mean
            // heating ambient at 0 °C, interior at 20 °C and efficiency 0.8, the result is (10/20)
            // * 0.8 = 0.4. If the interior and mean ambient temperatures are equal, the division
            // is by zero.
            EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing = (AverageGroundSurfaceTemperature_degreeC - AverageAmbientTemperatureHeating_degreeC) / (InteriorTemperature_degreeC - AverageAmbientTemperatureHeating_degreeC) * EfficiencySHXExhaustAirMixing;


            // The branches further down read CompactUnit.Check_HeatPumpPriorityDHW directly. Only
            // the values 1 and 2 change the hour split; any other value leaves QA_BS and QA_RW at
            // zero.
            Check_HeatPumpPriorityDHW = CompactUnit.Check_HeatPumpPriorityDHW;


            // linreg fills three-element arrays. In the piecewise selection below, entry 0 is
            // evaluated between test points 1 and 2, entry 1 between points 2 and 3, and entry 2
            // between points 3 and 4. Each cof1/cof0 pair therefore serves one interval.
            double[] cof1_qnorm_kW = new double[3];
            double[] cof0_qnorm_kW = new double[3];
            linreg(CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW, CompactUnit.AmbientAirTemperature_degreeC, cof1_qnorm_kW, cof0_qnorm_kW);
            double[] cof1_cop_heizung = new double[3];
            double[] cof0_cop_heizung = new double[3];
            // The heating COP uses the same heating ambient temperatures as the heating power, so
            // both share the same interval boundaries.
            linreg(CompactUnit.MeasuredCOPHeating, CompactUnit.AmbientAirTemperature_degreeC, cof1_cop_heizung, cof0_cop_heizung);

            // Reload and heating-up measurements are blended per test point using
            // WeightingFactor_COPStorageReload. For example, a weight of 0.6, reload 1.0 and
            // heating-up 1.5 give 0.6 * 1.0 + 0.4 * 1.5 = 1.2. A NaN in either input makes that
            // point NaN.
            double[] mittelPel_qgGespDelta = new double[4];
            double[] mittel_COPGespDelta = new double[4];

            for (int j = 0; j < mittel_COPGespDelta.Length; j++)
            {
                mittelPel_qgGespDelta[j] = WeightingFactor_COPStorageReload * CompactUnit.MeasuredThermalPowerDHWStorageReload_kW[j] + (1 - WeightingFactor_COPStorageReload) * CompactUnit.MeasuredThermalPowerDHWStorageHeatingUp_kW[j];

                mittel_COPGespDelta[j] = WeightingFactor_COPStorageReload * CompactUnit.MeasuredCOPDHWStorageReload[j] + (1 - WeightingFactor_COPStorageReload) * CompactUnit.MeasuredCOPDHWStorageHeatingUp[j];
            }

            double[] cof1_qgGespDelta = new double[3];
            double[] cof0_qgGespDelta = new double[3];
            // The blended DHW power is paired with the DHW ambient temperatures, not the heating
            // ones, because the DHW test points have their own temperature list.
            linreg(mittelPel_qgGespDelta, CompactUnit.AmbientAirTemperatureDHW_degreeC, cof1_qgGespDelta, cof0_qgGespDelta);


            double[] cof1_COPGespDelta = new double[3];
            double[] cof0_COPGespDelta = new double[3];
            linreg(mittel_COPGespDelta, CompactUnit.AmbientAirTemperatureDHW_degreeC, cof1_COPGespDelta, cof0_COPGespDelta);

            double CAT_TStrohlsaule;
            int CP_Standby_check = 0;

            double[] Temp_Amb_BS_degreeC = new double[4];

            // Standby mode coefficients

            // Fall: Kein Standby Modus-Test wurde gemacht.
            if (double.IsNaN(CompactUnit.AmbientAirTemperatureStandby_degreeC[0]) || double.IsNaN(CompactUnit.AmbientAirTemperatureStandby_degreeC[1]))
            {
                // Each check in this group flags the standby test as absent when its first or
                // second point is NaN. Missing third or fourth points alone do not trigger the
                // fallback.
                CP_Standby_check = 1;
            }

            double[] PPelStandby_kW = new double[4];
            if (double.IsNaN(CompactUnit.MeasuredThermalPowerHeatPumpStandby_kW[0]) || double.IsNaN(CompactUnit.MeasuredThermalPowerHeatPumpStandby_kW[1]))
            {
                CP_Standby_check = 1;
            }

            double[] mittelCOPSpeicherDelta_StEv_2 = new double[4];
            if (double.IsNaN(CompactUnit.MeasuredCOPStandby[0]) || double.IsNaN(CompactUnit.MeasuredCOPStandby[1]))
            {
                CP_Standby_check = 1;
            }

            // Without a usable standby test, the standby mode borrows the DHW temperatures, the
            // blended DHW power and the reload COP. These are also written into CompactUnit, so
            // later COP lookups and the standby count read the borrowed series.
            if (CP_Standby_check == 1)
            {
                Temp_Amb_BS_degreeC = CompactUnit.AmbientAirTemperatureDHW_degreeC;
                CompactUnit.AmbientAirTemperatureStandby_degreeC = CompactUnit.AmbientAirTemperatureDHW_degreeC; ;
                PPelStandby_kW = mittelPel_qgGespDelta;
                CompactUnit.MeasuredThermalPowerHeatPumpStandby_kW = PPelStandby_kW;
                mittelCOPSpeicherDelta_StEv_2 = CompactUnit.MeasuredCOPDHWStorageReload;
                CompactUnit.MeasuredCOPStandby = mittelCOPSpeicherDelta_StEv_2;
            }
            else
            {
                // When the standby test exists, its own temperatures, powers and COPs are used
                // unchanged.
                Temp_Amb_BS_degreeC = CompactUnit.AmbientAirTemperatureStandby_degreeC;
                PPelStandby_kW = CompactUnit.MeasuredThermalPowerHeatPumpStandby_kW;
                mittelCOPSpeicherDelta_StEv_2 = CompactUnit.MeasuredCOPStandby;
            }

            double[] cof1_qth_stor_BS_kW = new double[3];
            double[] cof0_qth_stor_BS_kW = new double[3];

            // Standby power and COP get the same three-interval coefficient sets as heating and
            // DHW. Temp_Amb_BS_degreeC is whichever temperature list was selected above.
            linreg(PPelStandby_kW, Temp_Amb_BS_degreeC, cof1_qth_stor_BS_kW, cof0_qth_stor_BS_kW);

            double[] cof1_COPStor_BS = new double[3];
            double[] cof0_COPStor_BS = new double[3];

            linreg(mittelCOPSpeicherDelta_StEv_2, Temp_Amb_BS_degreeC, cof1_COPStor_BS, cof0_COPStor_BS);

            // Coefficeints estimated include losses

            linreg4(CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW, CompactUnit.AmbientAirTemperature_degreeC, out double Const_k_Paux, out double Const_l_Paux); // Paux's constant coefficients
            // linreg4 returns a single k/l pair per series. Below, k * x + l is used only when the
            // evaluation temperature lies below the first test temperature, so these pairs cover
            // the range under the lowest test point.
            linreg4(mittelPel_qgGespDelta, CompactUnit.AmbientAirTemperatureDHW_degreeC, out double Const_k_RW, out double Const_l_RW);
            linreg4(PPelStandby_kW, Temp_Amb_BS_degreeC, out double Const_k_BS, out double Const_l_BS);

            // The same six linreg4 pairs are produced for COP. They are used in the COP selection
            // for evaluation temperatures below the first test point.
            linreg4(CompactUnit.MeasuredCOPHeating, CompactUnit.AmbientAirTemperature_degreeC, out double Const_k_COPQ, out double Const_l_COPQ);
            linreg4(mittel_COPGespDelta, CompactUnit.AmbientAirTemperatureDHW_degreeC, out double Const_k_COPRW, out double Const_l_COPRW);
            linreg4(mittelCOPSpeicherDelta_StEv_2, Temp_Amb_BS_degreeC, out double Const_k_COPBS, out double Const_l_COPBS);

            // This is the storage standby loss: specific loss times the gap between storage and
            // interior temperature, divided by 1000. For example, 2.0 * (50 - 20) / 1000 = 0.06.
            // It is recomputed identically in the second half.
            CAT_TStrohlsaule = CompactUnit.SpecificHeatLossStorageInclConnections_kW * (CompactUnit.AverageStorageTemperatureInStandbyMode_degreeC - InteriorTemperature_degreeC) / 1000.0;
            
            // The heating load in watts becomes the peak space-heating sink in kW, which is the
            // top of the linear daily load profile.
            double qhsink = HeatingLoad_W / 1000.0;
            
            // The annual covered DHW demand is spread over 8760 hours to give a constant mean DHW
            // load. For example, 2000 kWh / 8760 h ≈ 0.228 kW.
            double qwwsink = TotalHeatDemandOfDHWSystem_CompactUnit_kWh * CoveredFractionOfDHWDemand_CompactHeatPumpUnit / (365.0 * 24.0);
            
            double Qsink_Tpi_t = qhsink + qwwsink;

            // This is the length of the heating period in days. The annual space-heating demand is
            // treated as a triangle that falls linearly from the peak load to zero, so demand =
            // 0.5 * peak * 24 * days. For example, 1500 kWh at a 1 kW peak gives 1500 * 2 / 24 =
            // 125 days. A zero heating load divides by zero.
            double tauwp = CovererdFractionOfSpaceHeatingDemand_CompactHeatPumpUnit * SpaceHeatingDemandAndDistributionLosses * 2 / ((Qsink_Tpi_t - qwwsink) * 24);


            // This counts the days on which the falling heating load still exceeds the standby
            // loss. For example, (1 - 0.06) * 125 / 1 = 117.5 days. It also sets the base of the
            // space-heat triangle used below.
            double QScircuit_Tpi_t = (Qsink_Tpi_t - qwwsink - CAT_TStrohlsaule) * tauwp / qhsink;


            // This is the summer DHW load on the remaining 365 - tauwp days, after the
            // solar-covered part is spread over those days, and it is floored at zero. For
            // example, a solar part of 600 kWh over 240 days is 0.104 kW, and 0.228 - 0.104 =
            // 0.124 kW.
            double pww_min = Math.Max(0, qwwsink - (TotalHeatDemandOfDHWSystem_CompactUnit_kWh * CoveredFractionOfDHWDemand_CompactHeatPumpUnit -
            EffectiveDHWDemand_CompactUnit_kWh) / (365.0 - tauwp) / 24.0);

            //Calculation of the defrost losses
            double Const_defrost_k = 0.34245861;
            double Const_defrost_l = -4.9486e-5;

            // The interior temperature is used later as the evaluation point for the two summer
            // COP columns (DHW and standby).
            double T5 = InteriorTemperature_degreeC;

            // Calculation of outside air temperature
            double Temp_AmbienAir_C = (AmbientTemperature_degreeC[10] * 30 + AmbientTemperature_degreeC[11] * 31 + AmbientTemperature_degreeC[0] * 31 + AmbientTemperature_degreeC[1] * 28) / 120.0 - 2;

            // Calculation of exit temperature in the heating mode
            double Temp_Inside_C = EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing * (InteriorTemperature_degreeC - Temp_AmbienAir_C) + Temp_AmbienAir_C;
            // Outdoor air is warmed by the sensible heat exchanger: ambient plus efficiency times
            // the gap to the interior. For example, at -2 °C ambient, 20 °C interior and 0.8
            // efficiency, the result is -2 + 0.8 * 22 = 15.6 °C.
            double Temp_HP_C = Temp_AmbienAir_C + HeatRecoveryEfficiencySHX * (InteriorTemperature_degreeC - Temp_AmbienAir_C);

            // The first fraction is a flow-weighted temperature combining the added exhaust air
            // stream and the main airflow; HeatRecoveryEfficiencySHX equal to 1 divides by zero.
            // It then subtracts the mean of f(t) = t^k + l * t over t from 0 to 24 *
            // QScircuit_Tpi_t, since the mean of t^k is X^k / (k + 1) and the mean of l * t is l *
            // X / 2.
            double dotQdefrost_Q_W = (Temp_Inside_C * CompactUnit.VolumeFlowRateOfAddedExhaustAir_m3_h + (InteriorTemperature_degreeC - EffectiveHeatRecoveryEfficiency * (InteriorTemperature_degreeC - Temp_HP_C)) * AverageAirFlowRate_m3_h + HeatRecoveryEfficiencySHX * InteriorTemperature_degreeC * CompactUnit.VolumeFlowRateOfAddedExhaustAir_m3_h / (1 - HeatRecoveryEfficiencySHX) - InteriorTemperature_degreeC * AverageAirFlowRate_m3_h + EffectiveHeatRecoveryEfficiency * AverageAirFlowRate_m3_h * InteriorTemperature_degreeC) / (CompactUnit.VolumeFlowRateOfAddedExhaustAir_m3_h / (1 - HeatRecoveryEfficiencySHX) + EffectiveHeatRecoveryEfficiency * AverageAirFlowRate_m3_h)
            - Math.Pow(QScircuit_Tpi_t * 24, Const_defrost_k) / (Const_defrost_k + 1)
            - Const_defrost_l * (QScircuit_Tpi_t * 24) / (2);

            // Adding the full f(X) back to that averaged value gives the value at the end of the
            // interval. It is stored in the ambient variable, so the same mixing expression can be
            // evaluated again at it.
            Temp_AmbienAir_C = Math.Pow(QScircuit_Tpi_t * 24, Const_defrost_k) + Const_defrost_l * (24 * QScircuit_Tpi_t) + dotQdefrost_Q_W;
            double Temp_Inside_C_den = EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing * (InteriorTemperature_degreeC - Temp_AmbienAir_C) + Temp_AmbienAir_C;
            double Temp_HP_C_den = Temp_AmbienAir_C + HeatRecoveryEfficiencySHX * (InteriorTemperature_degreeC - Temp_AmbienAir_C);

            // The second evaluation temperature ("den") is the same flow-weighted expression
            // applied at the back-computed ambient value. It is used for every odd column of the
            // power selection.
            double dotQdefrost_Q_W_den = (Temp_Inside_C_den * CompactUnit.VolumeFlowRateOfAddedExhaustAir_m3_h + (InteriorTemperature_degreeC - EffectiveHeatRecoveryEfficiency * (InteriorTemperature_degreeC - Temp_HP_C_den)) * AverageAirFlowRate_m3_h + HeatRecoveryEfficiencySHX * InteriorTemperature_degreeC * CompactUnit.VolumeFlowRateOfAddedExhaustAir_m3_h / (1 - HeatRecoveryEfficiencySHX) - InteriorTemperature_degreeC * AverageAirFlowRate_m3_h + EffectiveHeatRecoveryEfficiency * AverageAirFlowRate_m3_h * InteriorTemperature_degreeC) / (CompactUnit.VolumeFlowRateOfAddedExhaustAir_m3_h / (1 - HeatRecoveryEfficiencySHX) + EffectiveHeatRecoveryEfficiency * AverageAirFlowRate_m3_h);


            // Calculation of exit temperature in the DHW mode
            if (HeatingLoad_1_2_W[0] > HeatingLoad_1_2_W[1])
                Temp_AmbienAir_C = DesignTemperature_WeatherCondition_1_2_degreeC[0];
            else
                Temp_AmbienAir_C = DesignTemperature_WeatherCondition_1_2_degreeC[1];

            // The ambient value is now the design temperature of whichever weather condition has
            // the larger heating load; on a tie, the second one is taken. This gives the third
            // evaluation temperature ("maxqss").
            double Temp_Inside_C_maxqss = EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing * (InteriorTemperature_degreeC - Temp_AmbienAir_C) + Temp_AmbienAir_C;
            double Temp_HP_C_maxqss = Temp_AmbienAir_C + HeatRecoveryEfficiencySHX * (InteriorTemperature_degreeC - Temp_AmbienAir_C);

            // "maxqss" is used for every even column of the power selection. Through yaus2 it sets
            // the peak capacities for heating, DHW and standby.
            double dotQdefrost_Q_W_maxqss = (Temp_Inside_C_maxqss * CompactUnit.VolumeFlowRateOfAddedExhaustAir_m3_h + (InteriorTemperature_degreeC - EffectiveHeatRecoveryEfficiency * (InteriorTemperature_degreeC - Temp_HP_C_maxqss)) * AverageAirFlowRate_m3_h + HeatRecoveryEfficiencySHX * InteriorTemperature_degreeC * CompactUnit.VolumeFlowRateOfAddedExhaustAir_m3_h / (1 - HeatRecoveryEfficiencySHX) - InteriorTemperature_degreeC * AverageAirFlowRate_m3_h + EffectiveHeatRecoveryEfficiency * AverageAirFlowRate_m3_h * InteriorTemperature_degreeC) / (CompactUnit.VolumeFlowRateOfAddedExhaustAir_m3_h / (1 - HeatRecoveryEfficiencySHX) + EffectiveHeatRecoveryEfficiency * AverageAirFlowRate_m3_h);


            // Spreadsheet cells defined

            double[] sthx = { dotQdefrost_Q_W_maxqss, dotQdefrost_Q_W_den, dotQdefrost_Q_W_maxqss, dotQdefrost_Q_W_den, dotQdefrost_Q_W_maxqss, dotQdefrost_Q_W_den };
            // The six columns form pairs per mode: 0 and 1 are heating, 2 and 3 are DHW storage,
            // and 4 and 5 are standby. Within each pair, the even column is evaluated at maxqss
            // and the odd one at den, as set in sthx.
            double[] ThxModAmbient = { Const_k_Paux, Const_k_Paux, Const_k_RW, Const_k_RW, Const_k_BS, Const_k_BS };
            double[] ThxModOutlet = { Const_l_Paux, Const_l_Paux, Const_l_RW, Const_l_RW, Const_l_BS, Const_l_BS };
            double[] cof1_pel = { cof1_qnorm_kW[0], cof1_qnorm_kW[0], cof1_qgGespDelta[0], cof1_qgGespDelta[0], cof1_qth_stor_BS_kW[0], cof1_qth_stor_BS_kW[0] };
            double[] cof0_pel = { cof0_qnorm_kW[0], cof0_qnorm_kW[0], cof0_qgGespDelta[0], cof0_qgGespDelta[0], cof0_qth_stor_BS_kW[0], cof0_qth_stor_BS_kW[0] };
            double[] cof1_qth = { cof1_qnorm_kW[1], cof1_qnorm_kW[1], cof1_qgGespDelta[1], cof1_qgGespDelta[1], cof1_qth_stor_BS_kW[1], cof1_qth_stor_BS_kW[1] };
            double[] cof0_qth = { cof0_qnorm_kW[1], cof0_qnorm_kW[1], cof0_qgGespDelta[1], cof0_qgGespDelta[1], cof0_qth_stor_BS_kW[1], cof0_qth_stor_BS_kW[1] };
            double[] cof1_qth_2 = { cof1_qnorm_kW[2], cof1_qnorm_kW[2], cof1_qgGespDelta[2], cof1_qgGespDelta[2], cof1_qth_stor_BS_kW[2], cof1_qth_stor_BS_kW[2] };
            double[] cof0_qth_2 = { cof0_qnorm_kW[2], cof0_qnorm_kW[2], cof0_qgGespDelta[2], cof0_qgGespDelta[2], cof0_qth_stor_BS_kW[2], cof0_qth_stor_BS_kW[2] };
            // The temperature rows have eight entries. The two extra columns (DHW and standby) are
            // only read by the eight-column COP selection further down, and the six-column power
            // loops ignore them.
            double[] Temp_Amb_series1 = { CompactUnit.AmbientAirTemperature_degreeC[0], CompactUnit.AmbientAirTemperature_degreeC[0], CompactUnit.AmbientAirTemperatureDHW_degreeC[0], CompactUnit.AmbientAirTemperatureDHW_degreeC[0], Temp_Amb_BS_degreeC[0], Temp_Amb_BS_degreeC[0], CompactUnit.AmbientAirTemperatureDHW_degreeC[0], Temp_Amb_BS_degreeC[0] };
            double[] Temp_Amb_series2 = { CompactUnit.AmbientAirTemperature_degreeC[1], CompactUnit.AmbientAirTemperature_degreeC[1], CompactUnit.AmbientAirTemperatureDHW_degreeC[1], CompactUnit.AmbientAirTemperatureDHW_degreeC[1], Temp_Amb_BS_degreeC[1], Temp_Amb_BS_degreeC[1], CompactUnit.AmbientAirTemperatureDHW_degreeC[1], Temp_Amb_BS_degreeC[1] };
            double[] Temp_Amb_series3 = { CompactUnit.AmbientAirTemperature_degreeC[2], CompactUnit.AmbientAirTemperature_degreeC[2], CompactUnit.AmbientAirTemperatureDHW_degreeC[2], CompactUnit.AmbientAirTemperatureDHW_degreeC[2], Temp_Amb_BS_degreeC[2], Temp_Amb_BS_degreeC[2], CompactUnit.AmbientAirTemperatureDHW_degreeC[2], Temp_Amb_BS_degreeC[2] };
            double[] Temp_Amb_series4 = { CompactUnit.AmbientAirTemperature_degreeC[3], CompactUnit.AmbientAirTemperature_degreeC[3], CompactUnit.AmbientAirTemperatureDHW_degreeC[3], CompactUnit.AmbientAirTemperatureDHW_degreeC[3], Temp_Amb_BS_degreeC[3], Temp_Amb_BS_degreeC[3], CompactUnit.AmbientAirTemperatureDHW_degreeC[3], Temp_Amb_BS_degreeC[3] };
            double[] Pel_bupump1 = { CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW[0], CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW[0], mittelPel_qgGespDelta[0], mittelPel_qgGespDelta[0], PPelStandby_kW[0], PPelStandby_kW[0] };
            double[] Pel_bupump2 = { CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW[1], CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW[1], mittelPel_qgGespDelta[1], mittelPel_qgGespDelta[1], PPelStandby_kW[1], PPelStandby_kW[1] };
            double[] Pel_bupump3 = { CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW[2], CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW[2], mittelPel_qgGespDelta[2], mittelPel_qgGespDelta[2], PPelStandby_kW[2], PPelStandby_kW[2] };
            double[] Pel_bupump4 = { CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW[3], CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW[3], mittelPel_qgGespDelta[3], mittelPel_qgGespDelta[3], PPelStandby_kW[3], PPelStandby_kW[3] };


            double[] YModAmbient_I = new double[6];


            double[] YModOutlet_I = new double[6];
            double[] Y_No_Defrost_40_HW = new double[6];
            double[] Y_No_Defrost_30_HW = new double[6];
            // For every column, four candidates are evaluated at the same temperature. These are
            // the linreg4 line below the first test point and the three interval lines from linreg
            // for intervals 1 to 2, 2 to 3 and 3 to 4.
            for (int j = 0; j < YModAmbient_I.Length; j++)
            {
                YModAmbient_I[j] = ThxModAmbient[j] * sthx[j] + ThxModOutlet[j];
                YModOutlet_I[j] = cof1_pel[j] * sthx[j] + cof0_pel[j];

                Y_No_Defrost_40_HW[j] = cof1_qth[j] * sthx[j] + cof0_qth[j];
                Y_No_Defrost_30_HW[j] = cof1_qth_2[j] * sthx[j] + cof0_qth_2[j];
            }

            double[] YModOutlet_II = new double[6];
            for (int j = 0; j < YModOutlet_II.Length; j++)
            {
                // Above the fourth test temperature, the measured fourth power is used. If that
                // power is NaN, the third-interval line is extended instead.
                if (double.IsNaN(Pel_bupump4[j]))
                {

                    YModOutlet_II[j] = Y_No_Defrost_30_HW[j];

                }
                else
                {
                    YModOutlet_II[j] = Pel_bupump4[j];

                }
            }

            double[] YModAmbient_IV = new double[6];
            double[] YModAmbient_II = new double[6];
            double[] YModAmbient_III = new double[6];
            // II, III and IV are the results for series with two, three and four points. The chain
            // of < comparisons picks the right interval only when the test temperatures rise from
            // point 1 to point 4. A NaN evaluation temperature fails every comparison and lands on
            // the measured last-point value.
            for (int j = 0; j < YModAmbient_IV.Length; j++)
            {
                if (double.IsNaN(Temp_Amb_series2[j]))
                {
                    YModAmbient_II[j] = double.NaN;
                }
                else
                {
                    // For a two-point series, below point 1 the linreg4 line is used, between
                    // points 1 and 2 the first interval line is used, and from point 2 up the
                    // measured second value is held constant.
                    if (sthx[j] < Temp_Amb_series1[j])
                    {
                        YModAmbient_II[j] = YModAmbient_I[j];
                    }
                    else
                    {
                        if (sthx[j] < Temp_Amb_series2[j])
                        {
                            YModAmbient_II[j] = YModOutlet_I[j];
                        }
                        else
                        {
                            YModAmbient_II[j] = Pel_bupump2[j];
                        }
                    }
                }

                if (double.IsNaN(Temp_Amb_series3[j]))
                {
                    YModAmbient_III[j] = double.NaN;
                }
                else
                {
                    // For three points, the same pattern is extended by the second interval line.
                    // From point 3 up, the measured third value is held.
                    if (sthx[j] < Temp_Amb_series1[j])
                    {
                        YModAmbient_III[j] = YModAmbient_I[j];
                    }
                    else if (sthx[j] < Temp_Amb_series2[j])
                    {
                        YModAmbient_III[j] = YModOutlet_I[j];
                    }

                    else if (sthx[j] < Temp_Amb_series3[j])
                    {
                        YModAmbient_III[j] = Y_No_Defrost_40_HW[j];
                    }
                    else
                    {

                        YModAmbient_III[j] = Pel_bupump3[j];
                    }
                }

                if (double.IsNaN(Temp_Amb_series4[j]))
                {
                    YModAmbient_IV[j] = double.NaN;
                }
                else
                {
                    // For example, with test temperatures -7, 2, 7, 12 and an evaluation at 4 °C,
                    // the first two comparisons fail and 4 < 7 holds. The second-interval line
                    // Y_No_Defrost_40_HW is taken.
                    if (sthx[j] < Temp_Amb_series1[j])
                    {
                        YModAmbient_IV[j] = YModAmbient_I[j];
                    }
                    else if (sthx[j] < Temp_Amb_series2[j])
                    {
                        YModAmbient_IV[j] = YModOutlet_I[j];
                    }
                    else if (sthx[j] < Temp_Amb_series3[j])
                    {
                        YModAmbient_IV[j] = Y_No_Defrost_40_HW[j];
                    }
                    else if (sthx[j] < Temp_Amb_series4[j])
                    {
                        YModAmbient_IV[j] = Y_No_Defrost_30_HW[j];
                    }
                    else
                    {
                        YModAmbient_IV[j] = YModOutlet_II[j];
                    }
                }
            }

            // These count the leading valid points per mode and default to 4. The count is the
            // index of the first NaN, so {-7, 2, NaN, NaN} gives 2. Heating counts its
            // temperatures, DHW its heating-up powers and standby the selected standby powers.
            int Anzahl_AussentemperaturSerie1 = 4, Anzahl_AussentemperaturSerie3 = 4, Anzahl_PBupumpe3 = 4;

            for (int j = 0; j < CompactUnit.AmbientAirTemperature_degreeC.Length; j++)
            {
                if (double.IsNaN(CompactUnit.AmbientAirTemperature_degreeC[j]))
                {
                    Anzahl_AussentemperaturSerie1 = j;
                    break;
                }
            }

            for (int j = 0; j < CompactUnit.MeasuredThermalPowerDHWStorageHeatingUp_kW.Length; j++)
            {
                if (double.IsNaN(CompactUnit.MeasuredThermalPowerDHWStorageHeatingUp_kW[j]))
                {
                    Anzahl_AussentemperaturSerie3 = j;
                    break;
                }
            }

            for (int j = 0; j < PPelStandby_kW.Length; j++)
            {
                if (double.IsNaN(PPelStandby_kW[j]))
                {
                    Anzahl_PBupumpe3 = j;
                    break;
                }
            }

            double[] yaus2 = new double[6];

            // Only counts of 2 and 3 pick the II and III results. Any other count, including 0, 1
            // and 4, takes the four-point result.
            if (Anzahl_AussentemperaturSerie1 == 2)
            {
                yaus2[0] = YModAmbient_II[0];
                yaus2[1] = YModAmbient_II[1];
            }
            else if (Anzahl_AussentemperaturSerie1 == 3)
            {
                yaus2[0] = YModAmbient_III[0];
                yaus2[1] = YModAmbient_III[1];
            }
            else
            {
                yaus2[0] = YModAmbient_IV[0];
                yaus2[1] = YModAmbient_IV[1];
            }

            if (Anzahl_AussentemperaturSerie3 == 2)
            {
                yaus2[2] = YModAmbient_II[2];
                yaus2[3] = YModAmbient_II[3];
            }
            else if (Anzahl_AussentemperaturSerie3 == 3)
            {
                yaus2[2] = YModAmbient_III[2];
                yaus2[3] = YModAmbient_III[3];
            }
            else
            {
                yaus2[2] = YModAmbient_IV[2];
                yaus2[3] = YModAmbient_IV[3];
            }

            if (Anzahl_PBupumpe3 == 2)
            {
                yaus2[4] = YModAmbient_II[4];
                yaus2[5] = YModAmbient_II[5];
            }
            else if (Anzahl_PBupumpe3 == 3)
            {
                yaus2[4] = YModAmbient_III[4];
                yaus2[5] = YModAmbient_III[5];
            }
            else
            {
                yaus2[4] = YModAmbient_IV[4];
                yaus2[5] = YModAmbient_IV[5];
            }

            // The maxqss columns give the capacities at peak: standby (column 4), DHW (column 2)
            // and heating (column 0). QA_FRW is the number of daily hours standby needs at that
            // capacity; for example, 24 * 0.06 / 1.2 = 1.2 h.
            double pStandby2_kW = yaus2[4];
            double QA_FRW_NG = yaus2[2];
            double TUf = yaus2[0];
            double QA_FRW = 24.0 * CAT_TStrohlsaule / pStandby2_kW;
            double QA_BS = 0.0;
            double QA_RW = 0.0;

            // With priority 1, heating hours come first and DHW gets the remainder. For example,
            // qhsink 1 kW at a capacity of 2 kW gives 12 h, and QA_RW = 24 - 1.2 - 12 = 10.8 h.
            if (CompactUnit.Check_HeatPumpPriorityDHW == 1)
            {
                QA_BS = 24.0 * qhsink / TUf;
                QA_RW = 24.0 - QA_FRW - QA_BS;
            }
            // With priority 2, DHW hours come first and heating gets the hours left over after
            // standby and DHW.
            if (CompactUnit.Check_HeatPumpPriorityDHW == 2)
            {
                QA_RW = 24.0 * qwwsink / QA_FRW_NG;
                QA_BS = 24.0 - QA_FRW - QA_RW;
            }

            // This is the hour-weighted mean capacity over a day, capped at the total sink. For
            // example, (1.2 * 1.2 + 1.2 * 10.8 + 2 * 12) / 24 = 1.6 kW, which the cap reduces to
            // 1.228 kW.
            double TTg_No_Inst = Math.Min(Qsink_Tpi_t, (pStandby2_kW * QA_FRW + QA_FRW_NG * QA_RW + TUf * QA_BS) / 24.0);

            double pBupump1_kW = yaus2[5];
            double pBupump2_kW = yaus2[3];
            double pBupump3_kW = yaus2[1];
            // QA_BU3 is fixed at zero, so the heating den value pBupump3_kW drops out. The mean
            // below becomes the hour-weighted average of the standby and DHW den values.
            double QA_BU1 = 24.0 * CAT_TStrohlsaule / pBupump1_kW;
            double QA_BU2 = 24.0 * qwwsink / pBupump2_kW;
            double QA_BU3 = 0.0;

            // For example, with p1 = 1.0, QA_BU1 = 1.44, p2 = 1.1 and QA_BU2 = 4.975, the mean is
            // (1.44 + 5.47) / 6.415 ≈ 1.078 kW. Zero hours in total divide by zero.
            double pBupump_mittel = (pBupump1_kW * QA_BU1 + pBupump2_kW * QA_BU2 + pBupump3_kW * QA_BU3) / (QA_BU1 + QA_BU2 + QA_BU3);


            // Defrost calculation

            double pno_dh = Math.Max(0.0, (-Qsink_Tpi_t + TTg_No_Inst) / ((-pBupump_mittel + TTg_No_Inst) / QScircuit_Tpi_t - qhsink / tauwp));
            // pno_dh, computed just above, is the day on which the falling load line (Qsink_Tpi_t
            // decreasing by qhsink / tauwp per day) meets a capacity line running from TTg_No_Inst
            // at day 0 to pBupump_mittel at day QScircuit_Tpi_t. When TTg_No_Inst has been capped
            // at Qsink_Tpi_t, the numerator is 0 and pno_dh is 0.
            double qabtau;


            // With zero days, the averaging below would divide by 24 * pno_dh = 0, so the base
            // value dotQdefrost_Q_W is taken directly.
            if (pno_dh == 0.0)
            {

                qabtau = dotQdefrost_Q_W;

            }
            else
            {

                // This is the mean of f(t) = t^k + l * t + dotQdefrost_Q_W over t from 0 to X = 24
                // * pno_dh. The integral X^(k+1) / (k+1) + l * X² / 2 + d * X is divided by X.
                qabtau = (Math.Pow(24 * pno_dh, Const_defrost_k + 1) / (Const_defrost_k + 1) + 0.5 * Const_defrost_l *
                Math.Pow(24 * pno_dh, 2) + dotQdefrost_Q_W * (24 * pno_dh)) / (24 * pno_dh);


            }
            // This is the mean of the same function over the days after pno_dh, up to
            // QScircuit_Tpi_t. The integral up to pno_dh is removed before dividing by the
            // remaining length. Equal day counts divide by zero.
            double defrost = (Math.Pow(24 * QScircuit_Tpi_t, Const_defrost_k + 1) / (Const_defrost_k + 1) + 0.5 *
            Const_defrost_l * Math.Pow(24 * QScircuit_Tpi_t, 2) + dotQdefrost_Q_W * (24 * QScircuit_Tpi_t) - qabtau * 24 * pno_dh) / ((QScircuit_Tpi_t -
            pno_dh) * 24);

            // This is the same remaining-interval mean, but running up to tauwp. It is used for
            // the DHW and standby columns, which run across the whole heating period.
            double defrost2 = (Math.Pow(24 * tauwp, Const_defrost_k + 1) / (Const_defrost_k + 1) + 0.5 *
            Const_defrost_l * Math.Pow(24 * tauwp, 2) + dotQdefrost_Q_W * (24 * tauwp) - qabtau * 24 * pno_dh) / ((tauwp -
            pno_dh) * 24);

            // The eight COP columns are: heating at qabtau and at defrost, DHW at qabtau and at
            // defrost2, standby at qabtau and at defrost2, and then DHW and standby at the
            // interior temperature T5 for summer operation.
            double[] sthx2 = { qabtau, defrost, qabtau, defrost2, qabtau, defrost2, T5, T5 };
            double[] cof1_Ygesw_COP = { Const_k_COPQ, Const_k_COPQ, Const_k_COPRW, Const_k_COPRW, Const_k_COPBS, Const_k_COPBS, Const_k_COPRW, Const_k_COPBS };
            double[] cof0_Ygesw_COP = { Const_l_COPQ, Const_l_COPQ, Const_l_COPRW, Const_l_COPRW, Const_l_COPBS, Const_l_COPBS, Const_l_COPRW, Const_l_COPBS };
            double[] cof1_COP_Geb = { cof1_cop_heizung[0], cof1_cop_heizung[0], cof1_COPGespDelta[0], cof1_COPGespDelta[0], cof1_COPStor_BS[0], cof1_COPStor_BS[0], cof1_COPGespDelta[0], cof1_COPStor_BS[0] };
            double[] cof0_Cop_Geb = { cof0_cop_heizung[0], cof0_cop_heizung[0], cof0_COPGespDelta[0], cof0_COPGespDelta[0], cof0_COPStor_BS[0], cof0_COPStor_BS[0], cof0_COPGespDelta[0], cof0_COPStor_BS[0] };
            double[] cof1_COP_RW = { cof1_cop_heizung[1], cof1_cop_heizung[1], cof1_COPGespDelta[1], cof1_COPGespDelta[1], cof1_COPStor_BS[1], cof1_COPStor_BS[1], cof1_COPGespDelta[1], cof1_COPStor_BS[1] };
            double[] cof0_COP_RW = { cof0_cop_heizung[1], cof0_cop_heizung[1], cof0_COPGespDelta[1], cof0_COPGespDelta[1], cof0_COPStor_BS[1], cof0_COPStor_BS[1], cof0_COPGespDelta[1], cof0_COPStor_BS[1] };
            double[] cof1_COP_BS = { cof1_cop_heizung[2], cof1_cop_heizung[2], cof1_COPGespDelta[2], cof1_COPGespDelta[2], cof1_COPStor_BS[2], cof1_COPStor_BS[2], cof1_COPGespDelta[2], cof1_COPStor_BS[2] };
            double[] cof0_Cop_BS = { cof0_cop_heizung[2], cof0_cop_heizung[2], cof0_COPGespDelta[2], cof0_COPGespDelta[2], cof0_COPStor_BS[2], cof0_COPStor_BS[2], cof0_COPGespDelta[2], cof0_COPStor_BS[2] };
            // The standby measurements come from CompactUnit.MeasuredCOPStandby, which holds the
            // reload COP series when the standby fallback was taken earlier.
            double[] COP_series2 = { CompactUnit.MeasuredCOPHeating[1], CompactUnit.MeasuredCOPHeating[1], mittel_COPGespDelta[1], mittel_COPGespDelta[1], CompactUnit.MeasuredCOPStandby[1], CompactUnit.MeasuredCOPStandby[1], mittel_COPGespDelta[1], CompactUnit.MeasuredCOPStandby[1] };
            double[] COP_series3 = { CompactUnit.MeasuredCOPHeating[2], CompactUnit.MeasuredCOPHeating[2], mittel_COPGespDelta[2], mittel_COPGespDelta[2], CompactUnit.MeasuredCOPStandby[2], CompactUnit.MeasuredCOPStandby[2], mittel_COPGespDelta[2], CompactUnit.MeasuredCOPStandby[2] };
            double[] COP_series4 = { CompactUnit.MeasuredCOPHeating[3], CompactUnit.MeasuredCOPHeating[3], mittel_COPGespDelta[3], mittel_COPGespDelta[3], CompactUnit.MeasuredCOPStandby[3], CompactUnit.MeasuredCOPStandby[3], mittel_COPGespDelta[3], CompactUnit.MeasuredCOPStandby[3] };

            double[] Ygesw = new double[8];
            double[] YModAmbient_COP_I = new double[8];
            double[] YModAmbient_COP_II = new double[8];
            double[] YModAmbient_COP_III = new double[8];

            // As for power, each column gets the linreg4 line for below point 1 and the three
            // interval lines from linreg, all evaluated at that column's sthx2 temperature.
            for (int j = 0; j < Ygesw.Length; j++)
            {
                Ygesw[j] = cof1_Ygesw_COP[j] * sthx2[j] + cof0_Ygesw_COP[j];
                YModAmbient_COP_I[j] = cof1_COP_Geb[j] * sthx2[j] + cof0_Cop_Geb[j];
                YModAmbient_COP_II[j] = cof1_COP_RW[j] * sthx2[j] + cof0_COP_RW[j];
                YModAmbient_COP_III[j] = cof1_COP_BS[j] * sthx2[j] + cof0_Cop_BS[j];
            }

            double[] yaus2_COP = new double[8];

            // Above the fourth test temperature, the measured fourth COP is used; if it is NaN,
            // the third-interval line is extended.
            for (int j = 0; j < yaus2_COP.Length; j++)
            {
                if (double.IsNaN(COP_series4[j]))
                {

                    yaus2_COP[j] = YModAmbient_COP_III[j];

                }
                else
                {
                    yaus2_COP[j] = COP_series4[j];

                }
            }

            double[] COPSeries_II = new double[8];
            double[] COPSeries_III = new double[8];
            double[] COPSeries_IV = new double[8];

            // The interval selection follows the same rules as for power, including the constant
            // hold above the last point and the fall-through to the measured value when sthx2 is
            // NaN.
            for (int j = 0; j < COPSeries_II.Length; j++)
            {
                if (double.IsNaN(Temp_Amb_series2[j]))
                {
                    COPSeries_II[j] = double.NaN;
                }
                else if (sthx2[j] < Temp_Amb_series1[j])
                {
                    COPSeries_II[j] = Ygesw[j];
                }
                else if (sthx2[j] < Temp_Amb_series2[j])
                {
                    COPSeries_II[j] = YModAmbient_COP_I[j];
                }
                else
                {
                    COPSeries_II[j] = COP_series2[j];
                }

                if (double.IsNaN(Temp_Amb_series3[j]))
                {
                    COPSeries_III[j] = double.NaN;
                }
                else if (sthx2[j] < Temp_Amb_series1[j])
                {
                    COPSeries_III[j] = Ygesw[j];
                }
                else if (sthx2[j] < Temp_Amb_series2[j])
                {
                    COPSeries_III[j] = YModAmbient_COP_I[j];
                }
                else if (sthx2[j] < Temp_Amb_series3[j])
                {
                    COPSeries_III[j] = YModAmbient_COP_II[j];
                }
                else
                {
                    COPSeries_III[j] = COP_series3[j];
                }

                if (double.IsNaN(Temp_Amb_series4[j]))
                {
                    COPSeries_IV[j] = double.NaN;
                }
                else if (sthx2[j] < Temp_Amb_series1[j])
                {
                    COPSeries_IV[j] = Ygesw[j];
                }
                else if (sthx2[j] < Temp_Amb_series2[j])
                {
                    COPSeries_IV[j] = YModAmbient_COP_I[j];
                }
                else if (sthx2[j] < Temp_Amb_series3[j])
                {
                    COPSeries_IV[j] = YModAmbient_COP_II[j];
                }
                else if (sthx2[j] < Temp_Amb_series4[j])
                {
                    COPSeries_IV[j] = YModAmbient_COP_III[j];
                }
                else
                {
                    COPSeries_IV[j] = yaus2_COP[j];
                }
            }

            // The point counts are recomputed in the same way as for power: entry 0 from heating
            // temperatures, entry 1 from DHW heating-up power, and entry 2 from the selected
            // standby power.
            int[] Anzahl_16_COP = { 4, 4, 4 };

            for (int j = 0; j < CompactUnit.AmbientAirTemperature_degreeC.Length; j++)
            {
                if (double.IsNaN(CompactUnit.AmbientAirTemperature_degreeC[j]))
                {
                    Anzahl_16_COP[0] = j;
                    break;
                }
            }

            for (int j = 0; j < CompactUnit.MeasuredThermalPowerDHWStorageHeatingUp_kW.Length; j++)
            {
                if (double.IsNaN(CompactUnit.MeasuredThermalPowerDHWStorageHeatingUp_kW[j]))
                {
                    Anzahl_16_COP[1] = j;
                    break;
                }
            }

            for (int j = 0; j < PPelStandby_kW.Length; j++)
            {
                if (double.IsNaN(PPelStandby_kW[j]))
                {
                    Anzahl_16_COP[2] = j;
                    break;
                }
            }

            double[] yaus2_COP_2 = new double[8];

            if (Anzahl_16_COP[0] == 2)
            {
                yaus2_COP_2[0] = COPSeries_II[0];
                yaus2_COP_2[1] = COPSeries_II[1];

            }
            else if (Anzahl_16_COP[0] == 3)
            {
                yaus2_COP_2[0] = COPSeries_III[0];
                yaus2_COP_2[1] = COPSeries_III[1];

            }
            else
            {
                yaus2_COP_2[0] = COPSeries_IV[0];
                yaus2_COP_2[1] = COPSeries_IV[1];

            }

            // The summer DHW column 6 follows the DHW count, so it always comes from the same
            // series length as columns 2 and 3.
            if (Anzahl_16_COP[1] == 2)
            {
                yaus2_COP_2[2] = COPSeries_II[2];
                yaus2_COP_2[3] = COPSeries_II[3];

                yaus2_COP_2[6] = COPSeries_II[6];

            }
            else if (Anzahl_16_COP[1] == 3)
            {
                yaus2_COP_2[2] = COPSeries_III[2];
                yaus2_COP_2[3] = COPSeries_III[3];

                yaus2_COP_2[6] = COPSeries_III[6];

            }
            else
            {
                yaus2_COP_2[2] = COPSeries_IV[2];
                yaus2_COP_2[3] = COPSeries_IV[3];

                yaus2_COP_2[6] = COPSeries_IV[6];

            }

            // The summer standby column 7 follows the standby count, so it uses the same series
            // length as columns 4 and 5.
            if (Anzahl_16_COP[2] == 2)
            {
                yaus2_COP_2[4] = COPSeries_II[4];
                yaus2_COP_2[5] = COPSeries_II[5];

                yaus2_COP_2[7] = COPSeries_II[7];

            }
            else if (Anzahl_16_COP[2] == 3)
            {
                yaus2_COP_2[4] = COPSeries_III[4];
                yaus2_COP_2[5] = COPSeries_III[5];

                yaus2_COP_2[7] = COPSeries_III[7];

            }
            else
            {
                yaus2_COP_2[4] = COPSeries_IV[4];
                yaus2_COP_2[5] = COPSeries_IV[5];

                yaus2_COP_2[7] = COPSeries_IV[7];

            }

            // Actually needed later
            double Pel_mittel1 = Qsink_Tpi_t + (qwwsink - Qsink_Tpi_t) * pno_dh / tauwp;
            // Direct electric heat is the triangle between the sink and the capped capacity over
            // the pno_dh days. For example, with pno_dh 0, it is 0 kWh.
            HeatSupplyByDirectElectricity_CompactUnit_kWh_a = 0.5 * (Qsink_Tpi_t - TTg_No_Inst) * pno_dh * 24;
            // The space-heat triangle above the standby loss has height (qhsink - loss) and a base
            // of QScircuit_Tpi_t days. Direct electric heat is subtracted from it.
            double EFW_rho = 0.5 * (Qsink_Tpi_t - qwwsink - CAT_TStrohlsaule) * QScircuit_Tpi_t * 24 - HeatSupplyByDirectElectricity_CompactUnit_kWh_a;
            double Qhs = SpaceHeatingDemandAndDistributionLosses * SolarFractionForSpaceHeating_CompactUnit;
            double Qsupport_space_Dela;

            // Solar support is limited to the space heat that remains, so it cannot push the
            // heat-pump share below zero.
            if (Qhs > EFW_rho)
            {
                Qsupport_space_Dela = EFW_rho;
            }
            else
            {
                Qsupport_space_Dela = Qhs;
            }

            // For example, 0.5 * (1 - 0.06) * 117.5 * 24 = 1325.4 kWh. Subtracting a solar support
            // of 150 kWh leaves 1175.4 kWh from the heat pump.
            SpaceHeatSupplyByHP_CompactUnit_kWh_a = 0.5 * (Qsink_Tpi_t - qwwsink - CAT_TStrohlsaule) * QScircuit_Tpi_t * 24 - HeatSupplyByDirectElectricity_CompactUnit_kWh_a - Qsupport_space_Dela;

            // If the solar DHW share fits within the summer DHW, winter DHW is simply qwwsink over
            // tauwp days. For example, 0.228 * 125 * 24 = 684 kWh, because 600 < 240 * 0.228 * 24
            // ≈ 1313.
            if (EstimatedSolarFractionOfDHWProduction * TotalHeatDemandOfDHWSystem_CompactUnit_kWh *
                CoveredFractionOfDHWDemand_CompactHeatPumpUnit < (365 - tauwp) * qwwsink * 24)
            {
                WinterDHWSuppliedByHP_CompactUnit_kWh_a = qwwsink * tauwp * 24;
            }

            else
            {

                // When solar exceeds the summer DHW, the surplus is taken off the winter DHW
                // share.
                WinterDHWSuppliedByHP_CompactUnit_kWh_a = qwwsink * tauwp * 24 - EstimatedSolarFractionOfDHWProduction *
                    TotalHeatDemandOfDHWSystem_CompactUnit_kWh * CoveredFractionOfDHWDemand_CompactHeatPumpUnit + (365 - tauwp) * qwwsink * 24;
            }

            WinterStandbyHeatSuppliedByHP_CompactUnit_kWh_a = CAT_TStrohlsaule * tauwp * 24;
            SummerDHWSuppliedByHP_CompactUnit_kWh_a = pww_min * (365 - tauwp) * 24;
            // Summer standby is floored at zero. The product goes negative when the storage is
            // cooler than the interior or when tauwp exceeds 365.
            SummerStandbyHeatSuppliedByHP_CompactUnit_kWh_a = Math.Max(0.0, CAT_TStrohlsaule * (365 - tauwp) * 24);
            double Cop_flow = yaus2_COP_2[1];

            double Paux_WPflow = 0.5 * (Pel_mittel1 - CAT_TStrohlsaule - qwwsink) * (QScircuit_Tpi_t - pno_dh) * 24;
            double Cop_hot = yaus2_COP_2[0];
            double Paux_hotwater = Math.Max(0.0, SpaceHeatSupplyByHP_CompactUnit_kWh_a - Paux_WPflow);

            // The heating performance factor is a harmonic, energy-weighted mean of two COPs. For
            // example, 800 kWh at 3 and 400 kWh at 2 gives 1200 / (266.7 + 200) ≈ 2.57.
            // Paux_hotwater is floored at zero.
            AveragePerformanceFactor_HP_Heating_CompactUnit1 = (Paux_WPflow + Paux_hotwater) / ((Paux_WPflow / Cop_flow) + (Paux_hotwater / Cop_hot));

            double Cop_DHW_dh = yaus2_COP_2[2];
            double QDHW_dh = qwwsink * pno_dh * 24;
            double Cop_DHW_flow = yaus2_COP_2[3];
            double QDHW_flow = qwwsink * (tauwp - pno_dh) * 24;
            // DHW energy in the heating period is split between the pno_dh days and the remaining
            // days. With pno_dh 0, QDHW_dh is 0 and the mix equals Cop_DHW_flow.
            double Cop_mix_parallel1 = (QDHW_dh + QDHW_flow) / (QDHW_dh / Cop_DHW_dh + QDHW_flow / Cop_DHW_flow);

            double Cop_Standby_dh = yaus2_COP_2[4];
            double QStandby_dh = CAT_TStrohlsaule * pno_dh * 24;
            double Cop_Standby_flow = yaus2_COP_2[5];
            double QStandby_flow = CAT_TStrohlsaule * (tauwp - pno_dh) * 24;
            // The standby COP over the heating period is mixed in the same way. This value is
            // reused unchanged in the second half.
            double Cop_mix_seriell = (QStandby_dh + QStandby_flow) / (QStandby_dh / Cop_Standby_dh + QStandby_flow / Cop_Standby_flow);

            // Columns 7 and 6 are the summer standby and summer DHW COPs, evaluated at the
            // interior temperature.
            double Battery_PZP_BUP = yaus2_COP_2[7];
            double Cop_mix_parallel2 = yaus2_COP_2[6];

            // Winter and summer DHW are combined in a harmonic mean using their own COPs.
            AveragePerformanceFactor_HP_DHW_CompactUnit1 = (WinterDHWSuppliedByHP_CompactUnit_kWh_a + SummerDHWSuppliedByHP_CompactUnit_kWh_a) / (WinterDHWSuppliedByHP_CompactUnit_kWh_a / Cop_mix_parallel1 + SummerDHWSuppliedByHP_CompactUnit_kWh_a / Cop_mix_parallel2);


            // Direct electric heat counts one to one. Each heat-pump share is divided by the COP
            // of its mode.
            FinalEnergyDemandHeatGeneration_CompactUnit_kWh_a = HeatSupplyByDirectElectricity_CompactUnit_kWh_a + SpaceHeatSupplyByHP_CompactUnit_kWh_a / AveragePerformanceFactor_HP_Heating_CompactUnit1 + WinterDHWSuppliedByHP_CompactUnit_kWh_a / Cop_mix_parallel1 + WinterStandbyHeatSuppliedByHP_CompactUnit_kWh_a / Cop_mix_seriell + SummerDHWSuppliedByHP_CompactUnit_kWh_a / Cop_mix_parallel2 + SummerStandbyHeatSuppliedByHP_CompactUnit_kWh_a / Battery_PZP_BUP;
            AnnualPrimaryEnergyDemand_CompactUnit_kWh_a = FinalEnergyDemandHeatGeneration_CompactUnit_kWh_a * PrimaryEnergyFactor_CompactUnit_kWh_kWh; ;
            AnnualCO2EquivalentEmissions_CompactUnit_kg_a = FinalEnergyDemandHeatGeneration_CompactUnit_kWh_a * CO2_Emissionsfactor_CompactUnit_g_kWh / 1000;
            // This is the ratio of final energy to the effective heating plus DHW demand. Values
            // below 1 mean more heat is delivered than electricity used.
            PerformanceRatioOfHeatGenerator_DHW_Heating_CompactUnit = FinalEnergyDemandHeatGeneration_CompactUnit_kWh_a / (EffectiveAnnualHeatingDemand_CompactUnit_kWh + EffectiveDHWDemand_CompactUnit_kWh);

            // Dividing primary energy by the primary energy factor recovers the final energy, so
            // this is delivered heat over electricity. Standby heat is not in the numerator, and a
            // zero factor divides by zero.
            AnnualCoefficientOfPerformance_CompactUnit = (HeatSupplyByDirectElectricity_CompactUnit_kWh_a + SpaceHeatSupplyByHP_CompactUnit_kWh_a + WinterDHWSuppliedByHP_CompactUnit_kWh_a + SummerDHWSuppliedByHP_CompactUnit_kWh_a) / (AnnualPrimaryEnergyDemand_CompactUnit_kWh_a / PrimaryEnergyFactor_CompactUnit_kWh_kWh);
            // For the second half, the full DHW demand and the estimated solar fraction are used,
            // so the laundry and dish share is included.
            TotalHeatDemandOfDHWSystem_CompactUnit_WD_kWh = TotalHeatDemandOfDHWSystem_kWh_a;
            SolarFractionForDHW_CompactUnit_WD = EstimatedSolarFractionOfDHWProduction;
            EffectiveDHWDemand_CompactUnit_WD_kWh = TotalHeatDemandOfDHWSystem_CompactUnit_WD_kWh * (1 - SolarFractionForDHW_CompactUnit_WD) * CoveredFractionOfDHWDemand_CompactHeatPumpUnit;


            // Calculations including washing machine and dishwasher


            CAT_TStrohlsaule = CompactUnit.SpecificHeatLossStorageInclConnections_kW * (CompactUnit.AverageStorageTemperatureInStandbyMode_degreeC - InteriorTemperature_degreeC) / 1000.0;

            // The heating-side values are unchanged. Qsink_Tpi_t - qwwsink equals qhsink again, so
            // tauwp and QScircuit_Tpi_t repeat the values from the first pass.
            qhsink = HeatingLoad_W / 1000.0;
            
            // 8760 h = 365 × 24. As in the first pass, the covered fraction is applied here.
            qwwsink = TotalHeatDemandOfDHWSystem_CompactUnit_WD_kWh * CoveredFractionOfDHWDemand_CompactHeatPumpUnit / 8760.0;
            
            Qsink_Tpi_t = qhsink + qwwsink;

            tauwp = CovererdFractionOfSpaceHeatingDemand_CompactHeatPumpUnit * SpaceHeatingDemandAndDistributionLosses * 2 / ((Qsink_Tpi_t - qwwsink) * 24);


            QScircuit_Tpi_t = (Qsink_Tpi_t - qwwsink - CAT_TStrohlsaule) * tauwp / qhsink;


            pww_min = Math.Max(0, qwwsink - (TotalHeatDemandOfDHWSystem_CompactUnit_WD_kWh * CoveredFractionOfDHWDemand_CompactHeatPumpUnit - EffectiveDHWDemand_CompactUnit_WD_kWh) / (365.0 - tauwp) / 24.0);

            // Only the DHW hours follow the new qwwsink. QA_BU1, QA_BU3 and the den capacities are
            // kept from the first half.
            QA_BU2 = 24.0 * qwwsink / pBupump2_kW;

            pBupump_mittel = (pBupump1_kW * QA_BU1 + pBupump2_kW * QA_BU2 + pBupump3_kW * QA_BU3) / (QA_BU1 + QA_BU2 + QA_BU3);

            // QA_FRW and the peak capacities are reused from the first half. Under priority 1 the
            // split is therefore identical, and only priority 2 responds to the larger DHW load.
            if (CompactUnit.Check_HeatPumpPriorityDHW == 1)
            {
                QA_BS = 24.0 * qhsink / TUf;
                QA_RW = 24.0 - QA_FRW - QA_BS;
            }

            if (CompactUnit.Check_HeatPumpPriorityDHW == 2)
            {
                QA_RW = 24.0 * qwwsink / QA_FRW_NG;
                QA_BS = 24.0 - QA_FRW - QA_RW;
            }
            TTg_No_Inst = Math.Min(Qsink_Tpi_t, (pStandby2_kW * QA_FRW + QA_FRW_NG * QA_RW + TUf * QA_BS) / 24.0);

            // pno_dh is recomputed with the new sink and mean capacity. The COP mixes from the
            // first half are not recomputed, even though they depend on pno_dh.
            pno_dh = Math.Max(0.0, (-Qsink_Tpi_t + TTg_No_Inst) / ((-pBupump_mittel + TTg_No_Inst) / QScircuit_Tpi_t - qhsink / tauwp));

            HeatSupplyByDirectElectricity_CompactUnit_WD_kWh_a = 0.5 * (Qsink_Tpi_t - TTg_No_Inst) * pno_dh * 24;
            EFW_rho = 0.5 * (Qsink_Tpi_t - qwwsink - CAT_TStrohlsaule) * QScircuit_Tpi_t * 24 - HeatSupplyByDirectElectricity_CompactUnit_WD_kWh_a;
            Qhs = SpaceHeatingDemandAndDistributionLosses * SolarFractionForSpaceHeating_CompactUnit;

            if (Qhs > EFW_rho)
            {
                Qsupport_space_Dela = EFW_rho;
            }
            else
            {
                Qsupport_space_Dela = Qhs;
            }

            SpaceHeatSupplyByHP_CompactUnit_WD_kWh_a = 0.5 * (Qsink_Tpi_t - qwwsink - CAT_TStrohlsaule) * QScircuit_Tpi_t * 24 - HeatSupplyByDirectElectricity_CompactUnit_WD_kWh_a - Qsupport_space_Dela;

            // Qww
            if (EstimatedSolarFractionOfDHWProduction * TotalHeatDemandOfDHWSystem_CompactUnit_WD_kWh *
                CoveredFractionOfDHWDemand_CompactHeatPumpUnit < (365 - tauwp) * qwwsink * 24)
            {
                WinterDHWSuppliedByHP_CompactUnit_WD_kWh_a = qwwsink * tauwp * 24;
            }
            else
            {

                WinterDHWSuppliedByHP_CompactUnit_WD_kWh_a = qwwsink * tauwp * 24 - EstimatedSolarFractionOfDHWProduction *
                    TotalHeatDemandOfDHWSystem_CompactUnit_WD_kWh * CoveredFractionOfDHWDemand_CompactHeatPumpUnit + (365 - tauwp) * qwwsink * 24;
            }

            // The storage loss and tauwp are unchanged, so winter standby equals the first-pass
            // value.
            WinterStandbyHeatSuppliedByHP_CompactUnit_WD_kWh_a = CAT_TStrohlsaule * tauwp * 24;
            SummerDHWSuppliedByHP_CompactUnit_WD_kWh_a = pww_min * (365 - tauwp) * 24;
            SummerStandbyHeatSuppliedByHP_CompactUnit_WD_kWh_a = Math.Max(0.0, CAT_TStrohlsaule * (365 - tauwp) * 24);


            // Energy demand of space heating and DHW of the compact unit (HP) including washing machine and dishwasher.  
            FinalEnergyDemandHeating_CompactUnit_withWashAndDish_kWh_a = HeatSupplyByDirectElectricity_CompactUnit_WD_kWh_a + SpaceHeatSupplyByHP_CompactUnit_WD_kWh_a / AveragePerformanceFactor_HP_Heating_CompactUnit1 + WinterStandbyHeatSuppliedByHP_CompactUnit_WD_kWh_a / Cop_mix_seriell + SummerStandbyHeatSuppliedByHP_CompactUnit_WD_kWh_a / Battery_PZP_BUP;
            // Heating here combines direct electric, space heat and both standby shares, while DHW
            // takes only its winter and summer shares. Together they make up the total on the next
            // line.
            FinalEnergyDemandDHW_CompactUnit_withWashAndDish_kWh_a = WinterDHWSuppliedByHP_CompactUnit_WD_kWh_a / Cop_mix_parallel1 + SummerDHWSuppliedByHP_CompactUnit_WD_kWh_a / Cop_mix_parallel2;

            FinalEnergyDemandHeatGeneration_CompactUnit_withWashAndDish_kWh_a = HeatSupplyByDirectElectricity_CompactUnit_WD_kWh_a + SpaceHeatSupplyByHP_CompactUnit_WD_kWh_a / AveragePerformanceFactor_HP_Heating_CompactUnit1 + WinterDHWSuppliedByHP_CompactUnit_WD_kWh_a / Cop_mix_parallel1 + WinterStandbyHeatSuppliedByHP_CompactUnit_WD_kWh_a / Cop_mix_seriell + SummerDHWSuppliedByHP_CompactUnit_WD_kWh_a / Cop_mix_parallel2 + SummerStandbyHeatSuppliedByHP_CompactUnit_WD_kWh_a / Battery_PZP_BUP;
            AnnualPrimaryEnergyDemand_CompactUnit_withWashAndDish_kWh_a = FinalEnergyDemandHeatGeneration_CompactUnit_withWashAndDish_kWh_a * PrimaryEnergyFactor_CompactUnit_kWh_kWh;
            AnnualCO2EquivalentEmissions_CompactUnit_withWashAndDish_kg_a = FinalEnergyDemandHeatGeneration_CompactUnit_withWashAndDish_kWh_a * CO2_Emissionsfactor_CompactUnit_g_kWh / 1000;
            // The ratio uses the heating demand from the first half and the DHW demand including
            // laundry and dish.
            PerformanceRatioOfHeatGenerator_DHW_Heating_CompactUnit_withWashAndDish = FinalEnergyDemandHeatGeneration_CompactUnit_withWashAndDish_kWh_a / (EffectiveAnnualHeatingDemand_CompactUnit_kWh + EffectiveDHWDemand_CompactUnit_WD_kWh);

            // This is computed as in the first half: delivered heat without standby, divided by
            // the final energy recovered from primary energy.
            AnnualCoefficientOfPerformance_CompactUnit_withWashAndDish = (HeatSupplyByDirectElectricity_CompactUnit_WD_kWh_a + SpaceHeatSupplyByHP_CompactUnit_WD_kWh_a + WinterDHWSuppliedByHP_CompactUnit_WD_kWh_a + SummerDHWSuppliedByHP_CompactUnit_WD_kWh_a) / (AnnualPrimaryEnergyDemand_CompactUnit_withWashAndDish_kWh_a / PrimaryEnergyFactor_CompactUnit_kWh_kWh);

        }
    }
}
